/*
 * Represents one database entry stored as its own XML file: the root element's attributes carry
 * the entry's metadata, and an optional Data child holds its payload. The owning DataBase is told
 * when the entry is renamed, released to a reference count of zero, or destroyed. An empty file
 * name marks the entry as dead; after that Reload, Release and Destroy do nothing and renaming
 * throws. Save logs root attribute changes to ChangeHistory before writing the file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Collections;
using SoftwarePatterns;
using CommonDataStructures.XMLDatabase;

namespace CommonDataStructures.XMLDataBase
{
	public class DataBaseEntry
	{
		private XmlDocument m_Doc = new XmlDocument();
		private XmlElement	m_Root;
		private XmlElement	m_Data;
		private DataBase m_Owner;
		private string	m_FileName;
		private string	m_RootName;
		private string	m_DataBaseName;
		/// <summary>
		/// The creator holds the first reference, so one Release without any AddRef reaches zero.
		/// </summary>
		private int m_RefCounter = 1;
		/// <summary>
		/// creates a database entry for files with
		/// additional attributes
		/// </summary>
		/// <param name="RootName">usally "MAINTAG"</param>
		public DataBaseEntry( DataBase Owner, string FileName, string RootName, string DataBaseName )
		{
			m_Owner = Owner;
			m_RootName = RootName;
			m_FileName = FileName;
			m_DataBaseName = DataBaseName;
			// An existing file is loaded and validated. Otherwise a document with a declaration
			// and an empty root is written at once, so the file exists after construction.
			if( File.Exists( FileName ) )
			{
				Reload();
			}
			else
			{		
				//Insert a new document record
				XmlDeclaration decl = m_Doc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
				m_Doc.AppendChild( decl );
				m_Root = m_Doc.CreateElement( RootName );
				m_Doc.AppendChild( m_Root );
				Save();
			}
		}
		public void Reload()
		{
			// Cached nodes are cleared first, so a failed load leaves neither root nor Data set.
			// The null XmlResolver keeps the load from fetching external resources, and the first
			// child named Data becomes the Data node.
			m_Root = null;
			m_Data = null;
			if( m_FileName == "" )
				return;
			m_Doc.XmlResolver = null;
			m_Doc.Load( m_FileName );
			m_Root = m_Doc.DocumentElement;
			if( m_Root.Name.CompareTo( m_RootName ) != 0 )
				throw new Exception( "Wrong XML File format" );
			foreach( XmlElement SubNode in m_Root.ChildNodes )
			{
				if( SubNode.Name == "Data" )
				{
					m_Data = SubNode;
					break;
				}
			}
		}
		public string DataBaseName
		{
			get{ return m_DataBaseName; }
			set
			{
				if( m_FileName == "" )
					throw new Exception( "Entry is not alive" );
				// Only a real change of name reaches the owner, which returns the file name the
				// entry uses from then on.
				if( m_DataBaseName.CompareTo( value ) != 0 )
				{
					m_FileName = m_Owner.OnEntryNameChange( this, m_DataBaseName, value );
					m_DataBaseName = value;
				}
			}
		}
		#region reference counting
		/// <summary>
		/// increment reference counter of database entry
		/// </summary>
		public void AddRef()
		{
			m_RefCounter++;
		}
		/// <summary>
		/// decrement reference counter of database entry,
		/// release object if nobody uses it anymore
		/// </summary>
		public void Release()
		{
			m_RefCounter--;
			// At zero or below the owner is notified, but a dead entry is not reported again.
			if( m_RefCounter <= 0 )
			{
				if( m_FileName == "" )
					return;
				m_Owner.OnReleasedEntry( this );
			}
		}
		#endregion
		#region external manipulation access
		/// <summary>
		/// null when the entry has no such attribute, as for entries read from file in DataBase.Query.
		/// </summary>
		public string GetAttribute( string AttName )
		{
			return m_Root.HasAttribute( AttName ) ? m_Root.GetAttribute( AttName ) : null;
		}
		public void SetAttribute( string AttName, string Value )
		{
			m_Root.SetAttribute( AttName, Value );
		}
		/// <summary>
		/// gets the "Data" XML-Node of the entry item
		/// </summary>
		public XmlElement GetDataElement()
		{
			// Created on first request and appended to the root; it reaches the file only on the
			// next Save.
			if( m_Data == null )
			{
				m_Data = m_Doc.CreateElement( "Data" );
				m_Root.AppendChild( m_Data );
			}
			return m_Data;
		}
		public Hashtable GetAllAttributes()
		{
			Hashtable ht = new Hashtable();
			for( int i = 0; i < m_Root.Attributes.Count; i++ )
			{
				XmlAttribute att = m_Root.Attributes[i];
				ht.Add( att.Name, att.Value );
			}
			return ht;
		}
		#endregion
		public void Save()
		{
			// Compares the root tag on disk with the one in memory, each flattened to text such as
			// MAINTAG Name="A", and logs both to ChangeHistory when they differ. Any failure while
			// logging is swallowed, and the document is written regardless. An error during that
			// write is not caught.
			try
			{
				// change tracer
				XmlTextReader txRd = new XmlTextReader( m_FileName );
				txRd.XmlResolver = null;
				string sOld = "";
				// A missing file leaves the old text empty, so the first save of a new entry is
				// always logged as a change.
				if( File.Exists( m_FileName ) && txRd.Read() )
				{
					if( txRd.IsStartElement() &&
						0 == txRd.LocalName.CompareTo( m_RootName ) )
					{
						sOld += txRd.LocalName;
						for( int iIndex = 0; iIndex < txRd.AttributeCount; iIndex++ )
						{
							txRd.MoveToAttribute( iIndex );
							sOld += " " + txRd.Name + "=\"" + txRd.Value + "\"";
						}
					}
					txRd.Close();
				}
				string sNew = m_Root.Name;
				for( int iIndex = 0; iIndex < m_Root.Attributes.Count; iIndex++ )
				{
					sNew += " " + m_Root.Attributes[ iIndex ].Name + 
						"=\"" + m_Root.Attributes[ iIndex ].Value + "\"";
				}
				// write change tracer
				DebugTracer tracer = new DebugTracer();
				if( 0 != sNew.CompareTo( sOld ) )
				{
					string sFile = Path.GetFileName( m_FileName );
					tracer.WriteLine( "Save DB Entry: " + sFile );
					tracer.WriteLine( "Old Entry: " + sOld );
					tracer.WriteLine( "New Entry: " + sNew );
					ChangeHistory.Trace( tracer.CurrentString );
				}
				else
				{
					tracer.WriteLine( " - No Change" );
				}
				tracer.Trace();

			}
			catch
			{}	// silent
			m_Doc.Save( m_FileName );
		}
		public void Destroy()
		{
			// Logs the root tag, deletes the file, notifies the owner and then marks the entry
			// dead. A logging failure is traced but does not stop the deletion.
			if( m_FileName == "" )
				return;
			try
			{
				string sDes = m_Root.Name;
				for( int iIndex = 0; iIndex < m_Root.Attributes.Count; iIndex++ )
				{
					sDes += " " + m_Root.Attributes[ iIndex ].Name + 
						"=\"" + m_Root.Attributes[ iIndex ].Value + "\"";
				}
				DebugTracer tracer = new DebugTracer();
				string sFile = Path.GetFileName( m_FileName );
				tracer.WriteLine( "Delete DB Entry: " + sFile );
				tracer.WriteLine( "Entry: " + sDes );
				ChangeHistory.Trace( tracer.CurrentString );
				tracer.Trace();
			}
			catch( Exception ex )
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write( ex );
				tracer.Trace();
			}
			File.Delete( m_FileName );
			m_Owner.OnReleasedEntry( this );
			m_FileName = "";
		}
	}
}
