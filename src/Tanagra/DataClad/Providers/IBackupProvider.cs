using System;

namespace Tanagra.DataClad.Providers
{
	/// <summary>
	/// A backup destination: the backed-up folders, files and their versions. Folders are
	/// returned as single names, files of a folder as file names; "" is the root, whose folders
	/// are the roots of the backed-up paths.
	/// </summary>
	public interface IBackupProvider : IProvider
	{
		string[] EnumerateFolders(string path);

		string[] EnumerateFiles(string folder);

		/// <summary>
		/// Every version of a file (deleted ones included).
		/// </summary>
		FileInstance[] EnumerateInstances(string file, bool latestOnly);

		FileInstance GetLatestInstance(string file);

		/// <summary>
		/// The full paths of all backed-up files with this extension.
		/// </summary>
		string[] EnumerateFileExtension(string extension);

		/// <summary>
		/// True when every file under the folder has its newest version deleted.
		/// </summary>
		bool DirectoryDeleted(string folder);

		bool FileExists(string file);

		bool ReadyToProcess(bool wait);

		/// <summary>
		/// Writes the bytes of one version to the destination file.
		/// </summary>
		void CopyInstance(FileInstance instance, string destination);
	}
}
