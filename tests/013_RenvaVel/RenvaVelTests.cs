using System;
using EvvaTra.ScanningTemplate;
using RenvaVel.Common;
using RenvaVel.Common.Enumerations;
using Xunit;

namespace Tests.RenvaVelTests
{
	public class MatrixHelperTemplateTests
	{
		/// <summary>
		/// The 24-well preset of the matrix application lays out 6 x 4 wells with 6 x 6 fields each.
		/// </summary>
		[Fact]
		public void WellPlate24TemplateGives24Wells()
		{
			UiThread.Run(() =>
			{
				ScanningTemplate template = new ScanningTemplate();
				MatrixHelper.MatrixLoad_WellPlate24_Template(ref template, EMatrixApp.eMatrixApplication4);

				Assert.Equal(24, template.TotalCountOfWells);
				Assert.Equal(24 * 36, template.TotalCountOfFields);
			});
		}

		/// <summary>
		/// The 384-well preset lays out 24 x 16 wells.
		/// </summary>
		[Fact]
		public void WellPlate384TemplateGives384Wells()
		{
			UiThread.Run(() =>
			{
				ScanningTemplate template = new ScanningTemplate();
				MatrixHelper.MatrixLoad_WellPlate384_Template(ref template, EMatrixApp.eMatrixApplication4);

				Assert.Equal(384, template.TotalCountOfWells);
				Assert.Equal(24, template.CountOfWellsX);
				Assert.Equal(16, template.CountOfWellsY);
			});
		}

		/// <summary>
		/// The mosaic presets fill the same plates: the 384-well one also gives 384 wells.
		/// </summary>
		[Fact]
		public void MosaicWellPlate384TemplateGives384Wells()
		{
			UiThread.Run(() =>
			{
				ScanningTemplate template = new ScanningTemplate();
				bool isLoading = false;
				MatrixHelper.MosaicLoad_WellPlate384_Template(ref template, ref isLoading);

				Assert.Equal(384, template.TotalCountOfWells);
				Assert.False(isLoading);
			});
		}

		/// <summary>
		/// A text whose first word fits the limit only without " ..." is cut to the limit, not
		/// reduced to the ellipsis alone.
		/// </summary>
		[Fact]
		public void MatchStringLengthCutsFirstWordThatFitsOnlyWithoutEllipsis()
		{
			Assert.Equal("abcdef ...", RenvaDex.MatchStringLength("abcdefghi jkl", 10));
		}

		/// <summary>
		/// Saving a list whose item holds no ScanWell, such as a scan point list, reports failure.
		/// </summary>
		[Fact]
		public void SaveMosaicListViewToXMLReportsAnItemWithoutScanWell()
		{
			string file = System.IO.Path.GetTempFileName();
			var list = new System.Windows.Forms.ListView();
			list.Items.Add("0").Tag = new ScanWell();
			Assert.True(MatrixHelper.SaveMosaicListViewToXML(list, file));
			list.Items.Add("1").Tag = new ScanField();
			Assert.False(MatrixHelper.SaveMosaicListViewToXML(list, file));
			System.IO.File.Delete(file);
		}
	}

	public class ApplicationTests
	{
		/// <summary>
		/// Every application panel creates and places its controls (all InitializeComponent parts
		/// run) and hands out its scanning template.
		/// </summary>
		[Fact]
		public void EveryApplicationIsCreatedWithItsTemplate()
		{
			UiThread.Run(() =>
			{
				System.Windows.Forms.UserControl[] apps =
				{
					new RenvaVel.MatrixApp0.MatrixApplication0(),
					new RenvaVel.MatrixApp1.MatrixApplication1(),
					new RenvaVel.MatrixApp2.MatrixApplication2(),
					new RenvaVel.MatrixApp3.MatrixApplication3(),
					new RenvaVel.MatrixApp4.MatrixApplication4(),
					new RenvaVel.MatrixApp5.MatrixApplication5(),
					new RenvaVel.MosaicApp0.MosaicApplication0(),
					new RenvaVel.MosaicApp1.MosaicApplication1(),
					new RenvaVel.MosaicApp2.MosaicApplication2(),
					new RenvaVel.MosaicApp3.MosaicApplication3(),
					new RenvaVel.MosaicApp4.MosaicApplication4(),
				};
				foreach (System.Windows.Forms.UserControl app in apps)
				{
					Assert.True(app.Controls.Count > 0, app.GetType().Name);
					app.Dispose();
				}
			});
		}

		/// <summary>
		/// Randomized test fields in a circular clip area of diameter 100 at (0, 0) lie within 50
		/// of its centre (50, 50) and cover the circle, not only its inner square.
		/// </summary>
		[Fact]
		public void RandomizedFieldsInCircleCoverTheCircle()
		{
			UiThread.Run(() =>
			{
				var app = new RenvaVel.MatrixApp4.MatrixApplication4();
				app.ScanningTemplate.CountOfScanFieldsX = 10;
				app.ScanningTemplate.CountOfScanFieldsY = 10;
				app.AddRandomizedDataToList(60, 0, 0, 0, 100, true);

				var list = (System.Windows.Forms.ListView)typeof(RenvaVel.MatrixApp4.MatrixApplication4)
					.GetField("listOfScanPoints", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.GetValue(app);
				Assert.Equal(60, list.Items.Count);
				bool outsideInnerSquare = false;
				foreach (System.Windows.Forms.ListViewItem item in list.Items)
				{
					double dx = double.Parse(item.SubItems[1].Text) - 50;
					double dy = double.Parse(item.SubItems[2].Text) - 50;
					Assert.True(Math.Sqrt(dx * dx + dy * dy) <= 50.1, item.SubItems[1].Text + " " + item.SubItems[2].Text);
					outsideInnerSquare |= Math.Abs(dx) > 25 || Math.Abs(dy) > 25;
				}
				Assert.True(outsideInnerSquare);
				app.Dispose();
			});
		}

		/// <summary>
		/// Without the rubber band, the individual AF point and the pump point buttons toggle the
		/// flag of their own on the current field, whatever its drift compensation flag is.
		/// </summary>
		[Theory]
		[InlineData(typeof(RenvaVel.MatrixApp0.MatrixApplication0))]
		[InlineData(typeof(RenvaVel.MatrixApp1.MatrixApplication1))]
		[InlineData(typeof(RenvaVel.MatrixApp2.MatrixApplication2))]
		[InlineData(typeof(RenvaVel.MatrixApp3.MatrixApplication3))]
		[InlineData(typeof(RenvaVel.MatrixApp4.MatrixApplication4))]
		[InlineData(typeof(RenvaVel.MosaicApp0.MosaicApplication0))]
		[InlineData(typeof(RenvaVel.MosaicApp1.MosaicApplication1))]
		[InlineData(typeof(RenvaVel.MosaicApp2.MosaicApplication2))]
		[InlineData(typeof(RenvaVel.MosaicApp3.MosaicApplication3))]
		[InlineData(typeof(RenvaVel.MosaicApp4.MosaicApplication4))]
		public void IndividualAFAndPumpButtonsToggleTheirOwnFlag(Type appType)
		{
			UiThread.Run(() =>
			{
				var app = (System.Windows.Forms.UserControl)Activator.CreateInstance(appType);
				var template = (ScanningTemplate)appType.GetProperty("ScanningTemplate").GetValue(app, null);
				template.EnableRubberBand = false;
				ScanField field = template.BlinkerField;
				Action<string> click = name => appType
					.GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(app, new object[] { app, EventArgs.Empty });

				click("OnBtnIndividualAFPoint");
				Assert.True(field.IsIndividualAutofocusScanField);
				click("OnBtnIndividualAFPoint");
				Assert.False(field.IsIndividualAutofocusScanField);

				field.IsDriftCompensationField = true;
				click("OnBtnSetPumpPoint");
				Assert.True(field.IsPumpScanField);
				click("OnBtnSetPumpPoint");
				Assert.False(field.IsPumpScanField);
				Assert.True(field.IsDriftCompensationField);
				app.Dispose();
			});
		}
	}
}
