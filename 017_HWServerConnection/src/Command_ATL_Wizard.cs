/*
 * Defines the concrete ATL commands. Each subclass keeps its arguments in public fields. In
 * DoCommand it copies any extra arguments into attributes of its own ATL document, then calls
 * SendATLServerCmd with a server command name and one integer, usually a block ID or a mode value.
 * Wizard activation commands map a bActivate flag either to a specific EATLUIMode or to
 * atl_UI_ATLHasNoGUI. Commands that start or stop blocks first register the wanted scan state with
 * ScanStateChecker and only then send. Each DoCommand here returns true, and the success value of
 * Send is not passed on.
 */
using System;
using System.Xml;
using TCSLIB;

namespace HWServerConnection
{
  /// <summary>
  /// activate the requested wizard
  /// </summary>
  public class Command_Wizard : Command_ATL
  {
    /// <summary>
    /// ATLMode is cast to its integer and sent as Attribute, so any EATLUIMode, including
    /// atl_UI_ATLHasNoGUI, can be requested through this one class.
    /// </summary>
    protected override bool DoCommand()
    {
      SendATLServerCmd("ATL_Activate_ATL_Mode", (int)ATLMode);
      return true;
    }
    /// <summary>
    /// Must be set before the command runs; left unset it holds the enum default and sends 0.
    /// </summary>
    public EATLUIMode ATLMode;
  }

  /// <summary>
  /// activate the wizard by mode already set
  /// </summary>
  public class Command_ATL_Activate : Command_ATL
  {
    protected override bool DoCommand()
    {
      // Sends mode value 1 under the same server command name that the other activation commands
      // use.
      SendATLServerCmd("ATL_Activate_ATL_Mode", 1);
      return true;
    }
  }

  public class Command_ATL_SetSubMode : Command_ATL
  {
    protected override bool DoCommand()
    {
      // Uses a separate server command, ATL_Set_ATL_Sub_Mode, but the sub mode is typed as
      // EATLUIMode and cast to int in the same way as the main mode.
      SendATLServerCmd("ATL_Set_ATL_Sub_Mode", (int)eATLSubMode);
      return true;
    }
    public EATLUIMode eATLSubMode;
  }

  /// <summary>
  /// activate the electrophysiology wizard
  /// </summary>
  public class Command_ATL_ActivateElectrophysiology : Command_ATL
  {
    protected override bool DoCommand()
    {
      SendATLServerCmd("ATL_Activate_ATL_Mode", (int)TCSLIB.EATLUIMode.eATLUIModeElectroPhysiology);
      return true;
    }
  }

  /// <summary>
  /// activate the matrix screener wizard
  /// </summary>
  public class Command_ATL_ActivateMatrixScreener : Command_ATL
  {
    protected override bool DoCommand()
    {
      SendATLServerCmd("ATL_Activate_ATL_Mode", (int)TCSLIB.EATLUIMode.eATLUIModeMatrixScreener);
      return true;
    }
  }

  /// <summary>
  /// activate or deactivate the non ATL sequential wizard
  /// </summary>
  public class Command_ActivateNonATLSequential : Command_ATL
  {
    /// <summary>
    /// The same true/false mapping is repeated in every Command_Activate...Wizard class below; only
    /// the EATLUIMode chosen for true differs from class to class.
    /// </summary>
    protected override bool DoCommand()
    {
      EATLUIMode eMode = bActivate ? EATLUIMode.eATLUIModeSequential : EATLUIMode.atl_UI_ATLHasNoGUI;  // if not activated, we deactivate all wizards
      SendATLServerCmd("ATL_Activate_ATL_Mode", (int)eMode);
      return true;
    }
    /// <summary>
    /// Defaults to false, so running the command without setting the flag sends the deactivating
    /// mode.
    /// </summary>
    public bool bActivate;
  }

  /// <summary>
  /// activate or deactivate cell manipulation wizard
  /// </summary>
  public class Command_ActivateCellManipulation : Command_ATL
  {
    protected override bool DoCommand()
    {
      EATLUIMode eMode = bActivate ? EATLUIMode.eATLUIModeCellManipulation : EATLUIMode.atl_UI_ATLHasNoGUI;  // if not activated, we deactivate all wizards
      SendATLServerCmd("ATL_Activate_ATL_Mode", (int)eMode);
      return true;
    }
    /// <summary>
    /// Same default as the other bActivate flags: an unset flag sends atl_UI_ATLHasNoGUI.
    /// </summary>
    public bool bActivate;
  }

  /// <summary>
  /// activate or deactivate FRAP wizard
  /// </summary>
  public class Command_ActivateFRAPWizard : Command_ATL
  {
    protected override bool DoCommand()
    {
      EATLUIMode eMode = bActivate ? EATLUIMode.eATLUIModeWizardFRAP : EATLUIMode.atl_UI_ATLHasNoGUI;  // if not activated, we deactivate all wizards
      SendATLServerCmd("ATL_Activate_ATL_Mode", (int)eMode);
      return true;
    }
    public bool bActivate;
  }

  /// <summary>
  /// activate or deactivate FRAP XT wizard
  /// </summary>
  public class Command_ActivateFRAPXTWizard : Command_ATL
  {
    protected override bool DoCommand()
    {
      EATLUIMode eMode = bActivate ? EATLUIMode.eATLUIModeWizardFRAP_XT : EATLUIMode.atl_UI_ATLHasNoGUI;  // if not activated, we deactivate all wizards
      SendATLServerCmd("ATL_Activate_ATL_Mode", (int)eMode);
      return true;
    }
    public bool bActivate;
  }
  /// <summary>
  /// activate or deactivate FRET_AB wizard
  /// </summary>
  public class Command_ActivateFRET_AB_Wizard : Command_ATL
  {
    protected override bool DoCommand()
    {
      EATLUIMode eMode = bActivate ? EATLUIMode.eATLUIModeWizardFRET_AB : EATLUIMode.atl_UI_ATLHasNoGUI;  // if not activated, we deactivate all wizards
      SendATLServerCmd("ATL_Activate_ATL_Mode", (int)eMode);
      return true;
    }
    public bool bActivate;
  }

  /// <summary>
  /// activate or deactivate FRET_SE wizard
  /// </summary>
  public class Command_ActivateFRET_SE_Wizard : Command_ATL
  {
    protected override bool DoCommand()
    {
      EATLUIMode eMode = bActivate ? EATLUIMode.eATLUIModeWizardFRET_SE : EATLUIMode.atl_UI_ATLHasNoGUI;  // if not activated, we deactivate all wizards
      SendATLServerCmd("ATL_Activate_ATL_Mode", (int)eMode);
      return true;
    }
    public bool bActivate;
  }

  /// <summary>
  /// activate or deactivate FCS wizard
  /// </summary>
  public class Command_ActivateFCSWizard : Command_ATL
  {
    protected override bool DoCommand()
    {
      EATLUIMode eMode = bActivate ? EATLUIMode.eATLUIModeWizardFCS : EATLUIMode.atl_UI_ATLHasNoGUI;  // if not activated, we deactivate all wizards
      SendATLServerCmd("ATL_Activate_ATL_Mode", (int)eMode);
      return true;
    }
    public bool bActivate;
  }

  /// <summary>
  /// activate or deactivate FLIM wizard
  /// </summary>
  public class Command_ActivateFLIMWizard : Command_ATL
  {
    protected override bool DoCommand()
    {
      EATLUIMode eMode = bActivate ? EATLUIMode.eATLUIModeWizardFLIM : EATLUIMode.atl_UI_ATLHasNoGUI;  // if not activated, we deactivate all wizards
      SendATLServerCmd("ATL_Activate_ATL_Mode", (int)eMode);
      return true;
    }
    public bool bActivate;
  }

  /// <summary>
  /// activate or deactivate GIST wizard
  /// </summary>
  public class Command_ActivateGISTWizard : Command_ATL
  {
    protected override bool DoCommand()
    {
      EATLUIMode eMode = bActivate ? EATLUIMode.eATLUIModeWizardGIST : EATLUIMode.atl_UI_ATLHasNoGUI;  // if not activated, we deactivate all wizards
      SendATLServerCmd("ATL_Activate_ATL_Mode", (int)eMode);
      return true;
    }
    public bool bActivate;
  }

  /// <summary>
  /// as long as a block has not been applied, some modification should be possible but not all needed. This command resets the block and copies everything from the running block to your current block.
  /// </summary>
  public class Command_ATL_PrepareCurrentBlock : Command_ATL
  {
    protected override bool DoCommand()
    {
      // Sends 0 as Attribute; the server command name alone selects the action.
      SendATLServerCmd("ATL_PrepareCurrentBlock", 0);
      return true;
    }
  }

  public class Command_ATL_ApplyCurrentBlock : Command_ATL
  {
    protected override bool DoCommand()
    {
      // Also sends 0, so no block ID is passed and the server picks the block from the command
      // name.
      SendATLServerCmd("ATL_ApplyCurrentBlock", 0);
      return true;
    }
  }

  /// <summary>
  /// deactivate all ATL features
  /// </summary>
  public class Command_ATL_Disable : Command_ATL
  {
    protected override bool DoCommand()
    {
      // Sends mode value 0, where Command_ATL_Activate sends 1 under the same command name.
      SendATLServerCmd("ATL_Activate_ATL_Mode", 0);
      return true;
    }
  }

  public class Command_ATL_Block_Load_From_XML : Command_ATL
  {
    protected override bool DoCommand()
    {
      // Set runs before SendATLServerCmd, so these attributes end up beside Command and Attribute
      // in the same ATL element. When the object is reused, SetAttribute overwrites them rather
      // than duplicating them.
      Set("FileName", FileName);
      Set("CreateNewInstedOfReplace", CreateNewInstedOfReplace.ToString());
      Set("ElementIDAfterLoadedBlock", ElementIDAfterLoadedBlock.ToString());
      // ID is cast from uint to int for Attribute; in an unchecked context, values above
      // int.MaxValue wrap negative, for example 4294967295 becomes -1.
      SendATLServerCmd("ATL_Block_Load_From_XML", (int)ID);
      return true;
    }
    public uint ID;
    public string FileName;
    public uint CreateNewInstedOfReplace;
    public uint ElementIDAfterLoadedBlock;
  }


  /// <summary>
  /// Saves an ATL block to an XML file.
  /// </summary>
  public class Command_ATL_Block_Save_From_XML : Command_ATL
  {
    protected override bool DoCommand()
    {
      Set("FileName", FileName);
      // Sends the server command ATL_Block_Save_To_XML, with the block ID as Attribute and the
      // target path in FileName.
      SendATLServerCmd("ATL_Block_Save_To_XML", (int)ID);
      return true;
    }
    public uint ID;
    public string FileName;
  }

  public class Command_ATL_Block_Delete_File : Command_ATL
  {
    protected override bool DoCommand()
    {
      Set("FileName", FileName);
      // Same layout as the save command: FileName as its own attribute and ID as Attribute.
      SendATLServerCmd("ATL_Block_Delete_File", (int)ID);
      return true;
    }
    public uint ID;
    public string FileName;
  }


  public class Command_ATL_Block_Create : Command_ATL
  {
    protected override bool DoCommand()
    {
      // The block type enum is sent as its integer value; this command carries no block ID.
      SendATLServerCmd("ATL_Block_Create", (int)Type);
      return true;
    }
    public EATLBlockType Type;
  }

  /// <summary>
  /// Activates a ATL block and makes it the current block.
  /// </summary>
  public class Command_ATL_Block_Activate : Command_ATL
  {
    protected override bool DoCommand()
    {
      // The block ID travels as Attribute through the same uint-to-int cast as the other block
      // commands.
      SendATLServerCmd("ATL_Block_Activate", (int)ID);
      return true;
    }
    public uint ID;
  }

  /// <summary>
  /// Deletes an existing ATL block.
  /// </summary>
  public class Command_ATL_Block_Delete : Command_ATL
  {
    protected override bool DoCommand()
    {
      SendATLServerCmd("ATL_Block_Delete", (int)ID);
      return true;
    }
    public uint ID;
  }

  /// <summary>
  /// FCS wizard only <br />
  /// send an CAMRequestToChangeAOTFValue command <br />
  /// with ID of the requesting wizard <br />
  /// with Sequence of the FCS bleach sequence for which the intensity shall be changed <br />
  /// with LightSourceQualifier identifying the light source for which the intensity shall be changed<br />
  /// with Wavelength identifying the wavelength for which the intensity shall be changed<br />
  /// with Intensity as new intensity to set in the specified light source for the specified wavelength<br />
  /// 
  /// </summary>
  public class Command_ATL_CAMRequestToChangeAOTFValue : Command_ATL
  {
    protected override bool DoCommand()
    {
      // Each integer is written as decimal text in its own attribute, while Attribute holds the
      // requesting wizard ID.
      Set("Sequence", nSequence.ToString());
      Set("LightSource", nLightSourceQualifier.ToString());
      Set("Wavelength", nWaveLength.ToString());
      // Uses the invariant culture, so the decimal separator does not depend on the client's
      // regional settings.
      Set("Intensity", dblValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
      SendATLServerCmd("ATL_CAMRequestToChangeAOTFValue", (int)ID);
      return true;
    }
    public uint ID;
    public int nSequence;
    public int nLightSourceQualifier;
    public int nWaveLength;
    public double dblValue;
  }

  public class Command_ATL_CAMRequestToContinueWithFCSBleaching : Command_ATL
  {
    protected override bool DoCommand()
    {
      // bSkipFCSPoints is encoded as "1" or "0", the same encoding as the base class's bool Set
      // overload.
      Set("SkipFCSPoints", bSkipFCSPoints ? "1" : "0");
      SendATLServerCmd("ATL_CAMRequestToContinueWithFCSBleaching", (int)ID);
      return true;
    }
    public uint ID;
    public bool bSkipFCSPoints;
  }

  public class Command_ATL_UserRequestToStopFCSBleaching : Command_ATL
  {
    protected override bool DoCommand()
    {
      // Only the wizard ID is sent; no further attributes are set.
      SendATLServerCmd("ATL_UserRequestToStopFCSBleaching", (int)ID);
      return true;
    }
    public uint ID;
  }

  /// <summary>
  /// starts the current block
  /// </summary>
  public class Command_ATL_Block_RunBlock : Command_ATL
  {
    protected override bool DoCommand()
    {
      // The wanted scan state is registered with ScanStateChecker before the server command goes
      // out. The stop commands below set eState_Off at the same point.
      ScanStateChecker.Instance.SetNewWantedState(eScanState.eState_Running);
      SendATLServerCmd("ATL_Block_RunBlock", (int)ID);
      return true;
    }

    public uint ID;

    /// <summary>
    /// Write-only property. The value is mapped through
    /// Command_StartAcquiring_Base.GetCurrentExperimentID, and the mapped ID is stored as
    /// CurrentDCObjectID, so it must be set before DoCommand runs.
    /// </summary>
    public int CurrentDCObjectID
    {
      set
      {
        int ACSequentialID = Command_StartAcquiring_Base.GetCurrentExperimentID(value);
        Set("CurrentDCObjectID", ACSequentialID.ToString());
      }
    }

    /// <summary>
    /// Writes the same CurrentDCObjectID attribute without mapping, so whichever of the two setters
    /// runs last decides what is sent.
    /// </summary>
    public int ExactCurrentDCObjectID
    {
      set
      {
        int ACExperiment = value;
        Set("CurrentDCObjectID", ACExperiment.ToString());
      }
    }
  }

  /// <summary>
  /// Inherits ID and both CurrentDCObjectID setters from Command_ATL_Block_RunBlock but replaces
  /// DoCommand, so it sends ATL_FLIM_StartMeasurement instead of ATL_Block_RunBlock.
  /// </summary>
  public class Command_ATL_FLIM_StartMeasurement : Command_ATL_Block_RunBlock
  {
    protected override bool DoCommand()
    {
      ScanStateChecker.Instance.SetNewWantedState(eScanState.eState_Running);
      // bRunTest is sent as 1 or 0 in RunTest; false, the field default, sends 0.
      int nValue = bRunTest ? 1 : 0;
      Set("RunTest", nValue.ToString());
      SendATLServerCmd("ATL_FLIM_StartMeasurement", (int)ID);
      return true;
    }
    public bool bRunTest;
  }

  /// <summary>
  /// starts a special matrix screener block 
  /// </summary>
  public class Command_ATL_Block_StartMatrixScreener : Command_ATL_Block_RunBlock
  {
    protected override bool DoCommand()
    {
      // Follows the same order as RunBlock: the wanted state first, then the send with ID as
      // Attribute.
      ScanStateChecker.Instance.SetNewWantedState(eScanState.eState_Running);
      SendATLServerCmd("ATL_Block_StartMatrixScreener", (int)ID);
      return true;
    }
  }

  public class Command_ATL_Block_StartMatrixScreenerTestAF : Command_ATL_Block_RunBlock
  {
    protected override bool DoCommand()
    {
      ScanStateChecker.Instance.SetNewWantedState(eScanState.eState_Running);
      Set("AFSliceCount", nAFSliceCount.ToString());
      // Formats the scan range with ParameterSafeArchive.Culture, while the other doubles in this
      // file use the invariant culture.
      Set("AFScanRange", dblScanRange.ToString(SoftwarePatterns.ParameterSafeArchive.Culture));
      SendATLServerCmd("ATL_Block_StartMatrixScreenerTestAF", (int)ID);
      return true;
    }
    /// <summary>
    /// These defaults are sent unchanged unless the caller overrides them before running the
    /// command.
    /// </summary>
    public int nAFSliceCount = 11;
    public double dblScanRange = 0.00001;
  }

  public class Command_ATL_Block_StartGISTPreview : Command_ATL_Block_RunBlock
  {
    protected override bool DoCommand()
    {
      ScanStateChecker.Instance.SetNewWantedState(eScanState.eState_Running);
      // bUseROIScan is encoded as 1 or 0 in UseROIScan and sent together with the block ID.
      int nValue = bUseROIScan ? 1 : 0;
      Set("UseROIScan", nValue.ToString());
      SendATLServerCmd("ATL_Block_StartGISTPreview", (int)ID);
      return true;
    }
    public bool bUseROIScan;
  }

  public class Command_ATL_Block_Pause : Command_ATL
  {
    protected override bool DoCommand()
    {
      // Pause sends 0 and leaves the wanted scan state untouched, unlike the start and stop
      // commands.
      SendATLServerCmd("ATL_Block_Pause", 0);
      return true;
    }

  }

  public class Command_ATL_Block_StopAllBlocks : Command_ATL
  {
    protected override bool DoCommand()
    {
      // Setting eState_Off before the send mirrors the start commands, which set eState_Running.
      ScanStateChecker.Instance.SetNewWantedState(eScanState.eState_Off);
      SendATLServerCmd("ATL_Block_StopAllBlocks", 0);
      return true;
    }

  }

  public class Command_ATL_Block_StopRunningBlockOnly : Command_ATL
  {
    protected override bool DoCommand()
    {
      // Registers the same wanted state as StopAllBlocks; only the server command name differs.
      ScanStateChecker.Instance.SetNewWantedState(eScanState.eState_Off);
      SendATLServerCmd("ATL_Block_StopRunningBlockOnly", 0);
      return true;
    }

  }

  #region Wizard step commands

  /// <summary>
  /// Base class for all commands calling wizards step changes
  /// </summary>
  public class CommandChangeWizardStep : Command_ATL
  {
    /// <summary>
    /// Every ...ActivateDefinitionStep subclass below sends BlockID as Attribute and Step in a Step
    /// attribute. This class itself adds no DoCommand.
    /// </summary>
    public uint BlockID;
    public int Step;
  }

  public class Command_ATL_FRAP_ActivateDefinitionStep : CommandChangeWizardStep
  {
    protected override bool DoCommand()
    {
      // Step is written as decimal text before the send; for example, Step 2 gives Step="2" next
      // to an Attribute holding BlockID.
      Set("Step", Step.ToString());
      SendATLServerCmd("ATL_FRAP_ActivateDefinitionStep", (int)BlockID);
      return true;
    }
  }

  /// <summary>
  /// Adds new post bleach definition to the current block  <br />
  /// note: for online FRAP experiments：this command also implies new bleach block insertion.
  /// </summary>
  public class Command_ATL_FRAP_AddNewPostBleach : Command_ATL
  {
    protected override bool DoCommand()
    {
      // Sends 0 as Attribute, so the server applies this to its current block.
      SendATLServerCmd("ATL_FRAP_AddNewPostBleach", 0);
      return true;
    }
  }

  public class Command_ATL_FRAP_RemovePostBleach : Command_ATL
  {
    protected override bool DoCommand()
    {
      // The step enum to remove is sent as its integer in Attribute; no block ID is passed.
      SendATLServerCmd("ATL_FRAP_RemovePostBleach", (int)eRemoveStep);
      return true;
    }
    public EFRAPDefinitionStep eRemoveStep;
  }

  public class Command_ATL_FRAP_XT_ActivateDefinitionStep : CommandChangeWizardStep
  {
    protected override bool DoCommand()
    {
      Set("Step", Step.ToString());
      SendATLServerCmd("ATL_FRAP_XT_ActivateDefinitionStep", (int)BlockID);
      return true;
    }
  }

  public class Command_ATL_FRET_AB_ActivateDefinitionStep : CommandChangeWizardStep
  {
    protected override bool DoCommand()
    {
      Set("Step", Step.ToString());
      SendATLServerCmd("ATL_FRET_AB_ActivateDefinitionStep", (int)BlockID);
      return true;
    }
  }

  public class Command_ATL_FRET_SE_ActivateDefinitionStep : CommandChangeWizardStep
  {
    protected override bool DoCommand()
    {
      Set("Step", Step.ToString());
      SendATLServerCmd("ATL_FRET_SE_ActivateDefinitionStep", (int)BlockID);
      return true;
    }
  }

  public class Command_ATL_FCS_ActivateDefinitionStep : CommandChangeWizardStep
  {
    protected override bool DoCommand()
    {
      Set("Step", Step.ToString());
      SendATLServerCmd("ATL_FCS_ActivateDefinitionStep", (int)BlockID);
      return true;
    }
  }

  public class Command_ATL_FLIM_ActivateDefinitionStep : CommandChangeWizardStep
  {
    protected override bool DoCommand()
    {
      Set("Step", Step.ToString());
      SendATLServerCmd("ATL_FLIM_ActivateDefinitionStep", (int)BlockID);
      return true;
    }
  }

  public class Command_ATL_FLIM_ActivateMicroFLIM : Command_ATL
  {
    protected override bool DoCommand()
    {
      // bActivate is encoded as 1 or 0 in the Activate attribute, with BlockID as Attribute.
      int nValue = bActivate ? 1 : 0;
      Set("Activate", nValue.ToString());
      SendATLServerCmd("ATL_FLIM_ActivateMicroFLIM", (int)BlockID);
      return true;
    }
    public uint BlockID;
    public bool bActivate;
  }

  public class Command_ATL_GIST_ActivateDefinitionStep : CommandChangeWizardStep
  {
    protected override bool DoCommand()
    {
      Set("Step", Step.ToString());
      SendATLServerCmd("ATL_GIST_ActivateDefinitionStep", (int)BlockID);
      return true;
    }
  }

  public class Command_ATL_WellPlateScreening_ActivateDefinitionStep : CommandChangeWizardStep
  {
    protected override bool DoCommand()
    {
      Set("Step", Step.ToString());
      SendATLServerCmd("ATL_WellPlateScreening_ActivateDefinitionStep", (int)BlockID);
      return true;
    }
  }

  public class Command_ATL_WellPlateScreening_SetCurrentXYZPos : Command_ATL
  {
    protected void SetAttributes()
    {
      // All six values are sent as decimal text. Fields left at their defaults send -1 for the
      // matrix and element coordinates and 0 for the index and the mode.
      Set("MeasuredElementPosIndex", MeasuredElementPosIndex.ToString());
      Set("AlignZUseMode", AlignZUseMode.ToString());
      Set("MatrixRow", MatrixRow.ToString());
      Set("MatrixCol", MatrixCol.ToString());
      Set("ElementRow", ElementRow.ToString());
      Set("ElementCol", ElementCol.ToString());
    }

    protected override bool DoCommand()
    {
      // Attributes are filled before the send so that they are part of the serialized document.
      SetAttributes();
      SendATLServerCmd("ATL_WellPlateScreening_SetCurrentXYZPos", (int)BlockID);
      return true;
    }
    public uint BlockID;
    /// <summary>
    /// Each coordinate defaults to -1 and is sent as "-1" when the caller leaves it unchanged.
    /// </summary>
    public int MatrixRow = -1;
    public int MatrixCol = -1;
    public int ElementRow = -1;
    public int ElementCol = -1;
    public int MeasuredElementPosIndex;
    public int AlignZUseMode;
  }

  public class Command_ATL_WellPlateScreening_SetCurrentZPos : Command_ATL
  {
    protected void SetAttributes()
    {
      // Same four coordinates as SetCurrentXYZPos, without the position index and Z mode.
      Set("MatrixRow", MatrixRow.ToString());
      Set("MatrixCol", MatrixCol.ToString());
      Set("ElementRow", ElementRow.ToString());
      Set("ElementCol", ElementCol.ToString());
    }

    protected override bool DoCommand()
    {
      SetAttributes();
      SendATLServerCmd("ATL_WellPlateScreening_SetCurrentZPos", (int)BlockID);
      return true;
    }
    public uint BlockID;
    public int MatrixRow = -1;
    public int MatrixCol = -1;
    public int ElementRow = -1;
    public int ElementCol = -1;
  }

  public class Command_ATL_WellPlateScreening_MoveToElement : Command_ATL
  {
    protected void SetAttributes()
    {
      // Writes the target matrix and element coordinates; unset fields go out as "-1".
      Set("MatrixRow", MatrixRow.ToString());
      Set("MatrixCol", MatrixCol.ToString());
      Set("ElementRow", ElementRow.ToString());
      Set("ElementCol", ElementCol.ToString());
    }

    protected override bool DoCommand()
    {
      SetAttributes();
      SendATLServerCmd("ATL_WellPlateScreening_MoveToElement", (int)BlockID);
      return true;
    }
    public uint BlockID;
    public int MatrixRow = -1;
    public int MatrixCol = -1;
    public int ElementRow = -1;
    public int ElementCol = -1;
  }

  public class Command_ATL_WellPlateScreening_EnableElement : Command_ATL
  {
    protected void SetAttributes()
    {
      Set("MatrixRow", MatrixRow.ToString());
      Set("MatrixCol", MatrixCol.ToString());
      Set("ElementRow", ElementRow.ToString());
      Set("ElementCol", ElementCol.ToString());
      // Enabled is an int, so it is sent as its number rather than as the "1"/"0" text used for
      // bools elsewhere.
      Set("Enabled", Enabled.ToString());
    }

    protected override bool DoCommand()
    {
      SetAttributes();
      SendATLServerCmd("ATL_WellPlateScreening_EnableElement", (int)BlockID);
      return true;
    }

    public uint BlockID;
    public int MatrixRow = -1;
    public int MatrixCol = -1;
    public int ElementRow = -1;
    public int ElementCol = -1;
    public int Enabled;
  }

  public class Command_ATL_WellPlateScreening_SetTemplate : Command_ATL
  {
    protected override bool DoCommand()
    {
      // The counts are sent as integers. The four distances go through the invariant culture, so
      // 0.5 is sent as "0.5" whatever the regional settings.
      Set("MatrixRows", MatrixRows.ToString());
      Set("MatrixCols", MatrixCols.ToString());
      Set("ElementRows", ElementRows.ToString());
      Set("ElementCols", ElementCols.ToString());
      Set("MatrixDistanceX", MatrixDistanceX.ToString(System.Globalization.CultureInfo.InvariantCulture));
      Set("MatrixDistanceY", MatrixDistanceY.ToString(System.Globalization.CultureInfo.InvariantCulture));
      Set("ElementDistanceX", ElementDistanceX.ToString(System.Globalization.CultureInfo.InvariantCulture));
      Set("ElementDistanceY", ElementDistanceY.ToString(System.Globalization.CultureInfo.InvariantCulture));
      SendATLServerCmd("ATL_WellPlateScreening_SetTemplate", (int)BlockID);
      return true;
    }

    public uint BlockID;
    public int MatrixRows;
    public int MatrixCols;
    public int ElementRows;
    public int ElementCols;
    public double MatrixDistanceX;
    public double MatrixDistanceY;
    public double ElementDistanceX;
    public double ElementDistanceY;
    public XmlDocument DisabledElements;
  }

  public class Command_ATL_WellPlateScreening_SetDefinitionMatrix : Command_ATL
  {
    protected override bool DoCommand()
    {
      // Removes the element imported on this object's previous run, so reusing the object does not
      // stack definitions under m_Root.
      if (m_Definition != null)
      {
        m_Root.RemoveChild(m_Definition);
      }
      if (Definition != null)
      {
        // ImportNode with deep set to true copies the caller's whole root element into m_Doc,
        // because a node owned by another XmlDocument cannot be appended directly. The caller's
        // document is not changed.
        m_Definition = (XmlElement)m_Doc.ImportNode(Definition.DocumentElement, true);
        m_Root.AppendChild(m_Definition);
      }
      // UseAutofocusMatrix is encoded as "1" or "0" in the AFMatrix attribute.
      UInt32 uValue = UseAutofocusMatrix ? (uint)1 : (uint)0;
      Set("AFMatrix", uValue.ToString());
      SendATLServerCmd("ATL_WellPlateScreening_SetDefinitionMatrix", (int)BlockID);
      return true;
    }

    public uint BlockID;
    public bool UseAutofocusMatrix;
    public XmlDocument Definition;
    /// <summary>
    /// Tracks the node currently inside m_Root so that the next run can remove it.
    /// </summary>
    protected XmlElement m_Definition;
  }

  public class Command_ATL_FP6_SetMultiPositionDefinition : Command_ATL
  {
    protected override bool DoCommand()
    {
      if (m_Definition != null)
      {
        // Same replace-on-reuse step as in SetDefinitionMatrix: the previously imported definition
        // is removed before a new one is appended.
        m_Root.RemoveChild(m_Definition);
      }
      if (Definition != null)
      {
        m_Definition = (XmlElement)m_Doc.ImportNode(Definition.DocumentElement, true);
        m_Root.AppendChild(m_Definition);
      }
      SendATLServerCmd("ATL_FP6_SetMultiPositionDefinition", (int)BlockID);
      return true;
    }
    public uint BlockID;
    public XmlDocument Definition;
    protected XmlElement m_Definition;
  }
  #endregion
}
