/*
 * Hosts the restore wizard's pages in a Frame and keeps no page order of its own: Next asks the
 * current page to move on, and the pages pass data through the Hashtable in the frame's Tag.
 * PageChanged keeps the button row in step with the page, and Finish and Cancel both just close
 * the window.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Windows.Forms.Navigation;
using Tanagra.DataClad.DataAccess;
using Tanagra.Utility;

namespace Restore
{
	/// <summary>
	/// The wizard window: a Frame showing the current page, with Next and Cancel below. The
	/// frame's Tag is the wizard's data (a Hashtable) that the pages share; "Arguments" holds the
	/// command line. It opens on RestoreSelection4; on RestoreComplete, Next finishes.
	/// </summary>
	public class RestoreWizard : Form
	{
		private IEngineController mEngineController;
		private Frame mFrame = new Frame();
		private Panel mButtonPanel = new Panel();
		private Button mNextButton = new Button();
		private Button mCancelButton = new Button();
		private ResourceManager mStrings = new ResourceManager("Restore.FormStrings", Assembly.GetExecutingAssembly());

		public RestoreWizard(IEngineController engineController, string[] args)
		{
			mEngineController = engineController;
			Text = mStrings.GetString("Wizard.Title");
			ClientSize = new Size(1000, 650);
			StartPosition = FormStartPosition.CenterScreen;

			mNextButton.Name = "mNextButton";
			mNextButton.Text = mStrings.GetString("Wizard.Next");
			mNextButton.SetBounds(800, 10, 90, 25);
			mNextButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			mNextButton.Click += new EventHandler(mNextButton_Click);
			mCancelButton.Name = "mCancelButton";
			mCancelButton.Text = mStrings.GetString("Wizard.Cancel");
			mCancelButton.SetBounds(900, 10, 90, 25);
			mCancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			mCancelButton.Click += new EventHandler(mCancelButton_Click);
			mButtonPanel.Size = new Size(1000, 45);
			mButtonPanel.Dock = DockStyle.Bottom;
			mButtonPanel.Controls.Add(mNextButton);
			mButtonPanel.Controls.Add(mCancelButton);

			// The Tag and the PageChanged handler are set before the first Go, so the opening page
			// can already read the shared data.
			Hashtable wizardData = new Hashtable();
			wizardData["Arguments"] = new ArgumentsParser(args);
			mFrame.Tag = wizardData;
			mFrame.Dock = DockStyle.Fill;
			mFrame.PageChanged += new EventHandler(mFrame_PageChanged);
			// The frame is added before the panel, so the panel docks to the bottom first and the
			// frame fills only what is left.
			Controls.Add(mFrame);
			Controls.Add(mButtonPanel);

			mFrame.Go(typeof(RestoreSelection4));
		}

		public IEngineController EngineController
		{
			get { return mEngineController; }
		}

		public Frame Frame
		{
			get { return mFrame; }
		}

		/// <summary>
		/// On the last page there is nothing left to cancel, so Cancel is hidden and Next reads
		/// Finish.
		/// </summary>
		private void mFrame_PageChanged(object sender, EventArgs e)
		{
			bool complete = mFrame.CurrentPage is RestoreComplete;
			mNextButton.Text = mStrings.GetString(complete ? "Wizard.Finish" : "Wizard.Next");
			mCancelButton.Visible = !complete;
		}

		/// <summary>
		/// The current page's GoNextPage decides which page follows.
		/// </summary>
		private void mNextButton_Click(object sender, EventArgs e)
		{
			if (mFrame.CurrentPage is RestoreComplete)
				Close();
			else
				mFrame.CurrentPage.GoNextPage();
		}

		private void mCancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
