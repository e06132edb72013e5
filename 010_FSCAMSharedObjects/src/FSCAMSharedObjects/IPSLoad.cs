namespace FSCAMSharedObjects
{
    using System.Xml.Serialization;

    /// <summary>
    /// Class that encapsulates content of IPSLoad data request and response
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "IPSLoad", IsNullable = false)]
    public class IPSLoad
    {
        /// <summary>
        /// Gets or sets IPSFileName
        /// </summary>
        public string IPSFileName { get; set; }
    }
}
