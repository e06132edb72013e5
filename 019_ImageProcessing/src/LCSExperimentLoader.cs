namespace ImageProcessing
{
    /// <summary>
    /// Adds nothing to Filter, and the constructor only runs the base constructor.
    /// </summary>
    public class LCSExperimentLoader : Filter
    {
        public LCSExperimentLoader()
            // Constructor
        {

        }
    }
}
