using System;
using System.Drawing;

namespace ChartControl
{
	/// <summary>
	/// Base of everything drawn in a chart. It carries the transform from world to screen
	/// coordinates and the parent composite; derived items draw themselves and report their bounds.
	/// </summary>
	public class ChartGraphicsObjectBase : IDisposable
	{
		protected ScaleTransform				m_TheTransform;
		protected internal ChartGraphicsObjectBase	m_Parent;

		public ChartGraphicsObjectBase()
		{
		}

		/// <summary>
		/// The transform the item draws with; setting it renews the drawing tools.
		/// </summary>
		public ScaleTransform TheTransform
		{
			get
			{
				return m_TheTransform;
			}
			set
			{
				m_TheTransform = value;
				UpdateDrawingTools();
			}
		}

		public virtual void Draw(Graphics grfx)
		{
		}

		public virtual XYZBounds GetBounds()
		{
			return new XYZBounds();
		}

		public virtual bool HasAutoScaleProperties()
		{
			return false;
		}

		protected virtual void UpdateDrawingTools()
		{
		}

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		#endregion
	}
}
