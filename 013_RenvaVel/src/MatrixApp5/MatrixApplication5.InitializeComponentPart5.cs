/*
 * Sets layout, ranges and defaults for the autofocus, drift, tracking, monitor and job-list
 * controls, and wires their events to shared handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Services;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using EvvaTra.Button;
using EvvaTra.Monitor;
namespace RenvaVel.MatrixApp5 {
	public partial class MatrixApplication5:UserControl {

        /// <summary>
        /// numAFOffset's minimum sets the decimal sign bit, so the offset ranges from -10000 to
        /// 10000.
        /// </summary>
        private void InitializeComponentPart5() {
            this.toolTip.SetToolTip(this.btnCornerPointAFScanFieldPattern, "Only the corner scan fields of each scan matrix in all wells will used to generate the focus map");
            this.btnCornerPointAFScanFieldPattern.TransparentColor = System.Drawing.Color.Magenta;
            this.btnCornerPointAFScanFieldPattern.Click += new System.EventHandler(this.OnFocusMapPattern);
            this.numAFOffset.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numAFOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numAFOffset.DecimalPlaces = 1;
            this.numAFOffset.ForeColor = System.Drawing.Color.White;
            this.numAFOffset.Location = new System.Drawing.Point(185, 52);
            this.numAFOffset.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numAFOffset.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.numAFOffset.Name = "numAFOffset";
            this.numAFOffset.Size = new System.Drawing.Size(76, 20);
            this.numAFOffset.TabIndex = 74;
            this.numAFOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numAFOffset, "The distance of the focus map in respect to the measured focus position");
            this.numAFOffset.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.numAFPointDesity.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numAFPointDesity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numAFPointDesity.ForeColor = System.Drawing.Color.White;
            this.numAFPointDesity.Location = new System.Drawing.Point(185, 127);
            this.numAFPointDesity.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numAFPointDesity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAFPointDesity.Name = "numAFPointDesity";
            this.numAFPointDesity.Size = new System.Drawing.Size(76, 20);
            this.numAFPointDesity.TabIndex = 44;
            this.numAFPointDesity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numAFPointDesity, "The density of the autofocus measurement points in the scan matrix. 2 = every second scan field will auto focussed");
            this.numAFPointDesity.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numAFPointDesity.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.numAFScanRange.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numAFScanRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numAFScanRange.DecimalPlaces = 1;
            this.numAFScanRange.ForeColor = System.Drawing.Color.White;
            this.numAFScanRange.Location = new System.Drawing.Point(185, 77);
            this.numAFScanRange.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numAFScanRange.Name = "numAFScanRange";
            this.numAFScanRange.Size = new System.Drawing.Size(76, 20);
            this.numAFScanRange.TabIndex = 59;
            this.numAFScanRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numAFScanRange, "The whole scan range in µm the autofocus procedure will try to find the autofocus");
            this.numAFScanRange.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numAFScanRange.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.numAFCountSlices.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numAFCountSlices.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numAFCountSlices.ForeColor = System.Drawing.Color.White;
            this.numAFCountSlices.Location = new System.Drawing.Point(185, 102);
            this.numAFCountSlices.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numAFCountSlices.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAFCountSlices.Name = "numAFCountSlices";
            this.numAFCountSlices.Size = new System.Drawing.Size(76, 20);
            this.numAFCountSlices.TabIndex = 57;
            this.numAFCountSlices.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numAFCountSlices, "The count of slices assigned into the autofocus scan range (the higher this value the precise the result)");
            this.numAFCountSlices.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numAFCountSlices.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.comboBoxAFJob.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.comboBoxAFJob.ForeColor = System.Drawing.Color.White;
            this.comboBoxAFJob.FormattingEnabled = true;
            this.comboBoxAFJob.Location = new System.Drawing.Point(138, 17);
            this.comboBoxAFJob.Name = "comboBoxAFJob";
            this.comboBoxAFJob.Size = new System.Drawing.Size(123, 21);
            this.comboBoxAFJob.TabIndex = 55;
            this.toolTip.SetToolTip(this.comboBoxAFJob, "This is the list of thought Autofocus Scan Jobs possible to use for this experiment");
            this.btnTestAutoFocus.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnTestAutoFocus.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnTestAutoFocus.BackColor = System.Drawing.Color.Transparent;
            this.btnTestAutoFocus.BorderColorDown = System.Drawing.Color.White;
            this.btnTestAutoFocus.BorderColorUp = System.Drawing.Color.White;
            this.btnTestAutoFocus.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_COLOR_GRAYOLET;
            this.btnTestAutoFocus.ButtonColorDown = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ButtonColorUp = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnTestAutoFocus.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnTestAutoFocus.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnTestAutoFocus.ButtonImageOff = null;
            this.btnTestAutoFocus.ButtonImageOn = null;
            this.btnTestAutoFocus.ButtonOn = false;
            this.btnTestAutoFocus.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_SHAPE_NORMAL;
            this.btnTestAutoFocus.ButtonToggleMode = false;
            this.btnTestAutoFocus.CornerRadius = 3;
            this.btnTestAutoFocus.CornerRadiusLowerLeft = 11;
            this.btnTestAutoFocus.CornerRadiusLowerRight = 11;
            this.btnTestAutoFocus.CornerRadiusUpperLeft = 11;
            this.btnTestAutoFocus.CornerRadiusUpperRight = 11;
            this.btnTestAutoFocus.DrawIndividualCorners = false;
            this.btnTestAutoFocus.EnableImage = false;
            this.btnTestAutoFocus.EnableShadow = true;
            this.btnTestAutoFocus.EnableText = true;
            this.btnTestAutoFocus.ImageCentered = true;
            this.btnTestAutoFocus.ImageOffsetX = -1;
            this.btnTestAutoFocus.Location = new System.Drawing.Point(3, 119);
            this.btnTestAutoFocus.Name = "btnTestAutoFocus";
            this.btnTestAutoFocus.SetParent = this.tabPage4;
            this.btnTestAutoFocus.ShadowColor = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ShadowThickness = 3;
            this.btnTestAutoFocus.Size = new System.Drawing.Size(49, 28);
            this.btnTestAutoFocus.TabIndex = 17;
            this.btnTestAutoFocus.TextColorDown = System.Drawing.Color.White;
            this.btnTestAutoFocus.TextColorUp = System.Drawing.Color.White;
            this.btnTestAutoFocus.TextDown = "Test";
            this.btnTestAutoFocus.TextFont = new System.Drawing.Font("Arial", 10f);
            this.btnTestAutoFocus.TextOffsetX = 2;
            this.btnTestAutoFocus.TextUp = "Test";
            this.toolTip.SetToolTip(this.btnTestAutoFocus, "Make a single test of the current autofocus settings on the current stage position");
            this.btnTestAutoFocus.TransparentColor = System.Drawing.Color.Magenta;
            this.btnTestAutoFocus.Click += new System.EventHandler(this.OnExperimentButtonClick);
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.tabPage4.Controls.Add(this.numAFOffset);
            this.tabPage4.Controls.Add(this.numAFPointDesity);
            this.tabPage4.Controls.Add(this.numAFScanRange);
            this.tabPage4.Controls.Add(this.numAFCountSlices);
            this.tabPage4.Controls.Add(this.comboBoxAFJob);
            this.tabPage4.Controls.Add(this.label58);
            this.tabPage4.Controls.Add(this.label32);
            this.tabPage4.Controls.Add(this.label57);
            this.tabPage4.Controls.Add(this.label56);
            this.tabPage4.Controls.Add(this.btnTestAutoFocus);
            this.tabPage4.Controls.Add(this.lbldz);
            this.tabPage4.Controls.Add(this.label54);
            this.tabPage4.ForeColor = System.Drawing.Color.Black;
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(268, 174);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "AF";
            this.label58.AutoSize = true;
            this.label58.BackColor = System.Drawing.Color.Transparent;
            this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label58.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label58.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label58.Location = new System.Drawing.Point(61, 20);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(80, 13);
            this.label58.TabIndex = 56;
            this.label58.Text = "Assign AF Job :";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label32.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label32.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label32.Location = new System.Drawing.Point(107, 54);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(78, 13);
            this.label32.TabIndex = 75;
            this.label32.Text = "dz Offset (µm) :";
            this.label57.AutoSize = true;
            this.label57.BackColor = System.Drawing.Color.Transparent;
            this.label57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label57.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label57.Location = new System.Drawing.Point(103, 104);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(82, 13);
            this.label57.TabIndex = 58;
            this.label57.Text = "Count of slices :";
            this.label56.AutoSize = true;
            this.label56.BackColor = System.Drawing.Color.Transparent;
            this.label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label56.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label56.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label56.Location = new System.Drawing.Point(89, 79);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(96, 13);
            this.label56.TabIndex = 60;
            this.label56.Text = "Scan Range (µm) :";
            this.lbldz.BackColor = System.Drawing.Color.Transparent;
            this.lbldz.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbldz.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.lbldz.Location = new System.Drawing.Point(186, 146);
            this.lbldz.Name = "lbldz";
            this.lbldz.Size = new System.Drawing.Size(75, 13);
            this.lbldz.TabIndex = 62;
            this.lbldz.Text = "dz = 0.5 µm";
            this.lbldz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label54.AutoSize = true;
            this.label54.BackColor = System.Drawing.Color.Transparent;
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label54.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label54.Location = new System.Drawing.Point(112, 129);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(73, 13);
            this.label54.TabIndex = 46;
            this.label54.Text = "Point density :";
            this.numDriftCompensationRepeatInterval.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.numDriftCompensationRepeatInterval.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numDriftCompensationRepeatInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDriftCompensationRepeatInterval.Enabled = false;
            this.numDriftCompensationRepeatInterval.ForeColor = System.Drawing.Color.White;
            this.numDriftCompensationRepeatInterval.Location = new System.Drawing.Point(208, 80);
            this.numDriftCompensationRepeatInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numDriftCompensationRepeatInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDriftCompensationRepeatInterval.Name = "numDriftCompensationRepeatInterval";
            this.numDriftCompensationRepeatInterval.Size = new System.Drawing.Size(42, 20);
            this.numDriftCompensationRepeatInterval.TabIndex = 49;
            this.numDriftCompensationRepeatInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numDriftCompensationRepeatInterval, "The count of cycles when the drift compensation will start ( 1 = every loop it will re-focus)");
            this.numDriftCompensationRepeatInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDriftCompensationRepeatInterval.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.btnSetDriftCompensationPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetDriftCompensationPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetDriftCompensationPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnSetDriftCompensationPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnSetDriftCompensationPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnSetDriftCompensationPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_COLOR_GRAYOLET;
            this.btnSetDriftCompensationPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetDriftCompensationPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetDriftCompensationPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetDriftCompensationPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnSetDriftCompensationPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnSetDriftCompensationPoint.ButtonImageOff = null;
            this.btnSetDriftCompensationPoint.ButtonImageOn = null;
            this.btnSetDriftCompensationPoint.ButtonOn = false;
            this.btnSetDriftCompensationPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_SHAPE_NORMAL;
            this.btnSetDriftCompensationPoint.ButtonToggleMode = false;
            this.btnSetDriftCompensationPoint.CornerRadius = 3;
            this.btnSetDriftCompensationPoint.CornerRadiusLowerLeft = 11;
            this.btnSetDriftCompensationPoint.CornerRadiusLowerRight = 11;
            this.btnSetDriftCompensationPoint.CornerRadiusUpperLeft = 11;
            this.btnSetDriftCompensationPoint.CornerRadiusUpperRight = 11;
            this.btnSetDriftCompensationPoint.DrawIndividualCorners = false;
            this.btnSetDriftCompensationPoint.Enabled = false;
            this.btnSetDriftCompensationPoint.EnableImage = false;
            this.btnSetDriftCompensationPoint.EnableShadow = true;
            this.btnSetDriftCompensationPoint.EnableText = true;
            this.btnSetDriftCompensationPoint.ImageCentered = true;
            this.btnSetDriftCompensationPoint.ImageOffsetX = -1;
            this.btnSetDriftCompensationPoint.Location = new System.Drawing.Point(18, 76);
            this.btnSetDriftCompensationPoint.Name = "btnSetDriftCompensationPoint";
            this.btnSetDriftCompensationPoint.SetParent = this.tabPage5;
            this.btnSetDriftCompensationPoint.ShadowColor = System.Drawing.Color.Black;
            this.btnSetDriftCompensationPoint.ShadowThickness = 3;
            this.btnSetDriftCompensationPoint.Size = new System.Drawing.Size(96, 28);
            this.btnSetDriftCompensationPoint.TabIndex = 17;
            this.btnSetDriftCompensationPoint.TextColorDown = System.Drawing.Color.White;
            this.btnSetDriftCompensationPoint.TextColorUp = System.Drawing.Color.White;
            this.btnSetDriftCompensationPoint.TextDown = "Set DC Point";
            this.btnSetDriftCompensationPoint.TextFont = new System.Drawing.Font("Arial", 10f);
            this.btnSetDriftCompensationPoint.TextOffsetX = 1;
            this.btnSetDriftCompensationPoint.TextUp = "Set DC Point";
            this.toolTip.SetToolTip(this.btnSetDriftCompensationPoint, "DC = Driftcompensation! Set the current scan field position to be use for the Drift Compensation");
            this.btnSetDriftCompensationPoint.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSetDriftCompensationPoint.Click += new System.EventHandler(this.OnBtnDriftCompensation);
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.tabPage5.Controls.Add(this.numDriftCompensationRepeatInterval);
            this.tabPage5.Controls.Add(this.btnSetDriftCompensationPoint);
            this.tabPage5.Controls.Add(this.label49);
            this.tabPage5.ForeColor = System.Drawing.Color.Black;
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(268, 174);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "Drift";
            this.label49.AutoSize = true;
            this.label49.BackColor = System.Drawing.Color.Transparent;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label49.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label49.Location = new System.Drawing.Point(123, 83);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(83, 13);
            this.label49.TabIndex = 50;
            this.label49.Text = "Repeat Interval:";
            this.label49.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.chkTrackRemoveBoundaryObjects.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.chkTrackRemoveBoundaryObjects.AutoSize = true;
            this.chkTrackRemoveBoundaryObjects.BackColor = System.Drawing.Color.Transparent;
            this.chkTrackRemoveBoundaryObjects.ForeColor = System.Drawing.Color.Black;
            this.chkTrackRemoveBoundaryObjects.Location = new System.Drawing.Point(63, 126);
            this.chkTrackRemoveBoundaryObjects.Name = "chkTrackRemoveBoundaryObjects";
            this.chkTrackRemoveBoundaryObjects.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkTrackRemoveBoundaryObjects.Size = new System.Drawing.Size(194, 17);
            this.chkTrackRemoveBoundaryObjects.TabIndex = 82;
            this.chkTrackRemoveBoundaryObjects.Text = "Remove boundary touching objects";
            this.toolTip.SetToolTip(this.chkTrackRemoveBoundaryObjects, "Image objects (cells etc.) will removed if touching the boundary of the image");
            this.chkTrackRemoveBoundaryObjects.UseVisualStyleBackColor = false;
            this.chkTrackRemoveBoundaryObjects.Click += new System.EventHandler(this.OnTrackRemoveBoundaryObjects);
            this.chkTrackRemoveSmallObjects.AutoSize = true;
            this.chkTrackRemoveSmallObjects.BackColor = System.Drawing.Color.Transparent;
            this.chkTrackRemoveSmallObjects.ForeColor = System.Drawing.Color.Black;
            this.chkTrackRemoveSmallObjects.Location = new System.Drawing.Point(128, 149);
            this.chkTrackRemoveSmallObjects.Name = "chkTrackRemoveSmallObjects";
            this.chkTrackRemoveSmallObjects.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkTrackRemoveSmallObjects.Size = new System.Drawing.Size(129, 17);
            this.chkTrackRemoveSmallObjects.TabIndex = 81;
            this.chkTrackRemoveSmallObjects.Text = "Remove small objects";
            this.toolTip.SetToolTip(this.chkTrackRemoveSmallObjects, "Small image objects will removed from the detection");
            this.chkTrackRemoveSmallObjects.UseVisualStyleBackColor = false;
            this.chkTrackRemoveSmallObjects.Click += new System.EventHandler(this.OnTrackRemoveSmallObjects);
            this.numTrackSmallObjects.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.numTrackSmallObjects.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTrackSmallObjects.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTrackSmallObjects.ForeColor = System.Drawing.Color.White;
            this.numTrackSmallObjects.Location = new System.Drawing.Point(181, 53);
            this.numTrackSmallObjects.Name = "numTrackSmallObjects";
            this.numTrackSmallObjects.Size = new System.Drawing.Size(76, 20);
            this.numTrackSmallObjects.TabIndex = 79;
            this.numTrackSmallObjects.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTrackSmallObjects, "The size of the small objects to remove (if object size <= value it will removed from detection)");
            this.numTrackSmallObjects.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numTrackSmallObjects.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.numTrackAdaptiveThreshold.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.numTrackAdaptiveThreshold.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTrackAdaptiveThreshold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTrackAdaptiveThreshold.ForeColor = System.Drawing.Color.White;
            this.numTrackAdaptiveThreshold.Location = new System.Drawing.Point(181, 79);
            this.numTrackAdaptiveThreshold.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numTrackAdaptiveThreshold.Name = "numTrackAdaptiveThreshold";
            this.numTrackAdaptiveThreshold.Size = new System.Drawing.Size(76, 20);
            this.numTrackAdaptiveThreshold.TabIndex = 77;
            this.numTrackAdaptiveThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTrackAdaptiveThreshold, "The The value for the adaptive threshold algorithm to detect the tracking object");
            this.numTrackAdaptiveThreshold.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numTrackAdaptiveThreshold.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.comboBoxTrackingJob.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.comboBoxTrackingJob.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.comboBoxTrackingJob.ForeColor = System.Drawing.Color.White;
            this.comboBoxTrackingJob.FormattingEnabled = true;
            this.comboBoxTrackingJob.Location = new System.Drawing.Point(134, 18);
            this.comboBoxTrackingJob.Name = "comboBoxTrackingJob";
            this.comboBoxTrackingJob.Size = new System.Drawing.Size(123, 21);
            this.comboBoxTrackingJob.TabIndex = 75;
            this.toolTip.SetToolTip(this.comboBoxTrackingJob, "This is the list of thought Scanning Jobs possible to use for tracking");
            this.monitor.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.monitor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.monitor.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.monitor.CAMLevel = EvvaTra.Monitor.CAMLEVEL.CAM_LEVEL_NORMAL;
            this.monitor.CanDoCAM = true;
            this.monitor.CurrentStatusBarMaximum = 1.0;
            this.monitor.CurrentStatusBarMinimum = 0.0;
            this.monitor.CurrentStatusBarShowPercent = false;
            this.monitor.CurrentStatusBarStatusText = "Field";
            this.monitor.CurrentStatusBarText = "Field 0 of 1";
            this.monitor.CurrentStatusBarTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.monitor.CurrentStatusBarValue = 0.0;
            this.monitor.CurrentStatusBarValueUnits = "";
            this.monitor.DescriptionCurrentField = "Current Field";
            this.monitor.DescriptionCurrentWell = "Current Well";
            this.monitor.DescriptionCurrentXPosition = "Current Stage X Position";
            this.monitor.DescriptionCurrentYPosition = "Current Stage Y Position";
            this.monitor.DescriptionCurrentZPosition = "Current Stage Z Position";
            this.monitor.DescriptionEstimatedRunTime = "Estimated Rest Time";
            this.monitor.DescriptionRunTimePerLoop = "Run Time last Loop";
            this.monitor.DescriptionScanJob = "Current Job";
            this.monitor.DescriptionScanStatus = "Scan Status";
            this.monitor.DescriptionSpaceOnDisc = "Space On Disc";
            this.monitor.DescriptionStartTimeOfScan = "Start Time of Scan";
            this.monitor.DescriptionTotalCountOfFields = "Total Count of Fields";
            this.monitor.DescriptionTotalCountOfImages = "Total Count of Scans";
            this.monitor.DescriptionTotalRunTime = "Total Run Time";
            this.monitor.DescriptiontTimeUntilNextScan = "Time until next loop";
            this.monitor.Location = new System.Drawing.Point(7, 5);
            this.monitor.LoopStatusBarMaximum = 1.0;
            this.monitor.LoopStatusBarMinimum = 0.0;
            this.monitor.LoopStatusBarShowPercent = false;
            this.monitor.LoopStatusBarStatusText = "Loop";
            this.monitor.LoopStatusBarText = "Loop 0 of 1";
            this.monitor.LoopStatusBarTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.monitor.LoopStatusBarValue = 0.0;
            this.monitor.LoopStatusBarValueUnits = "";
            this.monitor.MonitorUpdateEnabled = true;
            this.monitor.Name = "monitor";
            this.monitor.Size = new System.Drawing.Size(280, 376);
            this.monitor.TabIndex = 61;
            this.monitor.Title = "Monitor";
            this.monitor.TitleColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.monitor.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.monitor.TitleTextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip.SetToolTip(this.monitor, "This Monitor will keep you informed about the current scan status");
            this.monitor.ValueCurrentField = "[x, y] = [1, 2]";
            this.monitor.ValueCurrentWell = "[u, v] = [5, 3]";
            this.monitor.ValueCurrentXPosition = "0 µm";
            this.monitor.ValueCurrentYPosition = "0 µm";
            this.monitor.ValueCurrentZPosition = "0 µm";
            this.monitor.ValueEstimatedRunTime = "00d 00h 00m 00s";
            this.monitor.ValueRunTimePerLoop = "00h 00m 00s";
            this.monitor.ValueScanJob = "Job1";
            this.monitor.ValueScanStatus = "eIdle";
            this.monitor.ValueSpaceOnDisc = "0 GB";
            this.monitor.ValueStartTimeOfScan = "31.12.2009 | 00h 00m 00s";
            this.monitor.ValueTimeUntilNextScan = "00h 00m 00s";
            this.monitor.ValueTotalCountOfFields = "0 asigned / 0 total";
            this.monitor.ValueTotalCountOfImages = "0 / 0";
            this.monitor.ValueTotalRunTime = "00d 00h 00m 00s";
            this.monitor.WholeStatusBarMaximum = 1.0;
            this.monitor.WholeStatusBarMinimum = 0.0;
            this.monitor.WholeStatusBarShowPercent = true;
            this.monitor.WholeStatusBarStatusText = "Value";
            this.monitor.WholeStatusBarText = "0,0 % ";
            this.monitor.WholeStatusBarTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.monitor.WholeStatusBarValue = 0.0;
            this.monitor.WholeStatusBarValueUnits = "";
            this.btnLive2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLive2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLive2.BackColor = System.Drawing.Color.Transparent;
            this.btnLive2.BorderColorDown = System.Drawing.Color.White;
            this.btnLive2.BorderColorUp = System.Drawing.Color.White;
            this.btnLive2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_COLOR_GRAYOLET;
            this.btnLive2.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLive2.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLive2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLive2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnLive2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnLive2.ButtonImageOff = global::RenvaVel.Properties.Resources.StepCenterX;
            this.btnLive2.ButtonImageOn = global::RenvaVel.Properties.Resources.StepCenterX5;
            this.btnLive2.ButtonOn = false;
            this.btnLive2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_SHAPE_COMBINED;
            this.btnLive2.ButtonToggleMode = true;
            this.btnLive2.CornerRadius = 3;
            this.btnLive2.CornerRadiusLowerRight = 3;
            this.btnLive2.CornerRadiusUpperRight = 3;
            this.btnLive2.DrawIndividualCorners = true;
            this.btnLive2.EnableImage = true;
            this.btnLive2.EnableShadow = true;
            this.btnLive2.EnableText = false;
            this.btnLive2.ImageCentered = true;
            this.btnLive2.ImageOffsetX = -1;
            this.btnLive2.Location = new System.Drawing.Point(228, 732);
            this.btnLive2.Name = "btnLive2";
            this.btnLive2.SetParent = this.experimentPanel2;
            this.btnLive2.ShadowColor = System.Drawing.Color.Black;
            this.btnLive2.ShadowThickness = 3;
            this.btnLive2.Size = new System.Drawing.Size(50, 34);
            this.btnLive2.TabIndex = 16;
            this.btnLive2.TextColorDown = System.Drawing.Color.White;
            this.btnLive2.TextColorUp = System.Drawing.Color.White;
            this.btnLive2.TextDown = "Button On";
            this.btnLive2.TextFont = new System.Drawing.Font("Arial", 10f);
            this.btnLive2.TextOffsetX = 0;
            this.btnLive2.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnLive2, "Start the Live Scan Mode");
            this.btnLive2.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLive2.Click += new System.EventHandler(this.OnBtnLive);
            this.experimentPanel2.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.experimentPanel2.BorderColor = System.Drawing.Color.Black;
            this.experimentPanel2.Controls.Add(this.roundPanel8);
            this.experimentPanel2.Controls.Add(this.btnLive2);
            this.experimentPanel2.Controls.Add(this.roundPanel12);
            this.experimentPanel2.Controls.Add(this.btnStop);
            this.experimentPanel2.Controls.Add(this.btnPause);
            this.experimentPanel2.Controls.Add(this.btnStart);
            this.experimentPanel2.Controls.Add(this.label47);
            this.experimentPanel2.Controls.Add(this.btnCreateFocusMap);
            this.experimentPanel2.CornerRadius = 11;
            this.experimentPanel2.CornerRadiusLowerLeft = 11;
            this.experimentPanel2.CornerRadiusLowerRight = 11;
            this.experimentPanel2.CornerRadiusUpperLeft = 11;
            this.experimentPanel2.CornerRadiusUpperRight = 11;
            this.experimentPanel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.experimentPanel2.DrawIndividualCorners = false;
            this.experimentPanel2.EnableShadow = true;
            this.experimentPanel2.Location = new System.Drawing.Point(886, 5);
            this.experimentPanel2.Name = "experimentPanel2";
            this.experimentPanel2.PanelColor = System.Drawing.Color.FromArgb(127, 128, 128);
            this.experimentPanel2.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.experimentPanel2.PanelGradientColor = System.Drawing.Color.FromArgb(127, 128, 128);
            this.experimentPanel2.ShadowColor = System.Drawing.Color.Black;
            this.experimentPanel2.ShadowThickness = 2;
            this.experimentPanel2.Size = new System.Drawing.Size(310, 792);
            this.experimentPanel2.TabIndex = 2;
            this.roundPanel8.BackColor = System.Drawing.Color.Gray;
            this.roundPanel8.BorderColor = System.Drawing.Color.Black;
            this.roundPanel8.Controls.Add(this.monitor);
            this.roundPanel8.Controls.Add(this.lblCurrentStatus);
            this.roundPanel8.Controls.Add(this.lblCoutOfFramesAcquired);
            this.roundPanel8.Controls.Add(this.lblTotalCountOfFrames);
            this.roundPanel8.Controls.Add(this.lblCurrentYPosition);
            this.roundPanel8.Controls.Add(this.lblCurrentXPosition);
            this.roundPanel8.Controls.Add(this.lblCurrentLoop);
            this.roundPanel8.Controls.Add(this.lblCurrentJob);
            this.roundPanel8.Controls.Add(this.lblCurrentWell);
            this.roundPanel8.Controls.Add(this.lblCurrentField);
            this.roundPanel8.Controls.Add(this.lblStatus);
            this.roundPanel8.Controls.Add(this.label3);
            this.roundPanel8.Controls.Add(this.label6);
            this.roundPanel8.Controls.Add(this.label19);
            this.roundPanel8.Controls.Add(this.label28);
            this.roundPanel8.Controls.Add(this.label21);
            this.roundPanel8.Controls.Add(this.label22);
            this.roundPanel8.Controls.Add(this.label23);
            this.roundPanel8.Controls.Add(this.label24);
            this.roundPanel8.Controls.Add(this.label26);
            this.roundPanel8.Controls.Add(this.label27);
            this.roundPanel8.Controls.Add(this.label34);
            this.roundPanel8.Controls.Add(this.label35);
            this.roundPanel8.Controls.Add(this.label36);
            this.roundPanel8.CornerRadius = 5;
            this.roundPanel8.CornerRadiusLowerLeft = 11;
            this.roundPanel8.CornerRadiusLowerRight = 11;
            this.roundPanel8.CornerRadiusUpperLeft = 11;
            this.roundPanel8.CornerRadiusUpperRight = 11;
            this.roundPanel8.DrawIndividualCorners = false;
            this.roundPanel8.EnableShadow = true;
            this.roundPanel8.Location = new System.Drawing.Point(4, 322);
            this.roundPanel8.Name = "roundPanel8";
            this.roundPanel8.PanelColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.roundPanel8.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel8.PanelGradientColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.roundPanel8.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel8.ShadowThickness = 3;
            this.roundPanel8.Size = new System.Drawing.Size(300, 388);
            this.roundPanel8.TabIndex = 62;
            this.lblCurrentStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCurrentStatus.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.lblCurrentStatus.Location = new System.Drawing.Point(171, 261);
            this.lblCurrentStatus.Name = "lblCurrentStatus";
            this.lblCurrentStatus.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentStatus.TabIndex = 60;
            this.lblCurrentStatus.Text = "0 %";
            this.lblCurrentStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCoutOfFramesAcquired.BackColor = System.Drawing.Color.Transparent;
            this.lblCoutOfFramesAcquired.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCoutOfFramesAcquired.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.lblCoutOfFramesAcquired.Location = new System.Drawing.Point(171, 237);
            this.lblCoutOfFramesAcquired.Name = "lblCoutOfFramesAcquired";
            this.lblCoutOfFramesAcquired.Size = new System.Drawing.Size(89, 17);
            this.lblCoutOfFramesAcquired.TabIndex = 59;
            this.lblCoutOfFramesAcquired.Text = "?";
            this.lblCoutOfFramesAcquired.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotalCountOfFrames.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalCountOfFrames.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTotalCountOfFrames.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.lblTotalCountOfFrames.Location = new System.Drawing.Point(171, 214);
            this.lblTotalCountOfFrames.Name = "lblTotalCountOfFrames";
            this.lblTotalCountOfFrames.Size = new System.Drawing.Size(89, 17);
            this.lblTotalCountOfFrames.TabIndex = 58;
            this.lblTotalCountOfFrames.Text = "?";
            this.lblTotalCountOfFrames.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurrentYPosition.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentYPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCurrentYPosition.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.lblCurrentYPosition.Location = new System.Drawing.Point(171, 169);
            this.lblCurrentYPosition.Name = "lblCurrentYPosition";
            this.lblCurrentYPosition.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentYPosition.TabIndex = 57;
            this.lblCurrentYPosition.Text = "? µm";
            this.lblCurrentYPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurrentXPosition.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentXPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCurrentXPosition.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.lblCurrentXPosition.Location = new System.Drawing.Point(171, 146);
            this.lblCurrentXPosition.Name = "lblCurrentXPosition";
            this.lblCurrentXPosition.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentXPosition.TabIndex = 56;
            this.lblCurrentXPosition.Text = "? µm";
            this.lblCurrentXPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurrentLoop.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentLoop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCurrentLoop.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.lblCurrentLoop.Location = new System.Drawing.Point(171, 109);
            this.lblCurrentLoop.Name = "lblCurrentLoop";
            this.lblCurrentLoop.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentLoop.TabIndex = 55;
            this.lblCurrentLoop.Text = "0 / 0";
            this.lblCurrentLoop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurrentJob.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentJob.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCurrentJob.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.lblCurrentJob.Location = new System.Drawing.Point(171, 86);
            this.lblCurrentJob.Name = "lblCurrentJob";
            this.lblCurrentJob.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentJob.TabIndex = 54;
            this.lblCurrentJob.Text = "?";
            this.lblCurrentJob.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurrentWell.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentWell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCurrentWell.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.lblCurrentWell.Location = new System.Drawing.Point(171, 63);
            this.lblCurrentWell.Name = "lblCurrentWell";
            this.lblCurrentWell.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentWell.TabIndex = 53;
            this.lblCurrentWell.Text = "( 1,  1)";
            this.lblCurrentWell.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurrentField.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentField.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCurrentField.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.lblCurrentField.Location = new System.Drawing.Point(171, 40);
            this.lblCurrentField.Name = "lblCurrentField";
            this.lblCurrentField.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentField.TabIndex = 52;
            this.lblCurrentField.Text = "( 1,  1)";
            this.lblCurrentField.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.lblStatus.Location = new System.Drawing.Point(171, 19);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(89, 15);
            this.lblStatus.TabIndex = 51;
            this.lblStatus.Text = "Idle";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label3.Location = new System.Drawing.Point(33, 261);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 17);
            this.label3.TabIndex = 50;
            this.label3.Text = "Current status :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label6.Location = new System.Drawing.Point(18, 238);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(153, 16);
            this.label6.TabIndex = 49;
            this.label6.Text = "Count of Frames acquired :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label19.Location = new System.Drawing.Point(33, 214);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(138, 17);
            this.label19.TabIndex = 48;
            this.label19.Text = "Total Count of Frames :";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label28.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label28.Location = new System.Drawing.Point(33, 109);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(138, 17);
            this.label28.TabIndex = 47;
            this.label28.Text = "Current Loop :";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21.Location = new System.Drawing.Point(5, 192);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 13);
            this.label21.TabIndex = 46;
            this.label21.Text = "Image";
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label22.Location = new System.Drawing.Point(33, 169);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(138, 17);
            this.label22.TabIndex = 45;
            this.label22.Text = "Y Position :";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label23.Location = new System.Drawing.Point(33, 146);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(138, 17);
            this.label23.TabIndex = 44;
            this.label23.Text = "X Position :";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label24.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label24.Location = new System.Drawing.Point(5, 133);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(40, 13);
            this.label24.TabIndex = 43;
            this.label24.Text = "Stage";
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label26.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label26.Location = new System.Drawing.Point(33, 86);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(138, 17);
            this.label26.TabIndex = 42;
            this.label26.Text = "Current Job :";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label27.Location = new System.Drawing.Point(33, 63);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(138, 17);
            this.label27.TabIndex = 41;
            this.label27.Text = "Current Well (u. v) :";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label34.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label34.Location = new System.Drawing.Point(33, 40);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(138, 17);
            this.label34.TabIndex = 40;
            this.label34.Text = "Current Field (x. y) :";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label35.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label35.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label35.Location = new System.Drawing.Point(5, 6);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(49, 13);
            this.label35.TabIndex = 38;
            this.label35.Text = "Monitor";
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label36.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label36.Location = new System.Drawing.Point(82, 19);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(89, 15);
            this.label36.TabIndex = 39;
            this.label36.Text = "Status :";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.roundPanel12.PanelColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.roundPanel12.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel12.PanelGradientColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.roundPanel12.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel12.ShadowThickness = 3;
            this.roundPanel12.Size = new System.Drawing.Size(300, 176);
            this.roundPanel12.TabIndex = 60;
            this.btnDeleteJobsFromSelection.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnDeleteJobsFromSelection.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnDeleteJobsFromSelection.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteJobsFromSelection.BorderColorDown = System.Drawing.Color.White;
            this.btnDeleteJobsFromSelection.BorderColorUp = System.Drawing.Color.White;
            this.btnDeleteJobsFromSelection.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_COLOR_GRAYOLET;
            this.btnDeleteJobsFromSelection.ButtonColorDown = System.Drawing.Color.Black;
            this.btnDeleteJobsFromSelection.ButtonColorUp = System.Drawing.Color.Black;
            this.btnDeleteJobsFromSelection.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnDeleteJobsFromSelection.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnDeleteJobsFromSelection.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnDeleteJobsFromSelection.ButtonImageOff = null;
            this.btnDeleteJobsFromSelection.ButtonImageOn = null;
            this.btnDeleteJobsFromSelection.ButtonOn = false;
            this.btnDeleteJobsFromSelection.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_SHAPE_NORMAL;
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
            this.btnDeleteJobsFromSelection.ShadowColor = System.Drawing.Color.Black;
            this.btnDeleteJobsFromSelection.ShadowThickness = 3;
            this.btnDeleteJobsFromSelection.Size = new System.Drawing.Size(116, 28);
            this.btnDeleteJobsFromSelection.TabIndex = 17;
            this.btnDeleteJobsFromSelection.TextColorDown = System.Drawing.Color.White;
            this.btnDeleteJobsFromSelection.TextColorUp = System.Drawing.Color.White;
            this.btnDeleteJobsFromSelection.TextDown = "Delete Selection";
            this.btnDeleteJobsFromSelection.TextFont = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnDeleteJobsFromSelection.TextOffsetX = 2;
            this.btnDeleteJobsFromSelection.TextUp = "Delete Selection";
            this.toolTip.SetToolTip(this.btnDeleteJobsFromSelection, "Delete the Jobs assigned to the current selected scan fields");
            this.btnDeleteJobsFromSelection.TransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteJobsFromSelection.Click += new System.EventHandler(this.OnDeleteSelection);
            this.jobListBox.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.jobListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jobListBox.ForeColor = System.Drawing.Color.White;
            this.jobListBox.FormattingEnabled = true;
            this.jobListBox.Items.AddRange(new object[] {
            "Job 1 (Pre - Scan)",
            "Job 10 (633)",
            "Job 11 (405)",
            "Job 12 (Test)",
            "Job 13 (MP)",
            "Job 14 (STED)",
            "Job 15 (FRAP)",
            "Job 16 (FRET)",
            "Job 2 (Focus Scan)",
            "Job 3 (High Res Scan)",
            "Job 4 (Bleaching)",
            "Job 5 (GFP / YFP)",
            "Job 6 (BAC)",
            "Job 7 (488)",
            "Job 8 (516)",
            "Job 9 (WLL)"});
            this.jobListBox.Location = new System.Drawing.Point(7, 7);
            this.jobListBox.Name = "jobListBox";
            this.jobListBox.Size = new System.Drawing.Size(284, 119);
            this.jobListBox.TabIndex = 11;
            this.toolTip.SetToolTip(this.jobListBox, "This is the list of thought Scan Jobs and Scan Patterns possible to use for this experiment");
            this.jobListBox.SelectedIndexChanged += new System.EventHandler(this.OnJobSelected);
            this.btnAssignScanJob.AutoScrollMargin = new System.Drawing.Size(0, 0);
        }
	}
}
