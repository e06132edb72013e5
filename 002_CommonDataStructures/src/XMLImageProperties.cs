/*
 * Holds an XML document of image properties, loaded from an image's XML string with the resolver
 * set to null, and writes it to a file.
 */
using System.Xml;
using TaldeVel;

namespace CommonDataStructures
{
	/// <summary>
	/// Summary description for XMLImageProperties.
	/// </summary>
	public class XMLImageProperties
	{
		#region [Properties]

		private XmlDocument m_document;

		public XmlDocument Document
		{
			get { return m_document; }
			set { m_document = value; }
		}
		#endregion [Properties]

		public XMLImageProperties()
		{
		}

		public XMLImageProperties(DMImage Img)
		{
			Document = new XmlDocument();
			Document.XmlResolver = null;
			Document.LoadXml(Img.GetXMLAsString());

			if (Document.DocumentElement.ChildNodes.Count != 1)
			{
				return;
			}
			XmlElement node = (XmlElement)Document.DocumentElement.ChildNodes[0];
			
		}

		/// <summary>
		/// Returns false without writing when no document is set, as after the parameterless
		/// constructor; otherwise Document.Save writes the file and any exception it throws reaches
		/// the caller.
		/// </summary>
		public bool Save(string xmlFilename)
		{
			if (Document == null)
			{
				return false;
			}

			Document.Save(xmlFilename);

			return true;
		} // End of Save
	}
}
