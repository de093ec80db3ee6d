using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Tanagra.BMU.Tools;

namespace Tanagra.Utility
{
	/// <summary>
	/// Applies the look named in section Branding of config/BackMeUp.xml: FontName and FontSize,
	/// the window icons (RestoreIcon), a window Background image with its TextColor, images such as
	/// InfoLogo, and ButtonBackColor / ButtonForeColor. Files are relative to the program's folder;
	/// a control stays as designed where nothing is set.
	/// </summary>
	public class Branding
	{
		public enum IconType
		{
			RestoreIcon
		}

		public enum ImageType
		{
			InfoLogo
		}

		private static Branding mInstance = new Branding();

		public static Branding Instance
		{
			get { return mInstance; }
		}

		public void SetFont(Control control)
		{
			string name = Get("FontName");
			if (name != null)
				control.Font = new Font(name, float.Parse(Get("FontSize", "8.25"), System.Globalization.CultureInfo.InvariantCulture));
		}

		public void SetWindowIcon(Form form, IconType type)
		{
			string file = GetFile(type.ToString());
			if (file != null)
				form.Icon = new Icon(file);
		}

		/// <summary>
		/// True only when a background image was applied.
		/// </summary>
		public bool SetWindowBackground(Form form)
		{
			string file = GetFile("Background");
			if (file == null)
				return false;
			form.BackgroundImage = LoadImage(file);
			return true;
		}

		public void SetRegularTextColor(Control control)
		{
			string color = Get("TextColor");
			if (color != null)
				control.ForeColor = ColorTranslator.FromHtml(color);
		}

		public void SetImage(PictureBox picture, ImageType type)
		{
			string file = GetFile(type.ToString());
			if (file != null)
				picture.Image = LoadImage(file);
		}

		public void SetButton(Button button)
		{
			string back = Get("ButtonBackColor");
			string fore = Get("ButtonForeColor");
			if (back != null)
				button.BackColor = ColorTranslator.FromHtml(back);
			if (fore != null)
				button.ForeColor = ColorTranslator.FromHtml(fore);
		}

		private string Get(string key)
		{
			return Get(key, null);
		}

		private string Get(string key, string defaultValue)
		{
			XMLSettings.Settings settings = new XMLSettings.Settings("Backup", ConfigManager.Instance.PathToConfig("config\\BackMeUp.xml"));
			return settings.GetSettingStr("Branding", key, defaultValue);
		}

		/// <summary>
		/// The full path of a file setting, or null when it is not set or the file is missing.
		/// </summary>
		private string GetFile(string key)
		{
			string file = Get(key);
			if (file == null)
				return null;
			file = ConfigManager.Instance.PathToConfig(file);
			return File.Exists(file) ? file : null;
		}

		private static Image LoadImage(string file)
		{
			return Image.FromStream(new MemoryStream(File.ReadAllBytes(file)));
		}
	}
}
