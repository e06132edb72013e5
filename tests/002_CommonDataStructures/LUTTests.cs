using System.Collections;
using CommonDataStructures.LUTs;
using Xunit;

namespace Tests.CommonDataStructuresTests
{
	public class LUTTests
	{
		[Fact]
		public void RepositoryLUTMapsValuesAsItsTableSays()
		{
			LUT green = LUTRepository.Instance.GetLUT("Green");
			RGBColor[] table = green.GetRGBArray(8);
			Assert.Equal(256, table.Length);
			Assert.Equal("(0,0,0)", table[0].ToString());
			Assert.Equal("(0,255,0)", table[255].ToString());
			Assert.Equal(0, table[128].R + table[128].B);
			Assert.InRange(table[128].G, 127, 128);

			RGBColor[] table12 = green.GetRGBArray(12);
			Assert.Equal(4096, table12.Length);
			Assert.Equal("(0,255,0)", table12[4095].ToString());
			Assert.False(green.IsCustomLUT);
		}

		[Fact]
		public void OverAndUndermodulatedValuesAreMarked()
		{
			RGBColor[] table = LUTRepository.Instance.GetLUT("Glow (O&U)").GetRGBArray(8);
			Assert.Equal("(0,0,255)", table[0].ToString());
			Assert.Equal(table[128].R, table[128].B);
			Assert.InRange(table[128].R, 127, 128);
			Assert.Equal("(255,0,0)", table[254].ToString());
			Assert.Equal("(255,0,0)", table[255].ToString());
		}

		[Fact]
		public void CustomLUTIsAddedOnceByName()
		{
			Assert.Null(LUTRepository.Instance.GetLUT("MyCustom"));
			ArrayList segments = new ArrayList();
			segments.Add(new RGBColor[] { new RGBColor(10, 20, 30), new RGBColor(40, 50, 60) });
			LUT custom = new LUT("MyCustom", true, segments, RGBColor.Empty, RGBColor.Empty, false);
			int count = LUTRepository.Instance.AvailableLUTs.Length;
			LUTRepository.Instance.AddCustomLUT(custom);
			LUTRepository.Instance.AddCustomLUT(new LUT("MyCustom", true, segments, RGBColor.Empty, RGBColor.Empty, false));
			Assert.Equal(count + 1, LUTRepository.Instance.AvailableLUTs.Length);
			Assert.Same(custom, LUTRepository.Instance.GetLUT("MyCustom"));
			Assert.Equal("(40,50,60)", custom.GetRGBArray(8)[255].ToString());
		}
	}
}
