using SoftwarePatterns;

namespace GUISubject.PostMessages
{
    /// <summary>
    /// Posted for each "InitDevice" message of the hardware server; Message is its text.
    /// </summary>
    public class PostMessage_HWMessageInitDevice : TPostMessage<PostMessage_HWMessageInitDevice>
    {
        public string Message;
        public PostMessage_HWMessageInitDevice() { }
    };
}
