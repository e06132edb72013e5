using System;

namespace RenvaVel.MatrixApp4
{
    using System;

    public partial class MatrixApplication4
        : System.Windows.Forms.UserControl
    {
        #region InitializeComponent
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart3()
        {
            EvvaTra.ScanningTemplate.ScanField scanField1 = new EvvaTra.ScanningTemplate.ScanField();
            EvvaTra.ScanningTemplate.ScanWell scanWell2 = new EvvaTra.ScanningTemplate.ScanWell();
            EvvaTra.ScanningTemplate.DriveLimits driveLimits2 = new EvvaTra.ScanningTemplate.DriveLimits();
            EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Experimenter fSTools_Experimenter1 = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Experimenter();
            EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Group fSTools_Group1 = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Group();
            EvvaTra.ScanningTemplate.IndividualSystemData individualSystemData1 = new EvvaTra.ScanningTemplate.IndividualSystemData();
            EvvaTra.GUILibrary.ScanningTemplate.EventArgs.CAMMotorizedCorrRingObject motorizedCorrRing = new EvvaTra.GUILibrary.ScanningTemplate.EventArgs.CAMMotorizedCorrRingObject();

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
            this.roundPanel4.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel4.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel4.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel4.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel4.ShadowThickness = 3;
            this.roundPanel4.Size = new System.Drawing.Size(300, 163);
            this.roundPanel4.TabIndex = 55;
            // 
            // numStartPtX
            // 
            this.numStartPtX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numStartPtX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numStartPtX.DecimalPlaces = 1;
            this.numStartPtX.ForeColor = System.Drawing.Color.White;
            this.numStartPtX.Location = new System.Drawing.Point(141, 27);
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
            this.numStartPtY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numStartPtY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numStartPtY.DecimalPlaces = 1;
            this.numStartPtY.ForeColor = System.Drawing.Color.White;
            this.numStartPtY.Location = new System.Drawing.Point(218, 27);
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
            this.numDistanceWellX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDistanceWellX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDistanceWellX.DecimalPlaces = 1;
            this.numDistanceWellX.ForeColor = System.Drawing.Color.White;
            this.numDistanceWellX.Location = new System.Drawing.Point(141, 79);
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
            this.numDistanceWellY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDistanceWellY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDistanceWellY.DecimalPlaces = 1;
            this.numDistanceWellY.ForeColor = System.Drawing.Color.White;
            this.numDistanceWellY.Location = new System.Drawing.Point(218, 79);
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
            this.numDistanceFieldX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDistanceFieldX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDistanceFieldX.DecimalPlaces = 1;
            this.numDistanceFieldX.ForeColor = System.Drawing.Color.White;
            this.numDistanceFieldX.Location = new System.Drawing.Point(141, 130);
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
            this.numDistanceFieldY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDistanceFieldY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDistanceFieldY.DecimalPlaces = 1;
            this.numDistanceFieldY.ForeColor = System.Drawing.Color.White;
            this.numDistanceFieldY.Location = new System.Drawing.Point(218, 130);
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
            this.btnLearnStartPtXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnLearnStartPtXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnStartPtXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnStartPtXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnStartPtXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLearnStartPtXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLearnStartPtXY.ButtonImageOff = ((System.Drawing.Image)(null));
            this.btnLearnStartPtXY.ButtonImageOn = ((System.Drawing.Image)(null));
            this.btnLearnStartPtXY.ButtonOn = false;
            this.btnLearnStartPtXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.LEFT_ONLY_ROUND_EDGED;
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
            this.btnLearnStartPtXY.Location = new System.Drawing.Point(8, 23);
            this.btnLearnStartPtXY.Name = "btnLearnStartPtXY";
            this.btnLearnStartPtXY.SetParent = this.roundPanel4;
            this.btnLearnStartPtXY.ShadowColor = System.Drawing.Color.Black;
            this.btnLearnStartPtXY.ShadowThickness = 3;
            this.btnLearnStartPtXY.Size = new System.Drawing.Size(63, 28);
            this.btnLearnStartPtXY.TabIndex = 17;
            this.btnLearnStartPtXY.TextColorDown = System.Drawing.Color.White;
            this.btnLearnStartPtXY.TextColorUp = System.Drawing.Color.White;
            this.btnLearnStartPtXY.TextDown = "Learn";
            this.btnLearnStartPtXY.TextFont = new System.Drawing.Font("Arial", 10);
            this.btnLearnStartPtXY.TextOffsetX = 4;
            this.btnLearnStartPtXY.TextUp = "Learn";
            this.toolTip.SetToolTip(this.btnLearnStartPtXY, "The current stage position will used for the first, upper, left scan field as sta" +
                    "rt position for the scan matrix");
            this.btnLearnStartPtXY.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLearnStartPtXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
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
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label5.Location = new System.Drawing.Point(151, 10);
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
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label8.Location = new System.Drawing.Point(228, 10);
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
            this.btnMoveToStartPtXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnMoveToStartPtXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToStartPtXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToStartPtXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToStartPtXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnMoveToStartPtXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnMoveToStartPtXY.ButtonImageOff = ((System.Drawing.Image)(null));
            this.btnMoveToStartPtXY.ButtonImageOn = ((System.Drawing.Image)(null));
            this.btnMoveToStartPtXY.ButtonOn = false;
            this.btnMoveToStartPtXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RIGHT_ONLY_ROUND_EDGED;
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
            this.btnMoveToStartPtXY.Location = new System.Drawing.Point(69, 23);
            this.btnMoveToStartPtXY.Name = "btnMoveToStartPtXY";
            this.btnMoveToStartPtXY.SetParent = this.roundPanel4;
            this.btnMoveToStartPtXY.ShadowColor = System.Drawing.Color.Black;
            this.btnMoveToStartPtXY.ShadowThickness = 3;
            this.btnMoveToStartPtXY.Size = new System.Drawing.Size(63, 28);
            this.btnMoveToStartPtXY.TabIndex = 17;
            this.btnMoveToStartPtXY.TextColorDown = System.Drawing.Color.White;
            this.btnMoveToStartPtXY.TextColorUp = System.Drawing.Color.White;
            this.btnMoveToStartPtXY.TextDown = "Move To";
            this.btnMoveToStartPtXY.TextFont = new System.Drawing.Font("Arial", 10);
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
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(15, 58);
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
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label11.Location = new System.Drawing.Point(151, 62);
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
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label10.Location = new System.Drawing.Point(228, 62);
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
            this.btnLearnDistanceWellsXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnLearnDistanceWellsXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnDistanceWellsXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnDistanceWellsXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnDistanceWellsXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLearnDistanceWellsXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLearnDistanceWellsXY.ButtonImageOff = ((System.Drawing.Image)(null));
            this.btnLearnDistanceWellsXY.ButtonImageOn = ((System.Drawing.Image)(null));
            this.btnLearnDistanceWellsXY.ButtonOn = false;
            this.btnLearnDistanceWellsXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.LEFT_ONLY_ROUND_EDGED;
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
            this.btnLearnDistanceWellsXY.Location = new System.Drawing.Point(8, 74);
            this.btnLearnDistanceWellsXY.Name = "btnLearnDistanceWellsXY";
            this.btnLearnDistanceWellsXY.SetParent = this.roundPanel4;
            this.btnLearnDistanceWellsXY.ShadowColor = System.Drawing.Color.Black;
            this.btnLearnDistanceWellsXY.ShadowThickness = 3;
            this.btnLearnDistanceWellsXY.Size = new System.Drawing.Size(63, 28);
            this.btnLearnDistanceWellsXY.TabIndex = 17;
            this.btnLearnDistanceWellsXY.TextColorDown = System.Drawing.Color.White;
            this.btnLearnDistanceWellsXY.TextColorUp = System.Drawing.Color.White;
            this.btnLearnDistanceWellsXY.TextDown = "Learn";
            this.btnLearnDistanceWellsXY.TextFont = new System.Drawing.Font("Arial", 10);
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
            this.btnMoveToWellXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnMoveToWellXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToWellXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToWellXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToWellXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnMoveToWellXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnMoveToWellXY.ButtonImageOff = ((System.Drawing.Image)(null));
            this.btnMoveToWellXY.ButtonImageOn = ((System.Drawing.Image)(null));
            this.btnMoveToWellXY.ButtonOn = false;
            this.btnMoveToWellXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RIGHT_ONLY_ROUND_EDGED;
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
            this.btnMoveToWellXY.Location = new System.Drawing.Point(69, 74);
            this.btnMoveToWellXY.Name = "btnMoveToWellXY";
            this.btnMoveToWellXY.SetParent = this.roundPanel4;
            this.btnMoveToWellXY.ShadowColor = System.Drawing.Color.Black;
            this.btnMoveToWellXY.ShadowThickness = 3;
            this.btnMoveToWellXY.Size = new System.Drawing.Size(63, 28);
            this.btnMoveToWellXY.TabIndex = 17;
            this.btnMoveToWellXY.TextColorDown = System.Drawing.Color.White;
            this.btnMoveToWellXY.TextColorUp = System.Drawing.Color.White;
            this.btnMoveToWellXY.TextDown = "Move To";
            this.btnMoveToWellXY.TextFont = new System.Drawing.Font("Arial", 10);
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
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label15.Location = new System.Drawing.Point(15, 110);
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
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label13.Location = new System.Drawing.Point(151, 113);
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
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label12.Location = new System.Drawing.Point(228, 113);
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
            this.btnMoveToFieldXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnMoveToFieldXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToFieldXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToFieldXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToFieldXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnMoveToFieldXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnMoveToFieldXY.ButtonImageOff = ((System.Drawing.Image)(null));
            this.btnMoveToFieldXY.ButtonImageOn = ((System.Drawing.Image)(null));
            this.btnMoveToFieldXY.ButtonOn = false;
            this.btnMoveToFieldXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RIGHT_ONLY_ROUND_EDGED;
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
            this.btnMoveToFieldXY.Location = new System.Drawing.Point(69, 126);
            this.btnMoveToFieldXY.Name = "btnMoveToFieldXY";
            this.btnMoveToFieldXY.SetParent = this.roundPanel4;
            this.btnMoveToFieldXY.ShadowColor = System.Drawing.Color.Black;
            this.btnMoveToFieldXY.ShadowThickness = 3;
            this.btnMoveToFieldXY.Size = new System.Drawing.Size(63, 28);
            this.btnMoveToFieldXY.TabIndex = 17;
            this.btnMoveToFieldXY.TextColorDown = System.Drawing.Color.White;
            this.btnMoveToFieldXY.TextColorUp = System.Drawing.Color.White;
            this.btnMoveToFieldXY.TextDown = "Move To";
            this.btnMoveToFieldXY.TextFont = new System.Drawing.Font("Arial", 10);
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
            this.btnLearnDistanceFieldsXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnLearnDistanceFieldsXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnDistanceFieldsXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnDistanceFieldsXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnDistanceFieldsXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLearnDistanceFieldsXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLearnDistanceFieldsXY.ButtonImageOff = ((System.Drawing.Image)(null));
            this.btnLearnDistanceFieldsXY.ButtonImageOn = ((System.Drawing.Image)(null));
            this.btnLearnDistanceFieldsXY.ButtonOn = false;
            this.btnLearnDistanceFieldsXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.LEFT_ONLY_ROUND_EDGED;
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
            this.btnLearnDistanceFieldsXY.Location = new System.Drawing.Point(8, 126);
            this.btnLearnDistanceFieldsXY.Name = "btnLearnDistanceFieldsXY";
            this.btnLearnDistanceFieldsXY.SetParent = this.roundPanel4;
            this.btnLearnDistanceFieldsXY.ShadowColor = System.Drawing.Color.Black;
            this.btnLearnDistanceFieldsXY.ShadowThickness = 3;
            this.btnLearnDistanceFieldsXY.Size = new System.Drawing.Size(63, 28);
            this.btnLearnDistanceFieldsXY.TabIndex = 17;
            this.btnLearnDistanceFieldsXY.TextColorDown = System.Drawing.Color.White;
            this.btnLearnDistanceFieldsXY.TextColorUp = System.Drawing.Color.White;
            this.btnLearnDistanceFieldsXY.TextDown = "Learn";
            this.btnLearnDistanceFieldsXY.TextFont = new System.Drawing.Font("Arial", 10);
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
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(9, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(156, 16);
            this.label14.TabIndex = 10;
            this.label14.Text = "Experiment Adjustment";
            // 
            // btnHelp
            // 
            this.btnHelp.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnHelp.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp.BorderColorDown = System.Drawing.Color.White;
            this.btnHelp.BorderColorUp = System.Drawing.Color.White;
            this.btnHelp.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnHelp.ButtonColorDown = System.Drawing.Color.Black;
            this.btnHelp.ButtonColorUp = System.Drawing.Color.Black;
            this.btnHelp.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnHelp.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnHelp.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnHelp.ButtonImageOff = ((System.Drawing.Image)(null));
            this.btnHelp.ButtonImageOn = ((System.Drawing.Image)(null));
            this.btnHelp.ButtonOn = false;
            this.btnHelp.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.NO_ROUND_EDGED;
            this.btnHelp.ButtonToggleMode = false;
            this.btnHelp.CornerRadius = 5;
            this.btnHelp.DrawIndividualCorners = false;
            this.btnHelp.EnableImage = false;
            this.btnHelp.EnableShadow = true;
            this.btnHelp.EnableText = true;
            this.btnHelp.ImageCentered = true;
            this.btnHelp.ImageOffsetX = -1;
            this.btnHelp.Location = new System.Drawing.Point(829, -1);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.SetParent = this.scanningTemplate;

            this.btnHelp.ShadowColor = System.Drawing.Color.Black;
            this.btnHelp.ShadowThickness = 3;
            this.btnHelp.Size = new System.Drawing.Size(28, 28);
            this.btnHelp.TabIndex = 17;
            this.btnHelp.TextColorDown = System.Drawing.Color.White;
            this.btnHelp.TextColorUp = System.Drawing.Color.White;
            this.btnHelp.TextDown = "?";
            this.btnHelp.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.TextOffsetX = 1;
            this.btnHelp.TextUp = "?";
            this.toolTip.SetToolTip(this.btnHelp, "Will load the help file");
            this.btnHelp.TransparentColor = System.Drawing.Color.Magenta;
            this.btnHelp.Click += new System.EventHandler(this.OnBtnHelp);
            // 
            // scanningTemplate
            // 
            this.scanningTemplate.AgendaBulletWidth = 12;
            this.scanningTemplate.AgendaFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scanningTemplate.AgendaLineDistance = 16;
            this.scanningTemplate.AgendaTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.scanningTemplate.AgendaTextDistance = 20;
            this.scanningTemplate.AgendaTextWidth = 120;
            this.scanningTemplate.AgendaXPosition = 45;
            this.scanningTemplate.AgendaYPosition = 0;
            this.scanningTemplate.ApplicationType = EvvaTra.ScanningTemplate.EAPPLICATIONTYPE.eMatrixApp4;
            this.scanningTemplate.AutoFocusColor = System.Drawing.Color.Coral;
            this.scanningTemplate.AutoFocusDzOffset = 0;
            this.scanningTemplate.AutofocusJobID = 0;
            this.scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.SINGLE_SLICE;
            this.scanningTemplate.AutoFocusScanFieldInterval = 2;
            this.scanningTemplate.AutoFocusScanRange = 10;
            this.scanningTemplate.AutoFocusSliceCount = 10;
            this.scanningTemplate.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.scanningTemplate.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.scanningTemplate.BackColor = System.Drawing.Color.Transparent;
            this.scanningTemplate.BlinkerEnabled = false;


            scanField1.AFJobId = 0;
            scanField1.AFScanRange = 0;
            scanField1.AFScore = 0;
            scanField1.AFSliceCount = 0;
            scanField1.Description = "MatrixScreener";
            scanField1.DriftScanRange = 0;
            scanField1.DriftSliceCount = 0;
            scanField1.Enabled = true;
            scanField1.FieldRotation = 0;
            scanField1.FieldScanRange = 0;
            scanField1.FieldScanSlices = 0;
            scanField1.FieldX = 1;
            scanField1.FieldXCoordinate = 0;
            scanField1.FieldY = 1;
            scanField1.FieldYCoordinate = 0;
            scanField1.FieldZCoordinate = 0;
            scanField1.Indicator = EvvaTra.ScanningTemplate.ScanFieldIndicator.NONE;
            scanField1.IsAutofocusScanField = false;
            scanField1.IsDriftCompensationField = false;
            scanField1.IsIndividualAutofocusScanField = false;
            scanField1.IsMosaicCalibrationField = false;
            scanField1.IsPumpScanField = false;
            scanField1.IsTrackingField = false;
            scanField1.IsVisible = true;
            scanField1.Item = 0;
            scanField1.JobAssigned = false;
            scanField1.JobId = 0;
            scanField1.JobName = "Dummy Job";
            scanField1.LabelX = "A";
            scanField1.LabelY = "1";
            scanField1.MatrixPattern = "";
            scanField1.Position = new System.Drawing.Point(138, 125);
            scanField1.PumpDelay = 1000;
            scanField1.PumpTime = 1000;
            scanField1.ScanFieldRectAngle = new System.Drawing.Rectangle(118, 105, 40, 40);
            scanField1.Selected = false;
            scanField1.Shape = EvvaTra.ScanningTemplate.ScanFieldShape.CIRCLE;
            scanField1.SlideNo = 1;
            scanField1.State = EvvaTra.ScanningTemplate.ScanFieldState.INACTIVE;
            scanField1.WellX = 1;
            scanField1.WellY = 1;
            this.scanningTemplate.BlinkerField = scanField1;



            this.scanningTemplate.BlinkerIntervall = 500;
            this.scanningTemplate.CAMCommandReceived = "";
            this.scanningTemplate.CAMPathToLastImageBatchSaved = "";
            this.scanningTemplate.ColorActiveScanField = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.scanningTemplate.ColorDesign = EvvaTra.ScanningTemplate.ColorDesigns.HACK;
            this.scanningTemplate.ColorInActiveScanField = System.Drawing.Color.Red;
            this.scanningTemplate.ColorRubberBand = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scanningTemplate.ColorScanFieldForAutomaticWaterRefill = System.Drawing.Color.LimeGreen;
            this.scanningTemplate.ColorSelectedFields = System.Drawing.Color.YellowGreen;
            this.scanningTemplate.ColorWellFilled = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.scanningTemplate.ColorWellOutline = System.Drawing.Color.Black;
            this.scanningTemplate.ColorWellOutlineSelected2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.scanningTemplate.ContextType = EvvaTra.ScanningTemplate.ECONTEXTTYPE.MATRIXSCANNER;
            this.scanningTemplate.Controls.Add(this.btnHelp);
            this.scanningTemplate.Controls.Add(this.btnWellPlate1536);
            this.scanningTemplate.CountOfScanFieldsX = 12;
            this.scanningTemplate.CountOfScanFieldsY = 8;
            this.scanningTemplate.CountOfWellsX = 1;
            this.scanningTemplate.CountOfWellsY = 1;

            scanWell2.FieldXStartCoordinate = 0;
            scanWell2.FieldYStartCoordinate = 0;
            scanWell2.FieldZCoordinate = 0;
            scanWell2.Indicator = EvvaTra.ScanningTemplate.ScanWellIndicator.NONE;
            scanWell2.Item = 0;
            scanWell2.MosaicFlipImage = false;
            scanWell2.MosaicImageEndX = 1E-06;
            scanWell2.MosaicImageEndY = 1E-06;
            scanWell2.MosaicImageHeight = 1E-06;
            scanWell2.MosaicImageStartX = 0;
            scanWell2.MosaicImageStartY = 0;
            scanWell2.MosaicImageWidth = 1E-06;
            scanWell2.MosaicScanImageRotation = 0;
            scanWell2.MosaicSingleImageHeight = 1E-06;
            scanWell2.MosaicSingleImageWidth = 1E-06;
            scanWell2.MosaicTileImageOverlapX = 0;
            scanWell2.MosaicTileImageOverlapY = 0;
            scanWell2.ScanFieldDiameter = 0;
            scanWell2.ScanWellRectAngle = new System.Drawing.Rectangle(98, 85, 542, 374);
            scanWell2.Selected = true;
            scanWell2.SlideNo = 1;
            scanWell2.WellX = 1;
            scanWell2.WellXOffset = 0;
            scanWell2.WellY = 1;
            scanWell2.WellYOffset = 0;
            scanWell2.XCountOfFields = 12;
            scanWell2.YCountOfFields = 8;
            this.scanningTemplate.CurrentSelectedScanWell = scanWell2;



            this.scanningTemplate.Description = "Alrinor Scanning Template                                                                        ";
            this.scanningTemplate.DescriptionFont = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.scanningTemplate.DescriptionTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.scanningTemplate.DrawRandomizedTestFocusMap = false;
            this.scanningTemplate.DrawRandomizedTestHeatMap = false;
            this.scanningTemplate.DrawRandomScanFields = false;
            this.scanningTemplate.DrawText = true;
            this.scanningTemplate.DrawWellOutlineIfSelected = false;
            this.scanningTemplate.DriftRepeatInterval = 1;
            this.scanningTemplate.DriftScanRange = 5;
            this.scanningTemplate.DriftSliceCount = 10;

            driveLimits2.XMax = 0;
            driveLimits2.XMin = 0;
            driveLimits2.YMax = 0;
            driveLimits2.YMin = 0;
            driveLimits2.ZMax = 0;
            driveLimits2.ZMin = 0;
            this.scanningTemplate.DriveLimits = driveLimits2;
            this.scanningTemplate.EnableAgenda = true;
            this.scanningTemplate.EnableAutoFocusDZOffset = false;
            this.scanningTemplate.EnableAutoFocusFieldMask = false;
            this.scanningTemplate.EnableCAM = false;
            this.scanningTemplate.EnableCAMEchoForClients = true;
            this.scanningTemplate.EnableContextMenu = true;
            this.scanningTemplate.EnableDescription = true;
            this.scanningTemplate.EnableDetailedErrorReport = false;
            this.scanningTemplate.EnableDrift = false;
            this.scanningTemplate.EnableHeatMap = false;
            this.scanningTemplate.EnableIndividualWellScanFieldCount = false;
            this.scanningTemplate.EnableLUTBarInAgenda = false;
            this.scanningTemplate.EnableMultiSelection = false;
            this.scanningTemplate.EnablePump = false;
            this.scanningTemplate.EnableRubberBand = true;
            this.scanningTemplate.EnableSoundprogress = false;
            this.scanningTemplate.EnableToSaveTransfectionDateTime = false;
            this.scanningTemplate.EnableTracking = false;
            this.scanningTemplate.EnableTrackRemoveBoundaryObjects = false;
            this.scanningTemplate.EnableTrackRemoveSmallObjects = false;
            this.scanningTemplate.EnableTrigger = false;

            fSTools_Experimenter1.Items = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.UserData[0];
            this.scanningTemplate.Experimenter = fSTools_Experimenter1;
            this.scanningTemplate.ExperimenTimeDistance = 15;
            this.scanningTemplate.FixHeigthOfWell = 100;
            this.scanningTemplate.FixWidthOfWell = 150;
            this.scanningTemplate.Folder = null;

            fSTools_Group1.Items = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.GroupData[0];
            this.scanningTemplate.Group = fSTools_Group1;
            this.scanningTemplate.HeigthOfSingleWell = 334;
            this.scanningTemplate.HelpFile = "";
            this.scanningTemplate.HoldSize = false;
            this.scanningTemplate.IgnoreMouseEvents = false;

            individualSystemData1.DataExporterDeleteImagesActive = false;
            individualSystemData1.DataExporterModulActive = false;
            individualSystemData1.DoNotGenerateMosaicFilesAFterScan = false;
            individualSystemData1.EnableCAMLogFile = true;
            individualSystemData1.EnableRemoteMG = false;
            individualSystemData1.EnableShadingCorrection = false;
            individualSystemData1.EnableSoundprogress = false;
            individualSystemData1.EnableWaterPumpWhileAFMapScan = false;
            individualSystemData1.LowMemoryWarnLimit = 0;
            individualSystemData1.MakeAFForecastStatus = -1;
            individualSystemData1.ResetStartCoordinatesAfterLoad = false;
            individualSystemData1.SaveMosaicGeneratorFile = false;
            individualSystemData1.ShadingCorrectionXPosition = 0;
            individualSystemData1.ShadingCorrectionYPosition = 0;
            individualSystemData1.ShowToolTips = false;
            individualSystemData1.SignOfXAxisIsNegative = false;
            individualSystemData1.SignOfYAxisIsNegative = false;
            individualSystemData1.SystemID = 0;
            individualSystemData1.TrackXRevert = false;
            individualSystemData1.TrackXYFlipped = false;
            individualSystemData1.TrackYRevert = false;
            individualSystemData1.WaterPumpIntervall = 0;
            this.scanningTemplate.IndividualSystemData = individualSystemData1;
            this.scanningTemplate.JobColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(192)))), ((int)(((byte)(172))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(176)))), ((int)(((byte)(181))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(185)))), ((int)(((byte)(211))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(216)))), ((int)(((byte)(235))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(204)))), ((int)(((byte)(200))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(235)))), ((int)(((byte)(216))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(226)))), ((int)(((byte)(216))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(232)))), ((int)(((byte)(216))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(201)))), ((int)(((byte)(194))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(179)))), ((int)(((byte)(181))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(187)))), ((int)(((byte)(170))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(187)))), ((int)(((byte)(172))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(216)))), ((int)(((byte)(227))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(177)))), ((int)(((byte)(195))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(217)))), ((int)(((byte)(190))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(166)))))};
            this.scanningTemplate.JobIDAskedFor = -1;
            this.scanningTemplate.JobIDNameAskedFor = "";
            this.scanningTemplate.Location = new System.Drawing.Point(3, 12);
            this.scanningTemplate.LUTBarDescription = "Focus Map";
            this.scanningTemplate.LUTBarInHeight = 144;
            this.scanningTemplate.LUTBarLowerText = "-- 0.0";
            this.scanningTemplate.LUTBarUpperText = "-- 1.0";
            this.scanningTemplate.MachineType = EvvaTra.ScanningTemplate.EMACHINETYPE.TCS_UNKNOWN;
            this.scanningTemplate.MatrixJobPattern = "";

            motorizedCorrRing.Angle = 0;
            motorizedCorrRing.AngleMax = 0;
            motorizedCorrRing.AngleMin = 0;
            this.scanningTemplate.MotorizedCorrRing = motorizedCorrRing;
            this.scanningTemplate.MsgDialogResult = System.Windows.Forms.DialogResult.None;
            this.scanningTemplate.Name = "scanningTemplate";
            this.scanningTemplate.PetriDishVisualisation = false;
            this.scanningTemplate.PumpDelay = 1000;
            this.scanningTemplate.PumpRepeatInterval = 1;
            this.scanningTemplate.PumpTime = 1000;
            this.scanningTemplate.ScanFieldArrayOffsetZ = 0;
            this.scanningTemplate.ScanFieldDiameter = 40;
            this.scanningTemplate.ScanFieldDistanceX = 2;
            this.scanningTemplate.ScanFieldDistanceY = 2;
            this.scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.NONE;
            this.scanningTemplate.ScanFieldShapeDesign = EvvaTra.ScanningTemplate.ScanFieldShape.CIRCLE;
            this.scanningTemplate.ScanFieldStageDistanceX = 0;
            this.scanningTemplate.ScanFieldStageDistanceY = 0;
            this.scanningTemplate.ScanFieldStageStartPositionX = 0;
            this.scanningTemplate.ScanFieldStageStartPositionY = 0;
            this.scanningTemplate.ScanningTemplateType = EvvaTra.ScanningTemplate.ESCANTYPE.TW;
            this.scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.IDLE;
            this.scanningTemplate.ScanWellStageDistanceX = 0;
            this.scanningTemplate.ScanWellStageDistanceY = 0;
            this.scanningTemplate.SelectedAutofocusJobName = null;
            this.scanningTemplate.SelectedScanJobID = ((uint)(0u));
            this.scanningTemplate.SelectedScanJobIsLiveImage = false;
            this.scanningTemplate.SelectedScanJobName = null;
            this.scanningTemplate.SelectedTrackJobName = null;
            this.scanningTemplate.SetParent = this.scanningTemplatePanel1;
            this.scanningTemplate.ShowCAMLogger = false;
            this.scanningTemplate.ShowDriftCompensationFields = false;
            this.scanningTemplate.ShowMosaicCalibrationFields = false;
            this.scanningTemplate.ShowPumpFields = false;
            this.scanningTemplate.ShowTrackingFields = false;
            this.scanningTemplate.Size = new System.Drawing.Size(858, 545);
            this.scanningTemplate.StopSelfTestScan = false;
            this.scanningTemplate.SystemID = 0;
            this.scanningTemplate.SystemType = EvvaTra.ScanningTemplate.ESYSTEMTYPE.eTCS_SP;
            this.scanningTemplate.TabIndex = 22;
            this.scanningTemplate.TextColorHeatMapDescription = System.Drawing.Color.DimGray;
            this.scanningTemplate.TextColorTextBox = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.scanningTemplate.TextColorWellplateDescription = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.scanningTemplate.TextFillColorTextBox = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(166)))), ((int)(((byte)(161)))));
            this.scanningTemplate.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scanningTemplate.TextFontHeatMap = new System.Drawing.Font("Arial", 10F);
            this.scanningTemplate.TextWellPlateHorizontal = new string[] {
        "A",
        "B",
        "C",
        "D",
        "E",
        "F",
        "G",
        "H",
        "I",
        "J",
        "K",
        "L",
        "M",
        "N",
        "O",
        "P",
        "Q",
        "R",
        "S",
        "T",
        "U",
        "V",
        "W",
        "X",
        "Y",
        "Z",
        "AA",
        "BB",
        "CC",
        "DD",
        "EE",
        "FF"};
            this.scanningTemplate.TextWellPlateVertical = new string[] {
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9",
        "10",
        "11",
        "12",
        "13",
        "14",
        "15",
        "16",
        "17",
        "18",
        "19",
        "20",
        "21",
        "22",
        "23",
        "24",
        "25",
        "26",
        "27",
        "28",
        "29",
        "30",
        "31",
        "32",
        "33",
        "34",
        "35",
        "36",
        "37",
        "38",
        "39",
        "40",
        "41",
        "42",
        "43",
        "44",
        "45",
        "46",
        "47",
        "48",
        "49",
        "50",
        "51",
        "52"};
            this.scanningTemplate.TrackAdaptiveThreshold = 3;
            this.scanningTemplate.TrackingJobID = 0;
            this.scanningTemplate.TrackRepeatInterval = 1;
            this.scanningTemplate.TrackSizeOfSmallObject = 15;
            this.scanningTemplate.TriggerIN = 0;
            this.scanningTemplate.TriggerOUT = 0;
            this.scanningTemplate.TriggerRepeatCycles = 1;
            this.scanningTemplate.WellsDistanceX = 42;
            this.scanningTemplate.WellsDistanceY = 42;
            this.scanningTemplate.WidthOfSingleWell = 502;
            this.scanningTemplate.ZUseMode = 0;
            this.scanningTemplate.ZUseModus = EvvaTra.ScanningTemplate.EZUSEMODE.ZUSE_UNUSED;
            this.scanningTemplate.MatrixActionEvent += new EvvaTra.ScanningTemplate.ScanningTemplate.MatrixActionEventHandler(this.OnMatrixTemplateAction);
            // 
            // btnWellPlate1536
            // 
            this.btnWellPlate1536.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnWellPlate1536.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnWellPlate1536.BackColor = System.Drawing.Color.Transparent;
            this.btnWellPlate1536.BorderColorDown = System.Drawing.Color.White;
            this.btnWellPlate1536.BorderColorUp = System.Drawing.Color.White;
            this.btnWellPlate1536.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnWellPlate1536.ButtonColorDown = System.Drawing.Color.Black;
            this.btnWellPlate1536.ButtonColorUp = System.Drawing.Color.Black;
            this.btnWellPlate1536.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnWellPlate1536.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnWellPlate1536.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnWellPlate1536.ButtonImageOff = global::RenvaVel.Properties.Resources.Wellplate1536;
            this.btnWellPlate1536.ButtonImageOn = global::RenvaVel.Properties.Resources.Wellplate1536;
            this.btnWellPlate1536.ButtonOn = false;
            this.btnWellPlate1536.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.LEFT_ONLY_ROUND_EDGED;
            this.btnWellPlate1536.ButtonToggleMode = true;
            this.btnWellPlate1536.CornerRadius = 11;
            this.btnWellPlate1536.CornerRadiusLowerLeft = 3;
            this.btnWellPlate1536.CornerRadiusUpperLeft = 3;
            this.btnWellPlate1536.DrawIndividualCorners = true;
            this.btnWellPlate1536.EnableImage = true;
            this.btnWellPlate1536.EnableShadow = true;
            this.btnWellPlate1536.EnableText = false;
            this.btnWellPlate1536.ImageCentered = true;
            this.btnWellPlate1536.ImageOffsetX = -1;
            this.btnWellPlate1536.Location = new System.Drawing.Point(803, 490);
            this.btnWellPlate1536.Name = "btnWellPlate1536";
            this.btnWellPlate1536.SetParent = this.scanningTemplate;
            this.btnWellPlate1536.ShadowColor = System.Drawing.Color.Black;
            this.btnWellPlate1536.ShadowThickness = 3;
            this.btnWellPlate1536.Size = new System.Drawing.Size(52, 52);
            this.btnWellPlate1536.TabIndex = 13;
            this.btnWellPlate1536.TextColorDown = System.Drawing.Color.White;
            this.btnWellPlate1536.TextColorUp = System.Drawing.Color.White;
            this.btnWellPlate1536.TextDown = "Button On";
            this.btnWellPlate1536.TextFont = new System.Drawing.Font("Arial", 10);
            this.btnWellPlate1536.TextOffsetX = 0;
            this.btnWellPlate1536.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnWellPlate1536, "A pre-defined scanning template for (Alrinor released(!)) wellplates with 1536 well" +
                    "s.");
            this.btnWellPlate1536.TransparentColor = System.Drawing.Color.Magenta;
            this.btnWellPlate1536.Click += new System.EventHandler(this.OnWellPlateSelect);
            // 
            // scanningTemplatePanel1
            // 
            this.scanningTemplatePanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.scanningTemplatePanel1.BorderColor = System.Drawing.Color.Black;
            this.scanningTemplatePanel1.Controls.Add(this.label4);
            this.scanningTemplatePanel1.Controls.Add(this.scanningTemplate);
            this.scanningTemplatePanel1.CornerRadius = 11;
            this.scanningTemplatePanel1.CornerRadiusLowerLeft = 11;
            this.scanningTemplatePanel1.CornerRadiusLowerRight = 11;
            this.scanningTemplatePanel1.CornerRadiusUpperLeft = 11;
            this.scanningTemplatePanel1.CornerRadiusUpperRight = 11;
            this.scanningTemplatePanel1.DrawIndividualCorners = false;
            this.scanningTemplatePanel1.EnableShadow = true;
            this.scanningTemplatePanel1.Location = new System.Drawing.Point(7, 5);
            this.scanningTemplatePanel1.Name = "scanningTemplatePanel1";
            this.scanningTemplatePanel1.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.scanningTemplatePanel1.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.scanningTemplatePanel1.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.scanningTemplatePanel1.ShadowColor = System.Drawing.Color.Black;
            this.scanningTemplatePanel1.ShadowThickness = 2;
            this.scanningTemplatePanel1.Size = new System.Drawing.Size(871, 560);
            this.scanningTemplatePanel1.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(22, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(131, 16);
            this.label4.TabIndex = 22;
            this.label4.Text = "Scanning Template";
            // 
            // numCurrentZPos
            // 
            this.numCurrentZPos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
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
            this.numCurrentXPos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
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
        }
        #endregion InitializeComponent

    }

}
