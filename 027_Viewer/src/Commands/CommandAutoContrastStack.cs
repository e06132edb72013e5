/*
 * Computes a display range for every focused channel of the image in the active viewer partition,
 * taken over the whole stack rather than one frame. DoCommand passes each frame of each focused
 * channel through the shared FrameFilter and an ImageEvaluator. It normalizes each frame's min and
 * max by the largest value the resolution allows and widens that channel's LUT range to cover
 * them, reporting progress as it goes. It then bumps the LUT settings status entry. Any exception
 * is traced and the command returns false.
 */
using System;
using System.Windows.Forms;

using SoftwarePatterns;

using TaldeVel;

using ImageProcessing;

using CommonDataStructures.LUTs;
using CommonDataStructures.ROIs;

using Quantification;


namespace Viewer.Commands
{
    public class CommandAutoContrastStack : Command
    {
        protected override bool DoCommand()
        {
            int activePartitionIndex = (int)GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.ActivePartitionIndex.Get();

            try {
                DMImage image = GUISubject.DataManager.RetrieveImage( ( int )GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.DisplayArray[ activePartitionIndex ].OutputImageID.Get() );
                //set source image:
                m_FrameFilter.InputImage = image;
                
                //set channel:
                int resolution = ( int )image.GetImageDescription().GetChannelDescription( 0 ).Resolution;
                // Largest storable value, used to turn raw min and max into fractions of full
                // scale; e.g. a resolution of 12 gives 4095. Only channel 0's resolution is read,
                // so every channel is scaled by it.
                double max = ( 1 << resolution ) - 1.0;

                uint channelMask = ( uint )GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.FocusedChannelMask.Get();
                int[] activeChannel = ViewerControl.ExtractBits(channelMask);

                //set operator:
                ImageEvaluator hist = new ImageEvaluator();
                //calculate frame count:
                long frameCount = 1;
                // Dimensions 0 and 1 form one frame, so the product of the remaining element
                // counts is the frame count; e.g. a 512 x 512 x 10 x 3 image gives 30.
                for(int i=2; i<image.GetImageDescription().NumberOfDimensions; i++) {
                    frameCount *= (long)image.GetImageDescription().GetDimDescription(i).NumberOfElements;
                }
                long totalIterations = frameCount * activeChannel.Length;
                int currentIteration = 0;
                //cal max and min for all channels:
                LUTSetting[] lutSettings = LUTRepository.Instance.GetLUTSettings(((DMObject)image).GetElementID());
                for(int j=0; j<activeChannel.Length; j++) {
                    int i = activeChannel[j];

                    // A channel index at or beyond the image's channel count falls back to channel
                    // 0.
                    if(i >= image.GetImageDescription().NumberOfChannels) i = 0;
                    // Start from an inverted range (begin 1, end 0) so the first frame's min and
                    // max always replace it and later frames can only widen it.
                    lutSettings[i].RangeBegin = 1.0;
                    lutSettings[i].RangeEnd = 0.0;
                    //foreach frame of this dataset for this channel:
                    for(long k=0; k<frameCount; k++) {
                        IImage frame = m_FrameFilter.GetFrame(k);
                        hist.InputImage = frame;
                        hist.ChannelNumber = (uint)i;
                        hist.PercentileTopCut = 0.0;
                        ROIStatistics stats = hist.GetStatistics();
                        if(stats.Min/max < lutSettings[i].RangeBegin) lutSettings[i].RangeBegin = stats.Min/max;
                        if(stats.Max/max > lutSettings[i].RangeEnd) lutSettings[i].RangeEnd = stats.Max/max;
                        //show progress:
                        currentIteration++;
                        double progress = (double)currentIteration / (double)totalIterations;
                        // Rounds to whole percent: progress 0.1234 gives 12.34 + 0.5 = 12.84,
                        // truncated to 12 and stored as 0.12.
                        GUISubject.GUISubjectNode.Instance.Progress.Set((double)(((int)(progress*100+0.5))/100.0)); //that rounds to 2 digits
                        SubjectManager.Update();
                    }
                }
    
                GUISubject.GUISubjectNode.Instance.Progress.Set(1.0);
                // Incrementing the status entry tells observers of LUTSettingsStatus that the
                // ranges were recomputed.
                GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.LUTSettingsStatus.Set(1+(int)GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.LUTSettingsStatus.Get());
                SubjectManager.Update();

                return true;
            } catch( Exception e ) {
                DebugTracer dt = new DebugTracer();
                dt.Write(e);
                dt.Trace();
            }

            return false;
        }

        /// <summary>
        /// Kept between runs; InputImage is reassigned at the start of each DoCommand before any
        /// frame is read.
        /// </summary>
        private FrameFilter m_FrameFilter = new FrameFilter();

        /// <summary>
        /// Turns positions along dimensions 2 and up into a flat frame index, the lowest of those
        /// dimensions varying fastest; e.g. sizes 10 and 5 with positions [2, 3] give 2 + 3 x 10 =
        /// 32. A null image yields 0, and dimPositions needs at least NumberOfDimensions - 2
        /// entries.
        /// </summary>
        private int CalculateImageFrameIndex(IImage image, int[] dimPositions) {
            int index = 0;
            int multiplier = 1;
            if(null != image) {
                DMImageDescription idesc = image.GetImageDescription();
                for(int i=2; i<idesc.NumberOfDimensions; i++)
                {
                    index += multiplier * dimPositions[i-2];
                    multiplier *= (int)idesc.GetDimDescription(i).NumberOfElements;
                }
            }
            return index;
        }
    }
}
