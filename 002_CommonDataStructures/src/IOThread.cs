/*
 * Runs queued IOThreadedOperation objects one at a time, in arrival order, on one background
 * thread that the constructor starts. Add appends under the object lock and signals a
 * ManualResetEvent. ThreadProc takes the head of the list, runs it outside the lock, and removes
 * it only afterwards, so the running operation still shows in the queue. After each change the
 * queue is copied into IOThreadSubjectNode as IOInfo snapshots, together with an in-progress flag,
 * and SubjectManager.Update is called. A failed or throwing operation sets an error flag that
 * stays set until ResetErrorInfo is called.
 */
using System;
using System.Collections;
using System.Threading;
using SoftwarePatterns;

namespace CommonDataStructures
{
	/// <summary>
	/// Summary description for IOThread.
	/// </summary>
	public class IOThread
	{
		#region IOThread

		#region Command_UpdateIOThreadsSubjectNode
		/// <summary>
		/// Lets the worker hand the subject-node refresh to PostDo instead of calling
		/// UpdateSubjectNode itself; exceptions from the refresh are traced and swallowed, and the
		/// command always reports success.
		/// </summary>
		class Command_UpdateIOThreadsSubjectNode : SoftwarePatterns.Command
		{
			IOThread m_Thread;
			public Command_UpdateIOThreadsSubjectNode(IOThread ioThread)
			{
				m_Thread = ioThread;
			}

			override protected bool DoCommand()
			{
                try
                {
                    m_Thread.UpdateSubjectNode();
                }
                catch (Exception exc)
                {
                    DebugTracer T = new DebugTracer();
                    T.Write(exc);
                    T.Trace();
                }
				return true;
			}
		}
		#endregion


		public IOThread()
		{
			// The node is created before the thread starts because the worker publishes through
			// it; the worker then waits on m_Event while the list is empty.
			m_SubjectNode = new IOThreadSubjectNode();

			m_Thread = new System.Threading.Thread(new ThreadStart(this.ThreadProc));
			m_Thread.Start();
		}

		public void Add (IOThreadedOperation Command)
		{
			// The lock keeps the worker from reading or removing an entry mid-append; setting the
			// event wakes a waiting worker, and the refresh shows the new entry to observers at
			// once.
			lock (this)
			{
				m_Commands.Add(Command);
				m_Event.Set();
				UpdateSubjectNode();
			}
		}

		public bool IsEmpty
		{
			get
			{
				bool bEmpty = false;
				lock (this)
				{
					bEmpty = (m_Commands.Count == 0);
				}
				return bEmpty;
			}
		}

		public IOThreadSubjectNode SubjectNode
		{
			get
			{
				return m_SubjectNode;
			}
		}

        // This method must be locked!
		public void UpdateSubjectNode ()
		{
			lock (this)
			{
				ArrayList ali = new ArrayList();
				// The running operation is still in the list, because ThreadProc removes it only
				// after it finishes, so it appears in the published queue.
				foreach (IOThreadedOperation command in m_Commands)
				{
					IOInfo ioInfo = command.CreateInfo();
					ali.Add (ioInfo);
				}
				m_SubjectNode.OperationQue.Value = ali;

				// IsOperationInProgress takes the same lock again, which works because Monitor
				// locks are reentrant.
				m_SubjectNode.IsOperationInProgress.Value = this.IsOperationInProgress;

				SubjectManager.Update();
			}
		}

		public bool IsOperationInProgress
		{
			get
			{
				// True when entries are queued or an operation is currently running.
				bool bInProgress = !this.IsEmpty;
				lock (this)
				{
					bInProgress |= m_bOperationInProgress;
				}

				return bInProgress;
			}
		}

		public bool HasErrorOccured
		{
			get
			{
				bool bError = false;
                lock (this)
                {
                    bError = m_bErrorOccured;
                }
				return bError;
			}
		}

		public void ResetErrorInfo()
		{
            lock (this)
            {
                m_bErrorOccured = false;
            }
		}

		private void ThreadProc()
		{
            try
            {
                while (!m_bShutdown)
                {
                    // The thread waits only on an empty list, so entries added during a run are
                    // processed without blocking; the manual-reset event stays signalled until
                    // Reset, so an Add just before WaitOne is not lost.
                    if (this.IsEmpty)
                    {
                        m_Event.WaitOne();
                    }
                    m_Event.Reset();
                    if (m_bShutdown)
                    {
                        break;
                    }

                    IOThreadedOperation command = null;
                    lock (this)
                    {
                        if (m_Commands.Count > 0)
                        {
                            // The head is read but left in the list, so IsEmpty stays false while
                            // it runs.
                            command = (IOThreadedOperation)m_Commands[0];
                            m_bOperationInProgress = true;
                        }
                    }

                    if (m_bShutdown)
                    {
                        lock (this)
                        {
                            m_bOperationInProgress = false;
                        }
                        break;
                    }

                    bool bSuccess = true;

                    if (command != null)
                    {
                        try
                        {
                            // Runs outside the lock, so Add and the status properties do not wait
                            // for a long operation.
                            bSuccess = command.DoThreadedOperation();
                        }
                        catch (System.Exception exc)
                        {
                            DebugTracer T = new DebugTracer();
                            T.Write(exc);
                            T.Trace();

                            bSuccess = false;
                        }
                    }

                    lock (this)
                    {
                        if (!bSuccess)
                        {
                            m_bErrorOccured = true;
                        }
                        if (command != null)
                        {
                            m_Commands.Remove(command);
                        }
                        m_bOperationInProgress = false;
                    }

                    // A refresh is posted only when an operation ran; a wake-up with an empty list
                    // changes nothing.
                    if (command != null)
                    {
                        Command_UpdateIOThreadsSubjectNode updateCommand = new Command_UpdateIOThreadsSubjectNode(this);
                        updateCommand.PostDo();
                    }
                }
            }
            catch (System.Exception exc)
            {
                DebugTracer T = new DebugTracer();
                T.Write(exc);
                T.Trace();

                // Reached only when the loop itself throws, which ends the thread; observers then
                // see it idle with the error flag set.
                lock (this)
                {
                    m_bOperationInProgress = false;
                    m_bErrorOccured = true;
                }
            }
		}
		#endregion

		#region Data

        IOThreadSubjectNode m_SubjectNode;
		System.Threading.Thread m_Thread;

		ManualResetEvent m_Event = new ManualResetEvent(false);
		/// <summary>
		/// Works as a FIFO: index 0 is always the next to run.
		/// </summary>
		System.Collections.Generic.List <IOThreadedOperation> m_Commands = new System.Collections.Generic.List <IOThreadedOperation>();

		bool m_bShutdown = false;
		bool m_bOperationInProgress = false;

		bool m_bErrorOccured = false;
		#endregion
	}
}
