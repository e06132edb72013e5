/*
 * Runs the FRET A/B wizard. The constructor gets the scan and quantification ROI sets and starts a
 * validator that watches the FRET A/B step, the scan ROI set and the running ATL block ID. It also
 * builds the results collection, the offline-calculation flag and a FRET A/B calculator. It then
 * hides the best-focus and single-capture buttons and installs the FRET A/B scan button master
 * controller. When a running block ends after the DB-correction step, OnUpdateROIValidator copies
 * the scan ROIs and computes a FRET-efficiency image. A step change switches button hiding, ROI
 * visibility, the evaluation ROI set and offline calculation. Dispose releases these resources.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using CommonDataStructures.ROIs;
using GUISubject;
using GUISubject.SubjectNodes;
using HWServerConnection;
using ImageProcessing;
using TaldeVel;
using Quantification;
using SoftwarePatterns;
using TCSLIB;
using SubjectManager = SoftwarePatterns.SubjectManager;

namespace GUILogic.Wizard.FRETAB
{
    /// <summary>
    /// Contains the entire Logic for the FRET A/B applications.
    /// </summary>
    public class FRETABLogic: IDisposable
    {
        #region Observer Area
        /// <summary>
        /// The ROIValidator
        /// </summary>
        private readonly IValidator roiValidator;
        #endregion
        #region Provider Area
        /// <summary>
        /// Exposes the collection that holds the counter and FRET AB results made in the
        /// constructor.
        /// </summary>
        public QuantificationResultsCollection ResultsCollection
        {
            get { return results; }
        }
        #endregion
        #region Other Members
        /// <summary>
        /// The ROIset for anything that will be measured with Viewer Commands, i.e ROIRenderer.
        /// </summary>
        private readonly CommonDataStructures.ROIs.ROISet scanROISet, quantyROISet;
        #endregion

        private readonly FRETABCalculator calcFRETAB;
        private readonly QuantificationResultsCollection results;
        private readonly ISubject subject;
        /// <summary>
        /// Feeds the calculator's CalculationEnabledEntry; it is set true only in the
        /// evaluate-cells step.
        /// </summary>
        private readonly ITSubjectEntry<bool> offlineCalcEnabled;

        /// <summary>
        /// Hide flags set on this object hide the matching scan buttons while the wizard runs;
        /// Dispose releases it.
        /// </summary>
        private CurrentScanButtonsDisableAndHide scanButtonsDisableAndHide = new CurrentScanButtonsDisableAndHide();

        /// <summary>
        /// Ctor of the class
        /// </summary>
        public FRETABLogic()
        {
            // The scan ROI set holds the ROIs drawn for scanning, and the quantification set gets
            // copies of them for evaluation.
            scanROISet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_ConfocalROIScan);
            quantyROISet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_FRET_AB);

            // ROI Validator Area
            roiValidator = SubjectManager.CreateValidator("FRET_AB_Logic_ROIValidator");
            // The handler below reads all three registered entries, using HasEntryChanged to tell
            // which one changed.
            roiValidator.UpdateEvent += OnUpdateROIValidator;
            roiValidator.Register(ServerStateNode_Root.Instance.Acquire.FRET_AB.CurrentFRET_AB_Step);
            roiValidator.Register(scanROISet.SubjectEntry);
            roiValidator.Register(ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID);

            /* Create subject for off-line quantification
			 * functions and observe recording start, this
			 * will switch on metrics and measurement calculations */

            subject = SubjectManager.CreateSubject("QuantifyStackProfile");
            offlineCalcEnabled = subject.CreateEntry("OfflineCalcEnabled", false);
            results = new QuantificationResultsCollection();


            // Create a counter number
            ArrayList levelOfDetail = new ArrayList();
            levelOfDetail.Add("ROIs");
            levelOfDetail.Add("Channels");
            // The first result is broken down by ROIs and channels.
            var counterQx = results.CreateQuantificationResults(levelOfDetail);
            counterQx.ToString();

            // Create a FRET A/B QuantificationResult
            levelOfDetail.Clear();
            levelOfDetail.Add("ROIs");
            // The list is cleared before reuse, so the FRET AB result is broken down by ROIs only.
            var fret = results.CreateQuantificationResults(levelOfDetail);
            fret.Name = "FRET AB";

            /* Create and initialize the FRETAB Calculator */
            var source = Quantification.QuanificationLogic.Instance.SourceData;
            var calcSource = new CalculatorSourceData();
            calcSource.ViewerInputElementID = source.ViewerInputElementID;
            calcSource.ViewerCurrentImage = source.ViewerCurrentImage;
            calcSource.ViewerDimPositions = source.ViewerDimPositions;
            // The calculator measures the quantification ROI set, not the scan set.
            calcSource.ROISetEntry = quantyROISet.SubjectEntry;
            calcSource.LiveImageDataCangendEntry = Quantification.QuanificationLogic.Instance.ImageDataCangendEntry;
            calcSource.CalculationEnabledEntry = offlineCalcEnabled;
            calcSource.AcquisitionCurrentFrameNr = source.AcquisitionCurrentFrameNr;
            calcSource.AcquisitionCurrentDCImageID = source.AcquisitionCurrentDCImageID;
            // Several acquisition inputs, including the frame number and DC image ID copied above,
            // end up null.
            calcSource.ShadingMatrixID = null;
            calcSource.AcquisitionCurrentChannelMask = null;
            calcSource.AcquisitionCurrentInFramePos = null;
            calcSource.AcquisitionCurrentFrameNr = null;
            calcSource.AcquisitionCurrentDCImageID = null;

            // The calculator writes its values into the FRET AB result created above.
            calcFRETAB = new FRETABCalculator(calcSource, fret);
            scanButtonsDisableAndHide.BestFocus.Hide = true;
            scanButtonsDisableAndHide.SingleCapture.Hide = true;

            // The FRET A/B master controller replaces the current one in the scan button logic.
            ApplicationLogic.Instance.ScanButtonLogic.SetMasterControler(new FRETABScanButtonMasterControler());
        }

        public void Dispose()
        {
            // The field is set to null after disposal, so a second Dispose call skips it.
            if (scanButtonsDisableAndHide != null)
                scanButtonsDisableAndHide.Dispose();
            scanButtonsDisableAndHide = null;
            roiValidator.Dispose();
            calcFRETAB.Dispose();
            results.Dispose();
            subject.Dispose();
            // The evaluation ROI set is removed from the viewer only if it was added.
            RemoveEvalRoiSet();
        }

        #region Observer Update Callbacks
        /// <summary>
        /// Calculate FRET if needed.
        /// </summary>
        private static void CalculateFRET()
        {
            // Any exception is traced and swallowed, so a failed calculation never reaches the
            // validator callback.
            try
            {
                // check if the last DCImage is valid and exists 
                int lastDCImageID = (int)(uint)ServerStateNode_Root.Instance.Acquire.ScanUpdate.LastDCImageID.Get();
                // An ID of 0 is treated as no image, and the method returns without calculating.
                if (lastDCImageID == 0) return;

                DMImage lastDCImage = DataManager.Instance.Factory.GetElement(lastDCImageID) as DMImage;
                if (lastDCImage == null) return;

                // The image's parent must be a collection; the first child is the prebleach image
                // and the last acquired image is the postbleach one.
                DMCollection stack = lastDCImage.GetParentElement() as DMCollection;
                if (stack == null) return;
                // the parent element must be a stack that contains at least 3 images: prebleach, bleached and postbleach
                if (stack.NumberOfChildren < 3) return;

                // find the prebleach image
                DMImage preBleachImg = stack.GetChild(0) as DMImage;
                // Both input images are renamed before the calculation.
                if (preBleachImg == null) return;
                preBleachImg.Name = "DonAcc_PreBleach";
                // name the last (postbleach) image accordingly
                lastDCImage.Name = "DonAcc_PostBleach";

                FRET_AB_Calc myCalc = new FRET_AB_Calc();
                myCalc.InputImage = preBleachImg;
                myCalc.InputImage_Post = lastDCImage;
                myCalc.SetParameters(0.02, true, 5);
                myCalc.GenerateOutputData(); // === Calculate FRET ===

                // create a data container image from the ImageProvider
                DMImage img = myCalc.OutputImage as DMImage;
                // Only an output that is a DMImage is added to the stack.
                if (img != null)
                {
                    // name the fret image and insert it into the stack
                    // do not put it into the DataManager factory
                    img.Name = "FRET-Efficiency";

                    // The result is added to the stack, not registered in the DataManager factory.
                    stack.AddChild(img);

                    // The new FRET image becomes the selected element in the experiment tree.
                    ExpTreeSubjectNode.Instance.SelectedElementID.Set(img.ElementID);
                }
            }
            catch (Exception e)
            {
                var dbTrace = new DebugTracer();
                dbTrace.Write(e);
                dbTrace.Trace();
            }
        }

        /// <summary>
        /// True while the evaluation ROI set is shown, so RemoveEvalRoiSet posts the removal only
        /// once.
        /// </summary>
        private bool bEvalRoisetActive;

        private void RemoveEvalRoiSet()
        {
            if (!bEvalRoisetActive) return;
            var removeROISet = new Viewer.Commands.Command_RemoveROISet
                {
                    ROISetID = quantyROISet.ID
                };
            removeROISet.PostDo();
            bEvalRoisetActive = false;
        }

        /// <summary>
        /// This value changes only when the running block ID changes, so it holds the step seen at
        /// the previous block change.
        /// </summary>
        private EFRET_ABStep lastFRETABStep;
        /// <summary>
        /// The ROIValidator's Update handle
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">Ignored</param>
        private void OnUpdateROIValidator(object sender, EventArgs e)
        {
            try
            {
                // The step is read once and used by both branches below.
                var currentFRETABStep = (EFRET_ABStep)(int)ServerStateNode_Root.Instance.Acquire.FRET_AB.CurrentFRET_AB_Step.Get();

                if (roiValidator.HasEntryChanged(ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID))
                {
                    var blockID = (uint)ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID.Get();
                    // A block ID of 0 after a block that started in the DB-correction step
                    // triggers the calculation. For example, a block goes from 7 to 0 while
                    // lastFRETABStep is FRETAB_DBCorrection.
                    if (blockID == 0 && lastFRETABStep == EFRET_ABStep.FRETAB_DBCorrection)
                    {
                        // The quantification set is rebuilt from clones, so later edits to scan
                        // ROIs do not change the evaluated ROIs.
                        quantyROISet.Clear();
                        foreach (ROI roi in scanROISet)
                        {
                            quantyROISet.Add(roi.Clone());
                        }
                        CalculateFRET();
                    }
                    // The step is recorded on every block change, whether or not the calculation
                    // ran.
                    lastFRETABStep = currentFRETABStep;
                }

                // A step change can arrive together with a block change in one update, and each
                // branch then runs.
                if (roiValidator.HasEntryChanged(ServerStateNode_Root.Instance.Acquire.FRET_AB.CurrentFRET_AB_Step))
                {
                    // Live and Capture are hidden only during DB correction, and the scan ROI set
                    // is shown only in that step.
                    scanButtonsDisableAndHide.Capture.Hide = currentFRETABStep == EFRET_ABStep.FRETAB_DBCorrection;
                    scanButtonsDisableAndHide.Live.Hide = currentFRETABStep == EFRET_ABStep.FRETAB_DBCorrection;

                    var changeROIsetVisibility = new Viewer.Commands.Command_ChangeROISetVisibility
                        {
                            ROISetID = ROIRepository.ROISetID_ConfocalROIScan,
                            bShow = currentFRETABStep == EFRET_ABStep.FRETAB_DBCorrection
                        };
                    changeROIsetVisibility.PostDo();


                    // Entering the evaluate-cells step shows the quantification ROI set and
                    // switches offline calculation on; any other step removes the set and switches
                    // it off.
                    if (currentFRETABStep == EFRET_ABStep.FRETAB_EvalCells)
                    {
                        var addROIset = new Viewer.Commands.Command_AddROISet
                            {
                                ROISetID = quantyROISet.ID
                            };
                        addROIset.PostDo();
                        bEvalRoisetActive = true;
                        offlineCalcEnabled.Set(true);
                    }
                    else
                    {
                        RemoveEvalRoiSet();
                        offlineCalcEnabled.Set(false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are traced and dropped, so one bad update does not stop later validator
                // callbacks.
                var dbTrace = new DebugTracer();
                dbTrace.Write(ex);
                dbTrace.Trace();
            }
        }
        #endregion
    }
}
