/*
 * Configures the autofocus, focus-plane offset, drift and tracking tab controls: layout, ranges,
 * defaults, tooltips and event handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvvaTra.Button;

namespace RenvaVel.MatrixApp1
{
    /// <summary>
    /// Summary description for MatrixApplication1.
    /// </summary>
    public partial class MatrixApplication1 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// In numAFOffset's Minimum, the last int -2147483648 sets the decimal sign bit, so the
        /// offset spans -10000 to 10000.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.btnCornerPointAFScanFieldPattern.ButtonColorDown = System.Drawing.Color.Black;
            this.btnCornerPointAFScanFieldPattern.ButtonColorUp = System.Drawing.Color.Black;
            this.btnCornerPointAFScanFieldPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCornerPointAFScanFieldPattern.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnCornerPointAFScanFieldPattern.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnCornerPointAFScanFieldPattern.ButtonImageOff = ((System.Drawing.Image)(RenvaVel.Properties.Resources.AFType12));
            this.btnCornerPointAFScanFieldPattern.ButtonImageOn = ((System.Drawing.Image)(RenvaVel.Properties.Resources.AFType12));
            this.btnCornerPointAFScanFieldPattern.ButtonOn = false;
            this.btnCornerPointAFScanFieldPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RECTANGLE;
            this.btnCornerPointAFScanFieldPattern.ButtonToggleMode = true;
            this.btnCornerPointAFScanFieldPattern.DrawIndividualCorners = false;
            this.btnCornerPointAFScanFieldPattern.EnableImage = true;
            this.btnCornerPointAFScanFieldPattern.EnableShadow = true;
            this.btnCornerPointAFScanFieldPattern.EnableText = false;
            this.btnCornerPointAFScanFieldPattern.ImageCentered = true;
            this.btnCornerPointAFScanFieldPattern.ImageOffsetX = -1;
            this.btnCornerPointAFScanFieldPattern.Location = new System.Drawing.Point(59, 59);
            this.btnCornerPointAFScanFieldPattern.Name = "btnCornerPointAFScanFieldPattern";
            this.btnCornerPointAFScanFieldPattern.SetParent = this.tabPattern;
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
            // comboBoxAFJob
            // 
            this.comboBoxAFJob.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.comboBoxAFJob.ForeColor = System.Drawing.Color.White;
            this.comboBoxAFJob.FormattingEnabled = true;
            this.comboBoxAFJob.Location = new System.Drawing.Point(119, 28);
            this.comboBoxAFJob.Name = "comboBoxAFJob";
            this.comboBoxAFJob.Size = new System.Drawing.Size(123, 21);
            this.comboBoxAFJob.TabIndex = 55;
            this.toolTip.SetToolTip(this.comboBoxAFJob, "This is the list of thought Autofocus Scan Jobs possible to use for this experimen" +
                    "t");
            // 
            // btnSetAutofocusPoint
            // 
            this.btnSetAutofocusPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetAutofocusPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetAutofocusPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnSetAutofocusPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnSetAutofocusPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnSetAutofocusPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GREEN;
            this.btnSetAutofocusPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetAutofocusPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetAutofocusPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetAutofocusPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetAutofocusPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetAutofocusPoint.ButtonImageOff = null;
            this.btnSetAutofocusPoint.ButtonImageOn = null;
            this.btnSetAutofocusPoint.ButtonOn = false;
            this.btnSetAutofocusPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SQUAROUNDED;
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
            this.btnSetAutofocusPoint.Location = new System.Drawing.Point(71, 105);
            this.btnSetAutofocusPoint.Name = "btnSetAutofocusPoint";
            this.btnSetAutofocusPoint.SetParent = this.tabPage3;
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
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabPage3.Controls.Add(this.comboBoxAFJob);
            this.tabPage3.Controls.Add(this.btnSetAutofocusPoint);
            this.tabPage3.Controls.Add(this.label58);
            this.tabPage3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(264, 141);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Settings";
            this.toolTip.SetToolTip(this.tabPage3, "To edit, please disable the \"live image job\" check box (located in the upper, rig" +
                    "ht corner)!");
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.BackColor = System.Drawing.Color.Transparent;
            this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label58.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label58.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label58.Location = new System.Drawing.Point(22, 31);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(97, 13);
            this.label58.TabIndex = 56;
            this.label58.Text = "Select the AF Job :";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numAFScanRange
            // 
            this.numAFScanRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numAFScanRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numAFScanRange.DecimalPlaces = 1;
            this.numAFScanRange.ForeColor = System.Drawing.Color.White;
            this.numAFScanRange.Location = new System.Drawing.Point(182, 11);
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
                    " (Remark: The maximal range is the half length of the working distance of the se" +
                    "lected objective)");
            this.numAFScanRange.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numAFScanRange.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numAFPointDesity
            // 
            this.numAFPointDesity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numAFPointDesity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numAFPointDesity.ForeColor = System.Drawing.Color.White;
            this.numAFPointDesity.Location = new System.Drawing.Point(182, 59);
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
            this.numAFCountSlices.Location = new System.Drawing.Point(182, 35);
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
            // btnTestAutoFocus
            // 
            this.btnTestAutoFocus.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnTestAutoFocus.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnTestAutoFocus.BackColor = System.Drawing.Color.Transparent;
            this.btnTestAutoFocus.BorderColorDown = System.Drawing.Color.White;
            this.btnTestAutoFocus.BorderColorUp = System.Drawing.Color.White;
            this.btnTestAutoFocus.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GREEN;
            this.btnTestAutoFocus.ButtonColorDown = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ButtonColorUp = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnTestAutoFocus.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnTestAutoFocus.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnTestAutoFocus.ButtonImageOff = null;
            this.btnTestAutoFocus.ButtonImageOn = null;
            this.btnTestAutoFocus.ButtonOn = false;
            this.btnTestAutoFocus.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SQUAROUNDED;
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
            this.btnTestAutoFocus.Location = new System.Drawing.Point(70, 105);
            this.btnTestAutoFocus.Name = "btnTestAutoFocus";
            this.btnTestAutoFocus.SetParent = this.tabPage4;
            this.btnTestAutoFocus.ShadowColor = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ShadowThickness = 3;
            this.btnTestAutoFocus.Size = new System.Drawing.Size(125, 28);
            this.btnTestAutoFocus.TabIndex = 17;
            this.btnTestAutoFocus.TextColorDown = System.Drawing.Color.White;
            this.btnTestAutoFocus.TextColorUp = System.Drawing.Color.White;
            this.btnTestAutoFocus.TextDown = "Test AF Settings";
            this.btnTestAutoFocus.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnTestAutoFocus.TextOffsetX = 2;
            this.btnTestAutoFocus.TextUp = "Test AF Settings";
            this.toolTip.SetToolTip(this.btnTestAutoFocus, "Make a single test of the current autofocus settings on the current stage position" +
                    "");
            this.btnTestAutoFocus.TransparentColor = System.Drawing.Color.Magenta;
            this.btnTestAutoFocus.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabPage4.Controls.Add(this.numAFScanRange);
            this.tabPage4.Controls.Add(this.numAFPointDesity);
            this.tabPage4.Controls.Add(this.label54);
            this.tabPage4.Controls.Add(this.lbldz);
            this.tabPage4.Controls.Add(this.numAFCountSlices);
            this.tabPage4.Controls.Add(this.btnTestAutoFocus);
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
            this.label54.Location = new System.Drawing.Point(109, 61);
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
            this.lbldz.Location = new System.Drawing.Point(183, 78);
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
            this.label56.Location = new System.Drawing.Point(86, 13);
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
            this.label57.Location = new System.Drawing.Point(100, 37);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(82, 13);
            this.label57.TabIndex = 58;
            this.label57.Text = "Count of slices :";
            // 
            // numAFOffset
            // 
            this.numAFOffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numAFOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numAFOffset.DecimalPlaces = 1;
            this.numAFOffset.ForeColor = System.Drawing.Color.White;
            this.numAFOffset.Location = new System.Drawing.Point(133, 109);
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
            this.numAFOffset.TabIndex = 68;
            this.numAFOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numAFOffset, "The distance of the focus map in respect to the measured focus position");
            this.numAFOffset.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // btnMoveToFocusPlane
            // 
            this.btnMoveToFocusPlane.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnMoveToFocusPlane.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnMoveToFocusPlane.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToFocusPlane.BorderColorDown = System.Drawing.Color.White;
            this.btnMoveToFocusPlane.BorderColorUp = System.Drawing.Color.White;
            this.btnMoveToFocusPlane.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GREEN;
            this.btnMoveToFocusPlane.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToFocusPlane.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToFocusPlane.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToFocusPlane.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnMoveToFocusPlane.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnMoveToFocusPlane.ButtonImageOff = null;
            this.btnMoveToFocusPlane.ButtonImageOn = null;
            this.btnMoveToFocusPlane.ButtonOn = false;
            this.btnMoveToFocusPlane.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.TAB_RIGHT;
            this.btnMoveToFocusPlane.ButtonToggleMode = false;
            this.btnMoveToFocusPlane.CornerRadius = 11;
            this.btnMoveToFocusPlane.CornerRadiusLowerRight = 3;
            this.btnMoveToFocusPlane.CornerRadiusUpperRight = 3;
            this.btnMoveToFocusPlane.DrawIndividualCorners = true;
            this.btnMoveToFocusPlane.EnableImage = false;
            this.btnMoveToFocusPlane.EnableShadow = true;
            this.btnMoveToFocusPlane.EnableText = true;
            this.btnMoveToFocusPlane.ImageCentered = true;
            this.btnMoveToFocusPlane.ImageOffsetX = 0;
            this.btnMoveToFocusPlane.Location = new System.Drawing.Point(136, 62);
            this.btnMoveToFocusPlane.Name = "btnMoveToFocusPlane";
            this.btnMoveToFocusPlane.SetParent = this.tabPage5;
            this.btnMoveToFocusPlane.ShadowColor = System.Drawing.Color.Black;
            this.btnMoveToFocusPlane.ShadowThickness = 3;
            this.btnMoveToFocusPlane.Size = new System.Drawing.Size(116, 28);
            this.btnMoveToFocusPlane.TabIndex = 17;
            this.btnMoveToFocusPlane.TabStop = false;
            this.btnMoveToFocusPlane.TextColorDown = System.Drawing.Color.White;
            this.btnMoveToFocusPlane.TextColorUp = System.Drawing.Color.White;
            this.btnMoveToFocusPlane.TextDown = "Move To";
            this.btnMoveToFocusPlane.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnMoveToFocusPlane.TextOffsetX = 2;
            this.btnMoveToFocusPlane.TextUp = "Move To";
            this.toolTip.SetToolTip(this.btnMoveToFocusPlane, "Move to the z position of the focus plane");
            this.btnMoveToFocusPlane.TransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveToFocusPlane.Click += new System.EventHandler(this.OnManualZAdjustment);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabPage5.Controls.Add(this.numAFOffset);
            this.tabPage5.Controls.Add(this.btnMoveToFocusPlane);
            this.tabPage5.Controls.Add(this.label66);
            this.tabPage5.Controls.Add(this.btnMoveToImagePlane);
            this.tabPage5.Controls.Add(this.btnSetImagePlane);
            this.tabPage5.Controls.Add(this.btnSetFocusPlane);
            this.tabPage5.ForeColor = System.Drawing.Color.Black;
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(264, 141);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "dz Offset";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.BackColor = System.Drawing.Color.Transparent;
            this.label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label66.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label66.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label66.Location = new System.Drawing.Point(55, 111);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(78, 13);
            this.label66.TabIndex = 69;
            this.label66.Text = "dz Offset (µm) :";
            // 
            // btnMoveToImagePlane
            // 
            this.btnMoveToImagePlane.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnMoveToImagePlane.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnMoveToImagePlane.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToImagePlane.BorderColorDown = System.Drawing.Color.White;
            this.btnMoveToImagePlane.BorderColorUp = System.Drawing.Color.White;
            this.btnMoveToImagePlane.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GREEN;
            this.btnMoveToImagePlane.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToImagePlane.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToImagePlane.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToImagePlane.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnMoveToImagePlane.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnMoveToImagePlane.ButtonImageOff = null;
            this.btnMoveToImagePlane.ButtonImageOn = null;
            this.btnMoveToImagePlane.ButtonOn = false;
            this.btnMoveToImagePlane.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.TAB_RIGHT;
            this.btnMoveToImagePlane.ButtonToggleMode = false;
            this.btnMoveToImagePlane.CornerRadius = 11;
            this.btnMoveToImagePlane.CornerRadiusLowerRight = 3;
            this.btnMoveToImagePlane.CornerRadiusUpperRight = 3;
            this.btnMoveToImagePlane.DrawIndividualCorners = true;
            this.btnMoveToImagePlane.EnableImage = false;
            this.btnMoveToImagePlane.EnableShadow = true;
            this.btnMoveToImagePlane.EnableText = true;
            this.btnMoveToImagePlane.ImageCentered = true;
            this.btnMoveToImagePlane.ImageOffsetX = 0;
            this.btnMoveToImagePlane.Location = new System.Drawing.Point(136, 19);
            this.btnMoveToImagePlane.Name = "btnMoveToImagePlane";
            this.btnMoveToImagePlane.SetParent = this.tabPage5;
            this.btnMoveToImagePlane.ShadowColor = System.Drawing.Color.Black;
            this.btnMoveToImagePlane.ShadowThickness = 3;
            this.btnMoveToImagePlane.Size = new System.Drawing.Size(116, 28);
            this.btnMoveToImagePlane.TabIndex = 17;
            this.btnMoveToImagePlane.TabStop = false;
            this.btnMoveToImagePlane.TextColorDown = System.Drawing.Color.White;
            this.btnMoveToImagePlane.TextColorUp = System.Drawing.Color.White;
            this.btnMoveToImagePlane.TextDown = "Move To";
            this.btnMoveToImagePlane.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnMoveToImagePlane.TextOffsetX = 2;
            this.btnMoveToImagePlane.TextUp = "Move To";
            this.toolTip.SetToolTip(this.btnMoveToImagePlane, "Move to the z position of the image plane");
            this.btnMoveToImagePlane.TransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveToImagePlane.Click += new System.EventHandler(this.OnManualZAdjustment);
            // 
            // btnSetImagePlane
            // 
            this.btnSetImagePlane.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetImagePlane.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetImagePlane.BackColor = System.Drawing.Color.Transparent;
            this.btnSetImagePlane.BorderColorDown = System.Drawing.Color.White;
            this.btnSetImagePlane.BorderColorUp = System.Drawing.Color.White;
            this.btnSetImagePlane.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GREEN;
            this.btnSetImagePlane.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetImagePlane.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetImagePlane.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetImagePlane.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetImagePlane.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetImagePlane.ButtonImageOff = null;
            this.btnSetImagePlane.ButtonImageOn = null;
            this.btnSetImagePlane.ButtonOn = false;
            this.btnSetImagePlane.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SQUAROUNDED;
            this.btnSetImagePlane.ButtonToggleMode = false;
            this.btnSetImagePlane.CornerRadius = 3;
            this.btnSetImagePlane.CornerRadiusLowerLeft = 11;
            this.btnSetImagePlane.CornerRadiusLowerRight = 11;
            this.btnSetImagePlane.CornerRadiusUpperLeft = 11;
            this.btnSetImagePlane.CornerRadiusUpperRight = 11;
            this.btnSetImagePlane.DrawIndividualCorners = false;
            this.btnSetImagePlane.EnableImage = false;
            this.btnSetImagePlane.EnableShadow = true;
            this.btnSetImagePlane.EnableText = true;
            this.btnSetImagePlane.ImageCentered = true;
            this.btnSetImagePlane.ImageOffsetX = -1;
            this.btnSetImagePlane.Location = new System.Drawing.Point(13, 19);
            this.btnSetImagePlane.Name = "btnSetImagePlane";
            this.btnSetImagePlane.SetParent = this.tabPage5;
            this.btnSetImagePlane.ShadowColor = System.Drawing.Color.Black;
            this.btnSetImagePlane.ShadowThickness = 3;
            this.btnSetImagePlane.Size = new System.Drawing.Size(117, 28);
            this.btnSetImagePlane.TabIndex = 17;
            this.btnSetImagePlane.TabStop = false;
            this.btnSetImagePlane.TextColorDown = System.Drawing.Color.White;
            this.btnSetImagePlane.TextColorUp = System.Drawing.Color.White;
            this.btnSetImagePlane.TextDown = "Set Image Plane";
            this.btnSetImagePlane.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetImagePlane.TextOffsetX = 1;
            this.btnSetImagePlane.TextUp = "Set Image Plane";
            this.toolTip.SetToolTip(this.btnSetImagePlane, "The image plane is the z position where to acquire the images for the experiment." +
                    " It is dz away of the focus plane!");
            this.btnSetImagePlane.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSetImagePlane.Click += new System.EventHandler(this.OnManualZAdjustment);
            // 
            // btnSetFocusPlane
            // 
            this.btnSetFocusPlane.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetFocusPlane.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetFocusPlane.BackColor = System.Drawing.Color.Transparent;
            this.btnSetFocusPlane.BorderColorDown = System.Drawing.Color.White;
            this.btnSetFocusPlane.BorderColorUp = System.Drawing.Color.White;
            this.btnSetFocusPlane.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GREEN;
            this.btnSetFocusPlane.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetFocusPlane.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetFocusPlane.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetFocusPlane.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetFocusPlane.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetFocusPlane.ButtonImageOff = null;
            this.btnSetFocusPlane.ButtonImageOn = null;
            this.btnSetFocusPlane.ButtonOn = false;
            this.btnSetFocusPlane.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SQUAROUNDED;
            this.btnSetFocusPlane.ButtonToggleMode = false;
            this.btnSetFocusPlane.CornerRadius = 3;
            this.btnSetFocusPlane.CornerRadiusLowerLeft = 11;
            this.btnSetFocusPlane.CornerRadiusLowerRight = 11;
            this.btnSetFocusPlane.CornerRadiusUpperLeft = 11;
            this.btnSetFocusPlane.CornerRadiusUpperRight = 11;
            this.btnSetFocusPlane.DrawIndividualCorners = false;
            this.btnSetFocusPlane.EnableImage = false;
            this.btnSetFocusPlane.EnableShadow = true;
            this.btnSetFocusPlane.EnableText = true;
            this.btnSetFocusPlane.ImageCentered = true;
            this.btnSetFocusPlane.ImageOffsetX = -1;
            this.btnSetFocusPlane.Location = new System.Drawing.Point(13, 62);
            this.btnSetFocusPlane.Name = "btnSetFocusPlane";
            this.btnSetFocusPlane.SetParent = this.tabPage5;
            this.btnSetFocusPlane.ShadowColor = System.Drawing.Color.Black;
            this.btnSetFocusPlane.ShadowThickness = 3;
            this.btnSetFocusPlane.Size = new System.Drawing.Size(117, 28);
            this.btnSetFocusPlane.TabIndex = 17;
            this.btnSetFocusPlane.TabStop = false;
            this.btnSetFocusPlane.TextColorDown = System.Drawing.Color.White;
            this.btnSetFocusPlane.TextColorUp = System.Drawing.Color.White;
            this.btnSetFocusPlane.TextDown = "Set Fokus Plane";
            this.btnSetFocusPlane.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetFocusPlane.TextOffsetX = 1;
            this.btnSetFocusPlane.TextUp = "Set Focus Plane";
            this.toolTip.SetToolTip(this.btnSetFocusPlane, "The focus plane is the z position where to acquire the focus images to calculate " +
                    "the focus map");
            this.btnSetFocusPlane.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSetFocusPlane.Click += new System.EventHandler(this.OnManualZAdjustment);
            // 
            // btnSetDriftCompensationPoint
            // 
            this.btnSetDriftCompensationPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetDriftCompensationPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetDriftCompensationPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnSetDriftCompensationPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnSetDriftCompensationPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnSetDriftCompensationPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GREEN;
            this.btnSetDriftCompensationPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetDriftCompensationPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetDriftCompensationPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetDriftCompensationPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetDriftCompensationPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetDriftCompensationPoint.ButtonImageOff = null;
            this.btnSetDriftCompensationPoint.ButtonImageOn = null;
            this.btnSetDriftCompensationPoint.ButtonOn = false;
            this.btnSetDriftCompensationPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SQUAROUNDED;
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
            this.btnSetDriftCompensationPoint.SetParent = this.tabDrift;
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
            // tabDrift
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
            // lbldzDrift
            // 
            this.lbldzDrift.BackColor = System.Drawing.Color.Transparent;
            this.lbldzDrift.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldzDrift.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.lbldzDrift.Location = new System.Drawing.Point(192, 147);
            this.lbldzDrift.Name = "lbldzDrift";
            this.lbldzDrift.Size = new System.Drawing.Size(75, 13);
            this.lbldzDrift.TabIndex = 75;
            this.lbldzDrift.Text = "dz = 0.5 µm";
            this.lbldzDrift.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numDriftScanRange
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
            10,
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
            this.label72.Location = new System.Drawing.Point(104, 128);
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
            this.label73.Location = new System.Drawing.Point(90, 101);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(96, 13);
            this.label73.TabIndex = 74;
            this.label73.Text = "Scan Range (µm) :";
            // 
            // btnSetTrackingPoint
            // 
            this.btnSetTrackingPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetTrackingPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetTrackingPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnSetTrackingPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnSetTrackingPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnSetTrackingPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GREEN;
            this.btnSetTrackingPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetTrackingPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetTrackingPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetTrackingPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetTrackingPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetTrackingPoint.ButtonImageOff = null;
            this.btnSetTrackingPoint.ButtonImageOn = null;
            this.btnSetTrackingPoint.ButtonOn = false;
            this.btnSetTrackingPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SQUAROUNDED;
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
            this.btnSetTrackingPoint.Location = new System.Drawing.Point(6, 36);
            this.btnSetTrackingPoint.Name = "btnSetTrackingPoint";
            this.btnSetTrackingPoint.SetParent = this.tabTrack;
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
            this.tabTrack.Controls.Add(this.btnSetTrackingPoint);
            this.tabTrack.Controls.Add(this.numTrackRepeatInterval);
            this.tabTrack.Controls.Add(this.label67);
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
            // numTrackRepeatInterval
            // 
            this.numTrackRepeatInterval.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.numTrackRepeatInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTrackRepeatInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTrackRepeatInterval.Enabled = false;
            this.numTrackRepeatInterval.ForeColor = System.Drawing.Color.White;
            this.numTrackRepeatInterval.Location = new System.Drawing.Point(222, 41);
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
            this.numTrackRepeatInterval.TabIndex = 83;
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
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.BackColor = System.Drawing.Color.Transparent;
            this.label67.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label67.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label67.Location = new System.Drawing.Point(134, 44);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(83, 13);
            this.label67.TabIndex = 84;
            this.label67.Text = "Repeat Interval:";
            // 
            // chkTrackRemoveBoundaryObjects
            // 
            this.chkTrackRemoveBoundaryObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTrackRemoveBoundaryObjects.AutoSize = true;
            this.chkTrackRemoveBoundaryObjects.BackColor = System.Drawing.Color.Transparent;
            this.chkTrackRemoveBoundaryObjects.ForeColor = System.Drawing.Color.Black;
            this.chkTrackRemoveBoundaryObjects.Location = new System.Drawing.Point(70, 134);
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
            this.chkTrackRemoveSmallObjects.Location = new System.Drawing.Point(135, 157);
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
            this.numTrackSmallObjects.Location = new System.Drawing.Point(189, 80);
            this.numTrackSmallObjects.Name = "numTrackSmallObjects";
            this.numTrackSmallObjects.Size = new System.Drawing.Size(76, 20);
            this.numTrackSmallObjects.TabIndex = 79;
            this.numTrackSmallObjects.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTrackSmallObjects, "The size [pixel] of the small objects to remove (if object size <= value it will" +
                    " removed from detection)");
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
            this.numTrackAdaptiveThreshold.Location = new System.Drawing.Point(189, 106);
            this.numTrackAdaptiveThreshold.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numTrackAdaptiveThreshold.Name = "numTrackAdaptiveThreshold";
            this.numTrackAdaptiveThreshold.Size = new System.Drawing.Size(76, 20);
            this.numTrackAdaptiveThreshold.TabIndex = 77;
            this.numTrackAdaptiveThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTrackAdaptiveThreshold, "The The value for the adaptive threshold algorithm to detect the tracking object" +
                    "");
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
            this.comboBoxTrackingJob.Location = new System.Drawing.Point(142, 4);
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
            this.label48.Location = new System.Drawing.Point(39, 82);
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
            this.label55.Location = new System.Drawing.Point(26, 7);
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
            this.label59.Location = new System.Drawing.Point(51, 107);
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
        }
    }
}
