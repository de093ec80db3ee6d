/*
 * Describes backed-up file versions and pairs each with a target path; RestoreCommand writes every
 * RestoreItem's Instance to its Path through the item's provider.
 */
using System;

namespace Tanagra.DataClad.Providers
{
	/// <summary>
	/// One backed-up version of a file.
	/// </summary>
	public class FileInstance
	{
		private int mInstanceID;
		private string mName;
		private long mLength;
		private DateTime mLastWriteTimeUtc;
		private bool mDeleted;

		public FileInstance(int instanceID, string name, long length, DateTime lastWriteTimeUtc, bool deleted)
		{
			mInstanceID = instanceID;
			mName = name;
			mLength = length;
			mLastWriteTimeUtc = lastWriteTimeUtc;
			mDeleted = deleted;
		}

		public int InstanceID
		{
			get { return mInstanceID; }
		}

		public string Name
		{
			get { return mName; }
			// Name is the only settable member of a version.
			set { mName = value; }
		}

		public long Length
		{
			get { return mLength; }
		}

		public DateTime LastWriteTimeUtc
		{
			get { return mLastWriteTimeUtc; }
		}

		public bool Deleted
		{
			get { return mDeleted; }
		}
	}

	/// <summary>
	/// A version to restore and the path it is written to.
	/// </summary>
	public class RestoreItem
	{
		/// <summary>
		/// May be null; RestoreCommand then falls back to the provider it was given.
		/// </summary>
		private IBackupProvider mProvider;
		private string mPath;
		private FileInstance mInstance;

		public RestoreItem(IBackupProvider provider, string path, FileInstance instance)
		{
			mProvider = provider;
			mPath = path;
			mInstance = instance;
		}

		public IBackupProvider Provider
		{
			get { return mProvider; }
		}

		/// <summary>
		/// Settable so the target can be changed after creation; RestoreCommand turns its
		/// backslashes into the local separator when it writes.
		/// </summary>
		public string Path
		{
			get { return mPath; }
			set { mPath = value; }
		}

		public FileInstance Instance
		{
			get { return mInstance; }
		}
	}
}
