/*
 * Handles ExternalScanButton messages from the hardware server. When the StartScan attribute is 1,
 * it starts live acquisition for the element selected in the experiment tree; any other value
 * stops acquisition. Any failure, such as a missing StartScan attribute or a value that is not an
 * integer, is traced and swallowed.
 */
using System;
using System.Xml;
using GUISubject.Interfaces;
using GUISubject.PostMessages;

using HWServerConnection;
using SoftwarePatterns;

namespace GUISubject.HWServerSyncMessageProcessors
{
    public class HWServerSyncMessageExternalScanButtonProcessor : IHWServerSyncMessageProcessor
    {
        #region IHWServerSyncMessageProcessor Members

        public bool AllowMessageBeingProcessed(XmlNode node, PostMessage_BlockMainUI PME)
        {
            // Accepts a node by its exact element name only.
            return (node.Name.Equals("ExternalScanButton"));
        }

        public int ProcessMessage(XmlNode node, PostMessage_BlockMainUI PME)
        {

            try
            {
                XmlAttribute xmlStateAttr = node.Attributes["StartScan"];
                string stateStr = xmlStateAttr.Value;
                int state = int.Parse(stateStr, ParameterSafeArchive.Culture);

                //-------------------------------------------------------------
                // state 1 starts live acquisition, any other state stops it
                if(state == 1)
                {
                    // The command targets the element currently selected in the experiment tree
                    // and is sent through PostDo rather than Do.
                    Command command = new HWServerConnection.Command_StartLiveAcquiring();
                    ((HWServerConnection.Command_StartLiveAcquiring)command).CurrentDCObjectID = 
                    (int)ExpTreeSubjectNode.Instance.SelectedElementID.Get();
                    command.PostDo();
                }
                else
                {
                    Command command = new HWServerConnection.Command_StopAcquiring();
                    command.PostDo();
                }
            }
            catch (Exception e)
            {
                DebugTracer Tracer = new DebugTracer();
                Tracer.Write(e);
                Tracer.Trace();
            }
            // Returns 0 whether or not the message was handled successfully.
            return 0;
        }

        #endregion
    }
}
