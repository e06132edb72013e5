/*
 * Client side of the dye database, reached through the router. Each instance wraps an unmanaged
 * interface object created from a description and a data value. Connect starts that object and
 * records the process ID of the counterpart. Each call sends its arguments by method name as
 * invariant-culture strings and reads the reply array: the success flag comes first, and values
 * start at index 1. __Destroy deletes the unmanaged object, and the finalizer reaches it through
 * Dispose(false).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using TaldeVel;
using RALVONORoutedInterfaces;

namespace CyteZo
{
    public partial class Interface_DyeDatabase
    {
        /// <summary>
        /// The dye databases that are registered; empty when none runs.
        /// </summary>
        public static List<InterfaceDescription> GetDyeDatabaseInterfaces()
        {
            return Interface.GetInterfaces("DyeDatabase");
        }

        public unsafe Interface_DyeDatabase(String Description, int Data)
        {
            m_pInterface = RALVONORoutedInterfaces.CInterface_DyeDatabase.Create(Description, Data);
        }

        ~Interface_DyeDatabase()
        {
            Dispose(false);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Connect()
        {
            bool bRet = m_pInterface->Interface.Start();
            if (bRet == true)
            {
                // The process ID is updated only on success; a failed Connect leaves the earlier
                // value.
                m_ProcessID = m_pInterface->Interface.ProcessID;
            }
            return bRet;
        }

        /// <summary>
        /// The element ID of the spectrum image of that dye; 0 when the call fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetSpectrum(String Name, [MarshalAs(UnmanagedType.U1)] bool bEmission, out int ElementID)
        {
            string[] Result;
            ElementID = 0;
            // The flag is sent as "1" or "0", the form the serving side compares with.
            bool bRet = m_pInterface->Interface.CallBool(out Result, "GetSpectrum", Name, bEmission == true ? "1" : "0");
            if (bRet == true)
            {
                // Result[1] holds the ID as invariant decimal text, so "42" gives 42.
                ElementID = Int32.Parse(Result[1], CultureInfo.InvariantCulture);
            }
            return bRet;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool AddSpectrum(String NameSuggestion, [MarshalAs(UnmanagedType.U1)] bool bEmission, int ElementID)
        {
            string[] Result;
            // Only the success flag is used; the rest of the reply is ignored.
            return m_pInterface->Interface.CallBool(out Result, "AddSpectrum", NameSuggestion, bEmission == true ? "1" : "0", ElementID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Every field comes back as an out value; they stay empty or 0 when the call fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetSpectrumInfo(String KeyName, out String Name, out String FullName, out String Comment, out int Type, out int Excitation, out int Emission, out String Cube, out String ContrastingMethod, out String Copyright, out String Creator)
        {
            string[] Result;
            bool bRet = m_pInterface->Interface.CallBool(out Result, "GetSpectrumInfo", KeyName);
            if (bRet == false)
            {
                // On failure the reply is replaced by a default with the same eleven entries, and
                // "0" where numbers are expected. The unpacking below then runs unchanged, without
                // an index or parse error.
                Result = new string[] { "0", "", "", "", "0", "0", "0", "", "", "", "" };
            }
            // Reply layout: index 0 is the flag, 1 to 3 hold the names and comment, 4 to 6 hold
            // Type, Excitation and Emission as integers, and 7 to 10 hold text.
            Name = Result[1];
            FullName = Result[2];
            Comment = Result[3];
            Type = Int32.Parse(Result[4], CultureInfo.InvariantCulture);
            Excitation = Int32.Parse(Result[5], CultureInfo.InvariantCulture);
            Emission = Int32.Parse(Result[6], CultureInfo.InvariantCulture);
            Cube = Result[7];
            ContrastingMethod = Result[8];
            Copyright = Result[9];
            Creator = Result[10];
            return bRet;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetSubjectElementID(out int ElementID)
        {
            string[] Result;
            // 0 is kept when the call fails.
            ElementID = 0;
            bool bRet = m_pInterface->Interface.CallBool(out Result, "GetSubjectElementID");
            if (bRet == true)
            {
                ElementID = Int32.Parse(Result[1], CultureInfo.InvariantCulture);
            }
            return bRet;
        }

        private unsafe void __Destroy()
        {
            if (m_pInterface != null)
            {
                // Resetting the pointer keeps a second call from deleting the object twice.
                RALVONORoutedInterfaces.CInterface_DyeDatabase.Delete(m_pInterface);
                m_pInterface = null;
            }
        }
    }
}
