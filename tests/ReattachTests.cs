/*
 * Tests reattaching an existing backup set as a new plan through the last entry of the plans list,
 * along with the ProcessingRulesHelper and ProcessingRulesManager steps that the reattach relies
 * on. The Reattach helper seeds one plan and its rule in a Scratch area and opens the wizard. It
 * then answers the configuration dialog from inside a DialogAnswerer callback, recording what the
 * page looked like at the moment the dialog appeared. The two end-to-end tests read back the plan
 * files and BackupRules.xml to see what was written or left alone. The remaining tests call the
 * helpers directly on small tables built by Rules and read them back with Column.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Tanagra.DataClad;
using Tanagra.Utility;
using Xunit;

namespace Restore.Tests
{
	/// <summary>
	/// The last entry of the plans list reattaches an existing backup set as a new plan.
	/// </summary>
	public class ReattachTests
	{
		/// <summary>
		/// Id of the plan that exists before reattaching; the tests tell the new plan's file apart
		/// from this one and check that the old rule still points here.
		/// </summary>
		private const string OldPlan = "11111111-1111-1111-1111-111111111111";

		/// <summary>
		/// Opens the wizard on one plan and chooses the reattach entry; the wizard stand-in is
		/// answered with the name and store given (OK), or cancelled when name is null.
		/// </summary>
		private static RestoreWizard Reattach(Scratch s, string name, string store, out bool clearedWhileAsked)
		{
			s.Plan(OldPlan, "Documents plan", s.Store("s1"));
			// Rule "Docs" under the old plan, so selecting index 0 shows "Old docs" at tree node
			// 1, which proves a real plan was loaded before switching away.
			s.Rules(Scratch.Rule("Docs", "Old docs", OldPlan, true, "/old/docs", "", ""));
			RestoreWizard wizard = Ui.Open();
			RestoreSelection4 page = Ui.Page(wizard);
			ImageCombo plans = (ImageCombo)Ui.Get(page, "mJobList");
			TreeView tree = (TreeView)Ui.Get(page, "mJobItemsTreeView");
			// Both are written inside the callback, which runs while the dialog is open, so
			// afterwards they are the only record of that moment.
			Form asked = null;
			bool cleared = false;
			using (new DialogAnswerer(delegate(Form form)
			{
				asked = form;
				// The page must already have emptied its tree and disabled the search group before
				// it asks; checking later would miss that intermediate state.
				cleared = tree.Nodes.Count == 0 && !((Control)Ui.Get(page, "mSearchGroup")).Enabled;
				// A null name returns false without filling the form, which the summary above
				// calls cancelling.
				if (name == null)
					return false;
				form.Controls["mNameTextBox"].Text = name;
				form.Controls["mFolderTextBox"].Text = store;
				((Button)form.Controls["mOkButton"]).PerformClick();
				return true;
			}))
			{
				// A plan is selected first, so choosing the reattach entry is a switch away from a
				// loaded plan.
				plans.SelectedIndex = 0;
				Assert.Equal("Old docs", tree.Nodes[1].Text);
				// The last item is the reattach entry; pumping inside the using block lets the
				// dialog and the work after it run before the answerer is disposed.
				plans.SelectedIndex = plans.Items.Count - 1;
				Ui.Pump(300);
			}
			clearedWhileAsked = cleared;
			// If the dialog never opened, asked is still null here and the test fails with a
			// NullReferenceException.
			Assert.Equal("ConfigWizard", asked.Name);
			Assert.False(asked.Visible);
			return wizard;
		}

		[Fact]
		public void ReattachWritesPlanAndRulesExitsAndShowsTheSetOnRestart()
		{
			using (Scratch s = new Scratch())
			{
				string docs = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
				// A version under the real Documents folder in store "old", so after the restart
				// the "My Documents" node has a "Letters" child that holds this file.
				s.Version(s.Store("old"), Path.Combine(docs, "Letters/bob.txt"), "2026-01-01T10:00:00Z", false, "bob");
				bool cleared;
				RestoreWizard wizard = Reattach(s, "Old letters", s.Store("old"), out cleared);

				Assert.True(cleared);
				Assert.True(wizard.IsDisposed);
				Assert.Equal(2, wizard.EngineController.EnumMessageSinkControllers().Length);
				string[] planFiles = Directory.GetFiles(s.AppData("Plans"));
				Assert.Equal(2, planFiles.Length);
				// Exactly two plan files exist, so whichever name is not OldPlan is the new plan's
				// id.
				string id = Path.GetFileNameWithoutExtension(planFiles[0]) == OldPlan ? Path.GetFileNameWithoutExtension(planFiles[1]) : Path.GetFileNameWithoutExtension(planFiles[0]);
				ProcessingRules saved = new ProcessingRules();
				saved.ReadXml(s.AppData("BackupRules.xml"));
				// The old rule keeps its ProviderID, the new plan gets four rules, and its
				// MyDocuments rule holds the real Documents path instead of a virtual folder.
				Assert.Equal(OldPlan, saved.ProcessingRule.Select("ID = 'Docs'")[0]["ProviderID"]);
				Assert.Equal(4, saved.ProcessingRule.Select("ProviderID = '" + id + "'").Length);
				Assert.Equal(docs, saved.ProcessingRule.Select("ID = 'MyDocuments' AND ProviderID = '" + id + "'")[0]["Paths"]);
				// No leftover .tmp file shows that the save moved its temporary file into place.
				Assert.False(File.Exists(s.AppData("BackupRules.xml.tmp")));

				// Restarting with /job: and the new id selects the reattached plan directly.
				RestoreWizard again = Ui.Open("/job:" + id);
				ImageCombo plans = (ImageCombo)Ui.Get(Ui.Page(again), "mJobList");
				TreeView tree = (TreeView)Ui.Get(Ui.Page(again), "mJobItemsTreeView");
				Assert.Equal("Old letters", plans.SelectedItem.ToString());
				Assert.Equal(3, tree.Nodes.Count);
				Assert.Equal("My Documents", tree.Nodes[1].Text);
				Assert.Equal("Letters", tree.Nodes[1].Nodes[0].Text);
				Assert.Equal("Pictures", tree.Nodes[2].Text);
				// Selecting the folder fills the file list; the pump lets that load before the
				// list is read.
				tree.SelectedNode = tree.Nodes[1].Nodes[0];
				Ui.Pump(200);
				Assert.Equal("bob.txt", ((ListView)Ui.Get(Ui.Page(again), "mFileListView")).Items[0].Text);
			}
		}

		[Fact]
		public void CancelInTheWizardWritesNothingAndStaysOpen()
		{
			using (Scratch s = new Scratch())
			{
				bool cleared;
				RestoreWizard wizard = Reattach(s, null, null, out cleared);
				string rules = File.ReadAllText(s.AppData("BackupRules.xml"));

				Assert.True(cleared);
				Assert.True(wizard.Visible);
				// Only the original plan's file remains after the cancel.
				Assert.Single(Directory.GetFiles(s.AppData("Plans")));
				Assert.Equal(rules, File.ReadAllText(s.AppData("BackupRules.xml")));
			}
		}

		/// <summary>
		/// Takes (ID, ProviderID, Paths) triples, so Rules("A", "", "", "B", OldPlan, "") makes two
		/// rows, in argument order, which is what lets Column address rows by triple index; a
		/// length that is not a multiple of three throws IndexOutOfRangeException.
		/// </summary>
		private static ProcessingRules Rules(params string[] idProviderPaths)
		{
			ProcessingRules rules = new ProcessingRules();
			for (int i = 0; i < idProviderPaths.Length; i += 3)
			{
				ProcessingRules.ProcessingRuleRow row = rules.ProcessingRule.NewProcessingRuleRow();
				row.ID = idProviderPaths[i];
				row.ProviderID = idProviderPaths[i + 1];
				row.Paths = idProviderPaths[i + 2];
				rules.ProcessingRule.Rows.Add(row);
			}
			return rules;
		}

		private static string Column(ProcessingRules rules, int row, string column)
		{
			return (string)rules.ProcessingRule.Rows[row][column];
		}

		[Fact]
		public void ProviderPlaceholderIsSetOnlyWhereAskedAndReplacedOnlyWhereItStands()
		{
			// The string form of Guid.Empty is the placeholder the helper writes.
			string empty = Guid.Empty.ToString();
			ProcessingRules rules = Rules("A", "", "", "B", OldPlan, "");
			// With false, only row A's empty ProviderID becomes the placeholder; with true, row
			// B's OldPlan is overwritten as well.
			ProcessingRulesHelper.UpdateFilterToProviderRule(rules, false);
			Assert.Equal(empty, Column(rules, 0, "ProviderID"));
			Assert.Equal(OldPlan, Column(rules, 1, "ProviderID"));
			ProcessingRulesHelper.UpdateFilterToProviderRule(rules, true);
			Assert.Equal(empty, Column(rules, 1, "ProviderID"));

			// An upper-cased placeholder is still replaced, so the match ignores case, while the
			// OldPlan row stays as it was.
			rules = Rules("A", empty.ToUpper(), "", "B", OldPlan, "");
			ProcessingRulesHelper.ReplaceProviderID(rules, empty, "new");
			Assert.Equal("new", Column(rules, 0, "ProviderID"));
			Assert.Equal(OldPlan, Column(rules, 1, "ProviderID"));
		}

		[Fact]
		public void EveryVirtualFolderOfEveryPathIsReplaced()
		{
			string docs = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
			string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			// Paths is a semicolon list: both spellings of %MyDocuments% and %Desktop% resolve,
			// while "*" and a plain path pass through unchanged.
			ProcessingRules rules = Rules("A", "", "%MyDocuments%/a;%mydocuments%/b;%Desktop%", "B", "", "*", "C", "", "/plain");
			ProcessingRulesHelper.ReplaceVirtualDirsWithRealOnes(rules);
			Assert.Equal(docs + "/a;" + docs + "/b;" + desktop, Column(rules, 0, "Paths"));
			Assert.Equal("*", Column(rules, 1, "Paths"));
			Assert.Equal("/plain", Column(rules, 2, "Paths"));
		}

		[Fact]
		public void AddRulesKeepsTheEarlierOnesAndCopiesTheNew()
		{
			ProcessingRules target = Rules("Old", OldPlan, "/o");
			ProcessingRules source = Rules("A", "new", "/a", "B", "new", "/b");
			ProcessingRulesHelper.AddRules(target, source);
			// Disposing the source after the copy checks that the target no longer depends on it.
			source.Dispose();
			Assert.Equal(3, target.ProcessingRule.Rows.Count);
			Assert.Equal("Old", Column(target, 0, "ID"));
			Assert.Equal("/b", Column(target, 2, "Paths"));
		}

		[Fact]
		public void SafeSaveCreatesReplacesAndNeverLeavesAHalfWrittenFile()
		{
			using (Scratch s = new Scratch())
			{
				string path = s.AppData("BackupRules.xml");
				// PathToRules is static and Instance is shared, so this test points them at its
				// own scratch file and loads before adding rows.
				ProcessingRulesManager.PathToRules = path;
				ProcessingRulesManager.Instance.LoadRules();
				ProcessingRulesHelper.AddRules(ProcessingRulesManager.Instance.Rules, Rules("A", OldPlan, "/a"));
				ProcessingRulesManager.Instance.SafeSave(path);
				ProcessingRulesHelper.AddRules(ProcessingRulesManager.Instance.Rules, Rules("B", OldPlan, "/b"));
				// The second save replaces the file that already exists.
				ProcessingRulesManager.Instance.SafeSave(path);
				Assert.False(File.Exists(path + ".tmp"));
				ProcessingRulesManager.Instance.LoadRules();
				Assert.Equal(2, ProcessingRulesManager.Instance.Rules.ProcessingRule.Rows.Count);

				string before = File.ReadAllText(path);
				// A directory at the temporary path makes writing the temporary file fail, so
				// SafeSave throws, and the real file must stay byte-for-byte as it was.
				Directory.CreateDirectory(path + ".tmp");
				ProcessingRulesHelper.AddRules(ProcessingRulesManager.Instance.Rules, Rules("C", OldPlan, "/c"));
				Assert.ThrowsAny<Exception>(delegate { ProcessingRulesManager.Instance.SafeSave(path); });
				Assert.Equal(before, File.ReadAllText(path));
			}
		}
	}
}
