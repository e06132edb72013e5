/*
 * Listens for the asynchronous SendMosaicTaskToCAM message and turns it into a stitch command file
 * for CAM clients. The constructor registers the handler with ApplicationLogic and Dispose removes
 * it, so an instance reacts only between those two calls. For each message the handler builds a
 * StichCommand from the current tile-scan merge settings. It saves the command as XML next to the
 * mosaic XLIF file, under a name that does not exist yet, and broadcasts a mosaic command line
 * that names the file by a path relative to the scanning template's media folder.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.IO;

using CommonDataStructures.MessageNotification;
using EvvaTra.ScanningTemplate;
using GUILogic;
using GUISubject.Commands;
using GUISubject.SubjectNodes;

namespace MacroInterface.ImageProcessingCommandsXML
{
    public class AsyncMessageSendMosaicTaskToCAMProcessor : IDisposable
    {
        private IMessageNotificator messageNotifictor;
        private ScanningTemplate scanningTemplate;
        private bool bDisposed;

        /// <summary>
        /// Registration happens here, under the tag from GetMessageHandlerTagName, and stays in
        /// place until Dispose detaches the same tag.
        /// </summary>
        public AsyncMessageSendMosaicTaskToCAMProcessor(IMessageNotificator messageNotifictor, ref ScanningTemplate scanningTemplate)
        {
            this.bDisposed = false;
            this.messageNotifictor = messageNotifictor;
            this.scanningTemplate = scanningTemplate;
            ApplicationLogic.Instance.AttachAsyncMessageHandler(GetMessageHandlerTagName(), new ApplicationLogic.AsyncMessageDelegate(OnSendMosaicTaskToCAMEvent));
        }

        /// <summary>
        /// The finalizer only clears references; detaching the handler happens in Dispose alone.
        /// </summary>
        ~AsyncMessageSendMosaicTaskToCAMProcessor()
        {
            this.messageNotifictor = null;
            this.scanningTemplate = null;
        }

        public void Dispose()
        {
            // The flag lets Dispose run repeatedly while detaching only once.
            if (false == bDisposed)
            {
                bDisposed = true;
                ApplicationLogic.Instance.DetachAsyncMessageHandler(GetMessageHandlerTagName());
                if (null != messageNotifictor)
                {
                    messageNotifictor = null;
                }
                if (null != scanningTemplate)
                {
                    scanningTemplate = null;
                }
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The same tag is used both to attach and to detach, so keep the two in step.
        /// </summary>
        public static string GetMessageHandlerTagName()
        {
            return "SendMosaicTaskToCAM";
        }

        public void OnSendMosaicTaskToCAMEvent(XmlElement Element)
        {
            List<ImageProcessingCommand> ipPars = new List<ImageProcessingCommand>();

            StichCommand sicoPars = new StichCommand();
            sicoPars.FlipX = CommandTileScanMerge.GetFlipX();
            sicoPars.FlipY = CommandTileScanMerge.GetFlipY();
            sicoPars.SwapXY = CommandTileScanMerge.GetSwapXY();
            // Matching and multi-frame search are enabled only when auto-stitching is also on.
            sicoPars.FindMatching = CommandTileScanMerge.GetFindMatching() && CommandTileScanMerge.GetAutoStiching();
            sicoPars.IgnoreImagePos = false;
            sicoPars.SmoothComposing = CommandTileScanMerge.GetSmoothComposing();
            sicoPars.MultiFrameSearch = CommandTileScanMerge.GetMultiFrameSearch() && CommandTileScanMerge.GetAutoStiching();
            System.Collections.ArrayList arrList = CommandTileScanMerge.GetSearchChannels();
            List<int> lstSearchChannels = new List<int>();
            // Each ArrayList element is unboxed to int here, so any element that is not an int
            // throws.
            foreach (int chan in arrList)
            {
                lstSearchChannels.Add(chan);
            }
            sicoPars.ArrSearchChannels = lstSearchChannels;

            String mosaicXLifFile = Element.GetAttribute("MosaicXLifCollection");
            sicoPars.XLIFFileName = MakeMediaPathRelativ(mosaicXLifFile);

            // The command file goes in the XLIF file's folder; the StichCommand itself keeps the
            // media-relative XLIF path.
            String cmdFileName = ModifyMediaPathStringToStrichCmd(mosaicXLifFile);
            ipPars.Add((ImageProcessingCommand)sicoPars);
            ImageProcessingCommand.saveImageProcessingCommandsToXML(cmdFileName, ipPars);
            cmdFileName = MakeMediaPathRelativ(cmdFileName);
            // Clients get the command file path relative to the media folder, so they must resolve
            // it against their own media root.
            CAM.UpdateClients("/app:mosaic /inf:commandparameterfile /relpath:" + cmdFileName);
        }

        /// <summary>
        /// Takes the folder part, including its trailing backslash, and adds a free file name.
        /// Example: "D:\data\m.xlif" becomes "D:\data\StichCmd.xml", then
        /// "D:\data\StichCmd--0.xml", "--1" and so on while earlier names exist. An input with no
        /// backslash is kept whole, and the name is appended directly.
        /// </summary>
        String ModifyMediaPathStringToStrichCmd(String cmdFileName)
        {
            int idx = cmdFileName.LastIndexOf("\\");
            if (-1 != idx && idx + 1 < cmdFileName.Length)
            {
                cmdFileName = cmdFileName.Substring(0, idx + 1);
            }
            int i = 0;
            String newFileName = cmdFileName + "StichCmd.xml";
            while (File.Exists(newFileName))
            {
                newFileName = cmdFileName + "StichCmd--" + i.ToString() + ".xml";
                i++;
            }
            cmdFileName = newFileName;
            return cmdFileName;
        }

        /// <summary>
        /// Strips MediaPath if the path starts with it, otherwise MediaPathAlternative. Example:
        /// "M:\media\exp\a.xlif" with MediaPath "M:\media\" gives "exp\a.xlif". A path matching
        /// neither prefix is returned unchanged.
        /// </summary>
        String MakeMediaPathRelativ(String path)
        {
            if (null == path)
            {
                return "";
            }
            String cp = scanningTemplate.Folder.MediaPath;
            if (null != cp && path.StartsWith(cp))
            {
                path = path.Substring(cp.Length);
            }
            else
            {
                cp = scanningTemplate.Folder.MediaPathAlternative;
                if (null != cp && path.StartsWith(cp))
                {
                    path = path.Substring(cp.Length);
                }
            }
            return path;
        }
    }
}
