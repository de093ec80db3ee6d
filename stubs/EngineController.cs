// Stand-in for the backup engine, which is a separate program: its plans are the settings files
// AppData/Restore/Plans/<id>.xml, each with section Instance (Name = the plan's name, Provider =
// the registered provider's name) and section ProviderSettings (handed to the provider's Config).
using System;
using System.Collections;
using System.IO;
using Tanagra.BMU.Tools;
using Tanagra.DataClad.Providers;

namespace Tanagra.DataClad.DataAccess
{
	public class EngineController : IEngineController
	{
		private ArrayList mPlans = new ArrayList();

		/// <summary>
		/// Takes up every plan file there is.
		/// </summary>
		public EngineController()
		{
			string folder = ConfigManager.Instance.AppDataPath("Plans");
			if (!Directory.Exists(folder))
				return;
			foreach (string file in Directory.GetFiles(folder, "*.xml"))
				mPlans.Add(new PlanController(file));
		}

		/// <summary>
		/// The plans whose files are still there, by name.
		/// </summary>
		public IMessageSinkController[] EnumMessageSinkControllers()
		{
			ArrayList plans = new ArrayList();
			foreach (PlanController plan in mPlans)
			{
				if (plan.Exists)
					plans.Add(plan);
			}
			plans.Sort(new PlanNameComparer());
			return (IMessageSinkController[])plans.ToArray(typeof(IMessageSinkController));
		}

		public void ConfigMessageSink(Guid messageSinkId)
		{
			string file = Path.Combine(ConfigManager.Instance.AppDataPath("Plans"), messageSinkId.ToString() + ".xml");
			if (!File.Exists(file))
				throw new FileNotFoundException("No plan file for " + messageSinkId.ToString(), file);
			mPlans.Add(new PlanController(file));
		}

		private class PlanNameComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return string.Compare(((PlanController)x).GetName(), ((PlanController)y).GetName(), true);
			}
		}

		/// <summary>
		/// One plan file.
		/// </summary>
		private class PlanController : IMessageSinkController
		{
			private string mFile;
			private string mName;
			private string mProviderName;

			public PlanController(string file)
			{
				mFile = file;
				XMLSettings.Settings settings = new XMLSettings.Settings(string.Empty, file);
				mName = settings.GetSettingStr("Instance", "Name", Path.GetFileNameWithoutExtension(file));
				mProviderName = settings.GetSettingStr("Instance", "Provider", null);
			}

			public bool Exists
			{
				get { return File.Exists(mFile); }
			}

			public string GetName()
			{
				return mName;
			}

			public Guid GetMessageSinkId()
			{
				return new Guid(Path.GetFileNameWithoutExtension(mFile));
			}

			public string GetProviderType()
			{
				RegisteredProvider info = RegisteredProvider.GetRegisteredProvider(ConfigManager.Instance.PathToConfig("providers"), mProviderName, "Backup");
				return info == null ? null : info.TypeId;
			}

			/// <summary>
			/// A provider configured from the plan file; throws when the file is gone.
			/// </summary>
			public IProvider GetProvider()
			{
				if (!Exists)
					throw new FileNotFoundException("The backup plan was removed", mFile);
				string providers = ConfigManager.Instance.PathToConfig("providers");
				IProvider provider = RegisteredProvider.LoadProvider(providers, RegisteredProvider.GetRegisteredProvider(providers, mProviderName, "Backup"));
				Hashtable cfgData = new Hashtable();
				string[,] settings = new XMLSettings.Settings(string.Empty, mFile).GetSettingAll("ProviderSettings");
				for (int i = 0; settings != null && i < settings.GetLength(0); i++)
					cfgData[settings[i, 0]] = settings[i, 1];
				provider.Config(cfgData);
				return provider;
			}
		}
	}
}
