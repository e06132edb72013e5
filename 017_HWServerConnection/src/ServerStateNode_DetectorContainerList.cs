/*
 * Describes detector containers. Each ServerStateNode_DetectorContainer holds a read-only
 * container name and channel count. ServerStateNode_DetectorContainerList registers one dynamic
 * children connection named after the container node, and its CreateDynamicChildNode builds a new
 * container on each call.
 */
namespace HWServerConnection
{
  public class ServerStateNode_DetectorContainer
    : ServerStateNode
  {
    public SoftwarePatterns.ITSubjectEntryReadOnly<string> ContainerName;
    public SoftwarePatterns.ITSubjectEntryReadOnly<int> ChannelCount;

    public static string StaticNodeName
    {
      get { return "DetectorContainer"; }
    }

    public ServerStateNode_DetectorContainer()
      : base(ServerStateNode_DetectorContainer.StaticNodeName)
    {
      ContainerName = CreateConnectedEntry<string>("ContainerName", "");
      ChannelCount = CreateConnectedEntry<int>("ChannelCount", 0);
    }
  }

  public class ServerStateNode_DetectorContainerList
    : ServerStateNode
  {
    public static string StaticNodeName
    {
      get { return "DetectorContainerList"; }
    }

    public ServerStateNode_DetectorContainerList()
      : base(ServerStateNode_DetectorContainerList.StaticNodeName)
    {
      // The container's StaticNodeName ties this connection to the node type that
      // CreateDynamicChildNode returns.
      CreateDynamicChildrenConnection(ServerStateNode_DetectorContainer.StaticNodeName);
    }

    public override ServerStateNode CreateDynamicChildNode()
    {
      return new ServerStateNode_DetectorContainer();
    }
  }
}
