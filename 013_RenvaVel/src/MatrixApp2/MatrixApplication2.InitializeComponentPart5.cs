/*
 * Sets layout, ranges, defaults and tooltips for the autofocus, drift, tracking and pump tab
 * controls and the monitor, wiring numeric edits to OnExperimentValueChanged.
 */
#region Using directives
using System;
using System.Windows.Forms;
using System.Threading;

using RenvaVel.Properties;
using System.Drawing;
using EvvaTra.Button;
using System.Drawing.Drawing2D;
#endregion

namespace RenvaVel.MatrixApp2
{
	/// <summary>
    /// This is the user control for browsing an experiment and set the parameters of an experiment. This class manage the properties
    /// of an experiment (which scan job, which AF scan job etc.). Furthermore this class is able to startup, stop and monitor the 
    /// current scan procedure.
	/// </summary>
	public partial class MatrixApplication2 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Each numeric box gets its Value before its ValueChanged handler is attached, so these
        /// startup defaults never trigger OnExperimentValueChanged.
        /// </summary>
        private void InitializeComponentPart5()
        {
            // 
            // btnCornerPointAFWellPattern - Autofocus Well Pattern Corner Point point
            // 
            this.btnCornerPointAFWellPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.FOUR_INDIVIDUAL_CORNERS;
            this.btnCornerPointAFWellPattern.ButtonToggleMode = true;
            this.btnCornerPointAFWellPattern.CornerRadius = 11;
            this.btnCornerPointAFWellPattern.CornerRadiusLowerRight = 3;
            this.btnCornerPointAFWellPattern.CornerRadiusUpperRight = 3;
            this.btnCornerPointAFWellPattern.DrawIndividualCorners = true;
            this.btnCornerPointAFWellPattern.EnableImage = true;
            this.btnCornerPointAFWellPattern.EnableShadow = true;
            this.btnCornerPointAFWellPattern.EnableText = false;
            this.btnCornerPointAFWellPattern.ImageCentered = true;
            this.btnCornerPointAFWellPattern.ImageOffsetX = -1;
            this.btnCornerPointAFWellPattern.Location = new System.Drawing.Point(164, 62);
            this.btnCornerPointAFWellPattern.Name = "btnCornerPointAFWellPattern";
            this.btnCornerPointAFWellPattern.SetParent = (System.Windows.Forms.Control)this.tabPattern;
            this.btnCornerPointAFWellPattern.ShadowColor = System.Drawing.Color.Black;
            this.btnCornerPointAFWellPattern.ShadowThickness = 3;
            this.btnCornerPointAFWellPattern.Size = new System.Drawing.Size(52, 52);
            this.btnCornerPointAFWellPattern.TabIndex = 16;
            this.btnCornerPointAFWellPattern.TextColorDown = System.Drawing.Color.White;
            this.btnCornerPointAFWellPattern.TextColorUp = System.Drawing.Color.White;
            this.btnCornerPointAFWellPattern.TextDown = "Button On";
            this.btnCornerPointAFWellPattern.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnCornerPointAFWellPattern.TextOffsetX = 0;
            this.btnCornerPointAFWellPattern.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnCornerPointAFWellPattern, "Only the middle points of the corner wells will used to generate the focus map.");
            this.btnCornerPointAFWellPattern.TransparentColor = System.Drawing.Color.Magenta;
            this.btnCornerPointAFWellPattern.Click += new System.EventHandler(this.OnFocusMapPattern);
            // 
            // btnCornerPointAFScanFieldPattern - Scanfield Corner Points for Autofocus Pattern
            // 
            this.btnCornerPointAFScanFieldPattern.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCornerPointAFScanFieldPattern.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCornerPointAFScanFieldPattern.BackColor = System.Drawing.Color.Transparent;
            this.btnCornerPointAFScanFieldPattern.BorderColorDown = System.Drawing.Color.White;
            this.btnCornerPointAFScanFieldPattern.BorderColorUp = System.Drawing.Color.White;
            this.btnCornerPointAFScanFieldPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_GRADIENT;
            this.btnCornerPointAFScanFieldPattern.ButtonColorDown = System.Drawing.Color.Black;
            this.btnCornerPointAFScanFieldPattern.ButtonColorUp = System.Drawing.Color.Black;
            this.btnCornerPointAFScanFieldPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCornerPointAFScanFieldPattern.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnCornerPointAFScanFieldPattern.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnCornerPointAFScanFieldPattern.ButtonImageOff = global::RenvaVel.Properties.Resources.AFType12;
            this.btnCornerPointAFScanFieldPattern.ButtonImageOn = global::RenvaVel.Properties.Resources.AFType12;
            this.btnCornerPointAFScanFieldPattern.ButtonOn = false;
            this.btnCornerPointAFScanFieldPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED;
            this.btnCornerPointAFScanFieldPattern.ButtonToggleMode = true;
            this.btnCornerPointAFScanFieldPattern.DrawIndividualCorners = false;
            this.btnCornerPointAFScanFieldPattern.EnableImage = true;
            this.btnCornerPointAFScanFieldPattern.EnableShadow = true;
            this.btnCornerPointAFScanFieldPattern.EnableText = false;
            this.btnCornerPointAFScanFieldPattern.ImageCentered = true;
            this.btnCornerPointAFScanFieldPattern.ImageOffsetX = -1;
            this.btnCornerPointAFScanFieldPattern.Location = new System.Drawing.Point(60, 62);
            this.btnCornerPointAFScanFieldPattern.Name = "btnCornerPointAFScanFieldPattern";
            this.btnCornerPointAFScanFieldPattern.SetParent = (System.Windows.Forms.Control)this.tabPattern;
            this.btnCornerPointAFScanFieldPattern.ShadowColor = System.Drawing.Color.Black;
            this.btnCornerPointAFScanFieldPattern.ShadowThickness = 3;
            this.btnCornerPointAFScanFieldPattern.Size = new System.Drawing.Size(52, 52);
            this.btnCornerPointAFScanFieldPattern.TabIndex = 12;
            this.btnCornerPointAFScanFieldPattern.TextColorDown = System.Drawing.Color.White;
            this.btnCornerPointAFScanFieldPattern.TextColorUp = System.Drawing.Color.White;
            this.btnCornerPointAFScanFieldPattern.TextDown = "Button On";
            this.btnCornerPointAFScanFieldPattern.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnCornerPointAFScanFieldPattern.TextOffsetX = 0;
            this.btnCornerPointAFScanFieldPattern.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnCornerPointAFScanFieldPattern, "Only the corner scan fields of each scan matrix in all wells will used to generat" +
        "e the focus map");
            this.btnCornerPointAFScanFieldPattern.TransparentColor = System.Drawing.Color.Magenta;
            this.btnCornerPointAFScanFieldPattern.Click += new System.EventHandler(this.OnFocusMapPattern);
            // 
            // btnSetAutofocusPoint
            // 
            this.btnSetAutofocusPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetAutofocusPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetAutofocusPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnSetAutofocusPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnSetAutofocusPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnSetAutofocusPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_GRADIENT;
            this.btnSetAutofocusPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetAutofocusPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetAutofocusPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetAutofocusPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetAutofocusPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetAutofocusPoint.ButtonImageOff = null;
            this.btnSetAutofocusPoint.ButtonImageOn = null;
            this.btnSetAutofocusPoint.ButtonOn = false;
            this.btnSetAutofocusPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_CORNERS;
            this.btnSetAutofocusPoint.ButtonToggleMode = false;
            this.btnSetAutofocusPoint.CornerRadius = 3;
            this.btnSetAutofocusPoint.CornerRadiusLowerLeft = 11;
            this.btnSetAutofocusPoint.CornerRadiusLowerRight = 11;
            this.btnSetAutofocusPoint.CornerRadiusUpperLeft = 11;
            this.btnSetAutofocusPoint.CornerRadiusUpperRight = 11;
            this.btnSetAutofocusPoint.DrawIndividualCorners = false;
            this.btnSetAutofocusPoint.Enabled = false;
            this.btnSetAutofocusPoint.EnableImage = false;
            this.btnSetAutofocusPoint.EnableShadow = true;
            this.btnSetAutofocusPoint.EnableText = true;
            this.btnSetAutofocusPoint.ImageCentered = true;
            this.btnSetAutofocusPoint.ImageOffsetX = -1;
            this.btnSetAutofocusPoint.Location = new System.Drawing.Point(72, 114);
            this.btnSetAutofocusPoint.Name = "btnSetAutofocusPoint";
            this.btnSetAutofocusPoint.SetParent = (System.Windows.Forms.Control)this.tabPage3;
            this.btnSetAutofocusPoint.ShadowColor = System.Drawing.Color.Black;
            this.btnSetAutofocusPoint.ShadowThickness = 3;
            this.btnSetAutofocusPoint.Size = new System.Drawing.Size(123, 28);
            this.btnSetAutofocusPoint.TabIndex = 17;
            this.btnSetAutofocusPoint.TextColorDown = System.Drawing.Color.White;
            this.btnSetAutofocusPoint.TextColorUp = System.Drawing.Color.White;
            this.btnSetAutofocusPoint.TextDown = "Set AF Point";
            this.btnSetAutofocusPoint.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnSetAutofocusPoint.TextOffsetX = 1;
            this.btnSetAutofocusPoint.TextUp = "Set AF Point";
            this.toolTip.SetToolTip(this.btnSetAutofocusPoint, "AF = Individual Autofocus point");
            this.btnSetAutofocusPoint.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSetAutofocusPoint.Click += new System.EventHandler(this.OnBtnIndividualAFPoint);
            // 
            // tabPage3  - Setting Autofocus Group
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabPage3.Controls.Add(this.btnSetAutofocusPoint);
            this.tabPage3.Controls.Add(this.comboBoxAFJob);
            this.tabPage3.Controls.Add(this.label58);
            this.tabPage3.ForeColor = System.Drawing.Color.Black;
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(264, 141);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Settings";
            this.toolTip.SetToolTip(this.tabPage3, "To edit, please disable the \"live image job\" check box (located in the upper, rig" +
        "ht corner)!");
            // 
            // comboBoxAFJob
            // 
            this.comboBoxAFJob.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.comboBoxAFJob.ForeColor = System.Drawing.Color.White;
            this.comboBoxAFJob.FormattingEnabled = true;
            this.comboBoxAFJob.Location = new System.Drawing.Point(118, 27);
            this.comboBoxAFJob.Name = "comboBoxAFJob";
            this.comboBoxAFJob.Size = new System.Drawing.Size(123, 21);
            this.comboBoxAFJob.TabIndex = 55;
            this.toolTip.SetToolTip(this.comboBoxAFJob, "This is the list of thought Autofocus Scan Jobs possible to use for this experiment" +
        "");
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.BackColor = System.Drawing.Color.Transparent;
            this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label58.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label58.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label58.Location = new System.Drawing.Point(24, 30);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(97, 13);
            this.label58.TabIndex = 56;
            this.label58.Text = "Select the AF Job :";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numAFOffset
            // 
            this.numAFOffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numAFOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numAFOffset.DecimalPlaces = 1;
            this.numAFOffset.ForeColor = System.Drawing.Color.White;
            this.numAFOffset.Location = new System.Drawing.Point(133, 118);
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
            this.numAFOffset.TabIndex = 71;
            this.numAFOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numAFOffset, "The distance of the focus map in respect to the measured focus position");
            this.numAFOffset.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numAFPointDesity
            // 
            this.numAFPointDesity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numAFPointDesity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numAFPointDesity.ForeColor = System.Drawing.Color.White;
            this.numAFPointDesity.Location = new System.Drawing.Point(182, 56);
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
            this.toolTip.SetToolTip(this.numAFPointDesity, "The density of the autofocus measurement points in the scan matrix. 2 = every seco" +
        "nd scan field will auto focussed");
            this.numAFPointDesity.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numAFPointDesity.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numAFCountSlices
            // 
            this.numAFCountSlices.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numAFCountSlices.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numAFCountSlices.ForeColor = System.Drawing.Color.White;
            this.numAFCountSlices.Location = new System.Drawing.Point(182, 33);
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
            this.toolTip.SetToolTip(this.numAFCountSlices, "The count of slices assigned into the autofocus scan range (the higher this value" +
        " the precise the result)");
            this.numAFCountSlices.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numAFCountSlices.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numAFScanRange
            // 
            this.numAFScanRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numAFScanRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numAFScanRange.DecimalPlaces = 1;
            this.numAFScanRange.ForeColor = System.Drawing.Color.White;
            this.numAFScanRange.Location = new System.Drawing.Point(182, 10);
            this.numAFScanRange.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numAFScanRange.Name = "numAFScanRange";
            this.numAFScanRange.Size = new System.Drawing.Size(76, 20);
            this.numAFScanRange.TabIndex = 59;
            this.numAFScanRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numAFScanRange, "The whole scan range in µm the autofocus procedure will try to find the autofocus" +
        " (Remark: The maximal range is the half length of the working distance of the sel" +
        "ected objective)");
            this.numAFScanRange.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numAFScanRange.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // btnTestAutoFocus
            // 
            this.btnTestAutoFocus.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnTestAutoFocus.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnTestAutoFocus.BackColor = System.Drawing.Color.Transparent;
            this.btnTestAutoFocus.BorderColorDown = System.Drawing.Color.White;
            this.btnTestAutoFocus.BorderColorUp = System.Drawing.Color.White;
            this.btnTestAutoFocus.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_GRADIENT;
            this.btnTestAutoFocus.ButtonColorDown = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ButtonColorUp = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnTestAutoFocus.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnTestAutoFocus.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnTestAutoFocus.ButtonImageOff = null;
            this.btnTestAutoFocus.ButtonImageOn = null;
            this.btnTestAutoFocus.ButtonOn = false;
            this.btnTestAutoFocus.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_CORNERS;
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
            this.btnTestAutoFocus.Location = new System.Drawing.Point(67, 114);
            this.btnTestAutoFocus.Name = "btnTestAutoFocus";
            this.btnTestAutoFocus.SetParent = (System.Windows.Forms.Control)this.tabPage4;
            this.btnTestAutoFocus.ShadowColor = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ShadowThickness = 3;
            this.btnTestAutoFocus.Size = new System.Drawing.Size(130, 28);
            this.btnTestAutoFocus.TabIndex = 17;
            this.btnTestAutoFocus.TextColorDown = System.Drawing.Color.White;
            this.btnTestAutoFocus.TextColorUp = System.Drawing.Color.White;
            this.btnTestAutoFocus.TextDown = "Test AF Settings";
            this.btnTestAutoFocus.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnTestAutoFocus.TextOffsetX = 2;
            this.btnTestAutoFocus.TextUp = "Test AF Settings";
            this.toolTip.SetToolTip(this.btnTestAutoFocus, "Make a single test of the current autofocus settings on the current stage position");
            this.btnTestAutoFocus.TransparentColor = System.Drawing.Color.Magenta;
            this.btnTestAutoFocus.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // tabPage4 - AF Settings
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabPage4.Controls.Add(this.numAFScanRange);
            this.tabPage4.Controls.Add(this.numAFPointDesity);
            this.tabPage4.Controls.Add(this.btnTestAutoFocus);
            this.tabPage4.Controls.Add(this.label54);
            this.tabPage4.Controls.Add(this.numAFCountSlices);
            this.tabPage4.Controls.Add(this.lbldz);
            this.tabPage4.Controls.Add(this.label56);
            this.tabPage4.Controls.Add(this.label57);
            this.tabPage4.ForeColor = System.Drawing.Color.Black;
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(264, 141);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "Search Range";
            this.toolTip.SetToolTip(this.tabPage4, "To edit, please disable the \"live image job\" check box (located in the upper, rig" +
        "ht corner)!");
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.BackColor = System.Drawing.Color.Transparent;
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label54.Location = new System.Drawing.Point(109, 58);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(73, 13);
            this.label54.TabIndex = 46;
            this.label54.Text = "Point density :";
            // 
            // lbldz
            // 
            this.lbldz.BackColor = System.Drawing.Color.Transparent;
            this.lbldz.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.lbldz.Location = new System.Drawing.Point(183, 75);
            this.lbldz.Name = "lbldz";
            this.lbldz.Size = new System.Drawing.Size(75, 13);
            this.lbldz.TabIndex = 62;
            this.lbldz.Text = "dz = 0.5 µm";
            this.lbldz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.BackColor = System.Drawing.Color.Transparent;
            this.label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label56.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label56.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label56.Location = new System.Drawing.Point(86, 12);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(96, 13);
            this.label56.TabIndex = 60;
            this.label56.Text = "Scan Range (µm) :";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.BackColor = System.Drawing.Color.Transparent;
            this.label57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label57.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label57.Location = new System.Drawing.Point(100, 35);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(82, 13);
            this.label57.TabIndex = 58;
            this.label57.Text = "Count of slices :";
            // 
            // btnSetDriftCompensationPoint
            // 
            this.btnSetDriftCompensationPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetDriftCompensationPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetDriftCompensationPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnSetDriftCompensationPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnSetDriftCompensationPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnSetDriftCompensationPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_GRADIENT;
            this.btnSetDriftCompensationPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetDriftCompensationPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetDriftCompensationPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetDriftCompensationPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetDriftCompensationPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetDriftCompensationPoint.ButtonImageOff = null;
            this.btnSetDriftCompensationPoint.ButtonImageOn = null;
            this.btnSetDriftCompensationPoint.ButtonOn = false;
            this.btnSetDriftCompensationPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_CORNERS;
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
            this.btnSetDriftCompensationPoint.Location = new System.Drawing.Point(15, 40);
            this.btnSetDriftCompensationPoint.Name = "btnSetDriftCompensationPoint";
            this.btnSetDriftCompensationPoint.SetParent = (System.Windows.Forms.Control)this.tabDrift;
            this.btnSetDriftCompensationPoint.ShadowColor = System.Drawing.Color.Black;
            this.btnSetDriftCompensationPoint.ShadowThickness = 3;
            this.btnSetDriftCompensationPoint.Size = new System.Drawing.Size(96, 28);
            this.btnSetDriftCompensationPoint.TabIndex = 17;
            this.btnSetDriftCompensationPoint.TextColorDown = System.Drawing.Color.White;
            this.btnSetDriftCompensationPoint.TextColorUp = System.Drawing.Color.White;
            this.btnSetDriftCompensationPoint.TextDown = "Set DC Point";
            this.btnSetDriftCompensationPoint.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnSetDriftCompensationPoint.TextOffsetX = 1;
            this.btnSetDriftCompensationPoint.TextUp = "Set DC Point";
            this.toolTip.SetToolTip(this.btnSetDriftCompensationPoint, "DC = Driftcompensation! Set the current scan field position to be use for the Dri" +
        "ft Compensation");
            this.btnSetDriftCompensationPoint.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSetDriftCompensationPoint.Click += new System.EventHandler(this.OnBtnDriftCompensation);
            // 
            // tabDrift - Setting DRF tab
            // 
            this.tabDrift.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabDrift.Controls.Add(this.lbldzDrift);
            this.tabDrift.Controls.Add(this.btnSetDriftCompensationPoint);
            this.tabDrift.Controls.Add(this.numDriftScanRange);
            this.tabDrift.Controls.Add(this.numDriftCountSlices);
            this.tabDrift.Controls.Add(this.label49);
            this.tabDrift.Controls.Add(this.label72);
            this.tabDrift.Controls.Add(this.numDriftCompensationRepeatInterval);
            this.tabDrift.Controls.Add(this.label73);
            this.tabDrift.ForeColor = System.Drawing.Color.Black;
            this.tabDrift.Location = new System.Drawing.Point(4, 26);
            this.tabDrift.Name = "tabDrift";
            this.tabDrift.Size = new System.Drawing.Size(274, 174);
            this.tabDrift.TabIndex = 2;
            this.tabDrift.Text = "Drift";
            //
            //lbldzDrift - Label dz
            //
            this.lbldzDrift.BackColor = System.Drawing.Color.Transparent;
            this.lbldzDrift.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldzDrift.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.lbldzDrift.Location = new System.Drawing.Point(192, 144);
            this.lbldzDrift.Name = "lbldzDrift";
            this.lbldzDrift.Size = new System.Drawing.Size(75, 13);
            this.lbldzDrift.TabIndex = 75;
            this.lbldzDrift.Text = "dz = 0.5 µm";
            this.lbldzDrift.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numDriftScanRange - Scan range for Drift Compensation
            // 
            this.numDriftScanRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDriftScanRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDriftScanRange.DecimalPlaces = 1;
            this.numDriftScanRange.Enabled = false;
            this.numDriftScanRange.ForeColor = System.Drawing.Color.White;
            this.numDriftScanRange.Location = new System.Drawing.Point(192, 99);
            this.numDriftScanRange.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numDriftScanRange.Name = "numDriftScanRange";
            this.numDriftScanRange.Size = new System.Drawing.Size(76, 20);
            this.numDriftScanRange.TabIndex = 73;
            this.numDriftScanRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numDriftScanRange, "The whole scan range in µm the drift compensation procedure will work");
            this.numDriftScanRange.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numDriftScanRange.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numDriftCountSlices
            // 
            this.numDriftCountSlices.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDriftCountSlices.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDriftCountSlices.Enabled = false;
            this.numDriftCountSlices.ForeColor = System.Drawing.Color.White;
            this.numDriftCountSlices.Location = new System.Drawing.Point(192, 125);
            this.numDriftCountSlices.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numDriftCountSlices.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDriftCountSlices.Name = "numDriftCountSlices";
            this.numDriftCountSlices.Size = new System.Drawing.Size(76, 20);
            this.numDriftCountSlices.TabIndex = 71;
            this.numDriftCountSlices.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numDriftCountSlices, "The count of slices assigned dor the drift commpensation scan range (the higher t" +
        "his value the precise the result)");
            this.numDriftCountSlices.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numDriftCountSlices.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.BackColor = System.Drawing.Color.Transparent;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label49.Location = new System.Drawing.Point(136, 48);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(83, 13);
            this.label49.TabIndex = 50;
            this.label49.Text = "Repeat Interval:";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.BackColor = System.Drawing.Color.Transparent;
            this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label72.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label72.Location = new System.Drawing.Point(104, 127);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(82, 13);
            this.label72.TabIndex = 72;
            this.label72.Text = "Count of slices :";
            // 
            // numDriftCompensationRepeatInterval
            // 
            this.numDriftCompensationRepeatInterval.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.numDriftCompensationRepeatInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDriftCompensationRepeatInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDriftCompensationRepeatInterval.Enabled = false;
            this.numDriftCompensationRepeatInterval.ForeColor = System.Drawing.Color.White;
            this.numDriftCompensationRepeatInterval.Location = new System.Drawing.Point(226, 45);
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
            this.toolTip.SetToolTip(this.numDriftCompensationRepeatInterval, "The count of cycles when the drift compensation will start ( 1 = every loop it wi" +
        "ll re-focus)");
            this.numDriftCompensationRepeatInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDriftCompensationRepeatInterval.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.BackColor = System.Drawing.Color.Transparent;
            this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label73.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label73.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label73.Location = new System.Drawing.Point(90, 100);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(96, 13);
            this.label73.TabIndex = 74;
            this.label73.Text = "Scan Range (µm) :";
            // 
            // numTrackRepeatInterval
            // 
            this.numTrackRepeatInterval.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.numTrackRepeatInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTrackRepeatInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTrackRepeatInterval.Enabled = false;
            this.numTrackRepeatInterval.ForeColor = System.Drawing.Color.White;
            this.numTrackRepeatInterval.Location = new System.Drawing.Point(221, 44);
            this.numTrackRepeatInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numTrackRepeatInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTrackRepeatInterval.Name = "numTrackRepeatInterval";
            this.numTrackRepeatInterval.Size = new System.Drawing.Size(42, 20);
            this.numTrackRepeatInterval.TabIndex = 77;
            this.numTrackRepeatInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTrackRepeatInterval, "The count of cycles when the drift compensation will start ( 1 = every loop it wi" +
        "ll re-focus)");
            this.numTrackRepeatInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTrackRepeatInterval.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // btnSetTrackingPoint
            // 
            this.btnSetTrackingPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetTrackingPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetTrackingPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnSetTrackingPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnSetTrackingPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnSetTrackingPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_GRADIENT;
            this.btnSetTrackingPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetTrackingPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetTrackingPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetTrackingPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetTrackingPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetTrackingPoint.ButtonImageOff = null;
            this.btnSetTrackingPoint.ButtonImageOn = null;
            this.btnSetTrackingPoint.ButtonOn = false;
            this.btnSetTrackingPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_CORNERS;
            this.btnSetTrackingPoint.ButtonToggleMode = false;
            this.btnSetTrackingPoint.CornerRadius = 3;
            this.btnSetTrackingPoint.CornerRadiusLowerLeft = 11;
            this.btnSetTrackingPoint.CornerRadiusLowerRight = 11;
            this.btnSetTrackingPoint.CornerRadiusUpperLeft = 11;
            this.btnSetTrackingPoint.CornerRadiusUpperRight = 11;
            this.btnSetTrackingPoint.DrawIndividualCorners = false;
            this.btnSetTrackingPoint.Enabled = false;
            this.btnSetTrackingPoint.EnableImage = false;
            this.btnSetTrackingPoint.EnableShadow = true;
            this.btnSetTrackingPoint.EnableText = true;
            this.btnSetTrackingPoint.ImageCentered = true;
            this.btnSetTrackingPoint.ImageOffsetX = -1;
            this.btnSetTrackingPoint.Location = new System.Drawing.Point(6, 40);
            this.btnSetTrackingPoint.Name = "btnSetTrackingPoint";
            this.btnSetTrackingPoint.SetParent = (System.Windows.Forms.Control)this.tabTrack;
            this.btnSetTrackingPoint.ShadowColor = System.Drawing.Color.Black;
            this.btnSetTrackingPoint.ShadowThickness = 3;
            this.btnSetTrackingPoint.Size = new System.Drawing.Size(123, 28);
            this.btnSetTrackingPoint.TabIndex = 17;
            this.btnSetTrackingPoint.TextColorDown = System.Drawing.Color.White;
            this.btnSetTrackingPoint.TextColorUp = System.Drawing.Color.White;
            this.btnSetTrackingPoint.TextDown = "Set Track Point";
            this.btnSetTrackingPoint.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnSetTrackingPoint.TextOffsetX = 1;
            this.btnSetTrackingPoint.TextUp = "Set Track Point";
            this.toolTip.SetToolTip(this.btnSetTrackingPoint, "DC = Driftcompensation! Set the current scan field position to be use for the Dri" +
        "ft Compensation");
            this.btnSetTrackingPoint.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSetTrackingPoint.Click += new System.EventHandler(this.OnBtnSetTrackPoint);
            // 
            // tabTrack
            // 
            this.tabTrack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabTrack.Controls.Add(this.numTrackRepeatInterval);
            this.tabTrack.Controls.Add(this.label67);
            this.tabTrack.Controls.Add(this.btnSetTrackingPoint);
            this.tabTrack.Controls.Add(this.chkTrackRemoveBoundaryObjects);
            this.tabTrack.Controls.Add(this.chkTrackRemoveSmallObjects);
            this.tabTrack.Controls.Add(this.numTrackSmallObjects);
            this.tabTrack.Controls.Add(this.numTrackAdaptiveThreshold);
            this.tabTrack.Controls.Add(this.comboBoxTrackingJob);
            this.tabTrack.Controls.Add(this.label48);
            this.tabTrack.Controls.Add(this.label55);
            this.tabTrack.Controls.Add(this.label59);
            this.tabTrack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.tabTrack.Location = new System.Drawing.Point(4, 26);
            this.tabTrack.Name = "tabTrack";
            this.tabTrack.Size = new System.Drawing.Size(274, 174);
            this.tabTrack.TabIndex = 3;
            this.tabTrack.Text = "Track";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.BackColor = System.Drawing.Color.Transparent;
            this.label67.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label67.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label67.Location = new System.Drawing.Point(133, 47);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(83, 13);
            this.label67.TabIndex = 78;
            this.label67.Text = "Repeat Interval:";
            // 
            // chkTrackRemoveBoundaryObjects
            // 
            this.chkTrackRemoveBoundaryObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTrackRemoveBoundaryObjects.AutoSize = true;
            this.chkTrackRemoveBoundaryObjects.BackColor = System.Drawing.Color.Transparent;
            this.chkTrackRemoveBoundaryObjects.ForeColor = System.Drawing.Color.Black;
            this.chkTrackRemoveBoundaryObjects.Location = new System.Drawing.Point(69, 135);
            this.chkTrackRemoveBoundaryObjects.Name = "chkTrackRemoveBoundaryObjects";
            this.chkTrackRemoveBoundaryObjects.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkTrackRemoveBoundaryObjects.Size = new System.Drawing.Size(194, 17);
            this.chkTrackRemoveBoundaryObjects.TabIndex = 82;
            this.chkTrackRemoveBoundaryObjects.Text = "Remove boundary touching objects";
            this.toolTip.SetToolTip(this.chkTrackRemoveBoundaryObjects, "Image objects (cells etc.) will removed if touching the boundary of the image");
            this.chkTrackRemoveBoundaryObjects.UseVisualStyleBackColor = false;
            this.chkTrackRemoveBoundaryObjects.Click += new System.EventHandler(this.OnTrackRemoveBoundaryObjects);
            // 
            // chkTrackRemoveSmallObjects
            // 
            this.chkTrackRemoveSmallObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTrackRemoveSmallObjects.AutoSize = true;
            this.chkTrackRemoveSmallObjects.BackColor = System.Drawing.Color.Transparent;
            this.chkTrackRemoveSmallObjects.ForeColor = System.Drawing.Color.Black;
            this.chkTrackRemoveSmallObjects.Location = new System.Drawing.Point(134, 158);
            this.chkTrackRemoveSmallObjects.Name = "chkTrackRemoveSmallObjects";
            this.chkTrackRemoveSmallObjects.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkTrackRemoveSmallObjects.Size = new System.Drawing.Size(129, 17);
            this.chkTrackRemoveSmallObjects.TabIndex = 81;
            this.chkTrackRemoveSmallObjects.Text = "Remove small objects";
            this.toolTip.SetToolTip(this.chkTrackRemoveSmallObjects, "Small image objects will removed from the detection");
            this.chkTrackRemoveSmallObjects.UseVisualStyleBackColor = false;
            this.chkTrackRemoveSmallObjects.Click += new System.EventHandler(this.OnTrackRemoveSmallObjects);
            // 
            // numTrackSmallObjects
            // 
            this.numTrackSmallObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numTrackSmallObjects.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTrackSmallObjects.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTrackSmallObjects.ForeColor = System.Drawing.Color.White;
            this.numTrackSmallObjects.Location = new System.Drawing.Point(188, 79);
            this.numTrackSmallObjects.Name = "numTrackSmallObjects";
            this.numTrackSmallObjects.Size = new System.Drawing.Size(76, 20);
            this.numTrackSmallObjects.TabIndex = 79;
            this.numTrackSmallObjects.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTrackSmallObjects, "The size [pixel] of the small objects to remove (if object size <= value it will " +
        "removed from detection)");
            this.numTrackSmallObjects.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numTrackSmallObjects.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numTrackAdaptiveThreshold
            // 
            this.numTrackAdaptiveThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numTrackAdaptiveThreshold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTrackAdaptiveThreshold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTrackAdaptiveThreshold.ForeColor = System.Drawing.Color.White;
            this.numTrackAdaptiveThreshold.Location = new System.Drawing.Point(188, 105);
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
            // 
            // comboBoxTrackingJob
            // 
            this.comboBoxTrackingJob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTrackingJob.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.comboBoxTrackingJob.ForeColor = System.Drawing.Color.White;
            this.comboBoxTrackingJob.FormattingEnabled = true;
            this.comboBoxTrackingJob.Location = new System.Drawing.Point(141, 6);
            this.comboBoxTrackingJob.Name = "comboBoxTrackingJob";
            this.comboBoxTrackingJob.Size = new System.Drawing.Size(123, 21);
            this.comboBoxTrackingJob.TabIndex = 75;
            this.toolTip.SetToolTip(this.comboBoxTrackingJob, "This is the list of thought Scanning Jobs possible to use for tracking");
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.BackColor = System.Drawing.Color.Transparent;
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label48.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label48.Location = new System.Drawing.Point(41, 81);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(138, 13);
            this.label48.TabIndex = 80;
            this.label48.Text = "Size of small objects [pixel] :";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.BackColor = System.Drawing.Color.Transparent;
            this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label55.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label55.Location = new System.Drawing.Point(23, 9);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(109, 13);
            this.label55.TabIndex = 76;
            this.label55.Text = "Assign Tracking Job :";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.BackColor = System.Drawing.Color.Transparent;
            this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label59.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label59.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label59.Location = new System.Drawing.Point(53, 106);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(126, 13);
            this.label59.TabIndex = 78;
            this.label59.Text = "Adaptive threshold level :";
            // 
            // numPumpTime
            // 
            this.numPumpTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numPumpTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numPumpTime.Enabled = false;
            this.numPumpTime.ForeColor = System.Drawing.Color.White;
            this.numPumpTime.Location = new System.Drawing.Point(192, 99);
            this.numPumpTime.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numPumpTime.Name = "numPumpTime";
            this.numPumpTime.Size = new System.Drawing.Size(76, 20);
            this.numPumpTime.TabIndex = 81;
            this.numPumpTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numPumpTime, "The size of the small objects to remove (if object size <= value it will removed" +
        " from detection)");
            this.numPumpTime.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numPumpTime.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // btnSetPumpPoint
            // 
            this.btnSetPumpPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetPumpPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetPumpPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnSetPumpPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnSetPumpPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnSetPumpPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_GRADIENT;
            this.btnSetPumpPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetPumpPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetPumpPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetPumpPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetPumpPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetPumpPoint.ButtonImageOff = null;
            this.btnSetPumpPoint.ButtonImageOn = null;
            this.btnSetPumpPoint.ButtonOn = false;
            this.btnSetPumpPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_CORNERS;
            this.btnSetPumpPoint.ButtonToggleMode = false;
            this.btnSetPumpPoint.CornerRadius = 3;
            this.btnSetPumpPoint.CornerRadiusLowerLeft = 11;
            this.btnSetPumpPoint.CornerRadiusLowerRight = 11;
            this.btnSetPumpPoint.CornerRadiusUpperLeft = 11;
            this.btnSetPumpPoint.CornerRadiusUpperRight = 11;
            this.btnSetPumpPoint.DrawIndividualCorners = false;
            this.btnSetPumpPoint.Enabled = false;
            this.btnSetPumpPoint.EnableImage = false;
            this.btnSetPumpPoint.EnableShadow = true;
            this.btnSetPumpPoint.EnableText = true;
            this.btnSetPumpPoint.ImageCentered = true;
            this.btnSetPumpPoint.ImageOffsetX = -1;
            this.btnSetPumpPoint.Location = new System.Drawing.Point(15, 40);
            this.btnSetPumpPoint.Name = "btnSetPumpPoint";
            this.btnSetPumpPoint.SetParent = (System.Windows.Forms.Control)this.tabPump;
            this.btnSetPumpPoint.ShadowColor = System.Drawing.Color.Black;
            this.btnSetPumpPoint.ShadowThickness = 3;
            this.btnSetPumpPoint.Size = new System.Drawing.Size(123, 28);
            this.btnSetPumpPoint.TabIndex = 17;
            this.btnSetPumpPoint.TextColorDown = System.Drawing.Color.White;
            this.btnSetPumpPoint.TextColorUp = System.Drawing.Color.White;
            this.btnSetPumpPoint.TextDown = "Set Pump Point";
            this.btnSetPumpPoint.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnSetPumpPoint.TextOffsetX = 1;
            this.btnSetPumpPoint.TextUp = "Set Pump Point";
            this.toolTip.SetToolTip(this.btnSetPumpPoint, "This is the scan field where the water reservoir will refill the water drop on th" +
        "e objective");
            this.btnSetPumpPoint.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSetPumpPoint.Click += new System.EventHandler(this.OnBtnSetPumpPoint);
            // 
            // tabPump
            // 
            this.tabPump.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabPump.Controls.Add(this.numPumpTime);
            this.tabPump.Controls.Add(this.btnSetPumpPoint);
            this.tabPump.Controls.Add(this.numPumpDelay);
            this.tabPump.Controls.Add(this.numPumpRepeatInterval);
            this.tabPump.Controls.Add(this.label68);
            this.tabPump.Controls.Add(this.label70);
            this.tabPump.Controls.Add(this.label69);
            this.tabPump.ForeColor = System.Drawing.Color.Black;
            this.tabPump.Location = new System.Drawing.Point(4, 26);
            this.tabPump.Name = "tabPump";
            this.tabPump.Size = new System.Drawing.Size(274, 174);
            this.tabPump.TabIndex = 4;
            this.tabPump.Text = "Pump";
            // 
            // numPumpDelay
            // 
            this.numPumpDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numPumpDelay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numPumpDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numPumpDelay.Enabled = false;
            this.numPumpDelay.ForeColor = System.Drawing.Color.White;
            this.numPumpDelay.Location = new System.Drawing.Point(192, 125);
            this.numPumpDelay.Maximum = new decimal(new int[] {
            120000,
            0,
            0,
            0});
            this.numPumpDelay.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numPumpDelay.Name = "numPumpDelay";
            this.numPumpDelay.Size = new System.Drawing.Size(76, 20);
            this.numPumpDelay.TabIndex = 79;
            this.numPumpDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numPumpDelay, "The The value for the adaptive threshold algorithm to detect the tracking object");
            this.numPumpDelay.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numPumpDelay.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numPumpRepeatInterval
            // 
            this.numPumpRepeatInterval.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.numPumpRepeatInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numPumpRepeatInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numPumpRepeatInterval.Enabled = false;
            this.numPumpRepeatInterval.ForeColor = System.Drawing.Color.White;
            this.numPumpRepeatInterval.Location = new System.Drawing.Point(226, 45);
            this.numPumpRepeatInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numPumpRepeatInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPumpRepeatInterval.Name = "numPumpRepeatInterval";
            this.numPumpRepeatInterval.Size = new System.Drawing.Size(42, 20);
            this.numPumpRepeatInterval.TabIndex = 83;
            this.numPumpRepeatInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numPumpRepeatInterval, "The count of cycles when the drift compensation will start ( 1 = every loop it wi" +
        "ll re-focus)");
            this.numPumpRepeatInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPumpRepeatInterval.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.BackColor = System.Drawing.Color.Transparent;
            this.label68.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label68.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label68.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label68.Location = new System.Drawing.Point(105, 101);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(81, 13);
            this.label68.TabIndex = 82;
            this.label68.Text = "Pumptime (ms) :";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.BackColor = System.Drawing.Color.Transparent;
            this.label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label70.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label70.Location = new System.Drawing.Point(144, 48);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(83, 13);
            this.label70.TabIndex = 84;
            this.label70.Text = "Repeat Interval:";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.BackColor = System.Drawing.Color.Transparent;
            this.label69.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label69.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label69.Location = new System.Drawing.Point(60, 128);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(126, 13);
            this.label69.TabIndex = 80;
            this.label69.Text = "Delay after process (ms) :";
            // 
            // monitor
            // 
            this.monitor.ActivateDataExporter = false;
            this.monitor.ActivateDeleteAfterExport = false;
            this.monitor.ActivateExperimentCascade = false;
            this.monitor.ActivateMatrixRotation = false;
            this.monitor.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.monitor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.monitor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.monitor.CAMLevel = EvvaTra.Monitor.CAMLEVEL.NO_CAM_USED;
            this.monitor.CanDoCAM = true;
            this.monitor.CurrentStatusBarMaximum = 1;
            this.monitor.CurrentStatusBarMinimum = 0;
            this.monitor.CurrentStatusBarShowPercent = false;
            this.monitor.CurrentStatusBarStatusText = "Field";
            this.monitor.CurrentStatusBarText = "Field 0 of 1";
            this.monitor.CurrentStatusBarTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.monitor.CurrentStatusBarValue = 0;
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
            this.monitor.LoopStatusBarMaximum = 1;
            this.monitor.LoopStatusBarMinimum = 0;
            this.monitor.LoopStatusBarShowPercent = false;
            this.monitor.LoopStatusBarStatusText = "Loop";
            this.monitor.LoopStatusBarText = "Loop 0 of 1";
            this.monitor.LoopStatusBarTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.monitor.LoopStatusBarValue = 0;
            this.monitor.LoopStatusBarValueUnits = "";
            this.monitor.MonitorUpdateEnabled = true;
            this.monitor.Name = "monitor";
            this.monitor.Size = new System.Drawing.Size(280, 376);
            this.monitor.TabIndex = 61;
            this.monitor.Title = "Monitor";
			this.monitor.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
        }
	}
}
