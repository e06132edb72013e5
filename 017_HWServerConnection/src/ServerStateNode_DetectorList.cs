/*
 * Holds the detector list: five read-only spectrum entries with non-zero defaults, plus one
 * dynamic children connection named after the detector node. CreateDynamicChildNode returns a new
 * ServerStateNode_Detector for each child.
 */
namespace HWServerConnection
{
  public class ServerStateNode_DetectorList
    : ServerStateNode
  {
    public SoftwarePatterns.ITSubjectEntryReadOnly<double> DetectionSpectrumBegin;
    public SoftwarePatterns.ITSubjectEntryReadOnly<double> DetectionSpectrumEnd;
    public SoftwarePatterns.ITSubjectEntryReadOnly<double> ExcitationSpectrumBegin;
    public SoftwarePatterns.ITSubjectEntryReadOnly<double> ExcitationSpectrumEnd;
    public SoftwarePatterns.ITSubjectEntryReadOnly<string> SpectrumUnit;

    public static string StaticNodeName
    {
      get { return "DetectorList"; }
    }

    public ServerStateNode_DetectorList()
      : base(ServerStateNode_DetectorList.StaticNodeName)
    {
      // With these defaults, both the detection and the excitation ranges run from 400.0 to 800.0,
      // a width of 400.0 in the SpectrumUnit default "nm".
      DetectionSpectrumBegin = CreateConnectedEntry<double>("DetectionSpectrumBegin", 400.0);
      DetectionSpectrumEnd = CreateConnectedEntry<double>("DetectionSpectrumEnd", 800.0);
      ExcitationSpectrumBegin = CreateConnectedEntry<double>("ExcitationSpectrumBegin", 400.0);
      ExcitationSpectrumEnd = CreateConnectedEntry<double>("ExcitationSpectrumEnd", 800.0);
      SpectrumUnit = CreateConnectedEntry<string>("SpectrumUnit", "nm");

      // create dynamic subnode connection
      // only one connection will be created for all possible detectors
      // based on a template detector node
      CreateDynamicChildrenConnection(ServerStateNode_Detector.StaticNodeName);
    }

    /// <summary>
    /// Must return the node type whose StaticNodeName was registered above, so the two stay paired.
    /// </summary>
    public override ServerStateNode CreateDynamicChildNode()
    {
      return new ServerStateNode_Detector();
    }
  }
}
