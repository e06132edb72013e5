using System;
using System.Linq;

namespace SoftwarePatterns
{
    /// <summary>
    ///  Validation class, derived from IBaseObserver.
    ///  This kind of object will be registered at a subject within a validation tree.
    ///  Thus the validation object has the capability to observe any kind of value
    ///  change within its tree.
    ///  Dependent on the value change at a specific subject within the validation tree
    ///  the validation object will trigger an event OnFailureEvent that could be acted by some
    ///  kind of error handling.
    ///  See SoftwarePatterns.Sample for a comprehensive handling of validation trees.
    /// </summary>
    public interface IValidator : IBaseObserver, IDisposable
    {
        /// <summary>
        /// deregister all subject entries
        /// </summary>
        bool UnregisterAll();

        /// <summary>
        /// For each subject combination a undependent priority may be set.
        /// Any observing object will be called in ascending order (i.e. 0 first, then 1, 2 ...)
        /// This has some significance when some kind of switches inside a validation tree is set.
        /// Kind of:  one up, move to the left. Then, if a failure occurs move to the left until
        /// a left right switch is reached at the left at the top. This left right switch is 
        /// set as the next switch clock wise if a right left switch is detected at the top of
        /// the validation tree.
        /// This builds a kind of one way track railway switching structure.
        /// All stuff may be checked in the Sample
        /// </summary>
        UInt64 Priority { get; set; }
    }
}
