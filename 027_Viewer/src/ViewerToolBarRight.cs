using System;
using System.Drawing;
using VelmeTro.Drawing;

namespace Viewer
{
	/// <summary>
	/// Tool bar on the right of a viewer: the channel buttons at the top (m_YOffset below the
	/// edge), the vertical frame navigator under them, at most MaxPlayerHeight tall.
	/// </summary>
	public class ViewerToolBarRight : RALVONOBufferedPanel
	{
		/// <summary>
		/// Space left free above the channel buttons.
		/// </summary>
		public int m_YOffset = 0;

		private ViewerButtonsChannel	m_ChannelButtons;
		private ViewerFrameNavigator	m_SlicePlayer;
		private int						m_MaxPlayerHeight = int.MaxValue;

		public int MaxPlayerHeight
		{
			get { return m_MaxPlayerHeight; }
			set
			{
				m_MaxPlayerHeight = value;
				ArrangeControls();
			}
		}

		public void AddChannelButtons(ViewerButtonsChannel channelButtons)
		{
			m_ChannelButtons = channelButtons;
			Controls.Add(m_ChannelButtons);
			ArrangeControls();
		}

		public void AddViewerSlicePlayer(ViewerFrameNavigator slicePlayer)
		{
			m_SlicePlayer = slicePlayer;
			Controls.Add(m_SlicePlayer);
			ArrangeControls();
		}

		public void StopPlaying()
		{
			if (m_SlicePlayer != null)
			{
				m_SlicePlayer.StopPlaying();
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			ArrangeControls();
		}

		private void ArrangeControls()
		{
			int top = m_YOffset;
			if (m_ChannelButtons != null)
			{
				m_ChannelButtons.Location = new Point(0, top);
				m_ChannelButtons.Width = ClientSize.Width;
				top = m_ChannelButtons.Bottom + 5;
			}
			if (m_SlicePlayer != null)
			{
				int height = Math.Max(0, Math.Min(m_MaxPlayerHeight, ClientSize.Height - top));
				m_SlicePlayer.Bounds = new Rectangle(0, ClientSize.Height - height, ClientSize.Width, height);
			}
		}
	}
}
