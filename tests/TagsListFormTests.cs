/*
 * Tests for the search-by-tag dialog, each built inside a Scratch environment. Setup writes a
 * plan, its backed-up versions and a Tags.txt file, and each test then writes its own rule rows.
 * Create must come after both, because it reads the engine's plans and BackupRules.xml when it
 * runs. The tests reach private controls and handlers by name through Ui.Get and Ui.Call, tick
 * tags by their text, and read the thumbnails back as a list of file names. In the modal tests,
 * Guard and DialogAnswerer keep a dialog that does not close from blocking the test run.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Tanagra.BMU.Tools;
using Tanagra.DataClad.DataAccess;
using Tanagra.DataClad.Providers;
using Tanagra.Utility;
using Xunit;

namespace Restore.Tests
{
	/// <summary>
	/// The search-by-tag dialog, opened as a caller opens it (examples/TagSearch): the
	/// plan's provider from the engine, the plan's rule rows from BackupRules.xml.
	/// </summary>
	public class TagsListFormTests
	{
		/// <summary>
		/// Serves as both the message sink id and the ProviderID of the rule rows; Create compares
		/// it as a Guid but filters the rules by this exact string.
		/// </summary>
		private const string Plan = "aaaaaaaa-0000-0000-0000-000000000001";

		/// <summary>
		/// A plan over store "s" holding the given files (relative to HOME/orig), and Tags.txt
		/// lines "file<TAB>Keywords<TAB>tags" for each pair of tagged.
		/// </summary>
		private static void Setup(Scratch s, string[] backedUp, params string[] tagged)
		{
			s.Plan(Plan, "Pictures", s.Store("s"));
			foreach (string file in backedUp)
				s.Version(s.Store("s"), file, "2026-01-01T10:00:00Z", false, file);
			string lines = "";
			// tagged is read in pairs (file, tags), so an odd length throws on tagged[i + 1]; for
			// example ("dog.png", "family") gives one line for dog.png with the tag family.
			for (int i = 0; i < tagged.Length; i += 2)
				lines += s.Orig(tagged[i]) + "\tKeywords\t" + tagged[i + 1] + "\n";
			// The AppData folder may not exist yet, and File.WriteAllText throws if its directory
			// is missing.
			Directory.CreateDirectory(s.AppData(""));
			File.WriteAllText(s.AppData("Tags.txt"), lines);
		}

		/// <summary>
		/// The dialog for the plan, made as examples/TagSearch makes it.
		/// </summary>
		private static TagsListForm Create()
		{
			IBackupProvider provider = null;
			// If no plan matches, provider stays null; if several match, the last one wins.
			foreach (IMessageSinkController plan in new EngineController().EnumMessageSinkControllers())
			{
				if (plan.GetMessageSinkId() == new Guid(Plan))
					provider = (IBackupProvider)plan.GetProvider();
			}
			ProcessingRules rules = new ProcessingRules();
			rules.ReadXml(ConfigManager.Instance.AppDataPath("BackupRules.xml"));
			// The filter keeps disabled rules and rules without tags, so the dialog itself must
			// skip them.
			return new TagsListForm(provider, rules.ProcessingRule.Select("ProviderID = '" + Plan + "'"));
		}

		private static TagsListForm Open()
		{
			TagsListForm form = Create();
			form.Show();
			Ui.Pump(300);
			return form;
		}

		/// <summary>
		/// Closes a dialog still open after five seconds, so one that fails to close fails the test
		/// instead of hanging it.
		/// </summary>
		private class Guard : IDisposable
		{
			public bool Forced;
			private Timer mTimer = new Timer();

			public Guard(Form form)
			{
				mTimer.Interval = 5000;
				// The timer is stopped before Close so it fires only once; Forced records that the
				// timer closed the dialog rather than the dialog closing itself.
				mTimer.Tick += delegate { mTimer.Stop(); Forced = true; form.Close(); };
				mTimer.Start();
			}

			public void Dispose()
			{
				// Disposing the timer stops it, so it cannot close the form once the test has
				// finished with it.
				mTimer.Dispose();
			}
		}

		private static ListView Tags(TagsListForm form)
		{
			return (ListView)Ui.Get(form, "mTagsListView");
		}

		private static void Tick(TagsListForm form, string tag, bool on)
		{
			foreach (ListViewItem item in Tags(form).Items)
			{
				// The match is exact and case-sensitive, and every item with that text is set.
				if (item.Text == tag)
					item.Checked = on;
			}
		}

		/// <summary>
		/// The files previewed, in panel order, after checking each is a 32x32 viewer with its
		/// path as tooltip.
		/// </summary>
		private static string Previews(TagsListForm form)
		{
			ToolTip tip = (ToolTip)Ui.Get(form, "thumbnailToolTip");
			string files = "";
			foreach (ImageViewer viewer in ((Control)Ui.Get(form, "mThumbnailFlowLayoutPanel")).Controls)
			{
				Assert.Equal(new Size(32, 32), viewer.Size);
				Assert.Equal(viewer.ImageLocation, tip.GetToolTip(viewer));
				// With no viewers the result is "", because Trim removes the last separator.
				files += Path.GetFileName(viewer.ImageLocation) + " ";
			}
			return files.Trim();
		}

		private static string Names(ArrayList files)
		{
			string names = "";
			foreach (string file in files)
				names += Path.GetFileName(file) + " ";
			return names.Trim();
		}

		[Fact]
		public void OpensWithEachTagOfThePlansEnabledRulesOnce()
		{
			using (Scratch s = new Scratch())
			{
				Setup(s, new string[0]);
				// R2 repeats Holiday with spaces around it and ends in an empty entry, R3 is
				// disabled and R4 belongs to another plan, so the list should be Family, Holiday
				// and Pets, each once.
				s.Rules(Scratch.Rule("R1", "Pictures", Plan, true, "*", "", "Family;Holiday") +
					Scratch.Rule("R2", "Pets", Plan, true, "*", "", " Holiday ;Pets;") +
					Scratch.Rule("R3", "Hidden", Plan, false, "*", "", "Secret") +
					Scratch.Rule("R4", "Other", "bbbbbbbb-0000-0000-0000-000000000002", true, "*", "", "Other"));
				ListView tags = Tags(Open());

				ArrayList texts = new ArrayList();
				foreach (ListViewItem item in tags.Items)
				{
					texts.Add(item.Text);
					Assert.Equal(0, item.ImageIndex);
					Assert.False(item.Checked);
				}
				// The order of the list is not part of the check, so the texts are sorted before
				// comparing.
				texts.Sort();
				Assert.Equal("Family Holiday Pets", string.Join(" ", (string[])texts.ToArray(typeof(string))));
				Assert.Single(tags.SmallImageList.Images);
			}
		}

		[Fact]
		public void APlanWithoutTagsSaysSoAndCloses()
		{
			using (Scratch s = new Scratch())
			{
				Setup(s, new string[0]);
				// The only enabled rule has no tags, and Secret sits on a disabled rule, so the
				// plan offers nothing to search.
				s.Rules(Scratch.Rule("R1", "Docs", Plan, true, "*", "", "") + Scratch.Rule("R2", "Off", Plan, false, "*", "", "Secret"));
				TagsListForm form = Create();
				using (Guard guard = new Guard(form))
				using (DialogAnswerer answers = new DialogAnswerer(delegate(Form f) { return f == form; }))
				{
					// ShowDialog must return without OK; guard.Forced then shows whether the
					// dialog closed itself or the timer closed it.
					Assert.NotEqual(DialogResult.OK, form.ShowDialog());
					Assert.Contains("Search by tag", answers.Captions.ToArray());
					Assert.False(guard.Forced);
				}
				Assert.False(form.Visible);
			}
		}

		[Fact]
		public void TickingTagsPreviewsTheBackedUpFilesTheyTag()
		{
			using (Scratch s = new Scratch())
			{
				Setup(s, new string[] { "beach.png", "dog.png", "party.png" },
					"beach.png", "Holiday;Family", "dog.png", "family", "lost.png", "Holiday", "party.png", "Pets");
				// This Holiday sits under Author, not Keywords, so it must not make party.png
				// match Holiday.
				File.AppendAllText(s.AppData("Tags.txt"), s.Orig("party.png") + "\tAuthor\tHoliday\n");
				s.Rules(Scratch.Rule("R1", "Pictures", Plan, true, "*", "", "Holiday;Family;Pets"));
				TagsListForm form = Open();

				// Only beach.png appears: lost.png has no backup and the tag on party.png is an
				// Author tag.
				Tick(form, "Holiday", true);
				Assert.Equal("beach.png", Previews(form));
				// Checking a second tag widens the result, and dog.png matches Family through
				// "family", so the match ignores case; beach.png has both tags but is listed once.
				Tick(form, "Family", true);
				Assert.Equal("beach.png dog.png", Previews(form));
				// beach.png is still shown because Family remains checked.
				Tick(form, "Holiday", false);
				Assert.Equal("beach.png dog.png", Previews(form));
				Tick(form, "Family", false);
				Assert.Equal("", Previews(form));
				Tick(form, "Pets", true);
				Assert.Equal("party.png", Previews(form));
				Assert.Equal("party.png", Names(form.MatchedFiles));
			}
		}

		[Fact]
		public void NoMatchShowsNoFilesFoundAndOverAHundredTheTitleCounts()
		{
			using (Scratch s = new Scratch())
			{
				string[] many = new string[101];
				// 204 = 101 pairs for f0 to f100 tagged Many, plus one pair for gone.png.
				string[] tagged = new string[204];
				for (int i = 0; i < many.Length; i++)
				{
					many[i] = "f" + i + ".png";
					tagged[2 * i] = many[i];
					tagged[2 * i + 1] = "Many";
				}
				tagged[202] = "gone.png";
				tagged[203] = "Lost";
				Setup(s, many, tagged);
				s.Rules(Scratch.Rule("R1", "Pictures", Plan, true, "*", "", "Lost;Many;Empty"));
				TagsListForm form = Open();
				Control none = (Control)Ui.Get(form, "mNoThumbnailsLabel");
				Control preview = (Control)Ui.Get(form, "mThumbnailGroupBox");

				// Lost matches only gone.png, which has no backup, so no file is found.
				Tick(form, "Lost", true);
				Assert.True(none.Visible);
				// Empty tags no file at all, so with Lost unchecked nothing is found either.
				Tick(form, "Empty", true);
				Tick(form, "Lost", false);
				Assert.True(none.Visible);
				Tick(form, "Many", true);
				Assert.False(none.Visible);
				// 101 files match but only 100 thumbnails are shown, so the title gives both
				// numbers; MatchedFiles still holds all 101.
				Assert.Equal("Preview (showing 100 of 101 files found)", preview.Text);
				Assert.Equal(101, form.MatchedFiles.Count);
				Tick(form, "Many", false);
				Assert.True(none.Visible);
				Assert.Equal("Preview", preview.Text);
				Assert.Empty(form.MatchedFiles);
			}
		}

		[Fact]
		public void SelectAllAndNoneTickEveryTagAndNoRowStaysSelected()
		{
			using (Scratch s = new Scratch())
			{
				Setup(s, new string[] { "beach.png", "cat.png" }, "beach.png", "Holiday", "cat.png", "Pets;Holiday");
				s.Rules(Scratch.Rule("R1", "Pictures", Plan, true, "*", "", "Holiday;Pets;Work"));
				TagsListForm form = Open();
				ListView tags = Tags(form);

				// The selection is expected to be cleared once the queued messages have been
				// pumped.
				tags.Items[1].Selected = true;
				Ui.Pump(100);
				Assert.Empty(tags.SelectedItems);
				// Calls the private click handler directly, passing a null sender and null event
				// arguments.
				Ui.Call(form, "mSelectAllLinkLabel_LinkClicked", null, null);
				// Work is counted among the checked items even though it tags no file.
				Assert.Equal(3, tags.CheckedItems.Count);
				// cat.png carries both Pets and Holiday but is previewed once.
				Assert.Equal("beach.png cat.png", Previews(form));
				Assert.Equal("beach.png cat.png", Names(form.MatchedFiles));
				Ui.Call(form, "mSelectNoneLinkLabel_LinkClicked", null, null);
				Assert.Empty(tags.CheckedItems);
				Assert.Equal("", Previews(form));
				Assert.Empty(form.MatchedFiles);
				Ui.Call(form, "mSelectAllLinkLabel_LinkClicked", null, null);
				Assert.Equal("beach.png cat.png", Previews(form));
			}
		}

		[Fact]
		public void SearchWarnsWithoutATagThenClosesWithTheFilesPreviewed()
		{
			using (Scratch s = new Scratch())
			{
				Setup(s, new string[] { "beach.png", "cat.png" }, "beach.png", "Holiday", "cat.png", "Pets");
				s.Rules(Scratch.Rule("R1", "Pictures", Plan, true, "*", "", "Holiday;Pets"));
				TagsListForm form = Create();
				Button search = (Button)Ui.Get(form, "mSearchButton");
				string previewed = null;
				// Second step: checks Pets, records the previews before the click closes the
				// dialog, then searches again.
				MethodInvoker second = delegate
				{
					Tick(form, "Pets", true);
					previewed = Previews(form);
					search.PerformClick();
				};
				// First step: searches with no tag checked, then queues the second step so it runs
				// after that click has been handled.
				MethodInvoker first = delegate
				{
					search.PerformClick();
					form.BeginInvoke(second);
				};
				using (Guard guard = new Guard(form))
				using (DialogAnswerer answers = new DialogAnswerer(delegate(Form f)
				{
					// The steps are queued with BeginInvoke so that they run inside the message
					// loop of ShowDialog.
					if (f == form)
						form.BeginInvoke(first);
					return f == form;
				}))
				{
					Assert.Equal(DialogResult.OK, form.ShowDialog());
					// Exactly these two captions must be recorded, in this order; they differ only
					// in capitals.
					Assert.Equal(new string[] { "Search By Tag", "Search by tag" }, answers.Captions.ToArray(typeof(string)));
					Assert.False(guard.Forced);
				}
				Assert.Equal("cat.png", previewed);
				// MatchedFiles can still be read after the dialog has closed.
				Assert.Equal("cat.png", Names(form.MatchedFiles));
			}
		}

		[Fact]
		public void BrandingOfTheShippedSettingsIsApplied()
		{
			using (Scratch s = new Scratch())
			{
				// A null provider and no rule rows are enough here, because the branding is
				// applied while the form is built.
				TagsListForm form = new TagsListForm(null, new DataRow[0]);

				Icon icon = new Icon(ConfigManager.Instance.PathToConfig("config/restore.ico"));
				// Only the centre pixel is compared, not the whole icon.
				Assert.Equal(icon.ToBitmap().GetPixel(16, 16), form.Icon.ToBitmap().GetPixel(16, 16));
				Assert.Equal(new Size(48, 48), ((PictureBox)Ui.Get(form, "mLogoPic")).Image.Size);
				foreach (string name in new string[] { "mSearchButton", "mCancelButton" })
				{
					Button button = (Button)Ui.Get(form, name);
					// The colours are compared as ARGB values, because Color equality also
					// compares names, so a colour from FromHtml would not equal the same value set
					// another way.
					Assert.Equal(ColorTranslator.FromHtml("#E8EEF7").ToArgb(), button.BackColor.ToArgb());
					Assert.Equal(ColorTranslator.FromHtml("#1F3F6F").ToArgb(), button.ForeColor.ToArgb());
				}
			}
		}
	}
}
