/*
 * Checks object tracking. Bright blocks are written into a black 64 x 64 image, and either
 * Command_ObjectTracking or the ObjectTrackingEvent processor finds the largest object. That
 * object's bounding box is stored as GUISubjectNode's MatrixRoi, and its offset from the centred
 * position is returned with X in the upper and Y in the lower 16 bits. The second test replays the
 * command's image-analysis steps through reflection to check each found object's area, bounds and
 * enabled state. The Screener stub reports no reversed or flipped axis, so the offsets come back
 * untransformed.
 */
using GUISubject.HWServerSyncMessageProcessors;
using System.Xml;
using System.Drawing;
using System.IO;
using System.Reflection;
using ALRATO.IA;
using ALRATO.IA.Feature;
using ALRATO.IA.Measurement;
using GUISubject;
using GUISubject.Commands;
using GUISubject.Interfaces;
using TaldeVel;
using Xunit;

namespace Tests.GUISubjectTests
{
	[Collection("GUISubject data container")]
	public class ObjectTrackingTests
	{
		private class Screener : IMatrixScreener
		{
			public bool TrackXRevert { get { return false; } }
			public bool TrackYRevert { get { return false; } }
			public bool TrackXYFlipped { get { return false; } }
		}

		/// <summary>
		/// One channel of one byte per pixel: x steps 1 byte and y steps width bytes, so pixel (x,
		/// y) lies at y * width + x, the index the drawing loops use.
		/// </summary>
		private static DMImageDescription GrayImage(ulong width, ulong height)
		{
			DMImageDescription desc = new DMImageDescription();
			DMDimensionDescription x = new DMDimensionDescription();
			x.DimID = EDimIdentifier.eDim_x;
			x.NumberOfElements = width;
			x.Length = 10.0;
			x.MemoryIncrement = new DMMemoryIncrement(1, 0);
			desc.AddDimDescription(x, false);
			DMDimensionDescription y = new DMDimensionDescription();
			y.DimID = EDimIdentifier.eDim_y;
			y.NumberOfElements = height;
			y.Length = 10.0;
			y.MemoryIncrement = new DMMemoryIncrement(width, 0);
			desc.AddDimDescription(y, false);
			DMChannelDescription channel = new DMChannelDescription();
			channel.ChannelTag = EChannelTag.eChan_G;
			desc.AddChannelDescription(channel, false);
			return desc;
		}

		[Fact]
		public unsafe void TheLargestObjectGivesTheOffsetToTheImageCentre()
		{
			UiThread.Run(() =>
			{
				DataContainer.Connect();
				// A bright 20 x 16 block at (8, 30) on a black 64 x 64 image.
				DMImage image = DMImage.CreateNewImage("Tracking", "", GrayImage(64, 64));
				// The MemoryAccess is disposed before the command runs, so all writes are done
				// when the image is analysed.
				using (MemoryAccess mem = image.GetMemory(true))
				{
					byte* p = (byte*)mem.GetMemoryPtr();
					for (int y = 0; y < 64; y++)
						for (int x = 0; x < 64; x++)
							p[y * 64 + x] = (byte)(x >= 8 && x < 28 && y >= 30 && y < 46 ? 220 : 0);
				}
				Command_ObjectTracking cmd = new Command_ObjectTracking(new Screener());
				cmd.DCImageID = image.ElementID;
				Assert.True(cmd.Do());

				// The command leaves the tracked object's bounding box in MatrixRoi.
				Rectangle roi = GUISubjectNode.Instance.MatrixRoi.Value;
				Assert.Equal(new Rectangle(8, 30, 20, 16), roi);
				// Centred, the block would start at (22, 24): X in the high, Y in the low 16 bits.
				Assert.Equal(8 - 22, cmd.Result >> 16);
				// Y = 30 - 24 = 6; casting the low half to short keeps the sign of a negative Y.
				Assert.Equal(30 - 24, (short)(cmd.Result & 0xffff));
				image.Delete();
			});
		}
			[Fact]
		public unsafe void ObjectTrackingEventOfThreeBlobsFindsThreeObjectsAndTracksTheLargest()
		{
			UiThread.Run(() =>
			{
				DataContainer.Connect();
				// Three bright blocks on a black 64 x 64 image; the 20 x 16 block at (8, 30) is the largest.
				DMImage image = DMImage.CreateNewImage("Tracking3", "", GrayImage(64, 64));
				using (MemoryAccess mem = image.GetMemory(true))
				{
					byte* p = (byte*)mem.GetMemoryPtr();
					for (int y = 0; y < 64; y++)
						for (int x = 0; x < 64; x++)
							p[y * 64 + x] = (byte)((x >= 8 && x < 28 && y >= 30 && y < 46)
								|| (x >= 40 && x < 52 && y >= 6 && y < 16)
								|| (x >= 44 && x < 52 && y >= 48 && y < 56) ? 220 : 0);
				}
				XmlDocument doc = new XmlDocument();
				// The message names the image and carries the threshold and the switches for small
				// and boundary objects.
				doc.LoadXml("<ObjectTrackingEvent DCImageID=\"" + image.ElementID + "\" Threshold=\"9\" DisableSmallObjects=\"1\" DisableBoundaryObjects=\"1\"/>");
				HWServerSyncMessageObjectTrackingEventProcessor processor = new HWServerSyncMessageObjectTrackingEventProcessor(new Screener());
				Assert.True(processor.AllowMessageBeingProcessed(doc.DocumentElement, null));
				int result = processor.ProcessMessage(doc.DocumentElement, null);

				Assert.Equal(new Rectangle(8, 30, 20, 16), GUISubjectNode.Instance.MatrixRoi.Value);
				Assert.Equal(8 - 22, result >> 16);
				Assert.Equal(30 - 24, (short)(result & 0xffff));

				// The command keeps and sends only the tracked object; the objects it found are
				// measured on the way (GetTrackingObject stores area and borders on each). Its
				// steps of DetectTissueSections on the same image:
				Command_ObjectTracking cmd = new Command_ObjectTracking(new Screener());
				BindingFlags own = BindingFlags.Instance | BindingFlags.NonPublic;
				// The steps are non-public instance methods, so they are reached through
				// reflection with these flags.
				Bitmap bm = (Bitmap)typeof(Command_ObjectTracking).GetMethod("DMImageToBitmap", own).Invoke(cmd, new object[] { image });
				// Same order as the command: adaptive threshold with the command's own
				// ThresholdValue, then closing and opening with a 7 x 7 disc.
				Bitmap map = new ALRATO.IA.Threshold.Adaptive(cmd.ThresholdValue).Apply(bm);
				map = new ALRATO.IA.Morphology.Close(new ALRATO.IA.SE.Circle7x7().Set()).Set(map);
				map = new ALRATO.IA.Morphology.Open(new ALRATO.IA.SE.Circle7x7().Set()).Set(map);
				// Wrapped in an object array so the same array can be passed as the argument list
				// to GetTrackingObject.
				object[] found = { new ExtractImageObjects().Apply(map) };
				// DisableSmallObjects marks objects below SmallObjectSize as disabled; only the 8
				// x 8 block ends up disabled.
				typeof(Command_ObjectTracking).GetMethod("DisableSmallObjects", own).Invoke(cmd, new object[] { found[0], cmd.SmallObjectSize });
				ImageObject tracked = (ImageObject)typeof(Command_ObjectTracking).GetMethod("GetTrackingObject", own).Invoke(cmd, found);
				ImageObject[] objects = (ImageObject[])found[0];

				// Row by row from the top: (40, 6) 12 x 10, (8, 30) 20 x 16, (44, 48) 8 x 8; the
				// 7x7 disc of the opening cuts 3 pixels off each corner.
				Assert.Equal(3, objects.Length);
				// Areas are the block size less 12 pixels, three per corner: 12 x 10 = 120 gives
				// 108, 320 gives 308 and 64 gives 52.
				AssertObject(objects[0], 120 - 12, 40, 6, 12, 10, true);
				AssertObject(objects[1], 320 - 12, 8, 30, 20, 16, true);
				AssertObject(objects[2], 64 - 12, 44, 48, 8, 8, false);
				// The tracked object is the same instance as the largest found object.
				Assert.Same(objects[1], tracked);
				image.Delete();
			});
		}

		/// <summary>
		/// XMax and YMax are compared with start plus size, so they are exclusive bounds: 40 + 12 =
		/// 52 for the first block.
		/// </summary>
		private static void AssertObject(ImageObject io, double area, double x, double y, double width, double height, bool enabled)
		{
			Assert.Equal(area, Feature(io, FSFEATURE.Area));
			Assert.Equal(x, Feature(io, FSFEATURE.XMin));
			Assert.Equal(y, Feature(io, FSFEATURE.YMin));
			Assert.Equal(x + width, Feature(io, FSFEATURE.XMax));
			Assert.Equal(y + height, Feature(io, FSFEATURE.YMax));
			Assert.Equal(enabled, io.ImgEnabled);
		}

		/// <summary>
		/// Returns the value of the first feature of the given type; a missing feature fails the
		/// test with its type in the message.
		/// </summary>
		private static double Feature(ImageObject io, FSFEATURE type)
		{
			foreach (FeatureObject feature in io.ImgFeatures)
				if (feature.FeatureTyp == type)
					return feature.FeatureValue;
			throw new Xunit.Sdk.XunitException("no feature " + type);
		}
	}
}
