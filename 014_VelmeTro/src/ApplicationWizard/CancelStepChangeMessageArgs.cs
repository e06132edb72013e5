using System;

namespace VelmeTro.ApplicationWizard
{
    /// <summary>
    /// Represents all data to the cancel step change event.
    /// </summary>
    public class CancelStepChangeMessageArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// Index of the step that will be actualized.
        /// </summary>
        public int NextStepIndex;
        /// <summary>
        /// ID of the step that will be actualized.
        /// </summary>
        public object NextStepId;
        /// <summary>
        /// Name of the step that will be actualized.
        /// </summary>
        public string NextStepName;
        /// <summary>
        /// Index of the current step.
        /// </summary>
        public int CurrentStepIndex;
        /// <summary>
        /// ID of the current step.
        /// </summary>
        public object CurrentStepId;
        /// <summary>
        /// Name of the current step.
        /// </summary>
        public string CurrentStepName;
    }
}
