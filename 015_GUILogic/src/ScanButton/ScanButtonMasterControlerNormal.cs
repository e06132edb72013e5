/*
 * Configures the scan buttons for normal, non-wizard acquisition. The base class calls PrepareAll,
 * then CreateControlers, then builds its list, then RegisterMaster. Six default-disabled
 * controllers are replaced here with working ones, while Prepare, Apply, Stop and the wizard
 * specials stay disabled. IsScanAllowed gives the acquisition-allowed flag passed to every
 * controller's Validate.
 */
using CommonDataStructures.License;
using GUISubject.SubjectNodes;
using HWServerConnection;
using SoftwarePatterns;
using TCSLIB;

namespace GUILogic.ScanButton
{
	public class ScanButtonMasterControlerNormal: ScanButtonMasterControler
	{
		/// <summary>
		/// Scanning is allowed only with a license and either an active confocal detector on a
		/// confocal source or a camera source. For example, a confocal source with no active
		/// detector returns false and traces the missing detector.
		/// </summary>
		protected override bool IsScanAllowed()
		{
			bool confocal = false;
            var trace = new DebugTracer();
		    trace.Write("Scan Allowed Test: ");
			var dataSourceType = (EDataSource)ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType.Value;

            if (ServerStateNode_Root.Instance.Confocal.CanDoConfocal.Value && dataSourceType == EDataSource.confocal)
			{
				// One active detector is enough, so the loop stops at the first one.
				foreach (ServerStateNode_Detector detChan in ServerStateNode_Root.Instance.Confocal.DetectorList)
				{
					if (detChan.IsActive.Value)
					{
						confocal = true;
						break;
					}
				}
			}
			bool camera = ServerStateNode_Root.Instance.Camera.CanDoCamera.Value && dataSourceType == EDataSource.camera && ServerStateNode_Root.Instance.Camera.ChannelList.Count >= 0;
		    if(!(confocal || camera))
                trace.Write("No Confocal Detector or no Camera Channel");
		    bool tbfreatLicense = BaseLicenseHelper.HasAcquisition();
                if (!tbfreatLicense)
                   trace.Write("No License");
		    bool retVal = (confocal || camera) && tbfreatLicense;
			return retVal;
		}

		protected override void RegisterMaster()
		{
			Register(ServerStateNode_Root.Instance.Acquire.ScanState);
			Register(ScanStateChecker.Instance.SendChange);
			Register(ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType);

			// Each detector's IsActive entry is registered because IsScanAllowed reads it; the
			// detector list is read once, when registration runs.
			foreach (ServerStateNode_Detector detChan in ServerStateNode_Root.Instance.Confocal.DetectorList)
			{
				Register(detChan.IsActive);
			}
		}

		/// <summary>
		/// The base class calls this after PrepareAll, so these assignments replace the defaults
		/// before the controllers are listed and subscribed.
		/// </summary>
		protected override void CreateControlers(ScanButtonsSubjectNode nodeVal)
		{
		    Live = new ScanButtonControlerLive(nodeVal.LiveNode);
			Capture = new ScanButtonControlerCapture(nodeVal.CaptureNode);
			StartSeries = new ScanButtonControlerStartSeries(nodeVal.StartSeriesNode);
            SingleCapture = new ScanButtonControlerSingleCapture(nodeVal.SingleCaptureNode);
			BestFocus = new ScanButtonControlerBestFocus(nodeVal.BestFocusNode);
		 
			Pause = new ScanButtonControlerPause(nodeVal.PauseNode);
		}
	}
}
