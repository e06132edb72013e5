using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using EvvaTra;
using EvvaTra.Button;
using EvvaTra.ScanningTemplate;
using RenvaVel.Common;
using Array = System.Array;
using Button = EvvaTra.Button.Button;
using Color = System.Drawing.Color;
using Component = System.ComponentModel.Component;
using Control = System.Windows.Forms.Control;

namespace RenvaVel.MatrixApp4
{
    public partial class MatrixApplication4 : UserControl
	{

		

		#region Live Scanning

		/// <summary>
		/// Will start the live scanning process
		/// </summary>
		[Author("Jane Doe", Version = 2, Date = "31.05.2009" )]
		[IsTested]
		private void OnBtnLive(object sender, EventArgs e)
        {
		    // This cast throws if the sender is not an EvvaTra Button.
		    var button = (Button) sender;
		    // The shared live-scan logic is always passed btnLive, whichever button was clicked.
		    // The copy below then mirrors the state into the other button, so both stay in step.
		    OnButtonLiveScanClick(btnLive, e);


		    // if anybody clicked on the live button, update the other, too
		    if (button == btnLive2)
		    {
		        btnLive.ButtonOn = btnLive2.ButtonOn;
		    }
		    if (button == btnLive)
		    {
		        btnLive2.ButtonOn = btnLive.ButtonOn;
		    }
        }


	    #endregion

        #region Help Button

        [Author("Jane Doe", Version = 3, Date = "07.08.2009" )]
        [IsTested]
        private void OnBtnHelp(object sender, EventArgs e)
        {
            ShowHelp();
        }

        #endregion

        #region Life Tab 1 - General Settings 1


        private void OnSetPump(object sender, EventArgs e)
        {
            // The checkbox drives three things together: the pump fields on the template, the pump
            // flag itself, and the local pump controls.
            scanningTemplate.ShowPumpFields = chkPumpEnabled.Checked;
            scanningTemplate.EnablePump     = chkPumpEnabled.Checked;
            EnablePumpControls(chkPumpEnabled.Checked);
        }


        private void OnSetCAM(object sender, EventArgs e)
        {
            scanningTemplate.EnableCAM = chkCAMEnabled.Checked;
        }


        /// <summary>
        /// Key events from the tab control are passed on to the scanning template, so the scan
        /// field can be worked from the keyboard while the tabs have focus.
        /// </summary>
        private void OnTabsControlKeyPress(object sender, KeyPressEventArgs e)
        {
            // Handle the key input by the user to allow interacting with the scan field
            scanningTemplate.PassKeyPressEvent(e);
        }


        private void OnTabsControlKeyDown(object sender, KeyEventArgs e)
        {
            // Handle the key input by the user to allow interacting with the scan field
            scanningTemplate.PassKeyDownEvent(e);
        }


        private void OnTabsControlKeyUp(object sender, KeyEventArgs e)
        {
            // Handle the key input by the user to allow interacting with the scan field
            scanningTemplate.PassKeyUpEvent(e);
        }


        #endregion

        #region Tab TrackingJobList


        private void OnTrackRemoveBoundaryObjects(object sender, EventArgs e)
        {
            scanningTemplate.EnableTrackRemoveBoundaryObjects = chkTrackRemoveBoundaryObjects.Checked;
        }


        private void OnTrackRemoveSmallObjects(object sender, EventArgs e)
        {
            scanningTemplate.EnableTrackRemoveSmallObjects = chkTrackRemoveSmallObjects.Checked;
        }


        private void OnBtnSetTrackPoint(object sender, EventArgs e)
        {
            // Will assign the tracking to the selected field

            OnButtonSetTrackingPointClick(sender, e);
            try
            {
                // The blinker marks a single field. With the rubber band on, tracking goes to
                // every selected field at once.
                if (!scanningTemplate.EnableRubberBand)
                {
                    // The blinker field reports one-based slide, well and field indices. They are
                    // turned into zero-based ones here, so slide 1, well 2/3 and field 1/1 become
                    // 0, 1/2 and 0/0.
                    bool currentStatus = scanningTemplate.BlinkerField.IsTrackingField;
                    int slideNo        = scanningTemplate.BlinkerField.SlideNo - 1;
                    int fieldX         = scanningTemplate.BlinkerField.FieldX - 1;
                    int fieldY         = scanningTemplate.BlinkerField.FieldY - 1;
                    int wellX          = scanningTemplate.BlinkerField.WellX - 1;
                    int wellY          = scanningTemplate.BlinkerField.WellY - 1;
                    // Is the index of the image slide different to what is shown, then correct this
                    if (slideNo < 0)
                        slideNo = 0;
                    // The field's tracking flag is flipped, so a second click on the same field
                    // clears it.
                    scanningTemplate.SetTrackingToField(slideNo, wellX, wellY, fieldX, fieldY, !currentStatus);
                }
                else
                {
                    scanningTemplate.AssignTrackingToSelectedFields();
                }
            }
            catch (Exception ex)
            {
                // Errors are only written to the console and the click goes on. The handler above
                // has already run before the try, so its effects stay in place.
                Console.WriteLine(ex);
            }
        }


        private void OnTracking(object sender, EventArgs e)
        {
            // The tracking checkbox works the same way, switching the template's fields, its flag
            // and the local controls together.
            scanningTemplate.ShowTrackingFields = chkEnableTracking.Checked;
            scanningTemplate.EnableTracking     = chkEnableTracking.Checked;
            EnableTrackingControls(chkEnableTracking.Checked);
        }


        #endregion

        #region ListOfStagepositions (Rubber Band View)


        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // We switched the field in the list view - highlight the selected items
            foreach (ListViewItem item in listOfScanPoints.Items)
            {
                // Selected rows are drawn light gray and every other row is reset to the panel's
                // dark background. Every item is repainted, so no earlier highlight stays behind.
                item.BackColor = item.Selected ? Color.LightGray : Color.FromArgb(35, 39, 46);

                // We want to move the stage to the current selected position in the list
                if (chkMoveToPosition.Checked && btnEnableRubberBand2.ButtonOn && item.Index == listOfScanPoints.Items.Count - 1)
                {
                    try
                    {
                        // SelectedItems[0] throws when nothing is selected, and that can happen
                        // while a selection is changing. The catch below logs it and no move is
                        // made.
                        var listView = listOfScanPoints.SelectedItems[0];
                        string x1 = listView.SubItems[1].Text;
                        string y1 = listView.SubItems[2].Text;
                        string z1 = listView.SubItems[3].Text;
                        string a1 = listView.SubItems[4].Text;
                        var xp = Convert.ToDouble(x1);
                        var yp = Convert.ToDouble(y1);
                        // Only Z is multiplied by MicronsToMeter before the move. X, Y and A go to
                        // MoveToXYZA exactly as they were parsed from the list.
                        var zp = Convert.ToDouble(z1)*MicronsToMeter;
                        var ap = Convert.ToDouble(a1);
                        scanningTemplate.MoveToXYZA(xp, yp, zp, ap);
                    }
                    catch (Exception err)
                    {
                        Console.WriteLine(err);
                        scanningTemplate.OnLogDetailsEvent(ELogLevel.Application, "OnSelectedIndexChanged", err,
                                                           new StackTrace(0, true));
                    }
                }
            }
        }


        #endregion

        #region  Randomized Data


        private void OnBtnRandomizedData(object sender, EventArgs e)
        {
            // The same handler serves three buttons and tells them apart by reference. The cast
            // throws if the sender is not an EvvaTra Button.
            var button = (Button) sender;
            if (button == btnCreateRandomizedScanPoints)
            {
                AddRandomizedFieldsToList();
            }

            if (button == btnAssignRandomPointsToWell)
            {
                // The flag is on only while the scan fields are assigned to the well, so action
                // events raised during that step are ignored. It is cleared right afterwards, but
                // an exception would leave it set.
                ignoreActionEvents = true;
                AssignScanFieldsToWell();
                ignoreActionEvents = false;
            }
            if (button == btnDeleteSelectedListPositions)
            {
                // Selected items are removed walking backwards from the last index, so a removal
                // never shifts an item that has not been checked yet. Walking forward would skip
                // the item that moves into a freed slot.
                for (int i = listOfScanPoints.Items.Count - 1; i >= 0; i--)
                {
                    if (listOfScanPoints.Items[i].Selected)
                    {
                        listOfScanPoints.Items[i].Remove();
                    }
                }
                // Once the deletions are done the first column is renumbered from 0, so the
                // visible indices stay dense and in order. With items 0..4 and item 2 removed, the
                // list then reads 0, 1, 2, 3 again.
                for (int i = 0; i < listOfScanPoints.Items.Count; i++)
                {
                    listOfScanPoints.Items[i].Text = i.ToString();
                }
            }


            // is the rubber band button on, then switch the rubber band off and enable the blinker again
            if (btnEnableRubberBand2.ButtonOn)
            {
                // The order matters: redraw off, both flags, redraw on, then the explicit Refresh.
                scanningTemplate.EnableControlRedraw = false;
                scanningTemplate.BlinkerEnabled      = true;
                scanningTemplate.EnableRubberBand    = false;
                scanningTemplate.EnableControlRedraw = true;
                scanningTemplate.Refresh();
            }
        }


        private void OnListItemCLick(object sender, EventArgs e)
        {
            if (chkMoveToPosition.Checked && btnEnableRubberBand2.ButtonOn)
            {
                try
                {
                    // This matches the selection handler's move and has the same rules: the first
                    // selected item, columns 1 to 4 as X, Y, Z and A, and Z scaled by
                    // MicronsToMeter.
                    var listView = listOfScanPoints.SelectedItems[0];
                    string x1 = listView.SubItems[1].Text;
                    string y1 = listView.SubItems[2].Text;
                    string z1 = listView.SubItems[3].Text;
                    string a1 = listView.SubItems[4].Text;
                    var xp = Convert.ToDouble(x1);
                    var yp = Convert.ToDouble(y1);
                    var zp = Convert.ToDouble(z1)*MicronsToMeter;
                    var ap = Convert.ToDouble(a1);
                    scanningTemplate.MoveToXYZA(xp, yp, zp, ap);
                }
                catch (Exception err)
                {
                    Console.WriteLine(err);
                    scanningTemplate.OnLogDetailsEvent(ELogLevel.Application, "OnListItemCLick", err,
                                                       new StackTrace(0, true));
                }
			}
        }


        #endregion

        #region  Clipping Areas

        private void OnBtnCalculateClipping(object sender, EventArgs e)
        {
            // Only the circle and rectangle buttons do anything here. Any other sender is ignored.
            var button = (Button) sender;
            if (button == btnCalculateCircle)
            {
                CalculateCircleClipArea();
            }

            if (button == btnCalculateRectangle)
            {
                CalculateRectangleClipArea();
            }
        }


        private void OnChangeCircleRadius(object sender, EventArgs e)
        {
            if (numClippingAreaCircleRadius.Focus())
            {
                // The area is r²·π, so radius 10 shows 314.2. Focus() moves the input focus and
                // returns whether it worked, and the label only updates when it returns true.
                var radius = (double) numClippingAreaCircleRadius.Value;
                double area = Math.Pow(radius, 2)*Math.PI;
                // "#0.0" always gives one decimal and at least one integer digit, so 0.05 shows as
                // 0.1.
                lblClippingCircleArea.Text = String.Format("{0:#0.0}", area);
            }
        }


        private void OnChangeRectArea(object sender, EventArgs e)
        {
            // Both sides of this test focus the width control, so the height control is never
            // checked here. The area is width·height, so 20 by 15 shows 300.0.
            if (numClippingAreaRectWidth.Focus() || numClippingAreaRectWidth.Focus())
            {
                var x = (double) numClippingAreaRectWidth.Value;
                var y = (double) numClippingAreaRectHeight.Value;
                lblClippingRectArea.Text = String.Format("{0:#0.0}", x*y);
            }
        }


        private void OnMergeRectClippToFirstWell(object sender, EventArgs e)
        {
            MergeClippingRectWithFirstWell();
        }


        private void OnMergeCircleClippToFirstWell(object sender, EventArgs e)
        {
            MergeClippingCircleWithFirstWell();
        }


        #endregion

        #region Live Scanning

        /// <summary>
        /// Will assign the selected live scanning job to our list
        /// </summary>
        [Author("Jane Doe", Version = 2, Date = "10.08.2010" )]
        [IsTested]
        private void OnSelectLiveJob(object sender, EventArgs e)
        {
            // Both job handlers make the same call. The controls are passed by ref, so the helper
            // can replace the fields themselves, not just change them.
            MatrixHelper.OnJobSelected(ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus,
                ref comboBoxAFJob, ref numAFScanRange);
        }


        /// <summary>
        /// Will assign the selected live scanning job to our list
        /// </summary>
        [Author("Jane Doe", Version = 3, Date = "21.08.2010" )]
        [IsTested]
        private void OnJobSelected(object sender, EventArgs e)
        {
            MatrixHelper.OnJobSelected(ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus,
                ref comboBoxAFJob, ref numAFScanRange);
        }


        [Author("Jane Doe", Version = 1, Date = "20.08.2010" )]
        [IsTested]
        private void OnTimer(object sender, EventArgs e)
        {
            // Disable the timer
            timer.Enabled = false;
        }

        #endregion


        #region Properties

        /// <summary>
        /// Version FSMxScanControl
        /// </summary>
        /// <value>The version FS MX scan control.</value>
        [IsTested]
        [Category("(A Application Version)")]
        [Description("Is showing the version of the current control")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "10.03.2009" )]
        public string VersionRenvaVel
        {
            get
            {
                // The text is built on every read from ControlVersion in RenvaVel.Common.
                return string.Format("RenvaVel Version: {0} -- {1}", RenvaVel.Common.ControlVersion.VersionAsNumber(),
                    RenvaVel.Common.ControlVersion.AssemblyDescription());
            }
        }


        /// <summary>
        /// Version FSScanControlButtonBar
        /// </summary>
        /// <value>The version FS scan control button bar.</value>
        [Description("Is showing the version of the current control")]
        [Category("(A Application Version)")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "10.03.2009" )]
        [IsTested]
        public string VersionEvvaTra
        {
            get
            {
                // This uses ControlVersion from EvvaTra.ScanningTemplate, not the one in
                // RenvaVel.Common.
                return string.Format("EvvaTra Version: {0} -- {1}", EvvaTra.Common.ControlVersion.VersionAsNumber(),
                    EvvaTra.Common.ControlVersion.AssemblyDescription());
            }
        }


        /// <summary>
        /// Sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        [Description("The container of this control")]
        [Category("(Application Parent)")]
        [IsTested]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "10.03.2009" )]
        public Control SetParent
        {
            // This wraps Parent, so assigning it moves the control to the new container.
            get { return Parent; }
            set { Parent = value; }
        }


        /// <summary>
        /// CanDoDriftCompensation
        /// </summary>
        /// <value><c>true</c> if [enable drift compensation]; otherwise, <c>false</c>.</value>
        [IsTested]
        [Category("(C Can Do's)")]
        [Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "24.08.2009" )]
        public bool CanDoDriftCompensation
        {
            get { return canDoDriftCompensation; }
            set { canDoDriftCompensation = value; }
        }


        /// <summary>
        /// CanDoAutoFocus
        /// </summary>
        /// <value><c>true</c> if [enable AF]; otherwise, <c>false</c>.</value>
        [IsTested]
        [Category("(C Can Do's)")]
        [Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "24.08.2009" )]
        public bool CanDoAutofocus
        {
            get { return canDoAutofocus; }
            set { canDoAutofocus = value; }
        }


        /// <summary>
        /// enable tracking.
        /// </summary>
        /// <value><c>true</c> if [enable tracking]; otherwise, <c>false</c>.</value>
        [IsTested]
        [Category("(C Can Do's)")]
        [Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "24.08.2009" )]
        public bool CanDoTracking
        {
            get { return canDoTracking; }
            set { canDoTracking = value; }
        }


        /// <summary>
        /// enable do trigger.
        /// </summary>
        /// <value><c>true</c> if [enable do trigger]; otherwise, <c>false</c>.</value>
        [IsTested]
        [Category("(C Can Do's)")]
        [Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "26.08.2009" )]
        public bool CanDoTrigger
        {
            get { return canDoTrigger; }
            set { canDoTrigger = value; }
        }


        /// <summary>
        /// Can show messageboxes
        /// </summary>
        /// <value><c>true</c> if [enable Msg Boxes]; otherwise, <c>false</c>.</value>
        [IsTested]
        [Category("(C Can Do's)")]
        [Description("Will enable to show the messageboxes")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "02.09.2009" )]
        public bool CanDoMsgBox { get; set; }


        /// <summary>
        /// CanDoPump
        /// </summary>
        /// <value><c>true</c> if [enable pump timeout]; otherwise, <c>false</c>.</value>
        [IsTested]
        [Category("(C Can Do's)")]
        [Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "24.08.2009" )]
        public bool CanDoPump
        {
            get { return canDoPump; }
            set { canDoPump = value; }
        }


        /// <summary>
        /// CanDoCAM
        /// </summary>
        /// <value><c>true</c> if [enable cam timeout]; otherwise, <c>false</c>.</value>
        [IsTested]
        [Category("(C Can Do's)")]
        [Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "24.08.2009" )]
        public bool CanDoCAM
        {
            get { return canDoCAM; }
            set { canDoCAM = value; }
        }


        /// <summary>
        /// Gets or sets the help.
        /// </summary>
        /// <value>The help.</value>
        [Browsable(false)]
        [Description("The Help File Handler")]
        [Category("(Help)")]
        [Author("Jane Doe", Version = 1, Date = "07.08.2009" )]
        [IsTested]
        public LanbeVan Help
        {
            get { return help; }
            set { help = value; }
        }


        /// <summary>
        /// Gets or sets the name of the folder for the current experiment
        /// </summary>
        /// <value>The name of the folder for the current experiment</value>
        [IsTested]
        [Category("(MediaPath)")]
        [Description("The subfolder under the media path where the current experiment images will save")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "13.06.2009" )]
        public string CurrentExperimentFolder
        {
            get { return currentExperimentFolder; }
            set { currentExperimentFolder = value; }
        }


        /// <summary>
        /// Gets or sets the media path.
        /// </summary>
        /// <value>The media path.</value>
        [IsTested]
        [Category("(MediaPath)")]
        [Description("The location where to save the data")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "13.06.2009" )]
        public string MediaPath
        {
            get { return mediaPath; }
            set { mediaPath = value; }
        }


        /// <summary>
        /// Gets or sets a value indicating whether [disable button handling].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [disable button handling]; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        [IsTested]
        [Description("Will disable the GUI handling of the button enabbed / disabled status. Developer Only!")]
        [Category("(B Misc)")]
        [Author("Jane Doe", Version = 1, Date = "25.05.2009" )]
        public bool DisableButtonHandling { get; set; }


        /// <summary>
        /// Sets the details.
        /// </summary>
        /// <value>The details.</value>
        [Category("(HelpFile)")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "14.06.2009" )]
        [IsTested]
        [Description("Where is the help file located")]
        public string HelpFileName
        {
            get { return helpFileName; }
            set
            {
                helpFileName = value;
                // Setting the file name always builds a new LanbeVan for this control, and that
                // replaces any instance assigned through Help.
                help         = new LanbeVan(this, helpFileName);
            }
        }


        /// <summary>
        /// Added a tooltip control to this control. (enable tooltips and assign this tooltip control to this property)
        /// </summary>
        /// <value>The ToolTip.</value>
        [IsTested]
        [Category("(ToolTips)")]
        [Description("Handle the ToolTips of this control elements")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "14.06.2009" )]
        public ToolTip ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; }
        }


        /// <summary>
        /// Show or Hide the single Controlloer TAB pages
        /// </summary>
        /// <value><c>true</c> if [hide tab pages]; otherwise, <c>false</c>.</value>
        [Author("Jane Doe", Version = 1, Date = "24.05.2009" )]
        [Description("Will hide or show the single tab pages of the control")]
        [Browsable(true)]
        [Category("(B TAB Settings)")]
        [IsTested]
        public bool HideTabPages
        {
            // This is forwarded to the tab control and is not stored here.
            get { return tabsControl.HideAllTabs; }
            set { tabsControl.HideAllTabs = value; }
        }


        /// <summary>
        /// Gets or sets the scanning template.
        /// </summary>
        /// <value>The scanning template.</value>
        [Author("Jane Doe", Version = 1, Date = "10.03.2009" )]
        [IsTested]
        [Category("(B ScanningTemplate)")]
        [Description("The direct settings of the embedded Scanning Template Controls")]
        [Browsable(true)]
        public ScanningTemplate ScanningTemplate
        {
            get { return scanningTemplate; }
            set { scanningTemplate = value; }
        }


        /// <summary>
        /// Gets or sets the ChkTrackRemoveBoundaryObjects.
        /// </summary>
        /// <value>The ChkTrackRemoveBoundaryObjects.</value>
        [IsTested]
        [Category("(C Tracking JobList)")]
        [Description("Checkbox to enable to remove objects touching the image boundary")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "06.08.2009" )]
        public CheckBox ChkTrackRemoveBoundaryObjects
        {
            get { return chkTrackRemoveBoundaryObjects; }
            set { chkTrackRemoveBoundaryObjects = value; }
        }


        /// <summary>
        /// Gets or sets the ChkTrackRemoveSmallObjects.
        /// </summary>
        /// <value>The ChkTrackRemoveSmallObjects.</value>
        [IsTested]
        [Category("(C Tracking JobList)")]
        [Description("Checkbox to enable to remove small objects from the image detection")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "06.08.2009" )]
        public CheckBox ChkTrackRemoveSmallObjects
        {
            get { return chkTrackRemoveSmallObjects; }
            set { chkTrackRemoveSmallObjects = value; }
        }


        /// <value>The ChkEnableTracking.</value>
        [IsTested]
        [Category("(C Tracking JobList)")]
        [Description("Checkbox to enable the single object tracking")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "06.08.2009" )]
        public CheckBox ChkEnableTracking
        {
            get { return chkEnableTracking; }
            set { chkEnableTracking = value; }
        }


        /// <summary>
        /// Gets or sets the NumTrackAdaptiveThreshold.
        /// </summary>
        /// <value>The NumTrackAdaptiveThreshold.</value>
        [IsTested]
        [Category("(C Tracking JobList)")]
        [Description("The value for the adaptive threshold for the tracking object detection")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "06.08.2009" )]
        public NumericUpDown NumTrackAdaptiveThreshold
        {
            get { return numTrackAdaptiveThreshold; }
            set { numTrackAdaptiveThreshold = value; }
        }


        /// <summary>
        /// Gets or sets the NumTrackSmallObjects.
        /// </summary>
        /// <value>The NumTrackSmallObjects.</value>
        [IsTested]
        [Category("(C Tracking JobList)")]
        [Description("The size of the objects within the image to remove from the detection")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "06.08.2009" )]
        public NumericUpDown NumTrackSmallObjects
        {
            get { return numTrackSmallObjects; }
            set { numTrackSmallObjects = value; }
        }


        /// <summary>
        /// Gets or sets the combo box tracking job.
        /// </summary>
        /// <value>The combo box tracking job.</value>
        [IsTested]
        [Category("(C Tracking JobList)")]
        [Description("The direct settings of the embedded Tracking Job List")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "06.08.2009" )]
        public ComboBox ComboBoxTrackingJob
        {
            get { return comboBoxTrackingJob; }
            set { comboBoxTrackingJob = value; }
        }


        /// <summary>
        /// Button to Delete the Jobs from the selected fields
        /// </summary>
        /// <value>The BTN delete jobs from selection.</value>
        [IsTested]
        [Category("(C JobList)")]
        [Description("Will delete the Jobs from the selected fields")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "27.05.2009" )]
        public Button BtnDeleteJobsFromSelection
        {
            get { return btnDeleteJobsFromSelection; }
            set { btnDeleteJobsFromSelection = value; }
        }


        /// <summary>
        /// The trigger out combo box
        /// </summary>
        /// <value>The combo box trigger OUT.</value>
        [IsTested]
        [Category("(C JobList)")]
        [Description("The direct settings of the embedded Trigger Out List")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "26.08.2009" )]
        public ComboBox ComboBoxTriggerOUT
        {
            get { return cboTriggerOUTBox; }
            set { cboTriggerOUTBox = value; }
        }


        /// <summary>
        /// Gets or sets the combo box trigger IN.
        /// </summary>
        /// <value>The combo box trigger IN.</value>
        [IsTested]
        [Category("(C JobList)")]
        [Description("The direct settings of the embedded Trigger In List")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "26.08.2009" )]
        public ComboBox ComboBoxTriggerIN
        {
            get { return cboTriggerINBox; }
            set { cboTriggerINBox = value; }
        }


        /// <summary>
        /// Gets or sets the BTN assign scan job.
        /// </summary>
        /// <value>The BTN assign scan job.</value>
        [Author("Jane Doe", Version = 1, Date = "24.05.2009" )]
        [IsTested]
        [Category("(C JobList)")]
        [Description("The direct settings of the embedded Buttons to assign the selected scan job")]
        [Browsable(true)]
        public Button BtnAssignScanJob
        {
            get { return btnAssignScanJob; }
            set { btnAssignScanJob = value; }
        }


        /// <summary>
        /// Gets or sets the combo box AF job.
        /// </summary>
        /// <value>The combo box AF job.</value>
        [IsTested]
        [Category("(C JobList)")]
        [Description("The direct settings of the embedded Job List")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "24.05.2009" )]
        public ComboBox ComboBoxAFJob
        {
            get { return comboBoxAFJob; }
            set { comboBoxAFJob = value; }
        }

        /// <summary>
        /// Gets or sets the job list box.
        /// </summary>
        /// <value>The job list box.</value>
        [IsTested]
        [Category("(C JobList)")]
        [Description("The direct settings of the embedded Job List")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "24.05.2009" )]
        public ListBox JobListBox
        {
            get { return jobListBox; }
            set { jobListBox = value; }
        }


        /// <summary>
        /// Gets or sets the BTN well plate1536.
        /// </summary>
        /// <value>The BTN well plate1536.</value>
        [IsTested]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "10.03.2009" )]
        public Button BtnWellPlate1536
        {
            get { return btnWellPlate1536; }
            set { btnWellPlate1536 = value; }
        }


        /// <summary>
        /// Gets or sets the BTN well plate384.
        /// </summary>
        /// <value>The BTN well plate384.</value>
        [IsTested]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "10.03.2009" )]
        public Button BtnWellPlate384
        {
            get { return btnWellPlate384; }
            set { btnWellPlate384 = value; }
        }


        /// <summary>
        /// Gets or sets the BTN well plate96.
        /// </summary>
        /// <value>The BTN well plate96.</value>
        [IsTested]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "10.03.2009" )]
        public Button BtnWellPlate96
        {
            get { return btnWellPlate96; }
            set { btnWellPlate96 = value; }
        }


        /// <summary>
        /// Gets or sets the BTN well plate24.
        /// </summary>
        /// <value>The BTN well plate24.</value>
        [IsTested]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "10.03.2009" )]
        public Button BtnWellPlate24
        {
            get { return btnWellPlate24; }
            set { btnWellPlate24 = value; }
        }


        /// <summary>
        /// Gets or sets the BTN lab TEK8.
        /// </summary>
        /// <value>The BTN lab TEK8.</value>
        [IsTested]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "10.03.2009" )]
        public Button BtnLabTEK8
        {
            get { return btnLabTEK8; }
            set { btnLabTEK8 = value; }
        }


        /// <summary>
        /// Gets or sets the BTN lab TEK4.
        /// </summary>
        /// <value>The BTN lab TEK4.</value>
        [IsTested]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "10.03.2009" )]
        public Button BtnLabTEK4
        {
            get { return btnLabTEK4; }
            set { btnLabTEK4 = value; }
        }


        /// <summary>
        /// Gets or sets the BTN lab TEK2.
        /// </summary>
        /// <value>The BTN lab TEK2.</value>
        [IsTested]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "10.03.2009" )]
        public Button BtnLabTEK2
        {
            get { return btnLabTEK2; }
            set { btnLabTEK2 = value; }
        }


        /// <summary>
        /// Gets or sets the BTN lab TEK1.
        /// </summary>
        /// <value>The BTN lab TEK1.</value>
        [IsTested]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "10.03.2009" )]
        public Button BtnLabTEK1
        {
            get { return btnLabTEK1; }
            set { btnLabTEK1 = value; }
        }


        /// <summary>
        /// Adjust the distance between two lines in horizontal position (in µm)
        /// </summary>
        /// <value>The NUM distance field X.</value>
        [IsTested]
        [Category("(C Experiment Settings)")]
        [Description("Adjust the X distance (in µm) of the fields")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "10.03.2009" )]
        public NumericUpDown NumDistanceFieldX
        {
            get { return numDistanceFieldX; }
            set
            {
                numDistanceFieldX       = value;
                // A positive value the new control carries is negated as soon as it is assigned, so 250
                // becomes -250, and -250 stays -250. A control whose minimum does not allow the
                // negative value keeps its value. The existing comment names reverse
                // scan stage execution as the reason the distance has to be negative.
                if (numDistanceFieldX.Value > 0 && -numDistanceFieldX.Value >= numDistanceFieldX.Minimum)
                    numDistanceFieldX.Value = -numDistanceFieldX.Value;
                // due the effect of the reverse scan stage execution, the value must be negative
            }
        }


        /// <summary>
        /// Adjust the distance between two lines in vertical position (in µm)
        /// </summary>
        /// <value>The NUM distance field Y.</value>
        [Description("Adjust the Y distance (in µm) of the fields")]
        [Category("(C Experiment Settings)")]
        [IsTested]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "10.03.2009" )]
        public NumericUpDown NumDistanceFieldY
        {
            get { return numDistanceFieldY; }
            set { numDistanceFieldY = value; }
        }


        /// <summary>
        /// Adjust the distance between two chambers i direction X;
        /// </summary>
        /// <value>The NUM distance chamber.</value>
        [Category("(C Experiment Settings)")]
        [IsTested]
        [Description("Adjust the Y distance (in µm) of the wells (or chamber)")]
        [Browsable(true)]
        [Author("Jane Doe", Version = 1, Date = "10.03.2009" )]
        public NumericUpDown NumDistanceWellX
        {
            get { return numDistanceWellX; }
            set { numDistanceWellX = value; }
        }




        #endregion
	}


}
