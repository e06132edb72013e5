using System;
using System.Drawing;
using System.Windows.Forms;
using GUISubject.SubjectNodes;
using VelmeTro.GUI;
using Viewer;

namespace LASLife.GUI
{
    /// <summary>
    /// The image window of the main frame: the multi-channel viewer that ToolActiveChannelConverter
    /// creates, with its zoom, ROI and LUT buttons on the left, the channel buttons and the vertical
    /// frame navigator on the right and the horizontal frame navigator below, in a
    /// ViewerSurroundingForm. The viewer shows the element selected in the experiment tree (the
    /// application logic hands it to MultipleViewerSubjectNode.InputElementID); the gallery
    /// button shows the gallery under the viewer.
    /// </summary>
    public class ViewerWindow : IDisposable
    {
        private ToolActiveChannelConverter m_Converter;
        private ViewerSurroundingForm m_Form;
        private ViewerButtonsChannel m_ChannelButtons;
        private ViewerGallery m_Gallery;
        private LMSCollapsibleSplitter m_GallerySplitter;

        public ViewerWindow(Form owner)
        {
            MultipleViewerSubjectNode subject = MultipleViewerSubjectNode.Instance;
            m_Converter = new ToolActiveChannelConverter(true);
            m_Converter.contr.Dock = DockStyle.Fill;

            Panel left = new Panel();
            left.Dock = DockStyle.Left;
            left.Width = 60;
            ViewerButtonsZoom zoomButtons = new ViewerButtonsZoom(subject.Zoom);
            zoomButtons.Dock = DockStyle.Top;
            // The ROI buttons sit under the zoom buttons, as in the single viewer; they show the
            // tools of the viewer's current ROI set.
            ViewerButtonsROI roiButtons = new ViewerButtonsROI(subject);
            roiButtons.Dock = DockStyle.Top;
            ViewerButtonsLUT lutButtons = new ViewerButtonsLUT(subject);
            lutButtons.Dock = DockStyle.Fill;
            left.Controls.Add(lutButtons);
            left.Controls.Add(roiButtons);
            left.Controls.Add(zoomButtons);

            ViewerToolBarRight right = new ViewerToolBarRight();
            right.Dock = DockStyle.Right;
            right.Width = 74;
            right.m_YOffset = 15;
            m_ChannelButtons = new ViewerButtonsChannel(subject, EAvailableButtons.eOverlay | EAvailableButtons.eGallery | EAvailableButtons.eMaxProjection | EAvailableButtons.eOrthoSectioning);
            m_ChannelButtons.eOrientation = eButtonOrientation.Vertical;
            m_ChannelButtons.GalleryEnabled += new GalleryEnabledHandler(OnGalleryEnabled);
            right.AddChannelButtons(m_ChannelButtons);
            right.AddViewerSlicePlayer(new ViewerFrameNavigator(EnumAppearance.Vertical, subject.VerticalFrames));

            ViewerToolBarBottom bottom = new ViewerToolBarBottom();
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 30;
            bottom.AddViewerSlicePlayer(new ViewerFrameNavigator(EnumAppearance.Horizontal, subject.HorizontalFrames));

            m_Form = new ViewerSurroundingForm();
            m_Form.Text = "Viewer";
            m_Form.panelViewer.Controls.Add(m_Converter.contr);
            m_Form.panelViewer.Controls.Add(bottom);
            m_Form.panelViewer.Controls.Add(left);
            m_Form.panelViewer.Controls.Add(right);
            m_Form.Show(owner);
        }

        /// <summary>
        /// The gallery shows in a pane under the viewer, behind a collapsible splitter, while its
        /// button is pressed.
        /// </summary>
        private void OnGalleryEnabled(object sender, bool enabled)
        {
            if (enabled && m_Gallery == null)
            {
                m_GallerySplitter = new LMSCollapsibleSplitter();
                m_GallerySplitter.Dock = DockStyle.Bottom;
                m_Gallery = new ViewerGallery(MultipleViewerSubjectNode.Instance);
                m_Gallery.Dock = DockStyle.Bottom;
                m_Gallery.Height = 200;
                // At its smallest the pane shows one row of thumbnails; dragged taller, a grid.
                m_GallerySplitter.MinSize = m_Gallery.Height;
                m_Gallery.GallerySplitter = m_GallerySplitter;
                m_GallerySplitter.ControlToHide = m_Gallery;
                // Docked after the navigator bar and before the viewer: the gallery sits above
                // the navigator, the splitter above the gallery.
                m_Form.panelViewer.Controls.Add(m_Gallery);
                m_Form.panelViewer.Controls.SetChildIndex(m_Gallery, 1);
                m_Form.panelViewer.Controls.Add(m_GallerySplitter);
                m_Form.panelViewer.Controls.SetChildIndex(m_GallerySplitter, 1);
                m_Gallery.EnableGallery(true);
            }
            else if (!enabled && m_Gallery != null)
            {
                m_Form.panelViewer.Controls.Remove(m_GallerySplitter);
                m_Form.panelViewer.Controls.Remove(m_Gallery);
                m_Gallery.Dispose();
                m_GallerySplitter.Dispose();
                m_Gallery = null;
                m_GallerySplitter = null;
            }
        }

        public void Dispose()
        {
            if (m_Form != null)
            {
                m_ChannelButtons.GalleryEnabled -= new GalleryEnabledHandler(OnGalleryEnabled);
                m_Form.Dispose();
                m_Form = null;
                m_Converter.Dispose();
            }
        }
    }
}
