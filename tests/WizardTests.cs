/*
 * Tests that open the restore wizard with plans set up in a Scratch environment, with or without a
 * /job: argument, and read the controls of its selection page by name.
 */
using System;
using System.Windows.Forms;
using Tanagra.Utility;
using Xunit;

namespace Restore.Tests
{
	/// <summary>
	/// The wizard opens on the selection page with the plans of the engine.
	/// </summary>
	public class WizardTests
	{
		[Fact]
		public void OpensOnThePlansWithTheReattachEntryLast()
		{
			using (Scratch s = new Scratch())
			{
				// The plans are created in the reverse of the expected order, so the list must be
				// sorted by name.
				s.Plan("22222222-2222-2222-2222-222222222222", "Pictures plan", s.Store("s2"));
				s.Plan("11111111-1111-1111-1111-111111111111", "Documents plan", s.Store("s1"));
				RestoreWizard wizard = Ui.Open();
				ImageCombo plans = (ImageCombo)Ui.Get(Ui.Page(wizard), "mJobList");

				// Two plans plus the marked entry, which comes last.
				Assert.Equal(3, plans.Items.Count);
				Assert.Equal("Documents plan", plans.Items[0].ToString());
				Assert.Equal("Pictures plan", plans.Items[1].ToString());
				Assert.True(((ImageComboItem)plans.Items[2]).Mark);
				Assert.Equal(0, ((ImageComboItem)plans.Items[0]).ImageIndex);
				// With nothing selected, the search group starts disabled.
				Assert.Null(plans.SelectedItem);
				Assert.False(((Control)Ui.Get(Ui.Page(wizard), "mSearchGroup")).Enabled);
			}
		}

		[Fact]
		public void OpensOnThePlanNamedOnTheCommandLine()
		{
			using (Scratch s = new Scratch())
			{
				s.Version(s.Store("s2"), "Photos/sun.jpg", "2026-01-01T10:00:00Z", false, "sun");
				s.Plan("11111111-1111-1111-1111-111111111111", "Documents plan", s.Store("s1"));
				string id = s.Plan("22222222-2222-2222-2222-222222222222", "Pictures plan", s.Store("s2"));
				// The id is given in upper case, so matching the plan must ignore case.
				RestoreWizard wizard = Ui.Open("/job:" + id.ToUpper());
				RestoreSelection4 page = Ui.Page(wizard);
				TreeView tree = (TreeView)Ui.Get(page, "mJobItemsTreeView");

				Assert.Equal("Pictures plan", ((ImageCombo)Ui.Get(page, "mJobList")).SelectedItem.ToString());
				Assert.Equal("All Files", tree.Nodes[0].Text);
				Assert.Equal("/", tree.Nodes[0].Nodes[0].Text);
			}
		}
	}
}
