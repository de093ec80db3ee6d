using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Tanagra.DataClad.DataAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Restore.Tests
{
	/// <summary>
	/// A scratch HOME for one test: plans, stores and rules are written under it, AppData and
	/// Desktop live under it.
	/// </summary>
	public class Scratch : IDisposable
	{
		public readonly string Home;
		private int mNextId = 1;

		public Scratch()
		{
			Home = Path.Combine(Path.GetTempPath(), "restore-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Home);
			Environment.SetEnvironmentVariable("HOME", Home);
			// Mono reads HOME once per process; these are read on every call.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
			Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(Home, "Desktop"));
		}

		public string AppData(string name)
		{
			return Path.Combine(Path.Combine(Path.Combine(Home, ".config"), "Restore"), name);
		}

		/// <summary>
		/// A plan over a folder store; returns its id.
		/// </summary>
		public string Plan(string id, string name, string store)
		{
			Directory.CreateDirectory(AppData("Plans"));
			File.WriteAllText(Path.Combine(AppData("Plans"), id + ".xml"),
				"<Settings><Section name=\"Instance\"><Setting name=\"Name\" value=\"" + name + "\"/><Setting name=\"Provider\" value=\"Folder\"/></Section>" +
				"<Section name=\"ProviderSettings\"><Setting name=\"path\" value=\"" + store + "\"/></Section></Settings>");
			return id;
		}

		/// <summary>
		/// Adds one version to a store (a folder under HOME); path is relative to HOME/orig
		/// unless rooted. Returns the version's id.
		/// </summary>
		public int Version(string store, string path, string time, bool deleted, string content)
		{
			int id = mNextId++;
			Directory.CreateDirectory(Path.Combine(store, "data"));
			File.AppendAllText(Path.Combine(store, "catalog.txt"), id + "\t" + Orig(path) + "\t" + time + "\t" + (deleted ? "D" : "-") + "\n");
			File.WriteAllText(Path.Combine(Path.Combine(store, "data"), id.ToString()), content);
			return id;
		}

		public string Orig(string path)
		{
			return Path.IsPathRooted(path) || path.Contains(":") ? path : Path.Combine(Path.Combine(Home, "orig"), path);
		}

		public string Store(string name)
		{
			return Path.Combine(Home, name);
		}

		/// <summary>
		/// Writes BackupRules.xml from ProcessingRule elements.
		/// </summary>
		public void Rules(string rulesXml)
		{
			Directory.CreateDirectory(AppData(""));
			File.WriteAllText(AppData("BackupRules.xml"), "<ProcessingRules>" + rulesXml + "</ProcessingRules>");
		}

		public static string Rule(string id, string description, string planId, bool enabled, string paths, string fileTypes, string tags)
		{
			return "<ProcessingRule><ID>" + id + "</ID><Description>" + description + "</Description><Enabled>" + (enabled ? "true" : "false") +
				"</Enabled><ProviderID>" + planId + "</ProviderID><Action>Include</Action><Paths>" + paths + "</Paths><FileTypes>" + fileTypes +
				"</FileTypes><Tags>" + tags + "</Tags></ProcessingRule>";
		}

		public void Dispose()
		{
			foreach (Form form in new ArrayList(Application.OpenForms))
				form.Dispose();
			try { Directory.Delete(Home, true); } catch (IOException) { }
		}
	}

	/// <summary>
	/// Drives the wizard as Program starts it, and answers modal dialogs.
	/// </summary>
	public class Ui
	{
		public static RestoreWizard Open(params string[] args)
		{
			RestoreWizard wizard = new RestoreWizard(new EngineController(), args);
			wizard.Show();
			Pump(300);
			return wizard;
		}

		public static RestoreSelection4 Page(RestoreWizard wizard)
		{
			return (RestoreSelection4)wizard.Frame.CurrentPage;
		}

		public static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			do
			{
				Application.DoEvents();
				Thread.Sleep(10);
			} while (DateTime.Now < end);
		}

		public static object Get(object target, string field)
		{
			return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
		}

		public static object Call(object target, string method, params object[] args)
		{
			try
			{
				return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}

	/// <summary>
	/// While it lives, a timer records the caption of each new modal form and hands it to an
	/// answer (by default: close it).
	/// </summary>
	public class DialogAnswerer : IDisposable
	{
		public readonly ArrayList Captions = new ArrayList();
		private System.Windows.Forms.Timer mTimer = new System.Windows.Forms.Timer();
		private ArrayList mKnown = new ArrayList();
		private Predicate<Form> mAnswer;

		/// <summary>
		/// answer returns true when it dealt with the form; otherwise the form is closed.
		/// </summary>
		public DialogAnswerer(Predicate<Form> answer)
		{
			mAnswer = answer;
			foreach (Form form in Application.OpenForms)
				mKnown.Add(form);
			mTimer.Interval = 200;
			mTimer.Tick += new EventHandler(Tick);
			mTimer.Start();
		}

		public DialogAnswerer() : this(null)
		{
		}

		private void Tick(object sender, EventArgs e)
		{
			foreach (Form form in new ArrayList(Application.OpenForms))
			{
				if (mKnown.Contains(form) || !form.Visible || !form.Modal)
					continue;
				mKnown.Add(form);
				Captions.Add(form.Text);
				if (mAnswer == null || !mAnswer(form))
					form.Close();
			}
		}

		public void Dispose()
		{
			mTimer.Stop();
			mTimer.Dispose();
		}
	}
}
