/*
 * Tests subject/observer updates, posted message delivery and the debug log writer. The first two
 * tests do their setup inside UiThread.Run and check captured results afterwards. The log tests
 * write to unique temp file names.
 */
using System;
using System.IO;
using System.Threading;
using SoftwarePatterns;
using Xunit;

namespace Tests.SoftwarePatternsTests
{
	public class SubjectObserverTests
	{
		[Fact]
		public void UpdateReachesTheObserverOfAChangedEntryOnly()
		{
			int calls = 0;
			bool changed = false;
			UiThread.Run(() =>
			{
				ISubject subject = SubjectManager.CreateSubject("TestSubject");
				ITSubjectEntry<int> entry = subject.CreateEntry<int>("Value", 1);
				IObserver observer = SubjectManager.CreateObserver("TestObserver");
				observer.Register(entry);
				// The handler counts calls and records whether the registered entry was reported
				// as changed.
				observer.UpdateEvent += (s, e) => { calls++; changed = observer.HasEntryChanged(entry); };
				SubjectManager.Update();
				// Calls are counted from after a first Update. Changing the value and updating
				// must add exactly one call, and a further Update without a change adds none.
				int before = calls;
				entry.Value = 2;
				SubjectManager.Update();
				Assert.Equal(before + 1, calls);
				SubjectManager.Update();
				Assert.Equal(before + 1, calls);
			});
			Assert.True(changed);
		}
	}

	public class PostMessageTests
	{
		private class TestMessage : IPostMessage
		{
			public int Value;
			/// <summary>
			/// Posting hands this message to the handler registered for its type.
			/// </summary>
			public void Fire() { MessageDecoupler.PostMessage(this); }
		}

		[Fact]
		public void PostedMessageIsDeliveredLaterOnTheUiThread()
		{
			ManualResetEvent delivered = new ManualResetEvent(false);
			int value = 0;
			bool onUiThread = false;
			UiThread.Run(() =>
			{
				MessageDecoupler.GetHandler(typeof(TestMessage)).Event += (s, e) =>
				{
					value = ((TestMessage)e.Information).Value;
					onUiThread = MessageDecoupler.Instance.IsInMainThread();
					delivered.Set();
				};
				new TestMessage { Value = 42 }.Fire();
				// Still 0 right after Fire, because the handler has not run inside this call.
				Assert.Equal(0, value);
			});
			// Waits up to 900 ms for delivery, then checks the value carried and that the handler
			// ran on the main thread.
			Assert.True(delivered.WaitOne(900));
			Assert.Equal(42, value);
			Assert.True(onUiThread);
		}
	}

	public class DebugSystemTests
	{
		[Fact]
		public void TraceLinesReachTheLogFile()
		{
			string file = Path.Combine(Path.GetTempPath(), "trace" + Guid.NewGuid().ToString("N") + ".log");
			DebugSystem.Init(file);
			DebugSystem.Trace("first {0}", 1);
			DebugSystem.Flush();
			// FileName comes back as the full path of the name passed to Init.
			Assert.Equal(new FileInfo(file).FullName, DebugSystem.FileName);
			Assert.Contains("first 1", File.ReadAllText(DebugSystem.FileName));
		}

		[Fact]
		public void NewLogFileIsRotatedOnceItPassesFourMegabytes()
		{
			string dir = Path.Combine(Path.GetTempPath(), "rotate" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				LogFileWriter writer = new LogFileWriter(Path.Combine(dir, "new.log"));
				string line = new string('x', 1000);
				// 5000 lines of 1000 characters are about 5 MB, past 4 * 1024 * 1024 = 4194304
				// bytes, so the file left must be under that limit after rotation.
				for (int i = 0; i < 5000; i++)
					writer.Trace(line);
				writer.Flush();
				Assert.True(new FileInfo(Path.Combine(dir, "new.log")).Length < 4 * 1024 * 1024);
			}
			finally
			{
				// Also deletes any temp-folder files whose names contain this run's folder name,
				// then the folder itself.
				foreach (string stray in Directory.GetFiles(Path.GetTempPath(), "*" + Path.GetFileName(dir) + "*"))
					File.Delete(stray);
				Directory.Delete(dir, true);
			}
		}
	}
}
