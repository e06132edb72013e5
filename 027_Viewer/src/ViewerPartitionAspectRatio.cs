using System;
using System.Drawing;
using System.Windows.Forms;

namespace Viewer
{
	/// <summary>
	/// Partition that keeps its child at the aspect ratio of the child's natural size (square
	/// without one), as large as fits and centred, instead of stretching it over the cell.
	/// </summary>
	public class ViewerPartitionAspectRatio : ViewerPartition
	{
		public ViewerPartitionAspectRatio( Control childControl, uint channelMask )
			: base( childControl, channelMask )
		{
		}

		protected override void LayoutChild()
		{
			Rectangle inner = Rectangle.Inflate( ClientRectangle, -PartitionMargin, -PartitionMargin );
			Size natural = NaturalSize;
			double aspect = ( natural.Width > 0 && natural.Height > 0 ) ? natural.Width / (double)natural.Height : 1.0;
			int width = Math.Max( 1, Math.Min( inner.Width, (int)( inner.Height * aspect ) ) );
			int height = Math.Max( 1, (int)( width / aspect ) );
			ChildControl.Bounds = new Rectangle( inner.X + ( inner.Width - width ) / 2, inner.Y + ( inner.Height - height ) / 2, width, height );
		}

		protected override void OnChildNaturalSizeChanged( Size newSize )
		{
			LayoutChild();
			base.OnChildNaturalSizeChanged( newSize );
		}
	}
}
