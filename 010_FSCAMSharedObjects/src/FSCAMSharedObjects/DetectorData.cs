namespace FSCAMSharedObjects
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Class that encapsulates content of DetectorData data request and response
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "DetectorData", IsNullable = false)]
    public class DetectorData
    {
        /// <summary>
        /// Ten slots are allocated; Dump and the CountTotal clamp in DumpAll both assume this size.
        /// </summary>
        private Detector[] detector = new Detector[10];

        /// <summary>
        /// Initializes a new instance of the <see cref="DetectorData"/> class.
        /// </summary>
        public DetectorData()
        {
            for (int index = 0; index < 10; index++)
            {
                // Every slot gets an empty Detector, so a new instance dumps zeros and blanks
                // rather than failing on null.
                this.Detector[index] = new Detector();
            }

            // Only the time of day is kept, such as "09:30:00.5000000", so two stamps from
            // different days can read the same.
            this.TimeStamp = System.DateTime.Now.TimeOfDay.ToString();
        }

        /// <summary>
        /// Gets or sets TimeStamp
        /// </summary>
        public string TimeStamp { get; set; }

        /// <summary>
        /// Gets or sets DetectionSpectrumBegin
        /// </summary>
        public double DetectionSpectrumBegin { get; set; }

        /// <summary>
        /// Gets or sets DetectionSpectrumEnd
        /// </summary>
        public double DetectionSpectrumEnd { get; set; }

        /// <summary>
        /// Gets or sets ExcitationSpectrumBegin
        /// </summary>
        public double ExcitationSpectrumBegin { get; set; }

        /// <summary>
        /// Gets or sets ExcitationSpectrumEnd
        /// </summary>
        public double ExcitationSpectrumEnd { get; set; }

        /// <summary>
        /// Gets or sets SpectrumUnit
        /// </summary>
        public string SpectrumUnit { get; set; }

        /// <summary>
        /// Gets or sets CountTotal
        /// </summary>
        public int CountTotal { get; set; }

        /// <summary>
        /// Gets or sets CountActive
        /// </summary>
        public int CountActive { get; set; }

        /// <summary>
        /// Gets or sets Detector
        /// </summary>
        public Detector[] Detector
        {
            get
            {
                return this.detector;
            }

            set
            {
                // A null or shorter array replaces the ten preset slots without checks, and Dump
                // then fails on the missing indexes.
                this.detector = value;
            }
        }

        /// <summary>
        /// Dumps All DetectorData.
        /// </summary>
        public void DumpAll()
        {
            // Writing back into CountTotal changes the object itself, so a reported 12 becomes 10
            // from then on, and that value is what WriteToXML later saves. A negative count is
            // left as it is and prints no detectors.
            if (this.CountTotal >= 10)
            {
                this.CountTotal = 10;
            }

            Console.WriteLine();
            Console.WriteLine("-------------------------------------------");
            Console.WriteLine(string.Format("{0}", "All Detector Data"));

            Console.WriteLine(string.Format("{0} \t\t\t: {1}", "TimeStamp", this.TimeStamp));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "DetectionSpectrumBegin", this.DetectionSpectrumBegin));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "DetectionSpectrumEnd", this.DetectionSpectrumEnd));
            Console.WriteLine(string.Format("{0} \t: {1}", "ExcitationSpectrumBegin", this.ExcitationSpectrumBegin));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "ExcitationSpectrumEnd", this.ExcitationSpectrumEnd));
            Console.WriteLine(string.Format("{0} \t\t\t: {1}", "SpectrumUnit", this.SpectrumUnit));
            Console.WriteLine(string.Format("{0} \t\t\t: {1}", "CountTotal", this.CountTotal));
            Console.WriteLine(string.Format("{0} \t\t\t: {1}", "CountActive", this.CountActive));

            // Only the first CountTotal detectors are printed, not all ten slots, so detectors
            // past that count are left out.
            for (int item = 0; item < this.CountTotal; item++)
            {
                this.Dump(item);
            }
        }

        /// <summary>
        /// Dumps DetectorData of one item.
        /// </summary>
        /// <param name="item">the single item to print</param>
        public void Dump(int item)
        {
            // Indexes outside 0 to 9 are ignored quietly.
            if (item >= 10) { return; }

            if (item < 0) { return; }

            // The units are read before printing so each value line can carry its own unit next to
            // the number.
            string highVoltUnit = this.Detector[item].HighVoltageUnit;
            string offsetUnit = this.Detector[item].OffsetUnit;
            // The wavelength unit comes from the shared SpectrumUnit, not from the detector, so
            // all detectors show the same unit.
            string wavelengthUnit = this.SpectrumUnit;

            Console.WriteLine();
            Console.WriteLine(string.Format("{0} {1}", "Detector Data for detector no.", item));

            Console.WriteLine(string.Format("{0} \t\t\t: {1}", "Channel", this.Detector[item].Channel));
            Console.WriteLine(string.Format("{0} \t\t\t: {1}", "IsActive", this.Detector[item].IsActive));
            Console.WriteLine(string.Format("{0} \t\t\t: {1}", "ChannelName", this.Detector[item].ChannelName));
            Console.WriteLine(string.Format("{0} \t\t\t: {1}", "Channel2ndName", this.Detector[item].Channel2ndName));
            Console.WriteLine(string.Format("{0} \t\t\t: {1}", "DyeName", this.Detector[item].DyeName));
            // The extra space in the label is part of the printed text and affects column
            // alignment.
            Console.WriteLine(string.Format("{0} \t\t: {1} {2}", "HighVoltageMin ", this.Detector[item].HighVoltageMin, highVoltUnit));
            Console.WriteLine(string.Format("{0} \t\t\t: {1} {2}", "HighVoltageMax", this.Detector[item].HighVoltageMax, highVoltUnit));
            Console.WriteLine(string.Format("{0} \t\t\t: {1} {2}", "HighVoltage", this.Detector[item].HighVoltage, highVoltUnit));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "HighVoltageUnit", this.Detector[item].HighVoltageUnit));
            Console.WriteLine(string.Format("{0} \t\t\t: {1} {2}", "OffsetMin", this.Detector[item].OffsetMin, offsetUnit));
            Console.WriteLine(string.Format("{0} \t\t\t: {1} {2}", "OffsetMax", this.Detector[item].OffsetMax, offsetUnit));
            Console.WriteLine(string.Format("{0} \t\t\t\t: {1} {2}", "Offset", this.Detector[item].Offset, offsetUnit));
            Console.WriteLine(string.Format("{0} \t\t\t: {1}", "OffsetUnit", this.Detector[item].OffsetUnit));
            Console.WriteLine(string.Format("{0} \t\t\t: {1} {2}", "LeftWaveLength", this.Detector[item].LeftWaveLength, wavelengthUnit));
            Console.WriteLine(string.Format("{0} \t\t: {1} {2}", "RightWaveLength", this.Detector[item].RightWaveLength, wavelengthUnit));
            // The margin is printed without a unit.
            Console.WriteLine(string.Format("{0} \t\t: {1}", "WaveLengthMarginMin", this.Detector[item].WaveLengthMarginMin));
        }

        /// <summary>
        /// Each call overwrites the named file, and if serialization throws the writer is not
        /// closed.
        /// </summary>
        public void WriteToXML(string xmlFileName)
        {
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            TextWriter textWriter = new StreamWriter(xmlFileName);
            serializer.Serialize(textWriter, this);
            textWriter.Close();
        }
    }

    /// <summary>
    /// Class that encapsulates content of Detector data request and response
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "Detector", IsNullable = false)]
    public class Detector
    {
        /// <summary>
        /// Gets or sets Channel2ndName
        /// </summary>
        public string Channel2ndName { get; set; }

        /// <summary>
        /// Gets or sets DyeName
        /// </summary>
        public string DyeName { get; set; }

        /// <summary>
        /// Gets or sets HighVoltageUnit
        /// </summary>
        public string HighVoltageUnit { get; set; }

        /// <summary>
        /// Gets or sets OffsetUnit
        /// </summary>
        public string OffsetUnit { get; set; }

        /// <summary>
        /// Gets or sets ChannelName
        /// </summary>
        public string ChannelName { get; set; }

        /// <summary>
        /// Gets or sets High Voltage Max
        /// </summary>
        public double HighVoltageMax { get; set; }

        /// <summary>
        /// Gets or sets High Voltage Min
        /// </summary>
        public double HighVoltageMin { get; set; }

        /// <summary>
        /// Gets or sets the Offset
        /// </summary>
        public double Offset { get; set; }

        /// <summary>
        /// Gets or sets the OffSet Max
        /// </summary>
        public double OffsetMax { get; set; }

        /// <summary>
        /// Gets or sets the Offset Min
        /// </summary>
        public double OffsetMin { get; set; }

        /// <summary>
        /// Gets or sets the Right Wave Length
        /// </summary>
        public double RightWaveLength { get; set; }

        /// <summary>
        /// Gets or sets the Left Wave Length
        /// </summary>
        public double LeftWaveLength { get; set; }

        /// <summary>
        /// Gets or sets the Wave Length Margin Min
        /// </summary>
        public double WaveLengthMarginMin { get; set; }

        /// <summary>
        /// Gets or sets the HighVoltage
        /// </summary>
        public double HighVoltage { get; set; }

        /// <summary>
        /// Gets or sets the flag whether Detector is active
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets the Channel
        /// </summary>
        public int Channel { get; set; }
    }
}
