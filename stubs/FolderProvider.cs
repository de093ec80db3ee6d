// Replacement for the backup destinations, which cannot be had here: a backup store that is a
// plain folder, registered as provider "Folder". The store holds catalog.txt, one line per
// backed-up version: InstanceID<TAB>full path<TAB>last write UTC (yyyy-MM-ddTHH:mm:ssZ)<TAB>D or -
// (D = deleted), and data/<InstanceID> with that version's bytes. Setting "path" names the store.
using System;
using System.Collections;
using System.Globalization;
using System.IO;

namespace Tanagra.DataClad.Providers
{
	public class FolderProvider : IBackupProvider
	{
		private ProviderInfo mInfo;
		private string mStore;
		/// <summary>
		/// Keyed by the lower-case path parts joined by "|": each file's versions (ArrayList of
		/// FileInstance), its full path, each folder's sub-folder and file names.
		/// </summary>
		private Hashtable mVersions;
		private Hashtable mFullPaths;
		private Hashtable mSubFolders;
		private Hashtable mFolderFiles;

		public FolderProvider(string typeId, string name)
		{
			mInfo = new ProviderInfo(typeId, name);
		}

		public ProviderInfo GetInfo()
		{
			return mInfo;
		}

		public void Config(Hashtable cfgData)
		{
			mStore = (string)cfgData["path"];
			mVersions = null;
		}

		public bool ReadyToProcess(bool wait)
		{
			return mStore != null && File.Exists(Path.Combine(mStore, "catalog.txt"));
		}

		public string[] EnumerateFolders(string path)
		{
			Catalog();
			return Names(mSubFolders, path);
		}

		public string[] EnumerateFiles(string folder)
		{
			Catalog();
			return Names(mFolderFiles, folder);
		}

		public FileInstance[] EnumerateInstances(string file, bool latestOnly)
		{
			if (latestOnly)
				return new FileInstance[] { GetLatestInstance(file) };
			ArrayList versions = (ArrayList)Catalog()[Key(Split(file))];
			if (versions == null)
				return new FileInstance[0];
			ArrayList copies = new ArrayList();
			foreach (FileInstance fi in versions)
				copies.Add(new FileInstance(fi.InstanceID, fi.Name, fi.Length, fi.LastWriteTimeUtc, fi.Deleted));
			return (FileInstance[])copies.ToArray(typeof(FileInstance));
		}

		/// <summary>
		/// The newest version by time (the higher id when two share a time), or null.
		/// </summary>
		public FileInstance GetLatestInstance(string file)
		{
			FileInstance latest = null;
			foreach (FileInstance fi in EnumerateInstances(file, false))
			{
				if (latest == null || fi.LastWriteTimeUtc > latest.LastWriteTimeUtc ||
					(fi.LastWriteTimeUtc == latest.LastWriteTimeUtc && fi.InstanceID > latest.InstanceID))
					latest = fi;
			}
			return latest;
		}

		public string[] EnumerateFileExtension(string extension)
		{
			ArrayList files = new ArrayList();
			Catalog();
			foreach (string fullPath in mFullPaths.Values)
			{
				if (fullPath.EndsWith("." + extension, StringComparison.OrdinalIgnoreCase))
					files.Add(fullPath);
			}
			files.Sort();
			return (string[])files.ToArray(typeof(string));
		}

		/// <summary>
		/// True when the folder holds files and every one of them, at any depth, has its newest
		/// version deleted.
		/// </summary>
		public bool DirectoryDeleted(string folder)
		{
			string prefix = Key(Split(folder)) + "|";
			bool any = false;
			Catalog();
			foreach (DictionaryEntry file in mFullPaths)
			{
				if (!((string)file.Key).StartsWith(prefix))
					continue;
				any = true;
				if (!GetLatestInstance((string)file.Value).Deleted)
					return false;
			}
			return any;
		}

		public bool FileExists(string file)
		{
			return Catalog().ContainsKey(Key(Split(file)));
		}

		public void CopyInstance(FileInstance instance, string destination)
		{
			File.Copy(Path.Combine(Path.Combine(mStore, "data"), instance.InstanceID.ToString()), destination, true);
		}

		private static string[] Names(Hashtable table, string path)
		{
			ArrayList names = (ArrayList)table[Key(Split(path))];
			return names == null ? new string[0] : (string[])names.ToArray(typeof(string));
		}

		/// <summary>
		/// Reads catalog.txt once; a store that cannot be read holds nothing.
		/// </summary>
		private Hashtable Catalog()
		{
			if (mVersions != null)
				return mVersions;
			mVersions = new Hashtable();
			mFullPaths = new Hashtable();
			mSubFolders = new Hashtable();
			mFolderFiles = new Hashtable();
			if (!ReadyToProcess(false))
				return mVersions;
			foreach (string line in File.ReadAllLines(Path.Combine(mStore, "catalog.txt")))
			{
				string[] fields = line.Split('\t');
				if (fields.Length < 4)
					continue;
				string[] parts = Split(fields[1]);
				string key = Key(parts);
				FileInfo data = new FileInfo(Path.Combine(Path.Combine(mStore, "data"), fields[0]));
				DateTime time = DateTime.ParseExact(fields[2], "yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture,
					DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
				if (mVersions[key] == null)
				{
					mVersions[key] = new ArrayList();
					mFullPaths[key] = fields[1];
					for (int i = 0; i < parts.Length; i++)
						AddName(i < parts.Length - 1 ? mSubFolders : mFolderFiles, Key(parts, i), parts[i]);
				}
				((ArrayList)mVersions[key]).Add(new FileInstance(int.Parse(fields[0]), parts[parts.Length - 1],
					data.Exists ? data.Length : 0, time, fields[3] == "D"));
			}
			return mVersions;
		}

		private static void AddName(Hashtable table, string folderKey, string name)
		{
			ArrayList names = (ArrayList)table[folderKey];
			if (names == null)
				table[folderKey] = names = new ArrayList();
			foreach (string known in names)
			{
				if (string.Compare(known, name, true) == 0)
					return;
			}
			names.Add(name);
		}

		/// <summary>
		/// The parts of a path, "\" and "/" both taken as separators; a path starting with "/"
		/// has "/" as its first part, as "C:" is the first part of "C:\dir".
		/// </summary>
		private static string[] Split(string path)
		{
			ArrayList parts = new ArrayList();
			if (path.StartsWith("/"))
				parts.Add("/");
			foreach (string part in path.Split('/', '\\'))
			{
				if (part.Length > 0)
					parts.Add(part);
			}
			return (string[])parts.ToArray(typeof(string));
		}

		private static string Key(string[] parts)
		{
			return Key(parts, parts.Length);
		}

		private static string Key(string[] parts, int count)
		{
			return string.Join("|", parts, 0, count).ToLower();
		}
	}
}
