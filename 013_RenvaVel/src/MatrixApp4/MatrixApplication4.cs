/*
 * Hosts a plate-scanning control panel whose one ScanningTemplate view and loop-count panel are
 * moved between two tab pages, so the page being shown decides where they appear. ShowPage(int)
 * selects a tab by index and hands it to ShowPage(TabPage), which re-parents the shared controls,
 * loads system data and starts the status timer for the second page. CheckWhatCanTheApplicationDo
 * hides the tabs and switches for features the instance cannot do. AddRandomizedDataToAllWells
 * walks every well, filling the scan-point list and assigning it to that well, and a developer
 * helper fills that list with random test points and saves it as XML.
 */
using System;
using System.ComponentModel;
using System.Timers;
using System.Windows.Forms;
using System.Threading;

using System.Xml.Serialization;
using System.Xml.XPath;
using EvvaTra;
using EvvaTra.ScanningTemplate;
using RenvaVel.Common;
using RenvaVel.Common.Enumerations;
using EvvaTra.Button;
using EvvaTra.RoundPanel;

namespace RenvaVel.MatrixApp4
{
	[Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
	public partial class MatrixApplication4 : UserControl
	{
		/// <summary>
		/// Tab control whose pages ShowPage switches between; ShowPage(TabPage) does nothing for a
		/// page that this control does not contain.
		/// </summary>
		EvvaTra.TabsControl.TabsControl tabsControl;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#region Private Fields (19)

		/// <summary>
		/// Set to true only while AddRandomizedDataToAllWells calls AssignScanFieldsToWell for one
		/// well, and reset to false right after that call.
		/// </summary>
		private bool ignoreActionEvents;

		private double currentFocusPlaneInMeter;

		private double currentImagePlaneInMeter;

		private bool autoStartAfterAFFlagSet = false;

		private bool userSetSTOPCommand;

		private ActionEventHandler ha;

		private EventHandler hb;

		private EventHandler hc;

		private EventHandler hd;

		private EventHandler he;

		private EventHandler hf;

		private EventHandler hg;

		private EventHandler hh;

		private EventHandler hi;

		private EventHandler hj;

		private EventHandler hk;

		private EventHandler hl;

		private EventHandler hm;

		private EventHandler hn;

		private EventHandler ho;

		private EventHandler hp;

		private EventHandler hq;

		private EventHandler hr;

		private EventHandler hs;

		private EventHandler ht;

		private EventHandler hu;

		private EventHandler hv;

		private EventHandler hw;

		private EventHandler hx;

		private EventHandler hy;

		private EventHandler hz;

		private EventHandler ia;
		/// <summary>
		/// First of the two panels that take turns hosting scanningTemplate; ShowPage sets it as
		/// the parent when tabPage1 is shown.
		/// </summary>
		private EvvaTra.RoundPanel.RoundPanel scanningTemplatePanel1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label label4;

		/// <summary>
		/// One template instance shared by both pages. A WinForms control has one parent at a time,
		/// so setting Parent in ShowPage moves it between scanningTemplatePanel1 and
		/// scanningTemplatePanel2 rather than copying it.
		/// </summary>
		private EvvaTra.ScanningTemplate.ScanningTemplate scanningTemplate;

		private EvvaTra.RoundPanel.RoundPanel experimentPanel1;
		private EvvaTra.Button.Button btnLive;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label20;
		/// <summary>
		/// Moved by ShowPage between experimentPanel1 (Top 202) and experimentPanel2 (Top 188), so
		/// its vertical offset depends on which page is active.
		/// </summary>
		private EvvaTra.RoundPanel.RoundPanel countOfLoopsPanel;
		private System.Windows.Forms.NumericUpDown numTimeRepeatS;
		private System.Windows.Forms.NumericUpDown numCountLoops;
		private EvvaTra.RoundPanel.RoundPanel roundPanel4;
		private EvvaTra.Button.Button btnLearnStartPtXY;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown numStartPtX;
		private System.Windows.Forms.NumericUpDown numStartPtY;
		private System.Windows.Forms.NumericUpDown numDistanceWellX;
		private System.Windows.Forms.NumericUpDown numDistanceWellY;
		private System.Windows.Forms.NumericUpDown numDistanceFieldX;
		private System.Windows.Forms.NumericUpDown numDistanceFieldY;
		private System.Windows.Forms.Label label8;
		private EvvaTra.Button.Button btnMoveToStartPtXY;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private EvvaTra.Button.Button btnLearnDistanceWellsXY;
		private EvvaTra.Button.Button btnLoadTemplate;
		private EvvaTra.Button.Button btnMoveToWellXY;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private EvvaTra.Button.Button btnMoveToFieldXY;
		private EvvaTra.Button.Button btnLearnDistanceFieldsXY;
		private System.Windows.Forms.Label label14;
		private EvvaTra.RoundPanel.RoundPanel roundPanel3;
		private EvvaTra.RoundPanel.RoundPanel roundPanel10;
		private System.Windows.Forms.NumericUpDown numWellDistanceY;
		private System.Windows.Forms.NumericUpDown numWellDistanceX;
		private System.Windows.Forms.NumericUpDown numFieldDistanceY;
		private System.Windows.Forms.NumericUpDown numFieldDistanceX;
		private System.Windows.Forms.NumericUpDown numCountWellsY;
		private System.Windows.Forms.NumericUpDown numCountWellsX;
		private System.Windows.Forms.NumericUpDown numCountFieldsY;
		private System.Windows.Forms.NumericUpDown numCountFieldsX;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label33;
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
		private EvvaTra.RoundPanel.RoundPanel experimentPanel2;
		private EvvaTra.RoundPanel.RoundPanel roundPanel8;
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
		private System.Windows.Forms.Label label36;
		private EvvaTra.Button.Button btnLive2;
		private EvvaTra.RoundPanel.RoundPanel roundPanel11;
		private EvvaTra.Button.Button btnSaveScreenShot;
		private System.Windows.Forms.Label label43;
		private EvvaTra.RoundPanel.RoundPanel roundPanel12;
		/// <summary>
		/// Jobs list; CheckSelectedItemsInListbox makes sure one entry is selected whenever the
		/// list has any entries.
		/// </summary>
		private System.Windows.Forms.ListBox jobListBox;

		private EvvaTra.Button.Button btnAssignScanJob;

		private EvvaTra.Button.Button btnStop;
		private EvvaTra.Button.Button btnPause;
		private EvvaTra.Button.Button btnStart;
		private System.Windows.Forms.Label label47;
		private EvvaTra.Button.Button btnCreateFocusMap;
		private EvvaTra.RoundPanel.RoundPanel roundPanel13;
		private EvvaTra.RoundPanel.RoundPanel roundPanel14;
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
		private EvvaTra.RoundPanel.RoundPanel roundPanel17;
		private EvvaTra.Button.Button btnStandardAFWellPattern;
		private EvvaTra.Button.Button btnTestAutoFocus;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.Label label57;
		private EvvaTra.Button.Button btnCornerPointAFScanFieldPattern;
		private System.Windows.Forms.Label label58;
		private EvvaTra.Button.Button btnCornerPointAFWellPattern;
		private EvvaTra.Button.Button btnStandardAFScanFieldPattern;
		/// <summary>
		/// Second host for scanningTemplate, used when tabPage2 is shown.
		/// </summary>
		private EvvaTra.RoundPanel.RoundPanel scanningTemplatePanel2;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.NumericUpDown numTimeRepeatM;
		private System.Windows.Forms.NumericUpDown numTimeRepeatH;
		private EvvaTra.RoundPanel.RoundPanel roundPanel1;
		private EvvaTra.Button.Button btnSetZCurrentToAll;
		private EvvaTra.Button.Button btnSetAllZZero;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.NumericUpDown numCurrentZPos;
		private System.Windows.Forms.NumericUpDown numCurrentXPos;
		private System.Windows.Forms.NumericUpDown numCurrentYPos;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label50;
		private EvvaTra.Button.Button btnLearnCurrentXYZ;
		private System.Windows.Forms.Label label61;
		private EvvaTra.Button.Button btnSetZCurrentToWell;
		private EvvaTra.Button.Button btnDeleteJobsFromSelection;
		private EvvaTra.Button.Button btnHelp;

		private System.Windows.Forms.NumericUpDown numTotalRunTimeM;

		private System.Windows.Forms.NumericUpDown numTotalRunTimeH;

		private System.Windows.Forms.NumericUpDown numTotalRunTimeS;
		private System.Windows.Forms.Label label62;
		private System.Windows.Forms.Label label63;
		private System.Windows.Forms.Label label64;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.Label lblStartCoordinateForWell;
		private System.Windows.Forms.CheckBox chkEnableIndividualStartCoordinates;
		private System.Windows.Forms.Label label66;
		private System.Windows.Forms.Label label68;
		private System.Windows.Forms.NumericUpDown numWellHeight;
		private System.Windows.Forms.NumericUpDown numWellWidth;
		private System.Windows.Forms.Label label67;
		private EvvaTra.RoundPanel.RoundPanel roundPanel2;
		private System.Windows.Forms.CheckBox chkEnableIndividualFieldCount;
		private System.Windows.Forms.Label label69;
		private System.Windows.Forms.Label label70;
		private System.Windows.Forms.CheckBox chkDzOffset;
		private System.Windows.Forms.NumericUpDown numAFOffset;
		private System.Windows.Forms.Label label32;
		private EvvaTra.TabsControl.TabsControl tabsControl1;
		private System.Windows.Forms.TabPage tabPattern;
		private System.Windows.Forms.TabPage tabAF;
		private System.Windows.Forms.TabPage tabDrift;
		private System.Windows.Forms.TabPage tabTrack;

		private System.Windows.Forms.CheckBox chkEnableTracking;
		private System.Windows.Forms.CheckBox chkTrackRemoveBoundaryObjects;
		private System.Windows.Forms.CheckBox chkTrackRemoveSmallObjects;
		private System.Windows.Forms.NumericUpDown numTrackSmallObjects;
		private System.Windows.Forms.NumericUpDown numTrackAdaptiveThreshold;
		private System.Windows.Forms.ComboBox comboBoxTrackingJob;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.NumericUpDown numTrackRepeatInterval;
		private EvvaTra.Button.Button btnSetTrackingPoint;
		private System.Windows.Forms.Label label71;
		private System.Windows.Forms.NumericUpDown numDriftScanRange;
		private System.Windows.Forms.Label label72;
		private System.Windows.Forms.Label label73;
		private System.Windows.Forms.NumericUpDown numDriftCountSlices;
		private System.Windows.Forms.Label lbldzDrift;
		private EvvaTra.TabsControl.TabsControl tabsControl2;
		private System.Windows.Forms.TabPage tabMonitor;
		private System.Windows.Forms.TabPage tabSingleScanFieldAdj;
		private System.Windows.Forms.TabPage tabPump;
		private System.Windows.Forms.CheckBox chkCAMEnabled;
		private System.Windows.Forms.NumericUpDown numPumpTime;
		private EvvaTra.Button.Button btnSetPumpPoint;
		private System.Windows.Forms.NumericUpDown numPumpDelay;
		private System.Windows.Forms.NumericUpDown numPumpRepeatInterval;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label75;
		private System.Windows.Forms.Label label74;
		private EvvaTra.Button.Button btnIndividualAFScanFieldPattern;
		private EvvaTra.Button.Button btnSetAutofocusPoint;
		private System.Windows.Forms.CheckBox chkPumpEnabled;
		/// <summary>
		/// Scan positions with their coordinates; DEVELOPER_AddTestDataToList clears and refills it
		/// and then writes it to an XML file.
		/// </summary>
		private ListView listOfScanPoints;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		private EvvaTra.TabsControl.TabsControl tabsControl3;
		private TabPage tabPage3;
		private TabPage tabPage4;
		private EvvaTra.Button.Button btnAssignAllSelectedPositions;
		private EvvaTra.Button.Button btnAssignOnlyRandomizedPositions;
		private EvvaTra.Button.Button btnDeleteAllPositionsInList;
		private EvvaTra.Button.Button btnDeletePositionInList;
		private TabPage tabPage5;
		private EvvaTra.Button.Button btnLoadMarkAndFind;
		private EvvaTra.Button.Button btnSaveMarkAndFind;
		private TabPage tabPage6;
		private EvvaTra.TabsControl.TabsControl tabsControl4;
		private TabPage tabPage7;
		private TabPage tabTrigger;
		private CheckBox chkTriggerEnabled;
		private ComboBox cboTriggerINBox;
		private ComboBox cboTriggerOUTBox;
		private NumericUpDown numTriggerRepeatCycles;
		private Label label76;
		private Label label16;
		private Label label77;
		private RadioButton rdoClippingAreaIsCircle;
		private RadioButton rdoClippingAreaIsSquare;
		private Label label78;
		private Label label80;
		private NumericUpDown numClippingAreaCircleRadius;
		private Label label79;
		private NumericUpDown numClippingAreaScanFieldCount;
		private Label label81;
		private EvvaTra.Button.Button btnCreateRandomizedScanPoints;
		private EvvaTra.Button.Button btnDeleteSelectedListPositions;
		private EvvaTra.Button.Button btnAssignRandomPointsToWell;
		private EvvaTra.Button.Button btnAssignAllPositions;
		private Label label82;
		private Label label83;
		private CheckBox chkMoveToPosition;
		private CheckBox chkOverrideSelected;
		private EvvaTra.TabsControl.TabsControl tabsControl5;
		private TabPage tabPage8;
		private TabPage tabPage9;
		private TabPage tabPage10;
		private EvvaTra.TabsControl.TabsControl tabsControl6;
		private TabPage tabPage11;
		private TabPage tabPage12;
		private TabPage tabPage13;

		private EvvaTra.Button.Button btnMoveToFocusPlane;
		private EvvaTra.Button.Button btnMoveToImagePlane;
		private EvvaTra.Button.Button btnSetImagePlane;
		private EvvaTra.Button.Button btnSetFocusPlane;
		private EvvaTra.Button.Button btnCalculateCircle;
		private Label lblClippingCenterCircleY;
		private Label label85;
		private Label lblClippingCenterCircleX;
		private Label label86;
		private Label label87;
		private Label label84;
		private NumericUpDown numClippingAreaRectHeight;
		private Label label98;
		private Label label99;
		private EvvaTra.Button.Button btnCalculateRectangle;
		private Label lblClippingCenterRectY;
		private Label label91;
		private Label lblClippingCenterRectX;
		private Label label93;
		private Label label94;
		private Label label95;
		private Label label96;
		private Label label97;
		private EvvaTra.Button.Button appImg1;
		private EvvaTra.Button.Button appImg2;
		private Label label89;
		private Label label88;
		private Label lblClippingCircleArea;
		private Label lblClippingAreaNotValid;
		private Label label100;
		private Label label101;
		private Label lblClippingRectArea;
		private Label lblClippingAreaNotValid2;
		private NumericUpDown numClippingAreaRectWidth;
		private EvvaTra.Button.Button btnMergeCircleToWell;
		private EvvaTra.Button.Button btnMergeRectToWell;
		private EvvaTra.Button.Button btnSaveTemplate;
		private EvvaTra.Button.Button btnDrawStyle;		
		private EvvaTra.Button.Button btnDrawStyle2;
		private EvvaTra.Button.Button btnPrintTemplate;
		private EvvaTra.Button.Button btnPrintTemplate2;
		private EvvaTra.Button.Button btnEnableAF2;
		private EvvaTra.Button.Button btnEnableRubberBand2;
		private EvvaTra.Button.Button btnWellPlate1536;
		private CheckBox chkEnableDriftCompensation;
		private CheckBox chkShowFocusMap;
		private CheckBox chkAutoStartAfterAF;
		private ComboBox comboBoxAFJob;
		private NumericUpDown numAFPointDesity;
		private NumericUpDown numAFScanRange;
		private NumericUpDown numAFCountSlices;
		private Label label54;
		private Label lbldz;

		private EvvaTra.Monitor.Monitor monitor;

		private ToolTip toolTip;
		private Label label2;
		private EvvaTra.Button.Button btnLabTEK2;
		private EvvaTra.Button.Button btnLabTEK4;
		private EvvaTra.Button.Button btnLabTEK1;
		private EvvaTra.Button.Button btnLabTEK8;
		private EvvaTra.Button.Button btnFlipWellText2;
		private Label label1;
		private Label label60;
		private CheckBox chkShowLiveJob;
		/// <summary>
		/// Switched on by ShowPage when tabPage2 is shown; nothing in this file switches it off.
		/// </summary>
		private System.Windows.Forms.Timer timer;
		private Label label90;
		private CheckBox chkAssignToAllWells;
        #endregion Private Fields (19)

		/// <summary>
		/// Lays out the shared controls for the requested page. Both branches set the parents
		/// before calling Refresh and Show, so the page draws with the template and loop panel
		/// already in place.
		/// </summary>
		public void ShowPage(System.Windows.Forms.TabPage tp)
		{


			if (this.tabsControl.Contains(tp))
			{
				if (tp == this.tabPage1)
				{
					// Setting Parent takes the template out of whichever panel held it before.
					this.scanningTemplate.Parent = this.scanningTemplatePanel1;
					this.scanningTemplate.ShowIndividualWellSelected = true;
					this.countOfLoopsPanel.Parent = this.experimentPanel1;
					this.countOfLoopsPanel.Top = 202;
					tp.Refresh();
					tp.Show();
				}
				if (tp == this.tabPage2)
				{
					// Loading system data and reading free drive space can throw; the exception is
					// swallowed so the page is still laid out and shown without that data.
					try
					{
						LoadIndividualSystemData();
						SetFreeSpaceOnDriveToMonitor(mediaPath);
					}
					catch (Exception)
					{
					}
					this.scanningTemplate.Parent = this.scanningTemplatePanel2;
					this.scanningTemplate.ShowIndividualWellSelected = true;
					this.tabsControl2.SelectedTab = this.tabSingleScanFieldAdj;
					this.countOfLoopsPanel.Parent = this.experimentPanel2;
					this.countOfLoopsPanel.Top = 188;

					tp.Refresh();
					tp.Show();

					// Setting all Z values to zero is offered only when the template is not in
					// USE_ZFOCUS mode.
					btnSetAllZZero.Enabled = this.scanningTemplate.ZUseModus != EvvaTra.ScanningTemplate.EZUSEMODE.USE_ZFOCUS;

					this.timer.Enabled = true;
					// Refreshes the monitor's smart icons from the template and then asks the
					// template to synchronize Z across its blocks, after the page is already
					// visible and the timer is running.
					MatrixHelper.UpdateMonitorSmartIcons(ref scanningTemplate, ref monitor, true);
					this.scanningTemplate.SendOnSyncronizeAllBlocksForZ();
				}
			}
		}

		/// <summary>
		/// Selects a tab by zero-based index and lays it out through ShowPage(TabPage). With three
		/// tabs, indexes 0 to 2 are accepted and index 3 or -1 throws ArgumentException before the
		/// selection changes.
		/// </summary>
		public void ShowPage(int index)
		{
			if (index < 0 || index > tabsControl.TabCount - 1)
			{
				throw new ArgumentException("Tabindex out of Range.");
			}
			// Always true once the range check above has passed.
			if (index >= 0 && index < tabsControl.TabCount)
			{
				tabsControl.SelectedIndex = index;
				ShowPage(tabsControl.SelectedTab);
			}
		}

		RenvaVel.Common.LanbeVan help;

        /// <summary>
        /// Selects the first job when the list has entries but none is selected; an empty list is
        /// left unchanged.
        /// </summary>
        public void CheckSelectedItemsInListbox()
		{
			if (jobListBox.SelectedItems.Count == 0 && jobListBox.Items.Count > 0)
			{
				jobListBox.SelectedIndex = 0;
			}
		}

		private bool isLoading = false;

		private RenvaVel.Common.Enumerations.EScanState curScanState;

		[RenvaVel.Common.IsTested()]
		[RenvaVel.Common.Author("John Doe", Version = 3, Date = "15.07.2010")]
		public void CheckWhatCanTheApplicationDo()
		{
			//Drift Compensation
			if (!canDoDriftCompensation)
			{
				this.chkEnableDriftCompensation.Visible = false;
				this.tabsControl1.HideTabPage(this.tabDrift);
			}
			
			//AF
			if (!canDoAutofocus)
			{
				// Without autofocus the drift-compensation checkbox and tabDrift are hidden too,
				// along with the focus-map, dz-offset and auto-start switches and the pattern and
				// AF tabs.
				this.chkEnableDriftCompensation.Visible = false;
				this.chkAutoStartAfterAF.Visible = false;
				this.chkShowFocusMap.Visible = false;
				this.chkDzOffset.Visible = false;
				this.btnCreateFocusMap.Visible = false;
				this.btnEnableAF2.Visible = false;
				this.btnEnableAF.Visible = false;
				this.tabsControl1.HideTabPage(this.tabPattern);
				this.tabsControl1.HideTabPage(this.tabDrift);
				this.tabsControl1.HideTabPage(this.tabAF);
			}
			//Tracking
			if (!canDoTracking)
			{
				this.chkEnableTracking.Visible = false;
				this.tabsControl1.HideTabPage(this.tabTrack);
			}
			//Pump
			if (!canDoPump)
			{
				this.chkPumpEnabled.Visible = false;
				this.tabsControl1.HideTabPage(this.tabPump);
			}
			//Trigger
			if (!canDoTrigger)
			{
				// Trigger is the one feature whose tab lives in tabsControl4 rather than
				// tabsControl1.
				this.tabsControl4.HideTabPage(this.tabTrigger);
				this.chkTriggerEnabled.Visible = false;
			}
			//CAM
			if (!canDoCAM)
			{
				this.chkCAMEnabled.Visible = false;
				// Without CAM the monitor is told as well, on top of the checkbox being hidden.
				this.Monitor.CanDoCAM = false;
			}
		}

		/// <summary>
		/// Fills every well of the plate with randomized scan fields. The well counts and slide
		/// number come from the currently selected well before the loop starts; any exception is
		/// written to the console and stops the walk at the well where it happened.
		/// </summary>
		public void AddRandomizedDataToAllWells()
		{
			try
			{
				int xsize = scanningTemplate.CountOfWellsX;
				int ysize = scanningTemplate.CountOfWellsY;
				int slideNo = scanningTemplate.CurrentSelectedScanWell.SlideNo;

				// Runs before the slide check, so all scan fields are enabled even when the method
				// then returns because no slide is selected.
				scanningTemplate.EnableAllScanFields(true);
				if (slideNo < 0)
				{
					return;
				}
				// Visits wells row by row: on a 12 by 8 plate the order is (0,0), (1,0) … (11,0),
				// (0,1) … (11,7), 96 wells in all.
				for (int y = 0; y < ysize; y++)
				{
					for (int x = 0; x < xsize; x++)
					{
						// Selecting and refreshing the well first makes it the current well that
						// the list building and assignment below work on.
						scanningTemplate.SelectWell(x, y);
						this.scanningTemplate.Refresh();
						// Regenerates the randomized list for this well, then assigns it while
						// ignoreActionEvents is true.
						AddRandomizedFieldsToList();
						ignoreActionEvents = true;
						
						AssignScanFieldsToWell();
						ignoreActionEvents = false;
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Returns at once if the slide or either well index is negative; otherwise it reads the
		/// selection state of each entry in the scan-point list.
		/// </summary>
		public void AssignAllSelectedScanPositions(int slideNo, int xWell, int yWell)
		{
			if (slideNo < 0)
			{
				return;
			}
			if (xWell < 0)
			{
				return;
			}
			if (yWell < 0)
			{
				return;
			}

			ScanField scanfield = new ScanField();
			for (int i = 0; i < listOfScanPoints.Items.Count; i++)
			{
				ListViewItem selItem = listOfScanPoints.Items[i];
				bool isSelected = selItem.Selected;
			}
		}

		/// <summary>
		/// Developer helper. When GlobalVariable.AddMosaicTissueTestSections is set it clears the
		/// scan-point list and adds countOfItems random points, then it saves the list to XML
		/// whether or not the flag is set.
		/// </summary>
		public void DEVELOPER_AddTestDataToList(int countOfItems)
		{
			if (GlobalVariable.AddMosaicTissueTestSections)
			{
				DeleteScanPointDataList();
				Random rnd = new Random();

				for (int i = 0; i < countOfItems; i++)
				{
					// rnd.Next(-50000, 50000) gives -50000 to 49999, and it is scaled by
					// MicronsToMeter and divided by 10, so a draw of 12345 becomes MicronsToMeter
					// * 12345 / 10. y and z are drawn the same way.
					double x = MicronsToMeter * rnd.Next(-50000, 50000) / 10;
					double y = MicronsToMeter * rnd.Next(-50000, 50000) / 10;
					double z = MicronsToMeter * rnd.Next(-50000, 50000) / 10;
					// dz is drawn as a whole number and divided by 10.0, giving -90.0 to 89.9 in
					// steps of 0.1; a draw of 457 gives 45.7.
					double dz = (rnd.Next(-900, 900) / 10.0);

					AddScanFieldDataToList(x, y, z, dz);
				}
			}
			// Writes to a fixed file name under the user's application-data folder, replacing the
			// previous test file each time.
			MatrixHelper.SaveMosaicListViewToXML(listOfScanPoints, System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "{ScanPoints}TestScanPoints.xml"));
		}
	}
}
