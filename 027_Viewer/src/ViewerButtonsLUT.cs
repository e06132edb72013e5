/*
 * Builds a side panel for a viewer: a vertical toolbar with a quick-LUT button, an auto-contrast
 * button, a histogram button and an optional ROI-scaling button, plus a two-handle vertical
 * trackbar with min/max labels for the display range of the focused channel. An observer and a
 * validator watch entries of the multiple-viewer subject node. Each observer update re-runs
 * ConnectCurrentDisplaySubject, which resolves the active display node, picks the focused
 * channel's LUT setting, syncs it with the acquisition server's LUT entries and the image's
 * scaling attachment, and places the trackbar handles. User actions go the other way: handle moves
 * and LUT dialogs write into LUTRepository settings, then increment LUTSettingsStatus and call
 * SubjectManager.Update. The trackbar works on a 0–255 integer scale, while settings hold
 * fractions or, in auto-contrast state 2, values between Min and Max.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TaldeVel;
using CommonDataStructures.LUTs;
using VelmeTro.Drawing;
using VelmeTro.GUI;
using CommonDataStructures.Attachments;
using SoftwarePatterns;
using CommonDataStructures.License;
using CommonDataStructures.SISystem;
using CommonDataStructures.ROIs;
using GUISubject;
using Viewer.Forms;
using Viewer.Commands;
using VelmeTro.SubControls;
using HWServerConnection;
using Viewer.Decorator;
using TCSLIB;
using CommonDataStructures;
using GUISubject.Enums;

namespace Viewer
{
    /// <summary>
    /// Display window of the CViewer in MultipleChannel views. Contains a LMSToolBar with buttons.
    /// </summary>
    public class ViewerButtonsLUT : RALVONOBufferedPanel
    {
        #region Members

        /// <summary>
        /// Node that all observed entries belong to and that every user action writes back into;
        /// assigned once in the constructor.
        /// </summary>
        private GUISubject.SubjectNodes.MultipleViewerSubjectNode m_ViewerSubject;

        /// <summary>
        /// Its UpdateEvent drives OnUpdateObserver. The set of registered entries grows as display
        /// nodes switch, because each new display node's OutputImageID is registered while it is
        /// current.
        /// </summary>
        private IObserver m_Observer;
        /// <summary>
        /// Registered only for CurrentImageID, so OnUpdateValidator handles image switches
        /// separately from the general observer refresh.
        /// </summary>
        private IValidator m_Validator;

        /// <summary>
        /// Viewer entry holding whether the histogram is shown; m_ButtonHistogram's check state is
        /// kept equal to it in both directions.
        /// </summary>
        private ITSubjectEntry<bool> m_HistogramEnabledEntry;

        private LMSToolBar m_ToolBar;
        /// <summary>
        /// Value1 is the lower handle and Value3 the upper handle, both on the 0–255 scale set in
        /// the constructor; moving either raises OnLUTRegionChanged.
        /// </summary>
        private LMSMultipleTrackBar m_TrackbarLUT;
        /// <summary>
        /// Text for both labels is produced by UpdateLabels; the max label sits above the trackbar
        /// and the min label below it.
        /// </summary>
        private LMSLabel m_LabelMinValue;
        private LMSLabel m_LabelMaxValue;

        /// <summary>
        /// Display node for the active partition. Replacing it moves the observer registration from
        /// the old node's OutputImageID to the new one's and triggers GetLutEntries.
        /// </summary>
        private GUISubject.SubjectNodes.ViewerDisplaySubjectNode m_CurrentDisplaySubject = null;
        
        /// <summary>
        /// Set through the ForegroundLUT property, whose setter also redraws the range bitmap and
        /// shows or hides the trackbar; reads go to the field directly.
        /// </summary>
        private LUT m_ForegroundLUT = null;
        private LUT m_BackgroundLUT = null;
        /// <summary>
        /// Repository object for the focused channel, chosen in ConnectCurrentDisplaySubject.
        /// OnLUTRegionChanged and the LUT dialogs modify it in place.
        /// </summary>
        private LUTSetting m_CurrentLUTSetting;
        /// <summary>
        /// Copy of the previous m_CurrentLUTSetting. A copy is needed because the current setting
        /// is edited in place, so a kept reference would follow those edits and never compare as
        /// changed.
        /// </summary>
        private LUTSetting m_oldLUTSetting;

        /// <summary>
        /// Keeps its initial -1 within this class and is passed as the channel index to the
        /// background LUT dialog.
        /// </summary>
        private int m_CurrentChannelIndex = -1;

        private ToolBarBtn m_BtnQLUT;

        private ToolBarBtn m_ButtonAutoContrast;
        /// <summary>
        /// -1 until the first sync with AutoScalingState, then cycles 0, 1, 2 on clicks; the value
        /// selects the button icon and whether trackbar values are fractions (below 2) or Min–Max
        /// values (2).
        /// </summary>
        private int m_ButtonAutoContrastState = -1;

        private ToolBarBtn m_ButtonHistogram;
        /// <summary>
        /// Created on demand by AddROIScalingButton, so it stays null until auto contrast or
        /// histogram has been checked; callers test it for null before use.
        /// </summary>
        private ToolBarBtn m_ButtonROIScaling;

        /// <summary>
        /// Shared by all toolbar buttons, including the ROI-scaling button created later.
        /// </summary>
        protected ToolTip m_ToolTip;

        /// <summary>
        /// Cleared while ConnectCurrentDisplaySubject assigns Value1 and Value3, so the change
        /// events those assignments raise do not write the values back into the settings.
        /// </summary>
        private bool m_bUpdateLUTSetting = true;

        /// <summary>
        /// Repository ROI set for scaling rectangles; its member entry is observed so that deleting
        /// all scaling ROIs can re-arm the tool.
        /// </summary>
        private ROISet m_ROISet_ROIScaling;
        /// <summary>
        /// Frame size of the last image seen by OnUpdateValidator; a different size on the next
        /// image clears the scaling ROIs.
        /// </summary>
        private Size m_SizeOfLastImage = new Size();

        /// <summary>
        /// Set only when a multi-channel RGB triple carries a ViewerRGBLUTAttachment; then
        /// UpdateLabels uses the attachment's range and unit instead of the setting's scale. Reset
        /// at the start of each ConnectCurrentDisplaySubject.
        /// </summary>
        private bool m_bUseOtherRange = false;
        private double m_OtherMinRange = 0;
        private double m_OtherMaxRange = 0;
        private string m_OtherUnit = "";

        /// <summary>
        /// Element ID of the image last handled by SetLutEntries. Server LUT entries are written
        /// only when the same image is seen on two consecutive calls; 0 means no image.
        /// </summary>
        private int m_LastImageSetLutEntriesID = 0;
        #endregion Members

        #region histogramevents
        /// <summary>
        /// Eventhandler for informing about a change of the histogram state
        /// </summary>
        public event HistogramEnabledHandler HistogramEnabled;
        #endregion

        /// <summary>
        /// Initializes a new instance of ViewerButtonsLUT class
        /// </summary>
        /// <param name="viewerSubject">The <see cref="GUISubject.SubjectNodes.MultipleViewerSubjectNode"/> which is updated</param>
        public ViewerButtonsLUT(GUISubject.SubjectNodes.MultipleViewerSubjectNode viewerSubject)
            : base()
        {
            // Stored before any registration because every Register call below reads entries from
            // this node.
            m_ViewerSubject = viewerSubject;
            
            //create window observer for display window
            m_Observer = SubjectManager.CreateObserver("ViewerButtonsLUT");
            m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
            // Each entry registered here causes OnUpdateObserver to run, and that handler re-runs
            // ConnectCurrentDisplaySubject whichever entry changed.
            m_Observer.Register(m_ViewerSubject.CurrentImageID);
            m_Observer.Register(m_ViewerSubject.ActivePartitionIndex);
            m_Observer.Register(m_ViewerSubject.FocusedChannelMask);
            m_Observer.Register(m_ViewerSubject.CurrentQLUT);
            m_Observer.Register(m_ViewerSubject.LUTSettingsStatus);
            m_Observer.Register(m_ViewerSubject.CurrentImageFrameIndex);
            m_Observer.Register(m_ViewerSubject.DisplayArray.CountEntry);
            m_Observer.Register(m_ViewerSubject.GalleryEnabled);
            m_Observer.Register(m_ViewerSubject.UseBackgroundLUT);
            m_Observer.Register(m_ViewerSubject.RoiButtons.CurrentRoiAction);
            m_Observer.Register(m_ViewerSubject.CurrentROISetID);

            // The validator reacts only to image switches, where the frame size and
            // UseBackgroundLUT of the new image are checked.
            m_Validator = SubjectManager.CreateValidator("ViewerButtonsLUT");
            m_Validator.UpdateEvent += new ObserverUpdateHandler(OnUpdateValidator);
            m_Validator.Register(m_ViewerSubject.CurrentImageID);

            // Registered only when present, as the observer also tests it with HasEntryChanged.
            m_HistogramEnabledEntry = viewerSubject.HistogramEnabled;

            if (m_HistogramEnabledEntry != null)
            {
                m_Observer.Register(m_HistogramEnabledEntry);
            }
            // The scaling ROI set is taken from the Object of the set's subject entry value; its
            // member list is observed only when that object is a non-null ROISet.
            ITSubjectEntry<ObjectChangeDescription> iROIEntry = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_ROIScaling).SubjectEntry;
            ObjectChangeDescription val = iROIEntry.Value;
            m_ROISet_ROIScaling = (ROISet)val.Object;
            if (m_ROISet_ROIScaling != null)
                m_Observer.Register(m_ROISet_ROIScaling.SubjectEntry_Members);

            // Delays are in milliseconds; ShowAlways lets tips appear even when the form is not
            // active.
            m_ToolTip = new ToolTip();
            m_ToolTip.AutoPopDelay = 5000;
            m_ToolTip.InitialDelay = 300;
            m_ToolTip.ReshowDelay = 500;
            m_ToolTip.ShowAlways = true;

            // One-state button; OnClickBtnQLUT swaps its image to match the quick LUT it selects.
            m_BtnQLUT = new ToolBarBtn();
            m_BtnQLUT.CheckState = false;
            m_BtnQLUT.Font = VelmeTro.General.FontHelper.DefaultFont;
            m_BtnQLUT.ForeColor = Color.FromArgb(255, 255, 255);
            m_BtnQLUT.Image = (Image)ResLibrary.ResObj.Instance.GetBitmap("ID_ICON_LUT_COLOR_BUTTON");
            m_BtnQLUT.RALVONOContextMenu = null;
            m_BtnQLUT.Name = "BtnQLUT";
            m_BtnQLUT.Style = ToolBarBtnStyle.eOneState;
            m_BtnQLUT.Click += new System.EventHandler(OnClickBtnQLUT);
            m_ToolTip.SetToolTip(m_BtnQLUT, "Quick LUT");

            // One-state button whose image encodes m_ButtonAutoContrastState through
            // SetButtonAutoContrastState.
            m_ButtonAutoContrast = new ToolBarBtn();
            m_ButtonAutoContrast.CheckState = false;
            m_ButtonAutoContrast.Name = "ButtonAutoContrast";
            m_ButtonAutoContrast.Click += new System.EventHandler(OnAutoContrastButtonClicked);
            m_ButtonAutoContrast.BtnSize = ToolBarBtnSize.eNormal;
            m_ButtonAutoContrast.Style = ToolBarBtnStyle.eOneState;
            m_ButtonAutoContrast.SetButtonBorder(ToolBarBtnBorder.eRectangle);
            m_ButtonAutoContrast.Image = (Image)ResLibrary.ResObj.Instance.GetBitmap("ID_ICON_AutoGain_24x24_M");
            m_ButtonAutoContrast.ForeColor = Color.White;
            m_ToolTip.SetToolTip(m_ButtonAutoContrast, "Auto contrast");

            // Two-state button, initially checked according to the histogram entry; clicks are
            // forwarded to that entry and to the HistogramEnabled event.
            m_ButtonHistogram = new ToolBarBtn();
            m_ButtonHistogram.CheckState = (bool)m_HistogramEnabledEntry.Get();
            m_ButtonHistogram.Name = "ButtonHistogram";
            m_ButtonHistogram.Click += new System.EventHandler(OnHistogramButtonClicked);
            m_ButtonHistogram.BtnSize = ToolBarBtnSize.eNormal;
            m_ButtonHistogram.Style = ToolBarBtnStyle.eTwoStates;
            m_ButtonHistogram.SetButtonBorder(ToolBarBtnBorder.eRectangle);
            m_ButtonHistogram.Image = (Image)ResLibrary.ResObj.Instance.GetBitmap("ID_IconQuantifyHistogram");
            m_ButtonHistogram.DisabledImage = (Image)ResLibrary.ResObj.Instance.GetBitmap("ID_IconQuantifyHistogramDisabled");
            m_ButtonHistogram.ForeColor = Color.White;
            m_ToolTip.SetToolTip(m_ButtonHistogram, "Scaling");

            //create toolbar
            m_ToolBar = new LMSToolBar();
            // Rows and Size are recomputed by CheckROIScalingTool once all buttons are in place.
            m_ToolBar.Rows = m_ToolBar.Buttons.Count;
            m_ToolBar.Columns = 1;
            m_ToolBar.Buttons.Add(m_BtnQLUT);
            // In the free version only the quick-LUT button is on the toolbar; the auto-contrast
            // and histogram buttons are still created and referenced by other methods.
            if (!LicenseHelper.IsFreeVersion)
            {
                m_ToolBar.Buttons.Add(m_ButtonAutoContrast);
                m_ToolBar.Buttons.Add(m_ButtonHistogram);
            }
            // Each button takes a 37-pixel square, so three buttons give a 37 x 111 toolbar.
            m_ToolBar.Size = new Size(37, m_ToolBar.Buttons.Count * 37);

            // create Labels and LMSTrackbarLUT
            m_LabelMaxValue = new LMSLabel();
            m_LabelMaxValue.Visible = false;
            m_LabelMaxValue.Name = "m_LabelMaxValue";
            m_LabelMaxValue.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left);
            m_LabelMaxValue.TextAlign = ContentAlignment.BottomCenter;
            m_LabelMaxValue.ForeColor = Color.White;
            m_LabelMaxValue.Text = "";
            m_LabelMaxValue.AutoSize = false;
            // Initial sizes are placeholders; ResizeControls sets the final layout on every
            // resize.
            m_LabelMaxValue.Size = new Size((int)(ClientRectangle.Width * 0.9), 30);

            // Trackbar size and location here are replaced by ResizeControls, which centres it
            // between the two labels.
            m_TrackbarLUT = new LMSMultipleTrackBar();
            m_TrackbarLUT.Visible = false;
            m_TrackbarLUT.Size = new Size(ClientRectangle.Width / 2, ClientRectangle.Height - m_ToolBar.Bottom - 3);
            m_TrackbarLUT.Location = new Point(ClientRectangle.Width - m_TrackbarLUT.Width, m_ToolBar.Bottom + 3);
            // Both handle events share one handler; clicking between the handles opens the
            // foreground LUT dialog and clicking outside them opens the background LUT dialog.
            m_TrackbarLUT.EventValue1Changed += new EventHandler(OnLUTRegionChanged);
            m_TrackbarLUT.EventValue3Changed += new EventHandler(OnLUTRegionChanged);
            m_TrackbarLUT.EventInnerRegionClicked += new EventHandler(OnClickForegroundLUT);
            m_TrackbarLUT.EventOuterRegionClicked += new EventHandler(OnClickBackgroundLUT);
            m_TrackbarLUT.MinMaxTracker = true;
            m_TrackbarLUT.ShowFocusRect = false;
            m_TrackbarLUT.Orientation = Orientation.Vertical;
            // Upper bound 255 defines the integer scale that all conversions in this class
            // multiply or divide by.
            m_TrackbarLUT.OuterMax1 = 255;
            m_TrackbarLUT.OuterMax2 = 255;
            m_TrackbarLUT.RangeHeight = 12;
            m_TrackbarLUT.Value1 = 0;
            m_TrackbarLUT.Value3 = 255;
            // Placeholder background image until the BackgroundLUT setter installs a LUT bitmap.
            m_TrackbarLUT.BackroundImage = new Bitmap(m_TrackbarLUT.RangeRect.Height , m_TrackbarLUT.RangeRect.Width);
            m_TrackbarLUT.TrackerHeight = 12;
            m_TrackbarLUT.TrackerWidth = 12;

            m_LabelMinValue = new LMSLabel();
            m_LabelMinValue.Visible = false;
            m_LabelMinValue.Name = "m_LabelMaxValue";
            m_LabelMinValue.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left);
            m_LabelMinValue.TextAlign = ContentAlignment.MiddleCenter;
            m_LabelMinValue.ForeColor = Color.White;
            m_LabelMinValue.Text = "";
            m_LabelMinValue.AutoSize = false;
            m_LabelMinValue.Size = new Size((int)(ClientRectangle.Width * 0.9), 30);

            // Order matters: CheckROIScalingTool sets the toolbar geometry (and adds the ROI
            // button if the histogram starts checked), then ConnectCurrentDisplaySubject fills
            // trackbar and labels from the current image before the controls are added.
            CheckROIScalingTool();
            ConnectCurrentDisplaySubject();
            Controls.Add(m_ToolBar);
            Controls.Add(m_LabelMaxValue);
            Controls.Add(m_TrackbarLUT);
            Controls.Add(m_LabelMinValue);
        }

        #region Overrides

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribes and disposes observer and validator; nulling them makes a second
            // Dispose call skip both blocks.
            base.Dispose(disposing);
            if (m_Observer != null)
            {
                m_Observer.UpdateEvent -= new ObserverUpdateHandler(OnUpdateObserver);
                m_Observer.Dispose();
                m_Observer = null;
            }
            if (m_Validator != null)
            {
                m_Validator.UpdateEvent -= new ObserverUpdateHandler(OnUpdateValidator);
                m_Validator.Dispose();
                m_Validator = null;
            }
        }
        #endregion Overrides

        #region Observer

        /// <summary>
        /// Runs when the viewer's image changes. A changed frame size, say 512 x 512 to 1024 x
        /// 1024, unchecks the ROI-scaling button, empties the scaling ROI set and lets
        /// RemoveScalingROI take its removal branch; the same size keeps the ROI.
        /// </summary>
        private void OnUpdateValidator(object sender, EventArgs e)
        {
            if (m_Validator.HasEntryChanged(m_ViewerSubject.CurrentImageID))
            {
                DMImage imageOld = GUISubject.DataManager.RetrieveImage(m_ViewerSubject.CurrentImageID.Value);
                if (imageOld != null)
                {
                    if ((m_SizeOfLastImage != imageOld.FrameRectangle.Size) && (m_ButtonROIScaling != null))
                    {
                        m_ButtonROIScaling.CheckState = false;
                        m_ROISet_ROIScaling.Clear();
                        RemoveScalingROI();
                    }
                    // Size is recorded after the comparison so the next image is compared against
                    // this one.
                    m_SizeOfLastImage = imageOld.FrameRectangle.Size;
                    try
                    {
                        // The viewer's background flag is taken from the first channel's setting
                        // of the new image; an empty settings array or other failure is caught and
                        // traced.
                        m_ViewerSubject.UseBackgroundLUT.Set(LUTRepository.Instance.GetLUTSettings(m_ViewerSubject.CurrentImageID.Value)[0].UseBackgroundLUT);
                        this.CheckBackgroundLUT();
                    }
                    catch (Exception ex)
                    {
                        DebugTracer trace = new DebugTracer();
                        trace.Write(ex);
                        trace.Trace();
                        trace.WriteLine("error updating usebackgroundlut");
                    }
                }
            }
            
        }
        
        /// <summary>
        /// Collects which entries changed, updates button states, then re-syncs the whole panel
        /// through ConnectCurrentDisplaySubject; a repaint happens only when histogram or gallery
        /// state changed.
        /// </summary>
        private void OnUpdateObserver(object sender, EventArgs e)
        {
            bool bRefreshHistogram = false;
            
            // When the last scaling ROI is deleted while the tool is still checked,
            // RemoveScalingROI takes its checked branch and re-arms rectangle creation instead of
            // removing the set.
            if (m_Observer.HasEntryChanged(m_ROISet_ROIScaling.SubjectEntry_Members))
            {
                // if scaling rois are removed but the scaling tool is still active
                if ((m_ROISet_ROIScaling.Count < 1) && (m_ButtonROIScaling != null) && (m_ButtonROIScaling.CheckState))
                {
                    this.RemoveScalingROI();
                }
            }
            if (m_Observer.HasEntryChanged(m_HistogramEnabledEntry))
            {
                if (m_ButtonHistogram != null)
                {
                    // Keeps the button in line with changes to the entry made elsewhere.
                    m_ButtonHistogram.CheckState = (bool)m_HistogramEnabledEntry.Get();
                }
                bRefreshHistogram = true;
            }
            if (m_Observer.HasEntryChanged(m_ViewerSubject.GalleryEnabled))
            {
                // Histogram cannot be toggled while the gallery is shown; the refresh below
                // repaints the disabled image.
                if ((bool)m_ViewerSubject.GalleryEnabled.Get())
                {
                    m_ButtonHistogram.Enabled = false;
                }
                else
                {
                    m_ButtonHistogram.Enabled = true;
                }
                bRefreshHistogram = true;
            }
            if (m_Observer.HasEntryChanged(m_ViewerSubject.UseBackgroundLUT))
            {
                CheckBackgroundLUT();
            }
            // Called on each observer update, whichever entry changed, so trackbar, labels and
            // settings are re-evaluated for the current image and focused channel.
            ConnectCurrentDisplaySubject();

            if (bRefreshHistogram)
            {
                this.Refresh();
            }

        }

        

        #endregion Observer

        /// <summary>
        /// Sets two-colour mode on the trackbar when the background LUT is not in use, and copies
        /// the foreground LUT's min and max colours. Does nothing until a foreground LUT is set; a
        /// failing cast of the entry value is traced.
        /// </summary>
        private void CheckBackgroundLUT()
        {
            try
            {
                if (m_TrackbarLUT != null)
                {
                    if (m_ForegroundLUT != null)
                    {
                        if (m_TrackbarLUT != null)
                        {
                            m_TrackbarLUT.BackgroundTwoColorMode = !(bool)m_ViewerSubject.UseBackgroundLUT.Get();
                            m_TrackbarLUT.MaxColor = m_ForegroundLUT.MaxColor;
                            m_TrackbarLUT.MinColor = m_ForegroundLUT.MinColor;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DebugTracer trace = new DebugTracer();
                trace.Write(ex);
                trace.Trace();
                
            }
        }

        /// <summary>
        /// Central sync routine: resolves the display node, pushes or pulls LUT values between
        /// repository, acquisition server and image attachment, then shows the trackbar at the
        /// focused channel's range or hides it. Any exception is traced and ends the pass with the
        /// controls as far as they were updated.
        /// </summary>
        private void ConnectCurrentDisplaySubject()
        {
            try
            {
                // Cleared on each pass; only the RGB-attachment branch below sets it again.
                m_bUseOtherRange = false;
                // An active partition index beyond the display array leaves no current display
                // node and skips the rest.
                int index = (int)m_ViewerSubject.ActivePartitionIndex.Get();
                if (index < m_ViewerSubject.DisplayArray.Count)
                {
                    // Only a change of display node moves the observer registration and pulls
                    // server LUT values via GetLutEntries, so this happens once per switch.
                    if (m_CurrentDisplaySubject != m_ViewerSubject.DisplayArray[index])
                    {
                        if (m_CurrentDisplaySubject != null)
                        {
                            m_Observer.UnRegister(m_CurrentDisplaySubject.OutputImageID);
                        }
                        m_CurrentDisplaySubject = m_ViewerSubject.DisplayArray[index];
                        m_Observer.Register(m_CurrentDisplaySubject.OutputImageID);
                        // get light settings
                        GetLutEntries();
                    }
                }
                else
                {
                    m_CurrentDisplaySubject = null;
                }
                if (m_CurrentDisplaySubject != null)
                {
                    // 1670 evaluate current image: bits for R,G,B ?
                    DMImage image = GUISubject.DataManager.RetrieveImage(m_CurrentDisplaySubject.OutputImageID.Value);
                    // Indices of the focused channels derived from the focused channel mask.
                    int[] nActivePartitions = ViewerControl.ExtractBits((uint)m_ViewerSubject.FocusedChannelMask.Get());
                    DMImageDescription imgDesc = null;

                    // Three focused channels of an RGB image count as one colour channel when they
                    // form a triple starting at a multiple of 3: {3,4,5} passes and sets the count
                    // to 3, {1,2,3} fails on 1 % 3, {0,2,4} fails on the offsets.
                    uint numberActiveBits = 1;
                    if (image != null)
                    {
                        imgDesc = image.GetImageDescription();
                        if (imgDesc.IsRGBImage() && nActivePartitions.Length == 3)
                        {
                            bool bAreRGBBits = (nActivePartitions[0] % 3) == 0;
                            bAreRGBBits = bAreRGBBits && ((nActivePartitions[1] - nActivePartitions[0]) == 1);
                            bAreRGBBits = bAreRGBBits && ((nActivePartitions[2] - nActivePartitions[0]) == 2);
                            if (bAreRGBBits)
                            {
                                numberActiveBits = 3;
                            }
                        }

                        //1670 look for channels only if exactly one channel is selected.
                        bool bShowLUT = (image != null) && ((nActivePartitions.Length == numberActiveBits) || (image.GetImageDescription().NumberOfChannels == 1)) && ((string)m_ViewerSubject.CurrentQLUT.Get() == string.Empty);

                        // Runs before the setting is read so the repository values are sent to the
                        // acquisition server first.
                        SetLutEntries();

                        // Adopts the subject's AutoScalingState, which other code can change, and
                        // updates the button icon to match.
                        if (m_ButtonAutoContrastState != (int)m_ViewerSubject.AutoScalingState.Get())
                        {
                            m_ButtonAutoContrastState = (int)m_ViewerSubject.AutoScalingState.Get();
                            SetButtonAutoContrastState();
                        }

                        LUTSetting[] setting = null;

                        // Defaults to the first setting; a multi-channel image uses the setting of
                        // the first focused channel when that index is within the array.
                        setting = LUTRepository.Instance.GetLUTSettings(image.GetElementID());
                        m_CurrentLUTSetting = setting[0];
                        if (image.GetImageDescription().NumberOfChannels != 1)
                        {
                            if (nActivePartitions[0] < setting.Length)
                            {
                                m_CurrentLUTSetting = setting[nActivePartitions[0]];
                            }
                        }

                        // No change is reported on the first pass because there is no previous
                        // copy yet.
                        bool bLUTChanged = false;
                        if (m_oldLUTSetting != null)
                        {
                            if (!m_CurrentLUTSetting.Equals(m_oldLUTSetting))
                            {
                                bLUTChanged = true;
                            }
                        }
                        m_oldLUTSetting = m_CurrentLUTSetting.Copy(m_CurrentLUTSetting);

                        // With auto contrast off, a new image first loads its stored scaling
                        // attachment into the settings, and a changed setting is then written back
                        // into the attachment.
                        if (m_Observer.HasEntryChanged(m_ViewerSubject.CurrentImageID) && ((int)m_ViewerSubject.AutoScalingState.Get() == 0))
                        {
                            ApplyAttachmentToLUTs(image);
                        }
                        if (bLUTChanged && ((int)m_ViewerSubject.AutoScalingState.Get() == 0))
                        {
                            ApplyLUTsToImage(image);
                        }

                        // Trackbar is hidden while the histogram is enabled, even when it would
                        // otherwise be shown.
                        if (bShowLUT && !((bool)m_HistogramEnabledEntry.Get()))
                        {
                            m_TrackbarLUT.Show();
                            m_LabelMinValue.Show();
                            m_LabelMaxValue.Show();
                            m_TrackbarLUT.CursorUser = Cursors.Hand;
                            string sForegroundLUTName = m_CurrentLUTSetting.ImageLUT;
                            string sBackgroundLUTName = m_CurrentLUTSetting.BackgroundLUT;
                            // Several focused channels of a multi-channel image are drawn with
                            // Gray, unless they form the RGB triple, where a fixed LUT is used or,
                            // when present, the LUT, range and unit of the RGB attachment.
                            if (nActivePartitions.GetLength(0) > 1)
                            {
                                if (imgDesc.NumberOfChannels > 1)
                                {
                                    sForegroundLUTName = "Gray";
                                    sBackgroundLUTName = "Gray";
                                    if (numberActiveBits == 3)
                                    {
                                        sForegroundLUTName = "P.Color 5";
                                        ViewerRGBLUTAttachment rgblut = new ViewerRGBLUTAttachment();
                                        if (image.GetAttachment(rgblut))
                                        {
                                            sForegroundLUTName = rgblut.LUTName;
                                            m_bUseOtherRange = true;
                                            m_OtherMinRange = rgblut.MinValue;
                                            m_OtherMaxRange = rgblut.MaxValue;
                                            m_OtherUnit = rgblut.UnitName;
                                        }
                                    }
                                }
                            }
                            // Assigned through the properties so the bitmaps are regenerated and
                            // CheckBackgroundLUT runs.
                            ForegroundLUT = LUTRepository.Instance.GetLUT(sForegroundLUTName);
                            BackgroundLUT = LUTRepository.Instance.GetLUT(sBackgroundLUTName);

                            // Suppresses write-back from the change events raised by the Value
                            // assignments below.
                            m_bUpdateLUTSetting = false;
                            // Below state 2 the range is a fraction: RangeBegin 0.2 and RangeEnd
                            // 0.8 give Value1 51 and Value3 204. When the new begin lies above the
                            // current Value3, Value3 is set first, so Value1 is not assigned above
                            // Value3: handles at 10..50 moving to 100..200 set Value3 = 200 first.
                            if (m_ButtonAutoContrastState < 2)
                            {
                                if ((int)(m_CurrentLUTSetting.RangeBegin * 255.0) > m_TrackbarLUT.Value3)
                                {
                                    m_TrackbarLUT.Value3 = (int)(m_CurrentLUTSetting.RangeEnd * 255.0);
                                    m_TrackbarLUT.Value1 = (int)(m_CurrentLUTSetting.RangeBegin * 255.0);
                                }
                                else
                                {
                                    m_TrackbarLUT.Value1 = (int)(m_CurrentLUTSetting.RangeBegin * 255.0);
                                    m_TrackbarLUT.Value3 = (int)(m_CurrentLUTSetting.RangeEnd * 255.0);
                                }

                            }
                            else
                            {
                                // In state 2 the range is normalised between Min and Max: Min 0,
                                // Max 4095, RangeBegin 1000 gives 1000 / 4095 * 255 = 62.27,
                                // truncated to 62. The same ordering rule for the two handles
                                // applies.
                                if ((int)((m_CurrentLUTSetting.RangeBegin - m_CurrentLUTSetting.Min) / (m_CurrentLUTSetting.Max - m_CurrentLUTSetting.Min) * 255.0) > m_TrackbarLUT.Value3)
                                {
                                    m_TrackbarLUT.Value3 = (int)((m_CurrentLUTSetting.RangeEnd - m_CurrentLUTSetting.Min) / (m_CurrentLUTSetting.Max - m_CurrentLUTSetting.Min) * 255.0);
                                    m_TrackbarLUT.Value1 = (int)((m_CurrentLUTSetting.RangeBegin - m_CurrentLUTSetting.Min) / (m_CurrentLUTSetting.Max - m_CurrentLUTSetting.Min) * 255.0);
                                }
                                else
                                {
                                    m_TrackbarLUT.Value1 = (int)((m_CurrentLUTSetting.RangeBegin - m_CurrentLUTSetting.Min) / (m_CurrentLUTSetting.Max - m_CurrentLUTSetting.Min) * 255.0);
                                    m_TrackbarLUT.Value3 = (int)((m_CurrentLUTSetting.RangeEnd - m_CurrentLUTSetting.Min) / (m_CurrentLUTSetting.Max - m_CurrentLUTSetting.Min) * 255.0);
                                }
                            }

                            // Write-back is re-enabled only after both handles are placed; labels
                            // then show the current setting.
                            m_bUpdateLUTSetting = true;
                            UpdateLabels(m_CurrentLUTSetting);
                        }
                        else
                        {
                            // Hidden when several unrelated channels are focused, a quick LUT is
                            // active or the histogram is shown.
                            m_LabelMinValue.Hide();
                            m_LabelMaxValue.Hide();
                            m_TrackbarLUT.Hide();
                            m_TrackbarLUT.CursorUser = Cursors.Default;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DebugTracer trace = new DebugTracer();
                trace.Write(ex);
                trace.Trace();
            }
        }

        /// <summary>
        /// Converts the setting's range into displayed numbers: value = scale offset + scale range
        /// * range fraction. With ScaleMin 0, ScaleMax 4095 and RangeBegin 0.25 the minimum is
        /// 1023.75.
        /// </summary>
        private void UpdateLabels(LUTSetting setting)
        {
            string sUnit = setting.ScaleUnit;
            double ScaleRange = setting.ScaleMax - setting.ScaleMin;
            double ScaleOffset = setting.ScaleMin;

            // An RGB attachment's range and unit replace the setting's scale for the labels.
            if (this.m_bUseOtherRange)
            {
                ScaleRange = this.m_OtherMaxRange - this.m_OtherMinRange;
                ScaleOffset = this.m_OtherMinRange;
                sUnit = this.m_OtherUnit;

            }
            double min = ScaleOffset + ScaleRange * setting.RangeBegin;
            double max = ScaleOffset + ScaleRange * setting.RangeEnd;

            // A wide range without a unit is shown as a rounded integer: 1023.75 + 0.5 = 1024.25,
            // truncated to 1024. Narrow ranges or ranges with units go through LMSQuantity
            // formatting.
            if (ScaleRange >= 255 && sUnit == string.Empty)
            {
                m_LabelMinValue.Text = ((int)(min + 0.5)).ToString();
                m_LabelMaxValue.Text = ((int)(max + 0.5)).ToString();
            }
            else
            {
                m_LabelMinValue.Text = new LMSQuantity(min, sUnit).ToString();
                m_LabelMaxValue.Text = new LMSQuantity(max, sUnit).ToString();
            }


            // Forces an immediate repaint so the labels follow handle drags without waiting for
            // the message loop.
            m_LabelMinValue.Update();
            m_LabelMaxValue.Update();
        }
        
        /// <summary>
        /// Sends the image's LUT settings to the acquisition server's LUT entries, but only during
        /// live camera acquisition and only when the same image is seen on two consecutive calls.
        /// The first call after an image change just records the element ID. Exceptions are traced.
        /// </summary>
        private void SetLutEntries()
        {
            try
            {
                DMImage image = GUISubject.DataManager.RetrieveImage(m_CurrentDisplaySubject.OutputImageID.Value);
               
                int[] nActivePartitions = ViewerControl.ExtractBits((uint)m_ViewerSubject.FocusedChannelMask.Get());
                bool bRGB = (image != null) && image.GetImageDescription().IsRGBImage();

                LUTSetting[] setting = null;
                if (image != null)
                {
                    // True only if the previous call saw the same image element.
                    bool bUpdate = m_LastImageSetLutEntriesID == image.ElementID;
                    m_LastImageSetLutEntriesID = image.ElementID;

                    setting = LUTRepository.Instance.GetLUTSettings(image.GetElementID());
                    // only change if acquisition is active
                    // this is currently for confocal scan only!
                    EScanState nScanState = (EScanState)HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanState.Get();
                    EDataSource iDataSource = (EDataSource)(uint)HWServerConnection.ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType.Get();
                    EATLUIMode iUI = (EATLUIMode)(int)HWServerConnection.ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Get();
                    
                    // One setting means a single-partition acquisition, handled by matching the
                    // active camera channel instead of by index.
                    bool bPartitionSingle = setting.Length == 1;

                    // Acquisition counts as active in full acquisition, or in line-scan
                    // acquisition when the ATL mode is scan mode.
                    bool bAcqActive = (nScanState == EScanState.eAcquisition);
                    bAcqActive |= (nScanState == EScanState.eLineScanAcquisition) && (iUI == EATLUIMode.eScanMode);
                    
                    if (bUpdate)
                    {
                        // Only the eHSC data source is synchronised; other sources leave the
                        // server entries untouched.
                        if (bAcqActive && iDataSource == EDataSource.eHSC )
                        {
                            int nActiveIndex = (int)(uint)HWServerConnection.ServerStateNode_Root.Instance.Camera.ChannelList.ActiveChannelIndex.Get();
                            ServerStateNode_CameraChannel channel = GetChannelFromIndex(nActiveIndex);
                            if (channel != null)
                            {
                                EChannel activechannel = (EChannel)channel.Channel.Get();
                                int nIndex = 0;
                                foreach (ServerStateNode_LUT_Entry lut in HWServerConnection.ServerStateNode_Root.Instance.Acquire.LUT)
                                {
                                    // Single partition: nIndex stays 0, so the one setting goes to
                                    // every server entry whose channel equals the active camera
                                    // channel.
                                    if (bPartitionSingle)
                                    {
                                        // for single channel acquisition set values of all live channels to all entries
                                        EChannel channelLUTentry = (EChannel)lut.Channel.Get();
                                        if (channelLUTentry == activechannel)
                                        {
                                            // Values are written as background name, white, black,
                                            // gamma, the order the server entries receive them.
                                            lut.BackgroundLUTName.Set(setting[nIndex].BackgroundLUT);
                                            lut.WhiteValue.Set(setting[nIndex].RangeEnd);
                                            lut.BlackValue.Set(setting[nIndex].RangeBegin);
                                            lut.GammaValue.Set(setting[nIndex].Gamma);
                                        }
                                    }
                                    else if ((bool)HWServerConnection.ServerStateNode_Root.Instance.Confocal.CanDoConfocal.Get())
                                    {
                                        // On confocal-capable systems only entries with a channel
                                        // at or above eCamConfocal take settings, in sequence;
                                        // other entries are skipped without advancing the index.
                                        EChannel channelLUTentry = (EChannel)lut.Channel.Get();
                                        //in case of multiple partition, iterate into all channels having channel kind confocal.
                                        if (channelLUTentry >= EChannel.eCamConfocal)
                                        {
                                            // correct array according to number of partitions
                                            if (nIndex < setting.Length)
                                            {
                                                lut.BackgroundLUTName.Set(setting[nIndex].BackgroundLUT);
                                                lut.WhiteValue.Set(setting[nIndex].RangeEnd);
                                                lut.BlackValue.Set(setting[nIndex].RangeBegin);
                                                lut.GammaValue.Set(setting[nIndex].Gamma);

                                            }
                                            nIndex++; //to iterate in Confocal mode.
                                        }

                                    }
                                    else
                                    {
                                        // correct array according to number of partitions
                                        if ((nIndex < setting.Length) && (bRGB == false))
                                        {   //i.e. WF:The total number of partitions, independent of active number of channels
                                            lut.BackgroundLUTName.Set(setting[nIndex].BackgroundLUT);
                                            lut.WhiteValue.Set(setting[nIndex].RangeEnd);
                                            lut.BlackValue.Set(setting[nIndex].RangeBegin);
                                            lut.GammaValue.Set(setting[nIndex].Gamma);

                                        }
                                        nIndex++;

                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Resets the remembered ID, so the next image's first call does not write.
                    m_LastImageSetLutEntriesID = 0;
                }
            }
            catch (Exception ex)
            {
                DebugTracer trace = new DebugTracer();
                trace.Write(ex);
                trace.Trace();
            }
        }

        /// <summary>
        /// Opposite direction to SetLutEntries: during live camera acquisition from the eHSC
        /// source, reads the server's LUT entries into the repository settings. Called only when
        /// the display node changes; exceptions are traced.
        /// </summary>
        private void GetLutEntries()
        {
            try
            {
                DMImage image = GUISubject.DataManager.RetrieveImage(m_CurrentDisplaySubject.OutputImageID.Value);

                int[] nActivePartitions = ViewerControl.ExtractBits((uint)m_ViewerSubject.FocusedChannelMask.Get());
                LUTSetting[] setting = null;
                if (image != null)
                {
                    setting = LUTRepository.Instance.GetLUTSettings(image.GetElementID());
                    // only change if acquisition is active
                    // this is currently for confocal scan only!
                    EScanState nScanState = (EScanState)HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanState.Get();
                    EDataSource iDataSource = (EDataSource)(uint)HWServerConnection.ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType.Get();
                    
                    bool bPartitionSingle = setting.Length == 1;

                    // Unlike SetLutEntries, line-scan acquisition counts as active here regardless
                    // of the ATL mode.
                    bool bAcqActive = (nScanState == EScanState.eAcquisition) || (nScanState == EScanState.eLineScanAcquisition);

      
                    if (bAcqActive && iDataSource == EDataSource.eHSC)
                    {
                            int nActiveIndex = (int)(uint)HWServerConnection.ServerStateNode_Root.Instance.Camera.ChannelList.ActiveChannelIndex.Get();
                            ServerStateNode_CameraChannel channel = GetChannelFromIndex(nActiveIndex);
                            if (channel != null)
                            {
                                EChannel activechannel = (EChannel)channel.Channel.Get();
                                int nIndex = 0;
                                foreach (ServerStateNode_LUT_Entry lut in HWServerConnection.ServerStateNode_Root.Instance.Acquire.LUT)
                                {
                                    // Single partition: every server entry of the active camera
                                    // channel writes into the one setting at index 0.
                                    if (bPartitionSingle)
                                    {
                                        // for single channel acquisition set values of all live channels to all entries
                                        EChannel channelLUTentry = (EChannel)lut.Channel.Get();
                                        if (channelLUTentry == activechannel)
                                        {
                                            // first set background lut, this sets use background lut property on true, so set black and white after that!
                                            if ( lut.BackgroundLUTName.Value.Length > 0)
                                            {
                                                // A named server background LUT turns the background
                                                // LUT on; an empty name resets it to Gray with the
                                                // background LUT off.
                                                setting[nIndex].BackgroundLUT = (string)lut.BackgroundLUTName.Get();
                                                setting[nIndex].UseBackgroundLUT = true;
                                            }
                                            else
                                            {
                                                setting[nIndex].BackgroundLUT = "Gray";
                                                setting[nIndex].UseBackgroundLUT = false;
                                            }
                                            setting[nIndex].RangeEnd = (double)lut.WhiteValue.Get();
                                            setting[nIndex].RangeBegin = (double)lut.BlackValue.Get();
                                            setting[nIndex].Gamma = (double)lut.GammaValue.Get();

                                        }
                                    }
                                    else 
                                    {
                                        // correct array according to number of partitions
                                        if (nIndex < setting.Length)
                                        {
                                           // first set background lut, this sets use background lut property on true, so set black and white after that!
                                            if (lut.BackgroundLUTName.Value.Length > 0)
                                            {
                                                setting[nIndex].BackgroundLUT = (string)lut.BackgroundLUTName.Get();
                                                setting[nIndex].UseBackgroundLUT = true;
                                            }
                                            else
                                            {
                                                setting[nIndex].BackgroundLUT = "Gray";
                                                setting[nIndex].UseBackgroundLUT = false;
                                            }

                                            setting[nIndex].RangeEnd = (double)lut.WhiteValue.Get();
                                            setting[nIndex].RangeBegin = (double)lut.BlackValue.Get();
                                            setting[nIndex].Gamma = (double)lut.GammaValue.Get();
                                        }
                                        nIndex++;
                                    }
                                }
                            }
                   }
                }
            }
            catch (Exception ex)
            {
                DebugTracer trace = new DebugTracer();
                trace.Write(ex);
                trace.Trace();
            }
        }

        /// <summary>
        /// Writes repository settings into the image. A channel LUT name that is non-empty and
        /// different is replaced, and each replacement increments LUTSettingsStatus and updates the
        /// observer. A new scaling attachment is built for every channel up to the smaller of
        /// channel and setting counts, and stored only if it differs from the existing one.
        /// </summary>
        private void ApplyLUTsToImage(DMImage image)
        {
            DMImageDescription imgDesc = image.GetImageDescription();
            LUTSetting[] lutSettingArray = LUTRepository.Instance.GetLUTSettings(image.GetElementID());
            ViewerScalingAttachment att = new ViewerScalingAttachment();
            ViewerScalingAttachment SettingAttachment = new ViewerScalingAttachment();
            image.GetAttachment(SettingAttachment);
            bool bDifferent = false;
            // Bound by both counts, so a settings array shorter than the channel list is not
            // overrun.
            for (int i = 0; (i < imgDesc.NumberOfChannels) && (i < lutSettingArray.Length); i++)
            {
                string sImageLUTName = imgDesc.GetChannelDescription(i).LUTName;
                if (lutSettingArray[i].ImageLUT != sImageLUTName && sImageLUTName != string.Empty)
                {
                    imgDesc.GetChannelDescription(i).LUTName = lutSettingArray[i].ImageLUT;
                    image.SetImageDescription(imgDesc);
                    m_ViewerSubject.LUTSettingsStatus.Set((1 + (int)m_ViewerSubject.LUTSettingsStatus.Get()));
                    SubjectManager.Update(m_Observer);
                }
                // Empty name in the attachment means no background LUT; ApplyAttachmentToLUTs
                // reads it back that way.
                string sBackgroundLUTName = "";
                if (lutSettingArray[i].UseBackgroundLUT)
                {
                    sBackgroundLUTName = lutSettingArray[i].BackgroundLUT;
                }

                ChannelScalingInfo channelInfo = new ChannelScalingInfo(
                   sBackgroundLUTName, lutSettingArray[i].RangeBegin, lutSettingArray[i].RangeEnd, lutSettingArray[i].Gamma, false);
                att.ChannelScalingInfoList.Add(channelInfo);
                // Comparison is per channel with a tolerance of 0.001: a stored black value of
                // 0.2000 against 0.2005 counts as equal, against 0.202 as different. An existing
                // attachment with a different channel count marks the whole attachment as
                // different.
                if (SettingAttachment.ChannelScalingInfoList.Count == imgDesc.NumberOfChannels)
                {
                    ChannelScalingInfo chanInfo = (ChannelScalingInfo)SettingAttachment.ChannelScalingInfoList[i];
                    if ((SettingAttachment.ChannelScalingInfoList.Count != imgDesc.NumberOfChannels) ||
                        (chanInfo.BackgroundLUTName != sBackgroundLUTName) ||
                        (Math.Abs(chanInfo.BlackValue - lutSettingArray[i].RangeBegin) > 0.001) ||
                        (Math.Abs(chanInfo.WhiteValue - lutSettingArray[i].RangeEnd) > 0.001) ||
                        (Math.Abs(chanInfo.GammaValue - lutSettingArray[i].Gamma) > 0.001))
                    {
                        bDifferent = true;
                    }
                }
                else
                {
                    bDifferent = true;
                }
            }
            // Writing only on a difference avoids replacing an identical attachment on each pass.
            if (bDifferent == true)
            {
                image.SetAttachment(att, true);
            }
        }

        /// <summary>
        /// Loads the image's scaling attachment into the repository settings when its channel count
        /// matches the image, mapping an empty background name to Gray with the background LUT off.
        /// The first channel's flag becomes the viewer's UseBackgroundLUT. Trackbar colours and the
        /// status counter are updated in every case.
        /// </summary>
        private void ApplyAttachmentToLUTs(DMImage image)
        {
            DMImageDescription imgDesc = image.GetImageDescription();
            LUTSetting[] setting = LUTRepository.Instance.GetLUTSettings(image.GetElementID());
            ViewerScalingAttachment att = new ViewerScalingAttachment();
            image.GetAttachment(att);
            if (att.ChannelScalingInfoList.Count == imgDesc.NumberOfChannels)
            {
                for (int i = 0; i < imgDesc.NumberOfChannels && i < setting.Length; i++)
                {
                    ChannelScalingInfo chanInfo = (ChannelScalingInfo)att.ChannelScalingInfoList[i];
                    if (chanInfo.BackgroundLUTName.Length > 0)
                    {
                        setting[i].BackgroundLUT = chanInfo.BackgroundLUTName;
                        setting[i].UseBackgroundLUT = true;
                    }
                    else
                    {
                        setting[i].BackgroundLUT = "Gray";
                        setting[i].UseBackgroundLUT = false;
                    }
                    setting[i].RangeBegin = chanInfo.BlackValue;
                    setting[i].RangeEnd = chanInfo.WhiteValue;
                    setting[i].Gamma = chanInfo.GammaValue;
                }
                m_ViewerSubject.UseBackgroundLUT.Set(setting[0].UseBackgroundLUT);
            }

            CheckBackgroundLUT();

            // Incrementing the counter notifies observers of LUTSettingsStatus that settings
            // changed.
            m_ViewerSubject.LUTSettingsStatus.Set(1 + (int)m_ViewerSubject.LUTSettingsStatus.Get());
        }

        /// <summary>
        /// Gets or sets <see cref="LUT"/> for foreground visiualization
        /// </summary>
        public LUT ForegroundLUT
        {
            get
            {
                return m_ForegroundLUT;
            }
            set
            {
                // Assigning the same LUT again does nothing, so bitmaps are regenerated only on a
                // real change.
                if (m_ForegroundLUT != value)
                {
                    m_ForegroundLUT = value;

                    if (m_ForegroundLUT != null)
                    {
                        // The gradient bitmap is sized to the area between the handles.
                        Rectangle rectBar = m_TrackbarLUT.LeftRightMarkerRect;

                        m_TrackbarLUT.RangeImage = m_ForegroundLUT.GetBitmap(rectBar.Size, true);
                        //only show LUT bar if no QLUT is active
                        if ((string)m_ViewerSubject.CurrentQLUT.Get() == string.Empty)
                        {
                            m_TrackbarLUT.Show();
                            m_LabelMinValue.Show();
                            m_LabelMaxValue.Show();
                            m_TrackbarLUT.CursorUser = Cursors.Hand;
                        }
                    }
                    else
                    {
                        // A null LUT hides bar and labels.
                        m_LabelMinValue.Hide();
                        m_LabelMaxValue.Hide();
                        m_TrackbarLUT.Hide();
                        m_TrackbarLUT.CursorUser = Cursors.Default;
                    }
                    this.CheckBackgroundLUT();
                }
            }
        }

        /// <summary>
        /// Gets or sets <see cref="LUT"/> for background visiualization
        /// </summary>
        public LUT BackgroundLUT
        {
            get
            {
                return m_BackgroundLUT;
            }
            set
            {
                // Same-reference assignments are ignored; a null value only stores the field and
                // leaves the trackbar as it was.
                if (m_BackgroundLUT != value)
                {
                    m_BackgroundLUT = value;

                    if (m_BackgroundLUT != null)
                    {
                        Rectangle rectBar = m_TrackbarLUT.RangeRect;

                        // Two-colour mode is switched off here without reading UseBackgroundLUT;
                        // the next CheckBackgroundLUT call sets it from that entry again.
                        m_TrackbarLUT.BackgroundTwoColorMode = false;
                        m_TrackbarLUT.BackroundImage = m_BackgroundLUT.GetBitmap(rectBar.Size, true);
                    }
                }
            }
        }

        /// <summary>
        /// Cycles the quick LUT: empty or any unrecognised value becomes "Glow (O&amp;U)", that
        /// becomes "Gray", and "Gray" becomes empty. The icon follows the new value; since
        /// CurrentQLUT is observed, the update hides or shows the trackbar.
        /// </summary>
        private void OnClickBtnQLUT(object sender, EventArgs e)
        {
            switch ((string)m_ViewerSubject.CurrentQLUT.Get())
            {
                case "Glow (O&U)":
                    m_BtnQLUT.Image = (Image)ResLibrary.ResObj.Instance.GetBitmap("ID_ICON_LUT_BLACKWHITE_BUTTON");
                    m_ViewerSubject.CurrentQLUT.Set("Gray");
                    break;
                case "Gray":
                    m_BtnQLUT.Image = (Image)ResLibrary.ResObj.Instance.GetBitmap("ID_ICON_LUT_COLOR_BUTTON");
                    m_ViewerSubject.CurrentQLUT.Set(string.Empty);
                    break;
                default:
                    m_BtnQLUT.Image = (Image)ResLibrary.ResObj.Instance.GetBitmap("ID_ICON_LUT_GLOW_BUTTON");
                    m_ViewerSubject.CurrentQLUT.Set("Glow (O&U)");
                    break; 
            }
            SubjectManager.Update();  
        }

        /// <summary>
        /// Advances the auto-contrast state 0 to 1 to 2 and back to 0, then publishes it to
        /// AutoScalingState and increments LUTSettingsStatus. A state outside 0–2, such as the
        /// initial -1, is left unchanged.
        /// </summary>
        private void OnAutoContrastButtonClicked(object sender, EventArgs e)
        {
            try
            {
                // Einfrieren
                if (m_ButtonAutoContrastState == 2)
                {
                    // Leaving state 2 needs a displayed image; without one the method returns
                    // before any state change, update or ROI-tool check.
                    if (m_CurrentDisplaySubject == null)
                        return;

                    DMImage image = GUISubject.DataManager.RetrieveImage(m_CurrentDisplaySubject.OutputImageID.Value);

                    if (image == null)
                        return;
                    LUTSetting[] setting = LUTRepository.Instance.GetLUTSettings(image.GetElementID());
                    // It is enought to change button state, thats all
                    m_ButtonAutoContrastState = 0;
                }
                else if (m_ButtonAutoContrastState == 0)
                {
                    m_ButtonAutoContrastState = 1;
                }
                else if (m_ButtonAutoContrastState == 1)
                {
                    m_ButtonAutoContrastState = 2;
                }

                SetButtonAutoContrastState();

                // Published after the icon change so observers see the new state together with the
                // settings counter.
                m_ViewerSubject.AutoScalingState.Set(m_ButtonAutoContrastState);
                m_ViewerSubject.LUTSettingsStatus.Set(1 + (int)m_ViewerSubject.LUTSettingsStatus.Get());
                
            }
            catch (Exception exp)
            {
                // Errors are traced and reported in a message box; the update and the ROI-tool
                // check below still run.
                DebugTracer tracer = new DebugTracer();
                tracer.Write(exp);
                tracer.Trace();
                LMSMessageBox.Show("Error on Auto Contrast. \r\nDetails: " + exp.Message, "LAS AF Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            SubjectManager.Update();
            // The ROI-scaling button depends on the auto-contrast and histogram buttons, so the
            // toolbar is re-evaluated after each click.
            CheckROIScalingTool();
        }

        /// <summary>
        /// Maps states 0, 1 and 2 to three icons; any other value keeps the current icon.
        /// </summary>
        private void SetButtonAutoContrastState()
        {
            if (m_ButtonAutoContrastState == 0)
            {
                m_ButtonAutoContrast.Image = (Image)ResLibrary.ResObj.Instance.GetBitmap("ID_ICON_AutoGain_24x24_M");
            }
            else if (m_ButtonAutoContrastState == 1)
            {
                m_ButtonAutoContrast.Image = (Image)ResLibrary.ResObj.Instance.GetBitmap("ID_ICON_AutoGain_24x24_A");
            }
            else if (m_ButtonAutoContrastState == 2) // frozen
            {
                m_ButtonAutoContrast.Image = (Image)ResLibrary.ResObj.Instance.GetBitmap("ID_ICON_AutoGain_24x24_S");
            }
        }

        /// <summary>
        /// The ROI-tool check runs first so the toolbar and ROI mode follow the histogram button's
        /// new check state before listeners and the histogram entry are told.
        /// </summary>
        private void OnHistogramButtonClicked(object sender, EventArgs e)
        {
            CheckROIScalingTool();

            if (HistogramEnabled != null)
            {
                HistogramEnabled(this, m_ButtonHistogram.CheckState);
            }

            m_HistogramEnabledEntry.Set(m_ButtonHistogram.CheckState);
            SubjectManager.Update();
        }

        /// <summary>
        /// Checked: activates the scaling ROI set and rectangle creation. Unchecked: removes it
        /// through RemoveScalingROI. If auto scaling was on when clicked, a new auto-contrast run
        /// follows so the scaling reflects the changed ROI.
        /// </summary>
        private void OnROIScalingButtonClicked(object sender, EventArgs e)
        {
            // Captured before the ROI change, since the command at the end depends on the state at
            // click time.
            bool bAutoScaling = (int)m_ViewerSubject.AutoScalingState.Get() > 0;
            if (m_ButtonROIScaling.CheckState)
            {
                ObjectChangeDescription val;
                ITSubjectEntry<ObjectChangeDescription> iROIEntry = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_Camera).SubjectEntry;
                val = iROIEntry.Value;
                ROISet roiSet = (ROISet)val.Object;
                EScanState nScanState = (EScanState)HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanState.Get();
                // Existing camera ROIs during acquisition only trigger a warning; the scaling ROI
                // is still activated.
                if (roiSet.Count > 0 && nScanState == EScanState.eAcquisition)
                {
                    LMSMessageBox.Show(ResLibrary.ResObj.Instance.GetString("ID_ViewerButtonsLUT_MsgBox_ROIScaling"), ResLibrary.ResObj.Instance.GetString("ID_STRING_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Makes the scaling set the current ROI set and puts the viewer into
                // scaling-rectangle creation with the background crosshair on.
                Command_AddROISet iCommand = new Command_AddROISet();
                iCommand.ROISetID = ROIRepository.ROISetID_ROIScaling;
                iCommand.Do();
                m_ViewerSubject.CurrentROISetID.Set(ROIRepository.ROISetID_ROIScaling);

                m_ViewerSubject.RoiButtons.CurrentRoiAction.Set(EViewerROIMode.eCreateScalingRectangle);
                m_ViewerSubject.RoiButtons.IsBGCrossHairActive.Set(m_ButtonROIScaling.CheckState);
                m_ViewerSubject.ROIScalingEnabled.Set(m_ButtonROIScaling.CheckState);
                SubjectManager.Update();
                
            }
            else
            {
                RemoveScalingROI();
            }
            if (bAutoScaling)
            {
                CommandAutoContrast command = new CommandAutoContrast();
                command.Do();
            }
        }

        /// <summary>
        /// Opens the LUT picker for channel 0 on non-RGB images; on OK the chosen LUT replaces the
        /// trackbar's foreground, is stored in the current setting and the counter is incremented
        /// so observers apply it.
        /// </summary>
        private void OnClickForegroundLUT(object sender, EventArgs e)
        {
            if (m_ViewerSubject != null && ForegroundLUT != null)
            {
                if (m_ViewerSubject.IsRGBImage.Value == false)
                {
                    FormLUTSelection formLUTSelection = new FormLUTSelection(0, true);
                    formLUTSelection.SelectedLUT = ForegroundLUT.Name;
                    if (formLUTSelection.ShowDialog() == DialogResult.OK)
                    {
                        ForegroundLUT = LUTRepository.Instance.GetLUT(formLUTSelection.SelectedLUT);
                        m_CurrentLUTSetting.ImageLUT = formLUTSelection.SelectedLUT;
                        m_ViewerSubject.LUTSettingsStatus.Set(1 + (int)m_ViewerSubject.LUTSettingsStatus.Get());
                        SubjectManager.Update();
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the foreground dialog, but for the background LUT and with
        /// m_CurrentChannelIndex as the channel index.
        /// </summary>
        private void OnClickBackgroundLUT(object sender, EventArgs e)
        {
            if (m_ViewerSubject != null && BackgroundLUT != null)
            {
                if (m_ViewerSubject.IsRGBImage.Value == false)
                {
                    FormLUTSelection formLUTSelection = new FormLUTSelection(m_CurrentChannelIndex, true);
                    formLUTSelection.SelectedLUT = BackgroundLUT.Name;
                    if (formLUTSelection.ShowDialog() == DialogResult.OK)
                    {
                        BackgroundLUT = LUTRepository.Instance.GetLUT(formLUTSelection.SelectedLUT);
                        m_CurrentLUTSetting.BackgroundLUT = formLUTSelection.SelectedLUT;
                        m_ViewerSubject.LUTSettingsStatus.Set(1 + (int)m_ViewerSubject.LUTSettingsStatus.Get());
                        SubjectManager.Update();
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup as in ConnectCurrentDisplaySubject but without changing registrations;
        /// returns null when the active partition index is beyond the display array.
        /// </summary>
        private GUISubject.SubjectNodes.ViewerDisplaySubjectNode GetCurrentDisplaySubject ()
        {
            GUISubject.SubjectNodes.ViewerDisplaySubjectNode ret = null;
            int index = (int)m_ViewerSubject.ActivePartitionIndex.Get();
            if (index < m_ViewerSubject.DisplayArray.Count)
            {
                ret = m_ViewerSubject.DisplayArray[index];
            }
            return ret;
        }

        /// <summary>
        /// Handles a handle move: redraws the gradient, labels and colours, then, unless suppressed
        /// by m_bUpdateLUTSetting, writes the new range into the settings of the focused channels
        /// and the current setting and notifies observers.
        /// </summary>
        private void OnLUTRegionChanged(object sender, EventArgs e)
        {
            if (m_ViewerSubject != null && m_ForegroundLUT != null)
            {
                Rectangle rectBar = m_TrackbarLUT.LeftRightMarkerRect;

                m_TrackbarLUT.RangeImage = m_ForegroundLUT.GetBitmap(rectBar.Size, true);
                // The labels here still use the previous range; LUTSettingsStatus is observed by
                // this panel, so the update below can re-run ConnectCurrentDisplaySubject and
                // refresh them with the new values.
                UpdateLabels(m_CurrentLUTSetting);
                CheckBackgroundLUT();

                GUISubject.SubjectNodes.ViewerDisplaySubjectNode displayNode = GetCurrentDisplaySubject();
                if (m_bUpdateLUTSetting && (displayNode != null))
                {
                    // newly adjusted LUT: no more automatically frozen
                    if (m_ViewerSubject.AutoScalingState.Value == 1)
                    {
                        m_ViewerSubject.AutoScalingState.Set(0);
                    }
                    DMImage image = GUISubject.DataManager.RetrieveImage(displayNode.OutputImageID.Value);
                    int[] partition = ViewerControl.ExtractBits((uint)m_ViewerSubject.FocusedChannelMask.Get());
                    LUTSetting[] setting = LUTRepository.Instance.GetLUTSettings(displayNode.OutputImageID.Value);
                    // For multi-channel images each focused channel with a setting receives the
                    // range. Below state 2 it is a fraction: Value1 51 gives 0.2. In state 2 it is
                    // scaled to Min–Max: 51 / 255 * (4095 - 0) + 0 = 819.
                    for (int i = 0; i < partition.Length; i++)
                    {
                        if (image.GetImageDescription().NumberOfChannels != 1)
                        {
                            if (partition[i] < setting.Length)
                            {
                                if (m_ViewerSubject.AutoScalingState.Value < 2)
                                {
                                    setting[partition[i]].RangeBegin = m_TrackbarLUT.Value1 / 255.0;
                                    setting[partition[i]].RangeEnd = m_TrackbarLUT.Value3 / 255.0;
                                }
                                else
                                {
                                    setting[partition[i]].RangeBegin = m_TrackbarLUT.Value1 / 255.0 * (setting[partition[i]].Max - setting[partition[i]].Min) + setting[partition[i]].Min;
                                    setting[partition[i]].RangeEnd = m_TrackbarLUT.Value3 / 255.0 * (setting[partition[i]].Max - setting[partition[i]].Min) + setting[partition[i]].Min;
                                }
                            }
                        }
                    }
                    // The current setting gets the same conversion, covering single-channel images
                    // that the loop skips.
                    if (m_ButtonAutoContrastState < 2)
                    {
                        m_CurrentLUTSetting.RangeBegin = m_TrackbarLUT.Value1 / 255.0;
                        m_CurrentLUTSetting.RangeEnd = m_TrackbarLUT.Value3 / 255.0;
                    }
                    else
                    {
                        m_CurrentLUTSetting.RangeBegin = m_TrackbarLUT.Value1 / 255.0 * (m_CurrentLUTSetting.Max - m_CurrentLUTSetting.Min) + m_CurrentLUTSetting.Min;
                        m_CurrentLUTSetting.RangeEnd = m_TrackbarLUT.Value3 / 255.0 * (m_CurrentLUTSetting.Max - m_CurrentLUTSetting.Min) + m_CurrentLUTSetting.Min;
                    }

                    m_ViewerSubject.LUTSettingsStatus.Set(1 + (int)m_ViewerSubject.LUTSettingsStatus.Get());
                    SubjectManager.Update();
                }
            }
        }

        /// <summary>
        /// This method handles the resize event.
        /// </summary>
        /// <param name="e">Information about the resize event</param>
        protected override void OnResize(EventArgs e)
        {
            // Base handling runs first so ClientRectangle already has the new size when
            // ResizeControls lays out the children.
            base.OnResize(e);
            // if needed, adjust a size of tool bar buttons 
            this.ResizeControls();
        }

        /// <summary>
        /// Shows the ROI-scaling button while auto contrast or histogram is checked and enabled,
        /// and removes it together with its ROI otherwise. The toolbar is then resized to 37 pixels
        /// per button, four buttons giving 148, and the other controls are laid out under it.
        /// </summary>
        private void CheckROIScalingTool()
        {
            if ((m_ButtonAutoContrast.CheckState && m_ButtonAutoContrast.Enabled) ||
                (m_ButtonHistogram.CheckState && m_ButtonHistogram.Enabled))
            {
                // Contains guards against adding the same button twice on repeated checks.
                if(!m_ToolBar.Buttons.Contains(m_ButtonROIScaling))
                {
                    AddROIScalingButton();
                }
            }
            else
            {
                if (m_ToolBar.Buttons.Contains(m_ButtonROIScaling))
                {
                    // Removing the button leaves its check state as it was, so RemoveScalingROI
                    // decides from that state.
                    m_ToolBar.Buttons.Remove(m_ButtonROIScaling);
                    this.RemoveScalingROI();
                }
            }
            m_ToolBar.Columns = 1;
            m_ToolBar.Rows = m_ToolBar.Buttons.Count;
            m_ToolBar.Size = new Size(37, m_ToolBar.Buttons.Count * 37);
            this.ResizeControls();
        }

        /// <summary>
        /// The button is created once and reused; it is recreated only if it was disposed. It is
        /// appended after the other buttons.
        /// </summary>
        private void AddROIScalingButton()
        {
            if (m_ButtonROIScaling == null || m_ButtonROIScaling.IsDisposed)
            {
                m_ButtonROIScaling = new ToolBarBtn();
                m_ButtonROIScaling.CheckState = false;
                m_ButtonROIScaling.Name = "ButtonROIScaling";
                m_ButtonROIScaling.BtnSize = ToolBarBtnSize.eNormal;
                m_ButtonROIScaling.Style = ToolBarBtnStyle.eTwoStates;
                m_ButtonROIScaling.SetButtonBorder(ToolBarBtnBorder.eRectangle);
                m_ButtonROIScaling.Image = (Image)ResLibrary.ResObj.Instance.GetBitmap("ID_ICON_ROIScaling");
                m_ButtonROIScaling.Click += new System.EventHandler(OnROIScalingButtonClicked);
                m_ToolTip.SetToolTip(m_ButtonROIScaling, "ROI Scaling");
            }
            m_ToolBar.Buttons.Add(m_ButtonROIScaling);
        }

        /// <summary>
        /// Requires m_ButtonROIScaling to be non-null. While the button is still checked, the
        /// scaling set is made current again with rectangle creation re-armed. Otherwise the set is
        /// removed and the ROI mode falls back to crosshair when the histogram is active, or to
        /// none.
        /// </summary>
        private void RemoveScalingROI()
        {
            if (m_ButtonROIScaling.CheckState)
            {
                Command_AddROISet iCommand = new Command_AddROISet();
                iCommand.ROISetID = ROIRepository.ROISetID_ROIScaling;
                iCommand.Do();
                m_ViewerSubject.CurrentROISetID.Set(ROIRepository.ROISetID_ROIScaling);
                m_ViewerSubject.RoiButtons.CurrentRoiAction.Set(EViewerROIMode.eCreateScalingRectangle);
                m_ViewerSubject.RoiButtons.IsBGCrossHairActive.Set(m_ButtonROIScaling.CheckState);
                m_ViewerSubject.ROIScalingEnabled.Set(m_ButtonROIScaling.CheckState);
            }
            else
            {
                // Crosshair and ROI-scaling flags are set from the unchecked button, so both end
                // up false.
                Command_RemoveROISet iCommand = new Command_RemoveROISet();
                iCommand.ROISetID = ROIRepository.ROISetID_ROIScaling;
                iCommand.Do();
                if (m_ButtonHistogram.CheckState && m_ButtonHistogram.Enabled)
                    m_ViewerSubject.RoiButtons.CurrentRoiAction.Set(EViewerROIMode.eCreateCrossHair);
                else
                    m_ViewerSubject.RoiButtons.CurrentRoiAction.Set(EViewerROIMode.eNone);
                m_ViewerSubject.RoiButtons.IsBGCrossHairActive.Set(m_ButtonROIScaling.CheckState);
                m_ViewerSubject.ROIScalingEnabled.Set(m_ButtonROIScaling.CheckState);
                SubjectManager.Update();
            }
        }

        /// <summary>
        /// Resizes Labels and Lutbar
        /// </summary>
        private void ResizeControls()
        {
            // Stacks the children below the toolbar: a 10-pixel gap, the max label, the trackbar,
            // then the min label. The trackbar is a third of the width and centred; its height is
            // client height minus toolbar bottom minus 33 minus two label heights, e.g. 400 - 111
            // - 33 - 60 = 196.
            int yOffset = 10;

            m_LabelMaxValue.Location = new Point(ClientRectangle.Width / 100, m_ToolBar.Bottom + yOffset);
            m_LabelMaxValue.Width = ClientRectangle.Width;

            m_TrackbarLUT.Size = new Size(ClientRectangle.Width / 3, ClientRectangle.Height - m_ToolBar.Bottom - (3 + 3 * yOffset) - 2 * m_LabelMaxValue.Height);
            m_TrackbarLUT.Location = new Point((ClientRectangle.Width - m_TrackbarLUT.Width) / 2, m_LabelMaxValue.Bottom + 3);

            m_LabelMinValue.Location = new Point(ClientRectangle.Width / 100, m_TrackbarLUT.Bottom);
            m_LabelMinValue.Width = ClientRectangle.Width;

            // The gradient is regenerated at the new size; without a foreground LUT a 1 x 1 bitmap
            // stands in.
            if (m_ForegroundLUT != null)
            {
                m_TrackbarLUT.RangeImage = m_ForegroundLUT.GetBitmap(m_TrackbarLUT.RangeRect.Size, true);
            }
            else
            {
                m_TrackbarLUT.RangeImage = new Bitmap(1, 1);
            }
        }

        /// <summary>
        /// Returns the camera channel at the given index when it lies within the channel list. An
        /// index at or beyond the list end gives the auto-focus channel's WFChannel when that
        /// channel is active, otherwise null; a negative index gives null.
        /// </summary>
        private ServerStateNode_CameraChannel GetChannelFromIndex(int nActiveIndex)
        {
            bool bAreJobi = (bool)HWServerConnection.ServerStateNode_Root.Instance.Camera.AutoFocusHSChannel.IsActive.Get();
            ServerStateNode_CameraChannel channel = null;
            if (nActiveIndex < HWServerConnection.ServerStateNode_Root.Instance.Camera.ChannelList.Count)
            {
                if (nActiveIndex >= 0)
                {
                    channel = (ServerStateNode_CameraChannel)HWServerConnection.ServerStateNode_Root.Instance.Camera.ChannelList[nActiveIndex];
                }
            }
            else if (bAreJobi)
            {
                channel = HWServerConnection.ServerStateNode_Root.Instance.Camera.AutoFocusHSChannel.WFChannel;
            }
            return channel;
        }
    }
}
