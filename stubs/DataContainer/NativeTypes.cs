// Stand-in for the native half of the data-container client (the C++ library behind TaldeVel):
// the native records that TaldeVel's managed code points at and reads by offset, the string and
// string-vector helpers, and the entry points that register the client update handler.
// Written from TaldeVel's calls; the real work is done by CPPDC and DCServer in this project.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: InternalsVisibleTo("TaldeVel")]

namespace MileRo
{
    /// <summary>
    /// A native string: one pointer to a zero-terminated UTF-16 buffer (8 bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public unsafe struct CDCString
    {
        public char* m_pBuffer;
    }

    /// <summary>
    /// An element handle owned by the client: the element ID.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CDCObject
    {
        public int m_ElementID;
    }

    /// <summary>
    /// An image handle owned by the client: the element ID, the byte offset of a sub-image
    /// and the handle of its description.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CDCImage
    {
        public int m_ElementID;
        public int m_DescriptionHandle;
        public ulong m_Offset;
    }

    /// <summary>
    /// Access to image memory: element ID, start pointer and size in bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CDCMemoryAccess
    {
        public int m_ElementID;
        public IntPtr m_pData;
        public ulong m_Size;
    }

    /// <summary>
    /// A lock on image memory: the element ID.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CDCMemoryLock
    {
        public int m_ElementID;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CDCMemoryIncrement
    {
        public long BytesInc;
        public long BitInc;
    }

    /// <summary>
    /// The native dimension identifier (same numbers as TaldeVel.EDimIdentifier).
    /// </summary>
    public enum EDCDimIdentifier
    {
        eDim_void = 0
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CDCDimensionDescription
    {
        public EDCDimIdentifier DimID;
        public long NumberOfElements;
        public double Origin;
        public double Length;
        public CDCString Unit;
        public CDCMemoryIncrement MemoryIncrement;
    }

    [StructLayout(LayoutKind.Sequential, Size = 80)]
    public struct CDCChannelDescription
    {
        public int m_DataType;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct CDCImageDescription
    {
        public IntPtr m_pDimensions;
        public IntPtr m_pChannels;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CDCGISTEventList
    {
        public int m_ElementID;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct CDCGISTEventListDescription
    {
        public IntPtr m_pColumns;
        public IntPtr m_pSources;
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct CDCGISTColumnsDescription
    {
        public CDCString m_Name;
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    public struct CDCGISTSourceDataDescription
    {
        public uint m_SeriesID;
    }

    /// <summary>
    /// A vector of string rows; the column count is all TaldeVel reads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct CDCStringVector
    {
        public int m_NumberOfColumns;
    }

    /// <summary>
    /// Free functions of the native client.
    /// </summary>
    public static unsafe class GlobalModule
    {
        public enum eGISTColumnType
        {
            eINT_COLTYPE = 0,
            eUINT_COLTYPE = 1,
            eFLOAT_COLTYPE = 2,
            eSTRING_COLTYPE = 3
        }

        /// <summary>
        /// True while a client is connected to a running data container.
        /// </summary>
        public static bool IsDataContainerAlive()
        {
            CPPDC Client = CPPDC.Current;
            return Client != null && Client.IsConnected;
        }

        /// <summary>
        /// The string's characters as 8-bit text (owned by the string).
        /// </summary>
        public static sbyte* GetDCStringData(CDCString* pString)
        {
            return (sbyte*)CSTUFF_Helper.GetAnsi(pString);
        }

        public static void CopyConstructStructSizeChecker(void* target, void* source)
        {
            *(int*)target = *(int*)source;
        }

        public static void DestructStructSizeChecker(void* target)
        {
        }
    }

    /// <summary>
    /// Keeps the 8-bit copies handed out by GetDCStringData alive, one per string.
    /// </summary>
    internal static unsafe class CSTUFF_Helper
    {
        private static Dictionary<IntPtr, IntPtr> s_AnsiCopies = new Dictionary<IntPtr, IntPtr>();

        internal static IntPtr GetAnsi(CDCString* pString)
        {
            lock (s_AnsiCopies)
            {
                IntPtr Key = (IntPtr)pString;
                IntPtr Old;
                if (s_AnsiCopies.TryGetValue(Key, out Old))
                    Marshal.FreeHGlobal(Old);
                string Text = pString->m_pBuffer == null ? "" : new string(pString->m_pBuffer);
                IntPtr Copy = Marshal.StringToHGlobalAnsi(Text);
                s_AnsiCopies[Key] = Copy;
                return Copy;
            }
        }
    }
}

namespace MileRo_2005
{
    public static unsafe class CSTUFF
    {
        /// <summary>
        /// Copies a zero-terminated UTF-16 text into the native string (replacing its buffer).
        /// </summary>
        public static void SetCString(MileRo.CDCString* pString, char* pText)
        {
            if (pString->m_pBuffer != null)
                Marshal.FreeHGlobal((IntPtr)pString->m_pBuffer);
            string Text = pText == null ? "" : new string(pText);
            pString->m_pBuffer = (char*)Marshal.StringToHGlobalUni(Text);
        }
    }
}

/// <summary>
/// Reads the characters of a native string.
/// </summary>
internal static unsafe class CPPDCString
{
    private static readonly char* s_Empty = (char*)Marshal.StringToHGlobalUni("");

    public static char* DCStringToCharSZ(MileRo.CDCString* pString)
    {
        return pString->m_pBuffer == null ? s_Empty : pString->m_pBuffer;
    }
}

/// <summary>
/// The native client update handler: the handle of the managed callback it calls.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct CDMClientUpdateHandler
{
    public IntPtr m_Callback;
}

/// <summary>
/// The native load/save progress callback: the handle of the managed callback it calls.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct CDMLoadSaveCallback
{
    public IntPtr m_Callback;
}

internal delegate void CallbackDelegate();

/// <summary>
/// Native allocation and the update-handler entry points of the client.
/// </summary>
internal static unsafe class NativeMethods
{
    public static void* @new(uint Size)
    {
        return (void*)Marshal.AllocHGlobal((int)Size);
    }

    public static void delete(void* p)
    {
        if (p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>
    /// Builds a handler in the given memory around the callback; the callback is kept alive
    /// until the handler is replaced.
    /// </summary>
    public static CDMClientUpdateHandler* CreateHandler(CDMClientUpdateHandler* pMemory, CallbackDelegate Callback)
    {
        pMemory->m_Callback = GCHandle.ToIntPtr(GCHandle.Alloc(Callback));
        return pMemory;
    }

    /// <summary>
    /// The client of this process.
    /// </summary>
    public static MileRo.CPPDC DataContainerClient
    {
        get { return MileRo.CPPDC.Current; }
    }

    public static void SetClientUpdateCallBack(MileRo.CPPDC Client, CDMClientUpdateHandler* pHandler)
    {
        Action Update = null;
        if (pHandler != null)
        {
            CallbackDelegate Callback = (CallbackDelegate)GCHandle.FromIntPtr(pHandler->m_Callback).Target;
            Update = () => Callback();
        }
        Client.SetClientUpdateHandler(Update);
    }

    public static bool SetSocketPort(int PortNumber)
    {
        return MileRo.CPPDC.Current.SetSocketPort(PortNumber);
    }
}

/// <summary>
/// The string-vector entry points of the native client.
/// </summary>
internal static unsafe class Module1
{
    public static void* @new(uint Size)
    {
        return NativeMethods.@new(Size);
    }

    public static void delete(void* p)
    {
        NativeMethods.delete(p);
    }

    // constructor
    public static MileRo.CDCStringVector* ug(MileRo.CDCStringVector* pVector, int NumberOfColumns)
    {
        pVector->m_NumberOfColumns = NumberOfColumns;
        return pVector;
    }

    // destructor
    public static void uf(MileRo.CDCStringVector* pVector)
    {
    }

    // Reset
    public static void ue(MileRo.CDCStringVector* pVector, int NumberOfColumns)
    {
        pVector->m_NumberOfColumns = NumberOfColumns;
    }

    // column count
    public static int ud(MileRo.CDCStringVector* pVector)
    {
        return pVector->m_NumberOfColumns;
    }
}
