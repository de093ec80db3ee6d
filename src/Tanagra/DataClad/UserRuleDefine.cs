using System;
using System.Collections;
using System.IO;
using Tanagra.BMU.Tools;
using Tanagra.Utility;

namespace Tanagra.DataClad
{
	/// <summary>
	/// Answers questions on the file types of the user's rules, as BackupRules.xml holds them.
	/// </summary>
	public class UserRuleDefine
	{
		private static UserRuleDefine mInstance = new UserRuleDefine();

		public static UserRuleDefine Instance
		{
			get { return mInstance; }
		}

		public bool HasFileTypeFilter(string ruleId)
		{
			return GetExtensions(ruleId).Count > 0;
		}

		/// <summary>
		/// The rule's file types (ExtType) keyed by extension.
		/// </summary>
		public Hashtable GetExtensions(string ruleId)
		{
			Hashtable extensions = new Hashtable();
			ProcessingRules.ProcessingRuleRow row = FindRule(ruleId);
			if (row != null)
			{
				foreach (ExtType et in ProcessingRulesHelper.GetFileTypes(row))
					extensions[et.Extension] = et;
			}
			return extensions;
		}

		/// <summary>
		/// The rule's extensions, as "*.ext" when withWildcard is set, else bare.
		/// </summary>
		public string[] GetFileTypeExtensions(string ruleId, bool withWildcard)
		{
			ArrayList list = new ArrayList();
			foreach (string extension in GetExtensions(ruleId).Keys)
				list.Add(withWildcard ? "*." + extension : extension);
			return (string[])list.ToArray(typeof(string));
		}

		private ProcessingRules.ProcessingRuleRow FindRule(string ruleId)
		{
			string path = ConfigManager.Instance.AppDataPath("BackupRules.xml");
			if (ruleId == null || !File.Exists(path))
				return null;
			ProcessingRules rules = new ProcessingRules();
			rules.ReadXml(path);
			foreach (ProcessingRules.ProcessingRuleRow row in rules.ProcessingRule.Rows)
			{
				if (string.Compare(row.ID, ruleId, true) == 0)
					return row;
			}
			return null;
		}
	}
}
