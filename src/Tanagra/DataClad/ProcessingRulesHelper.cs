using System;
using System.Collections;
using System.Data;
using Tanagra.BMU.Tools;
using Tanagra.Utility;

namespace Tanagra.DataClad
{
	/// <summary>
	/// A path of a rule, and whether its sub-folders belong to the rule.
	/// </summary>
	public class PathSpec
	{
		private string mPath;
		private bool mSubFolders;

		public PathSpec(string path, bool subFolders)
		{
			mPath = path;
			mSubFolders = subFolders;
		}

		public string Path
		{
			get { return mPath; }
		}

		public bool SubFolders
		{
			get { return mSubFolders; }
		}
	}

	/// <summary>
	/// A file type of a rule.
	/// </summary>
	public class ExtType
	{
		private string mName;
		private string mExtension;

		public ExtType(string name, string extension)
		{
			mName = name;
			mExtension = extension;
		}

		public string Name
		{
			get { return mName; }
		}

		public string Extension
		{
			get { return mExtension; }
		}
	}

	public enum RuleTask
	{
		Backup,
		Restore
	}

	/// <summary>
	/// Reads and edits the rows of a ProcessingRules set.
	/// </summary>
	public class ProcessingRulesHelper
	{
		public const string MY_COMPUTER_DEFAULT_RULE_ID = "MyComputer";
		public const string MY_RECENT_PICTURE_RULE_ID = "MyRecentPictures";

		/// <summary>
		/// Virtual folders that rule paths may name, and the special folders they stand for.
		/// </summary>
		private static readonly string[] mVirtualDirs = new string[] { "%MyDocuments%", "%MyPictures%", "%Desktop%", "%MyMusic%" };
		private static readonly Environment.SpecialFolder[] mRealDirs = new Environment.SpecialFolder[] {
			Environment.SpecialFolder.MyDocuments, Environment.SpecialFolder.MyPictures,
			Environment.SpecialFolder.DesktopDirectory, Environment.SpecialFolder.MyMusic };

		/// <summary>
		/// The rule's first path as it is written ("" when it has none).
		/// </summary>
		public static string GetLiteralPathForRow(ProcessingRules.ProcessingRuleRow row)
		{
			return row.Paths.Split(';')[0];
		}

		public static PathSpec[] GetPathsForRule(ProcessingRules.ProcessingRuleRow row)
		{
			ArrayList paths = new ArrayList();
			foreach (string path in row.Paths.Split(';'))
				paths.Add(new PathSpec(path, row.SubFolders));
			return (PathSpec[])paths.ToArray(typeof(PathSpec));
		}

		/// <summary>
		/// The rule's paths with virtual folders such as %MyDocuments% resolved.
		/// </summary>
		public static PathSpec[] GetActualPathsForRule(ProcessingRules.ProcessingRuleRow row)
		{
			ArrayList paths = new ArrayList();
			foreach (PathSpec p in GetPathsForRule(row))
				paths.Add(new PathSpec(ResolveVirtualDirs(p.Path), p.SubFolders));
			return (PathSpec[])paths.ToArray(typeof(PathSpec));
		}

		/// <summary>
		/// The rule's file types as "*.ext".
		/// </summary>
		public static string[] GetFilters(ProcessingRules.ProcessingRuleRow row)
		{
			ArrayList filters = new ArrayList();
			foreach (ExtType et in GetFileTypes(row))
				filters.Add("*." + et.Extension);
			return (string[])filters.ToArray(typeof(string));
		}

		public static ExtType[] GetFileTypes(ProcessingRules.ProcessingRuleRow row)
		{
			ArrayList types = new ArrayList();
			foreach (string pair in row.FileTypes.Split(';'))
			{
				int eq = pair.IndexOf('=');
				if (eq > 0)
					types.Add(new ExtType(pair.Substring(0, eq).Trim(), pair.Substring(eq + 1).Trim()));
			}
			return (ExtType[])types.ToArray(typeof(ExtType));
		}

		public static string[] GetTags(ProcessingRules.ProcessingRuleRow row)
		{
			ArrayList tags = new ArrayList();
			foreach (string tag in row.Tags.Split(';'))
			{
				if (tag.Trim().Length > 0)
					tags.Add(tag.Trim());
			}
			return (string[])tags.ToArray(typeof(string));
		}

		/// <summary>
		/// The default rules: those of the given file, or of the shipped config/DefaultRules.xml
		/// when it is null.
		/// </summary>
		public static ProcessingRules GetDefaultRule(string rulesFile)
		{
			ProcessingRules rules = new ProcessingRules();
			rules.ReadXml(rulesFile != null ? rulesFile : ConfigManager.Instance.PathToConfig("config\\DefaultRules.xml"));
			return rules;
		}

		public static bool IsRuleItemExist(ProcessingRules rules, string ruleId)
		{
			foreach (ProcessingRules.ProcessingRuleRow row in rules.ProcessingRule.Rows)
			{
				if (string.Compare(row.ID, ruleId, true) == 0)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Gives the rules the placeholder provider id Guid.Empty: every rule, or with allRules
		/// false only those that have no provider yet.
		/// </summary>
		public static void UpdateFilterToProviderRule(ProcessingRules rules, bool allRules)
		{
			foreach (ProcessingRules.ProcessingRuleRow row in rules.ProcessingRule.Rows)
			{
				if (allRules || row.ProviderID == string.Empty)
					row.ProviderID = Guid.Empty.ToString();
			}
		}

		public static void ReplaceProviderID(ProcessingRules rules, string oldProviderID, string newProviderID)
		{
			foreach (ProcessingRules.ProcessingRuleRow row in rules.ProcessingRule.Rows)
			{
				if (string.Compare(row.ProviderID, oldProviderID, true) == 0)
					row.ProviderID = newProviderID;
			}
		}

		public static void ReplaceVirtualDirsWithRealOnes(ProcessingRules rules)
		{
			foreach (ProcessingRules.ProcessingRuleRow row in rules.ProcessingRule.Rows)
				row.Paths = ResolveVirtualDirs(row.Paths);
		}

		/// <summary>
		/// Adds copies of the source rules to the target set.
		/// </summary>
		public static void AddRules(ProcessingRules target, ProcessingRules source)
		{
			foreach (DataRow row in source.ProcessingRule.Rows)
				target.ProcessingRule.ImportRow(row);
		}

		/// <summary>
		/// Replaces every virtual folder in the text (case ignored), which may hold several
		/// paths separated by ";".
		/// </summary>
		private static string ResolveVirtualDirs(string path)
		{
			for (int i = 0; i < mVirtualDirs.Length; i++)
			{
				string real = Environment.GetFolderPath(mRealDirs[i]);
				int at = path.IndexOf(mVirtualDirs[i], StringComparison.OrdinalIgnoreCase);
				while (at >= 0)
				{
					path = path.Substring(0, at) + real + path.Substring(at + mVirtualDirs[i].Length);
					at = path.IndexOf(mVirtualDirs[i], at + real.Length, StringComparison.OrdinalIgnoreCase);
				}
			}
			return path;
		}
	}
}
