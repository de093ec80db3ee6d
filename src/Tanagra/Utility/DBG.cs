using System;
using System.Diagnostics;

namespace Tanagra.Utility
{
	/// <summary>
	/// Debug log: each level writes one line to the trace listeners that App.config sets up.
	/// </summary>
	public class DBG
	{
		public static void ERROR(string message)
		{
			Write("ERROR", message);
		}

		public static void WARNING(string message)
		{
			Write("WARNING", message);
		}

		public static void INFO(string message)
		{
			Write("INFO", message);
		}

		public static void VERBOSE(string message)
		{
			Write("VERBOSE", message);
		}

		/// <summary>
		/// Writes the line with its time and level, and flushes so that nothing is lost on exit.
		/// </summary>
		private static void Write(string level, string message)
		{
			Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + level + " " + message);
			Trace.Flush();
		}
	}
}
