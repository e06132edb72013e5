/*
 * Holds the XML form of a GIST event list as an XmlDocument, loaded from the list's XML string,
 * and writes that document to a file on request.
 */
using System.Xml;
using TaldeVel;

namespace CommonDataStructures
{
	public class XMLGISTEventListProperties
	{
		private XmlDocument m_document;

		public XmlDocument Document
		{
			get { return m_document; }
			set { m_document = value; }
		}

		public XMLGISTEventListProperties()
		{
		}

		public XMLGISTEventListProperties( DMGISTEventList GEL )
		{
			Document = new XmlDocument();
			Document.XmlResolver = null;
			Document.LoadXml( GEL.GetXMLAsString() );
			if( Document.DocumentElement.ChildNodes.Count != 1 )
				return;
			XmlElement temp = (XmlElement)Document.DocumentElement.ChildNodes[0];
		}

		public bool Save( string xmlFilename )
		{
			// Returns false without writing when no document has been set, as after the
			// parameterless constructor.
			if( Document == null )
				return false;

			Document.Save( xmlFilename );

			return true;
		}
	}
}
