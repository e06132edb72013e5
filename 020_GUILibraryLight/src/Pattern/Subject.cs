/*
 * Holds named SubjectEntry objects, indexed both by name in a Hashtable and by insertion order in
 * an ArrayList. Entries are handed out only as SubjectID wrappers. The entries share TheStatus,
 * and StructureStatus is its child, so adding an entry also advances the Status value. Each
 * Subject owns one ChangeManager built around it.
 */
using System;
using System.Collections;

namespace VelmeTro.Pattern
{
    public class Subject
    {
        private Hashtable NamedEntries;
        private ArrayList ArrayEntries;
        private Status TheStatus;
        private Status StructureStatus;
        private ChangeManager TheChangeManager;

        public Subject()
        {
            NamedEntries = new Hashtable();
            ArrayEntries = new ArrayList();

            TheStatus = new Status(null);
            // Parenting StructureStatus to TheStatus makes structural changes visible through the
            // single Status value.
            StructureStatus = new Status(TheStatus);

            TheChangeManager = new ChangeManager(this);
        }

        /// <summary>
        /// Returns null and changes nothing when the name already exists. Otherwise it adds the
        /// entry to both indexes, so Count and name lookups agree, then advances the structure
        /// counter.
        /// </summary>
        public SubjectID AddEntry(string name, object InitalValue)
        {
            // Check if the entry already exists
            if (NamedEntries.Contains(name))
            {
                return null;
            }

            // Create the new entry
            SubjectEntry NewEntry = new SubjectEntry(this, TheStatus, name, InitalValue);

            // Store it
            ArrayEntries.Add(NewEntry);
            // Hashtable.Add throws on a duplicate key, so the Contains check above keeps the two
            // collections in step.
            NamedEntries.Add(name, NewEntry);

            // Create a subject ID
            SubjectID TheSubjectID = new SubjectID(NewEntry);

            // Change
            StructureStatus.Change();

            return TheSubjectID;
        }

        /// <summary>
        /// Any exception from the lookup or from building the SubjectID results in null.
        /// </summary>
        public SubjectID GetEntry(string name)
        {
            // See if the entry exists in the named entry table
            SubjectID TheSubjectID = null;
            try
            {
                // The Hashtable indexer gives null for an unknown name, so what comes back then
                // depends on how SubjectID handles a null entry.
                TheSubjectID = new SubjectID((SubjectEntry)NamedEntries[name]);
            }
            catch
            {
                TheSubjectID = null;
            }
            return TheSubjectID;
        }

        /// <summary>
        /// Wraps the entry in a new SubjectID on each access. Order is insertion order, and an
        /// index outside 0..Count-1 makes ArrayList throw.
        /// </summary>
        public virtual object this[int index]
        {
            get
            {
                SubjectID TheSubjectID = new SubjectID((SubjectEntry)ArrayEntries[index]);
                return TheSubjectID;
            }
        }

        public int Count
        {
            get
            {
                return ArrayEntries.Count;
            }
        }

        public ChangeManager ChangeManager
        {
            get
            {
                return TheChangeManager;
            }
        }

        /// <summary>
        /// Root counter value; it moves on every AddEntry and on every Change made through
        /// TheStatus.
        /// </summary>
        public ulong Status
        {
            get
            {
                return TheStatus.Value;
            }
        }

    }
}
