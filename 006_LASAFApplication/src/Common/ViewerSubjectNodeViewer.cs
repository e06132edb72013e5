/*
 * Lets commands treat the shared viewer subject node as a viewer. Getters read the node's current
 * values. Setters write the value, call the subject manager's Update so the node's observers see
 * it, and only then raise the matching event. The image is passed on by element ID, the ROI set by
 * its repository ID, and the RGB check looks up the current image's node through the experiment
 * manager.
 */
using System;
using System.Drawing;
using CommonDataStructures;
using CommonDataStructures.ROIs;
using GUISubject.Interfaces;
using GUISubject.SubjectNodes;
using ImageProcessing;
using TaldeVel;

namespace LASAF.Common
{
    /// <summary>
    /// The viewer as the commands see it, read from and written to the viewer subject node that
    /// the application logic and the viewers share: its filter plug-ins, its current ROI set, its
    /// channels and frame. The node holds no per-dimension frame index, no crosshair position and
    /// no way to clear the regions; those members are not supported.
    /// </summary>
    public class ViewerSubjectNodeViewer : IViewer
    {
        /// <summary>
        /// All state lives in the node; this instance keeps only the reference, so several wrappers
        /// over one node always agree.
        /// </summary>
        private MultipleViewerSubjectNode m_Node;

        public ViewerSubjectNodeViewer(MultipleViewerSubjectNode node)
        {
            m_Node = node;
        }

        #region IViewer Members

        public event EventHandler CurrentRoiSetChanged;
        public event EventHandler ActiveChannelsChanged;
        /// <summary>
        /// The empty accessors accept subscriptions and drop them, so these two events never fire.
        /// </summary>
        public event EventHandler FrameIndexChanged { add { } remove { } }
        public event EventHandler CrosshairPositionChanged { add { } remove { } }

        /// <summary>
        /// The viewers show the node's input element.
        /// </summary>
        public void DisplayImage(DMImage dmImage)
        {
            // A null image throws here, before the node is touched.
            m_Node.InputElementID.Set(dmImage.ElementID);
            SoftwarePatterns.SubjectManager.Update();
        }

        public FilterPlugin[] FilterPlugins
        {
            get
            {
                FilterPlugin[] plugins = m_Node.FilterPlugins.Value;
                // A null list in the node comes back as an empty array, so callers can loop
                // without a null check.
                return plugins == null ? new FilterPlugin[0] : plugins;
            }
        }

        public ROISet CurrentRoiSet
        {
            get
            {
                ulong id = m_Node.CurrentROISetID.Value;
                // ID 0 stands for no ROI set; the setter writes 0 for null, so null reads back as
                // null.
                return id == 0 ? null : ROIRepository.Instance.GetROISet(id);
            }
            set
            {
                m_Node.CurrentROISetID.Set(value == null ? 0UL : value.ID);
                SoftwarePatterns.SubjectManager.Update();
                // Raised after Update, so handlers see the node already changed. It is raised even
                // when the value did not change.
                if (CurrentRoiSetChanged != null)
                {
                    CurrentRoiSetChanged(this, EventArgs.Empty);
                }
            }
        }

        public bool IsRgbImage
        {
            get
            {
                DCNode node = ExperimentManager.Instance.GetNode(CurrentImageId);
                // False when no node exists for the current image or it has no image description.
                return node != null && node.ImageDescription != null && node.ImageDescription.IsRGBImage();
            }
        }

        public bool SplitRgbChannels
        {
            get { return m_Node.SplitRGBChannels.Value; }
        }

        public uint ActiveChannels
        {
            get { return m_Node.ActiveChannels.Value; }
            set
            {
                m_Node.ActiveChannels.Set(value);
                // Same order as for the ROI set: write, update the observers, then notify.
                SoftwarePatterns.SubjectManager.Update();
                if (ActiveChannelsChanged != null)
                {
                    ActiveChannelsChanged(this, EventArgs.Empty);
                }
            }
        }

        public int ChannelCount
        {
            get { return m_Node.ChannelCount.Value; }
        }

        public int GlobalFrameIndex
        {
            get { return m_Node.CurrentImageFrameIndex.Value; }
        }

        public IDimensionFrameIndex FrameIndex
        {
            get { throw new NotSupportedException("The viewer subject node holds no per-dimension frame index."); }
        }

        public Point CrosshairPosition
        {
            get { throw new NotSupportedException("The viewer subject node holds no crosshair position."); }
            set { throw new NotSupportedException("The viewer subject node holds no crosshair position."); }
        }

        public int ActivePartitionIndex
        {
            get { return m_Node.ActivePartitionIndex.Value; }
        }

        public int CurrentImageId
        {
            get { return m_Node.CurrentImageID.Value; }
        }

        public void ClearRois()
        {
            throw new NotSupportedException("The viewer subject node cannot clear the regions.");
        }

        #endregion
    }
}
