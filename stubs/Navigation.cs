// Stand-in for the page-navigation library Microsoft.Windows.Forms.Navigation, which is not
// served anywhere: a Frame that shows one Page at a time, and the Page it shows.
using System;
using System.Windows.Forms;

namespace Microsoft.Windows.Forms.Navigation
{
	public class PageEventArgs : EventArgs
	{
	}

	public delegate void PageEventHandler(object sender, PageEventArgs e);

	/// <summary>
	/// A wizard page, shown docked in a Frame.
	/// </summary>
	public class Page : UserControl
	{
		private Frame mFrame;
		private ScrollBars mScrollBars = ScrollBars.None;

		public event PageEventHandler PageEnter;
		public event PageEventHandler PageLeave;

		public Frame Frame
		{
			get { return mFrame; }
			set { mFrame = value; }
		}

		public ScrollBars ScrollBars
		{
			get { return mScrollBars; }
			set { mScrollBars = value; AutoScroll = value != ScrollBars.None; }
		}

		/// <summary>
		/// Called when the user moves on; false keeps the page.
		/// </summary>
		public virtual bool GoNextPage()
		{
			return false;
		}

		/// <summary>
		/// Shows a new page of the given type in this page's frame.
		/// </summary>
		public void Go(Type pageType)
		{
			mFrame.Go(pageType);
		}

		internal void RaisePageEnter()
		{
			if (PageEnter != null)
				PageEnter(this, new PageEventArgs());
		}

		internal void RaisePageLeave()
		{
			if (PageLeave != null)
				PageLeave(this, new PageEventArgs());
		}
	}

	/// <summary>
	/// Shows one page at a time, docked to fill it. A new page is told PageEnter after its own
	/// Load; the page it replaces is told PageLeave.
	/// </summary>
	public class Frame : Panel
	{
		private Page mCurrentPage;

		public event EventHandler PageChanged;

		public Page CurrentPage
		{
			get { return mCurrentPage; }
		}

		public void Go(Type pageType)
		{
			Page page = (Page)Activator.CreateInstance(pageType);
			page.Frame = this;
			page.Dock = DockStyle.Fill;
			page.Load += new EventHandler(Page_Load);

			Page old = mCurrentPage;
			mCurrentPage = page;
			if (old != null)
			{
				old.RaisePageLeave();
				Controls.Remove(old);
			}
			Controls.Add(page);
			if (PageChanged != null)
				PageChanged(this, EventArgs.Empty);
		}

		private void Page_Load(object sender, EventArgs e)
		{
			((Page)sender).RaisePageEnter();
		}
	}
}
