using SoftwarePatterns;
using ImageProcessing;

namespace Viewer
{
	/// <summary>
	/// Container for changes while OpenGL-3D Preview Dialog.
	/// 
	/// </summary>
	public class OpenGL3DPreviewInitParams
	{
		/// <summary>
		/// For determing the image to show, ID of <see cref="DMObject"/> 
		/// in slize-mode, for stack-mode use OnlineProjInputImageID.
		/// </summary>
		public ITSubjectEntry<int> OpenGLPreviewInputImageID;
		/// <summary>
		/// Subject entries that hold the preview rotation and the Z stretch factor.
		/// </summary>
		public ITSubjectEntry<Rotation3D> Rotation;
		public ITSubjectEntry<double> StretchFactorZ;
	}
}
