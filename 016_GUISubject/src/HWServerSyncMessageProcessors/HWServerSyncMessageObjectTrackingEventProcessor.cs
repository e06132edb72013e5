using System.Xml;
using GUISubject.PostMessages;
using GUISubject.Interfaces;
using GUISubject.Commands;

namespace GUISubject.HWServerSyncMessageProcessors
{
    /// <summary>
    /// Class to process server events received from a <see cref="Commands.CommandProcessServerMessage"/> instance.
	/// The defined client interface <see cref="GUISubject.Interfaces.IHWServerSyncMessageProcessor"/> is implemented.
    /// </summary>
    public class HWServerSyncMessageObjectTrackingEventProcessor : GUISubject.Interfaces.IHWServerSyncMessageProcessor
    {
        private IMatrixScreener matrixScreener;

		/// <summary>
		/// Initializes a new instance of the <see cref="HWServerSyncMessageObjectTrackingEventProcessor"/> class.
		/// </summary>
        public HWServerSyncMessageObjectTrackingEventProcessor(IMatrixScreener matrixScreener)
        {
            this.matrixScreener = matrixScreener;
        }

        #region IHWServerMessageProcessor Members

		/// <summary>
		/// Tells if the current HWServerMessageProcessor can process the given message.
		/// </summary>
		/// <returns>True if the current HWServerMessageProcessor is able to process the message.</returns>
        public bool AllowMessageBeingProcessed(XmlNode node, PostMessage_BlockMainUI PME)
        {
            // Only elements named exactly "ObjectTrackingEvent" are claimed; the name match is
            // case-sensitive.
            return (node.Name == "ObjectTrackingEvent");
        }

		/// <summary>
		/// Processes the given message.
		/// </summary>
		/// <returns>The result of the executed object tracking command.</returns>
		public int ProcessMessage(XmlNode node, PostMessage_BlockMainUI PME)
		{
            Command_ObjectTracking cmdObjectTracking = new Command_ObjectTracking(matrixScreener);
            // All four attributes are required integers; a missing attribute or one that is not a
            // number throws here, before the command runs.
            cmdObjectTracking.DCImageID = int.Parse(node.Attributes["DCImageID"].Value);
            cmdObjectTracking.ThresholdValue = int.Parse(node.Attributes["Threshold"].Value);
            // Only the value 1 enables the flag; any other integer leaves it disabled.
            cmdObjectTracking.SmallObjectsDisabled = int.Parse(node.Attributes["DisableSmallObjects"].Value) == 1 ? true : false;
            cmdObjectTracking.BoundaryObjectsDisabled = int.Parse(node.Attributes["DisableBoundaryObjects"].Value) == 1 ? true : false;
            cmdObjectTracking.Do();
            return cmdObjectTracking.Result;
        }
        #endregion
    }
}
