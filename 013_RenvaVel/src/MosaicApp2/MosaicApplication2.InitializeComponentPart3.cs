/*
 * Sets the layout, look, tooltips and event handlers of the mosaic template, tile and autofocus
 * controls.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


using EvvaTra;
using EvvaTra.Button;


namespace RenvaVel.MosaicApp2
{
	public partial class MosaicApplication2 : System.Windows.Forms.UserControl
	{
		private void InitializeComponentPart3()
		{
			// 
			// numMosaicImgHeight
			// 
			this.numMosaicImgHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numMosaicImgHeight, "The total height of the mosaic area");
            this.numMosaicImgHeight.Value = new System.Decimal(new int[] {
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
			this.labelTotalMosaicSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelTotalMosaicSize.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.labelTotalMosaicSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelTotalMosaicSize.Location = new System.Drawing.Point(186, 166);
			this.labelTotalMosaicSize.Name = "labelTotalMosaicSize";
			this.labelTotalMosaicSize.Size = new System.Drawing.Size(62, 13);
			this.labelTotalMosaicSize.TabIndex = 38;
			this.labelTotalMosaicSize.Text = "Mosaic size";
			// 
			// btnLearnCurrentXYZ2
			// 
			this.btnLearnCurrentXYZ2.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLearnCurrentXYZ2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLearnCurrentXYZ2.BackColor = System.Drawing.Color.Transparent;
			this.btnLearnCurrentXYZ2.BorderColorDown = System.Drawing.Color.White;
			this.btnLearnCurrentXYZ2.BorderColorUp = System.Drawing.Color.White;
			this.btnLearnCurrentXYZ2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
			this.btnLearnCurrentXYZ2.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLearnCurrentXYZ2.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLearnCurrentXYZ2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLearnCurrentXYZ2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnLearnCurrentXYZ2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnLearnCurrentXYZ2.ButtonImageOff = null;
			this.btnLearnCurrentXYZ2.ButtonImageOn = null;
			this.btnLearnCurrentXYZ2.ButtonOn = false;
			this.btnLearnCurrentXYZ2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_RECTANGLE;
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
			this.btnLearnCurrentXYZ2.Location = new System.Drawing.Point(624, 411);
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
			this.scanningTemplatePanel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.scanningTemplatePanel2.BorderColor = System.Drawing.Color.Black;
			this.scanningTemplatePanel2.Controls.Add(this.label41);
			this.scanningTemplatePanel2.Controls.Add(this.numMosaicImgStartX);
			this.scanningTemplatePanel2.Controls.Add(this.btnMoveToMosaicImgEndPoint);
			this.scanningTemplatePanel2.Controls.Add(this.label87);
			this.scanningTemplatePanel2.Controls.Add(this.label83);
			this.scanningTemplatePanel2.Controls.Add(this.labelMosaicCalibrationEndPoint);
			this.scanningTemplatePanel2.Controls.Add(this.numCurrentZPos3);
			this.scanningTemplatePanel2.Controls.Add(this.numMosaicImgEndX);
			this.scanningTemplatePanel2.Controls.Add(this.btnLearnCurrentXYZ2);
			this.scanningTemplatePanel2.Controls.Add(this.label62);
			this.scanningTemplatePanel2.Controls.Add(this.numMosaicImgEndY);
			this.scanningTemplatePanel2.Controls.Add(this.label84);
			this.scanningTemplatePanel2.Controls.Add(this.btnMoveToMosaicImgStartPoint);
			this.scanningTemplatePanel2.Controls.Add(this.label82);
			this.scanningTemplatePanel2.Controls.Add(this.labelMosaicCalibrationStartPoint);
			this.scanningTemplatePanel2.Controls.Add(this.numMosaicImgStartY);
			this.scanningTemplatePanel2.CornerRadius = 11;
			this.scanningTemplatePanel2.CornerRadiusLowerLeft = 11;
			this.scanningTemplatePanel2.CornerRadiusLowerRight = 11;
			this.scanningTemplatePanel2.CornerRadiusUpperLeft = 11;
			this.scanningTemplatePanel2.CornerRadiusUpperRight = 11;
			this.scanningTemplatePanel2.DrawIndividualCorners = false;
			this.scanningTemplatePanel2.EnableShadow = true;
			this.scanningTemplatePanel2.Location = new System.Drawing.Point(7, 5);
			this.scanningTemplatePanel2.Name = "scanningTemplatePanel2";
			this.scanningTemplatePanel2.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.scanningTemplatePanel2.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.scanningTemplatePanel2.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.scanningTemplatePanel2.ShadowColor = System.Drawing.Color.Black;
			this.scanningTemplatePanel2.ShadowThickness = 2;
			this.scanningTemplatePanel2.Size = new System.Drawing.Size(871, 560);
			this.scanningTemplatePanel2.TabIndex = 5;
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.BackColor = System.Drawing.Color.Transparent;
			this.label41.Font = new System.Drawing.Font("Arial", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.label41.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.label41.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label41.Location = new System.Drawing.Point(22, 12);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(179, 16);
			this.label41.TabIndex = 22;
			this.label41.Text = "Mosaic Scanning Template";
			this.label41.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// numMosaicImgStartX
			// 
			this.numMosaicImgStartX.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.numMosaicImgStartX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numMosaicImgStartX.DecimalPlaces = 1;
			this.numMosaicImgStartX.ForeColor = System.Drawing.Color.White;
			this.numMosaicImgStartX.Location = new System.Drawing.Point(698, 468);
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
			// btnMoveToMosaicImgEndPoint
			// 
			this.btnMoveToMosaicImgEndPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnMoveToMosaicImgEndPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnMoveToMosaicImgEndPoint.BackColor = System.Drawing.Color.Transparent;
			this.btnMoveToMosaicImgEndPoint.BorderColorDown = System.Drawing.Color.White;
			this.btnMoveToMosaicImgEndPoint.BorderColorUp = System.Drawing.Color.White;
			this.btnMoveToMosaicImgEndPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
			this.btnMoveToMosaicImgEndPoint.ButtonColorDown = System.Drawing.Color.Black;
			this.btnMoveToMosaicImgEndPoint.ButtonColorUp = System.Drawing.Color.Black;
			this.btnMoveToMosaicImgEndPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnMoveToMosaicImgEndPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnMoveToMosaicImgEndPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnMoveToMosaicImgEndPoint.ButtonImageOff = null;
			this.btnMoveToMosaicImgEndPoint.ButtonImageOn = null;
			this.btnMoveToMosaicImgEndPoint.ButtonOn = false;
			this.btnMoveToMosaicImgEndPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_RECTANGLE_LEFT_SIDE;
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
			this.btnMoveToMosaicImgEndPoint.Location = new System.Drawing.Point(624, 514);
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
			this.label87.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label87.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label87.Location = new System.Drawing.Point(789, 501);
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
			this.label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label83.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label83.Location = new System.Drawing.Point(708, 501);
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
			this.labelMosaicCalibrationEndPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelMosaicCalibrationEndPoint.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.labelMosaicCalibrationEndPoint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelMosaicCalibrationEndPoint.Location = new System.Drawing.Point(562, 498);
			this.labelMosaicCalibrationEndPoint.Name = "labelMosaicCalibrationEndPoint";
			this.labelMosaicCalibrationEndPoint.Size = new System.Drawing.Size(90, 13);
			this.labelMosaicCalibrationEndPoint.TabIndex = 47;
			this.labelMosaicCalibrationEndPoint.Text = "Mosaic End Point";
			this.labelMosaicCalibrationEndPoint.Visible = false;
			// 
			// numMosaicImgEndX
			// 
			this.numMosaicImgEndX.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.numMosaicImgEndX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numMosaicImgEndX.DecimalPlaces = 1;
			this.numMosaicImgEndX.ForeColor = System.Drawing.Color.White;
			this.numMosaicImgEndX.Location = new System.Drawing.Point(698, 518);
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
			this.label62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label62.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label62.Location = new System.Drawing.Point(793, 404);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(37, 13);
			this.label62.TabIndex = 33;
			this.label62.Text = "Z [µm]";
			this.label62.Visible = false;
			// 
			// numMosaicImgEndY
			// 
			this.numMosaicImgEndY.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.numMosaicImgEndY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numMosaicImgEndY.DecimalPlaces = 1;
			this.numMosaicImgEndY.ForeColor = System.Drawing.Color.White;
			this.numMosaicImgEndY.Location = new System.Drawing.Point(779, 518);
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
			// label84
			// 
			this.label84.AutoSize = true;
			this.label84.BackColor = System.Drawing.Color.Transparent;
			this.label84.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label84.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label84.Location = new System.Drawing.Point(789, 451);
			this.label84.Name = "label84";
			this.label84.Size = new System.Drawing.Size(42, 13);
			this.label84.TabIndex = 40;
			this.label84.Text = "Ys [µm]";
			this.label84.Visible = false;
			// 
			// btnMoveToMosaicImgStartPoint
			// 
			this.btnMoveToMosaicImgStartPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnMoveToMosaicImgStartPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnMoveToMosaicImgStartPoint.BackColor = System.Drawing.Color.Transparent;
			this.btnMoveToMosaicImgStartPoint.BorderColorDown = System.Drawing.Color.White;
			this.btnMoveToMosaicImgStartPoint.BorderColorUp = System.Drawing.Color.White;
			this.btnMoveToMosaicImgStartPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
			this.btnMoveToMosaicImgStartPoint.ButtonColorDown = System.Drawing.Color.Black;
			this.btnMoveToMosaicImgStartPoint.ButtonColorUp = System.Drawing.Color.Black;
			this.btnMoveToMosaicImgStartPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnMoveToMosaicImgStartPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnMoveToMosaicImgStartPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnMoveToMosaicImgStartPoint.ButtonImageOff = null;
			this.btnMoveToMosaicImgStartPoint.ButtonImageOn = null;
			this.btnMoveToMosaicImgStartPoint.ButtonOn = false;
			this.btnMoveToMosaicImgStartPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_RECTANGLE_LEFT_SIDE;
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
			this.btnMoveToMosaicImgStartPoint.Location = new System.Drawing.Point(624, 464);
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
            this.toolTip.SetToolTip(this.btnMoveToMosaicImgStartPoint, "The stage will move back to the START(!) position of the mosaic area (upper, left " +
        "corner)");
			this.btnMoveToMosaicImgStartPoint.TransparentColor = System.Drawing.Color.Magenta;
			this.btnMoveToMosaicImgStartPoint.Click += new System.EventHandler(this.OnCalibrationButtonClick);
			// 
			// label82
			// 
			this.label82.AutoSize = true;
			this.label82.BackColor = System.Drawing.Color.Transparent;
			this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label82.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label82.Location = new System.Drawing.Point(708, 451);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(42, 13);
			this.label82.TabIndex = 39;
			this.label82.Text = "Xs [µm]";
			this.label82.Visible = false;
			// 
			// labelMosaicCalibrationStartPoint
			// 
			this.labelMosaicCalibrationStartPoint.BackColor = System.Drawing.Color.Transparent;
			this.labelMosaicCalibrationStartPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelMosaicCalibrationStartPoint.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.labelMosaicCalibrationStartPoint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelMosaicCalibrationStartPoint.Location = new System.Drawing.Point(561, 444);
			this.labelMosaicCalibrationStartPoint.Name = "labelMosaicCalibrationStartPoint";
			this.labelMosaicCalibrationStartPoint.Size = new System.Drawing.Size(136, 18);
			this.labelMosaicCalibrationStartPoint.TabIndex = 38;
			this.labelMosaicCalibrationStartPoint.Text = "Mosaic Start Point";
			this.labelMosaicCalibrationStartPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelMosaicCalibrationStartPoint.Visible = false;
			// 
			// numMosaicImgStartY
			// 
			this.numMosaicImgStartY.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.numMosaicImgStartY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numMosaicImgStartY.DecimalPlaces = 1;
			this.numMosaicImgStartY.ForeColor = System.Drawing.Color.White;
			this.numMosaicImgStartY.Location = new System.Drawing.Point(779, 468);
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
			// btnEnableRubberBand3
			// 
			this.btnEnableRubberBand3.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnEnableRubberBand3.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnEnableRubberBand3.BackColor = System.Drawing.Color.Transparent;
			this.btnEnableRubberBand3.BorderColorDown = System.Drawing.Color.White;
			this.btnEnableRubberBand3.BorderColorUp = System.Drawing.Color.White;
			this.btnEnableRubberBand3.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
			this.btnEnableRubberBand3.ButtonColorDown = System.Drawing.Color.Black;
			this.btnEnableRubberBand3.ButtonColorUp = System.Drawing.Color.Black;
			this.btnEnableRubberBand3.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnEnableRubberBand3.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnEnableRubberBand3.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnEnableRubberBand3.ButtonImageOff = ((System.Drawing.Image)(global::RenvaVel.Properties.Resources.SelectRange));
			this.btnEnableRubberBand3.ButtonImageOn = ((System.Drawing.Image)(global::RenvaVel.Properties.Resources.Stage));
			this.btnEnableRubberBand3.ButtonOn = false;
			this.btnEnableRubberBand3.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_RECTANGLE_RIGHT_SIDE;
			this.btnEnableRubberBand3.ButtonToggleMode = true;
			this.btnEnableRubberBand3.CornerRadius = 11;
			this.btnEnableRubberBand3.CornerRadiusLowerLeft = 3;
			this.btnEnableRubberBand3.CornerRadiusUpperLeft = 3;
			this.btnEnableRubberBand3.DrawIndividualCorners = true;
			this.btnEnableRubberBand3.EnableImage = true;
			this.btnEnableRubberBand3.EnableShadow = true;
			this.btnEnableRubberBand3.EnableText = false;
			this.btnEnableRubberBand3.ImageCentered = true;
			this.btnEnableRubberBand3.ImageOffsetX = -1;
			this.btnEnableRubberBand3.Location = new System.Drawing.Point(362, 132);
			this.btnEnableRubberBand3.Name = "btnEnableRubberBand3";
			this.btnEnableRubberBand3.SetParent = this.roundPanel25;
			this.btnEnableRubberBand3.ShadowColor = System.Drawing.Color.Black;
			this.btnEnableRubberBand3.ShadowThickness = 3;
			this.btnEnableRubberBand3.Size = new System.Drawing.Size(52, 52);
			this.btnEnableRubberBand3.TabIndex = 13;
			this.btnEnableRubberBand3.TextColorDown = System.Drawing.Color.White;
			this.btnEnableRubberBand3.TextColorUp = System.Drawing.Color.White;
			this.btnEnableRubberBand3.TextDown = "Button On";
			this.btnEnableRubberBand3.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnEnableRubberBand3.TextOffsetX = 0;
			this.btnEnableRubberBand3.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnEnableRubberBand3, "Will toggle between the scan field selection mode and the scan field stage mode");
            this.btnEnableRubberBand3.TransparentColor = System.Drawing.Color.Magenta;
			this.btnEnableRubberBand3.Click += new System.EventHandler(this.OnDesignMode);
			// 
			// roundPanel25
			// 
			this.roundPanel25.BackColor = System.Drawing.Color.Gray;
			this.roundPanel25.BorderColor = System.Drawing.Color.Black;
			this.roundPanel25.Controls.Add(this.chkEnablePercent);
			this.roundPanel25.Controls.Add(this.label10);
			this.roundPanel25.Controls.Add(this.btnEnableRubberBand3);
			this.roundPanel25.Controls.Add(this.numTileImgOverlapPercent);
			this.roundPanel25.Controls.Add(this.labelSingleScanImgSize);
			this.roundPanel25.Controls.Add(this.mosImg3);
			this.roundPanel25.Controls.Add(this.labelFlipImage);
			this.roundPanel25.Controls.Add(this.labelGrad);
			this.roundPanel25.Controls.Add(this.chkFlipImage);
			this.roundPanel25.Controls.Add(this.mosImg4);
			this.roundPanel25.Controls.Add(this.mosImg5);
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

            this.roundPanel25.CornerRadius = 5;
            this.roundPanel25.CornerRadiusLowerLeft = 11;
            this.roundPanel25.CornerRadiusLowerRight = 11;
            this.roundPanel25.CornerRadiusUpperLeft = 11;
            this.roundPanel25.CornerRadiusUpperRight = 11;
            this.roundPanel25.DrawIndividualCorners = false;
            this.roundPanel25.EnableShadow = true;
            this.roundPanel25.Location = new System.Drawing.Point(435, 11);
            this.roundPanel25.Name = "roundPanel25";
            this.roundPanel25.PanelColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.roundPanel25.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel25.PanelGradientColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.roundPanel25.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel25.ShadowThickness = 3;
            this.roundPanel25.Size = new System.Drawing.Size(431, 204);
            this.roundPanel25.TabIndex = 64;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Enabled = false;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label10.Location = new System.Drawing.Point(359, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 13);
            this.label10.TabIndex = 55;
            this.label10.Text = "%";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSingleScanImgSize
            // 
            this.labelSingleScanImgSize.BackColor = System.Drawing.Color.Transparent;
            this.labelSingleScanImgSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelSingleScanImgSize.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.labelSingleScanImgSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSingleScanImgSize.Location = new System.Drawing.Point(70, 75);
            this.labelSingleScanImgSize.Name = "labelSingleScanImgSize";
            this.labelSingleScanImgSize.Size = new System.Drawing.Size(125, 13);
            this.labelSingleScanImgSize.TabIndex = 43;
            this.labelSingleScanImgSize.Text = "Single Scan Image Size";
            this.labelSingleScanImgSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mosImg3
            // 
            this.mosImg3.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mosImg3.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mosImg3.BackColor = System.Drawing.Color.Transparent;
            this.mosImg3.BorderColorDown = System.Drawing.Color.White;
            this.mosImg3.BorderColorUp = System.Drawing.Color.White;
            this.mosImg3.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.mosImg3.ButtonColorDown = System.Drawing.Color.Transparent;
            this.mosImg3.ButtonColorUp = System.Drawing.Color.Transparent;
            this.mosImg3.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.mosImg3.ButtonGradientColorDown = System.Drawing.Color.Transparent;
            this.mosImg3.ButtonGradientColorUp = System.Drawing.Color.Transparent;
            this.mosImg3.ButtonImageOff = ((System.Drawing.Image)(global::RenvaVel.Properties.Resources.MosaicFieldRotation3));
            this.mosImg3.ButtonImageOn = ((System.Drawing.Image)(global::RenvaVel.Properties.Resources.MosaicFieldRotation3));
            this.mosImg3.ButtonOn = false;
            this.mosImg3.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_RECTANGLE_RIGHT_SIDE;
            this.mosImg3.ButtonToggleMode = false;
            this.mosImg3.CornerRadius = 11;
            this.mosImg3.CornerRadiusLowerLeft = 11;
            this.mosImg3.CornerRadiusUpperLeft = 11;
            this.mosImg3.DrawIndividualCorners = false;
            this.mosImg3.EnableImage = true;
            this.mosImg3.EnableShadow = false;
            this.mosImg3.EnableText = false;
            this.mosImg3.ImageCentered = true;
            this.mosImg3.ImageOffsetX = -1;
            this.mosImg3.Location = new System.Drawing.Point(4, 108);
            this.mosImg3.Name = "mosImg3";
            this.mosImg3.OutLineThickness = 0.2D;
            this.mosImg3.SetParent = this.roundPanel25;
            this.mosImg3.ShadowColor = System.Drawing.Color.Black;
            this.mosImg3.ShadowThickness = 3;
            this.mosImg3.Size = new System.Drawing.Size(81, 45);
            this.mosImg3.TabIndex = 17;
            this.mosImg3.TextColorDown = System.Drawing.Color.White;
            this.mosImg3.TextColorUp = System.Drawing.Color.White;
            this.mosImg3.TextDown = "Learn";
            this.mosImg3.TextFont = new System.Drawing.Font("Arial", 10F);
            this.mosImg3.TextOffsetX = 4;
            this.mosImg3.TextUp = "Learn";
            this.toolTip.SetToolTip(this.mosImg3, "The lower, right stage position where the mosaic area will END(!)");
            this.mosImg3.TransparentColor = System.Drawing.Color.FromArgb(212, 211, 204);
            // 
            // labelFlipImage
            // 
            this.labelFlipImage.AutoSize = true;
            this.labelFlipImage.BackColor = System.Drawing.Color.Transparent;
            this.labelFlipImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelFlipImage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.labelFlipImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelFlipImage.Location = new System.Drawing.Point(138, 164);
            this.labelFlipImage.Name = "labelFlipImage";
            this.labelFlipImage.Size = new System.Drawing.Size(55, 13);
            this.labelFlipImage.TabIndex = 48;
            this.labelFlipImage.Text = "Flip Image";
            this.labelFlipImage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelGrad
            // 
            this.labelGrad.BackColor = System.Drawing.Color.Transparent;
            this.labelGrad.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelGrad.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.labelGrad.Location = new System.Drawing.Point(274, 116);
            this.labelGrad.Name = "labelGrad";
            this.labelGrad.Size = new System.Drawing.Size(49, 16);
            this.labelGrad.TabIndex = 50;
            this.labelGrad.Text = "°";
            this.labelGrad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mosImg4
            // 
            this.mosImg4.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mosImg4.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mosImg4.BackColor = System.Drawing.Color.Transparent;
            this.mosImg4.BorderColorDown = System.Drawing.Color.White;
            this.mosImg4.BorderColorUp = System.Drawing.Color.White;
            this.mosImg4.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.mosImg4.ButtonColorDown = System.Drawing.Color.Transparent;
            this.mosImg4.ButtonColorUp = System.Drawing.Color.Transparent;
            this.mosImg4.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.mosImg4.ButtonGradientColorDown = System.Drawing.Color.Transparent;
            this.mosImg4.ButtonGradientColorUp = System.Drawing.Color.Transparent;
            this.mosImg4.ButtonImageOff = ((System.Drawing.Image)(global::RenvaVel.Properties.Resources.MosaicFieldSize));
            this.mosImg4.ButtonImageOn = ((System.Drawing.Image)(global::RenvaVel.Properties.Resources.MosaicFieldSize));
            this.mosImg4.ButtonOn = false;
            this.mosImg4.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_RECTANGLE_RIGHT_SIDE;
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
            this.mosImg4.OutLineThickness = 0.2D;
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
            // mosImg5
            // 
            this.mosImg5.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mosImg5.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mosImg5.BackColor = System.Drawing.Color.Transparent;
            this.mosImg5.BorderColorDown = System.Drawing.Color.White;
            this.mosImg5.BorderColorUp = System.Drawing.Color.White;
            this.mosImg5.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.mosImg5.ButtonColorDown = System.Drawing.Color.Transparent;
            this.mosImg5.ButtonColorUp = System.Drawing.Color.Transparent;
            this.mosImg5.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.mosImg5.ButtonGradientColorDown = System.Drawing.Color.Transparent;
            this.mosImg5.ButtonGradientColorUp = System.Drawing.Color.Transparent;
            this.mosImg5.ButtonImageOff = ((System.Drawing.Image)(global::RenvaVel.Properties.Resources.MosaicFlipImage));
            this.mosImg5.ButtonImageOn = null;
            this.mosImg5.ButtonOn = false;
            this.mosImg5.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_RECTANGLE_RIGHT_SIDE;
            this.mosImg5.ButtonToggleMode = false;
            this.mosImg5.CornerRadius = 11;
            this.mosImg5.CornerRadiusLowerLeft = 11;
            this.mosImg5.CornerRadiusUpperLeft = 11;
            this.mosImg5.DrawIndividualCorners = false;
            this.mosImg5.EnableImage = true;
            this.mosImg5.EnableShadow = false;
            this.mosImg5.EnableText = false;
            this.mosImg5.ImageCentered = true;
            this.mosImg5.ImageOffsetX = -1;
            this.mosImg5.Location = new System.Drawing.Point(4, 152);
            this.mosImg5.Name = "mosImg5";
            this.mosImg5.OutLineThickness = 0.2D;
            this.mosImg5.SetParent = this.roundPanel25;
            this.mosImg5.ShadowColor = System.Drawing.Color.Black;
            this.mosImg5.ShadowThickness = 3;
            this.mosImg5.Size = new System.Drawing.Size(81, 45);
            this.mosImg5.TabIndex = 17;
            this.mosImg5.TextColorDown = System.Drawing.Color.White;
            this.mosImg5.TextColorUp = System.Drawing.Color.White;
            this.mosImg5.TextDown = "Learn";
            this.mosImg5.TextFont = new System.Drawing.Font("Arial", 10F);
            this.mosImg5.TextOffsetX = 4;
            this.mosImg5.TextUp = "Learn";
            this.toolTip.SetToolTip(this.mosImg5, "The lower, right stage position where the mosaic area will END(!)");
            this.mosImg5.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // mosImg2
            // 
            this.mosImg2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mosImg2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mosImg2.BackColor = System.Drawing.Color.Transparent;
            this.mosImg2.BorderColorDown = System.Drawing.Color.White;
            this.mosImg2.BorderColorUp = System.Drawing.Color.White;
            this.mosImg2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.mosImg2.ButtonColorDown = System.Drawing.Color.Transparent;
            this.mosImg2.ButtonColorUp = System.Drawing.Color.Transparent;
            this.mosImg2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.mosImg2.ButtonGradientColorDown = System.Drawing.Color.Transparent;
            this.mosImg2.ButtonGradientColorUp = System.Drawing.Color.Transparent;
            this.mosImg2.ButtonImageOff = ((System.Drawing.Image)(global::RenvaVel.Properties.Resources.MosaicOverlap));
            this.mosImg2.ButtonImageOn = ((System.Drawing.Image)(global::RenvaVel.Properties.Resources.MosaicOverlap));
            this.mosImg2.ButtonOn = false;
            this.mosImg2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_RECTANGLE_RIGHT_SIDE;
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
            this.mosImg2.OutLineThickness = 0.2D;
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
            this.labelScanFieldRotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelScanFieldRotation.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.labelScanFieldRotation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelScanFieldRotation.Location = new System.Drawing.Point(70, 120);
            this.labelScanFieldRotation.Name = "labelScanFieldRotation";
            this.labelScanFieldRotation.Size = new System.Drawing.Size(125, 13);
            this.labelScanFieldRotation.TabIndex = 38;
            this.labelScanFieldRotation.Text = "Scan Field Rotation";
            this.labelScanFieldRotation.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label63
            // 
            this.label63.BackColor = System.Drawing.Color.Transparent;
            this.label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label63.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label63.Location = new System.Drawing.Point(199, 57);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(75, 14);
            this.label63.TabIndex = 44;
            this.label63.Text = "Width [µm]";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label64
            // 
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label64.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label64.Location = new System.Drawing.Point(280, 57);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(80, 14);
            this.label64.TabIndex = 45;
            this.label64.Text = "Height [µm]";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label89
            // 
            this.label89.BackColor = System.Drawing.Color.Transparent;
            this.label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label89.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label89.Location = new System.Drawing.Point(209, 8);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(49, 13);
            this.label89.TabIndex = 39;
            this.label89.Text = "dX [µm]";
            this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label90
            // 
            this.label90.BackColor = System.Drawing.Color.Transparent;
            this.label90.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label90.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.label90.Location = new System.Drawing.Point(290, 8);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(48, 13);
            this.label90.TabIndex = 40;
            this.label90.Text = "dY [µm]";
            this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTileImgOverlap
            // 
            this.labelTileImgOverlap.BackColor = System.Drawing.Color.Transparent;
            this.labelTileImgOverlap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelTileImgOverlap.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.labelTileImgOverlap.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTileImgOverlap.Location = new System.Drawing.Point(70, 27);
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
			this.btnSetAutofocusPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
			this.btnSetAutofocusPoint.ButtonColorDown = System.Drawing.Color.Black;
			this.btnSetAutofocusPoint.ButtonColorUp = System.Drawing.Color.Black;
			this.btnSetAutofocusPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnSetAutofocusPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnSetAutofocusPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnSetAutofocusPoint.ButtonImageOff = null;
			this.btnSetAutofocusPoint.ButtonImageOn = null;
			this.btnSetAutofocusPoint.ButtonOn = false;
			this.btnSetAutofocusPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_RECTANGLE;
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
			this.btnSetAutofocusPoint.Location = new System.Drawing.Point(71, 106);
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
			this.tabPage11.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.tabPage11.Controls.Add(this.comboBoxAFJob);
			this.tabPage11.Controls.Add(this.btnSetAutofocusPoint);
			this.tabPage11.Controls.Add(this.label58);
			this.tabPage11.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.tabPage11.Location = new System.Drawing.Point(4, 26);
			this.tabPage11.Name = "tabPage11";
			this.tabPage11.Size = new System.Drawing.Size(264, 134);
            this.tabPage11.TabIndex = 2;
            this.tabPage11.Text = "Settings";
            this.toolTip.SetToolTip(this.tabPage11, "To edit, please disable the \"live image job\" check box (located in the upper, righ" +
        "t corner)!");
            // 
            // comboBoxAFJob
            // 
            this.comboBoxAFJob.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.comboBoxAFJob.ForeColor = System.Drawing.Color.White;
            this.comboBoxAFJob.FormattingEnabled = true;
            this.comboBoxAFJob.Location = new System.Drawing.Point(118, 39);
            this.comboBoxAFJob.Name = "comboBoxAFJob";
            this.comboBoxAFJob.Size = new System.Drawing.Size(123, 21);
            this.comboBoxAFJob.TabIndex = 55;
            this.toolTip.SetToolTip(this.comboBoxAFJob, "This is the list of thought Autofocus Scan Jobs possible to use for this experimen" +
        "t");
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.BackColor = System.Drawing.Color.Transparent;
            this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label58.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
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
            this.numAFOffset.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numAFOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numAFOffset.DecimalPlaces = 1;
            this.numAFOffset.ForeColor = System.Drawing.Color.White;
            this.numAFOffset.Location = new System.Drawing.Point(133, 110);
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
            // numAFPointDesity
            // 
            this.numAFPointDesity.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numAFPointDesity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numAFPointDesity.ForeColor = System.Drawing.Color.White;
            this.numAFPointDesity.Location = new System.Drawing.Point(182, 57);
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
            this.numAFScanRange.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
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
        " (Remark: The maximal range is the half length of the working distance of the sele" +
        "cted objective)");
            this.numAFScanRange.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numAFScanRange.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numAFCountSlices
            // 
            this.numAFCountSlices.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numAFCountSlices.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numAFCountSlices.ForeColor = System.Drawing.Color.White;
            this.numAFCountSlices.Location = new System.Drawing.Point(182, 34);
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
            this.btnTestAutoFocus.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnTestAutoFocus.ButtonColorDown = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ButtonColorUp = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnTestAutoFocus.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
            this.btnTestAutoFocus.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
            this.btnTestAutoFocus.ButtonImageOff = null;
            this.btnTestAutoFocus.ButtonImageOn = null;
            this.btnTestAutoFocus.ButtonOn = false;
		}
}
}
