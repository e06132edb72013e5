/*
 * A Windows Forms control that draws a wireframe cuboid and maps the range Minimum..Maximum onto
 * its height, showing the actuator position as a horizontal slice and, optionally, left and right
 * edge slices with a shaded interval and tick marks between them. Values come in through the
 * properties, through the three editable text boxes, or by dragging a slice with the left mouse
 * button. Each position setter clamps to the range, rewrites its text box, recomputes the delta
 * and repaints. OnPaint must call DrawCuboid first, because the cube corners it stores drive every
 * value-to-pixel conversion. Painting also rebuilds the hit regions that the mouse handlers test
 * and moves the left and right text boxes beside their arrow buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace VelmeTro.GUI
{
	/// <summary>
	/// Control showing a cube with the actuator position and an optional left and right edge of a step range.
	/// </summary>
	public class RALVONOStepSizeControl : System.Windows.Forms.Control
	{
		// read-write properties
		private double	m_dMinimum;
		private double	m_dMaximum;
		private double	m_dActuatorPosition;
		private double	m_dLeftPosition;
		private double	m_dRightPosition;
		/// <summary>
		/// True while the left edge is set. While false, the ActuatorPosition setter keeps the left
		/// position equal to the actuator, and OnPaint empties the left hit region.
		/// </summary>
		private bool	m_bIsLeft;
		private bool	m_bIsRight;
		/// <summary>
		/// Number of tick marks OnPaint draws between the two edges. It is used only when both
		/// edges are set.
		/// </summary>
		private int		m_Steps;
		/// <summary>
		/// Cached absolute difference of right and left position. The position setters compare
		/// against it so that DeltaChanged fires only when the difference really changes.
		/// </summary>
		private double	m_dDelta;
		private string	m_sUnit = "µm";

		/// <summary>
		/// Front-left corners of the cube's top and bottom faces, rewritten by DrawCuboid on each
		/// paint. Their Y span is the pixel height that GetPixelPosition and GetDevOffset scale
		/// against, so both are (0,0) until the first paint.
		/// </summary>
		private Point	m_CubePoint1;
		private Point	m_CubePoint2;
		private Point	m_ActuatorPoint1;
		/// <summary>
		/// Hit region of the actuator slice, rebuilt in OnPaint from the drawn polygon so hit tests
		/// match what is on screen.
		/// </summary>
		private Region	m_RegionActuator;
		/// <summary>
		/// Drag flags. OnMouseDown sets at most one of them (else-if chain) and OnMouseUp clears
		/// all three.
		/// </summary>
		private bool	m_bMoveActuator;
		private bool	m_bMoveLeft;
		private bool	m_bMoveRight;
		/// <summary>
		/// Mouse point and value captured when a drag starts. OnMouseMove adds the total pixel
		/// offset from this point to this value, so rounding does not build up over many moves.
		/// </summary>
		private Point			m_StartPoint;
		private double			m_dStartValue;
		/// <summary>
		/// Hit regions of the two arrow buttons, created by DrawLeftButton and DrawRightButton
		/// during each paint.
		/// </summary>
		private Region	m_RegionButtonLeft;
		private Region	m_RegionButtonRight;
		private Region	m_RegionLeft;
		private Region	m_RegionRight;

		// captions
		private string	m_LeftCaption;
		private string	m_RightCaption;
		private string	m_DeltaCaption;
		private string	m_PosCaption;
		private string	m_Caption;

		// text format
		private string					m_TextFormat = "{0:0.##}";
		private int						m_DecimalPlaces = 2;

		// change min/max orientation
		private bool	m_bChangeOrientation = false;



		//
		// child controls
		//

		private RALVONOTextBox		m_TextBoxLeft;
		private RALVONOTextBox		m_TextBoxRight;
		private RALVONOTextBox		m_TextBoxDelta;
		private RALVONOTextBox		m_TextBoxActuatorPos;

		// ContextMenu
		private RALVONOContextMenu m_ContextMenu = null;


		//
		// events
		//
		[Browsable(true), 
		Category("Action"),
		Description("Fired if ActuatorPosition property changed.")
		]
		public event EventHandler ActuatorPositionChanged;
		/// <summary>
		/// Like ActuatorPositionChanged above, this is raised only from OnMouseMove during a drag,
		/// and only while the left edge is set. Assigning LeftPosition in code or through the text
		/// box does not raise it.
		/// </summary>
		[Browsable(true), 
		Category("Action"),
		Description("Fired if LeftPosition property changed.")
		]
		public event EventHandler LeftPositionChanged;
		[Browsable(true), 
		Category("Action"),
		Description("Fired if RightPosition property changed.")
		]
		public event EventHandler RightPositionChanged;
		/// <summary>
		/// Raised by the LeftEdge setter after the change has been applied and repainted.
		/// </summary>
		[Browsable(true), 
		Category("Action"),
		Description("Fired if LeftEdge property changed.")
		]
		public event EventHandler LeftEdgeChanged;
		[Browsable(true), 
		Category("Action"),
		Description("Fired if RightEdge property changed.")
		]
		public event EventHandler RightEdgeChanged;
		/// <summary>
		/// Raised from the LeftPosition and RightPosition setters whenever the absolute difference
		/// changes. This includes when those setters run indirectly from ActuatorPosition or from
		/// toggling an edge.
		/// </summary>
		[Browsable(true), 
		Category("Action"),
		Description("Fired if the delta value changed.")
		]
		public event EventHandler DeltaChanged;



		/// <summary>
		/// Defaults are a range of 0 to 200 with the actuator and both edges at 100 and both edges
		/// off, so the delta starts at 0.
		/// </summary>
		public RALVONOStepSizeControl() : base()
		{
			ResizeRedraw = true;
			// User painting into a double buffer, together with ResizeRedraw, redraws the whole
			// cube on every resize without flicker.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);


			// Allows a transparent BackColor. OnParentChanged then replaces BackColor with the
			// parent's color, and OnPaint fills with it.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			// fill attributes
			m_dMinimum = 0.0;
			m_dMaximum = 200.0;
			m_dActuatorPosition = 100.0;  
			m_dLeftPosition = 100.0;  
			m_dRightPosition = 100.0;  
			m_bIsLeft = false;
			m_bIsRight = false;
			m_Steps = 1;
			m_dDelta =  0.0;
			
			m_CubePoint1 = new Point(0, 0);
			m_CubePoint2 = new Point(0, 0);

			m_ActuatorPoint1 = new Point(0, 0);

			m_bMoveActuator = false;
			m_bMoveLeft = false;
			m_bMoveRight = false;
			// Empty regions let hit tests in OnMouseMove find nothing before the first paint has
			// built real ones.
			m_RegionActuator = new Region();
			m_RegionActuator.MakeEmpty();
			m_RegionLeft = new Region();
			m_RegionLeft.MakeEmpty();
			m_RegionRight = new Region();
			m_RegionRight.MakeEmpty();

			m_LeftCaption = "Begin";
			m_RightCaption = "End";
			m_DeltaCaption = "z = ";
			m_PosCaption = "z-Position";
			m_Caption = "x = y = 240.83 µm";
						
			// create child controls
			CreateControls();

			// Set after CreateControls, because the resulting OnResize positions the delta and
			// actuator text boxes and needs them to exist.
			Size = new Size(200, 100);
		}



		//
		// Event functions child controls
	
		//
		// textbox left
		//
		private void m_TextBoxLeft_TextSubmitted(object sender, System.EventArgs e)
		{			
			try
			{
				// Parsing uses the UI culture, the same culture the setters format with, so a
				// value written back into the box parses again. Text that does not parse, such as
				// an empty box, throws and lands in the catch.
				double	dValue = Convert.ToDouble(m_TextBoxLeft.Text, System.Globalization.CultureInfo.CurrentUICulture);

				// The setter clamps the value. For example, 250 typed with a Maximum of 200 is
				// stored and shown as 200.
				LeftPosition = dValue;
			}
			catch(Exception ex)
			{
				Console.WriteLine("Exception :" + ex.Message);

				LMSMessageBox.Show(VelmeTro.General.ResourceObjects.Instance.GetString("ID_RALVONOStepSizeControl_MsgNoValidNumber"));

				// reset value
				m_TextBoxLeft.Text = string.Format(System.Globalization.CultureInfo.CurrentUICulture, m_TextFormat, m_dLeftPosition);
			}
		
			// Returns focus from the text box to the control after each submit, whether or not the
			// text was valid.
			this.Focus();
		}
		//
		// textbox right
		//		
		private void m_TextBoxRight_TextSubmitted(object sender, System.EventArgs e)
		{		
			try
			{
				double	dValue = Convert.ToDouble(m_TextBoxRight.Text, System.Globalization.CultureInfo.CurrentUICulture);

				RightPosition = dValue;
			}
			catch(Exception ex)
			{
				Console.WriteLine("Exception :" + ex.Message);

				LMSMessageBox.Show(VelmeTro.General.ResourceObjects.Instance.GetString("ID_RALVONOStepSizeControl_MsgNoValidNumber"));

				// reset value
				m_TextBoxRight.Text = string.Format(System.Globalization.CultureInfo.CurrentUICulture, m_TextFormat, m_dRightPosition);
			}

			this.Focus();

		}
		//
		// textbox actuator position
		//
		private void m_TextBoxActuatorPos_TextSubmitted(object sender, System.EventArgs e)
		{	
			try
			{
				double	dValue = Convert.ToDouble(m_TextBoxActuatorPos.Text, System.Globalization.CultureInfo.CurrentUICulture);

				// Unlike a drag, this path does not raise ActuatorPositionChanged. Only the
				// setter's own effects follow, including DeltaChanged.
				ActuatorPosition = dValue;
			}
			catch(Exception ex)
			{
				Console.WriteLine("Exception :" + ex.Message);

				LMSMessageBox.Show(VelmeTro.General.ResourceObjects.Instance.GetString("ID_RALVONOStepSizeControl_MsgNoValidNumber"));

				// reset value
				m_TextBoxActuatorPos.Text = string.Format(System.Globalization.CultureInfo.CurrentUICulture, m_TextFormat, m_dActuatorPosition);
			}

			// Restores the same background the box was given in CreateControls.
			m_TextBoxActuatorPos.BackColor = Color.FromArgb(255, 228,169);
			this.Focus();
		}

		#region Overrides
		/// <summary>
		/// Copies the parent's color so the background fill in OnPaint blends with the surrounding
		/// form.
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (Parent != null)
			{
				BackColor = Parent.BackColor;
			}
		}

		/// <summary>
		/// Keeps the copied background in step when the parent's color changes later.
		/// </summary>
		protected override void OnParentBackColorChanged(EventArgs e)
		{
			base.OnParentBackColorChanged(e);
			if (Parent != null)
			{
				BackColor = Parent.BackColor;
			}
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);

			VelmeTro.General.RALVONOColor		ralvonoColor = new VelmeTro.General.RALVONOColor(Enabled);
			
			Graphics g = e.Graphics;

			// fill background
			Brush brush = new SolidBrush(BackColor);
			g.FillRectangle(brush, ClientRectangle);
			brush.Dispose();

			// DrawCuboid runs next and must come before any GetPixelPosition call in this method,
			// because it refreshes m_CubePoint1 and m_CubePoint2 for the current size.
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			// draw cuboid
			DrawCuboid(g);


			// left
			int nYLeft = 0;
			// A one-point placeholder. It is indexed further down only when m_bIsLeft is true, and
			// in that case it has been replaced by the four slice points.
			Point[] aPointsLeft = { new Point(0, 0) };
			if(m_bIsLeft)
			{
				// calc pixel position from read value
				aPointsLeft = GetPointsFromPosition(GetPixelPosition(m_dLeftPosition));
				// Index 0 is the slice's left corner, whose Y equals the value's pixel row. It is
				// used to order the two edges and to place the tick marks.
				nYLeft = aPointsLeft[0].Y;
	
				// create region
				System.Drawing.Drawing2D.GraphicsPath	PathShape = new System.Drawing.Drawing2D.GraphicsPath();
				PathShape.AddPolygon(aPointsLeft);
				// The hit region for dragging is rebuilt on every paint, so it follows the drawn
				// slice. It is emptied while the edge is off.
				m_RegionLeft = new Region(PathShape);
			}
			else
				m_RegionLeft.MakeEmpty();

			// right
			int nYRight = 0;
			Point[] aPointsRight = { new Point(0, 0) };
			// The same handling as the left edge, with its own hit region and row.
			if(m_bIsRight)
			{
				// calc pixel position from read value
				aPointsRight = GetPointsFromPosition(GetPixelPosition(m_dRightPosition));
				nYRight = aPointsRight[0].Y;

				// create region
				System.Drawing.Drawing2D.GraphicsPath	PathShape = new System.Drawing.Drawing2D.GraphicsPath();
				PathShape.AddPolygon(aPointsRight);
				m_RegionRight = new Region(PathShape);
			}
			else
				m_RegionRight.MakeEmpty();


			// step interval background
			Brush	BrushStep = new SolidBrush(Color.FromArgb(150, Color.Red));
			Pen		PenStep = new Pen(VelmeTro.General.RALVONOColor.Black);

			// When both edges are set, only the upper slice (smaller Y) is drawn in full. Two
			// faces then join its p1–p4 and p4–p3 edges to the matching edges of the lower slice,
			// so the interval reads as a solid red block. Equal rows take the else branch.
			if(m_bIsLeft && m_bIsRight)
			{
				
				// left over right
				if(nYLeft < nYRight)
				{
					g.FillPolygon(BrushStep, aPointsLeft);
					g.DrawPolygon(PenStep, aPointsLeft);

					// backside
					Point[] backPolygon = { aPointsLeft[0], aPointsLeft[3], aPointsRight[3], aPointsRight[0]};
					g.FillPolygon(BrushStep, backPolygon);
					g.DrawPolygon(PenStep, backPolygon);

					// bottom
					Point [] bottomPolygon = {aPointsLeft[3], aPointsLeft[2], aPointsRight[2], aPointsRight[3]};
					g.FillPolygon(BrushStep, bottomPolygon);
					g.DrawPolygon(PenStep, bottomPolygon);
				}
				// right over left
				else
				{
					g.FillPolygon(BrushStep, aPointsRight);
					g.DrawPolygon(PenStep, aPointsRight);

					// backside
					Point[] backPolygon = { aPointsRight[0], aPointsRight[3], aPointsLeft[3], aPointsLeft[0]};
					g.FillPolygon(BrushStep, backPolygon);
					g.DrawPolygon(PenStep, backPolygon);

					// bottom
					Point[] bottomPolygon = {aPointsRight[3], aPointsRight[2], aPointsLeft[2], aPointsLeft[3]};
					g.FillPolygon(BrushStep, bottomPolygon);
					g.DrawPolygon(PenStep, bottomPolygon);
				}
			}
			else if(m_bIsLeft && !m_bIsRight)
			{

				g.FillPolygon(BrushStep, aPointsLeft);
				g.DrawPolygon(PenStep, aPointsLeft);
			}
			else if(!m_bIsLeft && m_bIsRight)
			{

				g.FillPolygon(BrushStep, aPointsRight);
				g.DrawPolygon(PenStep, aPointsRight);
			}

			// actuator position
			Point[]	aPoints = GetPointsFromPosition(GetPixelPosition(m_dActuatorPosition));
			System.Drawing.Drawing2D.GraphicsPath	actPathShape = new System.Drawing.Drawing2D.GraphicsPath();
			actPathShape.AddPolygon(aPoints);
			m_RegionActuator = new Region(actPathShape);

			// color of the current position
			Color	PosColor = VelmeTro.General.RALVONOColor.SandYellow;

			// test if actuator is between edges
			if( (aPoints[0].Y >= nYLeft && aPoints[0].Y <= nYRight) || (aPoints[0].Y >= nYRight && aPoints[0].Y <= nYLeft) )
				PosColor = Color.Yellow;
			
			// The fill is always semi-transparent sand yellow (alpha 200). Only the outline color
			// depends on the test above.
			Brush brush2 = new SolidBrush(Color.FromArgb(200, VelmeTro.General.RALVONOColor.SandYellow));
			g.FillPolygon(brush2, aPoints);

			Pen	pen = new Pen(PosColor);
			g.DrawPolygon(pen, aPoints);

			// buttons
			DrawLeftButton(g);
			// Both button draws, the left one just above, also move the left and right text boxes
			// to the slice rows and rebuild the button hit regions. The captions below are placed
			// relative to those new box positions.
			DrawRightButton(g);

			// lines
			if(m_bIsLeft && m_bIsRight)
			{
				Pen penLine = new Pen(Color.Black);
				float fDelta = Math.Abs(aPointsLeft[0].Y - aPointsRight[0].Y);
				// With n steps, n ticks cover n−1 gaps, so the first tick sits on the upper edge
				// and the last on the lower edge. For example, 60 px apart with 4 steps gives a
				// spacing of 20 and ticks at 0, 20, 40 and 60. For 1 step the divisor is set to 1
				// and a single tick is drawn on the upper edge.
				float fSteps = m_Steps - 1;
				if(m_Steps == 1)
					fSteps = m_Steps;
				float fStep = fDelta / fSteps;
				// Ticks are 3 px long, starting at the slices' left corner x and running down from
				// the upper edge (smaller Y).
				float fStartX = aPointsLeft[0].X;
				float fStartY = Math.Min(aPointsLeft[0].Y, aPointsRight[0].Y);

				for(int i = 0; i < m_Steps; i++)
				{
					g.DrawLine(penLine, fStartX, fStartY + i * fStep, fStartX + 3, fStartY + i * fStep);
				}
			}



			Brush  textBrush = new SolidBrush(ralvonoColor.GetColor(ForeColor));

			// adjust RenderingHint and TextContrast according to the settings of the ResourceObjects
			// so it is editable for customers
			g.TextRenderingHint = VelmeTro.General.ResourceObjects.Instance.TextRenderingHint;
			g.TextContrast = VelmeTro.General.ResourceObjects.Instance.TextContrast;

			// One StringFormat is reused, with its alignment changed before each caption.
			StringFormat format = new StringFormat();
			format.LineAlignment = StringAlignment.Center;
			format.Alignment = StringAlignment.Far;
			
			RectangleF textRect;
			// delta caption
			textRect = new RectangleF(ClientRectangle.Left + 10, m_TextBoxDelta.Top, m_TextBoxDelta.Left - 20, m_TextBoxDelta.Height);
			// The delta caption is right-aligned in the strip between the left margin and the
			// delta box, so it sits directly left of the box.
			g.DrawString(m_DeltaCaption, Font, textBrush, textRect, format);
			// z caption
			format.LineAlignment = StringAlignment.Far;
			format.Alignment = StringAlignment.Near;
			// Caption drawn in a box-sized band 2 px above the actuator text box.
			textRect = new RectangleF(m_TextBoxActuatorPos.Left, m_TextBoxActuatorPos.Top - m_TextBoxActuatorPos.Height - 2, m_TextBoxActuatorPos.Width, m_TextBoxActuatorPos.Height);
			g.DrawString(m_PosCaption, Font, textBrush, textRect, format);
			
			// left position caption
			format.LineAlignment = StringAlignment.Far;
			format.Alignment = StringAlignment.Center;
			// Centered above the left text box. The box follows its slice, so the caption moves
			// with it.
			textRect = new RectangleF(m_TextBoxLeft.Left, m_TextBoxLeft.Top - m_TextBoxLeft.Height - 2, m_TextBoxLeft.Width, m_TextBoxLeft.Height);
			g.DrawString(m_LeftCaption, Font, textBrush, textRect, format);

			// right position caption
			textRect = new RectangleF(m_TextBoxRight.Left, m_TextBoxRight.Top - m_TextBoxRight.Height - 2, m_TextBoxRight.Width, m_TextBoxRight.Height);
			g.DrawString(m_RightCaption, Font, textBrush, textRect, format);


			format.LineAlignment = StringAlignment.Center;
			format.Alignment = StringAlignment.Center;
			
			// position x/y caption
			textRect = new RectangleF(ClientRectangle.Left + 10, ClientRectangle.Top + 5, ClientRectangle.Width - 20, 20);
			// The control caption is centered in a 20 px band at the top, above the cube, which
			// starts 30 px down.
			g.DrawString(m_Caption, Font, textBrush, textRect, format);

			// logical unit un delta caption
			textRect = new RectangleF(m_TextBoxDelta.Left, m_TextBoxDelta.Top - 20, m_TextBoxDelta.Width, 20);
			// The unit in brackets is centered in a 20 px band above the delta box.
			g.DrawString("[" +  m_sUnit + "]", Font, textBrush, textRect, format);
		}
		
		/// <summary>
		/// The cursor switches to a vertical resize shape over any draggable slice. The drag
		/// branches below act only while a flag set in OnMouseDown is on.
		/// </summary>
		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseMove(e);

			Point	mousePt = new Point(e.X, e.Y);

			if(m_RegionActuator.IsVisible(mousePt) || m_RegionLeft.IsVisible(mousePt) || m_RegionRight.IsVisible(mousePt))
				Cursor = Cursors.SizeNS;
			else
				Cursor = Cursors.Default;

			// move actuator position
			if(m_bMoveActuator)
			{
				// The offset is measured from the drag start, not from the last move. For example,
				// with a 24 px cube span and a range of 200, moving 6 px down adds 50 to the start
				// value, and the setter then clamps.
				int nDevOffset = e.Y - m_StartPoint.Y;
				double dValue = GetDevOffset(nDevOffset);
				
				ActuatorPosition = m_dStartValue + dValue;

				// This fires on every mouse move during a drag, even when clamping left the value
				// unchanged.
				SendActuatorPositionChangedEvent();
			}

			// move left 
			if(m_bMoveLeft)
			{
				int nDevOffset = e.Y - m_StartPoint.Y;
				double dValue = GetDevOffset(nDevOffset);

				// A left drag can only start while the left region is non-empty, which is only
				// while the edge is set, so the guarded event below does fire.
				LeftPosition = m_dStartValue + dValue;

				SendLeftPositionChangedEvent();
			}

			// move right
			if(m_bMoveRight)
			{
				int nDevOffset = e.Y - m_StartPoint.Y;
				double dValue = GetDevOffset(nDevOffset);

				RightPosition = m_dStartValue + dValue;

				SendRightPositionChangedEvent();
			}

		}
		/// <summary>
		/// Slices are tested actuator first. When an edge has just been set, its slice coincides
		/// with the actuator slice and the actuator wins. Capture keeps mouse moves arriving when
		/// the pointer leaves the control mid-drag.
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if(e.Button != MouseButtons.Left )
				return;

			Point	mousePt = new Point(e.X, e.Y);

			// actuator
			if(m_RegionActuator.IsVisible(mousePt))
			{
				m_StartPoint = new Point(e.X, e.Y);
				m_dStartValue = m_dActuatorPosition;
				m_bMoveActuator = true;
				this.Capture = true;
			}

			// left
			else if(m_RegionLeft.IsVisible(mousePt))
			{		
				m_StartPoint = new Point(e.X, e.Y);
				m_dStartValue = m_dLeftPosition;
				m_bMoveLeft = true;
				this.Capture = true;
			}

			// right
			else if(m_RegionRight.IsVisible(mousePt))
			{		
				m_StartPoint = new Point(e.X, e.Y);
				m_dStartValue = m_dRightPosition;
				m_bMoveRight = true;
				this.Capture = true;
			}

			// button left
			if(m_RegionButtonLeft.IsVisible(mousePt))
				LeftEdge = !m_bIsLeft;

			// button right
			if(m_RegionButtonRight.IsVisible(mousePt))
				RightEdge = !m_bIsRight;

		}
		/// <summary>
		/// A right click shows the custom context menu at the cursor. Releasing the left button
		/// ends whichever drag was active and releases capture.
		/// </summary>
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{		
			base.OnMouseUp(e);

			if(e.Button == MouseButtons.Right && m_ContextMenu != null)
			{
				m_ContextMenu.Show(this, new Point(e.X, e.Y) );
			}

			if(e.Button != MouseButtons.Left )
				return;

			m_bMoveActuator = false;
			m_bMoveLeft = false;
			m_bMoveRight = false;

			this.Capture = false;
			Cursor = Cursors.Default;
		}
		/// <summary>
		/// Only the delta box (bottom center) and the actuator box (bottom right) are placed here.
		/// The left and right boxes are placed during painting, because they follow the slices. The
		/// delta box's Top also sets the cube's bottom in DrawCuboid.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			m_TextBoxDelta.Size = new Size(80, 20);
			m_TextBoxDelta.Location = new Point((ClientRectangle.Width - m_TextBoxDelta.Width)/2, ClientRectangle.Bottom - m_TextBoxDelta.Height - 2);
			m_TextBoxActuatorPos.Size = new Size(80, 20);
			m_TextBoxActuatorPos.Location = new Point(ClientRectangle.Right - m_TextBoxActuatorPos.Width - 2, ClientRectangle.Bottom - m_TextBoxActuatorPos.Height - 2);
			
			Invalidate();

		}
		#endregion

		#region Private functions

		/// <summary>
		/// The left and right boxes start disabled and are enabled by the edge setters. The delta
		/// box is read-only and only shows the value the position setters write. Each editable box
		/// reports a submit through its TextSubmitted handler above.
		/// </summary>
		private void CreateControls()
		{
			//
			// textbox left
			//
			m_TextBoxLeft = new RALVONOTextBox();
			m_TextBoxLeft.BorderColorTop = Color.Black;
			m_TextBoxLeft.BorderColorBottom = Color.Black;
			m_TextBoxLeft.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			m_TextBoxLeft.Location = new Point(0, 0);
			m_TextBoxLeft.Size = new Size(50, 20);
			m_TextBoxLeft.TextAlign = HorizontalAlignment.Right;
			m_TextBoxLeft.Enabled = false;
			m_TextBoxLeft.TextSubmitted += new EventHandler(m_TextBoxLeft_TextSubmitted);
			Controls.Add(m_TextBoxLeft);

			//
			// textbox right
			//
			m_TextBoxRight = new RALVONOTextBox();
			m_TextBoxRight.BorderColorTop = Color.Black;
			m_TextBoxRight.BorderColorBottom = Color.Black;
			m_TextBoxRight.Anchor = AnchorStyles.Right | AnchorStyles.Top;
			m_TextBoxRight.Location = new Point(0, 0);
			m_TextBoxRight.Size = new Size(50, 20);
			m_TextBoxRight.TextAlign = HorizontalAlignment.Right;
			m_TextBoxRight.Enabled = false;
			m_TextBoxRight.TextSubmitted += new EventHandler(m_TextBoxRight_TextSubmitted);
			Controls.Add(m_TextBoxRight);

			//
			// textbox delta
			//
			m_TextBoxDelta = new RALVONOTextBox();
			m_TextBoxDelta.BorderColorTop = VelmeTro.General.RALVONOColor.DustyGray;
			m_TextBoxDelta.BorderColorBottom = VelmeTro.General.RALVONOColor.DustyGray;
			m_TextBoxDelta.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
			m_TextBoxDelta.Location = new Point(0, 0);
			m_TextBoxDelta.Size = new Size( 80, 20);
			m_TextBoxDelta.TextAlign = HorizontalAlignment.Right;
			m_TextBoxDelta.Enabled = false;
			m_TextBoxDelta.ReadOnly = true;
			m_TextBoxDelta.ForeColor = Color.White;
			m_TextBoxDelta.BackColor = VelmeTro.General.RALVONOColor.DustyGray;
			Controls.Add(m_TextBoxDelta);

			//
			// textbox actuator position
			//
			m_TextBoxActuatorPos = new RALVONOTextBox();
			m_TextBoxActuatorPos.BorderColorTop = VelmeTro.General.RALVONOColor.SandYellow;
			m_TextBoxActuatorPos.BorderColorBottom = VelmeTro.General.RALVONOColor.SandYellow;
			m_TextBoxActuatorPos.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			m_TextBoxActuatorPos.Location = new Point(0, 0);
			m_TextBoxActuatorPos.Size = new Size(80, 20);
			m_TextBoxActuatorPos.TextAlign = HorizontalAlignment.Right;
			m_TextBoxActuatorPos.Enabled = true;
			m_TextBoxActuatorPos.TextSubmitted += new EventHandler(m_TextBoxActuatorPos_TextSubmitted);
			m_TextBoxActuatorPos.BackColor = Color.FromArgb(255, 228, 169);
			// The initial text is the constructor's actuator value rounded to two places and
			// formatted with ToString. Later updates go through m_TextFormat.
			double dDummy = Math.Round(m_dActuatorPosition, 2);
			m_TextBoxActuatorPos.Text = dDummy.ToString();
			Controls.Add(m_TextBoxActuatorPos);

		}
		/// <summary>
		/// A 90 px margin on each side leaves room for the arrows and text boxes. Depth is half the
		/// width minus 2, and the faces skew by a quarter of the depth. At the default 200x100
		/// size: width 20, left 90, right 110, depth 8, top corner (90,32), and bottom corner
		/// (90,56) because the delta box top is 78, giving a 24 px value span.
		/// </summary>
		private void DrawCuboid(Graphics g)
		{
			Pen	pen = new Pen(Color.Black);
			Pen dottedPen = new Pen(VelmeTro.General.RALVONOColor.DustyGray);
			dottedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;


			int nWidth = ClientRectangle.Width - 180;
			int nLeft = ClientRectangle.Left + 90;
			int nRight = ClientRectangle.Right - 90;


			int nConstDepth = nWidth / 2 - 2;
			int nTopStart = ClientRectangle.Top + 30;
			int nBottomEnd = m_TextBoxDelta.Top - 20;


			m_CubePoint1 = new Point(nLeft, nTopStart + nConstDepth/4);
			Point p2 = new Point(nRight - nConstDepth, nTopStart);
			Point p3 = new Point(nRight, m_CubePoint1.Y);
			Point p4 = new Point(nLeft + nConstDepth, m_CubePoint1.Y + nConstDepth/4);
			Point[] PolygonTop = {m_CubePoint1, p2, p3, p4};
			g.DrawPolygon(pen, PolygonTop);


			m_CubePoint2 = new Point(nLeft, nBottomEnd - nConstDepth/4);
			Point p5 = new Point(nRight - nConstDepth, m_CubePoint2.Y - nConstDepth/4);
			Point p6 = new Point(nRight, m_CubePoint2.Y);
			Point p7 = new Point(nLeft + nConstDepth, nBottomEnd);


			// The two back edges of the bottom face are hidden behind the front faces, so they are
			// drawn dashed. The front edges are solid.
			g.DrawLine(dottedPen, m_CubePoint2, p5);
			g.DrawLine(dottedPen, p5, p6);
			g.DrawLine(pen, p6, p7);
			g.DrawLine(pen, p7, m_CubePoint2);

			g.DrawLine(pen, m_CubePoint1, m_CubePoint2);
			// The back vertical edge is solid from the back-top corner down to the row of the top
			// face's front corner. Below that row it is dashed, since that part lies behind the
			// front faces.
			g.DrawLine(pen, p2.X, p2.Y, p5.X, p4.Y);

			g.DrawLine(dottedPen, p5.X, p4.Y, p5.X, p5.Y);

			g.DrawLine(pen, p3, p6);

			g.DrawLine(pen, p4, p7);

		}
		private void DrawSteps(Graphics g)
		{
		}
		/// <summary>
		/// The arrow sits at the left edge's row when the edge is set and follows the actuator
		/// otherwise. It is coral red when set and black-blue when not. Its height is the text box
		/// height minus 4: with a 20 px box it runs from row−8 to row+8, with the point at x=88.
		/// </summary>
		private void DrawLeftButton(Graphics g)
		{
			VelmeTro.General.RALVONOColor		ralvonoColor = new VelmeTro.General.RALVONOColor(Enabled);
			
			int nDevPos = 0;
			if(m_bIsLeft)
				nDevPos = GetPixelPosition(m_dLeftPosition);
			else
				nDevPos = GetPixelPosition(m_dActuatorPosition);
			
			Point p1 = new Point(65, nDevPos - (m_TextBoxLeft.Height/2 - 2));
			Point p2 = new Point(80, nDevPos - (m_TextBoxLeft.Height/2 - 2));
			Point p3 = new Point(88, nDevPos);
			Point p4 = new Point(80, nDevPos + (m_TextBoxLeft.Height/2 - 2));
			Point p5 = new Point(65, nDevPos + (m_TextBoxLeft.Height/2 - 2));
			Point[] aPoints = {p1, p2, p3, p4, p5};

			Pen	pen = new Pen(Color.White);

			Color	buttonColor = ralvonoColor.GetBlackBlue();
			if(m_bIsLeft)
				buttonColor = ralvonoColor.GetCoralRed();

			Brush brush = new SolidBrush(buttonColor);

			g.FillPolygon(brush, aPoints);
			g.DrawPolygon(pen, aPoints);
			
			// The text box fills x 2..62, left of the arrow, with its top one pixel above the
			// arrow's top.
			m_TextBoxLeft.Location = new Point(2, p1.Y - 1);
			m_TextBoxLeft.Size = new Size(61, 20);

			// button region
			System.Drawing.Drawing2D.GraphicsPath	PathShape = new System.Drawing.Drawing2D.GraphicsPath();
			PathShape.AddPolygon(aPoints);
			m_RegionButtonLeft = new Region(PathShape);

		}
		/// <summary>
		/// Mirror image of DrawLeftButton, measured inward from the client area's right side.
		/// </summary>
		private void DrawRightButton(Graphics g)
		{
			VelmeTro.General.RALVONOColor		ralvonoColor = new VelmeTro.General.RALVONOColor(Enabled);
			
			int nDevPos = 0;
			if(m_bIsRight)
				nDevPos = GetPixelPosition(m_dRightPosition);
			else
				nDevPos = GetPixelPosition(m_dActuatorPosition);
			
			int nRight = ClientRectangle.Right;
			Point p1 = new Point(nRight - 65, nDevPos - (m_TextBoxRight.Height/2 - 2));
			Point p2 = new Point(nRight - 80, nDevPos - (m_TextBoxRight.Height/2 - 2));
			Point p3 = new Point(nRight - 88, nDevPos);
			Point p4 = new Point(nRight - 80, nDevPos + (m_TextBoxRight.Height/2 - 2));
			Point p5 = new Point(nRight - 65, nDevPos + (m_TextBoxRight.Height/2 - 2));
			Point[] aPoints = {p1, p2, p3, p4, p5};

			Pen	pen = new Pen(Color.White);

			Color	buttonColor = ralvonoColor.GetBlackBlue();
			if(m_bIsRight)
				buttonColor = ralvonoColor.GetCoralRed();
			
			Brush brush = new SolidBrush(buttonColor);

			g.FillPolygon(brush, aPoints);
			g.DrawPolygon(pen, aPoints);
			
			// The box spans from Right−63 to Right−2, mirroring the left box.
			m_TextBoxRight.Location = new Point(nRight - 63, p1.Y - 1);
			m_TextBoxRight.Size = new Size(61, 20);
			// button region
			System.Drawing.Drawing2D.GraphicsPath	PathShape = new System.Drawing.Drawing2D.GraphicsPath();
			PathShape.AddPolygon(aPoints);
			m_RegionButtonRight = new Region(PathShape);
		}

		/// <summary>
		/// Uses the same horizontal geometry as DrawCuboid, so each slice fits inside the cube.
		/// Points are left, back, right and front, and index 0 has Y equal to nPos. At the default
		/// size, nPos 44 gives (90,44), (102,42), (110,44) and (98,46).
		/// </summary>
		private Point[] GetPointsFromPosition(int nPos)
		{
			int nWidth = ClientRectangle.Width - 180;
			int nLeft = ClientRectangle.Left + 90;
			int nRight = ClientRectangle.Right - 90;

			int nConstDepth = nWidth / 2 - 2;

			// point left
			Point p1 = new Point(nLeft, nPos);
			Point p2 = new Point(nRight - nConstDepth, p1.Y - nConstDepth/4);
			Point p3 = new Point(nRight, p1.Y);
			Point p4 = new Point(nLeft + nConstDepth, p1.Y + nConstDepth/4);
			Point[]	aPointsPos = {p1, p2, p3, p4};

			return aPointsPos;
		}

		/// <summary>
		/// Clamps the value into the range, then maps it linearly onto the cube's front-left edge.
		/// At the default size, with range 0 to 200 and a span of 24 px, the value 50 maps to 32 +
		/// 50×0.12 = 38. With ChangeOrientation it is measured up from the bottom: 56 − 6 = 50.
		/// Convert.ToInt32 rounds to the nearest integer, with halves going to even.
		/// </summary>
		private int GetPixelPosition(double dDevValue)
		{		
			if(m_dMinimum > dDevValue)
				dDevValue = m_dMinimum;
			if(m_dMaximum < dDevValue)
				dDevValue = m_dMaximum;
			
			// measure in pixel
			int nHeight = m_CubePoint2.Y - m_CubePoint1.Y;
			// real values
			double dActHeight = m_dMaximum - m_dMinimum;
			// pixel per value
			double nOne = nHeight / dActHeight;

			double dValue = m_CubePoint1.Y;

			if(!m_bChangeOrientation)
			{
				dValue = m_CubePoint1.Y + (dDevValue - m_dMinimum) * nOne;			
			}
			else
			{
				dValue = m_CubePoint2.Y - (dDevValue - m_dMinimum) * nOne;			
			}

			return Convert.ToInt32(dValue, System.Globalization.CultureInfo.CurrentUICulture);
		}
		/// <summary>
		/// The inverse scale of GetPixelPosition, without clamping. With a 24 px span and a range
		/// of 200, 6 px becomes 50. ChangeOrientation flips the sign so that dragging down lowers
		/// the value when larger values are drawn higher.
		/// </summary>
		private double GetDevOffset(int nPixel)
		{
			// measure in pixel
			int nHeight = m_CubePoint2.Y - m_CubePoint1.Y;
			// real values
			double dActHeight = m_dMaximum - m_dMinimum;
			// value per pixel
			double nOne = dActHeight / nHeight;
			// calc offset
			double dDev = nPixel * nOne;
			if(m_bChangeOrientation)
				dDev = dDev * (-1.0);
			return dDev;
		}

		private void UpdateStepValue()
		{
			Invalidate();
		}
		private void UpdateStepSizeValue()
		{
			Invalidate();
		}
		/// <summary>
		/// 3 places gives "{0:0.###}" and 0 gives "{0:0}". The '#' digits drop trailing zeros, so
		/// 1.5 shows as "1.5". The new format applies the next time a setter writes a text box.
		/// </summary>
		private void SetTextFormat()
		{
			string ZeroString = "";
			for(int i = 0; i < m_DecimalPlaces; i++)
				ZeroString += "#";

			if(m_DecimalPlaces > 0)
				m_TextFormat = "{0:0." + ZeroString + "}";
			else
				m_TextFormat = "{0:0}";
		}

		private void SendActuatorPositionChangedEvent()
		{
			if (ActuatorPositionChanged != null)
				ActuatorPositionChanged(this, new System.EventArgs());
		}
		private void SendLeftPositionChangedEvent()
		{
			// Left and right edge events are suppressed while that edge is off.
			if (LeftPositionChanged != null && m_bIsLeft)
				LeftPositionChanged(this, new System.EventArgs());
		}
		private void SendRightPositionChangedEvent()
		{
			if (RightPositionChanged != null && m_bIsRight)
				RightPositionChanged(this, new System.EventArgs());
		}
		#endregion

		#region Properties
		/// <summary>
		/// Change the orientation of the maximum and minimum value of the cube.
		/// </summary>
		[Browsable(true), 
		Category("RALVONO Properties"),
		DescriptionAttribute("Change the orientation of the maximum and minimum value of the cube.")]
		public bool ChangeOrientation
		{
			get
			{
				return m_bChangeOrientation;
			}
			// Invalidate followed by Update repaints at once, so the slices and hit regions
			// reflect the new orientation right away.
			set
			{
				m_bChangeOrientation = value;

				Invalidate();
				Update();
			}
		}
		/// <summary>
		/// The minimum value of the step range.
		/// </summary>
		[Browsable(true), 
		Category("RALVONO Properties"),
		DescriptionAttribute("The minimum value of the step range.")]
		public double Minimum
		{
			get
			{
				return m_dMinimum;
			}
			// Positions already stored are not re-clamped to a new range. GetPixelPosition clamps
			// them when drawing, and the next position assignment clamps the stored value.
			set
			{
				if(m_dMinimum != value)
				{
					m_dMinimum = value;

					Invalidate();
					Update();
				}
			}
		}
		/// <summary>
		/// The maximum value of the step range.		
		/// </summary>
		[Browsable(true), 
		Category("RALVONO Properties"),
		DescriptionAttribute("The maximum value of the step range.")]
		public double Maximum
		{
			get
			{
				return m_dMaximum;
			}
			set
			{
				if(m_dMaximum != value)
				{
					m_dMaximum = value;

					Invalidate();
					Update();
				}
			}
		}
		/// <summary>
		/// Set the number of decimal places for all values shown in the control.
		/// </summary>
		[Browsable(true),
		Category("RALVONO Properties"),
		Description("Set the number of decimal places for all values shown in the control.")]
		public int DecimalPlaces
		{
			get
			{
				return m_DecimalPlaces;
			}
			set
			{
				// Only the format string changes here. The texts keep their old formatting until
				// their value is set again.
				m_DecimalPlaces = value;
				SetTextFormat();
			}
		}

		/// <summary>
		/// The unit string.		
		/// </summary>
		[Browsable(true), 
		Category("RALVONO Properties"),
		DescriptionAttribute("The unit string.")]
		public string Unit
		{
			get
			{
				return m_sUnit;
			}
			set
			{
				// OnPaint reads this when it draws the bracketed unit above the delta box.
				m_sUnit = value;
			}
		}
		/// <summary>
		/// The current value of the actuator position.
		/// </summary>
		[Browsable(true),
		Category("RALVONO Properties"),
		DescriptionAttribute("The current value of the actuator position.")]
		public double ActuatorPosition
		{
			get
			{
				return m_dActuatorPosition;
			}
			set
			{
				// The raw value is compared before clamping. Assigning 250 while already at a
				// Maximum of 200 still runs the body but stores the same 200.
				if(m_dActuatorPosition != value)
				{
					m_dActuatorPosition = Math.Max(m_dMinimum, value);
					m_dActuatorPosition = Math.Min(m_dMaximum, m_dActuatorPosition);
			
					
					m_TextBoxActuatorPos.Text = string.Format(System.Globalization.CultureInfo.CurrentUICulture, m_TextFormat, m_dActuatorPosition);
					// Update forces the text box to redraw immediately, so it tracks the value
					// during a drag.
					m_TextBoxActuatorPos.Update();

					// An edge that is not set follows the actuator. With both edges off, both
					// positions equal the actuator and the delta becomes 0.
					if(!m_bIsLeft)
						LeftPosition = m_dActuatorPosition;
					if(!m_bIsRight)
						RightPosition = m_dActuatorPosition;

					Invalidate();
					Update();
				}
			}
		}
		/// <summary>
		/// The current value of the left fix position.
		/// </summary>
		[Browsable(true),
		Category("RALVONO Properties"),
		DescriptionAttribute("The current value of the left fix position.")]
		public double LeftPosition
		{
			get
			{
				return m_dLeftPosition;
			}
			set
			{
				// Clamps into the range, shows the value, and recomputes the delta against the
				// right position. For example, left 80 and right 120 give a delta of 40, and
				// DeltaChanged fires if the previous delta differed.
				if(m_dLeftPosition != value)
				{
					m_dLeftPosition = Math.Max(m_dMinimum, value);
					m_dLeftPosition = Math.Min(m_dMaximum, m_dLeftPosition);

					m_TextBoxLeft.Text = string.Format(System.Globalization.CultureInfo.CurrentUICulture, m_TextFormat, m_dLeftPosition);
					
					// delta
					double dNewDelta = Math.Abs(m_dRightPosition - m_dLeftPosition);
					if(dNewDelta != m_dDelta)
					{
						m_dDelta = dNewDelta;
						m_TextBoxDelta.Text = string.Format(System.Globalization.CultureInfo.CurrentUICulture, m_TextFormat, m_dDelta);

						// event delta
						if (DeltaChanged != null)
							DeltaChanged(this, new System.EventArgs());
					}

					Invalidate();
					Update();
				}
			}
		}
		/// <summary>
		/// The current value of the right fix position.
		/// </summary>
		[Browsable(true),
		Category("RALVONO Properties"),
		DescriptionAttribute("The current value of the right fix position.")]
		public double RightPosition
		{
			get
			{
				return m_dRightPosition;
			}
			set
			{
				if(m_dRightPosition != value)
				{
					m_dRightPosition = Math.Max(m_dMinimum, value);
					m_dRightPosition = Math.Min(m_dMaximum, m_dRightPosition);

					// The same steps as LeftPosition, mirrored for the right edge.
					m_TextBoxRight.Text = string.Format(System.Globalization.CultureInfo.CurrentUICulture, m_TextFormat, m_dRightPosition);

					// delta
					double dNewDelta = Math.Abs(m_dRightPosition - m_dLeftPosition);
					if(dNewDelta != m_dDelta)
					{
						m_dDelta = dNewDelta;
						m_TextBoxDelta.Text = string.Format(System.Globalization.CultureInfo.CurrentUICulture, m_TextFormat, m_dDelta);

						// event delta
						if (DeltaChanged != null)
							DeltaChanged(this, new System.EventArgs());
					}


					Invalidate();
					Update();

				}
			}
		}
		/// <summary>
		/// Set or delete the left edge.
		/// </summary>
		[Browsable(true),
		Category("RALVONO Properties"),
		Description("Set or delete the left edge.")]
		public bool LeftEdge
		{
			get
			{
				return m_bIsLeft;
			}
			set
			{
				// Switching the edge on enables its text box and starts the edge at the actuator,
				// so its slice appears over the actuator slice. The delta box turns coral red only
				// when both edges are set. Switching off returns the left position to the actuator
				// and grays the delta box. LeftEdgeChanged fires after the repaint.
				if(m_bIsLeft != value)
				{
					m_bIsLeft = value;
					if(m_bIsLeft)
					{
						m_TextBoxLeft.Enabled = true;
						LeftPosition = ActuatorPosition;
						if(m_bIsRight)
						{
							m_TextBoxDelta.BackColor = VelmeTro.General.RALVONOColor.CoralRed;
							m_TextBoxDelta.BorderColorTop = VelmeTro.General.RALVONOColor.CoralRed;
							m_TextBoxDelta.BorderColorBottom = VelmeTro.General.RALVONOColor.CoralRed;
						}
					}
					else
					{
						m_TextBoxLeft.Enabled = false;
						LeftPosition = ActuatorPosition;
						m_TextBoxDelta.BackColor = VelmeTro.General.RALVONOColor.DustyGray;
						m_TextBoxDelta.BorderColorTop = VelmeTro.General.RALVONOColor.DustyGray;
						m_TextBoxDelta.BorderColorBottom = VelmeTro.General.RALVONOColor.DustyGray;
					}

					Invalidate();
					Update();

					if (LeftEdgeChanged != null)
						LeftEdgeChanged(this, new System.EventArgs());
				}
			}
		}

		/// <summary>
		/// Set or delete the right edge.
		/// </summary>
		[Browsable(true),
		Category("RALVONO Properties"),
		Description("Set or delete the right edge.")]
		public bool RightEdge
		{
			get
			{
				return m_bIsRight;
			}
			set
			{
				// Mirror of the LeftEdge setter for the right edge, with the same color rule for
				// the delta box.
				if(m_bIsRight != value)
				{
					m_bIsRight = value;
					if(m_bIsRight)
					{
						m_TextBoxRight.Enabled = true;
						RightPosition = ActuatorPosition;

						if(m_bIsLeft)
						{
							m_TextBoxDelta.BackColor = VelmeTro.General.RALVONOColor.CoralRed;
							m_TextBoxDelta.BorderColorTop = VelmeTro.General.RALVONOColor.CoralRed;
							m_TextBoxDelta.BorderColorBottom = VelmeTro.General.RALVONOColor.CoralRed;
						}

					}
					else
					{
						m_TextBoxRight.Enabled = false;
						RightPosition = ActuatorPosition;
						m_TextBoxDelta.BackColor = VelmeTro.General.RALVONOColor.DustyGray;
						m_TextBoxDelta.BorderColorTop = VelmeTro.General.RALVONOColor.DustyGray;
						m_TextBoxDelta.BorderColorBottom = VelmeTro.General.RALVONOColor.DustyGray;
					}
					Invalidate();
					Update();
					
					if (RightEdgeChanged != null)
						RightEdgeChanged(this, new System.EventArgs());
				}
			}
		}

		/// <summary>
		/// Each caption setter only stores the text and invalidates. OnPaint draws the caption on
		/// the next paint.
		/// </summary>
		[Browsable(true), 
		Category("RALVONO Properties"),
		DescriptionAttribute("The caption of the left textbox.")]
		public string CaptionLeft
		{
			get
			{
				return m_LeftCaption;
			}
			set
			{
				m_LeftCaption = value;
				Invalidate();
			}
		}
		[Browsable(true), 
		Category("RALVONO Properties"),
		DescriptionAttribute("The caption of the right textbox.")]
		public string CaptionRight
		{
			get
			{
				return m_RightCaption;
			}
			set
			{
				m_RightCaption = value;
				Invalidate();
			}
		}
		[Browsable(true), 
		Category("RALVONO Properties"),
		DescriptionAttribute("The caption of the left textbox.")]
		public string CaptionDelta
		{
			get
			{
				return m_DeltaCaption;
			}
			set
			{
				m_DeltaCaption = value;
				Invalidate();
			}
		}
		[Browsable(true), 
		Category("RALVONO Properties"),
		DescriptionAttribute("The caption of the current position textbox.")]
		public string CaptionPos
		{
			get
			{
				return m_PosCaption;
			}
			set
			{
				m_PosCaption = value;
				Invalidate();
			}
		}
		[Browsable(true), 
		Category("RALVONO Properties"),
		DescriptionAttribute("The caption of the control.")]
		public string Caption
		{
			get
			{
				return m_Caption;
			}
			set
			{
				m_Caption = value;
				Invalidate();
			}
		}
		/// <summary>
		/// The absolute difference between left and right point.
		/// </summary>
		[Browsable(false), 
		Category("RALVONO Properties"),
		DescriptionAttribute("The absolute difference between left and right point.")]
		public double Delta
		{
			// Read-only. Only the LeftPosition and RightPosition setters update it.
			get
			{
				return m_dDelta;
			}
		}
		/// <summary>
		/// The number of steps, drawn between left and right edge.
		/// </summary>
		[Browsable(true),
		Category("RALVONO Properties"),
		Description("The number of steps, drawn between left and right edge.")
		]
		public int Steps
		{
			get
			{
				return m_Steps;
			}
			// Read by OnPaint's tick-mark loop, which runs only when both edges are set.
			set
			{
				m_Steps = value;

				Invalidate();
				Update();
			}
		}

		/// <summary>
		/// Indicates whether actuator is currently dragged.
		/// </summary>
		public bool Dragging
		{
			// True from a left-button press on a slice until the left button is released.
			get 
			{
				return (m_bMoveActuator || m_bMoveLeft || m_bMoveRight);
			}
		}

		/// <summary>
		/// Gets or sets the RALVONOContextMenu associated with the control.
		/// </summary>
		[Browsable(false)]
		[DefaultValue("")]
		[Description("Gets or sets the RALVONOContextMenu associated with the control.")]
		[Category("Behavior")]
		public RALVONOContextMenu RALVONOContextMenu
		{
			get
			{
				return m_ContextMenu;
			}
			// OnMouseUp shows this menu on a right-button release, when it is set.
			set
			{
				m_ContextMenu = value;
			}
		}

		/// <summary>
		/// The `new` get-only property hides the inherited ContextMenu from callers using this type
		/// and from the designer. It always returns null, so the right-click menu is supplied
		/// through RALVONOContextMenu.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new System.Windows.Forms.ContextMenu ContextMenu
		{
			get
			{
				// Enforces RALVONOContextMenu
				return null;
			}
		}

		#endregion

	}
}
