using System.Drawing.Design;

namespace VelmeTro.GUI
{
	/// <summary>
	/// Base type named by the designer editor attributes of the image index properties.
	/// </summary>
	public class MyImageIndexEditor : UITypeEditor
	{
	}
}
