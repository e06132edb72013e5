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
	public class ImagePropertiesTests
	{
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

		private class Notificator : IMessageNotificator
		{
			public List<string> Messages = new List<string>();
			public void ShowMessage(string message) { Messages.Add(message); }
			public void ShowMessage(string message, string caption) { Messages.Add(message); }
			public MessageResult ShowMessage(string message, MessageConfirmationAction action) { Messages.Add(message); return MessageResult.OK; }
			public MessageResult ShowMessage(string message, string caption, MessageConfirmationAction action) { Messages.Add(message); return MessageResult.OK; }
			public MessageResult ShowMessage(string message, string caption, MessageConfirmationAction action, MessageIcon icon) { Messages.Add(message); return MessageResult.OK; }
		}

		[Fact]
		public void PropertiesOfAnImageAreWrittenWithTheirStylesheetAndShown()
		{
			string dir = Path.Combine(Path.GetTempPath(), "i13_props_" + System.Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				UiThread.Run(() =>
				{
					DataManager.SetLogFileName(Path.Combine(Path.GetTempPath(), "DCLogFile.log"));
					DataManager.Instance.Init();
					DMImageDescription desc = new DMImageDescription();
					DMDimensionDescription x = new DMDimensionDescription();
					x.DimID = EDimIdentifier.eDim_x;
					x.NumberOfElements = 4;
					x.Length = 4.0;
					x.MemoryIncrement = new DMMemoryIncrement(1, 0);
					desc.AddDimDescription(x, false);
					desc.AddChannelDescription(new DMChannelDescription(), false);
					DMImage image = DMImage.CreateNewImage("Shown image", "", desc);

					Notificator notificator = new Notificator();
					Opener opener = new Opener();
					Command_ShowDMObjectProperties cmd = new Command_ShowDMObjectProperties(notificator, new Cursor());
					cmd.ID = image.ElementID;
					cmd.PathName = dir;
					cmd.imagePropertiesOpener = opener;
					Assert.True(cmd.Do());

					Assert.Empty(notificator.Messages);
					Assert.Equal(1, opener.Shown);
					Assert.Equal(Path.Combine(dir, "Shown image.xml"), opener.Url);
					Assert.Equal(image.ElementID, opener.ID);
					Assert.Equal("Shown image", opener.SaveAsFilename);
					Assert.True(File.Exists(opener.DisplayedXslName));
					Assert.True(File.Exists(opener.DisplayedLogoName));
					XmlDocument doc = new XmlDocument();
					doc.Load(opener.Url);
					// The document names the stylesheet that was written beside it.
					Assert.Contains(Path.GetFileName(opener.DisplayedXslName), doc.OuterXml);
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
