using System;
using System.Drawing;
using System.IO;
using EvvaTra.ScanningTemplate;
using Xunit;

namespace Tests.EvvaTraTests
{
	public class ScanningTemplateFileTests
	{
		/// <summary>
		/// A 96-well template with a job on the fields of one well is saved through
		/// FSXMLSerializer and loaded into a new control: layout, settings and jobs come back.
		/// </summary>
		[Fact]
		public void TemplateSavedAndLoadedThroughSerializerKeepsWellsFieldsAndJobs()
		{
			string file = Path.Combine(Path.GetTempPath(), "st_" + Guid.NewGuid().ToString("N") + ".xml");
			try
			{
				UiThread.Run(() =>
				{
					ScanningTemplate saved = new ScanningTemplate();
					saved.EnableControlRedraw = false;
					saved.CountOfWellsX = 12;
					saved.CountOfWellsY = 8;
					saved.CountOfScanFieldsX = 3;
					saved.CountOfScanFieldsY = 2;
					saved.Description = "Wellplate with 96 wells";
					saved.ColorWellFilled = Color.FromArgb(10, 20, 30);
					saved.EnableControlRedraw = true;
					saved.SelectWell(4, 2);
					saved.AssignJobToSelectedFields("Job A", 0);
					saved.Matrix.Well[0][4][2].FieldXStartCoordinate = 1500.5;
					saved.Matrix.Well[0][4][2].FieldYStartCoordinate = 2500.5;
					ScanField afField = saved.Matrix.Data[0][4][2][1][0];
					afField.MatrixPattern = "Pattern 1";
					afField.IsAutofocusScanField = true;
					afField.AFScore = 0.75;
					afField.AFJobId = 3;
					saved.SaveToXMLFile(file);

					ScanningTemplate loaded = new ScanningTemplate();
					loaded.LoadFromXMLFile(file);

					Assert.Equal(96, loaded.TotalCountOfWells);
					Assert.Equal(96 * 6, loaded.TotalCountOfFields);
					Assert.Equal(6, loaded.TotalAssignedJobs);
					Assert.Equal("Job A", loaded.Matrix.Data[0][4][2][2][1].JobName);
					Assert.False(loaded.Matrix.Data[0][4][3][0][0].JobAssigned);
					Assert.Equal(5, loaded.Matrix.Well[0][4][2].WellX);
					Assert.Equal(1500.5, loaded.Matrix.Well[0][4][2].FieldXStartCoordinate);
					Assert.Equal(2500.5, loaded.Matrix.Well[0][4][2].FieldYStartCoordinate);
					ScanField afLoaded = loaded.Matrix.Data[0][4][2][1][0];
					Assert.Equal("Pattern 1", afLoaded.MatrixPattern);
					Assert.True(afLoaded.IsAutofocusScanField);
					Assert.Equal(0.75, afLoaded.AFScore);
					Assert.Equal(3, afLoaded.AFJobId);
					Assert.Equal("Wellplate with 96 wells", loaded.Description);
					Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), loaded.ColorWellFilled.ToArgb());
					Assert.Equal(saved.GetJobID("Job A"), loaded.GetJobID("Job A"));
				});
			}
			finally
			{
				File.Delete(file);
			}
		}

		/// <summary>
		/// Wells may hold different field counts; the flat field list of the file follows each
		/// well's own counts, so a loaded well keeps its own size.
		/// </summary>
		[Fact]
		public void WellsWithIndividualFieldCountsAreFlattenedByTheirOwnCounts()
		{
			ScanMatrixData matrix = new ScanMatrixData(1, 2, 1, 3, 2, ScanFieldShape.IsCircle);
			matrix.Well[0][1][0].XCountOfFields = 2;
			matrix.Well[0][1][0].YCountOfFields = 2;
			matrix.Data[0][1][0][1][1].JobName = "last";

			FSXMLSerializer.ScanFieldMatrix sfm = new FSXMLSerializer.ScanFieldMatrix();
			sfm.CopyScanFieldDataToThis(matrix.Data, matrix.Well);

			Assert.Equal(2, sfm.WellData.Length);
			Assert.Equal(6 + 4, sfm.Data.Length);
			Assert.Equal("last", sfm.Data[9].JobName);
		}
	}
}

namespace Tests.EvvaTraTests
{
	public class MosaicCalibrationTests
	{
		/// <summary>
		/// A well's mosaic of 1000 x 450 µm from 200 x 100 µm images overlapping by 20 / 10 µm
		/// needs 6 x 5 fields; the well gets that field matrix and the host hears the counts.
		/// </summary>
		[Fact]
		public void MosaicCalibrationGivesTheWellTheFieldsItsMosaicNeeds()
		{
			UiThread.Run(() =>
			{
				ScanningTemplate st = new ScanningTemplate();
				st.CountOfWellsX = 2;
				st.CountOfWellsY = 1;
				st.CountOfScanFieldsX = 1;
				st.CountOfScanFieldsY = 1;
				int countX = 0, countY = 0;
				st.MatrixActionEvent += (s, e) =>
				{
					if (e.MatrixAction == EMatrixAction.OnMosaicCalibration)
					{
						countX = e.MatrixActionData.OnMosaicCalibration.CountOfFieldsNeedInX;
						countY = e.MatrixActionData.OnMosaicCalibration.CountOfFieldsNeedInY;
					}
				};

				st.MosaicComputeCalibrationValues(0, 1, 0, 20e-6, 10e-6, 100e-6, 200e-6, 450e-6, 1000e-6);

				Assert.Equal(6, countX);
				Assert.Equal(5, countY);
				Assert.Equal(6, st.Matrix.Well[0][1][0].XCountOfFields);
				Assert.Equal(5, st.Matrix.Data[0][1][0][0].Length);
				Assert.Equal(1, st.Matrix.Well[0][0][0].XCountOfFields);
				Assert.Equal(1 + 30, st.TotalCountOfFields);
			});
		}
	}
}
