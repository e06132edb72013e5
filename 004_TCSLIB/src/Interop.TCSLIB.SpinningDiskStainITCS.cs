#pragma warning disable CS1591

namespace TCSLIB
{
    /// <summary>
    /// TypeLibType 4176 is the TypeLibTypeFlags sum FDispatchable (4096) + FDual (64) + FHidden
    /// (16). With no InterfaceType attribute, the runtime treats the interface as dual. Its vtable
    /// is the IUnknown and IDispatch slots, then the members declared here in declaration order.
    /// Inherited members add no slots, so the base members must be restated with new at their
    /// positions. Inserting, removing or moving a member shifts every later slot and sends
    /// early-bound calls to the wrong COM method.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Int16)4176)]
    [global::System.Runtime.InteropServices.GuidAttribute("9D495A2B-463E-4EDD-90E1-496F9A3798C4")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public interface ISpinningDiskModule : ILogicalDevice
    {
        /// <summary>
        /// TypeLibFunc 64 is the FHidden flag of TypeLibFuncFlags; it changes how type-library
        /// browsers list the member, not how the call is made. InternalCall marks that the runtime,
        /// not managed IL, supplies the body.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Beep();

        /// <summary>
        /// Both accessors share DispId 2, because IDispatch tells a property get from a put by the
        /// invoke kind, not by the id. The value crosses as a BSTR in both directions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        new string Name
        {
            // The marshaler converts the returned BSTR to a managed string and frees the native
            // copy, so callers never release it.
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // InAttribute makes the value input-only, so nothing is copied back after the put; a
            // null string is sent as a null BSTR.
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// With only a getter declared here, assigning ID through this interface does not compile.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        new int ID
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(3)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The class string goes in as a BSTR, and the result comes back as an IDispatch pointer
        /// wrapped in a runtime-callable wrapper. Casting that object to a specific interface
        /// triggers QueryInterface and fails with InvalidCastException if the COM object does not
        /// support the requested IID.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(100)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new object Add([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sClass);

        [global::System.Runtime.InteropServices.DispIdAttribute(101)]
        new string Class
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(101)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// SubNodes and TotalSubNodes (DispId 108) are separate read-only counts, each fetched from
        /// the COM object on every read, so reading one twice can give different results if the
        /// object changed in between.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(102)]
        new int SubNodes
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(102)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// This RefCount is whatever number the COM object reports through DispId 103; it is
        /// separate from the runtime-callable wrapper's own count, which Marshal.ReleaseComObject
        /// decrements.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(103)]
        new int RefCount
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(103)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(104)]
        new int State
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(104)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// UnmanagedType.Struct on an object means a VARIANT, so the managed result may be a boxed
        /// number, a string, an array or null, depending on what the COM object stores. Check its
        /// runtime type before casting.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(105)]
        new object State_Choices
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(105)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Calibrateable is a plain int, not a bool or VARIANT_BOOL; nothing in this declaration
        /// limits it to 0 and 1.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(106)]
        new int Calibrateable
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(106)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Unlike its neighbours it carries no TypeLibFunc flag, so it is not marked hidden. The
        /// managed call returns only when the COM method returns, and a failure HRESULT is thrown
        /// as an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(107)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void DoCalibration();

        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member, so late-bound callers reach this getter by
        /// invoking the object itself with an argument. vIndex crosses as a VARIANT, so an int or a
        /// string can be passed; the COM object decides how to match it. The item comes back as
        /// IDispatch.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        new object this[[global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vIndex]
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(108)]
        new int TotalSubNodes
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(108)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Members from here on carry no new modifier; they take the vtable slots after the
        /// restated base members, so they must stay after TotalSubNodes.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(200)]
        object PhysicalDevice
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(200)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The assigned object is sent as an IDispatch pointer; a managed object is exposed
            // through a COM-callable wrapper, and a COM object must support IDispatch for the
            // marshaling to succeed.
            [global::System.Runtime.InteropServices.DispIdAttribute(200)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// Same VARIANT handling as State_Choices: inspect the runtime type of the result before
        /// use.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(201)]
        object PhysicalDevice_Choices
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(201)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }


    /// <summary>
    /// IStain has the same flags and base interface as ISpinningDiskModule. Its first fifteen
    /// members match in order and DispId, followed by five members with DispIds 300 to 304. The two
    /// are still different types with different IIDs, so converting one to the other goes through
    /// QueryInterface and succeeds only if the COM object implements both.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Int16)4176)]
    [global::System.Runtime.InteropServices.GuidAttribute("9EDF6101-09E5-11D2-973B-006008657DC4")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public interface IStain : ILogicalDevice
    {
        /// <summary>
        /// Vtable slots are counted per interface, so this Beep sits at the same position as in
        /// ISpinningDiskModule only because the declarations above match; keep the two lists
        /// aligned when editing either.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Beep();

        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        new string Name
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(2)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        new int ID
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(3)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(100)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new object Add([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sClass);

        [global::System.Runtime.InteropServices.DispIdAttribute(101)]
        new string Class
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(101)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(102)]
        new int SubNodes
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(102)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(103)]
        new int RefCount
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(103)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(104)]
        new int State
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(104)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(105)]
        new object State_Choices
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(105)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(106)]
        new int Calibrateable
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(106)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(107)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void DoCalibration();

        /// <summary>
        /// As on ISpinningDiskModule, DispId 0 makes this indexer the default member for late-bound
        /// callers, with a VARIANT index and an IDispatch result.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        new object this[[global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vIndex]
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(108)]
        new int TotalSubNodes
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(108)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Same IDispatch marshaling as ISpinningDiskModule.PhysicalDevice, declared at the
        /// matching position so both interfaces keep the same slot layout up to this point.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(200)]
        object PhysicalDevice
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(200)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(200)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(201)]
        object PhysicalDevice_Choices
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(201)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// SpectrumBegin, SpectrumEnd and SpectrumStepSize are three independent read-only ints,
        /// each a separate call into the COM object. The interface does not guarantee that begin is
        /// at most end or that the step is nonzero, so check before looping or dividing by the
        /// step.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(300)]
        int SpectrumBegin
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(300)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(301)]
        int SpectrumEnd
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(301)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [global::System.Runtime.InteropServices.DispIdAttribute(302)]
        int SpectrumStepSize
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(302)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Despite its name, ReadOnly is a read-write int property whose get and put share DispId
        /// 303. The setter needs no MarshalAs because an int crosses as a 4-byte integer unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(303)]
        int ReadOnly
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(303)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The new value is input-only; reading ReadOnly back makes a new call to the COM
            // object rather than returning the value that was assigned.
            [global::System.Runtime.InteropServices.DispIdAttribute(303)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Another VARIANT result; its element type, if it holds an array, is set by the COM
        /// object, so check before casting.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(304)]
        object ReadOnly_Choices
        {
            [global::System.Runtime.InteropServices.DispIdAttribute(304)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// TypeLibType 4160 is FDispatchable (4096) + FDual (64) without FHidden, the one flag
    /// difference from the device interfaces' 4176. ITCS extends IModel and restates members with
    /// new. DispIds jump from 115 to 128 and skip 129, 133 and 134; IDispatch needs no contiguous
    /// ids, and vtable slots follow only declaration order.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Int16)4160)]
    [global::System.Runtime.InteropServices.GuidAttribute("22036761-7A0A-11D2-BB7E-00104B43E7C1")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    public interface ITCS : IModel
    {
        /// <summary>
        /// Initialize and DeInitialize take no arguments and return nothing; this declaration
        /// enforces no order between them or the other calls, so any ordering rule is left to the
        /// COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(107)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Initialize();

        [global::System.Runtime.InteropServices.DispIdAttribute(108)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void DeInitialize();

        /// <summary>
        /// The setting name crosses as a BSTR, and the EUserGroup value is passed by value with no
        /// explicit marshaling attribute. This method and the setting methods after it carry no
        /// TypeLibFunc flag, so they are not marked hidden.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(109)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void LoadInstrumentParameterSetting([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string InstrumentParameterSettingName, EUserGroup UserGroup);

        /// <summary>
        /// Beep has DispId 110 here, not 1 as on the device interfaces, so late-bound calls by id
        /// must use the id of the interface being targeted.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(110)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Beep();

        /// <summary>
        /// The name and file variants of the save and load methods are distinct DispIds and vtable
        /// slots, each taking a single BSTR; reordering these declarations would make early-bound
        /// calls run the neighbouring method.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(111)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void SaveInstrumentParameterSetting([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string InstrumentParameterSettingName);

        [global::System.Runtime.InteropServices.DispIdAttribute(112)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void SaveInstrumentParameterSettingAsFile([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string InstrumentParameterSettingName);

        [global::System.Runtime.InteropServices.DispIdAttribute(113)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void LoadInstrumentParameterSettingFromFile([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string InstrumentParameterSettingName);

        /// <summary>
        /// Both results come back through out parameters, so their incoming values are ignored. The
        /// BSTR is converted to a managed string and freed by the marshaler, and UserGroup is
        /// written only if the call succeeds, because a failing HRESULT throws first.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(114)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void GetActualInstrumentParameterSettingName([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string InstrumentParameterSettingName, out EUserGroup UserGroup);

        /// <summary>
        /// Unlike the name getter, which uses out parameters, this returns its BSTR as the method
        /// result.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(115)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new string GetActualInstrumentParameterSettingFile();

        /// <summary>
        /// newVal is a plain int passed by value; the interface gives no range, and the call
        /// returns nothing.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(128)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void ShowHWTree(int newVal);

        /// <summary>
        /// SendCommand sends one BSTR and returns no data; to get a reply for the same kind of
        /// input, use SendCommand2, which returns a BSTR through pResult.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(130)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void SendCommand([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string XMLDescription);

        /// <summary>
        /// sMicName lacks InAttribute, but a by-value BSTR is still marshaled in only, so the
        /// callee's changes are not copied back; nFlags is a plain int whose bit values are defined
        /// by the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(131)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void LoadHWConfig([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sConfigFileName, [global::System.Runtime.InteropServices.InAttribute()] int nFlags, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sMicName);

        /// <summary>
        /// Two outputs come back: pResonant as an int and pMicArray as a VARIANT. A VARIANT holding
        /// a SAFEARRAY arrives as a managed array, and an empty VARIANT arrives as null, so check
        /// pMicArray's runtime type before indexing it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(132)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void CheckHWConfig([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sConfigFileName, out int pResonant, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object pMicArray);

        /// <summary>
        /// Both file names cross as BSTRs; the declaration does not say whether sFileName is
        /// overwritten, so that behaviour belongs to the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(135)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void SaveHWConfigToXML([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sConfigFileName, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sFileName);

        /// <summary>
        /// pResult is out-only; the marshaler builds the managed string from the returned BSTR and
        /// frees the native one. It is not assigned if the call throws.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(136)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void SendCommand2([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string XMLDescription, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string pResult);

        /// <summary>
        /// The path arrives only through the out BSTR; the method itself returns nothing, and a
        /// failure surfaces as an exception rather than as an empty path.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(137)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute((global::System.Int16)64)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void GetCalibrationDataPath([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string sPath);
    }
}
