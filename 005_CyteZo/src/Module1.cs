#pragma warning disable 162
#pragma warning restore 1591
using nint = System.IntPtr;
using __native_int = System.IntPtr;

#pragma warning disable 436
internal unsafe partial class Module1 {
    #pragma warning restore 436
    /// <summary>
    /// Guards the exit work in OnProcessExit. Interlocked.Exchange sets it to 1 and hands back the
    /// old value, so only the first caller that sees 0 runs the callback, even if several exit
    /// events race. ResetExitFlag puts it back to 0. FixedAddressValueType keeps this static at one
    /// fixed address for its whole lifetime, so native code can hold a pointer to it.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int exitCallbackRan;
    /// <summary>
    /// Set to zero by ResetLoadState; no other code in this class reads or writes it.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress.State unloadState;
    /// <summary>
    /// Cleared by ResetPendingFlag; no other code in this class reads or writes it.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool startupPending;
    /// <summary>
    /// Set to zero by ResetDomainState; no other code in this class touches it.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress.State domainState;
    /// <summary>
    /// OnProcessExit does nothing while this is zero, so the exit callback runs only after the
    /// count has been raised somewhere. ResetCounter sets it back to zero.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int loadCount;
    /// <summary>
    /// Set to zero by ResetFirstState; not otherwise used in this class.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress.State firstState;
    /// <summary>
    /// Set to zero by ResetSecondState; not otherwise used in this class.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress.State secondState;
    /// <summary>
    /// Capacity recorded for the per-appdomain exit table. _initatexit_app_domain sets it to 32
    /// when it allocates the 128-byte table.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// Start of the per-appdomain exit table, stored in encoded form from _encode_pointer. It has
    /// to go through _decode_pointer before it is dereferenced.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static void** __onexitbegin_app_domain;
    /// <summary>
    /// End marker of the per-appdomain exit table. It starts equal to __onexitbegin_app_domain, so
    /// an empty table has begin equal to end.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static void** __onexitend_app_domain;
    /// <summary>
    /// Raw pointer form of a GCHandle. GetAppDomainValue turns it back into a handle with
    /// GCHandle.FromIntPtr. Null means no handle is stored, and SetAppDomainValue and
    /// EnsureAppDomainValue clear it before calling jc.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static void* appDomainHandle;
    /// <summary>
    /// Nesting depth of the appdomain scope. EnsureAppDomainValue raises it; ReleaseLock and
    /// ReleaseLockScope lower it and call je() when it reaches zero. It is reset to 0 whenever
    /// EnsureAppDomainValue has to create a new value, so the first scope ends at depth 1.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int lockDepth;

    /// <summary>
    /// Has no DllImport. The Unmanaged flag marks its body as native code inside this image, and
    /// PreserveSig keeps the raw pointer return exactly as declared.
    /// </summary>
    [
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void* _getFiberPtrId();

    /// <summary>
    /// Cdecl import from the module's native library, selected by export name. SetLastError makes
    /// the runtime capture the Win32 error after the call, for Marshal.GetLastWin32Error.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "CyteZo.dll",
            EntryPoint = "ha",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void _amsg_exit(
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Like _getFiberPtrId, this has no DllImport and is implemented as native code within the
    /// image; it takes no arguments and returns nothing.
    /// </summary>
    [
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void __security_init_cookie();

    /// <summary>
    /// Win32 Sleep: suspends the calling thread for at least the given number of milliseconds.
    /// StdCall matches the Windows API convention.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "KERNEL32.dll",
            EntryPoint = "Sleep",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void Sleep(
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p0);

    /// <summary>
    /// InitializeModule calls this with the message held in the module handle and the exception it
    /// caught, or null when a non-CLS object was thrown.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "CyteZo.dll",
            EntryPoint = "ab",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void ThrowModuleLoadException(
        #pragma warning disable 436
        string
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        global::System.Exception
        #pragma warning restore 436
        p1);

    /// <summary>
    /// An overload that takes the message alone. The runtime tells it apart from the two-argument
    /// form by parameter count, and it binds to a different export.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?GetUTF8Buffer@CDCString@RALVONO_DataContainer_Wrapper@@QEAAPEADXZ",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void ThrowModuleLoadException(
        #pragma warning disable 436
        string
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Cdecl import with no arguments and no result. The shown code does not call it.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "CyteZo.dll",
            EntryPoint = "ac",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void NativeNotify();

    /// <summary>
    /// SignalUnload calls this when the unload work itself throws. The first argument is the
    /// original load failure and the second is the new exception, or null for a non-CLS throw.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "CyteZo.dll",
            EntryPoint = "ad",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void ThrowNestedModuleLoadException(
        #pragma warning disable 436
        global::System.Exception
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        global::System.Exception
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Receives a delegate, which the marshaler turns into a native function pointer.
    /// ReportUnloadRegistrationFailure passes a new EventHandler bound to OnProcessExit.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "CyteZo.dll",
            EntryPoint = "ae",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void RegisterModuleUninitializer(
        #pragma warning disable 436
        global::System.EventHandler
        #pragma warning restore 436
        p0);

    /// <summary>
    /// CRT _cexit: runs the registered atexit and onexit handlers and flushes streams without
    /// ending the process. RunExitCallbacks calls it only while cv is set.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "ucrtbase.dll",
            EntryPoint = "_cexit",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void _cexit();

    /// <summary>
    /// C++ runtime terminate, which ends the process abnormally. It is declared here, but the shown
    /// code does not call it.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "ucrtbase.dll",
            EntryPoint = "terminate",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void terminate();

    /// <summary>
    /// CRT pointer encoding. _initatexit_m and _initatexit_app_domain store exit-table pointers in
    /// this form, so they must be decoded before use.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "ucrtbase.dll",
            EntryPoint = "_encode_pointer",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void* _encode_pointer(void* p0);

    /// <summary>
    /// Reverses _encode_pointer; takes an encoded value and returns the raw pointer.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "ucrtbase.dll",
            EntryPoint = "_decode_pointer",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void* _decode_pointer(void* p0);

    /// <summary>
    /// Returns the encoded form of a null pointer, so code can compare encoded values without
    /// decoding them.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "ucrtbase.dll",
            EntryPoint = "_encoded_null",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void* _encoded_null();

    /// <summary>
    /// C++ runtime filter used during frame unwinding. It receives the exception pointers record
    /// and returns a filter disposition.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "MSVCR120_CLR0400.dll",
            EntryPoint = "?__FrameUnwindFilter@@YAHPEAU_EXCEPTION_POINTERS@@@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern int __FrameUnwindFilter(
        #pragma warning disable 436
        _EXCEPTION_POINTERS*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// ThisCall passes p0 as the native this pointer. The U1 return marshaling reads a single-byte
    /// C++ bool, not the four-byte Win32 BOOL.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "CyteZo.dll",
            EntryPoint = "ac",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    InterfaceStart(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Instance call on the interface object in p0, with no result.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?DeleteInstance@CDataContainer@RALVONO_DataContainer_Wrapper@@QEAAXXZ",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void InterfaceDestroy(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Instance call on the interface object that returns a one-byte bool, marshaled the same way
    /// as InterfaceStart.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "CyteZo.dll",
            EntryPoint = "ad",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    InterfaceStop(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Instance call taking the dye database interface object as its this pointer.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "CyteZo.dll",
            EntryPoint = "ae",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void DyeDatabaseDestroy(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_DyeDatabase*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Instance call on p0 with a string object and an integer; returns a dye database interface
    /// pointer.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?SetBufferSize@CDCString@RALVONO_DataContainer_Wrapper@@QEAAXH@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern RALVONORoutedInterfaces.CInterface_DyeDatabase* DyeDatabaseCreate(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_DyeDatabase*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p1,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p2);

    /// <summary>
    /// Returns a native character buffer for a string object. ShowMainAppHelp and RunRouterTest
    /// read it as a zero-terminated byte string through new string((sbyte*)...), which copies the
    /// text into a managed string.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?GetBufferCString@CDCString@RALVONO_DataContainer_Wrapper@@QEAAPEADXZ",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern char* GetStringBuffer(
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Instance call that returns a one-byte bool for the interface object in p0.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "CyteZo.dll",
            EntryPoint = "af",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    InterfaceIsValid(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Cdecl import that takes a raw pointer and returns nothing.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "CyteZo.dll",
            EntryPoint = "ag",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void delete(
        #pragma warning disable 436
        void*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// The @ prefix lets the C# keyword new serve as the method name. Takes a byte count as uint
    /// and returns a raw pointer.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "CyteZo.dll",
            EntryPoint = "ah",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void* @new(
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Win32 GetCurrentProcessId: the identifier of the calling process. It never fails, so the
    /// captured last error has no meaning here.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "KERNEL32.dll",
            EntryPoint = "GetCurrentProcessId",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        uint
        #pragma warning restore 436
    GetCurrentProcessId();

    /// <summary>
    /// Instance call on a string object, with no result.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?SetFromCString@CDCString@RALVONO_DataContainer_Wrapper@@QEAAXPEAD@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void StringDestroy(
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Instance call on a string object that returns a string object pointer. It is overloaded with
    /// the two-argument StringCreate.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?uuidof@?$CDCOMPtr@VCDispInterface@RALVONO_RoutedInterfaces_Impl@@@RALVONO_RoutedInterfaces_Impl@@SA?AU_GUID@@PEAU2@@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern MileRo.CDCString* StringCreate(
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Instance call taking an exception object as its this pointer.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?SetException@CDataContainer@RALVONO_DataContainer_Wrapper@@QEAAXPEAUCDCException@@@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void ExceptionDestroy(
        #pragma warning disable 436
        MileRo.CDCException*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// C++ runtime exception-object bookkeeping. It takes the frame storage registered earlier by
    /// __CxxRegisterExceptionObject and an integer state.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "MSVCR120_CLR0400.dll",
            EntryPoint = "__CxxUnregisterExceptionObject",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void __CxxUnregisterExceptionObject(
        #pragma warning disable 436
        void*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Returns the number of bytes the C++ runtime needs to store one registered exception object.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "MSVCR120_CLR0400.dll",
            EntryPoint = "__CxxQueryExceptionSize",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern int __CxxQueryExceptionSize();

    /// <summary>
    /// Tests the exception record at p0 for a C++ rethrow and returns a nonzero int when it is one.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "MSVCR120_CLR0400.dll",
            EntryPoint = "__CxxDetectRethrow",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern int __CxxDetectRethrow(void* p0);

    /// <summary>
    /// Registers a C++ exception object with the runtime. It takes the exception information and a
    /// storage block whose size __CxxQueryExceptionSize reports.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "MSVCR120_CLR0400.dll",
            EntryPoint = "__CxxRegisterExceptionObject",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern int __CxxRegisterExceptionObject(
        #pragma warning disable 436
        void*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        void*
        #pragma warning restore 436
        p1);

    /// <summary>
    /// C++ runtime filter that decides whether a catch clause matches the thrown object. It takes
    /// the exception information, a type descriptor, an adjustment flag and a build location.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "MSVCR120_CLR0400.dll",
            EntryPoint = "__CxxExceptionFilter",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern int __CxxExceptionFilter(
        #pragma warning disable 436
        void*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        void*
        #pragma warning restore 436
        p1,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p2,
        #pragma warning disable 436
        void*
        #pragma warning restore 436
        p3);

    /// <summary>
    /// Instance call on an image tool interface object, with no result.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?SetSafeArrayFromInt@CDataContainer@RALVONO_DataContainer_Wrapper@@QEAA_NHPEAV?$CDArray@H@RALVONO_DataContainer_Wrapper@@@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void ImageToolDestroy(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_ImageTool*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Instance call on p0 with a string object and an integer; returns an image tool interface
    /// pointer.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?GetMethod@?$CDArray@H@RALVONO_DataContainer_Wrapper@@QEAAXPEAV?$CDMethod@H@2@@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern RALVONORoutedInterfaces.CInterface_ImageTool* ImageToolCreate(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_ImageTool*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p1,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p2);

    /// <summary>
    /// Instance call on a main application interface object, with no result.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?SetSafeArrayFromDouble@CDataContainer@RALVONO_DataContainer_Wrapper@@QEAA_NNPEAV?$CDArray@N@RALVONO_DataContainer_Wrapper@@@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void MainAppDestroy(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_MainApp*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Instance call with the same shape as ImageToolCreate, returning a main application interface
    /// pointer.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?GetMethod@?$CDArray@N@RALVONO_DataContainer_Wrapper@@QEAAXPEAV?$CDMethod@N@2@@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern RALVONORoutedInterfaces.CInterface_MainApp* MainAppCreate(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_MainApp*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p1,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p2);

    /// <summary>
    /// CRT exit: runs atexit handlers, flushes streams and ends the process with the given code.
    /// ReportRouterError calls it with 0 when it receives an error value of 0.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "ucrtbase.dll",
            EntryPoint = "exit",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void exit(
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Instance call on a router test interface object, with no result.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?GetIUnknown@CDataContainer@RALVONO_DataContainer_Wrapper@@QEAAXPEAV1@@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void RouterTestDestroy(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_RouterTest*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Instance call that takes only the this pointer and returns a router test interface pointer.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?GetMethod@?$CDMatrix@N@RALVONO_DataContainer_Wrapper@@QEAAXPEAV?$CDMethod@N@2@@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern RALVONORoutedInterfaces.CInterface_RouterTest* RouterTestCreate(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_RouterTest*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Instance call on a window interface object, with no result.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?GetProperty@CDataContainer@RALVONO_DataContainer_Wrapper@@QEAAXPEAVCDProperty@2@@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void WindowDestroy(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_Window*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Instance call on p0 with a string object and an integer; returns a window interface pointer.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?SetCOMPtr@CDataContainer@RALVONO_DataContainer_Wrapper@@QEAAXPEAVCDComObject@2@@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern RALVONORoutedInterfaces.CInterface_Window* WindowCreate(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_Window*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p1,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p2);

    /// <summary>
    /// CRT _c_exit: does the process-exit cleanup without running atexit handlers and returns
    /// without ending the process.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "ucrtbase.dll",
            EntryPoint = "_c_exit",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void NativeCleanup();

    /// <summary>
    /// Overload taking the this pointer and a native character buffer; returns the string object
    /// pointer so calls can be chained.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?AssignUTF8Buffer@CDCString@RALVONO_DataContainer_Wrapper@@QEAAPEAV12@PEAD@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern MileRo.CDCString* StringCreate(
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        char*
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Cdecl import that takes a string object pointer as its only argument.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?Clear@CDCString@RALVONO_DataContainer_Wrapper@@QEAAXXZ",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void StringClear(
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Win32 SetWindowPos: window, window to place it after in Z order, x, y, width, height and SWP
    /// flags. Returns nonzero on success; on failure, SetLastError makes the error code readable
    /// afterwards.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "USER32.dll",
            EntryPoint = "SetWindowPos",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern int SetWindowPos(
        #pragma warning disable 436
        HWND__*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        HWND__*
        #pragma warning restore 436
        p1,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p2,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p3,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p4,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p5,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p6);

    /// <summary>
    /// Win32 ShowWindow: window and show command. Returns nonzero if the window was visible before
    /// the call, so the result is not a success flag.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "USER32.dll",
            EntryPoint = "ShowWindow",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern int ShowWindow(
        #pragma warning disable 436
        HWND__*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Cdecl import with no arguments that returns a 32-bit unsigned value.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?GetSafeArrayAtom@CDataContainer@RALVONO_DataContainer_Wrapper@@QEAAIXZ",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern uint GetNativeValue();

    /// <summary>
    /// Instance release call on the interface object. It is paired with InterfaceAddRef, which is
    /// declared with the same shape.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?Release@CDComObject@RALVONO_DataContainer_Wrapper@@QEAAXXZ",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void InterfaceRelease(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Instance add-reference call on the interface object. Each call should be balanced by an
    /// InterfaceRelease.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?AddRef@CDComObject@RALVONO_DataContainer_Wrapper@@QEAAXXZ",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void InterfaceAddRef(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Has no DllImport; implemented as native code within the image. It takes the dye database
    /// object and a uint argument and returns a raw pointer.
    /// </summary>
    [
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void* DyeDatabaseDelete(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_DyeDatabase*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Instance call returning an int for the interface object in p0.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?SetObjectType@CDataContainer@RALVONO_DataContainer_Wrapper@@QEAAHH@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        int
        #pragma warning restore 436
    InterfaceGetLastError(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Twelve arguments: the this pointer, four string objects, three int out pointers, then four
    /// more string objects. Returns a one-byte bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?get_SubjectElementCount@CDCOMPtr@@ICAGPAGPEAG@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    DyeDatabaseGetSpectrumInfo(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_DyeDatabase*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p1,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p2,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p3,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p4,
        #pragma warning disable 436
        int*
        #pragma warning restore 436
        p5,
        #pragma warning disable 436
        int*
        #pragma warning restore 436
        p6,
        #pragma warning disable 436
        int*
        #pragma warning restore 436
        p7,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p8,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p9,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p10,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p11);

    /// <summary>
    /// Instance call with a string object, a bool and a uint. The bool parameter is marshaled as
    /// one byte (U1) to match a C++ bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?get_ElementID@CDCOMPtr@@ICAGPAIPEA_N@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    DyeDatabaseGetSpectrum(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_DyeDatabase*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p1,
        #pragma warning disable 436
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        #pragma warning restore 436
        #pragma warning disable 436
        bool
        #pragma warning restore 436
        p2,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p3);

    /// <summary>
    /// Like DyeDatabaseGetSpectrum, except the last argument is a pointer through which a uint can
    /// be written back.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?GetChildElement@CDCOMPtr@@ICAGPAPEAUIDataContainer@2@PEA_N@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    DyeDatabaseAddSpectrum(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_DyeDatabase*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p1,
        #pragma warning disable 436
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        #pragma warning restore 436
        #pragma warning disable 436
        bool
        #pragma warning restore 436
        p2,
        #pragma warning disable 436
        uint*
        #pragma warning restore 436
        p3);

    /// <summary>
    /// Instance call that writes a uint through p1 and returns a one-byte bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?get_ElementIndex@CDCOMPtr@@ICAGPAIPEA_N@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    DyeDatabaseGetSubjectElementID(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_DyeDatabase*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint*
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Has no DllImport; native code within the image that takes the object and a uint argument and
    /// returns a raw pointer.
    /// </summary>
    [
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void* GistDelete(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_GIST*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Cdecl import that takes a string object pointer and returns one.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?ProcessStartupParam@RALVONO_DataContainer_Wrapper@@YAHPEAUCDCStartupParams@1@@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern MileRo.CDCString* CopyString(
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Instance call writing a uint count through p1; returns a one-byte bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?get_SpectrumDataCount@CDCOMPtr@@ICAGPAGPEA_N@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    GistGetSpectrumDataCount(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_GIST*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint*
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Instance call that takes only the this pointer and returns a one-byte bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?IncrementRefCount@CDataContainer@RALVONO_DataContainer_Wrapper@@QEAAXXZ",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    GistRefresh(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_GIST*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Instance call writing a uint through p1; returns a one-byte bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?get_nActiveSpectrumUID@CDCOMPtr@@ICAGPAGPEA_N@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    GistGetActiveSpectrumUid(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_GIST*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint*
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Getter form that writes a uint through p1; GistSetShowSpectrumUtilities passes the value
    /// directly.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?get_ShowSpectrumUtilities@CDCOMPtr@@ICAGPAKPEA_N@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    GistGetShowSpectrumUtilities(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_GIST*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint*
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Setter form that passes the uint by value; returns a one-byte bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?put_ShowSpectrumUtilities@CDCOMPtr@@ICGXK@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    GistSetShowSpectrumUtilities(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_GIST*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Ten arguments passed by value: the this pointer, two uints, two ulongs, four doubles and a
    /// one-byte bool. It returns a one-byte bool, so nothing is written back to the caller.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?GetSpectrumDataInfo@CDCOMPtr@@ICA_NGGPEA_K0NNNN_N@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    GistGetSpectrumDataInfo(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_GIST*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p1,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p2,
        #pragma warning disable 436
        ulong
        #pragma warning restore 436
        p3,
        #pragma warning disable 436
        ulong
        #pragma warning restore 436
        p4,
        #pragma warning disable 436
        double
        #pragma warning restore 436
        p5,
        #pragma warning disable 436
        double
        #pragma warning restore 436
        p6,
        #pragma warning disable 436
        double
        #pragma warning restore 436
        p7,
        #pragma warning disable 436
        double
        #pragma warning restore 436
        p8,
        #pragma warning disable 436
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool
        #pragma warning restore 436
        p9);

    /// <summary>
    /// Instance call writing a 64-bit unsigned value through p1; returns a one-byte bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?get_nActiveUnsignedLongUID@CDCOMPtr@@ICAGPAGPEA_N@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    GistGetActiveUnsignedLongUid(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_GIST*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        ulong*
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Instance call on the object with no result.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?ClearList@CDataContainer@RALVONO_DataContainer_Wrapper@@QEAAXXZ",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void GistDestroy(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_GIST*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Instance call with a string object; returns an object pointer.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?AssignCDCString@CDCString@RALVONO_DataContainer_Wrapper@@QEAAPEAV12@PEAV12@@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern RALVONORoutedInterfaces.CInterface_GIST* GistCreate(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_GIST*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Has no DllImport; native code within the image, with the same shape as the other Delete
    /// declarations.
    /// </summary>
    [
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void* ImageToolDelete(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_ImageTool*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Passes a bool marshaled as one byte and returns a one-byte bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?SetBool@CDataContainer@RALVONO_DataContainer_Wrapper@@QEAAX_N@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    ImageToolSetActive(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_ImageTool*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        #pragma warning restore 436
        #pragma warning disable 436
        bool
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Passes one uint by value and returns a one-byte bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?GetElementID@CDataContainer@RALVONO_DataContainer_Wrapper@@QEAAIXZ",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    ImageToolSetRoiSet(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_ImageTool*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Passes one uint by value and returns a one-byte bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?SetInt@CDataContainer@RALVONO_DataContainer_Wrapper@@QEAAXK@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    ImageToolSetTool(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_ImageTool*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Passes three uints by value, in the same order as SetImage2's element id, frame number and
    /// channel mask.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?SetLong3@CDataContainer@RALVONO_DataContainer_Wrapper@@QEAAKKKK@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    ImageToolSetImage(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_ImageTool*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p1,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p2,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p3);

    /// <summary>
    /// Instance call writing a uint through p1; returns a one-byte bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?DeleteMethod@?$CDArray@H@RALVONO_DataContainer_Wrapper@@QEAAXXZ",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    ImageToolGetValue(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_ImageTool*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint*
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Has no DllImport; native code within the image that takes the object and a uint.
    /// </summary>
    [
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void* MainAppDelete(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_MainApp*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Instance call with a string object and an int, matching the Nav and HNav arguments of
    /// ShowMainAppHelp.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?ShowHelp@CDCOMPtr@@ICA_NPEAVCDCString@2@E@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    MainAppShowHelp(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_MainApp*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p1,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p2);

    /// <summary>
    /// Instance call writing a uint through p1; returns a one-byte bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?get_ClearNavigation@CDCOMPtr@@ICAGPAG@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    MainAppGetValue(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_MainApp*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint*
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Has no DllImport; native code within the image that takes the object and a uint.
    /// </summary>
    [
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void* RouterTestDelete(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_RouterTest*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Passes one uint error value and returns a one-byte bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?Error@CDCOMPtr@@ICA_NI@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    RouterTestError(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_RouterTest*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Passes a string object and returns a one-byte bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?Test@CDCOMPtr@@ICA_NPEAVCDCString@2@@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    RouterTestTest(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_RouterTest*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Has no DllImport; native code within the image that takes the object and a uint.
    /// </summary>
    [
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void* WindowDelete(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_Window*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Win32 MoveWindow: window, x, y, width, height and a repaint flag, where nonzero asks for a
    /// repaint. Returns nonzero on success.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "USER32.dll",
            EntryPoint = "MoveWindow",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern int MoveWindow(
        #pragma warning disable 436
        HWND__*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p1,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p2,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p3,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p4,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p5);

    /// <summary>
    /// Win32 SetWindowLongW: window, field index and new 32-bit value. Returns the previous value,
    /// so a zero return is ambiguous; on failure, SetLastError makes the error code readable
    /// afterwards.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "USER32.dll",
            EntryPoint = "SetWindowLongW",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern int SetWindowLongW(
        #pragma warning disable 436
        HWND__*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p1,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p2);

    /// <summary>
    /// Cdecl import with no arguments and no result.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?UnInit@RALVONO_DataContainer_Wrapper@@YAXXZ",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void UninitializeContainer();

    /// <summary>
    /// Win32 GetWindowLongW: reads the 32-bit window field at the given index. Returns zero on
    /// failure or when the field holds zero.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "USER32.dll",
            EntryPoint = "GetWindowLongW",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        int
        #pragma warning restore 436
    GetWindowLongW(
        #pragma warning disable 436
        HWND__*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Win32 SetParent: makes p1 the parent of p0 and returns the previous parent, or null on
    /// failure.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "USER32.dll",
            EntryPoint = "SetParent",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern HWND__* SetParent(
        #pragma warning disable 436
        HWND__*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        HWND__*
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Win32 GetAncestor: returns the ancestor of the window selected by the GA_ flag in p1.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "USER32.dll",
            EntryPoint = "GetAncestor",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern HWND__* GetAncestor(
        #pragma warning disable 436
        HWND__*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Win32 IsWindow: returns nonzero when the handle names an existing window.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "USER32.dll",
            EntryPoint = "IsWindow",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern int IsWindow(
        #pragma warning disable 436
        HWND__*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Win32 GetWindowThreadProcessId: returns the id of the thread that created the window, and
    /// writes its process id through p1 when p1 is not null.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "USER32.dll",
            EntryPoint = "GetWindowThreadProcessId",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        uint
        #pragma warning restore 436
    GetWindowThreadProcessId(
        #pragma warning disable 436
        HWND__*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint*
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Win32 GetWindow: returns the window related to p0 by the GW_ command in p1, or null if there
    /// is none.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "USER32.dll",
            EntryPoint = "GetWindow",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern HWND__* GetWindow(
        #pragma warning disable 436
        HWND__*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Instance call on a window object that returns a one-byte bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?ApplicationStart@CDCOMPtr@@ICA_NXZ",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    WindowSetAsTopWindow(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_Window*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Passes a one-byte bool and returns a one-byte bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?SetAsTopWindow@CDCOMPtr@@ICA_NXZ",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    WindowShow(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_Window*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        #pragma warning restore 436
        #pragma warning disable 436
        bool
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Instance call on a window object that returns a one-byte bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?Close@CDCOMPtr@@ICA_NXZ",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    WindowClose(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_Window*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Writes a uint through p1 and returns a one-byte bool.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "TaldeVel.dll",
            EntryPoint = "?MoveWindow@CDCOMPtr@@ICA_NPEA_N@Z",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.ThisCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        bool
        #pragma warning restore 436
    WindowGetHandle(
        #pragma warning disable 436
        RALVONORoutedInterfaces.CInterface_Window*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        uint*
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Win32 LocalFree: releases a local memory block. It returns null on success and the same
    /// pointer on failure.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "KERNEL32.dll",
            EntryPoint = "LocalFree",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void* LocalFree(
        #pragma warning disable 436
        void*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Has no DllImport; native code within the image. ThrowIfFailed passes it any negative
    /// HRESULT.
    /// </summary>
    [
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void _com_issue_error(
        #pragma warning disable 436
        int
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Win32 VariantInit: marks the variant as VT_EMPTY without freeing whatever it held.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "OLEAUT32.dll",
            EntryPoint = "VariantInit",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern void VariantInit(
        #pragma warning disable 436
        tagVARIANT*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// Win32 VariantCopy: clears the destination and then deep-copies the source into it. Returns
    /// an HRESULT, which AssignVariant checks through ThrowIfFailed.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "OLEAUT32.dll",
            EntryPoint = "VariantCopy",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        int
        #pragma warning restore 436
    VariantCopy(
        #pragma warning disable 436
        tagVARIANT*
        #pragma warning restore 436
        p0,
        #pragma warning disable 436
        tagVARIANT*
        #pragma warning restore 436
        p1);

    /// <summary>
    /// Atomically adds one to the int at p0 and returns the new value.
    /// </summary>
    [
        global::System.Runtime.InteropServices.DllImport(
            "msvcr120_clr0400.dll",
            EntryPoint = "_InterlockedIncrement",
            SetLastError = true,
            CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall),
        global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged),
        #pragma warning disable 436
        global::System.Security.SuppressUnmanagedCodeSecurity(),
    ]
    #pragma warning restore 436
    public static extern
        #pragma warning disable 436
        int
        #pragma warning restore 436
    InterlockedIncrement(
        #pragma warning disable 436
        int*
        #pragma warning restore 436
        p0);

    /// <summary>
    /// True when __native_dllmain_reason holds any value other than 0xFFFFFFFF.
    /// IsNativeStartupPending treats 0xFFFFFFFF as "no reason recorded".
    /// </summary>
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    IsDllMainReasonUnset() {
        int result;
        if (__native_dllmain_reason == 0xFFFFFFFF)
            result = 0;
        else
            result = 1;
        // The 0-or-1 int goes through a byte and is compared with zero to give the bool; the
        // result is the same as comparing the int itself.
        return (byte)(result) != 0;
    }

    /// <summary>
    /// True when the recorded DllMain reason is 1, the DLL_PROCESS_ATTACH code.
    /// </summary>
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    IsProcessAttach() {
        return (byte)(__native_dllmain_reason == 1 ? 1 : 0) != 0;
    }

    /// <summary>
    /// True when the recorded DllMain reason is 0, the DLL_PROCESS_DETACH code.
    /// </summary>
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    IsProcessDetach() {
        return (byte)(__native_dllmain_reason == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// The same test as IsDllMainReasonUnset, applied to __native_vcclrit_reason: true for any
    /// value other than 0xFFFFFFFF.
    /// </summary>
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    IsVcclritReasonUnset() {
        int result;
        if (__native_vcclrit_reason == 0xFFFFFFFF)
            result = 0;
        else
            result = 1;
        return (byte)(result) != 0;
    }

    /// <summary>
    /// Three checks in order. Returns true at once when no DllMain reason is recorded, and true
    /// when a vcclrit reason is recorded. Otherwise it is true only when the DllMain reason is
    /// neither attach (1) nor detach (0). For example, DllMain reason 2 with no vcclrit reason
    /// gives true, while reason 1 with no vcclrit reason gives false.
    /// </summary>
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    IsNativeStartupPending() {
        int dllMainSet;
        if (__native_dllmain_reason == 0xFFFFFFFF)
            dllMainSet = 0;
        else
            dllMainSet = 1;
        // No DllMain reason recorded: the state counts as pending without looking at the other
        // fields.
        if (((byte)(dllMainSet)) == 0) return true;
        int vcclritSet;
        if (__native_vcclrit_reason == 0xFFFFFFFF)
            vcclritSet = 0;
        else
            vcclritSet = 1;
        // A recorded vcclrit reason makes the result true no matter what the DllMain reason is.
        if (((byte)(vcclritSet)) != 0) return true;
        int result;
        // At this point the DllMain reason is set and the vcclrit reason is not, so only the
        // attach and detach codes count as not pending.
        if (((byte)((__native_dllmain_reason == 1 ? 1 : 0))) == 0 && ((byte)((__native_dllmain_reason == 0 ? 1 : 0))) == 0)
            result = 1;
        else
            result = 0;
        return (byte)(result) != 0;
    }

    /// <summary>
    /// Ignores the cookie and returns 0. GC.KeepAlive receives a freshly boxed int.MaxValue, so it
    /// holds no object that anything else refers to.
    /// </summary>
    internal static int KeepAliveCookie(
        #pragma warning disable 436
        void*
        #pragma warning restore 436
        cookie) {
        System.GC.KeepAlive((object)int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True in two cases: hq() holds while ck is false, or hs() holds while cm is false and
    /// __native_startup_state is zero. Otherwise false.
    /// </summary>
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    ShouldRunExitCallbacks() {
        int result;
        if ((hq() && !(ck)) || (hs() && !(cm) && ((int)__native_startup_state == 0)))
            result = 1;
        else
            result = 0;
        return (byte)(result) != 0;
    }

    /// <summary>
    /// Returns the flag cl as it is.
    /// </summary>
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    IsInitialized() {
        return cl;
    }

    /// <summary>
    /// Each Reset method below puts one load-tracking static back to zero or false. There is no
    /// locking, so callers must not reset while OnProcessExit may be reading loadCount.
    /// </summary>
    internal static void ResetCounter() {
        loadCount = 0;
    }

    internal static void ResetExitFlag() {
        exitCallbackRan = 0;
    }

    internal static void ResetPendingFlag() {
        startupPending = false;
    }

    internal static void ResetFirstState() {
        firstState = 0;
    }

    internal static void ResetDomainState() {
        domainState = 0;
    }

    internal static void ResetSecondState() {
        secondState = 0;
    }

    internal static void ResetLoadState() {
        unloadState = 0;
    }

    /// <summary>
    /// Stores the default-appdomain failure text in the handle at self, then calls hv(). self must
    /// already hold a live GCHandle from CreateHandle; a zero slot makes the GCHandle conversion in
    /// SetNativeMessage throw.
    /// </summary>
    internal unsafe static void ReportDefaultDomainFailure(
        #pragma warning disable 436
        b.LanguageSupport*
        #pragma warning restore 436
        self) {
        SetNativeMessage((NativeHandle*)(self), "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        hv();
    }

    /// <summary>
    /// Stores the unload-registration failure text in the handle, so a later failure report can use
    /// it, then passes an EventHandler bound to OnProcessExit to the native registration export.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static void ReportUnloadRegistrationFailure(
        #pragma warning disable 436
        b.LanguageSupport*
        #pragma warning restore 436
        self) {
        SetNativeMessage((NativeHandle*)(self), "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new System.EventHandler(OnProcessExit));
    }

    /// <summary>
    /// Runs the shared app-exit callback; SignalUnload reaches the callback through this method.
    /// </summary>
    internal static void OnAppExit() {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback, then clears ck. If cv is set, it runs _cexit, returns
    /// __native_startup_state to 0 and clears cv, so the CRT exit runs at most once per set of cv.
    /// Finally it clears cm and returns 0; the cookie is not used.
    /// </summary>
    internal static unsafe int RunExitCallbacks(
        #pragma warning disable 436
        void*
        #pragma warning restore 436
        cookie) {
        _exit_callback();
        ck = false;
        // Clearing cv after _cexit keeps a second call from running the CRT handlers again.
        if (cv) {
            _cexit();
            __native_startup_state = (__enative_startup_state)(0);
            cv = false;
        }
        cm = false;
        return 0;
    }

    /// <summary>
    /// Reliability contract marking: this handler promises not to corrupt state and is prepared
    /// ahead of time, so it can run during process exit without JIT work.
    /// </summary>
    [
        global::System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(
            global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,
            global::System.Runtime.ConstrainedExecution.Cer.Success),
        global::System.Runtime.ConstrainedExecution.PrePrepareMethodAttribute(),
    ]
    internal static void OnProcessExit(
        #pragma warning disable 436
        object source,
        #pragma warning restore 436
        #pragma warning disable 436
        System.EventArgs arguments) {
        #pragma warning restore 436
        // Two conditions: loadCount must be nonzero, and this must be the first caller, since
        // Exchange returns the old flag. With loadCount 1 and exitCallbackRan 0, the flag becomes
        // 1 and the body runs; a second call sees 1 and skips it.
        if ((loadCount != 0) && ((System.Threading.Interlocked.Exchange(ref exitCallbackRan, 1) == 0))) {
            // Decrement returns the new count, so only the caller that takes cn from 1 to 0 counts
            // as the last user; for example, 2 to 1 does not.
            bool lastUser = System.Threading.Interlocked.Decrement(ref cn) == 0;
            _app_exit_callback();
            // io() runs only for the last user, after the app-exit callback has finished.
            if (((byte)(lastUser ? 1 : 0)) != 0) io();
        }
    }

    /// <summary>
    /// Undoes the counter raise from InitializeModule after a failed load. It lowers cn, runs the
    /// exit callback and calls io() when cn reaches zero. Any exception from that work is passed on
    /// together with the original load failure.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
        global::System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(
            global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,
            global::System.Runtime.ConstrainedExecution.Cer.Success),
    ]
    internal unsafe static void SignalUnload(
        #pragma warning disable 436
        b.LanguageSupport*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        System.Exception
        #pragma warning restore 436
        innerException) {
        try {
            // Same last-user test as in OnProcessExit: the result is true only when this decrement
            // takes cn to zero.
            bool lastUser = (byte)(System.Threading.Interlocked.Decrement(ref cn) == 0 ? 1 : 0) != 0;
            OnAppExit();
            if (lastUser) io();
        } catch (System.Exception exception) {
            // Both the original failure and the one from unload work are handed on, so neither is
            // lost.
            ThrowNestedModuleLoadException(innerException, exception);
        } catch {
            // A non-CLS throw has no Exception object, so null stands in for the second exception.
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Loads the module. It first stores the generic failure message in the handle, then raises cn,
    /// then calls ik(self). On any throw it undoes the raise through SignalUnload, but only if the
    /// raise happened, and reports the message currently held in the handle, which ik may have
    /// replaced with a more specific one.
    /// </summary>
    [
        global::System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(
            global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,
            global::System.Runtime.ConstrainedExecution.Cer.Success),
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static void InitializeModule(
        #pragma warning disable 436
        b.LanguageSupport*
        #pragma warning restore 436
        self) {
        // Records whether cn has been raised, so the catch blocks know whether there is anything
        // to undo.
        byte registered = 0;
        // Prepares the constrained region so the runtime compiles the catch and finally code ahead
        // of time, instead of in the middle of a failure.
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try {
            SetNativeMessage((NativeHandle*)(self), "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            // The empty try with the work in finally means the increment and the flag change run
            // as one step that a thread abort cannot split.
            try {
            } finally {
                System.Threading.Interlocked.Increment(ref cn);
                registered = 1;
            }
            // ik runs after the counter is raised, so a failure inside it is undone through
            // SignalUnload.
            ik(self);
        } catch (System.Exception exception) {
            if (((byte)(registered)) != 0) SignalUnload(self, exception);
            // GetNativeMessage reads whatever message the handle holds now, which is the text set
            // at the start unless later code replaced it.
            ThrowModuleLoadException(GetNativeMessage((NativeHandle*)(self)), exception);
        } catch {
            if (((byte)(registered)) != 0) SignalUnload(self, null);
            // Non-CLS throws give no exception object, so null is passed as the inner exception.
            ThrowModuleLoadException(GetNativeMessage((NativeHandle*)(self)), (System.Exception)null);
        }
    }

    /// <summary>
    /// Puts a new, empty GCHandle into the first slot of self and returns self. FreeHandle must be
    /// called once to release it.
    /// </summary>
    internal unsafe static b.LanguageSupport* CreateHandle(
        #pragma warning disable 436
        b.LanguageSupport*
        #pragma warning restore 436
        self) {
        AllocNativeHandle((NativeHandle*)(self));
        return self;
    }

    /// <summary>
    /// Releases the GCHandle stored in self and zeroes the slot.
    /// </summary>
    internal unsafe static void FreeHandle(
        #pragma warning disable 436
        b.LanguageSupport*
        #pragma warning restore 436
        self) {
        FreeNativeHandle((NativeHandle*)(self));
    }

    /// <summary>
    /// GCHandle.Alloc(null) makes a Normal handle with no target. SetNativeMessage later fills in
    /// the target, and the raw handle value is written into the first pointer-sized slot of self.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static NativeHandle* AllocNativeHandle(
        #pragma warning disable 436
        NativeHandle*
        #pragma warning restore 436
        self) {
        nint ptr = (nint)(global::System.Runtime.InteropServices.GCHandle.Alloc(null));
        *(__native_int*)(self) = (__native_int)ptr.ToPointer();
        return self;
    }

    /// <summary>
    /// Frees the handle and then writes zero into the slot. A second call would then convert zero
    /// to a GCHandle, which throws InvalidOperationException rather than freeing twice.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static void FreeNativeHandle(
        #pragma warning disable 436
        NativeHandle*
        #pragma warning restore 436
        self) {
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Free();
        *(__native_int*)(self) = System.IntPtr.Zero;
    }

    /// <summary>
    /// Replaces the target of the existing handle with the message, so no new handle is allocated
    /// and the old string becomes collectable. Returns self so calls can be chained.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static NativeHandle* SetNativeMessage(
        #pragma warning disable 436
        NativeHandle*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        string
        #pragma warning restore 436
        message) {
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Target = message;
        return self;
    }

    /// <summary>
    /// Reads the handle target back as a string. It returns null when no message was set, and
    /// throws InvalidCastException if the target is not a string.
    /// </summary>
    internal unsafe static string GetNativeMessage(
        #pragma warning disable 436
        NativeHandle*
        #pragma warning restore 436
        self) {
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (string)(handle.Target);
    }

    /// <summary>
    /// Rebuilds the GCHandle from appDomainHandle and returns it boxed as a ValueType. Returns null
    /// when no handle pointer is stored.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static
    #pragma warning disable 693
    #pragma warning disable 169
    #pragma warning restore 693
    global::System.ValueType GetAppDomainValue() {
        if (appDomainHandle != null) {
            nint ptr = new System.IntPtr(appDomainHandle);
            return (global::System.ValueType)(System.Runtime.InteropServices.GCHandle.FromIntPtr(ptr));
        }
        return null;
    }

    /// <summary>
    /// Clears appDomainHandle before handing the value to jc, so GetAppDomainValue returns null
    /// until something stores a new pointer.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static void SetAppDomainValue(
        #pragma warning disable 693
        #pragma warning disable 169
        #pragma warning restore 693
        object value) {
        appDomainHandle = null;
        jc(value);
    }

    /// <summary>
    /// True when jd() returns a non-null value.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    HasAppDomainValue() {
        int result;
        if (jd() == null)
            result = 0;
        else
            result = 1;
        return (byte)(result) != 0;
    }

    /// <summary>
    /// Makes sure an appdomain value exists and raises the nesting depth. On the first call, with
    /// no value yet, it creates a plain object, passes it to jc and resets lockDepth to 0, so the
    /// increment leaves depth at 1. A nested call finds the value and takes depth from 1 to 2.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static void EnsureAppDomainValue() {
        if (!(HasAppDomainValue())) {
            object value = new object();
            appDomainHandle = null;
            jc(value);
            lockDepth = 0;
        }
        // The increment runs on both paths, so each call must be balanced by one ReleaseLock or
        // ReleaseLockScope.
        lockDepth = lockDepth + 1;
    }

    /// <summary>
    /// Lowers the nesting depth and calls je() when it reaches zero. For example, depth 2 goes to 1
    /// with no call, and 1 goes to 0 and calls je().
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal static void ReleaseLock() {
        lockDepth = lockDepth - 1;
        if (lockDepth == 0) je();
    }

    /// <summary>
    /// Monitor.Enter on the object from jd(); it throws ArgumentNullException if jd() returns null.
    /// It must be paired with UnlockAppDomain on the same thread.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal static void LockAppDomain() {
        System.Threading.Monitor.Enter(jd());
    }

    /// <summary>
    /// Monitor.Exit on the object from jd(). It throws SynchronizationLockException if the calling
    /// thread does not hold that lock.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal static void UnlockAppDomain() {
        System.Threading.Monitor.Exit(jd());
    }

    /// <summary>
    /// Takes the monitor only when an appdomain value exists, and reports whether it did. Callers
    /// should call TryUnlockAppDomain only after a true result.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    TryLockAppDomain() {
        bool locked = false;
        if (HasAppDomainValue()) {
            System.Threading.Monitor.Enter(jd());
            locked = true;
        }
        return locked;

    }

    /// <summary>
    /// Releases the monitor only when an appdomain value exists, and reports whether it did. If the
    /// lock was not taken by this thread, Monitor.Exit throws.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    TryUnlockAppDomain() {
        bool unlocked = false;
        if (HasAppDomainValue()) {
            System.Threading.Monitor.Exit(jd());
            unlocked = true;
        }
        return unlocked;

    }

    /// <summary>
    /// Starts a scope by ensuring the value exists and raising the depth, then reports whether a
    /// value is now present. The _initatexit methods allocate their exit tables only when this
    /// returns true.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    BeginAppDomainScope() {
        EnsureAppDomainValue();
        return HasAppDomainValue();
    }

    /// <summary>
    /// Behaves exactly like ReleaseLock: lowers lockDepth and calls je() at zero.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal static void ReleaseLockScope() {
        lockDepth = lockDepth - 1;
        if (lockDepth == 0) je();
    }

    /// <summary>
    /// Opens an appdomain scope. If a value is present, it allocates 128 bytes of unmanaged memory,
    /// stores the encoded pointer in dc and dd, stores 32 in db and returns 1. Otherwise it returns
    /// 0 without allocating. AllocHGlobal throws OutOfMemoryException on failure instead of
    /// returning zero.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static
        #pragma warning disable 686
        int
        #pragma warning restore 686
    _initatexit_m() {
        bool expected = true;
        int result = 0;
        if (BeginAppDomainScope() == expected) {
            System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal((int)(128));
            dc = (
            #pragma warning disable 436
            void*
            #pragma warning restore 436
            *)
            (_encode_pointer((void*)buffer));
            // dd starts equal to dc, the same begin-equals-end state used for an empty table.
            dd = dc;
            db = 32;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same allocation as _initatexit_m, but it fills the per-appdomain fields instead. It returns
    /// 1 even when the scope check fails and nothing is allocated.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static
        #pragma warning disable 686
        int
        #pragma warning restore 686
    _initatexit_app_domain() {
        bool expected = true;
        if (BeginAppDomainScope() == expected) {
            System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal((int)(128));
            __onexitbegin_app_domain = (
            #pragma warning disable 436
            void*
            #pragma warning restore 436
            *)
            (_encode_pointer((void*)buffer));
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32;
        }
        return 1;
    }

    /// <summary>
    /// Returns the ModuleHandle of the module that defines the type b.ThisModule.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal static System.ModuleHandle GetThisModuleHandle() {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Turns a metadata method token into a callable native entry point. The token arrives as a
    /// pointer and is cast to int, so only its low 32 bits are used. ResolveMethodHandle throws if
    /// the token does not name a method in this module. GetFunctionPointer then returns the
    /// method's entry address.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static void* ResolveFunctionPointer(
        #pragma warning disable 436
        void*
        #pragma warning restore 436
        methodToken) {
        System.IntPtr pointer;
        System.RuntimeMethodHandle method;
        System.ModuleHandle module = GetThisModuleHandle();
        method = module.ResolveMethodHandle((int)(methodToken));
        pointer = method.GetFunctionPointer();
        return pointer.ToPointer();
    }

    internal unsafe static void OnDyeDatabaseStart(
        #pragma warning disable 436
        CyteZo.CImpl_DyeDatabase*
        #pragma warning restore 436
        self) {
        // nothing to do, empty function
    }

    internal unsafe static void OnDyeDatabaseStop(
        #pragma warning disable 436
        CyteZo.CImpl_DyeDatabase*
        #pragma warning restore 436
        self) {
        // nothing to do, empty function
    }

    /// <summary>
    /// Reads the last-error int stored 80 bytes into the dye database wrapper;
    /// SetDyeDatabaseLastError writes the same location.
    /// </summary>
    internal unsafe static
        #pragma warning disable 686
        int
        #pragma warning restore 686
    GetDyeDatabaseLastError(
        #pragma warning disable 436
        CyteZo.CImpl_DyeDatabase*
        #pragma warning restore 436
        self) {
        int result = *(int*)((byte*)(self) + 80);
        return result;
    }

    internal unsafe static void SetDyeDatabaseLastError(
        #pragma warning disable 436
        CyteZo.CImpl_DyeDatabase*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        LastError) {
        *(int*)((byte*)(self) + 80) = LastError;
    }

    /// <summary>
    /// Allocates a Normal GCHandle to the managed dye database object and writes it into the slot,
    /// which keeps the object alive until FreeDyeDatabaseHandle runs.
    /// </summary>
    internal unsafe static
        #pragma warning disable 436
        DyeDatabaseHandle*
        #pragma warning restore 436
    AllocDyeDatabaseHandle(
        #pragma warning disable 436
        DyeDatabaseHandle*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        CyteZo.Impl_DyeDatabase
        #pragma warning restore 436
        target) {
        nint ptr = (nint)(global::System.Runtime.InteropServices.GCHandle.Alloc(target));

        *(__native_int*)(self) = (__native_int)ptr.ToPointer();
        return self;
    }

    /// <summary>
    /// Frees the dye database handle and zeroes the slot, so the managed object can be collected.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static void FreeDyeDatabaseHandle(
        #pragma warning disable 436
        DyeDatabaseHandle*
        #pragma warning restore 436
        self) {
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Free();
        *(__native_int*)(self) = System.IntPtr.Zero;

    }
    /// <summary>
    /// Frees the handle stored 4 bytes into the structure at self.
    /// </summary>
    internal unsafe static void FreeDyeDatabaseCallbacks(
        #pragma warning disable 436
        CyteZo.o*
        #pragma warning restore 436
        self) {
        FreeSubjectHandle((SubjectHandle*)((byte*)(self) + 4));
    }

    /// <summary>
    /// Frees the handle stored 4 bytes into the structure at self.
    /// </summary>
    internal unsafe static void FreeSpectrumInfoCallbacks(
        #pragma warning disable 436
        CyteZo.p*
        #pragma warning restore 436
        self) {
        FreeSpectrumInfoHandle((SpectrumInfoHandle*)((byte*)(self) + 4));
    }

    /// <summary>
    /// Frees the handle stored 4 bytes into the structure at self.
    /// </summary>
    internal unsafe static void FreeSpectrumCallbacks(
        #pragma warning disable 436
        CyteZo.q*
        #pragma warning restore 436
        self) {
        FreeSpectrumHandle((SpectrumHandle*)((byte*)(self) + 4));
    }

    /// <summary>
    /// Frees the handle stored 4 bytes into the structure at self.
    /// </summary>
    internal unsafe static void FreeAddSpectrumCallbacks(
        #pragma warning disable 436
        CyteZo.u*
        #pragma warning restore 436
        self) {
        FreeAddSpectrumHandle((AddSpectrumHandle*)((byte*)(self) + 4));
    }

    /// <summary>
    /// Creates an empty Normal handle; SetSubjectCallback later gives it a delegate target.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static SubjectHandle* AllocSubjectHandle(
        #pragma warning disable 436
        SubjectHandle*
        #pragma warning restore 436
        self) {
        nint ptr = (nint)(global::System.Runtime.InteropServices.GCHandle.Alloc(null));

        *(__native_int*)(self) = (__native_int)ptr.ToPointer();
        return self;
    }

    /// <summary>
    /// Frees the subject handle and zeroes the slot, so the delegate it held can be collected.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static void FreeSubjectHandle(
        #pragma warning disable 436
        SubjectHandle*
        #pragma warning restore 436
        self) {
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Free();
        *(__native_int*)(self) = System.IntPtr.Zero;

    }

    /// <summary>
    /// Stores the element-id delegate as the target of the existing handle. The Normal handle keeps
    /// the delegate reachable for as long as the native side holds the slot. Returns self for
    /// chaining.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static SubjectHandle* SetSubjectCallback(
        #pragma warning disable 436
        SubjectHandle*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        CyteZo.Impl_DyeDatabase.Delegate_GetSubjectElementID
        #pragma warning restore 436
        callback) {
        SubjectHandle* result;
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Target = callback;

        result = self;
        return result;
    }

    /// <summary>
    /// Creates an empty Normal handle for the spectrum-info delegate.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static SpectrumInfoHandle* AllocSpectrumInfoHandle(
        #pragma warning disable 436
        SpectrumInfoHandle*
        #pragma warning restore 436
        self) {
        nint ptr = (nint)(global::System.Runtime.InteropServices.GCHandle.Alloc(null));

        *(__native_int*)(self) = (__native_int)ptr.ToPointer();
        return self;
    }

    /// <summary>
    /// Frees the spectrum-info handle and zeroes its slot.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static void FreeSpectrumInfoHandle(
        #pragma warning disable 436
        SpectrumInfoHandle*
        #pragma warning restore 436
        self) {
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Free();
        *(__native_int*)(self) = System.IntPtr.Zero;

    }

    /// <summary>
    /// Stores the spectrum-info delegate in the existing handle without allocating a new one.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static SpectrumInfoHandle* SetSpectrumInfoCallback(
        #pragma warning disable 436
        SpectrumInfoHandle*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        CyteZo.Impl_DyeDatabase.Delegate_GetSpectrumInfo
        #pragma warning restore 436
        callback) {
        SpectrumInfoHandle* result;
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Target = callback;

        result = self;
        return result;
    }

    /// <summary>
    /// Creates an empty Normal handle for the spectrum delegate.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static SpectrumHandle* AllocSpectrumHandle(
        #pragma warning disable 436
        SpectrumHandle*
        #pragma warning restore 436
        self) {
        nint ptr = (nint)(global::System.Runtime.InteropServices.GCHandle.Alloc(null));

        *(__native_int*)(self) = (__native_int)ptr.ToPointer();
        return self;
    }

    /// <summary>
    /// Frees the spectrum handle and zeroes its slot.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static void FreeSpectrumHandle(
        #pragma warning disable 436
        SpectrumHandle*
        #pragma warning restore 436
        self) {
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Free();
        *(__native_int*)(self) = System.IntPtr.Zero;

    }

    /// <summary>
    /// Stores the spectrum delegate in the existing handle; the slot must already hold a handle
    /// from AllocSpectrumHandle.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static SpectrumHandle* SetSpectrumCallback(
        #pragma warning disable 436
        SpectrumHandle*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        CyteZo.Impl_DyeDatabase.Delegate_GetSpectrum
        #pragma warning restore 436
        callback) {
        SpectrumHandle* result;
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Target = callback;

        result = self;
        return result;
    }

    /// <summary>
    /// Creates an empty Normal handle for the add-spectrum delegate.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static AddSpectrumHandle* AllocAddSpectrumHandle(
        #pragma warning disable 436
        AddSpectrumHandle*
        #pragma warning restore 436
        self) {
        nint ptr = (nint)(global::System.Runtime.InteropServices.GCHandle.Alloc(null));

        *(__native_int*)(self) = (__native_int)ptr.ToPointer();
        return self;
    }

    /// <summary>
    /// Frees the add-spectrum handle and zeroes its slot.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static void FreeAddSpectrumHandle(
        #pragma warning disable 436
        AddSpectrumHandle*
        #pragma warning restore 436
        self) {
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Free();
        *(__native_int*)(self) = System.IntPtr.Zero;

    }

    /// <summary>
    /// Stores the add-spectrum delegate in the existing handle and returns self.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static AddSpectrumHandle* SetAddSpectrumCallback(
        #pragma warning disable 436
        AddSpectrumHandle*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        CyteZo.Impl_DyeDatabase.Delegate_AddSpectrum
        #pragma warning restore 436
        callback) {
        AddSpectrumHandle* result;
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Target = callback;

        result = self;
        return result;
    }

    internal unsafe static void OnImageToolStart(
        #pragma warning disable 436
        CyteZo.CImpl_ImageTool*
        #pragma warning restore 436
        self) {
        // nothing to do, empty function
    }

    internal unsafe static void OnImageToolStop(
        #pragma warning disable 436
        CyteZo.CImpl_ImageTool*
        #pragma warning restore 436
        self) {
        // nothing to do, empty function
    }

    /// <summary>
    /// Reads the last-error int at byte offset 48 of the image tool wrapper.
    /// </summary>
    internal unsafe static
        #pragma warning disable 686
        int
        #pragma warning restore 686
    GetImageToolLastError(
        #pragma warning disable 436
        CyteZo.CImpl_ImageTool*
        #pragma warning restore 436
        self) {
        int result = *(int*)((byte*)(self) + 48);
        return result;
    }

    /// <summary>
    /// Forwards to the managed image tool found through the handle at offset 44. ElementID is cast
    /// from uint to int, so in the default unchecked context 0x80000000 arrives as -2147483648.
    /// FrameNr and ActiveChannelMask pass through unchanged.
    /// </summary>
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    SetImage2(
        #pragma warning disable 436
        CyteZo.CImpl_ImageTool*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        ElementID,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        FrameNr,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        ActiveChannelMask) {
        bool result = GetImageTool((NativeHandleOne*)((byte*)(self) + 44)).SetImage((int)(ElementID), FrameNr, ActiveChannelMask);
        return result;
    }

    /// <summary>
    /// Forwards ToolID unchanged to the managed image tool and returns its result.
    /// </summary>
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    SetTool2(
        #pragma warning disable 436
        CyteZo.CImpl_ImageTool*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        ToolID) {
        bool result = GetImageTool((NativeHandleOne*)((byte*)(self) + 44)).SetTool(ToolID);
        return result;
    }

    /// <summary>
    /// Casts ElementID to int, the same way SetImage2 does, and returns the managed tool's result.
    /// </summary>
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    SetRoiSet(
        #pragma warning disable 436
        CyteZo.CImpl_ImageTool*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        ElementID) {
        bool result = GetImageTool((NativeHandleOne*)((byte*)(self) + 44)).SetROISet((int)(ElementID));
        return result;
    }

    /// <summary>
    /// Forwards the one-byte bool flag to the managed tool's SetActive.
    /// </summary>
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    SetActive2(
        #pragma warning disable 436
        CyteZo.CImpl_ImageTool*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool
        #pragma warning restore 436
        bActive) {
        bool result = GetImageTool((NativeHandleOne*)((byte*)(self) + 44)).SetActive(bActive);
        return result;
    }

    /// <summary>
    /// Creates an empty handle; the Assign overload or a later write sets the target.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static NativeHandleOne* AllocImageToolHandle(
        #pragma warning disable 436
        NativeHandleOne*
        #pragma warning restore 436
        self) {
        nint ptr = (nint)(global::System.Runtime.InteropServices.GCHandle.Alloc(null));

        *(__native_int*)(self) = (__native_int)ptr.ToPointer();
        return self;
    }

    /// <summary>
    /// Creates a Normal handle that keeps the given managed image tool alive until
    /// FreeImageToolHandle runs.
    /// </summary>
    internal unsafe static NativeHandleOne* AllocImageToolHandle(
        #pragma warning disable 436
        NativeHandleOne*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        CyteZo.Impl_ImageTool
        #pragma warning restore 436
        target) {
        nint ptr = (nint)(global::System.Runtime.InteropServices.GCHandle.Alloc(target));

        *(__native_int*)(self) = (__native_int)ptr.ToPointer();
        return self;
    }

    /// <summary>
    /// Copies by allocating a second handle to the same target as source. The two slots then hold
    /// independent handles, and both must be freed.
    /// </summary>
    [
        global::System.Runtime.CompilerServices.SpecialName(),
    ]
    internal unsafe static NativeHandleOne* AllocImageToolHandle(
        #pragma warning disable 436
        NativeHandleOne*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        NativeHandleOne*
        #pragma warning restore 436
        source) {
        nint sourcePtr = *(__native_int*)(source);
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        nint ptr;
        ptr = (nint)(global::System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target));

        *(__native_int*)(self) = (__native_int)ptr.ToPointer();

        return self;
    }

    /// <summary>
    /// Frees the image tool handle and zeroes the slot.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static void FreeImageToolHandle(
        #pragma warning disable 436
        NativeHandleOne*
        #pragma warning restore 436
        self) {
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Free();
        *(__native_int*)(self) = System.IntPtr.Zero;

    }

    /// <summary>
    /// Retargets the handle already in self at the object held by source, without allocating. self
    /// must already hold a handle, and both slots keep their own handle.
    /// </summary>
    internal unsafe static NativeHandleOne* AssignImageToolHandle(
        #pragma warning disable 436
        NativeHandleOne*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        NativeHandleOne*
        #pragma warning restore 436
        source) {
        CyteZo.Impl_ImageTool tool = null;

        tool = GetImageToolObject(source);

        NativeHandleOne* result;
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Target = tool;
        result = self;
        return result;
    }

    /// <summary>
    /// Reads the handle target as an image tool. It returns null for an empty handle and throws
    /// InvalidCastException for a target of another type.
    /// </summary>
    internal unsafe static
        #pragma warning disable 436
        CyteZo.Impl_ImageTool
        #pragma warning restore 436
    GetImageTool(
        #pragma warning disable 436
        NativeHandleOne*
        #pragma warning restore 436
        self) {
        CyteZo.Impl_ImageTool result;
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        result = (CyteZo.Impl_ImageTool)(handle.Target);
        return result;
    }

    /// <summary>
    /// Performs the same read as GetImageTool; AssignImageToolHandle uses it to fetch the source
    /// object.
    /// </summary>
    internal unsafe static
        #pragma warning disable 436
        CyteZo.Impl_ImageTool
        #pragma warning restore 436
    GetImageToolObject(
        #pragma warning disable 436
        NativeHandleOne*
        #pragma warning restore 436
        self) {
        CyteZo.Impl_ImageTool result;
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        result = (CyteZo.Impl_ImageTool)(handle.Target);
        return result;
    }

    internal unsafe static void OnMainAppStart(
        #pragma warning disable 436
        CyteZo.CImpl_MainApp*
        #pragma warning restore 436
        self) {
        // nothing to do, empty function
    }

    internal unsafe static void OnMainAppStop(
        #pragma warning disable 436
        CyteZo.CImpl_MainApp*
        #pragma warning restore 436
        self) {
        // nothing to do, empty function
    }

    /// <summary>
    /// Reads the last-error int at byte offset 48 of the main application wrapper.
    /// </summary>
    internal unsafe static
        #pragma warning disable 686
        int
        #pragma warning restore 686
    GetMainAppLastError(
        #pragma warning disable 436
        CyteZo.CImpl_MainApp*
        #pragma warning restore 436
        self) {
        int result = *(int*)((byte*)(self) + 48);
        return result;
    }

    /// <summary>
    /// Copies the native text of Nav into a managed string, then calls ShowHelp on the managed
    /// object found through the handle at offset 44, passing HNav unchanged.
    /// </summary>
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    ShowMainAppHelp(
        #pragma warning disable 436
        CyteZo.CImpl_MainApp*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        Nav,
        #pragma warning disable 436
        int
        #pragma warning restore 436
        HNav) {
        bool result = GetMainApp((NativeHandleTwo*)((byte*)(self) + 44)).ShowHelp(new string((sbyte*)GetStringBuffer(Nav)), HNav);
        return result;
    }

    /// <summary>
    /// Creates an empty handle for the main application object.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static NativeHandleTwo* AllocMainAppHandle(
        #pragma warning disable 436
        NativeHandleTwo*
        #pragma warning restore 436
        self) {
        nint ptr = (nint)(global::System.Runtime.InteropServices.GCHandle.Alloc(null));

        *(__native_int*)(self) = (__native_int)ptr.ToPointer();
        return self;
    }

    /// <summary>
    /// Creates a Normal handle that keeps the managed main application object alive until it is
    /// freed.
    /// </summary>
    internal unsafe static NativeHandleTwo* AllocMainAppHandle(
        #pragma warning disable 436
        NativeHandleTwo*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        CyteZo.Impl_MainApp
        #pragma warning restore 436
        target) {
        nint ptr = (nint)(global::System.Runtime.InteropServices.GCHandle.Alloc(target));

        *(__native_int*)(self) = (__native_int)ptr.ToPointer();
        return self;
    }

    /// <summary>
    /// Allocates a second handle to source's target; each of the two slots must be freed
    /// separately.
    /// </summary>
    [
        global::System.Runtime.CompilerServices.SpecialName(),
    ]
    internal unsafe static NativeHandleTwo* AllocMainAppHandle(
        #pragma warning disable 436
        NativeHandleTwo*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        NativeHandleTwo*
        #pragma warning restore 436
        source) {
        nint sourcePtr = *(__native_int*)(source);
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        nint ptr;
        ptr = (nint)(global::System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target));

        *(__native_int*)(self) = (__native_int)ptr.ToPointer();

        return self;
    }

    /// <summary>
    /// Frees the main application handle and zeroes the slot.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static void FreeMainAppHandle(
        #pragma warning disable 436
        NativeHandleTwo*
        #pragma warning restore 436
        self) {
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Free();
        *(__native_int*)(self) = System.IntPtr.Zero;

    }

    /// <summary>
    /// Retargets the existing handle in self at source's object without allocating.
    /// </summary>
    internal unsafe static NativeHandleTwo* AssignMainAppHandle(
        #pragma warning disable 436
        NativeHandleTwo*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        NativeHandleTwo*
        #pragma warning restore 436
        source) {
        CyteZo.Impl_MainApp app = null;

        app = GetMainAppObject(source);

        NativeHandleTwo* result;
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Target = app;
        result = self;
        return result;
    }

    /// <summary>
    /// Reads the handle target as a main application object; an empty handle gives null.
    /// </summary>
    internal unsafe static
        #pragma warning disable 436
        CyteZo.Impl_MainApp
        #pragma warning restore 436
    GetMainApp(
        #pragma warning disable 436
        NativeHandleTwo*
        #pragma warning restore 436
        self) {
        CyteZo.Impl_MainApp result;
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        result = (CyteZo.Impl_MainApp)(handle.Target);
        return result;
    }

    /// <summary>
    /// Performs the same read as GetMainApp; used by AssignMainAppHandle on the source.
    /// </summary>
    internal unsafe static
        #pragma warning disable 436
        CyteZo.Impl_MainApp
        #pragma warning restore 436
    GetMainAppObject(
        #pragma warning disable 436
        NativeHandleTwo*
        #pragma warning restore 436
        self) {
        CyteZo.Impl_MainApp result;
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        result = (CyteZo.Impl_MainApp)(handle.Target);
        return result;
    }

    internal unsafe static void OnRouterTestStart(
        #pragma warning disable 436
        CyteZo.CImpl_RouterTest*
        #pragma warning restore 436
        self) {
        // nothing to do, empty function
    }

    internal unsafe static void OnRouterTestStop(
        #pragma warning disable 436
        CyteZo.CImpl_RouterTest*
        #pragma warning restore 436
        self) {
        // nothing to do, empty function
    }

    /// <summary>
    /// Reads the last-error int at byte offset 48 of the router test wrapper; ReportRouterError
    /// writes it.
    /// </summary>
    internal unsafe static
        #pragma warning disable 686
        int
        #pragma warning restore 686
    GetRouterTestLastError(
        #pragma warning disable 436
        CyteZo.CImpl_RouterTest*
        #pragma warning restore 436
        self) {
        int result = *(int*)((byte*)(self) + 48);
        return result;
    }

    /// <summary>
    /// Copies the native Story text into a managed string and passes it to the managed Test.
    /// Returns true whenever that call returns without throwing.
    /// </summary>
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    RunRouterTest(
        #pragma warning disable 436
        CyteZo.CImpl_RouterTest*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        MileRo.CDCString*
        #pragma warning restore 436
        Story) {
        GetRouterTest((NativeHandleThree*)((byte*)(self) + 44)).Test(new string((sbyte*)GetStringBuffer(Story)));
        bool result = true;
        return result;
    }

    /// <summary>
    /// An Error of 0 calls CRT exit(0), which ends the process, so nothing after it runs. Any other
    /// value is stored as the last error at offset 48 and passed to the managed Error, and the
    /// method returns false. For example, Error 5 stores 5 and returns false.
    /// </summary>
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    ReportRouterError(
        #pragma warning disable 436
        CyteZo.CImpl_RouterTest*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        uint
        #pragma warning restore 436
        Error) {
        if (Error == 0) {
            exit(0);
        }

        *(int*)((byte*)(self) + 48) = (int)(Error);
        GetRouterTest((NativeHandleThree*)((byte*)(self) + 44)).Error(Error);
        bool result = false;
        return result;
    }

    /// <summary>
    /// Creates an empty handle for the router test object.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static NativeHandleThree* AllocRouterTestHandle(
        #pragma warning disable 436
        NativeHandleThree*
        #pragma warning restore 436
        self) {
        nint ptr = (nint)(global::System.Runtime.InteropServices.GCHandle.Alloc(null));

        *(__native_int*)(self) = (__native_int)ptr.ToPointer();
        return self;
    }

    /// <summary>
    /// Creates a Normal handle that keeps the managed router test alive until FreeRouterTestHandle
    /// runs.
    /// </summary>
    internal unsafe static NativeHandleThree* AllocRouterTestHandle(
        #pragma warning disable 436
        NativeHandleThree*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        CyteZo.Impl_RouterTest
        #pragma warning restore 436
        target) {
        nint ptr = (nint)(global::System.Runtime.InteropServices.GCHandle.Alloc(target));

        *(__native_int*)(self) = (__native_int)ptr.ToPointer();
        return self;
    }

    /// <summary>
    /// Allocates a second handle to source's target; both slots need their own free.
    /// </summary>
    [
        global::System.Runtime.CompilerServices.SpecialName(),
    ]
    internal unsafe static NativeHandleThree* AllocRouterTestHandle(
        #pragma warning disable 436
        NativeHandleThree*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        NativeHandleThree*
        #pragma warning restore 436
        source) {
        nint sourcePtr = *(__native_int*)(source);
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        nint ptr;
        ptr = (nint)(global::System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target));

        *(__native_int*)(self) = (__native_int)ptr.ToPointer();

        return self;
    }

    /// <summary>
    /// Frees the router test handle and zeroes the slot.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static void FreeRouterTestHandle(
        #pragma warning disable 436
        NativeHandleThree*
        #pragma warning restore 436
        self) {
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Free();
        *(__native_int*)(self) = System.IntPtr.Zero;

    }

    /// <summary>
    /// Retargets the existing handle in self at source's object without allocating.
    /// </summary>
    internal unsafe static NativeHandleThree* AssignRouterTestHandle(
        #pragma warning disable 436
        NativeHandleThree*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        NativeHandleThree*
        #pragma warning restore 436
        source) {
        CyteZo.Impl_RouterTest test = null;

        test = GetRouterTestObject(source);

        NativeHandleThree* result;
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Target = test;
        result = self;
        return result;
    }

    /// <summary>
    /// Reads the handle target as a router test object; null for an empty handle.
    /// </summary>
    internal unsafe static
        #pragma warning disable 436
        CyteZo.Impl_RouterTest
        #pragma warning restore 436
    GetRouterTest(
        #pragma warning disable 436
        NativeHandleThree*
        #pragma warning restore 436
        self) {
        CyteZo.Impl_RouterTest result;
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        result = (CyteZo.Impl_RouterTest)(handle.Target);
        return result;
    }

    /// <summary>
    /// Performs the same read as GetRouterTest; used by AssignRouterTestHandle.
    /// </summary>
    internal unsafe static
        #pragma warning disable 436
        CyteZo.Impl_RouterTest
        #pragma warning restore 436
    GetRouterTestObject(
        #pragma warning disable 436
        NativeHandleThree*
        #pragma warning restore 436
        self) {
        CyteZo.Impl_RouterTest result;
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        result = (CyteZo.Impl_RouterTest)(handle.Target);
        return result;
    }

    internal unsafe static void OnWindowStart(
        #pragma warning disable 436
        CyteZo.CImpl_Window*
        #pragma warning restore 436
        self) {
        // nothing to do, empty function
    }

    internal unsafe static void OnWindowStop(
        #pragma warning disable 436
        CyteZo.CImpl_Window*
        #pragma warning restore 436
        self) {
        // nothing to do, empty function
    }

    /// <summary>
    /// Reads the last-error int at byte offset 48 of the window wrapper.
    /// </summary>
    internal unsafe static
        #pragma warning disable 686
        int
        #pragma warning restore 686
    GetWindowLastError(
        #pragma warning disable 436
        CyteZo.CImpl_Window*
        #pragma warning restore 436
        self) {
        int result = *(int*)((byte*)(self) + 48);
        return result;
    }

    /// <summary>
    /// Forwards to SetAsTopWindow on the managed window found through the handle at offset 44.
    /// </summary>
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    SetAsTopWindow2(
        #pragma warning disable 436
        CyteZo.CImpl_Window*
        #pragma warning restore 436
        self) {
        bool result = GetWindow2((NativeHandleFour*)((byte*)(self) + 44)).SetAsTopWindow();
        return result;
    }

    /// <summary>
    /// Forwards the one-byte bShow flag to the managed window's ShowWindow.
    /// </summary>
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    SetWindowVisible(
        #pragma warning disable 436
        CyteZo.CImpl_Window*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        bool
        #pragma warning restore 436
        bShow) {
        bool result = GetWindow2((NativeHandleFour*)((byte*)(self) + 44)).ShowWindow(bShow);
        return result;
    }

    /// <summary>
    /// Forwards to the managed window's Close and returns its result.
    /// </summary>
    [
        return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static
        #pragma warning disable 686
        bool
        #pragma warning restore 686
    CloseWindow(
        #pragma warning disable 436
        CyteZo.CImpl_Window*
        #pragma warning restore 436
        self) {
        bool result = GetWindow2((NativeHandleFour*)((byte*)(self) + 44)).Close();
        return result;
    }

    /// <summary>
    /// Creates an empty handle for the window object.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static NativeHandleFour* AllocWindowHandle(
        #pragma warning disable 436
        NativeHandleFour*
        #pragma warning restore 436
        self) {
        nint ptr = (nint)(global::System.Runtime.InteropServices.GCHandle.Alloc(null));

        *(__native_int*)(self) = (__native_int)ptr.ToPointer();
        return self;
    }

    /// <summary>
    /// Creates a Normal handle that keeps the managed window alive until FreeWindowHandle runs.
    /// </summary>
    internal unsafe static NativeHandleFour* AllocWindowHandle(
        #pragma warning disable 436
        NativeHandleFour*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        CyteZo.Impl_Window
        #pragma warning restore 436
        target) {
        nint ptr = (nint)(global::System.Runtime.InteropServices.GCHandle.Alloc(target));

        *(__native_int*)(self) = (__native_int)ptr.ToPointer();
        return self;
    }

    /// <summary>
    /// Allocates a second handle to source's target; both slots need their own free.
    /// </summary>
    [
        global::System.Runtime.CompilerServices.SpecialName(),
    ]
    internal unsafe static NativeHandleFour* AllocWindowHandle(
        #pragma warning disable 436
        NativeHandleFour*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        NativeHandleFour*
        #pragma warning restore 436
        source) {
        nint sourcePtr = *(__native_int*)(source);
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
        nint ptr;
        ptr = (nint)(global::System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target));

        *(__native_int*)(self) = (__native_int)ptr.ToPointer();

        return self;
    }

    /// <summary>
    /// Frees the window handle and zeroes the slot.
    /// </summary>
    [
        global::System.Diagnostics.DebuggerStepThroughAttribute(),
    ]
    internal unsafe static void FreeWindowHandle(
        #pragma warning disable 436
        NativeHandleFour*
        #pragma warning restore 436
        self) {
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Free();
        *(__native_int*)(self) = System.IntPtr.Zero;

    }

    /// <summary>
    /// Retargets the existing handle in self at source's window without allocating.
    /// </summary>
    internal unsafe static NativeHandleFour* AssignWindowHandle(
        #pragma warning disable 436
        NativeHandleFour*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        NativeHandleFour*
        #pragma warning restore 436
        source) {
        CyteZo.Impl_Window window = null;

        window = GetWindowObject(source);

        NativeHandleFour* result;
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        handle.Target = window;
        result = self;
        return result;
    }

    /// <summary>
    /// Reads the handle target as a window object; null for an empty handle.
    /// </summary>
    internal unsafe static
        #pragma warning disable 436
        CyteZo.Impl_Window
        #pragma warning restore 436
    GetWindow2(
        #pragma warning disable 436
        NativeHandleFour*
        #pragma warning restore 436
        self) {
        CyteZo.Impl_Window result;
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        result = (CyteZo.Impl_Window)(handle.Target);
        return result;
    }

    /// <summary>
    /// Performs the same read as GetWindow2; used by AssignWindowHandle.
    /// </summary>
    internal unsafe static
        #pragma warning disable 436
        CyteZo.Impl_Window
        #pragma warning restore 436
    GetWindowObject(
        #pragma warning disable 436
        NativeHandleFour*
        #pragma warning restore 436
        self) {
        CyteZo.Impl_Window result;
        nint ptr = *(__native_int*)(self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)ptr;
        result = (CyteZo.Impl_Window)(handle.Target);
        return result;
    }

    /// <summary>
    /// HRESULTs with the severity bit set are negative as int. For example, 0x80004005 reads as a
    /// negative number and reaches _com_issue_error, while S_FALSE (1) and S_OK (0) pass without a
    /// call.
    /// </summary>
    internal static void ThrowIfFailed(
        #pragma warning disable 436
        int
        #pragma warning restore 436
        hr) {
        if (hr < 0) {
            _com_issue_error(hr);
        }

    }

    /// <summary>
    /// Copies the first 32-bit word of source into self, then calls ReleaseBstr on self, which adds
    /// a reference to the shared data when that word is nonzero. Returns self.
    /// </summary>
    [
        global::System.Runtime.CompilerServices.SpecialName(),
    ]
    internal unsafe static
        #pragma warning disable 436
        _bstr_t*
        #pragma warning restore 436
    AssignBstr(
        #pragma warning disable 436
        _bstr_t*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        _bstr_t*
        #pragma warning restore 436
        source) {
        *(int*)(self) = *(int*)(source);
        ReleaseBstr(self);
        return self;
    }

    /// <summary>
    /// When the stored word is nonzero, it is treated as a pointer to the shared data and passed to
    /// AddRefBstr; a zero word means no data and no call.
    /// </summary>
    internal unsafe static void ReleaseBstr(
        #pragma warning disable 436
        _bstr_t*
        #pragma warning restore 436
        self) {
        if (*(int*)(self) != 0) {
            AddRefBstr((_bstr_t.Data_t*)(*(int*)(self)));
        }

    }

    /// <summary>
    /// Increments the count 8 bytes into the data block and returns the count as read after the
    /// increment. For example, a count of 1 becomes 2, and 2 is returned.
    /// </summary>
    internal unsafe static
        #pragma warning disable 686
        uint
        #pragma warning restore 686
    AddRefBstr(
        #pragma warning disable 436
        _bstr_t.Data_t*
        #pragma warning restore 436
        data) {
        InterlockedIncrement((int*)((byte*)(data) + 8));

        uint result = (uint)(*(int*)((byte*)(data) + 8));
        return result;
    }

    /// <summary>
    /// Empties the destination with VariantInit so that VariantCopy does not clear what it held
    /// before, then deep-copies varSrc into it. A failed copy raises through ThrowIfFailed.
    /// </summary>
    [
        global::System.Runtime.CompilerServices.SpecialName(),
    ]
    internal unsafe static
        #pragma warning disable 436
        _variant_t*
        #pragma warning restore 436
    AssignVariant(
        #pragma warning disable 436
        _variant_t*
        #pragma warning restore 436
        self,
        #pragma warning disable 436
        _variant_t*
        #pragma warning restore 436
        varSrc) {
        VariantInit((tagVARIANT*)(self));
        ThrowIfFailed(VariantCopy((tagVARIANT*)(self), (tagVARIANT*)(varSrc)));

        return self;
    }
}
#pragma warning restore 162
