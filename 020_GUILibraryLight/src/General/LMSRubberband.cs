/*
 * Derives a selection rectangle from a start and end point and paints it as a half-transparent
 * black box with a black outline. Callers set the two points, and Draw recomputes the rectangle
 * before painting, so SelectionRect only reflects point changes after Draw or Reset.
 */
using System.Drawing;

namespace GUILibraryLight.General
{
	/// <summary>
	/// Subclass to test for mouse selection
	/// </summary>
	public class LMSRubberband
	{
		private Rectangle _rectRubberBand = new Rectangle(0, 0, 0, 0);
		private Point _PointSelectionStart = new Point(0,0);
		private Point _PointSelectionEnd = new Point(0,0);
		public Point PointSelectionStart
		{
			get{ return _PointSelectionStart;}
		    set{_PointSelectionStart = value;}
		}
		public Point PointSelectionEnd
		{
			get{ return _PointSelectionEnd;}
			set { _PointSelectionEnd = value; }
		}

		public void Reset()
		{
			_PointSelectionEnd = _PointSelectionStart  = new Point(0, 0);
			UpdateRubberband ();
		}
		public Rectangle SelectionRect
		{
			get { return _rectRubberBand; }
		}
		/// <summary>
		/// Makes X and Y the smaller coordinates and keeps sizes nonnegative; for example, start
		/// (50,10) and end (20,40) give X=20, Width=30, Y=10, Height=30.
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
			UpdateRubberband ();
			// A line-shaped drag with one nonzero side still draws; only a zero-size rectangle is
			// skipped.
			if ((_rectRubberBand.Width != 0) || (_rectRubberBand.Height != 0))
			{
				using (Brush brush = new SolidBrush (Color.FromArgb (128, Color.Black)))
						g.FillRectangle (brush, _rectRubberBand);
				using (Pen tPen = new Pen (Brushes.Black))
						g.DrawRectangle (tPen, _rectRubberBand);
			}
		}
	}
}
