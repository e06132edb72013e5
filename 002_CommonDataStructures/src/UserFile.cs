using System;
using System.Xml;

namespace CommonDataStructures
{
	// this class loads/saves the currently logged on Username
	// to a file, the topmost user diversion path is the path where stored
	// e.g. userpath is C:/Data and there is the Files CurrentUser.xml
	// and UserPathDiversion. We load the UserPathDiversion.xml to get the
	// Type=File value. This tells us that we should look for the User file in 
	// C:/Data/File e.g: We discover the username to be USER. The path is then changed to C:/Data/USER
	// So all Patient information etc will now come from the C:/Data/USER path as set up in the UserPathDiversion.xml file
	public class UserFile
	{
		/// <summary>
		/// Empty until a caller sets it; Load and Save use it as given, with no check.
		/// </summary>
		string m_PathAndFileName = "";

		public static string FileName
		{
			get 
			{
				return "LASAFUser.xml";
			}
		}
		private string m_UserName = "";

		// name of user
		public string UserName
		{
			get
			{
				return m_UserName;
			}
			set
			{
				m_UserName =  value;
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
		public UserFile()
		{			
		}

		///-----------------------------------------------------------------
		///	Load the user file
		///  
		///-----------------------------------------------------------------
		public void Load()
		{
			// Cleared first so a file whose root is not "User" leaves an empty name rather than
			// the previous one.
			m_UserName = "";
			XmlDocument doc = new XmlDocument();
			doc.Load(m_PathAndFileName);
			// Only a root element named exactly "User" is read; any other root loads as an empty
			// name.
			if (doc.DocumentElement != null && doc.DocumentElement.Name.CompareTo("User") == 0)
			{				
				m_UserName = doc.DocumentElement.GetAttribute("Name");
			}
		}

		///-----------------------------------------------------------------
		///	Save the user file
		///  
		///-----------------------------------------------------------------
		public void Save()
		{
			XmlDocument doc = new XmlDocument();
			// Writes a single "User" root with a "Name" attribute, the same shape Load expects.
			XmlElement newElement = doc.CreateElement("User");
			doc.AppendChild(newElement);
			newElement.SetAttribute("Name", m_UserName);
			// Overwrites any existing file at the path.
			doc.Save(m_PathAndFileName);			
		}
	}
}
