using System;

namespace Viewer
{
    /// <summary>
    /// Defines an interface to handle selected Exposures in the GalleryThumbnailCollection.
    /// </summary>
    public interface IGalleryThumbnailCollection
    {
        /// <summary>
        /// sets the selected exposure to the given image id and frame number.
        /// </summary>
        void SetSelectedExposure(int imageId, Int64 frameNumber);
    }
}
