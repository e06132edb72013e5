using System;
using System.Drawing;
using System.Windows.Forms;
using SoftwarePatterns;

namespace Viewer.Decorator
{
	/// <summary>
	/// Y line selection: while the selection is visible and the hardware can do it, a horizontal
	/// line is drawn at the selected image row, and dragging it with the left mouse button moves
	/// it. The decorator of the first channel display also hands the row to the hardware.
	/// </summary>
	public class DecoratorYSelection : BDecorator
	{
		private ITSubjectEntry<int>				m_CurrentImageID;
		private ITSubjectEntry<int>				m_ServerYLevel;
		private ITSubjectEntry<double>			m_YSelection;
		private ITSubjectEntry<bool>			m_YSelectionVisible;
		private ITSubjectEntryReadOnly<bool>	m_CanDo;
		private bool							m_bFirst;
		private bool							m_bDragging;
		private IObserver						m_Observer;

		public DecoratorYSelection( ViewerDisplayImage display, ITSubjectEntry<int> currentImageID, ITSubjectEntry<int> serverYLevel,
			ITSubjectEntry<double> ySelection, ITSubjectEntry<bool> ySelectionVisible, ITSubjectEntryReadOnly<bool> canDo,
			ITSubjectEntry<ulong> currentROISetID, bool bFirst )
			: base( display )
		{
			m_CurrentImageID = currentImageID;
			m_ServerYLevel = serverYLevel;
			m_YSelection = ySelection;
			m_YSelectionVisible = ySelectionVisible;
			m_CanDo = canDo;
			m_bFirst = bFirst;
			m_Observer = SubjectManager.CreateObserver( "DecoratorYSelection" );
			m_Observer.UpdateEvent += new ObserverUpdateHandler( OnUpdateObserver );
			m_Observer.Register( m_YSelection );
			m_Observer.Register( m_YSelectionVisible );
		}

		public override void Dispose()
		{
			if ( m_Observer != null )
			{
				m_Observer.UpdateEvent -= new ObserverUpdateHandler( OnUpdateObserver );
				m_Observer.Dispose();
				m_Observer = null;
			}
			base.Dispose();
		}

		private bool Active
		{
			get { return m_YSelectionVisible.Value && m_CanDo.Value && m_CurrentImageID.Value != 0; }
		}

		/// <summary>
		/// Screen pixels per image row; 0 without an image.
		/// </summary>
		private double Scale
		{
			get
			{
				ViewerDisplay display = m_AssociatedControl as ViewerDisplay;
				if ( display == null || display.NaturalSize.Height <= 0 )
				{
					return 0.0;
				}
				return display.VirtualRectangle.Height / (double)display.NaturalSize.Height;
			}
		}

		public override void OnDecoratorPaint( object sender, Graphics g )
		{
			double scale = Scale;
			if ( !Active || scale <= 0.0 )
			{
				return;
			}
			ViewerDisplayImage display = (ViewerDisplayImage)m_AssociatedControl;
			int y = (int)( ( m_YSelection.Value + 0.5 ) * scale ) - display.VisibleRectangle.Y;
			using ( Pen pen = new Pen( Color.Cyan ) )
			{
				g.DrawLine( pen, -display.VisibleRectangle.X, y, display.VirtualRectangle.Width - display.VisibleRectangle.X, y );
			}
		}

		public override void OnMouseDown( object sender, MouseEventArgs e )
		{
			double scale = Scale;
			if ( !Active || scale <= 0.0 || e.Button != MouseButtons.Left )
			{
				return;
			}
			ViewerDisplayImage display = (ViewerDisplayImage)m_AssociatedControl;
			int y = (int)( ( m_YSelection.Value + 0.5 ) * scale ) - display.VisibleRectangle.Y;
			// The line is caught within 3 pixels
			m_bDragging = Math.Abs( e.Y - y ) <= 3;
		}

		public override void OnMouseMove( object sender, MouseEventArgs e )
		{
			double scale = Scale;
			if ( !m_bDragging || scale <= 0.0 )
			{
				return;
			}
			ViewerDisplay display = (ViewerDisplay)m_AssociatedControl;
			int row = (int)( ( e.Y + display.VisibleRectangle.Y ) / scale );
			row = Math.Max( 0, Math.Min( display.NaturalSize.Height - 1, row ) );
			m_YSelection.Value = row;
			if ( m_bFirst )
			{
				m_ServerYLevel.Value = row;
			}
			SubjectManager.Update();
		}

		public override void OnMouseUp( object sender, MouseEventArgs e )
		{
			m_bDragging = false;
		}

		private void OnUpdateObserver( object sender, EventArgs e )
		{
			m_AssociatedControl.Invalidate();
		}
	}
}
