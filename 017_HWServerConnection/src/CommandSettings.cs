/*
 * Builds requests for the "SettingsManagement" channel of the hardware server. Each subclass of
 * CommandSettings writes its "Command" name and any extra fields with Set, then calls
 * base.DoCommand. The base adds "FileName", sends the request and returns whatever Send reports.
 * Fields such as FileName, NewFileName, ChannelNumber and DyeName are read only when DoCommand
 * runs, so callers assign them before the command executes. In every DoCommand here the Set calls
 * come before the base call, so all fields are in the request when Send runs.
 */
using System;
using SoftwarePatterns;
using ResLibrary;
using System.Windows.Forms;

namespace HWServerConnection
{
    public class CommandSettings : CommandHWServer
    {
        /// <summary>
        /// Binds every subclass to the "SettingsManagement" channel and sets the inherited m_bInit
        /// flag.
        /// </summary>
        public CommandSettings() : base("SettingsManagement")
        {
            m_bInit = true;
        }

        /// <summary>
        /// This is the last step of every subclass chain: it adds "FileName" and sends. A null
        /// FileName is handed to Set unchanged, and the return value is Send's own result.
        /// </summary>
        override protected bool DoCommand()
        {
            Set("FileName", FileName);

            return Send();
        }

        /// <summary>
        /// Holds the settings file name. It stays null unless the caller sets it or a subclass
        /// copies NewFileName into it.
        /// </summary>
        public String FileName;
    }

    public class CommandSettings_LoadIPSSetting : CommandSettings
    {
        override protected bool DoCommand()
        {
            // The subclass sets "Command" before calling the base, because the base sends right
            // away and a Set made after that call would miss the request.
            Set("Command", "LoadIPSSetting");

            return base.DoCommand();
        }
    }

    public class CommandSettings_SaveIPSSetting : CommandSettings
    {
        override protected bool DoCommand()
        {
            Set("Command", "SaveIPSSetting");

            return base.DoCommand();
        }
    }

    public class CommandSettings_RenameIPSSetting : CommandSettings
    {
        override protected bool DoCommand()
        {
            Set("Command", "RenameIPSSetting");
            // Both names go out in one request: the current name as "FileName", added by the base,
            // and the target as "NewFileName".
            Set("NewFileName", NewFileName);

            return base.DoCommand();
        }

        public string NewFileName;
    }

    public class CommandSettings_RemoveIPSSetting : CommandSettings
    {
        override protected bool DoCommand()
        {
            Set("Command", "RemoveIPSSetting");

            return base.DoCommand();
        }
    }

    public class CommandSettings_ResetIPSMasks : CommandSettings
    {
        override protected bool DoCommand()
        {
            Set("Command", "ResetIPSMasksToDefault");

            return base.DoCommand();
        }
    }

    public class CommandSettings_ResetLambdaLambdaSetting : CommandSettings
    {
        override protected bool DoCommand()
        {
            Set("Command", "ResetLambdaLambdaSetting");

            return base.DoCommand();
        }
    }

    public class CommandSettings_LoadPanelBoxTemplate : CommandSettings
    {
        override protected bool DoCommand()
        {
            Set("Command", "LoadPanelBoxTemplate");

            return base.DoCommand();
        }
    }

    public class CommandSettings_SavePanelBoxTemplate : CommandSettings
    {
        override protected bool DoCommand()
        {
            Set("Command", "SavePanelBoxTemplate");

            return base.DoCommand();
        }
    }

    public class CommandSettings_LoadFluorochromSetting : CommandSettings
    {
        override protected bool DoCommand()
        {
            Set("Command", "LoadFluorochromSetting");
            // ChannelNumber defaults to -1, so a caller that never sets it sends "-1".
            Set("ChannelNumber", ChannelNumber.ToString());

            return base.DoCommand();
        }

        public int ChannelNumber = -1;
    }

    public class CommandSettings_SaveFluorochromSetting : CommandSettings
    {
        override protected bool DoCommand()
        {
            Set("Command", "SaveFluorochromSetting");
            Set("ChannelNumber", ChannelNumber.ToString());

            return base.DoCommand();
        }

        public int ChannelNumber = -1;
    }

    public class CommandSettings_LoadGISTDyeSetting : CommandSettings
    {
        override protected bool DoCommand()
        {
            Set("Command", "LoadGISTDyeSetting");
            Set("ChannelNumber", ChannelNumber.ToString());
            // DyeName defaults to empty text rather than null, so an unset dye name goes out as
            // "".
            Set("DyeName", DyeName);

            return base.DoCommand();
        }

        public int ChannelNumber = -1;
        public string DyeName = "";
    }

    public class CommandSettings_SaveBleachPoints : CommandSettings
    {
        override protected bool DoCommand()
        {
            Set("Command", "SaveBleachPoints");
            // NewFileName, when given, is copied into the inherited FileName field, which
            // base.DoCommand sends as "FileName".
            FileName = NewFileName ?? FileName;

            return base.DoCommand();
        }

        public string NewFileName;
    }

    public class CommandSettings_LoadBleachPoint : CommandSettings
    {
        override protected bool DoCommand()
        {
            Set("Command", "LoadBleachPoints");
            // Same as in SaveBleachPoints: NewFileName, when given, becomes the inherited
            // FileName field that base.DoCommand sends.
            FileName = NewFileName ?? FileName;

            return base.DoCommand();
        }

        public string NewFileName;
    }

    public class CommandSettings_SaveRFC : CommandSettings
    {
        override protected bool DoCommand()
        {
            Set("Command", "SaveRFC");
            // NewFileName "b" with FileName "a" sends "b", and a null NewFileName keeps "a". The
            // assignment also overwrites FileName on the object, so a later run sends "b" even
            // after NewFileName is cleared.
            FileName = NewFileName ?? FileName;

            return base.DoCommand();
        }

        public string NewFileName;
    }

    public class CommandSettings_LoadRFC : CommandSettings
    {
        override protected bool DoCommand()
        {
            Set("Command", "LoadRFC");
            // This follows the same rule as SaveRFC. It has to run before base.DoCommand, which
            // reads FileName when it builds the request.
            FileName = NewFileName ?? FileName;

            return base.DoCommand();
        }

        public string NewFileName;
    }

    /// <summary>
    /// Switches the pixel shift calibration on or off
    /// </summary>
    public class CommandSettings_EnablePixelShiftCalibration : CommandSettings
    {
        override protected bool DoCommand()
        {
            Set("Command", "EnablePixelShiftCalibration");
            // Enable is passed to Set as a bool, not turned into "1" or "0" text as the microscope
            // commands do.
            Set("Enable", Enable);

            return base.DoCommand();
        }

        public bool Enable;
    }
}
