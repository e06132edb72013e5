/*
 * Holds the setting that redirects where user data is stored: the root element "Diversion" carries
 * a Type attribute and a LastUsedPath attribute. Set PathAndFileName first. Load resets both
 * values before reading, and Save writes a file containing only that element.
 */
using System;
using System.Xml;

namespace CommonlLifeToolStuctures
{
	/// <summary>
	/// Summary description for UserPathDiversionFile.
	/// </summary>
	public class UserPathDiversionFile
	{
		private string m_PathAndFileName = "";
		private string m_Type = "";
		private string m_LastUsedPath = "";
		
		public UserPathDiversionFile()
		{
		}

		static public string FileName
		{
			get
			{
				return "UserPathDiversion.xml";
			}
		}

		public string Type
		{
			get {return m_Type;}
			set {m_Type = value;}
		}

		public string LastUsedPath
		{
			get {return m_LastUsedPath;}
			set {m_LastUsedPath = value;}
		}

		public string PathAndFileName
		{
			get
			{
				return m_PathAndFileName;
			}
			set
			{
				m_PathAndFileName = value;
			}
		}

		public void Load()
		{
			m_Type = "";
			m_LastUsedPath = "";
			// Load the Document into XML DOM
			XmlDocument XMLDoc = new XmlDocument();
			// Throws when the file is missing or not well-formed XML, with both values already
			// reset to empty.
			XMLDoc.Load(m_PathAndFileName);

			// Any other root leaves both values empty, so Type matches none of the names UserPath
			// compares against. For example, <Diversion Type="Free" LastUsedPath="D:\Data"/>
			// yields Type "Free" and path "D:\Data".
			if (XMLDoc.DocumentElement != null && XMLDoc.DocumentElement.Name.CompareTo("Diversion")==0)
			{
				m_Type = XMLDoc.DocumentElement.GetAttribute("Type");
				m_LastUsedPath = XMLDoc.DocumentElement.GetAttribute("LastUsedPath");
			}
		}

		public void Save()
		{
			XmlDocument XMLDoc = new XmlDocument();

			XmlElement DocElement = XMLDoc.CreateElement("Diversion");
			XMLDoc.AppendChild(DocElement);

			DocElement.SetAttribute("Type",m_Type);
			DocElement.SetAttribute("LastUsedPath",m_LastUsedPath);

			XMLDoc.Save(m_PathAndFileName);

		}
	}
}
