using System;
using System.Xml;

namespace CommonDataStructures
{
	// this class loads and saves the diversion of the main Path gathered from the INI or CFG file
	public class UserPathDiversionFile
	{
		string m_PathAndFileName = "";

		public static string FileName
		{
			get 
			{
				return "UserPathDiversion.xml";
			}
		}

		// Type of diversion... "Path" or "File"
		private string m_Type = "";
		public string Type
		{
			get
			{
				return m_Type;
			}
			set
			{
				m_Type = value;
			}
		}

		// name of last used path used
		private string m_LastUsedPath = "";
		public string LastUsedPath
		{
			get
			{
				return m_LastUsedPath;
			}
			set
			{
				m_LastUsedPath = value;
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
		/// <summary>
		/// Constructor
		/// </summary>
		public UserPathDiversionFile()
		{			
		}

		///-----------------------------------------------------------------
		///	Load the path diversion file
		///  
		///-----------------------------------------------------------------
		public void Load()
		{
			// Both values are cleared first so a file with another root element yields empty
			// strings, not stale values.
			m_Type = "";
			m_LastUsedPath = "";
			XmlDocument doc = new XmlDocument();
			doc.Load(m_PathAndFileName);
			// Only a root named exactly "Diversion" is read; a missing attribute reads as an empty
			// string.
			if (doc.DocumentElement != null && doc.DocumentElement.Name.CompareTo("Diversion") == 0)
			{				
				m_Type = doc.DocumentElement.GetAttribute("Type");
				m_LastUsedPath = doc.DocumentElement.GetAttribute("LastUsedPath");
			}
		}

		///-----------------------------------------------------------------
		///	Save the User File Diversion file
		///  
		///-----------------------------------------------------------------
		public void Save()
		{
			XmlDocument doc = new XmlDocument();
			// The element and attribute names here must stay in step with Load.
			XmlElement newElement = doc.CreateElement("Diversion");
			doc.AppendChild(newElement);
			newElement.SetAttribute("Type", m_Type);
			newElement.SetAttribute("LastUsedPath", m_LastUsedPath);
			// Overwrites any existing file at the path.
			doc.Save(m_PathAndFileName);			
		}
	}
}
