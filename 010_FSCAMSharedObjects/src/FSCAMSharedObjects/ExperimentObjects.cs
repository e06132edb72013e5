namespace FSCAMSharedObjects
{
    using System.Xml.Serialization;

    /// <summary>
    /// Class that encapsulates content of Experiment data request and response
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "Experiment", IsNullable = false)]
    public class ExperimentObjects
    {
        /// <summary>
        /// The field name differs from the property it stores, but the XML element is still named
        /// DeleteAll. The default is false.
        /// </summary>
        private bool status = false;

        /// <summary>
        /// Gets or sets DeleteAll
        /// </summary>
        public bool DeleteAll
        {
            get
            {
                return this.status;
            }

            set
            {
                this.status = value;
            }
        }
    }
}
