/*
 * Numbers the groups of instrument settings in blocks of 1000, from Z use mode to STED mode.
 * Related sub-settings take values inside their block, such as 14010 and 14100 under AOTF at
 * 14000, and 15200, 15500 and 15520 under the detection unit at 15000. Note the prefix on
 * eISA_BEST_FOCUS, which differs from the others.
 */
namespace TCSLIB
{
    public enum EISM
    {
        /// <summary>
        /// No member is 0, so default(EISM) and any unset field hold an unnamed value rather than a
        /// group.
        /// </summary>
        eISM_Z_USE_MODE = 1000,
        eISM_BEGIN_END = 2000,
        eISM_STACK_CONFIG = 3000,
        eISM_SCAN_MODE = 4000,
        eISM_SCAN_FORMAT = 5000,
        eISM_TIME_CONFIG = 6000,
        eISM_LAMBDA_CONFIG = 7000,
        eISM_LUTS = 8000,
        eISM_SHUTTER = 9000,
        eISM_SCAN_DIRECTION = 10000,
        eISM_BIT_RESOLUTION = 11000,
        eISM_AVERAGE_FRAME = 12000,
        eISM_AVERAGE_LINE = 13000,
        eISM_AOTF = 14000,
        eISM_ExcitationControlMode = 14010,
        eISM_MP_GainOffset = 14100,
        eISM_DETECTIONUNIT = 15000,
        eISM_DETECTIONUNITADDONLY = 15200,
        eISM_DETUNITGAINOFFSET = 15500,
        eISM_DETUNITACQUIMODE = 15520,
        eISM_FILTERWHEEL = 16000,
        eISM_MICROSCOPESTAND = 17000,
        eISM_PINHOLE = 18000,
        eISM_ROTATOR = 19000,
        eISM_SCANACTUATOR = 20000,
        /// <summary>
        /// Sub-values after 20000 are 20001, 20500 and 20600, and 21001 follows 21000. Inserting
        /// between them needs a number not already used.
        /// </summary>
        eISM_SCANACTUATORPOSITION = 20001,
        eISM_ADDITIONALZPOSITIONS = 20500,
        eISA_BEST_FOCUS = 20600,
        eISM_SCANCTRLUNIT = 21000,
        eISM_NOAUTOPHASECALIBRATION = 21001,
        eISM_SPECTROPHOTOMETER = 22000,
        eISM_TURRET = 23000,
        eISM_TUBE_OPTIC = 23010,
        eISM_MOTCORRRING = 23020,
        eISM_OPTICALZOOM = 23500,
        eISM_ACCUMULATION_FRAME = 24000,
        eISM_ACCUMULATION_LINE = 24100,
        eISM_BLEACH = 25000,
        eISM_SEQUENTIAL = 26000,
        eISM_REFERENCEUNIT = 27000,
        eISM_ROI_CONFIG = 28000,
        eISM_AOBS = 29000,
        eISM_XY_STAGE = 30000,
        eISM_CAMERA = 31000,
        eISM_LASER = 32000,
        eISM_LAMBDASELECTOR = 33000,
        eISM_STEDDELAYTIME = 34000,
        eISM_STEDMODE = 35000,
    };
}
