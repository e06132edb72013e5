/*
 * Gives .NET code a typed handle on a native COM dual interface. No managed logic runs: each
 * accessor is a runtime stub that forwards the call to the COM object, either through its vtable
 * in declaration order or late-bound through IDispatch with the listed DispIds. The DispIds form
 * three bands: 0 to 0x6c for node handling (identity, children, state, calibration, default
 * indexer), 300 to 0x13b for device settings, and 400 to 0x1ac for eight laser-line slots and
 * power control. None of the members is marked PreserveSig, so a failing HRESULT from any of them
 * surfaces as an exception.
 */
namespace TCSLIB
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means the runtime never instantiates this type; it is only cast onto COM objects
    /// whose QueryInterface accepts the Guid. FDual lets clients bind either way, and FHidden keeps
    /// it out of type-library browsers. The slot layout comes from this interface's own
    /// declarations in order, so adding, removing or moving a member shifts every later slot and
    /// breaks vtable callers even when the DispIds stay correct.
    /// </summary>
    [ComImport, Guid("04EA641D-94EE-483E-97AE-52858A143586"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDrvMA4AotfPortVis : IDrvMA4AotfPortBase
    {
        /// <summary>
        /// InternalCall with MethodCodeType.Runtime marks a body-less stub that the interop layer
        /// fills in. The same attribute pattern repeats on every accessor below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Beep();
        /// <summary>
        /// A string property marshals as a BSTR in both directions. The marshaller allocates the
        /// BSTR for the setter and frees the one the getter returns, so callers never handle the
        /// native string.
        /// </summary>
        [DispId(2)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Read-only: there is no setter, so assigning ID does not compile in C#, and a late-bound
        /// put on DispId 3 has no managed declaration behind it.
        /// </summary>
        [DispId(3)]
        int ID { [DispId(3), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The class name is passed as a BSTR, and the result comes back as a raw IDispatch wrapped
        /// in a runtime-callable wrapper. Callers cast it to the interface they expect, and that
        /// cast triggers a QueryInterface that fails with InvalidCastException if the object lacks
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Add([In, MarshalAs(UnmanagedType.BStr)] string sClass);
        /// <summary>
        /// DispIds 100 to 0x6c (100 to 108) form the node-management band. Read-only counters such
        /// as SubNodes, RefCount and TotalSubNodes report values kept by the COM object, not by any
        /// managed state.
        /// </summary>
        [DispId(0x65)]
        string Class { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x66)]
        int SubNodes { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }
        [DispId(0x67)]
        int RefCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }
        [DispId(0x68)]
        int State { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }
        /// <summary>
        /// UnmanagedType.Struct marshals the result as a VARIANT. The managed object therefore
        /// holds whatever VARIANT type the COM side returns (for example a SAFEARRAY arrives as a
        /// managed array), so inspect its runtime type before casting.
        /// </summary>
        [DispId(0x69)]
        object State_Choices { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x69), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(0x6a)]
        int Calibrateable { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6a), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }
        /// <summary>
        /// A void method with no PreserveSig. The call blocks until the COM method returns, and a
        /// failing HRESULT becomes a COMException rather than a return value. Unlike its neighbours
        /// it carries no FHidden flag, so type-library browsers list it.
        /// </summary>
        [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DoCalibration();
        /// <summary>
        /// DispId 0 is the IDispatch default member, so late-bound clients reach this indexer with
        /// obj(i). The index is sent as a VARIANT, so an int and a string both marshal without
        /// overloads, and the element comes back as IDispatch.
        /// </summary>
        [DispId(0)]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object vIndex] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6c)]
        int TotalSubNodes { [DispId(0x6c), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// DispIds 300 to 0x13b form the settings band. IntensityMin and IntensityMax are
        /// independent 32-bit properties, and nothing here checks that Min stays at or below Max;
        /// any such rule lives in the COM object.
        /// </summary>
        [DispId(300)]
        int IntensityMin { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(300), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [DispId(300), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x12d)]
        int IntensityMax { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12d), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [DispId(0x12d), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Unlike its neighbours, Type's accessors have no FHidden flag. The values the COM side
        /// accepts are not constrained here; the int passes through unchanged.
        /// </summary>
        [DispId(0x12e)]
        int Type { [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Settable values in this band are often followed by a read-only companion on the next
        /// DispId. Type at 0x12e pairs with Type_Choices at 0x12f, and a _Unit string (0x131 after
        /// 0x130) follows the same placement.
        /// </summary>
        [DispId(0x12f)]
        object Type_Choices { [DispId(0x12f), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(0x130)]
        int PollTempSensorFreq { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x130), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x130), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        [DispId(0x131)]
        string PollTempSensorFreq_Unit { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x131), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x132)]
        int STEDModeFlag { [DispId(0x132), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x132), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x133)]
        object STEDModeFlag_Choices { [DispId(0x133), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(0x134)]
        int AOBSCoupling { [DispId(0x134), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x134), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// The enum marshals as its underlying integer, so a value outside the declared EFlashID
        /// members still reaches the COM side unchanged.
        /// </summary>
        [DispId(0x135)]
        EFlashID FlashID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x135)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x135), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// 310 decimal equals 0x136, so this DispId sits directly after FlashID's 0x135 and keeps
        /// the band contiguous.
        /// </summary>
        [DispId(310)]
        object FlashID_Choices { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(310), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        /// <summary>
        /// Both directions pass an IDispatch pointer. Setting Controller hands the COM object a
        /// reference to whatever is assigned, so a managed object assigned here must be exposable
        /// to COM through IDispatch.
        /// </summary>
        [DispId(0x137)]
        object Controller { [DispId(0x137), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x137), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [DispId(0x138)]
        object Controller_Choices { [DispId(0x138), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        /// <summary>
        /// Stored as a free-form BSTR; nothing in this declaration restricts its format.
        /// </summary>
        [DispId(0x139)]
        string ActiveLinesForSTEDMode { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x139), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x139), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x13a)]
        int BoardConnection { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13a), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x13a)] [param: In] set; }
        [DispId(0x13b)]
        object BoardConnection_Choices { [DispId(0x13b), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        /// <summary>
        /// DispIds 400 to 0x1ac form the laser band. This count is read-only, while the eight slots
        /// below always exist in the interface whatever value it reports.
        /// </summary>
        [DispId(400)]
        int NumberOfLaserLines { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(400), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Each slot N takes three consecutive DispIds: LaserLineN = 0x191 + 3N, its _Unit = +1,
        /// and PhysicalChannelN = +2. For N = 3: 0x191 + 9 = 0x19a = 410, which matches LaserLine3.
        /// </summary>
        [DispId(0x191)]
        int LaserLine0 { [DispId(0x191), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x191), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// A read-only companion string. It has no setter, unlike the LaserLine value above it.
        /// </summary>
        [DispId(0x192)]
        string LaserLine0_Unit { [DispId(0x192), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Settable independently of LaserLine0. The two are separate COM properties, and nothing
        /// here keeps them consistent with each other.
        /// </summary>
        [DispId(0x193)]
        int PhysicalChannel0 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x193)] get; [DispId(0x193), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x194)]
        int LaserLine1 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x194)] get; [DispId(0x194), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x195)]
        string LaserLine1_Unit { [DispId(0x195), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x196)]
        int PhysicalChannel1 { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x196), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x196), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x197)]
        int LaserLine2 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x197), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x197), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x198)]
        string LaserLine2_Unit { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x198), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x199)]
        int PhysicalChannel2 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x199), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [DispId(0x199), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// The decimal 410 is the same value as 0x19a, so the 0x191 + 3N stride still holds here.
        /// </summary>
        [DispId(410)]
        int LaserLine3 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(410), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(410), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x19b)]
        string LaserLine3_Unit { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x19b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x19c)]
        int PhysicalChannel3 { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x19c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x19c), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x19d)]
        int LaserLine4 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x19d)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x19d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x19e)]
        string LaserLine4_Unit { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19e), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x19f)]
        int PhysicalChannel4 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x19f)] get; [DispId(0x19f), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x1a0)]
        int LaserLine5 { [DispId(0x1a0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [DispId(0x1a0), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x1a1)]
        string LaserLine5_Unit { [DispId(0x1a1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x1a2)]
        int PhysicalChannel5 { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a2)] get; [DispId(0x1a2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        [DispId(0x1a3)]
        int LaserLine6 { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a3)] get; [DispId(0x1a3), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(420)]
        string LaserLine6_Unit { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(420)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x1a5)]
        int PhysicalChannel6 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a5), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x1a5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x1a6)]
        int LaserLine7 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a6), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [DispId(0x1a6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        [DispId(0x1a7)]
        string LaserLine7_Unit { [DispId(0x1a7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The last slot, N = 7: 0x191 + 21 + 2 = 0x1a8. The next free DispId, 0x1a9, follows
        /// directly.
        /// </summary>
        [DispId(0x1a8)]
        int PhysicalChannel7 { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a8)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a8), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        /// <summary>
        /// Settable, unlike NumberOfLaserLines. The int is passed straight to the COM side without
        /// a range check against the eight declared slots.
        /// </summary>
        [DispId(0x1a9)]
        int NumberOfPulsedLines { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x1a9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x1a9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// The property attribute says 426 and the accessors say 0x1aa. Both are the same number,
        /// so getter, setter and property share one DispId.
        /// </summary>
        [DispId(426)]
        int ControlReserve { [DispId(0x1aa), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x1aa), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
        [DispId(0x1ab)]
        string ControlReserve_Unit { [DispId(0x1ab), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The final slot in both the vtable and the DispId band. A member appended after it would
        /// take the next vtable position, which is the only place a new member can go without
        /// moving existing slots.
        /// </summary>
        [DispId(0x1ac)]
        int PowerControlPossible { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x1ac), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x1ac), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In] set; }
    }
}
