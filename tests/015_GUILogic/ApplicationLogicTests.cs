using System;
using System.Linq;
using System.Windows.Forms;
using CommonDataStructures.License;
using CommonDataStructures.ROIs;
using GUILogic;
using GUILogic.Forms;
using GUISubject;
using GUISubject.Interfaces;
using GUISubject.SubjectNodes;
using HWServerConnection;
using SoftwarePatterns;
using TaldeVel;
using Xunit;

namespace Tests.GUILogicTests
{
	public class ApplicationLogicTests
	{
		/// <summary>
		/// Runs the action on the UI thread with the licence checker, data container, hardware
		/// server and application logic started, and stops them afterwards.
		/// </summary>
		private static void OnRunningLogic(Action action)
		{
			UiThread.Run(() =>
			{
				LicenseLiveTimeChecker.Init();
				DataManager.Instance.Init();
				Assert.Equal(EInitServerResult.eOK, ServerInterface.Init());
				Assert.True(ServerInterface.Instance().InitServerTree());
				ApplicationLogic.InitInstance();
				try
				{
					action();
				}
				finally
				{
					ApplicationLogic.DeleteInstance();
					ServerInterface.DeInit();
					LicenseLiveTimeChecker.Exit();
				}
			});
		}

		[Fact]
		public void WizardEntryEntersAndLeavesTheWizardOnTheRunningLogic()
		{
			OnRunningLogic(() =>
			{
				ICurrentScanButtonsSubjectNode buttons = CurrentScanButtonsSubjectNode.Instance;
				WizardMenu menu = new WizardMenu();
				ToolStripItem flim = menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "FLIM");

				flim.PerformClick();
				Assert.True(menu.IsInWizard);
				Assert.True(GUISubjectNode.Instance.IsFFLIMwizard.Value);
				Assert.False(buttons.StartSeries.Visible.Value, "visible");

				flim.PerformClick();
				Assert.False(menu.IsInWizard, "inwizard");
				Assert.False(GUISubjectNode.Instance.IsFFLIMwizard.Value, "flim");
				Assert.True(buttons.StartSeries.Visible.Value);
				// Without an acquisition licence the buttons stay disabled.
				Assert.False(buttons.StartSeries.Enabled.Value, "enabled");
				menu.Dispose();
			});
		}

		/// <summary>
		/// Choosing a cell manipulation ROI by name keeps that choice instead of taking the name
		/// back from the server's bleach point.
		/// </summary>
		[Fact]
		public void SelectingACellManipulationROIByNameKeepsTheChoice()
		{
			OnRunningLogic(() =>
			{
				ROISet set = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_CellManipulationROI);
				try
				{
					set.Add(new SingleROI(TaldeVel.EROIType.Polygon, TaldeVel.EROIAction.All, TaldeVel.EROITransformationType.None));
					SingleROI second = new SingleROI(TaldeVel.EROIType.Polygon, TaldeVel.EROIAction.All, TaldeVel.EROITransformationType.None);
					set.Add(second);
					SubjectManager.Update();
					GUISubjectNode.Instance.SelectedRoiName.Set(second.Name);
					SubjectManager.Update();
					Assert.Equal(second.Name, GUISubjectNode.Instance.SelectedRoiName.Value);
				}
				finally
				{
					set.Clear();
				}
			});
		}

		[Fact]
		public void FCSBeamparkSetFollowsTheServersBleachPointSet()
		{
			OnRunningLogic(() =>
			{
				ROISet points = ROIRepository.Instance.CreateROISet(EROIType.Point, EROIAction.All, EROITransformationType.Beampark, EROISetType.Multiple);
				points.Add(new SingleROI(EROIType.Point, EROIAction.All, EROITransformationType.Beampark));
				DMROISet dmSet = DMROISet.CreateNewROISet("Bleach points", new DMROISetDescription(true));
				using (new ROIToDataContainerManager(points, dmSet))
				{
					SubjectManager.Update();
					ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCBleachPointROISetID.Set((uint)dmSet.ElementID);
					try
					{
						SubjectManager.Update();
						Assert.Single(ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_FCSBeamparkROIScan));
					}
					finally
					{
						// The server state outlives the data container: the set ID, the sets bound to
						// it and the selection they made are dropped for the tests after this one.
						ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCBleachPointROISetID.Set(0);
						SubjectManager.Update();
						ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_BeamparkROIScan).Clear();
						ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_FCSBeamparkROIScan).Clear();
						SubjectManager.Update();
						GUISubjectNode.Instance.SelectedRoiName.Set("");
						SubjectManager.Update();
					}
				}
			});
		}
	}
}
