/*
 * Checks that the resource library serves the strings, bitmaps, icons and embedded files the
 * program asks for. Strings and images come through the ResObj singleton by key. Embedded files
 * are read from the library's assembly by their manifest names. The confocal stylesheet is run on
 * a minimal image document, and the parts the page must contain are checked.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using ResLibrary;
using Xunit;

namespace Tests.ResLibraryTests
{
	public class ResObjTests
	{
		[Fact]
		public void StringKeyThatTheProgramAsksForHasText()
		{
			string text = ResObj.Instance.GetString("ID_MainLicenseChecker_MessageBox2");
			Assert.False(string.IsNullOrEmpty(text));
		}

		[Fact]
		public void ImageKeysGiveABitmapAndTheFormIcon()
		{
			Bitmap bitmap = ResObj.Instance.GetBitmap("ID_ICON_ZOOM_IN_24x24");
			Assert.NotNull(bitmap);
			Assert.True(bitmap.Width > 0);
			// 027 and 028 cast this one to an Icon.
			Assert.IsType<Icon>(ResObj.Instance.GetObject("$this.Icon"));
		}
	}

	public class EmbeddedFileTests
	{
		/// <summary>
		/// Fails the test at once when a resource name is missing, instead of failing later on a
		/// null stream.
		/// </summary>
		private static Stream Open(string name)
		{
			// The callers find this assembly the same way.
			Assembly assembly = Assembly.GetAssembly(ResObj.Instance.GetType());
			// Manifest resource names carry the "ResLibrary." prefix before the file name; the
			// lookup is case-sensitive.
			Stream stream = assembly.GetManifestResourceStream(name);
			Assert.NotNull(stream);
			return stream;
		}

		[Fact]
		public void ConfocalStylesheetTurnsPropertiesIntoAPage()
		{
			XmlDocument doc = new XmlDocument();
			// A minimal image document: one name, size, dimension and scanner setting record, just
			// enough for each part checked below.
			doc.LoadXml(
				"<Data><Image Name=\"Series001\"><ImageDescription><Name>Series001</Name><Size>2.50 MB</Size>" +
				"<Dimensions><DimensionDescription DimID=\"1\" NumberOfElements=\"512\" Unit=\"m\"/></Dimensions>" +
				"</ImageDescription><Attachment Name=\"HardwareSettingList\"><ScannerSetting>" +
				"<ScannerSettingRecord Identifier=\"dblZoom\" Unit=\"\" Description=\"Zoom\" Variant=\"2.5\"/>" +
				"</ScannerSetting></Attachment></Image></Data>");
			XslCompiledTransform transform = new XslCompiledTransform();
			using (Stream s = Open("ResLibrary.LASAF_CIP.xsl"))
				transform.Load(XmlReader.Create(s));
			StringWriter page = new StringWriter();
			// No XSLT arguments are passed; the stylesheet works from the document alone.
			transform.Transform(doc, null, page);
			string html = page.ToString();
			Assert.Contains("AlrinorLogo.jpg", html);
			Assert.Contains("Series001", html);
			Assert.Contains("2.50 MB", html);
			// Regex match, so any whitespace the stylesheet writes between the header cell and the
			// value cell is allowed.
			Assert.Matches("Zoom</th>\\s*<td>2.5", html);
			Assert.Contains("NumberOfElements = 512", html);
		}

		[Fact]
		public void CursorsAndLogoLoadUnderTheCallersNames()
		{
			// Cursors are created on the UI thread; the logo and the stylesheets are loaded
			// outside it.
			UiThread.Run(() =>
			{
				using (Stream s = Open("ResLibrary.HandOpen.cur"))
					Assert.NotNull(new Cursor(s));
				using (Stream s = Open("ResLibrary.HandClosed.cur"))
					Assert.NotNull(new Cursor(s));
			});
			using (Stream s = Open("ResLibrary.AlrinorLogo.jpg"))
			using (Image logo = Image.FromStream(s))
				Assert.True(logo.Width > 0);
			// The other two stylesheets are only compiled; Load throws when one is not valid XSLT.
			foreach (string name in new string[] { "ResLibrary.LASAF_WFIP.xsl", "ResLibrary.LASAF_GEL.xsl" })
				using (Stream s = Open(name))
					new XslCompiledTransform().Load(XmlReader.Create(s));
		}
	}
}
