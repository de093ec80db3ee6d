// Stand-in for the desktop-search tag index: the tags of files are read from AppData's
// Restore/Tags.txt, one line a file: full path<TAB>property<TAB>tag;tag
using System;
using System.Collections;
using System.IO;
using Tanagra.BMU.Tools;

namespace Tanagra.Utility
{
	public class TaggingDB
	{
		private static TaggingDB mInstance = new TaggingDB();

		public static TaggingDB Instance
		{
			get { return mInstance; }
		}

		/// <summary>
		/// The files whose property holds the tag; case is ignored.
		/// </summary>
		public string[] GetTaggedFiles(string tag, string property)
		{
			ArrayList files = new ArrayList();
			string path = ConfigManager.Instance.AppDataPath("Tags.txt");
			if (!File.Exists(path))
				return new string[0];
			foreach (string line in File.ReadAllLines(path))
			{
				string[] fields = line.Split('\t');
				if (fields.Length < 3 || string.Compare(fields[1], property, true) != 0)
					continue;
				foreach (string fileTag in fields[2].Split(';'))
				{
					if (string.Compare(fileTag.Trim(), tag.Trim(), true) == 0)
					{
						files.Add(fields[0]);
						break;
					}
				}
			}
			return (string[])files.ToArray(typeof(string));
		}
	}
}
