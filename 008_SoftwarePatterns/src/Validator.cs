/*
 * An observer that links itself to subject entries and detects their changes by comparing status
 * values. Each registered entry gets a link, keyed by the entry's ID, that remembers the status
 * last seen. HasEntryChanged compares an entry's current status with that remembered value, and
 * SetLastStatus takes a new snapshot for all links. Registering and unregistering keep both sides
 * in step by calling AddValidator and RemoveValidator on the entry. OnValidate raises UpdateEvent,
 * and Dispose notifies the owner and detaches from every entry.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace SoftwarePatterns
{
  internal class Validator : DebugObject, IValidator
	{
    #region Delegates & Events
    public event ObserverUpdateHandler UpdateEvent;
    #endregion

    #region private Members
		private UInt64		m_Priority = 1000 ;
    private Hashtable m_EntryObserverLinks;
    private UInt64 m_TheID;
    private String m_Name;
    /// <summary>
    /// Separate from Subject's counter, so IDs are unique only among validators; the first
    /// validator gets ID 2.
    /// </summary>
    static private UInt64 m_StaticCount = 1;
    private Boolean m_ChangeRegistered = false;
    private DelRemoveObject m_CallRemoveValidator;
    #endregion

    #region Public Properties
    static private CounterObject m_Counter = null;
    public static UInt64 ReferenceCount
    {
      get {return DebugObject.GetReferenceCount(m_Counter);}
    }
    
    #endregion

		public Validator(string name, DelRemoveObject CallRemoveValidator) : base(ref m_Counter)
		{
      m_StaticCount++;
      m_TheID = m_StaticCount;
      m_EntryObserverLinks = new Hashtable();
      m_Name = name;
      m_CallRemoveValidator = CallRemoveValidator;
		}

    /// <summary>
    /// The empty finalizer still chains to the DebugObject finalizer, so the instance counter is
    /// decremented.
    /// </summary>
    ~Validator()
    {
    }

    #region IBaseObserver
    public string Name
    {
      get {return m_Name;}
    }
    public UInt64 ID
    {
      get {return m_TheID;}
    }

    public void OnValidate()
    {
      EventArgs a = new EventArgs ();
      UpdateEvent(this, a);
    }
    public void SetChangeRegistered()
    {
      m_ChangeRegistered = true;
    }

    public void ResetChangeRegistered()
    {
      m_ChangeRegistered = false;
    }

    public Boolean IsConnected()
    {
      return m_EntryObserverLinks.Count > 0;
    }

    public Boolean IsChangeRegistered()
    {
      return m_ChangeRegistered;
    }

    public UInt64 Priority
    {
      get { return m_Priority;} 
      set {m_Priority = value;}
    }

    public Boolean Register(ISubjectEntryReadOnly Entry)
    {
      // Only SubjectEntry instances can be linked, and anything else returns false. An entry that
      // is already linked returns true without a second link or AddValidator call.
      Boolean bRet = (Entry is SubjectEntry);
      if (!bRet)
        return false;

      SubjectEntry SubEntry = (SubjectEntry) Entry;
      if (m_EntryObserverLinks.Contains(SubEntry.ID))
        return true;
      SubjectEntryObserverLink NewLink = new SubjectEntryObserverLink(SubEntry);
      // A value of 0 makes HasEntryChanged report a change until SetLastStatus runs, unless the
      // entry's status is itself 0.
      NewLink.LastStatus = 0;
      m_EntryObserverLinks.Add(SubEntry.ID, NewLink);
      SubEntry.AddValidator (this);
      return true;
    }

    public Boolean Register(SubjectNode Node)
    {
      // Every item of the node's subject is cast to SubjectEntry, and links are created only for
      // entries not yet linked.
      foreach (SubjectEntry Entry in Node.Subject)
      {
        if (!m_EntryObserverLinks.Contains(Entry.ID))
        {
          SubjectEntryObserverLink NewLink = new SubjectEntryObserverLink(Entry);
          Entry.AddValidator (this);
          m_EntryObserverLinks.Add(Entry.ID, NewLink);
        }
      }

      return true;
    }

    public Boolean UnRegister(ISubjectEntryReadOnly Entry)
    {
      return UnRegister (Entry, true);
    }

    /// <summary>
    /// Returns false for a non-SubjectEntry or an unlinked entry. Passing false removes only the
    /// validator's own link and leaves the entry's validator list as it is.
    /// </summary>
    public Boolean UnRegister(ISubjectEntryReadOnly Entry, Boolean bRemoveObserverFromSubjectEntry)
    {
      Boolean bRet = (Entry is SubjectEntry);
      if (!bRet)
        return false;

      SubjectEntry SubEntry = (SubjectEntry) Entry;
      if (!m_EntryObserverLinks.Contains(SubEntry.ID))
        return false;

      m_EntryObserverLinks.Remove(SubEntry.ID);

      if (bRemoveObserverFromSubjectEntry)
        SubEntry.RemoveValidator (this);

      return true;
    }

    public Boolean UnRegister(SubjectNode Node)
    {
      foreach (SubjectEntry Entry in Node.Subject)
      {
        if (m_EntryObserverLinks.Contains(Entry.ID))
        {
          Entry.RemoveValidator (this);
          m_EntryObserverLinks.Remove(Entry.ID);
        }
      }
      return true;
    }

    public Boolean UnregisterAll()
    {
      foreach (SubjectEntryObserverLink Link in m_EntryObserverLinks.Values)
      {
        Link.SubjectEntry.RemoveValidator(this);
      }

      m_EntryObserverLinks.Clear();

      return true;
    }
    

    public void Dispose ()
    {
      // The owner callback runs first; the callback is then dropped and every link is detached, as
      // in UnregisterAll.
      if (m_CallRemoveValidator != null)
        m_CallRemoveValidator(this);

      m_CallRemoveValidator = null;
      foreach (DictionaryEntry Entry in m_EntryObserverLinks)
      {
        SubjectEntryObserverLink link = (SubjectEntryObserverLink)Entry.Value;
        link.SubjectEntry.RemoveValidator (this);
      }
      m_EntryObserverLinks.Clear();    
    }

    public UInt64 GetLastStatus(ISubjectEntry Entry)
    {
      UInt64 ret = 0;
      try
      {
        // A missing key yields null from the Hashtable and the resulting exception is caught, so
        // an unregistered entry reports 0.
        SubjectEntryObserverLink Link = (SubjectEntryObserverLink)m_EntryObserverLinks[Entry.ID];
        ret = Link.LastStatus;
      }
      catch (Exception) {}

      return ret;
    }

    public void SetLastStatus ()
    {
      foreach (DictionaryEntry Entry in m_EntryObserverLinks)
      {
        SubjectEntryObserverLink link = (SubjectEntryObserverLink) Entry.Value;
        link.LastStatus = link.SubjectEntry.Status;
      }
    }

    public Boolean HasEntryChanged(ISubjectEntryReadOnly Entry)
    {
      Boolean bRet = false;
      try
      {
        if (m_EntryObserverLinks.Contains(Entry.ID))
        {
          SubjectEntryObserverLink Link = (SubjectEntryObserverLink)m_EntryObserverLinks[Entry.ID];
          // Any difference counts as a change; an unregistered entry reports false.
          bRet = Link.SubjectEntry.Status != Link.LastStatus;
        }
      }
      catch (Exception) {}  
      return bRet;

    }

    public Boolean HaveEntriesChanged (params ISubjectEntryReadOnly[] obj)
    {
      Boolean bHasChanged = false;
      foreach (ISubjectEntryReadOnly Entry in obj)
      {
        // Uses |= so every entry is checked without stopping early; an empty argument list gives
        // false.
        bHasChanged |= HasEntryChanged(Entry);
      }
      return bHasChanged;
    }


    #endregion


  }

}
