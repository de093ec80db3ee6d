using System;
using System.IO;

namespace Tanagra.DataClad.Providers
{
	/// <summary>
	/// A provider type of providers/RegisteredProviders.xml: one section per type id holding its
	/// Name, Category, Type (the class to create) and EnableRestore.
	/// </summary>
	public class RegisteredProvider
	{
		private string mTypeId;
		private string mName;
		private string mType;

		private RegisteredProvider(string typeId, string name, string type)
		{
			mTypeId = typeId;
			mName = name;
			mType = type;
		}

		public string TypeId
		{
			get { return mTypeId; }
		}

		public string Name
		{
			get { return mName; }
		}

		/// <summary>
		/// The registered provider of that name and category, or null.
		/// </summary>
		public static RegisteredProvider GetRegisteredProvider(string providersFolder, string name, string category)
		{
			XMLSettings.Settings settings = Load(providersFolder);
			foreach (string typeId in settings.GetSectionNames())
			{
				if (string.Compare(settings.GetSettingStr(typeId, "Name", null), name, true) == 0 &&
					string.Compare(settings.GetSettingStr(typeId, "Category", null), category, true) == 0)
					return new RegisteredProvider(typeId, name, settings.GetSettingStr(typeId, "Type", null));
			}
			return null;
		}

		/// <summary>
		/// Creates the provider class that the registration names.
		/// </summary>
		public static IProvider LoadProvider(string providersFolder, RegisteredProvider info)
		{
			if (info == null)
				throw new ArgumentException("The provider is not registered in " + providersFolder);
			Type type = Type.GetType(info.mType, true);
			return (IProvider)Activator.CreateInstance(type, new object[] { info.TypeId, info.Name });
		}

		private static XMLSettings.Settings Load(string providersFolder)
		{
			return new XMLSettings.Settings(string.Empty, Path.Combine(providersFolder, "RegisteredProviders.xml"));
		}
	}
}
