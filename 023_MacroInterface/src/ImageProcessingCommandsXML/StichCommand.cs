/*
 * Describes one mosaic stitching job: matching and flip flags, search channels, plane pairs, the
 * XLIF file to load and a target folder. getFromXMLStichingType fills the fields from a generated
 * StichingType node, and appendToXMLCommand writes them back into one, which makes XML the stored
 * form of the command. Do loads the XLIF experiment, finds the collection to merge and its parent,
 * and runs a tile-scan merge on the main thread. It then exports the resulting image under the
 * experiment's parent folder and reports failures to all CAM clients with an /err: prefix.
 */
using System;
using System.Collections.Generic;
using GUILogic;
using TaldeVel;
using CommonDataStructures.MessageNotification;
using ImageProcessing;
using HWServerConnection;

namespace MacroInterface.ImageProcessingCommandsXML
{
    public class StichCommand : ImageProcessingCommand
    {
        private bool findMatching = false;
        public bool FindMatching
        {
            get { return findMatching; }
            set { findMatching = value; }
        }

        private bool ignoreImagePos = false;
        public bool IgnoreImagePos
        {
            get { return ignoreImagePos; }
            set { ignoreImagePos = value; }
        }

        private bool smoothComposing = false;
        public bool SmoothComposing
        {
            get { return smoothComposing; }
            set { smoothComposing = value; }
        }

        private bool multiFrameSearch = false;
        public bool MultiFrameSearch
        {
            get { return multiFrameSearch; }
            set { multiFrameSearch = value; }
        }

        /// <summary>
        /// Channel numbers to search during matching; Do converts this list to an array, so it must
        /// not be null when Do runs.
        /// </summary>
        private List<int> arrSearchChannels;
        public List<int> ArrSearchChannels
        {
            get { return arrSearchChannels; }
            set { arrSearchChannels = value; }
        }

        private bool flipX = false;
        public bool FlipX
        {
            get { return flipX; }
            set { flipX = value; }
        }

        private bool flipY = false;
        public bool FlipY
        {
            get { return flipY; }
            set { flipY = value; }
        }

        private bool swapXY = false;
        public bool SwapXY
        {
            get { return swapXY; }
            set { swapXY = value; }
        }

        /// <summary>
        /// Pairs of dimension and plane index, stored as the enum and a ulong; in XML the key is
        /// written as a decimal.
        /// </summary>
        private List<KeyValuePair<EDimIdentifier, ulong>> arrPlanesToMatch = null;
        public List<KeyValuePair<EDimIdentifier, ulong>> ArrPlanesToMatch
        {
            get { return arrPlanesToMatch; }
            set { arrPlanesToMatch = value; }
        }

        private string xlifFileName;
        public string XLIFFileName
        {
            get { return xlifFileName; }
            set { xlifFileName = value; }
        }

        /// <summary>
        /// Set only by the second constructor; Do appends it to the parent folder of the XLIF file
        /// to form the export path.
        /// </summary>
        private String targetFolderName;
        public String TargetFolderName
        {
            get { return targetFolderName; }
            set { targetFolderName = value; }
        }

        private Boolean buildChannelOverlay;
        public Boolean BuildChannelOverlay
        {
            get { return buildChannelOverlay; }
            set { buildChannelOverlay = value; }
        }


        public StichCommand()
        {
            init();
        }

        /// <summary>
        /// init runs here and runs again inside getFromXMLStichingType, so the lists come only from
        /// the XML node.
        /// </summary>
        public StichCommand(StichingType st, String targetFolderName, bool buildChannelOverlay)
        {
            this.init();
            TargetFolderName = targetFolderName;
            BuildChannelOverlay = buildChannelOverlay;
            getFromXMLStichingType(st);
        }

        /// <summary>
        /// Both lists start empty rather than null, so serialization and Do can enumerate them
        /// without checks.
        /// </summary>
        private void init()
        {
            arrPlanesToMatch = new List<KeyValuePair<EDimIdentifier, ulong>>();
            arrSearchChannels = new List<int>();
        }

        public override void Do()
        {
            // The loader's result is an element ID that is used below to look up the loaded
            // object.
            System.Int32 experimentID = 0;
            try
            {
                LCSExperimentLoader esl = new LCSExperimentLoader();
                experimentID = (int)esl.Load(this.XLIFFileName);
            }
            catch (Exception e)
            {
                // A load failure is reported only when CAMCmdString has text; either way Do stops
                // here.
                if (0 < CAMCmdString.Length)
                {
                    MacroInterface.CAM.UpdateClients("/err: Could not load the experiment file\"" + XLIFFileName + "\"! Exception \"" + e.Message + "\" occurred. " + CAMCmdString);
                }
                return;
            }
            int collectionId = 0;
            int targetId = 0;
            DMObject pObj = GUISubject.DataManager.Instance.Factory.GetElement(experimentID);
            if (pObj is DMExperiment)
            {
                targetId = experimentID;
                DMExperiment experiment = (DMExperiment)pObj;
                // An experiment can hold several collections, and the last one enumerated wins;
                // with no children collectionId stays 0.
                foreach (DMCollection collection in experiment.GetChildren())
                {
                    collectionId = collection.ElementID;
                }
            }
            else if (pObj is DMCollection)
            {
                collectionId = experimentID;
                targetId = pObj.GetParentElement().GetElementID();
            }
            else
            {
                String message = "/err: No collection loaded from " + XLIFFileName + "\" " + CAMCmdString;
                CAM.UpdateClients(message);
                return;
            }

            IMessageNotificator messageNotificator = new CamMessageNotifier();
            // The merge uses the flags from this command, but the thread count comes from the
            // global tile-scan merge settings.
            GUISubject.Commands.CommandTileScanMerge cmd = new GUISubject.Commands.CommandTileScanMerge(messageNotificator);
            cmd.CollectionId = collectionId;
            cmd.FlipX = this.FlipX;
            cmd.FlipY = this.FlipY;
            cmd.SwapXY = this.SwapXY;
            cmd.FindMatching = this.FindMatching;
            cmd.IgnoreImagePos = this.IgnoreImagePos;
            cmd.SmoothComposing = this.SmoothComposing;
            cmd.MultiFrameSearch = this.MultiFrameSearch;
            cmd.NumThreads = GUISubject.Commands.CommandTileScanMerge.GetNumberOfThreads();
            cmd.ArrSearchChannels = this.ArrSearchChannels.ToArray();
            cmd.TargetId = targetId;
            // ResultEntry starts as the current viewer image; afterward a nonzero value is treated
            // as the ID of the merged result.
            cmd.ResultEntry = GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.CurrentImageID;
            cmd.DoInMainThread();
            cmd.Dispose();

            int resultImage = (int)cmd.ResultEntry;

            if (resultImage != 0)
            {
                DMObject pObjResult = GUISubject.DataManager.Instance.Factory.GetElement(resultImage);
                if (pObjResult is DMImage)
                {
                    HWServerConnection.Command_ExportWithDataExporter cmdDataExporter = new HWServerConnection.Command_ExportWithDataExporter();
                    cmdDataExporter.parentID = pObjResult.GetParentElement().GetElementID();
                    cmdDataExporter.imageID = pObjResult.GetElementID();
                    // The exporter removes the image from the data manager once it has exported
                    // it.
                    cmdDataExporter.deleteAfterExport = true;
                    // Example: XLIFFileName "D:\exp\run\a.xlif" gives parent folder "D:\exp\", and
                    // with a targetFolderName of "out\" the export goes to "D:\exp\out\".
                    cmdDataExporter.optionalExperimentBasePath = GetParentFolder(XLIFFileName) + targetFolderName;
                    cmdDataExporter.optionalFileNamePrefix = "{MosaicImage}";
                    cmdDataExporter.Do();
                }
                else
                {
                    CAM.UpdateClients("/err: MergeCmd did not create an image " + CAMCmdString);
                }
            }
            else
            {
                CAM.UpdateClients("/err: Stiching failed! " + CAMCmdString);
            }
            // Every path that reaches this point, whether success or an error report, deletes the
            // loaded experiment or collection.
            pObj.Delete();
        }

        /// <summary>
        /// Moves up one folder from the file's folder: "D:\exp\run\" becomes "D:\exp\". The search
        /// starts at Length-2 to skip the trailing backslash. A folder with no further backslash is
        /// returned as is.
        /// </summary>
        private String GetParentFolder(String path)
        {
            String stParent = GetPathOnly(path);
            if (1 < stParent.Length)
            {
                int idx = stParent.LastIndexOf('\\', stParent.Length - 2);
                if (-1 != idx)
                {
                    stParent = stParent.Substring(0, idx + 1);
                }
            }
            return stParent;
        }
        /// <summary>
        /// A path that already ends in a backslash, or has none, is returned unchanged; otherwise
        /// everything after the last backslash is cut off, e.g. "D:\exp\a.xlif" becomes "D:\exp\".
        /// </summary>
        private String GetPathOnly(String path)
        {
            String stParent = path;
            if (0 < stParent.Length && '\\' != stParent[stParent.Length - 1])
            {
                int idx = stParent.LastIndexOf('\\');
                if (-1 != idx)
                {
                    stParent = stParent.Substring(0, idx + 1);
                }
            }
            return stParent;
        }

        #region XMLVorschaeau
        /// <summary>
        /// Each field becomes one appended child element of a new Stiching node; TargetFolderName
        /// and BuildChannelOverlay are not written.
        /// </summary>
        public override void appendToXMLCommand(MacroInterface.ImageProcessingCommandsXML.CommandType cmd)
        {
            StichingType stichingType = cmd.Stiching.Append();
            MacroInterface.ImageProcessingCommandsXML.xs.booleanType findMatching = stichingType.FindMatching.Append();
            findMatching.Value = this.findMatching;
            MacroInterface.ImageProcessingCommandsXML.xs.booleanType ignoreImagePos = stichingType.IgnoreImagePos.Append();
            ignoreImagePos.Value = this.ignoreImagePos;
            MacroInterface.ImageProcessingCommandsXML.xs.booleanType smoothComposing = stichingType.SmoothComposing.Append();
            smoothComposing.Value = this.smoothComposing;
            MacroInterface.ImageProcessingCommandsXML.xs.booleanType multiFrameSearch = stichingType.MultiFrameSearch.Append();
            multiFrameSearch.Value = this.multiFrameSearch;
            MacroInterface.ImageProcessingCommandsXML.intArrayType arrSearchChannels = stichingType.ArrSearchChannels.Append();
            String channels = "";
            foreach (int i in this.arrSearchChannels)
            {
                // Channels are joined with a space after each one, e.g. [1, 3] gives "1 3 "; the
                // reader skips the empty token left by the trailing space.
                channels += i.ToString() + " ";
            }
            arrSearchChannels.Value = channels;
            MacroInterface.ImageProcessingCommandsXML.xs.booleanType flipX = stichingType.FlipX.Append();
            flipX.Value = this.flipX;
            MacroInterface.ImageProcessingCommandsXML.xs.booleanType flipY = stichingType.FlipY.Append();
            flipY.Value = this.flipY;
            MacroInterface.ImageProcessingCommandsXML.xs.booleanType swapXY = stichingType.SwapXY.Append();
            swapXY.Value = this.swapXY;
            MacroInterface.ImageProcessingCommandsXML.ArrPlanesToMatchType arrPlanesToMatchType = stichingType.ArrPlanesToMatch.Append();
            foreach (KeyValuePair<TaldeVel.EDimIdentifier, ulong> kvp in this.arrPlanesToMatch)
            {
                MacroInterface.ImageProcessingCommandsXML.PlaneToMatchType planeToMatchType = arrPlanesToMatchType.PlaneToMatch.Append();
                planeToMatchType.DimIdentifier.Value = (decimal)kvp.Key;
                planeToMatchType.Value = kvp.Value;
            }
            MacroInterface.ImageProcessingCommandsXML.xs.stringType xlifFile = stichingType.XLIFToLoadFileName.Append();
            xlifFile.Value = this.xlifFileName;
        }


        /// <summary>
        /// init clears both lists first, so calling this twice does not accumulate entries. Boolean
        /// fields whose element is absent keep their current values.
        /// </summary>
        public void getFromXMLStichingType(MacroInterface.ImageProcessingCommandsXML.StichingType st)
        {
            init();

            if (st.ArrPlanesToMatch.Exists)
            {
                ArrPlanesToMatchType arrPlanesToMatchType = st.ArrPlanesToMatch.First;
                foreach (PlaneToMatchType planeToMatchType in arrPlanesToMatchType.PlaneToMatch)
                {
                    KeyValuePair<TaldeVel.EDimIdentifier, ulong> kvp = new KeyValuePair<TaldeVel.EDimIdentifier, ulong>((TaldeVel.EDimIdentifier)planeToMatchType.DimIdentifier.Value, planeToMatchType.Value);
                    this.arrPlanesToMatch.Add(kvp);
                }
            }
            if (st.ArrSearchChannels.Exists)
            {
                // Several ArrSearchChannels elements are merged into one list in document order.
                foreach (intArrayType intArrayType in st.ArrSearchChannels)
                {
                    String[] values = intArrayType.Value.Split(' ');
                    foreach (String value in values)
                    {
                        // Empty tokens from repeated or trailing spaces are skipped; any other
                        // token that is not an integer makes int.Parse throw.
                        if (0 < value.Length)
                        {
                            arrSearchChannels.Add(int.Parse(value));
                        }
                    }
                }
            }
            if (st.FindMatching.Exists)
            {
                findMatching = (bool)st.FindMatching.First.Value;
            }
            if (st.FlipX.Exists)
            {
                flipX = (bool)st.FlipX.First.Value;
            }
            if (st.FlipY.Exists)
            {
                flipY = (bool)st.FlipY.First.Value;
            }
            if (st.IgnoreImagePos.Exists)
            {
                ignoreImagePos = (bool)st.IgnoreImagePos.First.Value;
            }
            if (st.MultiFrameSearch.Exists)
            {
                multiFrameSearch = (bool)st.MultiFrameSearch.First.Value;
            }
            if (st.SmoothComposing.Exists)
            {
                smoothComposing = (bool)st.SmoothComposing.First.Value;
            }
            if (st.SwapXY.Exists)
            {
                swapXY = (bool)st.SwapXY.First.Value;
            }
            // Without this element xlifFileName keeps its earlier value, which Do then tries to
            // load.
            if (st.XLIFToLoadFileName.Exists)
            {
                xlifFileName = (string)st.XLIFToLoadFileName.First.Value;
            }
        }
        #endregion
    }
}
