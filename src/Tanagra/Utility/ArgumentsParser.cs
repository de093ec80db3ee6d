using System;
using System.Collections;

namespace Tanagra.Utility
{
	/// <summary>
	/// Reads the command line switches "/name:value" (or "-name:value"); a switch without a value
	/// reads as "true". Names are matched without regard to case.
	/// </summary>
	public class ArgumentsParser
	{
		private Hashtable mArguments = new Hashtable(StringComparer.OrdinalIgnoreCase);

		public ArgumentsParser(string[] args)
		{
			if (args == null)
				return;
			foreach (string arg in args)
			{
				if (arg.Length < 2 || (arg[0] != '/' && arg[0] != '-'))
					continue;
				int colon = arg.IndexOf(':');
				if (colon < 0)
					mArguments[arg.Substring(1)] = "true";
				else
					mArguments[arg.Substring(1, colon - 1)] = arg.Substring(colon + 1);
			}
		}

		/// <summary>
		/// The value of a switch, or null when it was not given.
		/// </summary>
		public string this[string name]
		{
			get { return (string)mArguments[name]; }
		}
	}
}
