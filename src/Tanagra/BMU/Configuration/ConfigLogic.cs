using System;
using System.Collections;
using System.IO;
using Tanagra.BMU.Tools;

namespace Tanagra.BMU.Configuration
{
	/// <summary>
	/// Turns what the plan-configuration wizard gathered into a plan file.
	/// </summary>
	public class ConfigLogic
	{
		/// <summary>
		/// Writes Plans/&lt;new id&gt;.xml: section Instance with the plan's Name and Provider,
		/// section ProviderSettings with the provider's settings (props["provider_settings"]);
		/// returns the new plan's id.
		/// </summary>
		public static string CreateInstance(Hashtable props)
		{
			string id = Guid.NewGuid().ToString();
			XMLSettings.Settings plan = new XMLSettings.Settings("Plan", Path.Combine(ConfigManager.Instance.AppDataPath("Plans"), id + ".xml"));
			plan.SetSettingStr("Instance", "Name", (string)props["name"]);
			plan.SetSettingStr("Instance", "Provider", (string)props["provider"]);
			Hashtable settings = (Hashtable)props["provider_settings"];
			if (settings != null)
			{
				foreach (DictionaryEntry setting in settings)
					plan.SetSettingStr("ProviderSettings", (string)setting.Key, (string)setting.Value);
			}
			plan.Save();
			return id;
		}
	}
}
