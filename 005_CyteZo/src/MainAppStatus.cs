/*
 * Keeps the DMSubject given to its constructor and exposes no members that read or write it.
 */
using TaldeVel;

namespace CyteZo
{
    public class MainAppStatus
    {
        private DMSubject m_Subject = null;
        public MainAppStatus(DMSubject Subject)
        {
            m_Subject = Subject;
        }
    }
}
