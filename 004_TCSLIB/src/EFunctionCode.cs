/*
 * Numbers the hardware function units by code, grouped into blocks. The blocks are stepper drives
 * and slider motors from 1, STED alignment and optics from 80, CARS mirrors and delay stage from
 * 100, shutters from 300, thermo sensors from 500, flow control and a monitor diode from 600, and
 * laser models from 700. eFCUnknown is 0, so an unset value reads as unknown. Each block leaves
 * room below the next, so a new code belongs inside its block's unused range.
 */
namespace TCSLIB
{

    public enum EFunctionCode
    {
        eFCUnknown = 0,
        /// <summary>
        /// The test unit puts Left before Right, the reverse of the stepper sliders below.
        /// </summary>
        eFCSPSliderTestUnitLeft = 1,
        eFCSPSliderTestUnitRight = 2,
        /// <summary>
        /// For stepper slider n, Right is 8 + 2n and Left is 9 + 2n. For example, slider 3 gives
        /// Right 14 and Left 15.
        /// </summary>
        eFCStepperSPSlider1Right = 10,
        eFCStepperSPSlider1Left = 11,
        eFCStepperSPSlider2Right = 12,
        eFCStepperSPSlider2Left = 13,
        eFCStepperSPSlider3Right = 14,
        eFCStepperSPSlider3Left = 15,
        eFCStepperSPSlider4Right = 16,
        eFCStepperSPSlider4Left = 17,
        eFCStepperSPSlider5Right = 18,
        eFCStepperSPSlider5Left = 19,
        /// <summary>
        /// Single stepper codes start at 30. The pinhole is 30, the scan field rotator 35, and the
        /// slider-type units 40 to 44.
        /// </summary>
        eFCStepperPinhole = 30,
        eFCStepperScanFieldRotator = 35,
        eFCStepperGalvoSlider = 40,
        eFCStepperTargetSlider = 41,
        eFCStepperExternalDetectionFW = 42,
        eFCStepperMultiFunctionPort = 43,
        eFCStepperGalvoResPan = 44,
        /// <summary>
        /// Filter wheel and splitter steppers run from 50 to 66 with 63 left unused.
        /// </summary>
        eFCStepperExcitationBeamSplitter = 50,
        eFCStepperUVLensWheel = 51,
        eFCStepperExcitationFilterUV = 52,
        eFCStepperExcitationFilterMP = 53,
        eFCStepperExcitationFilter405 = 54,
        eFCStepperPolarisationFW = 55,
        eFCStepperFCSFilterwheel = 56,
        eFCStepperAttenuationMP = 57,
        eFCStepperExcitationFilterMP2 = 58,
        eFCStepperExcBeamSplitterAOI10 = 59,
        eFCStepperAttenuationMP2 = 60,
        eFCStepperBeamExpander = 61,
        eFCStepperBlockfilterFW = 62,
        eFCStepperNotchFilterWheel1 = 64,
        eFCStepperNotchFilterWheel2 = 65,
        eFCStepperX2LensChanger = 66,
        /// <summary>
        /// STED codes use two ranges: 80 to 85 for beam routing, phase filters and steering, then
        /// 90 to 99 for alignment axes and optics.
        /// </summary>
        eFCStedAlignBeamRoutingX = 80,
        eFCStedAlignBeamRoutingY = 81,
        eFCStedPhaseFilterBeam1 = 82,
        eFCStedPhaseFilterBeam2 = 83,
        eFCStedAlignBeamSteeringX = 84,
        eFCStedAlignBeamSteeringY = 85,
        eFCStedAlignX1 = 90,
        eFCStedAlignY1 = 91,
        eFCStedAlignX2 = 92,
        eFCStedAlignY2 = 93,
        eFCStedShutterMotor = 94,
        eFCStedPrism = 95,
        eFCStedMainBeamSplitter = 96,
        eFCStedMotorizedRotationPlate = 97,
        /// <summary>
        /// These 635 alignment axes take 98 and 99, the last numbers before the CARS block at 100.
        /// </summary>
        eFCStedAlign_635_X1 = 98,
        eFCStedAlign_635_Y1 = 99,
        /// <summary>
        /// CARS codes form X/Y pairs for each mirror, near before far and pump before Stokes,
        /// ending with the delay stage at 108.
        /// </summary>
        eFCStepperCARSPumpMirrorNearX = 100,
        eFCStepperCARSPumpMirrorNearY = 101,
        eFCStepperCARSPumpMirrorFarX = 102,
        eFCStepperCARSPumpMirrorFarY = 103,
        eFCStepperCARSStokesMirrorNearX = 104,
        eFCStepperCARSStokesMirrorNearY = 105,
        eFCStepperCARSStokesMirrorFarX = 106,
        eFCStepperCARSStokesMirrorFarY = 107,
        eFCStepperCARSStokesDelayStageDriver = 108,
        /// <summary>
        /// Shutter codes run without gaps from 300 to 333, one per light source.
        /// </summary>
        eFCShutter_633_HeNe = 300,
        eFCShutter_594_HeNe = 301,
        eFCShutter_561_DPSS = 302,
        eFCShutter_543_HeNe = 303,
        eFCShutter_488_Ar = 304,
        eFCShutter_442_DPSS = 305,
        eFCShutter_405_Imaging = 306,
        eFCShutter_351_UV = 307,
        eFCShutter_488_Advance = 308,
        eFCShutter_405_Advance = 309,
        eFCShutter_MP1 = 310,
        eFCShutter_MP2 = 311,
        eFCShutter_FCS = 312,
        eFCShutter_MFP1 = 313,
        eFCShutter_MFP2 = 314,
        eFCShutter_Pulsed_635_Vis = 315,
        eFCShutter_SuperContinuum_Vis = 316,
        eFCShutter_STED_Depletion1 = 317,
        eFCShutter_STED_Depletion2 = 318,
        eFCShutter_Coherent_Saphire488_200 = 319,
        eFCShutter_MP3 = 320,
        eFCShutter_MP4 = 321,
        eFCShutter_SuperContinuum_Vis_2 = 322,
        eFCShutter_OPO = 323,
        eFCShutter_OneFive_775 = 324,
        eFCShutter_MPB_592 = 325,
        eFCShutter_Pulsed_531_Vis = 326,
        eFCShutter_355_UV = 327,
        eFCShutter_349_UV_pulsed = 328,
        eFCShutter_CARS1 = 329,
        eFCShutter_CARS2 = 330,
        eFCShutter_Pump = 331,
        eFCShutter_Stokes = 332,
        eFCShutter_FSOPO = 333,
        /// <summary>
        /// This code sits alone at 400, between the last shutter (333) and the thermo block at 500.
        /// </summary>
        eFCShutter_Reserved = 400,
        eFCThermoA = 500,
        eFCThermoB = 501,
        eFCThermoC = 502,
        eFCThermoD = 503,
        /// <summary>
        /// The 600 block mixes flow control with the STED monitor diode at 601.
        /// </summary>
        eFCFlowControlA = 600,
        eFCStedMonitorDiode = 601,
        /// <summary>
        /// Laser codes run from 700 to 717 and from 720 to 734, leaving 718 and 719 unused.
        /// </summary>
        eFCLaser_Lasos_LGK_7872ML_05_Argon = 700,
        eFCLaser_MellesGriot_85_YCA_010_DPSS561 = 701,
        eFCLaser_Lasos_LGK_7654_15_HeNe633 = 702,
        eFCLaser_Lasos_LGK_7512_P_HeNe594 = 703,
        eFCLaser_Lasos_LGK_7786_P100_HeNe543 = 704,
        eFCLaser_Coherent_Radius_405_50 = 705,
        eFCLaser_Omicron_Laser_Diode_442_407_06 = 706,
        eFCLaser_Lasos_YLK_6110_T_DPSS561 = 707,
        eFCLaser_Lasos_GLK_3250_T01_Diode_532 = 708,
        eFCLaser_Coherent_CUBE_405_50C = 709,
        eFCLaser_Coherent_CUBE_375_8C = 710,
        eFCLaser_Coherent_CUBE_375_8C_PLUS_405_50C = 711,
        eFCLaser_Coherent_Sapphire_488_200 = 712,
        eFCLaser_Spectra_Physics_Explorer_349_120 = 713,
        eFCLaser_Coherent_CUBE_405_100C = 714,
        eFCLaser_Point_Source_iFLEX_405_50_NP = 715,
        eFCLaser_Point_Source_iFLEX_405_100_NP = 716,
        eFCLaser_Coherent_Genesis_355_80 = 717,
        eFCLaser_Coherent_OBIS_405_LX = 720,
        eFCLaser_Coherent_OBIS_448_LX = 721,
        eFCLaser_Coherent_OBIS_458_LS = 722,
        eFCLaser_Coherent_OBIS_473_LX = 723,
        eFCLaser_Coherent_OBIS_488_LX = 724,
        eFCLaser_Coherent_Sapphire_488_150LP = 725,
        eFCLaser_Coherent_OBIS_514_LS = 726,
        eFCLaser_Coherent_OBIS_552_LS = 727,
        eFCLaser_Coherent_OBIS_594_LS = 728,
        eFCLaser_Coherent_OBIS_638_LX = 729,
        eFCLaser_Lasos_VLK_0550_T_Diode_405 = 730,
        eFCLaser_Lasos_VLK_4840_T_Diode_448 = 731,
        eFCLaser_Lasos_VLK_7320_T_Diode_473 = 732,
        eFCLaser_Lasos_YLK_6120_T_DPSS_561 = 733,
        eFCLaser_Lasos_RLK_3920_T_Diode_639 = 734,
        /// <summary>
        /// This code sits at 750, above the last laser code 734.
        /// </summary>
        eFCLaser_Reserved = 750,
    }
}
