/*
 * Three ways the auto exposure judges the image: classic, under/overexposure, or overexposure.
 */
namespace TCSLIB
{

    public enum EGISTAutoExposureMethod
    {
        eGISTAutoExposureMethodClassic = 0,
        eGISTAutoExposureMethodUnderOverexposure = 1,
        eGISTAutoExposureMethodOverexposure = 2
    }
}
