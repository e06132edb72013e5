namespace RenvaVel.MosaicApp3
{
    #region Using directives

    using System.Windows.Forms;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using EvvaTra;

    #endregion Using directives

    /// <summary>
    /// Summary description for MosaicApplication3.
    /// </summary>
    public partial class MosaicApplication3 : System.Windows.Forms.UserControl
    {
        #region Methods

        private void InitializeComponentPart3()
        {
            // 
            // btnSetRightBoundary
            // 
            this.btnSetRightBoundary.ButtonImageOn = global::RenvaVel.Properties.Resources.MosaicRightLimit;
            this.btnSetRightBoundary.ButtonOn = false;
            this.btnSetRightBoundary.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT;
            this.btnSetRightBoundary.ButtonToggleMode = false;
            this.btnSetRightBoundary.CornerRadius = 2;
            this.btnSetRightBoundary.CornerRadiusLowerLeft = 11;
            this.btnSetRightBoundary.CornerRadiusLowerRight = 5;
            this.btnSetRightBoundary.CornerRadiusUpperLeft = 11;
            this.btnSetRightBoundary.CornerRadiusUpperRight = 5;
            this.btnSetRightBoundary.DrawIndividualCorners = false;
            this.btnSetRightBoundary.EnableImage = true;
            this.btnSetRightBoundary.EnableShadow = true;
            this.btnSetRightBoundary.EnableText = false;
            this.btnSetRightBoundary.ImageCentered = true;
            this.btnSetRightBoundary.ImageOffsetX = 1;
            this.btnSetRightBoundary.Location = new System.Drawing.Point(133, 44);
            this.btnSetRightBoundary.Name = "btnSetRightBoundary";
            this.btnSetRightBoundary.SetParent = this.roundPanel20;
            this.btnSetRightBoundary.ShadowColor = System.Drawing.Color.Black;
            this.btnSetRightBoundary.ShadowThickness = 3;
            this.btnSetRightBoundary.Size = new System.Drawing.Size(21, 67);
            this.btnSetRightBoundary.TabIndex = 13;
            this.btnSetRightBoundary.TextColorDown = System.Drawing.Color.White;
            this.btnSetRightBoundary.TextColorUp = System.Drawing.Color.White;
            this.btnSetRightBoundary.TextDown = "Button On";
            this.btnSetRightBoundary.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnSetRightBoundary.TextOffsetX = 0;
            this.btnSetRightBoundary.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnSetRightBoundary, "Adjust the right boundary limit (x-value) of the mosaic only");
            this.btnSetRightBoundary.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSetRightBoundary.Click += new System.EventHandler(this.OnCalibrationButtonClick);
            // 
            // btnSetBottomBoundary
            // 
            this.btnSetBottomBoundary.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetBottomBoundary.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetBottomBoundary.BackColor = System.Drawing.Color.Transparent;
            this.btnSetBottomBoundary.BorderColorDown = System.Drawing.Color.White;
            this.btnSetBottomBoundary.BorderColorUp = System.Drawing.Color.White;
            this.btnSetBottomBoundary.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_WHITE_TO_TRANSPARENT;
            this.btnSetBottomBoundary.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetBottomBoundary.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetBottomBoundary.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnSetBottomBoundary.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetBottomBoundary.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetBottomBoundary.ButtonImageOff = global::RenvaVel.Properties.Resources.MosaicLowerLimit2;
            this.btnSetBottomBoundary.ButtonImageOn = global::RenvaVel.Properties.Resources.MosaicLowerLimit;
            this.btnSetBottomBoundary.ButtonOn = false;
            this.btnSetBottomBoundary.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT;
            this.btnSetBottomBoundary.ButtonToggleMode = false;
            this.btnSetBottomBoundary.CornerRadius = 2;
            this.btnSetBottomBoundary.CornerRadiusLowerLeft = 5;
            this.btnSetBottomBoundary.CornerRadiusLowerRight = 5;
            this.btnSetBottomBoundary.CornerRadiusUpperLeft = 11;
            this.btnSetBottomBoundary.DrawIndividualCorners = false;
            this.btnSetBottomBoundary.EnableImage = true;
            this.btnSetBottomBoundary.EnableShadow = true;
            this.btnSetBottomBoundary.EnableText = false;
            this.btnSetBottomBoundary.ImageCentered = true;
            this.btnSetBottomBoundary.ImageOffsetX = 0;
            this.btnSetBottomBoundary.Location = new System.Drawing.Point(43, 117);
            this.btnSetBottomBoundary.Name = "btnSetBottomBoundary";
            this.btnSetBottomBoundary.SetParent = this.roundPanel20;
            this.btnSetBottomBoundary.ShadowColor = System.Drawing.Color.Black;
            this.btnSetBottomBoundary.ShadowThickness = 3;
            this.btnSetBottomBoundary.Size = new System.Drawing.Size(91, 21);
            this.btnSetBottomBoundary.TabIndex = 13;
            this.btnSetBottomBoundary.TextColorDown = System.Drawing.Color.White;
            this.btnSetBottomBoundary.TextColorUp = System.Drawing.Color.White;
            this.btnSetBottomBoundary.TextDown = "Button On";
            this.btnSetBottomBoundary.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnSetBottomBoundary.TextOffsetX = 0;
            this.btnSetBottomBoundary.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnSetBottomBoundary, "Adjust the lower boundary limit (y-value) of the mosaic only");
            this.btnSetBottomBoundary.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSetBottomBoundary.Click += new System.EventHandler(this.OnCalibrationButtonClick);
            // 
            // btnSetLeftBoundary
            // 
            this.btnSetLeftBoundary.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetLeftBoundary.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetLeftBoundary.BackColor = System.Drawing.Color.Transparent;
            this.btnSetLeftBoundary.BorderColorDown = System.Drawing.Color.White;
            this.btnSetLeftBoundary.BorderColorUp = System.Drawing.Color.White;
            this.btnSetLeftBoundary.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_WHITE_TO_TRANSPARENT;
            this.btnSetLeftBoundary.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetLeftBoundary.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetLeftBoundary.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnSetLeftBoundary.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetLeftBoundary.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetLeftBoundary.ButtonImageOff = global::RenvaVel.Properties.Resources.MosaicLeftLimit2;
            this.btnSetLeftBoundary.ButtonImageOn = global::RenvaVel.Properties.Resources.MosaicLeftLimit;
            this.btnSetLeftBoundary.ButtonOn = false;
            this.btnSetLeftBoundary.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT;
            this.btnSetLeftBoundary.ButtonToggleMode = false;
            this.btnSetLeftBoundary.CornerRadius = 2;
            this.btnSetLeftBoundary.CornerRadiusLowerLeft = 5;
            this.btnSetLeftBoundary.CornerRadiusUpperLeft = 5;
            this.btnSetLeftBoundary.DrawIndividualCorners = false;
            this.btnSetLeftBoundary.EnableImage = true;
            this.btnSetLeftBoundary.EnableShadow = true;
            this.btnSetLeftBoundary.EnableText = false;
            this.btnSetLeftBoundary.ImageCentered = true;
            this.btnSetLeftBoundary.ImageOffsetX = -1;
            this.btnSetLeftBoundary.Location = new System.Drawing.Point(21, 44);
            this.btnSetLeftBoundary.Name = "btnSetLeftBoundary";
            this.btnSetLeftBoundary.SetParent = this.roundPanel20;
            this.btnSetLeftBoundary.ShadowColor = System.Drawing.Color.Black;
            this.btnSetLeftBoundary.ShadowThickness = 3;
            this.btnSetLeftBoundary.Size = new System.Drawing.Size(21, 67);
            this.btnSetLeftBoundary.TabIndex = 13;
            this.btnSetLeftBoundary.TextColorDown = System.Drawing.Color.White;
            this.btnSetLeftBoundary.TextColorUp = System.Drawing.Color.White;
            this.btnSetLeftBoundary.TextDown = "Button On";
            this.btnSetLeftBoundary.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnSetLeftBoundary.TextOffsetX = 0;
            this.btnSetLeftBoundary.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnSetLeftBoundary, "Adjust the left boundary limit (x-value) of the mosaic only");
            this.btnSetLeftBoundary.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSetLeftBoundary.Click += new System.EventHandler(this.OnCalibrationButtonClick);
            // 
            // btnSetTopBoundary
            // 
            this.btnSetTopBoundary.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetTopBoundary.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetTopBoundary.BackColor = System.Drawing.Color.Transparent;
            this.btnSetTopBoundary.BorderColorDown = System.Drawing.Color.White;
            this.btnSetTopBoundary.BorderColorUp = System.Drawing.Color.White;
            this.btnSetTopBoundary.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_WHITE_TO_TRANSPARENT;
            this.btnSetTopBoundary.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetTopBoundary.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetTopBoundary.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnSetTopBoundary.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetTopBoundary.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetTopBoundary.ButtonImageOff = global::RenvaVel.Properties.Resources.MosaicUpperLimit2;
            this.btnSetTopBoundary.ButtonImageOn = global::RenvaVel.Properties.Resources.MosaicUpperLimit;
            this.btnSetTopBoundary.ButtonOn = false;
            this.btnSetTopBoundary.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT;
            this.btnSetTopBoundary.ButtonToggleMode = false;
            this.btnSetTopBoundary.CornerRadius = 2;
            this.btnSetTopBoundary.CornerRadiusLowerLeft = 11;
            this.btnSetTopBoundary.CornerRadiusUpperLeft = 5;
            this.btnSetTopBoundary.CornerRadiusUpperRight = 5;
            this.btnSetTopBoundary.DrawIndividualCorners = false;
            this.btnSetTopBoundary.EnableImage = true;
            this.btnSetTopBoundary.EnableShadow = true;
            this.btnSetTopBoundary.EnableText = false;
            this.btnSetTopBoundary.ImageCentered = true;
            this.btnSetTopBoundary.ImageOffsetX = 0;
            this.btnSetTopBoundary.Location = new System.Drawing.Point(43, 17);
            this.btnSetTopBoundary.Name = "btnSetTopBoundary";
            this.btnSetTopBoundary.SetParent = this.roundPanel20;
            this.btnSetTopBoundary.ShadowColor = System.Drawing.Color.Black;
            this.btnSetTopBoundary.ShadowThickness = 3;
            this.btnSetTopBoundary.Size = new System.Drawing.Size(91, 21);
            this.btnSetTopBoundary.TabIndex = 13;
            this.btnSetTopBoundary.TextColorDown = System.Drawing.Color.White;
            this.btnSetTopBoundary.TextColorUp = System.Drawing.Color.White;
            this.btnSetTopBoundary.TextDown = "Button On";
            this.btnSetTopBoundary.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnSetTopBoundary.TextOffsetX = 0;
            this.btnSetTopBoundary.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnSetTopBoundary, "Adjust the upper boundary limit (y-value) of the mosaic only");
            this.btnSetTopBoundary.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSetTopBoundary.Click += new System.EventHandler(this.OnCalibrationButtonClick);
            // 
            // label76
            // 
            this.label76.BackColor = System.Drawing.Color.Transparent;
            this.label76.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label76.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label76.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label76.Location = new System.Drawing.Point(239, 10);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(185, 15);
            this.label76.TabIndex = 51;
            this.label76.Text = "Select the mosaic section size";
            this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label67
            // 
            this.label67.BackColor = System.Drawing.Color.Transparent;
            this.label67.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label67.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label67.Location = new System.Drawing.Point(252, 150);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(75, 14);
            this.label67.TabIndex = 48;
            this.label67.Text = "Width [µm]";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLearnMosaicImgStartPoint
            // 
            this.btnLearnMosaicImgStartPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLearnMosaicImgStartPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLearnMosaicImgStartPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnLearnMosaicImgStartPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnLearnMosaicImgStartPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnLearnMosaicImgStartPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_WHITE_TO_TRANSPARENT;
            this.btnLearnMosaicImgStartPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnMosaicImgStartPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnMosaicImgStartPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnMosaicImgStartPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLearnMosaicImgStartPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLearnMosaicImgStartPoint.ButtonImageOff = null;
            this.btnLearnMosaicImgStartPoint.ButtonImageOn = null;
            this.btnLearnMosaicImgStartPoint.ButtonOn = false;
            this.btnLearnMosaicImgStartPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT;
            this.btnLearnMosaicImgStartPoint.ButtonToggleMode = false;
            this.btnLearnMosaicImgStartPoint.CornerRadius = 11;
            this.btnLearnMosaicImgStartPoint.CornerRadiusLowerLeft = 3;
            this.btnLearnMosaicImgStartPoint.CornerRadiusUpperLeft = 3;
            this.btnLearnMosaicImgStartPoint.DrawIndividualCorners = true;
            this.btnLearnMosaicImgStartPoint.EnableImage = false;
            this.btnLearnMosaicImgStartPoint.EnableShadow = true;
            this.btnLearnMosaicImgStartPoint.EnableText = true;
            this.btnLearnMosaicImgStartPoint.ImageCentered = true;
            this.btnLearnMosaicImgStartPoint.ImageOffsetX = -1;
            this.btnLearnMosaicImgStartPoint.Location = new System.Drawing.Point(255, 31);
            this.btnLearnMosaicImgStartPoint.Name = "btnLearnMosaicImgStartPoint";
            this.btnLearnMosaicImgStartPoint.SetParent = this.roundPanel20;
            this.btnLearnMosaicImgStartPoint.ShadowColor = System.Drawing.Color.Black;
            this.btnLearnMosaicImgStartPoint.ShadowThickness = 3;
            this.btnLearnMosaicImgStartPoint.Size = new System.Drawing.Size(155, 28);
            this.btnLearnMosaicImgStartPoint.TabIndex = 17;
            this.btnLearnMosaicImgStartPoint.TextColorDown = System.Drawing.Color.White;
            this.btnLearnMosaicImgStartPoint.TextColorUp = System.Drawing.Color.White;
            this.btnLearnMosaicImgStartPoint.TextDown = "Set 1st corner position";
            this.btnLearnMosaicImgStartPoint.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLearnMosaicImgStartPoint.TextOffsetX = 4;
            this.btnLearnMosaicImgStartPoint.TextUp = "Set 1st corner position";
            this.toolTip.SetToolTip(this.btnLearnMosaicImgStartPoint, "This is the first x,y stage position required to calculate the mosaic size");
            this.btnLearnMosaicImgStartPoint.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLearnMosaicImgStartPoint.Click += new System.EventHandler(this.OnCalibrationButtonClick);
            // 
            // label71
            // 
            this.label71.BackColor = System.Drawing.Color.Transparent;
            this.label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label71.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label71.Location = new System.Drawing.Point(333, 150);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(75, 14);
            this.label71.TabIndex = 49;
            this.label71.Text = "Height [µm]";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mosImg1
            // 
            this.mosImg1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mosImg1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mosImg1.BackColor = System.Drawing.Color.Transparent;
            this.mosImg1.BorderColorDown = System.Drawing.Color.White;
            this.mosImg1.BorderColorUp = System.Drawing.Color.White;
            this.mosImg1.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_WHITE_TO_TRANSPARENT;
            this.mosImg1.ButtonColorDown = System.Drawing.Color.Transparent;
            this.mosImg1.ButtonColorUp = System.Drawing.Color.Transparent;
            this.mosImg1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.mosImg1.ButtonGradientColorDown = System.Drawing.Color.Transparent;
            this.mosImg1.ButtonGradientColorUp = System.Drawing.Color.Transparent;
            this.mosImg1.ButtonImageOff = global::RenvaVel.Properties.Resources.MosaicSchema;
            this.mosImg1.ButtonImageOn = global::RenvaVel.Properties.Resources.MosaicSchema;
            this.mosImg1.ButtonOn = true;
            this.mosImg1.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RECT;
            this.mosImg1.ButtonToggleMode = false;
            this.mosImg1.CornerRadius = 11;
            this.mosImg1.CornerRadiusLowerLeft = 11;
            this.mosImg1.CornerRadiusUpperLeft = 11;
            this.mosImg1.DrawIndividualCorners = false;
            this.mosImg1.EnableImage = true;
            this.mosImg1.EnableShadow = false;
            this.mosImg1.EnableText = false;
            this.mosImg1.ImageCentered = true;
            this.mosImg1.ImageOffsetX = -1;
            this.mosImg1.Location = new System.Drawing.Point(43, 39);
            this.mosImg1.Name = "mosImg1";
            this.mosImg1.OutLineThickness = 0.2;
            this.mosImg1.SetParent = this.roundPanel20;
            this.mosImg1.ShadowColor = System.Drawing.Color.Black;
            this.mosImg1.ShadowThickness = 3;
            this.mosImg1.Size = new System.Drawing.Size(91, 79);
            this.mosImg1.TabIndex = 17;
            this.mosImg1.TextColorDown = System.Drawing.Color.White;
            this.mosImg1.TextColorUp = System.Drawing.Color.White;
            this.mosImg1.TextDown = "Learn";
            this.mosImg1.TextFont = new System.Drawing.Font("Arial", 10F);
            this.mosImg1.TextOffsetX = 4;
            this.mosImg1.TextUp = "Learn";
            this.toolTip.SetToolTip(this.mosImg1, "To define a rectangle covering the tissue section, you have to define 2 different" +
                    " x,y stage positions!");
            this.mosImg1.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // numMosaicImgWidth
            // 
            this.numMosaicImgWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numMosaicImgWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numMosaicImgWidth.DecimalPlaces = 1;
            this.numMosaicImgWidth.ForeColor = System.Drawing.Color.White;
            this.numMosaicImgWidth.Location = new System.Drawing.Point(253, 167);
            this.numMosaicImgWidth.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numMosaicImgWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMosaicImgWidth.Name = "numMosaicImgWidth";
            this.numMosaicImgWidth.Size = new System.Drawing.Size(75, 20);
            this.numMosaicImgWidth.TabIndex = 41;
            this.numMosaicImgWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numMosaicImgWidth, "The total width of the mosaic area");
            this.numMosaicImgWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMosaicImgWidth.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // numMosaicImgHeight
            // 
            this.numMosaicImgHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numMosaicImgHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numMosaicImgHeight.DecimalPlaces = 1;
            this.numMosaicImgHeight.ForeColor = System.Drawing.Color.White;
            this.numMosaicImgHeight.Location = new System.Drawing.Point(334, 167);
            this.numMosaicImgHeight.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numMosaicImgHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMosaicImgHeight.Name = "numMosaicImgHeight";
            this.numMosaicImgHeight.Size = new System.Drawing.Size(75, 20);
            this.numMosaicImgHeight.TabIndex = 42;
            this.numMosaicImgHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numMosaicImgHeight, "The total height of the mosaic area");
            this.numMosaicImgHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMosaicImgHeight.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // labelTotalMosaicSize
            // 
            this.labelTotalMosaicSize.AutoSize = true;
            this.labelTotalMosaicSize.BackColor = System.Drawing.Color.Transparent;
            this.labelTotalMosaicSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotalMosaicSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.labelTotalMosaicSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTotalMosaicSize.Location = new System.Drawing.Point(185, 168);
            this.labelTotalMosaicSize.Name = "labelTotalMosaicSize";
            this.labelTotalMosaicSize.Size = new System.Drawing.Size(62, 13);
            this.labelTotalMosaicSize.TabIndex = 38;
            this.labelTotalMosaicSize.Text = "Mosaic size";
            this.toolTip.SetToolTip(this.labelTotalMosaicSize, "The total selected mosaic size");
            // 
            // btnLearnCurrentXYZ2
            // 
            this.btnLearnCurrentXYZ2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLearnCurrentXYZ2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLearnCurrentXYZ2.BackColor = System.Drawing.Color.Transparent;
            this.btnLearnCurrentXYZ2.BorderColorDown = System.Drawing.Color.White;
            this.btnLearnCurrentXYZ2.BorderColorUp = System.Drawing.Color.White;
            this.btnLearnCurrentXYZ2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_WHITE_TO_TRANSPARENT;
            this.btnLearnCurrentXYZ2.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnCurrentXYZ2.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnCurrentXYZ2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnCurrentXYZ2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLearnCurrentXYZ2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLearnCurrentXYZ2.ButtonImageOff = null;
            this.btnLearnCurrentXYZ2.ButtonImageOn = null;
            this.btnLearnCurrentXYZ2.ButtonOn = false;
            this.btnLearnCurrentXYZ2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_CIRCLE;
            this.btnLearnCurrentXYZ2.ButtonToggleMode = false;
            this.btnLearnCurrentXYZ2.CornerRadius = 3;
            this.btnLearnCurrentXYZ2.CornerRadiusLowerLeft = 11;
            this.btnLearnCurrentXYZ2.CornerRadiusLowerRight = 11;
            this.btnLearnCurrentXYZ2.CornerRadiusUpperLeft = 11;
            this.btnLearnCurrentXYZ2.CornerRadiusUpperRight = 11;
            this.btnLearnCurrentXYZ2.DrawIndividualCorners = false;
            this.btnLearnCurrentXYZ2.EnableImage = false;
            this.btnLearnCurrentXYZ2.EnableShadow = true;
            this.btnLearnCurrentXYZ2.EnableText = true;
            this.btnLearnCurrentXYZ2.ImageCentered = true;
            this.btnLearnCurrentXYZ2.ImageOffsetX = -1;
            this.btnLearnCurrentXYZ2.Location = new System.Drawing.Point(622, 421);
            this.btnLearnCurrentXYZ2.Name = "btnLearnCurrentXYZ2";
            this.btnLearnCurrentXYZ2.SetParent = this.scanningTemplatePanel2;
            this.btnLearnCurrentXYZ2.ShadowColor = System.Drawing.Color.Black;
            this.btnLearnCurrentXYZ2.ShadowThickness = 3;
            this.btnLearnCurrentXYZ2.Size = new System.Drawing.Size(63, 28);
            this.btnLearnCurrentXYZ2.TabIndex = 17;
            this.btnLearnCurrentXYZ2.TextColorDown = System.Drawing.Color.White;
            this.btnLearnCurrentXYZ2.TextColorUp = System.Drawing.Color.White;
            this.btnLearnCurrentXYZ2.TextDown = "Learn";
            this.btnLearnCurrentXYZ2.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLearnCurrentXYZ2.TextOffsetX = 4;
            this.btnLearnCurrentXYZ2.TextUp = "Learn";
            this.toolTip.SetToolTip(this.btnLearnCurrentXYZ2, "Will read the current Z position");
            this.btnLearnCurrentXYZ2.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLearnCurrentXYZ2.Click += new System.EventHandler(this.OnCalibrationButtonClick);
            // 
            // scanningTemplatePanel2
            // 
            this.scanningTemplatePanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.scanningTemplatePanel2.BorderColor = System.Drawing.Color.Black;
            this.scanningTemplatePanel2.Controls.Add(this.label41);
            this.scanningTemplatePanel2.Controls.Add(this.btnMoveToMosaicImgStartPoint);
            this.scanningTemplatePanel2.Controls.Add(this.btnMoveToMosaicImgEndPoint);
            this.scanningTemplatePanel2.Controls.Add(this.label87);
            this.scanningTemplatePanel2.Controls.Add(this.label83);
            this.scanningTemplatePanel2.Controls.Add(this.labelMosaicCalibrationEndPoint);
            this.scanningTemplatePanel2.Controls.Add(this.numCurrentZPos3);
            this.scanningTemplatePanel2.Controls.Add(this.numMosaicImgEndX);
            this.scanningTemplatePanel2.Controls.Add(this.btnLearnCurrentXYZ2);
            this.scanningTemplatePanel2.Controls.Add(this.label62);
            this.scanningTemplatePanel2.Controls.Add(this.numMosaicImgEndY);
            this.scanningTemplatePanel2.Controls.Add(this.numMosaicImgStartY);
            this.scanningTemplatePanel2.Controls.Add(this.numMosaicImgStartX);
            this.scanningTemplatePanel2.Controls.Add(this.label82);
            this.scanningTemplatePanel2.Controls.Add(this.labelMosaicCalibrationStartPoint);
            this.scanningTemplatePanel2.Controls.Add(this.label84);
            this.scanningTemplatePanel2.CornerRadius = 11;
            this.scanningTemplatePanel2.CornerRadiusLowerLeft = 11;
            this.scanningTemplatePanel2.CornerRadiusLowerRight = 11;
            this.scanningTemplatePanel2.CornerRadiusUpperLeft = 11;
            this.scanningTemplatePanel2.CornerRadiusUpperRight = 11;
            this.scanningTemplatePanel2.DrawIndividualCorners = false;
            this.scanningTemplatePanel2.EnableShadow = true;
            this.scanningTemplatePanel2.Location = new System.Drawing.Point(7, 5);
            this.scanningTemplatePanel2.Name = "scanningTemplatePanel2";
            this.scanningTemplatePanel2.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.scanningTemplatePanel2.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.scanningTemplatePanel2.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.scanningTemplatePanel2.ShadowColor = System.Drawing.Color.Black;
            this.scanningTemplatePanel2.ShadowThickness = 2;
            this.scanningTemplatePanel2.Size = new System.Drawing.Size(871, 560);
            this.scanningTemplatePanel2.TabIndex = 5;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.label41.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label41.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label41.Location = new System.Drawing.Point(22, 12);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(179, 16);
            this.label41.TabIndex = 22;
            this.label41.Text = "Mosaic Scanning Template";
            // 
            // btnMoveToMosaicImgStartPoint
            // 
            this.btnMoveToMosaicImgStartPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnMoveToMosaicImgStartPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnMoveToMosaicImgStartPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToMosaicImgStartPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnMoveToMosaicImgStartPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnMoveToMosaicImgStartPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_WHITE_TO_TRANSPARENT;
            this.btnMoveToMosaicImgStartPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToMosaicImgStartPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToMosaicImgStartPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToMosaicImgStartPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnMoveToMosaicImgStartPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnMoveToMosaicImgStartPoint.ButtonImageOff = null;
            this.btnMoveToMosaicImgStartPoint.ButtonImageOn = null;
            this.btnMoveToMosaicImgStartPoint.ButtonOn = false;
            this.btnMoveToMosaicImgStartPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_PARALLELOGRAM_RIGHT;
            this.btnMoveToMosaicImgStartPoint.ButtonToggleMode = false;
            this.btnMoveToMosaicImgStartPoint.CornerRadius = 11;
            this.btnMoveToMosaicImgStartPoint.CornerRadiusLowerRight = 3;
            this.btnMoveToMosaicImgStartPoint.CornerRadiusUpperRight = 3;
            this.btnMoveToMosaicImgStartPoint.DrawIndividualCorners = true;
            this.btnMoveToMosaicImgStartPoint.EnableImage = false;
            this.btnMoveToMosaicImgStartPoint.EnableShadow = true;
            this.btnMoveToMosaicImgStartPoint.EnableText = true;
            this.btnMoveToMosaicImgStartPoint.ImageCentered = true;
            this.btnMoveToMosaicImgStartPoint.ImageOffsetX = 0;
            this.btnMoveToMosaicImgStartPoint.Location = new System.Drawing.Point(622, 472);
            this.btnMoveToMosaicImgStartPoint.Name = "btnMoveToMosaicImgStartPoint";
            this.btnMoveToMosaicImgStartPoint.SetParent = this.scanningTemplatePanel2;
            this.btnMoveToMosaicImgStartPoint.ShadowColor = System.Drawing.Color.Black;
            this.btnMoveToMosaicImgStartPoint.ShadowThickness = 3;
            this.btnMoveToMosaicImgStartPoint.Size = new System.Drawing.Size(63, 28);
            this.btnMoveToMosaicImgStartPoint.TabIndex = 17;
            this.btnMoveToMosaicImgStartPoint.TextColorDown = System.Drawing.Color.White;
            this.btnMoveToMosaicImgStartPoint.TextColorUp = System.Drawing.Color.White;
            this.btnMoveToMosaicImgStartPoint.TextDown = "Move To";
            this.btnMoveToMosaicImgStartPoint.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnMoveToMosaicImgStartPoint.TextOffsetX = 2;
            this.btnMoveToMosaicImgStartPoint.TextUp = "Move To";
            this.toolTip.SetToolTip(this.btnMoveToMosaicImgStartPoint, "The stage will move back to the START(!) position of the mosaic area (upper, left" +
                    " corner)");
            this.btnMoveToMosaicImgStartPoint.TransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveToMosaicImgStartPoint.Click += new System.EventHandler(this.OnCalibrationButtonClick);
            // 
            // btnMoveToMosaicImgEndPoint
            // 
            this.btnMoveToMosaicImgEndPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnMoveToMosaicImgEndPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnMoveToMosaicImgEndPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToMosaicImgEndPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnMoveToMosaicImgEndPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnMoveToMosaicImgEndPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_WHITE_TO_TRANSPARENT;
            this.btnMoveToMosaicImgEndPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToMosaicImgEndPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToMosaicImgEndPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToMosaicImgEndPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnMoveToMosaicImgEndPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnMoveToMosaicImgEndPoint.ButtonImageOff = null;
            this.btnMoveToMosaicImgEndPoint.ButtonImageOn = null;
            this.btnMoveToMosaicImgEndPoint.ButtonOn = false;
            this.btnMoveToMosaicImgEndPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_PARALLELOGRAM_RIGHT;
            this.btnMoveToMosaicImgEndPoint.ButtonToggleMode = false;
            this.btnMoveToMosaicImgEndPoint.CornerRadius = 11;
            this.btnMoveToMosaicImgEndPoint.CornerRadiusLowerRight = 3;
            this.btnMoveToMosaicImgEndPoint.CornerRadiusUpperRight = 3;
            this.btnMoveToMosaicImgEndPoint.DrawIndividualCorners = true;
            this.btnMoveToMosaicImgEndPoint.EnableImage = false;
            this.btnMoveToMosaicImgEndPoint.EnableShadow = true;
            this.btnMoveToMosaicImgEndPoint.EnableText = true;
            this.btnMoveToMosaicImgEndPoint.ImageCentered = true;
            this.btnMoveToMosaicImgEndPoint.ImageOffsetX = 0;
            this.btnMoveToMosaicImgEndPoint.Location = new System.Drawing.Point(622, 522);
            this.btnMoveToMosaicImgEndPoint.Name = "btnMoveToMosaicImgEndPoint";
            this.btnMoveToMosaicImgEndPoint.SetParent = this.scanningTemplatePanel2;
            this.btnMoveToMosaicImgEndPoint.ShadowColor = System.Drawing.Color.Black;
            this.btnMoveToMosaicImgEndPoint.ShadowThickness = 3;
            this.btnMoveToMosaicImgEndPoint.Size = new System.Drawing.Size(63, 28);
            this.btnMoveToMosaicImgEndPoint.TabIndex = 17;
            this.btnMoveToMosaicImgEndPoint.TextColorDown = System.Drawing.Color.White;
            this.btnMoveToMosaicImgEndPoint.TextColorUp = System.Drawing.Color.White;
            this.btnMoveToMosaicImgEndPoint.TextDown = "Move To";
            this.btnMoveToMosaicImgEndPoint.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnMoveToMosaicImgEndPoint.TextOffsetX = 2;
            this.btnMoveToMosaicImgEndPoint.TextUp = "Move To";
            this.toolTip.SetToolTip(this.btnMoveToMosaicImgEndPoint, "The stage will move back to the END(!) position of the mosaic area (lower, right " +
                    "corner)");
            this.btnMoveToMosaicImgEndPoint.TransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveToMosaicImgEndPoint.Click += new System.EventHandler(this.OnCalibrationButtonClick);
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.BackColor = System.Drawing.Color.Transparent;
            this.label87.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label87.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label87.Location = new System.Drawing.Point(787, 509);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(43, 13);
            this.label87.TabIndex = 44;
            this.label87.Text = "Ye [µm]";
            this.label87.Visible = false;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.BackColor = System.Drawing.Color.Transparent;
            this.label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label83.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label83.Location = new System.Drawing.Point(706, 509);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(43, 13);
            this.label83.TabIndex = 43;
            this.label83.Text = "Xe [µm]";
            this.label83.Visible = false;
            // 
            // labelMosaicCalibrationEndPoint
            // 
            this.labelMosaicCalibrationEndPoint.AutoSize = true;
            this.labelMosaicCalibrationEndPoint.BackColor = System.Drawing.Color.Transparent;
            this.labelMosaicCalibrationEndPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMosaicCalibrationEndPoint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.labelMosaicCalibrationEndPoint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMosaicCalibrationEndPoint.Location = new System.Drawing.Point(560, 506);
            this.labelMosaicCalibrationEndPoint.Name = "labelMosaicCalibrationEndPoint";
            this.labelMosaicCalibrationEndPoint.Size = new System.Drawing.Size(90, 13);
            this.labelMosaicCalibrationEndPoint.TabIndex = 47;
            this.labelMosaicCalibrationEndPoint.Text = "Mosaic End Point";
            this.labelMosaicCalibrationEndPoint.Visible = false;
            // 
            // numMosaicImgEndX
            // 
            this.numMosaicImgEndX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numMosaicImgEndX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numMosaicImgEndX.DecimalPlaces = 1;
            this.numMosaicImgEndX.ForeColor = System.Drawing.Color.White;
            this.numMosaicImgEndX.Location = new System.Drawing.Point(696, 526);
            this.numMosaicImgEndX.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numMosaicImgEndX.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numMosaicImgEndX.Name = "numMosaicImgEndX";
            this.numMosaicImgEndX.Size = new System.Drawing.Size(75, 20);
            this.numMosaicImgEndX.TabIndex = 45;
            this.numMosaicImgEndX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numMosaicImgEndX, "The X-Position of the lower, right corner of the mosaic area");
            this.numMosaicImgEndX.Visible = false;
            this.numMosaicImgEndX.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.BackColor = System.Drawing.Color.Transparent;
            this.label62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label62.Location = new System.Drawing.Point(791, 408);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(37, 13);
            this.label62.TabIndex = 33;
            this.label62.Text = "Z [µm]";
            this.label62.Visible = false;
            // 
            // numMosaicImgEndY
            // 
            this.numMosaicImgEndY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numMosaicImgEndY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numMosaicImgEndY.DecimalPlaces = 1;
            this.numMosaicImgEndY.ForeColor = System.Drawing.Color.White;
            this.numMosaicImgEndY.Location = new System.Drawing.Point(777, 526);
            this.numMosaicImgEndY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numMosaicImgEndY.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numMosaicImgEndY.Name = "numMosaicImgEndY";
            this.numMosaicImgEndY.Size = new System.Drawing.Size(75, 20);
            this.numMosaicImgEndY.TabIndex = 46;
            this.numMosaicImgEndY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numMosaicImgEndY, "The Y-Position of the lower, right corner of the mosaic area");
            this.numMosaicImgEndY.Visible = false;
            this.numMosaicImgEndY.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // numMosaicImgStartY
            // 
            this.numMosaicImgStartY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numMosaicImgStartY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numMosaicImgStartY.DecimalPlaces = 1;
            this.numMosaicImgStartY.ForeColor = System.Drawing.Color.White;
            this.numMosaicImgStartY.Location = new System.Drawing.Point(777, 476);
            this.numMosaicImgStartY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numMosaicImgStartY.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numMosaicImgStartY.Name = "numMosaicImgStartY";
            this.numMosaicImgStartY.Size = new System.Drawing.Size(75, 20);
            this.numMosaicImgStartY.TabIndex = 42;
            this.numMosaicImgStartY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numMosaicImgStartY, "The Y-Position of the upper, left corner of the mosaic area");
            this.numMosaicImgStartY.Visible = false;
            this.numMosaicImgStartY.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // numMosaicImgStartX
            // 
            this.numMosaicImgStartX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numMosaicImgStartX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numMosaicImgStartX.DecimalPlaces = 1;
            this.numMosaicImgStartX.ForeColor = System.Drawing.Color.White;
            this.numMosaicImgStartX.Location = new System.Drawing.Point(696, 476);
            this.numMosaicImgStartX.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numMosaicImgStartX.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numMosaicImgStartX.Name = "numMosaicImgStartX";
            this.numMosaicImgStartX.Size = new System.Drawing.Size(75, 20);
            this.numMosaicImgStartX.TabIndex = 41;
            this.numMosaicImgStartX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numMosaicImgStartX, "The X-Position of the upper, left corner of the mosaic area");
            this.numMosaicImgStartX.Visible = false;
            this.numMosaicImgStartX.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.BackColor = System.Drawing.Color.Transparent;
            this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label82.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label82.Location = new System.Drawing.Point(707, 455);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(42, 13);
            this.label82.TabIndex = 39;
            this.label82.Text = "Xs [µm]";
            this.label82.Visible = false;
            // 
            // labelMosaicCalibrationStartPoint
            // 
            this.labelMosaicCalibrationStartPoint.BackColor = System.Drawing.Color.Transparent;
            this.labelMosaicCalibrationStartPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMosaicCalibrationStartPoint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.labelMosaicCalibrationStartPoint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMosaicCalibrationStartPoint.Location = new System.Drawing.Point(559, 452);
            this.labelMosaicCalibrationStartPoint.Name = "labelMosaicCalibrationStartPoint";
            this.labelMosaicCalibrationStartPoint.Size = new System.Drawing.Size(136, 18);
            this.labelMosaicCalibrationStartPoint.TabIndex = 38;
            this.labelMosaicCalibrationStartPoint.Text = "Mosaic Start Point";
            this.labelMosaicCalibrationStartPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMosaicCalibrationStartPoint.Visible = false;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.BackColor = System.Drawing.Color.Transparent;
            this.label84.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label84.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label84.Location = new System.Drawing.Point(788, 455);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(42, 13);
            this.label84.TabIndex = 40;
            this.label84.Text = "Ys [µm]";
            this.label84.Visible = false;
            // 
            // btnSetAutofocusPoint
            // 
            this.btnSetAutofocusPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetAutofocusPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetAutofocusPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnSetAutofocusPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnSetAutofocusPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnSetAutofocusPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_WHITE_TO_TRANSPARENT;
            this.btnSetAutofocusPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetAutofocusPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetAutofocusPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetAutofocusPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetAutofocusPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetAutofocusPoint.ButtonImageOff = null;
            this.btnSetAutofocusPoint.ButtonImageOn = null;
            this.btnSetAutofocusPoint.ButtonOn = false;
            this.btnSetAutofocusPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_CIRCLE;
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
            this.btnSetAutofocusPoint.Location = new System.Drawing.Point(71, 98);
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
            this.toolTip.SetToolTip(this.tabPage11, "To edit, please disable the \"live image job\" check box (located in the upper, ri" +
                    "ght corner)!");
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
            this.label58.Location = new System.Drawing.Point(22, 31);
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
            this.numAFOffset.Location = new System.Drawing.Point(133, 106);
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
            this.numAFPointDesity.Location = new System.Drawing.Point(181, 59);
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
            this.toolTip.SetToolTip(this.numAFPointDesity, "The density of the autofocus measurement points in the scan matrix. 2 = every sec" +
                    "ond scan field will auto focussed");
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
            this.numAFScanRange.Location = new System.Drawing.Point(181, 11);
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
            this.numAFCountSlices.Location = new System.Drawing.Point(181, 35);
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
            this.btnTestAutoFocus.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLOR_WHITE_TO_TRANSPARENT;
            this.btnTestAutoFocus.ButtonColorDown = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ButtonColorUp = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnTestAutoFocus.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnTestAutoFocus.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnTestAutoFocus.ButtonImageOff = null;
            this.btnTestAutoFocus.ButtonImageOn = null;
            this.btnTestAutoFocus.ButtonOn = false;
            this.btnTestAutoFocus.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_CIRCLE;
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
            this.btnTestAutoFocus.Location = new System.Drawing.Point(68, 98);
            this.btnTestAutoFocus.Name = "btnTestAutoFocus";
            this.btnTestAutoFocus.SetParent = this.tabPage12;
            this.btnTestAutoFocus.ShadowColor = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ShadowThickness = 3;
            this.btnTestAutoFocus.Size = new System.Drawing.Size(128, 28);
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
            this.tabPage12.Controls.Add(this.label54);
            this.tabPage12.Controls.Add(this.lbldz);
        }

        #endregion Methods

    }
}
