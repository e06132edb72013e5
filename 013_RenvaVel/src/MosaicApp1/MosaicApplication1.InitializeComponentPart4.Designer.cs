namespace RenvaVel.MosaicApp1
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using EvvaTra.Button;

    public partial class MosaicApplication1
    {
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.labelGrad.Text = "°";
            this.labelGrad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFlipImage
            // 
            this.labelFlipImage.AutoSize = true;
            this.labelFlipImage.BackColor = System.Drawing.Color.Transparent;
            this.labelFlipImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFlipImage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.labelFlipImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelFlipImage.Location = new System.Drawing.Point(145, 163);
            this.labelFlipImage.Name = "labelFlipImage";
            this.labelFlipImage.Size = new System.Drawing.Size(55, 13);
            this.labelFlipImage.TabIndex = 48;
            this.labelFlipImage.Text = "Flip Image";
            this.labelFlipImage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mosImg4
            // 
            this.mosImg4.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mosImg4.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mosImg4.BackColor = System.Drawing.Color.Transparent;
            this.mosImg4.BorderColorDown = System.Drawing.Color.White;
            this.mosImg4.BorderColorUp = System.Drawing.Color.White;
            this.mosImg4.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.NONE;
            this.mosImg4.ButtonColorDown = System.Drawing.Color.Transparent;
            this.mosImg4.ButtonColorUp = System.Drawing.Color.Transparent;
            this.mosImg4.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.mosImg4.ButtonGradientColorDown = System.Drawing.Color.Transparent;
            this.mosImg4.ButtonGradientColorUp = System.Drawing.Color.Transparent;
            this.mosImg4.ButtonImageOff = ((System.Drawing.Image)(RenvaVel.Properties.Resources.MosaicFieldSize));
            this.mosImg4.ButtonImageOn = ((System.Drawing.Image)(RenvaVel.Properties.Resources.MosaicFieldSize));
            this.mosImg4.ButtonOn = false;
            this.mosImg4.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND;
            this.mosImg4.ButtonToggleMode = false;
            this.mosImg4.CornerRadius = 11;
            this.mosImg4.CornerRadiusLowerLeft = 11;
            this.mosImg4.CornerRadiusUpperLeft = 11;
            this.mosImg4.DrawIndividualCorners = false;
            this.mosImg4.EnableImage = true;
            this.mosImg4.EnableShadow = false;
            this.mosImg4.EnableText = false;
            this.mosImg4.ImageCentered = true;
            this.mosImg4.ImageOffsetX = -1;
            this.mosImg4.Location = new System.Drawing.Point(4, 53);
            this.mosImg4.Name = "mosImg4";
            this.mosImg4.OutLineThickness = 0.2;
            this.mosImg4.SetParent = this.roundPanel25;
            this.mosImg4.ShadowColor = System.Drawing.Color.Black;
            this.mosImg4.ShadowThickness = 3;
            this.mosImg4.Size = new System.Drawing.Size(81, 56);
            this.mosImg4.TabIndex = 17;
            this.mosImg4.TextColorDown = System.Drawing.Color.White;
            this.mosImg4.TextColorUp = System.Drawing.Color.White;
            this.mosImg4.TextDown = "Learn";
            this.mosImg4.TextFont = new System.Drawing.Font("Arial", 10F);
            this.mosImg4.TextOffsetX = 4;
            this.mosImg4.TextUp = "Learn";
            this.toolTip.SetToolTip(this.mosImg4, "The lower, right stage position where the mosaic area will END(!)");
            this.mosImg4.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // mosImg2
            // 
            this.mosImg2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mosImg2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mosImg2.BackColor = System.Drawing.Color.Transparent;
            this.mosImg2.BorderColorDown = System.Drawing.Color.White;
            this.mosImg2.BorderColorUp = System.Drawing.Color.White;
            this.mosImg2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.NONE;
            this.mosImg2.ButtonColorDown = System.Drawing.Color.Transparent;
            this.mosImg2.ButtonColorUp = System.Drawing.Color.Transparent;
            this.mosImg2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.mosImg2.ButtonGradientColorDown = System.Drawing.Color.Transparent;
            this.mosImg2.ButtonGradientColorUp = System.Drawing.Color.Transparent;
            this.mosImg2.ButtonImageOff = ((System.Drawing.Image)(RenvaVel.Properties.Resources.MosaicOverlap));
            this.mosImg2.ButtonImageOn = ((System.Drawing.Image)(RenvaVel.Properties.Resources.MosaicOverlap));
            this.mosImg2.ButtonOn = false;
            this.mosImg2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND;
            this.mosImg2.ButtonToggleMode = false;
            this.mosImg2.CornerRadius = 11;
            this.mosImg2.CornerRadiusLowerLeft = 11;
            this.mosImg2.CornerRadiusUpperLeft = 11;
            this.mosImg2.DrawIndividualCorners = false;
            this.mosImg2.EnableImage = true;
            this.mosImg2.EnableShadow = false;
            this.mosImg2.EnableText = false;
            this.mosImg2.ImageCentered = true;
            this.mosImg2.ImageOffsetX = -1;
            this.mosImg2.Location = new System.Drawing.Point(4, 2);
            this.mosImg2.Name = "mosImg2";
            this.mosImg2.OutLineThickness = 0.2;
            this.mosImg2.SetParent = this.roundPanel25;
            this.mosImg2.ShadowColor = System.Drawing.Color.Black;
            this.mosImg2.ShadowThickness = 3;
            this.mosImg2.Size = new System.Drawing.Size(81, 66);
            this.mosImg2.TabIndex = 17;
            this.mosImg2.TextColorDown = System.Drawing.Color.White;
            this.mosImg2.TextColorUp = System.Drawing.Color.White;
            this.mosImg2.TextDown = "Learn";
            this.mosImg2.TextFont = new System.Drawing.Font("Arial", 10F);
            this.mosImg2.TextOffsetX = 4;
            this.mosImg2.TextUp = "Learn";
            this.toolTip.SetToolTip(this.mosImg2, "The lower, right stage position where the mosaic area will END(!)");
            this.mosImg2.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // labelScanFieldRotation
            // 
            this.labelScanFieldRotation.BackColor = System.Drawing.Color.Transparent;
            this.labelScanFieldRotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelScanFieldRotation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.labelScanFieldRotation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelScanFieldRotation.Location = new System.Drawing.Point(76, 120);
            this.labelScanFieldRotation.Name = "labelScanFieldRotation";
            this.labelScanFieldRotation.Size = new System.Drawing.Size(125, 13);
            this.labelScanFieldRotation.TabIndex = 38;
            this.labelScanFieldRotation.Text = "Scan Field Rotation";
            this.labelScanFieldRotation.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label63
            // 
            this.label63.BackColor = System.Drawing.Color.Transparent;
            this.label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label63.Location = new System.Drawing.Point(203, 56);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(75, 14);
            this.label63.TabIndex = 44;
            this.label63.Text = "Width [µm]";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label64
            // 
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label64.Location = new System.Drawing.Point(284, 56);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(80, 14);
            this.label64.TabIndex = 45;
            this.label64.Text = "Height [µm]";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label89
            // 
            this.label89.BackColor = System.Drawing.Color.Transparent;
            this.label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label89.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label89.Location = new System.Drawing.Point(213, 7);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(49, 13);
            this.label89.TabIndex = 39;
            this.label89.Text = "dX [µm]";
            this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label90
            // 
            this.label90.BackColor = System.Drawing.Color.Transparent;
            this.label90.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label90.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label90.Location = new System.Drawing.Point(294, 7);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(48, 13);
            this.label90.TabIndex = 40;
            this.label90.Text = "dY [µm]";
            this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTileImgOverlap
            // 
            this.labelTileImgOverlap.BackColor = System.Drawing.Color.Transparent;
            this.labelTileImgOverlap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTileImgOverlap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.labelTileImgOverlap.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTileImgOverlap.Location = new System.Drawing.Point(76, 27);
            this.labelTileImgOverlap.Name = "labelTileImgOverlap";
            this.labelTileImgOverlap.Size = new System.Drawing.Size(125, 13);
            this.labelTileImgOverlap.TabIndex = 38;
            this.labelTileImgOverlap.Text = "Tile Image Overlap";
            this.labelTileImgOverlap.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnSetAutofocusPoint
            // 
            this.btnSetAutofocusPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetAutofocusPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetAutofocusPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnSetAutofocusPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnSetAutofocusPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnSetAutofocusPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.NONE;
            this.btnSetAutofocusPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetAutofocusPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetAutofocusPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetAutofocusPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetAutofocusPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetAutofocusPoint.ButtonImageOff = null;
            this.btnSetAutofocusPoint.ButtonImageOn = null;
            this.btnSetAutofocusPoint.ButtonOn = false;
            this.btnSetAutofocusPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SQUARE;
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
            this.btnSetAutofocusPoint.Location = new System.Drawing.Point(71, 103);
            this.btnSetAutofocusPoint.Name = "btnSetAutofocusPoint";
            this.btnSetAutofocusPoint.SetParent = this.tabPage11;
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
            // tabPage11
            // 
            this.tabPage11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabPage11.Controls.Add(this.comboBoxAFJob);
            this.tabPage11.Controls.Add(this.btnSetAutofocusPoint);
            this.tabPage11.Controls.Add(this.label58);
            this.tabPage11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.tabPage11.Location = new System.Drawing.Point(4, 26);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(264, 141);
            this.tabPage11.TabIndex = 2;
            this.tabPage11.Text = "Settings";
            this.toolTip.SetToolTip(this.tabPage11, "To edit, please disable the \"live image job\" check box (located in the upper, rig" +
                    "ht corner)!");
            // 
            // comboBoxAFJob
            // 
            this.comboBoxAFJob.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.comboBoxAFJob.ForeColor = System.Drawing.Color.White;
            this.comboBoxAFJob.FormattingEnabled = true;
            this.comboBoxAFJob.Location = new System.Drawing.Point(118, 39);
            this.comboBoxAFJob.Name = "comboBoxAFJob";
            this.comboBoxAFJob.Size = new System.Drawing.Size(123, 21);
            this.comboBoxAFJob.TabIndex = 55;
            this.toolTip.SetToolTip(this.comboBoxAFJob, "This is the list of thought Autofocus Scan Jobs possible to use for this experime" +
                    "nt");
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.BackColor = System.Drawing.Color.Transparent;
            this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label58.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label58.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label58.Location = new System.Drawing.Point(23, 42);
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
            this.numAFOffset.Location = new System.Drawing.Point(133, 107);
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
            this.numAFOffset.TabIndex = 77;
            this.numAFOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numAFOffset, "The distance of the focus map in respect to the measured focus position");
            this.numAFOffset.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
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
            this.btnTestAutoFocus.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.NONE;
            this.btnTestAutoFocus.ButtonColorDown = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ButtonColorUp = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnTestAutoFocus.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnTestAutoFocus.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnTestAutoFocus.ButtonImageOff = null;
            this.btnTestAutoFocus.ButtonImageOn = null;
            this.btnTestAutoFocus.ButtonOn = false;
            this.btnTestAutoFocus.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SQUARE;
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
            this.btnTestAutoFocus.Location = new System.Drawing.Point(65, 103);
            this.btnTestAutoFocus.Name = "btnTestAutoFocus";
            this.btnTestAutoFocus.SetParent = this.tabPage12;
            this.btnTestAutoFocus.ShadowColor = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ShadowThickness = 3;
            this.btnTestAutoFocus.Size = new System.Drawing.Size(134, 28);
            this.btnTestAutoFocus.TabIndex = 17;
            this.btnTestAutoFocus.TextColorDown = System.Drawing.Color.White;
            this.btnTestAutoFocus.TextColorUp = System.Drawing.Color.White;
            this.btnTestAutoFocus.TextDown = "Test AF Settings";
            this.btnTestAutoFocus.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnTestAutoFocus.TextOffsetX = 2;
            this.btnTestAutoFocus.TextUp = "Test AF Settings";
            this.toolTip.SetToolTip(this.btnTestAutoFocus, "Make a single test of the current autofocus settings on the current stage positio" +
                    "n");
            this.btnTestAutoFocus.TransparentColor = System.Drawing.Color.Magenta;
            this.btnTestAutoFocus.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // tabPage12
            // 
            this.tabPage12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabPage12.Controls.Add(this.numAFScanRange);
            this.tabPage12.Controls.Add(this.numAFPointDesity);
            this.tabPage12.Controls.Add(this.numAFCountSlices);
            this.tabPage12.Controls.Add(this.btnTestAutoFocus);
            this.tabPage12.Controls.Add(this.label57);
            this.tabPage12.Controls.Add(this.label56);
            this.tabPage12.Controls.Add(this.label54);
            this.tabPage12.Controls.Add(this.lbldz);
            this.tabPage12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.tabPage12.Location = new System.Drawing.Point(4, 26);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(264, 141);
            this.tabPage12.TabIndex = 0;
            this.tabPage12.Text = "Search Range";
            this.toolTip.SetToolTip(this.tabPage12, "To edit, please disable the \"live image job\" check box (located in the upper, rig" +
                    "ht corner)!");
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
            // numDriftScanRange
            // 
            this.numDriftScanRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDriftScanRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDriftScanRange.DecimalPlaces = 1;
            this.numDriftScanRange.Enabled = false;
            this.numDriftScanRange.ForeColor = System.Drawing.Color.White;
            this.numDriftScanRange.Location = new System.Drawing.Point(192, 113);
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
            this.numDriftCountSlices.Location = new System.Drawing.Point(192, 139);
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
            // numDriftCompensationRepeatInterval
            // 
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
            // btnSetDriftCompensationPoint
            // 
            this.btnSetDriftCompensationPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetDriftCompensationPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetDriftCompensationPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnSetDriftCompensationPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnSetDriftCompensationPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnSetDriftCompensationPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.NONE;
            this.btnSetDriftCompensationPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetDriftCompensationPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetDriftCompensationPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetDriftCompensationPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetDriftCompensationPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetDriftCompensationPoint.ButtonImageOff = null;
            this.btnSetDriftCompensationPoint.ButtonImageOn = null;
            this.btnSetDriftCompensationPoint.ButtonOn = false;
            this.btnSetDriftCompensationPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SQUARE;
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
            this.btnSetDriftCompensationPoint.ImageCentered = false;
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
            this.tabDrift.Controls.Add(this.numDriftScanRange);
            this.tabDrift.Controls.Add(this.numDriftCountSlices);
            this.tabDrift.Controls.Add(this.label72);
            this.tabDrift.Controls.Add(this.label73);
            this.tabDrift.Controls.Add(this.numDriftCompensationRepeatInterval);
            this.tabDrift.Controls.Add(this.btnSetDriftCompensationPoint);
            this.tabDrift.Controls.Add(this.label49);
            this.tabDrift.ForeColor = System.Drawing.Color.Black;
            this.tabDrift.Location = new System.Drawing.Point(4, 26);
            this.tabDrift.Name = "tabDrift";
            this.tabDrift.Size = new System.Drawing.Size(274, 177);
            this.tabDrift.TabIndex = 2;
            this.tabDrift.Text = "Drift";
            // 
            // lbldzDrift
            // 
            this.lbldzDrift.BackColor = System.Drawing.Color.Transparent;
            this.lbldzDrift.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldzDrift.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.lbldzDrift.Location = new System.Drawing.Point(192, 160);
            this.lbldzDrift.Name = "lbldzDrift";
            this.lbldzDrift.Size = new System.Drawing.Size(75, 13);
            this.lbldzDrift.TabIndex = 75;
            this.lbldzDrift.Text = "dz =0.5  µm";
            this.lbldzDrift.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.BackColor = System.Drawing.Color.Transparent;
            this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label72.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label72.Location = new System.Drawing.Point(105, 142);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(82, 13);
            this.label72.TabIndex = 72;
            this.label72.Text = "Count of slices :";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.BackColor = System.Drawing.Color.Transparent;
            this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label73.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label73.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label73.Location = new System.Drawing.Point(91, 115);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(96, 13);
            this.label73.TabIndex = 74;
            this.label73.Text = "Scan Range (µm) :";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.BackColor = System.Drawing.Color.Transparent;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label49.Location = new System.Drawing.Point(137, 48);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(83, 13);
            this.label49.TabIndex = 50;
            this.label49.Text = "Repeat Interval:";
            // 
            // numPumpTime
            // 
            this.numPumpTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numPumpTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numPumpTime.Enabled = false;
            this.numPumpTime.ForeColor = System.Drawing.Color.White;
            this.numPumpTime.Location = new System.Drawing.Point(190, 113);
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
            this.btnSetPumpPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.NONE;
            this.btnSetPumpPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetPumpPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetPumpPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetPumpPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetPumpPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetPumpPoint.ButtonImageOff = null;
            this.btnSetPumpPoint.ButtonImageOn = null;
            this.btnSetPumpPoint.ButtonOn = false;
            this.btnSetPumpPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SQUARE;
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
            this.btnSetPumpPoint.SetParent = this.tabPump;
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
            this.tabPump.Controls.Add(this.label55);
            this.tabPump.Controls.Add(this.label48);
            this.tabPump.Controls.Add(this.label59);
            this.tabPump.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.tabPump.Location = new System.Drawing.Point(4, 26);
            this.tabPump.Name = "tabPump";
            this.tabPump.Size = new System.Drawing.Size(274, 177);
            this.tabPump.TabIndex = 3;
            this.tabPump.Text = "Pump";
            // 
            // numPumpDelay
            // 
            this.numPumpDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numPumpDelay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numPumpDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numPumpDelay.Enabled = false;
            this.numPumpDelay.ForeColor = System.Drawing.Color.White;
            this.numPumpDelay.Location = new System.Drawing.Point(190, 139);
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
            this.toolTip.SetToolTip(this.numPumpDelay, "The The value for the adaptive threshold algorithm to detect the tracking object" +
                    "");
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
            this.numPumpRepeatInterval.Location = new System.Drawing.Point(224, 44);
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
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.BackColor = System.Drawing.Color.Transparent;
            this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label55.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label55.Location = new System.Drawing.Point(103, 115);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(81, 13);
            this.label55.TabIndex = 82;
            this.label55.Text = "Pumptime (ms) :";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.BackColor = System.Drawing.Color.Transparent;
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label48.Location = new System.Drawing.Point(142, 47);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(83, 13);
            this.label48.TabIndex = 84;
            this.label48.Text = "Repeat Interval:";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.BackColor = System.Drawing.Color.Transparent;
            this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label59.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label59.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label59.Location = new System.Drawing.Point(58, 142);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(126, 13);
            this.label59.TabIndex = 80;
            this.label59.Text = "Delay after process (ms) :";
            // 
            // numCurrentZPos
            // 
            this.numCurrentZPos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCurrentZPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCurrentZPos.DecimalPlaces = 1;
            this.numCurrentZPos.ForeColor = System.Drawing.Color.White;
            this.numCurrentZPos.Location = new System.Drawing.Point(233, 89);
            this.numCurrentZPos.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numCurrentZPos.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numCurrentZPos.Name = "numCurrentZPos";
            this.numCurrentZPos.Size = new System.Drawing.Size(73, 20);
            this.numCurrentZPos.TabIndex = 32;
            this.numCurrentZPos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numCurrentZPos, "The current Z stage co-ordinates");
            this.numCurrentZPos.ValueChanged += new System.EventHandler(this.OnZPosChanged);
            // 
            // numCurrentXPos
            // 
            this.numCurrentXPos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCurrentXPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCurrentXPos.DecimalPlaces = 1;
            this.numCurrentXPos.Enabled = false;
            this.numCurrentXPos.ForeColor = System.Drawing.Color.White;
            this.numCurrentXPos.Location = new System.Drawing.Point(81, 89);
            this.numCurrentXPos.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numCurrentXPos.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numCurrentXPos.Name = "numCurrentXPos";
            this.numCurrentXPos.Size = new System.Drawing.Size(73, 20);
            this.numCurrentXPos.TabIndex = 30;
            this.numCurrentXPos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numCurrentXPos, "The current X stage co-ordinates");
            // 
            // numCurrentYPos
            // 
            this.numCurrentYPos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCurrentYPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCurrentYPos.DecimalPlaces = 1;
            this.numCurrentYPos.Enabled = false;
            this.numCurrentYPos.ForeColor = System.Drawing.Color.White;
            this.numCurrentYPos.Location = new System.Drawing.Point(157, 89);
            this.numCurrentYPos.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numCurrentYPos.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numCurrentYPos.Name = "numCurrentYPos";
            this.numCurrentYPos.Size = new System.Drawing.Size(73, 20);
            this.numCurrentYPos.TabIndex = 31;
            this.numCurrentYPos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numCurrentYPos, "The current Y stage co-ordinates");
            // 
            // btnSetZCurrentToWell
            // 
            this.btnSetZCurrentToWell.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetZCurrentToWell.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetZCurrentToWell.BackColor = System.Drawing.Color.Transparent;
            this.btnSetZCurrentToWell.BorderColorDown = System.Drawing.Color.White;
            this.btnSetZCurrentToWell.BorderColorUp = System.Drawing.Color.White;
            this.btnSetZCurrentToWell.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.NONE;
            this.btnSetZCurrentToWell.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetZCurrentToWell.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetZCurrentToWell.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetZCurrentToWell.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetZCurrentToWell.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetZCurrentToWell.ButtonImageOff = null;
            this.btnSetZCurrentToWell.ButtonImageOn = null;
            this.btnSetZCurrentToWell.ButtonOn = false;
            this.btnSetZCurrentToWell.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SQUARE;
            this.btnSetZCurrentToWell.ButtonToggleMode = false;
            this.btnSetZCurrentToWell.CornerRadius = 3;
            this.btnSetZCurrentToWell.CornerRadiusLowerLeft = 11;
            this.btnSetZCurrentToWell.CornerRadiusLowerRight = 11;
            this.btnSetZCurrentToWell.CornerRadiusUpperLeft = 11;
            this.btnSetZCurrentToWell.CornerRadiusUpperRight = 11;
            this.btnSetZCurrentToWell.DrawIndividualCorners = false;
            this.btnSetZCurrentToWell.EnableImage = false;
            this.btnSetZCurrentToWell.EnableShadow = true;
            this.btnSetZCurrentToWell.EnableText = true;
            this.btnSetZCurrentToWell.ImageCentered = true;
            this.btnSetZCurrentToWell.ImageOffsetX = -1;
            this.btnSetZCurrentToWell.Location = new System.Drawing.Point(206, 30);
            this.btnSetZCurrentToWell.Name = "btnSetZCurrentToWell";
            this.btnSetZCurrentToWell.SetParent = this.roundPanel1;
            this.btnSetZCurrentToWell.ShadowColor = System.Drawing.Color.Black;
            this.btnSetZCurrentToWell.ShadowThickness = 3;
            this.btnSetZCurrentToWell.Size = new System.Drawing.Size(100, 28);
            this.btnSetZCurrentToWell.TabIndex = 17;
            this.btnSetZCurrentToWell.TextColorDown = System.Drawing.Color.White;
            this.btnSetZCurrentToWell.TextColorUp = System.Drawing.Color.White;
            this.btnSetZCurrentToWell.TextDown = "Set z to well";
            this.btnSetZCurrentToWell.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetZCurrentToWell.TextOffsetX = 1;
            this.btnSetZCurrentToWell.TextUp = "Set z to well";
            this.toolTip.SetToolTip(this.btnSetZCurrentToWell, "Will set the current adjusted or selected z-position to all(!) scan fields of th" +
                    "e currend selected well");
            this.btnSetZCurrentToWell.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSetZCurrentToWell.Click += new System.EventHandler(this.OnManualZAdjustment);
            // 
            // roundPanel1
            // 
            this.roundPanel1.BackColor = System.Drawing.Color.Gray;
            this.roundPanel1.BorderColor = System.Drawing.Color.Black;
            this.roundPanel1.Controls.Add(this.numCurrentZPos);
            this.roundPanel1.Controls.Add(this.numCurrentXPos);
            this.roundPanel1.Controls.Add(this.numCurrentYPos);
            this.roundPanel1.Controls.Add(this.btnSetZCurrentToWell);
            this.roundPanel1.Controls.Add(this.label61);
            this.roundPanel1.Controls.Add(this.label46);
            this.roundPanel1.Controls.Add(this.label50);
            this.roundPanel1.Controls.Add(this.btnLearnCurrentXYZ);
            this.roundPanel1.Controls.Add(this.btnSetZCurrentToAll);
            this.roundPanel1.Controls.Add(this.btnSetAllZZero);
            this.roundPanel1.Controls.Add(this.label45);
            this.roundPanel1.CornerRadius = 5;
            this.roundPanel1.CornerRadiusLowerLeft = 11;
            this.roundPanel1.CornerRadiusLowerRight = 11;
            this.roundPanel1.CornerRadiusUpperLeft = 11;
            this.roundPanel1.CornerRadiusUpperRight = 11;
            this.roundPanel1.DrawIndividualCorners = false;
            this.roundPanel1.EnableShadow = true;
            this.roundPanel1.Location = new System.Drawing.Point(300, 81);
            this.roundPanel1.Name = "roundPanel1";
            this.roundPanel1.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel1.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel1.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel1.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel1.ShadowThickness = 3;
            this.roundPanel1.Size = new System.Drawing.Size(316, 141);
            this.roundPanel1.TabIndex = 62;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.BackColor = System.Drawing.Color.Transparent;
            this.label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label61.Location = new System.Drawing.Point(243, 73);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(37, 13);
            this.label61.TabIndex = 33;
            this.label61.Text = "Z [µm]";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.BackColor = System.Drawing.Color.Transparent;
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label46.Location = new System.Drawing.Point(92, 73);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(37, 13);
            this.label46.TabIndex = 28;
            this.label46.Text = "X [µm]";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.BackColor = System.Drawing.Color.Transparent;
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label50.Location = new System.Drawing.Point(170, 73);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(37, 13);
            this.label50.TabIndex = 29;
            this.label50.Text = "Y [µm]";
            // 
            // btnLearnCurrentXYZ
            // 
            this.btnLearnCurrentXYZ.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLearnCurrentXYZ.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLearnCurrentXYZ.BackColor = System.Drawing.Color.Transparent;
            this.btnLearnCurrentXYZ.BorderColorDown = System.Drawing.Color.White;
            this.btnLearnCurrentXYZ.BorderColorUp = System.Drawing.Color.White;
            this.btnLearnCurrentXYZ.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.NONE;
            this.btnLearnCurrentXYZ.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnCurrentXYZ.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnCurrentXYZ.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnCurrentXYZ.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLearnCurrentXYZ.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLearnCurrentXYZ.ButtonImageOff = null;
            this.btnLearnCurrentXYZ.ButtonImageOn = null;
            this.btnLearnCurrentXYZ.ButtonOn = false;
            this.btnLearnCurrentXYZ.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SQUARE;
            this.btnLearnCurrentXYZ.ButtonToggleMode = false;
            this.btnLearnCurrentXYZ.CornerRadius = 3;
            this.btnLearnCurrentXYZ.CornerRadiusLowerLeft = 11;
            this.btnLearnCurrentXYZ.CornerRadiusLowerRight = 11;
            this.btnLearnCurrentXYZ.CornerRadiusUpperLeft = 11;
            this.btnLearnCurrentXYZ.CornerRadiusUpperRight = 11;
            this.btnLearnCurrentXYZ.DrawIndividualCorners = false;
        }

        #endregion
    }
}
