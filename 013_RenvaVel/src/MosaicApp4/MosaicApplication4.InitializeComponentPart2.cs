namespace RenvaVel.MosaicApp4
{
    public partial class MosaicApplication4
    {
        /// <summary>
        /// Second part of InitializeComponent: the stage start/well/field buttons and labels, the
        /// scanning template with its buttons and panel, and the mosaic size and overlap inputs,
        /// set up as in the other mosaic applications.
        /// </summary>
        private void InitializeComponentPart2()
        {
            // 
            // btnMoveToStartPtXY
            // 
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
            // 
            // label9
            // 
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
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label11.ForeColor = System.Drawing.Color.Gray;
            this.label11.Location = new System.Drawing.Point(107, 59);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(124, 13);
            this.label11.TabIndex = 71;
            this.label11.Text = "Automatically calculated!";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Gray;
            this.label10.Location = new System.Drawing.Point(154, 144);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(124, 13);
            this.label10.TabIndex = 37;
            this.label10.Text = "Automatically calculated!";
            // 
            // btnLearnDistanceWellsXY
            // 
            this.btnLearnDistanceWellsXY.ButtonImageOn = null;
            this.btnLearnDistanceWellsXY.ButtonOn = false;
            this.btnLearnDistanceWellsXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_LEFT_ROUNDED;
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
            this.btnMoveToWellXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.USER_COLOR;
            this.btnMoveToWellXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToWellXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToWellXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToWellXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnMoveToWellXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnMoveToWellXY.ButtonImageOff = null;
            this.btnMoveToWellXY.ButtonImageOn = null;
            this.btnMoveToWellXY.ButtonOn = false;
            this.btnMoveToWellXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RIGHT_ROUNDED;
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
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label13.Location = new System.Drawing.Point(151, 121);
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
            this.label12.Location = new System.Drawing.Point(228, 121);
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
            this.btnMoveToFieldXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.USER_COLOR;
            this.btnMoveToFieldXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToFieldXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToFieldXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToFieldXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnMoveToFieldXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnMoveToFieldXY.ButtonImageOff = null;
            this.btnMoveToFieldXY.ButtonImageOn = null;
            this.btnMoveToFieldXY.ButtonOn = false;
            this.btnMoveToFieldXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_RIGHT_ROUNDED;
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
            this.btnMoveToFieldXY.Location = new System.Drawing.Point(69, 134);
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
            this.btnMoveToFieldXY.TransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveToFieldXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // button2
            // 
            this.button2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.button2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BorderColorDown = System.Drawing.Color.White;
            this.button2.BorderColorUp = System.Drawing.Color.White;
            this.button2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.USER_COLOR;
            this.button2.ButtonColorDown = System.Drawing.Color.Black;
            this.button2.ButtonColorUp = System.Drawing.Color.Black;
            this.button2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.button2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.button2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.button2.ButtonImageOff = null;
            this.button2.ButtonImageOn = null;
            this.button2.ButtonOn = false;
            this.button2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_ROUNDED;
            this.button2.ButtonToggleMode = false;
            this.button2.CornerRadius = 5;
            this.button2.DrawIndividualCorners = false;
            this.button2.EnableImage = false;
            this.button2.EnableShadow = true;
            this.button2.EnableText = true;
            this.button2.ImageCentered = true;
            this.button2.ImageOffsetX = -1;
            this.button2.Location = new System.Drawing.Point(829, -1);
            this.button2.Name = "button2";
            this.button2.SetParent = this.scanningTemplate;
            this.button2.ShadowColor = System.Drawing.Color.Black;
            this.button2.ShadowThickness = 3;
            this.button2.Size = new System.Drawing.Size(28, 28);
            this.button2.TabIndex = 17;
            this.button2.TextColorDown = System.Drawing.Color.White;
            this.button2.TextColorUp = System.Drawing.Color.White;
            this.button2.TextDown = "?";
            this.button2.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.TextOffsetX = 1;
            this.button2.TextUp = "?";
            this.button2.TransparentColor = System.Drawing.Color.Magenta;
            this.button2.Click += new System.EventHandler(this.OnBtnHelp);
            // 
            // scanningTemplate
            // 
            this.scanningTemplate.AgendaBulletWidth = 15;
            this.scanningTemplate.AgendaFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scanningTemplate.AgendaLineDistance = 30;
            this.scanningTemplate.AgendaTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.scanningTemplate.AgendaTextDistance = 20;
            this.scanningTemplate.AgendaTextWidth = 120;
            this.scanningTemplate.AgendaXPosition = 10;
            this.scanningTemplate.AgendaYPosition = 0;
            this.scanningTemplate.ApplicationType = EvvaTra.ScanningTemplate.EAPPLICATIONTYPE.eMosaicApp4;
            this.scanningTemplate.AutoFocusColor = System.Drawing.Color.Coral;
            this.scanningTemplate.AutoFocusDzOffset = 0;
            this.scanningTemplate.AutofocusJobID = 0;
            this.scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.AUTOFOCUS_TYPE_MIDDLE_COORNER_ALL;
            this.scanningTemplate.AutoFocusScanFieldInterval = 2;
            this.scanningTemplate.AutoFocusScanRange = 10;
            this.scanningTemplate.AutoFocusSliceCount = 10;
            this.scanningTemplate.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.scanningTemplate.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.scanningTemplate.BackColor = System.Drawing.Color.Transparent;
            this.scanningTemplate.BlinkerEnabled = false;
            this.scanningTemplate.BlinkerIntervall = 500;
            this.scanningTemplate.CAMCommandReceived = "";
            this.scanningTemplate.CAMPathToLastImageBatchSaved = "";
            this.scanningTemplate.ColorActiveScanField = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.scanningTemplate.ColorDesign = EvvaTra.ScanningTemplate.ColorDesigns.DESIGN_DEFAULT_BLACK;
            this.scanningTemplate.ColorInActiveScanField = System.Drawing.Color.Red;
            this.scanningTemplate.ColorRubberBand = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scanningTemplate.ColorScanFieldForAutomaticWaterRefill = System.Drawing.Color.LimeGreen;
            this.scanningTemplate.ColorScanFieldForDriftCompensation = System.Drawing.Color.YellowGreen;
            this.scanningTemplate.ColorSelectedFields = System.Drawing.Color.YellowGreen;
            this.scanningTemplate.ColorWellFilled = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.scanningTemplate.ColorWellOutline = System.Drawing.Color.DimGray;
            this.scanningTemplate.ColorWellOutlineSelected2 = System.Drawing.Color.Yellow;
            this.scanningTemplate.ContextType = EvvaTra.ScanningTemplate.ECONTEXTTYPE.eMosaicContextStripe;
            this.scanningTemplate.CountOfScanFieldsX = 12;
            this.scanningTemplate.CountOfScanFieldsY = 8;
            this.scanningTemplate.CountOfWellsX = 1;
            this.scanningTemplate.CountOfWellsY = 1;
            this.scanningTemplate.Description = "Alrinor Scanning Template                                                    ";
            this.scanningTemplate.DescriptionFont = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.scanningTemplate.DescriptionTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.scanningTemplate.DrawRandomizedTestFocusMap = false;
            this.scanningTemplate.DrawRandomizedTestHeatMap = false;
            this.scanningTemplate.DrawRandomScanFields = false;
            this.scanningTemplate.DrawText = true;
            this.scanningTemplate.DrawWellOutlineIfSelected = false;
            this.scanningTemplate.DriftRepeatInterval = 1;
            this.scanningTemplate.DriftScanRange = 5;
            this.scanningTemplate.DriftSliceCount = 10;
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
            this.scanningTemplate.ExperimenTimeDistance = 15;
            this.scanningTemplate.FixHeigthOfWell = 400;
            this.scanningTemplate.FixWidthOfWell = 600;
            this.scanningTemplate.Folder = null;
            this.scanningTemplate.HeigthOfSingleWell = 400;
            this.scanningTemplate.HelpFile = "";
            this.scanningTemplate.HoldSize = true;
            this.scanningTemplate.IgnoreMouseEvents = false;
            this.scanningTemplate.JobColors = new System.Drawing.Color[] {
            System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(68)))), ((int)(((byte)(41))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(98)))), ((int)(((byte)(59))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(115)))), ((int)(((byte)(37))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(141)))), ((int)(((byte)(32))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(37)))), ((int)(((byte)(79))))),
            System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(35)))), ((int)(((byte)(179)))))};
            this.scanningTemplate.JobIDAskedFor = -1;
            this.scanningTemplate.JobIDNameAskedFor = "";
            this.scanningTemplate.Location = new System.Drawing.Point(3, 12);
            this.scanningTemplate.LUTBarDescription = "Focus Map";
            this.scanningTemplate.LUTBarInHeight = 100;
            this.scanningTemplate.LUTBarLowerText = "-- 0.0";
            this.scanningTemplate.LUTBarUpperText = "-- 1.0";
            this.scanningTemplate.MachineType = EvvaTra.ScanningTemplate.EMACHINETYPE.MACHINE_TYPE_SUNRISE;
            this.scanningTemplate.MatrixJobPattern = "";
            this.scanningTemplate.MsgDialogResult = System.Windows.Forms.DialogResult.None;
            this.scanningTemplate.Name = "scanningTemplate";
            this.scanningTemplate.PetriDishVisualisation = false;
            this.scanningTemplate.PumpDelay = 1000;
            this.scanningTemplate.PumpRepeatInterval = 1;
            this.scanningTemplate.PumpTime = 1000;
            this.scanningTemplate.ScanFieldArrayOffsetZ = 0;
            this.scanningTemplate.ScanFieldDiameter = 49;
            this.scanningTemplate.ScanFieldDistanceX = 0;
            this.scanningTemplate.ScanFieldDistanceY = 0;
            this.scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.GRADIENT_DESIGN_NONE;
            this.scanningTemplate.ScanFieldShapeDesign = EvvaTra.ScanningTemplate.ScanFieldShape.SHAPE_CIRCLE;
            this.scanningTemplate.ScanFieldStageDistanceX = 0;
            this.scanningTemplate.ScanFieldStageDistanceY = 0;
            this.scanningTemplate.ScanFieldStageStartPositionX = 0;
            this.scanningTemplate.ScanFieldStageStartPositionY = 0;
            this.scanningTemplate.ScanningTemplateType = EvvaTra.ScanningTemplate.ESCANTYPE.TEMPLATE_EMPTY;
            this.scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.eScanIdle;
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
            this.scanningTemplate.SystemType = EvvaTra.ScanningTemplate.ESYSTEMTYPE.SYSTEM_CUSTOM;
            this.scanningTemplate.TabIndex = 22;
            this.scanningTemplate.TextColorHeatMapDescription = System.Drawing.Color.DimGray;
            this.scanningTemplate.TextColorTextBox = System.Drawing.Color.White;
            this.scanningTemplate.TextColorWellplateDescription = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.scanningTemplate.TextFillColorTextBox = System.Drawing.Color.White;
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
            this.scanningTemplate.WellsDistanceX = 2;
            this.scanningTemplate.WellsDistanceY = 2;
            this.scanningTemplate.WidthOfSingleWell = 600;
            this.scanningTemplate.ZUseMode = 0;
            this.scanningTemplate.ZUseModus = EvvaTra.ScanningTemplate.EZUSEMODE.eUseZWide;
            this.scanningTemplate.LogEvent += new EvvaTra.ScanningTemplate.ScanningTemplate.LogEventHandler(this.OnMatrixLoggerEvent);
            this.scanningTemplate.MatrixActionEvent += new EvvaTra.ScanningTemplate.ScanningTemplate.MatrixActionEventHandler(this.OnMatrixTemplateAction);
            // 
            // button1
            // 
            this.button1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.button1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BorderColorDown = System.Drawing.Color.White;
            this.button1.BorderColorUp = System.Drawing.Color.White;
            this.button1.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.USER_COLOR;
            this.button1.ButtonColorDown = System.Drawing.Color.Black;
            this.button1.ButtonColorUp = System.Drawing.Color.Black;
            this.button1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.button1.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.button1.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.button1.ButtonImageOff = null;
            this.button1.ButtonImageOn = null;
            this.button1.ButtonOn = false;
            this.button1.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_ROUNDED;
            this.button1.ButtonToggleMode = false;
            this.button1.CornerRadius = 5;
            this.button1.DrawIndividualCorners = false;
            this.button1.EnableImage = false;
            this.button1.EnableShadow = true;
            this.button1.EnableText = true;
            this.button1.ImageCentered = true;
            this.button1.ImageOffsetX = -1;
            this.button1.Location = new System.Drawing.Point(829, -1);
            this.button1.Name = "button1";
            this.button1.SetParent = this.scanningTemplate;
            this.button1.ShadowColor = System.Drawing.Color.Black;
            this.button1.ShadowThickness = 3;
            this.button1.Size = new System.Drawing.Size(28, 28);
            this.button1.TabIndex = 17;
            this.button1.TextColorDown = System.Drawing.Color.White;
            this.button1.TextColorUp = System.Drawing.Color.White;
            this.button1.TextDown = "?";
            this.button1.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.TextOffsetX = 1;
            this.button1.TextUp = "?";
            this.button1.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // btnHelp
            // 
            this.btnHelp.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnHelp.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp.BorderColorDown = System.Drawing.Color.White;
            this.btnHelp.BorderColorUp = System.Drawing.Color.White;
            this.btnHelp.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.USER_COLOR;
            this.btnHelp.ButtonColorDown = System.Drawing.Color.Black;
            this.btnHelp.ButtonColorUp = System.Drawing.Color.Black;
            this.btnHelp.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnHelp.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnHelp.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnHelp.ButtonImageOff = null;
            this.btnHelp.ButtonImageOn = null;
            this.btnHelp.ButtonOn = false;
            this.btnHelp.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_ROUNDED;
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
            this.btnHelp.TransparentColor = System.Drawing.Color.Magenta;
            this.btnHelp.Click += new System.EventHandler(this.OnBtnHelp);
            // 
            // scanningTemplatePanel1
            // 
            this.scanningTemplatePanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.scanningTemplatePanel1.BorderColor = System.Drawing.Color.Black;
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
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(22, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(179, 16);
            this.label4.TabIndex = 22;
            this.label4.Text = "Mosaic Scanning Template";
            // 
            // chkEnablePercent
            // 
            this.chkEnablePercent.AutoSize = true;
            this.chkEnablePercent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.chkEnablePercent.Location = new System.Drawing.Point(405, 9);
            this.chkEnablePercent.Name = "chkEnablePercent";
            this.chkEnablePercent.Size = new System.Drawing.Size(15, 14);
            this.chkEnablePercent.TabIndex = 56;
            this.chkEnablePercent.UseVisualStyleBackColor = false;
            this.chkEnablePercent.CheckedChanged += new System.EventHandler(this.OnEnablePercentOverlap);
            // 
            // numTileImgOverlapPercent
            // 
            this.numTileImgOverlapPercent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTileImgOverlapPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTileImgOverlapPercent.Enabled = false;
            this.numTileImgOverlapPercent.ForeColor = System.Drawing.Color.White;
            this.numTileImgOverlapPercent.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numTileImgOverlapPercent.Location = new System.Drawing.Point(371, 24);
            this.numTileImgOverlapPercent.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numTileImgOverlapPercent.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numTileImgOverlapPercent.Name = "numTileImgOverlapPercent";
            this.numTileImgOverlapPercent.Size = new System.Drawing.Size(49, 20);
            this.numTileImgOverlapPercent.TabIndex = 54;
            this.numTileImgOverlapPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTileImgOverlapPercent.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numTileImgOverlapPercent.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // chkFlipImage
            // 
            this.chkFlipImage.AutoSize = true;
            this.chkFlipImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.chkFlipImage.Location = new System.Drawing.Point(203, 163);
            this.chkFlipImage.Name = "chkFlipImage";
            this.chkFlipImage.Size = new System.Drawing.Size(15, 14);
            this.chkFlipImage.TabIndex = 49;
            this.chkFlipImage.UseVisualStyleBackColor = false;
            this.chkFlipImage.CheckStateChanged += new System.EventHandler(this.OnCalibrationValueChanged2);
            // 
            // numSingleImgWidth
            // 
            this.numSingleImgWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numSingleImgWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numSingleImgWidth.DecimalPlaces = 1;
            this.numSingleImgWidth.ForeColor = System.Drawing.Color.White;
            this.numSingleImgWidth.Location = new System.Drawing.Point(203, 73);
            this.numSingleImgWidth.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numSingleImgWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSingleImgWidth.Name = "numSingleImgWidth";
            this.numSingleImgWidth.ReadOnly = true;
            this.numSingleImgWidth.Size = new System.Drawing.Size(75, 20);
            this.numSingleImgWidth.TabIndex = 46;
            this.numSingleImgWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numSingleImgWidth.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numSingleImgWidth.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // numSingleImgHeight
            // 
            this.numSingleImgHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numSingleImgHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numSingleImgHeight.DecimalPlaces = 1;
            this.numSingleImgHeight.ForeColor = System.Drawing.Color.White;
            this.numSingleImgHeight.Location = new System.Drawing.Point(287, 73);
            this.numSingleImgHeight.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numSingleImgHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSingleImgHeight.Name = "numSingleImgHeight";
            this.numSingleImgHeight.ReadOnly = true;
            this.numSingleImgHeight.Size = new System.Drawing.Size(75, 20);
            this.numSingleImgHeight.TabIndex = 47;
            this.numSingleImgHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numSingleImgHeight.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numSingleImgHeight.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // numScanImgRotation
            // 
            this.numScanImgRotation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numScanImgRotation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numScanImgRotation.DecimalPlaces = 2;
            this.numScanImgRotation.ForeColor = System.Drawing.Color.White;
            this.numScanImgRotation.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numScanImgRotation.Location = new System.Drawing.Point(203, 116);
            this.numScanImgRotation.Maximum = new decimal(new int[] {
            110,
            0,
            0,
            0});
            this.numScanImgRotation.Minimum = new decimal(new int[] {
            110,
            0,
            0,
            -2147483648});
            this.numScanImgRotation.Name = "numScanImgRotation";
            this.numScanImgRotation.Size = new System.Drawing.Size(75, 20);
            this.numScanImgRotation.TabIndex = 37;
            this.numScanImgRotation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numScanImgRotation.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // numTileImgOverlapX
            // 
            this.numTileImgOverlapX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTileImgOverlapX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTileImgOverlapX.DecimalPlaces = 1;
            this.numTileImgOverlapX.ForeColor = System.Drawing.Color.White;
            this.numTileImgOverlapX.Location = new System.Drawing.Point(203, 24);
            this.numTileImgOverlapX.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numTileImgOverlapX.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numTileImgOverlapX.Name = "numTileImgOverlapX";
            this.numTileImgOverlapX.Size = new System.Drawing.Size(75, 20);
            this.numTileImgOverlapX.TabIndex = 41;
            this.numTileImgOverlapX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTileImgOverlapX.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // numTileImgOverlapY
            // 
            this.numTileImgOverlapY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTileImgOverlapY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTileImgOverlapY.DecimalPlaces = 1;
            this.numTileImgOverlapY.ForeColor = System.Drawing.Color.White;
            this.numTileImgOverlapY.Location = new System.Drawing.Point(287, 24);
            this.numTileImgOverlapY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numTileImgOverlapY.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numTileImgOverlapY.Name = "numTileImgOverlapY";
            this.numTileImgOverlapY.Size = new System.Drawing.Size(75, 20);
            this.numTileImgOverlapY.TabIndex = 42;
            this.numTileImgOverlapY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTileImgOverlapY.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // chkEnableIndividualMosaicSize
            // 
            this.chkEnableIndividualMosaicSize.AutoSize = true;
            this.chkEnableIndividualMosaicSize.Location = new System.Drawing.Point(10, 190);
            this.chkEnableIndividualMosaicSize.Name = "chkEnableIndividualMosaicSize";
            this.chkEnableIndividualMosaicSize.Size = new System.Drawing.Size(200, 17);
            this.chkEnableIndividualMosaicSize.Text = "Individual mosaic size per well";
            this.chkEnableIndividualMosaicSize.UseVisualStyleBackColor = true;
            this.chkEnableIndividualMosaicSize.CheckedChanged += new System.EventHandler(this.OnIndividualMosaicSize);
            this.roundPanel20.Controls.Add(this.chkEnableIndividualMosaicSize);
            // 
            // numCurrentZPos3
            // 
            this.numCurrentZPos3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCurrentZPos3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCurrentZPos3.DecimalPlaces = 1;
            this.numCurrentZPos3.ForeColor = System.Drawing.Color.White;
            this.numCurrentZPos3.Location = new System.Drawing.Point(769, 418);
            this.numCurrentZPos3.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numCurrentZPos3.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numCurrentZPos3.Name = "numCurrentZPos3";
            this.numCurrentZPos3.Size = new System.Drawing.Size(73, 20);
            this.numCurrentZPos3.TabIndex = 32;
            this.numCurrentZPos3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numCurrentZPos3.Visible = false;
            this.numCurrentZPos3.ValueChanged += new System.EventHandler(this.OnZPosChanged);
            // 
            // btnLearnMosaicImgEndPoint
            // 
            this.btnLearnMosaicImgEndPoint.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLearnMosaicImgEndPoint.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLearnMosaicImgEndPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnLearnMosaicImgEndPoint.BorderColorDown = System.Drawing.Color.White;
            this.btnLearnMosaicImgEndPoint.BorderColorUp = System.Drawing.Color.White;
            this.btnLearnMosaicImgEndPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.USER_COLOR;
            this.btnLearnMosaicImgEndPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnMosaicImgEndPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnMosaicImgEndPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnMosaicImgEndPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLearnMosaicImgEndPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLearnMosaicImgEndPoint.ButtonImageOff = null;
            this.btnLearnMosaicImgEndPoint.ButtonImageOn = null;
            this.btnLearnMosaicImgEndPoint.ButtonOn = false;
            this.btnLearnMosaicImgEndPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.SHAPE_LEFT_ROUNDED;
            this.btnLearnMosaicImgEndPoint.ButtonToggleMode = false;
            this.btnLearnMosaicImgEndPoint.CornerRadius = 11;
            this.btnLearnMosaicImgEndPoint.CornerRadiusLowerLeft = 3;
            this.btnLearnMosaicImgEndPoint.CornerRadiusUpperLeft = 3;
            this.btnLearnMosaicImgEndPoint.DrawIndividualCorners = true;
            this.btnLearnMosaicImgEndPoint.EnableImage = false;
            this.btnLearnMosaicImgEndPoint.EnableShadow = true;
            this.btnLearnMosaicImgEndPoint.EnableText = true;
            this.btnLearnMosaicImgEndPoint.ImageCentered = true;
            this.btnLearnMosaicImgEndPoint.ImageOffsetX = -1;
            this.btnLearnMosaicImgEndPoint.Location = new System.Drawing.Point(255, 66);
            this.btnLearnMosaicImgEndPoint.Name = "btnLearnMosaicImgEndPoint";
            this.btnLearnMosaicImgEndPoint.SetParent = this.roundPanel20;
            this.btnLearnMosaicImgEndPoint.ShadowColor = System.Drawing.Color.Black;
            this.btnLearnMosaicImgEndPoint.ShadowThickness = 3;
            this.btnLearnMosaicImgEndPoint.Size = new System.Drawing.Size(155, 28);
            this.btnLearnMosaicImgEndPoint.TabIndex = 17;
            this.btnLearnMosaicImgEndPoint.TextColorDown = System.Drawing.Color.White;
            this.btnLearnMosaicImgEndPoint.TextColorUp = System.Drawing.Color.White;
            this.btnLearnMosaicImgEndPoint.TextDown = "Set 2nd corner position";
            this.btnLearnMosaicImgEndPoint.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLearnMosaicImgEndPoint.TextOffsetX = 4;
            this.btnLearnMosaicImgEndPoint.TextUp = "Set 2nd corner position";
            this.btnLearnMosaicImgEndPoint.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLearnMosaicImgEndPoint.Click += new System.EventHandler(this.OnCalibrationButtonClick);
            // 
            // roundPanel20
            // 
            this.roundPanel20.BackColor = System.Drawing.Color.Gray;
            this.roundPanel20.BorderColor = System.Drawing.Color.Black;
            this.roundPanel20.CornerRadius = 5;
            this.roundPanel20.CornerRadiusLowerLeft = 11;
            this.roundPanel20.CornerRadiusLowerRight = 11;
            this.roundPanel20.CornerRadiusUpperLeft = 11;
            this.roundPanel20.CornerRadiusUpperRight = 11;
            this.roundPanel20.DrawIndividualCorners = false;
            this.roundPanel20.EnableShadow = true;
            this.roundPanel20.Location = new System.Drawing.Point(7, 11);
            this.roundPanel20.Name = "roundPanel20";
            this.roundPanel20.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel20.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel20.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel20.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel20.ShadowThickness = 3;
            // 
            // btnLabTEK2
            // 
            this.btnLabTEK2.ButtonImageOn = ((System.Drawing.Image)(Properties.Resources.LabTEK2));
            this.btnLabTEK2.ButtonOn = false;
            this.btnLabTEK2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.Rectangle;
            this.btnLabTEK2.ButtonToggleMode = true;
            this.btnLabTEK2.DrawIndividualCorners = false;
            this.btnLabTEK2.EnableImage = true;
            this.btnLabTEK2.EnableShadow = true;
            this.btnLabTEK2.EnableText = false;
            this.btnLabTEK2.ImageCentered = true;
            this.btnLabTEK2.ImageOffsetX = -1;
            this.btnLabTEK2.Location = new System.Drawing.Point(142, 141);
            this.btnLabTEK2.SetParent = this.templateSelectPanel;
            this.btnLabTEK2.ShadowColor = System.Drawing.Color.Black;
            this.btnLabTEK2.ShadowThickness = 3;
            this.btnLabTEK2.Size = new System.Drawing.Size(52, 52);
            this.btnLabTEK2.TabIndex = 17;
            this.btnLabTEK2.TextColorDown = System.Drawing.Color.White;
            this.btnLabTEK2.TextColorUp = System.Drawing.Color.White;
            this.btnLabTEK2.TextDown = "Button On";
            this.btnLabTEK2.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLabTEK2.TextOffsetX = 0;
            this.btnLabTEK2.TextUp = "Button Off";
            this.btnLabTEK2.TransparentColor = System.Drawing.Color.Magenta;

        }
    }
}
