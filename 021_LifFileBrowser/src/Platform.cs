/*
 * Enums that identify microscope hardware and data origin: the AOTF kind, detector channels,
 * whether data comes from a confocal scan or a camera, and filter wheel or slider positions.
 * Values are fixed integers grouped by hardware family rather than numbered in sequence.
 */
namespace LifFileBrowser
{
    public enum EAotfQualifier : int
    {
        eUnknown = 0,
        /// <summary>
        /// Qualifiers step by 10 up to eAOM = 100, then ePulsed635Vis takes 101, so its value does
        /// not follow the step of ten.
        /// </summary>
        eVisible = 10,
        eUV = 20,
        eIR = 30,
        eVisibleAndUV = 40,
        eMP = 50,
        eBS = 60,
        eChaserVisible = 70,
        eChaserUV = 80,
        eSupercontinuumVisible = 90,
        eAOM = 100,
        ePulsed635Vis = 101,
    }

    public enum EChannel : int
    {
        eUnknownChannel = 0,

        /// <summary>
        /// Plain channels keep their number as their value, so eChannel3 is 3, and eUnknownChannel
        /// takes 0.
        /// </summary>
        eChannel1 = 1,
        eChannel2 = 2,
        eChannel3 = 3,
        eChannel4 = 4,
        eChannel5 = 5,
        eChannel6 = 6,
        eChannel7 = 7,
        eChannel8 = 8,
        eChannel9 = 9,
        eChannel10 = 10,

        // Transmission
        eChannelTransmission = 100,

        // RLD 
        eChannelNDD1 = 1000,
        /// <summary>
        /// Each detector family starts at its own base, and the channel index is added minus one,
        /// so eChannelNDD3 = 1000 + 3 - 1 = 1002.
        /// </summary>
        eChannelNDD2 = 1001,
        eChannelNDD3 = 1002,
        eChannelNDD4 = 1003,

        eChannelLPVis = 1100,

        // APD 
        eChannelAPD1 = 1200,
        eChannelAPD2 = 1201,
        eChannelAPD3 = 1202,
        eChannelAPD4 = 1203,

        // WideField
        eChannelWideField1 = 2000,
        /// <summary>
        /// Wide-field channels follow the same rule from base 2000, so eChannelWideField8 is 2007.
        /// </summary>
        eChannelWideField2 = 2001,
        eChannelWideField3 = 2002,
        eChannelWideField4 = 2003,
        eChannelWideField5 = 2004,
        eChannelWideField6 = 2005,
        eChannelWideField7 = 2006,
        eChannelWideField8 = 2007

        // Please do not use other numbers!
    }

    public enum EDataSource : int
    {
        eDataSourceConfocal = 0,
        eDataSourceCamera = 1
    }

    public enum EFilterWheel : int
    {
        /// <summary>
        /// Most positions step by 10, but the STED entries run 210 to 213 and eFRETEmissionFW jumps
        /// to 500, so values cannot be derived from member order.
        /// </summary>
        eUnknownFilter = 0,
        eExcitationFilterUV = 10,
        eExcitationFilterVisible = 20,
        eExcitationFilterMP = 25,
        eFCSFilterWheel = 26,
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
        ePolarizationFW = 130,
        eExternalDetectionFW = 140,
        eHalfWavePlateFW = 150,
        eGalvoSlider = 160,
        eTargetSlider = 170,
        eMultiFunctionPort = 180,
        eExcitationFilter405 = 190,
        eGalvoResonantPan = 200,
        eStedBeamSplitter = 210,
        eStedShutterMotor = 211,
        eStedPrism = 212,
        eStedIncoupling = 213,
        eFRETEmissionFW = 500
    }
}
