/*
 * Static facade over the hardware commands for PMTs, AOTF, shutters and firmware reinit. Each
 * method checks CAppEnvironment.IsSPE() on every call. In SPE mode it returns a fixed value and
 * does not contact the hardware; otherwise it forwards to the CNetInstance method of the same
 * name. The fixed values differ: getters return -1 or empty or placeholder data, the PMT, shutter
 * and Reinit setters return false, and the AOTF setters return true. GetInstance is a separate
 * lazily cached accessor.
 */
using System;

namespace ObraDex.HWInterface
{
    public class CFirmwareInterface
    {
        /// <summary>
        /// Cached by GetInstance; it is not used by the static command methods.
        /// </summary>
        private static object m_instance = null;

        private CFirmwareInterface()
        {
        }

        /// <summary>
        /// Picks the environment object in SPE mode and the CNetInstance instance otherwise, then
        /// caches it. IsSPE is only checked on the first call, and callers must cast the returned
        /// object.
        /// </summary>
        public static object GetInstance()
        {
            if (m_instance == null)
            {
                if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
                {
                    m_instance = ObraDex.Global.Environment.CAppEnvironment.GetInstance();
                }
                else
                {
                    m_instance = ObraDex.HWInterface.CNetInstance.GetInstance();
                }
            }
            return m_instance;
        }

        /// <summary>
        /// Returns an empty string in SPE mode.
        /// </summary>
        public static string SendCmd(string cmd)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return "";
            }
            else
            {
                return CNetInstance.SendCmd(cmd);
            }
        }

        /// <summary>
        /// Returns false in SPE mode, so callers cannot tell that apart from a failed write.
        /// </summary>
        public static bool SetPMTHV( int Channel, int HVValue )     
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return false;
            }
            else
            {
                return CNetInstance.SetPMTHV(Channel, HVValue);
            }
        }

        /// <summary>
        /// -1 in SPE mode; the PMT test's BackupPMTs then records -1 as the high voltage to
        /// restore.
        /// </summary>
        public static int GetPMTHV(int Channel)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return -1;
            }
            else
            {
                return CNetInstance.GetPMTHV(Channel);
            }
        }

        public static bool SetPMTOffset(int Channel, int OffsetValue)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return false;
            }
            else
            {
                return CNetInstance.SetPMTOffset(Channel, OffsetValue);
            }
        }

        /// <summary>
        /// -1 in SPE mode, which lies outside the PMT test's offset window.
        /// </summary>
        public static int GetPMTOffset(int Channel)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return -1;
            }
            else
            {
                return CNetInstance.GetPMTOffset(Channel);
            }
        }

        public static bool SetPMTLed(int Channel, int LedValue)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return false;
            }
            else
            {
                return CNetInstance.SetPMTLed(Channel, LedValue);
            }
        }

        /// <summary>
        /// -1 in SPE mode; BackupPMTs stores that as an LED level of 0.
        /// </summary>
        public static int GetPMTLed(int Channel)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return -1;
            }
            else
            {
                return CNetInstance.GetPMTLed(Channel);
            }
        }

        /// <summary>
        /// In SPE mode this returns one element of -1, so code that reads element 0 still gets a
        /// value.
        /// </summary>
        public static int[] GetPMTADC(int Channel, int CntValues, ObraDex.Global.Enums.CEnums.ePMTADCMode eMode)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return new int[1] { -1 };
            }
            else
            {
                return CNetInstance.GetPMTADC(Channel, CntValues, eMode);
            }
        }

        /// <summary>
        /// Returns an empty string in SPE mode.
        /// </summary>
        public static string GetOneWireID( int device )
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
        {
            return string.Empty;
        }
            else
        {
            return CNetInstance.GetOneWireID(device);
        }
        }

        public static int GetAOTFTempCompMode( int Channel )
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return -1;
            }
            else
            {
                return CNetInstance.GetAOTFTempCompMode(Channel);
            }
        }
        
        /// <summary>
        /// In SPE mode this returns a five-element array of zeros, as new float[5] gives.
        /// </summary>
        public static float[] GetAOTFTempCoefficients( int Channel )
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return new float[5];
            }
            else
            {
                return CNetInstance.GetAOTFTempCoefficients(Channel);
            }
        }
        
        /// <summary>
        /// Returns true in SPE mode, unlike the PMT setters, so AOTF callers see success when
        /// nothing was written.
        /// </summary>
        public static bool SetAOTFTempCoefficients(int nMakePermanent, int nPort, int nCoeffNr, float fTempCoeff)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return true;
            }
            else
            {
                return CNetInstance.SetAOTFTempCoefficients(nMakePermanent, nPort, nCoeffNr, fTempCoeff);
        }
        }

        /// <summary>
        /// In SPE mode this returns a fixed two-element array instead of a value read from the
        /// device.
        /// </summary>
        public static int[] GetAOTFCTIVersion(int Channel)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return new int[2] { 0,20081021 };
            }
            else
            {
                return CNetInstance.GetAOTFCTIVersion(Channel);
            }
        }

        /// <summary>
        /// Returns a space character in SPE mode.
        /// </summary>
        public static char GetAOTFType(int Channel)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return ' ';
            }
            else
            {
                return CNetInstance.GetAOTFType(Channel);
        }
        }

        /// <summary>
        /// Returns true in SPE mode without setting anything.
        /// </summary>
        public static bool SetAotfFreq(int nPort, int nChannel, int nFreq)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return true;
            }
            else
            {
                return CNetInstance.SetAotfFreq(nPort, nChannel, nFreq);
            }
        }

        /// <summary>
        /// -1 in SPE mode.
        /// </summary>
        public static int GetAotfFreq(int nPort, int nChannel)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return -1;
            }
            else
            {
                return CNetInstance.GetAotfFreq(nPort, nChannel);
            }
        }

        /// <summary>
        /// Returns true in SPE mode without setting anything.
        /// </summary>
        public static bool SetAotfPower(int nPort, int nChannel, int nPower)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return true;
            }
            else
            {
                return CNetInstance.SetAotfPower(nPort, nChannel, nPower);
            }
        }

        public static int GetAotfPower(int nPort, int nChannel)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return -1;
            }
            else
            {
                return CNetInstance.GetAotfPower(nPort, nChannel);
            }
        }

        /// <summary>
        /// Returns true in SPE mode without setting anything.
        /// </summary>
        public static bool SetAotfBlnk(int nPort, ObraDex.Global.Enums.CEnums.eBlankingMode Mode)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
        {
            return true;
        }
            else
        {
            return CNetInstance.SetAotfBlnk(nPort, Mode);
        }
        }

        /// <summary>
        /// -1 in SPE mode.
        /// </summary>
        public static int GetCTIGetDiagADC(int nPort, int nChannel)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return -1;
            }
            else
            {
                return CNetInstance.GetCTIGetDiagADC(nPort, nChannel);
            }
        }

        /// <summary>
        /// Returns true in SPE mode without setting anything.
        /// </summary>
        public static bool SetAotfDAC(int nPort, int nChannel, int nDAC)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return true;
            }
            else
            {
                return CNetInstance.SetAotfDAC(nPort, nChannel, nDAC);
            }
        }

        public static int GetAotfDAC(int nPort, int nChannel)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return -1;
            }
            else
            {
                return CNetInstance.GetAotfDAC(nPort, nChannel);
            }
        }


        /// <summary>
        /// This and the following diagnostic test getters all return -1 in SPE mode.
        /// </summary>
        public static int GetAoftDiagTestVoltages(int Port)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return -1;
            }
            else
            {
                return CNetInstance.GetAoftDiagTestVoltages(Port);
            }
        }
        public static int GetAoftDiagTestDaughterboard(int Port)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return -1;
            }
            else
            {
                return CNetInstance.GetAoftDiagTestDaughterboard(Port);
            }
        }
        public static int GetAoftDiagTestEOM(int Port)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return -1;
            }
            else
            {
                return CNetInstance.GetAoftDiagTestEOM(Port);
            }
        }
        public static int GetAoftDiagTest405nm(int Port)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return -1;
            }
            else
            {
                return CNetInstance.GetAoftDiagTest405nm(Port);
            }
        }
        public static int GetAoftDiagTestSTED(int Port)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return -1;
            }
            else
            {
                return CNetInstance.GetAoftDiagTestSTED(Port);
            }
        }
        public static int GetAoftDiagTestWLL(int Port)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return -1;
            }
            else
            {
                return CNetInstance.GetAoftDiagTestWLL(Port);
            }
        }

        /// <summary>
        /// -1 in SPE mode.
        /// </summary>
        public static int GetShutterState(ushort unFunctionCode)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return -1;
            }
            else
            {
                return CNetInstance.GetShutterState(unFunctionCode);
            }
        }

        /// <summary>
        /// Returns false in SPE mode, like the PMT setters.
        /// </summary>
        public static bool SetShutterState(ushort unFunctionCode, int nState)
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
            {
                return false;
            }
            else
            {
                return CNetInstance.SetShutterState(unFunctionCode, nState);
            }
        }

        /// <summary>
        /// Returns false in SPE mode, so a caller sees the reinit as failed there.
        /// </summary>
        public static bool Reinit()
        {
            if (ObraDex.Global.Environment.CAppEnvironment.GetInstance().IsSPE())
        {
            return false;
        }
            else
            {
            return CNetInstance.Reinit();
        }
    }
    }
}
