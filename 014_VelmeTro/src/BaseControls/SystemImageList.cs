using System;
using System.Collections;
using System.Drawing;

namespace VelmeTro.BaseControls
{
	/// <summary>
	/// The icons of file types, shared by the items of a list or tree: IconIndex adds the icon
	/// of a file once per extension, Icon hands it out by index.
	/// </summary>
	public class SystemImageList
	{
		private ArrayList m_Icons = new ArrayList();
		private Hashtable m_IndexOfExtension = new Hashtable();

		/// <summary>
		/// The index of the icon of the file's type; -1 when the file has none.
		/// </summary>
		public int IconIndex(string fileName)
		{
			string extension = System.IO.Path.GetExtension(fileName).ToLowerInvariant();
			if (m_IndexOfExtension.Contains(extension))
				return (int)m_IndexOfExtension[extension];
			Icon icon = null;
			try
			{
				icon = System.Drawing.Icon.ExtractAssociatedIcon(fileName);
			}
			catch (Exception)
			{
			}
			if (icon == null)
				return -1;
			m_Icons.Add(icon);
			m_IndexOfExtension[extension] = m_Icons.Count - 1;
			return m_Icons.Count - 1;
		}

		/// <summary>
		/// The icon at index; null outside the list.
		/// </summary>
		public Icon Icon(int index)
		{
			if (index < 0 || index >= m_Icons.Count)
				return null;
			return (Icon)m_Icons[index];
		}
	}
}
