using System;
using System.Collections;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Windows.Forms.Navigation;
using Tanagra.BMU;

namespace Restore
{
	/// <summary>
	/// The last page: where the files went ("destination_folder", empty for their original
	/// places) and each message and error of the restore ("restore_msg", "restore_errors").
	/// </summary>
	public class RestoreComplete : Page
	{
		private Label mDestinationLabel = new Label();
		private ListBox mResultList = new ListBox();
		private ResourceManager mStrings = new ResourceManager("Restore.FormStrings", Assembly.GetExecutingAssembly());

		public RestoreComplete()
		{
			mDestinationLabel.Name = "mDestinationLabel";
			mDestinationLabel.Dock = DockStyle.Top;
			mDestinationLabel.Height = 40;
			mResultList.Name = "mResultList";
			mResultList.Dock = DockStyle.Fill;
			mResultList.HorizontalScrollbar = true;
			Controls.Add(mResultList);
			Controls.Add(mDestinationLabel);
			PageEnter += new PageEventHandler(RestoreComplete_PageEnter);
		}

		private void RestoreComplete_PageEnter(object sender, PageEventArgs e)
		{
			Hashtable wizardData = (Hashtable)Frame.Tag;
			string destination = (string)wizardData["destination_folder"];
			if (destination == null || destination == string.Empty)
				mDestinationLabel.Text = mStrings.GetString("RestoreComplete.Original");
			else
				mDestinationLabel.Text = string.Format(mStrings.GetString("RestoreComplete.Destination"), destination);

			// Mono's list clips the underscore of "C_" at the item height it picks for the font.
			mResultList.ItemHeight = mResultList.Font.Height + 3;
			mResultList.Items.Clear();
			AddResults("RestoreComplete.Errors", (ArrayList)wizardData["restore_errors"]);
			AddResults("RestoreComplete.Messages", (ArrayList)wizardData["restore_msg"]);
		}

		private void AddResults(string heading, ArrayList results)
		{
			if (results == null || results.Count == 0)
				return;
			mResultList.Items.Add(mStrings.GetString(heading));
			foreach (ProgressEventArgs result in results)
				mResultList.Items.Add("    " + result.Message);
		}
	}
}
