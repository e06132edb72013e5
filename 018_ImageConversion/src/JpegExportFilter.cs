using System.Drawing.Imaging;
using SoftwarePatterns;

namespace ImageConversion 
{
	/// <summary>
	/// Description of JpegExportFilter.
	/// </summary>
	public class JpegExportFilter : ImageExportFilter
	{
		/// <summary>
		/// JPEG quality. If set to 100 the quality is maximum. 
		/// </summary>
		public long Quality
		{
			get 
			{
				return m_quality;
			}
			set
			{
				m_quality = value;
				m_encoderParameter = new EncoderParameter(m_encoder, m_quality);
				m_encoderParameters.Param[0] = m_encoderParameter;
			}
		}
		private long m_quality = 100;

		public JpegExportFilter()
		{
			Init();
		}

		public JpegExportFilter(string outputFolder, string filename, int quality)
		{
			// Must be set before Init, which copies the value into the encoder parameter; the
			// Quality setter needs the encoder parameters that Init creates.
			m_quality = quality;
			Init();
			OutputFolder = outputFolder;
			m_imageName = filename;
		}

		protected void Init()
		{
			m_fileExtension = "jpg";
			m_imageCodecInfo = ImageExportFilter.GetEncoderInfo("image/jpeg");
			m_encoder = System.Drawing.Imaging.Encoder.Quality;
			m_encoderParameters  = new EncoderParameters(1);
			m_encoderParameter = new EncoderParameter(m_encoder, m_quality);
			m_encoderParameters.Param[0] = m_encoderParameter;
		}
	}
}
