namespace FSCAMSharedObjects
{
    using System.Xml.Serialization;

    /// <summary>
    /// Class that encapsulates content of IPSSave data request and response
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "IPSSave", IsNullable = false)]
    public class IPSSave
    {
        /// <summary>
        /// Gets or sets IPSFileName
        /// </summary>
        public string IPSFileName { get; set; }
    }
}
