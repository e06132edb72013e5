/*
 * Reads and writes a small XML file whose root element "User" holds the user name in its Name
 * attribute. Set PathAndFileName before calling Load or Save; Save replaces the file with just
 * that element.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace CommonlLifeToolStuctures
{
	/// <summary>
	/// Summary description for UserFile.
	/// </summary>
	public class UserFile
	{
		private string m_PathAndFileName = "";
		private string m_UserName = "";
		
		public UserFile()
		{
		}

		static public string FileName
		{
			get
			{
				return "LASAFUser.xml";
			}
		}

		public string UserName
		{
			get
			{
				return m_UserName;
			}
			set
			{
				m_UserName = value;
			}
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
			m_UserName = "";
			// Load the Document into XML DOM
			XmlDocument XMLDoc = new XmlDocument();
			XMLDoc.Load(m_PathAndFileName);

			// A missing or differently named root leaves UserName empty instead of failing, and an
			// absent Name attribute also gives an empty string. Load still throws on a missing or
			// malformed file.
			if (XMLDoc.DocumentElement != null && XMLDoc.DocumentElement.Name.CompareTo("User")==0)
			{
				m_UserName = XMLDoc.DocumentElement.GetAttribute("Name");
			}
		}

		public void Save()
		{
			XmlDocument XMLDoc = new XmlDocument();

			XmlElement DocElement = XMLDoc.CreateElement("User");
			XMLDoc.AppendChild(DocElement);

			DocElement.SetAttribute("Name",m_UserName);

			XMLDoc.Save(m_PathAndFileName);

		}
	}
}
