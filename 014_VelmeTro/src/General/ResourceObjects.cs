using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Text;
using System.Resources;

namespace VelmeTro.General
{
	/// <summary>
	/// The library's texts (VelmeTro.Resources.Strings.resx), images and text rendering settings.
	/// Images are blank placeholders of the named key.
	/// </summary>
	public class ResourceObjects
	{
		private static ResourceObjects s_Instance;

		private ResourceManager m_Strings;
		private Hashtable m_Bitmaps = new Hashtable();
		private TextRenderingHint m_TextRenderingHint = TextRenderingHint.SystemDefault;
		private int m_TextContrast = 4;

		private ResourceObjects()
		{
			m_Strings = new ResourceManager("VelmeTro.Resources.Strings", typeof(ResourceObjects).Assembly);
		}

		public static ResourceObjects Instance
		{
			get
			{
				if (s_Instance == null)
					s_Instance = new ResourceObjects();
				return s_Instance;
			}
		}

		public TextRenderingHint TextRenderingHint
		{
			get { return m_TextRenderingHint; }
			set { m_TextRenderingHint = value; }
		}

		public int TextContrast
		{
			get { return m_TextContrast; }
			set { m_TextContrast = value; }
		}

		/// <summary>
		/// The text of key; the key itself when the table does not hold it.
		/// </summary>
		public string GetString(string key)
		{
			string text = m_Strings.GetString(key);
			return text ?? key;
		}

		/// <summary>
		/// The image of key: a blank 16x16 placeholder, the same object on every call.
		/// </summary>
		public Bitmap GetBitmap(string key)
		{
			Bitmap bitmap = (Bitmap)m_Bitmaps[key];
			if (bitmap == null)
			{
				bitmap = new Bitmap(16, 16);
				m_Bitmaps[key] = bitmap;
			}
			return bitmap;
		}
	}
}
