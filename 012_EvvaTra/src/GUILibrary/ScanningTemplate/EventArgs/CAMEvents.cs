using System;
using EvvaTra.ScanningTemplate;

namespace EvvaTra.GUILibrary.ScanningTemplate.EventArgs
{
    public class CAMCommand
    {
        /// <summary>
        /// The constructor sets this to eIsUnknownCAMCommand, and it keeps that value until a
        /// caller assigns a concrete command type.
        /// </summary>
        public ECAMCOMMANDTYPE ToDo { get; set; }

        /// <summary>
        /// Like ToSend, the constructor sets this to String.Empty rather than null, so string
        /// operations on a new command need no null check.
        /// </summary>
        public string ClientName { get; set; }

        public string ToSend { get; set; }

        /// <summary>
        /// The constructor does not set this, unlike ClientName and ToSend, so it is null on a new
        /// command until assigned.
        /// </summary>
        public String OriginalCmd { get; set; }

        /// <summary>
        /// The constructor fills each payload property below with a fresh default-valued instance.
        /// The setters are public, so a caller can still replace one with null or share one
        /// instance between commands.
        /// </summary>
        public CAMLoadObject LoadObject { get; set; }

        public CAMPumpObject PumpObject { get; set; }

        public CAMStageObject StageObject { get; set; }

        public CAMAdjustLSObject AdjustLSObject { get; set; }

        public CAMAdjustObject AdjustObject { get; set; }

        public CAMAddToListObject AddToListObject { get; set; }

        public CAMExceptionObject ExceptionObject { get; set; }

        public CAMWarningObject WarningObject { get; set; }

        public CAMEnableScanFieldListObject EnableScanFieldListObject { get; set; }

        public CAMFCSAddPointObject FCSAddPointObject { get; set; }

        public CAMFCSTimeSettingsObject FCSTimeSettingsObject { get; set; }

        public CAMFCSPointMeasurementSettingsObject FCSPointMeasurementSettingsObject { get; set; }

        public CAMFCSLoadObject FCSLoadObject { get; set; }

        public CAMFCSSaveObject FCSSaveObject { get; set; }

        public CAMStartCAMScanObject StartCAMScanObject { get; set; }

        public CAMDataExporterImagePathObject DataExporterImagePathObject { get; set; }

        public CAMSelectScanfieldObject SelectScanfieldObject { get; set; }

        public CAMAssignJobObject AssignJobObject { get; set; }

        public CAMStartMosaicGeneration StartMosaicGenerationJobObject { get; set; }

        public CAMMosaicLoadParameterFile MosaicLoadParameterFileObject { get; set; }

        public CAMMotorizedCorrRingObject MotorizedCorrRingObject { get; set; }

        public CAMEnableAllScanFieldsObject EnableAllScanFieldsObject { get; set; }

        public CAMEnableScanFieldAttributeObject EnableScanFieldAttributeObject { get; set; }

        public CAMCommand()
        {
            ToDo = ECAMCOMMANDTYPE.eIsUnknownCAMCommand;
            StartMosaicGenerationJobObject = new CAMStartMosaicGeneration();
            MosaicLoadParameterFileObject = new CAMMosaicLoadParameterFile();
            FCSPointMeasurementSettingsObject = new CAMFCSPointMeasurementSettingsObject();
            EnableScanFieldAttributeObject = new CAMEnableScanFieldAttributeObject();
            DataExporterImagePathObject = new CAMDataExporterImagePathObject();
            EnableScanFieldListObject = new CAMEnableScanFieldListObject();
            EnableAllScanFieldsObject = new CAMEnableAllScanFieldsObject();
            MotorizedCorrRingObject = new CAMMotorizedCorrRingObject();
            SelectScanfieldObject = new CAMSelectScanfieldObject();
            FCSTimeSettingsObject = new CAMFCSTimeSettingsObject();
            StartCAMScanObject = new CAMStartCAMScanObject();
            FCSAddPointObject = new CAMFCSAddPointObject();
            AssignJobObject = new CAMAssignJobObject();
            ExceptionObject = new CAMExceptionObject();
            AddToListObject = new CAMAddToListObject();
            AdjustLSObject = new CAMAdjustLSObject();
            WarningObject = new CAMWarningObject();
            FCSLoadObject = new CAMFCSLoadObject();
            FCSSaveObject = new CAMFCSSaveObject();
            AdjustObject = new CAMAdjustObject();
            LoadObject = new CAMLoadObject();
            PumpObject = new CAMPumpObject();
            StageObject = new CAMStageObject();
            ClientName = String.Empty;
            ToSend = String.Empty;
        }
    }

    /// <summary>
    /// Addresses one scan field by slide, well and field coordinates and carries three per-field
    /// switches. Clone copies all eight values, which are all value types, so the copy shares
    /// nothing with the source.
    /// </summary>
    public class CAMEnableScanFieldAttributeObject : ICloneable
    {
        public bool Drift { get; set; }

        public bool Track { get; set; }
        
        public bool Pump { get; set; }
        
        public int Slide { get; set; }
        
        public int WellX { get; set; }
        
        public int WellY { get; set; }
        
        public int FieldX { get; set; }
        
        public int FieldY { get; set; }

        /// <summary>
        /// The return type is object, as ICloneable requires, so callers must cast the result back
        /// to CAMEnableScanFieldAttributeObject.
        /// </summary>
        public object Clone()
        {
            CAMEnableScanFieldAttributeObject newObj = new CAMEnableScanFieldAttributeObject();
            newObj.Drift = this.Drift;
            newObj.Track = this.Track;
            newObj.Pump = this.Pump;
            newObj.Slide = this.Slide;
            newObj.WellX = this.WellX;
            newObj.WellY = this.WellY;
            newObj.FieldX = this.FieldX;
            newObj.FieldY = this.FieldY;
            return newObj;
        }
    }

    /// <summary>
    /// Clone copies all eight properties. BaseName and Comment are strings, so the copy points at
    /// the same string instances; this does not link the two objects because strings cannot change
    /// in place.
    /// </summary>
    public class CAMFCSPointMeasurementSettingsObject : ICloneable
    {
        public int PreBleach { get; set; }
        
        public int MeasDuration { get; set; }
        
        public int RepetitionPoint { get; set; }

        public int RepetitionInterval { get; set; }
  
        public bool Mimimize { get; set; }

        public string BaseName { get; set; }

        public int Run { get; set; }

        public string Comment { get; set; }

        public object Clone()
        {
            CAMFCSPointMeasurementSettingsObject newObj = new CAMFCSPointMeasurementSettingsObject();
            newObj.RepetitionInterval = this.RepetitionInterval;
            newObj.RepetitionPoint = this.RepetitionPoint;
            newObj.MeasDuration = this.MeasDuration;
            newObj.PreBleach = this.PreBleach;
            newObj.Mimimize = this.Mimimize;
            newObj.BaseName = this.BaseName;
            newObj.Comment = this.Comment;
            newObj.Run = this.Run;
            return newObj;
        }
    }

    /// <summary>
    /// Uses the same slide, well and field address as CAMEnableScanFieldAttributeObject, but
    /// carries a single FieldEnabled flag instead of the Drift, Track and Pump switches.
    /// </summary>
    public class CAMEnableScanFieldListObject : ICloneable
    {
        public bool FieldEnabled { get; set; }

        public int Slide { get; set; }

        public int WellX { get; set; }

        public int WellY { get; set; }

        public int FieldX { get; set; }

        public int FieldY { get; set; }

        public object Clone()
        {
            CAMEnableScanFieldListObject newObj = new CAMEnableScanFieldListObject();
            newObj.FieldEnabled = this.FieldEnabled;
            newObj.Slide = this.Slide;
            newObj.WellX = this.WellX;
            newObj.WellY = this.WellY;
            newObj.FieldX = this.FieldX;
            newObj.FieldY = this.FieldY;
            return newObj;
        }
    }

    /// <summary>
    /// Stops at the well level, with no FieldX or FieldY, so the one FieldsEnabled flag goes with a
    /// slide and well rather than with a single field.
    /// </summary>
    public class CAMEnableAllScanFieldsObject : ICloneable
    {
        public bool FieldsEnabled { get; set; }

        public int Slide { get; set; }

        public int WellX { get; set; }

        public int WellY { get; set; }

        public object Clone()
        {
            CAMEnableAllScanFieldsObject newObj = new CAMEnableAllScanFieldsObject();
            newObj.FieldsEnabled = this.FieldsEnabled;
            newObj.Slide = this.Slide;
            newObj.WellX = this.WellX;
            newObj.WellY = this.WellY;
            return newObj;
        }
    }

    /// <summary>
    /// Names its properties XWell, YWell, XField and YField instead of the WellX and FieldX order
    /// used by the other payloads, and it has no Slide value.
    /// </summary>
    public class CAMSelectScanfieldObject : ICloneable
    {
        public int XWell { get; set; }

        public int YWell { get; set; }

        public int XField { get; set; }
        
        public int YField { get; set; }

        public object Clone()
        {
            CAMSelectScanfieldObject newObj = new CAMSelectScanfieldObject();
            newObj.XWell = this.XWell;
            newObj.YWell = this.YWell;
            newObj.XField = this.XField;
            newObj.YField = this.YField;
            return newObj;
        }
    }

    /// <summary>
    /// Clone assigns the five value-type properties in reverse order of declaration. Each step is a
    /// plain independent assignment, so the order does not change the result.
    /// </summary>
    public class CAMFCSTimeSettingsObject : ICloneable
    {
        public int Cycles { get; set; }

        public int Interval { get; set; }

        public bool Mimimize { get; set; }

        public bool ImageAfter { get; set; }

        public int AfterCycles { get; set; }
        
        public object Clone()
        {
            CAMFCSTimeSettingsObject newObj = new CAMFCSTimeSettingsObject();
            newObj.AfterCycles = this.AfterCycles;
            newObj.ImageAfter = this.ImageAfter;
            newObj.Mimimize = this.Mimimize;
            newObj.Interval = this.Interval;
            newObj.Cycles = this.Cycles;
            return newObj;
        }
    }

    /// <summary>
    /// Has no Clone method. Copying a reference to it shares the same instance, so a change made
    /// through one holder is seen by every other holder.
    /// </summary>
    public class CAMStartCAMScanObject
    {
        public int Runtime { get; set; }

        public int RepeatTime { get; set; }

        public string FolderName { get; set; }

        public int AFInterval { get; set; }

        public int PumpInterval { get; set; }

        public int TrackInterval { get; set; }

        public string AutoFocusJobNameCAM { get; set; }

        public int AutoFocusSliceCountCAM { get; set; }

        public double AutoFocusScanRangeCAM { get; set; }
    }

    /// <summary>
    /// X and Y are ints while Z is a double, and Clone copies all three by value.
    /// </summary>
    public class CAMFCSAddPointObject : ICloneable
    {
        public int XPos { get; set; }

        public int YPos { get; set; }

        public double ZPos { get; set; }

        public object Clone()
        {
            CAMFCSAddPointObject newObj = new CAMFCSAddPointObject();
            newObj.XPos = this.XPos;
            newObj.YPos = this.YPos;
            newObj.ZPos = this.ZPos;
            return newObj;
        }
    }

    /// <summary>
    /// Pairs the text of a command with an Exception instance. The class is not cloneable, so any
    /// holder that copies the reference shares both values.
    /// </summary>
    public class CAMExceptionObject
    {
        public String CAMCmdStringFailed { get; set; }

        public System.Exception CAMException { get; set; }
    }

    /// <summary>
    /// Clone copies the Experiment string reference and eight value-type fields, including the
    /// ECAMEXTENSION value, which gives an independent copy of the image address.
    /// </summary>
    public class CAMAddToListObject : ICloneable
    {
        public String Experiment { get; set; }
       /// <summary>
       /// If the path to the saved image IF in case of an fluorescence image the extension
       /// is composed from
       /// &lt;WavelengthIndex&gt;_&lt;ILPositionIndex&gt;_
       /// </summary>
        public ECAMEXTENSION Extension { get; set; }

        public int Slide { get; set; }

        public int WellX { get; set; }

        public int WellY { get; set; }

        public int FieldX { get; set; }

        public int FieldY { get; set; }

        public int DXPos { get; set; }
        /// <summary>
        /// Used to define the exact position within one field. This will
        /// only used in multiplexing experiments where more than one image
        /// is saved under the same field because of multiplexing.
        /// </summary>
        public int DYPos { get; set; }

        public object Clone()
        {
            CAMAddToListObject newObj = new CAMAddToListObject();
            newObj.Experiment = this.Experiment;
            newObj.Extension = this.Extension;
            newObj.Slide = this.Slide;
            newObj.WellX = this.WellX;
            newObj.WellY = this.WellY;
            newObj.FieldX = this.FieldX;
            newObj.FieldY = this.FieldY;
            newObj.DXPos = this.DXPos;
            newObj.DYPos = this.DYPos;
            return newObj;
        }
    }

    /// <summary>
    /// Single-string payload. Clone only needs to copy the Jobname reference, because strings
    /// cannot change in place.
    /// </summary>
    public class CAMAssignJobObject : ICloneable
    {
        public String Jobname { get; set; }

        public object Clone()
        {
            CAMAssignJobObject newObj = new CAMAssignJobObject();
            newObj.Jobname = this.Jobname;
            return newObj;
        }

    }

    /// <summary>
    /// Identifies the laser by the LaserToAdjust number together with a qualifier enum and a device
    /// enum, scoped by Application, Experiment and Sequence. Value carries the double that goes
    /// with them.
    /// </summary>
    public class CAMAdjustLSObject
    {
        public ECAMAPPLICATION Application { get; set; }

        public String Experiment { get; set; }

        public int Sequence { get; set; }

        public ECAMLIGHTSOURCEQUALIFIER LightSourceQualifier { get; set; }

        public int LaserToAdjust { get; set; }

        public ECAMLSQDEVICE Device { get; set; }

        public Double Value { get; set; }
    }

    public class CAMFCSLoadObject
    {
        public String FileName { get; set; }
    }

    public class CAMFCSSaveObject
    {
        public String FileName { get; set; }
    }

    /// <summary>
    /// Device, Number and Property together with Experiment sit beside the double Value. Nothing in
    /// this class checks that the combination is valid.
    /// </summary>
    public class CAMAdjustObject
    {
        public String Experiment { get; set; }

        public ECAMDEVICE Device { get; set; }

        public int Number { get; set; }

        public ECAMPROPERTY Property { get; set; }

        public Double Value { get; set; }
    }

    /// <summary>
    /// Holds X and Y range limits and a current X and Y position as doubles. Nothing here checks
    /// that the position lies inside the range or that each minimum is below its maximum.
    /// </summary>
    public class CAMStageObject
    {
        public Double XRangeMin { get; set; }

        public Double YRangeMin { get; set; }

        public Double XRangeMax { get; set; }

        public Double YRangeMax { get; set; }

        public Double XPositionMeter { get; set; }

        public Double YPositionMeter { get; set; }
    }

    /// <summary>
    /// Two int timings; this class does not fix their unit.
    /// </summary>
    public class CAMPumpObject
    {
        public int PumpTime { get; set; }

        public int PumpWaitAfterTime { get; set; }
    }

    public class CAMLoadObject
    {
        public String FileName { get; set; }
    }

    /// <summary>
    /// All three strings default to null, because the class has no constructor and nothing sets
    /// them.
    /// </summary>
    public class CAMWarningObject
    {
        public String  CAMCmdStringWithProblem   { get; set; }

        public String  CAMWarningMessage         { get; set; }

        public String  CAMPossibleSolutionMessage{ get; set; }
    }

    /// <summary>
    /// Angle is stored next to its AngleMin and AngleMax bounds, but nothing here clamps it to
    /// them.
    /// </summary>
    public class CAMMotorizedCorrRingObject
    {
        public Double Angle { get; set; }

        public Double AngleMax { get; set; }

        public Double AngleMin { get; set; }
    }

    /// <summary>
    /// The option fields are ints, not bools, so values other than 0 and 1 can be stored. What they
    /// mean is left to the code that reads them.
    /// </summary>
    public class CAMMosaicLoadParameterFile
    {
        public String FileName { get; set; }

        public int AutoStitching { get; set; }

        public int Smooth { get; set; }

        public int MultiFrameSearch { get; set; }

        public int ShadingCorrection { get; set; }

        public int BuildChannelOverlay { get; set; }

        public String FolderName { get; set; }
    }

    /// <summary>
    /// Carries only FolderName and BuildChannelOverlay, which are a subset of
    /// CAMMosaicLoadParameterFile's fields without the parameter file name and the other options.
    /// </summary>
    public class CAMStartMosaicGeneration
    {
        public String FolderName { get; set; }

        public int BuildChannelOverlay { get; set; }
    }

    /// <summary>
    /// Holds one path already split into pieces, plus the file-name tokens. Nothing here derives
    /// one piece from another, so whoever fills it must keep them consistent.
    /// </summary>
    public class CAMDataExporterImagePathObject
    {
        public String WholeFileName { get; set; }

        public String FileExtension { get; set; }

        public String FileNameOnly { get; set; }
         
        public String FieldFolderName { get; set; }

        public String ChamberFolderName { get; set; }

        public String SlideFolderName { get; set; }

        public String ExperimentFolderName { get; set; }

        /// <summary>
        /// An array reference, so any holder that copies it shares the same elements.
        /// </summary>
        public String[] ImageFileNameTokens { get; set; }

        public bool IsOMETIF { get; set; }
    }
}
