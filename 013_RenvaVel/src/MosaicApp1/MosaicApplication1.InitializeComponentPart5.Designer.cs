namespace RenvaVel.MosaicApp1
{
    partial class MosaicApplication1
    {
        private void InitializeComponentPart5()
        {
            this.btnLearnCurrentXYZ.EnableImage = false;
            this.btnLearnCurrentXYZ.EnableShadow = true;
            this.btnLearnCurrentXYZ.EnableText = true;
            this.btnLearnCurrentXYZ.ImageCentered = true;
            this.btnLearnCurrentXYZ.ImageOffsetX = -1;
            this.btnLearnCurrentXYZ.Location = new System.Drawing.Point(8, 85);
            this.btnLearnCurrentXYZ.Name = "btnLearnCurrentXYZ";
            this.btnLearnCurrentXYZ.SetParent = ((System.Windows.Forms.Control)(this.roundPanel1));
            this.btnLearnCurrentXYZ.ShadowColor = System.Drawing.Color.Black;
            this.btnLearnCurrentXYZ.ShadowThickness = 3;
            this.btnLearnCurrentXYZ.Size = new System.Drawing.Size(63, 28);
            this.btnLearnCurrentXYZ.TabIndex = 17;
            this.btnLearnCurrentXYZ.TextColorDown = System.Drawing.Color.White;
            this.btnLearnCurrentXYZ.TextColorUp = System.Drawing.Color.White;
            this.btnLearnCurrentXYZ.TextDown = "Learn";
            this.btnLearnCurrentXYZ.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLearnCurrentXYZ.TextOffsetX = 4;
            this.btnLearnCurrentXYZ.TextUp = "Learn";
            this.toolTip.SetToolTip(this.btnLearnCurrentXYZ, "Will replace the current x,y,z position of the stage and selected z-drive");
            this.btnLearnCurrentXYZ.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLearnCurrentXYZ.Click += new System.EventHandler(this.OnManualZAdjustment);
            // 
            // btnSetZCurrentToAll
            // 
            this.btnSetZCurrentToAll.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetZCurrentToAll.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetZCurrentToAll.BackColor = System.Drawing.Color.Transparent;
            this.btnSetZCurrentToAll.BorderColorDown = System.Drawing.Color.White;
            this.btnSetZCurrentToAll.BorderColorUp = System.Drawing.Color.White;
            this.btnSetZCurrentToAll.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnSetZCurrentToAll.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetZCurrentToAll.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetZCurrentToAll.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetZCurrentToAll.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetZCurrentToAll.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetZCurrentToAll.ButtonImageOff = null;
            this.btnSetZCurrentToAll.ButtonImageOn = null;
            this.btnSetZCurrentToAll.ButtonOn = false;
            this.btnSetZCurrentToAll.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_GUI_ROUND;
            this.btnSetZCurrentToAll.ButtonToggleMode = false;
            this.btnSetZCurrentToAll.CornerRadius = 3;
            this.btnSetZCurrentToAll.CornerRadiusLowerLeft = 11;
            this.btnSetZCurrentToAll.CornerRadiusLowerRight = 11;
            this.btnSetZCurrentToAll.CornerRadiusUpperLeft = 11;
            this.btnSetZCurrentToAll.CornerRadiusUpperRight = 11;
            this.btnSetZCurrentToAll.DrawIndividualCorners = false;
            this.btnSetZCurrentToAll.EnableImage = false;
            this.btnSetZCurrentToAll.EnableShadow = true;
            this.btnSetZCurrentToAll.EnableText = true;
            this.btnSetZCurrentToAll.ImageCentered = true;
            this.btnSetZCurrentToAll.ImageOffsetX = -1;
            this.btnSetZCurrentToAll.Location = new System.Drawing.Point(106, 30);
            this.btnSetZCurrentToAll.Name = "btnSetZCurrentToAll";
            this.btnSetZCurrentToAll.SetParent = ((System.Windows.Forms.Control)(this.roundPanel1));
            this.btnSetZCurrentToAll.ShadowColor = System.Drawing.Color.Black;
            this.btnSetZCurrentToAll.ShadowThickness = 3;
            this.btnSetZCurrentToAll.Size = new System.Drawing.Size(100, 28);
            this.btnSetZCurrentToAll.TabIndex = 17;
            this.btnSetZCurrentToAll.TextColorDown = System.Drawing.Color.White;
            this.btnSetZCurrentToAll.TextColorUp = System.Drawing.Color.White;
            this.btnSetZCurrentToAll.TextDown = "Set z to all fields";
            this.btnSetZCurrentToAll.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetZCurrentToAll.TextOffsetX = 1;
            this.btnSetZCurrentToAll.TextUp = "Set z to all fields";
            this.toolTip.SetToolTip(this.btnSetZCurrentToAll, "Will set the current adjusted or selected z-position to all(!) scan fields of all" +
                    "(!) wells");
            this.btnSetZCurrentToAll.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSetZCurrentToAll.Click += new System.EventHandler(this.OnManualZAdjustment);
            // 
            // btnSetAllZZero
            // 
            this.btnSetAllZZero.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetAllZZero.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetAllZZero.BackColor = System.Drawing.Color.Transparent;
            this.btnSetAllZZero.BorderColorDown = System.Drawing.Color.White;
            this.btnSetAllZZero.BorderColorUp = System.Drawing.Color.White;
            this.btnSetAllZZero.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnSetAllZZero.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetAllZZero.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetAllZZero.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetAllZZero.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSetAllZZero.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSetAllZZero.ButtonImageOff = null;
            this.btnSetAllZZero.ButtonImageOn = null;
            this.btnSetAllZZero.ButtonOn = false;
            this.btnSetAllZZero.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_GUI_ROUND;
            this.btnSetAllZZero.ButtonToggleMode = false;
            this.btnSetAllZZero.CornerRadius = 3;
            this.btnSetAllZZero.CornerRadiusLowerLeft = 11;
            this.btnSetAllZZero.CornerRadiusLowerRight = 11;
            this.btnSetAllZZero.CornerRadiusUpperLeft = 11;
            this.btnSetAllZZero.CornerRadiusUpperRight = 11;
            this.btnSetAllZZero.DrawIndividualCorners = false;
            this.btnSetAllZZero.EnableImage = false;
            this.btnSetAllZZero.EnableShadow = true;
            this.btnSetAllZZero.EnableText = true;
            this.btnSetAllZZero.ImageCentered = true;
            this.btnSetAllZZero.ImageOffsetX = -1;
            this.btnSetAllZZero.Location = new System.Drawing.Point(6, 30);
            this.btnSetAllZZero.Name = "btnSetAllZZero";
            this.btnSetAllZZero.SetParent = ((System.Windows.Forms.Control)(this.roundPanel1));
            this.btnSetAllZZero.ShadowColor = System.Drawing.Color.Black;
            this.btnSetAllZZero.ShadowThickness = 3;
            this.btnSetAllZZero.Size = new System.Drawing.Size(100, 28);
            this.btnSetAllZZero.TabIndex = 17;
            this.btnSetAllZZero.TextColorDown = System.Drawing.Color.White;
            this.btnSetAllZZero.TextColorUp = System.Drawing.Color.White;
            this.btnSetAllZZero.TextDown = "Set all  z = 0 µm ";
            this.btnSetAllZZero.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetAllZZero.TextOffsetX = 1;
            this.btnSetAllZZero.TextUp = "Set all  z = 0 µm ";
            this.toolTip.SetToolTip(this.btnSetAllZZero, "Will set the z-position of all(!) scan fields of all(!) wells to be 0.0 µm");
            this.btnSetAllZZero.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSetAllZZero.Click += new System.EventHandler(this.OnManualZAdjustment);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label45.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label45.Location = new System.Drawing.Point(8, 8);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(137, 13);
            this.label45.TabIndex = 27;
            this.label45.Text = "Manual Position Adjustment";
            // 
            // chkPumpEnabled
            // 
            this.chkPumpEnabled.AutoSize = true;
            this.chkPumpEnabled.BackColor = System.Drawing.Color.Transparent;
            this.chkPumpEnabled.ForeColor = System.Drawing.Color.Black;
            this.chkPumpEnabled.Location = new System.Drawing.Point(21, 6);
            this.chkPumpEnabled.Name = "chkPumpEnabled";
            this.chkPumpEnabled.Size = new System.Drawing.Size(53, 17);
            this.chkPumpEnabled.TabIndex = 77;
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
            this.chkCAMEnabled.TabIndex = 70;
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
            this.chkDzOffset.Location = new System.Drawing.Point(150, 52);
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
            this.chkAutoStartAfterAF.Location = new System.Drawing.Point(150, 29);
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
            this.chkEnableDriftCompensation.Location = new System.Drawing.Point(21, 52);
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
            this.chkShowFocusMap.Location = new System.Drawing.Point(150, 6);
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
            this.btnLearnStartPtXY2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnLearnStartPtXY2.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnStartPtXY2.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnStartPtXY2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnStartPtXY2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLearnStartPtXY2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLearnStartPtXY2.ButtonImageOff = null;
            this.btnLearnStartPtXY2.ButtonImageOn = null;
            this.btnLearnStartPtXY2.ButtonOn = false;
            this.btnLearnStartPtXY2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_GUI_LEFTROUND;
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
            this.btnLearnStartPtXY2.SetParent = ((System.Windows.Forms.Control)(this.roundPanel15));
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
            this.toolTip.SetToolTip(this.btnLearnStartPtXY2, "The current stage position will used for the first, upper, left scan field as sta" +
                    "rt position for the scan matrix");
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
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label52.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label52.Location = new System.Drawing.Point(7, 9);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(91, 13);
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
            this.btnMoveToStartPtXY2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnMoveToStartPtXY2.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToStartPtXY2.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToStartPtXY2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToStartPtXY2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnMoveToStartPtXY2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnMoveToStartPtXY2.ButtonImageOff = null;
            this.btnMoveToStartPtXY2.ButtonImageOn = null;
            this.btnMoveToStartPtXY2.ButtonOn = false;
            this.btnMoveToStartPtXY2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_GUI_RIGHTROUND;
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
            this.btnMoveToStartPtXY2.SetParent = ((System.Windows.Forms.Control)(this.roundPanel15));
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
            // monitor
            // 
            this.monitor.ActivateDataExporter = false;
            this.monitor.ActivateDeleteAfterExport = false;
            this.monitor.ActivateExperimentCascade = false;
            this.monitor.ActivateMatrixRotation = false;
            this.monitor.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.monitor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.monitor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.monitor.CAMLevel = EvvaTra.Monitor.CAMLEVEL.LOW;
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
            this.monitor.DescriptionEstimatedRunTime = "Estimated Run Time";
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
            this.monitor.LoopStatusBarMaximum = (double)1;
            this.monitor.LoopStatusBarMinimum = (double)0;
            this.monitor.LoopStatusBarShowPercent = false;
            this.monitor.LoopStatusBarStatusText = "Loop";
            this.monitor.LoopStatusBarText = "Loop 0 of 1";
            this.monitor.LoopStatusBarTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.monitor.LoopStatusBarValue = (double)0;
            this.monitor.LoopStatusBarValueUnits = "";
            this.monitor.MonitorUpdateEnabled = true;
            this.monitor.Name = "monitor";
            this.monitor.Size = new System.Drawing.Size(280, 376);
            this.monitor.TabIndex = 61;
            this.monitor.Title = "Monitor";
            this.monitor.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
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
            this.monitor.ValueTotalCountOfImages = "0 / 0";
            this.monitor.ValueTotalRunTime = "00d 00h 00m 00s";
            this.monitor.WholeStatusBarMaximum = 1;
            this.monitor.WholeStatusBarMinimum = 0;
            this.monitor.WholeStatusBarShowPercent = true;
            this.monitor.WholeStatusBarStatusText = "Value";
            this.monitor.WholeStatusBarText = "0,0 % ";
            this.monitor.WholeStatusBarTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.monitor.WholeStatusBarValue = 0;
            this.monitor.WholeStatusBarValueUnits = "";
            // 
            // btnDeleteJobsFromSelection
            // 
            this.btnDeleteJobsFromSelection.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnDeleteJobsFromSelection.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnDeleteJobsFromSelection.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteJobsFromSelection.BorderColorDown = System.Drawing.Color.White;
            this.btnDeleteJobsFromSelection.BorderColorUp = System.Drawing.Color.White;
            this.btnDeleteJobsFromSelection.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnDeleteJobsFromSelection.ButtonColorDown = System.Drawing.Color.Black;
            this.btnDeleteJobsFromSelection.ButtonColorUp = System.Drawing.Color.Black;
            this.btnDeleteJobsFromSelection.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnDeleteJobsFromSelection.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnDeleteJobsFromSelection.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnDeleteJobsFromSelection.ButtonImageOff = null;
            this.btnDeleteJobsFromSelection.ButtonImageOn = null;
            this.btnDeleteJobsFromSelection.ButtonOn = false;
            this.btnDeleteJobsFromSelection.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_GUI_ROUND;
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
            this.btnDeleteJobsFromSelection.SetParent = ((System.Windows.Forms.Control)(this.roundPanel12));
            this.btnDeleteJobsFromSelection.ShadowColor = System.Drawing.Color.Black;
            this.btnDeleteJobsFromSelection.ShadowThickness = 3;
            this.btnDeleteJobsFromSelection.Size = new System.Drawing.Size(116, 28);
            this.btnDeleteJobsFromSelection.TabIndex = 17;
            this.btnDeleteJobsFromSelection.TextColorDown = System.Drawing.Color.White;
            this.btnDeleteJobsFromSelection.TextColorUp = System.Drawing.Color.White;
            this.btnDeleteJobsFromSelection.TextDown = "Delete Selection";
            this.btnDeleteJobsFromSelection.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteJobsFromSelection.TextOffsetX = 2;
            this.btnDeleteJobsFromSelection.TextUp = "Delete Selection";
            this.toolTip.SetToolTip(this.btnDeleteJobsFromSelection, "Delete the Jobs assigned to the current selected scan fields");
            this.btnDeleteJobsFromSelection.TransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteJobsFromSelection.Click += new System.EventHandler(this.OnDeleteSelection);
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
            this.roundPanel12.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel12.ShadowThickness = 3;
            this.roundPanel12.Size = new System.Drawing.Size(300, 176);
            this.roundPanel12.TabIndex = 60;
            // 
            // jobListBox
            // 
            this.jobListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.jobListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jobListBox.ForeColor = System.Drawing.Color.White;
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
            this.toolTip.SetToolTip(this.jobListBox, "This is the list of thought Scan Jobs and Scan Patterns possible to use for this" +
                    " experiment");
            this.jobListBox.SelectedIndexChanged += new System.EventHandler(this.OnJobSelected);
            // 
            // btnAssignScanJob
            // 
            this.btnAssignScanJob.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnAssignScanJob.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnAssignScanJob.BackColor = System.Drawing.Color.Transparent;
            this.btnAssignScanJob.BorderColorDown = System.Drawing.Color.White;
            this.btnAssignScanJob.BorderColorUp = System.Drawing.Color.White;
            this.btnAssignScanJob.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnAssignScanJob.ButtonColorDown = System.Drawing.Color.Black;
            this.btnAssignScanJob.ButtonColorUp = System.Drawing.Color.Black;
            this.btnAssignScanJob.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnAssignScanJob.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnAssignScanJob.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnAssignScanJob.ButtonImageOff = null;
            this.btnAssignScanJob.ButtonImageOn = null;
            this.btnAssignScanJob.ButtonOn = false;
            this.btnAssignScanJob.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_GUI_ROUND;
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
            this.btnAssignScanJob.SetParent = ((System.Windows.Forms.Control)(this.roundPanel12));
            this.btnAssignScanJob.ShadowColor = System.Drawing.Color.Black;
            this.btnAssignScanJob.ShadowThickness = 3;
            this.btnAssignScanJob.Size = new System.Drawing.Size(130, 28);
            this.btnAssignScanJob.TabIndex = 17;
            this.btnAssignScanJob.TextColorDown = System.Drawing.Color.White;
            this.btnAssignScanJob.TextColorUp = System.Drawing.Color.White;
            this.btnAssignScanJob.TextDown = "Assign Scan Job";
            this.btnAssignScanJob.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAssignScanJob.TextOffsetX = 2;
            this.btnAssignScanJob.TextUp = "Assign Scan Job";
            this.toolTip.SetToolTip(this.btnAssignScanJob, "Assign the current selected Job to the currend selected scan fields");
            this.btnAssignScanJob.TransparentColor = System.Drawing.Color.Magenta;
            this.btnAssignScanJob.Click += new System.EventHandler(this.OnAssignScanJob);
            // 
            // btnSaveScreenShot
            // 
            this.btnSaveScreenShot.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSaveScreenShot.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSaveScreenShot.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveScreenShot.BorderColorDown = System.Drawing.Color.White;
            this.btnSaveScreenShot.BorderColorUp = System.Drawing.Color.White;
            this.btnSaveScreenShot.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnSaveScreenShot.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSaveScreenShot.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSaveScreenShot.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnSaveScreenShot.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSaveScreenShot.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSaveScreenShot.ButtonImageOff = global::RenvaVel.Properties.Resources._253_Tube_Camera_BG2;
            this.btnSaveScreenShot.ButtonImageOn = global::RenvaVel.Properties.Resources._253_Tube_Camera_BG2;
            this.btnSaveScreenShot.ButtonOn = false;
            this.btnSaveScreenShot.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_GUI_FULLROUND;
            this.btnSaveScreenShot.ButtonToggleMode = false;
            this.btnSaveScreenShot.DrawIndividualCorners = false;
            this.btnSaveScreenShot.EnableImage = true;
            this.btnSaveScreenShot.EnableShadow = true;
            this.btnSaveScreenShot.EnableText = false;
            this.btnSaveScreenShot.ImageCentered = true;
            this.btnSaveScreenShot.ImageOffsetX = -1;
            this.btnSaveScreenShot.Location = new System.Drawing.Point(128, 35);
            this.btnSaveScreenShot.Name = "btnSaveScreenShot";
            this.btnSaveScreenShot.SetParent = ((System.Windows.Forms.Control)(this.roundPanel11));
            this.btnSaveScreenShot.ShadowColor = System.Drawing.Color.Black;
            this.btnSaveScreenShot.ShadowThickness = 3;
            this.btnSaveScreenShot.Size = new System.Drawing.Size(52, 52);
            this.btnSaveScreenShot.TabIndex = 18;
            this.btnSaveScreenShot.TextColorDown = System.Drawing.Color.White;
            this.btnSaveScreenShot.TextColorUp = System.Drawing.Color.White;
            this.btnSaveScreenShot.TextDown = "Button On";
            this.btnSaveScreenShot.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnSaveScreenShot.TextOffsetX = 0;
            this.btnSaveScreenShot.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnSaveScreenShot, "Will make a screen shot of the current scanning template for documentation");
            this.btnSaveScreenShot.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveScreenShot.Click += new System.EventHandler(this.OnLoadSaveClick);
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
            this.roundPanel11.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel11.ShadowThickness = 3;
            this.roundPanel11.Size = new System.Drawing.Size(302, 100);
            this.roundPanel11.TabIndex = 59;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.btnLoadTemplate.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLoadTemplate.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLoadTemplate.BackColor = System.Drawing.Color.Transparent;
            this.btnLoadTemplate.BorderColorDown = System.Drawing.Color.White;
            this.btnLoadTemplate.BorderColorUp = System.Drawing.Color.White;
            this.btnLoadTemplate.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnLoadTemplate.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLoadTemplate.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLoadTemplate.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLoadTemplate.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLoadTemplate.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLoadTemplate.ButtonImageOff = global::RenvaVel.Properties.Resources.RenvaVel_18;
            this.btnLoadTemplate.ButtonImageOn = global::RenvaVel.Properties.Resources.RenvaVel_18;
            this.btnLoadTemplate.ButtonOn = false;
            this.btnLoadTemplate.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_GUI_FULLROUND;
            this.btnLoadTemplate.ButtonToggleMode = false;
            this.btnLoadTemplate.DrawIndividualCorners = false;
            this.btnLoadTemplate.EnableImage = true;
            this.btnLoadTemplate.EnableShadow = true;
            this.btnLoadTemplate.EnableText = false;
            this.btnLoadTemplate.ImageCentered = true;
            this.btnLoadTemplate.ImageOffsetX = -1;
            this.btnLoadTemplate.Location = new System.Drawing.Point(76, 35);
            this.btnLoadTemplate.Name = "btnLoadTemplate";
            this.btnLoadTemplate.SetParent = ((System.Windows.Forms.Control)(this.roundPanel11));
            this.btnLoadTemplate.ShadowColor = System.Drawing.Color.Black;
            this.btnLoadTemplate.ShadowThickness = 3;
            this.btnLoadTemplate.Size = new System.Drawing.Size(52, 52);
            this.btnLoadTemplate.TabIndex = 12;
            this.btnLoadTemplate.TextColorDown = System.Drawing.Color.White;
            this.btnLoadTemplate.TextColorUp = System.Drawing.Color.White;
            this.btnLoadTemplate.TextDown = "Button On";
            this.btnLoadTemplate.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLoadTemplate.TextOffsetX = 0;
            this.btnLoadTemplate.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnLoadTemplate, "Will load an existing scanning template");
            this.btnLoadTemplate.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLoadTemplate.Click += new System.EventHandler(this.OnLoadSaveClick);
            // 
            // btnPrintTemplate
            // 
            this.btnPrintTemplate.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnPrintTemplate.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnPrintTemplate.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintTemplate.BorderColorDown = System.Drawing.Color.White;
            this.btnPrintTemplate.BorderColorUp = System.Drawing.Color.White;
            this.btnPrintTemplate.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnPrintTemplate.ButtonColorDown = System.Drawing.Color.Black;
            this.btnPrintTemplate.ButtonColorUp = System.Drawing.Color.Black;
            this.btnPrintTemplate.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnPrintTemplate.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnPrintTemplate.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnPrintTemplate.ButtonImageOff = global::RenvaVel.Properties.Resources.RenvaVel_19;
            this.btnPrintTemplate.ButtonImageOn = global::RenvaVel.Properties.Resources.RenvaVel_19;
            this.btnPrintTemplate.ButtonOn = false;
            this.btnPrintTemplate.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_GUI_RIGHTROUND;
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
            this.btnPrintTemplate.SetParent = ((System.Windows.Forms.Control)(this.roundPanel11));
            this.btnPrintTemplate.ShadowColor = System.Drawing.Color.Black;
            this.btnPrintTemplate.ShadowThickness = 3;
            this.btnPrintTemplate.Size = new System.Drawing.Size(52, 52);
            this.btnPrintTemplate.TabIndex = 16;
            this.btnPrintTemplate.TextColorDown = System.Drawing.Color.White;
            this.btnPrintTemplate.TextColorUp = System.Drawing.Color.White;
            this.btnPrintTemplate.TextDown = "Button On";
            this.btnPrintTemplate.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnPrintTemplate.TextOffsetX = 0;
            this.btnPrintTemplate.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnPrintTemplate, "Will print the current scanning template for documentation");
            this.btnPrintTemplate.TransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintTemplate.Click += new System.EventHandler(this.OnLoadSaveClick);
            // 
            // btnEnableAF
            // 
            this.btnEnableAF.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnEnableAF.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnEnableAF.BackColor = System.Drawing.Color.Transparent;
            this.btnEnableAF.BorderColorDown = System.Drawing.Color.White;
            this.btnEnableAF.BorderColorUp = System.Drawing.Color.White;
            this.btnEnableAF.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnEnableAF.ButtonColorDown = System.Drawing.Color.Black;
            this.btnEnableAF.ButtonColorUp = System.Drawing.Color.Black;
            this.btnEnableAF.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnEnableAF.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnEnableAF.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnEnableAF.ButtonImageOff = global::RenvaVel.Properties.Resources.RenvaVel_22AFOff;
            this.btnEnableAF.ButtonImageOn = global::RenvaVel.Properties.Resources.RenvaVel_22AFOn;
            this.btnEnableAF.ButtonOn = false;
            this.btnEnableAF.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_GUI_FULLROUND;
            this.btnEnableAF.ButtonToggleMode = true;
            this.btnEnableAF.DrawIndividualCorners = false;
            this.btnEnableAF.EnableImage = true;
            this.btnEnableAF.EnableShadow = true;
            this.btnEnableAF.EnableText = false;
            this.btnEnableAF.ImageCentered = true;
            this.btnEnableAF.ImageOffsetX = -1;
            this.btnEnableAF.Location = new System.Drawing.Point(128, 34);
            this.btnEnableAF.Name = "btnEnableAF";
            this.btnEnableAF.SetParent = ((System.Windows.Forms.Control)(this.roundPanel5));
            this.btnEnableAF.ShadowColor = System.Drawing.Color.Black;
            this.btnEnableAF.ShadowThickness = 3;
            this.btnEnableAF.Size = new System.Drawing.Size(52, 52);
            this.btnEnableAF.TabIndex = 18;
            this.btnEnableAF.TextColorDown = System.Drawing.Color.White;
            this.btnEnableAF.TextColorUp = System.Drawing.Color.White;
            this.btnEnableAF.TextDown = "Button On";
            this.btnEnableAF.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnEnableAF.TextOffsetX = 0;
            this.btnEnableAF.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnEnableAF, "Will activate the autofocus measurement point mask");
            this.btnEnableAF.TransparentColor = System.Drawing.Color.Magenta;
            this.btnEnableAF.Click += new System.EventHandler(this.OnDesignMode);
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
            this.roundPanel5.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel5.ShadowThickness = 3;
            this.roundPanel5.Size = new System.Drawing.Size(302, 101);
            this.roundPanel5.TabIndex = 56;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.btnFlipWellText.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnFlipWellText.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnFlipWellText.BackColor = System.Drawing.Color.Transparent;
            this.btnFlipWellText.BorderColorDown = System.Drawing.Color.White;
            this.btnFlipWellText.BorderColorUp = System.Drawing.Color.White;
            this.btnFlipWellText.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnFlipWellText.ButtonColorDown = System.Drawing.Color.Black;
            this.btnFlipWellText.ButtonColorUp = System.Drawing.Color.Black;
            this.btnFlipWellText.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnFlipWellText.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnFlipWellText.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnFlipWellText.ButtonImageOff = global::RenvaVel.Properties.Resources.TextOrientation2;
            this.btnFlipWellText.ButtonImageOn = global::RenvaVel.Properties.Resources.TextOrientation;
            this.btnFlipWellText.ButtonOn = false;
            this.btnFlipWellText.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_GUI_RIGHTROUND;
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
            this.btnFlipWellText.SetParent = ((System.Windows.Forms.Control)(this.roundPanel5));
            this.btnFlipWellText.ShadowColor = System.Drawing.Color.Black;
            this.btnFlipWellText.ShadowThickness = 3;
            this.btnFlipWellText.Size = new System.Drawing.Size(52, 52);
            this.btnFlipWellText.TabIndex = 16;
            this.btnFlipWellText.TextColorDown = System.Drawing.Color.White;
            this.btnFlipWellText.TextColorUp = System.Drawing.Color.White;
            this.btnFlipWellText.TextDown = "Button On";
            this.btnFlipWellText.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnFlipWellText.TextOffsetX = 0;
            this.btnFlipWellText.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnFlipWellText, "Will toggle the well plate description characters and numbers (X Well Description" +
                    " = A,B, C ... or 1, 2 , 3)");
            this.btnFlipWellText.TransparentColor = System.Drawing.Color.Magenta;
            this.btnFlipWellText.Click += new System.EventHandler(this.OnDesignMode);
            // 
            // btnEnableRubberBand
            // 
            this.btnEnableRubberBand.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnEnableRubberBand.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnEnableRubberBand.BackColor = System.Drawing.Color.Transparent;
            this.btnEnableRubberBand.BorderColorDown = System.Drawing.Color.White;
            this.btnEnableRubberBand.BorderColorUp = System.Drawing.Color.White;
            this.btnEnableRubberBand.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnEnableRubberBand.ButtonColorDown = System.Drawing.Color.Black;
            this.btnEnableRubberBand.ButtonColorUp = System.Drawing.Color.Black;
            this.btnEnableRubberBand.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnEnableRubberBand.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnEnableRubberBand.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnEnableRubberBand.ButtonImageOff = global::RenvaVel.Properties.Resources.SelectRange;
            this.btnEnableRubberBand.ButtonImageOn = global::RenvaVel.Properties.Resources.Stage;
            this.btnEnableRubberBand.ButtonOn = false;
            this.btnEnableRubberBand.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.BUTTON_GUI_LEFTROUND;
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
            this.btnEnableRubberBand.SetParent = ((System.Windows.Forms.Control)(this.roundPanel5));
            this.btnEnableRubberBand.ShadowColor = System.Drawing.Color.Black;
            this.btnEnableRubberBand.ShadowThickness = 3;
            this.btnEnableRubberBand.Size = new System.Drawing.Size(52, 52);
            this.btnEnableRubberBand.TabIndex = 13;
            this.btnEnableRubberBand.TextColorDown = System.Drawing.Color.White;
            this.btnEnableRubberBand.TextColorUp = System.Drawing.Color.White;
            this.btnEnableRubberBand.TextDown = "Button On";
            this.btnEnableRubberBand.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnEnableRubberBand.TextOffsetX = 0;
            this.btnEnableRubberBand.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnEnableRubberBand, "Will toggle between the scan field selection mode and the scan field stage mode");
            this.btnEnableRubberBand.TransparentColor = System.Drawing.Color.Magenta;
        }
    }
}
