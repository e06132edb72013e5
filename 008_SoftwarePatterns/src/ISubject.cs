using System;
using System.Collections;
using System.Collections.Generic;

namespace SoftwarePatterns
{
    /// <summary>
    /// a subject represents a node within the subject tree.
    /// every node is managed by a manager node of the next
    /// higher level. the inerface has all functions to let the user
    /// create a new node in a node maanager.
    /// subject tree implementations are:
    /// CSubject and CValidator.
    /// </summary>
    public interface ISubject : IDisposable, IEnumerable
    {
        /// <summary>
        /// ID and Name identify the node within the subject tree.
        /// </summary>
        UInt64 ID { get; }
        string Name { get; }

        /// <summary>
        /// create a new entry within this node tree.
        /// </summary>
        ITSubjectEntry<Type> CreateEntry<Type>(string name, Type InitalValue);

        /// <summary>
        /// create a new entry within this node tree.
        /// traces value changes within the LogFile
        /// </summary>
        ISubjectEntry AddEntryWithLogFileTrace(string name, object InitalValue);

        /// <summary>
        /// create a new entry that traces value changes within the LogFile
        /// </summary>
        ITSubjectEntry<Type> CreateEntryWithLogFileTrace<Type>(string name, Type InitalValue);

         /// <summary>
        /// add an entry array
        /// </summary>
        ISubjectEntryArray AddEntryArray(string name);

        /// <summary>
        /// remove an entry  inside this node tree.
        /// </summary>
        void RemoveEntry(ISubjectEntry entry);

        /// <summary>
        /// remove an entry arrayinside this node tree.
        /// </summary>
        void RemoveEntryArray(ISubjectEntryArray entryArray);

        /// <summary>
        /// gets a child OR descendant node corresponding to the index value.
        /// </summary>
        object this[int index] { get; }

        /// <summary>
        /// gets the number of child OR descendant nodes.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// unique status indicator
        /// changes on every status update.
        /// i.e. entry value change or new entry creation
        /// </summary>
        UInt64 Status { get; }
    }
}
