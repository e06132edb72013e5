using System;
using System.Linq;

namespace SoftwarePatterns
{
    /// <summary>
    /// passed to the observing object
    /// </summary>
    public delegate void ObserverUpdateHandler(object source, System.EventArgs e);

    /// <summary>
    /// call back the observing object needs to provide
    /// </summary>
    public delegate void DelRemoveObject(object AObject);

    /// <summary>
    /// states when an observer forces an update
    /// </summary>
    /// <remarks>
    /// eInstant:   updates are instant
    /// ePostponed: updates are collected in one update at the following Status class instant
    ///             within the observer class hierarchy.
    ///             The observer has to take care about that.
    ///             The subjects OnRelease method will call the Update method
    /// </remarks>
    public enum EObserverUpdate
    {
        /// <summary>
        /// eInstant is 0, so it is the default value of the enum.
        /// </summary>
        eInstant = 0,
        ePostponed
    }

    /// <summary>
    /// every observing object must implement this in order to be watchable by its subject.
    /// </summary>
    public interface IBaseObserver : IDisposable
    {
        /// <summary>
        /// event notification gets called whenever the subject
        /// this object is registered to changes
        /// </summary>
        event ObserverUpdateHandler UpdateEvent;

        /// <summary>
        /// Name and ID identify the observer to the subjects it registers with.
        /// </summary>
        string Name { get; }
        UInt64 ID { get; }

        /// <summary>
        /// register the observer to subscribe a subject
        /// </summary>
        /// <param name="Entry">entry to subscribe</param>
        Boolean Register(ISubjectEntryReadOnly Entry);

        /// <summary>
        /// register the observer to subscribe a subject
        /// </summary>
        /// <param name="Node">subject to subscribe</param>
        Boolean Register(SubjectNode Node);

        /// <summary>
        /// unregister the observer from a subject.
        /// </summary>
        /// <param name="Entry">entry to un-subscribe</param>
        Boolean UnRegister(ISubjectEntryReadOnly Entry);

        /// <summary>
        /// unregister the observer from a subject.
        /// </summary>
        /// <param name="Node">subject to un-subscribe</param>
        Boolean UnRegister(SubjectNode Node);

        /// <summary>
        /// indicates if object has changed the subject
        /// </summary>
        Boolean HasEntryChanged(ISubjectEntryReadOnly Entry);

        /// <summary>
        /// indicates if any object has changed the subject
        /// </summary>
        Boolean HaveEntriesChanged(params ISubjectEntryReadOnly[] obj);
    }

    /// <summary>
    /// every observing object must implement this in order to be watchable by its subject.
    /// </summary>
    public interface IObserver : IBaseObserver, IDisposable
    {
        /// <summary>
        /// this method gets called by the subject in the case of an update.
        /// An update means that the subject has changed its status and is going to
        /// notify its observing objects.
        /// </summary>
        void Update();
    }
}
