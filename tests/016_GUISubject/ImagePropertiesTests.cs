/*
 * Checks that Command_ShowDMObjectProperties writes an image's properties as an XML report, with
 * its stylesheet and logo, into the given folder and passes their paths to an opener. It also
 * checks that hardware settings attached to the image are formatted inside that report. Each test
 * makes a small image on the UI thread, runs the command with stub notificator, cursor and opener,
 * and reads the written files back. It then deletes the image and its temporary folder. The
 * collection attribute keeps these tests from running in parallel with other tests that share the
 * same data container.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using CommonDataStructures.MessageNotification;
using GUISubject;
using GUISubject.Commands;
using GUISubject.Interfaces;
using TaldeVel;
using Xunit;

namespace Tests.GUISubjectTests
{
	[Collection("GUISubject data container")]
	public class ImagePropertiesTests
	{
		/// <summary>
		/// Holds whatever the command sets on it; Shown counts Show calls so the test can prove the
		/// report was opened exactly once.
		/// </summary>
		private class Opener : IImagePropertiesOpener
		{
			public string DisplayedLogoName { get; set; }
			public string DisplayedXmlFilename { get; set; }
			public string DisplayedXslName { get; set; }
			public int ID { get; set; }
			public string SaveAsFilename { get; set; }
			public string UserComment { get; set; }
			public string Url { get; set; }
			public int Shown;
			public void Show() { Shown++; }
		}

		private class Cursor : ICursorChanger
		{
			public void ShowWaitCursor() { }
			public void ShowDefaultCursor() { }
		}

		/// <summary>
		/// Every overload keeps the message text, so an empty list means the command reported
		/// nothing to the user.
		/// </summary>
		private class Notificator : IMessageNotificator
		{
			public List<string> Messages = new List<string>();
			public void ShowMessage(string message) { Messages.Add(message); }
			public void ShowMessage(string message, string caption) { Messages.Add(message); }
			public MessageResult ShowMessage(string message, MessageConfirmationAction action) { Messages.Add(message); return MessageResult.OK; }
			public MessageResult ShowMessage(string message, string caption, MessageConfirmationAction action) { Messages.Add(message); return MessageResult.OK; }
			public MessageResult ShowMessage(string message, string caption, MessageConfirmationAction action, MessageIcon icon) { Messages.Add(message); return MessageResult.OK; }
		}

		// The hardware settings an acquisition stores with an image, as given.
		private class HardwareSettings : DMAttachment
		{
			/// <summary>
			/// Parsed again on every ToXML call, so it must be well-formed XML with a single root
			/// element.
			/// </summary>
			public string Xml;
			public override string Name { get { return "HardwareSettingList"; } }
			public override string Application { get { return "Tests"; } }
			public override XmlElement ToXML()
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(Xml);
				return doc.DocumentElement;
			}
			/// <summary>
			/// Returns false, so this attachment cannot be rebuilt from XML; the tests only write
			/// it.
			/// </summary>
			public override bool InitializeFromXML(XmlElement AttachmentNode) { return false; }
		}

		// A one-channel image of 4 pixels in x.
		private static DMImage CreateImage(string name)
		{
			DMImageDescription desc = new DMImageDescription();
			DMDimensionDescription x = new DMDimensionDescription();
			x.DimID = EDimIdentifier.eDim_x;
			x.NumberOfElements = 4;
			x.Length = 4.0;
			// One byte per x step; with four elements and one default channel the image occupies 4
			// bytes.
			x.MemoryIncrement = new DMMemoryIncrement(1, 0);
			desc.AddDimDescription(x, false);
			desc.AddChannelDescription(new DMChannelDescription(), false);
			return DMImage.CreateNewImage(name, "", desc);
		}

		[Fact]
		public void PropertiesOfAnImageAreWrittenWithTheirStylesheetAndShown()
		{
			// A GUID in the folder name keeps repeated or parallel runs apart; the finally block
			// deletes the folder recursively even when an assertion fails.
			string dir = Path.Combine(Path.GetTempPath(), "i13_props_" + System.Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				UiThread.Run(() =>
				{
					DataContainer.Connect();
					DMImage image = CreateImage("Shown image");

					Notificator notificator = new Notificator();
					Opener opener = new Opener();
					Command_ShowDMObjectProperties cmd = new Command_ShowDMObjectProperties(notificator, new Cursor());
					// ID selects the image to report on; PathName is the folder the report,
					// stylesheet and logo are written to.
					cmd.ID = image.ElementID;
					cmd.PathName = dir;
					cmd.imagePropertiesOpener = opener;
					Assert.True(cmd.Do());

					Assert.Empty(notificator.Messages);
					Assert.Equal(1, opener.Shown);
					// The report is named after the image plus ".xml" inside PathName;
					// SaveAsFilename is the image name without an extension.
					Assert.Equal(Path.Combine(dir, "Shown image.xml"), opener.Url);
					Assert.Equal(image.ElementID, opener.ID);
					Assert.Equal("Shown image", opener.SaveAsFilename);
					// Stylesheet and logo must exist on disk, not merely be named.
					Assert.True(File.Exists(opener.DisplayedXslName));
					Assert.True(File.Exists(opener.DisplayedLogoName));
					XmlDocument doc = new XmlDocument();
					doc.Load(opener.Url);
					// The document names the stylesheet that was written beside it.
					Assert.Contains(Path.GetFileName(opener.DisplayedXslName), doc.OuterXml);
					// The image is deleted inside the UI-thread block so later tests in the shared
					// container do not see it.
					image.Delete();
				});
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void AnAOTFRecordWithAShortDescriptionIsFormattedInTheReport()
		{
			string dir = Path.Combine(Path.GetTempPath(), "i41_props_" + System.Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				UiThread.Run(() =>
				{
					DataContainer.Connect();
					DMImage image = CreateImage("MP image");
					HardwareSettings settings = new HardwareSettings();
					// A single AOTF filter record with the short Description "MP" and a Variant of
					// 12.5.
					settings.Xml = "<Attachment><FilterSetting><FilterSettingRecord ClassName=\"CAotf\" Description=\"MP\"" +
						" ObjectName=\"MP-1\" Attribute=\"Intensity\" Variant=\"12.5\"/></FilterSetting></Attachment>";
					// The second argument is true; the call must succeed before the command can
					// find the settings on the image.
					Assert.True(image.SetAttachment(settings, true));

					Notificator notificator = new Notificator();
					Command_ShowDMObjectProperties cmd = new Command_ShowDMObjectProperties(notificator, new Cursor());
					cmd.ID = image.ElementID;
					cmd.PathName = dir;
					// With ShowDialog false the report is only written, so no opener is assigned
					// in this test.
					cmd.ShowDialog = false;
					cmd.Do();

					Assert.Empty(notificator.Messages);
					XmlDocument doc = new XmlDocument();
					doc.Load(Path.Combine(dir, "MP image.xml"));
					XmlElement record = (XmlElement)doc.SelectSingleNode("//FilterSettingRecord[@ClassName='CAotf']");
					// The report rewrites the Variant with two decimals: 12.5 becomes "12.50".
					Assert.Equal("12.50", record.GetAttribute("Variant"));
					image.Delete();
				});
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}
	}
}
