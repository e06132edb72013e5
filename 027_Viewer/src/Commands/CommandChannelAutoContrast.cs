using System;

using GUISubject.SubjectNodes;
using ImageProcessing;
using CommonDataStructures.LUTs;
using SoftwarePatterns;
using CommonDataStructures;
using CommonDataStructures.ROIs;
using TaldeVel;
using Viewer;
using System.Windows.Forms;

using GUISubject;
using Quantification;

namespace Viewer.Commands
{
/// <summary>
    /// This command is used for contrast enhancement of the current image
    /// </summary>
    public class CommandChannelAutoContrast : Command
    {
        /// <summary>
        /// Defines the possible contrast actions 
        /// </summary>
        public enum ContrastAction
        {
            /// <summary>
            /// Contrast enhancement changes the LUTSettings RangeBegin and RangeEnd
            /// of a display.
            /// </summary>
            Contrast,
            /// <summary>
            /// Contrast enhancement changes the LUTSettings Min and Max
            /// of a display.
            /// </summary>
            Range,
            /// <summary>
            /// Resets the LUTSettings of a display to default values.
            /// </summary>
            Reset
        }

        /// <summary>
        /// Defines the action on contrast enhancement
        /// </summary>
        public ContrastAction Action;

        /// <summary>
        /// The ImageProcessing.FrameFilter the histogram is calculated from and
        /// that is changed for contrast enhancement.
        /// </summary>
        private FrameFilter m_FrameFilter = new FrameFilter();

        /// <summary>
        /// Constructs a CommandChannelAutoContrast command 
        /// </summary>
        public CommandChannelAutoContrast()
            : base()
        {
        }

        /// <summary>
        /// Performs contrast enhancement of the current image
        /// </summary>
        protected override bool DoCommand()
        {
            try
            {
                int activepartition = GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.ActivePartitionIndex.Value;
                bool scaleinroi = GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.ROIScalingEnabled.Value;

                //retrieve the image of the active partition
                DMImage image = null;
                // An active partition index past the display list leaves the image null, so the
                // command returns false without changing anything.
                if (activepartition < GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.DisplayArray.Count)
                {
                    image = GUISubject.DataManager.RetrieveImage(
                        GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.DisplayArray[activepartition].OutputImageID.Value);
                    m_FrameFilter.InputImage = image;
                }
                if (image != null)
                {
                    // The region set is read before the loop so that every channel is measured
                    // against the same region.
                    ROI roi = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_ROIScaling);
                    ObjectChangeDescription ocd = roi.SubjectEntry.Value;
                    ROISet rs = (ROISet)ocd.Object;

                    TaldeVel.IImage img = m_FrameFilter.GetFrame(
                        GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.CurrentImageFrameIndex.Value);
                    int res = (int)img.GetImageDescription().GetChannelDescription(0).Resolution;
                    // Full-scale value for the first channel's bit depth, used to normalise every
                    // channel's statistics to 0..1; for example a resolution of 12 gives 4095.
                    double max = (1 << res) - 1;
  
                    uint channelmask = GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.FocusedChannelMask.Value;
                    int[] usechannel = ViewerControl.ExtractBits(channelmask);

                    ROIEvaluator eval = new ROIEvaluator();
                    eval.InputImage = img;
                    // The settings are indexed by channel number and changed in place, so the
                    // array must hold an entry for each channel of the frame.
                    LUTSetting[] settings = LUTRepository.Instance.GetLUTSettings(image.GetElementID());

                    for (int c = 0; c < img.GetImageDescription().NumberOfChannels; c++)
                    {
                        int channel = c;
                        // Only channels whose bit is set in the focused channel mask are measured
                        // and changed; other channels keep their LUT settings.
                        if ((channelmask & (1 << c)) != 0)
                        {
                            if (channel >= img.GetImageDescription().NumberOfChannels)
                            {
                                channel = 0;
                            }

                            eval.ChannelNumber = (uint)channel;

                            // The scaling region is used only when scaling in a region is enabled
                            // and the set holds a region, and then only its first one; otherwise
                            // the evaluator keeps any earlier ROI.
                            if (rs.Count != 0 && scaleinroi)
                            {
                                eval.ROI = (ROI)rs[0];
                            }

                            ROIStatistics stat = eval.GetStatistics();

                            if (Action == ContrastAction.Contrast)
                            {
                                // Contrast moves only the display window inside the current value
                                // range; Min and Max stay as they are.
                                settings[channel].RangeBegin = stat.Min / max;
                                settings[channel].RangeEnd = stat.Max / max;
                            }
                            else if (Action == ContrastAction.Range)
                            {
                                settings[channel].Min = stat.Min / max;
                                settings[channel].Max = stat.Max / max;

                                //hack for small images with so small intensity ranges 
                                //that specifying max and min is barely possbile,
                                //so add to max and min to a certain read value

                                //test in digits: is this window smaller than 40?
                                double mindelta = 40 / max;
                                double delta = settings[channel].Max - settings[channel].Min;

                                // A window narrower than 40 raw intensity steps is widened
                                // symmetrically to exactly that width; for example with 8 bits
                                // (max 255), Min 0.50 and Max 0.51 become about 0.4284 and 0.5816.
                                if (delta < mindelta)
                                {
                                    double insert = (mindelta - delta) / 2;
                                    // Clamping to 0 and 1 keeps the range valid, so near either
                                    // end the widened window may stay narrower than 40 steps,
                                    // because the shortfall is not moved to the other side.
                                    settings[channel].Min = Math.Max(0, settings[channel].Min - insert);
                                    settings[channel].Max = Math.Min(1, settings[channel].Max + insert);
                                }

                            }
                            else //Reset
                            {
                                // Reset restores both the display window and the value range to
                                // the full normalised span.
                                settings[channel].RangeBegin = 0;
                                settings[channel].RangeEnd = 1;

                                settings[channel].Min = 0;
                                settings[channel].Max = 1;
                            }
                        }
                    }
                    
                    // Incrementing the status value changes it on every run, so observers of
                    // LUTSettingsStatus see a change even when the settings are the same.
                    GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.LUTSettingsStatus.Set(1 +
                        GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.LUTSettingsStatus.Value);

                    // Notifies observers only after all selected channels have been updated, so
                    // displays redraw once with the final settings.
                    SubjectManager.Update();
                    return true;
                }
            }
            catch (Exception exc)
            {
                DebugTracer dt;
                dt = new DebugTracer();
                dt.Write(exc);
                dt.Trace();
            }
            return false;
        }
    }
}
