/*
 * Bounds keeps a running minimum and maximum that grows to take in single values or other ranges,
 * and gives their midpoint. StringVector owns one native pointer: it sets it from Module1.ug on a
 * 4-byte block from Module1.@new, and Release frees it with Module1.uf and then Module1.delete.
 * GISTEvent holds a list reference and the parent list it came from, and hands attachment copying
 * to that parent. Both classes send Dispose(true) to Destroy and the finalizer-style path to a
 * direct cleanup call.
 */
using System;
using System.Runtime.InteropServices;

namespace TaldeVel {
    /// <summary>
    /// Bounds is a value type, so calling CheckBounds on a copy, such as a value read from a
    /// property, leaves the original range unchanged.
    /// </summary>
    public struct Bounds {
        public float Min;
        public float Max;
        public Bounds(float min, float max) {
            Min = min;
            Max = max;
        }

        /// <summary>
        /// The range only ever widens; with Min 2 and Max 5, passing 7 gives Max 7 and passing 3
        /// changes nothing.
        /// </summary>
        public void CheckBounds(float val) {
            if (val < Min)
                Min = val;
            if (val > Max)
                Max = val;
        }
        public void CheckBounds(Bounds A) {
            if (A.Min < Min)
                Min = A.Min;
            if (A.Max > Max)
                Max = A.Max;
        }
        public float Center {
            get {
                // The sum is taken in double so that two large floats near float.MaxValue do not
                // overflow to infinity; Min 2 and Max 5 give 3.5.
                return (float)(((double)Max + (double)Min) / 2);
            }
        }
    }
    public unsafe class StringVector : IDisposable {
        private MileRo.CDCStringVector* m_pStringVector;

        public StringVector(int NumberOfColumns) {
            MileRo.CDCStringVector* pSV;

            pSV = (MileRo.CDCStringVector*)Module1.@new(0x4);
            // The flag is set only after the pointer is stored, so if Module1.ug throws, the
            // finally block frees the block that Module1.@new allocated.
            bool created = false;
            try
            {
	            if (pSV != null)
	            {
		            // The field keeps the pointer that Module1.ug returns, and Release frees that
		            // pointer.
		            m_pStringVector =  Module1.ug(pSV, NumberOfColumns);
	            }
	            else
		            m_pStringVector = null;
                created = true;
            }
            finally
            {
                if (!created)
                    Module1.delete((void*)pSV);
            }
        }

        public StringVector() {
            MileRo.CDCStringVector* pSV;

            pSV = (MileRo.CDCStringVector*)Module1.@new(0x4);
            bool created = false;
            try
            {
	            if (pSV != null)
	            {
		            m_pStringVector =  Module1.ug(pSV, 0);
	            }
	            else
		            m_pStringVector = null;
                created = true;
            }
            finally
            {
                if (!created)
                    Module1.delete((void*)pSV);
            }
        }

        private void Destroy() {
            Release();
        }

        /// <summary>
        /// Setting the field to null after freeing means a second call skips the native calls.
        /// </summary>
        private void Release() {
            if (m_pStringVector !=  null)
            {
                Module1.uf(m_pStringVector);
                Module1.delete((void*)m_pStringVector);
            }
            m_pStringVector =  null;
        }

        public MileRo.CDCStringVector* GetStringVector() {
            return m_pStringVector;
        }

        public void Reset(int NumberOfColumns) {
            Module1.ue(m_pStringVector, NumberOfColumns);
        }

        public int GetNumberOfColumns() {
            return Module1.ud(m_pStringVector);
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
                Destroy();
            else {
                Release();
            }
        }
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    public partial class GISTEvent : IGISTEvent, IDisposable {
        private CPPDCGISTEventListRef m_pGISTEventListRef;
        private DMGISTEventList m_Parent;

        public GISTEvent(CPPDCGISTEventListRef pGISTEventListRef, DMGISTEventList Parent) {
            m_pGISTEventListRef = pGISTEventListRef;
            m_Parent = Parent;
        }

        /// <summary>
        /// Exceptions from vx are swallowed on the disposing path only; the other path in
        /// Dispose(bool) calls vx directly and lets them propagate.
        /// </summary>
        private void Destroy() {
            try {
                vx();
            }
            catch (Exception) {
            }
        }
        public virtual DMGISTEventList Parent {
            get {
                return m_Parent;
            }
        }
        public virtual CPPDCGISTEventListRef GetDCGISTEventListRef() {
            return m_pGISTEventListRef;
        }
        /// <summary>
        /// The copy uses the parent list, so it acts on the whole parent and not on this event
        /// alone.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CopyAttachmentsTo(DMGISTEventList DestinationGISTEventList) {
            return m_Parent.CopyAttachmentsTo(DestinationGISTEventList);
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
                Destroy();
            else {
                vx();
            }
        }
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
