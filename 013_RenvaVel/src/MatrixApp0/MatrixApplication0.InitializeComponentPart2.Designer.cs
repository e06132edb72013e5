namespace RenvaVel.MatrixApp0
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Printing;
	using EvvaTra.ScanningTemplate;

	using EvvaTra;
	using EvvaTra.Button;
	using EvvaTra.GUILibrary.ScanningTemplate.ValneNix;

    using EvvaTra.GUILibrary.ScanningTemplate.EventArgs;

	public partial class MatrixApplication0 : System.Windows.Forms.UserControl
	{

        private void InitializeComponentPart2()
		{
			EvvaTra.ScanningTemplate.ScanField scanField1 = new EvvaTra.ScanningTemplate.ScanField();
			EvvaTra.ScanningTemplate.ScanWell scanWell1 = new EvvaTra.ScanningTemplate.ScanWell();
			EvvaTra.ScanningTemplate.DriveLimits driveLimits1 = new EvvaTra.ScanningTemplate.DriveLimits();
			EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Experimenter experimenter1 = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Experimenter();
			EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Group group1 = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Group();
			EvvaTra.ScanningTemplate.IndividualSystemData individualSystemData1 = new EvvaTra.ScanningTemplate.IndividualSystemData();
			EvvaTra.GUILibrary.ScanningTemplate.EventArgs.CAMMotorizedCorrRingObject camMotorizedCorrRingObject1 = new EvvaTra.GUILibrary.ScanningTemplate.EventArgs.CAMMotorizedCorrRingObject();
			// 
			// scanningTemplatePanel1
			// 
			this.scanningTemplatePanel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.scanningTemplatePanel1.BorderColor = System.Drawing.Color.Black;
			this.scanningTemplatePanel1.Controls.Add(this.label4);
			this.scanningTemplatePanel1.Controls.Add(this.scanningTemplate);
			this.scanningTemplatePanel1.CornerRadius = 11;
			this.scanningTemplatePanel1.CornerRadiusLowerLeft = 11;
			this.scanningTemplatePanel1.CornerRadiusLowerRight = 11;
			this.scanningTemplatePanel1.CornerRadiusUpperLeft = 11;
			// 
			// scanningTemplate
			// 
			this.scanningTemplate.AgendaBulletWidth = 15;
			this.scanningTemplate.AgendaFont = new System.Drawing.Font("Arial", 9.75F);
			this.scanningTemplate.AgendaLineDistance = 30;
			this.scanningTemplate.AgendaTextColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.scanningTemplate.AgendaTextDistance = 20;
			this.scanningTemplate.AgendaTextWidth = 120;
			this.scanningTemplate.AgendaXPosition = 45;
			this.scanningTemplate.AgendaYPosition = 0;
			this.scanningTemplate.ApplicationType = EvvaTra.ScanningTemplate.EAPPLICATIONTYPE.EST;
			this.scanningTemplate.AutoFocusColor = System.Drawing.Color.Coral;
			this.scanningTemplate.AutoFocusDzOffset = 0;
			this.scanningTemplate.AutofocusJobID = 0;
			this.scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.Full;
			this.scanningTemplate.AutoFocusScanFieldInterval = 2;
			this.scanningTemplate.AutoFocusScanRange = 10D;
			this.scanningTemplate.AutoFocusSliceCount = 10;
			this.scanningTemplate.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.scanningTemplate.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.scanningTemplate.BackColor = System.Drawing.Color.Transparent;
			this.scanningTemplate.BlinkerEnabled = false;
			scanField1.AFJobId = 0;
			scanField1.AFScanRange = 0D;
			scanField1.AFScore = 0D;
			scanField1.AFSliceCount = 0;
			scanField1.Description = "MatrixScreener";
			scanField1.DriftScanRange = 0D;
			scanField1.DriftSliceCount = 0;
			scanField1.Enabled = true;
			scanField1.FieldRotation = 0D;
			scanField1.FieldScanRange = 0D;
			scanField1.FieldScanSlices = 0;
			scanField1.FieldX = 1;
			scanField1.FieldXCoordinate = 0D;
			scanField1.FieldY = 1;
			scanField1.FieldYCoordinate = 0D;
			scanField1.FieldZCoordinate = 0D;
			scanField1.Indicator = EvvaTra.ScanningTemplate.ScanFieldIndicator.Normal;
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
			scanField1.Shape = EvvaTra.ScanningTemplate.ScanFieldShape.Circle;
			scanField1.SlideNo = 1;
			scanField1.State = EvvaTra.ScanningTemplate.ScanFieldState.Free;
			scanField1.WellX = 1;
			scanField1.WellY = 1;
			this.scanningTemplate.BlinkerField = scanField1;
			this.scanningTemplate.BlinkerIntervall = 500;
			this.scanningTemplate.CAMCommandReceived = "";
			this.scanningTemplate.CAMPathToLastImageBatchSaved = "";
			this.scanningTemplate.ColorActiveScanField = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.scanningTemplate.ColorDesign = EvvaTra.ScanningTemplate.ColorDesigns.FSDesign;
			this.scanningTemplate.ColorInActiveScanField = System.Drawing.Color.Red;
			this.scanningTemplate.ColorRubberBand = System.Drawing.Color.FromArgb(((System.Byte)(192)), 0, 0);
			this.scanningTemplate.ColorScanFieldForAutomaticWaterRefill = System.Drawing.Color.LimeGreen;
			this.scanningTemplate.ColorSelectedFields = System.Drawing.Color.YellowGreen;
			this.scanningTemplate.ColorWellFilled = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.scanningTemplate.ColorWellOutline = System.Drawing.Color.DimGray;
			this.scanningTemplate.ColorWellOutlineSelected2 = System.Drawing.Color.Yellow;
			this.scanningTemplate.ContextType = EvvaTra.ScanningTemplate.ECONTEXTTYPE.ScanField;
			this.scanningTemplate.Controls.Add(this.btnHelp);
			this.scanningTemplate.CountOfScanFieldsX = 12;
			this.scanningTemplate.CountOfScanFieldsY = 8;
			this.scanningTemplate.CountOfWellsX = 1;
			this.scanningTemplate.CountOfWellsY = 1;
			scanWell1.FieldXStartCoordinate = 0D;
			scanWell1.FieldYStartCoordinate = 0D;
			scanWell1.FieldZCoordinate = 0D;
			scanWell1.Indicator = EvvaTra.ScanningTemplate.ScanWellIndicator.Normal;
			scanWell1.Item = 0;
			scanWell1.MosaicFlipImage = false;
			scanWell1.MosaicImageEndX = 1e-006D;
			scanWell1.MosaicImageEndY = 1e-006D;
			scanWell1.MosaicImageHeight = 1e-006D;
			scanWell1.MosaicImageStartX = 0D;
			scanWell1.MosaicImageStartY = 0D;
			scanWell1.MosaicImageWidth = 1e-006D;
			scanWell1.MosaicScanImageRotation = 0D;
			scanWell1.MosaicSingleImageHeight = 1e-006D;
			scanWell1.MosaicSingleImageWidth = 1e-006D;
			scanWell1.MosaicTileImageOverlapX = 0D;
			scanWell1.MosaicTileImageOverlapY = 0D;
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
			this.scanningTemplate.CurrentSelectedScanWell = scanWell1;
			this.scanningTemplate.Description = "Alrinor Scanning Template                                                    ";
			this.scanningTemplate.DescriptionFont = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.scanningTemplate.DescriptionTextColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.scanningTemplate.DrawRandomizedTestFocusMap = false;
			this.scanningTemplate.DrawRandomizedTestHeatMap = false;
			this.scanningTemplate.DrawRandomScanFields = false;
			this.scanningTemplate.DrawText = true;
			this.scanningTemplate.DrawWellOutlineIfSelected = false;
			this.scanningTemplate.DriftRepeatInterval = 1;
			this.scanningTemplate.DriftScanRange = 5D;
			this.scanningTemplate.DriftSliceCount = 10;
			driveLimits1.XMax = 0D;
			driveLimits1.XMin = 0D;
			driveLimits1.YMax = 0D;
			driveLimits1.YMin = 0D;
			driveLimits1.ZMax = 0D;
			driveLimits1.ZMin = 0D;
			this.scanningTemplate.DriveLimits = driveLimits1;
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
			experimenter1.Items = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.UserData[0];
			this.scanningTemplate.Experimenter = experimenter1;
			this.scanningTemplate.ExperimenTimeDistance = 15;
			this.scanningTemplate.FixHeigthOfWell = 100;
			this.scanningTemplate.FixWidthOfWell = 150;
			this.scanningTemplate.Folder = null;
			group1.Items = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.GroupData[0];
			this.scanningTemplate.Group = group1;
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
			individualSystemData1.LowMemoryWarnLimit = ((long)(0));
			individualSystemData1.MakeAFForecastStatus = -1;
			individualSystemData1.ResetStartCoordinatesAfterLoad = false;
			individualSystemData1.SaveMosaicGeneratorFile = false;
			individualSystemData1.ShadingCorrectionXPosition = 0D;
			individualSystemData1.ShadingCorrectionYPosition = 0D;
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
        System.Drawing.Color.FromArgb(((System.Byte)(166)), ((System.Byte)(68)), ((System.Byte)(41))),
        System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(98)), ((System.Byte)(59))),
        System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(115)), ((System.Byte)(37))),
        System.Drawing.Color.FromArgb(((System.Byte)(179)), ((System.Byte)(141)), ((System.Byte)(32))),
        System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(37)), ((System.Byte)(79))),
        System.Drawing.Color.FromArgb(((System.Byte)(156)), ((System.Byte)(35)), ((System.Byte)(179)))};
			this.scanningTemplate.JobIDAskedFor = -1;
			this.scanningTemplate.JobIDNameAskedFor = "";
			this.scanningTemplate.Location = new System.Drawing.Point(3, 12);
			this.scanningTemplate.LUTBarDescription = "Focus Map";
			this.scanningTemplate.LUTBarInHeight = 144;
			this.scanningTemplate.LUTBarLowerText = "-- 0.0";
			this.scanningTemplate.LUTBarUpperText = "-- 1.0";
			this.scanningTemplate.MachineType = EvvaTra.ScanningTemplate.EMACHINETYPE.FluorescenceStereoSystem;
			this.scanningTemplate.MatrixJobPattern = "";
			camMotorizedCorrRingObject1.Angle = 0D;
			camMotorizedCorrRingObject1.AngleMax = 0D;
			camMotorizedCorrRingObject1.AngleMin = 0D;
			this.scanningTemplate.MotorizedCorrRing = camMotorizedCorrRingObject1;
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
			this.scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.FlatColor;
			this.scanningTemplate.ScanFieldShapeDesign = EvvaTra.ScanningTemplate.ScanFieldShape.Circle;
			this.scanningTemplate.ScanFieldStageDistanceX = 0;
			this.scanningTemplate.ScanFieldStageDistanceY = 0;
			this.scanningTemplate.ScanFieldStageStartPositionX = 0;
			this.scanningTemplate.ScanFieldStageStartPositionY = 0;
			this.scanningTemplate.ScanningTemplateType = EvvaTra.ScanningTemplate.ESCANTYPE.Matrix;
			this.scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.Stop;
			this.scanningTemplate.ScanWellStageDistanceX = 0;
			this.scanningTemplate.ScanWellStageDistanceY = 0;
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
			this.scanningTemplate.SystemType = EvvaTra.ScanningTemplate.ESYSTEMTYPE.STANDARD;
			this.scanningTemplate.TabIndex = 22;
			this.scanningTemplate.TextColorHeatMapDescription = System.Drawing.Color.DimGray;
			this.scanningTemplate.TextColorTextBox = System.Drawing.Color.White;
			this.scanningTemplate.TextColorWellplateDescription = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.scanningTemplate.TextFillColorTextBox = System.Drawing.Color.White;
			this.scanningTemplate.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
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
			this.scanningTemplate.WidthOfSingleWell = 502;
			this.scanningTemplate.ZUseMode = 0;
			this.scanningTemplate.ZUseModus = EvvaTra.ScanningTemplate.EZUSEMODE.None;
			this.scanningTemplate.MatrixActionEvent += new EvvaTra.ScanningTemplate.ScanningTemplate.MatrixActionEventHandler(this.OnMatrixTemplateAction);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.label14.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label14.Location = new System.Drawing.Point(9, 12);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(156, 16);
			this.label14.TabIndex = 10;
			this.label14.Text = "Experiment Adjustment";
			// 
			// btnMoveToFieldXY
			// 
			this.btnMoveToFieldXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnMoveToFieldXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnMoveToFieldXY.BackColor = System.Drawing.Color.Transparent;
			this.btnMoveToFieldXY.BorderColorDown = System.Drawing.Color.White;
			this.btnMoveToFieldXY.BorderColorUp = System.Drawing.Color.White;
			this.btnMoveToFieldXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOMIZE;
			this.btnMoveToFieldXY.ButtonColorDown = System.Drawing.Color.Black;
			this.btnMoveToFieldXY.ButtonColorUp = System.Drawing.Color.Black;
			this.btnMoveToFieldXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnMoveToFieldXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnMoveToFieldXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnMoveToFieldXY.ButtonImageOff = null;
			this.btnMoveToFieldXY.ButtonImageOn = null;
			this.btnMoveToFieldXY.ButtonOn = false;
			this.btnMoveToFieldXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RightRound;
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
			this.btnMoveToFieldXY.Location = new System.Drawing.Point(69, 116);
			this.btnMoveToFieldXY.Name = "btnMoveToFieldXY";
			this.btnMoveToFieldXY.SetParent = this.roundPanel4;
			this.btnMoveToFieldXY.ShadowColor = System.Drawing.Color.Black;
			this.btnMoveToFieldXY.ShadowThickness = 3;
			this.btnMoveToFieldXY.Size = new System.Drawing.Size(63, 28);
			this.btnMoveToFieldXY.TabIndex = 17;
			this.btnMoveToFieldXY.TabStop = false;
			this.btnMoveToFieldXY.TextColorDown = System.Drawing.Color.White;
			this.btnMoveToFieldXY.TextColorUp = System.Drawing.Color.White;
			this.btnMoveToFieldXY.TextDown = "Move To";
			this.btnMoveToFieldXY.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnMoveToFieldXY.TextOffsetX = 2;
			this.btnMoveToFieldXY.TextUp = "Move To";
			this.toolTip.SetToolTip(this.btnMoveToFieldXY, "Will move to the neighborhood scan field in the same well");
			this.btnMoveToFieldXY.TransparentColor = System.Drawing.Color.Magenta;
			this.btnMoveToFieldXY.Click += new System.EventHandler(OnExperimentButtonClick);
			// 
			// btnLearnDistanceFieldsXY
			// 
			this.btnLearnDistanceFieldsXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLearnDistanceFieldsXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLearnDistanceFieldsXY.BackColor = System.Drawing.Color.Transparent;
			this.btnLearnDistanceFieldsXY.BorderColorDown = System.Drawing.Color.White;
			this.btnLearnDistanceFieldsXY.BorderColorUp = System.Drawing.Color.White;
			this.btnLearnDistanceFieldsXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOMIZE;
			this.btnLearnDistanceFieldsXY.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLearnDistanceFieldsXY.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLearnDistanceFieldsXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLearnDistanceFieldsXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnLearnDistanceFieldsXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnLearnDistanceFieldsXY.ButtonImageOff = null;
			this.btnLearnDistanceFieldsXY.ButtonImageOn = null;
			this.btnLearnDistanceFieldsXY.ButtonOn = false;
			this.btnLearnDistanceFieldsXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.LeftRound;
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
			this.btnLearnDistanceFieldsXY.Location = new System.Drawing.Point(8, 116);
			this.btnLearnDistanceFieldsXY.Name = "btnLearnDistanceFieldsXY";
			this.btnLearnDistanceFieldsXY.SetParent = this.roundPanel4;
			this.btnLearnDistanceFieldsXY.ShadowColor = System.Drawing.Color.Black;
			this.btnLearnDistanceFieldsXY.ShadowThickness = 3;
			this.btnLearnDistanceFieldsXY.Size = new System.Drawing.Size(63, 28);
			this.btnLearnDistanceFieldsXY.TabIndex = 17;
			this.btnLearnDistanceFieldsXY.TabStop = false;
			this.btnLearnDistanceFieldsXY.TextColorDown = System.Drawing.Color.White;
			this.btnLearnDistanceFieldsXY.TextColorUp = System.Drawing.Color.White;
			this.btnLearnDistanceFieldsXY.TextDown = "Learn";
			this.btnLearnDistanceFieldsXY.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnLearnDistanceFieldsXY.TextOffsetX = 4;
			this.btnLearnDistanceFieldsXY.TextUp = "Learn";
			this.toolTip.SetToolTip(this.btnLearnDistanceFieldsXY, "This is the distance between neighborhood scan fields within the same(!) well");
			this.btnLearnDistanceFieldsXY.TransparentColor = System.Drawing.Color.Magenta;
			this.btnLearnDistanceFieldsXY.Click += new System.EventHandler(OnExperimentButtonClick);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label15.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label15.Location = new System.Drawing.Point(15, 97);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(74, 13);
			this.label15.TabIndex = 32;
			this.label15.Text = "Field Distance";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label13.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label13.Location = new System.Drawing.Point(151, 103);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(43, 13);
			this.label13.TabIndex = 33;
			this.label13.Text = "dX [µm]";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label12.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label12.Location = new System.Drawing.Point(228, 103);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(43, 13);
			this.label12.TabIndex = 34;
			this.label12.Text = "dY [µm]";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label7.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label7.Location = new System.Drawing.Point(15, 23);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(91, 13);
			this.label7.TabIndex = 20;
			this.label7.Text = "Start Co-ordinates";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label5.Location = new System.Drawing.Point(151, 30);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(37, 13);
			this.label5.TabIndex = 23;
			this.label5.Text = "X [µm]";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label8.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label8.Location = new System.Drawing.Point(228, 30);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(37, 13);
			this.label8.TabIndex = 24;
			this.label8.Text = "Y [µm]";
			// 
			// btnLive
			// 
			this.btnLive.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLive.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLive.BackColor = System.Drawing.Color.Transparent;
			this.btnLive.BorderColorDown = System.Drawing.Color.White;
			this.btnLive.BorderColorUp = System.Drawing.Color.White;
			this.btnLive.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOMIZE;
			this.btnLive.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLive.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLive.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLive.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnLive.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnLive.ButtonImageOff = global::RenvaVel.Properties.Resources.StepCenterX;
			this.btnLive.ButtonImageOn = global::RenvaVel.Properties.Resources.StepCenterX5;
			this.btnLive.ButtonOn = false;
			this.btnLive.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.Round;
			this.btnLive.ButtonToggleMode = true;
			this.btnLive.CornerRadius = 3;
			this.btnLive.CornerRadiusLowerLeft = 11;
			this.btnLive.CornerRadiusLowerRight = 11;
			this.btnLive.CornerRadiusUpperLeft = 11;
			this.btnLive.CornerRadiusUpperRight = 11;
			this.btnLive.DrawIndividualCorners = false;
			this.btnLive.EnableImage = true;
			this.btnLive.EnableShadow = true;
			this.btnLive.EnableText = false;
			this.btnLive.ImageCentered = true;
			this.btnLive.ImageOffsetX = -1;
			this.btnLive.Location = new System.Drawing.Point(92, 732);
			this.btnLive.Name = "btnLive";
			this.btnLive.SetParent = this.experimentPanel1;
			this.btnLive.ShadowColor = System.Drawing.Color.Black;
			this.btnLive.ShadowThickness = 3;
			this.btnLive.Size = new System.Drawing.Size(128, 32);
			this.btnLive.TabIndex = 16;
			this.btnLive.TabStop = false;
			this.btnLive.TextColorDown = System.Drawing.Color.White;
			this.btnLive.TextColorUp = System.Drawing.Color.White;
			this.btnLive.TextDown = "Button On";
			this.btnLive.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnLive.TextOffsetX = 0;
			this.btnLive.TextUp = "Button Off";
			this.toolTip.SetToolTip(this.btnLive, "Start the Live Scan Mode");
			this.btnLive.TransparentColor = System.Drawing.Color.Magenta;
			this.btnLive.Click += new System.EventHandler(this.OnBtnLive);
			// 
			// btnHelp
			// 
			this.btnHelp.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnHelp.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnHelp.BackColor = System.Drawing.Color.Transparent;
			this.btnHelp.BorderColorDown = System.Drawing.Color.White;
			this.btnHelp.BorderColorUp = System.Drawing.Color.White;
			this.btnHelp.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOMIZE;
			this.btnHelp.ButtonColorDown = System.Drawing.Color.Black;
			this.btnHelp.ButtonColorUp = System.Drawing.Color.Black;
			this.btnHelp.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnHelp.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnHelp.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnHelp.ButtonImageOff = null;
			this.btnHelp.ButtonImageOn = null;
			this.btnHelp.ButtonOn = false;
			this.btnHelp.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.Square;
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
			this.btnHelp.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnHelp.TextOffsetX = 0;
			this.btnHelp.TextUp = "?";
			this.toolTip.SetToolTip(this.btnHelp, "Will load the help file");
			this.btnHelp.TransparentColor = System.Drawing.Color.Magenta;
			this.btnHelp.Click += new System.EventHandler(this.OnBtnHelp);
			// 
			// btnMoveToStartPtXY
			// 
			this.btnMoveToStartPtXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnMoveToStartPtXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnMoveToStartPtXY.BackColor = System.Drawing.Color.Transparent;
			this.btnMoveToStartPtXY.BorderColorDown = System.Drawing.Color.White;
			this.btnMoveToStartPtXY.BorderColorUp = System.Drawing.Color.White;
			this.btnMoveToStartPtXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOMIZE;
			this.btnMoveToStartPtXY.ButtonColorDown = System.Drawing.Color.Black;
			this.btnMoveToStartPtXY.ButtonColorUp = System.Drawing.Color.Black;
			this.btnMoveToStartPtXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnMoveToStartPtXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnMoveToStartPtXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnMoveToStartPtXY.ButtonImageOff = null;
			this.btnMoveToStartPtXY.ButtonImageOn = null;
			this.btnMoveToStartPtXY.ButtonOn = false;
			this.btnMoveToStartPtXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RightRound;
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
			this.btnMoveToStartPtXY.Location = new System.Drawing.Point(69, 43);
			this.btnMoveToStartPtXY.Name = "btnMoveToStartPtXY";
			this.btnMoveToStartPtXY.SetParent = this.roundPanel4;
			this.btnMoveToStartPtXY.ShadowColor = System.Drawing.Color.Black;
			this.btnMoveToStartPtXY.ShadowThickness = 3;
			this.btnMoveToStartPtXY.Size = new System.Drawing.Size(63, 28);
			this.btnMoveToStartPtXY.TabIndex = 17;
			this.btnMoveToStartPtXY.TabStop = false;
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
			// btnLearnStartPtXY
			// 
			this.btnLearnStartPtXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.btnLearnStartPtXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.btnLearnStartPtXY.BackColor = System.Drawing.Color.Transparent;
			this.btnLearnStartPtXY.BorderColorDown = System.Drawing.Color.White;
			this.btnLearnStartPtXY.BorderColorUp = System.Drawing.Color.White;
			this.btnLearnStartPtXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOMIZE;
			this.btnLearnStartPtXY.ButtonColorDown = System.Drawing.Color.Black;
			this.btnLearnStartPtXY.ButtonColorUp = System.Drawing.Color.Black;
			this.btnLearnStartPtXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.btnLearnStartPtXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((System.Byte)(101)), ((System.Byte)(54)), ((System.Byte)(43)));
			this.btnLearnStartPtXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.btnLearnStartPtXY.ButtonImageOff = null;
			this.btnLearnStartPtXY.ButtonImageOn = null;
			this.btnLearnStartPtXY.ButtonOn = false;
			this.btnLearnStartPtXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.LeftRound;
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
			this.btnLearnStartPtXY.Location = new System.Drawing.Point(8, 43);
			this.btnLearnStartPtXY.Name = "btnLearnStartPtXY";
			this.btnLearnStartPtXY.SetParent = this.roundPanel4;
			this.btnLearnStartPtXY.ShadowColor = System.Drawing.Color.Black;
			this.btnLearnStartPtXY.ShadowThickness = 3;
			this.btnLearnStartPtXY.Size = new System.Drawing.Size(63, 28);
			this.btnLearnStartPtXY.TabIndex = 17;
			this.btnLearnStartPtXY.TabStop = false;
			this.btnLearnStartPtXY.TextColorDown = System.Drawing.Color.White;
			this.btnLearnStartPtXY.TextColorUp = System.Drawing.Color.White;
			this.btnLearnStartPtXY.TextDown = "Learn";
			this.btnLearnStartPtXY.TextFont = new System.Drawing.Font("Arial", 10F);
			this.btnLearnStartPtXY.TextOffsetX = 4;
			this.btnLearnStartPtXY.TextUp = "Learn";
			this.toolTip.SetToolTip(this.btnLearnStartPtXY, "The current stage position will used for the first, upper, left scan field as sta" +
        "rt position for the scan matrix");
			this.btnLearnStartPtXY.TransparentColor = System.Drawing.Color.Magenta;
			this.btnLearnStartPtXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
			// 
			// numCountLoops
			// 
			this.numCountLoops.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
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
			this.numCountLoops.TabIndex = 9;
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
			this.numTotalRunTimeS.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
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
			this.numTotalRunTimeS.TabIndex = 12;
			this.numTotalRunTimeS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numTotalRunTimeS, "The seconds of the whole run time of this experiment");
			this.numTotalRunTimeS.Value = new decimal(new int[] {
           15,
           0,
           0,
           0});
			this.numTotalRunTimeS.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
			// 
			// experimentPanel1
			// 
			this.experimentPanel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.experimentPanel1.BorderColor = System.Drawing.Color.Black;
			this.experimentPanel1.Controls.Add(this.countOfLoopsPanel);
			this.experimentPanel1.Controls.Add(this.btnLive);
			this.experimentPanel1.Controls.Add(this.roundPanel4);
			this.experimentPanel1.Controls.Add(this.label14);
			this.experimentPanel1.CornerRadius = 11;
			this.experimentPanel1.CornerRadiusLowerLeft = 11;
			this.experimentPanel1.CornerRadiusLowerRight = 11;
			this.experimentPanel1.CornerRadiusUpperLeft = 11;
			this.experimentPanel1.CornerRadiusUpperRight = 11;
			this.experimentPanel1.DrawIndividualCorners = false;
			this.experimentPanel1.EnableShadow = true;
			this.experimentPanel1.Location = new System.Drawing.Point(886, 5);
			this.experimentPanel1.Name = "experimentPanel1";
			this.experimentPanel1.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.experimentPanel1.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.experimentPanel1.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.experimentPanel1.ShadowColor = System.Drawing.Color.Black;
			this.experimentPanel1.ShadowThickness = 2;
			this.experimentPanel1.Size = new System.Drawing.Size(310, 792);
			this.experimentPanel1.TabIndex = 1;
			// 
			// label64
			// 
			this.label64.AutoSize = true;
			this.label64.BackColor = System.Drawing.Color.Transparent;
			this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label64.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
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
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label18.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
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
			this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label65.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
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
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label20.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label20.Location = new System.Drawing.Point(280, 66);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(12, 13);
			this.label20.TabIndex = 43;
			this.label20.Text = "s";
			// 
			// numTimeRepeatS
			// 
			this.numTimeRepeatS.Value = new decimal(new int[] {
           15,
           0,
           0,
           0});
			this.numTimeRepeatS.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label17.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label17.Location = new System.Drawing.Point(153, 13);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(68, 13);
			this.label17.TabIndex = 39;
			this.label17.Text = "Loop Count :";
			// 
			// countOfLoopsPanel
			// 
			this.countOfLoopsPanel.BackColor = System.Drawing.Color.Gray;
			this.countOfLoopsPanel.BorderColor = System.Drawing.Color.Black;
			this.countOfLoopsPanel.Controls.Add(this.label62);
			this.countOfLoopsPanel.Controls.Add(this.label44);
			this.countOfLoopsPanel.Controls.Add(this.label37);
			this.countOfLoopsPanel.Controls.Add(this.label63);
			this.countOfLoopsPanel.Controls.Add(this.numTimeRepeatM);
			this.countOfLoopsPanel.Controls.Add(this.numTimeRepeatH);
			this.countOfLoopsPanel.Controls.Add(this.numTotalRunTimeM);
			this.countOfLoopsPanel.Controls.Add(this.numTotalRunTimeH);
			this.countOfLoopsPanel.Controls.Add(this.numTimeRepeatS);
			this.countOfLoopsPanel.Controls.Add(this.numCountLoops);
			this.countOfLoopsPanel.Controls.Add(this.numTotalRunTimeS);
			this.countOfLoopsPanel.Controls.Add(this.label16);
			this.countOfLoopsPanel.Controls.Add(this.label17);
			this.countOfLoopsPanel.Controls.Add(this.label64);
			this.countOfLoopsPanel.Controls.Add(this.label18);
			this.countOfLoopsPanel.Controls.Add(this.label65);
			this.countOfLoopsPanel.Controls.Add(this.label20);
			this.countOfLoopsPanel.CornerRadius = 5;
			this.countOfLoopsPanel.CornerRadiusLowerLeft = 11;
			this.countOfLoopsPanel.CornerRadiusLowerRight = 11;
			this.countOfLoopsPanel.CornerRadiusUpperLeft = 11;
			this.countOfLoopsPanel.CornerRadiusUpperRight = 11;
			this.countOfLoopsPanel.DrawIndividualCorners = false;
			this.countOfLoopsPanel.EnableShadow = true;
			this.countOfLoopsPanel.Location = new System.Drawing.Point(4, 219);
			this.countOfLoopsPanel.Name = "countOfLoopsPanel";
			this.countOfLoopsPanel.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.countOfLoopsPanel.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.countOfLoopsPanel.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.countOfLoopsPanel.ShadowColor = System.Drawing.Color.Black;
			this.countOfLoopsPanel.ShadowThickness = 3;
			this.countOfLoopsPanel.Size = new System.Drawing.Size(300, 97);
			this.countOfLoopsPanel.TabIndex = 1;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label16.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label16.Location = new System.Drawing.Point(5, 6);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(71, 13);
			this.label16.TabIndex = 38;
			this.label16.Text = "Time Settings";
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.BackColor = System.Drawing.Color.Transparent;
			this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label44.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label44.Location = new System.Drawing.Point(205, 66);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(15, 13);
			this.label44.TabIndex = 47;
			this.label44.Text = "m";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.BackColor = System.Drawing.Color.Transparent;
			this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label37.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label37.Location = new System.Drawing.Point(133, 67);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(13, 13);
			this.label37.TabIndex = 46;
			this.label37.Text = "h";
			// 
			// label63
			// 
			this.label63.AutoSize = true;
			this.label63.BackColor = System.Drawing.Color.Transparent;
			this.label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label63.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label63.Location = new System.Drawing.Point(133, 41);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(13, 13);
			this.label63.TabIndex = 2;
			this.label63.Text = "h";
			// 
			// label62
			// 
			this.label62.AutoSize = true;
			this.label62.BackColor = System.Drawing.Color.Transparent;
			this.label62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label62.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.label62.Location = new System.Drawing.Point(205, 40);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(15, 13);
			this.label62.TabIndex = 54;
			this.label62.Text = "m";
			// 
			// roundPanel4
			// 
			this.roundPanel4.BackColor = System.Drawing.Color.Gray;
			this.roundPanel4.BorderColor = System.Drawing.Color.Black;
			this.roundPanel4.Controls.Add(this.numStartPtX);
			this.roundPanel4.Controls.Add(this.numStartPtY);
			this.roundPanel4.Controls.Add(this.numDistanceFieldX);
			this.roundPanel4.Controls.Add(this.numDistanceFieldY);
			this.roundPanel4.Controls.Add(this.btnLearnStartPtXY);
			this.roundPanel4.Controls.Add(this.label7);
			this.roundPanel4.Controls.Add(this.label5);
			this.roundPanel4.Controls.Add(this.label8);
			this.roundPanel4.Controls.Add(this.btnMoveToStartPtXY);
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
			this.roundPanel4.PanelColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.roundPanel4.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.roundPanel4.PanelGradientColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.roundPanel4.ShadowColor = System.Drawing.Color.Black;
			this.roundPanel4.ShadowThickness = 3;
			this.roundPanel4.Size = new System.Drawing.Size(300, 176);
			this.roundPanel4.TabIndex = 0;
			// 
			// numStartPtX
			// 
			this.numStartPtX.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.numStartPtX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numStartPtX.DecimalPlaces = 1;
			this.numStartPtX.ForeColor = System.Drawing.Color.White;
			this.numStartPtX.Location = new System.Drawing.Point(141, 47);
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
			this.numStartPtX.TabIndex = 5;
			this.numStartPtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numStartPtX, "The current X stage co-ordinates of the start position.");
			this.numStartPtX.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
			// 
			// numStartPtY
			// 
			this.numStartPtY.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.numStartPtY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numStartPtY.DecimalPlaces = 1;
			this.numStartPtY.ForeColor = System.Drawing.Color.White;
			this.numStartPtY.Location = new System.Drawing.Point(218, 47);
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
			this.numStartPtY.TabIndex = 6;
			this.numStartPtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numStartPtY, "The current Y stage co-ordinates of the start position.");
			this.numStartPtY.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
			// 
			// numDistanceFieldX
			// 
			this.numDistanceFieldX.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.numDistanceFieldX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numDistanceFieldX.DecimalPlaces = 1;
			this.numDistanceFieldX.ForeColor = System.Drawing.Color.White;
			this.numDistanceFieldX.Location = new System.Drawing.Point(141, 120);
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
			this.numDistanceFieldX.TabIndex = 7;
			this.numDistanceFieldX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numDistanceFieldX, "X distance between the neightborhood scan fields in the same well");
			this.numDistanceFieldX.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
			// 
			// numDistanceFieldY
			// 
			this.numDistanceFieldY.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.numDistanceFieldY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numDistanceFieldY.DecimalPlaces = 1;
			this.numDistanceFieldY.ForeColor = System.Drawing.Color.White;
			this.numDistanceFieldY.Location = new System.Drawing.Point(218, 120);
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
			this.numDistanceFieldY.TabIndex = 8;
			this.numDistanceFieldY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.numDistanceFieldY, "Y distance between the neightborhood scan fields in the same well");
			this.numDistanceFieldY.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
		}


        // end of class
	}
	// end of namespace
    //RenvaVel

}
