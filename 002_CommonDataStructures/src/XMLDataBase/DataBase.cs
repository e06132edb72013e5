using System;
using System.IO;
using System.Collections;
using System.Xml;
using System.Diagnostics;
using ResLibrary;
using SoftwarePatterns;

namespace CommonDataStructures.XMLDataBase
{
	/// <summary>
	/// Summary description for DataBase.
	/// </summary>
	public  class DataBase
	{
		/// <summary>
		/// Manages XML entries stored one per file as Folder\Name+Extension. Open entries are
		/// shared through m_ActiveEntries, keyed by name.
		/// </summary>
		private string m_Folder;		// name of the folder containing the entries
		private string m_ElementRootName; // name of the root element

		/// <summary>
		/// defines the name of the attribute that is used as the name of the 
		/// entry. The name of an entry is not unique per folder
		/// </summary>
		private string m_NameFieldName;

		/// <summary>
		/// extension that is used for all entries
		/// </summary>
		private string m_FileExtension;

		/// <summary>
		/// currently opened entries (excludes opened entries only for display purposes)
		/// key: DataBaseName 
		/// value: DataBaseEntry
		/// </summary>
		Hashtable m_ActiveEntries = new Hashtable();

		public DataBase(string Folder, string ElementRootName, string NameFieldName, string FileExtension)
		{
			m_Folder = Folder;
			m_ElementRootName = ElementRootName;
			m_NameFieldName = NameFieldName;
			m_FileExtension = FileExtension;

			// The folder is created on construction, so later file operations can assume it
			// exists.
			if(Directory.Exists(m_Folder) == false)
			{  // create the folder
				Directory.CreateDirectory(m_Folder);
			}
		}

		#region Notification Eventhandling
		
		public void OnReleasedEntry(DataBaseEntry Entry)
		{
			// called by the entry if the last reference to it is 
			// removed
			
			// remove the entry because nobody is interested in it
			lock(m_ActiveEntries)
			{
				if(m_ActiveEntries.Contains(Entry.DataBaseName) == false)
				{
					return;	// nothing to do
				}
				m_ActiveEntries.Remove(Entry.DataBaseName);
			}
		}
		
		/// <summary>
		/// Renames the file and re-keys the active entry. It throws if the target name already
		/// exists or the source file is missing.
		/// </summary>
		public string OnEntryNameChange(DataBaseEntry Entry, string OldDataBaseName, string NewDataBaseName)
		{
			lock(m_ActiveEntries)
			{
				string NewFileName = ToFileName(NewDataBaseName);
				if(File.Exists(NewFileName) == true)
				{
					throw new Exception("Can not change name");
				}
				
				string OldFileName = ToFileName(OldDataBaseName);
				if(File.Exists(OldFileName) == false)
				{
					throw new Exception("Can not change name");
				}
				
				// The entry is removed before the move, so a failing File.Move leaves it out of
				// the active table.
				m_ActiveEntries.Remove(OldDataBaseName);
				
				File.Move(OldFileName, NewFileName);
				
				m_ActiveEntries.Add(NewDataBaseName, Entry);

				return NewFileName;
			}
		}

		#endregion Notification Eventhandling

		/// <summary>
		/// Rejects empty names and names containing '/'. Backslashes are not checked. Example: "A"
		/// in folder "C:\db" with extension ".xml" gives "C:\db\A.xml".
		/// </summary>
		private string ToFileName(string Name)
		{
			if(Name.Length == 0 || Name.IndexOf("/") >= 0)
			{
				throw new Exception("Wrong Name");
			}

			return m_Folder +"\\" + Name + m_FileExtension;
		}

		private void RegisterEntry(DataBaseEntry DBE)
		{
			// remember the loaded entry
			lock(m_ActiveEntries)
			{
				m_ActiveEntries.Add(DBE.DataBaseName, DBE);
			}
		}

		/// <summary>
		/// Fails if a file already exists. Registering a name that is already active throws from
		/// Hashtable.Add.
		/// </summary>
		public DataBaseEntry Create(string DataBaseName)
		{
			string FileName = ToFileName(DataBaseName);

			if(File.Exists(FileName) == true)
			{
				throw new Exception("File exsits already");
			}

			DataBaseEntry DBE = new DataBaseEntry(this, FileName, m_ElementRootName, DataBaseName);		// new object
			RegisterEntry(DBE);
			return DBE;
		}

		/// <summary>
		/// Queries the DataBase for Entries with specific parameters
		/// </summary>
		/// <param name="Selection">Key: AttributeName, Value: AttributeValue<br>
		///		example: Factor:0.2 => displays all entries containing the attribute 
		///		Factor with the value 0.2
		/// This collection determines what entries are chosen for display.
		/// If the attributename is not found in the dbentry, it is set to a default value (if found in DefaultValues).
		/// The value here has to be corresponding with the default value=>commpare with string 0==
		/// If no default value is found, the dbentry is ignored (not found)</param>
		/// <param name="DefaultValues">Key: Attributename, Value: Attributevalue<br>
		///		add default values to make sure an object appears even if some attributes are 
		///		not set</param>
		/// 
		/// <returns>a collection of (filename, printable name) representing the available 
		/// DataBaseEntries </returns>
		public Hashtable Query(Hashtable Selection, Hashtable DefaultValues)
		{
			// Holding the lock keeps open entries from changing between the in-memory check and
			// the file scan.
			lock(m_ActiveEntries)
			{ // if we make a query we have to know what entries are have been 
				// locked from a open call to ensure that no unchanged entry is 
				// returned
				string [] FilesFound = Directory.GetFiles(m_Folder, "*" + m_FileExtension);
				Hashtable CurrMap = new Hashtable();
				foreach(string FileName in FilesFound)
				{
					// step 1 retrieve the database name
					FileInfo fi = new FileInfo(FileName);
					// Strips the extension, so "Lens.xml" with ".xml" gives "Lens".
					string DataBaseName = fi.Name.Substring(0, fi.Name.Length - m_FileExtension.Length);

					// Open entries are read from memory, so unsaved changes are reflected in the
					// query.
					if(m_ActiveEntries.Contains(DataBaseName))
					{	// no need to load the document
						DataBaseEntry DBE = (DataBaseEntry)m_ActiveEntries[DataBaseName];

						bool CurrAddCond = true;
						// An empty Selection matches every entry. A missing attribute compares its
						// default value against the wanted value, and with no default the entry is
						// rejected.
						foreach(DictionaryEntry DBEntry in Selection)
						{
							string AttributeValue = DBE.GetAttribute((string)DBEntry.Key);
							if(AttributeValue != null)
							{
								CurrAddCond = CurrAddCond && (AttributeValue.CompareTo(DBEntry.Value) == 0);
							}
							else if(DefaultValues.Contains(DBEntry.Key))
							{
								CurrAddCond = CurrAddCond && (((string)DefaultValues[DBEntry.Key]).CompareTo(DBEntry.Value) == 0);
							}
							else
							{
								CurrAddCond = false;
							}
							if(CurrAddCond == false)
							{ 
								break;	// don t evaluate conditions that do not match
							}
						}

						if(CurrAddCond == true)
						{
							string NameValue = DBE.GetAttribute(m_NameFieldName);
							
							if(NameValue != null && NameValue.Length > 0)
							{
								CurrMap.Add(DataBaseName, NameValue);
							}
							else
							{
								DebugTracer dt = new DebugTracer();
								dt.Write("XML DataBase: File " + FileName + " is not valid");
								dt.Trace();
							}
						}
					}
					else
					{	// parse the document and release it
						// Reading stops at the first root element, whether or not it matches.
						XmlTextReader Reader = new XmlTextReader(FileName);
						Reader.XmlResolver = null;
						while(Reader.Read())
						{
							if(Reader.IsStartElement() && Reader.LocalName.CompareTo(m_ElementRootName) == 0)
							{
								bool CurrAddCond = true;
								foreach(DictionaryEntry DBEntry in Selection)
								{
									string AttributeValue = Reader.GetAttribute((string)DBEntry.Key);
									if(AttributeValue != null)
									{
										CurrAddCond = CurrAddCond && (AttributeValue.CompareTo(DBEntry.Value) == 0);
									}
									else if(DefaultValues.Contains(DBEntry.Key))
									{
										CurrAddCond = CurrAddCond && (((string)DefaultValues[DBEntry.Key]).CompareTo(DBEntry.Value) == 0);
									}
									else
									{
										CurrAddCond = false;
									}
									if(CurrAddCond == false)
									{ 
										break;	// don t evaluate conditions that do not match
									}
								}
							
								if(CurrAddCond == false)
								{
									break;
								}

								string NameValue = Reader.GetAttribute(m_NameFieldName);

								if(NameValue != null && NameValue.Length > 0)
								{
									CurrMap.Add(DataBaseName, NameValue);
									break;
								}
								else
								{
									DebugTracer dt = new DebugTracer();
									dt.Write("XML DataBase: File " + FileName + " is not valid");
									dt.Trace();
									break;
								}
							}
						}
						Reader.Close();
					}
				}
				return CurrMap;
			}
		}

		/// <summary>
		/// Reusing an active entry adds a reference. A new entry starts registered, and
		/// OnReleasedEntry removes it again when it is released.
		/// </summary>
		public DataBaseEntry Open(string DataBaseName)
		{
			lock(m_ActiveEntries)
			{
				string FileName = ToFileName(DataBaseName);
				DataBaseEntry DBE = null;
				if(m_ActiveEntries.Contains(DataBaseName))
				{
					DBE = (DataBaseEntry)m_ActiveEntries[DataBaseName];
					DBE.AddRef();
					return DBE;
				}

				DBE = new DataBaseEntry(this, FileName, m_ElementRootName, DataBaseName);		// new object
				RegisterEntry(DBE);
				return DBE;
			}
		}
	}
}
