/*
 * Checks the shared LUT repository. Named built-in tables expand into RGB arrays of 2^bits entries
 * with the expected end and middle colours, and a bar bitmap runs from the first to the last
 * entry. A custom table is added only once per name, and per-image LUT settings are derived from
 * the channel descriptions and then kept per element. Every test goes through the one
 * LUTRepository.Instance, so a table added in one test stays visible to tests run later in the
 * same process.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using CommonlLifeToolStuctures;
using TaldeVel;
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
			// The argument is a bit depth: 8 bits give 2^8 = 256 entries, and the 12 bits below
			// give 4096; in both, the last entry is the table's top colour.
			RGBColor[] table = green.GetRGBArray(8);
			Assert.Equal(256, table.Length);
			Assert.Equal("(0,0,0)", table[0].ToString());
			Assert.Equal("(0,255,0)", table[255].ToString());
			Assert.Equal(0, table[128].R + table[128].B);
			// Entry 128 of a 0..255 green ramp sits near half of 255, so either 127 or 128 is
			// accepted whichever way the ramp rounds, with red and blue both 0.
			Assert.InRange(table[128].G, 127, 128);

			RGBColor[] table12 = green.GetRGBArray(12);
			Assert.Equal(4096, table12.Length);
			Assert.Equal("(0,255,0)", table12[4095].ToString());
			Assert.False(green.IsCustomLUT);
		}

		[Fact]
		public void OverAndUndermodulatedValuesAreMarked()
		{
			// The marked table changes only its ends: the lowest entry is blue and the top entries
			// are red, while the middle stays grey with equal red and blue near half.
			RGBColor[] table = LUTRepository.Instance.GetLUT("Glow (O&U)").GetRGBArray(8);
			Assert.Equal("(0,0,255)", table[0].ToString());
			Assert.Equal(table[128].R, table[128].B);
			Assert.InRange(table[128].R, 127, 128);
			// Both 254 and 255 are red, so the marked top band covers more than just the last
			// entry.
			Assert.Equal("(255,0,0)", table[254].ToString());
			Assert.Equal("(255,0,0)", table[255].ToString());
		}

		[Fact]
		public void HorizontalBarRunsFromTheBottomToTheTopEntry()
		{
			// A 40x2 bar with false as the second argument: column 0 carries entry 0 (blue) and
			// column 39 the top entry (red), so the entries run from low to high, left to right.
			using (Bitmap bar = LUTRepository.Instance.GetLUT("Glow (O&U)").GetBitmap(new Size(40, 2), false))
			{
				Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), bar.GetPixel(0, 1).ToArgb());
				Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), bar.GetPixel(39, 1).ToArgb());
			}
		}

		[Fact]
		public void CustomLUTIsAddedOnceByName()
		{
			// The repository is process-wide, so this check needs that no earlier test has added
			// the name.
			Assert.Null(LUTRepository.Instance.GetLUT("MyCustom"));
			ArrayList segments = new ArrayList();
			segments.Add(new RGBColor[] { new RGBColor(10, 20, 30), new RGBColor(40, 50, 60) });
			// One segment of two colours: its last colour lands at entry 255 of an 8-bit table, so
			// the segment spans the whole range.
			LUT custom = new LUT("MyCustom", true, segments, RGBColor.Empty, RGBColor.Empty, false);
			int count = LUTRepository.Instance.AvailableLUTs.Length;
			LUTRepository.Instance.AddCustomLUT(custom);
			// A second, distinct object with the same name is ignored. The count grows by one
			// only, and GetLUT still returns the first instance.
			LUTRepository.Instance.AddCustomLUT(new LUT("MyCustom", true, segments, RGBColor.Empty, RGBColor.Empty, false));
			Assert.Equal(count + 1, LUTRepository.Instance.AvailableLUTs.Length);
			Assert.Same(custom, LUTRepository.Instance.GetLUT("MyCustom"));
			Assert.Equal("(40,50,60)", custom.GetRGBArray(8)[255].ToString());
		}

		[Fact]
		public void ImageLUTSettingsFollowTheChannelTagsAndAreKeptPerImage()
		{
			DataManager.SetLogFileName(Path.Combine(Path.GetTempPath(), "DCLogFile.log"));
			DataManager.AllocVirtualMemoryForStartUp();
			// DataManager is given a log file and start-up memory before Init; every test here
			// that builds images starts with these three steps.
			DataManager.Instance.Init();

			DMImageDescription desc = new DMImageDescription();
			DMDimensionDescription x = new DMDimensionDescription();
			x.DimID = EDimIdentifier.eDim_x;
			x.NumberOfElements = 2;
			x.Length = 2.0;
			x.MemoryIncrement = new DMMemoryIncrement(1, 0);
			desc.AddDimDescription(x, false);
			DMChannelDescription red = new DMChannelDescription();
			red.ChannelTag = EChannelTag.eChan_R;
			red.LUTName = "Gray";
			desc.AddChannelDescription(red, false);
			DMChannelDescription other = new DMChannelDescription();
			other.LUTName = "Spectrum";
			desc.AddChannelDescription(other, false);
			DMImage image = DMImage.CreateNewImage("LUT image", "", desc);

			// Settings come one per channel. The channel tagged red gets the "Red" table although
			// its description names "Gray", while the untagged channel keeps its own LUTName.
			LUTSetting[] settings = LUTRepository.Instance.GetLUTSettings(image.ElementID);
			Assert.Equal(2, settings.Length);
			Assert.Equal("Red", settings[0].ImageLUT);
			Assert.Equal("Spectrum", settings[1].ImageLUT);
			settings[1].RangeEnd = 0.5;
			// The next call returns the same array instance, so edits such as RangeEnd = 0.5 stay
			// with the image; an element that is not an image gets an empty array.
			Assert.Same(settings, LUTRepository.Instance.GetLUTSettings(image.ElementID));
			Assert.Equal(0.5, LUTRepository.Instance.GetLUTSettings(image.ElementID)[1].RangeEnd);

			DMExperiment experiment = DMExperiment.CreateNewExperiment("no image");
			Assert.Empty(LUTRepository.Instance.GetLUTSettings(experiment.ElementID));
		}
	}
}
