/*
 * Shows the frames of every image under the viewer's input element as thumbnails, either as one
 * scrolling row or as a grid, depending on the state of the gallery splitter. A list of
 * GalleryImageInfo entries gives each image its own run of global frame numbers, and FindImageInfo
 * and GetCorrectedViewerFrameIndex convert between global frames and an image's local frames.
 * Changes from the viewer subject observer and data container postings lead to UpdateCurrentImage
 * and UpdateDisplay, which choose a scroll position. From that position UpdateThumbnailDisplay or
 * UpdateThumbnailDisplayVertical works out the visible frame range, reuses pooled ThumbNailView
 * objects through UpdateThumbnailsList and LoadNewThumbnails, positions them and draws them into
 * the double buffer. A click on a thumbnail writes the chosen image and local frame back to the
 * viewer subject, and GallerySplitter has to be assigned before any layout code runs, because
 * IsHorizontalAlignment reads it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using System.ComponentModel;
using System.Windows.Forms;

using TaldeVel;
using CommonDataStructures;
using CommonDataStructures.SISystem;
using ImageProcessing;
using Quantification;
using GUISubject;

using VelmeTro.GUI;

using SoftwarePatterns;
using TCSLIB;

namespace Viewer
{	
	/// <summary>
	/// Shows all frames in a lms project as thumbnail images.
	/// </summary>		
	public class ViewerGallery : RALVONOPanel, IGalleryThumbnailCollection
	{
		/// <summary>
		/// Starting thumbnail size in pixels. ResizeImages keeps the width at this default and
		/// recomputes only the height.
		/// </summary>
		private const int m_defaultImageWidth = 150;
		private const int m_defaultImageHeight = 150;
		/// <summary>
		/// Pixel margin around the thumbnail area. Layout code subtracts it twice when working out
		/// how many columns or rows fit.
		/// </summary>
		private const int m_nMargin = 20;
		/// <summary>
		/// The non-null InputImage of this filter, set in UpdateCurrentImage, is what lets OnResize
		/// redo the layout. LoadNewThumbnails uses its own FrameFilter for each thumbnail.
		/// </summary>
		private FrameFilter m_frameFilter = new FrameFilter();
		/// <summary>
		/// Pool of ThumbNailView objects. The visible ones come first in display order and unused
		/// ones sit at the end with FrameNumber -1. They are drawn by RedrawImages and hit-tested
		/// in the MouseUp handler; this class never adds them to Controls.
		/// </summary>
		private System.Collections.ArrayList m_thumbnails = new ArrayList();
		/// <summary>
		/// One GalleryImageInfo per image of the input element, in order, with consecutive global
		/// exposure ranges. UpdateFromExperimentTree replaces the whole list.
		/// </summary>
		private System.Collections.ArrayList m_imageInfoList = new ArrayList();
		// For display
		private int m_displayedRows = 1;
		/// <summary>
		/// Starts as 1 row by 7 columns until ResizeImages sets values that match the client size
		/// and alignment.
		/// </summary>
		private int m_displayedCols = 7;
		

		/// <summary>
		/// Displayable rows x cols.
		/// </summary>
		private int DisplayableThumbnails { get { return m_displayedCols * m_displayedRows;}}
		/// <summary>
		/// Current cell size. Horizontal scroll positions are pixel offsets in multiples of its
		/// width, and vertical ones in multiples of its height.
		/// </summary>
		private Size m_imageSize = new Size(m_defaultImageWidth, m_defaultImageHeight);	

		// The currently selected frame. 
		protected int m_selectedFrame= -1;

		protected int m_selectedChannel = -1;

		/// <summary>
		/// SetScrollBarVisibility shows at most one of the two bars. Scroll values start at 1, so
		/// the handlers subtract one to get a pixel offset.
		/// </summary>
		private LMSHScrollBar m_HScrollbar;
		private LMSVScrollBar m_VScrollbar;
		private LMSCollapsibleSplitter m_GallerySplitter;
		/// <summary>
		/// The setter also subscribes to state changes so the layout is rebuilt when the splitter
		/// collapses or expands. IsHorizontalAlignment reads this splitter, so it must be set
		/// before any resize or update.
		/// </summary>
		public LMSCollapsibleSplitter GallerySplitter
		{
			get
			{
				return m_GallerySplitter;
			}
			set
			{
				m_GallerySplitter = value;
				m_GallerySplitter.SplitterStateChanged += new EventHandler(m_GallerySplitter_SplitterStateChanged);
			}
		}

		/// <summary>
		/// Total number of time frames.
		/// </summary>
		private long TotalExposures
		{
			// Sum of DisplayableExposures over all image infos, which is the number of global
			// frame slots. It is zero when the list is empty.
			get
			{
				long nExposures = 0;
				foreach(GalleryImageInfo galleryInfo in m_imageInfoList)
				{
					nExposures += galleryInfo.DisplayableExposures;
				}
				return nExposures;
			}
		}
		private GUISubject.SubjectNodes.ViewerSubjectNode m_viewerSubject;
		private ExpTreeSubjectNode m_expTreeSubject;

		private bool m_forceOverlayMode = true;
		private SoftwarePatterns.IObserver m_observer;
		/// <summary>
		/// ID of the image the viewer currently shows. A data container change that lists this ID
		/// reloads the gallery, and together with m_selectedFrame it marks the highlighted
		/// thumbnail.
		/// </summary>
		protected int m_viewerImageID;
		/// <summary>
		/// The previous horizontal and vertical scroll values are compared with the new ones to
		/// choose a ScrollDirection.
		/// </summary>
		private int m_previousScrollPos;
		private int m_previousVertScrollPos;
		/// <summary>
		/// Input element for which m_imageInfoList was last built. UpdateCurrentImage rebuilds the
		/// list only when the subject reports a different one.
		/// </summary>
		private int m_selectedElementID;
		/// <summary>
		/// Global frame range laid out last. CheckChangedPositions skips relayout when the range is
		/// unchanged, and -1 forces the next check to report a change.
		/// </summary>
		private int m_firstVisibleFrame = -1;
		private int m_lastVisibleFrame = -1;

		// The contructor.
		public ViewerGallery(GUISubject.SubjectNodes.ViewerSubjectNode viewerSubject)
		{			
			// The singleton experiment tree subject is stored next to the viewer subject passed
			// in.
			m_viewerSubject = viewerSubject;
			m_expTreeSubject = ExpTreeSubjectNode.Instance;

			// The observer watches five entries of the viewer subject. A change to any of them
			// runs OnUpdateObserver.
			m_observer = SubjectManager.CreateObserver("ViewerGallery");
			m_observer.UpdateEvent+=new ObserverUpdateHandler(this.OnUpdateObserver);
			m_observer.Register(m_viewerSubject.CurrentImageID);
			m_observer.Register(m_viewerSubject.CurrentImageFrameIndex);
			m_observer.Register(m_viewerSubject.ActiveChannels);
			m_observer.Register(m_viewerSubject.SplitRGBChannels);
			m_observer.Register(m_viewerSubject.InputElementID);

			// Both scroll bars end up hidden here. SetScrollBarVisibility decides later which one
			// to show, once the number of frames is known.
			m_HScrollbar = new LMSHScrollBar();
			m_HScrollbar.Visible = true;
			m_HScrollbar.Minimum = 1;
			m_HScrollbar.Value = 1;
			m_HScrollbar.ValueChanged+=new EventHandler(m_HScrollbar_ValueChanged);
			m_VScrollbar = new LMSVScrollBar();
			m_HScrollbar.Visible = false;
			m_VScrollbar.Minimum = 1;
			m_VScrollbar.Value = 1;
			m_VScrollbar.Visible = false;
			m_VScrollbar.ValueChanged+=new EventHandler(m_VScrollbar_ValueChanged);
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(m_HScrollbar);		
			this.Controls.Add(m_VScrollbar);		

			// Data container postings reach OnDataManager_Change. That handler returns early once
			// the control is disposed.
			PostMessage_DataContainerChange.GetHandler().Event+=new PostMessageChangeHandler(this.OnDataManager_Change);

			// Selection is done by hit-testing on release, because the thumbnails are not child
			// controls that could receive clicks themselves.
			this.MouseUp += new MouseEventHandler(ViewerGallery_MouseUp);

		}

		/// <summary>
		/// A splitter change can switch between strip and grid. The stored range is cleared so the
		/// display is rebuilt with the newly sized cells.
		/// </summary>
		private void m_GallerySplitter_SplitterStateChanged(object sender, System.EventArgs e)
		{
			this.ResetChangedPositions();
			ResizeImages();
			UpdateDisplay();
		}

		protected override void Dispose( bool disposing )
		{
			// The observer is released only on an explicit dispose. The scroll bars are disposed
			// and cleared on both paths.
			if( disposing )
			{
				if (m_observer != null)
				{
					m_observer.UpdateEvent-=new ObserverUpdateHandler(this.OnUpdateObserver);
					m_observer.Dispose();
					m_observer=null;
				}
			}

			if (m_HScrollbar != null)
			{
				m_HScrollbar.Dispose();
				m_HScrollbar = null;
			}

			if (m_VScrollbar != null)
			{
				m_VScrollbar.Dispose();
				m_VScrollbar = null;
			}

			base.Dispose( disposing );
		}


		/// <summary>
		/// Called if the mose has been released over the gallery.
		/// If the left button has been used:
		/// Check if the coordinates are inside a thumbnail.
		/// Set the selected exposure.
		/// </summary>
		private void ViewerGallery_MouseUp(object sender, MouseEventArgs e)
		{
			// Only the left button selects. The first thumbnail whose rectangle contains the
			// pointer wins, and its global frame and image ID are passed on.
			if (e.Button == MouseButtons.Left)
			{
				Point mousePos = new Point(e.X, e.Y);
				for(int i=0; i<m_thumbnails.Count; i++)
				{
					ThumbNailView thumb = (ThumbNailView)m_thumbnails[i];
					Rectangle area = new Rectangle(thumb.Location, thumb.Size);
                    if (area.Contains(mousePos))
					{
						SetSelectedExposure(thumb.ImageID, thumb.FrameNumber);
						break; // no need to search further.
					}
				}
			}
		}


		private void OnDataManager_Change(object source, PostMessageArgs Args)
		{
			if (this.IsDisposed)
			{
				return;
			}

			PostMessage_DataContainerChange pmChange = (PostMessage_DataContainerChange)Args.Information;
			// Only postings that include the image currently shown trigger a reload, so changes to
			// other data are ignored.
			if (pmChange.IDTable.Contains(m_viewerImageID))
			{
				UpdateCurrentImage(false);
			}
		}

		/// <summary>
		/// Linear search for the entry whose global range contains frameNum and that has at least
		/// one displayable exposure. It returns null when the list is empty or nothing matches.
		/// Example: with ranges 0-9 and 10-19, frame 12 checks entry 0 (twice, since index starts
		/// at 0) and then returns entry 1, while frame 25 runs past the end and returns null.
		/// </summary>
		private GalleryImageInfo FindImageInfo(long frameNum)
		{
			if (m_imageInfoList.Count > 0)
			{
				GalleryImageInfo imageInfo = (GalleryImageInfo)m_imageInfoList[0];
				int index = 0;
				while (imageInfo.DisplayableExposures <= 0 || (frameNum < imageInfo.StartExposure || frameNum > imageInfo.EndExposure))
				{
					if (index >= m_imageInfoList.Count)
					{
						imageInfo = null;
						break;
					}
					imageInfo = (GalleryImageInfo)m_imageInfoList[index++];
				}
				return imageInfo ;
			}
			return null;
		}

		/// <summary>
		/// Fills thumbnails for global frames startFrame..endFrame in order. Each one is taken from
		/// the front of recycleList and appended to m_thumbnails. The method stops at the first
		/// frame that has no image info, and once recycleList is empty the remaining frames are
		/// skipped. Any exception is traced and swallowed, and thumbnails loaded up to that point
		/// stay in place.
		/// </summary>
		private void LoadNewThumbnails(ref System.Collections.ArrayList recycleList, long startFrame,  long endFrame)
		{
		try
			{
				// The first time stamp of the image owning global frame 0 is the reference, so
				// every description shows time relative to the start of the first image.
				DateTime firstImageStartTime = DateTime.MinValue;
				GalleryImageInfo imageInfo = FindImageInfo(0);
				if (imageInfo != null)
				{
					DMImage dmImage = imageInfo.DMElement as DMImage;
					if (dmImage != null)
					{
						ArrayList a = dmImage.GetTimeStampList(0, new Hashtable(), EDimIdentifier.ID_TSW);
						if (a.Count > 0)
						{
							firstImageStartTime = (DateTime)a[0];
						}
					}
				}
				
				DMImage oldDmImage = null;
				
				for (long frame = startFrame; frame <= endFrame; frame++)
				{
					imageInfo = FindImageInfo(frame);
					if (imageInfo == null)
					{
						return;
					}

					// The DMImage is fetched again only when the frame passes into a different
					// element.
					if (oldDmImage == null || imageInfo.DMElementNode.ElementID != oldDmImage.ElementID)
					{
						oldDmImage = (DMImage) imageInfo.DMElement;
					}

					if(imageInfo != null && frame >= imageInfo.StartExposure && frame <= imageInfo.EndExposure && recycleList.Count>0)
					{					
						// Global frame to local frame. Example: an entry covering 10-19 turns
						// frame 12 into local frame 2.
						long nLocalFrame = frame - imageInfo.StartExposure;
					
						ThumbNailView thumbView = (ThumbNailView)recycleList[0];
						recycleList.RemoveAt(0);			
						thumbView.ClearBitmap();
						thumbView.BackColor = Color.Black;
						thumbView.Description = this.CreateFrameDescription(firstImageStartTime, imageInfo.Name, oldDmImage, nLocalFrame);

						FrameFilter imgFilter = new FrameFilter();
						imgFilter.InputImage = oldDmImage;
						// nCurrentFrame is a global index. During a simulated scan only frames
						// strictly before it are loaded, so frames not yet acquired stay as
						// cleared black cells.
						int nCurrentFrame = GetCorrectedViewerFrameIndex();
						EScanState scanState = (EScanState)HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanState.Get();
						EDataSource dataSrcType = (EDataSource)HWServerConnection.ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType.Value;
						
						if (dataSrcType == EDataSource.eREAL || scanState == EScanState.eIDLE || frame <= nCurrentFrame - 1)
						{
							// Here we need the channels from the start of the gallery and not only a single frame
							uint activeChannel = (uint)m_viewerSubject.ActiveChannels.Get();
							// For an unsplit RGB image each active channel bit j becomes three
							// bits starting at 3j. Example: active mask 0b101 with three channels
							// gives 7 | (7 << 6) = 455.
							if (m_viewerSubject.IsRGBImage.Value && !m_viewerSubject.SplitRGBChannels.Value)
							{
								int channelCount = m_viewerSubject.ChannelCount.Value;
								uint realRGBChannel = 0;
								for (int j=0; j < channelCount; j++)
								{
                                    if ((activeChannel & (1 << j)) != 0)
									{
										uint mask = (uint) 7 << (j * 3);
										realRGBChannel |= mask;
									}
								}
								activeChannel = realRGBChannel;
							}
							thumbView.SetBitMap(imgFilter.GetFrame(frame), activeChannel);
						}
						// The global frame and the image ID together identify a thumbnail for
						// selection and hit-testing.
						thumbView.FrameNumber = (int)frame;
						thumbView.ImageID = imageInfo.ID;

						m_thumbnails.Add(thumbView);
					}					
				}
			}
			catch(Exception e)
			{ 
				DebugTracer trace = new DebugTracer();				
				trace.Write(e);
				trace.Trace();
			}
		}


		/// <summary>
		/// Updates the current thumbnails list by removing the unused thumbnails and loading new ones.
		/// </summary>
		/// <param name="startFrame">the start frame of the gallery.</param>
		/// <param name="endFrame">the end frame of the gallery.</param>
        private void UpdateThumbnailsList(long startFrame, long endFrame, ScrollDirection dir)
		{
			// Here p_recycleList holds thumbnails already inside the new range (kept as they are),
			// and p_oldThumbnails holds those outside it (reused for new frames). If nothing falls
			// outside, m_thumbnails is left unchanged.
			System.Collections.ArrayList p_recycleList = new ArrayList();
			System.Collections.ArrayList p_oldThumbnails = new ArrayList();

			// collect unused tumbnails
			foreach(ThumbNailView thumb in m_thumbnails)
			{
				if (startFrame <= thumb.FrameNumber && endFrame >= thumb.FrameNumber)
				{
					p_recycleList.Add(thumb);
				}
				else
				{
					p_oldThumbnails.Add(thumb);
				}
			}

			// update thumbnail list

			if (p_oldThumbnails.Count > 0 )
			{
				m_thumbnails.Clear();
				// When scrolling toward the beginning, new frames go before the kept ones, so
				// loading ends just before the first kept frame. Example: kept 5-10 with new range
				// 3-10 loads 3-4 and then appends 5-10.
				if (dir == ScrollDirection.Beginning)
				{
					int Count = p_recycleList.Count;
					// create an intermediate list containing the new thumbnails.
					if (Count > 0)
					{
						endFrame = ((ThumbNailView)p_recycleList[0]).FrameNumber - 1;
					}
					LoadNewThumbnails(ref p_oldThumbnails, startFrame, endFrame);
					m_thumbnails.AddRange(p_recycleList);
				}
				else
				{
					// When scrolling toward the end, the kept thumbnails go first and loading
					// starts after the last kept frame. This relies on m_thumbnails being in
					// ascending frame order.
					int Count = p_recycleList.Count;
					if (Count > 0)
					{
						startFrame = ((ThumbNailView)p_recycleList[Count-1]).FrameNumber + 1;
						m_thumbnails.AddRange(p_recycleList);
					}
					LoadNewThumbnails(ref p_oldThumbnails, startFrame, endFrame);
				}

				// move the images that are not needed anymore to the end
				if (p_oldThumbnails.Count > 0)
				{
					// Reused thumbnails that were not needed are blanked and moved to the end, so
					// they fall outside every range on the next pass.
					foreach (ThumbNailView thmb in p_oldThumbnails)
					{
						thmb.ClearBitmap();
						thmb.Description = string.Empty;
						thmb.FrameNumber = -1;
						thmb.ImageID = -1;
					}
					m_thumbnails.AddRange(p_oldThumbnails);
				}
			}
		}


		/// <summary>Updates the image collection (list of thumbnails to be displayed).
		/// </summary>
		/// <param name="hPosition">the current scroll position</param>
        private void UpdateThumbnailDisplay(int hPosition, ScrollDirection dir)
		{
            // hPosition is a pixel offset, and the first frame is the number of whole cells it
            // covers. Example: width 150, hPosition 320, 20 frames and 7 columns give first 2,
            // available 7, last 8.
            int lastFrame = 0;
			int nFrameNumber = hPosition / m_imageSize.Width;
            int occupiedFrames = (int)this.TotalExposures;
            int availableFrames = Math.Min(occupiedFrames - nFrameNumber, m_displayedCols);
            lastFrame = Math.Min(nFrameNumber + availableFrames - 1, occupiedFrames);
            lastFrame = Math.Max(lastFrame, 0);

            if (!this.CheckChangedPositions(nFrameNumber, lastFrame))
            {
                return;
            }

			UpdateThumbnailsList(nFrameNumber, lastFrame, dir);
			// The offset moves the row left by the part of the first cell that has been scrolled
			// off. In the example above, 2 * 150 - 320 gives -20.
			RepositionThumbnails(nFrameNumber * m_imageSize.Width - hPosition);

			// Redraw the images.
			RedrawImages();
		}
        /// <summary>
        /// Stores the new range in any case and reports whether it differs from the previous one,
        /// so callers can skip reloading and redrawing.
        /// </summary>
        private bool CheckChangedPositions(int firstVisibleFrame, int lastVisibleFrame)
        {
            bool hasChanged;
            if (firstVisibleFrame != m_firstVisibleFrame || lastVisibleFrame != m_lastVisibleFrame)
            {
                hasChanged = true;
            }
            else
            {
                hasChanged = false;
            }

            m_firstVisibleFrame = firstVisibleFrame;
            m_lastVisibleFrame = lastVisibleFrame;

            return hasChanged;

        }

        /// <summary>
        /// Setting both to -1 guarantees that the next CheckChangedPositions call reports a change.
        /// </summary>
        private void ResetChangedPositions()
        {
            m_firstVisibleFrame = -1;
            m_lastVisibleFrame = -1;
        }

        private void UpdateThumbnailDisplayVertical(int vPosition, ScrollDirection dir)
        {
            int lastFrame = 0;
            // Division happens before multiplication, so this is the row index times the column
            // count, which is the first frame of the top row. Example: height 190, 4 columns and
            // vPosition 400 give row 2 and frame 8.
            int nFrameNumber = vPosition / m_imageSize.Height*m_displayedCols;
            int occupiedFrames = (int)this.TotalExposures;
            int availableFrames = Math.Min(m_displayedRows*m_displayedCols, occupiedFrames - nFrameNumber);
            lastFrame = Math.Min(nFrameNumber + availableFrames - 1, occupiedFrames -1 );
            lastFrame = Math.Max(lastFrame, 0);

            if (!this.CheckChangedPositions(nFrameNumber, lastFrame))
            {
                return;
            }

            UpdateThumbnailsList(nFrameNumber, lastFrame, dir);
            // Unlike the horizontal case the offset is clamped at 0. In the example, 8 * 190 / 4 -
            // 400 = -20 becomes 0, so partly scrolled rows are not shifted.
            RepositionThumbnails(Math.Max(nFrameNumber * m_imageSize.Height / m_displayedCols - vPosition, 0));

            // Redraw the images.
            RedrawImages();
        }
		
		
		/// <summary>
		/// Clears the buffer to black and draws every pooled bitmap at its own location, including
		/// blank ones. Invalidate then has OnPaint copy the buffer to the screen. Only DMException
		/// is caught.
		/// </summary>
		private void RedrawImages()
		{
			DebugTracer trace;
			
			try
			{
				using (Graphics graphics = m_DoubleBuffer.GetBufferGraphicsDevice(this.BackColor, this.ClientSize))
				{				
					graphics.Clear(Color.Black);
					foreach(ThumbNailView thumb in m_thumbnails)
					{
						graphics.DrawImageUnscaled(thumb.GetBitMap(), thumb.Location.X, thumb.Location.Y);
					}  
				}
				this.Invalidate();
			}
			catch(DMException e)
			{
				trace = new DebugTracer();
				trace.Write(e);
				trace.Write(this.ClientSize.ToString());
				trace.Trace();
			}

		}

		/// <summary>
		/// Position is a pixel offset added along the scroll axis. The method only sets Selected on
		/// the matching thumbnail; clearing it on the others is left to UpdateSelectedExposure.
		/// </summary>
		private void RepositionThumbnails(int Position)
		{
			if (IsHorizontalAlignment())
			{
				int x = m_nMargin + Position;
				int y = 10;
				for (int i=0; i<m_thumbnails.Count; i++)
				{
					ThumbNailView thumb = (ThumbNailView)m_thumbnails[i];
					thumb.Location = new System.Drawing.Point(x, y);
					x += thumb.Size.Width;
					if (thumb.FrameNumber == m_selectedFrame && thumb.ImageID == m_viewerImageID)
					{
						thumb.Selected = true;
					}
				}			
			}
			else
			{
				int x = m_nMargin;
				int y = 10 + Position;
				for (int i=0; i<m_thumbnails.Count; i++)
				{
					ThumbNailView thumb = (ThumbNailView)m_thumbnails[i];
					thumb.Location = new System.Drawing.Point(x, y);
					x += thumb.Size.Width;
					// A grid row wraps when the next cell would run past the right edge, less the
					// vertical scroll bar width and 5 pixels.
					if(x + thumb.Size.Width > this.ClientRectangle.Right - m_VScrollbar.Width - 5)
					{
						x = m_nMargin;
						y += thumb.Size.Height;
					}
					if (thumb.FrameNumber == m_selectedFrame && thumb.ImageID == m_viewerImageID)
					{
						thumb.Selected = true;
					}
				}
			}
		}

		/// <summary>
		/// A negative value leaves that bar untouched. Maximums allow one extra cell. Example: 10
		/// frames in 4 columns give 3 rows and a vertical Maximum of 4 * 190 = 760.
		/// </summary>
		private void SetScrollBars(int newHValue, int newVValue)
		{
			
			// HScrollbar
			if (newHValue >= 0)
			{
				m_HScrollbar.LargeChange = this.DisplayableThumbnails * m_imageSize.Width;
				m_HScrollbar.SmallChange = m_imageSize.Width;
				m_HScrollbar.Maximum = ((int)this.TotalExposures + 1) * m_imageSize.Width;
				m_HScrollbar.Value = newHValue;
			}

			// VScrollbar
			if (newVValue >= 0)
			{
				m_VScrollbar.LargeChange = m_displayedRows * m_imageSize.Height;
				m_VScrollbar.SmallChange = m_imageSize.Height;
				int rows = (int)this.TotalExposures / m_displayedCols;
				if((int)this.TotalExposures % m_displayedCols > 0)
				{
					rows++;
				}
				m_VScrollbar.Maximum = (rows + 1) * m_imageSize.Height;
				m_VScrollbar.Value = Math.Min(newVValue, m_VScrollbar.Maximum);
			}
		}

		/// <summary>
		/// Splits a linear frame index over dimensions 2 and up into one index per dimension, with
		/// dimension 2 varying fastest. Element i-2 of the result belongs to dimension i. Example:
		/// sizes 3 and 4 with frame 7 give [1, 2], since 7 = 1 + 2 * 3.
		/// </summary>
		private ArrayList CreateDimPositions(DMImage Img, int frameNumber)
		{
			DMImageDescription ImgDesc = Img.GetImageDescription();
			int nAllFrames = 1;
			for(int i = 2; i < ImgDesc.NumberOfDimensions; i++)
			{
				nAllFrames *= (int)ImgDesc.GetDimDescription(i).NumberOfElements;
			}
			ArrayList a = new ArrayList();

			int nLocalFrame = frameNumber;

			for(int dim = ImgDesc.NumberOfDimensions - 1; dim >= 2; dim--)
			{
				DMDimensionDescription DimDesc = ImgDesc.GetDimDescription(dim);
				nAllFrames /= (int)DimDesc.NumberOfElements;
				int nPos = nLocalFrame/nAllFrames;
				a.Add(nPos);
				nLocalFrame -= nPos * nAllFrames;
			}
			a.Reverse();   // now in correct order.

			return a;
		}

		/// <summary>
		/// Builds a multi-line label: the image name, then one line per dimension from 2 up. Any
		/// DMException is traced and an empty string is returned.
		/// </summary>
		private string CreateFrameDescription(DateTime FirstImageStartTime, string name, DMImage image, long exposureNumber)
		{
			string s = "";

			try
			{
				DMImageDescription ImgDesc = image.GetImageDescription();

                ArrayList p_StartTimes = image.GetTimeStampList(0, new Hashtable(), EDimIdentifier.ID_TSW);
				DateTime startTime = FirstImageStartTime;
				int imOffset = 1;
				// When no reference time was passed in, this image's own first time stamp is used.
				if (startTime == DateTime.MinValue)
				{
					if (p_StartTimes.Count > 0)
					{
						startTime = (DateTime)p_StartTimes[0];
					}
				}

				s = String.Format("{0}\r\n", name);

				// List Dimension info.
				long nLocalExposure = exposureNumber;
				ArrayList a = this.CreateDimPositions(image, (int)nLocalExposure);

				for(int i=2; i < ImgDesc.NumberOfDimensions; i++)
				{
					string sNew = "";
					DMDimensionDescription DimDesc = ImgDesc.GetDimDescription(i);

					int calcIndex = (int)a[i-2];

					// A dimension with several elements but zero length has no physical scale, so
					// only its 1-based position is shown.
					if (DimDesc.NumberOfElements > 1 && DimDesc.Length == 0)
					{
						sNew = String.Format(" {1} pos={0}\r\n", (calcIndex + 1).ToString(), DimDesc.DimensionTag);
						s += sNew;
						continue;
					}

					

					double physicalValue = DimDesc.GetPhysicalValueOfElement((ulong)calcIndex);

					switch (DimDesc.DimID)
					{
						case EDimIdentifier.ID_Z:
							physicalValue = physicalValue * 1000 * 1000;
							sNew = String.Format(" {1}={0}µm\r\n", physicalValue.ToString("0.0"), DimDesc.DimensionTag);
							imOffset *= (int)DimDesc.NumberOfElements;
							break;
						case EDimIdentifier.ID_EMISSION:
							physicalValue = physicalValue * 1000 * 1000 * 1000;
							sNew = String.Format(" {1}={0}nm\r\n", physicalValue.ToString("0"), DimDesc.DimensionTag);
							imOffset *= (int)DimDesc.NumberOfElements;
							break;
						case EDimIdentifier.ID_WAVELENGTH:
							physicalValue = physicalValue * 1000 * 1000 * 1000;
							sNew = String.Format(" {1}={0}nm\r\n", physicalValue.ToString("0"), DimDesc.DimensionTag);
							imOffset *= (int)DimDesc.NumberOfElements;
							break;
						case EDimIdentifier.ID_IMAGE_CHANNELS:
							// Channels write the exposure number plus one straight into the string
							// instead of through sNew.
							s += String.Format("{1}={0}\r\n", (nLocalExposure + 1), DimDesc.DimensionTag);
							break;
						case EDimIdentifier.ID_TSW:							
							double timeSeconds = 0;
							if (calcIndex < p_StartTimes.Count)
							{
								DateTime exposureTimeOfDay = (DateTime)p_StartTimes[calcIndex];
								TimeSpan span = exposureTimeOfDay.Subtract(startTime);
								timeSeconds = span.TotalSeconds;
							}
							else if (p_StartTimes.Count > 1)
							{
								int lastCalcSlot = p_StartTimes.Count-1;
								int dtOffset = calcIndex - lastCalcSlot;
								TimeSpan span = ((DateTime)p_StartTimes[lastCalcSlot]).Subtract((DateTime)p_StartTimes[lastCalcSlot-1]);
								TimeSpan newSpan = new TimeSpan(0, 0, 0, 0, 0);
								for (int k=0; k<dtOffset; k++)
								{
									newSpan = newSpan.Add(span);
								}
								DateTime lastTime = (DateTime)p_StartTimes[lastCalcSlot];
								DateTime newTime = lastTime.Add(newSpan);
								TimeSpan span2 = newTime.Subtract(startTime);
								timeSeconds = span2.TotalSeconds;
							}
							else
							{
								timeSeconds = physicalValue;
							}
							LMSQuantity timeFormat = new LMSQuantity(timeSeconds, DimDesc.Unit);
							timeFormat.Format = EnumDataFormat.eNice;							
							sNew = String.Format(" {1}={0}\r\n", timeFormat.ToString(), DimDesc.DimensionTag);
							break;
						case EDimIdentifier.ID_SCANPOSITION:
							sNew = String.Format(" {2}={0}{1}\r\n", physicalValue.ToString("0.0"), DimDesc.Unit, DimDesc.DimensionTag);
							imOffset *= (int)DimDesc.NumberOfElements;
							break;
						default:
							break;
					}
					if (sNew.Length > 0)s+= sNew;
				}
			}
			catch(DMException e)
			{
				DebugTracer trace = new DebugTracer();
				trace.Write(e);
				trace.Trace();
				s = String.Empty;
			}

			return s;
		}


		
		/// <summary>
		/// Create an ArrayList that holds ImageInfo objects in such a way that every 
		/// info has a valid exposure range
		/// </summary>
		private void UpdateChildList()
		{
			long nStart = 0;
			foreach (GalleryImageInfo child in m_imageInfoList)
			{
				child.StartExposure = nStart;
				DMImageDescription p_Desc = child.DMElementNode.ImageDescription;

				if (child.DMElementNode.Children.Count != 0)
				{
					child.EndExposure = nStart; // No displayable frame.
				}
				else
				{
					child.EndExposure = nStart + child.DisplayableExposures - 1;
					nStart += child.DisplayableExposures;
				}
			}
		}


		/// <summary>
		/// One entry per DMImage input of the element, with consecutive ranges starting at
		/// startFrame, which is advanced through the ref argument. A null element gives an empty
		/// list, and exceptions are traced and leave the partial list.
		/// </summary>
		private ArrayList CreateChildList(DCNode element, ref long startFrame)
		{
			ArrayList ret = new ArrayList();
			if (element == null)
			{
				return ret;
			}
			try
			{
				List<DCNode> imageElements = ExperimentManager.CreateInputList(element.ElementID, typeof(DMImage), false);
				foreach (DCNode node in imageElements)
				{
					GalleryImageInfo imageInfo = new GalleryImageInfo(node);
					imageInfo.StartExposure = startFrame;
					imageInfo.EndExposure = startFrame + imageInfo.DisplayableExposures - 1;
					startFrame = startFrame + imageInfo.DisplayableExposures;
					ret.Add(imageInfo);
				}
			}
			catch (Exception e)
			{
				DebugTracer trace = new DebugTracer();				
				trace.Write(e);
				trace.Trace();
			}
			return ret;
		}
	  


		/// <summary>
		/// Non-positive image IDs are ignored. The ID and selected global frame are recorded even
		/// while the gallery is hidden, but the list and the layout are rebuilt only when it is
		/// visible.
		/// </summary>
		private void UpdateCurrentImage(bool experimentTreeUpdate)
		{
			int imageId = (int)m_viewerSubject.CurrentImageID.Get();	
			if (imageId <= 0) return;
			m_viewerImageID = imageId;
			m_selectedFrame = GetCorrectedViewerFrameIndex();
			if (!this.Visible) return; //return if gallery window not visible

			int currElementID = (int)m_viewerSubject.InputElementID.Get();
			if(currElementID != m_selectedElementID)
			{
				m_selectedElementID = currElementID;
				this.UpdateFromExperimentTree(currElementID);	
			}

			DMObject imageObject=null;
			try
			{
				imageObject = GUISubject.DataManager.Instance.Factory.GetElement(imageId);
				if (imageObject != null && imageObject is DMImage)
				{
					m_previousScrollPos = 0;					
					m_frameFilter.InputImage = (DMImage)imageObject;

					// Order matters here: ResizeImages sets the cell size and the grid, which
					// ResizeImageCollection and RescaleThumbnails then use, and UpdateDisplay
					// reloads the frames.
					this.ResetThumbnailList();
					this.SetScrollBarVisibility();
					this.ResizeImages();
					this.ResizeImageCollection();
					this.RescaleThumbnails();
					UpdateDisplay();
				}
			}
			catch(DMException e)
			{
				DebugTracer trace = new DebugTracer();				
				trace.Write(e);
				trace.Trace();
			}
		}

		/// <summary>
		/// Rebuilds the image info list for the element, numbering global frames from 0.
		/// </summary>
		private void UpdateFromExperimentTree(int elementID)
		{
		  try
			{
				DMObject imageObject = GUISubject.DataManager.Instance.Factory.GetElement(elementID);
				
				long nStartFrame = 0;
				m_imageInfoList.Clear();
				m_imageInfoList = this.CreateChildList(ExperimentManager.Instance.GetNode(elementID), ref nStartFrame);
			}
			catch(DMException e)
			{
				DebugTracer trace = new DebugTracer();				
				trace.Write(e);
				trace.Trace();
			}
		}

		private void OnUpdateObserver(object sender, EventArgs e)
		{
            // Updates are ignored while hidden. EnableGallery rebuilds everything when the gallery
            // is shown again.
            if (!this.Visible)
            {
                return;
            }

			if (m_observer.HasEntryChanged(m_viewerSubject.InputElementID))
			{
				int inputElementID = (int)m_viewerSubject.InputElementID.Get();
				UpdateFromExperimentTree(inputElementID);	
			}

			bool b_activeChannelsHaveChanged = m_observer.HasEntryChanged(m_viewerSubject.ActiveChannels);
			bool b_frameIndexHasChanged = m_observer.HasEntryChanged(m_viewerSubject.CurrentImageFrameIndex);
			b_frameIndexHasChanged |= m_observer.HasEntryChanged(m_viewerSubject.CurrentImageID);
			// The image change flag also follows InputElementID, so a new input element leads to
			// both a list rebuild and UpdateCurrentImage.
			bool b_imageIdHasChanged = m_observer.HasEntryChanged(m_viewerSubject.InputElementID);

			int nCurrentFrame = GetCorrectedViewerFrameIndex();

			// The range is cleared so that whatever follows relays the thumbnails even if the
			// visible range is the same.
			this.ResetChangedPositions();

			if (b_imageIdHasChanged)
			{
				this.UpdateCurrentImage(false);
				b_frameIndexHasChanged = true;
			}

			if (b_activeChannelsHaveChanged)
			{
				this.UpdateOverlayOrChannels(nCurrentFrame);
			}

			if (b_frameIndexHasChanged)
			{
				m_viewerImageID = (int)m_viewerSubject.CurrentImageID.Get();
				m_selectedFrame = nCurrentFrame;
				if (this.Visible)
				{
					UpdateDisplay();
				}
			}
		}

        /// <summary>
        /// Chooses a scroll position for the selected global frame and redraws. While idle, the
        /// strip centres the selection; while a scan runs, the newest frame is kept at the right
        /// edge and all thumbnails are reloaded.
        /// </summary>
        private void UpdateDisplay()
        {
            int pos = m_selectedFrame;
            EScanState scanState = (EScanState)HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanState.Get();
            ScrollDirection scrollDirection;
            if (this.IsHorizontalAlignment())
            {
                if (scanState == EScanState.eIDLE)
                {
                    // Example: selected frame 20 with 7 columns gives 17, which becomes 2550
                    // pixels at width 150.
                    pos = Math.Max(m_selectedFrame - this.DisplayableThumbnails / 2, 0);
                    pos = Math.Min((int)this.TotalExposures, pos);
                    pos *= m_imageSize.Width;
                    scrollDirection = ((m_previousScrollPos > pos) ? ScrollDirection.Beginning : ScrollDirection.End);
                }
                else
                {
                    pos = Math.Max(m_selectedFrame - this.DisplayableThumbnails + 1, 0);
                    scrollDirection = ScrollDirection.End;
                    this.ResetThumbnailList();
                    pos *= m_imageSize.Width;
                }
                UpdateThumbnailDisplay(pos, scrollDirection);
                // Plus one because scroll bar values are offset by one from pixel positions.
                m_previousScrollPos = pos + 1;
                SetScrollBars(pos, -1);
            }
            else
            {
                if (scanState == EScanState.eIDLE)
                {
                    // In idle grid mode this branch only works out the scroll value for
                    // SetScrollBars and does not call UpdateThumbnailDisplayVertical directly.
                    Size g_size = this.ClientSize;
                    int rows = (g_size.Height - 2 * ViewerGallery.m_nMargin) / m_imageSize.Height;
                    scrollDirection = ((m_previousVertScrollPos > pos) ? ScrollDirection.Beginning : ScrollDirection.End);
                    // The scroll value puts the selected row at the bottom of the visible rows, as
                    // a fraction of the current Maximum. Example: frame 13, 4 columns, 2 rows and
                    // 20 frames give row 3, then max(3 - 2 + 1, 0) = 2, so the value is 2/5 of
                    // Maximum.
                    double itime = Math.Floor((double)m_selectedFrame / (double)m_displayedCols);
                    double itotal = Math.Ceiling((double)this.TotalExposures / (double)m_displayedCols);
                    itime = Math.Max(itime - rows + 1, 0);
                    pos = (int)(itime / itotal * m_VScrollbar.Maximum);
                }
                else
                {
                    int rows = (this.ClientSize.Height - 2 * ViewerGallery.m_nMargin) / m_imageSize.Height;
                    double itime = Math.Floor((double)m_selectedFrame / (double)m_displayedCols);
                    double itotal = Math.Ceiling((double)this.TotalExposures / (double)m_displayedCols);
                    itime = Math.Max(itime - rows + 1, 0);
                    pos = (int)(itime / itotal * m_VScrollbar.Maximum);
                    scrollDirection = ScrollDirection.End;
                    this.ResetThumbnailList();
                    this.UpdateThumbnailDisplayVertical(pos, scrollDirection);
                }
                SetScrollBars(-1, pos);
            }
            this.UpdateSelectedExposure(this.m_viewerImageID, this.m_selectedFrame);
            this.Invalidate(true);
        }

		/// <summary>
		/// Runs only once the pool has thumbnails. Every thumbnail is reset so all bitmaps are
		/// reloaded with the new channel mask, and the scroll bar is then moved to the current
		/// frame.
		/// </summary>
		private void UpdateOverlayOrChannels(int currentFrame)
		{
			if (m_thumbnails.Count > 0)
			{
				this.ResetThumbnailList();
				this.ResizeImageCollection();
				UpdateChildList();
				SetScrollBarVisibility();
				if (this.IsHorizontalAlignment())
				{
					UpdateThumbnailDisplay(m_HScrollbar.Value - 1, ScrollDirection.Beginning);
					this.UpdateSelectedExposure(m_viewerImageID, m_selectedFrame);
					SetScrollBars(1 + currentFrame * m_imageSize.Width, -1);
					if (m_forceOverlayMode)
					{
						SetScrollBars(1 + currentFrame * m_imageSize.Width, -1);
					}
				}
				else
				{
					UpdateThumbnailDisplayVertical(m_VScrollbar.Value + 1, ScrollDirection.Beginning);
					this.UpdateSelectedExposure(m_viewerImageID, m_selectedFrame);
					SetScrollBars(-1, 1 + currentFrame);
					if (m_forceOverlayMode)
					{
						SetScrollBars(-1, 1 + currentFrame);
					}
				}
				Invalidate();
				Update();
			}
		}

		/// <summary>
		/// The base paint runs first, then the double buffer is copied at the origin.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) 
		{			
			base.OnPaint (e);
			this.m_DoubleBuffer.PaintBuffer(e.Graphics, 0, 0);
		}

		protected override void OnVisibleChanged(EventArgs e) 
		{			
			base.OnVisibleChanged (e);
		}


		/// <summary>
		/// Enabling reloads the current image and forces a channel redraw. Disabling does nothing.
		/// </summary>
		public void EnableGallery(bool benable)
		{
			if (benable)
			{
				int nCurrentFrame = GetCorrectedViewerFrameIndex();
				UpdateCurrentImage(false);
				UpdateOverlayOrChannels(nCurrentFrame);
			}
		}


		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);

			// The scroll bars are 16 pixels thick and inset 5 pixels from the edges. Each one is
			// shortened when the other is visible.
			int width;
			if (m_VScrollbar.Visible)
			{
				width = this.ClientSize.Width - 16 -m_nMargin;
			}
			else
			{
				width = this.ClientSize.Width - m_nMargin;
			}

			int height;
			if (m_HScrollbar.Visible)
			{
				height = this.ClientSize.Height - 16 - m_nMargin;
			}
			else
			{
				height = this.ClientSize.Height - m_nMargin;
			}
			m_HScrollbar.Location = new Point(10, this.ClientSize.Height - 16 - 5);
			m_HScrollbar.Size = new Size(width, 16);

			m_VScrollbar.Location = new Point(this.ClientSize.Width-16-5, 10);
			m_VScrollbar.Size = new Size(16, height);

			int hValue = -1;
			int vValue = -1;
			// The layout is rebuilt only when the gallery is visible and an image has been loaded.
			// In every other case, the final SetScrollBars call with -1 values leaves both bars as
			// they are.
			if (this.Visible)
			{
				if (m_frameFilter.InputImage != null)
				{		
					ResizeImages();
					SetScrollBarVisibility();
					ResizeImageCollection();
					RescaleThumbnails();
					ResetThumbnailList();

					if (IsHorizontalAlignment())
					{
						// If all frames fit, the strip goes back to the start. Otherwise the
						// current scroll value is kept.
						if (m_displayedCols < this.TotalExposures)
						{ 
							hValue = m_HScrollbar.Value;
							SetScrollBars(hValue, vValue);
							UpdateThumbnailDisplay(m_HScrollbar.Value - 1, ScrollDirection.End);
						}
						else
						{
							hValue = 0;
							SetScrollBars(hValue, vValue);
							UpdateThumbnailDisplay(0, ScrollDirection.Beginning);
						}
						
					}
					else
					{
						if (PossibleDisplayCols() * PossibleDisplayRows() < this.TotalExposures)
						{
							vValue = m_VScrollbar.Value;
							SetScrollBars(hValue, vValue);
							UpdateThumbnailDisplayVertical(m_VScrollbar.Value - 1, ScrollDirection.End);
						}
						else
						{
							vValue = 0;
							SetScrollBars(hValue, vValue);
							UpdateThumbnailDisplayVertical(0, ScrollDirection.Beginning);
						}
					}
					UpdateSelectedExposure(m_viewerImageID, m_selectedFrame);
					Invalidate();
					Update();
				}
			}
			SetScrollBars(hValue, vValue);
		}

		/// <summary>
		/// Applies the current cell size to every pooled thumbnail.
		/// </summary>
		private void RescaleThumbnails()
		{
			foreach(ThumbNailView thumb in m_thumbnails)
			{
				thumb.ClientSize = m_imageSize;
				thumb.Rescale();
			}
		}

		/// <summary>
		/// A FrameNumber of -1 places every thumbnail outside any range, so the next
		/// UpdateThumbnailsList call reloads all of them.
		/// </summary>
		private void ResetThumbnailList()
		{
			foreach(ThumbNailView thumb in m_thumbnails)
			{
				thumb.FrameNumber = -1;
			}
		}

		/// <summary>
		/// Converts the viewer's local frame to a global frame by adding the exposures of all
		/// entries before the current image. Example: entries of 10 and 5 frames, with local frame
		/// 2 in the third image, give 17. If the ID is not in the list, all entries are added.
		/// </summary>
		private int GetCorrectedViewerFrameIndex()
		{
			int frame = (int)m_viewerSubject.CurrentImageFrameIndex.Get();
			int id = (int)m_viewerSubject.CurrentImageID.Get();
			int correctedFrame = frame;
			foreach (GalleryImageInfo imageInfo in m_imageInfoList)
			{
				if (imageInfo.ID == id)
				{
					break;
				}
				correctedFrame += (int)imageInfo.DisplayableExposures;
			}
			return correctedFrame;
		}

		/// <summary>
		/// The horizontal bar shows only when there are more frames than columns, and the vertical
		/// bar only when there are more frames than grid cells that fit. The other bar is always
		/// hidden.
		/// </summary>
		private void SetScrollBarVisibility()
		{
			if (IsHorizontalAlignment())
			{
				if (m_displayedCols >= this.TotalExposures)
				{
					m_HScrollbar.Visible = false;
				}
				else
				{ 
					m_HScrollbar.Visible = true;
				}
				m_VScrollbar.Visible = false;
			}
			else
			{
				if (PossibleDisplayCols()*PossibleDisplayRows() >= this.TotalExposures)
				{
					m_VScrollbar.Visible = false;
				}
				else
				{
					m_VScrollbar.Visible = true;
				}
				m_HScrollbar.Visible = false;
			}
		}

		/// <summary>
		/// Grid layout is used when the splitter is expanded to the right, or expanded downward
		/// with the panel taller than its MinSize. Every other state gives a single row.
		/// </summary>
		private bool IsHorizontalAlignment()
		{
			bool horizontalAlignment = true;
			if (GallerySplitter.State == SplitterState.Expanded_Right)
			{
				horizontalAlignment = false;
			}

			if (GallerySplitter.MinSize < this.Height  && GallerySplitter.State == SplitterState.Expanded_Down)
			{
				horizontalAlignment = false;
			}
			return horizontalAlignment;
		}

		private int PossibleDisplayCols()
		{
			int cols = (this.ClientSize.Width -2*m_nMargin) / this.m_imageSize.Width;
			return cols;
		}

		private int PossibleDisplayRows()
		{
			int rows = (this.ClientSize.Height - 2*m_nMargin) / this.m_imageSize.Height;
			return rows;
		}

		/// <summary>
		/// In strip mode the column count rounds up, so a partly visible cell still gets a
		/// thumbnail. The cell height fills the space above the scroll bar, or the client height,
		/// minus twice GalleryMargin. In grid mode the height is fixed at 190 and the row count is
		/// worked out with the previous cell height. Example: a client width of 1000 gives ceil(960
		/// / 150) = 7 columns.
		/// </summary>
		private void ResizeImages()
		{
			ResetChangedPositions();
			int m_height = -ThumbNailView.GalleryMargin*2;

			if (IsHorizontalAlignment())
			{
				m_displayedCols = (int)Math.Ceiling(((double)(this.ClientSize.Width - m_nMargin*2)) / m_imageSize.Width);
				m_displayedCols = Math.Max(1, m_displayedCols);
				m_displayedRows = 1;
				SetScrollBarVisibility();
				if (m_HScrollbar.Visible)
				{
					m_height += m_HScrollbar.Top;
					m_height /= m_displayedRows;
				
				}
				else
				{
					m_height += this.ClientSize.Height;
					m_height /= m_displayedRows;
				}
			}
			else
			{
				double total =  this.TotalExposures;
				m_displayedCols = ((this.ClientSize.Width - 2*ViewerGallery.m_nMargin) / m_imageSize.Width);
				m_displayedCols = Math.Max(1, m_displayedCols);
				m_displayedRows = (int)Math.Floor(((double)(this.ClientSize.Height - m_nMargin*2)) / m_imageSize.Height);
				m_height = 190;
			}
			m_imageSize = new Size(m_defaultImageWidth, m_height);
		}

		/// <summary>
		/// Keeps the pool at exactly one thumbnail per displayable cell. Extra ones are removed
		/// from the end and disposed, and missing ones are created blank.
		/// </summary>
		private void ResizeImageCollection()
		{
			int PossibleThumbnails = m_displayedCols * m_displayedRows;
			if (!IsHorizontalAlignment())
			{
				int PossibleRows=(this.ClientSize.Height - 2*ViewerGallery.m_nMargin) / m_imageSize.Height;
				PossibleThumbnails = m_displayedCols * PossibleRows;
			}
			if (m_thumbnails.Count > PossibleThumbnails)
			{
				int count = Math.Max(m_thumbnails.Count - PossibleThumbnails, 0);
				for (int i = 0; i < count; i++)
				{
					ThumbNailView thumbView = (ThumbNailView) m_thumbnails[m_thumbnails.Count - 1]; 
					m_thumbnails.RemoveAt(m_thumbnails.Count - 1); 
					thumbView.Dispose();
				}
				return;
			}
			
			while (m_thumbnails.Count < PossibleThumbnails)
			{
				ThumbNailView thumbView = new ThumbNailView(m_imageSize, m_viewerSubject);
				thumbView.BackColor = this.BackColor;
				thumbView.FrameNumber = -1;			
				m_thumbnails.Add(thumbView);
			}
		}

		private void m_HScrollbar_ValueChanged(object sender, EventArgs e)
		{
			ResetChangedPositions();
			// The value starts at 1, so subtracting one gives the pixel offset. The direction
			// compares the new value with the previous one.
			ScrollDirection dir = (m_previousScrollPos > m_HScrollbar.Value) ? ScrollDirection.Beginning : ScrollDirection.End;
			m_previousScrollPos = m_HScrollbar.Value;
			UpdateThumbnailDisplay(m_HScrollbar.Value - 1, dir);
		}
		private void m_VScrollbar_ValueChanged(object sender, EventArgs e)
		{
			ScrollDirection dir =(m_previousVertScrollPos > m_VScrollbar.Value) ? ScrollDirection.Beginning : ScrollDirection.End;
			m_previousVertScrollPos = m_VScrollbar.Value;
			UpdateThumbnailDisplayVertical(m_VScrollbar.Value - 1, dir);
		}

		/// <summary>
		/// frameNumber is global. The owning image and local frame are written to the viewer
		/// subject, and the manual change counter is raised before the observer is updated.
		/// Example: frame 12 in range 10-19 sets local index 2.
		/// </summary>
		public void SetSelectedExposure(int imageId, long frameNumber)
		{
			GalleryImageInfo imageInfo = FindImageInfo(frameNumber);
			if(imageInfo != null)
			{
				long relativeFrameNumer = frameNumber - imageInfo.StartExposure;
				m_viewerSubject.CurrentImageID.Set(imageInfo.ID);
				m_viewerSubject.CurrentImageFrameIndex.Set((int) relativeFrameNumer);
				m_viewerSubject.ManualFrameIndexChange.Value++;
				m_observer.Update();
				UpdateSelectedExposure(imageId, (int)frameNumber);
			}
		}

		/// <summary>
		/// Marks exactly the thumbnail matching both the image and the global frame, clears all
		/// others, writes the image ID to the subject and redraws.
		/// </summary>
		private void UpdateSelectedExposure(int imageId, int frameNumber)
		{
			m_viewerImageID = imageId;
			m_selectedFrame = frameNumber;
			m_viewerSubject.CurrentImageID.Set(imageId);
			foreach(ThumbNailView thumbView in m_thumbnails)
			{
				if (thumbView.FrameNumber == frameNumber && imageId == thumbView.ImageID)
				{
					thumbView.Selected = true;
				}
				else
				{
					thumbView.Selected = false;
				}
			}
			RedrawImages();
		}

        /// <summary>
        /// Tells UpdateThumbnailsList whether newly loaded frames go before or after the thumbnails
        /// it keeps.
        /// </summary>
        private enum ScrollDirection
        {
            Beginning = 0,
            End = 1
        }

	}
}
