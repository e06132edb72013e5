using System;
using System.Drawing.Drawing2D;
using System.Collections;

namespace ChartControl
{
	/// <summary>
	/// The list holds only ChartGraphicsObjectBase items. The indexer and Dispose cast each entry
	/// and throw on anything else.
	/// </summary>
	public class CompositeGraphicsObject : ChartGraphicsObjectBase , IEnumerable
	{
		
		// ArrayList for use in informaton storing.
		// This list knows about its children.
		protected ArrayList	m_GraphicsObjList = new ArrayList();

		public CompositeGraphicsObject()
		{
		
			
		}
	
		public CompositeGraphicsObject(ArrayList GraphicsObjects)
		{
			// The added objects do not go through SetChild, so they get no parent and no transform
			// here.
			this.m_GraphicsObjList.AddRange(GraphicsObjects);
		}
		
		
		/// <summary>
		/// Removes all children and returns them.
		/// </summary>
		/// <returns>A shallow copy of the former child list.</returns>
		public ArrayList Destroy()
		{
			ArrayList result;
			result = (ArrayList)m_GraphicsObjList.Clone();
			
			// The children are not released or disposed, and they keep their parent and transform.
			// The caller owns the returned list.
			m_GraphicsObjList.Clear();
			return result;
		}


		protected void SetChild(ChartGraphicsObjectBase child)
		{
			child.m_Parent = this;
			// Keep the transform in sync.
			if(m_TheTransform != null)
				child.TheTransform = this.TheTransform;
			
		}

		protected void ReleaseChild(ChartGraphicsObjectBase child)
		{
			child.m_Parent = null;
			// This clears the transform unconditionally, even if the child had its own before it
			// was added.
			child.TheTransform = null;
		}

		public IEnumerator GetEnumerator()
		{
			return m_GraphicsObjList.GetEnumerator();
		}

		public ChartGraphicsObjectBase this[int index]
		{
			get
			{
				return (ChartGraphicsObjectBase)m_GraphicsObjList[index];

			}
		}

	
		public int Count
		{
			get
			{
				return m_GraphicsObjList.Count;
			}
		}
		#region IDisposable Members

		protected override void Dispose(bool disposing)
		{

			// This disposes every child even when disposing is false, so children must not be
			// shared with another composite.
			foreach(ChartGraphicsObjectBase m in this.m_GraphicsObjList)
			{
				m.Dispose();
			}
			this.m_GraphicsObjList.Clear();
			base.Dispose (disposing);
		}

		#endregion
	}
}
