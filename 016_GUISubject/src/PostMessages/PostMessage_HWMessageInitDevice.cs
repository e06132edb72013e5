using SoftwarePatterns;

namespace GUISubject.PostMessages
{
    /// <summary>
    /// Carries the text of a hardware-server "InitDevice" message to whoever shows the
    /// device initialisation progress.
    /// </summary>
    public class PostMessage_HWMessageInitDevice : TPostMessage<PostMessage_HWMessageInitDevice>
    {
        public string Message = "";

        public PostMessage_HWMessageInitDevice() { }
    };
}
