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
	/// A progress dialog driven from a worker thread while ShowDialog runs. Cancel sets
	/// IsAborting; End closes the window.
	/// The worker also fills the caller's controls directly. Windows carries such calls out on
	/// the caller's thread; Mono does not, so the two threads take turns: each call of the
	/// worker waits while the caller's thread carries it out and handles the pending window
	/// messages, and that thread waits while the worker runs.
	/// </summary>
	public class ProgressWindow : Form, IProgressCallback, IMessageFilter
	{
		private Label mLabel = new Label();
		private ProgressBar mProgressBar = new ProgressBar();
		private Button mCancelButton = new Button();
		private Thread mWindowThread = Thread.CurrentThread;
		private AutoResetEvent mParked = new AutoResetEvent(false);
		private AutoResetEvent mResume = new AutoResetEvent(false);
		private Delegate mMethod;
		private object[] mArgs;
		private bool mEnded = false;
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

		/// <summary>
		/// Shows the window centred on the active form and takes turns with the worker until
		/// End; meanwhile keyboard and mouse input to other windows is dropped. Window messages
		/// are handled at most every 50 ms, so that redrawing does not slow the worker down.
		/// </summary>
		public new DialogResult ShowDialog()
		{
			Form owner = Form.ActiveForm;
			if (owner == null && Application.OpenForms.Count > 0)
				owner = Application.OpenForms[0];
			if (owner != null)
			{
				StartPosition = FormStartPosition.Manual;
				Location = new Point(owner.Left + (owner.Width - Width) / 2, owner.Top + (owner.Height - Height) / 2);
			}
			Application.AddMessageFilter(this);
			int handled = Environment.TickCount - 50;
			while (!mEnded)
			{
				mParked.WaitOne();
				if (!Visible)
					Show();
				mMethod.DynamicInvoke(mArgs);
				if (mEnded || Environment.TickCount - handled >= 50)
				{
					Application.DoEvents();
					handled = Environment.TickCount;
				}
				mResume.Set();
			}
			Application.RemoveMessageFilter(this);
			return DialogResult;
		}

		/// <summary>
		/// True (dropped) for keyboard and mouse messages to windows other than this one.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			bool input = m.Msg >= 0x100 && m.Msg <= 0x109 || m.Msg >= 0x200 && m.Msg <= 0x20E;
			Control target = Control.FromHandle(m.HWnd);
			return input && (target == null || target.FindForm() != this);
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
			Call(new MethodInvoker(DoEnd));
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Callers set Text after the constructor; Mono then takes the caption's room from
			// the client area.
			ClientSize = new Size(400, 100);
		}

		/// <summary>
		/// On the window's thread: carries the call out. On the worker: hands it to ShowDialog
		/// and waits until it is done.
		/// </summary>
		private void Call(Delegate method, params object[] args)
		{
			if (Thread.CurrentThread == mWindowThread)
			{
				method.DynamicInvoke(args);
				return;
			}
			mMethod = method;
			mArgs = args;
			mParked.Set();
			mResume.WaitOne();
		}

		private void DoEnd()
		{
			mEnded = true;
			Close();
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
