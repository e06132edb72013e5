/*
 * Shows an image as three linked panes: the XY display passed in, plus an XZ and a ZY section
 * computed from it, with XZ placed below XY and ZY to its right. Subject validators drive the
 * behaviour: a new input image rebuilds the sections, moving the crosshair in any pane moves it in
 * the other two and in the shared dim position, and zoom factors and pan coordinates are mirrored
 * across the panes and back to the external zoom subject. Sections come from SectioningFilter when
 * the third dimension is Z or T, or from IntensityProfileFilter for a non-RGB image when the
 * intensity flag is set. After each rebuild, ActiveChannels, QLUT, ScatterplotMatrix,
 * ColocDisplayMode and the per-channel LUT levels are copied from the XY subject to both section
 * subjects. Layout is recomputed on resize, on a partition's natural size change and after
 * UpdateAspectRatio.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TaldeVel;
using ImageProcessing;
using GUISubject;
using CommonDataStructures.LUTs;
using VelmeTro.Drawing;
using SoftwarePatterns;
using Viewer.Decorator;
using Viewer;


namespace Viewer
{
	/// <summary>
	/// Summary description for ViewerOrthoSlicer.
	/// </summary>
	public class ViewerOrthoSlicer : RALVONOBufferedUserControl,
									IViewerDecoratable,
									IViewerSnapshootable
	{
        #region Constants
        /// <summary>
        /// Gap in pixels between XY and each section pane. It is used both in the layout arithmetic
        /// and in Snapshot, so the composed bitmap matches the on-screen spacing.
        /// </summary>
        private const int m_GapSize = 20;
        /// <summary>
        /// Height of an intensity profile. The same value is passed to IntensityProfileFilter and
        /// used as the depth size when laying out a 2D image, so the panes match the profile
        /// images.
        /// </summary>
        private const int m_IntensityProfileHeight = 100;
		#endregion
		#region Data Members
        private ViewerDisplayObserverEnabled m_DisplayXY;
        private ViewerDisplayObserverEnabled m_DisplayXZ;
        private ViewerDisplayObserverEnabled m_DisplayZY;

        /// <summary>
        /// Each partition hosts one display and its own zoom subject entry from m_Subject; the
        /// three are positioned by RearrangePartitions.
        /// </summary>
        private ViewerPartitionZoom m_PartitionXY;
        private ViewerPartitionZoom m_PartitionXZ;
        private ViewerPartitionZoom m_PartitionZY;

        private GUISubject.SubjectNodes.ViewerDisplaySubjectNode m_DisplayXYSubject;
        /// <summary>
        /// Private subject tree for the two section displays, the three per-pane zoom nodes and the
        /// XZ/ZY crosshair entries. It is owned by this control, unlike the XY entries passed in.
        /// </summary>
        private SubjectNode m_Subject;
        private GUISubject.SubjectNodes.ViewerButtonsZoomSubjectNode m_ExternalZoomSubject;

        /// <summary>
        /// Rebuilds the sections when the XY input image or its status changes.
        /// </summary>
        private IValidator m_ValidatorDisplays;
        /// <summary>
        /// Keeps the three crosshairs and the dim position consistent with each other.
        /// </summary>
        private IValidator m_ValidatorCrosshairs;
        /// <summary>
        /// Broadcasts external zoom changes to the panes and keeps their pan coordinates aligned.
        /// </summary>
        private IValidator m_ValidatorZoom;
        /// <summary>
        /// Recopies display settings to the section subjects when the XY LUT, QLUT or active
        /// channels change.
        /// </summary>
        private IObserver m_ObserverLUT;

        private ITSubjectEntry<Point> m_EntryCrosshairPositionXY;
        private ITSubjectEntry<int[]> m_EntryDimPositions;
        private ITSubjectEntry<double> m_AspectRatio;

        private SectioningFilter m_SectioningFilter;
		private ImageProcessing.IntensityProfileFilter m_IntensityProfileFilter;

		private DecoratorCrosshair m_DecoratorCrosshairXY;
        private DecoratorCrosshair m_DecoratorCrosshairXZ;
        private DecoratorCrosshair m_DecoratorCrosshairZY;

        /// <summary>
        /// Section images currently shown. They are deleted and nulled when the input image
        /// changes, so a null here means no section has been built yet for the current image.
        /// </summary>
        private DMImage m_XZSection;
        private DMImage m_ZYSection;

        /// <summary>
        /// Number of elements in the image's dimension 2 divided by the number of rows of the XZ
        /// section. It converts a section crosshair coordinate to a slice index and back. With 50
        /// slices and a 100-row section it is 0.5, so section row 40 maps to slice 20.
        /// </summary>
        private double m_frameLineRatio;
        /// <summary>
        /// Last dim position applied to the section crosshairs. A later notification with the same
        /// value does not rebuild the sections again.
        /// </summary>
        private int m_lastDimPosition;
		/// <summary>
		/// Enables the intensity profile branch of UpdateSectionDisplayImages for images whose
		/// dimension 2 is neither Z nor T.
		/// </summary>
		private Boolean m_bIntensity = false;
		#endregion

		/// <summary>
		/// The chained constructor below runs first with m_bIntensity still false, so no intensity
		/// profile has been built at that point.
		/// </summary>
		public ViewerOrthoSlicer(GUISubject.SubjectNodes.ViewerDisplaySubjectNode displayXYSubject,
								GUISubject.SubjectNodes.ViewerButtonsZoomSubjectNode zoomSubject,
								ViewerDisplayObserverEnabled displayXY,
								SoftwarePatterns.ITSubjectEntry<Point> crosshairPositionXY,
								SoftwarePatterns.ITSubjectEntry<int[]> dimPositions,
								SoftwarePatterns.ITSubjectEntry<double> aspectRatio,
								Boolean bIntensity )
								:
								this(displayXYSubject, zoomSubject, displayXY, crosshairPositionXY, dimPositions, aspectRatio)
		{
			// used to enable/disable intensity profile
			m_bIntensity = bIntensity;
			// If the chained constructor produced no section, build one again now that the
			// intensity profile branch is allowed.
			if (m_bIntensity && m_XZSection == null)
			{
				UpdateSectionDisplayImages();
			}
			
		}

		public ViewerOrthoSlicer(GUISubject.SubjectNodes.ViewerDisplaySubjectNode displayXYSubject,
                                GUISubject.SubjectNodes.ViewerButtonsZoomSubjectNode zoomSubject,
                                ViewerDisplayObserverEnabled displayXY,
                                SoftwarePatterns.ITSubjectEntry<Point> crosshairPositionXY,
                                SoftwarePatterns.ITSubjectEntry<int[]> dimPositions,
                                SoftwarePatterns.ITSubjectEntry<double> aspectRatio
                                )
		{
			// Opting into the Selectable style lets the control take focus; UpdateStyles applies
			// the change.
			this.BackColor = Color.Black;
		    SetStyle(ControlStyles.Selectable, true);
			UpdateStyles();

            m_AspectRatio = aspectRatio;
            // Starts every new slicer at an aspect ratio of 1.0; SectioningFilter reads this value
            // when the sections are built.
            m_AspectRatio.Set(1.0);

            m_Subject = new SubjectNode();
            m_ExternalZoomSubject = zoomSubject;

            m_DisplayXY = displayXY;
            // The section displays follow active channel updates, accept a QLUT and can zoom, so
            // they can mirror the settings that UpdateSectionDisplaySubjects copies from XY.
            m_DisplayXZ = new ViewerDisplayScanEnabled(m_Subject.XZDisplay,
                                                       EDisplayFlags.eAllowActiveChannelUpdates |
                                                       EDisplayFlags.eAllowQLUT |
                                                       EDisplayFlags.eZoomEnabled);
            m_DisplayZY = new ViewerDisplayScanEnabled(m_Subject.ZYDisplay,
                                                       EDisplayFlags.eAllowActiveChannelUpdates |
                                                       EDisplayFlags.eAllowQLUT |
                                                       EDisplayFlags.eZoomEnabled);

            m_DisplayXYSubject = displayXYSubject;            
            m_EntryCrosshairPositionXY = crosshairPositionXY;
            m_EntryDimPositions = dimPositions;

			m_SectioningFilter = new SectioningFilter();
			m_IntensityProfileFilter = new ImageProcessing.IntensityProfileFilter();

            // Each crosshair decorator is bound to its pane's input image ID and crosshair entry.
            // For XY these are the shared entries passed in; for the sections they are the private
            // ones in m_Subject.
            m_DecoratorCrosshairXY = new DecoratorCrosshair(m_DisplayXY, m_DisplayXYSubject.InputImageID, m_EntryCrosshairPositionXY);
            m_DecoratorCrosshairXZ = new DecoratorCrosshair(m_DisplayXZ, m_Subject.XZDisplay.InputImageID, m_Subject.CrosshairPositionXZ);
            m_DecoratorCrosshairZY = new DecoratorCrosshair(m_DisplayZY, m_Subject.ZYDisplay.InputImageID, m_Subject.CrosshairPositionZY);

            // Registering the decorators for mouse and painting events lets them move and draw the
            // crosshairs. The validators below turn a crosshair move into updates of the other
            // panes.
            m_DisplayXY.EventProxy.RegisterDecoratorWithEventSet(m_DecoratorCrosshairXY, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);
            m_DisplayXZ.EventProxy.RegisterDecoratorWithEventSet(m_DecoratorCrosshairXZ, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);
            m_DisplayZY.EventProxy.RegisterDecoratorWithEventSet(m_DecoratorCrosshairZY, EDecoratorEventSet.eMouse | EDecoratorEventSet.ePainting);

            m_PartitionXY = new ViewerPartitionZoom(0, m_DisplayXY, m_Subject.ZoomXY);
            m_PartitionXZ = new ViewerPartitionZoom(0, m_DisplayXZ, m_Subject.ZoomXZ);
            m_PartitionZY = new ViewerPartitionZoom(0, m_DisplayZY, m_Subject.ZoomZY);

            // All three partitions share one handler, so a natural size change in any pane re-lays
            // out the whole control.
            m_PartitionXY.NaturalSizeChanged += new NaturalSizeChangedHandler(OnPartitionNaturalSizeChanged);
            m_PartitionXZ.NaturalSizeChanged += new NaturalSizeChangedHandler(OnPartitionNaturalSizeChanged);
            m_PartitionZY.NaturalSizeChanged += new NaturalSizeChangedHandler(OnPartitionNaturalSizeChanged);

            // Each pane is aligned toward the edges where the other panes sit: XY toward right and
            // bottom, XZ toward right and top, and ZY toward left and bottom.
            m_PartitionXY.ChildControlAlignment = EChildControlAlignment.eRight | EChildControlAlignment.eBottom;
            m_PartitionXZ.ChildControlAlignment = EChildControlAlignment.eRight | EChildControlAlignment.eTop;
            m_PartitionZY.ChildControlAlignment = EChildControlAlignment.eLeft | EChildControlAlignment.eBottom;

            // Each validator calls its handler after any of its registered entries changes. The
            // handler then uses HasEntryChanged to find out which entries changed.
            m_ValidatorDisplays = SubjectManager.CreateValidator("ViewerOrthoSlicerDisplays");
            m_ValidatorDisplays.UpdateEvent += new ObserverUpdateHandler(OnUpdateValidatorDisplays);
            m_ValidatorDisplays.Register(m_DisplayXYSubject.InputImageID);
            m_ValidatorDisplays.Register(m_DisplayXYSubject.InputImageStatus);

            m_ValidatorCrosshairs = SubjectManager.CreateValidator("ViewerOrthoSlicerCrosshairs");
            m_ValidatorCrosshairs.UpdateEvent += new ObserverUpdateHandler(OnUpdateValidatorCrosshairs);
            m_ValidatorCrosshairs.Register(m_Subject.CrosshairPositionXZ);
            m_ValidatorCrosshairs.Register(m_Subject.CrosshairPositionZY);
            // The XY crosshair and the dim positions are shared with the rest of the viewer, so a
            // change made outside this control also reaches OnUpdateValidatorCrosshairs.
            m_ValidatorCrosshairs.Register(m_EntryCrosshairPositionXY);
            m_ValidatorCrosshairs.Register(m_EntryDimPositions);


            m_ValidatorZoom = SubjectManager.CreateValidator("ViewerOrthoSlicerZoom");
            m_ValidatorZoom.UpdateEvent += new ObserverUpdateHandler(OnUpdateValidatorZoom);
            // Registering the whole external zoom node covers both RelativeFactor and OneToOne,
            // which OnUpdateValidatorZoom checks separately.
            m_ValidatorZoom.Register(m_ExternalZoomSubject);
            m_ValidatorZoom.Register(m_Subject.ZoomXY.Coordinates);
            m_ValidatorZoom.Register(m_Subject.ZoomXZ.Coordinates);
            m_ValidatorZoom.Register(m_Subject.ZoomZY.Coordinates);

            m_ObserverLUT = SubjectManager.CreateObserver("ViewerOrthoSlicerLUT");
            m_ObserverLUT.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserverLUT);
            m_ObserverLUT.Register(m_DisplayXYSubject.LUTSettingsStatus);
            m_ObserverLUT.Register(m_DisplayXYSubject.ActiveChannels);
            m_ObserverLUT.Register(m_DisplayXYSubject.QLUT);

            // Settings are copied once before the images exist; UpdateSectionDisplayImages copies
            // them again at its end for the new image IDs.
            UpdateSectionDisplaySubjects();

            // Building sections can take a while, so the main form shows a wait cursor during it.
            MainWindow.Instance.MainForm.Cursor = Cursors.WaitCursor;
            
            UpdateSectionDisplayImages();

            MainWindow.Instance.MainForm.Cursor = Cursors.Default;
                        
            // Partitions are added only after the section images and subjects exist.
            Controls.Add(m_PartitionXY);
            Controls.Add(m_PartitionXZ);
            Controls.Add(m_PartitionZY);            
		}

        /// <summary>
        /// Each block unhooks its event before disposing and then nulls the field, so a second
        /// Dispose call skips what was already released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_ValidatorDisplays != null)
            {
                // Removing the handler first prevents a validator notification from reaching this
                // control once its parts are gone; the handlers also check IsDisposed.
                m_ValidatorDisplays.UpdateEvent -= new ObserverUpdateHandler(OnUpdateValidatorDisplays);
                m_ValidatorDisplays.Dispose();
                m_ValidatorDisplays = null;
            }

            if (m_ValidatorCrosshairs != null)
            {
                m_ValidatorCrosshairs.UpdateEvent -= new ObserverUpdateHandler(OnUpdateValidatorCrosshairs);
                m_ValidatorCrosshairs.Dispose();
                m_ValidatorCrosshairs = null;
            }

            if (m_ValidatorZoom != null)
            {
                m_ValidatorZoom.UpdateEvent -= new ObserverUpdateHandler(OnUpdateValidatorZoom);
                m_ValidatorZoom.Dispose();
                m_ValidatorZoom = null;
            }

            if (m_DisplayXY != null)
            {
                m_DisplayXY.Dispose();
                m_DisplayXY = null;
            }

            if (m_DisplayXZ != null)
            {
                m_DisplayXZ.Dispose();
                m_DisplayXZ = null;
            }

            if (m_DisplayZY != null)
            {
                m_DisplayZY.Dispose();
                m_DisplayZY = null;
            }

            if (m_PartitionXY != null)
            {
                m_PartitionXY.NaturalSizeChanged -= new NaturalSizeChangedHandler(OnPartitionNaturalSizeChanged);
                // The partition is removed from Controls before it is disposed, so base.Dispose
                // does not handle it a second time.
                Controls.Remove(m_PartitionXY);
                m_PartitionXY.Dispose();
                m_PartitionXY = null;
            }

            if (m_PartitionXZ != null)
            {
                m_PartitionXZ.NaturalSizeChanged -= new NaturalSizeChangedHandler(OnPartitionNaturalSizeChanged);
                Controls.Remove(m_PartitionXZ);
                m_PartitionXZ.Dispose();
                m_PartitionXZ = null;
            }

            if (m_PartitionZY != null)
            {
                m_PartitionZY.NaturalSizeChanged -= new NaturalSizeChangedHandler(OnPartitionNaturalSizeChanged);
                Controls.Remove(m_PartitionZY);
                m_PartitionZY.Dispose();
                m_PartitionZY = null;
            }

            if (m_EventProxy != null)
            {
                m_EventProxy.Dispose();
                m_EventProxy = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Only a change in LUT settings, QLUT or active channels recopies the settings; other
        /// notifications from this observer are ignored.
        /// </summary>
        private void OnUpdateObserverLUT(object sender, EventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            if (m_ObserverLUT.HasEntryChanged(m_DisplayXYSubject.LUTSettingsStatus) ||
                m_ObserverLUT.HasEntryChanged(m_DisplayXYSubject.QLUT) ||
                m_ObserverLUT.HasEntryChanged(m_DisplayXYSubject.ActiveChannels))
            {
                UpdateSectionDisplaySubjects();
            }
        }

        /// <summary>
        /// Settings are recopied on every notification. The sections are rebuilt only when the
        /// input image ID or its status changed.
        /// </summary>
        private void OnUpdateValidatorDisplays(object sender, EventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            UpdateSectionDisplaySubjects();

            if (m_ValidatorDisplays.HasEntryChanged(m_DisplayXYSubject.InputImageID) ||
                m_ValidatorDisplays.HasEntryChanged(m_DisplayXYSubject.InputImageStatus))
            {
                MainWindow.Instance.MainForm.Cursor = Cursors.WaitCursor;

                // The old sections are deleted before the rebuild, so that section images from the
                // previous input are not kept.
                if (m_XZSection != null)
                {
                    m_XZSection.Delete();
                    m_XZSection = null;
                }

                if (m_ZYSection != null)
                {
                    m_ZYSection.Delete();
                    m_ZYSection = null;
                }

                UpdateSectionDisplayImages();

                MainWindow.Instance.MainForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Each crosshair has its own branch. A branch writes to the other entries, so the order of
        /// the branches decides which value wins when several entries changed in one notification.
        /// </summary>
        private void OnUpdateValidatorCrosshairs(object sender, EventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            // XY moved: its X becomes the XZ crosshair's X and its Y becomes the ZY crosshair's Y.
            // The sections are then rebuilt, because they are cut through the XY crosshair
            // position.
            if (m_ValidatorCrosshairs.HasEntryChanged(m_EntryCrosshairPositionXY))
            {
                Point pointXY = (Point)m_EntryCrosshairPositionXY.Get();
                Point pointXZ = (Point)m_Subject.CrosshairPositionXZ.Get();
                Point pointZY = (Point)m_Subject.CrosshairPositionZY.Get();

                pointXZ.X = pointXY.X;
                pointZY.Y = pointXY.Y;

                m_Subject.CrosshairPositionXZ.Set(pointXZ);
                m_Subject.CrosshairPositionZY.Set(pointZY);

                UpdateSectionDisplayImages();
            }

            // XZ moved: its X is copied to XY. Its Y is the depth coordinate, which ZY holds as
            // its X.
            if (m_ValidatorCrosshairs.HasEntryChanged(m_Subject.CrosshairPositionXZ))
            {
                int[] dimPositions = (int[])m_EntryDimPositions.Get();
                
                // Without dim positions there is no slice to move to, so section crosshair moves
                // are ignored.
                if (dimPositions.Length > 0)
                {
                    Point pointXZ = (Point)m_Subject.CrosshairPositionXZ.Get();
                    Point pointZY = (Point)m_Subject.CrosshairPositionZY.Get();
                    Point pointXY = (Point)m_EntryCrosshairPositionXY.Get();

                    pointXY.X = pointXZ.X;

                    // Only a change in depth moves ZY and the slice index. The row is scaled by
                    // m_frameLineRatio: with ratio 0.5, row 40 gives slice 20.
                    if (pointZY.X != pointXZ.Y)
                    {
                        pointZY.X = pointXZ.Y;
                        dimPositions[0] = (int)(pointXZ.Y * m_frameLineRatio);
                        m_EntryDimPositions.Set(dimPositions);
                    }
                    m_EntryCrosshairPositionXY.Set(pointXY);
                    m_Subject.CrosshairPositionZY.Set(pointZY);
                }
            }

            // ZY moved: the mirror of the XZ case. Its Y goes to XY, and its X is the depth shared
            // with XZ's Y.
            if (m_ValidatorCrosshairs.HasEntryChanged(m_Subject.CrosshairPositionZY))
            {
                int[] dimPositions = (int[])m_EntryDimPositions.Get();

                if (dimPositions.Length > 0)
                {
                    Point pointZY = (Point)m_Subject.CrosshairPositionZY.Get();
                    Point pointXZ = (Point)m_Subject.CrosshairPositionXZ.Get();
                    Point pointXY = (Point)m_EntryCrosshairPositionXY.Get();

                    pointXY.Y = pointZY.Y;

                    if (pointZY.X != pointXZ.Y)
                    {
                        pointXZ.Y = pointZY.X;
                        dimPositions[0] = (int)(pointZY.X * m_frameLineRatio);
                        m_EntryDimPositions.Set(dimPositions);
                    }
                    m_EntryCrosshairPositionXY.Set(pointXY);
                    m_Subject.CrosshairPositionXZ.Set(pointXZ);
                }
            }

            // The slice changed elsewhere: the section crosshairs' depth is moved to the matching
            // row by dividing by m_frameLineRatio, so slice 20 with ratio 0.5 gives row 40.
            if (m_ValidatorCrosshairs.HasEntryChanged(m_EntryDimPositions))
            {
                int[] dimPositions = (int[])m_EntryDimPositions.Get();

                // The check against m_lastDimPosition stops the sections being rebuilt for a slice
                // that is already shown, including the echo of a Set made in the branches above.
                if (dimPositions.Length > 0 &&
                    dimPositions[0] != m_lastDimPosition)
                {
                    Point pointXZ = (Point)m_Subject.CrosshairPositionXZ.Get();
                    Point pointZY = (Point)m_Subject.CrosshairPositionZY.Get();

                    pointXZ.Y = (int)(dimPositions[0] / m_frameLineRatio);
                    pointZY.X = (int)(dimPositions[0] / m_frameLineRatio);

                    m_Subject.CrosshairPositionXZ.Set(pointXZ);
                    m_Subject.CrosshairPositionZY.Set(pointZY);

                    UpdateSectionDisplayImages();

                    m_lastDimPosition = dimPositions[0];
                }
            }
        }

        /// <summary>
        /// External zoom settings are pushed to all three panes. Pan coordinates are kept aligned
        /// along the axes the panes share and sent back out as the XY coordinates.
        /// </summary>
        private void OnUpdateValidatorZoom(object sender, EventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            // Factor and OneToOne go to all three panes, so the panes always zoom together.
            if (m_ValidatorZoom.HasEntryChanged(m_ExternalZoomSubject.RelativeFactor))
            {
                double factor = (double)m_ExternalZoomSubject.RelativeFactor.Get();

                m_Subject.ZoomXY.RelativeFactor.Set(factor);
                m_Subject.ZoomXZ.RelativeFactor.Set(factor);
                m_Subject.ZoomZY.RelativeFactor.Set(factor);
            }

            if (m_ValidatorZoom.HasEntryChanged(m_ExternalZoomSubject.OneToOne))
            {
                bool enabled = (bool)m_ExternalZoomSubject.OneToOne.Get();

                m_Subject.ZoomXY.OneToOne.Set(enabled);
                m_Subject.ZoomXZ.OneToOne.Set(enabled);
                m_Subject.ZoomZY.OneToOne.Set(enabled);
            }

            // XY panned: XZ shares the X axis and ZY shares the Y axis, and the external subject
            // always receives the XY coordinates.
            if (m_ValidatorZoom.HasEntryChanged(m_Subject.ZoomXY.Coordinates))
            {
                PointF pointXY = (PointF)m_Subject.ZoomXY.Coordinates.Get();
                PointF pointXZ = (PointF)m_Subject.ZoomXZ.Coordinates.Get();
                PointF pointZY = (PointF)m_Subject.ZoomZY.Coordinates.Get();

                pointXZ.X = pointXY.X;
                pointZY.Y = pointXY.Y;

                m_Subject.ZoomXZ.Coordinates.Set(pointXZ);
                m_Subject.ZoomZY.Coordinates.Set(pointZY);
                m_ExternalZoomSubject.Coordinates.Set(pointXY);
            }

            // XZ panned: its X goes to XY, and its Y is the depth axis, which ZY holds as X.
            if (m_ValidatorZoom.HasEntryChanged(m_Subject.ZoomXZ.Coordinates))
            {
                PointF pointXY = (PointF)m_Subject.ZoomXY.Coordinates.Get();
                PointF pointXZ = (PointF)m_Subject.ZoomXZ.Coordinates.Get();
                PointF pointZY = (PointF)m_Subject.ZoomZY.Coordinates.Get();

                pointXY.X = pointXZ.X;
                pointZY.X = pointXZ.Y;

                m_Subject.ZoomXY.Coordinates.Set(pointXY);
                m_Subject.ZoomZY.Coordinates.Set(pointZY);
                m_ExternalZoomSubject.Coordinates.Set(pointXY);
            }

            // ZY panned: its X is the depth axis, which goes to XZ's Y, and its Y goes to XY.
            if (m_ValidatorZoom.HasEntryChanged(m_Subject.ZoomZY.Coordinates))
            {
                PointF pointXY = (PointF)m_Subject.ZoomXY.Coordinates.Get();
                PointF pointXZ = (PointF)m_Subject.ZoomXZ.Coordinates.Get();
                PointF pointZY = (PointF)m_Subject.ZoomZY.Coordinates.Get();

                pointXZ.Y = pointZY.X;
                pointXY.Y = pointZY.Y;

                m_Subject.ZoomXZ.Coordinates.Set(pointXZ);
                m_Subject.ZoomXY.Coordinates.Set(pointXY);
                m_ExternalZoomSubject.Coordinates.Set(pointXY);
            }
        }

		/// <summary>
		/// Reading returns the XY display's filter; setting applies the same filter instance to all
		/// three displays.
		/// </summary>
		public ImageProcessing.ImageToImageFilter ExternalFilter
		{
			get
			{
                return m_DisplayXY.ExternalFilter;
			}
			set
			{
                m_DisplayXY.ExternalFilter = value;
                m_DisplayXZ.ExternalFilter = value;
                m_DisplayZY.ExternalFilter = value;
			}
		}

        protected override void OnResize(EventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            base.OnResize(e);

            RearrangePartitions();
        }

        /// <summary>
        /// The control paints into its double buffer, lets subscribed decorators draw on it, and
        /// then copies the buffer to the screen in one step.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            base.OnPaint(e);

            Graphics gfx = m_DoubleBuffer.GetBufferGraphicsDevice(BackColor, ClientSize);

            if (m_decoratorPaint != null)
            {
                m_decoratorPaint(this, gfx);
            }

            m_DoubleBuffer.PaintBufferUnscaled(e.Graphics, 0, 0);
        }

                
        /// <summary>
        /// Fits XY, the XZ section below it and the ZY section to its right into the client area
        /// with one shared zoom factor, and centres the group along the axis that has space left.
        /// </summary>
        private void RearrangePartitions()
        {            
            IImage image   = GUISubject.DataManager.RetrieveImage((int)m_DisplayXYSubject.InputImageID.Get());
			IImage section = m_XZSection;

            // Only images with at least two dimensions are laid out; otherwise the partitions keep
            // their previous bounds.
            if ((image != null) && (image.GetImageDescription().NumberOfDimensions > 1))
            {
                int zDimensionSize = 0;

                // The depth of the section panes is the row count of the XZ section, or 0 while no
                // section exists.
                if (section != null)
                {
                    zDimensionSize = (int)section.GetImageDescription().GetDimDescription(1).NumberOfElements;
                }

                int   imageWidth  = 0;
                int   imageHeight = 0;
                double   zoomFactor   = 1.0;
                Point zero        = new Point(0, 0);

                int width  = (int)image.GetImageDescription().GetDimDescription(0).NumberOfElements;
                int height = (int)image.GetImageDescription().GetDimDescription(1).NumberOfElements;

                // For 3D data, the ratio between the real slice count and the section rows is set
                // here so that the crosshair handlers can convert between them.
                if (image.GetImageDescription().NumberOfDimensions > 2)
                {
                    m_frameLineRatio = image.GetImageDescription().GetDimDescription(2).NumberOfElements / (double)zDimensionSize;
                }

                if (image.GetImageDescription().NumberOfDimensions > 2)
                {
                    // Whichever direction is tighter fixes the zoom. Example: a 512x512 image with
                    // depth 100 in an 800x600 client is height-limited, so zoom = 600/632 ≈ 0.949,
                    // each side is 486 px and x starts at (800−486−94.9−20)/2 ≈ 99.
                    if (((double)width / (double)height) < ((double)ClientSize.Width / (double)ClientSize.Height))
                    {
                        zoomFactor = ClientSize.Height / (double)(height + zDimensionSize + m_GapSize);
                        imageWidth  = (int)(zoomFactor * width + 0.5);
                        imageHeight = (int)(zoomFactor * height + 0.5);
                        zero        = new Point((int)((ClientSize.Width - imageWidth - (zoomFactor * zDimensionSize) - m_GapSize) / 2), 0);
                    }
                    else
                    {
                        zoomFactor = ClientSize.Width / (double)(width + zDimensionSize + m_GapSize);
                        imageWidth  = (int)(zoomFactor * width + 0.5);
                        imageHeight = (int)(zoomFactor * height + 0.5);
                        zero        = new Point(0, (int)((ClientSize.Height - imageHeight - (zoomFactor * zDimensionSize) - m_GapSize) / 2));
                    }
                    m_PartitionXY.Location = zero;
                    m_PartitionXY.Size     = new Size(imageWidth, imageHeight);

                    // XZ shares XY's width and x origin; ZY shares XY's height and y origin. Each
                    // is the gap away from XY.
                    m_PartitionXZ.Location = new Point(zero.X, m_PartitionXY.Bottom + m_GapSize);
                    m_PartitionXZ.Size     = new Size((int)(zoomFactor * width + 0.5), (int)(zoomFactor * zDimensionSize + 0.5));

                    m_PartitionZY.Location = new Point(m_PartitionXY.Right + m_GapSize, zero.Y);
                    m_PartitionZY.Size     = new Size((int)(zoomFactor * zDimensionSize + 0.5), (int)(zoomFactor * height + 0.5));
                }
                else if (image.GetImageDescription().NumberOfDimensions == 2)
                {
                    zDimensionSize = m_IntensityProfileHeight;

                    if (((double)width / (double)height) < ((double)ClientSize.Width / (double)ClientSize.Height))
                    {
                        zoomFactor = ClientSize.Height / (double)(height + zDimensionSize + m_GapSize);
                        imageWidth  = (int)(zoomFactor * width + 0.5);
                        imageHeight = (int)(zoomFactor * height + 0.5);
                        zero        = new Point((int)((ClientSize.Width - imageWidth - (zoomFactor * zDimensionSize) - m_GapSize) / 2), 0);
                    }
                    else
                    {
                        zoomFactor = ClientSize.Width / (double)(width + zDimensionSize + m_GapSize);
                        imageWidth  = (int)(zoomFactor * width + 0.5);
                        imageHeight = (int)(zoomFactor * height + 0.5);
                        zero        = new Point(0, (int)((ClientSize.Height - imageHeight - (zoomFactor * zDimensionSize) - m_GapSize) / 2));
                    }

                    m_PartitionXY.Location = zero;
                    m_PartitionXY.Size     = new Size(imageWidth, imageHeight);

                    m_PartitionXZ.Location = new Point(zero.X, m_PartitionXY.Bottom + m_GapSize);
                    m_PartitionXZ.Size     = new Size((int)(zoomFactor * width + 0.5), (int)(zoomFactor * zDimensionSize + 0.5));

                    m_PartitionZY.Location = new Point(m_PartitionXY.Right + m_GapSize, zero.Y);
                    m_PartitionZY.Size     = new Size((int)(zoomFactor * zDimensionSize + 0.5), (int)(zoomFactor * height + 0.5));
                }
            }
        }

        /// <summary>
        /// Makes the section displays look like XY by copying its channel and display settings and
        /// the per-channel LUT range and gamma, then bumps the LUTSettingsStatus counters so that
        /// observers see a change.
        /// </summary>
        private void UpdateSectionDisplaySubjects()
        {            
            m_Subject.XZDisplay.ActiveChannels.Set(m_DisplayXYSubject.ActiveChannels.Get());
            m_Subject.XZDisplay.QLUT.Set(m_DisplayXYSubject.QLUT.Get());
            m_Subject.XZDisplay.ScatterplotMatrix.Set(m_DisplayXYSubject.ScatterplotMatrix.Get());
            m_Subject.XZDisplay.ColocDisplayMode.Set(m_DisplayXYSubject.ColocDisplayMode.Get());

            m_Subject.ZYDisplay.ActiveChannels.Set(m_DisplayXYSubject.ActiveChannels.Get());
            m_Subject.ZYDisplay.QLUT.Set(m_DisplayXYSubject.QLUT.Get());
            m_Subject.ZYDisplay.ScatterplotMatrix.Set(m_DisplayXYSubject.ScatterplotMatrix.Get());
            m_Subject.ZYDisplay.ColocDisplayMode.Set(m_DisplayXYSubject.ColocDisplayMode.Get());            

            IImage image  = GUISubject.DataManager.RetrieveImage((int)m_DisplayXYSubject.InputImageID.Get());

            LUTSetting[] lutLevels   = LUTRepository.Instance.GetLUTSettings((int)m_DisplayXYSubject.InputImageID.Get());
            LUTSetting[] lutLevelsX  = LUTRepository.Instance.GetLUTSettings((int)m_Subject.XZDisplay.InputImageID.Get());
            LUTSetting[] lutLevelsZ  = LUTRepository.Instance.GetLUTSettings((int)m_Subject.ZYDisplay.InputImageID.Get());
            
            // LUT levels are copied only when all three displays have the same non-zero number of
            // settings. Otherwise only the status counters are bumped.
            if ((image != null) && (lutLevels.Length != 0) && 
                (lutLevels.Length == lutLevelsX.Length) && (lutLevels.Length == lutLevelsZ.Length))
            {
                for (int indexChannel = 0; indexChannel < image.GetImageDescription().NumberOfChannels; indexChannel++)
                {
                    lutLevelsX[indexChannel].RangeBegin = lutLevels[indexChannel].RangeBegin;
                    lutLevelsX[indexChannel].RangeEnd   = lutLevels[indexChannel].RangeEnd;
                    lutLevelsX[indexChannel].Gamma      = lutLevels[indexChannel].Gamma;

                    lutLevelsZ[indexChannel].RangeBegin = lutLevels[indexChannel].RangeBegin;
                    lutLevelsZ[indexChannel].RangeEnd   = lutLevels[indexChannel].RangeEnd;
                    lutLevelsZ[indexChannel].Gamma      = lutLevels[indexChannel].Gamma;
                }
            }

            // Incrementing these counters is what signals the changed LUT settings;
            // SubjectManager.Update then sends out all the Sets made above.
            m_DisplayXYSubject.LUTSettingsStatus.Set((int)m_DisplayXYSubject.LUTSettingsStatus.Get() + 1);
            m_Subject.XZDisplay.LUTSettingsStatus.Set((int)m_Subject.XZDisplay.LUTSettingsStatus.Get() + 1);
            m_Subject.ZYDisplay.LUTSettingsStatus.Set((int)m_Subject.ZYDisplay.LUTSettingsStatus.Get() + 1);

            SubjectManager.Update();
        }

        /// <summary>
        /// Rebuilds both section images for the current image, crosshair and dim positions, points
        /// the section displays at them, and then resyncs the display settings.
        /// </summary>
        private void UpdateSectionDisplayImages()
        {
			IImage image  = GUISubject.DataManager.RetrieveImage((int)m_DisplayXYSubject.InputImageID.Get());
            int[]  position = (int[])m_EntryDimPositions.Get();            
            // Both section IDs are reset to 0 first, so the section displays drop their old image
            // if no new pair is assigned below.
            m_Subject.XZDisplay.InputImageID.Set(0);
            m_Subject.ZYDisplay.InputImageID.Set(0);

			
			if ( image != null )
			{
				// load XZ as "time line" for time series
				if (position.Length > 0 &&
					(image.GetImageDescription().GetDimDescription(2).DimID == 
					EDimIdentifier.eDimZ ||
					image.GetImageDescription().GetDimDescription(2).DimID == 
					EDimIdentifier.eDimT))
				{
					// Sectioning cuts through the XY crosshair at the current dim positions. It is
					// scaled by the aspect ratio, which changes the section's row count and
					// therefore m_frameLineRatio.
					m_SectioningFilter.InputImage = image;            
            
					Point point = (Point)m_EntryCrosshairPositionXY.Get();

					SectioningFilter.ParameterSet parameters = new SectioningFilter.ParameterSet();
            
					parameters.XYPosition      = point;
					parameters.DimPositions    = position;
					parameters.AspectRatio     = (double)m_AspectRatio.Get();

					m_SectioningFilter.Parameters = parameters;

					m_XZSection = m_SectioningFilter.XZSection;
					m_ZYSection = m_SectioningFilter.ZYSection;
				}
				else if ( m_bIntensity && !image.GetImageDescription().IsRGBImage() )
				{
					m_IntensityProfileFilter.InputImage = image;
			
					Point point = (Point)m_EntryCrosshairPositionXY.Get();
			
					ImageProcessing.IntensityProfileFilter.ParameterSet parameters = new ImageProcessing.IntensityProfileFilter.ParameterSet();


					parameters.XYPosition      = point;
					parameters.Height          = m_IntensityProfileHeight;

					m_IntensityProfileFilter.Parameters = parameters;                

					m_XZSection = m_IntensityProfileFilter.XZSection;
					m_ZYSection = m_IntensityProfileFilter.ZYSection;
				}

				// The new IDs are set only when both sections exist, so the two panes never show a
				// mismatched pair.
				if ((m_XZSection != null) && (m_ZYSection != null))
				{
					m_Subject.XZDisplay.InputImageID.Set(m_XZSection.ElementID);
					m_Subject.ZYDisplay.InputImageID.Set(m_ZYSection.ElementID);
				}
			}

            UpdateSectionDisplaySubjects();
        }


        /// <summary>
        /// Decorators subscribe here to draw over the whole slicer in OnPaint.
        /// </summary>
        private DecoratorPaintHandler m_decoratorPaint; 
        public event DecoratorPaintHandler DecoratorPaint
        {
            // Synchronized accessors lock on this instance while a handler is added or removed.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_decoratorPaint += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_decoratorPaint -= value; }
        }

        protected ViewerEventProxy m_EventProxy;
        /// <summary>
        /// The proxy is created on first access, and Dispose releases it.
        /// </summary>
        public ViewerEventProxy EventProxy
        {
            get
            {
                if (m_EventProxy == null)
                {
                    m_EventProxy = new ViewerEventProxy(this);
                }
                return m_EventProxy;
            }
        }

        /// <summary>
        /// Builds one bitmap in the on-screen arrangement: XY at the origin, ZY to its right and XZ
        /// below it, each separated by m_GapSize. The gap areas are left unpainted.
        /// </summary>
        public Bitmap Snapshot()
        {
            Bitmap image    = null;
            System.Drawing.Graphics      graphics = null;

            image = new Bitmap(m_DisplayXY.Width  + m_GapSize + m_DisplayZY.Width,
                               m_DisplayXY.Height + m_GapSize + m_DisplayXZ.Height);
            graphics = System.Drawing.Graphics.FromImage(image);

            // draw XY
            graphics.DrawImageUnscaled(m_DisplayXY.Snapshot(), 0, 0);
            graphics.DrawImageUnscaled(m_DisplayZY.Snapshot(), m_DisplayXY.Width + m_GapSize, 0);
            graphics.DrawImageUnscaled(m_DisplayXZ.Snapshot(), 0, m_DisplayXY.Height + m_GapSize);

            return image;
        }

        /// <summary>
        /// Any pane's size change re-lays out all three, because they share one zoom factor.
        /// </summary>
        void OnPartitionNaturalSizeChanged(System.Drawing.Size newSize)
        {
            RearrangePartitions();
        }

        /// <summary>
        /// Sections are rebuilt first, because the new aspect ratio changes their row count, and
        /// RearrangePartitions reads that count from m_XZSection.
        /// </summary>
        public void UpdateAspectRatio()
        {
            UpdateSectionDisplayImages();
            RearrangePartitions();
        }

        #region Classes
        /// <summary>
        /// Subject tree private to the slicer. It holds the section display nodes, a zoom node per
        /// pane and the XZ/ZY crosshair entries; new hides the inherited member of the same name.
        /// </summary>
        public new sealed class SubjectNode : GUISubject.SubjectNodes.ViewerSubjectNode
        {
            public GUISubject.SubjectNodes.ViewerDisplaySubjectNode XZDisplay = new GUISubject.SubjectNodes.ViewerDisplaySubjectNode();
            public GUISubject.SubjectNodes.ViewerDisplaySubjectNode ZYDisplay = new GUISubject.SubjectNodes.ViewerDisplaySubjectNode();

            public GUISubject.SubjectNodes.ViewerButtonsZoomSubjectNode ZoomXY = new GUISubject.SubjectNodes.ViewerButtonsZoomSubjectNode();
            public GUISubject.SubjectNodes.ViewerButtonsZoomSubjectNode ZoomXZ = new GUISubject.SubjectNodes.ViewerButtonsZoomSubjectNode();
            public GUISubject.SubjectNodes.ViewerButtonsZoomSubjectNode ZoomZY = new GUISubject.SubjectNodes.ViewerButtonsZoomSubjectNode();
            
            public SoftwarePatterns.ITSubjectEntry<Point> CrosshairPositionXZ;
            public SoftwarePatterns.ITSubjectEntry<Point> CrosshairPositionZY;

            public SubjectNode()
                : base("ViewerOrthoSlicer")
            {
                InitializeEntries();
            }

            /// <summary>
            /// Both section crosshairs start at (0,0) and are created on the inherited m_Subject,
            /// under the node name passed to the base constructor.
            /// </summary>
            private void InitializeEntries()
            {
                CrosshairPositionXZ = m_Subject.CreateEntry<Point>("CrosshairPositionXZ", new Point(0,0));
                CrosshairPositionZY = m_Subject.CreateEntry<Point>("CrosshairPositionZY", new Point(0,0));
            }
        }
        #endregion
    }
}
