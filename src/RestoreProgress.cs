using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Tanagra.BMU;

namespace Restore
{
	/// <summary>
	/// Shows the files of a running RestoreCommand as they are restored; Cancel asks the command
	/// to stop. It closes itself once the command has ended, also when it ended before the
	/// dialog showed.
	/// </summary>
	public class RestoreProgress : Form
	{
		private RestoreCommand mCommand;
		private Label mStatusLabel = new Label();
		private ListBox mFileList = new ListBox();
		private Button mCancelButton = new Button();
		private Timer mTimer = new Timer();
		private ArrayList mPending = ArrayList.Synchronized(new ArrayList());
		private volatile bool mFinished = false;
		private bool mUserCancel = false;

		public RestoreProgress(RestoreCommand command)
		{
			ResourceManager strings = new ResourceManager("Restore.FormStrings", Assembly.GetExecutingAssembly());
			mCommand = command;
			Text = strings.GetString("RestoreProgress.Title");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			ClientSize = new Size(500, 260);
			mStatusLabel.Text = strings.GetString("RestoreProgress.Starting");
			mStatusLabel.SetBounds(10, 10, 480, 20);
			mFileList.Name = "mFileList";
			mFileList.SetBounds(10, 35, 480, 180);
			mFileList.HorizontalScrollbar = true;
			// Mono's list clips the underscore of "C_" at the item height it picks for the font.
			mFileList.ItemHeight = mFileList.Font.Height + 3;
			mCancelButton.Name = "mCancelButton";
			mCancelButton.Text = strings.GetString("RestoreProgress.Cancel");
			mCancelButton.SetBounds(410, 225, 80, 25);
			mCancelButton.Click += new EventHandler(mCancelButton_Click);
			Controls.Add(mStatusLabel);
			Controls.Add(mFileList);
			Controls.Add(mCancelButton);

			mCommand.Notify += new ProgressEventHandler(mCommand_Notify);
			mTimer.Interval = 100;
			mTimer.Tick += new EventHandler(mTimer_Tick);
			mTimer.Start();
		}

		/// <summary>
		/// True when the user pressed Cancel.
		/// </summary>
		public bool GetUserCancel()
		{
			return mUserCancel;
		}

		/// <summary>
		/// Runs on the command's thread: the timer shows what it queues.
		/// </summary>
		private void mCommand_Notify(object sender, ProgressEventArgs args)
		{
			if (args.Type == EventType.Done || args.Type == EventType.Cancelled)
				mFinished = true;
			else
				mPending.Add(args.Message);
		}

		private void mTimer_Tick(object sender, EventArgs e)
		{
			while (mPending.Count > 0)
			{
				mStatusLabel.Text = (string)mPending[0];
				mFileList.Items.Add(mPending[0]);
				mPending.RemoveAt(0);
			}
			if (mFinished && Visible)
			{
				mTimer.Stop();
				Close();
			}
		}

		private void mCancelButton_Click(object sender, EventArgs e)
		{
			mUserCancel = true;
			mCancelButton.Enabled = false;
			mCommand.Cancel();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				mTimer.Dispose();
			base.Dispose(disposing);
		}
	}
}
