/*
 * Starts the frame navigator on a three-frame node and pumps window messages while it plays. It
 * records every change of the node's index and checks that playback advances and wraps to 0. It
 * then checks that a node with only one frame does not start playing.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using GUISubject.SubjectNodes;
using SoftwarePatterns;
using Viewer;
using VelmeTro.GUI;
using Xunit;

namespace Tests.ViewerTests
{
	public class ViewerFrameNavigatorTests
	{
		[Fact]
		public void PlayingRunsThroughThreeFramesAndWraps()
		{
			UiThread.Run(() =>
			{
				ViewerFrameNavigatorSubjectNode node = new ViewerFrameNavigatorSubjectNode();
				node.Count.Set(3);
				node.Index.Set(0);
				// At 50 frames per second a frame change is due about every 20 ms, well inside the
				// 3 second limit below.
				node.FramesPerSecond.Set(50);
				SubjectManager.Update();

				using (ViewerFrameNavigator navigator = new ViewerFrameNavigator(EnumAppearance.Horizontal, node))
				{
					List<int> seen = new List<int>();
					navigator.StartPlaying();
					Stopwatch watch = Stopwatch.StartNew();
					while (seen.Count < 3 && watch.ElapsedMilliseconds < 3000)
					{
						// Pumping messages on this thread lets the navigator's playback events
						// run; without it the index would never change.
						Application.DoEvents();
						int index = node.Index.Value;
						// Only changes are recorded: the first value differing from the start
						// index 0, then each value differing from the last recorded one.
						if (seen.Count == 0 ? index != 0 : index != seen[seen.Count - 1])
							seen.Add(index);
					}
					navigator.StopPlaying();
					// After 2 the index wraps to 0.
					Assert.Equal(new int[] { 1, 2, 0 }, seen.ToArray());

					// a single frame cannot be played
					node.Count.Set(1);
					SubjectManager.Update();
					navigator.StartPlaying();
					Assert.False(navigator.IsPlaying);
				}
			});
		}
	}
}
