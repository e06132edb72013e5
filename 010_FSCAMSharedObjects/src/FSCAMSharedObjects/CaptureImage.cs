namespace FSCAMSharedObjects
{
    using System.Xml.Serialization;

    /// <summary>
    /// Class that encapsulates content of CaptureImage data request and response
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "CaptureImage", IsNullable = false)]
    public class CaptureImage
    {
        /// <summary>
        /// Gets or sets the Status
        /// </summary>
        public bool Status { get; set; }
    }
}
