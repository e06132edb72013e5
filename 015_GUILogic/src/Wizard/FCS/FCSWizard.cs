/*
 * Sets up the FCS wizard's scan buttons and keeps the FCS image description in step with the
 * viewer. On construction, FCSLogic installs FCSScanButtonMasterControler as the application's
 * scan-button master and registers a validator on the viewer's current image ID. When that ID
 * changes, the element's name is written to ImageDescString, or an empty string if the element is
 * not an image. The master restricts Live, Capture, StartSeries and BestFocus to the Imaging and
 * SetCorrPoint steps.
 */
using System;
using System.Text;
using SoftwarePatterns;

using ResLibrary;



using HWServerConnection;
using GUILogic.ScanButton;
using TCSLIB;

using GUISubject.SubjectNodes;



using Viewer;

namespace GUILogic.Wizard.FCS
{
    public class FCSScanButtonMasterControler : ScanButtonMasterControlerNormal
    {
        /// <summary>
        /// Calls the base first so its registrations are kept, and then also watches the FCS step
        /// entry.
        /// </summary>
        protected override void RegisterMaster()
        {
            base.RegisterMaster();

            this.Register(ServerStateNode_Root.Instance.Acquire.FCS.CurrentFCSStep);
        }

        protected override void CreateControlers(ScanButtonsSubjectNode node)
        {
            ScanButtonControlerLive live = new ScanButtonControlerLive(node.LiveNode);
            // Each of these four buttons gets ShowInStepImagingCorring as its
            // AdditionalVisibleRule.
            live.AdditionalVisibleRule = ShowInStepImagingCorring;
            Live = live;

            ScanButtonControlerCapture capDefault = new ScanButtonControlerCapture(node.CaptureNode);
            capDefault.AdditionalVisibleRule = ShowInStepImagingCorring;
            Capture = capDefault;

            ScanButtonControlerAtlStartCurrentJob startSeries = new ScanButtonControlerAtlStartCurrentJob(node.StartSeriesNode, 
                ResObj.Instance.GetString("ID_ModuleScanButtons_Start"), ResObj.Instance.GetString("ID_ModuleScanButtons_Stop"));
            startSeries.AdditionalVisibleRule = ShowInStepImagingCorring;
            StartSeries = startSeries;

            ScanButtonControlerBestFocus bestFocus = new ScanButtonControlerBestFocus(node.BestFocusNode);
            bestFocus.AdditionalVisibleRule = ShowInStepImagingCorring;
            BestFocus = bestFocus;

            // The two wizard-specific buttons share one controller type and differ only in their
            // label pair and the scan state passed in: eLive for the first, eCapt for the second.
            WizardSpecial1 = new FCSScanButtonControlerScanFCS(node.WizardSpecial1Node,
                ResObj.Instance.GetString("ID_ModuleScanButtons_Live"), ResObj.Instance.GetString("ID_ModuleScanButtons_Stop"), EScanState.eLive);

            WizardSpecial2 = new FCSScanButtonControlerScanFCS(node.WizardSpecial2Node,
                ResObj.Instance.GetString("ID_ModuleScanButtons_Capture"), ResObj.Instance.GetString("ID_ModuleScanButtons_Stop"), EScanState.eCapt);

            // SingleCapture and Pause get ScanButtonControlerDefaultDisable instead of working
            // controllers.
            SingleCapture = new ScanButtonControlerDefaultDisable(node.SingleCaptureNode, true);
            Pause = new ScanButtonControlerDefaultDisable(node.PauseNode, true);
        }

        static bool ShowInStepImagingCorring()
        {
            // Casts the stored step value to EFCS_Step; any step other than Imaging or
            // SetCorrPoint returns false.
            EFCS_Step fcsStep = (EFCS_Step)ServerStateNode_Root.Instance.Acquire.FCS.FCS_PicoQuant.CurrentFCSStep.Value;
            bool bShow = fcsStep == EFCS_Step.Imaging || fcsStep == EFCS_Step.SetCorrPoint;
            return bShow;
        }
    }

    /// <summary> 
    /// wenn die Sequenz Editor Swiss Knife sein würde, wäre dies ein Army Knife
    /// </summary>
    public class FCSLogic : IDisposable
    {
    #region MemberVars
     /// <summary>
        /// Validator für FRET_AB_Logic
        /// </summary>
        private SoftwarePatterns.IValidator roiValidator;
    #endregion
        
    #region Constructor
        public FCSLogic()
        {
            // The validator is registered only on the current image ID, so the handler reacts to
            // the viewer switching images.
            roiValidator = SubjectManager.CreateValidator("FRET_AB_Logic_ROIValidator");
            roiValidator.UpdateEvent += this.OnUpdateROIValidator;
            roiValidator.Register(MultipleViewerSubjectNode.Instance.CurrentImageID);

            // Replaces the scan-button logic's current master; SetMasterControler disposes the
            // previous one.
            ApplicationLogic.Instance.ScanButtonLogic.SetMasterControler(new FCSScanButtonMasterControler());            
        }
        #endregion

    #region Destructor

        /// <summary>
        /// Only the validator is released here; the scan-button master installed in the constructor
        /// stays until something else replaces it.
        /// </summary>
        public void Dispose()
        {
            roiValidator.UpdateEvent -= new SoftwarePatterns.ObserverUpdateHandler(this.OnUpdateROIValidator);
            roiValidator.Dispose();
            roiValidator = null;
            
        }
    #endregion

    /********************* Update On Change *********************/
        private void OnUpdateROIValidator(object sender, System.EventArgs e)
        {
            try
            {
                    // The description is rewritten only when the image ID entry itself has
                    // changed.
                    if(roiValidator.HasEntryChanged(MultipleViewerSubjectNode.Instance.CurrentImageID))
                    {
                        TaldeVel.DMObject element = GUISubject.DataManager.GetElement(MultipleViewerSubjectNode.Instance.CurrentImageID.Value);

                        // The is test is false both for a non-image element and for a null lookup
                        // result, so either case clears the description.
                        if(element is TaldeVel.DMImage)//current object is a image
                        {
                            TaldeVel.DMImage imgElement = element as TaldeVel.DMImage;
                            ServerStateNode_Root.Instance.Acquire.FCS.FCS_PicoQuant.ImageDescString.Value = imgElement.Name;
                        }
                        else//current object is not a image or no object selected
                        {
                            ServerStateNode_Root.Instance.Acquire.FCS.FCS_PicoQuant.ImageDescString.Value = "";
                        }

                    }// HasChanged

            }//try
            catch(Exception exp)
            {
                // Any exception is written to the debug tracer and not rethrown out of the
                // validator callback.
                DebugTracer exceptionTracer = new DebugTracer();
                exceptionTracer.Write(exp);
                exceptionTracer.Trace();
            }
        }
    }
}
