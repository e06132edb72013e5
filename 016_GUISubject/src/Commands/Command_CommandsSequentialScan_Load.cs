/*
 * Lets the user pick a .seq or .xml file and loads it into the current acquisition block by
 * running Command_ATL_Block_Load_From_XML with that block's ID. DoCommand returns the inner
 * command's result. Cancelling the dialog gives false, and so does any exception, which is traced.
 */
using System;
using System.Windows.Forms;

using CommonDataStructures;
using HWServerConnection;
using SoftwarePatterns;

namespace GUISubject.Commands
{
	/// <summary>
	/// Commands to load the sequential scan block -> do ATLBlockLoadFromXML (binary or xml)
	/// </summary>
	public class Command_CommandsSequentialScan_Load : SoftwarePatterns.Command
	{
		//--------------------------------------------------------
		protected override bool DoCommand()
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.CheckPathExists = true;
			dlg.FilterIndex = 1;
			dlg.RestoreDirectory = true;
			dlg.InitialDirectory = AppEnvironment.GetUserSettingsPath();
			dlg.Filter = "Sequentail files(*.seq & *.xml)|*.seq;*.xml";
			bool bLoaded = false;
			try
			{
				if (dlg.ShowDialog() == DialogResult.OK)
				{
						Command_ATL_Block_Load_From_XML command_ATL_Block_Load_From_XML = new Command_ATL_Block_Load_From_XML();
						// The block ID is read from the server state at the moment of loading, so
						// the file goes into whichever block is current then.
						command_ATL_Block_Load_From_XML.ID = (uint)((ServerStateNode_ATL_BlockInfo)ServerStateNode_Root.Instance.Acquire.ATL.CurrentBlock).BlockID.Get();
						command_ATL_Block_Load_From_XML.FileName = dlg.FileName;
						bLoaded = command_ATL_Block_Load_From_XML.Do();
				}
			}
			catch(Exception ex)
			{
				DebugTracer debugTracer = new DebugTracer();
				debugTracer.Write(ex);
				debugTracer.Trace();
			}
			return bLoaded;
		}
	}
}
