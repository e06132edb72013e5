namespace RenvaVel.MosaicApp2
{
    #region using directives

    #region Using Directives

    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Threading;

    using System.Xml.Serialization;

    using EvvaTra;
    using EvvaTra.Button;
    using EvvaTra.RoundPanel;
    using EvvaTra.ScanningTemplate;
    using EvvaTra.TabsControl;


    #endregion Using Directives

    #region using directives

    using System.ServiceModel;

    #endregion using directives

    #endregion using directives

    public partial class MosaicApplication2 : UserControl
    {
        #region Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            toolTip = new System.Windows.Forms.ToolTip(this.components);
            numWellHeight = new System.Windows.Forms.NumericUpDown();
            numWellWidth = new System.Windows.Forms.NumericUpDown();
            numCountFieldsY = new System.Windows.Forms.NumericUpDown();
            numCountFieldsX = new System.Windows.Forms.NumericUpDown();
            numTimeRepeatM = new System.Windows.Forms.NumericUpDown();
            numTimeRepeatH = new System.Windows.Forms.NumericUpDown();
            numTimeRepeatS = new System.Windows.Forms.NumericUpDown();
            numCountLoops = new System.Windows.Forms.NumericUpDown();
            numStartPtX = new System.Windows.Forms.NumericUpDown();
            numStartPtY = new System.Windows.Forms.NumericUpDown();
            numDistanceFieldX = new System.Windows.Forms.NumericUpDown();
            numDistanceFieldY = new System.Windows.Forms.NumericUpDown();
            btnLearnStartPtXY = new EvvaTra.Button.Button();
            roundPanel4 = new EvvaTra.RoundPanel.RoundPanel();
            label11 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            btnMoveToStartPtXY = new EvvaTra.Button.Button();
            label15 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            btnMoveToFieldXY = new EvvaTra.Button.Button();
            button2 = new EvvaTra.Button.Button();
            scanningTemplate = new EvvaTra.ScanningTemplate.ScanningTemplate();
            button1 = new EvvaTra.Button.Button();
            btnHelp = new EvvaTra.Button.Button();
            scanningTemplatePanel1 = new EvvaTra.RoundPanel.RoundPanel();
            label4 = new System.Windows.Forms.Label();
            chkEnablePercent = new System.Windows.Forms.CheckBox();
            numTileImgOverlapPercent = new System.Windows.Forms.NumericUpDown();
            chkFlipImage = new System.Windows.Forms.CheckBox();
            numSingleImgWidth = new System.Windows.Forms.NumericUpDown();
            numSingleImgHeight = new System.Windows.Forms.NumericUpDown();
            numScanImgRotation = new System.Windows.Forms.NumericUpDown();
            numTileImgOverlapX = new System.Windows.Forms.NumericUpDown();
            numTileImgOverlapY = new System.Windows.Forms.NumericUpDown();
            numCurrentZPos3 = new System.Windows.Forms.NumericUpDown();
            btnLearnMosaicImgEndPoint = new EvvaTra.Button.Button();
            roundPanel20 = new EvvaTra.RoundPanel.RoundPanel();
            btnResetMosaicSize = new EvvaTra.Button.Button();
            btnSetRightBoundary = new EvvaTra.Button.Button();
            btnSetBottomBoundary = new EvvaTra.Button.Button();
            btnSetLeftBoundary = new EvvaTra.Button.Button();
            btnSetTopBoundary = new EvvaTra.Button.Button();
            label75 = new System.Windows.Forms.Label();
            label67 = new System.Windows.Forms.Label();
            btnLearnMosaicImgStartPoint = new EvvaTra.Button.Button();
            label71 = new System.Windows.Forms.Label();
            mosImg1 = new EvvaTra.Button.Button();
            numMosaicImgWidth = new System.Windows.Forms.NumericUpDown();
            numMosaicImgHeight = new System.Windows.Forms.NumericUpDown();
            labelTotalMosaicSize = new System.Windows.Forms.Label();
            btnLearnCurrentXYZ2 = new EvvaTra.Button.Button();
            scanningTemplatePanel2 = new EvvaTra.RoundPanel.RoundPanel();
            label41 = new System.Windows.Forms.Label();
            numMosaicImgStartX = new System.Windows.Forms.NumericUpDown();
            btnMoveToMosaicImgEndPoint = new EvvaTra.Button.Button();
            label87 = new System.Windows.Forms.Label();
            label83 = new System.Windows.Forms.Label();
            labelMosaicCalibrationEndPoint = new System.Windows.Forms.Label();
            numMosaicImgEndX = new System.Windows.Forms.NumericUpDown();
            label62 = new System.Windows.Forms.Label();
            numMosaicImgEndY = new System.Windows.Forms.NumericUpDown();
            label84 = new System.Windows.Forms.Label();
            btnMoveToMosaicImgStartPoint = new EvvaTra.Button.Button();
            label82 = new System.Windows.Forms.Label();
            labelMosaicCalibrationStartPoint = new System.Windows.Forms.Label();
            numMosaicImgStartY = new System.Windows.Forms.NumericUpDown();
            btnEnableRubberBand3 = new EvvaTra.Button.Button();
            roundPanel25 = new EvvaTra.RoundPanel.RoundPanel();
            label10 = new System.Windows.Forms.Label();
            labelSingleScanImgSize = new System.Windows.Forms.Label();
            mosImg3 = new EvvaTra.Button.Button();
            labelFlipImage = new System.Windows.Forms.Label();
            labelGrad = new System.Windows.Forms.Label();
            mosImg4 = new EvvaTra.Button.Button();
            mosImg5 = new EvvaTra.Button.Button();
            mosImg2 = new EvvaTra.Button.Button();
            labelScanFieldRotation = new System.Windows.Forms.Label();
            label63 = new System.Windows.Forms.Label();
            label64 = new System.Windows.Forms.Label();
            label89 = new System.Windows.Forms.Label();
            label90 = new System.Windows.Forms.Label();
            labelTileImgOverlap = new System.Windows.Forms.Label();
            btnSetAutofocusPoint = new EvvaTra.Button.Button();
            tabPage11 = new System.Windows.Forms.TabPage();
            comboBoxAFJob = new System.Windows.Forms.ComboBox();
            label58 = new System.Windows.Forms.Label();
            numAFOffset = new System.Windows.Forms.NumericUpDown();
            numAFPointDesity = new System.Windows.Forms.NumericUpDown();
            numAFScanRange = new System.Windows.Forms.NumericUpDown();
            numAFCountSlices = new System.Windows.Forms.NumericUpDown();
            btnTestAutoFocus = new EvvaTra.Button.Button();
            tabPage12 = new System.Windows.Forms.TabPage();
            label54 = new System.Windows.Forms.Label();
            lbldz = new System.Windows.Forms.Label();
            label56 = new System.Windows.Forms.Label();
            label57 = new System.Windows.Forms.Label();
            numDriftScanRange = new System.Windows.Forms.NumericUpDown();
            numDriftCountSlices = new System.Windows.Forms.NumericUpDown();
            numDriftCompensationRepeatInterval = new System.Windows.Forms.NumericUpDown();
            btnSetDriftCompensationPoint = new EvvaTra.Button.Button();
            tabDrift = new System.Windows.Forms.TabPage();
            lbldzDrift = new System.Windows.Forms.Label();
            label72 = new System.Windows.Forms.Label();
            label73 = new System.Windows.Forms.Label();
            label49 = new System.Windows.Forms.Label();
            numPumpTime = new System.Windows.Forms.NumericUpDown();
            btnSetPumpPoint = new EvvaTra.Button.Button();
            tabPump = new System.Windows.Forms.TabPage();
            numPumpDelay = new System.Windows.Forms.NumericUpDown();
            numPumpRepeatInterval = new System.Windows.Forms.NumericUpDown();
            label55 = new System.Windows.Forms.Label();
            label48 = new System.Windows.Forms.Label();
            label59 = new System.Windows.Forms.Label();
            numCurrentZPos = new System.Windows.Forms.NumericUpDown();
            numCurrentXPos = new System.Windows.Forms.NumericUpDown();
            numCurrentYPos = new System.Windows.Forms.NumericUpDown();
            btnSetMosaicPosition = new EvvaTra.Button.Button();
            roundPanel1 = new EvvaTra.RoundPanel.RoundPanel();
            btnSetZCurrentToAll = new EvvaTra.Button.Button();
            label61 = new System.Windows.Forms.Label();
            label46 = new System.Windows.Forms.Label();
            label50 = new System.Windows.Forms.Label();
            label45 = new System.Windows.Forms.Label();
            chkPumpEnabled = new System.Windows.Forms.CheckBox();
            chkCAMEnabled = new System.Windows.Forms.CheckBox();
            chkDzOffset = new System.Windows.Forms.CheckBox();
            chkAutoStartAfterAF = new System.Windows.Forms.CheckBox();
            chkEnableDriftCompensation = new System.Windows.Forms.CheckBox();
            chkShowFocusMap = new System.Windows.Forms.CheckBox();
            numStartPtX2 = new System.Windows.Forms.NumericUpDown();
            numStartPtY2 = new System.Windows.Forms.NumericUpDown();
            btnLearnStartPtXY2 = new EvvaTra.Button.Button();
            roundPanel15 = new EvvaTra.RoundPanel.RoundPanel();
            label51 = new System.Windows.Forms.Label();
            label52 = new System.Windows.Forms.Label();
            label53 = new System.Windows.Forms.Label();
            btnMoveToStartPtXY2 = new EvvaTra.Button.Button();
            monitor = new EvvaTra.Monitor.Monitor();
            btnDeleteJobsFromSelection = new EvvaTra.Button.Button();
            roundPanel12 = new EvvaTra.RoundPanel.RoundPanel();
            jobListBox = new System.Windows.Forms.ListBox();
            btnAssignScanJob = new EvvaTra.Button.Button();
            btnSaveScreenShot = new EvvaTra.Button.Button();
            roundPanel11 = new EvvaTra.RoundPanel.RoundPanel();
            label43 = new System.Windows.Forms.Label();
            btnLoadTemplate = new EvvaTra.Button.Button();
            btnPrintTemplate = new EvvaTra.Button.Button();
            btnEnableAF = new EvvaTra.Button.Button();
            roundPanel5 = new EvvaTra.RoundPanel.RoundPanel();
            label42 = new System.Windows.Forms.Label();
            btnFlipWellText = new EvvaTra.Button.Button();
            btnEnableRubberBand = new EvvaTra.Button.Button();
            btnWellPlate1 = new EvvaTra.Button.Button();
            templateSelectPanel = new EvvaTra.RoundPanel.RoundPanel();
            label29 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            btnLabTEK1 = new EvvaTra.Button.Button();
            label1 = new System.Windows.Forms.Label();
            btnLive = new EvvaTra.Button.Button();
            experimentPanel1 = new EvvaTra.RoundPanel.RoundPanel();
            countOfLoopsPanel = new EvvaTra.RoundPanel.RoundPanel();
            label44 = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            btnLive3 = new EvvaTra.Button.Button();
            experimentPanel3 = new EvvaTra.RoundPanel.RoundPanel();
            btnStop2 = new EvvaTra.Button.Button();
            btnPause2 = new EvvaTra.Button.Button();
            btnStartCalibration = new EvvaTra.Button.Button();
            label85 = new System.Windows.Forms.Label();
            btnIndividualAFScanFieldPattern = new EvvaTra.Button.Button();
            tabPattern = new System.Windows.Forms.TabPage();
            btnStandardAFScanFieldPattern = new EvvaTra.Button.Button();
            btnCornerPointAFScanFieldPattern = new EvvaTra.Button.Button();
            btnLoadTemplate2 = new EvvaTra.Button.Button();
            roundPanel16 = new EvvaTra.RoundPanel.RoundPanel();
            btnSaveScreenShot2 = new EvvaTra.Button.Button();
            btnPrintTemplate2 = new EvvaTra.Button.Button();
            btnEnableAF2 = new EvvaTra.Button.Button();
            btnFlipWellText2 = new EvvaTra.Button.Button();
            btnSaveTemplate = new EvvaTra.Button.Button();
            btnEnableRubberBand2 = new EvvaTra.Button.Button();
            btnLive2 = new EvvaTra.Button.Button();
            experimentPanel2 = new EvvaTra.RoundPanel.RoundPanel();
            chkShowLiveJob = new System.Windows.Forms.CheckBox();
            monitorPanel = new EvvaTra.RoundPanel.RoundPanel();
            lblCurrentStatus = new System.Windows.Forms.Label();
            lblCoutOfFramesAcquired = new System.Windows.Forms.Label();
            lblTotalCountOfFrames = new System.Windows.Forms.Label();
            lblCurrentYPosition = new System.Windows.Forms.Label();
            lblCurrentXPosition = new System.Windows.Forms.Label();
            lblCurrentLoop = new System.Windows.Forms.Label();
            lblCurrentJob = new System.Windows.Forms.Label();
            lblCurrentWell = new System.Windows.Forms.Label();
            lblCurrentField = new System.Windows.Forms.Label();
            lblStatus = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            label34 = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            btnStop = new EvvaTra.Button.Button();
            btnPause = new EvvaTra.Button.Button();
            btnStart = new EvvaTra.Button.Button();
            label47 = new System.Windows.Forms.Label();
            btnCreateFocusMap = new EvvaTra.Button.Button();
            btnMoveToFocusPlane = new EvvaTra.Button.Button();
            tabPage13 = new System.Windows.Forms.TabPage();
            label9 = new System.Windows.Forms.Label();
            btnMoveToImagePlane = new EvvaTra.Button.Button();
            btnSetImagePlane = new EvvaTra.Button.Button();
            btnSetFocusPlane = new EvvaTra.Button.Button();
            tabAF = new System.Windows.Forms.TabPage();
            tabsControl6 = new EvvaTra.TabsControl.TabsControl();
            tabsControl = new EvvaTra.TabsControl.TabsControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            roundPanel3 = new EvvaTra.RoundPanel.RoundPanel();
            roundPanel10 = new EvvaTra.RoundPanel.RoundPanel();
            label30 = new System.Windows.Forms.Label();
            label65 = new System.Windows.Forms.Label();
            label68 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            label33 = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            label31 = new System.Windows.Forms.Label();
            tabPage2 = new System.Windows.Forms.TabPage();
            roundPanel7 = new EvvaTra.RoundPanel.RoundPanel();
            tabPage3 = new System.Windows.Forms.TabPage();
            tabsControl1 = new EvvaTra.TabsControl.TabsControl();
            scanningTemplatePanel3 = new EvvaTra.RoundPanel.RoundPanel();
            label60 = new System.Windows.Forms.Label();
            roundPanel13 = new EvvaTra.RoundPanel.RoundPanel();
            roundPanel14 = new EvvaTra.RoundPanel.RoundPanel();
            this.roundPanel17 = new EvvaTra.RoundPanel.RoundPanel();
            timer = new System.Windows.Forms.Timer(this.components);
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
            this.tabPage11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAFOffset)).BeginInit();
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
            this.tabPage13.SuspendLayout();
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
            toolTip.AutoPopDelay = 7000;
            toolTip.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            toolTip.ForeColor = System.Drawing.Color.Black;
            toolTip.InitialDelay = 2500;
            toolTip.IsBalloon = true;
            toolTip.ReshowDelay = 100;
            toolTip.ShowAlways = true;
            toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            toolTip.ToolTipTitle = "MosaicScreener User Information";
            // 
            // numWellHeight
            // 
            numWellHeight.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            numWellHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numWellHeight.ForeColor = System.Drawing.Color.White;
            numWellHeight.Location = new System.Drawing.Point(175, 112);
            numWellHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            numWellHeight.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            numWellHeight.Name = "numWellHeight";
            numWellHeight.Size = new System.Drawing.Size(52, 20);
            numWellHeight.TabIndex = 68;
            numWellHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            toolTip.SetToolTip(numWellHeight, "Design. This is Y distance of the wells within the GUI representation (in Pixel).");
            numWellHeight.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            numWellHeight.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            // 
            // numWellWidth
            // 
            numWellWidth.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            numWellWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numWellWidth.ForeColor = System.Drawing.Color.White;
            numWellWidth.Location = new System.Drawing.Point(117, 112);
            numWellWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            numWellWidth.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            numWellWidth.Name = "numWellWidth";
            numWellWidth.Size = new System.Drawing.Size(52, 20);
            numWellWidth.TabIndex = 67;
            numWellWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            toolTip.SetToolTip(numWellWidth, "Design. This is X distance of the wells within the GUI representation (in Pixel).");
            numWellWidth.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
            numWellWidth.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            // 
            // numCountFieldsY
            // 
            numCountFieldsY.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            numCountFieldsY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numCountFieldsY.Enabled = false;
            numCountFieldsY.ForeColor = System.Drawing.Color.White;
            numCountFieldsY.Location = new System.Drawing.Point(175, 34);
            numCountFieldsY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            numCountFieldsY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numCountFieldsY.Name = "numCountFieldsY";
            numCountFieldsY.Size = new System.Drawing.Size(52, 20);
            numCountFieldsY.TabIndex = 44;
            numCountFieldsY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            toolTip.SetToolTip(numCountFieldsY, "Design. This is the count of scanfield in Y direction of each well of your wellpla" +
        "te! If you change it all co-ordinates will reset!");
            numCountFieldsY.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            numCountFieldsY.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            // 
            // numCountFieldsX
            // 
            numCountFieldsX.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            numCountFieldsX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numCountFieldsX.Enabled = false;
            numCountFieldsX.ForeColor = System.Drawing.Color.White;
            numCountFieldsX.Location = new System.Drawing.Point(117, 34);
            numCountFieldsX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            numCountFieldsX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numCountFieldsX.Name = "numCountFieldsX";
            numCountFieldsX.Size = new System.Drawing.Size(52, 20);
            numCountFieldsX.TabIndex = 43;
            numCountFieldsX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            toolTip.SetToolTip(numCountFieldsX, "Design. This is the count of scanfield in X direction of each well of your wellpla" +
        "te! If you change it all co-ordinates will reset!");
            numCountFieldsX.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            numCountFieldsX.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            // 
            // numTimeRepeatM
            // 
            numTimeRepeatM.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            numTimeRepeatM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numTimeRepeatM.ForeColor = System.Drawing.Color.White;
            numTimeRepeatM.Location = new System.Drawing.Point(144, 62);
            numTimeRepeatM.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            numTimeRepeatM.Name = "numTimeRepeatM";
            numTimeRepeatM.Size = new System.Drawing.Size(53, 20);
            numTimeRepeatM.TabIndex = 45;
            numTimeRepeatM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            toolTip.SetToolTip(numTimeRepeatM, "The minutes the scan cycles shall repeat");
            numTimeRepeatM.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numTimeRepeatM.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numTimeRepeatH
            // 
            numTimeRepeatH.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            numTimeRepeatH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numTimeRepeatH.ForeColor = System.Drawing.Color.White;
            numTimeRepeatH.Location = new System.Drawing.Point(71, 62);
            numTimeRepeatH.Maximum = new decimal(new int[] {
            96,
            0,
            0,
            0});
            numTimeRepeatH.Name = "numTimeRepeatH";
            numTimeRepeatH.Size = new System.Drawing.Size(53, 20);
            numTimeRepeatH.TabIndex = 44;
            numTimeRepeatH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            toolTip.SetToolTip(numTimeRepeatH, "The hours the scan cycles shall repeat");
            numTimeRepeatH.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numTimeRepeatS
            // 
            numTimeRepeatS.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            numTimeRepeatS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numTimeRepeatS.ForeColor = System.Drawing.Color.White;
            numTimeRepeatS.Location = new System.Drawing.Point(218, 62);
            numTimeRepeatS.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            numTimeRepeatS.Name = "numTimeRepeatS";
            numTimeRepeatS.Size = new System.Drawing.Size(53, 20);
            numTimeRepeatS.TabIndex = 40;
            numTimeRepeatS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            toolTip.SetToolTip(numTimeRepeatS, "The seconds the scan cycles shall repeat");
            numTimeRepeatS.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numCountLoops
            // 
            numCountLoops.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            numCountLoops.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numCountLoops.ForeColor = System.Drawing.Color.White;
            numCountLoops.Location = new System.Drawing.Point(71, 31);
            numCountLoops.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            numCountLoops.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numCountLoops.Name = "numCountLoops";
            numCountLoops.Size = new System.Drawing.Size(53, 20);
            numCountLoops.TabIndex = 37;
            numCountLoops.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            toolTip.SetToolTip(numCountLoops, "The count of cycles the scan will repeat. A loop value of 10 means the scan will r" +
        "epeated 10 times with the adjusted repeat time");
            numCountLoops.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numCountLoops.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numStartPtX
            // 
            numStartPtX.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            numStartPtX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numStartPtX.DecimalPlaces = 1;
            numStartPtX.ForeColor = System.Drawing.Color.White;
            numStartPtX.Location = new System.Drawing.Point(141, 49);
            numStartPtX.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            numStartPtX.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            numStartPtX.Name = "numStartPtX";
            numStartPtX.Size = new System.Drawing.Size(75, 20);
            numStartPtX.TabIndex = 25;
            numStartPtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            toolTip.SetToolTip(numStartPtX, "The current X stage co-ordinates of the start position.");
            numStartPtX.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numStartPtY
            // 
            numStartPtY.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            numStartPtY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numStartPtY.DecimalPlaces = 1;
            numStartPtY.ForeColor = System.Drawing.Color.White;
            numStartPtY.Location = new System.Drawing.Point(218, 49);
            numStartPtY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            numStartPtY.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            numStartPtY.Name = "numStartPtY";
            numStartPtY.Size = new System.Drawing.Size(75, 20);
            numStartPtY.TabIndex = 26;
            numStartPtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            toolTip.SetToolTip(numStartPtY, "The current Y stage co-ordinates of the start position.");
            numStartPtY.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numDistanceFieldX
            // 
            numDistanceFieldX.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            numDistanceFieldX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numDistanceFieldX.DecimalPlaces = 1;
            numDistanceFieldX.Enabled = false;
            numDistanceFieldX.ForeColor = System.Drawing.Color.White;
            numDistanceFieldX.Location = new System.Drawing.Point(141, 118);
            numDistanceFieldX.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            numDistanceFieldX.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            numDistanceFieldX.Name = "numDistanceFieldX";
            numDistanceFieldX.Size = new System.Drawing.Size(75, 20);
            numDistanceFieldX.TabIndex = 35;
            numDistanceFieldX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            toolTip.SetToolTip(numDistanceFieldX, "X distance between the neightborhood scan fields in the same well");
            numDistanceFieldX.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numDistanceFieldY
            // 
            numDistanceFieldY.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            numDistanceFieldY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            numDistanceFieldY.DecimalPlaces = 1;
            numDistanceFieldY.Enabled = false;
            numDistanceFieldY.ForeColor = System.Drawing.Color.White;
            numDistanceFieldY.Location = new System.Drawing.Point(218, 118);
            numDistanceFieldY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            numDistanceFieldY.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            numDistanceFieldY.Name = "numDistanceFieldY";
            numDistanceFieldY.Size = new System.Drawing.Size(75, 20);
            numDistanceFieldY.TabIndex = 36;
            numDistanceFieldY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            toolTip.SetToolTip(numDistanceFieldY, "Y distance between the neightborhood scan fields in the same well");
            numDistanceFieldY.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // btnLearnStartPtXY
            // 
            btnLearnStartPtXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
            btnLearnStartPtXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            btnLearnStartPtXY.BackColor = System.Drawing.Color.Transparent;
            btnLearnStartPtXY.BorderColorDown = System.Drawing.Color.White;
            btnLearnStartPtXY.BorderColorUp = System.Drawing.Color.White;
            btnLearnStartPtXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Grey;
            btnLearnStartPtXY.ButtonColorDown = System.Drawing.Color.Black;
            btnLearnStartPtXY.ButtonColorUp = System.Drawing.Color.Black;
            btnLearnStartPtXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            btnLearnStartPtXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            btnLearnStartPtXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            btnLearnStartPtXY.ButtonImageOff = null;
            btnLearnStartPtXY.ButtonImageOn = null;
            btnLearnStartPtXY.ButtonOn = false;
            btnLearnStartPtXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.RightRounded;
            btnLearnStartPtXY.ButtonToggleMode = false;
            btnLearnStartPtXY.CornerRadius = 11;
            btnLearnStartPtXY.CornerRadiusLowerLeft = 3;
            btnLearnStartPtXY.CornerRadiusUpperLeft = 3;
            btnLearnStartPtXY.DrawIndividualCorners = true;
            btnLearnStartPtXY.EnableImage = false;
            btnLearnStartPtXY.EnableShadow = true;
            btnLearnStartPtXY.EnableText = true;
            btnLearnStartPtXY.ImageCentered = true;
            btnLearnStartPtXY.ImageOffsetX = -1;
            btnLearnStartPtXY.Location = new System.Drawing.Point(8, 45);
            btnLearnStartPtXY.Name = "btnLearnStartPtXY";
            btnLearnStartPtXY.SetParent = this.roundPanel4;
            btnLearnStartPtXY.ShadowColor = System.Drawing.Color.Black;
            btnLearnStartPtXY.ShadowThickness = 3;
            btnLearnStartPtXY.Size = new System.Drawing.Size(63, 28);
            btnLearnStartPtXY.TabIndex = 17;
            btnLearnStartPtXY.TextColorDown = System.Drawing.Color.White;
            btnLearnStartPtXY.TextColorUp = System.Drawing.Color.White;
            btnLearnStartPtXY.TextDown = "Learn";
            btnLearnStartPtXY.TextFont = new System.Drawing.Font("Arial", 10F);
            btnLearnStartPtXY.TextOffsetX = 4;
            btnLearnStartPtXY.TextUp = "Learn";
            toolTip.SetToolTip(btnLearnStartPtXY, "The current stage position will used for the first, upper, left scan field as sta" +
        "rt position for the scan matrix");
            btnLearnStartPtXY.TransparentColor = System.Drawing.Color.Magenta;
            btnLearnStartPtXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // roundPanel4
            // 
            roundPanel4.BackColor = System.Drawing.Color.Gray;
            roundPanel4.BorderColor = System.Drawing.Color.Black;
            roundPanel4.Controls.Add(label11);
            roundPanel4.Controls.Add(numStartPtX);
            roundPanel4.Controls.Add(numStartPtY);
            roundPanel4.Controls.Add(numDistanceFieldX);
            roundPanel4.Controls.Add(numDistanceFieldY);
            roundPanel4.Controls.Add(btnLearnStartPtXY);
            roundPanel4.Controls.Add(label7);
            roundPanel4.Controls.Add(label5);
            roundPanel4.Controls.Add(label8);
            roundPanel4.Controls.Add(btnMoveToStartPtXY);
            roundPanel4.Controls.Add(label15);
            roundPanel4.Controls.Add(label13);
            roundPanel4.Controls.Add(label12);
            roundPanel4.Controls.Add(btnMoveToFieldXY);
            roundPanel4.CornerRadius = 5;
            roundPanel4.CornerRadiusLowerLeft = 11;
            roundPanel4.CornerRadiusLowerRight = 11;
            roundPanel4.CornerRadiusUpperLeft = 11;
            roundPanel4.CornerRadiusUpperRight = 11;
            roundPanel4.DrawIndividualCorners = false;
            roundPanel4.EnableShadow = true;
            roundPanel4.Location = new System.Drawing.Point(4, 38);
            roundPanel4.Name = "roundPanel4";
            roundPanel4.PanelColor = System.Drawing.Color.FromArgb(212, 211, 204);
            roundPanel4.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            roundPanel4.PanelGradientColor = System.Drawing.Color.FromArgb(212, 211, 204);
            roundPanel4.ShadowColor = System.Drawing.Color.Black;
            roundPanel4.ShadowThickness = 3;
            roundPanel4.Size = new System.Drawing.Size(300, 176);
            roundPanel4.TabIndex = 55;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.BackColor = System.Drawing.Color.Transparent;
            label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label11.ForeColor = System.Drawing.Color.Gray;
            label11.Location = new System.Drawing.Point(154, 142);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(124, 13);
            label11.TabIndex = 38;
            label11.Text = "Automatically calculated!";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = System.Drawing.Color.Transparent;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label7.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label7.Location = new System.Drawing.Point(15, 25);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(91, 13);
            label7.TabIndex = 20;
            label7.Text = "Start Co-ordinates";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label5.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            label5.Location = new System.Drawing.Point(151, 32);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(37, 13);
            label5.TabIndex = 23;
            label5.Text = "X [µm]";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = System.Drawing.Color.Transparent;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label8.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            label8.Location = new System.Drawing.Point(228, 32);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(37, 13);
            label8.TabIndex = 24;
            label8.Text = "Y [µm]";
            // 
            // btnMoveToStartPtXY
            // 
            btnMoveToStartPtXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
            btnMoveToStartPtXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            btnMoveToStartPtXY.BackColor = System.Drawing.Color.Transparent;
            btnMoveToStartPtXY.BorderColorDown = System.Drawing.Color.White;
            btnMoveToStartPtXY.BorderColorUp = System.Drawing.Color.White;
            btnMoveToStartPtXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Grey;
            btnMoveToStartPtXY.ButtonColorDown = System.Drawing.Color.Black;
            btnMoveToStartPtXY.ButtonColorUp = System.Drawing.Color.Black;
            btnMoveToStartPtXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            btnMoveToStartPtXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            btnMoveToStartPtXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            btnMoveToStartPtXY.ButtonImageOff = null;
            btnMoveToStartPtXY.ButtonImageOn = null;
            btnMoveToStartPtXY.ButtonOn = false;
            btnMoveToStartPtXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.LeftRounded;
            btnMoveToStartPtXY.ButtonToggleMode = false;
            btnMoveToStartPtXY.CornerRadius = 11;
            btnMoveToStartPtXY.CornerRadiusLowerRight = 3;
            btnMoveToStartPtXY.CornerRadiusUpperRight = 3;
            btnMoveToStartPtXY.DrawIndividualCorners = true;
            btnMoveToStartPtXY.EnableImage = false;
            btnMoveToStartPtXY.EnableShadow = true;
            btnMoveToStartPtXY.EnableText = true;
            btnMoveToStartPtXY.ImageCentered = true;
            btnMoveToStartPtXY.ImageOffsetX = 0;
            btnMoveToStartPtXY.Location = new System.Drawing.Point(69, 45);
            btnMoveToStartPtXY.Name = "btnMoveToStartPtXY";
            btnMoveToStartPtXY.SetParent = this.roundPanel4;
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
            toolTip.SetToolTip(btnMoveToStartPtXY, "The stage will move back to the start position");
            btnMoveToStartPtXY.TransparentColor = System.Drawing.Color.Magenta;
            btnMoveToStartPtXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.BackColor = System.Drawing.Color.Transparent;
            label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label15.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label15.Location = new System.Drawing.Point(15, 95);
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
            label13.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            label13.Location = new System.Drawing.Point(151, 101);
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
            label12.ForeColor = System.Drawing.Color.FromArgb(35, 39, 46);
            label12.Location = new System.Drawing.Point(228, 101);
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
            btnMoveToFieldXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Grey;
            btnMoveToFieldXY.ButtonColorDown = System.Drawing.Color.Black;
            btnMoveToFieldXY.ButtonColorUp = System.Drawing.Color.Black;
            btnMoveToFieldXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            btnMoveToFieldXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            btnMoveToFieldXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            btnMoveToFieldXY.ButtonImageOff = null;
            btnMoveToFieldXY.ButtonImageOn = null;
            btnMoveToFieldXY.ButtonOn = false;
            btnMoveToFieldXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.LeftRounded;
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
            btnMoveToFieldXY.Location = new System.Drawing.Point(69, 114);
            btnMoveToFieldXY.Name = "btnMoveToFieldXY";
            btnMoveToFieldXY.SetParent = this.roundPanel4;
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
            toolTip.SetToolTip(btnMoveToFieldXY, "Will move to the neighborhood scan field in the same well");
            btnMoveToFieldXY.TransparentColor = System.Drawing.Color.Magenta;
            btnMoveToFieldXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // button2
            // 
            button2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            button2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            button2.BackColor = System.Drawing.Color.Transparent;
            button2.BorderColorDown = System.Drawing.Color.White;
            button2.BorderColorUp = System.Drawing.Color.White;
            button2.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.Grey;
            button2.ButtonColorDown = System.Drawing.Color.Black;
            button2.ButtonColorUp = System.Drawing.Color.Black;
            button2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            button2.ButtonGradientColorDown = System.Drawing.Color.FromArgb(101, 54, 43);
            button2.ButtonGradientColorUp = System.Drawing.Color.FromArgb(35, 39, 46);
            button2.ButtonImageOff = null;
            button2.ButtonImageOn = null;
            button2.ButtonOn = false;
            button2.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.Square;
            button2.ButtonToggleMode = false;
            button2.CornerRadius = 5;
            button2.DrawIndividualCorners = false;
            button2.EnableImage = false;
            button2.EnableShadow = true;
            button2.EnableText = true;
            button2.ImageCentered = true;
            button2.ImageOffsetX = -1;
            button2.Location = new System.Drawing.Point(829, -1);
            button2.Name = "button2";
            button2.SetParent = this.scanningTemplate;
            button2.ShadowColor = System.Drawing.Color.Black;
            button2.ShadowThickness = 3;
            button2.Size = new System.Drawing.Size(28, 28);
            button2.TabIndex = 17;
            button2.TextColorDown = System.Drawing.Color.White;
            button2.TextColorUp = System.Drawing.Color.White;
            button2.TextDown = "?";
            button2.TextFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            button2.TextOffsetX = 1;
            button2.TextUp = "?";
            toolTip.SetToolTip(button2, "Will load the help file");
            button2.TransparentColor = System.Drawing.Color.Magenta;
            button2.Click += new System.EventHandler(this.OnBtnHelp);
            // 
            // scanningTemplate
            // 
            this.scanningTemplate.AgendaBulletWidth = 15;
            this.scanningTemplate.AgendaFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scanningTemplate.AgendaLineDistance = 30;
            this.scanningTemplate.AgendaTextColor = System.Drawing.Color.FromArgb(212, 211, 204);
            this.scanningTemplate.AgendaTextDistance = 20;
            this.scanningTemplate.AgendaTextWidth = 120;
            this.scanningTemplate.AgendaXPosition = 10;
            this.scanningTemplate.AgendaYPosition = 0;
            this.scanningTemplate.ApplicationType = EvvaTra.ScanningTemplate.EAPPLICATIONTYPE.MosaicScreener;
            this.scanningTemplate.AutoFocusColor = System.Drawing.Color.Coral;
            this.scanningTemplate.AutoFocusDzOffset = 0D;
            this.scanningTemplate.AutofocusJobID = 0;
            this.scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.StandardModeFieldScans;
            this.scanningTemplate.AutoFocusScanFieldInterval = 2;
            this.scanningTemplate.AutoFocusScanRange = 10D;
            this.scanningTemplate.AutoFocusSliceCount = 10;
            this.scanningTemplate.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.scanningTemplate.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.scanningTemplate.BackColor = System.Drawing.Color.Transparent;
            this.scanningTemplate.BlinkerEnabled = false;
            ScanField blinkerField = new ScanField();
            blinkerField.AFJobId = 0;
            blinkerField.AFScanRange = 0D;
            blinkerField.AFScore = 0D;
            blinkerField.AFSliceCount = 0;
            blinkerField.Description = "MatrixScreener";
            blinkerField.DriftScanRange = 0D;
            blinkerField.DriftSliceCount = 0;
            blinkerField.Enabled = true;
            blinkerField.FieldRotation = 0D;
            blinkerField.FieldScanRange = 0D;
            blinkerField.FieldScanSlices = 0;
            blinkerField.FieldX = 1;
            blinkerField.FieldXCoordinate = 0D;
            blinkerField.FieldY = 1;
            blinkerField.FieldYCoordinate = 0D;
            blinkerField.FieldZCoordinate = 0D;
            blinkerField.Indicator = EvvaTra.ScanningTemplate.ScanFieldIndicator.NORMALMATRIXFIELD;
            blinkerField.IsAutofocusScanField = false;
            blinkerField.IsDriftCompensationField = false;
            blinkerField.IsIndividualAutofocusScanField = false;
            blinkerField.IsMosaicCalibrationField = false;
            blinkerField.IsPumpScanField = false;
            blinkerField.IsTrackingField = false;
            blinkerField.IsVisible = true;
            blinkerField.Item = 0;
            blinkerField.JobAssigned = false;
            blinkerField.JobId = 0;
            blinkerField.JobName = "Dummy Job";
            blinkerField.LabelX = "A";
            blinkerField.LabelY = "1";
            blinkerField.MatrixPattern = "";
            blinkerField.Position = new System.Drawing.Point(99, 100);
            blinkerField.PumpDelay = 1000;
            blinkerField.PumpTime = 1000;
            blinkerField.ScanFieldRectAngle = new System.Drawing.Rectangle(75, 76, 49, 49);
            blinkerField.Selected = false;
            blinkerField.Shape = EvvaTra.ScanningTemplate.ScanFieldShape.Square;
            blinkerField.SlideNo = 1;
            blinkerField.State = EvvaTra.ScanningTemplate.ScanFieldState.WaitingForJob;
            blinkerField.WellX = 1;
            blinkerField.WellY = 1;
            this.scanningTemplate.BlinkerField = blinkerField;
            this.scanningTemplate.BlinkerIntervall = 500;
            this.scanningTemplate.CAMCommandReceived = "";
            this.scanningTemplate.CAMPathToLastImageBatchSaved = "";
            this.scanningTemplate.ColorActiveScanField = System.Drawing.Color.FromArgb(64, 64, 64);
            this.scanningTemplate.ColorDesign = EvvaTra.ScanningTemplate.ColorDesigns.Design1;
            this.scanningTemplate.ColorInActiveScanField = System.Drawing.Color.Red;
            this.scanningTemplate.ColorRubberBand = System.Drawing.Color.FromArgb(192, 0, 0);
            this.scanningTemplate.ColorScanFieldForAutomaticWaterRefill = System.Drawing.Color.LimeGreen;
            this.scanningTemplate.ColorScanFieldForDriftCompensation = System.Drawing.Color.YellowGreen;
            this.scanningTemplate.ColorSelectedFields = System.Drawing.Color.YellowGreen;
            this.scanningTemplate.ColorWellFilled = System.Drawing.Color.FromArgb(35, 39, 46);
            this.scanningTemplate.ColorWellOutline = System.Drawing.Color.DimGray;
            this.scanningTemplate.ColorWellOutlineSelected2 = System.Drawing.Color.Yellow;
            this.scanningTemplate.ContextType = EvvaTra.ScanningTemplate.ECONTEXTTYPE.NoContext;
            this.scanningTemplate.Controls.Add(button2);
            this.scanningTemplate.Controls.Add(button1);
            this.scanningTemplate.Controls.Add(btnHelp);
            this.scanningTemplate.CountOfScanFieldsX = 12;
            this.scanningTemplate.CountOfScanFieldsY = 8;
            this.scanningTemplate.CountOfWellsX = 1;
            this.scanningTemplate.CountOfWellsY = 1;
            ScanWell currentSelectedScanWell = new ScanWell();
            currentSelectedScanWell.FieldXStartCoordinate = 0D;
            currentSelectedScanWell.FieldYStartCoordinate = 0D;
            currentSelectedScanWell.FieldZCoordinate = 0D;
            currentSelectedScanWell.Indicator = EvvaTra.ScanningTemplate.ScanWellIndicator.NORMALMATRIXWELL;
            currentSelectedScanWell.Item = 0;
            currentSelectedScanWell.MosaicFlipImage = false;
            currentSelectedScanWell.MosaicImageEndX = 1E-06D;
            currentSelectedScanWell.MosaicImageEndY = 1E-06D;
            currentSelectedScanWell.MosaicImageHeight = 1E-06D;
            currentSelectedScanWell.MosaicImageStartX = 0D;
            currentSelectedScanWell.MosaicImageStartY = 0D;
            currentSelectedScanWell.MosaicImageWidth = 1E-06D;
            currentSelectedScanWell.MosaicScanImageRotation = 0D;
            currentSelectedScanWell.MosaicSingleImageHeight = 1E-06D;
            currentSelectedScanWell.MosaicSingleImageWidth = 1E-06D;
            currentSelectedScanWell.MosaicTileImageOverlapX = 0D;
            currentSelectedScanWell.MosaicTileImageOverlapY = 0D;
            currentSelectedScanWell.ScanFieldDiameter = 0;
            currentSelectedScanWell.ScanWellRectAngle = new System.Drawing.Rectangle(69, 72, 600, 400);
            currentSelectedScanWell.Selected = true;
            currentSelectedScanWell.SlideNo = 1;
            currentSelectedScanWell.WellX = 1;
            currentSelectedScanWell.WellXOffset = 0;
            currentSelectedScanWell.WellY = 1;
            currentSelectedScanWell.WellYOffset = 0;
            currentSelectedScanWell.XCountOfFields = 12;
            currentSelectedScanWell.YCountOfFields = 8;
            this.scanningTemplate.CurrentSelectedScanWell = currentSelectedScanWell;
            this.scanningTemplate.Description = "Alrinor Scanning Template                                                  ";
            this.scanningTemplate.DescriptionFont = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.scanningTemplate.DescriptionTextColor = System.Drawing.Color.FromArgb(224, 224, 224);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
            InitializeComponentPart8();
        }

        #endregion Designer generated code
    }
}
