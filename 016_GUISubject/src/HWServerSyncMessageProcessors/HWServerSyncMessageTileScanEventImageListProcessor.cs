/*
 * Handles hardware server sync messages named TileScanEvent_ImageList. It turns their attributes
 * and child nodes into a configured CommandTileScanMerge, runs it on the main thread and returns
 * the value of its result entry. AllowMessageBeingProcessed selects messages by node name, and
 * ProcessMessage does the work.
 */
using GUISubject.Interfaces;
using System.Xml;
using GUISubject.PostMessages;
using GUISubject.Commands;
using GUISubject.Helper;
using TaldeVel;
using CommonDataStructures.MessageNotification;

namespace GUISubject.HWServerSyncMessageProcessors
{
    public class HWServerSyncMessageTileScanEventImageListProcessor : IHWServerSyncMessageProcessor
    {
        private IMessageNotificator messageNotifictor;

        public HWServerSyncMessageTileScanEventImageListProcessor(IMessageNotificator messageNotifictor)
        {
            this.messageNotifictor = messageNotifictor;
        }
        public bool AllowMessageBeingProcessed(XmlNode node, PostMessage_BlockMainUI PME)
        {
            return (node.Name == "TileScanEvent_ImageList");
        }

        public int ProcessMessage(XmlNode node, PostMessage_BlockMainUI PME)
        {
            // A missing attribute makes .Value throw a NullReferenceException, and a non-numeric
            // value makes int.Parse throw a FormatException. Neither is caught here.
            string CollectionName = node.Attributes["CollectionName"].Value;
            int TargetParentID = int.Parse(node.Attributes["TargetParentID"].Value);
            int MergeLoopDim = int.Parse(node.Attributes["MergeLoopDim"].Value);
            int imageCollectionID = int.Parse(node.Attributes["CollectionIDOfImages"].Value);
            CommandTileScanMerge cmdTileScanMerge = new CommandTileScanMerge(messageNotifictor);
            CommandTileScanMerge.CollectionDescription collectionInfo = new CommandTileScanMerge.CollectionDescription();
            collectionInfo.Name = CollectionName;
            // get list
            foreach (XmlElement NodeInCollection in node.ChildNodes)
            {
                // Each child node must be an element with an ID attribute. The IDs form the merge
                // list and are also used below to build the search channels.
                collectionInfo.IdList.Add(int.Parse(NodeInCollection.Attributes["ID"].Value));
            }

            // A negative MergeLoopDim leaves the command's loop setting untouched.
            if (MergeLoopDim >= 0)
            {
                cmdTileScanMerge.ArrProcessLoops = new int[] { MergeLoopDim };

            }
            // A positive collection ID makes the merge use that collection. Zero or less makes it
            // use the ID list from the child nodes.
            if (imageCollectionID > 0)
            {
                cmdTileScanMerge.CollectionId = imageCollectionID;
            }
            else
            {
                cmdTileScanMerge.CollectionInfo = collectionInfo;
            }
            cmdTileScanMerge.FlipX = CommandTileScanMerge.GetFlipX();
            cmdTileScanMerge.FlipY = CommandTileScanMerge.GetFlipY();
            cmdTileScanMerge.SwapXY = CommandTileScanMerge.GetSwapXY();
            // Matching search and multi-frame search are enabled only when auto-stitching is also
            // enabled.
            cmdTileScanMerge.FindMatching = CommandTileScanMerge.GetFindMatching() && CommandTileScanMerge.GetAutoStiching();
            cmdTileScanMerge.IgnoreImagePos = false;
            cmdTileScanMerge.SmoothComposing = CommandTileScanMerge.GetSmoothComposing();
            cmdTileScanMerge.MultiFrameSearch = CommandTileScanMerge.GetMultiFrameSearch() && CommandTileScanMerge.GetAutoStiching();
            cmdTileScanMerge.NumThreads = CommandTileScanMerge.GetNumberOfThreads();
            cmdTileScanMerge.ArrSearchChannels = ImageMergeHelper.GetSearchChannelArray(collectionInfo.IdList, messageNotifictor);
            
            cmdTileScanMerge.TargetId = TargetParentID;
            cmdTileScanMerge.ResultEntry = CommandTileScanMerge.CurrentPreviewImageId;
            // PME is signalled before the merge runs, not after it.
            PME.SetEvent();

            cmdTileScanMerge.DoInMainThread();

            cmdTileScanMerge.Dispose();

            // ResultEntry is the current preview image entry, so the returned value is whatever
            // that entry holds after the merge.
            return cmdTileScanMerge.ResultEntry.Value;
        }
    }
}
