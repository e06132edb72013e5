namespace ImageProcessing
{
    /// <summary>
    /// Has no fields or methods beyond an empty constructor.
    /// </summary>
    public class BrimetraTiffExporter
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public BrimetraTiffExporter()
        {
        }
    }
}
