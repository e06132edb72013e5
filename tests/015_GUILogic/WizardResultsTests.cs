/*
 * Drives the wizard results window the way a user would: through menu clicks, context-menu
 * commands and modal dialogs answered from a timer. One test opens the FRAP wizard on a
 * three-frame image with an ROI, exports its charts as a JPEG and compares the saved width with
 * the chart container's. The other builds a results window from two coupled channel profiles. It
 * checks that an X range set in one chart's scaling dialog reaches the other chart and the shared
 * X axis. Controls are found by walking each form's control tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ChartControl;
using CommonDataStructures.License;
using CommonDataStructures.ROIs;
using GUILogic;
using GUILogic.Forms;
using GUISubject;
using GUISubject.SubjectNodes;
using HWServerConnection;
using Quantification;
using SoftwarePatterns;
using TaldeVel;
using Tests.ImageProcessingTests;
using Tests.QuantificationTests;
using VelmeTro.SubControls;
using Xunit;

namespace Tests.GUILogicTests
{
	public class WizardResultsTests
	{
		/// <summary>
		/// Yields every control below parent depth first, each child before its own children; the
		/// parent itself is not yielded.
		/// </summary>
		private static IEnumerable<Control> All(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandChild in All(child))
					yield return grandChild;
			}
		}

		[Fact]
		public void FRAPResultsChartsExportAllAsOneJpegOfTheContainersWidth()
		{
			// A GUID keeps the name unique; the file is opened only after the UI-thread run
			// returns and is deleted in the finally block.
			string file = Path.Combine(Path.GetTempPath(), "j25_export_" + Guid.NewGuid().ToString("N") + ".jpg");
			int width = 0;
			UiThread.Run(() =>
			{
				LicenseLiveTimeChecker.Init();
				DataManager.Instance.Init();
				Assert.Equal(EInitServerResult.eOK, ServerInterface.Init());
				Assert.True(ServerInterface.Instance().InitServerTree());
				ApplicationLogic.InitInstance();
				WizardMenu menu = new WizardMenu();
				// The ROI goes into the shared quantification set, so the finally block removes it
				// again.
				ROISet set = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_Quantification);
				SingleROI roi = new SingleROI(EROIType.Polygon, EROIAction.All, EROITransformationType.None);
				// Three frames of one 2x2 channel, filled with 42, 5 and 30 in turn.
				DMImage image = ImageProcessingFilterTests.MakeImage(2, 2, 3, 1, new byte[] { 42, 42, 42, 42, 5, 5, 5, 5, 30, 30, 30, 30 });
				try
				{
					// A three-frame image on view with an ROI over it in the quantification set.
					roi.Vertices = new PointF[] { new PointF(-1e-6f, -1e-6f), new PointF(2e-6f, -1e-6f), new PointF(2e-6f, 2e-6f), new PointF(-1e-6f, 2e-6f) };
					set.Add(roi);
					MultipleViewerSubjectNode.Instance.CurrentImageID.Value = image.GetElementID();
					SubjectManager.Update();
					// Clicking the FRAP item opens a WizardResults form, which the next line picks
					// from the open forms.
					menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "FRAP").PerformClick();
					Form results = Application.OpenForms.OfType<WizardResults>().First();
					QuantificationChartContainer container = All(results).OfType<QuantificationChartContainer>().First();
					QuantificationSingleChartObserver chart = All(container).OfType<QuantificationSingleChartObserver>().First();
					// The JPEG command sits inside a submenu, so the context menu's commands are
					// flattened one level before the search by text.
					MenuCommand jpeg = chart.RALVONOContextMenu.MenuCommands.Cast<MenuCommand>()
						.SelectMany(c => c.MenuCommands.Cast<MenuCommand>()).First(c => c.Text == "JPEG");

					// Names the file in the save dialog once it runs.
					OnModalDialog(jpeg, dialog =>
					{
						// The combo box with the DropDown style is taken as the file-name field of
						// the save dialog.
						All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
						dialog.AcceptButton.PerformClick();
					});
					// The width is read on the UI thread and compared with the file after that
					// thread's work is done.
					width = container.Width;
				}
				finally
				{
					// Cleanup undoes the setup: the ROI leaves the shared set and the viewer's
					// image ID goes back to 0 before the image is deleted.
					menu.Dispose();
					set.Remove(roi);
					MultipleViewerSubjectNode.Instance.CurrentImageID.Value = 0;
					SubjectManager.Update();
					image.Delete();
					ApplicationLogic.DeleteInstance();
					ServerInterface.DeInit();
					LicenseLiveTimeChecker.Exit();
				}
			});
			try
			{
				// The charts span the container but for the room of its scroll bar.
				using (Image saved = Image.FromFile(file))
					Assert.InRange(saved.Width, width - 16, width);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void AnXRangeOfTheScalingDialogReachesEveryCoupledChartAndTheCommonAxis()
		{
			UiThread.Run(() =>
			{
				// Two channels' profiles over 0..5, coupled as the wizard results show them.
				QuantificationResultsCollection collection = new QuantificationResultsCollection();
				QuantificationResults main = collection.CreateQuantificationResults(new ArrayList { "ROIs", "Channels" });
				main.SetMaximalPossibleValue("Stack Profile", 30.0);
				// Six samples over X 0 to 5; the first equals the maximal possible value of 30.
				double[] profile = { 30, 5, 10, 15, 20, 25 };
				QuantificationChartContainerTests.AddProfile(main, "ROI 1", "Channel 1", profile, Color.Red);
				QuantificationChartContainerTests.AddProfile(main, "ROI 1", "Channel 2", profile, Color.Red);
				WizardResults results = new WizardResults("FRAP");
				try
				{
					results.AddCharts(new ChartSubjectEntries("WizardProfiles"), collection, null);
					results.Show();
					QuantificationChartContainer container = All(results).OfType<QuantificationChartContainer>().First();
					List<QuantificationSingleChartObserver> charts = All(container).OfType<QuantificationSingleChartObserver>().ToList();
					Assert.Equal(2, charts.Count);

					// Auto X in the first chart's scaling dialog, then X 1..4 in the second's: the
					// first chart follows as well.
					Scale(charts[0], dialog => All(dialog).OfType<ChartScalingPanel>().First().XAutoScaling = EAutoScalingType.eAutoScale_X);
					// The dialogs run one after the other; the assertions below show that the
					// second chart's range also replaces the first chart's auto scaling.
					Scale(charts[1], dialog => { dialog.Xmin = 1; dialog.Xmax = 4; });

					foreach (QuantificationSingleChartObserver chart in charts)
					{
						// Each chart is refreshed before its axis limits are read.
						chart.Refresh();
						Assert.Equal(1.0, chart.XAxisMin);
						Assert.Equal(4.0, chart.XAxisMax);
					}
					// The common axis is taken by reflection from the private field m_CommonXAxis,
					// so this line depends on that field's name.
					XAxis axis = (XAxis)typeof(QuantificationChartContainer).GetField("m_CommonXAxis", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(container);
					// World X 1 and 4 must land within one pixel of the chart area's left and
					// right edges.
					Assert.InRange(axis.TheTransform.TransWorldToScreen_X(1) - axis.ChartArea.Left, -1, 1);
					Assert.InRange(axis.TheTransform.TransWorldToScreen_X(4) - axis.ChartArea.Right, -1, 1);
				}
				finally
				{
					results.Dispose();
				}
			});
		}

		/// <summary>
		/// Opens the chart's scaling dialog from its context menu, sets it and closes it with OK.
		/// </summary>
		private static void Scale(QuantificationSingleChartObserver chart, Action<ChartScalingDialog> set)
		{
			// The first context-menu command is the one that opens the scaling dialog; setting
			// DialogResult to OK closes the modal form.
			OnModalDialog(chart.RALVONOContextMenu.MenuCommands[0], dialog =>
			{
				set((ChartScalingDialog)dialog);
				dialog.DialogResult = DialogResult.OK;
			});
		}

		/// <summary>
		/// Runs the command and hands the modal dialog it shows, once that runs, to the action.
		/// </summary>
		private static void OnModalDialog(MenuCommand command, Action<Form> act)
		{
			// PerformClick blocks until the modal dialog closes, so the timer starts first; its
			// ticks run inside the dialog's message loop every 100 ms until a visible modal form
			// appears. Stopping it before act limits act to one call, and the timer is disposed
			// once the command returns.
			using (Timer timer = new Timer())
			{
				timer.Interval = 100;
				timer.Tick += delegate
				{
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
					if (dialog == null)
						return;
					timer.Stop();
					act(dialog);
				};
				timer.Start();
				command.PerformClick();
			}
		}
	}
}
