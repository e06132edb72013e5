using System;
using System.Drawing;
using System.Windows.Forms;
using EvvaTra.Button;






namespace RenvaVel.MosaicApp4
{
    public partial class MosaicApplication4 : UserControl
    {
        private void InitializeComponentPart4()
        {

            //
            // lblStartCoordinateForWell
            //
            this.lblStartCoordinateForWell.TabIndex = 54;
            this.lblStartCoordinateForWell.Text = "For Well [1, 1]";
            this.lblStartCoordinateForWell.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.lblStartCoordinateForWell, "The current well start co-ordinates");
            // 
            // numCurrentZPos
            // 
            this.numCurrentZPos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCurrentZPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCurrentZPos.DecimalPlaces = 1;
            this.numCurrentZPos.ForeColor = System.Drawing.Color.White;
            this.numCurrentZPos.Location = new System.Drawing.Point(202, 141);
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
            this.numCurrentXPos.ForeColor = System.Drawing.Color.White;
            this.numCurrentXPos.Location = new System.Drawing.Point(50, 141);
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
            this.numCurrentYPos.ForeColor = System.Drawing.Color.White;
            this.numCurrentYPos.Location = new System.Drawing.Point(126, 141);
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
            // btnSetMosaicPosition
            // 
            this.btnSetMosaicPosition.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetMosaicPosition.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetMosaicPosition.BackColor = System.Drawing.Color.Transparent;
            this.btnSetMosaicPosition.BorderColorDown = System.Drawing.Color.White;
            this.btnSetMosaicPosition.BorderColorUp = System.Drawing.Color.White;
            this.btnSetMosaicPosition.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_COLOR_ORANGE;
            this.btnSetMosaicPosition.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetMosaicPosition.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetMosaicPosition.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnSetMosaicPosition.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetMosaicPosition.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetMosaicPosition.ButtonImageOff = null;
            this.btnSetMosaicPosition.ButtonImageOn = null;
            this.btnSetMosaicPosition.ButtonOn = false;
            this.btnSetMosaicPosition.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_SHAPE_ROUNDCORNER;
            this.btnSetMosaicPosition.ButtonToggleMode = false;
            this.btnSetMosaicPosition.CornerRadius = 3;
            this.btnSetMosaicPosition.CornerRadiusLowerLeft = 11;
            this.btnSetMosaicPosition.CornerRadiusLowerRight = 11;
            this.btnSetMosaicPosition.CornerRadiusUpperLeft = 11;
            this.btnSetMosaicPosition.CornerRadiusUpperRight = 11;
            this.btnSetMosaicPosition.DrawIndividualCorners = false;
            this.btnSetMosaicPosition.EnableImage = false;
            this.btnSetMosaicPosition.EnableShadow = true;
            this.btnSetMosaicPosition.EnableText = true;
            this.btnSetMosaicPosition.ImageCentered = true;
            this.btnSetMosaicPosition.ImageOffsetX = -1;
            this.btnSetMosaicPosition.Location = new System.Drawing.Point(73, 65);
            this.btnSetMosaicPosition.Name = "btnSetMosaicPosition";
            this.btnSetMosaicPosition.SetParent = this.roundPanel1;
            this.btnSetMosaicPosition.ShadowColor = System.Drawing.Color.Black;
            this.btnSetMosaicPosition.ShadowThickness = 3;
            this.btnSetMosaicPosition.Size = new System.Drawing.Size(159, 28);
            this.btnSetMosaicPosition.TabIndex = 17;
            this.btnSetMosaicPosition.TextColorDown = System.Drawing.Color.White;
            this.btnSetMosaicPosition.TextColorUp = System.Drawing.Color.White;
            this.btnSetMosaicPosition.TextDown = "Set Mosaic Position";
            this.btnSetMosaicPosition.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnSetMosaicPosition.TextOffsetX = 4;
            this.btnSetMosaicPosition.TextUp = "Set Mosaic Position";
            this.toolTip.SetToolTip(this.btnSetMosaicPosition, "Will set the whole mosaic array of the current selected mosaic to the currently se" +
        "lected scan field position");
            this.btnSetMosaicPosition.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSetMosaicPosition.Click += new System.EventHandler(this.OnSetMosaicPosition);
            // 
            // roundPanel1
            // 
            this.roundPanel1.BackColor = System.Drawing.Color.Gray;
            this.roundPanel1.BorderColor = System.Drawing.Color.Black;
            this.roundPanel1.Controls.Add(this.lblStartCoordinateForWell);
            this.roundPanel1.Controls.Add(this.numCurrentZPos);
            this.roundPanel1.Controls.Add(this.numCurrentXPos);
            this.roundPanel1.Controls.Add(this.numCurrentYPos);
            this.roundPanel1.Controls.Add(this.label61);
            this.roundPanel1.Controls.Add(this.label46);
            this.roundPanel1.Controls.Add(this.label50);
            this.roundPanel1.Controls.Add(this.btnSetMosaicPosition);
            this.roundPanel1.Controls.Add(this.label45);
            this.roundPanel1.CornerRadius = 5;
            this.roundPanel1.CornerRadiusLowerLeft = 11;
            this.roundPanel1.CornerRadiusLowerRight = 11;
            this.roundPanel1.CornerRadiusUpperLeft = 11;
            this.roundPanel1.CornerRadiusUpperRight = 11;
            this.roundPanel1.DrawIndividualCorners = false;
            this.roundPanel1.EnableShadow = true;
            this.roundPanel1.Location = new System.Drawing.Point(297, 5);
            this.roundPanel1.Name = "roundPanel1";
            this.roundPanel1.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel1.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel1.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel1.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel1.ShadowThickness = 3;
            this.roundPanel1.Size = new System.Drawing.Size(319, 217);
            this.roundPanel1.TabIndex = 62;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.BackColor = System.Drawing.Color.Transparent;
            this.label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label61.Location = new System.Drawing.Point(212, 125);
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
            this.label46.Location = new System.Drawing.Point(61, 125);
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
            this.label50.Location = new System.Drawing.Point(139, 125);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(37, 13);
            this.label50.TabIndex = 29;
            this.label50.Text = "Y [µm]";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label45.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label45.Location = new System.Drawing.Point(9, 10);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(159, 13);
            this.label45.TabIndex = 27;
            this.label45.Text = "Fine Mosaic Position Adjustment";
            // 
            // chkPumpEnabled
            // 
            this.chkPumpEnabled.AutoSize = true;
            this.chkPumpEnabled.BackColor = System.Drawing.Color.Transparent;
            this.chkPumpEnabled.ForeColor = System.Drawing.Color.Black;
            this.chkPumpEnabled.Location = new System.Drawing.Point(21, 6);
            this.chkPumpEnabled.Name = "chkPumpEnabled";
            this.chkPumpEnabled.Size = new System.Drawing.Size(53, 17);
            this.chkPumpEnabled.TabIndex = 80;
            this.chkPumpEnabled.Text = "Pump";
            this.toolTip.SetToolTip(this.chkPumpEnabled, "Will activate the automatically water refill system");
            this.chkPumpEnabled.UseVisualStyleBackColor = false;
            this.chkPumpEnabled.Click += new System.EventHandler(this.OnSetPump);
            // 
            // chkCAMEnabled
            // 
            this.chkCAMEnabled.AutoSize = true;
            this.chkCAMEnabled.BackColor = System.Drawing.Color.Transparent;
            this.chkCAMEnabled.ForeColor = System.Drawing.Color.Black;
            this.chkCAMEnabled.Location = new System.Drawing.Point(21, 29);
            this.chkCAMEnabled.Name = "chkCAMEnabled";
            this.chkCAMEnabled.Size = new System.Drawing.Size(49, 17);
            this.chkCAMEnabled.TabIndex = 73;
            this.chkCAMEnabled.Text = "CAM";
            this.toolTip.SetToolTip(this.chkCAMEnabled, "Will activate the Computer Aided Microscopy mode");
            this.chkCAMEnabled.UseVisualStyleBackColor = false;
            this.chkCAMEnabled.Click += new System.EventHandler(this.OnSetCAM);
            // 
            // chkDzOffset
            // 
            this.chkDzOffset.AutoSize = true;
            this.chkDzOffset.BackColor = System.Drawing.Color.Transparent;
            this.chkDzOffset.ForeColor = System.Drawing.Color.Black;
            this.chkDzOffset.Location = new System.Drawing.Point(159, 52);
            this.chkDzOffset.Name = "chkDzOffset";
            this.chkDzOffset.Size = new System.Drawing.Size(68, 17);
            this.chkDzOffset.TabIndex = 79;
            this.chkDzOffset.Text = "dz Offset";
            this.toolTip.SetToolTip(this.chkDzOffset, "Will enable a z - offset for the focus map");
            this.chkDzOffset.UseVisualStyleBackColor = false;
            this.chkDzOffset.Click += new System.EventHandler(this.OnAFDZOffset);
            // 
            // chkAutoStartAfterAF
            // 
            this.chkAutoStartAfterAF.AutoSize = true;
            this.chkAutoStartAfterAF.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoStartAfterAF.ForeColor = System.Drawing.Color.Black;
            this.chkAutoStartAfterAF.Location = new System.Drawing.Point(159, 29);
            this.chkAutoStartAfterAF.Name = "chkAutoStartAfterAF";
            this.chkAutoStartAfterAF.Size = new System.Drawing.Size(73, 17);
            this.chkAutoStartAfterAF.TabIndex = 64;
            this.chkAutoStartAfterAF.Text = "Auto Start";
            this.toolTip.SetToolTip(this.chkAutoStartAfterAF, "After scanning the autofocus map the experiment will start automatically");
            this.chkAutoStartAfterAF.UseVisualStyleBackColor = false;
            this.chkAutoStartAfterAF.Click += new System.EventHandler(this.OnAutoStartAfterAF);
            // 
            // chkEnableDriftCompensation
            // 
            this.chkEnableDriftCompensation.AutoSize = true;
            this.chkEnableDriftCompensation.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableDriftCompensation.ForeColor = System.Drawing.Color.Black;
            this.chkEnableDriftCompensation.Location = new System.Drawing.Point(90, 6);
            this.chkEnableDriftCompensation.Name = "chkEnableDriftCompensation";
            this.chkEnableDriftCompensation.Size = new System.Drawing.Size(45, 17);
            this.chkEnableDriftCompensation.TabIndex = 51;
            this.chkEnableDriftCompensation.Text = "Drift";
            this.toolTip.SetToolTip(this.chkEnableDriftCompensation, "Activate the drift compensation to keep the focus map in focus");
            this.chkEnableDriftCompensation.UseVisualStyleBackColor = false;
            this.chkEnableDriftCompensation.Click += new System.EventHandler(this.OnSetDriftCompensation);
            // 
            // chkShowFocusMap
            // 
            this.chkShowFocusMap.AutoSize = true;
            this.chkShowFocusMap.BackColor = System.Drawing.Color.Transparent;
            this.chkShowFocusMap.ForeColor = System.Drawing.Color.Black;
            this.chkShowFocusMap.Location = new System.Drawing.Point(159, 6);
            this.chkShowFocusMap.Name = "chkShowFocusMap";
            this.chkShowFocusMap.Size = new System.Drawing.Size(79, 17);
            this.chkShowFocusMap.TabIndex = 63;
            this.chkShowFocusMap.Text = "Focus Map";
            this.toolTip.SetToolTip(this.chkShowFocusMap, "The different z values found when generating the autofocus map will shown in a he" +
        "atmap");
            this.chkShowFocusMap.UseVisualStyleBackColor = false;
            this.chkShowFocusMap.Click += new System.EventHandler(this.OnShowFocusMap);
            // 
            // numStartPtX2
            // 
            this.numStartPtX2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numStartPtX2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numStartPtX2.DecimalPlaces = 1;
            this.numStartPtX2.ForeColor = System.Drawing.Color.White;
            this.numStartPtX2.Location = new System.Drawing.Point(161, 35);
            this.numStartPtX2.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numStartPtX2.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numStartPtX2.Name = "numStartPtX2";
            this.numStartPtX2.Size = new System.Drawing.Size(73, 20);
            this.numStartPtX2.TabIndex = 25;
            this.numStartPtX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numStartPtX2, "The current X stage co-ordinates of the start position.");
            this.numStartPtX2.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numStartPtY2
            // 
            this.numStartPtY2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numStartPtY2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numStartPtY2.DecimalPlaces = 1;
            this.numStartPtY2.ForeColor = System.Drawing.Color.White;
            this.numStartPtY2.Location = new System.Drawing.Point(237, 35);
            this.numStartPtY2.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numStartPtY2.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numStartPtY2.Name = "numStartPtY2";
            this.numStartPtY2.Size = new System.Drawing.Size(73, 20);
            this.numStartPtY2.TabIndex = 26;
            this.numStartPtY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numStartPtY2, "The current Y stage co-ordinates of the start position.");
            this.numStartPtY2.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // btnLearnStartPtXY2
            // 
            this.btnLearnStartPtXY2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLearnStartPtXY2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLearnStartPtXY2.BackColor = System.Drawing.Color.Transparent;
            this.btnLearnStartPtXY2.BorderColorDown = System.Drawing.Color.White;
            this.btnLearnStartPtXY2.BorderColorUp = System.Drawing.Color.White;
            this.btnLearnStartPtXY2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_COLOR_ORANGE;
            this.btnLearnStartPtXY2.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnStartPtXY2.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnStartPtXY2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnStartPtXY2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLearnStartPtXY2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLearnStartPtXY2.ButtonImageOff = null;
            this.btnLearnStartPtXY2.ButtonImageOn = null;
            this.btnLearnStartPtXY2.ButtonOn = false;
            this.btnLearnStartPtXY2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_SHAPE_ROUNDCORNER_RIGHT;
            this.btnLearnStartPtXY2.ButtonToggleMode = false;
            this.btnLearnStartPtXY2.CornerRadius = 11;
            this.btnLearnStartPtXY2.CornerRadiusLowerLeft = 3;
            this.btnLearnStartPtXY2.CornerRadiusUpperLeft = 3;
            this.btnLearnStartPtXY2.DrawIndividualCorners = true;
            this.btnLearnStartPtXY2.EnableImage = false;
            this.btnLearnStartPtXY2.EnableShadow = true;
            this.btnLearnStartPtXY2.EnableText = true;
            this.btnLearnStartPtXY2.ImageCentered = true;
            this.btnLearnStartPtXY2.ImageOffsetX = -1;
            this.btnLearnStartPtXY2.Location = new System.Drawing.Point(6, 32);
            this.btnLearnStartPtXY2.Name = "btnLearnStartPtXY2";
            this.btnLearnStartPtXY2.SetParent = this.roundPanel15;
            this.btnLearnStartPtXY2.ShadowColor = System.Drawing.Color.Black;
            this.btnLearnStartPtXY2.ShadowThickness = 3;
            this.btnLearnStartPtXY2.Size = new System.Drawing.Size(63, 28);
            this.btnLearnStartPtXY2.TabIndex = 17;
            this.btnLearnStartPtXY2.TextColorDown = System.Drawing.Color.White;
            this.btnLearnStartPtXY2.TextColorUp = System.Drawing.Color.White;
            this.btnLearnStartPtXY2.TextDown = "Learn";
            this.btnLearnStartPtXY2.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLearnStartPtXY2.TextOffsetX = 4;
            this.btnLearnStartPtXY2.TextUp = "Learn";
            this.toolTip.SetToolTip(this.btnLearnStartPtXY2, "The current stage position will used for the first, upper, left scan field as st" +
        "art position for the scan matrix");
            this.btnLearnStartPtXY2.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLearnStartPtXY2.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // roundPanel15
            // 
            this.roundPanel15.BackColor = System.Drawing.Color.Gray;
            this.roundPanel15.BorderColor = System.Drawing.Color.Black;
            this.roundPanel15.Controls.Add(this.numStartPtX2);
            this.roundPanel15.Controls.Add(this.numStartPtY2);
            this.roundPanel15.Controls.Add(this.btnLearnStartPtXY2);
            this.roundPanel15.Controls.Add(this.label51);
            this.roundPanel15.Controls.Add(this.label52);
            this.roundPanel15.Controls.Add(this.label53);
            this.roundPanel15.Controls.Add(this.btnMoveToStartPtXY2);
            this.roundPanel15.CornerRadius = 5;
            this.roundPanel15.CornerRadiusLowerLeft = 11;
            this.roundPanel15.CornerRadiusLowerRight = 11;
            this.roundPanel15.CornerRadiusUpperLeft = 11;
            this.roundPanel15.CornerRadiusUpperRight = 11;
            this.roundPanel15.DrawIndividualCorners = false;
            this.roundPanel15.EnableShadow = true;
            this.roundPanel15.Location = new System.Drawing.Point(296, 5);
            this.roundPanel15.Name = "roundPanel15";
            this.roundPanel15.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel15.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel15.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel15.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel15.ShadowThickness = 3;
            this.roundPanel15.Size = new System.Drawing.Size(320, 75);
            this.roundPanel15.TabIndex = 61;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.BackColor = System.Drawing.Color.Transparent;
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label51.Location = new System.Drawing.Point(171, 19);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(37, 13);
            this.label51.TabIndex = 23;
            this.label51.Text = "X [µm]";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.BackColor = System.Drawing.Color.Transparent;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label52.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label52.Location = new System.Drawing.Point(4, 6);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(109, 13);
            this.label52.TabIndex = 20;
            this.label52.Text = "Start Co-ordinates";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.BackColor = System.Drawing.Color.Transparent;
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label53.Location = new System.Drawing.Point(248, 19);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(37, 13);
            this.label53.TabIndex = 24;
            this.label53.Text = "Y [µm]";
            // 
            // btnMoveToStartPtXY2
            // 
            this.btnMoveToStartPtXY2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnMoveToStartPtXY2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnMoveToStartPtXY2.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToStartPtXY2.BorderColorDown = System.Drawing.Color.White;
            this.btnMoveToStartPtXY2.BorderColorUp = System.Drawing.Color.White;
            this.btnMoveToStartPtXY2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_COLOR_ORANGE;
            this.btnMoveToStartPtXY2.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToStartPtXY2.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToStartPtXY2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToStartPtXY2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnMoveToStartPtXY2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnMoveToStartPtXY2.ButtonImageOff = null;
            this.btnMoveToStartPtXY2.ButtonImageOn = null;
            this.btnMoveToStartPtXY2.ButtonOn = false;
            this.btnMoveToStartPtXY2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_SHAPE_ROUNDCORNER_LEFT;
            this.btnMoveToStartPtXY2.ButtonToggleMode = false;
            this.btnMoveToStartPtXY2.CornerRadius = 11;
            this.btnMoveToStartPtXY2.CornerRadiusLowerRight = 3;
            this.btnMoveToStartPtXY2.CornerRadiusUpperRight = 3;
            this.btnMoveToStartPtXY2.DrawIndividualCorners = true;
            this.btnMoveToStartPtXY2.EnableImage = false;
            this.btnMoveToStartPtXY2.EnableShadow = true;
            this.btnMoveToStartPtXY2.EnableText = true;
            this.btnMoveToStartPtXY2.ImageCentered = true;
            this.btnMoveToStartPtXY2.ImageOffsetX = 0;
            this.btnMoveToStartPtXY2.Location = new System.Drawing.Point(68, 32);
            this.btnMoveToStartPtXY2.Name = "btnMoveToStartPtXY2";
            this.btnMoveToStartPtXY2.SetParent = this.roundPanel15;
            this.btnMoveToStartPtXY2.ShadowColor = System.Drawing.Color.Black;
            this.btnMoveToStartPtXY2.ShadowThickness = 3;
            this.btnMoveToStartPtXY2.Size = new System.Drawing.Size(63, 28);
            this.btnMoveToStartPtXY2.TabIndex = 17;
            this.btnMoveToStartPtXY2.TextColorDown = System.Drawing.Color.White;
            this.btnMoveToStartPtXY2.TextColorUp = System.Drawing.Color.White;
            this.btnMoveToStartPtXY2.TextDown = "Move To";
            this.btnMoveToStartPtXY2.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnMoveToStartPtXY2.TextOffsetX = 2;
            this.btnMoveToStartPtXY2.TextUp = "Move To";
            this.toolTip.SetToolTip(this.btnMoveToStartPtXY2, "The stage will move back to the start position");
            this.btnMoveToStartPtXY2.TransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveToStartPtXY2.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // btnSetAutofocusPoint
            // 
            this.btnSetAutofocusPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetAutofocusPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetAutofocusPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnSetAutofocusPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnSetAutofocusPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnSetAutofocusPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_COLOR_ORANGE;
            this.btnSetAutofocusPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetAutofocusPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetAutofocusPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetAutofocusPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetAutofocusPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetAutofocusPoint.ButtonImageOff = null;
            this.btnSetAutofocusPoint.ButtonImageOn = null;
            this.btnSetAutofocusPoint.ButtonOn = false;
            this.btnSetAutofocusPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_SHAPE_ROUNDCORNER;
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
            this.btnSetAutofocusPoint.Location = new System.Drawing.Point(71, 76);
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
            // 
            // comboBoxAFJob
            // 
            this.comboBoxAFJob.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.comboBoxAFJob.ForeColor = System.Drawing.Color.White;
            this.comboBoxAFJob.FormattingEnabled = true;
            this.comboBoxAFJob.Location = new System.Drawing.Point(120, 15);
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
            this.label58.Location = new System.Drawing.Point(21, 18);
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
        "");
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
            this.btnTestAutoFocus.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_COLOR_ORANGE;
            this.btnTestAutoFocus.ButtonColorDown = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ButtonColorUp = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnTestAutoFocus.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnTestAutoFocus.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnTestAutoFocus.ButtonImageOff = null;
            this.btnTestAutoFocus.ButtonImageOn = null;
            this.btnTestAutoFocus.ButtonOn = false;
            this.btnTestAutoFocus.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_SHAPE_ROUNDCORNER;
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
            this.btnTestAutoFocus.Location = new System.Drawing.Point(67, 104);
            this.btnTestAutoFocus.Name = "btnTestAutoFocus";
            this.btnTestAutoFocus.SetParent = this.tabPage12;
            this.btnTestAutoFocus.ShadowColor = System.Drawing.Color.Black;
            this.btnTestAutoFocus.ShadowThickness = 3;
            this.btnTestAutoFocus.Size = new System.Drawing.Size(130, 28);
            this.btnTestAutoFocus.TabIndex = 17;
            this.btnTestAutoFocus.TextColorDown = System.Drawing.Color.White;
            this.btnTestAutoFocus.TextColorUp = System.Drawing.Color.White;
            this.btnTestAutoFocus.TextDown = "Set AF Point";
            this.btnTestAutoFocus.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnTestAutoFocus.TextOffsetX = 2;
            this.btnTestAutoFocus.TextUp = "Set AF Point";
            this.toolTip.SetToolTip(this.btnTestAutoFocus, "Make a single test of the current autofocus settings on the current stage positi" +
        "on");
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
            this.tabPage12.Controls.Add(this.label56);
            this.tabPage12.Controls.Add(this.label57);
            this.tabPage12.ForeColor = System.Drawing.Color.Black;
            this.tabPage12.Location = new System.Drawing.Point(4, 26);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(264, 141);
            this.tabPage12.TabIndex = 0;
            this.tabPage12.Text = "Search Range";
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
            this.btnSetDriftCompensationPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_COLOR_ORANGE;
            this.btnSetDriftCompensationPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetDriftCompensationPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetDriftCompensationPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetDriftCompensationPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetDriftCompensationPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetDriftCompensationPoint.ButtonImageOff = null;
            this.btnSetDriftCompensationPoint.ButtonImageOn = null;
            this.btnSetDriftCompensationPoint.ButtonOn = false;
            this.btnSetDriftCompensationPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_SHAPE_ROUNDCORNER;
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
            this.tabDrift.Size = new System.Drawing.Size(274, 175);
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
            this.lbldzDrift.Text = "dz = 0.5 µm";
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
            this.label49.Location = new System.Drawing.Point(134, 48);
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
            this.numPumpTime.Location = new System.Drawing.Point(191, 113);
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
            this.btnSetPumpPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.BUTTON_COLOR_ORANGE;
            this.btnSetPumpPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetPumpPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetPumpPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetPumpPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetPumpPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetPumpPoint.ButtonImageOff = null;
            this.btnSetPumpPoint.ButtonImageOn = null;
            this.btnSetPumpPoint.ButtonOn = false;
            this.btnSetPumpPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_SHAPE_ROUNDCORNER;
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
            this.tabPump.Controls.Add(this.numPumpRepeatInterval);
            this.tabPump.Controls.Add(this.numPumpDelay);
            this.tabPump.Controls.Add(this.label69);
            this.tabPump.Controls.Add(this.label55);
            this.tabPump.Controls.Add(this.label59);
            this.tabPump.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.tabPump.Location = new System.Drawing.Point(4, 26);
            this.tabPump.Name = "tabPump";
        }
    }
}
