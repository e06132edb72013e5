/*
 * Identifies the motorized filter wheels, beam splitters, sliders and similar optical positioners
 * by numeric code. eUnknownFilter is 0, so a field that is never set reads as unknown.
 */
namespace TCSLIB
{

    public enum EFilterWheel
    {
        eUnknownFilter = 0,
        /// <summary>
        /// Codes mostly step by ten, and later members fill the gaps (25 to 27, 121, 131, 211 to
        /// 221). A new member needs a number that is not yet taken, or it becomes an alias of an
        /// existing one.
        /// </summary>
        eExcitationFilterUV = 10,
        eExcitationFilterVisible = 20,
        eExcitationFilterMP = 25,
        eFCSFilterWheel = 26,
        eExcitationFilterMP2 = 27,
        eUVLensWheel = 30,
        eExcitationBeamSplitter = 40,
        eDetectionBeamSplitterChannel1 = 50,
        eDetectionBeamSplitterChannel2 = 60,
        eDetectionBeamSplitterChannel3 = 70,
        eBarrierFilterChannel1 = 80,
        eBarrierFilterChannel2 = 90,
        eBarrierFilterChannel3 = 100,
        eBarrierFilterChannel4 = 110,
        eBeamExpander = 120,
        eSimpleBeamExpander = 121,
        ePolarizationFW = 130,
        eNotchFilterWheel2 = 131,
        eExternalDetectionFW = 140,
        eHalfWavePlateFW = 150,
        eGalvoSlider = 160,
        eTargetSlider = 170,
        eMultiFunctionPort = 180,
        eExcitationFilter405 = 190,
        eGalvoResonantPan = 200,
        eStedMotorizedRotationPlate = 210,
        eStedShutterMotor = 211,
        eStedPrism = 212,
        eStedMainBeamSplitter = 213,
        eAttenuationMP = 214,
        eAttenuationMP2 = 215,
        eStedPhaseFilterBeam1 = 216,
        eStedPhaseFilterBeam2 = 217,
        eBlockfilterFW = 218,
        eStedBeamSelection = 219,
        eStedCleanupFilter = 220,
        eStedBeamSlider = 221,
        eFRETEmissionFW = 500,
    }
}
