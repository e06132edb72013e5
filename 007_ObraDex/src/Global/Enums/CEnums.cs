/*
 * Groups hardware-related enumerations as nested types of one class. They cover version slots,
 * 1-wire serial number slots, sort direction and several device modes.
 */
using System;

namespace ObraDex.Global.Enums
{
	public class CEnums
	{
		/// <summary>Version</summary>
		public enum eHWVersion : int
		{
			/// <summary>
			/// Explicit values fix each slot's number regardless of member order.
			/// </summary>
			eFirmwareBuildDate = 0,
			eMainBoard = 1,
			eInternalDetectorBoard = 2,
			eAotfBoard = 3,
			eExternalDetectorBoard = 4,
			eNDDDetectorBoard = 5,
		}

		/// <summary>
		/// Values are implicit and run upward from 0 for e1wireSN_Mainboard, so inserting or
		/// reordering a member shifts every later value. e1wireSN_End is 33, the number of members
		/// before it.
		/// </summary>
		public enum eOneWireSerials : int 
		{
			e1wireSN_Mainboard ,
			e1wireSN_Internal_Detector_Board,
			e1wireSN_External_Detector_Module,
			e1wireSN_NDD_Detector ,
			e1wireSN_Triggerbox ,
			e1wireSN_Digital_IO_Extension ,
			e1wireSN_Z_Stage ,
			e1wireSN_Scan_Head_ext,
			e1wireSN_X_Galvo ,
			e1wireSN_RefDiode_Intermediate_Image_Board,
			e1wireSN_RefDiode_Fiber_Coupling_Board,
			e1wireSN_Splitterboard ,
			e1wireSN_Y1_Galvo , 
			e1wireSN_Y2_Galvo ,
			e1wireSN_Galvo_Driverboard,
			e1wireSN_PMT0,
			e1wireSN_PMT1,
			e1wireSN_PMT2,
			e1wireSN_PMT3,
			e1wireSN_PMT4,
			e1wireSN_PMT5,
			e1wireSN_PMT6,
			e1wireSN_PMT7,
			e1wireSN_EXTPMT1,
			e1wireSN_EXTPMT2,
			e1wireSN_EXTPMT3,
			e1wireSN_EXTPMT4,
			e1wireSN_NDD1,
			e1wireSN_NDD2,
			e1wireSN_NDD3,
			e1wireSN_NDD4,
			e1wireSN_PSD,
			e1wireSN_AOTF_Board,
			e1wireSN_End
	
		}

		public enum eSortDirection : int {
			eAsc = 0,
			eDesc = 1,
		}

		public enum eBlankingMode : int {
			eAOTFBlanking_LightOff = 0,
			eAOTFBlanking_LightOn = 1,
			eAOTFBlanking_Automatic = 2
		}

		public enum eLeftRight : int {
			eLeft = 0,
			eRight = 1
		}

		public enum ePMTADCMode : int {
			eGetSamples = 0,
			eGetAverageOfSamples = 1
		}
		public enum eGalvoSliderMode : int {
			eResonant = 0,
			eConventional = 1
		}
		public enum eGalvoPanMode : int {
			eCenter = 0
		}
	}
}
