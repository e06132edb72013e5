namespace SharedObjects
{
    using System.Xml.Serialization;

    /// <summary>
    /// Class that encapsulates content of ATLUIModeStatus data request and response
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "ATLUIModeStatus", IsNullable = false)]
    public class ATLUIModeStatus
    {
        /// <summary>
        /// EATLUIMode
        /// </summary>
        public enum EATLUIMode
        {
            /// <summary>
            /// No ATLUIMode active
            /// </summary>
            eATLUIModeOff = 0,

            /// <summary>
            /// ATL UIMode active
            /// </summary>
            eATLUIModeATL,

            /// <summary>
            /// Wizard Mode
            /// </summary>
            eATLUIModeWizard,

            /// <summary>
            /// SEQUENTIAL Mode
            /// </summary>
            eATLUIModeSequential,

            /// <summary>
            /// Wizard FRAP Mode
            /// </summary>
            eATLUIModeWizardFRAP,

            /// <summary>
            /// Wizard FRAP XT Mode
            /// </summary>
            eATLUIModeWizardFRAP_XT,

            /// <summary>
            /// Wizard FRET AB Mode
            /// </summary>
            eATLUIModeWizardFRET_AB,

            /// <summary>
            /// Wizard FRET SE Mode
            /// </summary>
            eATLUIModeWizardFRET_SE,

            /// <summary>
            /// Wizard FLIP Mode
            /// </summary>
            eATLUIModeWizardFLIP,

            /// <summary>
            /// Electro Physiology Mode
            /// </summary>
            eATLUIModeElectroPhysiology,

            /// <summary>
            /// Wizard FCS Mode
            /// </summary>
            eATLUIModeWizardFCS,

            /// <summary>
            /// Wizard FLIM Mode
            /// </summary>
            eATLUIModeWizardFLIM
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ATLUIModeStatus"/> class.
        /// </summary>
        public ATLUIModeStatus()
        {
            // The default is Off, so a message that never sets Status reports no special UI mode.
            this.Status = EATLUIMode.eATLUIModeOff;
        }

        /// <summary>
        /// Gets or sets Status
        /// </summary>
        public EATLUIMode Status { get; set; }
    }
}
