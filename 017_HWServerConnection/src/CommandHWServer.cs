/*
 * Builds one XML command per object and sends it to the hardware server through
 * ServerInterface.SendCommand. The constructor names the root element, and Set writes attributes
 * on it. Send serializes the whole document and parses the reply into a second document, which
 * GetResult reads. Command_ATL fixes the root name to ATL and puts a command name and one integer
 * into the Command and Attribute attributes before each send.
 */
using System;
using System.Xml;

namespace HWServerConnection
{
  /// <summary>
  /// SP Command to be used with HWServer (Client -> SV write into Server)
  /// </summary>
  public class CommandHWServer : SoftwarePatterns.Command
  {
    protected XmlDocument m_Doc = new XmlDocument();
    protected XmlElement m_Root;
    protected XmlDocument m_Result = new XmlDocument();
    protected XmlElement m_RootResult;
    protected bool m_bInit = true;

    protected CommandHWServer(string CommandName)
    {
      m_Root = m_Doc.CreateElement(CommandName);
      m_Doc.AppendChild(m_Root);
    }

    protected void Set(string Name, bool Value)
    {
      // Booleans are stored as attribute text, so true is written as "1" and false as "0".
      m_Root.SetAttribute(Name, Value ? "1" : "0");
    }

    protected void Set(string Name, string value)
    {
      m_Root.SetAttribute(Name, value);
    }

    protected string Get(string Name)
    {
      return m_Root.GetAttribute(Name);
    }

    protected bool Send()
    {
      if (m_bInit)
      {
        string szResult = "";
        bool bSuccess = ServerInterface.SendCommand(m_Doc.OuterXml, out szResult);
        try
        {
          // A null or empty reply skips parsing, so m_RootResult keeps whatever an earlier Send on
          // this object left there.
          if (szResult != null && szResult.Length > 0)
          {
            m_Result.LoadXml(szResult);
            m_RootResult = m_Result.DocumentElement;
          }
        }
        catch
        {
          // A reply that is not well-formed XML leaves no result root, so GetResult returns empty
          // strings, while the send status is still returned.
          m_RootResult = null;
        }
        return bSuccess;
      }
      return false;
    }

    protected string GetResult(string Name)
    {
      if (m_RootResult == null)
      {
        return "";
      }
      return m_RootResult.GetAttribute(Name);
    }
  }

  public abstract class Command_ATL : CommandHWServer
  {
    protected string CommandName
    {
      get { return m_Root.GetAttribute("Command"); }
      set { m_bInit = true; m_Root.SetAttribute("Command", value); }
    }

    protected string Attribute
    {
      get { return m_Root.GetAttribute("Attribute"); }
      set { m_Root.SetAttribute("Attribute", value); }
    }

    protected Command_ATL() : base("ATL") { }

    /// <summary>
    /// Example: CName "ATL_Block_Activate" and Attrib 5 give &lt;ATL Command="ATL_Block_Activate"
    /// Attribute="5" /&gt;, along with any attributes a subclass set earlier on this object.
    /// </summary>
    protected void SendATLServerCmd(string CName, int Attrib)
    {
      CommandName = CName;
      Attribute = Attrib.ToString();
      Send();
    }
  }
}
