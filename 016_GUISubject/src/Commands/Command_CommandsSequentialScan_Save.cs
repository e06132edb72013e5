/*
 * Asks the user for a .seq file path, starting in the user settings folder, then saves the current
 * ATL block, identified by its BlockID, to that file through the hardware server command. Returns
 * false when the dialog is not confirmed or the save throws. Exceptions are written to the debug
 * trace and are not shown to the user.
 */
using System;
using SoftwarePatterns;
using System.Windows.Forms;
using CommonDataStructures;
using HWServerConnection;

namespace GUISubject.Commands
{
    public class Command_CommandsSequentialScan_Save : Command
    {
        protected override bool DoCommand()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.CheckPathExists = true;
            dlg.InitialDirectory = AppEnvironment.GetUserSettingsPath();
            dlg.Filter = "Sequential files (*.seq)|*.seq";


            bool ret = false;
            try
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ret = new HWServerConnection.Command_ATL_Block_Save_From_XML()
                    {
                        ID = (uint)ServerStateNode_Root.Instance.Acquire.ATL.CurrentBlock.BlockID.Get(),
                        FileName = dlg.FileName
                    }
                    .Do();
                }


            }
            catch (Exception e)
            {
                DebugTracer dbg = new DebugTracer();
                dbg.Write(e);
                dbg.Trace();
            }

            return ret;
        }
    }
}
