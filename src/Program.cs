using System;
using System.Windows.Forms;
using Tanagra.DataClad.DataAccess;

namespace Restore
{
	/// <summary>
	/// Starts the restore wizard over the backup engine's plans. "/job:&lt;plan id&gt;" opens the
	/// wizard on that plan.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.Run(new RestoreWizard(new EngineController(), args));
		}
	}
}
