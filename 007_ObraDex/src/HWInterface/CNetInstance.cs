/*
 * Drives an instrument controller over one UDP link: CR LF terminated ASCII commands go out, and
 * replies come back as booleans, numbers or byte arrays. GetInstance and GetInstance_OnlyCAN
 * create one shared instance lazily, and only after a ping to the configured remote address
 * succeeds; until then each call pings again. Most accessors pass a command to ReceiveValue, then
 * treat "O.K." as success or parse the reply as decimal or hex. Bulk binary reads use
 * ReceiveBytesAsync, which waits on an event set by SimpleCallback. Stepper page reads record
 * their success in a static flag that the read-modify-write setters check.
 */
using System;
using System.Threading;
using System.Net.Sockets;
using System.Text;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Timers;

using SoftwarePatterns.GoF;

using AppEnvironment = ObraDex.Global.Environment.CAppEnvironment;

using ObraDex.Global.Enums;
using ObraDex.Global.Settings;
using ObraDex.Global.Defines;
using ObraDex.Global.Structures;
using ObraDex.Global.License;

namespace ObraDex.HWInterface
{
    /// <summary>
    /// Shared connection object. Its constructors are private, so outside code reaches it only
    /// through the two static factories, and every command method is static and goes through
    /// GetInstance. Init, called unqualified in the constructors, comes from the base class netif.
    /// </summary>
    public class CNetInstance : netif
    {
        /// <summary>
        /// Overlays an Int32 and a float on the same four bytes, so writing one field and reading
        /// the other reinterprets the bit pattern without any numeric conversion. The galvo PID
        /// gain methods use it to move an IEEE 754 single through a hex integer; for example, 1.0f
        /// reads back as IntValue 0x3F800000.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct UnionFloatInt
        {
            [FieldOffset(0)]
            public Int32 IntValue;
            [FieldOffset(0)]
            public float FloatValue;
        }

        /// <summary>
        /// Shared by both factories. Whichever factory first succeeds decides whether the CAN
        /// initialisation ran; later calls to either factory return the existing instance
        /// unchanged.
        /// </summary>
        private static CNetInstance m_instance = null;
        /// <summary>
        /// Set only by InitCanBus. Once it is true, further InitCanBus calls return at once without
        /// sending initcan again; a failure leaves it false, so the next call retries.
        /// </summary>
        private static bool m_bCAN_initialized = false;

        /// <summary>
        /// Used by GetInstance: opens the UDP endpoints taken from the application environment and
        /// sends no initialisation command to the device.
        /// </summary>
        private CNetInstance()
        {
            Init(
                AppEnvironment.GetInstance().GetLocalAddress(),
                AppEnvironment.GetInstance().GetLocalPort(),
                AppEnvironment.GetInstance().GetRemoteAddress(),
                AppEnvironment.GetInstance().GetRemotePort(),
                ProtocolType.Udp);
        }

        /// <summary>
        /// GetInstance_OnlyCAN passes true, which runs InitCanBus after Init; false would run
        /// InitScanner instead. The boolean results of both are discarded, so the instance exists
        /// even when the device rejects the initialisation.
        /// </summary>
        private CNetInstance(bool only_init_can)
        {
            Init(
                AppEnvironment.GetInstance().GetLocalAddress(),
                AppEnvironment.GetInstance().GetLocalPort(),
                AppEnvironment.GetInstance().GetRemoteAddress(),
                AppEnvironment.GetInstance().GetRemotePort(),
                ProtocolType.Udp);

            if (only_init_can)
                InitCanBus();
            else
                InitScanner();
        }
        /// <summary>
        /// Reachability is decided by the second ping alone, because its result overwrites the
        /// first. A host that answers only the first ping therefore counts as unreachable.
        /// </summary>
        static bool CheckNetwork()
        {
            string remoteAddress = AppEnvironment.GetInstance().GetRemoteAddress();
            bool bRet = false;
            NetworkPing ping = new NetworkPing();

            bRet = ping.PingHost(remoteAddress); 	// first ping -> often not reported
            bRet = ping.PingHost(remoteAddress);	// second ping

            return bRet;
        }


        /// <summary>
        /// Lazy factory. When the ping fails the field stays null and null is returned, so the next
        /// call pings again. The static command methods then hit a null reference inside their try
        /// blocks and fall back to their failure values ("", false, -1 or 0).
        /// </summary>
        public static CNetInstance GetInstance()
        {
            if (m_instance == null)
            {
                if (CheckNetwork() == true)
                {
                    m_instance = new CNetInstance();
                }
                else
                {
                    m_instance = null;
                }
            }

            return m_instance;
        }

        /// <summary>
        /// Same lazy creation, but the instance is built with CAN initialisation. If GetInstance
        /// already created the instance, it is returned as it is and InitCanBus does not run.
        /// </summary>
        public static CNetInstance GetInstance_OnlyCAN()
        {
            if (m_instance == null)
            {
                if (CheckNetwork() == true)
                {
                    m_instance = new CNetInstance(true);
                }
                else
                {
                    m_instance = null;
                }
            }

            return m_instance;
        }

        /// <summary>
        /// Sends gstorage. Only when a reply arrives whose second byte is CR (a one-character
        /// answer followed by the line end) does it follow with init and wait for that reply with
        /// the extended wait argument 60000. Any other gstorage reply skips init and still returns
        /// true.
        /// </summary>
        private bool InitScanner()
        //------------------------
        {
            byte[] status = new byte[4096];
            int nStatus = 0;
            try
            {
                String cmd = "gstorage\r\n";
                Send(cmd);
                nStatus = 3;
                // The 3 passed in is replaced by the return of ReceiveSync, which the code treats
                // as the number of bytes received; 0 means nothing arrived.
                nStatus = ReceiveSync(ref status, nStatus);
                if ((nStatus != 0) && (status[1] == 0x0d))
                {
                    cmd = "init\r\n";
                    Send(cmd);
                    nStatus = 3;
                    nStatus = ReceiveSync(ref status, nStatus, 60000);
                    // Decodes all but the final received byte, so a six-byte reply "O.K.\r\n"
                    // becomes "O.K.\r" and passes. With nothing received, nStatus - 1 is -1,
                    // GetString throws, and the catch returns false.
                    String value = System.Text.Encoding.ASCII.GetString(status, 0, nStatus - 1);
                    if (value != "O.K.\r")
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// On success initcan is sent only once per process, and the outcome is cached in
        /// m_bCAN_initialized, which is also the return value. Any exception during send, receive
        /// or decoding leaves the flag false.
        /// </summary>
        private bool InitCanBus()
        //---------------------
        {
            if (m_bCAN_initialized == true)
                return true;

            byte[] status = new byte[256];
            try
            {
                String cmd = "initcan\r\n";
                Send(cmd);
                // Uses the same 60000 wait argument that InitScanner passes for init.
                int nret = ReceiveSync(ref status, 1, 60000);
                try
                {
                    // Decodes the whole 256-byte buffer rather than the received length. Bytes
                    // never written stay zero, and the test only asks whether "O.K." appears
                    // anywhere in the text.
                    string ret = System.Text.Encoding.ASCII.GetString(status, 0, status.Length);
                    if (ret.IndexOf("O.K.") != -1)
                        m_bCAN_initialized = true;
                    else
                        m_bCAN_initialized = false;
                }
                catch
                {
                    m_bCAN_initialized = false;
                }
            }
            catch
            {
                m_bCAN_initialized = false;
            }
            return m_bCAN_initialized;
        }

        private static void ShowWaitDlg()
        //-----------------------------
        {
        }

        /// <summary>
        /// Passes a complete command line, including its own CR LF, to ReceiveValue and hands back
        /// the filtered reply text; "" stands for no usable reply.
        /// </summary>
        public static string SendCmd(String cmd)
        //------------------------------
        {
            string status = "";

            try
            {
                status = ReceiveValue(cmd);
                return status;
            }
            catch
            {
                return "ERROR";
            }
        }

        /// <summary>
        /// Core request/response step shared by most accessors. It sends the command on the shared
        /// instance, reads the reply synchronously and converts each received byte into one char.
        /// The result is "" when nothing usable came back: no instance, an exception, the confirm
        /// pattern, or any reply containing ERROR.
        /// </summary>
        public static string ReceiveValue(string command)
        //------------------------
        {
            // A reply equal to this text is treated as carrying no value and produces "".
            string szConfirm = "0x0000000000000000, 0";
            string szRet = "";
            byte[] byteRet = new byte[4096];
            int nret = 0;
            try
            {
                nret = 3;
                int nRecvRet = 0;
                GetInstance().Send(command);
                nret = 3;
                // The return value is used as the received byte count. Example: the device answers
                // "123\r\n", nRecvRet is 5, and the loop below keeps "123".
                nRecvRet = GetInstance().ReceiveSync(ref byteRet, nret);
                // The last two received bytes are dropped; they are taken to be the line
                // terminator, so the callers compare the reply with "O.K." as well as sRecvOK.
                for (int i = 0; i < nRecvRet - 2; i++)
                {
                    szRet += Convert.ToChar(byteRet[i]);
                }
                // ERROR is matched anywhere in the reply and case-sensitively, so "SYNTAX ERROR 4"
                // is rejected while "Error" passes through.
                if ((szRet != szConfirm) && (szRet.IndexOf("ERROR") == -1))
                {
                    return szRet;
                }
            }
            catch
            {

            }
            // Every failure path collapses into "", so callers cannot tell a timeout from a
            // rejected command. Setters then compare false, and getters that pass "" to
            // Convert.ToInt32 get an exception and return their -1 fallback.
            return "";
        }

        /// <summary>
        /// Text variant of the asynchronous receive. It sends, starts Receive with SimpleCallback
        /// and blocks the calling thread for up to 2000 ms. The character count comes from
        /// callbackargs.Message.Length and the characters from callbackargs.Data; the last two are
        /// dropped, and the same confirm and ERROR filtering as ReceiveValue applies.
        /// </summary>
        public static string ReceiveValueAsync(string command)
        //------------------------
        {
            string szConfirm = "0x0000000000000000, 0";
            string szRet = "";
            int datalen = 0;
            try
            {
                GetInstance().Send(command);
                cReceiveCallbackArgs callbackargs = new cReceiveCallbackArgs();
                // A fresh, unsignaled event per request, so the wait below ends only when
                // SimpleCallback sets the event belonging to these particular arguments.
                callbackargs.reset_event = new System.Threading.ManualResetEvent(false);
                GetInstance().Receive(callbackargs, new EventHandler(SimpleCallback));

                if (callbackargs.reset_event.WaitOne(2000, true) == false)
                {
                    // We timed out; no data will ever be received for this request
                    return "";
                }

                datalen = callbackargs.Message.Length;
                for (int i = 0; i < datalen - 2; i++)
                {
                    szRet += Convert.ToChar(callbackargs.Data[i]);
                }
                if ((szRet != szConfirm) && (szRet.IndexOf("ERROR") == -1))
                {
                    return szRet;
                }
            }
            catch
            {

            }
            return "";
        }

        /// <summary>
        /// Sends the command, waits up to 2000 ms for the callback, then copies exactly Data.Length
        /// bytes from the callback data into the caller's buffer. It returns Data.Length on
        /// success, 0 on timeout and -1 on any exception, for example when callbackargs.Data is
        /// shorter than Data or no instance exists. The success value is therefore the buffer size,
        /// not the number of bytes the device sent.
        /// </summary>
        public static int ReceiveBytesAsync(string command, ref byte[] Data)
        //------------------------
        {
            try
            {
                GetInstance().Send(command);
                cReceiveCallbackArgs callbackargs = new cReceiveCallbackArgs();
                callbackargs.reset_event = new System.Threading.ManualResetEvent(false);
                GetInstance().Receive(callbackargs, new EventHandler(SimpleCallback));

                if (callbackargs.reset_event.WaitOne(2000, true) == false)
                {
                    // We timed out; no data will ever be received for this request
                    return 0;
                }

                for (int i = 0; i < Data.Length; i++)
                {
                    Data[i] = callbackargs.Data[i];
                }
                return Data.Length;
            }
            catch
            {
            }
            return -1;
        }

        /// <summary>
        /// Builds "command device,value" plus CR LF; for example, SetValue("spmthv", 2, 700) sends
        /// "spmthv 2,700\r\n". Only an O.K. reply gives true; any other reply, including "" from a
        /// failed exchange, gives false.
        /// </summary>
        private static bool SetValue(string command, int device, int newvalue)
        //------------------------
        {
            try
            {
                // The double overload formats the number with the invariant culture, as
                // SetAOTFTempCoefficients does, so the device always gets '.' as the separator.
                string szValue = ReceiveValue(String.Format(command + " " + device + "," + newvalue + "\r\n"));
                // ReceiveValue drops the last two reply bytes, so a plain "O.K.\r\n" answer
                // arrives here as "O.K.". sRecvOK matches only a reply that carries two further
                // bytes after "O.K.\r\n".
                if ((szValue == sRecvOK) || (szValue == "O.K."))
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Formats the double with the invariant culture; for example, SetGalvoScale(1, 0.75) sends
        /// "sgalvoscale 1,0.75\r\n". A culture with a decimal comma would produce "1,0,75", which
        /// the comma-separated command could not tell apart from an extra field.
        /// </summary>
        private static bool SetValue(string command, int device, double newvalue)
        //--------------------------------------------------------------------
        {
            try
            {
                string szValue = ReceiveValue(String.Format(command + " " + device + "," + newvalue.ToString(CultureInfo.InvariantCulture) + "\r\n"));
                if ((szValue == sRecvOK) || (szValue == "O.K."))
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        #region Scanner methods

        /// <summary>
        /// Setters accept either this text or the bare "O.K." that ReceiveValue returns for a
        /// normal acknowledgement.
        /// </summary>
        const string sRecvOK = "O.K.\r\n";
        const string sRevError = "Error";

        /// <summary>
        /// Completion handler for Receive. A Len of -1 returns without setting reset_event, so the
        /// waiting method runs into its 2000 ms timeout and reports no data.
        /// </summary>
        private static void SimpleCallback(object sender, EventArgs args)
        {
            cReceiveCallbackArgs rargs = args as cReceiveCallbackArgs;

            if (rargs.Len == -1)
            {
                // it is an error...
                return;
            }

            // Wakes the thread blocked in ReceiveValueAsync or ReceiveBytesAsync on these
            // arguments.
            if (rargs.reset_event != null)
            {
                // Notify ManualResetEvent waiters:
                rargs.reset_event.Set();
            }

            // set our synchronization event:
            simpleCallbackDone.Set();
        }

        static ManualResetEvent simpleCallbackDone = new ManualResetEvent(false);

        /// <summary>
        /// Blocks the caller for 100 ms before asking for the serial of the given device, then
        /// returns the reply text as filtered by ReceiveValue.
        /// </summary>
        public static string GetOneWireID(int device)
        //------------------------
        {
            string szRet = "";
            try
            {
                System.Threading.Thread.Sleep(100);
                szRet = ReceiveValue(String.Format("specificserial " + device + "\r\n"));
                return szRet;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Reads DataSize bytes from StartAddress on a channel and parses the reply as hex; for
        /// example, "OWREAD 1, 16, 0" answered by "1a2b" gives 6699. The fallback -1 equals a
        /// genuine reply of ffffffff, because Convert.ToInt32 with base 16 reads eight hex digits
        /// as two's complement.
        /// </summary>
        public static int GetOneWireData(int Channel, int DataSize, int StartAddress)
        //------------------------
        {
            string ret = ReceiveValue(String.Format("OWREAD " + Channel + ", " + DataSize + ", " + StartAddress + "\r\n"));
            int retval;
            try
            {
                retval = Convert.ToInt32(ret, 16);
            }
            catch
            {
                retval = -1;
            }
            return retval;
        }

        /// <summary>
        /// Writes DataValue as lowercase hex without padding, so 255 goes out as "ff" and -1 as
        /// "ffffffff". The call is true only on an O.K. reply.
        /// </summary>
        public static bool SetOneWireData(int Channel, int DataSize, int StartAddress, int DataValue)
        //------------------------
        {
            try
            {
                // The value is sent as hex.
                string ret = ReceiveValue(String.Format("owwrite " + Channel + ", " + DataSize + ", " + StartAddress + ", " + String.Format("{0:x}", DataValue) + "\r\n"));
                return (ret == sRecvOK) || (ret == "O.K.");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the enum's integer value and splits the reply at commas. An empty reply still
        /// gives a one-element array holding "", so null comes back only when an exception occurs.
        /// </summary>
        public static string[] GetHWVersion(CEnums.eHWVersion Device)
        //----------------------------------------------------------
        {
            string ret;
            string[] value;
            try
            {
                ret = ReceiveValue(String.Format("getversion " + (int)Device + "\r\n"));
                value = ret.Split(new char[] { ',' });
            }
            catch
            {
                value = null;
            }
            return value;
        }

        /// <summary>
        /// Sends init through the normal ReceiveValue path, without the 60000 wait argument that
        /// InitScanner uses. It ignores the reply and always returns true.
        /// </summary>
        public static bool Reinit()
        //-------------------------
        {
            ReceiveValue(String.Format("init\r\n"));
            return true;
        }

        /// <summary>
        /// The PMT setters are thin SetValue wrappers: each sends "name channel,value" and returns
        /// true only for an O.K. reply.
        /// </summary>
        public static bool SetPMTOffset(int Channel, int OffsetValue)
        //------------------------
        {
            return SetValue("spmtoffs", Channel, OffsetValue);
        }

        /// <summary>
        /// Parses the reply as decimal. "" or non-numeric text throws inside the try and gives -1,
        /// which callers cannot tell apart from a stored value of -1.
        /// </summary>
        public static int GetPMTOffset(int Channel)
        //------------------------
        {
            try
            {
                return Convert.ToInt32(ReceiveValue(String.Format("gpmtoffs " + Channel + "\r\n")));
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// High voltage goes out through the int SetValue overload as "spmthv channel,value".
        /// </summary>
        public static bool SetPMTHV(int Channel, int HVValue)
        //------------------------
        {
            return SetValue("spmthv", Channel, HVValue);
        }

        /// <summary>
        /// Same decimal parse and -1 fallback as GetPMTOffset, using the upper-case GPMTHV command.
        /// </summary>
        public static int GetPMTHV(int Channel)
        //------------------------
        {
            try
            {
                return Convert.ToInt32(ReceiveValue(String.Format("GPMTHV " + Channel + "\r\n")));
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// LED level goes out through the int SetValue overload as "spmtled channel,value".
        /// </summary>
        public static bool SetPMTLed(int Channel, int LedValue)
        //------------------------
        {
            return SetValue("spmtled", Channel, LedValue);
        }

        /// <summary>
        /// Same decimal parse and -1 fallback as GetPMTOffset, using the GPMTLED command.
        /// </summary>
        public static int GetPMTLed(int Channel)
        //------------------------
        {
            try
            {
                return Convert.ToInt32(ReceiveValue(String.Format("GPMTLED " + Channel + "\r\n")));
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Two modes. eGetSamples requests raw samples (last field 0) and decodes them from a
        /// binary reply; eGetAverageOfSamples requests mode 3 and parses one decimal average into
        /// element 0, leaving the rest 0. Any exception returns the one-element array {-1}, and an
        /// unlisted mode returns an all-zero array of nSampleCnt. The array is allocated before the
        /// try, so a negative nSampleCnt throws to the caller.
        /// </summary>
        public static int[] GetPMTADC(int nChannel, int nSampleCnt, CEnums.ePMTADCMode eMode)
        //-------------------------------------------------
        {
            int[] pnData = new int[nSampleCnt];
            byte[] Data;
            int i, j;
            string ret;
            int[] retval;

            try
            {
                switch (eMode)
                {
                    case CEnums.ePMTADCMode.eGetSamples:
                        //--------------------------------------------
                        Data = new byte[nSampleCnt * 4];

                        // Each sample takes 4 bytes, so Data holds nSampleCnt * 4 bytes.
                        GetInstance().Send("GPMTADC " + nChannel.ToString() + "," + nSampleCnt.ToString() + ",0\r\n");
                        // Bytes that the reply does not fill stay 0 and decode as samples of 0.
                        GetInstance().ReceiveSync(ref Data, nSampleCnt);

                        i = 0;
                        j = 0;
                        while (i < (nSampleCnt))
                        {
                            // Big-endian 32-bit decode: bytes 00 00 01 2C give 300. A first byte
                            // of 0x80 or more gives a negative value, because the shift lands in
                            // the int sign bit.
                            Int32 ival = (Data[j] << 24) |
                                (Data[j + 1] << 16) |
                                (Data[j + 2] << 8) | (Data[j + 3]);
                            pnData[i] = ival;
                            i++;
                            j += 4;
                        }
                        break;
                    case CEnums.ePMTADCMode.eGetAverageOfSamples:
                        //--------------------------------------------
                        ret = ReceiveValue(String.Format("GPMTADC " + nChannel + "," + nSampleCnt + ",3" + "\r\n"));
                        // Decimal parse; an empty reply throws and the method returns {-1}.
                        pnData[0] = Convert.ToInt32(ret);
                        break;
                }

            }
            catch
            {
                retval = new int[] { -1 };
                return retval;
            }

            return pnData;
        }

        /// <summary>
        /// Returns the decimal reply, or -1 when it is empty or not numeric.
        /// </summary>
        public static int GetAOTFTempCompMode(int Channel)
        //------------------------
        {
            try
            {
                return Convert.ToInt32(ReceiveValue(String.Format("GAOTFTKMODE " + Channel + "\r\n")));
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Issues five separate GAOBSTEMPCOEF requests, one per coefficient index 0 to 4, and
        /// parses each reply with '.' as the decimal separator; for example, "0.0125" gives
        /// 0.0125f. On a failure the same array is returned: coefficients already read keep their
        /// values and the rest stay 0.
        /// </summary>
        public static float[] GetAOTFTempCoefficients(int Channel)
        //------------------------
        {
            float[] retval;
            // Inserted as the first field of every request, giving "GAOBSTEMPCOEF 0, channel,
            // index".
            string szGet = " 0";
            float[] tempCoeff = new float[5];
            retval = tempCoeff;
            // A separate separator setting, so that parsing does not depend on the current
            // culture.
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberDecimalSeparator = ".";
            try
            {
                for (int i = 0; i < 5; i++)
                {
                    string ret = ReceiveValue(String.Format("GAOBSTEMPCOEF" + szGet + ", " + Channel.ToString() + ", " + i.ToString() + "\r\n"));
                    retval[i] = Convert.ToSingle(ret, nfi);
                }

                return retval;
            }
            catch
            {
                return retval;
            }
        }

        /// <summary>
        /// Sends "SAOBSTEMPCOEF permanent, port, index, value" and succeeds on O.K.; nMakePermanent
        /// is passed through unchanged as the first field.
        /// </summary>
        public static bool SetAOTFTempCoefficients(int nMakePermanent, int nPort, int nCoeffNr, float fTempCoeff)
        //-------------------------------------------------------------------------------------------------------
        {
            bool bRetVal = false;
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberDecimalSeparator = ".";
            try
            {
                CultureInfo ci = CultureInfo.InvariantCulture;
                // Invariant culture with up to 14 fractional digits and no exponent, so 0.00125f
                // becomes "0.00125" and 3f becomes "3".
                string sx = fTempCoeff.ToString("0.##############", ci);
                String value = ReceiveValue(String.Format("SAOBSTEMPCOEF " + nMakePermanent + ", " + nPort.ToString() + ", " + nCoeffNr.ToString() + ", " + sx + "\r\n"));
                if ((value == sRecvOK) || (value == "O.K."))
                    bRetVal = true;
            }
            catch
            {
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Splits the reply at commas and spaces, drops empty entries and parses up to two
        /// integers; for example, "2, 15" gives {2, 15}. An empty reply leaves {0, 0}. A third
        /// entry or a non-numeric one throws, and the partly filled array is still returned.
        /// </summary>
        public static int[] GetAOTFCTIVersion(int Channel)
        //------------------------
        {
            int[] retval;
            int[] ctiVers = new int[2];
            retval = ctiVers;
            try
            {
                string ret = ReceiveValue(String.Format("CTIVERSION " + Channel.ToString() + "\r\n"));

                char[] split = new char[] { ',', ' ' };
                string[] values = ret.Split(split, StringSplitOptions.RemoveEmptyEntries);
                for (int j = 0; j < values.Length; j++)
                {
                    retval[j] = int.Parse(values[j]);
                }
                return retval;
            }
            catch
            {
                return retval;
            }
        }

        /// <summary>
        /// Maps the decimal option word to a letter by the position of its highest set bit: the
        /// loop shifts right until the value is 0 and returns 'A' + j. Examples: 1 gives 'A', 4
        /// gives 'C', and 6 also gives 'C'. A value of 0 gives 'A' as well. A negative value never
        /// reaches 0 under arithmetic shift, and one whose highest bit is 25 or above outlasts the
        /// 25 steps, so both leave ' '.
        /// </summary>
        public static char GetAOTFType(int Channel)
        //------------------------
        {
            char retval = ' ';
            try
            {
                string ret = ReceiveValue(String.Format("CTIOPTIONS " + Channel.ToString() + "\r\n"));
                int opt = Convert.ToInt32(ret, 10);
                for (int j = 0; j < 25; j++)
                {
                    opt = opt >> 1;
                    if (opt == 0)
                    {
                        opt = 65 + j;
                        retval = Convert.ToChar(opt);
                        break;
                    }
                }
            }
            catch
            {
                retval = ' ';
            }
            return retval;
        }

        /// <summary>
        /// The six AOTFTEST methods differ only in the test selector after the port: 0 here, then 1
        /// for the daughterboard, 2 EOM, 3 405nm, 4 STED and 5 WLL. Each returns the decimal reply,
        /// or -1 on an empty or non-numeric reply.
        /// </summary>
        public static int GetAoftDiagTestVoltages(int Port)
        //------------------------
        {
            try
            {
                return Convert.ToInt32(ReceiveValue(String.Format("AOTFTEST " + Port + ", 0 \r\n")));
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Selector 1, with the same decimal parse and -1 fallback.
        /// </summary>
        public static int GetAoftDiagTestDaughterboard(int Port)
        //------------------------
        {
            try
            {
                return Convert.ToInt32(ReceiveValue(String.Format("AOTFTEST " + Port + ", 1 \r\n")));
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Selector 2, with the same decimal parse and -1 fallback.
        /// </summary>
        public static int GetAoftDiagTestEOM(int Port)
        //------------------------
        {
            try
            {
                return Convert.ToInt32(ReceiveValue(String.Format("AOTFTEST " + Port + ", 2 \r\n")));
            }
            catch
            {
                return -1;
            }
        }


        /// <summary>
        /// Selector 3, with the same decimal parse and -1 fallback.
        /// </summary>
        public static int GetAoftDiagTest405nm(int Port)
        //------------------------
        {
            try
            {
                return Convert.ToInt32(ReceiveValue(String.Format("AOTFTEST " + Port + ", 3 \r\n")));
            }
            catch
            {
                return -1;
            }
        }


        /// <summary>
        /// Selector 4, with the same decimal parse and -1 fallback.
        /// </summary>
        public static int GetAoftDiagTestSTED(int Port)
        //------------------------
        {
            try
            {
                return Convert.ToInt32(ReceiveValue(String.Format("AOTFTEST " + Port + ", 4 \r\n")));
            }
            catch
            {
                return -1;
            }
        }


        /// <summary>
        /// Selector 5, with the same decimal parse and -1 fallback.
        /// </summary>
        public static int GetAoftDiagTestWLL(int Port)
        //------------------------
        {
            try
            {
                return Convert.ToInt32(ReceiveValue(String.Format("AOTFTEST " + Port + ", 5 \r\n")));
            }
            catch
            {
                return -1;
            }
        }


        /// <summary>
        /// Sends "SAOTFIFREQ port, channel, 0, frequency"; the third field is the constant 0 here
        /// and in GetAotfFreq.
        /// </summary>
        public static bool SetAotfFreq(int nPort, int nChannel, int nFreq)
        //------------------------
        {
            bool bRetVal = false;
            try
            {
                string sx = ("SAOTFIFREQ " + nPort.ToString() + ", " + nChannel.ToString() + ", 0, " + nFreq.ToString() + "\r\n");
                string value = ReceiveValue(String.Format(sx));
                if ((value == sRecvOK) || (value == "O.K."))
                    bRetVal = true;
                else
                    bRetVal = false;
            }
            catch
            {
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// An empty reply returns -1 directly; other text is parsed as decimal, and a parse failure
        /// also gives -1.
        /// </summary>
        public static int GetAotfFreq(int nPort, int nChannel)
        //------------------------
        {
            int iRetVal = -1;
            try
            {
                string sx = ("GAOTFIFREQ " + nPort.ToString() + ", " + nChannel.ToString() + ", 0 " + "\r\n");
                string value = ReceiveValue(String.Format(sx));
                if (value != "")
                {
                    iRetVal = Convert.ToInt32(value, 10);
                }
            }
            catch
            {
                iRetVal = -1;
            }
            return iRetVal;
        }

        /// <summary>
        /// Uses comma-only separators, as in "SAOTFPOWER port,channel,power"; true only on O.K.
        /// </summary>
        public static bool SetAotfPower(int nPort, int nChannel, int nPower)
        //------------------------
        {
            bool bRetVal = false;
            try
            {
                string sx = ("SAOTFPOWER " + nPort.ToString() + "," + nChannel.ToString() + "," + nPower.ToString() + "\r\n");
                string value = ReceiveValue(String.Format(sx));
                if ((value == sRecvOK) || (value == "O.K."))
                    bRetVal = true;
            }
            catch
            {
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Same empty-reply and parse handling as GetAotfFreq.
        /// </summary>
        public static int GetAotfPower(int nPort, int nChannel)
        //------------------------
        {
            int iRetVal = -1;
            try
            {
                string sx = ("GAOTFPOWER " + nPort.ToString() + "," + nChannel.ToString() + "\r\n");
                string value = ReceiveValue(String.Format(sx));
                if (value != "")
                {
                    iRetVal = Convert.ToInt32(value, 10);
                }
            }
            catch
            {
                iRetVal = -1;
            }
            return iRetVal;
        }

        /// <summary>
        /// Sends the blanking mode as its underlying integer value.
        /// </summary>
        public static bool SetAotfBlnk(int nPort, CEnums.eBlankingMode Mode)
        //------------------------
        {
            bool bRetVal = false;
            try
            {
                string sx = ("SETBLNK " + nPort.ToString() + "," + ((int)Mode).ToString() + "\r\n");
                string value = ReceiveValue(String.Format(sx));
                if ((value == sRecvOK) || (value == "O.K."))
                    bRetVal = true;
                else
                    bRetVal = false;
            }
            catch
            {
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Addresses the channel through a flat index port * 8 + channel; for example, port 2 and
        /// channel 3 give 19. Indices stay distinct only while nChannel is 0 to 7: port 0 channel 8
        /// and port 1 channel 0 both give 8.
        /// </summary>
        public static bool SetAotfDAC(int nPort, int nChannel, int nDAC)
        //------------------------
        {
            bool bRetVal = false;
            try
            {
                int nIndex = nPort * 8 + nChannel;
                string sx = ("SAOTFH " + nIndex.ToString() + "," + nDAC.ToString() + ",0\r\n");
                string value = ReceiveValue(String.Format(sx));
                if ((value == sRecvOK) || (value == "O.K."))
                    bRetVal = true;
                else
                    bRetVal = false;
            }
            catch
            {
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Uses the same flat index as SetAotfDAC and returns -1 for an empty or non-numeric reply.
        /// </summary>
        public static int GetAotfDAC(int nPort, int nChannel)
        //------------------------
        {
            int iRetVal = -1;
            try
            {
                int nIndex = nPort * 8 + nChannel;
                string sx = ("GAOTFH " + nIndex.ToString() + "\r\n");
                string value = ReceiveValue(String.Format(sx));
                if (value != "")
                {
                    iRetVal = Convert.ToInt32(value, 10);
                }
                else
                {
                    iRetVal = -1;
                }
            }
            catch
            {
                iRetVal = -1;
            }
            return iRetVal;
        }

        /// <summary>
        /// Decimal parse through Convert.ToInt32; an empty reply throws and returns -1.
        /// </summary>
        public static int GetCTIGetDiagADC(int nPort, int nChannel)
        //------------------------
        {
            int iRetVal = -1;
            try
            {
                string sx = ("CTIGDIAGADC " + nPort.ToString() + "," + nChannel.ToString() + "\r\n");
                string val = ReceiveValue(String.Format(sx));

                iRetVal = Convert.ToInt32(val);
            }
            catch
            {
                iRetVal = -1;
            }
            return iRetVal;
        }

        /// <summary>
        /// Reads the preamp word with OWREAD channel,16,0, the same request GetOneWireData(Channel,
        /// 16, 0) sends apart from spacing. The reply is parsed as hex, with -1 as the fallback.
        /// </summary>
        public static int GetGalvoPreampEEProm(int Channel)
        //------------------------
        {
            string ret = ReceiveValue(String.Format("OWREAD " + Channel + ",16,0\r\n"));
            int retval;
            try
            {
                retval = Convert.ToInt32(ret, 16);
            }
            catch
            {
                retval = -1;
            }
            return retval;
        }

        /// <summary>
        /// Writes the preamp value as unpadded lowercase hex to the same channel, size 16 and
        /// address 0.
        /// </summary>
        public static bool SetGalvoPreampEEProm(int Channel, int PreampValue)
        //------------------------
        {
            try
            {
                string ret = ReceiveValue(String.Format("owwrite " + Channel + ",16,0," + String.Format("{0:x}", PreampValue) + "\r\n"));
                return (ret == sRecvOK) || (ret == "O.K.");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a size-32 word at address 2 + Mode * 4, so Modes 0, 1 and 2 use addresses 2, 6 and
        /// 10. It then reinterprets the hex bits as a float, so "40200000" gives 2.5. The fallback
        /// -1 is also the value of the pattern bf800000.
        /// </summary>
        public static float GetGalvoPIDGainEEProm(int Channel, int Mode)
        //------------------------
        {
            string ret = ReceiveValue(String.Format("OWREAD " + Channel + ",32," + (2 + Mode * 4) + "\r\n"));
            CNetInstance.UnionFloatInt u = new CNetInstance.UnionFloatInt();
            u.FloatValue = 0;
            float retval;
            try
            {
                u.IntValue = Convert.ToInt32(ret, 16);
                retval = u.FloatValue;
            }
            catch
            {
                retval = -1;
            }
            return retval;
        }

        /// <summary>
        /// Inverse of GetGalvoPIDGainEEProm: the float's bit pattern is written as unpadded hex to
        /// the same address, so 2.5f goes out as "40200000" and 0.0f as "0".
        /// </summary>
        public static bool SetGalvoPIDGainEEProm(int Channel, int Mode, float GainValue)
        //------------------------
        {
            CNetInstance.UnionFloatInt u = new CNetInstance.UnionFloatInt();
            u.IntValue = 0;
            u.FloatValue = GainValue;
            try
            {
                string ret = ReceiveValue(String.Format("owwrite " + Channel + ",32," + (2 + Mode * 4) + "," + String.Format("{0:x}", u.IntValue) + "\r\n"));
                return (ret == sRecvOK) || (ret == "O.K.");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Goes out through the int SetValue overload as "spreamp channel,value".
        /// </summary>
        public static bool SetGalvoPreamp(int Channel, int PreampValue)
        //------------------------
        {
            return SetValue("spreamp", Channel, PreampValue);
        }

        /// <summary>
        /// Goes through the double SetValue overload, so the scale is sent with '.' as the
        /// separator.
        /// </summary>
        public static bool SetGalvoScale(int Channel, double ScaleValue)
        //------------------------
        {
            return SetValue("sgalvoscale", Channel, ScaleValue);
        }

        /// <summary>
        /// Requests positions and decodes big-endian 32-bit values from a 4096-byte buffer.
        /// ReceiveBytesAsync reports the buffer length, so ret is 4096 on success and 1024 values
        /// are written; Data needs at least 1024 elements, or the index error makes the result -1.
        /// Values outside -512289 to 512288 are stored as 0. A timeout (0) or failure gives -1;
        /// otherwise the count 1024 is returned.
        /// </summary>
        public static int GetGalvoPos(int Channel, int Mode, ref int[] Data)
        //------------------------
        {
            byte[] Buffer;
            int ret;
            int iRetVal;
            int i;
            int ind;

            try
            {
                Buffer = new byte[4096];
                ret = ReceiveBytesAsync("ggalvopos " + Channel + "," + Mode + "\r\n", ref Buffer);
                if (ret > 0)
                {
                    ind = 0;
                    for (i = 0; i < ret / 4; i++)
                    {
                        Data[i] = (Int32)((UInt32)Buffer[ind] << 24 | (UInt32)Buffer[ind + 1] << 16 | (UInt32)Buffer[ind + 2] << 8 | (UInt32)Buffer[ind + 3]);
                        if ((Data[i] < -512289) || (Data[i] > 512288))
                        {
                            Data[i] = 0;
                        }
                        ind += 4;
                    }

                    iRetVal = ret / 4;

                    return iRetVal;
                }
                else
                {
                    return -1;
                }
            }
            catch
            {
                iRetVal = -1;
            }

            return iRetVal;
        }

        /// <summary>
        /// Reuses the int SetValue overload, so action and mode go out as "scservice action,mode".
        /// </summary>
        public static bool SetGalvoScanService(int action, int mode)
        //---------------------
        {
            return SetValue("scservice", action, mode);
        }

        /// <summary>
        /// Takes only the type, with no channel field; success only on an O.K. reply.
        /// </summary>
        public static bool SetGalvoXType(int Type)
        //------------------------
        {
            try
            {
                string ret = ReceiveValue("sxgalvotype " + Type + "\r\n");
                if ((ret == sRecvOK) || (ret == "O.K."))
                    return true;
                else
                    return false;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Goes out through the int SetValue overload as "sgalvogain channel,gain".
        /// </summary>
        public static bool SetGalvoGain(int Channel, int Gain)
        //------------------------
        {
            return SetValue("sgalvogain", Channel, Gain);
        }

        /// <summary>
        /// Goes out through the int SetValue overload as "sgalvooffs channel,offset".
        /// </summary>
        public static bool SetGalvoOffset(int Channel, int Offset)
        //------------------------
        {
            return SetValue("sgalvooffs", Channel, Offset);
        }

        /// <summary>
        /// Sends "sgalvoctrl channel,mode,value" and succeeds only on O.K.
        /// </summary>
        public static bool SetGalvoControl(int Channel, int Mode, float ControlValue)
        //------------------------
        {
            try
            {
                // ControlValue is formatted with the invariant culture as well.
                string ret = ReceiveValue(String.Format("sgalvoctrl " + Channel + "," + Mode + "," + ControlValue.ToString(CultureInfo.InvariantCulture) + "\r\n"));
                return (ret == sRecvOK) || (ret == "O.K.");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the six ramp parameters to setlut in the order channel, type, amplitude, start,
        /// image, stop.
        /// </summary>
        public static bool SetGalvoRamp(int Channel, int Type, int Amplitude, int Start, int Image, int Stop)
        //------------------------
        {
            try
            {
                string ret = ReceiveValue(String.Format("setlut " + Channel + "," + Type + "," + Amplitude + "," + Start + "," + Image + "," + Stop + "\r\n"));
                return (ret == sRecvOK) || (ret == "O.K.");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The frequency is the only field; true only on an O.K. reply.
        /// </summary>
        public static bool SetScanFrequency(int frequency)
        //------------------------
        {
            try
            {
                string ret = ReceiveValue("sfreq " + frequency + "\r\n");
                if ((ret == sRecvOK) || (ret == "O.K."))
                    return true;
                else
                    return false;

            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Stepper device methods

        /// <summary>
        /// Base offset of stepper pages: page p starts at 16 + p * 8, so page 0 is at 16 and page 1
        /// at 24.
        /// </summary>
        const int AddrOffsetStepperPage = 16;
        // False when the last GetStepperPage got no valid reply and returned 0 in its place.
        private static bool m_bStepperPageRead = false;

        /// <summary>
        /// Stepper commands carry -1 as the second field after the device number; the reply is
        /// returned as filtered text.
        /// </summary>
        public static string GetStepperOneWireID(int device)
        //------------------------
        {
            try
            {
                string ret = ReceiveValue(String.Format("steppergserial " + device + ",-1\r\n"));
                return ret;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Sends stepperhome with the usual -1 field; true only on O.K.
        /// </summary>
        public static bool StepperHome(int device)
        //------------------------
        {
            try
            {
                string ret = ReceiveValue(String.Format("stepperhome " + device + ",-1\r\n"));
                return (ret == sRecvOK) || (ret == "O.K.");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sends stepperhalt with the usual -1 field; true only on O.K.
        /// </summary>
        public static bool StepperHalt(int device)
        //------------------------
        {
            try
            {
                string ret = ReceiveValue(String.Format("stepperhalt " + device + ",-1\r\n"));
                return (ret == sRecvOK) || (ret == "O.K.");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Maps the exact replies "0" and "1" to 0 and 1. Anything else, including "" from a failed
        /// exchange, gives -1.
        /// </summary>
        public static int StepperBusy(int device)
        //------------------------
        {
            string ret = ReceiveValue(String.Format("stepperbusy " + device + ",-1\r\n"));
            if (ret != null)
            {
                if (ret == "0")
                {
                    return 0;
                }
                else
                {
                    if (ret == "1")
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            return -1;
        }

        public static bool SetStepperPos(int device, int position)
        //------------------------
        {
            try
            {
                string ret = ReceiveValue(String.Format("stepperspos " + device + ",-1," + position + "\r\n"));
                return (ret == sRecvOK) || (ret == "O.K.");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads one 64-bit page and returns 0 on any failure, recording the outcome in
        /// m_bStepperPageRead. The offset is 16, plus 32 for devices 10 to 19, plus Page * 8:
        /// device 12 page 1 reads offset 56, and device 40 page 0 reads offset 16.
        /// </summary>
        public static UInt64 GetStepperPage(int device, int Page)
        //------------------------
        {
            int device_addon, off_value;
            string value, strrevert;
            UInt64 iRetVal;

            try
            {
                device_addon = 0;
                if ((device >= 10) && (device <= 19))
                {
                    device_addon = 32;
                }
                off_value = AddrOffsetStepperPage + device_addon + Page * 8;

                value = ReceiveValue(String.Format("stepperrdpg " + device + ",-1," + off_value + "\r\n"));


                // For devices 30, 35, 41 and 10 to 19 the reply's byte order is swapped. The first
                // two characters stay, and the four hex byte pairs in characters 2 to 9, and again
                // in 10 to 17, are each reversed; for example, characters 2 to 17
                // "1122334455667788" become "4433221188776655". A reply shorter than 18
                // characters, such as "", throws and gives 0.
                if ((device == 30) ||
                    (device == 35) ||
                    (device == 41) ||
                    ((device >= 10) && (device <= 19)))
                {
                    strrevert = value[0].ToString() + value[1].ToString() +
                        value[8].ToString() + value[9].ToString() +
                        value[6].ToString() + value[7].ToString() +
                        value[4].ToString() + value[5].ToString() +
                        value[2].ToString() + value[3].ToString() +
                        value[16].ToString() + value[17].ToString() +
                        value[14].ToString() + value[15].ToString() +
                        value[12].ToString() + value[13].ToString() +
                        value[10].ToString() + value[11].ToString();
                    value = strrevert;
                }


                // Hex parse of the possibly reordered text; only reaching the next line sets the
                // flag true.
                iRetVal = Convert.ToUInt64(value, 16);
                m_bStepperPageRead = true;
            }
            catch
            {
                iRetVal = 0;
                m_bStepperPageRead = false;
            }
            return iRetVal;
        }

        /// <summary>
        /// Scratch pad A is page 1.
        /// </summary>
        public static UInt64 GetStepperScratchPadA(int device)
        //------------------------
        {
            return GetStepperPage(device, 1);
        }

        /// <summary>
        /// Scratch pad B is page 0.
        /// </summary>
        public static UInt64 GetStepperScratchPadB(int device)
        //------------------------
        {
            return GetStepperPage(device, 0);
        }

        /// <summary>
        /// Writes one 64-bit page as 16 hex digits, high 32 bits first, with each half padded to 8
        /// digits. The offset is 16 + Page * 8 for every device. Example: 0x0000000100000002 on
        /// page 0 sends offset 16 with data 0000000100000002.
        /// </summary>
        public static bool SetStepperPage(int device, int Page, UInt64 PageData)
        //------------------------
        {
            int off_value;
            Int32 Low, High;
            string sData0, sData1;

            try
            {
                off_value = AddrOffsetStepperPage + Page * 8;
                // Casting each half to Int32 keeps all 32 bits, so a half of 0x80000000 or more
                // still formats as exactly 8 hex digits, and the padding below never goes
                // negative.
                High = (Int32)(PageData >> 32);
                Low = (Int32)(PageData & 0xFFFFFFFF);
                sData0 = String.Format("{0,1:x}", High);
                sData1 = String.Format("{0,1:x}", Low);
                sData0 = new string('0', 8 - sData0.Length) + sData0;
                sData1 = new string('0', 8 - sData1.Length) + sData1;

                string value = ReceiveValue(String.Format("stepperwrpg " + device + ",-1," + off_value + "," + sData0 + sData1 + "\r\n"));
                return (value == sRecvOK) || (value == "O.K.");
            }
            catch
            {
                return false;
            }
        }
        public static bool SetStepperScratchPadA(int device, UInt64 PageData)
        //------------------------
        {
            return SetStepperPage(device, 1, PageData);
        }

        public static bool SetStepperScratchPadB(int device, UInt64 PageData)
        //------------------------
        {
            return SetStepperPage(device, 0, PageData);
        }

        /// <summary>
        /// Fills one object from two requests: home parameters (steps, strategy) and profile (dMin,
        /// dMax, ddIndex, AmpH, AmpL, direction). An empty reply to either leaves those fields at
        /// their defaults and the object is still returned. Only an exception, such as a reply with
        /// too few fields, returns null.
        /// </summary>
        public static CCanDeviceParameters GetStepperBasicParams(UInt16 FunctionCode)
        //------------------------
        {
            string sx;
            CCanDeviceParameters Ret = new CCanDeviceParameters();
            string[] split;
            CCanDeviceParameters Data;

            try
            {
                sx = ReceiveValue(String.Format("stepperghomepar " + FunctionCode + ", -1\r\n"));
                if ((sx != null) && (sx != ""))
                {
                    split = sx.Split(new char[] { ',' });
                    Ret.HomeSteps = Convert.ToUInt32(split[0]);
                    Ret.HomeStrat = Convert.ToByte(split[1]);
                }

                sx = ReceiveValue(String.Format("steppergprofile " + FunctionCode + ", -1\r\n"));
                if ((sx != null) && (sx != ""))
                {
                    split = sx.Split(new char[] { ',' });
                    Ret.dMin = Convert.ToUInt16(split[0]);
                    Ret.dMax = Convert.ToUInt16(split[1]);
                    Ret.ddIndex = Convert.ToByte(split[2]);
                    Ret.AmpH = Convert.ToByte(split[3]);
                    Ret.AmpL = Convert.ToByte(split[4]);
                    // A nonzero direction byte gives true.
                    Ret.RevDir = Convert.ToBoolean(Convert.ToByte(split[5]));
                }

                Data = Ret;
            }
            catch
            {
                Data = null;
            }
            return Data;
        }

        /// <summary>
        /// Parses "steps,strategy"; unlike GetStepperBasicParams, it returns null when the reply is
        /// empty.
        /// </summary>
        public static CCanStepperHomeParam GetStepperHomeParams(UInt16 FunctionCode)
        //------------------------
        {
            string sx;
            CCanStepperHomeParam Ret;
            string[] split;
            CCanStepperHomeParam Data;

            try
            {
                sx = ReceiveValue(String.Format("stepperghomepar " + FunctionCode + ", -1\r\n"));
                if ((sx != null) && (sx != ""))
                {
                    Ret = new CCanStepperHomeParam();
                    split = sx.Split(new char[] { ',' });
                    Ret.Max_Steps = Convert.ToUInt32(split[0]);
                    Ret.Strategy = Convert.ToByte(split[1]);
                    Data = Ret;
                }
                else
                {
                    Data = null;
                }
            }
            catch
            {
                Data = null;
            }
            return Data;
        }

        /// <summary>
        /// Parses six comma-separated fields and returns null for an empty reply or any parse
        /// failure; the direction field is a byte where nonzero means reversed.
        /// </summary>
        public static CCanStepperProfileParam GetStepperProfileParams(UInt16 FunctionCode)
        //------------------------
        {
            CCanStepperProfileParam Ret;
            string sx;
            string[] split;
            CCanStepperProfileParam Data;

            try
            {
                Ret = new CCanStepperProfileParam();
                sx = ReceiveValue(String.Format("steppergprofile " + FunctionCode + ", -1\r\n"));
                if ((sx != null) && (sx != ""))
                {
                    split = sx.Split(new char[] { ',' });
                    sx = "";
                    Ret.dMin = Convert.ToUInt16(split[0]);
                    Ret.dMax = Convert.ToUInt16(split[1]);
                    Ret.nAccel = Convert.ToByte(split[2]);
                    Ret.Ampl_H = Convert.ToByte(split[3]);
                    Ret.Ampl_L = Convert.ToByte(split[4]);
                    Ret.bReversedDirection = Convert.ToBoolean(Convert.ToByte(split[5]));
                    Data = Ret;
                }
                else
                {
                    Data = null;
                }
            }
            catch
            {
                Data = null;
            }
            return Data;
        }


        /// <summary>
        /// Sends max steps and strategy after the usual -1 field; true only on O.K.
        /// </summary>
        public static bool SetStepperHomeParameters(UInt16 FunctionCode, CCanStepperHomeParam param)
        //------------------------
        {
            try
            {
                string sx = ReceiveValue(String.Format("steppershomepar " + FunctionCode + ",-1," + param.Max_Steps + ", " + param.Strategy + "\r\n"));
                return (sx == sRecvOK) || (sx == "O.K.");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the profile fields in the order GetStepperProfileParams reads them, with the
        /// direction flag as 0 or 1.
        /// </summary>
        public static bool SetStepperProfileParameters(UInt16 FunctionCode, CCanStepperProfileParam param)
        //------------------------
        {
            try
            {
                string ret = ReceiveValue(String.Format("steppersprofile " + FunctionCode + ",-1," +
                                    param.dMin + ", " + param.dMax + ", " + param.nAccel + ", " + param.Ampl_H + ", " + param.Ampl_L + ", " + Convert.ToInt32(param.bReversedDirection) + "\r\n"));
                return (ret == sRecvOK) || (ret == "O.K.");
            }
            catch
            {
                return false;
            }
        }

        public static bool SetStepperGalvoSliderData(Int16 Data, CEnums.eGalvoSliderMode mode)
        //------------------------
        {
            // Read-modify-write: the whole scratch pad B of device 40 is read first so the other
            // slider position packed in the same 64-bit word is kept. If the read fails nothing
            // is written and false is returned.
            UnionGalvoSlider Pos = new UnionGalvoSlider();
            Pos.ScratchPadB = GetStepperScratchPadB(40);
            if (!m_bStepperPageRead)
                return false;
            // A mode not listed here writes the page back unchanged.
            switch (mode)
            {
                case CEnums.eGalvoSliderMode.eResonant:
                    //--------------------------------------
                    Pos.StepperPositionResonant = Data;
                    break;
                case CEnums.eGalvoSliderMode.eConventional:
                    //--------------------------------------
                    Pos.StepperPositionConventional = Data;
                    break;
            }
            // Writes the whole 64-bit word back to scratch pad B of device 40.
            return SetStepperScratchPadB(40, Pos.ScratchPadB);
        }

        /// <summary>
        /// GetStepperPage returns 0 on a failed read, so here a failure looks the same as a stored
        /// page of 0.
        /// </summary>
        public static Int16 GetStepperGalvoSliderData(CEnums.eGalvoSliderMode mode)
        //------------------------
        {
            UnionGalvoSlider Pos = new UnionGalvoSlider();
            Pos.StepperPositionConventional = 0;
            Pos.StepperPositionResonant = 0;
            Pos.ScratchPadB = GetStepperScratchPadB(40);
            switch (mode)
            {
                case CEnums.eGalvoSliderMode.eResonant:
                    //--------------------------------------
                    return Pos.StepperPositionResonant;
                case CEnums.eGalvoSliderMode.eConventional:
                    //--------------------------------------
                    return Pos.StepperPositionConventional;
            }
            return 0;
        }


        /// <summary>
        /// Same read-modify-write on scratch pad B of device 44. Only eCenter changes a field;
        /// other modes write the read data back.
        /// </summary>
        public static bool SetStepperGalvoPanData(Int16 Data, CEnums.eGalvoPanMode mode)
        //------------------------
        {
            UnionGalvoPan Pos = new UnionGalvoPan();
            Pos.ScratchPadB = GetStepperScratchPadB(44);
            if (!m_bStepperPageRead)
                return false;
            switch (mode)
            {
                case CEnums.eGalvoPanMode.eCenter:
                    //--------------------------------------
                    Pos.StepperPositionCenter = Data;
                    break;
            }
            return SetStepperScratchPadB(44, Pos.ScratchPadB);
        }

        /// <summary>
        /// As for the slider, a failed read looks the same as a page of 0, and modes other than
        /// eCenter return 0.
        /// </summary>
        public static Int16 GetStepperGalvoPanData(CEnums.eGalvoPanMode mode)
        //------------------------
        {
            UnionGalvoPan Pos = new UnionGalvoPan();
            Pos.StepperPositionCenter = 0;
            Pos.ScratchPadB = GetStepperScratchPadB(44);
            switch (mode)
            {
                case CEnums.eGalvoPanMode.eCenter:
                    //--------------------------------------
                    return Pos.StepperPositionCenter;

            }
            return 0;
        }

        #endregion


        #region DSP memory methods

        /// <summary>
        /// First field of every wdspmem and rdspmem command.
        /// </summary>
        private static int dsp_reg_base = 13;

        /// <summary>
        /// Writes a value to DSP register Register and succeeds on O.K. The scaled value is
        /// truncated toward zero, so 0.0001 (0.4096 after scaling) writes 0.
        /// </summary>
        public static bool SetDspRegister(int Register, double RegisterValue)
        //------------------------
        {
            try
            {
                // Scales by 4096 to give 12 fractional bits, the same format that
                // ConvertFixHexStringToFloatString reads back. Example: 2.5 becomes 10240
                // (0x2800). A negative RegisterValue is cast through Int64, so it arrives as a
                // two's-complement value.
                UInt64 regval = (UInt64)(Int64)(RegisterValue * 4096.0);
                UInt32 reglo, reghi;
                reglo = (UInt32)(regval & 0xFFFFFFFF);
                reghi = (UInt32)(regval >> 32);
                // Only the low 4 bits of the upper word are sent, so the register is written as a
                // 36-bit two's-complement value. Example: -1.0 gives -4096, so reghi is 15 and
                // reglo is 4294963200, sent in decimal as "wdspmem 13,R, 15, 4294963200".
                reghi &= 0xF;
                string value = ReceiveValue(String.Format("wdspmem " + dsp_reg_base + "," + Register + ", " + reghi + ", " + reglo + "\r\n"));
                if ((value == sRecvOK) || (value == "O.K."))
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads five register bytes through ReceiveBytesAsync and prints them high byte first as
        /// 10 uppercase hex digits, reversing the little-endian order of Data. Example: bytes 00 F0
        /// FF FF 0F give "0FFFFFF000", the pattern SetDspRegister writes for -1.0. A timeout or
        /// failure gives "".
        /// </summary>
        public static string GetDspRegister(int Register)
        //-----------------------------------
        {
            byte[] Data;
            int ret;
            string sTemp;
            string sRet;

            try
            {
                Data = new byte[5];

                ret = ReceiveBytesAsync("rdspmem " + dsp_reg_base + "," + Register + ",1\r\n", ref Data);
                if (ret > 0)
                {
                    sTemp = Data[4].ToString("X").PadLeft(2, '0') +
                        Data[3].ToString("X").PadLeft(2, '0') +
                        Data[2].ToString("X").PadLeft(2, '0') +
                        Data[1].ToString("X").PadLeft(2, '0') +
                        Data[0].ToString("X").PadLeft(2, '0');

                    sRet = sTemp;
                    return sRet;
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Converts the register text through ConvertFixHexStringToFloatString and back to double,
        /// both in the current culture, so the two steps agree. An empty register string throws in
        /// long.Parse and returns -1, the same as a genuine register value of -1.0.
        /// </summary>
        public static double GetDspRegisterDouble(int Register)
        //------------------------
        {
            string ret;
            try
            {
                ret = GetDspRegister(Register);
                return Convert.ToDouble(ConvertFixHexStringToFloatString(ret));
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns the raw register bits as an integer, so "0FFFFFF000" gives 68719472640; 0 on
        /// failure.
        /// </summary>
        public static UInt64 GetDspRegisterULong(int Register)
        //------------------------
        {
            string ret;
            try
            {
                ret = GetDspRegister(Register);
                return Convert.ToUInt64(ret, 16);
            }
            catch
            {
                return 0;
            }
        }

        #endregion

        #region PSD methods
        /// <summary>
        /// The DAC value is sent in decimal as the only field; true on O.K.
        /// </summary>
        public static bool SetPsdDacValue(int DacValue)
        //------------------------
        {
            try
            {
                string ret = ReceiveValue(String.Format("spsd " + DacValue + "\r\n"));
                if ((ret == sRecvOK) || (ret == "O.K."))
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// CountSamples is capped at 1024, and each sample takes 8 bytes: a big-endian 32-bit A
        /// value followed by a B value. The request asks for CountSamples * 2. ReceiveBytesAsync
        /// returns the buffer length, so the result is a byte count: 100 samples give an 800-byte
        /// buffer, "GPSD 200", 100 filled pairs and a return of 800. DataA and DataB need
        /// CountSamples elements.
        /// </summary>
        public static int GetPsdData(int CountSamples, ref int[] DataA, ref int[] DataB)
        //------------------------
        {
            byte[] Buffer;
            int ret;
            int i;
            int ind;

            // A CountSamples of 0 gives an empty buffer, whose successful read also returns 0, so
            // the retry loop treats it as a timeout and the method returns -1. A negative count
            // throws in the allocation and also returns -1.
            if (CountSamples > 1024)
            {
                CountSamples = 1024;
            }
            try
            {
                Buffer = new byte[CountSamples * 8];

                // Repeats the request while the reply wait times out (a return of 0), at most
                // nRetries more times; if the device never answers, the result is -1.
                int nRetries = 2;
                do
                {
                    ret = ReceiveBytesAsync("GPSD " + (CountSamples * 2) + "\r\n", ref Buffer);
                } while ((ret == 0) && (nRetries-- > 0));
                if (ret > 0)
                {
                    ind = 0;
                    for (i = 0; i < ret / 8; i++)
                    {
                        DataA[i] = (Int32)((UInt32)Buffer[ind] << 24 | (UInt32)Buffer[ind + 1] << 16 | (UInt32)Buffer[ind + 2] << 8 | (UInt32)Buffer[ind + 3]);
                        // Values outside -512289 to 512288 are stored as 0, the same window
                        // GetGalvoPos uses.
                        if ((DataA[i] < -512289) || (DataA[i] > 512288))
                        {
                            DataA[i] = 0;
                        }
                        DataB[i] = (Int32)((UInt32)Buffer[ind + 4] << 24 | (UInt32)Buffer[ind + 5] << 16 | (UInt32)Buffer[ind + 6] << 8 | (UInt32)Buffer[ind + 7]);
                        if ((DataB[i] < -512289) || (DataB[i] > 512288))
                        {
                            DataB[i] = 0;
                        }
                        ind += 8;
                    }
                }
                else
                {
                    return -1;
                }
                return ret;

            }
            catch
            {
                return -1;
            }
        }
        #endregion

        #region Flow control methods

        /// <summary>
        /// Sends interval and trigger in decimal, followed by a trailing comma; true on O.K.
        /// </summary>
        public static bool SetFlowControlParams(UInt16 FunctionCode, int Interval, int Trigger)
        //------------------------
        {
            try
            {
                string ret = ReceiveValue(String.Format("flowctrlsparams " + FunctionCode + ", " + Interval + ", " + Trigger + ",\r\n"));
                if ((ret == sRecvOK) || (ret == "O.K."))
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Zeroes both outputs before the request, so an empty reply leaves 0 in both. The reply
        /// "interval,trigger" is parsed as hex, so "3e8,2" gives 1000 and 2; if Trigger fails to
        /// parse, Interval keeps its parsed value.
        /// </summary>
        public static bool GetFlowControlParams(UInt16 FunctionCode, ref int Interval, ref int Trigger)
        //------------------------
        {
            string sx;
            string[] split;

            try
            {
                Interval = 0;
                Trigger = 0;
                sx = ReceiveValue(String.Format("flowctrlgparams " + FunctionCode + ",-1\r\n"));
                if ((sx != null) && (sx != ""))
                {
                    split = sx.Split(new char[] { ',' });
                    Interval = Convert.ToInt32(split[0], 16);
                    Trigger = Convert.ToInt32(split[1], 16);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Shutter methods
        /// <summary>
        /// Sends the timeout after the usual -1 field, with a trailing comma; false unless the
        /// reply is O.K.
        /// </summary>
        public static bool SetShutterTimeout(UInt16 FunctionCode, int Timeout)
        //------------------------
        {
            bool bRetVal = false;
            try
            {
                string ret = ReceiveValue(String.Format("shutterstimeout " + FunctionCode + ", -1, " + Timeout + ",\r\n"));
                if ((ret == sRecvOK) || (ret == "O.K."))
                    bRetVal = true;
            }
            catch
            {
            }
            return bRetVal;
        }

        /// <summary>
        /// A non-empty reply is parsed as hex, so "64" gives 100; failures keep -1.
        /// </summary>
        public static int GetShutterTimeout(UInt16 FunctionCode)
        //------------------------
        {
            int iRetVal = -1;
            try
            {
                string sx = ReceiveValue(String.Format("shuttergtimeout" + FunctionCode + ",-1\r\n"));
                if ((sx != null) && (sx != ""))
                {
                    iRetVal = Convert.ToInt32(sx, 16);
                }
            }
            catch
            {
            }
            return iRetVal;
        }

        /// <summary>
        /// Sends the mode after the usual -1 field, with a trailing comma; false unless the reply
        /// is O.K.
        /// </summary>
        public static bool SetShutterOperationMode(UInt16 FunctionCode, int OperationMode)
        //------------------------
        {
            bool bRetVal = false;
            try
            {
                string ret = ReceiveValue(String.Format("shuttersmode " + FunctionCode + ", -1, " + OperationMode + ",\r\n"));
                if ((ret == sRecvOK) || (ret == "O.K."))
                    bRetVal = true;
            }
            catch
            {
            }
            return bRetVal;
        }

        /// <summary>
        /// A non-empty reply is parsed as hex; failures keep -1.
        /// </summary>
        public static int GetShutterOperationMode(UInt16 FunctionCode)
        //------------------------
        {
            int iRetVal = -1;
            try
            {
                string sx = ReceiveValue(String.Format("shuttergmode" + FunctionCode + ",-1\r\n"));
                if ((sx != null) && (sx != ""))
                {
                    iRetVal = Convert.ToInt32(sx, 16);
                }
            }
            catch
            {
            }
            return iRetVal;
        }

        /// <summary>
        /// Unlike the other shutter getters, the state is parsed as decimal; -1 for an empty or
        /// non-numeric reply.
        /// </summary>
        public static int GetShutterState(UInt16 FunctionCode)
        //------------------------
        {
            int iRetVal = -1;
            try
            {
                string sx = ReceiveValue(String.Format("SHUTTERGSTATE " + FunctionCode + ",-1" + "\r\n"));
                if (sx != "")
                {
                    iRetVal = Convert.ToInt32(sx, 10);
                }
            }
            catch
            {
                iRetVal = -1;
            }
            return iRetVal;
        }

        /// <summary>
        /// Sends "SHUTTERSSTATE function, -1, state"; true only on O.K.
        /// </summary>
        public static bool SetShutterState(UInt16 FunctionCode, int nState)
        //------------------------
        {
            bool bRetVal = false;
            try
            {
                string sx = ("SHUTTERSSTATE " + FunctionCode.ToString() + ", -1, " + nState.ToString() + "\r\n");
                String value = ReceiveValue(String.Format(sx));
                if ((value == sRecvOK) || (value == "O.K."))
                    bRetVal = true;
            }
            catch
            {
                bRetVal = false;
            }
            return bRetVal;
        }
        #endregion

        #region Temperature mmeasurement methods
        /// <summary>
        /// Sends the protocol after the usual -1 field, with a trailing comma; false unless the
        /// reply is O.K.
        /// </summary>
        public static bool SetThermometerProtocol(UInt16 FunctionCode, int Protocol)
        //------------------------
        {
            bool bRetVal = false;
            try
            {
                string ret = ReceiveValue(String.Format("termosprotocol " + FunctionCode + ", -1, " + Protocol + ",\r\n"));
                if ((ret == sRecvOK) || (ret == "O.K."))
                    bRetVal = true;
            }
            catch
            {
            }
            return bRetVal;
        }

        /// <summary>
        /// A non-empty reply is parsed as hex; failures keep -1.
        /// </summary>
        public static int GetThermometerProtocol(UInt16 FunctionCode)
        //------------------------
        {
            int iRetVal = -1;
            try
            {
                string sx = ReceiveValue(String.Format("thermogprotocol" + FunctionCode + ",-1\r\n"));
                if ((sx != null) && (sx != ""))
                {
                    iRetVal = Convert.ToInt32(sx, 16);
                }
            }
            catch
            {
            }
            return iRetVal;
        }
        #endregion

        #region Laser methods
        /// <summary>
        /// Sends the protocol after the usual -1 field, with a trailing comma; false unless the
        /// reply is O.K.
        /// </summary>
        public static bool SetLaserProtocol(UInt16 FunctionCode, int Protocol)
        //------------------------
        {
            bool bRetVal = false;
            try
            {
                string ret = ReceiveValue(String.Format("lasersprotocol " + FunctionCode + ", -1, " + Protocol + ",\r\n"));
                if ((ret == sRecvOK) || (ret == "O.K."))
                    bRetVal = true;
            }
            catch
            {
            }
            return bRetVal;
        }

        /// <summary>
        /// A non-empty reply is parsed as hex; failures keep -1.
        /// </summary>
        public static int GetLaserProtocol(UInt16 FunctionCode)
        //------------------------
        {
            int iRetVal = -1;
            try
            {
                string sx = ReceiveValue(String.Format("lasergprotocol" + FunctionCode + ",-1\r\n"));
                if ((sx != null) && (sx != ""))
                {
                    iRetVal = Convert.ToInt32(sx, 16);
                }
            }
            catch
            {
            }
            return iRetVal;
        }
        #endregion

        #region Calc methods
        /// <summary>
        /// Turns the 36-bit fixed-point hex written by SetDspRegister (12 fractional bits) into
        /// decimal text. Positive example: "0000002800" is 10240, which gives "2.5".
        /// </summary>
        private static string ConvertFixHexStringToFloatString(string fixStr)
        //------------------------
        {
            long tmp = long.Parse(fixStr, System.Globalization.NumberStyles.HexNumber);
            string rstval = "";
            // Bits 34 and 35 both set mark a negative value, whose magnitude is rebuilt as
            // (0xFFFFFF - integer part) + (1 - fraction / 4096). For -2.5 the pattern FFFFFD800
            // has fraction 0x800, so the fraction term is 1 - 0.5 = 0.5, the integer part FFFFFD
            // gives 2, and the text is "-2.5". For -1.0 (FFFFFF000) the fraction term is 1, the
            // integer term is 0, and the result is "-1".
            if ((tmp & 0xC00000000) == 0xC00000000)
            {
                long mant = tmp & 0x0FFF;
                double ret_mant = mant / 4096.0;
                ret_mant = 1 - ret_mant;
                tmp = tmp >> 12;
                tmp = 0x0FFFFFF - tmp;
                ret_mant = tmp + ret_mant;
                rstval = "-" + Convert.ToString(ret_mant);
            }
            else
            {
                rstval = Convert.ToString(tmp / 4096.0);
            }
            return rstval;
        }
        #endregion
    }
}
