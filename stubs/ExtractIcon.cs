// Stand-in for the shell's file icons (Tanagra.Interop.ExtractIcon), which need Windows: every
// file gets the same placeholder icon, a copy of its own that the caller disposes.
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
			return (Icon)SystemIcons.Application.Clone();
		}
	}
}
