using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace ALRATO.IA.Measurement
{
	/// <summary>
	/// One object found in a binary map: its pixels cut out to its bounding box as an 8bpp grey
	/// image (255 = object, 0 = background) and the place of that box in the source image.
	/// </summary>
	public class ImageObject
	{
		private Bitmap imgObject;
		private Point imgLocation;
		private bool imgEnabled = true;
		private ArrayList imgFeatures = new ArrayList();

		public ImageObject(Bitmap imgObject, Point imgLocation)
		{
			this.imgObject = imgObject;
			this.imgLocation = imgLocation;
		}

		/// <summary>
		/// The object mask, as large as the object's bounding box.
		/// </summary>
		public Bitmap ImgObject
		{
			get { return this.imgObject; }
			set { this.imgObject = value; }
		}

		/// <summary>
		/// Top left corner of the bounding box in the source image.
		/// </summary>
		public Point ImgLocation
		{
			get { return this.imgLocation; }
			set { this.imgLocation = value; }
		}

		/// <summary>
		/// False once a caller has ruled the object out; true from the start.
		/// </summary>
		public bool ImgEnabled
		{
			get { return this.imgEnabled; }
			set { this.imgEnabled = value; }
		}

		/// <summary>
		/// FeatureObjects measured on this object.
		/// </summary>
		public ArrayList ImgFeatures
		{
			get { return this.imgFeatures; }
			set { this.imgFeatures = value; }
		}

		/// <summary>
		/// Saves the object mask as a bitmap file named prefix_X_Y.bmp in path.
		/// </summary>
		public void SaveBinImage(string path, string prefix)
		{
			string fileName = prefix + "_" + this.imgLocation.X + "_" + this.imgLocation.Y + ".bmp";
			this.imgObject.Save(Path.Combine(path, fileName), ImageFormat.Bmp);
		}
	}
}
