/*
 * Drives the in-series pause and wait dialogs of the scan button from the server's acquisition
 * state. The constructor wires the node's toggle and undo callbacks, registers four server entries
 * with a validator and prepares a 250 ms timer. ValidatorUpdateEvent reacts to server changes by
 * opening or closing the pause dialog and by starting the auto-resume wait text. OnToggelPause
 * posts the toggle command and starts the timer when a pause is requested. TimerTick then
 * refreshes the wait text, the remaining time and dialog visibility until both dialogs are closed.
 * node.PauseStartTimeRW doubles as shared state: DateTime.MinValue marks a pause that was
 * requested but not yet reported active.
 */
using System;
using System.Windows.Forms;
using SoftwarePatterns;
using GUISubject.SubjectNodes;
using HWServerConnection;
using TCSLIB;

namespace GUILogic.ScanButton
{
	public class ScanPauseLogic : IDisposable
	{
		#region member
		private readonly ScanPauseNode node;
		/// <summary>
		/// Not readonly because Dispose sets it to null, which also makes a second Dispose call do
		/// nothing.
		/// </summary>
		private IValidator validator;

		/// <summary>
		/// A Windows Forms timer, so Tick runs on the UI thread. Only OnToggelPause starts it; the
		/// tick, the toggle or an idle scan state stop it.
		/// </summary>
		private readonly Timer timer = new Timer();
		/// <summary>
		/// Moment of the last pause request; TimerTick measures the wait for server confirmation
		/// from it.
		/// </summary>
		private DateTime pauseRequestTime = DateTime.MinValue;
		/// <summary>
		/// True while the auto-resume wait text is shown; TimerTick keeps refreshing the countdown
		/// until the next point of time has passed.
		/// </summary>
		private bool resumeSeriesWaitFormVisible;
		#endregion member

		public ScanPauseLogic(ScanPauseNode nodeVal)
		{
			node = nodeVal;
			node.OnToggelPauseHandler = OnToggelPause;
			node.OnUndoHandler = OnUndo;

			validator = SubjectManager.CreateValidator( "ScanButtonLogic" );
			validator.UpdateEvent += new ObserverUpdateHandler( ValidatorUpdateEvent );
			Register();

			timer.Interval = 250;
			timer.Tick += new EventHandler(TimerTick);
		}

		private void Register()
		{
			validator.Register(ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseActive);
			validator.Register(ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseLiveIsRunning);
			validator.Register(ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseAutoResumeRunning);
			validator.Register(ServerStateNode_Root.Instance.Acquire.ScanState);
		}

		/// <summary>
		/// The two pause flags are acted on only when they themselves change. The idle check runs
		/// on every update, so reaching idle stops the timer and hides the wait dialog.
		/// </summary>
		private void ValidatorUpdateEvent( object source, EventArgs e )
		{
			if (validator.HasEntryChanged(ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseActive))
			{
				if (ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseActive.Value)
				{
					node.ShowPauseDialogRW.Value = true;
					node.ShowWaitDialogRW.Value = false;
					node.PauseStartTimeRW.Value = DateTime.Now;
					node.PauseEnabledRW.Value = true;
				}
				else
				{
					// When the pause ends without a resume mode, the dialog closes at once.
					// Otherwise pause is only disabled, and TimerTick closes the dialog later once
					// its elapsed-time check passes.
					if (ServerStateNode_Root.Instance.Acquire.InScanPauseResumeMode.Value ==
						(uint)EInScanPauseResumeMode.ERUNMODE_UNDEFINED)
					{
						node.ShowPauseDialogRW.Value = false;
					}
					else
					{
						node.PauseEnabledRW.Value = false;
					}
				}
			}

			if (validator.HasEntryChanged(ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseAutoResumeRunning))
			{
				if (ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseAutoResumeRunning.Value)
				{
					SetResumeSeriesWaitText();
					node.ShowWaitDialogRW.Value = true;
					resumeSeriesWaitFormVisible = true;
				}
			}

			if (ServerStateNode_Root.Instance.Acquire.ScanState.Value == (uint)EScanState.EScanState_ScanIdle)
			{
				timer.Stop();
				node.ShowWaitDialogRW.Value = false;
			}
		}
		
		/// <summary>
		/// NextPointOfTime is read as a Windows file time and converted to local time; the result
		/// turns negative once that moment has passed.
		/// </summary>
		private static TimeSpan RemainingTime()
		{
			return DateTime.FromFileTime((long)ServerStateNode_Root.Instance.Acquire.NextPointOfTime.Value).Subtract(DateTime.Now);
		}

		private static string RemainingTimeLabel()
		{
			TimeSpan ts = RemainingTime();
			// For spans under a day this cuts TimeSpan text to whole seconds: 00:01:23.4567890
			// becomes 00:01:23. A negative span needs nine characters to keep its sign, as in
			// -00:00:05.
			return "Remaining Time: " + ts.ToString().Substring(0,(ts.Ticks < 0 ? 9 : 8));
		}

		/// <summary>
		/// If the server does not report the pause active, a pause is being requested. The start
		/// time is reset to the MinValue marker and the timer starts. Otherwise the timer stops
		/// only if the pause was never confirmed, and the wait dialog closes.
		/// </summary>
		private void OnToggelPause()
		{
			Command_ToggleInSeriesPause command = new Command_ToggleInSeriesPause();
			command.PostDo();
			if (!ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseActive.Value)
			{
				node.PauseStartTimeRW.Value = DateTime.MinValue;
				pauseRequestTime =  DateTime.Now;
				timer.Start();
			}
			else
			{
				if (node.PauseStartTimeRW.Value == DateTime.MinValue)
					timer.Stop();
				node.ShowWaitDialogRW.Value = false;
			}
			SubjectManager.Update();
		}

		static private void OnUndo()
		{
			new Command_UndoInSeriesPauseChanges().Do();
		}

		/// <summary>
		/// While a requested pause is unconfirmed, the tick may show the completing-acquisition
		/// text. While the pause dialog is open, it refreshes the remaining time unless the dialog
		/// was just closed. It also runs the auto-resume countdown until that expires.
		/// </summary>
		private void TimerTick(object sender, EventArgs e)
		{
			if (!ServerStateNode_Root.Instance.Acquire.IsInSeriesPauseActive.Value &&
				(node.PauseStartTimeRW.Value == DateTime.MinValue) )
			{
				DateTime now = DateTime.Now;
				TimeSpan span = now.Subtract(pauseRequestTime);
				if (span.Milliseconds > 500) //resp.zeit in der ein Pause verarbeitet wird
				{
					node.WaitTextRW.Value = "Completing acquisition of current image...";
					node.ShowWaitDialogRW.Value = true;
				}
			}

			if (node.ShowPauseDialogRW.Value)
			{
				bool pauseDialogClosed = false;
				if (!node.PauseEnabledRW.Value)
				{
					DateTime now = DateTime.Now;
					TimeSpan span = now.Subtract(node.PauseStartTimeRW.Value);
					if (span.Seconds > 3)
					{
						node.ShowPauseDialogRW.Value = false;
						pauseDialogClosed = true;
					}
				}
				if (!pauseDialogClosed)
					node.RemainingTimeRW.Value = RemainingTime();
			}

			if (resumeSeriesWaitFormVisible)
			{
				SetResumeSeriesWaitText();
				if (RemainingTime().Ticks < 0)
				{
					node.ShowWaitDialogRW.Value = false;
					resumeSeriesWaitFormVisible = false;
				}
			}

			// Stops only once both dialogs are hidden and a pause start time exists, so the timer
			// keeps running while a pause request awaits confirmation.
			if (!node.ShowPauseDialogRW.Value && !node.ShowWaitDialogRW.Value && node.PauseStartTimeRW.Value > DateTime.MinValue)
				timer.Stop();
			SubjectManager.Update();
		}

		private void SetResumeSeriesWaitText()
		{
			node.WaitTextRW.Value = "Preparing continuation of series scan...\r\n" + RemainingTimeLabel();
		}

		/// <summary>
		/// Removing a new delegate works because delegates to the same method on the same instance
		/// compare equal.
		/// </summary>
		public void Dispose()
		{
			if (validator == null) return;
			validator.UpdateEvent -= new ObserverUpdateHandler( ValidatorUpdateEvent );
			validator.Dispose();
			validator = null;
		}
	}
}
