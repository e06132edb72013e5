using System;
using CommonDataStructures;
using CommonDataStructures.License;
using MessageNotification = CommonDataStructures.MessageNotification;

namespace HWServerConnection 
{
	/// <summary>
	/// Defines the abstract class for all commands concerning the scanner
	/// </summary>
	public class CommandsScanner : CommandHWServer
	{
		/// <summary>
		/// Sets the responsible software for these commands to scanner and 
		/// gives command to the outer world
		/// </summary>
		public CommandsScanner()
			: base("Scanner")
		{
			// Every command built from this class is marked initialised here, so subclasses need
			// no constructor of their own.
			m_bInit = true;
		}
		
		protected override bool DoCommand()
		{
			// Scanner commands return the result of Send, unlike the camera and FCS commands which
			// always report success.
			return Send();
		}
	}

	/// <summary>
	/// Defines the scan mode 
	/// </summary>
	public class CommandScanner_ScanMode : CommandsScanner
	{
		/// <summary>
		/// Defines the scan mode 
		/// </summary>
		public String ScanMode = "";

		protected override bool DoCommand()
		{
			// Each subclass writes its "Command" key before delegating, so the request is complete
			// by the time the base class sends it.
			Set("Command", "ScanMode");
			// The value is passed through unchanged; an empty string is sent as an empty field,
			// not left out.
			Set("ScanMode", ScanMode); //ScanModeSequential

			return base.DoCommand();
		}
	}

	/// <summary>
	/// Defines the scan mode 
	/// </summary>
	public class CommandScanner_ApplyImageSettings : CommandsScanner
	{
		/// <summary>
		/// Defines the DataContainer_Image ID
		/// </summary>
		public UInt32 DCImageID;

		protected override bool DoCommand()
		{
			Set("Command", "ApplyImageSettings");
			// Numeric fields travel as decimal text; a default of 0 is sent when the caller never
			// set the ID.
			Set("DCImageID", DCImageID.ToString());


			return base.DoCommand();
		}
	}


	/// <summary>
	/// Defines the best focus
	/// </summary>
	public class CommandScanner_BestFocus : CommandsScanner
	{
		/// <summary>
		/// Defines the DataContainer_Image ID
		/// </summary>
		public UInt32 DCImageID;
		/// <summary>
		/// Defines the Algorithm ID
		/// </summary>
		public UInt32 AlgoID;
		/// <summary>
		/// Defines the Channel ID
		/// </summary>
		public UInt32 ChannelID;

		protected override bool DoCommand()
		{
			Set("Command", "BestFocus");
			Set("DCImageID", DCImageID.ToString());
			Set("AlgoID", AlgoID.ToString());
			Set("ChannelID", ChannelID.ToString());

			return base.DoCommand();
		}
	}

	/// <summary>
	/// Loads the seq setting from the given file
	/// </summary>
	public class CommandScanner_LoadSeqSettingFromXMLFile : CommandsScanner
	{
		/// <summary>
		/// The xml setting filename
		/// </summary>
		public String FileName = "";

		protected override bool DoCommand()
		{
			Set("Command", "LoadSeqSettingFromXMLFile");
			// The parameter key is spelled "Filename" although the field is FileName; the server
			// side reads the key, so keep its spelling.
			Set("Filename", FileName);
			
			return base.DoCommand();
		}
	}

    
    /// <summary>
	/// Defines the command for toggling active data source (camera or confocal).
	/// </summary>
	public class CommandScanner_SwitchActiveDataSource : CommandsScanner
	{
        /// <summary>
		/// Defines the DataSourceType
		/// </summary>
		public UInt32 DataSourceType;
        
		protected override bool DoCommand()
		{			
            // The switch is allowed by either a valid cached camera/confocal license or an
            // RS_STICK_S system, which counts as licensed without it.
            LMSLicense aSwitchLicense = LMSLicense.GetCachedLicense(ProductCodes.GeneralLicense_Camera_Confocal_Option);
            // The system type arrives as a number and is cast through UInt32 to the enum; a value
            // the enum does not define still casts without error.
            TCSLIB.ESystemType aSystemType = (TCSLIB.ESystemType) (UInt32) ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentSystemType.Get();
            TCSLIB.EATLUIMode aAtlMode = (TCSLIB.EATLUIMode) ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Get();
            bool hasLicenceForStick_S =aSystemType == TCSLIB.ESystemType.ScannerSystemType_RS_STICK_S;
            bool allowSwitch = aSwitchLicense.IsValid() || hasLicenceForStick_S;
            
            // All four conditions must hold: permission, camera capability, confocal capability,
            // and ATL not in active mode. Keep this test in step with CanDoSwitch.
            if( allowSwitch && ServerStateNode_Root.Instance.Camera.CanDoCamera.Value && ServerStateNode_Root.Instance.Confocal.CanDoConfocal.Value && aAtlMode != TCSLIB.EATLUIMode.eAtlActiveMode )
            {
                Set("Command", "SwitchActiveDataSource");
                Set("DataSourceType", DataSourceType.ToString());            
                
                return base.DoCommand();
            }
            
            // Any failed condition shows the license message and returns false, even when the
            // license is valid and the real cause is missing capability or ATL active mode.
            new CommonDataStructures.SendMessage_ShowMessageBox("No License for switching between Camera and Confocal!", "", MessageNotification.MessageConfirmationAction.OK, MessageNotification.MessageIcon.Warning);	
            return false;       
		}

		/// <summary>
		/// Checks the same conditions as DoCommand but shows no message, so the UI can enable or
		/// disable the switch ahead of time.
		/// </summary>
		public static bool CanDoSwitch()
		{
			LMSLicense aSwitchLicense = LMSLicense.GetCachedLicense( ProductCodes.GeneralLicense_Camera_Confocal_Option);
			TCSLIB.ESystemType aSystemType = (TCSLIB.ESystemType)(UInt32)ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentSystemType.Get();

			bool hasLicenceForStick_S = aSystemType == TCSLIB.ESystemType.ScannerSystemType_RS_STICK_S;

			bool allowSwitch = aSwitchLicense.IsValid() || hasLicenceForStick_S;

			TCSLIB.EATLUIMode aAtlMode = (TCSLIB.EATLUIMode)ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Get();

			// Camera and confocal capability are read before the license result, but the combined
			// outcome is the same as in DoCommand.
			bool bIsReady = ServerStateNode_Root.Instance.Camera.CanDoCamera.Value && ServerStateNode_Root.Instance.Confocal.CanDoConfocal.Value && allowSwitch == true && aAtlMode != TCSLIB.EATLUIMode.eAtlActiveMode;

			return bIsReady;
		}
    }

    /// <summary>
	/// Defines the photo manipulation stage calibration
	/// </summary>
	public class CommandScanner_ActivateStageCalibration : CommandsScanner
	{
		/// <summary>
		/// Defines the value
		/// </summary>
		public UInt32 Activate;

		protected override bool DoCommand()
		{
			Set("Command", "ActivateStageCalibration");
			Set("Activate", Activate.ToString());

			return base.DoCommand();
		}
	}
		
	
	//tfs3509 new commands, "STED" substituted  "LSM2"
	/// <summary>
	/// Defines the command for that gives the scanner the option to turn on STED Mode
	/// </summary>
	public class CommandScanner_ActivateSTED : CommandsScanner
    {
		/// <summary>
		/// Defines the STED Mode value
		/// </summary>
		public UInt32 Activate;

        protected override bool DoCommand()
        {
            Set("Command", "ActivateSTED");
            Set("Activate", Activate.ToString());

            return base.DoCommand();
        }
    }
		

	
	/// <summary>
	/// Defines the command for maipulating the laser
	/// </summary>
	public class CommandScanner_ActivateMPShutter : CommandsScanner
    {
		/// <summary>
		/// Defines the value
		/// </summary>
		public UInt32 Activate;

        protected override bool DoCommand()
        {
            Set("Command", "ActivateMPShutter");
            Set("Activate", Activate.ToString());

            return base.DoCommand();
        }
    }
	
	/// <summary>
	/// Defines the command for maipulating the laser
	/// </summary>
	public class CommandScanner_ActivateMP2Shutter : CommandsScanner
    {
		/// <summary>
		/// Defines the value
		/// </summary> 
		public UInt32 Activate;

        protected override bool DoCommand()
        {
            Set("Command", "ActivateMP2Shutter");
            Set("Activate", Activate.ToString());

            return base.DoCommand();
        }
    }
		
	/// <summary>
	/// Defines the fine tuning of step gate delay
	/// </summary>
	public class CommandScanner_GDDFineTuning : CommandsScanner
	{
		/// <summary>
		/// Defines the increment
		/// </summary>
		public int Increment;

		protected override bool DoCommand()
		{
			Set("Command", "GDDFineTuning");
			// Increment is signed, so a negative value steps the delay in the other direction.
			Set("Increment", Increment.ToString());

			return base.DoCommand();
		}
	}

	/// <summary>
	/// Defines the photo manipulation Bleach Point Calibration command
	/// </summary>
	public class CommandScanner_ActivateBleachPointCalibration : CommandsScanner
	{
		/// <summary>
		/// Enables or disables Point Bleach Calibration.
		/// </summary>
		public UInt32 Activate;

		protected override bool DoCommand()
		{
			Set("Command", "ActivateBleachPointCalibration");
			Set("Activate", Activate.ToString());

			return base.DoCommand();
		}
	}

	/// <summary>
	/// Add IntensityCompensation InterpolationPoints
	/// </summary>
	public class CommandScanner_AddIntensityCompensationInterpolationPoint : CommandsScanner
	{
		protected override bool DoCommand()
		{
			Set("Command", "AddIntensityCompensationInterpolationPoint");

			return base.DoCommand();
		}
	}

	/// <summary>
	/// Removes all InterpolationPoints
	/// </summary>
	public class CommandScanner_RemoveAllIntensityCompensationInterpolationPoints : CommandsScanner
	{
		protected override bool DoCommand()
		{
			Set("Command", "RemoveAllIntensityCompensationInterpolationPoints");

			return base.DoCommand();
		}
	}

	/// <summary>
	/// Removes all InterpolationPoints at given z position
	/// </summary>
	public class CommandScanner_RemoveIntensityCompensationInterpolationPointAt : CommandsScanner
	{
		/// <summary>
		/// zPosition
		/// </summary>
		public Int32 zPosition;

		protected override bool DoCommand()
		{
			Set("Command", "RemoveIntensityCompensationInterpolationPointAt");
			Set("ZPosition", zPosition.ToString());

			return base.DoCommand();
		}
	}

	/// <summary>
	/// Activates a defined z Position
	/// </summary>
	public class CommandScanner_ActivateIntensityCompensationPositions : CommandsScanner
	{
		/// <summary>
		/// zPosition
		/// </summary>
		public Int32 zPosition;
		/// <summary>
		/// Sent as "WithAotfAndPMTSetting"; the value is passed as an integer flag and not checked
		/// here.
		/// </summary>
		public Int32 nWithAotfAndPMTSetting; 

		protected override bool DoCommand()
		{
			Set("Command", "ActivateIntensityCompensationPositions");
			Set("ZPosition", zPosition.ToString());
			Set("WithAotfAndPMTSetting", nWithAotfAndPMTSetting.ToString());

			return base.DoCommand();
		}
	}

	/// <summary>
	/// Defines the SupercontinuumWavelength command
	/// </summary>
	public class CommandScanner_SetSupercontinuumWavelength : CommandsScanner
	{
		/// <summary>
		/// -1 marks an unset line index; the command is sent anyway, and any check is left to the
		/// server.
		/// </summary>
		public Int32 nLineIndex = -1;		//< 0 for invalid line index
		public Int32 nWaveLength = 1;		//< 0 for invalid wave length
		public bool bCheckValid;

		protected override bool DoCommand()
		{
			Set("Command", "SetSupercontinuumWavelength");
			Set("LineIndex", nLineIndex.ToString());
			Set("WaveLength", nWaveLength.ToString());
			// Booleans are encoded as "1" or "0" because every parameter is sent as a string.
			int checkValid = bCheckValid ? 1 : 0;
			Set("CheckValid", checkValid.ToString());

			return base.DoCommand();
		}
	}

	/// <summary>
	/// Defines the SetAOTFLineCheckState command
	/// </summary>
	public class CommandScanner_SetAOTFLineCheckState : CommandsScanner
	{
		public Int32 nLineIndex = -1;		//< 0 for invalid line index
		public TCSLIB.EAotfQualifier AOTFQualifier;
		public bool bChecked;

		protected override bool DoCommand()
		{
			Set("Command", "SetAOTFLineCheckState");
			Set("LineIndex", nLineIndex.ToString());
			// The enum goes out as its underlying integer, so renumbering EAotfQualifier changes
			// what the server receives.
			Set("AOTFQualifier", ((int)AOTFQualifier).ToString());
			Set("Checked", (bChecked ? 1 : 0).ToString());

			return base.DoCommand();
		}
	}
	
	/// <summary>
	/// Defines the SetDetectorEnable command
	/// </summary>
	public class CommandScanner_SetDetectorEnable : CommandsScanner
	{
		/// <summary>
		/// The default -1 means the channel was never set; the server receives it as it is.
		/// </summary>
		public Int32 nChannel = -1;		//< 0 for invalid channel
		public bool bEnable;
		protected override bool DoCommand()
		{
			Set("Command", "SetDetectorEnable");
			Set("Channel", nChannel.ToString());
			Set("Enable", (bEnable?1:0).ToString());

			return base.DoCommand();
		}
	}

    /// <summary>
	/// Defines the CompensateBeamOffset command
	/// </summary>
	public class CommandScanner_AlignmentUnitCompensateBeamOffset : CommandsScanner
	{
		/// <summary>
		/// -1 is the default for "no beam selected" and is sent unchanged when the caller leaves
		/// it.
		/// </summary>
		public Int32 nBeamSelect = -1;		
		public Int32 nOffsetX;
		public Int32 nOffsetY;

		protected override bool DoCommand()
		{
			Set("Command", "CompensateBeamOffset");
            Set("BeamSelect", nBeamSelect.ToString());
            Set("OffsetX", nOffsetX.ToString());
            Set("OffsetY", nOffsetY.ToString());

			return base.DoCommand();
		}
	}

    /// <summary>
	/// Defines the AlignmentUnitSetXPos command
	/// </summary>
	public class CommandScanner_AlignmentUnitSetXPos : CommandsScanner
	{
		public Int32 nBeamSelect = -1;		
		public Int32 nXPos;
		public Int32 nCompensated;

		protected override bool DoCommand()
		{
			Set("Command", "AlignmentUnitSetXPos");
            Set("BeamSelect", nBeamSelect.ToString());
            Set("XPos", nXPos.ToString());
            Set("Compensated", nCompensated.ToString());

			return base.DoCommand();
		}
	}

    /// <summary>
	/// Defines the AlignmentUnitSetYPos command
	/// </summary>
	public class CommandScanner_AlignmentUnitSetYPos : CommandsScanner
	{
		public Int32 nBeamSelect = -1;
		public Int32 nYPos;
		public Int32 nCompensated;

		protected override bool DoCommand()
		{
			Set("Command", "AlignmentUnitSetYPos");
            Set("BeamSelect", nBeamSelect.ToString());
            Set("YPos", nYPos.ToString());
            Set("Compensated", nCompensated.ToString());

			return base.DoCommand();
		}
	}

    /// <summary>
	/// Defines the AlignmentUnitSetHome command
	/// </summary>
	public class CommandScanner_AlignmentUnitSetHome : CommandsScanner
	{
		public Int32 nBeamSelect = -1;		

		protected override bool DoCommand()
		{
			Set("Command", "AlignmentUnitSetHome");
            Set("BeamSelect", nBeamSelect.ToString());

			return base.DoCommand();
		}
	}

    
    /// <summary>
	    /// Defines the SetDefaultDelayTime command
	    /// </summary>
	    public class CommandScanner_SetDefaultDelayTime : CommandsScanner
	    {
		      
		      public Int32 nChannelID = 0; // defines the adjust Channel ID

		      protected override bool DoCommand()
		      {
			        Set("Command", "SetDefaultDelayTime");
              // The channel ID is sent under the key "Value", not "ChannelID".
              Set("Value", nChannelID.ToString());
			        return base.DoCommand();
		      }
	    }

     /// <summary>
	    /// Defines the Offset Stage Pos command
	    /// </summary>
	    public class CommandScanner_OffsetStagePos : CommandsScanner
	    {

        public Int32 OffsetX; //int adjusting the stage in x-direction
        public Int32 OffsetY; //int adjusting the stage in y-direction

        protected override bool DoCommand()
        {
            Set("Command", "OffsetStagePos");
            Set("OffsetX", OffsetX.ToString());
            Set("OffsetY", OffsetY.ToString());

            return base.DoCommand();
        }
    }

}
