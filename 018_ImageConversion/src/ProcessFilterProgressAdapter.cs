/*
 * Relays a filter's progress events to a progress subject and an optional status subject, then
 * pushes the update and repaints so the UI keeps moving during long filtering. Dispose detaches
 * the handler.
 */
using System;

using System.Windows.Forms;

namespace ImageConversion {
	public class ProcessFilterProgressAdapter : IDisposable {
        public ProcessFilterProgressAdapter(ImageProcessing.Filter filter, SoftwarePatterns.ITSubjectEntry<double> progressEntry)
            : this(filter, progressEntry, null)
        {
        }

		public ProcessFilterProgressAdapter(ImageProcessing.Filter filter, SoftwarePatterns.ITSubjectEntry<double> progressEntry, SoftwarePatterns.ITSubjectEntry<string> statusMsgEntry) {
			m_Filter = filter;
			m_Filter.ProgressInterface.Progress += new ImageProcessing.ProgressHandler.ProgressEventHandler(OnProgress);

			m_ProgressEntry = progressEntry;
            m_StatusMsgEntry = statusMsgEntry;
		}

		void OnProgress(double progress, string statusMsg) {
			// Rounds to two decimals, e.g. 0.4567 becomes 0.46.
			m_ProgressEntry.Set((int) ((progress * 100.0) + 0.5) / 100.0);
            if (m_StatusMsgEntry != null) {
                m_StatusMsgEntry.Set(statusMsg);
            }
			SoftwarePatterns.SubjectManager.Update();

			VelmeTro.Win32.WindowsAPI.DoPaintEvents();

			// Messages are pumped only when the progress status changes; the last status is
			// static, so all adapters share it.
			if (oldProgressStatus != m_ProgressEntry.Status) {

				oldProgressStatus = m_ProgressEntry.Status;
				Application.DoEvents();
			}
		}

		#region IDisposable Members

		public void Dispose() {
			if (null != m_Filter) {
				// A newly made delegate for the same method removes the original, and clearing the
				// field makes a second Dispose do nothing.
				m_Filter.ProgressInterface.Progress -= new ImageProcessing.ProgressHandler.ProgressEventHandler(OnProgress);
				m_Filter = null;
			}						
		}

		#endregion

		SoftwarePatterns.ITSubjectEntry<double> m_ProgressEntry;
        SoftwarePatterns.ITSubjectEntry<string> m_StatusMsgEntry;
		ImageProcessing.Filter m_Filter;
		static ulong oldProgressStatus;
	}
}
