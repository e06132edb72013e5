using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace TaldeVel
{
	unsafe public partial class MemoryAccess : IDisposable
	{
		private CPPDCMemoryAccessRef m_pMemoryAccessRef;
		private bool m_bDisposed;

		public MemoryAccess(CPPDCMemoryAccessRef pMemoryAccessRef)
		{
			m_pMemoryAccessRef = pMemoryAccessRef;
			m_bDisposed = false;
		}

		/// <summary>
		/// A DMException thrown by Clean is swallowed here, so Dispose() never raises it.
		/// </summary>
		private void DisposeMCMethods()
		{
			// do the real dispose work here.
			try
			{
				this.Clean();

				// tell .Net that the destructor does not need to be called,
				// because we have already cleaned us up
				GC.SuppressFinalize(this);
			}
			catch (DMException)
			{
				// ignored
			}
		}

		private void FinalizeMCImplementation()
		{
			// members are cleaned up here

			this.Clean();
		}

		/// <summary>
		/// True comes from Dispose(). False is the finalizer path, where Clean runs without
		/// catching DMException.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			if (disposing == true)
			{
				DisposeMCMethods();
			}
			else  // not disposing - finalizing
			{
				FinalizeMCImplementation();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
