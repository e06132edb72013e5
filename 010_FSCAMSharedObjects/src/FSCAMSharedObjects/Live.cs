namespace FSCAMSharedObjects
{
    using System.Xml.Serialization;

    /// <summary>
    /// Class that encapsulates content of Live data request and response
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "Live", IsNullable = false)]
    public class Live
    {
        /// <summary>
        /// Gets or sets the Status
        /// </summary>
        public bool Status { get; set; }
    }
}
