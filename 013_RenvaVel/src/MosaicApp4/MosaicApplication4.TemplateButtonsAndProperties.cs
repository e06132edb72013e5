/*
 * Extends the mosaic user control with handlers for its template buttons and with properties shown
 * in the designer. Two preset loaders reshape the embedded scanningTemplate into a one- or
 * two-chamber slide layout. They set drawing options while redraw is suspended, then push
 * calibration geometry to all wells while isLoading is true. The section-list handlers move mosaic
 * section rectangles between an XML file and the on-screen list through the template's serializer,
 * and the template save and load handlers wrap their file dialogs in IgnoreMouseEvents.
 * OnScanStateChanged stores the state in curScanState, which CurrentAssignedJobs reads, and sets
 * template status, monitor updates and buttons for that state; the remaining helpers write disk
 * space, run time and start time into the monitor.
 */
namespace RenvaVel.MosaicApp4{ public 
partial class MosaicApplication4:System.Windows.Forms.UserControl{private 
void btnLabTEK2_Load(){scanningTemplate.EnableControlRedraw=false;
// Well size is in the template's own units: two wells of height 225 fill the same 450 that the
// one-chamber preset gives its single well, and both presets use width 200.
scanningTemplate.FixHeigthOfWell=225;scanningTemplate.FixWidthOfWell=200;
// One column and two rows give the two chambers of this slide.
scanningTemplate.CountOfWellsX=1;scanningTemplate.CountOfWellsY=2;
scanningTemplate.ScanFieldEffectDesign=EvvaTra.ScanningTemplate.
ScanFieldGradient.eGradientLinear;scanningTemplate.WellsDistanceX=2;
// Spacing and font match the one-chamber preset. Only well count and size, text drawing, text flip
// and the description differ between the two loaders.
scanningTemplate.WellsDistanceY=2;scanningTemplate.TextFont=new System.Drawing
.Font("Arial",12f,System.Drawing.FontStyle.Bold);scanningTemplate.DrawText=true;
scanningTemplate.FlipText=true;scanningTemplate.EnableDescription=true;
scanningTemplate.Description="LabTEK Slide 2 Chamber";
// Redraw is switched back on before the calibration calls, and isLoading is true only around those
// calls and is cleared at the end. Each call applies one value to all wells, with 0 as the first
// argument. For two chambers the end Y and height are 1250 µm, half the 2500 µm of the single
// chamber, while the width stays 1000 µm.
scanningTemplate.EnableControlRedraw=true;isLoading=true;scanningTemplate.
MosaicCalibrationImageStartXToAllWells(0,0.0*MicronsToMeter);scanningTemplate.
MosaicCalibrationImageStartYToAllWells(0,0.0*MicronsToMeter);scanningTemplate.
MosaicCalibrationImageEndXToAllWells(0,1000.0*MicronsToMeter);scanningTemplate.
MosaicCalibrationImageEndYToAllWells(0,1250.0*MicronsToMeter);scanningTemplate
.MosaicCalibrationImageWidthToAllWells(0,1000.0*MicronsToMeter);scanningTemplate
.MosaicCalibrationImageHeightToAllWells(0,1250.0*MicronsToMeter);scanningTemplate
.MosaicCalibrationTileImageOverlapXToAllWells(0,10.0*MicronsToMeter);
// Tiles overlap by 10 µm in X and Y and single images are 100 × 100 µm, the same in both presets;
// rotation is reset to 0.
scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0,10.0*MicronsToMeter
);scanningTemplate.MosaicCalibrationSingleImageHeightToAllWells(0,100.0*MicronsToMeter
);scanningTemplate.MosaicCalibrationSingleImageWidthToAllWells(0,100.0*MicronsToMeter
);scanningTemplate.MosaicCalibrationRotationValueToAllWells(0,0.0);isLoading=false;
}private void btnLabTEK1_Load(){scanningTemplate.EnableControlRedraw=false;
// Single chamber: one well of height 450, twice the per-well height of the two-chamber preset.
scanningTemplate.FixHeigthOfWell=450;
scanningTemplate.FixWidthOfWell=200;scanningTemplate.CountOfWellsX=1;
scanningTemplate.CountOfWellsY=1;scanningTemplate.ScanFieldEffectDesign=
EvvaTra.ScanningTemplate.ScanFieldGradient.eGradientLinear;
scanningTemplate.WellsDistanceX=2;scanningTemplate.WellsDistanceY=2;
scanningTemplate.TextFont=new System.Drawing.Font("Arial",12f,System.Drawing
.FontStyle.Bold);scanningTemplate.DrawText=false;scanningTemplate.FlipText=false;
scanningTemplate.EnableDescription=true;scanningTemplate.Description=
"LabTEK Slide 1 Chamber";scanningTemplate.EnableControlRedraw=true;
// Calibration here spans 1000 × 2500 µm from the 0,0 start, using the same isLoading bracket and
// call order as the two-chamber preset.
isLoading=true;scanningTemplate.MosaicCalibrationImageStartXToAllWells(0,0.0*
MicronsToMeter);scanningTemplate.MosaicCalibrationImageStartYToAllWells(0,
0.0*MicronsToMeter);scanningTemplate.MosaicCalibrationImageEndXToAllWells(0,
1000.0*MicronsToMeter);scanningTemplate.MosaicCalibrationImageEndYToAllWells(0,
2500.0*MicronsToMeter);scanningTemplate.MosaicCalibrationImageWidthToAllWells(0,1000.0*
MicronsToMeter);scanningTemplate.MosaicCalibrationImageHeightToAllWells(0,2500.0*
MicronsToMeter);scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0,10.0*
MicronsToMeter);scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0,
10.0*MicronsToMeter);scanningTemplate.MosaicCalibrationSingleImageHeightToAllWells(0,
100.0*MicronsToMeter);scanningTemplate.MosaicCalibrationSingleImageWidthToAllWells(0,
100.0*MicronsToMeter);scanningTemplate.MosaicCalibrationRotationValueToAllWells(0,
0.0);isLoading=false;}private void btnEnableRubberBand_Select(EvvaTra.
Button.Button sender){scanningTemplate.EnableControlRedraw=false;if(!sender.
ButtonOn){scanningTemplate.BlinkerEnabled=false;scanningTemplate.
EnableRubberBand=true;}else{scanningTemplate.EnableRubberBand=false;
// Rubber band and blinker switch as a pair, so exactly one of them ends up on. Button off enables
// rubber-band selection and stops the blinker; button on does the reverse. Redraw is suspended
// during the change, and a single Refresh repaints once both flags are set.
scanningTemplate.BlinkerEnabled=true;}scanningTemplate.EnableControlRedraw
=true;scanningTemplate.Refresh();}private void btnLoadSectionList_Select(EvvaTra
.Button.Button sender){scanningTemplate.LoadFolderLocationFiles();
// The folder location files are loaded first so that the settings read next hold the configured
// MosaicSectionPath, which becomes the dialog's start folder.
EvvaTra.ScanningTemplate.FSXMLSerializer.FolderLocations tmpSettings=
new EvvaTra.ScanningTemplate.FSXMLSerializer.FolderLocations();
tmpSettings.LoadFromXMLFile(scanningTemplate.MetaTagMatrixScreener);System.
Windows.Forms.OpenFileDialog _OpenFileDialog=new System.Windows.Forms.OpenFileDialog
();_OpenFileDialog.DefaultExt=("xml");_OpenFileDialog.Filter=(
"Mosaic Section file (*.xml)|*.xml|All files (*.*)|*.*");
// RestoreDirectory puts the process working directory back after the dialog closes, so relative
// paths used later are not moved to the chosen folder.
_OpenFileDialog.AddExtension=true;_OpenFileDialog.RestoreDirectory=true;
_OpenFileDialog.Title=(
"Please select the Mosaic Sections XML file you like to work with!");
// The dialog opens in the section folder from the settings read just above.
_OpenFileDialog.InitialDirectory=tmpSettings.MosaicSectionPath;
System.Windows.Forms.OpenFileDialog _OpenFileDialogLocal=_OpenFileDialog;
// fileName stays empty when the dialog is cancelled, and the empty check then skips loading and
// leaves the current list as it was.
string fileName=string.Empty;if(_OpenFileDialogLocal.ShowDialog()==
System.Windows.Forms.DialogResult.OK){fileName=_OpenFileDialogLocal.
FileName;}_OpenFileDialogLocal.Dispose();if(fileName!=string.Empty)
{EvvaTra.GUILibrary.ScanningTemplate.ValneNix.MosaicSectionList
mosaicSectionList=scanningTemplate.LoadMosaicSectionsFromXMLFile(fileName
);DeleteMosaicSectionDataList();for(int idx=0;idx<mosaicSectionList.Items
.Length;idx++){EvvaTra.GUILibrary.ScanningTemplate.ValneNix.MosaicSection
mosaicSection=mosaicSectionList.Items[idx];double mosaicImageStartX=mosaicSection.
MosaicImageStartX;double mosaicImageStartY=mosaicSection.MosaicImageStartY;
// The list is cleared before this loop, so a load replaces the sections rather than adding to
// them. Only the four corner coordinates of each section are copied, in file order; an empty Items
// array leaves the list empty.
double mosaicImageEndX=mosaicSection.MosaicImageEndX;double mosaicImageEndY=
mosaicSection.MosaicImageEndY;AddMosaicSectionDataToList(mosaicImageStartX,
mosaicImageStartY,mosaicImageEndX,mosaicImageEndY);}}}private void btnSaveSectionList_Select
(EvvaTra.Button.Button sender){scanningTemplate.LoadFolderLocationFiles();
// Folder settings are loaded the same way as for loading, so both dialogs start in the same
// section folder.
EvvaTra.ScanningTemplate.FSXMLSerializer.FolderLocations tmpSettings=
new EvvaTra.ScanningTemplate.FSXMLSerializer.FolderLocations();
tmpSettings.LoadFromXMLFile(scanningTemplate.MetaTagMatrixScreener);System.
Windows.Forms.SaveFileDialog _SaveFileDialog=new System.Windows.Forms.SaveFileDialog
();_SaveFileDialog.DefaultExt=("xml");_SaveFileDialog.Filter=(
"Mosaic Section file (*.xml)|*.xml|All files (*.*)|*.*");
_SaveFileDialog.AddExtension=true;_SaveFileDialog.RestoreDirectory=true;
// The file name is taken only when the user presses OK; cancelling leaves it empty.
_SaveFileDialog.Title=("Where do you want to save the Mosaic Sections?")
;_SaveFileDialog.InitialDirectory=tmpSettings.MosaicSectionPath;System.
Windows.Forms.SaveFileDialog saveFileDialogLocal=_SaveFileDialog;string
fileName=string.Empty;if(saveFileDialogLocal.ShowDialog()==System.Windows
.Forms.DialogResult.OK){fileName=saveFileDialogLocal.FileName;}
// After an OK, the mosaic-sections meta tag is added to the name unless the name already contains
// it anywhere. Saving over a file that already carries the tag therefore keeps a single tag.
saveFileDialogLocal.Dispose();if(fileName!=string.Empty&&!fileName.Contains(scanningTemplate.
MetaTagMosaicSections)){fileName=scanningTemplate.AddMetaTag(fileName,
scanningTemplate.MetaTagMosaicSections);}EvvaTra.GUILibrary.ScanningTemplate
.ValneNix.MosaicSectionList mosaicSectionList=new EvvaTra.GUILibrary.
ScanningTemplate.ValneNix.MosaicSectionList();for(int idx=0;idx<listOfMosaicSections
.Items.Count;idx++){EvvaTra.ScanningTemplate.ScanWell scanWell=(EvvaTra.
ScanningTemplate.ScanWell)listOfMosaicSections.Items[idx].Tag;EvvaTra.
GUILibrary.ScanningTemplate.ValneNix.MosaicSection mosaicSection=new EvvaTra
.GUILibrary.ScanningTemplate.ValneNix.MosaicSection();mosaicSection.
MosaicImageStartX=scanWell.MosaicImageStartX;mosaicSection.MosaicImageStartY=
scanWell.MosaicImageStartY;mosaicSection.MosaicImageEndX=scanWell.MosaicImageEndX;
// Each list item's Tag must hold a ScanWell, or the cast throws. The section list is built even
// after a cancelled dialog, but nothing is written unless a file name was chosen.
mosaicSection.MosaicImageEndY=scanWell.MosaicImageEndY;
mosaicSectionList.AddItem(mosaicSection);}if(fileName!=string.Empty)
{scanningTemplate.SaveMosaicSectionsToXMLFile(fileName,mosaicSectionList
);}}private void btnSaveScreenShot_Select(EvvaTra.Button.Button sender)
{System.Windows.Forms.SaveFileDialog _SaveFileDialogPNG=new System.Windows.Forms.SaveFileDialog
();_SaveFileDialogPNG.DefaultExt=("txt");_SaveFileDialogPNG.Filter=(
"Image Type PNG (*.png)|*.png|All files (*.*)|*.*");_SaveFileDialogPNG.
AddExtension=true;_SaveFileDialogPNG.RestoreDirectory=true;_SaveFileDialogPNG.
Title=("Where do you want to save the image file?");_SaveFileDialogPNG.
InitialDirectory=("C:/");System.Windows.Forms.SaveFileDialog saveFileDialog=_SaveFileDialogPNG;
// SaveAsImage writes a PNG only when the user confirms the dialog; the dialog is disposed in both
// cases.
if(saveFileDialog.ShowDialog()==System.Windows.Forms.DialogResult.OK)
{scanningTemplate.SaveAsImage(saveFileDialog.FileName,System.Drawing.Imaging
.ImageFormat.Png);}saveFileDialog.Dispose();}private void btnPrintTemplate_Select(
EvvaTra.Button.Button sender){scanningTemplate.Print();}private void btnSaveTemplate_Select
(EvvaTra.Button.Button sender){try{if(comboBoxAFJob.SelectedItem!=null&&comboBoxAFJob.SelectedItem.ToString()!=string.
Empty){scanningTemplate.AutofocusJobID=(int)scanningTemplate.GetJobID(comboBoxAFJob.
SelectedItem.ToString());scanningTemplate.SelectedAutofocusJobName=comboBoxAFJob.
SelectedItem.ToString();}}catch(System.Exception){}scanningTemplate.IgnoreMouseEvents=true;
// If a non-empty autofocus job is selected, its ID from GetJobID and its name are stored on the
// template before saving. Any exception from that lookup or cast is caught and dropped, which
// leaves the previous job ID and name in place. Mouse events on the template are ignored while the
// save dialog is open.
scanningTemplate.SaveToXMLFileDialog();scanningTemplate.IgnoreMouseEvents
=false;}private void btnLoadTemplate_Select(EvvaTra.Button.Button sender)
{System.Windows.Forms.DialogResult result=ShowMessageBox(RenvaVel.Common.Enumerations
.EMsgBoxDesigns.eIsMsgBoxForLoadAScanningTemplate,true);if(result==
System.Windows.Forms.DialogResult.Yes||result==System.Windows.Forms.DialogResult
.OK){scanningTemplate.IgnoreMouseEvents=true;isLoading=true;scanningTemplate.
LoadFromXMLFileDialog();InitControl();btnEnableRubberBand2.ButtonOn=
btnEnableRubberBand3.ButtonOn=btnEnableRubberBand.ButtonOn=false;btnEnableAF2.ButtonOn
=btnEnableAF.ButtonOn=false;scanningTemplate.EnableAutoFocusFieldMask=
false;scanningTemplate.EnableLUTBarInAgenda=false;scanningTemplate.EnableHeatMap
=false;chkShowFocusMap.Checked=false;btnWellPlate1536.ButtonOn=btnWellPlate384.
ButtonOn=btnWellPlate96.ButtonOn=btnWellPlate24.ButtonOn=false;btnLabTEK8.
ButtonOn=btnLabTEK4.ButtonOn=btnLabTEK2.ButtonOn=btnLabTEK1.ButtonOn=false;
// This runs only when the message box returns Yes or OK. By this point the template and control
// have been reloaded, every rubber-band, autofocus, well-plate and LabTEK button is off, and the
// autofocus mask, LUT bar and heat map are disabled. isLoading is cleared only after these resets,
// and WaitFor(1000) runs before the combo box is matched to the loaded template's job.
scanningTemplate.IgnoreMouseEvents=false;isLoading=false;scanningTemplate.WaitFor(1000);
// Both arguments are passed by ref, so the helper can replace the combo box or the template
// reference held in these fields.
RenvaVel.Common.MatrixHelper.SelectAFJobInComboBox(ref comboBoxAFJob,
ref scanningTemplate);}}private void btnFlipWellText_Select(EvvaTra.Button
.Button sender){scanningTemplate.EnableControlRedraw=false;if(!sender.ButtonOn)
{scanningTemplate.FlipText=false;}else{scanningTemplate.FlipText=true;}scanningTemplate.
EnableControlRedraw=true;scanningTemplate.Refresh();}private void btnDrawStyle_Select
(EvvaTra.Button.Button sender){scanningTemplate.EnableControlRedraw=
false;scanningTemplate.EnableAutoFocusFieldMask=false;btnEnableAF.ButtonOn
=false;if(!sender.ButtonOn){scanningTemplate.ScanFieldShapeDesign=EvvaTra
.ScanningTemplate.ScanFieldShape.eRectangle;}else{scanningTemplate.ScanFieldShapeDesign
=EvvaTra.ScanningTemplate.ScanFieldShape.eEllipse;}scanningTemplate.
EnableControlRedraw=true;scanningTemplate.Refresh();}private void btnEnableAF_Select
(EvvaTra.Button.Button sender){if(!(!sender.ButtonOn)){scanningTemplate.
EnableAutoFocusFieldMask=true;}else{scanningTemplate.EnableAutoFocusFieldMask
=false;}}[RenvaVel.Common.Author("John Doe",Version=1,Date=
"13.06.2009")][RenvaVel.Common.IsTested]private void SetFreeSpaceOnDriveToMonitor
(string theMediaPath){try{RenvaVel.Common.FSDriveSpace tmpDriveSpace=
new RenvaVel.Common.FSDriveSpace();RenvaVel.Common.RenvaDex tmpRenvaDex=
new RenvaVel.Common.RenvaDex();string DriveName=System.IO.Path.GetPathRoot
(theMediaPath);ulong ulTotal=0;ulong ulFree=0;ulong ulUser=0;tmpDriveSpace
.GetDriveSpace(DriveName,ref ulTotal,ref ulFree,ref ulUser);string ssFree=
tmpRenvaDex.ByteToMegaByte((long)ulFree,"#,###.##");monitor.ValueSpaceOnDisc
=string.Format("{0} MB",ssFree);long tmp=(long)(ulFree/1048576);long LowMemoryLimit
=scanningTemplate.IndividualSystemData.LowMemoryWarnLimit;if(tmp<LowMemoryLimit
){monitor.SpaceOnDisc.TextValueColor=System.Drawing.Color.Yellow;monitor.
SpaceOnDisc.BackColor=System.Drawing.Color.Pink;}else{monitor.SpaceOnDisc.TextValueColor
=monitor.TotalCountOfFields.TextValueColor;monitor.SpaceOnDisc.BackColor=monitor
.TotalCountOfFields.BackColor;}monitor.SpaceOnDisc.Refresh();}catch(System.
Exception ex){System.Console.WriteLine(ex);scanningTemplate.OnLogDetailsEvent
(EvvaTra.ScanningTemplate.ELogLevel.eError,"SetFreeSpaceOnDriveToMonitor"
,ex,new System.Diagnostics.StackTrace(0,true));}}[RenvaVel.Common.
IsTested][RenvaVel.Common.Author("John Doe",Version=1,Date=
"13.06.2009")]private void SetEstimatedRunTimeToMonitor(){int LoopCounts=
(int)numCountLoops.Value;int Delay=(int)(numTimeRepeatH.Value*3600+
numTimeRepeatM.Value*60+numTimeRepeatS.Value);int Rounds=LoopCounts*
Delay;System.TimeSpan t=System.TimeSpan.FromSeconds(Rounds);int days=t.Days;
// Run time is loop count times the repeat interval in seconds, computed in int. For example, 3
// loops with a repeat of 1 h 30 m 0 s give 3 × 5400 = 16200 s, which shows as "00d 04h 30m 00s". A
// day count above 99 prints with more digits.
int hours=t.Hours;int minutes=t.Minutes;int seconds=t.Seconds;monitor.ValueEstimatedRunTime
=string.Format("{0:#00}d {1:#00}h {2:#00}m {3:#00}s",days,hours,minutes,
seconds);}[RenvaVel.Common.Author("John Doe",Version=1,Date=
"13.06.2009")][RenvaVel.Common.IsTested]private void SetStartTimeToMonitor
(bool asUniversalTime){System.DateTime _date=System.DateTime.Now;int day=_date.Day;
// Both strings come from local DateTime.Now; the flag only picks the layout. One is year-month-day
// with a T before the time, the other is day.month.year followed by a pipe and the time.
int month=_date.Month;int year=_date.Year;int hour=_date.Hour;int minute=_date
.Minute;int second=_date.Second;string uniTime=string.Format(
"{0:#0000}-{1:#00}-{2:#00}T{3:#00}:{4:#00}:{5:#00}",year,month,day,hour,minute
,second);string time=string.Format("{0:#00}.{1:#00}.{2:#0000}  |  {3:#00}:{4:#00}:{5:#00}"
,day,month,year,hour,minute,second);monitor.ValueStartTimeOfScan=asUniversalTime
?uniTime:time;}[RenvaVel.Common.IsTested]
[RenvaVel.Common.Author("John Doe",Version=1,Date=
"30.07.2009")]private void CurrentAssignedJobs(int count){if(curScanState!=
RenvaVel.Common.Enumerations.EScanState.eIdle)return;if(count==0){btnCreateFocusMap
.Enabled=false;btnStart.Enabled=false;}else{btnCreateFocusMap.Enabled=true;
// CurrentAssignedJobs changes buttons only while idle, so start and focus-map buttons keep the
// state a running scan gave them; zero jobs disables both. OnScanStateChanged stores curScanState
// first, so later calls to CurrentAssignedJobs see the new state. Of its four branches only one
// can match a given state, and any other state only updates curScanState.
btnStart.Enabled=true;}}public void OnScanStateChanged(RenvaVel.Common.
Enumerations.EScanState scanstate){curScanState=scanstate;if(scanstate==
RenvaVel.Common.Enumerations.EScanState.eIdle){scanningTemplate.ScanStatus
=EvvaTra.ScanningTemplate.ESCANSTATE.eIdle;monitor.MonitorUpdateEnabled
=true;EnableControlsIfScanSeries(true);scanningTemplate.EnableRubberBand=
true;scanningTemplate.BlinkerEnabled=false;btnEnableRubberBand3.ButtonOn=
false;btnEnableRubberBand2.ButtonOn=false;btnEnableRubberBand.ButtonOn=false;
// Back at idle, the autofocus buttons and mask are cleared, and the heat map and LUT bar return
// only if the focus map box is checked. If an autostart after autofocus is pending and the user
// did not press stop, the flag is cleared before waiting 2000 and calling OnStartStopPause, so the
// next idle does not start again. The stop flag is reset at every idle.
btnEnableAF.ButtonOn=false;btnEnableAF2.ButtonOn=false;scanningTemplate.
EnableAutoFocusFieldMask=false;if(chkShowFocusMap.Checked){scanningTemplate
.EnableHeatMap=chkShowFocusMap.Checked;scanningTemplate.EnableLUTBarInAgenda
=chkShowFocusMap.Checked;}if(autoStartAfterAFFlagSet&&!userSetSTOPCommand)
{autoStartAfterAFFlagSet=false;scanningTemplate.WaitFor(2000);OnStartStopPause
(btnStart,null);}userSetSTOPCommand=false;}if(scanstate==RenvaVel.Common.
Enumerations.EScanState.eScanContinuous){scanningTemplate.ScanStatus=EvvaTra
.ScanningTemplate.ESCANSTATE.eLive;monitor.MonitorUpdateEnabled=true;EnableControlsIfScanLife
(false);btnLive3.ButtonOn=true;btnLive2.ButtonOn=true;btnLive.ButtonOn=true;
// Live scanning turns on all three live buttons, disables rubber-band selection and starts the
// blinker, the same pairing the rubber-band button uses.
scanningTemplate.EnableRubberBand=false;scanningTemplate.BlinkerEnabled=
true;}if(scanstate==RenvaVel.Common.Enumerations.EScanState.eScanSeries)
{scanningTemplate.ScanStatus=EvvaTra.ScanningTemplate.ESCANSTATE.eScanProgressRunning
;monitor.MonitorUpdateEnabled=false;EnableControlsIfScanSeries(false);}
// Single and series scans both stop monitor updates and disable the controls; they differ only in
// the template status they set.
if(scanstate==RenvaVel.Common.Enumerations.EScanState.eScanSingle)
{scanningTemplate.ScanStatus=EvvaTra.ScanningTemplate.ESCANSTATE.eScanProgressSingle
;monitor.MonitorUpdateEnabled=false;EnableControlsIfScanSeries(false);}}
/// <summary>
/// Both version properties are read-only and build their text on every get from the version helpers
/// of the two libraries. SetParent reads and writes the control's own Parent, so assigning it moves
/// this control into the new container.
/// </summary>
[RenvaVel.Common.Author("John Doe",Version=1,Date="10.03.2009")]
[RenvaVel.Common.IsTested][System.ComponentModel.Category(
"(A Application Version)")][System.ComponentModel.Description(
"Is showing the version of the current control")][System.ComponentModel.Browsable
(true)]public string VersionRenvaVel{get{return string.Format(
"RenvaVel Version: {0} -- {1}",RenvaVel.Common.ControlVersion
.VersionAsNumber(),RenvaVel.Common.ControlVersion.AssemblyDescription
());}}[RenvaVel.Common.Author("John Doe",Version=1,Date=
"10.03.2009")][System.ComponentModel.Browsable(true)][System.ComponentModel
.Category("(A Application Version)")][RenvaVel.Common.IsTested][System.ComponentModel
.Description("Is showing the version of the current control")]public string
VersionEvvaTra{get{return 
string.Format("EvvaTra Version: {0} -- {1}",EvvaTra.Common
.ControlVersion.VersionAsNumber(),EvvaTra.Common.ControlVersion
.AssemblyDescription());}}[RenvaVel.Common.Author("John Doe",
Version=1,Date="10.03.2009")][RenvaVel.Common.IsTested][System.ComponentModel
.Description("The container of this control")][System.ComponentModel.Browsable
(true)][System.ComponentModel.Category("(Application Parent)")]public System.
Windows.Forms.Control SetParent{get{return this.Parent;}set{this.Parent=value;
}}[System.ComponentModel.Category("(C Can Do's)")][RenvaVel.Common.IsTested]
[System.ComponentModel.Description(
"Will enable and will make it visible the autofocus properties within the Application Module"
)][System.ComponentModel.Browsable(true)][RenvaVel.Common.Author("John Doe",
Version=1,Date="24.08.2009")]public bool CanDoDriftCompensation{get{return
canDoDriftCompensation;}set{canDoDriftCompensation=value;}}[System.ComponentModel
.Browsable(true)][System.ComponentModel.Description(
"Will enable and will make it visible the autofocus properties within the Application Module"
)][RenvaVel.Common.Author("John Doe",Version=1,Date="24.08.2009")]
[RenvaVel.Common.IsTested][System.ComponentModel.Category(
"(C Can Do's)")]public bool CanDoAutofocus{get{return canDoAutofocus;}set{canDoAutofocus
=value;}}[System.ComponentModel.Browsable(true)][System.ComponentModel.Description
("Will enable and will make it visible the flip image properties within the Application Module"
)][RenvaVel.Common.Author("John Doe",Version=1,Date=
"06.09.2009")][RenvaVel.Common.IsTested][System.ComponentModel.Category
("(C Can Do's)")]public bool CanDoFlipImage{get{return canDoFlipImage;}set{
// The CanDo flags only store and return their backing fields; setting one does not change any
// control by itself.
canDoFlipImage=value;}}[System.ComponentModel.Category("(C Can Do's)")]
[System.ComponentModel.Description(
"Will enable and will make it visible the autofocus properties within the Application Module"
)][System.ComponentModel.Browsable(true)][RenvaVel.Common.IsTested][RenvaVel
.Common.Author("John Doe",Version=1,Date="24.08.2009")]public bool
CanDoTracking{get{return canDoTracking;}set{canDoTracking=value;}}[RenvaVel
.Common.IsTested][System.ComponentModel.Browsable(true)][RenvaVel.Common
.Author("John Doe",Version=1,Date="26.08.2009")][System.ComponentModel
.Description(
"Will enable and will make it visible the autofocus properties within the Application Module"
)][System.ComponentModel.Category(
"(C Can Do's)")]public bool CanDoTrigger{get{return canDoTrigger;}set{
// CanDoMsgBox is an auto-property with no field in this file, so it is false until it is set.
canDoTrigger=value;}}[System.ComponentModel.Browsable(true)][System.ComponentModel
.Description("Will enable to show the messageboxes")][System.ComponentModel
.Category("(C Can Do's)")][RenvaVel.Common.Author("John Doe",
Version=1,Date="02.09.2009")][RenvaVel.Common.IsTested]public bool
CanDoMsgBox{get;set;}[System.ComponentModel.Category("(C Can Do's)")][RenvaVel
.Common.Author("John Doe",Version=1,Date="24.08.2009")][RenvaVel
.Common.IsTested][System.ComponentModel.Description(
"Will enable and will make it visible the autofocus properties within the Application Module"
)][System.ComponentModel.Browsable(true)]public bool CanDoPump{get{return
canDoPump;}set{canDoPump=value;}}[System.ComponentModel.Browsable(true)][System.ComponentModel
.Description(
"Will enable and will make it visible the autofocus properties within the Application Module"
)][RenvaVel.Common.IsTested][System.ComponentModel.Category(
"(C Can Do's)")][RenvaVel.Common.Author("John Doe",Version=1,
Date="24.08.2009")]public bool CanDoCAM{get{return canDoCAM;}set{canDoCAM=
value;}}[RenvaVel.Common.IsTested][System.ComponentModel.Category(
"(Help)")][System.ComponentModel.Description("The Help File Handler")][System.ComponentModel
.Browsable(false)][RenvaVel.Common.Author("John Doe",Version=1,
Date="07.08.2009")]public RenvaVel.Common.LanbeVan Help{get{return help;
}set{help=value;}}[RenvaVel.Common.IsTested][System.ComponentModel.Description
("The subfolder under the media path where the current experiment images will save"
)][System.ComponentModel.Browsable(true)][System.ComponentModel.Category("(MediaPath)")]
[RenvaVel.Common.Author("John Doe",Version=1,Date="13.06.2009")]
public string CurrentExperimentFolder{get{return currentExperimentFolder;}set
{currentExperimentFolder=value;}}[RenvaVel.Common.Author("John Doe",
Version=1,Date="13.06.2009")][System.ComponentModel.Description(
"The location where to save the data")][System.ComponentModel.Browsable(true
)][RenvaVel.Common.IsTested][System.ComponentModel.Category("(MediaPath)")]
public string MediaPath{get{return mediaPath;}set{mediaPath=value;}}[System.ComponentModel
.Browsable(false)][RenvaVel.Common.Author("John Doe",Version=1,
Date="25.05.2009")][System.ComponentModel.Category("(B Misc)")][System.ComponentModel
.Description(
"Will disable the GUI handling of the button enabbed / disabled status. Developer Only!"
)][RenvaVel.Common.IsTested]public bool DisableButtonHandling{get;set;
}[System.ComponentModel.Category("(HelpFile)")][RenvaVel.Common.IsTested]
[System.ComponentModel.Description("Where is the help file located")][System.ComponentModel
.Browsable(true)][RenvaVel.Common.Author("John Doe",Version=
1,Date="14.06.2009")]public string HelpFileName{get{return helpFileName;
}set{helpFileName=value;help=new RenvaVel.Common.LanbeVan(this,helpFileName
);}}[RenvaVel.Common.IsTested][RenvaVel.Common.Author(
"John Doe",Version=1,Date="14.06.2009")][System.ComponentModel.Category
("(ToolTips)")][System.ComponentModel.Description("Handle the ToolTips of this control elements"
)][System.ComponentModel.Browsable(true)]public System.Windows.Forms.ToolTip
ToolTip{get{return toolTip;}set{toolTip=value;}}[System.ComponentModel.Browsable
(true)][RenvaVel.Common.IsTested][System.ComponentModel.Category(
"(B TAB Settings)")][System.ComponentModel.Description(
"Will hide or show the single tab pages of the control")][RenvaVel.Common
.Author("John Doe",Version=1,Date="24.05.2009")]public bool HideTabPages
{get{return tabsControl.HideAllTabs;}set{tabsControl.HideAllTabs=value;}}[RenvaVel
.Common.Author("John Doe",Version=1,Date="10.03.2009")][RenvaVel
.Common.IsTested][System.ComponentModel.Category("(B ScanningTemplate)")]
[System.ComponentModel.Description(
"The direct settings of the embedded Scanning Template Controls")][System.ComponentModel
.Browsable(true)]public EvvaTra.ScanningTemplate.ScanningTemplate ScanningTemplate
{get{return scanningTemplate;}set{scanningTemplate=value;}}[System.ComponentModel
.Description("Will delete the Jobs from the selected fields")][RenvaVel.Common
.Author("John Doe",Version=1,Date="27.05.2009")][RenvaVel.Common
.IsTested][System.ComponentModel.Browsable(true)][System.ComponentModel.Category
("(C JobList)")]public EvvaTra.Button.Button BtnDeleteJobsFromSelection
{get{return btnDeleteJobsFromSelection;}set{btnDeleteJobsFromSelection=value;
}}[System.ComponentModel.Description(
"The direct settings of the embedded Trigger Out List")][System.ComponentModel
.Browsable(true)][RenvaVel.Common.Author("John Doe",Version=
1,Date="26.08.2009")][RenvaVel.Common.IsTested][System.ComponentModel.Category
("(C JobList)")]public System.Windows.Forms.ComboBox ComboBoxTriggerOUT{
// These properties hand out the embedded template, delete button and trigger combo box themselves.
// A setter replaces only the field reference and does not add the new object to the form.
// HideTabPages has no field of its own and forwards to tabsControl.HideAllTabs. The HelpFileName
// setter builds a new help handler each time it is set.
get{return cboTriggerOUTBox;}set{cboTriggerOUTBox=value;}}}}
