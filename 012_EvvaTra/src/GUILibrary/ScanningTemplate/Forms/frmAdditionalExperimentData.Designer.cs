namespace EvvaTra.GUILibrary.ScanningTemplate.Forms
{
    public partial class frmAdditionalExperimentData : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private EvvaTra.Button.Button btnClose;
        private EvvaTra.TabsControl.TabsControl tabsControlApplication;
        private System.Windows.Forms.TabPage tabAdditionalExperimentInfos;
        private EvvaTra.TabsControl.TabsControl tabsControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private EvvaTra.Button.Button btbCreateExperimentID;
        private System.Windows.Forms.TextBox txtBarcodeOrExperimentID;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label lblInputError;
        private System.Windows.Forms.TextBox txtTransfDescription;
        private System.Windows.Forms.MaskedTextBox mskTransfTime;
        private System.Windows.Forms.CheckBox chkAddTransfDateTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MonthCalendar monthCalendarTransfDate;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TextBox txtSpotterDescription;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chkAddSpotterData;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.MonthCalendar monthCalendarSpottingDate;
        private System.Windows.Forms.TabPage tabCenterWellShape;
        private EvvaTra.TabsControl.TabsControl tabsControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabRotationAlignment;
        private EvvaTra.TabsControl.TabsControl tabsControl3;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabMultiExperiments;
        private EvvaTra.TabsControl.TabsControl tabsControl4;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage8;
        private EvvaTra.TabsControl.TabsControl tabsControl5;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numRotationAngle;
        private EvvaTra.Button.Button btnSetRotationToMatrix;
        private EvvaTra.Button.Button btnResetToZero;
        private EvvaTra.Button.Button btnSetRefPoint2;
        private EvvaTra.Button.Button btnSetRefPoint1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ToolTip toolTip;
        private EvvaTra.Button.Button btnCloseAngleFrm;
        private System.Windows.Forms.CheckBox chkUseR1AsRotOrigin;
        private System.Windows.Forms.TabPage tabShadingCorrection;
        private EvvaTra.Button.Button btnCloseShadingForm;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private EvvaTra.Button.Button btnLearnShadingPosition;
        private System.Windows.Forms.PictureBox pictureBox2;
        private EvvaTra.Button.Button btnMoveToShadingPosition;
        private System.Windows.Forms.CheckBox chkEnableShadingCorrection;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.PictureBox pictureBox3;
        private EvvaTra.Button.Button button5;
        private EvvaTra.Button.Button button4;
        private System.Windows.Forms.Label lblCurrentShadingPosition;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private EvvaTra.Button.Button btnCenterWellRectangleMeasPos2;
        private EvvaTra.Button.Button btnCenterWellRectangleMeasPos1;
        private EvvaTra.Button.Button btnCenterWellRectangleCalculate;
        private System.Windows.Forms.Label label29;
        private EvvaTra.Button.Button btnCenterWellRectangleSetStartPosition;
        private System.Windows.Forms.Label label30;
        private EvvaTra.Button.Button btnCenterWellCircleMeasPos3;
        private EvvaTra.Button.Button btnCenterWellCircleMeasPos2;
        private EvvaTra.Button.Button btnCenterWellCircleMeasPos1;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label35;
        private EvvaTra.Button.Button btnCenterWellCircleCalculate;
        private System.Windows.Forms.Label label34;
        private EvvaTra.Button.Button btnCenterWellCircleSetStartPosition;
        private System.Windows.Forms.Label lblCircleCalculatedRadius;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label lblCircleCalculatedCenter;
        private System.Windows.Forms.Label lblCircleMeasuredPosition;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label lblRectangleCalculatedCenter;
        private System.Windows.Forms.Label lblRectangleMeasuredPosition;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private EvvaTra.Button.Button btnCenterWellCircleMoveToCenter;
        private EvvaTra.Button.Button btnCenterWellCircleMoveTo3;
        private EvvaTra.Button.Button btnCenterWellCircleMoveTo2;
        private EvvaTra.Button.Button btnCenterWellCircleMoveTo1;
        private System.Windows.Forms.Label label36;
        private EvvaTra.Button.Button btnCenterWellRectangleMoveToCenter;
        private EvvaTra.Button.Button btnCenterWellRectangleMoveTo2;
        private EvvaTra.Button.Button btnCenterWellRectangleMoveTo1;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TabPage tabScanfieldOffset;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private EvvaTra.Button.Button btnAdjustScanfieldOffsetReadCurrentPosition;
        private System.Windows.Forms.Label lblAdjustScanfieldOffsetCurrentPosition;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label lblAdjustScanfieldOffsetOffsetPosition;
        private System.Windows.Forms.Label label51;
        private EvvaTra.Button.Button btnAdjustScanfieldOffsetReadOffsetPosition;
        private EvvaTra.Button.Button btnAdjustScanfieldOffsetSetOffsetPosition;
        private System.Windows.Forms.NumericUpDown numAdjustScanfieldOffsetDZ;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.NumericUpDown numAdjustScanfieldOffsetDX;
        private System.Windows.Forms.NumericUpDown numAdjustScanfieldOffsetDY;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TabPage tabPredictiveAF;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label60;
        private EvvaTra.Button.Button btnAdjustPredictiveAFPosition1;
        private System.Windows.Forms.Label lblAdjustPredictiveAFPosition1;
        private System.Windows.Forms.Label label63;
        private EvvaTra.Button.Button btnAdjustPredictiveAFCalculate;
        private System.Windows.Forms.Label lblAdjustPredictiveAFPosition3;
        private System.Windows.Forms.Label lblAdjustPredictiveAFPosition2;
        private EvvaTra.Button.Button btnAdjustPredictiveAFPosition3;
        private EvvaTra.Button.Button btnAdjustPredictiveAFPosition2;

        public event System.EventHandler OnBtnLearnShadingPosition
        {
            add { btnLearnShadingPosition.Click += value; }
            remove { btnLearnShadingPosition.Click -= value; }
        }

        public event System.EventHandler OnBtnMoveToShadingPosition
        {
            add { btnMoveToShadingPosition.Click += value; }
            remove { btnMoveToShadingPosition.Click -= value; }
        }

        public event System.EventHandler OnChkEnableShadingCorrection
        {
            add { chkEnableShadingCorrection.CheckStateChanged += value; }
            remove { chkEnableShadingCorrection.CheckStateChanged -= value; }
        }

        public event System.EventHandler OnBtnAdjustScanfieldOffsetSetOffsetPosition
        {
            add { btnAdjustScanfieldOffsetSetOffsetPosition.Click += value; }
            remove { btnAdjustScanfieldOffsetSetOffsetPosition.Click -= value; }
        }

        public event System.EventHandler OnBtnAdjustScanfieldOffsetReadCurrentPosition
        {
            add { btnAdjustScanfieldOffsetReadCurrentPosition.Click += value; }
            remove { btnAdjustScanfieldOffsetReadCurrentPosition.Click -= value; }
        }

        public event System.EventHandler OnBtnAdjustScanfieldOffsetReadOffsetPosition
        {
            add { btnAdjustScanfieldOffsetReadOffsetPosition.Click += value; }
            remove { btnAdjustScanfieldOffsetReadOffsetPosition.Click -= value; }
        }

        public event System.EventHandler OnBtnCenterWellCircleMeasPos1
        {
            add { btnCenterWellCircleMeasPos1.Click += value; }
            remove { btnCenterWellCircleMeasPos1.Click -= value; }
        }

        public event System.EventHandler OnBtnCenterWellCircleMeasPos2
        {
            add { btnCenterWellCircleMeasPos2.Click += value; }
            remove { btnCenterWellCircleMeasPos2.Click -= value; }
        }

        public event System.EventHandler OnBtnCenterWellCircleMeasPos3
        {
            add { btnCenterWellCircleMeasPos3.Click += value; }
            remove { btnCenterWellCircleMeasPos3.Click -= value; }
        }

        public event System.EventHandler OnBtnCenterWellCircleCalculate
        {
            add { btnCenterWellCircleCalculate.Click += value; }
            remove { btnCenterWellCircleCalculate.Click -= value; }
        }

        public event System.EventHandler OnBtnCenterWellCircleSetStartPosition
        {
            add { btnCenterWellCircleSetStartPosition.Click += value; }
            remove { btnCenterWellCircleSetStartPosition.Click -= value; }
        }

        public event System.EventHandler OnBtnCenterWellCircleMoveTo1
        {
            add { btnCenterWellCircleMoveTo1.Click += value; }
            remove { btnCenterWellCircleMoveTo1.Click -= value; }
        }

        public event System.EventHandler OnBtnCenterWellCircleMoveTo2
        {
            add { btnCenterWellCircleMoveTo2.Click += value; }
            remove { btnCenterWellCircleMoveTo2.Click -= value; }
        }

        public event System.EventHandler OnBtnCenterWellCircleMoveTo3
        {
            add { btnCenterWellCircleMoveTo3.Click += value; }
            remove { btnCenterWellCircleMoveTo3.Click -= value; }
        }

        public event System.EventHandler OnBtnCenterWellCircleMoveToCenter
        {
            add { btnCenterWellCircleMoveToCenter.Click += value; }
            remove { btnCenterWellCircleMoveToCenter.Click -= value; }
        }

        public event System.EventHandler OnBtnCenterWellRectangleMeasPos1
        {
            add { btnCenterWellRectangleMeasPos1.Click += value; }
            remove { btnCenterWellRectangleMeasPos1.Click -= value; }
        }

        public event System.EventHandler OnBtnCenterWellRectangleMeasPos2
        {
            add { btnCenterWellRectangleMeasPos2.Click += value; }
            remove { btnCenterWellRectangleMeasPos2.Click -= value; }
        }

        public event System.EventHandler OnBtnCenterWellRectangleCalculate
        {
            add { btnCenterWellRectangleCalculate.Click += value; }
            remove { btnCenterWellRectangleCalculate.Click -= value; }
        }

        public event System.EventHandler OnBtnCenterWellRectangleSetStartPosition
        {
            add { btnCenterWellRectangleSetStartPosition.Click += value; }
            remove { btnCenterWellRectangleSetStartPosition.Click -= value; }
        }

        public event System.EventHandler OnBtnCenterWellRectangleMoveTo1
        {
            add { btnCenterWellRectangleMoveTo1.Click += value; }
            remove { btnCenterWellRectangleMoveTo1.Click -= value; }
        }

        public event System.EventHandler OnBtnCenterWellRectangleMoveTo2
        {
            add { btnCenterWellRectangleMoveTo2.Click += value; }
            remove { btnCenterWellRectangleMoveTo2.Click -= value; }
        }

        public event System.EventHandler OnBtnCenterWellRectangleMoveToCenter
        {
            add { btnCenterWellRectangleMoveToCenter.Click += value; }
            remove { btnCenterWellRectangleMoveToCenter.Click -= value; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
