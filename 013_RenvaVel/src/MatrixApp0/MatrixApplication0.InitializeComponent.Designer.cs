namespace RenvaVel.MatrixApp0
{
    [System.ComponentModel.Designer(
      "System.Windows.Forms.Design.ParentControlDesigner, System.Design",
      typeof(System.ComponentModel.Design.IDesigner))]
    public partial class MatrixApplication0
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnSaveScreenShot = new EvvaTra.Button.Button();
            this.roundPanel11 = new EvvaTra.RoundPanel.RoundPanel();
            this.label43 = new System.Windows.Forms.Label();
            this.btnLoadTemplate = new EvvaTra.Button.Button();
            this.btnPrintTemplate = new EvvaTra.Button.Button();
            this.numFieldDistanceY = new System.Windows.Forms.NumericUpDown();
            this.numFieldDistanceX = new System.Windows.Forms.NumericUpDown();
            this.numCountFieldsY = new System.Windows.Forms.NumericUpDown();
            this.numCountFieldsX = new System.Windows.Forms.NumericUpDown();
            this.numFieldDiameter = new System.Windows.Forms.NumericUpDown();
            this.btnDrawStyle = new EvvaTra.Button.Button();
            this.roundPanel5 = new EvvaTra.RoundPanel.RoundPanel();
            this.btnEnableAF = new EvvaTra.Button.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.btnEnableRubberBand = new EvvaTra.Button.Button();
            this.btnWellPlate1 = new EvvaTra.Button.Button();
            this.templateSelectPanel = new EvvaTra.RoundPanel.RoundPanel();
            this.label29 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnLabTEK1 = new EvvaTra.Button.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.numTimeRepeatM = new System.Windows.Forms.NumericUpDown();
            this.numTimeRepeatH = new System.Windows.Forms.NumericUpDown();
            this.numTotalRunTimeM = new System.Windows.Forms.NumericUpDown();
            this.numTotalRunTimeH = new System.Windows.Forms.NumericUpDown();
            this.numTimeRepeatS = new System.Windows.Forms.NumericUpDown();
            this.numCountLoops = new System.Windows.Forms.NumericUpDown();
            this.numTotalRunTimeS = new System.Windows.Forms.NumericUpDown();
            this.btnLive = new EvvaTra.Button.Button();
            this.experimentPanel1 = new EvvaTra.RoundPanel.RoundPanel();
            this.countOfLoopsPanel = new EvvaTra.RoundPanel.RoundPanel();
            this.label62 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.roundPanel4 = new EvvaTra.RoundPanel.RoundPanel();
            this.numStartPtX = new System.Windows.Forms.NumericUpDown();
            this.numStartPtY = new System.Windows.Forms.NumericUpDown();
            this.numDistanceFieldX = new System.Windows.Forms.NumericUpDown();
            this.numDistanceFieldY = new System.Windows.Forms.NumericUpDown();
            this.btnLearnStartPtXY = new EvvaTra.Button.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnMoveToStartPtXY = new EvvaTra.Button.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnMoveToFieldXY = new EvvaTra.Button.Button();
            this.btnLearnDistanceFieldsXY = new EvvaTra.Button.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.btnHelp = new EvvaTra.Button.Button();
            this.scanningTemplate = new EvvaTra.ScanningTemplate.ScanningTemplate();
            this.scanningTemplatePanel1 = new EvvaTra.RoundPanel.RoundPanel();
            this.label4 = new System.Windows.Forms.Label();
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
            this.chkEnableTracking = new System.Windows.Forms.CheckBox();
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
            this.btnLoadTemplate2 = new EvvaTra.Button.Button();
            this.roundPanel16 = new EvvaTra.RoundPanel.RoundPanel();
            this.btnSaveScreenShot2 = new EvvaTra.Button.Button();
            this.btnDrawStyle2 = new EvvaTra.Button.Button();
            this.btnPrintTemplate2 = new EvvaTra.Button.Button();
            this.btnEnableAF2 = new EvvaTra.Button.Button();
            this.btnSaveTemplate = new EvvaTra.Button.Button();
            this.btnEnableRubberBand2 = new EvvaTra.Button.Button();
            this.btnIndividualAFScanFieldPattern = new EvvaTra.Button.Button();
            this.tabPattern = new System.Windows.Forms.TabPage();
            this.btnStandardAFScanFieldPattern = new EvvaTra.Button.Button();
            this.btnCornerPointAFScanFieldPattern = new EvvaTra.Button.Button();
            this.numAFOffset = new System.Windows.Forms.NumericUpDown();
            this.numAFPointDesity = new System.Windows.Forms.NumericUpDown();
            this.numAFCountSlices = new System.Windows.Forms.NumericUpDown();
            this.numAFScanRange = new System.Windows.Forms.NumericUpDown();
            this.btnTestAutoFocus = new EvvaTra.Button.Button();
            this.tabAFSearchRange = new System.Windows.Forms.TabPage();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.lbldz = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.numDriftCompensationRepeatInterval = new System.Windows.Forms.NumericUpDown();
            this.numDriftScanRange = new System.Windows.Forms.NumericUpDown();
            this.numDriftCountSlices = new System.Windows.Forms.NumericUpDown();
            this.btnSetDriftCompensationPoint = new EvvaTra.Button.Button();
            this.tabDrift = new System.Windows.Forms.TabPage();
            this.lbldzDrift = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.btnSetTrackingPoint = new EvvaTra.Button.Button();
            this.tabTrack = new System.Windows.Forms.TabPage();
            this.numTrackRepeatInterval = new System.Windows.Forms.NumericUpDown();
            this.label38 = new System.Windows.Forms.Label();
            this.chkTrackRemoveBoundaryObjects = new System.Windows.Forms.CheckBox();
            this.chkTrackRemoveSmallObjects = new System.Windows.Forms.CheckBox();
            this.numTrackSmallObjects = new System.Windows.Forms.NumericUpDown();
            this.numTrackAdaptiveThreshold = new System.Windows.Forms.NumericUpDown();
            this.comboBoxTrackingJob = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.numPumpTime = new System.Windows.Forms.NumericUpDown();
            this.numPumpDelay = new System.Windows.Forms.NumericUpDown();
            this.btnSetPumpPoint = new EvvaTra.Button.Button();
            this.tabPump = new System.Windows.Forms.TabPage();
            this.label55 = new System.Windows.Forms.Label();
            this.numPumpRepeatInterval = new System.Windows.Forms.NumericUpDown();
            this.label59 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.monitor = new EvvaTra.Monitor.Monitor();
            this.btnLive2 = new EvvaTra.Button.Button();
            this.experimentPanel2 = new EvvaTra.RoundPanel.RoundPanel();
            this.chkShowLiveJob = new System.Windows.Forms.CheckBox();
            this.roundPanel8 = new EvvaTra.RoundPanel.RoundPanel();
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
            this.roundPanel12 = new EvvaTra.RoundPanel.RoundPanel();
            this.btnDeleteJobsFromSelection = new EvvaTra.Button.Button();
            this.jobListBox = new System.Windows.Forms.ListBox();
            this.btnAssignScanJob = new EvvaTra.Button.Button();
            this.btnStop = new EvvaTra.Button.Button();
            this.btnPause = new EvvaTra.Button.Button();
            this.btnStart = new EvvaTra.Button.Button();
            this.label47 = new System.Windows.Forms.Label();
            this.btnCreateFocusMap = new EvvaTra.Button.Button();
            this.btnSetAutofocusPoint = new EvvaTra.Button.Button();
            this.tabAFSettings = new System.Windows.Forms.TabPage();
            this.comboBoxAFJob = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.btnSetFocusPlane = new EvvaTra.Button.Button();
            this.tabAFOffset = new System.Windows.Forms.TabPage();
            this.btnMoveToFocusPlane = new EvvaTra.Button.Button();
            this.btnMoveToImagePlane = new EvvaTra.Button.Button();
            this.btnSetImagePlane = new EvvaTra.Button.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.tabAF = new System.Windows.Forms.TabPage();
            this.tabsControl2 = new EvvaTra.TabsControl.TabsControl();
            this.tabsControl = new EvvaTra.TabsControl.TabsControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.roundPanel3 = new EvvaTra.RoundPanel.RoundPanel();
            this.roundPanel10 = new EvvaTra.RoundPanel.RoundPanel();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.scanningTemplatePanel2 = new EvvaTra.RoundPanel.RoundPanel();
            this.label60 = new System.Windows.Forms.Label();
            this.roundPanel13 = new EvvaTra.RoundPanel.RoundPanel();
            this.roundPanel14 = new EvvaTra.RoundPanel.RoundPanel();
            this.roundPanel17 = new EvvaTra.RoundPanel.RoundPanel();
            this.tabsControl1 = new EvvaTra.TabsControl.TabsControl();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.roundPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFieldDistanceY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFieldDistanceX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountFieldsY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountFieldsX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFieldDiameter)).BeginInit();
            this.roundPanel5.SuspendLayout();
            this.templateSelectPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalRunTimeM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalRunTimeH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeRepeatS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountLoops)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalRunTimeS)).BeginInit();
            this.experimentPanel1.SuspendLayout();
            this.countOfLoopsPanel.SuspendLayout();
            this.roundPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceFieldX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceFieldY)).BeginInit();
            this.scanningTemplate.SuspendLayout();
            this.scanningTemplatePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentZPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentXPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentYPos)).BeginInit();
            this.roundPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartPtY2)).BeginInit();
            this.roundPanel15.SuspendLayout();
            this.roundPanel16.SuspendLayout();
            this.tabPattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAFOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAFPointDesity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAFCountSlices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAFScanRange)).BeginInit();
            this.tabAFSearchRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDriftCompensationRepeatInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDriftScanRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDriftCountSlices)).BeginInit();
            this.tabDrift.SuspendLayout();
            this.tabTrack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTrackRepeatInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTrackSmallObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTrackAdaptiveThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpDelay)).BeginInit();
            this.tabPump.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPumpRepeatInterval)).BeginInit();
            this.experimentPanel2.SuspendLayout();
            this.roundPanel8.SuspendLayout();
            this.roundPanel12.SuspendLayout();
            this.tabAFSettings.SuspendLayout();
            this.tabAFOffset.SuspendLayout();
            this.tabAF.SuspendLayout();
            this.tabsControl2.SuspendLayout();
            this.tabsControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.roundPanel3.SuspendLayout();
            this.roundPanel10.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.scanningTemplatePanel2.SuspendLayout();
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
            this.toolTip.InitialDelay = 1000;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ShowAlways = true;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "MatrixScreener User Information";
            // 
            // btnSaveScreenShot
            // 
            this.btnSaveScreenShot.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSaveScreenShot.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSaveScreenShot.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveScreenShot.BorderColorDown = System.Drawing.Color.White;
            this.btnSaveScreenShot.BorderColorUp = System.Drawing.Color.White;
            this.btnSaveScreenShot.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLORED;
            this.btnSaveScreenShot.ButtonColorDown = System.Drawing.Color.Black;
            this.btnSaveScreenShot.ButtonColorUp = System.Drawing.Color.Black;
            this.btnSaveScreenShot.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnSaveScreenShot.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnSaveScreenShot.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnSaveScreenShot.ButtonImageOff = global::RenvaVel.Properties.Resources._253_Tube_Camera_BG2;
            this.btnSaveScreenShot.ButtonImageOn = global::RenvaVel.Properties.Resources._253_Tube_Camera_BG2;
            this.btnSaveScreenShot.ButtonOn = false;
            this.btnSaveScreenShot.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND;
            this.btnSaveScreenShot.ButtonToggleMode = false;
            this.btnSaveScreenShot.DrawIndividualCorners = false;
            this.btnSaveScreenShot.EnableImage = true;
            this.btnSaveScreenShot.EnableShadow = true;
            this.btnSaveScreenShot.EnableText = false;
            this.btnSaveScreenShot.ImageCentered = true;
            this.btnSaveScreenShot.ImageOffsetX = -1;
            this.btnSaveScreenShot.Location = new System.Drawing.Point(127, 35);
            this.btnSaveScreenShot.Name = "btnSaveScreenShot";
            this.btnSaveScreenShot.SetParent = this.roundPanel11;
            this.btnSaveScreenShot.ShadowColor = System.Drawing.Color.Black;
            this.btnSaveScreenShot.ShadowThickness = 3;
            this.btnSaveScreenShot.Size = new System.Drawing.Size(52, 52);
            this.btnSaveScreenShot.TabIndex = 18;
            this.btnSaveScreenShot.TabStop = false;
            this.btnSaveScreenShot.TextColorDown = System.Drawing.Color.White;
            this.btnSaveScreenShot.TextColorUp = System.Drawing.Color.White;
            this.btnSaveScreenShot.TextDown = "Button On";
            this.btnSaveScreenShot.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnSaveScreenShot.TextOffsetX = 0;
            this.btnSaveScreenShot.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnSaveScreenShot, "Will make a screen shot of the current scanning template for documentation");
            this.btnSaveScreenShot.TransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveScreenShot.Click += new System.EventHandler(this.OnLoadSaveClick);
            // 
            // roundPanel11
            // 
            this.roundPanel11.BackColor = System.Drawing.Color.Gray;
            this.roundPanel11.BorderColor = System.Drawing.Color.Black;
            this.roundPanel11.Controls.Add(this.btnSaveScreenShot);
            this.roundPanel11.Controls.Add(this.label43);
            this.roundPanel11.Controls.Add(this.btnLoadTemplate);
            this.roundPanel11.Controls.Add(this.btnPrintTemplate);
            this.roundPanel11.CornerRadius = 5;
            this.roundPanel11.CornerRadiusLowerLeft = 11;
            this.roundPanel11.CornerRadiusLowerRight = 11;
            this.roundPanel11.CornerRadiusUpperLeft = 11;
            this.roundPanel11.CornerRadiusUpperRight = 11;
            this.roundPanel11.DrawIndividualCorners = false;
            this.roundPanel11.EnableShadow = true;
            this.roundPanel11.Location = new System.Drawing.Point(559, 115);
            this.roundPanel11.Name = "roundPanel11";
            this.roundPanel11.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel11.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel11.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel11.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel11.ShadowThickness = 3;
            this.roundPanel11.Size = new System.Drawing.Size(302, 100);
            this.roundPanel11.TabIndex = 3;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label43.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label43.Location = new System.Drawing.Point(12, 8);
            this.label43.Name = "label43";
            this.label43.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label43.Size = new System.Drawing.Size(76, 13);
            this.label43.TabIndex = 48;
            this.label43.Text = "Load and Print";
            // 
            // btnLoadTemplate
            // 
            this.btnLoadTemplate.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLoadTemplate.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLoadTemplate.BackColor = System.Drawing.Color.Transparent;
            this.btnLoadTemplate.BorderColorDown = System.Drawing.Color.White;
            this.btnLoadTemplate.BorderColorUp = System.Drawing.Color.White;
            this.btnLoadTemplate.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLORED;
            this.btnLoadTemplate.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLoadTemplate.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLoadTemplate.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLoadTemplate.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLoadTemplate.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLoadTemplate.ButtonImageOff = global::RenvaVel.Properties.Resources.RenvaVel_18;
            this.btnLoadTemplate.ButtonImageOn = global::RenvaVel.Properties.Resources.RenvaVel_18;
            this.btnLoadTemplate.ButtonOn = false;
            this.btnLoadTemplate.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND;
            this.btnLoadTemplate.ButtonToggleMode = false;
            this.btnLoadTemplate.DrawIndividualCorners = false;
            this.btnLoadTemplate.EnableImage = true;
            this.btnLoadTemplate.EnableShadow = true;
            this.btnLoadTemplate.EnableText = false;
            this.btnLoadTemplate.ImageCentered = true;
            this.btnLoadTemplate.ImageOffsetX = -1;
            this.btnLoadTemplate.Location = new System.Drawing.Point(76, 35);
            this.btnLoadTemplate.Name = "btnLoadTemplate";
            this.btnLoadTemplate.SetParent = this.roundPanel11;
            this.btnLoadTemplate.ShadowColor = System.Drawing.Color.Black;
            this.btnLoadTemplate.ShadowThickness = 3;
            this.btnLoadTemplate.Size = new System.Drawing.Size(52, 52);
            this.btnLoadTemplate.TabIndex = 12;
            this.btnLoadTemplate.TabStop = false;
            this.btnLoadTemplate.TextColorDown = System.Drawing.Color.White;
            this.btnLoadTemplate.TextColorUp = System.Drawing.Color.White;
            this.btnLoadTemplate.TextDown = "Button On";
            this.btnLoadTemplate.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLoadTemplate.TextOffsetX = 0;
            this.btnLoadTemplate.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnLoadTemplate, "Will load an existing scanning template");
            this.btnLoadTemplate.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLoadTemplate.Click += new System.EventHandler(this.OnLoadSaveClick);
            // 
            // btnPrintTemplate
            // 
            this.btnPrintTemplate.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnPrintTemplate.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnPrintTemplate.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintTemplate.BorderColorDown = System.Drawing.Color.White;
            this.btnPrintTemplate.BorderColorUp = System.Drawing.Color.White;
            this.btnPrintTemplate.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLORED;
            this.btnPrintTemplate.ButtonColorDown = System.Drawing.Color.Black;
            this.btnPrintTemplate.ButtonColorUp = System.Drawing.Color.Black;
            this.btnPrintTemplate.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnPrintTemplate.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnPrintTemplate.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnPrintTemplate.ButtonImageOff = global::RenvaVel.Properties.Resources.RenvaVel_19;
            this.btnPrintTemplate.ButtonImageOn = global::RenvaVel.Properties.Resources.RenvaVel_19;
            this.btnPrintTemplate.ButtonOn = false;
            this.btnPrintTemplate.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.HORIZONTAL;
            this.btnPrintTemplate.ButtonToggleMode = false;
            this.btnPrintTemplate.CornerRadius = 11;
            this.btnPrintTemplate.CornerRadiusLowerRight = 3;
            this.btnPrintTemplate.CornerRadiusUpperRight = 3;
            this.btnPrintTemplate.DrawIndividualCorners = true;
            this.btnPrintTemplate.EnableImage = true;
            this.btnPrintTemplate.EnableShadow = true;
            this.btnPrintTemplate.EnableText = false;
            this.btnPrintTemplate.ImageCentered = true;
            this.btnPrintTemplate.ImageOffsetX = -1;
            this.btnPrintTemplate.Location = new System.Drawing.Point(178, 35);
            this.btnPrintTemplate.Name = "btnPrintTemplate";
            this.btnPrintTemplate.SetParent = this.roundPanel11;
            this.btnPrintTemplate.ShadowColor = System.Drawing.Color.Black;
            this.btnPrintTemplate.ShadowThickness = 3;
            this.btnPrintTemplate.Size = new System.Drawing.Size(52, 52);
            this.btnPrintTemplate.TabIndex = 16;
            this.btnPrintTemplate.TabStop = false;
            this.btnPrintTemplate.TextColorDown = System.Drawing.Color.White;
            this.btnPrintTemplate.TextColorUp = System.Drawing.Color.White;
            this.btnPrintTemplate.TextDown = "Button On";
            this.btnPrintTemplate.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnPrintTemplate.TextOffsetX = 0;
            this.btnPrintTemplate.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnPrintTemplate, "Will print the current scanning template for documentation");
            this.btnPrintTemplate.TransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintTemplate.Click += new System.EventHandler(this.OnLoadSaveClick);
            // 
            // numFieldDistanceY
            // 
            this.numFieldDistanceY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numFieldDistanceY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numFieldDistanceY.ForeColor = System.Drawing.Color.White;
            this.numFieldDistanceY.Location = new System.Drawing.Point(175, 102);
            this.numFieldDistanceY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numFieldDistanceY.Name = "numFieldDistanceY";
            this.numFieldDistanceY.Size = new System.Drawing.Size(52, 20);
            this.numFieldDistanceY.TabIndex = 3;
            this.numFieldDistanceY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numFieldDistanceY, "Design. This is Y distance of the fields within the GUI representation (in Pixel)." +
                    "");
            this.numFieldDistanceY.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numFieldDistanceY.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            // 
            // numFieldDistanceX
            // 
            this.numFieldDistanceX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numFieldDistanceX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numFieldDistanceX.ForeColor = System.Drawing.Color.White;
            this.numFieldDistanceX.Location = new System.Drawing.Point(117, 102);
            this.numFieldDistanceX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numFieldDistanceX.Name = "numFieldDistanceX";
            this.numFieldDistanceX.Size = new System.Drawing.Size(52, 20);
            this.numFieldDistanceX.TabIndex = 2;
            this.numFieldDistanceX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numFieldDistanceX, "Design. This is X distance of the fields within the GUI representation (in Pixel)." +
                    "");
            this.numFieldDistanceX.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numFieldDistanceX.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            // 
            // numCountFieldsY
            // 
            this.numCountFieldsY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numCountFieldsY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numCountFieldsY.ForeColor = System.Drawing.Color.White;
            this.numCountFieldsY.Location = new System.Drawing.Point(175, 33);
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
            this.numCountFieldsY.TabIndex = 1;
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
            this.numCountFieldsX.ForeColor = System.Drawing.Color.White;
            this.numCountFieldsX.Location = new System.Drawing.Point(117, 33);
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
            this.numCountFieldsX.TabIndex = 0;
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
            // numFieldDiameter
            // 
            this.numFieldDiameter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numFieldDiameter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numFieldDiameter.ForeColor = System.Drawing.Color.White;
            this.numFieldDiameter.Location = new System.Drawing.Point(117, 171);
            this.numFieldDiameter.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numFieldDiameter.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFieldDiameter.Name = "numFieldDiameter";
            this.numFieldDiameter.Size = new System.Drawing.Size(52, 20);
            this.numFieldDiameter.TabIndex = 4;
            this.numFieldDiameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numFieldDiameter, "Design. This is the diameter of each scan field within the GUI representation (in" +
                    " Pixel)");
            this.numFieldDiameter.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numFieldDiameter.ValueChanged += new System.EventHandler(this.OnWellDesignValueChanged);
            // 
            // btnDrawStyle
            // 
            this.btnDrawStyle.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnDrawStyle.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnDrawStyle.BackColor = System.Drawing.Color.Transparent;
            this.btnDrawStyle.BorderColorDown = System.Drawing.Color.White;
            this.btnDrawStyle.BorderColorUp = System.Drawing.Color.White;
            this.btnDrawStyle.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLORED;
            this.btnDrawStyle.ButtonColorDown = System.Drawing.Color.Black;
            this.btnDrawStyle.ButtonColorUp = System.Drawing.Color.Black;
            this.btnDrawStyle.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnDrawStyle.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnDrawStyle.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnDrawStyle.ButtonImageOff = global::RenvaVel.Properties.Resources.IsRectangle;
            this.btnDrawStyle.ButtonImageOn = global::RenvaVel.Properties.Resources.IsCircle;
            this.btnDrawStyle.ButtonOn = false;
            this.btnDrawStyle.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND;
            this.btnDrawStyle.ButtonToggleMode = true;
            this.btnDrawStyle.DrawIndividualCorners = false;
            this.btnDrawStyle.EnableImage = true;
            this.btnDrawStyle.EnableShadow = true;
            this.btnDrawStyle.EnableText = false;
            this.btnDrawStyle.ImageCentered = true;
            this.btnDrawStyle.ImageOffsetX = -1;
            this.btnDrawStyle.Location = new System.Drawing.Point(178, 31);
            this.btnDrawStyle.Name = "btnDrawStyle";
            this.btnDrawStyle.SetParent = this.roundPanel5;
            this.btnDrawStyle.ShadowColor = System.Drawing.Color.Black;
            this.btnDrawStyle.ShadowThickness = 3;
            this.btnDrawStyle.Size = new System.Drawing.Size(52, 52);
            this.btnDrawStyle.TabIndex = 18;
            this.btnDrawStyle.TabStop = false;
            this.btnDrawStyle.TextColorDown = System.Drawing.Color.White;
            this.btnDrawStyle.TextColorUp = System.Drawing.Color.White;
            this.btnDrawStyle.TextDown = "Button On";
            this.btnDrawStyle.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnDrawStyle.TextOffsetX = 0;
            this.btnDrawStyle.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnDrawStyle, "Will toggle the shape of the single scan fields shown in the GUI. Rectangle or Ci" +
                    "rcle");
            this.btnDrawStyle.TransparentColor = System.Drawing.Color.Magenta;
            this.btnDrawStyle.Click += new System.EventHandler(this.OnDesignMode);
            // 
            // roundPanel5
            // 
            this.roundPanel5.BackColor = System.Drawing.Color.Gray;
            this.roundPanel5.BorderColor = System.Drawing.Color.Black;
            this.roundPanel5.Controls.Add(this.btnDrawStyle);
            this.roundPanel5.Controls.Add(this.btnEnableAF);
            this.roundPanel5.Controls.Add(this.label42);
            this.roundPanel5.Controls.Add(this.btnEnableRubberBand);
            this.roundPanel5.CornerRadius = 5;
            this.roundPanel5.CornerRadiusLowerLeft = 11;
            this.roundPanel5.CornerRadiusLowerRight = 11;
            this.roundPanel5.CornerRadiusUpperLeft = 11;
            this.roundPanel5.CornerRadiusUpperRight = 11;
            this.roundPanel5.DrawIndividualCorners = false;
            this.roundPanel5.EnableShadow = true;
            this.roundPanel5.Location = new System.Drawing.Point(559, 9);
            this.roundPanel5.Name = "roundPanel5";
            this.roundPanel5.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel5.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.roundPanel5.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.roundPanel5.ShadowColor = System.Drawing.Color.Black;
            this.roundPanel5.ShadowThickness = 3;
            this.roundPanel5.Size = new System.Drawing.Size(302, 101);
            this.roundPanel5.TabIndex = 0;
            // 
            // btnEnableAF
            // 
            this.btnEnableAF.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnEnableAF.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnEnableAF.BackColor = System.Drawing.Color.Transparent;
            this.btnEnableAF.BorderColorDown = System.Drawing.Color.White;
            this.btnEnableAF.BorderColorUp = System.Drawing.Color.White;
            this.btnEnableAF.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLORED;
            this.btnEnableAF.ButtonColorDown = System.Drawing.Color.Black;
            this.btnEnableAF.ButtonColorUp = System.Drawing.Color.Black;
            this.btnEnableAF.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnEnableAF.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnEnableAF.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnEnableAF.ButtonImageOff = global::RenvaVel.Properties.Resources.RenvaVel_22AFOff;
            this.btnEnableAF.ButtonImageOn = global::RenvaVel.Properties.Resources.RenvaVel_22AFOn;
            this.btnEnableAF.ButtonOn = false;
            this.btnEnableAF.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.ROUND;
            this.btnEnableAF.ButtonToggleMode = true;
            this.btnEnableAF.DrawIndividualCorners = false;
            this.btnEnableAF.EnableImage = true;
            this.btnEnableAF.EnableShadow = true;
            this.btnEnableAF.EnableText = false;
            this.btnEnableAF.ImageCentered = true;
            this.btnEnableAF.ImageOffsetX = -1;
            this.btnEnableAF.Location = new System.Drawing.Point(127, 31);
            this.btnEnableAF.Name = "btnEnableAF";
            this.btnEnableAF.SetParent = this.roundPanel5;
            this.btnEnableAF.ShadowColor = System.Drawing.Color.Black;
            this.btnEnableAF.ShadowThickness = 3;
            this.btnEnableAF.Size = new System.Drawing.Size(52, 52);
            this.btnEnableAF.TabIndex = 18;
            this.btnEnableAF.TabStop = false;
            this.btnEnableAF.TextColorDown = System.Drawing.Color.White;
            this.btnEnableAF.TextColorUp = System.Drawing.Color.White;
            this.btnEnableAF.TextDown = "Button On";
            this.btnEnableAF.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnEnableAF.TextOffsetX = 0;
            this.btnEnableAF.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnEnableAF, "Will activate the autofocus measurement point mask");
            this.btnEnableAF.TransparentColor = System.Drawing.Color.Magenta;
            this.btnEnableAF.Click += new System.EventHandler(this.OnDesignMode);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label42.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label42.Location = new System.Drawing.Point(12, 8);
            this.label42.Name = "label42";
            this.label42.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label42.Size = new System.Drawing.Size(70, 13);
            this.label42.TabIndex = 48;
            this.label42.Text = "Design Mode";
            // 
            // btnEnableRubberBand
            // 
            this.btnEnableRubberBand.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnEnableRubberBand.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnEnableRubberBand.BackColor = System.Drawing.Color.Transparent;
            this.btnEnableRubberBand.BorderColorDown = System.Drawing.Color.White;
            this.btnEnableRubberBand.BorderColorUp = System.Drawing.Color.White;
            this.btnEnableRubberBand.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLORED;
            this.btnEnableRubberBand.ButtonColorDown = System.Drawing.Color.Black;
            this.btnEnableRubberBand.ButtonColorUp = System.Drawing.Color.Black;
            this.btnEnableRubberBand.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnEnableRubberBand.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnEnableRubberBand.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnEnableRubberBand.ButtonImageOff = global::RenvaVel.Properties.Resources.SelectRange;
            this.btnEnableRubberBand.ButtonImageOn = global::RenvaVel.Properties.Resources.Stage;
            this.btnEnableRubberBand.ButtonOn = false;
            this.btnEnableRubberBand.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.VERTICAL;
            this.btnEnableRubberBand.ButtonToggleMode = true;
            this.btnEnableRubberBand.CornerRadius = 11;
            this.btnEnableRubberBand.CornerRadiusLowerLeft = 3;
            this.btnEnableRubberBand.CornerRadiusUpperLeft = 3;
            this.btnEnableRubberBand.DrawIndividualCorners = true;
            this.btnEnableRubberBand.EnableImage = true;
            this.btnEnableRubberBand.EnableShadow = true;
            this.btnEnableRubberBand.EnableText = false;
            this.btnEnableRubberBand.ImageCentered = true;
            this.btnEnableRubberBand.ImageOffsetX = -1;
            this.btnEnableRubberBand.Location = new System.Drawing.Point(75, 31);
            this.btnEnableRubberBand.Name = "btnEnableRubberBand";
            this.btnEnableRubberBand.SetParent = this.roundPanel5;
            this.btnEnableRubberBand.ShadowColor = System.Drawing.Color.Black;
            this.btnEnableRubberBand.ShadowThickness = 3;
            this.btnEnableRubberBand.Size = new System.Drawing.Size(52, 52);
            this.btnEnableRubberBand.TabIndex = 13;
            this.btnEnableRubberBand.TabStop = false;
            this.btnEnableRubberBand.TextColorDown = System.Drawing.Color.White;
            this.btnEnableRubberBand.TextColorUp = System.Drawing.Color.White;
            this.btnEnableRubberBand.TextDown = "Button On";
            this.btnEnableRubberBand.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnEnableRubberBand.TextOffsetX = 0;
            this.btnEnableRubberBand.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnEnableRubberBand, "Will toggle between the scan field selection mode and the scan field stage mode");
            this.btnEnableRubberBand.TransparentColor = System.Drawing.Color.Magenta;
            this.btnEnableRubberBand.Click += new System.EventHandler(this.OnDesignMode);
            // 
            // btnWellPlate1
            // 
            this.btnWellPlate1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnWellPlate1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnWellPlate1.BackColor = System.Drawing.Color.Transparent;
            this.btnWellPlate1.BorderColorDown = System.Drawing.Color.White;
            this.btnWellPlate1.BorderColorUp = System.Drawing.Color.White;
            this.btnWellPlate1.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLORED;
            this.btnWellPlate1.ButtonColorDown = System.Drawing.Color.Black;
            this.btnWellPlate1.ButtonColorUp = System.Drawing.Color.Black;
            this.btnWellPlate1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnWellPlate1.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnWellPlate1.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnWellPlate1.ButtonImageOff = global::RenvaVel.Properties.Resources.Wellplate1;
            this.btnWellPlate1.ButtonImageOn = global::RenvaVel.Properties.Resources.Wellplate1;
            this.btnWellPlate1.ButtonOn = false;
            this.btnWellPlate1.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.HORIZONTAL;
            this.btnWellPlate1.ButtonToggleMode = true;
            this.btnWellPlate1.CornerRadius = 11;
            this.btnWellPlate1.CornerRadiusLowerRight = 3;
            this.btnWellPlate1.CornerRadiusUpperRight = 3;
            this.btnWellPlate1.DrawIndividualCorners = true;
            this.btnWellPlate1.EnableImage = true;
            this.btnWellPlate1.EnableShadow = true;
            this.btnWellPlate1.EnableText = false;
            this.btnWellPlate1.ImageCentered = true;
            this.btnWellPlate1.ImageOffsetX = -1;
            this.btnWellPlate1.Location = new System.Drawing.Point(118, 31);
            this.btnWellPlate1.Name = "btnWellPlate1";
            this.btnWellPlate1.SetParent = this.templateSelectPanel;
            this.btnWellPlate1.ShadowColor = System.Drawing.Color.Black;
            this.btnWellPlate1.ShadowThickness = 3;
            this.btnWellPlate1.Size = new System.Drawing.Size(52, 52);
            this.btnWellPlate1.TabIndex = 16;
            this.btnWellPlate1.TabStop = false;
            this.btnWellPlate1.TextColorDown = System.Drawing.Color.White;
            this.btnWellPlate1.TextColorUp = System.Drawing.Color.White;
            this.btnWellPlate1.TextDown = "Button On";
            this.btnWellPlate1.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnWellPlate1.TextOffsetX = 0;
            this.btnWellPlate1.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnWellPlate1, "A pre-defined scanning template. Use this template and change it to define your o" +
                    "wn.");
            this.btnWellPlate1.TransparentColor = System.Drawing.Color.Magenta;
            this.btnWellPlate1.Click += new System.EventHandler(this.OnWellPlateSelect);
            // 
            // templateSelectPanel
            // 
            this.templateSelectPanel.BackColor = System.Drawing.Color.Gray;
            this.templateSelectPanel.BorderColor = System.Drawing.Color.Black;
            this.templateSelectPanel.Controls.Add(this.btnWellPlate1);
            this.templateSelectPanel.Controls.Add(this.label29);
            this.templateSelectPanel.Controls.Add(this.label2);
            this.templateSelectPanel.Controls.Add(this.btnLabTEK1);
            this.templateSelectPanel.Controls.Add(this.label1);
            this.templateSelectPanel.CornerRadius = 5;
            this.templateSelectPanel.CornerRadiusLowerLeft = 11;
            this.templateSelectPanel.CornerRadiusLowerRight = 11;
            this.templateSelectPanel.CornerRadiusUpperLeft = 11;
            this.templateSelectPanel.CornerRadiusUpperRight = 11;
            this.templateSelectPanel.DrawIndividualCorners = false;
            this.templateSelectPanel.EnableShadow = true;
            this.templateSelectPanel.Location = new System.Drawing.Point(11, 9);
            this.templateSelectPanel.Name = "templateSelectPanel";
            this.templateSelectPanel.PanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.templateSelectPanel.PanelGradient = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.templateSelectPanel.PanelGradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(211)))), ((int)(((byte)(204)))));
            this.templateSelectPanel.ShadowColor = System.Drawing.Color.Black;
            this.templateSelectPanel.ShadowThickness = 3;
            this.templateSelectPanel.Size = new System.Drawing.Size(291, 206);
            this.templateSelectPanel.TabIndex = 1;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label29.Location = new System.Drawing.Point(9, 8);
            this.label29.Name = "label29";
            this.label29.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label29.Size = new System.Drawing.Size(113, 13);
            this.label29.TabIndex = 47;
            this.label29.Text = "Pre-defined Templates";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label2.Location = new System.Drawing.Point(72, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "------- LabTEK Template  -------";
            // 
            // btnLabTEK1
            // 
            this.btnLabTEK1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLabTEK1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLabTEK1.BackColor = System.Drawing.Color.Transparent;
            this.btnLabTEK1.BorderColorDown = System.Drawing.Color.White;
            this.btnLabTEK1.BorderColorUp = System.Drawing.Color.White;
            this.btnLabTEK1.ButtonColor = EvvaTra.Button.Button.BUTTON_COLOR.COLORED;
            this.btnLabTEK1.ButtonColorDown = System.Drawing.Color.Black;
            this.btnLabTEK1.ButtonColorUp = System.Drawing.Color.Black;
            this.btnLabTEK1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLabTEK1.ButtonGradientColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(54)))), ((int)(((byte)(43)))));
            this.btnLabTEK1.ButtonGradientColorUp = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.btnLabTEK1.ButtonImageOff = global::RenvaVel.Properties.Resources.LabTEK1;
            this.btnLabTEK1.ButtonImageOn = global::RenvaVel.Properties.Resources.LabTEK1;
            this.btnLabTEK1.ButtonOn = false;
            this.btnLabTEK1.ButtonShape = EvvaTra.Button.Button.BUTTON_SHAPE.HORIZONTAL;
            this.btnLabTEK1.ButtonToggleMode = true;
            this.btnLabTEK1.CornerRadius = 11;
            this.btnLabTEK1.CornerRadiusLowerRight = 3;
            this.btnLabTEK1.CornerRadiusUpperRight = 3;
            this.btnLabTEK1.DrawIndividualCorners = true;
            this.btnLabTEK1.EnableImage = true;
            this.btnLabTEK1.EnableShadow = true;
            this.btnLabTEK1.EnableText = false;
            this.btnLabTEK1.ImageCentered = true;
            this.btnLabTEK1.ImageOffsetX = -1;
            this.btnLabTEK1.Location = new System.Drawing.Point(118, 140);
            this.btnLabTEK1.Name = "btnLabTEK1";
            this.btnLabTEK1.SetParent = this.templateSelectPanel;
            this.btnLabTEK1.ShadowColor = System.Drawing.Color.Black;
            this.btnLabTEK1.ShadowThickness = 3;
            this.btnLabTEK1.Size = new System.Drawing.Size(52, 52);
            this.btnLabTEK1.TabIndex = 15;
            this.btnLabTEK1.TabStop = false;
            this.btnLabTEK1.TextColorDown = System.Drawing.Color.White;
            this.btnLabTEK1.TextColorUp = System.Drawing.Color.White;
            this.btnLabTEK1.TextDown = "Button On";
            this.btnLabTEK1.TextFont = new System.Drawing.Font("Arial", 10F);
            this.btnLabTEK1.TextOffsetX = 0;
            this.btnLabTEK1.TextUp = "Button Off";
            this.toolTip.SetToolTip(this.btnLabTEK1, "A pre-defined scanning template for LabTEK slides with 1 chamber");
            this.btnLabTEK1.TransparentColor = System.Drawing.Color.Magenta;
            this.btnLabTEK1.Click += new System.EventHandler(this.OnWellPlateSelect);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.label1.Location = new System.Drawing.Point(76, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "-------  Basic Template  -------";
            // 
            // numTimeRepeatM
            // 
            this.numTimeRepeatM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTimeRepeatM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTimeRepeatM.ForeColor = System.Drawing.Color.White;
            this.numTimeRepeatM.Location = new System.Drawing.Point(153, 64);
            this.numTimeRepeatM.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTimeRepeatM.Name = "numTimeRepeatM";
            this.numTimeRepeatM.Size = new System.Drawing.Size(53, 20);
            this.numTimeRepeatM.TabIndex = 14;
            this.numTimeRepeatM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTimeRepeatM, "The minutes the scan cycles shall repeat");
            this.numTimeRepeatM.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numTimeRepeatH
            // 
            this.numTimeRepeatH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.numTimeRepeatH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numTimeRepeatH.ForeColor = System.Drawing.Color.White;
            this.numTimeRepeatH.Location = new System.Drawing.Point(81, 64);
            this.numTimeRepeatH.Maximum = new decimal(new int[] {
            96,
            0,
            0,
            0});
            this.numTimeRepeatH.Name = "numTimeRepeatH";
            this.numTimeRepeatH.Size = new System.Drawing.Size(53, 20);
            this.numTimeRepeatH.TabIndex = 13;
            this.numTimeRepeatH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTimeRepeatH, "The hours the scan cycles shall repeat");
            this.numTimeRepeatH.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numTotalRunTimeM
            // 
            this.numTotalRunTimeM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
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
            this.numTotalRunTimeM.TabIndex = 11;
            this.numTotalRunTimeM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTotalRunTimeM, "The minutes of the whole run time of this experiment");
            this.numTotalRunTimeM.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numTotalRunTimeH
            // 
            this.numTotalRunTimeH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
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
            this.numTotalRunTimeH.TabIndex = 10;
            this.numTotalRunTimeH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTotalRunTimeH, "The hours of the whole run time of this experiment");
            this.numTotalRunTimeH.ValueChanged += new System.EventHandler(this.OnExperimentValueChanged);
            // 
            // numTimeRepeatS
            // 
            this.numTimeRepeatS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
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
            this.numTimeRepeatS.TabIndex = 15;
            this.numTimeRepeatS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numTimeRepeatS, "The seconds the scan cycles shall repeat");
            InitializeComponentPart2(); 

            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6(); 
        }

        #endregion
    }
}
