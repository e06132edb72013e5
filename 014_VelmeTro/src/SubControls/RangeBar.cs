namespace VelmeTro.SubControls
{
	using System;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Drawing.Drawing2D;
	using System.Drawing.Text;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Windows.Forms;
	using Microsoft.Win32;

	using VelmeTro.GUI;
	using VelmeTro.SubControls;
	using VelmeTro.General;
	using VelmeTro.Pattern;

	/// <summary> 
	/// </summary>
	[ToolboxItem(false)]
	public class RangeBar : System.Windows.Forms.Control
	{
		#region Events

		/// <summary>
		/// 
		/// </summary>
		public event System.EventHandler EventValuesByInteractionChanged;

		/// <summary>
		/// 
		/// </summary>
		public event System.EventHandler EventControlActivated;

		/// <summary>
		/// 
		/// </summary>
		public event System.EventHandler EventRangeValuesChanged;

		#endregion Events

		#region Datamembers

		/// <summary>
		/// 
		/// </summary>
		private bool m_Sizable = true;

		/// <summary>
		/// 
		/// </summary>
		private double m_PixelX1 = 0;

		/// <summary>
		/// 
		/// </summary>
		private double m_PixelX2 = 100;

		/// <summary>
		/// 
		/// </summary>
		private double m_oldX1;

		/// <summary>
		/// 
		/// </summary>
		private double m_oldX2;

		/// <summary>
		/// 
		/// </summary>
		private double m_WorldX1;

		/// <summary>
		/// 
		/// </summary>
		private double m_WorldX2;

		/// <summary>
		/// 
		/// </summary>
		private double m_OldWorldX1;

		/// <summary>
		/// 
		/// </summary>
		private double m_OldWorldX2;

		/// <summary>
		/// </summary>
		private double m_XMaxLeft;

		/// <summary>
		/// </summary>
		private double m_XMaxRight;

		/// <summary>
		/// </summary>
		private double m_XMinRange = 5;

		/// <summary>
		/// 
		/// </summary>
		private double m_dBandWidth = 0.00001;
		
		/// <summary>
		/// 
		/// </summary>
		private double m_dStepSize;

		/// <summary>
		/// 
		/// </summary>
		private Rectangle m_rcLeft;

		/// <summary>
		/// 
		/// </summary>
		private Rectangle m_rcRight;

		/// <summary>
		/// 
		/// </summary>
		private Rectangle m_rcMiddle;

		/// <summary>
		/// 
		/// </summary>
		private Color cBorderColor;

		/// <summary>
		/// 
		/// </summary>
		private Color cItemColor;

		/// <summary>
		/// 
		/// </summary>
		private Point m_FirstPos = new Point(0,0);

		/// <summary>
		/// 
		/// </summary>
		private float m_offset = 0;

		/// <summary>
		/// 
		/// </summary>
		private double m_Woffset = 0;

		/// <summary>
		/// 
		/// </summary>
		private bool bCapturedLeft;

		/// <summary>
		/// 
		/// </summary>
		private bool bCapturedRight;

		/// <summary>
		/// 
		/// </summary>
		private bool bCapturedMiddle;

		/// <summary>
		/// 
		/// </summary>
		private int m_ArrowRectWidth = 20;

		/// <summary>
		/// 
		/// </summary>
		private bool m_bMouseOver = false;

		/// <summary>
		/// 
		/// </summary>
		private int m_Index = -1;

		/// <summary>
		/// 
		/// </summary>
		private int m_ShadowWidth = 0;

		/// <summary>
		///  
		/// </summary>
		private bool m_bIsActive = false;
		
		/// <summary>
		/// 
		/// </summary>
		public int m_OldRangeWidth = 0;

		/// <summary>
		/// 
		/// </summary>
		private bool m_bFireEvent = true;

		/// <summary>
		/// 
		/// </summary>
		private eRangeBarDrawingMode m_eDrawingMode;

		/// <summary>
		/// 
		/// </summary>
		private int m_nStepsToDraw = 0;

		/// <summary>
		/// 
		/// </summary>
		protected LMSMultipleRangeBar m_MultipleRangeControl = null;

		/// <summary>
		/// 
		/// </summary>
		private RALVONOContextMenu m_ContextMenu;

		#endregion Datamembers

		#region Constructor and Initialisation

		/// <summary>
		/// Constructor
		/// </summary>
		public RangeBar( LMSMultipleRangeBar MultipleRangeCtrl  )
		{
			this.ResizeRedraw = true;
			SetStyle( ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true );
			SetStyle( ControlStyles.SupportsTransparentBackColor, true );
			m_MultipleRangeControl = MultipleRangeCtrl;
			m_PixelX1 = 0;
			m_PixelX2 = 100;
			m_XMinRange = 5;
			m_ShadowWidth = 0;
			m_dBandWidth = 0.00001;
			this.BackColor = Color.Transparent;
			cBorderColor = new Color();
			cItemColor = new Color();
			bCapturedLeft = bCapturedRight = bCapturedMiddle = false;
			m_FirstPos = new Point(0,0);
			m_offset = 0;
			m_Woffset = 0;
			m_ArrowRectWidth = 20;
			m_rcLeft = new Rectangle();
			m_rcRight = new Rectangle();
			m_rcMiddle = new Rectangle();
			m_bMouseOver = false;
			XMaxLeft = 0.0;
			XMaxRight = 1000.0;
			m_Index = -1;
			m_bIsActive = false;
			m_OldRangeWidth = 0;
			EnumDrawingMode = eRangeBarDrawingMode.Smooth;
			StepsToDraw = 10;
		}

		#endregion Constructor and Destructor

		#region Connecting the RangeDataBase (M from MVC) with the Ranges of the multiple in the LMSMultipleRangeBar(V from MVC)
		
		/// <summary>
		/// event to connect the RangeBar with the Range automatically
		/// </summary>
		public class DataMessageArgs : EventArgs
		{
			/// <summary>
			/// 
			/// </summary>
			public DataMessageArgs(){}

			/// <summary>
			/// 
			/// </summary>
			public double WorldX1;

			/// <summary>
			/// 
			/// </summary>
			public double WorldX2;

			/// <summary>
			/// 
			/// </summary>
			public float PixelX1;

			/// <summary>
			/// 
			/// </summary>
			public float PixelX2;

			/// <summary>
			/// 
			/// </summary>
			public int index;

			/// <summary>
			/// 
			/// </summary>
			public ERangeBarAction eInterAction;
		}

		/// <summary>
		/// 
		/// </summary>
		private void UpdateRanges( double x1, double x2, int index, ERangeBarAction eInterAction )
		{
			if( EventValuesByInteractionChanged != null )
			{
				DataMessageArgs e = new DataMessageArgs();
				e.WorldX1 = x1;
				e.WorldX2 = x2;
				e.index = index;
				e.eInterAction = eInterAction;
				// EventRangeValuesChanged is raised before EventValuesByInteractionChanged, and
				// only when the interaction event has a subscriber. Without that subscriber
				// neither event fires.
				ValuesChanged( x1, x2, index );
				EventValuesByInteractionChanged( this, e );
			}
		}

		/// <summary>
		/// 
		/// </summary>
		private void ValuesChanged( double x1, double x2, int index )
		{
			if( EventRangeValuesChanged != null )
			{
				DataMessageArgs e = new DataMessageArgs();
				e.WorldX1 = x1;
				e.WorldX2 = x2;
				e.index = index;
				e.eInterAction = ERangeBarAction.NONE;
				EventRangeValuesChanged( this, e );
			}
		}
			
		#endregion Connecting the RangeDataBase (M from MVC) with the Ranges of the multiple in the LMSMultipleRangeBar(V from MVC)

		#region Changeing the ActiveControl of the RangeBars in the LMSMultipleRangeBar

		/// <summary>
		/// event to send activate event automatically
		/// </summary>
		public class EventControlActivatedArgs : EventArgs
		{
			/// <summary>
			/// 
			/// </summary>
			public EventControlActivatedArgs(){}

			/// <summary>
			/// 
			/// </summary>
			public int index;
		}

		/// <summary>
		/// 
		/// </summary>
		private void SendActivateEvent( int nIndex )
		{
			if( EventControlActivated != null )
			{
				EventControlActivatedArgs e = new EventControlActivatedArgs();
				e.index = nIndex;
				EventControlActivated( this, e );
			}
		}
			
		#endregion Changeing the ActiveControl of the RangeBars in the LMSMultipleRangeBar

		#region overwrited functions

		/// <summary>
		/// The most important function to draw this control
		/// First step : Get all colors from RALVONOColor
		/// Second step: Calc all needed rectangles (Left, Middle, Right)  
		/// Third step : Draw everything
		///		a) Draw filled rectangle
		///		b) Draw borderline of rectangle
		///		c) Draw filled polygon in the right and left rectangle (arrow)
		///		d) Draw two lines in the middle rectangle (split bar)
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint( PaintEventArgs  e )
		{
			base.OnPaint( e );
			RALVONOColor _c = new RALVONOColor( this.Enabled );
			Graphics _g = e.Graphics;
			Color cFillColor = _c.GetBlackBlue();
			Color cDarkBorderColor = Color.FromArgb( 100, 103, 108 );
			if( m_bMouseOver == true )
			{
				cFillColor = RALVONOColor.RedBrown;
				cDarkBorderColor = _c.GetColor( Color.FromArgb( 147, 114, 107 ) );
			}
			// Colour priority rises from top to bottom: hover, then active or focused, then active
			// with hover and focus, which wins over both.
			if( Active == true || Focused == true )
			{
				cFillColor = _c.GetCoralRed();
				cDarkBorderColor = _c.GetColor( Color.FromArgb( 192,124, 105) );
			}
			if( Active == true && m_bMouseOver == true && Focused == true )
			{
				cFillColor = RALVONOColor.Vermillion;
				cDarkBorderColor = _c.GetColor( Color.FromArgb( 214, 118, 93) );
			}
			cBorderColor = _c.GetWhite();
			cItemColor = _c.GetWhite();

			// calc and draw rectangles
			{
				// The grip rectangles use the arrow width stored by the previous paint. The width
				// set at the end of this block only applies from the next paint.
				int a_nWidth = m_ArrowRectWidth;
				m_rcLeft.Size = new System.Drawing.Size( a_nWidth, ClientRectangle.Height - 1 );
				m_rcLeft.Location = new System.Drawing.Point( 0 , 0);

				m_rcRight.Size = new System.Drawing.Size( a_nWidth, Height - 1);
				m_rcRight.Location = new System.Drawing.Point( ClientRectangle.Right - a_nWidth, 0);

				m_rcMiddle.Size = new System.Drawing.Size( m_rcRight.Left - m_rcLeft.Right, Height - 1);
				m_rcMiddle.Location = new System.Drawing.Point( m_rcLeft.Right , 0);

				// draw filled rectangle
				Rectangle rect = ClientRectangle;
				RectangleF rcMainRect = new RectangleF( rect.X, ClientRectangle.Y , ClientRectangle.Width - 1 - m_ShadowWidth, ClientRectangle.Height - 1 - m_ShadowWidth );
				
				SolidBrush brush = new SolidBrush( cFillColor );
				_g.SmoothingMode = SmoothingMode.AntiAlias;
				_g.FillRectangle( brush, rcMainRect );

				switch( EnumDrawingMode )
				{
					case eRangeBarDrawingMode.Smooth:
					{
						// Arrow grips are drawn only when the bar is wider than 50 pixels.
						// Narrower bars get a plain outline and grips one third of Width wide (at
						// least 2), so the edges can still be grabbed.
						if( rcMainRect.Right - rcMainRect.Left > 50 )
						{
							// draw borderline with filled rectangle to split the single controls
							_g.DrawRectangle( new Pen( cDarkBorderColor ), m_rcLeft );
							_g.DrawRectangle( new Pen( cDarkBorderColor ), m_rcRight );
							_g.DrawRectangle( new Pen( _c.GetWhite() ), 0, 0, rcMainRect.Width, rcMainRect.Height );
							_g.SmoothingMode = SmoothingMode.Default;
							GraphicsPath path = new GraphicsPath();
							
							// set the polygon for the arrow in the right rectangle
							// set second start point
							int a_nStart = m_rcRight.Height >= 14 ? 2 : 1;
							Point p = new Point(m_rcRight.X + 4, m_rcRight.Y + a_nStart );
							Point p2 = new Point(m_rcRight.X + 4, m_rcRight.Bottom - a_nStart  );
							Point p3 = new Point(m_rcRight.X + 9, (p2.Y + p.Y) / 2 );
							Point [] points = { p,p2,p3 };
							path.AddPolygon(points);
							_g.FillPath(new SolidBrush( _c.GetWhite() ), path);

							// set the polygon for the arrow in the left rectangle
							p = new Point(m_rcLeft.Right - 4, m_rcLeft.Y + a_nStart );
							p2 = new Point(m_rcLeft.Right - 4, m_rcLeft.Bottom - a_nStart );
							p3 = new Point(m_rcLeft.Right - 9, (p2.Y + p.Y) / 2 );
							Point [] points2 = { p,p2,p3 };
							path.AddPolygon(points2);
							_g.FillPath(new SolidBrush( _c.GetWhite() ), path);

							m_ArrowRectWidth = 20;
						}
						else
							// or draw a rectangle if the main rectangle is to small
						{
							_g.DrawRectangle( new Pen( _c.GetWhite() ), 0, 0, rcMainRect.Width, rcMainRect.Height );
							m_ArrowRectWidth = (int) System.Math.Max( 2f, Width / 3f );
						}

						// set the two lines for splitting the left and right rectangle of the the middle rectangle
						if( rcMainRect.Right - rcMainRect.Left >= 20 )
						{
							_g.SmoothingMode = SmoothingMode.Default;
							// Bars at least 14 pixels tall get a 4 pixel margin for the grip
							// lines, and lower ones 2.
							int a_nStart2 = m_rcMiddle.Height >= 14 ? 4 : 2;
							Point a_pline1_P1 = new Point( m_rcMiddle.X + (m_rcMiddle.Width / 2) - 5, m_rcMiddle.Top + a_nStart2);
							Point a_pline1_P2 = new Point( m_rcMiddle.X + (m_rcMiddle.Width / 2) + 5, m_rcMiddle.Top + a_nStart2 );
							Point a_pline2_P1 = new Point( m_rcMiddle.X + (m_rcMiddle.Width / 2), m_rcMiddle.Top + a_nStart2 );
							Point a_pline1_P3 = new Point( m_rcMiddle.X + (m_rcMiddle.Width / 2) - 5, m_rcMiddle.Bottom - (a_nStart2 -1) );
							Point a_pline1_P4 = new Point( m_rcMiddle.X + (m_rcMiddle.Width / 2) + 5, m_rcMiddle.Bottom - (a_nStart2-1) );
							Point a_pline2_P2 = new Point( m_rcMiddle.X + (m_rcMiddle.Width / 2), m_rcMiddle.Bottom - (a_nStart2-1) );
							Pen whitepen = new Pen( _c.GetWhite() );
							whitepen.Width = 2;
							_g.DrawLine( whitepen, a_pline1_P1, a_pline1_P3 );
							_g.DrawLine( whitepen, a_pline1_P2, a_pline1_P4 );
							_g.DrawLine( whitepen, a_pline2_P1, a_pline2_P2 );
						}
					}
						break;
					case eRangeBarDrawingMode.Discrete:
					{
						// Errors while drawing discrete steps, such as a missing Parent or
						// MultipleRangeControl, are only traced. The rest of the paint still
						// completes.
						try
						{
							SolidBrush b = new SolidBrush( this.Parent.BackColor );
							_g.SmoothingMode = SmoothingMode.AntiAlias;
							_g.FillRectangle( b, rcMainRect );

							float nBandIntoPixle = (float)MultipleRangeControl.TransWorldToScreenLenght_DX( BandWidth );
							float nRasterIntoPixle = (float)MultipleRangeControl.TransWorldToScreenLenght_DX( StepSize );
							float offsetwidth = nBandIntoPixle;
							// When band and step are the same pixel length, each mark is 1 pixel
							// narrower so that neighbouring marks stay apart. Marks are always at
							// least 1 pixel wide.
							if( nBandIntoPixle == nRasterIntoPixle )
							{
								offsetwidth -= 1;
							}
							offsetwidth = System.Math.Max( 1, offsetwidth );
							float xstart = 0;
							// StepsToDraw + 1 marks are drawn, the first at x = 0. For example, 10
							// steps 8 pixels apart put marks at 0, 8, ... 80.
							for( int i = 0; i <= StepsToDraw; i++ )
							{
								xstart = i * nRasterIntoPixle;
								RectangleF rc = new RectangleF( xstart, rcMainRect.Y, offsetwidth, rcMainRect.Height);
								_g.FillRectangle( new SolidBrush( _c.GetDustyGray() ), rc );
							}
						}
						catch( Exception ex )
						{
							GUILibDebugTracer.Trace( ex.ToString() );
						}
					}
						break;
					default:
						break;
				}
				
				brush.Dispose();
			}


		}

		/// <summary>
		/// </summary>
		protected override void OnGotFocus( EventArgs e )
		{
			base.OnGotFocus( e );
			Invalidate();
		}

		/// <summary>
		/// </summary>
		protected override void OnLostFocus( EventArgs e )
		{
			base.OnLostFocus( e );
			// Losing focus deactivates the bar. The coral highlight, which needs Active or
			// Focused, then goes away.
			this.Active = false;
			this.Invalidate();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );
			// The bar is always kept 5 pixels shorter than the owning multi-range control. Setting
			// Size here raises OnResize again, but the height check stops it from repeating.
			int nHeight = this.m_MultipleRangeControl.Height - 5;
			if( this.Size.Height != nHeight )
			{
				this.Size = new Size( this.Size.Width, nHeight );
			}
			
		}
		
		/// <summary>
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
		}

		/// <summary>
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// A right click with a context menu only opens the menu. It does not focus, activate
			// or capture the bar.
			if( e.Button == MouseButtons.Right && this.m_ContextMenu != null )
			{
				m_ContextMenu.Show( this, new Point( e.X, e.Y ) );
			}
			else
			{
				Point p = new Point( e.X, e.Y );
				// Focusing and activating come before capture, so the bar is highlighted and
				// EventControlActivated has been raised before any drag starts.
				this.Focus();
				this.Active = true;
				if( e.Button == MouseButtons.Left )
				{
					Capture = true;
					if( Sizable == true )
					{
						if( m_rcLeft.Contains( p ) == true )
						{
							bCapturedLeft = true;
							m_FirstPos = PointToScreen(p);
							m_oldX1 = m_PixelX1;
							m_WorldX1 = MultipleRangeControl.TransScreenToWorld_X( m_PixelX1 );
							m_OldWorldX1 = m_WorldX1;
						}
							
						// The right grip is tested after the left one. A point inside both leaves
						// both captured, and OnMouseMove then releases one of them.
						if( m_rcRight.Contains( p ) == true )
						{
							bCapturedRight = true;
							m_FirstPos = PointToScreen(p);
							m_oldX2 = m_PixelX2;
							m_WorldX2 = MultipleRangeControl.TransScreenToWorld_X( m_PixelX2 );
							m_OldWorldX2 = m_WorldX2;
						}
					}

					if( m_rcMiddle.Contains( p ) == true )
					{
						bCapturedMiddle = true;
						m_FirstPos = PointToScreen(p);
						m_oldX1 = m_PixelX1;
						m_oldX2 = m_PixelX2;
						m_OldWorldX1 = m_WorldX1 = MultipleRangeControl.TransScreenToWorld_X( m_PixelX1 );
						m_OldWorldX2 = m_WorldX2 = MultipleRangeControl.TransScreenToWorld_X( m_PixelX2 );
					}
					// m_oldX1/m_oldX2 were just copied from the pixel values in the branches
					// above. This test can only be true if a stale old value remains, for example
					// when no grip rectangle was hit.
					if( ( m_PixelX1 != m_oldX1 ) || ( m_PixelX2 != m_oldX2 ) )
					{
						UpdateRanges( m_WorldX1, m_WorldX2, Index, ERangeBarAction.MOUSE_DOWN );
					}
					Invalidate();
					Update();
				}
			}
		}

		/// <summary>
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			Point p = new Point( e.X, e.Y );
			Point pScreen = PointToScreen( p );
			m_bMouseOver = true;
			// The minimum range is stored in pixels and turned into world units here. The world
			// minimum therefore follows the current scale.
			double d = MultipleRangeControl.TransScreenToWorldLenght_DX( m_XMinRange );
			if( m_rcLeft.Contains( p ) == true && bCapturedMiddle == false && Sizable == true )
			{
				Cursor = Cursors.SizeWE;
			}
			else if( m_rcRight.Contains( p ) == true && bCapturedMiddle == false && Sizable == true )
			{
				Cursor = Cursors.SizeWE;
			}
			else if( m_rcMiddle.Contains( p ) == true && bCapturedRight == false && bCapturedLeft == false )
			{
				Cursor = Cursors.Hand;
			}
			if( e.Button == MouseButtons.Left )
			{
				// If both edge rectangles hit on mouse down, only one edge may stay captured. The
				// choice is made from e.Delta, and a value of 0 or more releases the left edge.
				if( bCapturedLeft == true && bCapturedRight == true )
				{
					// decide, which one can be dragged
					int nDelta = e.Delta;
					if( nDelta >= 0 )
					{
						bCapturedLeft = false;
					}
					else
					{
						bCapturedRight = false;
					}
				}
			}

			if( e.Button == MouseButtons.Left )
			{
				pScreen = PointToScreen( p );
				m_offset = pScreen.X - m_FirstPos.X;
				m_Woffset = MultipleRangeControl.TransScreenToWorldLenght_DX( m_offset );
				if( bCapturedLeft == true )
				{
					// set pointer to west arrow if left slider reaches the border
					if( m_OldWorldX1 + m_Woffset >= m_WorldX2 - d )
					{
						Cursor = Cursors.Default;
						m_Woffset = m_WorldX2 - d - m_OldWorldX1;
					}

					m_WorldX1 = m_OldWorldX1 + m_Woffset;

					// arrow to the east so the tool can drag rigth if the hole range is in use
					if( m_OldWorldX1 + m_Woffset < m_XMaxLeft )
					{
						Cursor = Cursors.SizeWE;
					}
					if( m_WorldX1 < m_XMaxLeft )
					{
						m_WorldX1 = m_XMaxLeft;
					}
					if( m_WorldX1 > m_XMaxRight - d  )
					{
						m_WorldX1 =  m_XMaxRight - d ;
					}

					m_PixelX1 = MultipleRangeControl.TransWorldToScreen_X( m_WorldX1 );
					if( m_WorldX2 < m_XMaxLeft + d )
					{
						m_WorldX2 = m_XMaxLeft + d;
					}
					if( m_WorldX2 > m_XMaxRight )
					{
						m_WorldX2 = m_XMaxRight;
					}
					m_PixelX2 = MultipleRangeControl.TransWorldToScreen_X( m_WorldX2 );
					
					// While the left edge is dragged the bar is resized and moved as well, and
					// Location.Y is fixed at 2. If truncating to int makes the width smaller than
					// MinRange, it is widened back to MinRange.
					Size = new System.Drawing.Size( (int) (m_PixelX2 - m_PixelX1), Height );
					Location = new System.Drawing.Point( (int) m_PixelX1, 2 );
					if( Width < m_XMinRange )
					{
						Cursor = Cursors.Default;
						Size = new System.Drawing.Size( (int) m_XMinRange, Height );
					}
					if( m_offset != 0 )
					{
						UpdateRanges( m_WorldX1, m_WorldX2, Index, ERangeBarAction.MOUSE_MOVE );
					}
					Parent.Refresh();
				}
				else if( bCapturedRight == true )
				{
					// set pointer to west arrow if left slider reaches the border
					if( m_OldWorldX2 + m_Woffset <= m_WorldX1 + d )
					{
						Cursor = Cursors.Default;
						m_Woffset = m_WorldX1 + d - m_OldWorldX2;
					}
					m_WorldX2 = m_OldWorldX2 + m_Woffset;

					// arrow to the east so the tool can drag rigth if the hole range is in use
					if( m_WorldX2 < m_XMaxRight )
					{
						Cursor = Cursors.SizeWE;
					}
					if( m_WorldX2 < m_XMaxLeft + d )
					{
						m_WorldX2 = m_XMaxLeft + d;
					}
					if( m_WorldX2 > m_XMaxRight )
					{
						m_WorldX2 = m_XMaxRight;
					}
					m_PixelX2 = MultipleRangeControl.TransWorldToScreen_X( m_WorldX2 );
					Size = new System.Drawing.Size( (int) (m_PixelX2 - m_PixelX1), Height );
					if( Width < m_XMinRange )
					{
						Cursor = Cursors.Default;
						Size = new System.Drawing.Size( (int) m_XMinRange, Height );
					}
					if( m_offset != 0 )
					{
						UpdateRanges( m_WorldX1, m_WorldX2, Index, ERangeBarAction.MOUSE_MOVE );
					}
					Parent.Refresh();
				}
				else if( bCapturedMiddle == true )
				{
					// When the bar already spans the whole allowed range it cannot move, so only
					// the current values are reported and the pixel position is left alone.
					if( m_WorldX1 == XMaxLeft && m_WorldX2 == XMaxRight )
					{
						UpdateRanges( m_WorldX1, m_WorldX2, Index, ERangeBarAction.MOUSE_MOVE );
						return;
					}
					else
					{
						// A middle drag keeps the world width equal to the current pixel width.
						// For example, a 40 pixel bar keeps a world width of
						// TransScreenToWorldLenght_DX(40) while it is dragged.
						double delta = MultipleRangeControl.TransScreenToWorldLenght_DX( Size.Width );
						m_WorldX1 = m_OldWorldX1 + m_Woffset;
						m_WorldX2 = m_WorldX1 + delta;

						// X2 is clamped first and X1 second. A bar pushed past either end
						// therefore stops flush against that end and keeps its width.
						if( m_WorldX2 < m_XMaxLeft + delta)
						{
							m_WorldX2 = m_XMaxLeft + delta;
						}
						if( m_WorldX2 > m_XMaxRight )
						{
							m_WorldX2 = m_XMaxRight;
						}

						if( m_WorldX1 < m_XMaxLeft )
						{
							m_WorldX1 = m_XMaxLeft;
						}
						if( m_WorldX1 > m_XMaxRight - delta )
						{
							m_WorldX1 =  m_XMaxRight - delta ;
						}

						m_PixelX1 = MultipleRangeControl.TransWorldToScreen_X( m_WorldX1 );
						m_PixelX2 = MultipleRangeControl.TransWorldToScreen_X( m_WorldX2 );
						Location = new System.Drawing.Point( (int) m_PixelX1, 2 );
						if( m_offset != 0 )
						{
							UpdateRanges( m_WorldX1, m_WorldX2, Index, ERangeBarAction.MOUSE_MOVE );
						}
						Parent.Refresh();
					}
				}
			}
			Invalidate();
		}

		/// <summary>
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if( bCapturedLeft == true )
			{
				if( m_WorldX1 != m_OldWorldX1 )
				{
					UpdateRanges( m_WorldX1, m_WorldX2, Index, ERangeBarAction.MOUSE_UP );
				}
				m_offset = 0;
				m_Woffset = 0;
				m_oldX1 =  0;
				m_OldWorldX1 = 0;
			}
			if( bCapturedRight == true )
			{
				if( m_WorldX2 != m_OldWorldX2 )
				{
					UpdateRanges( m_WorldX1, m_WorldX2, Index, ERangeBarAction.MOUSE_UP );
				}
				m_oldX2 =  0;
				m_OldWorldX2 = 0;
				m_offset = 0;
				m_Woffset = 0;
			}
			if( bCapturedMiddle == true )
			{
				// A middle drag is reported on release only when both ends changed. A move that
				// stays at a border (for example, only X2 changed) sends no MOUSE_UP.
				if( m_WorldX1 != m_OldWorldX1 && m_WorldX2 != m_OldWorldX2 )
				{
					UpdateRanges( m_WorldX1, m_WorldX2, Index, ERangeBarAction.MOUSE_UP );
				}
				m_oldX1 = m_oldX2 =  0;
				m_Woffset = m_offset = 0;
				m_OldWorldX1 = m_OldWorldX2 = 0;
			}
			// All capture flags are cleared together, and the saved start values are reset to 0
			// above. The next drag must therefore begin with a fresh OnMouseDown.
			bCapturedLeft = bCapturedRight = bCapturedMiddle = false;
			Capture = false;
			Cursor = Cursors.Default;
			Invalidate();
		}

		/// <summary>
		/// If the mousewheel is in use then the range bar jumps the world/real tiny bit more ( +/- 2 pixel ).
		/// </summary>
		protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseWheel (e);
			if( this.MultipleRangeControl.AllowMouseWheel == true )
			{
				// set delta for left and right border movement (in pixel)
				double delta = MultipleRangeControl.TransScreenToWorldLenght_DX( 2 );
				double deltaX = MultipleRangeControl.TransScreenToWorldLenght_DX( Width );
				if( e.Delta < 0 )
				{
					delta *= -1;
				}
				// move left border of range bar delta
				m_WorldX1 += delta;
				m_WorldX2 = m_WorldX1 + deltaX;
				// check if both borders are in the allowed area
				if( m_WorldX2 < m_XMaxLeft + deltaX )
				{
					m_WorldX2 = m_XMaxLeft + deltaX;
				}
				if( m_WorldX2 > m_XMaxRight )
				{
					m_WorldX2 = m_XMaxRight;
				}

				if( m_WorldX1 < m_XMaxLeft )
				{
					m_WorldX1 = m_XMaxLeft;
				}

				if( m_WorldX1 > m_XMaxRight - deltaX )
				{
					m_WorldX1 =  m_XMaxRight - deltaX ;
				}

				m_PixelX1 = MultipleRangeControl.TransWorldToScreen_X( m_WorldX1 );
				m_PixelX2 = MultipleRangeControl.TransWorldToScreen_X( m_WorldX2 );
				Location = new System.Drawing.Point( (int) m_PixelX1, 2 );
				// Send Changed Notifications
				UpdateRanges( m_WorldX1, m_WorldX2, Index, ERangeBarAction.MOUSE_WHEEL );
				Parent.Refresh();
				Invalidate();
			}
		}
		
		/// <summary>
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Only key-down messages aimed at this bar's own window are handled. Only the keys
			// that move the bar are reported as processed; every other command key goes to the
			// base handler, so it still reaches the parent form.
			if( msg.Msg == (int)VelmeTro.Win32.Win32Msg.WM_KEYDOWN && Handle == msg.HWnd )
			{
				double deltaSmall = MultipleRangeControl.TransScreenToWorldLenght_DX( 1 );
				double deltaLarge = MultipleRangeControl.TransScreenToWorldLenght_DX( 10 );
				double deltaX = MultipleRangeControl.TransScreenToWorldLenght_DX( Width );
				
				if( keyData == Keys.Left || keyData == Keys.Down )
				{
					m_WorldX1 -= deltaSmall;
				}
				if( keyData == Keys.Right || keyData == Keys.Up )
				{
					m_WorldX1 += deltaSmall;
				}
				if( keyData == Keys.Prior )
				{
					m_WorldX1 -= deltaLarge;
				}
				if( keyData == Keys.Next )
				{
					m_WorldX1 += deltaLarge;
				}
				if( keyData == Keys.Home )
				{
					m_WorldX1 = m_XMaxLeft;
				}
				if( keyData == Keys.End )
				{
					m_WorldX1 = m_XMaxRight - deltaX;
				}
				// Keys other than arrows, Page and Home/End go to the base handler before any value
				// changes, so they never move the bar.
				if( keyData != Keys.Left && keyData != Keys.Down && keyData != Keys.Right && keyData != Keys.Up &&
					keyData != Keys.Prior && keyData != Keys.Next && keyData != Keys.Home && keyData != Keys.End )
				{
					return base.ProcessCmdKey( ref msg, keyData );
				}
				
				// After any key the bar keeps its current pixel width: X2 is rebuilt from X1 plus
				// the world length of Width. The clamps below then keep both ends inside
				// XMaxLeft..XMaxRight without changing that length.
				m_WorldX2 = m_WorldX1 + deltaX;
				
				// check borders
				if( m_WorldX2 < m_XMaxLeft + deltaX )
				{
					m_WorldX2 = m_XMaxLeft + deltaX;
				}
				if( m_WorldX2 > m_XMaxRight )
				{
					m_WorldX2 = m_XMaxRight;
				}

				if( m_WorldX1 < m_XMaxLeft )
				{
					m_WorldX1 = m_XMaxLeft;
				}
				if( m_WorldX1 > m_XMaxRight - deltaX )
				{
					m_WorldX1 =  m_XMaxRight - deltaX ;
				}

				m_PixelX1 = MultipleRangeControl.TransWorldToScreen_X( m_WorldX1 );
				m_PixelX2 = MultipleRangeControl.TransWorldToScreen_X( m_WorldX2 );
				Location = new System.Drawing.Point( (int) m_PixelX1, 2 );
				UpdateRanges( m_WorldX1, m_WorldX2, Index, ERangeBarAction.KEY_DOWN );
				Parent.Refresh();
				return true;
			}

			return base.ProcessCmdKey( ref msg, keyData );
		}

		/// <summary>
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			// Only arrow keys report KEY_UP. Page and Home/End changes are reported only by their
			// KEY_DOWN.
			if( e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Left )
			{
				UpdateRanges( m_WorldX1, m_WorldX2, Index, ERangeBarAction.KEY_UP );
				Parent.Refresh();
			}
			base.OnKeyUp (e);
		}
		#endregion overwrited functions

		#region remove overwrited functions

		private void InitializeComponent()
		{
			TabStop = false;
		}
		
		/// <summary>
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			m_bMouseOver = false;
			Cursor = Cursors.Default;
			Invalidate();
		}
		
		#endregion remove overwrited functions

		#region properties

		/// <summary>
		/// Gets or sets whether the left and right borders can be dragged
		/// </summary>
		public bool Sizable
		{
			get
			{
				return m_Sizable;
			}
			set
			{
				m_Sizable = value;
			}
		}

		/// <summary>
		/// The LMSMultipleRangeBar this range bar belongs to
		/// </summary>
		public LMSMultipleRangeBar MultipleRangeControl
		{
			get
			{
				return m_MultipleRangeControl;
			}
			set
			{
				m_MultipleRangeControl = value;
			}
		}
		/// <summary>
		/// returns the MinRange Value
		/// </summary>
		public double MinRange
		{
			get
			{
				return m_XMinRange;
			}	
			set
			{
				m_XMinRange = value;
			}
		}

		/// <summary>
		/// returns the min. PixelX value
		/// </summary>
		public double X1Pixel
		{
			get
			{
				return m_PixelX1;
			}	
			set
			{
				m_PixelX1 = value;
			}
		}

		/// <summary>
		/// returns the max. PixelX
		/// </summary>
		public double X2Pixel
		{
			get
			{
				return m_PixelX2;
			}	
			set
			{
				m_PixelX2 = value;
			}
		}

		/// <summary>
		/// return the start. WorldX
		/// </summary>
		public double X1World
		{
			get
			{
				return m_WorldX1;
			}	
			set
			{
				m_WorldX1 = value;
			}
		}

		/// <summary>
		/// return the end. WorldX
		/// </summary>
		public double X2World
		{
			get
			{
				return m_WorldX2;
			}	
			set
			{
				m_WorldX2 = value;
			}
		}

		/// <summary>
		/// return the BandWidth
		/// </summary>
		public double BandWidth
		{
			get
			{
				return m_dBandWidth;
			}	
			set
			{
				m_dBandWidth = value;
			}
		}

		/// <summary>
		/// return the StepSize ( or the Raster for ReferencePoint )
		/// </summary>
		public double StepSize
		{
			get
			{
				return m_dStepSize;
			}	
			set
			{
				m_dStepSize = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public double XMaxLeft
		{
			get
			{
				return m_XMaxLeft;
			}
			set
			{
				m_XMaxLeft = value;
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public double XMaxRight
		{
			get
			{
				return m_XMaxRight ;
			}
			set
			{
				m_XMaxRight = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public int Index
		{
			get
			{
				return m_Index;
			}
			set
			{
				// Negative indexes are ignored, so once an index has been set, Index can never
				// return to the initial -1.
				if( value >= 0 )
				{
					m_Index  = value;
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public bool Active
		{
			get { return m_bIsActive; }
			set 
			{ 
				m_bIsActive = value; 
				// Only activation raises EventControlActivated. Setting Active to false (for
				// example, on lost focus) just repaints.
				if( m_bIsActive == true )
				{
					SendActivateEvent( Index );
				}
				Invalidate();
			}
		}

		/// <summary>
		/// redraw function
		/// </summary>
		public void Redraw()
		{
			Invalidate();
			Update();
		}

		///<summary>
		///</summary>
		public eRangeBarDrawingMode EnumDrawingMode
		{
			get
			{
				return m_eDrawingMode;
			}	
			set
			{
				m_eDrawingMode = value;
				Invalidate();
			}
		}

		///<summary>
		///</summary>
		public int StepsToDraw
		{
			get
			{
				return m_nStepsToDraw;
			}	
			set
			{
				m_nStepsToDraw = value;
				Invalidate();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public bool FireEvents
		{
			get { return m_bFireEvent; }
			set
			{
				m_bFireEvent = value;
			}
		}

		/// <summary>
		/// Gets or sets the RALVONOContextMenu associated with the control.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue("")]
		[Description("Gets or sets the RALVONOContextMenu associated with the control.")]
		[Browsable(false)]
		public RALVONOContextMenu RALVONOContextMenu
		{
			get { return m_ContextMenu;	}
			set { m_ContextMenu = value; }
		}

		/// <summary>
		/// Never show context menu
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public System.Windows.Forms.ContextMenu ContextMenu
		{
			// This property hides Control.ContextMenu and always returns null. Menus are shown
			// only through the RALVONOContextMenu property.
			get { return null; }
		}

		#endregion properties
	}
}
