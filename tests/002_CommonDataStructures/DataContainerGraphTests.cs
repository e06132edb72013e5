/*
 * Builds a one-channel image of four doubles through the data manager and checks that
 * DataContainerGraph reads them back as points. The manager gets a log file, start-up memory and
 * Init before any image is created.
 */
using System.Drawing;
using System.IO;
using CommonDataStructures;
using CommonlLifeToolStuctures;
using TaldeVel;
using Xunit;

namespace Tests.CommonDataStructuresTests
{
	public class DataContainerGraphTests
	{
		[Fact]
		public unsafe void ValueRangeOfARealChannelGivesItsValues()
		{
			DataManager.SetLogFileName(Path.Combine(Path.GetTempPath(), "DCLogFile.log"));
			DataManager.AllocVirtualMemoryForStartUp();
			DataManager.Instance.Init();
			DMImageDescription desc = new DMImageDescription();
			DMDimensionDescription x = new DMDimensionDescription();
			x.DimID = EDimIdentifier.eDim_x;
			x.NumberOfElements = 4;
			x.Length = 3.0;
			// A step of 8 bytes fits the doubles written below, so the four values lie back to
			// back.
			x.MemoryIncrement = new DMMemoryIncrement(8, 0);
			desc.AddDimDescription(x, false);
			DMChannelDescription channel = new DMChannelDescription();
			channel.DataType = EDataType.eFloat;
			channel.Resolution = 64;
			desc.AddChannelDescription(channel, false);
			DMImage image = DMImage.CreateNewImage("Real graph", "", desc);
			using (MemoryAccess mem = image.GetMemory(true))
			{
				double* p = (double*)mem.GetMemoryPtr();
				for (int i = 0; i < 4; i++)
					p[i] = 1.5 + i;
			}

			PointF[] points = new DataContainerGraph(image).GetValueRange(0, 3, false, 0);
			Assert.Equal(new[] { 1.5f, 2.5f, 3.5f, 4.5f }, System.Array.ConvertAll(points, pt => pt.Y));
			// X comes out as 0 to 3 for the range 0..3.
			Assert.Equal(new[] { 0f, 1f, 2f, 3f }, System.Array.ConvertAll(points, pt => pt.X));
		}
	}
}
