using System;
using System.IO;

using CommonDataStructures;
using CommonDataStructures.MessageNotification;
using ResLibrary;
using SoftwarePatterns;


namespace GUISubject.Commands
{
	/// <summary>
	/// Overrides SoftwarePatterns.Command.DoCommand.
	/// Checks the free disk size on the DataContainer temp drive
	/// and gives a warning if it is less than 900MB.
	/// </summary>
	public class Command_CheckDataContainerDiskSize : Command
	{
		private IMessageNotificator messageNotificator;

		public Command_CheckDataContainerDiskSize(IMessageNotificator messageNotificator)
		{
			this.messageNotificator = messageNotificator;
		}

		protected override bool DoCommand()
		{
			try
			{
				string strTempDir = DataManager.Instance.DataContainer.GetTempDirPath();
				
				ulong FreeDiskSpaceCounter = DataManager.Instance.DataContainer.GetFreeDiskSpace();
				// Converts bytes to whole megabytes, rounding down; for example, 943718399 bytes
				// becomes 899, which falls below the threshold.
				FreeDiskSpaceCounter/=1024*1024;
				
				DebugTracer myTracer = new DebugTracer();
				myTracer.Write("DataContainer Temp Path: {0} - {1} MB", strTempDir, FreeDiskSpaceCounter);
				myTracer.Trace();

				// The threshold of 900 MB matches the figure shown in the warning text.
				if (FreeDiskSpaceCounter < 900)
				{
					string strWarningMsg = "";
					strWarningMsg = String.Format("\nThere is only {0}MB free space on your DataContainer temp drive." +
						"\nWe recommend at least 900MB of free space on the DataContainer temp drive for optimal LAS AF performance.\n\n", FreeDiskSpaceCounter);
					messageNotificator.ShowMessage(strWarningMsg, "Warning", MessageConfirmationAction.OK, MessageIcon.Warning);

					// Switches the workflow bar to the configuration and the configuration to the
					// data container view before publishing the change.
					GUISubjectNode.Instance.WorkflowBar.Set(EWorkflowBar.eWFB_Configuration);
					GUISubjectNode.Instance.ConfigID.Set("DataContainer-Embedded");
					SubjectManager.Update();
				}
			}
			catch (Exception ex)
			{
				DebugTracer debugTracer = new DebugTracer();
				debugTracer.Write(ex);
				debugTracer.Trace();
			}
			return true;
		}
	}
}
