using System;
using System.Collections;

namespace CommonDataStructures.Annotations
{
	/// <summary>
	/// Contains a list of arbitrary annotations
	/// </summary>
	public class Annotations
	{
		/// <summary>
		/// Add refuses once Count reaches Capacity, so the list never grows beyond this.
		/// </summary>
		private const int MAX_ANNOTATIONS = 100;
		private ArrayList m_Entries;
		
		public Annotations()
		{
			m_Entries = new ArrayList(MAX_ANNOTATIONS);
		}

		/// <summary>
		/// Adds a new annotation and returns true. In case no space
		/// is available it will return false
		/// </summary>
		/// <param name="ann"></param>
		public bool Add(Annotation ann)
		{
			bool blRet = true;
			// Capacity stays at MAX_ANNOTATIONS because the list never grows past it, so Add
			// returns false from the 101st entry on.
			if( m_Entries.Count < m_Entries.Capacity ) {
				m_Entries.Add ( ann );
			} else {
				blRet = false;
			}
			return blRet;
		}

		/// <summary>
		/// Removes the annotation at position. Valid positions are 0,...,Count - 1.
		/// </summary>
		public void RemoveAt ( int nPosition )
		{
			// Positions outside 0..Count-1 throw ArgumentOutOfRangeException.
			m_Entries.RemoveAt ( nPosition );		
		}
		public void Clear ( )
		{
			m_Entries.Clear ( );
		}

		/// <summary>
		/// Removes an annotation
		/// Performance: O(n) where n denotes the number of annotations
		/// </summary>
		public bool Remove ( Annotation ann)
		{
			bool blRemoved = false;

			// Removes only the first match.
			for ( int i = 0; i < m_Entries.Count; ++i ) {
				if ( (Annotation) m_Entries[i] == ann ) {
					m_Entries.RemoveAt(i);
					blRemoved = true;
					break;
				}
			}
			return blRemoved;
		}
	} // End of Class Annotations

} // End of Namespace CommonDataStructures.Annotations
