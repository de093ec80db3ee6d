/*
 * Tests the search of the selection page. Open seeds a store with names holding "report" in
 * different cases and depths, binds it to one plan with a My Documents rule over Docs, and opens
 * the wizard. Search types into the box and clicks the button, and Rows flattens the results into
 * sorted "name@folder" entries for comparison. Answerer lets RestoreProgress windows through and
 * records every message box text, so tests can check which message was shown. Matching, closing
 * the search, cancelling a long walk, the three refusal messages and restoring found files are
 * each covered.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Tanagra.DataClad.Providers;
using Tanagra.Utility;
using Xunit;

namespace Restore.Tests
{
	/// <summary>
	/// The search box of the selection page finds files of the plan by name.
	/// </summary>
	public class SearchTests
	{
		private const string Id = "11111111-1111-1111-1111-111111111111";

		/// <summary>
		/// A plan over a store with names holding "report" in several folders and depths.
		/// </summary>
		private static RestoreWizard Open(Scratch s, params string[] args)
		{
			string store = s.Store("s1");
			// Four names contain "report" in different cases and depths, including reporter.jpg
			// outside Docs, while a.txt and notes.txt do not match.
			s.Version(store, "Docs/a.txt", "2026-01-01T10:00:00Z", false, "a");
			s.Version(store, "Docs/Report index.txt", "2026-01-01T10:00:00Z", false, "index");
			s.Version(store, "Docs/Work/notes.txt", "2026-01-01T10:00:00Z", false, "notes");
			s.Version(store, "Docs/Work/Reports/Q1 Report.txt", "2026-01-05T10:00:00Z", false, "q1");
			s.Version(store, "Docs/Work/Reports/2024/Deep/annual-REPORT.pdf", "2026-01-06T10:00:00Z", false, "annual");
			s.Version(store, "Pics/reporter.jpg", "2026-01-01T10:00:00Z", false, "jpg");
			s.Plan(Id, "Documents plan", store);
			s.Rules(Scratch.Rule("MyDocuments", "My Documents", Id, true, s.Orig("Docs"), "", ""));
			return Ui.Open(args);
		}

		private static void Search(RestoreSelection4 page, string text)
		{
			((TextBox)Ui.Get(page, "mSearchTextBox")).Text = text;
			((Button)Ui.Get(page, "mSearchBtn")).PerformClick();
			Ui.Pump(100);
		}

		/// <summary>
		/// Name and location of each row, sorted.
		/// </summary>
		private static string Rows(RestoreSelection4 page)
		{
			ArrayList rows = new ArrayList();
			foreach (ListViewItem item in ((ListView)Ui.Get(page, "mFileListView")).Items)
				rows.Add(item.Text + "@" + item.SubItems[2].Text);
			rows.Sort(StringComparer.Ordinal);
			return string.Join("|", (string[])rows.ToArray(typeof(string)));
		}

		/// <summary>
		/// Answers message boxes, recording their text.
		/// </summary>
		private static DialogAnswerer Answerer(ArrayList texts)
		{
			return new DialogAnswerer(delegate(Form form)
			{
				// Progress windows answer true and are not recorded, so only message box texts
				// reach the list.
				if (form is RestoreProgress)
					return true;
				texts.Add(Ui.Get(form, "msgbox_text"));
				return false;
			});
		}

		[Fact]
		public void SearchListsMatchesOfEveryFolderAndCloseSearchBringsTheTreeBack()
		{
			using (Scratch s = new Scratch())
			{
				RestoreWizard wizard = Open(s, "/job:" + Id);
				RestoreSelection4 page = Ui.Page(wizard);
				ArrayList texts = new ArrayList();
				using (Answerer(texts))
				{
					Search(page, "*report*");
					Assert.Equal("Q1 Report.txt@" + s.Orig("Docs/Work/Reports") + "|Report index.txt@" + s.Orig("Docs") +
						"|annual-REPORT.pdf@" + s.Orig("Docs/Work/Reports/2024/Deep") + "|reporter.jpg@" + s.Orig("Pics"), Rows(page));
					Assert.True(((Control)Ui.Get(page, "mCloseSearchBtn")).Visible);

					((Button)Ui.Get(page, "mCloseSearchBtn")).PerformClick();
					Ui.Pump(100);
					// Closing the search clears bSearchView, hides its own button and docks the
					// item panel left again.
					Assert.False((bool)Ui.Get(page, "bSearchView"));
					Assert.False(((Control)Ui.Get(page, "mCloseSearchBtn")).Visible);
					Assert.Equal(DockStyle.Left, ((Control)Ui.Get(page, "mJobItemsPanel")).Dock);

					// Enter in the box searches too.
					TextBox box = (TextBox)Ui.Get(page, "mSearchTextBox");
					box.Text = "NOTES";
					// A carriage-return key press stands for Enter; "NOTES" finds notes.txt, so
					// matching ignores case.
					Ui.Call(box, "OnKeyPress", new KeyPressEventArgs('\r'));
					Ui.Pump(100);
					Assert.Equal("notes.txt@" + s.Orig("Docs/Work"), Rows(page));
				}
				Assert.Empty(texts);
			}
		}

		[Fact]
		public void CancelStopsTheWalk()
		{
			using (Scratch s = new Scratch())
			{
				// 300 matching files, 15 to a folder, spread over d0 to d19, make the walk long
				// enough to cancel.
				for (int i = 0; i < 300; i++)
					s.Version(s.Store("s1"), "Big/d" + i / 15 + "/report" + i + ".txt", "2026-01-01T10:00:00Z", false, "x");
				RestoreSelection4 page = Ui.Page(Open(s, "/job:" + Id));
				// Presses Cancel as soon as the window handles its messages while the walk runs.
				Timer canceller = new Timer();
				canceller.Interval = 1;
				canceller.Tick += delegate
				{
					Form progress = (Form)Ui.Get(page, "progressWnd");
					if (progress != null && progress.Visible)
						((Button)progress.Controls["mCancelButton"]).PerformClick();
				};
				canceller.Start();
				using (new DialogAnswerer())
					Search(page, "report");
				canceller.Dispose();
				// 304 files match; the walk stopped before it got to all of them.
				Assert.InRange(((ListView)Ui.Get(page, "mFileListView")).Items.Count, 0, 303);
			}
		}

		[Fact]
		public void EmptyTextNoPlanAndNoMatchEachSayWhy()
		{
			using (Scratch s = new Scratch())
			{
				RestoreWizard wizard = Open(s, "/job:" + Id);
				RestoreSelection4 page = Ui.Page(wizard);
				ArrayList texts = new ArrayList();
				using (Answerer(texts))
				{
					Search(page, "Q1");
					// Empty text only shows a message and leaves the earlier Q1 results in the
					// list.
					Search(page, "");
					Assert.Equal("Type a file name or part of a file name to search for.", texts[0]);
					Assert.Equal("Q1 Report.txt@" + s.Orig("Docs/Work/Reports"), Rows(page));

					Search(page, "zzz");
					Assert.Equal("No files matching the search were found.", texts[1]);
					Assert.Equal("", Rows(page));

					((ListBox)Ui.Get(page, "mJobList")).SelectedItem = null;
					Search(page, "Q1");
					Assert.Equal("Select a backup plan to search in.", texts[2]);
					// One message for each case, and no others.
					Assert.Equal(3, texts.Count);
				}
			}
		}

		[Fact]
		public void NextRestoresOnlyTheTickedFoundFiles()
		{
			using (Scratch s = new Scratch())
			{
				RestoreWizard wizard = Open(s, "/job:" + Id);
				RestoreSelection4 page = Ui.Page(wizard);
				using (Answerer(new ArrayList()))
				{
					Search(page, "report");
					foreach (ListViewItem item in ((ListView)Ui.Get(page, "mFileListView")).Items)
						item.Checked = item.Text == "Q1 Report.txt" || item.Text == "reporter.jpg";
					((Button)wizard.Controls.Find("mNextButton", true)[0]).PerformClick();
					Ui.Pump(500);
				}
				Assert.IsType<RestoreComplete>(wizard.Frame.CurrentPage);
				RestoreItem[] items = (RestoreItem[])((Hashtable)wizard.Frame.Tag)["restore_item_list"];
				Assert.Equal(2, items.Length);
				string[] files = Directory.GetFiles(Path.Combine(s.Home, "Desktop"), "*", SearchOption.AllDirectories);
				Array.Sort(files, StringComparer.Ordinal);
				Assert.Equal(2, files.Length);
				// Each file lands under Desktop with its original full path appended; ordinal
				// sorting puts Docs before Pics.
				Assert.EndsWith(s.Orig("Docs/Work/Reports/Q1 Report.txt"), files[0]);
				Assert.Equal("q1", File.ReadAllText(files[0]));
				Assert.EndsWith(s.Orig("Pics/reporter.jpg"), files[1]);
				Assert.Equal("jpg", File.ReadAllText(files[1]));
			}
		}
	}
}
