/*
 * Partial part of the MatrixApplication5 user control that drives the shared scanningTemplate and
 * monitor controls from toolbar buttons, numeric run-time fields and scan-state notifications.
 * Plate and slide preset handlers rewrite the template's grid geometry with redraw switched off,
 * then turn redraw back on and call Refresh once. Template save and load move the selected
 * tracking and autofocus job names between the combo boxes and the template around the template's
 * XML dialogs. The run-time helpers keep the loop count, the repeat time and the total run time
 * consistent and write formatted text to the monitor. OnScanStateChanged records the scan state in
 * curScanState, which CurrentAssignedJobs reads before it enables the start buttons.
 */
#region Using directives

using EvvaTra.ScanningTemplate;
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using EvvaTra;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using RenvaVel.Common;
using Enumerations = RenvaVel.Common.Enumerations;
using System.Runtime.CompilerServices;

#endregion Using directives

namespace RenvaVel.MatrixApp5
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public partial class MatrixApplication5 : UserControl
    {
        #region OnXXAppEventHandler

        /// <summary>
        /// Lays out a 48 × 32 grid, which gives 1536 wells, with 6-unit square wells and one
        /// circular scan field per well; text is drawn small and flipped.
        /// </summary>
        private void btnWellPlate1536_Load()
        {
            // Redraw stays off while the properties below are assigned and is switched back on
            // before the single Refresh, so the template is repainted once, with the finished
            // layout; every preset and toggle handler here uses this off, change, on, Refresh
            // order.
            scanningTemplate.EnableControlRedraw = false;

            scanningTemplate.FixHeigthOfWell = 6;
            scanningTemplate.FixWidthOfWell = 6;
            scanningTemplate.AgendaXPosition = 45;
            scanningTemplate.AgendaYPosition = 0;
            scanningTemplate.CountOfScanFieldsX = 1;
            scanningTemplate.CountOfScanFieldsY = 1;
            scanningTemplate.CountOfWellsX = 48;
            scanningTemplate.CountOfWellsY = 32;
            scanningTemplate.ScanFieldDiameter = 6;
            scanningTemplate.ScanFieldDistanceX = 1;
            scanningTemplate.ScanFieldDistanceY = 1;
            scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoEffect;
            scanningTemplate.ScanFieldShapeDesign = EvvaTra.ScanningTemplate.ScanFieldShape.eCircle;
            scanningTemplate.WellsDistanceX = 1;
            scanningTemplate.WellsDistanceY = 1;
            scanningTemplate.TextFont = new Font("Cambria", 7f, FontStyle.Regular);
            scanningTemplate.DrawText = true;
            scanningTemplate.FlipText = true;
            scanningTemplate.EnableDescription = true;
            scanningTemplate.Description = "Wellplate 1536 wells";
            scanningTemplate.DrawWellOutlineIfSelected = true;
            scanningTemplate.ColorWellOutlineSelected = Color.Lime;
            scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MfM;

            scanningTemplate.EnableControlRedraw = true;

            scanningTemplate.Refresh();
        }

        /// <summary>
        /// Lays out a 24 × 16 grid (384 wells) of 25-unit wells, each holding a single 12-unit
        /// circular scan field, with unflipped bold text.
        /// </summary>
        private void btnWellPlate384_Load()
        {
            scanningTemplate.EnableControlRedraw = false;

            scanningTemplate.FixHeigthOfWell = 25;
            scanningTemplate.FixWidthOfWell = 25;
            scanningTemplate.AgendaXPosition = 45;
            scanningTemplate.AgendaYPosition = 0;
            scanningTemplate.CountOfScanFieldsX = 1;
            scanningTemplate.CountOfScanFieldsY = 1;
            scanningTemplate.CountOfWellsX = 24;
            scanningTemplate.CountOfWellsY = 16;
            scanningTemplate.ScanFieldDiameter = 12;
            scanningTemplate.ScanFieldDistanceX = 2;
            scanningTemplate.ScanFieldDistanceY = 2;
            scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoEffect;
            scanningTemplate.ScanFieldShapeDesign = EvvaTra.ScanningTemplate.ScanFieldShape.eCircle;
            scanningTemplate.WellsDistanceX = 2;
            scanningTemplate.WellsDistanceY = 2;
            scanningTemplate.TextFont = new Font("Arial", 12f, FontStyle.Bold);
            scanningTemplate.DrawText = true;
            scanningTemplate.FlipText = false;
            scanningTemplate.EnableDescription = true;
            scanningTemplate.Description = "Wellplate 384 wells";
            scanningTemplate.DrawWellOutlineIfSelected = true;
            scanningTemplate.ColorWellOutlineSelected = Color.Lime;
            scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MfM;

            scanningTemplate.EnableControlRedraw = true;

            scanningTemplate.Refresh();
        }

        /// <summary>
        /// Lays out a 12 × 8 grid (96 wells) of 50-unit wells; with 5 × 5 scan fields per well the
        /// template shows 96 × 25 = 2400 fields.
        /// </summary>
        private void btnWellPlate96_Load()
        {
            scanningTemplate.EnableControlRedraw = false;

            scanningTemplate.FixHeigthOfWell = 50;
            scanningTemplate.FixWidthOfWell = 50;
            scanningTemplate.AgendaXPosition = 45;
            scanningTemplate.AgendaYPosition = 0;
            scanningTemplate.CountOfScanFieldsX = 5;
            scanningTemplate.CountOfScanFieldsY = 5;
            scanningTemplate.CountOfWellsX = 12;
            scanningTemplate.CountOfWellsY = 8;
            scanningTemplate.ScanFieldDiameter = 7;
            scanningTemplate.ScanFieldDistanceX = 2;
            scanningTemplate.ScanFieldDistanceY = 2;
            scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoEffect;
            scanningTemplate.ScanFieldShapeDesign = EvvaTra.ScanningTemplate.ScanFieldShape.eCircle;
            scanningTemplate.WellsDistanceX = 5;
            scanningTemplate.WellsDistanceY = 5;
            scanningTemplate.TextFont = new Font("Arial", 12f, FontStyle.Bold);
            scanningTemplate.DrawText = true;
            scanningTemplate.FlipText = false;
            scanningTemplate.EnableDescription = true;
            scanningTemplate.Description = "Wellplate 96 wells";
            scanningTemplate.DrawWellOutlineIfSelected = true;
            scanningTemplate.ColorWellOutlineSelected = Color.Lime;
            scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MfM;

            scanningTemplate.EnableControlRedraw = true;

            scanningTemplate.Refresh();
        }

        /// <summary>
        /// Lays out a 6 × 4 grid (24 wells) of 100-unit wells with 6 × 6 = 36 scan fields each.
        /// </summary>
        private void btnWellPlate24_Load()
        {
            scanningTemplate.EnableControlRedraw = false;

            scanningTemplate.FixHeigthOfWell = 100;
            scanningTemplate.FixWidthOfWell = 100;
            scanningTemplate.AgendaXPosition = 45;
            scanningTemplate.AgendaYPosition = 0;
            scanningTemplate.CountOfScanFieldsX = 6;
            scanningTemplate.CountOfScanFieldsY = 6;
            scanningTemplate.CountOfWellsX = 6;
            scanningTemplate.CountOfWellsY = 4;
            scanningTemplate.ScanFieldDiameter = 13;
            scanningTemplate.ScanFieldDistanceX = 3;
            scanningTemplate.ScanFieldDistanceY = 3;
            // ScanFieldShapeDesign is not set in this preset or in the LabTEK presets, so the
            // shape last chosen, for example by btnDrawStyle_Select, is kept.
            scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoEffect;
            scanningTemplate.WellsDistanceX = 5;
            scanningTemplate.WellsDistanceY = 5;
            scanningTemplate.TextFont = new Font("Arial", 12f, FontStyle.Bold);
            scanningTemplate.DrawText = true;
            scanningTemplate.FlipText = true;
            scanningTemplate.EnableDescription = true;
            scanningTemplate.Description = "Wellplate 24 wells";
            scanningTemplate.DrawWellOutlineIfSelected = true;
            scanningTemplate.ColorWellOutlineSelected = Color.Lime;
            scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MfM;

            scanningTemplate.EnableControlRedraw = true;

            scanningTemplate.Refresh();
        }

        /// <summary>
        /// Lays out 2 × 4 chambers, each 100 wide and 112 high, with a 6 × 6 scan field grid per
        /// chamber and 13-unit gaps between chambers.
        /// </summary>
        private void btnLabTEK8_Load()
        {
            scanningTemplate.EnableControlRedraw = false;

            scanningTemplate.FixHeigthOfWell = 112;
            scanningTemplate.FixWidthOfWell = 100;
            scanningTemplate.AgendaXPosition = 45;
            scanningTemplate.AgendaYPosition = 0;
            scanningTemplate.CountOfScanFieldsX = 6;
            scanningTemplate.CountOfScanFieldsY = 6;
            scanningTemplate.CountOfWellsX = 2;
            scanningTemplate.CountOfWellsY = 4;
            scanningTemplate.ScanFieldDiameter = 14;
            scanningTemplate.ScanFieldDistanceX = 3;
            scanningTemplate.ScanFieldDistanceY = 3;
            scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoEffect;
            scanningTemplate.WellsDistanceX = 13;
            scanningTemplate.WellsDistanceY = 13;
            scanningTemplate.TextFont = new Font("Arial", 12f, FontStyle.Bold);
            scanningTemplate.DrawText = true;
            scanningTemplate.FlipText = true;
            scanningTemplate.EnableDescription = true;
            scanningTemplate.Description = "LabTEK Slide 8 Chamber";
            scanningTemplate.DrawWellOutlineIfSelected = true;
            scanningTemplate.ColorWellOutlineSelected = Color.Lime;
            scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MfM;

            scanningTemplate.EnableControlRedraw = true;

            scanningTemplate.Refresh();
        }

        /// <summary>
        /// Lays out one column of 4 chambers, each 200 wide and 112 high, with 12 × 6 scan fields
        /// per chamber.
        /// </summary>
        private void btnLabTEK4_Load()
        {
            scanningTemplate.EnableControlRedraw = false;

            scanningTemplate.FixHeigthOfWell = 112;
            scanningTemplate.FixWidthOfWell = 200;
            scanningTemplate.AgendaXPosition = 45;
            scanningTemplate.AgendaYPosition = 0;
            scanningTemplate.CountOfScanFieldsX = 12;
            scanningTemplate.CountOfScanFieldsY = 6;
            scanningTemplate.CountOfWellsX = 1;
            scanningTemplate.CountOfWellsY = 4;
            scanningTemplate.ScanFieldDiameter = 14;
            scanningTemplate.ScanFieldDistanceX = 3;
            scanningTemplate.ScanFieldDistanceY = 3;
            scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoEffect;
            scanningTemplate.WellsDistanceX = 13;
            scanningTemplate.WellsDistanceY = 13;
            scanningTemplate.TextFont = new Font("Arial", 12f, FontStyle.Bold);
            scanningTemplate.DrawText = true;
            scanningTemplate.FlipText = true;
            scanningTemplate.EnableDescription = true;
            scanningTemplate.Description = "LabTEK Slide 4 Chamber";
            scanningTemplate.DrawWellOutlineIfSelected = true;
            scanningTemplate.ColorWellOutlineSelected = Color.Lime;
            scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MfM;

            scanningTemplate.EnableControlRedraw = true;

            scanningTemplate.Refresh();
        }

        /// <summary>
        /// Lays out one column of 2 chambers, each 200 wide and 225 high, with 12 × 13 scan fields
        /// per chamber.
        /// </summary>
        private void btnLabTEK2_Load()
        {
            scanningTemplate.EnableControlRedraw = false;

            scanningTemplate.FixHeigthOfWell = 225;
            scanningTemplate.FixWidthOfWell = 200;
            scanningTemplate.AgendaXPosition = 45;
            scanningTemplate.AgendaYPosition = 0;
            scanningTemplate.CountOfScanFieldsX = 12;
            scanningTemplate.CountOfScanFieldsY = 13;
            scanningTemplate.CountOfWellsX = 1;
            scanningTemplate.CountOfWellsY = 2;
            scanningTemplate.ScanFieldDiameter = 14;
            scanningTemplate.ScanFieldDistanceX = 3;
            scanningTemplate.ScanFieldDistanceY = 3;
            scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoEffect;
            scanningTemplate.WellsDistanceX = 13;
            scanningTemplate.WellsDistanceY = 13;
            scanningTemplate.TextFont = new Font("Arial", 12f, FontStyle.Bold);
            scanningTemplate.DrawText = true;
            scanningTemplate.FlipText = true;
            scanningTemplate.EnableDescription = true;
            scanningTemplate.Description = "LabTEK Slide 2 Chamber";
            scanningTemplate.DrawWellOutlineIfSelected = true;
            scanningTemplate.ColorWellOutlineSelected = Color.Lime;
            scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MfM;

            scanningTemplate.EnableControlRedraw = true;

            scanningTemplate.Refresh();
        }

        /// <summary>
        /// Lays out a single 200 × 450 chamber holding 12 × 24 = 288 scan fields; this is the only
        /// preset that turns DrawText off.
        /// </summary>
        private void btnLabTEK1_Load()
        {
            scanningTemplate.EnableControlRedraw = false;

            scanningTemplate.FixHeigthOfWell = 450;
            scanningTemplate.FixWidthOfWell = 200;
            scanningTemplate.AgendaXPosition = 45;
            scanningTemplate.AgendaYPosition = 0;
            scanningTemplate.CountOfScanFieldsX = 12;
            scanningTemplate.CountOfScanFieldsY = 24;
            scanningTemplate.CountOfWellsX = 1;
            scanningTemplate.CountOfWellsY = 1;
            scanningTemplate.ScanFieldDiameter = 14;
            scanningTemplate.ScanFieldDistanceX = 3;
            scanningTemplate.ScanFieldDistanceY = 3;
            scanningTemplate.ScanFieldEffectDesign = EvvaTra.ScanningTemplate.ScanFieldGradient.eNoEffect;
            scanningTemplate.WellsDistanceX = 13;
            scanningTemplate.WellsDistanceY = 13;
            scanningTemplate.TextFont = new Font("Arial", 12f, FontStyle.Bold);
            scanningTemplate.DrawText = false;
            scanningTemplate.FlipText = false;
            scanningTemplate.EnableDescription = true;
            scanningTemplate.Description = "LabTEK Slide 1 Chamber";
            scanningTemplate.DrawWellOutlineIfSelected = true;
            scanningTemplate.ColorWellOutlineSelected = Color.Lime;
            scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MfM;

            scanningTemplate.EnableControlRedraw = true;

            scanningTemplate.Refresh();
        }

        /// <summary>
        /// Rubber-band selection and the blinker are kept mutually exclusive: when the button reads
        /// off, the rubber band is enabled and the blinker disabled, and when it reads on, the
        /// reverse.
        /// </summary>
        private void btnEnableRubberBand_Select(EvvaTra.Button.Button sender)
        {
            scanningTemplate.EnableControlRedraw = false;

            if (!sender.ButtonOn)
            {
                scanningTemplate.BlinkerEnabled = false;
                scanningTemplate.EnableRubberBand = true;
            }
            else
            {
                scanningTemplate.EnableRubberBand = false;
                scanningTemplate.BlinkerEnabled = true;
            }

            scanningTemplate.EnableControlRedraw = true;
            scanningTemplate.Refresh();
        }

        /// <summary>
        /// Saves the drawn template as an image only when the dialog returns OK; the dialog is
        /// disposed after either outcome.
        /// </summary>
        private void btnSaveScreenShot_Select(EvvaTra.Button.Button sender)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.DefaultExt = "txt";
            saveFileDialog.Filter = "Image Type PNG (*.png)|*.png|All files (*.*)|*.*";
            saveFileDialog.AddExtension = true;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "Where do you want to save the image file?";
            saveFileDialog.InitialDirectory = @"C:/";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The image is written as PNG whatever filter entry was selected, including "All
                // files".
                scanningTemplate.SaveAsImage(saveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Png);
            }

            saveFileDialog.Dispose();
        }

        /// <summary>
        /// Printing is left entirely to the template control.
        /// </summary>
        private void btnPrintTemplate_Select(EvvaTra.Button.Button sender)
        {
            scanningTemplate.Print();
        }

        /// <summary>
        /// Copies the selected job names and their IDs onto the template first, so they are already
        /// set when the template's own save dialog writes the file.
        /// </summary>
        private void btnSaveTemplate_Select(EvvaTra.Button.Button sender)
        {
            try
            {
                // Job IDs are written only for combo boxes with a selected item. Any exception while
                // resolving them is swallowed, so the save dialog below always opens.
                if (comboBoxTrackingJob.SelectedItem != null)
                {
                    // GetJobID's result is cast to int. Both the name and the ID come from
                    // SelectedItem.
                    scanningTemplate.TrackingJobID = (int)scanningTemplate.GetJobID(comboBoxTrackingJob.SelectedItem.ToString());
                    scanningTemplate.SelectedTrackJobName = comboBoxTrackingJob.SelectedItem.ToString();
                }

                // Because both blocks share one try, an exception in the tracking-job block skips
                // this autofocus block as well.
                if (comboBoxAFJob.SelectedItem != null)
                {
                    scanningTemplate.AutofocusJobID = (int)scanningTemplate.GetJobID(comboBoxAFJob.SelectedItem.ToString());
                    scanningTemplate.SelectedAutofocusJobName = comboBoxAFJob.SelectedItem.ToString();
                }
            }
            catch (Exception)
            {
            }

            scanningTemplate.SaveToXMLFileDialog();
        }

        /// <summary>
        /// Loads a template file and then resets this control to match it; isLoading stays true
        /// while InitControl runs and the buttons are reset, and is cleared before the wait and the
        /// combo box selection.
        /// </summary>
        private void btnLoadTemplate_Select(EvvaTra.Button.Button sender)
        {
            isLoading = true;
            scanningTemplate.LoadFromXMLFileDialog();

            // The template's own IsLoading flag is set only for the duration of InitControl.
            scanningTemplate.IsLoading = true;

            InitControl();

            scanningTemplate.IsLoading = false;

            // After a load the rubber band and autofocus buttons, in both their toolbar copies,
            // are switched off, and the autofocus mask, LUT bar, heat map and focus map checkbox
            // are turned off.
            btnEnableRubberBand2.ButtonOn = btnEnableRubberBand.ButtonOn = false;
            btnEnableAF2.ButtonOn = btnEnableAF.ButtonOn = false;

            scanningTemplate.EnableAutoFocusFieldMask = false;
            scanningTemplate.EnableLUTBarInAgenda = false;
            scanningTemplate.EnableHeatMap = false;
            chkShowFocusMap.Checked = false;

            // None of the preset buttons stays shown as on, whatever layout the file contained.
            btnWellPlate1536.ButtonOn =  
            btnWellPlate384.ButtonOn =  
            btnWellPlate96.ButtonOn = 
            btnWellPlate24.ButtonOn = false;

            btnLabTEK8.ButtonOn =
            btnLabTEK4.ButtonOn =
            btnLabTEK2.ButtonOn =
            btnLabTEK1.ButtonOn = false;

            isLoading = false;

            // The combo boxes are matched to the job names held by the template only after this
            // wait.
            scanningTemplate.WaitFor(1000);

            RenvaVel.Common.MatrixHelper.SelectTrackingJobInComboBox(ref comboBoxTrackingJob,
                ref this.scanningTemplate);

            RenvaVel.Common.MatrixHelper.SelectAFJobInComboBox(ref comboBoxAFJob,
                ref this.scanningTemplate);
        }

        /// <summary>
        /// The flipped-text setting follows the button state directly.
        /// </summary>
        private void btnFlipWellText_Select(EvvaTra.Button.Button sender)
        {
            scanningTemplate.EnableControlRedraw = false;

            if (!sender.ButtonOn)
                scanningTemplate.FlipText = false;
            else
                scanningTemplate.FlipText = true;

            scanningTemplate.EnableControlRedraw = true;
            scanningTemplate.Refresh();
        }

        /// <summary>
        /// Changing the scan field shape first turns off the autofocus field mask and its button;
        /// the button reading off selects circles and on selects rectangles.
        /// </summary>
        private void btnDrawStyle_Select(EvvaTra.Button.Button sender)
        {
            scanningTemplate.EnableControlRedraw = false;

            // Disable autofocus mode if it's enabled
            scanningTemplate.EnableAutoFocusFieldMask = false;
            btnEnableAF.ButtonOn = false;

            if (!sender.ButtonOn)
                scanningTemplate.ScanFieldShapeDesign = EvvaTra.ScanningTemplate.ScanFieldShape.eCircle;
            else
                scanningTemplate.ScanFieldShapeDesign = EvvaTra.ScanningTemplate.ScanFieldShape.eRectangle;

            scanningTemplate.EnableControlRedraw = true;
            scanningTemplate.Refresh();
        }

        /// <summary>
        /// Only the autofocus field mask flag follows the button; unlike the other handlers, no
        /// redraw toggle or Refresh is done here.
        /// </summary>
        private void btnEnableAF_Select(EvvaTra.Button.Button sender)
        {
            if (sender.ButtonOn)
                scanningTemplate.EnableAutoFocusFieldMask = true;
            else
                scanningTemplate.EnableAutoFocusFieldMask = false;
        }

        #endregion OnXXAppEventHandler

        #region "FormEventHandler"

        [IsTested]
        [Author("Jane Example", Date = "13.06.2009", Version = 1)]
        private void SetEstimatedRestTimeToMonitor()
        {
            // Decimal control values are cast to int, so any fraction of a second is dropped.
            int countOfLoops = (int)numCountLoops.Value;
            int repeatTimeInSeconds = (int)(numTimeRepeatH.Value * 3600m + numTimeRepeatM.Value * 60m +
                numTimeRepeatS.Value);

            // Example: 10 loops with a repeat time of 0 h 5 m 30 s gives 10 × 330 = 3300 s, shown
            // as "00d 00h 55m 00s".
            int secondsNeededForComplete = countOfLoops * repeatTimeInSeconds;

            System.TimeSpan t = System.TimeSpan.FromSeconds(secondsNeededForComplete);

            int days = t.Days;
            int hours = t.Hours;
            int minutes = t.Minutes;
            int seconds = t.Seconds;

            // The "#00" pattern pads each part to at least two digits, so 100 days or more prints
            // three digits.
            string restTime =
                string.Format(@"{0:#00}d {1:#00}h {2:#00}m {3:#00}s", days, hours, minutes, seconds);

            monitor.ValueEstimatedRunTime = restTime;
        }

        /// <summary>
        /// Sets the free space on the drive to monitor.
        /// </summary>
        /// <param name="theMediaPath">The media path.</param>
        [IsTested]
        [Author("Jane Example", Date = "13.06.2009", Version = 1)]
        private void SetFreeSpaceOnDriveToMonitor(string theMediaPath)
        {
            // Shows the byte count reported by FSDriveSpace for the drive root of the media path,
            // e.g. "D:\data\run" is reduced to "D:\", and colors the monitor field by the warning
            // limit.
            try
            {
                FSDriveSpace driveSpace = new FSDriveSpace();
                RenvaDex renvadex = new RenvaVel.Common.RenvaDex();
                string drive = Path.GetPathRoot(theMediaPath);
                ulong lpFreeBytesAvailable = 0;
                ulong lpTotalNumberOfBytes = 0;
                ulong lpTotalNumberOfFreeBytes = 0;
                driveSpace.GetDriveSpace(drive, ref lpFreeBytesAvailable, ref lpTotalNumberOfBytes,
                    ref lpTotalNumberOfFreeBytes);

                // The byte count is formatted with the "#,###.##" pattern through ByteToMegaByte
                // before " MB" is appended.
                string FreeSpaceOfDrive = renvadex.ByteToMegaByte((long)lpTotalNumberOfBytes, "#,###.##");

                monitor.ValueSpaceOnDisc = string.Format("{0} MB", FreeSpaceOfDrive);
                // The warning limit is compared in whole MiB (bytes / 1048576), the same unit used
                // for the text above. FSDriveSpace fills its second argument with the free bytes.
                long spaceOnDisc = ((long)lpTotalNumberOfBytes) / (1024L * 1024L);

                // Example: 500 MiB against a limit of 1024 turns the field yellow on pink;
                // otherwise it copies the TotalCountOfFields colors so it matches that monitor
                // row.
                if (spaceOnDisc < scanningTemplate.IndividualSystemData.LowMemoryWarnLimit)
                {
                    monitor.SpaceOnDisc.TextValueColor = Color.Yellow;
                    monitor.SpaceOnDisc.BackColor = Color.Pink;
                }
                else
                {
                    monitor.SpaceOnDisc.TextValueColor = monitor.TotalCountOfFields.TextValueColor;
                    monitor.SpaceOnDisc.BackColor = monitor.TotalCountOfFields.BackColor;
                }

                monitor.SpaceOnDisc.Refresh();
            }
            catch (Exception ex)
            {
                // On any exception the error goes to the console and to the template's error log,
                // and the monitor field keeps its previous text and colors.
                Console.WriteLine(ex);
                scanningTemplate.OnLogDetailsEvent(EvvaTra.ScanningTemplate.ELogLevel.eError, "SetFreeSpaceOnDriveToMonitor",
                    ex, new StackTrace(0, true));
            }
        }

        #region IRepeatFormControl Members

        [Author("Jane Example", Date = "04.07.2009", Version = 1)]
        [IsTested]
        public void CheckAdjustedRepeatTimeValue(int actuallyTimeNeedForOneLoop)
        {
        }

        /// <summary>
        /// Converts the total run time fields into seconds and lets TimeSpan split out days, e.g.
        /// 26 h 0 m 5 s = 93605 s is shown as "01d 02h 00m 05s".
        /// </summary>
        [Author("Jane Example", Date = "04.07.2009", Version = 1)]
        [IsTested]
        private void SetTotalRunTimeToMonitor()
        {
            int totalRunTimeInSeconds =
                (int)(
                numTotalRunTimeH.Value * 3600 +
                numTotalRunTimeM.Value * 60 +
                numTotalRunTimeS.Value
                );

            System.TimeSpan t = System.TimeSpan.FromSeconds(totalRunTimeInSeconds);

            int days = t.Days;
            int hours = t.Hours;
            int minutes = t.Minutes;
            int seconds = t.Seconds;

            string restTime =
                string.Format(@"{0:#00}d {1:#00}h {2:#00}m {3:#00}s", days, hours, minutes, seconds);

            monitor.ValueTotalRunTime = restTime;
        }

        /// <summary>
        /// Both text forms are built from local DateTime.Now; the flag only chooses the layout,
        /// "yyyy-MM-ddTHH:mm:ss" when true and "dd.MM.yyyy  |  HH:mm:ss" when false.
        /// </summary>
        [Author("Jane Example", Date = "13.06.2009", Version = 1), IsTested]
        private void SetStartTimeToMonitor(bool asUniversalTime)
        {
            #region New implementation

            // All parts are taken from the single DateTime read, so both strings describe the same
            // instant.
            DateTime dt = DateTime.Now;

            int day = dt.Day;
            int month = dt.Month;
            int year = dt.Year;
            int hour = dt.Hour;
            int minute = dt.Minute;
            int second = dt.Second;
            string curTime = string.Format(@"{0:#0000}-{1:#00}-{2:#00}T{3:#00}:{4:#00}:{5:#00}", year, month, day, hour,
                minute, second);

            string curTimeForScan =
                string.Format(@"{0:#00}.{1:#00}.{2:#0000}  |  {3:#00}:{4:#00}:{5:#00}", day, month, year, hour, minute, second);
            monitor.ValueStartTimeOfScan = asUniversalTime ? curTime : curTimeForScan;

            #endregion New implementation
        }

        /// <summary>
        /// Changes the focus map and start buttons only while no scan runs; during a scan their
        /// state is left to the scan-state handling.
        /// </summary>
        [Author("Jane Example", Date = "13.06.2009", Version = 1), IsTested]
        private void CurrentAssignedJobs(int count)
        {
            if (curScanState != Enumerations.EScanState.eNone)
                return;

            // With no assigned jobs both buttons are disabled; any positive count enables them.
            if (count == 0)
            {
                btnCreateFocusMap.Enabled = false;
                btnStart.Enabled = false;
                return;
            }

            btnCreateFocusMap.Enabled = true;
            btnStart.Enabled = true;
        }

        #endregion IRepeatFormControl Members

        #region IDefineTotalRunTimeFormControl Members

        /// <summary>
        /// Compute the count of loops and set values to monitor - used when you change the total run time.
        /// </summary>
        [Author("Jane Example", Date = "04.07.2009", Version = 1), IsTested]
        private void SetCountOfLoops()
        {
            // The total run time is kept as decimal so the loop count below is a decimal division.
            decimal totalRunTimeInSeconds =
                (numTotalRunTimeH.Value * 3600 +
                numTotalRunTimeM.Value * 60 +
                numTotalRunTimeS.Value);

            // This first reading of the repeat time is overwritten after the minimum is applied.
            decimal repeatTimeInSeconds = (int)(
                numTimeRepeatH.Value * 3600 +
                numTimeRepeatM.Value * 60 +
                numTimeRepeatS.Value);

            // We have to check the entered repeat time, because it must not smaller then the actually
            // needed time for one loop including auto focus.
            RenvaVel.Common.MatrixHelper.SetMinimalRepeatTime(ref this.numTimeRepeatH, ref this.numTimeRepeatM,
                ref this.numTimeRepeatS, 15);

            // The repeat time is read again because SetMinimalRepeatTime receives the three
            // controls by ref and may raise their values.
            repeatTimeInSeconds = (int)
                (
                numTimeRepeatH.Value * 3600 +
                numTimeRepeatM.Value * 60 +
                numTimeRepeatS.Value
                );

            // Math.Round on decimal rounds halves to even: 3600 s / 420 s = 8.57 gives 9 loops,
            // while 3150 s / 420 s = 7.5 gives 8.
            decimal countOfLoops = System.Math.Round(totalRunTimeInSeconds / repeatTimeInSeconds);

            // The Maximum is raised to countOfLoops + 1 before the value is assigned, so the new
            // count lies within the control's range.
            if (countOfLoops > numCountLoops.Maximum)
            {
                numCountLoops.Maximum = countOfLoops + 1;
            }

            // A result below 1 (total time under half a repeat) leaves the loop count unchanged
            // and instead rewrites the total run time from the current count.
            if (countOfLoops < 1)
            {
                SetTotalRunTime();
                return;
            }
            else
                numCountLoops.Value = countOfLoops;
        }

        // The total run time consists of the total repeat time and also the estimated needed time for
        // autofocus. But the autofocus isn't centered in this calculation.


        /// <summary>
        /// Compute and set the total run time values to monitor - used when you change the count of loops.
        /// </summary>
        [Author("Jane Example", Date = "04.07.2009", Version = 1), IsTested]
        private void SetTotalRunTime()
        {
            // Recomputes the total run time fields from loops × repeat time, e.g. 30 loops × 3600
            // s = 108000 s = 1 d 6 h, shown as 30 h 0 m 0 s.
            int countOfLoops = (int)numCountLoops.Value;
            int repeatTimeInSeconds = (int)(numTimeRepeatH.Value * 3600m + numTimeRepeatM.Value * 60m +
                numTimeRepeatS.Value);

            int secondsNeededForComplete = countOfLoops * repeatTimeInSeconds;

            System.TimeSpan t = System.TimeSpan.FromSeconds(secondsNeededForComplete);

            int _days = t.Days;
            int _hours = t.Hours;
            int _minutes = t.Minutes;
            int _seconds = t.Seconds;

            // Days are folded into hours because the total run time has no day field.
            int daysAndHoursInHours = (_days * 24) + _hours;

            // The hour control's Maximum is raised to the needed hours plus 12 when it is too
            // small, before the value is assigned.
            if (numTotalRunTimeH.Maximum < (decimal)daysAndHoursInHours)
            {
                numTotalRunTimeH.Maximum = daysAndHoursInHours + 12;
            }
            numTotalRunTimeH.Value = (decimal)daysAndHoursInHours;
            numTotalRunTimeM.Value = (decimal)_minutes;
            numTotalRunTimeS.Value = (decimal)_seconds;
        }

        #endregion IDefineTotalRunTimeFormControl Members

        #region for internal use only

        /// <summary>
        /// Recomputes the scan field positions inside the well holding the blinker field, from the
        /// start point in numStartPtX2/numStartPtY2 and the template's stage distances.
        /// </summary>
        [IsTested, Author("Jane Example", Date = "11.07.2009", Version = 1)]
        public void ComputeNewScanMatrixFieldPositionsInWell()
        {
            int x = scanningTemplate.BlinkerField.WellX;
            int y = scanningTemplate.BlinkerField.WellY;
            double dx = scanningTemplate.ScanFieldStageDistanceX;
            double dy = scanningTemplate.ScanFieldStageDistanceY;
            double startPositionX = (double)numStartPtX2.Value;
            double startPositionY = (double)numStartPtY2.Value;
            // One is subtracted from the blinker's WellX and WellY before they are passed as the
            // well position.
            scanningTemplate.MatrixComputeScanMatrixFieldPositionsInWell(startPositionX, startPositionY, dx, dy,
                x - 1, y - 1);
        }

        #endregion for internal use only

        #endregion FormEventHandler

        #region MatrixScreenInterface Members

        /// <summary>
        /// Stores the new state in curScanState, which CurrentAssignedJobs checks, and adjusts the
        /// template, monitor and buttons; a value matched by none of the four checks only updates
        /// curScanState.
        /// </summary>
        public void OnScanStateChanged(RenvaVel.Common.Enumerations.EScanState scanstate)
        {
            curScanState = scanstate;

            // No scan
            if (scanstate == RenvaVel.Common.Enumerations.EScanState.eNone)
            {
                // Back in the ready state, controls are re-enabled, rubber-band selection replaces
                // the blinker, and autofocus is switched off together with its buttons.
                scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.eControlReady;
                monitor.MonitorUpdateEnabled = true;
                EnableControlsIfScanSeries(true);
                scanningTemplate.EnableRubberBand = true;
                scanningTemplate.BlinkerEnabled = false;
                btnEnableRubberBand2.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;
                chkEnableTracking.Enabled = true;
                btnEnableAF.ButtonOn = false;
                btnEnableAF2.ButtonOn = false;
                scanningTemplate.EnableAutoFocusFieldMask = false;

                // The heat map and LUT bar are only switched on here when the focus map box is
                // checked; they are not switched off when it is unchecked.
                if (chkShowFocusMap.Checked)
                {
                    scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
                    scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
                }

                // A pending auto-start after autofocus restarts the scan through OnStartStopPause
                // with btnStart, after a wait, unless the user pressed stop; the flag is cleared
                // first so the restart happens once.
                if (autoStartAfterAFFlagSet && !userSetSTOPCommand)
                {
                    autoStartAfterAFFlagSet = false;
               
                    scanningTemplate.WaitFor(2000);
                    OnStartStopPause(btnStart, null);
                }

                // The stop flag is cleared on every return to the ready state, so a stop
                // suppresses only the next auto-start.
                userSetSTOPCommand = false;
            }
            // Continuous scan
            if (scanstate == RenvaVel.Common.Enumerations.EScanState.eScanContinuous)
            {
                // Live scanning keeps monitor updates running, shows both live buttons as on and
                // locks the tracking checkbox.
                scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.eScanlive;
                monitor.MonitorUpdateEnabled = true;
                EnableControlsIfScanLife(false);
                btnLive2.ButtonOn = true;
                btnLive.ButtonOn = true;
                chkEnableTracking.Enabled = false;
            }

            // Series scan
            if (scanstate == RenvaVel.Common.Enumerations.EScanState.eScanSeries)
            {
                // Series scanning stops monitor updates, disables the series-related controls and
                // locks the tracking checkbox.
                scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.eScanSeries;
                monitor.MonitorUpdateEnabled = false;
                EnableControlsIfScanSeries(false);
                chkEnableTracking.Enabled = false;
            }

            // Single scan
            if (scanstate == RenvaVel.Common.Enumerations.EScanState.eScanSingle)
            {
                // Single scanning is handled like a series scan, apart from the status passed to
                // the template.
                scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.eScanSingle;
                monitor.MonitorUpdateEnabled = false;
                EnableControlsIfScanSeries(false);
                chkEnableTracking.Enabled = false;
            }
        }

        /// <summary>
        /// Read-only text shown in the designer's property grid, combining the RenvaVel version
        /// number and its assembly description.
        /// </summary>
        [Browsable(true)]
        [Description("Is showing the version of the current control")]
        [Category("(A Application Version)")]
        [Author("Jane Example", Date = "10.03.2009", Version = 1), IsTested]
        public string VersionRenvaVel
        {
            get
            {
                return string.Format("RenvaVel Version: {0} -- {1}",
                    RenvaVel.Common.ControlVersion.VersionAsNumber(),
                    RenvaVel.Common.ControlVersion.AssemblyDescription());
            }
        }

        /// <summary>
        /// Same read-only text for the EvvaTra library, built from its version number and assembly
        /// description.
        /// </summary>
        [Browsable(true)]
        [Description("Is showing the version of the current control")]
        [Category("(A Application Version)")]
        [Author("Jane Example", Date = "10.03.2009", Version = 1), IsTested]
        public string VersionEvvaTra
        {
            get
            {
                return string.Format("EvvaTra Version: {0} -- {1}",
                    EvvaTra.Common.ControlVersion.VersionAsNumber(),
                    EvvaTra.Common.ControlVersion.AssemblyDescription());
            }
        }

        #endregion MatrixScreenInterface Members
    }
}
