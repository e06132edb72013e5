/*
 * Wraps a native object reference as a DMExperiment and exposes a Path property that reads through
 * GetPath and writes through SetPath.
 */
namespace TaldeVel
{
    public partial class DMExperiment : DMObject
    {
        #region Constructor

        public DMExperiment(CPPDCObjectRef pElementRef)
            : base(pElementRef)
        {
        }

        #endregion

        #region Additional Properties
        public string Path
        {
            get { return GetPath(); }
            set { SetPath(value); }
        }
        #endregion
    }
}
