/*
 * Three FLIM acquisition time modes: duration, repetition, or photon level.
 */
namespace TCSLIB
{

    public enum EFlimAcquisitionTimeMode
    {
        eFlimAcquisitionTimeModeDuration = 0,
        eFlimAcquisitionTimeModeRepetition = 1,
        eFlimAcquisitionTimeModePhotonLevel = 2
    }
}
