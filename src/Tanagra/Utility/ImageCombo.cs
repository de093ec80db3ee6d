using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tanagra.Utility
{
	/// <summary>
	/// A list whose items (ImageComboItem) are drawn with the image of ImageList at the item's
	/// index (none for -1) and their text in the item's colour, underlined when it is a link.
	/// </summary>
	public class ImageCombo : ListBox
	{
		private ImageList mImageList;

		public ImageCombo()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
		}

		public ImageList ImageList
		{
			get { return mImageList; }
			set { mImageList = value; }
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < Items.Count)
			{
				ImageComboItem item = Items[e.Index] as ImageComboItem;
				int left = e.Bounds.Left;
				string text = Items[e.Index].ToString();
				Color color = ForeColor;
				Font font = e.Font;
				if (item != null)
				{
					if (mImageList != null && item.ImageIndex >= 0 && item.ImageIndex < mImageList.Images.Count)
						mImageList.Draw(e.Graphics, left, e.Bounds.Top, item.ImageIndex);
					if (item.ForeColor != Color.Empty)
						color = item.ForeColor;
					if (item.Mark)
						font = new Font(e.Font, FontStyle.Underline);
				}
				if (mImageList != null)
					left += mImageList.ImageSize.Width + 2;
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
					color = SystemColors.HighlightText;
				using (Brush brush = new SolidBrush(color))
					e.Graphics.DrawString(text, font, brush, left, e.Bounds.Top);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}

	/// <summary>
	/// An entry of ImageCombo.
	/// </summary>
	public class ImageComboItem
	{
		private string mText;
		private int mImageIndex;
		private Color mForeColor = Color.Empty;
		private bool mMark = false;
		private object mTag;

		public ImageComboItem(string text, int imageIndex, object tag)
		{
			mText = text;
			mImageIndex = imageIndex;
			mTag = tag;
		}

		/// <summary>
		/// mark draws the text as a link.
		/// </summary>
		public ImageComboItem(string text, int imageIndex, Color foreColor, bool mark, object tag) : this(text, imageIndex, tag)
		{
			mForeColor = foreColor;
			mMark = mark;
		}

		public int ImageIndex
		{
			get { return mImageIndex; }
		}

		public Color ForeColor
		{
			get { return mForeColor; }
		}

		public bool Mark
		{
			get { return mMark; }
		}

		public object Tag
		{
			get { return mTag; }
		}

		public override string ToString()
		{
			return mText;
		}
	}
}
