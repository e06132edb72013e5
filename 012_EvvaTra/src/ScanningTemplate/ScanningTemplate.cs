/*
 * Holds the state of the scanning template control: its events, the scan matrix with its layout
 * counts, totals derived from the matrix, and the long list of display and acquisition settings
 * kept with the template. The constructor sets display defaults and builds a matrix of one well
 * holding one circular scan field, so Matrix has a value as soon as the control exists. Changing a
 * well or field count, or the field shape, goes through OnMatrixLayoutChanged. EnableControlRedraw
 * decides when a pending layout change leads to RebuildMatrix and a repaint. The totals walk the
 * matrix through ForEachWell and ForEachField.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvvaTra.Common;
using EvvaTra.GUILibrary.ScanningTemplate.EventArgs;

namespace EvvaTra.ScanningTemplate
{
    /// <summary>
    /// The scanning template control: a slide of wells, each with a matrix of scan fields. It
    /// holds the template data (Matrix), draws it, lets the user select wells and fields and
    /// assign scan jobs to them, saves and loads the template as XML and reports every action
    /// to its host through MatrixActionEvent.
    /// </summary>
    public partial class ScanningTemplate : UserControl
    {
        #region delegates and events
        public delegate void MatrixActionEventHandler(object sender, MatrixActionArgs e);

        public delegate void LogDetailsEventHandler(object sender, LogDetailsEventArgs e);

        public delegate void LogEventHandler(object sender, LogEventArgs e);

        /// <summary>
        /// Raised for every action the template asks its host to carry out or reports to it.
        /// </summary>
        public event MatrixActionEventHandler MatrixActionEvent;

        public event LogDetailsEventHandler LogDetailsEvent;

        public event LogEventHandler LogEvent;
        #endregion

        #region fields
        /// <summary>
        /// Backing store of Matrix, created in the constructor from the default counts below. The
        /// Matrix setter replaces it without updating the count fields and without calling
        /// OnMatrixLayoutChanged or Invalidate.
        /// </summary>
        private ScanMatrixData matrix;
        /// <summary>
        /// Layout counts start at 1, so the first matrix has one well with one scan field.
        /// </summary>
        private int countOfWellsX = 1;
        private int countOfWellsY = 1;
        private int countOfScanFieldsX = 1;
        private int countOfScanFieldsY = 1;
        private ScanFieldShape scanFieldShapeDesign = ScanFieldShape.IsCircle;
        /// <summary>
        /// Starts true, so redraw is enabled from construction on.
        /// </summary>
        private bool enableControlRedraw = true;
        /// <summary>
        /// Read by EnableControlRedraw when redraw is turned back on. While it is false, enabling
        /// redraw only invalidates and skips RebuildMatrix.
        /// </summary>
        private bool matrixLayoutChanged;
        /// <summary>
        /// Default instance, so CurrentStagePositionXYZ does not return null until a host assigns
        /// one.
        /// </summary>
        private StagePosition currentStagePositionXYZ = new StagePosition();

        /// <summary>
        /// Blinks the current scan field; its interval is saved with the template.
        /// </summary>
        public Timer blinkerTimer = new Timer();
        #endregion

        public ScanningTemplate()
        {
            // Paints into an off-screen buffer, so frequent repaints such as blinker ticks do not
            // flicker.
            this.DoubleBuffered = true;
            this.BackColor = Color.FromArgb(35, 39, 46);
            this.TextFont = new Font("Arial", 12, FontStyle.Bold);
            this.AgendaFont = new Font("Arial", 8);
            this.DescriptionFont = new Font("Arial", 10, FontStyle.Bold);
            this.Description = string.Empty;
            // Taken once at construction; the public setter lets other code overwrite it.
            this.Version = ControlVersion.AssemblyVersion();
            this.ColorWellOutline = Color.Gray;
            this.ColorWellOutlineSelected = Color.Yellow;
            this.ColorWellFilled = Color.FromArgb(60, 64, 72);
            this.ColorActiveScanField = Color.LightGray;
            this.ColorInActiveScanField = Color.DimGray;
            this.ColorCurrentScanField = Color.Red;
            this.ColorSelectedFields = Color.Orange;
            this.ColorScanFieldBoundary = Color.Black;
            this.ColorRubberBand = Color.White;
            this.TextColorWellplateDescription = Color.White;
            this.DescriptionTextColor = Color.White;
            this.AgendaTextColor = Color.White;
            this.BlinkerColorOn = Color.Red;
            this.BlinkerColorOff = Color.LightGray;
            // Eight default job colors; a host can replace the whole array through JobColors.
            this.JobColors = new Color[] { Color.LimeGreen, Color.DodgerBlue, Color.Gold, Color.Magenta, Color.Cyan, Color.Coral, Color.MediumPurple, Color.YellowGreen };
            this.DrawWellOutline = true;
            this.DrawText = true;
            this.EnableMultiSelection = true;
            this.WellsDistanceX = 5;
            this.WellsDistanceY = 5;
            this.ScanFieldDistanceX = 2;
            this.ScanFieldDistanceY = 2;
            this.ScanFieldDiameter = 7;
            // Interval in milliseconds. A new Windows Forms Timer is not enabled, so nothing
            // blinks until the timer is started.
            this.blinkerTimer.Interval = 500;
            this.ExperimentLoopCount = 1;
            this.TextFontHeatMap = new Font("Arial", 10F);
            // Default instances, so code that reads these objects right after construction does
            // not meet null.
            this.IndividualSystemData = new IndividualSystemData();
            this.DriveLimits = new DriveLimits();
            this.MotorizedCorrRing = new CAMMotorizedCorrRingObject();
            // Built last, once the count fields and shape hold their defaults. The constructor
            // writes the fields directly rather than through the properties, so
            // OnMatrixLayoutChanged is not called during construction.
            this.matrix = new ScanMatrixData(1, countOfWellsX, countOfWellsY, countOfScanFieldsX, countOfScanFieldsY, scanFieldShapeDesign);
        }

        #region template data
        /// <summary>
        /// The data of the template: slide x well x well x field x field.
        /// </summary>
        public ScanMatrixData Matrix
        {
            get { return matrix; }
            set { matrix = value; }
        }

        public int CountOfWellsX
        {
            get { return countOfWellsX; }
            // Each count setter stores the value without a range check and then calls
            // OnMatrixLayoutChanged, so zero or negative counts reach the layout code unchanged.
            set { countOfWellsX = value; OnMatrixLayoutChanged(); }
        }

        public int CountOfWellsY
        {
            get { return countOfWellsY; }
            set { countOfWellsY = value; OnMatrixLayoutChanged(); }
        }

        public int CountOfScanFieldsX
        {
            get { return countOfScanFieldsX; }
            set { countOfScanFieldsX = value; OnMatrixLayoutChanged(); }
        }

        public int CountOfScanFieldsY
        {
            get { return countOfScanFieldsY; }
            set { countOfScanFieldsY = value; OnMatrixLayoutChanged(); }
        }

        public ScanFieldShape ScanFieldShapeDesign
        {
            get { return scanFieldShapeDesign; }
            // Changing the shape takes the same layout-change path as the counts.
            set { scanFieldShapeDesign = value; OnMatrixLayoutChanged(); }
        }

        /// <summary>
        /// While false, layout changes are collected and nothing is rebuilt or drawn; setting it
        /// back to true rebuilds the matrix once and redraws.
        /// </summary>
        public bool EnableControlRedraw
        {
            get { return enableControlRedraw; }
            set
            {
                enableControlRedraw = value;
                // Turning redraw off does nothing else. Turning it on always repaints, and
                // rebuilds first only if a layout change is pending.
                if (enableControlRedraw)
                {
                    if (matrixLayoutChanged)
                    {
                        // Rebuilding before Invalidate makes the repaint draw the new layout
                        // rather than the old matrix.
                        RebuildMatrix();
                    }
                    Invalidate();
                }
            }
        }

        public string Version { get; set; }

        /// <summary>
        /// Accepts any array, including an empty one or null.
        /// </summary>
        public Color[] JobColors { get; set; }

        /// <summary>
        /// The CAM protocol of this template.
        /// </summary>
        public CAMLogger CAMLogger { get; } = new CAMLogger();

        public int TotalCountOfWells
        {
            // Multiplies the length of matrix.Well by the control's well counts; for example, a
            // length of 1 with 8 x 12 wells gives 96. It uses the control's counts, not the matrix
            // contents, so it can disagree with a matrix assigned through the Matrix setter that
            // was built with other counts.
            get { return matrix.Well.Length * countOfWellsX * countOfWellsY; }
        }

        public int TotalCountOfFields
        {
            get
            {
                int count = 0;
                // Sums the product of each well's own field counts instead of CountOfScanFieldsX *
                // CountOfScanFieldsY, so wells with individual counts are counted right. For
                // example, wells of 3 x 3 and 2 x 2 give 9 + 4 = 13.
                ForEachWell(w => count += w.XCountOfFields * w.YCountOfFields);
                return count;
            }
        }

        /// <summary>
        /// Number of fields that carry a scan job: counted anew whenever jobs are assigned,
        /// deleted or loaded; a host may set it itself.
        /// </summary>
        public int TotalAssignedJobs
        {
            get { return totalAssignedJobs; }
            set { totalAssignedJobs = value; }
        }

        /// <summary>
        /// Written by CountAssignedJobs or by a host through TotalAssignedJobs.
        /// </summary>
        private int totalAssignedJobs;

        private void CountAssignedJobs()
        {
            // Recounts every field from scratch and overwrites totalAssignedJobs, replacing any
            // value a host set. With no assigned fields the result is 0.
            int count = 0;
            ForEachField(f => { if (f.JobAssigned) count++; });
            totalAssignedJobs = count;
        }

        public StagePosition CurrentStagePositionXYZ
        {
            get { return currentStagePositionXYZ; }
            // Stores whatever it is given, including null, with no redraw.
            set { currentStagePositionXYZ = value; }
        }
        #endregion

        #region settings saved with the template
        /// <summary>
        /// These settings are plain auto-properties with no validation and no change notification.
        /// Setting one neither rebuilds the matrix nor repaints, so a visible change needs an
        /// Invalidate or a toggle of EnableControlRedraw.
        /// </summary>
        public bool PetriDishVisualisation { get; set; }

        public string SelectedAutofocusJobName { get; set; }

        public string SelectedTrackJobName { get; set; }

        public bool ShowDriftCompensationFields { get; set; }

        public int DriftRepeatInterval { get; set; }

        public int DriftSliceCount { get; set; }

        public double DriftScanRange { get; set; }

        public int TriggerRepeatCycles { get; set; }

        public bool EnableTrigger { get; set; }

        public bool EnableCAM { get; set; }

        public int PumpRepeatInterval { get; set; }

        public bool ShowPumpFields { get; set; }

        public bool EnablePump { get; set; }

        public int PumpDelay { get; set; }

        public int PumpTime { get; set; }

        public bool EnableContextMenu { get; set; }

        public ECONTEXTTYPE ContextType { get; set; }

        public ESCANTYPE ScanningTemplateType { get; set; }

        public bool EnableTrackRemoveBoundaryObjects { get; set; }

        public bool EnableTrackRemoveSmallObjects { get; set; }

        public int TrackAdaptiveThreshold { get; set; }

        public int TrackSizeOfSmallObject { get; set; }

        public int TrackRepeatInterval { get; set; }

        public bool ShowTrackingFields { get; set; }

        public bool EnableTracking { get; set; }

        public int FixHeigthOfWell { get; set; }

        public int FixWidthOfWell { get; set; }

        public bool HoldSize { get; set; }

        public Color TextColorHeatMapDescription { get; set; }

        public bool DrawRandomizedTestHeatMap { get; set; }

        public bool EnableLUTBarInAgenda { get; set; }

        public string LUTBarDescription { get; set; }

        public string LUTBarUpperText { get; set; }

        public string LUTBarLowerText { get; set; }

        public int LUTBarInHeight { get; set; }

        public bool EnableHeatMap { get; set; }

        public HeatMapType HeatMapType { get; set; }

        public BELVIREX HeatMapLUT { get; set; }

        public Color ColorScanFieldForTracking { get; set; }

        public Color ColorWellOutlineSelected { get; set; }

        public Color ColorInActiveScanField { get; set; }

        public Color ColorScanFieldBoundary { get; set; }

        public Color ColorCurrentScanField { get; set; }

        public Color ColorActiveScanField { get; set; }

        public Color ColorWellOutline { get; set; }

        public Color ColorWellFilled { get; set; }

        public bool EnableMultiSelection { get; set; }

        public Color ColorSelectedFields { get; set; }

        public bool EnableRubberBand { get; set; }

        public Color ColorRubberBand { get; set; }

        public ScanFieldGradient ScanFieldEffectDesign { get; set; }

        public int ScanFieldDistanceX { get; set; }

        public int ScanFieldDistanceY { get; set; }

        /// <summary>
        /// The constructor sets this to 7 and both scan field distances to 2; these ints describe
        /// the drawn layout, not the stage.
        /// </summary>
        public int ScanFieldDiameter { get; set; }

        public int ExperimenTimeDistance { get; set; }

        public int ExperimentLoopCount { get; set; }

        public bool EnableIndividualWellScanFieldCount { get; set; }

        public bool DrawWellOutlineIfSelected { get; set; }

        public bool DrawWellOutline { get; set; }

        public int WellsDistanceX { get; set; }

        public int WellsDistanceY { get; set; }

        public Color TextColorWellplateDescription { get; set; }

        /// <summary>
        /// The constructor leaves both label arrays null, so code drawing the well plate text has
        /// to allow for that until they are set.
        /// </summary>
        public string[] TextWellPlateHorizontal { get; set; }

        public string[] TextWellPlateVertical { get; set; }

        public Color TextFillColorTextBox { get; set; }

        public Color TextColorTextBox { get; set; }

        public bool EnableTextBox { get; set; }

        /// <summary>
        /// The constructor creates this font and AgendaFont, DescriptionFont and TextFontHeatMap.
        /// Assigning a new Font through a setter does not dispose the old one.
        /// </summary>
        public Font TextFont { get; set; }

        public bool DrawText { get; set; }

        public bool FlipText { get; set; }

        public int AgendaLineDistance { get; set; }

        public int AgendaTextDistance { get; set; }

        public int AgendaBulletWidth { get; set; }

        public int AgendaTextWidth { get; set; }

        public int AgendaXPosition { get; set; }

        public int AgendaYPosition { get; set; }

        public Color AgendaTextColor { get; set; }

        public Font AgendaFont { get; set; }

        public bool EnableAgenda { get; set; }

        public Color DescriptionTextColor { get; set; }

        public Font DescriptionFont { get; set; }

        public bool EnableDescription { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Stored like the other settings, with no increment or check in this code.
        /// </summary>
        public int UniqueJobCounter { get; set; }

        public Color BlinkerColorOff { get; set; }

        public Color BlinkerColorOn { get; set; }

        public ColorDesigns ColorDesign { get; set; }

        /// <summary>
        /// Stage positions and distances are doubles, kept apart from the integer drawing distances
        /// above, so changing one set does not move the other.
        /// </summary>
        public double ScanFieldStageStartPositionX { get; set; }

        public double ScanFieldStageStartPositionY { get; set; }

        public double ScanFieldStageDistanceX { get; set; }

        public double ScanFieldStageDistanceY { get; set; }

        public double ScanWellStageDistanceX { get; set; }

        public double ScanWellStageDistanceY { get; set; }

        public double ScanFieldArrayOffsetZ { get; set; }

        public int AutoFocusScanFieldInterval { get; set; }

        public Color AutoFocusColor { get; set; }

        public AutoFocusPatternMethod AutoFocusPattern { get; set; }

        public double AutoFocusScanRange { get; set; }

        public int AutoFocusSliceCount { get; set; }

        public bool EnableAutoFocusDZOffset { get; set; }

        public double AutoFocusDzOffset { get; set; }

        /// <summary>
        /// Stored as free text with no parsing here.
        /// </summary>
        public string MatrixJobPattern { get; set; }

        /// <summary>
        /// Stored as a plain int with no range check.
        /// </summary>
        public int ZUseMode { get; set; }

        #endregion
    }
}
