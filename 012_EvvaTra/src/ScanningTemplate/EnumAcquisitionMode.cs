using System;
using System.Collections.Generic;

namespace EvvaTra.ScanningTemplate
{
    public enum ScanWellIndicator
    {
        IsStandardScanWell,
        IsUnknown,

        // Spellings of the members above used by the callers.
        NONE = IsUnknown,
        ACTIVE = IsStandardScanWell,
        NORMALMATRIXWELL = IsStandardScanWell,
        None = IsUnknown,
        Normal = IsStandardScanWell,
        RUNNING = IsStandardScanWell
    };
    #region AcquisitionMode  Enum definition
    /// <summary> 
    /// Scan field shape 
    /// </summary> 
    public enum ScanFieldShape
    {
        IsRectangle,
        IsCircle,

        // Spellings of the members above used by the callers.
        eScanFieldCircle = IsCircle,
        CIRCLE = IsCircle,
        eCircle = IsCircle,
        eEllipse = IsCircle,
        Round = IsCircle,
        eScanFieldRectangle = IsRectangle,
        eRectangle = IsRectangle,
        eRect = IsRectangle,
        Rectangle = IsRectangle,
        Circle = IsCircle,
        Diamond = IsRectangle,
        ELLIPSE = IsCircle,
        ELLIPSIS = IsCircle,
        Oval = IsCircle,
        RECT = IsRectangle,
        RECTANGLE = IsRectangle,
        ROUND = IsCircle,
        SHAPE_CIRCLE = IsCircle,
        Square = IsRectangle,
        circle = IsCircle,
        eElipse = IsCircle,
        eRectangularMask = IsRectangle,
        eRectangularShape = IsRectangle,
        eRound = IsCircle,
        eScanFieldShapeCircle = IsCircle,
        eScanFieldShapeRectangle = IsRectangle,
        eShapeCircled = IsCircle,
        eShapeRectangular = IsRectangle,
        eSolidEllipse = IsCircle,
        eUnsolidEllipse = IsCircle
    };

    /// <summary>
    /// IsCurrent is an alias of IsActive, so both names compare equal and a switch cannot have a
    /// case for each.
    /// </summary>
    public enum ScanFieldState
    {
        IsUnKnown = -1,
        IsActive = 0,
        IsInActive,
        IsCurrent = IsActive,

        // Spellings of the members above used by the callers.
        INACTIVE = IsInActive,
        Free = IsActive,
        IDLE = IsActive,
        NONE = IsUnKnown,
        NotScanned = IsActive,
        READY = IsActive,
        SCANNED = IsInActive,
        WaitingForJob = IsActive
    }

    /// <summary> 
    /// Scan field color indicator 
    /// </summary> 
    public enum ScanFieldIndicator
    {
        /// <summary>
        /// match for standard scanning
        /// </summary>
        IsStandardScanField,
        IsCamField,
        IsTrackField,
        IsAutofocusField,
        IsAgendaField,
        /// <summary>
        /// Explicit 6 leaves the value 5 unused, and the members above it run from 0 to 4.
        /// </summary>
        IsUnknown = 6,

        // Spellings of the members above used by the callers.
        NONE = IsUnknown,
        ACTIVE = IsStandardScanField,
        INBOUND = IsStandardScanField,
        NORMALMATRIXFIELD = IsStandardScanField,
        None = IsUnknown,
        Normal = IsStandardScanField,
        SCANJOB = IsStandardScanField
    };
    /// <summary>
    /// The acquisition Mode for a Stack
    /// </summary>
    public enum EAQUISITIONMODE
    {
        /// <summary>
        /// The value -1 marks an unknown mode. The real modes count up from 0, so the numeric order
        /// matches the declaration order.
        /// </summary>
        eIsUnknown = -1,
        eIsXYZ = 0,
        eIsXZY,
        eIsXYT,
        eIsXZT,
        eIsXT,
        eIsXYZT,
        eIsXZYT,
        eIsXYTZ,
        eIsXYLambda,
        eIsXZLambda,
        eIsXYLambdaT,
        eIsXZLambdaT
    }
    #endregion // AcquisitionMode Enum definition

}
