/*
 * Reads and writes named parameter groups as XML attributes. A ParameterSafe subclass holds the
 * values and describes them once in OnSerialize. The caller passes a ParameterSafeArchive, and its
 * IsStoring flag decides whether each SerializeParam call writes the field into the element or
 * reads it back. Reset supplies defaults. Loading leaves a field unchanged when its attribute is
 * missing or empty, so values absent from the XML keep those defaults. ParameterSafe_Test shows
 * the pattern: check a group version, then serialize each field.
 */
using System;
using System.Xml;
using System.Globalization;

namespace SoftwarePatterns
{
  public struct ParameterSafeArchive
  {
    /// <summary>
    /// Fixed en-US formatting means a number such as 20002.3 is written and parsed with a dot,
    /// whatever the machine's culture.
    /// </summary>
    static public CultureInfo Culture = new CultureInfo("en-US", false);


    private bool m_IsStoring;
    private XmlElement m_Node;

    public bool IsStoring 
    {
      get {return m_IsStoring;}
    }

    public XmlElement Node 
    {
      get {return m_Node;}
    }

    public ParameterSafeArchive(bool bIsStoring, XmlElement XMLNode)
    {
      m_IsStoring = bIsStoring;
      m_Node = XMLNode;
    }

    /// <summary>
    /// Storing writes WantedVersion and returns it. Loading returns the stored value, or 0 when the
    /// attribute is absent, so a file without it fails a check such as the != 1 in OnSerialize.
    /// </summary>
    public Int32 SerializeAndCheckVersion (Int32 WantedVersion)
    {
      Int32 Filled = 0;
      if (this.IsStoring)
        Filled = WantedVersion;

      this.SerializeParam ("ParameterGroupVersion", ref Filled);
      return Filled;
    }

    public void SerializeParam (string Name, ref int Value)
    {
      if (IsStoring)
        Node.SetAttribute (Name, Value.ToString(Culture));
      else
      {
        string temp = Node.GetAttribute (Name);
        if (temp.Length > 0)
          Value = Convert.ToInt32(temp, Culture);
      }   
    }

    public void SerializeParam (string Name, ref uint Value)
    {
      if (IsStoring)
        Node.SetAttribute (Name, Value.ToString(Culture));
      else
      {
        string temp = Node.GetAttribute (Name);
        if (temp.Length > 0)
          Value = Convert.ToUInt32(temp, Culture);
      }
    }

    /// <summary>
    /// Returns false only when loading and the attribute is missing or empty; Value then keeps its
    /// previous value.
    /// </summary>
    public bool SerializeParam (string Name, ref bool Value)
    {
      bool ret = true;
      if (IsStoring)
        Node.SetAttribute (Name, Value.ToString(Culture));
      else
      {
        string temp = Node.GetAttribute (Name);
        if (temp.Length > 0)
          Value = Convert.ToBoolean(temp, Culture);
        else
          ret = false;
      }
      return ret;
    }

    public void SerializeParam (string Name, ref double Value)
    {
      if (IsStoring)
        Node.SetAttribute (Name, Value.ToString(Culture));
      else
      {
        string temp = Node.GetAttribute (Name);
        if (temp.Length > 0)
          Value = Convert.ToDouble(temp, Culture);
      }
    }

    /// <summary>
    /// Uses HasAttribute rather than a length test, so unlike the numeric overloads, an attribute
    /// holding an empty string still loads as an empty string.
    /// </summary>
    public bool SerializeParam (string Name, ref string Value)
    {
      bool ret = true;
      if (IsStoring)
        Node.SetAttribute (Name, Value);
      else
      {
        if (Node.HasAttribute (Name))
          Value = Node.GetAttribute (Name);
        else
          ret = false;
      }
      return ret;
    }

  }

  /// <summary>
  /// Summary description for ParameterSafe.
  /// </summary>
	public abstract class ParameterSafe
	{
    public enum ESystem
    {
      eAllSystems,
      eThisSystem
    }

    #region Members
    private string m_Namespace;
    private string m_ParameterGroupName;
    private ESystem m_System;

    private static string s_GlobalAllSystemsName = "AllSystems";
    private static string s_GlobalThisSystemName = "";
    #endregion
	
    #region Properties
    public static string GlobalAllSystemsName
    {
      get {return ParameterSafe.s_GlobalAllSystemsName;}
      set {ParameterSafe.s_GlobalAllSystemsName = value;}
    }

    public static string GlobalThisSystemName
    {
      get {return ParameterSafe.s_GlobalThisSystemName;}
      set {ParameterSafe.s_GlobalThisSystemName = value;}
    }

    public string SystemName 
    {
      get
      {
        // Computed on each access from the shared static names: eThisSystem maps to
        // GlobalThisSystemName and every other value maps to GlobalAllSystemsName.
        if (m_System != ESystem.eThisSystem)
          return ParameterSafe.s_GlobalAllSystemsName;
        return ParameterSafe.s_GlobalThisSystemName;
      }
    }
    public string Namespace
    {
      get { return m_Namespace;}
    }
    public string ParameterGroupName
    {
      get { return m_ParameterGroupName;}
    }
    #endregion


    #region Methods
    protected ParameterSafe(ESystem System, string Namespace, string ParameterGroupName)
    {
      m_System = System;
      m_Namespace = Namespace;
      m_ParameterGroupName = ParameterGroupName;
    }

    public virtual void OnSerialize(ParameterSafeArchive ar)
    {
    }

    public virtual void Reset()
    {
    }
    #endregion

  }

  public class ParameterSafe_Test : ParameterSafe
  {
    public Int32 A;
    public double B;
    public bool C;
    public ParameterSafe_Test(ESystem System, string Namespace, string ParameterGroupName) : base (System, Namespace, ParameterGroupName)
    {
    }

    public override void OnSerialize(ParameterSafeArchive ar)
    {
      // Runs first so that a version mismatch throws before any field is read, which leaves the
      // Reset values in place.
      if (ar.SerializeAndCheckVersion(1) != 1)
        throw new Exception ("Wrong Version");

      ar.SerializeParam ("Param_A", ref A);
      ar.SerializeParam ("Param_B", ref B);
      ar.SerializeParam ("Param_C", ref C);
    }

    public override void Reset()
    {
      A = 4;
      B = 20002.30;
      C = true;
    }

  }
}
