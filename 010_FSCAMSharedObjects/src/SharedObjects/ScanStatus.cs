namespace SharedObjects
{
    using System.Xml.Serialization;

    /// <summary>
    /// Class that encapsulates content of ScanStatus data request and response
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "ScanStatus", IsNullable = false)]
    public class ScanStatus
    {
        /// <summary>
        /// ESCANSTATUS
        /// </summary>
        public enum ESCANSTATUS
        {
            /// <summary>Scan is currently not running</summary>
            eScanIdle = 0,

            /// <summary>Scan is currently running</summary>
            eScanContinuous,

            /// <summary>Scan is currently running</summary>
            eScanSingle,

            /// <summary>Scan is currently running</summary>
            eScanSeries,
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScanStatus"/> class.
        /// </summary>
        public ScanStatus()
        {
            // A new object starts as idle.
            this.Status = ESCANSTATUS.eScanIdle;
        }

        /// <summary>
        /// Gets or sets Status
        /// </summary>
        public ESCANSTATUS Status { get; set; }
    }
}
