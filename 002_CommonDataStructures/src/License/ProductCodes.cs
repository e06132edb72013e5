/*
 * License product codes held as unsigned numbers and grouped in ranges. The 10000s cover LAS AF
 * features, the 15000s cover LASDiag tools, and the 30000s cover matrix, mosaic and related
 * options. BaseLicense and GeneralLicense_Camera_Confocal_Option share values with other members,
 * so converting either value back to a name may give either of its names.
 */
using System;

namespace CommonDataStructures.License
{
	[Flags]
	public enum ProductCodes : uint
	{
		/// <summary>
		/// The LAS AF block mostly steps by ten, starting from the base license at 10000.
		/// </summary>
		LASAFBaseLicense			= 10000,
		/// <summary>
		/// Other name of LASAFBaseLicense used by callers.
		/// </summary>
		BaseLicense					= LASAFBaseLicense,

		LASAFAcquisition			= 10010,
		LASAFLiveDataMode			= 10020,
		LASAF3D						= 10030,
		LASAFColocalization			= 10040,
		LASAFDyeFinder				= 10050,
		LASAFDeconvolution			= 10060,
        /// <summary>
        /// 10061 sits between 10060 and 10070, so the 2D variant stays next to deconvolution
        /// without shifting later codes.
        /// </summary>
        LASAFDeconvolution2D        = 10061,
		LASAFFRET					= 10070,
		LASAFFRAP					= 10080,
		LASAFMotionSpy				= 10090,
		LASAFMacroDev				= 10100,
		LASAFEFIC					= 10110,
		LASAFElectrophysiology		= 10120,
        LASAFElectrophysiologyWF    = 10130,
        LASAFAF6000E                = 10200,
		LASAFAF6000EUpgrade			= 10210,
        LASAFWellPlateScreening     = 10220,
        LASAFCameraConfocalSwitch   = 10230,
        /// <summary>
        /// Other name of LASAFCameraConfocalSwitch used by callers.
        /// </summary>
        GeneralLicense_Camera_Confocal_Option = LASAFCameraConfocalSwitch,
        LASAF_SMD_FCS               = 10240,
        LASAF_SMD_FLIM              = 10250,
        /// <summary>
        /// From 10260 on, the codes count up by one instead of by ten, up to 10270.
        /// </summary>
        LASAFGIST                   = 10260,
        LASAF_MarkAndFind           = 10261,
        LASAF_TimeLapse             = 10262,
        LASAF_CameraDriver          = 10263,
        LASAF_MultiChannelAcquisition = 10264,
        LASAF_ZControlAutofocus     = 10265,
        LASAF_RatioImaging          = 10266,
        LASAF_MosaicPlus            = 10267,
        LASAFWellPlateScreeningBase = 10268,
        LASAFAcquisitionBlocker     = 10269,
        LASAFWidefieldOnly          = 10270,

        /// <summary>
        /// The LASDiag codes group by tens, with 15010 to 15012 and 15020 to 15022 each counting up
        /// by one.
        /// </summary>
        LASDiag_Basic				= 15000,
		LASDiag_Admin				= 15001,
		LASDiag_KeyGenerator		= 15002,
		LASDiag_SP5_VFO				= 15010,
		LASDiag_SP5_SIT				= 15011,
		LASDiag_SP5_Service			= 15012,
		LASDiag_SPE_VFO				= 15020,
		LASDiag_SPE_SIT				= 15021,
		LASDiag_SPE_Service			= 15022,
        /// <summary>
        /// LASDiag_Last is 15061, above every other LASDiag value shown here.
        /// </summary>
        LASDiag_Last = 15061,
        
        /// <summary>
        /// Matrix and mosaic options count up by one, from 30000 to 30013.
        /// </summary>
        LASAFSingleRegularMatrix = 30000,
        LASAFMultipleRegularMatrices = 30001,
        LASAFMultipleRegularMatricesDifferentPositions = 30002,
        LASAFMultipleRegularMatricesDifferentSubmatrices = 30003,
        LASAFMatrixwithMarkFindModeRandomFields = 30004,
        LASAFSingleMosaicFixSize = 30005,
        LASAFMultipleMosaicsFixSize = 30006,
        LASAFSingleSelectedMosaicFixSize = 30007,
        LASAFMultipleSelectedMosaicsFixSize = 30008,
        LASAFMultipleSelectedMosaicsFlexibleSize = 30009,
        LASAFMatrixComputerAidedMicroscopy = 30010,
        LASAFMatrixComputerAidedMicroscopyKIT = 30011,
        LASAFMatrixComputerAidedMicroscopySpecial = 30012,
        LASAFOMEDataExport = 30013,
		
		/// <summary>
		/// A separate block at 30100 to 30103 holds matrix add-ons, and 30200 to 30201 holds the
		/// scanning-template and tile-scan options.
		/// </summary>
		LASAFMatrixSingleObjectTracking = 30100,
		LASAFMatrixWaterDispenser = 30101,
		LASAFMatrixZDriftCompensation = 30102,
		LASAFMatrixAdvancedTrigger = 30103,
		LASAFAdjustableScanningTemplates = 30200,
		LASAFAdvancedTileScan = 30201
	}
}
