/*
 * Loads a GIST event list by element ID and returns its analysed event values for a frame as an
 * array. The caller's lastFoundFramePos is passed through by reference so the list can carry its
 * search position across calls.
 */
using TaldeVel;
using SoftwarePatterns;

namespace GUILogic.Wizard.GIST
{
    public static class GISTEventAnalyzer
    {
        /// <summary>
        /// Returns null and resets lastFoundFramePos to 0 when the ID is not positive, the element
        /// is absent or of another type, or loading throws a DMException.
        /// </summary>
        public static double[] AnalyseGISTEvents(int eventsElementId, int frame, ref ulong lastFoundFramePos)
        {
            DMGISTEventList dmGistEventList = null;
            if (eventsElementId > 0)
            {
                try
                {
                    DMObject dmObject = GUISubject.DataManager.GetElementWithoutException(eventsElementId);
                    dmGistEventList = dmObject as DMGISTEventList;
                    if (dmObject != null && dmGistEventList == null)
                        dmObject.Dispose();
                }
                catch (DMException ex)
                {
                    DebugTracer tracer = new DebugTracer();
                    tracer.Write(ex);
                    tracer.Trace();
                }
            }
            if (dmGistEventList == null)
            {
                lastFoundFramePos = 0;
                return null;
            }
            return dmGistEventList.GetAnalyseGISTEvents((ulong) frame, ref lastFoundFramePos).ToArray();
        }
    }
}
