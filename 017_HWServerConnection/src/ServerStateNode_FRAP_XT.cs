/*
 * Models the FRAP XT state as a three-level tree. ServerStateNode_FRAP_XT owns a fixed child,
 * ServerStateNode_DefinitionStepXTList, created and attached in its constructor. That list holds
 * any number of ServerStateNode_DefinitionStepXT children through one dynamic connection and
 * creates each in CreateDynamicChildNode. The FRAP node also registers its own capability and
 * option entries: most CanDo entries are read-only, and the matching Is/Use entries are writable.
 */
namespace HWServerConnection
{
  /// <summary>
  /// One step record: the step type is read-only, while time and line count are writable; all three
  /// default to zero.
  /// </summary>
  public class ServerStateNode_DefinitionStepXT
    : ServerStateNode
  {
    public SoftwarePatterns.ITSubjectEntryReadOnly<int> StepType;
    public SoftwarePatterns.ITSubjectEntry<double> Time;
    public SoftwarePatterns.ITSubjectEntry<int> LineCount;

    public static string StaticNodeName
    {
      get { return "DefinitionStepXT"; }
    }

    public ServerStateNode_DefinitionStepXT()
      : base(ServerStateNode_DefinitionStepXT.StaticNodeName)
    {
      StepType = CreateConnectedEntry<int>("StepType", 0);
      Time = CreateConnectedEntry<double>("Time", 0.0d);
      LineCount = CreateConnectedEntry<int>("LineCount", 0);
    }
  }

  /// <summary>
  /// Has no entries of its own; its only content is the dynamic children connection for step nodes.
  /// </summary>
  public class ServerStateNode_DefinitionStepXTList
    : ServerStateNode
  {
    public static string StaticNodeName
    {
      get { return "DefinitionStepXTList"; }
    }

    public ServerStateNode_DefinitionStepXTList()
      : base(ServerStateNode_DefinitionStepXTList.StaticNodeName)
    {
      // The step node's StaticNodeName links this connection to the type that
      // CreateDynamicChildNode below returns.
      CreateDynamicChildrenConnection(ServerStateNode_DefinitionStepXT.StaticNodeName);
    }

    public override ServerStateNode CreateDynamicChildNode()
    {
      return new ServerStateNode_DefinitionStepXT();
    }
  }

  /// <summary>
  /// Entry fields here come in pairs: a read-only CanDo entry next to a writable Is or Use entry,
  /// as with CanDoFlyMode and IsFlyModeEnabled.
  /// </summary>
  public class ServerStateNode_FRAP_XT
    : ServerStateNode
  {
    public SoftwarePatterns.ITSubjectEntry<bool> IsFlyModeEnabled;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoFlyMode;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoZoomIn;
    public SoftwarePatterns.ITSubjectEntry<bool> IsZoomInEnabled;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoChangeFormat;
    public SoftwarePatterns.ITSubjectEntry<bool> IsChangeFormatEnabled;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoSetBackGrd1ChnToZero;
    public SoftwarePatterns.ITSubjectEntry<bool> IsSetBackGrd1ChnToZeroEnabled;

    public SoftwarePatterns.ITSubjectEntryReadOnly<int> CurrentFRAPStep;
    public SoftwarePatterns.ITSubjectEntry<bool> UseBleachPointInsteadOfROI;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoUseBleachPointInsteadOfROI;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoFRAPStepPrePost;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoFRAPStepBleach;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoFRAPStepTime;
    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoFRAPStepEvaluation;

    public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoFRAP_XT;

    /// <summary>
    /// A plain field set once in the constructor; unlike the dynamic children of the list, this
    /// child is a single fixed instance.
    /// </summary>
    public ServerStateNode_DefinitionStepXTList DefinitionStepList;

    public static string StaticNodeName
    {
      get { return "FRAP_XT"; }
    }

    public ServerStateNode_FRAP_XT()
      : base(ServerStateNode_FRAP_XT.StaticNodeName)
    {
      // The list is built and passed to CreateChildConnection before any entry is created, so
      // DefinitionStepList is set by the end of the constructor.
      DefinitionStepList = new ServerStateNode_DefinitionStepXTList();
      this.CreateChildConnection(DefinitionStepList);

      IsFlyModeEnabled = CreateConnectedEntry<bool>("IsFlyModeEnabled", false);
      CanDoFlyMode = CreateConnectedEntry<bool>("CanDoFlyMode", false);
      CanDoZoomIn = CreateConnectedEntry<bool>("CanDoZoomIn", false);
      IsZoomInEnabled = CreateConnectedEntry<bool>("IsZoomInEnabled", false);
      CanDoChangeFormat = CreateConnectedEntry<bool>("CanDoChangeFormat", false);
      IsChangeFormatEnabled = CreateConnectedEntry<bool>("IsChangeFormatEnabled", false);
      CanDoSetBackGrd1ChnToZero = CreateConnectedEntry<bool>("CanDoSetBackGrd1ChnToZero", false);
      IsSetBackGrd1ChnToZeroEnabled = CreateConnectedEntry<bool>("IsSetBackGrd1ChnToZeroEnabled", false);
      UseBleachPointInsteadOfROI = CreateConnectedEntry<bool>("UseBleachPointInsteadOfROI", false);
      CanDoUseBleachPointInsteadOfROI = CreateConnectedEntry<bool>("CanDoUseBleachPointInsteadOfROI", false);

      // CurrentFRAPStep is a read-only integer starting at 0, and each per-step capability flag
      // below starts as false.
      CurrentFRAPStep = CreateConnectedEntry<int>("CurrentFRAPStep", 0);
      CanDoFRAPStepPrePost = CreateConnectedEntry<bool>("CanDoFRAPStepPrePost", false);
      CanDoFRAPStepBleach = CreateConnectedEntry<bool>("CanDoFRAPStepBleach", false);
      CanDoFRAPStepTime = CreateConnectedEntry<bool>("CanDoFRAPStepTime", false);
      CanDoFRAPStepEvaluation = CreateConnectedEntry<bool>("CanDoFRAPStepEvaluation", false);

      // CanDoFRAP_XT defaults to false like the other capability flags.
      CanDoFRAP_XT = CreateConnectedEntry<bool>("CanDoFRAP_XT", false);
    }
  }
}
