/*
 * Delivers IPostMessage objects later, on the thread that owns a hidden control, to handlers
 * registered per message type. Fire or PostMessage adds a message to MessageDecoupler's queue.
 * Only the first message of a batch schedules a callback, through BeginInvoke on the hidden
 * control. ProcessMsg then takes the whole queue and fires each message's PostMessageEvent, and
 * SendMessage fires one at once on the caller's thread. A 1000 ms timer re-drains a batch that
 * stays pending for two ticks, and a 200 ms timer drains batches held back while its own ticks
 * were late.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace SoftwarePatterns
{
    #region MessageDecouplerWnd
    /// <summary>
    /// A hidden control that gives the decoupler a window handle owned by one thread, so
    /// BeginInvoke runs callbacks on that thread.
    /// </summary>
    internal sealed class MessageDecouplerWnd : Control
    {
        [DllImport("kernel32", EntryPoint="GetLastError")] 
        public static extern int GetLastError(); 

		#region WM_MyPostMessage
		private const int WM_MyPostMessage = 1025;
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        public static extern bool PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);
		#endregion

		#region MessageDecouplerWnd
		public delegate void PostMessageCallback(IntPtr wParam, IntPtr lParam);
        public MessageDecouplerWnd(PostMessageCallback Callback)
		{
			m_PostMessageCallback = Callback;
          
            // CreateControl and the Handle read force the native handle to exist now, on the
            // constructing thread. BeginInvoke needs a handle and runs its delegate on the thread
            // that owns the handle.
            CreateControl();
            m_DummyHandle = Handle;
            Visible = false;
            Hide();
		}
        #endregion
		private delegate bool PostMessageInvokeCallback(IntPtr hWnd, int msg, int wParam, int lParam);

		/// <summary>
		/// Queues the callback asynchronously and returns at once, and it reports true on every
		/// call.
		/// </summary>
		public bool PostMessage(int wParam, int lParam)
		{
            BeginInvoke(m_PostMessageCallback, (IntPtr)wParam, (IntPtr)lParam);
            return true;
		}

		protected override void WndProc(ref System.Windows.Forms.Message msg)
		{
			switch(msg.Msg)
			{
				// A native message with this id is also passed to the callback, with its WParam
				// and LParam.
				case WM_MyPostMessage:
                    if (m_PostMessageCallback != null)
    				    m_PostMessageCallback(msg.WParam, msg.LParam);
					break;
			}
			// Every message, handled or not, still reaches the base window procedure.
			base.WndProc (ref msg);
		}

		#region private members
		private PostMessageCallback m_PostMessageCallback;
		private IntPtr m_DummyHandle;

		#endregion
    }
    #endregion

	#region TPostMessage<Type>
	/// <summary>
	/// Handlers are keyed by typeof(Type), but dispatch looks up the fired object's runtime type.
	/// Subscribers therefore receive a message only when the fired instance's type is Type itself,
	/// as in a class declared X : TPostMessage&lt;X&gt;.
	/// </summary>
	public class TPostMessage<Type>: IPostMessage where Type:IPostMessage
	{
		public static PostMessageEvent GetHandler()
		{
			return MessageDecoupler.GetHandler(typeof (Type));
		}
		
		public void Fire()
		{
			MessageDecoupler.PostMessage (this);
		}
	}
	#endregion

    #region PostMessageArgs
    public class PostMessageArgs : EventArgs
    {
        public IPostMessage Information;

        public PostMessageArgs(IPostMessage TheInformation)
        {
            Information = TheInformation;
        }
    }
    #endregion


    #region PostMessageEvent
    /// <summary>
    /// There is one instance per message type, shared through MessageDecoupler's table, so every
    /// subscriber of a type hears each message of that type.
    /// </summary>
    public class PostMessageEvent
    {
        public event PostMessageChangeHandler Event;

        public void Fire(MessageDecoupler MD, PostMessageArgs Args)
        {
            // Firing with no subscribers does nothing. The decoupler is passed as the sender.
            if (Event != null)
            {
                Event(MD, Args);
            }
        }

        public bool HasEventSubscribers()
        {
            return Event != null;
        }
    }
    #endregion

    #region MessageDecoupler
    public sealed class MessageDecoupler
    {
        #region WM_MyPostMessage
        private const int WM_MyPostMessage = 1025;
        #endregion

        #region SimpleDelegate
        public delegate void SimpleDelegate();
        /// <summary>
        /// Returns at once. The delegate runs later on the window's thread.
        /// </summary>
        public void InvokeSimpleDelegate(SimpleDelegate sd)
        {
            m_MessageDecouplerWnd.BeginInvoke(sd, new Object[0]);
        }

        /// <summary>
        /// Invoke blocks the caller until the delegate has finished on the window's thread. On that
        /// thread itself the delegate is simply called.
        /// </summary>
        public void DoDelegateInMainThread(SimpleDelegate sd)
        {
            if (m_MessageDecouplerWnd.InvokeRequired)
                m_MessageDecouplerWnd.Invoke(sd, new Object[0]);
            else
                sd();
        }

        public void UpdateSubjectManager()
        {
            EventHandler Delegate = new EventHandler(SubjectManagerUpdate);
            m_MessageDecouplerWnd.BeginInvoke(Delegate);
        }
        
        private void SubjectManagerUpdate(object sender, System.EventArgs e)
        {
            SubjectManager.Update();
        }

        /// <summary>
        /// The entry and the value travel in the argument array. The Set and the following
        /// SubjectManager.Update both run later on the window's thread.
        /// </summary>
        public void UpdateSubjectManagerDecoupled<T>(ISubjectEntry se, T value)
        {
            SubjectUpdateDelegate<T> Delegate = new SubjectUpdateDelegate<T>(this.DecoupledSubjectManagerUpdate<T>);
            m_MessageDecouplerWnd.BeginInvoke(Delegate, new Object[] {se, value});
        }

        private delegate void SubjectUpdateDelegate<T>(ISubjectEntry se, T value);
        private void DecoupledSubjectManagerUpdate<T>(ISubjectEntry se, T value)
        {
            se.Set(value);
            SubjectManager.Update();
        }
        #endregion

        #region MessageDecoupler
        /// <summary>
        /// Messages waiting for delivery. ProcessMsg swaps in a new list rather than clearing this
        /// one.
        /// </summary>
        ArrayList m_MessageTable										= new ArrayList();
        Hashtable m_EventTypeTable										= new Hashtable();
        static MessageDecoupler s_Instance;
        System.Windows.Forms.Timer m_Timer								= new System.Windows.Forms.Timer();
        int m_MessageCount												= 0;
        /// <summary>
        /// True from the first post of a batch until ProcessMsg takes the queue, so a batch
        /// schedules only one callback.
        /// </summary>
        bool m_bMessagePosted;
        /// <summary>
        /// True while ProcessMsg runs. A callback that arrives meanwhile is only logged, and the
        /// watchdog timer waits.
        /// </summary>
        bool m_bCallTest;
        int m_nTimerCounter												= 0;
        /// <summary>
        /// Restarted on each 200 ms tick. PrivatePostMessage reads it to tell whether those ticks
        /// have been arriving on time.
        /// </summary>
        HiResTimer m_DoEventsElapsedTime								= new HiResTimer();
        System.Windows.Forms.Timer m_DoEventsTimer						= new System.Windows.Forms.Timer();
        /// <summary>
        /// Set when a batch was held back instead of scheduled. The next 200 ms tick drains it.
        /// </summary>
        bool m_bDoEvents;
        MessageDecouplerWnd m_MessageDecouplerWnd						= null;

        private MessageDecoupler()
	    {
			RenewMessageDecoupler();
	    }

        /// <summary>
        /// Reports true when no window exists yet or when the caller already owns the window's
        /// thread.
        /// </summary>
        public bool IsInMainThread()
        {
            lock(this)
            {
                if(m_MessageDecouplerWnd != null && m_MessageDecouplerWnd.InvokeRequired)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Builds the window on the calling thread, which becomes the delivery thread. The old
        /// window is disposed only when the caller owns it.
        /// </summary>
        public void RenewMessageDecoupler()
        {
            lock(this)
            {
                if (m_Timer != null)
                    m_Timer.Dispose();
                m_Timer = new Timer();
                if (m_DoEventsTimer != null)
                    m_DoEventsTimer.Dispose();
                m_DoEventsTimer = new System.Windows.Forms.Timer();
                if(m_MessageDecouplerWnd != null && !m_MessageDecouplerWnd.InvokeRequired)
                    m_MessageDecouplerWnd.Dispose();
			    m_MessageDecouplerWnd = new MessageDecouplerWnd(new MessageDecouplerWnd.PostMessageCallback(this.WndProc));
                m_Timer.Tick += new EventHandler(m_Timer_Tick);
                m_Timer.Interval = 1000;
                m_Timer.Start();

                m_DoEventsTimer.Tick += new EventHandler(m_DoEventsTimer_Tick);
                m_DoEventsTimer.Interval = 200;
                m_DoEventsTimer.Start();
                m_DoEventsElapsedTime.Start();

                DebugTracer Trace = new DebugTracer();
                Trace.Write("MessageDecoupler created");
                Trace.Trace();
            }
        }

        /// <summary>
        /// A safety net for lost callbacks. The first tick that finds a batch still pending,
        /// outside ProcessMsg, sets the counter to 1, and the second drains it, so a stuck batch
        /// waits one to two seconds. Any tick with nothing pending resets the count.
        /// </summary>
        private void m_Timer_Tick(object sender, System.EventArgs e)
        {
            if(m_bMessagePosted && !m_bCallTest)
            { 
                if(m_nTimerCounter > 0)
                {
                    m_Timer.Stop();
                    System.Diagnostics.Trace.WriteLine("Repaired Messaging!");
                    ProcessMsg(0);
                    m_Timer.Start();
                    m_nTimerCounter = 0;
                }
                else
                {
                    m_nTimerCounter++;
                }
            }
            else
            {
                m_nTimerCounter = 0;
            }
        }

		/// <summary>Gibt den jeweiligen Handler für den PostMessage-Typ</summary>
		public static PostMessageEvent GetHandler(Type MessageType)
		{
			// The first caller of Instance creates the singleton and its window on its own thread.
			return Instance.PrivateGetHandler(MessageType);
		}

        public static void PostMessage(IPostMessage Info)
        {
            Instance.PrivatePostMessage(Info);
        }

        public static void SendMessage(IPostMessage Info)
        {
            Instance.PrivateSendMessage(Info);
        }

		/// <summary>
		/// Creates a PostMessageEvent the first time a type is asked for and returns that same
		/// object afterwards, so subscriptions made before any message is posted are kept.
		/// </summary>
		private PostMessageEvent PrivateGetHandler(Type MessageType)
		{
			PostMessageEvent Event = null;
			lock(this)
			{
				if(m_EventTypeTable.Contains(MessageType))
				{
					Event = (PostMessageEvent)m_EventTypeTable[MessageType];
				}
				else
				{
					Event = new PostMessageEvent();
					m_EventTypeTable.Add(MessageType, Event);
				}
			}
			return Event;
		}

        private void PrivatePostMessage(IPostMessage Info)
        {
            lock (this)
            {
                bool bHandleValid = false;
                // When the window is disposed or lost its handle, a new one is built on this
                // thread. m_bMessagePosted is reset because a callback pending on the old window
                // can no longer be relied on.
                if (!m_MessageDecouplerWnd.IsDisposed)
                    bHandleValid = m_MessageDecouplerWnd.IsHandleCreated;
                if (!bHandleValid)
                {
                    m_bMessagePosted = false;
                    m_MessageDecouplerWnd = new MessageDecouplerWnd(new MessageDecouplerWnd.PostMessageCallback(this.WndProc));
                    DebugTracer Tracer = new DebugTracer();
                    Tracer.Write("Recreate Message Decoupler Window");
                    Tracer.Trace();
                }

                m_MessageTable.Add(Info);
                // Three posts before the callback runs lead to one ProcessMsg, which delivers all
                // three in the order they were posted.
                if (!m_bMessagePosted)
                {
                    m_bMessagePosted = true;
                    int MessageCount = m_MessageCount++;
                    // When the last 200 ms tick restarted the elapsed timer less than 0.4 ago, a
                    // callback is scheduled. Otherwise m_bDoEvents leaves the batch to the next
                    // tick.
                    if (m_DoEventsElapsedTime.CurrentTime() < 0.4)
                    {
                        if (!m_MessageDecouplerWnd.PostMessage(0, MessageCount))
                        {
                            DebugTracer Trace = new DebugTracer();
                            int LastError = MessageDecouplerWnd.GetLastError();
                            Trace.Write("Post Message dos not work!!!! Last Error: {0}", LastError);
                            Trace.Trace();
                        }
                    }
                    else
                        m_bDoEvents = true;
                }
            }
        }
		/// <summary>
		/// Fires at once, on the caller's thread, without queueing. Handler exceptions are not
		/// caught here.
		/// </summary>
		private void PrivateSendMessage(IPostMessage Info)
		{
			PostMessageArgs Args = new PostMessageArgs(Info);
			PostMessageEvent my_Event = GetHandler(Info.GetType());
			my_Event.Fire(this, Args);
            if (Info is IPostMessageFireControl)
                ((IPostMessageFireControl)Info).OnEventFired();
		}

		/// <summary>
		/// The callback that BeginInvoke runs on the window's thread.
		/// </summary>
		private void WndProc(IntPtr wParam, IntPtr lParam)
		{
            if (m_bCallTest)
            {
                DebugTracer Tracer = new DebugTracer();
                Tracer.Write("Call Test (WP)!");
                Tracer.Trace();
            }
            else
                ProcessMsg((int)lParam);
		}			

        private void ProcessMsg(int ID)
        {
            try
            {
                // The flag is set before the queue is taken, so the watchdog and re-entrant
                // callbacks stay out while handlers run.
                m_bCallTest = true;
                ArrayList pending_messages = null;
                lock (this)
                {
                    // The list is swapped under the lock, so handlers that post new messages add
                    // to a fresh list rather than the one being enumerated. Clearing
                    // m_bMessagePosted lets those posts schedule their own callback.
                    pending_messages = m_MessageTable;
                    m_MessageTable = new ArrayList();
                    m_bMessagePosted = false;
                }
                foreach (IPostMessage Info in pending_messages)
                {
                    PostMessageArgs Args = new PostMessageArgs(Info);
                    PostMessageEvent my_Event = GetHandler(Info.GetType());
                    // Each handler's exception is logged and the loop goes on, so one failing
                    // subscriber does not block the rest of the batch.
                    try
                    {
                        my_Event.Fire(this, Args);
                    }
                    catch (Exception E)
                    {
                        DebugTracer Trace = new DebugTracer();
                        Trace.Write(E);
                        Trace.Trace();
                    }
                    if (Info is IPostMessageFireControl)
                    {
                        try
                        {
                            ((IPostMessageFireControl)Info).OnEventFired();
                        }
                        catch (Exception E)
                        {
                            DebugTracer Trace = new DebugTracer();
                            Trace.Write(E);
                            Trace.Trace();
                        }
                    }
                }

                // Cleared on both paths, so delivery is not stuck after an error.
                m_bCallTest = false;
            }
            catch (Exception E)
            {
                m_bCallTest = false;
                DebugTracer Trace = new DebugTracer();
                Trace.Write(E);
                Trace.Trace();
            }		
        }

        private void m_DoEventsTimer_Tick(object sender, System.EventArgs e)
        {
            // Restarting on every tick keeps the elapsed time small while ticks arrive on
            // schedule.
            m_DoEventsElapsedTime.Start();
            if (m_bDoEvents)
            {
                m_bDoEvents = false;
                ProcessMsg(0);
            }

        }

		#region public static members
		public static MessageDecoupler Instance
		{
			get
			{
				if(s_Instance == null)
					s_Instance	= new MessageDecoupler();
				return s_Instance;
			}
		}
		#endregion
        #endregion
	}
	#endregion
}
