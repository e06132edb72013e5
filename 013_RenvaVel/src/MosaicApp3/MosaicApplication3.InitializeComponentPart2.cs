/*
 * Sets the layout, styling, tooltips and event handlers for the control's child widgets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenvaVel.MosaicApp3
{
    public partial class MosaicApplication3 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Local field, well and limit objects are filled in, then assigned to scanningTemplate.
        /// </summary>
        private void InitializeComponentPart2()
        {
            EvvaTra.ScanningTemplate.ScanField blinkerScanField = new EvvaTra.ScanningTemplate.ScanField();
            EvvaTra.ScanningTemplate.ScanWell selectedScanWell = new EvvaTra.ScanningTemplate.ScanWell();
            EvvaTra.ScanningTemplate.DriveLimits driveLimits = new EvvaTra.ScanningTemplate.DriveLimits();
            EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Experimenter experimenter = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Experimenter();
            EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Group group = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.Group();
            EvvaTra.ScanningTemplate.IndividualSystemData individualSystemData = new EvvaTra.ScanningTemplate.IndividualSystemData();
            // 
            // btnLearnDistanceWellsXY
            // 
            this.btnLearnDistanceWellsXY.ButtonImageOn = null;
            this.btnLearnDistanceWellsXY.ButtonOn = false;
            this.btnLearnDistanceWellsXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_LEFT;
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
            this.btnMoveToWellXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnMoveToWellXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToWellXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToWellXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToWellXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnMoveToWellXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnMoveToWellXY.ButtonImageOff = null;
            this.btnMoveToWellXY.ButtonImageOn = null;
            this.btnMoveToWellXY.ButtonOn = false;
            this.btnMoveToWellXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_RIGHT;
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
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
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
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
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
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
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
            this.btnMoveToFieldXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnMoveToFieldXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToFieldXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToFieldXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToFieldXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnMoveToFieldXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnMoveToFieldXY.ButtonImageOff = null;
            this.btnMoveToFieldXY.ButtonImageOn = null;
            this.btnMoveToFieldXY.ButtonOn = false;
            this.btnMoveToFieldXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_RIGHT;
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
            this.toolTip.SetToolTip(this.btnMoveToFieldXY, "Will move to the neighborhood scan field in the same well");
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
            this.button2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.button2.ButtonColorDown = System.Drawing.Color.Black;
            this.button2.ButtonColorUp = System.Drawing.Color.Black;
            this.button2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.button2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.button2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.button2.ButtonImageOff = null;
            this.button2.ButtonImageOn = null;
            this.button2.ButtonOn = false;
            this.button2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED;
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
            this.button2.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.button2.TextOffsetX = 1;
            this.button2.TextUp = "?";
            this.toolTip.SetToolTip(this.button2, "Will load the help file");
            this.button2.TransparentColor = System.Drawing.Color.Magenta;
            this.button2.Click += new System.EventHandler(this.OnBtnHelp);
            // 
            // scanningTemplate
            // 
            this.scanningTemplate.AgendaBulletWidth = 15;
            this.scanningTemplate.AgendaFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.scanningTemplate.AgendaLineDistance = 30;
            this.scanningTemplate.AgendaTextColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.scanningTemplate.AgendaTextDistance = 20;
            this.scanningTemplate.AgendaTextWidth = 120;
            this.scanningTemplate.AgendaXPosition = 10;
            this.scanningTemplate.AgendaYPosition = 0;
            this.scanningTemplate.ApplicationType = EvvaTra.ScanningTemplate.EAPPLICATIONTYPE.SP5DUALWITHTHUMBNAILS;
            this.scanningTemplate.AutoFocusColor = System.Drawing.Color.Coral;
            this.scanningTemplate.AutoFocusDzOffset = 0D;
            this.scanningTemplate.AutofocusJobID = 0;
            this.scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.NONE;
            this.scanningTemplate.AutoFocusScanFieldInterval = 2;
            this.scanningTemplate.AutoFocusScanRange = 10D;
            this.scanningTemplate.AutoFocusSliceCount = 10;
            this.scanningTemplate.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.scanningTemplate.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.scanningTemplate.BackColor = System.Drawing.Color.Transparent;
            this.scanningTemplate.BlinkerEnabled = false;
            blinkerScanField.AFJobId = 0;
            blinkerScanField.AFScanRange = 0D;
            blinkerScanField.AFScore = 0D;
            blinkerScanField.AFSliceCount = 0;
            blinkerScanField.Description = "MatrixScreener";
            blinkerScanField.DriftScanRange = 0D;
            blinkerScanField.DriftSliceCount = 0;
            blinkerScanField.Enabled = true;
            blinkerScanField.FieldRotation = 0D;
            blinkerScanField.FieldScanRange = 0D;
            blinkerScanField.FieldScanSlices = 0;
            blinkerScanField.FieldX = 1;
            blinkerScanField.FieldXCoordinate = 0D;
            blinkerScanField.FieldY = 1;
            blinkerScanField.FieldYCoordinate = 0D;
            blinkerScanField.FieldZCoordinate = 0D;
            blinkerScanField.Indicator = EvvaTra.ScanningTemplate.ScanFieldIndicator.ACTIVE;
            blinkerScanField.IsAutofocusScanField = false;
            blinkerScanField.IsDriftCompensationField = false;
            blinkerScanField.IsIndividualAutofocusScanField = false;
            blinkerScanField.IsMosaicCalibrationField = false;
            blinkerScanField.IsPumpScanField = false;
            blinkerScanField.IsTrackingField = false;
            blinkerScanField.IsVisible = true;
            blinkerScanField.Item = 0;
            blinkerScanField.JobAssigned = false;
            blinkerScanField.JobId = 0;
            blinkerScanField.JobName = "Dummy Job";
            blinkerScanField.LabelX = "A";
            blinkerScanField.LabelY = "1";
            blinkerScanField.MatrixPattern = "";
            blinkerScanField.Position = new System.Drawing.Point(99, 100);
            blinkerScanField.PumpDelay = 1000;
            blinkerScanField.PumpTime = 1000;
            blinkerScanField.ScanFieldRectAngle = new System.Drawing.Rectangle(75, 76, 49, 49);
            blinkerScanField.Selected = false;
            blinkerScanField.Shape = EvvaTra.ScanningTemplate.ScanFieldShape.CIRCLE;
            blinkerScanField.SlideNo = 1;
            blinkerScanField.State = EvvaTra.ScanningTemplate.ScanFieldState.IDLE;
            blinkerScanField.WellX = 1;
            blinkerScanField.WellY = 1;
            this.scanningTemplate.BlinkerField = blinkerScanField;
            this.scanningTemplate.BlinkerIntervall = 500;
            this.scanningTemplate.CAMCommandReceived = "";
            this.scanningTemplate.CAMPathToLastImageBatchSaved = "";
            this.scanningTemplate.ColorActiveScanField = System.Drawing.Color.FromArgb(64, 64, 64);
            this.scanningTemplate.ColorDesign = EvvaTra.ScanningTemplate.ColorDesigns.DEFAULT;
            this.scanningTemplate.ColorInActiveScanField = System.Drawing.Color.Red;
            this.scanningTemplate.ColorRubberBand = System.Drawing.Color.FromArgb(192, 0, 0);
            this.scanningTemplate.ColorScanFieldForAutomaticWaterRefill = System.Drawing.Color.LimeGreen;
            this.scanningTemplate.ColorScanFieldForDriftCompensation = System.Drawing.Color.YellowGreen;
            this.scanningTemplate.ColorSelectedFields = System.Drawing.Color.YellowGreen;
            this.scanningTemplate.ColorWellFilled = System.Drawing.Color.FromArgb(35, 39, 46);
            this.scanningTemplate.ColorWellOutline = System.Drawing.Color.DimGray;
            this.scanningTemplate.ColorWellOutlineSelected2 = System.Drawing.Color.Yellow;
            this.scanningTemplate.ContextType = EvvaTra.ScanningTemplate.ECONTEXTTYPE.NONE;
            this.scanningTemplate.Controls.Add(this.button2);
            this.scanningTemplate.Controls.Add(this.button1);
            this.scanningTemplate.Controls.Add(this.btnHelp);
            this.scanningTemplate.Controls.Add(this.btnWellPlate1536);
            this.scanningTemplate.CountOfScanFieldsX = 12;
            this.scanningTemplate.CountOfScanFieldsY = 8;
            this.scanningTemplate.CountOfWellsX = 1;
            this.scanningTemplate.CountOfWellsY = 1;
            selectedScanWell.FieldXStartCoordinate = 0D;
            selectedScanWell.FieldYStartCoordinate = 0D;
            selectedScanWell.FieldZCoordinate = 0D;
            selectedScanWell.Indicator = EvvaTra.ScanningTemplate.ScanWellIndicator.ACTIVE;
            selectedScanWell.Item = 0;
            selectedScanWell.MosaicFlipImage = false;
            selectedScanWell.MosaicImageEndX = 1E-06D;
            selectedScanWell.MosaicImageEndY = 1E-06D;
            selectedScanWell.MosaicImageHeight = 1E-06D;
            selectedScanWell.MosaicImageStartX = 0D;
            selectedScanWell.MosaicImageStartY = 0D;
            selectedScanWell.MosaicImageWidth = 1E-06D;
            selectedScanWell.MosaicScanImageRotation = 0D;
            selectedScanWell.MosaicSingleImageHeight = 1E-06D;
            selectedScanWell.MosaicSingleImageWidth = 1E-06D;
            selectedScanWell.MosaicTileImageOverlapX = 0D;
            selectedScanWell.MosaicTileImageOverlapY = 0D;
            selectedScanWell.ScanFieldDiameter = 0;
            selectedScanWell.ScanWellRectAngle = new System.Drawing.Rectangle(69, 72, 600, 400);
            selectedScanWell.Selected = true;
            selectedScanWell.SlideNo = 1;
            selectedScanWell.WellX = 1;
            selectedScanWell.WellXOffset = 0;
            selectedScanWell.WellY = 1;
            selectedScanWell.WellYOffset = 0;
            selectedScanWell.XCountOfFields = 12;
            selectedScanWell.YCountOfFields = 8;
            this.scanningTemplate.CurrentSelectedScanWell = selectedScanWell;
            this.scanningTemplate.Description = "Alrinor Scanning Template                                                                   ";
            this.scanningTemplate.DescriptionFont = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.scanningTemplate.DescriptionTextColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.scanningTemplate.DrawRandomizedTestFocusMap = false;
            this.scanningTemplate.DrawRandomizedTestHeatMap = false;
            this.scanningTemplate.DrawRandomScanFields = false;
            this.scanningTemplate.DrawText = true;
            this.scanningTemplate.DrawWellOutlineIfSelected = false;
            this.scanningTemplate.DriftRepeatInterval = 1;
            this.scanningTemplate.DriftScanRange = 5D;
            this.scanningTemplate.DriftSliceCount = 10;
            driveLimits.XMax = 0D;
            driveLimits.XMin = 0D;
            driveLimits.YMax = 0D;
            driveLimits.YMin = 0D;
            driveLimits.ZMax = 0D;
            driveLimits.ZMin = 0D;
            this.scanningTemplate.DriveLimits = driveLimits;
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
            experimenter.Items = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.UserData[0];
            this.scanningTemplate.Experimenter = experimenter;
            this.scanningTemplate.ExperimenTimeDistance = 15;
            this.scanningTemplate.FixHeigthOfWell = 400;
            this.scanningTemplate.FixWidthOfWell = 600;
            this.scanningTemplate.Folder = null;
            group.Items = new EvvaTra.GUILibrary.ScanningTemplate.ValneNix.GroupData[0];
            this.scanningTemplate.Group = group;
            this.scanningTemplate.HeigthOfSingleWell = 400;
            this.scanningTemplate.HelpFile = "";
            this.scanningTemplate.HoldSize = true;
            this.scanningTemplate.IgnoreMouseEvents = false;
            individualSystemData.DataExporterDeleteImagesActive = false;
            individualSystemData.DataExporterModulActive = false;
            individualSystemData.DoNotGenerateMosaicFilesAFterScan = false;
            individualSystemData.EnableSoundprogress = false;
            individualSystemData.EnableWaterPumpWhileAFMapScan = false;
            individualSystemData.LowMemoryWarnLimit = 0L;
            individualSystemData.ResetStartCoordinatesAfterLoad = false;
            individualSystemData.SaveMosaicGeneratorFile = false;
            individualSystemData.ShowToolTips = false;
            individualSystemData.SignOfXAxisIsNegative = false;
            individualSystemData.SignOfYAxisIsNegative = false;
            individualSystemData.SystemID = 0;
            individualSystemData.TrackXRevert = false;
            individualSystemData.TrackXYFlipped = false;
            individualSystemData.TrackYRevert = false;
            individualSystemData.WaterPumpIntervall = 0;
            this.scanningTemplate.IndividualSystemData = individualSystemData;
            this.scanningTemplate.JobColors = new System.Drawing.Color[] {
                System.Drawing.Color.FromArgb(166, 68, 41),
                System.Drawing.Color.FromArgb(240, 98, 59),
                System.Drawing.Color.FromArgb(189, 115, 37),
                System.Drawing.Color.FromArgb(179, 141, 32),
                System.Drawing.Color.FromArgb(189, 37, 79),
                System.Drawing.Color.FromArgb(156, 35, 179)};
            this.scanningTemplate.JobIDAskedFor = -1;
            this.scanningTemplate.JobIDNameAskedFor = "";
            this.scanningTemplate.Location = new System.Drawing.Point(3, 12);
            this.scanningTemplate.LUTBarDescription = "Focus Map";
            this.scanningTemplate.LUTBarInHeight = 100;
            this.scanningTemplate.LUTBarLowerText = "-- 0.0";
            this.scanningTemplate.LUTBarUpperText = "-- 1.0";
            this.scanningTemplate.MachineType = EvvaTra.ScanningTemplate.EMACHINETYPE.NONE;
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
            this.scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.NONE;
            this.scanningTemplate.ScanFieldShapeDesign = EvvaTra.ScanningTemplate.ScanFieldShape.CIRCLE;
            this.scanningTemplate.ScanFieldStageDistanceX = 0D;
            this.scanningTemplate.ScanFieldStageDistanceY = 0D;
            this.scanningTemplate.ScanFieldStageStartPositionX = 0D;
            this.scanningTemplate.ScanFieldStageStartPositionY = 0D;
            this.scanningTemplate.ScanningTemplateType = EvvaTra.ScanningTemplate.ESCANTYPE.SCANTYPE_MOSAIC;
            this.scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.SCANSTATE_IDLE;
            this.scanningTemplate.ScanWellStageDistanceX = 0D;
            this.scanningTemplate.ScanWellStageDistanceY = 0D;
            this.scanningTemplate.SelectedAutofocusJobName = null;
            this.scanningTemplate.SelectedScanJobID = 0U;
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
            this.scanningTemplate.SystemType = EvvaTra.ScanningTemplate.ESYSTEMTYPE.NONE;
            this.scanningTemplate.TabIndex = 22;
            this.scanningTemplate.TextColorHeatMapDescription = System.Drawing.Color.DimGray;
            this.scanningTemplate.TextColorTextBox = System.Drawing.Color.White;
            this.scanningTemplate.TextColorWellplateDescription = System.Drawing.Color.FromArgb(224, 224, 224);
            this.scanningTemplate.TextFillColorTextBox = System.Drawing.Color.White;
            this.scanningTemplate.TextFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.scanningTemplate.TextFontHeatMap = new System.Drawing.Font("Arial", 10F);
            this.scanningTemplate.TextWellPlateHorizontal = new string[] {
                "A", "B", "C", "D", "E", "F", "G", "H",
                "I", "J", "K", "L", "M", "N", "O", "P",
                "Q", "R", "S", "T", "U", "V", "W", "X",
                "Y", "Z", "AA", "BB", "CC", "DD", "EE", "FF"};
            this.scanningTemplate.TextWellPlateVertical = new string[] {
                "1", "2", "3", "4", "5", "6", "7", "8", "9", "10",
                "11", "12", "13", "14", "15", "16", "17", "18", "19", "20",
                "21", "22", "23", "24", "25", "26", "27", "28", "29", "30",
                "31", "32", "33", "34", "35", "36", "37", "38", "39", "40",
                "41", "42", "43", "44", "45", "46", "47", "48", "49", "50",
                "51", "52"};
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
            this.scanningTemplate.ZUseModus = EvvaTra.ScanningTemplate.EZUSEMODE.NONE;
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
            this.button1.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.button1.ButtonColorDown = System.Drawing.Color.Black;
            this.button1.ButtonColorUp = System.Drawing.Color.Black;
            this.button1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.button1.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.button1.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.button1.ButtonImageOff = null;
            this.button1.ButtonImageOn = null;
            this.button1.ButtonOn = false;
            this.button1.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED;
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
            this.button1.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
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
            this.btnHelp.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnHelp.ButtonColorDown = System.Drawing.Color.Black;
            this.btnHelp.ButtonColorUp = System.Drawing.Color.Black;
            this.btnHelp.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnHelp.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnHelp.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnHelp.ButtonImageOff = null;
            this.btnHelp.ButtonImageOn = null;
            this.btnHelp.ButtonOn = false;
            this.btnHelp.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED;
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
            this.btnHelp.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnHelp.TextOffsetX = 1;
            this.btnHelp.TextUp = "?";
            this.toolTip.SetToolTip(this.btnHelp, "Will load the help file");
            this.btnHelp.TransparentColor = System.Drawing.Color.Magenta;
            this.btnHelp.Click += new System.EventHandler(this.OnBtnHelp);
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
            this.btnWellPlate1536.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnWellPlate1536.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnWellPlate1536.ButtonImageOff = global::RenvaVel.Properties.Resources.Wellplate1536;
            this.btnWellPlate1536.ButtonImageOn = global::RenvaVel.Properties.Resources.Wellplate1536;
            this.btnWellPlate1536.ButtonOn = false;
            this.btnWellPlate1536.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_LEFT;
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
            this.btnWellPlate1536.Location = new System.Drawing.Point(787, 481);
            this.btnWellPlate1536.Name = "btnWellPlate1536";
            this.btnWellPlate1536.SetParent = this.scanningTemplate;
            this.btnWellPlate1536.ShadowColor = System.Drawing.Color.Black;
            this.btnWellPlate1536.ShadowThickness = 3;
            this.btnWellPlate1536.Size = new System.Drawing.Size(52, 52);
            this.btnWellPlate1536.TabIndex = 13;
            this.btnWellPlate1536.TextColorDown = System.Drawing.Color.White;
            this.btnWellPlate1536.TextColorUp = System.Drawing.Color.White;
            this.btnWellPlate1536.TextDown = "Button On";
            this.btnWellPlate1536.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnWellPlate1536.TextOffsetX = 0;
            this.btnWellPlate1536.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnWellPlate1536, "A pre-defined scanning template for (Alrinor released(!)) wellplates with 1536 wells.");
            this.btnWellPlate1536.TransparentColor = System.Drawing.Color.Magenta;
            this.btnWellPlate1536.Click += new System.EventHandler(this.OnWellPlateSelect);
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
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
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
            this.chkEnablePercent.Location = new System.Drawing.Point(401, 12);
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
            this.numTileImgOverlapPercent.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numTileImgOverlapPercent.Location = new System.Drawing.Point(367, 28);
            this.numTileImgOverlapPercent.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numTileImgOverlapPercent.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numTileImgOverlapPercent.Name = "numTileImgOverlapPercent";
            this.numTileImgOverlapPercent.Size = new System.Drawing.Size(49, 20);
            this.numTileImgOverlapPercent.TabIndex = 54;
            this.numTileImgOverlapPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTileImgOverlapPercent, "Adjust the image overlap in percent (best value = 20%)");
            this.numTileImgOverlapPercent.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numTileImgOverlapPercent.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // chkFlipImage
            // 
            this.chkFlipImage.AutoSize = true;
            this.chkFlipImage.BackColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.chkFlipImage.Location = new System.Drawing.Point(200, 167);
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
            this.numSingleImgWidth.Location = new System.Drawing.Point(200, 77);
            this.numSingleImgWidth.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numSingleImgWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSingleImgWidth.Name = "numSingleImgWidth";
            this.numSingleImgWidth.ReadOnly = true;
            this.numSingleImgWidth.Size = new System.Drawing.Size(75, 20);
            this.numSingleImgWidth.TabIndex = 46;
            this.numSingleImgWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numSingleImgWidth, "X distance between the neightborhood scan fields in the same well");
            this.numSingleImgWidth.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.numSingleImgWidth.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // numSingleImgHeight
            // 
            this.numSingleImgHeight.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numSingleImgHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numSingleImgHeight.DecimalPlaces = 1;
            this.numSingleImgHeight.ForeColor = System.Drawing.Color.White;
            this.numSingleImgHeight.Location = new System.Drawing.Point(284, 77);
            this.numSingleImgHeight.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numSingleImgHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSingleImgHeight.Name = "numSingleImgHeight";
            this.numSingleImgHeight.ReadOnly = true;
            this.numSingleImgHeight.Size = new System.Drawing.Size(75, 20);
            this.numSingleImgHeight.TabIndex = 47;
            this.numSingleImgHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numSingleImgHeight, "Y distance between the neightborhood scan fields in the same well");
            this.numSingleImgHeight.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.numSingleImgHeight.ValueChanged += new System.EventHandler(this.OnCalibrationValueChanged);
            // 
            // numScanImgRotation
            // 
            this.numScanImgRotation.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.numScanImgRotation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numScanImgRotation.DecimalPlaces = 2;
            this.numScanImgRotation.ForeColor = System.Drawing.Color.White;
            this.numScanImgRotation.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.numScanImgRotation.Location = new System.Drawing.Point(200, 122);
            this.numScanImgRotation.Maximum = new decimal(new int[] { 110, 0, 0, 0 });
            this.numScanImgRotation.Minimum = new decimal(new int[] { 110, 0, 0, -2147483648 });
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
            this.numTileImgOverlapX.Location = new System.Drawing.Point(200, 28);
            this.numTileImgOverlapX.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numTileImgOverlapX.Minimum = new decimal(new int[] { 10000000, 0, 0, -2147483648 });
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
            this.numTileImgOverlapY.Location = new System.Drawing.Point(284, 28);
            this.numTileImgOverlapY.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numTileImgOverlapY.Minimum = new decimal(new int[] { 10000000, 0, 0, -2147483648 });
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
            this.numCurrentZPos3.Location = new System.Drawing.Point(777, 423);
            this.numCurrentZPos3.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numCurrentZPos3.Minimum = new decimal(new int[] { 10000000, 0, 0, -2147483648 });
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
            this.btnLearnMosaicImgEndPoint.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnLearnMosaicImgEndPoint.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnMosaicImgEndPoint.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnMosaicImgEndPoint.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnMosaicImgEndPoint.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnLearnMosaicImgEndPoint.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnLearnMosaicImgEndPoint.ButtonImageOff = null;
            this.btnLearnMosaicImgEndPoint.ButtonImageOn = null;
            this.btnLearnMosaicImgEndPoint.ButtonOn = false;
            this.btnLearnMosaicImgEndPoint.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_LEFT;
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
            this.btnLearnMosaicImgEndPoint.Location = new System.Drawing.Point(255, 65);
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
            this.toolTip.SetToolTip(this.btnLearnMosaicImgEndPoint, "This is the first x,y stage position required to calculate the mosaic size");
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
            this.roundPanel20.Controls.Add(this.label76);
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
            this.btnResetMosaicSize.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnResetMosaicSize.ButtonColorDown = System.Drawing.Color.Black;
            this.btnResetMosaicSize.ButtonColorUp = System.Drawing.Color.Black;
            this.btnResetMosaicSize.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnResetMosaicSize.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnResetMosaicSize.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnResetMosaicSize.ButtonImageOff = null;
            this.btnResetMosaicSize.ButtonImageOn = null;
            this.btnResetMosaicSize.ButtonOn = false;
            this.btnResetMosaicSize.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUNDED_LEFT;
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
            this.btnSetRightBoundary.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.CUSTOM;
            this.btnSetRightBoundary.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSetRightBoundary.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSetRightBoundary.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnSetRightBoundary.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            this.btnSetRightBoundary.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            this.btnSetRightBoundary.ButtonImageOff = global::RenvaVel.Properties.Resources.MosaicRightLimit2;
        }
    }
}
