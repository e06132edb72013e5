/*
 * Blocks the thread that fires it, repainting windows every 200 ms, until another thread calls
 * SetEvent on the same message.
 */
using System.Threading;
using SoftwarePatterns;
using VelmeTro.Win32;

namespace GUISubject.PostMessages
{
    public class PostMessage_BlockMainUI : TPostMessage<PostMessage_BlockMainUI>, IPostMessageFireControl
    {
        private ManualResetEvent m_Event = new ManualResetEvent(false);
        public PostMessage_BlockMainUI() { }

        public void SetEvent()
        {
            m_Event.Set();
        }

        public void OnEventFired()
        {
            while (!m_Event.WaitOne(200, false))
                WindowsAPI.DoPaintEventsAndRemoveOther();
        }
    };
}
