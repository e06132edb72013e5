/*
 * Wraps a native data-container object reference as a DMCollection with no state beyond DMObject.
 * Its Dispose override passes the disposing flag on to the base class unchanged.
 */
namespace TaldeVel
{
    public partial class DMCollection : DMObject
    {
        #region Constructor

        public DMCollection(CPPDCObjectRef pElementRef)
            : base(pElementRef)
        {
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Both branches have empty try blocks, and the finally in each makes sure base.Dispose
        /// runs with the same flag that came in.
        /// </summary>
        protected override void Dispose(bool p)
        {
            if (p)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion


    }
}
