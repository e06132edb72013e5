using System.Drawing;
using System.Windows.Forms;
using EvvaTra.Button;

using EvvaTra.TabsControl;

namespace EvvaTra.GUILibrary.ScanningTemplate.Forms
{
    using Button = EvvaTra.Button.Button;

    public partial class frmAdditionalExperimentData
    {
        /// <summary>
        /// Initialize the GUI elements
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdditionalExperimentData));
            this.toolTip = new ToolTip(this.components);
            this.button5 = new Button();
            this.tabPage1 = new TabPage();
            this.label36 = new Label();
            this.btnCenterWellCircleMoveToCenter = new Button();
            this.btnCenterWellCircleMoveTo3 = new Button();
            this.btnCenterWellCircleMoveTo2 = new Button();
            this.btnCenterWellCircleMoveTo1 = new Button();
            this.lblCircleCalculatedRadius = new Label();
            this.label43 = new Label();
            this.lblCircleCalculatedCenter = new Label();
            this.lblCircleMeasuredPosition = new Label();
            this.label38 = new Label();
            this.label39 = new Label();
            this.btnCenterWellCircleSetStartPosition = new Button();
            this.label35 = new Label();
            this.btnCenterWellCircleCalculate = new Button();
            this.label34 = new Label();
            this.label33 = new Label();
            this.label32 = new Label();
            this.btnCenterWellCircleMeasPos3 = new Button();
            this.btnCenterWellCircleMeasPos2 = new Button();
            this.btnCenterWellCircleMeasPos1 = new Button();
            this.label31 = new Label();
            this.label24 = new Label();
            this.label25 = new Label();
            this.label26 = new Label();
            this.pictureBox4 = new PictureBox();
            this.button4 = new Button();
            this.tabPage2 = new TabPage();
            this.btnCenterWellRectangleMoveToCenter = new Button();
            this.lblRectangleCalculatedCenter = new Label();
            this.label37 = new Label();
            this.lblRectangleMeasuredPosition = new Label();
            this.label46 = new Label();
            this.label47 = new Label();
            this.label30 = new Label();
            this.label29 = new Label();
            this.label27 = new Label();
            this.label28 = new Label();
            this.btnCenterWellRectangleMoveTo2 = new Button();
            this.btnCenterWellRectangleMoveTo1 = new Button();
            this.btnCenterWellRectangleSetStartPosition = new Button();
            this.btnCenterWellRectangleCalculate = new Button();
            this.btnCenterWellRectangleMeasPos2 = new Button();
            this.btnCenterWellRectangleMeasPos1 = new Button();
            this.label21 = new Label();
            this.label22 = new Label();
            this.label23 = new Label();
            this.pictureBox3 = new PictureBox();
            this.chkUseR1AsRotOrigin = new CheckBox();
            this.btnCloseAngleFrm = new Button();
            this.tabPage6 = new TabPage();
            this.label15 = new Label();
            this.label14 = new Label();
            this.label13 = new Label();
            this.label12 = new Label();
            this.label11 = new Label();
            this.label10 = new Label();
            this.numRotationAngle = new NumericUpDown();
            this.btnSetRotationToMatrix = new Button();
            this.btnResetToZero = new Button();
            this.btnSetRefPoint2 = new Button();
            this.btnSetRefPoint1 = new Button();
            this.pictureBox1 = new PictureBox();
            this.lblCurrentShadingPosition = new Label();
            this.chkEnableShadingCorrection = new CheckBox();
            this.btnCloseShadingForm = new Button();
            this.tabShadingCorrection = new TabPage();
            this.label20 = new Label();
            this.label16 = new Label();
            this.btnMoveToShadingPosition = new Button();
            this.label17 = new Label();
            this.label18 = new Label();
            this.label19 = new Label();
            this.btnLearnShadingPosition = new Button();
            this.pictureBox2 = new PictureBox();
            this.numAdjustScanfieldOffsetDZ = new NumericUpDown();
            this.numAdjustScanfieldOffsetDX = new NumericUpDown();
            this.numAdjustScanfieldOffsetDY = new NumericUpDown();
            this.btnAdjustScanfieldOffsetSetOffsetPosition = new Button();
            this.tabScanfieldOffset = new TabPage();
            this.label55 = new Label();
            this.label54 = new Label();
            this.label52 = new Label();
            this.label53 = new Label();
            this.lblAdjustScanfieldOffsetOffsetPosition = new Label();
            this.label51 = new Label();
            this.lblAdjustScanfieldOffsetCurrentPosition = new Label();
            this.label49 = new Label();
            this.label45 = new Label();
            this.label44 = new Label();
            this.label40 = new Label();
            this.label41 = new Label();
            this.label42 = new Label();
            this.btnAdjustScanfieldOffsetReadOffsetPosition = new Button();
            this.btnAdjustScanfieldOffsetReadCurrentPosition = new Button();
            this.pictureBox5 = new PictureBox();
            this.btnAdjustPredictiveAFCalculate = new Button();
            this.tabPredictiveAF = new TabPage();
            this.lblAdjustPredictiveAFPosition3 = new Label();
            this.lblAdjustPredictiveAFPosition2 = new Label();
            this.btnAdjustPredictiveAFPosition3 = new Button();
            this.btnAdjustPredictiveAFPosition2 = new Button();
            this.lblAdjustPredictiveAFPosition1 = new Label();
            this.btnAdjustPredictiveAFPosition1 = new Button();
            this.label63 = new Label();
            this.label61 = new Label();
            this.label60 = new Label();
            this.label48 = new Label();
            this.label50 = new Label();
            this.label57 = new Label();
            this.label58 = new Label();
            this.label59 = new Label();
            this.pictureBox6 = new PictureBox();
            this.tabsControlApplication = new TabsControl.TabsControl();
            this.tabAdditionalExperimentInfos = new TabPage();
            this.tabsControl2 = new TabsControl.TabsControl();
            this.tabPage3 = new TabPage();
            this.btbCreateExperimentID = new Button();
            this.txtBarcodeOrExperimentID = new TextBox();
            this.txtDescription = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.tabPage4 = new TabPage();
            this.lblInputError = new Label();
            this.txtTransfDescription = new TextBox();
            this.mskTransfTime = new MaskedTextBox();
            this.chkAddTransfDateTime = new CheckBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.monthCalendarTransfDate = new MonthCalendar();
            this.tabPage5 = new TabPage();
            this.txtSpotterDescription = new TextBox();
            this.label9 = new Label();
            this.chkAddSpotterData = new CheckBox();
            this.label7 = new Label();
            this.label8 = new Label();
            this.monthCalendarSpottingDate = new MonthCalendar();
            this.tabCenterWellShape = new TabPage();
            this.tabsControl1 = new TabsControl.TabsControl();
            this.tabRotationAlignment = new TabPage();
            this.tabsControl3 = new TabsControl.TabsControl();
            this.tabMultiExperiments = new TabPage();
            this.tabsControl4 = new TabsControl.TabsControl();
            this.tabPage9 = new TabPage();
            this.tabPage10 = new TabPage();
            this.tabPage8 = new TabPage();
            this.tabsControl5 = new TabsControl.TabsControl();
            this.tabPage11 = new TabPage();
            this.tabPage12 = new TabPage();
            this.btnClose = new EvvaTra.Button.Button();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRotationAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabShadingCorrection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAdjustScanfieldOffsetDZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAdjustScanfieldOffsetDX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAdjustScanfieldOffsetDY)).BeginInit();
            this.tabScanfieldOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.tabPredictiveAF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.tabsControlApplication.SuspendLayout();
            this.tabAdditionalExperimentInfos.SuspendLayout();
            this.tabsControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabCenterWellShape.SuspendLayout();
            this.tabsControl1.SuspendLayout();
            this.tabRotationAlignment.SuspendLayout();
            this.tabsControl3.SuspendLayout();
            this.tabMultiExperiments.SuspendLayout();
            this.tabsControl4.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabsControl5.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 8000;
            this.toolTip.BackColor = Color.FromArgb(255, 224, 192);
            this.toolTip.InitialDelay = 500;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ShowAlways = true;
            this.toolTip.ToolTipIcon = ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "MatrixScreener User Information";
            // 
            // button5
            // 
            this.button5.AutoScrollMargin = new Size(0, 0);
            this.button5.AutoScrollMinSize = new Size(0, 0);
            this.button5.BackColor = Color.Transparent;
            this.button5.BorderColorDown = Color.White;
            this.button5.BorderColorUp = Color.White;
            this.button5.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.button5.ButtonColorDown = Color.Black;
            this.button5.ButtonColorUp = Color.Black;
            this.button5.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.button5.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.button5.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.button5.ButtonImageOff = null;
            this.button5.ButtonImageOn = null;
            this.button5.ButtonOn = false;
            this.button5.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.button5.ButtonToggleMode = false;
            this.button5.CornerRadius = 9;
            this.button5.CornerRadiusLowerLeft = 11;
            this.button5.CornerRadiusLowerRight = 11;
            this.button5.CornerRadiusUpperLeft = 11;
            this.button5.CornerRadiusUpperRight = 11;
            this.button5.DrawIndividualCorners = false;
            this.button5.EnableImage = true;
            this.button5.EnableShadow = true;
            this.button5.EnableText = true;
            this.button5.ImageCentered = false;
            this.button5.ImageOffsetX = 60;
            this.button5.Location = new Point(464, 404);
            this.button5.Name = "button5";
            this.button5.SetParent = tabPage1;
            this.button5.ShadowColor = Color.Black;
            this.button5.ShadowThickness = 3;
            this.button5.Size = new System.Drawing.Size(94, 36);
            this.button5.TabIndex = 8;
            this.button5.TextColorDown = Color.White;
            this.button5.TextColorUp = Color.White;
            this.button5.TextDown = "Close";
            this.button5.TextFont = new Font("Arial", 10F);
            this.button5.TextOffsetX = 0;
            this.button5.TextUp = "Close";
            this.toolTip.SetToolTip(this.button5, "Close this dialog");
            this.button5.TransparentColor = Color.Maroon;
            this.button5.Click += new System.EventHandler(this.OnBtnCloseAngleFrm);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = Color.DimGray;
            this.tabPage1.Controls.Add(this.label36);
            this.tabPage1.Controls.Add(this.btnCenterWellCircleMoveToCenter);
            this.tabPage1.Controls.Add(this.btnCenterWellCircleMoveTo3);
            this.tabPage1.Controls.Add(this.btnCenterWellCircleMoveTo2);
            this.tabPage1.Controls.Add(this.btnCenterWellCircleMoveTo1);
            this.tabPage1.Controls.Add(this.lblCircleCalculatedRadius);
            this.tabPage1.Controls.Add(this.label43);
            this.tabPage1.Controls.Add(this.lblCircleCalculatedCenter);
            this.tabPage1.Controls.Add(this.lblCircleMeasuredPosition);
            this.tabPage1.Controls.Add(this.label38);
            this.tabPage1.Controls.Add(this.label39);
            this.tabPage1.Controls.Add(this.btnCenterWellCircleSetStartPosition);
            this.tabPage1.Controls.Add(this.label35);
            this.tabPage1.Controls.Add(this.btnCenterWellCircleCalculate);
            this.tabPage1.Controls.Add(this.label34);
            this.tabPage1.Controls.Add(this.label33);
            this.tabPage1.Controls.Add(this.label32);
            this.tabPage1.Controls.Add(this.btnCenterWellCircleMeasPos3);
            this.tabPage1.Controls.Add(this.btnCenterWellCircleMeasPos2);
            this.tabPage1.Controls.Add(this.btnCenterWellCircleMeasPos1);
            this.tabPage1.Controls.Add(this.label31);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.label26);
            this.tabPage1.Controls.Add(this.pictureBox4);
            this.tabPage1.Controls.Add(this.button5);
            this.tabPage1.Location = new Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3, 3, 3, 3);
            this.tabPage1.Size = new System.Drawing.Size(564, 442);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Circle shaped wells";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.BackColor = Color.Transparent;
            this.label36.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = Color.Silver;
            this.label36.Location = new Point(32, 410);
            this.label36.Name = "label36";
            this.label36.Size = new Size(105, 16);
            this.label36.TabIndex = 39;
            this.label36.Text = "Move stage to ...";
            // 
            // btnCenterWellCircleMoveToCenter
            // 
            this.btnCenterWellCircleMoveToCenter.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCenterWellCircleMoveToCenter.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCenterWellCircleMoveToCenter.BackColor = Color.Transparent;
            this.btnCenterWellCircleMoveToCenter.BorderColorDown = Color.White;
            this.btnCenterWellCircleMoveToCenter.BorderColorUp = Color.White;
            this.btnCenterWellCircleMoveToCenter.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnCenterWellCircleMoveToCenter.ButtonColorDown = Color.Black;
            this.btnCenterWellCircleMoveToCenter.ButtonColorUp = Color.Black;
            this.btnCenterWellCircleMoveToCenter.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCenterWellCircleMoveToCenter.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnCenterWellCircleMoveToCenter.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnCenterWellCircleMoveToCenter.ButtonImageOff = Properties.Resources.ShadingCorrectionBtn1;
            this.btnCenterWellCircleMoveToCenter.ButtonImageOn = Properties.Resources.ShadingCorrectionBtn1;
            this.btnCenterWellCircleMoveToCenter.ButtonOn = false;
            this.btnCenterWellCircleMoveToCenter.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnCenterWellCircleMoveToCenter.ButtonToggleMode = false;
            this.btnCenterWellCircleMoveToCenter.CornerRadius = 9;
            this.btnCenterWellCircleMoveToCenter.CornerRadiusLowerLeft = 11;
            this.btnCenterWellCircleMoveToCenter.CornerRadiusLowerRight = 11;
            this.btnCenterWellCircleMoveToCenter.CornerRadiusUpperLeft = 11;
            this.btnCenterWellCircleMoveToCenter.CornerRadiusUpperRight = 11;
            this.btnCenterWellCircleMoveToCenter.DrawIndividualCorners = false;
            this.btnCenterWellCircleMoveToCenter.EnableImage = true;
            this.btnCenterWellCircleMoveToCenter.EnableShadow = true;
            this.btnCenterWellCircleMoveToCenter.EnableText = false;
            this.btnCenterWellCircleMoveToCenter.ImageCentered = false;
            this.btnCenterWellCircleMoveToCenter.ImageOffsetX = 8;
            this.btnCenterWellCircleMoveToCenter.Location = new Point(275, 402);
            this.btnCenterWellCircleMoveToCenter.Name = "btnCenterWellCircleMoveToCenter";
            this.btnCenterWellCircleMoveToCenter.SetParent = tabPage1;
            this.btnCenterWellCircleMoveToCenter.ShadowColor = Color.Black;
            this.btnCenterWellCircleMoveToCenter.ShadowThickness = 3;
            this.btnCenterWellCircleMoveToCenter.Size = new System.Drawing.Size(40, 36);
            this.btnCenterWellCircleMoveToCenter.TabIndex = 7;
            this.btnCenterWellCircleMoveToCenter.TextColorDown = Color.White;
            this.btnCenterWellCircleMoveToCenter.TextColorUp = Color.White;
            this.btnCenterWellCircleMoveToCenter.TextDown = "3";
            this.btnCenterWellCircleMoveToCenter.TextFont = new Font("Arial", 10F);
            this.btnCenterWellCircleMoveToCenter.TextOffsetX = 0;
            this.btnCenterWellCircleMoveToCenter.TextUp = "3";
            this.toolTip.SetToolTip(this.btnCenterWellCircleMoveToCenter, "Move to the calculated center");
            this.btnCenterWellCircleMoveToCenter.TransparentColor = Color.Magenta;
            // 
            // btnCenterWellCircleMoveTo3
            // 
            this.btnCenterWellCircleMoveTo3.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCenterWellCircleMoveTo3.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCenterWellCircleMoveTo3.BackColor = Color.Transparent;
            this.btnCenterWellCircleMoveTo3.BorderColorDown = Color.White;
            this.btnCenterWellCircleMoveTo3.BorderColorUp = Color.White;
            this.btnCenterWellCircleMoveTo3.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnCenterWellCircleMoveTo3.ButtonColorDown = Color.Black;
            this.btnCenterWellCircleMoveTo3.ButtonColorUp = Color.Black;
            this.btnCenterWellCircleMoveTo3.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCenterWellCircleMoveTo3.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnCenterWellCircleMoveTo3.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnCenterWellCircleMoveTo3.ButtonImageOff = Properties.Resources.CirclePt1;
            this.btnCenterWellCircleMoveTo3.ButtonImageOn = Properties.Resources.CirclePt1;
            this.btnCenterWellCircleMoveTo3.ButtonOn = false;
            this.btnCenterWellCircleMoveTo3.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnCenterWellCircleMoveTo3.ButtonToggleMode = false;
            this.btnCenterWellCircleMoveTo3.CornerRadius = 9;
            this.btnCenterWellCircleMoveTo3.CornerRadiusLowerLeft = 11;
            this.btnCenterWellCircleMoveTo3.CornerRadiusLowerRight = 11;
            this.btnCenterWellCircleMoveTo3.CornerRadiusUpperLeft = 11;
            this.btnCenterWellCircleMoveTo3.CornerRadiusUpperRight = 11;
            this.btnCenterWellCircleMoveTo3.DrawIndividualCorners = false;
            this.btnCenterWellCircleMoveTo3.EnableImage = false;
            this.btnCenterWellCircleMoveTo3.EnableShadow = true;
            this.btnCenterWellCircleMoveTo3.EnableText = true;
            this.btnCenterWellCircleMoveTo3.ImageCentered = false;
            this.btnCenterWellCircleMoveTo3.ImageOffsetX = 13;
            this.btnCenterWellCircleMoveTo3.Location = new Point(231, 402);
            this.btnCenterWellCircleMoveTo3.Name = "btnCenterWellCircleMoveTo3";
            this.btnCenterWellCircleMoveTo3.SetParent = tabPage1;
            this.btnCenterWellCircleMoveTo3.ShadowColor = Color.Black;
            this.btnCenterWellCircleMoveTo3.ShadowThickness = 3;
            this.btnCenterWellCircleMoveTo3.Size = new System.Drawing.Size(40, 36);
            this.btnCenterWellCircleMoveTo3.TabIndex = 7;
            this.btnCenterWellCircleMoveTo3.TextColorDown = Color.White;
            this.btnCenterWellCircleMoveTo3.TextColorUp = Color.White;
            this.btnCenterWellCircleMoveTo3.TextDown = "3";
            this.btnCenterWellCircleMoveTo3.TextFont = new Font("Arial", 10F);
            this.btnCenterWellCircleMoveTo3.TextOffsetX = 0;
            this.btnCenterWellCircleMoveTo3.TextUp = "3";
            this.toolTip.SetToolTip(this.btnCenterWellCircleMoveTo3, "Move to the third measure point");
            this.btnCenterWellCircleMoveTo3.TransparentColor = Color.Magenta;
            // 
            // btnCenterWellCircleMoveTo2
            // 
            this.btnCenterWellCircleMoveTo2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCenterWellCircleMoveTo2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCenterWellCircleMoveTo2.BackColor = Color.Transparent;
            this.btnCenterWellCircleMoveTo2.BorderColorDown = Color.White;
            this.btnCenterWellCircleMoveTo2.BorderColorUp = Color.White;
            this.btnCenterWellCircleMoveTo2.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnCenterWellCircleMoveTo2.ButtonColorDown = Color.Black;
            this.btnCenterWellCircleMoveTo2.ButtonColorUp = Color.Black;
            this.btnCenterWellCircleMoveTo2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCenterWellCircleMoveTo2.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnCenterWellCircleMoveTo2.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnCenterWellCircleMoveTo2.ButtonImageOff = Properties.Resources.CirclePt1;
            this.btnCenterWellCircleMoveTo2.ButtonImageOn = Properties.Resources.CirclePt1;
            this.btnCenterWellCircleMoveTo2.ButtonOn = false;
            this.btnCenterWellCircleMoveTo2.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnCenterWellCircleMoveTo2.ButtonToggleMode = false;
            this.btnCenterWellCircleMoveTo2.CornerRadius = 9;
            this.btnCenterWellCircleMoveTo2.CornerRadiusLowerLeft = 11;
            this.btnCenterWellCircleMoveTo2.CornerRadiusLowerRight = 11;
            this.btnCenterWellCircleMoveTo2.CornerRadiusUpperLeft = 11;
            this.btnCenterWellCircleMoveTo2.CornerRadiusUpperRight = 11;
            this.btnCenterWellCircleMoveTo2.DrawIndividualCorners = false;
            this.btnCenterWellCircleMoveTo2.EnableImage = false;
            this.btnCenterWellCircleMoveTo2.EnableShadow = true;
            this.btnCenterWellCircleMoveTo2.EnableText = true;
            this.btnCenterWellCircleMoveTo2.ImageCentered = false;
            this.btnCenterWellCircleMoveTo2.ImageOffsetX = 13;
            this.btnCenterWellCircleMoveTo2.Location = new Point(187, 402);
            this.btnCenterWellCircleMoveTo2.Name = "btnCenterWellCircleMoveTo2";
            this.btnCenterWellCircleMoveTo2.SetParent = tabPage1;
            this.btnCenterWellCircleMoveTo2.ShadowColor = Color.Black;
            this.btnCenterWellCircleMoveTo2.ShadowThickness = 3;
            this.btnCenterWellCircleMoveTo2.Size = new System.Drawing.Size(40, 36);
            this.btnCenterWellCircleMoveTo2.TabIndex = 7;
            this.btnCenterWellCircleMoveTo2.TextColorDown = Color.White;
            this.btnCenterWellCircleMoveTo2.TextColorUp = Color.White;
            this.btnCenterWellCircleMoveTo2.TextDown = "2";
            this.btnCenterWellCircleMoveTo2.TextFont = new Font("Arial", 10F);
            this.btnCenterWellCircleMoveTo2.TextOffsetX = 0;
            this.btnCenterWellCircleMoveTo2.TextUp = "2";
            this.toolTip.SetToolTip(this.btnCenterWellCircleMoveTo2, "Move to the second measure point");
            this.btnCenterWellCircleMoveTo2.TransparentColor = Color.Magenta;
            // 
            // btnCenterWellCircleMoveTo1
            // 
            this.btnCenterWellCircleMoveTo1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCenterWellCircleMoveTo1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCenterWellCircleMoveTo1.BackColor = Color.Transparent;
            this.btnCenterWellCircleMoveTo1.BorderColorDown = Color.White;
            this.btnCenterWellCircleMoveTo1.BorderColorUp = Color.White;
            this.btnCenterWellCircleMoveTo1.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnCenterWellCircleMoveTo1.ButtonColorDown = Color.Black;
            this.btnCenterWellCircleMoveTo1.ButtonColorUp = Color.Black;
            this.btnCenterWellCircleMoveTo1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCenterWellCircleMoveTo1.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnCenterWellCircleMoveTo1.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnCenterWellCircleMoveTo1.ButtonImageOff = Properties.Resources.CirclePt1;
            this.btnCenterWellCircleMoveTo1.ButtonImageOn = Properties.Resources.CirclePt1;
            this.btnCenterWellCircleMoveTo1.ButtonOn = false;
            this.btnCenterWellCircleMoveTo1.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnCenterWellCircleMoveTo1.ButtonToggleMode = false;
            this.btnCenterWellCircleMoveTo1.CornerRadius = 9;
            this.btnCenterWellCircleMoveTo1.CornerRadiusLowerLeft = 11;
            this.btnCenterWellCircleMoveTo1.CornerRadiusLowerRight = 11;
            this.btnCenterWellCircleMoveTo1.CornerRadiusUpperLeft = 11;
            this.btnCenterWellCircleMoveTo1.CornerRadiusUpperRight = 11;
            this.btnCenterWellCircleMoveTo1.DrawIndividualCorners = false;
            this.btnCenterWellCircleMoveTo1.EnableImage = false;
            this.btnCenterWellCircleMoveTo1.EnableShadow = true;
            this.btnCenterWellCircleMoveTo1.EnableText = true;
            this.btnCenterWellCircleMoveTo1.ImageCentered = false;
            this.btnCenterWellCircleMoveTo1.ImageOffsetX = 13;
            this.btnCenterWellCircleMoveTo1.Location = new Point(143, 402);
            this.btnCenterWellCircleMoveTo1.Name = "btnCenterWellCircleMoveTo1";
            this.btnCenterWellCircleMoveTo1.SetParent = tabPage1;
            this.btnCenterWellCircleMoveTo1.ShadowColor = Color.Black;
            this.btnCenterWellCircleMoveTo1.ShadowThickness = 3;
            this.btnCenterWellCircleMoveTo1.Size = new System.Drawing.Size(40, 36);
            this.btnCenterWellCircleMoveTo1.TabIndex = 7;
            this.btnCenterWellCircleMoveTo1.TextColorDown = Color.White;
            this.btnCenterWellCircleMoveTo1.TextColorUp = Color.White;
            this.btnCenterWellCircleMoveTo1.TextDown = "1";
            this.btnCenterWellCircleMoveTo1.TextFont = new Font("Arial", 10F);
            this.btnCenterWellCircleMoveTo1.TextOffsetX = 0;
            this.btnCenterWellCircleMoveTo1.TextUp = "1";
            this.toolTip.SetToolTip(this.btnCenterWellCircleMoveTo1, "Move to the first measure point");
            this.btnCenterWellCircleMoveTo1.TransparentColor = Color.Magenta;
            // 
            // lblCircleCalculatedRadius
            // 
            this.lblCircleCalculatedRadius.AutoSize = true;
            this.lblCircleCalculatedRadius.BackColor = Color.Transparent;
            this.lblCircleCalculatedRadius.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCircleCalculatedRadius.ForeColor = Color.Silver;
            this.lblCircleCalculatedRadius.Location = new Point(332, 360);
            this.lblCircleCalculatedRadius.Name = "lblCircleCalculatedRadius";
            this.lblCircleCalculatedRadius.Size = new System.Drawing.Size(63, 16);
            this.lblCircleCalculatedRadius.TabIndex = 38;
            this.lblCircleCalculatedRadius.Text = "r = 0.0 µm";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = Color.Transparent;
            this.label43.Font = new Font("Microsoft Sans Serif", 9.75F, ((FontStyle)((FontStyle.Bold | FontStyle.Underline))), GraphicsUnit.Point, ((byte)(0)));
            this.label43.ForeColor = Color.Silver;
            this.label43.Location = new Point(332, 338);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(61, 16);
            this.label43.TabIndex = 37;
            this.label43.Text = "Radius:";
            // 
            // lblCircleCalculatedCenter
            // 
            this.lblCircleCalculatedCenter.AutoSize = true;
            this.lblCircleCalculatedCenter.BackColor = Color.Transparent;
            this.lblCircleCalculatedCenter.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCircleCalculatedCenter.ForeColor = Color.Silver;
            this.lblCircleCalculatedCenter.Location = new Point(332, 306);
            this.lblCircleCalculatedCenter.Name = "lblCircleCalculatedCenter";
            this.lblCircleCalculatedCenter.Size = new System.Drawing.Size(120, 16);
            this.lblCircleCalculatedCenter.TabIndex = 36;
            this.lblCircleCalculatedCenter.Text = "[ x, y] = [0.0, 0.0] µm";
            // 
            // lblCircleMeasuredPosition
            // 
            this.lblCircleMeasuredPosition.AutoSize = true;
            this.lblCircleMeasuredPosition.BackColor = Color.Transparent;
            this.lblCircleMeasuredPosition.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCircleMeasuredPosition.ForeColor = Color.Silver;
            this.lblCircleMeasuredPosition.Location = new Point(332, 252);
            this.lblCircleMeasuredPosition.Name = "lblCircleMeasuredPosition";
            this.lblCircleMeasuredPosition.Size = new System.Drawing.Size(142, 16);
            this.lblCircleMeasuredPosition.TabIndex = 35;
            this.lblCircleMeasuredPosition.Text = "[ i, x, y] = [1, 0.0, 0.0] µm";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.BackColor = Color.Transparent;
            this.label38.Font = new Font("Microsoft Sans Serif", 9.75F, ((FontStyle)((FontStyle.Bold | FontStyle.Underline))), GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = Color.Silver;
            this.label38.Location = new Point(332, 284);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(57, 16);
            this.label38.TabIndex = 34;
            this.label38.Text = "Center:";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.BackColor = Color.Transparent;
            this.label39.Font = new Font("Microsoft Sans Serif", 9.75F, ((FontStyle)((FontStyle.Bold | FontStyle.Underline))), GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = Color.Silver;
            this.label39.Location = new Point(332, 230);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(166, 16);
            this.label39.TabIndex = 33;
            this.label39.Text = "Current Stage Position:";
            // 
            // btnCenterWellCircleSetStartPosition
            // 
            this.btnCenterWellCircleSetStartPosition.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCenterWellCircleSetStartPosition.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCenterWellCircleSetStartPosition.BackColor = Color.Transparent;
            this.btnCenterWellCircleSetStartPosition.BorderColorDown = Color.White;
            this.btnCenterWellCircleSetStartPosition.BorderColorUp = Color.White;
            this.btnCenterWellCircleSetStartPosition.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnCenterWellCircleSetStartPosition.ButtonColorDown = Color.Black;
            this.btnCenterWellCircleSetStartPosition.ButtonColorUp = Color.Black;
            this.btnCenterWellCircleSetStartPosition.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCenterWellCircleSetStartPosition.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnCenterWellCircleSetStartPosition.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnCenterWellCircleSetStartPosition.ButtonImageOff = Properties.Resources.StartPosForCircles;
            this.btnCenterWellCircleSetStartPosition.ButtonImageOn = Properties.Resources.StartPosForCircles;
            this.btnCenterWellCircleSetStartPosition.ButtonOn = false;
            this.btnCenterWellCircleSetStartPosition.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnCenterWellCircleSetStartPosition.ButtonToggleMode = false;
            this.btnCenterWellCircleSetStartPosition.CornerRadius = 9;
            this.btnCenterWellCircleSetStartPosition.CornerRadiusLowerLeft = 11;
            this.btnCenterWellCircleSetStartPosition.CornerRadiusLowerRight = 11;
            this.btnCenterWellCircleSetStartPosition.CornerRadiusUpperLeft = 11;
            this.btnCenterWellCircleSetStartPosition.CornerRadiusUpperRight = 11;
            this.btnCenterWellCircleSetStartPosition.DrawIndividualCorners = false;
            this.btnCenterWellCircleSetStartPosition.EnableImage = true;
            this.btnCenterWellCircleSetStartPosition.EnableShadow = true;
            this.btnCenterWellCircleSetStartPosition.EnableText = true;
            this.btnCenterWellCircleSetStartPosition.ImageCentered = false;
            this.btnCenterWellCircleSetStartPosition.ImageOffsetX = 13;
            this.btnCenterWellCircleSetStartPosition.Location = new Point(7, 335);
            this.btnCenterWellCircleSetStartPosition.Name = "btnCenterWellCircleSetStartPosition";
            this.btnCenterWellCircleSetStartPosition.SetParent = tabPage1;
            this.btnCenterWellCircleSetStartPosition.ShadowColor = Color.Black;
            this.btnCenterWellCircleSetStartPosition.ShadowThickness = 3;
            this.btnCenterWellCircleSetStartPosition.Size = new System.Drawing.Size(308, 36);
            this.btnCenterWellCircleSetStartPosition.TabIndex = 7;
            this.btnCenterWellCircleSetStartPosition.TextColorDown = Color.White;
            this.btnCenterWellCircleSetStartPosition.TextColorUp = Color.White;
            this.btnCenterWellCircleSetStartPosition.TextDown = "Set the center to be the start well position";
            this.btnCenterWellCircleSetStartPosition.TextFont = new Font("Arial", 10F);
            this.btnCenterWellCircleSetStartPosition.TextOffsetX = 15;
            this.btnCenterWellCircleSetStartPosition.TextUp = "Set the center to be the start well position";
            this.toolTip.SetToolTip(this.btnCenterWellCircleSetStartPosition, "Now the center position measured will used as the startposition of the matrix gr" +
                    "id.");
            this.btnCenterWellCircleSetStartPosition.TransparentColor = Color.Magenta;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = Color.Transparent;
            this.label35.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label35.ForeColor = Color.Silver;
            this.label35.Location = new Point(8, 314);
            this.label35.Name = "label35";
            this.label35.Size = new Size(217, 16);
            this.label35.TabIndex = 31;
            this.label35.Text = "3.) Set the start position of the matrix";
            // 
            // btnCenterWellCircleCalculate
            // 
            this.btnCenterWellCircleCalculate.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCenterWellCircleCalculate.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCenterWellCircleCalculate.BackColor = Color.Transparent;
            this.btnCenterWellCircleCalculate.BorderColorDown = Color.White;
            this.btnCenterWellCircleCalculate.BorderColorUp = Color.White;
            this.btnCenterWellCircleCalculate.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnCenterWellCircleCalculate.ButtonColorDown = Color.Black;
            this.btnCenterWellCircleCalculate.ButtonColorUp = Color.Black;
            this.btnCenterWellCircleCalculate.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCenterWellCircleCalculate.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnCenterWellCircleCalculate.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnCenterWellCircleCalculate.ButtonImageOff = Properties.Resources.Calculator;
            this.btnCenterWellCircleCalculate.ButtonImageOn = Properties.Resources.Calculator;
            this.btnCenterWellCircleCalculate.ButtonOn = false;
            this.btnCenterWellCircleCalculate.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnCenterWellCircleCalculate.ButtonToggleMode = false;
            this.btnCenterWellCircleCalculate.CornerRadius = 9;
            this.btnCenterWellCircleCalculate.CornerRadiusLowerLeft = 11;
            this.btnCenterWellCircleCalculate.CornerRadiusLowerRight = 11;
            this.btnCenterWellCircleCalculate.CornerRadiusUpperLeft = 11;
            this.btnCenterWellCircleCalculate.CornerRadiusUpperRight = 11;
            this.btnCenterWellCircleCalculate.DrawIndividualCorners = false;
            this.btnCenterWellCircleCalculate.EnableImage = true;
            this.btnCenterWellCircleCalculate.EnableShadow = true;
            this.btnCenterWellCircleCalculate.EnableText = true;
            this.btnCenterWellCircleCalculate.ImageCentered = false;
            this.btnCenterWellCircleCalculate.ImageOffsetX = 13;
            this.btnCenterWellCircleCalculate.Location = new Point(7, 252);
            this.btnCenterWellCircleCalculate.Name = "btnCenterWellCircleCalculate";
            this.btnCenterWellCircleCalculate.SetParent = tabPage1;
            this.btnCenterWellCircleCalculate.ShadowColor = Color.Black;
            this.btnCenterWellCircleCalculate.ShadowThickness = 3;
            this.btnCenterWellCircleCalculate.Size = new System.Drawing.Size(308, 36);
            this.btnCenterWellCircleCalculate.TabIndex = 7;
            this.btnCenterWellCircleCalculate.TextColorDown = Color.White;
            this.btnCenterWellCircleCalculate.TextColorUp = Color.White;
            this.btnCenterWellCircleCalculate.TextDown = "Calculate the center position of the well";
            this.btnCenterWellCircleCalculate.TextFont = new Font("Arial", 10F);
            this.btnCenterWellCircleCalculate.TextOffsetX = 15;
            this.btnCenterWellCircleCalculate.TextUp = "Calculate the center position of the well";
            this.toolTip.SetToolTip(this.btnCenterWellCircleCalculate, "This will calculate both, the center of the circle you have selected with your 3" +
                    " measurement point and the radius of the well.");
            this.btnCenterWellCircleCalculate.TransparentColor = Color.Magenta;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.BackColor = Color.Transparent;
            this.label34.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = Color.Silver;
            this.label34.Location = new Point(8, 230);
            this.label34.Name = "label34";
            this.label34.Size = new Size(288, 16);
            this.label34.TabIndex = 30;
            this.label34.Text = "2.) Calculate the exact position of the well center";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = Color.Transparent;
            this.label33.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = Color.Silver;
            this.label33.Location = new Point(193, 107);
            this.label33.Name = "label33";
            this.label33.Size = new Size(194, 16);
            this.label33.TabIndex = 29;
            this.label33.Text = "upper, left well of your wellplate!";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = Color.Transparent;
            this.label32.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = Color.Silver;
            this.label32.Location = new Point(193, 87);
            this.label32.Name = "label32";
            this.label32.Size = new Size(370, 16);
            this.label32.TabIndex = 28;
            this.label32.Text = "Please measure that the 3 points are at the position of the first,";
            // 
            // btnCenterWellCircleMeasPos3
            // 
            this.btnCenterWellCircleMeasPos3.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCenterWellCircleMeasPos3.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCenterWellCircleMeasPos3.BackColor = Color.Transparent;
            this.btnCenterWellCircleMeasPos3.BorderColorDown = Color.White;
            this.btnCenterWellCircleMeasPos3.BorderColorUp = Color.White;
            this.btnCenterWellCircleMeasPos3.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnCenterWellCircleMeasPos3.ButtonColorDown = Color.Black;
            this.btnCenterWellCircleMeasPos3.ButtonColorUp = Color.Black;
            this.btnCenterWellCircleMeasPos3.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCenterWellCircleMeasPos3.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnCenterWellCircleMeasPos3.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnCenterWellCircleMeasPos3.ButtonImageOff = Properties.Resources.CirclePt3;
            this.btnCenterWellCircleMeasPos3.ButtonImageOn = Properties.Resources.CirclePt3;
            this.btnCenterWellCircleMeasPos3.ButtonOn = false;
            this.btnCenterWellCircleMeasPos3.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnCenterWellCircleMeasPos3.ButtonToggleMode = false;
            this.btnCenterWellCircleMeasPos3.CornerRadius = 9;
            this.btnCenterWellCircleMeasPos3.CornerRadiusLowerLeft = 11;
            this.btnCenterWellCircleMeasPos3.CornerRadiusLowerRight = 11;
            this.btnCenterWellCircleMeasPos3.CornerRadiusUpperLeft = 11;
            this.btnCenterWellCircleMeasPos3.CornerRadiusUpperRight = 11;
            this.btnCenterWellCircleMeasPos3.DrawIndividualCorners = false;
            this.btnCenterWellCircleMeasPos3.EnableImage = true;
            this.btnCenterWellCircleMeasPos3.EnableShadow = true;
            this.btnCenterWellCircleMeasPos3.EnableText = true;
            this.btnCenterWellCircleMeasPos3.ImageCentered = false;
            this.btnCenterWellCircleMeasPos3.ImageOffsetX = 13;
            this.btnCenterWellCircleMeasPos3.Location = new Point(383, 172);
            this.btnCenterWellCircleMeasPos3.Name = "btnCenterWellCircleMeasPos3";
            this.btnCenterWellCircleMeasPos3.SetParent = tabPage1;
            this.btnCenterWellCircleMeasPos3.ShadowColor = Color.Black;
            this.btnCenterWellCircleMeasPos3.ShadowThickness = 3;
            this.btnCenterWellCircleMeasPos3.Size = new System.Drawing.Size(166, 36);
            this.btnCenterWellCircleMeasPos3.TabIndex = 7;
            this.btnCenterWellCircleMeasPos3.TextColorDown = Color.White;
            this.btnCenterWellCircleMeasPos3.TextColorUp = Color.White;
            this.btnCenterWellCircleMeasPos3.TextDown = "Third position";
            this.btnCenterWellCircleMeasPos3.TextFont = new Font("Arial", 10F);
            this.btnCenterWellCircleMeasPos3.TextOffsetX = 15;
            this.btnCenterWellCircleMeasPos3.TextUp = "Third position";
            this.toolTip.SetToolTip(this.btnCenterWellCircleMeasPos3, "This is the third stage position to be measured. This position must be on the wel" +
                    "l shape of the first, upper, left well of your wellplate!");
            this.btnCenterWellCircleMeasPos3.TransparentColor = Color.Magenta;
            // 
            // btnCenterWellCircleMeasPos2
            // 
            this.btnCenterWellCircleMeasPos2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCenterWellCircleMeasPos2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCenterWellCircleMeasPos2.BackColor = Color.Transparent;
            this.btnCenterWellCircleMeasPos2.BorderColorDown = Color.White;
            this.btnCenterWellCircleMeasPos2.BorderColorUp = Color.White;
            this.btnCenterWellCircleMeasPos2.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnCenterWellCircleMeasPos2.ButtonColorDown = Color.Black;
            this.btnCenterWellCircleMeasPos2.ButtonColorUp = Color.Black;
            this.btnCenterWellCircleMeasPos2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCenterWellCircleMeasPos2.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnCenterWellCircleMeasPos2.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnCenterWellCircleMeasPos2.ButtonImageOff = Properties.Resources.CirclePt2;
            this.btnCenterWellCircleMeasPos2.ButtonImageOn = Properties.Resources.CirclePt2;
            this.btnCenterWellCircleMeasPos2.ButtonOn = false;
            this.btnCenterWellCircleMeasPos2.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnCenterWellCircleMeasPos2.ButtonToggleMode = false;
            this.btnCenterWellCircleMeasPos2.CornerRadius = 9;
            this.btnCenterWellCircleMeasPos2.CornerRadiusLowerLeft = 11;
            this.btnCenterWellCircleMeasPos2.CornerRadiusLowerRight = 11;
            this.btnCenterWellCircleMeasPos2.CornerRadiusUpperLeft = 11;
            this.btnCenterWellCircleMeasPos2.CornerRadiusUpperRight = 11;
            this.btnCenterWellCircleMeasPos2.DrawIndividualCorners = false;
            this.btnCenterWellCircleMeasPos2.EnableImage = true;
            this.btnCenterWellCircleMeasPos2.EnableShadow = true;
            this.btnCenterWellCircleMeasPos2.EnableText = true;
            this.btnCenterWellCircleMeasPos2.ImageCentered = false;
            this.btnCenterWellCircleMeasPos2.ImageOffsetX = 13;
            this.btnCenterWellCircleMeasPos2.Location = new Point(195, 172);
            this.btnCenterWellCircleMeasPos2.Name = "btnCenterWellCircleMeasPos2";
            this.btnCenterWellCircleMeasPos2.SetParent = tabPage1;
            this.btnCenterWellCircleMeasPos2.ShadowColor = Color.Black;
            this.btnCenterWellCircleMeasPos2.ShadowThickness = 3;
            this.btnCenterWellCircleMeasPos2.Size = new System.Drawing.Size(166, 36);
            this.btnCenterWellCircleMeasPos2.TabIndex = 7;
            this.btnCenterWellCircleMeasPos2.TextColorDown = Color.White;
            this.btnCenterWellCircleMeasPos2.TextColorUp = Color.White;
            this.btnCenterWellCircleMeasPos2.TextDown = "Second position";
            this.btnCenterWellCircleMeasPos2.TextFont = new Font("Arial", 10F);
            this.btnCenterWellCircleMeasPos2.TextOffsetX = 15;
            this.btnCenterWellCircleMeasPos2.TextUp = "Second position";
            this.toolTip.SetToolTip(this.btnCenterWellCircleMeasPos2, "This is the second stage position to be measured. This position must be on the w" +
                    "ell shape of the first, upper, left well of your wellplate!");
            this.btnCenterWellCircleMeasPos2.TransparentColor = Color.Magenta;
            // 
            // btnCenterWellCircleMeasPos1
            // 
            this.btnCenterWellCircleMeasPos1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCenterWellCircleMeasPos1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCenterWellCircleMeasPos1.BackColor = Color.Transparent;
            this.btnCenterWellCircleMeasPos1.BorderColorDown = Color.White;
            this.btnCenterWellCircleMeasPos1.BorderColorUp = Color.White;
            this.btnCenterWellCircleMeasPos1.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnCenterWellCircleMeasPos1.ButtonColorDown = Color.Black;
            this.btnCenterWellCircleMeasPos1.ButtonColorUp = Color.Black;
            this.btnCenterWellCircleMeasPos1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCenterWellCircleMeasPos1.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnCenterWellCircleMeasPos1.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnCenterWellCircleMeasPos1.ButtonImageOff = Properties.Resources.CirclePt1;
            this.btnCenterWellCircleMeasPos1.ButtonImageOn = Properties.Resources.CirclePt1;
            this.btnCenterWellCircleMeasPos1.ButtonOn = false;
            this.btnCenterWellCircleMeasPos1.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnCenterWellCircleMeasPos1.ButtonToggleMode = false;
            this.btnCenterWellCircleMeasPos1.CornerRadius = 9;
            this.btnCenterWellCircleMeasPos1.CornerRadiusLowerLeft = 11;
            this.btnCenterWellCircleMeasPos1.CornerRadiusLowerRight = 11;
            this.btnCenterWellCircleMeasPos1.CornerRadiusUpperLeft = 11;
            this.btnCenterWellCircleMeasPos1.CornerRadiusUpperRight = 11;
            this.btnCenterWellCircleMeasPos1.DrawIndividualCorners = false;
            this.btnCenterWellCircleMeasPos1.EnableImage = true;
            this.btnCenterWellCircleMeasPos1.EnableShadow = true;
            this.btnCenterWellCircleMeasPos1.EnableText = true;
            this.btnCenterWellCircleMeasPos1.ImageCentered = false;
            this.btnCenterWellCircleMeasPos1.ImageOffsetX = 13;
            this.btnCenterWellCircleMeasPos1.Location = new Point(7, 172);
            this.btnCenterWellCircleMeasPos1.Name = "btnCenterWellCircleMeasPos1";
            this.btnCenterWellCircleMeasPos1.SetParent = tabPage1;
            this.btnCenterWellCircleMeasPos1.ShadowColor = Color.Black;
            this.btnCenterWellCircleMeasPos1.ShadowThickness = 3;
            this.btnCenterWellCircleMeasPos1.Size = new System.Drawing.Size(166, 36);
            this.btnCenterWellCircleMeasPos1.TabIndex = 7;
            this.btnCenterWellCircleMeasPos1.TextColorDown = Color.White;
            this.btnCenterWellCircleMeasPos1.TextColorUp = Color.White;
            this.btnCenterWellCircleMeasPos1.TextDown = "First position";
            this.btnCenterWellCircleMeasPos1.TextFont = new Font("Arial", 10F);
            this.btnCenterWellCircleMeasPos1.TextOffsetX = 15;
            this.btnCenterWellCircleMeasPos1.TextUp = "First position";
            this.toolTip.SetToolTip(this.btnCenterWellCircleMeasPos1, "This is the first stage position to be measured. This position must be on the wel" +
                    "l shape of the first, upper, left well of your wellplate!");
            this.btnCenterWellCircleMeasPos1.TransparentColor = Color.Magenta;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = Color.Transparent;
            this.label31.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = Color.Silver;
            this.label31.Location = new Point(8, 149);
            this.label31.Name = "label31";
            this.label31.Size = new Size(278, 16);
            this.label31.TabIndex = 27;
            this.label31.Text = "1.) Learn the 3 different, required x, y positions.";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = Color.Transparent;
            this.label24.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = Color.Silver;
            this.label24.Location = new Point(191, 59);
            this.label24.Name = "label24";
            this.label24.Size = new Size(286, 16);
            this.label24.TabIndex = 26;
            this.label24.Text = "points on the well boundary must be measured!";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = Color.Transparent;
            this.label25.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = Color.Silver;
            this.label25.Location = new Point(191, 40);
            this.label25.Name = "label25";
            this.label25.Size = new Size(341, 16);
            this.label25.TabIndex = 25;
            this.label25.Text = "To determine the exact position of the first well, 3 different";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = Color.Transparent;
            this.label26.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = Color.Silver;
            this.label26.Location = new Point(191, 6);
            this.label26.Name = "label26";
            this.label26.Size = new Size(55, 16);
            this.label26.TabIndex = 24;
            this.label26.Text = "To Do:";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::EvvaTra.Properties.Resources.CircleCenter;
            this.pictureBox4.Location = new Point(24, 20);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(143, 128);
            this.pictureBox4.TabIndex = 23;
            this.pictureBox4.TabStop = false;
            // 
            // button4
            // 
            this.button4.AutoScrollMargin = new Size(0, 0);
            this.button4.AutoScrollMinSize = new Size(0, 0);
            this.button4.BackColor = Color.Transparent;
            this.button4.BorderColorDown = Color.White;
            this.button4.BorderColorUp = Color.White;
            this.button4.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.button4.ButtonColorDown = Color.Black;
            this.button4.ButtonColorUp = Color.Black;
            this.button4.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.button4.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.button4.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.button4.ButtonImageOff = null;
            this.button4.ButtonImageOn = null;
            this.button4.ButtonOn = false;
            this.button4.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.button4.ButtonToggleMode = false;
            this.button4.CornerRadius = 9;
            this.button4.CornerRadiusLowerLeft = 11;
            this.button4.CornerRadiusLowerRight = 11;
            this.button4.CornerRadiusUpperLeft = 11;
            this.button4.CornerRadiusUpperRight = 11;
            this.button4.DrawIndividualCorners = false;
            this.button4.EnableImage = true;
            this.button4.EnableShadow = true;
            this.button4.EnableText = true;
            this.button4.ImageCentered = false;
            this.button4.ImageOffsetX = 60;
            this.button4.Location = new Point(464, 404);
            this.button4.Name = "button4";
            this.button4.SetParent = tabPage2;
            this.button4.ShadowColor = Color.Black;
            this.button4.ShadowThickness = 3;
            this.button4.Size = new System.Drawing.Size(94, 36);
            this.button4.TabIndex = 8;
            this.button4.TextColorDown = Color.White;
            this.button4.TextColorUp = Color.White;
            this.button4.TextDown = "Close";
            this.button4.TextFont = new Font("Arial", 10F);
            this.button4.TextOffsetX = 0;
            this.button4.TextUp = "Close";
            this.toolTip.SetToolTip(this.button4, "Close this dialog");
            this.button4.TransparentColor = Color.Maroon;
            this.button4.Click += new System.EventHandler(this.OnBtnCloseAngleFrm);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = Color.DimGray;
            this.tabPage2.Controls.Add(this.btnCenterWellRectangleMoveToCenter);
            this.tabPage2.Controls.Add(this.lblRectangleCalculatedCenter);
            this.tabPage2.Controls.Add(this.label37);
            this.tabPage2.Controls.Add(this.lblRectangleMeasuredPosition);
            this.tabPage2.Controls.Add(this.label46);
            this.tabPage2.Controls.Add(this.label47);
            this.tabPage2.Controls.Add(this.label30);
            this.tabPage2.Controls.Add(this.label29);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.label28);
            this.tabPage2.Controls.Add(this.btnCenterWellRectangleMoveTo2);
            this.tabPage2.Controls.Add(this.btnCenterWellRectangleMoveTo1);
            this.tabPage2.Controls.Add(this.btnCenterWellRectangleSetStartPosition);
            this.tabPage2.Controls.Add(this.btnCenterWellRectangleCalculate);
            this.tabPage2.Controls.Add(this.btnCenterWellRectangleMeasPos2);
            this.tabPage2.Controls.Add(this.btnCenterWellRectangleMeasPos1);
            this.tabPage2.Controls.Add(this.button4);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.pictureBox3);
            this.tabPage2.Location = new Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3, 3, 3, 3);
            this.tabPage2.Size = new System.Drawing.Size(564, 442);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Rectangle shaped wells";
            // 
            // btnCenterWellRectangleMoveToCenter
            // 
            this.btnCenterWellRectangleMoveToCenter.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCenterWellRectangleMoveToCenter.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCenterWellRectangleMoveToCenter.BackColor = Color.Transparent;
            this.btnCenterWellRectangleMoveToCenter.BorderColorDown = Color.White;
            this.btnCenterWellRectangleMoveToCenter.BorderColorUp = Color.White;
            this.btnCenterWellRectangleMoveToCenter.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnCenterWellRectangleMoveToCenter.ButtonColorDown = Color.Black;
            this.btnCenterWellRectangleMoveToCenter.ButtonColorUp = Color.Black;
            this.btnCenterWellRectangleMoveToCenter.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCenterWellRectangleMoveToCenter.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnCenterWellRectangleMoveToCenter.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnCenterWellRectangleMoveToCenter.ButtonImageOff = Properties.Resources.ShadingCorrectionBtn1;
            this.btnCenterWellRectangleMoveToCenter.ButtonImageOn = Properties.Resources.ShadingCorrectionBtn1;
            this.btnCenterWellRectangleMoveToCenter.ButtonOn = false;
            this.btnCenterWellRectangleMoveToCenter.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnCenterWellRectangleMoveToCenter.ButtonToggleMode = false;
            this.btnCenterWellRectangleMoveToCenter.CornerRadius = 9;
            this.btnCenterWellRectangleMoveToCenter.CornerRadiusLowerLeft = 11;
            this.btnCenterWellRectangleMoveToCenter.CornerRadiusLowerRight = 11;
            this.btnCenterWellRectangleMoveToCenter.CornerRadiusUpperLeft = 11;
            this.btnCenterWellRectangleMoveToCenter.CornerRadiusUpperRight = 11;
            this.btnCenterWellRectangleMoveToCenter.DrawIndividualCorners = false;
            this.btnCenterWellRectangleMoveToCenter.EnableImage = true;
            this.btnCenterWellRectangleMoveToCenter.EnableShadow = true;
            this.btnCenterWellRectangleMoveToCenter.EnableText = false;
            this.btnCenterWellRectangleMoveToCenter.ImageCentered = false;
            this.btnCenterWellRectangleMoveToCenter.ImageOffsetX = 8;
            this.btnCenterWellRectangleMoveToCenter.Location = new Point(203, 404);
            this.btnCenterWellRectangleMoveToCenter.Name = "btnCenterWellRectangleMoveToCenter";
            this.btnCenterWellRectangleMoveToCenter.SetParent = tabPage2;
            this.btnCenterWellRectangleMoveToCenter.ShadowColor = Color.Black;
            this.btnCenterWellRectangleMoveToCenter.ShadowThickness = 3;
            this.btnCenterWellRectangleMoveToCenter.Size = new System.Drawing.Size(40, 36);
            this.btnCenterWellRectangleMoveToCenter.TabIndex = 7;
            this.btnCenterWellRectangleMoveToCenter.TextColorDown = Color.White;
            this.btnCenterWellRectangleMoveToCenter.TextColorUp = Color.White;
            this.btnCenterWellRectangleMoveToCenter.TextDown = "3";
            this.btnCenterWellRectangleMoveToCenter.TextFont = new Font("Arial", 10F);
            this.btnCenterWellRectangleMoveToCenter.TextOffsetX = 0;
            this.btnCenterWellRectangleMoveToCenter.TextUp = "3";
            this.toolTip.SetToolTip(this.btnCenterWellRectangleMoveToCenter, "Move to the calculated center");
            this.btnCenterWellRectangleMoveToCenter.TransparentColor = Color.Magenta;
            // 
            // lblRectangleCalculatedCenter
            // 
            this.lblRectangleCalculatedCenter.AutoSize = true;
            this.lblRectangleCalculatedCenter.BackColor = Color.Transparent;
            this.lblRectangleCalculatedCenter.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRectangleCalculatedCenter.ForeColor = Color.Silver;
            this.lblRectangleCalculatedCenter.Location = new Point(-2, 251);
            this.lblRectangleCalculatedCenter.Name = "lblRectangleCalculatedCenter";
            this.lblRectangleCalculatedCenter.Size = new System.Drawing.Size(120, 16);
            this.lblRectangleCalculatedCenter.TabIndex = 40;
            this.lblRectangleCalculatedCenter.Text = "[ x, y] = [0.0, 0.0] µm";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.BackColor = Color.Transparent;
            this.label37.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = Color.Silver;
            this.label37.Location = new Point(0, 412);
            this.label37.Name = "label37";
            this.label37.Size = new Size(105, 16);
            this.label37.TabIndex = 40;
            this.label37.Text = "Move stage to ...";
            // 
            // lblRectangleMeasuredPosition
            // 
            this.lblRectangleMeasuredPosition.AutoSize = true;
            this.lblRectangleMeasuredPosition.BackColor = Color.Transparent;
            this.lblRectangleMeasuredPosition.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRectangleMeasuredPosition.ForeColor = Color.Silver;
            this.lblRectangleMeasuredPosition.Location = new Point(-2, 197);
            this.lblRectangleMeasuredPosition.Name = "lblRectangleMeasuredPosition";
            this.lblRectangleMeasuredPosition.Size = new System.Drawing.Size(142, 16);
            this.lblRectangleMeasuredPosition.TabIndex = 39;
            this.lblRectangleMeasuredPosition.Text = "[ i, x, y] = [1, 0.0, 0.0] µm";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.BackColor = Color.Transparent;
            this.label46.Font = new Font("Microsoft Sans Serif", 9.75F, ((FontStyle)((FontStyle.Bold | FontStyle.Underline))), GraphicsUnit.Point, ((byte)(0)));
            this.label46.ForeColor = Color.Silver;
            this.label46.Location = new Point(-2, 228);
            this.label46.Name = "label46";
            this.label46.Size = new Size(57, 16);
            this.label46.TabIndex = 38;
            this.label46.Text = "Center:";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.BackColor = Color.Transparent;
            this.label47.Font = new Font("Microsoft Sans Serif", 9.75F, ((FontStyle)((FontStyle.Bold | FontStyle.Underline))), GraphicsUnit.Point, ((byte)(0)));
            this.label47.ForeColor = Color.Silver;
            this.label47.Location = new Point(-2, 174);
            this.label47.Name = "label47";
            this.label47.Size = new Size(166, 16);
            this.label47.TabIndex = 37;
            this.label47.Text = "Current Stage Position:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = Color.Transparent;
            this.label30.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = Color.Silver;
            this.label30.Location = new Point(222, 316);
            this.label30.Name = "label30";
            this.label30.Size = new Size(217, 16);
            this.label30.TabIndex = 30;
            this.label30.Text = "4.) Set the start position of the matrix";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = Color.Transparent;
            this.label29.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = Color.Silver;
            this.label29.Location = new Point(222, 245);
            this.label29.Name = "label29";
            this.label29.Size = new Size(288, 16);
            this.label29.TabIndex = 29;
            this.label29.Text = "3.) Calculate the exact position of the well center";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = Color.Transparent;
            this.label27.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = Color.Silver;
            this.label27.Location = new Point(222, 57);
            this.label27.Name = "label27";
            this.label27.Size = new Size(267, 16);
            this.label27.TabIndex = 28;
            this.label27.Text = "points at the well corners must be measured";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = Color.Transparent;
            this.label28.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = Color.Silver;
            this.label28.Location = new Point(222, 38);
            this.label28.Name = "label28";
            this.label28.Size = new Size(341, 16);
            this.label28.TabIndex = 27;
            this.label28.Text = "To determine the exact position of the first well, 2 different";
            // 
            // btnCenterWellRectangleMoveTo2
            // 
            this.btnCenterWellRectangleMoveTo2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCenterWellRectangleMoveTo2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCenterWellRectangleMoveTo2.BackColor = Color.Transparent;
            this.btnCenterWellRectangleMoveTo2.BorderColorDown = Color.White;
            this.btnCenterWellRectangleMoveTo2.BorderColorUp = Color.White;
            this.btnCenterWellRectangleMoveTo2.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnCenterWellRectangleMoveTo2.ButtonColorDown = Color.Black;
            this.btnCenterWellRectangleMoveTo2.ButtonColorUp = Color.Black;
            this.btnCenterWellRectangleMoveTo2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCenterWellRectangleMoveTo2.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnCenterWellRectangleMoveTo2.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnCenterWellRectangleMoveTo2.ButtonImageOff = Properties.Resources.CirclePt1;
            this.btnCenterWellRectangleMoveTo2.ButtonImageOn = Properties.Resources.CirclePt1;
            this.btnCenterWellRectangleMoveTo2.ButtonOn = false;
            this.btnCenterWellRectangleMoveTo2.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnCenterWellRectangleMoveTo2.ButtonToggleMode = false;
            this.btnCenterWellRectangleMoveTo2.CornerRadius = 9;
            this.btnCenterWellRectangleMoveTo2.CornerRadiusLowerLeft = 11;
            this.btnCenterWellRectangleMoveTo2.CornerRadiusLowerRight = 11;
            this.btnCenterWellRectangleMoveTo2.CornerRadiusUpperLeft = 11;
            this.btnCenterWellRectangleMoveTo2.CornerRadiusUpperRight = 11;
            this.btnCenterWellRectangleMoveTo2.DrawIndividualCorners = false;
            this.btnCenterWellRectangleMoveTo2.EnableImage = false;
            this.btnCenterWellRectangleMoveTo2.EnableShadow = true;
            this.btnCenterWellRectangleMoveTo2.EnableText = true;
            this.btnCenterWellRectangleMoveTo2.ImageCentered = false;
            this.btnCenterWellRectangleMoveTo2.ImageOffsetX = 13;
            this.btnCenterWellRectangleMoveTo2.Location = new Point(161, 404);
            this.btnCenterWellRectangleMoveTo2.Name = "btnCenterWellRectangleMoveTo2";
            this.btnCenterWellRectangleMoveTo2.SetParent = tabPage2;
            this.btnCenterWellRectangleMoveTo2.ShadowColor = Color.Black;
            this.btnCenterWellRectangleMoveTo2.ShadowThickness = 3;
            this.btnCenterWellRectangleMoveTo2.Size = new System.Drawing.Size(40, 36);
            this.btnCenterWellRectangleMoveTo2.TabIndex = 7;
            this.btnCenterWellRectangleMoveTo2.TextColorDown = Color.White;
            this.btnCenterWellRectangleMoveTo2.TextColorUp = Color.White;
            this.btnCenterWellRectangleMoveTo2.TextDown = "2";
            this.btnCenterWellRectangleMoveTo2.TextFont = new Font("Arial", 10F);
            this.btnCenterWellRectangleMoveTo2.TextOffsetX = 0;
            this.btnCenterWellRectangleMoveTo2.TextUp = "2";
            this.toolTip.SetToolTip(this.btnCenterWellRectangleMoveTo2, "Move to the second measure point");
            this.btnCenterWellRectangleMoveTo2.TransparentColor = Color.Magenta;
            // 
            // btnCenterWellRectangleMoveTo1
            // 
            this.btnCenterWellRectangleMoveTo1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCenterWellRectangleMoveTo1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCenterWellRectangleMoveTo1.BackColor = Color.Transparent;
            this.btnCenterWellRectangleMoveTo1.BorderColorDown = Color.White;
            this.btnCenterWellRectangleMoveTo1.BorderColorUp = Color.White;
            this.btnCenterWellRectangleMoveTo1.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnCenterWellRectangleMoveTo1.ButtonColorDown = Color.Black;
            this.btnCenterWellRectangleMoveTo1.ButtonColorUp = Color.Black;
            this.btnCenterWellRectangleMoveTo1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCenterWellRectangleMoveTo1.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnCenterWellRectangleMoveTo1.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnCenterWellRectangleMoveTo1.ButtonImageOff = Properties.Resources.CirclePt1;
            this.btnCenterWellRectangleMoveTo1.ButtonImageOn = Properties.Resources.CirclePt1;
            this.btnCenterWellRectangleMoveTo1.ButtonOn = false;
            this.btnCenterWellRectangleMoveTo1.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnCenterWellRectangleMoveTo1.ButtonToggleMode = false;
            this.btnCenterWellRectangleMoveTo1.CornerRadius = 9;
            this.btnCenterWellRectangleMoveTo1.CornerRadiusLowerLeft = 11;
            this.btnCenterWellRectangleMoveTo1.CornerRadiusLowerRight = 11;
            this.btnCenterWellRectangleMoveTo1.CornerRadiusUpperLeft = 11;
            this.btnCenterWellRectangleMoveTo1.CornerRadiusUpperRight = 11;
            this.btnCenterWellRectangleMoveTo1.DrawIndividualCorners = false;
            this.btnCenterWellRectangleMoveTo1.EnableImage = false;
            this.btnCenterWellRectangleMoveTo1.EnableShadow = true;
            this.btnCenterWellRectangleMoveTo1.EnableText = true;
            this.btnCenterWellRectangleMoveTo1.ImageCentered = false;
            this.btnCenterWellRectangleMoveTo1.ImageOffsetX = 13;
            this.btnCenterWellRectangleMoveTo1.Location = new Point(119, 404);
            this.btnCenterWellRectangleMoveTo1.Name = "btnCenterWellRectangleMoveTo1";
            this.btnCenterWellRectangleMoveTo1.SetParent = tabPage2;
            this.btnCenterWellRectangleMoveTo1.ShadowColor = Color.Black;
            this.btnCenterWellRectangleMoveTo1.ShadowThickness = 3;
            this.btnCenterWellRectangleMoveTo1.Size = new System.Drawing.Size(40, 36);
            this.btnCenterWellRectangleMoveTo1.TabIndex = 7;
            this.btnCenterWellRectangleMoveTo1.TextColorDown = Color.White;
            this.btnCenterWellRectangleMoveTo1.TextColorUp = Color.White;
            this.btnCenterWellRectangleMoveTo1.TextDown = "1";
            this.btnCenterWellRectangleMoveTo1.TextFont = new Font("Arial", 10F);
            this.btnCenterWellRectangleMoveTo1.TextOffsetX = 0;
            this.btnCenterWellRectangleMoveTo1.TextUp = "1";
            this.toolTip.SetToolTip(this.btnCenterWellRectangleMoveTo1, "Move to the first measure point");
            this.btnCenterWellRectangleMoveTo1.TransparentColor = Color.Magenta;
            // 
            // btnCenterWellRectangleSetStartPosition
            // 
            this.btnCenterWellRectangleSetStartPosition.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCenterWellRectangleSetStartPosition.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCenterWellRectangleSetStartPosition.BackColor = Color.Transparent;
            this.btnCenterWellRectangleSetStartPosition.BorderColorDown = Color.White;
            this.btnCenterWellRectangleSetStartPosition.BorderColorUp = Color.White;
            this.btnCenterWellRectangleSetStartPosition.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnCenterWellRectangleSetStartPosition.ButtonColorDown = Color.Black;
            this.btnCenterWellRectangleSetStartPosition.ButtonColorUp = Color.Black;
            this.btnCenterWellRectangleSetStartPosition.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCenterWellRectangleSetStartPosition.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnCenterWellRectangleSetStartPosition.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnCenterWellRectangleSetStartPosition.ButtonImageOff = Properties.Resources.StartPosForRectangles;
            this.btnCenterWellRectangleSetStartPosition.ButtonImageOn = Properties.Resources.StartPosForRectangles;
            this.btnCenterWellRectangleSetStartPosition.ButtonOn = false;
            this.btnCenterWellRectangleSetStartPosition.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnCenterWellRectangleSetStartPosition.ButtonToggleMode = false;
            this.btnCenterWellRectangleSetStartPosition.CornerRadius = 9;
            this.btnCenterWellRectangleSetStartPosition.CornerRadiusLowerLeft = 11;
            this.btnCenterWellRectangleSetStartPosition.CornerRadiusLowerRight = 11;
            this.btnCenterWellRectangleSetStartPosition.CornerRadiusUpperLeft = 11;
            this.btnCenterWellRectangleSetStartPosition.CornerRadiusUpperRight = 11;
            this.btnCenterWellRectangleSetStartPosition.DrawIndividualCorners = false;
            this.btnCenterWellRectangleSetStartPosition.EnableImage = true;
            this.btnCenterWellRectangleSetStartPosition.EnableShadow = true;
            this.btnCenterWellRectangleSetStartPosition.EnableText = true;
            this.btnCenterWellRectangleSetStartPosition.ImageCentered = false;
            this.btnCenterWellRectangleSetStartPosition.ImageOffsetX = 13;
            this.btnCenterWellRectangleSetStartPosition.Location = new Point(239, 339);
            this.btnCenterWellRectangleSetStartPosition.Name = "btnCenterWellRectangleSetStartPosition";
            this.btnCenterWellRectangleSetStartPosition.SetParent = tabPage2;
            this.btnCenterWellRectangleSetStartPosition.ShadowColor = Color.Black;
            this.btnCenterWellRectangleSetStartPosition.ShadowThickness = 3;
            this.btnCenterWellRectangleSetStartPosition.Size = new System.Drawing.Size(302, 36);
            this.btnCenterWellRectangleSetStartPosition.TabIndex = 7;
            this.btnCenterWellRectangleSetStartPosition.TextColorDown = Color.White;
            this.btnCenterWellRectangleSetStartPosition.TextColorUp = Color.White;
            this.btnCenterWellRectangleSetStartPosition.TextDown = "Set the center to be the start well position";
            this.btnCenterWellRectangleSetStartPosition.TextFont = new Font("Arial", 10F);
            this.btnCenterWellRectangleSetStartPosition.TextOffsetX = 23;
            this.btnCenterWellRectangleSetStartPosition.TextUp = "Set the center to be the start well position";
            this.toolTip.SetToolTip(this.btnCenterWellRectangleSetStartPosition, "Now the center position measured will used as the startposition of the matrix gr" +
                    "id.");
            this.btnCenterWellRectangleSetStartPosition.TransparentColor = Color.Magenta;
            // 
            // btnCenterWellRectangleCalculate
            // 
            this.btnCenterWellRectangleCalculate.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCenterWellRectangleCalculate.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCenterWellRectangleCalculate.BackColor = Color.Transparent;
            this.btnCenterWellRectangleCalculate.BorderColorDown = Color.White;
            this.btnCenterWellRectangleCalculate.BorderColorUp = Color.White;
            this.btnCenterWellRectangleCalculate.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnCenterWellRectangleCalculate.ButtonColorDown = Color.Black;
            this.btnCenterWellRectangleCalculate.ButtonColorUp = Color.Black;
            this.btnCenterWellRectangleCalculate.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCenterWellRectangleCalculate.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnCenterWellRectangleCalculate.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnCenterWellRectangleCalculate.ButtonImageOff = Properties.Resources.Calculator;
            this.btnCenterWellRectangleCalculate.ButtonImageOn = Properties.Resources.Calculator;
            this.btnCenterWellRectangleCalculate.ButtonOn = false;
            this.btnCenterWellRectangleCalculate.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnCenterWellRectangleCalculate.ButtonToggleMode = false;
            this.btnCenterWellRectangleCalculate.CornerRadius = 9;
            this.btnCenterWellRectangleCalculate.CornerRadiusLowerLeft = 11;
            this.btnCenterWellRectangleCalculate.CornerRadiusLowerRight = 11;
            this.btnCenterWellRectangleCalculate.CornerRadiusUpperLeft = 11;
            this.btnCenterWellRectangleCalculate.CornerRadiusUpperRight = 11;
            this.btnCenterWellRectangleCalculate.DrawIndividualCorners = false;
            this.btnCenterWellRectangleCalculate.EnableImage = true;
            this.btnCenterWellRectangleCalculate.EnableShadow = true;
            this.btnCenterWellRectangleCalculate.EnableText = true;
            this.btnCenterWellRectangleCalculate.ImageCentered = false;
            this.btnCenterWellRectangleCalculate.ImageOffsetX = 13;
            this.btnCenterWellRectangleCalculate.Location = new Point(239, 268);
            this.btnCenterWellRectangleCalculate.Name = "btnCenterWellRectangleCalculate";
            this.btnCenterWellRectangleCalculate.SetParent = tabPage2;
            this.btnCenterWellRectangleCalculate.ShadowColor = Color.Black;
            this.btnCenterWellRectangleCalculate.ShadowThickness = 3;
            this.btnCenterWellRectangleCalculate.Size = new System.Drawing.Size(302, 36);
            this.btnCenterWellRectangleCalculate.TabIndex = 7;
            this.btnCenterWellRectangleCalculate.TextColorDown = Color.White;
            this.btnCenterWellRectangleCalculate.TextColorUp = Color.White;
            this.btnCenterWellRectangleCalculate.TextDown = "Calculate the center position of the well";
            this.btnCenterWellRectangleCalculate.TextFont = new Font("Arial", 10F);
            this.btnCenterWellRectangleCalculate.TextOffsetX = 15;
            this.btnCenterWellRectangleCalculate.TextUp = "Calculate the center position of the well";
            this.toolTip.SetToolTip(this.btnCenterWellRectangleCalculate, "This will calculate the center of the rectangle you have selected with your 2 me" +
                    "asurement points.");
            this.btnCenterWellRectangleCalculate.TransparentColor = Color.Magenta;
            // 
            // btnCenterWellRectangleMeasPos2
            // 
            this.btnCenterWellRectangleMeasPos2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCenterWellRectangleMeasPos2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCenterWellRectangleMeasPos2.BackColor = Color.Transparent;
            this.btnCenterWellRectangleMeasPos2.BorderColorDown = Color.White;
            this.btnCenterWellRectangleMeasPos2.BorderColorUp = Color.White;
            this.btnCenterWellRectangleMeasPos2.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnCenterWellRectangleMeasPos2.ButtonColorDown = Color.Black;
            this.btnCenterWellRectangleMeasPos2.ButtonColorUp = Color.Black;
            this.btnCenterWellRectangleMeasPos2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCenterWellRectangleMeasPos2.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnCenterWellRectangleMeasPos2.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnCenterWellRectangleMeasPos2.ButtonImageOff = Properties.Resources.RectanglePt2;
            this.btnCenterWellRectangleMeasPos2.ButtonImageOn = Properties.Resources.RectanglePt2;
            this.btnCenterWellRectangleMeasPos2.ButtonOn = false;
            this.btnCenterWellRectangleMeasPos2.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnCenterWellRectangleMeasPos2.ButtonToggleMode = false;
            this.btnCenterWellRectangleMeasPos2.CornerRadius = 9;
            this.btnCenterWellRectangleMeasPos2.CornerRadiusLowerLeft = 11;
            this.btnCenterWellRectangleMeasPos2.CornerRadiusLowerRight = 11;
            this.btnCenterWellRectangleMeasPos2.CornerRadiusUpperLeft = 11;
            this.btnCenterWellRectangleMeasPos2.CornerRadiusUpperRight = 11;
            this.btnCenterWellRectangleMeasPos2.DrawIndividualCorners = false;
            this.btnCenterWellRectangleMeasPos2.EnableImage = true;
            this.btnCenterWellRectangleMeasPos2.EnableShadow = true;
            this.btnCenterWellRectangleMeasPos2.EnableText = true;
            this.btnCenterWellRectangleMeasPos2.ImageCentered = false;
            this.btnCenterWellRectangleMeasPos2.ImageOffsetX = 13;
            this.btnCenterWellRectangleMeasPos2.Location = new Point(239, 197);
            this.btnCenterWellRectangleMeasPos2.Name = "btnCenterWellRectangleMeasPos2";
            this.btnCenterWellRectangleMeasPos2.SetParent = tabPage2;
            this.btnCenterWellRectangleMeasPos2.ShadowColor = Color.Black;
            this.btnCenterWellRectangleMeasPos2.ShadowThickness = 3;
            this.btnCenterWellRectangleMeasPos2.Size = new System.Drawing.Size(302, 36);
            this.btnCenterWellRectangleMeasPos2.TabIndex = 7;
            this.btnCenterWellRectangleMeasPos2.TextColorDown = Color.White;
            this.btnCenterWellRectangleMeasPos2.TextColorUp = Color.White;
            this.btnCenterWellRectangleMeasPos2.TextDown = "Learn the lower, right well corner position";
            this.btnCenterWellRectangleMeasPos2.TextFont = new Font("Arial", 10F);
            this.btnCenterWellRectangleMeasPos2.TextOffsetX = 15;
            this.btnCenterWellRectangleMeasPos2.TextUp = "Learn the lower, right well corner position";
            this.toolTip.SetToolTip(this.btnCenterWellRectangleMeasPos2, "This is the second stage position to be measured. This position must be on the w" +
                    "ell shape of the first, upper, left well corner of your wellplate!");
            this.btnCenterWellRectangleMeasPos2.TransparentColor = Color.Magenta;
            // 
            // btnCenterWellRectangleMeasPos1
            // 
            this.btnCenterWellRectangleMeasPos1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnCenterWellRectangleMeasPos1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnCenterWellRectangleMeasPos1.BackColor = Color.Transparent;
            this.btnCenterWellRectangleMeasPos1.BorderColorDown = Color.White;
            this.btnCenterWellRectangleMeasPos1.BorderColorUp = Color.White;
            this.btnCenterWellRectangleMeasPos1.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnCenterWellRectangleMeasPos1.ButtonColorDown = Color.Black;
            this.btnCenterWellRectangleMeasPos1.ButtonColorUp = Color.Black;
            this.btnCenterWellRectangleMeasPos1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCenterWellRectangleMeasPos1.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnCenterWellRectangleMeasPos1.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnCenterWellRectangleMeasPos1.ButtonImageOff = Properties.Resources.RectanglePt1;
            this.btnCenterWellRectangleMeasPos1.ButtonImageOn = Properties.Resources.RectanglePt1;
            this.btnCenterWellRectangleMeasPos1.ButtonOn = false;
            this.btnCenterWellRectangleMeasPos1.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnCenterWellRectangleMeasPos1.ButtonToggleMode = false;
            this.btnCenterWellRectangleMeasPos1.CornerRadius = 9;
            this.btnCenterWellRectangleMeasPos1.CornerRadiusLowerLeft = 11;
            this.btnCenterWellRectangleMeasPos1.CornerRadiusLowerRight = 11;
            this.btnCenterWellRectangleMeasPos1.CornerRadiusUpperLeft = 11;
            this.btnCenterWellRectangleMeasPos1.CornerRadiusUpperRight = 11;
            this.btnCenterWellRectangleMeasPos1.DrawIndividualCorners = false;
            this.btnCenterWellRectangleMeasPos1.EnableImage = true;
            this.btnCenterWellRectangleMeasPos1.EnableShadow = true;
            this.btnCenterWellRectangleMeasPos1.EnableText = true;
            this.btnCenterWellRectangleMeasPos1.ImageCentered = false;
            this.btnCenterWellRectangleMeasPos1.ImageOffsetX = 13;
            this.btnCenterWellRectangleMeasPos1.Location = new Point(239, 126);
            this.btnCenterWellRectangleMeasPos1.Name = "btnCenterWellRectangleMeasPos1";
            this.btnCenterWellRectangleMeasPos1.SetParent = tabPage2;
            this.btnCenterWellRectangleMeasPos1.ShadowColor = Color.Black;
            this.btnCenterWellRectangleMeasPos1.ShadowThickness = 3;
            this.btnCenterWellRectangleMeasPos1.Size = new System.Drawing.Size(302, 36);
            this.btnCenterWellRectangleMeasPos1.TabIndex = 7;
            this.btnCenterWellRectangleMeasPos1.TextColorDown = Color.White;
            this.btnCenterWellRectangleMeasPos1.TextColorUp = Color.White;
            this.btnCenterWellRectangleMeasPos1.TextDown = "Learn the upper, left well corner position";
            this.btnCenterWellRectangleMeasPos1.TextFont = new Font("Arial", 10F);
            this.btnCenterWellRectangleMeasPos1.TextOffsetX = 15;
            this.btnCenterWellRectangleMeasPos1.TextUp = "Learn the upper, left well corner position";
            this.toolTip.SetToolTip(this.btnCenterWellRectangleMeasPos1, "This is the first stage position to be measured. This position must be on the w" +
                    "ell shape of the first, upper, left well corner of your wellplate!");
            this.btnCenterWellRectangleMeasPos1.TransparentColor = Color.Magenta;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = Color.Transparent;
            this.label21.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = Color.Silver;
            this.label21.Location = new Point(222, 174);
            this.label21.Name = "label21";
            this.label21.Size = new Size(343, 16);
            this.label21.TabIndex = 22;
            this.label21.Text = "2.) Move the stage to the lower, right corner of the first well";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = Color.Transparent;
            this.label22.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = Color.Silver;
            this.label22.Location = new Point(222, 103);
            this.label22.Name = "label22";
            this.label22.Size = new Size(338, 16);
            this.label22.TabIndex = 21;
            this.label22.Text = "1.) Move the stage to the upper, left corner of the first well";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = Color.Transparent;
            this.label23.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = Color.Silver;
            this.label23.Location = new Point(222, 6);
            this.label23.Name = "label23";
            this.label23.Size = new Size(55, 16);
            this.label23.TabIndex = 20;
            this.label23.Text = "To Do:";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::EvvaTra.Properties.Resources.RectangleCenter;
            this.pictureBox3.Location = new Point(24, 20);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(143, 128);
            this.pictureBox3.TabIndex = 19;
            this.pictureBox3.TabStop = false;
            // 
            // chkUseR1AsRotOrigin
            // 
            this.chkUseR1AsRotOrigin.AutoSize = true;
            this.chkUseR1AsRotOrigin.ForeColor = Color.Silver;
            this.chkUseR1AsRotOrigin.Location = new Point(80, 267);
            this.chkUseR1AsRotOrigin.Name = "chkUseR1AsRotOrigin";
            this.chkUseR1AsRotOrigin.Size = new System.Drawing.Size(170, 17);
            this.chkUseR1AsRotOrigin.TabIndex = 16;
            this.chkUseR1AsRotOrigin.Text = "Use this point as rotation origin";
            this.toolTip.SetToolTip(this.chkUseR1AsRotOrigin, "Will use the x,y position of the reference point 1 measured for the middle point" +
                    " of the matrix rotation!");
            this.chkUseR1AsRotOrigin.UseVisualStyleBackColor = true;
            this.chkUseR1AsRotOrigin.Click += new System.EventHandler(this.OnUseReferencePointForRotOrigin);
            // 
            // btnCloseAngleFrm
            // 
            this.btnCloseAngleFrm.AutoScrollMargin = new Size(0, 0);
            this.btnCloseAngleFrm.AutoScrollMinSize = new Size(0, 0);
            this.btnCloseAngleFrm.BackColor = Color.Transparent;
            this.btnCloseAngleFrm.BorderColorDown = Color.White;
            this.btnCloseAngleFrm.BorderColorUp = Color.White;
            this.btnCloseAngleFrm.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnCloseAngleFrm.ButtonColorDown = Color.Black;
            this.btnCloseAngleFrm.ButtonColorUp = Color.Black;
            this.btnCloseAngleFrm.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCloseAngleFrm.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnCloseAngleFrm.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnCloseAngleFrm.ButtonImageOff = null;
            this.btnCloseAngleFrm.ButtonImageOn = null;
            this.btnCloseAngleFrm.ButtonOn = false;
            this.btnCloseAngleFrm.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnCloseAngleFrm.ButtonToggleMode = false;
            this.btnCloseAngleFrm.CornerRadius = 9;
            this.btnCloseAngleFrm.CornerRadiusLowerLeft = 11;
            this.btnCloseAngleFrm.CornerRadiusLowerRight = 11;
            this.btnCloseAngleFrm.CornerRadiusUpperLeft = 11;
            this.btnCloseAngleFrm.CornerRadiusUpperRight = 11;
            this.btnCloseAngleFrm.DrawIndividualCorners = false;
            this.btnCloseAngleFrm.EnableImage = true;
            this.btnCloseAngleFrm.EnableShadow = true;
            this.btnCloseAngleFrm.EnableText = true;
            this.btnCloseAngleFrm.ImageCentered = false;
            this.btnCloseAngleFrm.ImageOffsetX = 60;
            this.btnCloseAngleFrm.Location = new Point(462, 399);
            this.btnCloseAngleFrm.Name = "btnCloseAngleFrm";
            this.btnCloseAngleFrm.SetParent = tabPage6;
            this.btnCloseAngleFrm.ShadowColor = Color.Black;
            this.btnCloseAngleFrm.ShadowThickness = 3;
            this.btnCloseAngleFrm.Size = new System.Drawing.Size(94, 36);
            this.btnCloseAngleFrm.TabIndex = 8;
            this.btnCloseAngleFrm.TextColorDown = Color.White;
            this.btnCloseAngleFrm.TextColorUp = Color.White;
            this.btnCloseAngleFrm.TextDown = "Close";
            this.btnCloseAngleFrm.TextFont = new Font("Arial", 10F);
            this.btnCloseAngleFrm.TextOffsetX = 0;
            this.btnCloseAngleFrm.TextUp = "Close";
            this.toolTip.SetToolTip(this.btnCloseAngleFrm, "The currently measured rotation angle will applied for the scanning template and" +
                    " all x,y scan field coordinates will rotated by this angle");
            this.btnCloseAngleFrm.TransparentColor = Color.Maroon;
            this.btnCloseAngleFrm.Click += new System.EventHandler(this.OnBtnCloseAngleFrm);
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = Color.DimGray;
            this.tabPage6.Controls.Add(this.chkUseR1AsRotOrigin);
            this.tabPage6.Controls.Add(this.btnCloseAngleFrm);
            this.tabPage6.Controls.Add(this.label15);
            this.tabPage6.Controls.Add(this.label14);
            this.tabPage6.Controls.Add(this.label13);
            this.tabPage6.Controls.Add(this.label12);
            this.tabPage6.Controls.Add(this.label11);
            this.tabPage6.Controls.Add(this.label10);
            this.tabPage6.Controls.Add(this.numRotationAngle);
            this.tabPage6.Controls.Add(this.btnSetRotationToMatrix);
            this.tabPage6.Controls.Add(this.btnResetToZero);
            this.tabPage6.Controls.Add(this.btnSetRefPoint2);
            this.tabPage6.Controls.Add(this.btnSetRefPoint1);
            this.tabPage6.Controls.Add(this.pictureBox1);
            this.tabPage6.Location = new Point(4, 26);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new Padding(3, 3, 3, 3);
            this.tabPage6.Size = new System.Drawing.Size(564, 438);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "Adjust Matrix Angle";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = Color.Transparent;
            this.label15.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = Color.Silver;
            this.label15.Location = new Point(337, 319);
            this.label15.Name = "label15";
            this.label15.Size = new Size(16, 24);
            this.label15.TabIndex = 15;
            this.label15.Text = "°";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = Color.Transparent;
            this.label14.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = Color.Silver;
            this.label14.Location = new Point(182, 131);
            this.label14.Name = "label14";
            this.label14.Size = new Size(344, 16);
            this.label14.TabIndex = 14;
            this.label14.Text = "3.) Select \"Set\" to set the new matrix angle to the template";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.Transparent;
            this.label13.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = Color.Silver;
            this.label13.Location = new Point(182, 104);
            this.label13.Name = "label13";
            this.label13.Size = new Size(374, 16);
            this.label13.TabIndex = 13;
            this.label13.Text = "2.) Move to the 2nd field and set it to be the 2nd reference point";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = Color.Transparent;
            this.label12.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = Color.Silver;
            this.label12.Location = new Point(182, 76);
            this.label12.Name = "label12";
            this.label12.Size = new Size(364, 16);
            this.label12.TabIndex = 12;
            this.label12.Text = "1.) Move to the 1st field and set it to be the 1st reference point";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.Transparent;
            this.label11.Font = new Font("Microsoft Sans Serif", 9.75F, ((FontStyle)((FontStyle.Bold | FontStyle.Underline))), GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = Color.Silver;
            this.label11.Location = new Point(182, 42);
            this.label11.Name = "label11";
            this.label11.Size = new Size(55, 16);
            this.label11.TabIndex = 11;
            this.label11.Text = "To Do:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = Color.Transparent;
            this.label10.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.label10.ForeColor = Color.Silver;
            this.label10.Location = new Point(137, 331);
            this.label10.Name = "label10";
            this.label10.Size = new Size(99, 16);
            this.label10.TabIndex = 10;
            this.label10.Text = "Rotation Angle:";
            // 
            // numRotationAngle
            // 
            this.numRotationAngle.BackColor = Color.Black;
            this.numRotationAngle.BorderStyle = BorderStyle.FixedSingle;
            this.numRotationAngle.DecimalPlaces = 2;
            this.numRotationAngle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.numRotationAngle.ForeColor = Color.FromArgb(224, 224, 224);
            this.numRotationAngle.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numRotationAngle.Location = new Point(240, 329);
            this.numRotationAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numRotationAngle.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.numRotationAngle.Name = "numRotationAngle";
            this.numRotationAngle.Size = new System.Drawing.Size(83, 22);
            this.numRotationAngle.TabIndex = 9;
            this.numRotationAngle.TextAlign = HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numRotationAngle, "The currently measured rotation angle");
            // 
            // btnSetRotationToMatrix
            // 
            this.btnSetRotationToMatrix.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetRotationToMatrix.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetRotationToMatrix.BackColor = Color.Transparent;
            this.btnSetRotationToMatrix.BorderColorDown = Color.White;
            this.btnSetRotationToMatrix.BorderColorUp = Color.White;
            this.btnSetRotationToMatrix.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnSetRotationToMatrix.ButtonColorDown = Color.Black;
            this.btnSetRotationToMatrix.ButtonColorUp = Color.Black;
            this.btnSetRotationToMatrix.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnSetRotationToMatrix.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnSetRotationToMatrix.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnSetRotationToMatrix.ButtonImageOff = Properties.Resources.MatrixRotate1;
            this.btnSetRotationToMatrix.ButtonImageOn = Properties.Resources.MatrixRotate1;
            this.btnSetRotationToMatrix.ButtonOn = false;
            this.btnSetRotationToMatrix.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnSetRotationToMatrix.ButtonToggleMode = false;
            this.btnSetRotationToMatrix.CornerRadius = 9;
            this.btnSetRotationToMatrix.CornerRadiusLowerLeft = 11;
            this.btnSetRotationToMatrix.CornerRadiusLowerRight = 11;
            this.btnSetRotationToMatrix.CornerRadiusUpperLeft = 11;
            this.btnSetRotationToMatrix.CornerRadiusUpperRight = 11;
            this.btnSetRotationToMatrix.DrawIndividualCorners = false;
            this.btnSetRotationToMatrix.EnableImage = true;
            this.btnSetRotationToMatrix.EnableShadow = true;
            this.btnSetRotationToMatrix.EnableText = true;
            this.btnSetRotationToMatrix.ImageCentered = false;
            this.btnSetRotationToMatrix.ImageOffsetX = 60;
            this.btnSetRotationToMatrix.Location = new Point(410, 320);
            this.btnSetRotationToMatrix.Name = "btnSetRotationToMatrix";
            this.btnSetRotationToMatrix.SetParent = tabPage6;
            this.btnSetRotationToMatrix.ShadowColor = Color.Black;
            this.btnSetRotationToMatrix.ShadowThickness = 3;
            this.btnSetRotationToMatrix.Size = new System.Drawing.Size(94, 36);
            this.btnSetRotationToMatrix.TabIndex = 8;
            this.btnSetRotationToMatrix.TextColorDown = Color.White;
            this.btnSetRotationToMatrix.TextColorUp = Color.White;
            this.btnSetRotationToMatrix.TextDown = "Set";
            this.btnSetRotationToMatrix.TextFont = new Font("Arial", 10F);
            this.btnSetRotationToMatrix.TextOffsetX = -10;
            this.btnSetRotationToMatrix.TextUp = "Set";
            this.toolTip.SetToolTip(this.btnSetRotationToMatrix, "The currently measured rotation angle will applied for the scanning template and" +
                    " all x,y scan field coordinates will rotated by this angle");
            this.btnSetRotationToMatrix.TransparentColor = Color.Maroon;
            this.btnSetRotationToMatrix.Click += new System.EventHandler(this.OnBtnAdjAngle);
            // 
            // btnResetToZero
            // 
            this.btnResetToZero.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnResetToZero.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnResetToZero.BackColor = Color.Transparent;
            this.btnResetToZero.BorderColorDown = Color.White;
            this.btnResetToZero.BorderColorUp = Color.White;
            this.btnResetToZero.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnResetToZero.ButtonColorDown = Color.Black;
            this.btnResetToZero.ButtonColorUp = Color.Black;
            this.btnResetToZero.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnResetToZero.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnResetToZero.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnResetToZero.ButtonImageOff = ((System.Drawing.Image)(resources.GetObject("btnResetToZero.ButtonImageOff")));
            this.btnResetToZero.ButtonImageOn = ((System.Drawing.Image)(resources.GetObject("btnResetToZero.ButtonImageOn")));
            this.btnResetToZero.ButtonOn = false;
            this.btnResetToZero.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnResetToZero.ButtonToggleMode = false;
            this.btnResetToZero.CornerRadius = 9;
            this.btnResetToZero.CornerRadiusLowerLeft = 11;
            this.btnResetToZero.CornerRadiusLowerRight = 11;
            this.btnResetToZero.CornerRadiusUpperLeft = 11;
            this.btnResetToZero.CornerRadiusUpperRight = 11;
            this.btnResetToZero.DrawIndividualCorners = false;
            this.btnResetToZero.EnableImage = true;
            this.btnResetToZero.EnableShadow = true;
            this.btnResetToZero.EnableText = true;
            this.btnResetToZero.ImageCentered = false;
            this.btnResetToZero.ImageOffsetX = 17;
            this.btnResetToZero.Location = new Point(6, 399);
            this.btnResetToZero.Name = "btnResetToZero";
            this.btnResetToZero.SetParent = tabPage6;
            this.btnResetToZero.ShadowColor = Color.Black;
            this.btnResetToZero.ShadowThickness = 3;
            this.btnResetToZero.Size = new System.Drawing.Size(163, 36);
            this.btnResetToZero.TabIndex = 5;
            this.btnResetToZero.TextColorDown = Color.White;
            this.btnResetToZero.TextColorUp = Color.White;
            this.btnResetToZero.TextDown = "Reset to 0°";
            this.btnResetToZero.TextFont = new Font("Arial", 10F);
            this.btnResetToZero.TextOffsetX = 15;
            this.btnResetToZero.TextUp = "Reset to 0°";
            this.toolTip.SetToolTip(this.btnResetToZero, "This will reset the rotation angle. All x,y scan field coordinates will rotated " +
                    "back to 0°");
            this.btnResetToZero.TransparentColor = Color.Magenta;
            this.btnResetToZero.Click += new System.EventHandler(this.OnBtnAdjAngle);
            // 
            // btnSetRefPoint2
            // 
            this.btnSetRefPoint2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetRefPoint2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetRefPoint2.BackColor = Color.Transparent;
            this.btnSetRefPoint2.BorderColorDown = Color.White;
            this.btnSetRefPoint2.BorderColorUp = Color.White;
            this.btnSetRefPoint2.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnSetRefPoint2.ButtonColorDown = Color.Black;
            this.btnSetRefPoint2.ButtonColorUp = Color.Black;
            this.btnSetRefPoint2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnSetRefPoint2.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnSetRefPoint2.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnSetRefPoint2.ButtonImageOff = ((System.Drawing.Image)(resources.GetObject("btnSetRefPoint2.ButtonImageOff")));
            this.btnSetRefPoint2.ButtonImageOn = ((System.Drawing.Image)(resources.GetObject("btnSetRefPoint2.ButtonImageOn")));
            this.btnSetRefPoint2.ButtonOn = false;
            this.btnSetRefPoint2.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnSetRefPoint2.ButtonToggleMode = true;
            this.btnSetRefPoint2.CornerRadius = 9;
            this.btnSetRefPoint2.CornerRadiusLowerLeft = 11;
            this.btnSetRefPoint2.CornerRadiusLowerRight = 11;
            this.btnSetRefPoint2.CornerRadiusUpperLeft = 11;
            this.btnSetRefPoint2.CornerRadiusUpperRight = 11;
            this.btnSetRefPoint2.DrawIndividualCorners = false;
            this.btnSetRefPoint2.Enabled = false;
            this.btnSetRefPoint2.EnableImage = true;
            this.btnSetRefPoint2.EnableShadow = true;
            this.btnSetRefPoint2.EnableText = true;
            this.btnSetRefPoint2.ImageCentered = false;
            this.btnSetRefPoint2.ImageOffsetX = 165;
            this.btnSetRefPoint2.Location = new Point(297, 229);
            this.btnSetRefPoint2.Name = "btnSetRefPoint2";
            this.btnSetRefPoint2.SetParent = tabPage6;
            this.btnSetRefPoint2.ShadowColor = Color.Black;
            this.btnSetRefPoint2.ShadowThickness = 3;
            this.btnSetRefPoint2.Size = new System.Drawing.Size(207, 36);
            this.btnSetRefPoint2.TabIndex = 6;
            this.btnSetRefPoint2.TextColorDown = Color.White;
            this.btnSetRefPoint2.TextColorUp = Color.White;
            this.btnSetRefPoint2.TextDown = "Reference point 2";
            this.btnSetRefPoint2.TextFont = new Font("Arial", 10F);
            this.btnSetRefPoint2.TextOffsetX = -17;
            this.btnSetRefPoint2.TextUp = "Set reference point 2";
            this.toolTip.SetToolTip(this.btnSetRefPoint2, "This is the second x,y measure point for the angle measurement");
            this.btnSetRefPoint2.TransparentColor = Color.Magenta;
            this.btnSetRefPoint2.Click += new System.EventHandler(this.OnBtnAdjAngle);
            // 
            // btnSetRefPoint1
            // 
            this.btnSetRefPoint1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnSetRefPoint1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnSetRefPoint1.BackColor = Color.Transparent;
            this.btnSetRefPoint1.BorderColorDown = Color.White;
            this.btnSetRefPoint1.BorderColorUp = Color.White;
            this.btnSetRefPoint1.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnSetRefPoint1.ButtonColorDown = Color.Black;
            this.btnSetRefPoint1.ButtonColorUp = Color.Black;
            this.btnSetRefPoint1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnSetRefPoint1.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnSetRefPoint1.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnSetRefPoint1.ButtonImageOff = ((System.Drawing.Image)(resources.GetObject("btnSetRefPoint1.ButtonImageOff")));
            this.btnSetRefPoint1.ButtonImageOn = ((System.Drawing.Image)(resources.GetObject("btnSetRefPoint1.ButtonImageOn")));
            this.btnSetRefPoint1.ButtonOn = false;
            this.btnSetRefPoint1.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnSetRefPoint1.ButtonToggleMode = true;
            this.btnSetRefPoint1.CornerRadius = 9;
            this.btnSetRefPoint1.CornerRadiusLowerLeft = 11;
            this.btnSetRefPoint1.CornerRadiusLowerRight = 11;
            this.btnSetRefPoint1.CornerRadiusUpperLeft = 11;
            this.btnSetRefPoint1.CornerRadiusUpperRight = 11;
            this.btnSetRefPoint1.DrawIndividualCorners = false;
            this.btnSetRefPoint1.EnableImage = true;
            this.btnSetRefPoint1.EnableShadow = true;
            this.btnSetRefPoint1.EnableText = true;
            this.btnSetRefPoint1.ImageCentered = false;
            this.btnSetRefPoint1.ImageOffsetX = 9;
            this.btnSetRefPoint1.Location = new Point(59, 229);
            this.btnSetRefPoint1.Name = "btnSetRefPoint1";
            this.btnSetRefPoint1.SetParent = tabPage6;
            this.btnSetRefPoint1.ShadowColor = Color.Black;
            this.btnSetRefPoint1.ShadowThickness = 3;
            this.btnSetRefPoint1.Size = new System.Drawing.Size(207, 36);
            this.btnSetRefPoint1.TabIndex = 7;
            this.btnSetRefPoint1.TextColorDown = Color.White;
            this.btnSetRefPoint1.TextColorUp = Color.White;
            this.btnSetRefPoint1.TextDown = "Reference point 1";
            this.btnSetRefPoint1.TextFont = new Font("Arial", 10F);
            this.btnSetRefPoint1.TextOffsetX = 15;
            this.btnSetRefPoint1.TextUp = "Set reference point 1";
            this.toolTip.SetToolTip(this.btnSetRefPoint1, "This is the first x,y measure point for the angle measurement (and the rotation " +
                    "point for the matrix!)");
            this.btnSetRefPoint1.TransparentColor = Color.Magenta;
            this.btnSetRefPoint1.Click += new System.EventHandler(this.OnBtnAdjAngle);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(15, 17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(163, 197);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // lblCurrentShadingPosition
            // 
            this.lblCurrentShadingPosition.BackColor = Color.Transparent;
            this.lblCurrentShadingPosition.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentShadingPosition.ForeColor = Color.Silver;
            this.lblCurrentShadingPosition.Location = new Point(0, 371);
            this.lblCurrentShadingPosition.Name = "lblCurrentShadingPosition";
            this.lblCurrentShadingPosition.Size = new Size(575, 21);
            this.lblCurrentShadingPosition.TabIndex = 23;
            this.lblCurrentShadingPosition.Text = "Current shading position :  stage [x, y] = [0.0, 0.0] µm";
            this.lblCurrentShadingPosition.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.lblCurrentShadingPosition, "This is the current shading correction stage position where the shading image wil" +
                    "l acquired");
            // 
            // chkEnableShadingCorrection
            // 
            this.chkEnableShadingCorrection.AutoSize = true;
            this.chkEnableShadingCorrection.ForeColor = Color.Silver;
            this.chkEnableShadingCorrection.Location = new Point(7, 447);
            this.chkEnableShadingCorrection.Name = "chkEnableShadingCorrection";
            this.chkEnableShadingCorrection.Size = new System.Drawing.Size(203, 17);
            this.chkEnableShadingCorrection.TabIndex = 20;
            this.chkEnableShadingCorrection.Text = "Enable the shading correction feature";
            this.toolTip.SetToolTip(this.chkEnableShadingCorrection, "If enabled the system will acquire a shading images at the position taught in an" +
                    "d will use this image to make the correction.");
            this.chkEnableShadingCorrection.UseVisualStyleBackColor = true;
            // 
            // btnCloseShadingForm
            // 
            this.btnCloseShadingForm.AutoScrollMargin = new Size(0, 0);
            this.btnCloseShadingForm.AutoScrollMinSize = new Size(0, 0);
            this.btnCloseShadingForm.BackColor = Color.Transparent;
            this.btnCloseShadingForm.BorderColorDown = Color.White;
            this.btnCloseShadingForm.BorderColorUp = Color.White;
            this.btnCloseShadingForm.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnCloseShadingForm.ButtonColorDown = Color.Black;
            this.btnCloseShadingForm.ButtonColorUp = Color.Black;
            this.btnCloseShadingForm.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnCloseShadingForm.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnCloseShadingForm.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnCloseShadingForm.ButtonImageOff = null;
            this.btnCloseShadingForm.ButtonImageOn = null;
            this.btnCloseShadingForm.ButtonOn = false;
            this.btnCloseShadingForm.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnCloseShadingForm.ButtonToggleMode = false;
            this.btnCloseShadingForm.CornerRadius = 9;
            this.btnCloseShadingForm.CornerRadiusLowerLeft = 11;
            this.btnCloseShadingForm.CornerRadiusLowerRight = 11;
            this.btnCloseShadingForm.CornerRadiusUpperLeft = 11;
            this.btnCloseShadingForm.CornerRadiusUpperRight = 11;
            this.btnCloseShadingForm.DrawIndividualCorners = false;
            this.btnCloseShadingForm.EnableImage = true;
            this.btnCloseShadingForm.EnableShadow = true;
            this.btnCloseShadingForm.EnableText = true;
            this.btnCloseShadingForm.ImageCentered = false;
            this.btnCloseShadingForm.ImageOffsetX = 60;
            this.btnCloseShadingForm.Location = new Point(481, 428);
            this.btnCloseShadingForm.Name = "btnCloseShadingForm";
            this.btnCloseShadingForm.SetParent = tabShadingCorrection;
            this.btnCloseShadingForm.ShadowColor = Color.Black;
            this.btnCloseShadingForm.ShadowThickness = 3;
            this.btnCloseShadingForm.Size = new System.Drawing.Size(94, 36);
            this.btnCloseShadingForm.TabIndex = 8;
            this.btnCloseShadingForm.TextColorDown = Color.White;
            this.btnCloseShadingForm.TextColorUp = Color.White;
            this.btnCloseShadingForm.TextDown = "Close";
            this.btnCloseShadingForm.TextFont = new Font("Arial", 10F);
            this.btnCloseShadingForm.TextOffsetX = 0;
            this.btnCloseShadingForm.TextUp = "Close";
            this.toolTip.SetToolTip(this.btnCloseShadingForm, "The currently measured rotation angle will applied for the scanning template and" +
                    " all x,y scan field coordinates will rotated by this angle");
            this.btnCloseShadingForm.TransparentColor = Color.Maroon;
            this.btnCloseShadingForm.Click += new System.EventHandler(this.OnBtnCloseAngleFrm);
            // 
            // tabShadingCorrection
            // 
            this.tabShadingCorrection.BackColor = Color.DimGray;
            this.tabShadingCorrection.Controls.Add(this.lblCurrentShadingPosition);
            this.tabShadingCorrection.Controls.Add(this.label20);
            this.tabShadingCorrection.Controls.Add(this.label16);
            this.tabShadingCorrection.Controls.Add(this.chkEnableShadingCorrection);
            this.tabShadingCorrection.Controls.Add(this.btnMoveToShadingPosition);
            this.tabShadingCorrection.Controls.Add(this.btnCloseShadingForm);
            this.tabShadingCorrection.Controls.Add(this.label17);
            this.tabShadingCorrection.Controls.Add(this.label18);
            this.tabShadingCorrection.Controls.Add(this.label19);
            this.tabShadingCorrection.Controls.Add(this.btnLearnShadingPosition);
            this.tabShadingCorrection.Controls.Add(this.pictureBox2);
            this.tabShadingCorrection.Location = new Point(4, 26);
            this.tabShadingCorrection.Name = "tabShadingCorrection";
            this.tabShadingCorrection.Size = new System.Drawing.Size(578, 488);
            this.tabShadingCorrection.TabIndex = 5;
            this.tabShadingCorrection.Text = "tabShadingCorrection";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = Color.Transparent;
            this.label20.Font = new Font("Microsoft Sans Serif", 9.75F, ((FontStyle)((FontStyle.Bold | FontStyle.Underline))), GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = Color.Silver;
            this.label20.Location = new Point(176, 146);
            this.label20.Name = "label20";
            this.label20.Size = new Size(32, 16);
            this.label20.TabIndex = 22;
            this.label20.Text = "TIP";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = Color.Transparent;
            this.label16.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = Color.Silver;
            this.label16.Location = new Point(176, 177);
            this.label16.Name = "label16";
            this.label16.Size = new Size(383, 16);
            this.label16.TabIndex = 21;
            this.label16.Text = "Try to find a x, y positon outside your sample to reduce artefacts";
            // 
            // btnMoveToShadingPosition
            // 
            this.btnMoveToShadingPosition.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnMoveToShadingPosition.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnMoveToShadingPosition.BackColor = Color.Transparent;
            this.btnMoveToShadingPosition.BorderColorDown = Color.White;
            this.btnMoveToShadingPosition.BorderColorUp = Color.White;
            this.btnMoveToShadingPosition.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnMoveToShadingPosition.ButtonColorDown = Color.Black;
            this.btnMoveToShadingPosition.ButtonColorUp = Color.Black;
            this.btnMoveToShadingPosition.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnMoveToShadingPosition.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnMoveToShadingPosition.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnMoveToShadingPosition.ButtonImageOff = Properties.Resources.Stage;
            this.btnMoveToShadingPosition.ButtonImageOn = Properties.Resources.Stage;
            this.btnMoveToShadingPosition.ButtonOn = false;
            this.btnMoveToShadingPosition.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnMoveToShadingPosition.ButtonToggleMode = false;
            this.btnMoveToShadingPosition.CornerRadius = 9;
            this.btnMoveToShadingPosition.CornerRadiusLowerLeft = 11;
            this.btnMoveToShadingPosition.CornerRadiusLowerRight = 11;
            this.btnMoveToShadingPosition.CornerRadiusUpperLeft = 11;
            this.btnMoveToShadingPosition.CornerRadiusUpperRight = 11;
            this.btnMoveToShadingPosition.DrawIndividualCorners = false;
            this.btnMoveToShadingPosition.EnableImage = true;
            this.btnMoveToShadingPosition.EnableShadow = true;
            this.btnMoveToShadingPosition.EnableText = true;
            this.btnMoveToShadingPosition.ImageCentered = false;
            this.btnMoveToShadingPosition.ImageOffsetX = 9;
            this.btnMoveToShadingPosition.Location = new Point(106, 315);
            this.btnMoveToShadingPosition.Name = "btnMoveToShadingPosition";
            this.btnMoveToShadingPosition.SetParent = tabShadingCorrection;
            this.btnMoveToShadingPosition.ShadowColor = Color.Black;
            this.btnMoveToShadingPosition.ShadowThickness = 3;
            this.btnMoveToShadingPosition.Size = new System.Drawing.Size(367, 36);
            this.btnMoveToShadingPosition.TabIndex = 7;
            this.btnMoveToShadingPosition.TextColorDown = Color.White;
            this.btnMoveToShadingPosition.TextColorUp = Color.White;
            this.btnMoveToShadingPosition.TextDown = "Move stage to the x, y shading correction position";
            this.btnMoveToShadingPosition.TextFont = new Font("Arial", 10F);
            this.btnMoveToShadingPosition.TextOffsetX = 15;
            this.btnMoveToShadingPosition.TextUp = "Move stage to the x, y shading correction position";
            this.toolTip.SetToolTip(this.btnMoveToShadingPosition, "This is for test only. The stage will move to the currently shading correction s" +
                    "tage position");
            this.btnMoveToShadingPosition.TransparentColor = Color.Magenta;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = Color.Transparent;
            this.label17.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = Color.Silver;
            this.label17.Location = new Point(174, 101);
            this.label17.Name = "label17";
            this.label17.Size = new Size(349, 16);
            this.label17.TabIndex = 18;
            this.label17.Text = "2.) Select \"Learn the x, y ...\" button to teach this x, y position";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = Color.Transparent;
            this.label18.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = Color.Silver;
            this.label18.Location = new Point(174, 73);
            this.label18.Name = "label18";
            this.label18.Size = new Size(348, 16);
            this.label18.TabIndex = 17;
            this.label18.Text = "1.) Move to stage to the x, y position for the shading image";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = Color.Transparent;
            this.label19.Font = new Font("Microsoft Sans Serif", 9.75F, ((FontStyle)((FontStyle.Bold | FontStyle.Underline))), GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = Color.Silver;
            this.label19.Location = new Point(174, 39);
            this.label19.Name = "label19";
            this.label19.Size = new Size(55, 16);
            this.label19.TabIndex = 16;
            this.label19.Text = "To Do:";
            // 
            // btnLearnShadingPosition
            // 
            this.btnLearnShadingPosition.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.btnLearnShadingPosition.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.btnLearnShadingPosition.BackColor = Color.Transparent;
            this.btnLearnShadingPosition.BorderColorDown = Color.White;
            this.btnLearnShadingPosition.BorderColorUp = Color.White;
            this.btnLearnShadingPosition.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnLearnShadingPosition.ButtonColorDown = Color.Black;
            this.btnLearnShadingPosition.ButtonColorUp = Color.Black;
            this.btnLearnShadingPosition.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnLearnShadingPosition.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnLearnShadingPosition.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnLearnShadingPosition.ButtonImageOff = global::EvvaTra.Properties.Resources.ShadingCorrectionBtn1;
            this.btnLearnShadingPosition.ButtonImageOn = global::EvvaTra.Properties.Resources.ShadingCorrectionBtn1;
            this.btnLearnShadingPosition.ButtonOn = false;
            this.btnLearnShadingPosition.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnLearnShadingPosition.ButtonToggleMode = false;
            this.btnLearnShadingPosition.CornerRadius = 9;
            this.btnLearnShadingPosition.CornerRadiusLowerLeft = 11;
            this.btnLearnShadingPosition.CornerRadiusLowerRight = 11;
            this.btnLearnShadingPosition.CornerRadiusUpperLeft = 11;
            this.btnLearnShadingPosition.CornerRadiusUpperRight = 11;
            this.btnLearnShadingPosition.DrawIndividualCorners = false;
            this.btnLearnShadingPosition.EnableImage = true;
            this.btnLearnShadingPosition.EnableShadow = true;
            this.btnLearnShadingPosition.EnableText = true;
            this.btnLearnShadingPosition.ImageCentered = false;
            this.btnLearnShadingPosition.ImageOffsetX = 13;
            this.btnLearnShadingPosition.Location = new Point(106, 273);
            this.btnLearnShadingPosition.Name = "btnLearnShadingPosition";
            this.btnLearnShadingPosition.SetParent = tabShadingCorrection;
            this.btnLearnShadingPosition.ShadowColor = Color.Black;
            this.btnLearnShadingPosition.ShadowThickness = 3;
            this.btnLearnShadingPosition.Size = new System.Drawing.Size(367, 36);
            this.btnLearnShadingPosition.TabIndex = 7;
            this.btnLearnShadingPosition.TextColorDown = Color.White;
            this.btnLearnShadingPosition.TextColorUp = Color.White;
            this.btnLearnShadingPosition.TextDown = "Learn the x, y shading correction position";
            this.btnLearnShadingPosition.TextFont = new Font("Arial", 10F);
            this.btnLearnShadingPosition.TextOffsetX = 15;
            this.btnLearnShadingPosition.TextUp = "Learn the x, y shading correction position";
            this.toolTip.SetToolTip(this.btnLearnShadingPosition, "This is the stage position the system will move to to acquire the shading image." +
                    "");
            this.btnLearnShadingPosition.TransparentColor = Color.Magenta;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::EvvaTra.Properties.Resources.ShadingCorrection;
            this.pictureBox2.Location = new Point(7, 14);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(163, 197);
            this.pictureBox2.TabIndex = 15;
            this.pictureBox2.TabStop = false;
            // 
            // numAdjustScanfieldOffsetDZ
            // 
            this.numAdjustScanfieldOffsetDZ.BackColor = Color.FromArgb(35, 39, 46);
            this.numAdjustScanfieldOffsetDZ.BorderStyle = BorderStyle.FixedSingle;
            this.numAdjustScanfieldOffsetDZ.DecimalPlaces = 1;
            this.numAdjustScanfieldOffsetDZ.ForeColor = Color.White;
            this.numAdjustScanfieldOffsetDZ.Location = new Point(429, 264);
            this.numAdjustScanfieldOffsetDZ.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numAdjustScanfieldOffsetDZ.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.numAdjustScanfieldOffsetDZ.Name = "numAdjustScanfieldOffsetDZ";
            this.numAdjustScanfieldOffsetDZ.Size = new System.Drawing.Size(97, 20);
            this.numAdjustScanfieldOffsetDZ.TabIndex = 45;
            this.numAdjustScanfieldOffsetDZ.TextAlign = HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numAdjustScanfieldOffsetDZ, "The offset Z stage position measured (or adjusted manually)");
            this.numAdjustScanfieldOffsetDZ.ValueChanged += new System.EventHandler(this.OnNumAdjustScanfieldOffsetValueChanged);
            // 
            // numAdjustScanfieldOffsetDX
            // 
            this.numAdjustScanfieldOffsetDX.BackColor = Color.FromArgb(35, 39, 46);
            this.numAdjustScanfieldOffsetDX.BorderStyle = BorderStyle.FixedSingle;
            this.numAdjustScanfieldOffsetDX.DecimalPlaces = 1;
            this.numAdjustScanfieldOffsetDX.ForeColor = Color.White;
            this.numAdjustScanfieldOffsetDX.Location = new Point(225, 264);
            this.numAdjustScanfieldOffsetDX.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numAdjustScanfieldOffsetDX.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numAdjustScanfieldOffsetDX.Name = "numAdjustScanfieldOffsetDX";
            this.numAdjustScanfieldOffsetDX.Size = new System.Drawing.Size(97, 20);
            this.numAdjustScanfieldOffsetDX.TabIndex = 41;
            this.numAdjustScanfieldOffsetDX.TextAlign = HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numAdjustScanfieldOffsetDX, "The offset X stage position measured (or adjusted manually)");
            this.numAdjustScanfieldOffsetDX.ValueChanged += new System.EventHandler(this.OnNumAdjustScanfieldOffsetValueChanged);
            // 
            // numAdjustScanfieldOffsetDY
            // 
            this.numAdjustScanfieldOffsetDY.BackColor = Color.FromArgb(35, 39, 46);
            this.numAdjustScanfieldOffsetDY.BorderStyle = BorderStyle.FixedSingle;
            this.numAdjustScanfieldOffsetDY.DecimalPlaces = 1;
            this.numAdjustScanfieldOffsetDY.ForeColor = Color.White;
            this.numAdjustScanfieldOffsetDY.Location = new Point(327, 264);
            this.numAdjustScanfieldOffsetDY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numAdjustScanfieldOffsetDY.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numAdjustScanfieldOffsetDY.Name = "numAdjustScanfieldOffsetDY";
            this.numAdjustScanfieldOffsetDY.Size = new System.Drawing.Size(97, 20);
            this.numAdjustScanfieldOffsetDY.TabIndex = 42;
            this.numAdjustScanfieldOffsetDY.TextAlign = HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.numAdjustScanfieldOffsetDY, "The offset Y stage position measured (or adjusted manually)");
            this.numAdjustScanfieldOffsetDY.ValueChanged += new System.EventHandler(this.OnNumAdjustScanfieldOffsetValueChanged);
            // 
            // btnAdjustScanfieldOffsetSetOffsetPosition
            // 
            this.btnAdjustScanfieldOffsetSetOffsetPosition.AutoScrollMargin = new Size(0, 0);
            this.btnAdjustScanfieldOffsetSetOffsetPosition.AutoScrollMinSize = new Size(0, 0);
            this.btnAdjustScanfieldOffsetSetOffsetPosition.BackColor = Color.Transparent;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.BorderColorDown = Color.White;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.BorderColorUp = Color.White;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.ButtonColorDown = Color.Black;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.ButtonColorUp = Color.Black;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnAdjustScanfieldOffsetSetOffsetPosition.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnAdjustScanfieldOffsetSetOffsetPosition.ButtonImageOff = global::EvvaTra.Properties.Resources.SetOffsetPosition;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.ButtonImageOn = global::EvvaTra.Properties.Resources.SetOffsetPosition;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.ButtonOn = false;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.ButtonToggleMode = false;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.CornerRadius = 9;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.CornerRadiusLowerLeft = 11;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.CornerRadiusLowerRight = 11;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.CornerRadiusUpperLeft = 11;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.CornerRadiusUpperRight = 11;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.DrawIndividualCorners = false;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.EnableImage = true;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.EnableShadow = true;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.EnableText = true;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.ImageCentered = false;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.ImageOffsetX = 13;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.Location = new Point(75, 395);
            this.btnAdjustScanfieldOffsetSetOffsetPosition.Name = "btnAdjustScanfieldOffsetSetOffsetPosition";
            this.btnAdjustScanfieldOffsetSetOffsetPosition.SetParent = tabScanfieldOffset;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.ShadowColor = Color.Black;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.ShadowThickness = 3;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.Size = new System.Drawing.Size(428, 36);
            this.btnAdjustScanfieldOffsetSetOffsetPosition.TabIndex = 7;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.TextColorDown = Color.White;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.TextColorUp = Color.White;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.TextDown = "Assign the dx,  dy,  dz offset measured to all scanfields";
            this.btnAdjustScanfieldOffsetSetOffsetPosition.TextFont = new Font("Arial", 10F);
            this.btnAdjustScanfieldOffsetSetOffsetPosition.TextOffsetX = 15;
            this.btnAdjustScanfieldOffsetSetOffsetPosition.TextUp = "Assign the dx,  dy,  dz offset measured to all scanfields";
            this.toolTip.SetToolTip(this.btnAdjustScanfieldOffsetSetOffsetPosition, "If the offset was measured successfully ... this button will write the new scan" +
                    "fied x, y, z data using this offset");
            this.btnAdjustScanfieldOffsetSetOffsetPosition.TransparentColor = Color.Magenta;
            // 
            // tabScanfieldOffset
            // 
            this.tabScanfieldOffset.BackColor = Color.DimGray;
            this.tabScanfieldOffset.Controls.Add(this.label55);
            this.tabScanfieldOffset.Controls.Add(this.numAdjustScanfieldOffsetDZ);
            this.tabScanfieldOffset.Controls.Add(this.label54);
            this.tabScanfieldOffset.Controls.Add(this.numAdjustScanfieldOffsetDX);
            this.tabScanfieldOffset.Controls.Add(this.numAdjustScanfieldOffsetDY);
            this.tabScanfieldOffset.Controls.Add(this.label52);
            this.tabScanfieldOffset.Controls.Add(this.label53);
            this.tabScanfieldOffset.Controls.Add(this.lblAdjustScanfieldOffsetOffsetPosition);
            this.tabScanfieldOffset.Controls.Add(this.label51);
            this.tabScanfieldOffset.Controls.Add(this.lblAdjustScanfieldOffsetCurrentPosition);
            this.tabScanfieldOffset.Controls.Add(this.label49);
            this.tabScanfieldOffset.Controls.Add(this.label45);
            this.tabScanfieldOffset.Controls.Add(this.label44);
            this.tabScanfieldOffset.Controls.Add(this.label40);
            this.tabScanfieldOffset.Controls.Add(this.label41);
            this.tabScanfieldOffset.Controls.Add(this.label42);
            this.tabScanfieldOffset.Controls.Add(this.btnAdjustScanfieldOffsetSetOffsetPosition);
            this.tabScanfieldOffset.Controls.Add(this.btnAdjustScanfieldOffsetReadOffsetPosition);
            this.tabScanfieldOffset.Controls.Add(this.btnAdjustScanfieldOffsetReadCurrentPosition);
            this.tabScanfieldOffset.Controls.Add(this.pictureBox5);
            this.tabScanfieldOffset.Location = new Point(4, 26);
            this.tabScanfieldOffset.Name = "tabScanfieldOffset";
            this.tabScanfieldOffset.Padding = new Padding(3, 3, 3, 3);
            this.tabScanfieldOffset.Size = new System.Drawing.Size(578, 488);
            this.tabScanfieldOffset.TabIndex = 6;
            this.tabScanfieldOffset.Text = "ScanfieldOffset";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.BackColor = Color.Transparent;
            this.label55.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label55.ForeColor = Color.Silver;
            this.label55.Location = new Point(242, 119);
            this.label55.Name = "label55";
            this.label55.Size = new Size(326, 16);
            this.label55.TabIndex = 47;
            this.label55.Text = "5.) Finally, assign the dx,  dy,  dz value to all scanfields";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.BackColor = Color.Transparent;
            this.label54.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label54.ForeColor = Color.Silver;
            this.label54.Location = new Point(451, 247);
            this.label54.Name = "label54";
            this.label54.Size = new Size(43, 13);
            this.label54.TabIndex = 46;
            this.label54.Text = "dZ [µm]";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.BackColor = Color.Transparent;
            this.label52.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label52.ForeColor = Color.Silver;
            this.label52.Location = new Point(244, 247);
            this.label52.Name = "label52";
            this.label52.Size = new Size(43, 13);
            this.label52.TabIndex = 43;
            this.label52.Text = "dX [µm]";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.BackColor = Color.Transparent;
            this.label53.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label53.ForeColor = Color.Silver;
            this.label53.Location = new Point(350, 247);
            this.label53.Name = "label53";
            this.label53.Size = new Size(43, 13);
            this.label53.TabIndex = 44;
            this.label53.Text = "dY [µm]";
            // 
            // lblAdjustScanfieldOffsetOffsetPosition
            // 
            this.lblAdjustScanfieldOffsetOffsetPosition.AutoSize = true;
            this.lblAdjustScanfieldOffsetOffsetPosition.BackColor = Color.Transparent;
            this.lblAdjustScanfieldOffsetOffsetPosition.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAdjustScanfieldOffsetOffsetPosition.ForeColor = Color.Silver;
            this.lblAdjustScanfieldOffsetOffsetPosition.Location = new Point(223, 342);
            this.lblAdjustScanfieldOffsetOffsetPosition.Name = "lblAdjustScanfieldOffsetOffsetPosition";
            this.lblAdjustScanfieldOffsetOffsetPosition.Size = new Size(191, 16);
            this.lblAdjustScanfieldOffsetOffsetPosition.TabIndex = 40;
            this.lblAdjustScanfieldOffsetOffsetPosition.Text = "[ dx,  dy,  dz] = [0.0,  0.0,  0.0] µm";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.BackColor = Color.Transparent;
            this.label51.Font = new Font("Microsoft Sans Serif", 9.75F, ((FontStyle)((FontStyle.Bold | FontStyle.Underline))), GraphicsUnit.Point, ((byte)(0)));
            this.label51.ForeColor = Color.Silver;
            this.label51.Location = new Point(223, 318);
            this.label51.Name = "label51";
            this.label51.Size = new Size(322, 16);
            this.label51.TabIndex = 39;
            this.label51.Text = "Difference Current Position --> Offset Position:";
            // 
            // lblAdjustScanfieldOffsetCurrentPosition
            // 
            this.lblAdjustScanfieldOffsetCurrentPosition.AutoSize = true;
            this.lblAdjustScanfieldOffsetCurrentPosition.BackColor = Color.Transparent;
            this.lblAdjustScanfieldOffsetCurrentPosition.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAdjustScanfieldOffsetCurrentPosition.ForeColor = Color.Silver;
            this.lblAdjustScanfieldOffsetCurrentPosition.Location = new Point(223, 197);
            this.lblAdjustScanfieldOffsetCurrentPosition.Name = "lblAdjustScanfieldOffsetCurrentPosition";
            this.lblAdjustScanfieldOffsetCurrentPosition.Size = new Size(167, 16);
            this.lblAdjustScanfieldOffsetCurrentPosition.TabIndex = 38;
            this.lblAdjustScanfieldOffsetCurrentPosition.Text = "[ x,  y,  z] = [0.0,  0.0,  0.0] µm";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.BackColor = Color.Transparent;
            this.label49.Font = new Font("Microsoft Sans Serif", 9.75F, ((FontStyle)((FontStyle.Bold | FontStyle.Underline))), GraphicsUnit.Point, ((byte)(0)));
            this.label49.ForeColor = Color.Silver;
            this.label49.Location = new Point(223, 173);
            this.label49.Name = "label49";
            this.label49.Size = new Size(121, 16);
            this.label49.TabIndex = 37;
            this.label49.Text = "Current Position:";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.BackColor = Color.Transparent;
            this.label45.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = Color.Silver;
            this.label45.Location = new Point(242, 91);
            this.label45.Name = "label45";
            this.label45.Size = new Size(255, 16);
            this.label45.TabIndex = 32;
            this.label45.Text = "4.) Press the \"Read Offset Position\" button";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.BackColor = Color.Transparent;
            this.label44.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = Color.Silver;
            this.label44.Location = new Point(242, 63);
            this.label44.Name = "label44";
            this.label44.Size = new Size(262, 16);
            this.label44.TabIndex = 31;
            this.label44.Text = "3.) Now, move the stage to the new position";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = Color.Transparent;
            this.label40.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = Color.Silver;
            this.label40.Location = new Point(242, 35);
            this.label40.Name = "label40";
            this.label40.Size = new Size(263, 16);
            this.label40.TabIndex = 30;
            this.label40.Text = "2.) Press the \"Read Current Position\" button";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = Color.Transparent;
            this.label41.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = Color.Silver;
            this.label41.Location = new Point(242, 7);
            this.label41.Name = "label41";
            this.label41.Size = new Size(194, 16);
            this.label41.TabIndex = 29;
            this.label41.Text = "1.) Turn on the live image mode";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.BackColor = Color.Transparent;
            this.label42.Font = new Font("Microsoft Sans Serif", 9.75F, ((FontStyle)((FontStyle.Bold | FontStyle.Underline))), GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = Color.Silver;
            this.label42.Location = new Point(179, 7);
            this.label42.Name = "label42";
            this.label42.Size = new Size(55, 16);
            this.label42.TabIndex = 28;
            this.label42.Text = "To Do:";
            // 
            // btnAdjustScanfieldOffsetReadOffsetPosition
            // 
            this.btnAdjustScanfieldOffsetReadOffsetPosition.AutoScrollMargin = new Size(0, 0);
            this.btnAdjustScanfieldOffsetReadOffsetPosition.AutoScrollMinSize = new Size(0, 0);
            this.btnAdjustScanfieldOffsetReadOffsetPosition.BackColor = Color.Transparent;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.BorderColorDown = Color.White;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.BorderColorUp = Color.White;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.ButtonColorDown = Color.Black;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.ButtonColorUp = Color.Black;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnAdjustScanfieldOffsetReadOffsetPosition.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnAdjustScanfieldOffsetReadOffsetPosition.ButtonImageOff = global::EvvaTra.Properties.Resources.ReadOffsetPosition;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.ButtonImageOn = global::EvvaTra.Properties.Resources.ReadOffsetPosition;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.ButtonOn = false;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.ButtonToggleMode = false;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.CornerRadius = 9;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.CornerRadiusLowerLeft = 11;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.CornerRadiusLowerRight = 11;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.CornerRadiusUpperLeft = 11;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.CornerRadiusUpperRight = 11;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.DrawIndividualCorners = false;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.EnableImage = true;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.EnableShadow = true;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.EnableText = true;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.ImageCentered = false;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.ImageOffsetX = 13;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.Location = new Point(16, 256);
            this.btnAdjustScanfieldOffsetReadOffsetPosition.Name = "btnAdjustScanfieldOffsetReadOffsetPosition";
            this.btnAdjustScanfieldOffsetReadOffsetPosition.SetParent = tabScanfieldOffset;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.ShadowColor = Color.Black;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.ShadowThickness = 3;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.Size = new System.Drawing.Size(181, 36);
            this.btnAdjustScanfieldOffsetReadOffsetPosition.TabIndex = 7;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.TextColorDown = Color.White;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.TextColorUp = Color.White;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.TextDown = "Read Offset Position";
            this.btnAdjustScanfieldOffsetReadOffsetPosition.TextFont = new Font("Arial", 10F);
            this.btnAdjustScanfieldOffsetReadOffsetPosition.TextOffsetX = 15;
            this.btnAdjustScanfieldOffsetReadOffsetPosition.TextUp = "Read Offset Position";
            this.toolTip.SetToolTip(this.btnAdjustScanfieldOffsetReadOffsetPosition, "After you red the current position, if you now move the stage into another posi" +
                    "tion, the button click will read the distance of the new position to the old, " +
                    "currentposition");
            this.btnAdjustScanfieldOffsetReadOffsetPosition.TransparentColor = Color.Magenta;
            // 
            // btnAdjustScanfieldOffsetReadCurrentPosition
            // 
            this.btnAdjustScanfieldOffsetReadCurrentPosition.AutoScrollMargin = new Size(0, 0);
            this.btnAdjustScanfieldOffsetReadCurrentPosition.AutoScrollMinSize = new Size(0, 0);
            this.btnAdjustScanfieldOffsetReadCurrentPosition.BackColor = Color.Transparent;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.BorderColorDown = Color.White;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.BorderColorUp = Color.White;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.ButtonColorDown = Color.Black;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.ButtonColorUp = Color.Black;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnAdjustScanfieldOffsetReadCurrentPosition.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnAdjustScanfieldOffsetReadCurrentPosition.ButtonImageOff = global::EvvaTra.Properties.Resources.ReadCurrentPosition;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.ButtonImageOn = global::EvvaTra.Properties.Resources.ReadCurrentPosition;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.ButtonOn = false;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.ButtonToggleMode = false;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.CornerRadius = 9;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.CornerRadiusLowerLeft = 11;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.CornerRadiusLowerRight = 11;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.CornerRadiusUpperLeft = 11;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.CornerRadiusUpperRight = 11;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.DrawIndividualCorners = false;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.EnableImage = true;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.EnableShadow = true;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.EnableText = true;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.ImageCentered = false;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.ImageOffsetX = 13;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.Location = new Point(16, 189);
            this.btnAdjustScanfieldOffsetReadCurrentPosition.Name = "btnAdjustScanfieldOffsetReadCurrentPosition";
            this.btnAdjustScanfieldOffsetReadCurrentPosition.SetParent = tabScanfieldOffset;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.ShadowColor = Color.Black;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.ShadowThickness = 3;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.Size = new System.Drawing.Size(181, 36);
            this.btnAdjustScanfieldOffsetReadCurrentPosition.TabIndex = 7;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.TextColorDown = Color.White;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.TextColorUp = Color.White;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.TextDown = "Read Current Position";
            this.btnAdjustScanfieldOffsetReadCurrentPosition.TextFont = new Font("Arial", 10F);
            this.btnAdjustScanfieldOffsetReadCurrentPosition.TextOffsetX = 15;
            this.btnAdjustScanfieldOffsetReadCurrentPosition.TextUp = "Read Current Position";
            this.toolTip.SetToolTip(this.btnAdjustScanfieldOffsetReadCurrentPosition, "Will read any stage position. Normally this button is not need because the curr" +
                    "ent positon will measured as soon the scanfield was selected");
            this.btnAdjustScanfieldOffsetReadCurrentPosition.TransparentColor = Color.Magenta;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::EvvaTra.Properties.Resources.MoveMatrixScanFields;
            this.pictureBox5.Location = new Point(16, 16);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(143, 128);
            this.pictureBox5.TabIndex = 27;
            this.pictureBox5.TabStop = false;
            // 
            // btnAdjustPredictiveAFCalculate
            // 
            this.btnAdjustPredictiveAFCalculate.AutoScrollMargin = new Size(0, 0);
            this.btnAdjustPredictiveAFCalculate.AutoScrollMinSize = new Size(0, 0);
            this.btnAdjustPredictiveAFCalculate.BackColor = Color.Transparent;
            this.btnAdjustPredictiveAFCalculate.BorderColorDown = Color.White;
            this.btnAdjustPredictiveAFCalculate.BorderColorUp = Color.White;
            this.btnAdjustPredictiveAFCalculate.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnAdjustPredictiveAFCalculate.ButtonColorDown = Color.Black;
            this.btnAdjustPredictiveAFCalculate.ButtonColorUp = Color.Black;
            this.btnAdjustPredictiveAFCalculate.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnAdjustPredictiveAFCalculate.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnAdjustPredictiveAFCalculate.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnAdjustPredictiveAFCalculate.ButtonImageOff = global::EvvaTra.Properties.Resources.PredictiveAFAssign;
            this.btnAdjustPredictiveAFCalculate.ButtonImageOn = global::EvvaTra.Properties.Resources.PredictiveAFAssign;
            this.btnAdjustPredictiveAFCalculate.ButtonOn = false;
            this.btnAdjustPredictiveAFCalculate.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnAdjustPredictiveAFCalculate.ButtonToggleMode = false;
            this.btnAdjustPredictiveAFCalculate.CornerRadius = 9;
            this.btnAdjustPredictiveAFCalculate.CornerRadiusLowerLeft = 11;
            this.btnAdjustPredictiveAFCalculate.CornerRadiusLowerRight = 11;
            this.btnAdjustPredictiveAFCalculate.CornerRadiusUpperLeft = 11;
            this.btnAdjustPredictiveAFCalculate.CornerRadiusUpperRight = 11;
            this.btnAdjustPredictiveAFCalculate.DrawIndividualCorners = false;
            this.btnAdjustPredictiveAFCalculate.EnableImage = true;
            this.btnAdjustPredictiveAFCalculate.EnableShadow = true;
            this.btnAdjustPredictiveAFCalculate.EnableText = true;
            this.btnAdjustPredictiveAFCalculate.ImageCentered = false;
            this.btnAdjustPredictiveAFCalculate.ImageOffsetX = 13;
            this.btnAdjustPredictiveAFCalculate.Location = new Point(100, 426);
            this.btnAdjustPredictiveAFCalculate.Name = "btnAdjustPredictiveAFCalculate";
            this.btnAdjustPredictiveAFCalculate.SetParent = tabPredictiveAF;
            this.btnAdjustPredictiveAFCalculate.ShadowColor = Color.Black;
            this.btnAdjustPredictiveAFCalculate.ShadowThickness = 3;
            this.btnAdjustPredictiveAFCalculate.Size = new System.Drawing.Size(378, 36);
            this.btnAdjustPredictiveAFCalculate.TabIndex = 7;
            this.btnAdjustPredictiveAFCalculate.TextColorDown = Color.White;
            this.btnAdjustPredictiveAFCalculate.TextColorUp = Color.White;
            this.btnAdjustPredictiveAFCalculate.TextDown = "Calculate Predictive Focusmap";
            this.btnAdjustPredictiveAFCalculate.TextFont = new Font("Arial", 10F);
            this.btnAdjustPredictiveAFCalculate.TextOffsetX = 15;
            this.btnAdjustPredictiveAFCalculate.TextUp = "Calculate Predictive Focusmap";
            this.toolTip.SetToolTip(this.btnAdjustPredictiveAFCalculate, "Will use the 3 measured positions to calculate the predictive focus plane. The p" +
                    "redictive focus plane will automatically assigned to the wellplate");
            this.btnAdjustPredictiveAFCalculate.TransparentColor = Color.Magenta;
            // 
            // tabPredictiveAF
            // 
            this.tabPredictiveAF.BackColor = Color.DimGray;
            this.tabPredictiveAF.Controls.Add(this.btnAdjustPredictiveAFCalculate);
            this.tabPredictiveAF.Controls.Add(this.lblAdjustPredictiveAFPosition3);
            this.tabPredictiveAF.Controls.Add(this.lblAdjustPredictiveAFPosition2);
            this.tabPredictiveAF.Controls.Add(this.btnAdjustPredictiveAFPosition3);
            this.tabPredictiveAF.Controls.Add(this.btnAdjustPredictiveAFPosition2);
            this.tabPredictiveAF.Controls.Add(this.lblAdjustPredictiveAFPosition1);
            this.tabPredictiveAF.Controls.Add(this.btnAdjustPredictiveAFPosition1);
            this.tabPredictiveAF.Controls.Add(this.label63);
            this.tabPredictiveAF.Controls.Add(this.label61);
            this.tabPredictiveAF.Controls.Add(this.label60);
            this.tabPredictiveAF.Controls.Add(this.label48);
            this.tabPredictiveAF.Controls.Add(this.label50);
            this.tabPredictiveAF.Controls.Add(this.label57);
            this.tabPredictiveAF.Controls.Add(this.label58);
            this.tabPredictiveAF.Controls.Add(this.label59);
            this.tabPredictiveAF.Controls.Add(this.pictureBox6);
            this.tabPredictiveAF.Location = new Point(4, 26);
            this.tabPredictiveAF.Name = "tabPredictiveAF";
            this.tabPredictiveAF.Size = new System.Drawing.Size(578, 488);
            this.tabPredictiveAF.TabIndex = 7;
            this.tabPredictiveAF.Text = "Predictive Autofocus";
            // 
            // lblAdjustPredictiveAFPosition3
            // 
            this.lblAdjustPredictiveAFPosition3.AutoSize = true;
            this.lblAdjustPredictiveAFPosition3.BackColor = Color.Transparent;
            this.lblAdjustPredictiveAFPosition3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAdjustPredictiveAFPosition3.ForeColor = Color.Silver;
            this.lblAdjustPredictiveAFPosition3.Location = new Point(308, 363);
            this.lblAdjustPredictiveAFPosition3.Name = "lblAdjustPredictiveAFPosition3";
            this.lblAdjustPredictiveAFPosition3.Size = new Size(167, 16);
            this.lblAdjustPredictiveAFPosition3.TabIndex = 58;
            this.lblAdjustPredictiveAFPosition3.Text = "[ x,  y,  z] = [0.0,  0.0,  0.0] µm";
            this.toolTip.SetToolTip(this.lblAdjustPredictiveAFPosition3, "This is the third measured x, y, z position");
            // 
            // lblAdjustPredictiveAFPosition2
            // 
            this.lblAdjustPredictiveAFPosition2.AutoSize = true;
            this.lblAdjustPredictiveAFPosition2.BackColor = Color.Transparent;
            this.lblAdjustPredictiveAFPosition2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAdjustPredictiveAFPosition2.ForeColor = Color.Silver;
            this.lblAdjustPredictiveAFPosition2.Location = new Point(308, 321);
            this.lblAdjustPredictiveAFPosition2.Name = "lblAdjustPredictiveAFPosition2";
            this.lblAdjustPredictiveAFPosition2.Size = new Size(167, 16);
            this.lblAdjustPredictiveAFPosition2.TabIndex = 57;
            this.lblAdjustPredictiveAFPosition2.Text = "[ x,  y,  z] = [0.0,  0.0,  0.0] µm";
            this.toolTip.SetToolTip(this.lblAdjustPredictiveAFPosition2, "This is the second measured x, y, z position");
            // 
            // btnAdjustPredictiveAFPosition3
            // 
            this.btnAdjustPredictiveAFPosition3.AutoScrollMargin = new Size(0, 0);
            this.btnAdjustPredictiveAFPosition3.AutoScrollMinSize = new Size(0, 0);
            this.btnAdjustPredictiveAFPosition3.BackColor = Color.Transparent;
            this.btnAdjustPredictiveAFPosition3.BorderColorDown = Color.White;
            this.btnAdjustPredictiveAFPosition3.BorderColorUp = Color.White;
            this.btnAdjustPredictiveAFPosition3.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnAdjustPredictiveAFPosition3.ButtonColorDown = Color.Black;
            this.btnAdjustPredictiveAFPosition3.ButtonColorUp = Color.Black;
            this.btnAdjustPredictiveAFPosition3.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnAdjustPredictiveAFPosition3.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnAdjustPredictiveAFPosition3.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnAdjustPredictiveAFPosition3.ButtonImageOff = global::EvvaTra.Properties.Resources.PredictiveAFPos3;
            this.btnAdjustPredictiveAFPosition3.ButtonImageOn = global::EvvaTra.Properties.Resources.PredictiveAFPos3;
            this.btnAdjustPredictiveAFPosition3.ButtonOn = false;
            this.btnAdjustPredictiveAFPosition3.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnAdjustPredictiveAFPosition3.ButtonToggleMode = false;
            this.btnAdjustPredictiveAFPosition3.CornerRadius = 9;
            this.btnAdjustPredictiveAFPosition3.CornerRadiusLowerLeft = 11;
            this.btnAdjustPredictiveAFPosition3.CornerRadiusLowerRight = 11;
            this.btnAdjustPredictiveAFPosition3.CornerRadiusUpperLeft = 11;
            this.btnAdjustPredictiveAFPosition3.CornerRadiusUpperRight = 11;
            this.btnAdjustPredictiveAFPosition3.DrawIndividualCorners = false;
            this.btnAdjustPredictiveAFPosition3.EnableImage = true;
            this.btnAdjustPredictiveAFPosition3.EnableShadow = true;
            this.btnAdjustPredictiveAFPosition3.EnableText = true;
            this.btnAdjustPredictiveAFPosition3.ImageCentered = false;
            this.btnAdjustPredictiveAFPosition3.ImageOffsetX = 13;
            this.btnAdjustPredictiveAFPosition3.Location = new Point(100, 354);
            this.btnAdjustPredictiveAFPosition3.Name = "btnAdjustPredictiveAFPosition3";
            this.btnAdjustPredictiveAFPosition3.SetParent = tabPredictiveAF;
            this.btnAdjustPredictiveAFPosition3.ShadowColor = Color.Black;
            this.btnAdjustPredictiveAFPosition3.ShadowThickness = 3;
            this.btnAdjustPredictiveAFPosition3.Size = new System.Drawing.Size(181, 36);
            this.btnAdjustPredictiveAFPosition3.TabIndex = 7;
            this.btnAdjustPredictiveAFPosition3.TextColorDown = Color.White;
            this.btnAdjustPredictiveAFPosition3.TextColorUp = Color.White;
            this.btnAdjustPredictiveAFPosition3.TextDown = "Learn 3rd position";
            this.btnAdjustPredictiveAFPosition3.TextFont = new Font("Arial", 10F);
            this.btnAdjustPredictiveAFPosition3.TextOffsetX = 15;
            this.btnAdjustPredictiveAFPosition3.TextUp = "Learn 3rd position";
            this.toolTip.SetToolTip(this.btnAdjustPredictiveAFPosition3, "The third position need. We suggest to use any position within the lower, right" +
                    " area of the wellplate or slide ");
            this.btnAdjustPredictiveAFPosition3.TransparentColor = Color.Magenta;
            // 
            // btnAdjustPredictiveAFPosition2
            // 
            this.btnAdjustPredictiveAFPosition2.AutoScrollMargin = new Size(0, 0);
            this.btnAdjustPredictiveAFPosition2.AutoScrollMinSize = new Size(0, 0);
            this.btnAdjustPredictiveAFPosition2.BackColor = Color.Transparent;
            this.btnAdjustPredictiveAFPosition2.BorderColorDown = Color.White;
            this.btnAdjustPredictiveAFPosition2.BorderColorUp = Color.White;
            this.btnAdjustPredictiveAFPosition2.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnAdjustPredictiveAFPosition2.ButtonColorDown = Color.Black;
            this.btnAdjustPredictiveAFPosition2.ButtonColorUp = Color.Black;
            this.btnAdjustPredictiveAFPosition2.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnAdjustPredictiveAFPosition2.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnAdjustPredictiveAFPosition2.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnAdjustPredictiveAFPosition2.ButtonImageOff = global::EvvaTra.Properties.Resources.PredictiveAFPos2;
            this.btnAdjustPredictiveAFPosition2.ButtonImageOn = global::EvvaTra.Properties.Resources.PredictiveAFPos2;
            this.btnAdjustPredictiveAFPosition2.ButtonOn = false;
            this.btnAdjustPredictiveAFPosition2.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnAdjustPredictiveAFPosition2.ButtonToggleMode = false;
            this.btnAdjustPredictiveAFPosition2.CornerRadius = 9;
            this.btnAdjustPredictiveAFPosition2.CornerRadiusLowerLeft = 11;
            this.btnAdjustPredictiveAFPosition2.CornerRadiusLowerRight = 11;
            this.btnAdjustPredictiveAFPosition2.CornerRadiusUpperLeft = 11;
            this.btnAdjustPredictiveAFPosition2.CornerRadiusUpperRight = 11;
            this.btnAdjustPredictiveAFPosition2.DrawIndividualCorners = false;
            this.btnAdjustPredictiveAFPosition2.EnableImage = true;
            this.btnAdjustPredictiveAFPosition2.EnableShadow = true;
            this.btnAdjustPredictiveAFPosition2.EnableText = true;
            this.btnAdjustPredictiveAFPosition2.ImageCentered = false;
            this.btnAdjustPredictiveAFPosition2.ImageOffsetX = 13;
            this.btnAdjustPredictiveAFPosition2.Location = new Point(100, 312);
            this.btnAdjustPredictiveAFPosition2.Name = "btnAdjustPredictiveAFPosition2";
            this.btnAdjustPredictiveAFPosition2.SetParent = tabPredictiveAF;
            this.btnAdjustPredictiveAFPosition2.ShadowColor = Color.Black;
            this.btnAdjustPredictiveAFPosition2.ShadowThickness = 3;
            this.btnAdjustPredictiveAFPosition2.Size = new System.Drawing.Size(181, 36);
            this.btnAdjustPredictiveAFPosition2.TabIndex = 7;
            this.btnAdjustPredictiveAFPosition2.TextColorDown = Color.White;
            this.btnAdjustPredictiveAFPosition2.TextColorUp = Color.White;
            this.btnAdjustPredictiveAFPosition2.TextDown = "Learn 2nd position";
            this.btnAdjustPredictiveAFPosition2.TextFont = new Font("Arial", 10F);
            this.btnAdjustPredictiveAFPosition2.TextOffsetX = 15;
            this.btnAdjustPredictiveAFPosition2.TextUp = "Learn 2nd position";
            this.toolTip.SetToolTip(this.btnAdjustPredictiveAFPosition2, "The second position need. We suggest to use any position within the upper, righ" +
                    "t area of the wellplate or slide ");
            this.btnAdjustPredictiveAFPosition2.TransparentColor = Color.Magenta;
            // 
            // lblAdjustPredictiveAFPosition1
            // 
            this.lblAdjustPredictiveAFPosition1.AutoSize = true;
            this.lblAdjustPredictiveAFPosition1.BackColor = Color.Transparent;
            this.lblAdjustPredictiveAFPosition1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAdjustPredictiveAFPosition1.ForeColor = Color.Silver;
            this.lblAdjustPredictiveAFPosition1.Location = new Point(308, 279);
            this.lblAdjustPredictiveAFPosition1.Name = "lblAdjustPredictiveAFPosition1";
            this.lblAdjustPredictiveAFPosition1.Size = new Size(167, 16);
            this.lblAdjustPredictiveAFPosition1.TabIndex = 40;
            this.lblAdjustPredictiveAFPosition1.Text = "[ x,  y,  z] = [0.0,  0.0,  0.0] µm";
            this.toolTip.SetToolTip(this.lblAdjustPredictiveAFPosition1, "This is the first measured x, y, z position");
            // 
            // btnAdjustPredictiveAFPosition1
            // 
            this.btnAdjustPredictiveAFPosition1.AutoScrollMargin = new Size(0, 0);
            this.btnAdjustPredictiveAFPosition1.AutoScrollMinSize = new Size(0, 0);
            this.btnAdjustPredictiveAFPosition1.BackColor = Color.Transparent;
            this.btnAdjustPredictiveAFPosition1.BorderColorDown = Color.White;
            this.btnAdjustPredictiveAFPosition1.BorderColorUp = Color.White;
            this.btnAdjustPredictiveAFPosition1.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnAdjustPredictiveAFPosition1.ButtonColorDown = Color.Black;
            this.btnAdjustPredictiveAFPosition1.ButtonColorUp = Color.Black;
            this.btnAdjustPredictiveAFPosition1.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnAdjustPredictiveAFPosition1.ButtonGradientColorDown = Color.FromArgb(128, 64, 0);
            this.btnAdjustPredictiveAFPosition1.ButtonGradientColorUp = Color.FromArgb(54, 54, 54);
            this.btnAdjustPredictiveAFPosition1.ButtonImageOff = global::EvvaTra.Properties.Resources.PredictiveAFPos1;
            this.btnAdjustPredictiveAFPosition1.ButtonImageOn = global::EvvaTra.Properties.Resources.PredictiveAFPos1;
            this.btnAdjustPredictiveAFPosition1.ButtonOn = false;
            this.btnAdjustPredictiveAFPosition1.ButtonShape = Button.BUTTON_SHAPE.OnlyLowerRightCornerRound;
            this.btnAdjustPredictiveAFPosition1.ButtonToggleMode = false;
            this.btnAdjustPredictiveAFPosition1.CornerRadius = 9;
            this.btnAdjustPredictiveAFPosition1.CornerRadiusLowerLeft = 11;
            this.btnAdjustPredictiveAFPosition1.CornerRadiusLowerRight = 11;
            this.btnAdjustPredictiveAFPosition1.CornerRadiusUpperLeft = 11;
            this.btnAdjustPredictiveAFPosition1.CornerRadiusUpperRight = 11;
            this.btnAdjustPredictiveAFPosition1.DrawIndividualCorners = false;
            this.btnAdjustPredictiveAFPosition1.EnableImage = true;
            this.btnAdjustPredictiveAFPosition1.EnableShadow = true;
            this.btnAdjustPredictiveAFPosition1.EnableText = true;
            this.btnAdjustPredictiveAFPosition1.ImageCentered = false;
            this.btnAdjustPredictiveAFPosition1.ImageOffsetX = 13;
            this.btnAdjustPredictiveAFPosition1.Location = new Point(100, 271);
            this.btnAdjustPredictiveAFPosition1.Name = "btnAdjustPredictiveAFPosition1";
            this.btnAdjustPredictiveAFPosition1.SetParent = tabPredictiveAF;
            this.btnAdjustPredictiveAFPosition1.ShadowColor = Color.Black;
            this.btnAdjustPredictiveAFPosition1.ShadowThickness = 3;
            this.btnAdjustPredictiveAFPosition1.Size = new System.Drawing.Size(181, 36);
            this.btnAdjustPredictiveAFPosition1.TabIndex = 7;
            this.btnAdjustPredictiveAFPosition1.TextColorDown = Color.White;
            this.btnAdjustPredictiveAFPosition1.TextColorUp = Color.White;
            this.btnAdjustPredictiveAFPosition1.TextDown = "Learn 1st position";
            this.btnAdjustPredictiveAFPosition1.TextFont = new Font("Arial", 10F);
            this.btnAdjustPredictiveAFPosition1.TextOffsetX = 15;
            this.btnAdjustPredictiveAFPosition1.TextUp = "Learn 1st position";
            this.toolTip.SetToolTip(this.btnAdjustPredictiveAFPosition1, "The first position need. We suggest to use any position within the upper, left a" +
                    "rea of the wellplate or slide ");
            this.btnAdjustPredictiveAFPosition1.TransparentColor = Color.Magenta;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.BackColor = Color.Transparent;
            this.label63.Font = new Font("Microsoft Sans Serif", 9.75F, ((FontStyle)((FontStyle.Bold | FontStyle.Underline))), GraphicsUnit.Point, ((byte)(0)));
            this.label63.ForeColor = Color.Silver;
            this.label63.Location = new Point(308, 244);
            this.label63.Name = "label63";
            this.label63.Size = new Size(141, 16);
            this.label63.TabIndex = 39;
            this.label63.Text = "Measured Position:";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.BackColor = Color.Transparent;
            this.label61.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label61.ForeColor = Color.Silver;
            this.label61.Location = new Point(307, 187);
            this.label61.Name = "label61";
            this.label61.Size = new Size(69, 16);
            this.label61.TabIndex = 56;
            this.label61.Text = "are known";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.BackColor = Color.Transparent;
            this.label60.Font = new Font("Microsoft Sans Serif", 9.75F, ((FontStyle)((FontStyle.Bold | FontStyle.Underline))), GraphicsUnit.Point, ((byte)(0)));
            this.label60.ForeColor = Color.Silver;
            this.label60.Location = new Point(308, 113);
            this.label60.Name = "label60";
            this.label60.Size = new Size(43, 16);
            this.label60.TabIndex = 55;
            this.label60.Text = "Idea:";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.BackColor = Color.Transparent;
            this.label48.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label48.ForeColor = Color.Silver;
            this.label48.Location = new Point(304, 164);
            this.label48.Name = "label48";
            this.label48.Size = new Size(244, 16);
            this.label48.TabIndex = 54;
            this.label48.Text = " when three independent x, y, z positions";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.BackColor = Color.Transparent;
            this.label50.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label50.ForeColor = Color.Silver;
            this.label50.Location = new Point(308, 141);
            this.label50.Name = "label50";
            this.label50.Size = new Size(261, 16);
            this.label50.TabIndex = 53;
            this.label50.Text = "A plane in space is completely determined";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.BackColor = Color.Transparent;
            this.label57.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label57.ForeColor = Color.Silver;
            this.label57.Location = new Point(308, 59);
            this.label57.Name = "label57";
            this.label57.Size = new Size(259, 16);
            this.label57.TabIndex = 51;
            this.label57.Text = "2.) Press \"Calculate Predictive Focusmap\"";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.BackColor = Color.Transparent;
            this.label58.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label58.ForeColor = Color.Silver;
            this.label58.Location = new Point(308, 33);
            this.label58.Name = "label58";
            this.label58.Size = new Size(221, 16);
            this.label58.TabIndex = 50;
            this.label58.Text = "1.) Measure three different positions ";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.BackColor = Color.Transparent;
            this.label59.Font = new Font("Microsoft Sans Serif", 9.75F, ((FontStyle)((FontStyle.Bold | FontStyle.Underline))), GraphicsUnit.Point, ((byte)(0)));
            this.label59.ForeColor = Color.Silver;
            this.label59.Location = new Point(308, 9);
            this.label59.Name = "label59";
            this.label59.Size = new Size(55, 16);
            this.label59.TabIndex = 49;
            this.label59.Text = "To Do:";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::EvvaTra.Properties.Resources.PredictiveAF;
            this.pictureBox6.Location = new Point(-3, -4);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new Size(313, 245);
            this.pictureBox6.TabIndex = 48;
            this.pictureBox6.TabStop = false;
            // 
            // tabsControlApplication
            // 
            this.tabsControlApplication.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.tabsControlApplication.BackColor = Color.DimGray;
            this.tabsControlApplication.ColorTabsLine = Color.Gray;
            this.tabsControlApplication.ColorTabText = Color.Gray;
            this.tabsControlApplication.ColorTabTextSelected = Color.White;
            this.tabsControlApplication.Controls.Add(this.tabAdditionalExperimentInfos);
            this.tabsControlApplication.Controls.Add(this.tabCenterWellShape);
            this.tabsControlApplication.Controls.Add(this.tabRotationAlignment);
            this.tabsControlApplication.Controls.Add(this.tabMultiExperiments);
            this.tabsControlApplication.Controls.Add(this.tabPage8);
            this.tabsControlApplication.Controls.Add(this.tabShadingCorrection);
            this.tabsControlApplication.Controls.Add(this.tabScanfieldOffset);
            this.tabsControlApplication.Controls.Add(this.tabPredictiveAF);
            this.tabsControlApplication.FontTabTextSelected = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold);
            this.tabsControlApplication.Location = new Point(1, 12);
            this.tabsControlApplication.Name = "tabsControlApplication";
            this.tabsControlApplication.SelectedIndex = 0;
            this.tabsControlApplication.ShowSuperFlatButton = true;
            this.tabsControlApplication.Size = new System.Drawing.Size(586, 518);
            this.tabsControlApplication.TabBoarderStyle = ButtonBorderStyle.None;
            this.tabsControlApplication.TabButtonVisible = true;
            this.tabsControlApplication.TabIndex = 19;
            this.tabsControlApplication.UseIndividualBkColor = true;
            // 
            // tabAdditionalExperimentInfos
            // 
            this.tabAdditionalExperimentInfos.BackColor = Color.DimGray;
            this.tabAdditionalExperimentInfos.Controls.Add(this.tabsControl2);
            this.tabAdditionalExperimentInfos.Location = new Point(4, 26);
            this.tabAdditionalExperimentInfos.Name = "tabAdditionalExperimentInfos";
            this.tabAdditionalExperimentInfos.Padding = new Padding(3, 3, 3, 3);
            this.tabAdditionalExperimentInfos.Size = new System.Drawing.Size(578, 488);
            this.tabAdditionalExperimentInfos.TabIndex = 0;
            this.tabAdditionalExperimentInfos.Text = "Additional Experiment Infos";
            // 
            // tabsControl2
            // 
            this.tabsControl2.ColorTabsLine = Color.LightGray;
            this.tabsControl2.ColorTabText = Color.Gray;
            this.tabsControl2.ColorTabTextSelected = Color.FromArgb(255, 255, 192);
            this.tabsControl2.Controls.Add(this.tabPage3);
            this.tabsControl2.Controls.Add(this.tabPage4);
            this.tabsControl2.Controls.Add(this.tabPage5);
            this.tabsControl2.Dock = DockStyle.Top;
            this.tabsControl2.FontTabTextSelected = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabsControl2.Location = new Point(3, 3);
            this.tabsControl2.Name = "tabsControl2";
            this.tabsControl2.SelectedIndex = 0;
            this.tabsControl2.ShowSuperFlatButton = true;
            this.tabsControl2.Size = new System.Drawing.Size(572, 493);
            this.tabsControl2.TabBoarderStyle = ButtonBorderStyle.None;
            this.tabsControl2.TabButtonVisible = true;
            this.tabsControl2.TabIndex = 1;
            this.tabsControl2.UseIndividualBkColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = Color.DimGray;
            this.tabPage3.Controls.Add(this.btbCreateExperimentID);
            this.tabPage3.Controls.Add(this.txtBarcodeOrExperimentID);
            this.tabPage3.Controls.Add(this.txtDescription);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Location = new Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3, 3, 3, 3);
            this.tabPage3.Size = new System.Drawing.Size(564, 463);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Experiment Infos";
            // 
            // btbCreateExperimentID
            // 
            this.btbCreateExperimentID.AutoScrollMargin = new Size(0, 0);
            this.btbCreateExperimentID.AutoScrollMinSize = new Size(0, 0);
            this.btbCreateExperimentID.BackColor = Color.Transparent;
            this.btbCreateExperimentID.BorderColorDown = Color.White;
            this.btbCreateExperimentID.BorderColorUp = Color.White;
            this.btbCreateExperimentID.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btbCreateExperimentID.ButtonColorDown = Color.Black;
            this.btbCreateExperimentID.ButtonColorUp = Color.Black;
            this.btbCreateExperimentID.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btbCreateExperimentID.ButtonGradientColorDown = Color.FromArgb(101, 54, 43);
            this.btbCreateExperimentID.ButtonGradientColorUp = Color.FromArgb(35, 39, 46);
            this.btbCreateExperimentID.ButtonImageOff = null;
            this.btbCreateExperimentID.ButtonImageOn = null;
            this.btbCreateExperimentID.ButtonOn = false;
            this.btbCreateExperimentID.ButtonShape = Button.BUTTON_SHAPE.LeftCornersRound;
            this.btbCreateExperimentID.ButtonToggleMode = false;
            this.btbCreateExperimentID.CornerRadius = 11;
            this.btbCreateExperimentID.CornerRadiusLowerLeft = 3;
            this.btbCreateExperimentID.CornerRadiusUpperLeft = 3;
            this.btbCreateExperimentID.DrawIndividualCorners = true;
            this.btbCreateExperimentID.EnableImage = false;
            this.btbCreateExperimentID.EnableShadow = true;
            this.btbCreateExperimentID.EnableText = true;
            this.btbCreateExperimentID.ImageCentered = true;
            this.btbCreateExperimentID.ImageOffsetX = -1;
            this.btbCreateExperimentID.Location = new Point(492, 395);
            this.btbCreateExperimentID.Name = "btbCreateExperimentID";
            this.btbCreateExperimentID.SetParent = tabPage3;
            this.btbCreateExperimentID.ShadowColor = Color.Black;
            this.btbCreateExperimentID.ShadowThickness = 3;
            this.btbCreateExperimentID.Size = new System.Drawing.Size(63, 28);
            this.btbCreateExperimentID.TabIndex = 18;
            this.btbCreateExperimentID.TabStop = false;
            this.btbCreateExperimentID.TextColorDown = Color.White;
            this.btbCreateExperimentID.TextColorUp = Color.White;
            this.btbCreateExperimentID.TextDown = "Create";
            this.btbCreateExperimentID.TextFont = new Font("Arial", 10F);
            this.btbCreateExperimentID.TextOffsetX = 2;
            this.btbCreateExperimentID.TextUp = "Create";
            this.btbCreateExperimentID.TransparentColor = Color.Magenta;
            this.btbCreateExperimentID.Click += new System.EventHandler(this.OnBtnCreateExperimentID);
            // 
            // txtBarcodeOrExperimentID
            // 
            this.txtBarcodeOrExperimentID.BackColor = Color.FromArgb(64, 64, 64);
            this.txtBarcodeOrExperimentID.ForeColor = Color.FromArgb(224, 224, 224);
            this.txtBarcodeOrExperimentID.Location = new Point(11, 426);
            this.txtBarcodeOrExperimentID.Name = "txtBarcodeOrExperimentID";
            this.txtBarcodeOrExperimentID.Size = new System.Drawing.Size(544, 20);
            this.txtBarcodeOrExperimentID.TabIndex = 2;
            // 
            // txtDescription
            // 
            this.txtDescription.BackColor = Color.FromArgb(64, 64, 64);
            this.txtDescription.ForeColor = Color.FromArgb(224, 224, 224);
            this.txtDescription.Location = new Point(9, 37);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(547, 352);
            this.txtDescription.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Silver;
            this.label2.Location = new Point(8, 410);
            this.label2.Name = "label2";
            this.label2.Size = new Size(128, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Barcode or Experiment ID";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Silver;
            this.label1.Location = new Point(8, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(115, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Experiment Description";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = Color.DimGray;
            this.tabPage4.Controls.Add(this.lblInputError);
            this.tabPage4.Controls.Add(this.txtTransfDescription);
            this.tabPage4.Controls.Add(this.mskTransfTime);
            this.tabPage4.Controls.Add(this.chkAddTransfDateTime);
            this.tabPage4.Controls.Add(this.label6);
            this.tabPage4.Controls.Add(this.label5);
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Controls.Add(this.monthCalendarTransfDate);
            this.tabPage4.Location = new Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new Padding(3, 3, 3, 3);
            this.tabPage4.Size = new System.Drawing.Size(564, 463);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "Transfection Infos";
            // 
            // lblInputError
            // 
            this.lblInputError.AutoSize = true;
            this.lblInputError.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblInputError.ForeColor = Color.FromArgb(255, 192, 192);
            this.lblInputError.Location = new Point(152, 242);
            this.lblInputError.Name = "lblInputError";
            this.lblInputError.Size = new Size(237, 13);
            this.lblInputError.TabIndex = 9;
            this.lblInputError.Text = "Please provide the time in hh:mm format!";
            // 
            // txtTransfDescription
            // 
            this.txtTransfDescription.BackColor = Color.FromArgb(64, 64, 64);
            this.txtTransfDescription.ForeColor = Color.FromArgb(224, 224, 224);
            this.txtTransfDescription.Location = new Point(8, 304);
            this.txtTransfDescription.Multiline = true;
            this.txtTransfDescription.Name = "txtTransfDescription";
            this.txtTransfDescription.Size = new System.Drawing.Size(547, 141);
            this.txtTransfDescription.TabIndex = 5;
            // 
            // mskTransfTime
            // 
            this.mskTransfTime.BackColor = Color.FromArgb(64, 64, 64);
            this.mskTransfTime.BeepOnError = true;
            this.mskTransfTime.ForeColor = Color.FromArgb(224, 224, 224);
            this.mskTransfTime.Location = new Point(112, 239);
            this.mskTransfTime.Mask = "90:00";
            this.mskTransfTime.Name = "mskTransfTime";
            this.mskTransfTime.Size = new System.Drawing.Size(34, 20);
            this.mskTransfTime.TabIndex = 8;
            this.mskTransfTime.Text = "0000";
            this.mskTransfTime.ValidatingType = typeof(System.DateTime);
            this.mskTransfTime.KeyPress += new KeyPressEventHandler(this.OnTimeKeyPress);
            // 
            // chkAddTransfDateTime
            // 
            this.chkAddTransfDateTime.AutoSize = true;
            this.chkAddTransfDateTime.Location = new Point(261, 24);
            this.chkAddTransfDateTime.Name = "chkAddTransfDateTime";
            this.chkAddTransfDateTime.Size = new System.Drawing.Size(15, 14);
            this.chkAddTransfDateTime.TabIndex = 7;
            this.chkAddTransfDateTime.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Silver;
            this.label6.Location = new Point(8, 63);
            this.label6.Name = "label6";
            this.label6.Size = new Size(92, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Transfection Date";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Silver;
            this.label5.Location = new Point(8, 24);
            this.label5.Name = "label5";
            this.label5.Size = new Size(185, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Add Transfection Data To Experiment";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Silver;
            this.label4.Location = new Point(8, 242);
            this.label4.Name = "label4";
            this.label4.Size = new Size(92, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Transfection Time";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Silver;
            this.label3.Location = new Point(8, 288);
            this.label3.Name = "label3";
            this.label3.Size = new Size(60, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Description";
            // 
            // monthCalendarTransfDate
            // 
            this.monthCalendarTransfDate.Location = new Point(112, 63);
            this.monthCalendarTransfDate.Name = "monthCalendarTransfDate";
            this.monthCalendarTransfDate.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = Color.DimGray;
            this.tabPage5.Controls.Add(this.txtSpotterDescription);
            this.tabPage5.Controls.Add(this.label9);
            this.tabPage5.Controls.Add(this.chkAddSpotterData);
            this.tabPage5.Controls.Add(this.label7);
            this.tabPage5.Controls.Add(this.label8);
            this.tabPage5.Controls.Add(this.monthCalendarSpottingDate);
            this.tabPage5.Location = new Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(564, 463);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "Spotter Infos";
            // 
            // txtSpotterDescription
            // 
            this.txtSpotterDescription.AcceptsReturn = true;
            this.txtSpotterDescription.BackColor = Color.FromArgb(64, 64, 64);
            this.txtSpotterDescription.ForeColor = Color.FromArgb(224, 224, 224);
            this.txtSpotterDescription.Location = new Point(8, 303);
            this.txtSpotterDescription.Multiline = true;
            this.txtSpotterDescription.Name = "txtSpotterDescription";
            this.txtSpotterDescription.Size = new System.Drawing.Size(547, 141);
            this.txtSpotterDescription.TabIndex = 12;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Silver;
            this.label9.Location = new Point(8, 287);
            this.label9.Name = "label9";
            this.label9.Size = new Size(60, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Description";
            // 
            // chkAddSpotterData
            // 
            this.chkAddSpotterData.AutoSize = true;
            this.chkAddSpotterData.Location = new Point(261, 24);
            this.chkAddSpotterData.Name = "chkAddSpotterData";
            this.chkAddSpotterData.Size = new System.Drawing.Size(15, 14);
            this.chkAddSpotterData.TabIndex = 10;
            this.chkAddSpotterData.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Silver;
            this.label7.Location = new Point(8, 63);
            this.label7.Name = "label7";
            this.label7.Size = new Size(72, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Spotting Date";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.Silver;
            this.label8.Location = new Point(8, 24);
            this.label8.Name = "label8";
            this.label8.Size = new Size(160, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Add Spotter Data To Experiment";
            // 
            // monthCalendarSpottingDate
            // 
            this.monthCalendarSpottingDate.Location = new Point(112, 63);
            this.monthCalendarSpottingDate.Name = "monthCalendarSpottingDate";
            this.monthCalendarSpottingDate.TabIndex = 0;
            // 
            // tabCenterWellShape
            // 
            this.tabCenterWellShape.BackColor = Color.DimGray;
            this.tabCenterWellShape.Controls.Add(this.tabsControl1);
            this.tabCenterWellShape.Location = new Point(4, 26);
            this.tabCenterWellShape.Name = "tabCenterWellShape";
            this.tabCenterWellShape.Padding = new Padding(3, 3, 3, 3);
            this.tabCenterWellShape.Size = new System.Drawing.Size(578, 488);
            this.tabCenterWellShape.TabIndex = 1;
            this.tabCenterWellShape.Text = "Center Well Shape";
            // 
            // tabsControl1
            // 
            this.tabsControl1.BackColor = Color.DimGray;
            this.tabsControl1.ColorTabsLine = Color.LightGray;
            this.tabsControl1.ColorTabText = Color.LightGray;
            this.tabsControl1.ColorTabTextSelected = Color.FromArgb(231, 225, 253);
            this.tabsControl1.Controls.Add(this.tabPage1);
            this.tabsControl1.Controls.Add(this.tabPage2);
            this.tabsControl1.FontTabTextSelected = new Font("Microsoft Sans Serif", 8.25F);
            this.tabsControl1.Location = new Point(3, 3);
            this.tabsControl1.Name = "tabsControl1";
            this.tabsControl1.SelectedIndex = 0;
            this.tabsControl1.ShowSuperFlatButton = true;
            this.tabsControl1.Size = new System.Drawing.Size(572, 472);
            this.tabsControl1.TabBoarderStyle = ButtonBorderStyle.None;
            this.tabsControl1.TabButtonVisible = true;
            this.tabsControl1.TabIndex = 0;
            this.tabsControl1.UseIndividualBkColor = true;
            // 
            // tabRotationAlignment
            // 
            this.tabRotationAlignment.BackColor = Color.DimGray;
            this.tabRotationAlignment.Controls.Add(this.tabsControl3);
            this.tabRotationAlignment.Location = new Point(4, 26);
            this.tabRotationAlignment.Name = "tabRotationAlignment";
            this.tabRotationAlignment.Size = new System.Drawing.Size(578, 488);
            this.tabRotationAlignment.TabIndex = 2;
            this.tabRotationAlignment.Text = "Rotation Alignment";
            // 
            // tabsControl3
            // 
            this.tabsControl3.ColorTabsLine = Color.LightGray;
            this.tabsControl3.ColorTabText = Color.Gray;
            this.tabsControl3.ColorTabTextSelected = Color.FromArgb(255, 255, 192);
            this.tabsControl3.Controls.Add(this.tabPage6);
            this.tabsControl3.FontTabTextSelected = new Font("Microsoft Sans Serif", 8.25F);
            this.tabsControl3.Location = new Point(3, 3);
            this.tabsControl3.Name = "tabsControl3";
            this.tabsControl3.SelectedIndex = 0;
            this.tabsControl3.ShowSuperFlatButton = true;
            this.tabsControl3.Size = new System.Drawing.Size(572, 468);
            this.tabsControl3.TabBoarderStyle = ButtonBorderStyle.None;
            this.tabsControl3.TabButtonVisible = true;
            this.tabsControl3.TabIndex = 1;
            this.tabsControl3.UseIndividualBkColor = true;
            // 
            // tabMultiExperiments
            // 
            this.tabMultiExperiments.BackColor = Color.DimGray;
            this.tabMultiExperiments.Controls.Add(this.tabsControl4);
            this.tabMultiExperiments.Location = new Point(4, 26);
            this.tabMultiExperiments.Name = "tabMultiExperiments";
            this.tabMultiExperiments.Size = new System.Drawing.Size(578, 488);
            this.tabMultiExperiments.TabIndex = 3;
            this.tabMultiExperiments.Text = "Multi Experiments";
            // 
            // tabsControl4
            // 
            this.tabsControl4.ColorTabsLine = Color.LightGray;
            this.tabsControl4.ColorTabText = Color.Gray;
            this.tabsControl4.ColorTabTextSelected = Color.FromArgb(255, 255, 192);
            this.tabsControl4.Controls.Add(this.tabPage9);
            this.tabsControl4.Controls.Add(this.tabPage10);
            this.tabsControl4.FontTabTextSelected = new Font("Microsoft Sans Serif", 8.25F);
            this.tabsControl4.Location = new Point(3, 2);
            this.tabsControl4.Name = "tabsControl4";
            this.tabsControl4.SelectedIndex = 0;
            this.tabsControl4.ShowSuperFlatButton = true;
            this.tabsControl4.Size = new System.Drawing.Size(572, 493);
            this.tabsControl4.TabBoarderStyle = ButtonBorderStyle.None;
            this.tabsControl4.TabButtonVisible = true;
            this.tabsControl4.TabIndex = 1;
            this.tabsControl4.UseIndividualBkColor = true;
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = Color.DimGray;
            this.tabPage9.Location = new Point(4, 26);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new Padding(3, 3, 3, 3);
            this.tabPage9.Size = new System.Drawing.Size(564, 463);
            this.tabPage9.TabIndex = 0;
            this.tabPage9.Text = "tabPage9";
            // 
            // tabPage10
            // 
            this.tabPage10.BackColor = Color.DimGray;
            this.tabPage10.Location = new Point(4, 26);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new Padding(3, 3, 3, 3);
            this.tabPage10.Size = new System.Drawing.Size(564, 463);
            this.tabPage10.TabIndex = 1;
            this.tabPage10.Text = "tabPage10";
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = Color.DimGray;
            this.tabPage8.Controls.Add(this.tabsControl5);
            this.tabPage8.Location = new Point(4, 26);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(578, 488);
            this.tabPage8.TabIndex = 4;
            this.tabPage8.Text = "tabPage8";
            // 
            // tabsControl5
            // 
            this.tabsControl5.ColorTabsLine = Color.LightGray;
            this.tabsControl5.ColorTabText = Color.Gray;
            this.tabsControl5.ColorTabTextSelected = Color.FromArgb(255, 255, 192);
            this.tabsControl5.Controls.Add(this.tabPage11);
            this.tabsControl5.Controls.Add(this.tabPage12);
            this.tabsControl5.FontTabTextSelected = new Font("Microsoft Sans Serif", 8.25F);
            this.tabsControl5.Location = new Point(3, 2);
            this.tabsControl5.Name = "tabsControl5";
            this.tabsControl5.SelectedIndex = 0;
            this.tabsControl5.ShowSuperFlatButton = true;
            this.tabsControl5.Size = new System.Drawing.Size(572, 493);
            this.tabsControl5.TabBoarderStyle = ButtonBorderStyle.None;
            this.tabsControl5.TabButtonVisible = true;
            this.tabsControl5.TabIndex = 1;
            this.tabsControl5.UseIndividualBkColor = true;
            // 
            // tabPage11
            // 
            this.tabPage11.BackColor = Color.DimGray;
            this.tabPage11.Location = new Point(4, 26);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new Padding(3, 3, 3, 3);
            this.tabPage11.Size = new System.Drawing.Size(564, 463);
            this.tabPage11.TabIndex = 0;
            this.tabPage11.Text = "tabPage11";
            // 
            // tabPage12
            // 
            this.tabPage12.BackColor = Color.DimGray;
            this.tabPage12.Location = new Point(4, 26);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new Padding(3, 3, 3, 3);
            this.tabPage12.Size = new System.Drawing.Size(564, 463);
            this.tabPage12.TabIndex = 1;
            this.tabPage12.Text = "tabPage12";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnClose.AutoScrollMargin = new Size(0, 0);
            this.btnClose.AutoScrollMinSize = new Size(0, 0);
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BorderColorDown = Color.White;
            this.btnClose.BorderColorUp = Color.White;
            this.btnClose.ButtonColor = Button.BUTTON_COLOR.AlrinorLASAF;
            this.btnClose.ButtonColorDown = Color.Black;
            this.btnClose.ButtonColorUp = Color.Black;
            this.btnClose.ButtonGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.btnClose.ButtonGradientColorDown = Color.FromArgb(101, 54, 43);
            this.btnClose.ButtonGradientColorUp = Color.FromArgb(35, 39, 46);
            this.btnClose.ButtonImageOff = null;
            this.btnClose.ButtonImageOn = null;
            this.btnClose.ButtonOn = false;
            this.btnClose.ButtonShape = Button.BUTTON_SHAPE.LeftCornersRound;
            this.btnClose.ButtonToggleMode = false;
            this.btnClose.CornerRadius = 11;
            this.btnClose.CornerRadiusLowerLeft = 3;
            this.btnClose.CornerRadiusUpperLeft = 3;
            this.btnClose.DrawIndividualCorners = true;
            this.btnClose.EnableImage = false;
            this.btnClose.EnableShadow = true;
            this.btnClose.EnableText = true;
            this.btnClose.ImageCentered = true;
            this.btnClose.ImageOffsetX = -1;
            this.btnClose.Location = new Point(504, 539);
            this.btnClose.Name = "btnClose";
            this.btnClose.SetParent = this;
            this.btnClose.ShadowColor = Color.Black;
            this.btnClose.ShadowThickness = 3;
            this.btnClose.Size = new System.Drawing.Size(63, 28);
            this.btnClose.TabIndex = 18;
            this.btnClose.TabStop = false;
            this.btnClose.TextColorDown = Color.White;
            this.btnClose.TextColorUp = Color.White;
            this.btnClose.TextDown = "Close";
            this.btnClose.TextFont = new Font("Arial", 10F);
            this.btnClose.TextOffsetX = 2;
            this.btnClose.TextUp = "Close";
            this.btnClose.TransparentColor = Color.Magenta;
            this.btnClose.Click += new System.EventHandler(this.OnBtnClose);
            // 
            // frmAdditionalExperimentData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.DimGray;
            this.ClientSize = new System.Drawing.Size(588, 573);
            this.Controls.Add(this.tabsControlApplication);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdditionalExperimentData";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Additional Experiment Informations";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRotationAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabShadingCorrection.ResumeLayout(false);
            this.tabShadingCorrection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAdjustScanfieldOffsetDZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAdjustScanfieldOffsetDX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAdjustScanfieldOffsetDY)).EndInit();
            this.tabScanfieldOffset.ResumeLayout(false);
            this.tabScanfieldOffset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.tabPredictiveAF.ResumeLayout(false);
            this.tabPredictiveAF.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.tabsControlApplication.ResumeLayout(false);
            this.tabAdditionalExperimentInfos.ResumeLayout(false);
            this.tabsControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabCenterWellShape.ResumeLayout(false);
            this.tabsControl1.ResumeLayout(false);
            this.tabRotationAlignment.ResumeLayout(false);
            this.tabsControl3.ResumeLayout(false);
            this.tabMultiExperiments.ResumeLayout(false);
            this.tabsControl4.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabsControl5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
