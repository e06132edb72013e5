/*
 * Declares a COM dual interface for gamma correction. It has a source-image string, a global gamma
 * value, per-channel gamma set by channel number, and the parameterless ResetChannels and Do. Its
 * work runs in the COM server, so the effect of each call depends on that server.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace TCSLIB
{
	// TCSLIB.GammaCorrection
	[Guid("33D24021-0C5A-11D4-91E7-00104B5785F5")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface GammaCorrection
	{
		[DispId(300)]
		string Source_Image
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(300)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(300)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(301)]
		double Gamma
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(301)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(301)]
			[param: In]
			set;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(302)]
		void ResetChannels();
		/// <summary>
		/// The Gamma argument here is given per call and is separate from the Gamma property at
		/// DispId 301.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(303)]
		void SetChannel([In] int ChannelNumber, [In] double Gamma);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(400)]
		void Do();
	}
}
