namespace RenvaVel.MatrixApp1 {
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using EvvaTra.ScanningTemplate;
	using EvvaTra.Button;
	using static EvvaTra.ScanningTemplate.FSXMLSerializer;
	using RenvaVel.Properties;
	
	public partial class
	MatrixApplication1 : System.Windows.Forms.UserControl {
		private void InitializeComponentPart3() { 
			EvvaTra.GUILibrary.ScanningTemplate.EventArgs.CAMMotorizedCorrRingObject cAMMotorizedCorrRingObject1 = new EvvaTra.GUILibrary.ScanningTemplate.EventArgs.CAMMotorizedCorrRingObject();
			btnMoveToStartPtXY.ShadowColor = System.Drawing.Color.Black;
			btnMoveToStartPtXY.ShadowThickness = 3;
			btnMoveToStartPtXY.Size = new System.Drawing.Size(63, 28);
			btnMoveToStartPtXY.TabIndex = 17;
			btnMoveToStartPtXY.TextColorDown = System.Drawing.Color.White;
			btnMoveToStartPtXY.TextColorUp = System.Drawing.Color.White;
			btnMoveToStartPtXY.TextDown = "Move To";
			btnMoveToStartPtXY.TextFont = new System.Drawing.Font("Arial", 10F);
			btnMoveToStartPtXY.TextOffsetX = 2;
			btnMoveToStartPtXY.TextUp = "Move To";
			this.toolTip.SetToolTip(this.btnMoveToStartPtXY, "The stage will move back to the start position");
			btnMoveToStartPtXY.TransparentColor = System.Drawing.Color.Magenta;
			btnMoveToStartPtXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
			// 
			// label9
			// 
			label9.BackColor = System.Drawing.Color.Transparent;
			label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label9.Location = new System.Drawing.Point(15, 61);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(109, 17);
			label9.TabIndex = 27;
			label9.Text = "Well Distance";
			// 
			// label11
			// 
			label11.AutoSize = true;
			label11.BackColor = System.Drawing.Color.Transparent;
			label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			label11.Location = new System.Drawing.Point(151, 69);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(43, 13);
			label11.TabIndex = 28;
			label11.Text = "dX [µm]";
			// 
			// label10
			// 
			label10.AutoSize = true;
			label10.BackColor = System.Drawing.Color.Transparent;
			label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			label10.Location = new System.Drawing.Point(228, 69);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(43, 13);
			label10.TabIndex = 29;
			label10.Text = "dY [µm]";
			// 
			// btnLearnDistanceWellsXY
			// 
			btnLearnDistanceWellsXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
			btnLearnDistanceWellsXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			btnLearnDistanceWellsXY.BackColor = System.Drawing.Color.Transparent;
			btnLearnDistanceWellsXY.BorderColorDown = System.Drawing.Color.White;
			btnLearnDistanceWellsXY.BorderColorUp = System.Drawing.Color.White;
			btnLearnDistanceWellsXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.STEEL;
			btnLearnDistanceWellsXY.ButtonColorDown = System.Drawing.Color.Black;
			btnLearnDistanceWellsXY.ButtonColorUp = System.Drawing.Color.Black;
			btnLearnDistanceWellsXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			btnLearnDistanceWellsXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			btnLearnDistanceWellsXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			btnLearnDistanceWellsXY.ButtonImageOff = null;
			btnLearnDistanceWellsXY.ButtonImageOn = null;
			btnLearnDistanceWellsXY.ButtonOn = false;
			btnLearnDistanceWellsXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.DOWN_LEFT_ROUND_CORNERED_45;
			btnLearnDistanceWellsXY.ButtonToggleMode = false;
			btnLearnDistanceWellsXY.CornerRadius = 11;
			btnLearnDistanceWellsXY.CornerRadiusLowerLeft = 3;
			btnLearnDistanceWellsXY.CornerRadiusUpperLeft = 3;
			btnLearnDistanceWellsXY.DrawIndividualCorners = true;
			btnLearnDistanceWellsXY.EnableImage = false;
			btnLearnDistanceWellsXY.EnableShadow = true;
			btnLearnDistanceWellsXY.EnableText = true;
			btnLearnDistanceWellsXY.ImageCentered = true;
			btnLearnDistanceWellsXY.ImageOffsetX = -1;
			btnLearnDistanceWellsXY.Location = new System.Drawing.Point(8, 81);
			btnLearnDistanceWellsXY.Name = "btnLearnDistanceWellsXY";
			btnLearnDistanceWellsXY.SetParent = roundPanel4;
			btnLearnDistanceWellsXY.ShadowColor = System.Drawing.Color.Black;
			btnLearnDistanceWellsXY.ShadowThickness = 3;
			btnLearnDistanceWellsXY.Size = new System.Drawing.Size(63, 28);
			btnLearnDistanceWellsXY.TabIndex = 17;
			btnLearnDistanceWellsXY.TextColorDown = System.Drawing.Color.White;
			btnLearnDistanceWellsXY.TextColorUp = System.Drawing.Color.White;
			btnLearnDistanceWellsXY.TextDown = "Learn";
			btnLearnDistanceWellsXY.TextFont = new System.Drawing.Font("Arial", 10F);
			btnLearnDistanceWellsXY.TextOffsetX = 4;
			btnLearnDistanceWellsXY.TextUp = "Learn";
			this.toolTip.SetToolTip(this.btnLearnDistanceWellsXY, "This is the distance between corresponding scan fields in neighborhood wells");
			btnLearnDistanceWellsXY.TransparentColor = System.Drawing.Color.Magenta;
			btnLearnDistanceWellsXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
			// 
			// btnMoveToWellXY
			// 
			btnMoveToWellXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
			btnMoveToWellXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			btnMoveToWellXY.BackColor = System.Drawing.Color.Transparent;
			btnMoveToWellXY.BorderColorDown = System.Drawing.Color.White;
			btnMoveToWellXY.BorderColorUp = System.Drawing.Color.White;
			btnMoveToWellXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.STEEL;
			btnMoveToWellXY.ButtonColorDown = System.Drawing.Color.Black;
			btnMoveToWellXY.ButtonColorUp = System.Drawing.Color.Black;
			btnMoveToWellXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			btnMoveToWellXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			btnMoveToWellXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			btnMoveToWellXY.ButtonImageOff = null;
			btnMoveToWellXY.ButtonImageOn = null;
			btnMoveToWellXY.ButtonOn = false;
			btnMoveToWellXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.UP_RIGHT_ROUND_CORNERED_90;
			btnMoveToWellXY.ButtonToggleMode = false;
			btnMoveToWellXY.CornerRadius = 11;
			btnMoveToWellXY.CornerRadiusLowerRight = 3;
			btnMoveToWellXY.CornerRadiusUpperRight = 3;
			btnMoveToWellXY.DrawIndividualCorners = true;
			btnMoveToWellXY.EnableImage = false;
			btnMoveToWellXY.EnableShadow = true;
			btnMoveToWellXY.EnableText = true;
			btnMoveToWellXY.ImageCentered = true;
			btnMoveToWellXY.ImageOffsetX = 0;
			btnMoveToWellXY.Location = new System.Drawing.Point(69, 81);
			btnMoveToWellXY.Name = "btnMoveToWellXY";
			btnMoveToWellXY.SetParent = roundPanel4;
			btnMoveToWellXY.ShadowColor = System.Drawing.Color.Black;
			btnMoveToWellXY.ShadowThickness = 3;
			btnMoveToWellXY.Size = new System.Drawing.Size(63, 28);
			btnMoveToWellXY.TabIndex = 17;
			btnMoveToWellXY.TextColorDown = System.Drawing.Color.White;
			btnMoveToWellXY.TextColorUp = System.Drawing.Color.White;
			btnMoveToWellXY.TextDown = "Move To";
			btnMoveToWellXY.TextFont = new System.Drawing.Font("Arial", 10F);
			btnMoveToWellXY.TextOffsetX = 2;
			btnMoveToWellXY.TextUp = "Move To";
			this.toolTip.SetToolTip(this.btnMoveToWellXY, "Will move to the corresponding scan field of the neightborhood well");
			btnMoveToWellXY.TransparentColor = System.Drawing.Color.Magenta;
			btnMoveToWellXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
			// 
			// label15
			// 
			label15.AutoSize = true;
			label15.BackColor = System.Drawing.Color.Transparent;
			label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label15.Location = new System.Drawing.Point(15, 117);
			label15.Name = "label15";
			label15.Size = new System.Drawing.Size(74, 13);
			label15.TabIndex = 32;
			label15.Text = "Field Distance";
			// 
			// label13
			// 
			label13.AutoSize = true;
			label13.BackColor = System.Drawing.Color.Transparent;
			label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			label13.Location = new System.Drawing.Point(151, 123);
			label13.Name = "label13";
			label13.Size = new System.Drawing.Size(43, 13);
			label13.TabIndex = 33;
			label13.Text = "dX [µm]";
			// 
			// label12
			// 
			label12.AutoSize = true;
			label12.BackColor = System.Drawing.Color.Transparent;
			label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			label12.Location = new System.Drawing.Point(228, 123);
			label12.Name = "label12";
			label12.Size = new System.Drawing.Size(43, 13);
			label12.TabIndex = 34;
			label12.Text = "dY [µm]";
			// 
			// btnMoveToFieldXY
			// 
			btnMoveToFieldXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
			btnMoveToFieldXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			btnMoveToFieldXY.BackColor = System.Drawing.Color.Transparent;
			btnMoveToFieldXY.BorderColorDown = System.Drawing.Color.White;
			btnMoveToFieldXY.BorderColorUp = System.Drawing.Color.White;
			btnMoveToFieldXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.STEEL;
			btnMoveToFieldXY.ButtonColorDown = System.Drawing.Color.Black;
			btnMoveToFieldXY.ButtonColorUp = System.Drawing.Color.Black;
			btnMoveToFieldXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			btnMoveToFieldXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			btnMoveToFieldXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			btnMoveToFieldXY.ButtonImageOff = null;
			btnMoveToFieldXY.ButtonImageOn = null;
			btnMoveToFieldXY.ButtonOn = false;
			btnMoveToFieldXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.UP_RIGHT_ROUND_CORNERED_90;
			btnMoveToFieldXY.ButtonToggleMode = false;
			btnMoveToFieldXY.CornerRadius = 11;
			btnMoveToFieldXY.CornerRadiusLowerRight = 3;
			btnMoveToFieldXY.CornerRadiusUpperRight = 3;
			btnMoveToFieldXY.DrawIndividualCorners = true;
			btnMoveToFieldXY.EnableImage = false;
			btnMoveToFieldXY.EnableShadow = true;
			btnMoveToFieldXY.EnableText = true;
			btnMoveToFieldXY.ImageCentered = true;
			btnMoveToFieldXY.ImageOffsetX = 0;
			btnMoveToFieldXY.Location = new System.Drawing.Point(69, 136);
			btnMoveToFieldXY.Name = "btnMoveToFieldXY";
			btnMoveToFieldXY.SetParent = roundPanel4;
			btnMoveToFieldXY.ShadowColor = System.Drawing.Color.Black;
			btnMoveToFieldXY.ShadowThickness = 3;
			btnMoveToFieldXY.Size = new System.Drawing.Size(63, 28);
			btnMoveToFieldXY.TabIndex = 17;
			btnMoveToFieldXY.TextColorDown = System.Drawing.Color.White;
			btnMoveToFieldXY.TextColorUp = System.Drawing.Color.White;
			btnMoveToFieldXY.TextDown = "Move To";
			btnMoveToFieldXY.TextFont = new System.Drawing.Font("Arial", 10F);
			btnMoveToFieldXY.TextOffsetX = 2;
			btnMoveToFieldXY.TextUp = "Move To";
			this.toolTip.SetToolTip(this.btnMoveToFieldXY, "Will move to the neighborhood scan field in the same well");
			btnMoveToFieldXY.TransparentColor = System.Drawing.Color.Magenta;
			btnMoveToFieldXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
			// 
			// btnLearnDistanceFieldsXY
			// 
			btnLearnDistanceFieldsXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
			btnLearnDistanceFieldsXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			btnLearnDistanceFieldsXY.BackColor = System.Drawing.Color.Transparent;
			btnLearnDistanceFieldsXY.BorderColorDown = System.Drawing.Color.White;
			btnLearnDistanceFieldsXY.BorderColorUp = System.Drawing.Color.White;
			btnLearnDistanceFieldsXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.STEEL;
			btnLearnDistanceFieldsXY.ButtonColorDown = System.Drawing.Color.Black;
			btnLearnDistanceFieldsXY.ButtonColorUp = System.Drawing.Color.Black;
			btnLearnDistanceFieldsXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			btnLearnDistanceFieldsXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			btnLearnDistanceFieldsXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			btnLearnDistanceFieldsXY.ButtonImageOff = null;
			btnLearnDistanceFieldsXY.ButtonImageOn = null;
			btnLearnDistanceFieldsXY.ButtonOn = false;
			btnLearnDistanceFieldsXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.DOWN_LEFT_ROUND_CORNERED_45;
			btnLearnDistanceFieldsXY.ButtonToggleMode = false;
			btnLearnDistanceFieldsXY.CornerRadius = 11;
			btnLearnDistanceFieldsXY.CornerRadiusLowerLeft = 3;
			btnLearnDistanceFieldsXY.CornerRadiusUpperLeft = 3;
			btnLearnDistanceFieldsXY.DrawIndividualCorners = true;
			btnLearnDistanceFieldsXY.EnableImage = false;
			btnLearnDistanceFieldsXY.EnableShadow = true;
			btnLearnDistanceFieldsXY.EnableText = true;
			btnLearnDistanceFieldsXY.ImageCentered = true;
			btnLearnDistanceFieldsXY.ImageOffsetX = -1;
			btnLearnDistanceFieldsXY.Location = new System.Drawing.Point(8, 136);
			btnLearnDistanceFieldsXY.Name = "btnLearnDistanceFieldsXY";
			btnLearnDistanceFieldsXY.SetParent = roundPanel4;
			btnLearnDistanceFieldsXY.ShadowColor = System.Drawing.Color.Black;
			btnLearnDistanceFieldsXY.ShadowThickness = 3;
			btnLearnDistanceFieldsXY.Size = new System.Drawing.Size(63, 28);
			btnLearnDistanceFieldsXY.TabIndex = 17;
			btnLearnDistanceFieldsXY.TextColorDown = System.Drawing.Color.White;
			btnLearnDistanceFieldsXY.TextColorUp = System.Drawing.Color.White;
			btnLearnDistanceFieldsXY.TextDown = "Learn";
			btnLearnDistanceFieldsXY.TextFont = new System.Drawing.Font("Arial", 10F);
			btnLearnDistanceFieldsXY.TextOffsetX = 4;
			btnLearnDistanceFieldsXY.TextUp = "Learn";
			this.toolTip.SetToolTip(this.btnLearnDistanceFieldsXY, "This is the distance between neighborhood scan fields within the same(!) well");
			btnLearnDistanceFieldsXY.TransparentColor = System.Drawing.Color.Magenta;
			btnLearnDistanceFieldsXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
			// 
			// label14
			// 
			label14.AutoSize = true;
			label14.BackColor = System.Drawing.Color.Transparent;
			label14.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label14.Location = new System.Drawing.Point(9, 12);
			label14.Name = "label14";
			label14.Size = new System.Drawing.Size(156, 16);
			label14.TabIndex = 10;
			label14.Text = "Experiment Adjustment";
			// 
			// btnHelp
			// 
			btnHelp.AutoScrollMargin = new System.Drawing.Size(0, 0);
			btnHelp.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			btnHelp.BackColor = System.Drawing.Color.Transparent;
			btnHelp.BorderColorDown = System.Drawing.Color.White;
			btnHelp.BorderColorUp = System.Drawing.Color.White;
			btnHelp.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.STEEL;
			btnHelp.ButtonColorDown = System.Drawing.Color.Black;
			btnHelp.ButtonColorUp = System.Drawing.Color.Black;
			btnHelp.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			btnHelp.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			btnHelp.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			btnHelp.ButtonImageOff = null;
			btnHelp.ButtonImageOn = null;
			btnHelp.ButtonOn = false;
			btnHelp.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RECTANGLE;
			btnHelp.ButtonToggleMode = false;
			btnHelp.CornerRadius = 5;
			btnHelp.DrawIndividualCorners = false;
			btnHelp.EnableImage = false;
			btnHelp.EnableShadow = true;
			btnHelp.EnableText = true;
			btnHelp.ImageCentered = true;
			btnHelp.ImageOffsetX = -1;
			btnHelp.Location = new System.Drawing.Point(829, -1);
			btnHelp.Name = "btnHelp";
			btnHelp.SetParent = scanningTemplate;
			btnHelp.ShadowColor = System.Drawing.Color.Black;
			btnHelp.ShadowThickness = 3;
			btnHelp.Size = new System.Drawing.Size(28, 28);
			btnHelp.TabIndex = 17;
			btnHelp.TextColorDown = System.Drawing.Color.White;
			btnHelp.TextColorUp = System.Drawing.Color.White;
			btnHelp.TextDown = "?";
			btnHelp.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			btnHelp.TextOffsetX = 1;
			btnHelp.TextUp = "?";
			this.toolTip.SetToolTip(this.btnHelp, "Will load the help file");
			btnHelp.TransparentColor = System.Drawing.Color.Magenta;
			btnHelp.Click += new System.EventHandler(this.OnBtnHelp);
			// 
			// scanningTemplate
			// 
			scanningTemplate.AgendaBulletWidth = 12;
			scanningTemplate.AgendaFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			scanningTemplate.AgendaLineDistance = 16;
			scanningTemplate.AgendaTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
			scanningTemplate.AgendaTextDistance = 20;
			scanningTemplate.AgendaTextWidth = 120;
			scanningTemplate.AgendaXPosition = 45;
			scanningTemplate.AgendaYPosition = 0;
			scanningTemplate.ApplicationType = EvvaTra.ScanningTemplate.EAPPLICATIONTYPE.HIGHCONTENTSCREENING;
			scanningTemplate.AutoFocusColor = System.Drawing.Color.Coral;
			scanningTemplate.AutoFocusDzOffset = 0;
			scanningTemplate.AutofocusJobID = 0;
			scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.None;
			scanningTemplate.AutoFocusScanFieldInterval = 2;
			scanningTemplate.AutoFocusScanRange = 10;
			scanningTemplate.AutoFocusSliceCount = 10;
			scanningTemplate.AutoScrollMargin = new System.Drawing.Size(0, 0);
			scanningTemplate.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			scanningTemplate.BackColor = System.Drawing.Color.Transparent;
			scanningTemplate.BlinkerEnabled = false;
			EvvaTra.ScanningTemplate.ScanField scanField1 = new EvvaTra.ScanningTemplate.ScanField();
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
			scanField1.Indicator = EvvaTra.ScanningTemplate.ScanFieldIndicator.INBOUND;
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
			scanField1.State = EvvaTra.ScanningTemplate.ScanFieldState.SCANNED;
			scanField1.WellX = 1;
			scanField1.WellY = 1;
			scanningTemplate.BlinkerField = scanField1;
			scanningTemplate.BlinkerIntervall = 500;
			scanningTemplate.CAMCommandReceived = "";
			scanningTemplate.CAMPathToLastImageBatchSaved = "";
			scanningTemplate.ColorActiveScanField = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			scanningTemplate.ColorDesign = EvvaTra.ScanningTemplate.ColorDesigns.BLACKIRON;
			scanningTemplate.ColorInActiveScanField = System.Drawing.Color.Red;
			scanningTemplate.ColorRubberBand = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			scanningTemplate.ColorScanFieldForAutomaticWaterRefill = System.Drawing.Color.LimeGreen;
			scanningTemplate.ColorSelectedFields = System.Drawing.Color.YellowGreen;
			scanningTemplate.ColorWellFilled = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			scanningTemplate.ColorWellOutline = System.Drawing.Color.Black;
			scanningTemplate.ColorWellOutlineSelected2 = System.Drawing.Color.Yellow;
			scanningTemplate.ContextType = EvvaTra.ScanningTemplate.ECONTEXTTYPE.DEFAULT;
			scanningTemplate.Controls.Add(this.btnHelp);
			scanningTemplate.Controls.Add(this.btnWellPlate1536);
			scanningTemplate.CountOfScanFieldsX = 12;
			scanningTemplate.CountOfScanFieldsY = 8;
			scanningTemplate.CountOfWellsX = 1;
			scanningTemplate.CountOfWellsY = 1;
			EvvaTra.ScanningTemplate.ScanWell scanWell1 = new EvvaTra.ScanningTemplate.ScanWell();
			scanWell1.FieldXStartCoordinate = 0;
			scanWell1.FieldYStartCoordinate = 0;
			scanWell1.FieldZCoordinate = 0;
			scanWell1.Indicator = EvvaTra.ScanningTemplate.ScanWellIndicator.RUNNING;
			scanWell1.Item = 0;
			scanWell1.MosaicFlipImage = false;
			scanWell1.MosaicImageEndX = 1E-06;
			scanWell1.MosaicImageEndY = 1E-06;
			scanWell1.MosaicImageHeight = 1E-06;
			scanWell1.MosaicImageStartX = 0;
			scanWell1.MosaicImageStartY = 0;
			scanWell1.MosaicImageWidth = 1E-06;
			scanWell1.MosaicScanImageRotation = 0;
			scanWell1.MosaicSingleImageHeight = 1E-06;
			scanWell1.MosaicSingleImageWidth = 1E-06;
			scanWell1.MosaicTileImageOverlapX = 0;
			scanWell1.MosaicTileImageOverlapY = 0;
			scanWell1.ScanFieldDiameter = 0;
			scanWell1.ScanWellRectAngle = new System.Drawing.Rectangle(98, 85, 542, 374);
			scanWell1.Selected = true;
			scanWell1.SlideNo = 1;
			scanWell1.WellX = 1;
			scanWell1.WellXOffset = 0;
			scanWell1.WellY = 1;
			scanWell1.WellYOffset = 0;
			scanWell1.XCountOfFields = 12;
			scanWell1.YCountOfFields = 8;
			scanningTemplate.CurrentSelectedScanWell = scanWell1;
			scanningTemplate.Description = "Alrinor Scanning Template                               ";
			scanningTemplate.DescriptionFont = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			scanningTemplate.DescriptionTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
			scanningTemplate.DrawRandomizedTestFocusMap = false;
			scanningTemplate.DrawRandomizedTestHeatMap = false;
			scanningTemplate.DrawRandomScanFields = false;
			scanningTemplate.DrawText = true;
			scanningTemplate.DrawWellOutlineIfSelected = false;
			scanningTemplate.DriftRepeatInterval = 1;
			scanningTemplate.DriftScanRange = 5;
			scanningTemplate.DriftSliceCount = 10;
			EvvaTra.ScanningTemplate.DriveLimits driveLimits1 = new EvvaTra.ScanningTemplate.DriveLimits();
			driveLimits1.XMax = 0;
			driveLimits1.XMin = 0;
			driveLimits1.YMax = 0;
			driveLimits1.YMin = 0;
			driveLimits1.ZMax = 0;
			driveLimits1.ZMin = 0;
			scanningTemplate.DriveLimits = driveLimits1;
			scanningTemplate.EnableAgenda = true;
			scanningTemplate.EnableAutoFocusDZOffset = false;
			scanningTemplate.EnableAutoFocusFieldMask = false;
			scanningTemplate.EnableCAM = false;
			scanningTemplate.EnableCAMEchoForClients = true;
			scanningTemplate.EnableContextMenu = true;
			scanningTemplate.EnableDescription = true;
			scanningTemplate.EnableDetailedErrorReport = false;
			scanningTemplate.EnableDrift = false;
			scanningTemplate.EnableHeatMap = false;
			scanningTemplate.EnableIndividualWellScanFieldCount = false;
			scanningTemplate.EnableLUTBarInAgenda = false;
			scanningTemplate.EnableMultiSelection = false;
			scanningTemplate.EnablePump = false;
			scanningTemplate.EnableRubberBand = true;
			scanningTemplate.EnableSoundprogress = false;
			scanningTemplate.EnableToSaveTransfectionDateTime = false;
			scanningTemplate.EnableTracking = false;
			scanningTemplate.EnableTrackRemoveBoundaryObjects = false;
			scanningTemplate.EnableTrackRemoveSmallObjects = false;
			scanningTemplate.EnableTrigger = false;
			EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Experimenter experimenter1 = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Experimenter();
			experimenter1.Items = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.UserData[] {
									};
			scanningTemplate.Experimenter = experimenter1;
			scanningTemplate.ExperimenTimeDistance = 15;
			scanningTemplate.FixHeigthOfWell = 100;
			scanningTemplate.FixWidthOfWell = 150;
			scanningTemplate.Folder = null;
			EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Group group1 = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Group();
			group1.Items = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.GroupData[] {
									};
			scanningTemplate.Group = group1;
			scanningTemplate.HeigthOfSingleWell = 334;
			scanningTemplate.HelpFile = "";
			scanningTemplate.HoldSize = false;
			scanningTemplate.IgnoreMouseEvents = false;
			EvvaTra.ScanningTemplate.IndividualSystemData individualSystemData1 = new EvvaTra.ScanningTemplate.IndividualSystemData();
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
			scanningTemplate.IndividualSystemData = individualSystemData1;
			scanningTemplate.JobColors = new System.Drawing.Color[] {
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
			scanningTemplate.JobIDAskedFor = -1;
			scanningTemplate.JobIDNameAskedFor = "";
			scanningTemplate.Location = new System.Drawing.Point(3, 12);
			scanningTemplate.LUTBarDescription = "Focus Map";
			scanningTemplate.LUTBarInHeight = 144;
			scanningTemplate.LUTBarLowerText = "-- 0.0";
			scanningTemplate.LUTBarUpperText = "-- 1.0";
			scanningTemplate.MachineType = EvvaTra.ScanningTemplate.EMACHINETYPE.NONE;
			scanningTemplate.MatrixJobPattern = "";
			cAMMotorizedCorrRingObject1.Angle = 0F;
			cAMMotorizedCorrRingObject1.AngleMax = 0F;
			cAMMotorizedCorrRingObject1.AngleMin = 0F;
			scanningTemplate.MotorizedCorrRing = cAMMotorizedCorrRingObject1;
			scanningTemplate.MsgDialogResult = System.Windows.Forms.DialogResult.None;
			scanningTemplate.Name = "scanningTemplate";
			scanningTemplate.PetriDishVisualisation = false;
			scanningTemplate.PumpDelay = 1000;
			scanningTemplate.PumpRepeatInterval = 1;
			scanningTemplate.PumpTime = 1000;
			scanningTemplate.ScanFieldArrayOffsetZ = 0;
			scanningTemplate.ScanFieldDiameter = 40;
			scanningTemplate.ScanFieldDistanceX = 2;
			scanningTemplate.ScanFieldDistanceY = 2;
			scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.NONE;
			scanningTemplate.ScanFieldShapeDesign = EvvaTra.ScanningTemplate.ScanFieldShape.CIRCLE;
			scanningTemplate.ScanFieldStageDistanceX = 0;
			scanningTemplate.ScanFieldStageDistanceY = 0;
			scanningTemplate.ScanFieldStageStartPositionX = 0;
			scanningTemplate.ScanFieldStageStartPositionY = 0;
			scanningTemplate.ScanningTemplateType = EvvaTra.ScanningTemplate.ESCANTYPE.SCREENING;
			scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.RESET;
			scanningTemplate.ScanWellStageDistanceX = 0;
			scanningTemplate.ScanWellStageDistanceY = 0;
			scanningTemplate.SelectedAutofocusJobName = null;
			scanningTemplate.SelectedScanJobID = ((uint)(0));
			scanningTemplate.SelectedScanJobIsLiveImage = false;
			scanningTemplate.SelectedScanJobName = null;
			scanningTemplate.SelectedTrackJobName = null;
			scanningTemplate.SetParent = scanningTemplatePanel1;
			scanningTemplate.ShowCAMLogger = false;
			scanningTemplate.ShowDriftCompensationFields = false;
			scanningTemplate.ShowMosaicCalibrationFields = false;
			scanningTemplate.ShowPumpFields = false;
			scanningTemplate.ShowTrackingFields = false;
			scanningTemplate.Size = new System.Drawing.Size(858, 545);
			scanningTemplate.StopSelfTestScan = false;
			scanningTemplate.SystemID = 0;
			scanningTemplate.SystemType = EvvaTra.ScanningTemplate.ESYSTEMTYPE.NONE;
			scanningTemplate.TabIndex = 22;
			scanningTemplate.TextColorHeatMapDescription = System.Drawing.Color.DimGray;
			scanningTemplate.TextColorTextBox = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			scanningTemplate.TextColorWellplateDescription = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			scanningTemplate.TextFillColorTextBox = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(166)))), ((int)(((byte)(161)))));
			scanningTemplate.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			scanningTemplate.TextFontHeatMap = new System.Drawing.Font("Arial", 10F);
			scanningTemplate.TextWellPlateHorizontal = new string[] {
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
			scanningTemplate.TextWellPlateVertical = new string[] {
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
			scanningTemplate.TrackAdaptiveThreshold = 3;
			scanningTemplate.TrackingJobID = 0;
			scanningTemplate.TrackRepeatInterval = 1;
			scanningTemplate.TrackSizeOfSmallObject = 15;
			scanningTemplate.TriggerIN = 0;
			scanningTemplate.TriggerOUT = 0;
			scanningTemplate.TriggerRepeatCycles = 1;
			scanningTemplate.WellsDistanceX = 42;
			scanningTemplate.WellsDistanceY = 42;
			scanningTemplate.WidthOfSingleWell = 502;
			scanningTemplate.ZUseMode = 0;
			scanningTemplate.ZUseModus = EvvaTra.ScanningTemplate.EZUSEMODE.FOCUSEFFECT;
			scanningTemplate.MatrixActionEvent += new EvvaTra.ScanningTemplate.ScanningTemplate.MatrixActionEventHandler(this.OnMatrixTemplateAction);
			// 
			// btnWellPlate1536
			// 
			btnWellPlate1536.AutoScrollMargin = new System.Drawing.Size(0, 0);
			btnWellPlate1536.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			btnWellPlate1536.BackColor = System.Drawing.Color.Transparent;
			btnWellPlate1536.BorderColorDown = System.Drawing.Color.White;
			btnWellPlate1536.BorderColorUp = System.Drawing.Color.White;
			btnWellPlate1536.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.STEEL;
			btnWellPlate1536.ButtonColorDown = System.Drawing.Color.Black;
			btnWellPlate1536.ButtonColorUp = System.Drawing.Color.Black;
			btnWellPlate1536.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			btnWellPlate1536.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			btnWellPlate1536.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			btnWellPlate1536.ButtonImageOff = global::RenvaVel.Properties.Resources.Wellplate1536;
			btnWellPlate1536.ButtonImageOn = global::RenvaVel.Properties.Resources.Wellplate1536;
			btnWellPlate1536.ButtonOn = false;
			btnWellPlate1536.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.DOWN_LEFT_ROUND_CORNERED_45;
			btnWellPlate1536.ButtonToggleMode = true;
			btnWellPlate1536.CornerRadius = 11;
			btnWellPlate1536.CornerRadiusLowerLeft = 3;
			btnWellPlate1536.CornerRadiusUpperLeft = 3;
			btnWellPlate1536.DrawIndividualCorners = true;
			btnWellPlate1536.EnableImage = true;
			btnWellPlate1536.EnableShadow = true;
			btnWellPlate1536.EnableText = false;
			btnWellPlate1536.ImageCentered = true;
			btnWellPlate1536.ImageOffsetX = -1;
			btnWellPlate1536.Location = new System.Drawing.Point(803, 490);
			btnWellPlate1536.Name = "btnWellPlate1536";
			btnWellPlate1536.SetParent = scanningTemplate;
			btnWellPlate1536.ShadowColor = System.Drawing.Color.Black;
			btnWellPlate1536.ShadowThickness = 3;
			btnWellPlate1536.Size = new System.Drawing.Size(52, 52);
			btnWellPlate1536.TabIndex = 13;
			btnWellPlate1536.TextColorDown = System.Drawing.Color.White;
			btnWellPlate1536.TextColorUp = System.Drawing.Color.White;
			btnWellPlate1536.TextDown = "Button On";
			btnWellPlate1536.TextFont = new System.Drawing.Font("Arial", 10F);
			btnWellPlate1536.TextOffsetX = 0;
			btnWellPlate1536.TextUp = "Button Off";
			this.toolTip.SetToolTip(this.btnWellPlate1536, "A pre-defined scanning template for (Alrinor released(!)) wellplates with 1536 wells" +
					".");
			btnWellPlate1536.TransparentColor = System.Drawing.Color.Magenta;
			btnWellPlate1536.Click += new System.EventHandler(this.OnWellPlateSelect);
			// 
			// scanningTemplatePanel1
			// 
			scanningTemplatePanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
			scanningTemplatePanel1.BorderColor = System.Drawing.Color.Black;
			scanningTemplatePanel1.Controls.Add(this.label4);
			scanningTemplatePanel1.Controls.Add(this.scanningTemplate);
			scanningTemplatePanel1.CornerRadius = 11;
			scanningTemplatePanel1.CornerRadiusLowerLeft = 11;
			scanningTemplatePanel1.CornerRadiusLowerRight = 11;
			scanningTemplatePanel1.CornerRadiusUpperLeft = 11;
			scanningTemplatePanel1.CornerRadiusUpperRight = 11;
			scanningTemplatePanel1.DrawIndividualCorners = false;
			scanningTemplatePanel1.EnableShadow = true;
			scanningTemplatePanel1.Location = new System.Drawing.Point(7, 5);
			scanningTemplatePanel1.Name = "scanningTemplatePanel1";
			scanningTemplatePanel1.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			scanningTemplatePanel1.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			scanningTemplatePanel1.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			scanningTemplatePanel1.ShadowColor = System.Drawing.Color.Black;
			scanningTemplatePanel1.ShadowThickness = 2;
			scanningTemplatePanel1.Size = new System.Drawing.Size(871, 560);
			scanningTemplatePanel1.TabIndex = 1;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.BackColor = System.Drawing.Color.Transparent;
			label4.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label4.Location = new System.Drawing.Point(22, 12);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(131, 16);
			label4.TabIndex = 22;
			label4.Text = "Scanning Template";
			// 
			// numCurrentZPos
			// 
			numCurrentZPos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			numCurrentZPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			numCurrentZPos.DecimalPlaces = 1;
			numCurrentZPos.ForeColor = System.Drawing.Color.White;
			numCurrentZPos.Location = new System.Drawing.Point(234, 88);
			numCurrentZPos.Maximum = new decimal(new int[] {
			10000000,
			0,
			0,
			0});
			numCurrentZPos.Minimum = new decimal(new int[] {
			10000000,
			0,
			0,
			-2147483648});
			numCurrentZPos.Name = "numCurrentZPos";
			numCurrentZPos.Size = new System.Drawing.Size(73, 20);
			numCurrentZPos.TabIndex = 32;
			numCurrentZPos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numCurrentZPos, "The current Z stage co-ordinates");
			// 
			// numCurrentXPos
			// 
			numCurrentXPos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			numCurrentXPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			numCurrentXPos.DecimalPlaces = 1;
			numCurrentXPos.ForeColor = System.Drawing.Color.White;
			numCurrentXPos.Location = new System.Drawing.Point(82, 88);
			numCurrentXPos.Maximum = new decimal(new int[] {
			10000000,
			0,
			0,
			0});
			numCurrentXPos.Minimum = new decimal(new int[] {
			10000000,
			0,
			0,
			-2147483648});
			numCurrentXPos.Name = "numCurrentXPos";
			numCurrentXPos.Size = new System.Drawing.Size(73, 20);
			numCurrentXPos.TabIndex = 30;
			numCurrentXPos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numCurrentXPos, "The current X stage co-ordinates");
			// 
			// numCurrentYPos
			// 
			numCurrentYPos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			numCurrentYPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			numCurrentYPos.DecimalPlaces = 1;
			numCurrentYPos.ForeColor = System.Drawing.Color.White;
			numCurrentYPos.Location = new System.Drawing.Point(158, 88);
			numCurrentYPos.Maximum = new decimal(new int[] {
			10000000,
			0,
			0,
			0});
			numCurrentYPos.Minimum = new decimal(new int[] {
			10000000,
			0,
			0,
			-2147483648});
			numCurrentYPos.Name = "numCurrentYPos";
			numCurrentYPos.Size = new System.Drawing.Size(73, 20);
			numCurrentYPos.TabIndex = 31;
			numCurrentYPos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numCurrentYPos, "The current Y stage co-ordinates");
			// 
			// btnSetZCurrentToWell
			// 
			btnSetZCurrentToWell.AutoScrollMargin = new System.Drawing.Size(0, 0);
			btnSetZCurrentToWell.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			btnSetZCurrentToWell.BackColor = System.Drawing.Color.Transparent;
			btnSetZCurrentToWell.BorderColorDown = System.Drawing.Color.White;
			btnSetZCurrentToWell.BorderColorUp = System.Drawing.Color.White;
			btnSetZCurrentToWell.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.STEEL;
			btnSetZCurrentToWell.ButtonColorDown = System.Drawing.Color.Black;
			btnSetZCurrentToWell.ButtonColorUp = System.Drawing.Color.Black;
			btnSetZCurrentToWell.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			btnSetZCurrentToWell.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			btnSetZCurrentToWell.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			btnSetZCurrentToWell.ButtonImageOff = null;
			btnSetZCurrentToWell.ButtonImageOn = null;
			btnSetZCurrentToWell.ButtonOn = false;
			btnSetZCurrentToWell.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.UP_LEFT_ROUND_CORNERED_45;
			btnSetZCurrentToWell.ButtonToggleMode = false;
			btnSetZCurrentToWell.CornerRadius = 3;
			btnSetZCurrentToWell.CornerRadiusLowerLeft = 11;
			btnSetZCurrentToWell.CornerRadiusLowerRight = 11;
			btnSetZCurrentToWell.CornerRadiusUpperLeft = 11;
			btnSetZCurrentToWell.CornerRadiusUpperRight = 11;
			btnSetZCurrentToWell.DrawIndividualCorners = false;
			btnSetZCurrentToWell.EnableImage = false;
			btnSetZCurrentToWell.EnableShadow = true;
			btnSetZCurrentToWell.EnableText = true;
			btnSetZCurrentToWell.ImageCentered = true;
			btnSetZCurrentToWell.ImageOffsetX = -1;
			btnSetZCurrentToWell.Location = new System.Drawing.Point(208, 29);
			btnSetZCurrentToWell.Name = "btnSetZCurrentToWell";
			btnSetZCurrentToWell.SetParent = roundPanel1;
			btnSetZCurrentToWell.ShadowColor = System.Drawing.Color.Black;
			btnSetZCurrentToWell.ShadowThickness = 3;
			btnSetZCurrentToWell.Size = new System.Drawing.Size(100, 28);
			btnSetZCurrentToWell.TabIndex = 17;
			btnSetZCurrentToWell.TextColorDown = System.Drawing.Color.White;
			btnSetZCurrentToWell.TextColorUp = System.Drawing.Color.White;
			btnSetZCurrentToWell.TextDown = "Set z to well";
			btnSetZCurrentToWell.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			btnSetZCurrentToWell.TextOffsetX = 1;
			btnSetZCurrentToWell.TextUp = "Set z to well";
			this.toolTip.SetToolTip(this.btnSetZCurrentToWell, "Will set the current adjusted or selected z-position to all(!) scan fields of the" +
					" currend selected well");
			btnSetZCurrentToWell.TransparentColor = System.Drawing.Color.Magenta;
			btnSetZCurrentToWell.Click += new System.EventHandler(this.OnManualZAdjustment);
			// 
			// roundPanel1
			// 
			roundPanel1.BackColor = System.Drawing.Color.Gray;
			roundPanel1.BorderColor = System.Drawing.Color.Black;
			roundPanel1.Controls.Add(this.numCurrentZPos);
			roundPanel1.Controls.Add(this.numCurrentXPos);
			roundPanel1.Controls.Add(this.numCurrentYPos);
			roundPanel1.Controls.Add(btnSetZCurrentToWell);
			roundPanel1.Controls.Add(this.label61);
			roundPanel1.Controls.Add(this.label46);
			roundPanel1.Controls.Add(this.label50);
			roundPanel1.Controls.Add(btnLearnCurrentXYZ);
			roundPanel1.Controls.Add(btnSetZCurrentToAll);
			roundPanel1.Controls.Add(btnSetAllZZero);
			roundPanel1.Controls.Add(this.label45);
			roundPanel1.CornerRadius = 5;
			roundPanel1.CornerRadiusLowerLeft = 11;
			roundPanel1.CornerRadiusLowerRight = 11;
			roundPanel1.CornerRadiusUpperLeft = 11;
			roundPanel1.CornerRadiusUpperRight = 11;
			roundPanel1.DrawIndividualCorners = false;
			roundPanel1.EnableShadow = true;
			roundPanel1.Location = new System.Drawing.Point(296, 81);
			roundPanel1.Name = "roundPanel1";
			roundPanel1.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
			roundPanel1.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			roundPanel1.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
			roundPanel1.ShadowColor = System.Drawing.Color.Black;
			roundPanel1.ShadowThickness = 3;
			roundPanel1.Size = new System.Drawing.Size(320, 140);
			roundPanel1.TabIndex = 62;
			// 
			// label61
			// 
			label61.AutoSize = true;
			label61.BackColor = System.Drawing.Color.Transparent;
			label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label61.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			label61.Location = new System.Drawing.Point(244, 72);
			label61.Name = "label61";
			label61.Size = new System.Drawing.Size(37, 13);
			label61.TabIndex = 33;
			label61.Text = "Z [µm]";
			// 
			// label46
			// 
			label46.AutoSize = true;
			label46.BackColor = System.Drawing.Color.Transparent;
			label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label46.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			label46.Location = new System.Drawing.Point(93, 72);
			label46.Name = "label46";
			label46.Size = new System.Drawing.Size(37, 13);
			label46.TabIndex = 28;
			label46.Text = "X [µm]";
			// 
			// label50
			// 
			label50.AutoSize = true;
			label50.BackColor = System.Drawing.Color.Transparent;
			label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label50.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			label50.Location = new System.Drawing.Point(171, 72);
			label50.Name = "label50";
			label50.Size = new System.Drawing.Size(37, 13);
			label50.TabIndex = 29;
			label50.Text = "Y [µm]";
			// 
			// btnLearnCurrentXYZ
			// 
			btnLearnCurrentXYZ.AutoScrollMargin = new System.Drawing.Size(0, 0);
			btnLearnCurrentXYZ.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			btnLearnCurrentXYZ.BackColor = System.Drawing.Color.Transparent;
			btnLearnCurrentXYZ.BorderColorDown = System.Drawing.Color.White;
			btnLearnCurrentXYZ.BorderColorUp = System.Drawing.Color.White;
			btnLearnCurrentXYZ.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.STEEL;
			btnLearnCurrentXYZ.ButtonColorDown = System.Drawing.Color.Black;
			btnLearnCurrentXYZ.ButtonColorUp = System.Drawing.Color.Black;
			btnLearnCurrentXYZ.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			btnLearnCurrentXYZ.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			btnLearnCurrentXYZ.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			btnLearnCurrentXYZ.ButtonImageOff = null;
			btnLearnCurrentXYZ.ButtonImageOn = null;
			btnLearnCurrentXYZ.ButtonOn = false;
			btnLearnCurrentXYZ.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.UP_LEFT_ROUND_CORNERED_45;
			btnLearnCurrentXYZ.ButtonToggleMode = false;
			btnLearnCurrentXYZ.CornerRadius = 3;
			btnLearnCurrentXYZ.CornerRadiusLowerLeft = 11;
			btnLearnCurrentXYZ.CornerRadiusLowerRight = 11;
			btnLearnCurrentXYZ.CornerRadiusUpperLeft = 11;
			btnLearnCurrentXYZ.CornerRadiusUpperRight = 11;
			btnLearnCurrentXYZ.DrawIndividualCorners = false;
			btnLearnCurrentXYZ.EnableImage = false;
			btnLearnCurrentXYZ.EnableShadow = true;
			btnLearnCurrentXYZ.EnableText = true;
			btnLearnCurrentXYZ.ImageCentered = true;
			btnLearnCurrentXYZ.ImageOffsetX = -1;
			btnLearnCurrentXYZ.Location = new System.Drawing.Point(9, 84);
			btnLearnCurrentXYZ.Name = "btnLearnCurrentXYZ";
			btnLearnCurrentXYZ.SetParent = roundPanel1;
			btnLearnCurrentXYZ.ShadowColor = System.Drawing.Color.Black;
			btnLearnCurrentXYZ.ShadowThickness = 3;
			btnLearnCurrentXYZ.Size = new System.Drawing.Size(63, 28);
			btnLearnCurrentXYZ.TabIndex = 17;
			btnLearnCurrentXYZ.TextColorDown = System.Drawing.Color.White;
			btnLearnCurrentXYZ.TextColorUp = System.Drawing.Color.White;
			btnLearnCurrentXYZ.TextDown = "Learn";
			btnLearnCurrentXYZ.TextFont = new System.Drawing.Font("Arial", 10F);
			btnLearnCurrentXYZ.TextOffsetX = 4;
			btnLearnCurrentXYZ.TextUp = "Learn";
			this.toolTip.SetToolTip(this.btnLearnCurrentXYZ, "Will replace the current x,y,z position of the stage and selected z-drive");
			btnLearnCurrentXYZ.TransparentColor = System.Drawing.Color.Magenta;
			btnLearnCurrentXYZ.Click += new System.EventHandler(this.OnManualZAdjustment);
			// 
			// btnSetZCurrentToAll
			// 
			btnSetZCurrentToAll.AutoScrollMargin = new System.Drawing.Size(0, 0);
			btnSetZCurrentToAll.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			btnSetZCurrentToAll.BackColor = System.Drawing.Color.Transparent;
			btnSetZCurrentToAll.BorderColorDown = System.Drawing.Color.White;
			btnSetZCurrentToAll.BorderColorUp = System.Drawing.Color.White;
			btnSetZCurrentToAll.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.STEEL;
			btnSetZCurrentToAll.ButtonColorDown = System.Drawing.Color.Black;
			btnSetZCurrentToAll.ButtonColorUp = System.Drawing.Color.Black;
			btnSetZCurrentToAll.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			btnSetZCurrentToAll.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
			btnSetZCurrentToAll.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
			btnSetZCurrentToAll.ButtonImageOff = null;
			btnSetZCurrentToAll.ButtonImageOn = null;
			btnSetZCurrentToAll.ButtonOn = false;
			btnSetZCurrentToAll.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.UP_LEFT_ROUND_CORNERED_45;
			btnSetZCurrentToAll.ButtonToggleMode = false;
			btnSetZCurrentToAll.CornerRadius = 3;
			btnSetZCurrentToAll.CornerRadiusLowerLeft = 11;
			btnSetZCurrentToAll.CornerRadiusLowerRight = 11;
			btnSetZCurrentToAll.CornerRadiusUpperLeft = 11;
			btnSetZCurrentToAll.CornerRadiusUpperRight = 11;
			btnSetZCurrentToAll.DrawIndividualCorners = false;
			btnSetZCurrentToAll.EnableImage = false;
			btnSetZCurrentToAll.EnableShadow = true;
			btnSetZCurrentToAll.EnableText = true;
			btnSetZCurrentToAll.ImageCentered = true;
			btnSetZCurrentToAll.ImageOffsetX = -1;
			btnSetZCurrentToAll.Location = new System.Drawing.Point(108, 29);
			btnSetZCurrentToAll.Name = "btnSetZCurrentToAll";
			btnSetZCurrentToAll.SetParent = roundPanel1;
			btnSetZCurrentToAll.ShadowColor = System.Drawing.Color.Black;
			btnSetZCurrentToAll.ShadowThickness = 3;
			btnSetZCurrentToAll.Size = new System.Drawing.Size(100, 28);
			btnSetZCurrentToAll.TabIndex = 17;
			btnSetZCurrentToAll.TextColorDown = System.Drawing.Color.White;
			btnSetZCurrentToAll.TextColorUp = System.Drawing.Color.White;
			btnSetZCurrentToAll.TextDown = "Set z to all fields";
			btnSetZCurrentToAll.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			btnSetZCurrentToAll.TextOffsetX = 1;
			btnSetZCurrentToAll.TextUp = "Set z to all fields";
			this.toolTip.SetToolTip(this.btnSetZCurrentToAll, @"Will set the current adjusted or selected z-position to all(!) scan fields of all(!) wells");
			btnSetZCurrentToAll.TransparentColor = System.Drawing.Color.Magenta;
			btnSetZCurrentToAll.Click += new System.EventHandler(this.OnManualZAdjustment);
			// 
			// btnSetAllZZero
			// 
			btnSetAllZZero.AutoScrollMargin = new System.Drawing.Size(0, 0);
			btnSetAllZZero.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			btnSetAllZZero.BackColor = System.Drawing.Color.Transparent;
			btnSetAllZZero.BorderColorDown = System.Drawing.Color.White;
			btnSetAllZZero.BorderColorUp = System.Drawing.Color.White;
			btnSetAllZZero.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.STEEL;
			btnSetAllZZero.ButtonColorDown = System.Drawing.Color.Black;
		}
	}
}
