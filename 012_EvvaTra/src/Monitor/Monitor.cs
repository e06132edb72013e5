/*
 * A WinForms user control that stacks a title label, fifteen description/value lines and three
 * progress bars from top to bottom. It exposes the texts of each line and the settings of each bar
 * as flat properties for the host. The constructor builds every child once, in a fixed order, and
 * moves a running top offset down after each one. Every value or bar setter writes into the child
 * and asks for a repaint according to MonitorUpdateEnabled; each child then draws itself in
 * OnPaint from the data it holds. MonitorItem splits its width between the description and the
 * value, and MonitorStatusBar turns Minimum, Maximum and Value into a clamped fill fraction and
 * one line of text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvaTra.Monitor
{
    /// <summary>
    /// Status monitor of a running screen: a title, one line per value (current field, well,
    /// stage position, job, status, counts, times, free disk space) and three progress bars
    /// (current loop fields, loops, whole experiment). While MonitorUpdateEnabled is false new
    /// values are kept but not drawn.
    /// </summary>
    public class Monitor : UserControl
    {
        /// <summary>
        /// Height in pixels of the title, of each line and of each bar, and the base of the whole
        /// layout: the first line starts at 2 + 18 + 4 = 24.
        /// </summary>
        private const int LineHeight = 18;
        private readonly Label title;
        /// <summary>
        /// Top in pixels where the next child goes. AddItem moves it down by one line and
        /// AddStatusBar by one line plus a 4 pixel gap, so children never overlap; after the
        /// constructor it stands at 360.
        /// </summary>
        private int nextTop;

        /// <summary>
        /// Public read-only handles to the lines, in the order they are stacked; the Description*
        /// and Value* properties below work on these same objects.
        /// </summary>
        public readonly MonitorItem CurrentField;
        public readonly MonitorItem CurrentWell;
        public readonly MonitorItem CurrentXPosition;
        public readonly MonitorItem CurrentYPosition;
        public readonly MonitorItem CurrentZPosition;
        public readonly MonitorItem ScanJob;
        public readonly MonitorItem ScanStatus;
        public readonly MonitorItem TotalCountOfFields;
        public readonly MonitorItem TotalCountOfImages;
        public readonly MonitorItem StartTimeOfScan;
        public readonly MonitorItem TotalRunTime;
        public readonly MonitorItem RunTimePerLoop;
        public readonly MonitorItem EstimatedRunTime;
        public readonly MonitorItem TimeUntilNextScan;
        public readonly MonitorItem SpaceOnDisc;
        /// <summary>
        /// The three bars are private and can be reached only through the CurrentStatusBar*,
        /// LoopStatusBar* and WholeStatusBar* properties.
        /// </summary>
        private readonly MonitorStatusBar currentStatusBar;
        private readonly MonitorStatusBar loopStatusBar;
        private readonly MonitorStatusBar wholeStatusBar;

        public Monitor()
        {
            // Updates start switched on; as an auto-property the flag would otherwise start false,
            // and no value set by the host would be repainted.
            MonitorUpdateEnabled = true;
            title = new Label();
            title.AutoSize = false;
            // Width is the control's width at construction. The Left|Right anchor then keeps the 2
            // pixel margins on each side when the monitor is resized, so the label stretches with
            // it.
            title.SetBounds(2, 2, Width - 4, LineHeight);
            title.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            Controls.Add(title);
            // Lines start 4 pixels below the title: 2 (top margin) + 18 (title) + 4 = 24.
            nextTop = 2 + LineHeight + 4;
            // The order of these calls fixes the order on screen. Each AddItem places its line at
            // nextTop, so the 15 lines take tops 24, 42 and so on up to 276, which leaves nextTop
            // at 294.
            CurrentField = AddItem();
            CurrentWell = AddItem();
            CurrentXPosition = AddItem();
            CurrentYPosition = AddItem();
            CurrentZPosition = AddItem();
            ScanJob = AddItem();
            ScanStatus = AddItem();
            TotalCountOfFields = AddItem();
            TotalCountOfImages = AddItem();
            StartTimeOfScan = AddItem();
            TotalRunTime = AddItem();
            RunTimePerLoop = AddItem();
            EstimatedRunTime = AddItem();
            TimeUntilNextScan = AddItem();
            SpaceOnDisc = AddItem();
            // The bars come after all the lines; with a 4 pixel gap above each, they land at tops
            // 298, 320 and 342.
            currentStatusBar = AddStatusBar();
            loopStatusBar = AddStatusBar();
            wholeStatusBar = AddStatusBar();
        }

        private MonitorItem AddItem()
        {
            // Puts one line at the current nextTop, full width minus 2 pixel margins on each side,
            // and adds it to Controls so that it is painted and disposed with the monitor. nextTop
            // then moves down one line height, with no gap.
            MonitorItem item = new MonitorItem();
            item.SetBounds(2, nextTop, Width - 4, LineHeight);
            item.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            Controls.Add(item);
            nextTop += LineHeight;
            return item;
        }

        private MonitorStatusBar AddStatusBar()
        {
            // Works like AddItem, but the bar is drawn 4 pixels below nextTop and nextTop advances
            // by LineHeight + 4, so the gap sits above each bar. With nextTop at 294 the bar is
            // placed at 298 and the next child starts from 316.
            MonitorStatusBar bar = new MonitorStatusBar();
            bar.SetBounds(2, nextTop + 4, Width - 4, LineHeight);
            bar.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            Controls.Add(bar);
            nextTop += LineHeight + 4;
            return bar;
        }

        /// <summary>
        /// Shared path of every Value* setter. The text is stored on the line at once, and
        /// Invalidate queues a repaint of that line only. With updates off, the getter still
        /// returns the new text, and the text appears whenever the line is next painted for some
        /// other reason.
        /// </summary>
        private void SetValue(MonitorItem item, string value)
        {
            item.Value = value;
            if (MonitorUpdateEnabled)
            {
                item.Invalidate();
            }
        }

        /// <summary>
        /// The setters read this flag on each call; the monitor keeps no per-line record of skipped
        /// repaints, and switching the flag back on repaints nothing by itself.
        /// </summary>
        public bool MonitorUpdateEnabled { get; set; }

        public bool ActivateDataExporter { get; set; }

        public bool ActivateDeleteAfterExport { get; set; }

        public bool ActivateExperimentCascade { get; set; }

        public bool ActivateMatrixRotation { get; set; }

        public CAMLEVEL CAMLevel { get; set; }

        public bool CanDoCAM { get; set; }

        /// <summary>
        /// The title properties pass straight through to the label. A Label repaints itself when
        /// its text or style changes, so these properties ignore MonitorUpdateEnabled.
        /// </summary>
        public string Title
        {
            get { return title.Text; }
            set { title.Text = value; }
        }

        public Color TitleColor
        {
            get { return title.ForeColor; }
            set { title.ForeColor = value; }
        }

        public Font TitleFont
        {
            get { return title.Font; }
            set { title.Font = value; }
        }

        public ContentAlignment TitleTextAlign
        {
            get { return title.TextAlign; }
            set { title.TextAlign = value; }
        }

        /// <summary>
        /// Each line has a Description/Value pair. Descriptions are written to the line without a
        /// repaint request; values go through SetValue.
        /// </summary>
        public string DescriptionCurrentField
        {
            get { return CurrentField.Description; }
            set { CurrentField.Description = value; }
        }

        public string ValueCurrentField
        {
            get { return CurrentField.Value; }
            set { SetValue(CurrentField, value); }
        }

        public string DescriptionCurrentWell
        {
            get { return CurrentWell.Description; }
            set { CurrentWell.Description = value; }
        }

        public string ValueCurrentWell
        {
            get { return CurrentWell.Value; }
            set { SetValue(CurrentWell, value); }
        }

        public string DescriptionCurrentXPosition
        {
            get { return CurrentXPosition.Description; }
            set { CurrentXPosition.Description = value; }
        }

        public string ValueCurrentXPosition
        {
            get { return CurrentXPosition.Value; }
            set { SetValue(CurrentXPosition, value); }
        }

        public string DescriptionCurrentYPosition
        {
            get { return CurrentYPosition.Description; }
            set { CurrentYPosition.Description = value; }
        }

        public string ValueCurrentYPosition
        {
            get { return CurrentYPosition.Value; }
            set { SetValue(CurrentYPosition, value); }
        }

        public string DescriptionCurrentZPosition
        {
            get { return CurrentZPosition.Description; }
            set { CurrentZPosition.Description = value; }
        }

        public string ValueCurrentZPosition
        {
            get { return CurrentZPosition.Value; }
            set { SetValue(CurrentZPosition, value); }
        }

        public string DescriptionScanJob
        {
            get { return ScanJob.Description; }
            set { ScanJob.Description = value; }
        }

        public string ValueScanJob
        {
            get { return ScanJob.Value; }
            set { SetValue(ScanJob, value); }
        }

        public string DescriptionScanStatus
        {
            get { return ScanStatus.Description; }
            set { ScanStatus.Description = value; }
        }

        public string ValueScanStatus
        {
            get { return ScanStatus.Value; }
            set { SetValue(ScanStatus, value); }
        }

        public string DescriptionTotalCountOfFields
        {
            get { return TotalCountOfFields.Description; }
            set { TotalCountOfFields.Description = value; }
        }

        public string ValueTotalCountOfFields
        {
            get { return TotalCountOfFields.Value; }
            set { SetValue(TotalCountOfFields, value); }
        }

        public string DescriptionTotalCountOfImages
        {
            get { return TotalCountOfImages.Description; }
            set { TotalCountOfImages.Description = value; }
        }

        public string ValueTotalCountOfImages
        {
            get { return TotalCountOfImages.Value; }
            set { SetValue(TotalCountOfImages, value); }
        }

        public string DescriptionStartTimeOfScan
        {
            get { return StartTimeOfScan.Description; }
            set { StartTimeOfScan.Description = value; }
        }

        public string ValueStartTimeOfScan
        {
            get { return StartTimeOfScan.Value; }
            set { SetValue(StartTimeOfScan, value); }
        }

        public string DescriptionTotalRunTime
        {
            get { return TotalRunTime.Description; }
            set { TotalRunTime.Description = value; }
        }

        public string ValueTotalRunTime
        {
            get { return TotalRunTime.Value; }
            set { SetValue(TotalRunTime, value); }
        }

        public string DescriptionRunTimePerLoop
        {
            get { return RunTimePerLoop.Description; }
            set { RunTimePerLoop.Description = value; }
        }

        public string ValueRunTimePerLoop
        {
            get { return RunTimePerLoop.Value; }
            set { SetValue(RunTimePerLoop, value); }
        }

        public string DescriptionEstimatedRunTime
        {
            get { return EstimatedRunTime.Description; }
            set { EstimatedRunTime.Description = value; }
        }

        public string ValueEstimatedRunTime
        {
            get { return EstimatedRunTime.Value; }
            set { SetValue(EstimatedRunTime, value); }
        }

        public string DescriptiontTimeUntilNextScan
        {
            get { return TimeUntilNextScan.Description; }
            set { TimeUntilNextScan.Description = value; }
        }

        public string ValueTimeUntilNextScan
        {
            get { return TimeUntilNextScan.Value; }
            set { SetValue(TimeUntilNextScan, value); }
        }

        public string DescriptionSpaceOnDisc
        {
            get { return SpaceOnDisc.Description; }
            set { SpaceOnDisc.Description = value; }
        }

        public string ValueSpaceOnDisc
        {
            get { return SpaceOnDisc.Value; }
            set { SetValue(SpaceOnDisc, value); }
        }

        /// <summary>
        /// Bar properties for the fields of the current loop. Each setter stores its value on the
        /// bar and repaints only while updates are on. Minimum, Maximum and Value are not checked
        /// against each other here; the bar's OnPaint clamps the fill instead.
        /// </summary>
        public double CurrentStatusBarMaximum
        {
            get { return currentStatusBar.Maximum; }
            set { currentStatusBar.Maximum = value; if (MonitorUpdateEnabled) currentStatusBar.Invalidate(); }
        }

        public double CurrentStatusBarMinimum
        {
            get { return currentStatusBar.Minimum; }
            set { currentStatusBar.Minimum = value; if (MonitorUpdateEnabled) currentStatusBar.Invalidate(); }
        }

        public double CurrentStatusBarValue
        {
            get { return currentStatusBar.Value; }
            set { currentStatusBar.Value = value; if (MonitorUpdateEnabled) currentStatusBar.Invalidate(); }
        }

        public bool CurrentStatusBarShowPercent
        {
            get { return currentStatusBar.ShowPercent; }
            set { currentStatusBar.ShowPercent = value; if (MonitorUpdateEnabled) currentStatusBar.Invalidate(); }
        }

        public string CurrentStatusBarStatusText
        {
            get { return currentStatusBar.StatusText; }
            set { currentStatusBar.StatusText = value; if (MonitorUpdateEnabled) currentStatusBar.Invalidate(); }
        }

        /// <summary>
        /// A non-empty Text replaces the generated "StatusText Value of Maximum ValueUnits" line,
        /// but ShowPercent, when on, overrides both.
        /// </summary>
        public string CurrentStatusBarText
        {
            get { return currentStatusBar.Text; }
            set { currentStatusBar.Text = value; if (MonitorUpdateEnabled) currentStatusBar.Invalidate(); }
        }

        public ContentAlignment CurrentStatusBarTextAlign
        {
            get { return currentStatusBar.TextAlign; }
            set { currentStatusBar.TextAlign = value; if (MonitorUpdateEnabled) currentStatusBar.Invalidate(); }
        }

        public string CurrentStatusBarValueUnits
        {
            get { return currentStatusBar.ValueUnits; }
            set { currentStatusBar.ValueUnits = value; if (MonitorUpdateEnabled) currentStatusBar.Invalidate(); }
        }

        /// <summary>
        /// The loop bar follows the same pattern as the current bar.
        /// </summary>
        public double LoopStatusBarMaximum
        {
            get { return loopStatusBar.Maximum; }
            set { loopStatusBar.Maximum = value; if (MonitorUpdateEnabled) loopStatusBar.Invalidate(); }
        }

        public double LoopStatusBarMinimum
        {
            get { return loopStatusBar.Minimum; }
            set { loopStatusBar.Minimum = value; if (MonitorUpdateEnabled) loopStatusBar.Invalidate(); }
        }

        public double LoopStatusBarValue
        {
            get { return loopStatusBar.Value; }
            set { loopStatusBar.Value = value; if (MonitorUpdateEnabled) loopStatusBar.Invalidate(); }
        }

        public bool LoopStatusBarShowPercent
        {
            get { return loopStatusBar.ShowPercent; }
            set { loopStatusBar.ShowPercent = value; if (MonitorUpdateEnabled) loopStatusBar.Invalidate(); }
        }

        public string LoopStatusBarStatusText
        {
            get { return loopStatusBar.StatusText; }
            set { loopStatusBar.StatusText = value; if (MonitorUpdateEnabled) loopStatusBar.Invalidate(); }
        }

        public string LoopStatusBarText
        {
            get { return loopStatusBar.Text; }
            set { loopStatusBar.Text = value; if (MonitorUpdateEnabled) loopStatusBar.Invalidate(); }
        }

        public ContentAlignment LoopStatusBarTextAlign
        {
            get { return loopStatusBar.TextAlign; }
            set { loopStatusBar.TextAlign = value; if (MonitorUpdateEnabled) loopStatusBar.Invalidate(); }
        }

        public string LoopStatusBarValueUnits
        {
            get { return loopStatusBar.ValueUnits; }
            set { loopStatusBar.ValueUnits = value; if (MonitorUpdateEnabled) loopStatusBar.Invalidate(); }
        }

        /// <summary>
        /// The bar of the whole experiment follows the same pattern.
        /// </summary>
        public double WholeStatusBarMaximum
        {
            get { return wholeStatusBar.Maximum; }
            set { wholeStatusBar.Maximum = value; if (MonitorUpdateEnabled) wholeStatusBar.Invalidate(); }
        }

        public double WholeStatusBarMinimum
        {
            get { return wholeStatusBar.Minimum; }
            set { wholeStatusBar.Minimum = value; if (MonitorUpdateEnabled) wholeStatusBar.Invalidate(); }
        }

        public double WholeStatusBarValue
        {
            get { return wholeStatusBar.Value; }
            set { wholeStatusBar.Value = value; if (MonitorUpdateEnabled) wholeStatusBar.Invalidate(); }
        }

        public bool WholeStatusBarShowPercent
        {
            get { return wholeStatusBar.ShowPercent; }
            set { wholeStatusBar.ShowPercent = value; if (MonitorUpdateEnabled) wholeStatusBar.Invalidate(); }
        }

        public string WholeStatusBarStatusText
        {
            get { return wholeStatusBar.StatusText; }
            set { wholeStatusBar.StatusText = value; if (MonitorUpdateEnabled) wholeStatusBar.Invalidate(); }
        }

        public string WholeStatusBarText
        {
            get { return wholeStatusBar.Text; }
            set { wholeStatusBar.Text = value; if (MonitorUpdateEnabled) wholeStatusBar.Invalidate(); }
        }

        public ContentAlignment WholeStatusBarTextAlign
        {
            get { return wholeStatusBar.TextAlign; }
            set { wholeStatusBar.TextAlign = value; if (MonitorUpdateEnabled) wholeStatusBar.Invalidate(); }
        }

        public string WholeStatusBarValueUnits
        {
            get { return wholeStatusBar.ValueUnits; }
            set { wholeStatusBar.ValueUnits = value; if (MonitorUpdateEnabled) wholeStatusBar.Invalidate(); }
        }
    }

    /// <summary>
    /// One line of the monitor: a description on the left, its value on the right.
    /// </summary>
    public class MonitorItem : Control
    {
        public MonitorItem()
        {
            // Double buffering avoids flicker on frequent value updates. ResizeRedraw repaints the
            // line when the anchor stretches it, because the split point moves with the width.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            // Empty strings rather than null give OnPaint defined text to draw. The value colour
            // starts black, separate from ForeColor, which is used for the description.
            Description = string.Empty;
            Value = string.Empty;
            TextValueColor = Color.Black;
        }

        public string Description { get; set; }

        public string Value { get; set; }

        public Color TextValueColor { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The left rectangle takes half the width rounded down and the right one takes the
            // rest, so no pixel is lost on odd widths. At Width 151 the description covers x 0 to
            // 74, and the value starts at 75 with width 76.
            Rectangle left = new Rectangle(0, 0, Width / 2, Height);
            Rectangle right = new Rectangle(Width / 2, 0, Width - Width / 2, Height);
            TextRenderer.DrawText(e.Graphics, Description, Font, left, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            // Both texts are left-aligned in their halves and centred vertically; the value uses
            // TextValueColor and the description uses ForeColor.
            TextRenderer.DrawText(e.Graphics, Value, Font, right, TextValueColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>
    /// Progress bar of the monitor with its text and, if wanted, the percentage.
    /// </summary>
    public class MonitorStatusBar : Control
    {
        public MonitorStatusBar()
        {
            // Same paint styles as MonitorItem, for the same reasons.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            // Maximum 1, with Minimum and Value at their default of 0, gives a range of 1 from the
            // start, so a fresh bar paints empty instead of taking the zero-range path.
            Maximum = 1;
            StatusText = string.Empty;
            ValueUnits = string.Empty;
            TextAlign = ContentAlignment.MiddleLeft;
        }

        public double Maximum { get; set; }

        public double Minimum { get; set; }

        public double Value { get; set; }

        public bool ShowPercent { get; set; }

        public string StatusText { get; set; }

        public ContentAlignment TextAlign { get; set; }

        public string ValueUnits { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The fill maps onto this span. A zero or negative range (Maximum not above Minimum)
            // gives an empty bar instead of a division by zero.
            double range = Maximum - Minimum;
            // Fraction of the way from Minimum to Maximum, clamped to 0 to 1 so that values
            // outside the range fill nothing or everything. With Minimum 0 and Maximum 10, Value
            // 2.5 gives 0.25 and Value 12 gives 1.
            double part = range > 0 ? Math.Max(0, Math.Min(1, (Value - Minimum) / range)) : 0;
            // The border is drawn inside the client area, hence Width - 1 and Height - 1.
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
            // The fill starts inside the 1 pixel border, and its width is cut to whole pixels:
            // Width 200 and part 0.25 give 198 * 0.25 = 49.5, drawn as 49.
            e.Graphics.FillRectangle(Brushes.SteelBlue, 1, 1, (int)((Width - 2) * part), Height - 2);
            // ShowPercent takes precedence: at part 0.25 it shows StatusText followed by "25 %",
            // with the percentage rounded to a whole number. Otherwise an empty Text produces a
            // generated line such as "Fields 3 of 10" plus ValueUnits. That line prints the raw
            // Value and Maximum, not the clamped fraction.
            string text = ShowPercent
                ? string.Format("{0} {1:0} %", StatusText, part * 100)
                : (string.IsNullOrEmpty(Text) ? string.Format("{0} {1} of {2} {3}", StatusText, Value, Maximum, ValueUnits) : Text);
            // Only the horizontal part of TextAlign counts. The three Center alignments centre the
            // text, the three Right ones right-align it, and the Left ones keep the default left
            // alignment; the text is always centred vertically.
            TextFormatFlags flags = TextFormatFlags.VerticalCenter;
            if (TextAlign == ContentAlignment.MiddleCenter || TextAlign == ContentAlignment.TopCenter || TextAlign == ContentAlignment.BottomCenter)
            {
                flags |= TextFormatFlags.HorizontalCenter;
            }
            else if (TextAlign == ContentAlignment.MiddleRight || TextAlign == ContentAlignment.TopRight || TextAlign == ContentAlignment.BottomRight)
            {
                flags |= TextFormatFlags.Right;
            }
            // The text box is inset 4 pixels on each side so the text stays clear of the border.
            TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(4, 0, Width - 8, Height), ForeColor, flags);
        }
    }
}
