namespace RenvaVel.MatrixApp0
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MatrixApplication0 : UserControl
    {
        #region InitializeComponent

        private void InitializeComponentPart4()
        {
            //
            // btnIndividualAFScanFieldPattern
            //
            this.btnIndividualAFScanFieldPattern.Location = new System.Drawing.Point(163, 64);
            this.btnIndividualAFScanFieldPattern.Name = "btnIndividualAFScanFieldPattern";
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
            this.toolTip.SetToolTip(this.btnIndividualAFScanFieldPattern, "Will allow you to select individual autofocus measurement points");
            this.btnIndividualAFScanFieldPattern.TransparentColor = System.Drawing.Color.Magenta;
            this.btnIndividualAFScanFieldPattern.Click += new System.EventHandler(this.OnFocusMapPattern);
            //
            // tabPattern
            //
            this.tabPattern.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.tabPattern.Controls.Add(this.btnIndividualAFScanFieldPattern);
            this.tabPattern.Controls.Add(this.btnStandardAFScanFieldPattern);
            this.tabPattern.Controls.Add(this.btnCornerPointAFScanFieldPattern);
            this.tabPattern.ForeColor = System.Drawing.Color.Black;
            this.tabPattern.Location = new System.Drawing.Point(4, 26);
            this.tabPattern.Name = "tabPattern";
            this.tabPattern.Size = new System.Drawing.Size(275, 174);
            this.tabPattern.TabIndex = 3;
            this.tabPattern.Text = "Pattern";
            this.tabPattern.ToolTipText = "Different scan patterns to generate the focus map";
            //
            // btnStandardAFScanFieldPattern
            //
            this.btnStandardAFScanFieldPattern.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnStandardAFScanFieldPattern.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnStandardAFScanFieldPattern.BackColor = System.Drawing.Color.Transparent;
            this.btnStandardAFScanFieldPattern.BorderColorDown = System.Drawing.Color.White;
            this.btnStandardAFScanFieldPattern.BorderColorUp = System.Drawing.Color.White;
            this.btnStandardAFScanFieldPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_TOOL;
            this.btnStandardAFScanFieldPattern.ButtonColorDown = System.Drawing.Color.Black;
            this.btnStandardAFScanFieldPattern.ButtonColorUp = System.Drawing.Color.Black;
            this.btnStandardAFScanFieldPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnStandardAFScanFieldPattern.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnStandardAFScanFieldPattern.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnStandardAFScanFieldPattern.ButtonImageOff = RenvaVel.Properties.Resources.AFType11;
            this.btnStandardAFScanFieldPattern.ButtonImageOn = RenvaVel.Properties.Resources.AFType11;
            this.btnStandardAFScanFieldPattern.ButtonOn = true;
            this.btnStandardAFScanFieldPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_LEFT_ROUNDED;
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
            this.btnStandardAFScanFieldPattern.Location = new System.Drawing.Point(60, 64);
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
            this.toolTip.SetToolTip(this.btnStandardAFScanFieldPattern, "Multiple AF points (as adjusted using the point density) will used to generate th" +
                    "e focus map");
            this.btnStandardAFScanFieldPattern.TransparentColor = System.Drawing.Color.Magenta;
            this.btnStandardAFScanFieldPattern.Click += new System.EventHandler(this.OnFocusMapPattern);
            //
            // btnCornerPointAFScanFieldPattern
            //
            this.btnCornerPointAFScanFieldPattern.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCornerPointAFScanFieldPattern.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCornerPointAFScanFieldPattern.BackColor = System.Drawing.Color.Transparent;
            this.btnCornerPointAFScanFieldPattern.BorderColorDown = System.Drawing.Color.White;
            this.btnCornerPointAFScanFieldPattern.BorderColorUp = System.Drawing.Color.White;
            this.btnCornerPointAFScanFieldPattern.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_TOOL;
            this.btnCornerPointAFScanFieldPattern.ButtonColorDown = System.Drawing.Color.Black;
            this.btnCornerPointAFScanFieldPattern.ButtonColorUp = System.Drawing.Color.Black;
            this.btnCornerPointAFScanFieldPattern.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCornerPointAFScanFieldPattern.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnCornerPointAFScanFieldPattern.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnCornerPointAFScanFieldPattern.ButtonImageOff = RenvaVel.Properties.Resources.AFType12;
            this.btnCornerPointAFScanFieldPattern.ButtonImageOn = RenvaVel.Properties.Resources.AFType12;
            this.btnCornerPointAFScanFieldPattern.ButtonOn = false;
            this.btnCornerPointAFScanFieldPattern.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ALL_ROUNDED;
            this.btnCornerPointAFScanFieldPattern.ButtonToggleMode = true;
            this.btnCornerPointAFScanFieldPattern.DrawIndividualCorners = false;
            this.btnCornerPointAFScanFieldPattern.EnableImage = true;
            this.btnCornerPointAFScanFieldPattern.EnableShadow = true;
            this.btnCornerPointAFScanFieldPattern.EnableText = false;
            this.btnCornerPointAFScanFieldPattern.ImageCentered = true;
            this.btnCornerPointAFScanFieldPattern.ImageOffsetX = -1;
            this.btnCornerPointAFScanFieldPattern.Location = new System.Drawing.Point(111, 64);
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
            // numAFOffset
            //
            this.numAFOffset.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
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
            this.numAFOffset.TabIndex = 1;
            this.numAFOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numAFOffset, "The distance of the image plane in respect to the measured focus position");
            this.numAFOffset.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            //
            // numAFPointDesity
            //
            this.numAFPointDesity.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numAFPointDesity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numAFPointDesity.ForeColor = System.Drawing.Color.White;
            this.numAFPointDesity.Location = new System.Drawing.Point(182, 60);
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
            this.numAFPointDesity.TabIndex = 4;
            this.numAFPointDesity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numAFPointDesity, "The density of the autofocus measurement points in the scan matrix. 2 = every sec" +
                    "ond scan field will auto focussed");
            this.numAFPointDesity.Value = new decimal(new int[] {
                2,
                0,
                0,
                0});
            this.numAFPointDesity.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            //
            // numAFCountSlices
            //
            this.numAFCountSlices.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numAFCountSlices.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numAFCountSlices.ForeColor = System.Drawing.Color.White;
            this.numAFCountSlices.Location = new System.Drawing.Point(182, 36);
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
            this.numAFCountSlices.TabIndex = 3;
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
            this.numAFScanRange.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numAFScanRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numAFScanRange.DecimalPlaces = 1;
            this.numAFScanRange.ForeColor = System.Drawing.Color.White;
            this.numAFScanRange.Location = new System.Drawing.Point(182, 12);
            this.numAFScanRange.Maximum = new decimal(new int[] {
                10000,
                0,
                0,
                0});
            this.numAFScanRange.Name = "numAFScanRange";
            this.numAFScanRange.Size = new System.Drawing.Size(76, 20);
            this.numAFScanRange.TabIndex = 2;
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
            // btnTestAutoFocus
            //
            this.btnTestAutoFocus.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnTestAutoFocus.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnTestAutoFocus.BackColor = System.Drawing.Color.Transparent;
            this.btnTestAutoFocus.BorderColorDown = System.Drawing.Color.White;
            this.btnTestAutoFocus.BorderColorUp = System.Drawing.Color.White;
            this.btnTestAutoFocus.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_TOOL;
            this.btnTestAutoFocus.ButtonColorDown = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ButtonColorUp = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnTestAutoFocus.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnTestAutoFocus.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnTestAutoFocus.ButtonImageOff = null;
            this.btnTestAutoFocus.ButtonImageOn = null;
            this.btnTestAutoFocus.ButtonOn = false;
            this.btnTestAutoFocus.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT;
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
            this.btnTestAutoFocus.Location = new System.Drawing.Point(69, 106);
            this.btnTestAutoFocus.Name = "btnTestAutoFocus";
            this.btnTestAutoFocus.SetParent = this.tabAFSearchRange;
            this.btnTestAutoFocus.ShadowColor = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ShadowThickness = 3;
            this.btnTestAutoFocus.Size = new System.Drawing.Size(126, 28);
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
            // tabAFSearchRange
            //
            this.tabAFSearchRange.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.tabAFSearchRange.Controls.Add(this.numAFScanRange);
            this.tabAFSearchRange.Controls.Add(this.numAFPointDesity);
            this.tabAFSearchRange.Controls.Add(this.numAFCountSlices);
            this.tabAFSearchRange.Controls.Add(this.label57);
            this.tabAFSearchRange.Controls.Add(this.btnTestAutoFocus);
            this.tabAFSearchRange.Controls.Add(this.label56);
            this.tabAFSearchRange.Controls.Add(this.lbldz);
            this.tabAFSearchRange.Controls.Add(this.label54);
            this.tabAFSearchRange.ForeColor = System.Drawing.Color.FromArgb(101, 54, 43);
            this.tabAFSearchRange.Location = new System.Drawing.Point(4, 26);
            this.tabAFSearchRange.Name = "tabAFSearchRange";
            this.tabAFSearchRange.Padding = new System.Windows.Forms.Padding(3);
            this.tabAFSearchRange.Size = new System.Drawing.Size(264, 141);
            this.tabAFSearchRange.TabIndex = 0;
            this.tabAFSearchRange.Text = "Search Range";
            this.toolTip.SetToolTip(this.tabAFSearchRange, "To edit, please disable the \"live image job\" check box (located in the upper, rig" +
                    "ht corner)!");
            //
            // label57
            //
            this.label57.AutoSize = true;
            this.label57.BackColor = System.Drawing.Color.Transparent;
            this.label57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label57.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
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
            this.label56.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label56.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label56.Location = new System.Drawing.Point(86, 13);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(96, 13);
            this.label56.TabIndex = 60;
            this.label56.Text = "Scan Range (µm) :";
            //
            // lbldz
            //
            this.lbldz.BackColor = System.Drawing.Color.Transparent;
            this.lbldz.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldz.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.lbldz.Location = new System.Drawing.Point(183, 83);
            this.lbldz.Name = "lbldz";
            this.lbldz.Size = new System.Drawing.Size(75, 13);
            this.lbldz.TabIndex = 62;
            this.lbldz.Text = "dz = 0.5 µm";
            this.lbldz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label54
            //
            this.label54.AutoSize = true;
            this.label54.BackColor = System.Drawing.Color.Transparent;
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label54.Location = new System.Drawing.Point(109, 61);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(73, 13);
            this.label54.TabIndex = 46;
            this.label54.Text = "Point density :";
            //
            // numDriftCompensationRepeatInterval
            //
            this.numDriftCompensationRepeatInterval.Anchor = AnchorStyles.Right;
            this.numDriftCompensationRepeatInterval.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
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
            this.numDriftCompensationRepeatInterval.TabIndex = 0;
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
            // numDriftScanRange
            //
            this.numDriftScanRange.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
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
            this.numDriftScanRange.TabIndex = 1;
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
            this.numDriftCountSlices.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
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
            this.numDriftCountSlices.TabIndex = 2;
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
            // btnSetDriftCompensationPoint
            //
            this.btnSetDriftCompensationPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetDriftCompensationPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetDriftCompensationPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnSetDriftCompensationPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnSetDriftCompensationPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnSetDriftCompensationPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_TOOL;
            this.btnSetDriftCompensationPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetDriftCompensationPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetDriftCompensationPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetDriftCompensationPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnSetDriftCompensationPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnSetDriftCompensationPoint.ButtonImageOff = null;
            this.btnSetDriftCompensationPoint.ButtonImageOn = null;
            this.btnSetDriftCompensationPoint.ButtonOn = false;
            this.btnSetDriftCompensationPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT;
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
            this.tabDrift.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.tabDrift.Controls.Add(this.lbldzDrift);
            this.tabDrift.Controls.Add(this.numDriftCompensationRepeatInterval);
            this.tabDrift.Controls.Add(this.numDriftScanRange);
            this.tabDrift.Controls.Add(this.numDriftCountSlices);
            this.tabDrift.Controls.Add(this.label49);
            this.tabDrift.Controls.Add(this.label72);
            this.tabDrift.Controls.Add(this.btnSetDriftCompensationPoint);
            this.tabDrift.Controls.Add(this.label73);
            this.tabDrift.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabDrift.ForeColor = System.Drawing.Color.Black;
            this.tabDrift.Location = new System.Drawing.Point(4, 26);
            this.tabDrift.Name = "tabDrift";
            this.tabDrift.Padding = new System.Windows.Forms.Padding(3);
            this.tabDrift.Size = new System.Drawing.Size(275, 174);
            this.tabDrift.TabIndex = 1;
            this.tabDrift.Text = "Drift";
            this.tabDrift.ToolTipText = "Set the temperature drift compensation points";
            //
            // lbldzDrift
            //
            this.lbldzDrift.BackColor = System.Drawing.Color.Transparent;
            this.lbldzDrift.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldzDrift.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.lbldzDrift.Location = new System.Drawing.Point(192, 146);
            this.lbldzDrift.Name = "lbldzDrift";
            this.lbldzDrift.Size = new System.Drawing.Size(75, 13);
            this.lbldzDrift.TabIndex = 70;
            this.lbldzDrift.Text = "dz = 0.5 µm";
            this.lbldzDrift.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label49
            //
            this.label49.AutoSize = true;
            this.label49.BackColor = System.Drawing.Color.Transparent;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label49.Location = new System.Drawing.Point(142, 47);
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
            this.label72.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label72.Location = new System.Drawing.Point(105, 128);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(82, 13);
            this.label72.TabIndex = 67;
            this.label72.Text = "Count of slices :";
            //
            // label73
            //
            this.label73.AutoSize = true;
            this.label73.BackColor = System.Drawing.Color.Transparent;
            this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label73.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label73.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label73.Location = new System.Drawing.Point(91, 101);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(96, 13);
            this.label73.TabIndex = 69;
            this.label73.Text = "Scan Range (µm) :";
            //
            // btnSetTrackingPoint
            //
            this.btnSetTrackingPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetTrackingPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetTrackingPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnSetTrackingPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnSetTrackingPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnSetTrackingPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_TOOL;
            this.btnSetTrackingPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetTrackingPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetTrackingPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetTrackingPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnSetTrackingPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnSetTrackingPoint.ButtonImageOff = null;
            this.btnSetTrackingPoint.ButtonImageOn = null;
            this.btnSetTrackingPoint.ButtonOn = false;
            this.btnSetTrackingPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT;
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
            this.btnSetTrackingPoint.Location = new System.Drawing.Point(15, 40);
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
            this.tabTrack.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.tabTrack.Controls.Add(this.btnSetTrackingPoint);
            this.tabTrack.Controls.Add(this.numTrackRepeatInterval);
            this.tabTrack.Controls.Add(this.label38);
            this.tabTrack.Controls.Add(this.chkTrackRemoveBoundaryObjects);
            this.tabTrack.Controls.Add(this.chkTrackRemoveSmallObjects);
            this.tabTrack.Controls.Add(this.numTrackSmallObjects);
            this.tabTrack.Controls.Add(this.numTrackAdaptiveThreshold);
            this.tabTrack.Controls.Add(this.comboBoxTrackingJob);
            this.tabTrack.Controls.Add(this.label10);
            this.tabTrack.Controls.Add(this.label11);
            this.tabTrack.Controls.Add(this.label30);
            this.tabTrack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabTrack.ForeColor = System.Drawing.Color.FromArgb(101, 54, 43);
            this.tabTrack.Location = new System.Drawing.Point(4, 26);
            this.tabTrack.Name = "tabTrack";
            this.tabTrack.Size = new System.Drawing.Size(275, 174);
            this.tabTrack.TabIndex = 2;
            this.tabTrack.Text = "Track";
            this.tabTrack.ToolTipText = "Single object tracking adjustment";
            //
            // numTrackRepeatInterval
            //
            this.numTrackRepeatInterval.Anchor = AnchorStyles.Right;
            this.numTrackRepeatInterval.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTrackRepeatInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTrackRepeatInterval.Enabled = false;
            this.numTrackRepeatInterval.ForeColor = System.Drawing.Color.White;
            this.numTrackRepeatInterval.Location = new System.Drawing.Point(226, 45);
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
            this.numTrackRepeatInterval.TabIndex = 1;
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
            // label38
            //
            this.label38.AutoSize = true;
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label38.Location = new System.Drawing.Point(144, 48);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(83, 13);
            this.label38.TabIndex = 76;
            this.label38.Text = "Repeat Interval:";
            //
            // chkTrackRemoveBoundaryObjects
            //
            this.chkTrackRemoveBoundaryObjects.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.chkTrackRemoveBoundaryObjects.AutoSize = true;
            this.chkTrackRemoveBoundaryObjects.BackColor = System.Drawing.Color.Transparent;
            this.chkTrackRemoveBoundaryObjects.ForeColor = System.Drawing.Color.Black;
            this.chkTrackRemoveBoundaryObjects.Location = new System.Drawing.Point(74, 135);
            this.chkTrackRemoveBoundaryObjects.Name = "chkTrackRemoveBoundaryObjects";
            this.chkTrackRemoveBoundaryObjects.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkTrackRemoveBoundaryObjects.Size = new System.Drawing.Size(194, 17);
            this.chkTrackRemoveBoundaryObjects.TabIndex = 4;
            this.chkTrackRemoveBoundaryObjects.Text = "Remove boundary touching objects";
            this.toolTip.SetToolTip(this.chkTrackRemoveBoundaryObjects, "Image objects (cells etc.) will removed if touching the boundary of the image");
            this.chkTrackRemoveBoundaryObjects.UseVisualStyleBackColor = false;
            this.chkTrackRemoveBoundaryObjects.Click += new System.EventHandler(this.OnTrackRemoveBoundaryObjects);
            //
            // chkTrackRemoveSmallObjects
            //
            this.chkTrackRemoveSmallObjects.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.chkTrackRemoveSmallObjects.AutoSize = true;
            this.chkTrackRemoveSmallObjects.BackColor = System.Drawing.Color.Transparent;
            this.chkTrackRemoveSmallObjects.ForeColor = System.Drawing.Color.Black;
            this.chkTrackRemoveSmallObjects.Location = new System.Drawing.Point(139, 158);
            this.chkTrackRemoveSmallObjects.Name = "chkTrackRemoveSmallObjects";
            this.chkTrackRemoveSmallObjects.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkTrackRemoveSmallObjects.Size = new System.Drawing.Size(129, 17);
            this.chkTrackRemoveSmallObjects.TabIndex = 5;
            this.chkTrackRemoveSmallObjects.Text = "Remove small objects";
            this.toolTip.SetToolTip(this.chkTrackRemoveSmallObjects, "Small image objects will removed from the detection");
            this.chkTrackRemoveSmallObjects.UseVisualStyleBackColor = false;
            this.chkTrackRemoveSmallObjects.Click += new System.EventHandler(this.OnTrackRemoveSmallObjects);
            //
            // numTrackSmallObjects
            //
            this.numTrackSmallObjects.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTrackSmallObjects.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTrackSmallObjects.ForeColor = System.Drawing.Color.White;
            this.numTrackSmallObjects.Location = new System.Drawing.Point(192, 83);
            this.numTrackSmallObjects.Name = "numTrackSmallObjects";
            this.numTrackSmallObjects.Size = new System.Drawing.Size(76, 20);
            this.numTrackSmallObjects.TabIndex = 2;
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
            this.numTrackAdaptiveThreshold.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.numTrackAdaptiveThreshold.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTrackAdaptiveThreshold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTrackAdaptiveThreshold.ForeColor = System.Drawing.Color.White;
            this.numTrackAdaptiveThreshold.Location = new System.Drawing.Point(192, 109);
            this.numTrackAdaptiveThreshold.Maximum = new decimal(new int[] {
                50,
                0,
                0,
                0});
            this.numTrackAdaptiveThreshold.Name = "numTrackAdaptiveThreshold";
            this.numTrackAdaptiveThreshold.Size = new System.Drawing.Size(76, 20);
            this.numTrackAdaptiveThreshold.TabIndex = 3;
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
            this.comboBoxTrackingJob.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.comboBoxTrackingJob.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.comboBoxTrackingJob.ForeColor = System.Drawing.Color.White;
            this.comboBoxTrackingJob.FormattingEnabled = true;
            this.comboBoxTrackingJob.Location = new System.Drawing.Point(145, 5);
            this.comboBoxTrackingJob.Name = "comboBoxTrackingJob";
            this.comboBoxTrackingJob.Size = new System.Drawing.Size(123, 21);
            this.comboBoxTrackingJob.TabIndex = 0;
            this.toolTip.SetToolTip(this.comboBoxTrackingJob, "This is the list of thought Scanning Jobs possible to use for tracking");
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(47, 85);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(138, 13);
            this.label10.TabIndex = 72;
            this.label10.Text = "Size of small objects [pixel] :";
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label11.Location = new System.Drawing.Point(30, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(109, 13);
            this.label11.TabIndex = 68;
            this.label11.Text = "Assign Tracking Job :";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label30
            //
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label30.Location = new System.Drawing.Point(59, 110);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(126, 13);
            this.label30.TabIndex = 70;
            this.label30.Text = "Adaptive threshold level :";
            //
            // numPumpTime
            //
            this.numPumpTime.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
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
            this.numPumpTime.TabIndex = 1;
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
            // numPumpDelay
            //
            this.numPumpDelay.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.numPumpDelay.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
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
            this.numPumpDelay.TabIndex = 2;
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
            // btnSetPumpPoint
            //
            this.btnSetPumpPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetPumpPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetPumpPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnSetPumpPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnSetPumpPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnSetPumpPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_TOOL;
            this.btnSetPumpPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetPumpPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetPumpPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetPumpPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnSetPumpPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnSetPumpPoint.ButtonImageOff = null;
            this.btnSetPumpPoint.ButtonImageOn = null;
            this.btnSetPumpPoint.ButtonOn = false;
            this.btnSetPumpPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT;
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
            this.btnSetPumpPoint.TabStop = false;
            this.btnSetPumpPoint.TextColorDown = System.Drawing.Color.White;
            this.btnSetPumpPoint.TextColorUp = System.Drawing.Color.White;
            this.btnSetPumpPoint.TextDown = "Set Pump Point";
            this.btnSetPumpPoint.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnSetPumpPoint.TextOffsetX = 1;
            this.btnSetPumpPoint.TextUp = "Set Pump Point";
            this.toolTip.SetToolTip(this.btnSetPumpPoint, "This is the scan field where the water reservoir will refill the water drop on t" +
                    "he objective");
            this.btnSetPumpPoint.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSetPumpPoint.Click += new System.EventHandler(this.OnBtnSetPumpPoint);
            //
            // tabPump
            //
            this.tabPump.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.tabPump.Controls.Add(this.numPumpTime);
            this.tabPump.Controls.Add(this.numPumpDelay);
            this.tabPump.Controls.Add(this.btnSetPumpPoint);
            this.tabPump.Controls.Add(this.label55);
            this.tabPump.Controls.Add(this.numPumpRepeatInterval);
            this.tabPump.Controls.Add(this.label59);
            this.tabPump.Controls.Add(this.label48);
            this.tabPump.ForeColor = System.Drawing.Color.Black;
            this.tabPump.Location = new System.Drawing.Point(4, 26);
            this.tabPump.Name = "tabPump";
            this.tabPump.Size = new System.Drawing.Size(275, 174);
            this.tabPump.TabIndex = 4;
            this.tabPump.Text = "Pump";
            //
            // label55
            //
            this.label55.AutoSize = true;
            this.label55.BackColor = System.Drawing.Color.Transparent;
            this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label55.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label55.Location = new System.Drawing.Point(105, 101);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(81, 13);
            this.label55.TabIndex = 76;
            this.label55.Text = "Pumptime (ms) :";
            //
            // numPumpRepeatInterval
            //
            this.numPumpRepeatInterval.Anchor = AnchorStyles.Right;
            this.numPumpRepeatInterval.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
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
            this.numPumpRepeatInterval.TabIndex = 0;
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
            // label59
            //
            this.label59.AutoSize = true;
            this.label59.BackColor = System.Drawing.Color.Transparent;
            this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label59.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label59.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label59.Location = new System.Drawing.Point(60, 128);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(126, 13);
            this.label59.TabIndex = 74;
            this.label59.Text = "Delay after process (ms) :";
            //
            // label48
            //
            this.label48.AutoSize = true;
            this.label48.BackColor = System.Drawing.Color.Transparent;
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label48.Location = new System.Drawing.Point(144, 48);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(83, 13);
            this.label48.TabIndex = 78;
            this.label48.Text = "Repeat Interval:";
            //
            // monitor
            //
            this.monitor.ActivateDataExporter = false;
            this.monitor.ActivateDeleteAfterExport = false;
            this.monitor.ActivateExperimentCascade = false;
            this.monitor.ActivateMatrixRotation = false;
            this.monitor.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.monitor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.monitor.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.monitor.CAMLevel = EvvaTra.Monitor.CAMLEVEL.NONE;
            this.monitor.CanDoCAM = true;
            this.monitor.CurrentStatusBarMaximum = 1D;
            this.monitor.CurrentStatusBarMinimum = 0D;
            this.monitor.CurrentStatusBarShowPercent = false;
            this.monitor.CurrentStatusBarStatusText = "Field";
            this.monitor.CurrentStatusBarText = "Field 0 of 1";
            this.monitor.CurrentStatusBarTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.monitor.CurrentStatusBarValue = 0D;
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
            this.monitor.LoopStatusBarMaximum = 1D;
            this.monitor.LoopStatusBarMinimum = 0D;
            this.monitor.LoopStatusBarShowPercent = false;
            this.monitor.LoopStatusBarStatusText = "Loop";
            this.monitor.LoopStatusBarText = "Loop 0 of 1";
            this.monitor.LoopStatusBarTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.monitor.LoopStatusBarValue = 0D;
            this.monitor.LoopStatusBarValueUnits = "";
            this.monitor.MonitorUpdateEnabled = true;
            this.monitor.Name = "monitor";
            this.monitor.Size = new System.Drawing.Size(280, 376);
            this.monitor.TabIndex = 61;
            this.monitor.Title = "Monitor";
            this.monitor.TitleColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.monitor.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
        }

        #endregion
    }
}
