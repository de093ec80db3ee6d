using System;
using System.Collections;

namespace Restore
{
	public class NumberCaseInsensitiveComparer : CaseInsensitiveComparer
	{
		public NumberCaseInsensitiveComparer() {
		}

		public int Compare(object x, object y) 
		{
			// Digit-only strings compare as numbers, so "9" comes before "10". Convert.ToDecimal
			// takes up to 28 digits, so names such as "20260108100000" compare too.
			if ((x is string) && IsWholeNumber((string)x) && (y is string) && IsWholeNumber((string)y))
				return base.Compare(Convert.ToDecimal(x), Convert.ToDecimal(y));
			else
			return base.Compare(x, y);
		}

		private Boolean IsWholeNumber(string strNumber)
		{
			System.Text.RegularExpressions.Regex objNotWholePattern = new System.Text.RegularExpressions.Regex("[^0-9]");
			return strNumber.Length > 0 && !objNotWholePattern.IsMatch(strNumber);
		}
	}
}
