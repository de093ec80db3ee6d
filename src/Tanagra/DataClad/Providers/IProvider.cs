using System;
using System.Collections;

namespace Tanagra.DataClad.Providers
{
	/// <summary>
	/// A provider as the engine loads it: what it is, and its settings.
	/// </summary>
	public interface IProvider
	{
		ProviderInfo GetInfo();

		/// <summary>
		/// Hands the provider the settings of its plan.
		/// </summary>
		void Config(Hashtable cfgData);
	}

	/// <summary>
	/// The registered type of a provider: TypeId is its section in RegisteredProviders.xml.
	/// </summary>
	public class ProviderInfo
	{
		private string mTypeId;
		private string mName;

		public ProviderInfo(string typeId, string name)
		{
			mTypeId = typeId;
			mName = name;
		}

		public string TypeId
		{
			get { return mTypeId; }
		}

		public string Name
		{
			get { return mName; }
		}
	}

	public delegate void ProviderEventHandler(object sender, EventArgs e);
}
