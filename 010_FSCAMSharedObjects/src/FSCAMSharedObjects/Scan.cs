namespace FSCAMSharedObjects
{
    using System.Xml.Serialization;

    /// <summary>
    /// Class that encapsulates content of Scan data request and response
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "Scan", IsNullable = false)]
    public class Scan
    {
        /// <summary>
        /// Gets or sets the Status
        /// </summary>
        public bool Status { get; set; }
    }
}
