using System;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Scan state a command asks the server for
    /// </summary>
    public enum eScanState
    {
        eState_Off,
        eState_Running
    }

    /// <summary>
    /// Tells the UI that a scan start or stop was sent and the server has not reached that state
    /// yet. A command calls SetNewWantedState before it sends; SendChange stays true until the
    /// acquisition state of the server matches, or SendStopped is called because the send failed.
    /// </summary>
    public class ScanStateChecker : SubjectNode
    {
        private static ScanStateChecker s_Instance;

        private IObserver m_Observer;
        private eScanState m_WantedState = eScanState.eState_Off;
        private uint m_StartedCounter;

        public static ScanStateChecker Instance
        {
            get
            {
                if (s_Instance == null)
                    s_Instance = new ScanStateChecker();
                return s_Instance;
            }
        }

        private ScanStateChecker()
            : base("ScanStateChecker")
        {
            SendChange = m_Subject.CreateEntry<bool>("SendChange", false);

            m_Observer = SubjectManager.CreateObserver("ScanStateChecker");
            m_Observer.UpdateEvent += new ObserverUpdateHandler(OnScanStateUpdate);
            m_Observer.Register(ServerStateNode_Root.Instance.Acquire.ScanState);
            m_Observer.Register(ServerStateNode_Root.Instance.Acquire.AcquisitionStartedCounter);
        }

        /// <summary>
        /// True while a wanted scan state is on its way to the server.
        /// </summary>
        public ITSubjectEntry<bool> SendChange;

        public void SetNewWantedState(eScanState WantedState)
        {
            m_WantedState = WantedState;
            m_StartedCounter = ServerStateNode_Root.Instance.Acquire.AcquisitionStartedCounter.Value;
            SendChange.Value = true;
        }

        /// <summary>
        /// The wanted state will not come (the send failed or the server asked the user).
        /// </summary>
        public void SendStopped()
        {
            SendChange.Value = false;
        }

        private void OnScanStateUpdate(object sender, EventArgs e)
        {
            if (!SendChange.Value)
                return;

            bool bIdle = ServerStateNode_Root.Instance.Acquire.ScanState.Value == (int)TCSLIB.EScanState.eScanIdle;

            // A started acquisition counts as running even if it has already ended again (a single
            // frame).
            if (m_WantedState == eScanState.eState_Running)
            {
                if (!bIdle || ServerStateNode_Root.Instance.Acquire.AcquisitionStartedCounter.Value != m_StartedCounter)
                    SendChange.Value = false;
            }
            else if (bIdle)
            {
                SendChange.Value = false;
            }
        }
    }
}
