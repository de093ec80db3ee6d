using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Tanagra.BMU.Tools;

namespace Tanagra.Utility
{
	/// <summary>
	/// Positions in the selection page's image list: the folder image, the file image, then one
	/// image per default rule (see IconImageHelper.GetRuleIndex).
	/// </summary>
	public enum IconIndex
	{
		DIR_COMMON = 0,
		DIR_LOCAL = 0,
		FILE_0 = 1
	}

	/// <summary>
	/// The images of the registered providers and of the default rules, in file order.
	/// </summary>
	public class IconImageHelper
	{
		private static IconImageHelper mInstance = new IconImageHelper();

		public static IconImageHelper Instance
		{
			get { return mInstance; }
		}

		/// <summary>
		/// One image per registered provider.
		/// </summary>
		public ImageList ImageIconProvider()
		{
			return Placeholders(ProviderTypes().Length);
		}

		/// <summary>
		/// The position of a provider type in ImageIconProvider, -1 when it is not registered.
		/// </summary>
		public int GetProviderIndex(string providerType)
		{
			return Array.IndexOf(ProviderTypes(), providerType);
		}

		/// <summary>
		/// One image per default rule.
		/// </summary>
		public ImageList ImageIconRule()
		{
			return Placeholders(Tanagra.DataClad.ProcessingRulesHelper.GetDefaultRule(null).ProcessingRule.Rows.Count);
		}

		/// <summary>
		/// The position of a default rule in ImageIconRule, -1 when it is not a default rule.
		/// </summary>
		public int GetRuleIndex(string ruleId)
		{
			ProcessingRules rules = Tanagra.DataClad.ProcessingRulesHelper.GetDefaultRule(null);
			for (int i = 0; i < rules.ProcessingRule.Rows.Count; i++)
			{
				if (string.Compare(((ProcessingRules.ProcessingRuleRow)rules.ProcessingRule.Rows[i]).ID, ruleId, true) == 0)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// True when the path lies on a drive of this machine.
		/// </summary>
		public bool IsLocalDrive(string path)
		{
			return Path.IsPathRooted(path) && Directory.Exists(Path.GetPathRoot(path));
		}

		private string[] ProviderTypes()
		{
			return new XMLSettings.Settings(string.Empty, ConfigManager.Instance.PathToConfig("providers\\RegisteredProviders.xml")).GetSectionNames();
		}

		/// <summary>
		/// Blank 16x16 images, the art being missing.
		/// </summary>
		private static ImageList Placeholders(int count)
		{
			ImageList images = new ImageList();
			images.ImageSize = new Size(16, 16);
			for (int i = 0; i < count; i++)
				images.Images.Add(new Bitmap(16, 16));
			return images;
		}
	}
}
