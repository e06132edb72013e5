namespace Viewer
{
    /// <summary>
    /// Handler to get notified about the enabled state of the ThumbnailCollection.
    /// </summary>
    /// <param name="sender">The sender of the notification</param>
    /// <param name="bEnabled">The new enabled state</param>
    public delegate void GalleryEnabledHandler(object sender, bool bEnabled);
}
