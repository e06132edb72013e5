#pragma warning disable 1591

namespace TCSLIB
{
    /// <summary>
    /// Interface IDrvVirtualAotfV1
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)4176)]
    [System.Runtime.InteropServices.Guid("7CC93915-3DE3-4320-95C2-DD32F17CF83B")]
    [System.Runtime.InteropServices.ComImport]
    public interface IDrvVirtualAotfV1 : IDrvMA4AotfV1
    {
        /// <summary>
        /// Members marked new repeat members that the base interface also declares. A ComImport
        /// interface with no InterfaceType attribute is treated as dual, and the runtime maps
        /// early-bound calls to vtable slots in the order the members are declared here. Moving,
        /// inserting or deleting any member shifts every later slot, and calls then land on the
        /// wrong unmanaged function. Because PreserveSig is not applied, a failure HRESULT from
        /// Beep, or from any other member, comes back as a managed exception rather than a return
        /// value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Beep();
        /// <summary>
        /// Name has both accessors, and the string crosses the boundary as a BSTR in each
        /// direction. Each read calls the COM object again, because nothing on the managed side
        /// caches the value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        string Name
        {
            [System.Runtime.InteropServices.TypeLibFunc((short)64)]
            [System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter's value is marked In, so it flows only into the COM object. The runtime
            // converts the managed string to a temporary BSTR for the duration of the call.
            [System.Runtime.InteropServices.TypeLibFunc((short)64)]
            [System.Runtime.InteropServices.DispId(2)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// ID has only a getter, so assigning it from C# is a compile error. Any change to the
        /// value can only come from the COM object itself.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        int ID { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// Add passes sClass as a BSTR and gets back an IDispatch pointer, which the runtime wraps
        /// in a callable wrapper typed as object. To use the result early-bound, callers cast it to
        /// an interface; the cast performs a QueryInterface and throws InvalidCastException if the
        /// object does not support that interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(100)]
        [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        new object Add([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sClass);
        /// <summary>
        /// Class is read-only and returned as a BSTR converted to a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(101)]
        new string Class { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(101)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// SubNodes is a read-only 32-bit count fetched from the object on every access. Loops that
        /// read it repeatedly make one cross-boundary call per read.
        /// </summary>
        [System.Runtime.InteropServices.DispId(102)]
        new int SubNodes { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(102)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// RefCount is an ordinary read-only dispatch property, and reading it goes through the
        /// same getter path as the properties around it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(103)]
        new int RefCount { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(103)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// State is read-only here. Its list of allowed values is exposed separately by
        /// State_Choices, one dispatch ID higher.
        /// </summary>
        [System.Runtime.InteropServices.DispId(104)]
        new int State { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(104)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// Each _Choices property sits one dispatch ID above the property it belongs to: State
        /// 104/105, Controller 300/301, Type 544/545 and so on. It returns a VARIANT marshaled as
        /// object, so the managed type depends on the variant type the COM side fills in; a
        /// SAFEARRAY, for example, arrives as a managed array. Callers should test the runtime type
        /// instead of casting blindly.
        /// </summary>
        [System.Runtime.InteropServices.DispId(105)]
        new object State_Choices { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(105)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// Calibrateable is exposed as an int rather than a bool. Callers compare it numerically,
        /// because the interface places no limit on the values the object may return.
        /// </summary>
        [System.Runtime.InteropServices.DispId(106)]
        new int Calibrateable { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(106)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// DoCalibration takes no arguments and returns nothing. Its only result visible to managed
        /// code is a possible exception carrying the failure HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(107)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void DoCalibration();
        /// <summary>
        /// Dispatch ID 0 is the default member, so late-bound callers can index the object
        /// directly. The index is marshaled as a VARIANT, which means a boxed int becomes a VT_I4
        /// and a string a VT_BSTR. Both compile, and only the COM object decides which it accepts.
        /// The element comes back as an IDispatch wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        new object this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vIndex] { [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// TotalSubNodes is a separate read-only count with its own dispatch ID. Nothing in this
        /// declaration ties its value to SubNodes.
        /// </summary>
        [System.Runtime.InteropServices.DispId(108)]
        new int TotalSubNodes { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(108)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// Controller is read and written as an IDispatch pointer. A managed object passed to the
        /// setter must be one the marshaler can expose through IDispatch. A null reference is
        /// passed as a null interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(300)]
        new object Controller { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(300)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(300)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [param: System.Runtime.InteropServices.In]
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        set; }
        /// <summary>
        /// Controller_Choices returns the VARIANT of candidates for Controller. Like the other
        /// _Choices members, it has no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(301)]
        new object Controller_Choices { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(301)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// IntensityMin and IntensityMax are independent read-write ints. The interface imposes no
        /// ordering between them, so any check that the minimum stays below the maximum can only
        /// happen inside the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(500)]
        new int IntensityMin { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(500)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(500)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// IntensityMax follows the same pattern as IntensityMin, one dispatch ID higher (500 and
        /// 501).
        /// </summary>
        [System.Runtime.InteropServices.DispId(501)]
        new int IntensityMax { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(501)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(501)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// NumberOfLaserLines is read-only, while eight laser-line groups, 0 through 7, are
        /// declared below. A caller that iterates should stop at this count rather than assume all
        /// eight are meaningful.
        /// </summary>
        [System.Runtime.InteropServices.DispId(504)]
        new int NumberOfLaserLines { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(504)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// Each laser-line group n uses dispatch IDs 505+5n for the value, 507+5n for its unit and
        /// 508+5n for its physical channel. For n = 3 that gives 520, 522 and 523, which match
        /// LaserLine3, LaserLine3_Unit and PhysicalChannel3 below.
        /// </summary>
        [System.Runtime.InteropServices.DispId(505)]
        new int LaserLine0 { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(505)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(505)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// The unit is a read-only BSTR that sits beside the numeric value, so the int in
        /// LaserLine0 carries no unit information of its own.
        /// </summary>
        [System.Runtime.InteropServices.DispId(507)]
        new string LaserLine0_Unit { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(507)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// PhysicalChannel0 is read-write and independent of LaserLine0 at the interface level.
        /// Setting one does not update the other in any way visible here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(508)]
        new int PhysicalChannel0 { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(508)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(508)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// Group 1 repeats group 0's layout, five dispatch IDs higher: 510, 512 and 513.
        /// </summary>
        [System.Runtime.InteropServices.DispId(510)]
        new int LaserLine1 { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(510)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(510)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        [System.Runtime.InteropServices.DispId(512)]
        new string LaserLine1_Unit { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(512)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        [System.Runtime.InteropServices.DispId(513)]
        new int PhysicalChannel1 { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(513)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(513)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// Group 2 takes 515, 517 and 518.
        /// </summary>
        [System.Runtime.InteropServices.DispId(515)]
        new int LaserLine2 { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(515)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(515)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        [System.Runtime.InteropServices.DispId(517)]
        new string LaserLine2_Unit { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(517)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        [System.Runtime.InteropServices.DispId(518)]
        new int PhysicalChannel2 { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(518)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(518)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// Group 3 is the worked example from LaserLine0: 520, 522 and 523.
        /// </summary>
        [System.Runtime.InteropServices.DispId(520)]
        new int LaserLine3 { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(520)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(520)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        [System.Runtime.InteropServices.DispId(522)]
        new string LaserLine3_Unit { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(522)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        [System.Runtime.InteropServices.DispId(523)]
        new int PhysicalChannel3 { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(523)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(523)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// Group 4 takes 525, 527 and 528.
        /// </summary>
        [System.Runtime.InteropServices.DispId(525)]
        new int LaserLine4 { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(525)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(525)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        [System.Runtime.InteropServices.DispId(527)]
        new string LaserLine4_Unit { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(527)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        [System.Runtime.InteropServices.DispId(528)]
        new int PhysicalChannel4 { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(528)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(528)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// Group 5 takes 530, 532 and 533.
        /// </summary>
        [System.Runtime.InteropServices.DispId(530)]
        new int LaserLine5 { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(530)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(530)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        [System.Runtime.InteropServices.DispId(532)]
        new string LaserLine5_Unit { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(532)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        [System.Runtime.InteropServices.DispId(533)]
        new int PhysicalChannel5 { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(533)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(533)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// Group 6 takes 535, 537 and 538.
        /// </summary>
        [System.Runtime.InteropServices.DispId(535)]
        new int LaserLine6 { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(535)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(535)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        [System.Runtime.InteropServices.DispId(537)]
        new string LaserLine6_Unit { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(537)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        [System.Runtime.InteropServices.DispId(538)]
        new int PhysicalChannel6 { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(538)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(538)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// Group 7 takes 540, 542 and 543 and is the last group. Adding a ninth group means adding
        /// members after it, and the new dispatch IDs must not collide with Type at 544.
        /// </summary>
        [System.Runtime.InteropServices.DispId(540)]
        new int LaserLine7 { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(540)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(540)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        [System.Runtime.InteropServices.DispId(542)]
        new string LaserLine7_Unit { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(542)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        [System.Runtime.InteropServices.DispId(543)]
        new int PhysicalChannel7 { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(543)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(543)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// Unlike its neighbours, Type carries no TypeLibFunc attribute on its accessors. That
        /// attribute only records type-library flags as metadata and does not change how the call
        /// is made, so Type behaves like the other read-write ints.
        /// </summary>
        [System.Runtime.InteropServices.DispId(544)]
        new int Type { [System.Runtime.InteropServices.DispId(544)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.DispId(544)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// Type_Choices at 545 lists the values Type may take, returned as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(545)]
        new object Type_Choices { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(545)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// PollTempSensorFreq is a read-write int whose unit string is exposed separately at 547,
        /// so the number alone does not say how it is scaled.
        /// </summary>
        [System.Runtime.InteropServices.DispId(546)]
        new int PollTempSensorFreq { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(546)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(546)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// The unit is read-only. Changing the unit would have to happen on the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(547)]
        new string PollTempSensorFreq_Unit { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(547)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// ActivatePolling and DeActivatePolling are plain void calls with no arguments. The
        /// interface does not enforce pairing, ordering or guarding against repeated calls, so that
        /// behaviour rests entirely with the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(548)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void ActivatePolling();
        /// <summary>
        /// DeActivatePolling has the dispatch ID right after ActivatePolling (548 and 549). It must
        /// stay right after it in declaration order to keep its vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(549)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void DeActivatePolling();
        /// <summary>
        /// From here to the end, members carry no new modifier and use dispatch IDs from 550
        /// upward. Unlike the read-only NumberOfLaserLines, NumberOfPulsedLines has a setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(550)]
        int NumberOfPulsedLines { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(550)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(550)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// STEDModeFlag is an int, not a bool, and its permitted values come from
        /// STEDModeFlag_Choices at 552.
        /// </summary>
        [System.Runtime.InteropServices.DispId(551)]
        int STEDModeFlag { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(551)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(551)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// STEDModeFlag_Choices is a VARIANT with no setter, handled the same way as the other
        /// _Choices members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(552)]
        object STEDModeFlag_Choices { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(552)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// ActiveLinesForSTEDMode is a read-write BSTR, and its dispatch ID jumps from 552 to 559.
        /// The text format of the string is not defined by this declaration, so whatever the object
        /// accepts is passed through unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(559)]
        string ActiveLinesForSTEDMode { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(559)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(559)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [param: System.Runtime.InteropServices.In]
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set; }
        /// <summary>
        /// AOBSCoupling is a read-write int with no companion unit or choices member in this
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(560)]
        int AOBSCoupling { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(560)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(560)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// ControlReserve is read-write, and its unit string is at 562, one dispatch ID above it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(561)]
        int ControlReserve { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(561)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(561)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// ControlReserve_Unit is read-only, so the unit can be read here but not changed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(562)]
        string ControlReserve_Unit { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(562)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// FlashID is typed as the EFlashID enum and marshaled as that enum's underlying integer. A
        /// C# enum can hold values that have no named member, so a value returned by the object
        /// passes through even if EFlashID does not name it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(563)]
        EFlashID FlashID { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(563)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(563)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// FlashID_Choices is a VARIANT, not an EFlashID array. Its elements have to be converted
        /// to the enum by the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(564)]
        object FlashID_Choices { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(564)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// PowerControlPossible is read-write, like the other int settings added here, even though
        /// it is an int rather than a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(565)]
        int PowerControlPossible { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(565)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(565)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// PortNumber is a read-write int, and PortNumber_Choices at 601 supplies the candidate
        /// values.
        /// </summary>
        [System.Runtime.InteropServices.DispId(600)]
        int PortNumber { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(600)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(600)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// PortNumber_Choices is read-only and handled the same way as the other _Choices members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(601)]
        object PortNumber_Choices { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(601)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// The A settings and B settings mirror each other four dispatch IDs apart. LineOffsetA and
        /// BlankingA use 608/609 and 610/611, and LineOffsetB and BlankingB use 612/613 and
        /// 614/615.
        /// </summary>
        [System.Runtime.InteropServices.DispId(608)]
        int LineOffsetA { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(608)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(608)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// LineOffsetA_Choices sits one dispatch ID above LineOffsetA, following the _Choices
        /// pattern.
        /// </summary>
        [System.Runtime.InteropServices.DispId(609)]
        object LineOffsetA_Choices { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(609)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// BlankingA is read-write, with its choices at 611.
        /// </summary>
        [System.Runtime.InteropServices.DispId(610)]
        int BlankingA { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(610)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(610)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        [System.Runtime.InteropServices.DispId(611)]
        object BlankingA_Choices { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(611)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// LineOffsetB is 608 + 4, and its choices are at 613.
        /// </summary>
        [System.Runtime.InteropServices.DispId(612)]
        int LineOffsetB { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(612)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(612)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        [System.Runtime.InteropServices.DispId(613)]
        object LineOffsetB_Choices { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(613)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
        /// <summary>
        /// BlankingB is 610 + 4, with its choices at 615.
        /// </summary>
        [System.Runtime.InteropServices.DispId(614)]
        int BlankingB { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(614)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(614)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        set; }
        /// <summary>
        /// BlankingB_Choices is the last member and so holds the final vtable slot. New members
        /// belong after it, so that no existing slot moves.
        /// </summary>
        [System.Runtime.InteropServices.DispId(615)]
        object BlankingB_Choices { [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(615)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get; }
    }
}

#pragma warning restore 1591
