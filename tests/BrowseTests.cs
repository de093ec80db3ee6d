/*
 * Tests the restore wizard's selection page and the helpers behind it. Most tests build a scratch
 * backup store and plan, open the wizard on that plan and drive the page's tree, file list, check
 * boxes and handlers. They then assert on names, order, styles, ticks and the paths that Next
 * hands on. The helpers flatten nodes and rows into "|"-joined strings, so a whole listing is
 * checked with one assertion. The remaining tests cover the name comparer, column sorter, size
 * formatter and folder provider directly, and each UI test builds its own Scratch inside a using
 * block.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Tanagra.DataClad.Providers;
using Tanagra.Utility;
using Xunit;

namespace Restore.Tests
{
	/// <summary>
	/// Browsing a plan in the tree and the file list, and ticking what to restore.
	/// </summary>
	public class BrowseTests
	{
		/// <summary>
		/// Plan ids; Lay always lays P1, and tests that need a second plan add P2 themselves.
		/// </summary>
		private const string P1 = "11111111-1111-1111-1111-111111111111";
		private const string P2 = "22222222-2222-2222-2222-222222222222";
		/// <summary>
		/// The tooltip test relies on this name being cut in the name column, so hovering over it
		/// shows the full text.
		/// </summary>
		private const string LongName = "summary with a rather long name that will not fit in the column.txt";

		/// <summary>
		/// Plan P1: folders 3 and 4 deep, versions, deleted files and folders, two picture types,
		/// names sorting differently as text and numbers; its rules plus moreRules.
		/// </summary>
		private static void Lay(Scratch s, string moreRules)
		{
			// Every version below goes into this one store, and the plan is built over it at the
			// end.
			string st = s.Store("s1");
			// Three versions of a.txt with 1, 2 and 3 bytes: only the newest (3 bytes) is listed
			// by default, and the older two appear when all versions are shown.
			s.Version(st, "Docs/a.txt", "2026-01-01T10:00:00Z", false, "1");
			s.Version(st, "Docs/a.txt", "2026-02-01T10:00:00Z", false, "22");
			s.Version(st, "Docs/a.txt", "2026-03-01T10:00:00Z", false, "333");
			// Sizes 900, 1536 and 2 MiB show as "900 bytes", "1.5 KB" and "2 MB", whose text order
			// differs from their value order. Their dates (mid, then small, then big) differ
			// again, so size and date sorting can be told apart.
			s.Version(st, "Docs/small.txt", "2026-01-03T10:00:00Z", false, new string('s', 900));
			s.Version(st, "Docs/mid.txt", "2026-01-02T10:00:00Z", false, new string('m', 1536));
			s.Version(st, "Docs/big.txt", "2026-01-04T10:00:00Z", false, new string('b', 2 * 1024 * 1024));
			// gone.txt is written and then deleted, so with deleted files shown it lists as 0
			// bytes and struck out.
			s.Version(st, "Docs/gone.txt", "2026-01-01T10:00:00Z", false, "g");
			s.Version(st, "Docs/gone.txt", "2026-01-05T10:00:00Z", true, "");
			// Old holds only a deleted file, so the folder appears only while deleted files are
			// shown; Trash below does the same one level deeper.
			s.Version(st, "Docs/Old/x.txt", "2026-01-06T10:00:00Z", true, "");
			// Work/Reports/2024/Q4 is deep enough to show that nodes are filled lazily, and 2024
			// has both a subfolder and a file for the tick tests.
			s.Version(st, "Docs/Work/Reports/2024/Q4/deep.txt", "2026-01-07T10:00:00Z", false, "deep");
			s.Version(st, "Docs/Work/Reports/2024/r.txt", "2026-01-07T10:00:00Z", false, "r");
			s.Version(st, "Docs/Work/Reports/" + LongName, "2026-01-07T10:00:00Z", false, "long");
			s.Version(st, "Docs/Work/Trash/z.txt", "2026-01-07T10:00:00Z", true, "");
			// Folder names 9, 10 and a 14-digit number sort as numbers (9, 10, 20260108100000),
			// whereas text order would put 10 first.
			s.Version(st, "Docs/9/n.txt", "2026-01-08T10:00:00Z", false, "9");
			s.Version(st, "Docs/10/n.txt", "2026-01-08T10:00:00Z", false, "10");
			s.Version(st, "Docs/20260108100000/n.txt", "2026-01-08T10:00:00Z", false, "t");
			// One upper-case extension (.JPG) and a second picture type (png) test the type nodes,
			// and the type filter matches sea.JPG under jpg.
			s.Version(st, "Pics/beach.jpg", "2026-01-09T10:00:00Z", false, "beach");
			s.Version(st, "Pics/Trip/sea.JPG", "2026-01-09T10:00:00Z", false, "sea");
			s.Version(st, "Pics/cat.png", "2026-01-09T10:00:00Z", false, "cat");
			s.Version(st, "Archive/old.doc", "2026-01-09T10:00:00Z", false, "old");
			s.Plan(P1, "Docs plan", st);
			// With these rules P1 shows "My Documents" and "Pictures" beside "All Files". Archive
			// joins them in grey only when all rules are shown, as the first test asserts.
			s.Rules(Scratch.Rule("MyComputer", "My Computer", P1, false, "", "", "") +
				Scratch.Rule("MyDocuments", "My Documents", P1, true, s.Orig("Docs"), "", "") +
				Scratch.Rule("MyPictures", "Pictures", P1, true, "*", "JPEG Image=jpg;PNG Image=png", "") +
				Scratch.Rule("MyRecentPictures", "Recent Pictures", P1, true, "*", "JPEG Image=jpg", "") +
				Scratch.Rule("Archive", "Archive", P1, false, s.Orig("Archive"), "", "") + moreRules);
		}

		/// <summary>
		/// Display text of tree nodes or list rows, otherwise ToString, joined by "|" in
		/// enumeration order; an empty collection gives "".
		/// </summary>
		private static string Names(IEnumerable items)
		{
			ArrayList names = new ArrayList();
			foreach (object o in items)
				names.Add(o is TreeNode ? ((TreeNode)o).Text : o is ListViewItem ? ((ListViewItem)o).Text : o.ToString());
			// ToArray(typeof(string)) yields a string[] that string.Join accepts.
			return string.Join("|", (string[])names.ToArray(typeof(string)));
		}

		/// <summary>
		/// The names of the listed rows in their order, folder rows (no size) as "".
		/// </summary>
		private static string Files(ListView list)
		{
			// Sub-item 3 is the size column, which is empty for folder rows. This lets sort tests
			// compare file order while counting folders only by position.
			ArrayList names = new ArrayList();
			foreach (ListViewItem item in list.Items)
				names.Add(item.SubItems[3].Text == "" ? "" : item.Text);
			return string.Join("|", (string[])names.ToArray(typeof(string)));
		}

		/// <summary>
		/// Matches each "/"-separated part by exact, case-sensitive text among the children of the
		/// previous match, starting at the tree's roots; when texts repeat, the last match wins.
		/// </summary>
		private static TreeNode Node(TreeView tree, string path)
		{
			TreeNodeCollection nodes = tree.Nodes;
			TreeNode found = null;
			foreach (string part in path.Split('/'))
			{
				foreach (TreeNode n in nodes)
				{
					if (n.Text == part)
						found = n;
				}
				// Descend into the match before looking up the next part.
				nodes = found.Nodes;
			}
			return found;
		}

		/// <summary>
		/// First row with exactly this text, or null; tests use null to assert that a row is
		/// hidden.
		/// </summary>
		private static ListViewItem Row(ListView list, string text)
		{
			foreach (ListViewItem item in list.Items)
			{
				if (item.Text == text)
					return item;
			}
			return null;
		}

		/// <summary>
		/// The paths that Next handed to the restore, below folder, sorted and joined by ",".
		/// </summary>
		private static string Restored(RestoreWizard wizard, string folder)
		{
			// Next stores the chosen items in the wizard frame's Tag hashtable under
			// "restore_item_list". Stripping the folder prefix turns, for example, Orig("Docs") +
			// "/small.txt" into "/small.txt", and sorting makes the result independent of item
			// order.
			ArrayList paths = new ArrayList();
			foreach (RestoreItem item in (RestoreItem[])((Hashtable)wizard.Frame.Tag)["restore_item_list"])
				paths.Add(item.Path.Substring(folder.Length));
			paths.Sort();
			return string.Join(",", (string[])paths.ToArray(typeof(string)));
		}

		/// <summary>
		/// Ticks a tree node as a click on its check box does under Mono.
		/// </summary>
		private static void Tick(TreeNode node, bool value)
		{
			// Setting this private TreeNode field before Checked makes the check events carry
			// TreeViewAction.ByMouse, as a real click would, rather than the reason a plain
			// assignment in code gets.
			typeof(TreeNode).GetField("check_reason", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(node, TreeViewAction.ByMouse);
			node.Checked = value;
		}

		[Fact]
		public void ChoosingAPlanFillsTheTreeByItsRules()
		{
			using (Scratch s = new Scratch())
			{
				// P2's rules go into the same rules text as P1's, so choosing a plan must pick its
				// own rules out of the shared set.
				Lay(s, Scratch.Rule("MyComputer", "My Computer", P2, true, "", "", "") +
					Scratch.Rule("MyDocuments", "My Documents", P2, true, s.Orig("Whole"), "", ""));
				s.Version(s.Store("s2"), "Whole/w.txt", "2026-01-01T10:00:00Z", false, "w");
				s.Plan(P2, "Whole plan", s.Store("s2"));
				RestoreSelection4 page = Ui.Page(Ui.Open("/job:" + P1));
				TreeView tree = (TreeView)Ui.Get(page, "mJobItemsTreeView");

				Assert.Equal("All Files|My Documents|Pictures", Names(tree.Nodes));
				TreeNode all = tree.Nodes[0];
				Assert.True(all.IsExpanded);
				// All Files starts with the file system root "/", and the nodes two levels below
				// it have no children until expanded.
				Assert.Equal("/", all.Nodes[0].Text);
				Assert.Empty(all.Nodes[0].Nodes[0].Nodes[0].Nodes);
				// Tree children follow this order, and the deleted-only Old folder is absent by
				// default.
				Assert.Equal("Work|9|10|20260108100000", Names(Node(tree, "My Documents").Nodes));
				TreeNode y2024 = Node(tree, "My Documents/Work/Reports/2024");
				// 2024's children exist only after its parent Reports is expanded, so expanding a
				// node fills its grandchildren.
				Assert.Empty(y2024.Nodes);
				y2024.Parent.Expand();
				Assert.Equal("Q4", Names(y2024.Nodes));
				// The order of the type nodes is not asserted, so the names are sorted here; each
				// caption reads "Name (*.ext)".
				ArrayList types = new ArrayList(Names(Node(tree, "Pictures").Nodes).Split('|'));
				types.Sort();
				Assert.Equal("JPEG Image (*.jpg),PNG Image (*.png)", string.Join(",", (string[])types.ToArray(typeof(string))));

				CheckBox allRules = (CheckBox)Ui.Get(page, "mShowAllRulesCheckbox");
				allRules.Checked = true;
				Assert.Equal("All Files|Archive|My Documents|Pictures", Names(tree.Nodes));
				// A rule shown only through "all rules" is drawn in grey.
				Assert.Equal(Color.Gray, tree.Nodes[1].ForeColor);
				allRules.Checked = false;
				Assert.Equal("All Files|My Documents|Pictures", Names(tree.Nodes));

				ImageCombo plans = (ImageCombo)Ui.Get(page, "mJobList");
				// Index 1 is the second plan, P2, and selecting it rebuilds the tree from P2's
				// rules alone.
				plans.SelectedIndex = 1;
				Assert.Equal("All Files|My Computer", Names(tree.Nodes));
			}
		}

		[Fact]
		public void AFolderListsItsNewestVersionsAndOnRequestOlderAndDeletedOnes()
		{
			using (Scratch s = new Scratch())
			{
				Lay(s, "");
				RestoreSelection4 page = Ui.Page(Ui.Open("/job:" + P1));
				TreeView tree = (TreeView)Ui.Get(page, "mJobItemsTreeView");
				ListView list = (ListView)Ui.Get(page, "mFileListView");
				tree.SelectedNode = Node(tree, "My Documents");

				// Folders come first in numeric order, then files by name, and each file appears
				// once as its newest version.
				Assert.Equal("9|10|20260108100000|Work|a.txt|big.txt|gone.txt|mid.txt|small.txt", Names(list.Items));
				Assert.Equal("3 bytes", Row(list, "a.txt").SubItems[3].Text);

				((CheckBox)Ui.Get(page, "mShowAllVersionsCheckbox")).Checked = true;
				// Versions share the name a.txt, so rows are collected by size, version caption
				// and italic flag, then sorted. Older versions are italic, and numbering counts
				// back from the newest: the 2-byte one is "Version 1" and the 1-byte oldest is
				// "Version 2".
				ArrayList versions = new ArrayList();
				foreach (ListViewItem item in list.Items)
				{
					if (item.Text == "a.txt")
						versions.Add(item.SubItems[3].Text + "/" + item.SubItems[1].Text + "/" + item.Font.Italic);
				}
				versions.Sort();
				Assert.Equal("1 bytes/Version 2/True,2 bytes/Version 1/True,3 bytes//False", string.Join(",", (string[])versions.ToArray(typeof(string))));

				((CheckBox)Ui.Get(page, "mShowAllVersionsCheckbox")).Checked = false;
				CheckBox deleted = (CheckBox)Ui.Get(page, "mShowDeletedFilesCheckbox");
				deleted.Checked = true;
				// A folder holding only deleted files lists struck out in grey text, and a deleted
				// file shows 0 bytes.
				Assert.True(Row(list, "Old").Font.Strikeout);
				Assert.Equal(SystemColors.GrayText, Row(list, "Old").ForeColor);
				Assert.Equal("0 bytes", Row(list, "gone.txt").SubItems[3].Text);
				Assert.True(Row(list, "gone.txt").Font.Strikeout);
				// Showing deleted files also adds Old to the tree and Trash under Work, and hiding
				// them removes both again.
				Assert.Equal("Old|Work|9|10|20260108100000", Names(Node(tree, "My Documents").Nodes));
				Assert.Equal("Reports|Trash", Names(Node(tree, "My Documents/Work").Nodes));

				deleted.Checked = false;
				Assert.Null(Row(list, "Old"));
				Assert.Equal("Work|9|10|20260108100000", Names(Node(tree, "My Documents").Nodes));
				Assert.Equal("Reports", Names(Node(tree, "My Documents/Work").Nodes));
			}
		}

		[Fact]
		public void AFileTypeNodeListsEveryFileOfItsTypesWithTheirLocation()
		{
			using (Scratch s = new Scratch())
			{
				Lay(s, "");
				RestoreSelection4 page = Ui.Page(Ui.Open("/job:" + P1));
				TreeView tree = (TreeView)Ui.Get(page, "mJobItemsTreeView");
				ListView list = (ListView)Ui.Get(page, "mFileListView");
				tree.SelectedNode = Node(tree, "Pictures");

				// Listing a file-type node uses a progress window.
				Assert.IsType<ProgressWindow>(Ui.Get(page, "progressWnd"));
				Assert.Equal("beach.jpg|cat.png|sea.JPG", Names(list.Items));
				// Type listings span folders, so column 2 shows each file's original folder and
				// the location column is widened from zero.
				Assert.Equal(s.Orig("Pics/Trip"), Row(list, "sea.JPG").SubItems[2].Text);
				Assert.True(((ColumnHeader)Ui.Get(page, "mLocationColumn")).Width > 0);

				tree.SelectedNode = Node(tree, "Pictures/JPEG Image (*.jpg)");
				Assert.Equal("beach.jpg|sea.JPG", Names(list.Items));
			}
		}

		[Fact]
		public void ColumnClicksSortByNameSizeAndDate()
		{
			using (Scratch s = new Scratch())
			{
				Lay(s, "");
				RestoreSelection4 page = Ui.Page(Ui.Open("/job:" + P1));
				TreeView tree = (TreeView)Ui.Get(page, "mJobItemsTreeView");
				ListView list = (ListView)Ui.Get(page, "mFileListView");
				tree.SelectedNode = Node(tree, "My Documents");
				Ui.Call(page, "mFileListView_ColumnClick", list, new ColumnClickEventArgs(0));
				// The list starts sorted by name ascending, so clicking column 0 reverses it. In
				// descending order files come before folders, and both groups run backwards
				// (20260108100000, 10, 9).
				Assert.Equal("small.txt|mid.txt|gone.txt|big.txt|a.txt|Work|20260108100000|10|9", Names(list.Items));
				Ui.Call(page, "mFileListView_ColumnClick", list, new ColumnClickEventArgs(3));
				// Sizes sort by value: gone.txt (1 byte), a.txt (3), small (900), mid (1536), big
				// (2 MiB), with the four folders first in ascending order.
				Assert.Equal("||||gone.txt|a.txt|small.txt|mid.txt|big.txt", Files(list));
				Ui.Call(page, "mFileListView_ColumnClick", list, new ColumnClickEventArgs(4));
				// Dates ascend: mid on 01-02, small on 01-03, big on 01-04, and a.txt with its
				// newest version on 03-01 last. Folders have no date.
				Assert.Equal("||||gone.txt|mid.txt|small.txt|big.txt|a.txt", Files(list));
				Assert.Equal("", Row(list, "Work").SubItems[4].Text);
				// A second click on the same column flips to descending, which puts the newest
				// file first.
				Ui.Call(page, "mFileListView_ColumnClick", list, new ColumnClickEventArgs(4));
				Assert.Equal("a.txt", list.Items[0].Text);
			}
		}

		[Fact]
		public void TickedNodesAndFilesAreWhatNextRestores()
		{
			using (Scratch s = new Scratch())
			{
				Lay(s, "");
				RestoreWizard wizard = Ui.Open("/job:" + P1);
				RestoreSelection4 page = Ui.Page(wizard);
				TreeView tree = (TreeView)Ui.Get(page, "mJobItemsTreeView");
				ListView list = (ListView)Ui.Get(page, "mFileListView");
				TreeNode docs = Node(tree, "My Documents");
				TreeNode y2024 = Node(tree, "My Documents/Work/Reports/2024");
				// Expanding Reports creates 2024's children, so ticks can reach Q4.
				y2024.Parent.Expand();
				tree.SelectedNode = docs;

				// Ticking a folder ticks its subfolders and its row in the list, and marks its
				// ancestors as ticked.
				Tick(Node(tree, "My Documents/Work"), true);
				Assert.True(docs.Checked && y2024.Checked && Row(list, "Work").Checked);
				Tick(Node(tree, "My Documents/Work"), false);
				Assert.False(docs.Checked || y2024.Checked || Row(list, "Work").Checked);

				tree.SelectedNode = y2024;
				// Ticking a file row ticks its folder and that folder's ancestors, but not the
				// sibling subfolder Q4.
				Row(list, "r.txt").Checked = true;
				Assert.True(y2024.Checked && y2024.Parent.Checked && docs.Checked);
				Assert.False(Node(tree, "My Documents/Work/Reports/2024/Q4").Checked);
				// Select all ticks both rows, Q4 and r.txt, and therefore the Q4 node too.
				Ui.Call(page, "mSelectAllLinkLabel_LinkClicked", null, null);
				Assert.Equal(2, list.CheckedItems.Count);
				Assert.True(y2024.Checked && Node(tree, "My Documents/Work/Reports/2024/Q4").Checked);
				Ui.Call(page, "mSelectNoneLinkLabel_LinkClicked", null, null);
				Assert.Empty(list.CheckedItems);
				Assert.False(y2024.Checked || y2024.Parent.Checked || docs.Checked);
				// Ticks everything in 2024 again, so Next should restore 2024's whole contents
				// plus small.txt.
				Ui.Call(page, "mSelectAllLinkLabel_LinkClicked", null, null);

				tree.SelectedNode = docs;
				Row(list, "small.txt").Checked = true;
				// GoNextPage returns true once something is ticked. Ancestors that are only marked
				// contribute nothing themselves, so Docs adds just small.txt.
				Assert.True((bool)Ui.Call(page, "GoNextPage"));
				Assert.Equal("/small.txt,/Work/Reports/2024/Q4/deep.txt,/Work/Reports/2024/r.txt", Restored(wizard, s.Orig("Docs")));
			}
		}

		[Fact]
		public void UntickingARuleOrAFolderDropsOnlyItsOwnPicks()
		{
			using (Scratch s = new Scratch())
			{
				Lay(s, "");
				s.Version(s.Store("s1"), "Docs/1/one.txt", "2026-01-08T10:00:00Z", false, "1");
				RestoreWizard wizard = Ui.Open("/job:" + P1);
				RestoreSelection4 page = Ui.Page(wizard);
				TreeView tree = (TreeView)Ui.Get(page, "mJobItemsTreeView");
				ListView list = (ListView)Ui.Get(page, "mFileListView");

				// Ticking and then unticking a rule leaves nothing picked, so Next refuses and
				// shows a message captioned "Nothing selected", which the answerer records.
				Tick(Node(tree, "Pictures"), true);
				Tick(Node(tree, "Pictures"), false);
				using (DialogAnswerer answerer = new DialogAnswerer())
				{
					Assert.False((bool)Ui.Call(page, "GoNextPage"));
					Assert.Equal("Nothing selected", string.Join(",", (string[])answerer.Captions.ToArray(typeof(string))));
				}

				TreeNode one = Node(tree, "My Documents/1");
				tree.SelectedNode = Node(tree, "My Documents/10");
				Row(list, "n.txt").Checked = true;
				tree.SelectedNode = one;
				// Ticking folder 1 and then unticking its only file clears the folder's tick,
				// while the pick in folder 10 stays.
				Tick(one, true);
				Row(list, "one.txt").Checked = false;
				Assert.False(one.Checked);
				Assert.True(Node(tree, "My Documents/10").Checked);

				tree.SelectedNode = Node(tree, "My Documents");
				// Ticking a deep node ticks the Work row in the listed parent folder.
				Tick(Node(tree, "My Documents/Work/Reports/2024"), true);
				Assert.True(Row(list, "Work").Checked);

				Assert.True((bool)Ui.Call(page, "GoNextPage"));
				Assert.Equal("/10/n.txt,/Work/Reports/2024/Q4/deep.txt,/Work/Reports/2024/r.txt", Restored(wizard, s.Orig("Docs")));
			}
		}

		[Fact]
		public void DoubleClickOpensAFolderAndCutTextShowsAsATooltip()
		{
			using (Scratch s = new Scratch())
			{
				Lay(s, "");
				RestoreSelection4 page = Ui.Page(Ui.Open("/job:" + P1));
				TreeView tree = (TreeView)Ui.Get(page, "mJobItemsTreeView");
				ListViewItemHover list = (ListViewItemHover)Ui.Get(page, "mFileListView");
				tree.SelectedNode = Node(tree, "My Documents");

				Row(list, "Work").Selected = true;
				// Double-clicking a folder row selects that folder's tree node, which lists its
				// contents; two clicks reach Reports.
				Ui.Call(page, "mFileListView_DoubleClick", list, EventArgs.Empty);
				Row(list, "Reports").Selected = true;
				Ui.Call(page, "mFileListView_DoubleClick", list, EventArgs.Empty);
				Assert.Same(Node(tree, "My Documents/Work/Reports"), tree.SelectedNode);
				Assert.Equal("2024|" + LongName, Names(list.Items));

				Rectangle cell = Row(list, LongName).Bounds;
				// Ten pixels inside the size column, past the name, kind and location columns.
				int sizeAt = cell.Left + list.Columns[0].Width + list.Columns[1].Width + list.Columns[2].Width + 10;
				ToolTip tip = (ToolTip)Ui.Get(page, "mToolTip");
				// OnMouseMove is protected and is called through Ui.Call. Over the cut name the
				// tooltip holds the full name, and over the size cell, whose text fits, it is
				// empty.
				Ui.Call(list, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, cell.Left + 60, cell.Top + 4, 0));
				Assert.Equal(LongName, tip.GetToolTip(list));
				Ui.Call(list, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, sizeAt, cell.Top + 4, 0));
				Assert.Equal("", tip.GetToolTip(list));
			}
		}

		[Fact]
		public void ChoosingAPlanWhoseFileWasRemovedRebuildsThePlans()
		{
			using (Scratch s = new Scratch())
			{
				Lay(s, "");
				s.Plan(P2, "Temp plan", s.Store("s2"));
				ImageCombo plans = (ImageCombo)Ui.Get(Ui.Page(Ui.Open()), "mJobList");
				// The plan's file is deleted after the page has loaded the plan list.
				File.Delete(Path.Combine(s.AppData("Plans"), P2 + ".xml"));

				using (DialogAnswerer answerer = new DialogAnswerer())
				{
					// Choosing the removed plan shows a "Backup plan removed" message and rebuilds
					// the list from the plans still on disk, followed by the reattach entry.
					plans.SelectedIndex = 1;
					Assert.Equal("Backup plan removed", string.Join(",", (string[])answerer.Captions.ToArray(typeof(string))));
				}
				Assert.Equal("Docs plan|Reattach an existing backup set...", Names(plans.Items));
			}
		}

		[Fact]
		public void DigitNamesCompareAsNumbersOtherNamesAsTextWithoutCase()
		{
			NumberCaseInsensitiveComparer names = new NumberCaseInsensitiveComparer();

			// All-digit names compare by value, even past the int range (20260108100000), and
			// leading zeros do not count ("007" equals "7").
			Assert.True(names.Compare("9", "10") < 0);
			Assert.True(names.Compare("100", "20260108100000") < 0);
			Assert.Equal(0, names.Compare("007", "7"));
			// "9a" is not all digits, so this pair compares as text, where "1" comes before "9".
			Assert.True(names.Compare("10", "9a") < 0);
			Assert.True(names.Compare("b", "A") > 0);
			Assert.Equal(0, names.Compare("Work", "WORK"));
		}

		private static ListViewItem Item(string name, int image, string size, string date)
		{
			// Five columns: name, two blank columns, size and date, plus an image index; the tests
			// build a folder row with image 0 and an empty size and date.
			return new ListViewItem(new string[] { name, "", "", size, date }, image);
		}

		[Fact]
		public void ColumnSorterKeepsFoldersFirstAndSortsSizesAndDatesByValue()
		{
			ListViewColumnSorter sorter = new ListViewColumnSorter();
			ListViewItem folder = Item("Work", 0, "", "");
			ListViewItem file9 = Item("9", 7, "2 MB", "1/10/2026 10:00:00 AM");
			ListViewItem file10 = Item("10", 8, "900 bytes", "1/2/2026 10:00:00 AM");
			ListViewItem mid = Item("a", 9, "1.5 KB", "1/2/2026 9:00:00 AM");

			// By default the sorter uses column 0 in ascending order: the folder comes first and
			// "9" precedes "10" as a number. Descending reverses both, putting the folder last.
			Assert.True(sorter.Compare(folder, file9) < 0);
			Assert.True(sorter.Compare(file9, file10) < 0);
			sorter.Order = SortOrder.Descending;
			Assert.True(sorter.Compare(file9, file10) > 0);
			Assert.True(sorter.Compare(folder, file9) > 0);

			sorter.Order = SortOrder.Ascending;
			sorter.SortColumn = 3;
			// Sizes compare by parsed value: 900 bytes, then 1.5 KB, then 2 MB, although the text
			// order is "1.5 KB", "2 MB", "900 bytes".
			Assert.True(sorter.Compare(file10, mid) < 0);
			Assert.True(sorter.Compare(mid, file9) < 0);
			Assert.True(sorter.Compare(folder, file10) < 0);

			sorter.SortColumn = 4;
			// Dates compare as times: 1/2 comes before 1/10, although text puts "1/10" first, and
			// 9 AM comes before 10 AM on the same day.
			Assert.True(sorter.Compare(file10, file9) < 0);
			Assert.True(sorter.Compare(mid, file10) < 0);
			Assert.True(sorter.Compare(folder, mid) < 0);
			Assert.Equal("", folder.SubItems[4].Text);
		}

		[Fact]
		public void SizesReadBackToTheTextTheyWereShownAs()
		{
			Assert.Equal("900 bytes", Formatter.BytesToKBMBGB(900));
			Assert.Equal("1.5 KB", Formatter.BytesToKBMBGB(1536));
			Assert.Equal("2 MB", Formatter.BytesToKBMBGB(2 * 1024 * 1024));
			ulong last = 0;
			// Each shown size parses back to a count that formats to the same text, and the parsed
			// counts never fall as the inputs grow, so size sorting agrees with the shown text.
			foreach (ulong bytes in new ulong[] { 0, 1023, 1024, 1536, 1100000, 5UL << 30, 3UL << 40 })
			{
				string shown = Formatter.BytesToKBMBGB(bytes);
				Assert.Equal(shown, Formatter.BytesToKBMBGB(Formatter.KBMBGBToBytes(shown)));
				Assert.True(Formatter.KBMBGBToBytes(shown) >= last);
				last = Formatter.KBMBGBToBytes(shown);
			}
			Assert.Equal(1536UL, Formatter.KBMBGBToBytes("1.5 KB"));
			// Empty and null text both read as 0 bytes.
			Assert.Equal(0UL, Formatter.KBMBGBToBytes(""));
			Assert.Equal(0UL, Formatter.KBMBGBToBytes(null));
		}

		[Fact]
		public void AFolderIsDeletedWhenTheNewestVersionOfEachFileUnderItIs()
		{
			using (Scratch s = new Scratch())
			{
				string st = s.Store("s");
				s.Version(st, "A/live.txt", "2026-01-01T10:00:00Z", false, "l");
				// The newest version decides, not the order of writing: y.txt's deletion on 01-03
				// is newer than its 01-02 copy, so Sub counts as deleted.
				s.Version(st, "A/Dead/Sub/y.txt", "2026-01-03T10:00:00Z", true, "");
				s.Version(st, "A/Dead/Sub/y.txt", "2026-01-02T10:00:00Z", false, "y");
				s.Version(st, "A/Dead/x.txt", "2026-01-02T10:00:00Z", true, "");
				// back.txt is deleted and later restored, so its newest version is live and B is
				// not deleted.
				s.Version(st, "B/back.txt", "2026-01-01T10:00:00Z", true, "");
				s.Version(st, "B/back.txt", "2026-01-02T10:00:00Z", false, "b");
				// Two versions with equal timestamps: the deletion, written second, counts as
				// newest, so C is deleted.
				s.Version(st, "C/z.txt", "2026-01-02T10:00:00Z", false, "z");
				s.Version(st, "C/z.txt", "2026-01-02T10:00:00Z", true, "");
				// The provider is built directly on the store folder through the "path" config
				// key, without a plan.
				FolderProvider provider = new FolderProvider("Folder", "Folder");
				Hashtable config = new Hashtable();
				config["path"] = st;
				provider.Config(config);

				// The empty path yields the single root "/".
				Assert.Equal("/", Names(provider.EnumerateFolders("")));
				Assert.Equal("A|B|C", Names(provider.EnumerateFolders(s.Orig(""))));
				// Dead holds no live file but is still listed as a folder, while the deleted x.txt
				// is not listed among A's files.
				Assert.Equal("Dead", Names(provider.EnumerateFolders(s.Orig("A"))));
				Assert.Equal("live.txt", Names(provider.EnumerateFiles(s.Orig("A"))));
				Assert.True(provider.DirectoryDeleted(s.Orig("A/Dead")));
				// Paths match without regard to case.
				Assert.True(provider.DirectoryDeleted(s.Orig("a/DEAD/sub")));
				Assert.False(provider.DirectoryDeleted(s.Orig("A")));
				// "A/De" is only a prefix of Dead, so it is not taken as that folder; an unknown
				// path is not deleted either.
				Assert.False(provider.DirectoryDeleted(s.Orig("A/De")));
				Assert.False(provider.DirectoryDeleted(s.Orig("B")));
				Assert.True(provider.DirectoryDeleted(s.Orig("C")));
				Assert.False(provider.DirectoryDeleted(s.Orig("Nowhere")));
			}
		}
	}
}
