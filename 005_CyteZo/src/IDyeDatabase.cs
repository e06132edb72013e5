/*
 * Callbacks for looking up, adding and describing spectra by name. Each bool result, and each
 * bEmission argument, is marshalled as a single byte.
 */
using System;
using System.Runtime.InteropServices;

namespace CyteZo
{
    public interface IDyeDatabase
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSpectrum(String Name, [MarshalAs(UnmanagedType.U1)] bool bEmission, out int ElementID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool AddSpectrum(String NameSuggestion, [MarshalAs(UnmanagedType.U1)] bool bEmission, int ElementID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSpectrumInfo(String KeyName, out String Name, out String FullName, out String Comment, out int Type, out int Excitation, out int Emission, out String Cube, out String ContrastingMethod, out String Copyright, out String Creator);
    }
}
