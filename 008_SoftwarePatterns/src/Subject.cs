/*
 * A named container of observable entries and entry arrays that tracks changes through a chain of
 * Status counters. Its own status is a child of the parent status given to the constructor and is
 * handed to each entry. A separate structure status, a child of the own status, is bumped whenever
 * an entry is added. Instances get sequential IDs and are counted through DebugObject. Dispose
 * notifies the owner through the removal delegate before disposing all children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace SoftwarePatterns
{
	internal class Subject : DebugObject, ISubject
	{
    #region Private Members

    private List<SubjectEntry> m_ArrayEntries;
    private List<SubjectEntryArray> m_ArrayEntryArrays;
    private Status m_TheStatus;
    private Status m_StructureStatus;
    private DelRemoveObject m_CallRemoveSubject;

    private UInt64 m_TheID;
    private String m_Name;
    /// <summary>
    /// Shared by all subjects and incremented before use, so the first subject gets ID 2.
    /// </summary>
    static private UInt64 m_StaticCount = 1;
    #endregion

    /// <summary>
    /// Filled through ref by the DebugObject constructor when the first instance is created.
    /// </summary>
    static private CounterObject m_Counter = null;
    public static UInt64 ReferenceCount
    {
      get {return DebugObject.GetReferenceCount(m_Counter);}
    }
    

    public Subject(string Name, Status ParentStatus, DelRemoveObject CallRemoveSubject) : base(ref m_Counter)
    {
      m_StaticCount++;
      m_TheID = m_StaticCount;
      m_Name = Name;
      m_CallRemoveSubject = CallRemoveSubject;
      m_ArrayEntries =  new List<SubjectEntry>();
      m_ArrayEntryArrays = new List<SubjectEntryArray>();
      m_TheStatus = new Status (ParentStatus);
      // The structure status sits below the own status. An AddEntry takes it from 1 to 2, takes
      // the own status from 1 to 2, and adds 1 to each ancestor.
      m_StructureStatus = new Status(m_TheStatus);
    }

    #region ISubject
    public string Name
    {
      get {return m_Name;}
    }

    public UInt64 ID
    {
      get {return m_TheID;}
    }

    public void Dispose ()
    {
      // The owner is notified first, while the subject still holds its entries.
      if (m_CallRemoveSubject != null)
        m_CallRemoveSubject (this);

      foreach (SubjectEntryArray subObject in m_ArrayEntryArrays)
      {
        subObject.Dispose();
      }
      m_ArrayEntryArrays.Clear();

      foreach (SubjectEntry subObject in m_ArrayEntries)
      {
        subObject.Dispose();
      }
      m_ArrayEntries.Clear();

      m_CallRemoveSubject = null;

      m_TheStatus.Dispose();
      m_StructureStatus.Dispose();
    }

    #region "Generic" Entry
    public ISubjectEntry AddEntry (string name, object InitialValue)
    {
      SubjectEntry subentry = null;
      try
      {
        subentry = new SubjectEntry (this, m_TheStatus, name, InitialValue);
        m_ArrayEntries.Add (subentry);
      }
      catch (Exception e)
      {
        DebugTracer t = new DebugTracer ();
        t.Write (e);
        t.Trace();
      }
      // Runs even when construction failed, in which case the exception is traced and null is
      // returned.
      m_StructureStatus.Change ();
      return subentry;
    }
    #endregion
    #region "Typesafe" Entry
    /// <summary>
    /// Follows the same steps as AddEntry, but the entry is typed by the method's type parameter.
    /// It goes into the same list, so it also appears in the indexer and the enumerator.
    /// </summary>
    public ITSubjectEntry<Type> CreateEntry<Type> (string name, Type InitialValue)
    {
      TSubjectEntry<Type> subentry = null;
      try
      {
        subentry = new TSubjectEntry<Type> (this, m_TheStatus, name, InitialValue);
        m_ArrayEntries.Add(subentry);
      }
      catch (Exception e)
      {
        DebugTracer t = new DebugTracer ();
        t.Write (e);
        t.Trace();
      }
      m_StructureStatus.Change ();
      return subentry;
    }
    #endregion

    #region LogFileTrace
    /// <summary>
    /// Returns null if AddEntry returned null; the flag is only set on a created entry.
    /// </summary>
    public ISubjectEntry AddEntryWithLogFileTrace (string name, object InitalValue)
    {
      ISubjectEntry entry = AddEntry (name, InitalValue);
      if (entry != null)
        entry.TraceChangesInLogFile = true;
      return entry;
    }

    public ITSubjectEntry<Type> CreateEntryWithLogFileTrace<Type> (string name, Type InitalValue)
    {
      ITSubjectEntry<Type> entry = CreateEntry(name, InitalValue);
      if (entry != null)
        entry.TraceChangesInLogFile = true;
      return entry;
    }
    #endregion
    
    #region Entry Arrays

    public ISubjectEntryArray AddEntryArray (string name)
    {
      SubjectEntryArray subarray = new SubjectEntryArray (this, name);
      m_ArrayEntryArrays.Add (subarray);
      return subarray;
    }

    #endregion

    #region EntryRemove
    public void RemoveEntry (ISubjectEntry entry)
    {
      try
      {
        // Any exception, including a failed cast of an entry of another type, is swallowed;
        // removal leaves the status counters unchanged.
        m_ArrayEntries.Remove ((SubjectEntry)entry);
        ((SubjectEntry)entry).Dispose();
      }
      catch {}
    }
    #endregion
    #region EntryArrayRemove
    public void RemoveEntryArray (ISubjectEntryArray entryArray)
    {
      try
      {
        m_ArrayEntryArrays.Remove ((SubjectEntryArray)entryArray);
        ((SubjectEntryArray)entryArray).Dispose();
      }
      catch {}
    }
    #endregion

    #region Indexer
    public virtual object this[int index] 
    {
      // Returns the entry object itself; an index out of range throws.
      get {return m_ArrayEntries[index];}
    }
    #endregion


    #region IEnumerable

    public int Count
    {
      get {return m_ArrayEntries.Count;}
    }

    public IEnumerator GetEnumerator()
    {
      // Enumerates entries only, not entry arrays.
      return m_ArrayEntries.GetEnumerator();
    }
    #endregion
    
    public UInt64 Status
    {
      get {return m_TheStatus.Value;}
    }


		#endregion

  }

}
