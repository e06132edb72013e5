using System;

namespace HWServerConnection
{
  /// <summary>
  /// Base of the acquisition commands (root element "Acquire"). The scan writes into the
  /// experiment that holds CurrentDCObjectID.
  /// </summary>
  public class Command_StartAcquiring_Base : CommandHWServer
  {
    protected Command_StartAcquiring_Base(string CommandName)
      : base("Acquire")
    {
      m_bInit = true;
      Set("Command", CommandName);
    }

    /// <summary>
    /// Data container element the scan belongs to; the experiment holding it is sent, unless
    /// DoNotLookForExperiment is set.
    /// </summary>
    public int CurrentDCObjectID;

    /// <summary>
    /// Send CurrentDCObjectID as it is.
    /// </summary>
    public bool DoNotLookForExperiment;

    /// <summary>
    /// The scan state the command asks for, or null for none.
    /// </summary>
    protected virtual eScanState? WantedState
    {
      get { return null; }
    }

    /// <summary>
    /// The experiment that holds the element (the element itself if it is one); 0 if there is
    /// none.
    /// </summary>
    public static int GetCurrentExperimentID(int DCObjectID)
    {
      try
      {
        TaldeVel.DataContainerClient Client = TaldeVel.DataContainerClient.Instance();
        int ID = DCObjectID;
        while (ID != 0 && !(Client.GetFactory().GetElement(ID) is TaldeVel.DMExperiment))
          ID = Client.GetParentElementID(ID);
        return ID;
      }
      catch (Exception ex)
      {
        SoftwarePatterns.DebugSystem.Trace(ex.ToString());
      }
      return 0;
    }

    /// <summary>
    /// Runs the command only while the server does not scan.
    /// </summary>
    public bool DoIfScanIdle()
    {
      if (ServerStateNode_Root.Instance.Acquire.ScanState.Value != (int)TCSLIB.EScanState.eScanIdle)
        return false;

      return Do();
    }

    protected override bool DoCommand()
    {
      int DCObjectID = DoNotLookForExperiment ? CurrentDCObjectID : GetCurrentExperimentID(CurrentDCObjectID);
      Set("CurrentDCObjectID", DCObjectID.ToString());

      if (WantedState.HasValue)
        ScanStateChecker.Instance.SetNewWantedState(WantedState.Value);

      return Send();
    }
  }

  /// <summary>
  /// Starts a series acquisition
  /// </summary>
  public class Command_StartAcquiring : Command_StartAcquiring_Base
  {
    public Command_StartAcquiring() : base("StartAcquiring") { }

    protected override eScanState? WantedState { get { return eScanState.eState_Running; } }
  }

  /// <summary>
  /// Starts a live (continuous) acquisition
  /// </summary>
  public class Command_StartLiveAcquiring : Command_StartAcquiring_Base
  {
    public Command_StartLiveAcquiring() : base("StartLiveAcquiring") { }

    protected override eScanState? WantedState { get { return eScanState.eState_Running; } }
  }

  /// <summary>
  /// Captures one frame
  /// </summary>
  public class Command_CaptureSingleFrame : Command_StartAcquiring_Base
  {
    public Command_CaptureSingleFrame() : base("CaptureSingleFrame") { }

    /// <summary>
    /// The frame is stored as a single image of its own.
    /// </summary>
    public bool bIsSingleImageCapture;

    protected override eScanState? WantedState { get { return eScanState.eState_Running; } }

    protected override bool DoCommand()
    {
      Set("IsSingleImageCapture", bIsSingleImageCapture);
      return base.DoCommand();
    }
  }

  /// <summary>
  /// Starts the auto focus
  /// </summary>
  public class Command_StartAutoFocus : Command_StartAcquiring_Base
  {
    public Command_StartAutoFocus() : base("StartAutoFocus") { }

    protected override eScanState? WantedState { get { return eScanState.eState_Running; } }
  }

  /// <summary>
  /// Stops any acquisition
  /// </summary>
  public class Command_StopAcquiring : Command_StartAcquiring_Base
  {
    public Command_StopAcquiring() : base("StopAcquiring") { }

    protected override eScanState? WantedState { get { return eScanState.eState_Off; } }
  }

  /// <summary>
  /// Pauses a running series or resumes a paused one
  /// </summary>
  public class Command_ToggleInSeriesPause : Command_StartAcquiring_Base
  {
    public Command_ToggleInSeriesPause() : base("ToggleInSeriesPause") { }
  }

  /// <summary>
  /// Drops the setting changes made during an in-series pause
  /// </summary>
  public class Command_UndoInSeriesPauseChanges : Command_StartAcquiring_Base
  {
    public Command_UndoInSeriesPauseChanges() : base("UndoInSeriesPauseChanges") { }
  }

  /// <summary>
  /// Starts the live scan during an in-series pause
  /// </summary>
  public class Command_StartInSeriesPauseLiveScan : Command_StartAcquiring_Base
  {
    public Command_StartInSeriesPauseLiveScan() : base("StartInSeriesPauseLiveScan") { }
  }

  /// <summary>
  /// Stops the live scan of an in-series pause
  /// </summary>
  public class Command_StopInSeriesPauseLiveScan : Command_StartAcquiring_Base
  {
    public Command_StopInSeriesPauseLiveScan() : base("StopInSeriesPauseLiveScan") { }
  }

  /// <summary>
  /// Exports an image with the server's data exporter
  /// </summary>
  public class Command_ExportWithDataExporter : CommandHWServer
  {
    public Command_ExportWithDataExporter()
      : base("Acquire")
    {
      m_bInit = true;
    }

    public int parentID;
    public int imageID;
    public bool deleteAfterExport;
    /// <summary>
    /// Folder to export into; empty for the server's export folder.
    /// </summary>
    public string optionalExperimentBasePath = "";
    public string optionalFileNamePrefix = "";

    protected override bool DoCommand()
    {
      Set("Command", "ExportWithDataExporter");
      Set("ParentID", parentID.ToString());
      Set("ImageID", imageID.ToString());
      Set("DeleteAfterExport", deleteAfterExport);
      Set("ExperimentBasePath", optionalExperimentBasePath);
      Set("FileNamePrefix", optionalFileNamePrefix);
      return Send();
    }
  }
}
