namespace SoftwarePatterns
{
    /// <summary>
    /// Handler signature for events carrying PostMessageArgs.
    /// </summary>
    public delegate void PostMessageChangeHandler(object source, PostMessageArgs e);

    public interface IPostMessage
    {
        /// <summary>
        /// Fire sends the deferred message.
        /// </summary>
        void Fire();
    }

    public interface IPostMessageFireControl
    {
        /// <summary>
        /// fired whenever CPostMessageBase.Fire() has been called
        /// </summary>
        void OnEventFired();
    }
}
