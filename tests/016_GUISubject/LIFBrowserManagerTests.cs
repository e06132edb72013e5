using System;
using System.Diagnostics;
using System.IO;
using CyteZo;
using GUISubject;
using GUISubject.Commands;
using Xunit;

namespace Tests.GUISubjectTests
{
	public class LIFBrowserManagerTests
	{
		private class ImageTool : IImageTool
		{
			public bool Active;
			public bool SetImage(int ElementID, uint FrameNr, uint ActiveChannelMask) { return true; }
			public bool SetTool(uint ToolID) { return true; }
			public bool SetROISet(int ElementID) { return true; }
			public bool SetActive(bool bActive) { Active = bActive; return true; }
		}

		[Fact]
		public void TheStartConnectsToTheRunningBrowserAndMirrorsItsLastResult()
		{
			UiThread.Run(() =>
			{
				// A registry of this test run only.
				Environment.SetEnvironmentVariable("ROUTEDINTERFACES_DIR", Path.Combine(Path.GetTempPath(), "RoutedInterfacesTest" + Process.GetCurrentProcess().Id));
				DataManager.SetLogFileName(Path.Combine(Path.GetTempPath(), "DCLogFile.log"));
				DataManager.Instance.Init();
				ImageTool tool = new ImageTool();
				Impl_ImageTool browser = new Impl_ImageTool(tool, "LifFileBrowser");
				try
				{
					Assert.True(browser.Connect());
					browser.Status.LastResultID = 77;
					browser.Status.SubmitChanges();

					LIFBrowserManager.Exit();
					DataManager.Instance.InitInterfaces();
					LIFBrowserManager.Init();

					Assert.True(LIFBrowserManager.Instance.Subject.IsAvailable.Value);
					Assert.Equal(77, LIFBrowserManager.Instance.Subject.LastResultID.Value);
					Assert.True(tool.Active);
				}
				finally
				{
					LIFBrowserManager.Exit();
					browser.Dispose();
				}
			});
		}
	}
}
