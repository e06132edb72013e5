/*
 * Keeps a null-terminated UTF-16 copy of a managed string in unmanaged HGlobal memory and exposes
 * it as a raw char pointer, which Set replaces and Dispose frees.
 */
using System;
using System.Runtime.InteropServices;

namespace TaldeVel
{
	public class DCStringConv : IDisposable
	{
		private unsafe char* m_pChars;

		public DCStringConv(string ManagedString)
		{
			IntPtr pPtr = Marshal.StringToHGlobalUni(ManagedString);
			unsafe
			{
				m_pChars = (char*)pPtr.ToPointer();
			}
		}

		private void DisposeMCMethods()
		{
			// do the real dispose work here.

			this.DeleteChars();
		}

		
		private void DeleteChars()
		{
			unsafe		
			{
				Marshal.FreeHGlobal((IntPtr)m_pChars);
				// Clearing the field keeps a later Get from returning the freed address.
				m_pChars = null;
			}
		}

		/// <summary>
		/// Frees the buffer held before, so any pointer earlier returned by Get or Set must no
		/// longer be used.
		/// </summary>
		unsafe public char* Set(string ManagedString)
		{
			Marshal.FreeHGlobal((IntPtr)m_pChars);

			void* pVoid;
			IntPtr pPtr = Marshal.StringToHGlobalUni(ManagedString);
			pVoid = pPtr.ToPointer();

			m_pChars = (char*)pVoid;

			return (char*)pVoid;
		}

		unsafe public char* Get()
		{
			return m_pChars;
		}


		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			if (disposing == true)
			{
				DisposeMCMethods();
			}
			else  // not disposing - finalizing
			{
				this.DeleteChars();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
