/*
 * Tracks the two corner points of a mouse drag selection and draws the rectangle between them.
 * Setting the points leaves SelectionRect unchanged; the rectangle is only recomputed in Reset and
 * Draw.
 */
using System.Drawing;

namespace VelmeTro.General
{
	/// <summary>
	/// Summary description for RALVONORubberband.
	/// </summary>
	public class RALVONORubberband
	{
		private Rectangle _rectRubberBand = new Rectangle();
		private Point _PointSelectionStart = new Point();
		private Point _PointSelectionEnd = new Point();


		public Point PointSelectionStart
		{
			get{return _PointSelectionStart;}
			set{_PointSelectionStart = value;}
		}
		
		public Point PointSelectionEnd
		{
			get{return _PointSelectionEnd;}
			set{_PointSelectionEnd = value;}
		}
		
		public void Reset()
		{
			_PointSelectionEnd = _PointSelectionStart = new Point(0,0);
			UpdateRubberband();
		}
		
		public Rectangle SelectionRect
		{
			get {return _rectRubberBand;}		
		}

		/// <summary>
		/// Sorts the corners into a rectangle with non-negative size: start (10,40) and end (30,20)
		/// give X 10, Width 20, Y 20, Height 20.
		/// </summary>
		protected void UpdateRubberband()
		{			
			if (_PointSelectionStart.X < _PointSelectionEnd.X)
			{
				_rectRubberBand.X = _PointSelectionStart.X;
				_rectRubberBand.Width = _PointSelectionEnd.X - _PointSelectionStart.X;
			}
			else
			{
				_rectRubberBand.X = _PointSelectionEnd.X;
				_rectRubberBand.Width = _PointSelectionStart.X - _PointSelectionEnd.X;
			}

			if (_PointSelectionStart.Y < _PointSelectionEnd.Y)
			{
				_rectRubberBand.Y = _PointSelectionStart.Y;
				_rectRubberBand.Height = _PointSelectionEnd.Y - _PointSelectionStart.Y;
			}
			else
			{
				_rectRubberBand.Y = _PointSelectionEnd.Y;
				_rectRubberBand.Height = _PointSelectionStart.Y - _PointSelectionEnd.Y;
			}			
		}

		public void Draw(Graphics g)
		{
			UpdateRubberband();

			// A zero-size band (both dimensions 0) draws nothing; it is filled with
			// half-transparent black (alpha 128), then outlined in solid black.
			if ((_rectRubberBand.Width != 0) || (_rectRubberBand.Height != 0))
			{
				using (Brush brush = new SolidBrush(Color.FromArgb(128, Color.Black)))
				{
					g.FillRectangle(brush, _rectRubberBand);
				}
				using (Pen p = new Pen(Brushes.Black))
				{
					g.DrawRectangle(p, _rectRubberBand);
				}
			}
		}		
	}
}
