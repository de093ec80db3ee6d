using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Tanagra.Utility
{
	/// <summary>
	/// A list view that tells when the mouse moves onto another cell, and whether that cell's
	/// text is cut off.
	/// </summary>
	public class ListViewItemHover : ListView
	{
		public delegate void ItemHoverEventHandler(object sender, ItemHoverEventArgs e);

		public event ItemHoverEventHandler ItemHover;

		private int mLastItem = -1;
		private int mLastSubItem = -1;

		/// <summary>
		/// The cell under the mouse.
		/// </summary>
		public class ItemHoverEventArgs : EventArgs
		{
			private int mItem;
			private int mSubItem;
			private bool mItemTextInvisible;

			public ItemHoverEventArgs(int item, int subItem, bool itemTextInvisible)
			{
				mItem = item;
				mSubItem = subItem;
				mItemTextInvisible = itemTextInvisible;
			}

			public int Item
			{
				get { return mItem; }
			}

			public int SubItem
			{
				get { return mSubItem; }
			}

			public bool ItemTextInvisible
			{
				get { return mItemTextInvisible; }
			}
		}

		/// <summary>
		/// Mono draws a list view's scroll bars as controls of their own, given a window when
		/// first shown. The page fills this list from a worker thread, and a window made there
		/// is never drawn nor scrolled, so they get theirs here, on the list's own thread.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			foreach (string name in new string[] { "h_scroll", "v_scroll" })
			{
				FieldInfo field = typeof(ListView).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
				Control bar = field == null ? null : field.GetValue(this) as Control;
				if (bar != null && !bar.IsHandleCreated)
					bar.Handle.ToString();
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			ListViewHitTestInfo hit = HitTest(e.X, e.Y);
			if (hit.Item == null || hit.SubItem == null)
			{
				mLastItem = mLastSubItem = -1;
				return;
			}
			int item = hit.Item.Index;
			int subItem = hit.Item.SubItems.IndexOf(hit.SubItem);
			if (item == mLastItem && subItem == mLastSubItem)
				return;
			mLastItem = item;
			mLastSubItem = subItem;
			OnItemHover(new ItemHoverEventArgs(item, subItem, IsTextCut(hit.Item, subItem)));
		}

		protected virtual void OnItemHover(ItemHoverEventArgs e)
		{
			if (ItemHover != null)
				ItemHover(this, e);
		}

		/// <summary>
		/// True when the cell's text is wider than its column (the first column also holds the
		/// check box and the icon).
		/// </summary>
		private bool IsTextCut(ListViewItem item, int subItem)
		{
			int room = Columns[subItem].Width;
			if (subItem == 0)
			{
				room -= CheckBoxes ? 16 : 0;
				room -= SmallImageList != null ? SmallImageList.ImageSize.Width : 0;
			}
			Font font = item.SubItems[subItem].Font != null ? item.SubItems[subItem].Font : Font;
			return TextRenderer.MeasureText(item.SubItems[subItem].Text, font).Width > room;
		}
	}

	/// <summary>
	/// A list view drawn double-buffered, so it does not flicker.
	/// </summary>
	public class ListViewNF : ListView
	{
		public ListViewNF()
		{
			DoubleBuffered = true;
		}
	}
}
