/*
 * Takes the first channel of a data-manager image as a sub-image and copies bytes from its memory
 * into an int array.
 */
using System;
using System.Windows.Forms;
using ResLibrary;

using TaldeVel;
using SoftwarePatterns;


namespace GUISubject.Helper
{
	public class WLLHelper
	{
        public static unsafe int[] Histo(int ImageID)
        {
            // An ID of 0, or an image the data manager cannot return, yields null.
            if (ImageID == 0) return null;

            DMImage image = DataManager.RetrieveImage(ImageID);


            if (image == null) return null;

            DMImageDescription imageDescription = image.GetImageDescription();
            DMChannelDescription ChannelDescription = imageDescription.GetChannelDescription(0);

            // The channel's memory offset is passed to GetSubImage and set to 0 in the
            // single-channel description, so the sub-image starts at that channel.
            ulong Offset = ChannelDescription.MemoryOffset.BytesInc;

            DMImageDescription newImageDescription = (DMImageDescription)imageDescription.Clone();

            newImageDescription.RemoveAllChannelDescriptions();
            ChannelDescription.MemoryOffset.BytesInc = 0;
            newImageDescription.AddChannelDescription(ChannelDescription, false);

            SubImage subImage = image.GetSubImage(Offset, newImageDescription);

            MemoryAccess memoryaccess = subImage.GetMemory(false);

            // The result always has 201 entries.
            int[] val = new int[201];

            int i = 0;
            byte* ptr = (byte*)memoryaccess.GetMemoryPtr();

            // Copies bytes 0, 4, 8 and so on into consecutive slots. For example, a memory size of
            // 12 fills slots 0 to 2 with bytes 0, 4 and 8 and leaves the rest at 0.
            for (uint j = 0; j < subImage.GetMemorySize(); j = j + 4)
            {
                byte pixel = (ptr[j]);

                val[i++] = Convert.ToInt16(pixel);

            }

            memoryaccess.Dispose();
            return val;
        }



    }
}
