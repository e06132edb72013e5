using System;
using System.Collections;

namespace SoftwarePatterns
{
	/// <summary>
  /// Convinient class for registering a changing list of entries to the observer.
  /// Given one observer, only a list of entries will be registered. Any registered Entry, which
  /// is not in the list anymore, will be deleted from the observer automastically.
	/// </summary>
	public class SubjectEntryListHelper : IDisposable
	{
    private IBaseObserver m_BaseObserver;
    private Hashtable m_ResultsMap = new Hashtable ();
    private bool m_bDisposeBaseObserver = false;

    public SubjectEntryListHelper (IBaseObserver BaseObserver)
		{
      m_BaseObserver = BaseObserver;
		}

    public SubjectEntryListHelper (string ObserverName, ObserverUpdateHandler Handler)
		{
      m_bDisposeBaseObserver = true;
      m_BaseObserver = SubjectManager.CreateObserver (ObserverName);
      m_BaseObserver.UpdateEvent += Handler;
		}
    #region M‰thoden

    /// <summary>
    /// Diffs the new list against the previous one. New IDs are registered, IDs no longer present
    /// are unregistered, and duplicates in the list are counted once.
    /// </summary>
    public void UpdateEntryList (ArrayList EntryList)
    {
      // Kopiere die alte Ergebnisliste zwischen
      Hashtable OldMap = m_ResultsMap;
      m_ResultsMap = new Hashtable ();

      // Nun die neue Ergebnisliste generieren
      foreach (ISubjectEntry Entry in EntryList)
      {
        if (m_ResultsMap.Contains (Entry.ID))
          continue;
          
        // Schaue, ob der Eintrag schon vorhanden war
        if (OldMap.Contains (Entry.ID))
        {
          // Ja, entferne die Eintrag aus der alten Liste!
          OldMap.Remove (Entry.ID);
        }
        else
        {
          // Nein, registriere den Eintrag beim Beobachter!
          m_BaseObserver.Register(Entry);
        }
        // F¸ge auf jeden Fall in die neue Map hinzu
        m_ResultsMap.Add (Entry.ID, Entry);        
      }

      // Nun ist noch alles ¸brig, was gelˆscht werden muss
      foreach (ISubjectEntry Entry in OldMap.Values)
        m_BaseObserver.UnRegister(Entry);
    }

    /// <summary>
    /// Entries that are no longer valid are ignored, even if their status differs.
    /// </summary>
    public bool HasOneEntryChanged ()
    {
      // Alle Eintr‰ge beobachten
      foreach (ISubjectEntry Entry in m_ResultsMap.Values)
      {
        if (Entry.IsValid && m_BaseObserver.HasEntryChanged(Entry))
          return true;
      }
      return false;
    }

    /// <summary>
    /// The observer is disposed only if this helper created it in the name-based constructor.
    /// </summary>
    public void Dispose ()
    {
      // Alle Eintr‰ge nocheinmal abmelden aus Sicherheit
      foreach (ISubjectEntry Entry in m_ResultsMap.Values)
        m_BaseObserver.UnRegister(Entry);
    
      if (m_bDisposeBaseObserver)
        m_BaseObserver.Dispose();
    }
    #endregion
  }
}
