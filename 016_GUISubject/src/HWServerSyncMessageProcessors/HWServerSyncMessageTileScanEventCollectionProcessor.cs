/*
 * Handles TileScanEvent_Collection messages from the hardware server by building and running a
 * tile-scan merge for the named collection. Merge options come from the settings stored in
 * CommandTileScanMerge, and the element ID of the merged result is returned.
 */
using System.Collections.Generic;
using System.Xml;
using GUISubject.PostMessages;
using GUISubject.Interfaces;

using CommonDataStructures;
using CommonDataStructures.MessageNotification;
using GUISubject.Commands;
using GUISubject.Helper;


namespace GUISubject.HWServerSyncMessageProcessors
{
	public class HWServerSyncMessageTileScanEventCollectionProcessor : IHWServerSyncMessageProcessor
	{


        private IMessageNotificator messageNotificator;

        public HWServerSyncMessageTileScanEventCollectionProcessor(IMessageNotificator messageNotificator)
        {
            this.messageNotificator = messageNotificator;
        }


		#region IHWServerSyncMessageProcessor Members

		public bool AllowMessageBeingProcessed(XmlNode node, PostMessage_BlockMainUI PME)
		{
			return node.Name == @"TileScanEvent_Collection";
		}


		public int ProcessMessage(XmlNode node, PostMessage_BlockMainUI PME)
		{

			// A missing attribute or a non-numeric value throws here.
			int iCollId = int.Parse(node.Attributes[@"CollectionID"].Value);
			int iTargetParId = int.Parse(node.Attributes[@"TargetParentID"].Value);

			
			CommandTileScanMerge oCmdAdd = new CommandTileScanMerge(this.messageNotificator);
			oCmdAdd.CollectionId = iCollId;
			oCmdAdd.FlipX = CommandTileScanMerge.GetFlipX();
			oCmdAdd.FlipY = CommandTileScanMerge.GetFlipY();
			oCmdAdd.SwapXY = CommandTileScanMerge.GetSwapXY();
			// Feature matching and multi-frame search are enabled only when auto-stitching is also
			// on.
			oCmdAdd.FindMatching = CommandTileScanMerge.GetFindMatching() && CommandTileScanMerge.GetAutoStiching();
			oCmdAdd.IgnoreImagePos = false;
			oCmdAdd.SmoothComposing = CommandTileScanMerge.GetSmoothComposing();
			oCmdAdd.MultiFrameSearch = CommandTileScanMerge.GetMultiFrameSearch() && CommandTileScanMerge.GetAutoStiching();
			oCmdAdd.NumThreads = CommandTileScanMerge.GetNumberOfThreads();

			List<int> searchIds = new List<int>();
			searchIds.Add(iCollId);
			// Search channels are derived from this single collection.
			oCmdAdd.ArrSearchChannels = ImageMergeHelper.GetSearchChannelArray(searchIds, this.messageNotificator);
			oCmdAdd.TargetId = iTargetParId;

			// This preview image entry is read back after the merge to give the return value.
			oCmdAdd.ResultEntry = CommandTileScanMerge.CurrentPreviewImageId;

			// PME is signalled before the merge runs on the main thread and before the command is
			// disposed.
			PME.SetEvent();
			oCmdAdd.DoInMainThread();
			oCmdAdd.Dispose();

			return oCmdAdd.ResultEntry.Value;
		}

		
		#endregion

	}
}
