/*
 * Keeps the scanning template's grid of wells and scan fields in a one-slide ScanMatrixData, draws
 * it on the control, and turns mouse clicks and host calls into selection, enabling and job
 * changes. Five cursor fields name the current slide, well and field. BlinkerField,
 * CurrentSelectedScanWell, mouse clicks and the drawing code all read or move that cursor. Changes
 * the host must know about go out through OnMatrixActionEvent, and most end in Invalidate, so
 * OnPaint lays out and draws the grid again. Saving goes through FSXMLSerializer; loading first
 * takes over the settings, because the well counts in them size the arrays that the read wells and
 * fields fill.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using EvvaTra.Common;

namespace EvvaTra.ScanningTemplate
{
    /// <summary>
    /// Matrix building, drawing, selection, job assignment, actions and XML files of the
    /// scanning template.
    /// </summary>
    public partial class ScanningTemplate
    {
        #region matrix
        /// <summary>
        /// Cursor into matrix.Well and matrix.Data, all 0-based. RebuildMatrix and LoadFromXMLFile
        /// build only slide 0 and reset every part to 0. Only SetCurrentScanField changes
        /// currentSlide.
        /// </summary>
        private int currentSlide;
        private int currentWellX;
        private int currentWellY;
        private int currentFieldX;
        private int currentFieldY;

        /// <summary>
        /// With redraw on, the matrix is rebuilt at once, which drops all selections and jobs. With
        /// redraw off, only matrixLayoutChanged is set, and it stays true until RebuildMatrix or
        /// LoadFromXMLFile clears it.
        /// </summary>
        private void OnMatrixLayoutChanged()
        {
            matrixLayoutChanged = true;
            if (enableControlRedraw)
            {
                RebuildMatrix();
                Invalidate();
            }
        }

        /// <summary>
        /// Builds a new matrix of one slide with the current well and field counts; every field
        /// starts active, enabled and without a job.
        /// </summary>
        private void RebuildMatrix()
        {
            // A new ScanMatrixData replaces the old one, so every earlier selection, enabled state
            // and job is lost.
            matrix = new ScanMatrixData(1, countOfWellsX, countOfWellsY, countOfScanFieldsX, countOfScanFieldsY, scanFieldShapeDesign);
            matrixLayoutChanged = false;
            // UniqueJobCounter is not reset here, so ids handed out after a rebuild go on from the
            // last one used.
            totalAssignedJobs = 0;
            currentSlide = currentWellX = currentWellY = currentFieldX = currentFieldY = 0;
        }

        /// <summary>
        /// Visits wells in the order slide, well x, then well y. The bounds come from the jagged
        /// arrays themselves, not from the count fields.
        /// </summary>
        private void ForEachWell(Action<ScanWell> action)
        {
            for (int s = 0; s < matrix.Well.Length; s++)
                for (int x = 0; x < matrix.Well[s].Length; x++)
                    for (int y = 0; y < matrix.Well[s][x].Length; y++)
                        action(matrix.Well[s][x][y]);
        }

        /// <summary>
        /// Same order as ForEachWell, then field x and field y inside each well. The field bounds
        /// are read from each well, so wells with different field counts are all covered. GetJobID
        /// and the load order depend on this traversal order.
        /// </summary>
        private void ForEachField(Action<ScanField> action)
        {
            for (int s = 0; s < matrix.Well.Length; s++)
                for (int x = 0; x < matrix.Well[s].Length; x++)
                    for (int y = 0; y < matrix.Well[s][x].Length; y++)
                        for (int xf = 0; xf < matrix.Well[s][x][y].XCountOfFields; xf++)
                            for (int yf = 0; yf < matrix.Well[s][x][y].YCountOfFields; yf++)
                                action(matrix.Data[s][x][y][xf][yf]);
        }

        /// <summary>
        /// The field marked as current (the one that blinks while a scan runs).
        /// </summary>
        public ScanField BlinkerField
        {
            // Reads the field under the cursor. Cursor values outside the arrays make this
            // indexing throw.
            get { return matrix.Data[currentSlide][currentWellX][currentWellY][currentFieldX][currentFieldY]; }
            set
            {
                // The field is given by its 1-based place in the matrix.
                if (value != null && value.WellX >= 1 && value.WellX <= countOfWellsX && value.WellY >= 1 && value.WellY <= countOfWellsY)
                {
                    // The field bounds are checked against the target well, because wells may hold
                    // different numbers of fields.
                    ScanWell well = matrix.Well[currentSlide][value.WellX - 1][value.WellY - 1];
                    if (value.FieldX >= 1 && value.FieldX <= well.XCountOfFields && value.FieldY >= 1 && value.FieldY <= well.YCountOfFields)
                    {
                        currentWellX = value.WellX - 1;
                        currentWellY = value.WellY - 1;
                        currentFieldX = value.FieldX - 1;
                        currentFieldY = value.FieldY - 1;
                    }
                }
            }
        }

        public ScanWell CurrentSelectedScanWell
        {
            // Returns the well under the cursor. The setter below moves only the well part of the
            // cursor, so currentFieldX/Y may then point past the new well's field counts.
            get { return matrix.Well[currentSlide][currentWellX][currentWellY]; }
            set
            {
                if (value == null)
                {
                    return;
                }
                // The well is given by its 1-based place in the matrix.
                if (value.WellX >= 1 && value.WellX <= countOfWellsX && value.WellY >= 1 && value.WellY <= countOfWellsY)
                {
                    currentWellX = value.WellX - 1;
                    currentWellY = value.WellY - 1;
                }
            }
        }

        /// <summary>
        /// Makes the given field the current one and tells the host (OnSetCurrentScanField).
        /// </summary>
        public void SetCurrentScanField(int slide, int wellX, int wellY, int fieldX, int fieldY)
        {
            // The indices are 0-based and are not checked. BlinkerField indexes the arrays with
            // them right after, so out-of-range values throw before the host is told.
            currentSlide = slide;
            currentWellX = wellX;
            currentWellY = wellY;
            currentFieldX = fieldX;
            currentFieldY = fieldY;
            FSMatrixActionData data = new FSMatrixActionData();
            // The event carries the ScanField object itself as the new current field.
            data.OnScanField = BlinkerField;
            OnMatrixActionEvent(EMatrixAction.OnSetCurrentScanField, data);
            Invalidate();
        }

        /// <summary>
        /// Selects all fields of one well (0-based) and deselects all others.
        /// </summary>
        public void SelectWell(int wellX, int wellY)
        {
            // Clears every well and field flag first, so after the call exactly one well and its
            // fields are selected.
            ForEachWell(w => w.Selected = false);
            ForEachField(f => f.Selected = false);
            // The indices are 0-based and use the current slide. The field part of the cursor is
            // left where it was.
            ScanWell well = matrix.Well[currentSlide][wellX][wellY];
            well.Selected = true;
            currentWellX = wellX;
            currentWellY = wellY;
            for (int xf = 0; xf < well.XCountOfFields; xf++)
                for (int yf = 0; yf < well.YCountOfFields; yf++)
                    matrix.Data[currentSlide][wellX][wellY][xf][yf].Selected = true;
            Invalidate();
        }

        /// <summary>
        /// Selects every field of every well. Well flags are left alone and no event is raised.
        /// </summary>
        public void SelectAllScanFields()
        {
            ForEachField(f => f.Selected = true);
            Invalidate();
        }

        public void EnableAllScanFields(bool enable)
        {
            // Enabled only changes the drawn color (active or inactive) and is independent of
            // selection and jobs. The host is told once, after all fields have changed.
            ForEachField(f => f.Enabled = enable);
            OnMatrixActionEvent(EMatrixAction.OnAllFieldsEnabled, new FSMatrixActionData());
            Invalidate();
        }
        #endregion

        #region jobs
        /// <summary>
        /// Assigns the job to every selected field. A job name met for the first time gets the
        /// next unique job id.
        /// </summary>
        public void AssignJobToSelectedFields(string jobName, int jobListIndex)
        {
            // Without a pattern, the selected fields get MatrixPattern null.
            AssignJobToSelectedFields(null, jobName, jobListIndex);
        }

        public void AssignJobToSelectedFields(string matrixPattern, string jobName, int jobListIndex)
        {
            // A name already on the template keeps its id. A new name takes the next counter
            // value: with UniqueJobCounter 4 it becomes 5, and assigning the same name later
            // reuses 5. The id is found before assigning, so fields that had the job before share
            // the id with the new ones.
            int jobId = (int)GetJobID(jobName);
            if (jobId == 0)
            {
                UniqueJobCounter++;
                jobId = UniqueJobCounter;
            }
            // Fields that are not selected keep their job. A selected field that already had
            // another job is overwritten.
            ForEachField(f =>
            {
                if (f.Selected)
                {
                    f.JobAssigned = true;
                    f.JobName = jobName;
                    f.JobId = jobId;
                    f.MatrixPattern = matrixPattern;
                }
            });
            FSMatrixActionData data = new FSMatrixActionData();
            data.OnScanJobSelected.JobName = jobName;
            data.OnScanJobSelected.JobId = (uint)jobId;
            data.OnScanJobSelected.SelectedListItem = jobListIndex;
            // The fields are counted again before the host gets OnAssignJob, with the name, id and
            // list index of the job.
            CountAssignedJobs();
            OnMatrixActionEvent(EMatrixAction.OnAssignJob, data);
            Invalidate();
        }

        /// <summary>
        /// The id of the job of that name on the template, 0 if no field carries it.
        /// </summary>
        public uint GetJobID(string jobName)
        {
            // Every field is visited and the last match wins. If one name carries two ids, the id
            // of the field latest in slide, well x, well y, field x, field y order is returned.
            uint jobId = 0;
            ForEachField(f => { if (f.JobAssigned && f.JobName == jobName) jobId = (uint)f.JobId; });
            return jobId;
        }

        public void DeleteAllJobsFromSelectedFields()
        {
            // Only the job data is cleared. The selection stays, so a following assign hits the
            // same fields.
            ForEachField(f => { if (f.Selected) ClearJob(f); });
            CountAssignedJobs();
            Invalidate();
        }

        public void DeleteAllAssignedJobs()
        {
            // Clears the job of every field, whether selected or not. No event goes to the host,
            // unlike an assignment.
            ForEachField(ClearJob);
            CountAssignedJobs();
            Invalidate();
        }

        /// <summary>
        /// Puts a field back in the job-free state it has in a freshly built matrix. JobId 0 is the
        /// same value GetJobID uses for "no job".
        /// </summary>
        private static void ClearJob(ScanField field)
        {
            field.JobAssigned = false;
            field.JobName = null;
            field.JobId = 0;
            field.MatrixPattern = null;
        }
        #endregion

        #region actions
        /// <summary>
        /// Hands an action with its data on to the host.
        /// </summary>
        public void OnMatrixActionEvent(EMatrixAction matrixAction, FSMatrixActionData matrixActionData)
        {
            // With no subscriber, the action is dropped without an error. Each call wraps the
            // action and its data in a new MatrixActionArgs.
            if (MatrixActionEvent != null)
            {
                MatrixActionEvent(this, new MatrixActionArgs(matrixAction, matrixActionData));
            }
        }

        /// <summary>
        /// Plain log message for the host. As with actions, nothing happens when no handler is
        /// attached.
        /// </summary>
        public void OnLogEvent(ELogLevel logLevel, string logMessage, Exception logException)
        {
            if (LogEvent != null)
            {
                LogEvent(this, new LogEventArgs(logLevel, logMessage, logException));
            }
        }

        /// <summary>
        /// Like OnLogEvent, but it also passes the caller's StackTrace to the handler.
        /// </summary>
        public void OnLogDetailsEvent(ELogLevel logLevel, string logMessage, Exception logException, StackTrace logStackTrace)
        {
            if (LogDetailsEvent != null)
            {
                LogDetailsEvent(this, new LogDetailsEventArgs(logLevel, logMessage, logException, logStackTrace));
            }
        }

        /// <summary>
        /// Asks the host for the stage position; the host answers by setting
        /// CurrentStagePositionXYZ.
        /// </summary>
        public void GetCurrentStagePosition()
        {
            // The data sent with the request is empty, because the answer comes back through a
            // property, not through the event.
            OnMatrixActionEvent(EMatrixAction.OnGetStagePosition, new FSMatrixActionData());
        }
        #endregion

        #region drawing and mouse
        /// <summary>
        /// Pixels kept free left of and above the grid for the row and column labels drawn at x 0
        /// and y 0.
        /// </summary>
        private const int LabelMargin = 20;

        /// <summary>
        /// Lays out wells and fields: each well is a block of fields, wells follow each other
        /// with the well distance, row and column labels sit left and above.
        /// </summary>
        private void LayoutMatrix()
        {
            int step = ScanFieldDiameter + Math.Max(ScanFieldDistanceX, ScanFieldDistanceY);
            for (int x = 0; x < countOfWellsX; x++)
            {
                for (int y = 0; y < countOfWellsY; y++)
                {
                    ScanWell well = matrix.Well[currentSlide][x][y];
                    // A fixed well width or height above 0 overrides the size computed from the
                    // fields. Fields are then still placed from the well's top-left corner and may
                    // not fill it or may overflow it.
                    int wellW = FixWidthOfWell > 0 ? FixWidthOfWell : well.XCountOfFields * (ScanFieldDiameter + ScanFieldDistanceX) + ScanFieldDistanceX;
                    int wellH = FixHeigthOfWell > 0 ? FixHeigthOfWell : well.YCountOfFields * (ScanFieldDiameter + ScanFieldDistanceY) + ScanFieldDistanceY;
                    // Well positions use this well's own size, so wells of one column only line up
                    // when all wells have the same size.
                    int left = LabelMargin + x * (wellW + WellsDistanceX);
                    int top = LabelMargin + y * (wellH + WellsDistanceY);
                    well.ScanWellRectAngle = new Rectangle(left, top, wellW, wellH);
                    for (int xf = 0; xf < well.XCountOfFields; xf++)
                    {
                        for (int yf = 0; yf < well.YCountOfFields; yf++)
                        {
                            matrix.Data[currentSlide][x][y][xf][yf].ScanFieldRectAngle = new Rectangle(
                                left + ScanFieldDistanceX + xf * (ScanFieldDiameter + ScanFieldDistanceX),
                                top + ScanFieldDistanceY + yf * (ScanFieldDiameter + ScanFieldDistanceY),
                                ScanFieldDiameter, ScanFieldDiameter);
                        }
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Nothing is drawn until redraw is enabled and a matrix exists. The layout is worked
            // out on every paint, so size or distance changes show without rebuilding the matrix.
            if (!enableControlRedraw || matrix == null)
            {
                return;
            }
            LayoutMatrix();
            DrawMatrix(e.Graphics);
        }

        /// <summary>
        /// Z range of the template, found once per DrawMatrix and read by DrawField for every
        /// field.
        /// </summary>
        private double heatMapMin;
        private double heatMapMax;

        private void DrawMatrix(Graphics g)
        {
            if (EnableHeatMap)
            {
                // Both limits are taken before any field is drawn, so all fields are scaled
                // against the same range.
                heatMapMin = MatrixGetMinimalZValue(false);
                heatMapMax = MatrixGetMaximalZValue(false);
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Pens and brushes are created once per drawing and shared by all wells.
            using (Brush wellBrush = new SolidBrush(ColorWellFilled))
            using (Pen wellPen = new Pen(ColorWellOutline))
            using (Pen selectedPen = new Pen(ColorWellOutlineSelected, 2))
            using (Brush textBrush = new SolidBrush(TextColorWellplateDescription))
            {
                for (int x = 0; x < countOfWellsX; x++)
                {
                    for (int y = 0; y < countOfWellsY; y++)
                    {
                        ScanWell well = matrix.Well[currentSlide][x][y];
                        Rectangle r = well.ScanWellRectAngle;
                        // The well is filled before its fields are drawn, so the fields stay on
                        // top. The selected outline is drawn after the plain one, so it covers it.
                        g.FillRectangle(wellBrush, r);
                        if (DrawWellOutline)
                        {
                            g.DrawRectangle(wellPen, r);
                        }
                        if (DrawWellOutlineIfSelected && well.Selected)
                        {
                            g.DrawRectangle(selectedPen, r);
                        }
                        for (int xf = 0; xf < well.XCountOfFields; xf++)
                        {
                            for (int yf = 0; yf < well.YCountOfFields; yf++)
                            {
                                // Only the field whose well and field indices all equal the cursor
                                // is drawn as current.
                                DrawField(g, matrix.Data[currentSlide][x][y][xf][yf],
                                    x == currentWellX && y == currentWellY && xf == currentFieldX && yf == currentFieldY);
                            }
                        }
                        // Column labels are drawn once per column, with the first row of wells, at
                        // the well's left edge on the top line. Row labels are drawn with the
                        // first column, on the left edge.
                        if (DrawText && y == 0)
                        {
                            g.DrawString(ColumnText(x), TextFont, textBrush, r.Left, 0);
                        }
                        if (DrawText && x == 0)
                        {
                            g.DrawString(RowText(y), TextFont, textBrush, 0, r.Top);
                        }
                    }
                }
                if (EnableDescription && !string.IsNullOrEmpty(Description))
                {
                    using (Brush descriptionBrush = new SolidBrush(DescriptionTextColor))
                    {
                        // The description sits at the bottom of the control, 2 pixels above the
                        // edge, using the description font's height.
                        g.DrawString(Description, DescriptionFont, descriptionBrush, LabelMargin, Height - DescriptionFont.Height - 2);
                    }
                }
            }
        }

        private string ColumnText(int x)
        {
            // Labels given by the host win while the array has an entry for the index; later
            // columns fall back to generated labels.
            if (TextWellPlateHorizontal != null && x < TextWellPlateHorizontal.Length)
            {
                return TextWellPlateHorizontal[x];
            }
            // Example: column x 2 gives "3", and "C" with FlipText. Letters wrap after Z, so x 27
            // gives "B".
            return FlipText ? ((char)('A' + x % 26)).ToString() : (x + 1).ToString();
        }

        private string RowText(int y)
        {
            if (TextWellPlateVertical != null && y < TextWellPlateVertical.Length)
            {
                return TextWellPlateVertical[y];
            }
            // Rows are the mirror of columns: letters without FlipText and numbers with it, so y 2
            // gives "C" or "3".
            return FlipText ? (y + 1).ToString() : ((char)('A' + y % 26)).ToString();
        }

        /// <summary>
        /// Colors are chosen in order, each later rule overriding the earlier: enabled or inactive
        /// base color, then heat map or job color, then selection, then the current field while a
        /// scan runs.
        /// </summary>
        private void DrawField(Graphics g, ScanField field, bool isCurrent)
        {
            Color color = field.Enabled ? ColorActiveScanField : ColorInActiveScanField;
            if (EnableHeatMap)
            {
                // Heat map: blue for the lowest z of the template, red for the highest.
                double min = heatMapMin, range = heatMapMax - heatMapMin;
                // Example: min 10, max 30, field z 20 gives level 255*10/20 = 127 and color
                // (127,0,128). A flat template (range 0) draws every field pure blue, and values
                // outside the range are clamped to 0 to 255.
                int level = range > 0 ? (int)(255 * (field.FieldZCoordinate - min) / range) : 0;
                color = Color.FromArgb(Math.Max(0, Math.Min(255, level)), 0, 255 - Math.Max(0, Math.Min(255, level)));
            }
            else if (field.JobAssigned && JobColors != null && JobColors.Length > 0)
            {
                // Job colors repeat by id: with 3 colors, job id 7 takes color 1.
                color = JobColors[Math.Abs(field.JobId) % JobColors.Length];
            }
            if (field.Selected)
            {
                color = ColorSelectedFields;
            }
            // The current field is only marked while the scan state is not idle, so at rest it
            // looks like any other field.
            if (isCurrent && ScanStatus != ESCANSTATE.eScanIdle)
            {
                color = ColorCurrentScanField;
            }
            using (Brush brush = new SolidBrush(color))
            using (Pen boundary = new Pen(ColorScanFieldBoundary))
            {
                // The shape is taken from the template setting at draw time. Only IsCircle draws
                // ellipses; any other shape draws a rectangle.
                if (scanFieldShapeDesign == ScanFieldShape.IsCircle)
                {
                    g.FillEllipse(brush, field.ScanFieldRectAngle);
                    g.DrawEllipse(boundary, field.ScanFieldRectAngle);
                }
                else
                {
                    g.FillRectangle(brush, field.ScanFieldRectAngle);
                    g.DrawRectangle(boundary, field.ScanFieldRectAngle);
                }
            }
        }

        /// <summary>
        /// A click on a field selects it (Ctrl adds to the selection when multi selection is
        /// on); a click elsewhere in a well selects the well. The host gets OnScanField or
        /// OnScanWell.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (IgnoreMouseEvents)
            {
                return;
            }
            // Hit rectangles are set only by layout, so they are refreshed here in case the
            // control has not been painted since a size or distance change.
            LayoutMatrix();
            // Adding to the selection needs both the multi-selection setting and Ctrl held at the
            // moment of the click.
            bool add = EnableMultiSelection && (Control.ModifierKeys & Keys.Control) == Keys.Control;
            for (int x = 0; x < countOfWellsX; x++)
            {
                for (int y = 0; y < countOfWellsY; y++)
                {
                    ScanWell well = matrix.Well[currentSlide][x][y];
                    // Only the first well whose rectangle holds the point is handled.
                    if (!well.ScanWellRectAngle.Contains(e.Location))
                    {
                        continue;
                    }
                    for (int xf = 0; xf < well.XCountOfFields; xf++)
                    {
                        for (int yf = 0; yf < well.YCountOfFields; yf++)
                        {
                            ScanField field = matrix.Data[currentSlide][x][y][xf][yf];
                            if (field.ScanFieldRectAngle.Contains(e.Location))
                            {
                                if (!add)
                                {
                                    ForEachField(f => f.Selected = false);
                                }
                                // A plain click leaves just this field selected. A Ctrl click
                                // toggles it, so a second Ctrl click on a selected field deselects
                                // it. Either way the cursor moves to the field.
                                field.Selected = !add || !field.Selected;
                                currentWellX = x;
                                currentWellY = y;
                                currentFieldX = xf;
                                currentFieldY = yf;
                                FSMatrixActionData fieldData = new FSMatrixActionData();
                                fieldData.OnScanField = field;
                                OnMatrixActionEvent(EMatrixAction.OnScanField, fieldData);
                                Invalidate();
                                return;
                            }
                        }
                    }
                    // A click inside a well but between fields selects the whole well. SelectWell
                    // already invalidates, so only the host event follows. Clicks outside every
                    // well do nothing.
                    SelectWell(x, y);
                    FSMatrixActionData wellData = new FSMatrixActionData();
                    wellData.OnScanWell = well;
                    OnMatrixActionEvent(EMatrixAction.OnScanWell, wellData);
                    return;
                }
            }
        }

        /// <summary>
        /// When true, clicks neither change the selection nor reach the host.
        /// </summary>
        public bool IgnoreMouseEvents { get; set; }

        /// <summary>
        /// Read by DrawField; any value other than eScanIdle makes the current field show
        /// ColorCurrentScanField.
        /// </summary>
        public ESCANSTATE ScanStatus { get; set; }

        /// <summary>
        /// Writes the drawn template to an image file.
        /// </summary>
        public void SaveAsImage(string fileName, ImageFormat format)
        {
            // A control of zero width or height still gives a 1-by-1 bitmap, since a Bitmap needs
            // positive sizes. The image is made by the control's own painting through
            // DrawToBitmap.
            using (Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                bitmap.Save(fileName, format);
            }
        }

        /// <summary>
        /// Prints the drawn template on the default printer after the print dialog.
        /// </summary>
        public void Print()
        {
            using (PrintDocument document = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = document;
                // Each printed page gets the same layout and drawing as the screen, in control
                // pixel coordinates on the printer's Graphics.
                document.PrintPage += (s, e) => { LayoutMatrix(); DrawMatrix(e.Graphics); };
                // Cancelling the dialog prints nothing. The handler stays on a document that is
                // disposed when this method leaves.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    document.Print();
                }
            }
        }
        #endregion

        #region XML files
        /// <summary>
        /// Saves settings, wells and fields of the template to an XML file.
        /// </summary>
        public void SaveToXMLFile(string fileName)
        {
            // Settings go into ControlProperties first, and then with the wells and fields into
            // ScanFieldMatrix, which writes the file.
            FSXMLSerializer.ControlProperties cp = new FSXMLSerializer.ControlProperties();
            cp.CopyScanningTemplateDataToThis(this);
            FSXMLSerializer.ScanFieldMatrix sfm = new FSXMLSerializer.ScanFieldMatrix();
            sfm.CopyControlPropertiesToThis(cp);
            sfm.CopyScanFieldDataToThis(matrix.Data, matrix.Well);
            sfm.SaveToXMLFile(fileName);
            // OnSave is raised only after SaveToXMLFile returns; if writing throws, the host is
            // not told.
            OnMatrixActionEvent(EMatrixAction.OnSave, new FSMatrixActionData());
        }

        /// <summary>
        /// Loads a template written by SaveToXMLFile: settings first, then wells and fields in
        /// the order the file holds them (slide, well x, well y, field x, field y).
        /// </summary>
        public void LoadFromXMLFile(string fileName)
        {
            FSXMLSerializer.ScanFieldMatrix sfm = new FSXMLSerializer.ScanFieldMatrix().LoadFromXMLFile(fileName);
            // Only the first settings entry is used.
            FSXMLSerializer.ControlProperties cp = sfm.CtrlProperties[0];
            bool redraw = enableControlRedraw;
            // Redraw is off while settings change, so a layout change on the way only sets
            // matrixLayoutChanged and paints skip the half-loaded state.
            enableControlRedraw = false;
            // The settings must come first, because the loops below take the well counts from
            // them.
            CopyControlPropertiesToThis(cp);

            // Running positions into the flat WellData and Data lists. They assume the file lists
            // wells and fields in exactly the nesting order of the loops below.
            int wellIndex = 0;
            int fieldIndex = 0;
            ScanWell[][][] wells = new ScanWell[1][][];
            ScanField[][][][][] data = new ScanField[1][][][][];
            wells[0] = new ScanWell[countOfWellsX][];
            data[0] = new ScanField[countOfWellsX][][][];
            for (int x = 0; x < countOfWellsX; x++)
            {
                wells[0][x] = new ScanWell[countOfWellsY];
                data[0][x] = new ScanField[countOfWellsY][][];
                for (int y = 0; y < countOfWellsY; y++)
                {
                    // Each well brings its own field counts, which size its part of the Data
                    // array.
                    ScanWell well = sfm.WellData[wellIndex++].GetDataFromSerializer();
                    wells[0][x][y] = well;
                    data[0][x][y] = new ScanField[well.XCountOfFields][];
                    for (int xf = 0; xf < well.XCountOfFields; xf++)
                    {
                        data[0][x][y][xf] = new ScanField[well.YCountOfFields];
                        for (int yf = 0; yf < well.YCountOfFields; yf++)
                        {
                            ScanField field = sfm.Data[fieldIndex++].GetDataFromSerializer();
                            // Every loaded field takes the template's current shape, whatever
                            // shape it was saved with.
                            field.Shape = scanFieldShapeDesign;
                            data[0][x][y][xf][yf] = field;
                        }
                    }
                }
            }
            // Only the arrays are swapped into the existing ScanMatrixData, and the result always
            // holds one slide.
            matrix.Well = wells;
            matrix.Data = data;
            matrixLayoutChanged = false;
            // After loading, the cursor is at the first field of the first well, and the job count
            // is taken from the loaded fields.
            currentSlide = currentWellX = currentWellY = currentFieldX = currentFieldY = 0;
            CountAssignedJobs();
            // Redraw goes back to what it was before the load, so a control loaded while hidden
            // stays without redraw.
            enableControlRedraw = redraw;
            OnMatrixActionEvent(EMatrixAction.OnLoad, new FSMatrixActionData());
            Invalidate();
        }

        public void SaveToXMLFileDialog()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Scanning template (*.xml)|*.xml";
                // Cancelling leaves nothing written and raises no event.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    SaveToXMLFile(dialog.FileName);
                }
            }
        }

        public void LoadFromXMLFileDialog()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Scanning template (*.xml)|*.xml";
                // Cancelling keeps the current template and raises no event.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    LoadFromXMLFile(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Takes over the settings of a loaded template (the counterpart of
        /// FSXMLSerializer.ControlProperties.CopyScanningTemplateDataToThis).
        /// </summary>
        private void CopyControlPropertiesToThis(FSXMLSerializer.ControlProperties cp)
        {
            this.Version = cp.Version;
            this.PetriDishVisualisation = cp.PetriDishVisualisation;
            this.SelectedAutofocusJobName = cp.SelectedAutofocusJobName;
            this.SelectedTrackJobName = cp.SelectedTrackJobName;
            this.ShowDriftCompensationFields = cp.ShowDriftCompensationFields;
            this.DriftRepeatInterval = cp.DriftRepeatInterval;
            this.DriftSliceCount = cp.DriftSliceCount;
            this.DriftScanRange = cp.DriftScanRange;
            this.TriggerRepeatCycles = cp.TriggerRepeatCycles;
            this.EnableTrigger = cp.EnableTrigger;
            this.EnableCAM = cp.EnableCAM;
            this.PumpRepeatInterval = cp.PumpRepeatInterval;
            this.ShowPumpFields = cp.ShowPumpFields;
            this.EnablePump = cp.EnablePump;
            this.PumpDelay = cp.PumpDelay;
            this.PumpTime = cp.PumpTime;
            this.EnableContextMenu = cp.EnableContextMenu;
            this.ContextType = cp.ContextType;
            this.ScanningTemplateType = cp.ScanningTemplateType;
            this.EnableTrackRemoveBoundaryObjects = cp.EnableTrackRemoveBoundaryObjects;
            this.EnableTrackRemoveSmallObjects = cp.EnableTrackRemoveSmallObjects;
            this.TrackAdaptiveThreshold = cp.TrackAdaptiveThreshold;
            this.TrackSizeOfSmallObject = cp.TrackSizeOfSmallObject;
            this.TrackRepeatInterval = cp.TrackRepeatInterval;
            this.ShowTrackingFields = cp.ShowTrackingFields;
            this.EnableTracking = cp.EnableTracking;
            this.FixHeigthOfWell = cp.FixHeigthOfWell;
            this.FixWidthOfWell = cp.FixWidthOfWell;
            this.HoldSize = cp.HoldSize;
            this.TextColorHeatMapDescription = FSConvert.HexToColor(cp.TextColorHeatMapDescription);
            this.DrawRandomizedTestHeatMap = cp.DrawRandomizedTestHeatMap;
            this.EnableLUTBarInAgenda = cp.EnableLUTBarInAgenda;
            this.LUTBarDescription = cp.LUTBarDescription;
            this.LUTBarUpperText = cp.LUTBarUpperText;
            this.LUTBarLowerText = cp.LUTBarLowerText;
            this.LUTBarInHeight = cp.LUTBarInHeight;
            this.EnableHeatMap = cp.EnableHeatMap;
            this.HeatMapType = cp.HeatMapType;
            this.HeatMapLUT = cp.HeatMapLUT;
            this.ColorScanFieldForTracking = FSConvert.HexToColor(cp.ColorScanFieldForTracking);
            this.ColorWellOutlineSelected = FSConvert.HexToColor(cp.ColorWellOutlineSelected);
            this.ColorInActiveScanField = FSConvert.HexToColor(cp.ColorInActiveScanField);
            this.ColorScanFieldBoundary = FSConvert.HexToColor(cp.ColorScanFieldBoundary);
            this.ColorCurrentScanField = FSConvert.HexToColor(cp.ColorCurrentScanField);
            this.ColorActiveScanField = FSConvert.HexToColor(cp.ColorActiveScanField);
            this.ColorWellOutline = FSConvert.HexToColor(cp.ColorWellOutline);
            this.ColorWellFilled = FSConvert.HexToColor(cp.ColorWellFilled);
            this.EnableMultiSelection = cp.EnableMultiSelection;
            this.ColorSelectedFields = FSConvert.HexToColor(cp.ColorSelectedFields);
            this.EnableRubberBand = cp.EnableRubberBand;
            this.ColorRubberBand = FSConvert.HexToColor(cp.ColorRubberBand);
            this.ScanFieldEffectDesign = cp.ScanFieldEffectDesign;
            // The shape design is set here, before LoadFromXMLFile copies it onto every loaded
            // field.
            this.ScanFieldShapeDesign = cp.ScanFieldShapeDesign;
            this.ScanFieldDistanceX = cp.ScanFieldDistanceX;
            this.ScanFieldDistanceY = cp.ScanFieldDistanceY;
            this.ScanFieldDiameter = cp.ScanFieldDiameter;
            this.CountOfScanFieldsX = cp.CountOfScanFieldsX;
            this.CountOfScanFieldsY = cp.CountOfScanFieldsY;
            this.ExperimenTimeDistance = cp.ExperimenTimeDistance;
            this.ExperimentLoopCount = cp.ExperimentLoopCount;
            this.EnableIndividualWellScanFieldCount = cp.EnableIndividualWellScanFieldCount;
            this.DrawWellOutlineIfSelected = cp.DrawWellOutlineIfSelected;
            this.DrawWellOutline = cp.DrawWellOutline;
            this.WellsDistanceX = cp.WellsDistanceX;
            this.WellsDistanceY = cp.WellsDistanceY;
            // The well counts set here size the arrays built in LoadFromXMLFile.
            this.CountOfWellsX = cp.CountOfWellsX;
            this.CountOfWellsY = cp.CountOfWellsY;
            this.TextColorWellplateDescription = FSConvert.HexToColor(cp.TextColorWellplateDescription);
            this.TextWellPlateHorizontal = cp.TextWellPlateHorizontal;
            this.TextWellPlateVertical = cp.TextWellPlateVertical;
            this.TextFillColorTextBox = FSConvert.HexToColor(cp.TextFillColorTextBox);
            this.TextColorTextBox = FSConvert.HexToColor(cp.TextColorTextBox);
            this.EnableTextBox = cp.EnableTextBox;
            this.TextFont = new Font(this.TextFont.FontFamily, cp.TextFontSize, this.TextFont.Style);
            this.DrawText = cp.DrawText;
            this.FlipText = cp.FlipText;
            this.AgendaLineDistance = cp.AgendaLineDistance;
            this.AgendaTextDistance = cp.AgendaTextDistance;
            this.AgendaBulletWidth = cp.AgendaBulletWidth;
            this.AgendaTextWidth = cp.AgendaTextWidth;
            this.AgendaXPosition = cp.AgendaXPosition;
            this.AgendaYPosition = cp.AgendaYPosition;
            this.AgendaTextColor = FSConvert.HexToColor(cp.AgendaTextColor);
            this.AgendaFont = new Font(this.AgendaFont.FontFamily, cp.AgendaFontSize, this.AgendaFont.Style);
            this.EnableAgenda = cp.EnableAgenda;
            this.DescriptionTextColor = FSConvert.HexToColor(cp.DescriptionTextColor);
            this.DescriptionFont = new Font(this.DescriptionFont.FontFamily, cp.DescriptionFontSize, this.DescriptionFont.Style);
            this.EnableDescription = cp.EnableDescription;
            this.Description = cp.Description;
            // The job counter is restored, so new job names after a load get ids above those
            // already in the file.
            this.UniqueJobCounter = cp.UniqueJobCounter;
            this.BlinkerColorOff = FSConvert.HexToColor(cp.BlinkerColorOff);
            this.BlinkerColorOn = FSConvert.HexToColor(cp.BlinkerColorOn);
            // The blink interval goes straight onto the timer; no property stands between them.
            this.blinkerTimer.Interval = cp.BlinkerIntervall;
            this.ColorDesign = cp.ColorDesign;
            this.ScanFieldStageStartPositionX = cp.ScanFieldStageStartPositionX;
            this.ScanFieldStageStartPositionY = cp.ScanFieldStageStartPositionY;
            this.ScanFieldStageDistanceX = cp.ScanFieldStageDistanceX;
            this.ScanFieldStageDistanceY = cp.ScanFieldStageDistanceY;
            this.ScanWellStageDistanceX = cp.ScanWellStageDistanceX;
            this.ScanWellStageDistanceY = cp.ScanWellStageDistanceY;
            this.ScanFieldArrayOffsetZ = cp.ScanFieldArrayOffsetZ;
            this.AutoFocusScanFieldInterval = cp.AutoFocusScanFieldInterval;
            this.AutoFocusColor = FSConvert.HexToColor(cp.AutoFocusColor);
            this.AutoFocusPattern = cp.AutoFocusPattern;
            this.AutoFocusScanRange = cp.AutoFocusScanRange;
            this.AutoFocusSliceCount = cp.AutoFocusSliceCount;
            this.EnableAutoFocusDZOffset = cp.EnableAutoFocusDZOffset;
            this.AutoFocusDzOffset = cp.AutoFocusDzOffset;
            // Restores the last settings, for matrix job pattern and z use.
            this.MatrixJobPattern = cp.MatrixJobPattern;
            this.ZUseMode = cp.ZUseMode;
        }
        #endregion
    }
}
