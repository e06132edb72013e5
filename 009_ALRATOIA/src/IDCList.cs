/*
 * Serializable container of a fixed number of bitmap and meta-info pairs, used to carry an image
 * stack through BinaryFormatter. Both arrays are sized once by the constructor. Getters return
 * null and setters do nothing for indexes outside 0 to count - 1.
 */
using System;
using System.Drawing;

namespace ALRATO.IA
{
    /// <summary>
    /// Summary description for IDCList.
    /// </summary>
    [Serializable]
	public class IDCList
	{
        //count of collected objcts
        private int ListCount;
        //Bitmap-Object
        private Bitmap[] img;
        //meta info
        private ImageMetaInfo[] imi;

        /// <summary>
        /// Konstruktor
        /// </summary>
      	public IDCList(int ListCount)
		{
            this.ListCount=ListCount;

            // Both arrays start with null entries until SetBMP and SetIMI fill them.
            img = new Bitmap[this.ListCount];

            imi = new ImageMetaInfo[this.ListCount];
        }//end *IDCList*

        
        /// <summary>
        /// Get the stored bitmap object in the list
        /// </summary>
        /// <param name="ItemIndex">(Zero based)index of requested object</param>
        /// <returns>Bitmap of ItemIndex</returns>
        public Bitmap GetBMP(int ItemIndex)
        {
            // A negative index returns null rather than throwing.
            if (ItemIndex<0)
            {
                return null;
            }

            if (ItemIndex>=ListCount)
            {
                return null;
            }

            return img[ItemIndex];
        }//end *GetBitMap*

        public void SetBMP(int ItemIndex, Bitmap bmp)
        {
            // Indexes out of range are ignored without any error.
            if (ItemIndex<0)
            {
                return;
            }

            if (ItemIndex>=ListCount)
            {
                return;
            }

            img[ItemIndex]=bmp;
        }//end *SetBitMap*

        /// <summary>
        /// Get the stored meta information object in the list
        /// </summary>
        /// <param name="ItemIndex">(Zero based)index of requested object</param>
        /// <returns>imi of ItemIndex</returns>
        public ImageMetaInfo GetIMI(int ItemIndex)
        {
            if (ItemIndex<0)
            {
                return null;
            }

            if (ItemIndex>=ListCount)
            {
                return null;
            }

            return imi[ItemIndex];
        }//end *GetIMI*

        public void SetIMI(int ItemIndex, ImageMetaInfo imi)
        {
            if (ItemIndex<0)
            {
                return;
            }

            if (ItemIndex>=ListCount)
            {
                return;
            }

            // this. is needed because the parameter has the same name as the array field.
            this.imi[ItemIndex]=imi;
        }

        public int Count
        {
            get {return ListCount; }
            set {ListCount = value;}
        }
    }
}
