namespace RenvaVel.MatrixApp2 {
    partial class MatrixApplication2 {
        private void InitializeComponentPart3()
        {
            this.numTimeRepeatH.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            
            // numTotalRunTimeM
            // 
            this.numTotalRunTimeM.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTotalRunTimeM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTotalRunTimeM.ForeColor = System.Drawing.Color.White;
            this.numTotalRunTimeM.Location = new System.Drawing.Point(153, 38);
            this.numTotalRunTimeM.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTotalRunTimeM.Name = "numTotalRunTimeM";
            this.numTotalRunTimeM.Size = new System.Drawing.Size(53, 20);
            this.numTotalRunTimeM.TabIndex = 52;
            this.numTotalRunTimeM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTotalRunTimeM, "The minutes of the whole run time of this experiment");
            this.numTotalRunTimeM.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numTotalRunTimeH
            // 
            this.numTotalRunTimeH.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTotalRunTimeH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTotalRunTimeH.ForeColor = System.Drawing.Color.White;
            this.numTotalRunTimeH.Location = new System.Drawing.Point(81, 38);
            this.numTotalRunTimeH.Maximum = new decimal(new int[] {
            336,
            0,
            0,
            0});
            this.numTotalRunTimeH.Name = "numTotalRunTimeH";
            this.numTotalRunTimeH.Size = new System.Drawing.Size(53, 20);
            this.numTotalRunTimeH.TabIndex = 51;
            this.numTotalRunTimeH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTotalRunTimeH, "The hours of the whole run time of this experiment");
            this.numTotalRunTimeH.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numTimeRepeatS
            // 
            this.numTimeRepeatS.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTimeRepeatS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTimeRepeatS.ForeColor = System.Drawing.Color.White;
            this.numTimeRepeatS.Location = new System.Drawing.Point(227, 64);
            this.numTimeRepeatS.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTimeRepeatS.Name = "numTimeRepeatS";
            this.numTimeRepeatS.Size = new System.Drawing.Size(53, 20);
            this.numTimeRepeatS.TabIndex = 40;
            this.numTimeRepeatS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTimeRepeatS, "The seconds the scan cycles shall repeat");
            this.numTimeRepeatS.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numTimeRepeatS.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numCountLoops
            // 
            this.numCountLoops.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numCountLoops.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCountLoops.ForeColor = System.Drawing.Color.White;
            this.numCountLoops.Location = new System.Drawing.Point(227, 11);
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
            this.toolTip.SetToolTip(this.numCountLoops, "The count of cycles the scan will repeat. A loop value of 10 means the scan will " +
                    "repeated 10 times with the adjusted repeat time");
            this.numCountLoops.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountLoops.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            this.numCountLoops.Click += new System.EventHandler(this.OnLoopCountClick);
            this.numCountLoops.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnLoopCountKeyPress);
            // 
            // numTotalRunTimeS
            // 
            this.numTotalRunTimeS.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTotalRunTimeS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTotalRunTimeS.ForeColor = System.Drawing.Color.White;
            this.numTotalRunTimeS.Location = new System.Drawing.Point(227, 38);
            this.numTotalRunTimeS.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTotalRunTimeS.Name = "numTotalRunTimeS";
            this.numTotalRunTimeS.Size = new System.Drawing.Size(53, 20);
            this.numTotalRunTimeS.TabIndex = 48;
            this.numTotalRunTimeS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTotalRunTimeS, "The seconds of the whole run time of this experiment");
            this.numTotalRunTimeS.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numTotalRunTimeS.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label16.Location = new System.Drawing.Point(3, 6);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(71, 13);
            this.label16.TabIndex = 38;
            this.label16.Text = "Time Settings";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label17.Location = new System.Drawing.Point(153, 13);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 13);
            this.label17.TabIndex = 39;
            this.label17.Text = "Loop Count :";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label64.Location = new System.Drawing.Point(4, 41);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(77, 13);
            this.label64.TabIndex = 49;
            this.label64.Text = "Total run time :";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label18.Location = new System.Drawing.Point(20, 66);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(61, 13);
            this.label18.TabIndex = 42;
            this.label18.Text = "Repeat all :";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.BackColor = System.Drawing.Color.Transparent;
            this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label65.Location = new System.Drawing.Point(280, 40);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(12, 13);
            this.label65.TabIndex = 50;
            this.label65.Text = "s";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label20.Location = new System.Drawing.Point(280, 66);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(12, 13);
            this.label20.TabIndex = 43;
            this.label20.Text = "s";
            // 
            // roundPanel4
            // 
            this.roundPanel4.BackColor = System.Drawing.Color.Gray;
            this.roundPanel4.BorderColor = System.Drawing.Color.Black;
            this.roundPanel4.Controls.Add(this.numStartPtX);
            this.roundPanel4.Controls.Add(this.numStartPtY);
            this.roundPanel4.Controls.Add(this.numDistanceWellX);
            this.roundPanel4.Controls.Add(this.numDistanceWellY);
            this.roundPanel4.Controls.Add(this.numDistanceFieldX);
            this.roundPanel4.Controls.Add(this.numDistanceFieldY);
            this.roundPanel4.Controls.Add(this.btnLearnStartPtXY);
            this.roundPanel4.Controls.Add(this.label7);
            this.roundPanel4.Controls.Add(this.label5);
            this.roundPanel4.Controls.Add(this.label8);
            this.roundPanel4.Controls.Add(this.btnMoveToStartPtXY);
            this.roundPanel4.Controls.Add(this.label9);
            this.roundPanel4.Controls.Add(this.label11);
            this.roundPanel4.Controls.Add(this.label10);
            this.roundPanel4.Controls.Add(this.btnLearnDistanceWellsXY);
            this.roundPanel4.Controls.Add(this.btnMoveToWellXY);
            this.roundPanel4.Controls.Add(this.label15);
            this.roundPanel4.Controls.Add(this.label13);
            this.roundPanel4.Controls.Add(this.label12);
            this.roundPanel4.Controls.Add(this.btnMoveToFieldXY);
            this.roundPanel4.Controls.Add(this.btnLearnDistanceFieldsXY);
            this.roundPanel4.CornerRadius = 5;
            this.roundPanel4.CornerRadiusLowerLeft = 11;
            this.roundPanel4.CornerRadiusLowerRight = 11;
            this.roundPanel4.CornerRadiusUpperLeft = 11;
            this.roundPanel4.CornerRadiusUpperRight = 11;
            this.roundPanel4.DrawIndividualCorners = false;
            this.roundPanel4.EnableShadow = true;
            this.roundPanel4.Location = new System.Drawing.Point(4, 38);
            this.roundPanel4.Name = "roundPanel4";
            this.roundPanel4.PanelColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.roundPanel4.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel4.PanelGradientColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.roundPanel4.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel4.ShadowThickness = 3;
            this.roundPanel4.Size = new System.Drawing.Size(300, 176);
            this.roundPanel4.TabIndex = 55;
            // 
            // numStartPtX
            // 
            this.numStartPtX.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numStartPtX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numStartPtX.DecimalPlaces = 1;
            this.numStartPtX.ForeColor = System.Drawing.Color.White;
            this.numStartPtX.Location = new System.Drawing.Point(141, 30);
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
            this.toolTip.SetToolTip(this.numStartPtX, "The current X stage co-ordinates of the start position.");
            this.numStartPtX.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numStartPtY
            // 
            this.numStartPtY.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numStartPtY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numStartPtY.DecimalPlaces = 1;
            this.numStartPtY.ForeColor = System.Drawing.Color.White;
            this.numStartPtY.Location = new System.Drawing.Point(218, 30);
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
            this.toolTip.SetToolTip(this.numStartPtY, "The current Y stage co-ordinates of the start position.");
            this.numStartPtY.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numDistanceWellX
            // 
            this.numDistanceWellX.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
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
            this.toolTip.SetToolTip(this.numDistanceWellX, "X distance between the corresponding scan fields in neightborhood wells");
            this.numDistanceWellX.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numDistanceWellY
            // 
            this.numDistanceWellY.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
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
            this.toolTip.SetToolTip(this.numDistanceWellY, "Y distance between the corresponding scan fields in neightborhood wells");
            this.numDistanceWellY.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numDistanceFieldX
            // 
            this.numDistanceFieldX.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numDistanceFieldX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDistanceFieldX.DecimalPlaces = 1;
            this.numDistanceFieldX.ForeColor = System.Drawing.Color.White;
            this.numDistanceFieldX.Location = new System.Drawing.Point(141, 140);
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
            this.toolTip.SetToolTip(this.numDistanceFieldX, "X distance between the neightborhood scan fields in the same well");
            this.numDistanceFieldX.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numDistanceFieldY
            // 
            this.numDistanceFieldY.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numDistanceFieldY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDistanceFieldY.DecimalPlaces = 1;
            this.numDistanceFieldY.ForeColor = System.Drawing.Color.White;
            this.numDistanceFieldY.Location = new System.Drawing.Point(218, 140);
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
            this.toolTip.SetToolTip(this.numDistanceFieldY, "Y distance between the neightborhood scan fields in the same well");
            this.numDistanceFieldY.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // btnLearnStartPtXY
            // 
            this.btnLearnStartPtXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLearnStartPtXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLearnStartPtXY.BackColor = System.Drawing.Color.Transparent;
            this.btnLearnStartPtXY.BorderColorDown = System.Drawing.Color.White;
            this.btnLearnStartPtXY.BorderColorUp = System.Drawing.Color.White;
            this.btnLearnStartPtXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Gold;
            this.btnLearnStartPtXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnStartPtXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnStartPtXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnStartPtXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnLearnStartPtXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnLearnStartPtXY.ButtonImageOff = null;
            this.btnLearnStartPtXY.ButtonImageOn = null;
            this.btnLearnStartPtXY.ButtonOn = false;
            this.btnLearnStartPtXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RoundedLeftCorner;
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
            this.btnLearnStartPtXY.Location = new System.Drawing.Point(8, 26);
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
            this.toolTip.SetToolTip(this.btnLearnStartPtXY, "The current stage position will used for the first, upper, left scan field as star" +
                    "t position for the scan matrix");
            this.btnLearnStartPtXY.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLearnStartPtXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(15, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "Start Co-ordinates";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label5.Location = new System.Drawing.Point(151, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "X [µm]";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label8.Location = new System.Drawing.Point(228, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 13);
            this.label8.TabIndex = 24;
            this.label8.Text = "Y [µm]";
            // 
            // btnMoveToStartPtXY
            // 
            this.btnMoveToStartPtXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnMoveToStartPtXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnMoveToStartPtXY.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToStartPtXY.BorderColorDown = System.Drawing.Color.White;
            this.btnMoveToStartPtXY.BorderColorUp = System.Drawing.Color.White;
            this.btnMoveToStartPtXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Gold;
            this.btnMoveToStartPtXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToStartPtXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToStartPtXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToStartPtXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnMoveToStartPtXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnMoveToStartPtXY.ButtonImageOff = null;
            this.btnMoveToStartPtXY.ButtonImageOn = null;
            this.btnMoveToStartPtXY.ButtonOn = false;
            this.btnMoveToStartPtXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RoundedRightCorner;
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
            this.btnMoveToStartPtXY.Location = new System.Drawing.Point(69, 26);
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
            this.toolTip.SetToolTip(this.btnMoveToStartPtXY, "The stage will move back to the start position");
            this.btnMoveToStartPtXY.TransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveToStartPtXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(15, 61);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(109, 17);
            this.label9.TabIndex = 27;
            this.label9.Text = "Well Distance";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label11.Location = new System.Drawing.Point(151, 69);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 13);
            this.label11.TabIndex = 28;
            this.label11.Text = "dX [µm]";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label10.Location = new System.Drawing.Point(228, 69);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 13);
            this.label10.TabIndex = 29;
            this.label10.Text = "dY [µm]";
            // 
            // btnLearnDistanceWellsXY
            // 
            this.btnLearnDistanceWellsXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLearnDistanceWellsXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLearnDistanceWellsXY.BackColor = System.Drawing.Color.Transparent;
            this.btnLearnDistanceWellsXY.BorderColorDown = System.Drawing.Color.White;
            this.btnLearnDistanceWellsXY.BorderColorUp = System.Drawing.Color.White;
            this.btnLearnDistanceWellsXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Gold;
            this.btnLearnDistanceWellsXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnDistanceWellsXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnDistanceWellsXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnDistanceWellsXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnLearnDistanceWellsXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnLearnDistanceWellsXY.ButtonImageOff = null;
            this.btnLearnDistanceWellsXY.ButtonImageOn = null;
            this.btnLearnDistanceWellsXY.ButtonOn = false;
            this.btnLearnDistanceWellsXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RoundedLeftCorner;
            this.btnLearnDistanceWellsXY.ButtonToggleMode = false;
            this.btnLearnDistanceWellsXY.CornerRadius = 11;
            this.btnLearnDistanceWellsXY.CornerRadiusLowerLeft = 3;
            this.btnLearnDistanceWellsXY.CornerRadiusUpperLeft = 3;
            this.btnLearnDistanceWellsXY.DrawIndividualCorners = true;
            this.btnLearnDistanceWellsXY.EnableImage = false;
            this.btnLearnDistanceWellsXY.EnableShadow = true;
            this.btnLearnDistanceWellsXY.EnableText = true;
            this.btnLearnDistanceWellsXY.ImageCentered = true;
            this.btnLearnDistanceWellsXY.ImageOffsetX = -1;
            this.btnLearnDistanceWellsXY.Location = new System.Drawing.Point(8, 81);
            this.btnLearnDistanceWellsXY.Name = "btnLearnDistanceWellsXY";
            this.btnLearnDistanceWellsXY.SetParent = this.roundPanel4;
            this.btnLearnDistanceWellsXY.ShadowColor = System.Drawing.Color.Black;
            this.btnLearnDistanceWellsXY.ShadowThickness = 3;
            this.btnLearnDistanceWellsXY.Size = new System.Drawing.Size(63, 28);
            this.btnLearnDistanceWellsXY.TabIndex = 17;
            this.btnLearnDistanceWellsXY.TextColorDown = System.Drawing.Color.White;
            this.btnLearnDistanceWellsXY.TextColorUp = System.Drawing.Color.White;
            this.btnLearnDistanceWellsXY.TextDown = "Learn";
            this.btnLearnDistanceWellsXY.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLearnDistanceWellsXY.TextOffsetX = 4;
            this.btnLearnDistanceWellsXY.TextUp = "Learn";
            this.toolTip.SetToolTip(this.btnLearnDistanceWellsXY, "This is the distance between corresponding scan fields in neighborhood wells");
            this.btnLearnDistanceWellsXY.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLearnDistanceWellsXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // btnMoveToWellXY
            // 
            this.btnMoveToWellXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnMoveToWellXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnMoveToWellXY.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToWellXY.BorderColorDown = System.Drawing.Color.White;
            this.btnMoveToWellXY.BorderColorUp = System.Drawing.Color.White;
            this.btnMoveToWellXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Gold;
            this.btnMoveToWellXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToWellXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToWellXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToWellXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnMoveToWellXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnMoveToWellXY.ButtonImageOff = null;
            this.btnMoveToWellXY.ButtonImageOn = null;
            this.btnMoveToWellXY.ButtonOn = false;
            this.btnMoveToWellXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RoundedRightCorner;
            this.btnMoveToWellXY.ButtonToggleMode = false;
            this.btnMoveToWellXY.CornerRadius = 11;
            this.btnMoveToWellXY.CornerRadiusLowerRight = 3;
            this.btnMoveToWellXY.CornerRadiusUpperRight = 3;
            this.btnMoveToWellXY.DrawIndividualCorners = true;
            this.btnMoveToWellXY.EnableImage = false;
            this.btnMoveToWellXY.EnableShadow = true;
            this.btnMoveToWellXY.EnableText = true;
            this.btnMoveToWellXY.ImageCentered = true;
            this.btnMoveToWellXY.ImageOffsetX = 0;
            this.btnMoveToWellXY.Location = new System.Drawing.Point(69, 81);
            this.btnMoveToWellXY.Name = "btnMoveToWellXY";
            this.btnMoveToWellXY.SetParent = this.roundPanel4;
            this.btnMoveToWellXY.ShadowColor = System.Drawing.Color.Black;
            this.btnMoveToWellXY.ShadowThickness = 3;
            this.btnMoveToWellXY.Size = new System.Drawing.Size(63, 28);
            this.btnMoveToWellXY.TabIndex = 17;
            this.btnMoveToWellXY.TextColorDown = System.Drawing.Color.White;
            this.btnMoveToWellXY.TextColorUp = System.Drawing.Color.White;
            this.btnMoveToWellXY.TextDown = "Move To";
            this.btnMoveToWellXY.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnMoveToWellXY.TextOffsetX = 2;
            this.btnMoveToWellXY.TextUp = "Move To";
            this.toolTip.SetToolTip(this.btnMoveToWellXY, "Will move to the corresponding scan field of the neightborhood well");
            this.btnMoveToWellXY.TransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveToWellXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label15.Location = new System.Drawing.Point(15, 117);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(74, 13);
            this.label15.TabIndex = 32;
            this.label15.Text = "Field Distance";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label13.Location = new System.Drawing.Point(151, 123);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(43, 13);
            this.label13.TabIndex = 33;
            this.label13.Text = "dX [µm]";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label12.Location = new System.Drawing.Point(228, 123);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(43, 13);
            this.label12.TabIndex = 34;
            this.label12.Text = "dY [µm]";
            // 
            // btnMoveToFieldXY
            // 
            this.btnMoveToFieldXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnMoveToFieldXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnMoveToFieldXY.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToFieldXY.BorderColorDown = System.Drawing.Color.White;
            this.btnMoveToFieldXY.BorderColorUp = System.Drawing.Color.White;
            this.btnMoveToFieldXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Gold;
            this.btnMoveToFieldXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToFieldXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToFieldXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToFieldXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnMoveToFieldXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnMoveToFieldXY.ButtonImageOff = null;
            this.btnMoveToFieldXY.ButtonImageOn = null;
            this.btnMoveToFieldXY.ButtonOn = false;
            this.btnMoveToFieldXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RoundedRightCorner;
            this.btnMoveToFieldXY.ButtonToggleMode = false;
            this.btnMoveToFieldXY.CornerRadius = 11;
            this.btnMoveToFieldXY.CornerRadiusLowerRight = 3;
            this.btnMoveToFieldXY.CornerRadiusUpperRight = 3;
            this.btnMoveToFieldXY.DrawIndividualCorners = true;
            this.btnMoveToFieldXY.EnableImage = false;
            this.btnMoveToFieldXY.EnableShadow = true;
            this.btnMoveToFieldXY.EnableText = true;
            this.btnMoveToFieldXY.ImageCentered = true;
            this.btnMoveToFieldXY.ImageOffsetX = 0;
            this.btnMoveToFieldXY.Location = new System.Drawing.Point(69, 136);
            this.btnMoveToFieldXY.Name = "btnMoveToFieldXY";
            this.btnMoveToFieldXY.SetParent = this.roundPanel4;
            this.btnMoveToFieldXY.ShadowColor = System.Drawing.Color.Black;
            this.btnMoveToFieldXY.ShadowThickness = 3;
            this.btnMoveToFieldXY.Size = new System.Drawing.Size(63, 28);
            this.btnMoveToFieldXY.TabIndex = 17;
            this.btnMoveToFieldXY.TextColorDown = System.Drawing.Color.White;
            this.btnMoveToFieldXY.TextColorUp = System.Drawing.Color.White;
            this.btnMoveToFieldXY.TextDown = "Move To";
            this.btnMoveToFieldXY.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnMoveToFieldXY.TextOffsetX = 2;
            this.btnMoveToFieldXY.TextUp = "Move To";
            this.toolTip.SetToolTip(this.btnMoveToFieldXY, "Will move to the neighborhood scan field in the same well");
            this.btnMoveToFieldXY.TransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveToFieldXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // btnLearnDistanceFieldsXY
            // 
            this.btnLearnDistanceFieldsXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLearnDistanceFieldsXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLearnDistanceFieldsXY.BackColor = System.Drawing.Color.Transparent;
            this.btnLearnDistanceFieldsXY.BorderColorDown = System.Drawing.Color.White;
            this.btnLearnDistanceFieldsXY.BorderColorUp = System.Drawing.Color.White;
            this.btnLearnDistanceFieldsXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Gold;
            this.btnLearnDistanceFieldsXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnDistanceFieldsXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnDistanceFieldsXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnDistanceFieldsXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnLearnDistanceFieldsXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnLearnDistanceFieldsXY.ButtonImageOff = null;
            this.btnLearnDistanceFieldsXY.ButtonImageOn = null;
            this.btnLearnDistanceFieldsXY.ButtonOn = false;
            this.btnLearnDistanceFieldsXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RoundedLeftCorner;
            this.btnLearnDistanceFieldsXY.ButtonToggleMode = false;
            this.btnLearnDistanceFieldsXY.CornerRadius = 11;
            this.btnLearnDistanceFieldsXY.CornerRadiusLowerLeft = 3;
            this.btnLearnDistanceFieldsXY.CornerRadiusUpperLeft = 3;
            this.btnLearnDistanceFieldsXY.DrawIndividualCorners = true;
            this.btnLearnDistanceFieldsXY.EnableImage = false;
            this.btnLearnDistanceFieldsXY.EnableShadow = true;
            this.btnLearnDistanceFieldsXY.EnableText = true;
            this.btnLearnDistanceFieldsXY.ImageCentered = true;
            this.btnLearnDistanceFieldsXY.ImageOffsetX = -1;
            this.btnLearnDistanceFieldsXY.Location = new System.Drawing.Point(8, 136);
            this.btnLearnDistanceFieldsXY.Name = "btnLearnDistanceFieldsXY";
            this.btnLearnDistanceFieldsXY.SetParent = this.roundPanel4;
            this.btnLearnDistanceFieldsXY.ShadowColor = System.Drawing.Color.Black;
            this.btnLearnDistanceFieldsXY.ShadowThickness = 3;
            this.btnLearnDistanceFieldsXY.Size = new System.Drawing.Size(63, 28);
            this.btnLearnDistanceFieldsXY.TabIndex = 17;
            this.btnLearnDistanceFieldsXY.TextColorDown = System.Drawing.Color.White;
            this.btnLearnDistanceFieldsXY.TextColorUp = System.Drawing.Color.White;
            this.btnLearnDistanceFieldsXY.TextDown = "Learn";
            this.btnLearnDistanceFieldsXY.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLearnDistanceFieldsXY.TextOffsetX = 4;
            this.btnLearnDistanceFieldsXY.TextUp = "Learn";
            this.toolTip.SetToolTip(this.btnLearnDistanceFieldsXY, "This is the distance between neighborhood scan fields within the same(!) well");
            this.btnLearnDistanceFieldsXY.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLearnDistanceFieldsXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(9, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(156, 16);
            this.label14.TabIndex = 10;
            this.label14.Text = "Experiment Adjustment";
            // 
            // numCurrentZPos
            // 
            this.numCurrentZPos.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numCurrentZPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCurrentZPos.DecimalPlaces = 1;
            this.numCurrentZPos.ForeColor = System.Drawing.Color.White;
            this.numCurrentZPos.Location = new System.Drawing.Point(231, 78);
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
            // 
            // numCurrentXPos
            // 
            this.numCurrentXPos.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numCurrentXPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCurrentXPos.DecimalPlaces = 1;
            this.numCurrentXPos.ForeColor = System.Drawing.Color.White;
            this.numCurrentXPos.Location = new System.Drawing.Point(79, 78);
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
            this.numCurrentYPos.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numCurrentYPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCurrentYPos.DecimalPlaces = 1;
            this.numCurrentYPos.ForeColor = System.Drawing.Color.White;
            this.numCurrentYPos.Location = new System.Drawing.Point(155, 78);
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
            this.btnSetZCurrentToWell.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Gold;
            this.btnSetZCurrentToWell.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetZCurrentToWell.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetZCurrentToWell.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetZCurrentToWell.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnSetZCurrentToWell.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnSetZCurrentToWell.ButtonImageOff = null;
            this.btnSetZCurrentToWell.ButtonImageOn = null;
            this.btnSetZCurrentToWell.ButtonOn = false;
            this.btnSetZCurrentToWell.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.Corner;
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
            this.btnSetZCurrentToWell.Location = new System.Drawing.Point(206, 26);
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
            this.toolTip.SetToolTip(this.btnSetZCurrentToWell, "Will set the current adjusted or selected z-position to all(!) scan fields of the" +
                    " currend selected well");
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
            this.roundPanel1.Location = new System.Drawing.Point(296, 106);
            this.roundPanel1.Name = "roundPanel1";
            this.roundPanel1.PanelColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.roundPanel1.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel1.PanelGradientColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.roundPanel1.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel1.ShadowThickness = 3;
            this.roundPanel1.Size = new System.Drawing.Size(312, 115);
            this.roundPanel1.TabIndex = 62;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.BackColor = System.Drawing.Color.Transparent;
            this.label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label61.Location = new System.Drawing.Point(241, 62);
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
            this.label46.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label46.Location = new System.Drawing.Point(90, 62);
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
            this.label50.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label50.Location = new System.Drawing.Point(168, 62);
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
            this.btnLearnCurrentXYZ.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Gold;
            this.btnLearnCurrentXYZ.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnCurrentXYZ.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnCurrentXYZ.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnCurrentXYZ.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnLearnCurrentXYZ.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnLearnCurrentXYZ.ButtonImageOff = null;
            this.btnLearnCurrentXYZ.ButtonImageOn = null;
            this.btnLearnCurrentXYZ.ButtonOn = false;
            this.btnLearnCurrentXYZ.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.Corner;
            this.btnLearnCurrentXYZ.ButtonToggleMode = false;
            this.btnLearnCurrentXYZ.CornerRadius = 3;
            this.btnLearnCurrentXYZ.CornerRadiusLowerLeft = 11;
            this.btnLearnCurrentXYZ.CornerRadiusLowerRight = 11;
            this.btnLearnCurrentXYZ.CornerRadiusUpperLeft = 11;
            this.btnLearnCurrentXYZ.CornerRadiusUpperRight = 11;
            this.btnLearnCurrentXYZ.DrawIndividualCorners = false;
            this.btnLearnCurrentXYZ.EnableImage = false;
            this.btnLearnCurrentXYZ.EnableShadow = true;
            this.btnLearnCurrentXYZ.EnableText = true;
            this.btnLearnCurrentXYZ.ImageCentered = true;
            this.btnLearnCurrentXYZ.ImageOffsetX = -1;
            this.btnLearnCurrentXYZ.Location = new System.Drawing.Point(6, 74);
            this.btnLearnCurrentXYZ.Name = "btnLearnCurrentXYZ";
            this.btnLearnCurrentXYZ.SetParent = this.roundPanel1;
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
            this.btnSetZCurrentToAll.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Gold;
            this.btnSetZCurrentToAll.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetZCurrentToAll.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetZCurrentToAll.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnSetZCurrentToAll.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnSetZCurrentToAll.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnSetZCurrentToAll.ButtonImageOff = null;
            this.btnSetZCurrentToAll.ButtonImageOn = null;
            this.btnSetZCurrentToAll.ButtonOn = false;
            this.btnSetZCurrentToAll.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.Corner;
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
            this.btnSetZCurrentToAll.Location = new System.Drawing.Point(106, 26);
            this.btnSetZCurrentToAll.Name = "btnSetZCurrentToAll";
            this.btnSetZCurrentToAll.SetParent = this.roundPanel1;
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
        }
    }
}
