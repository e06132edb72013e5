/*
 * Declares the managed view of a native COM interface for a laser board port, so .NET code can
 * call a native object through it either early-bound or late-bound by DispId. The interface holds
 * no code. Every accessor and method is marked InternalCall, and the runtime forwards each call to
 * the COM object behind its runtime-callable wrapper. On the way, string values are marshaled as
 * BSTR, and object values as VARIANT or IDispatch pointers. The members form three blocks by
 * DispId: a generic node block (0 to 108), board settings (300 to 315), and a per-line block (400
 * to 441) made of eight repeating five-member groups.
 */
namespace TCSLIB
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The interface IDrvMA4AotfPortLaserBoard
    ///
    /// </summary>
    [Guid("682EB85A-1135-4E93-AED2-FCCE5D3B3812")]
    [TypeLibType(((short)(4176)))]
    [ComImport()]
    public interface IDrvMA4AotfPortLaserBoard : IDrvMA4AotfPortBase
    {
        
        /// <summary>
        /// With no InterfaceType attribute the interface is treated as dual, so the runtime assigns
        /// vtable slots in declaration order. Moving, inserting or removing any member shifts every
        /// later slot and makes early-bound calls reach the wrong native function. Members
        /// inherited from IDrvMA4AotfPortBase add no slots, because an imported interface's layout
        /// comes only from the members it declares. Beep takes and returns nothing, so only a
        /// failing HRESULT, raised as an exception, can come back.
        /// </summary>
        [DispId(1)]
        [TypeLibFunc(((short)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Beep();
        
        /// <summary>
        /// The getter and setter share DispId 2, because IDispatch tells a property get from a put
        /// by the invocation flag, not by the identifier. The value crosses as a BSTR in both
        /// directions.
        /// </summary>
        [DispId(2)]
        string Name
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // [In] sends the BSTR to the native side only. A null managed string arrives there as
            // a null BSTR.
            [DispId(2)]
            [TypeLibFunc(((short)(64)))]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Only a getter is declared, so assigning ID from managed code does not compile.
        /// </summary>
        [DispId(3)]
        int ID
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(3)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Add passes sClass as a BSTR and receives an IDispatch pointer, which the runtime wraps
        /// and returns as object. Callers must cast it or use late binding to reach its members,
        /// and a native null pointer comes back as null.
        /// </summary>
        [DispId(100)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        object Add([In(), MarshalAs(UnmanagedType.BStr)] string sClass);
        
        /// <summary>
        /// Class is a read-only BSTR property.
        /// </summary>
        [DispId(101)]
        string Class
        {
            [DispId(101)]
            [TypeLibFunc(((short)(64)))]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// SubNodes, like the other read-only int members, maps to a native getter that writes the
        /// value through an out parameter. The runtime turns that getter's HRESULT into either the
        /// return value or an exception.
        /// </summary>
        [DispId(102)]
        int SubNodes
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(102)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Reading RefCount calls into the native object like any other getter. The runtime
        /// wrapper's own AddRef and Release calls do not go through this member.
        /// </summary>
        [DispId(103)]
        int RefCount
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(103)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// State is read-only, and its DispId 104 is followed directly by State_Choices at 105. The
        /// same pattern, a value with its choices on the next DispId, recurs for Type,
        /// STEDModeFlag, FlashID, Controller, BoardConnection and every PowerModusLaser member.
        /// </summary>
        [DispId(104)]
        int State
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(104)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(105)]
        object State_Choices
        {
            // UnmanagedType.Struct on an object return converts a native VARIANT into a managed
            // object, so the result's runtime type depends on the VARIANT's type tag. For example,
            // a SAFEARRAY arrives as a managed array, a BSTR as string and an I4 as int.
            [TypeLibFunc(((short)(64)))]
            [DispId(105)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Calibrateable is exposed as a read-only int, not a bool. Callers compare the number
        /// themselves.
        /// </summary>
        [DispId(106)]
        int Calibrateable
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(106)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// DoCalibration has no TypeLibFunc flags, unlike most members. The call returns only when
        /// the native method returns, and a failing HRESULT becomes an exception.
        /// </summary>
        [DispId(107)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void DoCalibration();
        
        /// <summary>
        /// DispId 0 makes this indexer the default member, so late-bound callers can reach it
        /// without naming it. The index travels as a VARIANT, so numbers and strings both marshal,
        /// and the native side decides which kinds it accepts.
        /// </summary>
        [DispId(0)]
        object this[[In(), MarshalAs(UnmanagedType.Struct)] object vIndex]
        {
            // The element comes back as an IDispatch pointer wrapped as object, in the same form
            // as the result of Add.
            [DispId(0)]
            [TypeLibFunc(((short)(64)))]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// TotalSubNodes, at DispId 108, is the last member of the generic block. The next
        /// identifier used is 300.
        /// </summary>
        [DispId(108)]
        int TotalSubNodes
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(108)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The DispIds jump from 108 to 300 here. The gap does not affect vtable layout, which
        /// follows declaration order only, but late-bound callers must use these exact identifiers.
        /// </summary>
        [DispId(300)]
        int IntensityMin
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(300)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(((short)(64)))]
            [DispId(300)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// IntensityMax is set and read on its own. Nothing in this declaration keeps it at or
        /// above IntensityMin, so setting both in either order compiles and marshals the same way.
        /// </summary>
        [DispId(301)]
        int IntensityMax
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(301)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(301)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The accessors of Type are the only property accessors here without TypeLibFunc flags.
        /// Those flags are metadata only and do not change how the call is marshaled.
        /// </summary>
        [DispId(302)]
        int Type
        {
            [DispId(302)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(302)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(303)]
        object Type_Choices
        {
            // Type_Choices returns a VARIANT converted to object, in the same way as
            // State_Choices.
            [DispId(303)]
            [TypeLibFunc(((short)(64)))]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// PollTempSensorFreq is a plain int with no unit of its own. PollTempSensorFreq_Unit, at
        /// the next DispId, returns the unit as text, so display code needs both values.
        /// </summary>
        [DispId(304)]
        int PollTempSensorFreq
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(304)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(((short)(64)))]
            [DispId(304)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(305)]
        string PollTempSensorFreq_Unit
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(305)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// STEDModeFlag is a settable int, with its choices at DispId 307.
        /// </summary>
        [DispId(306)]
        int STEDModeFlag
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(306)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(((short)(64)))]
            [DispId(306)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(307)]
        object STEDModeFlag_Choices
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(307)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// AOBSCoupling is a settable int with no companion _Choices or _Unit member.
        /// </summary>
        [DispId(308)]
        int AOBSCoupling
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(308)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(((short)(64)))]
            [DispId(308)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// FlashID is typed EFlashID rather than int on both accessors, so callers pass and receive
        /// that type directly. Its choices at 310 still come back as an untyped VARIANT.
        /// </summary>
        [DispId(309)]
        EFlashID FlashID
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(309)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(309)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(310)]
        object FlashID_Choices
        {
            [DispId(310)]
            [TypeLibFunc(((short)(64)))]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Controller holds an object reference rather than a number. Both accessors marshal it as
        /// an IDispatch pointer, and assigning null passes a null pointer.
        /// </summary>
        [DispId(311)]
        object Controller
        {
            [DispId(311)]
            [TypeLibFunc(((short)(64)))]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // [In] passes the IDispatch pointer to the native side only. The managed reference is
            // not replaced after the call.
            [DispId(311)]
            [TypeLibFunc(((short)(64)))]
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(312)]
        object Controller_Choices
        {
            // Controller_Choices returns a VARIANT like the other _Choices members. Any object
            // references inside it arrive as runtime wrappers.
            [DispId(312)]
            [TypeLibFunc(((short)(64)))]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// ActiveLinesForSTEDMode is exchanged as a BSTR in both directions rather than as a
        /// number. Any parsing of its content is left to the caller.
        /// </summary>
        [DispId(313)]
        string ActiveLinesForSTEDMode
        {
            [DispId(313)]
            [TypeLibFunc(((short)(64)))]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(313)]
            [TypeLibFunc(((short)(64)))]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// BoardConnection is a settable int, with its choices at DispId 315. These are the last
        /// identifiers before the per-line block at 400.
        /// </summary>
        [DispId(314)]
        int BoardConnection
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(314)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(((short)(64)))]
            [DispId(314)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(315)]
        object BoardConnection_Choices
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(315)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// DeviceID opens the per-line block at DispId 400. It and NumberOfLaserLines at 441 are
        /// the only members of that block outside the eight repeating groups.
        /// </summary>
        [DispId(400)]
        int DeviceID
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(400)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(400)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(401)]
        int LaserLine0
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(401)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(401)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// LaserLine0_Unit is read-only. It gives the unit text for LaserLine0's number, which has
        /// no unit of its own.
        /// </summary>
        [DispId(402)]
        string LaserLine0_Unit
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(402)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// PhysicalChannel0 is a separate settable int beside LaserLine0. Nothing here links the
        /// two values.
        /// </summary>
        [DispId(403)]
        int PhysicalChannel0
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(403)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(403)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// PowerModusLaser0 is a settable int, with its choices at DispId 405.
        /// </summary>
        [DispId(404)]
        int PowerModusLaser0
        {
            [DispId(404)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(((short)(64)))]
            [DispId(404)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(405)]
        object PowerModusLaser0_Choices
        {
            [DispId(405)]
            [TypeLibFunc(((short)(64)))]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(406)]
        int LaserLine1
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(406)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(406)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(407)]
        string LaserLine1_Unit
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(407)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(408)]
        int PhysicalChannel1
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(408)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(408)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(409)]
        int PowerModusLaser1
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(409)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(409)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(410)]
        object PowerModusLaser1_Choices
        {
            [DispId(410)]
            [TypeLibFunc(((short)(64)))]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(411)]
        int LaserLine2
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(411)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(411)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(412)]
        string LaserLine2_Unit
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(412)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(413)]
        int PhysicalChannel2
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(413)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(413)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(414)]
        int PowerModusLaser2
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(414)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(414)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(415)]
        object PowerModusLaser2_Choices
        {
            [DispId(415)]
            [TypeLibFunc(((short)(64)))]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(416)]
        int LaserLine3
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(416)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(416)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(417)]
        string LaserLine3_Unit
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(417)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(418)]
        int PhysicalChannel3
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(418)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(418)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(419)]
        int PowerModusLaser3
        {
            [DispId(419)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(419)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(420)]
        object PowerModusLaser3_Choices
        {
            [DispId(420)]
            [TypeLibFunc(((short)(64)))]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(421)]
        int LaserLine4
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(421)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(421)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(422)]
        string LaserLine4_Unit
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(422)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(423)]
        int PhysicalChannel4
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(423)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(423)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(424)]
        int PowerModusLaser4
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(424)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(424)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(425)]
        object PowerModusLaser4_Choices
        {
            [DispId(425)]
            [TypeLibFunc(((short)(64)))]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(426)]
        int LaserLine5
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(426)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(426)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(427)]
        string LaserLine5_Unit
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(427)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(428)]
        int PhysicalChannel5
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(428)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(428)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(429)]
        int PowerModusLaser5
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(429)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(429)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(430)]
        object PowerModusLaser5_Choices
        {
            [DispId(430)]
            [TypeLibFunc(((short)(64)))]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(431)]
        int LaserLine6
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(431)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(431)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(432)]
        string LaserLine6_Unit
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(432)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(433)]
        int PhysicalChannel6
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(433)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(433)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(434)]
        int PowerModusLaser6
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(434)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(434)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(435)]
        object PowerModusLaser6_Choices
        {
            [DispId(435)]
            [TypeLibFunc(((short)(64)))]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(436)]
        int LaserLine7
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(436)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(436)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(437)]
        string LaserLine7_Unit
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(437)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(438)]
        int PhysicalChannel7
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(438)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(438)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(439)]
        int PowerModusLaser7
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(439)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispId(439)]
            [TypeLibFunc(((short)(64)))]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(440)]
        object PowerModusLaser7_Choices
        {
            [DispId(440)]
            [TypeLibFunc(((short)(64)))]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The interface declares properties for exactly eight lines, 0 to 7, whatever this getter
        /// returns. There is no indexed access to the groups, so a caller looping up to the count
        /// must pick the matching numbered member for each line.
        /// </summary>
        [DispId(441)]
        int NumberOfLaserLines
        {
            [TypeLibFunc(((short)(64)))]
            [DispId(441)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
