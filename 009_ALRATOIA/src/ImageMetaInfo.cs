using System;

namespace ALRATO.IA
{
    /// <summary>
    /// Meta information stored with each bitmap of an image stack (IBmpCollection, IDCList).
    /// </summary>
    [Serializable]
    public class ImageMetaInfo
    {
        public ImageMetaInfo()
        {
        }
    }
}
