using System;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// One STA thread with a message loop, as the program's UI thread: the message decoupler and
	/// the subject manager bind to the thread that touches them first.
	/// </summary>
	public static class UiThread
	{
		private static Control s_Control;

		static UiThread()
		{
			// The control is handed over through a local: the new thread may not touch this
			// class's statics while its static constructor still runs.
			ManualResetEvent ready = new ManualResetEvent(false);
			Control control = null;
			Exception error = null;
			Thread thread = new Thread(() =>
			{
				// Under Mono the X display seldom fails to open; the tests then fail instead of
				// waiting for a thread that has ended.
				try
				{
					control = new Control();
					IntPtr handle = control.Handle;
				}
				catch (Exception e)
				{
					error = e;
				}
				ready.Set();
				if (error == null)
					Application.Run();
			});
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			ready.WaitOne();
			if (error != null)
				throw new Exception("no UI thread", error);
			s_Control = control;
		}

		public static void Run(Action action)
		{
			Exception error = null;
			s_Control.Invoke((MethodInvoker)delegate
			{
				try { action(); }
				catch (Exception e) { error = e; }
			});
			if (error != null)
				throw new Exception("on the UI thread", error);
		}
	}
}
