/*
 * Translates between CAN function codes, display names, firmware flash IDs and serial device
 * numbers using static lookup tables. CreateFCList builds all six tables lazily on the first
 * lookup, guarded by FC_FcName being null, and every lookup method calls it first. Each reverse
 * table is built by enumerating its forward table, so where several keys share a value, only one
 * of them survives in the reverse table. Lookups never throw: a missing key either yields null
 * from the Hashtable indexer or throws on unboxing, and the catch returns a fallback value.
 * FCtoSubModuleType needs no tables and classifies a code by numeric range alone.
 */
using System;
using System.Collections;
using ObraDex.HWInterface;

namespace ObraDex.HWInterface
{
	public class CLCSFunctionCodes
	{
		/// <summary>
		/// The forward and reverse tables are filled once and only read afterwards; each pair must
		/// be kept consistent, since the reverse table is derived from the forward one.
		/// </summary>
		private static Hashtable FC_FcName;    //FoctionCode -> Name
		private static Hashtable FcName_FC;    //Name -> FoctionCode
        
		private static Hashtable FC_FlashID;        //FunctionCode -> FlashID
		private static Hashtable FlashID_FC;        //FlashID -> FunctionCode

		private static Hashtable SerialDevice_FlashID;   //SerialDevice -> FlashID  (Remote Care only)
		private static Hashtable FlashID_SerialDevice;	 //FlashID -> SerialDevice  (Remote Care only)

		public CLCSFunctionCodes()
		{}

		private static void CreateFCList()
		{
			// Only FC_FcName is tested, so if an exception escaped partway through, later calls
			// would find it non-null and skip rebuilding the remaining tables.
			if (FC_FcName == null )
			{
				FC_FcName = new Hashtable();
				FcName_FC = new Hashtable();
				// definition of Functioncodes
				FC_FcName.Add((UInt16)0, "Name not defined");

				FC_FcName.Add((UInt16)1, "SP Testunit Left");
				FC_FcName.Add((UInt16)2, "SP Testunit Right");
				FC_FcName.Add((UInt16)10, "SP Slider 1 Right");
				FC_FcName.Add((UInt16)11, "SP Slider 1 Left");
				FC_FcName.Add((UInt16)12, "SP Slider 2 Right");
				FC_FcName.Add((UInt16)13, "SP Slider 2 Left");
				FC_FcName.Add((UInt16)14, "SP Slider 3 Right");
				FC_FcName.Add((UInt16)15, "SP Slider 3 Left");
				FC_FcName.Add((UInt16)16, "SP Slider 4 Right");
				FC_FcName.Add((UInt16)17, "SP Slider 4 Left");
				FC_FcName.Add((UInt16)18, "SP Slider 5 Right");
				FC_FcName.Add((UInt16)19, "SP Slider 5 Left");
				FC_FcName.Add((UInt16)30, "Variable Pinhole");
				FC_FcName.Add((UInt16)35, "Scanfield Rotator");
				FC_FcName.Add((UInt16)40, "Galvo Slider");
				FC_FcName.Add((UInt16)41, "Target Slider"); 
				FC_FcName.Add((UInt16)42, "External Detection FW");
				FC_FcName.Add((UInt16)43, "Multi Function Port");
                FC_FcName.Add((UInt16)44, "Galvo Resonant Pan");

				FC_FcName.Add((UInt16)50, "Exitation Beam Splitter");
				FC_FcName.Add((UInt16)51, "UV Lenswheel");
				FC_FcName.Add((UInt16)52, "Exitation Filter UV");
				FC_FcName.Add((UInt16)53, "Exitation Filter MP");
				FC_FcName.Add((UInt16)58, "Exitation Filter MP2");
				FC_FcName.Add((UInt16)54, "Exitation Filter 405");
				FC_FcName.Add((UInt16)55, "Polarisation FW");
				FC_FcName.Add((UInt16)56, "FCS FW");
				FC_FcName.Add((UInt16)57, "Attenuation MP");

				FC_FcName.Add((UInt16)60, "Attenuation MP2");

				FC_FcName.Add((UInt16)98, "STED Align 635 X1");
				FC_FcName.Add((UInt16)99, "STED Align 635 Y1");
				FC_FcName.Add((UInt16)90, "STED Align X1");
				FC_FcName.Add((UInt16)92, "STED Align X2");
				FC_FcName.Add((UInt16)91, "STED Align Y1");
				FC_FcName.Add((UInt16)93, "STED Align Y2");
				FC_FcName.Add((UInt16)94, "STED Shutter (Motor)");
				FC_FcName.Add((UInt16)95, "STED Prism");
				FC_FcName.Add((UInt16)97, "STED Motorized Rotation Plate");
				FC_FcName.Add((UInt16)96, "STED Main Beam Splitter");

				FC_FcName.Add((UInt16)80, "STED Align Beamrouting X");
				FC_FcName.Add((UInt16)81, "STED Align Beamrouting Y");

				FC_FcName.Add((UInt16)300, "Shutter 633 HeNe");
				FC_FcName.Add((UInt16)301, "Shutter 594 HeNe");
				FC_FcName.Add((UInt16)302, "Shutter 561 DPSS");
				FC_FcName.Add((UInt16)303, "Shutter 543 HeNe");
				FC_FcName.Add((UInt16)304, "Shutter 488 Ar");
				FC_FcName.Add((UInt16)305, "Shutter 442 DPSS");
				FC_FcName.Add((UInt16)306, "Shutter 405 Imaging");
				FC_FcName.Add((UInt16)307, "Shutter 351 UV");
				FC_FcName.Add((UInt16)308, "Shutter 488 Advance");
				FC_FcName.Add((UInt16)309, "Shutter 405 Advance");
				FC_FcName.Add((UInt16)310, "Shutter MP1");
				FC_FcName.Add((UInt16)311, "Shutter MP2");
				FC_FcName.Add((UInt16)320, "Shutter MP3");
				FC_FcName.Add((UInt16)321, "Shutter MP4");
				FC_FcName.Add((UInt16)312, "Shutter FCS");
				FC_FcName.Add((UInt16)313, "Shutter MFP1"); 
				FC_FcName.Add((UInt16)314, "Shutter MFP2"); 
				FC_FcName.Add((UInt16)315, "Shutter Pulsed 635 Vis");
				FC_FcName.Add((UInt16)316, "Shutter WLL Visible"); 
				FC_FcName.Add((UInt16)322, "Shutter WLL Visible 2");  
				FC_FcName.Add((UInt16)317, "Shutter STED Depletion 1");
				FC_FcName.Add((UInt16)318, "Shutter STED Depletion 2");
				FC_FcName.Add((UInt16)319, "Shutter Coherent Saphire 488_200");
				FC_FcName.Add((UInt16)323, "Shutter OPO");
				FC_FcName.Add((UInt16)324, "Shutter OneFive 775");
                FC_FcName.Add((UInt16)325, "Shutter MPB 592");
				FC_FcName.Add((UInt16)326, "Shutter Pulsed 531 Vis");
				FC_FcName.Add((UInt16)327, "Shutter 355 UV");
                FC_FcName.Add((UInt16)328, "Shutter 349 UV pulsed");
				FC_FcName.Add((UInt16)400, "Shutter Reserved");

				FC_FcName.Add((UInt16)500, "Thermo A");
				FC_FcName.Add((UInt16)501, "Thermo B");
				FC_FcName.Add((UInt16)502, "Thermo C");
				FC_FcName.Add((UInt16)503, "Thermo D");

				FC_FcName.Add((UInt16)601, "STED Monitordiode");
				FC_FcName.Add((UInt16)600, "Flowcontrol A");

				FC_FcName.Add((UInt16)700, "Lasos LGK 7872ML-05 + LGN4000 (Argon) [Analog]");
				FC_FcName.Add((UInt16)701, "MellesGriot 85-YCA-010 (DPSS 561) [UARTMG]");
				FC_FcName.Add((UInt16)702, "LGK 7654-15 (HeNe 633) [Simple]");
				FC_FcName.Add((UInt16)703, "Lasos LGK 7512 P (HeNe 594) [Simple]");
				FC_FcName.Add((UInt16)704, "Lasos LGK 7786 P100 (HeNe 543) [Simple]");
				FC_FcName.Add((UInt16)705, "Coherent Radius 405-50 [Simple]");
				FC_FcName.Add((UInt16)706, "Omicron Laser Diode 442nm 407-06 [Simple]");
				FC_FcName.Add((UInt16)707, "Lasos YLK 6110 T (DPSS 561) [UARTLA]");
				FC_FcName.Add((UInt16)708, "Lasos GLK 3250 T01 [UARTLA]");
                FC_FcName.Add((UInt16)709, "Coherent CUBE 405 50C [Simple]");
                FC_FcName.Add((UInt16)710, "Coherent CUBE 375 8C [Simple]");
                FC_FcName.Add((UInt16)711, "Coherent CUBE 375 8C PLUS 405 50C [Simple]");
                FC_FcName.Add((UInt16)712, "Coherent Sapphire 488 200 [Analog]");
                FC_FcName.Add((UInt16)713, "Spectra Physics Explorer 349 120 [Simple]");
                FC_FcName.Add((UInt16)714, "Coherent CUBE 405 100C [Simple]");
                FC_FcName.Add((UInt16)715, "Laser Point Source IFlex 405 50 NP [Simple]");
                FC_FcName.Add((UInt16)716, "Laser Point Source IFlex 405 100 NP [Simple]");
                FC_FcName.Add((UInt16)717, "Coherent Genesis 355 80 [Simple]");
                FC_FcName.Add((UInt16)750, "Laser Reserved [Simple]");

				// definition of reverse hash table
				Hashtable TempList = FC_FcName;
				IDictionaryEnumerator TempEnum = TempList.GetEnumerator();
				string cTemp;
				UInt16 nTemp;

				// The enumerator is advanced exactly Count times instead of using foreach, which
				// visits each entry once while the table is not modified.
				for (int i = 0; i < TempList.Count; i++)
				{
					TempEnum.MoveNext();		// work with this element instead of Current to support PocketPCs 
					cTemp = (string)TempEnum.Value;
					nTemp = (UInt16)TempEnum.Key;
					// No try here, unlike the later reverse loops: display names must stay unique,
					// or Add throws out of CreateFCList.
					FcName_FC.Add((string)TempEnum.Value, (UInt16)TempEnum.Key);
				}

				// table to convert function codes to FlashID for firmware flashing
				FC_FlashID = new System.Collections.Hashtable();
				// Codes missing from this table, such as 1 or the shutter and laser codes, fall
				// back to eFlashId_None in FCtoFlashID.
				FC_FlashID.Add((UInt16)0, TCSLIB.EFlashID.eFlashId_None);					// unknown (not exist)
				FC_FlashID.Add((UInt16)10, TCSLIB.EFlashID.eFlashId_Slider_1);				// SP 1R
				FC_FlashID.Add((UInt16)11, TCSLIB.EFlashID.eFlashId_Slider_1);				// SP 1L
				FC_FlashID.Add((UInt16)12, TCSLIB.EFlashID.eFlashId_Slider_2);				// SP 2R
				FC_FlashID.Add((UInt16)13, TCSLIB.EFlashID.eFlashId_Slider_2);				// SP 2L
				FC_FlashID.Add((UInt16)14, TCSLIB.EFlashID.eFlashId_Slider_3);				// SP 3R
				FC_FlashID.Add((UInt16)15, TCSLIB.EFlashID.eFlashId_Slider_3);				// SP 3L
				FC_FlashID.Add((UInt16)16, TCSLIB.EFlashID.eFlashId_Slider_4);				// SP 4R
				FC_FlashID.Add((UInt16)17, TCSLIB.EFlashID.eFlashId_Slider_4);				// SP 4L
				FC_FlashID.Add((UInt16)18, TCSLIB.EFlashID.eFlashId_Slider_5);				// SP 5R
				FC_FlashID.Add((UInt16)19, TCSLIB.EFlashID.eFlashId_Slider_5);				// SP 5L
				FC_FlashID.Add((UInt16)30, TCSLIB.EFlashID.eFlashId_CanMP_Unified);			// Tube
				FC_FlashID.Add((UInt16)35, TCSLIB.EFlashID.eFlashId_CanMS);					// CanLine (SD/SDZ)
				FC_FlashID.Add((UInt16)40, TCSLIB.EFlashID.eFlashId_Slider_6);				// Galvoslider
				FC_FlashID.Add((UInt16)41, TCSLIB.EFlashID.eFlashId_Slider_7);				// TS
				FC_FlashID.Add((UInt16)42, TCSLIB.EFlashID.eFlashId_ExternalDetectionFw);	// External Detection FW
				FC_FlashID.Add((UInt16)43, TCSLIB.EFlashID.eFlashId_MultiFunctionPort);		// Multi-function port
                FC_FlashID.Add((UInt16)44, TCSLIB.EFlashID.eFlashId_Slider_8);              // GRP

				FC_FlashID.Add((UInt16)50, TCSLIB.EFlashID.eFlashId_Fw_Main_Bsp_Mot);		// BSP
				FC_FlashID.Add((UInt16)51, TCSLIB.EFlashID.eFlashId_Fw_Main_UvFw_Mot);		// UvFW
				FC_FlashID.Add((UInt16)52, TCSLIB.EFlashID.eFlashId_Fw_Main_ExcFW_UV);		// Filter UV
				FC_FlashID.Add((UInt16)53, TCSLIB.EFlashID.eFlashId_Fw_Main_ExcFW_VIS);		// Filter VIS
				FC_FlashID.Add((UInt16)58, TCSLIB.EFlashID.eFlashId_CanMP2);				// Main Excitation Filter Wheel
				FC_FlashID.Add((UInt16)54, TCSLIB.EFlashID.eFlashId_Fw_Main_Exc405_Mot);	// Filter 405
				FC_FlashID.Add((UInt16)55, TCSLIB.EFlashID.eFlashId_Fw_Main_PolFw_Mot);		// PolFW
				FC_FlashID.Add((UInt16)56, TCSLIB.EFlashID.eFlashId_Fw_Main_FcsFw_Mot);		// FCSFW
				FC_FlashID.Add((UInt16)57, TCSLIB.EFlashID.eFlashId_Aotf);					// CanMP Aotf
				FC_FlashID.Add((UInt16)60, TCSLIB.EFlashID.eFlashId_CanMP2_Luminance);		// CanMP 2 Dichroic for emission filter wheel

				// reverse chash table
				Hashtable TempList2 = FC_FlashID;
				IDictionaryEnumerator TempEnum2 = TempList2.GetEnumerator();
				TCSLIB.EFlashID FlashID;
                
				FlashID_FC = new System.Collections.Hashtable();

				// Several codes share a flash ID (10 and 11 both map to Slider_1); Hashtable
				// enumeration order is unspecified, so which code FlashIDtoFC returns for a shared
				// ID is not fixed.
				for (int i = 0; i < TempList2.Count; i++)
				{
					TempEnum2.MoveNext();		// work with this element instead of Current to support PocketPCs 
					FlashID = (TCSLIB.EFlashID)TempEnum2.Value;
                    try
                    {
                        // A duplicate flash ID makes Add throw; the empty catch keeps the first
                        // entry enumerated and drops the rest.
                        FlashID_FC.Add(FlashID, (UInt16)TempEnum2.Key);
                    }
                    catch
                    {}
				}

				// table to convert serial device to FlashID for firmware flashing
				SerialDevice_FlashID = new System.Collections.Hashtable();
				// Keys run consecutively from 0 to 32; numbers above 32 have no entry and resolve
				// to eFlashId_None through the exception path.
				SerialDevice_FlashID.Add((UInt16)0, TCSLIB.EFlashID.eFlashId_None);             // not exist
                SerialDevice_FlashID.Add((UInt16)1, TCSLIB.EFlashID.eFlashId_None);             // not exist
                SerialDevice_FlashID.Add((UInt16)2, TCSLIB.EFlashID.eFlashId_None);             // not exist
                SerialDevice_FlashID.Add((UInt16)3, TCSLIB.EFlashID.eFlashId_None);             // not exist
                SerialDevice_FlashID.Add((UInt16)4, TCSLIB.EFlashID.eFlashId_None);             // not exist
                SerialDevice_FlashID.Add((UInt16)5, TCSLIB.EFlashID.eFlashId_None);             // not exist
				SerialDevice_FlashID.Add((UInt16)6, TCSLIB.EFlashID.eFlashId_Dp_Controller);    // DP controller
                SerialDevice_FlashID.Add((UInt16)7, TCSLIB.EFlashID.eFlashId_None);             // not used
				SerialDevice_FlashID.Add((UInt16)8, TCSLIB.EFlashID.eFlashId_Bsp);              // BSP main board
                SerialDevice_FlashID.Add((UInt16)9, TCSLIB.EFlashID.eFlashId_None);             // not used
                SerialDevice_FlashID.Add((UInt16)10, TCSLIB.EFlashID.eFlashId_None);            // not used
                SerialDevice_FlashID.Add((UInt16)11, TCSLIB.EFlashID.eFlashId_None);            // not used
                SerialDevice_FlashID.Add((UInt16)12, TCSLIB.EFlashID.eFlashId_SampleStage_SA);  // X Y Stage 1
				SerialDevice_FlashID.Add((UInt16)13, TCSLIB.EFlashID.eFlashId_SampleStage_SA);  // X Y Stage 2
                SerialDevice_FlashID.Add((UInt16)14, TCSLIB.EFlashID.eFlashId_None);            // X Y Stage 3
                //AC Power unit (AC Power supply box)
                SerialDevice_FlashID.Add((UInt16)15, TCSLIB.EFlashID.eFlashId_AC_PowerUnit);    // Power supply
                //add devices here after new slider board was introduced
                SerialDevice_FlashID.Add((UInt16)16, TCSLIB.EFlashID.eFlashId_None);
                SerialDevice_FlashID.Add((UInt16)17, TCSLIB.EFlashID.eFlashId_None);
                SerialDevice_FlashID.Add((UInt16)18, TCSLIB.EFlashID.eFlashId_None);
                SerialDevice_FlashID.Add((UInt16)19, TCSLIB.EFlashID.eFlashId_None);
                //serialnumbers must be consecutive
                SerialDevice_FlashID.Add((UInt16)20, TCSLIB.EFlashID.eFlashId_None);
                //GRP Controller
                SerialDevice_FlashID.Add((UInt16)21, TCSLIB.EFlashID.eFlashId_GRP_Controller);    // GRP controller
                SerialDevice_FlashID.Add((UInt16)22, TCSLIB.EFlashID.eFlashId_None);
                SerialDevice_FlashID.Add((UInt16)23, TCSLIB.EFlashID.eFlashId_None);
                SerialDevice_FlashID.Add((UInt16)24, TCSLIB.EFlashID.eFlashId_None);
                SerialDevice_FlashID.Add((UInt16)25, TCSLIB.EFlashID.eFlashId_None);
                SerialDevice_FlashID.Add((UInt16)26, TCSLIB.EFlashID.eFlashId_None);
                SerialDevice_FlashID.Add((UInt16)27, TCSLIB.EFlashID.eFlashId_None);
                SerialDevice_FlashID.Add((UInt16)28, TCSLIB.EFlashID.eFlashId_None);
                SerialDevice_FlashID.Add((UInt16)29, TCSLIB.EFlashID.eFlashId_None);
                SerialDevice_FlashID.Add((UInt16)30, TCSLIB.EFlashID.eFlashId_None);
                SerialDevice_FlashID.Add((UInt16)31, TCSLIB.EFlashID.eFlashId_None);
                SerialDevice_FlashID.Add((UInt16)32, TCSLIB.EFlashID.eFlashId_iONiC);

				// reverse serial chash table
				Hashtable TempList3 = SerialDevice_FlashID;
				IDictionaryEnumerator TempEnum3 = TempList3.GetEnumerator();
				FlashID_SerialDevice = new System.Collections.Hashtable();

				for (int i = 0; i < TempList3.Count; i++)
				{
					TempEnum3.MoveNext();		// work with this element instead of Current to support PocketPCs 
                    try
                    {
                        // Many serial devices map to eFlashId_None, and 12 and 13 both map to
                        // SampleStage_SA, so only one serial number per flash ID is kept here.
                        FlashID_SerialDevice.Add((TCSLIB.EFlashID)TempEnum3.Value, (UInt16)TempEnum3.Key);
                    }
                    catch
                    {}
				}
			} 
		}

		/// <summary>
		/// Collects every value of the EFunctionCode enum whose numeric range matches the requested
		/// module type; it uses no lookup table, so it does not call CreateFCList.
		/// </summary>
		public static ArrayList GetFunctionCodes(CCanSubModule.SubModuleType modultype)
		{
			ArrayList List = new ArrayList();
			Array values = Enum.GetValues(typeof(TCSLIB.EFunctionCode));
			foreach ( int value in values )
			{
				if (CLCSFunctionCodes.FCtoSubModuleType((UInt16)value) == modultype) 
				{
					List.Add((UInt16)value);
				}
			}
			return List;
		}

		/// <summary>
		/// The ranges are half-open: 12 gives eStepperSP, 44 gives eStepper, 400 gives eShutter and
		/// 601 gives eFlowControl. Codes below 10, such as 1 and 2, or from 800 upward, give
		/// eUnknown.
		/// </summary>
		public static CCanSubModule.SubModuleType FCtoSubModuleType(UInt16 nFC)
		{
			if (nFC >= 10 && nFC < 30)
				return CCanSubModule.SubModuleType.eStepperSP;
			if (nFC >= 30 && nFC < 300)
				return CCanSubModule.SubModuleType.eStepper;
			if (nFC >= 300 && nFC < 500)
				return CCanSubModule.SubModuleType.eShutter;
			if (nFC >= 500 && nFC < 600)
				return CCanSubModule.SubModuleType.eThermo;
			if (nFC >= 600 && nFC < 700)
				return CCanSubModule.SubModuleType.eFlowControl;
			if (nFC >= 700 && nFC < 800)
				return CCanSubModule.SubModuleType.eLaser;
			return CCanSubModule.SubModuleType.eUnknown;
		}

		public static string FCtoString(UInt16 nFC)
		{
			// Codes not in the table make the indexer return null, so for example 3 yields null
			// rather than "Name not defined"; that text comes back only for code 0, for 65535, or
			// when an exception occurs.
			CreateFCList();   
			try 
			{
				// 65535 is the value StringtoFC returns for an unknown name, so passing that
				// result back in gives "Name not defined".
				if (nFC<65535)
					return (string)FC_FcName[nFC]; 
				else
					return "Name not defined";
			}
			catch
			{
				return "Name not defined";
			}
		}

		public static UInt16 StringtoFC(string FName)
		{
			CreateFCList();   
			try 
			{
				// An unknown name makes the indexer return null, and unboxing null to UInt16
				// throws; a null name throws inside the Hashtable. Both cases end in the catch.
				return (UInt16)FcName_FC[FName];    
			}
			catch
			{
				// 65535 lies above every defined code and marks the name as not found.
				return 65535;
			}
		}

		public static TCSLIB.EFlashID FCtoFlashID(UInt16 nFC)
		{
			CreateFCList();
			try 
			{
				// A code without a flash entry returns null from the indexer, and unboxing it
				// throws, so for example code 1 lands in the catch and yields eFlashId_None.
				if (nFC<65535)
					return (TCSLIB.EFlashID)FC_FlashID[nFC]; 
				else
					return TCSLIB.EFlashID.eFlashId_None;
			}
			catch
			{
				return TCSLIB.EFlashID.eFlashId_None;
			}
		}

		public static UInt16 FlashIDtoFC(TCSLIB.EFlashID FlashID)
		{
			CreateFCList();   
			try 
			{
				// Negative IDs return 0 without a lookup; eFlashId_None also resolves to 0,
				// through the entry for code 0, so 0 covers both none and not found.
				if (FlashID>=0)
					return (UInt16)FlashID_FC[FlashID];    
				else
					return 0; // undefined
			}
			catch
			{
				return 0; // undefined
			}
		}

		public static TCSLIB.EFlashID SerialDevicetoFlashID(UInt16 SerialDevice)
		{
			CreateFCList();
			try 
			{
				// Device 6 yields eFlashId_Dp_Controller, while 33 has no entry; the failed
				// unboxing is caught and returns eFlashId_None.
				if (SerialDevice<65535)
					return (TCSLIB.EFlashID)SerialDevice_FlashID[SerialDevice]; 
				else
					return TCSLIB.EFlashID.eFlashId_None;
			}
			catch
			{
				return TCSLIB.EFlashID.eFlashId_None;
			}
		}
   
		public static UInt16 FlashIDtoSerialDevice(TCSLIB.EFlashID FlashID)
		{
			CreateFCList();   
			try 
			{
				// Unknown IDs give 0. For eFlashId_None the result is whichever of its many serial
				// numbers was kept when the reverse table was built.
				return (UInt16)FlashID_SerialDevice[FlashID];    
			}
			catch
			{
				return 0; // undefined
			}
		}
	}
}
