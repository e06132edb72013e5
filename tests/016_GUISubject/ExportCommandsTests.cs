/*
 * Runs the TIFF and ASCII export commands on a small two-channel image selected in the experiment
 * tree and checks the files they write. Stub classes replace the export dialog, the viewer, the
 * cursor and the message box. The dialog stub confirms at once, using the folder and options the
 * test sets, and counts how often it was shown. The message stub records every message. Each test
 * gets its own temporary folder, which Dispose removes. TIFF pixels are compared with the grey
 * LUT, and the text file is compared with the sample formula.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using CommonDataStructures.MessageNotification;
using CommonDataStructures.ROIs;
using GUISubject;
using GUISubject.Commands;
using GUISubject.Interfaces;
using ImageProcessing;
using TaldeVel;
using Xunit;
using ImageTests = Tests.ImageProcessingTests.ImageProcessingFilterTests;

namespace Tests.GUISubjectTests
{
	/// <summary>
	/// Joins the serial collection shared with the other tests that use the data-container client.
	/// </summary>
	[Collection("GUISubject data container")]
	public class ExportCommandsTests : IDisposable
	{
		// Confirms the export dialog with the folder set, without showing a form.
		private class Opener : IDialogExportImageOpener
		{
			/// <summary>
			/// Returns a new empty list on every read, so no annotations are ever offered to or
			/// kept from the command.
			/// </summary>
			public ArrayList Annotations { get { return new ArrayList(); } }
			public bool AnotationsAllowed { get; set; }
			public bool DirectoriesUsedEnabled { get; set; }
			public bool ExportLUT { get; set; }
			public bool ExportROIs { get; set; }
			public bool ExportViews { get; set; }
			public uint MaxChannelResolution { get; set; }
			public string OutputFolder { get; set; }
			public int Quality { get; set; }
			public bool RAWImage { get; set; }
			public bool ROIsAvailable { get; set; }
			public bool UseDirectories { get; set; }
			public bool UseOverlays { get; set; }
			public bool UseRGBProperties { get; set; }
			public bool UseStoredAnnotations { get; set; }
			public bool ViewsAvailable { get; set; }
			public int Shown;
			/// <summary>
			/// Every dialog counts as shown once and reports confirmation, so the command goes on
			/// with the properties the test already set.
			/// </summary>
			public bool ShowASCIIDialog() { Shown++; return true; }
			public bool ShowDicomDialog() { Shown++; return true; }
			public bool ShowJpegDialog() { Shown++; return true; }
			public bool ShowTiffDialog() { Shown++; return true; }
		}

		// A viewer with no plug-ins and no regions.
		private class Viewer : IViewer
		{
			/// <summary>
			/// Subscriptions are dropped, so this viewer never raises an event.
			/// </summary>
			public event EventHandler CurrentRoiSetChanged { add { } remove { } }
			public event EventHandler ActiveChannelsChanged { add { } remove { } }
			public event EventHandler FrameIndexChanged { add { } remove { } }
			public event EventHandler CrosshairPositionChanged { add { } remove { } }
			public void DisplayImage(DMImage dmImage) { }
			public FilterPlugin[] FilterPlugins { get { return new FilterPlugin[0]; } }
			public ROISet CurrentRoiSet { get; set; }
			public bool IsRgbImage { get { return false; } }
			public bool SplitRgbChannels { get { return false; } }
			public uint ActiveChannels { get; set; }
			public int ChannelCount { get { return 0; } }
			public int GlobalFrameIndex { get { return 0; } }
			public IDimensionFrameIndex FrameIndex { get { return null; } }
			public Point CrosshairPosition { get; set; }
			public int ActivePartitionIndex { get { return 0; } }
			public int CurrentImageId { get { return 0; } }
			public void ClearRois() { }
		}

		private class Cursor : ICursorChanger
		{
			public void ShowWaitCursor() { }
			public void ShowDefaultCursor() { }
		}

		private class Notificator : IMessageNotificator
		{
			public List<string> Messages = new List<string>();
			public void ShowMessage(string message) { Messages.Add(message); }
			public void ShowMessage(string message, string caption) { Messages.Add(message); }
			/// <summary>
			/// Every confirmation is answered with OK.
			/// </summary>
			public MessageResult ShowMessage(string message, MessageConfirmationAction action) { Messages.Add(message); return MessageResult.OK; }
			public MessageResult ShowMessage(string message, string caption, MessageConfirmationAction action) { Messages.Add(message); return MessageResult.OK; }
			public MessageResult ShowMessage(string message, string caption, MessageConfirmationAction action, MessageIcon icon) { Messages.Add(message); return MessageResult.OK; }
		}

		/// <summary>
		/// xUnit creates one instance per test, so each test has a folder of its own.
		/// </summary>
		private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "i13_export_" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			// The delete is recursive because the export writes files into the folder; it is
			// skipped when no folder was created.
			if (Directory.Exists(m_Folder))
				Directory.Delete(m_Folder, true);
		}

		/// <summary>
		/// 4 x 3 pixels, 2 channels of 8 bits with the grey LUT; sample (x, y) of channel c is
		/// 3 * c + x + 4 * y. Pixels are 1 um wide. The image is selected in the experiment tree.
		/// </summary>
		private static DMImage SelectTestImage()
		{
			DMImageDescription desc = new DMImageDescription();
			// X has 4 pixels 1 byte apart and Y has 3 rows 4 bytes apart, so one channel's plane
			// is 12 bytes.
			desc.AddDimDescription(MakeDim(EDimIdentifier.eDim_x, 4, 1), true);
			desc.AddDimDescription(MakeDim(EDimIdentifier.eDim_y, 3, 4), true);
			for (int c = 0; c < 2; c++)
			{
				DMChannelDescription ch = new DMChannelDescription();
				ch.Resolution = 8;
				ch.LUTName = "Gray";
				// Channel c starts 12 * c bytes in, which makes the byte index 12 * c + 4 * y + x.
				ch.MemoryOffset.BytesInc = (ulong)(12 * c);
				desc.AddChannelDescription(ch, true);
			}
			DMImage image = DMImage.CreateNewImage("exported", "", desc);
			byte[] data = new byte[24];
			// The loops fill channel by channel, row by row, column by column, in the same order
			// as that memory layout.
			int n = 0;
			for (int c = 0; c < 2; c++)
				for (int y = 0; y < 3; y++)
					for (int x = 0; x < 4; x++)
						data[n++] = Sample(c, x, y);
			ImageTests.Write(image, data);
			ExpTreeSubjectNode.Instance.SelectedElementIDs.Set(new int[] { image.ElementID });
			return image;
		}

		private static byte Sample(int c, int x, int y)
		{
			// The largest sample is 3 * 1 + 3 + 4 * 2 = 14, so the cast never wraps.
			return (byte)(3 * c + x + 4 * y);
		}

		private static DMDimensionDescription MakeDim(EDimIdentifier id, int n, ulong inc)
		{
			DMDimensionDescription d = new DMDimensionDescription();
			d.DimID = id;
			d.NumberOfElements = (ulong)n;
			// Length is n micrometres given in metres, one micrometre per pixel.
			d.Length = 1e-6 * n;
			d.Unit = "m";
			d.MemoryIncrement.BytesInc = inc;
			return d;
		}

		[Fact]
		public void TiffExportWritesEachChannelOfTheSelectedImage()
		{
			UiThread.Run(() =>
			{
				DataContainer.Connect();
				SelectTestImage();
				Opener opener = new Opener();
				opener.OutputFolder = m_Folder;
				opener.RAWImage = true;
				Notificator notificator = new Notificator();
				CommandExportTiff cmd = new CommandExportTiff(notificator, new Cursor(), new Viewer(), opener);
				Assert.True(cmd.Do());
				Assert.Empty(notificator.Messages);
				Assert.Equal(1, opener.Shown);
				// A single image: its largest channel resolution goes to the dialog.
				Assert.Equal(8u, opener.MaxChannelResolution);
			});

			// The expected red value of each pixel is the grey LUT entry of its sample at 8 bits.
			CommonDataStructures.LUTs.RGBColor[] gray = CommonDataStructures.LUTs.LUTRepository.Instance.GetLUT("Gray").GetRGBArray(8);
			for (int c = 0; c < 2; c++)
			{
				// One file per channel, with _ch00 and _ch01 after the image name.
				string[] files = Directory.GetFiles(m_Folder, "exported*_ch0" + c + ".tif");
				Assert.Single(files);
				using (Bitmap bmp = new Bitmap(files[0]))
				{
					Assert.Equal(new Size(4, 3), bmp.Size);
					for (int y = 0; y < 3; y++)
						for (int x = 0; x < 4; x++)
							Assert.Equal(gray[Sample(c, x, y)].R, bmp.GetPixel(x, y).R);
				}
			}
		}

		[Fact]
		public void AsciiExportWritesATextFilePerChannel()
		{
			UiThread.Run(() =>
			{
				DataContainer.Connect();
				SelectTestImage();
				Opener opener = new Opener();
				opener.OutputFolder = m_Folder;
				CommandExportASCII cmd = new CommandExportASCII(new Notificator(), new Cursor(), new Viewer(), opener);
				Assert.True(cmd.Do());
				Assert.Equal(1, opener.Shown);
				// A single image: no directory choice.
				Assert.False(opener.DirectoriesUsedEnabled);
			});

			string[] files = Directory.GetFiles(m_Folder, "exported*_ch01.txt");
			Assert.Single(files);
			string[] lines = File.ReadAllLines(files[0]);
			Assert.Equal(3, lines.Length);
			// Row y = 1 of channel 1 is 3 + x + 4 for x from 0 to 3, separated by tabs.
			Assert.Equal("7\t8\t9\t10", lines[1]);
		}
	}
}
