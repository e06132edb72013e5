/*
 * Reads and writes a list of acquisition events as child elements of an attachment XML node.
 * InitializeFromXML empties EventList and checks the node. It then builds one AcquisitionEvent per
 * Event child, with that child's nested TS elements as extra timestamps. ToXML walks EventList and
 * writes the same element and attribute layout back. Each 64-bit file time travels as two unsigned
 * 32-bit attributes, and numbers are formatted and parsed with one fixed culture so the text
 * round-trips between machines.
 */
using System;
using TaldeVel;
using System.Xml;
using SoftwarePatterns;
using System.Collections.Generic;
using System.Globalization;

namespace CommonDataStructures.Attachments
{
	/// <summary>
	/// Summary description for ACQUISITION_EVENT.
	/// </summary>
    public class AcquisitionEventsAttachment : DMAttachment
	{
        /// <summary>
        /// Fixed en-US culture with user overrides turned off, so RelativeTime is formatted and
        /// parsed with '.' as the decimal separator whatever the machine's regional settings are.
        /// </summary>
        public static CultureInfo Culture = new CultureInfo("en-US", false);
        /// <summary>
        /// Replaced by InitializeFromXML and serialized by ToXML; events keep the order of the XML
        /// Event children.
        /// </summary>
        public List<AcquisitionEvent> EventList = new List<AcquisitionEvent>();

		public AcquisitionEventsAttachment()
			: base()
		{
		}

        public override string Name
        {
            get { return "ACQUISITION_EVENT"; }
        }

        public override string Application
        {
            get { return "LAS AF"; }
        }

        /// <summary>
        /// Returns false when VerifyAttachmentNode rejects the node, or when a required attribute
        /// (TimeStampHigh, TimeStampLow, Type, RelativeTime, or a TS child's values) is missing or
        /// malformed, since Parse then throws into the catch. Events parsed before the failing one
        /// remain in EventList.
        /// </summary>
        public override bool InitializeFromXML(XmlElement AttachmentNode)
        {
            bool Result = true;
            // Cleared before verification so a rejected node leaves no events from an earlier
            // load.
            EventList.Clear();
            if (!VerifyAttachmentNode(AttachmentNode))
                return false;

            try
            {
                foreach (XmlElement EventNode in AttachmentNode)
                {
                    // Children with any other name are skipped.
                    if (EventNode.Name.CompareTo("Event") == 0)
                    {
                        AcquisitionEvent Event = new AcquisitionEvent();

                        // Name
                        Event.Name = EventNode.GetAttribute("Name");

                        // FileTime
                        Event.FileTime = ((long)UInt32.Parse(EventNode.GetAttribute("TimeStampHigh"))) << 32;
                        // Rebuilds the 64-bit file time as the high part shifted up 32 bits plus
                        // the low part, e.g. high 1 and low 5 give 4294967296 + 5 = 4294967301.
                        // Parsing both halves as UInt32 keeps values above 2^31 positive before
                        // the cast to long.
                        Event.FileTime += UInt32.Parse(EventNode.GetAttribute("TimeStampLow"));

                        // Type
                        Event.Type = Int32.Parse(EventNode.GetAttribute("Type"));

                        // Description
                        Event.Description = EventNode.GetAttribute("Description");

                        // relative time
                        Event.RelativeTime = Double.Parse(EventNode.GetAttribute("RelativeTime"), Culture);

                        // show/hide in graph
                        Event.bShowInGraph = true;
                        // Optional attributes fall back to defaults when absent: shown in graph,
                        // shown in event list, trigger channel -1 and trigger ID 0.
                        if (EventNode.HasAttribute("ShowInGraph"))
                            Event.bShowInGraph = Boolean.Parse(EventNode.GetAttribute("ShowInGraph"));

                        // show/hide in list
                        Event.bShowInEventList = true;
                        if (EventNode.HasAttribute("ShowInEventList"))
                            Event.bShowInEventList = Boolean.Parse(EventNode.GetAttribute("ShowInEventList"));

                        // Trigger Chanel 
                        Event.TrigChannel = -1;
                        if (EventNode.HasAttribute("TrigChannel"))
                            Event.TrigChannel = Int32.Parse(EventNode.GetAttribute("TrigChannel"), Culture);

                        // TriggerID 
                        Event.TriggerID = 0;
                        if (EventNode.HasAttribute("TriggerID"))
                            Event.TriggerID = UInt32.Parse(EventNode.GetAttribute("TriggerID"), Culture);

                        DateTime time = DateTime.FromFileTime(Event.FileTime);

                        // Only TS children are read; each carries its own split file time and
                        // relative time and is appended in document order.
                        foreach (XmlElement TSElement in EventNode)
                        {
                            if (TSElement.Name.CompareTo("TS") == 0)
                            {
                                AcquisitionEvent.TimeInfo ti = new AcquisitionEvent.TimeInfo();

                                // File Time
                                ti.FileTime = ((long)UInt32.Parse(TSElement.GetAttribute("TimeStampHigh"))) << 32;
                                ti.FileTime += ((long)UInt32.Parse(TSElement.GetAttribute("TimeStampLow")));
                                ti.RelativeTime = Double.Parse(TSElement.GetAttribute("RelativeTime"), Culture);
                                Event.ExtraTimeStamps.Add(ti);
                            }
                        }

                        EventList.Add(Event);
                    }
                }
            }

            catch (Exception ex)
            {
                // Any parse or cast error ends the whole load; the exception is traced and the
                // method reports false.
                DebugTracer Tracer = new DebugTracer();
                Tracer.Write(ex);
                Tracer.Trace();
                Result = false;
            }

            return Result;
        }

        /// <summary>
        /// Appends one Event element per entry in EventList, each holding its TS children, so the
        /// output has the layout InitializeFromXML reads.
        /// </summary>
        public override XmlElement ToXML()
        {
            XmlElement AttachmentNode = CreateAttachmentNode();

            // add events
            foreach (AcquisitionEvent Event in EventList)
            {
                // get DOM
                XmlDocument doc = AttachmentNode.OwnerDocument;
                XmlElement EventElement = null;

                // create event element
                EventElement = doc.CreateElement("Event");
                EventElement.SetAttribute("Name", Event.Name);
                // Splits the file time back into halves: the shift gives the high word and the
                // mask the low word, so 4294967301 writes TimeStampHigh 1 and TimeStampLow 5.
                EventElement.SetAttribute("TimeStampHigh", ((UInt32)(Event.FileTime >> 32)).ToString(Culture));
                EventElement.SetAttribute("TimeStampLow", ((UInt32)(Event.FileTime & 0xFFFFFFFF)).ToString(Culture));
                EventElement.SetAttribute("Type", Event.Type.ToString(Culture));
                EventElement.SetAttribute("Description", Event.Description);
                EventElement.SetAttribute("RelativeTime", (Event.RelativeTime).ToString(Culture));
                // Booleans are written as True or False, which Boolean.Parse accepts when reading.
                EventElement.SetAttribute("ShowInGraph", Event.bShowInGraph.ToString());
                EventElement.SetAttribute("ShowInEventList", Event.bShowInEventList.ToString());
                EventElement.SetAttribute("TrigChannel", Event.TrigChannel.ToString(Culture));
                EventElement.SetAttribute("TriggerID", Event.TriggerID.ToString(Culture));

                // Attach event element to attachment element
                AttachmentNode.AppendChild(EventElement);

                // Add additional timestamps
                foreach (AcquisitionEvent.TimeInfo ti in Event.ExtraTimeStamps)
                {
                    // TS elements are nested inside their Event element, not placed under the
                    // attachment node.
                    XmlElement TSElement = doc.CreateElement("TS");
                    TSElement.SetAttribute("TimeStampHigh", ((UInt32)(ti.FileTime >> 32)).ToString());
                    TSElement.SetAttribute("TimeStampLow", ((UInt32)(ti.FileTime & 0xFFFFFFFF)).ToString());
                    TSElement.SetAttribute("RelativeTime", ti.RelativeTime.ToString(Culture));
                    EventElement.AppendChild(TSElement);
                }
            }

            return AttachmentNode;
        }

	}
}
