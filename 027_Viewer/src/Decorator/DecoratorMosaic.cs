using System;
using System.Drawing;
using SoftwarePatterns;
using TaldeVel;

namespace Viewer.Decorator
{
	/// <summary>
	/// For a mosaic (an image with a tile dimension) the display shows one tile per frame; this
	/// decorator writes which tile is shown ("Tile n / count") in the top left corner.
	/// </summary>
	public class DecoratorMosaic : BDecorator
	{
		private ITSubjectEntry<int> m_CurrentImageID;

		public DecoratorMosaic( ViewerDisplayImage display, ITSubjectEntry<int> currentImageID )
			: base( display )
		{
			m_CurrentImageID = currentImageID;
		}

		public override void OnDecoratorPaint( object sender, Graphics g )
		{
			ViewerDisplay display = m_AssociatedControl as ViewerDisplay;
			DMImage image = GUISubject.DataManager.RetrieveImage( m_CurrentImageID.Value );
			if ( display == null || image == null )
			{
				return;
			}
			DMImageDescription desc = image.GetImageDescription();
			// The frame index counts dimension 2 fastest, so the tile is the frame index divided by
			// the element counts of the dimensions before the tile dimension.
			long divisor = 1;
			for ( int i = 2; i < desc.NumberOfDimensions; i++ )
			{
				DMDimensionDescription dim = desc.GetDimDescription( i );
				if ( dim.DimID == EDimIdentifier.ID_SCANPOSITION )
				{
					long tile = ( display.FrameIndex / divisor ) % (long)dim.NumberOfElements;
					using ( Brush brush = new SolidBrush( Color.White ) )
					{
						g.DrawString( "Tile " + ( tile + 1 ) + " / " + dim.NumberOfElements, m_AssociatedControl.Font, brush, 2, 2 );
					}
					return;
				}
				divisor *= (long)dim.NumberOfElements;
			}
		}
	}
}
