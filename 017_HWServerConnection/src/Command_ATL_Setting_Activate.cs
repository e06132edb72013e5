using SoftwarePatterns;


namespace HWServerConnection
{
    // Command interface to default MatrixScreener settings
    // Sets a setting as active / default for a user
    public class Command_ATL_Setting_Activate : Command_ATL
    {
        public uint BlockID = 0;		// ID of the MatrixScreener
        public uint SettingID = 0;		// ID of the setting

        protected override bool DoCommand()
        {
            // SettingID is cast to int before formatting, so values above int.MaxValue go out as
            // negative numbers.
            Set("SettingID", ((int)SettingID).ToString());
            SendATLServerCmd("ATL_Setting_Activate", (int)BlockID);
            return true;
        }
    }
}
