/*
 * A two-pane image viewer control. The left pane shows the current image and frame from the shared
 * DoubleViewerSubjectNode. The right pane shows a preview whose input ID either mirrors the
 * current image (when eLivePreview is set) or is 0. Construction builds the toolbars, frame
 * navigators and ROI/zoom buttons, then registers one observer and one or two validators on
 * subject entries. Their update handlers copy changes from the shared subject into the left and
 * right display subjects and recompute frame positions. Dispose detaches every handler and
 * disposes both views before the base class is disposed.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using VelmeTro.Drawing;
using System.Xml.Serialization;
using VelmeTro.General;
using VelmeTro.GUI;
using TaldeVel;
using SoftwarePatterns;

namespace Viewer
{
	/// <summary>
	/// Process Viewer Double is viewer, that consists of two image puddles, RightImageViewControl and LeftImageViewControl.
	/// </summary>
	public class ViewerControlDouble : LMSImageToolViewer
	{
		/// <summary>
		/// Registered in InitViewerControlDouble on image, frame, channel, navigator-index,
		/// right-input, input-element and workflow-bar entries; all of its changes are handled by
		/// OnUpdateValidator.
		/// </summary>
		private SoftwarePatterns.IValidator m_Validator = null;
		/// <summary>
		/// Created only by InitializeLeftView when eScanEnabled is set and stays null otherwise,
		/// which is why Dispose checks it before detaching.
		/// </summary>
		private SoftwarePatterns.IValidator m_ScannerValidator = null;
		
		private ViewerPartitionZoom		m_PartitionLeft				= null;
		private ViewerPartitionZoom		m_PartitionRight			= null;
		private	ViewerDisplayObserverEnabled	m_DisplayLeft			= null;
		private	ViewerDisplayObserverEnabled	m_DisplayRight			= null;
		private	ViewerToolBarRight				m_ViewerRightToolBar	= null;
		private RALVONOBufferedPanel				m_LeftToolBarPanel		= null;
		private	ViewerButtonsROI				m_RoiButtons			= null;
		private	ViewerButtonsZoom				m_ZoomButtons			= null;
		private ViewerToolBarBottom				m_BottomViewerToolBar	= null;
		private ViewerFrameNavigator			m_HSlicePlayerControl	= null;
		private ViewerFrameNavigator			m_VSlicePlayerControl	= null;
		private EProcessViewerFlags				m_ViewerFlags			= EProcessViewerFlags.eNone;
		/// <summary>
		/// Description of the last image seen on the right display. It is compared with the next
		/// one to decide whether the right navigator positions can be kept.
		/// </summary>
		private DMImageDescription				m_PreviousRightImageDescr	= null;
		
		/// <summary>
		/// Registered only on CurrentROISetID; its handler shows the ROI buttons when the set ID is
		/// non-zero and hides them when it is 0.
		/// </summary>
		protected SoftwarePatterns.IObserver	m_Observer = null;

		#region member variables

		protected			GUISubject.SubjectNodes.DoubleViewerSubjectNode		m_ProcessViewerSubject = null;
		protected			ViewerControl	m_ViewerControl = null;
		protected bool	m_bPreviewEnabled = true;
		/// <summary>
		/// Stays false until the first OnUpdateScannerValidator call has finished. During that
		/// first call a LastDCImageID change is not used as a fallback image.
		/// </summary>
		private bool	m_bServerStateValidatorUpdateAlreadyCalled = false;
		/// <summary>
		/// Assigned only by the two-argument constructor; the other constructors leave it at the
		/// enum's default value when it is passed to the channel buttons.
		/// </summary>
		private EAvailableButtons m_eAvailableButtons; 

		#endregion

		/// <summary>
		/// ViewerControlDouble constructor.
		/// </summary>
		public ViewerControlDouble() : this (EProcessViewerFlags.eNone)
		{		
		}

		public ViewerControlDouble(EProcessViewerFlags viewerFlags, EAvailableButtons availableButtons)
		{
			// Both fields must be assigned before InitViewerControlDouble runs, because it reads
			// them to choose displays, navigators and buttons.
			m_ViewerFlags = viewerFlags;
			m_eAvailableButtons = availableButtons;
			InitViewerControlDouble();
		}

		/// <summary>
		/// ViewerControlDouble constructor.
		/// </summary>
		/// <param name="viewerFlags">Passing optional view flags</param>
		public ViewerControlDouble(EProcessViewerFlags viewerFlags)
		{
			m_ViewerFlags = viewerFlags;
			InitViewerControlDouble();
		}

		private void InitViewerControlDouble()
		{
			// The same colour helper supplies the background for all three toolbars, so they share
			// one look.
			RALVONOColor col = new RALVONOColor(Enabled);

			m_LeftToolBarPanel				= new RALVONOBufferedPanel();
			m_LeftToolBarPanel.BackColor	= col.GetBlackBlue();
			m_ViewerRightToolBar			= new ViewerToolBarRight();
			m_ViewerRightToolBar.BackColor  = col.GetBlackBlue();
			m_ViewerRightToolBar.m_YOffset	= 15;
			m_BottomViewerToolBar			= new ViewerToolBarBottom();
			m_BottomViewerToolBar.BackColor = col.GetBlackBlue();

			Name							= "ProcessViewer";
			Text							= "ProcessViewer";

			// The subject must be fetched before anything else below, because the observers, both
			// views and every button read or register on its entries.
			m_ProcessViewerSubject			= GUISubject.SubjectNodes.DoubleViewerSubjectNode.Instance;
			m_ViewerControl					= new ViewerControl(m_ProcessViewerSubject);
			
			m_Observer = SubjectManager.CreateObserver("ViewerControlDouble");
            m_Observer.UpdateEvent += new SoftwarePatterns.ObserverUpdateHandler(OnUpdateObserver);
			// The observer is registered before the ROI buttons' visibility is set further down,
			// as the existing note there requires.
			m_Observer.Register(m_ProcessViewerSubject.CurrentROISetID);
			
			m_Validator = SubjectManager.CreateValidator("ViewerControlDouble");
            m_Validator.UpdateEvent += new SoftwarePatterns.ObserverUpdateHandler(OnUpdateValidator);
			// Register on image-ID as there may be 0 channels at store callback
			m_Validator.Register(m_ProcessViewerSubject.CurrentImageID);				
			m_Validator.Register(m_ProcessViewerSubject.CurrentImageFrameIndex);
			// Registered at the ActiveChannels to update ViewerDisplaySubject.ActiveChannels, other events are handled by ViewerSubject
			m_Validator.Register(m_ProcessViewerSubject.ActiveChannels);
			m_Validator.Register(m_ProcessViewerSubject.HorizontalFrames.Index);
			m_Validator.Register(m_ProcessViewerSubject.VerticalFrames.Index);
			m_Validator.Register(m_ProcessViewerSubject.HorizontalFramesRightImage.Index);
			m_Validator.Register(m_ProcessViewerSubject.VerticalFramesRightImage.Index);
			//update single/momage index&frame count if RightDisplay->Image changes:
			m_Validator.Register(m_ProcessViewerSubject.RightDisplay.InputImageID);
			m_Validator.Register(m_ProcessViewerSubject.InputElementID);			
			// Changes to the workflow bar or to InputElementID only stop both frame players; they
			// do not reload any image.
			m_Validator.Register(GUISubject.GUISubjectNode.Instance.WorkflowBar);
			
			// Both views are built after the validators exist. InitializeLeftView may create the
			// scanner validator and also sets the left label from CurrentImageID.
			InitializeLeftView();
			InitializeRightView();

			ViewerButtonsChannel viewerButtonsChannel = null;
			// For using the multi-channel buttons, the version constructor has to be used by passing the subject
				viewerButtonsChannel = new ViewerButtonsChannel(m_ProcessViewerSubject, m_eAvailableButtons);
				viewerButtonsChannel.eOrientation =  eButtonOrientation.Vertical;
				viewerButtonsChannel.ControlAlignment = EnumControlAlignment.BottomRight;

			// This flag chooses which navigator pair the sliders drive: the right-image pair or
			// the shared pair. OnUpdateValidator uses the same flag when it recomputes the right
			// frame index.
			if ((m_ViewerFlags & EProcessViewerFlags.eFrameNavigatorRightImage) != 0)
			{
				m_HSlicePlayerControl = new ViewerFrameNavigator(EnumAppearance.Horizontal, m_ProcessViewerSubject.HorizontalFramesRightImage);
				m_VSlicePlayerControl = new ViewerFrameNavigator(EnumAppearance.Vertical  , m_ProcessViewerSubject.VerticalFramesRightImage);
			}
			else
			{
			m_VSlicePlayerControl = new ViewerFrameNavigator( EnumAppearance.Vertical  , m_ProcessViewerSubject.VerticalFrames);
			m_HSlicePlayerControl = new ViewerFrameNavigator(EnumAppearance.Horizontal, m_ProcessViewerSubject.HorizontalFrames);
			}
			m_VSlicePlayerControl.ControlAlignment = EnumControlAlignment.RightCenter;
			m_VSlicePlayerControl.XYOffset = new Point(1,0);
			m_HSlicePlayerControl.ControlAlignment = EnumControlAlignment.TopCenter;

			m_ViewerRightToolBar.AddChannelButtons(viewerButtonsChannel);
			m_ViewerRightToolBar.AddViewerSlicePlayer(m_VSlicePlayerControl);
			m_BottomViewerToolBar.AddViewerSlicePlayer(m_HSlicePlayerControl);

			m_RoiButtons = new ViewerButtonsROI(m_ProcessViewerSubject);
			m_LeftToolBarPanel.Controls.Add(m_RoiButtons);
			// set (in-)visibility of the roiButtons only after(!) subscription on the observer, otherwise no update event is thrown
			if ((UInt64)m_ProcessViewerSubject.CurrentROISetID.Get() == 0)
			{
				m_RoiButtons.Visible = false;
			}

			// Zoom buttons exist only with eZoomEnabled. OnResize checks m_ZoomButtons for null
			// before placing the ROI buttons beneath them.
			if ((m_ViewerFlags & EProcessViewerFlags.eZoomEnabled) != 0)
			{
				m_ZoomButtons = new ViewerButtonsZoom(m_ProcessViewerSubject.Zoom);
				m_LeftToolBarPanel.Controls.Add(m_ZoomButtons);
			}

			Controls.Add(m_LeftToolBarPanel);
			Controls.Add(m_ViewerRightToolBar);
			Controls.Add(m_BottomViewerToolBar);
		}

		protected override void InitializeLeftView()
		{
			// In scan mode the left display is a ViewerDisplayScanEnabled, and a separate
			// validator follows the scanner's current image, frame and last image IDs.
			if ((m_ViewerFlags & EProcessViewerFlags.eScanEnabled) != 0)
			{
				m_DisplayLeft			= new ViewerDisplayScanEnabled(m_ProcessViewerSubject.LeftDisplay, EDisplayFlags.eAllowActiveChannelUpdates|EDisplayFlags.eZoomEnabled);
				m_ScannerValidator		= SubjectManager.CreateValidator("ViewerControlDouble scan enabled");
                m_ScannerValidator.UpdateEvent += new SoftwarePatterns.ObserverUpdateHandler(OnUpdateScannerValidator);
				m_ScannerValidator.Register(HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentDCImageID);				
				m_ScannerValidator.Register(HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentFrameNr);				
				m_ScannerValidator.Register(HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanUpdate.LastDCImageID);				
			}
			else
			{
				m_DisplayLeft			= new ViewerDisplayObserverEnabled(m_ProcessViewerSubject.LeftDisplay, EDisplayFlags.eAllowActiveChannelUpdates|EDisplayFlags.eZoomEnabled);
			}
			m_DisplayLeft.Name		= "OverlayDisplayLeft";
			
			// Both partitions share m_ProcessViewerSubject.Zoom, so a zoom change on one pane
			// applies to both.
			m_PartitionLeft				= new ViewerPartitionZoom(0, m_DisplayLeft, m_ProcessViewerSubject.Zoom);
			m_PartitionLeft.PartitionMargin	= 6;
			LeftView = m_PartitionLeft;

			UpdateLeftViewLabel();
		}

		protected override void DisposeOfLeftView()
		{
			// The display references are cleared together with the partition that holds them. The
			// null check makes a repeated call do nothing.
			if (m_PartitionLeft != null)
			{
				m_PartitionLeft.Dispose();		
				m_PartitionLeft = null;
				//dispose doesnt work otherwise
				m_DisplayLeft  = null;			
			}
		}

		protected override void DisposeOfRightView()
		{
			if (m_PartitionRight != null)
			{
				m_PartitionRight.Dispose();		
				m_PartitionRight = null;
				//dispose doesnt work otherwise
				m_DisplayRight   = null;			
			}
		}
		
		protected override void InitializeRightView()
		{
			// With live preview, the right pane starts on the same image as the left. Otherwise
			// input ID 0 leaves it empty.
			if ((m_ViewerFlags & EProcessViewerFlags.eLivePreview) != 0)
			{
				m_ProcessViewerSubject.RightDisplay.InputImageID.Set(m_ProcessViewerSubject.CurrentImageID.Get());
			}
			else
			{
				//Initialize right display without image id, to display an emty ('NO PREVIEW POSSIBLE') DisplayPuddle
				m_ProcessViewerSubject.RightDisplay.InputImageID.Set(0);
			}
			m_DisplayRight				= new ViewerDisplayObserverEnabled(m_ProcessViewerSubject.RightDisplay, EDisplayFlags.eAllowActiveChannelUpdates|EDisplayFlags.eZoomEnabled);
			m_DisplayRight.Name	= "OverlayDisplayRight";

			// The decorator is not stored; here it is only constructed with the right display and
			// the shared zoom entry.
			new Viewer.Decorator.DecoratorZoom(m_DisplayRight, m_ProcessViewerSubject.Zoom);

			m_PartitionRight			= new ViewerPartitionZoom(0, m_DisplayRight, m_ProcessViewerSubject.Zoom);
			m_PartitionRight.PartitionMargin	= 6;
			RightView = m_PartitionRight;
		}

		protected override void Dispose(bool disposing)
		{
			// Handlers are detached and the validators and observer disposed before the views are
			// torn down. base.Dispose runs last. Each field is nulled, so a second call skips
			// these steps.
			if (m_Validator != null)
			{
				m_Validator.UpdateEvent -= new SoftwarePatterns.ObserverUpdateHandler(OnUpdateValidator);
				m_Validator.Dispose();
				m_Validator = null;
			}

			if (m_ScannerValidator != null)
			{
				m_ScannerValidator.UpdateEvent -= new SoftwarePatterns.ObserverUpdateHandler(OnUpdateScannerValidator);
				m_ScannerValidator.Dispose();
				m_ScannerValidator = null;
			}

			if (m_Observer != null)
			{
				m_Observer.UpdateEvent -= new SoftwarePatterns.ObserverUpdateHandler(OnUpdateObserver);
				m_Observer.Dispose();
				m_Observer = null;
			}

			DisposeOfLeftView();
			DisposeOfRightView();
			
			base.Dispose(disposing);
		}

		/// <summary>
		///  Gets the pointer to the left image display object.
		/// </summary>
		public ViewerDisplayImage LeftDisplay
		{
			get{return m_DisplayLeft;}
		}

		/// <summary>
		///  Gets the pointer to the right image display object.
		/// </summary>
		public ViewerDisplayImage RightDisplay
		{
			get{return m_DisplayRight;}
		}

		/// <summary>
		/// Controls, if preview images (single or momage) can be displayed
		/// </summary>
		public virtual bool PreviewEnabled
		{
			get {return m_bPreviewEnabled;}
			set 
			{
				// The label changes in both cases, but the pane's visibility changes only once the
				// right display exists.
				m_bPreviewEnabled = value;
				if (m_bPreviewEnabled)
				{
					RightViewLabel = ResLibrary.ResObj.Instance.GetString("ID_Process_Preview");

				}
				else
				{
					RightViewLabel = "(No Preview Possible)";
				}
				if (RightDisplay != null)
				{
					// Invalidate followed by Update forces the pane to repaint at once instead of
					// waiting for the next paint cycle.
					RightView.Visible = m_bPreviewEnabled;
					RightView.Invalidate();
					RightView.Update();
				}
			}
		}

		#region Update event
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			
			// Toolbar rectangles come from the base class, so the toolbars are repositioned after
			// base.OnResize has recomputed the layout.
			m_BottomViewerToolBar.Location	=new Point(ToolBarRectBottom.Left , ToolBarRectBottom.Top);
			m_BottomViewerToolBar.Size		=new Size (ToolBarRectBottom.Width,ToolBarRectBottom.Height);
			// The vertical player's maximum height is tied to the bottom toolbar's width, so both
			// players get the same extent.
			m_ViewerRightToolBar.MaxPlayerHeight = m_BottomViewerToolBar.Width;
			m_ViewerRightToolBar.Location	=new Point(ToolBarRectRight.Left , ToolBarRectRight.Top);
			m_ViewerRightToolBar.Size		=new Size (ToolBarRectRight.Width,ToolBarRectRight.Height);
			m_LeftToolBarPanel.Location		=new Point(ToolBarRectLeft.Left , ToolBarRectLeft.Top);
			m_LeftToolBarPanel.Size			=new Size (ToolBarRectLeft.Width,ToolBarRectLeft.Height);
			m_HSlicePlayerControl.Width     = m_BottomViewerToolBar.Width;

			if (m_ZoomButtons != null)
			{
				// The ROI buttons are placed 15 pixels below the zoom buttons; without zoom
				// buttons they keep their current position.
				m_RoiButtons.Location = new Point(0, m_ZoomButtons.Bottom + 15);
			}
		}

		private void UpdateLeftViewLabel()
		{
			DMObject image = null;
			try
			{
				// Any failure in the element lookup is swallowed and treated like a missing
				// element, which gives the "(No Image)" label.
				image = GUISubject.DataManager.Instance.Factory.GetElement((System.Int32)m_ProcessViewerSubject.CurrentImageID.Get());
			}
			catch (System.Exception )
			{
			}
			
			if (image != null)
			{
				LeftViewLabel = image.Name;
				return;
			}
			
			LeftViewLabel = "(No Image)";
			return;
		}

        protected virtual void OnUpdateObserver(object sender, EventArgs e)
		{
			// Only a change of the ROI set ID matters here; 0 hides the ROI buttons and any other
			// value shows them.
			if (m_Observer.HasEntryChanged(m_ProcessViewerSubject.CurrentROISetID))
			{
				m_RoiButtons.Visible = !((UInt64)m_ProcessViewerSubject.CurrentROISetID.Get() == 0);
			}
		}

		/// <summary>
		/// Observer method
		/// </summary>
		private void OnUpdateValidator(object sender, EventArgs e)
		{
            // The steps run in a fixed order: stop players, handle the current image, handle the
            // right image, update channels, then update left and right frames. Each step checks
            // only its own entry, so several steps can run in one event.
            if (m_Validator.HasEntryChanged(GUISubject.GUISubjectNode.Instance.WorkflowBar) ||
                m_Validator.HasEntryChanged(m_ProcessViewerSubject.InputElementID))
            {
                m_BottomViewerToolBar.StopPlaying();
                m_ViewerRightToolBar.StopPlaying();
            }

			// A new current image renames the left pane and resets the right input, either to the
			// same ID or to 0. The left input is set further below.
			if (m_Validator.HasEntryChanged(m_ProcessViewerSubject.CurrentImageID))
	    	{
                UpdateLeftViewLabel();

				if ((m_ViewerFlags & EProcessViewerFlags.eLivePreview) != 0)
				{
					m_ProcessViewerSubject.RightDisplay.InputImageID.Set(m_ProcessViewerSubject.CurrentImageID.Get());
				}
				else
				{
					m_ProcessViewerSubject.RightDisplay.InputImageID.Set(0);
				}
	    	}

			bool bRightImageIDHasChanged = false;
			// The flag is set before any lookup, so the channel update below runs even if
			// retrieving the image throws.
			if (m_Validator.HasEntryChanged(m_ProcessViewerSubject.RightDisplay.InputImageID))
			{
				try
				{
					bRightImageIDHasChanged = true;
					int rightImageID = (System.Int32)m_ProcessViewerSubject.RightDisplay.InputImageID.Get();
					IImage rightImage = GUISubject.DataManager.RetrieveImage(rightImageID);
					if (rightImage != null)
					{
						// newImageDescr actually holds the previous description, and the field is
						// overwritten with the new one. The first image seen therefore never
						// counts as equal.
						DMImageDescription newImageDescr = m_PreviousRightImageDescr;
						m_PreviousRightImageDescr = rightImage.GetImageDescription();
						bool bEqualImageDescr = false;
						if (newImageDescr != null)
						{
							if (rightImage.GetImageDescription().NumberOfDimensions == newImageDescr.NumberOfDimensions)
							{
								bEqualImageDescr = true;
								// Only dimensions from index 2 upward are compared, by element
								// count and dimension ID. Example: 3 dimensions with 10 elements
								// in dimension 2 on both images gives equal, and the navigator
								// indices are kept.
								for (int iPos=2; bEqualImageDescr && iPos<rightImage.GetImageDescription().NumberOfDimensions; iPos++)
								{
									bEqualImageDescr &= rightImage.GetImageDescription().GetDimDescription(iPos).NumberOfElements == newImageDescr.GetDimDescription(iPos).NumberOfElements;
									bEqualImageDescr &= rightImage.GetImageDescription().GetDimDescription(iPos).DimID == newImageDescr.GetDimDescription(iPos).DimID;
								}
							}
						}
						
						// Frame counts are refreshed for every new right image, even one whose
						// dimensions match the previous image.
						System.Int32 hframecnt	                = (System.Int32)m_ViewerControl.CalculateHorizontalFrameCount(rightImage.GetImageDescription());
						m_ProcessViewerSubject.HorizontalFramesRightImage.Count.Set(hframecnt);
						m_ProcessViewerSubject.HorizontalFramesRightImage.Label.Set(m_ViewerControl.DetermineHorizontalTrackbarLabel(rightImage));
						System.Int32 vframecnt                  =           m_ViewerControl.CalculateVerticalFrameCount(rightImage.GetImageDescription());
						m_ProcessViewerSubject.VerticalFramesRightImage.Count.Set(vframecnt);
						// The right frame index is computed from the current navigator indices
						// first. Only afterwards are both indices reset to 0.
						if (!bEqualImageDescr)
						{
							System.Int32[]  arrdimpos               = m_ViewerControl.CalculateDimPositions(rightImage, (System.Int32)m_ProcessViewerSubject.HorizontalFramesRightImage.Index.Get(), (System.Int32)m_ProcessViewerSubject.VerticalFramesRightImage.Index.Get());
							m_ProcessViewerSubject.RightDisplay.FrameIndex.Set(m_ViewerControl.CalculateImageFrameIndex(rightImage, arrdimpos));
							m_ProcessViewerSubject.VerticalFramesRightImage.Index.Set(0);
							m_ProcessViewerSubject.HorizontalFramesRightImage.Index.Set(0);
						}
					}
					else
					{
						// No image, including input ID 0, collapses both right navigators to count
						// 1 and index 0.
						m_ProcessViewerSubject.VerticalFramesRightImage.Count.Set(1);
						m_ProcessViewerSubject.VerticalFramesRightImage.Index.Set(0);
						m_ProcessViewerSubject.HorizontalFramesRightImage.Index.Set(0);
						m_ProcessViewerSubject.HorizontalFramesRightImage.Count.Set(1);					
					}
				}
				catch (System.Exception )
				{
				}
			}

			// Both displays always receive the same channel mask, whether it comes from a
			// right-image change or a channel change.
			if (bRightImageIDHasChanged || m_Validator.HasEntryChanged(m_ProcessViewerSubject.ActiveChannels))
			{
				uint uiCurrentlyActiveChannels = m_ProcessViewerSubject.ActiveChannels.Value;

                if (m_ProcessViewerSubject.IsRGBImage.Value &&
                    !m_ProcessViewerSubject.SplitRGBChannels.Value)
                {
                    // If an RGB image is entering the viewer, the viewer has to activate the computed RGB channel (corresponds to the blend channel)
                    // if one of the RGB channels has been activated.
                    // Currently, this viewer is called "Momage Viewer"
                    int iNumChannels = m_ProcessViewerSubject.ChannelCount.Value;
                    uint uiActiveChannelsUpdated = 0;
                    for (int i = 0; i < iNumChannels; i++)
                    {
                       // Each active channel bit i becomes a 3-bit group at bit 3*i. Example: mask
                       // 0b101 with 3 channels gives 0x7 | 0x1C0 = 0x1C7.
                       if ( (uiCurrentlyActiveChannels & (1<<i)) != 0)
                       {
                          uint uiRGBmultiplier = (uint)(0x7 << 3*i);
                          uiActiveChannelsUpdated |= (uiRGBmultiplier);
                       }
                    }
                    uiCurrentlyActiveChannels = uiActiveChannelsUpdated;
                }
				m_ProcessViewerSubject.LeftDisplay.ActiveChannels.Set(uiCurrentlyActiveChannels);
				m_ProcessViewerSubject.RightDisplay.ActiveChannels.Set(uiCurrentlyActiveChannels);
			}

			// The left input is set after the channel mask above, so the left display gets its new
			// image and its channels in the same event.
			if (m_Validator.HasEntryChanged(m_ProcessViewerSubject.CurrentImageID))
	    	{
				m_ProcessViewerSubject.LeftDisplay.InputImageID.Set((System.Int32)m_ProcessViewerSubject.CurrentImageID.Get());
	    	}

			if (m_Validator.HasEntryChanged(m_ProcessViewerSubject.CurrentImageFrameIndex))
	    	{
				m_ProcessViewerSubject.LeftDisplay.FrameIndex.Set((int)m_ProcessViewerSubject.CurrentImageFrameIndex.Get());
	    	}
			
			// A change in either navigator pair recomputes the right frame index. The
			// eFrameNavigatorRightImage flag decides which pair's indices are used.
			if (m_Validator.HasEntryChanged(m_ProcessViewerSubject.HorizontalFramesRightImage.Index)
				||
				m_Validator.HasEntryChanged(m_ProcessViewerSubject.VerticalFramesRightImage.Index)
				||
				m_Validator.HasEntryChanged(m_ProcessViewerSubject.HorizontalFrames.Index)
				||
				m_Validator.HasEntryChanged(m_ProcessViewerSubject.VerticalFrames.Index))
	    	{
				try
				{
					// Exceptions while retrieving the image or computing positions are swallowed,
					// leaving the right frame index unchanged.
					int rightImageID = (System.Int32)m_ProcessViewerSubject.RightDisplay.InputImageID.Get();
					IImage rightImage = GUISubject.DataManager.RetrieveImage(rightImageID);

					if (rightImage != null)
					{
						int[] dimpositions = null;
						if ((m_ViewerFlags & EProcessViewerFlags.eFrameNavigatorRightImage) != 0)
						{
							dimpositions           = m_ViewerControl.CalculateDimPositions(rightImage, (System.Int32)m_ProcessViewerSubject.HorizontalFramesRightImage.Index.Get(), (System.Int32)m_ProcessViewerSubject.VerticalFramesRightImage.Index.Get());
						}
						else
						{
						dimpositions           = m_ViewerControl.CalculateDimPositions(rightImage, (System.Int32)m_ProcessViewerSubject.HorizontalFrames.Index.Get(), (System.Int32)m_ProcessViewerSubject.VerticalFrames.Index.Get());
						}
						m_ProcessViewerSubject.RightDisplay.FrameIndex.Set(m_ViewerControl.CalculateImageFrameIndex(rightImage, dimpositions));
					}
				}
				catch (System.Exception )
				{
				}
			}
		}

		private void OnUpdateScannerValidator(object sender, EventArgs e)
		{
			// All three flags are read up front, because each HasEntryChanged call is made only
			// once and the flags are changed below.
			bool bCurrImgIDChanged = m_ScannerValidator.HasEntryChanged(HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentDCImageID);
			bool bCurrFrameIDChanged = m_ScannerValidator.HasEntryChanged(HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentFrameNr);
			bool bLastImgIDChanged = m_ScannerValidator.HasEntryChanged(HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanUpdate.LastDCImageID);
			
			if (bCurrImgIDChanged || bCurrFrameIDChanged || bLastImgIDChanged)
			{
				int currentImageID = (int)(uint)HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentDCImageID.Get();
				// Current ID 0 falls back to LastDCImageID only when that ID changed and this is
				// not the first call. In that case the frame is not updated.
				if (currentImageID == 0)
				{
					if (bLastImgIDChanged && m_bServerStateValidatorUpdateAlreadyCalled)
					{
						currentImageID = (int)(uint)HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanUpdate.LastDCImageID.Get();
						bCurrFrameIDChanged = false;
					}
				}
				// A new current image always forces a frame update, even when the frame number
				// itself did not change.
				bCurrFrameIDChanged |= bCurrImgIDChanged;
				if (currentImageID != 0)
				{
					GUISubject.ExpTreeSubjectNode.Instance.SelectedElementID.Set(currentImageID);
				}
				else
				{
					// With no usable image ID, neither the selection nor the frame is updated.
					bCurrFrameIDChanged = false;
				}
				if (bCurrFrameIDChanged)
				{
					int frameNr = (int)(uint)HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentFrameNr.Get();
					try
					{
						DMImage image = GUISubject.DataManager.RetrieveImage(currentImageID);
						if (image != null)
						{
							DMImageDescription imgDescription = image.GetImageDescription();
							// Product of the element counts of dimensions 2 and upward; for
							// example, 4 and 5 elements give 20 frames per image.
							int iDimensionsSize = 1;
							for(int i=2; i<imgDescription.NumberOfDimensions; i++)
							{
								iDimensionsSize *= (int)imgDescription.GetDimDescription(i).NumberOfElements;
							}
				
							// Frame index to multy dimensional index
							System.Collections.ArrayList aDimIndex = new System.Collections.ArrayList();
							int position = frameNr;
							// Example with dimension 2 of 4 and dimension 3 of 5 elements, frameNr
							// 13: for i=3 the size becomes 4, the position is 3 and the remainder
							// 1; for i=2 the size becomes 1 and the position is 1.
							for (int i = imgDescription.NumberOfDimensions-1; i>=2; i--)
							{
								DMDimensionDescription dimDescr = imgDescription.GetDimDescription(i);
								iDimensionsSize /= (int)dimDescr.NumberOfElements;
								int iPos = ((int)position / iDimensionsSize);
								aDimIndex.Add(iPos);
								position -= iPos*iDimensionsSize;					
							}
							// Values were added from the highest dimension down, so reversing
							// makes element 0 belong to dimension 2. The example gives [1,3].
							aDimIndex.Reverse();

							System.Int32[] arrdimpos = (System.Int32[])aDimIndex.ToArray(typeof(int));

							// Dimension positions are set before the flat frame index, so handlers
							// of the frame index see the matching positions.
							m_ProcessViewerSubject.CurrentDimPositions.Set(arrdimpos);
							m_ProcessViewerSubject.CurrentImageFrameIndex.Set(frameNr);
						}
					}
					catch (System.Exception  ex)
					{
						// Failures are only traced; the subject keeps its previous positions and
						// frame index.
						DebugTracer tracer = new DebugTracer();
						tracer.Write(ex);
						tracer.Trace();
					}
				}
			}
			
			// Set after every call, including calls where nothing changed.
			m_bServerStateValidatorUpdateAlreadyCalled = true;
		}
		
		#endregion
	}
}
