/*
 * Tests the restore path from the selection page: ticking tree nodes or version rows, choosing a
 * destination, and pressing Next to copy through RestoreProgress and land on RestoreComplete. Each
 * test writes versions into a Scratch store and opens the wizard on a fresh plan over it. It
 * drives the page with Node, Tick, TickRow and Click while a DialogAnswerer is in scope to answer
 * the dialogs that appear. Assertions read the files written under the scratch home and the lines
 * Results gathers from RestoreComplete. The progress test turns version data into FIFOs so that a
 * copy can be held mid-file and released from a shell.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Windows.Forms.Navigation;
using Tanagra.BMU;
using Xunit;

namespace Restore.Tests
{
	/// <summary>
	/// Next restores the ticked files to the chosen destination through RestoreProgress
	/// and shows RestoreComplete, whose button then finishes.
	/// </summary>
	public class RestoreTests
	{
		/// <summary>
		/// T1 comes before T2, so a T2 version is the newest of its path.
		/// </summary>
		private const string T1 = "2026-01-01T10:00:00Z";
		private const string T2 = "2026-02-01T10:00:00Z";

		/// <summary>
		/// The wizard on a plan over the store "st", as /job: opens it.
		/// </summary>
		private static RestoreWizard Open(Scratch s)
		{
			// A new id on every call gives each test its own plan; s.Plan returns the id that
			// /job: then selects.
			return Ui.Open("/job:" + s.Plan(Guid.NewGuid().ToString(), "Plan", s.Store("st")));
		}

		/// <summary>
		/// The tree node of a folder ("C:/Data" or a native path), expanding each level on the way.
		/// </summary>
		private static TreeNode Node(RestoreWizard wizard, string folder)
		{
			// Starts at the first root node; for example "C:/Data" becomes ["C:\\", "Data"], while
			// "/home/x" splits with an empty first part that becomes "/".
			TreeNode node = ((TreeView)Ui.Get(Ui.Page(wizard), "mJobItemsTreeView")).Nodes[0];
			string[] parts = folder.Split('/');
			parts[0] = parts[0].Length == 0 ? "/" : parts[0] + "\\";
			foreach (string part in parts)
			{
				// Each level is expanded before its children are searched, so children that the
				// page adds on expanding are present; on duplicate text the last match wins, and a
				// missing level fails the test at that level.
				node.Expand();
				TreeNode next = null;
				foreach (TreeNode child in node.Nodes)
				{
					if (child.Text == part)
						next = child;
				}
				Assert.NotNull(next);
				node = next;
			}
			return node;
		}

		/// <summary>
		/// Ticks or unticks a tree node as a mouse click on its box does.
		/// </summary>
		private static void Tick(TreeNode node, bool on)
		{
			// Setting TreeNode's non-public check_reason field to ByMouse makes the check event
			// report a mouse action, so the page handles it as a user click; if the field did not
			// exist, GetField would return null and SetValue would throw.
			typeof(TreeNode).GetField("check_reason", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(node, TreeViewAction.ByMouse);
			node.Checked = on;
		}

		/// <summary>
		/// Shows a folder's files in the list and sets the tick of the row of that version.
		/// </summary>
		private static void TickRow(RestoreWizard wizard, TreeNode folder, int version, bool on)
		{
			// Selecting the folder fills the file list; each row carries its version id as an int
			// Tag, and rows with any other tag keep their tick.
			folder.TreeView.SelectedNode = folder;
			foreach (ListViewItem item in ((ListView)Ui.Get(Ui.Page(wizard), "mFileListView")).Items)
			{
				if (item.Tag is int && (int)item.Tag == version)
					item.Checked = on;
			}
		}

		private static void Click(Control parent, string name)
		{
			// Find searches all descendants and takes the first match; RadioButton is handled
			// apart because it has PerformClick but does not implement IButtonControl, and the
			// pump then lets the click's events run.
			Control control = parent.Controls.Find(name, true)[0];
			if (control is RadioButton)
				((RadioButton)control).PerformClick();
			else
				((IButtonControl)control).PerformClick();
			Ui.Pump(200);
		}

		private static string Results(Page complete)
		{
			// The destination label comes first, then one line per result item; a non-string item
			// would make ToArray(typeof(string)) throw InvalidCastException.
			ArrayList lines = new ArrayList(((ListBox)Ui.Get(complete, "mResultList")).Items);
			return ((Label)Ui.Get(complete, "mDestinationLabel")).Text + "\n" + string.Join("\n", (string[])lines.ToArray(typeof(string)));
		}

		[Fact]
		public void DesktopWritesTheNewestVersionsUnderANewFolderAndFinishCloses()
		{
			using (Scratch s = new Scratch())
			using (DialogAnswerer answers = new DialogAnswerer())
			{
				s.Version(s.Store("st"), "C:/Data/a.txt", T1, false, "old");
				s.Version(s.Store("st"), "C:/Data/a.txt", T2, false, "new");
				s.Version(s.Store("st"), "C:/Data/Sub/Deep/b.txt", T1, false, "b");
				string desktop = Path.Combine(s.Home, "Desktop");
				// An existing "Restored Items" folder makes the restore choose "Restored Items.1"
				// and leave the old folder empty.
				Directory.CreateDirectory(Path.Combine(desktop, "Restored Items"));
				RestoreWizard wizard = Open(s);
				Tick(Node(wizard, "C:/Data"), true);
				Click(wizard, "mNextButton");

				string restored = Path.Combine(desktop, "Restored Items.1");
				// Only the newest version of a.txt is written, and the drive "C:" appears as the
				// folder "C_".
				Assert.Equal("new", File.ReadAllText(restored + "/C_/Data/a.txt"));
				Assert.Equal("b", File.ReadAllText(restored + "/C_/Data/Sub/Deep/b.txt"));
				Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(desktop, "Restored Items")));
				Assert.IsType<RestoreComplete>(wizard.Frame.CurrentPage);
				string results = Results(wizard.Frame.CurrentPage);
				Assert.Contains("Your files were restored to: " + restored, results);
				Assert.Contains(restored + "/C_/Data/Sub/Deep/b.txt", results);

				// On RestoreComplete the same button finishes, which disposes the wizard.
				Click(wizard, "mNextButton");
				Assert.True(wizard.IsDisposed);
			}
		}

		[Fact]
		public void OriginalLocationReplacesTheFilesLessTheUntickedOnesAndListsErrors()
		{
			using (Scratch s = new Scratch())
			using (DialogAnswerer answers = new DialogAnswerer())
			{
				string st = s.Store("st");
				s.Version(st, "Docs/a.txt", T1, false, "a1");
				s.Version(st, "Docs/a.txt", T2, false, "a2");
				int skip = s.Version(st, "Docs/skip.txt", T1, false, "skip");
				s.Version(st, "Docs/In/Deeper/c.txt", T1, false, "c");
				s.Version(st, "Docs/Out/d.txt", T1, false, "d");
				s.Version(st, "Docs/Blocked/e.txt", T1, false, "e");
				Directory.CreateDirectory(s.Orig("Docs"));
				File.WriteAllText(s.Orig("Docs/a.txt"), "current");
				// A file where the folder Blocked should be makes restoring e.txt fail, which is
				// the error the results must list.
				File.WriteAllText(s.Orig("Docs/Blocked"), "a file where a folder was");
				RestoreWizard wizard = Open(s);
				Click(wizard, "mOriginalLocRadioBtn");
				TreeNode docs = Node(wizard, s.Orig("Docs"));
				Tick(docs, true);
				// Unticking the Out subtree and the skip row inside the ticked Docs leaves exactly
				// a.txt, c.txt and e.txt to restore.
				Tick(Node(wizard, s.Orig("Docs/Out")), false);
				TickRow(wizard, docs, skip, false);
				Click(wizard, "mNextButton");

				Assert.Equal("a2", File.ReadAllText(s.Orig("Docs/a.txt")));
				Assert.Equal("c", File.ReadAllText(s.Orig("Docs/In/Deeper/c.txt")));
				Assert.False(File.Exists(s.Orig("Docs/skip.txt")));
				Assert.False(Directory.Exists(s.Orig("Docs/Out")));
				// Restoring to the original locations never creates the Desktop folder.
				Assert.False(Directory.Exists(Path.Combine(s.Home, "Desktop")));
				string results = Results(wizard.Frame.CurrentPage);
				// The error line is indented four spaces and ends in ": " before the message.
				Assert.Contains("Your files were restored to their original locations.\nErrors:\n    " + s.Orig("Docs/Blocked/e.txt") + ": ", results);
				Assert.Contains("Restored files:\n", results);
				Assert.Contains("    " + s.Orig("Docs/In/Deeper/c.txt"), results);
			}
		}

		[Fact]
		public void NewFolderTakesTheBrowsedPathAndCancellingPicksDesktop()
		{
			using (Scratch s = new Scratch())
			{
				s.Version(s.Store("st"), "C:/Data/a.txt", T1, false, "a");
				string target = Path.Combine(s.Home, "target");
				Directory.CreateDirectory(target);
				RestoreWizard wizard = Open(s);
				RestoreSelection4 page = Ui.Page(wizard);
				RadioButton newFolder = (RadioButton)Ui.Get(page, "mNewFolderRadioBtn");
				// A default answerer dismisses the folder browser; exactly one dialog caption is
				// recorded, and the choice falls back to Desktop.
				using (DialogAnswerer cancel = new DialogAnswerer())
				{
					Click(page, "mNewFolderRadioBtn");
					Assert.Single(cancel.Captions);
				}
				Assert.True(((RadioButton)Ui.Get(page, "mDesktopRadioBtn")).Checked);

				((FolderBrowserDialog)Ui.Get(page, "mFolderBrowserDialog")).SelectedPath = target;
				using (DialogAnswerer ok = new DialogAnswerer(delegate(Form form) { ((IButtonControl)form.AcceptButton).PerformClick(); return true; }))
					Click(page, "mNewFolderRadioBtn");
				Assert.True(newFolder.Checked);
				Assert.Equal(target, newFolder.Text);
				Tick(Node(wizard, "C:/Data"), true);
				using (DialogAnswerer answers = new DialogAnswerer())
					Click(wizard, "mNextButton");

				Assert.Equal("a", File.ReadAllText(target + "/C_/Data/a.txt"));
				Assert.Contains("Your files were restored to: " + target, Results(wizard.Frame.CurrentPage));
			}
		}

		[Fact]
		public void AllVersionsOfATickedFolderAndTickedRowsSharingAPathGetTheVersionId()
		{
			using (Scratch s = new Scratch())
			using (DialogAnswerer answers = new DialogAnswerer())
			{
				string st = s.Store("st");
				int a1 = s.Version(st, "C:/Data/F/a.txt", T1, false, "a1");
				int a2 = s.Version(st, "C:/Data/F/a.txt", T2, false, "a2");
				int b1 = s.Version(st, "C:/Data/F/b", T1, false, "b1");
				int b2 = s.Version(st, "C:/Data/F/b", T2, false, "b2");
				int c1 = s.Version(st, "C:/Data/G/c.txt", T1, false, "c1");
				s.Version(st, "C:/Data/G/c.txt", T2, false, "c2");
				int d1 = s.Version(st, "C:/Data/G/d.txt", T1, false, "d1");
				int d2 = s.Version(st, "C:/Data/G/d.txt", T2, false, "d2");
				RestoreWizard wizard = Open(s);
				((CheckBox)Ui.Get(Ui.Page(wizard), "mShowAllVersionsCheckbox")).Checked = true;
				Tick(Node(wizard, "C:/Data/F"), true);
				TreeNode g = Node(wizard, "C:/Data/G");
				TickRow(wizard, g, c1, true);
				TickRow(wizard, g, d1, true);
				TickRow(wizard, g, d2, true);
				Click(wizard, "mNextButton");

				string data = Path.Combine(s.Home, "Desktop/Restored Items/C_/Data/");
				// Several versions of one path each get their version id before the extension, as
				// in "a.<id>.txt", or at the end when there is none, as in "b.<id>".
				Assert.Equal("a1", File.ReadAllText(data + "F/a." + a1 + ".txt"));
				Assert.Equal("a2", File.ReadAllText(data + "F/a." + a2 + ".txt"));
				Assert.Equal("b1", File.ReadAllText(data + "F/b." + b1));
				Assert.Equal("b2", File.ReadAllText(data + "F/b." + b2));
				// Only c1 of c.txt is ticked, so it keeps its plain name, while d1 and d2 share a
				// path and both get ids.
				Assert.Equal("c1", File.ReadAllText(data + "G/c.txt"));
				Assert.Equal("d1", File.ReadAllText(data + "G/d." + d1 + ".txt"));
				Assert.Equal("d2", File.ReadAllText(data + "G/d." + d2 + ".txt"));
				// Four files come from F and three from G; c2 is never written.
				Assert.Equal(7, Directory.GetFiles(data, "*", SearchOption.AllDirectories).Length);
			}
		}

		[Fact]
		public void NothingTickedAsksForASelectionAndThePageStays()
		{
			using (Scratch s = new Scratch())
			using (DialogAnswerer answers = new DialogAnswerer())
			{
				s.Version(s.Store("st"), "C:/Data/a.txt", T1, false, "a");
				RestoreWizard wizard = Open(s);
				Click(wizard, "mNextButton");

				// Only the "Nothing selected" message appears, the page stays, and nothing is
				// written.
				Assert.Equal(new object[] { "Nothing selected" }, answers.Captions.ToArray());
				Assert.IsType<RestoreSelection4>(wizard.Frame.CurrentPage);
				Assert.False(Directory.Exists(Path.Combine(s.Home, "Desktop")));
			}
		}

		[Fact]
		public void AStoreGoneAtNextWritesNothingAndClearsTheSelection()
		{
			using (Scratch s = new Scratch())
			using (DialogAnswerer answers = new DialogAnswerer())
			{
				s.Version(s.Store("st"), "Docs/a.txt", T1, false, "a");
				RestoreWizard wizard = Open(s);
				Click(wizard, "mOriginalLocRadioBtn");
				Tick(Node(wizard, s.Orig("Docs")), true);
				// Moving the store away after ticking makes it unavailable exactly at Next.
				Directory.Move(s.Store("st"), s.Store("moved"));
				Click(wizard, "mNextButton");

				Assert.Equal(new object[] { "Backup destination unavailable" }, answers.Captions.ToArray());
				Assert.IsType<RestoreSelection4>(wizard.Frame.CurrentPage);
				Assert.False(Directory.Exists(s.Orig("")));
				// After that failure, the page's list of folders to restore is emptied.
				Assert.Empty((ArrayList)Ui.Get(Ui.Page(wizard), "mRestoreFolders"));
			}
		}

		/// <summary>
		/// Runs a shell command line and returns its exit code.
		/// </summary>
		private static int Run(string command)
		{
			// The command is wrapped in double quotes for sh -c, so the commands passed here quote
			// paths with single quotes; the call blocks until the shell exits.
			ProcessStartInfo start = new ProcessStartInfo("sh", "-c \"" + command + "\"");
			start.UseShellExecute = false;
			Process process = Process.Start(start);
			process.WaitForExit();
			return process.ExitCode;
		}

		/// <summary>
		/// Lets the copy that waits on one of the FIFOs go on: a non-blocking writer opens only a
		/// FIFO that a reader waits at.
		/// </summary>
		private static void Release(string[] fifos)
		{
			// Tries up to 100 rounds, 20 ms apart (about two seconds), and gives up silently if no
			// FIFO ever has a reader.
			for (int tries = 0; tries < 100; tries++, Thread.Sleep(20))
			{
				foreach (string fifo in fifos)
				{
					// dd fails to open a FIFO without a reader because of oflag=nonblock; where a
					// reader waits, it copies nothing from /dev/null and closes, so that copy
					// reads end-of-file and finishes empty, releasing only one copy per call.
					if (Run("dd if=/dev/null of='" + fifo + "' oflag=nonblock conv=notrunc status=none 2>/dev/null") == 0)
						return;
				}
			}
		}

		[Fact]
		public void ProgressShowsTheFilesAndCancelStopsTheRestore()
		{
			using (Scratch s = new Scratch())
			{
				// Each version's bytes are a FIFO, so each copy waits until the test lets it go on.
				string[] fifos = new string[3];
				for (int i = 0; i < 3; i++)
				{
					// s.Version returns the version id, and the version's bytes live at data/<id>
					// in the store; that file is replaced by a FIFO.
					fifos[i] = Path.Combine(s.Store("st"), "data/" + s.Version(s.Store("st"), "C:/Big/f" + i + ".txt", T1, false, ""));
					File.Delete(fifos[i]);
					Run("mkfifo '" + fifos[i] + "'");
				}
				RestoreWizard wizard = Open(s);
				Tick(Node(wizard, "C:/Big"), true);
				string shown = null;
				using (DialogAnswerer answers = new DialogAnswerer(delegate(Form progress)
				{
					ListBox files = (ListBox)progress.Controls.Find("mFileList", true)[0];
					// Releases the first copy, then waits up to five seconds for it to appear in
					// the list and records the single shown name.
					Release(fifos);
					for (int i = 0; i < 50 && files.Items.Count == 0; i++)
						Ui.Pump(100);
					shown = files.Items.Count == 1 ? (string)files.Items[0] : null;
					Click(progress, "mCancelButton");
					// Cancel, then release one more copy so the blocked restore can go on and
					// notice the cancel; up to two seconds are allowed for the dialog to close.
					Release(fifos);
					for (int i = 0; i < 20 && progress.Visible; i++)
						Ui.Pump(100);
					if (progress.Visible)
						Release(fifos); // a restore that did not stop ends
					return true;
				}))
					Click(wizard, "mNextButton");

				string[] written = Directory.GetFiles(Path.Combine(s.Home, "Desktop"), "*", SearchOption.AllDirectories);
				// Two files are written, the first and the one released after Cancel, and the
				// third is never copied.
				Assert.Equal(2, written.Length);
				Assert.Contains(shown, written);
				Assert.IsType<RestoreSelection4>(wizard.Frame.CurrentPage);
				Assert.Empty((ArrayList)Ui.Get(Ui.Page(wizard), "mRestoreFolders"));

				// A restore that ended before its dialog showed still closes the dialog.
				RestoreCommand ended = new RestoreCommand(new ArrayList(), null);
				RestoreProgress early = new RestoreProgress(ended);
				ended.Run();
				Thread.Sleep(300);
				bool stuck = false;
				// Pumps for two seconds and then records whether the dialog is still visible;
				// returning false leaves it to close by itself.
				using (new DialogAnswerer(delegate(Form form) { Ui.Pump(2000); stuck = form.Visible; return false; }))
					early.ShowDialog();
				Assert.False(stuck);
			}
		}
	}
}
