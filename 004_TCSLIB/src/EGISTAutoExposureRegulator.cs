/*
 * Picks whether auto exposure adjusts exposure time or gain.
 */
namespace TCSLIB
{


    public enum EGISTAutoExposureRegulator
    {

        eGISTAutoExposureRegulatorTime = 0,
        eGISTAutoExposureRegulatorGain = 1
    }
}
