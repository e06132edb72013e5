/*
 * Reports progress through a tree of handlers. A parent splits its work with
 * CreateSubProgressList, and each child's SetProgress or FinalizeProgress makes the parent average
 * all its children and take that average as its own progress, repeating up to the root. Only the
 * root raises the Progress event. Values reported through SetProgress stop short of 1, so
 * completion is reported only by FinalizeProgress.
 */
using System;
using System.Runtime.InteropServices;

namespace ImageProcessing
{
	public class ProgressHandler : IDisposable
	{
		#region declarations

		private ProgressHandler m_pParent = null;
		private ProgressHandler[] m_pSubProgressList = null;
		private double m_Progress = 0;
		protected bool m_bDisposed;

		#endregion

		#region progress event declaration

		public delegate void ProgressEventHandler(double progress, string statusMsg);
		public event ProgressEventHandler Progress;

		protected void raise_Progress(double value0, string value1)
		{
			ProgressEventHandler eventHandler;
			// Copying the delegate first means a handler removed after the null check cannot cause
			// a null invocation.
			eventHandler = Progress;
			if (eventHandler != null)
			{
				eventHandler.Invoke(value0, value1);
			}
		}

		#endregion

		#region construction/destruction

		public ProgressHandler()
		{
		}

		protected ProgressHandler(ProgressHandler pParent)
		{
			m_pParent = pParent;
			m_Progress = 0;
		}
		
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing)
			{
				FinalizeProgress();
				m_pParent = null;
				m_bDisposed = true;
			}
			else
			{
				m_bDisposed = true;
			}
		}
		
		#endregion

		#region public methods

		public void CreateSubProgressList(System.UInt16 count)
		{
			if(m_pSubProgressList != null)
			{
				for(int i = 0; i < m_pSubProgressList.Length; i++)
				{
					// Disposing an old child finalizes it, which reports back through
					// SubProgressCallback while the old list is still in place and before that
					// list is replaced.
					IDisposable pDestroyList = m_pSubProgressList[i] as IDisposable;
					if(pDestroyList != null)
					{
						pDestroyList.Dispose();
					}
				}				
			}
			
			m_pSubProgressList = new ProgressHandler[count];
			
			for(int i = 0; i < m_pSubProgressList.Length; i++)
			{				
				m_pSubProgressList[i] = new ProgressHandler(this);
			}
			
			m_Progress = 0;			
		}

		public ImageProcessing.ProgressHandler[] SubProgressList
		{
			get
			{
				if(m_pSubProgressList == null)
				{
					CreateSubProgressList(0);
				}

				return m_pSubProgressList;
			}
		}

		public void SetProgress(double progress)
		{
			SetProgress(progress, "");
		}

		public void SetProgress(double progress, string statusMsg)
		{
			//prevent errors caused by rounding on var float
			if((progress * 100 + 0.5 < 100))
			{
				m_Progress = progress;
			}
			else
			{
				m_Progress = 0.99;
			}

			if(m_pParent == null)
			{
				raise_Progress(m_Progress, statusMsg);
			}
			else
			{
				//pass msg to parent
				m_pParent.SubProgressCallback(statusMsg);
			}
		}

		public void FinalizeProgress()
		{
			if(m_pSubProgressList != null)
			{
				for(int i = 0; i < m_pSubProgressList.Length; i++)
				{
					IDisposable pDestroyList = m_pSubProgressList[i] as IDisposable;
					if(pDestroyList != null)
					{
						pDestroyList.Dispose();
					}
				}				
				m_pSubProgressList = null;
			}

			m_Progress = 1;

			if(m_pParent == null)
			{
				raise_Progress(m_Progress, "");
			}
			else
			{
				//pass msg to parent
				m_pParent.SubProgressCallback("");
			}
		}

		#endregion

		#region protected methods

		protected double GetProgress()
		{
			return m_Progress;
		}

		/// <summary>
		/// The children are weighted equally, so children at 1, 0.5 and 0 give 0.5. Even when all
		/// children have finished, the parent's SetProgress caps the average at 0.99.
		/// </summary>
		protected void SubProgressCallback(string statusMsg)
		{
			double calcProgress = 0;
			for(int i = 0; i < m_pSubProgressList.Length; i++)
			{
				calcProgress = calcProgress + m_pSubProgressList[i].GetProgress();
			}
			SetProgress((calcProgress / m_pSubProgressList.Length), statusMsg);
		}

		#endregion
	}
}
