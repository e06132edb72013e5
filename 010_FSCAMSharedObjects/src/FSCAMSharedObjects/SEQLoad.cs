namespace FSCAMSharedObjects
{
    using System.Xml.Serialization;

    /// <summary>
    /// Class that encapsulates content of SEQLoad data request and response
    /// </summary>
    [XmlRoot(ElementName = "SEQLoad", IsNullable = false)]
    public class SEQLoad
    {
        /// <summary>
        /// SEQUENTIAL Modus
        /// </summary>
        public enum ESEQUENTIALMODE
        {
            /// <summary>SEQUENTIAL scan of stacks</summary>
            eSequentialStack = 0,

            /// <summary>SEQUENTIAL scan of lines</summary>
            eSequentialLine = 1,

            /// <summary>SEQUENTIAL scan of frames</summary>
            eSequentialFrame = 2,
        }

        /// <summary>
        /// Gets or sets SEQScanMode
        /// </summary>
        public SEQLoad.ESEQUENTIALMODE SEQScanMode { get; set; }

        /// <summary>
        /// Gets or sets SEQFileName
        /// </summary>
        public string SEQFileName { get; set; }
    }
}
