using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SoftwarePatterns
{
	/// <summary>
	/// subject entry read only interface
	/// </summary>
    public interface ISubjectEntryReadOnly
    {
        /// <summary>
        /// entry name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// unique status indicator
        /// changes on every status update.
        /// i.e. value change
        /// </summary>
        UInt64 Status { get; }

        /// <summary>
        /// unique id value for this entry
        /// </summary>
       UInt64 ID { get; }

        /// <summary>
        /// get the value 
        /// </summary>
        object Get();

        /// <summary>
        /// if set to true any change if this entry will be traced in
        /// the log file.
        /// For performance issues this flag is by default turned off.
        /// </summary>
        bool TraceChangesInLogFile { get; set;}

        /// <summary>
        /// if an entry has been added to the entry array its valid
        /// Entries within the entry array are deactivated 
        /// in order to recycle them when required.
        /// </summary>
        bool IsValid{get;}
    }

    /// <summary>
    /// subject entry read only interface.
    /// it holds all values of any kind of type via Get or Value accessor
    /// </summary>
    public interface ITSubjectEntryReadOnly<Type> : ISubjectEntryReadOnly
    {
        /// <summary>
        /// Typed read access; the same value is returned as an object by Get.
        /// </summary>
        Type Value { get; }
    }

    /// <summary>
    /// subject entry interface.
    /// It is implemented by CSubjectEntry&lt;Type&gt;.
    /// It must be asssumed that using this interface causes
    /// casting due to the void type approach
    /// </summary>
    public interface ISubjectEntry : ISubjectEntryReadOnly
    {
        /// <summary>
        /// sets a new a value. you may use an object of any kind of type.
        /// If the type of the value differs from the entries type an exception will be thrown.
        /// </summary>
        /// <param name="NewValue">new value</param>
        bool Set(Object NewValue);
    }

    /// <summary>
    /// subject entry interface with properties based access to the value.
    /// You may use this inteface to safe casting
    /// </summary>
    public interface ITSubjectEntry<Type> : ISubjectEntry, ITSubjectEntryReadOnly<Type>
    {
        /// <summary>
        /// Replaces the read-only Value with a settable one; new hides the inherited property.
        /// </summary>
        new Type Value { get; set;}
    }

    /// <summary>
    /// subject entry array interface
    /// </summary>
    public interface ISubjectEntryArray : IDisposable, IEnumerable
    {
        /// <summary>
        /// Includes recycled entries; check IsValid on each entry.
        /// </summary>
        ISubjectEntry this[int index] { get; }
        int Count { get; }
        /// <summary>
        /// this entry counts the number of valid entries
        /// and is automatically updated for every change
        /// of the entry array.
        /// this is an ulong value and may be used to
        /// register observers to it.
        /// </summary>
        ISubjectEntry CountEntry { get; }
        /// <summary>
        /// Returns the index of the new or reused entry.
        /// </summary>
        int CreateNewEntry(object initialValue);
        void Remove(ISubjectEntry entry);
    }
}
