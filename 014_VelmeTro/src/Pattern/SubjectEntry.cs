using System;
using System.Collections;

namespace VelmeTro.Pattern
{
	/// <summary>
	/// One named value of a <see cref="Subject"/>. Setting another value bumps the entry's status
	/// (and through it the subject's) and notifies the observers through the change manager.
	/// </summary>
	public class SubjectEntry
	{
		private Subject m_Subject;
		private Status m_Status;
		private string m_Name;
		private object m_Value;

		public SubjectEntry(Subject subject, Status parentStatus, string name, object initialValue)
		{
			m_Subject = subject;
			m_Status = new Status(parentStatus);
			m_Name = name;
			m_Value = initialValue;
		}

		public string Name
		{
			get { return m_Name; }
		}

		public Subject Subject
		{
			get { return m_Subject; }
		}

		public ulong Status
		{
			get { return m_Status.Value; }
		}

		public object Value
		{
			get { return m_Value; }
			set
			{
				if (Equals(m_Value, value))
					return;
				m_Value = value;
				m_Status.Change();
				m_Subject.ChangeManager.Notify(this);
			}
		}
	}

	/// <summary>
	/// A handle on one entry of a <see cref="Subject"/>.
	/// </summary>
	public class SubjectID
	{
		private SubjectEntry m_Entry;

		public SubjectID(SubjectEntry entry)
		{
			if (entry == null)
				throw new ArgumentNullException("entry");
			m_Entry = entry;
		}

		public SubjectEntry Entry
		{
			get { return m_Entry; }
		}

		public string Name
		{
			get { return m_Entry.Name; }
		}

		public object Value
		{
			get { return m_Entry.Value; }
			set { m_Entry.Value = value; }
		}
	}

	/// <summary>
	/// Keeps the observers of a subject's entries and tells them when an entry changed.
	/// </summary>
	public class ChangeManager
	{
		private Subject m_Subject;
		private ArrayList m_Registrations = new ArrayList();

		public ChangeManager(Subject subject)
		{
			m_Subject = subject;
		}

		public void Register(Observer observer, SubjectEntry entry)
		{
			foreach (DictionaryEntry registration in m_Registrations)
				if (registration.Key == observer && registration.Value == entry)
					return;
			m_Registrations.Add(new DictionaryEntry(observer, entry));
		}

		public void Unregister(Observer observer)
		{
			for (int i = m_Registrations.Count - 1; i >= 0; i--)
				if (((DictionaryEntry)m_Registrations[i]).Key == observer)
					m_Registrations.RemoveAt(i);
		}

		public void Notify(SubjectEntry entry)
		{
			ArrayList observers = new ArrayList();
			foreach (DictionaryEntry registration in m_Registrations)
				if (registration.Value == entry && !observers.Contains(registration.Key))
					observers.Add(registration.Key);
			foreach (Observer observer in observers)
				observer.Update();
		}
	}

	/// <summary>
	/// Watches entries of subjects and raises <see cref="UpdateEvent"/> when one of them changes.
	/// </summary>
	public class Observer
	{
		private ArrayList m_Entries = new ArrayList();

		public event ObserverUpdateHandler UpdateEvent;

		public void Register(SubjectID id)
		{
			if (m_Entries.Contains(id.Entry))
				return;
			m_Entries.Add(id.Entry);
			id.Entry.Subject.ChangeManager.Register(this, id.Entry);
		}

		public void Unregister()
		{
			foreach (SubjectEntry entry in m_Entries)
				entry.Subject.ChangeManager.Unregister(this);
			m_Entries.Clear();
		}

		public object GetValue(SubjectID id)
		{
			return id.Value;
		}

		public void Update()
		{
			if (UpdateEvent != null)
				UpdateEvent(this, new ObserverUpdateArgs());
		}
	}
}
