/*
 * Defines the action codes for matrix events: requests to and answers from a parent application,
 * and notices to clients, as the Description texts put it. The first block of On… members is
 * numbered implicitly from 0, and each carries a Description text that can be read through
 * reflection. A second block of handled actions continues the count, and a long list of aliases
 * follows. Aliases reuse an existing number, so a receiver sees only that number and cannot tell
 * which name the sender used. Alias fields carry no Description, so a lookup through the name
 * ToString returns may find no text when that name is an alias.
 */
using System;
using log4net;
using log4net.Config;
using log4net.Appender;
using log4net.Layout;
using log4net.Core;
using log4net.Filter;
using System.ComponentModel;

namespace EvvaTra.ScanningTemplate
{
    #region Distribution of the action calls
    public enum EMatrixAction
    {
        /// <summary>
        /// OnNothing is 0, which is also default(EMatrixAction) and the value of NONE, so an
        /// uninitialised action reads as no action.
        /// </summary>
        [Description("No Action detected")]
        OnNothing = 0,
        /// <summary>
        /// Members without an explicit value count up from the one before: OnLoad is 1, OnSave 2,
        /// and so on to OnGetCorrRingData at 63. Inserting a member anywhere in this run renumbers
        /// every member after it.
        /// </summary>
        [Description("A load event has been detected")]
        OnLoad, 	// use if data will be loaded from plate type
        [Description("A save event has been detected")]
        OnSave, 	// use if data will be saved to plate type
        [Description("A new JobID has been assigned")]
        OnAssignJob, 	// use if a new job ID request was called
        [Description("A new JobName has been assigned")]
        OnAssignJobName,// use if a new job name was assigned
        [Description("A new pattern has been assigned")]
        OnAssignCollectingPattern, // use if a new collecting pattern was assigned
        /// <summary>
        /// The four count actions take 6 to 9: field X and Y counts, then well X and Y counts.
        /// </summary>
        [Description("The template settings regarding the field count in X has been changed")]
        OnFieldXCount, // use if a the user requests a change of the count of scan fields in X
        [Description("The template settings regarding the field count in Y has been changed")]
        OnFieldYCount, // use if a the user requests a change of the count of scan fields in Y
        [Description("The template settings regarding the field count in X has been changed")]
        OnWellXCount, // use if a the user requests a change of the count of wells in X
        [Description("The template settings regarding the field count in Y has been changed")]
        OnWellYCount, // use if a the user requests a change of the count of wells in Y
        [Description("The whole time (in seconds) between each single scan job. In case the scan job is ready before the time distance ti should wait")]
        OnTimeDistance, // use if a the user requests a time distance
        [Description("The count of loops to run the matrix job has been changed")]
        OnLoopCount, // use if a the user requests a change of the count of loops to be run in a long term matrix scan 
        /// <summary>
        /// OnScanField (12) is the mouse selection and OnSetCurrentScanField (13) the programmatic
        /// one; many aliases further down fold onto 13.
        /// </summary>
        [Description("In case any scan field was selected with the mouse")]
        OnScanField,
        [Description("In case any scan field was selected within the program")]
        OnSetCurrentScanField,
        /// <summary>
        /// Values 14 to 17 cover enabling fields: one field or a selection, a well's fields, all
        /// fields, then the report of the changed fields.
        /// </summary>
        [Description("One or a collection of scan fields was enabled or disabled")]
        OnFieldSelectedEnabled,

        [Description("All scan fields within the mouse over well was enabled or disabled")]
        OnFieldsInWellEnabled,

        [Description("All scan fields was enabled or disabled")]
        OnAllFieldsEnabled,

        [Description("Will return a list of the scan fields where the enabled or disabled status have changed")]
        OnScanFieldsEnabledStatusChanged,

        /// <summary>
        /// Values 18 to 20 concern the fields used for mosaic calibration; the computed calibration
        /// result itself is OnMosaicCalibration at 25.
        /// </summary>
        [Description("Will return an event that the scan fields selected for mosaic calibration have changed")]
        OnFieldSelectedForMosaicCalibration,

        [Description("Will return a list of the scan fields currently selected for the mosaic calibration scan")]
        OnScanFieldForMosaicCalibrationChanged,

        [Description("Event if  enable or disable the scan fields of the well currently selected. Disabled scan fields will not used for mosaicing")]
        OnScanFieldsForMosaicInWellEnabled,

        /// <summary>
        /// Scan control takes 21 to 23 for pause, start and stop. ECAMCOMMANDTYPE uses other
        /// numbers for its start (1), stop (2) and pause (3), so a cast between the two enums does
        /// not carry the meaning across.
        /// </summary>
        [Description("A running matrix Job was switched to pause")]
        OnPause, 	// Will switch a running matrix Job into pause
        [Description("A new matrix job has been started")]
        OnStart, 	// Will start the matrix scan process
        [Description("The currently running matrix job has been stopped")]
        OnStop, 	// Will stop the matrix scan process
        [Description("This is the special job pattern to load for the matrixscreener")]
        OnLoadMatrixJobPattern, // is a special pattern ZxW used for the matrixscreener

        [Description("As soon a value required for the mosaic calibration was computed this Event argument will contain the computed data")]
        OnMosaicCalibration,

        /// <summary>
        /// Values 26 to 30 cover tracking for all fields and per well, then drift compensation for
        /// all fields, per well and for a single field.
        /// </summary>
        [Description(" As soon the tracking status of all scan values changed this event will fired ")]
        OnSetAllTrackingFields,

        [Description(" Will fired as soon the tracking field status within a well was changed ")]
        OnSetTrackingFieldsInWell,

        [Description("  As soon the drift compensation status of all scan fields changed this event will fired ")]
        OnSetAllDriftCompensationFields,

        [Description(" Will fired as soon the drift compensation field status within a well was changed ")]
        OnSetDriftCompensationFieldsInWell,

        [Description(" Will fired as soon a special drift compensation field status changed ")]
        OnSetDriftCompensationField,

        /// <summary>
        /// A double click on a well is 31 and a plain well selection 32; eScanWellStructureSeted
        /// and the well parameter aliases resolve to 32.
        /// </summary>
        [Description(" Will fired as soon a well was double clicked ")]
        OnScanWellDoubleCLick,

        [Description(" Will fired as soon a well was selected ")]
        OnScanWell,
        [Description("A message box calling")]
        OnMessageBox,

        /// <summary>
        /// OnCAMCommand, 34, is the target of many aliases further down, including OnMakePumpCycle
        /// and eInteractive, so a receiver sees them all as a CAM command.
        /// </summary>
        [Description("Will send a CAM command to external clients")]
        OnCAMCommand,

        [Description("Will inform the clients that the CAM feature enabled / disabled")]
        OnCAMEnabled,

        [Description("Will send a Tracking Object with the current Tracking data to the client")]
        OnTracking,

        /// <summary>
        /// This is 37; MoveToPosition, MoveToScanField and OnMoveToPoint resolve here too.
        /// </summary>
        [Description("Will send an MoveToPosition Object with the current MoveTo data to the client")]
        OnMoveToPosition,

        [Description("Will inform the clients that the water refilling system was enabled / disabled")]
        OnPumpEnabled,

        [Description("Will send an evbent with the data of this pump field to the clients")]
        OnSetPumpDataToField,

        [Description(" Will fired as soon the pump field status changed ")]
        OnSetPumpField,

        [Description("Will fired as soon a new job within the list feld of jobs was selected")]
        OnScanJobSelected, // return the job number currently selected

        [Description("Will inform the clients that the trigger system for robot handling was enabled / disabled")]
        OnTriggerEnabled,

        [Description("Will inform the clients that the media path have changed")]
        OnMediaPath,

        [Description("Will inform the clients that the load status of the data exporter module changed")]
        OnDataExporterModulLoad,

        [Description("Will inform the clients that the load status of the data exporter module changed")]
        OnDataExporterDeleteImages,

        /// <summary>
        /// A request and answer pair: 46 asks the parent for the stage position and 47 carries the
        /// answer, and aliases for received positions resolve to 47.
        /// </summary>
        [Description("Will ask the parent application to return the current stage position (x,y,z) using CurrentStagePosition")]
        OnGetStagePosition,

        [Description("Will fire an event containing the current stage coordinates as called by using the event OnGetStagePosition and CurrentStagePosition")]
        OnCurrentStagePosition,

        /// <summary>
        /// The move actions 48 to 51 differ only in the axes used: XYZ plus an angle, XYZ, XY with
        /// Z ignored, and Z alone.
        /// </summary>
        [Description("Will fire an event to move to this x,y,z co-ordinates (Unit = m) as well as will rotate the angle a (SP5 only)")]
        OnMoveToXYZAPosition,

        [Description("Will fire an event to move to this x,y,z co-ordinates (Unit = m)")]
        OnMoveToXYZPosition,

        [Description("Will fire an event to move to this x,y co-ordinates; the Z - Coordinate will ignored (Unit = m)")]
        OnMoveToXYPosition,

        [Description("Will fire an event to move to this z co-ordinates (Unit = m)")]
        OnMoveToZPosition,

        [Description("Will ask for the name of the job with the given ID number")]
        OnGetJobIDName,

        /// <summary>
        /// Value 53 is the target of a mixed group of aliases further down, among them plate type
        /// selection and scan field moves, which all arrive as a Z drive change.
        /// </summary>
        [Description("Will fire an event as soon the selected z drive (Galvo, zWide etc.) has been changed")]
        OnZDriveChanged,

        [Description("Will fire an event as soon the machine used (currently SP5, SPE and LSI, AF6000) changed")]
        OnMachineType,

        [Description("Will fire an event as soon the tracking direction changed")]
        OnTrackDirection,

        /// <summary>
        /// Value 56 collects the job selection aliases further down, while OnScanJobSelected at 41
        /// stays a separate value.
        /// </summary>
        [Description("Will fire an event contain the current selected job data")]
        OnCurrentSelectedJobData,

        /// <summary>
        /// Values 57 and 58 carry the high speed autofocus switch and the autofocus drive limits;
        /// the OnPressSelect… and OnGet… aliases resolve to them.
        /// </summary>
        [Description("Will fire an event as soon the high speed AF was selected or not")]
        OnAutoFocusIsHighSpeed,

        [Description("Will fire an event as soon the min, max values fo the currently selected AF scan range have changed")]
        OnAutoFocusDriveLimits, 

        [Description("Will inform the clients that the drift compensation handling was enabled / disabled")]
        OnDriftEnabled,

        /// <summary>
        /// Rotation enabling, 60, takes the rotation aliases further down, including the
        /// eIsEventSwitchRotationOnOff toggle.
        /// </summary>
        [Description("Will inform the clients that the operator has selected a rotation angle of the Matrix != 0.0")]
        OnRotationEnabled,

        [Description("Will inform the LASAF to syncronize the z-level of all jobs in respect to the z-level of the AF job")]
        OnSyncronizeAllBlocksForZ,

        /// <summary>
        /// Values 62 and 63 end the described block; OnGetCorrRingData, 63, is the last implicitly
        /// numbered member before the second block.
        /// </summary>
        [Description("In case the external start coordinates will changed this enum will part of the action event")]
        OnNewStartCoordinates,

        [Description("In case the external CAM command will ask for the values will part of the action event")]
        OnGetCorrRingData,

        // Actions the applications handle that the list above lacks.
        eTransferPositionAppend,
        /// <summary>
        /// The second block continues the count: eTransferPositionAppend is 64 and this is 65. Then
        /// come 66 to 68, eMarkupInstantRotation at 69, and so on up to EnterWellScan at 78.
        /// </summary>
        eTransferPositionChanged,
        eTransferPositionRemoved,
        eTransferPositionDublicateAppend,
        eTransferPositionDublicateChanged,
        eMarkupInstantRotation,
        /// <summary>
        /// OnStartAutofocus is 70, OnStartFocusMapCreation 71, OnStartDriftCompensation 72 and
        /// OnStartPumpPoint 73; they take the rotated alias groups at the end of the enum.
        /// </summary>
        OnStartAutofocus,
        OnStartFocusMapCreation,
        OnStartDriftCompensation,
        OnStartPumpPoint,
        OnScanningStateChange,
        OnCurrentSelectedJobIsActiveEvent,
        /// <summary>
        /// This is 76; the fifth name of each trailing alias group resolves here.
        /// </summary>
        OnChangeTotalAssignedJobs,
        OnCAMControlEvent,
        /// <summary>
        /// EnterWellScan, 78, is the highest value; a new implicitly numbered member after it would
        /// get 79.
        /// </summary>
        EnterWellScan,

        // Spellings of the members above used by the callers.
        eShowMessageBox = OnMessageBox,
        NONE = OnNothing,
        /// <summary>
        /// eScanJobSelected and eJobSelected both resolve to 41, while OnSetCurrentJob and
        /// OnCurrentJobSelected further down resolve to 56, so the two job selection spellings lead
        /// to different values.
        /// </summary>
        eScanJobSelected = OnScanJobSelected,
        eJobSelected = OnScanJobSelected,
        eScanWellStructureSeted = OnScanWell,
        eScanWellDoubleCLick = OnScanWellDoubleCLick,
        eScanFieldSeted = OnSetCurrentScanField,
        eNewStartCoordinateOccurs = OnNewStartCoordinates,
        eMatrixMoveToZPosition = OnMoveToZPosition,
        eMatrixMoveToXYZPosition = OnMoveToXYZPosition,
        eMatrixMoveToXYZAPosition = OnMoveToXYZAPosition,
        eMatrixMoveToXYPosition = OnMoveToXYPosition,
        eCurrentXYZPositionReceived = OnCurrentStagePosition,
        eCAMCOMMAND = OnCAMCommand,
        eAutoFocusIsHighSpeed = OnAutoFocusIsHighSpeed,
        OnPressSelectAutoFocusisHighSpeed = OnAutoFocusIsHighSpeed,
        eAutoFocusDriveLimits = OnAutoFocusDriveLimits,
        OnPressSelectAutoFocusDriveLimits = OnAutoFocusDriveLimits,
        OnMosaicCalibrationEvent = OnMosaicCalibration,
        OnMoveToPoint = OnMoveToPosition,
        MoveToPosition = OnMoveToPosition,
        MoveToScanField = OnMoveToPosition,
        eZModusSeted = OnZDriveChanged,

        // Spellings of the other applications (MatrixApp0-3/5, MosaicApp0-3). Each names the member
        // whose handler in MatrixApp4/MosaicApp4 does the same work; the blocks that only refresh
        // the assigned-field count follow the order of those applications' count blocks.
        eUpdateRotateSlideOnOff = OnRotationEnabled,
        /// <summary>
        /// Values given below only add names. For example emax_OnRotating equals 60, so
        /// emax_OnRotating == OnRotationEnabled is true, and the two cannot both be case labels in
        /// one switch.
        /// </summary>
        emax_OnRotating = OnRotationEnabled,
        eJobRotationEnabled = OnRotationEnabled,
        eIsEventSwitchRotationOnOff = OnRotationEnabled,
        eUpdateLastExecutedSPECCommand = OnCAMCommand,
        emax_CAM_Command_Record = OnCAMCommand,
        eInteractive = OnCAMCommand,
        eIsEventCAMCommand = OnCAMCommand,
        OnCAMPerformCommand = OnCAMCommand,
        OnMakePumpCycle = OnCAMCommand,
        OnCAMCommandIssued = OnCAMCommand,
        eSmartShutter = OnCAMControlEvent,
        eUpdateSelectWellPlateType = OnZDriveChanged,
        emax_SetThreeDMode = OnZDriveChanged,
        eMatrixFieldValueChanged = OnZDriveChanged,
        eIsApplyNewFocusSettings = OnZDriveChanged,
        eIsOnCurrentScanFieldMoved = OnZDriveChanged,
        eFirstTimeCheck = OnZDriveChanged,
        /// <summary>
        /// OnSetCurrentZPosition resolves to 53, the Z drive change, not to a move action such as
        /// OnMoveToZPosition at 51.
        /// </summary>
        OnSetCurrentZPosition = OnZDriveChanged,
        eUpdateNewStartCoordinates = OnNewStartCoordinates,
        emax_SetRubberBandStart = OnNewStartCoordinates,
        eStartCoordinateChanged = OnNewStartCoordinates,
        eIsNewStartPositionSetCommand = OnNewStartCoordinates,
        eUpdateCurrentXYZPosition = OnSetCurrentScanField,
        emax_SelectField = OnSetCurrentScanField,
        eCurrentScanFieldPositionHasBeenSet = OnSetCurrentScanField,
        eIsEventScanningParameterChanged = OnSetCurrentScanField,
        eIsMatrixCurrentScanField = OnSetCurrentScanField,
        /// <summary>
        /// eCurrentStagePosition resolves to 13, the current scan field, whereas
        /// eCurrentStagePositionHasBeenSetViaCommand further down resolves to 47, so the similar
        /// names do not share a value.
        /// </summary>
        eCurrentStagePosition = OnSetCurrentScanField,
        OnCurrentField = OnSetCurrentScanField,
        OnSetXYZPosition = OnSetCurrentScanField,
        OnScanFieldChanged = OnSetCurrentScanField,
        /// <summary>
        /// OnMosaicJobRequested resolves to 12, the mouse scan field selection.
        /// </summary>
        OnMosaicJobRequested = OnScanField,
        eCurrentStagePositionHasBeenSetViaCommand = OnCurrentStagePosition,
        eIsCurrentMeasurementStagePosition = OnCurrentStagePosition,
        eIsEventWellScanningParameterChanged = OnScanWell,
        eIsMatrixCurrentScanWell = OnScanWell,
        eUpdateTestJobByLiveView = OnCurrentSelectedJobData,
        emax_CurrentSelectedJob = OnCurrentSelectedJobData,
        eIsEventReceivedCurrentSelectedJob = OnCurrentSelectedJobData,
        eIsOnJobAssignedToSlotPosition = OnCurrentSelectedJobData,
        eSelectCalibrationJob = OnCurrentSelectedJobData,
        OnCalibrationMosaicSelectionChanged = OnCurrentSelectedJobData,
        OnSetCurrentJob = OnCurrentSelectedJobData,
        OnCurrentJobSelected = OnCurrentSelectedJobData,
        eUpdateMakeIndividualSlices = OnAutoFocusIsHighSpeed,
        emax_OnHighSpeedSlicingModeEnabled = OnAutoFocusIsHighSpeed,
        eAutoFocusIsHighSpeedModus = OnAutoFocusIsHighSpeed,
        eIsEventCAMHighSpeedStateChanged = OnAutoFocusIsHighSpeed,
        eIsAutoFocusHighSpeedStatusChanged = OnAutoFocusIsHighSpeed,
        eEnableHighFocusSpeed = OnAutoFocusIsHighSpeed,
        OnGetAutoFocusIsHighSpeed = OnAutoFocusIsHighSpeed,
        OnIsHighSpeedAFChanged = OnAutoFocusIsHighSpeed,
        eUpdateOnNewAFDriveLimits = OnAutoFocusDriveLimits,
        emax_OnAutoFocusDriveLimitsChange = OnAutoFocusDriveLimits,
        eAutoFocusSetValueRange = OnAutoFocusDriveLimits,
        eIsEventAutoFocusZDriveLimitValueChanged = OnAutoFocusDriveLimits,
        eIsOnAutoFocusDriveLimits = OnAutoFocusDriveLimits,
        eAutoFocusMoveLimitsChanged = OnAutoFocusDriveLimits,
        OnGetAutoFocusLimits = OnAutoFocusDriveLimits,
        OnAutoFocusLimitsChanged = OnAutoFocusDriveLimits,
        /// <summary>
        /// Value 74 takes calibration, init and well count changes; OnCalibrationChanged here
        /// differs from the mosaic calibration aliases, which resolve to 25.
        /// </summary>
        eCalibrationDataChanged = OnScanningStateChange,
        OnMatrixInit = OnScanningStateChange,
        OnCalibrationChanged = OnScanningStateChange,
        OnWellCountChanged = OnScanningStateChange,
        eCountingInRowColForMosaicCalibrationShouldBeCalculated = OnMosaicCalibration,
        OnCalibrationMosaicBounds = OnMosaicCalibration,
        OnMosaicTileCountChanged = OnMosaicCalibration,
        /// <summary>
        /// Each group of five names from here to eIsOnChangeJob maps, in the same order, onto 65,
        /// 64, 68, 67 and 66. For example emax_SelectWell, eInfomonitorAssignScanField and
        /// eIsMapReset all equal 65.
        /// </summary>
        eSelectAllTransmissionFields = eTransferPositionChanged,
        eSelectAllFluorescenceFields = eTransferPositionAppend,
        eSelectAllFRETFields = eTransferPositionDublicateChanged,
        eSelectAllTransmissionFluorescence = eTransferPositionDublicateAppend,
        eSelectAllUnAssignedFields = eTransferPositionRemoved,
        emax_SelectWell = eTransferPositionChanged,
        emax_AssignJob = eTransferPositionAppend,
        emax_DeleteJob = eTransferPositionDublicateChanged,
        emax_DeleteAllJobs = eTransferPositionDublicateAppend,
        emax_SelectSlide = eTransferPositionRemoved,
        eInfomonitorAssignScanField = eTransferPositionChanged,
        eInfomonitorDeassignScanField = eTransferPositionAppend,
        eInfomonitorAssignAllFields = eTransferPositionDublicateChanged,
        eInfomonitorDeassignAllFields = eTransferPositionDublicateAppend,
        eJobAssigned = eTransferPositionRemoved,
        eIsMapReset = eTransferPositionChanged,
        eIsDoBeforeStart = eTransferPositionAppend,
        eIsStarted = eTransferPositionDublicateChanged,
        eIsFinished = eTransferPositionDublicateAppend,
        eimIsScanFieldDataChanged = eTransferPositionRemoved,
        eIsOnAssignAllFields = eTransferPositionChanged,
        eIsOnClearView = eTransferPositionAppend,
        eIsOnClearField = eTransferPositionDublicateChanged,
        eIsOnClearWell = eTransferPositionDublicateAppend,
        eIsOnChangeJob = eTransferPositionRemoved,
        /// <summary>
        /// The four groups of five names from here to the end map, in order, onto 71, 70, 72, 73
        /// and 76. So eJobFinished, OnActivateJob, OnCountOfFieldsToDel and OnScanFieldCountChanged
        /// all equal 71, and a receiver cannot tell them apart.
        /// </summary>
        eJobFinished = OnStartFocusMapCreation,
        eJobNeedNextRun = OnStartAutofocus,
        eLoopFinished = OnStartDriftCompensation,
        eLoopNeedNextRun = OnStartPumpPoint,
        eCountingFieldByFieldNeedNextRun = OnChangeTotalAssignedJobs,
        OnActivateJob = OnStartFocusMapCreation,
        OnDeactivateJob = OnStartAutofocus,
        OnJobZPositionSet = OnStartDriftCompensation,
        OnJobZPositionUnSet = OnStartPumpPoint,
        OnScanningFinished = OnChangeTotalAssignedJobs,
        OnCountOfFieldsToDel = OnStartFocusMapCreation,
        OnCountOfFieldsDeleted = OnStartAutofocus,
        OnCountOfFieldsToReset = OnStartDriftCompensation,
        OnCountOfFieldsReseted = OnStartPumpPoint,
        OnCountOfFieldsChanged = OnChangeTotalAssignedJobs,
        OnScanFieldCountChanged = OnStartFocusMapCreation,
        OnMosaicTileAssigned = OnStartAutofocus,
        OnMosaicTileUnassigned = OnStartDriftCompensation,
        OnWellAssignmentChanged = OnStartPumpPoint,
        OnMatrixChanged = OnChangeTotalAssignedJobs,
    };
    #endregion // Distribution of the action calls
}
