using System;
using System.Collections.Generic;
using CommonDataStructures;

namespace Quantification
{
    /// <summary>
    /// The acquisition events that charts mark on their time axis.
    /// </summary>
    public class EventMarkers
    {
        public List<AcquisitionEvent> Events = new List<AcquisitionEvent>();

        public EventMarkers()
        {
        }
    }
}
