using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SoftwarePatterns;

namespace Quantification
{
	/// <summary>
	/// Saves Image (e.g. all quantification charts drawn into one bitmap) to a file in the format
	/// of the derived command. Without a FileName the user chooses one in a save dialog.
	/// </summary>
	public abstract class QuantificationCommandExportImage : Command
	{
		private Image m_Image = null;
		private string m_FileName = "";

		public Image Image
		{
			get { return m_Image; }
			set { m_Image = value; }
		}

		public string FileName
		{
			get { return m_FileName; }
			set { m_FileName = value; }
		}

		protected abstract ImageFormat Format { get; }

		/// <summary>
		/// The save dialog's filter, e.g. "JPEG (*.jpg)|*.jpg".
		/// </summary>
		protected abstract string Filter { get; }

		protected override bool DoCommand()
		{
			if (m_Image == null)
				return false;
			if (m_FileName == "")
			{
				SaveFileDialog dlg = new SaveFileDialog();
				dlg.Filter = Filter;
				if (dlg.ShowDialog() != DialogResult.OK)
					return false;
				m_FileName = dlg.FileName;
			}
			m_Image.Save(m_FileName, Format);
			return true;
		}
	}

	public class QuantificationCommandExportJpeg : QuantificationCommandExportImage
	{
		protected override ImageFormat Format
		{
			get { return ImageFormat.Jpeg; }
		}

		protected override string Filter
		{
			get { return "JPEG (*.jpg)|*.jpg"; }
		}
	}

	public class QuantificationCommandExportTiff : QuantificationCommandExportImage
	{
		protected override ImageFormat Format
		{
			get { return ImageFormat.Tiff; }
		}

		protected override string Filter
		{
			get { return "TIFF (*.tif)|*.tif"; }
		}
	}
}
