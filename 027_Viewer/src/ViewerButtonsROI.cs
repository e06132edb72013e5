/*
 * A toolbar of ROI and annotation buttons for an image viewer that is kept in step with shared GUI
 * subject state in both directions. Clicking a button writes a new ROI mode or bumps a command
 * counter on the ROI-buttons subject node, then publishes through SubjectManager. The observer
 * built in CreateObserver watches that node and the viewer node, and OnUpdateObserver reacts by
 * checking the matching button or by rebuilding the whole toolbar in UpdateButtons. Which buttons
 * appear depends on the current image's first dimension unit and on the ROI types and actions of
 * the current ROI set. The constructor fixes the order: subject nodes are stored first, then
 * handlers are wired, the toolbar is built, and only then is the observer created.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using CommonDataStructures;
using CommonDataStructures.ROIs;
using CommonDataStructures.Attachments;
using TaldeVel;
using VelmeTro.GUI;
using VelmeTro.SubControls;
using SoftwarePatterns;
using ImageConversion;
using GUISubject;

namespace Viewer
{
	/// <summary>
	/// Inherits the button controls (BtnRoiEdit, BtnAnnArrow and so on), the toolbar, the button
	/// events, SetButtonChecked and the Add...Button helpers from LMSROIButtons; this class only
	/// decides which buttons to show and maps clicks to subject values.
	/// </summary>
	public class ViewerButtonsROI : LMSROIButtons
	{

        /// <summary>
        /// Sub-node holding CurrentRoiAction and the erase, group, ungroup and select-all command
        /// counters that the click handlers write.
        /// </summary>
        protected GUISubject.SubjectNodes.ViewerButtonsROISubjectNode m_RoiButtonsSubjectNode;
        /// <summary>
        /// Viewer node read for the current image ID, the foreground and background ROI set IDs and
        /// the active sets; its RoiButtons child fills the field above.
        /// </summary>
        protected GUISubject.SubjectNodes.ViewerSubjectNode m_ViewerSubject;
		/// <summary>
		/// ROI type flags of the set used in the last UpdateButtons build; OnUpdateObserver only
		/// rebuilds when the current set's type differs from this.
		/// </summary>
		protected EROIType m_LastROISetROIType;
		/// <summary>
		/// The ROI set whose SubjectEntry is currently registered with the observer, so edits to
		/// that set's content also reach OnUpdateObserver; null when CurrentROISetID is 0 or
		/// unknown to the repository.
		/// </summary>
		private ROISet m_CurrentROISet;
        
        /// <summary>
        /// Created after the first toolbar build, so it is still null while the constructor's
        /// UpdateButtons call runs.
        /// </summary>
        private SoftwarePatterns.IObserver m_Observer;

		/// <summary>
		/// Both fields must be set before UpdateButtons, which reads CurrentImageID and the ROI set
		/// IDs from them.
		/// </summary>
		public ViewerButtonsROI(GUISubject.SubjectNodes.ViewerSubjectNode subjectNode) : base()
		{
            m_RoiButtonsSubjectNode = subjectNode.RoiButtons;
            m_ViewerSubject = subjectNode;
			InstallROIButtonEvents();
            UpdateButtons();
			CreateObserver();
        }

        /// <summary>
        /// The observer is disposed before the base control so no subject update arrives at a
        /// half-disposed toolbar.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			if (m_Observer != null)
				m_Observer.Dispose();
            
            base.Dispose(disposing);
        }

		/// <summary>
		/// Connects every base-class button event to its handler; each event is subscribed exactly
		/// once, here from the constructor.
		/// </summary>
		private void InstallROIButtonEvents()
		{
			this.EditBtnEvent        += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_EditBtnEvent);
			this.SelectAllBtnEvent   += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_SelectAllBtnEvent);
			this.EraseBtnEvent       += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_EraseBtnEvent);
			this.GroupBtnEvent       += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_GroupBtnEvent);
			this.UngroupBtnEvent     += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_UngroupBtnEvent);
                
			this.EllipsisBtnEvent    += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_EllipsisBtnEvent);
			this.RectBtnEvent        += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_RectBtnEvent);
            this.SquareBtnEvent      += new LMSROIButtons.BtnEventhandler(this.ViewerButtonsROI_SquareBtnEvent);
			this.PointBtnEvent       += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_PointBtnEvent);
			this.LineBtnEvent        += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_LineBtnEvent);
			this.ScalebarBtnEvent    += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_ScalebarBtnEvent);
			this.RangeBtnEvent       += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_RangeBtnEvent);
			this.PolygonBtnEvent     += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_PolygonBtnEvent);
			this.PolylineBtnEvent    += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_PolylineBtnEvent);
			this.CrossHairBtnEvent   += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_CrossHairBtnEvent);
			this.ArrowBtnEvent       += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_ArrowBtnEvent);
			this.TextBtnEvent        += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_TextBtnEvent);
			this.AcceptBtnEvent      += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_AcceptBtnEvent);
			this.DateBtnEvent        += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_DateBtnEvent);
			this.DistanceBtnEvent    += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_DistanceBtnEvent);
      		this.RestoreBtnEvent     += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_RestoreBtnEvent);
      		this.CounterBtnEvent     += new LMSROIButtons.BtnEventhandler(this.m_RoiButtons_CountBtnEvent);
		}

        /// <summary>
        /// Same pattern as every create-mode handler below: a checked button selects its mode, an
        /// unchecked one resets to eNone, and SubjectManager.Update publishes the change to the
        /// other registered observers.
        /// </summary>
        private void ViewerButtonsROI_SquareBtnEvent(object sender, ROIButtonEventArgs e)
        {
            if (this.BtnRoiSquare.CheckState == true)
            {
                this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eCreateSquare);
            }
            else
            {
                this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eNone);
            }

            SubjectManager.Update(m_Observer);

        }

        /// <summary>
        /// Registers the mode and command entries plus the viewer's set, background set, active-set
        /// and image entries, so any change to them calls OnUpdateObserver.
        /// </summary>
        public void CreateObserver()
        {
            m_Observer = SubjectManager.CreateObserver("ViewerButtonsChannel");
            m_Observer.UpdateEvent += new ObserverUpdateHandler(this.OnUpdateObserver);

            m_Observer.Register(m_RoiButtonsSubjectNode.CurrentRoiAction);
            m_Observer.Register(m_RoiButtonsSubjectNode.EraseRoiCommand);
			m_Observer.Register(m_RoiButtonsSubjectNode.GroupRoiCommand);
			m_Observer.Register(m_RoiButtonsSubjectNode.UngroupRoiCommand);

            m_Observer.Register(m_ViewerSubject.CurrentROISetID);
            m_Observer.Register(m_ViewerSubject.CurrentBGROISetID);
            m_Observer.Register(m_ViewerSubject.ActiveROISets);
            m_Observer.Register(m_ViewerSubject.CurrentImageID);
        }

        /// <summary>
        /// Two independent steps: first sync button checks or rebuild on image change, then track
        /// the current ROI set and decide whether its type change needs a rebuild.
        /// </summary>
        private void OnUpdateObserver(object sender, EventArgs e)
        {
            // An image change wins over a mode change because of the else-if: the rebuild ends by
            // checking Edit (or CrossHair), so syncing the mode separately would be overwritten.
            if (m_Observer.HasEntryChanged(m_ViewerSubject.CurrentImageID) == true)
            {
                UpdateButtons();

            }
            else if (m_Observer.HasEntryChanged(m_RoiButtonsSubjectNode.CurrentRoiAction) == true)
            {
                // Mirrors a mode set elsewhere onto the buttons. eNone, eCreateCrossHair and
                // eCreateRange have no case, so for them the current checked button stays as it
                // is.
                GUISubject.Enums.EViewerROIMode eROIMode = (GUISubject.Enums.EViewerROIMode)m_RoiButtonsSubjectNode.CurrentRoiAction.Get();
                switch (eROIMode)
                {
                    case GUISubject.Enums.EViewerROIMode.eEdit:
                        this.SetButtonChecked(this.BtnRoiEdit);
                        break;
                    case GUISubject.Enums.EViewerROIMode.eCreatePoint:
                        this.SetButtonChecked(this.BtnRoiPoint);
                        break;
                    case GUISubject.Enums.EViewerROIMode.eCreateLine:
                        this.SetButtonChecked(this.BtnRoiLine);
                        break;
                    case GUISubject.Enums.EViewerROIMode.eCreateScaleBar:
                        this.SetButtonChecked(this.BtnRoiScalebar);
                        break;
                    case GUISubject.Enums.EViewerROIMode.eCreatePolyline:
                        this.SetButtonChecked(this.BtnRoiPolyline);
                        break;
                    case GUISubject.Enums.EViewerROIMode.eCreatePolygon:
                        this.SetButtonChecked(this.BtnRoiPolygon);
                        break;
                    case GUISubject.Enums.EViewerROIMode.eCreateEllipse:
                        this.SetButtonChecked(this.BtnRoiEllipsis);
                        break;
                    case GUISubject.Enums.EViewerROIMode.eCreateRectangle:
                        this.SetButtonChecked(this.BtnRoiRect);
                        break;
                    case GUISubject.Enums.EViewerROIMode.eCreateSquare:
                        this.SetButtonChecked(this.BtnRoiSquare);
                        break;
                    case GUISubject.Enums.EViewerROIMode.eCreateArrow:
                        this.SetButtonChecked(this.BtnAnnArrow);
                        break;
                    case GUISubject.Enums.EViewerROIMode.eCreateText:
                        this.SetButtonChecked(this.BtnAnnText);
                        break;
                    case GUISubject.Enums.EViewerROIMode.eCreateDate:
                        this.SetButtonChecked(this.BtnAnnDate);
                        break;
                    case GUISubject.Enums.EViewerROIMode.eCreateDistanceLine:
                        this.SetButtonChecked(this.BtnAnnDistance);
                        break;
                    case GUISubject.Enums.EViewerROIMode.eCreateCount:
                        this.SetButtonChecked(this.BtnAnnCounter);
                        break;
                }
            }


			// When the current set ID changes, the old set's entry is unregistered and the new one
			// registered, so at most one set entry is watched at a time.
			if (m_Observer.HasEntryChanged(m_ViewerSubject.CurrentROISetID) == true)
            {
                ulong currentROIID = (ulong)m_ViewerSubject.CurrentROISetID.Get();

				if (m_CurrentROISet != null)
				{
					m_Observer.UnRegister(m_CurrentROISet.SubjectEntry);
				}

				m_CurrentROISet = null;

				// ID 0 means no set; the repository is not queried and m_CurrentROISet stays null.
				if (currentROIID != 0)
				{
					m_CurrentROISet = ROIRepository.Instance.GetROISet(currentROIID);
				}

				if (m_CurrentROISet != null)
				{
					m_Observer.Register(m_CurrentROISet.SubjectEntry);
				}
            }

			// The rebuild fires when the watched set's content, the current or background set ID,
			// or the active sets changed, but only if the ROI type actually differs from the last
			// build.
			bool updateToolBar = false;
		    // Stays 0 when no set is tracked, so then a rebuild happens only if the last build
		    // recorded a non-zero type.
		    EROIType valueToCompare = 0;

		    if (m_CurrentROISet != null)
		    {
		        updateToolBar    |= m_Observer.HasEntryChanged(m_CurrentROISet.SubjectEntry);
		        valueToCompare = m_CurrentROISet.ROIType;
		    }

			updateToolBar      |= m_Observer.HasEntryChanged(m_ViewerSubject.CurrentROISetID);
			updateToolBar      |= m_Observer.HasEntryChanged(m_ViewerSubject.ActiveROISets);
			updateToolBar      |= m_Observer.HasEntryChanged(m_ViewerSubject.CurrentBGROISetID);

			// Example: switching from one set to another whose ROIType equals m_LastROISetROIType
			// gives true & false = false, so the toolbar keeps its buttons despite the ID change.
			updateToolBar      &= (valueToCompare != m_LastROISetROIType);

			if (updateToolBar == true)
			{
				UpdateButtons();
			}
        }

		/// <summary>
		/// Edit follows the same checked/unchecked pattern as the create modes; the mode value
		/// eEdit is what OnUpdateObserver maps back to BtnRoiEdit.
		/// </summary>
		private void m_RoiButtons_EditBtnEvent(object sender, ROIButtonEventArgs e)
		{
            if (this.BtnRoiEdit.CheckState == true)
            {
                this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eEdit);
            }
            else
            {
                this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eNone);
            }

			SubjectManager.Update(m_Observer);
		}

		/// <summary>
		/// Commands are counters rather than flags: incrementing, for example 3 to 4, always
		/// changes the stored value, so watchers of EraseRoiCommand see a change on every click,
		/// even repeated ones.
		/// </summary>
		private void m_RoiButtons_EraseBtnEvent(object sender, ROIButtonEventArgs e)
		{
			int eraseROICommand = (int)this.m_RoiButtonsSubjectNode.EraseRoiCommand.Get();
			eraseROICommand++;
			this.m_RoiButtonsSubjectNode.EraseRoiCommand.Set(eraseROICommand);

			SubjectManager.Update(m_Observer);
		}

		/// <summary>
		/// Same counter scheme as erase, on GroupRoiCommand.
		/// </summary>
		private void m_RoiButtons_GroupBtnEvent(object sender, ROIButtonEventArgs e)
		{
			int groupROICommand = (int)this.m_RoiButtonsSubjectNode.GroupRoiCommand.Get();
			groupROICommand++;
			this.m_RoiButtonsSubjectNode.GroupRoiCommand.Set(groupROICommand);

			SubjectManager.Update(m_Observer);
		}

		/// <summary>
		/// Same counter scheme; SelectAllRoiCommand is not registered with this class's own
		/// observer, so only other observers react to it.
		/// </summary>
		private void m_RoiButtons_SelectAllBtnEvent(object sender, ROIButtonEventArgs e)
		{
			int selectAllRoiCommand = (int)this.m_RoiButtonsSubjectNode.SelectAllRoiCommand.Get();
			selectAllRoiCommand++;
			this.m_RoiButtonsSubjectNode.SelectAllRoiCommand.Set(selectAllRoiCommand);

			SubjectManager.Update(m_Observer);
		}

		/// <summary>
		/// Same counter scheme, on UngroupRoiCommand.
		/// </summary>
		private void m_RoiButtons_UngroupBtnEvent(object sender, ROIButtonEventArgs e)
		{
			int ungroupROICommand = (int)this.m_RoiButtonsSubjectNode.UngroupRoiCommand.Get();
			ungroupROICommand++;
			this.m_RoiButtonsSubjectNode.UngroupRoiCommand.Set(ungroupROICommand);

			SubjectManager.Update(m_Observer);
		}

		/// <summary>
		/// Create-ellipse mode when checked, eNone otherwise.
		/// </summary>
		private void m_RoiButtons_EllipsisBtnEvent(object sender, ROIButtonEventArgs e)
		{
            if (this.BtnRoiEllipsis.CheckState == true)
            {
				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eCreateEllipse);
            }
            else
            {
                this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eNone);
            }

			SubjectManager.Update(m_Observer);
		}

		/// <summary>
		/// Create-crosshair mode when checked; OnUpdateObserver has no case for this mode, so only
		/// this handler and UpdateButtons check BtnRoiCrossHair.
		/// </summary>
		private void m_RoiButtons_CrossHairBtnEvent(object sender, ROIButtonEventArgs e)
		{
            if (this.BtnRoiCrossHair.CheckState == true)
            {
                this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eCreateCrossHair);
            }
            else
            {
                this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eNone);
            }

			SubjectManager.Update(m_Observer);
		}

		/// <summary>
		/// Create-rectangle mode when checked, eNone otherwise.
		/// </summary>
		private void m_RoiButtons_RectBtnEvent(object sender, ROIButtonEventArgs e)
		{
            if (this.BtnRoiRect.CheckState == true)
            {
				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eCreateRectangle);
            }
            else
            {
                this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eNone);
            }

			SubjectManager.Update(m_Observer);
		}

		/// <summary>
		/// Create-point mode when checked, eNone otherwise.
		/// </summary>
		private void m_RoiButtons_PointBtnEvent(object sender, ROIButtonEventArgs e)
		{
            if (this.BtnRoiPoint.CheckState == true)
            {
				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eCreatePoint);
            }
            else
            {
                this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eNone);
            }

			SubjectManager.Update(m_Observer);
		}

		/// <summary>
		/// Create-line mode when checked, eNone otherwise.
		/// </summary>
		private void m_RoiButtons_LineBtnEvent(object sender, ROIButtonEventArgs e)
		{
            if (this.BtnRoiLine.CheckState == true)
            {
				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eCreateLine);
            }
            else
            {
                this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eNone);
            }

			SubjectManager.Update(m_Observer);
		}

		/// <summary>
		/// Create-arrow annotation mode when checked, eNone otherwise.
		/// </summary>
		private void m_RoiButtons_ArrowBtnEvent(object sender, ROIButtonEventArgs e)
		{
 			if (this.BtnAnnArrow.CheckState == true)
 			{
				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eCreateArrow);
 			}
 			else
 			{
 				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eNone);
 			}

			SubjectManager.Update(m_Observer);
		}
		
		/// <summary>
		/// Create-text annotation mode when checked, eNone otherwise.
		/// </summary>
		private void m_RoiButtons_TextBtnEvent(object sender, ROIButtonEventArgs e)
		{
 			if (this.BtnAnnText.CheckState == true)
 			{
				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eCreateText);
 			}
 			else
 			{
 				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eNone);
 			}

			SubjectManager.Update(m_Observer);
		}

		/// <summary>
		/// Besides selecting the count mode, checking resets the shared AnnotationCountValue to 1
		/// so numbering starts fresh; unchecking leaves the count untouched.
		/// </summary>
		private void m_RoiButtons_CountBtnEvent(object sender, ROIButtonEventArgs e)
		{
			if (this.BtnAnnCounter.CheckState == true)
			{
				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eCreateCount);
				GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationCountValue.Set(1u);
			}
			else
			{
				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eNone);
			}

			SubjectManager.Update(m_Observer);
		}

		/// <summary>
		/// Create-date annotation mode when checked, eNone otherwise.
		/// </summary>
		private void m_RoiButtons_DateBtnEvent(object sender, ROIButtonEventArgs e)
		{
			if (this.BtnAnnDate.CheckState == true)
			{
				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eCreateDate);
			}
			else
			{
				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eNone);
			}


			SubjectManager.Update(m_Observer);
		}

		/// <summary>
		/// Create-scale-bar mode when checked, eNone otherwise.
		/// </summary>
		private void m_RoiButtons_ScalebarBtnEvent(object sender, ROIButtonEventArgs e)
		{
			if (this.BtnRoiScalebar.CheckState == true)
			{
				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eCreateScaleBar);
			}
			else
			{
				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eNone);
			}


			SubjectManager.Update(m_Observer);

		}

		/// <summary>
		/// Create-range mode when checked; like crosshair it has no case in OnUpdateObserver.
		/// </summary>
		private void m_RoiButtons_RangeBtnEvent(object sender, ROIButtonEventArgs e)
		{
			if (this.BtnRoiRange.CheckState == true)
			{
				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eCreateRange);
			}
			else
			{
				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eNone);
			}

			SubjectManager.Update(m_Observer);
		}

    	/// <summary>
    	/// Create-distance-line mode when checked, eNone otherwise.
    	/// </summary>
    	private void m_RoiButtons_DistanceBtnEvent(object sender, ROIButtonEventArgs e)
		{
			if (this.BtnAnnDistance.CheckState == true)
			{
				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eCreateDistanceLine);
			}
			else
			{
				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eNone);
			}
			SubjectManager.Update(m_Observer);
		}

		/// <summary>
		/// Create-polygon mode when checked, eNone otherwise.
		/// </summary>
		private void m_RoiButtons_PolygonBtnEvent(object sender, ROIButtonEventArgs e)
		{
            if (this.BtnRoiPolygon.CheckState == true)
            {
				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eCreatePolygon);
            }
            else
            {
                this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eNone);
            }

			SubjectManager.Update(m_Observer);
		}

		/// <summary>
		/// Create-polyline mode when checked, eNone otherwise.
		/// </summary>
		private void m_RoiButtons_PolylineBtnEvent(object sender, ROIButtonEventArgs e)
		{
            if (this.BtnRoiPolyline.CheckState == true)
            {
				this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eCreatePolyline);
            }
            else
            {
                this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eNone);
            }

			SubjectManager.Update(m_Observer);

		}


		/// <summary>
		/// Looks up the set named by CurrentROISetID itself, not the scale-bar fallback that
		/// UpdateButtons may use, so when that ID has no set every type test returns false.
		/// Example: ROIType Point|Line with type Line gives a non-zero AND, so true.
		/// </summary>
		private bool IsROITypeActive(EROIType type)
		{
            bool proceed = false;
            
            ulong currentROIID = (ulong)m_ViewerSubject.CurrentROISetID.Get();

            ROISet roiSet = ROIRepository.Instance.GetROISet(currentROIID);

			if (roiSet != null && (roiSet.ROIType & type) != 0)
			{
				proceed = true;
			}

			return proceed;
		}


 		/// <summary>
 		/// Stores the annotation set as an attachment on the image selected in the experiment tree;
 		/// it does nothing unless the current set is the annotation set.
 		/// </summary>
 		private void m_RoiButtons_AcceptBtnEvent(object sender, ROIButtonEventArgs e)
		{
			if (this.BtnAnnAccept.CheckState == true)
			{
				ulong currentROIID = (ulong)m_ViewerSubject.CurrentROISetID.Get();

				AnnotationsAttachment tempAnnotation = new AnnotationsAttachment();

				if (currentROIID == ROIRepository.ROISetID_Annotation)
 				{
 					ROISet roiAnnoSet = ROIRepository.Instance.GetROISet(currentROIID);
 
 					if (roiAnnoSet != null && roiAnnoSet.Count > 0)
					{
						// The ROIs are copied into a new list, so the attachment holds its own
						// list rather than the set.
						ArrayList rois = new ArrayList();
 
 						// add all old ROIs to the ROIArray
 						for (int index = 0; index < roiAnnoSet.Count; ++index)
 						{
 							rois.Add(roiAnnoSet[index]);
 						}
 
 						tempAnnotation.AnnotationArray = rois;
 					}
 
 					// A DMException from the element lookup is only traced; dmObject stays null
 					// and the attachment step is skipped.
 					DMObject dmObject = null;

 					try
 					{
 						dmObject = GUISubject.DataManager.Instance.Factory.GetElement((int)GUISubject.ExpTreeSubjectNode.Instance.SelectedElementID.Get());
 					}
 					catch (DMException ex)
 					{
 						DebugTracer tr = new DebugTracer();
 						tr.Write(ex); 
 						tr.Trace();
 					}

 
 					if (dmObject != null && dmObject is DMImage)
 					{
						try
						{
							// Any existing annotation attachment is removed first, so an empty
							// annotation set leaves the image with no annotation attachment at
							// all, while a non-empty one replaces it.
							dmObject.RemoveAttachment("Annotations", "LAS AF");

							if (roiAnnoSet != null && roiAnnoSet.Count > 0)
							{
								// add a new annotation attachment 	
								dmObject.SetAttachment(tempAnnotation, true);
							}
						}
						catch (Exception ex)
						{
							// Failures while changing attachments are shown to the user instead of
							// being only traced.
							LMSMessageBox.Show("Could not create annotation attachment:\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
 					}
				}
			}
		}

		/// <summary>
		/// Makes the annotation set the current set on the shared viewer node and publishes to all
		/// observers, which in turn can trigger a toolbar rebuild through CurrentROISetID.
		/// </summary>
		private void m_RoiButtons_RestoreBtnEvent(object sender, ROIButtonEventArgs e)
		{
			if (this.BtnAnnRestore.CheckState == true)
			{
				ROISet roiSet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_Annotation);

                GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.CurrentROISetID.Set(roiSet.ID);
            	SubjectManager.Update();
			}
		}

		/// <summary>
		/// Rebuilds the toolbar from scratch; the order of the Add calls is the left-to-right
		/// button order. Exceptions anywhere are only traced, leaving the toolbar as far as it got.
		/// </summary>
		private void UpdateButtons()
		{
			try
			{
				ulong currentROIID = (ulong)m_ViewerSubject.CurrentROISetID.Get();
                ulong currentBgroiID = (ulong)m_ViewerSubject.CurrentBGROISetID.Get();

				// The toolbar is hidden and emptied before any check, so an early return leaves it
				// hidden with no buttons.
				Hide();
				this.ClearAll();

			    DMImage dmImage = DataManager.RetrieveImage((int)m_ViewerSubject.CurrentImageID.Get());

                if (dmImage == null)
                {
                    return;
                }
                
                // Buttons are offered only when the first dimension's unit compares equal to "m";
                // any other unit ends the build with an empty toolbar.
                const string cmLabel = "m";
                if(dmImage.GetImageDescription().GetDimDescription(0).Unit.CompareTo(cmLabel) != 0)
			    {
			        return;
			    }

                ArrayList buttonList = new ArrayList();

				ROISet roiSet = ROIRepository.Instance.GetROISet(currentROIID);
				ROISet roiSetBG = ROIRepository.Instance.GetROISet(currentBgroiID);

			    // Without a current set the scale-bar set is used to read the allowed actions,
			    // while the type checks below still go through IsROITypeActive.
			    if (roiSet == null)
			    {
			        roiSet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetIDScaleBar);
                }

			    AddEditButton(ref buttonList);

                // ROIAction is a flag set: SelectAll shows Select All, Create shows Group and
                // Modify shows Ungroup; Edit and Erase are always added.
                if ((roiSet.ROIAction & EROIAction.SelectAll) != 0)
				    AddSelectAllButton(ref buttonList);

                AddEraseButton(ref buttonList);

			    if ((roiSet.ROIAction & EROIAction.Create) != 0)
				    AddGroupButton(ref buttonList);

                if ((roiSet.ROIAction & EROIAction.Modify) != 0)
				    AddUngroupButton(ref buttonList);

                if (IsROITypeActive(EROIType.Point))
					AddPointButton(ref buttonList);
				if (IsROITypeActive(EROIType.Line))
					AddLineButton(ref buttonList);
				// The scale-bar button is offered only when the set does not already contain the
				// ScalingBar type; when it does, the distance button is offered instead, on images
				// that are not RGB.
				if (IsROITypeActive(EROIType.ScalingBar) == false && dmImage != null)
					AddScalebarButton(ref buttonList);
				if (IsROITypeActive(EROIType.Polyline))
					AddPolylineButton(ref buttonList);
                // Rectangles are not offered on the ROI-scaling set even when its type allows
                // them.
                if (IsROITypeActive(EROIType.Rect) && currentROIID != ROIRepository.ROISetID_ROIScaling)
                    AddRectangleButton(ref buttonList);
                if (IsROITypeActive(EROIType.Square))
                    AddSquareButton(ref buttonList);
                if (IsROITypeActive(EROIType.Ellipse))
                {
					AddEllipsisButton(ref buttonList);

					// The crosshair button needs all three: Ellipse type active, a CrossHair set
					// type and the crosshair set ID as the current set.
					if (((ROISet)roiSet).ROISetType.Equals(EROISetType.CrossHair) && currentROIID == ROIRepository.ROISetID_Crosshair)
					{
						AddCrossHairButton(ref buttonList);
					}
				}
				if (IsROITypeActive(EROIType.Polygon))
					AddPolygonButton(ref buttonList);
				if (IsROITypeActive(EROIType.Arrow))
					AddArrowButton(ref buttonList);
				if (IsROITypeActive(EROIType.Text))
					AddAnnTextButton(ref buttonList);
				if (IsROITypeActive(EROIType.Date))
					AddAnnDateButton(ref buttonList);
				if (IsROITypeActive(EROIType.ScalingBar) && dmImage != null && !dmImage.GetImageDescription().IsRGBImage())
					AddAnnDistanceButton(ref buttonList);
				if (IsROITypeActive(EROIType.Counter))
					AddAnnCounterButton(ref buttonList);
                // Range buttons need the Range type plus either an x-t image or the
                // ShowRangeRoiOnXY option.
                if ((IsROITypeActive(EROIType.Range) == true) 
                     && (IsImageXT() == true || GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.ShowRangeRoiOnXY.Value == true))
                        AddRangeButton(ref buttonList);

                // The ArrayList is copied into a typed array because the toolbar's AddRange takes
                // ToolBarBtn[]; each cast assumes only ToolBarBtn objects were added.
                Object[] buttonArray = buttonList.ToArray();
				ToolBarBtn[] createdButtons = new ToolBarBtn[buttonArray.GetLength(0)];

				int counter = 0;
			    foreach (object item in buttonArray)
			    {
			        createdButtons[counter] = (ToolBarBtn) item;
			        counter++;
			    }
			    m_ToolBar.Buttons.AddRange(createdButtons);
			    buttonList.Clear();

			    SetToolBarSize();

			    Show();

				// Recorded for the type comparison in OnUpdateObserver.
				if (roiSet != null)
				{
					m_LastROISetROIType = roiSet.ROIType;
				}

                // Edit is checked by default after a rebuild; the block below may move the check
                // to CrossHair.
                SetButtonChecked(this.BtnRoiEdit);

				if (m_CurrentROISet != null)
				{
                    // On the crosshair set the mode becomes crosshair creation; on any other
                    // tracked set the mode is forced to eEdit and published below.
                    if (m_CurrentROISet.ID == ROIRepository.ROISetID_Crosshair)
                    {
						m_RoiButtonsSubjectNode.CurrentRoiAction.Value = GUISubject.Enums.EViewerROIMode.eCreateCrossHair;
						this.SetButtonChecked(this.BtnRoiCrossHair);
                    }
                    else
                    {
						this.m_RoiButtonsSubjectNode.CurrentRoiAction.Set(GUISubject.Enums.EViewerROIMode.eEdit);
                        this.SetButtonChecked(this.BtnRoiEdit);
                    }
				}

				SubjectManager.Update(m_Observer);
				dmImage.Dispose();
			}
			catch (Exception ex)
			{
				DebugTracer me = new DebugTracer();
				me.Write(ex);
				me.Trace();
			}
		}

        /// <summary>
        /// True only when dimension 0 is tagged "x" and dimension 1 "t"; false when the experiment
        /// manager has no node for the current image.
        /// </summary>
        private bool IsImageXT()
        {
            DCNode node = ExperimentManager.Instance.GetNode(this.m_ViewerSubject.CurrentImageID.Value);
            if (node == null)
            {
                return false;
            }

            DMImageDescription description = node.ImageDescription;

            if (description.GetDimDescription(0).DimensionTag == "x" && description.GetDimDescription(1).DimensionTag == "t")
            {
                return true;
            }

            return false;
        }
	}
}
