using System;
using System.Linq;

namespace SoftwarePatterns
{
    /// <summary>
    /// holds information a observers has about a subject.
    /// i.e. last notification about updates from subjects.
    /// </summary>
    internal class SubjectInfo
    {
        /// <summary>
        /// subject the observer sprung on
        /// </summary>
        internal Subject Subject;

        /// <summary>
        /// last update indication the observer recognized.
        /// </summary>
        internal UInt64 LastStatus;

        /// <summary>
        /// LastStatus starts at 0, so the first comparison with a subject status counts as unseen.
        /// </summary>
        internal SubjectInfo(Subject TheSubject)
        {
            Subject = TheSubject;
            LastStatus = 0;
        }
    }
}
