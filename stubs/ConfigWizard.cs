// Stand-in for the plan-configuration wizard of the backup program: one plain dialog that asks
// the plan's name and the folder of an existing backup store (see FolderProvider).
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Tanagra.Utility;

namespace Tanagra.BMU.Configuration
{
	public class ConfigWizard
	{
		/// <summary>
		/// Shows the dialog; on OK fills props for ConfigLogic.CreateInstance ("name", "provider",
		/// "provider_settings") and returns true, on Cancel returns false.
		/// </summary>
		public static bool RunConfigWizard(ProcessingRules rules, Hashtable props, bool newPlan, bool backupTask, object owner)
		{
			Form form = new Form();
			form.Name = "ConfigWizard";
			form.Text = "Reattach an existing backup set";
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterParent;
			form.ClientSize = new Size(420, 150);
			TextBox name = AddField(form, "mNameTextBox", "Plan name:", 10);
			TextBox folder = AddField(form, "mFolderTextBox", "Folder of the existing backup set:", 60);
			Button ok = new Button();
			ok.Name = "mOkButton";
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(240, 115, 80, 25);
			Button cancel = new Button();
			cancel.Name = "mCancelButton";
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(330, 115, 80, 25);
			form.Controls.Add(ok);
			form.Controls.Add(cancel);
			form.AcceptButton = ok;
			form.CancelButton = cancel;

			if (form.ShowDialog() != DialogResult.OK)
				return false;
			Hashtable settings = new Hashtable();
			settings["path"] = folder.Text;
			props["name"] = name.Text;
			props["provider"] = "Folder";
			props["provider_settings"] = settings;
			return true;
		}

		private static TextBox AddField(Form form, string name, string text, int top)
		{
			Label label = new Label();
			label.Text = text;
			label.SetBounds(10, top, 400, 18);
			TextBox box = new TextBox();
			box.Name = name;
			box.SetBounds(10, top + 20, 400, 20);
			form.Controls.Add(label);
			form.Controls.Add(box);
			return box;
		}
	}
}
