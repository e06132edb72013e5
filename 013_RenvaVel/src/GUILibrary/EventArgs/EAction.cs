/*
 * Lists the kinds of GUI actions an event can report, and gives each one a readable text through
 * the Description attribute from System.ComponentModel, which reflection can read back.
 */
using System.ComponentModel;

namespace RenvaVel.GUILibrary.EventArgs
{
  /// <summary>
  /// Only OnNothing has an explicit value; the others count up from it, so OnLoad is 1, OnStop is
  /// 15 and OnLoadMatrixJobPattern is 18. Adding a member in the middle shifts every later value,
  /// which changes any number already stored or compared.
  /// </summary>
  public enum EAction
  {
    /// <summary>
    /// Being zero, this is also what an unassigned EAction field or default(EAction) holds.
    /// </summary>
    [Description("No Action detected")]
    OnNothing = 0, // no action is selected

    [Description("A load event has been detected")]
    OnLoad,

    [Description("A save event has been detected")]
    OnSave,

    [Description("A new JobID has been assigned")]
    OnAssignJob,

    [Description("A new JobName has been assigned")]
    OnAssignJobName,

    [Description("A new pattern has been assigned")]
    OnAssignCollectingPattern,

    [Description("The template settings regarding the field count in X has been changed")]
    OnFieldXCount,

    [Description("The template settings regarding the field count in Y has been changed")]
    OnFieldYCount,

    [Description("The template settings regarding the field count in X has been changed")]
    OnWellXCount,

    [Description("The template settings regarding the field count in Y has been changed")]
    OnWellYCount,

    [Description("The whole time (in seconds) between each single scan job. In case the scan job is ready before the time distance ti should wait")]
    OnTimeDistance,

    [Description("The count of loops to run the matrix job has been changed")]
    OnLoopCount,

    [Description("In case any scan field was selected with the mouse")]
    OnScanField,

    [Description("A running matrix Job was switched to pause")]
    OnPause,

    [Description("A new matrix job has been started")]
    OnStart,

    [Description("The currently running matrix job has been stopped")]
    OnStop,

    [Description("A message box calling")]
    OnMessageBox,

    [Description("Will send a CAM command to external clients")]
    OnCAMCommand,

    /// <summary>
    /// As the last member, a new action added below it takes the value 19 and leaves the existing
    /// values unchanged.
    /// </summary>
    [Description("This is the special job pattern to load for the matrixscreener")]
    OnLoadMatrixJobPattern
  }
}
