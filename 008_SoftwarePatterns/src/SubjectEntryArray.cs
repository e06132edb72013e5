/*
 * SubjectEntryArray is a growable list of entries that all live in one owning subject, named from
 * a base name plus a running index. A companion int entry, "<name>Count", created in the
 * constructor, is updated and followed by SubjectManager.Update whenever an entry is added or
 * removed. The nested enumerator walks the live list by index.
 */
using System;
using System.Collections;

namespace SoftwarePatterns
{
    public class SubjectEntryArray: ISubjectEntryArray
    {
        class SubjectEntryArrayEnumerator : IEnumerator
        {
            SubjectEntryArray m_EntryArray;
            int m_Index;

            public SubjectEntryArrayEnumerator(SubjectEntryArray entryArray)
            {
                m_EntryArray = entryArray;
                // The index starts at -1, so the first MoveNext moves to item 0. Current reads the
                // live list, so changes made during enumeration shift what it sees.
                m_Index = -1;
            }

            #region IEnumerator Member

            public void Reset()
            {
                m_Index = -1;
            }

            public object Current
            {
                get
                {
                    return m_EntryArray[m_Index];
                }
            }

            public bool MoveNext()
            {
                m_Index++;
                if (m_Index >= m_EntryArray.Count)
                    return false;
                return true;
            }

            #endregion
        }


        ISubject m_Subject;
        protected ArrayList m_EntryArray = new ArrayList();
        ISubjectEntry m_CountEntry;
        string m_Name;
        int m_NextIndex;

        public SubjectEntryArray(ISubject subject, string name)
        {
            m_Subject = subject;
            m_Name = name;
            m_CountEntry = m_Subject.CreateEntry<int>(m_Name + "Count", m_EntryArray.Count);
        }

        public ISubjectEntry this[int index]
        {
            get
            {
                return (ISubjectEntry)m_EntryArray[index];
            }
        }


        public int Count
        {
            get
            {
                return m_EntryArray.Count;
            }
        }

        public ISubjectEntry CountEntry
        {
            get { return m_CountEntry; }
        }

        public int CreateNewEntry(object initialValue)
        {
            // Names come from a running index that never decreases, so a Remove does not free a
            // name for reuse.
            ISubjectEntry se = m_Subject.CreateEntry<object>(m_Name + m_NextIndex++, initialValue);
            // The returned index is a list position and can differ from the name's suffix. With
            // base name "Axis", after "Axis0" and "Axis1" are created and "Axis0" removed, the new
            // "Axis2" gets index 1.
            int index = m_EntryArray.Add(se);
            m_CountEntry.Set(m_EntryArray.Count);
            SubjectManager.Update();
            return index;
        }

        public void Remove(ISubjectEntry entry)
        {
            // The count is updated and published before the entry is removed from the subject.
            m_EntryArray.Remove(entry);
            m_CountEntry.Set(m_EntryArray.Count);
            SubjectManager.Update();
            m_Subject.RemoveEntry(entry);
        }

        /// <summary>
        /// Removes every entry from the subject and empties the list, but neither CountEntry nor
        /// SubjectManager is updated.
        /// </summary>
        public virtual void Dispose()
        {
            foreach (ISubjectEntry entry in m_EntryArray)
                m_Subject.RemoveEntry(entry);
            m_EntryArray.Clear();
        }

        #region IEnumerable Member

        public IEnumerator GetEnumerator()
        {
            return new SubjectEntryArrayEnumerator(this);
        }

        #endregion
    }
}
