/*
 * Couples a viewer's subject node with a separate toolbar subject node in both directions. The
 * constructor builds either the shared multiple-viewer node with a ViewerControlMultiple or a
 * private single-viewer node with a ViewerControlSingle. It hands the ROI mode, ROI command and
 * image ID entries over by reference and sets up two observers. The first watches the viewer's
 * channel, dimension position, image and ROI set entries and writes toolbar state in
 * OnUpdateObserver. The second watches the toolbar's channel, slider, zoom and annotation entries
 * and writes back in OnUpdateObserver2. The cached image description and the remembered ROI set
 * are the state both handlers share.
 */
using System;
using SoftwarePatterns;

namespace Viewer {
    /// <summary>
    /// Keeps the entries of the viewer's subject node and the entries
    /// of the toolbar subject node in step with each other.
    /// </summary>
    public class ToolActiveChannelConverter {
        /// <summary>
        /// Toolbar-side node; its ROI mode, command and image ID entries are the viewer node's own
        /// entries, the rest are created by the node itself.
        /// </summary>
        public SubjectNode sn;
        /// <summary>
        /// Viewer control created for the chosen mode and exposed for hosting.
        /// </summary>
        public System.Windows.Forms.Control contr;
        private IObserver m_Observer;
        private IObserver m_Observer2;
        /// <summary>
        /// Description of the last image ID that resolved to a DMImage; null until then, and
        /// SetCurrentDimPositions needs it set.
        /// </summary>
        private TaldeVel.DMImageDescription m_idesc;
        private GUISubject.SubjectNodes.ViewerSubjectNode m_viewerSubject;
        /// <summary>
        /// ROI set that was current before annotations were switched on, restored when they are
        /// switched off.
        /// </summary>
        private ulong m_previousRoiSet;

        /// <summary>
        /// Sole constructor.
        /// </summary>
        public ToolActiveChannelConverter(bool bMultiple) {
            sn = new SubjectNode();
            
            if(bMultiple) {
                GUISubject.SubjectNodes.MultipleViewerSubjectNode sn2 = GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance;
                contr = new ViewerControlMultiple();
                m_viewerSubject = sn2;
            } else {
                ViewerControlSingle.SubjectNode sn2 = new ViewerControlSingle.SubjectNode();
                contr = new ViewerControlSingle(sn2);
                m_viewerSubject = sn2;
            }
            
            // Assigning the entry objects themselves makes both nodes share these values, so
            // neither handler copies them.
            sn.ROIMode = m_viewerSubject.RoiButtons.CurrentRoiAction;
            sn.EraseRoiCommand = m_viewerSubject.RoiButtons.EraseRoiCommand;
            sn.GroupRoiCommand = m_viewerSubject.RoiButtons.GroupRoiCommand;
            sn.UngroupRoiCommand = m_viewerSubject.RoiButtons.UngroupRoiCommand;
            sn.SelectAllRoiCommand = m_viewerSubject.RoiButtons.SelectAllRoiCommand;

            sn.CurrentImageID = m_viewerSubject.CurrentImageID;

            // Viewer-side observer; its changes are written into the toolbar node.
            m_Observer = SubjectManager.CreateObserver(this.GetType().Name);
            m_Observer.Register(m_viewerSubject.ActiveChannels);
            m_Observer.Register(m_viewerSubject.CurrentDimPositions);
            m_Observer.Register(m_viewerSubject.CurrentImageID);
            m_Observer.Register(m_viewerSubject.CurrentROISetID);
            m_Observer.Register(m_viewerSubject.CurrentROISetStatus);
            m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);

            // Toolbar-side observer; channels and sliders are arrays of eight entries, so each
            // entry is registered on its own.
            m_Observer2 = SubjectManager.CreateObserver(this.GetType().Name);
            foreach(ISubjectEntry b in sn.ChannelActive) {
                m_Observer2.Register(b);
            }
            foreach(ISubjectEntry b in sn.SliderIndex) {
                m_Observer2.Register(b);
            }
            m_Observer2.Register(sn.ZoomIn);
            m_Observer2.Register(sn.ZoomOut);
            m_Observer2.Register(sn.AnnotationsActivated);


            m_Observer2.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver2);
        }

        /// <summary>
        /// Ends the two-way updates between the viewer and the toolbar node.
        /// </summary>
        public void Dispose() {
            if(m_Observer != null) {
                m_Observer.UpdateEvent -= new ObserverUpdateHandler(OnUpdateObserver);
                m_Observer.Dispose();
                m_Observer = null;
            }
            if(m_Observer2 != null) {
                m_Observer2.UpdateEvent -= new ObserverUpdateHandler(OnUpdateObserver2);
                m_Observer2.Dispose();
                m_Observer2 = null;
            }
        }

        private void OnUpdateObserver(object sender, System.EventArgs e) {
            if(m_Observer.HasEntryChanged(m_viewerSubject.ActiveChannels)) {
                for(int i=0; i<8; i++) {
                    // Bit i of the mask stands for channel i; e.g. mask 5 (binary 101) marks
                    // channels 0 and 2 active and the rest inactive.
                    if(0 != ((uint)m_viewerSubject.ActiveChannels.Value & ((int)1 << i))) {
                        sn.ChannelActive[i].Value = true;
                    } else {
                        sn.ChannelActive[i].Value = false;
                    }
                    // Visibility follows the viewer's channel count, but is refreshed only when
                    // the active channel mask changes.
                    if(i < m_viewerSubject.ChannelCount.Value) {
                        sn.ChannelVisible[i].Value = true;
                    } else {
                        sn.ChannelVisible[i].Value = false;
                    }
                }
            }
            if(m_Observer.HasEntryChanged(m_viewerSubject.CurrentDimPositions) && m_viewerSubject.CurrentDimPositions.Value.Length > 0) {
                for(int i=0; i<m_viewerSubject.CurrentDimPositions.Value.Length; i++) {
                    // Viewer positions count from 0, sliders from 1; SetCurrentDimPositions
                    // subtracts the 1 again.
                    sn.SliderIndex[i].Value = m_viewerSubject.CurrentDimPositions.Value[i]+1;
                }
            }

            bool bCurrentImageIDChanged = false;

            if(m_Observer.HasEntryChanged(m_viewerSubject.CurrentImageID)) {
                TaldeVel.DMObject obj = GUISubject.DataManager.GetElementWithoutException(m_viewerSubject.CurrentImageID.Value);
                if(null != obj && obj is TaldeVel.DMImage) {
                    TaldeVel.DMImage dMImage = obj as TaldeVel.DMImage;
                    m_idesc = dMImage.GetImageDescription();

                    // All eight sliders are hidden first so sliders left over from a previous
                    // image with more dimensions don't stay shown.
                    for(int i=0; i<8; i++) {
                        sn.SliderVisible[i].Value = false;
                    }
                    // One slider per dimension past the first two, ranging from 1 to that
                    // dimension's element count and labelled with its tag; e.g. a 4-dimensional
                    // image shows sliders 0 and 1.
                    for(int i=2; i<m_idesc.NumberOfDimensions; i++) {
                        sn.SliderMax[i-2].Value = (int)m_idesc.GetDimDescription(i).NumberOfElements;
                        sn.SliderMin[i-2].Value = 1;
                        sn.SliderVisible[i-2].Value = true;
                        sn.SliderString[i-2].Value = m_idesc.GetDimDescription(i).DimensionTag;
                    }

                    // Sends the current slider values to the viewer so its position array has one
                    // entry per extra dimension of the new image.
                    SetCurrentDimPositions();
                }

                // Set even when the new ID isn't an image, so the ROI section below still
                // refreshes.
                bCurrentImageIDChanged = true;
            }

            if(m_Observer.HasEntryChanged(m_viewerSubject.CurrentROISetID) || bCurrentImageIDChanged || m_Observer.HasEntryChanged(m_viewerSubject.CurrentROISetStatus)) 
            {
                CommonDataStructures.ROIs.ROISet roiSet = CommonDataStructures.ROIs.ROIRepository.Instance.GetROISet(m_viewerSubject.CurrentROISetID.Value);
                if(null != roiSet) {
                    sn.ROIType.Value = (uint)roiSet.ROIType;
                    sn.ROIAction.Value = (uint)roiSet.ROIAction;
                    // AnnotationsActivated is also registered with the second observer, whose
                    // handler switches the viewer's ROI set when it changes.
                    if(roiSet.ID == CommonDataStructures.ROIs.ROIRepository.ROISetID_Annotation) {
                        sn.AnnotationsActivated.Value = true;
                    } else {
                        sn.AnnotationsActivated.Value = false;
                    }
                    
                    // range roi visible:
                    if(0 != (sn.ROIType.Value & (uint)TaldeVel.EROIType.Range)) {
                        // Range ROIs are offered on an image whose first two dimensions are
                        // identified as Intensity2D and Lifetime, or on any image when
                        // ShowRangeRoiOnXY is set.
                        if(null != m_idesc && (m_idesc.GetDimDescription(0).DimID == TaldeVel.EDimIdentifier.Intensity2D && m_idesc.GetDimDescription(1).DimID == TaldeVel.EDimIdentifier.Lifetime)) {
                            sn.RangeROIVisible.Value = true;
                        } else if(m_viewerSubject.ShowRangeRoiOnXY.Value) {
                            sn.RangeROIVisible.Value = true;
                        } else {
                            sn.RangeROIVisible.Value = false;
                        }
                    } else {
                        sn.RangeROIVisible.Value = false;
                    }
                } else {
                    // With no ROI set under the current ID, the type and action shown are those of
                    // the scale bar set.
                    sn.ROIType.Value = (uint)CommonDataStructures.ROIs.ROIRepository.Instance.GetROISet(CommonDataStructures.ROIs.ROIRepository.ROISetIDScaleBar).ROIType;
                    sn.ROIAction.Value = (uint)CommonDataStructures.ROIs.ROIRepository.Instance.GetROISet(CommonDataStructures.ROIs.ROIRepository.ROISetIDScaleBar).ROIAction;
                    sn.AnnotationsActivated.Value = false;
                    sn.RangeROIVisible.Value = false;
                }
            }
        }

        private void OnUpdateObserver2(object sender, System.EventArgs e) {
            // The mask is rebuilt from all eight flags on every toolbar change, not only from the
            // flag that changed; e.g. flags 0 and 3 set give 1 + 8 = 9.
            uint mask = 0;
            for(int i=0; i<8; i++) {
                if(sn.ChannelActive[i].Value) {
                    mask += ((uint)1 << i);
                }
            }
            m_viewerSubject.ActiveChannels.Value = mask;
            // Only images with dimensions beyond the first two have slider positions to send.
            if(null != m_idesc && m_idesc.NumberOfDimensions > 2) {
                SetCurrentDimPositions();
            }
            
            // Only a change of the ZoomIn or ZoomOut entry matters, not its value; each change
            // doubles or halves the relative zoom factor.
            if(m_Observer2.HasEntryChanged(sn.ZoomIn)) {
                m_viewerSubject.Zoom.RelativeFactor.Value *= 2;
            }
            if(m_Observer2.HasEntryChanged(sn.ZoomOut)) {
                m_viewerSubject.Zoom.RelativeFactor.Value /= 2;
            }

            if(m_Observer2.HasEntryChanged(sn.AnnotationsActivated)) {
                if(sn.AnnotationsActivated.Value) {
                    // Remember the set in use so switching annotations off can return to it.
                    m_previousRoiSet = m_viewerSubject.CurrentROISetID.Value;
                    m_viewerSubject.CurrentROISetID.Value = CommonDataStructures.ROIs.ROIRepository.ROISetID_Annotation;
                } else {
                    m_viewerSubject.CurrentROISetID.Value = m_previousRoiSet;
                }
            }
        }

        /// <summary>
        /// Converts the first NumberOfDimensions - 2 one-based slider indices into zero-based
        /// viewer positions; e.g. slider values 3 and 1 give [2, 0]. m_idesc must already be set.
        /// </summary>
        private void SetCurrentDimPositions() {
            int[] pos = new int[m_idesc.NumberOfDimensions - 2];
            for(int i=0; i<pos.Length; i++) {
                pos[i] = sn.SliderIndex[i].Value - 1;
            }
            m_viewerSubject.CurrentDimPositions.Value = pos;
        }

        /// <summary>
        /// Toolbar state with eight fixed slots for channels and sliders; the ROI mode, command and
        /// CurrentImageID fields are not created here and are assigned by the outer constructor.
        /// </summary>
        public sealed class SubjectNode : SoftwarePatterns.SubjectNode {
            public ITSubjectEntry<GUISubject.Enums.EViewerROIMode> ROIMode;
            public ITSubjectEntry<uint> ROIType;
            public ITSubjectEntry<uint> ROIAction;
            public ITSubjectEntry<int> EraseRoiCommand;
            public ITSubjectEntry<int> GroupRoiCommand;
            public ITSubjectEntry<int> UngroupRoiCommand;
            public ITSubjectEntry<int> SelectAllRoiCommand;
            public ITSubjectEntry<bool> AnnotationsActivated;
            public ITSubjectEntry<bool> RangeROIVisible;
            public ITSubjectEntry<int> ZoomIn;
            public ITSubjectEntry<int> ZoomOut;
            public ITSubjectEntry<bool>[] ChannelActive;
            public ITSubjectEntry<bool>[] ChannelVisible;
            public ITSubjectEntry<int>[] SliderIndex;
            public ITSubjectEntry<int>[] SliderMin;
            public ITSubjectEntry<int>[] SliderMax;
            public ITSubjectEntry<bool>[] SliderVisible;
            public ITSubjectEntry<string>[] SliderString;
            public ITSubjectEntry<int> CurrentImageID;

            public SubjectNode()
                : base("")
            {
                InitializeEntries(); // has to called manually
            }

            private void InitializeEntries()
            {
                // Channels start active but not visible until the viewer's channel count has been
                // applied.
                ChannelActive = new ITSubjectEntry<bool>[8];
                for(int i=0; i<8; i++) {
                    ChannelActive[i] = m_Subject.CreateEntry<bool>("ShowChannel"+i, true);
                }

                ChannelVisible = new ITSubjectEntry<bool>[8];
                for(int i=0; i<8; i++) {
                    ChannelVisible[i] = m_Subject.CreateEntry<bool>("HasChannel"+i, false);
                }

                SliderIndex = new ITSubjectEntry<int>[8];
                SliderMin = new ITSubjectEntry<int>[8];
                SliderMax = new ITSubjectEntry<int>[8];
                SliderVisible = new ITSubjectEntry<bool>[8];
                SliderString = new ITSubjectEntry<string>[8];
                for(int i=0; i < 8; i++) {
                    // Slider entries start at 0, hidden and unlabelled until an image sets their
                    // range.
                    SliderIndex[i] = m_Subject.CreateEntry<int>("SliderIndex"+i, 0);
                    SliderMin[i] = m_Subject.CreateEntry<int>("SliderMin"+i, 0);
                    SliderMax[i] = m_Subject.CreateEntry<int>("SliderMax"+i, 0);
                    SliderVisible[i] = m_Subject.CreateEntry<bool>("SliderVisible"+i, false);
                    SliderString[i] = m_Subject.CreateEntry<string>("SliderString"+i, "");
                }

                ZoomIn = m_Subject.CreateEntry<int>("ZoomIn", 0);
                ZoomOut = m_Subject.CreateEntry<int>("ZoomOut", 0);
                ROIType = m_Subject.CreateEntry<uint>("ROISetType", 0);
                ROIAction = m_Subject.CreateEntry<uint>("ROIAction", 0);
                AnnotationsActivated = m_Subject.CreateEntry<bool>("AnnotationsActivated", false);
                RangeROIVisible = m_Subject.CreateEntry<bool>("RangeROIVisible", false);
            }
        }
    }
}
