// Stand-in for the shell's file icons (Tanagra.Interop.ExtractIcon), which need Windows: every
// file gets the same placeholder icon.
using System;
using System.Drawing;

namespace Tanagra.Interop
{
	public class ExtractIcon
	{
		public enum IconSize
		{
			SMALL,
			LARGE
		}

		public static Icon GetFileIcon(string file, IconSize size, bool linkOverlay)
		{
			return SystemIcons.Application;
		}
	}
}
