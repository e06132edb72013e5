namespace FSCAMSharedObjects
{
    using System.Xml.Serialization;

    /// <summary>
    /// Class that encapsulates content of SEQActivate data request and response
    /// </summary>
    [XmlRoot(ElementName = "SEQActivate", IsNullable = false)]
    public class SEQActivate
    {
        /// <summary>
        /// Gets or sets IsActive
        /// </summary>
        public bool IsActive { get; set; }
    }
}
