namespace SharedObjects
{
    using System.Xml.Serialization;

    /// <summary>
    /// Class that encapsulates content of InterfaceStatus data request and response
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "InterfaceStatus", IsNullable = false)]
    public class InterfaceStatus
    {
        /// <summary>
        /// EINTERFACESTATUS
        /// </summary>
        public enum EINTERFACESTATUS
        {
            /// <summary>Interface is Busy</summary>
            eInterfaceBusy = 0,

            /// <summary>Interface is Ready</summary>
            eInterfaceReady = 1,
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InterfaceStatus"/> class.
        /// </summary>
        public InterfaceStatus()
        {
            // A new instance reports Ready, so Ready is also what is sent when Status is never
            // set.
            this.Status = EINTERFACESTATUS.eInterfaceReady;
        }

        /// <summary>
        /// Gets or sets Status
        /// </summary>
        public EINTERFACESTATUS Status { get; set; }
    }
}
