using System;
using System.Collections;
using System.IO;
using System.Threading;
using Tanagra.DataClad.Providers;

namespace Tanagra.BMU
{
	public enum EventType
	{
		Message,
		Error,
		Done,
		Cancelled
	}

	/// <summary>
	/// What a command reports: a message, an error, or its end.
	/// </summary>
	public class ProgressEventArgs : EventArgs
	{
		private EventType mType;
		private string mMessage;

		public ProgressEventArgs(EventType type, string message)
		{
			mType = type;
			mMessage = message;
		}

		public EventType Type
		{
			get { return mType; }
		}

		public string Message
		{
			get { return mMessage; }
		}
	}

	public delegate void ProgressEventHandler(object sender, ProgressEventArgs args);

	/// <summary>
	/// Copies each item's version out of the backup to the item's Path on a worker thread,
	/// reporting a Message per file, an Error per failure, then Done (or Cancelled).
	/// </summary>
	public class RestoreCommand
	{
		private ArrayList mItems;
		private IBackupProvider mProvider;
		private volatile bool mCancel = false;

		public event ProgressEventHandler Notify;

		public RestoreCommand(ICollection items, IBackupProvider provider)
		{
			mItems = new ArrayList(items);
			mProvider = provider;
		}

		/// <summary>
		/// Starts the restore and returns at once.
		/// </summary>
		public void Run()
		{
			Thread worker = new Thread(new ThreadStart(DoRestore));
			worker.IsBackground = true;
			worker.Start();
		}

		/// <summary>
		/// Asks the restore to stop after the file it is writing.
		/// </summary>
		public void Cancel()
		{
			mCancel = true;
		}

		private void DoRestore()
		{
			foreach (RestoreItem item in mItems)
			{
				if (mCancel)
				{
					Raise(EventType.Cancelled, string.Empty);
					return;
				}
				string destination = item.Path.Replace('\\', Path.DirectorySeparatorChar);
				try
				{
					string folder = Path.GetDirectoryName(destination);
					if (folder != null && folder.Length > 0)
						Directory.CreateDirectory(folder);
					IBackupProvider provider = item.Provider != null ? item.Provider : mProvider;
					provider.CopyInstance(item.Instance, destination);
					Raise(EventType.Message, destination);
				}
				catch (Exception ex)
				{
					Raise(EventType.Error, destination + ": " + ex.Message);
				}
			}
			Raise(mCancel ? EventType.Cancelled : EventType.Done, string.Empty);
		}

		private void Raise(EventType type, string message)
		{
			ProgressEventHandler handler = Notify;
			if (handler != null)
				handler(this, new ProgressEventArgs(type, message));
		}
	}
}
