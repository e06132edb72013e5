/*
 * Drives the FRAP wizard's view and quantification state from server state changes. The
 * constructor registers the FRAP step, the running block ID and two ROI set entries with one
 * validator, installs a FRAP scan-button controller, and sets the viewer's current ROI set. The
 * validator's update handler then does three things. When the running block ID changes, it refills
 * the quantification ROI set with clones. When the step changes, it hides scan buttons and shows
 * or hides ROI sets. When the single-square ROI changes, it recentres and rescales that ROI.
 * Dispose releases the button state, the validator and the calculator, and empties two shared ROI
 * sets.
 */
using System;
using System.Diagnostics;
using System.Drawing;

using CommonDataStructures.ROIs;
using GUISubject.SubjectNodes;
using TaldeVel;
using HWServerConnection;
using ApplicationLogic = GUILogic.ApplicationLogic;
using SoftwarePatterns;
using GUISubject;
using Viewer.Commands;
using EROIType = TaldeVel.EROIType;

using TCSLIB;
using Quantification;

using Math = System.Math;

namespace GUILogic.Wizard.FRAPWizard
{
	public class FRAPLogic : IDisposable
	{
		/// <summary>
		/// Raises OnUpdateROIValidator when any registered entry changes; the handler then asks
		/// HasEntryChanged per entry to decide which branches run, so several branches can run in
		/// one call.
		/// </summary>
		private readonly IValidator roiValidator;

		/// <summary>
		/// These sets are fetched once from the repository singleton. quantyROISet is the only one
		/// the handler rebuilds; the others serve as clone sources.
		/// </summary>
		private readonly ROISet scanROISet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_ConfocalROIScan);
		private readonly ROISet quantyROISet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_Quantification);
		private readonly CalculatorFRAP calcFRAP;
		private readonly ROISet bleachROISet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_BeamparkROIScan);
		private readonly ROISet smallBleachROISet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_SingleSquareROI);
		private readonly ROISet manipulationROISet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_CellManipulationROI);

		/// <summary>
		/// Holds the per-step Hide flags for the Capture, Live and BestFocus buttons, and is
		/// disposed with this object.
		/// </summary>
		private readonly CurrentScanButtonsDisableAndHide scanButtonsDisableAndHide = new CurrentScanButtonsDisableAndHide();

		public FRAPLogic()
		{
			roiValidator = SubjectManager.CreateValidator("FRAPLogic_ROIValidator");
			roiValidator.UpdateEvent +=new ObserverUpdateHandler(OnUpdateROIValidator);
			roiValidator.Register(ServerStateNode_Root.Instance.Acquire.FRAP.CurrentFRAPStep);
			roiValidator.Register(ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_ConfocalROIScan).SubjectEntry);
			roiValidator.Register(ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_SingleSquareROI).SubjectEntry);
			roiValidator.Register(ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID);

			ApplicationLogic.Instance.ScanButtonLogic.SetMasterControler(new ScanButtonMasterControlerFRAP());

			calcFRAP = new CalculatorFRAP(QuanificationLogic.Instance.StackProfileResults);
			MultipleViewerSubjectNode.Instance.CurrentROISetID.Set(
				ROIRepository.ROISetID_ConfocalROIScan);
			SubjectManager.Update();
		}

		public void Dispose()
		{
			if (scanButtonsDisableAndHide != null)
			{
				scanButtonsDisableAndHide.Dispose();
			}
			roiValidator.Dispose();
			// Clearing these repository sets removes the cloned quantification ROIs and scan ROIs,
			// so they do not linger after the wizard is closed.
			quantyROISet.Clear();
			scanROISet.Clear();

			calcFRAP.Dispose();
		}

		private static void CheckBleachROISet()
		{
			Debug.WriteLine("FRAPLogic.CheckBleachROISet obsolete");
		}

		/// <summary>
		/// Any exception is only traced by the single catch, so a failure in one branch also skips
		/// every branch after it for that update.
		/// </summary>
		private void OnUpdateROIValidator(object sender, EventArgs e)
		{
			try
			{
				CheckBleachROISet();

				// The step is read once and shared by both the block-ID branch and the step branch
				// below.
				EFRAPStep currentFRAPStep = (EFRAPStep) ServerStateNode_Root.Instance.Acquire.FRAP.CurrentFRAPStep.Value;
				if(roiValidator.HasEntryChanged(
					ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID))
				{
					uint blockID = ServerStateNode_Root.Instance.Acquire.ATL.CurrentRunningBlockID.Value;

					bool isSmallVersion = ServerStateNode_Root.Instance.Acquire.FRAP.IsSmallVersion.Value;
					
					// The quantification set is emptied and rebuilt only when the block ID has
					// changed to 0 during the bleaching step; any other combination leaves it
					// untouched.
					if(blockID == 0 && currentFRAPStep == EFRAPStep.EFRAP_STEP_BLEACHING)
					{
						quantyROISet.Clear();
					
						EFrapBleachMode bleachModeForCalc = (EFrapBleachMode) ServerStateNode_Root.Instance.Acquire.FRAP.UseBleachMode.Value;

						// Manual and manual-plus-auto modes clone the same way. The small version
						// clones single-square ROIs as rectangles. Otherwise scan ROIs are cloned,
						// falling back to manipulation ROIs when there are none; if both sets are
						// empty, quantyROISet stays empty.
						if (bleachModeForCalc == EFrapBleachMode.EFRAP_BLEACH_MODE_MANUAL || 
							bleachModeForCalc == EFrapBleachMode.EFRAP_BLEACH_MODE_MANUAL_AND_AUTO)
						{
							if (isSmallVersion)
							{//clone bleached roiset for setting fix distance between ROIs
                                foreach (CommonDataStructures.ROIs.SingleROI roi in smallBleachROISet)
                                {
									// A clone that is not a SingleROI is skipped.
									SingleROI clonedROI = roi.Clone() as SingleROI;

									if (clonedROI != null)
									{
										clonedROI.ROIType = TaldeVel.EROIType.EROIType_Rectangle;
										quantyROISet.Add(clonedROI);
									}
								}
							}
							else
							{
								//clone scan roiset for manual calc mode
								if (scanROISet.Count > 0)
								{
                                    foreach (CommonDataStructures.ROIs.SingleROI roi in scanROISet)
                                    {
										quantyROISet.Add(roi.Clone() as CommonDataStructures.ROIs.ROI);
									}
								}
								else
								{//if there is no ROI, clone fixed ROI for manual calc mode
                                    if (manipulationROISet.Count > 0)
                                    {
                                        foreach (CommonDataStructures.ROIs.SingleROI roi in manipulationROISet)
                                        {
                                            quantyROISet.Add(roi.Clone() as CommonDataStructures.ROIs.ROI);
                                        }
                                    }
								}
							}
						}
						else if (bleachModeForCalc == EFrapBleachMode.EFRAP_BLEACH_MODE_FIX_ROI)
						{//clone fix ROIs for calc
							
							// In fixed-ROI mode, each SingleROI in the bleach set becomes a tiny
							// closed ellipse centred on its translation, and other entries are
							// skipped. Bleach modes not handled here leave the set empty after the
							// clear.
							foreach(ROI roi in bleachROISet)
							{
								SingleROI sroi = roi as SingleROI;

								if(sroi != null)
								{
									SingleROI clonedROI = new SingleROI(
										EROIType.EROIType_Ellipse_Shaped_Point,
										EROIAction.EROIAction_All,
										bleachROISet.ROITransformType);

									PointF trans = sroi.Transformation.Translation;
									PointF[] newPoints = new PointF[100];
									for (int i = 0; i < 100; i++)
									{
										// Dividing by 99 rather than 100 makes i=0 give theta 0
										// and i=99 give 2π. The last vertex therefore repeats the
										// first, closing the ring. For example, i=0 lands at
										// (trans.X+0.0000005, trans.Y).
										double theta = i * 2 * Math.PI / 99;
										newPoints[i].X = trans.X + 0.0000005f * (float)Math.Cos(theta);
										newPoints[i].Y = trans.Y + 0.0000005f * (float)Math.Sin(theta);
									}
									clonedROI.Vertices = newPoints;
									quantyROISet.Add(clonedROI);
									// The name and colour of the source ROI carry over to the
									// generated ellipse.
									clonedROI.Name = sroi.Name;
									clonedROI.ROIColor = sroi.ROIColor;
								}
							}
						}
					}
				}

				if(roiValidator.HasEntryChanged(ServerStateNode_Root.Instance.Acquire.FRAP.CurrentFRAPStep))
				{
					// Capture is hidden in both the finished and bleaching steps; Live and
					// BestFocus are hidden only while bleaching.
					scanButtonsDisableAndHide.Capture.Hide = (currentFRAPStep == EFRAPStep.EFRAP_STEP_FINISHED) ||
						(currentFRAPStep == EFRAPStep.EFRAP_STEP_BLEACHING);
					scanButtonsDisableAndHide.Live.Hide = (currentFRAPStep == EFRAPStep.EFRAP_STEP_BLEACHING);
					scanButtonsDisableAndHide.BestFocus.Hide = (currentFRAPStep == EFRAPStep.EFRAP_STEP_BLEACHING);

					bool isSmallVersion = ServerStateNode_Root.Instance.Acquire.FRAP.IsSmallVersion.Value;

					Command_ChangeROISetVisibility cmdShowHideROI = new Command_ChangeROISetVisibility();
					cmdShowHideROI.ROISetID = ROIRepository.ROISetID_ConfocalROIScan;
					// The confocal scan ROI set is visible only in the pre-bleach step of the full
					// version; the small version always hides it.
					cmdShowHideROI.bShow  = (currentFRAPStep == EFRAPStep.EFRAP_STEP_SCAN_PRE_BLEACH) && !isSmallVersion;
					cmdShowHideROI.PostDo();
	
					// In the small version the viewer is pointed at the single-square set. That
					// set is added only in the pre-bleach step and removed in every other step,
					// and the FRAP target is on only in the noise and pre-bleach steps.
					if(isSmallVersion)
					{
						//small version always shows single ROI
                        ViewerSubjectNode view = MultipleViewerSubjectNode.Instance;
                        view.CurrentROISetID.Set(ROIRepository.ROISetID_SingleSquareROI);

						//always add single square roi but show here
						if(currentFRAPStep == EFRAPStep.EFRAP_STEP_SCAN_PRE_BLEACH)
						{
							Command_AddROISet cmdAddROIs = new Command_AddROISet();
							cmdAddROIs.ROISetID = ROIRepository.ROISetID_SingleSquareROI;
							cmdAddROIs.Do();
						}
						else
						{
							Command_RemoveROISet cmdRemoveROI = new Command_RemoveROISet();
							cmdRemoveROI.ROISetID = ROIRepository.ROISetID_SingleSquareROI;
							cmdRemoveROI.Do();
						}

						//turn on and off FRAP Target
						if(currentFRAPStep == EFRAPStep.EFRAP_STEP_SCAN_NOISE || currentFRAPStep == EFRAPStep.EFRAP_STEP_SCAN_PRE_BLEACH)
						{
							GUISubjectNode.Instance.IsFRAPtargetEnabled.Set(true);
							MultipleViewerSubjectNode.Instance.IsFRAPtargetActive.Set(true);
						}
						else
						{
							GUISubjectNode.Instance.IsFRAPtargetEnabled.Set(false);
							MultipleViewerSubjectNode.Instance.IsFRAPtargetActive.Set(false);
						}
					}
					
					// On finishing, quantification switches to the ROI intensity tool with LSM
					// type. If the selected element is not ID 0 or 1 and is not a collection,
					// selection moves to its parent when that parent is a collection.
					if(currentFRAPStep == EFRAPStep.EFRAP_STEP_FINISHED)
					{
						//change ROI Set
						QuanificationLogic.Instance.QuantifyEntries.CurrentIntensityTool.Set(
							EQuantifyIntensityToolType.EQUANTIFY_INTENSITY_TOOL_ROI);
						
						QuanificationLogic.Instance.QuantifyEntries.QuantificationType.Set(
							EQuantification.EQUANTIFICATION_LSM);

						//set exp node for quantify
						int selectedElementID = ExpTreeSubjectNode.Instance.SelectedElementID.Value;
						if(selectedElementID != 0 &&
							selectedElementID != 1)
						{
							DMObject selectedElement = DataManager.GetElement(selectedElementID);
							if(!(selectedElement is DMCollection))
							{
								DMObject parentElement = selectedElement.GetParentElement();
								if(parentElement is DMCollection)
								{
									ExpTreeSubjectNode.Instance.SelectedElementID.Set(parentElement.ElementID);
								}
							}
						}
					}

					// Entering pre-bleach in the small version refits the single-square ROI to the
					// current image.
					if(currentFRAPStep == EFRAPStep.EFRAP_STEP_SCAN_PRE_BLEACH)
					{
						if(isSmallVersion)
						{
							AdjustROIForSmallVersion();//zoom ROI if necessary
						}
					}
				}

				// This runs in either version, and AdjustROIForSmallVersion itself returns early
				// unless the small version is active.
				if(roiValidator.HasEntryChanged(ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_SingleSquareROI).SubjectEntry))
				{
					AdjustROIForSmallVersion();//zoom ROI if necessary
				}
			}
			catch (Exception exp)
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write(exp);
				tracer.Trace();
			}
		}

		/// <summary>
		/// Finds the zoom at which the first single-square ROI would fill the current image, and
		/// clamps it to [ZoomMin, ZoomMax]. If clamping changed it, the ROI is rescaled. The ROI is
		/// then always moved to the image-area centre and the subjects are updated. It returns
		/// early unless in the small version with a DMImage current and a non-empty set.
		/// </summary>
		private void AdjustROIForSmallVersion()
		{
			bool isSmallVersion = ServerStateNode_Root.Instance.Acquire.FRAP.IsSmallVersion.Value;
			if(!isSmallVersion)
				return;

			DMObject curImageObject = DataManager.GetElement(MultipleViewerSubjectNode.Instance.CurrentImageID.Value);
			if(!(curImageObject is DMImage) || smallBleachROISet.Count <= 0)
				return;

			DMImage curImage = curImageObject as DMImage;
            double zoomFactor = ServerStateNode_Root.Instance.Confocal.ScanningParameter.Zoom.Value;
            double zoomFactorMax = ServerStateNode_Root.Instance.Confocal.ScanningParameter.ZoomMax.Value;
            double zoomFactorMin = ServerStateNode_Root.Instance.Confocal.ScanningParameter.ZoomMin.Value;

			DMImageDescription description = curImage.GetImageDescription();
			// The ratio is N/(N-1) per axis; for example, N=512 gives 512/511 ≈ 1.00196, which
			// widens the image area slightly beyond Length.
			float fImagePixelSizeResolution = 
				((float)description.GetDimDescription(0).NumberOfElements)/(description.GetDimDescription(0).NumberOfElements - 1);
			float fImagePixelSizeResolution2 = 
				((float)description.GetDimDescription(1).NumberOfElements)/(description.GetDimDescription(1).NumberOfElements - 1);
			RectangleF imageArea = new RectangleF(
				(float)(-description.GetDimDescription(0).Origin - description.GetDimDescription(0).Length/2),
				(float)(description.GetDimDescription(1).Origin - description.GetDimDescription(1).Length/2),
				(float)(description.GetDimDescription(0).Length) * fImagePixelSizeResolution,
				(float)(description.GetDimDescription(1).Length) * fImagePixelSizeResolution2);

			ROI roi = (ROI) smallBleachROISet[0];

			ROIBounds oldBounds = roi.TransformedBounds;
			RectangleF oldRect = oldBounds.BoundingRect;
			float fROIWidth = oldRect.Width;
			float fROIHight = roi.TransformedBounds.BoundingRect.Height;

			// get zoomfack
			double tempZoomFact1 = zoomFactor;
			// For example, an axis length of 100, ROI width 25 and zoom 2 give 100/25*2 = 8. A
			// zero width keeps the current zoom.
			if (fROIWidth != 0)
			{
				tempZoomFact1 = ((double)description.GetDimDescription(0).Length / fROIWidth) * zoomFactor;
			}

			double tempZoomFact2 = zoomFactor; // init
			if (fROIHight != 0)
				tempZoomFact2 = ((double)description.GetDimDescription(1).Length / fROIHight) * zoomFactor;
			
			// The smaller positive candidate wins. For example, 8 and 4 give 4. If neither
			// candidate is positive, the factor stays 1.
			double newPixelZoomFactor = 1;

			if ((tempZoomFact1 < tempZoomFact2) && (tempZoomFact1 > 0))
				newPixelZoomFactor = tempZoomFact1;

			if ((tempZoomFact1 >= tempZoomFact2) && (tempZoomFact2 > 0))
				newPixelZoomFactor = tempZoomFact2;

			// range control
			double limitedZoomFactor = newPixelZoomFactor;
			// For example, a computed 8 with ZoomMax 6 is limited to 6.
			if (limitedZoomFactor < zoomFactorMin)
				limitedZoomFactor = zoomFactorMin;

			if (limitedZoomFactor > zoomFactorMax)
				limitedZoomFactor = zoomFactorMax;

			// For example, limited 6 over computed 8 times width 25 gives 18.75.
			float fNewROIWidth  = (float) ((limitedZoomFactor/newPixelZoomFactor)*fROIWidth);
			float fNewROIHeight = (float) ((limitedZoomFactor/newPixelZoomFactor)*fROIHight);

			// get new tsf values
			ROITransformation newRoiTrans = roi.Transformation;
			if (limitedZoomFactor != newPixelZoomFactor)
			{
				// Scale grows by old width over new width, equal to computed over limited zoom;
				// for example, 25/18.75 ≈ 1.333. This happens only when clamping occurred.
				newRoiTrans.Scaling.XScale = newRoiTrans.Scaling.XScale * (fROIWidth/fNewROIWidth);
				newRoiTrans.Scaling.YScale = newRoiTrans.Scaling.YScale * (fROIHight/fNewROIHeight);
			}

			// translation values need to be the same!
			newRoiTrans.Translation = new PointF(
				imageArea.X + imageArea.Width/2, imageArea.Y + imageArea.Height/2);

			//apply new tsf values
			roi.Transformation = newRoiTrans;

			// Runs after the changed transformation has been written back to the ROI.
			SubjectManager.Update();
		}
	}
}
