using System;
using System.Globalization;

namespace Tanagra.Utility
{
	/// <summary>
	/// Turns byte counts into the short text the file list shows ("900 bytes", "1.5 KB", "2 MB")
	/// and back again, to the precision shown.
	/// </summary>
	public class Formatter
	{
		private static readonly string[] mUnits = new string[] { "KB", "MB", "GB", "TB" };

		public static string BytesToKBMBGB(ulong bytes)
		{
			if (bytes < 1024)
				return bytes.ToString(CultureInfo.InvariantCulture) + " bytes";

			double value = bytes;
			int unit = -1;
			while (value >= 1024 && unit < mUnits.Length - 1)
			{
				value /= 1024;
				unit++;
			}
			return value.ToString("0.#", CultureInfo.InvariantCulture) + " " + mUnits[unit];
		}

		/// <summary>
		/// Reads a text written by BytesToKBMBGB; an empty or unreadable text is 0 bytes.
		/// </summary>
		public static ulong KBMBGBToBytes(string text)
		{
			if (text == null)
				return 0;
			string[] parts = text.Trim().Split(' ');
			double value;
			if (parts.Length == 0 || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				return 0;

			if (parts.Length > 1)
			{
				int unit = Array.IndexOf(mUnits, parts[1].ToUpper());
				for (int i = 0; i <= unit; i++)
					value *= 1024;
			}
			return (ulong)Math.Round(value);
		}
	}
}
