/*
 * Bundles a job's name, instance identifier, message-sink controller and settings into one list
 * entry that displays as its name.
 */
using System;
using System.Windows.Forms;
using XMLSettings;
using Tanagra.DataClad;
using Tanagra.DataClad.DataAccess;



namespace Restore
{
	[CLSCompliant(false)]
		public class JobListItem
	{
		public string Name
		{
			get{return mName;}
			set{mName = value;}
		}
		public string InstanceId
		{
			get{return mInstanceId;}
			set{mInstanceId = value;}
		}
		public IMessageSinkController Controller
		{
			// No setter: the controller is set only by the three-argument constructor.
			get{return mController;}
		}

		private string mName;
		private string mInstanceId;
		private Settings mSettings;
		private IMessageSinkController mController;
		public Settings InstanceSettings
		{	get{return mSettings;}
			set{mSettings = value;}
		}
		public JobListItem(){}
		public JobListItem(string name, string instanceId, IMessageSinkController controller)
		{
			mName=name;
			mInstanceId=instanceId;
			mController=controller;
		}

		public override string ToString()
		{
			// Null when the parameterless constructor was used and Name was never set.
			return mName;
		}
	}
}
