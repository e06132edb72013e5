/*
 * Builds requests for the "Microscope" channel of the hardware server. Each subclass sets
 * "Command" and its parameters with Set, then calls CommandsMicroscope.DoCommand, which sends the
 * request. That method returns true whatever Send returned. Commands that read data back provide a
 * parameterless GetResult or GetMinMax. These read named fields through the inherited
 * GetResult(string) and convert them to bool or double, falling back to -1, -2 or false when a
 * field is empty. Boolean parameters are written as "1" or "0".
 */
using System;
using ResLibrary;
using SoftwarePatterns;
using System.Windows.Forms;
using System.Globalization;

namespace HWServerConnection
{
    public class CommandsMicroscope : CommandHWServer
    {
        /// <summary>
        /// Binds all subclasses to the "Microscope" channel and sets the inherited m_bInit flag.
        /// </summary>
        public CommandsMicroscope() : base("Microscope")
        {
            m_bInit = true;
        }

        /// <summary>
        /// Send's result is dropped and true is returned, so DoCommand on any command here never
        /// reports a failed send.
        /// </summary>
        override protected bool DoCommand()
        {
            Send();

            return true;
        }
    }

    public class CommandsMicroscope_SetMicroscopeStand : CommandsMicroscope
    {
        override protected bool DoCommand()
        {
            Set("Command", "SetMicroscopeStand");
            // sName is sent as "MicName" and stays null unless the caller sets it.
            Set("MicName", sName);
            
            return base.DoCommand();
        }

        public string sName;
    }

    public class CommandsMicroscope_DeInitMicroscopeStand : CommandsMicroscope
    {
        override protected bool DoCommand()
        {
            Set("Command", "DeInitMicroscopeStand");

            return base.DoCommand();
        }
    }

    public class CommandsMicroscope_SetDefaultCameraPort : CommandsMicroscope
    {
        override protected bool DoCommand()
        {
            Set("Command", "SetDefaultCameraPort");
            // CurrentIndex goes out as "DefaultCameraPortIndex"; if it is never set, the value
            // sent is "-1".
            Set("DefaultCameraPortIndex", CurrentIndex.ToString());

            return base.DoCommand();
        }

        public int CurrentIndex = -1;
    }

    public class CommandsMicroscope_TIRFAutoAlignment : CommandsMicroscope
    {
        override protected bool DoCommand()
        {
            Set("Command", "TIRFAutoAlignment");

            return base.DoCommand();
        }
    }

    public class CommandsMicroscope_TIRFAutoAlignmentCancel : CommandsMicroscope
    {
        override protected bool DoCommand()
        {
            Set("Command", "TIRFCancelAlignment");

            return base.DoCommand();
        }
    }

    public class CommandsMicroscope_TIRFEnableCollimator : CommandsMicroscope
    {
        override protected bool DoCommand()
        {
            Set("Command", "TIRFEnableCollimator");

            return base.DoCommand();
        }
    }

    public class CommandsMicroscope_TIRFSetShutter : CommandsMicroscope
    {
        /// <summary>
        /// The shutter state is fixed at construction. There is no parameterless constructor, so
        /// every caller must choose on or off.
        /// </summary>
        public CommandsMicroscope_TIRFSetShutter(bool bShutterOn)
        {
            m_bShutterOn = bShutterOn;
        }

        override protected bool DoCommand()
        {
            // true maps to 1 and false to 0, sent as the text "1" or "0".
            int n = (m_bShutterOn) ? 1 : 0;

            Set("Command", "TIRFSetShutter");
            Set("ShutterOn", n.ToString());

            return base.DoCommand();
        }

        private bool m_bShutterOn = false;
    }

    public class CommandsMicroscope_ILLEDSingleIntensity : CommandsMicroscope
    {
        override protected bool DoCommand()
        {
            Set("Command", "SetILLEDSingleIntensity");
            Set("Position", nPosition.ToString());
            Set("Intensity", nIntensity.ToString());

            return base.DoCommand();
        }

        public int nPosition = -1;
        public int nIntensity = -1;
    }

    public class CommandsMicroscope_ILLEDSingleActiveState : CommandsMicroscope
    {
        override protected bool DoCommand()
        {
            Set("Command", "SetILLEDSingleActiveState");
            Set("Position", nPosition.ToString());
            // nActiveState is recomputed from bActiveState on every run, so its initial -1 is
            // never sent; only "1" or "0" reaches the request.
            if (bActiveState)
            {
                nActiveState = 1;
            }
            else
            {
                nActiveState = 0;
            }
            Set("ActiveState", nActiveState.ToString());

            return base.DoCommand();
        }

        public int nPosition = -1;
        public bool bActiveState = false;

        private int nActiveState = -1;
    }

    public class CommandsMicroscope_ChangeActiveCamera : CommandsMicroscope
    {
        override protected bool DoCommand()
        {
            Set("Command", "ChangeActiveCamera");
            Set("LoadCameraIndex", nCameraIndex.ToString());

            return base.DoCommand();
        }

        /// <summary>
        /// Defaults to -1, which is sent as "-1" when the caller leaves it unset.
        /// </summary>
        public int nCameraIndex = -1;
    }

    //<GeneralButtons>
    public class CommandsMicroscope_StartAutoWhiteBalance : CommandsMicroscope
    {
        override protected bool DoCommand()
        {
            Set("Command", "StartAutoWhiteBalance");

            return base.DoCommand();
        }
    }

    public class CommandsMicroscope_ResetColorGain : CommandsMicroscope
    {
        override protected bool DoCommand()
        {
            Set("Command", "ResetColorGain");

            return base.DoCommand();
        }
    }
    //</GeneralButtons>  

    //<FocusStabilizer>
    public class CommandsMicroscope_FocusStabilizerOptimizeOffset : CommandsMicroscope
    {
        override protected bool DoCommand()
        {
            Set("Command", "OptimizeOffset");

            return base.DoCommand();
        }
    }

    public class CommandsMicroscope_FocusStabilizerHoldOptimized : CommandsMicroscope
    {
        public CommandsMicroscope_FocusStabilizerHoldOptimized(bool bHold)
        {
            m_bHold = bHold;
        }

        override protected bool DoCommand()
        {
            Set("Command", "HoldOptimized");

            // Hold true becomes "1" and false becomes "0".
            int n = (m_bHold) ? 1 : 0;

            Set("Hold", n.ToString());

            return base.DoCommand();
        }

        private bool m_bHold = false;
    }

    public class CommandsMicroscope_FocusStabilizerActivate : CommandsMicroscope
    {
        public CommandsMicroscope_FocusStabilizerActivate(bool bActivate)
        {
            m_bActivate = bActivate;
        }

        override protected bool DoCommand()
        {
            int n = (m_bActivate) ? 1 : 0;

            Set("Command", "ActivateFocusStabilizer");
            Set("Activate", n.ToString());

            return base.DoCommand();
        }

        private bool m_bActivate = false;
    }
    //</FocusStabilizer>

    //<StereoMicroscope>
    public class CommandsMicroscope_SetStereoTLBaseFinetuningValue : CommandsMicroscope
    {
        /// <summary>
        /// Both values are captured here, but the public fields can still be overwritten before the
        /// command runs.
        /// </summary>
        public CommandsMicroscope_SetStereoTLBaseFinetuningValue(TCSLIB.EStereoTLFinetuningControl eControlID, double nControlValue)
        {
            m_eControlID = eControlID;
            m_nControlvalue = nControlValue;
        }

        override protected bool DoCommand()
        {
            Set("Command", "SetStereoTLBaseFinetuningValue");
            // The enum goes out as its integer value. The field initializer casts -1 to the enum,
            // so an unset control sends "-1".
            Set("ControlID", ((int)m_eControlID).ToString());
            // double.ToString() without a provider follows the current culture. Under a culture
            // that uses a comma, 0.5 is written as "0,5".
            Set("ControlValue", m_nControlvalue.ToString());

            return base.DoCommand();
        }

        public TCSLIB.EStereoTLFinetuningControl m_eControlID = (TCSLIB.EStereoTLFinetuningControl)(-1);
        public double m_nControlvalue = -1;
    }

    public class CommandsMicroscope_GetStereoTLBaseFinetuningValue : CommandsMicroscope
    {
        public CommandsMicroscope_GetStereoTLBaseFinetuningValue(TCSLIB.EStereoTLFinetuningControl eControlID)
        {
            m_eControlID = eControlID;
        }

        override protected bool DoCommand()
        {
            Set("Command", "GetStereoTLBaseFinetuningValue");
            Set("ControlID", ((int)m_eControlID).ToString());

            return base.DoCommand();
        }

        public double GetResult()
        {
            string sControlValue = this.GetResult("ControlValue");

            if (sControlValue != string.Empty)
            {
                return System.Convert.ToDouble(sControlValue);
            }

            return -1;
        }

        public TCSLIB.EStereoTLFinetuningControl m_eControlID = (TCSLIB.EStereoTLFinetuningControl)(-1);
    }

    public class CommandsMicroscope_GetStereoTLBaseFinetuningMinMax : CommandsMicroscope
    {
        public CommandsMicroscope_GetStereoTLBaseFinetuningMinMax(TCSLIB.EStereoTLFinetuningControl eControlID)
        {
            m_eControlID = eControlID;
        }

        override protected bool DoCommand()
        {
            Set("Command", "GetStereoTLBaseFinetuningMinMax");
            Set("ControlID", ((int)m_eControlID).ToString());

            return base.DoCommand();
        }

        /// <summary>
        /// Each bound is handled on its own: an empty "MinValue" with "MaxValue" "10" gives nMin -1
        /// and nMax 10. Parsing uses the current culture, as in GetStereoTLBaseFinetuningValue.
        /// </summary>
        public void GetMinMax(out double nMin, out double nMax)
        {
            double nMinLocal = -1;
            double nMaxLocal = -1;

            string sMinValue = this.GetResult("MinValue");
            string sMaxValue = this.GetResult("MaxValue");

            if (sMinValue != string.Empty)
            {
                nMinLocal = System.Convert.ToDouble(sMinValue);
            }
            if (sMaxValue != string.Empty)
            {
                nMaxLocal = System.Convert.ToDouble(sMaxValue);
            }

            nMin = nMinLocal;
            nMax = nMaxLocal;
        }

        public TCSLIB.EStereoTLFinetuningControl m_eControlID = (TCSLIB.EStereoTLFinetuningControl)(-1);
    }

    public class CommandsMicroscope_GetGISTLaserPowerOnOff : CommandsMicroscope
    {
        public CommandsMicroscope_GetGISTLaserPowerOnOff() {}

        override protected bool DoCommand()
        {
            Set("Command", "GetGISTLaserPowerOnOff");

            return base.DoCommand();
        }

        /// <summary>
        /// Only the exact text "1" counts as enabled. "0", "true", empty text or anything else
        /// gives false.
        /// </summary>
        public bool GetResult()
        {
            string sEnabled = this.GetResult("Enabled");

            if (sEnabled != string.Empty)
            {
                switch (sEnabled)
                {
                    case "1":
                        return true;

                    default:
                        return false;
                }
            }

            return false;
        }
    }  
  
    public class CommandsMicroscope_SetGISTLaserPowerOnOff : CommandsMicroscope
    {
        public CommandsMicroscope_SetGISTLaserPowerOnOff(bool bEnable)
        {
            // The flag is turned into "1" or "0" once, here. m_sEnable is public, so a later write
            // to it replaces the text that is sent.
            m_sEnable = (bEnable) ? "1" : "0";
        }

        override protected bool DoCommand()
        {
            Set("Command", "SetGISTLaserPowerOnOff");
            Set("Enabled", m_sEnable);

            return base.DoCommand();
        }

        public string m_sEnable = "0";
    }
    //</StereoMicroscope>

    //<AdvancedAFC>
    public class CommandsMicroscope_GetCurrentAFCOffset : CommandsMicroscope
    {
        /// <summary>
        /// Each command object has its own formatter, used only to parse the offset with "." as the
        /// decimal separator.
        /// </summary>
        private NumberFormatInfo m_formatter = new NumberFormatInfo();

        public CommandsMicroscope_GetCurrentAFCOffset() {}

        override protected bool DoCommand()
        {
            Set("Command", "GetCurrentAFCOffset");

            return base.DoCommand();
        }

        public double GetResult()
        {
            // Setting the separator on each call keeps parsing independent of the current culture,
            // so "1.25" reads as 1.25 even where the locale writes 1,25.
            m_formatter.NumberDecimalSeparator = ".";

            string sOffset = this.GetResult("Offset");

            if (sOffset != string.Empty)
            {
                return System.Convert.ToDouble(sOffset, m_formatter);
            }

            // -2 marks an empty "Offset" field, which differs from the -1 fallback used by the
            // stereo getters.
            return -2;
        }
    }

    public class CommandsMicroscope_HoldAFCOffset : CommandsMicroscope
    {
        /// <summary>
        /// m_dblOffset is private and set only here, so the offset cannot change after
        /// construction.
        /// </summary>
        public CommandsMicroscope_HoldAFCOffset(double dblOffset)
        {
            m_dblOffset = dblOffset;
        }

        override protected bool DoCommand()
        {
            Set("Command", "HoldAFCOffset");
            // Like the value read back by GetCurrentAFCOffset, this uses "." as the decimal
            // separator, whatever the machine's locale.
            Set("Offset", m_dblOffset.ToString(CultureInfo.InvariantCulture));

            return base.DoCommand();
        }

        /// <summary>
        /// Reads "OK": "1" gives true, and any other or empty text gives false.
        /// </summary>
        public bool GetResult()
        {
            string sOK = this.GetResult("OK");
            if (sOK != string.Empty)
            {
                switch (sOK)
                {
                    case "1":
                        return true;

                    default:
                        return false;
                }
            }

            return false;
        }

        private double m_dblOffset = -2;
    }
    //</AdvancedAFC>
}
