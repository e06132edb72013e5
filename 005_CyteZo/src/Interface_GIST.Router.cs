/*
 * Client side of the GIST calculation, reached through the router. An instance wraps an unmanaged
 * interface object created from a description, and Connect starts it. Process,
 * StopGISTCalculation, LoadImageAhead, GetSubjectElementID and Version each send their arguments
 * by method name as invariant-culture strings. They read the success flag and, where a value is
 * returned, parse it from the reply's second element. __Destroy deletes the unmanaged object once,
 * and the finalizer reaches it through Dispose(false).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using TaldeVel;
using RALVONORoutedInterfaces;

namespace CyteZo
{
    public partial class Interface_GIST
    {
        /// <summary>
        /// The GIST calculations that are registered; empty when none runs.
        /// </summary>
        public static List<InterfaceDescription> GetGISTInterfaces()
        {
            return Interface.GetInterfaces("GIST");
        }

        /// <summary>
        /// The description under which the GIST calculation registers.
        /// </summary>
        public static String GetGISTInterfacesName()
        {
            // This must match the name passed to GetInterfaces above.
            return "GIST";
        }

        public unsafe Interface_GIST(String Description)
        {
            m_pInterfaceGIST = RALVONORoutedInterfaces.CInterface_GIST.Create(Description);
        }

        ~Interface_GIST()
        {
            Dispose(false);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Connect()
        {
            // This client records no process ID on connect; it only reports whether the start
            // succeeded.
            return m_pInterfaceGIST->Interface.Start();
        }

        /// <summary>
        /// Starts a calculation over the frames StartFrame to EndFrame of the image.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Process(UInt32 EventListID, UInt32 ImageID, UInt64 StartFrame, UInt64 EndFrame, Double Threshold, Double CameraGain, Double HighresPixelSizeNM, Double PhotonCountCorrection, [MarshalAs(UnmanagedType.U1)] bool bCalcOnlyCorrelation)
        {
            string[] Result;
            // The nine arguments go in a fixed order. Doubles use the round-trip "R" format, so
            // the number parsed on the other side equals the one sent. The invariant culture keeps
            // "." as the decimal point in every locale, so 0.1 is sent as "0.1".
            return m_pInterfaceGIST->Interface.CallBool(out Result, "Process",
                EventListID.ToString(CultureInfo.InvariantCulture), ImageID.ToString(CultureInfo.InvariantCulture),
                StartFrame.ToString(CultureInfo.InvariantCulture), EndFrame.ToString(CultureInfo.InvariantCulture),
                Threshold.ToString("R", CultureInfo.InvariantCulture), CameraGain.ToString("R", CultureInfo.InvariantCulture),
                HighresPixelSizeNM.ToString("R", CultureInfo.InvariantCulture), PhotonCountCorrection.ToString("R", CultureInfo.InvariantCulture),
                bCalcOnlyCorrelation == true ? "1" : "0");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool StopGISTCalculation()
        {
            string[] Result;
            // Only the success flag matters; the reply's values are not read.
            return m_pInterfaceGIST->Interface.CallBool(out Result, "StopGISTCalculation");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool LoadImageAhead(UInt32 ImageID)
        {
            string[] Result;
            return m_pInterfaceGIST->Interface.CallBool(out Result, "LoadImageAhead", ImageID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// ElementID is left as it is when the call fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetSubjectElementID(ref UInt32 ElementID)
        {
            string[] Result;
            bool bRet = m_pInterfaceGIST->Interface.CallBool(out Result, "GetSubjectElementID");
            if (bRet == true)
            {
                // The ID is read as unsigned decimal text from the reply's second element.
                ElementID = UInt32.Parse(Result[1], CultureInfo.InvariantCulture);
            }
            return bRet;
        }

        /// <summary>
        /// The version of the GIST calculation; 0 when the call fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Version(out UInt64 GISTVersion)
        {
            string[] Result;
            GISTVersion = 0;
            bool bRet = m_pInterfaceGIST->Interface.CallBool(out Result, "Version");
            if (bRet == true)
            {
                // The version is parsed as an unsigned 64-bit decimal.
                GISTVersion = UInt64.Parse(Result[1], CultureInfo.InvariantCulture);
            }
            return bRet;
        }

        private unsafe void __Destroy()
        {
            if (m_pInterfaceGIST != null)
            {
                // The pointer is cleared after deleting, so a second call deletes nothing.
                RALVONORoutedInterfaces.CInterface_GIST.Delete(m_pInterfaceGIST);
                m_pInterfaceGIST = null;
            }
        }
    }
}
