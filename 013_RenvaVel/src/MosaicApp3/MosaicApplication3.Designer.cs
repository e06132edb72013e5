#region using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;


using EvvaTra.ScanningTemplate;
using EvvaTra.RoundPanel;
using EvvaTra.Monitor;
using EvvaTra.Button;

using RenvaVel.Common;
using RenvaVel.Common.Enumerations;

using System.Drawing.Drawing2D;


#endregion 
namespace RenvaVel.MosaicApp3
{
  [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
  public partial class MosaicApplication3 : System.Windows.Forms.UserControl
  {
    #region IContainer region
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Timer timer;
    #endregion IContainer region

    #region controls
    private EvvaTra.TabsControl.TabsControl tabsControl;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage3;
    private EvvaTra.RoundPanel.RoundPanel scanningTemplatePanel1;
    private System.Windows.Forms.Label label4;
    private EvvaTra.ScanningTemplate.ScanningTemplate scanningTemplate;
    private EvvaTra.RoundPanel.RoundPanel experimentPanel1;
    private EvvaTra.Button.Button btnLive;
    private EvvaTra.RoundPanel.RoundPanel countOfLoopsPanel;
    private System.Windows.Forms.NumericUpDown numTimeRepeatS;
    private System.Windows.Forms.NumericUpDown numCountLoops;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label20;
    private EvvaTra.RoundPanel.RoundPanel roundPanel4;
    private System.Windows.Forms.NumericUpDown numStartPtX;
    private System.Windows.Forms.NumericUpDown numStartPtY;
    private System.Windows.Forms.NumericUpDown numDistanceWellX;
    private System.Windows.Forms.NumericUpDown numDistanceWellY;
    private System.Windows.Forms.NumericUpDown numDistanceFieldX;
    private System.Windows.Forms.NumericUpDown numDistanceFieldY;
    private EvvaTra.Button.Button btnLearnStartPtXY;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label8;
    private EvvaTra.Button.Button btnMoveToStartPtXY;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label10;
    private EvvaTra.Button.Button btnLearnDistanceWellsXY;
    private EvvaTra.Button.Button btnMoveToWellXY;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label12;
    private EvvaTra.Button.Button btnMoveToFieldXY;
    private System.Windows.Forms.Label label14;
    private EvvaTra.RoundPanel.RoundPanel roundPanel3;
    private EvvaTra.RoundPanel.RoundPanel roundPanel11;
    private EvvaTra.Button.Button btnSaveScreenShot;
    private System.Windows.Forms.Label label43;
    private EvvaTra.Button.Button btnLoadTemplate;
    private EvvaTra.Button.Button btnPrintTemplate;
    private EvvaTra.RoundPanel.RoundPanel roundPanel10;
    private System.Windows.Forms.NumericUpDown numWellDistanceY;
    private System.Windows.Forms.NumericUpDown numWellDistanceX;
    private System.Windows.Forms.NumericUpDown numCountWellsY;
    private System.Windows.Forms.NumericUpDown numCountWellsX;
    private System.Windows.Forms.NumericUpDown numCountFieldsY;
    private System.Windows.Forms.NumericUpDown numCountFieldsX;
    private System.Windows.Forms.Label label39;
    private System.Windows.Forms.Label label40;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.Label label38;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.Label label30;
    private EvvaTra.RoundPanel.RoundPanel roundPanel5;
    private EvvaTra.Button.Button btnEnableAF;
    private System.Windows.Forms.Label label42;
    private EvvaTra.Button.Button btnFlipWellText;
    private EvvaTra.Button.Button btnEnableRubberBand;
    private EvvaTra.RoundPanel.RoundPanel templateSelectPanel;
    private EvvaTra.Button.Button btnWellPlate1;
    private System.Windows.Forms.Label label29;
    private EvvaTra.Button.Button btnWellPlate96;
    private EvvaTra.Button.Button btnWellPlate384;
    private EvvaTra.Button.Button btnWellPlate24;
    private EvvaTra.Button.Button btnWellPlate1536;
    private System.Windows.Forms.Label label2;
    private EvvaTra.Button.Button btnLabTEK2;
    private EvvaTra.Button.Button btnLabTEK4;
    private EvvaTra.Button.Button btnLabTEK1;
    private EvvaTra.Button.Button btnLabTEK8;
    private System.Windows.Forms.Label label1;
    private EvvaTra.RoundPanel.RoundPanel experimentPanel2;
    private EvvaTra.RoundPanel.RoundPanel monitorPanel;
    private System.Windows.Forms.Label lblCurrentStatus;
    private System.Windows.Forms.Label lblCoutOfFramesAcquired;
    private System.Windows.Forms.Label lblTotalCountOfFrames;
    private System.Windows.Forms.Label lblCurrentYPosition;
    private System.Windows.Forms.Label lblCurrentXPosition;
    private System.Windows.Forms.Label lblCurrentLoop;
    private System.Windows.Forms.Label lblCurrentJob;
    private System.Windows.Forms.Label lblCurrentWell;
    private System.Windows.Forms.Label lblCurrentField;
    private System.Windows.Forms.Label lblStatus;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.Label label34;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.Label label36;
    private EvvaTra.Button.Button btnLive2;
    private EvvaTra.RoundPanel.RoundPanel roundPanel12;
    private System.Windows.Forms.ListBox jobListBox;
    private EvvaTra.Button.Button btnAssignScanJob;
    private EvvaTra.Button.Button btnStop;
    private EvvaTra.Button.Button btnPause;
    private EvvaTra.Button.Button btnStart;
    private System.Windows.Forms.Label label47;
    private EvvaTra.Button.Button btnCreateFocusMap;
    private EvvaTra.RoundPanel.RoundPanel roundPanel13;
    private EvvaTra.RoundPanel.RoundPanel roundPanel14;
    private System.Windows.Forms.CheckBox chkEnableDriftCompensation;
    private System.Windows.Forms.NumericUpDown numDriftCompensationRepeatInterval;
    private EvvaTra.Button.Button btnSetDriftCompensationPoint;
    private System.Windows.Forms.Label label49;
    private EvvaTra.RoundPanel.RoundPanel roundPanel15;
    private System.Windows.Forms.NumericUpDown numStartPtX2;
    private System.Windows.Forms.NumericUpDown numStartPtY2;
    private EvvaTra.Button.Button btnLearnStartPtXY2;
    private System.Windows.Forms.Label label51;
    private System.Windows.Forms.Label label52;
    private System.Windows.Forms.Label label53;
    private EvvaTra.Button.Button btnMoveToStartPtXY2;
    private EvvaTra.RoundPanel.RoundPanel roundPanel16;
    private EvvaTra.Button.Button btnLoadTemplate2;
    private EvvaTra.Button.Button btnSaveScreenShot2;
    private EvvaTra.Button.Button btnPrintTemplate2;
    private EvvaTra.Button.Button btnEnableAF2;
    private EvvaTra.Button.Button btnFlipWellText2;
    private EvvaTra.Button.Button btnSaveTemplate;
    private EvvaTra.Button.Button btnEnableRubberBand2;
    private EvvaTra.RoundPanel.RoundPanel roundPanel17;
    private System.Windows.Forms.ComboBox comboBoxAFJob;
    private System.Windows.Forms.NumericUpDown numAFPointDesity;
    private System.Windows.Forms.NumericUpDown numAFScanRange;
    private System.Windows.Forms.NumericUpDown numAFCountSlices;
    private System.Windows.Forms.Label label54;
    private System.Windows.Forms.Label lbldz;
    private EvvaTra.Button.Button btnStandardAFWellPattern;
    private EvvaTra.Button.Button btnTestAutoFocus;
    private System.Windows.Forms.Label label56;
    private System.Windows.Forms.Label label57;
    private EvvaTra.Button.Button btnCornerPointAFScanFieldPattern;
    private System.Windows.Forms.Label label58;
    private EvvaTra.Button.Button btnCornerPointAFWellPattern;
    private EvvaTra.Button.Button btnStandardAFScanFieldPattern;
    private EvvaTra.RoundPanel.RoundPanel scanningTemplatePanel3;
    private System.Windows.Forms.Label label60;
    private System.Windows.Forms.Label label44;
    private System.Windows.Forms.Label label37;
    private System.Windows.Forms.NumericUpDown numTimeRepeatM;
    private System.Windows.Forms.NumericUpDown numTimeRepeatH;
    private System.Windows.Forms.CheckBox chkShowFocusMap;
    private EvvaTra.RoundPanel.RoundPanel roundPanel1;
    private System.Windows.Forms.Label label45;
    private System.Windows.Forms.NumericUpDown numCurrentZPos;
    private System.Windows.Forms.NumericUpDown numCurrentXPos;
    private System.Windows.Forms.NumericUpDown numCurrentYPos;
    private System.Windows.Forms.Label label46;
    private System.Windows.Forms.Label label50;
    private EvvaTra.Button.Button btnSetMosaicPosition;
    private System.Windows.Forms.Label label61;
    private System.Windows.Forms.CheckBox chkAutoStartAfterAF;
    private EvvaTra.Button.Button btnDeleteJobsFromSelection;
    private EvvaTra.Monitor.Monitor monitor;
    private System.Windows.Forms.ToolTip toolTip;
    private EvvaTra.Button.Button btnHelp;
    private EvvaTra.Button.Button button2;
    private EvvaTra.Button.Button button1;
    private System.Windows.Forms.TabPage tabPage2;
    private EvvaTra.RoundPanel.RoundPanel experimentPanel3;
    private EvvaTra.Button.Button btnLive3;
    private EvvaTra.Button.Button btnStop2;
    private EvvaTra.Button.Button btnPause2;
    private EvvaTra.Button.Button btnStartCalibration;
    private System.Windows.Forms.Label label85;
    private System.Windows.Forms.Label label41;
    private EvvaTra.RoundPanel.RoundPanel roundPanel7;
    private System.Windows.Forms.NumericUpDown numCurrentZPos3;
    private System.Windows.Forms.Label label62;
    private EvvaTra.Button.Button btnLearnCurrentXYZ2;
    private EvvaTra.RoundPanel.RoundPanel roundPanel20;
    private EvvaTra.RoundPanel.RoundPanel scanningTemplatePanel2;
    private System.Windows.Forms.NumericUpDown numScanImgRotation;
    private System.Windows.Forms.Label labelScanFieldRotation;
    private System.Windows.Forms.Label labelTotalMosaicSize;
    private System.Windows.Forms.NumericUpDown numMosaicImgWidth;
    private System.Windows.Forms.NumericUpDown numMosaicImgHeight;
    private System.Windows.Forms.NumericUpDown numMosaicImgStartX;
    private System.Windows.Forms.NumericUpDown numMosaicImgStartY;
    private System.Windows.Forms.Label label82;
    private System.Windows.Forms.Label label84;
    private System.Windows.Forms.Label labelMosaicCalibrationStartPoint;
    private EvvaTra.Button.Button btnMoveToMosaicImgEndPoint;
    private EvvaTra.Button.Button btnLearnMosaicImgEndPoint;
    private System.Windows.Forms.NumericUpDown numMosaicImgEndX;
    private System.Windows.Forms.NumericUpDown numMosaicImgEndY;
    private System.Windows.Forms.Label label83;
    private System.Windows.Forms.Label label87;
    private EvvaTra.Button.Button btnMoveToMosaicImgStartPoint;
    private EvvaTra.Button.Button btnLearnMosaicImgStartPoint;
    private EvvaTra.RoundPanel.RoundPanel roundPanel25;
    private System.Windows.Forms.NumericUpDown numTileImgOverlapX;
    private System.Windows.Forms.NumericUpDown numTileImgOverlapY;
    private System.Windows.Forms.Label label89;
    private System.Windows.Forms.Label label90;
    private System.Windows.Forms.Label labelTileImgOverlap;
    private System.Windows.Forms.NumericUpDown numSingleImgWidth;
    private System.Windows.Forms.NumericUpDown numSingleImgHeight;
    private System.Windows.Forms.Label label63;
    private System.Windows.Forms.Label label64;
    private System.Windows.Forms.Label labelSingleScanImgSize;
    private System.Windows.Forms.Label label67;
    private System.Windows.Forms.Label label71;
    private System.Windows.Forms.Label labelMosaicCalibrationEndPoint;
    private EvvaTra.Button.Button mosImg1;
    private EvvaTra.Button.Button btnEnableRubberBand3;
    private EvvaTra.Button.Button mosImg2;
    private EvvaTra.Button.Button mosImg3;
    private EvvaTra.Button.Button mosImg4;
    private System.Windows.Forms.Label label65;
    private System.Windows.Forms.Label label68;
    private System.Windows.Forms.NumericUpDown numWellHeight;
    private System.Windows.Forms.NumericUpDown numWellWidth;
    private EvvaTra.Button.Button mosImg5;
    private System.Windows.Forms.CheckBox chkFlipImage;
    private System.Windows.Forms.Label labelFlipImage;
    private System.Windows.Forms.Label labelGrad;
    private System.Windows.Forms.CheckBox chkDzOffset;
    private System.Windows.Forms.NumericUpDown numAFOffset;
    private System.Windows.Forms.Label label66;
    private System.Windows.Forms.Label lblStartCoordinateForWell;
    private EvvaTra.TabsControl.TabsControl tabsControl1;
    private System.Windows.Forms.TabPage tabPattern;
    private System.Windows.Forms.TabPage tabAF;
    private System.Windows.Forms.TabPage tabDrift;
    private EvvaTra.Button.Button btnIndividualAFScanFieldPattern;
    private EvvaTra.Button.Button btnSetAutofocusPoint;
    private System.Windows.Forms.TabPage tabPump;
    private System.Windows.Forms.NumericUpDown numPumpTime;
    private EvvaTra.Button.Button btnSetPumpPoint;
    private System.Windows.Forms.NumericUpDown numPumpDelay;
    private System.Windows.Forms.NumericUpDown numPumpRepeatInterval;
    private System.Windows.Forms.Label label55;
    private System.Windows.Forms.Label label48;
    private System.Windows.Forms.Label label59;
    private System.Windows.Forms.Label lbldzDrift;
    private System.Windows.Forms.NumericUpDown numDriftScanRange;
    private System.Windows.Forms.NumericUpDown numDriftCountSlices;
    private System.Windows.Forms.Label label72;
    private System.Windows.Forms.Label label73;
    private System.Windows.Forms.CheckBox chkCAMEnabled;
    private System.Windows.Forms.CheckBox chkPumpEnabled;
    private System.Windows.Forms.CheckBox chkEnablePercent;
    private System.Windows.Forms.Label label69;
    private System.Windows.Forms.NumericUpDown numTileImgOverlapPercent;
    private System.Windows.Forms.Label label70;
    private System.Windows.Forms.Label label74;
    private EvvaTra.Button.Button btnSetZCurrentToAll;
    private System.Windows.Forms.Label label75;
    private EvvaTra.Button.Button btnSetZCurrentToWell;
    private EvvaTra.TabsControl.TabsControl tabsControl6;
    private System.Windows.Forms.TabPage tabPage11;
    private System.Windows.Forms.TabPage tabPage12;
    private System.Windows.Forms.TabPage tabPage13;
    private EvvaTra.Button.Button btnMoveToFocusPlane;
    private EvvaTra.Button.Button btnMoveToImagePlane;
    private EvvaTra.Button.Button btnSetImagePlane;
    private EvvaTra.Button.Button btnSetFocusPlane;
    private System.Windows.Forms.Label label76;
    private EvvaTra.Button.Button btnSetLeftBoundary;
    private EvvaTra.Button.Button btnSetRightBoundary;
    private EvvaTra.Button.Button btnSetBottomBoundary;
    private EvvaTra.Button.Button btnSetTopBoundary;
    private EvvaTra.Button.Button btnResetMosaicSize;
    private System.Windows.Forms.CheckBox chkShowLiveJob;
    #endregion controls

    #region public events
    #region public event -> ActionEvent/OnActionEvent() delegate 

    [Author("Jane Doe", Version = 1, Date = "23.05.2009")]
    [IsTested]
    [Category("(Application Events)")]
    [Description("A global process event handler to inform the parent about current actions of its control. Will contain different action types")]
    [Browsable(true)]
    public event ActionEventHandler ActionEvent;
    public void OnActionEvent(EMatrixAction matrixAction, FSMatrixActionData matrixActionData)
    {
      if (ActionEvent != null)
      {
        ActionEvent(this, new MatrixActionArgs(matrixAction, matrixActionData));
      }
    }
    #endregion public event -> ActionEvent
    #region public event -> LogEvent/OnLogEvent() delegate 

    /// <summary>
    /// Occurs when a log entry is raised
    /// </summary>
    [Author("Jane Doe", Version = 1, Date = "12.08.2009")]
    [IsTested]
    [Category("(Application Events)")]
    [Description("A       /// A global process event handler to inform the master about current logger events of the control.")]
    [Browsable(true)]
    public event ScanningTemplate.LogEventHandler LogEvent;
    public void OnLogEvent(ELogLevel logLevel, string logMessage, Exception logException)
    {
      if (LogEvent != null)
      {
        LogEvent(this, new LogEventArgs(logLevel, logMessage, logException));
      }
    }
    #endregion public event -> LogEvent
    #region public event -> ButtonSelectTemplateClick/OnButtonSelectTemplateClick() delegate
    [Author("Jane Doe", Version = 1, Date = "23.05.2009")]
    [IsTested]
    [Category("(Application Events)")]
    [Description("This will delegate a mouse click event onto any pre - defined load template button")]
    [Browsable(true)]
    public event EventHandler ButtonSelectTemplateClick;
    public void OnButtonSelectTemplateClick(
        object sender, System.EventArgs e)
    {
      if (ButtonSelectTemplateClick != null)
      {
        ButtonSelectTemplateClick(sender, e);
      }
    }
    #endregion public event -> ButtonSelectTemplateClick
    #region public event -> ButtonDesignModeClick/OnButtonDesignModeClick
    /// <summary>
    /// Event handler
    /// </summary>
    /// <param name="sender">Object, sender</param>
    /// <param name="e">EventArgument</param>
    [Author("Jane Doe", Version = 1, Date = "23.05.2009")]
    [IsTested]
    [Category("(Application Events)")]
    [Description("This will delegate a mouse click event on any of the design mode buttons")]
    [Browsable(true)]
    public event EventHandler ButtonDesignModeClick;
    public void OnButtonDesignModeClick(
        object sender, System.EventArgs e)
    {
      if (ButtonDesignModeClick != null)
      {
        ButtonDesignModeClick(sender, e);
      }
    }
    #endregion public event -> ButtonDesignModeClick
    #region public event -> ButtonLoadSavePrintClick/OnButtonLoadSavePrintClick
    /// <summary>
    /// Event handler
    /// </summary>
    /// <param name="sender">Object, sender</param>
    /// <param name="e">EventArgument</param>
    [Author("Jane Doe", Version = 1, Date = "23.05.2009")]
    [IsTested]
    [Category("(Application Events)")]
    [Description("This will delegate a mouse click event on any of the load, save ore print buttons")]
    [Browsable(true)]
    public event EventHandler ButtonLoadSavePrintClick;
    public void OnButtonLoadSavePrintClick(
        object sender, System.EventArgs e)
    {
      if (ButtonLoadSavePrintClick != null)
      {
        ButtonLoadSavePrintClick(sender, e);
      }
    }
    #endregion public event -> ButtonLoadSavePrintClick                            
    #region public event -> ButtonAssignScanJobClick/OnButtonAssignScanJobClick
    /// <summary>
    /// Event handler
    /// </summary>
    /// <param name="sender">Object, sender</param>
    /// <param name="e">EventArgument</param>
    [Author("Jane Doe", Version = 1, Date = "23.05.2009")]
    [IsTested]
    [Category("(Application Events)")]
    [Description("This will delegate a mouse click onto the assign Job button")]
    [Browsable(true)]
    public event EventHandler ButtonAssignScanJobClick;
    public void OnButtonAssignScanJobClick(
        object sender, System.EventArgs e)
    {
      if (ButtonAssignScanJobClick != null)
      {
        ButtonAssignScanJobClick(sender, e);
      }
    }
    #endregion public event -> ButtonAssignScanJobClick
    #region public event -> DeleteJobsFromSelectionClick/OnDeleteJobsFromSelectionClick
    /// <summary>
    /// Event handler
    /// </summary>
    /// <param name="sender">Object, sender</param>
    /// <param name="e">EventArgument</param>
    [Author("Jane Doe", Version = 1, Date = "27.05.2009")]
    [IsTested]
    [Category("(Application Events)")]
    [Description("This will delegate a mouse click onto the delete selection button")]
    [Browsable(true)]
    public event EventHandler DeleteJobsFromSelectionClick;
    public void OnDeleteJobsFromSelectionClick(
        object sender, System.EventArgs e)
    {
      if (DeleteJobsFromSelectionClick != null)
      {
        DeleteJobsFromSelectionClick(sender, e);
      }
    }
    #endregion public event -> DeleteJobsFromSelectionClick
    #region public event -> ButtonCreateFocusMapClick/OnButtonCreateFocusMapClick
    /// <summary>
    /// Event handler
    /// </summary>
    /// <param name="sender">Object, sender</param>
    /// <param name="e">EventArgument</param>
    [Description("This will delegate a mouse click onto the Create Focus Map button")]
    [Author("Jane Doe", Version = 1, Date = "23.05.2009")]
    [IsTested]
    [Category("(Application Events)")]
    [Browsable(true)]
    public event EventHandler ButtonCreateFocusMapClick;
    public void OnButtonCreateFocusMapClick(
        object sender, System.EventArgs e)
    {
      if (ButtonCreateFocusMapClick != null)
      {
        ButtonCreateFocusMapClick(sender, e);
      }
    }
    #endregion public event -> ButtonCreateFocusMapClick
    #region public event -> ButtonLearnMoveStartPtClick/OnButtonLearnMoveStartPtClick
    /// <summary>
    /// Event handler
    /// </summary>
    /// <param name="sender">Object, sender</param>
    /// <param name="e">EventArgument</param>
    [Author("Jane Doe", Version = 1, Date = "23.05.2009")]
    [IsTested]
    [Category("(Application Events)")]
    [Description("This will delegate a mouse click onto the start co-ordinates (or moveto)")]
    [Browsable(true)]
    public event EventHandler ButtonLearnMoveStartPtClick;
    public void OnButtonLearnMoveStartPtClick(
        object sender, System.EventArgs e)
    {
      if (ButtonLearnMoveStartPtClick != null)
      {
        ButtonLearnMoveStartPtClick(sender, e);
      }
    }
    #endregion public event -> ButtonLearnMoveStartPtClick
    #region public event -> ButtonLearnMoveWellDistanceClick/OnButtonLearnMoveWellDistanceClick
    /// <summary>
    /// Event handler
    /// </summary>
    /// <param name="sender">Object, sender</param>
    /// <param name="e">EventArgument</param>
    [Author("Jane Doe", Version = 1, Date = "23.05.2009")]
    [IsTested]
    [Category("(Application Events)")]
    [Description("This will delegate a mouse click to learn the distance of the wells (or move to)")]
    [Browsable(true)]
    public event EventHandler ButtonLearnMoveWellDistanceClick;
    public void OnButtonLearnMoveWellDistanceClick(
        object sender, System.EventArgs e)
    {
      if (ButtonLearnMoveWellDistanceClick != null)
      {
        ButtonLearnMoveWellDistanceClick(sender, e);
      }
    }
    #endregion public event -> ButtonLearnMoveWellDistanceClick
    #region public event -> ButtonLearnMoveFieldDistanceClick/OnButtonLearnMoveFieldDistanceClick
    /// <summary>
    /// Event handler
    /// </summary>
    /// <param name="sender">Object, sender</param>
    /// <param name="e">EventArgument</param>
    [Author("Jane Doe", Version = 1, Date = "23.05.2009")]
    [IsTested]
    [Category("(Application Events)")]
    [Description("This will delegate a mouse click to learn the distance of the fields (or move to)")]
    [Browsable(true)]
    public event EventHandler ButtonLearnMoveFieldDistanceClick;
    public void OnButtonLearnMoveFieldDistanceClick(
        object sender, System.EventArgs e)
    {
      if (ButtonLearnMoveFieldDistanceClick != null)
      {
        ButtonLearnMoveFieldDistanceClick(sender, e);
      }
    }
    #endregion public event -> ButtonLearnMoveFieldDistanceClick
    #region public event -> ButtonStartCalibrationScanClick/OnButtonStartCalibrationScanClick
    /// <summary>
    /// Event handler
    /// </summary>
    /// <param name="sender">Object, sender</param>
    /// <param name="e">EventArgument</param>
    [Author("Jane Doe", Version = 1, Date = "23.05.2009")]
    [IsTested]
    [Category("(Application Events)")]
    [Description("This will delegate a mouse click onto the start calibration scan button")]
    [Browsable(true)]
    public event EventHandler ButtonStartCalibrationScanClick;
    public void OnButtonStartCalibrationScanClick(
        object sender, System.EventArgs e)
    {
      if (ButtonStartCalibrationScanClick != null)
      {
        ButtonStartCalibrationScanClick(sender, e);
      }
    }
    #endregion public event -> ButtonStartCalibrationScanClick
    #endregion public events
    #region member variables
    private bool mosaicMeasPt1Active = false;
    private bool mosaicMeasPt2Active = false;

    private double currentFocusPlaneInMeter = 0.0;
    private double currentImagePlaneInMeter = 0.0;

    private bool autoStartAfterAFFlagSet = false;

    private bool userSetSTOPCommand = false;
    #endregion member variables
    #region help

    private LanbeVan help;
    #endregion
    #region state members
    
    protected bool onButtonLearnMosaicImgStartPointXCLicked = false;
    protected bool onButtonLearnMosaicImgStartPointYCLicked = false;

    protected bool onButtonLearnMosaicImgEndPointXCLicked = false;
    protected bool onButtonLearnMosaicImgEndPointYCLicked = false;

    private bool isLoading = false;
    private RenvaVel.Common.Enumerations.EScanState curScanState;
    #endregion state members
  }
}
