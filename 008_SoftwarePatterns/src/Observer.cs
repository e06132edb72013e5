using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace SoftwarePatterns
{
	/// <summary>
	/// Implementation of Observer (part of SubjectManager)	
	/// </summary>
	internal class Observer : DebugObject, IObserver, IBaseObserver, IDisposable
	{
		/// <summary>
		/// m_Counter is passed by ref so the base class can create the shared counter at first use.
		/// </summary>
		public Observer(string	name, bool	bDecoupleUpdate) : base(ref m_Counter)
		{
			// Increase static counter
			m_StaticCount++;
			// Assign ID
			this.m_TheID					=	m_StaticCount;
			this.m_EntryObserverLinks		=	new Hashtable();
			// ..................
			this.m_Name						=	name;
			this.m_bDecoupleUpdate			=	bDecoupleUpdate;
			this.DecoupledUpdateInProgress	=	false;
		}
		~Observer()
		{}
		
		public event ObserverUpdateHandler UpdateEvent
		{
			// Synchronized accessors keep adding and removing handlers from racing each other.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add    { m_UpdateHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { m_UpdateHandler -= value; }
		}
		
		public bool UpdateInAnyCase
		{
			get{return this.m_bUpdateInAnyCase;}
			set
			{
				this.m_bUpdateInAnyCase	= value;
			}
		}
		
		public string Name
		{
			get{return this.m_Name;}
		}
		/// <summary>
		/// The observer ID
		/// </summary>
		public  UInt64 ID {get{return this.m_TheID;}}
		
		/// <summary>
		/// Indicates decoupled update
		/// </summary>
		public bool bDecoupleUpdate	{get{return this.m_bDecoupleUpdate;}}
		
		/// <summary>
		/// Static helper function to enquire the number of instanciated observers
		/// </summary>
		public static UInt64 ReferenceCount
		{
			get{return DebugObject.GetReferenceCount(m_Counter);}
		}
		
		/// <summary>
		/// Updates this observer (PRIVATE-ONLY SubjectManager)
		/// </summary>
		/// <remarks>Private Only !!!</remarks>	
		public void OnChangeManagerUpdate()
		{
			if (this.m_UpdateHandler != null)
			{
				EventArgs args = new EventArgs();
				// While the handler runs, SetLastStatus does nothing, so changes seen during the
				// callback stay pending.
				this.m_bIsUpdating	=	true;
				try
				{
					this.m_UpdateHandler(this, args);
				}
				finally
				{
					this.m_bIsUpdating	=	false;
				}
			}
		}
		
		/// <summary>
		/// Updates this observer (PRIVATE-ONLY SubjectManager), called by message handler
		/// </summary>
		/// <remarks>Private Only !!!</remarks>	
		public void OnDecoupledChangeManagerUpdate()	
		{
			if (this.m_UpdateHandler != null)
			{
				EventArgs args = new EventArgs();
				this.m_UpdateHandler(this, args);
			}
		}
		
		/// <summary>
		/// Updates a certain observer
		/// </summary>
		public void Update()
		{
			SubjectManager.Update(this);
		}

		/// <summary>
		/// Registers an ISubjectEntry for observing
		/// </summary>
		/// <param name="Entry"></param>
		/// <returns>True->success; False->failure</returns>
		public bool Register(ISubjectEntryReadOnly Entry)
		{
			//...........
			bool	bValidType	=	Entry is SubjectEntry;
			if(! bValidType)		{return false;}
			//...........
			SubjectEntry Key		=	(SubjectEntry)Entry;
			if(this.m_EntryObserverLinks.Contains(Key.ID))
			{
				// Registering twice succeeds without a second link.
				return true;
			}
			SubjectEntryObserverLink	Info				=	new SubjectEntryObserverLink(Key);
			// The link is built before AddObserver, so its baseline is the status at registration.
			Key.AddObserver(this);
			this.m_EntryObserverLinks.Add(Key.ID, Info);
			//...........
			return true;
		}
		
		/// <summary>
		/// Registers an SubjectNode for observing
		/// </summary>
		/// <param name="Node"></param>
		/// <returns>True->success; False->failure</returns>
		public bool Register(SubjectNode Node)
		{
			foreach(SubjectEntry Entry in Node.Subject)
			{
				if(! this.m_EntryObserverLinks.Contains(Entry.ID))
				{
					SubjectEntryObserverLink	Info	=	new SubjectEntryObserverLink(Entry);
					Entry.AddObserver(this);
					this.m_EntryObserverLinks.Add(Entry.ID, Info);
				}
			}
			return true;
		}

		/// <summary>
		/// Removes an registration of an ISubjectEntry
		/// </summary>
		/// <param name="Entry"></param>
		/// <returns>True->success; False->failure</returns>
		public bool UnRegister(ISubjectEntryReadOnly Entry)
		{
			return UnRegister(Entry, true);
		}
		
		/// <summary>
		/// Removes an registration of an ISubjectEntry
		/// </summary>
		/// <param name="Entry"></param>
		/// <returns>True->success; False->failure</returns>
		public bool UnRegister(ISubjectEntryReadOnly Entry, bool bRemoveObserverFromSubjectEntry)
		{
			bool	bValidType	=	Entry is SubjectEntry;
			if(! bValidType)		{return false;}
			//...........
			SubjectEntry	Key		=	(SubjectEntry)Entry;
			if(! this.m_EntryObserverLinks.Contains(Key.ID)) {return false;}

			// Pass false when the entry is already dropping this observer itself, so
			// RemoveObserver is not called back.
			if(bRemoveObserverFromSubjectEntry)
			{
				Key.RemoveObserver(this);
			}

			this.m_EntryObserverLinks.Remove(Key.ID);
			return true;
		}

		/// <summary>
		/// Removes an registration of an SubjectNode
		/// </summary>
		/// <param name="Node"></param>
		/// <returns>True->success; False->failure</returns>
		public bool UnRegister(SubjectNode Node)
		{
			foreach(SubjectEntry Entry in Node.Subject)
			{
				if(this.m_EntryObserverLinks.Contains(Entry.ID))
				{
					Entry.RemoveObserver(this);
					this.m_EntryObserverLinks.Remove(Entry.ID);
				}
			}
			return true;
		}

		/// <summary>
		/// Dispose instance
		/// </summary>
		public void Dispose()
		{
			this.m_UpdateHandler	=	null;
			// Deregister all
			foreach(DictionaryEntry  entry in  this.m_EntryObserverLinks)
			{
				SubjectEntryObserverLink	Info	=	(SubjectEntryObserverLink)entry.Value;
				Info.SubjectEntry.RemoveObserver(this);
			}
			this.m_EntryObserverLinks.Clear();
		}
		
		/// <summary>
		/// Returns true if the Subject entry status hase changed
		/// </summary>
		/// <remarks>Only correct in case of an update routine</remarks>	
		public bool HasEntryChanged(ISubjectEntryReadOnly Entry)
		{	
			bool	bRes	=	false;
			if (Entry != null)
			{
				// This is a precaution - if a destroyed entry is registered
				// then we will not find an entry in our array: 
				// why fail the change? And why write an exception to log file?
				try
				{
					if(this.m_EntryObserverLinks.Contains(Entry.ID) == true)
					{
						SubjectEntryObserverLink	Key		=	(SubjectEntryObserverLink)m_EntryObserverLinks[Entry.ID];
						// True when the entry moved since the last SetLastStatus; an unregistered
						// entry returns false.
						bRes	=	(Key.SubjectEntry.Status != Key.LastStatus);
					}
				}
				catch
				{
				}
			}
			return bRes;
		}

		/// <summary>
		/// Returns true if the Subject entry status hase changed
		/// </summary>
		/// <remarks>Only correct in case of an update routine</remarks>	
		public bool HaveEntriesChanged(params ISubjectEntryReadOnly[] obj)
		{	
			bool	bRes	=	false;
			foreach(ISubjectEntryReadOnly Entry in obj)
			{
				// Every entry is checked, no early exit; an empty list gives false.
				bRes	|=	this.HasEntryChanged(Entry);
			}
			return bRes;
		}

		public ulong GetLastStatus(ISubjectEntry Entry)
		{
			// An unknown entry (or null, caught) gives 0.
			UInt64	Res	=	0;
			// Another precaution, see above
			try
			{
				SubjectEntryObserverLink	Key		=	(SubjectEntryObserverLink)m_EntryObserverLinks[Entry.ID];
				Res	=	Key.LastStatus;
			}
			catch
			{
			}
			return Res;
		}		
		/// <summary>
		/// Sets the last status to the status of the subject entry
		/// </summary>
		/// <remarks>Only correct in case of an update routine</remarks>	
		public void SetLastStatus()
		{
			// Do not reset status while updating, so check for flag
			if(this.m_bIsUpdating)				{return;}
			// Keep the old baseline while a forced update is pending, or the manager would miss
			// the change.
			if(this.m_bUpdateInAnyCase)			{return;}
			// Validators may still change entries, so the baseline is not moved during validation.
			if(SubjectManager.ValidationInProgress){return;}
				
			foreach(DictionaryEntry  entry in  this.m_EntryObserverLinks)
			{
				SubjectEntryObserverLink	Info	=	(SubjectEntryObserverLink)entry.Value;
				Info.LastStatus	=	Info.SubjectEntry.Status;
			}
		}
		
		/// <summary>
		/// Holds the observer's ID
		/// </summary>
		private UInt64				m_TheID;
		
		/// <summary>
		/// Name of the observer (Debug only purpose)
		/// </summary>
		private string				m_Name;
		
		/// <summary>
		/// Flag if Observer wants its change callback to be delayed
		/// </summary>
		private bool				m_bDecoupleUpdate;
		/// <summary>
		/// Flag to indicate that we are trapped in a decoupling message handler
		/// </summary>
		public  bool				DecoupledUpdateInProgress;
		/// <summary>
		/// Field to hold the list of subject changes concerning this observer.
		/// </summary>
		private Hashtable			m_EntryObserverLinks;
		
		/// <summary>
		/// Delegate to call upon subject changement
		/// </summary>
		private ObserverUpdateHandler m_UpdateHandler;
		
		/// <summary>
		/// Flag indicates that Observer does some updateing
		/// </summary>
		private bool				m_bIsUpdating;
		/// <summary>
		/// Flag forces update, indictates that the observer had started updating from outside
		/// </summary>
		private bool				m_bUpdateInAnyCase;

		private static UInt64			m_StaticCount = 1;
		private	static CounterObject	m_Counter	  = null;
	}
}
