/*
 * Binds the controls of a scan-setup form to a scanning template object and reports scan progress,
 * disk space and timing on a monitor panel. InitControl copies the template's values into the
 * numeric controls, check boxes and buttons. OnExperimentValueChanged then writes each edited
 * value back, so the template holds the state and the controls mirror it. Run time, repeat time
 * and loop count are linked: SetCountOfLoops derives loops from run time and repeat time, and
 * SetTotalRunTime derives run time from loops and repeat time. OnScanStateChanged switches the
 * template status, monitor updates and enabled controls for each scan state. StartSimulatedScan
 * walks the assigned fields with a timed wait that keeps the message loop running, and
 * StopSimulatedScan ends it through a shared flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using EvvaTra;


using RenvaVel.Common;
using RenvaVel.Common.Enumerations;

namespace RenvaVel.MatrixApp0
{
	public partial class MatrixApplication0 : UserControl
	{
		#region Private Variables
		private string currentExperimentFolder = string.Empty;
		/// <summary>
		/// The root of this path, the user's Documents folder by default, is the drive whose space
		/// SetFreeSpaceOnDriveToMonitor reports.
		/// </summary>
		private string mediaPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
		private string helpFileName = string.Empty;
		private EMatrixApp thisApp = EMatrixApp.eMatrixApplication0;
		/// <summary>
		/// Of these capability flags, canDoCAM and canDoPump are read in InitControl to decide
		/// whether the CAM and pump check boxes take the template's state.
		/// </summary>
		private bool canDoAutofocus = true;
		private bool canDoDriftCompensation = true;
		private bool canDoCAM = true;
		private bool canDoTracking = true;
		private bool canDoPump = true;
		private readonly double MicronsToMeter = 0.000001;
		/// <summary>
		/// Scan field coordinates are multiplied by this for display, so they are held in meters
		/// and shown in micrometers.
		/// </summary>
		private readonly double MeterToMicrons = 1000000;
		#endregion


		#region Public Properties
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		[IsTested()]
		[Author(
			"Jane Doe",
			Version = 1, Date = "22.05.2009"
		)]
		public MatrixApplication0()
		{
			// InitControl reads and writes the controls built here, so it relies on this call
			// having run first.
			InitializeComponent();
		}

		/// <summary>
		/// Destructor
		/// </summary>
		[IsTested()]
		[Author(
			"Jane Doe",
			Version = 1, Date = "25.10.2009 by J.Doe"
		)]
		~MatrixApplication0()
		{
		} // end ~MatrixApplication0

		#endregion

		#region Public Methods

		/// <summary>
		/// InitControl
		/// </summary>
		[IsTested()]
		[Author(
			"Jane Doe",
			Version = 3, Date = "17.03.2010"
		)]
		public void InitControl()
		{
			// Any exception while copying is logged, and redraw is switched back on so the
			// template is not left frozen.
			try
			{
				// Redraw stays suspended while the app type and text drawing are set and the field
				// layout is read, then resumes with a single Refresh.
				this.scanningTemplate.EnableControlRedraw = false;
				this.scanningTemplate.MatrixMainAppType = EvvaTra.ScanningTemplate.EMATRIXMAINAPPTYPE.eMatrixApplication0;
				this.scanningTemplate.DrawText = false;
				// NumericUpDown.Value throws when given a value outside Minimum..Maximum, so one
				// out-of-range template value jumps to the catch block and leaves every later
				// control unset.
				this.numCountFieldsX.Value = this.scanningTemplate.CountOfScanFieldsX;
				this.numCountFieldsX.Value = this.scanningTemplate.CountOfScanFieldsX;
				this.numCountFieldsY.Value = this.scanningTemplate.CountOfScanFieldsY;
				this.numFieldDistanceX.Value = (decimal)this.scanningTemplate.ScanFieldDistanceX;
				this.numFieldDistanceY.Value = (decimal)this.scanningTemplate.ScanFieldDistanceY;
				this.numFieldDiameter.Value = (decimal)this.scanningTemplate.ScanFieldDiameter;
				this.scanningTemplate.EnableControlRedraw = true;
				this.scanningTemplate.Refresh();
				// The start position is shown in two pairs of controls, and
				// OnExperimentValueChanged keeps each pair in step.
				this.numStartPtX.Value = (decimal)this.scanningTemplate.ScanFieldStageStartPositionX;
				this.numStartPtY.Value = (decimal)this.scanningTemplate.ScanFieldStageStartPositionY;
				this.numStartPtX2.Value = (decimal)this.scanningTemplate.ScanFieldStageStartPositionX;
				this.numStartPtY2.Value = (decimal)this.scanningTemplate.ScanFieldStageStartPositionY;
				this.numDistanceFieldX.Value = (decimal)this.scanningTemplate.ScanFieldStageDistanceX;
				this.numDistanceFieldY.Value = (decimal)this.scanningTemplate.ScanFieldStageDistanceY;
				this.numCountLoops.Value = (decimal)this.scanningTemplate.ExperimentLoopCount;
				this.numTrackRepeatInterval.Value = (decimal)this.scanningTemplate.TrackRepeatInterval;
				this.numTrackAdaptiveThreshold.Value = (decimal)this.scanningTemplate.TrackAdaptiveThreshold;
				this.numTrackSmallObjects.Value = (decimal)this.scanningTemplate.TrackSizeOfSmallObject;
				this.chkTrackRemoveBoundaryObjects.Checked = this.scanningTemplate.EnableTrackRemoveBoundaryObjects;
				this.chkTrackRemoveSmallObjects.Checked = this.scanningTemplate.EnableTrackRemoveSmallObjects;
				// The tracking check box state also decides whether the template draws tracking
				// fields and which tracking controls are enabled.
				this.chkEnableTracking.Checked = this.scanningTemplate.EnableTracking;
				this.scanningTemplate.ShowTrackingFields = this.chkEnableTracking.Checked;
				EnableTrackingControls(this.chkEnableTracking.Checked);
				// A stored drift interval of zero is displayed as 1; any other value is shown as
				// stored.
				decimal driftRepeatInterval = this.scanningTemplate.DriftRepeatInterval;
				if (driftRepeatInterval != 0)
					this.numDriftCompensationRepeatInterval.Value = driftRepeatInterval;
				else this.numDriftCompensationRepeatInterval.Value = 1;
				this.numAFPointDesity.Value = (decimal)this.scanningTemplate.AutoFocusScanFieldInterval;
				this.numAFCountSlices.Value = (decimal)this.scanningTemplate.AutoFocusSliceCount;
				this.numAFScanRange.Value = (decimal)this.scanningTemplate.AutoFocusScanRange;
				this.numAFOffset.Value = (decimal)this.scanningTemplate.AutoFocusDzOffset;
				this.chkDzOffset.Checked = this.scanningTemplate.EnableAutoFocusDZOffset;

				this.numPumpDelay.Value = (decimal)this.scanningTemplate.PumpDelay;
				this.numPumpTime.Value = (decimal)this.scanningTemplate.PumpTime;

				// A zero pump interval is likewise displayed as 1.
				int pumpRepeatInterval = this.scanningTemplate.PumpRepeatInterval;
				if (pumpRepeatInterval != 0)
					this.numPumpRepeatInterval.Value = (decimal)this.scanningTemplate.PumpRepeatInterval;
				else this.numPumpRepeatInterval.Value = 1;

				// Only the lower bound is checked: a slice count or scan range below the control's
				// Minimum is shown as that Minimum.
				if (this.scanningTemplate.DriftSliceCount >= (double)this.numDriftCountSlices.Minimum)
					this.numDriftCountSlices.Value = (decimal)this.scanningTemplate.DriftSliceCount;
				else this.numDriftCountSlices.Value = this.numDriftCountSlices.Minimum;

				if (this.scanningTemplate.DriftScanRange >= (double)this.numDriftScanRange.Minimum)
					this.numDriftScanRange.Value = (decimal)this.scanningTemplate.DriftScanRange;
				else this.numDriftScanRange.Value = this.numDriftScanRange.Minimum;

				// Without the capability flag, the CAM and pump boxes keep their designer state,
				// and the pump controls follow whatever the pump box holds.
				if (canDoCAM)
					this.chkCAMEnabled.Checked = this.scanningTemplate.EnableCAM;
				if (canDoPump)
					this.chkPumpEnabled.Checked = this.scanningTemplate.EnablePump;
				EnablePumpControls(this.chkPumpEnabled.Checked);
				// Only the individual pattern changes the pattern buttons here, lighting the
				// individual button and disabling the individual AF point controls; other patterns
				// leave the buttons as they are.
				if (this.scanningTemplate.AutoFocusPattern == EvvaTra.ScanningTemplate.AutoFocusPatternMethod.eIndividual)
				{
					this.btnCornerPointAFScanFieldPattern.ButtonOn = false;
					this.btnStandardAFScanFieldPattern.ButtonOn = false;
					this.btnIndividualAFScanFieldPattern.ButtonOn = true;
					EnableIndividualAFPoints(false);
				}
				this.scanningTemplate.ContextType = EvvaTra.ScanningTemplate.ECONTEXTTYPE.eWithOutConfigDevices;
				this.scanningTemplate.EnableContextMenu = true;
				this.scanningTemplate.ColorInActiveScanField = Color.Gray;
				// The monitor shows, for example, "12 assigned / 96 total", and the current
				// progress bar runs up to the assigned count.
				string countOfAssignedJobs = this.scanningTemplate.TotalAssignedJobs.ToString();
				string countOfAllFields = this.scanningTemplate.TotalCountOfFields.ToString();
				monitor.ValueTotalCountOfFields = string.Format(
					"{0} assigned / {1} total", countOfAssignedJobs, countOfAllFields
				);
				monitor.CurrentStatusBarMaximum = (double)this.scanningTemplate.TotalAssignedJobs;
				// Round fields turn both draw-style buttons off and rectangles turn them on; any
				// other shape leaves them unchanged.
				if (this.scanningTemplate.ScanFieldShapeDesign == EvvaTra.ScanningTemplate.ScanFieldShape.eRound)
				{
					this.btnDrawStyle2.ButtonOn = false;
					this.btnDrawStyle.ButtonOn = false;
				}
				if (this.scanningTemplate.ScanFieldShapeDesign == EvvaTra.ScanningTemplate.ScanFieldShape.eRectangle)
				{
					this.btnDrawStyle2.ButtonOn = true;
					this.btnDrawStyle.ButtonOn = true;
				}
				// Rubber band selection is enabled with both its buttons shown off, the same
				// combination the idle branch of OnScanStateChanged sets.
				this.scanningTemplate.EnableRubberBand = true;
				this.btnEnableRubberBand2.ButtonOn = false;
				this.btnEnableRubberBand.ButtonOn = false;
				// Marks the first field of slide 0, well [0, 0], as the current field.
				this.scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
				// The stored repeat time is in seconds and is split into hours, minutes and
				// seconds; for example 3725 s becomes 1 h 2 m 5 s.
				double timeDistance = Convert.ToDouble(this.scanningTemplate.ExperimenTimeDistance);
				TimeSpan t = TimeSpan.FromSeconds(timeDistance);
				this.numTimeRepeatH.Value = t.Hours;
				this.numTimeRepeatM.Value = t.Minutes;
				this.numTimeRepeatS.Value = t.Seconds;
				// The drift point button, interval, slice count and scan range are enabled only
				// while drift compensation fields are shown.
				this.btnSetDriftCompensationPoint.Enabled = this.scanningTemplate.ShowDriftCompensationFields;
				this.numDriftCompensationRepeatInterval.Enabled = this.scanningTemplate.ShowDriftCompensationFields;
				chkEnableDriftCompensation.Checked = this.scanningTemplate.ShowDriftCompensationFields;
				this.numDriftCountSlices.Enabled = chkEnableDriftCompensation.Checked;
				this.numDriftScanRange.Enabled = chkEnableDriftCompensation.Checked;
				// The DZ offset flag enables the offset value and the four image-plane and
				// focus-plane buttons together.
				this.numAFOffset.Enabled = this.scanningTemplate.EnableAutoFocusDZOffset;
				this.chkDzOffset.Checked = this.scanningTemplate.EnableAutoFocusDZOffset;
				this.btnSetImagePlane.Enabled = this.scanningTemplate.EnableAutoFocusDZOffset;
				this.btnSetFocusPlane.Enabled = this.scanningTemplate.EnableAutoFocusDZOffset;
				this.btnMoveToImagePlane.Enabled = this.scanningTemplate.EnableAutoFocusDZOffset;
				this.btnMoveToFocusPlane.Enabled = this.scanningTemplate.EnableAutoFocusDZOffset;
				// The slice distance is scan range divided by slice count; 20 µm over 5 slices
				// shows "dz = 4.0 µm", with one decimal place.
				decimal scanRange = this.numAFScanRange.Value;
				decimal countSlices = this.numAFCountSlices.Value;
				double dz = (double)(scanRange / countSlices);
				lbldz.Text = string.Format("dz = {0:#0.0} µm", dz);
				// Fills the disk space, rest time and total run time entries of the monitor from
				// the values just copied.
				SetFreeSpaceOnDriveToMonitor(mediaPath);
				SetEstimatedRestTimeToMonitor();
				SetTotalRunTimeToMonitor();
				if (GlobalVariable.SetZUSEModeInApplication)
					this.scanningTemplate.ZUseMode = 1;
			}
			catch (Exception ec)
			{
				// Errors go to the console and to the template's log event, with a stack trace of
				// this frame including file and line information.
				Console.WriteLine(ec);
				scanningTemplate.OnLogDetailsEvent(
					EvvaTra.ScanningTemplate.ELogLevel.eError,
					"InitControl", ec, new System.Diagnostics.StackTrace(0, true)
				);
				this.scanningTemplate.EnableControlRedraw = true;
			}
		} // end InitControl

		/// <summary>
		/// SetCurrentScanFieldMonitor
		/// </summary>
		[IsTested()]
		[Author(
			"Jane Doe",
			Version = 2, Date = "04.06.2009"
		)]
		public void SetCurrentScanFieldMonitor(
			int slideNo,
			int xWell, int yWell,
			int xField, int yField,
			string status,
			int loop, int totalCountOfFrames, int countOfFramesAcquired
		)
		{
			// Any exception, such as an index outside the matrix, is swallowed, which can leave
			// the monitor partly updated.
			try
			{
				// The matrix is indexed by slide, well x, well y, field x and field y, in the same
				// order as the parameters.
				EvvaTra.ScanningTemplate.ScanField scanField = scanningTemplate.Matrix.Data[slideNo][xWell][yWell][xField][yField];
				// Text and bars are updated only while monitor updates are on; OnScanStateChanged
				// turns them off for series and single scans.
				if (monitor.MonitorUpdateEnabled)
				{
					monitor.ValueScanStatus = status;
					monitor.ValueCurrentField = string.Format(
						"[x, y] = [{0}, {1}]", scanField.FieldX, scanField.FieldY
					);
					monitor.ValueCurrentWell = string.Format(
						"[u, v] = [{0}, {1}]", scanField.WellX, scanField.WellY
					);
					monitor.ValueScanJob = string.Format(
						"{0}", scanField.JobName
					);
					// Coordinates are multiplied by 1,000,000, so 0.002 m reads as roughly 2000
					// µm, printed with default double formatting.
					monitor.ValueCurrentXPosition = string.Format(
						"{0} µm", scanField.FieldXCoordinate * MeterToMicrons
					);
					monitor.ValueCurrentYPosition = string.Format(
						"{0} µm", scanField.FieldYCoordinate * MeterToMicrons
					);
					monitor.ValueCurrentZPosition = string.Format(
						"{0} µm", scanField.FieldZCoordinate * MeterToMicrons
					);

					monitor.ValueTotalCountOfImages = string.Format(
						"{0} / {1}", countOfFramesAcquired, totalCountOfFrames
					);

					// The loop bar runs from 0 to the loop count control's value and shows the
					// loop passed in, without percent.
					monitor.LoopStatusBarMaximum = (double)this.numCountLoops.Value;
					monitor.LoopStatusBarMinimum = 0d;
					monitor.LoopStatusBarValue = loop;
					monitor.LoopStatusBarShowPercent = false;

					// The whole-scan bar tracks acquired frames against the total and shows a
					// percentage.
					monitor.WholeStatusBarMaximum = totalCountOfFrames;
					monitor.WholeStatusBarMinimum = 0d;
					monitor.WholeStatusBarValue = countOfFramesAcquired;
					monitor.WholeStatusBarShowPercent = true;

				} // if (monitor.MonitorUpdateEnabled)
				// Disk space is refreshed on every call, even while other monitor updates are off.
				SetFreeSpaceOnDriveToMonitor(mediaPath);
			}
			catch
			{
			}
		} // end SetCurrentScanFieldMonitor

		/// <summary>
		/// SetFreeSpaceOnDriveToMonitor
		/// </summary>
		[IsTested()]
		[Author(
			"Jane Doe",
			Version = 3, Date = "18.03.2010"
		)]
		private void SetFreeSpaceOnDriveToMonitor(string theMediaPath)
		{
			// On failure the error is logged and the disk space entry keeps its previous text and
			// colors.
			try
			{
				FSDriveSpace driveSpace = new FSDriveSpace();
				RenvaDex renvaDex = new RenvaDex();

				// Path.GetPathRoot reduces the media path to its drive root, for example "C:\".
				string getMediaPathRoot = Path.GetPathRoot(theMediaPath);

				// GetDriveSpace fills these three counters through its ref parameters.
				ulong freeBytesAvailable = 0;
				ulong totalNumberOfBytes = 0;
				ulong totalNumberOfFreeBytes = 0;

				driveSpace.GetDriveSpace(
					getMediaPathRoot,
					ref freeBytesAvailable,
					ref totalNumberOfBytes,
					ref totalNumberOfFreeBytes
				);

				// The displayed megabyte figure comes from totalNumberOfBytes, formatted with the
				// pattern "#,###.##".
				string spaceOnDisc = renvaDex.ByteToMegaByte((long)totalNumberOfBytes, "#,###.##");
				monitor.ValueSpaceOnDisc = string.Format("{0} MB", spaceOnDisc);

				// Integer division by 1048576 (2^20) gives whole megabytes, so 5,368,709,120 bytes
				// becomes 5120, which is compared against LowMemoryWarnLimit.
				long actualValue = (long)totalNumberOfBytes / 1048576;
				long limitWarnValue = scanningTemplate.IndividualSystemData.LowMemoryWarnLimit;
				if (actualValue < limitWarnValue)
				{
					// Below the limit the entry is highlighted yellow on pink.
					monitor.SpaceOnDisc.TextValueColor = Color.Yellow;
					monitor.SpaceOnDisc.BackColor = Color.Pink;
				}
				else
				{
					// Otherwise the entry copies the colors of the total-fields entry, clearing
					// any earlier highlight.
					monitor.SpaceOnDisc.TextValueColor = monitor.TotalCountOfFields.TextValueColor;
					monitor.SpaceOnDisc.BackColor = monitor.TotalCountOfFields.BackColor;
				}
				monitor.SpaceOnDisc.Refresh();
			}
			catch (Exception ec)
			{
				Console.WriteLine(ec);
				scanningTemplate.OnLogDetailsEvent(
					EvvaTra.ScanningTemplate.ELogLevel.eError,
					"SetFreeSpaceOnDriveToMonitor", ec, new System.Diagnostics.StackTrace(0, true)
				);
			}
		} // end SetFreeSpaceOnDriveToMonitor

		/// <summary>
		/// OnAutofocusJobSelection
		/// </summary>
		[IsTested()]
		[Author(
			"Jane Doe",
			Version = 1, Date = "24.05.2009"
		)]
		private void OnAutofocusJobSelection(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// OnExperimentValueChanged
		/// </summary>
		[IsTested()]
		[Author(
			"Jane Doe",
			Version = 3, Date = "27.07.2009"
		)]
		private void OnExperimentValueChanged(object sender, EventArgs e)
		{
			// This handler is shared by many numeric controls. The sender is cast directly, so
			// attaching it to any other control type throws InvalidCastException. Each block
			// compares the sender by reference and writes its own template property.
			NumericUpDown numeric = (NumericUpDown)sender;
			if (numeric == (NumericUpDown)this.numPumpDelay)
			{
				// The int casts drop any fractional part of the decimal value.
				this.scanningTemplate.PumpDelay = (int)numeric.Value;
			}
			if (numeric == (NumericUpDown)this.numPumpTime)
			{
				this.scanningTemplate.PumpTime = (int)numeric.Value;
			}
			if (numeric == (NumericUpDown)this.numPumpRepeatInterval)
			{
				this.scanningTemplate.PumpRepeatInterval = (int)numeric.Value;
			}
			if (numeric == (NumericUpDown)this.numDriftCountSlices)
			{
				this.scanningTemplate.DriftSliceCount = (int)numeric.Value;
				// The drift slice distance is recalculated from the current range and count
				// whenever either one changes.
				double dz = MatrixHelper.GetSliceDistance(this.numDriftScanRange.Value, this.numDriftCountSlices.Value);
				this.lbldzDrift.Text = string.Format("dz = {0:#0.0} µm", dz);
			}
			if (numeric == (NumericUpDown)this.numDriftScanRange)
			{
				this.scanningTemplate.DriftScanRange = (double)numeric.Value;
				double dz = MatrixHelper.GetSliceDistance(this.numDriftScanRange.Value, this.numDriftCountSlices.Value);
				this.lbldzDrift.Text = string.Format("dz = {0:#0.0} µm", dz);
			}
			if (numeric == (NumericUpDown)this.numTrackRepeatInterval)
			{
				this.scanningTemplate.TrackRepeatInterval = (int)numeric.Value;
			}
			if (numeric == (NumericUpDown)this.numTrackAdaptiveThreshold)
			{
				this.scanningTemplate.TrackAdaptiveThreshold = (int)this.numTrackAdaptiveThreshold.Value;
			}
			if (numeric == (NumericUpDown)this.numTrackSmallObjects)
			{
				this.scanningTemplate.TrackSizeOfSmallObject = (int)this.numTrackSmallObjects.Value;
			}
			if (numeric == (NumericUpDown)this.numAFOffset)
			{
				this.scanningTemplate.AutoFocusDzOffset = (double)numeric.Value;
			}
			if (numeric == (NumericUpDown)this.numDriftCompensationRepeatInterval)
			{
				this.scanningTemplate.DriftRepeatInterval = (int)numeric.Value;
			}
			if (numeric == (NumericUpDown)this.numStartPtX)
			{
				// An edit in either control of a start-position pair writes the template and
				// copies the value to its twin. If the twin uses this handler too, the echo stops
				// after one round, because setting Value to its current value raises no
				// ValueChanged.
				this.scanningTemplate.ScanFieldStageStartPositionX = (double)numeric.Value;
				this.numStartPtX2.Value = numeric.Value;
			}
			if (numeric == (NumericUpDown)this.numStartPtY)
			{
				this.scanningTemplate.ScanFieldStageStartPositionY = (double)numeric.Value;
				this.numStartPtY2.Value = numeric.Value;
			}
			if (numeric == (NumericUpDown)this.numStartPtX2)
			{
				this.scanningTemplate.ScanFieldStageStartPositionX = (double)numeric.Value;
				this.numStartPtX.Value = numeric.Value;
			}
			if (numeric == (NumericUpDown)this.numStartPtY2)
			{
				this.scanningTemplate.ScanFieldStageStartPositionY = (double)numeric.Value;
				this.numStartPtY.Value = numeric.Value;
			}
			if (numeric == (NumericUpDown)this.numDistanceFieldX)
			{
				this.scanningTemplate.ScanFieldStageDistanceX = (double)numeric.Value;
			}
			if (numeric == (NumericUpDown)this.numDistanceFieldY)
			{
				this.scanningTemplate.ScanFieldStageDistanceY = (double)numeric.Value;
			}
			// A new loop count resets the loop bar, when monitor updates are on, and refreshes the
			// monitor times. The total run time controls are not recomputed here.
			if (numeric == (NumericUpDown)this.numCountLoops)
			{
				this.scanningTemplate.ExperimentLoopCount = (int)numeric.Value;
				if (monitor.MonitorUpdateEnabled)
					this.monitor.LoopStatusBarMaximum = (double)numeric.Value;
				if (monitor.MonitorUpdateEnabled)
					this.monitor.LoopStatusBarValue = 0;
				SetEstimatedRestTimeToMonitor();
				SetTotalRunTimeToMonitor();
			}
			// Editing the total run time derives a new loop count from run time divided by repeat
			// time.
			if (numeric == (NumericUpDown)this.numTotalRunTimeH ||
				numeric == (NumericUpDown)this.numTotalRunTimeM ||
				numeric == (NumericUpDown)this.numTotalRunTimeS)
			{
				SetCountOfLoops();
				SetEstimatedRestTimeToMonitor();
				SetTotalRunTimeToMonitor();
			}
			if (numeric == (NumericUpDown)this.numTimeRepeatH ||
				numeric == (NumericUpDown)this.numTimeRepeatM ||
				numeric == (NumericUpDown)this.numTimeRepeatS)
			{
				// The repeat time is stored in seconds, so 1 h 2 m 5 s becomes 3725, and the total
				// run time is then rebuilt from loops times repeat.
				this.scanningTemplate.ExperimenTimeDistance = (int)(
					numTimeRepeatH.Value * 3600 +
					numTimeRepeatM.Value * 60 +
					numTimeRepeatS.Value
				);
				SetTotalRunTime();
				SetEstimatedRestTimeToMonitor();
				SetTotalRunTimeToMonitor();
			}
			// The autofocus values are written only while their control has focus, so values set
			// from code, as InitControl does, do not reach the template; only user edits do.
			if (numeric == (NumericUpDown)this.numAFPointDesity && numeric.Focused)
			{
				this.scanningTemplate.AutoFocusScanFieldInterval = (int)numeric.Value;
			}
			if (numeric == (NumericUpDown)this.numAFScanRange && numeric.Focused)
			{
				this.scanningTemplate.AutoFocusScanRange = (double)numeric.Value;
				double dz = MatrixHelper.GetSliceDistance(this.numAFScanRange.Value, this.numAFCountSlices.Value);
				this.lbldz.Text = string.Format("dz = {0:#0.0} µm", dz);
			}
			if (numeric == (NumericUpDown)this.numAFCountSlices && numeric.Focused)
			{
				this.scanningTemplate.AutoFocusSliceCount = (int)numeric.Value;
				double dz = MatrixHelper.GetSliceDistance(this.numAFScanRange.Value, this.numAFCountSlices.Value);
				this.lbldz.Text = string.Format("dz = {0:#0.0} µm", dz);
			}
		} // end OnExperimentValueChanged

		/// <summary>
		/// CheckAdjustedRepeatTimeValue
		/// </summary>
		[IsTested()]
		[Author(
			"Jane Doe",
			Version = 1, Date = "04.07.2009"
		)]
		public void CheckAdjustedRepeatTimeValue(int actuallyTimeNeedForOneLoop)
		{
		} // end CheckAdjustedRepeatTimeValue

		/// <summary>
		/// SetTotalRunTimeToMonitor
		/// </summary>
		[IsTested()]
		[Author(
			"Jane Doe",
			Version = 1, Date = "04.07.2009"
		)]
		private void SetTotalRunTimeToMonitor()
		{
			// Sums the run time controls into seconds and lets TimeSpan split out days; 26 h 3 m 4
			// s = 93784 s shows "01d 02h 03m 04s".
			int h = (int)(
				numTotalRunTimeH.Value * 3600 +
				numTotalRunTimeM.Value * 60 +
				numTotalRunTimeS.Value
			);
			TimeSpan t = TimeSpan.FromSeconds(h);
			string displayText = string.Format(
				"{0:#00}d {1:#00}h {2:#00}m {3:#00}s",
				t.Days, t.Hours, t.Minutes, t.Seconds	
			);

			monitor.ValueTotalRunTime = displayText;
		}

		/// <summary>
		/// SetStartTimeToMonitor
		/// </summary>
		[IsTested()]
		[Author(
		"Jane Doe",
		Version = 1, Date = "13.06.2009"
		)]
		private void SetStartTimeToMonitor(bool asUniversalTime)
		{
			// Both layouts are built from the local clock; asUniversalTime only chooses between
			// year-first with a "T" separator and day-first with a bar between date and time.
			DateTime time = DateTime.Now;
			int day = time.Day;
			int month = time.Month;
			int year = time.Year;
			int hour = time.Hour;
			int minute = time.Minute;
			int second = time.Second;

			string utTime = string.Format(
				"{0:#0000}-{1:#00}-{2:#00}T{3:#00}:{4:#00}:{5:#00}",
				year, month, day, hour, minute, second
			);

			string localtime = string.Format(
				"{0:#00}.{1:#00}.{2:#0000}  |  {3:#00}:{4:#00}:{5:#00}",
				day, month, year, hour, minute, second
			);

			if (asUniversalTime)
			{
				monitor.ValueStartTimeOfScan = utTime;
			}
			else
			{
				monitor.ValueStartTimeOfScan = localtime;
			}
		} // end SetStartTimeToMonitor

		/// <summary>
		/// CurrentAssignedJobs
		/// </summary>
		[IsTested()]
		[Author(
			"Jane Doe",
			Version = 1, Date = "13.06.2009"
		)]
		private void CurrentAssignedJobs(int count)
		{
			// While a scan is running the buttons are left alone; at idle, the focus map and start
			// buttons are enabled only when at least one job is assigned.
			if (curScanState != EScanState.eScanIdle) return;
			if (count == 0)
			{
				this.btnCreateFocusMap.Enabled = false;
				this.btnStart.Enabled = false;
			}
			else
			{
				this.btnCreateFocusMap.Enabled = true;
				this.btnStart.Enabled = true;
			}
		} // end CurrentAssignedJobs

		/// <summary>
		/// SetCountOfLoops
		/// </summary>
		[IsTested()]
		[Author(
			"Jane Doe",
			Version = 1, Date = "05.07.2009"
		)]
		private void SetCountOfLoops()
		{
			// Run time and repeat time are both converted to seconds before they are compared.
			decimal totalRunTimeValue = (
				numTotalRunTimeH.Value * 3600 +
				numTotalRunTimeM.Value * 60 +
				numTotalRunTimeS.Value
			);
			decimal timeRepeatValue = (int)(
				numTimeRepeatH.Value * 3600 +
				numTimeRepeatM.Value * 60 +
				numTimeRepeatS.Value
			);
			// The helper receives the repeat controls by reference with the argument 15, and the
			// repeat time is read again afterwards, so the division uses whatever values the
			// helper left in them.
			MatrixHelper.SetMinimalRepeatTime(ref this.numTimeRepeatH, ref this.numTimeRepeatM, ref this.numTimeRepeatS, 15);
			timeRepeatValue = (int)(
				numTimeRepeatH.Value * 3600 +
				numTimeRepeatM.Value * 60 +
				numTimeRepeatS.Value
			);
			// The loop count is run time over repeat time, rounded to two decimals; 3600 s over
			// 900 s gives 4.00 and 1000 s over 300 s gives 3.33.
			decimal countOfLoops = Math.Round(totalRunTimeValue / timeRepeatValue, 2);
			// Raising Maximum before setting Value keeps the assignment below in range; the new
			// Maximum leaves one loop of headroom above the ratio.
			if (countOfLoops > this.numCountLoops.Maximum)
				this.numCountLoops.Maximum = countOfLoops + 1;

			// When the run time is shorter than one repeat, the loop count is kept and the run
			// time is rebuilt from loops times repeat instead.
			if (countOfLoops < 1)
			{
				SetTotalRunTime();
			}
			else
			{
				this.numCountLoops.Value = countOfLoops;
			}
		} // end SetCountOfLoops

		/// <summary>
		/// SetTotalRunTime
		/// </summary>
		[IsTested()]
		[Author(
			"Jane Doe",
			Version = 1, Date = "05.07.2009"
		)]
		private void SetTotalRunTime()
		{
			// countOfLoops * timeRepeat
			int countOfLoops = (int)this.numCountLoops.Value;
			// The run time is loops times repeat seconds; 4 loops of 900 s give 3600 s, shown as 1
			// h 0 m 0 s.
			int timeRepeatValue = (int)(
				numTimeRepeatH.Value * 3600 +
				numTimeRepeatM.Value * 60 +
				numTimeRepeatS.Value
			);
			int totalRunTimeValue = countOfLoops * timeRepeatValue;
			TimeSpan t = TimeSpan.FromSeconds(totalRunTimeValue);
			int days = t.Days;
			int hours = t.Hours;
			int minutes = t.Minutes;
			int seconds = t.Seconds;
			// Days are folded into hours, so 30 loops of 3600 s (1 day 6 h) show 30 h.
			int displayHours = (days * 24) + hours;
			// The hour Maximum is raised, with 12 hours of headroom, before Value is set, so the
			// assignment stays in range.
			if (numTotalRunTimeH.Maximum < displayHours)
				numTotalRunTimeH.Maximum = displayHours + 12;
			numTotalRunTimeH.Value = displayHours;
			numTotalRunTimeM.Value = minutes;
			numTotalRunTimeS.Value = seconds;
		} // end SetTotalRunTime

		/// <summary>
		/// StartSimulatedScan
		/// </summary>
		[IsTested()]
		[Author(
			"Jane Doe",
			Version = 1, Date = "01.09.2009"
		)]
		public void StartSimulatedScan()
		{
			// Clears the flag that StopSimulatedScan sets; the loop below checks it after each
			// field.
			this.stopSimScanFlag = false;

			int countOfXFields = scanningTemplate.CountOfScanFieldsX;
			int countOfYFields = scanningTemplate.CountOfScanFieldsY;
			int countOfWells = scanningTemplate.CountOfWellsX;
			int countOfSlideRows = scanningTemplate.CountOfWellsY;
			// countOfFields is the number of fields per well, because the current progress bar
			// restarts for each well.
			int countOfFields = countOfXFields * countOfYFields;
			int acquiredFields = 0;
			Monitor.LoopStatusBarMaximum = (int)this.numCountLoops.Value;
			Monitor.CurrentStatusBarMaximum = countOfFields;
			// The series state disables the controls and monitor updates. The scan runs on the UI
			// thread, so DoEvents is what lets repaints and the stop click get through.
			OnScanStateChanged(EScanState.eScanSeries);
			Application.DoEvents();
			// Only slide 0 is walked.
			for (int slideCount = 0; slideCount < 1; slideCount++)
			{
				for (int loopsCount = 0; loopsCount < (int)this.numCountLoops.Value; loopsCount++)
				{
					Monitor.LoopStatusBarValue = loopsCount + 1;
					Application.DoEvents();
					for (int xWell = 0; xWell < countOfWells; xWell++)
					{
						for (int yWell = 0; yWell < countOfSlideRows; yWell++)
						{
							acquiredFields = 0;
							Monitor.CurrentStatusBarValue = acquiredFields;
							for (int yField = 0; yField < countOfYFields; yField++)
							{
								for (int xField = 0; xField < countOfXFields; xField++)
								{
									// Assigned fields are made current and held for one second;
									// unassigned fields are counted with no wait.
									if (scanningTemplate.Matrix.Data[slideCount][xWell][yWell][xField][yField].JobAssigned)
									{
										scanningTemplate.SetCurrentScanField(0, xWell, yWell, xField, yField);
										WaitFor(1000);
									}
									// The stop flag is checked after every field, assigned or not,
									// and the scan returns to idle at once.
									if (stopSimScanFlag)
									{
										OnScanStateChanged(EScanState.eScanIdle);
										return;
									}
									acquiredFields++;
									Monitor.CurrentStatusBarValue = acquiredFields;
									Application.DoEvents();
								} // for (int xField = 0; xField < countOfXFields; xField++)
							} // for (int yField = 0; yField < countOfYFields; yField++)
						} // for (int yWell = 0; yWell < countOfSlideRows; yWell++)
					} // for (int xWell = 0; xWell < countOfWells; xWell++)
				} // for (int loopsCount = 0; loopsCount < numCountLoops; loopsCount++)
			} // for (int slideCount = 0; slideCount < 1; slideCount++)
			OnScanStateChanged(EScanState.eScanIdle);
		} // end StartSimulatedScan

		/// <summary>
		/// StopSimulatedScan
		/// </summary>
		[IsTested()]
		[Author(
			"Jane Doe",
			Version = 1, Date = "01.09.2009"
		)]
		public void StopSimulatedScan()
		{
			// Switches to idle immediately; the running loop sees the flag after its current
			// one-second wait and sets idle again.
			OnScanStateChanged(EScanState.eScanIdle);
			this.stopSimScanFlag = true;
		} // end StopSimulatedScan

		/// <summary>
		/// WaitFor
		/// </summary>
		private void WaitFor(int ms)
		{
			// Spins while pumping messages until the given milliseconds have passed. In the
			// default unchecked context, the int subtraction stays correct when TickCount wraps
			// around.
			int tickStart = System.Environment.TickCount;
			while (true)
			{
				if (System.Environment.TickCount - tickStart >= ms)
					break;
				Application.DoEvents();
			} // end while(true)
		} // end WaitFor

		/// <summary>
		/// OnScanStateChanged
		/// </summary>
		public void OnScanStateChanged(EScanState scanstate)
		{
			// The stored state is what CurrentAssignedJobs checks before changing the start
			// buttons.
			this.curScanState = scanstate;
			// Returning to idle turns monitor updates back on, re-enables the controls and
			// switches the autofocus buttons and field mask off.
			if (scanstate == EScanState.eScanIdle)
			{
				this.scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.eESCANSTATE_IDLE;
				this.monitor.MonitorUpdateEnabled = true;
				EnableControlsIfScanSeries(true);
				this.scanningTemplate.EnableRubberBand = true;
				this.scanningTemplate.BlinkerEnabled = false;
				this.btnEnableRubberBand2.ButtonOn = false;
				this.btnEnableRubberBand.ButtonOn = false;
				this.chkEnableTracking.Enabled = true;
				this.btnEnableAF.ButtonOn = false;
				this.btnEnableAF2.ButtonOn = false;
				this.scanningTemplate.EnableAutoFocusFieldMask = false;

				// The focus map is switched on only when its box is checked; an unchecked box
				// leaves the template's heat map setting as it is.
				if (this.chkShowFocusMap.Checked)
				{
					this.scanningTemplate.EnableHeatMap = this.chkShowFocusMap.Checked;
					this.scanningTemplate.EnableLUTBarInAgenda = this.chkShowFocusMap.Checked;
				}
				// After an autofocus run, a pending auto-start fires unless the user pressed stop.
				// The flag is cleared first, so the idle state reached when the started scan ends
				// does not start it again. The template waits two seconds, then the start handler
				// is called as if the start button were clicked.
				if (this.autoStartAfterAFFlagSet == true && this.userSetSTOPCommand == false)
				{
					this.autoStartAfterAFFlagSet = false;
					this.scanningTemplate.WaitFor(2000);
					OnStartStopPause(this.btnStart, null);
				}
				MatrixHelper.OnJobSelected(
					ref this.scanningTemplate, ref this.jobListBox,
					ref this.chkShowLiveJob, ref this.btnTestAutoFocus,
					ref this.comboBoxAFJob, ref this.numAFScanRange
				);
				// The stop request is cleared at every idle, so it only blocks the auto-start that
				// directly follows it.
				this.userSetSTOPCommand = false;

			}
			// A live scan keeps monitor updates on, lights both live buttons and locks the
			// tracking box.
			if (scanstate == EScanState.eScanContinuous)
			{
				this.scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.eESCANSTATE_LIVE;
				this.monitor.MonitorUpdateEnabled = true;
				EnableControlsIfScanLife(false);
				this.btnLive2.ButtonOn = true;
				this.btnLive.ButtonOn = true;
				this.chkEnableTracking.Enabled = false;
			}
			// Series and single scans turn monitor updates off, so SetCurrentScanFieldMonitor
			// skips its text and bars while they run.
			if (scanstate == EScanState.eScanSeries)
			{
				this.scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.eESCANSTATE_SERIES;
				this.monitor.MonitorUpdateEnabled = false;
				EnableControlsIfScanSeries(false);
				this.chkEnableTracking.Enabled = false;

			}
			if (scanstate == EScanState.eScanSingle)
			{
				this.scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.eESCANSTATE_SINGLE;
				this.monitor.MonitorUpdateEnabled = false;
				EnableControlsIfScanSeries(false);
				this.chkEnableTracking.Enabled = false;

			}
		} // end OnScanStateChanged
		#endregion

	} // end MatrixApplication0
} // end namespace RenvaVel.MatrixApp0
