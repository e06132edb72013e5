/*
 * Declares a properties window opener holding logo, XML and XSL names, an ID, filename, comment
 * and URL.
 */
namespace GUISubject.Interfaces
{
	public interface IGISTEventListPropertiesOpener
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
