/*
 * Runs a command, or just waits, until an observed state entry reports a change and, if a wanted
 * value is given, holds that value, or until a millisecond timeout runs out. TimeOut measures
 * elapsed time from Environment.TickCount. LMSCommand registers a temporary observer whose event
 * sets a static flag, then issues the command through the Do setter. While waiting it pumps the
 * Windows message loop and shows a wait cursor.
 */
#region Usings

using System;
using CommonDataStructures;

using SoftwarePatterns;

using HWServerConnection;
using System.Windows.Forms;
using TCSLIB;

#endregion

namespace MacroInterface
{
	/// <summary>
	/// TimeOut handling
	/// </summary>

	public class TimeOut
	{
		#region members

		private int m_nTimeOutValue;
		private int m_nStartTime; 

		#endregion

		#region constructor
		/// <summary>
		/// Constructor for setting TimeOut value
		/// </summary>
		/// <param name="nTime">Specifies TimeOut in ms</param>

		public TimeOut(int nTime)
		{
			m_nTimeOutValue = nTime;
			m_nStartTime = Environment.TickCount;
		}
		#endregion

		#region methods

		/// <summary>
		/// Started timout is reaching(=true) or not(=false)
		/// </summary>
		
		public bool IsTimedOut()
		{
			// The int subtraction stays correct when TickCount wraps, as long as the real interval
			// fits in an int. The comparison is strict, so with a 30000 ms timeout started at tick
			// 1000 it first reports true at tick 31001.
			return (Environment.TickCount - m_nStartTime > m_nTimeOutValue);
		}
		#endregion
	}

    public class LMSCommand
    {
        #region Members

        /// <summary>
        /// Shared by every DoSync call. It is reset at the start of each wait and set only by
        /// Observer_UpdateEvent.
        /// </summary>
        private static bool EntryUpdated;

        #endregion Members

        #region Methods

        public static bool DoSync(SoftwarePatterns.Command cmd, ISubjectEntryReadOnly entry, int TimeOut)
        {
            return DoSync(cmd, entry, null, TimeOut);
        }

        /// <summary>
        /// The overloads without a TimeOut argument wait 30000 ms.
        /// </summary>
        public static bool DoSync(SoftwarePatterns.Command cmd, ISubjectEntryReadOnly entry)
        {
            return DoSync(cmd, entry, null, 30000);
        }

        public static bool DoSync(SoftwarePatterns.Command cmd, ISubjectEntryReadOnly entry, object Wanted)
        {
            return DoSync(cmd, entry, Wanted, 30000);
        }

        public static bool WaitForEntryChanged(ISubjectEntryReadOnly entry, int TimeOut)
        {
            // A null command means nothing is issued, so the call only waits for the entry's next
            // update.
            return DoSync(null, entry, null, TimeOut);
        }
        /// <summary>
        /// Command is confirmed, otherwise timeoutexception 
        /// </summary>
        /// <param name="cmd">Specified command</param>
        /// <param name="entry">Observed subject entry</param>
        /// <param name="Wanted">If != null wait until entry changed and = wanted</param>
        /// <param name="TimeOut">Timeout in Milliseconds after an TimeOutException is thrown</param>
        /// <returns>true if succeeded</returns>

        public static bool DoSync(SoftwarePatterns.Command cmd, ISubjectEntryReadOnly entry, object Wanted, int TimeOut)
        {
           IObserver Observer;

			try
			{
				// Entry is already set to desired value
				if (Wanted != null && Equals(entry.Get(), Wanted)) return (true);

				SetCursor(true);

				HiResTimer IPCTimer = new HiResTimer();

				// The flag is cleared before the observer registers, so an update left over from
				// an earlier wait cannot end this one.
				EntryUpdated = false;

				Observer = SubjectManager.CreateObserver("YouWontNameYourObserverLikeThis");

                Observer.Register(entry);

                Observer.UpdateEvent += new ObserverUpdateHandler(Observer_UpdateEvent);

				TimeOut to = new TimeOut(TimeOut);

				// The command is issued only after the observer is registered and hooked up, so an
				// update it triggers at once is still caught.
				if (cmd != null)
				{
					Do = cmd;
				}
				// The loop ends once the entry has updated and either no value is wanted or the
				// entry equals it, or once time runs out. Application.DoEvents lets the update
				// event and the UI run on this thread while it waits.
				while ((EntryUpdated == false || (Wanted != null && !Equals(entry.Get(), Wanted))) && to.IsTimedOut() == false)
				{
					Application.DoEvents();
				}

                Observer.UnRegister(entry);

				Observer.Dispose();

				// Throwing here lands in the catch below, which restores the cursor and returns
				// false. If the entry updated but never reached Wanted before the timeout, nothing
				// is thrown, and the Equals check below returns false instead.
				if (EntryUpdated == false) throw new TimeoutException("Synchronized Command Timeout.");

				SetCursor(false);

				if (Wanted != null) return Equals(entry.Get(), Wanted);

				return (true);
			}

			catch (Exception e)
			{
				DebugTracer tracer = new DebugTracer();
                tracer.Write(e);
                tracer.Trace();

				SetCursor(false);

				return (false);
			}
        }

        /// <summary>
        /// Does nothing when MacroServer.Main is null.
        /// </summary>
        private static void SetCursor(bool Wait)
        {
            if (MacroServer.Main != null)
            {
                MacroServer.Main.Cursor = (Wait) ? Cursors.WaitCursor : Cursors.Default;
            }
        }

        #endregion Methods

        #region EventHandlers

        private static void Observer_UpdateEvent(object source, EventArgs e)
        {
            EntryUpdated = true;
        }

        #endregion EventHandlers

        #region Properties

        public static SoftwarePatterns.Command Do
        {
            set
            {
                // Unlike MacroOperations.Execute, this also requires MacroServer.Instance to exist
                // before choosing DoInMainThread. Otherwise the command runs on the calling
                // thread.
                if (MacroServer.Instance != null && MacroServer.InvokeRequired())
                {
                    value.DoInMainThread();
                }
                else
                {
                    value.Do();
                }
            }
        }
        #endregion Properties
    }
}
