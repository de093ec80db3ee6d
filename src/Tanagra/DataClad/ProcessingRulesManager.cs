using System;
using System.IO;
using Tanagra.Utility;

namespace Tanagra.DataClad
{
	/// <summary>
	/// Holds the user's rules, read from PathToRules, and saves them safely.
	/// </summary>
	public class ProcessingRulesManager
	{
		private static ProcessingRulesManager mInstance = new ProcessingRulesManager();
		private static string mPathToRules;
		private ProcessingRules mRules = new ProcessingRules();

		public static string PathToRules
		{
			get { return mPathToRules; }
			set { mPathToRules = value; }
		}

		public static ProcessingRulesManager Instance
		{
			get { return mInstance; }
		}

		public ProcessingRules Rules
		{
			get { return mRules; }
		}

		/// <summary>
		/// Reads the rules of PathToRules; a missing file gives no rules.
		/// </summary>
		public void LoadRules()
		{
			mRules = new ProcessingRules();
			if (File.Exists(mPathToRules))
				mRules.ReadXml(mPathToRules);
		}

		/// <summary>
		/// Writes the rules to a temporary file beside the target, then puts it in the target's
		/// place, so that a failed write never leaves a half-written rules file.
		/// </summary>
		public void SafeSave(string path)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			string temp = path + ".tmp";
			mRules.WriteXml(temp);
			if (File.Exists(path))
				File.Replace(temp, path, null);
			else
				File.Move(temp, path);
		}
	}
}
