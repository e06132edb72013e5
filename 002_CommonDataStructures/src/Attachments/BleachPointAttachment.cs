using	System;
using	System.Xml;
using	System.Globalization;
using	SoftwarePatterns;
using	TaldeVel;

namespace	CommonDataStructures.Attachments
{
	/// <summary>
	/// description of the kind of bleaching being performed
	/// </summary>
	public class	BleachPointAttachment		:	DMAttachment
	{
		private   uint   m_Duration;	// number of microsecond spent at this point
		private   uint   m_LastUnitIndex; // last unit performed at this point
		private   double m_ZPosition; // z position of this point
		private   bool   m_IsXY = true;           // XY-measurement (otherwise YZT)

		public BleachPointAttachment()
		{
		}

		public  override string Name
		{
			get { return "BLEACH_POINT"; }
		}

		public override string Application
		{
			get { return "LAS AF"; }
		}

		/// <summary>
		/// Initializes the DM attachment.
		/// </summary>
		/// <param name = "AttachmentNode"></param>
		/// <returns>true if the attachment was read successfully</returns>
		public  override bool InitializeFromXML(XmlElement AttachmentNode)
		{
			bool bRet = true;

			// defaults
			m_Duration = 0;
			// Reset before verifying, so a rejected node leaves zeros. m_IsXY is not reset and
			// keeps its previous value.
			m_ZPosition = 0.0;
			m_LastUnitIndex = 0;

			// Do we have the right element?

			if(!VerifyAttachmentNode(AttachmentNode))
				return false;

				try
				{
					m_Duration = UInt32.Parse(AttachmentNode.GetAttribute("Duration"), DefaultCultureInfo);
					m_ZPosition = Double.Parse(AttachmentNode.GetAttribute("ZPosition"), DefaultCultureInfo);
					// LastUnitIndex is optional, and an empty value keeps 0. IsXY is required and
					// is parsed before it.
					string sLastUnitIndex = AttachmentNode.GetAttribute("LastUnitIndex");
          m_IsXY = (Int32.Parse(AttachmentNode.GetAttribute("IsXY"), DefaultCultureInfo) != 0);
					if(sLastUnitIndex.Length > 0)
					{
						m_LastUnitIndex = UInt32.Parse(sLastUnitIndex);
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
		/// Returns a XmlElement containing this atttachment.
		/// </summary>
		/// <returns>XmlElement</returns>
		public  override XmlElement ToXML()
		{
			XmlElement Element = CreateAttachmentNode();
      Element.SetAttribute("Duration", m_Duration.ToString(DefaultCultureInfo));
			Element.SetAttribute("ZPosition", m_ZPosition.ToString(DefaultCultureInfo));
			// LastUnitIndex is always written, so reading the attachment back restores the same
			// value.
			Element.SetAttribute("LastUnitIndex", LastUnitIndex.ToString(DefaultCultureInfo));
      Element.SetAttribute("IsXY", (m_IsXY ? 1 : 0).ToString(DefaultCultureInfo));
      return	Element;
		}

		public  uint Duration
		{
			get { return	m_Duration; }
			set { m_Duration = value; }
		}

		public  double ZPosition
		{
			get { return	m_ZPosition; }
			set { m_ZPosition = value; }
		}

		public  uint LastUnitIndex
		{
			get { return	m_LastUnitIndex; }
			set { m_LastUnitIndex = value; }
		}

		public  bool IsXY
		{
			get{ return  m_IsXY;}
			set{ m_IsXY = value;}
		}

		/// <summary>
		/// the culture used for all attachment operations is a neutral culture
		/// </summary>
		private	static	readonly CultureInfo DefaultCultureInfo = new CultureInfo("en-US", false);
	}
}
