/*
 * Picks the channels used to match images in a tile-scan merge, or null to mean all channels. The
 * user is warned when the images disagree on channel count or the saved search channels do not fit
 * them.
 */
using System.Collections.Generic;

namespace GUISubject.Helper
{
    public static class ImageMergeHelper
    {
        /// <summary>
        /// Returns the saved search channels as an array only when every container has the same
        /// channel count and each channel lies in 0..count-1; otherwise returns null.
        /// </summary>
        public static int[] GetSearchChannelArray(List<int> ListContainerIDs, CommonDataStructures.MessageNotification.IMessageNotificator messageNotificator)
        {
            int[] SearchChannelArray = null;
            string WarningText = "";
            CommonDataStructures.MessageNotification.MessageIcon MBoxIcon = CommonDataStructures.MessageNotification.MessageIcon.Warning;

            // -1 marks "no container seen yet"; an empty list leaves it at -1, giving null without
            // a message.
            int MinChannelCount = -1;
            foreach (int ContainerID in ListContainerIDs)
            {
                int ChannelCount = CommonDataStructures.ExperimentHelpers.GetNumChannels(ContainerID);
                if (MinChannelCount == -1)
                {
                    MinChannelCount = ChannelCount;
                }
                else
                {
                    if (MinChannelCount != ChannelCount)
                    {
                        // Counts are not equal -> set to zero -> search for all
                        WarningText = "Error: The number of channels in the images are not consistent!";
                        MBoxIcon = CommonDataStructures.MessageNotification.MessageIcon.Error;
                        MinChannelCount = 0;
                        break;
                    }
                }
            }
            // Zero here means the counts differed, so the search-channel list is never consulted.
            if (MinChannelCount > 0)
            {
                System.Collections.ArrayList SearchChannels = GUISubject.Commands.CommandTileScanMerge.GetSearchChannels();
                // Check the number and consitense of the channels
                if (SearchChannels.Count > 0)
                {
                    SearchChannelArray = new int[SearchChannels.Count];
                    int TmpIdx = 0;
                    foreach (int ChannelNr in SearchChannels)
                    {
                        // Example with 3 channels per image: search channels {0, 2} give [0, 2],
                        // while {0, 3} fail on 3 and give null.
                        if (ChannelNr < 0 || ChannelNr >= MinChannelCount)
                        {
                            WarningText = "Warning: The selected search channels seem not to be compatible to the image format captured!";
                            SearchChannelArray = null;
                            break;
                        }
                        SearchChannelArray[TmpIdx] = ChannelNr;
                        TmpIdx++;
                    }
                }
            }
            
            // An empty search-channel list also returns null, but silently, since no warning text
            // was set.
            if (WarningText.Length > 0 && SearchChannelArray == null)
            {
                // Show a message dialog
                string OutputText = WarningText + "\n\n" + "All channels will be used for matching the images.";
                messageNotificator.ShowMessage(OutputText, "Attention", CommonDataStructures.MessageNotification.MessageConfirmationAction.OK, MBoxIcon);
            }

            return SearchChannelArray;
        }
    }
}
