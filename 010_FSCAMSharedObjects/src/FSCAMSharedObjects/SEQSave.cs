namespace FSCAMSharedObjects
{
    using System.Xml.Serialization;

    /// <summary>
    /// Class that encapsulates content of SEQSave data request and response
    /// </summary>
    [XmlRoot(ElementName = "SEQSave", IsNullable = false)]
    public class SEQSave
    {
        /// <summary>
        /// Gets or sets SEQFileName
        /// </summary>
        public string SEQFileName { get; set; }
    }
}
