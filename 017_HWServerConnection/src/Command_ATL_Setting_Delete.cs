using SoftwarePatterns;


namespace HWServerConnection
{
    // Command interface to default MatrixScreener settings
    // Command to remove a setting from the list of available settings
    public class Command_ATL_Setting_Delete : Command_ATL
    {
        public uint BlockID = 0;		// ID of the MatrixScreener
        public uint SettingID = 0;		// ID of the setting

        protected override bool DoCommand()
        {
            // Cast to int before formatting: a SettingID above int.MaxValue is sent as a negative
            // number.
            Set("SettingID", ((int)SettingID).ToString());
            SendATLServerCmd("ATL_Setting_Delete", (int)BlockID);
            return true;
        }
    }
}
