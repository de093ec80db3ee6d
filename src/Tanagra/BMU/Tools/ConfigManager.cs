using System;
using System.IO;

namespace Tanagra.BMU.Tools
{
	/// <summary>
	/// Finds the program's shipped files and the user's own data folder.
	/// </summary>
	public class ConfigManager
	{
		private static ConfigManager mInstance = new ConfigManager();

		public static ConfigManager Instance
		{
			get { return mInstance; }
		}

		/// <summary>
		/// The program's folder joined with a relative path; "\" in it is taken as a separator.
		/// </summary>
		public string PathToConfig(string relativePath)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ToLocalPath(relativePath));
		}

		/// <summary>
		/// ApplicationData/Restore/name: the user's rules, plans and tags.
		/// </summary>
		public string AppDataPath(string name)
		{
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Restore");
			return Path.Combine(folder, ToLocalPath(name));
		}

		private static string ToLocalPath(string path)
		{
			return path.Replace('\\', Path.DirectorySeparatorChar);
		}
	}
}
