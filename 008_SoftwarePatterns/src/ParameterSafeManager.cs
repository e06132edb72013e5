/*
 * Loads and saves every registered ParameterSafe in one XML file. Safes are indexed by namespace
 * and then by group name, and their system names are collected as well. In the file, the root
 * element holds one Software element per software version. Each of these holds System elements by
 * name, whose children are named by namespace and whose grandchildren are named by group and carry
 * the attributes. Load resets all safes and then reads the matching groups. Save first reads the
 * existing file so that nodes of other versions survive, rewrites the System elements for the
 * registered names, writes the file and seeds the default file if none exists.
 */
using System;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace SoftwarePatterns
{
	/// <summary>
	/// Summary description for ParameterSafeManager.
	/// </summary>
	public class ParameterSafeManager
	{
    #region private TagNames class
    private class TagNames
    {
      static public string RootNode {get {return "LASAF";}}
      static public string RootVersionAttrib {get {return "Version";}}
      static public string RootTypeAttrib {get {return "DataType";}}
      
      static public string SoftwareNode {get {return "Software";}}
      static public string SoftwareVersionAttrib {get {return "Version";}}

      static public string SystemNode {get {return "System";}}
      static public string SystemNameAttrib {get {return "Name";}}
    }
    #endregion

    #region Private Members
    private string m_RootNameAttrib;
    /// <summary>
    /// Maps a namespace to a Hashtable of group name to ParameterSafe; Hashtable order is
    /// unspecified, so the order of the elements that Save writes is unspecified too.
    /// </summary>
    private Hashtable m_SafeMap = new Hashtable();
    /// <summary>
    /// Used as a set: key and value are both the system name.
    /// </summary>
    private Hashtable m_SytemNamesMap = new Hashtable();
    private string m_FileName;
    private string m_DefaultFileName;
    private bool m_bIsFix;
    private Int32 m_Version;
    /// <summary>
    /// File format version written on the root element; GetSoftwareNode accepts only versions from
    /// 1 up to this value.
    /// </summary>
    private Int32 m_VersionNumber = 1;
    #endregion

    #region Public Properties
    public string FileName 
    {
      get {return m_FileName;}
      set {m_FileName = value;}
    }

    public string DefaultFileName 
    {
      get {return m_DefaultFileName;}
      set {m_DefaultFileName = value;}
    }
    #endregion

    #region Methods
    public ParameterSafeManager (string RootNameAttrib, Int32 Version)
    {
      m_Version = Version;
      m_RootNameAttrib = RootNameAttrib;
    }

    public void RegisterParameterSafe (ParameterSafe Safe)
    {
      // Nun lese die group map aus und f√ºge einen neuen Eintrag
      Hashtable GroupTable = GetOrCreateGroupsTable(Safe.Namespace);
      // Hashtable.Add throws if a second safe has the same group name in one namespace.
      GroupTable.Add (Safe.ParameterGroupName, Safe);

      // The system name is read now, so a later change of the static names in ParameterSafe is not
      // reflected in this set.
      if (!m_SytemNamesMap.Contains(Safe.SystemName))
        m_SytemNamesMap.Add (Safe.SystemName, Safe.SystemName);
    }

    public void Load()
    {
      m_bIsFix = true;

      // Every safe is reset first because loading leaves a field untouched when its attribute is
      // missing, so anything the file lacks ends up at its Reset default.
      foreach (DictionaryEntry TypeElement in m_SafeMap)
      {
        string Namespace = (string) TypeElement.Key;
        Hashtable TypeMap = (Hashtable)TypeElement.Value;
        
        foreach (DictionaryEntry Element in TypeMap)
        {
          ParameterSafe Safe = (ParameterSafe) Element.Value;
          Safe.Reset ();
        }
      }

      // The array holds only m_FileName, so a missing or unreadable file is traced and then
      // rethrown as Cannot load Parameter.
      string[] FileArray = {m_FileName};
      foreach (string File in FileArray)
      {
        try
        {
          if (!System.IO.File.Exists (File))
            throw new Exception ("Cannot open File " + File);
          Load (File);
        }
        catch (Exception e)
        { 
          DebugTracer t = new DebugTracer ();
          t.Write (e);
          t.Trace ();
          if (File.CompareTo(m_FileName) == 0)
            throw new Exception ("Cannot load Parameter", e);
        }
      }
    }

    public bool IsFileAvailable()
    {
      if (File.Exists(m_FileName))
      {
        return true;
      }
      return false;
    }

    private XmlElement GetSoftwareNode (XmlDocument Doc, bool bCreateVersionIfNotExist)
    {
      XmlElement RootNode = Doc.DocumentElement;
      // The root name, the type attribute and a format version in range must all match; otherwise
      // the file is rejected.
      if (RootNode.Name.CompareTo(TagNames.RootNode) != 0)
        throw new Exception ("No valid File Format");

      if (RootNode.GetAttribute(TagNames.RootTypeAttrib).CompareTo(m_RootNameAttrib) != 0)
        throw new Exception ("No valid File Format");

      string VersionString = RootNode.GetAttribute(TagNames.RootVersionAttrib);
      if (VersionString.Length == 0)
        throw new Exception ("No valid File Format");
      Int32 VersionInt = Convert.ToInt32 (VersionString, ParameterSafeArchive.Culture);
      if ( (VersionInt < 1) || (VersionInt > m_VersionNumber))
        throw new Exception ("No valid File Version");

      XmlElement MaxNode = null;
      Int32 MaxNodeVersion = 0;
      // Returns the Software element whose version equals m_Version at once, and tracks the
      // highest version seen as a fallback.
      foreach (XmlElement SoftwareNode in RootNode.ChildNodes)
      {
        if (SoftwareNode.Name.CompareTo(TagNames.SoftwareNode) == 0)
        {
          string CheckVersionString = SoftwareNode.GetAttribute (TagNames.SoftwareVersionAttrib);
          Int32 CheckVersion = Convert.ToInt32 (CheckVersionString, ParameterSafeArchive.Culture);
          if (CheckVersion > MaxNodeVersion)
          {
            MaxNode = SoftwareNode;
            MaxNodeVersion = CheckVersion;
          }

          if (CheckVersion == m_Version)
            return SoftwareNode;
        }
      }

      // With no exact match, Save appends a new empty element for this version and Load falls back
      // to the highest one. For example, with versions 2 and 5 present and m_Version 3, Load reads
      // 5 and Save adds 3.
      if (bCreateVersionIfNotExist)
      {
        XmlElement Node = Doc.CreateElement(TagNames.SoftwareNode);
        Node.SetAttribute (TagNames.SoftwareVersionAttrib, m_Version.ToString());
        RootNode.AppendChild(Node);
        return Node;
      }
      
      if (MaxNode == null) throw new Exception ("No Version Node found");

      return MaxNode;
    }

    private void Load (string LoadFileName)
    {  
      XmlDocument Doc = new XmlDocument();
      Doc.Load (LoadFileName);
      XmlElement SystemRoot = GetSoftwareNode(Doc, false);

      // Non-System children are skipped. Inside each System element, elements named after unknown
      // namespaces or groups are also skipped, as are groups registered under another system name.
      foreach (XmlElement SystemNode in SystemRoot.ChildNodes)
      {
        if (SystemNode.Name != TagNames.SystemNode) continue;
        string SystemName = SystemNode.GetAttribute(TagNames.SystemNameAttrib);

        foreach (XmlElement TypeNode in SystemNode.ChildNodes)
        {
          string Namespace = TypeNode.Name;
          Hashtable GroupTable = GetGroupsTable(Namespace);
          if (GroupTable == null) continue;

          foreach (XmlElement ParamNode in TypeNode.ChildNodes)
          {
            string ParameterGroupName = ParamNode.Name;
            if (!GroupTable.Contains(ParameterGroupName)) continue;

            ParameterSafe Safe = (ParameterSafe) GroupTable[ParameterGroupName];
            if (Safe.SystemName.CompareTo(SystemName) != 0) continue;

            try
            {
              // An error in one group is traced, not thrown, so the remaining groups still load;
              // fields read before the failure keep their loaded values.
              Safe.OnSerialize (new ParameterSafeArchive(false, ParamNode));
            }
            catch (Exception e)
            {
              DebugTracer WarningTracer = new DebugTracer();
              WarningTracer.WriteLine ("Problems on serialize of element:" + Safe.Namespace + " / " + Safe.ParameterGroupName);
              WarningTracer.WriteLine ("XML:" + ParamNode.OuterXml);
              WarningTracer.Write (e);
              WarningTracer.Trace();
            }
          }
        }
      }
    }
    
    public void Save()
    {
      m_bIsFix = true;
      
      // First try to load the file again
      XmlDocument Doc = new XmlDocument();
      XmlElement RootCapNode = null;
      try
      {
        // Loading the existing file keeps Software elements of other versions and System elements
        // of names not registered here; a malformed file aborts the save.
        if (File.Exists(m_FileName))
        {
          Doc.Load (m_FileName);
          RootCapNode = GetSoftwareNode(Doc, true);
        }
      }
      catch (Exception e)
      {
        throw new Exception ("Cannot save Parameter", e);
      }

      // When no file exists yet, a document is built with its declaration and root, and
      // GetSoftwareNode then appends the Software element.
      if (RootCapNode == null)
      {
        XmlDeclaration xmldecl;
        xmldecl = Doc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
        Doc.AppendChild(xmldecl);

        XmlElement RootNode = null;
        RootNode = Doc.CreateElement(TagNames.RootNode);
        RootNode.SetAttribute (TagNames.RootVersionAttrib, m_VersionNumber.ToString());
        RootNode.SetAttribute (TagNames.RootTypeAttrib, m_RootNameAttrib);
        Doc.AppendChild(RootNode);
        RootCapNode = GetSoftwareNode(Doc, true);
      }
      
      foreach (DictionaryEntry SystemEntry in m_SytemNamesMap)
      {
        string SystemName = (string) SystemEntry.Value;
        
        XmlElement SystemRootNode = null;
        SystemRootNode = Doc.CreateElement(TagNames.SystemNode);
        SystemRootNode.SetAttribute (TagNames.SystemNameAttrib, SystemName);
        
        // An existing System element of this name is replaced as a whole, so its old content is
        // discarded, including groups whose namespace is no longer registered.
        bool bFound = false;
        foreach (XmlElement SystemNode in RootCapNode)
        {
          if (SystemNode.GetAttribute(TagNames.SystemNameAttrib).CompareTo(SystemName) == 0 && SystemNode.Name.CompareTo(TagNames.SystemNode) == 0)
          {
            RootCapNode.ReplaceChild(SystemRootNode, SystemNode);
            bFound = true;
            break;
          }
        }

        if (!bFound)
          RootCapNode.AppendChild (SystemRootNode);

        foreach (DictionaryEntry GroupEntry in m_SafeMap)
        {
          string Namespace = (string) GroupEntry.Key;
          Hashtable GroupTable = (Hashtable) GroupEntry.Value;
          
          XmlElement TypeRootNode = null;
          
          foreach (ParameterSafe Safe in GroupTable.Values)
          {
            if (Safe.SystemName.CompareTo(SystemName) != 0)
              continue;

            // The namespace element is created only when a safe of this system needs it, so no
            // empty namespace elements are written.
            if (TypeRootNode == null)
            {
              TypeRootNode = Doc.CreateElement(Namespace);
              SystemRootNode.AppendChild(TypeRootNode);
            }

            XmlElement ParameterGroupNode = Doc.CreateElement(Safe.ParameterGroupName);
            TypeRootNode.AppendChild (ParameterGroupNode);

            // Unlike in Load, exceptions from OnSerialize are not caught here, so the file is not
            // written.
            Safe.OnSerialize (new ParameterSafeArchive(true, ParameterGroupNode));
          }
        }
      }

      Doc.Save (m_FileName);
      // The first successful save also seeds the default file; later saves leave it as it is.
      if (!File.Exists(m_DefaultFileName))
        File.Copy (m_FileName, m_DefaultFileName);

      return;
    }

    private Hashtable GetGroupsTable (string NameSpace)
    {
      if (m_SafeMap.Contains(NameSpace))
        return (Hashtable) m_SafeMap[NameSpace];
      return null;
    }

    private Hashtable GetOrCreateGroupsTable (string NameSpace)
    {
      Hashtable ret = GetGroupsTable(NameSpace);
      if (ret != null) return ret;
      ret = new Hashtable ();
      m_SafeMap.Add (NameSpace, ret);
      return ret;
    }
    #endregion

  }
}
