/*
 * Declares the COM collection of experiments: an indexer, a count, and Add and Open. It can also
 * be enumerated with foreach. Member order sets the vtable slots, so members must keep their
 * positions.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace TCSLIB
{
	// TCSLIB.Experiments
	[Guid("C79D5F91-E683-11D2-97EE-006008716C0B")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface Experiments : IModel, IEnumerable
	{

		/// <summary>
		/// The key crosses as a VARIANT, so which key types work is decided by the server.
		/// </summary>
		[DispId(0)]
		Experiment this[[In, MarshalAs(UnmanagedType.Struct)] object varExperiment]
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// DispId -4 is the standard new-enum id. The custom marshaler wraps the server's
		/// IEnumVARIANT as a .NET IEnumerator, and new hides the IEnumerable version.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc((short)1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(401)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(401)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(402)]
		void Add();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(403)]
		void Open([MarshalAs(UnmanagedType.BStr)] string FileName);
	}
}
