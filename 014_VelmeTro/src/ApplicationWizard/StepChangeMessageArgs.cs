using System;

namespace VelmeTro.ApplicationWizard
{
    /// <summary>
    /// Represents all data needed to a step change event.
    /// </summary>
    public class StepChangeMessageArgs : System.EventArgs
    {
        /// <summary>
        /// Step index to process.
        /// </summary>
        public int StepIndex;
        /// <summary>
        /// The index of the last step.
        /// </summary>
        public int LastIndex;
        /// <summary>
        /// Step id to process.
        /// </summary>
        public object ID;
        /// <summary>
        /// Step name to process.
        /// </summary>
        public string StepName;
    }
}
