/*
 * Declares the same members as IGISTEventListPropertiesOpener, here for an image properties
 * window.
 */
namespace GUISubject.Interfaces
{
	public interface IImagePropertiesOpener
	{
		string DisplayedLogoName { get; set; }

		string DisplayedXmlFilename { get; set; }

		string DisplayedXslName { get; set; }

		int ID { get; set; }

		string SaveAsFilename { set; get; }

		string UserComment { set; get; }

		string Url { set; get; }

		void Show();
	}
}
