namespace FSCAMSharedObjects
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Class that encapsulates content of GetObjectiveData data request and response.
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "GetObjectiveData", IsNullable = false)]
    public class GetObjectiveData
    {
    }

    /// <summary>
    /// Class that encapsulates content of ObjectiveData data request and response.
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "ObjectiveData", IsNullable = false)]
    public class ObjectiveData
    {
        /// <summary>
        /// The array always holds seven slots, and DumpAll and Dump read exactly that many, so any
        /// other length sent over XML must be matched there too.
        /// </summary>
        private Objective[] objective = new Objective[7];

        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectiveData"/> class.
        /// </summary>
        public ObjectiveData()
        {
            // Filling every slot means a fresh instance can be dumped or serialized without null
            // entries; XmlSerializer may replace the whole array when it reads a document.
            for (int index = 0; index < 7; index++)
            {
                this.objective[index] = new Objective();
            }

            // The stamp is the local time of day at construction, such as "14:05:09.1234567", with
            // no date part. Deserialization overwrites it with the sent value when one is present.
            this.TimeStamp = System.DateTime.Now.TimeOfDay.ToString();
        }

        /// <summary>
        /// Gets or sets TimeStamp
        /// </summary>
        public string TimeStamp { get; set; }

        /// <summary>
        /// Gets or sets ActiveSlot
        /// </summary>
        public int ActiveSlot { get; set; }

        /// <summary>
        /// Gets or sets ObjectiveActiveSlot
        /// </summary>
        public string ObjectiveActiveSlot { get; set; }

        /// <summary>
        /// Gets or sets Objective
        /// </summary>
        public Objective[] Objective
        {
            get
            {
                return this.objective;
            }

            set
            {
                // A null or shorter array is accepted here without checks, and Dump then fails on
                // indexes the array does not hold.
                this.objective = value;
            }
        }

        /// <summary>
        /// Dumps All ObjectiveData.
        /// </summary>
        public void DumpAll()
        {
            Console.WriteLine();
            Console.WriteLine("-------------------------------------------");
            Console.WriteLine(string.Format("{0}", "All Objective Data"));

            Console.WriteLine(string.Format("{0} \t\t: {1}", "TimeStamp", this.TimeStamp));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "ActiveSlot", this.ActiveSlot));
            Console.WriteLine(string.Format("{0} \t: {1}", "ObjectiveActiveSlot", this.ObjectiveActiveSlot));

            // The seven-slot count is fixed here, so a replaced array of a different length is
            // printed only up to index six or throws.
            for (int item = 0; item < 7; item++)
            {
                this.Dump(item);
            }
        }

        /// <summary>
        /// Dumps ObjectiveData of one item.
        /// </summary>
        /// <param name="item">the single item to print</param>
        public void Dump(int item)
        {
            // Out-of-range indexes print nothing instead of throwing, which lets callers loop
            // without bounds checks.
            if (item >= 7) { return; }

            if (item < 0) { return; }

            Console.WriteLine();
            Console.WriteLine(string.Format("{0} {1}", "Objective Data", item));

            // FocusOffset is not printed, so a dump does not show every field of an Objective.
            Console.WriteLine(string.Format("{0} \t\t\t: {1}", "Type", this.Objective[item].Type));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "Magnification", this.Objective[item].Magnification));
            Console.WriteLine(string.Format("{0} \t: {1}", "NumericalAperture", this.Objective[item].NumericalAperture));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "Immersion", this.Objective[item].Immersion));
            Console.WriteLine(string.Format("{0} \t: {1}", "ObjectiveDescription", this.Objective[item].ObjectiveDescription));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "CoverGlass", this.Objective[item].CoverGlass));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "ResolutionXY", this.Objective[item].ResolutionXY));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "ResolutionZ", this.Objective[item].ResolutionZ));
            Console.WriteLine(string.Format("{0} \t: {1}", "FreeWorkingDistance", this.Objective[item].FreeWorkingDistance));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "FocusDepth", this.Objective[item].FocusDepth));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "PhaseRing", this.Objective[item].PhaseRing));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "ICPrisms", this.Objective[item].ICPrisms));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "Technique", this.Objective[item].Technique));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "CondPrismDic", this.Objective[item].CondPrismDic));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "UVPinholeOptic", this.Objective[item].UVPinholeOptic));
            Console.WriteLine(string.Format("{0} \t: {1}", "PinholeOptic405", this.Objective[item].PinholeOptic405));
            Console.WriteLine(string.Format("{0} \t\t: {1}", "OrderNumber", this.Objective[item].OrderNumber));
        }

        public void WriteToXML(string xmlFileName)
        {
            // The serializer is built from the runtime type, so a derived class is written with
            // its own members.
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            TextWriter textWriter = new StreamWriter(xmlFileName);
            serializer.Serialize(textWriter, this);
            // Close is not reached if Serialize throws, and the file handle then stays open until
            // finalization.
            textWriter.Close();
        }
    }

    /// <summary>
    /// Class that encapsulates content of Objective data request and response.
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "Objective", IsNullable = false)]
    public class Objective
    {
        /// <summary>
        /// Gets or sets Type
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets Magnification
        /// </summary>
        public string Magnification { get; set; }

        /// <summary>
        /// Gets or sets NumericalAperture
        /// </summary>
        public string NumericalAperture { get; set; }

        /// <summary>
        /// Gets or sets Immersion
        /// </summary>
        public string Immersion { get; set; }

        /// <summary>
        /// Gets or sets ObjectiveDescription
        /// </summary>
        public string ObjectiveDescription { get; set; }

        /// <summary>
        /// Gets or sets CoverGlass
        /// </summary>
        public string CoverGlass { get; set; }

        /// <summary>
        /// Gets or sets ResolutionXY
        /// </summary>
        public string ResolutionXY { get; set; }

        /// <summary>
        /// Gets or sets ResolutionZ
        /// </summary>
        public string ResolutionZ { get; set; }

        /// <summary>
        /// Gets or sets FreeWorkingDistance
        /// </summary>
        public string FreeWorkingDistance { get; set; }

        /// <summary>
        /// Gets or sets FocusDepth
        /// </summary>
        public string FocusDepth { get; set; }

        /// <summary>
        /// Gets or sets the FocusOffset
        /// </summary>
        public string FocusOffset { get; set; }

        /// <summary>
        /// Gets or sets the PhaseRing
        /// </summary>
        public string PhaseRing { get; set; }

        /// <summary>
        /// Gets or sets the ICPrisms
        /// </summary>
        public string ICPrisms { get; set; }

        /// <summary>
        /// Gets or sets the Technique
        /// </summary>
        public string Technique { get; set; }

        /// <summary>
        /// Gets or sets the CondPrismDic
        /// </summary>
        public string CondPrismDic { get; set; }

        /// <summary>
        /// Gets or sets the UVPinholeOptic
        /// </summary>
        public string UVPinholeOptic { get; set; }

        /// <summary>
        /// Gets or sets the PinholeOptic405
        /// </summary>
        public string PinholeOptic405 { get; set; }

        /// <summary>
        /// Gets or sets the OrderNumber
        /// </summary>
        public string OrderNumber { get; set; }
    }
}
