/*
 * Stores three free-text strings, System, Context and Content, as attributes of its attachment
 * node. InitializeFromXML clears all three before verifying the node, so a rejected node leaves
 * them empty rather than holding old values. ToXML writes the current values back under the node
 * made by CreateAttachmentNode.
 */
using System;
using TaldeVel;
using SoftwarePatterns;
using System.Xml;

namespace CommonDataStructures.Attachments
{
    public class ContextDescriptionAttachment : DMAttachment
  {
    string m_System = "";
    string m_Context = "";
    string m_Content = "";

    public ContextDescriptionAttachment()
      : base()
    { }

    public override string Name
    {
      get
      {
        return "ContextDescription";
      }
    }
    public override string Application
    {
      get
      {
        return "LAS AF";
      }
    }
    public override bool InitializeFromXML(XmlElement AttachmentNode)
    {
      bool ret = true;
      m_System = "";
      m_Context = "";
      m_Content = "";
      if (VerifyAttachmentNode(AttachmentNode) == false)
      {
        return false;
      }

      // GetAttribute returns an empty string for a missing attribute, so an absent field loads as
      // empty and is not an error.
      try
      {
        m_System = AttachmentNode.GetAttribute("System");
        m_Context = AttachmentNode.GetAttribute("Context");
        m_Content = AttachmentNode.GetAttribute("Content");
      }
      catch (Exception e)
      {
        DebugTracer Dbt = new DebugTracer();
        Dbt.Write(e);
        Dbt.Trace();
        ret = false;
      }

      return ret;
    }

    public override XmlElement ToXML()
    {
      XmlElement AttachmentNode = CreateAttachmentNode();
      AttachmentNode.SetAttribute("System", m_System);
      AttachmentNode.SetAttribute("Context", m_Context);
      AttachmentNode.SetAttribute("Content", m_Content);
      return AttachmentNode;
    }

    /// <summary>
    /// These are plain accessors; a value set here is written by the next ToXML call.
    /// </summary>
    public string System
    {
      get
      {
        return m_System;
      }
      set
      {
        m_System = value;
      }
    }

    public string Context
    {
      get
      {
        return m_Context;
      }
      set
      {
        m_Context = value;
      }
    }

    public string Content
    {
      get
      {
        return m_Content;
      }
      set
      {
        m_Content = value;
      }
    }
  }
}
