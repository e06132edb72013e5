using System;
using TaldeVel;
using CommonDataStructures;
using CommonDataStructures.Attachments;

namespace Quantification
{
    /// <summary>
    /// The acquisition event markers of a collection, as its AcquisitionEvents attachment holds
    /// them.
    /// </summary>
    public static class QuantifyEventMarkerManager
    {
        /// <summary>
        /// Time of the earliest marker of the element; DateTime.MinValue when it has none.
        /// </summary>
        public static DateTime GetFirstTimeStamp(DMObject element)
        {
            DateTime first = DateTime.MinValue;
            AcquisitionEventsAttachment attachment = new AcquisitionEventsAttachment();
            if (element == null || !element.GetAttachment(attachment))
            {
                return first;
            }
            foreach (AcquisitionEvent evt in attachment.EventList)
            {
                DateTime time = DateTime.FromFileTime(evt.FileTime);
                if (first == DateTime.MinValue || time < first)
                {
                    first = time;
                }
            }
            return first;
        }
    }
}
