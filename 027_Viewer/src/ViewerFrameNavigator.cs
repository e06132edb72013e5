/*
 * Keeps a slider, a play button and a label in step with a navigator subject node and writes the
 * user's frame choice back to it. The observer calls UpdateControls whenever Index, Count or Label
 * change; it clamps the slider to the count and disables the controls and playback with fewer than
 * two frames. Scrolling and each timer tick set Index and call SubjectManager.Update, so the new
 * frame reaches every observer, this navigator included. The running timer is the play state that
 * IsPlaying reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SoftwarePatterns;
using GUISubject.SubjectNodes;
using VelmeTro.Drawing;
using VelmeTro.GUI;

namespace Viewer
{
	/// <summary>
	/// Moves a viewer through the frames of one dimension: a slider for the frame index, a play
	/// button that runs through the frames as a movie (FramesPerSecond, wrapping after the last),
	/// and the dimension's label. It reads and writes the navigator subject node of the viewer.
	/// </summary>
	public class ViewerFrameNavigator : RALVONOBufferedPanel
	{
		#region Member variables
		private ViewerFrameNavigatorSubjectNode	m_SubjectNode;
		private IObserver						m_Observer;
		private TrackBar						m_TrackBar;
		private Button							m_PlayButton;
		private Label							m_Label;
		private Timer							m_Timer;
		#endregion

		#region Constructor, Dispose
		public ViewerFrameNavigator(EnumAppearance appearance, ViewerFrameNavigatorSubjectNode subjectNode)
		{
			m_SubjectNode = subjectNode;

			m_TrackBar = new TrackBar();
			m_TrackBar.Orientation = (appearance == EnumAppearance.Vertical) ? Orientation.Vertical : Orientation.Horizontal;
			m_TrackBar.Minimum = 0;
			m_TrackBar.TickStyle = TickStyle.None;
			m_TrackBar.Dock = DockStyle.Fill;
			m_TrackBar.Scroll += new EventHandler(OnTrackBarScroll);

			m_PlayButton = new Button();
			m_PlayButton.Text = ">";
			m_PlayButton.Size = new Size(24, 20);
			m_PlayButton.Dock = (appearance == EnumAppearance.Vertical) ? DockStyle.Bottom : DockStyle.Left;
			m_PlayButton.Click += new EventHandler(OnPlayButtonClick);

			m_Label = new Label();
			m_Label.ForeColor = Color.White;
			m_Label.AutoSize = true;
			m_Label.Dock = (appearance == EnumAppearance.Vertical) ? DockStyle.Top : DockStyle.Right;

			// The filling slider is added first so that the docked button and label claim their
			// edges and the slider takes the space left over.
			Controls.Add(m_TrackBar);
			Controls.Add(m_PlayButton);
			Controls.Add(m_Label);

			m_Timer = new Timer();
			m_Timer.Tick += new EventHandler(OnTimerTick);

			m_Observer = SubjectManager.CreateObserver("ViewerFrameNavigator");
			m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
			m_Observer.Register(m_SubjectNode.Index);
			m_Observer.Register(m_SubjectNode.Count);
			m_Observer.Register(m_SubjectNode.Label);
			UpdateControls();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_Timer.Stop();
				m_Timer.Dispose();
				if (m_Observer != null)
				{
					m_Observer.UpdateEvent -= new ObserverUpdateHandler(OnUpdateObserver);
					m_Observer.Dispose();
					m_Observer = null;
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Playing
		/// <summary>
		/// True while the frames run as a movie.
		/// </summary>
		public bool IsPlaying
		{
			get { return m_Timer.Enabled; }
		}

		/// <summary>
		/// Runs through the frames at the node's FramesPerSecond; does nothing with fewer than
		/// two frames.
		/// </summary>
		public void StartPlaying()
		{
			if (m_SubjectNode.Count.Value < 2)
				return;
			// Milliseconds per frame, with a rate below 1 taken as 1: 25 fps gives 1000 / 25 = 40
			// ms, and 0 gives 1000 ms.
			m_Timer.Interval = 1000 / Math.Max(1, m_SubjectNode.FramesPerSecond.Value);
			m_Timer.Start();
			m_PlayButton.Text = "||";
		}

		public void StopPlaying()
		{
			m_Timer.Stop();
			m_PlayButton.Text = ">";
		}

		private void OnPlayButtonClick(object sender, EventArgs e)
		{
			if (IsPlaying)
				StopPlaying();
			else
				StartPlaying();
		}

		private void OnTimerTick(object sender, EventArgs e)
		{
			int count = m_SubjectNode.Count.Value;
			// Count can drop while the movie runs; playback then ends instead of stepping.
			if (count < 2)
			{
				StopPlaying();
				return;
			}
			// Steps forward and wraps after the last frame: with 5 frames, index 4 becomes (4 + 1)
			// % 5 = 0.
			m_SubjectNode.Index.Set((m_SubjectNode.Index.Value + 1) % count);
			SubjectManager.Update();
		}
		#endregion

		#region Subject handling
		private void OnTrackBarScroll(object sender, EventArgs e)
		{
			// Scroll is raised only by user moves, so the Value written in UpdateControls does not
			// loop back here.
			m_SubjectNode.Index.Set(m_TrackBar.Value);
			SubjectManager.Update();
		}

		private void OnUpdateObserver(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void UpdateControls()
		{
			int count = m_SubjectNode.Count.Value;
			// Maximum is set before Value so the clamp below uses the new range; a count of 0
			// leaves Maximum at 0.
			m_TrackBar.Maximum = Math.Max(0, count - 1);
			// Value outside Minimum..Maximum would throw, so Index is clamped: Index 9 with 5
			// frames shows 4.
			m_TrackBar.Value = Math.Max(0, Math.Min(m_SubjectNode.Index.Value, m_TrackBar.Maximum));
			m_TrackBar.Enabled = count > 1;
			m_PlayButton.Enabled = count > 1;
			m_Label.Text = m_SubjectNode.Label.Value;
			if (count < 2)
				StopPlaying();
		}
		#endregion
	}
}
