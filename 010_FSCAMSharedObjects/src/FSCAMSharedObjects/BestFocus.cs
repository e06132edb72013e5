namespace FSCAMSharedObjects
{
    using System.Xml.Serialization;

    /// <summary>
    /// Class that encapsulates content of BestFocus data request and response
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "BestFocus", IsNullable = false)]
    public class BestFocus
    {
        /// <summary>
        /// Gets or sets the Status
        /// </summary>
        public bool Status { get; set; }
    }
}
