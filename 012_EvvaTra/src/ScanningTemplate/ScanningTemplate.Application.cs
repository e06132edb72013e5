/*
 * Members of the scanning template that the screener host calls for work other than drawing:
 * stored settings, CAM command parsing, settings files, yes/no questions, field flags and z
 * values, stage coordinates and mosaic geometry. Most methods walk the template's matrix, indexed
 * by slide, well x and well y, then field x and field y. They use either ForEachField or nested
 * loops bounded by each well's own field counts. Requests the template cannot carry out itself go
 * out as OnMatrixActionEvent with an FSMatrixActionData whose matching member is filled; these
 * include stage moves, message boxes and CAM commands. AskUser relies on the host answering before
 * that call returns.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EvvaTra.Common;
using EvvaTra.GUILibrary.ScanningTemplate.EventArgs;

namespace EvvaTra.ScanningTemplate
{
    /// <summary>
    /// What the screener applications ask of the template besides drawing: their settings,
    /// field attributes (autofocus, drift, pump, tracking), z values, mosaic geometry per well,
    /// stage moves (handed to the host as actions) and the settings files.
    /// </summary>
    public partial class ScanningTemplate
    {
        #region application settings
        public EAPPLICATIONTYPE ApplicationType { get; set; }

        public EMATRIXMAINAPPTYPE MatrixMainAppType { get; set; }

        public EMACHINETYPE MachineType { get; set; }

        public ESYSTEMTYPE SystemType { get; set; }

        public int SystemID { get; set; }

        public EZUSEMODE ZUseModus { get; set; }

        public bool IsLoading { get; set; }

        public bool BlinkerEnabled
        {
            // The blinker state and period are not stored here; they are read from and written to
            // blinkerTimer, so these properties always agree with the timer.
            get { return blinkerTimer.Enabled; }
            set { blinkerTimer.Enabled = value; }
        }

        public int BlinkerIntervall
        {
            get { return blinkerTimer.Interval; }
            set { blinkerTimer.Interval = value; }
        }

        public bool EnableAutoFocusFieldMask { get; set; }

        public bool EnableDrift { get; set; }

        public bool EnableSoundprogress { get; set; }

        public bool EnableDetailedErrorReport { get; set; }

        public bool EnableCAMEchoForClients { get; set; }

        public bool EnableToSaveTransfectionDateTime { get; set; }

        public bool ShowCAMLogger { get; set; }

        public bool ShowIndividualWellSelected { get; set; }

        public bool ShowMosaicCalibrationFields { get; set; }

        public bool DrawRandomScanFields { get; set; }

        public bool DrawRandomizedTestFocusMap { get; set; }

        public bool StopSelfTestScan { get; set; }

        public int WidthOfSingleWell { get; set; }

        public int HeigthOfSingleWell { get; set; }

        public System.Drawing.Font TextFontHeatMap { get; set; }

        public System.Drawing.Color ColorWellOutlineSelected2 { get; set; }

        public System.Drawing.Color ColorScanFieldForAutomaticWaterRefill { get; set; }

        public System.Drawing.Color ColorScanFieldForIndividualAFField { get; set; }

        public System.Drawing.Color ColorScanFieldForDriftCompensation { get; set; }

        public System.Drawing.Color ColorScanFieldIsMosaicTestField { get; set; }

        public int TriggerIN { get; set; }

        public int TriggerOUT { get; set; }

        public int AutofocusJobID { get; set; }

        public int TrackingJobID { get; set; }

        public uint SelectedScanJobID { get; set; }

        public string SelectedScanJobName { get; set; }

        public bool SelectedScanJobIsLiveImage { get; set; }

        public int JobIDAskedFor { get; set; }

        public string JobIDNameAskedFor { get; set; }

        public string HelpFile { get; set; }

        public string CurrentSelectedScanningTemplateFile { get; set; }

        /// <summary>
        /// The last CAM command text (/key:value pairs) handed in; once the interpreter is set up
        /// it is parsed into its pairs.
        /// </summary>
        public string CAMCommandReceived
        {
            // Returns the raw text last set, even when that text was not a command.
            get { return this.camCommandReceived; }
            set
            {
                // Stored before it reaches the parser because the handler of the parsed command
                // reads the raw text back from this field. Before InitCAMInterpreter has run, or
                // when the value is null, the text is only stored.
                this.camCommandReceived = value;
                if (this.camInterpreter != null && value != null)
                {
                    this.camInterpreter.CommandLine = value;
                }
            }
        }

        private string camCommandReceived;

        /// <summary>
        /// Null until InitCAMInterpreter runs; the setter above checks for that.
        /// </summary>
        private SolveVia.CommandParser.CommandObject camInterpreter;

        /// <summary>
        /// Sets up the parser for the CAM commands that CAMCommandReceived hands in.
        /// </summary>
        public void InitCAMInterpreter()
        {
            // Calling this again creates a fresh parser with its own subscription, and the earlier
            // parser is no longer fed by CAMCommandReceived.
            this.camInterpreter = new SolveVia.CommandParser.CommandObject();
            this.camInterpreter.ReceiveCommand += new SolveVia.CommandParser.ReceiveCommandEventHandler(OnCAMInterpreterReceiveCommand);
        }

        /// <summary>
        /// A parsed CAM command (a command line of /name:value pairs) goes to the host as
        /// OnCAMCommand while CAM is enabled; with the echo for clients enabled the command is
        /// handed back in ToSend, for the host to send to the CAM clients. Other text, such as
        /// the socket's notice of a client that left, is no command.
        /// </summary>
        private void OnCAMInterpreterReceiveCommand(object sender, SolveVia.CommandParser.ReceiveCommandEventArgs e)
        {
            // Drops everything while EnableCAM is off, and any text whose first non-blank
            // character is not '/'; for example, "  /cli:abc" passes, but text without a leading
            // slash does not.
            if (!EnableCAM || !this.camCommandReceived.TrimStart().StartsWith("/"))
            {
                return;
            }
            // A fresh payload for each command, so an earlier command leaves nothing behind in it.
            FSMatrixActionData data = new FSMatrixActionData();
            data.OnCAMCommand.OriginalCmd = this.camCommandReceived;
            // The client name is the parsed value under the key "cli"; a null entry becomes an
            // empty string.
            data.OnCAMCommand.ClientName = e.Dictionary["cli"] ?? string.Empty;
            if (EnableCAMEchoForClients)
            {
                // Without the echo, ToSend keeps whatever value a new CAMCommand starts with.
                data.OnCAMCommand.ToSend = this.camCommandReceived;
            }
            // Raised only after all three members are set, so a handler sees the complete command.
            OnMatrixActionEvent(EMatrixAction.OnCAMCommand, data);
        }

        public string CAMPathToLastImageBatchSaved { get; set; }

        public DriveLimits DriveLimits { get; set; }

        public CAMMotorizedCorrRingObject MotorizedCorrRing { get; set; }

        public IndividualSystemData IndividualSystemData { get; set; }

        /// <summary>
        /// The answer of the last message box the template asked the host to show.
        /// </summary>
        public DialogResult MsgDialogResult { get; set; }

        /// <summary>
        /// With validate false the check is skipped and the result is true. Otherwise the result is
        /// true exactly when TotalAssignedJobs is above zero.
        /// </summary>
        public bool ValidateAllExperimentSettingsForStart(bool validate, bool simulateRange)
        {
            if (!validate)
            {
                return true;
            }
            return TotalAssignedJobs > 0;
        }

        /// <summary>
        /// The control the template sits on; the template takes its place in its Controls.
        /// </summary>
        public Control SetParent
        {
            get { return Parent; }
            set
            {
                // Null and the current parent are ignored. Adding the template to another
                // control's Controls moves it there, because a WinForms control has only one
                // parent, so no separate removal step is needed.
                if (value != null && Parent != value)
                {
                    value.Controls.Add(this);
                }
            }
        }
        #endregion

        #region files
        /// <summary>
        /// Tags put into file names so that each kind of settings file is found again.
        /// </summary>
        public string MetaTagMatrixScreener
        {
            // Has no braces, unlike the other tags; LoadFolderLocationFiles passes it as the file
            // name when it loads and saves the folder settings.
            get { return "MatrixScreener"; }
        }

        public string MetaTagScanningTemplate
        {
            get { return "{ScanningTemplate}"; }
        }

        public string MetaTagMosaicSections
        {
            get { return "{MosaicSections}"; }
        }

        public string MetaTagMarkAndFindPoints
        {
            get { return "{ScanPoints}"; }
        }

        /// <summary>
        /// The folder settings of the screener, read by LoadFolderLocationFiles.
        /// </summary>
        public FSXMLSerializer.FolderLocations Folder { get; set; }

        /// <summary>
        /// Puts the tag in front of the file name part of the path.
        /// </summary>
        public string AddMetaTag(string fileName, string metaTag)
        {
            // Examples: "data\plate.xml" with "{ScanningTemplate}" gives
            // "data\{ScanningTemplate}plate.xml", and a bare "plate.xml" gives
            // "{ScanningTemplate}plate.xml", because its directory part is empty.
            string directory = Path.GetDirectoryName(fileName);
            string name = metaTag + Path.GetFileName(fileName);
            return string.IsNullOrEmpty(directory) ? name : Path.Combine(directory, name);
        }

        /// <summary>
        /// Reads the folder settings of the screener; a missing file is written with the
        /// default folders (the user's documents) first.
        /// </summary>
        public void LoadFolderLocationFiles()
        {
            // Built fresh on each call. Folder is replaced only at the very end, so a failure
            // partway through leaves the earlier Folder in place.
            FSXMLSerializer.FolderLocations folder = new FSXMLSerializer.FolderLocations();
            try
            {
                // Any exception from loading leads to the defaults below, and those defaults are
                // then written to the settings file, whether the file was missing or could not be
                // read.
                folder.LoadFromXMLFile(MetaTagMatrixScreener);
            }
            catch (Exception)
            {
                // All five folders point to the user's documents folder.
                string documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                folder.MediaPath = documents;
                folder.MediaPathAlternative = documents;
                folder.ScanningTemplatePath = documents;
                folder.MosaicSectionPath = documents;
                folder.MarkAndFindPath = documents;
                // If this save throws, the exception leaves the method and Folder stays unchanged.
                folder.SaveToXMLFile(MetaTagMatrixScreener);
            }
            Folder = folder;
        }

        private static string SettingsFile(string name)
        {
            // Settings files live in a subfolder of the user's application-data folder.
            // CreateDirectory does nothing when the folder already exists, so calling it on every
            // access is cheap, and a later save never meets a missing folder.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MatrixScreener");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        /// <summary>
        /// Loads the settings of this system from its file, or writes the current ones when
        /// there is no file yet. True when settings were loaded.
        /// </summary>
        public bool LoadSaveIndividualSystemDataFromXMLFile()
        {
            string file = SettingsFile("IndividualSystemData.xml");
            FSSerializer<IndividualSystemData> serializer = new FSSerializer<IndividualSystemData>();
            // An existing file always wins: its content replaces IndividualSystemData, whatever
            // the property held before.
            if (File.Exists(file))
            {
                IndividualSystemData = serializer.LoadFromFile(file, FSSerializerTyp.IsXML);
                return true;
            }
            // On the first run the current IndividualSystemData, as the host set it beforehand, is
            // written to the file, and false tells the caller that nothing was loaded.
            serializer.SaveToFile(IndividualSystemData, file, FSSerializerTyp.IsXML);
            return false;
        }
        #endregion

        #region users, mosaic sections and mark-and-find lists
        public GUILibrary.ScanningTemplate.ValneNix.Experimenter Experimenter { get; set; }

        public GUILibrary.ScanningTemplate.ValneNix.Group Group { get; set; }

        public GUILibrary.ScanningTemplate.ValneNix.MosaicSectionList LoadMosaicSectionsFromXMLFile(string fileName)
        {
            // Each call builds its own serializer and returns what the file holds, without
            // touching any template state.
            return new FSSerializer<GUILibrary.ScanningTemplate.ValneNix.MosaicSectionList>().LoadFromFile(fileName, FSSerializerTyp.IsXML);
        }

        public void SaveMosaicSectionsToXMLFile(string fileName, GUILibrary.ScanningTemplate.ValneNix.MosaicSectionList sections)
        {
            new FSSerializer<GUILibrary.ScanningTemplate.ValneNix.MosaicSectionList>().SaveToFile(sections, fileName, FSSerializerTyp.IsXML);
        }

        public GUILibrary.ScanningTemplate.ValneNix.MarkAndFindPointList LoadMarkAndFindPositionsFromXMLFile(string fileName)
        {
            return new FSSerializer<GUILibrary.ScanningTemplate.ValneNix.MarkAndFindPointList>().LoadFromFile(fileName, FSSerializerTyp.IsXML);
        }

        public void SaveMarkAndFindPositionsToXMLFile(string fileName, GUILibrary.ScanningTemplate.ValneNix.MarkAndFindPointList points)
        {
            new FSSerializer<GUILibrary.ScanningTemplate.ValneNix.MarkAndFindPointList>().SaveToFile(points, fileName, FSSerializerTyp.IsXML);
        }
        #endregion

        #region questions to the user
        /// <summary>
        /// Asks the host to show the question (OnMessageBox) and gives its answer, which the host
        /// leaves in MsgDialogResult.
        /// </summary>
        private DialogResult AskUser(string text)
        {
            // Reset first so that, if the host does not answer, the result is None rather than the
            // answer to an earlier question.
            MsgDialogResult = DialogResult.None;
            FSMatrixActionData data = new FSMatrixActionData();
            // Always a Yes/No question with the caption "Mark and find" and a question icon.
            data.OnMessageBox = new MsgBox(text, "Mark and find", MessageBoxButtons.YesNo, MessageBoxIcon.Question, 0);
            // The host has to show the box and set MsgDialogResult before this call returns,
            // because the value is read right after it.
            OnMatrixActionEvent(EMatrixAction.OnMessageBox, data);
            return MsgDialogResult;
        }

        public DialogResult MsgBoxMarkAndFindDeletePositionList()
        {
            return AskUser("Delete all positions of the list?");
        }

        public DialogResult MsgBoxMarkAndFindTransferPositionsToList()
        {
            return AskUser("Transfer the positions of the well to the list?");
        }

        public DialogResult MsgBoxMarkAndFindTransferPositionsToMatrix()
        {
            return AskUser("Transfer the positions of the list to the current well?");
        }

        public DialogResult MsgBoxMarkAndFindTransferPositionsToAllWells()
        {
            return AskUser("Transfer the positions of the list to all wells?");
        }
        #endregion

        #region field attributes
        private void ForSelectedFields(Action<ScanField> action)
        {
            // ForEachField visits every field, only the selected ones get the change, and a single
            // Invalidate follows the whole pass.
            ForEachField(f => { if (f.Selected) action(f); });
            Invalidate();
        }

        public void AssignDriftCompensationToSelectedFields()
        {
            // These methods only set flags; clearing a flag goes through the matching
            // Set...ToField method with set false.
            ForSelectedFields(f => f.IsDriftCompensationField = true);
        }

        public void AssignIndividualAFToSelectedFields()
        {
            ForSelectedFields(f => f.IsIndividualAutofocusScanField = true);
        }

        public void AssignPumpDataToSelectedFields()
        {
            // The template's current PumpDelay and PumpTime are copied into each field at this
            // moment; later changes to those properties do not reach these fields.
            ForSelectedFields(f => { f.IsPumpScanField = true; f.PumpDelay = PumpDelay; f.PumpTime = PumpTime; });
        }

        public void AssignTrackingToSelectedFields()
        {
            ForSelectedFields(f => f.IsTrackingField = true);
        }

        private ScanField FieldAt(int slide, int wellX, int wellY, int fieldX, int fieldY)
        {
            // All five indices are zero-based, in the order slide, well x, well y, field x, field
            // y. An index out of range throws IndexOutOfRangeException from the array access.
            return matrix.Data[slide][wellX][wellY][fieldX][fieldY];
        }

        public void SetDriftCompensationToField(int slide, int wellX, int wellY, int fieldX, int fieldY, bool set)
        {
            FieldAt(slide, wellX, wellY, fieldX, fieldY).IsDriftCompensationField = set;
            Invalidate();
        }

        public void SetIndividualAFToField(int slide, int wellX, int wellY, int fieldX, int fieldY, bool set)
        {
            FieldAt(slide, wellX, wellY, fieldX, fieldY).IsIndividualAutofocusScanField = set;
            Invalidate();
        }

        public void SetPumpToField(int slide, int wellX, int wellY, int fieldX, int fieldY, bool set)
        {
            // Delay and time are copied from the template whether set is true or false.
            ScanField field = FieldAt(slide, wellX, wellY, fieldX, fieldY);
            field.IsPumpScanField = set;
            field.PumpDelay = PumpDelay;
            field.PumpTime = PumpTime;
            Invalidate();
        }

        public void SetTrackingToField(int slide, int wellX, int wellY, int fieldX, int fieldY, bool set)
        {
            FieldAt(slide, wellX, wellY, fieldX, fieldY).IsTrackingField = set;
            Invalidate();
        }

        public void EnableAllScanFieldsInWell(int slide, int wellX, int wellY, bool enable)
        {
            // Loops only to this well's own field counts, which can differ from other wells after
            // a resize.
            ScanWell well = matrix.Well[slide][wellX][wellY];
            for (int xf = 0; xf < well.XCountOfFields; xf++)
                for (int yf = 0; yf < well.YCountOfFields; yf++)
                    matrix.Data[slide][wellX][wellY][xf][yf].Enabled = enable;
            // The host is told with an empty payload, so it does not learn which well changed.
            OnMatrixActionEvent(EMatrixAction.OnFieldsInWellEnabled, new FSMatrixActionData());
            Invalidate();
        }

        public int TotalCountOfCalibrationFields
        {
            get
            {
                // The lambda captures count and increases it for each field flagged for mosaic
                // calibration.
                int count = 0;
                ForEachField(f => { if (f.IsMosaicCalibrationField) count++; });
                return count;
            }
        }

        public void DeleteScanFieldsForMosaicCalibration()
        {
            // Clears the flag on every field of every well and slide; selection plays no part.
            ForEachField(f => f.IsMosaicCalibrationField = false);
            Invalidate();
        }
        #endregion

        #region z values
        public void MatrixSetZPositionForAllFields(double z)
        {
            // Sets the field z everywhere but, unlike the in-well version below, leaves each
            // well's own FieldZCoordinate as it was, and it requests no repaint.
            ForEachField(f => f.FieldZCoordinate = z);
        }

        public void MatrixSetZPositionForAllFieldsInWell(int wellX, int wellY, double z)
        {
            // Works on the current slide only, and sets the well's FieldZCoordinate as well as the
            // z of every field in it.
            ScanWell well = matrix.Well[currentSlide][wellX][wellY];
            well.FieldZCoordinate = z;
            for (int xf = 0; xf < well.XCountOfFields; xf++)
                for (int yf = 0; yf < well.YCountOfFields; yf++)
                    matrix.Data[currentSlide][wellX][wellY][xf][yf].FieldZCoordinate = z;
        }

        public void MatrixSetXYZValueToCurrentScanField(double x, double y, double z)
        {
            // The target is whatever field BlinkerField gives, not a field chosen by index.
            ScanField field = BlinkerField;
            field.FieldXCoordinate = x;
            field.FieldYCoordinate = y;
            field.FieldZCoordinate = z;
        }

        /// <summary>
        /// Smallest z of all fields (only enabled ones when onlyEnabled).
        /// </summary>
        public double MatrixGetMinimalZValue(bool onlyEnabled)
        {
            // double.MaxValue marks "nothing found", and 0 is returned when no field qualifies.
            // Example: enabled fields at z 1.5, 2.0 and -0.5 give -0.5.
            double min = double.MaxValue;
            ForEachField(f => { if (!onlyEnabled || f.Enabled) min = Math.Min(min, f.FieldZCoordinate); });
            return min == double.MaxValue ? 0 : min;
        }

        public double MatrixGetMaximalZValue(bool onlyEnabled)
        {
            // Mirrors the minimum, with double.MinValue as the marker; again the result is 0 when
            // no field counts.
            double max = double.MinValue;
            ForEachField(f => { if (!onlyEnabled || f.Enabled) max = Math.Max(max, f.FieldZCoordinate); });
            return max == double.MinValue ? 0 : max;
        }

        /// <summary>
        /// Asks the host to bring the z of all jobs in line with the autofocus job.
        /// </summary>
        public void SendOnSyncronizeAllBlocksForZ()
        {
            OnMatrixActionEvent(EMatrixAction.OnSyncronizeAllBlocksForZ, new FSMatrixActionData());
        }
        #endregion

        #region stage positions
        /// <summary>
        /// Stage coordinates of every field: wells follow each other by the well distance,
        /// fields inside a well by the field distance, starting at the start position.
        /// </summary>
        public void MatrixComputeScanMatrixFieldPositions(double startX, double startY, double fieldDistanceX, double fieldDistanceY, double wellDistanceX, double wellDistanceY)
        {
            // The six parameters are kept in the template's properties before the loops use them.
            ScanFieldStageStartPositionX = startX;
            ScanFieldStageStartPositionY = startY;
            ScanFieldStageDistanceX = fieldDistanceX;
            ScanFieldStageDistanceY = fieldDistanceY;
            ScanWellStageDistanceX = wellDistanceX;
            ScanWellStageDistanceY = wellDistanceY;
            // Every slide gets the same coordinates, because the slide index s does not enter the
            // formulas.
            for (int s = 0; s < matrix.Well.Length; s++)
                for (int x = 0; x < matrix.Well[s].Length; x++)
                    for (int y = 0; y < matrix.Well[s][x].Length; y++)
                    {
                        ScanWell well = matrix.Well[s][x][y];
                        // Example: with startX 1000, wellDistanceX 9000 and fieldDistanceX 500,
                        // well x = 2 starts at 19000 and its field xf = 3 lies at 20500.
                        well.FieldXStartCoordinate = startX + x * wellDistanceX;
                        well.FieldYStartCoordinate = startY + y * wellDistanceY;
                        // The field loops stop at each well's own counts, so wells with different
                        // field matrices are all covered correctly.
                        for (int xf = 0; xf < well.XCountOfFields; xf++)
                            for (int yf = 0; yf < well.YCountOfFields; yf++)
                            {
                                matrix.Data[s][x][y][xf][yf].FieldXCoordinate = well.FieldXStartCoordinate + xf * fieldDistanceX;
                                matrix.Data[s][x][y][xf][yf].FieldYCoordinate = well.FieldYStartCoordinate + yf * fieldDistanceY;
                            }
                    }
        }

        /// <summary>
        /// Stage coordinates of the fields of the current well, from (x0, y0) by (dx, dy), for
        /// fields 0..lastX and 0..lastY.
        /// </summary>
        public void MatrixComputeScanMatrixFieldPositionsInWell(double x0, double y0, double dx, double dy, int lastX, int lastY)
        {
            ScanWell well = CurrentSelectedScanWell;
            well.FieldXStartCoordinate = x0;
            well.FieldYStartCoordinate = y0;
            // lastX and lastY are inclusive and capped by the well's counts. lastX 1 in a well 3
            // fields wide updates fields 0 and 1 and leaves field 2 where it was.
            for (int xf = 0; xf <= lastX && xf < well.XCountOfFields; xf++)
                for (int yf = 0; yf <= lastY && yf < well.YCountOfFields; yf++)
                {
                    ScanField field = matrix.Data[currentSlide][currentWellX][currentWellY][xf][yf];
                    field.FieldXCoordinate = x0 + xf * dx;
                    field.FieldYCoordinate = y0 + yf * dy;
                }
        }

        public void MoveToXY(double x, double y)
        {
            FSMatrixActionData data = new FSMatrixActionData();
            // Only x and y come from the caller; z and a go into the payload as 0.
            data.OnMoveToXYPosition = new StagePosition(x, y, 0, 0);
            OnMatrixActionEvent(EMatrixAction.OnMoveToXYPosition, data);
        }

        public void MoveToXYZA(double x, double y, double z, double a)
        {
            FSMatrixActionData data = new FSMatrixActionData();
            data.OnMoveToXYZAPosition = new StagePosition(x, y, z, a);
            OnMatrixActionEvent(EMatrixAction.OnMoveToXYZAPosition, data);
        }

        public void MoveToZ(double z)
        {
            FSMatrixActionData data = new FSMatrixActionData();
            // z travels alone in the plain double member, not in a StagePosition.
            data.OnMoveToZPosition = z;
            OnMatrixActionEvent(EMatrixAction.OnMoveToZPosition, data);
        }

        /// <summary>
        /// Waits the given milliseconds while the form keeps handling its messages.
        /// </summary>
        public void WaitFor(int milliseconds)
        {
            // Each pass handles pending window messages and then sleeps 10 ms, so the wait ends at
            // the first check after the time is up; 0 or less returns at once. Event handlers run
            // during the wait, so code can re-enter the template while a caller is still inside
            // WaitFor.
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
        #endregion

        #region mosaic geometry per well
        private void ForWellsOfSlide(int slide, Action<ScanWell> action)
        {
            // Walks every well of one slide, x first and then y, with the bounds taken from the
            // jagged arrays.
            for (int x = 0; x < matrix.Well[slide].Length; x++)
                for (int y = 0; y < matrix.Well[slide][x].Length; y++)
                    action(matrix.Well[slide][x][y]);
        }

        /// <summary>
        /// These setters store one mosaic value on every well of the slide; field counts are not
        /// recomputed and nothing is repainted.
        /// </summary>
        public void MosaicCalibrationImageStartXToAllWells(int slide, double value) { ForWellsOfSlide(slide, w => w.MosaicImageStartX = value); }

        public void MosaicCalibrationImageStartYToAllWells(int slide, double value) { ForWellsOfSlide(slide, w => w.MosaicImageStartY = value); }

        public void MosaicCalibrationImageEndXToAllWells(int slide, double value) { ForWellsOfSlide(slide, w => w.MosaicImageEndX = value); }

        public void MosaicCalibrationImageEndYToAllWells(int slide, double value) { ForWellsOfSlide(slide, w => w.MosaicImageEndY = value); }

        public void MosaicCalibrationImageWidthToAllWells(int slide, double value) { ForWellsOfSlide(slide, w => w.MosaicImageWidth = value); }

        public void MosaicCalibrationImageHeightToAllWells(int slide, double value) { ForWellsOfSlide(slide, w => w.MosaicImageHeight = value); }

        public void MosaicCalibrationSingleImageWidthToAllWells(int slide, double value) { ForWellsOfSlide(slide, w => w.MosaicSingleImageWidth = value); }

        public void MosaicCalibrationSingleImageHeightToAllWells(int slide, double value) { ForWellsOfSlide(slide, w => w.MosaicSingleImageHeight = value); }

        public void MosaicCalibrationTileImageOverlapXToAllWells(int slide, double value) { ForWellsOfSlide(slide, w => w.MosaicTileImageOverlapX = value); }

        public void MosaicCalibrationTileImageOverlapYToAllWells(int slide, double value) { ForWellsOfSlide(slide, w => w.MosaicTileImageOverlapY = value); }

        public void MosaicCalibrationRotationValueToAllWells(int slide, double value) { ForWellsOfSlide(slide, w => w.MosaicScanImageRotation = value); }

        public void MosaicCalibrationFlipImageToAllWells(int slide, bool value) { ForWellsOfSlide(slide, w => w.MosaicFlipImage = value); }

        /// <summary>
        /// Same as above for a single well, addressed by zero-based indices.
        /// </summary>
        public void MosaicCalibrationImageStartXToWell(int slide, int wellX, int wellY, double value) { matrix.Well[slide][wellX][wellY].MosaicImageStartX = value; }

        public void MosaicCalibrationImageStartYToWell(int slide, int wellX, int wellY, double value) { matrix.Well[slide][wellX][wellY].MosaicImageStartY = value; }

        public void MosaicCalibrationImageEndXToWell(int slide, int wellX, int wellY, double value) { matrix.Well[slide][wellX][wellY].MosaicImageEndX = value; }

        public void MosaicCalibrationImageEndYToWell(int slide, int wellX, int wellY, double value) { matrix.Well[slide][wellX][wellY].MosaicImageEndY = value; }

        public void MosaicCalibrationImageWidthToWell(int slide, int wellX, int wellY, double value) { matrix.Well[slide][wellX][wellY].MosaicImageWidth = value; }

        public void MosaicCalibrationImageHeightToWell(int slide, int wellX, int wellY, double value) { matrix.Well[slide][wellX][wellY].MosaicImageHeight = value; }

        /// <summary>
        /// Same as above for the well that CurrentSelectedScanWell gives.
        /// </summary>
        public void MosaicCalibrationImageStartXToCurrentWell(double value) { CurrentSelectedScanWell.MosaicImageStartX = value; }

        public void MosaicCalibrationImageStartYToCurrentWell(double value) { CurrentSelectedScanWell.MosaicImageStartY = value; }

        public void MosaicCalibrationImageEndXToCurrentWell(double value) { CurrentSelectedScanWell.MosaicImageEndX = value; }

        public void MosaicCalibrationImageEndYToCurrentWell(double value) { CurrentSelectedScanWell.MosaicImageEndY = value; }

        public void MosaicCalibrationSingleImageWidthToCurrentWell(double value) { CurrentSelectedScanWell.MosaicSingleImageWidth = value; }

        public void MosaicCalibrationSingleImageHeightToCurrentWell(double value) { CurrentSelectedScanWell.MosaicSingleImageHeight = value; }

        /// <summary>
        /// Gives one well a new field matrix of countX x countY; fields that existed keep their
        /// data, new ones start active and without a job.
        /// </summary>
        private void ResizeWellFields(int slide, int wellX, int wellY, int countX, int countY)
        {
            // Counts below 1 become 1, so a well always keeps at least one field.
            countX = Math.Max(1, countX);
            countY = Math.Max(1, countY);
            ScanWell well = matrix.Well[slide][wellX][wellY];
            // The old matrix is read through the old counts on well, which are updated only after
            // the copy; changing this order would read past the ends of the old arrays.
            ScanField[][] old = matrix.Data[slide][wellX][wellY];
            ScanField[][] fields = new ScanField[countX][];
            for (int xf = 0; xf < countX; xf++)
            {
                fields[xf] = new ScanField[countY];
                for (int yf = 0; yf < countY; yf++)
                {
                    // A field keeps its object, with all its data, when it lies inside both the
                    // old size and the new size.
                    if (xf < well.XCountOfFields && yf < well.YCountOfFields && old[xf][yf] != null)
                    {
                        fields[xf][yf] = old[xf][yf];
                        continue;
                    }
                    // New fields are active standard fields that use the template's field shape.
                    ScanField field = new ScanField(false, true, false, ScanFieldState.IsActive, scanFieldShapeDesign, ScanFieldIndicator.IsStandardScanField);
                    // The numbers stored on a field are one-based. Slide 0, well (2, 3), field (0,
                    // 0) gives SlideNo 1, WellX 3, WellY 4, FieldX 1, FieldY 1.
                    field.SlideNo = slide + 1;
                    field.WellX = wellX + 1;
                    field.WellY = wellY + 1;
                    field.FieldX = xf + 1;
                    field.FieldY = yf + 1;
                    fields[xf][yf] = field;
                }
            }
            // The well gets the new array; fields outside the new size go away with the old array.
            matrix.Data[slide][wellX][wellY] = fields;
            well.XCountOfFields = countX;
            well.YCountOfFields = countY;
            // Job totals are recounted right after the swap so they match the new field matrix.
            CountAssignedJobs();
            if (currentWellX == wellX && currentWellY == wellY)
            {
                // Keeps the current field inside a well that has shrunk: a current field x of 4
                // with a new countX of 3 becomes 2.
                currentFieldX = Math.Min(currentFieldX, countX - 1);
                currentFieldY = Math.Min(currentFieldY, countY - 1);
            }
        }

        /// <summary>
        /// New field count of the current well (individual well sizes).
        /// </summary>
        public void ResizeScanFieldCount(int countX, int countY)
        {
            ResizeWellFields(currentSlide, currentWellX, currentWellY, countX, countY);
            Invalidate();
        }

        /// <summary>
        /// Number of single images a mosaic of the given length needs when neighbouring images
        /// overlap by the given length (at least one).
        /// </summary>
        private static int MosaicFieldCount(double mosaicLength, double singleLength, double overlap)
        {
            // step is how far each further image advances. With no positive step, or a mosaic no
            // longer than one image, one image is enough.
            double step = singleLength - overlap;
            if (step <= 0 || mosaicLength <= singleLength)
            {
                return 1;
            }
            // Example: mosaic 1000, image 300, overlap 50 give a step of 250; 700 / 250 = 2.8
            // rounds up to 3, so 4 images cover 300 + 3 * 250 = 1050. The 1e-9 keeps an exact fit
            // from rounding up through floating-point error: a mosaic of 800 gives exactly 2, so 3
            // images cover exactly 800.
            return 1 + (int)Math.Ceiling((mosaicLength - singleLength) / step - 1e-9);
        }

        /// <summary>
        /// Stores the mosaic geometry of one well and gives the well as many fields as its mosaic
        /// needs; the host gets the counts as OnMosaicCalibration.
        /// </summary>
        public void MosaicComputeCalibrationValues(int slide, int wellX, int wellY, double overlapX, double overlapY,
            double singleImageHeight, double singleImageWidth, double mosaicImageHeight, double mosaicImageWidth)
        {
            ScanWell well = matrix.Well[slide][wellX][wellY];
            well.MosaicTileImageOverlapX = overlapX;
            well.MosaicTileImageOverlapY = overlapY;
            well.MosaicSingleImageHeight = singleImageHeight;
            well.MosaicSingleImageWidth = singleImageWidth;
            well.MosaicImageHeight = mosaicImageHeight;
            well.MosaicImageWidth = mosaicImageWidth;
            // Width drives the count in x, and height drives the count in y.
            int countX = MosaicFieldCount(mosaicImageWidth, singleImageWidth, overlapX);
            int countY = MosaicFieldCount(mosaicImageHeight, singleImageHeight, overlapY);
            // Resizing keeps the existing fields, so their coordinates are not recomputed here.
            ResizeWellFields(slide, wellX, wellY, countX, countY);
            FSMatrixActionData data = new FSMatrixActionData();
            data.OnMosaicCalibration.CountOfFieldsNeedInX = countX;
            data.OnMosaicCalibration.CountOfFieldsNeedInY = countY;
            // The host receives the counts only after the well has already been resized.
            OnMatrixActionEvent(EMatrixAction.OnMosaicCalibration, data);
            Invalidate();
        }

        /// <summary>
        /// Recomputes the field counts of all wells of the slide from their stored mosaic
        /// geometry.
        /// </summary>
        public void MosaicRecalculateAllSections(int slide)
        {
            // Uses each well's stored geometry. Each well raises its own OnMosaicCalibration and
            // repaint, so a slide of 96 wells raises 96 events.
            for (int x = 0; x < matrix.Well[slide].Length; x++)
                for (int y = 0; y < matrix.Well[slide][x].Length; y++)
                {
                    ScanWell w = matrix.Well[slide][x][y];
                    MosaicComputeCalibrationValues(slide, x, y, w.MosaicTileImageOverlapX, w.MosaicTileImageOverlapY,
                        w.MosaicSingleImageHeight, w.MosaicSingleImageWidth, w.MosaicImageHeight, w.MosaicImageWidth);
                }
        }

        /// <summary>
        /// The same mosaic geometry for all wells of the slide.
        /// </summary>
        public void MosaicCalibrationDataToAllWells(int slide, double rotation, double overlapX, double overlapY,
            double startX, double startY, double endX, double endY, double height, double width,
            double singleImageHeight, double singleImageWidth, bool flip)
        {
            // Stores the geometry only; MosaicRecalculateAllSections has to run afterwards for the
            // field counts to follow.
            ForWellsOfSlide(slide, w =>
            {
                w.MosaicScanImageRotation = rotation;
                w.MosaicTileImageOverlapX = overlapX;
                w.MosaicTileImageOverlapY = overlapY;
                w.MosaicImageStartX = startX;
                w.MosaicImageStartY = startY;
                w.MosaicImageEndX = endX;
                w.MosaicImageEndY = endY;
                w.MosaicImageHeight = height;
                w.MosaicImageWidth = width;
                w.MosaicSingleImageHeight = singleImageHeight;
                w.MosaicSingleImageWidth = singleImageWidth;
                w.MosaicFlipImage = flip;
            });
        }

        /// <summary>
        /// Moves the mosaic of a well so that the given field lies at (x, y, z); the fields are
        /// dX and dY apart.
        /// </summary>
        public void MosaicComputeNewMosaicPosition(int slide, int wellX, int wellY, int fieldX, int fieldY,
            double x, double y, double z, double dX, double dY)
        {
            ScanWell well = matrix.Well[slide][wellX][wellY];
            // The start is the target minus the offset of the chosen field: x 5000, fieldX 2 and
            // dX 400 give a start of 4200, which puts field 2 at 5000.
            double startX = x - fieldX * dX;
            double startY = y - fieldY * dY;
            // The end moves by the same shift as the start, which keeps the mosaic's extent; this
            // has to run before the start is overwritten.
            well.MosaicImageEndX += startX - well.MosaicImageStartX;
            well.MosaicImageEndY += startY - well.MosaicImageStartY;
            well.MosaicImageStartX = startX;
            well.MosaicImageStartY = startY;
            well.FieldXStartCoordinate = startX;
            well.FieldYStartCoordinate = startY;
            for (int xf = 0; xf < well.XCountOfFields; xf++)
                for (int yf = 0; yf < well.YCountOfFields; yf++)
                {
                    ScanField field = matrix.Data[slide][wellX][wellY][xf][yf];
                    field.FieldXCoordinate = startX + xf * dX;
                    field.FieldYCoordinate = startY + yf * dY;
                    // Every field of the well gets the same z.
                    field.FieldZCoordinate = z;
                }
        }

        /// <summary>
        /// Shows the z values of the fields as a heat map.
        /// </summary>
        public void MakeHeatMapFromZValues()
        {
            EnableHeatMap = true;
            Invalidate();
        }
        #endregion

        #region keys
        /// <summary>
        /// Key events of the host handed on to the template.
        /// </summary>
        public void PassKeyDownEvent(KeyEventArgs e)
        {
            // OnKeyDown raises the template's KeyDown event and runs any override, just as if the
            // template itself had the focus.
            OnKeyDown(e);
        }

        public void PassKeyUpEvent(KeyEventArgs e)
        {
            OnKeyUp(e);
        }

        public void PassKeyPressEvent(KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }
        #endregion
    }
}
