/*
 * Orders ListView rows by one column for a list sort. ListViewColumnSorter is the IComparer;
 * SortColumn and Order are set before sorting, and Compare picks a rule from the column index.
 * Column 0 goes to ImageTextComparer, columns 1 and 2 compare raw text, column 3 compares sizes as
 * byte counts, column 4 compares dates, and higher columns use NumberCaseInsensitiveComparer,
 * which orders digit-only text numerically.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using System.Configuration;
using Tanagra.Utility;

namespace Restore
{
	public class ListViewColumnSorter : IComparer
	{
		private int ColumnToSort;
		private SortOrder OrderOfSort;
		private NumberCaseInsensitiveComparer ObjectCompare;
		private ImageTextComparer FirstObjectCompare;

		public ListViewColumnSorter()
		{
			// Initialize the column to '0'.
			ColumnToSort = 0;

			// Initialize the sort order to 'ascending'.
			OrderOfSort = SortOrder.Ascending;

			// Initialize the CaseInsensitiveComparer object.
			ObjectCompare = new NumberCaseInsensitiveComparer();

			FirstObjectCompare = new ImageTextComparer();
		}


		public int Compare(object x, object y)
		{
			int compareResult=0;
			System.Windows.Forms.ListViewItem listviewX, listviewY;

			// Cast the objects to be compared to ListViewItem objects.
			listviewX = (System.Windows.Forms.ListViewItem)x;
			listviewY = (System.Windows.Forms.ListViewItem)y;

			switch (ColumnToSort)
			{
				case 0:

					// Whole items are passed because ImageTextComparer needs each item's
					// ImageIndex as well as its text.
					compareResult = FirstObjectCompare.Compare(x, y);

					break;

				case 1:
				case 2:

					// Plain String.Compare here is case-sensitive, unlike the comparer used for
					// other columns.
					compareResult = System.String.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);

					break;
				case 3:

					ulong ibytesX = Formatter.KBMBGBToBytes(listviewX.SubItems[ColumnToSort].Text);
					ulong ibytesY = Formatter.KBMBGBToBytes(listviewY.SubItems[ColumnToSort].Text);
					// The ulong counts are not strings, so this reaches the base comparison of the
					// two numbers.
					compareResult = ObjectCompare.Compare(ibytesX, ibytesY);

					break;
				case 4:

					// Dates are parsed with the culture named in the CurrentUICulture app setting.
					IFormatProvider provider = new CultureInfo(ConfigurationSettings.AppSettings["CurrentUICulture"],true);
					// Empty cells are filled with DateTime.MinValue text so they parse and sort as
					// the earliest time; the lines after the comparison put the empty text back.
					if(listviewX.SubItems[ColumnToSort].Text == String.Empty)
						listviewX.SubItems[ColumnToSort].Text = System.DateTime.MinValue.ToString();

					if(listviewY.SubItems[ColumnToSort].Text == String.Empty)
						listviewY.SubItems[ColumnToSort].Text = System.DateTime.MinValue.ToString();

					System.DateTime itimeX = System.DateTime.Parse(listviewX.SubItems[ColumnToSort].Text,provider);
					System.DateTime itimeY = System.DateTime.Parse(listviewY.SubItems[ColumnToSort].Text,provider);
					compareResult = System.DateTime.Compare(itimeX, itimeY);

					if (listviewX.SubItems[ColumnToSort].Text == System.DateTime.MinValue.ToString())
						listviewX.SubItems[ColumnToSort].Text = string.Empty;
					if (listviewY.SubItems[ColumnToSort].Text == System.DateTime.MinValue.ToString())
						listviewY.SubItems[ColumnToSort].Text= string.Empty;

					break;

				default :

					compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);

					break;
			}

			// Calculate correct return value based on object comparison.
			if (OrderOfSort == SortOrder.Ascending)
			{
				// Ascending sort is selected, return normal result of compare operation.
				return compareResult;
			}
			else if (OrderOfSort == SortOrder.Descending)
			{
				// Descending sort is selected, return negated result of compare operation.
				return (-compareResult);
			}
			else
			{
				// Return '0' to indicate they are equal.
				return 0;
			}
		}

		public int SortColumn
		{
			set
			{
				ColumnToSort = value;
			}
			get
			{
				return ColumnToSort;
			}
		}

		/// <summary>
		/// Descending negates the column result and None makes every pair compare equal.
		/// </summary>
		public SortOrder Order
		{
			set
			{
				OrderOfSort = value;
			}
			get
			{
				return OrderOfSort;
			}
		}

	}


	public class ImageTextComparer : IComparer
	{
		NumberCaseInsensitiveComparer ObjectCompare;

		public ImageTextComparer()
		{
			ObjectCompare = new NumberCaseInsensitiveComparer();
		}

		public int Compare(object x, object y)
		{
			int imageX, imageY;
			ListViewItem listviewX = (ListViewItem)x;
			imageX = listviewX.ImageIndex;
			ListViewItem listviewY = (ListViewItem)y;
			imageY = listviewY.ImageIndex;

			// A row with image index 0 sorts before any other image; among other differing indices
			// only text decides. For example, image 0 "b" against image 2 "a" gives -1.
			if(imageX == imageY)
				return ObjectCompare.Compare(listviewX.Text, listviewY.Text);
			else if (imageX == 0 || imageY == 0)
				return imageX == 0 ? -1 : 1;
			else
				return ObjectCompare.Compare(listviewX.Text, listviewY.Text);
		}
	}


}
