// Replacement for the XMLSettings library, which cannot be had here: the members this program
// calls, reading and writing settings files of the form
// <Root><Section name="..."><Setting name="..." value="..."/></Section></Root>.
using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace XMLSettings
{
	/// <summary>
	/// One settings file. A missing file reads as empty; Save writes it.
	/// </summary>
	public class Settings
	{
		private string mFile;
		private XmlDocument mDocument = new XmlDocument();

		public Settings(string root, string file)
		{
			mFile = file;
			if (File.Exists(file))
				mDocument.Load(file);
			else
				mDocument.AppendChild(mDocument.CreateElement(root == null || root == string.Empty ? "Settings" : root));
		}

		public string GetSettingStr(string section, string key, string defaultValue)
		{
			XmlElement setting = FindSetting(section, key);
			return setting == null ? defaultValue : setting.GetAttribute("value");
		}

		/// <summary>
		/// Every setting of a section as rows of name and value, or null when the section is absent.
		/// </summary>
		public string[,] GetSettingAll(string section)
		{
			XmlElement sectionElement = FindSection(section);
			if (sectionElement == null)
				return null;
			XmlNodeList settings = sectionElement.SelectNodes("Setting");
			string[,] all = new string[settings.Count, 2];
			for (int i = 0; i < settings.Count; i++)
			{
				all[i, 0] = ((XmlElement)settings[i]).GetAttribute("name");
				all[i, 1] = ((XmlElement)settings[i]).GetAttribute("value");
			}
			return all;
		}

		/// <summary>
		/// The names of the sections, in file order.
		/// </summary>
		public string[] GetSectionNames()
		{
			ArrayList names = new ArrayList();
			foreach (XmlElement section in mDocument.DocumentElement.SelectNodes("Section"))
				names.Add(section.GetAttribute("name"));
			return (string[])names.ToArray(typeof(string));
		}

		public void SetSettingStr(string section, string key, string value)
		{
			XmlElement setting = FindSetting(section, key);
			if (setting == null)
			{
				XmlElement sectionElement = FindSection(section);
				if (sectionElement == null)
				{
					sectionElement = mDocument.CreateElement("Section");
					sectionElement.SetAttribute("name", section);
					mDocument.DocumentElement.AppendChild(sectionElement);
				}
				setting = mDocument.CreateElement("Setting");
				setting.SetAttribute("name", key);
				sectionElement.AppendChild(setting);
			}
			setting.SetAttribute("value", value);
		}

		public void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(mFile)));
			mDocument.Save(mFile);
		}

		private XmlElement FindSection(string section)
		{
			foreach (XmlElement element in mDocument.DocumentElement.SelectNodes("Section"))
			{
				if (element.GetAttribute("name") == section)
					return element;
			}
			return null;
		}

		private XmlElement FindSetting(string section, string key)
		{
			XmlElement sectionElement = FindSection(section);
			if (sectionElement == null)
				return null;
			foreach (XmlElement element in sectionElement.SelectNodes("Setting"))
			{
				if (element.GetAttribute("name") == key)
					return element;
			}
			return null;
		}
	}
}
