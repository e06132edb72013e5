/*
 * Collects the option enums for image processing operations: interpolation, bit depth, arithmetic,
 * operation, degree of freedom, spectral analysis, filtering, projection and rotation. Each enum
 * numbers its members from 0 in declaration order, so a value is a position and not a measured
 * quantity.
 */
namespace TCSLIB
{

    public enum EITCOMAmplitudeFittingInterpolationTyp
    {
        eITCLinear1 = 0,
        eITCLinear2 = 1,
        eITCQuadratic = 2,
        eITCCubic = 3
    }

    /// <summary>
    /// Values are positions, not bit counts. For example, eITC_16_Bit is 2 and eITC_32_Bit is 4.
    /// </summary>
    public enum EITCOMBitConverterOptionTyp
    {
        eITC__8_Bit = 0,
        eITC_12_Bit = 1,
        eITC_16_Bit = 2,
        eITC_24_Bit = 3,
        eITC_32_Bit = 4
    }

    public enum EITCOMCalculationArithmeticTyp
    {
        eITCRAW_Arithmetic = 0,
        eITCScale_Arithmetic = 1
    }

    /// <summary>
    /// Operations 0 to 6 are arithmetic or statistical, and 7 to 9 are bitwise.
    /// </summary>
    public enum EITCOMCalculationOperationTyp
    {
        eITCAddition = 0,
        eITCSubtraction = 1,
        eITCMultiplication = 2,
        eITCDivision = 3,
        eITCMaximum = 4,
        eITCMinimum = 5,
        eITCAverage = 6,
        eITCAND = 7,
        eITCOR = 8,
        eITCXOR = 9
    }

    /// <summary>
    /// eITCVoid is 0, so an unset axis reads as void. The Wide axes (7 to 9) repeat X, Y and Z, and
    /// the graylevel axes run from 14 to 17.
    /// </summary>
    public enum EITCOMDegreeOfFreedom
    {
        eITCVoid = 0,
        eITCX = 1,
        eITCY = 2,
        eITCZ = 3,
        eITCTime = 4,
        eITCChannel = 5,
        eITCLambda = 6,
        eITCXWide = 7,
        eITCYWide = 8,
        eITCZWide = 9,
        eITCUser1 = 10,
        eITCUser2 = 11,
        eITCUser3 = 12,
        eITCAnimation = 13,
        eITCGraylevel = 14,
        eITCGraylevel1 = 15,
        eITCGraylevel2 = 16,
        eITCGraylevel3 = 17,
        eITCFrequency = 18
    }

    public enum EITCOMIASAnalysisType
    {
        e_ITCMeanSpectralTracesIdentification = 0,
        e_ITCBoundarySpectralTracesIdentification = 1,
        e_ITCManualMatrixInput = 2
    }

    public enum EITCOMLinearFilteringFilterTyp
    {
        eITCSmoothFilter = 0,
        eITCSharpFilter = 1,
        eITCHighPassFilter = 2
    }

    public enum EITCOMProjectionTyp
    {
        eITCMaxProjection = 0,
        eITCAverageProjection = 1,
        eITCTransparentProjection = 2,
        eITCSFP_LightProjection = 3,
        eITCSFP_RadiationProjection = 4
    }

    /// <summary>
    /// Rotation steps shrink from full turn to quarter turn, with free angle last at 3.
    /// </summary>
    public enum EITCOMRotationOptionTyp
    {
        eITCRotateFullTurn = 0,
        eITCRotateHalfTurn = 1,
        eITCRotateQuaterTurn = 2,
        eITCRotateFreeAngle = 3
    }
}
