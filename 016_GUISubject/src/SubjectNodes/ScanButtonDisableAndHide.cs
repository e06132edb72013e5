/*
 * Holds a hide request and a disable request on a scan button for as long as the object lives.
 * Both flags write through to the requests, and Dispose releases both.
 */
using System;

using SoftwarePatterns;

namespace GUISubject.SubjectNodes
{
    public class ScanButtonDisableAndHide: IDisposable
    {
        private readonly OperationRequiredClient hideButtonRequired, disableButtonRequired;
        /// <summary>
        /// Both requests are taken here, so they are held from construction until Dispose.
        /// </summary>
        public ScanButtonDisableAndHide(GUISubject.Interfaces.IScanButtonSubjectNode buttonSN)
        {
            hideButtonRequired = buttonSN.HideRequired();
            disableButtonRequired = buttonSN.DisableRequired();
        }
        public bool Hide
        {
            get { return hideButtonRequired.Required; }
            set { hideButtonRequired.Required = value; }
        }
        public bool Disable
        {
            get { return disableButtonRequired.Required; }
            set { disableButtonRequired.Required = value; }
        }
        #region IDisposable Members

        /// <summary>
        /// Releases both requests; after this the properties should no longer be used.
        /// </summary>
        public void Dispose()
        {
            hideButtonRequired.Dispose();
            disableButtonRequired.Dispose();
        }

        #endregion
    }
}
