using System;
using System.Windows.Forms;
using VelmeTro.Drawing;

namespace Viewer
{
	/// <summary>
	/// Tool bar under a viewer holding the horizontal frame navigator.
	/// </summary>
	public class ViewerToolBarBottom : RALVONOBufferedPanel
	{
		private ViewerFrameNavigator m_SlicePlayer;

		public void AddViewerSlicePlayer(ViewerFrameNavigator slicePlayer)
		{
			m_SlicePlayer = slicePlayer;
			m_SlicePlayer.Dock = DockStyle.Fill;
			Controls.Add(m_SlicePlayer);
		}

		public void StopPlaying()
		{
			if (m_SlicePlayer != null)
			{
				m_SlicePlayer.StopPlaying();
			}
		}
	}
}
