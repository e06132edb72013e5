/*
 * Text annotation holding a font and a content string behind plain get/set properties. The
 * constructor sets a 10-point "MS Sans Serif" font, and the content starts out null.
 */
using System;
using System.Drawing;

namespace CommonDataStructures.Annotations
{
	/// <summary>
	/// Summary description for AnnText.
	/// </summary>
    public class AnnText : Annotation
    {
        public AnnText()
		{
			m_Font = new Font("MS Sans Serif", 10);

		}

		protected Font m_Font;
		protected string m_Content;

		
		public Font TextFont
		{
			get
			{
				return m_Font;
			}
			set
			{
				m_Font = value;
			}
		}

        public String Content
		{
			get
			{
				return m_Content;
			}
			set
			{
				m_Content = value;
			}
		}

	
	
    }
}
