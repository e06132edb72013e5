namespace RenvaVel.MosaicApp0
{
    using System;

    using EvvaTra.ScanningTemplate;

    partial class MosaicApplication0
    {
        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            EvvaTra.ScanningTemplate.ScanField scanField3 = new EvvaTra.ScanningTemplate.ScanField();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.numWellHeight = new System.Windows.Forms.NumericUpDown();
            this.numWellWidth = new System.Windows.Forms.NumericUpDown();
            this.numCountFieldsY = new System.Windows.Forms.NumericUpDown();
            this.numCountFieldsX = new System.Windows.Forms.NumericUpDown();
            this.numTimeRepeatM = new System.Windows.Forms.NumericUpDown();
            this.numTimeRepeatH = new System.Windows.Forms.NumericUpDown();
            this.numTimeRepeatS = new System.Windows.Forms.NumericUpDown();
            this.numCountLoops = new System.Windows.Forms.NumericUpDown();
            this.numStartPtX = new System.Windows.Forms.NumericUpDown();
            this.numStartPtY = new System.Windows.Forms.NumericUpDown();
            this.numDistanceFieldX = new System.Windows.Forms.NumericUpDown();
            this.numDistanceFieldY = new System.Windows.Forms.NumericUpDown();
            this.btnLearnStartPtXY = new EvvaTra.Button.Button();
            this.roundPanel4 = new EvvaTra.RoundPanel.RoundPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnMoveToStartPtXY = new EvvaTra.Button.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnMoveToFieldXY = new EvvaTra.Button.Button();
            this.button2 = new EvvaTra.Button.Button();
            this.scanningTemplate = new EvvaTra.ScanningTemplate.ScanningTemplate();
            this.button1 = new EvvaTra.Button.Button();
            this.btnHelp = new EvvaTra.Button.Button();
            this.scanningTemplatePanel1 = new EvvaTra.RoundPanel.RoundPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.chkEnablePercent = new System.Windows.Forms.CheckBox();
            this.numTileImgOverlapPercent = new System.Windows.Forms.NumericUpDown();
            this.chkFlipImage = new System.Windows.Forms.CheckBox();
            this.numSingleImgWidth = new System.Windows.Forms.NumericUpDown();
            this.numSingleImgHeight = new System.Windows.Forms.NumericUpDown();
            this.numScanImgRotation = new System.Windows.Forms.NumericUpDown();
            this.numTileImgOverlapX = new System.Windows.Forms.NumericUpDown();
            this.numTileImgOverlapY = new System.Windows.Forms.NumericUpDown();
            this.numCurrentZPos3 = new System.Windows.Forms.NumericUpDown();
            this.btnLearnMosaicImgEndPoint = new EvvaTra.Button.Button();
            this.roundPanel20 = new EvvaTra.RoundPanel.RoundPanel();
            this.btnResetMosaicSize = new EvvaTra.Button.Button();
            this.btnSetRightBoundary = new EvvaTra.Button.Button();
            this.btnSetBottomBoundary = new EvvaTra.Button.Button();
            this.btnSetLeftBoundary = new EvvaTra.Button.Button();
            this.btnSetTopBoundary = new EvvaTra.Button.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.btnLearnMosaicImgStartPoint = new EvvaTra.Button.Button();
            this.label71 = new System.Windows.Forms.Label();
            this.mosImg1 = new EvvaTra.Button.Button();
            this.numMosaicImgWidth = new System.Windows.Forms.NumericUpDown();
            this.numMosaicImgHeight = new System.Windows.Forms.NumericUpDown();
            this.labelTotalMosaicSize = new System.Windows.Forms.Label();
            this.btnLearnCurrentXYZ2 = new EvvaTra.Button.Button();
            this.scanningTemplatePanel2 = new EvvaTra.RoundPanel.RoundPanel();
            this.label41 = new System.Windows.Forms.Label();
            this.btnMoveToMosaicImgEndPoint = new EvvaTra.Button.Button();
            this.btnMoveToMosaicImgStartPoint = new EvvaTra.Button.Button();
            this.numMosaicImgStartX = new System.Windows.Forms.NumericUpDown();
            this.label87 = new System.Windows.Forms.Label();
            this.labelMosaicCalibrationEndPoint = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.numMosaicImgEndX = new System.Windows.Forms.NumericUpDown();
            this.label62 = new System.Windows.Forms.Label();
            this.numMosaicImgEndY = new System.Windows.Forms.NumericUpDown();
            this.labelMosaicCalibrationStartPoint = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.numMosaicImgStartY = new System.Windows.Forms.NumericUpDown();
            this.btnEnableRubberBand3 = new EvvaTra.Button.Button();
            this.roundPanel25 = new EvvaTra.RoundPanel.RoundPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.labelSingleScanImgSize = new System.Windows.Forms.Label();
            this.mosImg3 = new EvvaTra.Button.Button();
            this.mosImg5 = new EvvaTra.Button.Button();
            this.labelGrad = new System.Windows.Forms.Label();
            this.labelFlipImage = new System.Windows.Forms.Label();
            this.mosImg4 = new EvvaTra.Button.Button();
            this.mosImg2 = new EvvaTra.Button.Button();
            this.labelScanFieldRotation = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.labelTileImgOverlap = new System.Windows.Forms.Label();
            this.numAFOffset = new System.Windows.Forms.NumericUpDown();
            this.btnSetAutofocusPoint = new EvvaTra.Button.Button();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.comboBoxAFJob = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.numAFPointDesity = new System.Windows.Forms.NumericUpDown();
            this.numAFScanRange = new System.Windows.Forms.NumericUpDown();
            this.numAFCountSlices = new System.Windows.Forms.NumericUpDown();
            this.btnTestAutoFocus = new EvvaTra.Button.Button();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.label54 = new System.Windows.Forms.Label();
            this.lbldz = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.numDriftScanRange = new System.Windows.Forms.NumericUpDown();
            this.numDriftCountSlices = new System.Windows.Forms.NumericUpDown();
            this.numDriftCompensationRepeatInterval = new System.Windows.Forms.NumericUpDown();
            this.btnSetDriftCompensationPoint = new EvvaTra.Button.Button();
            this.tabDrift = new System.Windows.Forms.TabPage();
            this.lbldzDrift = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.numPumpTime = new System.Windows.Forms.NumericUpDown();
            this.btnSetPumpPoint = new EvvaTra.Button.Button();
            this.tabPump = new System.Windows.Forms.TabPage();
            this.numPumpDelay = new System.Windows.Forms.NumericUpDown();
            this.numPumpRepeatInterval = new System.Windows.Forms.NumericUpDown();
            this.label55 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.numCurrentZPos = new System.Windows.Forms.NumericUpDown();
            this.numCurrentXPos = new System.Windows.Forms.NumericUpDown();
            this.numCurrentYPos = new System.Windows.Forms.NumericUpDown();
            this.btnLearnCurrentXYZ = new EvvaTra.Button.Button();
            this.roundPanel1 = new EvvaTra.RoundPanel.RoundPanel();
            this.label61 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.btnSetZCurrentToAll = new EvvaTra.Button.Button();
            this.btnSetAllZZero = new EvvaTra.Button.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.chkPumpEnabled = new System.Windows.Forms.CheckBox();
            this.chkDzOffset = new System.Windows.Forms.CheckBox();
            this.chkCAMEnabled = new System.Windows.Forms.CheckBox();
            this.chkAutoStartAfterAF = new System.Windows.Forms.CheckBox();
            this.chkShowFocusMap = new System.Windows.Forms.CheckBox();
            this.chkEnableDriftCompensation = new System.Windows.Forms.CheckBox();
            this.numStartPtX2 = new System.Windows.Forms.NumericUpDown();
            this.numStartPtY2 = new System.Windows.Forms.NumericUpDown();
            this.btnLearnStartPtXY2 = new EvvaTra.Button.Button();
            this.roundPanel15 = new EvvaTra.RoundPanel.RoundPanel();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.btnMoveToStartPtXY2 = new EvvaTra.Button.Button();
            this.monitor = new EvvaTra.Monitor.Monitor();
            this.btnDeleteJobsFromSelection = new EvvaTra.Button.Button();
            this.roundPanel12 = new EvvaTra.RoundPanel.RoundPanel();
            this.jobListBox = new System.Windows.Forms.ListBox();
            this.btnAssignScanJob = new EvvaTra.Button.Button();
            this.btnMoveToFocusPlane = new EvvaTra.Button.Button();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.label66 = new System.Windows.Forms.Label();
            this.btnMoveToImagePlane = new EvvaTra.Button.Button();
            this.btnSetImagePlane = new EvvaTra.Button.Button();
            this.btnSetFocusPlane = new EvvaTra.Button.Button();
            this.btnSaveScreenShot = new EvvaTra.Button.Button();
            this.roundPanel11 = new EvvaTra.RoundPanel.RoundPanel();
            this.label43 = new System.Windows.Forms.Label();
            this.btnLoadTemplate = new EvvaTra.Button.Button();
            this.btnPrintTemplate = new EvvaTra.Button.Button();
            this.btnEnableAF = new EvvaTra.Button.Button();
            this.roundPanel5 = new EvvaTra.RoundPanel.RoundPanel();
            this.label42 = new System.Windows.Forms.Label();
            this.btnFlipWellText = new EvvaTra.Button.Button();
            this.btnEnableRubberBand = new EvvaTra.Button.Button();
            this.btnWellPlate1 = new EvvaTra.Button.Button();
            this.templateSelectPanel = new EvvaTra.RoundPanel.RoundPanel();
            this.label29 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnLabTEK1 = new EvvaTra.Button.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnLive = new EvvaTra.Button.Button();
            this.experimentPanel1 = new EvvaTra.RoundPanel.RoundPanel();
            this.countOfLoopsPanel = new EvvaTra.RoundPanel.RoundPanel();
            this.label44 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnLive3 = new EvvaTra.Button.Button();
            this.experimentPanel3 = new EvvaTra.RoundPanel.RoundPanel();
            this.btnStop2 = new EvvaTra.Button.Button();
            this.btnPause2 = new EvvaTra.Button.Button();
            this.btnStartCalibration = new EvvaTra.Button.Button();
            this.label85 = new System.Windows.Forms.Label();
            this.btnIndividualAFScanFieldPattern = new EvvaTra.Button.Button();
            this.tabPattern = new System.Windows.Forms.TabPage();
            this.btnStandardAFScanFieldPattern = new EvvaTra.Button.Button();
            this.btnCornerPointAFScanFieldPattern = new EvvaTra.Button.Button();
            this.btnLoadTemplate2 = new EvvaTra.Button.Button();
            this.roundPanel16 = new EvvaTra.RoundPanel.RoundPanel();
            this.btnSaveScreenShot2 = new EvvaTra.Button.Button();
            this.btnPrintTemplate2 = new EvvaTra.Button.Button();
            this.btnEnableAF2 = new EvvaTra.Button.Button();
            this.btnFlipWellText2 = new EvvaTra.Button.Button();
            this.btnSaveTemplate = new EvvaTra.Button.Button();
            this.btnEnableRubberBand2 = new EvvaTra.Button.Button();
            this.btnLive2 = new EvvaTra.Button.Button();
            this.experimentPanel2 = new EvvaTra.RoundPanel.RoundPanel();
            this.chkShowLiveJob = new System.Windows.Forms.CheckBox();
            this.monitorPanel = new EvvaTra.RoundPanel.RoundPanel();
            this.lblCurrentStatus = new System.Windows.Forms.Label();
            this.lblCoutOfFramesAcquired = new System.Windows.Forms.Label();
            this.lblTotalCountOfFrames = new System.Windows.Forms.Label();
            this.lblCurrentYPosition = new System.Windows.Forms.Label();
            this.lblCurrentXPosition = new System.Windows.Forms.Label();
            this.lblCurrentLoop = new System.Windows.Forms.Label();
            this.lblCurrentJob = new System.Windows.Forms.Label();
            this.lblCurrentWell = new System.Windows.Forms.Label();
            this.lblCurrentField = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.btnStop = new EvvaTra.Button.Button();
            this.btnPause = new EvvaTra.Button.Button();
            this.btnStart = new EvvaTra.Button.Button();
            this.label47 = new System.Windows.Forms.Label();
            this.btnCreateFocusMap = new EvvaTra.Button.Button();
            this.tabAF = new System.Windows.Forms.TabPage();
            this.tabsControl6 = new EvvaTra.TabsControl.TabsControl();
            this.tabsControl = new EvvaTra.TabsControl.TabsControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.roundPanel3 = new EvvaTra.RoundPanel.RoundPanel();
            this.roundPanel10 = new EvvaTra.RoundPanel.RoundPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.roundPanel7 = new EvvaTra.RoundPanel.RoundPanel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabsControl1 = new EvvaTra.TabsControl.TabsControl();
            this.scanningTemplatePanel3 = new EvvaTra.RoundPanel.RoundPanel();
            this.label60 = new System.Windows.Forms.Label();
            this.roundPanel13 = new EvvaTra.RoundPanel.RoundPanel();
            this.roundPanel14 = new EvvaTra.RoundPanel.RoundPanel();
            this.roundPanel17 = new EvvaTra.RoundPanel.RoundPanel();
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numWellHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWellWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountFieldsY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountFieldsX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountLoops)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceFieldX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceFieldY)).BeginInit();
            this.roundPanel4.SuspendLayout();
            this.scanningTemplate.SuspendLayout();
            this.scanningTemplatePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTileImgOverlapPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSingleImgWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSingleImgHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScanImgRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTileImgOverlapX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTileImgOverlapY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentZPos3)).BeginInit();
            this.roundPanel20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgHeight)).BeginInit();
            this.scanningTemplatePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgStartX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgEndX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgEndY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgStartY)).BeginInit();
            this.roundPanel25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAFOffset)).BeginInit();
            this.tabPage11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAFPointDesity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAFScanRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAFCountSlices)).BeginInit();
            this.tabPage12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDriftScanRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDriftCountSlices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDriftCompensationRepeatInterval)).BeginInit();
            this.tabDrift.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpTime)).BeginInit();
            this.tabPump.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpRepeatInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentZPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentXPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentYPos)).BeginInit();
            this.roundPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtY2)).BeginInit();
            this.roundPanel15.SuspendLayout();
            this.roundPanel12.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.roundPanel11.SuspendLayout();
            this.roundPanel5.SuspendLayout();
            this.templateSelectPanel.SuspendLayout();
            this.experimentPanel1.SuspendLayout();
            this.countOfLoopsPanel.SuspendLayout();
            this.experimentPanel3.SuspendLayout();
            this.tabPattern.SuspendLayout();
            this.roundPanel16.SuspendLayout();
            this.experimentPanel2.SuspendLayout();
            this.monitorPanel.SuspendLayout();
            this.tabAF.SuspendLayout();
            this.tabsControl6.SuspendLayout();
            this.tabsControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.roundPanel3.SuspendLayout();
            this.roundPanel10.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.roundPanel7.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabsControl1.SuspendLayout();
            this.scanningTemplatePanel3.SuspendLayout();
            this.roundPanel13.SuspendLayout();
            this.roundPanel14.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 7000;
            this.toolTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.toolTip.ForeColor = System.Drawing.Color.Black;
            this.toolTip.InitialDelay = 2500;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ShowAlways = true;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "MosaicScreener User Information";
            // 
            // numWellHeight
            // 
            this.numWellHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numWellHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numWellHeight.ForeColor = System.Drawing.Color.White;
            this.numWellHeight.Location = new System.Drawing.Point(175, 112);
            this.numWellHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numWellHeight.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numWellHeight.Name = "numWellHeight";
            this.numWellHeight.Size = new System.Drawing.Size(52, 20);
            this.numWellHeight.TabIndex = 68;
            this.numWellHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numWellHeight, "Design. This is Y distance of the wells within the GUI representation (in Pixel)." +
                    "");
            this.numWellHeight.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numWellHeight.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            // 
            // numWellWidth
            // 
            this.numWellWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numWellWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numWellWidth.ForeColor = System.Drawing.Color.White;
            this.numWellWidth.Location = new System.Drawing.Point(117, 112);
            this.numWellWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numWellWidth.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numWellWidth.Name = "numWellWidth";
            this.numWellWidth.Size = new System.Drawing.Size(52, 20);
            this.numWellWidth.TabIndex = 67;
            this.numWellWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numWellWidth, "Design. This is X distance of the wells within the GUI representation (in Pixel).");
            this.numWellWidth.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numWellWidth.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            // 
            // numCountFieldsY
            // 
            this.numCountFieldsY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCountFieldsY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCountFieldsY.Enabled = false;
            this.numCountFieldsY.ForeColor = System.Drawing.Color.White;
            this.numCountFieldsY.Location = new System.Drawing.Point(175, 34);
            this.numCountFieldsY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numCountFieldsY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountFieldsY.Name = "numCountFieldsY";
            this.numCountFieldsY.Size = new System.Drawing.Size(52, 20);
            this.numCountFieldsY.TabIndex = 44;
            this.numCountFieldsY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numCountFieldsY, "This is the count of scanfield in X direction of each well of your wellplate! T" +
                    "his value is disabled because it will automatically calculated by the applicati" +
                    "on!");
            this.numCountFieldsY.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numCountFieldsY.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            // 
            // numCountFieldsX
            // 
            this.numCountFieldsX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCountFieldsX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCountFieldsX.Enabled = false;
            this.numCountFieldsX.ForeColor = System.Drawing.Color.White;
            this.numCountFieldsX.Location = new System.Drawing.Point(117, 34);
            this.numCountFieldsX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numCountFieldsX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountFieldsX.Name = "numCountFieldsX";
            this.numCountFieldsX.Size = new System.Drawing.Size(52, 20);
            this.numCountFieldsX.TabIndex = 43;
            this.numCountFieldsX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numCountFieldsX, "This is the count of scanfield in X direction of each well of your wellplate! T" +
                    "his value is disabled because it will automatically calculated by the applicati" +
                    "on!");
            this.numCountFieldsX.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numCountFieldsX.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            // 
            // numTimeRepeatM
            // 
            this.numTimeRepeatM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTimeRepeatM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTimeRepeatM.ForeColor = System.Drawing.Color.White;
            this.numTimeRepeatM.Location = new System.Drawing.Point(144, 62);
            this.numTimeRepeatM.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTimeRepeatM.Name = "numTimeRepeatM";
            this.numTimeRepeatM.Size = new System.Drawing.Size(53, 20);
            this.numTimeRepeatM.TabIndex = 45;
            this.numTimeRepeatM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTimeRepeatM, "The minutes the scan cycles shall repeat");
            this.numTimeRepeatM.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTimeRepeatM.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numTimeRepeatH
            // 
            this.numTimeRepeatH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTimeRepeatH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTimeRepeatH.ForeColor = System.Drawing.Color.White;
            this.numTimeRepeatH.Location = new System.Drawing.Point(71, 62);
            this.numTimeRepeatH.Maximum = new decimal(new int[] {
            96,
            0,
            0,
            0});
            this.numTimeRepeatH.Name = "numTimeRepeatH";
            this.numTimeRepeatH.Size = new System.Drawing.Size(53, 20);
            this.numTimeRepeatH.TabIndex = 44;
            this.numTimeRepeatH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTimeRepeatH, "The hours the scan cycles shall repeat");
            this.numTimeRepeatH.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numTimeRepeatS
            // 
            this.numTimeRepeatS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTimeRepeatS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTimeRepeatS.ForeColor = System.Drawing.Color.White;
            this.numTimeRepeatS.Location = new System.Drawing.Point(218, 62);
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
            this.numTimeRepeatS.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numCountLoops
            // 
            this.numCountLoops.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCountLoops.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCountLoops.ForeColor = System.Drawing.Color.White;
            this.numCountLoops.Location = new System.Drawing.Point(71, 31);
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
            this.toolTip.SetToolTip(this.numCountLoops, "The count of cycles the scan will repeat. A loop value of 10 means the scan will" +
                    " repeated 10 times with the adjusted repeat time");
            this.numCountLoops.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountLoops.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numStartPtX
            // 
            this.numStartPtX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numStartPtX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numStartPtX.DecimalPlaces = 1;
            this.numStartPtX.ForeColor = System.Drawing.Color.White;
            this.numStartPtX.Location = new System.Drawing.Point(141, 49);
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
            this.numStartPtY.Location = new System.Drawing.Point(218, 49);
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
            // numDistanceFieldX
            // 
            this.numDistanceFieldX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDistanceFieldX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDistanceFieldX.DecimalPlaces = 1;
            this.numDistanceFieldX.Enabled = false;
            this.numDistanceFieldX.ForeColor = System.Drawing.Color.White;
            this.numDistanceFieldX.Location = new System.Drawing.Point(141, 118);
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
            this.toolTip.SetToolTip(this.numDistanceFieldX, "The calculated dX distance between the neightborhood scan fields in the same well" +
                    "! This field is for information only. The value were automatically calculated!" +
                    "");
            this.numDistanceFieldX.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numDistanceFieldY
            // 
            this.numDistanceFieldY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDistanceFieldY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDistanceFieldY.DecimalPlaces = 1;
            this.numDistanceFieldY.Enabled = false;
            this.numDistanceFieldY.ForeColor = System.Drawing.Color.White;
            this.numDistanceFieldY.Location = new System.Drawing.Point(218, 118);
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
            this.toolTip.SetToolTip(this.numDistanceFieldY, "The calculated dY distance between the neightborhood scan fields in the same well" +
                    "! This field is for information only. The value were automatically calculated!" +
                    "");
            this.numDistanceFieldY.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // btnLearnStartPtXY
            // 
            this.btnLearnStartPtXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLearnStartPtXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLearnStartPtXY.BackColor = System.Drawing.Color.Transparent;
            this.btnLearnStartPtXY.BorderColorDown = System.Drawing.Color.White;
            this.btnLearnStartPtXY.BorderColorUp = System.Drawing.Color.White;
            this.btnLearnStartPtXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
            this.btnLearnStartPtXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnStartPtXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnStartPtXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnStartPtXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLearnStartPtXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLearnStartPtXY.ButtonImageOff = null;
            this.btnLearnStartPtXY.ButtonImageOn = null;
            this.btnLearnStartPtXY.ButtonOn = false;
            this.btnLearnStartPtXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_LEFT;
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
            this.btnLearnStartPtXY.Location = new System.Drawing.Point(8, 45);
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
            this.toolTip.SetToolTip(this.btnLearnStartPtXY, "The current stage position will used for the first, upper, left scan field as st" +
                    "art position for the scan matrix");
            this.btnLearnStartPtXY.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLearnStartPtXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // roundPanel4
            // 
            this.roundPanel4.BackColor = System.Drawing.Color.Gray;
            this.roundPanel4.BorderColor = System.Drawing.Color.Black;
            this.roundPanel4.Controls.Add(this.label10);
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
            this.roundPanel4.Size = new System.Drawing.Size(300, 176);
            this.roundPanel4.TabIndex = 55;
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
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(15, 25);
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
            this.label5.Location = new System.Drawing.Point(151, 32);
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
            this.label8.Location = new System.Drawing.Point(228, 32);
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
            this.btnMoveToStartPtXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
            this.btnMoveToStartPtXY.ButtonColorDown = System.Drawing.Color.Black;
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
            this.toolTip.SetToolTip(this.btnMoveToStartPtXY, "The stage will move back to the start position");
            this.btnMoveToStartPtXY.TransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveToStartPtXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label15.Location = new System.Drawing.Point(15, 95);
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
            this.label13.Location = new System.Drawing.Point(151, 101);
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
            this.label12.Location = new System.Drawing.Point(228, 101);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(43, 13);
            this.label12.TabIndex = 34;
            this.label12.Text = "dY [µm]";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnMoveToFieldXY
            // 
            this.btnMoveToFieldXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnMoveToFieldXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnMoveToFieldXY.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveToFieldXY.BorderColorDown = System.Drawing.Color.White;
            this.btnMoveToFieldXY.BorderColorUp = System.Drawing.Color.White;
            this.btnMoveToFieldXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
            this.btnMoveToFieldXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnMoveToFieldXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnMoveToFieldXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToFieldXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnMoveToFieldXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnMoveToFieldXY.ButtonImageOff = null;
            this.btnMoveToFieldXY.ButtonImageOn = null;
            this.btnMoveToFieldXY.ButtonOn = false;
            this.btnMoveToFieldXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_RIGHT;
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
            this.btnMoveToFieldXY.Location = new System.Drawing.Point(69, 114);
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
            this.button2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Black;
            this.button2.ButtonColorDown = System.Drawing.Color.Black;
            this.button2.ButtonColorUp = System.Drawing.Color.Black;
            this.button2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.button2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.button2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.button2.ButtonImageOff = null;
            this.button2.ButtonImageOn = null;
            this.button2.ButtonOn = false;
            this.button2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND;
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
            this.toolTip.SetToolTip(this.button2, "Will load the help file");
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
            this.scanningTemplate.ApplicationType = EvvaTra.ScanningTemplate.EAPPLICATIONTYPE.MOSAIC;
            this.scanningTemplate.AutoFocusColor = System.Drawing.Color.Coral;
            this.scanningTemplate.AutoFocusDzOffset = 0D;
            this.scanningTemplate.AutofocusJobID = 0;
            this.scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.STANDARD;
            this.scanningTemplate.AutoFocusScanFieldInterval = 2;
            this.scanningTemplate.AutoFocusScanRange = 10D;
            this.scanningTemplate.AutoFocusSliceCount = 10;
            this.scanningTemplate.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.scanningTemplate.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.scanningTemplate.BackColor = System.Drawing.Color.Transparent;
            this.scanningTemplate.BlinkerEnabled = false;
            scanField3.AFJobId = 0;
            scanField3.AFScanRange = 0D;
            scanField3.AFScore = 0D;
            scanField3.AFSliceCount = 0;
            scanField3.Description = "MatrixScreener";
            scanField3.DriftScanRange = 0D;
            scanField3.DriftSliceCount = 0;
            scanField3.Enabled = true;
            scanField3.FieldRotation = 0D;
            scanField3.FieldScanRange = 0D;
            scanField3.FieldScanSlices = 0;
            scanField3.FieldX = 1;
            scanField3.FieldXCoordinate = 0D;
            scanField3.FieldY = 1;
            scanField3.FieldYCoordinate = 0D;
            scanField3.FieldZCoordinate = 0D;
            scanField3.Indicator = EvvaTra.ScanningTemplate.ScanFieldIndicator.SCANJOB;
            scanField3.IsAutofocusScanField = false;
            scanField3.IsDriftCompensationField = false;
            scanField3.IsIndividualAutofocusScanField = false;
            scanField3.IsMosaicCalibrationField = false;
            scanField3.IsPumpScanField = false;
            scanField3.IsTrackingField = false;
            scanField3.IsVisible = true;
            scanField3.Item = 0;
            scanField3.JobAssigned = false;
            scanField3.JobId = 0;
            scanField3.JobName = "Dummy Job";
            scanField3.LabelX = "A";
            scanField3.LabelY = "1";
            scanField3.MatrixPattern = "";
            scanField3.Position = new System.Drawing.Point(368, 271);
            scanField3.PumpDelay = 1000;
            scanField3.PumpTime = 1000;
            scanField3.ScanFieldRectAngle = new System.Drawing.Rectangle(169, 72, 399, 399);
            scanField3.Selected = false;
            scanField3.Shape = EvvaTra.ScanningTemplate.ScanFieldShape.ELLIPSIS;
            scanField3.SlideNo = 1;
            scanField3.State = EvvaTra.ScanningTemplate.ScanFieldState.READY;
            scanField3.WellX = 1;
            scanField3.WellY = 1;
            this.scanningTemplate.BlinkerField = scanField3;
            this.scanningTemplate.BlinkerIntervall = 500;
            this.scanningTemplate.CAMCommandReceived = "";
            this.scanningTemplate.CAMPathToLastImageBatchSaved = "";
            this.scanningTemplate.ColorActiveScanField = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.scanningTemplate.ColorDesign = EvvaTra.ScanningTemplate.ColorDesigns.INDUSTRIAL;
            this.scanningTemplate.ColorInActiveScanField = System.Drawing.Color.Red;
            this.scanningTemplate.ColorRubberBand = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.scanningTemplate.ColorScanFieldForAutomaticWaterRefill = System.Drawing.Color.LimeGreen;
            this.scanningTemplate.ColorScanFieldForDriftCompensation = System.Drawing.Color.YellowGreen;
            this.scanningTemplate.ColorSelectedFields = System.Drawing.Color.YellowGreen;
            this.scanningTemplate.ColorWellFilled = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.scanningTemplate.ColorWellOutline = System.Drawing.Color.DimGray;
            this.scanningTemplate.ColorWellOutlineSelected2 = System.Drawing.Color.Yellow;
            this.scanningTemplate.ContextType = EvvaTra.ScanningTemplate.ECONTEXTTYPE.GLOBAL;
            this.scanningTemplate.Controls.Add(this.button2);
            this.scanningTemplate.Controls.Add(this.button1);
            this.scanningTemplate.Controls.Add(this.btnHelp);
            this.scanningTemplate.CountOfScanFieldsX = 1;
            this.scanningTemplate.CountOfScanFieldsY = 1;
            this.scanningTemplate.CountOfWellsX = 1;
            this.scanningTemplate.CountOfWellsY = 1;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
            this.InitializeComponentPart8();
        }

        #endregion
    }
}
