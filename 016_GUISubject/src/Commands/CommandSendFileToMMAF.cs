using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using SoftwarePatterns;
using TaldeVel;
using CommonDataStructures.MessageNotification;
using VelmeTro.Win32;

namespace GUISubject.Commands
{
	/// <summary>
	/// Command to hand a Datamanager object over to the MMAF application
	/// </summary>
	public class CommandSendFileToMMAF : Command
	{
		private IMessageNotificator messageNotificator;
		/// <summary>ID of the object to send</summary>
		public int ID;
		private bool m_bErrorOnProgessUpdate;
		private string m_ErrorMsgOnProgessUpdate = "";

		/// <summary>
		/// Constructor
		/// </summary>
		public CommandSendFileToMMAF(IMessageNotificator messageNotificator)
		{
			this.messageNotificator = messageNotificator;
		}

		/// <summary>
		/// Reads the install path from the registry. A missing key gives null and a missing value
		/// gives "".
		/// </summary>
		private static string GetMMAfPath()
		{
			string keyName = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Universal Imaging\\Meta Imaging Series";
			string valueName = "Last Registered Path";
			return (string)Registry.GetValue(keyName, valueName, "");
		}

		/// <summary>
		/// Checks whether the MMAF application is registered.
		/// </summary>
		public static bool CanDoMMAFExport()
		{
			try
			{
				string path = GetMMAfPath();
				if (path == null)
					return false;
				if (path.Length == 0)
					return false;
			}
			catch (Exception ex)
			{
				DebugTracer dt = new DebugTracer();
				dt.Write(ex);
				dt.Trace();
				return false;
			}
			return true;
		}

		protected void SaveCallback(string CurrentElementName, int ElementNr, int NumberOfElements, double ProgressPercentage)
		{
			try
			{
				if (!m_bErrorOnProgessUpdate)
				{
					GUISubjectNode.Instance.Progress.Set(ProgressPercentage / 100.0);
					SoftwarePatterns.SubjectManager.Update();
					WindowsAPI.DoPaintEvents();
				}
			}
			catch (Exception ex)
			{
				DebugTracer dt = new DebugTracer();
				dt.WriteLine("Unhandeled Exception!");
				dt.Write(ex);
				dt.Trace();
				DebugSystem.Flush();
				m_bErrorOnProgessUpdate = true;
				m_ErrorMsgOnProgessUpdate = ex.Message;
			}
		}

		protected override bool DoCommand()
		{
			try
			{
				DebugTracer startTracer = new DebugTracer();
				startTracer.WriteLine("MMAF Launcher");
				startTracer.Trace();
				DateTime startTime = DateTime.Now;

				DebugSystem.Trace("Analyse MMAF Path");
				string appPath = GetMMAfPath();
				if (appPath == null)
				{
					DebugSystem.Trace("No MMAF path found");
					return false;
				}

				DebugSystem.Trace("Path: {0}", new object[] { appPath });
				// A folder path gets a backslash and the default executable name added; a path
				// that already names an .exe is kept.
				if (appPath.IndexOf(".exe") < 0)
				{
					if ('\\' != appPath[appPath.Length - 1])
					{
						appPath += "\\";
					}
					appPath += "MMApp.exe";
				}
				DebugSystem.Trace("Path2: {0}", new object[] { appPath });

				// Polls every 500 ms. It starts the program if it is not running, then waits until
				// a responding instance with a main window gets the file, or until 60 s have
				// passed.
				while (true)
				{
					DebugTracer loopTracer = new DebugTracer();
					loopTracer.WriteLine("Loop...");
					loopTracer.Trace();

					string processName = Path.GetFileNameWithoutExtension(appPath);
					DebugSystem.Trace("GetProcessByName {0}...", new object[] { processName });
					Process[] processes = Process.GetProcessesByName(processName);
					bool bProcessFound = false;
					bool bFileSent = false;
					foreach (Process process in processes)
					{
						bProcessFound = true;
						// An instance still starting up, with no main window or not responding, is
						// skipped until a later pass.
						if (!process.Responding || process.MainWindowHandle == IntPtr.Zero)
						{
							continue;
						}

						// copy the element into a temporary experiment
						DMObject source = DataManager.GetElement(ID);
						DMExperiment tempExperiment = DMExperiment.CreateNewExperiment("Dummy");
						// Delete is called right after creation, yet the experiment's ElementID is
						// still used as the copy target and the save source.
						tempExperiment.Delete();
						Command_CopyDMobject copyCmd = new Command_CopyDMobject();
						copyCmd.DestinationID = tempExperiment.ElementID;
						copyCmd.SourceID = ID;
						copyCmd.Do();

						// save it into a temporary directory
						string tempFile = Path.GetTempFileName();
						// Builds a folder name that does not exist yet from a temp file name, then
						// deletes that file.
						string tempDir = Path.GetTempPath() + Path.GetFileNameWithoutExtension(tempFile);
						File.Delete(tempFile);
						Directory.CreateDirectory(tempDir);
						string fileName = tempDir + "\\" + source.Name + ".lif";
						DataContainerClient.Instance().SaveElement(tempExperiment.ElementID, fileName, new DataContainerClient.LoadSaveCallback(SaveCallback));

						DebugSystem.Trace("MMAF Window found - send File Name...");
						WindowsAPI.SetForegroundWindow(process.MainWindowHandle);
						// The file is deleted right after the drop message, so the receiver must
						// take or copy it during the call.
						ImageProcessing.SendDropMessage.SendFileName(process.MainWindowHandle, fileName);
						File.Delete(fileName);
						// Non-recursive delete: it throws if the folder holds anything else.
						Directory.Delete(tempDir, false);
						bFileSent = true;
					}

					if (!bProcessFound)
					{
						DebugSystem.Trace("MMAF Process not found...");
					}
					if (bFileSent)
					{
						break;
					}
					if (!bProcessFound)
					{
						DebugSystem.Trace("Start MMAF Process");
						// Launched only when no process was found; a running instance that is
						// still busy is waited for, not started again.
						Process.Start(appPath, "\"Alrinor MM Basic Offline\"");
					}

					TimeSpan elapsed = DateTime.Now - startTime;
					if (elapsed.TotalSeconds > 60.0)
					{
						DebugSystem.Trace("Problem after 60 seconds...");
						messageNotificator.ShowMessage("Problem");
						break;
					}
					DebugSystem.Trace("Wait...");
					Thread.Sleep(500);
				}
			}
			catch (Exception ex)
			{
				DebugTracer dt = new DebugTracer();
				dt.Write(ex);
				dt.Trace();
			}
			// Always true: failures, including the timeout, are logged or shown but not reported
			// through the return value.
			return true;
		}
	}
}
