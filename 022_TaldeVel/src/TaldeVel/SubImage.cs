using System;
using System.Drawing;

namespace TaldeVel
{
    public partial class SubImage : IImage, IDisposable
    {
        private CPPDCImageRef m_pSubImageRef;
        /// <summary>
        /// The parent is kept because attachments are copied from the parent image rather than from
        /// the sub-image itself.
        /// </summary>
        private DMImage m_Parent;

        // This is called by a DMImage
        public SubImage(CPPDCImageRef pSubImageRef, DMImage Parent)
        {
            m_pSubImageRef = pSubImageRef;
            m_Parent = Parent;
        }

        // Dispose calls this if it was called by the program
        private void InternalDispose()
        {
            // Any exception from FreeImageRef is swallowed so an explicit Dispose never throws.
            try
            {
                //Free unmanaged resources 
                FreeImageRef();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clips region to the frame and returns null when they do not overlap. A 100x50 frame with
        /// region (90,40,20,20) gives a sub-image of (90,40,10,10).
        /// </summary>
        public virtual SubImage GetRegion(Rectangle region)
        {
            // Intersect returns an empty rectangle when there is no overlap, and the frame is
            // empty for images with fewer than two dimensions, so those always yield null.
            Rectangle intersection = Rectangle.Intersect(FrameRectangle, region);
            if (intersection.Width > 0 && intersection.Height > 0)
            {
                DMImageDescription tempImageDesc;
                DMDimensionDescription DimXDesc, DimYDesc;

                ulong Index, Offset;

                // Calculate the index and the offset of the subimage region, and create
                // and temporary image description for it.
                tempImageDesc = GetImageDescription().Clone() as DMImageDescription;

                DimXDesc = tempImageDesc.GetDimDescription(0);
                DimYDesc = tempImageDesc.GetDimDescription(1);

                // Byte position of the region's top-left element: rows times row stride plus
                // columns times element stride. With X=3, Y=2, a Y increment of 200 and an X
                // increment of 2 bytes, Index = 400 + 6 = 406.
                Offset = (ulong)intersection.Y * DimYDesc.MemoryIncrement.BytesInc;
                Index = (ulong)intersection.X * DimXDesc.MemoryIncrement.BytesInc + Offset;

                // Length spans NumberOfElements - 1 steps, so it is rescaled per step: 101
                // elements over a length of 100 and a width of 11 give a length of 10.
                DimXDesc.Origin = DimXDesc.GetPhysicalValueOfElement((ulong)intersection.X);
                // The (size - 1) is a fix for the length being off by the smallest increment if the sub-image is used (valid also for Y dim).
                DimXDesc.Length = (intersection.Width - 1) * DimXDesc.Length / (DimXDesc.NumberOfElements - 1);
                // This must be set after Length, because the Length formula divides by the old
                // element count.
                DimXDesc.NumberOfElements = (ulong)intersection.Width;
                DimYDesc.Origin = DimYDesc.GetPhysicalValueOfElement((ulong)intersection.Y);
                DimYDesc.Length = (intersection.Height - 1) * DimYDesc.Length / (DimYDesc.NumberOfElements - 1);
                DimYDesc.NumberOfElements = (ulong)intersection.Height;

                return GetSubImage(Index, tempImageDesc);
            }
            else
                return null;
        }

        public virtual DMImage Parent
        {
            get { return m_Parent; }
        }

        public virtual CPPDCImageRef GetDCImageRef()
        {
            return m_pSubImageRef;
        }

        /// <summary>
        /// Attachments always come from the parent, whatever the sub-image covers.
        /// </summary>
        public virtual bool CopyAttachmentsTo(DMImage DestinationImage)
        {
            return m_Parent.CopyAttachmentsTo(DestinationImage);
        }

        /// <summary>
        /// The frame always starts at 0,0, with width and height taken from dimensions 0 and 1.
        /// </summary>
        public virtual Rectangle FrameRectangle
        {
            get
            {
                Rectangle FrameRectangle = Rectangle.Empty;

                if (GetImageDescription().NumberOfDimensions > 1)
                {
                    FrameRectangle.Width = (int)GetImageDescription().GetDimDescription(0).NumberOfElements;
                    FrameRectangle.Height = (int)GetImageDescription().GetDimDescription(1).NumberOfElements;
                }

                return FrameRectangle;
            }
        }

        // This Dispose method is called either directly (eg. by using pObject.Dispose();
        // or by the Garbage Collector on objects on which the programmer forgot to 
        // call Dispose or use the "using" directive.
        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                // This means that Dispose was called by the program.
                InternalDispose();
            }
            else
            {
                // This means that Dispose was called by the GC, not by the program.
                // In other words, the program forgot to call Dispose on this object,
                // so make sure that the unmanaged resources are freed now.
                FreeImageRef();
            }
        }

        // This Dispose method is called by the programmer. For example, by saying "pObject.Dispose();"
        public void Dispose()
        {
            // Call the Dispose method which will do the actual deallocations
            // of the unmanaged resources. bDisposing is set to true here
            // in order to let the Dispose method know that it has been called
            // by the program, and not by the GC.
            Dispose(true);

            // Call a method in the GC class that tells the GC not to call 
            // this class's destructor because the object has been explicitly
            // disposed.
            GC.SuppressFinalize(this);
        }


    }
}
