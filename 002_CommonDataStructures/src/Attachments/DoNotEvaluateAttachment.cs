using System;
using System.Linq;

using System.Xml;
using TaldeVel;
using SoftwarePatterns;

namespace	CommonDataStructures.Attachments
{
	/// <summary>
	/// Put in image in order to prevent evaluation of intensity values 
	/// </summary>
	public class DoNotEvaluateAttachment : DMAttachment
	{
		private	int		m_StartPos;
		private	int		m_NumberOfFrames;
		private	bool	m_IsSequential;
		/// <summary>
		/// All bits set by default, so an attachment without a ChannelMask attribute applies to
		/// every channel.
		/// </summary>
		private	uint	m_ChannelMask = UInt32.MaxValue;

		public DoNotEvaluateAttachment()
		{
		}

		// ------------------- public properties
		public	int		StartPos
		{
		        get	{	return m_StartPos;	}
			set	{	m_StartPos = value;	}
		}

		public	bool	IsSequential
		{
			get { return m_IsSequential; }
			set { m_IsSequential = value; }
		}

		public	int		NumberOfFrames
		{
		        get	{	return	m_NumberOfFrames;  }
			set { m_NumberOfFrames = value; }
		}

		public	uint	ChannelMask
		{
		        get	{	return	m_ChannelMask;  }
			set { m_ChannelMask = value; }
		}

		/// <summary>
		/// returns the attachment name
		/// </summary>
		public override string Name
		{
			get { return "DoNotEvaluate"; }
		}

		/// <summary>
		/// identifies the source application of the attachment
		/// </summary>
		public override string Application
		{
			get { return "LAS AF"; }
		}

		/// <summary>
		/// Initialize the attachment object from xml element
		/// </summary>
		/// <param name="AttachmentNode">element containing Attchment information</param>
		/// <returns>true on success</returns>
		public override bool InitializeFromXML(XmlElement AttachmentNode)
		{
			bool	bRet = true;
			// Reset before verifying, so a rejected node leaves zeros rather than stale values.
			// ChannelMask is not reset here.
			m_StartPos = 0;
			m_NumberOfFrames = 0;
			// Do we have the right element?
			if(!VerifyAttachmentNode(AttachmentNode))
				return false;

				// StartPos and NumberOfFrames are required. A missing or malformed value throws,
				// the method returns false, and any field parsed so far keeps its value.
				try
				{
					m_StartPos = Int32.Parse(AttachmentNode.GetAttribute("StartPos")); 
					m_NumberOfFrames = Int32.Parse(AttachmentNode.GetAttribute("NumberOfFrames")); 
					// ChannelMask is optional and parsed in its own try block, so a bad mask falls
					// back to all channels instead of failing the whole attachment.
					try
					{
                        m_ChannelMask = UInt32.MaxValue;
                        if (AttachmentNode.HasAttribute("ChannelMask"))
                            m_ChannelMask = UInt32.Parse(AttachmentNode.GetAttribute("ChannelMask"));
                    }
                    catch
                    {
                        m_ChannelMask = UInt32.MaxValue;
                    }
        }
        catch (Exception e)
        {
          DebugTracer	Tracer = new DebugTracer();
          Tracer.Write(e);
          Tracer.Trace();
          bRet = false;
        }
      return	bRet;
    }

    /// <summary>
    /// serialize the elements content to xml
    /// </summary>
    /// <returns>xml element containing the serialized datacontainer attachment</returns>
    public override XmlElement ToXML()
    {
      XmlElement	Element = CreateAttachmentNode();
      Element.SetAttribute("StartPos", m_StartPos.ToString());
      Element.SetAttribute("NumberOfFrames", m_NumberOfFrames.ToString());
      // ChannelMask is always written, even when it is the all-bits default, so a round trip keeps
      // it explicit.
      Element.SetAttribute("ChannelMask", m_ChannelMask.ToString());
      
      return	Element;
    }

  }
}
