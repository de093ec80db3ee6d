using System;
using System.Data;
using System.Windows.Forms;
using Restore;
using Tanagra.BMU.Tools;
using Tanagra.DataClad.DataAccess;
using Tanagra.DataClad.Providers;
using Tanagra.Utility;

namespace TagSearch
{
	/// <summary>
	/// Opens the search-by-tag dialog for one plan, as a caller would, and prints the files
	/// picked after Search. Usage: TagSearch.exe &lt;plan id&gt;
	/// </summary>
	public class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.Error.WriteLine("Usage: TagSearch.exe <plan id>");
				return 2;
			}
			// The plan and its provider, from the engine.
			IMessageSinkController plan = null;
			foreach (IMessageSinkController candidate in new EngineController().EnumMessageSinkControllers())
			{
				if (string.Compare(candidate.GetMessageSinkId().ToString(), args[0].Trim('{', '}'), true) == 0)
					plan = candidate;
			}
			if (plan == null)
			{
				Console.Error.WriteLine("No backup plan with id " + args[0]);
				return 1;
			}
			IBackupProvider provider = (IBackupProvider)plan.GetProvider();

			// The plan's rules, from the user's BackupRules.xml.
			ProcessingRules rules = new ProcessingRules();
			string rulesFile = ConfigManager.Instance.AppDataPath("BackupRules.xml");
			if (System.IO.File.Exists(rulesFile))
				rules.ReadXml(rulesFile);
			DataRow[] ruleRows = rules.ProcessingRule.Select("ProviderID = '" + plan.GetMessageSinkId().ToString() + "'");

			Application.EnableVisualStyles();
			TagsListForm form = new TagsListForm(provider, ruleRows);
			if (form.ShowDialog() != DialogResult.OK)
			{
				Console.WriteLine("Cancelled");
				return 1;
			}
			foreach (string file in form.MatchedFiles)
				Console.WriteLine(file);
			return 0;
		}
	}
}
