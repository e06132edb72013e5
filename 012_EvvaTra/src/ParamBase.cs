namespace EvvaTra
{
    /// <summary>
    /// Subclasses supply the checks and the reset. The boolean tells whether each one succeeded.
    /// </summary>
    public abstract class ParamBase
    {

        #region public members

        /// <summary> 
        /// test base method 
        /// </summary> 
        public abstract bool TestBase();

        /// <summary> 
        /// test extended method 
        /// </summary> 
        public abstract bool TestExtended();

        /// <summary> 
        /// reset method  
        /// </summary> 
        public abstract bool Reset();

        #endregion
    }
}
