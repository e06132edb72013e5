namespace ImageProcessing
{
    /// <summary>
    /// Loads an experiment file into the data container, under the experiment root.
    /// </summary>
    public class LCSExperimentLoader : Filter
    {
        public LCSExperimentLoader()
            // Constructor
        {

        }

        /// <summary>
        /// Returns the element ID of what was loaded; throws if the file cannot be read. Progress
        /// goes to ProgressInterface.
        /// </summary>
        public int Load(string fileName)
        {
            int resultID;
            TaldeVel.DataContainerClient client = TaldeVel.DataContainerClient.Instance();
            if (client == null)
            {
                throw new System.Exception("No data container.");
            }
            // Parent 1 is the root of the experiments.
            if (!client.LoadElement(1, fileName, new TaldeVel.DataContainerClient.LoadSaveCallback(OnLoadProgress), out resultID) || resultID == 0)
            {
                throw new System.Exception("Could not load \"" + fileName + "\".");
            }
            ProgressInterface.FinalizeProgress();
            return resultID;
        }

        private void OnLoadProgress(string currentElementName, int elementNr, int numberOfElements, double progressPercentage)
        {
            ProgressInterface.SetProgress(progressPercentage / 100.0, currentElementName);
        }
    }
}
