/*
 * Builds display text for acquisition events and event-list rows. It maps event types to resource
 * strings, finds the event shown at a given tree-row index, and formats a time in seconds as
 * hours, minutes, seconds and milliseconds.
 */
using CommonDataStructures;
using TaldeVel;
using TCSLIB;
using System;
using System.Collections.Generic;
using System.Text;

namespace GUISubject.Helper
{
    /// <summary>
    /// Contains different helping functions for the <see cref="GUISubject.ApplicationStates.AppStateAcquisition" />
    /// </summary>
    public static class AcquisitionHelper
    {
        /// <summary>
        /// Maps the event's numeric type to a localized label; types not handled in the switch or
        /// the check below give an empty string.
        /// </summary>
        public static string ExtractEventType(AcquisitionEvent Event)
        {
            string result = "";
            // eDALNELIOEventTriggerOut is handled after the switch, so it overrides whatever the switch
            // set.
            ELDMEventType eventType = (ELDMEventType)Event.Type;
            switch (eventType)
            {
                case ELDMEventType.eDALNELIOEventUnspecific:
                    result = ResLibrary.ResObj.Instance.GetString("eDALNELIOEventUnspecific");
                    break;
                case ELDMEventType.eDALNELIOEventUserComment:
                    result = ResLibrary.ResObj.Instance.GetString("eDALNELIOEventUserComment");
                    break;
                case ELDMEventType.eDALNELIOEventChangeRequest:
                    result = ResLibrary.ResObj.Instance.GetString("eDALNELIOEventChangeRequest");
                    break;
                case ELDMEventType.eDALNELIOEventChangeStart:
                    result = ResLibrary.ResObj.Instance.GetString("eDALNELIOEventChangeStart");
                    break;
                case ELDMEventType.eDALNELIOEventChangeEnd:
                    result = ResLibrary.ResObj.Instance.GetString("eDALNELIOEventChangeEnd");
                    break;
                case ELDMEventType.eDALNELIOEventPrepareScanStart:
                    result = ResLibrary.ResObj.Instance.GetString("eDALNELIOEventPrepareScanStart");
                    break;
                case ELDMEventType.eDALNELIOEventPrepareScanFinish:
                    result = ResLibrary.ResObj.Instance.GetString("eDALNELIOEventPrepareScanFinish");
                    break;
                case ELDMEventType.eDALNELIOEventPauseBegin:
                    result = ResLibrary.ResObj.Instance.GetString("eDALNELIOEventPauseBegin");
                    break;
                case ELDMEventType.eDALNELIOEventPauseEnd:
                    result = ResLibrary.ResObj.Instance.GetString("eDALNELIOEventPauseEnd");
                    break;
                case ELDMEventType.eDALNELIOEventTriggerIn:
                    result = ResLibrary.ResObj.Instance.GetString("eDALNELIOEventTriggerIn");
                    break;
                case ELDMEventType.eDALNELIOEventWaitForTriggerIn:
                    // The trigger cases append the trigger channel in parentheses, e.g. channel 2
                    // gives "<label> (2)".
                    result = ResLibrary.ResObj.Instance.GetString("eDALNELIOEventWaitForTriggerIn") + " (" + Event.TrigChannel.ToString() + ")";
                    break;
                case ELDMEventType.eDALNELIOEventTriggerOutOnStart:
                    result = ResLibrary.ResObj.Instance.GetString("eDALNELIOEventTriggerOutOnStart") + " (" + Event.TrigChannel.ToString() + ")";
                    break;
                case ELDMEventType.eDALNELIOEventTriggerOutOnEnd:
                    result = ResLibrary.ResObj.Instance.GetString("eDALNELIOEventTriggerOutOnEnd") + " (" + Event.TrigChannel.ToString() + ")";
                    break;
                case ELDMEventType.eDALNELIOEventTriggerOutOnFrame:
                    result = ResLibrary.ResObj.Instance.GetString("eDALNELIOEventTriggerOutOnFrame") + " (" + Event.TrigChannel.ToString() + ")";
                    break;
            }
            // Because this Event has more the one number
            if (eventType == ELDMEventType.eDALNELIOEventTriggerOut)
            {
                result = ResLibrary.ResObj.Instance.GetString("eDALNELIOEventTriggerOut");
            }
            return result;
        }
        
        /// <summary>
        /// Returns the event which is located on a given place in the tree view.
        /// </summary>
        public static AcquisitionEvent GetEventByItemIndex(List<AcquisitionEvent> EventList, int SearchIndex)
        {
            // Each event takes one row plus one row per extra timestamp; index holds the row where
            // the current event starts.
            int index = 0;
            foreach (AcquisitionEvent cEvent in EventList)
            {
                if (SearchIndex == index)
                {
                    return cEvent;
                }
                int tstLength = cEvent.ExtraTimeStamps.Count;
                index += tstLength;
                // Any search row that falls inside the current event's timestamp rows returns that
                // event. Example with A having 2 extra timestamps and B none: rows 0–2 give A and
                // row 3 gives B.
                if (index >= SearchIndex)
                {
                    return cEvent;
                }
                else
                {
                    index++;
                }
            }
            // Returned when SearchIndex is past the last row or the list is empty.
            return null;
        }


        /// <summary>
        /// Formats seconds as a signed "hh h : mm min : ss s : mmm ms" string. Example: 3725.5
        /// gives "01 h : 02 min : 05 s : 500 ms", and -90 gives "-00 h : 01 min : 30 s : 000 ms".
        /// </summary>
        public static string CreateTimeString(double time)
        {
            string timeString = "";
            string preSign = "";

            // The sign is split off first so the floor-based split below works on a non-negative
            // value.
            if (time < 0)
            {
                preSign = "-";
                time = Math.Abs(time);
            }

            double hours = Math.Floor(time / 3600);
            double minutes = Math.Floor((time - (hours * 3600)) / 60);
            double seconds = Math.Floor(time - (hours * 3600 + minutes * 60));
            // Milliseconds are truncated, not rounded; hours above 99 just print with more digits.
            double milliseconds = Math.Floor((time - (hours * 3600 + minutes * 60 + seconds)) * 1000);
            timeString = string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0} h : {1} min : {2} s : {3} ms", hours.ToString("00"), minutes.ToString("00"), seconds.ToString("00"), milliseconds.ToString("000"));

            return preSign + timeString;
        }
    }
}
