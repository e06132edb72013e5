/*
 * Runs the GUI side of a FRET sensitized-emission wizard by reacting to shared subject entries
 * rather than to direct calls. The constructor registers one observer on the wizard step, the
 * selected tree element, the viewer image and frame, the FRET settings, five ROI sets and the
 * correction mean values, and OnUpdateROIObserver then picks correction images and ROI sets,
 * switches the FRET display filter and recomputes the per-channel ROI means. A hook run before
 * each scan chooses or creates the collection that captured images go into, and a report hook adds
 * the FRET parameters to quantification reports. The fields hold the collection, the shown ROI set
 * and the shading matrix between calls, and Dispose undoes what the constructor and the handlers
 * set up.
 */
using System;
using System.Runtime.InteropServices.ComTypes;

using CommonDataStructures;
using CommonDataStructures.ROIs;
using GUILogic.ScanButton;
using GUISubject.Helper;
using GUISubject.PostMessages;
using GUISubject.SubjectNodes;
using HWServerConnection;
using ImageProcessing;
using VelmeTro.GUI;
using TaldeVel;
using Quantification;
using SoftwarePatterns;
using TCSLIB;
using Viewer;
using Viewer.Commands;

using GUISubject;
using System.Collections;

namespace GUILogic.Wizard.FRETSE
{    
    public class FRETSELogic : IDisposable
    {
      
        
        /// <summary>
        /// Single observer whose UpdateEvent drives all recalculation. HasEntryChanged on it is
        /// used only for entries registered in the constructor, RegisterNode or RegisterROISet.
        /// </summary>
        readonly IObserver roiObserver;

        readonly ROISet quantyROISet;
        /// <summary>
        /// The FRET and shading filters are shared with filterChain. OnUpdateROIObserver and
        /// CreateShadingImageMatrix change their parameters and matrix in place instead of building
        /// a new chain.
        /// </summary>
        FRETFilter fretFilter = new FRETFilter();
        ShadingCorrectionFilter shadingFilter = new ShadingCorrectionFilter();        
        readonly FRETSECalculator calcFRETSEStack;
        readonly ImageToImageFilterChain filterChain; 

        /// <summary>
        /// Shading matrix owned by this instance. It is disposed before each rebuild and in
        /// Dispose, and stays null when no source image is set or when generation fails.
        /// </summary>
        DMImage shadingMatrixImage;

        /// <summary>
        /// ROI set now shown for correction or evaluation, or null when none is added.
        /// CalculateMeanIntensity reads it, and OnUpdateROIObserver watches its SubjectEntry.
        /// </summary>
        ROISet currentROISet;
        /// <summary>
        /// ID of the ROI set this class last added through Command_AddROISet, with 0 meaning none.
        /// SetCurrentROISet and Dispose use it to remove that set again.
        /// </summary>
        ulong currentCorrectionROISetId;
        /// <summary>
        /// Collection that receives FRET images during the capture step. It is reset when a new
        /// capture phase starts and is dropped if it no longer has a parent.
        /// </summary>
        DMCollection currentCollection;

        CurrentScanButtonsDisableAndHide scanButtonsDisableAndHide = new CurrentScanButtonsDisableAndHide();

        /// <summary>
        /// When true, the next change to the capture step starts a new collection. CheckCollection
        /// sets it again whenever the wizard leaves the capture and manual refine steps.
        /// </summary>
        bool changeCollectionOnNextShow = true;

        #region constructor
        /// <summary>
        /// Sets the confocal flag first, then builds the filter chain, registers all observed
        /// entries, builds the stack calculator from the quantification entries and hooks into the
        /// report and scan-start events.
        /// </summary>
        public FRETSELogic()
        {           
            CheckSystemType();
            // The chain is created with the shading filter and the FRET filter is added after it.
            // Both are the same instances the handlers later change.
            filterChain = new ImageProcessing.ImageToImageFilterChain(shadingFilter);
            filterChain.AddFilter(fretFilter);
            FRETSESubjectNode thisNode = FRETSESubjectNode.Instance;

            this.quantyROISet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_Quantification);
            quantyROISet.ToString();

            this.roiObserver = SubjectManager.CreateObserver("FRET_SE_Logic_ROIObserver");
            this.roiObserver.UpdateEvent += this.OnUpdateROIObserver;
            this.roiObserver.Register(HWServerConnection.ServerStateNode_Root.Instance.Acquire.FRET_SE.CurrentFRET_SE_Step);
            this.roiObserver.Register(HWServerConnection.ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID);
            this.roiObserver.Register(MultipleViewerSubjectNode.Instance.CurrentImageID);
            this.roiObserver.Register(ExpTreeSubjectNode.Instance.SelectedElementID);
            this.roiObserver.Register(MultipleViewerSubjectNode.Instance.CurrentImageFrameIndex);
            this.roiObserver.Register(thisNode.CurrentCorrectionMode);
            this.roiObserver.Register(thisNode.FRETCalculationMode);
            this.roiObserver.Register(thisNode.BKValueChannel1);
            this.roiObserver.Register(thisNode.BKValueChannel2);
            this.roiObserver.Register(thisNode.BKValueChannel3);           
            this.roiObserver.Register(thisNode.Min);
            this.roiObserver.Register(thisNode.Max);
            this.roiObserver.Register(thisNode.EvaluationROISet);
            this.roiObserver.Register(thisNode.SourceShadingImageId);                        
            // ROI sets are watched as whole entries, so editing a ROI in them fires the observer.
            // Every set that SetCurrentROISet can choose is registered here.
            RegisterROISet(ROIRepository.ROISetID_FRETCalc_DonorSignal);
            RegisterROISet(ROIRepository.ROISetID_FRETCalc_DonorBG);
            RegisterROISet(ROIRepository.ROISetID_FRETCalc_AcceptorSignal);
            RegisterROISet(ROIRepository.ROISetID_FRETCalc_AcceptorBG);
            RegisterROISet(ROIRepository.ROISetID_FRETApp_Background);
            RegisterNode(thisNode.CorrectionDonorSignal);
            RegisterNode(thisNode.CorrectionDonorBK);
            RegisterNode(thisNode.CorrectionAcceptorSignal);
            RegisterNode(thisNode.CorrectionAcceptorBK);
            
            // The calculator reads the viewer, ROI and shading entries shared with the
            // quantification logic. Its acquisition entries are left null, so it has no live
            // acquisition position to read.
            QuantifySourceData quantityData = QuanificationLogic.Instance.SourceData;
            CalculatorSourceData calcData = new CalculatorSourceData
                                           {
                                               ViewerInputElementID = quantityData.ViewerInputElementID,
                                               ViewerCurrentImage = quantityData.ViewerCurrentImage,
                                               ViewerDimPositions = quantityData.ViewerDimPositions,
                                               ROISetEntry = quantityData.ROISetEntry,
                                               LiveImageDataCangendEntry = QuanificationLogic.Instance.ImageDataCangendEntry,
                                               CalculationEnabledEntry = QuanificationLogic.Instance.CalculationEnabledEntry,
                                               ShadingMatrixID = QuanificationLogic.Instance.ShadingMatrixIDEntry,
                                               AcquisitionCurrentChannelMask = null,
                                               AcquisitionCurrentInFramePos = null,
                                               AcquisitionCurrentFrameNr = null,
                                               AcquisitionCurrentDCImageID = null
                                           };


            this.calcFRETSEStack = new FRETSECalculator(calcData, QuanificationLogic.Instance.StackProfileResults, thisNode);

            // The report hook is static, and Dispose removes it again along with the scan-start
            // hook.
            PostMessage_QuantifyReport.GetHandler().Event += FRETSeLogicEvent;
            // Best Focus and Pause are hidden while the wizard is active. The Capture button is
            // disabled separately per step in OnUpdateROIObserver.
            scanButtonsDisableAndHide.BestFocus.Hide = true;
            scanButtonsDisableAndHide.Pause.Hide = true;
            ApplicationLogic.Instance.ScanButtonLogic.SetMasterControler(new FRETSEScanButtonMasterControler());
            ApplicationLogic.Instance.ScanButtonLogic.ObsoleteBeforeScanStart += ScanButtonLogicObsoleteBeforeScanStart;

        }
        #endregion constructor

       
        #region Collection Handling
        /// <summary>
        /// Keeps changeCollectionOnNextShow true while the step is neither SBS2 capture nor SBS3
        /// manual refine. For example, returning from another step to capture makes the next
        /// capture step change start a new collection, while switching between capture and SBS3
        /// keeps the current one. The |= never clears the flag; only OnUpdateROIObserver does.
        /// </summary>
        void CheckCollection()
        {
            EFRET_SEStep currentStep = (EFRET_SEStep)HWServerConnection.ServerStateNode_Root.Instance.Acquire.FRET_SE.CurrentFRET_SE_Step.Get();
            bool wasCorrectionStarted = currentStep == EFRET_SEStep.FRET_SE_SBS3_MANUAL_ACC_REFINE;
            bool wasStartCaptureStarted = currentStep == EFRET_SEStep.FRET_SE_SBS2_CAPTURE;
            bool hasFRETStarted = wasStartCaptureStarted || wasCorrectionStarted;
            changeCollectionOnNextShow |= !hasFRETStarted;
        }

        /// <summary>
        /// Fills in where the coming scan stores its data. Outside the capture and authorize steps
        /// it leaves the defaults of ID 0 and experiment lookup allowed. In capture it reuses
        /// currentCollection or creates a new "FRET SE" collection under the experiment of the
        /// selected element. In authorize it turns experiment lookup off. Whenever a collection is
        /// known at the end, its ID is returned.
        /// </summary>
        private void ScanButtonLogicObsoleteBeforeScanStart(object sender, EventArgs e)
        {
            ObsoleteBeforScanStartEventArgs args = e as ObsoleteBeforScanStartEventArgs;
            if (args == null)
            {
                return;
            }

            // Defaults are set first so that every early return leaves the arguments in a defined
            // state.
            args.ReturnCurrentDCObjectId = 0;
            args.ReturnDoNotLookForExperiment = false;

            EFRET_SEStep currentSBSStep = (EFRET_SEStep)HWServerConnection.ServerStateNode_Root.Instance.Acquire.FRET_SE.CurrentFRET_SE_Step.Get();
            if (currentSBSStep == EFRET_SEStep.FRET_SE_SBS2_CAPTURE)
            {
                if (currentCollection != null)
                {
                    // A cached collection whose parent is gone, or whose parent lookup throws, is
                    // treated as deleted and is replaced below.
                    try
                    {
                        if (currentCollection.GetParentElement() == null)
                            currentCollection = null;
                    }
                    catch
                    {
                        currentCollection = null;
                    }
                }

                if (currentCollection == null)
                {
                    int text_currentElementID = (int)ExpTreeSubjectNode.Instance.SelectedElementID.Get();
                    // Maps the selected tree element to its experiment ID. A result of 0 means no
                    // experiment exists, and the scan then keeps the default arguments.
                    text_currentElementID = Command_StartAcquiring_Base.GetCurrentExperimentID(text_currentElementID);

                    if (text_currentElementID == 0)
                        return;

                    try
                    {
                        DMExperiment text_currentExperiment = DataManager.GetElement(text_currentElementID) as DMExperiment;
   
                        if (text_currentExperiment != null)
                        {
                            currentCollection = DMCollection.CreateNewCollection("FRET SE", DMObject.EDMObjectChildTypeTest.OnlySameContainerManager);
                            // The collection is attached to the experiment before it is named, so
                            // that GenerateNewName can see its siblings.
                            text_currentExperiment.AddChild(currentCollection);
                            currentCollection.SetName(ExperimentTreeHelper.GenerateNewName(currentCollection, "FRET SE Collection"));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Ignore it
                        DebugTracer text_tracer = new DebugTracer();
                        text_tracer.Write(ex);
                        text_tracer.Trace();
                        return;
                    }

                    if (currentCollection != null)
                    {
                        // Publishes the new collection ID so other parts of the GUI can follow it.
                        FRETSESubjectNode.Instance.CurrentCollectionId.Set(currentCollection.ElementID);
                    }
                }
            }
            else if (currentSBSStep == EFRET_SEStep.FRET_SE_SBS6_AUTHORIZE)
            {
                // In the authorize step the scan must not look for an experiment. If a collection
                // from the capture step is still cached, its ID is passed on below.
                args.ReturnDoNotLookForExperiment = true;
            }
            else
            {
                return;
            }

            if (currentCollection != null)
            {
                args.ReturnCurrentDCObjectId = currentCollection.ElementID;
                args.ReturnDoNotLookForExperiment = true;
            }
        }
        #endregion Collection Handling


        #region Quantification Report
        /// <summary>
        /// Adds one "Report" row holding the FRET factors, the three background values and the
        /// calculation method to the report command's extra results. Method values other than the
        /// three listed are reported as "Method 1".
        /// </summary>
        private static void FRETSeLogicEvent(object source, PostMessageArgs e)
        {
            PostMessage_QuantifyReport quantifyReport = (PostMessage_QuantifyReport)e.Information;
            ArrayList stackIntensityHeaderNamesArrayList = new ArrayList { "Report" };
            Quantification.QuantificationResults results = quantifyReport.command.ExtraResultCollection.CreateQuantificationResults(stackIntensityHeaderNamesArrayList);
            Hashtable headerNameToMemberNameMapping = new Hashtable {{"Report", "FRET Calculation"}};
            Quantification.ResultObject resultRow = results.CreateResultObject(headerNameToMemberNameMapping, "Report");				

            FRETReportParametersTable parametersTable = new FRETReportParametersTable();

            parametersTable.FactorAlpha.SetDouble(FRETSESubjectNode.Instance.FactorAlpha.Value, "");
            parametersTable.FactorBeta.SetDouble(FRETSESubjectNode.Instance.FactorBeta.Value, "");
            parametersTable.FactorGamma.SetDouble(FRETSESubjectNode.Instance.FactorGamma.Value, "");
            parametersTable.FactorDelta.SetDouble(FRETSESubjectNode.Instance.FactorDelta.Value, "");
            parametersTable.BKValueChannel1.SetDouble(FRETSESubjectNode.Instance.BKValueChannel1.Value, "");
            parametersTable.BKValueChannel2.SetDouble(FRETSESubjectNode.Instance.BKValueChannel2.Value, "");
            parametersTable.BKValueChannel3.SetDouble(FRETSESubjectNode.Instance.BKValueChannel3.Value, "");

            FRETMethod fretMethod = FRETSESubjectNode.Instance.FRETCalculationMode.Value;
            string method = "Method 1";
            switch (fretMethod)
            {
                case FRETMethod.Method1:
                    method = "Method 1";
                    break;
                case FRETMethod.Method2:
                    method = "Method 2";
                    break;
                case FRETMethod.Method3:
                    method = "Method 3";
                    break;
            }
            parametersTable.FRETCalculationMode.Set(method);


            resultRow.Object = parametersTable;
        }

        /// <summary>
        /// One-column parameter table for the report row. Each entry is created with its display
        /// label, and FRETSeLogicEvent fills in the values.
        /// </summary>
        private class FRETReportParametersTable : Table
        {
            public TableEntry_Common FactorAlpha { get; private set; }
            public TableEntry_Common FactorBeta { get; private set; }
            public TableEntry_Common FactorGamma { get; private set; }
            public TableEntry_Common FactorDelta { get; private set; }
            public TableEntry_Common BKValueChannel1 { get; private set; }
            public TableEntry_Common BKValueChannel2 { get; private set; }
            public TableEntry_Common BKValueChannel3 { get; private set; }
            public TableEntry_Common FRETCalculationMode { get; private set; }

            public FRETReportParametersTable()
                : base(1)
            {
                FactorAlpha = CreateCommonEntry("Alpha");
                FactorBeta = CreateCommonEntry("Beta");
                FactorGamma = CreateCommonEntry("Gamma");
                FactorDelta = CreateCommonEntry("Delta");
                BKValueChannel1 = CreateCommonEntry("Background CH1");
                BKValueChannel2 = CreateCommonEntry("Background CH2");
                BKValueChannel3 = CreateCommonEntry("Background CH3");
                FRETCalculationMode = CreateCommonEntry("Calculation Method");
            }
        }
        #endregion Quantification Report



        /// <summary>
        /// Unsubscribes the two event hooks, removes the FRET filter plugin and any added ROI set,
        /// and releases the shading matrix. It then clears the quantification shading matrix ID and
        /// calls SubjectManager.Update so the reset reaches observers, and only after that disposes
        /// the calculator and the observer.
        /// </summary>
        public void Dispose()
        {
            if (scanButtonsDisableAndHide != null)
                scanButtonsDisableAndHide.Dispose();

            scanButtonsDisableAndHide = null;

            ApplicationLogic.Instance.ScanButtonLogic.ObsoleteBeforeScanStart -= ScanButtonLogicObsoleteBeforeScanStart;
            PostMessage_QuantifyReport.GetHandler().Event -= FRETSeLogicEvent;

            if (filterChain != null)
            {
                CommandRemoveFilterPlugin comm = new CommandRemoveFilterPlugin(filterChain);
                comm.PostDo();
            }

            if (currentCorrectionROISetId != 0)
            {
                Command_RemoveROISet removeCommand = new Command_RemoveROISet { ROISetID = currentCorrectionROISetId };
                removeCommand.PostDo();
            }

            if (shadingMatrixImage != null)
                shadingMatrixImage.Dispose();

            QuanificationLogic.Instance.ShadingMatrixIDEntry.Set(0);
            SubjectManager.Update();

            this.calcFRETSEStack.Dispose();
            this.roiObserver.Dispose();
        }

        /// <summary>
        /// Watches the three per-channel mean values of a correction node, so that a change to any
        /// of them fires the observer.
        /// </summary>
        private void RegisterNode(FRETSECorrectionSubjectNode node)
        {
            this.roiObserver.Register(node.MeanValueChannel3);
            this.roiObserver.Register(node.MeanValueChannel1);
            this.roiObserver.Register(node.MeanValueChannel2);
        }    

        private void RegisterROISet(ulong rsid)
        {
           
            this.roiObserver.Register(ROIRepository.Instance.GetROISet(rsid).SubjectEntry);
        }


        /// <summary>
        /// Scans the selected experiment or collection, or the parent of a selected image, for
        /// images whose FRET_SE context attachment marks them as donor-only, acceptor-only, FRET or
        /// shading images. It stores the chosen ID per kind in the subject node, and the signal and
        /// background correction entries share one image. All IDs are reset to 0 first, so kinds
        /// that are not found stay 0.
        /// </summary>
        private static void FindCorrectionImages()
        {
            try
            {
                FRETSESubjectNode.Instance.CorrectionDonorSignal.LastImageId.Set(0);
                FRETSESubjectNode.Instance.CorrectionDonorBK.LastImageId.Set(0);
                FRETSESubjectNode.Instance.CorrectionAcceptorSignal.LastImageId.Set(0);
                FRETSESubjectNode.Instance.CorrectionAcceptorBK.LastImageId.Set(0);
                FRETSESubjectNode.Instance.LastFRETImageId.Set(0);
                FRETSESubjectNode.Instance.LastShadingImageId.Set(0);

                int selectedElementId = ExpTreeSubjectNode.Instance.SelectedElementID.Value;

                if (selectedElementId == 0 || selectedElementId == 1) // = Image Root
                    return;

                DMObject selectedElement = DataManager.GetElement(selectedElementId);

                bool isExpOrCollection = false;
                isExpOrCollection |= selectedElement is DMCollection;
                isExpOrCollection |= selectedElement is DMExperiment;

                if (!isExpOrCollection)
                {
                    selectedElement = selectedElement.GetParentElement();
                    isExpOrCollection |= selectedElement is DMCollection;
                    isExpOrCollection |= selectedElement is DMExperiment;
                }

                if (!isExpOrCollection)
                    selectedElement = null;

                if (selectedElement == null)
                    return;


                ArrayList children = selectedElement.GetChildrenInfo();
                // While notFirstImage is false, each matching image overwrites its kind, so the
                // last one in child order wins. Once the selected image has been seen, a kind that
                // already points at the selected image keeps it. For example, with children A, B
                // (selected) and C all DonorOnly, A and then B are stored and C is skipped, so B
                // remains.
                bool notFirstImage = false;
                foreach (DMObjectChildInfo childInfo in children)
                {
                    DMObject child = DataManager.GetElement(childInfo.ElementID);
                    DMImage image = child as DMImage;
                    if (image != null)
                    {                        
                        CommonDataStructures.Attachments.ContextDescriptionAttachment att = new CommonDataStructures.Attachments.ContextDescriptionAttachment();
                        if (image.GetAttachment(att))
                        {
                            bool isSelected = selectedElementId == image.ElementID;
                            
                            if (att.Context.CompareTo("FRET_SE") == 0)
                            {
                                if (att.Content.CompareTo("DonorOnly") == 0)
                                {
                                    if (!notFirstImage || 
                                        FRETSESubjectNode.Instance.CorrectionDonorSignal.LastImageId.Value != selectedElementId)
                                    {
                                        FRETSESubjectNode.Instance.CorrectionDonorSignal.LastImageId.Set(image.ElementID);
                                        FRETSESubjectNode.Instance.CorrectionDonorBK.LastImageId.Set(image.ElementID);
                                    }
                                }
                                else if (att.Content.CompareTo("AcceptorOnly") == 0)
                                {
                                    if (!notFirstImage || 
                                        FRETSESubjectNode.Instance.CorrectionAcceptorSignal.LastImageId.Value != selectedElementId)
                                    {
                                        FRETSESubjectNode.Instance.CorrectionAcceptorSignal.LastImageId.Set(image.ElementID);
                                        FRETSESubjectNode.Instance.CorrectionAcceptorBK.LastImageId.Set(image.ElementID);
                                    }
                                }
                                else if (att.Content.CompareTo("FRET") == 0)
                                {
                                    if (!notFirstImage || 
                                        FRETSESubjectNode.Instance.LastFRETImageId.Value != selectedElementId)
                                    {
                                        FRETSESubjectNode.Instance.LastFRETImageId.Set(image.ElementID);
                                    }
                                }
                                else if (att.Content.CompareTo("ShadingImage") == 0)
                                {
                                    if (!notFirstImage || 
                                        FRETSESubjectNode.Instance.LastShadingImageId.Value != selectedElementId)
                                    {
                                        FRETSESubjectNode.Instance.LastShadingImageId.Set(image.ElementID);
                                    }
                                }
                            }

                            if (isSelected)
                                notFirstImage = true;
                        }
                    }

                    // Each child loaded from the DataManager is disposed after inspection, images
                    // included.
                    child.Dispose();
                }

                int currentShadingMatrixImageId = FRETSESubjectNode.Instance.SourceShadingImageId.Value;
                bool shadingImageUpdated = false;
                if (currentShadingMatrixImageId != 0)
                {
                    DMImage currentShadingMatrixImage = DataManager.RetrieveImage(currentShadingMatrixImageId);
                    if (currentShadingMatrixImage != null)
                    {
                        DMObject currentShadingMatrixParent = currentShadingMatrixImage.GetParentElement();
                        if (currentShadingMatrixParent != null)
                            shadingImageUpdated = selectedElement.ElementID == currentShadingMatrixParent.ElementID;
                    }
                }
            }
            catch (Exception ex)
            {
                // Ignore it
                DebugTracer tracer = new DebugTracer();
                tracer.Write(ex);
                tracer.Trace();
            }
        }




        /// <summary>
        /// Only in the donor/acceptor refine step, selects in the tree and the viewer the image
        /// that FindCorrectionImages found for the current correction mode. For DefineShadingImage
        /// that is the shading image. An ID of 0 leaves the selection unchanged.
        /// </summary>
        private static void SetCurrentImage()
        {
            EFRET_SEStep currentSBSStep = (EFRET_SEStep)HWServerConnection.ServerStateNode_Root.Instance.Acquire.FRET_SE.CurrentFRET_SE_Step.Get();

            if (currentSBSStep != EFRET_SEStep.FRET_SE_Step_DONER_ACC_REFINE)
                return;

            EFRETSECorrectionMode correctionMode = FRETSESubjectNode.Instance.CurrentCorrectionMode.Value;
            int currentImageId = 0;

            if (correctionMode == EFRETSECorrectionMode.DefineShadingImage)
            {
                currentImageId = FRETSESubjectNode.Instance.LastShadingImageId.Value;
            }
            else
            {
                FRETSECorrectionSubjectNode subjectNode = FRETSESubjectNode.Instance.GetCurrentCorrectionSubjectNode();
                
                if(subjectNode != null)
                    currentImageId = subjectNode.LastImageId.Value;
            }                
            if (currentImageId == 0)
                return;


            ExpTreeSubjectNode.Instance.SelectedElementID.Set(currentImageId);
            MultipleViewerSubjectNode.Instance.CurrentImageID.Set(currentImageId);
        }

        /// <summary>
        /// Rebuilds the shading matrix from SourceShadingImageId with ShadingMatrixGenerator and
        /// gives it to the shading filter. If the source is 0 or generation fails, the filter gets
        /// null and ShadingImageMatrixId becomes 0. A failure also shows a message box.
        /// </summary>
        private void CreateShadingImageMatrix()
        {
            int sourceImageId = FRETSESubjectNode.Instance.SourceShadingImageId.Value;
            int imageId = 0;
            
            // The old matrix is released before any attempt, so a failed rebuild leaves no stale
            // matrix behind.
            if (shadingMatrixImage != null)
            {
                shadingMatrixImage.Dispose();
                shadingMatrixImage = null;
            }
            
            try
            {
                if (sourceImageId != 0)
                {
                    DMImage tmpImage = DataManager.RetrieveImage(sourceImageId);
                    if (tmpImage != null)
                    {
                        ShadingMatrixGenerator gen = new ShadingMatrixGenerator();
                        gen.InputImage = tmpImage;
                        gen.GenerateOutputData();
                        
                        shadingMatrixImage = gen.OutputImage as DMImage;
                        
                        if (shadingMatrixImage != null)
                            imageId = shadingMatrixImage.ElementID;
                        
                    }
                }
            }
            catch (Exception ex)
            {
                DebugTracer tracer = new DebugTracer();
                tracer.Write(ex);
                tracer.Trace();

                VelmeTro.GUI.LMSMessageBox.Show("Cannot create shading image matrix!" + Environment.NewLine + Environment.NewLine + "Details: " + ex.Message);
            }

            shadingFilter.ShadingMatrix = shadingMatrixImage;
            FRETSESubjectNode.Instance.ShadingImageMatrixId.Set(imageId);
            // Pushes the new matrix ID to quantification right away, subject to the 3-channel
            // check.
            CheckCurrentImageShadingMatrix();
        }

        /// <summary>
        /// Gives quantification the shading matrix ID only while the viewer image has exactly 3
        /// channels, and 0 otherwise. For example, a 2-channel image clears ShadingMatrixIDEntry
        /// even when a matrix exists.
        /// </summary>
        private static void CheckCurrentImageShadingMatrix()
        {
            DMImage currentImage = GUISubject.DataManager.RetrieveImage(MultipleViewerSubjectNode.Instance.CurrentImageID.Value);
            bool is3ChannelImage = false;
            if (currentImage != null)
            {
                DMImageDescription desc = currentImage.GetImageDescription();
                is3ChannelImage = desc.NumberOfChannels == 3;
                currentImage.Dispose();
            }

            int matrixId = 0;
            if (is3ChannelImage)
                matrixId = FRETSESubjectNode.Instance.ShadingImageMatrixId.Value;
            QuanificationLogic.Instance.ShadingMatrixIDEntry.Set(matrixId);
        }

        /// <summary>
        /// Chooses the ROI set to show from the wizard step and mode. In the refine step it is one
        /// of the four donor or acceptor signal and background sets; in the authorize step it is
        /// the background set, or none for EQuantify. In every other step it is none. The change is
        /// posted as one command sequence that adds the new set and removes the old one.
        /// </summary>
        private void SetCurrentROISet()
        {
            ulong rsid = 0;

            EFRET_SEStep currentSBSStep = (EFRET_SEStep)HWServerConnection.ServerStateNode_Root.Instance.Acquire.FRET_SE.CurrentFRET_SE_Step.Get();

            if (currentSBSStep == EFRET_SEStep.FRET_SE_Step_DONER_ACC_REFINE)
            {
                EFRETSECorrectionMode correctionMode = FRETSESubjectNode.Instance.CurrentCorrectionMode.Value;

                switch(correctionMode) 
                {
                    case EFRETSECorrectionMode.DonorOnlySignal:   rsid = ROIRepository.ROISetID_FRETCalc_DonorSignal; break;
                    case EFRETSECorrectionMode.DonorOnlyBackground:   rsid = ROIRepository.ROISetID_FRETCalc_DonorBG; break;
                    case EFRETSECorrectionMode.AcceptorOnlySignal:rsid = ROIRepository.ROISetID_FRETCalc_AcceptorSignal; break;
                    case EFRETSECorrectionMode.AcceptorOnlyBackground:rsid = ROIRepository.ROISetID_FRETCalc_AcceptorBG; break;
                    default:
                        rsid = 0;
                        break;
                }
                
            }

            if (currentSBSStep == EFRET_SEStep.FRET_SE_SBS6_AUTHORIZE)
            {
                EFRETSEEvaluationROISet roiSet = FRETSESubjectNode.Instance.EvaluationROISet.Value;
                switch(roiSet) 
                {
                    case EFRETSEEvaluationROISet.EQuantify:
                        rsid = 0;
                        break;
                    case EFRETSEEvaluationROISet.EBackground:
                        rsid = ROIRepository.ROISetID_FRETApp_Background;
                        break;
                }
            }

            // Nothing is posted when the choice is unchanged, so repeated observer updates do not
            // add the same set twice.
            if (rsid == currentCorrectionROISetId)
                return; // ROISet already added!

            
            CommandSequence text_commandStack = new CommandSequence();
            // currentROISet is cleared before the choice is applied, so with rsid 0
            // CalculateMeanIntensity exits at its null check.
            currentROISet = null;
            if (rsid != 0)
            {
                Command_AddROISet addCommand = new Command_AddROISet { ROISetID = rsid };
                text_commandStack.AddCommand(addCommand);

                currentROISet = ROIRepository.Instance.GetROISet(rsid);
            }
            if (currentCorrectionROISetId != 0)
            {
                Command_RemoveROISet removeCommand = new Command_RemoveROISet { ROISetID = currentCorrectionROISetId };
                text_commandStack.AddCommand(removeCommand);
            }

            // The field is updated before PostDo, so later calls compare against the new set even
            // though the commands are only posted.
            currentCorrectionROISetId = rsid;
            text_commandStack.PostDo();
        }
               
        private static void SetCurrentMeanValues()
        {
            
        }

        /// <summary>
        /// Sets IsConfocal to true unless the server lists the CAPTURE or MANUAL_ACC_REFINE step
        /// among its available steps. An empty list therefore counts as confocal.
        /// </summary>
        private static void CheckSystemType()
        {
            Array steps = HWServerConnection.ServerStateNode_Root.Instance.Acquire.FRET_SE.AvailableStepsList.Value;
            bool assumeConfocal = true;
            for (int i = 0; i < steps.Length; ++i)
            {
               
                EFRET_SEStep step = (EFRET_SEStep)(int)steps.GetValue(i);
                if (step == EFRET_SEStep.FRET_SE_Step_CAPTURE || step == EFRET_SEStep.FRET_SE_Step_MANUAL_ACC_REFINE)
                    assumeConfocal = false;
            }

            FRETSESubjectNode.Instance.IsConfocal.Set(assumeConfocal);
        }

        /// <summary>
        /// Cuts the 2D plane at the viewer's current dimension positions out of the current image.
        /// Dimensions 0 and 1 are kept, and each higher dimension adds its position times its byte
        /// increment to the start offset. It returns null for a non-image, or when the number of
        /// positions is not the number of dimensions minus 2.
        /// </summary>
        private static IImage CreateSubImage()
        {
            int imageId = MultipleViewerSubjectNode.Instance.CurrentImageID.Value;

            DMObject obj = DataManager.RetrieveImage(imageId);

            DMImage image = obj as DMImage;
            if (image == null)
            {
                obj.Dispose();
                return null;
            }

            int[] dimPos = MultipleViewerSubjectNode.Instance.CurrentDimPositions.Value;

            DMImageDescription srcDesc = image.GetImageDescription();            
            int nod = srcDesc.NumberOfDimensions;            
            if (nod != dimPos.Length + 2)
                return null;

            DMImageDescription subDesc = (DMImageDescription)srcDesc.Clone();
            subDesc.RemoveAllDimDescriptions();

            // Worked example: for dimensions x, y, z, t with positions [3, 5], a z increment of
            // 1048576 bytes and a t increment of 10485760 bytes, the offset is 3*1048576 +
            // 5*10485760 = 55574528.
            ulong offset = 0;
            for (int i = 0; i < nod; i++)
            {
                DMDimensionDescription ddesc = srcDesc.GetDimDescription(i);
                if (i < 2)
                {
                    subDesc.AddDimDescription(ddesc, true);
                }
                else
                {
                    offset += (ulong)dimPos[i - 2] * ddesc.MemoryIncrement.BytesInc;
                    ddesc.NumberOfElements = 1;
                }
            }

            IImage subImage = image.GetSubImage(offset, subDesc);
            image.Dispose();

            return subImage;
        }

        /// <summary>
        /// Recomputes ROIValueChannel1 to ROIValueChannel3 as the rounded mean of the first ROI in
        /// currentROISet over the current plane, using the shading matrix when one exists. The
        /// values are reset to 0 first, so an early exit leaves 0 instead of stale numbers.
        /// </summary>
        private void CalculateMeanIntensity()
        {
            // Both images are disposed in the finally block, on every path.
            DMImage shadingMatrix = null;
            IImage image = null;
            try
            {                                
                FRETSESubjectNode.Instance.ROIValueChannel1.Set(0.0);
                FRETSESubjectNode.Instance.ROIValueChannel2.Set(0.0);
                FRETSESubjectNode.Instance.ROIValueChannel3.Set(0.0);
                
                if (currentROISet == null)
                    return;

                ROI roi = currentROISet.Count > 0 ? (ROI)currentROISet[0] : null;
                int shadingImageId = FRETSESubjectNode.Instance.ShadingImageMatrixId.Value;
                shadingMatrix = shadingImageId != 0 ? DataManager.RetrieveImage(shadingImageId) : null;

                if (roi == null)
                    return;

                 image = CreateSubImage();
                 if (image == null)
                    return;

                DMImageDescription desc = image.GetImageDescription();
                int noc = desc.NumberOfChannels;
               
                // Only images with more than two channels are evaluated, and only channels 0 to 2
                // are read.
                if (noc > 2)
                {
                    ROIEvaluator eval = new ROIEvaluator
                                            {
                                                ROI = roi,
                                                InputImage = image,
                                                ShadingMatrix = shadingMatrix
                                            };

                    DMImageDescription subDesc = (DMImageDescription)desc.Clone();
                    subDesc.RemoveAllChannelDescriptions();

                    for (int i = 0; i < 3; i++)
                    {
                        eval.ChannelNumber = (uint)i;

                        ROIStatistics stats = eval.GetStatistics();

                        // Math.Round without arguments rounds halves to even, so a mean of 1234.5
                        // gives 1234 and 1235.5 gives 1236.
                        double val = Math.Round(stats.MeanValue);


                        switch (i)
                        {
                            case 0: FRETSESubjectNode.Instance.ROIValueChannel1.Set(val); break;
                            case 1: FRETSESubjectNode.Instance.ROIValueChannel2.Set(val); break;
                            case 2: FRETSESubjectNode.Instance.ROIValueChannel3.Set(val); break;
                        }
                    }
                }



            }
            catch (Exception ex)
            {
                DebugTracer tracer = new DebugTracer();
                tracer.Write(ex);
                tracer.Trace();
            }
            finally
            {
                if (shadingMatrix != null)
                    shadingMatrix.Dispose();
                if (image is IDisposable)
                    ((IDisposable)image).Dispose();
            }
        }


  

        #region roi observer
        /// <summary>
        /// Central dispatcher for every registered entry. It handles step changes, selection and
        /// mode changes, filter settings, ROI sets and the shading source in turn, and at the end
        /// runs CalculateMeanIntensity once if any step set somethingChanged. Exceptions are traced
        /// and swallowed so that one failed update does not stop later ones.
        /// </summary>
        private void OnUpdateROIObserver(object sender, EventArgs e)
        {
            FRETSESubjectNode thisNode = FRETSESubjectNode.Instance;
            try
            {
                bool somethingChanged = false;


                DMImage currentImage = GUISubject.DataManager.RetrieveImage(MultipleViewerSubjectNode.Instance.CurrentImageID.Value);

                bool selectedElementChanged = roiObserver.HasEntryChanged(MultipleViewerSubjectNode.Instance.CurrentImageID);

                EFRET_SEStep currentSBSStep = (EFRET_SEStep)HWServerConnection.ServerStateNode_Root.Instance.Acquire.FRET_SE.CurrentFRET_SE_Step.Get();

                // isBlockChanged is true when the FRET calculation mode entry changed.
                bool isBlockChanged = roiObserver.HasEntryChanged(FRETSESubjectNode.Instance.FRETCalculationMode);

                if (roiObserver.HasEntryChanged(HWServerConnection.ServerStateNode_Root.Instance.Acquire.FRET_SE.CurrentFRET_SE_Step))
                {
                    // Capture is disabled only in the SBS3 manual refine step.
                    scanButtonsDisableAndHide.Capture.Disable = currentSBSStep == EFRET_SEStep.FRET_SE_SBS3_MANUAL_ACC_REFINE;
                   
                    // A new capture phase drops the cached collection, so the next scan creates a
                    // new one. CheckCollection then decides whether a later return to capture does
                    // the same.
                    if (currentSBSStep == EFRET_SEStep.FRET_SE_SBS2_CAPTURE && changeCollectionOnNextShow)
                    {
                        currentCollection = null;
                        changeCollectionOnNextShow = false;
                    }
                    CheckCollection();
                }
               
                // A step, image or calculation-mode change re-evaluates the whole display:
                // correction images, the FRET filter, the selected image and the ROI set.
                if (roiObserver.HasEntryChanged(HWServerConnection.ServerStateNode_Root.Instance.Acquire.FRET_SE.CurrentFRET_SE_Step) ||
                    selectedElementChanged ||
                    isBlockChanged)
                {
                    if (currentSBSStep == EFRET_SEStep.FRET_SE_Step_DONER_ACC_REFINE)
                    {
                        FindCorrectionImages();
                        somethingChanged = true;
                    }

                    Command filterCommand;
                    // The FRET filter is shown only in the authorize step on a 3-channel non-RGB
                    // image, and in every other case it is removed. For example, an RGB image in
                    // the authorize step gets the filter removed.
                    if (currentSBSStep == EFRET_SEStep.FRET_SE_SBS6_AUTHORIZE && currentImage != null && currentImage.GetImageDescription().NumberOfChannels == 3 &&
                        !currentImage.GetImageDescription().IsRGBImage())
                    {
                        // The authorize view also switches quantification to the density-region
                        // tool and the FRET type.
                        QuanificationLogic.Instance.QuantifyEntries.CurrentIntensityTool.Set(EQuantifyIntensityToolType.DENSITYREGION);
                        QuanificationLogic.Instance.QuantifyEntries.QuantificationType.Set(EQuantification.FRET);
                        somethingChanged = true;

                        FRETFilter.ParameterSet parameters = new FRETFilter.ParameterSet
                        {
                            Min = thisNode.Min.Value,
                            Max = thisNode.Max.Value,
                            Alpha = FRETSESubjectNode.Instance.FactorAlpha.Value,
                            Beta = FRETSESubjectNode.Instance.FactorBeta.Value,
                            Gamma = FRETSESubjectNode.Instance.FactorGamma.Value,
                            Delta = FRETSESubjectNode.Instance.FactorDelta.Value,
                            Method = FRETSESubjectNode.Instance.FRETCalculationMode.Value 
                        };
                        parameters.ChannelBackgroundIntensities[0] = FRETSESubjectNode.Instance.BKValueChannel1.Value;
                        parameters.ChannelBackgroundIntensities[1] = FRETSESubjectNode.Instance.BKValueChannel2.Value;
                        parameters.ChannelBackgroundIntensities[2] = FRETSESubjectNode.Instance.BKValueChannel3.Value;

                        fretFilter.Parameters = parameters;

                        filterCommand = new CommandActivateOrAddFilterPlugin(new FilterPlugin(filterChain, true, "FRET"));
                    }
                    else
                    {
                        filterCommand = new CommandRemoveFilterPlugin(filterChain);
                    }
                    filterCommand.Do();

                    // SetCurrentImage may change the selection entries that are watched here, and
                    // SetCurrentROISet runs afterwards so it follows the current step and mode.
                    SetCurrentImage();
                    SetCurrentROISet();
                }

                // In the authorize step, changes to the method, the backgrounds or Min/Max update
                // the active filter's parameters without re-adding the plugin. Alpha to Delta are
                // only read when the plugin is activated above.
                if (currentSBSStep == EFRET_SEStep.FRET_SE_SBS6_AUTHORIZE)
                {
                    if (roiObserver.HasEntryChanged(thisNode.FRETCalculationMode) ||
                        roiObserver.HasEntryChanged(thisNode.BKValueChannel1) ||
                        roiObserver.HasEntryChanged(thisNode.BKValueChannel2) ||
                        roiObserver.HasEntryChanged(thisNode.BKValueChannel3) ||
                        roiObserver.HasEntryChanged(thisNode.Min) ||
                        roiObserver.HasEntryChanged(thisNode.Max))
                    {
                        if (fretFilter != null)
                        {
                            FRETFilter.ParameterSet parameters = fretFilter.Parameters;
                            parameters.ChannelBackgroundIntensities = new[]
                            {
                                thisNode.BKValueChannel1.Value,
                                thisNode.BKValueChannel2.Value,
                                thisNode.BKValueChannel3.Value
                            };
                            parameters.Min = thisNode.Min.Value;
                            parameters.Max = thisNode.Max.Value;
                            parameters.Method = thisNode.FRETCalculationMode.Value;

                            fretFilter.Parameters = parameters;
                        }
                    }
                }

                // A new correction mode moves the viewer to that mode's image and ROI set, and
                // forces a recalculation.
                if (roiObserver.HasEntryChanged(FRETSESubjectNode.Instance.CurrentCorrectionMode))
                {
                    SetCurrentImage();
                    SetCurrentROISet();
                    SetCurrentMeanValues();
                    somethingChanged = true;
                }

                if (roiObserver.HasEntryChanged(FRETSESubjectNode.Instance.EvaluationROISet))
                {
                    SetCurrentROISet();
                }

                if (roiObserver.HasEntryChanged(FRETSESubjectNode.Instance.SourceShadingImageId))
                {
                    CreateShadingImageMatrix();
                }

                // A new viewer image may change the channel count, so the shading matrix ID given
                // to quantification is checked again.
                if (selectedElementChanged)
                    CheckCurrentImageShadingMatrix();
                
                if (selectedElementChanged ||
                    roiObserver.HasEntryChanged(MultipleViewerSubjectNode.Instance.CurrentImageFrameIndex))
                {
                    somethingChanged = true;
                }

                // ROI edits trigger recalculation only in the refine and authorize steps, and only
                // for the ROI set currently shown.
                if ((currentSBSStep == EFRET_SEStep.FRET_SE_Step_DONER_ACC_REFINE || currentSBSStep == EFRET_SEStep.FRET_SE_SBS6_AUTHORIZE) && currentROISet != null)
                {
                    if (roiObserver.HasEntryChanged(currentROISet.SubjectEntry))
                    {
                        somethingChanged = true;
                    }
                }

               

                if (somethingChanged)
                {
                    CalculateMeanIntensity();
 
                }
            }
            catch (Exception ex)
            {
                // Ignore it
                var tracer = new DebugTracer();
                tracer.Write(ex);
                tracer.Trace();
            }
        }
        #endregion roi observer
    }
}
