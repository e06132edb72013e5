using System;
using System.Collections;
using System.Xml;
using System.Threading;
using System.Diagnostics;

namespace SoftwarePatterns
{
	/// <summary>
	/// Used for internal purposes (only SubjectManager)
	/// </summary>
	internal class SubjectEntryObserverLink
	{
		internal SubjectEntryObserverLink(SubjectEntry Entry)
		{
			this.SubjectEntry	=	Entry;
			// The observer starts in step with the entry, so registering alone never counts as a
			// change.
			this.LastStatus		=	(ulong)Entry.Status;
		}
		internal ulong			 LastStatus;
		internal SubjectEntry	 SubjectEntry;
	}
	/// <summary>
	/// The public subject manager acts as an static entry point for all subject, observer and validator objects.
	/// </summary>
	/// <remarks>
	/// It offers the possibility to create all the subjects and observers that belong together.
	/// Also, you should never create subjects, observers and validators directly with the constructors.
	/// 
	/// Instead, the following static functions should be used for this purpose:
	///	<para>CreateSubject	- Creates a new subject</para>
	///	<para>CreateObserver- Creates a new observer</para>
	///	<para>CreateValidator Creates a new validator</para>
	/// 
	/// </remarks>
	public class SubjectManager
	{
		/// <summary>
		/// Private construtor (SubjectManager is singleton)
		/// </summary>
		private SubjectManager()
		{
			this.m_SubjectInfos				=	new Hashtable();
			this.m_Validators				=	new Hashtable();
			// One Status object is shared by all subjects; any change moves its value and starts
			// the update loop.
			this.m_Status					=	new Status(null);
			this.m_ActiveValidators			=	new ArrayList();
			this.m_ChangedSubjectEntries	=	new Hashtable();
			this.m_bUpdateInProgress		=	false;

			// Add event handler for observer decoupling
			PostMessage_ObserverDecouple.GetHandler().Event	+=	new PostMessageChangeHandler(OnDecoupledObserverCall);
		}
		
		/// <summary>
		/// Checks if we are calling the function from the main thread.
		/// If not, the exception is written to the trace
		/// </summary>
		private static void CheckMainThread()
		{
			try
			{
				// This call is expected to throw off the main thread; the exception is only traced
				// and the caller goes on.
				MessageDecoupler.Instance.IsInMainThread();
			}
			catch(Exception e)
			{
				// ONLY A DEBUGGING AID
				TraceHelper.WriteException(e);
			}
		}
		
		/// <summary>
		/// Creates a new ISubject object
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static ISubject CreateSubject(string name)
		{
			return SubjectManager.Instance.PrivateCreateSubject(name);
		}

		/// <summary>
		/// Creates a new IObserver object
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static IObserver CreateObserver(string name)
		{
			return SubjectManager.CreateObserver(name, EObserverUpdate.eInstant);
		}
		
		/// <summary>
		/// Creates a new IObserver object
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static IObserver CreateObserver(string name, EObserverUpdate ObserverUpdate)
		{
			CheckMainThread();
			// A postponed observer is called later through a posted message instead of inside the
			// update loop.
			return new Observer(name, ObserverUpdate == EObserverUpdate.ePostponed);
		}

		/// <summary>
		/// Creates a new IValidator object
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static IValidator CreateValidator(string name)
		{
			CheckMainThread();
			return new Validator(name, new DelRemoveObject(SubjectManager.Instance.RemoveValidatorCallback));
		}

		/// <summary>
		/// Updates a certain Observer
		/// </summary>
		/// <param name="ob"></param>
		public static void Update(IObserver ob)
		{
			CheckMainThread();
			SubjectManager.Instance.PrivateUpdate(ob);		
		}
		
		/// <summary>
		/// Updates alle Observers
		/// </summary>
		public static void Update()
		{
			CheckMainThread();
			SubjectManager.Instance.PrivateUpdate();		
		}
		
		/// <summary>
		/// Creates an XML Document based on all the subject dependencies of the system. Useful for dependency debugging.
		/// </summary>
		/// <returns></returns>
		public static XmlDocument Analyse()
		{
			CheckMainThread();
			return SubjectManager.Instance.PrivateAnalyse();
		}
		
		/// <summary>
		/// Bool-Property is true in case of a validation procedure
		/// Information usefull for the observer
		/// </summary>
		public static bool	ValidationInProgress
		{
			get{CheckMainThread();return SubjectManager.Instance.m_bValidationInProgress;}
		}
		
		/// <summary>
		/// Activates a certain SubjectEntry for a change.
		/// This function should have the same effect that the value of the SubjectEntry was changed. 
		/// </summary>
		/// <param name="Entry">SubjectEntry to activate</param>
		/// <remarks>
		/// This function is necessary in case the objects value have no equality operator and you have to modify it partial.
		/// Usually, a SubjectEntry object will not be notified that it has changed in the following code example:
		/// 
		/// <para>ITSubjectEntry Entry	=	x.SubjectObject.GetEntry("TheEntry");</para>
		/// <para>TheClass obj			=	(TheClass Entry).Get();</para>
		/// <para>obj.TheMember			=	SomeValue;</para>
		///
		/// In this case you should call controller.ActivateSubjectEntryForChange to request a validation of the
		/// network.
		/// 
		/// </remarks>
		public static void ActivateSubjectEntryForChange(ISubjectEntry Entry)
		{
			CheckMainThread();
			SubjectManager.Instance.PrivateActivateSubjectEntryForChange(Entry);
		}
		/// <summary>
		/// Instance of SubjectManager
		/// </summary>
		/// <remarks>Singleton access</remarks>
		private static SubjectManager Instance
		{
			get
			{
				// The lazy creation has no lock, so the first access must come from one thread.
				if (m_TheInstance == null)
					m_TheInstance = new SubjectManager ();

				return m_TheInstance;
			}
		}

		/// <summary>
		/// Creates a new subject
		/// </summary>
		/// <param name="name">Name of the subject</param>
		/// <returns>The newly created ISubject</returns>
		private ISubject PrivateCreateSubject(string name)
		{
			lock(this)
			{
				CheckMainThread();

				Subject	ASubject	=	new Subject(name, m_Status, new DelRemoveObject(this.RemoveSubjectCallback));
				SubjectInfo Info	=	new SubjectInfo(ASubject);
				this.m_SubjectInfos.Add(ASubject.ID, Info);
				return ASubject;
			}
		}
		
		/// <summary>
		/// Returns a list of all observers that are attached to changed SubjectEntries.
		/// The observers in this list are prepared for their update.
		/// </summary>
		/// <returns></returns>
		private Hashtable GetChangedObservers()
		{
			Hashtable ChangedObservers = new Hashtable ();

			// Iterate all SubjectEntries which had changed
			foreach (DictionaryEntry Entry in m_ChangedSubjectEntries)
			{
				SubjectEntry TheEntry	=	(SubjectEntry)Entry.Value;
				
				ArrayList Observers = TheEntry.GetObservers();
				foreach (Observer ob in Observers)
				{
					// there are observers which have 'heard' the changement of the existing entry
					if (ob.GetLastStatus(TheEntry) != (ulong)TheEntry.Status)
					{
						// Prevent exception of overlaying observers.
						// This could happen if all SubjectEntries of a class contact the Observer individually.
						try
						{
							// An observer linked to several changed entries is added only once,
							// keyed by its ID.
							if(!ChangedObservers.Contains(ob.ID))
							{
								ob.UpdateInAnyCase			=	true;
								ChangedObservers.Add(ob.ID, ob);
							}
						}
						catch(System.Exception)
						{
						}
					}
				}
			}
			
			return ChangedObservers;
		}
		
		/// <summary>
		/// Helper function to set the status of all subjects to the current status of the subject
		/// </summary>
		private void SetLastSubjectStatus()
		{
			foreach(DictionaryEntry entry in  m_SubjectInfos)
			{
				SubjectInfo Info	=	(SubjectInfo)entry.Value;
				Info.LastStatus	=	(ulong)Info.Subject.Status;
			}
		}

		/// <summary>
		/// Validates the validators and marks changing observers as well
		/// </summary>
		/// <returns></returns>
		private void Validate()
		{
			try
			{
				this.m_bValidationInProgress	=	true;
				
				// Validators are sorted by descending priority, so the first one's priority is the
				// starting ceiling.
				UInt64				Priority	=	0;
				// Remind activated validators
				System.Collections.ArrayList	Reminder	=	new System.Collections.ArrayList();
				
				// ..................
				if(this.m_ActiveValidators.Count > 0)
				{
					Validator	OldValidator	=	(Validator)this.m_ActiveValidators[0];
					Priority					=	OldValidator.Priority;
				}
				// ..................

				// As long as the collection can change while validation we have to
				// use an sequential delete strategie in order to prevent us from undefined behavior
				while(this.m_ActiveValidators.Count > 0)
				{
					Validator	val					=	(Validator)this.m_ActiveValidators[0];
					// Remove before calling, because OnValidate may queue more validators onto
					// this list.
					this.m_ActiveValidators.RemoveAt(0);
					// A validator whose priority is above the last run one is taken off without
					// running; e.g. after a priority 5 run, a newly queued 8 is skipped.
					if (Priority >= val.Priority)
					{
						val.OnValidate();
						val.SetLastStatus();
						Priority	=	val.Priority;
					}
					Reminder.Add(val);
				}
				foreach(Validator valid in Reminder)
				{
					// Flags are reset only after the loop, so a validator cannot re-queue itself
					// during this pass.
					valid.ResetChangeRegistered();
				}

			}
			finally
			{
				this.m_bValidationInProgress	=	false;
			}
		}		

		private void CallObservers(Hashtable Observers)
		{
			// Get status
			UInt64	LastTimeStatus	=	this.m_Status.Value;
			
			// Hashtable order is not defined, so observers are called in no fixed order.
			foreach (DictionaryEntry Args in Observers)
			{
				Observer ob  = (Observer)Args.Value;
				if( ob.bDecoupleUpdate)
				{
					// "Decoupled observer"
					if(! ob.DecoupledUpdateInProgress)
					{
						// The flag keeps a decoupled observer to one pending message until the
						// handler clears it.
						ob.DecoupledUpdateInProgress		=	true;
						PostMessage_ObserverDecouple TheObserverCall	=	new PostMessage_ObserverDecouple();
						TheObserverCall.TheObserver					=	ob; 
						TheObserverCall.Fire();
					}
				}
				else
				{
					// "Standard" observer
					try
					{
						ob.OnChangeManagerUpdate();
					}
					catch (Exception e)
					{
						DebugTracer	DebugTrace	=	new DebugTracer();
						DebugTrace.WriteLine("Exception in observer!");
						DebugTrace.Write(e);
						DebugTrace.Trace();
						throw;					
					}

					// Clear the flag first so SetLastStatus is not skipped.
					ob.UpdateInAnyCase	=	false;
					ob.SetLastStatus();
				}
				
				// if the change is not from this code here, we have to start the changement algorithm again
				if (LastTimeStatus != this.m_Status.Value)
				{
					break;
				}
			}
		}		
		
		/// <summary>
		/// Updates a certain observer and calls the other observers if change occured
		/// </summary>
		/// <param name="ob"></param>
		/// <remarks>Works sychronized(not thread-safe)</remarks>
		private void PrivateUpdate(IObserver ob)
		{
			lock(this)
			{
				if (ob != null)
				{
					Observer Key	=	(Observer)ob;
					Key.SetLastStatus();
				}
				PrivateUpdate();				
			}
		}
		
		/// <summary>
		/// Updates the observers
		/// </summary>
		/// <remarks>Works sychronized (not thread-save)</remarks>
		private void PrivateUpdate()
		{
			HiResTimer Timer;
			lock(this)
			{
				// Re-entrant calls from validators or observers return here; the running loop sees
				// their status changes.
				if (m_bUpdateInProgress)
				{
					return;
				}
				// With no status change since the last pass nothing needs doing.
				if(this.m_LastStatus == this.m_Status.Value) {return;}
				
				Timer	=	new HiResTimer();
				
				this.m_bUpdateInProgress = true;

				try
				{
					// Repeat until a full validate and notify pass leaves the shared status the
					// same.
					while (this.m_LastStatus != this.m_Status.Value)
					{
						// Validate first 
						Validate();
						// ..................................
						m_LastStatus			=	this.m_Status.Value;
						// ..................................
						// Get changed observer
						Hashtable obs			=	GetChangedObservers(); 
						// ..............................
						// Call observers
						CallObservers(obs);
						// ..................................
						// Check if controler status has changed while validation/observer update,
						// if so we have to restart update
					}

				}
				catch
				{
					// Resetting the flag on error lets later updates run again.
					m_bUpdateInProgress = false;
					throw;
				}

				// Cleared only after the loop, so entries from every pass count in
				// GetChangedObservers.
				this.m_ChangedSubjectEntries.Clear();

				// CurrentTime appears to give seconds, scaled to ms for the trace.
				double TimeOut	=	Timer.CurrentTime()*1000;
				if(this.m_bDumpTimeOut)
				{
					System.Diagnostics.Trace.WriteLine("Update Time: " + TimeOut.ToString() + " ms");
					if(TimeOut	> this.m_fHighestTimeOut)
					{
						this.m_fHighestTimeOut	=	TimeOut;
					}
				}
				
				m_bUpdateInProgress = false;
			}
		}
		
		/// <summary>
		/// Callback used by a subject to indicate his deletion
		/// </summary>
		/// <param name="Object"></param>
		private void RemoveSubjectCallback(object Object)
		{
			Subject	ASubject	=	(Subject)Object;
			
			// Remove all references to the subject entries
			foreach(ISubjectEntry entry in ASubject)
			{
				// Dropping the entries keeps the next update from reaching into a deleted subject.
				this.m_ChangedSubjectEntries.Remove(entry.ID);
			}
			
			// Remove the subject
			this.m_SubjectInfos.Remove(ASubject.ID);
		}
		
		/// <summary>
		/// Callback used by a validator to indicate his deletion
		/// </summary>
		/// <param name="Object"></param>
		private void RemoveValidatorCallback(object Object)
		{
			Validator	val	=	(Validator)Object;
			
			// Remove active validators from list
			int	Count	=	this.m_ActiveValidators.Count;
			// Walk backwards so RemoveAt does not shift entries not yet checked.
			for(int i = 0; i <Count; i++)
			{
				int	Index		=	(Count - 1) - i;
				Validator	tmp	=	(Validator)this.m_ActiveValidators[Index];
				if(val.ID == tmp.ID)
				{
					this.m_ActiveValidators.RemoveAt(Index);
				}
			}
			
		}
		
		/// <summary>
		/// Checks and registers a validator, which have to do its job
		/// </summary>
		/// <param name="AValidator"></param>		
		private void PrivateCheckValidator(IValidator AValidator)
		{
			if(AValidator == null)			{return;}

			try
			{
				Validator val = (Validator) AValidator;
				if (val.IsConnected()) // at least one of the subject entries has changed ...
				{
					// add only the subjects to the change list
					this.m_Validators.Add(val.ID, val);
				}
				else
				{
					this.m_Validators.Remove(val.ID);
				}
			}
			catch (Exception)
			{
			}
		}
		// ..................
		/// <summary>
		/// Helper function to set an XML Attribs
		/// </summary>
		/// <returns>true-> success; false-> failure</returns>
		private bool SetXMLAttribute(XmlNode Node, string AttribName, string Value)
		{
			if(Node == null)				{return false;}
			if(Node.Attributes == null)	{return false;}
			
			XmlNode	NewAttrib	=	Node.Attributes[AttribName];
			if(NewAttrib == null)
			{
				// An existing attribute is overwritten, not duplicated.
				NewAttrib		=	Node.OwnerDocument.CreateAttribute(AttribName);
				Node.Attributes.SetNamedItem(NewAttrib);
			}
			NewAttrib.Value	=	Value;
			
			return true;
		}
		// . 
		private void Analyse_Validator(XmlElement Parent, Validator val, SubjectEntry Entry)
		{
			XmlElement	ValElem	=	Parent.OwnerDocument.CreateElement("Validator");
			Parent.AppendChild(ValElem);
			
			SetXMLAttribute(ValElem, "Name", val.Name);
			SetXMLAttribute(ValElem, "ID", val.ID.ToString());
		}
		// . 
		private void Analyse_Observer(XmlElement Parent, Observer ob, SubjectEntry Entry)
		{
			XmlElement	ObserverElem	=	Parent.OwnerDocument.CreateElement("Observer");
			Parent.AppendChild(ObserverElem);
			
			SetXMLAttribute(ObserverElem, "Name", ob.Name);
			SetXMLAttribute(ObserverElem, "ID", ob.ID.ToString());
			SetXMLAttribute(ObserverElem, "Status",	ob.GetLastStatus(Entry).ToString());
		}
		// . 
		private void Analyse_SubjectEntry(XmlElement Parent, SubjectEntry Entry)
		{
			XmlElement	EntryElem	=	Parent.OwnerDocument.CreateElement("SubjectEntry");
			Parent.AppendChild(EntryElem);
			
			try
			{
				SetXMLAttribute(EntryElem, "Name",		Entry.Name);
				SetXMLAttribute(EntryElem, "ID",		Entry.ID.ToString());
				SetXMLAttribute(EntryElem, "Status",	Entry.Status.ToString());
				// Reading the value may throw (e.g. a null value); the error is traced and the
				// element stays without attributes.
				SetXMLAttribute(EntryElem, "Value",		Entry.Get().ToString());
			}
			catch(Exception e)
			{
				DebugTracer	DebugTrace	=	new DebugTracer();
				DebugTrace.Write(e);
				DebugTrace.Trace();
			}
			
			// Observer
			ArrayList obs = Entry.GetObservers();		   
			foreach (Observer ob in obs)
			{
				Analyse_Observer(EntryElem, ob, Entry);
			}
			
			// Validator
			ArrayList val = Entry.GetValidators();
			foreach (Validator val2 in val)
			{
				Analyse_Validator(EntryElem, val2, Entry);
			}
		}
		// . 
		private void Analyse_Subject(XmlElement Parent, Subject ASubject)
		{
			XmlElement	SubjectElem	=	Parent.OwnerDocument.CreateElement("Subject");
			Parent.AppendChild(SubjectElem);
			SetXMLAttribute(SubjectElem, "Name",		ASubject.Name);
			SetXMLAttribute(SubjectElem, "ID",			ASubject.ID.ToString());
			SetXMLAttribute(SubjectElem, "Status",	ASubject.Status.ToString());
			foreach (SubjectEntry entry in ASubject)
			{
				Analyse_SubjectEntry(SubjectElem, entry);
			}
		}

		/// <summary>
		/// Analyses the subject manager (Debugging Help!!!).
		/// Returns an XML that represent the controller structure (Debuggin Help!!!)
		/// </summary>
		/// <returns></returns>
		private XmlDocument PrivateAnalyse()
		{
			XmlDocument Doc	=	null;
			try
			{
				Doc				=	new XmlDocument();
				// The declaration is added as a processing instruction before the root element.
				XmlProcessingInstruction	XMLInstruction	=	Doc.CreateProcessingInstruction("xml","version=\"1.0\"");
				Doc.AppendChild(XMLInstruction);

				XmlElement	Manager			=  Doc.CreateElement("SubjectManager");
				Doc.AppendChild( Manager );
				// .....
				foreach (DictionaryEntry SubjectPair in this.m_SubjectInfos)
				{
					SubjectInfo	Info	=	(SubjectInfo)SubjectPair.Value;
					Analyse_Subject(Manager, Info.Subject);
				}
				// .....
				XmlElement	ObjectCount		=	Manager.OwnerDocument.CreateElement("ObjectCounter");
				Manager.AppendChild(ObjectCount);
				SetXMLAttribute(ObjectCount, "Observers",		Observer.ReferenceCount.ToString());
				SetXMLAttribute(ObjectCount, "Validators",		Validator.ReferenceCount.ToString());
				SetXMLAttribute(ObjectCount, "Subjects",		Subject.ReferenceCount.ToString());
				SetXMLAttribute(ObjectCount, "SubjectEntries",	SubjectEntry.ReferenceCount.ToString());
			}
			catch(Exception e)
			{
				DebugTracer	DebugTrace	=	new DebugTracer();
				DebugTrace.Write(e);
				DebugTrace.Trace();
			}
			
			// May return a partial document, or null if the XmlDocument could not be made.
			return Doc;
		}
		
		/// <summary>
		/// Activates a validator for validation
		/// </summary>
		/// <param name="AValidator"></param>
		private void PrivateActivateValidatorForChange(IValidator AValidator)
		{
			if(AValidator == null)						{return;}
			if(!(AValidator is Validator))			{return;}
			
			Validator	Val	=	(Validator)AValidator;
			
			// Ist dieser Validator schon angemeldet?
			if (Val.IsChangeRegistered())
			{
				return;
			}
			// Register change info
			Val.SetChangeRegistered();
			
			int Count = this.m_ActiveValidators.Count;
			for (int i=0; i<Count; i++)
			{
				Validator CurVal = (Validator)this.m_ActiveValidators[i];
				// Inserting before the first lower priority keeps the list in descending priority,
				// FIFO among equals; e.g. queue 5,3 plus 4 gives 5,4,3.
				if (Val.Priority > CurVal.Priority)
				{
					this.m_ActiveValidators.Insert(i, Val);
					return;
				}
			}
			this.m_ActiveValidators.Add(Val);
		}
		// ......................................................
		
		/// <summary>
		/// Projection of a entry change to all ist dependent validators
		/// </summary>
		/// <param name="Entry"></param>
		public void PrivateActivateSubjectEntryForChange(ISubjectEntry Entry)
		{
			lock(this)
			{
				CheckMainThread();

				if(Entry == null)								{return;}
				if(!(Entry is SubjectEntry))					{return;}
				
				// Register entry for update
				try
				{
					if(!this.m_ChangedSubjectEntries.Contains(Entry.ID))
					{
						this.m_ChangedSubjectEntries.Add(Entry.ID, (SubjectEntry)Entry);
					}
				}
				catch (Exception)
				{
				}
				
				// Inform entries that are above to update (take on your own changes if necessary)
				SubjectEntry	TheEntry	=	(SubjectEntry)Entry;
				ArrayList	Validators	=	TheEntry.GetValidators();
				foreach(Validator val in Validators)
				{
					// Validators of the entry are queued now but run only on the next Update.
					PrivateActivateValidatorForChange(val);
				}
			}
		}

		public void OnDecoupledObserverCall(object source, PostMessageArgs Args)
		{
			CheckMainThread();
			lock(this)
			{
				// Enquire originating observer object
				PostMessage_ObserverDecouple	TheObserverData	=	(PostMessage_ObserverDecouple)Args.Information;
				Observer						TheObserver		=	TheObserverData.TheObserver; 

				// Allow further updates
				TheObserver.DecoupledUpdateInProgress			=	false;
				// .............
				// Update the observer
				try
				{
					TheObserver.OnChangeManagerUpdate();
				}
				catch (Exception e)
				{
					DebugTracer	DebugTrace	=	new DebugTracer();
					DebugTrace.WriteLine("Exception in observer!");
					DebugTrace.Write(e);
					DebugTrace.Trace();
					throw;
				}
				TheObserver.UpdateInAnyCase	=	false;
				TheObserver.SetLastStatus();
				// .............
				// Check if an update is necessary
				TheObserver.Update();
			}
		}
		
		/// <summary>
		/// Holds the controller status
		/// </summary>
		private Status m_Status;
		

		/// <summary>
		/// Subject Informations
		/// </summary>
		private Hashtable			m_SubjectInfos;
		
		/// <summary>
		/// Checks if an update is in progress
		/// </summary>
		/// <remarks>used for update procedure syncronisation</remarks>
		private bool				m_bUpdateInProgress;
		
		/// <summary>
		/// Check if we have to update again (change details during an update)
		/// </summary>
		/// <remarks>used for update procedure syncronisation</remarks>
		private UInt64				m_LastStatus;

		/// <summary>
		/// Holds the validator change handlers
		/// </summary>
		private Hashtable			m_Validators;
		
		/// <summary>
		/// Holds the active validators
		/// </summary>
		private ArrayList			m_ActiveValidators;
		
		/// <summary>
		/// Holds the changed subject entries
		/// </summary>
		private Hashtable			m_ChangedSubjectEntries;
		
		/// <summary>
		/// Reference to the one and only instance of the SubjectManager (singleton)
		/// </summary>
		private static SubjectManager m_TheInstance	=	null; 

		/// <summary>
		/// Boolean field which is true only when validation is properly going on
		/// </summary>
		private bool	m_bValidationInProgress = false;

		/// <summary>
		/// Flag to trace the duration of each update
		/// </summary>
		private bool	m_bDumpTimeOut;

		/// <summary>
		/// Longest traced update duration in ms
		/// </summary>
		private double	m_fHighestTimeOut;
	}
}
