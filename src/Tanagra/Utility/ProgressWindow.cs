using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Tanagra.Utility
{
	/// <summary>
	/// What a long operation reports to, and asks whether to stop.
	/// </summary>
	public interface IProgressCallback
	{
		void Begin(int minimum, int maximum);
		void SetText(string text);
		void SetRange(int minimum, int maximum);
		void StepTo(int value);
		void End();
		bool IsAborting { get; }
	}

	/// <summary>
	/// A progress dialog driven from a worker thread while ShowDialog runs: each call waits
	/// until the window has its handle, then is carried out on the window's thread. Cancel
	/// sets IsAborting; End closes the window.
	/// </summary>
	public class ProgressWindow : Form, IProgressCallback
	{
		private Label mLabel = new Label();
		private ProgressBar mProgressBar = new ProgressBar();
		private Button mCancelButton = new Button();
		private ManualResetEvent mHandleReady = new ManualResetEvent(false);
		private volatile bool mAborting = false;

		private delegate void SetTextInvoker(string text);
		private delegate void RangeInvoker(int minimum, int maximum);
		private delegate void StepInvoker(int value);

		public ProgressWindow()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ControlBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(400, 100);
			mLabel.SetBounds(10, 10, 380, 20);
			mProgressBar.SetBounds(10, 35, 380, 20);
			mCancelButton.Name = "mCancelButton";
			mCancelButton.Text = "Cancel";
			mCancelButton.SetBounds(310, 65, 80, 25);
			mCancelButton.Click += new EventHandler(mCancelButton_Click);
			Controls.Add(mLabel);
			Controls.Add(mProgressBar);
			Controls.Add(mCancelButton);
		}

		public bool IsAborting
		{
			get { return mAborting; }
		}

		public void Begin(int minimum, int maximum)
		{
			SetRange(minimum, maximum);
		}

		public void SetText(string text)
		{
			Call(new SetTextInvoker(DoSetText), text);
		}

		public void SetRange(int minimum, int maximum)
		{
			Call(new RangeInvoker(DoSetRange), minimum, maximum);
		}

		public void StepTo(int value)
		{
			Call(new StepInvoker(DoStepTo), value);
		}

		public void End()
		{
			Call(new MethodInvoker(Close));
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			mHandleReady.Set();
		}

		private void Call(Delegate method, params object[] args)
		{
			if (InvokeRequired || !mHandleReady.WaitOne(0))
			{
				mHandleReady.WaitOne();
				BeginInvoke(method, args);
			}
			else
				method.DynamicInvoke(args);
		}

		private void DoSetText(string text)
		{
			mLabel.Text = text;
		}

		private void DoSetRange(int minimum, int maximum)
		{
			mProgressBar.Minimum = minimum;
			mProgressBar.Maximum = Math.Max(minimum, maximum);
		}

		private void DoStepTo(int value)
		{
			mProgressBar.Value = Math.Max(mProgressBar.Minimum, Math.Min(mProgressBar.Maximum, value));
		}

		private void mCancelButton_Click(object sender, EventArgs e)
		{
			mAborting = true;
			mCancelButton.Enabled = false;
		}
	}
}
