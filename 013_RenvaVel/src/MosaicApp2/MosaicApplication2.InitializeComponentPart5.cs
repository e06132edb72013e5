/*
 * Sets the initial monitor text and styles, positions, parents, tooltips and click handlers for
 * several custom buttons, panels, labels and the job list.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvvaTra;
using EvvaTra.Button;
using System.Drawing.Design;
using Monitor = EvvaTra.Monitor.Monitor;

namespace RenvaVel.MosaicApp2
{
    #region 2.0

    public partial class MosaicApplication2 : UserControl
    {


        #region Private Methods

        /// <summary>
        /// Several buttons share one click handler, such as OnLoadSaveClick, OnDesignMode or
        /// OnWellPlateSelect, so that handler is passed the clicked button as sender.
        /// </summary>
        private void InitializeComponentPart5()
        {
            monitor.TitleFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            monitor.TitleTextAlign = ContentAlignment.TopLeft;
            toolTip.SetToolTip(monitor, "This Monitor will keep you informed about the current scan status");
            monitor.ValueCurrentField = "[x, y] = [1, 2]";
            monitor.ValueCurrentWell = "[u, v] = [5, 3]";
            monitor.ValueCurrentXPosition = "0 µm";
            monitor.ValueCurrentYPosition = "0 µm";
            monitor.ValueCurrentZPosition = "0 µm";
            monitor.ValueEstimatedRunTime = "00d 00h 00m 00s";
            monitor.ValueRunTimePerLoop = "00h 00m 00s";
            monitor.ValueScanJob = "Job1";
            monitor.ValueScanStatus = "eIdle";
            monitor.ValueSpaceOnDisc = "0 GB";
            monitor.ValueStartTimeOfScan = "31.12.2009 | 00h 00m 00s";
            monitor.ValueTimeUntilNextScan = "00h 00m 00s";
            monitor.ValueTotalCountOfFields = "0 asigned / 0 total";
            monitor.ValueTotalCountOfImages = "0 / 0";
            monitor.ValueTotalRunTime = "00d 00h 00m 00s";
            monitor.WholeStatusBarMaximum = 1;
            monitor.WholeStatusBarMinimum = 0;
            monitor.WholeStatusBarShowPercent = true;
            monitor.WholeStatusBarStatusText = "Value";
            monitor.WholeStatusBarText = "0,0 % ";
            monitor.WholeStatusBarTextAlign = ContentAlignment.MiddleLeft;
            monitor.WholeStatusBarValue = 0;
            monitor.WholeStatusBarValueUnits = "";
            this.btnDeleteJobsFromSelection.AutoScrollMargin = new Size(0, 0);
            this.btnDeleteJobsFromSelection.AutoScrollMinSize = new Size(0, 0);
            this.btnDeleteJobsFromSelection.BackColor = Color.Transparent;
            this.btnDeleteJobsFromSelection.BorderColorDown = Color.White;
            this.btnDeleteJobsFromSelection.BorderColorUp = Color.White;
            this.btnDeleteJobsFromSelection.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLACK;
            this.btnDeleteJobsFromSelection.ButtonColorDown = Color.Black;
            this.btnDeleteJobsFromSelection.ButtonColorUp = Color.Black;
            this.btnDeleteJobsFromSelection.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnDeleteJobsFromSelection.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnDeleteJobsFromSelection.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnDeleteJobsFromSelection.ButtonImageOff = null;
            this.btnDeleteJobsFromSelection.ButtonImageOn = null;
            this.btnDeleteJobsFromSelection.ButtonOn = false;
            this.btnDeleteJobsFromSelection.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_RECTANGLE;
            this.btnDeleteJobsFromSelection.ButtonToggleMode = false;
            this.btnDeleteJobsFromSelection.CornerRadius = 3;
            this.btnDeleteJobsFromSelection.CornerRadiusLowerLeft = 11;
            this.btnDeleteJobsFromSelection.CornerRadiusLowerRight = 11;
            this.btnDeleteJobsFromSelection.CornerRadiusUpperLeft = 11;
            this.btnDeleteJobsFromSelection.CornerRadiusUpperRight = 11;
            this.btnDeleteJobsFromSelection.DrawIndividualCorners = false;
            this.btnDeleteJobsFromSelection.EnableImage = false;
            this.btnDeleteJobsFromSelection.EnableShadow = true;
            this.btnDeleteJobsFromSelection.EnableText = true;
            this.btnDeleteJobsFromSelection.ImageCentered = true;
            this.btnDeleteJobsFromSelection.ImageOffsetX = -1;
            this.btnDeleteJobsFromSelection.Location = new System.Drawing.Point(176, 132);
            this.btnDeleteJobsFromSelection.Name = "btnDeleteJobsFromSelection";
            this.btnDeleteJobsFromSelection.SetParent = this.roundPanel12;
            this.btnDeleteJobsFromSelection.ShadowColor = Color.Black;
            this.btnDeleteJobsFromSelection.ShadowThickness = 3;
            this.btnDeleteJobsFromSelection.Size = new System.Drawing.Size(116, 28);
            this.btnDeleteJobsFromSelection.TabIndex = 17;
            this.btnDeleteJobsFromSelection.TextColorDown = Color.White;
            this.btnDeleteJobsFromSelection.TextColorUp = Color.White;
            this.btnDeleteJobsFromSelection.TextDown = "Delete Selection";
            this.btnDeleteJobsFromSelection.TextFont = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteJobsFromSelection.TextOffsetX = 2;
            this.btnDeleteJobsFromSelection.TextUp = "Delete Selection";
            toolTip.SetToolTip(this.btnDeleteJobsFromSelection, "Delete the Jobs assigned to the current selected scan fields");
            this.btnDeleteJobsFromSelection.TransparentColor = Color.Magenta;
            this.btnDeleteJobsFromSelection.Click += OnDeleteSelection;
            // 
            // roundPanel12
            // 
            this.roundPanel12.BackColor = System.Drawing.Color.Gray;
            this.roundPanel12.BorderColor = System.Drawing.Color.Black;
            this.roundPanel12.Controls.Add(this.btnDeleteJobsFromSelection);
            this.roundPanel12.Controls.Add(this.jobListBox);
            this.roundPanel12.Controls.Add(this.btnAssignScanJob);
            this.roundPanel12.CornerRadius = 5;
            this.roundPanel12.CornerRadiusLowerLeft = 11;
            this.roundPanel12.CornerRadiusLowerRight = 11;
            this.roundPanel12.CornerRadiusUpperLeft = 11;
            this.roundPanel12.CornerRadiusUpperRight = 11;
            this.roundPanel12.DrawIndividualCorners = false;
            this.roundPanel12.EnableShadow = true;
            this.roundPanel12.Location = new System.Drawing.Point(4, 38);
            this.roundPanel12.Name = "roundPanel12";
            this.roundPanel12.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel12.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel12.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel12.ShadowColor = Color.Black;
            this.roundPanel12.ShadowThickness = 3;
            this.roundPanel12.Size = new System.Drawing.Size(300, 176);
            this.roundPanel12.TabIndex = 60;
            // 
            // jobListBox
            // 
            this.jobListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.jobListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jobListBox.ForeColor = Color.White;
            this.jobListBox.FormattingEnabled = true;
            this.jobListBox.Items.AddRange(new object[] {
            "Job 1 (Pre - Scan)",
            "Job 2 (Focus Scan)",
            "Job 3 (High Res Scan)",
            "Job 4 (Bleaching)",
            "Job 5 (GFP / YFP)",
            "Job 6 (BAC)"});
            this.jobListBox.Location = new System.Drawing.Point(7, 7);
            this.jobListBox.Name = "jobListBox";
            this.jobListBox.Size = new System.Drawing.Size(284, 119);
            this.jobListBox.Sorted = true;
            this.jobListBox.TabIndex = 11;
            toolTip.SetToolTip(this.jobListBox, "This is the list of thought Scan Jobs and Scan Patterns possible to use for this experiment");
            this.jobListBox.SelectedIndexChanged += OnJobSelected;
            // 
            // btnAssignScanJob
            // 
            this.btnAssignScanJob.AutoScrollMargin = new Size(0, 0);
            this.btnAssignScanJob.AutoScrollMinSize = new Size(0, 0);
            this.btnAssignScanJob.BackColor = Color.Transparent;
            this.btnAssignScanJob.BorderColorDown = Color.White;
            this.btnAssignScanJob.BorderColorUp = Color.White;
            this.btnAssignScanJob.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLACK;
            this.btnAssignScanJob.ButtonColorDown = Color.Black;
            this.btnAssignScanJob.ButtonColorUp = Color.Black;
            this.btnAssignScanJob.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnAssignScanJob.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnAssignScanJob.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnAssignScanJob.ButtonImageOff = null;
            this.btnAssignScanJob.ButtonImageOn = null;
            this.btnAssignScanJob.ButtonOn = false;
            this.btnAssignScanJob.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_RECTANGLE;
            this.btnAssignScanJob.ButtonToggleMode = false;
            this.btnAssignScanJob.CornerRadius = 3;
            this.btnAssignScanJob.CornerRadiusLowerLeft = 11;
            this.btnAssignScanJob.CornerRadiusLowerRight = 11;
            this.btnAssignScanJob.CornerRadiusUpperLeft = 11;
            this.btnAssignScanJob.CornerRadiusUpperRight = 11;
            this.btnAssignScanJob.DrawIndividualCorners = false;
            this.btnAssignScanJob.EnableImage = false;
            this.btnAssignScanJob.EnableShadow = true;
            this.btnAssignScanJob.EnableText = true;
            this.btnAssignScanJob.ImageCentered = true;
            this.btnAssignScanJob.ImageOffsetX = -1;
            this.btnAssignScanJob.Location = new System.Drawing.Point(7, 132);
            this.btnAssignScanJob.Name = "btnAssignScanJob";
            this.btnAssignScanJob.SetParent = this.roundPanel12;
            this.btnAssignScanJob.ShadowColor = Color.Black;
            this.btnAssignScanJob.ShadowThickness = 3;
            this.btnAssignScanJob.Size = new System.Drawing.Size(130, 28);
            this.btnAssignScanJob.TabIndex = 17;
            this.btnAssignScanJob.TextColorDown = Color.White;
            this.btnAssignScanJob.TextColorUp = Color.White;
            this.btnAssignScanJob.TextDown = "Assign Scan Job";
            this.btnAssignScanJob.TextFont = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAssignScanJob.TextOffsetX = 2;
            this.btnAssignScanJob.TextUp = "Assign Scan Job";
            toolTip.SetToolTip(this.btnAssignScanJob, "Assign the current selected Job to the currend selected scan fields");
            this.btnAssignScanJob.TransparentColor = Color.Magenta;
            this.btnAssignScanJob.Click += OnAssignScanJob;
            // 
            // btnSaveScreenShot
            // 
            this.btnSaveScreenShot.AutoScrollMargin = new Size(0, 0);
            this.btnSaveScreenShot.AutoScrollMinSize = new Size(0, 0);
            this.btnSaveScreenShot.BackColor = Color.Transparent;
            this.btnSaveScreenShot.BorderColorDown = Color.White;
            this.btnSaveScreenShot.BorderColorUp = Color.White;
            this.btnSaveScreenShot.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLACK;
            this.btnSaveScreenShot.ButtonColorDown = Color.Black;
            this.btnSaveScreenShot.ButtonColorUp = Color.Black;
            this.btnSaveScreenShot.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnSaveScreenShot.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSaveScreenShot.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSaveScreenShot.ButtonImageOff = ((System.Drawing.Image)(Properties.Resources._253_Tube_Camera_BG2));
            this.btnSaveScreenShot.ButtonImageOn = ((System.Drawing.Image)(Properties.Resources._253_Tube_Camera_BG2));
            this.btnSaveScreenShot.ButtonOn = false;
            this.btnSaveScreenShot.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RECTANGLE;
            this.btnSaveScreenShot.ButtonToggleMode = false;
            this.btnSaveScreenShot.DrawIndividualCorners = false;
            this.btnSaveScreenShot.EnableImage = true;
            this.btnSaveScreenShot.EnableShadow = true;
            this.btnSaveScreenShot.EnableText = false;
            this.btnSaveScreenShot.ImageCentered = true;
            this.btnSaveScreenShot.ImageOffsetX = -1;
            this.btnSaveScreenShot.Location = new System.Drawing.Point(128, 35);
            this.btnSaveScreenShot.Name = "btnSaveScreenShot";
            this.btnSaveScreenShot.SetParent = this.roundPanel11;
            this.btnSaveScreenShot.ShadowColor = Color.Black;
            this.btnSaveScreenShot.ShadowThickness = 3;
            this.btnSaveScreenShot.Size = new System.Drawing.Size(52, 52);
            this.btnSaveScreenShot.TabIndex = 18;
            this.btnSaveScreenShot.TextColorDown = Color.White;
            this.btnSaveScreenShot.TextColorUp = Color.White;
            this.btnSaveScreenShot.TextDown = "Button On";
            this.btnSaveScreenShot.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnSaveScreenShot.TextOffsetX = 0;
            this.btnSaveScreenShot.TextUp = "Button Off";
            toolTip.SetToolTip(this.btnSaveScreenShot, "Will make a screen shot of the current scanning template for documentation");
            this.btnSaveScreenShot.TransparentColor = Color.Magenta;
            this.btnSaveScreenShot.Click += OnLoadSaveClick;
            // 
            // roundPanel11
            // 
            this.roundPanel11.BackColor = System.Drawing.Color.Gray;
            this.roundPanel11.BorderColor = System.Drawing.Color.Black;
            this.roundPanel11.Controls.Add(this.btnSaveScreenShot);
            this.roundPanel11.Controls.Add(this.label43);
            this.roundPanel11.Controls.Add(this.btnLoadTemplate);
            this.roundPanel11.Controls.Add(this.btnPrintTemplate);
            this.roundPanel11.CornerRadius = 5;
            this.roundPanel11.CornerRadiusLowerLeft = 11;
            this.roundPanel11.CornerRadiusLowerRight = 11;
            this.roundPanel11.CornerRadiusUpperLeft = 11;
            this.roundPanel11.CornerRadiusUpperRight = 11;
            this.roundPanel11.DrawIndividualCorners = false;
            this.roundPanel11.EnableShadow = true;
            this.roundPanel11.Location = new System.Drawing.Point(559, 115);
            this.roundPanel11.Name = "roundPanel11";
            this.roundPanel11.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel11.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel11.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel11.ShadowColor = Color.Black;
            this.roundPanel11.ShadowThickness = 3;
            this.roundPanel11.Size = new System.Drawing.Size(302, 100);
            this.roundPanel11.TabIndex = 59;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label43.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label43.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label43.Location = new System.Drawing.Point(12, 8);
            this.label43.Name = "label43";
            this.label43.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label43.Size = new System.Drawing.Size(76, 13);
            this.label43.TabIndex = 48;
            this.label43.Text = "Load and Print";
            // 
            // btnLoadTemplate
            // 
            this.btnLoadTemplate.AutoScrollMargin = new Size(0, 0);
            this.btnLoadTemplate.AutoScrollMinSize = new Size(0, 0);
            this.btnLoadTemplate.BackColor = Color.Transparent;
            this.btnLoadTemplate.BorderColorDown = Color.White;
            this.btnLoadTemplate.BorderColorUp = Color.White;
            this.btnLoadTemplate.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLACK;
            this.btnLoadTemplate.ButtonColorDown = Color.Black;
            this.btnLoadTemplate.ButtonColorUp = Color.Black;
            this.btnLoadTemplate.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLoadTemplate.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLoadTemplate.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLoadTemplate.ButtonImageOff = ((System.Drawing.Image)(Properties.Resources.RenvaVel_18));
            this.btnLoadTemplate.ButtonImageOn = ((System.Drawing.Image)(Properties.Resources.RenvaVel_18));
            this.btnLoadTemplate.ButtonOn = false;
            this.btnLoadTemplate.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RECTANGLE;
            this.btnLoadTemplate.ButtonToggleMode = false;
            this.btnLoadTemplate.DrawIndividualCorners = false;
            this.btnLoadTemplate.EnableImage = true;
            this.btnLoadTemplate.EnableShadow = true;
            this.btnLoadTemplate.EnableText = false;
            this.btnLoadTemplate.ImageCentered = true;
            this.btnLoadTemplate.ImageOffsetX = -1;
            this.btnLoadTemplate.Location = new System.Drawing.Point(76, 35);
            this.btnLoadTemplate.Name = "btnLoadTemplate";
            this.btnLoadTemplate.SetParent = this.roundPanel11;
            this.btnLoadTemplate.ShadowColor = Color.Black;
            this.btnLoadTemplate.ShadowThickness = 3;
            this.btnLoadTemplate.Size = new System.Drawing.Size(52, 52);
            this.btnLoadTemplate.TabIndex = 12;
            this.btnLoadTemplate.TextColorDown = Color.White;
            this.btnLoadTemplate.TextColorUp = Color.White;
            this.btnLoadTemplate.TextDown = "Button On";
            this.btnLoadTemplate.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLoadTemplate.TextOffsetX = 0;
            this.btnLoadTemplate.TextUp = "Button Off";
            toolTip.SetToolTip(this.btnLoadTemplate, "Will load an existing scanning template");
            this.btnLoadTemplate.TransparentColor = Color.Magenta;
            this.btnLoadTemplate.Click += OnLoadSaveClick;
            // 
            // btnPrintTemplate
            // 
            this.btnPrintTemplate.AutoScrollMargin = new Size(0, 0);
            this.btnPrintTemplate.AutoScrollMinSize = new Size(0, 0);
            this.btnPrintTemplate.BackColor = Color.Transparent;
            this.btnPrintTemplate.BorderColorDown = Color.White;
            this.btnPrintTemplate.BorderColorUp = Color.White;
            this.btnPrintTemplate.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLACK;
            this.btnPrintTemplate.ButtonColorDown = Color.Black;
            this.btnPrintTemplate.ButtonColorUp = Color.Black;
            this.btnPrintTemplate.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnPrintTemplate.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnPrintTemplate.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnPrintTemplate.ButtonImageOff = ((System.Drawing.Image)(Properties.Resources.RenvaVel_19));
            this.btnPrintTemplate.ButtonImageOn = ((System.Drawing.Image)(Properties.Resources.RenvaVel_19));
            this.btnPrintTemplate.ButtonOn = false;
            this.btnPrintTemplate.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_RIGHT;
            this.btnPrintTemplate.ButtonToggleMode = false;
            this.btnPrintTemplate.CornerRadius = 11;
            this.btnPrintTemplate.CornerRadiusLowerRight = 3;
            this.btnPrintTemplate.CornerRadiusUpperRight = 3;
            this.btnPrintTemplate.DrawIndividualCorners = true;
            this.btnPrintTemplate.EnableImage = true;
            this.btnPrintTemplate.EnableShadow = true;
            this.btnPrintTemplate.EnableText = false;
            this.btnPrintTemplate.ImageCentered = true;
            this.btnPrintTemplate.ImageOffsetX = -1;
            this.btnPrintTemplate.Location = new System.Drawing.Point(180, 35);
            this.btnPrintTemplate.Name = "btnPrintTemplate";
            this.btnPrintTemplate.SetParent = this.roundPanel11;
            this.btnPrintTemplate.ShadowColor = Color.Black;
            this.btnPrintTemplate.ShadowThickness = 3;
            this.btnPrintTemplate.Size = new System.Drawing.Size(52, 52);
            this.btnPrintTemplate.TabIndex = 16;
            this.btnPrintTemplate.TextColorDown = Color.White;
            this.btnPrintTemplate.TextColorUp = Color.White;
            this.btnPrintTemplate.TextDown = "Button On";
            this.btnPrintTemplate.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnPrintTemplate.TextOffsetX = 0;
            this.btnPrintTemplate.TextUp = "Button Off";
            toolTip.SetToolTip(this.btnPrintTemplate, "Will print the current scanning template for documentation");
            this.btnPrintTemplate.TransparentColor = Color.Magenta;
            this.btnPrintTemplate.Click += OnLoadSaveClick;
            // 
            // btnEnableAF
            // 
            this.btnEnableAF.AutoScrollMargin = new Size(0, 0);
            this.btnEnableAF.AutoScrollMinSize = new Size(0, 0);
            this.btnEnableAF.BackColor = Color.Transparent;
            this.btnEnableAF.BorderColorDown = Color.White;
            this.btnEnableAF.BorderColorUp = Color.White;
            this.btnEnableAF.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLACK;
            this.btnEnableAF.ButtonColorDown = Color.Black;
            this.btnEnableAF.ButtonColorUp = Color.Black;
            this.btnEnableAF.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnEnableAF.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnEnableAF.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnEnableAF.ButtonImageOff = ((System.Drawing.Image)(Properties.Resources.RenvaVel_22AFOff));
            this.btnEnableAF.ButtonImageOn = ((System.Drawing.Image)(Properties.Resources.RenvaVel_22AFOn));
            this.btnEnableAF.ButtonOn = false;
            this.btnEnableAF.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RECTANGLE;
            this.btnEnableAF.ButtonToggleMode = true;
            this.btnEnableAF.DrawIndividualCorners = false;
            this.btnEnableAF.EnableImage = true;
            this.btnEnableAF.EnableShadow = true;
            this.btnEnableAF.EnableText = false;
            this.btnEnableAF.ImageCentered = true;
            this.btnEnableAF.ImageOffsetX = -1;
            this.btnEnableAF.Location = new System.Drawing.Point(128, 34);
            this.btnEnableAF.Name = "btnEnableAF";
            this.btnEnableAF.SetParent = this.roundPanel5;
            this.btnEnableAF.ShadowColor = Color.Black;
            this.btnEnableAF.ShadowThickness = 3;
            this.btnEnableAF.Size = new System.Drawing.Size(52, 52);
            this.btnEnableAF.TabIndex = 18;
            this.btnEnableAF.TextColorDown = Color.White;
            this.btnEnableAF.TextColorUp = Color.White;
            this.btnEnableAF.TextDown = "Button On";
            this.btnEnableAF.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnEnableAF.TextOffsetX = 0;
            this.btnEnableAF.TextUp = "Button Off";
            toolTip.SetToolTip(this.btnEnableAF, "Will activate the autofocus measurement point mask");
            this.btnEnableAF.TransparentColor = Color.Magenta;
            this.btnEnableAF.Click += OnDesignMode;
            // 
            // roundPanel5
            // 
            this.roundPanel5.BackColor = System.Drawing.Color.Gray;
            this.roundPanel5.BorderColor = System.Drawing.Color.Black;
            this.roundPanel5.Controls.Add(this.btnEnableAF);
            this.roundPanel5.Controls.Add(this.label42);
            this.roundPanel5.Controls.Add(this.btnFlipWellText);
            this.roundPanel5.Controls.Add(this.btnEnableRubberBand);
            this.roundPanel5.CornerRadius = 5;
            this.roundPanel5.CornerRadiusLowerLeft = 11;
            this.roundPanel5.CornerRadiusLowerRight = 11;
            this.roundPanel5.CornerRadiusUpperLeft = 11;
            this.roundPanel5.CornerRadiusUpperRight = 11;
            this.roundPanel5.DrawIndividualCorners = false;
            this.roundPanel5.EnableShadow = true;
            this.roundPanel5.Location = new System.Drawing.Point(559, 9);
            this.roundPanel5.Name = "roundPanel5";
            this.roundPanel5.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel5.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel5.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel5.ShadowColor = Color.Black;
            this.roundPanel5.ShadowThickness = 3;
            this.roundPanel5.Size = new System.Drawing.Size(302, 101);
            this.roundPanel5.TabIndex = 56;
            //
            // label42
            //
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label42.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label42.Location = new System.Drawing.Point(12, 8);
            this.label42.Name = "label42";
            this.label42.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label42.Size = new System.Drawing.Size(70, 13);
            this.label42.TabIndex = 48;
            this.label42.Text = "Design Mode";
            // 
            // btnFlipWellText
            // 
            this.btnFlipWellText.AutoScrollMargin = new Size(0, 0);
            this.btnFlipWellText.AutoScrollMinSize = new Size(0, 0);
            this.btnFlipWellText.BackColor = Color.Transparent;
            this.btnFlipWellText.BorderColorDown = Color.White;
            this.btnFlipWellText.BorderColorUp = Color.White;
            this.btnFlipWellText.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLACK;
            this.btnFlipWellText.ButtonColorDown = Color.Black;
            this.btnFlipWellText.ButtonColorUp = Color.Black;
            this.btnFlipWellText.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnFlipWellText.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnFlipWellText.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnFlipWellText.ButtonImageOff = ((System.Drawing.Image)(Properties.Resources.TextOrientation2));
            this.btnFlipWellText.ButtonImageOn = ((System.Drawing.Image)(Properties.Resources.TextOrientation));
            this.btnFlipWellText.ButtonOn = false;
            this.btnFlipWellText.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_RIGHT;
            this.btnFlipWellText.ButtonToggleMode = true;
            this.btnFlipWellText.CornerRadius = 11;
            this.btnFlipWellText.CornerRadiusLowerRight = 3;
            this.btnFlipWellText.CornerRadiusUpperRight = 3;
            this.btnFlipWellText.DrawIndividualCorners = true;
            this.btnFlipWellText.EnableImage = true;
            this.btnFlipWellText.EnableShadow = true;
            this.btnFlipWellText.EnableText = false;
            this.btnFlipWellText.ImageCentered = true;
            this.btnFlipWellText.ImageOffsetX = -1;
            this.btnFlipWellText.Location = new System.Drawing.Point(180, 34);
            this.btnFlipWellText.Name = "btnFlipWellText";
            this.btnFlipWellText.SetParent = this.roundPanel5;
            this.btnFlipWellText.ShadowColor = Color.Black;
            this.btnFlipWellText.ShadowThickness = 3;
            this.btnFlipWellText.Size = new System.Drawing.Size(52, 52);
            this.btnFlipWellText.TabIndex = 16;
            this.btnFlipWellText.TextColorDown = Color.White;
            this.btnFlipWellText.TextColorUp = Color.White;
            this.btnFlipWellText.TextDown = "Button On";
            this.btnFlipWellText.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnFlipWellText.TextOffsetX = 0;
            this.btnFlipWellText.TextUp = "Button Off";
            toolTip.SetToolTip(this.btnFlipWellText, "Will toggle the well plate description characters and numbers (X Well Description = A,B, C ... or 1, 2 , 3)");
            this.btnFlipWellText.TransparentColor = Color.Magenta;
            this.btnFlipWellText.Click += OnDesignMode;
            // 
            // btnEnableRubberBand
            // 
            this.btnEnableRubberBand.AutoScrollMargin = new Size(0, 0);
            this.btnEnableRubberBand.AutoScrollMinSize = new Size(0, 0);
            this.btnEnableRubberBand.BackColor = Color.Transparent;
            this.btnEnableRubberBand.BorderColorDown = Color.White;
            this.btnEnableRubberBand.BorderColorUp = Color.White;
            this.btnEnableRubberBand.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLACK;
            this.btnEnableRubberBand.ButtonColorDown = Color.Black;
            this.btnEnableRubberBand.ButtonColorUp = Color.Black;
            this.btnEnableRubberBand.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnEnableRubberBand.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnEnableRubberBand.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnEnableRubberBand.ButtonImageOff = ((System.Drawing.Image)(Properties.Resources.SelectRange));
            this.btnEnableRubberBand.ButtonImageOn = ((System.Drawing.Image)(Properties.Resources.Stage));
            this.btnEnableRubberBand.ButtonOn = false;
            this.btnEnableRubberBand.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_LEFT;
            this.btnEnableRubberBand.ButtonToggleMode = true;
            this.btnEnableRubberBand.CornerRadius = 11;
            this.btnEnableRubberBand.CornerRadiusLowerLeft = 3;
            this.btnEnableRubberBand.CornerRadiusUpperLeft = 3;
            this.btnEnableRubberBand.DrawIndividualCorners = true;
            this.btnEnableRubberBand.EnableImage = true;
            this.btnEnableRubberBand.EnableShadow = true;
            this.btnEnableRubberBand.EnableText = false;
            this.btnEnableRubberBand.ImageCentered = true;
            this.btnEnableRubberBand.ImageOffsetX = -1;
            this.btnEnableRubberBand.Location = new System.Drawing.Point(76, 34);
            this.btnEnableRubberBand.Name = "btnEnableRubberBand";
            this.btnEnableRubberBand.SetParent = this.roundPanel5;
            this.btnEnableRubberBand.ShadowColor = Color.Black;
            this.btnEnableRubberBand.ShadowThickness = 3;
            this.btnEnableRubberBand.Size = new System.Drawing.Size(52, 52);
            this.btnEnableRubberBand.TabIndex = 13;
            this.btnEnableRubberBand.TextColorDown = Color.White;
            this.btnEnableRubberBand.TextColorUp = Color.White;
            this.btnEnableRubberBand.TextDown = "Button On";
            this.btnEnableRubberBand.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnEnableRubberBand.TextOffsetX = 0;
            this.btnEnableRubberBand.TextUp = "Button Off";
            toolTip.SetToolTip(this.btnEnableRubberBand, "Will toggle between the scan field selection mode and the scan field stage mode");
            this.btnEnableRubberBand.TransparentColor = Color.Magenta;
            this.btnEnableRubberBand.Click += OnDesignMode;
            // 
            // btnWellPlate1
            // 
            this.btnWellPlate1.AutoScrollMargin = new Size(0, 0);
            this.btnWellPlate1.AutoScrollMinSize = new Size(0, 0);
            this.btnWellPlate1.BackColor = Color.Transparent;
            this.btnWellPlate1.BorderColorDown = Color.White;
            this.btnWellPlate1.BorderColorUp = Color.White;
            this.btnWellPlate1.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLACK;
            this.btnWellPlate1.ButtonColorDown = Color.Black;
            this.btnWellPlate1.ButtonColorUp = Color.Black;
            this.btnWellPlate1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnWellPlate1.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnWellPlate1.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnWellPlate1.ButtonImageOff = ((System.Drawing.Image)(Properties.Resources.Wellplate1));
            this.btnWellPlate1.ButtonImageOn = ((System.Drawing.Image)(Properties.Resources.Wellplate1));
            this.btnWellPlate1.ButtonOn = false;
            this.btnWellPlate1.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_RIGHT;
            this.btnWellPlate1.ButtonToggleMode = true;
            this.btnWellPlate1.CornerRadius = 11;
            this.btnWellPlate1.CornerRadiusLowerRight = 3;
            this.btnWellPlate1.CornerRadiusUpperRight = 3;
            this.btnWellPlate1.DrawIndividualCorners = true;
            this.btnWellPlate1.EnableImage = true;
            this.btnWellPlate1.EnableShadow = true;
            this.btnWellPlate1.EnableText = false;
            this.btnWellPlate1.ImageCentered = true;
            this.btnWellPlate1.ImageOffsetX = -1;
            this.btnWellPlate1.Location = new System.Drawing.Point(117, 30);
            this.btnWellPlate1.Name = "btnWellPlate1";
            this.btnWellPlate1.SetParent = this.templateSelectPanel;
            this.btnWellPlate1.ShadowColor = Color.Black;
            this.btnWellPlate1.ShadowThickness = 3;
            this.btnWellPlate1.Size = new System.Drawing.Size(52, 52);
            this.btnWellPlate1.TabIndex = 16;
            this.btnWellPlate1.TextColorDown = Color.White;
            this.btnWellPlate1.TextColorUp = Color.White;
            this.btnWellPlate1.TextDown = "Button On";
            this.btnWellPlate1.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnWellPlate1.TextOffsetX = 0;
            this.btnWellPlate1.TextUp = "Button Off";
            toolTip.SetToolTip(this.btnWellPlate1, "A pre-defined scanning template for (Alrinor released(!)) wellplates with 1 well.");
            this.btnWellPlate1.TransparentColor = Color.Magenta;
            this.btnWellPlate1.Click += OnWellPlateSelect;
            // 
            // templateSelectPanel
            // 
            this.templateSelectPanel.BackColor = System.Drawing.Color.Gray;
            this.templateSelectPanel.BorderColor = System.Drawing.Color.Black;
            this.templateSelectPanel.Controls.Add(this.btnWellPlate1);
            this.templateSelectPanel.Controls.Add(this.label29);
            this.templateSelectPanel.Controls.Add(this.label2);
            this.templateSelectPanel.Controls.Add(this.btnLabTEK1);
            this.templateSelectPanel.Controls.Add(this.label1);
            this.templateSelectPanel.CornerRadius = 5;
            this.templateSelectPanel.CornerRadiusLowerLeft = 11;
            this.templateSelectPanel.CornerRadiusLowerRight = 11;
            this.templateSelectPanel.CornerRadiusUpperLeft = 11;
            this.templateSelectPanel.CornerRadiusUpperRight = 11;
            this.templateSelectPanel.DrawIndividualCorners = false;
            this.templateSelectPanel.EnableShadow = true;
            this.templateSelectPanel.Location = new System.Drawing.Point(11, 9);
            this.templateSelectPanel.Name = "templateSelectPanel";
            this.templateSelectPanel.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.templateSelectPanel.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.templateSelectPanel.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.templateSelectPanel.ShadowColor = Color.Black;
            this.templateSelectPanel.ShadowThickness = 3;
            this.templateSelectPanel.Size = new System.Drawing.Size(291, 206);
            this.templateSelectPanel.TabIndex = 57;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label29.Location = new System.Drawing.Point(9, 8);
            this.label29.Name = "label29";
            this.label29.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label29.Size = new System.Drawing.Size(113, 13);
            this.label29.TabIndex = 47;
            this.label29.Text = "Pre-defined Templates";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label2.Location = new System.Drawing.Point(72, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(141, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "------- LabTEK Template -------";
            // 
            // btnLabTEK1
            // 
            this.btnLabTEK1.AutoScrollMargin = new Size(0, 0);
            this.btnLabTEK1.AutoScrollMinSize = new Size(0, 0);
            this.btnLabTEK1.BackColor = Color.Transparent;
            this.btnLabTEK1.BorderColorDown = Color.White;
            this.btnLabTEK1.BorderColorUp = Color.White;
            this.btnLabTEK1.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLACK;
            this.btnLabTEK1.ButtonColorDown = Color.Black;
            this.btnLabTEK1.ButtonColorUp = Color.Black;
            this.btnLabTEK1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLabTEK1.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLabTEK1.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLabTEK1.ButtonImageOff = ((System.Drawing.Image)(Properties.Resources.LabTEK1));
            this.btnLabTEK1.ButtonImageOn = ((System.Drawing.Image)(Properties.Resources.LabTEK1));
            this.btnLabTEK1.ButtonOn = false;
            this.btnLabTEK1.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_RIGHT;
            this.btnLabTEK1.ButtonToggleMode = true;
            this.btnLabTEK1.CornerRadius = 11;
            this.btnLabTEK1.CornerRadiusLowerRight = 3;
            this.btnLabTEK1.CornerRadiusUpperRight = 3;
            this.btnLabTEK1.DrawIndividualCorners = true;
            this.btnLabTEK1.EnableImage = true;
            this.btnLabTEK1.EnableShadow = true;
            this.btnLabTEK1.EnableText = false;
            this.btnLabTEK1.ImageCentered = true;
            this.btnLabTEK1.ImageOffsetX = -1;
            this.btnLabTEK1.Location = new System.Drawing.Point(117, 139);
            this.btnLabTEK1.Name = "btnLabTEK1";
            this.btnLabTEK1.SetParent = this.templateSelectPanel;
            this.btnLabTEK1.ShadowColor = Color.Black;
            this.btnLabTEK1.ShadowThickness = 3;
            this.btnLabTEK1.Size = new System.Drawing.Size(52, 52);
            this.btnLabTEK1.TabIndex = 15;
            this.btnLabTEK1.TextColorDown = Color.White;
            this.btnLabTEK1.TextColorUp = Color.White;
            this.btnLabTEK1.TextDown = "Button On";
            this.btnLabTEK1.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLabTEK1.TextOffsetX = 0;
            this.btnLabTEK1.TextUp = "Button Off";
            toolTip.SetToolTip(this.btnLabTEK1, "A pre-defined scanning template for LabTEK slides with 1 chamber");
            this.btnLabTEK1.TransparentColor = Color.Magenta;
            this.btnLabTEK1.Click += OnWellPlateSelect;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label1.Location = new System.Drawing.Point(78, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "------- Basis Template -------";
            // 
            // btnLive
            // 
            this.btnLive.AutoScrollMargin = new Size(0, 0);
            this.btnLive.AutoScrollMinSize = new Size(0, 0);
            this.btnLive.BackColor = Color.Transparent;
            this.btnLive.BorderColorDown = Color.White;
            this.btnLive.BorderColorUp = Color.White;
            this.btnLive.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLACK;
            this.btnLive.ButtonColorDown = Color.Black;
            this.btnLive.ButtonColorUp = Color.Black;
            this.btnLive.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLive.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLive.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLive.ButtonImageOff = ((System.Drawing.Image)(Properties.Resources.StepCenterX));
            this.btnLive.ButtonImageOn = ((System.Drawing.Image)(Properties.Resources.StepCenterX5));
            this.btnLive.ButtonOn = false;
            this.btnLive.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_RECTANGLE;
            this.btnLive.ButtonToggleMode = true;
            this.btnLive.CornerRadius = 3;
            this.btnLive.CornerRadiusLowerLeft = 11;
            this.btnLive.CornerRadiusLowerRight = 11;
            this.btnLive.CornerRadiusUpperLeft = 11;
            this.btnLive.CornerRadiusUpperRight = 11;
            this.btnLive.DrawIndividualCorners = false;
            this.btnLive.EnableImage = true;
            this.btnLive.EnableShadow = true;
            this.btnLive.EnableText = false;
            this.btnLive.ImageCentered = true;
            this.btnLive.ImageOffsetX = -1;
            this.btnLive.Location = new System.Drawing.Point(92, 732);
            this.btnLive.Name = "btnLive";
            this.btnLive.SetParent = this.experimentPanel1;
            this.btnLive.ShadowColor = Color.Black;
            this.btnLive.ShadowThickness = 3;
            this.btnLive.Size = new System.Drawing.Size(128, 32);
            this.btnLive.TabIndex = 16;
            this.btnLive.TextColorDown = Color.White;
            this.btnLive.TextColorUp = Color.White;
            this.btnLive.TextDown = "Button On";
            this.btnLive.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLive.TextOffsetX = 0;
            this.btnLive.TextUp = "Button Off";
            toolTip.SetToolTip(this.btnLive, "Start the Live Scan Mode");
            this.btnLive.TransparentColor = Color.Magenta;
            this.btnLive.Click += OnBtnLive;
            // 
            // experimentPanel1
            // 
            this.experimentPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.experimentPanel1.BorderColor = System.Drawing.Color.Black;
            this.experimentPanel1.Controls.Add(this.btnLive);
            this.experimentPanel1.Controls.Add(this.countOfLoopsPanel);
            this.experimentPanel1.Controls.Add(this.roundPanel4);
            this.experimentPanel1.Controls.Add(this.label14);
            this.experimentPanel1.CornerRadius = 11;
            this.experimentPanel1.CornerRadiusLowerLeft = 11;
            this.experimentPanel1.CornerRadiusLowerRight = 11;
            this.experimentPanel1.CornerRadiusUpperLeft = 11;
            this.experimentPanel1.CornerRadiusUpperRight = 11;
            this.experimentPanel1.DrawIndividualCorners = false;
            this.experimentPanel1.EnableShadow = true;
            this.experimentPanel1.Location = new System.Drawing.Point(886, 5);
            this.experimentPanel1.Name = "experimentPanel1";
            this.experimentPanel1.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.experimentPanel1.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.experimentPanel1.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.experimentPanel1.ShadowColor = Color.Black;
            this.experimentPanel1.ShadowThickness = 2;
            this.experimentPanel1.Size = new System.Drawing.Size(310, 792);
            this.experimentPanel1.TabIndex = 2;
            // 
            // countOfLoopsPanel
            // 
            this.countOfLoopsPanel.BackColor = System.Drawing.Color.Gray;
            this.countOfLoopsPanel.BorderColor = System.Drawing.Color.Black;
            this.countOfLoopsPanel.Controls.Add(this.label44);
            this.countOfLoopsPanel.Controls.Add(this.label37);
            this.countOfLoopsPanel.Controls.Add(this.numTimeRepeatM);
            this.countOfLoopsPanel.Controls.Add(this.numTimeRepeatH);
            this.countOfLoopsPanel.Controls.Add(this.numTimeRepeatS);
            this.countOfLoopsPanel.Controls.Add(this.numCountLoops);
            this.countOfLoopsPanel.Controls.Add(this.label16);
            this.countOfLoopsPanel.Controls.Add(this.label17);
            this.countOfLoopsPanel.Controls.Add(this.label18);
            this.countOfLoopsPanel.Controls.Add(this.label20);
            this.countOfLoopsPanel.CornerRadius = 5;
            this.countOfLoopsPanel.CornerRadiusLowerLeft = 11;
            this.countOfLoopsPanel.CornerRadiusLowerRight = 11;
            this.countOfLoopsPanel.CornerRadiusUpperLeft = 11;
            this.countOfLoopsPanel.CornerRadiusUpperRight = 11;
            this.countOfLoopsPanel.DrawIndividualCorners = false;
            this.countOfLoopsPanel.EnableShadow = true;
            this.countOfLoopsPanel.Location = new System.Drawing.Point(4, 219);
            this.countOfLoopsPanel.Name = "countOfLoopsPanel";
            this.countOfLoopsPanel.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.countOfLoopsPanel.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.countOfLoopsPanel.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.countOfLoopsPanel.ShadowColor = Color.Black;
            this.countOfLoopsPanel.ShadowThickness = 3;
            this.countOfLoopsPanel.Size = new System.Drawing.Size(300, 97);
            this.countOfLoopsPanel.TabIndex = 57;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.BackColor = System.Drawing.Color.Transparent;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label44.Location = new System.Drawing.Point(196, 64);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(15, 13);
            this.label44.TabIndex = 47;
            this.label44.Text = "m";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label37.Location = new System.Drawing.Point(123, 65);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(13, 13);
            this.label37.TabIndex = 46;
            this.label37.Text = "h";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label16.Location = new System.Drawing.Point(3, 6);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(79, 13);
            this.label16.TabIndex = 38;
            this.label16.Text = "Count of Loops";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label17.Location = new System.Drawing.Point(3, 33);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 13);
            this.label17.TabIndex = 39;
            this.label17.Text = "Loop Count :";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label18.Location = new System.Drawing.Point(10, 65);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(61, 13);
            this.label18.TabIndex = 42;
            this.label18.Text = "Repeat all :";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label20.Location = new System.Drawing.Point(271, 64);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(12, 13);
            this.label20.TabIndex = 43;
            this.label20.Text = "s";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold | FontStyle.Underline);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(9, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(156, 16);
            this.label14.TabIndex = 10;
            this.label14.Text = "Experiment Adjustment";
            // 
            // btnLive3
            // 
            this.btnLive3.AutoScrollMargin = new Size(0, 0);
            this.btnLive3.AutoScrollMinSize = new Size(0, 0);
            this.btnLive3.BackColor = Color.Transparent;
            this.btnLive3.BorderColorDown = Color.White;
            this.btnLive3.BorderColorUp = Color.White;
            this.btnLive3.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLACK;
            this.btnLive3.ButtonColorDown = Color.Black;
            this.btnLive3.ButtonColorUp = Color.Black;
            this.btnLive3.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLive3.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLive3.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLive3.ButtonImageOff = ((System.Drawing.Image)(Properties.Resources.StepCenterX));
            this.btnLive3.ButtonImageOn = ((System.Drawing.Image)(Properties.Resources.StepCenterX5));
            this.btnLive3.ButtonOn = false;
            this.btnLive3.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_RIGHT;
            this.btnLive3.ButtonToggleMode = true;
            this.btnLive3.CornerRadius = 3;
            this.btnLive3.CornerRadiusLowerRight = 3;
            this.btnLive3.CornerRadiusUpperRight = 3;
            this.btnLive3.DrawIndividualCorners = true;
            this.btnLive3.EnableImage = true;
            this.btnLive3.EnableShadow = true;
            this.btnLive3.EnableText = false;
            this.btnLive3.ImageCentered = true;
            this.btnLive3.ImageOffsetX = -1;
            this.btnLive3.Location = new System.Drawing.Point(207, 732);
            this.btnLive3.Name = "btnLive3";
            this.btnLive3.SetParent = this.experimentPanel3;
            this.btnLive3.ShadowColor = Color.Black;
            this.btnLive3.ShadowThickness = 3;
            this.btnLive3.Size = new System.Drawing.Size(50, 34);
            this.btnLive3.TabIndex = 16;
            this.btnLive3.TextColorDown = Color.White;
            this.btnLive3.TextColorUp = Color.White;
            this.btnLive3.TextDown = "Button On";
            this.btnLive3.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLive3.TextOffsetX = 0;
            this.btnLive3.TextUp = "Button Off";
            toolTip.SetToolTip(this.btnLive3, "Start the Live Scan Mode");
            this.btnLive3.TransparentColor = Color.Magenta;
            this.btnLive3.Click += OnBtnLive;
            // 
            // experimentPanel3
            // 
            this.experimentPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.experimentPanel3.BorderColor = System.Drawing.Color.Black;
            this.experimentPanel3.Controls.Add(this.btnLive3);
            this.experimentPanel3.Controls.Add(this.btnStop2);
            this.experimentPanel3.Controls.Add(this.btnPause2);
            this.experimentPanel3.Controls.Add(this.btnStartCalibration);
            this.experimentPanel3.Controls.Add(this.label85);
            this.experimentPanel3.CornerRadius = 11;
            this.experimentPanel3.CornerRadiusLowerLeft = 11;
            this.experimentPanel3.CornerRadiusLowerRight = 11;
            this.experimentPanel3.CornerRadiusUpperLeft = 11;
            this.experimentPanel3.CornerRadiusUpperRight = 11;
            this.experimentPanel3.Cursor = System.Windows.Forms.Cursors.Default;
            this.experimentPanel3.DrawIndividualCorners = false;
            this.experimentPanel3.EnableShadow = true;
            this.experimentPanel3.Location = new System.Drawing.Point(886, 5);
            this.experimentPanel3.Name = "experimentPanel3";
            this.experimentPanel3.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.experimentPanel3.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.experimentPanel3.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.experimentPanel3.ShadowColor = Color.Black;
            this.experimentPanel3.ShadowThickness = 2;
            this.experimentPanel3.Size = new System.Drawing.Size(310, 792);
            this.experimentPanel3.TabIndex = 6;
            // 
            // btnStop2
            // 
            this.btnStop2.AutoScrollMargin = new Size(0, 0);
            this.btnStop2.AutoScrollMinSize = new Size(0, 0);
            this.btnStop2.BackColor = Color.Transparent;
            this.btnStop2.BorderColorDown = Color.White;
            this.btnStop2.BorderColorUp = Color.White;
            this.btnStop2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BLACK;
            this.btnStop2.ButtonColorDown = Color.Black;
            this.btnStop2.ButtonColorUp = Color.Black;
            this.btnStop2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnStop2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnStop2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnStop2.ButtonImageOff = ((System.Drawing.Image)(Properties.Resources.Stop2));
            this.btnStop2.ButtonImageOn = ((System.Drawing.Image)(Properties.Resources.StopActive));
            this.btnStop2.ButtonOn = false;
            this.btnStop2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_RIGHT;
            this.btnStop2.ButtonToggleMode = false;
            this.btnStop2.CornerRadius = 3;
            this.btnStop2.CornerRadiusLowerRight = 3;
            this.btnStop2.CornerRadiusUpperRight = 3;
            this.btnStop2.DrawIndividualCorners = true;
            this.btnStop2.Enabled = false;
            this.btnStop2.EnableImage = true;
            this.btnStop2.EnableShadow = true;
            this.btnStop2.EnableText = true;
            this.btnStop2.ImageCentered = true;
            this.btnStop2.ImageOffsetX = -9;
            this.btnStop2.Location = new System.Drawing.Point(157, 732);
            this.btnStop2.Name = "btnStop2";
            this.btnStop2.SetParent = this.experimentPanel3;
            this.btnStop2.ShadowColor = Color.Black;
            this.btnStop2.ShadowThickness = 3;
            this.btnStop2.Size = new System.Drawing.Size(50, 34);
            this.btnStop2.TabIndex = 16;
            this.btnStop2.TextColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnStop2.TextColorUp = Color.White;
            this.btnStop2.TextDown = "Cal.";
            this.btnStop2.TextFont = new System.Drawing.Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnStop2.TextOffsetX = 11;
            this.btnStop2.TextUp = "Cal.";
            toolTip.SetToolTip(this.btnStop2, "Will stop the current calibration scan process");
            this.btnStop2.TransparentColor = Color.Magenta;
            this.btnStop2.Click += OnStartStopPauseCalibration;
            // 
            // btnPause2
            // 
            this.btnPause2.AutoScrollMargin = new Size(0, 0);
            this.btnPause2.AutoScrollMinSize = new Size(0, 0);
        }

        #endregion

    }



    #endregion
}
