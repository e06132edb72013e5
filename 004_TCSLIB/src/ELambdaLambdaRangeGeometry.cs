/*
 * How detection and excitation lambda ranges relate. NotDefined is -1, so a default 0 reads as
 * DetectionLargerExcitation.
 */
namespace TCSLIB
{

    public enum ELambdaLambdaRangeGeometry
    {
        eLambdaLambdaRangeGeometryNotDefined = -1,
        eLambdaLambdaRangeGeometryDetectionLargerExcitation = 0,
        eLambdaLambdaRangeGeometryDetectionSmallerExcitation = 1,
        eLambdaLambdaRangeGeometryDetectionIndependent = 2
    }
}
