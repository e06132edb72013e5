/*
 * Draws a viewer's regions of interest over an image control and sends ROI editing to one child
 * decorator at a time. Subject-entry observers drive the class. Changes to the current or
 * background ROI set, the active sets, the ROI buttons, the output image and the zoom factor
 * arrive in OnUpdateObserver. It rebuilds the graphics object list from the ROI repository,
 * recomputes the world-to-screen transformations and swaps the child decorator. A second observer
 * watches the status entries of the shown ROI sets, so edits inside them also trigger a rebuild.
 * Context menu handlers move ROI sets through the data container as XML, and paint draws the list
 * filtered by channel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CommonDataStructures;
using CommonDataStructures.LUTs;
using CommonDataStructures.ROIs;
using GUISubject;
using ImageConversion;
using ImageConversion.GraphicsObjects;
using VelmeTro.GUI;
using VelmeTro.SubControls;
using GUISubject.Enums;
using TaldeVel;
using SoftwarePatterns;

namespace Viewer.Decorator
{
	/// <summary>
	/// Owns the graphics object list, both transformations and the active child decorator. Children
	/// receive the control and either a shared transformation or a cloned snapshot of the list. The
	/// list must therefore be rebuilt before a transformation decorator is created, or the new
	/// decorator will not see the current objects.
	/// </summary>
	public class DecoratorROI : BDecorator
	{
		/// <summary>
		/// Set that creator children add new ROIs to and that the context menu works on. A value of
		/// 0 means no set, and GetCurrentViewerROISet then returns null.
		/// </summary>
		private ulong m_CurrentROISetID;
		/// <summary>
		/// Value passed to the constructor. A value of 0 makes the decorator follow the viewer's
		/// CurrentROISetID. RenewCurrentROISet restores the current ID from this after
		/// InitializeTransformationWorldCoords has reset it.
		/// </summary>
		private ulong m_InitialROISetID;
		/// <summary>
		/// Background ROI set, whose ROIs are drawn in addition to the current set. It is read from
		/// the viewer only while the viewer's IDs are followed.
		/// </summary>
		private ulong m_CurrentBGROISetID;
		/// <summary>
		/// True when the IDs come from the viewer subject. Then the drawn sets come from the active
		/// ROI set list, and the ID-change branches of OnUpdateObserver run. False draws only the
		/// current set.
		/// </summary>
		private bool m_bObserveCurrentROISetID;
		/// <summary>
		/// Watches the viewer, display and GUI subject entries; its handler is OnUpdateObserver.
		/// </summary>
		private SoftwarePatterns.IObserver m_Observer;
		/// <summary>
		/// Watches only the entries held in m_ROISetStatusEntries, so a change inside a shown ROI
		/// set leads to OnUpdateROIObserver and a rebuild.
		/// </summary>
		private SoftwarePatterns.IObserver m_ROIObserver;
		private GUISubject.SubjectNodes.ViewerDisplaySubjectNode m_DisplaySubject;
		private GUISubject.SubjectNodes.ViewerSubjectNode m_ViewerSubject;
		private bool m_isDisposed;
		/// <summary>
		/// Only one child receives mouse and paint events at a time, plus keyboard events in edit
		/// mode. The child is disposed whenever another one replaces it.
		/// </summary>
		private BDecorator m_ActiveChildDecorator;
		/// <summary>
		/// Crosshair kept alongside the active child while the background crosshair button is on;
		/// null otherwise.
		/// </summary>
		private BDecorator m_BackgroundCrossHairDecorator;
		/// <summary>
		/// Graphics objects currently drawn, one per shown and compatible ROI.
		/// RebuildGraphicsObjectList keeps the objects whose ROIs are still wanted and disposes the
		/// rest.
		/// </summary>
		private ArrayList m_GraphicsObjectList = new ArrayList();
		private ArrayList m_ChildDecoratorList = new ArrayList();
		/// <summary>
		/// Subject entries currently registered with m_ROIObserver, kept so they can be
		/// unregistered before the next group is registered.
		/// </summary>
		private ArrayList m_ROISetStatusEntries = new ArrayList();
		/// <summary>
		/// Camera ROI sizes offered by the context menu, largest first. Only sizes strictly smaller
		/// than the camera image in both directions are shown.
		/// </summary>
		private ArrayList m_ContextMenuROISizes = new ArrayList();
		private ArrayList m_OldContextMenuEntries = new ArrayList();
		private Hashtable m_BGDecoratorList = new Hashtable();
		/// <summary>
		/// Maps world coordinates of ordinary ROIs to the control. Its world rectangle is either
		/// the physical extent or pixel indices, depending on the current set.
		/// </summary>
		private CommonDataStructures.ScaleTransform m_CoordinateTransformation = new CommonDataStructures.ScaleTransform();
		/// <summary>
		/// Always holds the physical world rectangle. Scale bar objects and the scale bar creator
		/// use it, and pasted or loaded reference ROIs are centred in it.
		/// </summary>
		private CommonDataStructures.ScaleTransform m_RealTransformation = new CommonDataStructures.ScaleTransform();
		/// <summary>
		/// Channel this decorator serves. A negative value means all channels; it also makes LUT
		/// objects be skipped unless the image is a combined RGB image.
		/// </summary>
		private int m_channelIndex = -1;

		/// <summary>
		/// Uses channel 0 and ROI set ID 0, so the decorator follows the viewer's current and
		/// background sets.
		/// </summary>
		public DecoratorROI(System.Windows.Forms.Control associatedControl, GUISubject.SubjectNodes.ViewerSubjectNode viewerSubject, GUISubject.SubjectNodes.ViewerDisplaySubjectNode displaySubject)
			 : this(associatedControl, viewerSubject, displaySubject, 0)
		{
		}

		/// <summary>
		/// ROI set ID 0 makes the decorator follow the viewer's current and background sets.
		/// </summary>
		public DecoratorROI(System.Windows.Forms.Control associatedControl, GUISubject.SubjectNodes.ViewerSubjectNode viewerSubject, GUISubject.SubjectNodes.ViewerDisplaySubjectNode displaySubject, int channelIndex)
			 : this(associatedControl, viewerSubject, displaySubject, channelIndex, 0)
		{
		}

		/// <summary>
		/// channelIndex selects the channel focus mask and the LUT setting used for LUT ROIs. A
		/// nonzero ROISetID pins the decorator to that set and leaves the viewer's set ID entries
		/// unobserved.
		/// </summary>
		public DecoratorROI(System.Windows.Forms.Control associatedControl, GUISubject.SubjectNodes.ViewerSubjectNode viewerSubject, GUISubject.SubjectNodes.ViewerDisplaySubjectNode displaySubject, int channelIndex, ulong ROISetID)
			 : base(associatedControl)
		{
			m_channelIndex = channelIndex;
			m_ViewerSubject = viewerSubject;
			m_DisplaySubject = displaySubject;
			m_CurrentROISetID = ROISetID;
			m_InitialROISetID = ROISetID;

			CommonDataStructures.ROIs.ROISet ROISet = CommonDataStructures.ROIs.ROIRepository.Instance.GetROISet(m_CurrentROISetID);

			m_Observer = SoftwarePatterns.SubjectManager.CreateObserver("DecoratorROI");
			m_Observer.UpdateEvent += new ObserverUpdateHandler(this.OnUpdateObserver);
			// The RoiButtons group is registered as a whole; OnUpdateObserver then checks its
			// single entries, such as CurrentRoiAction, EraseRoiCommand and GroupRoiCommand.
			m_Observer.Register(m_DisplaySubject.OutputImageID);
			m_Observer.Register(m_ViewerSubject.ActiveROISets);
			m_Observer.Register(m_ViewerSubject.RoiButtons);
			m_Observer.Register(GUISubject.GUISubjectNode.Instance.SelectedRoiName);

			// A zero ID means follow the viewer. The set ID entries are observed, and their
			// present values are read now so the first rebuild already draws the viewer's sets.
			if (m_CurrentROISetID == 0)
			{
				m_bObserveCurrentROISetID = true;
				m_Observer.Register(m_ViewerSubject.CurrentROISetID);
				m_Observer.Register(m_ViewerSubject.CurrentBGROISetID);
				m_CurrentROISetID = (ulong) m_ViewerSubject.CurrentROISetID.Get();
				m_CurrentBGROISetID = (ulong) m_ViewerSubject.CurrentBGROISetID.Get();
			}
			m_Observer.Register(m_ViewerSubject.ROIZoomFactorLiveScan);

			// Must exist before UpdateStatusChangeConnections runs, because that method registers
			// the shown sets' status entries on it.
			m_ROIObserver = SoftwarePatterns.SubjectManager.CreateObserver("DecoratorROI");
			m_ROIObserver.UpdateEvent += new ObserverUpdateHandler(this.OnUpdateROIObserver);
			UpdateStatusChangeConnections();

			// Offered only when the current set is the camera set; the Tag of each menu entry
			// carries the Size back to mcROISize_Click.
			m_ContextMenuROISizes.Add(new Size(1024, 1024));
			m_ContextMenuROISizes.Add(new Size(512, 512));
			m_ContextMenuROISizes.Add(new Size(256, 256));
			m_ContextMenuROISizes.Add(new Size(128, 128));
			m_ContextMenuROISizes.Add(new Size(64, 64));

			// Sets the world rectangles first. For an image without physical size it also resets
			// both IDs to 0 and stops following the viewer, and the rebuild below sees that state.
			InitializeTransformationWorldCoords();

			// Get the PostMessageEvent Handler
			PostMessage_DataContainerChange.GetHandler().Event += new PostMessageChangeHandler(OnDataManager_ChangeFunction);

			// Order matters: the list is built, then scaled, and only then can
			// SwitchActiveChildDecorator create a transformation decorator from a clone of the
			// finished list.
			RebuildGraphicsObjectList();
			UpdateGraphicsObjectsScaling();
			SwitchActiveChildDecorator();
			SwitchBackgroundCrossHairDecorator();
		}

		/// <summary>
		/// Restores the ID from the constructor value. When that value is 0, it re-reads both IDs
		/// from the viewer and resumes following it. It is called when a physical image appears
		/// after the IDs had been set to 0.
		/// </summary>
		private void RenewCurrentROISet()
		{
			m_CurrentROISetID = m_InitialROISetID;
			if (m_CurrentROISetID == 0)
			{
				m_bObserveCurrentROISetID = true;
				m_CurrentROISetID = (ulong) m_ViewerSubject.CurrentROISetID.Get();
				m_CurrentBGROISetID = (ulong) m_ViewerSubject.CurrentBGROISetID.Get();
			}
		}

		/// <summary>
		/// Unsubscribes the data container handler first, then disposes the children and both
		/// observers. m_isDisposed is set last, so a post message that still arrives returns early.
		/// </summary>
		public override void Dispose()
		{
			PostMessageEvent msgEvent = PostMessage_DataContainerChange.GetHandler();
			msgEvent.Event -= new PostMessageChangeHandler(this.OnDataManager_ChangeFunction);

			if (m_ActiveChildDecorator != null)
			{
				m_ActiveChildDecorator.Dispose();
				m_ActiveChildDecorator = null;
			}

			if (m_BackgroundCrossHairDecorator != null)
			{
				m_BackgroundCrossHairDecorator.Dispose();
				m_BackgroundCrossHairDecorator = null;
			}

			if (m_Observer != null)
			{
				m_Observer.UpdateEvent -= new ObserverUpdateHandler(this.OnUpdateObserver);
				m_Observer.Dispose();
				m_Observer = null;
			}

			if (m_ROIObserver != null)
			{
				m_ROIObserver.UpdateEvent -= new ObserverUpdateHandler(this.OnUpdateROIObserver);
				m_ROIObserver.Dispose();
				m_ROIObserver = null;
			}

			base.Dispose();
			m_isDisposed = true;
		}

		public override void OnKeyDown(object sender, KeyEventArgs e)
		{
			base.OnKeyUp(sender, e);

			// Delete does not remove ROIs here. It increments the erase counter on the multiple
			// viewer node and notifies, and OnUpdateObserver performs the erase. The increment
			// makes every press a change, for example 4 becomes 5.
			if (e.KeyData == Keys.Delete)
			{
				int RoiDeleted = (int) GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.RoiButtons.EraseRoiCommand.Get();
				RoiDeleted++;
				GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.RoiButtons.EraseRoiCommand.Set(RoiDeleted);
				SoftwarePatterns.SubjectManager.Update();
			}
		}

		/// <summary>
		/// Swaps the entries watched by m_ROIObserver for those of the sets now drawn. Old
		/// registrations are undone first, so a set that is no longer shown stops triggering
		/// rebuilds.
		/// </summary>
		private void UpdateStatusChangeConnections()
		{
			foreach (SoftwarePatterns.ISubjectEntry subjectEntry in m_ROISetStatusEntries)
			{
				m_ROIObserver.UnRegister(subjectEntry);
			}

			m_ROISetStatusEntries.Clear();
			// Pinned to one set: only that set's entry is watched, or none if the repository has
			// no such set.
			if (!m_bObserveCurrentROISetID)
			{
				CommonDataStructures.ROIs.ROISet ROISet = CommonDataStructures.ROIs.ROIRepository.Instance.GetROISet(m_CurrentROISetID);
				if (ROISet != null)
				{
					m_ROISetStatusEntries.Add(((CommonDataStructures.ROIs.ROI) ROISet).SubjectEntry);
				}
			}
			else
			{
				// Following the viewer: this mirrors the choice in RebuildGraphicsObjectList. It
				// watches the first active set, the scale bar set, the current set and the
				// background set.
				ActiveROISetInfo[] activeROISets = (ActiveROISetInfo[]) m_ViewerSubject.ActiveROISets.Get();
				CommonDataStructures.ROIs.ROISet currentROISet = CommonDataStructures.ROIs.ROIRepository.Instance.GetROISet(m_CurrentROISetID);
				CommonDataStructures.ROIs.ROISet currentBGROISet = CommonDataStructures.ROIs.ROIRepository.Instance.GetROISet(m_CurrentBGROISetID);

				bool currentROISetFound = false;
				for (int ii = 0; ii < activeROISets.Length; ++ii)
				{
					CommonDataStructures.ROIs.ROISet ROISet = CommonDataStructures.ROIs.ROIRepository.Instance.GetROISet(activeROISets[ii].ROISetID);
					// Of the active list, only index 0 and the scale bar set are registered,
					// matching what gets drawn.
					if (ii == 0 || activeROISets[ii].ROISetID == CommonDataStructures.ROIs.ROIRepository.ROISetIDScaleBar)
					{
						m_ROISetStatusEntries.Add(((CommonDataStructures.ROIs.ROI) ROISet).SubjectEntry);
					}

					if (currentROISet != null)
					{
						if (ROISet.ID == currentROISet.ID)
						{
							currentROISetFound = true;
						}
					}
				}

				// The current set is registered separately only when it is not in the active list,
				// so it is not registered twice.
				if (currentROISet != null && !currentROISetFound)
				{
					m_ROISetStatusEntries.Add(((CommonDataStructures.ROIs.ROI) currentROISet).SubjectEntry);
				}

				if (currentBGROISet != null)
				{
					m_ROISetStatusEntries.Add(((CommonDataStructures.ROIs.ROI) currentBGROISet).SubjectEntry);
				}
			}

			// Registration happens after the full list is built, so each entry is registered once
			// per call.
			foreach (SoftwarePatterns.ISubjectEntry subjectEntry in m_ROISetStatusEntries)
			{
				m_ROIObserver.Register(subjectEntry);
			}
		}

		/// <summary>
		/// Brings the child decorator in line with CurrentRoiAction. In each case an existing child
		/// of the right type is kept, along with its state. Otherwise the old child is disposed and
		/// a new one is registered with the event proxy. Modes not listed leave the child
		/// unchanged.
		/// </summary>
		private void SwitchActiveChildDecorator()
		{
			switch ((EViewerROIMode) m_ViewerSubject.RoiButtons.CurrentRoiAction.Get())
			{
				case EViewerROIMode.eEdit:
				case EViewerROIMode.eSelectAll:
					// Edit and select-all share one transformation decorator. It works on a clone
					// of the list, so later rebuilds pass the real list to it through
					// GraphicsObjectList.
					if (m_ActiveChildDecorator is DecoratorROITransformation)
					{
						break;
					}

					if (m_ActiveChildDecorator != null)
					{
						m_ActiveChildDecorator.Dispose();
					}
					// Gives the control input focus; Windows Forms delivers key events to the
					// focused control, and this child is registered for keyboard events.
					m_AssociatedControl.Focus();
					m_ActiveChildDecorator = new DecoratorROITransformation(m_ViewerSubject, m_AssociatedControl, (ArrayList) m_GraphicsObjectList.Clone());
					((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_ActiveChildDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.eKeyboard | EDecoratorEventSet.ePainting);
					break;
				case EViewerROIMode.eCreateRectangle:
				case EViewerROIMode.eCreateSquare:
					{
						// A plain rectangle creator (not a scaling creator) is reused unless
						// square mode is requested and its aspect ratio is not 1.0.
						if (m_ActiveChildDecorator is CreatorROIRectangle && !(m_ActiveChildDecorator is CreatorScalingROIRectangle) &&
							((EViewerROIMode) m_ViewerSubject.RoiButtons.CurrentRoiAction.Get() != EViewerROIMode.eCreateSquare || ((CreatorROIRectangle) m_ActiveChildDecorator).AspectRatio == 1.0))
						{
							break;
						}

						if (m_ActiveChildDecorator != null)
						{
							m_ActiveChildDecorator.Dispose();
						}
						// 0.0 is passed for rectangles and 1.0 for squares.
						double aspectRatio = 0.0;
						if ((EViewerROIMode) m_ViewerSubject.RoiButtons.CurrentRoiAction.Get() == EViewerROIMode.eCreateSquare)
						{
							aspectRatio = 1.0;
						}

						// Creators lock the double-click event to themselves and receive mouse and
						// paint events, but no keyboard events.
						m_ActiveChildDecorator = new CreatorROIRectangle(m_AssociatedControl, m_CoordinateTransformation, m_CurrentROISetID, m_ViewerSubject.RoiButtons.CurrentRoiAction, aspectRatio);
						((IViewerDecoratable)m_AssociatedControl).EventProxy.LockEvents(EDecoratorEvent.eDoubleClick, m_ActiveChildDecorator);
						((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_ActiveChildDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);
						break;
					}
				case EViewerROIMode.eCreateScalingRectangle:
					{
						if (m_ActiveChildDecorator is CreatorScalingROIRectangle)
						{
							break;
						}

						if (m_ActiveChildDecorator != null)
						{
							m_ActiveChildDecorator.Dispose();
						}
						m_ActiveChildDecorator = new CreatorScalingROIRectangle(m_AssociatedControl, m_CoordinateTransformation, m_CurrentROISetID, m_ViewerSubject.RoiButtons.CurrentRoiAction);
						((IViewerDecoratable)m_AssociatedControl).EventProxy.LockEvents(EDecoratorEvent.eDoubleClick, m_ActiveChildDecorator);
						((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_ActiveChildDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);
						break;
					}
				case EViewerROIMode.eCreateEllipse:
					if (m_ActiveChildDecorator is CreatorROIEllipse)
					{
						break;
					}

					if (m_ActiveChildDecorator != null)
					{
						m_ActiveChildDecorator.Dispose();
					}
					m_ActiveChildDecorator = new CreatorROIEllipse(m_AssociatedControl, m_CoordinateTransformation, m_CurrentROISetID, m_ViewerSubject.RoiButtons.CurrentRoiAction);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.LockEvents(EDecoratorEvent.eDoubleClick, m_ActiveChildDecorator);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_ActiveChildDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);
					break;
				case EViewerROIMode.eCreatePolygon:
					if (m_ActiveChildDecorator is CreatorROIPolygon)
					{
						break;
					}

					if (m_ActiveChildDecorator != null)
					{
						m_ActiveChildDecorator.Dispose();
					}
					m_ActiveChildDecorator = new CreatorROIPolygon(m_AssociatedControl, m_CoordinateTransformation, m_CurrentROISetID, m_ViewerSubject.RoiButtons.CurrentRoiAction);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.LockEvents(EDecoratorEvent.eDoubleClick, m_ActiveChildDecorator);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_ActiveChildDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);
					break;
				case EViewerROIMode.eCreatePolyline:
					if (m_ActiveChildDecorator is CreatorROIPolyline)
					{
						break;
					}

					if (m_ActiveChildDecorator != null)
					{
						m_ActiveChildDecorator.Dispose();
					}
					m_ActiveChildDecorator = new CreatorROIPolyline(m_AssociatedControl, m_CoordinateTransformation, m_CurrentROISetID, m_ViewerSubject.RoiButtons.CurrentRoiAction);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.LockEvents(EDecoratorEvent.eDoubleClick, m_ActiveChildDecorator);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_ActiveChildDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);
					break;
				case EViewerROIMode.eCreateLine:
					if (m_ActiveChildDecorator is CreatorROILine)
					{
						break;
					}

					if (m_ActiveChildDecorator != null)
					{
						m_ActiveChildDecorator.Dispose();
					}
					m_ActiveChildDecorator = new CreatorROILine(m_AssociatedControl, m_CoordinateTransformation, m_CurrentROISetID, m_ViewerSubject.RoiButtons.CurrentRoiAction);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.LockEvents(EDecoratorEvent.eDoubleClick, m_ActiveChildDecorator);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_ActiveChildDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);
					break;
				case EViewerROIMode.eCreatePoint:
					if (m_ActiveChildDecorator is CreatorROIPoint)
					{
						break;
					}

					if (m_ActiveChildDecorator != null)
					{
						m_ActiveChildDecorator.Dispose();
					}
					m_ActiveChildDecorator = new CreatorROIPoint(m_AssociatedControl, m_CoordinateTransformation, m_CurrentROISetID, m_ViewerSubject.RoiButtons.CurrentRoiAction);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.LockEvents(EDecoratorEvent.eDoubleClick, m_ActiveChildDecorator);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_ActiveChildDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);
					break;
				case EViewerROIMode.eCreateScaleBar:
					if (m_ActiveChildDecorator is CreatorROIScalebar)
					{
						break;
					}

					if (m_ActiveChildDecorator != null)
					{
						m_ActiveChildDecorator.Dispose();
					}
					// Scale bars always go into the scale bar ROI set and use the physical
					// transformation, whatever the current set is.
					m_ActiveChildDecorator = new CreatorROIScalebar(m_AssociatedControl, m_RealTransformation, CommonDataStructures.ROIs.ROIRepository.ROISetIDScaleBar, m_ViewerSubject.RoiButtons.CurrentRoiAction);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.LockEvents(EDecoratorEvent.eDoubleClick, m_ActiveChildDecorator);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_ActiveChildDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);
					break;
				case EViewerROIMode.eCreateDistanceLine:
					if (m_ActiveChildDecorator is CreatorAnnotationDistanceBar)
					{
						break;
					}

					if (m_ActiveChildDecorator != null)
					{
						m_ActiveChildDecorator.Dispose();
					}
					m_ActiveChildDecorator = new CreatorAnnotationDistanceBar(m_AssociatedControl, m_CoordinateTransformation, m_CurrentROISetID, m_ViewerSubject.RoiButtons.CurrentRoiAction);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.LockEvents(EDecoratorEvent.eDoubleClick, m_ActiveChildDecorator);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_ActiveChildDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);
					break;
				case EViewerROIMode.eCreateCrossHair:
					if (m_ActiveChildDecorator is DecoratorCrosshairROI)
					{
						break;
					}

					if (m_ActiveChildDecorator != null)
					{
						m_ActiveChildDecorator.Dispose();
					}
					// The crosshair child receives the crosshair position and measurement area
					// entries and, unlike the creators, locks no double-click event; the list is
					// rebuilt after it is created.
					m_ActiveChildDecorator = new DecoratorCrosshairROI(m_AssociatedControl, m_DisplaySubject.OutputImageID, m_ViewerSubject.CrosshairPosition, m_ViewerSubject.MeasurementArea);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_ActiveChildDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);
					RebuildGraphicsObjectList();
					break;
				case EViewerROIMode.eNone:
					// With no mode, the child is disposed and the control gets no ROI interaction
					// until another mode is chosen.
					if (m_ActiveChildDecorator == null)
					{
						break;
					}

					m_ActiveChildDecorator.Dispose();
					m_ActiveChildDecorator = null;
					break;
				case EViewerROIMode.eCreateArrow:
					if (m_ActiveChildDecorator is CreatorAnnotationArrow)
					{
						break;
					}

					if (m_ActiveChildDecorator != null)
					{
						m_ActiveChildDecorator.Dispose();
					}
					m_ActiveChildDecorator = new CreatorAnnotationArrow(m_AssociatedControl, m_CoordinateTransformation, m_CurrentROISetID, m_ViewerSubject.RoiButtons.CurrentRoiAction);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.LockEvents(EDecoratorEvent.eDoubleClick, m_ActiveChildDecorator);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_ActiveChildDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);
					break;
				case EViewerROIMode.eCreateText:
					if (m_ActiveChildDecorator is CreatorAnnotationText)
					{
						break;
					}

					if (m_ActiveChildDecorator != null)
					{
						m_ActiveChildDecorator.Dispose();
					}
					m_ActiveChildDecorator = new CreatorAnnotationText(m_AssociatedControl, m_CoordinateTransformation, m_CurrentROISetID, m_ViewerSubject.RoiButtons.CurrentRoiAction);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.LockEvents(EDecoratorEvent.eDoubleClick, m_ActiveChildDecorator);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_ActiveChildDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);
					break;
				case EViewerROIMode.eCreateCount:
					if (m_ActiveChildDecorator is CreatorAnnotationCounter)
					{
						break;
					}

					if (m_ActiveChildDecorator != null)
					{
						m_ActiveChildDecorator.Dispose();
					}
					m_ActiveChildDecorator = new CreatorAnnotationCounter(m_AssociatedControl, m_CoordinateTransformation, m_CurrentROISetID, m_ViewerSubject.RoiButtons.CurrentRoiAction);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.LockEvents(EDecoratorEvent.eDoubleClick, m_ActiveChildDecorator);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_ActiveChildDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);
					break;
				case EViewerROIMode.eCreateRange:
					// Same rule as the other cases, written as a negated test: only a different
					// child is replaced.
					if (!(m_ActiveChildDecorator is CreatorROIRange))
					{
						if (m_ActiveChildDecorator != null)
						{
							m_ActiveChildDecorator.Dispose();
						}

						m_ActiveChildDecorator = new CreatorROIRange(m_AssociatedControl, m_CoordinateTransformation, m_CurrentROISetID, m_ViewerSubject.RoiButtons.CurrentRoiAction);
						((IViewerDecoratable)m_AssociatedControl).EventProxy.LockEvents(EDecoratorEvent.eDoubleClick, m_ActiveChildDecorator);
						((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_ActiveChildDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);
					}
					break;
			}
		}

		/// <summary>
		/// Creates or disposes the background crosshair to match IsBGCrossHairActive. An existing
		/// crosshair is kept while the flag stays on. IsBackgroundDecorator is set after
		/// registration.
		/// </summary>
		private void SwitchBackgroundCrossHairDecorator()
		{
			bool newVisibility = (bool) m_ViewerSubject.RoiButtons.IsBGCrossHairActive.Get();
			if (newVisibility)
			{
				if (m_BackgroundCrossHairDecorator == null)
				{
					m_BackgroundCrossHairDecorator = new DecoratorCrosshairROI(m_AssociatedControl, m_DisplaySubject.OutputImageID, m_ViewerSubject.CrosshairPosition, m_ViewerSubject.MeasurementArea);
					((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_BackgroundCrossHairDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);
					m_BackgroundCrossHairDecorator.IsBackgroundDecorator = true;
				}
			}
			else if (m_BackgroundCrossHairDecorator != null)
			{
				m_BackgroundCrossHairDecorator.Dispose();
				m_BackgroundCrossHairDecorator = null;
			}
			RebuildGraphicsObjectList();
		}

		/// <summary>
		/// Computes the wanted ROIs and reconciles the object list with them, so only new ROIs get
		/// new graphics objects and existing ones keep their state. It ends with scaling and an
		/// immediate repaint.
		/// </summary>
		private void RebuildGraphicsObjectList()
		{
			// Build list of ROIs
			ArrayList roiList = new ArrayList();
			CommonDataStructures.ROIs.ROISet ROISet = CommonDataStructures.ROIs.ROIRepository.Instance.GetROISet(m_CurrentROISetID);
			CommonDataStructures.ROIs.ROISet ROISetBG = CommonDataStructures.ROIs.ROIRepository.Instance.GetROISet(m_CurrentBGROISetID);
			bool currentROIAdded = false;

			// not all active ROI Sets are observed, so we need to get the recent loaded information
			ActiveROISetInfo[] activeROISets;
			// While following the viewer, the active set list is read fresh from the subject. When
			// pinned, a one-entry list holding the current set, marked shown, is built instead.
			if (m_bObserveCurrentROISetID)
			{
				activeROISets = (ActiveROISetInfo[]) m_ViewerSubject.ActiveROISets.Get();
			}
			else
			{
				activeROISets = new ActiveROISetInfo[1];
				activeROISets[0].bShow = true;
				activeROISets[0].ROISetID = m_CurrentROISetID;
			}

			// Add all selected ROISets
			for (int ii = 0; ii < activeROISets.Length; ++ii)
			{
				if (activeROISets[ii].bShow)
				{
					// Of the active sets, only the first and the scale bar set are drawn, and only
					// if bShow is set. currentROIAdded prevents the current set from being added
					// twice when it is one of these.
					if (ii == 0 || activeROISets[ii].ROISetID == CommonDataStructures.ROIs.ROIRepository.ROISetIDScaleBar)
					{
						CommonDataStructures.ROIs.ROISet currentROISet = CommonDataStructures.ROIs.ROIRepository.Instance.GetROISet(activeROISets[ii].ROISetID);
						if (ROISet != null && currentROISet.ID == ROISet.ID)
						{
							currentROIAdded = true;
						}

						if (roiList != null && currentROISet != null)
						{
							roiList.AddRange(currentROISet);
						}
					}
				}
			}

			// Add current ROISet
			if (ROISet != null && !currentROIAdded)
			{
				// The current set is drawn even when it is not shown in the active list.
				roiList.AddRange(ROISet);
			}

			// Add the BGROISet
			if (ROISetBG != null)
			{
				roiList.AddRange(ROISetBG);
			}

			// Remove objects to be deleted
			ArrayList objectsToBeDeleted = new ArrayList();
			// Reconcile: an object whose ROI is still wanted and compatible is kept, and its ROI
			// is removed from roiList so it is not created again. Every other object is disposed.
			// Example: objects for A and B with A and C wanted keep A, dispose B and create C.
			foreach (GraphicsObjectBase obj in m_GraphicsObjectList)
			{
				if (roiList.Contains(obj.ROI) && IsCompatible(obj.ROI))
				{
					roiList.Remove(obj.ROI);
				}
				else
				{
					objectsToBeDeleted.Add(obj);
				}
			}

			// Removal happens in a second loop because an ArrayList cannot be changed while
			// foreach enumerates it.
			foreach (GraphicsObjectBase obj in objectsToBeDeleted)
			{
				m_GraphicsObjectList.Remove(obj);
				obj.Dispose();
			}

			// Add remaining new ROISet
			foreach (CommonDataStructures.ROIs.ROI roi in roiList)
			{
				if (IsCompatible(roi))
				{
					GraphicsObjectBase obj = ROIGraphicsObjectConverter.ROIToGraphicsObject(roi);

					// The image counts as RGB only while its channels are not split.
					bool isRGB = m_ViewerSubject.IsRGBImage.Value && !m_ViewerSubject.SplitRGBChannels.Value;

					if (obj is GraphicsObjectLUT)
					{
						// Per-channel LUT: the display's LUT settings are indexed by this channel,
						// and the unit comes from the current image's first channel description.
						if (m_channelIndex >= 0 && (!isRGB))
						{
							LUTSetting[] settings = LUTRepository.Instance.GetLUTSettings((int)m_DisplaySubject.OutputImageID.Get());
							((GraphicsObjectLUT)obj).RoiLut = settings[m_channelIndex];

							int imageID = (int)GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.CurrentImageID.Get();
							DMObject dmImage = DataContainerClient.Instance().GetFactory().GetElement(imageID);
							string unit = "";
							if (dmImage is DMImage)
							{
								unit = ((DMImage)dmImage).GetImageDescription().GetChannelDescription(0).Unit;
							}
							((GraphicsObjectLUT)obj).RoiUnit = unit;
						}
						else
						{
							// Combined RGB image: LUT name, range and unit come from the image's
							// RGB LUT attachment. Without the attachment, or for a non-RGB image
							// without a channel index, continue skips the object and it is not
							// added.
							if (isRGB)
							{
								int imageID = (int)GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.CurrentImageID.Get();
								DMObject dmImage = DataContainerClient.Instance().GetFactory().GetElement(imageID);

								if (dmImage.HasAttachment("RGBLUT", "LAS AF"))
								{
									CommonDataStructures.Attachments.ViewerRGBLUTAttachment att = new CommonDataStructures.Attachments.ViewerRGBLUTAttachment();
									dmImage.GetAttachment(att);

									CommonDataStructures.LUTs.LUTSetting setting = new CommonDataStructures.LUTs.LUTSetting();
									setting.ImageLUT = att.LUTName;
									setting.ScaleMin = att.MinValue;
									setting.ScaleMax = att.MaxValue;

									((GraphicsObjectLUT)obj).RoiUnit = att.UnitName;
									((GraphicsObjectLUT)obj).RoiLut = setting;
								}
								else
								{
									continue;
								}
							}
							else
							{
								continue;
							}
						}
					}
					else if (obj is GraphicsObjectScaleBar)
					{
						// The scale bar's label gives its length in the units of the image's x and y.
						DMImageDescription imageDescription = ExperimentManager.Instance.GetNode(m_ViewerSubject.CurrentImageID.Value).ImageDescription;
						// The scale bar's two unit labels come from the x and y dimension
						// descriptions of the current image.
						obj.Unit0 = imageDescription.GetDimDescription(0).Unit;
						obj.Unit1 = imageDescription.GetDimDescription(1).Unit;
					}
					m_GraphicsObjectList.Add(obj);
				}
			}

			// update created objects
			if (m_ActiveChildDecorator != null && m_ActiveChildDecorator is DecoratorROITransformation)
			{
				((DecoratorROITransformation) m_ActiveChildDecorator).GraphicsObjectList = m_GraphicsObjectList;
			}

			// New objects get their transform before the paint below draws them.
			UpdateGraphicsObjectsScaling();
			// Invalidate followed by Update repaints immediately instead of waiting for the next
			// paint message.
			m_AssociatedControl.Invalidate();
			m_AssociatedControl.Update();
		}

		/// <summary>
		/// Decides whether a ROI may be drawn on the current image. Without an experiment node it
		/// returns false, so the rebuild disposes every object. Images whose first two dimensions
		/// are tagged x and t show all ROIs. Otherwise range ROIs follow ShowRangeRoiOnXY and all
		/// others are shown.
		/// </summary>
		private bool IsCompatible(CommonDataStructures.ROIs.ROI roi)
		{
			DCNode node = ExperimentManager.Instance.GetNode(m_ViewerSubject.CurrentImageID.Value);
			if (null == node)
			{
				return false;
			}

			DMImageDescription imageDescription = node.ImageDescription;

			if (imageDescription.GetDimDescription(0).DimensionTag == "x" &&
				 imageDescription.GetDimDescription(1).DimensionTag == "t")
			{
				return true;
			}

			// Check for range ROI
			if (roi.ROIType == EROIType.eRangeROI)
			{
				return GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.ShowRangeRoiOnXY.Value;
			}

			return true;
		}

		/// <summary>
		/// Gives both transformations their drawing area and upward y axis, then gives each object
		/// the transformation that fits its type. It does nothing while the list is empty.
		/// </summary>
		private void UpdateGraphicsObjectsScaling()
		{
			if (m_AssociatedControl == null)
			{
				return;
			}

			if (m_GraphicsObjectList.Count > 0)
			{
				if (m_AssociatedControl is ViewerDisplayImage)
				{
					// The drawing area has the virtual size of the scrolled image and starts at
					// the negated visible location. With the visible part at (100, 50), the area
					// begins at (-100, -50), so drawn ROIs move with the scroll.
					Rectangle virtualRectangle = ((ViewerDisplayImage) m_AssociatedControl).VirtualRectangle;
					virtualRectangle.Location = ((ViewerDisplayImage) m_AssociatedControl).VisibleRectangle.Location;
					virtualRectangle.X = -virtualRectangle.X;
					virtualRectangle.Y = -virtualRectangle.Y;

					m_CoordinateTransformation.DrawingArea = virtualRectangle;
					m_RealTransformation.m_DrawingArea = virtualRectangle;
				}
				else
				{
					m_CoordinateTransformation.DrawingArea = m_AssociatedControl.ClientRectangle;
					m_RealTransformation.m_DrawingArea = m_AssociatedControl.ClientRectangle;
				}

				m_CoordinateTransformation.YStart = EnumYOrigin.yUpwards;
				m_RealTransformation.YStart = EnumYOrigin.yUpwards;

				foreach (GraphicsObjectBase obj in m_GraphicsObjectList)
				{
					// Scale bars use the physical transformation; all other objects use the one
					// whose world rectangle may be in pixels.
					if (obj.ROI.ROIType == EROIType.eScaleBarROI)
					{
						obj.Transformation = m_RealTransformation;
					}
					else
					{
						obj.Transformation = m_CoordinateTransformation;
					}
				}

				m_AssociatedControl.Invalidate();
				m_AssociatedControl.Update();
			}
		}

		/// <summary>
		/// Sets the world rectangles from the output image's dimension descriptions. The el counter
		/// records how far the steps got and is written to the trace if something throws; the
		/// remaining steps are then skipped.
		/// </summary>
		private void InitializeTransformationWorldCoords()
		{
			int el = 0;

			try
			{
				int imageID = (int)m_DisplaySubject.OutputImageID.Get();
				DMImage image = GUISubject.DataManager.RetrieveImage(imageID);
				el = 1;

				// Physical size is used when the image exists. An RGB image additionally needs its
				// first dimension unit to be "m".
				bool useRealSize = (image != null);

				if (useRealSize)
				{

					DMImageDescription imageDescription = image.GetImageDescription();

					if (imageDescription.IsRGBImage())
					{
						useRealSize &= imageDescription.GetDimDescription(0).Unit.CompareTo("m") == 0;
					}

				}

				if (useRealSize)
				{
					// Restores IDs that were reset to 0 by an earlier image without physical size.
					if (m_CurrentROISetID == 0)
					{
						RenewCurrentROISet();
					}
					DMImageDescription imageDescription = image.GetImageDescription();
					CommonDataStructures.ROIs.ROISet ROISet = CommonDataStructures.ROIs.ROIRepository.Instance.GetROISet(m_CurrentROISetID);

					el = 2;

					// Corrections due to dimdesc pixel representation
					float correctionX = (float) imageDescription.GetDimDescription(0).NumberOfElements / (float) (imageDescription.GetDimDescription(0).NumberOfElements - 1);
					float correctionY = (float) imageDescription.GetDimDescription(1).NumberOfElements / (float) (imageDescription.GetDimDescription(1).NumberOfElements - 1);

					// Left edge is the negated x origin minus half the x length; top edge is the y
					// origin minus half the y length; the size is the corrected lengths.
					RectangleF wc = new RectangleF((float) (-imageDescription.GetDimDescription(0).Origin - imageDescription.GetDimDescription(0).Length / 2.0),
						(float) (imageDescription.GetDimDescription(1).Origin - imageDescription.GetDimDescription(1).Length / 2.0),
						(float) imageDescription.GetDimDescription(0).Length * correctionX,
						(float) imageDescription.GetDimDescription(1).Length * correctionY);

					el = 3;
					// The rectangle shrinks around its centre by the live scan zoom factor. A
					// width of 100 at zoom 2 gives 50, and Inflate by -25 on each side keeps the
					// centre.
					double zoomFactor = (double) m_ViewerSubject.ROIZoomFactorLiveScan.Get();
					el = 4;
					float height = (float) (wc.Height / zoomFactor);
					float width = (float) (wc.Width / zoomFactor);
					wc.Inflate(0.5f * (width - wc.Width), 0.5f * (height - wc.Height));

					el = 5;
					m_RealTransformation.WorldCoordinates = wc;

					// A set that does not transform to the real world gets pixel coordinates, 0 to
					// N per axis, in the coordinate transformation; the physical transformation
					// keeps the rectangle above.
					if (ROISet != null && !ROISet.TransformToRealWorld)
					{
						wc = new RectangleF(0, 0, imageDescription.GetDimDescription(0).NumberOfElements, imageDescription.GetDimDescription(1).NumberOfElements);
					}

					m_CoordinateTransformation.WorldCoordinates = wc;
				}
				else
				{
					// in this case we are not using visible world coordinates like in a microsocpe image, therefore we need to reset the id's
					m_CurrentROISetID = 0;
					m_CurrentBGROISetID = 0;

					// Without physical size, changes to the viewer's set IDs are ignored until
					// RenewCurrentROISet resumes following them.
					m_bObserveCurrentROISetID = false;
				}

				// The image was retrieved only for this computation and is disposed once the
				// rectangles are set.
				if (image != null)
				{
					((DMObject) image).Dispose();
				}
			}
			catch (Exception exp)
			{
				DebugTracer trace = new DebugTracer();
				trace.Write(exp);
				trace.Write("Test: {0}", el);
				trace.Trace();
			}
		}

		/// <summary>
		/// Recomputes only the drawing areas and y orientation, even when the list is empty. The
		/// resize and scroll handlers call it before UpdateGraphicsObjectsScaling.
		/// </summary>
		private void InitializeTransformationDrawingArea()
		{
			if (m_AssociatedControl is ViewerDisplayImage)
			{
				Rectangle virtualRectangle = ((ViewerDisplayImage) m_AssociatedControl).VirtualRectangle;
				virtualRectangle.Location = ((ViewerDisplayImage) m_AssociatedControl).VisibleRectangle.Location;
				virtualRectangle.X = -virtualRectangle.X;
				virtualRectangle.Y = -virtualRectangle.Y;

				m_CoordinateTransformation.DrawingArea = virtualRectangle;
				m_RealTransformation.DrawingArea = virtualRectangle;
			}
			else
			{
				m_CoordinateTransformation.DrawingArea = m_AssociatedControl.ClientRectangle;
				m_RealTransformation.DrawingArea = m_AssociatedControl.ClientRectangle;
			}

			m_CoordinateTransformation.YStart = EnumYOrigin.yUpwards;
			m_RealTransformation.YStart = EnumYOrigin.yUpwards;
		}

		/// <summary>
		/// Groups the ROIs of the selected objects into one composite and adds it to the current
		/// set. It needs a current set and at least two objects; the single ROIs are set to
		/// interactive before grouping.
		/// </summary>
		private void CreateComposite(ArrayList SelectedGraphicsObjects)
		{
			ArrayList selectedRois = new ArrayList();
			CommonDataStructures.ROIs.ROISet ROISet = CommonDataStructures.ROIs.ROIRepository.Instance.GetROISet(m_CurrentROISetID);
			if (ROISet == null || SelectedGraphicsObjects.Count < 2)
			{
				return;
			}

			//new set selected
			foreach (GraphicsObjectBase obj in SelectedGraphicsObjects)
			{
				obj.ROI.ROIAction = EROIAction.eInterActive;
				selectedRois.Add(obj.ROI);
			}

			CommonDataStructures.ROIs.CompositeROI compositeROI = new CommonDataStructures.ROIs.CompositeROI(selectedRois);
			ROISet.Add(compositeROI);
		}

		private void SelectAll()
		{
			foreach (GraphicsObjectBase obj in m_GraphicsObjectList)
			{
				obj.ROI.Selected = true;
			}
		}

		/// <summary>
		/// Counts selected ROIs among the drawn objects. The select-all command unselects
		/// everything when the count is above 0.
		/// </summary>
		private int CheckSelected()
		{
			int noOfSelected = 0;
			foreach (GraphicsObjectBase obj in m_GraphicsObjectList)
			{
				if (obj.ROI.Selected)
				{
					noOfSelected++;
				}
			}
			return noOfSelected;
		}

		private void UnselectAll()
		{
			foreach (GraphicsObjectBase obj in m_GraphicsObjectList)
			{
				obj.ROI.Selected = false;
			}
		}

		/// <summary>
		/// Disposes the ROIs of the selected objects; nothing happens unless the transformation
		/// decorator is active. Erasing from the annotation set also increments AnnotationStatus
		/// and notifies. Rebuilding the list is left to the callers.
		/// </summary>
		private void DeleteSelectedRois()
		{
			ArrayList selectedItems = new ArrayList();
			if (m_ActiveChildDecorator is DecoratorROITransformation)
			{
				selectedItems = ((DecoratorROITransformation) m_ActiveChildDecorator).SelectedItems;
				foreach (GraphicsObjectBase gObj in selectedItems)
				{
					gObj.ROI.Dispose();
				}

				ulong currentROISetID = (ulong) m_ViewerSubject.CurrentROISetID.Get();
				if (currentROISetID == CommonDataStructures.ROIs.ROIRepository.ROISetID_Annotation)
				{
					GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationStatus.Set((ulong) GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationStatus.Get() + 1);
					SoftwarePatterns.SubjectManager.Update();
				}
			}
		}

		/// <summary>
		/// Central change handler. Each changed entry is checked in a fixed order and triggers only
		/// the refreshes it needs, and several branches can run in one call. Erase, ungroup,
		/// composite creation and select-all also require channelModeGroupAvailable.
		/// </summary>
		private void OnUpdateObserver(object sender, EventArgs e)
		{
			bool channelModeGroupAvailable = true;

			bool isRGB = m_ViewerSubject.IsRGBImage.Value && !m_ViewerSubject.SplitRGBChannels.Value;

			// The channel focus is checked only on a multiple viewer node; otherwise every command
			// is allowed.
			if (m_ViewerSubject is GUISubject.SubjectNodes.MultipleViewerSubjectNode)
			{
				if (m_channelIndex < 0)
				{
					// With no channel index, every channel must be focused. For 2 channels of an
					// RGB image the mask is (1 << 6) - 1 = 63.
					int nChannels = isRGB ? 3 : 1;
					channelModeGroupAvailable = ((GUISubject.SubjectNodes.MultipleViewerSubjectNode) m_ViewerSubject).FocusedChannelMask.Value == ((1 << ((GUISubject.SubjectNodes.MultipleViewerSubjectNode) m_ViewerSubject).ChannelCount.Value * nChannels) - 1);
				}
				else
				{
					// With a channel index, exactly this channel must be focused. For RGB that is
					// three bits, for example index 1 gives 0x38; otherwise it is one bit, for
					// example index 2 gives 4.
					uint mask = (uint)(isRGB ? 0x7 << (m_channelIndex * 3) : 1 << m_channelIndex);
					channelModeGroupAvailable = ((GUISubject.SubjectNodes.MultipleViewerSubjectNode) m_ViewerSubject).FocusedChannelMask.Value == mask;
				}
			}

			// A new current set changes the watched entries, the world rectangle and the drawn
			// ROIs, in that order.
			if (m_bObserveCurrentROISetID && m_Observer.HasEntryChanged(m_ViewerSubject.CurrentROISetID))
			{
				m_CurrentROISetID = (ulong) m_ViewerSubject.CurrentROISetID.Get();
				UpdateStatusChangeConnections();
				InitializeTransformationWorldCoords();
				RebuildGraphicsObjectList();
				UpdateGraphicsObjectsScaling();
			}

			if (m_bObserveCurrentROISetID && m_Observer.HasEntryChanged(m_ViewerSubject.CurrentBGROISetID))
			{
				m_CurrentBGROISetID = (ulong) m_ViewerSubject.CurrentBGROISetID.Get();
				UpdateStatusChangeConnections();
				InitializeTransformationWorldCoords();
				RebuildGraphicsObjectList();
				UpdateGraphicsObjectsScaling();
			}

			// Image and zoom changes only move the world rectangle; the set of drawn ROIs stays
			// the same.
			if (m_Observer.HasEntryChanged(m_DisplaySubject.OutputImageID))
			{
				InitializeTransformationWorldCoords();
				UpdateGraphicsObjectsScaling();
			}

			if (m_Observer.HasEntryChanged(m_ViewerSubject.ROIZoomFactorLiveScan))
			{
				InitializeTransformationWorldCoords();
				UpdateGraphicsObjectsScaling();
			}

			if (m_bObserveCurrentROISetID && m_Observer.HasEntryChanged(m_ViewerSubject.ActiveROISets))
			{
				UpdateStatusChangeConnections();
				RebuildGraphicsObjectList();
				UpdateGraphicsObjectsScaling();
			}

			// A new mode swaps the child, then rebuilds so a transformation child gets the current
			// list.
			if (m_Observer.HasEntryChanged(m_ViewerSubject.RoiButtons.CurrentRoiAction))
			{
				SwitchActiveChildDecorator();
				RebuildGraphicsObjectList();
			}

			// A different selected ROI name clears the selection before the child and the list are
			// refreshed.
			if (m_Observer.HasEntryChanged(GUISubject.GUISubjectNode.Instance.SelectedRoiName))
			{
				UnselectAll();
				SwitchActiveChildDecorator();
				RebuildGraphicsObjectList();
			}

			if (m_Observer.HasEntryChanged(m_ViewerSubject.RoiButtons.IsBGCrossHairActive))
			{
				SwitchBackgroundCrossHairDecorator();
				RebuildGraphicsObjectList();
			}

			// The erase counter changed (see OnKeyDown); the selected ROIs are disposed and the
			// view is refreshed.
			if (channelModeGroupAvailable && m_Observer.HasEntryChanged(m_ViewerSubject.RoiButtons.EraseRoiCommand))
			{
				DeleteSelectedRois();
				RebuildGraphicsObjectList();
				UpdateGraphicsObjectsScaling();
				m_AssociatedControl.Invalidate();
				m_AssociatedControl.Update();
			}

			// Grouping works through a transformation decorator; if none is active, one is created
			// and the mode is set to edit. The composite is created only when something is
			// selected and the channel check passes, but the refresh below always runs.
			if (m_Observer.HasEntryChanged(m_ViewerSubject.RoiButtons.GroupRoiCommand))
			{
				ArrayList selectedItems = new ArrayList();

				if (m_ActiveChildDecorator is DecoratorROITransformation)
				{
					selectedItems = ((DecoratorROITransformation) m_ActiveChildDecorator).SelectedItems;
				}
				else
				{
					if (m_ActiveChildDecorator != null)
					{
						m_ActiveChildDecorator.Dispose();
					}
					m_ActiveChildDecorator = new DecoratorROITransformation(m_ViewerSubject, m_AssociatedControl, (ArrayList) m_GraphicsObjectList.Clone());
					((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_ActiveChildDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.eKeyboard | EDecoratorEventSet.ePainting);
					selectedItems = ((DecoratorROITransformation) m_ActiveChildDecorator).SelectedItems;
					m_ViewerSubject.RoiButtons.CurrentRoiAction.Set(EViewerROIMode.eEdit);
				}

				if (selectedItems.Count != 0)
				{
					if (channelModeGroupAvailable)
					{
						CreateComposite(selectedItems);
					}
				}
				RebuildGraphicsObjectList();
				UpdateGraphicsObjectsScaling();
				// The transformation decorator is rebuilt after the list rebuild, so that it holds
				// a snapshot that includes any new composite. The previous instance is disposed
				// before it is replaced.
				if (m_ActiveChildDecorator != null)
				{
					m_ActiveChildDecorator.Dispose();
				}
				m_ActiveChildDecorator = new DecoratorROITransformation(m_ViewerSubject, m_AssociatedControl, (ArrayList) m_GraphicsObjectList.Clone());
				((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_ActiveChildDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.eKeyboard | EDecoratorEventSet.ePainting);
				selectedItems = ((DecoratorROITransformation) m_ActiveChildDecorator).SelectedItems;
				m_ViewerSubject.RoiButtons.CurrentRoiAction.Set(EViewerROIMode.eEdit);
				m_AssociatedControl.Invalidate();
				m_AssociatedControl.Update();
			}

			// Each selected composite is removed from the current set and replaced by the ROIs it
			// held, which are marked not editable.
			if (channelModeGroupAvailable && m_Observer.HasEntryChanged(m_ViewerSubject.RoiButtons.UngroupRoiCommand))
			{
				ArrayList selectedItems = new ArrayList();
				CommonDataStructures.ROIs.ROISet ROISet = CommonDataStructures.ROIs.ROIRepository.Instance.GetROISet(m_CurrentROISetID);
				if (m_ActiveChildDecorator is DecoratorROITransformation)
				{
					selectedItems = ((DecoratorROITransformation) m_ActiveChildDecorator).SelectedItems;

					foreach (GraphicsObjectBase gObj in selectedItems)
					{
						if (gObj is GraphicsObjectComposite)
						{
							ArrayList destroyedSingleRois = ((CommonDataStructures.ROIs.CompositeROI) gObj.ROI).Destroy();
							ROISet.Remove(gObj.ROI);
							foreach (CommonDataStructures.ROIs.ROI roi in destroyedSingleRois)
							{
								roi.ROIAction = EROIAction.eInEditable;
								if (ROISet != null)
								{
									ROISet.Add(roi);
								}
							}
						}
					}
				}
				RebuildGraphicsObjectList();
				UpdateGraphicsObjectsScaling();
				m_AssociatedControl.Invalidate();
				m_AssociatedControl.Update();
			}


			// Traced through: after UnselectAll the count in the next block is 0, so that block
			// selects the single object and switches to edit mode.
			bool hasSelectionChanged = false;
			if (channelModeGroupAvailable && ((m_Observer.HasEntryChanged(m_ViewerSubject.RoiButtons.CurrentRoiAction) && (EViewerROIMode) m_ViewerSubject.RoiButtons.CurrentRoiAction.Value == EViewerROIMode.eNone) && m_GraphicsObjectList.Count == 1))
			{
				UnselectAll();
				hasSelectionChanged = true;
			}

			// Toggle: any selection is cleared, and no selection selects every drawn ROI. A new
			// transformation decorator is then built from the rebuilt list, and the mode is set to
			// edit.
			if (channelModeGroupAvailable && (hasSelectionChanged || m_Observer.HasEntryChanged(m_ViewerSubject.RoiButtons.SelectAllRoiCommand)))
			{
				int noOfSelected = CheckSelected();
				if (noOfSelected > 0)
				{
					UnselectAll();
				}
				else
				{
					SelectAll();
				}

				RebuildGraphicsObjectList();
				UpdateGraphicsObjectsScaling();
				if (m_ActiveChildDecorator != null)
				{
					m_ActiveChildDecorator.Dispose();
				}
				m_ActiveChildDecorator = new DecoratorROITransformation(m_ViewerSubject, m_AssociatedControl, (ArrayList) m_GraphicsObjectList.Clone());
				((IViewerDecoratable)m_AssociatedControl).EventProxy.RegisterDecoratorWithEventSet(m_ActiveChildDecorator, EDecoratorEventSet.eMouse | EDecoratorEventSet.eKeyboard | EDecoratorEventSet.ePainting);
				m_ViewerSubject.RoiButtons.CurrentRoiAction.Set(EViewerROIMode.eEdit);
				m_AssociatedControl.Invalidate();
				m_AssociatedControl.Update();
			}
		}

		/// <summary>
		/// Called when an entry registered by UpdateStatusChangeConnections changes; it rebuilds
		/// and rescales.
		/// </summary>
		private void OnUpdateROIObserver(object sender, EventArgs e)
		{
			RebuildGraphicsObjectList();
			UpdateGraphicsObjectsScaling();
		}

		/// <summary>
		/// Data container change: when the current image is among the changed element IDs, the zoom
		/// factor returns to 1.0 and the world rectangle is recomputed.
		/// </summary>
		private void OnDataManager_ChangeFunction(object source, PostMessageArgs Args)
		{
			PostMessage_DataContainerChange.GetHandler();

			if (m_isDisposed)
			{
				return;
			}

			TCSLIB.EDataSource dataSource = (TCSLIB.EDataSource) (uint) HWServerConnection.ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType.Get();
			TCSLIB.EScanState scanState = (TCSLIB.EScanState) HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanState.Get();

			// Information carries the change message whose IDTable lists the affected element IDs.
			PostMessage_DataContainerChange args = (PostMessage_DataContainerChange) Args.Information;
			if (args.IDTable.Contains(m_ViewerSubject.CurrentImageID.Get()))
			{
				// The reset is skipped only while the data source is realtime and scanning is on,
				// so a live scan keeps its zoom factor.
				if (dataSource != TCSLIB.EDataSource.eDSRealtime || scanState != TCSLIB.EScanState.eStartScanOn)
				{
					m_ViewerSubject.ROIZoomFactorLiveScan.Set(1.0);
					InitializeTransformationWorldCoords();
					UpdateGraphicsObjectsScaling();
				}
			}
		}

		/// <summary>
		/// Adds entries that depend on the current set: camera ROI sizes, an Add LUT Bitmap entry
		/// for the annotation set, and load, save, clipboard and reference ROI entries.
		/// </summary>
		public override void FillContextMenu(RALVONOContextMenu contextMenu)
		{
			if (m_CurrentROISetID == CommonDataStructures.ROIs.ROIRepository.ROISetID_Camera)
			{
				int imageSizeX = (int) (uint) HWServerConnection.ServerStateNode_Root.Instance.Camera.Format.ImageSizeX.Get();
				int imageSizeY = (int) (uint) HWServerConnection.ServerStateNode_Root.Instance.Camera.Format.ImageSizeY.Get();

				foreach (Size roiSize in m_ContextMenuROISizes)
				{
					// With a 1024 x 1024 camera the 1024 entry is left out, because the test is
					// strictly less than; 512, 256, 128 and 64 remain.
					if (roiSize.Width < imageSizeX && roiSize.Height < imageSizeY)
					{
						MenuCommand addROISize = new MenuCommand();
						addROISize.Text = "ROI  " + roiSize.Width.ToString() + "x" + roiSize.Height.ToString();
						addROISize.Click += new EventHandler(this.mcROISize_Click);
						addROISize.Tag = roiSize;
						contextMenu.MenuCommands.Add(addROISize);
					}
				}
			}

			if (m_CurrentROISetID == CommonDataStructures.ROIs.ROIRepository.ROISetID_Annotation)
			{
				MenuCommand addLUT = new MenuCommand();
				addLUT.Text = "Add LUT Bitmap";
				addLUT.Click += new EventHandler(this.mcAddLUT_Click);
				contextMenu.MenuCommands.Add(addLUT);
			}

			// Set-level entries need a current set whose own type is not point.
			CommonDataStructures.ROIs.ROISet currentROISet = GetCurrentViewerROISet();
			if (currentROISet != null)
			{
				if (((ROI) currentROISet).ROIType != EROIType.ePointROI)
				{
					MenuCommand loadROIs = new MenuCommand();
					loadROIs.Text = "Load ROIs";
					loadROIs.Click += new EventHandler(this.mcROILoad_Click);
					contextMenu.MenuCommands.Add(loadROIs);

					MenuCommand mcROISingleLoad = new MenuCommand();
					mcROISingleLoad.Text = "Load Reference ROI";
					mcROISingleLoad.Click += new EventHandler(this.mcROISingleLoad_Click);
					contextMenu.MenuCommands.Add(mcROISingleLoad);

					// Saving is offered only for a set that holds at least one ROI.
					if (currentROISet.Count > 0)
					{
						MenuCommand saveROIs = new MenuCommand();
						saveROIs.Text = "Save ROIs";
						saveROIs.Click += new EventHandler(this.mcROISave_Click);
						contextMenu.MenuCommands.Add(saveROIs);
					}

					ArrayList selectedItems = new ArrayList();
					if (m_ActiveChildDecorator is DecoratorROITransformation)
					{
						selectedItems = ((DecoratorROITransformation)m_ActiveChildDecorator).SelectedItems;
					}

					// Copy and cut need a selection from the transformation decorator; Save As
					// Reference ROI needs exactly one selected item.
					if (selectedItems.Count > 0)
					{
						if (selectedItems.Count == 1)
						{
							MenuCommand mcROISingleSave = new MenuCommand();
							mcROISingleSave.Text = "Save As Reference ROI";
							mcROISingleSave.Click += new EventHandler(this.mcROISingleSave_Click);
							contextMenu.MenuCommands.Add(mcROISingleSave);
						}

						MenuCommand copyROIs = new MenuCommand();
						copyROIs.Text = "Copy Selected ROIs";
						copyROIs.Click += new EventHandler(this.mcROICopy_Click);
						contextMenu.MenuCommands.Add(copyROIs);

						MenuCommand cutROIs = new MenuCommand();
						cutROIs.Text = "Cut Selected ROIs";
						cutROIs.Click += new EventHandler(this.mcROICut_Click);
						contextMenu.MenuCommands.Add(cutROIs);
					}

					if (AreValidROIsOnClipboard())
					{
						MenuCommand pasteROIs = new MenuCommand();
						pasteROIs.Text = "Paste Selected ROIs";
						pasteROIs.Click += new EventHandler(mcROIPaste_Click);
						contextMenu.MenuCommands.Add(pasteROIs);
					}
				}
			}
		}

		/// <summary>
		/// ID 0 returns null without asking the repository; every menu handler stops on null.
		/// </summary>
		private CommonDataStructures.ROIs.ROISet GetCurrentViewerROISet()
		{
			CommonDataStructures.ROIs.ROISet currentROISet = null;
			if (m_CurrentROISetID != 0)
			{
				currentROISet = CommonDataStructures.ROIs.ROIRepository.Instance.GetROISet(m_CurrentROISetID);
			}

			return currentROISet;
		}

		/// <summary>
		/// Asks for a .roi file, starting in the stored load directory, and passes it to LoadROIs.
		/// A cancelled dialog or a missing current set does nothing, and exceptions are traced.
		/// </summary>
		private void mcROILoad_Click(object sender, EventArgs e)
		{
			try
			{
				ROISet currentROISet = GetCurrentViewerROISet();
				if (currentROISet == null)
				{
					return;
				}

				string FileName;

				using (OpenFileDialog Dialog = new OpenFileDialog())
				{
					Dialog.CheckFileExists = true;
					Dialog.Filter = "ROIs|*.roi";
					Dialog.InitialDirectory = ((ParameterSafe_DecoratorROIs) ParameterSafe_DecoratorROIs.Instance).LastLoadDirectory;

					if (Dialog.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					FileName = Dialog.FileName;
				}

				LoadROIs(FileName);
			}
			catch (Exception exp)
			{
				DebugTracer trace = new DebugTracer();
				trace.Write(exp);
				trace.Trace();
			}
		}

		/// <summary>
		/// Replaces the current ROI set by the ROIs of a .roi file (the work of the "Load ROIs"
		/// menu entry once its file dialog has given the file name).
		/// </summary>
		public void LoadROIs(string FileName)
		{
			try
			{
				ROISet currentROISet = GetCurrentViewerROISet();
				if (currentROISet == null)
				{
					return;
				}

				XmlDocument doc = new XmlDocument();
				// With no resolver, external entities and DTD references in the file are not
				// fetched.
				doc.XmlResolver = null;
				doc.Load(FileName);

				int newRoisetID = 0;
				// The XML is loaded into the data container as a new element. A failure or a 0 ID
				// ends the load and leaves the current set untouched.
				if (!DataContainerClient.Instance().LoadElementFromXML(doc.InnerXml, out newRoisetID))
				{
					return;
				}

				if (newRoisetID == 0)
				{
					return;
				}

				DMROISet newROIset = DataContainerClient.Instance().GetFactory().GetElement(newRoisetID) as DMROISet;
				bool compatible = true;
				{
					// A single-annotation set takes at most one child, and the current set's
					// transform and action flags must contain every flag the file's set allows.
					// Example: current A|B with file A passes, since (A|B)&A is A; file A|C fails,
					// since the AND gives only A.
					if (currentROISet.ROISetType == EROISetType.eSingleROISetAnnotations &&
						newROIset.GetNumberOfChildren() > 1)
					{
						compatible = false;
					}

					compatible = compatible && ((((ROI) currentROISet).ROITransformType & newROIset.ROISetDescription.PossibleROITransforms) == newROIset.ROISetDescription.PossibleROITransforms);
					compatible = compatible && ((((ROI) currentROISet).ROIAction & newROIset.ROISetDescription.PossibleROIActions) == newROIset.ROISetDescription.PossibleROIActions);
				}

				if (!compatible)
				{
					LMSMessageBox.Show("Cannot load ROIs file \"" + FileName + "\". The ROI Set is not compatible", "Load ROIs", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				// Only now is the current set emptied. The import copies the file's ROIs into it,
				// and the temporary element is then deleted from the data container.
				currentROISet.Clear();
				ROIToDataContainerManager importROIs = new ROIToDataContainerManager(currentROISet, newROIset);
				importROIs.Dispose();
				((DMObject) newROIset).Delete();
				newROIset = null;


				List<ROI> toBeDeleted = new List<ROI>();
				foreach (ROI roi in currentROISet)
				{
					// ROIs whose type shares no bit with the set's type mask are removed
					// afterwards, and a warning is shown.
					if ((roi.ROIType & ((ROI) currentROISet).ROIType) == 0)
					{
						toBeDeleted.Add(roi);
					}
				}

				foreach (ROI roi in toBeDeleted)
				{
					currentROISet.Remove(roi);
				}

				if (toBeDeleted.Count != 0)
				{
					LMSMessageBox.Show("Warning: some ROIs are not compatible and could not be loaded.", "Load ROIs", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}

				// Notifying the subjects lets the observers rebuild the drawn objects.
				SoftwarePatterns.SubjectManager.Update();
			}
			catch (Exception exp)
			{
				DebugTracer trace = new DebugTracer();
				trace.Write(exp);
				trace.Trace();
			}
		}

		/// <summary>
		/// Cheap substring tests for the three names come first. The text must then parse, with the
		/// expected root element name and a first child named Element. Exceptions are swallowed,
		/// and canBePasted is returned as last assigned.
		/// </summary>
		private bool AreValidROIsOnClipboard()
		{
			bool canBePasted = false;

			try
			{
				IDataObject data = Clipboard.GetDataObject();
				if (!data.GetDataPresent(DataFormats.Text))
				{
					return false;
				}

				string clipText = (string) data.GetData(DataFormats.Text);
				canBePasted = (clipText.IndexOf("MileRoHeader") >= 0);
				canBePasted &= (clipText.IndexOf("Element") >= 0);
				canBePasted &= (clipText.IndexOf("ROISet") >= 0);
				if (!canBePasted)
				{
					return false;
				}

				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(clipText);

				canBePasted = (doc.DocumentElement.Name.CompareTo("MileRoHeader") == 0);
				if (!canBePasted)
				{
					return false;
				}

				XmlElement root = (XmlElement) doc.DocumentElement.ChildNodes[0];
				canBePasted = (root.Name.CompareTo("Element") == 0);
				if (!canBePasted)
				{
					return false;
				}
			}
			catch
			{
			}

			return canBePasted;
		}

		private void mcROICopy_Click(object sender, EventArgs e)
		{
			try
			{
				ROISet currentROISet = GetCurrentViewerROISet();
				if (currentROISet == null)
				{
					return;
				}

				ArrayList selectedItems = new ArrayList();
				if (m_ActiveChildDecorator is DecoratorROITransformation)
				{
					selectedItems = ((DecoratorROITransformation) m_ActiveChildDecorator).SelectedItems;
				}

				if (selectedItems.Count == 0)
				{
					return;
				}

				// Clones, not the drawn ROIs, go into a new set, so the originals stay untouched.
				CommonDataStructures.ROIs.ROISet rois = new CommonDataStructures.ROIs.ROISet();
				foreach (GraphicsObjectBase gObj in selectedItems)
				{
					rois.Add(gObj.ROI.Clone());
				}

				// export selected ROIs to XML
				DMROISet newROIset = ((ROI) rois).DataManagerROI as DMROISet;
				DMROISet newROIsetOnLocalDatacontainer = null;
				// Without an existing data container element, a temporary "Save" set is created
				// with the current set's flags and type, and the clones are exported into it
				// before serialising.
				if (newROIset == null)
				{
					DMROISetDescription description = new DMROISetDescription(false);
					description.PossibleROIActions = ((ROI) currentROISet).ROIAction;
					description.ROISetType = currentROISet.ROISetType;
					description.PossibleROITransforms = ((ROI) currentROISet).ROITransformType;
					description.PossibleChildROITypes = ((ROI) currentROISet).ROIType;
					newROIsetOnLocalDatacontainer = DMROISet.CreateNewROISet("Save", description);
					newROIset = newROIsetOnLocalDatacontainer;

					ROIToDataContainerManager exportROIs = new ROIToDataContainerManager(rois, newROIsetOnLocalDatacontainer);
					exportROIs.Dispose();
				}

				string xmlToCopy = DataContainerClient.Instance().SaveElementToXML(newROIset.ElementID);
				// The clipboard receives the XML as text, which AreValidROIsOnClipboard and paste
				// read back.
				System.Windows.Forms.Clipboard.SetDataObject(xmlToCopy);
			}
			catch (Exception exp)
			{
				DebugTracer trace = new DebugTracer();
				trace.Write(exp);
				trace.Trace();
			}
		}

		/// <summary>
		/// Copies first, then disposes the selected ROIs and notifies so the observers rebuild.
		/// </summary>
		private void mcROICut_Click(object sender, EventArgs e)
		{
			try
			{
				mcROICopy_Click(sender, e);
				this.DeleteSelectedRois();
				SoftwarePatterns.SubjectManager.Update();
			}
			catch (Exception exp)
			{
				DebugTracer trace = new DebugTracer();
				trace.Write(exp);
				trace.Trace();
			}
		}

		private void mcROIPaste_Click(object sender, EventArgs e)
		{
			try
			{
				ROISet currentROISet = GetCurrentViewerROISet();
				if (currentROISet == null)
				{
					return;
				}


				if (!AreValidROIsOnClipboard())
				{
					return;
				}

				IDataObject data = Clipboard.GetDataObject();
				if (!data.GetDataPresent(DataFormats.Text))
				{
					return;
				}
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml((string) data.GetData(DataFormats.Text));

				int newRoisetID = 0;
				if (!DataContainerClient.Instance().LoadElementFromXML(doc.InnerXml, out newRoisetID))
				{
					return;
				}
				if (newRoisetID == 0)
				{
					return;
				}

				DMROISet newROIset = DataContainerClient.Instance().GetFactory().GetElement(newRoisetID) as DMROISet;
				bool compatible = true;
				{
					if (currentROISet.ROISetType == EROISetType.eSingleROISetAnnotations &&
						newROIset.GetNumberOfChildren() > 1)
					{
						compatible = false;
					}

					// Paste also requires the current set's type mask to contain every child type
					// the clipboard set allows, besides the transform and action flags.
					compatible = compatible && ((((ROI) currentROISet).ROIType & newROIset.ROISetDescription.PossibleChildROITypes) == newROIset.ROISetDescription.PossibleChildROITypes);
					compatible = compatible && ((((ROI) currentROISet).ROITransformType & newROIset.ROISetDescription.PossibleROITransforms) == newROIset.ROISetDescription.PossibleROITransforms);
					compatible = compatible && ((((ROI) currentROISet).ROIAction & newROIset.ROISetDescription.PossibleROIActions) == newROIset.ROISetDescription.PossibleROIActions);

				}

				if (!compatible)
				{
					return;
				}

				CommonDataStructures.ROIs.ROISet rois = new CommonDataStructures.ROIs.ROISet();

				ROIToDataContainerManager importROIs = new ROIToDataContainerManager(rois, newROIset);
				importROIs.Dispose();
				((DMObject) newROIset).Delete();
				newROIset = null;

				// Clones are taken before the temporary set is disposed.
				ArrayList temp = new ArrayList();
				foreach (ROI roi in rois)
				{
					temp.Add(roi.Clone());
				}

				rois.Dispose();

				// The clones are grouped so a single translation moves them together to the centre
				// of the physical world rectangle; X -50 with width 100 gives 0. Destroy then
				// returns the single ROIs, which are added to the current set.
				CompositeROI selection = new CompositeROI(temp);
				TaldeVel.ROITransformation t = selection.Transformation;
				RectangleF worldCoord = m_RealTransformation.WorldCoordinates;
				t.Translation = new PointF(worldCoord.X + worldCoord.Width / 2, worldCoord.Y + worldCoord.Height / 2);
				selection.Transformation = t;
				temp = selection.Destroy();
				foreach (ROI roi in temp)
				{
					if (currentROISet != null)
					{
						currentROISet.Add(roi);
					}
				}

				SoftwarePatterns.SubjectManager.Update();
			}
			catch (Exception exp)
			{
				DebugTracer trace = new DebugTracer();
				trace.Write(exp);
				trace.Trace();
			}
		}

		/// <summary>
		/// Asks for a .roi target, with an overwrite prompt, starting in the stored save directory,
		/// and passes the name to SaveROIs.
		/// </summary>
		private void mcROISave_Click(object sender, EventArgs e)
		{
			try
			{
				ROISet currentROISet = GetCurrentViewerROISet();
				if (currentROISet == null)
				{
					// not possible
					return;
				}

				string FileName;

				using (SaveFileDialog Dialog = new SaveFileDialog())
				{
					Dialog.OverwritePrompt = true;
					Dialog.AddExtension = true;
					Dialog.CheckPathExists = true;
					Dialog.CreatePrompt = false;
					Dialog.Filter = "ROIs|*.roi";
					Dialog.InitialDirectory = ((ParameterSafe_DecoratorROIs) ParameterSafe_DecoratorROIs.Instance).LastSaveDirectory;

					if (Dialog.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					FileName = Dialog.FileName;
				}

				SaveROIs(FileName);
			}
			catch (Exception exp)
			{
				DebugTracer trace = new DebugTracer();
				trace.Write(exp);
				trace.Trace();
			}
		}

		/// <summary>
		/// Writes the ROIs of the current set to a .roi file (the work of the "Save ROIs" menu
		/// entry once its file dialog has given the file name).
		/// </summary>
		public void SaveROIs(string FileName)
		{
			try
			{
				ROISet currentROISet = GetCurrentViewerROISet();
				if (currentROISet == null)
				{
					return;
				}

				// A set already backed by a data container element is serialised directly.
				// Otherwise a temporary element is filled, then deleted after the file is written.
				DMROISet newROIset = ((ROI) currentROISet).DataManagerROI as DMROISet;
				DMROISet newROIsetOnLocalDatacontainer = null;
				if (newROIset == null)
				{
					DMROISetDescription description = new DMROISetDescription(false);
					description.PossibleROIActions = ((ROI) currentROISet).ROIAction;
					description.ROISetType = currentROISet.ROISetType;
					description.PossibleROITransforms = ((ROI) currentROISet).ROITransformType;
					description.PossibleChildROITypes = ((ROI) currentROISet).ROIType;
					newROIsetOnLocalDatacontainer = DMROISet.CreateNewROISet("Save", description);
					newROIset = newROIsetOnLocalDatacontainer;

					ROIToDataContainerManager exportROIs = new ROIToDataContainerManager(currentROISet, newROIsetOnLocalDatacontainer);
					exportROIs.Dispose();
				}

				string exportedXML = DataContainerClient.Instance().SaveElementToXML(newROIset.ElementID);
				{
					XmlDocument doc = new XmlDocument();
					// The XML string is parsed and written to the file through XmlDocument.
					doc.LoadXml(exportedXML);
					doc.Save(FileName);

					if (newROIsetOnLocalDatacontainer != null)
					{
						((DMObject) newROIsetOnLocalDatacontainer).Delete();
						newROIsetOnLocalDatacontainer = null;
					}
				}
			}
			catch (Exception exp)
			{
				DebugTracer trace = new DebugTracer();
				trace.Write(exp);
				trace.Trace();
			}
		}

		/// <summary>
		/// Distance between two points after the ROI's own transformation matrix; points mapped to
		/// (0, 0) and (3, 4) give 5.
		/// </summary>
		private double GetTransformedLength(ROI roi, PointF P1, PointF P2)
		{
			PointF[] keyPoints = new PointF[2] { P1, P2 };
			Matrix m = roi.Transformation.CreateMatrix();
			m.TransformPoints(keyPoints);

			double X = keyPoints[1].X - keyPoints[0].X;
			double Y = keyPoints[1].Y - keyPoints[0].Y;

			return Math.Sqrt((X * X) + (Y * Y));
		}

		/// <summary>
		/// Measures width along the initial x bounds at y = 0 and height along the y bounds at x =
		/// 0, both through the ROI transformation, so scale and rotation are included.
		/// </summary>
		private void CalculateROIWidthAndHight(ROI roi, ref double Width, ref double Height)
		{
			PointF P1 = new PointF(roi.InitialBounds.XBounds.Min, 0);
			PointF P2 = new PointF(roi.InitialBounds.XBounds.Max, 0);

			PointF P3 = new PointF(0, roi.InitialBounds.YBounds.Min);
			PointF P4 = new PointF(0, roi.InitialBounds.YBounds.Max);

			Width = GetTransformedLength(roi, P1, P2);
			Height = GetTransformedLength(roi, P3, P4);
		}

		/// <summary>
		/// Exports the one selected ROI as a reference ROI file, proposing a default name built
		/// from its type and size.
		/// </summary>
		private void mcROISingleSave_Click(object sender, EventArgs e)
		{
			try
			{
				ROISet currentROISet = GetCurrentViewerROISet();
				if (currentROISet == null)
				{
					// not possible
					return;
				}

				ArrayList selectedItems = new ArrayList();
				if (m_ActiveChildDecorator is DecoratorROITransformation)
				{
					selectedItems = ((DecoratorROITransformation) m_ActiveChildDecorator).SelectedItems;
				}

				if (selectedItems.Count != 1)
				{
					// possible for 1 selected items
					return;
				}

				CommonDataStructures.ROIs.ROISet rois = new CommonDataStructures.ROIs.ROISet();

				CommonDataStructures.ROIs.ROI selectedROI = null;
				foreach (GraphicsObjectBase gObj in selectedItems)
				{
					selectedROI = gObj.ROI;
					rois.Add(gObj.ROI.Clone());
				}

				// export selected ROI to XML
				DMROISet newROIset = ((ROI) rois).DataManagerROI as DMROISet;
				DMROISet newROIsetOnLocalDatacontainer = null;
				if (newROIset == null)
				{
					DMROISetDescription description = new DMROISetDescription(false);
					description.PossibleROIActions = ((ROI) currentROISet).ROIAction;
					description.ROISetType = currentROISet.ROISetType;
					description.PossibleROITransforms = ((ROI) currentROISet).ROITransformType;
					description.PossibleChildROITypes = ((ROI) currentROISet).ROIType;
					newROIsetOnLocalDatacontainer = DMROISet.CreateNewROISet("Save", description);
					newROIset = newROIsetOnLocalDatacontainer;

					ROIToDataContainerManager exportROIs = new ROIToDataContainerManager(rois, newROIsetOnLocalDatacontainer);
					exportROIs.Dispose();
				}

				string exportedXML = DataContainerClient.Instance().SaveElementToXML(newROIset.ElementID);

				using (SaveFileDialog Dialog = new SaveFileDialog())
				{
					// construct file name

					string itemType = "";
					// The default file name starts with a type label; types not listed leave the
					// label empty.
					switch (selectedROI.ROIType)
					{
						case EROIType.eRectangleROI:
							itemType = "Rect";
							break;

						case EROIType.eSquareROI:
							itemType = "Square";
							break;

						case EROIType.eElipseROI:
							itemType = "Ellipse";
							break;

						case EROIType.ePolygonROI:
							itemType = "Polygon";
							break;

						case EROIType.ePolylineROI:
							itemType = "Polyline";
							break;

						case EROIType.eLineROI:
							itemType = "Line";
							break;

						case EROIType.ePointROI:
							itemType = "Point";
							break;

						case EROIType.eScaleBarROI:
						case EROIType.eDistanceLineROI:
							itemType = "ScaleBar";
							break;

						case EROIType.eAnnotationArrowROI:
							itemType = "Arrow";
							break;

						case EROIType.eAnnotationTextROI:
						case EROIType.eAnnotationCountROI:
							itemType = "Text";
							break;

						case EROIType.eLUTROI:
							itemType = "LUT";
							break;

						case EROIType.eRangeROI:
							itemType = "Range";
							break;
					}

					double width = 0;
					double height = 0;

					CalculateROIWidthAndHight(selectedROI, ref width, ref height);

					// Sizes are multiplied by 1E6 and rounded to whole numbers; a width of 2.5E-5
					// gives "25".
					string szWidth = (width * 1E6).ToString("0");
					string szHeight = (height * 1E6).ToString("0");

					int stateType = (int) (EROIType.eLineROI | EROIType.ePolylineROI | EROIType.eScaleBarROI | EROIType.eDistanceLineROI);
					if (0 != (stateType & (int) selectedROI.ROIType))
					{
						itemType += " " + szWidth;
					}
					else
					{
						itemType += " " + szWidth + "x" + szHeight;
					}

					Dialog.OverwritePrompt = true;
					Dialog.AddExtension = true;
					Dialog.CheckPathExists = true;
					Dialog.CreatePrompt = false;
					Dialog.Filter = "Reference ROIs|*.rri";
					Dialog.FileName = itemType;
					Dialog.InitialDirectory = AppEnvironment.GetUserRefereceROIPath();

					if (Dialog.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					String fileName = Dialog.FileName;
					// The chosen name must end in .rri, compared case-insensitively at the first
					// occurrence of that text.
					if (fileName.ToLower().IndexOf(".rri") != (fileName.Length - 4))
					{
						LMSMessageBox.Show("File name is not valid", "Save Reference ROI", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					{
						XmlDocument doc = new XmlDocument();
						doc.LoadXml(exportedXML);
						doc.Save(fileName);
					}
				}

				if (newROIsetOnLocalDatacontainer != null)
				{
					((DMObject) newROIsetOnLocalDatacontainer).Delete();
					newROIsetOnLocalDatacontainer = null;
				}
			}
			catch (Exception exp)
			{
				DebugTracer trace = new DebugTracer();
				trace.Write(exp);
				trace.Trace();

				// Unlike the other handlers, this one also shows the failure to the user.
				LMSMessageBox.Show("Cannot save reference ROI." + "\r\n" +
								   "Details: " + exp.Message, "Save Reference ROI", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Loads a reference ROI file and adds a copy of its first ROI to the current set, using
		/// the same compatibility checks as paste.
		/// </summary>
		private void mcROISingleLoad_Click(object sender, EventArgs e)
		{
			try
			{
				ROISet currentROISet = GetCurrentViewerROISet();
				if (currentROISet == null)
				{
					// not possible
					return;
				}

				string FileName;

				using (OpenFileDialog Dialog = new OpenFileDialog())
				{
					Dialog.CheckFileExists = true;
					Dialog.Filter = "Reference ROIs|*.rri";
					Dialog.InitialDirectory = AppEnvironment.GetUserRefereceROIPath();

					if (Dialog.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					FileName = Dialog.FileName;
				}

				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(FileName);

				int newRoisetID = 0;
				if (!DataContainerClient.Instance().LoadElementFromXML(doc.InnerXml, out newRoisetID))
				{
					return;
				}

				if (newRoisetID == 0)
				{
					return;
				}

				DMROISet newROIset = DataContainerClient.Instance().GetFactory().GetElement(newRoisetID) as DMROISet;
				bool compatible = true;
				{
					if (currentROISet.ROISetType == EROISetType.eSingleROISetAnnotations &&
						newROIset.GetNumberOfChildren() > 1)
					{
						compatible = false;
					}

					compatible = compatible && ((((ROI) currentROISet).ROIType & newROIset.ROISetDescription.PossibleChildROITypes) == newROIset.ROISetDescription.PossibleChildROITypes);
					compatible = compatible && ((((ROI) currentROISet).ROITransformType & newROIset.ROISetDescription.PossibleROITransforms) == newROIset.ROISetDescription.PossibleROITransforms);
					compatible = compatible && ((((ROI) currentROISet).ROIAction & newROIset.ROISetDescription.PossibleROIActions) == newROIset.ROISetDescription.PossibleROIActions);
				}

				if (!compatible)
				{
					LMSMessageBox.Show("Cannot load ROIs file \"" + FileName + "\". The ROI Set is not compatible", "Load ROIs", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				{
					CommonDataStructures.ROIs.ROISet rois = new CommonDataStructures.ROIs.ROISet();
					ROIToDataContainerManager importROIs = new ROIToDataContainerManager(rois, newROIset);
					importROIs.Dispose();
					((DMObject) newROIset).Delete();
					newROIset = null;

					// A file that imports no ROIs adds nothing.
					if (rois.Count == 0)
					{
						return;
					}

					// Only the first imported ROI is used; its clone is moved to the centre of the
					// physical world rectangle before being added.
					CommonDataStructures.ROIs.ROI newRoi = (CommonDataStructures.ROIs.ROI) ((CommonDataStructures.ROIs.ROI) rois[0]).Clone();
					TaldeVel.ROITransformation t = newRoi.Transformation;
					RectangleF worldCoord = m_RealTransformation.WorldCoordinates;
					t.Translation = new PointF(worldCoord.X + worldCoord.Width / 2, worldCoord.Y + worldCoord.Height / 2);
					newRoi.Transformation = t;
					currentROISet.Add(newRoi);

					SoftwarePatterns.SubjectManager.Update();
				}
			}
			catch (Exception exp)
			{
				DebugTracer trace = new DebugTracer();
				trace.Write(exp);
				trace.Trace();
			}
		}

		/// <summary>
		/// Centres a camera ROI of the chosen size. A 2048 x 2048 image with a 512 x 512 ROI gives
		/// corners at 768 and 1280 on each axis. The menu offers only sizes smaller than the image,
		/// so the differences are positive before the uint cast.
		/// </summary>
		private void mcROISize_Click(object sender, EventArgs e)
		{
			Size roiSize = (Size) ((MenuCommand) sender).Tag;
			uint imageSizeX = (uint) HWServerConnection.ServerStateNode_Root.Instance.Camera.Format.ImageSizeX.Get();
			uint imageSizeY = (uint) HWServerConnection.ServerStateNode_Root.Instance.Camera.Format.ImageSizeY.Get();

			HWServerConnection.ServerStateNode_Root.Instance.Camera.Format.IsRoiEnabled.Set(true);
			HWServerConnection.ServerStateNode_Root.Instance.Camera.Format.RoiLeftHightX.Set((uint) ((int) imageSizeX - roiSize.Width) / 2);
			HWServerConnection.ServerStateNode_Root.Instance.Camera.Format.RoiLeftHightY.Set((uint) ((int) imageSizeY - roiSize.Height) / 2);
			HWServerConnection.ServerStateNode_Root.Instance.Camera.Format.RoiRightButtomX.Set((uint) ((int) imageSizeX + roiSize.Width) / 2);
			HWServerConnection.ServerStateNode_Root.Instance.Camera.Format.RoiRightButtomY.Set((uint) ((int) imageSizeY + roiSize.Height) / 2);

			SoftwarePatterns.SubjectManager.Update();
		}

		/// <summary>
		/// Adds a LUT ROI to the annotation set as a rectangle from 1/20 to 1/10 of the world width
		/// and from 60 % to 95 % of the height below the top edge. A world of 0 to 512 gives x 25.6
		/// to 51.2 and y 307.2 to 486.4.
		/// </summary>
		private void mcAddLUT_Click(object sender, EventArgs e)
		{
			ulong ROISetID = CommonDataStructures.ROIs.ROIRepository.ROISetID_Annotation;
			CommonDataStructures.ROIs.ROISet ROISet = CommonDataStructures.ROIs.ROIRepository.Instance.GetROISet(ROISetID);
			CommonDataStructures.ROIs.SingleROI roi = new CommonDataStructures.ROIs.SingleROI(EROIType.eLUTROI, EROIAction.eAll, ((ROI) ROISet).ROITransformType);

			float left = m_CoordinateTransformation.WorldCoordinates.Left;
			float width = m_CoordinateTransformation.WorldCoordinates.Width;
			float top = m_CoordinateTransformation.WorldCoordinates.Top;
			float height = m_CoordinateTransformation.WorldCoordinates.Height;


			PointF[] points = new PointF[4];
			points[0] = new PointF((left + width / 20), (float) (top + height * 0.6));
			points[1] = new PointF((left + width / 10), (float) (top + height * 0.6));
			points[2] = new PointF((left + width / 10), (float) (top + height * 0.95));
			points[3] = new PointF((left + width / 20), (float) (top + height * 0.95));

			roi.Vertices = points;
			ROISet.Add(roi);

			SoftwarePatterns.SubjectManager.Update();

			m_AssociatedControl.Invalidate();
			m_AssociatedControl.Update();
		}

		/// <summary>
		/// Draws only on a ViewerDisplayImage, and ROIs without a channel mask always draw. For a
		/// masked ROI: if the live acquisition offset is at least the channel count, only the ROI
		/// whose channel equals the offset draws. Otherwise the ROI's channel bit must be set in
		/// the control's mask; mask 0b101 draws channels 0 and 2.
		/// </summary>
		public override void OnDecoratorPaint(object sender, Graphics g)
		{
			if (m_AssociatedControl is ViewerDisplayImage)
			{
				foreach (GraphicsObjectBase graphicsObject in m_GraphicsObjectList)
				{
					if (!graphicsObject.ROI.UseChannelMask)
					{
						graphicsObject.Draw(g);
					}
					else
					{
						int nChannels = (int) GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.ChannelCount.Get();
						int activeChannel = (int) GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.ActivePartitionIndex.Get();
						int offset = (int) (uint) GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.LiveAcquisitionChannelOffset.Get();

						if (offset >= nChannels)
						{
							if (offset == graphicsObject.ROI.Channel)
							{
								graphicsObject.Draw(g);
							}
						}
						else
						{
							ulong bitmask = ((ViewerDisplayImage) m_AssociatedControl).ChannelBitMask;

							if (0 != ((long) bitmask & (1 << graphicsObject.ROI.Channel)))
							{
								graphicsObject.Draw(g);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Scrolling, virtual size changes and resizes all move the drawing area, so both
		/// transformations are recomputed and given to the objects again.
		/// </summary>
		public override void OnVirtualRectChanged(object sender, Rectangle virtualRect)
		{
			InitializeTransformationDrawingArea();
			UpdateGraphicsObjectsScaling();
		}

		public override void OnVisibleRectChanged(object sender, Rectangle visibleRect)
		{
			InitializeTransformationDrawingArea();
			UpdateGraphicsObjectsScaling();
		}

		public override void OnResize(object sender, EventArgs e)
		{
			InitializeTransformationDrawingArea();
			UpdateGraphicsObjectsScaling();
		}
	}
}
