/*
 * SubjectEntry holds one named value of a fixed runtime type, fixed by the initial value. Set
 * rejects null and values of any other type and ignores equal values. Otherwise it stores a copy,
 * marks its Status as changed and hands itself to SubjectManager, in that order. Get returns a
 * copy too, so callers never share the stored object. Observers and validators are kept in sorted
 * lists keyed by their IDs, which also prevents duplicates.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;

namespace SoftwarePatterns
{
	internal class SubjectEntry : DebugObject, ISubjectEntry
	{
		/// <summary>
		/// The counter is incremented before it is assigned, so the first entry's ID is 2 and the
		/// IDs rise by one per entry.
		/// </summary>
		static ulong m_StaticCount						= 1U;
		protected object m_TheValue						= null;
		private Status m_TheStatus						= null;
		private ulong m_TheID							= 0;
		private string m_TheName						= "";
		private Subject m_OwnerSubject					= null;
		private SortedList m_Observers					= null;
		private SortedList m_Validators					= null;
        static CounterObject m_Counter                  = null;
        bool m_TraceChangesInLogFile                    = false;
        DebugTracer m_Tracer;

        public static ulong ReferenceCount
        {get{return GetReferenceCount(m_Counter);}}

		public SubjectEntry(Subject ASubject, Status ParentStatus, string AName, object InitialValue)
            :base(ref m_Counter)
		{
			m_StaticCount++;
			m_TheID							= m_StaticCount;
			m_OwnerSubject					= ASubject;
			m_TheStatus						= new Status(ParentStatus);
			m_Observers						= new SortedList();
			m_Validators					= new SortedList();
			m_TheValue						= null;
			m_TheName						= AName;
		
            // Set fails for null and for a reference type that is neither ICloneable nor
            // IConvertible, so the constructor throws for those.
            if(!Set(InitialValue)) 
					throw new Exception("InitialValue of " + AName + " has wrong type:" + InitialValue.GetType().ToString());
			// The stored value is a copy. A type without value equality fails this check and is
			// only logged, but then no later Set can ever count as "unchanged".
			if(!m_TheValue.Equals(InitialValue)) {
				string Trace=String.Format("{0}/{1}: The type {2} has no appropriate Equals method",ASubject.Name,AName,InitialValue.GetType());
				System.Diagnostics.Trace.WriteLine(Trace);
			}
		}

		public bool IsValid
		{
			get{return m_TheValue != null;}
		}

		private void DoChange()
		{
			m_TheStatus.Change();
			SubjectManager.ActivateSubjectEntryForChange(this);
        }
        
		#region ISubjectEntry Member

		public string Name
		{
			get{return m_TheName;}
		}

		public ulong Status
		{
			get{return m_TheStatus.Value;}
		}

		public ulong ID
		{
			get{return m_TheID;}
		}

        /// <summary>
        /// Turning tracing on creates a tracer without a timestamp. Each accepted change is then
        /// traced as "Entry(id) subject/name = value".
        /// </summary>
        public bool TraceChangesInLogFile
        {
            get {return m_TraceChangesInLogFile;}
            set 
            {   
                m_TraceChangesInLogFile = value;
                if (m_TraceChangesInLogFile)
                    m_Tracer = new DebugTracer(DebugTracer.EShow.ShowNone);
                else
                    m_Tracer = null;
            }
        }

		public bool Set(object NewValue)
		{
			if(NewValue == null)
				return false;
			
			if(m_TheValue != null)
			{
				// The runtime types must match exactly, so an int entry rejects a long.
				if(!NewValue.GetType().Equals(m_TheValue.GetType()))
					return false;
				// An equal value returns true without a status change and without a notification.
				if(m_TheValue.Equals(NewValue))
					return true;
			}

            if (m_Tracer != null)
            {
                m_Tracer.Write("Entry({0}) {1}/{2} = {3} ", m_TheID.ToString(), m_OwnerSubject.Name, m_TheName, NewValue.ToString());
                m_Tracer.Trace();
            }


			if(NewValue is ICloneable)
			{
				// DoChange runs before the assignment in each branch, so the entry is marked
				// changed before its value is replaced.
				this.DoChange();
				m_TheValue = ((ICloneable)NewValue).Clone();
				return true;
			}
			else if(NewValue is IConvertible)
			{
				this.DoChange();
				// Converting an IConvertible to its own type produces the copy that is stored.
				m_TheValue = ((IConvertible)NewValue).ToType(NewValue.GetType(),null);
				return true;
			}
			else if(NewValue is ValueType)
			{
				this.DoChange();
				m_TheValue = NewValue;
				return true;
			}
			return false;
		}

		public object Get()
		{
            // This also covers an entry after Dispose, which sets the value to null.
            if (m_TheValue == null)
            {
                DebugTracer Trace = new DebugTracer();
                Trace.WriteLine("SubjectEntry.Get() Value is NULL (Name: {0})", Name);
                Trace.Trace();
                return null;
            }

			if(m_TheValue is ICloneable)
				return ((ICloneable)m_TheValue).Clone();
			else if(m_TheValue is IConvertible)
				return ((IConvertible)m_TheValue).ToType(m_TheValue.GetType(),null);
			else if(m_TheValue is ValueType)
				return m_TheValue;
			
			return null;
		}
		
		public void AddObserver(Observer TheObserver)
		{
			if(TheObserver == null)
				return;
			// Adding an observer twice has no effect, and adding one does not activate the entry.
			// A validator change, by contrast, does activate it.
			if(!m_Observers.Contains(TheObserver.ID))
				m_Observers.Add(TheObserver.ID, TheObserver);
		}

		public void RemoveObserver(Observer TheObserver)
		{
			if(TheObserver == null)
				return;
			if(m_Observers.Contains(TheObserver.ID))
				m_Observers.Remove(TheObserver.ID);
		}

		public void AddValidator(Validator TheValidator)
		{
			if(TheValidator == null)
				return;
			if(!m_Validators.Contains(TheValidator.ID))
			{
				m_Validators.Add(TheValidator.ID, TheValidator);
				SubjectManager.ActivateSubjectEntryForChange(this);
			}
		}

		public void RemoveValidator(Validator TheValidator)
		{
			if(TheValidator == null)
				return;
			if(m_Validators.Contains(TheValidator.ID))
			{
				m_Validators.Remove(TheValidator.ID);
				SubjectManager.ActivateSubjectEntryForChange(this);
			}
		}

		public ArrayList GetObservers()
		{
			// Returns a new list, so callers may change it without touching the registrations.
			ArrayList List = new ArrayList(m_Observers.Count);
			foreach(DictionaryEntry entry in m_Observers)
			{
				Observer ob = (Observer)entry.Value;
				List.Add(ob);
			}
			return List;
		}

		public ArrayList GetValidators()
		{
			ArrayList List = new ArrayList(m_Validators.Count);
			foreach(DictionaryEntry entry in m_Validators)
			{
				Validator v = (Validator)entry.Value;
				List.Add(v);
			}
			return List;
		}

		/// <summary>
		/// Each observer and validator is unregistered with false before the lists are cleared.
		/// </summary>
		public void Dispose()
		{
			foreach(DictionaryEntry entry in m_Observers)
			{
				Observer v = (Observer)entry.Value;
				v.UnRegister(this, false);
			}
			foreach(DictionaryEntry entry in m_Validators)
			{
				Validator v = (Validator)entry.Value;
				v.UnRegister(this, false);
			}
			m_TheValue			= null;
			m_Validators.Clear();
			m_Observers.Clear();
			m_TheStatus.Dispose();
			m_OwnerSubject		= null;
		}
		#endregion
	}

}
