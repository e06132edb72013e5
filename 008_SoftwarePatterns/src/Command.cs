/*
 * Command is a base for operations whose work lives in DoCommand. Do wraps that work: it numbers
 * each call with a counter shared by all commands, traces the start, the result and the elapsed
 * time, and returns what DoCommand returned. CommandSequence runs its children in order, skips any
 * whose IsCommandNeeded is false, and stops at the first failure. PostDo defers a command:
 * CommandHandler wraps it in a PostMessage_CommandDecouple and MessageDecoupler queues it, and the
 * handler later runs Do on the decoupler window's thread. DoInMainThread runs Do synchronously on
 * that thread and passes the result back through a field.
 */
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Runtime.CompilerServices;

namespace SoftwarePatterns
{
	public class Command
	{
        /// <summary>
        /// Static, so numbering is global across every Command; the same number marks the start
        /// line and the end line of one Do call.
        /// </summary>
        static int m_DoCounter;
        bool m_bLastDoRetrurnValue;

		public Command()
		{
		}

        #region public member functions
		
        public bool Do()
		{
            // Pre-increment, so the first Do call in the process is numbered 1.
            int Number = ++m_DoCounter;
            DebugTracer Tracer = new DebugTracer();
            Tracer.Write(Number.ToString() + ". Do Command:");
            Tracer.Write(GetLogFileTraceInfo());
            Tracer.Trace();
            HiResTimer PerfTimer = new HiResTimer();
			bool bRetVal = DoCommand();
            // The timer reading is multiplied by 1000 because it is printed with a "ms" suffix.
            double Seconds = PerfTimer.CurrentTime() * 1000;
            Tracer.Write(Number.ToString() + ". Do Command - ");
            if (bRetVal)
                Tracer.Write("ok");
            else
                Tracer.Write("faild");

            Tracer.Write(" {0} ms", Seconds.ToString("0.000"));
            Tracer.Trace();
            return bRetVal;
		}
		
        public void PostDo()
		{
            DebugTracer Tracer = new DebugTracer();
            Tracer.Write("Process Post Command...");
            Tracer.Trace();

			CommandHandler.FirePostCommand(this);
		}
		
        private void CalledFromMainThread()
        {
            // The delegate type returns void, so Do's result is stored here for DoInMainThread to
            // read once the delegate has run.
            m_bLastDoRetrurnValue = Do();
        }

        public bool DoInMainThread()
        {
            DebugTracer Tracer = new DebugTracer();
            Tracer.Write("Process Command in Main Thread...");
            Tracer.Trace();

            MessageDecoupler.SimpleDelegate sd = new MessageDecoupler.SimpleDelegate(CalledFromMainThread);
            MessageDecoupler.Instance.DoDelegateInMainThread(sd);
            // DoDelegateInMainThread either blocks until the delegate has run or calls it
            // directly, so the field already holds this call's result.
            return m_bLastDoRetrurnValue;
        }

        #endregion


        #region virtual member functions
		
        // returns true if the command succeeded
        protected virtual bool DoCommand()
		{
			// The base implementation reports failure, so a Command that does not override
			// DoCommand always fails.
			return false;
		}

        public virtual bool IsCommandNeeded()
        {
            return true;
        }

        protected virtual string GetLogFileTraceInfo()
        {
            // The default trace label is the runtime type's full name.
            return this.GetType().ToString();
        }
        #endregion

	}

	public class CommandSequence : Command
	{
		private ArrayList m_Sequence = new ArrayList();
		public CommandSequence()
		{
		}

		public void AddCommand(Command Com)
		{
			m_Sequence.Add(Com);
		}

		/// <summary>
		/// An empty sequence succeeds. A failing child ends the loop, so the children after it
		/// never run.
		/// </summary>
		protected override bool DoCommand()
		{
			foreach(Command Com in m_Sequence)
			{
                if (Com.IsCommandNeeded())
                {
                    if (!Com.Do())
                        return false;
                }
			}
			return true;
		}

        /// <summary>
        /// A sequence is needed when at least one child is needed, so an empty sequence reports
        /// false and a parent sequence skips it.
        /// </summary>
        public override bool IsCommandNeeded()
        {
            foreach (Command Com in m_Sequence)
            {
                if (Com.IsCommandNeeded())
                    return true;
            }
            return false;
        }
    }

	#region PostMessage_CommandDecouple
	internal class PostMessage_CommandDecouple : IPostMessage
	{
		public Command TheCommand;
		
		public static PostMessageEvent GetHandler()
		{
			return MessageDecoupler.GetHandler(typeof(PostMessage_CommandDecouple));
		}
		
		public void Fire()
		{
			MessageDecoupler.PostMessage(this);
		}
	}
	#endregion

	internal class CommandHandler
	{
		private CommandHandler()
		{
			// The subscription is made once, when the single static instance is built.
			PostMessage_CommandDecouple.GetHandler().Event += new PostMessageChangeHandler(OnDecoupledCommandCall);
		}

		private void OnDecoupledCommandCall(object source, PostMessageArgs Args)
		{
			PostMessage_CommandDecouple Mess = (PostMessage_CommandDecouple)Args.Information;
            // Do's return value is discarded on this deferred path.
            Mess.TheCommand.Do();
		}

		public static void FirePostCommand(Command Com)
		{
			m_Instance.PrivateFirePostCommand(Com);
		}
		
		public void PrivateFirePostCommand(Command Com)
		{
			PostMessage_CommandDecouple Mess	= new PostMessage_CommandDecouple();
			Mess.TheCommand						= Com;
			Mess.Fire();
		}
		
		/// <summary>
		/// The static initializer runs before the first FirePostCommand reads m_Instance, so the
		/// handler is subscribed before any command is posted.
		/// </summary>
		static CommandHandler m_Instance	= new CommandHandler();
	}

}
