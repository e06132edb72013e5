using System;
using CommonDataStructures;
using TaldeVel;

namespace Viewer
{
	/// <summary>
	/// One image of the gallery: its node in the experiment tree and the range of gallery frames
	/// (exposures) its frames take.
	/// </summary>
	public class GalleryImageInfo
	{
		private DCNode	m_Node;
		/// <summary>
		/// First gallery frame of this image.
		/// </summary>
		public long		StartExposure;
		/// <summary>
		/// Last gallery frame of this image.
		/// </summary>
		public long		EndExposure;

		public GalleryImageInfo(DCNode node)
		{
			m_Node = node;
		}

		public DCNode DMElementNode
		{
			get { return m_Node; }
		}

		public DMObject DMElement
		{
			get { return m_Node.GetDataContainerElement(); }
		}

		public int ID
		{
			get { return m_Node.ElementID; }
		}

		public string Name
		{
			get { return m_Node.Name; }
		}

		/// <summary>
		/// Number of frames of the image: the product of the element counts of its dimensions
		/// after X and Y (1 for a single frame); 0 without an image description.
		/// </summary>
		public long DisplayableExposures
		{
			get
			{
				DMImageDescription desc = m_Node.ImageDescription;
				if (desc == null || desc.NumberOfDimensions < 2)
				{
					return 0;
				}
				long exposures = 1;
				for (int i = 2; i < desc.NumberOfDimensions; i++)
				{
					exposures *= (long)desc.GetDimDescription(i).NumberOfElements;
				}
				return exposures;
			}
		}
	}
}
