namespace RenvaVel.MosaicApp3
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    partial class MosaicApplication3
    {
        /// <summary>
        /// Sets up the controls that the other InitializeComponent parts create but leave unplaced,
        /// as the sibling applications set up the same controls.
        /// </summary>
        private void InitializeComponentPart7()
        {
            this.roundPanel25.Controls.Add(this.labelSingleScanImgSize);
            this.roundPanel25.Controls.Add(this.chkEnablePercent);
            this.roundPanel25.Controls.Add(this.btnEnableRubberBand3);
            this.roundPanel25.Controls.Add(this.label69);
            this.roundPanel25.Controls.Add(this.numTileImgOverlapPercent);
            this.roundPanel25.Controls.Add(this.mosImg3);
            this.roundPanel25.Controls.Add(this.mosImg5);
            this.roundPanel25.Controls.Add(this.chkFlipImage);
            this.roundPanel25.Controls.Add(this.labelGrad);
            this.roundPanel25.Controls.Add(this.labelFlipImage);
            this.roundPanel25.Controls.Add(this.mosImg4);
            this.roundPanel25.Controls.Add(this.mosImg2);
            this.roundPanel25.Controls.Add(this.numSingleImgWidth);
            this.roundPanel25.Controls.Add(this.labelScanFieldRotation);
            this.roundPanel25.Controls.Add(this.numSingleImgHeight);
            this.roundPanel25.Controls.Add(this.numScanImgRotation);
            this.roundPanel25.Controls.Add(this.label63);
            this.roundPanel25.Controls.Add(this.label64);
            this.roundPanel25.Controls.Add(this.numTileImgOverlapX);
            this.roundPanel25.Controls.Add(this.numTileImgOverlapY);
            this.roundPanel25.Controls.Add(this.label89);
            this.roundPanel25.Controls.Add(this.label90);
            this.roundPanel25.Controls.Add(this.labelTileImgOverlap);
            ((System.Windows.Forms.Control)(this.experimentPanel1)).Controls.Add(this.btnLive);
            ((System.Windows.Forms.Control)(this.experimentPanel1)).Controls.Add(this.countOfLoopsPanel);
            ((System.Windows.Forms.Control)(this.experimentPanel1)).Controls.Add(this.roundPanel4);
            ((System.Windows.Forms.Control)(this.experimentPanel1)).Controls.Add(this.label14);
            ((System.Windows.Forms.Control)(this.countOfLoopsPanel)).Controls.Add(this.label44);
            ((System.Windows.Forms.Control)(this.countOfLoopsPanel)).Controls.Add(this.label37);
            ((System.Windows.Forms.Control)(this.countOfLoopsPanel)).Controls.Add(this.numTimeRepeatM);
            ((System.Windows.Forms.Control)(this.countOfLoopsPanel)).Controls.Add(this.numTimeRepeatH);
            ((System.Windows.Forms.Control)(this.countOfLoopsPanel)).Controls.Add(this.numTimeRepeatS);
            ((System.Windows.Forms.Control)(this.countOfLoopsPanel)).Controls.Add(this.numCountLoops);
            ((System.Windows.Forms.Control)(this.countOfLoopsPanel)).Controls.Add(this.label16);
            ((System.Windows.Forms.Control)(this.countOfLoopsPanel)).Controls.Add(this.label17);
            ((System.Windows.Forms.Control)(this.countOfLoopsPanel)).Controls.Add(this.label18);
            ((System.Windows.Forms.Control)(this.countOfLoopsPanel)).Controls.Add(this.label20);
            ((System.Windows.Forms.Control)(this.experimentPanel3)).Controls.Add(this.btnLive3);
            ((System.Windows.Forms.Control)(this.experimentPanel3)).Controls.Add(this.btnStop2);
            ((System.Windows.Forms.Control)(this.experimentPanel3)).Controls.Add(this.btnPause2);
            ((System.Windows.Forms.Control)(this.experimentPanel3)).Controls.Add(this.btnStartCalibration);
            ((System.Windows.Forms.Control)(this.experimentPanel3)).Controls.Add(this.label85);
            this.btnStartCalibration.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnStartCalibration.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnStartCalibration.BorderColorDown = System.Drawing.Color.White;
            this.btnStartCalibration.BorderColorUp = System.Drawing.Color.White;
            this.btnStartCalibration.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.TRANSPARENT;
            this.btnStartCalibration.ButtonColorDown = System.Drawing.Color.Black;
            this.btnStartCalibration.ButtonColorUp = System.Drawing.Color.Black;
            this.btnStartCalibration.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnStartCalibration.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnStartCalibration.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnStartCalibration.ButtonImageOff = ((System.Drawing.Image)(Properties.Resources.Play21));
            this.btnStartCalibration.ButtonImageOn = ((System.Drawing.Image)(Properties.Resources.PlayActive));
            this.btnStartCalibration.ButtonOn = false;
            this.btnStartCalibration.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RoundedUpperRight;
            this.btnStartCalibration.ButtonToggleMode = true;
            this.btnStartCalibration.CornerRadius = 11;
            this.btnStartCalibration.CornerRadiusLowerLeft = 3;
            this.btnStartCalibration.CornerRadiusUpperLeft = 3;
            this.btnStartCalibration.DrawIndividualCorners = true;
            this.btnStartCalibration.Enabled = false;
            this.btnStartCalibration.EnableImage = true;
            this.btnStartCalibration.EnableShadow = true;
            this.btnStartCalibration.EnableText = true;
            this.btnStartCalibration.ImageCentered = true;
            this.btnStartCalibration.ImageOffsetX = -9;
            this.btnStartCalibration.Location = new System.Drawing.Point(57, 732);
            this.btnStartCalibration.SetParent = this.experimentPanel3;
            this.btnStartCalibration.ShadowColor = System.Drawing.Color.Black;
            this.btnStartCalibration.ShadowThickness = 3;
            this.btnStartCalibration.Size = new System.Drawing.Size(50, 34);
            this.btnStartCalibration.TabIndex = 13;
            this.btnStartCalibration.TextColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnStartCalibration.TextColorUp = System.Drawing.Color.White;
            this.btnStartCalibration.TextDown = "Cal.";
            this.btnStartCalibration.TextFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartCalibration.TextOffsetX = 8;
            this.btnStartCalibration.TextUp = "Cal.";
            this.btnStartCalibration.TransparentColor = System.Drawing.Color.Magenta;
            this.label85.AutoSize = true;
            this.label85.BackColor = System.Drawing.Color.Transparent;
            this.label85.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)))));
            this.label85.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label85.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label85.Location = new System.Drawing.Point(9, 12);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(156, 16);
            this.label85.TabIndex = 10;
            this.label85.Text = "Experiment Adjustment";
            this.btnIndividualAFScanFieldPattern.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnIndividualAFScanFieldPattern.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnIndividualAFScanFieldPattern.BorderColorDown = System.Drawing.Color.White;
            this.btnIndividualAFScanFieldPattern.BorderColorUp = System.Drawing.Color.White;
            this.btnIndividualAFScanFieldPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.TRANSPARENT;
            this.btnIndividualAFScanFieldPattern.ButtonColorDown = System.Drawing.Color.Black;
            this.btnIndividualAFScanFieldPattern.ButtonColorUp = System.Drawing.Color.Black;
            this.btnIndividualAFScanFieldPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnIndividualAFScanFieldPattern.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnIndividualAFScanFieldPattern.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnIndividualAFScanFieldPattern.ButtonImageOff = ((System.Drawing.Image)(Properties.Resources.AFType20));
            this.btnIndividualAFScanFieldPattern.ButtonImageOn = ((System.Drawing.Image)(Properties.Resources.AFType20));
            this.btnIndividualAFScanFieldPattern.ButtonOn = false;
            this.btnIndividualAFScanFieldPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.Rectangle;
            this.btnIndividualAFScanFieldPattern.ButtonToggleMode = true;
            this.btnIndividualAFScanFieldPattern.DrawIndividualCorners = false;
            this.btnIndividualAFScanFieldPattern.EnableImage = true;
            this.btnIndividualAFScanFieldPattern.EnableShadow = true;
            this.btnIndividualAFScanFieldPattern.EnableText = false;
            this.btnIndividualAFScanFieldPattern.ImageCentered = true;
            this.btnIndividualAFScanFieldPattern.ImageOffsetX = -1;
            this.btnIndividualAFScanFieldPattern.Location = new System.Drawing.Point(214, 65);
            this.btnIndividualAFScanFieldPattern.SetParent = this.tabPattern;
            this.btnIndividualAFScanFieldPattern.ShadowColor = System.Drawing.Color.Black;
            this.btnIndividualAFScanFieldPattern.ShadowThickness = 3;
            this.btnIndividualAFScanFieldPattern.Size = new System.Drawing.Size(52, 52);
            this.btnIndividualAFScanFieldPattern.TabIndex = 12;
            this.btnIndividualAFScanFieldPattern.TextColorDown = System.Drawing.Color.White;
            this.btnIndividualAFScanFieldPattern.TextColorUp = System.Drawing.Color.White;
            this.btnIndividualAFScanFieldPattern.TextDown = "Button On";
            this.btnIndividualAFScanFieldPattern.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnIndividualAFScanFieldPattern.TextOffsetX = 0;
            this.btnIndividualAFScanFieldPattern.TextUp = "Button Off";
            this.btnIndividualAFScanFieldPattern.TransparentColor = System.Drawing.Color.Magenta;
            this.tabPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.tabPattern.Controls.Add(this.btnIndividualAFScanFieldPattern);
            this.tabPattern.Controls.Add(this.btnStandardAFWellPattern);
            this.tabPattern.Controls.Add(this.btnStandardAFScanFieldPattern);
            this.tabPattern.Controls.Add(this.btnCornerPointAFWellPattern);
            this.tabPattern.Controls.Add(this.btnCornerPointAFScanFieldPattern);
            this.tabPattern.ForeColor = System.Drawing.Color.Black;
            this.tabPattern.Location = new System.Drawing.Point(4, 26);
            this.tabPattern.Name = "tabPattern";
            this.tabPattern.Padding = new System.Windows.Forms.Padding(3);
            this.tabPattern.Size = new System.Drawing.Size(274, 177);
            this.tabPattern.TabIndex = 0;
            this.tabPattern.Text = "Pattern";
            this.btnStandardAFWellPattern.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnStandardAFWellPattern.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnStandardAFWellPattern.BorderColorDown = System.Drawing.Color.White;
            this.btnStandardAFWellPattern.BorderColorUp = System.Drawing.Color.White;
            this.btnStandardAFWellPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.TRANSPARENT;
            this.btnStandardAFWellPattern.ButtonColorDown = System.Drawing.Color.Black;
            this.btnStandardAFWellPattern.ButtonColorUp = System.Drawing.Color.Black;
            this.btnStandardAFWellPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnStandardAFWellPattern.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnStandardAFWellPattern.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnStandardAFWellPattern.ButtonImageOff = ((System.Drawing.Image)(Properties.Resources.AFType13_1));
            this.btnStandardAFWellPattern.ButtonImageOn = ((System.Drawing.Image)(Properties.Resources.AFType13_1));
            this.btnStandardAFWellPattern.ButtonOn = false;
            this.btnStandardAFWellPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.Rectangle;
            this.btnStandardAFWellPattern.ButtonToggleMode = true;
            this.btnStandardAFWellPattern.DrawIndividualCorners = false;
            this.btnStandardAFWellPattern.EnableImage = true;
            this.btnStandardAFWellPattern.EnableShadow = true;
            this.btnStandardAFWellPattern.EnableText = false;
            this.btnStandardAFWellPattern.ImageCentered = true;
            this.btnStandardAFWellPattern.ImageOffsetX = -1;
            this.btnStandardAFWellPattern.Location = new System.Drawing.Point(110, 65);
            this.btnStandardAFWellPattern.SetParent = this.tabPattern;
            this.btnStandardAFWellPattern.ShadowColor = System.Drawing.Color.Black;
            this.btnStandardAFWellPattern.ShadowThickness = 3;
            this.btnStandardAFWellPattern.Size = new System.Drawing.Size(52, 52);
            this.btnStandardAFWellPattern.TabIndex = 18;
            this.btnStandardAFWellPattern.TextColorDown = System.Drawing.Color.White;
            this.btnStandardAFWellPattern.TextColorUp = System.Drawing.Color.White;
            this.btnStandardAFWellPattern.TextDown = "Button On";
            this.btnStandardAFWellPattern.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnStandardAFWellPattern.TextOffsetX = 0;
            this.btnStandardAFWellPattern.TextUp = "Button Off";
            this.btnStandardAFWellPattern.TransparentColor = System.Drawing.Color.Magenta;
            this.btnStandardAFScanFieldPattern.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnStandardAFScanFieldPattern.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnStandardAFScanFieldPattern.BorderColorDown = System.Drawing.Color.White;
            this.btnStandardAFScanFieldPattern.BorderColorUp = System.Drawing.Color.White;
            this.btnStandardAFScanFieldPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.TRANSPARENT;
            this.btnStandardAFScanFieldPattern.ButtonColorDown = System.Drawing.Color.Black;
            this.btnStandardAFScanFieldPattern.ButtonColorUp = System.Drawing.Color.Black;
            this.btnStandardAFScanFieldPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnStandardAFScanFieldPattern.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnStandardAFScanFieldPattern.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnStandardAFScanFieldPattern.ButtonImageOff = ((System.Drawing.Image)(Properties.Resources.AFType11));
            this.btnStandardAFScanFieldPattern.ButtonImageOn = ((System.Drawing.Image)(Properties.Resources.AFType11));
            this.btnStandardAFScanFieldPattern.ButtonOn = true;
            this.btnStandardAFScanFieldPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RoundedUpperRight;
            this.btnStandardAFScanFieldPattern.ButtonToggleMode = true;
            this.btnStandardAFScanFieldPattern.CornerRadius = 11;
            this.btnStandardAFScanFieldPattern.CornerRadiusLowerLeft = 3;
            this.btnStandardAFScanFieldPattern.CornerRadiusUpperLeft = 3;
            this.btnStandardAFScanFieldPattern.DrawIndividualCorners = true;
            this.btnStandardAFScanFieldPattern.EnableImage = true;
            this.btnStandardAFScanFieldPattern.EnableShadow = true;
            this.btnStandardAFScanFieldPattern.EnableText = false;
            ((System.ComponentModel.ISupportInitialize)(this.numWellHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWellWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWellDistanceY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWellDistanceX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountWellsY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountWellsX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountFieldsY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountFieldsX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountLoops)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceFieldX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceFieldY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceWellX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceWellY)).EndInit();
            this.roundPanel4.ResumeLayout(false);
            this.roundPanel4.PerformLayout();
            this.tabPattern.ResumeLayout(false);
            this.roundPanel16.ResumeLayout(false);
            this.experimentPanel2.ResumeLayout(false);
            this.experimentPanel2.PerformLayout();
            this.monitorPanel.ResumeLayout(false);
            this.monitorPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWellHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWellWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountFieldsY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountFieldsX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountLoops)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceFieldX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceFieldY)).BeginInit();
            this.roundPanel4.SuspendLayout();
            this.roundPanel16.SuspendLayout();
            this.experimentPanel2.SuspendLayout();
            this.monitorPanel.SuspendLayout();
            this.numWellHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numWellHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numWellHeight.ForeColor = System.Drawing.Color.White;
            this.numWellHeight.Location = new System.Drawing.Point(175, 112);
            this.numWellHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numWellHeight.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numWellHeight.Name = "numWellHeight";
            this.numWellHeight.Size = new System.Drawing.Size(52, 20);
            this.numWellHeight.TabIndex = 68;
            this.numWellHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numWellHeight.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numWellHeight.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            this.numWellWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numWellWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numWellWidth.ForeColor = System.Drawing.Color.White;
            this.numWellWidth.Location = new System.Drawing.Point(117, 112);
            this.numWellWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numWellWidth.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numWellWidth.Name = "numWellWidth";
            this.numWellWidth.Size = new System.Drawing.Size(52, 20);
            this.numWellWidth.TabIndex = 67;
            this.numWellWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numWellWidth.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numWellWidth.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            this.numCountFieldsY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCountFieldsY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCountFieldsY.Enabled = false;
            this.numCountFieldsY.ForeColor = System.Drawing.Color.White;
            this.numCountFieldsY.Location = new System.Drawing.Point(175, 34);
            this.numCountFieldsY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numCountFieldsY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountFieldsY.Name = "numCountFieldsY";
            this.numCountFieldsY.Size = new System.Drawing.Size(52, 20);
            this.numCountFieldsY.TabIndex = 44;
            this.numCountFieldsY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numCountFieldsY.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numCountFieldsY.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            this.numCountFieldsX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCountFieldsX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCountFieldsX.Enabled = false;
            this.numCountFieldsX.ForeColor = System.Drawing.Color.White;
            this.numCountFieldsX.Location = new System.Drawing.Point(117, 34);
            this.numCountFieldsX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numCountFieldsX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountFieldsX.Name = "numCountFieldsX";
            this.numCountFieldsX.Size = new System.Drawing.Size(52, 20);
            this.numCountFieldsX.TabIndex = 43;
            this.numCountFieldsX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numCountFieldsX.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numCountFieldsX.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            this.numTimeRepeatM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTimeRepeatM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTimeRepeatM.ForeColor = System.Drawing.Color.White;
            this.numTimeRepeatM.Location = new System.Drawing.Point(144, 62);
            this.numTimeRepeatM.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTimeRepeatM.Name = "numTimeRepeatM";
            this.numTimeRepeatM.Size = new System.Drawing.Size(53, 20);
            this.numTimeRepeatM.TabIndex = 45;
            this.numTimeRepeatM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTimeRepeatM.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTimeRepeatM.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.numTimeRepeatH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTimeRepeatH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTimeRepeatH.ForeColor = System.Drawing.Color.White;
            this.numTimeRepeatH.Location = new System.Drawing.Point(71, 62);
            this.numTimeRepeatH.Maximum = new decimal(new int[] {
            96,
            0,
            0,
            0});
            this.numTimeRepeatH.Name = "numTimeRepeatH";
            this.numTimeRepeatH.Size = new System.Drawing.Size(53, 20);
            this.numTimeRepeatH.TabIndex = 44;
            this.numTimeRepeatH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTimeRepeatH.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.numTimeRepeatS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTimeRepeatS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTimeRepeatS.ForeColor = System.Drawing.Color.White;
            this.numTimeRepeatS.Location = new System.Drawing.Point(218, 62);
            this.numTimeRepeatS.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTimeRepeatS.Name = "numTimeRepeatS";
            this.numTimeRepeatS.Size = new System.Drawing.Size(53, 20);
            this.numTimeRepeatS.TabIndex = 40;
            this.numTimeRepeatS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTimeRepeatS.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.numCountLoops.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCountLoops.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCountLoops.ForeColor = System.Drawing.Color.White;
            this.numCountLoops.Location = new System.Drawing.Point(71, 31);
            this.numCountLoops.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numCountLoops.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountLoops.Name = "numCountLoops";
            this.numCountLoops.Size = new System.Drawing.Size(53, 20);
            this.numCountLoops.TabIndex = 37;
            this.numCountLoops.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numCountLoops.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountLoops.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.numStartPtX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numStartPtX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numStartPtX.DecimalPlaces = 1;
            this.numStartPtX.ForeColor = System.Drawing.Color.White;
            this.numStartPtX.Location = new System.Drawing.Point(141, 49);
            this.numStartPtX.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numStartPtX.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numStartPtX.Name = "numStartPtX";
            this.numStartPtX.Size = new System.Drawing.Size(75, 20);
            this.numStartPtX.TabIndex = 25;
            this.numStartPtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numStartPtX.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.numStartPtY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numStartPtY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numStartPtY.DecimalPlaces = 1;
            this.numStartPtY.ForeColor = System.Drawing.Color.White;
            this.numStartPtY.Location = new System.Drawing.Point(218, 49);
            this.numStartPtY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numStartPtY.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numStartPtY.Name = "numStartPtY";
            this.numStartPtY.Size = new System.Drawing.Size(75, 20);
            this.numStartPtY.TabIndex = 26;
            this.numStartPtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numStartPtY.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.numDistanceFieldX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDistanceFieldX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDistanceFieldX.DecimalPlaces = 1;
            this.numDistanceFieldX.Enabled = false;
            this.numDistanceFieldX.ForeColor = System.Drawing.Color.White;
            this.numDistanceFieldX.Location = new System.Drawing.Point(141, 118);
            this.numDistanceFieldX.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numDistanceFieldX.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numDistanceFieldX.Name = "numDistanceFieldX";
            this.numDistanceFieldX.Size = new System.Drawing.Size(75, 20);
            this.numDistanceFieldX.TabIndex = 35;
            this.numDistanceFieldX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numDistanceFieldX.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.numDistanceFieldY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDistanceFieldY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDistanceFieldY.DecimalPlaces = 1;
            this.numDistanceFieldY.Enabled = false;
            this.numDistanceFieldY.ForeColor = System.Drawing.Color.White;
            this.numDistanceFieldY.Location = new System.Drawing.Point(218, 118);
            this.numDistanceFieldY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numDistanceFieldY.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numDistanceFieldY.Name = "numDistanceFieldY";
            this.numDistanceFieldY.Size = new System.Drawing.Size(75, 20);
            this.numDistanceFieldY.TabIndex = 36;
            this.numDistanceFieldY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numDistanceFieldY.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.btnLearnStartPtXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLearnStartPtXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLearnStartPtXY.BackColor = System.Drawing.Color.Transparent;
            this.btnLearnStartPtXY.BorderColorDown = System.Drawing.Color.White;
            this.btnLearnStartPtXY.BorderColorUp = System.Drawing.Color.White;
            this.btnLearnStartPtXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
            this.btnLearnStartPtXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnStartPtXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnStartPtXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnStartPtXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLearnStartPtXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLearnStartPtXY.ButtonImageOff = null;
            this.btnLearnStartPtXY.ButtonImageOn = null;
            this.btnLearnStartPtXY.ButtonOn = false;
            this.btnLearnStartPtXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_LEFT;
            this.btnLearnStartPtXY.ButtonToggleMode = false;
            this.btnLearnStartPtXY.CornerRadius = 11;
            this.btnLearnStartPtXY.CornerRadiusLowerLeft = 3;
            this.btnLearnStartPtXY.CornerRadiusUpperLeft = 3;
            this.btnLearnStartPtXY.DrawIndividualCorners = true;
            this.btnLearnStartPtXY.EnableImage = false;
            this.btnLearnStartPtXY.EnableShadow = true;
            this.btnLearnStartPtXY.EnableText = true;
            this.btnLearnStartPtXY.ImageCentered = true;
            this.btnLearnStartPtXY.ImageOffsetX = -1;
            this.btnLearnStartPtXY.Location = new System.Drawing.Point(8, 45);
            this.btnLearnStartPtXY.Name = "btnLearnStartPtXY";
            this.btnLearnStartPtXY.SetParent = this.roundPanel4;
            this.btnLearnStartPtXY.ShadowColor = System.Drawing.Color.Black;
            this.btnLearnStartPtXY.ShadowThickness = 3;
            this.btnLearnStartPtXY.Size = new System.Drawing.Size(63, 28);
            this.btnLearnStartPtXY.TabIndex = 17;
            this.btnLearnStartPtXY.TextColorDown = System.Drawing.Color.White;
            this.btnLearnStartPtXY.TextColorUp = System.Drawing.Color.White;
            this.btnLearnStartPtXY.TextDown = "Learn";
            this.btnLearnStartPtXY.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLearnStartPtXY.TextOffsetX = 4;
            this.btnLearnStartPtXY.TextUp = "Learn";
            this.btnLearnStartPtXY.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLearnStartPtXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
            this.roundPanel4.BackColor = System.Drawing.Color.Gray;
            this.roundPanel4.BorderColor = System.Drawing.Color.Black;
            this.roundPanel4.Controls.Add(this.label10);
            this.roundPanel4.Controls.Add(this.numStartPtX);
            this.roundPanel4.Controls.Add(this.numStartPtY);
            this.roundPanel4.Controls.Add(this.numDistanceFieldX);
            this.roundPanel4.Controls.Add(this.numDistanceFieldY);
            this.roundPanel4.Controls.Add(this.btnLearnStartPtXY);
            this.roundPanel4.Controls.Add(this.label7);
            this.roundPanel4.Controls.Add(this.label5);
            this.roundPanel4.Controls.Add(this.label8);
            this.roundPanel4.Controls.Add(this.btnMoveToStartPtXY);
            this.roundPanel4.Controls.Add(this.label15);
            this.roundPanel4.Controls.Add(this.label13);
            this.roundPanel4.Controls.Add(this.label12);
            this.roundPanel4.Controls.Add(this.btnMoveToFieldXY);
            this.roundPanel4.CornerRadius = 5;
            this.roundPanel4.CornerRadiusLowerLeft = 11;
            this.roundPanel4.CornerRadiusLowerRight = 11;
            this.roundPanel4.CornerRadiusUpperLeft = 11;
            this.roundPanel4.CornerRadiusUpperRight = 11;
            this.roundPanel4.DrawIndividualCorners = false;
            this.roundPanel4.EnableShadow = true;
            this.roundPanel4.Location = new System.Drawing.Point(4, 38);
            this.roundPanel4.Name = "roundPanel4";
            this.roundPanel4.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel4.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel4.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel4.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel4.ShadowThickness = 3;
            this.roundPanel4.Size = new System.Drawing.Size(300, 176);
            this.roundPanel4.TabIndex = 55;
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Gray;
            this.label10.Location = new System.Drawing.Point(154, 144);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(124, 13);
            this.label10.TabIndex = 37;
            this.label10.Text = "Automatically calculated!";
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(15, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "Start Co-ordinates";
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label5.Location = new System.Drawing.Point(151, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "X [µm]";
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label8.Location = new System.Drawing.Point(228, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 13);
            this.label8.TabIndex = 24;
            this.label8.Text = "Y [µm]";
            this.btnMoveToStartPtXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnMoveToStartPtXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnMoveToStartPtXY.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToStartPtXY.BorderColorDown = System.Drawing.Color.White;
            this.btnMoveToStartPtXY.BorderColorUp = System.Drawing.Color.White;
            this.btnMoveToStartPtXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
            this.btnMoveToStartPtXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToStartPtXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToStartPtXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToStartPtXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnMoveToStartPtXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnMoveToStartPtXY.ButtonImageOff = null;
            this.btnMoveToStartPtXY.ButtonImageOn = null;
            this.btnMoveToStartPtXY.ButtonOn = false;
            this.btnMoveToStartPtXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_RIGHT;
            this.btnMoveToStartPtXY.ButtonToggleMode = false;
            this.btnMoveToStartPtXY.CornerRadius = 11;
            this.btnMoveToStartPtXY.CornerRadiusLowerRight = 3;
            this.btnMoveToStartPtXY.CornerRadiusUpperRight = 3;
            this.btnMoveToStartPtXY.DrawIndividualCorners = true;
            this.btnMoveToStartPtXY.EnableImage = false;
            this.btnMoveToStartPtXY.EnableShadow = true;
            this.btnMoveToStartPtXY.EnableText = true;
            this.btnMoveToStartPtXY.ImageCentered = true;
            this.btnMoveToStartPtXY.ImageOffsetX = 0;
            this.btnMoveToStartPtXY.Location = new System.Drawing.Point(69, 45);
            this.btnMoveToStartPtXY.Name = "btnMoveToStartPtXY";
            this.btnMoveToStartPtXY.SetParent = this.roundPanel4;
            this.btnMoveToStartPtXY.ShadowColor = System.Drawing.Color.Black;
            this.btnMoveToStartPtXY.ShadowThickness = 3;
            this.btnMoveToStartPtXY.Size = new System.Drawing.Size(63, 28);
            this.btnMoveToStartPtXY.TabIndex = 17;
            this.btnMoveToStartPtXY.TextColorDown = System.Drawing.Color.White;
            this.btnMoveToStartPtXY.TextColorUp = System.Drawing.Color.White;
            this.btnMoveToStartPtXY.TextDown = "Move To";
            this.btnMoveToStartPtXY.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnMoveToStartPtXY.TextOffsetX = 2;
            this.btnMoveToStartPtXY.TextUp = "Move To";
            this.btnMoveToStartPtXY.TransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveToStartPtXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
            ((System.ComponentModel.ISupportInitialize)(this.numWellHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWellWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountFieldsY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountFieldsX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountLoops)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceFieldX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceFieldY)).EndInit();
            this.btnLive2.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLive2.Click += new System.EventHandler(this.OnBtnLive);
            this.experimentPanel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
            this.experimentPanel2.BorderColor = System.Drawing.Color.Black;
            this.experimentPanel2.Controls.Add(this.chkShowLiveJob);
            this.experimentPanel2.Controls.Add(this.monitorPanel);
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
            this.experimentPanel2.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.experimentPanel2.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.experimentPanel2.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.experimentPanel2.ShadowColor = System.Drawing.Color.Black;
            this.experimentPanel2.ShadowThickness = 2;
            this.experimentPanel2.Size = new System.Drawing.Size(310, 792);
            this.experimentPanel2.TabIndex = 2;
            this.chkShowLiveJob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowLiveJob.AutoSize = true;
            this.chkShowLiveJob.BackColor = System.Drawing.Color.Transparent;
            this.chkShowLiveJob.ForeColor = System.Drawing.Color.Gainsboro;
            this.chkShowLiveJob.Location = new System.Drawing.Point(205, 13);
            this.chkShowLiveJob.Name = "chkShowLiveJob";
            this.chkShowLiveJob.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkShowLiveJob.Size = new System.Drawing.Size(90, 17);
            this.chkShowLiveJob.TabIndex = 83;
            this.chkShowLiveJob.Text = "live image job";
            this.chkShowLiveJob.UseVisualStyleBackColor = false;
            this.chkShowLiveJob.Click += new System.EventHandler(this.OnSelectLiveJob);
            this.monitorPanel.BackColor = System.Drawing.Color.Gray;
            this.monitorPanel.BorderColor = System.Drawing.Color.Black;
            this.monitorPanel.Controls.Add(this.monitor);
            this.monitorPanel.Controls.Add(this.lblCurrentStatus);
            this.monitorPanel.Controls.Add(this.lblCoutOfFramesAcquired);
            this.monitorPanel.Controls.Add(this.lblTotalCountOfFrames);
            this.monitorPanel.Controls.Add(this.lblCurrentYPosition);
            this.monitorPanel.Controls.Add(this.lblCurrentXPosition);
            this.monitorPanel.Controls.Add(this.lblCurrentLoop);
            this.monitorPanel.Controls.Add(this.lblCurrentJob);
            this.monitorPanel.Controls.Add(this.lblCurrentWell);
            this.monitorPanel.Controls.Add(this.lblCurrentField);
            this.monitorPanel.Controls.Add(this.lblStatus);
            this.monitorPanel.Controls.Add(this.label3);
            this.monitorPanel.Controls.Add(this.label6);
            this.monitorPanel.Controls.Add(this.label19);
            this.monitorPanel.Controls.Add(this.label28);
            this.monitorPanel.Controls.Add(this.label21);
            this.monitorPanel.Controls.Add(this.label22);
            this.monitorPanel.Controls.Add(this.label23);
            this.monitorPanel.Controls.Add(this.label24);
            this.monitorPanel.Controls.Add(this.label26);
            this.monitorPanel.Controls.Add(this.label27);
            this.monitorPanel.Controls.Add(this.label34);
            this.monitorPanel.Controls.Add(this.label35);
            this.monitorPanel.Controls.Add(this.label36);
            this.monitorPanel.CornerRadius = 5;
            this.monitorPanel.CornerRadiusLowerLeft = 11;
            this.monitorPanel.CornerRadiusLowerRight = 11;
            this.monitorPanel.CornerRadiusUpperLeft = 11;
            this.monitorPanel.CornerRadiusUpperRight = 11;
            this.monitorPanel.DrawIndividualCorners = false;
            this.monitorPanel.EnableShadow = true;
            this.monitorPanel.Location = new System.Drawing.Point(4, 324);
            this.monitorPanel.Name = "monitorPanel";
            this.monitorPanel.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
            this.monitorPanel.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.monitorPanel.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
            this.monitorPanel.ShadowColor = System.Drawing.Color.Black;
            this.monitorPanel.ShadowThickness = 3;
            this.monitorPanel.Size = new System.Drawing.Size(300, 388);
            this.monitorPanel.TabIndex = 62;
            this.lblCurrentStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCurrentStatus.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblCurrentStatus.Location = new System.Drawing.Point(171, 261);
            this.lblCurrentStatus.Name = "lblCurrentStatus";
            this.lblCurrentStatus.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentStatus.TabIndex = 60;
            this.lblCurrentStatus.Text = "0 %";
            this.lblCurrentStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCoutOfFramesAcquired.BackColor = System.Drawing.Color.Transparent;
            this.lblCoutOfFramesAcquired.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCoutOfFramesAcquired.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblCoutOfFramesAcquired.Location = new System.Drawing.Point(171, 237);
            this.lblCoutOfFramesAcquired.Name = "lblCoutOfFramesAcquired";
            this.lblCoutOfFramesAcquired.Size = new System.Drawing.Size(89, 17);
            this.lblCoutOfFramesAcquired.TabIndex = 59;
            this.lblCoutOfFramesAcquired.Text = "?";
            this.lblCoutOfFramesAcquired.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotalCountOfFrames.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalCountOfFrames.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblTotalCountOfFrames.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblTotalCountOfFrames.Location = new System.Drawing.Point(171, 214);
            this.lblTotalCountOfFrames.Name = "lblTotalCountOfFrames";
            this.lblTotalCountOfFrames.Size = new System.Drawing.Size(89, 17);
            this.lblTotalCountOfFrames.TabIndex = 58;
            this.lblTotalCountOfFrames.Text = "?";
            this.lblTotalCountOfFrames.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurrentYPosition.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentYPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCurrentYPosition.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblCurrentYPosition.Location = new System.Drawing.Point(171, 169);
            this.lblCurrentYPosition.Name = "lblCurrentYPosition";
            this.lblCurrentYPosition.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentYPosition.TabIndex = 57;
            this.lblCurrentYPosition.Text = "? µm";
            this.lblCurrentYPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurrentXPosition.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentXPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCurrentXPosition.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblCurrentXPosition.Location = new System.Drawing.Point(171, 146);
            this.lblCurrentXPosition.Name = "lblCurrentXPosition";
            this.lblCurrentXPosition.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentXPosition.TabIndex = 56;
            this.lblCurrentXPosition.Text = "? µm";
            this.lblCurrentXPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurrentLoop.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentLoop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCurrentLoop.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblCurrentLoop.Location = new System.Drawing.Point(171, 109);
            this.lblCurrentLoop.Name = "lblCurrentLoop";
            this.lblCurrentLoop.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentLoop.TabIndex = 55;
            this.lblCurrentLoop.Text = "0 / 0";
            this.lblCurrentLoop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurrentJob.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentJob.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCurrentJob.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblCurrentJob.Location = new System.Drawing.Point(171, 86);
            this.lblCurrentJob.Name = "lblCurrentJob";
            this.lblCurrentJob.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentJob.TabIndex = 54;
            this.lblCurrentJob.Text = "?";
            this.lblCurrentJob.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurrentWell.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentWell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCurrentWell.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblCurrentWell.Location = new System.Drawing.Point(171, 63);
            this.lblCurrentWell.Name = "lblCurrentWell";
            this.lblCurrentWell.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentWell.TabIndex = 53;
            this.lblCurrentWell.Text = "( 1,  1)";
            this.lblCurrentWell.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurrentField.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentField.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCurrentField.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblCurrentField.Location = new System.Drawing.Point(171, 40);
            this.lblCurrentField.Name = "lblCurrentField";
            this.lblCurrentField.Size = new System.Drawing.Size(89, 17);
            this.lblCurrentField.TabIndex = 52;
            this.lblCurrentField.Text = "( 1,  1)";
            this.lblCurrentField.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.lblStatus.Location = new System.Drawing.Point(171, 19);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(89, 15);
            this.lblStatus.TabIndex = 51;
            this.lblStatus.Text = "Idle";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label3.Location = new System.Drawing.Point(33, 261);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 17);
            this.label3.TabIndex = 50;
            this.label3.Text = "Current status :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.roundPanel10.Controls.Add(this.label11);
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label11.ForeColor = System.Drawing.Color.Gray;
            this.label11.Location = new System.Drawing.Point(107, 59);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(124, 13);
            this.label11.TabIndex = 71;
            this.label11.Text = "Automatically calculated!";
            this.btnStandardAFScanFieldPattern.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnStandardAFScanFieldPattern.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnStandardAFScanFieldPattern.BackColor = System.Drawing.Color.Transparent;
            this.btnStandardAFScanFieldPattern.BorderColorDown = System.Drawing.Color.White;
            this.btnStandardAFScanFieldPattern.BorderColorUp = System.Drawing.Color.White;
            this.btnStandardAFScanFieldPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnStandardAFScanFieldPattern.ButtonColorDown = System.Drawing.Color.Black;
            this.btnStandardAFScanFieldPattern.ButtonColorUp = System.Drawing.Color.Black;
            this.btnStandardAFScanFieldPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnStandardAFScanFieldPattern.ButtonGradientColorDown = System.Drawing.Color.FromArgb((byte)101, (byte)54, (byte)43);
            this.btnStandardAFScanFieldPattern.ButtonGradientColorUp = System.Drawing.Color.FromArgb((byte)35, (byte)39, (byte)46);
            this.btnStandardAFScanFieldPattern.ButtonImageOff = global::RenvaVel.Properties.Resources.AFType11;
            this.btnStandardAFScanFieldPattern.ButtonImageOn = global::RenvaVel.Properties.Resources.AFType11;
            this.btnStandardAFScanFieldPattern.ButtonOn = true;
            this.btnStandardAFScanFieldPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RIGHT_ALT;
            this.btnStandardAFScanFieldPattern.ButtonToggleMode = true;
            this.btnStandardAFScanFieldPattern.CornerRadius = 11;
            this.btnStandardAFScanFieldPattern.CornerRadiusLowerLeft = 3;
            this.btnStandardAFScanFieldPattern.CornerRadiusUpperLeft = 3;
            this.btnStandardAFScanFieldPattern.DrawIndividualCorners = true;
            this.btnStandardAFScanFieldPattern.EnableImage = true;
            this.btnStandardAFScanFieldPattern.EnableShadow = true;
            this.btnStandardAFScanFieldPattern.EnableText = false;
            this.btnStandardAFScanFieldPattern.ImageCentered = true;
            this.btnStandardAFScanFieldPattern.ImageOffsetX = -1;
            this.btnStandardAFScanFieldPattern.Location = new System.Drawing.Point(59, 59);
            this.btnStandardAFScanFieldPattern.Name = "btnStandardAFScanFieldPattern";
            this.btnStandardAFScanFieldPattern.SetParent = this.tabPattern;
            this.btnStandardAFScanFieldPattern.ShadowColor = System.Drawing.Color.Black;
            this.btnStandardAFScanFieldPattern.ShadowThickness = 3;
            this.btnStandardAFScanFieldPattern.Size = new System.Drawing.Size(52, 52);
            this.btnStandardAFScanFieldPattern.TabIndex = 13;
            this.btnStandardAFScanFieldPattern.TextColorDown = System.Drawing.Color.White;
            this.btnStandardAFScanFieldPattern.TextColorUp = System.Drawing.Color.White;
            this.btnStandardAFScanFieldPattern.TextDown = "Button On";
            this.btnStandardAFScanFieldPattern.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnStandardAFScanFieldPattern.TextOffsetX = 0;
            this.btnStandardAFScanFieldPattern.TextUp = "Button Off";
            this.btnStandardAFScanFieldPattern.TransparentColor = System.Drawing.Color.Magenta;
            this.btnStandardAFScanFieldPattern.Click += this.OnFocusMapPattern;
            this.btnCornerPointAFScanFieldPattern.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCornerPointAFScanFieldPattern.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCornerPointAFScanFieldPattern.BackColor = System.Drawing.Color.Transparent;
            this.btnCornerPointAFScanFieldPattern.BorderColorDown = System.Drawing.Color.White;
            this.btnCornerPointAFScanFieldPattern.BorderColorUp = System.Drawing.Color.White;
            this.btnCornerPointAFScanFieldPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnCornerPointAFScanFieldPattern.ButtonColorDown = System.Drawing.Color.Black;
            this.btnCornerPointAFScanFieldPattern.ButtonColorUp = System.Drawing.Color.Black;
            this.btnCornerPointAFScanFieldPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCornerPointAFScanFieldPattern.ButtonGradientColorDown = System.Drawing.Color.FromArgb((byte)101, (byte)54, (byte)43);
            this.btnCornerPointAFScanFieldPattern.ButtonGradientColorUp = System.Drawing.Color.FromArgb((byte)35, (byte)39, (byte)46);
            this.btnCornerPointAFScanFieldPattern.ButtonImageOff = global::RenvaVel.Properties.Resources.AFType12;
            this.btnCornerPointAFScanFieldPattern.ButtonImageOn = global::RenvaVel.Properties.Resources.AFType12;
            this.btnCornerPointAFScanFieldPattern.ButtonOn = false;
            this.btnCornerPointAFScanFieldPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.LEFT;
            this.btnCornerPointAFScanFieldPattern.ButtonToggleMode = true;
            this.btnCornerPointAFScanFieldPattern.DrawIndividualCorners = false;
            this.btnCornerPointAFScanFieldPattern.EnableImage = true;
            this.btnCornerPointAFScanFieldPattern.EnableShadow = true;
            this.btnCornerPointAFScanFieldPattern.EnableText = false;
            this.btnCornerPointAFScanFieldPattern.ImageCentered = true;
            this.btnCornerPointAFScanFieldPattern.ImageOffsetX = -1;
            this.btnCornerPointAFScanFieldPattern.Location = new System.Drawing.Point(110, 59);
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
            this.btnCornerPointAFScanFieldPattern.TransparentColor = System.Drawing.Color.Magenta;
            this.btnCornerPointAFScanFieldPattern.Click += this.OnFocusMapPattern;
            this.btnLoadTemplate2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLoadTemplate2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLoadTemplate2.BackColor = System.Drawing.Color.Transparent;
            this.btnLoadTemplate2.BorderColorDown = System.Drawing.Color.White;
            this.btnLoadTemplate2.BorderColorUp = System.Drawing.Color.White;
            this.btnLoadTemplate2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnLoadTemplate2.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLoadTemplate2.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLoadTemplate2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLoadTemplate2.ButtonGradientColorDown = System.Drawing.Color.FromArgb((byte)101, (byte)54, (byte)43);
            this.btnLoadTemplate2.ButtonGradientColorUp = System.Drawing.Color.FromArgb((byte)35, (byte)39, (byte)46);
            this.btnLoadTemplate2.ButtonImageOff = global::RenvaVel.Properties.Resources.RenvaVel_18;
            this.btnLoadTemplate2.ButtonImageOn = global::RenvaVel.Properties.Resources.RenvaVel_18;
            this.btnLoadTemplate2.ButtonOn = false;
            this.btnLoadTemplate2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.LEFT;
            this.btnLoadTemplate2.ButtonToggleMode = false;
            this.btnLoadTemplate2.DrawIndividualCorners = false;
            this.btnLoadTemplate2.EnableImage = true;
            this.btnLoadTemplate2.EnableShadow = true;
            this.btnLoadTemplate2.EnableText = false;
            this.btnLoadTemplate2.ImageCentered = true;
            this.btnLoadTemplate2.ImageOffsetX = -1;
            this.btnLoadTemplate2.Location = new System.Drawing.Point(21, 62);
            this.btnLoadTemplate2.Name = "btnLoadTemplate2";
            this.btnLoadTemplate2.SetParent = this.roundPanel16;
            this.btnLoadTemplate2.ShadowColor = System.Drawing.Color.Black;
            this.btnLoadTemplate2.ShadowThickness = 3;
            this.btnLoadTemplate2.Size = new System.Drawing.Size(52, 52);
            this.btnLoadTemplate2.TabIndex = 19;
            this.btnLoadTemplate2.TextColorDown = System.Drawing.Color.White;
            this.btnLoadTemplate2.TextColorUp = System.Drawing.Color.White;
            this.btnLoadTemplate2.TextDown = "Button On";
            this.btnLoadTemplate2.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLoadTemplate2.TextOffsetX = 0;
            this.btnLoadTemplate2.TextUp = "Button Off";
            this.btnLoadTemplate2.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLoadTemplate2.Click += this.OnLoadSaveClick;
            this.roundPanel16.BackColor = System.Drawing.Color.Gray;
            this.roundPanel16.BorderColor = System.Drawing.Color.Black;
            this.roundPanel16.Controls.Add(this.btnLoadTemplate2);
            this.roundPanel16.Controls.Add(this.btnSaveScreenShot2);
            this.roundPanel16.Controls.Add(this.btnPrintTemplate2);
            this.roundPanel16.Controls.Add(this.btnEnableAF2);
            this.roundPanel16.Controls.Add(this.btnFlipWellText2);
            this.roundPanel16.Controls.Add(this.btnSaveTemplate);
            this.roundPanel16.Controls.Add(this.btnEnableRubberBand2);
            this.roundPanel16.CornerRadius = 5;
            this.roundPanel16.CornerRadiusLowerLeft = 11;
            this.roundPanel16.CornerRadiusLowerRight = 11;
            this.roundPanel16.CornerRadiusUpperLeft = 11;
            this.roundPanel16.CornerRadiusUpperRight = 11;
            this.roundPanel16.DrawIndividualCorners = false;
            this.roundPanel16.EnableShadow = true;
            this.roundPanel16.Location = new System.Drawing.Point(613, 92);
            this.roundPanel16.Name = "roundPanel16";
            this.roundPanel16.PanelColor = System.Drawing.Color.FromArgb((byte)212, (byte)211, (byte)204);
            this.roundPanel16.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel16.PanelGradientColor = System.Drawing.Color.FromArgb((byte)212, (byte)211, (byte)204);
            this.roundPanel16.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel16.ShadowThickness = 3;
            this.roundPanel16.Size = new System.Drawing.Size(249, 123);
            this.roundPanel16.TabIndex = 56;
            this.btnSaveScreenShot2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSaveScreenShot2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSaveScreenShot2.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveScreenShot2.BorderColorDown = System.Drawing.Color.White;
            this.btnSaveScreenShot2.BorderColorUp = System.Drawing.Color.White;
            this.btnSaveScreenShot2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnSaveScreenShot2.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSaveScreenShot2.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSaveScreenShot2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnSaveScreenShot2.ButtonGradientColorDown = System.Drawing.Color.FromArgb((byte)101, (byte)54, (byte)43);
            this.btnSaveScreenShot2.ButtonGradientColorUp = System.Drawing.Color.FromArgb((byte)35, (byte)39, (byte)46);
            this.btnSaveScreenShot2.ButtonImageOff = global::RenvaVel.Properties.Resources._253_Tube_Camera_BG2;
            this.btnSaveScreenShot2.ButtonImageOn = global::RenvaVel.Properties.Resources._253_Tube_Camera_BG2;
            this.btnSaveScreenShot2.ButtonOn = false;
            this.btnSaveScreenShot2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.LEFT;
            this.btnSaveScreenShot2.ButtonToggleMode = false;
            this.btnSaveScreenShot2.DrawIndividualCorners = false;
            this.btnSaveScreenShot2.EnableImage = true;
            this.btnSaveScreenShot2.EnableShadow = true;
            this.btnSaveScreenShot2.EnableText = false;
            this.btnSaveScreenShot2.ImageCentered = true;
            this.btnSaveScreenShot2.ImageOffsetX = -1;
            this.btnSaveScreenShot2.Location = new System.Drawing.Point(74, 62);
            this.btnSaveScreenShot2.Name = "btnSaveScreenShot2";
            this.btnSaveScreenShot2.SetParent = this.roundPanel16;
            this.btnSaveScreenShot2.ShadowColor = System.Drawing.Color.Black;
            this.btnSaveScreenShot2.ShadowThickness = 3;
            this.btnSaveScreenShot2.Size = new System.Drawing.Size(52, 52);
            this.btnSaveScreenShot2.TabIndex = 18;
            this.btnSaveScreenShot2.TextColorDown = System.Drawing.Color.White;
            this.btnSaveScreenShot2.TextColorUp = System.Drawing.Color.White;
            this.btnSaveScreenShot2.TextDown = "Button On";
            this.btnSaveScreenShot2.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnSaveScreenShot2.TextOffsetX = 0;
            this.btnSaveScreenShot2.TextUp = "Button Off";
            this.btnSaveScreenShot2.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveScreenShot2.Click += this.OnLoadSaveClick;
            this.btnPrintTemplate2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnPrintTemplate2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnPrintTemplate2.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintTemplate2.BorderColorDown = System.Drawing.Color.White;
            this.btnPrintTemplate2.BorderColorUp = System.Drawing.Color.White;
            this.btnPrintTemplate2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnPrintTemplate2.ButtonColorDown = System.Drawing.Color.Black;
            this.btnPrintTemplate2.ButtonColorUp = System.Drawing.Color.Black;
            this.btnPrintTemplate2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnPrintTemplate2.ButtonGradientColorDown = System.Drawing.Color.FromArgb((byte)101, (byte)54, (byte)43);
            this.btnPrintTemplate2.ButtonGradientColorUp = System.Drawing.Color.FromArgb((byte)35, (byte)39, (byte)46);
            this.btnPrintTemplate2.ButtonImageOff = global::RenvaVel.Properties.Resources.RenvaVel_19;
            this.btnPrintTemplate2.ButtonImageOn = global::RenvaVel.Properties.Resources.RenvaVel_19;
            this.btnPrintTemplate2.ButtonOn = false;
            this.btnPrintTemplate2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RIGHT;
            this.btnPrintTemplate2.ButtonToggleMode = false;
            this.btnPrintTemplate2.CornerRadius = 11;
            this.btnPrintTemplate2.CornerRadiusLowerRight = 3;
            this.btnPrintTemplate2.CornerRadiusUpperRight = 3;
            this.btnPrintTemplate2.DrawIndividualCorners = true;
            this.btnPrintTemplate2.EnableImage = true;
            this.btnPrintTemplate2.EnableShadow = true;
            this.btnPrintTemplate2.EnableText = false;
            this.btnPrintTemplate2.ImageCentered = true;
            this.btnPrintTemplate2.ImageOffsetX = -1;
            this.btnPrintTemplate2.Location = new System.Drawing.Point(126, 62);
            this.btnPrintTemplate2.Name = "btnPrintTemplate2";
            this.btnPrintTemplate2.SetParent = this.roundPanel16;
            this.btnPrintTemplate2.ShadowColor = System.Drawing.Color.Black;
            this.btnPrintTemplate2.ShadowThickness = 3;
            this.btnPrintTemplate2.Size = new System.Drawing.Size(52, 52);
            this.btnPrintTemplate2.TabIndex = 16;
            this.btnPrintTemplate2.TextColorDown = System.Drawing.Color.White;
            this.btnPrintTemplate2.TextColorUp = System.Drawing.Color.White;
            this.btnPrintTemplate2.TextDown = "Button On";
            this.btnPrintTemplate2.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnPrintTemplate2.TextOffsetX = 0;
            this.btnPrintTemplate2.TextUp = "Button Off";
            this.btnPrintTemplate2.TransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintTemplate2.Click += this.OnLoadSaveClick;
            this.btnEnableAF2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnEnableAF2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnEnableAF2.BackColor = System.Drawing.Color.Transparent;
            this.btnEnableAF2.BorderColorDown = System.Drawing.Color.White;
            this.btnEnableAF2.BorderColorUp = System.Drawing.Color.White;
            this.btnEnableAF2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnEnableAF2.ButtonColorDown = System.Drawing.Color.Black;
            this.btnEnableAF2.ButtonColorUp = System.Drawing.Color.Black;
            this.btnEnableAF2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnEnableAF2.ButtonGradientColorDown = System.Drawing.Color.FromArgb((byte)101, (byte)54, (byte)43);
            this.btnEnableAF2.ButtonGradientColorUp = System.Drawing.Color.FromArgb((byte)35, (byte)39, (byte)46);
            this.btnEnableAF2.ButtonImageOff = global::RenvaVel.Properties.Resources.RenvaVel_22AFOff;
            this.btnEnableAF2.ButtonImageOn = global::RenvaVel.Properties.Resources.RenvaVel_22AFOn;
            this.btnEnableAF2.ButtonOn = false;
            this.btnEnableAF2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.LEFT;
            this.btnEnableAF2.ButtonToggleMode = true;
            this.btnEnableAF2.DrawIndividualCorners = false;
            this.btnEnableAF2.EnableImage = true;
            this.btnEnableAF2.EnableShadow = true;
            this.btnEnableAF2.EnableText = false;
            this.btnEnableAF2.ImageCentered = true;
            this.btnEnableAF2.ImageOffsetX = -1;
            this.btnEnableAF2.Location = new System.Drawing.Point(73, 10);
            this.btnEnableAF2.Name = "btnEnableAF2";
            this.btnEnableAF2.SetParent = this.roundPanel16;
            this.btnEnableAF2.ShadowColor = System.Drawing.Color.Black;
            this.btnEnableAF2.ShadowThickness = 3;
            this.btnEnableAF2.Size = new System.Drawing.Size(52, 52);
            this.btnEnableAF2.TabIndex = 18;
            this.btnEnableAF2.TextColorDown = System.Drawing.Color.White;
            this.btnEnableAF2.TextColorUp = System.Drawing.Color.White;
            this.btnEnableAF2.TextDown = "Button On";
            this.btnEnableAF2.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnEnableAF2.TextOffsetX = 0;
            this.btnEnableAF2.TextUp = "Button Off";
            this.btnEnableAF2.TransparentColor = System.Drawing.Color.Magenta;
            this.btnEnableAF2.Click += this.OnDesignMode;
            this.btnFlipWellText2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnFlipWellText2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnFlipWellText2.BackColor = System.Drawing.Color.Transparent;
            this.btnFlipWellText2.BorderColorDown = System.Drawing.Color.White;
            this.btnFlipWellText2.BorderColorUp = System.Drawing.Color.White;
            this.btnFlipWellText2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnFlipWellText2.ButtonColorDown = System.Drawing.Color.Black;
            this.btnFlipWellText2.ButtonColorUp = System.Drawing.Color.Black;
            this.btnFlipWellText2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnFlipWellText2.ButtonGradientColorDown = System.Drawing.Color.FromArgb((byte)101, (byte)54, (byte)43);
            this.btnFlipWellText2.ButtonGradientColorUp = System.Drawing.Color.FromArgb((byte)35, (byte)39, (byte)46);
            this.btnFlipWellText2.ButtonImageOff = global::RenvaVel.Properties.Resources.TextOrientation2;
            this.btnFlipWellText2.ButtonImageOn = global::RenvaVel.Properties.Resources.TextOrientation;
            this.btnFlipWellText2.ButtonOn = false;
            this.btnFlipWellText2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RIGHT;
            this.btnFlipWellText2.ButtonToggleMode = true;
            this.btnFlipWellText2.CornerRadius = 11;
            this.btnFlipWellText2.CornerRadiusLowerRight = 3;
            this.btnFlipWellText2.CornerRadiusUpperRight = 3;
            this.btnFlipWellText2.DrawIndividualCorners = true;
            this.btnFlipWellText2.EnableImage = true;
            this.btnFlipWellText2.EnableShadow = true;
            this.btnFlipWellText2.EnableText = false;
            this.btnFlipWellText2.ImageCentered = true;
            this.btnFlipWellText2.ImageOffsetX = -1;
            this.btnFlipWellText2.Location = new System.Drawing.Point(126, 10);
            this.btnFlipWellText2.Name = "btnFlipWellText2";
            this.btnFlipWellText2.SetParent = this.roundPanel16;
            this.btnFlipWellText2.ShadowColor = System.Drawing.Color.Black;
            this.btnFlipWellText2.ShadowThickness = 3;
            this.btnFlipWellText2.Size = new System.Drawing.Size(52, 52);
            this.btnFlipWellText2.TabIndex = 16;
            this.btnFlipWellText2.TextColorDown = System.Drawing.Color.White;
            this.btnFlipWellText2.TextColorUp = System.Drawing.Color.White;
            this.btnFlipWellText2.TextDown = "Button On";
            this.btnFlipWellText2.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnFlipWellText2.TextOffsetX = 0;
            this.btnFlipWellText2.TextUp = "Button Off";
            this.btnFlipWellText2.TransparentColor = System.Drawing.Color.Magenta;
            this.btnFlipWellText2.Click += this.OnDesignMode;
            this.btnSaveTemplate.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSaveTemplate.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSaveTemplate.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveTemplate.BorderColorDown = System.Drawing.Color.White;
            this.btnSaveTemplate.BorderColorUp = System.Drawing.Color.White;
            this.btnSaveTemplate.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnSaveTemplate.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSaveTemplate.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSaveTemplate.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnSaveTemplate.ButtonGradientColorDown = System.Drawing.Color.FromArgb((byte)101, (byte)54, (byte)43);
            this.btnSaveTemplate.ButtonGradientColorUp = System.Drawing.Color.FromArgb((byte)35, (byte)39, (byte)46);
            this.btnSaveTemplate.ButtonImageOff = global::RenvaVel.Properties.Resources.RenvaVel_17;
            this.btnSaveTemplate.ButtonImageOn = global::RenvaVel.Properties.Resources.RenvaVel_17;
            this.btnSaveTemplate.ButtonOn = false;
            this.btnSaveTemplate.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RIGHT_ALT;
            this.btnSaveTemplate.ButtonToggleMode = false;
            this.btnSaveTemplate.CornerRadius = 11;
            this.btnSaveTemplate.CornerRadiusLowerLeft = 3;
            this.btnSaveTemplate.CornerRadiusUpperLeft = 3;
            this.btnSaveTemplate.DrawIndividualCorners = true;
            this.btnSaveTemplate.EnableImage = true;
            this.btnSaveTemplate.EnableShadow = true;
            this.btnSaveTemplate.EnableText = false;
            this.btnSaveTemplate.ImageCentered = true;
            this.btnSaveTemplate.ImageOffsetX = -1;
            this.btnSaveTemplate.Location = new System.Drawing.Point(177, 62);
            this.btnSaveTemplate.Name = "btnSaveTemplate";
            this.btnSaveTemplate.SetParent = this.roundPanel16;
            this.btnSaveTemplate.ShadowColor = System.Drawing.Color.Black;
            this.btnSaveTemplate.ShadowThickness = 3;
            this.btnSaveTemplate.Size = new System.Drawing.Size(52, 52);
            this.btnSaveTemplate.TabIndex = 13;
            this.btnSaveTemplate.TextColorDown = System.Drawing.Color.White;
            this.btnSaveTemplate.TextColorUp = System.Drawing.Color.White;
            this.btnSaveTemplate.TextDown = "Button On";
            this.btnSaveTemplate.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnSaveTemplate.TextOffsetX = 0;
            this.btnSaveTemplate.TextUp = "Button Off";
            this.btnSaveTemplate.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveTemplate.Click += this.OnLoadSaveClick;
            this.btnEnableRubberBand2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnEnableRubberBand2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnEnableRubberBand2.BackColor = System.Drawing.Color.Transparent;
            this.btnEnableRubberBand2.BorderColorDown = System.Drawing.Color.White;
            this.btnEnableRubberBand2.BorderColorUp = System.Drawing.Color.White;
            this.btnEnableRubberBand2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnEnableRubberBand2.ButtonColorDown = System.Drawing.Color.Black;
            this.btnEnableRubberBand2.ButtonColorUp = System.Drawing.Color.Black;
            this.btnEnableRubberBand2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnEnableRubberBand2.ButtonGradientColorDown = System.Drawing.Color.FromArgb((byte)101, (byte)54, (byte)43);
            this.btnEnableRubberBand2.ButtonGradientColorUp = System.Drawing.Color.FromArgb((byte)35, (byte)39, (byte)46);
            this.btnEnableRubberBand2.ButtonImageOff = global::RenvaVel.Properties.Resources.SelectRange;
            this.btnEnableRubberBand2.ButtonImageOn = global::RenvaVel.Properties.Resources.Stage;
            this.btnEnableRubberBand2.ButtonOn = false;
            this.btnEnableRubberBand2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RIGHT_ALT;
            this.btnEnableRubberBand2.ButtonToggleMode = true;
            this.btnEnableRubberBand2.CornerRadius = 11;
            this.btnEnableRubberBand2.CornerRadiusLowerLeft = 3;
            this.btnEnableRubberBand2.CornerRadiusUpperLeft = 3;
            this.btnEnableRubberBand2.DrawIndividualCorners = true;
            this.btnEnableRubberBand2.EnableImage = true;
            this.btnEnableRubberBand2.EnableShadow = true;
            this.btnEnableRubberBand2.EnableText = false;
            this.btnEnableRubberBand2.ImageCentered = true;
            this.btnEnableRubberBand2.ImageOffsetX = -1;
            this.btnEnableRubberBand2.Location = new System.Drawing.Point(21, 10);
            this.btnEnableRubberBand2.Name = "btnEnableRubberBand2";
            this.btnEnableRubberBand2.SetParent = this.roundPanel16;
            this.btnEnableRubberBand2.ShadowColor = System.Drawing.Color.Black;
            this.btnEnableRubberBand2.ShadowThickness = 3;
            this.btnEnableRubberBand2.Size = new System.Drawing.Size(52, 52);
            this.btnEnableRubberBand2.TabIndex = 13;
            this.btnEnableRubberBand2.TextColorDown = System.Drawing.Color.White;
            this.btnEnableRubberBand2.TextColorUp = System.Drawing.Color.White;
            this.btnEnableRubberBand2.TextDown = "Button On";
            this.btnEnableRubberBand2.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnEnableRubberBand2.TextOffsetX = 0;
            this.btnEnableRubberBand2.TextUp = "Button Off";
            this.btnEnableRubberBand2.TransparentColor = System.Drawing.Color.Magenta;
            this.btnEnableRubberBand2.Click += this.OnDesignMode;
            this.btnLive2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLive2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLive2.BackColor = System.Drawing.Color.Transparent;
            this.btnLive2.BorderColorDown = System.Drawing.Color.White;
            this.btnLive2.BorderColorUp = System.Drawing.Color.White;
            this.btnLive2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRADIENT;
            this.btnLive2.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLive2.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLive2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLive2.ButtonGradientColorDown = System.Drawing.Color.FromArgb((byte)101, (byte)54, (byte)43);
            this.btnLive2.ButtonGradientColorUp = System.Drawing.Color.FromArgb((byte)35, (byte)39, (byte)46);
            this.btnLive2.ButtonImageOff = global::RenvaVel.Properties.Resources.StepCenterX;
            this.btnLive2.ButtonImageOn = global::RenvaVel.Properties.Resources.StepCenterX5;
            this.btnLive2.ButtonOn = false;
            this.btnLive2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RIGHT;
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
            this.btnLive2.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLive2.TextOffsetX = 0;
            this.btnLive2.TextUp = "Button Off";
            this.roundPanel25.Controls.Add(this.label9);
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Enabled = false;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label9.Location = new System.Drawing.Point(359, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 13);
            this.label9.TabIndex = 52;
            this.label9.Text = "%";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.roundPanel25.Controls.Add(this.label70);
            this.label70.BackColor = System.Drawing.Color.Transparent;
            this.label70.Enabled = false;
            this.label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label70.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label70.Location = new System.Drawing.Point(363, 14);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(48, 13);
            this.label70.TabIndex = 58;
            this.label70.Text = "%";
            this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCornerPointAFWellPattern.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCornerPointAFWellPattern.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCornerPointAFWellPattern.BackColor = System.Drawing.Color.Transparent;
            this.btnCornerPointAFWellPattern.BorderColorDown = System.Drawing.Color.White;
            this.btnCornerPointAFWellPattern.BorderColorUp = System.Drawing.Color.White;
            this.btnCornerPointAFWellPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_MODERNDESIGN;
            this.btnCornerPointAFWellPattern.ButtonColorDown = System.Drawing.Color.Black;
            this.btnCornerPointAFWellPattern.ButtonColorUp = System.Drawing.Color.Black;
            this.btnCornerPointAFWellPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCornerPointAFWellPattern.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnCornerPointAFWellPattern.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnCornerPointAFWellPattern.ButtonImageOff = ((System.Drawing.Image)(RenvaVel.Properties.Resources.AFType14));
            this.btnCornerPointAFWellPattern.ButtonImageOn = ((System.Drawing.Image)(RenvaVel.Properties.Resources.AFType14));
            this.btnCornerPointAFWellPattern.ButtonOn = false;
            this.btnCornerPointAFWellPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_ROUND_RIGHT;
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
            this.btnCornerPointAFWellPattern.Location = new System.Drawing.Point(163, 64);
            this.btnCornerPointAFWellPattern.Name = "btnCornerPointAFWellPattern";
            this.btnCornerPointAFWellPattern.SetParent = this.tabPattern;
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
            this.btnCornerPointAFWellPattern.TransparentColor = System.Drawing.Color.Magenta;
            this.btnCornerPointAFWellPattern.Click += new System.EventHandler(this.OnFocusMapPattern);
            ((System.ComponentModel.ISupportInitialize)(this.numWellDistanceY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWellDistanceX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountWellsY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountWellsX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceWellX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceWellY)).BeginInit();
            this.numWellDistanceY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numWellDistanceY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numWellDistanceY.ForeColor = System.Drawing.Color.White;
            this.numWellDistanceY.Location = new System.Drawing.Point(175, 129);
            this.numWellDistanceY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numWellDistanceY.Name = "numWellDistanceY";
            this.numWellDistanceY.Size = new System.Drawing.Size(52, 20);
            this.numWellDistanceY.TabIndex = 46;
            this.numWellDistanceY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numWellDistanceY.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numWellDistanceY.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            this.numWellDistanceX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numWellDistanceX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numWellDistanceX.ForeColor = System.Drawing.Color.White;
            this.numWellDistanceX.Location = new System.Drawing.Point(117, 129);
            this.numWellDistanceX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numWellDistanceX.Name = "numWellDistanceX";
            this.numWellDistanceX.Size = new System.Drawing.Size(52, 20);
            this.numWellDistanceX.TabIndex = 45;
            this.numWellDistanceX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numWellDistanceX.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numWellDistanceX.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            this.numCountWellsY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCountWellsY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCountWellsY.ForeColor = System.Drawing.Color.White;
            this.numCountWellsY.Location = new System.Drawing.Point(175, 32);
            this.numCountWellsY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numCountWellsY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountWellsY.Name = "numCountWellsY";
            this.numCountWellsY.Size = new System.Drawing.Size(52, 20);
            this.numCountWellsY.TabIndex = 42;
            this.numCountWellsY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numCountWellsY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountWellsY.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            this.numCountWellsX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCountWellsX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCountWellsX.ForeColor = System.Drawing.Color.White;
            this.numCountWellsX.Location = new System.Drawing.Point(117, 32);
            this.numCountWellsX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numCountWellsX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountWellsX.Name = "numCountWellsX";
            this.numCountWellsX.Size = new System.Drawing.Size(52, 20);
            this.numCountWellsX.TabIndex = 41;
            this.numCountWellsX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numCountWellsX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountWellsX.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            this.numDistanceWellX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDistanceWellX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDistanceWellX.DecimalPlaces = 1;
            this.numDistanceWellX.ForeColor = System.Drawing.Color.White;
            this.numDistanceWellX.Location = new System.Drawing.Point(141, 86);
            this.numDistanceWellX.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numDistanceWellX.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numDistanceWellX.Name = "numDistanceWellX";
            this.numDistanceWellX.Size = new System.Drawing.Size(75, 20);
            this.numDistanceWellX.TabIndex = 30;
            this.numDistanceWellX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numDistanceWellX.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.numDistanceWellY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDistanceWellY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDistanceWellY.DecimalPlaces = 1;
            this.numDistanceWellY.ForeColor = System.Drawing.Color.White;
            this.numDistanceWellY.Location = new System.Drawing.Point(218, 86);
            this.numDistanceWellY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numDistanceWellY.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numDistanceWellY.Name = "numDistanceWellY";
            this.numDistanceWellY.Size = new System.Drawing.Size(75, 20);
            this.numDistanceWellY.TabIndex = 31;
            this.numDistanceWellY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numDistanceWellY.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.roundPanel4.Controls.Add(this.numDistanceWellX);
            this.roundPanel4.Controls.Add(this.numDistanceWellY);
        }
    }
}
