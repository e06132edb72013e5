using System;
using SoftwarePatterns;
using VelmeTro.GUI;

namespace Viewer.Decorator
{
	/// <summary>
	/// Context menu entry of the ortho slicer that opens the aspect-ratio dialog for the Z
	/// sections and lays the slicer out again with the ratio chosen.
	/// </summary>
	public class DecoratorAspectRatio : BDecorator
	{
		private ViewerOrthoSlicer		m_OrthoSlicer;
		private ITSubjectEntry<double>	m_OrthoRatio;
		private string					m_Text;

		public DecoratorAspectRatio( ViewerOrthoSlicer orthoSlicer, ITSubjectEntry<double> orthoRatio, string text )
			: base( orthoSlicer )
		{
			m_OrthoSlicer = orthoSlicer;
			m_OrthoRatio = orthoRatio;
			m_Text = text;
		}

		public override void FillContextMenu( RALVONOContextMenu contextMenu )
		{
			VelmeTro.SubControls.MenuCommand mc = new VelmeTro.SubControls.MenuCommand();
			mc.Text = m_Text;
			mc.Click += new EventHandler( OnClickAspectRatio );
			contextMenu.MenuCommands.Add( mc );
		}

		private void OnClickAspectRatio( object sender, EventArgs e )
		{
			Viewer.Forms.Openers.FormDialogAspectRatioOpener opener = new Viewer.Forms.Openers.FormDialogAspectRatioOpener();
			opener.Initialize( m_OrthoRatio );
			if ( opener.ShowDialog() )
			{
				m_OrthoSlicer.UpdateAspectRatio();
			}
		}
	}
}
