namespace RenvaVel.MosaicApp4
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Windows.Forms;

    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public partial class MosaicApplication4 : System.Windows.Forms.UserControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.numWellHeight = new System.Windows.Forms.NumericUpDown();
            this.numWellWidth = new System.Windows.Forms.NumericUpDown();
            this.numWellDistanceY = new System.Windows.Forms.NumericUpDown();
            this.numWellDistanceX = new System.Windows.Forms.NumericUpDown();
            this.numCountWellsY = new System.Windows.Forms.NumericUpDown();
            this.numCountWellsX = new System.Windows.Forms.NumericUpDown();
            this.numCountFieldsY = new System.Windows.Forms.NumericUpDown();
            this.numCountFieldsX = new System.Windows.Forms.NumericUpDown();
            this.numCountLoops = new System.Windows.Forms.NumericUpDown();
            this.numTimeRepeatM = new System.Windows.Forms.NumericUpDown();
            this.numTimeRepeatS = new System.Windows.Forms.NumericUpDown();
            this.numTimeRepeatH = new System.Windows.Forms.NumericUpDown();
            this.numTriggerRepeatCycles = new System.Windows.Forms.NumericUpDown();
            this.cboTriggerINBox = new System.Windows.Forms.ComboBox();
            this.cboTriggerOUTBox = new System.Windows.Forms.ComboBox();
            this.numDistanceFieldX = new System.Windows.Forms.NumericUpDown();
            this.numDistanceFieldY = new System.Windows.Forms.NumericUpDown();
            this.numStartPtX = new System.Windows.Forms.NumericUpDown();
            this.numStartPtY = new System.Windows.Forms.NumericUpDown();
            this.numDistanceWellX = new System.Windows.Forms.NumericUpDown();
            this.numDistanceWellY = new System.Windows.Forms.NumericUpDown();
            this.btnLearnStartPtXY = new EvvaTra.Button.Button();
            this.roundPanel4 = new EvvaTra.RoundPanel.RoundPanel();
            this.label74 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnMoveToStartPtXY = new EvvaTra.Button.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnLearnDistanceWellsXY = new EvvaTra.Button.Button();
            this.btnMoveToWellXY = new EvvaTra.Button.Button();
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
            this.chkEnableIndividualMosaicSize = new System.Windows.Forms.CheckBox();
            this.numCurrentZPos3 = new System.Windows.Forms.NumericUpDown();
            this.btnLearnMosaicImgEndPoint = new EvvaTra.Button.Button();
            this.roundPanel20 = new EvvaTra.RoundPanel.RoundPanel();
            this.btnEnableRubberBand3 = new EvvaTra.Button.Button();
            this.label62 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.labelMosaicCalibrationEndPoint = new System.Windows.Forms.Label();
            this.btnLearnCurrentXYZ2 = new EvvaTra.Button.Button();
            this.btnLearnMosaicImgStartPoint = new EvvaTra.Button.Button();
            this.btnMoveToMosaicImgStartPoint = new EvvaTra.Button.Button();
            this.labelMosaicCalibrationStartPoint = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.mosImg1 = new EvvaTra.Button.Button();
            this.numMosaicImgStartX = new System.Windows.Forms.NumericUpDown();
            this.numMosaicImgWidth = new System.Windows.Forms.NumericUpDown();
            this.numMosaicImgStartY = new System.Windows.Forms.NumericUpDown();
            this.label82 = new System.Windows.Forms.Label();
            this.numMosaicImgHeight = new System.Windows.Forms.NumericUpDown();
            this.label84 = new System.Windows.Forms.Label();
            this.labelTotalMosaicSize = new System.Windows.Forms.Label();
            this.numMosaicImgEndY = new System.Windows.Forms.NumericUpDown();
            this.numMosaicImgEndX = new System.Windows.Forms.NumericUpDown();
            this.label83 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.btnMoveToMosaicImgEndPoint = new EvvaTra.Button.Button();
            this.listOfMosaicSections = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.btnAssignAllSelectedSections = new EvvaTra.Button.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.btnAssignSelectedSection = new EvvaTra.Button.Button();
            this.btnMoveToMosaicSectionEndPoint = new EvvaTra.Button.Button();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.btnMoveToMosaicSectionStartPoint = new EvvaTra.Button.Button();
            this.mosImg8 = new EvvaTra.Button.Button();
            this.btnDeleteAllSectiosnInList = new EvvaTra.Button.Button();
            this.btnDeleteSectionInList = new EvvaTra.Button.Button();
            this.lblStartCoordinateForWell = new System.Windows.Forms.Label();
            this.numCurrentZPos = new System.Windows.Forms.NumericUpDown();
            this.numCurrentXPos = new System.Windows.Forms.NumericUpDown();
            this.numCurrentYPos = new System.Windows.Forms.NumericUpDown();
            this.btnSetMosaicPosition = new EvvaTra.Button.Button();
            this.roundPanel1 = new EvvaTra.RoundPanel.RoundPanel();
            this.label61 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.chkPumpEnabled = new System.Windows.Forms.CheckBox();
            this.chkCAMEnabled = new System.Windows.Forms.CheckBox();
            this.chkDzOffset = new System.Windows.Forms.CheckBox();
            this.chkAutoStartAfterAF = new System.Windows.Forms.CheckBox();
            this.chkEnableDriftCompensation = new System.Windows.Forms.CheckBox();
            this.chkShowFocusMap = new System.Windows.Forms.CheckBox();
            this.numStartPtX2 = new System.Windows.Forms.NumericUpDown();
            this.numStartPtY2 = new System.Windows.Forms.NumericUpDown();
            this.btnLearnStartPtXY2 = new EvvaTra.Button.Button();
            this.roundPanel15 = new EvvaTra.RoundPanel.RoundPanel();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.btnMoveToStartPtXY2 = new EvvaTra.Button.Button();
            this.btnSetAutofocusPoint = new EvvaTra.Button.Button();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.comboBoxAFJob = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.numAFOffset = new System.Windows.Forms.NumericUpDown();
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
            this.numPumpRepeatInterval = new System.Windows.Forms.NumericUpDown();
            this.numPumpDelay = new System.Windows.Forms.NumericUpDown();
            this.label69 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.monitor = new EvvaTra.Monitor.Monitor();
            this.btnDeleteJobsFromSelection = new EvvaTra.Button.Button();
            this.roundPanel12 = new EvvaTra.RoundPanel.RoundPanel();
            this.jobListBox = new System.Windows.Forms.ListBox();
            this.btnAssignScanJob = new EvvaTra.Button.Button();
            this.chkTriggerEnabled = new System.Windows.Forms.CheckBox();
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
            this.btnWellPlate96 = new EvvaTra.Button.Button();
            this.btnWellPlate384 = new EvvaTra.Button.Button();
            this.btnWellPlate24 = new EvvaTra.Button.Button();
            this.btnWellPlate1536 = new EvvaTra.Button.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnLabTEK2 = new EvvaTra.Button.Button();
            this.btnLabTEK4 = new EvvaTra.Button.Button();
            this.btnLabTEK1 = new EvvaTra.Button.Button();
            this.btnLabTEK8 = new EvvaTra.Button.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnLive = new EvvaTra.Button.Button();
            this.experimentPanel1 = new EvvaTra.RoundPanel.RoundPanel();
            this.countOfLoopsPanel = new EvvaTra.RoundPanel.RoundPanel();
            this.tabsControl3 = new EvvaTra.TabsControl.TabsControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label44 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tabTrigger = new System.Windows.Forms.TabPage();
            this.label77 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.mosImg3 = new EvvaTra.Button.Button();
            this.roundPanel25 = new EvvaTra.RoundPanel.RoundPanel();
            this.labelSingleScanImgSize = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.labelFlipImage = new System.Windows.Forms.Label();
            this.labelGrad = new System.Windows.Forms.Label();
            this.mosImg4 = new EvvaTra.Button.Button();
            this.mosImg5 = new EvvaTra.Button.Button();
            this.mosImg2 = new EvvaTra.Button.Button();
            this.labelScanFieldRotation = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.labelTileImgOverlap = new System.Windows.Forms.Label();
            this.btnLoadSectionList = new EvvaTra.Button.Button();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.btnSaveSectionList = new EvvaTra.Button.Button();
            this.btnLive3 = new EvvaTra.Button.Button();
            this.experimentPanel3 = new EvvaTra.RoundPanel.RoundPanel();
            this.roundPanel2 = new EvvaTra.RoundPanel.RoundPanel();
            this.label48 = new System.Windows.Forms.Label();
            this.tabsControl2 = new EvvaTra.TabsControl.TabsControl();
            this.btnStop2 = new EvvaTra.Button.Button();
            this.btnPause2 = new EvvaTra.Button.Button();
            this.btnStartCalibration = new EvvaTra.Button.Button();
            this.label85 = new System.Windows.Forms.Label();
            this.btnLoadTemplate2 = new EvvaTra.Button.Button();
            this.roundPanel16 = new EvvaTra.RoundPanel.RoundPanel();
            this.btnSaveScreenShot2 = new EvvaTra.Button.Button();
            this.btnPrintTemplate2 = new EvvaTra.Button.Button();
            this.btnEnableAF2 = new EvvaTra.Button.Button();
            this.btnFlipWellText2 = new EvvaTra.Button.Button();
            this.btnSaveTemplate = new EvvaTra.Button.Button();
            this.btnEnableRubberBand2 = new EvvaTra.Button.Button();
            this.btnIndividualAFScanFieldPattern = new EvvaTra.Button.Button();
            this.tabPattern = new System.Windows.Forms.TabPage();
            this.btnStandardAFWellPattern = new EvvaTra.Button.Button();
            this.btnStandardAFScanFieldPattern = new EvvaTra.Button.Button();
            this.btnCornerPointAFWellPattern = new EvvaTra.Button.Button();
            this.btnCornerPointAFScanFieldPattern = new EvvaTra.Button.Button();
            this.btnLive2 = new EvvaTra.Button.Button();
            this.experimentPanel2 = new EvvaTra.RoundPanel.RoundPanel();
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
            this.btnMoveToFocusPlane = new EvvaTra.Button.Button();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.label66 = new System.Windows.Forms.Label();
            this.btnMoveToImagePlane = new EvvaTra.Button.Button();
            this.btnSetImagePlane = new EvvaTra.Button.Button();
            this.btnSetFocusPlane = new EvvaTra.Button.Button();
            this.tabAF = new System.Windows.Forms.TabPage();
            this.tabsControl6 = new EvvaTra.TabsControl.TabsControl();
            this.tabsControl = new EvvaTra.TabsControl.TabsControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.roundPanel3 = new EvvaTra.RoundPanel.RoundPanel();
            this.roundPanel10 = new EvvaTra.RoundPanel.RoundPanel();
            this.label75 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.roundPanel7 = new EvvaTra.RoundPanel.RoundPanel();
            this.scanningTemplatePanel2 = new EvvaTra.RoundPanel.RoundPanel();
            this.label41 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.scanningTemplatePanel3 = new EvvaTra.RoundPanel.RoundPanel();
            this.label60 = new System.Windows.Forms.Label();
            this.roundPanel13 = new EvvaTra.RoundPanel.RoundPanel();
            this.roundPanel14 = new EvvaTra.RoundPanel.RoundPanel();
            this.roundPanel17 = new EvvaTra.RoundPanel.RoundPanel();
            this.tabsControl1 = new EvvaTra.TabsControl.TabsControl();
            ((System.ComponentModel.ISupportInitialize)(this.numWellHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWellWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWellDistanceY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWellDistanceX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountWellsY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountWellsX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountFieldsY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountFieldsX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountLoops)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTriggerRepeatCycles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceFieldX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceFieldY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceWellX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceWellY)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgStartX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgStartY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgEndY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMosaicImgEndX)).BeginInit();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentZPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentXPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentYPos)).BeginInit();
            this.roundPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtY2)).BeginInit();
            this.roundPanel15.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.numPumpRepeatInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpDelay)).BeginInit();
            this.roundPanel12.SuspendLayout();
            this.roundPanel11.SuspendLayout();
            this.roundPanel5.SuspendLayout();
            this.templateSelectPanel.SuspendLayout();
            this.experimentPanel1.SuspendLayout();
            this.countOfLoopsPanel.SuspendLayout();
            this.tabsControl3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabTrigger.SuspendLayout();
            this.roundPanel25.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.experimentPanel3.SuspendLayout();
            this.roundPanel2.SuspendLayout();
            this.tabsControl2.SuspendLayout();
            this.roundPanel16.SuspendLayout();
            this.tabPattern.SuspendLayout();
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
            this.scanningTemplatePanel2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.scanningTemplatePanel3.SuspendLayout();
            this.roundPanel13.SuspendLayout();
            this.roundPanel14.SuspendLayout();
            this.roundPanel17.SuspendLayout();
            this.tabsControl1.SuspendLayout();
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
            this.numWellHeight.Location = new System.Drawing.Point(175, 170);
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
            this.toolTip.SetToolTip(this.numWellHeight, "Design. This is Y distance of the wells within the GUI representation (in Pixel).");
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
            this.numWellWidth.Location = new System.Drawing.Point(117, 170);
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
            // numWellDistanceY
            // 
            this.numWellDistanceY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numWellDistanceY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numWellDistanceY.ForeColor = System.Drawing.Color.White;
            this.numWellDistanceY.Location = new System.Drawing.Point(175, 129);
            this.numWellDistanceY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numWellDistanceY.Name = "numWellDistanceY";
            this.numWellDistanceY.Size = new System.Drawing.Size(52, 20);
            this.numWellDistanceY.TabIndex = 46;
            this.numWellDistanceY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numWellDistanceY, "Design. This is Y distance of the wells within the GUI representation (in Pixel).");
            this.numWellDistanceY.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numWellDistanceY.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            // 
            // numWellDistanceX
            // 
            this.numWellDistanceX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numWellDistanceX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numWellDistanceX.ForeColor = System.Drawing.Color.White;
            this.numWellDistanceX.Location = new System.Drawing.Point(117, 129);
            this.numWellDistanceX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numWellDistanceX.Name = "numWellDistanceX";
            this.numWellDistanceX.Size = new System.Drawing.Size(52, 20);
            this.numWellDistanceX.TabIndex = 45;
            this.numWellDistanceX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numWellDistanceX, "Design. This is X distance of the wells within the GUI representation (in Pixel).");
            this.numWellDistanceX.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numWellDistanceX.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            // 
            // numCountWellsY
            // 
            this.numCountWellsY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCountWellsY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCountWellsY.ForeColor = System.Drawing.Color.White;
            this.numCountWellsY.Location = new System.Drawing.Point(175, 32);
            this.numCountWellsY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numCountWellsY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountWellsY.Name = "numCountWellsY";
            this.numCountWellsY.Size = new System.Drawing.Size(52, 20);
            this.numCountWellsY.TabIndex = 42;
            this.numCountWellsY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numCountWellsY, "Design. This is the count of wells in Y direction of your wellplate! If you chang" +
        "e it all co-ordinates will reset!");
            this.numCountWellsY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountWellsY.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            // 
            // numCountWellsX
            // 
            this.numCountWellsX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCountWellsX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCountWellsX.ForeColor = System.Drawing.Color.White;
            this.numCountWellsX.Location = new System.Drawing.Point(117, 32);
            this.numCountWellsX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numCountWellsX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountWellsX.Name = "numCountWellsX";
            this.numCountWellsX.Size = new System.Drawing.Size(52, 20);
            this.numCountWellsX.TabIndex = 41;
            this.numCountWellsX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numCountWellsX, "Design. This is the count of wells in X direction of your wellplate! If you chang" +
        "e it all co-ordinates will reset!");
            this.numCountWellsX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountWellsX.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            // 
            // numCountFieldsY
            // 
            this.numCountFieldsY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCountFieldsY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCountFieldsY.Enabled = false;
            this.numCountFieldsY.ForeColor = System.Drawing.Color.White;
            this.numCountFieldsY.Location = new System.Drawing.Point(175, 62);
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
            this.toolTip.SetToolTip(this.numCountFieldsY, "Design. This is the count of scanfield in Y direction of each well of your wellpl" +
        "ate! If you change it all co-ordinates will reset!");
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
            this.numCountFieldsX.Location = new System.Drawing.Point(117, 62);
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
            this.toolTip.SetToolTip(this.numCountFieldsX, "Design. This is the count of scanfield in X direction of each well of your wellpl" +
        "ate! If you change it all co-ordinates will reset!");
            this.numCountFieldsX.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numCountFieldsX.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            // 
            // numCountLoops
            // 
            this.numCountLoops.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCountLoops.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCountLoops.ForeColor = System.Drawing.Color.White;
            this.numCountLoops.Location = new System.Drawing.Point(69, 9);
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
            // 
            // numTimeRepeatM
            // 
            this.numTimeRepeatM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTimeRepeatM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTimeRepeatM.ForeColor = System.Drawing.Color.White;
            this.numTimeRepeatM.Location = new System.Drawing.Point(142, 40);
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
            // numTimeRepeatS
            // 
            this.numTimeRepeatS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTimeRepeatS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTimeRepeatS.ForeColor = System.Drawing.Color.White;
            this.numTimeRepeatS.Location = new System.Drawing.Point(216, 40);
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
            // numTimeRepeatH
            // 
            this.numTimeRepeatH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTimeRepeatH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTimeRepeatH.ForeColor = System.Drawing.Color.White;
            this.numTimeRepeatH.Location = new System.Drawing.Point(69, 40);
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
            // numTriggerRepeatCycles
            // 
            this.numTriggerRepeatCycles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTriggerRepeatCycles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTriggerRepeatCycles.Enabled = false;
            this.numTriggerRepeatCycles.ForeColor = System.Drawing.Color.White;
            this.numTriggerRepeatCycles.Location = new System.Drawing.Point(135, 5);
            this.numTriggerRepeatCycles.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numTriggerRepeatCycles.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTriggerRepeatCycles.Name = "numTriggerRepeatCycles";
            this.numTriggerRepeatCycles.Size = new System.Drawing.Size(79, 20);
            this.numTriggerRepeatCycles.TabIndex = 43;
            this.numTriggerRepeatCycles.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTriggerRepeatCycles, "The count how much the trigger procedure will run");
            this.numTriggerRepeatCycles.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTriggerRepeatCycles.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // cboTriggerINBox
            // 
            this.cboTriggerINBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.cboTriggerINBox.Enabled = false;
            this.cboTriggerINBox.ForeColor = System.Drawing.Color.White;
            this.cboTriggerINBox.FormattingEnabled = true;
            this.cboTriggerINBox.Items.AddRange(new object[] {
            "IN1",
            "IN2"});
            this.cboTriggerINBox.Location = new System.Drawing.Point(134, 49);
            this.cboTriggerINBox.Name = "cboTriggerINBox";
            this.cboTriggerINBox.Size = new System.Drawing.Size(80, 21);
            this.cboTriggerINBox.Sorted = true;
            this.cboTriggerINBox.TabIndex = 42;
            this.cboTriggerINBox.Text = "IN2";
            this.toolTip.SetToolTip(this.cboTriggerINBox, "This is the trigger port for the IN signal the system is waiting for. As soon thi" +
        "s trigger signal was received the next scan procedure will start!");
            // 
            // cboTriggerOUTBox
            // 
            this.cboTriggerOUTBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.cboTriggerOUTBox.Enabled = false;
            this.cboTriggerOUTBox.ForeColor = System.Drawing.Color.White;
            this.cboTriggerOUTBox.FormattingEnabled = true;
            this.cboTriggerOUTBox.Items.AddRange(new object[] {
            "OUT1",
            "OUT2",
            "OUT3",
            "OUT4"});
            this.cboTriggerOUTBox.Location = new System.Drawing.Point(134, 27);
            this.cboTriggerOUTBox.Name = "cboTriggerOUTBox";
            this.cboTriggerOUTBox.Size = new System.Drawing.Size(80, 21);
            this.cboTriggerOUTBox.Sorted = true;
            this.cboTriggerOUTBox.TabIndex = 41;
            this.cboTriggerOUTBox.Text = "OUT1";
            this.toolTip.SetToolTip(this.cboTriggerOUTBox, "This is the trigger port for the OUT signal send in the end of the whole scan pro" +
        "cess to any external client");
            // 
            // numDistanceFieldX
            // 
            this.numDistanceFieldX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numDistanceFieldX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numDistanceFieldX.DecimalPlaces = 1;
            this.numDistanceFieldX.Enabled = false;
            this.numDistanceFieldX.ForeColor = System.Drawing.Color.White;
            this.numDistanceFieldX.Location = new System.Drawing.Point(141, 137);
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
            this.numDistanceFieldY.Enabled = false;
            this.numDistanceFieldY.ForeColor = System.Drawing.Color.White;
            this.numDistanceFieldY.Location = new System.Drawing.Point(218, 137);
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
            // numStartPtX
            // 
            this.numStartPtX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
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
            this.numStartPtY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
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
            this.numDistanceWellX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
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
            this.numDistanceWellY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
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
            // btnLearnStartPtXY
            // 
            this.btnLearnStartPtXY.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLearnStartPtXY.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLearnStartPtXY.BackColor = System.Drawing.Color.Transparent;
            this.btnLearnStartPtXY.BorderColorDown = System.Drawing.Color.White;
            this.btnLearnStartPtXY.BorderColorUp = System.Drawing.Color.White;
            this.btnLearnStartPtXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRAY;
            this.btnLearnStartPtXY.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLearnStartPtXY.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLearnStartPtXY.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnStartPtXY.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLearnStartPtXY.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLearnStartPtXY.ButtonImageOff = null;
            this.btnLearnStartPtXY.ButtonImageOn = null;
            this.btnLearnStartPtXY.ButtonOn = false;
            this.btnLearnStartPtXY.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND_SIDES;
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
            this.toolTip.SetToolTip(this.btnLearnStartPtXY, "The current stage position will used for the first, upper, left scan field as sta" +
        "rt position for the scan matrix");
            this.btnLearnStartPtXY.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLearnStartPtXY.Click += new System.EventHandler(this.OnExperimentButtonClick);
            // 
            // roundPanel4
            // 
            this.roundPanel4.BackColor = System.Drawing.Color.Gray;
            this.roundPanel4.BorderColor = System.Drawing.Color.Black;
            this.roundPanel4.Controls.Add(this.numDistanceFieldX);
            this.roundPanel4.Controls.Add(this.numDistanceFieldY);
            this.roundPanel4.Controls.Add(this.label74);
            this.roundPanel4.Controls.Add(this.numStartPtX);
            this.roundPanel4.Controls.Add(this.numStartPtY);
            this.roundPanel4.Controls.Add(this.numDistanceWellX);
            this.roundPanel4.Controls.Add(this.numDistanceWellY);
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
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.BackColor = System.Drawing.Color.Transparent;
            this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.ForeColor = System.Drawing.Color.Gray;
            this.label74.Location = new System.Drawing.Point(153, 158);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(124, 13);
            this.label74.TabIndex = 38;
            this.label74.Text = "Automatically calculated!";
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
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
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
            this.btnMoveToStartPtXY.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.GRAY;
            this.btnMoveToStartPtXY.ButtonColorDown = System.Drawing.Color.Black;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
            this.InitializeComponentPart8();
            this.InitializeComponentPart9();
        }
    }
}
