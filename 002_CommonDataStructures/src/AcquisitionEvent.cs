/*
 * Holds one acquisition event: its name, type, description, trigger ID and channel, display flags,
 * and a timestamp given both as a Windows file time and as a relative time. Clone copies every
 * field into a new event. Combine folds a matching event into this one: it ORs the display flags
 * together and appends the other event's timestamps to ExtraTimeStamps, so repeated firings of one
 * trigger become a single event with several times.
 */
using System;

namespace CommonDataStructures
{
    /// <summary>
	/// Summary description for AcquisitionEvent.
	/// </summary>
    public class AcquisitionEvent : ICloneable
    {
        public AcquisitionEvent()
        {
        }

        public object Clone()
        {
            AcquisitionEvent te = new AcquisitionEvent();
            
            te.Name = this.Name;
            te.FileTime = this.FileTime;
            

            te.Type = this.Type;
            te.Description = this.Description;
            te.RelativeTime = this.RelativeTime;
            te.bShowInEventList = this.bShowInEventList;
            te.bShowInGraph = this.bShowInGraph;
            te.TrigChannel = this.TrigChannel;
            te.TriggerID = this.TriggerID;

            // TimeInfo is a struct, so the clone gets its own list holding copies of the entries.
            foreach (TimeInfo item in ExtraTimeStamps)
                te.ExtraTimeStamps.Add(item);


            return te;

        }
        /// <summary>
        /// tries to combine TriggerEvent Other with the current instance.  Returns true if succesdfull false otherwise.
        /// </summary>
        /// <param name="Other"></param>
        /// <returns></returns>
        public bool Combine(AcquisitionEvent Other)
        {
            // Events whose TriggerID is zero are never merged, even when all their other fields
            // match.
            if ( Other.TriggerID == 0 )
                return false;

            bool bSearchedEqual = true;

            bSearchedEqual &= Other.TriggerID == this.TriggerID;
            bSearchedEqual &= Other.Type == this.Type;
            bSearchedEqual &= Other.Name == this.Name;
            bSearchedEqual &= Other.Description == this.Description;
            bSearchedEqual &= Other.TrigChannel == this.TrigChannel;

            if (!bSearchedEqual)
                return false;

            // The flags are ORed, so the merged event is shown wherever either of the two was
            // shown.
            this.bShowInGraph |= Other.bShowInGraph;
            this.bShowInEventList |= Other.bShowInEventList;

            // Other's main timestamp is added first, then its extra timestamps. This event's own
            // FileTime and RelativeTime stay unchanged.
            TimeInfo ti = new TimeInfo();
            ti.FileTime = Other.FileTime;
            ti.RelativeTime = Other.RelativeTime;

            this.ExtraTimeStamps.Add(ti);

            foreach (TimeInfo item in Other.ExtraTimeStamps)
                this.ExtraTimeStamps.Add(item);
            
            return true;
        }


        public struct TimeInfo
        {
            public long FileTime;
            public double RelativeTime;
        }

		public String Name = String.Empty;

		/// <summary>
		/// Set at construction to the current time, converted by ToFileTime to a UTC file time.
		/// </summary>
		public long FileTime = DateTime.Now.ToFileTime(); //filetime // constructor initializes itself...

		public int Type = 0;

		public String Description = String.Empty;

		public double RelativeTime;

        public bool bShowInGraph = true;
        public bool bShowInEventList = true;
		
		public uint TriggerID = 0;

		public int TrigChannel = -1;

        public System.Collections.Generic.List<TimeInfo> ExtraTimeStamps = new System.Collections.Generic.List<TimeInfo>();
	}
}
