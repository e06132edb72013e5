/*
 * Checks that a DetectorData written with WriteToXML deserializes with XmlSerializer and keeps its
 * spectrum unit, its total count and a dye name set on the second detector entry.
 */
using System.IO;
using System.Xml.Serialization;
using FSCAMSharedObjects;
using Xunit;

namespace Tests.FSCAMSharedObjectsTests
{
	public class DetectorDataTests
	{
		[Fact]
		public void WrittenXmlReadsBack()
		{
			DetectorData data = new DetectorData { SpectrumUnit = "nm", CountTotal = 2 };
			// Index 1 is used straight after construction, so the test relies on a new
			// DetectorData already holding at least two detector entries.
			data.Detector[1].DyeName = "GFP";
			string file = Path.GetTempFileName();
			data.WriteToXML(file);
			DetectorData read;
			using (StreamReader reader = new StreamReader(file))
				read = (DetectorData)new XmlSerializer(typeof(DetectorData)).Deserialize(reader);
			Assert.Equal("nm", read.SpectrumUnit);
			Assert.Equal(2, read.CountTotal);
			Assert.Equal("GFP", read.Detector[1].DyeName);
		}
	}
}
