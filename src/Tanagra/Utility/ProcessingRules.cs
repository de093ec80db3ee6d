using System;
using System.Data;

namespace Tanagra.Utility
{
	/// <summary>
	/// The backup rules: table ProcessingRule, one row a rule. A rule's paths are kept in Paths,
	/// separated by ";", all walked with their sub-folders when SubFolders is set; its file types
	/// in FileTypes as "Name=extension" pairs separated by ";"; its tags in Tags, separated by ";". Texts missing from a file read as "", flags as true.
	/// </summary>
	public class ProcessingRules : DataSet
	{
		private ProcessingRuleDataTable mProcessingRule;

		public ProcessingRules()
		{
			DataSetName = "ProcessingRules";
			mProcessingRule = new ProcessingRuleDataTable();
			Tables.Add(mProcessingRule);
		}

		public ProcessingRuleDataTable ProcessingRule
		{
			get { return mProcessingRule; }
		}

		/// <summary>
		/// The rule table, whose rows are ProcessingRuleRow.
		/// </summary>
		public class ProcessingRuleDataTable : DataTable
		{
			public ProcessingRuleDataTable() : base("ProcessingRule")
			{
				AddColumn("ID", typeof(string), string.Empty);
				AddColumn("Description", typeof(string), string.Empty);
				AddColumn("Enabled", typeof(bool), true);
				AddColumn("ProviderID", typeof(string), string.Empty);
				AddColumn("Action", typeof(string), "Include");
				AddColumn("ApplicationID", typeof(string), DBNull.Value);
				AddColumn("Tags", typeof(string), string.Empty);
				AddColumn("Paths", typeof(string), string.Empty);
				AddColumn("SubFolders", typeof(bool), true);
				AddColumn("FileTypes", typeof(string), string.Empty);
			}

			private void AddColumn(string name, Type type, object defaultValue)
			{
				DataColumn column = Columns.Add(name, type);
				column.DefaultValue = defaultValue;
			}

			public ProcessingRuleRow NewProcessingRuleRow()
			{
				return (ProcessingRuleRow)NewRow();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ProcessingRuleRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(ProcessingRuleRow);
			}

			protected override DataTable CreateInstance()
			{
				return new ProcessingRuleDataTable();
			}
		}

		/// <summary>
		/// One rule.
		/// </summary>
		public class ProcessingRuleRow : DataRow
		{
			internal ProcessingRuleRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string ID
			{
				get { return Text("ID"); }
				set { this["ID"] = value; }
			}

			public string Description
			{
				get { return Text("Description"); }
				set { this["Description"] = value; }
			}

			public bool Enabled
			{
				get { return IsNull("Enabled") || (bool)this["Enabled"]; }
				set { this["Enabled"] = value; }
			}

			public string ProviderID
			{
				get { return Text("ProviderID"); }
				set { this["ProviderID"] = value; }
			}

			public string Action
			{
				get { return Text("Action"); }
				set { this["Action"] = value; }
			}

			public string ApplicationID
			{
				get { return (string)this["ApplicationID"]; }
				set { this["ApplicationID"] = value; }
			}

			/// <summary>
			/// A text column; a value missing from the file reads as "".
			/// </summary>
			private string Text(string column)
			{
				return IsNull(column) ? string.Empty : (string)this[column];
			}

			public bool IsApplicationIDNull()
			{
				return IsNull("ApplicationID");
			}

			public string Tags
			{
				get { return Text("Tags"); }
				set { this["Tags"] = value; }
			}

			public string Paths
			{
				get { return Text("Paths"); }
				set { this["Paths"] = value; }
			}

			public bool SubFolders
			{
				get { return IsNull("SubFolders") || (bool)this["SubFolders"]; }
				set { this["SubFolders"] = value; }
			}

			public string FileTypes
			{
				get { return Text("FileTypes"); }
				set { this["FileTypes"] = value; }
			}
		}
	}
}
