#region Using directives


#endregion

using EvvaTra.Button;
using EvvaTra.ScanningTemplate;

namespace RenvaVel.MosaicApp2
{
    partial class MosaicApplication2
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.scanningTemplate.DrawRandomizedTestFocusMap = false;
            this.scanningTemplate.DrawRandomizedTestHeatMap = false;
            this.scanningTemplate.DrawRandomScanFields = false;
            this.scanningTemplate.DrawText = true;
            this.scanningTemplate.DrawWellOutlineIfSelected = false;
            this.scanningTemplate.DriftRepeatInterval = 1;
            this.scanningTemplate.DriftScanRange = 5D;
            this.scanningTemplate.DriftSliceCount = 10;
            this.scanningTemplate.DriveLimits = new EvvaTra.ScanningTemplate.DriveLimits()
            {
                XMax = 0D,
                XMin = 0D,
                YMax = 0D,
                YMin = 0D,
                ZMax = 0D,
                ZMin = 0D
            };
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
            this.scanningTemplate.Experimenter = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Experimenter()
            {
                Items = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.UserData[0]
            };
            this.scanningTemplate.ExperimenTimeDistance = 15;
            this.scanningTemplate.FixHeigthOfWell = 400;
            this.scanningTemplate.FixWidthOfWell = 600;
            this.scanningTemplate.Folder = null;
            this.scanningTemplate.Group = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Group()
            {
                Items = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.GroupData[0]
            };
            this.scanningTemplate.HeigthOfSingleWell = 400;
            this.scanningTemplate.HelpFile = "";
            this.scanningTemplate.HoldSize = true;
            this.scanningTemplate.IgnoreMouseEvents = false;
            this.scanningTemplate.IndividualSystemData = new EvvaTra.ScanningTemplate.IndividualSystemData()
            {
                DataExporterDeleteImagesActive = false,
                DataExporterModulActive = false,
                DoNotGenerateMosaicFilesAFterScan = false,
                EnableSoundprogress = false,
                EnableWaterPumpWhileAFMapScan = false,
                LowMemoryWarnLimit = 0L,
                ResetStartCoordinatesAfterLoad = false,
                SaveMosaicGeneratorFile = false,
                ShowToolTips = false,
                SignOfXAxisIsNegative = false,
                SignOfYAxisIsNegative = false,
                SystemID = 0,
                TrackXRevert = false,
                TrackXYFlipped = false,
                TrackYRevert = false,
                WaterPumpIntervall = 0
            };
            this.scanningTemplate.JobColors = new System.Drawing.Color[] {
            System.Drawing.Color.FromArgb(166,68,41),
            System.Drawing.Color.FromArgb(240,98,59),
            System.Drawing.Color.FromArgb(189,115,37),
            System.Drawing.Color.FromArgb(179,141,32),
            System.Drawing.Color.FromArgb(189,37,79),
            System.Drawing.Color.FromArgb(156,35,179)};
            this.scanningTemplate.JobIDAskedFor = -1;
            this.scanningTemplate.JobIDNameAskedFor = "";
            this.scanningTemplate.Location = new System.Drawing.Point(3, 12);
            this.scanningTemplate.LUTBarDescription = "Focus Map";
            this.scanningTemplate.LUTBarInHeight = 100;
            this.scanningTemplate.LUTBarLowerText = "-- 0.0";
            this.scanningTemplate.LUTBarUpperText = "-- 1.0";
            this.scanningTemplate.MachineType = EMACHINETYPE.eIsUnknown;
            this.scanningTemplate.MatrixJobPattern = "";
            this.scanningTemplate.MsgDialogResult = System.Windows.Forms.DialogResult.None;
            this.scanningTemplate.Name = "scanningTemplate";
            this.scanningTemplate.PetriDishVisualisation = false;
            this.scanningTemplate.PumpDelay = 1000;
            this.scanningTemplate.PumpRepeatInterval = 1;
            this.scanningTemplate.PumpTime = 1000;
            this.scanningTemplate.ScanFieldArrayOffsetZ = 0D;
            this.scanningTemplate.ScanFieldDiameter = 49;
            this.scanningTemplate.ScanFieldDistanceX = 0;
            this.scanningTemplate.ScanFieldDistanceY = 0;
            this.scanningTemplate.ScanFieldEffectDesign = ScanFieldGradient.FULLY;
            this.scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.ROUND;
            this.scanningTemplate.ScanFieldStageDistanceX = 0D;
            this.scanningTemplate.ScanFieldStageDistanceY = 0D;
            this.scanningTemplate.ScanFieldStageStartPositionX = 0D;
            this.scanningTemplate.ScanFieldStageStartPositionY = 0D;
            this.scanningTemplate.ScanningTemplateType = ESCANTYPE.EWT_MATRIX_SCAN;
            this.scanningTemplate.ScanStatus = ESCANSTATE.NOT_STARTED;
            this.scanningTemplate.ScanWellStageDistanceX = 0D;
            this.scanningTemplate.ScanWellStageDistanceY = 0D;
            this.scanningTemplate.SelectedAutofocusJobName = null;
            this.scanningTemplate.SelectedScanJobID = 0;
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
            this.scanningTemplate.SystemType = ESYSTEMTYPE.eIsUnknownSystem;
            this.scanningTemplate.TabIndex = 22;
            this.scanningTemplate.TextColorHeatMapDescription = System.Drawing.Color.DimGray;
            this.scanningTemplate.TextColorTextBox = System.Drawing.Color.White;
            this.scanningTemplate.TextColorWellplateDescription = System.Drawing.Color.FromArgb(224, 224, 224);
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
            this.scanningTemplate.ZUseModus = EZUSEMODE.EZM_MANUAL;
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
            this.button1.ButtonColor = Button.BUTTON_COLOR.BLACK;
            this.button1.ButtonColorDown = System.Drawing.Color.Black;
            this.button1.ButtonColorUp = System.Drawing.Color.Black;
            this.button1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.button1.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.button1.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.button1.ButtonImageOff = null;
            this.button1.ButtonImageOn = null;
            this.button1.ButtonOn = false;
            this.button1.ButtonShape = Button.BUTTON_SHAPE.BUTTON_ROUND;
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
            this.toolTip.SetToolTip(this.button1, "Will load the help file");
            this.button1.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // btnHelp
            // 
            this.btnHelp.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnHelp.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp.BorderColorDown = System.Drawing.Color.White;
            this.btnHelp.BorderColorUp = System.Drawing.Color.White;
            this.btnHelp.ButtonColor = Button.BUTTON_COLOR.BLACK;
            this.btnHelp.ButtonColorDown = System.Drawing.Color.Black;
            this.btnHelp.ButtonColorUp = System.Drawing.Color.Black;
            this.btnHelp.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnHelp.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnHelp.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnHelp.ButtonImageOff = null;
            this.btnHelp.ButtonImageOn = null;
            this.btnHelp.ButtonOn = false;
            this.btnHelp.ButtonShape = Button.BUTTON_SHAPE.BUTTON_ROUND;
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
            // scanningTemplatePanel1
            // 
            this.scanningTemplatePanel1.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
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
            this.scanningTemplatePanel1.PanelColor = System.Drawing.Color.FromArgb(127, 128, 128);
            this.scanningTemplatePanel1.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.scanningTemplatePanel1.PanelGradientColor = System.Drawing.Color.FromArgb(127, 128, 128);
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
            this.label4.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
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
            this.chkEnablePercent.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.chkEnablePercent.Location = new System.Drawing.Point(400, 9);
            this.chkEnablePercent.Name = "chkEnablePercent";
            this.chkEnablePercent.Size = new System.Drawing.Size(15, 14);
            this.chkEnablePercent.TabIndex = 56;
            this.toolTip.SetToolTip(this.chkEnablePercent, "Will enable the percent adjustment of the tile image overlap");
            this.chkEnablePercent.UseVisualStyleBackColor = false;
            this.chkEnablePercent.Click += new System.EventHandler(this.OnEnablePercentOverlap);
            // 
            // numTileImgOverlapPercent
            // 
            this.numTileImgOverlapPercent.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTileImgOverlapPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTileImgOverlapPercent.Enabled = false;
            this.numTileImgOverlapPercent.ForeColor = System.Drawing.Color.White;
            this.numTileImgOverlapPercent.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numTileImgOverlapPercent.Location = new System.Drawing.Point(366, 25);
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
            this.toolTip.SetToolTip(this.numTileImgOverlapPercent, "Adjust the image overlap in percent (best value = 20%)");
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
            this.chkFlipImage.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.chkFlipImage.Location = new System.Drawing.Point(199, 164);
            this.chkFlipImage.Name = "chkFlipImage";
            this.chkFlipImage.Size = new System.Drawing.Size(15, 14);
            this.chkFlipImage.TabIndex = 49;
            this.toolTip.SetToolTip(this.chkFlipImage, "The image of the scan will mirrored on the middle, vertical axis");
            this.chkFlipImage.UseVisualStyleBackColor = false;
            this.chkFlipImage.CheckStateChanged += new System.EventHandler(this.OnCalibrationValueChanged2);
            // 
            // numSingleImgWidth
            // 
            this.numSingleImgWidth.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numSingleImgWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numSingleImgWidth.DecimalPlaces = 1;
            this.numSingleImgWidth.ForeColor = System.Drawing.Color.White;
            this.numSingleImgWidth.Location = new System.Drawing.Point(199, 74);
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
            this.toolTip.SetToolTip(this.numSingleImgWidth, "X distance between the neightborhood scan fields in the same well");
            this.numSingleImgWidth.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numSingleImgWidth.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // numSingleImgHeight
            // 
            this.numSingleImgHeight.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numSingleImgHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numSingleImgHeight.DecimalPlaces = 1;
            this.numSingleImgHeight.ForeColor = System.Drawing.Color.White;
            this.numSingleImgHeight.Location = new System.Drawing.Point(283, 74);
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
            this.toolTip.SetToolTip(this.numSingleImgHeight, "Y distance between the neightborhood scan fields in the same well");
            this.numSingleImgHeight.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numSingleImgHeight.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // numScanImgRotation
            // 
            this.numScanImgRotation.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numScanImgRotation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numScanImgRotation.DecimalPlaces = 2;
            this.numScanImgRotation.ForeColor = System.Drawing.Color.White;
            this.numScanImgRotation.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numScanImgRotation.Location = new System.Drawing.Point(199, 118);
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
            this.toolTip.SetToolTip(this.numScanImgRotation, "The scan field rotation of all(!) scan fields of the mosaic area. (SP5 only!)");
            this.numScanImgRotation.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // numTileImgOverlapX
            // 
            this.numTileImgOverlapX.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTileImgOverlapX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTileImgOverlapX.DecimalPlaces = 1;
            this.numTileImgOverlapX.ForeColor = System.Drawing.Color.White;
            this.numTileImgOverlapX.Location = new System.Drawing.Point(199, 25);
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
            this.toolTip.SetToolTip(this.numTileImgOverlapX, "The overlay of the single mosaic tile images in X direction in µm");
            this.numTileImgOverlapX.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // numTileImgOverlapY
            // 
            this.numTileImgOverlapY.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numTileImgOverlapY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTileImgOverlapY.DecimalPlaces = 1;
            this.numTileImgOverlapY.ForeColor = System.Drawing.Color.White;
            this.numTileImgOverlapY.Location = new System.Drawing.Point(283, 25);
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
            this.toolTip.SetToolTip(this.numTileImgOverlapY, "The overlay of the single mosaic tile images in Y direction in µm");
            this.numTileImgOverlapY.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // numCurrentZPos3
            // 
            this.numCurrentZPos3.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numCurrentZPos3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCurrentZPos3.DecimalPlaces = 1;
            this.numCurrentZPos3.ForeColor = System.Drawing.Color.White;
            this.numCurrentZPos3.Location = new System.Drawing.Point(779, 419);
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
            this.toolTip.SetToolTip(this.numCurrentZPos3, "The current Z stage co-ordinates");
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
            this.btnLearnMosaicImgEndPoint.ButtonColor = Button.BUTTON_COLOR.BLACK;
            this.btnLearnMosaicImgEndPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnMosaicImgEndPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnMosaicImgEndPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnMosaicImgEndPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnLearnMosaicImgEndPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnLearnMosaicImgEndPoint.ButtonImageOff = null;
            this.btnLearnMosaicImgEndPoint.ButtonImageOn = null;
            this.btnLearnMosaicImgEndPoint.ButtonOn = false;
            this.btnLearnMosaicImgEndPoint.ButtonShape = Button.BUTTON_SHAPE.BUTTON_ROUND_RIGHT;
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
            this.btnLearnMosaicImgEndPoint.Location = new System.Drawing.Point(255, 64);
            this.btnLearnMosaicImgEndPoint.Name = "btnLearnMosaicImgEndPoint";
            this.btnLearnMosaicImgEndPoint.SetParent = this.roundPanel20;
            this.btnLearnMosaicImgEndPoint.ShadowColor = System.Drawing.Color.Black;
            this.btnLearnMosaicImgEndPoint.ShadowThickness = 3;
            this.btnLearnMosaicImgEndPoint.Size = new System.Drawing.Size(156, 28);
            this.btnLearnMosaicImgEndPoint.TabIndex = 17;
            this.btnLearnMosaicImgEndPoint.TextColorDown = System.Drawing.Color.White;
            this.btnLearnMosaicImgEndPoint.TextColorUp = System.Drawing.Color.White;
            this.btnLearnMosaicImgEndPoint.TextDown = "Set 2nd corner position";
            this.btnLearnMosaicImgEndPoint.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLearnMosaicImgEndPoint.TextOffsetX = 4;
            this.btnLearnMosaicImgEndPoint.TextUp = "Set 2nd corner position";
            this.toolTip.SetToolTip(this.btnLearnMosaicImgEndPoint, "This is the second x,y stage position required to calculate the mosaic size");
            this.btnLearnMosaicImgEndPoint.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLearnMosaicImgEndPoint.Click += new System.EventHandler(this.OnCalibrationButtonClick);
            // 
            // roundPanel20
            // 
            this.roundPanel20.BackColor = System.Drawing.Color.Gray;
            this.roundPanel20.BorderColor = System.Drawing.Color.Black;
            this.roundPanel20.Controls.Add(this.btnResetMosaicSize);
            this.roundPanel20.Controls.Add(this.btnSetRightBoundary);
            this.roundPanel20.Controls.Add(this.btnSetBottomBoundary);
            this.roundPanel20.Controls.Add(this.btnSetLeftBoundary);
            this.roundPanel20.Controls.Add(this.btnSetTopBoundary);
            this.roundPanel20.Controls.Add(this.label75);
            this.roundPanel20.Controls.Add(this.btnLearnMosaicImgEndPoint);
            this.roundPanel20.Controls.Add(this.label67);
            this.roundPanel20.Controls.Add(this.btnLearnMosaicImgStartPoint);
            this.roundPanel20.Controls.Add(this.label71);
            this.roundPanel20.Controls.Add(this.mosImg1);
            this.roundPanel20.Controls.Add(this.numMosaicImgWidth);
            this.roundPanel20.Controls.Add(this.numMosaicImgHeight);
            this.roundPanel20.Controls.Add(this.labelTotalMosaicSize);
            this.roundPanel20.CornerRadius = 5;
            this.roundPanel20.CornerRadiusLowerLeft = 11;
            this.roundPanel20.CornerRadiusLowerRight = 11;
            this.roundPanel20.CornerRadiusUpperLeft = 11;
            this.roundPanel20.CornerRadiusUpperRight = 11;
            this.roundPanel20.DrawIndividualCorners = false;
            this.roundPanel20.EnableShadow = true;
            this.roundPanel20.Location = new System.Drawing.Point(7, 11);
            this.roundPanel20.Name = "roundPanel20";
            this.roundPanel20.PanelColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.roundPanel20.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel20.PanelGradientColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.roundPanel20.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel20.ShadowThickness = 3;
            this.roundPanel20.Size = new System.Drawing.Size(424, 204);
            this.roundPanel20.TabIndex = 61;
            // 
            // btnResetMosaicSize
            // 
            this.btnResetMosaicSize.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnResetMosaicSize.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnResetMosaicSize.BackColor = System.Drawing.Color.Transparent;
            this.btnResetMosaicSize.BorderColorDown = System.Drawing.Color.White;
            this.btnResetMosaicSize.BorderColorUp = System.Drawing.Color.White;
            this.btnResetMosaicSize.ButtonColor = Button.BUTTON_COLOR.BLACK;
            this.btnResetMosaicSize.ButtonColorDown = System.Drawing.Color.Black;
            this.btnResetMosaicSize.ButtonColorUp = System.Drawing.Color.Black;
            this.btnResetMosaicSize.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnResetMosaicSize.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnResetMosaicSize.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnResetMosaicSize.ButtonImageOff = null;
            this.btnResetMosaicSize.ButtonImageOn = null;
            this.btnResetMosaicSize.ButtonOn = false;
            this.btnResetMosaicSize.ButtonShape = Button.BUTTON_SHAPE.BUTTON_ROUND_RIGHT;
            this.btnResetMosaicSize.ButtonToggleMode = false;
            this.btnResetMosaicSize.CornerRadius = 11;
            this.btnResetMosaicSize.CornerRadiusLowerLeft = 3;
            this.btnResetMosaicSize.CornerRadiusUpperLeft = 3;
            this.btnResetMosaicSize.DrawIndividualCorners = true;
            this.btnResetMosaicSize.EnableImage = false;
            this.btnResetMosaicSize.EnableShadow = true;
            this.btnResetMosaicSize.EnableText = true;
            this.btnResetMosaicSize.ImageCentered = true;
            this.btnResetMosaicSize.ImageOffsetX = -1;
            this.btnResetMosaicSize.Location = new System.Drawing.Point(255, 99);
            this.btnResetMosaicSize.Name = "btnResetMosaicSize";
            this.btnResetMosaicSize.SetParent = this.roundPanel20;
            this.btnResetMosaicSize.ShadowColor = System.Drawing.Color.Black;
            this.btnResetMosaicSize.ShadowThickness = 3;
            this.btnResetMosaicSize.Size = new System.Drawing.Size(155, 28);
            this.btnResetMosaicSize.TabIndex = 17;
            this.btnResetMosaicSize.TextColorDown = System.Drawing.Color.White;
            this.btnResetMosaicSize.TextColorUp = System.Drawing.Color.White;
            this.btnResetMosaicSize.TextDown = "Reset Mosaic Size";
            this.btnResetMosaicSize.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnResetMosaicSize.TextOffsetX = 4;
            this.btnResetMosaicSize.TextUp = "Reset Mosaic Size";
            this.toolTip.SetToolTip(this.btnResetMosaicSize, "Reset the mosaic size (start and end position are equal)");
            this.btnResetMosaicSize.TransparentColor = System.Drawing.Color.Magenta;
            this.btnResetMosaicSize.Click += new System.EventHandler(this.OnCalibrationButtonClick);
            // 
            // btnSetRightBoundary
            // 
            this.btnSetRightBoundary.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetRightBoundary.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetRightBoundary.BackColor = System.Drawing.Color.Transparent;
            this.btnSetRightBoundary.BorderColorDown = System.Drawing.Color.White;
            this.btnSetRightBoundary.BorderColorUp = System.Drawing.Color.White;
            this.btnSetRightBoundary.ButtonColor = Button.BUTTON_COLOR.BLACK;
            this.btnSetRightBoundary.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetRightBoundary.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetRightBoundary.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnSetRightBoundary.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnSetRightBoundary.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnSetRightBoundary.ButtonImageOff = global::RenvaVel.Properties.Resources.MosaicRightLimit2;
            this.btnSetRightBoundary.ButtonImageOn = global::RenvaVel.Properties.Resources.MosaicRightLimit;
            this.btnSetRightBoundary.ButtonOn = false;
            this.btnSetRightBoundary.ButtonShape = Button.BUTTON_SHAPE.BUTTON_ROUND_RIGHT;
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
            this.btnSetBottomBoundary.ButtonColor = Button.BUTTON_COLOR.BLACK;
            this.btnSetBottomBoundary.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetBottomBoundary.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetBottomBoundary.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnSetBottomBoundary.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnSetBottomBoundary.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnSetBottomBoundary.ButtonImageOff = global::RenvaVel.Properties.Resources.MosaicLowerLimit2;
            this.btnSetBottomBoundary.ButtonImageOn = global::RenvaVel.Properties.Resources.MosaicLowerLimit;
            this.btnSetBottomBoundary.ButtonOn = false;
            this.btnSetBottomBoundary.ButtonShape = Button.BUTTON_SHAPE.BUTTON_ROUND_RIGHT;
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
            this.btnSetLeftBoundary.ButtonColor = Button.BUTTON_COLOR.BLACK;
            this.btnSetLeftBoundary.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetLeftBoundary.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetLeftBoundary.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnSetLeftBoundary.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnSetLeftBoundary.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnSetLeftBoundary.ButtonImageOff = global::RenvaVel.Properties.Resources.MosaicLeftLimit2;
            this.btnSetLeftBoundary.ButtonImageOn = global::RenvaVel.Properties.Resources.MosaicLeftLimit;
            this.btnSetLeftBoundary.ButtonOn = false;
            this.btnSetLeftBoundary.ButtonShape = Button.BUTTON_SHAPE.BUTTON_ROUND_RIGHT;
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
            this.btnSetTopBoundary.ButtonColor = Button.BUTTON_COLOR.BLACK;
            this.btnSetTopBoundary.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetTopBoundary.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetTopBoundary.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnSetTopBoundary.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnSetTopBoundary.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnSetTopBoundary.ButtonImageOff = global::RenvaVel.Properties.Resources.MosaicUpperLimit2;
            this.btnSetTopBoundary.ButtonImageOn = global::RenvaVel.Properties.Resources.MosaicUpperLimit;
            this.btnSetTopBoundary.ButtonOn = false;
            this.btnSetTopBoundary.ButtonShape = Button.BUTTON_SHAPE.BUTTON_ROUND_RIGHT;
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
            // label75
            // 
            this.label75.BackColor = System.Drawing.Color.Transparent;
            this.label75.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label75.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label75.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label75.Location = new System.Drawing.Point(252, 9);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(164, 14);
            this.label75.TabIndex = 52;
            this.label75.Text = "Select the mosaic section size";
            this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label67
            // 
            this.label67.BackColor = System.Drawing.Color.Transparent;
            this.label67.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label67.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label67.Location = new System.Drawing.Point(251, 147);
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
            this.btnLearnMosaicImgStartPoint.ButtonColor = Button.BUTTON_COLOR.BLACK;
            this.btnLearnMosaicImgStartPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnMosaicImgStartPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnMosaicImgStartPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnMosaicImgStartPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnLearnMosaicImgStartPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnLearnMosaicImgStartPoint.ButtonImageOff = null;
            this.btnLearnMosaicImgStartPoint.ButtonImageOn = null;
            this.btnLearnMosaicImgStartPoint.ButtonOn = false;
            this.btnLearnMosaicImgStartPoint.ButtonShape = Button.BUTTON_SHAPE.BUTTON_ROUND_RIGHT;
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
            this.btnLearnMosaicImgStartPoint.Location = new System.Drawing.Point(255, 29);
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
            this.label71.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.label71.Location = new System.Drawing.Point(334, 147);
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
            this.mosImg1.ButtonColor = Button.BUTTON_COLOR.BLACK;
            this.mosImg1.ButtonColorDown = System.Drawing.Color.Transparent;
            this.mosImg1.ButtonColorUp = System.Drawing.Color.Transparent;
            this.mosImg1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.mosImg1.ButtonGradientColorDown = System.Drawing.Color.Transparent;
            this.mosImg1.ButtonGradientColorUp = System.Drawing.Color.Transparent;
            this.mosImg1.ButtonImageOff = global::RenvaVel.Properties.Resources.MosaicSchema;
            this.mosImg1.ButtonImageOn = global::RenvaVel.Properties.Resources.MosaicSchema;
            this.mosImg1.ButtonOn = true;
            this.mosImg1.ButtonShape = Button.BUTTON_SHAPE.BUTTON_ROUND_RIGHT;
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
            this.mosImg1.Location = new System.Drawing.Point(46, 39);
            this.mosImg1.Name = "mosImg1";
            this.mosImg1.OutLineThickness = 0.2D;
            this.mosImg1.SetParent = this.roundPanel20;
            this.mosImg1.ShadowColor = System.Drawing.Color.Black;
            this.mosImg1.ShadowThickness = 3;
            this.mosImg1.Size = new System.Drawing.Size(89, 79);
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
            this.numMosaicImgWidth.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numMosaicImgWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numMosaicImgWidth.DecimalPlaces = 1;
            this.numMosaicImgWidth.ForeColor = System.Drawing.Color.White;
            this.numMosaicImgWidth.Location = new System.Drawing.Point(254, 164);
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
            this.numMosaicImgHeight.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numMosaicImgHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numMosaicImgHeight.DecimalPlaces = 1;
            this.numMosaicImgHeight.ForeColor = System.Drawing.Color.White;
            this.numMosaicImgHeight.Location = new System.Drawing.Point(335, 164);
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
        }
        #endregion
    }
}
