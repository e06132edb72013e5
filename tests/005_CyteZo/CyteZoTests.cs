/*
 * Tests routed interfaces inside one process. An Impl_ object registers an image tool or a window
 * under a name, and an Interface_ object lists the registrations, connects by description and
 * data, and calls through. The static constructor points ROUTEDINTERFACES_DIR at a folder unique
 * to this process id and creates the data container client once before any test. Registrations are
 * told apart only by their description text, so each test uses a name of its own.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CyteZo;
using TaldeVel;
using Xunit;

namespace Tests.CyteZoTests
{
	/// <summary>
	/// The link between the programs as they use it: 021 registers its image tool and window, the
	/// main program finds them, connects and reads the tool's status (002 ImageToolManager).
	/// </summary>
	public class RoutedInterfaceTests
	{
		/// <summary>
		/// A stub tool whose calls all succeed; SetActive records the flag so a test can see that a
		/// remote call arrived.
		/// </summary>
		private class ImageTool : IImageTool
		{
			public bool Active;
			public bool SetImage(int ElementID, uint FrameNr, uint ActiveChannelMask) { return true; }
			public bool SetTool(uint ToolID) { return true; }
			public bool SetROISet(int ElementID) { return true; }
			public bool SetActive(bool bActive) { Active = bActive; return true; }
		}

		static RoutedInterfaceTests()
		{
			// A registry of this test run only.
			string Dir = Path.Combine(Path.GetTempPath(), "RoutedInterfacesTest" + Process.GetCurrentProcess().Id);
			Environment.SetEnvironmentVariable("ROUTEDINTERFACES_DIR", Dir);
			DataContainerClient.CreateAndInitInstance();
		}

		/// <summary>
		/// A linear search by description; returns null when no registration of that name is
		/// listed.
		/// </summary>
		private static InterfaceDescription Find(List<InterfaceDescription> List, string Name)
		{
			foreach (InterfaceDescription Description in List)
				if (Description.Description == Name)
					return Description;
			return null;
		}

		[Fact]
		public void TheMainProgramFindsARegisteredImageToolWithItsStatus()
		{
			ImageTool Tool = new ImageTool();
			Impl_ImageTool Impl = new Impl_ImageTool(Tool, "Browser A");
			try
			{
				Assert.True(Impl.Connect());
				Impl.Status.IsProcessing = true;
				Impl.Status.Progress = 42.0;
				// The status is set and submitted on the tool side, then read back through a
				// DMSubject fetched by the subject element ID that the client reports.
				Impl.Status.SubmitChanges();

				InterfaceDescription Description = Find(Interface_ImageTool.GetImageToolInterfaces(), "Browser A");
				Assert.NotNull(Description);
				using (Interface_ImageTool Client = new Interface_ImageTool(Description.Description, Description.Data))
				{
					Assert.True(Client.Connect());
					Assert.Equal(Process.GetCurrentProcess().Id, Client.ProcessID);
					Assert.True(Client.SetActive(true));
					Assert.True(Tool.Active);

					int SubjectID;
					Assert.True(Client.GetSubjectElementID(out SubjectID));
					DMSubject Subject = DataContainerClient.Instance().GetFactory().GetElement(SubjectID) as DMSubject;
					ImageToolStatus Status = new ImageToolStatus(Subject);
					Assert.True(Status.IsProcessing);
					Assert.Equal(42.0, Status.Progress);
				}
			}
			finally
			{
				// Disposing in finally drops the registration even when an assertion fails, so
				// later tests do not see it.
				Impl.Dispose();
			}
		}

		[Fact]
		public void AToolThatIsGoneIsNoLongerListedAndNoLongerConnects()
		{
			Impl_ImageTool Impl = new Impl_ImageTool(new ImageTool(), "Browser B");
			Impl.Connect();
			InterfaceDescription Description = Find(Interface_ImageTool.GetImageToolInterfaces(), "Browser B");
			using (Interface_ImageTool Client = new Interface_ImageTool(Description.Description, Description.Data))
			{
				Assert.True(Client.Connect());
				// Once the implementing side is disposed, a client that connected before can no
				// longer connect, and the name leaves the list.
				Impl.Dispose();
				Assert.False(Client.Connect());
				Assert.Null(Find(Interface_ImageTool.GetImageToolInterfaces(), "Browser B"));
			}
		}

		[Fact]
		public void TheWindowOfTheToolsProcessIsFoundAndClosedRemotely()
		{
			UiThread.Run(() =>
			{
				Form Form = new Form();
				Form.Text = "Browser C";
				Impl_Window Impl = new Impl_Window(Form, "Browser C");
				Assert.True(Impl.Connect());

				InterfaceDescription Description = Find(Interface_Window.GetWindowInterfaces(), "Browser C");
				// For windows, the description's Data is the id of the process that registered it.
				Assert.Equal(Process.GetCurrentProcess().Id, Description.Data);
				using (Interface_Window Client = new Interface_Window(Description.Description, Description.Data))
				{
					Assert.True(Client.Connect());
					Assert.True(Client.Close());
				}
				// A remote Close has disposed the form by the time it returns.
				Assert.True(Form.IsDisposed);
				Impl.Dispose();
			});
		}

		private static List<int> ChangedElements()
		{
			List<int> Changed = new List<int>();
			// Drains the change queue, reading IDs until one is 0 or less.
			for (int ID = DataContainerClient.Instance().GetNextChangedElement(); ID > 0; ID = DataContainerClient.Instance().GetNextChangedElement())
				Changed.Add(ID);
			return Changed;
		}

		[Fact]
		public void RegisteringAndDroppingAToolChangesTheRegistryElement()
		{
			// The main program's InterfaceManager watches this element to look for tools again.
			int RegistryID = Interface.GetRegisteredInterfacesElementID();
			// Empties the queue first, so only changes from the steps below are seen. Construction
			// alone leaves the registry element unchanged; Connect and Dispose each change it.
			ChangedElements();
			Impl_ImageTool Impl = new Impl_ImageTool(new ImageTool(), "Browser D");
			Assert.DoesNotContain(RegistryID, ChangedElements());
			Impl.Connect();
			Assert.Contains(RegistryID, ChangedElements());
			Impl.Dispose();
			Assert.Contains(RegistryID, ChangedElements());
		}

		[Fact]
		public void ARegistryIDThatNamesAnotherElementIsReplaced()
		{
			// The ID kept in the registry folder may stem from an earlier data container.
			int OtherID = DMSubject.CreateNewSubject("Other").ElementID;
			// The router is pointed at an element that exists but is not the registry. The next
			// lookup replaces it with a different ID and keeps returning that one.
			RALVONORoutedInterfaces.Router.RegistryElementID = OtherID;
			int RegistryID = Interface.GetRegisteredInterfacesElementID();
			Assert.NotEqual(OtherID, RegistryID);
			Assert.Equal(RegistryID, Interface.GetRegisteredInterfacesElementID());
		}
	}
}
