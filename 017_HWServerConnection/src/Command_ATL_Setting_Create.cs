using System;

using SoftwarePatterns;


namespace HWServerConnection
{
    // Command interface to default MatrixScreener settings
    // Commands the ATL server to create a new setting
    public class Command_ATL_Setting_Create : Command_ATL
    {
        public uint BlockID = 0;	
        public int Type;

        protected override bool DoCommand()
        {
            // Type is passed to the server as a plain number.
            Set("Type", Type.ToString());
            SendATLServerCmd("ATL_Setting_Create", (int)BlockID);
            return true;
        }
    }
}
