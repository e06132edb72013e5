/*
 * Declares the COM dual interface for one experiment document. It offers read-only name and path
 * strings, parameterless document actions, its windows and images collections, and a save-as call.
 * Calls go through vtable slots that follow the declaration order after the inherited
 * IModelDocument members, and through DispIds for late binding. Reordering or inserting members,
 * or changing a DispId, breaks calls into the server.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace TCSLIB
{
	// TCSLIB.Experiment
	[Guid("77C58A41-E778-11D2-97EF-006008716C0B")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface Experiment : IModelDocument
	{
		/// <summary>
		/// All three strings are get-only and come back as BSTRs, which the marshaler turns into
		/// .NET strings.
		/// </summary>
		[DispId(700)]
		string FullName
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(700)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(701)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(701)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(702)]
		string Path
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(702)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(703)]
		void Close();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(704)]
		void Save();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(706)]
		void Activate();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(707)]
		void Print();

		[DispId(800)]
		LCSWindows Windows
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(800)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(801)]
		Images Images
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(801)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Omitted arguments become "PC-TIFF" and true at each call site, compiled into the caller.
		/// Changing a default here reaches callers only once they are rebuilt.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(802)]
		void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.BStr)] string SingleImageFileFormat = "PC-TIFF", [In] bool CreateSubDir = true);
	}
}
