/*
 * Drives the FRAP XT wizard through a validator that watches the FRAP step, the confocal scan ROI
 * set and the running ATL block ID. Construction fetches the scan, quantification and bleach ROI
 * sets, installs the FRAP XT scan-button master, creates a FRAP calculator over the stack-profile
 * results, and makes the scan ROI set current in the viewer. When the block ID changes to zero in
 * the after-bleach step, the quantification set is rebuilt. A step change hides buttons, sets ROI
 * visibility and, for bleach, switches to point profiles.
 */
using System;
using SoftwarePatterns;

using ResLibrary;


using HWServerConnection;
using GUILogic.ScanButton;
using TCSLIB;

using CommonDataStructures.ROIs;

using GUISubject.SubjectNodes;

using TaldeVel;
using Quantification;

using System.Drawing;
using GUILogic.Wizard.FRAPWizard;

using Viewer.Commands;
using EROIType = TaldeVel.EROIType;

namespace GUILogic.Wizard.FRAPXTWizard
{
    public class FRAPXTLogic : IDisposable
    {
        readonly IValidator roiValidator;

        readonly ROISet scanROISet;
        readonly ROISet quantyROISet;

        readonly CalculatorFRAP calcFRAP;
        readonly ROISet bleachROISet;

        /// <summary>
        /// Its Capture and Live Hide flags are set from the FRAP step in OnUpdateROIValidator, and
        /// it is disposed together with this object.
        /// </summary>
        readonly CurrentScanButtonsDisableAndHide scanButtonsDisableAndHide = new CurrentScanButtonsDisableAndHide();

        #region construction destruction

        public FRAPXTLogic()
        {
            this.scanROISet =  ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_ConfocalROIScan);
            this.quantyROISet =  ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_Quantification);

            this.bleachROISet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_BeamparkROIScan);

            this.roiValidator = SubjectManager.CreateValidator("FRAPXTLogic_ROIValidator");

            this.roiValidator.UpdateEvent += this.OnUpdateROIValidator;
            this.roiValidator.Register(ServerStateNode_Root.Instance.Acquire.FRAP_XT.CurrentFRAPStep);
            this.roiValidator.Register(this.scanROISet.SubjectEntry);
            this.roiValidator.Register(ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID);

            ApplicationLogic.Instance.ScanButtonLogic.SetMasterControler(new ScanButtonMasterControlerFRAPXT());

            this.calcFRAP = new CalculatorFRAP(Quantification.QuanificationLogic.Instance.StackProfileResults);

            GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.CurrentROISetID.Set(ROIRepository.ROISetID_ConfocalROIScan);

            // Pushes the entry changes made above to observers straight away instead of at the
            // next update.
            SubjectManager.Update(); 
        }

        /// <summary>
        /// Empties the scan and quantification ROI sets; the bleach ROI set is left as it is.
        /// </summary>
        public void Dispose()
        {
            if (this.scanButtonsDisableAndHide != null)
            {
                this.scanButtonsDisableAndHide.Dispose();
            }

            this.roiValidator.Dispose();

            this.quantyROISet.Clear();
            this.scanROISet.Clear();

            this.calcFRAP.Dispose();

        }
        #endregion

        private static void CheckBleachROISet()
        {
        }

        #region roiValidator
        private void OnUpdateROIValidator(object sender, System.EventArgs e)
        {
            try
            {
                CheckBleachROISet();

                // The step is read once before both checks, so both use the same value.
                EFRAPStep newStep = (EFRAPStep)ServerStateNode_Root.Instance.Acquire.FRAP_XT.CurrentFRAPStep.Value;

                if (this.roiValidator.HasEntryChanged(ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID))
                {
                    uint blockID = ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID.Value;

                    // The quantification set is rebuilt only when the block ID has changed to 0
                    // while the step is eAfterBleach; a change to a non-zero ID, or to 0 in
                    // another step, leaves it alone.
                    if (      blockID == 0
                        && newStep == EFRAPStep.eAfterBleach)
                    {
                        // Clearing first keeps repeated rebuilds from adding ROIs on top of
                        // earlier ones.
                        this.quantyROISet.Clear();

                        // By default the quantification set gets a clone of each scan ROI. With
                        // UseBleachPointInsteadOfROI set, each single bleach ROI is replaced by a
                        // small elliptic ROI around its position.
                        if (!ServerStateNode_Root.Instance.Acquire.FRAP_XT.UseBleachPointInsteadOfROI.Value)
                        {
                            foreach (ROI roi in scanROISet)
                            {
                                this.quantyROISet.Add(roi.Clone());
                            }
                        }
                        else
                        {
                            foreach (var roi in this.bleachROISet)
                            {
                                // Only SingleROI entries are used; any other kind in the bleach
                                // set is skipped.
                                var sp = roi as SingleROI;
                                if (sp != null)
                                {
                                    var clonedROI = new SingleROI(EROIType.Elliptic, EROIAction.Unspecified, this.bleachROISet.ROITransformType);
                                    // The translation of the bleach ROI's transformation serves as
                                    // the circle centre.
                                    var pos = sp.Transformation.Translation;

                                    const int angleSegments = 100;

                                    // A radius of 5e-7 m gives a circle 1 µm across around the
                                    // bleach point.
                                    const float maxradius = 5e-7f; // in meter
                                    var vertices = new PointF[100];

                                    for (int i = 0; i < angleSegments; i++)
                                    {
                                        // Dividing by angleSegments - 1 = 99 runs the angle from 0
                                        // at i = 0 to exactly 2π at i = 99, so the last vertex
                                        // repeats the first and the outline closes; i = 1, for
                                        // example, gives about 0.0635 rad.
                                        double angle = (i * 2 * Math.PI) / (angleSegments - 1);
                                        
                                        vertices[i].X = pos.X + maxradius * (float)Math.Cos(angle);
                                        vertices[i].Y = pos.Y + maxradius * (float)Math.Sin(angle);
                                    }

                                    clonedROI.Vertices = vertices;

                                    this.quantyROISet.Add(clonedROI);
                                }
                            }
                        }
                    }
                }
                // HINT: NO ELSE

                if( this.roiValidator.HasEntryChanged(ServerStateNode_Root.Instance.Acquire.FRAP_XT.CurrentFRAPStep))
                {
                    // Capture is hidden in both the bleach and after-bleach steps and Live only in
                    // after-bleach; every other step clears both Hide flags.
                    this.scanButtonsDisableAndHide.Capture.Hide = newStep == EFRAPStep.eBleach || newStep == EFRAPStep.eAfterBleach;
                    this.scanButtonsDisableAndHide.Live.Hide = newStep == EFRAPStep.eAfterBleach;

                    Command_ChangeROISetVisibility cmd = new Command_ChangeROISetVisibility();
                    cmd.ROISetID = ROIRepository.ROISetID_ConfocalROIScan;
                    // The scan ROI set is shown only in the eTweakROI step and hidden in every
                    // other step.
                    cmd.bShow = (newStep == EFRAPStep.eTweakROI);
                    cmd.PostDo();

                    if ( newStep == EFRAPStep.eBleach )
                    {
                        //do not normalize because we want do see changes at and around the bleach point
                        Quantification.QuanificationLogic.Instance.QuantifyEntries.CurrentIntensityTool.Set(EQuantifyIntensityToolType.PointProfile);
                        Quantification.QuanificationLogic.Instance.QuantifyEntries.QuantificationType.Set(EQuantification.eProfile);

                        //selected the FRAP file to show quantification results instead of expTreeRoot
                        int selectedElemID = GUISubject.ExpTreeSubjectNode.Instance.SelectedElementID.Value;

                        // IDs 0 and 1 are skipped. For any other selection that is not itself a
                        // collection, the selection moves up to its parent when that parent is a
                        // collection.
                        if (selectedElemID != 0
                            && selectedElemID != 1)
                        {
                            DMObject selectedElemObj = GUISubject.DataManager.GetElement(selectedElemID);

                            if (!(selectedElemObj is DMCollection))
                            {
                                DMObject selectedElemParentObj = selectedElemObj.GetParentElement();
                                
                                if( selectedElemParentObj is DMCollection)
                                {
                                    GUISubject.ExpTreeSubjectNode.Instance.SelectedElementID.Set(selectedElemParentObj.ElementID);
                                }
                            }

                        }

                    }
                }
            }
            catch(Exception exp)
            {
                // Exceptions are written to the debug tracer and not rethrown.
                DebugTracer exceptionTracer = new DebugTracer();
                exceptionTracer.Write(exp);
                exceptionTracer.Trace();
            }
        }
        #endregion
    }
}
