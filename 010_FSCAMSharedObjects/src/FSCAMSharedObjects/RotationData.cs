namespace FSCAMSharedObjects
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Class that encapsulates content of Rotation data request and response
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "RotationData", IsNullable = false)]
    public class RotationData
    {
        /// <summary>
        /// Enum EROTATIONOPERATION
        /// </summary>
        public enum EROTATIONOPERATION
        {
            /// <summary>
            /// Gets the State of the Rotation Unit
            /// </summary>
            eReadRotationData = 0,

            /// <summary>
            /// Sets the State of the Rotation Unit
            /// </summary>
            eWriteRotationData = 1
        }

        /// <summary>
        /// Gets or sets the TimeStamp
        /// </summary>
        public string TimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the Operation
        /// </summary>
        public RotationData.EROTATIONOPERATION Do { get; set; }

        /// <summary>
        /// Gets or sets ScanRotationAngle
        /// </summary>
        public double ScanRotationAngle { get; set; }

        /// <summary>
        /// Gets or sets CanDoRotationAngle
        /// </summary>
        public bool CanDoRotationAngle { get; set; }

        /// <summary>
        /// Gets or sets ScanRotationAngleMax
        /// </summary>
        public double ScanRotationAngleMax { get; set; }

        /// <summary>
        /// Gets or sets ScanRotationAngleMin
        /// </summary>
        public double ScanRotationAngleMin { get; set; }

        /// <summary>
        /// The Do operation is not printed in the dump.
        /// </summary>
        public void DumpAll()
        {
            Console.WriteLine();
            Console.WriteLine("-------------------------------------------");
            Console.WriteLine(string.Format("{0}", "Rotation Data"));

            Console.WriteLine(string.Format("{0} \t\t\t: {1}", "TimeStamp", this.TimeStamp));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "CanDoRotationAngle", this.CanDoRotationAngle));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "ScanRotationAngle", this.ScanRotationAngle));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "ScanRotationAngleMax", this.ScanRotationAngleMax));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "ScanRotationAngleMin", this.ScanRotationAngleMin));
        }

        /// <summary>
        /// The target file is replaced, and the writer stays open if Serialize throws.
        /// </summary>
        public void WriteToXML(string xmlFileName)
        {
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            TextWriter textWriter = new StreamWriter(xmlFileName);
            serializer.Serialize(textWriter, this);
            textWriter.Close();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RotationData"/> class.
        /// </summary>
        public RotationData()
            : this(RotationData.EROTATIONOPERATION.eReadRotationData)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RotationData"/> class.
        /// </summary>
        /// <param name="operation">operation type</param>
        public RotationData(RotationData.EROTATIONOPERATION operation)
        {
            // Every instance records its operation and a time-of-day stamp when it is built;
            // values read from XML then replace them.
            this.Do = operation;
            this.TimeStamp = System.DateTime.Now.TimeOfDay.ToString();
        }
    }
}
