/*
 * Merges the tiles of a tile scan into one image. It reads each tile's stage position, infers the
 * grid size and scan direction from the order of those positions, and feeds the tiles row by row
 * into a TileScanMergeFilter that is kept between runs. DoMerge resolves the source: a collection,
 * a multi-tile image or an explicit ID list. The MergeCollection overloads recurse into child
 * collections and multi-volume images, addressing their volumes through pseudo IDs. Each run
 * remembers the ID list and SwapXY value it merged, so an identical later request skips re-reading
 * and re-adding the images and only reruns the filter with the current parameters. Shared subject
 * entries report progress and phase, and a cancel flag set through the observer aborts the merge
 * at the next per-image check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

using ImageProcessing;
using TaldeVel;
using ResLibrary;
using CommonDataStructures.Attachments;
using CommonDataStructures.MessageNotification;
using ImageConversion;

using GUISubject.Helper;

using SoftwarePatterns;
using System.IO;

namespace GUISubject.Commands
{
    public class CommandTileScanMerge : Command
    {
        /// <summary>
        /// Alternative to CollectionId: a name and an explicit list of element IDs to merge as one
        /// tile set; DoMerge rejects having both or neither.
        /// </summary>
        public class CollectionDescription
        {
            public string Name = "";
            public readonly List<int> IdList = new List<int>();
        }

        /// <summary>
        /// Message of the exception used to abort on cancel; DoMerge's handler shows it to the
        /// user.
        /// </summary>
        private const string MsgCancelledByUser = "Canceled by user";

        public CollectionDescription CollectionInfo;

        #region Properties
        /// <summary>
        /// Element ID of a collection or of a multi-tile image; 0 means unset, and it must be 0
        /// whenever CollectionInfo is given.
        /// </summary>
        public int CollectionId { private get; set; }
        public bool FindMatching { private get; set; }
        public bool IgnoreImagePos { private get; set; }
        public bool SmoothComposing { private get; set; }
        public bool MultiFrameSearch { private get; set; }
        
        public bool RememberWarnAnswer { get; set; }
        
        /// <summary>
        /// Channel indices passed to the filter with AddSearchChannel on every run; null adds none.
        /// </summary>
        public int[] ArrSearchChannels { private get; set; }
        /// <summary>
        /// Well indices to merge when wells are iterated; a well loop whose index is absent is
        /// skipped, and null or empty merges every well.
        /// </summary>
        public int[] ArrProcessLoops { private get; set; }
        public int NumThreads { private get; set; }
        public bool FlipX { private get; set; }
        public bool FlipY { private get; set; }
        public bool SwapXY { private get; set; }
        /// <summary>
        /// Collection that receives the merged image; 0 selects preview mode, where the result is
        /// named "Merging Preview" and a nested merge ends the enclosing one.
        /// </summary>
        public int TargetId { private get; set; }
        /// <summary>
        /// When set, receives the element ID of each merged result, so after several merges it
        /// holds the last one.
        /// </summary>
        public ITSubjectEntry<int> ResultEntry { get; set; }

        /// <summary>
        /// Grid width and height of the last layout computed from stage positions; a run that keeps
        /// the filter's inputs leaves these values unchanged.
        /// </summary>
        public int XSize { get; private set; }
        public int YSize { get; private set; }
        public static ITSubjectEntry<int> CurrentPreviewImageId
        {
            get { return GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.CurrentImageID; }
        }
        /// <summary>
        /// Set in the constructor to a log file in the directory of DebugSystem.FileName, and
        /// passed to the filter when the filter is created.
        /// </summary>
        public string LogFilePath { get; private set; }
        #endregion

        #region Fields
        /// <summary>
        /// True once any merge in the current DoMerge produced an output image;
        /// GetListOfRelativeOffsets and GetSortedImageIndexList consult the filter only when it is
        /// set.
        /// </summary>
        private bool mergedSomething;
        /// <summary>
        /// Set by Cancel and cleared at the start of DoMerge; CheckCanceled turns it into an
        /// exception between images.
        /// </summary>
        private bool mergeCanceled;

        /// <summary>
        /// ID list and SwapXY value of the last completed or cancelled merge; IsRemoveInputImages
        /// compares against them to decide whether the filter's inputs must be reloaded.
        /// </summary>
        private List<int> idListLastProcessed;
        /// <summary>
        /// Element or pseudo IDs in the order the images were fed to the filter; cleared and
        /// refilled whenever inputs are reloaded.
        /// </summary>
        private List<int> idListOrdered;
        private bool swapXYOld;

        /// <summary>
        /// Encodes a loop or well index into pseudo IDs as index * 1000000 + elementId; decoding
        /// with / and % recovers the element ID only when that ID is below 1000000.
        /// </summary>
        private const int _LoopMultiplier = 1000000;
        private int _CurrLoop;

        #endregion
        
        #region AttachesToSubject
        protected IObserver Observer { get; set; }
        #endregion

        protected TileScanMergeFilter MergeFilter { get; set; }

        private readonly CommonDataStructures.MessageNotification.IMessageNotificator messageNotificator;

        public CommandTileScanMerge(CommonDataStructures.MessageNotification.IMessageNotificator messageNotificator)
        {
            // Watches the cancel entry, so that setting IsMergeImagesCanceled to true from
            // elsewhere calls Cancel while a merge runs.
            Observer = SubjectManager.CreateObserver("CommandTileScanMerge");
            Observer.UpdateEvent += OnUpdateObserver;
            Observer.Register(GUISubjectNode.Instance.IsMergeImagesCanceled);
            
            string path = Path.GetDirectoryName(DebugSystem.FileName);
            
            LogFilePath = path + @"\TileScanMergeFilterLogFile.log";

            this.messageNotificator = messageNotificator;
        }

        public void Dispose()
        {
            // Passing true asks the filter to drop its inputs, as CreateOutputImage does before a
            // fresh merge.
            if (MergeFilter != null) MergeFilter.Reset(true);
        }

        #region Event Handlers
        protected virtual void OnUpdateObserver(object source, EventArgs e)
        {
            if (Observer.HasEntryChanged(GUISubjectNode.Instance.IsMergeImagesCanceled))
            {
                // Only a change to true cancels; resetting the entry to false at the start of
                // DoMerge does not.
                if (GUISubjectNode.Instance.IsMergeImagesCanceled.Value)
                {
                    Cancel();
                }
            }
        }
        #endregion


        /// <summary>
        /// Number of elements along the dimension. It is 0 for a null image or when the dimension
        /// is absent, so callers treat any nonzero count, even 1, as multi-volume.
        /// </summary>
        private static ulong GetVolumeCount(IImage image, EDimIdentifier dimension)
        {
            ulong dimCount = 0;
            if (image != null)
            {
                DMImageDescription desc = image.GetImageDescription();
                if (desc.HasDimension(dimension))
                {
                    DMDimensionDescription dimDesc = desc.GetDimDescription(dimension);

                    dimCount = dimDesc.NumberOfElements;
                }
            }
            return dimCount;
        }

        /// <summary>
        /// Addresses one volume by byte offset: tileIndex times the dimension's byte increment,
        /// e.g. index 3 with an increment of 4096 gives offset 12288. The dimension is removed from
        /// the description so the sub-image covers a single volume. An index at or past the count
        /// leaves offset 0 and keeps the dimension, giving a view of the whole image.
        /// </summary>
        private static SubImage GetSubVolume(DMImage image, EDimIdentifier dimension, int tileIndex)
        {
            ulong offset = 0;
            DMImageDescription desc = image.GetImageDescription();
            if (tileIndex < (int) GetVolumeCount(image, dimension))
            {
                DMDimensionDescription dimDesc = desc.GetDimDescription(dimension);

                offset = (ulong) tileIndex * dimDesc.MemoryIncrement.BytesInc;

                desc.RemoveDimDescription(dimension);
            }
            return image.GetSubImage(offset, desc);

        }

        public static bool IsMultiVolumeImage(IImage image, EDimIdentifier dimension)
        {
            if (image == null) return false;
            return GetVolumeCount(image, dimension) != 0;
        }

        #region Properties access shortcuts

        /// <summary>
        /// Static readers of the GUI subject's merge settings; they do not set the setter-only
        /// properties that a run reads.
        /// </summary>
        public static bool GetFlipX() { return GUISubjectNode.Instance.MergeSettingsXaxes.Value; }

        public static bool GetFlipY() { return GUISubjectNode.Instance.MergeSettingsYaxes.Value; }

        public static bool GetSwapXY() { return GUISubjectNode.Instance.MergeSettingsSwapXYaxes.Value; }

        public static bool GetFindMatching() { return GUISubjectNode.Instance.FindMatching.Value; }

        public static bool GetSmoothComposing() { return GUISubjectNode.Instance.SmoothComposing.Value; }

        public static bool GetMultiFrameSearch() { return GUISubjectNode.Instance.MultiFrameSearch.Value; }
        
        public static bool GetRememberWarnAnswer() { return GUISubjectNode.Instance.RememberWarnAnswer.Value; }
        
        public static int GetNumberOfThreads() { return GUISubjectNode.Instance.NumThreads.Value; }

        public static ArrayList GetSearchChannels() { return GUISubjectNode.Instance.SearchChannels.Value; }
        public static bool GetAutoStiching() { return GUISubjectNode.Instance.AutoStiching.Value; }

        #endregion

        /// <summary>
        /// Resolves the selected tree element to a collection (itself, or its parent when it is not
        /// one) and returns the ID of that collection's parent, so selecting an image yields its
        /// grandparent. Throws when neither the element nor its parent is a collection.
        /// </summary>
        public int GetParentElement()
        {
            int selectedId = ExpTreeSubjectNode.Instance.SelectedElementID.Value;

            DMObject obj = DataManager.Instance.Factory.GetElement(selectedId);
            DMCollection dmc = obj as DMCollection;
            if (dmc == null)
            {
                dmc = obj.GetParentElement() as DMCollection;
                if (dmc == null)
                    throw new Exception("Please select a collection");
            }

            int tp = dmc.GetParentElement().ElementID;
            obj.Dispose();

            return tp;
        }

        /// <summary>
        /// Stops the filter if one exists and marks the command, so both a running filter and the
        /// per-image loops end.
        /// </summary>
        public void Cancel()
        {
            if (MergeFilter != null)
                MergeFilter.StopExecution = true;
            mergeCanceled = true;
        }

        /// <summary>
        /// Scatters the filter's offsets back to input positions: offset i belongs to the input at
        /// ids[i], e.g. ids {2,0,1} puts points[0] into result[2]. Without a merge it returns a
        /// single zero offset.
        /// </summary>
        public Point[] GetListOfRelativeOffsets()
        {
            Point[] result;
            if (mergedSomething && MergeFilter != null)
            {
                Point[] points = MergeFilter.GetRelativeOffsets();
                int[] ids = MergeFilter.GetOrderedImageIndices();

                result = new Point[points.Length];
                int i = 0;
                foreach (Point p in points)
                {
                    int j = ids[i];
                    result[j] = p;
                    i++;
                }
            }
            else
            {
                result = new Point[1];
                result[0] = new Point(0, 0);
            }
            return result;
        }

        /// <summary>
        /// Uses the same scatter for IDs: the i-th fed ID goes to slot ids[i]. Without a merged
        /// filter it copies the last processed list, and it returns null when there is neither.
        /// </summary>
        public int[] GetSortedImageIndexList()
        {
            int[] result = null;

            if (mergedSomething && MergeFilter != null && idListOrdered != null)
            {
                result = new int[idListOrdered.Count];
                int[] ids = MergeFilter.GetOrderedImageIndices();

                int i = 0;
                foreach (int id in idListOrdered)
                {
                    int j = ids[i];
                    result[j] = id;
                    i++;
                }
            }
            else if (idListLastProcessed != null)
            {
                result = new int[idListLastProcessed.Count];

                int i = 0;
                foreach (int id in idListLastProcessed)
                {
                    result[i] = id;
                    i++;
                }
            }

            return result;
        }

        /// <summary>
        /// Succeeds when DoMerge returns a list, which happens unless an exception was caught; the
        /// list is empty here because results are only collected for forNewLASAF.
        /// </summary>
        protected override bool DoCommand()
        {
            IEnumerable<DMImage> result = DoMerge(false);
            return !(result == null);
        }

        /// <summary>
        /// Results are collected into the list only when forNewLASAF is true; otherwise null is
        /// passed down and the returned list stays empty. Any exception, including a user cancel,
        /// is traced and shown, and null is returned.
        /// </summary>
        protected IEnumerable<DMImage> DoMerge(bool forNewLASAF)
        {
            List<DMImage> resultImageList = new List<DMImage>();

            mergedSomething = false;
            mergeCanceled = false;

            _CurrLoop = 0;

            try
            {
                // Exactly one of CollectionId and CollectionInfo must be set.
                if (CollectionInfo == null && CollectionId == 0)
                    throw new Exception("No valid Collection defined (1)");

                if (CollectionInfo != null && CollectionId != 0)
                    throw new Exception("No valid collection definition");

                DMCollection collection = null;
                DMImage image = null;

                if (CollectionId != 0)
                {
                    collection = DataManager.GetElementAs<DMCollection>(CollectionId);

                    // A non-collection ID is accepted only when it is an image with a tile
                    // dimension.
                    if (collection == null && IsMultiVolumeImage(DataManager.GetElementAs<DMImage>(CollectionId), EDimIdentifier.EDimTile))
                        image = DataManager.GetElementAs<DMImage>(CollectionId);

                    if (collection == null && image == null)
                        throw new Exception("No valid Collection or tile image defined (2)");
                }

                // Clears any earlier cancel request before the merge starts.
                GUISubjectNode.Instance.IsMergeImagesCanceled.Set(false);
                // IsMergeImagesRunning marks the phase: 0 here, 1 while positions are read, 2
                // while images are fed, 3 while the filter generates and -1 when done.
                GUISubjectNode.Instance.IsMergeImagesRunning.Set(0);

                Observer.Update();

                if (collection != null)
                {
                    MergeCollection(collection, forNewLASAF ? resultImageList : null);
                    collection.Dispose();
                }
                else if (image != null)
                {
                    // A tile image is passed as a one-element list; UpdateXYImageData expands it
                    // into one pseudo ID per tile.
                    List<int> idListVal = new List<int> {CollectionId};
                    MergeCollection(idListVal, image.GetName(), EDimIdentifier.EDimNotUsed, forNewLASAF ? resultImageList : null);
                    image.Dispose();
                }

                // CollectionInfo can only be set when CollectionId is 0, so this runs instead of
                // the branches above.
                if (CollectionInfo != null)
                {
                    MergeCollection(CollectionInfo.IdList, CollectionInfo.Name, EDimIdentifier.EDimNotUsed, forNewLASAF ? resultImageList : null);
                }

                GUISubjectNode.Instance.IsMergeImagesRunning.Set(-1);
                Observer.Update();

                // Also reached when every list returned early (fewer than two images, or wells not
                // selected), since none of those set mergedSomething.
                if (!mergedSomething)
                    throw new Exception("No valid images for merge");
            }
            catch (Exception ex)
            {
                DebugTracer dt = new DebugTracer();
                dt.Write(ex);
                dt.Trace();
                messageNotificator.ShowMessage(ResObj.Instance.GetString("ID_UnableToMergeImage") + "\r\nDetails: \n" + ex.Message,
                    ResLibrary.ResObj.Instance.GetString("ID_Merge_Title"),
                    MessageConfirmationAction.OK,
                    MessageIcon.Information);
                return null;
            }
            finally
            {
                // Runs on success, error and cancel alike, leaving the progress full and the phase
                // at -1.
                GUISubjectNode.Instance.Progress.Set(1.0);
                SubjectManager.Update();
                GUISubjectNode.Instance.IsMergeImagesRunning.Set(-1);
                Observer.Update();
            }

            return resultImageList;
        }

        /// <summary>
        /// Merges a collection either once or once per well. All children must report the same
        /// nonzero well count for the collection to be treated as multi-volume: counts 3,3,3 give
        /// three loops, while 3,3,2 or any 0 falls back to a single loop over the plain element
        /// IDs. An empty collection leaves loops at -1, so nothing runs.
        /// </summary>
        private void MergeCollection(DMCollection col, List<DMImage> resultImageList)
        {
            ArrayList childInfoList = col.GetChildrenInfo();


            bool isMultiVolumeCollection = false;
            int loops = -1;
            foreach (DMObjectChildInfo info in childInfoList)
            {
                int currVolumeCount = (int)GetVolumeCount(DataManager.GetElementAs<DMImage>(info.ElementID), EDimIdentifier.EDimWellID);
                isMultiVolumeCollection = loops != -1 ? currVolumeCount == loops : (currVolumeCount > 0);
                if (!isMultiVolumeCollection)
                {
                    loops = 1;
                    break;
                }

                loops = currVolumeCount;
            }

            for (_CurrLoop = 0; _CurrLoop < loops; _CurrLoop++)
            {
                List<int> idListVal = new List<int>();
                foreach (DMObjectChildInfo info in childInfoList)
                { 
                    // In well mode each child ID is encoded with the loop index, e.g. loop 2 and
                    // element 42 give 2000042; otherwise the plain ID is used.
                    idListVal.Add(_CurrLoop * (isMultiVolumeCollection ? _LoopMultiplier : 0) + info.ElementID);
                }

                MergeCollection(idListVal, col.Name, isMultiVolumeCollection ? EDimIdentifier.EDimWellID : EDimIdentifier.EDimNotUsed, resultImageList);
            }
        }

        /// <summary>
        /// Merges one list of IDs, which are plain, tile or well pseudo IDs according to
        /// subVolumeDim. When inputs must be reloaded it reads each image's stage position and
        /// infers the grid size and scan direction. It then hands everything to CreateOutputImage
        /// and names, attaches and records the result.
        /// </summary>
        private void MergeCollection(List<int> idListVal, string name, EDimIdentifier subVolumeDim, List<DMImage> resultImageList)
        {
            bool forNewLASAF = resultImageList != null;
            bool hasChildCollections = false;

            bool removeInputImages = IsRemoveInputImages(idListVal);
            
            double numImagesToProcess = idListVal.Count;
            // ReSharper disable TooWideLocalVariableScope
            int curImg = 0;
            int countX = 0;
            int countY = 0;
            // ReSharper restore TooWideLocalVariableScope

            List<XYImage> images = null;

            // In tile mode the first ID is the image's own element ID and the others follow it
            // consecutively, so it is the base for tile indices.
            int subVolumeId = -1;
            if (subVolumeDim == EDimIdentifier.EDimTile && idListVal.Count > 0)
                subVolumeId = idListVal[0];

            int currentWellID = 0;
            // All IDs in a well list share one loop index, so the first one gives the well, e.g.
            // 2000042 gives 2.
            if (subVolumeDim == EDimIdentifier.EDimWellID && idListVal.Count > 0)
                currentWellID = idListVal[0] / _LoopMultiplier;

            // A well loop not listed in ArrProcessLoops returns without output.
            if (subVolumeDim == EDimIdentifier.EDimWellID && ArrProcessLoops != null && ArrProcessLoops.Length > 0)
            {
                bool idListWellEqualsAnyArrProcessWell = true;

                foreach (int wellIndex in ArrProcessLoops)
                {
                    idListWellEqualsAnyArrProcessWell = wellIndex == currentWellID;
                    if (idListWellEqualsAnyArrProcessWell)
                        break;
                }

                if (!idListWellEqualsAnyArrProcessWell)
                    return;
            }


            #region list of processed images
            // When the same IDs were merged last time with the same SwapXY, this block is skipped,
            // images stays null and the strides stay 0.
            if (removeInputImages)
            {
                images = new List<XYImage>();

                if (idListOrdered == null)
                    idListOrdered = new List<int>();
                else
                    idListOrdered.Clear();
                
                int firstPos = 0;
                int firstSize = 0;
                
                double firstInnerDif = 0;
                double firstOuterDif = 0;
                int innerSize = 0; // 1 dimensional size
                int innerSizeCounter = 0;

                GUISubjectNode.Instance.IsMergeImagesRunning.Set(1);
                GUISubjectNode.Instance.Progress.Value = 0;
                SubjectManager.Update();

                #region update stage positions of images in idListVal
                foreach (int tempId in idListVal)
                {
                    // Cancel is checked before each image, so a request takes effect before the
                    // next image is read.
                    CheckCanceled();

                    GUISubjectNode.Instance.Progress.Set(++curImg / numImagesToProcess);
                    SubjectManager.Update();

                    XYImage data;
                    // null means a nested merge ended this one in preview mode, false means the
                    // entry is skipped, and true means data holds a positioned image.
                    bool? result = UpdateXYImageData(resultImageList, subVolumeDim, subVolumeId, tempId, out data, ref hasChildCollections);
                    if (!result.HasValue)
                    {
                        return;
                    }

                    if (result.Value)
                    {
                        images.Add(data);

                        // Arguments match by position: firstPos receives the inner-axis index (0
                        // for X, 1 for Y), firstSize the outer one, innerSize the length of the
                        // first straight run and innerSizeCounter the running count. The counter
                        // is incremented after the call, so during it the counter holds the images
                        // before the current one since the last reversal.
                        firstPos = CalculateStageData(images, data, ref firstPos, ref firstSize, ref firstInnerDif, ref firstOuterDif, ref innerSize, ref innerSizeCounter);
                        innerSizeCounter++;
                    }
                }
                #endregion update stage positions of images in idListVal

                // Fewer than two usable images leave nothing to merge.
                if (images.Count < 2)
                    return;

                // No reversal was seen, so all images lie in one run, e.g. four tiles in a row
                // give innerSize 4 and outerSize 1.
                if (innerSize == 0)
                    innerSize = innerSizeCounter;

                int outerSize = images.Count / innerSize;

                // The tile count must be a whole multiple of the run length; otherwise the user is
                // asked whether to go on, and No aborts the merge.
                if (outerSize * innerSize != images.Count)
                {
                    DebugTracer dt = new DebugTracer();
                    dt.WriteLine("ImageCount = {0} Out = {1} Inner = {2} ListCount = {3}", images.Count, outerSize, innerSize, idListVal.Count);
                    dt.Trace();

                    CommonDataStructures.MessageNotification.MessageResult result = messageNotificator.ShowMessage("The collection should ONLY contain ALL the images captured by a single tile-scan!\n\nTry to process anyway?\n",
                        "Invalid number of images for merge!", 
                        MessageConfirmationAction.YesNo,
                        MessageIcon.Warning);

                    if( result == MessageResult.No )
                    {
                        throw
                            new Exception(
                                "\tNo valid number of images for merge!\n\tPlease assert the collection ONLY contains ALL the images captured by a single tile-scan."
                                );
                    }
                }
                // Inner axis X: the run length is the filter's X size and images are read
                // row-major, index = j + i * innerSize.
                XSize = innerSize;
                YSize = outerSize;

                countX = 1;
                countY = innerSize;

                // Inner axis Y: the sizes swap and the strides transpose, so index = j * innerSize
                // + i and the filter still receives X fastest. E.g. six images in runs of 2 along
                // Y give XSize 3, YSize 2 and feeding order 0,2,4,1,3,5.
                if (firstPos == 1)
                {
                    XSize = outerSize;
                    YSize = innerSize;
                    countX = innerSize;
                    countY = 1;
                }
            }
            #endregion list of processed images
            
            // countX and countY become the strides used to pick images in feeding order.
            CreateOutputImage(idListVal, removeInputImages, images, forNewLASAF, countX, countY);

            DMImage resultImage = MergeFilter.OutputImage as DMImage;
            if (resultImage == null)
            {
                // A null output is accepted when the list held nested collections or multi-volume
                // images that were merged on their own.
                if (hasChildCollections && mergedSomething)
                {
                    // do nothing
                }
                else if (mergeCanceled || MergeFilter.StopExecution)
                {
                    // A cancelled run still records its IDs and SwapXY, so the next identical
                    // request counts as the same merge.
                    idListLastProcessed = idListVal;
                    swapXYOld = SwapXY;
                    throw new Exception(MsgCancelledByUser);
                }
                else
                {
                    throw new Exception("Could not merge images");
                }
                return;
            }

            mergedSomething = true;
            idListLastProcessed = idListVal;
            swapXYOld = SwapXY;

            if (ResultEntry != null)
                ResultEntry.Value = resultImage.ElementID;

            if (forNewLASAF)
                resultImageList.Add(resultImage);

            // With a target, the result is attached to it and named from the collection name, plus
            // _L and the well index in well mode, e.g. "Plate_L2_Merging" as the base passed to
            // GenerateNewName.
            if (TargetId != 0)
            {
                DMObject target = DataManager.Instance.Factory.GetElement(TargetId);
                if (target != null)
                    target.AddChild(resultImage);
                string mResCount = subVolumeDim == EDimIdentifier.EDimWellID ? "_L" + currentWellID.ToString() : "";
                resultImage.Name = ExperimentTreeHelper.GenerateNewName(resultImage, name + mResCount + "_Merging");

                // The result is not selected in the tree when results are collected for the
                // caller.
                if (!forNewLASAF)
                    ExpTreeSubjectNode.Instance.SelectedElementID.Set(resultImage.ElementID);
            }
            else
            {
                resultImage.Name = "Merging Preview";
            }
        
            SubjectManager.Update();
        
        }


        /// <summary>
        /// Inputs must be reloaded unless this list equals the last processed one element by
        /// element. A multi-tile image whose pseudo-ID list differs in length also counts as the
        /// same when it starts with the same ID: a last list 57,58,59,60 and a new list 57 match
        /// when 57 has tiles. A change of SwapXY always forces a reload, since positions are
        /// swapped as they are read.
        /// </summary>
        private bool IsRemoveInputImages(List<int> idListVal)
        {
            bool result = true;
            bool mergingTheSame = false;
            
            if (idListLastProcessed != null)
            {
                if (idListVal.Count == idListLastProcessed.Count)
                {
                    mergingTheSame = true;
                    for (int i = 0; i < idListVal.Count; i++)
                    {
                        mergingTheSame &= idListLastProcessed[i] == idListVal[i];
                    }
                }
                else
                {
                    if (IsMultiVolumeImage(DataManager.GetElementAs<DMImage>(idListVal[0]), EDimIdentifier.EDimTile))
                    {
                        mergingTheSame = idListVal[0] == idListLastProcessed[0];
                    }
                }
                result = !mergingTheSame;

            }

            result |= swapXYOld != SwapXY;

            return result;
        }

        /// <summary>
        /// Reuses one filter across runs. A reset that removes its inputs also drops
        /// idListLastProcessed (it may be the caller's own list, which is left whole), so a failure
        /// before this run finishes cannot leave a stale match.
        /// </summary>
        private void CreateOutputImage(List<int> idListVal, bool removeInputImages, List<XYImage> images, bool forNewLASAF, int xDist, int yDist)
        {
            // The filter is created once and kept, so later runs can reuse its inputs.
            if (MergeFilter == null)
            {
                MergeFilter = new TileScanMergeFilter(messageNotificator);
                
                MergeFilter.SetLogFilePath(LogFilePath);

            }
            else
            {
                MergeFilter.Reset(removeInputImages);
                if (removeInputImages)
                    idListLastProcessed = null;
            }

            new ProcessFilterProgressAdapter(MergeFilter, GUISubjectNode.Instance.Progress,
                                             GUISubjectNode.Instance.ProgressStatusAppendMsg);

            // Parameters are set on every run, also when inputs are kept, so changed options take
            // effect on a rerun.
            MergeFilter.SetParameters(XSize, YSize,
                                      FlipX, FlipY, SwapXY,
                                      FindMatching, IgnoreImagePos,
                                      SmoothComposing, MultiFrameSearch,
                                      RememberWarnAnswer,
                                      NumThreads);

            ProgressHandler.ProgressEventHandler handler = null;
            // The extra handler comes from GetAdditionalProgress, which a derived class can
            // supply; it is detached once GenerateOutputData returns.
            if (forNewLASAF)
            {
                handler = GetAdditionalProgress();
                MergeFilter.ProgressInterface.Progress += handler;
            }


            if (ArrSearchChannels != null)
            {
                for (int i = 0; i < ArrSearchChannels.Length; i++)
                {

                    MergeFilter.AddSearchChannel(ArrSearchChannels[i]);
                }
            }

            // Without removal no images are added and idListOrdered keeps its previous order.
            if (removeInputImages)
            {
                int curImg = 0;
                double numImagesToProcess = YSize * XSize;

                GUISubjectNode.Instance.Progress.Set(0.0);
                GUISubjectNode.Instance.IsMergeImagesRunning.Set(2);
                SubjectManager.Update();

                #region feed filter with images
                for (int i = 0; i < YSize; i++)
                {
                    for (int j = 0; j < XSize; j++)
                    {
                        CheckCanceled();

                        curImg++;
                        GUISubjectNode.Instance.Progress.Set(curImg / numImagesToProcess);
                        SubjectManager.Update();

                        // Picks the image for grid cell (i, j) with the strides chosen in
                        // MergeCollection; idListOrdered records the same order for the index
                        // queries.
                        int n = j * xDist + i * yDist;

                        MergeFilter.AddInputImage(images[n].Image);

                        idListOrdered.Add(images[n].ID);
                    }
                }
                #endregion feed filter with images
            }

            GUISubjectNode.Instance.Progress.Set(0.0);
            GUISubjectNode.Instance.IsMergeImagesRunning.Set(3);
            SubjectManager.Update();
            
            MergeFilter.GenerateOutputData();
            
            if (forNewLASAF)
            {
                MergeFilter.ProgressInterface.Progress -= handler;
            }
        }

        /// <summary>
        /// Called after data was appended, so images.Count includes it. At the second image the
        /// inner axis is the one with the larger step from the first image (a tie chooses Y), and a
        /// zero inner step throws. From the third image on, an inner step whose sign is opposite to
        /// the first step ends a run: the first such end fixes firstSize from the counter and
        /// firstOuterDif from the outer step, and the counter restarts. E.g. X positions 0,1,2,0
        /// end a run at the fourth image with the counter at 3.
        /// </summary>
        private static int CalculateStageData(List<XYImage> images, XYImage data, ref int innerDim, ref int outerDim, ref double firstInnerDif, ref double firstOuterDif, ref int firstSize, ref int firstSizeCounter)
        {
            double tmpOuterDif = (data.YPos - images[0].YPos);
            if (images.Count == 2)
            {

                double secondPos = data.XPos - images[0].XPos;
                if (Math.Abs(secondPos) > Math.Abs(tmpOuterDif))
                {
                    innerDim = 0;
                    outerDim = 1;
                }
                else
                {
                    innerDim = 1;
                    outerDim = 0;
                }
                firstInnerDif = data.GetPos(innerDim) - images[0].GetPos(innerDim);
                if (firstInnerDif == 0.0)
                {
                    throw new Exception("No valid stage positions for merge");
                }
            }
            else if (images.Count > 2)
            {
                double innerDif = data.GetPos(innerDim) - images[images.Count-2].GetPos(innerDim);
                // A zero step gives 0 and does not count as a reversal.
                if ((innerDif / firstInnerDif) < 0)
                {
                    /// End of first movement
                    if (firstSize == 0)
                    {
                        firstSize = firstSizeCounter;
                    }
                    if (firstOuterDif == 0)
                        firstOuterDif = data.GetPos(outerDim) - images[images.Count - 2].GetPos(outerDim);
                    firstSizeCounter = 0;
                }
            }
            return innerDim;
        }

        /// <summary>
        /// Decodes tempId into a parent element and volume index, then loads the image with its
        /// stage position. Tile IDs count up from subVolumeId (59 with base 57 gives tile 2); well
        /// IDs split as 2000042 into well 2 of element 42. Returns true when data is usable, false
        /// to skip the entry, and null when a nested merge ran in preview mode (TargetId 0), which
        /// ends the enclosing merge.
        /// </summary>
        private bool? UpdateXYImageData(List<DMImage> resultImageList, EDimIdentifier subVolumeDim, int subVolumeId, int tempId, out XYImage data, ref bool hasChildCollections)
        {
            data = new XYImage();
            data.ID = tempId;
            int subVolumeIndex = -1;
            int parentId = -1;
            switch (subVolumeDim)
            {
                case EDimIdentifier.EDimTile:
                    subVolumeIndex = tempId - subVolumeId;
                    parentId = subVolumeId;
                    break;
                case EDimIdentifier.EDimWellID:
                    subVolumeIndex = tempId / _LoopMultiplier;
                    parentId = tempId % _LoopMultiplier;
                    break;
                default:
                    subVolumeIndex = 0;
                    parentId = tempId;
                    break;
            }

            DMObject obj = DataManager.Instance.Factory.GetElement(parentId);
            if (subVolumeDim != EDimIdentifier.EDimNotUsed)
            {
                if (obj is DMImage)
                    data.Image = GetSubVolume(obj as DMImage, subVolumeDim, subVolumeIndex);
            }
            else
            {
                data.Image = obj as DMImage;
                if (data.Image == null)
                {
                    if (obj is DMCollection)
                    {
                        // A child collection is merged on its own, recursively, into the same
                        // result list.
                        MergeCollection(obj as DMCollection, resultImageList);
                        hasChildCollections = true;
                        if (TargetId == 0)
                        {
                            return null;
                        }
                    }
                    return false;
                }
                EDimIdentifier newSubVolumeDim = EDimIdentifier.EDimNotUsed;
                // A tile dimension takes precedence over a well dimension.
                if (IsMultiVolumeImage(data.Image, EDimIdentifier.EDimTile))
                {
                    newSubVolumeDim = EDimIdentifier.EDimTile;
                }
                else if (IsMultiVolumeImage(data.Image, EDimIdentifier.EDimWellID))
                {
                    newSubVolumeDim = EDimIdentifier.EDimWellID;
                }
                if (newSubVolumeDim != EDimIdentifier.EDimNotUsed)
                {
                    List<int> newIdListVal = new List<int>();
                    // Expands a multi-volume image into pseudo IDs (consecutive for tiles, encoded
                    // through _LoopMultiplier for wells), so that a recursive call can address its
                    // volumes.
                    for (int i = 0; i < (int)GetVolumeCount(data.Image, newSubVolumeDim); i++)
                        newIdListVal.Add(newSubVolumeDim == EDimIdentifier.EDimWellID ? i * _LoopMultiplier + tempId : tempId + i);

                    // The nested merge uses the image's name and records its own result.
                    MergeCollection(newIdListVal, obj.GetName(), newSubVolumeDim, resultImageList);
                    hasChildCollections = true;
                    if (TargetId == 0)
                    {
                        return null;
                    }
                }
                else if (hasChildCollections)
                {
                    // Probably an image collected by an earlier Tilescan
                    return false;
                }
            }

            // Entries without a stage position are skipped.
            if (!SetDataXYPos(subVolumeDim, obj, subVolumeIndex, ref data))
                return false;

            DMImageDescription desc = data.Image.GetImageDescription();
            
            DMDimensionDescription dimDescX = desc.GetDimDescription(EDimIdentifier.EDimX);
            DMDimensionDescription dimDescY = desc.GetDimDescription(EDimIdentifier.EDimY);

            // The stage position becomes the X and Y origin of the image description, before any
            // SwapXY swap below.
            dimDescX.Origin = data.XPos;
            dimDescY.Origin = data.YPos;

            desc.AddDimDescription(dimDescX, true);
            desc.AddDimDescription(dimDescY, true);

            // A sub-image gets its new description through a new sub-image at offset 0, and the
            // old view is disposed; a whole image gets the description written back.
            if (subVolumeDim != EDimIdentifier.EDimNotUsed)
            {
                SubImage fake = data.Image.GetSubImage(0, desc);
                ((SubImage)data.Image).Dispose();
                data.Image = fake;
            }
            else
            {
                ((DMImage)data.Image).SetImageDescription(desc);
            }
            
            // Only the positions used for grid detection are swapped; the origins written above
            // keep the stage axes.
            if (SwapXY)
            {
                double temp = data.XPos;
                data.XPos = data.YPos;
                data.YPos = temp;
            }
            
            return true;

        }

        /// <summary>
        /// Tile positions come from the TileAttachment list at the tile index; when the attachment
        /// or the index is missing, the positions stay 0 and the entry is still accepted. Other
        /// images read XPos and YPos from CXYZStage filter-setting records in the element's XML,
        /// parsed with the culture of Command_ShowDMObjectProperties. They are rejected when either
        /// record is missing.
        /// </summary>
        private static bool SetDataXYPos(EDimIdentifier subVolumeDim, DMObject obj, int subVolumeIndex, ref XYImage data)
        {
            if (subVolumeDim == EDimIdentifier.EDimTile)
            {
                TileAttachment tileAttachment = new TileAttachment();

                if (obj.GetAttachment(tileAttachment))
                {
                    List<TilePos> listTilePos = tileAttachment.TilePosList;
                    if (subVolumeIndex < listTilePos.Count)
                    {
                        TilePos tilePos = listTilePos[subVolumeIndex];

                        data.XPos = tilePos.PositionX;
                        data.YPos = tilePos.PositionY;
                    }
                }
            }
            else
            {
                string xmlStr = obj.GetXMLAsString();

                XmlDocument doc = new XmlDocument();
                // No external resources are resolved while the XML loads.
                doc.XmlResolver = null;
                doc.LoadXml(xmlStr);

                XmlElement xPosElem = doc.SelectSingleNode("//FilterSettingRecord[@ClassName='CXYZStage' and @Attribute='XPos']") as XmlElement;
                XmlElement yPosElem = doc.SelectSingleNode("//FilterSettingRecord[@ClassName='CXYZStage' and @Attribute='YPos']") as XmlElement;

                if (xPosElem == null || yPosElem == null)
                {
                    DebugTracer dt = new DebugTracer();
                    dt.WriteLine("Image without complete stage info: {0}", obj.Name);
                    dt.Trace();
                    return false;
                }

                data.XPos = double.Parse(xPosElem.GetAttribute("Variant"),
                    Command_ShowDMObjectProperties.Culture);
                data.YPos = double.Parse(yPosElem.GetAttribute("Variant"),
                    Command_ShowDMObjectProperties.Culture);
            }
            return true;
        }

        /// <summary>
        /// Hook for derived classes to observe filter progress when results are collected; the
        /// default returns null, so no handler is added.
        /// </summary>
        protected virtual ProgressHandler.ProgressEventHandler GetAdditionalProgress()
        {
            return null;
        }

        /// <summary>
        /// Throws the cancel message so the loops unwind to DoMerge's handler.
        /// </summary>
        private void CheckCanceled()
        {
            if (mergeCanceled)
            {
                throw new Exception(MsgCancelledByUser);
            }
        }

        #region nested classes
        /// <summary>
        /// A tile image with its element or pseudo ID and the stage position used for grid
        /// detection; GetPos(0) is X and any other value is Y.
        /// </summary>
        private struct XYImage
        {
            public double XPos;
            public double YPos;
            public IImage Image;
            public int ID;

            public double GetPos(int dim)
            {
                return dim == 0 ? XPos : YPos;
            }
        }

        #endregion nested classes
    }
}
