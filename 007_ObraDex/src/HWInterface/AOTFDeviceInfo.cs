/*
 * Finds the AOTF devices reachable through firmware text commands and builds one
 * CAOTFDeviceInfoStructure per reported device. GetDeviceInfo reads the firmware version and
 * searches only when it is at least m_nSupportedVersion. The search sends AotfSeekFirst, then
 * AotfSeekNext until a reply is empty or contains ERROR, and ReadDeviceDetails completes each
 * record with name, channels, type and temperature compensation. Results live in one static list
 * that each search clears and refills, and it is returned by reference. CAOTFDeviceInfoStructure
 * holds one device and checks its read coefficients against factory values.
 */
using System;
using System.Collections;

namespace ObraDex.HWInterface
{
    /// <summary>
    /// Collects information about the connected AOTF devices.
    /// </summary>
    public class CAOTFDeviceInfo
    {
        /// <summary>
        /// Minimum firmware version; with 33, GetDeviceInfo searches only for versions 33 and
        /// above.
        /// </summary>
        private int m_nSupportedVersion = 33;
        // Singleton object
        private static CAOTFDeviceInfo m_instance;
        /// <summary>
        /// Static but created in the private constructor; every search clears and refills this same
        /// list, so lists already returned change too.
        /// </summary>
        private static ArrayList AOTFDevices;
        /// <summary>
        /// Maps a family number, taken from digits of the platform ID, to a device name; family 277
        /// is named from its port instead.
        /// </summary>
        private Hashtable AOTFDeviceNames;

        public static CAOTFDeviceInfo GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new CAOTFDeviceInfo();
            }

            return m_instance;
        }

        /// <summary>
        /// Private constructor for singleton usage.
        /// </summary>
        private CAOTFDeviceInfo()
        {
            AOTFDevices = new ArrayList();
            AOTFDeviceNames = new Hashtable();
            AOTFDeviceNames.Add(276, "AOTF");
            AOTFDeviceNames.Add(277, "CTI");
            AOTFDeviceNames.Add(310, "EOM");
            AOTFDeviceNames.Add(313, "405nm");
            AOTFDeviceNames.Add(314, "STED");
            AOTFDeviceNames.Add(316, "WLL");
        }

        public ArrayList GetDeviceInfo()
        {
            // GetFWVersion gives -1 when the version can't be read, so that case returns null
            // rather than a list.
            if (GetFWVersion() > (m_nSupportedVersion - 1))
            {
                SearchAOTFDevices();
                return AOTFDevices;
            }
            return null;
        }

        private int GetFWVersion()
        {
            int nVersion = -1;
            string sRetval = "";

            //Get version
            string strParams = string.Format("GETVERSION 3\r\n");
            sRetval = CFirmwareInterface.SendCmd(strParams);

            try
            {
                if (sRetval != "")
                {
                    char[] trimArray = new char[] { ',', ' ' };
                    string[] infoArray = sRetval.Split(trimArray,
                        StringSplitOptions.RemoveEmptyEntries);
                    // The reply is split on commas and spaces with empty entries dropped, and the
                    // fourth token is the version; tokens A, B, C, 35 yield 35.
                    nVersion = int.Parse(infoArray[3]);
                }
                else
                {
                    nVersion = -1;
                }
            }
            catch
            {
            }
            // Stays -1 for an empty reply, fewer than four tokens or a non-integer fourth token,
            // since the catch keeps the initial value.
            return nVersion;
        }

        private void SearchAOTFDevices()
        {
            AOTFDevices.Clear();
            string sRetval = "";

            // Suche AOTFs
            string strParams = string.Format("AotfSeekFirst\r\n");
            try
            {
                int nCount = 0;
                sRetval = CFirmwareInterface.SendCmd(strParams);
                // The first device is parsed only if the reply isn't a sentinel reply by
                // ReturnisEmpty and has no ERROR; otherwise the list stays empty.
                if (!ReturnisEmpty(sRetval) && sRetval.IndexOf("ERROR") == -1)
                {
                    CAOTFDeviceInfoStructure oInfo = new CAOTFDeviceInfoStructure();
                    //Serialnumber, Aotfplatformid, Usbport, (opt.)Message
                    string[] infoArray = sRetval.Split(',');
                    for (int i = 0; i < infoArray.Length; i++)
                    {
                        // Splitting on commas alone keeps the blank after each comma, which is
                        // removed here before parsing.
                        infoArray[i] = infoArray[i].TrimStart(' ');
                    }
                    // The setter parses hex with Convert.ToInt64 base 16, which accepts a leading
                    // 0x; non-hex text, or fewer than three fields at the next line, throws and
                    // the outer catch ends the search.
                    oInfo.sSerialNumberHexString = infoArray[0];
                    oInfo.nAOTFPort = Convert.ToInt32(infoArray[2], 10);
                    try
                    {
                        oInfo.lPlatformID = Convert.ToInt64(infoArray[1], 10);
                    }
                    catch
                    {
                        // Fallback for a non-integer platform ID; its digits 2 to 4 are 000,
                        // giving family 0, which the name table lacks, so sName becomes null.
                        oInfo.lPlatformID = 3500000;
                    }

                    // Exta code from diag mod to ID
                    long lMachineType = oInfo.lPlatformID;
                    // The family is the three decimal digits after the first two: platform ID
                    // 1231045 gives 310. IDs shorter than five digits make Substring throw, ending
                    // the search.
                    int currFWFam = Convert.ToInt32(lMachineType.ToString().Substring(2, 3), 10);

                    float[] fFaktorySetting = new float[5];
                    // The limits are set as a default; the factory setting stays all zero
                    // unless the device has a known factory curve.
                    float[] fCoeffLimit = new float[5] { 0.0000001f, 0.00000001f, 0.0000000001f, 0.0000000000001f, 0.0f };
                    // Copies the five values into the device's own arrays; ReadDeviceDetails may
                    // overwrite them for known device names.
                    oInfo.SetTempCoeffSettings(fFaktorySetting, fCoeffLimit);
                    // The first device is named, checked for channels, type and compensation
                    // the same way as every later device.
                    ReadDeviceDetails(oInfo, currFWFam);

                    AOTFDevices.Add(oInfo);

                    nCount++;

                    strParams = string.Format("AotfSeekNext\r\n");
                    // Asks for the next device each pass; the first reply that ReturnisEmpty flags
                    // or that contains ERROR adds nothing and ends the loop.
                    do
                    {
                        sRetval = CFirmwareInterface.SendCmd(strParams);

                        if (!ReturnisEmpty(sRetval) && sRetval.IndexOf("ERROR") == -1)
                        {
                            oInfo = new CAOTFDeviceInfoStructure();
                            //Serialnumber, Aotfplatformid, Usbport, (opt.)Message
                            infoArray = sRetval.Split(',');
                            for (int i = 0; i < infoArray.Length; i++)
                            {
                                infoArray[i] = infoArray[i].TrimStart(' ');
                            }
                            oInfo.sSerialNumberHexString = infoArray[0];
                            oInfo.nAOTFPort = Convert.ToInt32(infoArray[2], 10);
                            try
                            {
                                oInfo.lPlatformID = Convert.ToInt64(infoArray[1], 10);
                            }
                            catch
                            {
                                oInfo.lPlatformID = 3500000;
                            }

                            // Exta code from diag mod to ID
                            currFWFam = Convert.ToInt32(oInfo.lPlatformID.ToString().Substring(2, 3), 10);
                            ReadDeviceDetails(oInfo, currFWFam);
                            AOTFDevices.Add(oInfo);
                        }
                        nCount++;
                    } while (!ReturnisEmpty(sRetval) && sRetval.IndexOf("ERROR") == -1);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Names the device from its family and reads its channels, type and temperature
        /// compensation, with the factory coefficients of the known devices.
        /// </summary>
        private void ReadDeviceDetails(CAOTFDeviceInfoStructure oInfo, int currFWFam)
        {
            float[] fFaktorySetting;
            float[] fCoeffLimit;
            // Other families use the name table, whose indexer gives null for an unlisted family.
            if (currFWFam == 277)
            {
                oInfo.sName = CAOTFIDs.IDtoString((short)oInfo.nAOTFPort);
            }
            else
            {
                oInfo.sName = (string)AOTFDeviceNames[currFWFam];
            }

            int[] nVersion = CNetInstance.GetAOTFCTIVersion(oInfo.nAOTFPort);
            // Channel count is the low byte of the first version value, e.g. 0x0105 gives 5, then
            // capped per port by getSupportedAOTFChannels.
            oInfo.nChannels = getSupportedAOTFChannels(oInfo.nAOTFPort, nVersion[0] & 0x00ff);

            oInfo.cType = CNetInstance.GetAOTFType(oInfo.nAOTFPort);

            oInfo.nTempCompMode = CFirmwareInterface.GetAOTFTempCompMode(oInfo.nAOTFPort);
            // Coefficients and factory curves are read only for a compensation mode other than 0;
            // with mode 0 the device keeps its earlier settings.
            if (oInfo.nTempCompMode != 0)
            {
                oInfo.fTempCoeff = CFirmwareInterface.GetAOTFTempCoefficients(oInfo.nAOTFPort);

                // Factory settings and allowed deviations of the temperature coefficients
                if ((oInfo.sName == CAOTFIDs.IDtoString(0))
                    || (oInfo.sName == CAOTFIDs.IDtoString(6)))
                {
                    // Picked by comparing the name with CAOTFIDs names for IDs 0 and 6: a
                    // three-term curve whose last two entries and limits are 0.
                    fFaktorySetting = new float[5] { 2.621396E-2f, -4.33007E-4f, 3.114905E-6f, 0.0f, 0.0f };
                    fCoeffLimit = new float[5] { 0.0000001f, 0.000000001f, 0.00000000001f, 0.0f, 0.0f };
                    oInfo.SetTempCoeffSettings(fFaktorySetting, fCoeffLimit);
                }

                // Independent of the previous block; IDs 1, 7 and 5 get a four-term curve, and a
                // name matching neither keeps its earlier settings.
                if ((oInfo.sName == CAOTFIDs.IDtoString(1))
                    || (oInfo.sName == CAOTFIDs.IDtoString(7))
                    || (oInfo.sName == CAOTFIDs.IDtoString(5)))
                {
                    fFaktorySetting = new float[5] { -0.1465902f, 0.003888571f, -3.183898E-05f, 8.87547E-08f, 0.0f };
                    fCoeffLimit = new float[5] { 0.0000001f, 0.00000001f, 0.0000000001f, 0.0000000000001f, 0.0f };
                    oInfo.SetTempCoeffSettings(fFaktorySetting, fCoeffLimit);
                }
            }
        }

        private bool ReturnisEmpty(string sRetval)
        {
            // A reply counts as having no device when its first comma- or space-separated field
            // equals one of the three strings below; the comparison is case-sensitive, hence both
            // spellings of the F form. A null reply throws in Split and also counts as empty.
            bool bRetval = false;
            char[] trimArray = new char[] { ',', ' ' };
            string strZero1 = "0x0000000000000000";
            string strZero2 = "0xFFFFFFFFFFFFFFFF";
            string strZero3 = "0xffffffffffffffff";
            try
            {
                string[] trimmedString = sRetval.Split(trimArray, StringSplitOptions.RemoveEmptyEntries);
                if (trimmedString.Length > 0)
                {
                    if ((trimmedString[0] == strZero1) || (trimmedString[0] == strZero2) || (trimmedString[0] == strZero3))
                        bRetval = true;
                }
            }
            catch
            {
                bRetval = true;
            }
            return bRetval;
        }

        private int getSupportedAOTFChannels(int nPort, int nChannels)
        {
            // Caps the reported channels by port: ports 0 and 6 at 4, port 4 at 2, port 7 at 6,
            // other ports unchanged; port 7 reporting 8 gives 6.
            int nSupportedChannels = 0;
            switch (nPort)
            {
                case 0:
                case 6:
                    if (nChannels > 4)
                    {
                        nSupportedChannels = 4;
                    }
                    else
                    {
                        nSupportedChannels = nChannels;
                    }
                    break;
                case 4:
                    if (nChannels > 2)
                    {
                        nSupportedChannels = 2;
                    }
                    else
                    {
                        nSupportedChannels = nChannels;
                    }
                    break;
                case 7:
                    if (nChannels > 6)
                    {
                        nSupportedChannels = 6;
                    }
                    else
                    {
                        nSupportedChannels = nChannels;
                    }
                    break;
                default:
                    nSupportedChannels = nChannels;
                    break;
            }
            return nSupportedChannels;
        }
        public int nSupportedVersion
        {
            get
            {
                return m_nSupportedVersion;
            }
        }
    }

    /// <summary>
    /// One device's values: the serial is stored as a long but exchanged as hex text, and three
    /// five-entry arrays feed CheckTempCoeff.
    /// </summary>
    public class CAOTFDeviceInfoStructure
    {
        private long m_lSerialNumber;
        private long m_lPlatformID;
        private int m_nAOTFPort;
        private int m_nChannels;
        private string m_sName;
        private char m_cType;
        private int m_nDiagTestResult;
        private int m_nTempCompMode;
        private float[] m_fTempCoeff = new float[5];
        private float[] m_fTempCoeffLimit = new float[5];
        private float[] m_fTempCoeffFactorySetting = new float[5];

        public CAOTFDeviceInfoStructure()
        {
            m_lSerialNumber = 0;
            m_lPlatformID = 0;
            m_nAOTFPort = 0;
            m_sName = "";
            m_nDiagTestResult = -1;
            m_nChannels = 0;
            m_cType = ' ';
        }

        public long lSerialNumber
        {
            get
            {
                return m_lSerialNumber;
            }
            set
            {
                m_lSerialNumber = value;
            }
        }
        public long lPlatformID
        {
            get
            {
                return m_lPlatformID;
            }
            set
            {
                m_lPlatformID = value;
            }
        }
        public int nAOTFPort
        {
            get
            {
                return m_nAOTFPort;
            }
            set
            {
                m_nAOTFPort = value;
            }
        }
        public int nChannels
        {
            get
            {
                return m_nChannels;
            }
            set
            {
                m_nChannels = value;
            }
        }
        public string sSerialNumberHexString
        {
            get
            {
                // Lowercase hex without leading zeros, e.g. 255 gives 0xff; a negative value gives
                // its 16-digit two's complement form.
                return "0x" + Convert.ToString(m_lSerialNumber, 16);
            }
            set
            {
                // Accepts text with or without 0x, so the getter's output parses back to the same
                // value.
                m_lSerialNumber = Convert.ToInt64(value, 16);
            }
        }
        public string sName
        {
            get
            {
                return m_sName;
            }
            set
            {
                m_sName = value;
            }
        }
        public char cType
        {
            get
            {
                return m_cType;
            }
            set
            {
                m_cType = value;
            }
        }
        public int iDiagTestResult
        {
            get
            {
                return m_nDiagTestResult;
            }
            set
            {
                m_nDiagTestResult = value;
            }
        }
        public int nTempCompMode
        {
            get
            {
                return m_nTempCompMode;
            }
            set
            {
                m_nTempCompMode = value;
            }
        }
        public float[] fTempCoeff
        {
            get
            {
                return m_fTempCoeff;
            }
            set
            {
                // Stores the caller's array itself, not a copy; CheckTempCoeff reads five entries
                // from it.
                m_fTempCoeff = value;
            }
        }

        public float[] GetTempCoeffFactorySetting()
        {
            return m_fTempCoeffFactorySetting;
        }

        public float[] GetTempCoeffLimits()
        {
            return m_fTempCoeffLimit;
        }

        public void SetTempCoeffSettings(float[] FactorySetting, float[] CoeffLimit)
        {
            // Copies the first five entries of each argument, so later changes to the caller's
            // arrays don't reach this object; shorter arrays throw.
            for (int i = 0; i < 5; i++)
            {
                m_fTempCoeffFactorySetting[i] = FactorySetting[i];
                m_fTempCoeffLimit[i] = CoeffLimit[i];
            }
        }

        public bool CheckTempCoeff()
        {
            float fMaxDeviation = 0;
            bool bRetval = true;

            // Deviation is larger absolute value minus smaller, never negative; factory
            // 2.621396E-2 against read 2.6214E-2 gives about 4E-8, within a limit of 1E-7.
            for (int i = 0; i < 5; i++)
            {

                if (Math.Abs(m_fTempCoeffFactorySetting[i]) > Math.Abs(m_fTempCoeff[i]))
                {
                    fMaxDeviation = Math.Abs(m_fTempCoeffFactorySetting[i]) - Math.Abs(m_fTempCoeff[i]);
                }
                else
                {
                    fMaxDeviation = Math.Abs(m_fTempCoeff[i]) - Math.Abs(m_fTempCoeffFactorySetting[i]);
                }
                // A zero limit passes only for equal absolute values; all five entries are
                // checked, and any one over its limit makes the result false.
                if (fMaxDeviation > m_fTempCoeffLimit[i])
                {
                    bRetval = false;
                }
            }
            return bRetval;
        }
    }
}
