using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Tanagra.Utility
{
	/// <summary>
	/// Shows one picture file at a given size; a file that cannot be read shows blank.
	/// </summary>
	public class ImageViewer : Control
	{
		private string mImageLocation;
		private Bitmap mImage;

		/// <summary>
		/// The file given to LoadImage.
		/// </summary>
		public string ImageLocation
		{
			get { return mImageLocation; }
		}

		public void LoadImage(string file, int width, int height)
		{
			mImageLocation = file;
			mImage = new Bitmap(width, height);
			try
			{
				using (Image picture = Image.FromStream(new MemoryStream(File.ReadAllBytes(file))))
				using (Graphics g = Graphics.FromImage(mImage))
					g.DrawImage(picture, 0, 0, width, height);
			}
			catch (Exception ex)
			{
				DBG.VERBOSE("ImageViewer.LoadImage() - " + file + " - " + ex.Message);
			}
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (mImage != null)
				e.Graphics.DrawImage(mImage, 0, 0);
		}
	}
}
