/*
 * Caches statistics for the event list selected in the experiment tree: its photon counts, sorted
 * ascending, and how many events fall in each frame. RefreshDataFromContainer reads the selected
 * element from the data manager and skips the reload when the selected id matches the cached one.
 * After it fills the frame-id and photon columns, it calls TransferToEventPerIdCount to turn the
 * frame ids into (frame, count) points. GetCurrentGISTListFromContainer reads the selected list
 * again into the caller's arrays and leaves the cache alone. Dispose only triggers a view update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using VelmeTro.GUI;
using TaldeVel;
using SoftwarePatterns;
using GUISubject;

namespace GUILogic.Wizard.GIST
{

    /// <summary>
    /// A global singleton storing data have been calculated in the GIST data column.
    /// </summary>
    public class GISTStatisticsBuffer : IDisposable
    {

        /// <summary>
        /// Photon counts of the cached list in ascending order; after sorting, the index no longer
        /// matches the same event in frameIdColumn.
        /// </summary>
        public List<double> SortedPhotonCountColumn { get; private set; }

        /// <summary>
        /// One point per frame, where X is the frame id and Y is the number of events in that
        /// frame; built by TransferToEventPerIdCount.
        /// </summary>
        public List<PointF> EventsPerFrame { get; private set; }

        /// <summary>
        /// Id of the cached list; it stays -1 until a list loads, so the first refresh always
        /// reloads.
        /// </summary>
        private int gistId = -1;
        private string gistName = "";

        private static GISTStatisticsBuffer instance = null;

        public static GISTStatisticsBuffer Instance
        {
            get
            {
                // Created lazily on first access and shared from then on.
                return instance ?? (instance = new GISTStatisticsBuffer());
            }
        }

        /// <summary>
        /// Frame ids in the order the events were read, used only to build EventsPerFrame.
        /// </summary>
        private readonly List<int> frameIdColumn;


        /// <summary>
        /// Locked constructor, use singleton.
        /// </summary>
        private GISTStatisticsBuffer()
        {
            frameIdColumn = new List<int>();
            SortedPhotonCountColumn = new List<double>();
            EventsPerFrame = new List<PointF>();
        }

        /// <summary>
        /// Update the view.
        /// </summary>
        public void Dispose()
        {
            SubjectManager.Update();
        }

        /// <summary>
        /// Refresh data from the container directly
        /// </summary>
        public void RefreshDataFromContainer()
        {
            int currentEventlistId = (int)ExpTreeSubjectNode.Instance.SelectedElementID.Get();
            // An unchanged selection keeps the cached columns. gistId changes only when a GIST
            // event list is found, so any other selected element is looked up again on every call.
            if (currentEventlistId == gistId) return;
            DMObject dmObj = null;
            try
            {
                dmObj = DataManager.Instance.Factory.GetElement(currentEventlistId);
            }
            catch (DMException e)
            {
                var tracer = new DebugTracer();
                tracer.Write(e);
                tracer.Trace();
            }
            try
            {
                if (dmObj != null && dmObj is DMGISTEventList)
                {
                    gistId = currentEventlistId;
                    gistName = dmObj.Name;
                    frameIdColumn.Clear();
                    SortedPhotonCountColumn.Clear();
                    DMGISTEventList gistEventList = dmObj as DMGISTEventList;
                    DMGISTEventListDescription gistEventListDesc = gistEventList.GetGISTEventListDescription();
                    ulong numberOfLocalizations = gistEventListDesc.NumberOfEvents;

                    //Get all localization info to calculate the histograms.
                    var gistEventsAll = gistEventList.GetGISTEvents();
                    for (ulong i = 0; i < numberOfLocalizations; ++i)
                    {
                        // The loop counter is a ulong, so it is cast to int to index the event
                        // collection.
                        var entry = gistEventsAll[(int) i];
                        int frameId = (int) entry.frameID;
                        double photonCount = entry.photonCount;
                        frameIdColumn.Add(frameId);
                        SortedPhotonCountColumn.Add(photonCount);
                    }

                    // The sort runs after the loop so photon values can be read in order.
                    SortedPhotonCountColumn.Sort();
                    TransferToEventPerIdCount();
                }


            }
            catch (DMException e)
            {
                var tracer = new DebugTracer();
                tracer.Write(e);
                tracer.Trace();
            }
            catch (OutOfMemoryException oe)
            {
                var tracer = new DebugTracer();
                tracer.Write(oe);
                tracer.Trace();
                LMSMessageBox.Show(oe.Message + "\nThe GSD event list is too large to show the histogram. Please try to free system memory.");
            }
        }


        /// <summary>
        /// Walks frameIdColumn, which it expects in ascending order, and counts the events up to
        /// each frame id, adding a zero entry for each skipped frame. Example: ids [0,0,2] give
        /// (0,2), then 2 &gt; 0 closes frame 0, then 2 &gt; 1 gives (1,0), and the final pair is
        /// (2,1). An id lower than the current frame is counted into the current frame.
        /// </summary>
        private void TransferToEventPerIdCount()
        {
            EventsPerFrame.Clear();
            if (frameIdColumn.Count <= 0) return;

            int idIter = frameIdColumn[0];
            int accumulatePresenceInFrame = 0;

            int j = 0;
            while (j < frameIdColumn.Count)
            {
                var tmpId = frameIdColumn[j];
                if (tmpId <= idIter)
                {
                    ++j;
                    ++accumulatePresenceInFrame;
                    continue;
                }
                var newPair = new PointF(idIter, accumulatePresenceInFrame);
                EventsPerFrame.Add(newPair);
                // j is not advanced here, so the same id is tested again against the next frame
                // until it fits.
                ++idIter;
                accumulatePresenceInFrame = 0;
            }
            // The last frame is never closed inside the loop, so it is added here.
            var finalPair = new PointF(idIter, accumulatePresenceInFrame);
            EventsPerFrame.Add(finalPair);
        }


        /// <summary>
        /// Output 'framedId' and 'photon number' columns so calculation can be performed on them.
        /// </summary>
        public void GetCurrentGISTListFromContainer(ref ArrayList frameIdColumnVal, ref ArrayList photonCountColumn,
            ref ArrayList xPositionColumn, ref ArrayList yPositionColumn)
        {
            //Clear the arrays.
            frameIdColumnVal.Clear();
            // The arrays are cleared before the lookup, so the caller gets them empty if the
            // selected element is missing or is not a GIST event list.
            photonCountColumn.Clear();
            xPositionColumn.Clear();
            yPositionColumn.Clear();

            DMObject dmObj = null;
            try
            {
                var currentEventlistId = (int)ExpTreeSubjectNode.Instance.SelectedElementID.Get();
                dmObj = DataManager.Instance.Factory.GetElement(currentEventlistId);
            }
            catch (DMException e)
            {
                var tracer = new DebugTracer();
                tracer.Write(e);
                tracer.Trace();
            }

            if (dmObj == null || !(dmObj is DMGISTEventList)) return;

            DMGISTEventList gistEventList = dmObj as DMGISTEventList;
            DMGISTEventListDescription gistEventListDesc = gistEventList.GetGISTEventListDescription();
            ulong numberOfLocalizations = gistEventListDesc.NumberOfEvents;

            for (ulong i = 0; i < numberOfLocalizations; ++i)
            {
                // Events are fetched one at a time by index. This also reads the X and Y
                // positions, which the cached columns do not keep.
                var gistEvent = gistEventList.GetSingleGISTEvent(i);
                int frameId = (int)gistEvent.frameID;
                double photonCount = gistEvent.photonCount;
                double positionX = gistEvent.positionX;
                double positionY = gistEvent.positionY;

                frameIdColumnVal.Add(frameId);
                photonCountColumn.Add(photonCount);
                xPositionColumn.Add(positionX);
                yPositionColumn.Add(positionY);
            }
        }


        /// <summary>
        /// Return the current name of eventlist.
        /// </summary>
        public string GetCurrentEventlistName()
        {
            // Name of the list cached by the last successful refresh, not necessarily the one
            // selected now.
            return gistName;
        }

        /// <summary>
        /// Return the current id of eventlist.
        /// </summary>
        public int GetCurrentEventlistId()
        {
            return gistId;
        }
    }
}
