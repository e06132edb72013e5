using System;
using System.Xml;

namespace GUISubject.XmlParsing
{
	/// <summary>
	/// Base of the xml file parsers: holds the document and its root element.
	/// </summary>
	public abstract class XmlBaseFileParser
	{
		/// <summary>
		/// Type of the file, written as attribute "FileType" of the root element.
		/// </summary>
		protected string m_FileType = "";
		protected XmlDocument m_XMLDocument = null;
		protected XmlElement m_Root = null;

		/// <summary>
		/// Loads the xml file; false when it cannot be read.
		/// </summary>
		protected bool LoadDocument(string FileName)
		{
			try
			{
				XmlDocument Document = new XmlDocument();
				Document.Load(FileName);
				m_XMLDocument = Document;
				m_Root = Document.DocumentElement;
				return m_Root != null;
			}
			catch (Exception ex)
			{
				System.Console.WriteLine(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Creates a new document with an empty root element; the caller writes it to FileName.
		/// </summary>
		protected bool CreateNewDocument(string FileName)
		{
			m_XMLDocument = new XmlDocument();
			m_XMLDocument.AppendChild(m_XMLDocument.CreateXmlDeclaration("1.0", "utf-8", null));
			m_Root = m_XMLDocument.CreateElement("Data");
			m_Root.SetAttribute("FileType", m_FileType);
			m_XMLDocument.AppendChild(m_Root);
			return true;
		}
	}
}
