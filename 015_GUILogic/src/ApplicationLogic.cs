/*
 * Keeps the GUI's subject nodes in step with the hardware server's state tree, and pushes some GUI
 * changes back to the server. A single instance, made by InitInstance, builds validators and
 * observers in its constructor. Each watches a group of server or GUI entries and calls one
 * handler, which asks HasEntryChanged which of its entries triggered it, so every branch runs only
 * for its own change. Several ROIToDataContainerManager fields are rebuilt whenever the server
 * reports a new ROI set element id, and the previous manager is disposed first. Asynchronous XML
 * messages from the server become acquisition events on parent collections, or go to handlers
 * registered by tag name. Two one-second timers finish work that one update can't: re-checking the
 * selected experiment element and counting down the remaining scan time.
 */
namespace GUILogic
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Xml;
    using CommonDataStructures;
    using CommonDataStructures.Attachments;
    using CommonDataStructures.License;
    using CommonDataStructures.LUTs;
    using GUILogic.ScanButton;
    using GUISubject;
    using GUISubject.Commands;
    using HWServerConnection;
    using TaldeVel;
    using CyteZo;
    using Quantification;
    using GUISubject.SubjectNodes;
    using CommonDataStructures.ROIs;
    using SoftwarePatterns;
    using TCSLIB;
    using Viewer.Commands;
    using EROIType = TaldeVel.EROIType;

    /// <summary>
    /// Process-wide singleton: the constructor is private, so InitInstance is the only way to
    /// create it, and Instance stays null until then.
    /// </summary>
    public class ApplicationLogic : IDisposable
    {
        /// <summary>
        /// Fires when the experiment tree's selected element id changes; SubjectEntryListHelper is
        /// built on it as well.
        /// </summary>
        private readonly IValidator expTreeValidator = null;
        private readonly IValidator viewerValidator = null;
        private readonly IValidator serverStateValidator = null;
        private readonly IValidator cameraROIValidator = null;
        private readonly IValidator globalROIValidator = null;
        /// <summary>
        /// Watches the active scan mode, so the confocal ROI scan set can switch between line and
        /// rounded-rectangle shapes.
        /// </summary>
        private readonly IValidator cofocalScanningXTValidator = null;
        /// <summary>
        /// Watches GUISubjectNode.RemainingTime, so the remaining time is reformatted as text and
        /// the countdown timer is started or stopped.
        /// </summary>
        private readonly IValidator remainingTimeValidator = null;
        /// <summary>
        /// Watches the ATL mode, so the scan button logic gets a new master controller when the
        /// mode changes.
        /// </summary>
        private readonly IValidator scanButtonLogicValidator = null;

        /// <summary>
        /// Plain observer on the current viewer image and the scan state; it forwards the viewer
        /// image to the server's Y-line selection.
        /// </summary>
        private readonly IObserver currentImageForServerObserver = null;
        /// <summary>
        /// Created only when LIFBrowserManager.Instance exists at construction; otherwise it stays
        /// null and its handler is never attached.
        /// </summary>
        private readonly IObserver lifBrowserObserver = null;

        /// <summary>
        /// Watches the confocal ROI scan set and the server's current ROI set element id; its
        /// handler registers both entries again on each update.
        /// </summary>
        private readonly IValidator confocalROIScanValidator = null;
        /// <summary>
        /// Ticks once per second after a tree selection change, until CheckSelectedElementTimerTick
        /// finds the selection valid or replaces it.
        /// </summary>
        private readonly Timer checkSelectedElementTimer = new Timer();

        /// <summary>
        /// Watches the bleach point index, the bleach point ROI set id, the beampark ROI set and
        /// the selected ROI name, so all three stay in step.
        /// </summary>
        private readonly IValidator beamparkROIValidator = null;
        /// <summary>
        /// Watches only the bleach point ROI set id; its handler rebuilds the FCS beampark manager
        /// on every update.
        /// </summary>
        private readonly IValidator fcsBeamparkROIValidator = null;
        /// <summary>
        /// Watches the pinhole, objective slot, refraction index and section thickness inputs, so
        /// the FWHM section thickness is recomputed.
        /// </summary>
        private readonly IValidator sectionThicknessValidator = null;
        /// <summary>
        /// Same pattern as the beampark validator, but for the cell manipulation ROI set and its
        /// own ROI set id.
        /// </summary>
        private readonly IValidator cellManipulationROIValidator = null;
        private readonly ScanButtonLogic scanButtonLogic = new ScanButtonLogic();
        /// <summary>
        /// Created only for the two system types checked in the constructor; for any other system
        /// type it stays null.
        /// </summary>
        private readonly IValidator confocalSquareROIValidator = null;
        /// <summary>
        /// Created only when SpectralDataBaseManager.Instance exists at construction; otherwise it
        /// stays null.
        /// </summary>
        private readonly IValidator dyeDatabaseValidator = null;

        /// <summary>
        /// Time of the last remaining-time value taken from the server; the countdown tick does
        /// nothing until 0.9 s after it.
        /// </summary>
        private DateTime lastRemainingUpdate = new DateTime();
        /// <summary>
        /// One-second countdown that lowers the remaining time between server updates;
        /// OnUpdateRemainingTimeValidator starts and stops it.
        /// </summary>
        private readonly Timer remainingTimeTimer = new Timer();

        /// <summary>
        /// Signature of handlers for asynchronous server message tags other than DALNELIOEvent;
        /// each gets its own XML element.
        /// </summary>
        public delegate void AsyncMessageDelegate(XmlElement element);

        /// <summary>
        /// Fixed en-US culture for parsing decimal attributes of server XML, so a comma-decimal
        /// user locale does not change how "0.5" is read.
        /// </summary>
        private static readonly CultureInfo culture = new CultureInfo("en-US", false);
        /// <summary>
        /// Scan state seen at the previous ScanState change; compared with the new state to spot a
        /// camera leaving live mode.
        /// </summary>
        private EScanState lastScanState = EScanState.eNone;

        /// <summary>
        /// Cached data source type, refreshed only when DataSourceType.CurrentType changes; later
        /// branches of the same handler and UpdateCameraRoiData read this cache.
        /// </summary>
        private EDataSource systemType;
        /// <summary>
        /// False until the first OnUpdateServerStateValidator run has finished; while false, a zero
        /// current image id is not replaced by the parent collection or the last image.
        /// </summary>
        private bool serverStateValidatorUpdateAlreadyCalled;

        /// <summary>
        /// Hardware zoom when the current live scan started; the divisor for ROIZoomFactorLiveScan,
        /// so it is kept non-zero.
        /// </summary>
        private double hwZoomAtScanStart = 1.0;

        /// <summary>
        /// Live camera LUT settings per channel, indexed by active channel index; resized to the
        /// channel count, keeping the existing entries.
        /// </summary>
        private LUTSetting[] liveLUTSettings = new LUTSetting[] { };

        /// <summary>
        /// Passes the expansion states of the selected element's ancestors on to the experiment
        /// tree through the tree validator.
        /// </summary>
        private readonly SubjectEntryListHelper selectedExperimentTreeHirachyHelper = null;
        /// <summary>
        /// Ancestors of the last selected element that could be traced to the experiment root,
        /// nearest parent first; CheckSelectedElement falls back on them when the selection
        /// disappears.
        /// </summary>
        private List<DCNode> slectedExperimentTreeHirachy = new List<DCNode>();
        /// <summary>
        /// Each of these managers links one GUI ROI set to the data manager ROI set element named
        /// by a server id; it is null while that id names no ROI set.
        /// </summary>
        private ROIToDataContainerManager confocalROIScanManager;
        private ROIToDataContainerManager beamparkROIScanManager;
        private ROIToDataContainerManager fcsBeamparkROIScanManager;
        private ROIToDataContainerManager zoomInROIManager;
        private ROIToDataContainerManager cellManipulationROIManager;
        private ROIToDataContainerManager confocalSquareROIManager;

        /// <summary>
        /// Previous ATL parent collection id; read before it is overwritten, so a zero current
        /// image id can fall back to the collection just finished.
        /// </summary>
        private int lastAcquisitionDCParentId = 0;
        /// <summary>
        /// Backing field of Instance; set by InitInstance, cleared by DeleteInstance.
        /// </summary>
        private static ApplicationLogic instance = null;
        /// <summary>
        /// True when the viewer image changed during a grid or continuous scan and the server's
        /// Y-line selection has not been told yet.
        /// </summary>
        private bool ySelHasChangedWithoutUpdate = false;

        /// <summary>
        /// Tag name to handler map for asynchronous messages; a tag has at most one handler, and
        /// attaching again replaces it.
        /// </summary>
        private readonly Dictionary<string, AsyncMessageDelegate> asyncMessageHandlers =
            new Dictionary<string, AsyncMessageDelegate>();

        /// <summary>
        /// True for the two Alrinor dynamic modes and ATLCM; reads the server's ATL mode on every
        /// access, so it never goes stale.
        /// </summary>
        private bool IsDALNELIOMode
        {
            get
            {
                EATLUIMode mode = (EATLUIMode)ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value;
                return
                    mode == EATLUIMode.eATLUIMode_AlrinorDynamicHT ||
                    mode == EATLUIMode.eATLUIMode_AlrinorDynamicLambda ||
                    mode == EATLUIMode.eATLUIMode_ATLCM;
                    
            }
        }
        /// <summary>
        /// Order inside each block: create the validator, attach its handler, then register its
        /// entries. At the end it syncs the initial state: wide-field license flag, zoom-in
        /// manager, quantification sources, async message subscription and countdown timer.
        /// </summary>
        private  ApplicationLogic()
        {
            // One-second delay, so the selection check runs after the tree and data manager have
            // settled on the new element.
            this.checkSelectedElementTimer.Interval = 1000;
            this.checkSelectedElementTimer.Tick +=
                new EventHandler(this.CheckSelectedElementTimerTick);
            // Initialize validators
            this.expTreeValidator = SubjectManager.CreateValidator("ExpTree");
            this.expTreeValidator.UpdateEvent += new ObserverUpdateHandler(this.OnUpdateExpTreeValidator);

            // Only the selected element id is registered; any other tree change does not reach
            // OnUpdateExpTreeValidator.
            this.expTreeValidator.Register(ExpTreeSubjectNode.Instance.SelectedElementID);

            // The anonymous handler below swaps the controller on each ATL mode change, so the
            // scan buttons match the new mode.
            this.scanButtonLogicValidator = SubjectManager.CreateValidator("AppLogic_ScanButtonLogicValidator");
            this.scanButtonLogicValidator.UpdateEvent += new ObserverUpdateHandler(delegate(object o, EventArgs e)
            {
                // Replaces the scan button's controller whenever the ATL mode changes, choosing
                // the DALNELIO or the normal variant.
                this.scanButtonLogic.SetMasterControler(this.IsDALNELIOMode ?
                    (IScanButtonMasterControler)new ScanButtonMasterControlerDALNELIO() :
                    (IScanButtonMasterControler)new ScanButtonMasterControlerNormal());
            });
            // ATLMode is the only entry of this validator; the call that follows sets a controller
            // once for the mode at startup.
            this.scanButtonLogicValidator.Register(
                ServerStateNode_Root.Instance.Acquire.ATL.ATLMode);
            // The controller for the current mode is set at once, so the scan buttons exist from the start.
            this.scanButtonLogic.SetMasterControler(this.IsDALNELIOMode ?
                (IScanButtonMasterControler)new ScanButtonMasterControlerDALNELIO() :
                (IScanButtonMasterControler)new ScanButtonMasterControlerNormal());

            // The helper gets the tree validator, so the expansion states it receives travel with
            // the tree's update cycle.
            this.selectedExperimentTreeHirachyHelper = new SubjectEntryListHelper(this.expTreeValidator);

            this.viewerValidator = SubjectManager.CreateValidator("Viewer");
            this.viewerValidator.UpdateEvent += new ObserverUpdateHandler(this.OnUpdateViewerValidator);

            // The handler acts only on CurrentImageID; the other three entries are registered but
            // take no branch of their own.
            this.viewerValidator.Register(MultipleViewerSubjectNode.Instance.CurrentImageID);
            this.viewerValidator.Register(MultipleViewerSubjectNode.Instance.CurrentQLUT);
            this.viewerValidator.Register(MultipleViewerSubjectNode.Instance.CurrentROISetID);
            this.viewerValidator.Register(MultipleViewerSubjectNode.Instance.RoiButtons.CurrentRoiAction);

            // LIF browser support is optional; without a manager instance no observer is made, and
            // OnUpdateLIFBrowserObserver never runs.
            if (LIFBrowserManager.Instance != null)
            {
                this.lifBrowserObserver = SubjectManager.CreateObserver("LIFBrowserObserver");
                this.lifBrowserObserver.UpdateEvent += new ObserverUpdateHandler(this.OnUpdateLIFBrowserObserver);

                this.lifBrowserObserver.Register(LIFBrowserManager.Instance.Subject.CurrentResultID);
                this.lifBrowserObserver.Register(LIFBrowserManager.Instance.Subject.LastResultID);
                this.lifBrowserObserver.Register(LIFBrowserManager.Instance.Subject.IsProcessing);
                this.lifBrowserObserver.Register(LIFBrowserManager.Instance.Subject.Progress);
                this.lifBrowserObserver.Register(LIFBrowserManager.Instance.Subject.IsAvailable);
            }

            // Also registered on ScanState, so an image change held back during a grid scan is
            // forwarded once the scan ends.
            this.currentImageForServerObserver = SubjectManager.CreateObserver("CurrentImageForServerObserver");
            this.currentImageForServerObserver.UpdateEvent +=
                new ObserverUpdateHandler(this.OnUpdateCurrentImageForServerObserver);

            this.currentImageForServerObserver.Register(MultipleViewerSubjectNode.Instance.CurrentImageID);
            this.currentImageForServerObserver.Register(
                ServerStateNode_Root.Instance.Acquire.ScanState);

            // One handler serves all entries below, so OnUpdateServerStateValidator must test
            // HasEntryChanged before each branch.
            this.serverStateValidator = SubjectManager.CreateValidator("ServerState");
            this.serverStateValidator.UpdateEvent += new ObserverUpdateHandler(this.OnUpdateServerStateValidator);
            {
                // The image, parent, last image, frame number and autofocus entries drive the tree
                // selection and the dimension slider positions.
                this.serverStateValidator.Register(
                    ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentDCImageID);
                this.serverStateValidator.Register(
                    ServerStateNode_Root.Instance.Acquire.ATL.CurrentDCParentID);
                this.serverStateValidator.Register(
                    ServerStateNode_Root.Instance.Acquire.ScanUpdate.LastDCImageID);
                this.serverStateValidator.Register(
                    ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentFrameNr);
                this.serverStateValidator.Register(
                    ServerStateNode_Root.Instance.Acquire.ScanUpdate.AFFoundUpdate);

                // Scan state and frame count drive ROI visibility, zoom capture, progress and
                // remaining time.
                this.serverStateValidator.Register(
                    ServerStateNode_Root.Instance.Acquire.ScanState);
                this.serverStateValidator.Register(
                    ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentFrameCount);
                this.serverStateValidator.Register(
                    ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType);

                // LUT count and the camera's active channel index (registered below) drive the
                // live LUT settings.
                this.serverStateValidator.Register(
                    ServerStateNode_Root.Instance.Acquire.LUT.CountEntry);

                // Microscope and confocal zoom changes rescale ROIs during a live scan.
                this.serverStateValidator.Register(
                    ServerStateNode_Root.Instance.Microscope.MicMotorZoom);

                this.serverStateValidator.Register(
                    ServerStateNode_Root.Instance.Confocal.ROIScan.EnableRoiScan);
                this.serverStateValidator.Register(
                    ServerStateNode_Root.Instance.Confocal.ScanningParameter.Zoom);

                this.serverStateValidator.Register(
                    ServerStateNode_Root.Instance.Confocal.ZoomIn.EnableZoomIn);

                // The smart channel mask is copied to the viewer's focused channel mask.
                this.serverStateValidator.Register(ServerStateNode_Root.Instance.Confocal.PanelBox.SmartChannelMask);

                this.serverStateValidator.Register(ServerStateNode_Root.Instance.Camera.ChannelList.ActiveChannelIndex);
                this.serverStateValidator.Register(
                    ServerStateNode_Root.Instance.Acquire.GIST.CurrentGISTStep);
            }
            // Change notification of the camera ROI set: when it fires, the user edited the ROI
            // and the edit is written to the camera format.
            ITSubjectEntry<ObjectChangeDescription> experimentRoiEntry =
                ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_Camera).SubjectEntry;
            ServerStateNode_CameraFormat cameraFormat =
                ServerStateNode_Root.Instance.Camera.Format;

            // The camera ROI is synced both ways: set edits go to the camera format, and format or
            // image changes rebuild the displayed rectangle.
            this.cameraROIValidator = SubjectManager.CreateValidator("CameraROIValidator");
            this.cameraROIValidator.UpdateEvent += new ObserverUpdateHandler(this.OnUpdateROIStatiValidator);
            {
                this.cameraROIValidator.Register(experimentRoiEntry);
                this.cameraROIValidator.Register(cameraFormat.RoiLeftHightX);
                this.cameraROIValidator.Register(cameraFormat.RoiLeftHightY);
                this.cameraROIValidator.Register(cameraFormat.RoiRightButtomX);
                this.cameraROIValidator.Register(cameraFormat.RoiRightButtomY);
                this.cameraROIValidator.Register(cameraFormat.IsRoiEnabled);
                this.cameraROIValidator.Register(MultipleViewerSubjectNode.Instance.CurrentImageID);
                this.cameraROIValidator.Register(ServerStateNode_Root.Instance.Camera.Format.ImageSizeX);
                this.cameraROIValidator.Register(ServerStateNode_Root.Instance.Camera.Format.ImageSizeY);
                this.cameraROIValidator.Register(ServerStateNode_Root.Instance.Camera.Format.Binning);
            }
            // Watches the active ROI sets and every entry that decides whether quantification is
            // active.
            this.globalROIValidator = SubjectManager.CreateValidator("GlobalROIValidator");
            this.globalROIValidator.UpdateEvent += new ObserverUpdateHandler(this.OnUpdateROIGlobalROIValidator);
            {
                this.globalROIValidator.Register(MultipleViewerSubjectNode.Instance.ActiveROISets);
                this.globalROIValidator.Register(GUISubjectNode.Instance.WorkflowBar);
                this.globalROIValidator.Register(GUISubjectNode.Instance.QuantifyActive);
                this.globalROIValidator.Register(ServerStateNode_Root.Instance.Acquire.ATL.ATLMode);
                this.globalROIValidator.Register(ServerStateNode_Root.Instance.Acquire.FRAP.CurrentFRAPStep);
                this.globalROIValidator.Register(ServerStateNode_Root.Instance.Acquire.FRAP_XT.CurrentFRAPStep);
                this.globalROIValidator.Register(ServerStateNode_Root.Instance.Acquire.FRET_AB.CurrentFRET_AB_Step);
                this.globalROIValidator.Register(ServerStateNode_Root.Instance.Acquire.FRET_SE.CurrentFRET_SE_Step);
            }
            // The set id is registered as well, so a new server element rebuilds the manager
            // before the set's attachments are made.
            this.confocalROIScanValidator = SubjectManager.CreateValidator("ConfocalROIScanValidator");
            this.confocalROIScanValidator.UpdateEvent +=
                new ObserverUpdateHandler(this.OnUpdateConfocalROIScanValidator);
            {
                this.confocalROIScanValidator.Register(
                    ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_ConfocalROIScan).SubjectEntry);
                this.confocalROIScanValidator.Register(
                    ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCROISetID);
            }
            // Watches the scan mode string; an "xt" mode switches the confocal ROI scan set to
            // line ROIs.
            this.cofocalScanningXTValidator = SubjectManager.CreateValidator("CofocalScanningXTValidator");
            this.cofocalScanningXTValidator.UpdateEvent += new ObserverUpdateHandler(OnUpdateCofocalScanningXTValidator);
            {
                this.cofocalScanningXTValidator.Register(
                    ServerStateNode_Root.Instance.Acquire.ActiveScanMode);
            }
            this.remainingTimeValidator = SubjectManager.CreateValidator("RemainingTimeValidator");
            this.remainingTimeValidator.UpdateEvent += new ObserverUpdateHandler(OnUpdateRemainingTimeValidator);
            {
                this.remainingTimeValidator.Register(
                    GUISubjectNode.Instance.RemainingTime);
            }



            // Beampark validator: the bleach point index, the selected ROI name and the set
            // contents are kept consistent with each other.
            ROISet beamparkROIScan =
                ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_BeamparkROIScan);
            this.beamparkROIValidator = SubjectManager.CreateValidator("BeamparkROIValidator");
            this.beamparkROIValidator.UpdateEvent += new ObserverUpdateHandler(this.OnUpdateBeamparkROIValidator);
            this.beamparkROIValidator.Register(ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentBleachPoint);
            this.beamparkROIValidator.Register(ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCBleachPointROISetID);
            this.beamparkROIValidator.Register(beamparkROIScan.SubjectEntry);
            this.beamparkROIValidator.Register(GUISubjectNode.Instance.SelectedRoiName);

            // Only the set id is registered, so every update of this validator means a new FCS
            // bleach point ROI set.
            this.fcsBeamparkROIValidator = SubjectManager.CreateValidator("FCSBeamparkROIValidator");
            this.fcsBeamparkROIValidator.UpdateEvent += new ObserverUpdateHandler(this.OnUpdateFCSBeamparkROIValidator);
            this.fcsBeamparkROIValidator.Register(
                ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCBleachPointROISetID);

            // Cell manipulation shares CurrentBleachPoint and SelectedRoiName with the beampark
            // validator but uses its own ROI set.
            this.cellManipulationROIValidator = SubjectManager.CreateValidator("CellManipulationROIValidator");
            this.cellManipulationROIValidator.UpdateEvent += new ObserverUpdateHandler(this.OnUpdateCellManipulationROIValidator);
            this.cellManipulationROIValidator.Register(ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentBleachPoint);
            this.cellManipulationROIValidator.Register(ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCManipulationROISetID);
            this.cellManipulationROIValidator.Register(
                ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_CellManipulationROI).SubjectEntry);
            this.cellManipulationROIValidator.Register(GUISubjectNode.Instance.SelectedRoiName);

            // The single-square ROI is set up only on these two system types; elsewhere
            // confocalSquareROIValidator stays null.
            if (ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentSystemType .Value == (uint)TCSLIB.EDataSystemType.CSU_EX_H34_A_1 ||
                ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentSystemType.Value  == (uint)TCSLIB.EDataSystemType.SP5_SCAN_D_5)
            {
                this.confocalSquareROIValidator = SubjectManager.CreateValidator("ConfocalSquareROIValidator");
                this.confocalSquareROIValidator.UpdateEvent += new ObserverUpdateHandler(this.OnUpdateConfocalSquareROIValidator);
                this.confocalSquareROIValidator.Register(
                    ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_SingleSquareROI).SubjectEntry);
                this.confocalSquareROIValidator.Register(
                    ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCROISetID);
                this.confocalSquareROIValidator.Register(GUISubjectNode.Instance.SelectedRoiName);
            }

            
            // Any of these inputs can change the section thickness; the output entry
            // SectionThickness is registered too.
            this.sectionThicknessValidator = SubjectManager.CreateValidator("SectionThicknessValidator");
            this.sectionThicknessValidator.UpdateEvent +=
                new ObserverUpdateHandler(this.OnUpdateSectionThicknessValidator);
            this.sectionThicknessValidator.Register(GUISubjectNode.Instance.SectionThickness);
            
            this.sectionThicknessValidator.Register(GUISubjectNode.Instance.SectionThicknessLambdaEM);
            this.sectionThicknessValidator.Register(GUISubjectNode.Instance.SectionThicknessDefraction);
            this.sectionThicknessValidator.Register(ServerStateNode_Root.Instance.Confocal.HWParameter.PinholeAU);
            this.sectionThicknessValidator.Register(ServerStateNode_Root.Instance.Microscope.SlotPosition);
            this.sectionThicknessValidator.Register(ServerStateNode_Root.Instance.Microscope.RefractionIndex);
            // Spectral database support is optional; without its manager no dye list validator is
            // made.
            if (SpectralDataBaseManager.Instance != null)
            {
                // The name string is passed as it stands; this validator watches only the dye
                // display name list.
                this.dyeDatabaseValidator = SubjectManager.CreateValidator("SectionThicknessValidator");
                this.dyeDatabaseValidator.UpdateEvent += new ObserverUpdateHandler(DyeDatabaseValidatorUpdateEvent);
                this.dyeDatabaseValidator.Register(SpectralDataBaseManager.Instance.Subject.NiceDyeDisplayNameList);
            }
            // Without confocal scanning the license helper is told to treat the system as wide
            // field.
            bool canDoConfocal = ServerStateNode_Root.Instance.Confocal.CanDoConfocal.Value;
            BaseLicenseHelper.SetSystemTypeWideField(!canDoConfocal);
            // The zoom-in ROI manager is built once here from the current zoom-in ROI set id.
            this.UpdateZoomInROIManager();
            // Quantification gets its entry references before any viewer or acquisition update
            // arrives.
            SetQuantificationSourceData();

            // Async messages are subscribed only when a server interface exists and the license is
            // not the free version; otherwise ApplicationLogicAsyncMessages never runs.
            if (ServerInterface.Instance() != null)
            {
                if (!LicenseHelper.IsFreeVersion)
                {
                    ServerInterface.Instance().AsyncMessages += new
                        ServerInterface.AsyncMessageHandler(this.ApplicationLogicAsyncMessages);
                }
            }

            // Tick interval of one second matches the one second subtracted per tick in
            // RemainingTimeTimerTick.
            this.remainingTimeTimer.Interval = 1000;
            this.remainingTimeTimer.Tick += new EventHandler(this.RemainingTimeTimerTick);
        }

        /// <summary>
        /// Hands the quantification (and the wizards that calculate from it) the entries of the
        /// main viewer, the quantification ROI set and the acquisition position.
        /// </summary>
        private static void SetQuantificationSourceData()
        {
            // Hands over the entry objects themselves rather than their current values.
            MultipleViewerSubjectNode viewer = MultipleViewerSubjectNode.Instance;
            QuantifySourceData source = new QuantifySourceData();
            source.ViewerInputElementID = viewer.InputElementID;
            source.ViewerCurrentImage = viewer.CurrentImageID;
            source.ViewerDimPositions = viewer.CurrentDimPositions;
            source.ViewerScatterplotMatrix = viewer.ScatterplotMatrix;
            source.ViewerActiveChannelMask = viewer.ActiveChannels;
            source.ViewerFilterPlugins = viewer.FilterPlugins;
            source.ViewerFocusedChannelMask = viewer.FocusedChannelMask;
            source.ViewerChannelCount = viewer.ChannelCount;
            source.LiveAcquisitionChannelOffset = viewer.LiveAcquisitionChannelOffset;
            source.ROIZoomFactorLiveScan = viewer.ROIZoomFactorLiveScan;
            source.ROIScalingEnabled = viewer.ROIScalingEnabled;
            source.ROISetEntry = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_Quantification).SubjectEntry;
            source.ROISetEntryScaling = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_ROIScaling).SubjectEntry;
            source.AcquisitionCurrentInFramePos = ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentInFramePos;
            source.AcquisitionCurrentLiveCycle = ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentLiveCycle;
            source.AcquisitionCurrentFrameNr = ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentFrameNr;
            source.AcquisitionCurrentDCImageID = ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentDCImageID;
            source.AcquisitionCurrentChannelMask = ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentChannelMask;
            source.AcquisitionCurrentDCParentID = ServerStateNode_Root.Instance.Acquire.ATL.CurrentDCParentID;
            source.ScanState = ServerStateNode_Root.Instance.Acquire.ScanState;
            source.HelpID = GUISubjectNode.Instance.HelpID;
            source.Progress = GUISubjectNode.Instance.Progress;
            // Replaces any source data the quantification logic held before.
            QuanificationLogic.Instance.SourceData = source;
        }

        /// <summary>
        /// Each change of the dye display name list entry runs the command that builds that list in
        /// the spectral database.
        /// </summary>
        private static void DyeDatabaseValidatorUpdateEvent(object source, EventArgs e)
        {
            GUISubject.Commands.Command_SpectralDB_CreateNiceDyeDisplayNameList cmd =
                new Command_SpectralDB_CreateNiceDyeDisplayNameList();
            cmd.Do();
        }

        /// <summary>
        /// Counts the shown remaining time down by one second per tick between server updates, and
        /// stops at one second. Examples: 5.0 becomes 4.0; 1.5 becomes 0.5 and is raised to 1; 1.0
        /// or less is left alone.
        /// </summary>
        private void RemainingTimeTimerTick(object sender, EventArgs e)
        {
            // A server value set less than 0.9 s ago is kept as it is, so a fresh value is not
            // lowered right away.
            TimeSpan timeSinceLastRemainingUpdate = DateTime.Now.Subtract(this.lastRemainingUpdate);
            if (timeSinceLastRemainingUpdate.TotalSeconds < 0.9)
            {
                return;
            }

            double value = GUISubjectNode.Instance.RemainingTime.Value;
            if (value <= 1.0)
            {
                return;
            }

            value -= 1.0;
            if (value < 1)
            {
                value = 1;
            }
            // RemainingTime is what remainingTimeValidator watches, so Update reformats the
            // remaining-time text.
            GUISubjectNode.Instance.RemainingTime.Set(value);
            SubjectManager.Update();
        }

        /// <summary>
        /// Recomputes section thickness when any of its inputs change; exceptions are traced and
        /// swallowed, so one bad update does not stop later ones.
        /// </summary>
        private void OnUpdateSectionThicknessValidator(object sender, EventArgs e)
        {
            try
            {
                // Objective or pinhole change: numerical aperture or pinhole size is different.
                if (this.sectionThicknessValidator.HasEntryChanged(ServerStateNode_Root.Instance.Microscope.SlotPosition)
                    || this.sectionThicknessValidator.HasEntryChanged(ServerStateNode_Root.Instance.Confocal.HWParameter.PinholeAU))
                {
                    UpdateSectionThicknessManager();
                }
                // Emission wavelength or GUI refraction index edited directly.
                if (this.sectionThicknessValidator.HasEntryChanged(GUISubjectNode.Instance.SectionThicknessLambdaEM)
                    || this.sectionThicknessValidator.HasEntryChanged(GUISubjectNode.Instance.SectionThicknessDefraction))
                {
                    UpdateSectionThicknessManager();
                }
                // Microscope refraction index change: copied into the GUI entry first, because
                // UpdateSectionThicknessManager reads the index from that GUI entry, not from the
                // microscope.
                if (this.sectionThicknessValidator.HasEntryChanged(ServerStateNode_Root.Instance.Microscope.RefractionIndex))
                {
                    double newRefractionIndex =
                        ServerStateNode_Root.Instance.Microscope.RefractionIndex.Value;
                    GUISubjectNode.Instance.SectionThicknessDefraction.Set(newRefractionIndex);
                    SubjectManager.Update();
                    UpdateSectionThicknessManager();
                }
            }
            catch (Exception ex)
            {
                DebugTracer tracer = new DebugTracer();
                tracer.Write(ex);
                tracer.Trace();
            }
        }

        /// <summary>
        /// Timer tick: if the selection can't be traced to the experiment root, it is replaced. In
        /// the GIST focus step the preview image is taken; otherwise the fallback ancestor is
        /// taken, but only while no scan runs. A valid selection just stops the timer.
        /// </summary>
        private void CheckSelectedElementTimerTick(object sender, EventArgs e)
        {
            int selectedElementId = ExpTreeSubjectNode.Instance.SelectedElementID.Value;
            // Returns selectedElementId unchanged when it is valid; otherwise a fallback ancestor
            // id or 0.
            int checkedId = this.CheckSelectedElement(selectedElementId);
            // In the GIST focus step the fallback is the preview image, not an ancestor.
            if ((checkedId != selectedElementId) && (ServerStateNode_Root.Instance.Acquire.GIST.CurrentGISTStep.Value == (uint)TCSLIB.EGIST_Step.eGIST_Step_Focus))
            {
                int previewImageID = GISTSubjectNode.Instance.PreviewImageID.Value;
                ExpTreeSubjectNode.Instance.SelectedElementID.Set(previewImageID);
                this.checkSelectedElementTimer.Stop();
                SubjectManager.Update();
            }
            else if (checkedId != selectedElementId)
            {
                // While a scan runs, an invalid selection is left alone and the timer keeps
                // ticking, so the check is retried each second.
                if (ServerStateNode_Root.Instance.Acquire.ScanState.Value == (uint)TCSLIB.EScanState.eNone)
                {
                    ExpTreeSubjectNode.Instance.SelectedElementID.Set(checkedId);
                    this.checkSelectedElementTimer.Stop();
                    SubjectManager.Update();
                }
            }
            else
            {
                // Selection is valid: no more checks until the next tree change starts the timer
                // again.
                this.checkSelectedElementTimer.Stop();
            }
        }

        /// <summary>
        /// An element is valid when its parent chain reaches the element whose id is
        /// EQComponentId.QCI_EXP. Example: image 42 under folder 17 under that root is valid, and
        /// the stored hierarchy becomes [17, root].
        /// </summary>
        private int CheckSelectedElement(int selectedElementId)
        {
            // Collected alongside selectedHirachy: one ChildrenState per ancestor, in the same
            // order.
            ArrayList expansionStates = new ArrayList();
            List<DCNode> selectedHirachy = new List<DCNode>();

            bool finished = false;
            // Id 0 means nothing is selected; it skips the walk and is returned as it is.
            if (selectedElementId != 0)
            {
                try
                {
                    // A lookup failure is traced, and the id is treated as not found in the tree.
                    DCNode node = CommonDataStructures.ExperimentManager.Instance.GetNode(selectedElementId);
                    // The walk adds each parent, not the node itself, so selectedHirachy[0] is the
                    // nearest parent.
                    while (node.Parent != null)
                    {
                        node = node.Parent;
                        selectedHirachy.Add(node);
                        expansionStates.Add(node.ChildrenState);
                        // Reaching the experiment root proves the element is still in the tree.
                        if (node.ElementID == (int) EQComponentId.QCI_EXP)
                        {
                            finished = true;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    DebugTracer tracer = new DebugTracer();
                    tracer.Write(ex);
                    tracer.Trace();
                }
            }

            // Not traceable: try the nearest stored ancestor instead. If 42 was deleted, 17 is
            // taken from the list; if the taken entry is the root itself, 0 is used.
            if (!finished && (selectedElementId != 0))
            {
                selectedElementId = 0;
                // Each step removes one stored entry, so the recursion ends after at most as many
                // calls as the list holds; an empty list gives 0.
                if (this.slectedExperimentTreeHirachy.Count > 0)
                {
                    DCNode selectedExperiment = this.slectedExperimentTreeHirachy[0];
                    this.slectedExperimentTreeHirachy.Remove(selectedExperiment);
                    selectedElementId = selectedExperiment.ElementID;
                    if (selectedElementId == (int)EQComponentId.QCI_EXP)
                    {
                        selectedElementId = 0;
                    }
                }
                // recursion: step back through list
                selectedElementId = this.CheckSelectedElement(selectedElementId);
            }
            else
            {
                // A valid element (or 0) replaces the stored hierarchy; for 0 both lists are
                // empty, and the helper gets no expansion states.
                this.slectedExperimentTreeHirachy = selectedHirachy;
                this.selectedExperimentTreeHirachyHelper.UpdateEntryList(expansionStates);
            }
            // Holds the id found valid in the recursion, or 0 when no stored ancestor was valid.
            return selectedElementId;
        }

        /// <summary>
        /// Forwards the new selection to both viewers at once, and starts the one-second check that
        /// may replace an element no longer in the tree.
        /// </summary>
        private void OnUpdateExpTreeValidator(object sender, EventArgs e)
        {
            try
            {
                // Timer already running: it is not restarted, so the pending check keeps its
                // original tick time.
                if (!this.checkSelectedElementTimer.Enabled)
                {
                    this.checkSelectedElementTimer.Start();
                }

                // The viewers get the raw selected id before CheckSelectedElement has judged it.
                MultipleViewerSubjectNode.Instance.InputElementID.Set(ExpTreeSubjectNode.Instance.SelectedElementID.Value);
                DoubleViewerSubjectNode.Instance.InputElementID.Set(ExpTreeSubjectNode.Instance.SelectedElementID.Value);
            }
            catch (Exception exc)
            {
                DebugTracer tracer = new DebugTracer();
                tracer.Write(exc);
                tracer.Trace();
            }
        }

        /// <summary>
        /// Used only for diagnostics: traces the new viewer image's name, channel count and
        /// per-dimension tag and element count; any error is traced too.
        /// </summary>
        private void OnUpdateViewerValidator(object sender, EventArgs e)
        {
            // Display some debug information
            if (this.viewerValidator.HasEntryChanged(MultipleViewerSubjectNode.Instance.CurrentImageID))
            {
                // DataManager.Instance.Factory is used here, while the other methods call static
                // DataManager methods.
                try
                {
                    DMObject dmObject = DataManager.Instance.Factory.GetElement(
                        MultipleViewerSubjectNode.Instance.CurrentImageID.Value);
                    DMImage dmImage = dmObject as DMImage;
                    // The text grows by parts: name if an object was found, then description
                    // details only if it is a DMImage.
                    String imageDebugString = "";
                    if (dmObject != null)
                    {
                        imageDebugString += "Current Image: " + dmObject.Name;
                    }
                    if (dmImage != null)
                    {
                        DMImageDescription imageDescription = dmImage.GetImageDescription();
                        imageDebugString += String.Format(" Desc: ch: {0} ",
                                                          imageDescription.NumberOfChannels);
                        for (int i = 0; i < imageDescription.NumberOfDimensions; ++i)
                        {
                            DMDimensionDescription dimDescr = imageDescription.GetDimDescription(i);
                            imageDebugString += String.Format("{0}: {1} ", dimDescr.DimensionTag, dimDescr.NumberOfElements);
                        }

                    }
                    // The data manager object is disposed once the description has been read,
                    // before tracing.
                    if (dmObject != null)
                    {
                        dmObject.Dispose();
                    }
                    DebugTracer tracer = new DebugTracer();
                    tracer.Write(imageDebugString);
                    tracer.Trace();
                }
                catch (Exception ex)
                {
                    DebugTracer tracer = new DebugTracer();
                    tracer.Write(ex);
                    tracer.Trace();
                }
            }
        }

        /// <summary>
        /// Selects the browser's newest result in the experiment tree; this in turn goes to the
        /// viewers through OnUpdateExpTreeValidator.
        /// </summary>
        private void OnUpdateLIFBrowserObserver(object sender, EventArgs e)
        {
            // While the browser reports itself unavailable, all its changes are ignored, including
            // a new LastResultID.
            if (!LIFBrowserManager.Instance.Subject.IsAvailable.Value)
            {
                return;
            }

            if (this.lifBrowserObserver.HasEntryChanged(LIFBrowserManager.Instance.Subject.LastResultID))
            {
                ExpTreeSubjectNode.Instance.SelectedElementID.Set(
                    LIFBrowserManager.Instance.Subject.LastResultID.Value);
            }
        }

        /// <summary>
        /// Keeps the server's Y-line selection image in step with the viewer, but holds back
        /// changes during a grid or continuous scan and sends them when that scan ends.
        /// </summary>
        private void OnUpdateCurrentImageForServerObserver(object sender, EventArgs e)
        {
            // Update yts selection in HW server
            bool currentViewerImageHasChanged = this.currentImageForServerObserver.HasEntryChanged(
                MultipleViewerSubjectNode.Instance.CurrentImageID);
            // Only GridOrContinuous counts as an active scan here; during a live scan the
            // selection is forwarded at once.
            bool noActiveScan = ServerStateNode_Root.Instance.Acquire.ScanState.Value != (uint)TCSLIB.EScanState.eScanState_GridOrContinuous;
            
            // During a grid scan the change is only flagged; since ScanState is watched too, the
            // next scan state change runs this again.
            if (!noActiveScan && currentViewerImageHasChanged)
            {
                // Only turn the flag, Do not set YTSEl
                this.ySelHasChangedWithoutUpdate = true;
                return;
            }
            
            // if no scan is active
            if (noActiveScan && (currentViewerImageHasChanged || this.ySelHasChangedWithoutUpdate))
            {
                // update YTSEl
                int currentImageID = MultipleViewerSubjectNode.Instance.CurrentImageID.Value;
                // Sends the viewer's current image, whichever change triggered this: a new image
                // or a flag left from a scan.
                ServerStateNode_Root.Instance.Confocal.YLineSelection.DCCurrentImageID.Set(currentImageID);
                this.ySelHasChangedWithoutUpdate = false;
            }
        }

        /// <summary>
        /// Runs one branch per changed server entry, in order: ROI set visibility by data source
        /// and scan state, zoom-in ROI, scan state transitions, live zoom factor, progress, tree
        /// selection and slider following the acquisition, live LUT, focused channels. systemType
        /// set in the second branch is read by the later ones.
        /// </summary>
        private void OnUpdateServerStateValidator(object sender, EventArgs e)
        {
            // Read once, so every branch sees the same scan state.
            EScanState scanState = (EScanState)ServerStateNode_Root.Instance.Acquire.ScanState.Value;
            // Update Roi Visibility of Confocal Scanning ROI
            if (this.serverStateValidator.HasEntryChanged(
                    ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType) ||
                this.serverStateValidator.HasEntryChanged(
                    ServerStateNode_Root.Instance.Acquire.ScanState))
            {
                // Confocal ROIs are shown only when idle, ROI scan is enabled and no FRAP bleach
                // mode is used.
                bool visible = scanState == EScanState.eNone;

                EFrapBleachMode bleachMode = (EFrapBleachMode)ServerStateNode_Root.Instance.Acquire.FRAP.UseBleachMode.Value;

                // Posted only when the visibility actually differs, checked by IsCommandNeeded.
                Command_ChangeROISetVisibility cmd = new Command_ChangeROISetVisibility();
                cmd.ROISetID = ROIRepository.ROISetID_ConfocalROIScan;
                cmd.bShow = visible && ServerStateNode_Root.Instance.Confocal.ROIScan.EnableRoiScan.Value
                            && bleachMode == EFrapBleachMode.eFrapBleachMode_none;

                if (cmd.IsCommandNeeded())
                {
                    cmd.PostDo();
                }
            }

            // Update Roi Visibility of Camera and Confocal ROI
            if (this.serverStateValidator.HasEntryChanged(
                    ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType))
            {
                
                // Cached for all later branches and for UpdateCameraRoiData; it is changed nowhere
                // else.
                this.systemType = (EDataSource)ServerStateNode_Root.Instance.Acquire.DataSourceType.CurrentType.Value;

                // The ROI set changes for one data source switch are collected into one sequence
                // and run together.
                CommandSequence cmdSeq = new CommandSequence();

                // Every data source gets the scale bar set, added only when missing.
                Command_AddROISet cmdAddScaleBox = new Command_AddROISet();
                cmdAddScaleBox.ROISetID = ROIRepository.ROISetIDScaleBar;
                Command cmdAddCmdScaleBox = cmdAddScaleBox;

                if (cmdAddCmdScaleBox.IsCommandNeeded())
                {
                    cmdSeq.AddCommand(cmdAddCmdScaleBox);
                }

                // Change Visibility for Camera or Confocal ROI
                if (this.systemType == EDataSource.EXPERIMENT_CAMERA)
                {
                    // Camera source: the confocal ROI scan set is removed when present, and the
                    // camera ROI set is added.
                    Command_RemoveROISet cmdRemoveConfocal = new Command_RemoveROISet();
                    cmdRemoveConfocal.ROISetID = ROIRepository.ROISetID_ConfocalROIScan;
                    Command cmdRemove = cmdRemoveConfocal;
                    if (cmdRemove.IsCommandNeeded())
                    {
                        cmdSeq.AddCommand(cmdRemove);
                    }

                    Command_AddROISet cmdAddCamera = new Command_AddROISet();
                    cmdAddCamera.ROISetID = ROIRepository.ROISetID_Camera;
                    Command cmdAdd = cmdAddCamera;
                    // Added without its own IsCommandNeeded check; the whole sequence is checked
                    // at the end.
                    cmdSeq.AddCommand(cmdAdd);
                }
                // Confocal source: the reverse of the camera case, and ROI visibility follows
                // EnableRoiScan. Other sources get only the scale bar.
                if (this.systemType == EDataSource.EXPERIMENT_OLYMPUS_CONFOCAL_SCAN)
                {
                    Command_RemoveROISet cmdRemoveCamera = new Command_RemoveROISet();
                    cmdRemoveCamera.ROISetID = ROIRepository.ROISetID_Camera;
                    Command cmdRemove = cmdRemoveCamera;
                    if (cmdRemove.IsCommandNeeded())
                    {
                        cmdSeq.AddCommand(cmdRemove);
                    }
                    Command_AddROISet cmdAddConfocal = new Command_AddROISet();
                    cmdAddConfocal.ROISetID = ROIRepository.ROISetID_ConfocalROIScan;
                    Command cmdAdd = cmdAddConfocal;
                    cmdSeq.AddCommand(cmdAdd);

                    // Added after the set itself, so visibility is set on a set that exists.
                    Command_ChangeROISetVisibility cmdShowConfocalRois = new Command_ChangeROISetVisibility();
                    cmdShowConfocalRois.ROISetID = ROIRepository.ROISetID_ConfocalROIScan;
                    cmdShowConfocalRois.bShow =
                        ServerStateNode_Root.Instance.Confocal.ROIScan.EnableRoiScan.Value;
                    Command cmdShow = cmdShowConfocalRois;
                    cmdSeq.AddCommand(cmdShow);
                }

                // Commit cmdSeq
                if (cmdSeq.IsCommandNeeded())
                {
                    // Posted only if at least one collected command is needed.
                    cmdSeq.PostDo();
                }                
            }

            // Update Roi Visibility of Zoom-In ROI
            if (this.serverStateValidator.HasEntryChanged(
                    ServerStateNode_Root.Instance.Confocal.ZoomIn.EnableZoomIn))
            {
                // Zoom-in ROI set appears while zoom-in is enabled and is removed when it is
                // disabled; each only when the set's presence differs.
                bool isEnabled = ServerStateNode_Root.Instance.Confocal.ZoomIn.EnableZoomIn.Value;
                if (isEnabled)
                {
                    Command_AddROISet cmdAddZoomIn = new Command_AddROISet();
                    cmdAddZoomIn.ROISetID = ROIRepository.ROISetID_ConfocalZoomIn;
                    Command cmdAdd = cmdAddZoomIn;
                    if (cmdAdd.IsCommandNeeded())
                    {
                        cmdAdd.PostDo();
                    }
                }
                else
                {
                    Command_RemoveROISet cmdRemoveZoomIn = new Command_RemoveROISet();
                    cmdRemoveZoomIn.ROISetID = ROIRepository.ROISetID_ConfocalZoomIn;
                    Command cmdRemove = cmdRemoveZoomIn;
                    if (cmdRemove.IsCommandNeeded())
                    {
                        cmdRemove.PostDo();
                    }
                }
            }

            // update ViewerSubjectNode.RoiZoomFactor
            if (this.serverStateValidator.HasEntryChanged(ServerStateNode_Root.Instance.Acquire.ScanState))
            {
                // Going idle clears the remaining time; the remaining-time validator then clears
                // its text and stops the countdown.
                if (scanState == EScanState.eNone)
                {
                    // Still initializing, it seems like we have to reset the remaining time text
                    GUISubjectNode.Instance.RemainingTime.Set(0.0);
                }
                // Reset before the switch, so every state but Live uses a zoom factor base of 1.
                this.hwZoomAtScanStart = 1.0;
                // Takes the server's online max projection flag; the eNone case below sets it to
                // true again.
                MultipleViewerSubjectNode.Instance.MaxProjectionButtonEnabled.Set(
                    ServerStateNode_Root.Instance.Acquire.IsOnlineMaxProjectionActive.Value);
                // Only Live, GridOrContinuous and eNone have cases; other states keep just the
                // resets above.
                switch (scanState)
                {
                    // Live: the current hardware zoom becomes the base that later zoom changes are
                    // divided by.
                    case EScanState.eScanState_Live:
                        // Camera zoom is used only when the microscope has a motor zoom; otherwise
                        // the base stays 1.
                        if (this.systemType == EDataSource.EXPERIMENT_CAMERA)
                        {
                            // Camera
                            if (ServerStateNode_Root.Instance.Microscope.CanDoMicMotorZoom.Value)
                            {
                                this.hwZoomAtScanStart = ServerStateNode_Root.Instance.Microscope.MicMotorZoom.Value;
                            }
                        }
                        else if (this.systemType == EDataSource.EXPERIMENT_OLYMPUS_CONFOCAL_SCAN)
                        {
                            // Confocal
                            this.hwZoomAtScanStart = ServerStateNode_Root.Instance.Confocal.ScanningParameter.Zoom.Value;
                        }
                        // A zero zoom from the server would make the division below infinite, so 1
                        // is used instead.
                        if (this.hwZoomAtScanStart == 0)
                        {
                            this.hwZoomAtScanStart = 1.0;
                        }
                        break;

                    // A grid or continuous scan starts with progress 0.
                    case EScanState.eScanState_GridOrContinuous:
                        GUISubjectNode.Instance.Progress.Set(0.0);
                        break;

                    // Idle: progress is full and max projection is allowed.
                    case EScanState.eNone:
                        MultipleViewerSubjectNode.Instance.MaxProjectionButtonEnabled.Set(true);
                        GUISubjectNode.Instance.Progress.Set(1.0);

                        if (this.lastScanState == EScanState.eScanState_Live && this.systemType == EDataSource.EXPERIMENT_CAMERA)
                        {
                            // Turn zoom factor for live images of the camera back to 1.
                            this.hwZoomAtScanStart = 1.0;
                        }
                        break;
                }
                // Stored after the switch, so the eNone case above still sees the previous state.
                this.lastScanState = scanState;
            }
            // Update Zoom Factor for current scanning
            if (scanState == EScanState.eScanState_Live)
            {
                // While live, ROI scaling follows zoom changes relative to the start. Example:
                // started at zoom 2, now 3, so the factor is 1.5.
                double currentZoom;
                // For a confocal source only the confocal zoom is used; for a camera source only
                // the motor zoom, and only when the microscope has one.
                if (this.systemType == EDataSource.EXPERIMENT_OLYMPUS_CONFOCAL_SCAN &&
                    this.serverStateValidator.HasEntryChanged(ServerStateNode_Root.Instance.Confocal.ScanningParameter.Zoom))
                {
                    currentZoom = ServerStateNode_Root.Instance.Confocal.ScanningParameter.Zoom.Value;
                    double zoomFactor = currentZoom / this.hwZoomAtScanStart;
                    MultipleViewerSubjectNode.Instance.ROIZoomFactorLiveScan.Set(zoomFactor);
                }
                else if (this.systemType == EDataSource.EXPERIMENT_CAMERA &&
                    ServerStateNode_Root.Instance.Microscope.CanDoMicMotorZoom.Value &&
                    this.serverStateValidator.HasEntryChanged(
                        ServerStateNode_Root.Instance.Microscope.MicMotorZoom))
                {
                    currentZoom = ServerStateNode_Root.Instance.Microscope.MicMotorZoom.Value;
                    double zoomFactor = currentZoom / this.hwZoomAtScanStart;
                    MultipleViewerSubjectNode.Instance.ROIZoomFactorLiveScan.Set(zoomFactor);
                }
            }
            // Update Remaining Time and Progress
            if (this.serverStateValidator.HasEntryChanged(
                ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentFrameCount))
            {
                // Progress and remaining time are set only in QuicksnapAF and GridOrContinuous
                // scans; exceptions are traced and written to the console.
                try
                {
                    if (scanState == EScanState.eScanState_QuicksnapAF ||
                    scanState == EScanState.eScanState_GridOrContinuous)
                    {
                        uint frameIterations = ServerStateNode_Root.Instance.Acquire.ScanUpdate.FrameIterations.Value;
                        uint frameCount = ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentFrameCount.Value;
                        // Zero iterations would divide by zero, so the update is skipped.
                        if (frameIterations != 0)
                        {
                            // Example: frame count 3 of 12 iterations gives progress 0.25.
                            double progress = (double)frameCount / (double)frameIterations;
                            double remainingTime = ServerStateNode_Root.Instance.Acquire.ScanUpdate.RemainingScanningTime.Value;
                            
                            // Below completion the server's remaining time is shown and stamped,
                            // so the countdown tick holds off for 0.9 s.
                            if (progress < 1)
                            {
                                this.lastRemainingUpdate=System.DateTime.Now;
                                GUISubjectNode.Instance.Progress.Set(progress);
                                GUISubjectNode.Instance.RemainingTime.Set(remainingTime);
                            }
                            else
                            {
                                // At or past the last frame progress stops at 0.99; full progress
                                // 1.0 is set only when the scan state returns to eNone.
                                GUISubjectNode.Instance.Progress.Set(0.99);
                                GUISubjectNode.Instance.RemainingTime.Set(0.0);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    DebugSystem.Trace(ex.ToString());
                    System.Console.WriteLine("Exception :" + ex.Message);
                }
            }

            // Change Selected Element
            bool currentAcquisitionDCImageHasChanged = this.serverStateValidator.HasEntryChanged(
                ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentDCImageID);
            // The autofocus update counts as a frame change, like a new frame number.
            bool currentAcquisitionFrameHasChanged =

                this.serverStateValidator.HasEntryChanged(
                ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentFrameNr) ||
                this.serverStateValidator.HasEntryChanged(
                ServerStateNode_Root.Instance.Acquire.ScanUpdate.AFFoundUpdate);
            bool lastAcquisitionDCImageHasChanged = this.serverStateValidator.HasEntryChanged(
                ServerStateNode_Root.Instance.Acquire.ScanUpdate.LastDCImageID);
            bool lastAcquisitionParentDCImageHasChanged = this.serverStateValidator.HasEntryChanged(
                ServerStateNode_Root.Instance.Acquire.ATL.CurrentDCParentID);
            // Set when the selection should jump to the previous ATL parent collection.
            bool isWorkingOnNextSequence = false;
            // Works out which acquired element, if any, the tree should select, and whether the
            // frame slider should follow.
            if (currentAcquisitionDCImageHasChanged || currentAcquisitionFrameHasChanged ||
                lastAcquisitionDCImageHasChanged || lastAcquisitionParentDCImageHasChanged)
            {
                int currentlyAcquiredDCImageId =
                    (int)ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentDCImageID.Value;
                // Zero image id after the first run: acquisition sits between images, so a
                // fallback element is looked for.
                if (currentlyAcquiredDCImageId == 0 && this.serverStateValidatorUpdateAlreadyCalled)
                {
                    if (lastAcquisitionParentDCImageHasChanged)
                    {
                        EATLUIMode atlMode =
                            (EATLUIMode)ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value;
                        bool isATLMode =
                            atlMode == EATLUIMode.eATLUIMode_AlrinorDynamicHT ||
                            atlMode == EATLUIMode.eATLUIMode_AlrinorDynamicLambda;
                        // Only the two Alrinor dynamic modes fall back to the parent. The id used
                        // is the previous parent, because lastAcquisitionDCParentId is overwritten
                        // only further down.
                        if (isATLMode && this.lastAcquisitionDCParentId != 0)
                        {
                            try
                            {
                                DMObject newDmObject = DataManager.GetElement(this.lastAcquisitionDCParentId);
                                // Only a collection counts; it is selected as a whole, so the
                                // slider does not move.
                                if (newDmObject is DMCollection)
                                {
                                    isWorkingOnNextSequence = true;
                                    currentlyAcquiredDCImageId = this.lastAcquisitionDCParentId;
                                    currentAcquisitionFrameHasChanged = false;
                                }
                                // Disposed whether or not it was a collection.
                                newDmObject.Dispose();
                            }
                            catch (Exception ex)
                            {
                                DebugTracer tracer = new DebugTracer();
                                tracer.Write(ex);
                                tracer.Trace();
                            }
                        }
                    }

                    // Still nothing: use the last finished image when that id changed, again
                    // without moving the slider.
                    if (currentlyAcquiredDCImageId == 0)
                    {
                        if (lastAcquisitionDCImageHasChanged)
                        {
                            currentlyAcquiredDCImageId =
                                (int)ServerStateNode_Root.Instance.Acquire.ScanUpdate.LastDCImageID.Value;
                            currentAcquisitionFrameHasChanged = false;
                        }
                    }
                }

                // Stored after the fallback above has read the old value.
                if (lastAcquisitionParentDCImageHasChanged)
                {
                    this.lastAcquisitionDCParentId =
                        (int)ServerStateNode_Root.Instance.Acquire.ATL.CurrentDCParentID.Value;
                }
                // A new image counts as a frame change, so the slider is placed on its first
                // reported frame.
                currentAcquisitionFrameHasChanged |= currentAcquisitionDCImageHasChanged;

                if (currentlyAcquiredDCImageId != 0)
                {
                    // The tree follows only when the element itself changed. A frame change alone
                    // leaves the user's selection, and moves the slider only when the acquired
                    // image is still selected.
                    if (currentAcquisitionDCImageHasChanged || lastAcquisitionDCImageHasChanged || isWorkingOnNextSequence)
                    {
                        ExpTreeSubjectNode.Instance.SelectedElementID.Set(currentlyAcquiredDCImageId);
                    }
                    else if (currentlyAcquiredDCImageId != ExpTreeSubjectNode.Instance.SelectedElementID.Value)
                    {
                        currentAcquisitionFrameHasChanged = false;
                    }
                }
                else
                {
                    // No element to follow, so no slider update.
                    currentAcquisitionFrameHasChanged = false;
                }

                // Converts the flat frame number into positions for dimensions 2 and up, the last
                // dimension changing slowest.
                if (currentAcquisitionFrameHasChanged)
                {
                    int currentlyAcquiredFrameNr =
                        (int)ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentFrameNr.Value;
                    try
                    {
                        // Null when the element is not an image; the slider update is then
                        // skipped.
                        DMImage dataContainerForYUpdate =
                            DataManager.GetElementAs<DMImage>(currentlyAcquiredDCImageId);
                        if (dataContainerForYUpdate != null)
                        {
                            {
                                // Update the zPosition slider 
                                DMImageDescription dataContainerDescription =
                                    dataContainerForYUpdate.GetImageDescription();

                                // Product of the element counts of dimensions 2 and up; dimensions
                                // 0 and 1 are not part of the frame number.
                                int multiplier = 1;
                                int i;
                                for (i = 2; i < dataContainerDescription.NumberOfDimensions;
                                     ++i)
                                {
                                    multiplier *=
                                        (int)
                                        dataContainerDescription.GetDimDescription(i).NumberOfElements;
                                }
                                ArrayList imagePos = new ArrayList();
                                int framenr = currentlyAcquiredFrameNr;
                                // Example: dims 2 and 3 hold 5 and 4 elements, multiplier 20,
                                // frame 13. Dim 3: 13/5 = 2, remainder 3. Dim 2: 3/1 = 3.
                                // Positions [3, 2], since 3 + 5×2 = 13.
                                for (i = dataContainerDescription.NumberOfDimensions - 1;
                                     i >= 2;
                                     --i)
                                {
                                    DMDimensionDescription dimDescription =
                                        dataContainerDescription.GetDimDescription(i);
                                    multiplier /= (int)dimDescription.NumberOfElements;
                                    int curpos = framenr / multiplier;
                                    imagePos.Add(curpos);
                                    framenr -= curpos * multiplier;
                                }
                                // Collected from the last dimension down, so reversed to start
                                // with dimension 2.
                                imagePos.Reverse();
                                int[] positions =
                                    (int[])
                                    imagePos.ToArray(typeof (int));
                                // Both the positions and the raw frame number go to the viewer.
                                MultipleViewerSubjectNode.Instance.CurrentDimPositions.Set(positions);
                                MultipleViewerSubjectNode.Instance.CurrentImageFrameIndex.Set(
                                    currentlyAcquiredFrameNr);
                            }
                        }
                        if (dataContainerForYUpdate != null)
                        {
                            dataContainerForYUpdate.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        DebugTracer tracer = new DebugTracer();
                        tracer.Write(ex);
                        tracer.Trace();
                    }
                }
            }

            // Change Active LUTNR
            int curActiveLutNr =
                this.systemType == EDataSource.EXPERIMENT_CAMERA
                    ? (int)ServerStateNode_Root.Instance.Camera.ChannelList.ActiveChannelIndex.Value
                    : 0;
            // Camera sources offset live channels by the active channel index; all others use 0.
            MultipleViewerSubjectNode.Instance.LiveAcquisitionChannelOffset.Set((uint)curActiveLutNr);

            // The autofocus luts need special deal
            bool isRGB = ServerStateNode_Root.Instance.Camera.Format.IsColor.Value;
            // In these two GIST steps a step change also refreshes the live LUT.
            EGIST_Step currentGISTStep = (EGIST_Step)ServerStateNode_Root.Instance.Acquire.GIST.CurrentGISTStep.Value;
            bool isGISTPreview = currentGISTStep == EGIST_Step.eGIST_Step_Focus ||
                                 currentGISTStep == EGIST_Step.eGIST_Step_Preview;
            // Live camera, monochrome only; colour cameras skip the live LUT refresh.
            if (this.systemType == EDataSource.EXPERIMENT_CAMERA && scanState == EScanState.eScanState_Live  && !isRGB)
            {
                // && binds tighter than ||, so the GIST step change counts only during focus or
                // preview, while a channel index change always counts.
                if (this.serverStateValidator.HasEntryChanged(
                    ServerStateNode_Root.Instance.Camera.ChannelList.ActiveChannelIndex ) ||
                    this.serverStateValidator.HasEntryChanged(
                    ServerStateNode_Root.Instance.Acquire.GIST.CurrentGISTStep) && isGISTPreview != false)
                {
                    // With autofocus live the channel count comes from the LUT list, leaving room
                    // for the autofocus channel after the camera channels.
                    bool isAfLive = ServerStateNode_Root.Instance.Camera.AutoFocusHSChannel.IsActive.Value;
                    
                    int currentActiveIndex = (int)ServerStateNode_Root.Instance.Camera.ChannelList.ActiveChannelIndex.Value;
                    int channelCount = ServerStateNode_Root.Instance.Camera.ChannelList.Count;
                    
                    // Example: 3 camera channels and 4 LUTs with autofocus live give channelCount
                    // 4, and index 3 is the autofocus channel.
                    if (isAfLive)
                    {
                        channelCount = ServerStateNode_Root.Instance.Acquire.LUT.Count;
                    }

                    // An index past the camera channels is accepted only for the autofocus
                    // channel.
                    if (currentActiveIndex < channelCount || IsAutoFocusHSChannel(currentActiveIndex))
                    {
                        // Resize if necessary
                        if (this.liveLUTSettings.Length != channelCount)
                        {
                            // Grows or shrinks the array while keeping entries at indexes that
                            // still exist; new slots get default settings.
                            LUTSetting[] prevLUTSettings = this.liveLUTSettings;
                            this.liveLUTSettings = new LUTSetting[channelCount];
                            for (int i = 0; i < this.liveLUTSettings.Length; ++i)
                            {
                                this.liveLUTSettings[i] = i < prevLUTSettings.Length
                                                              ? prevLUTSettings[i]
                                                              : new LUTSetting();
                            }
                        }

                        // Returning here also skips the focused channel mask update and the
                        // first-run flag further down.
                        ServerStateNode_CameraChannel channel = GetChannelFromIndex(currentActiveIndex);
                        if (channel == null)
                        {
                            return;
                        }
                        EChannel eChannel = (EChannel)channel.Channel.Value;

                        // Finds the first server LUT entry whose channel matches the active camera
                        // channel; only that one is applied.
                        for (int i = 0; i < ServerStateNode_Root.Instance.Acquire.LUT.Count; i++)
                        {
                            ServerStateNode_LUT_Entry tempLUT = (ServerStateNode_LUT_Entry)ServerStateNode_Root.Instance.Acquire.LUT[i];
                            if (tempLUT.Channel.Value == (int)eChannel)
                            {
                                int imageID = (int)ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentDCImageID.Value;
                                // Scale values come from the first stored setting of the image
                                // being acquired; with none stored, nothing is changed.
                                LUTSetting[] oldSettings = LUTRepository.Instance.GetLUTSettings(imageID);
                                if (oldSettings.Length <= 0)
                                {
                                    break;
                                }
                                int updateIndex;
                                // The autofocus channel is kept in the last slot, channelCount -
                                // 1.
                                if (IsAutoFocusHSChannel(currentActiveIndex))
                                {
                                    updateIndex = channelCount - 1;
                                }
                                else
                                {
                                    updateIndex = currentActiveIndex;
                                }

                                // Name, black and white values, gamma and background come from the
                                // server LUT; scale values come from the stored setting.
                                this.liveLUTSettings[updateIndex].ImageLUT = tempLUT.LUTName.Value;
                                this.liveLUTSettings[updateIndex].ScaleMax = oldSettings[0].ScaleMax;
                                this.liveLUTSettings[updateIndex].ScaleMin = oldSettings[0].ScaleMin;
                                this.liveLUTSettings[updateIndex].ScaleUnit = oldSettings[0].ScaleUnit;
                                this.liveLUTSettings[updateIndex].RangeBegin = tempLUT.BlackValue.Value;
                                this.liveLUTSettings[updateIndex].RangeEnd = tempLUT.WhiteValue.Value;
                                this.liveLUTSettings[updateIndex].Gamma = tempLUT.GammaValue.Value;
                                this.liveLUTSettings[updateIndex].BackgroundLUT = tempLUT.BackgroundLUTName.Value;

                                // The first stored setting of the current image takes the new
                                // values and is unlocked.
                                oldSettings[0] = this.liveLUTSettings[updateIndex];
                                oldSettings[0].Lock = false;
                            
                                // Raising this counter tells viewers that LUT settings changed.
                                MultipleViewerSubjectNode.Instance.LUTSettingsStatus.Set(1 + MultipleViewerSubjectNode.Instance.LUTSettingsStatus.Value);
                                break;
                            }
                        }
                    }
                }
            }

            // The smart channel mask becomes the viewer's focused channel mask.
            if (this.serverStateValidator.HasEntryChanged(
                    ServerStateNode_Root.Instance.Confocal.PanelBox.SmartChannelMask))
            {
              MultipleViewerSubjectNode.Instance.FocusedChannelMask.Set(
                    ServerStateNode_Root.Instance.Confocal.PanelBox.SmartChannelMask.Value);
            }
            // Set at the very end, so during the first run a zero image id does not take the
            // fallback path.
            this.serverStateValidatorUpdateAlreadyCalled = true;
        }

        /// <summary>
        /// Shows or hides the camera ROI set, running the command at once with Do, and only when
        /// visibility actually differs.
        /// </summary>
        private static void UpdateCameraRoiSetVisibility(bool show)
        {
            Command_ChangeROISetVisibility cmd = new Command_ChangeROISetVisibility();
            cmd.ROISetID = ROIRepository.ROISetID_Camera;
            cmd.bShow = show;
            Command boss = cmd;
            if (boss.IsCommandNeeded())
            {
                boss.Do();
            }
        }

        /// <summary>
        /// Two-way sync of the camera ROI. Edits to the ROI set go to the camera format; otherwise
        /// the displayed rectangle is rebuilt from the format coordinates.
        /// </summary>
        private void OnUpdateROIStatiValidator(object sender, EventArgs e)
        {
            EScanState scanState =
                (EScanState)ServerStateNode_Root.Instance.Acquire.ScanState.Value;
            // Only GridOrContinuous counts as acquiring, and hides the camera ROI.
            bool isAcquiring = scanState == EScanState.eScanState_GridOrContinuous;
            // No camera set in the repository: nothing to sync.
            ROISet roiSetCamera = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_Camera);
            if (roiSetCamera == null)
            {
                return;
            }
            ScaleTransform realWorldToImageTransformation;
            Size dataContainerImageSize;
            // Without an image to map coordinates onto, the camera ROI is hidden.
            if (!GetImageTransform(out realWorldToImageTransformation, out dataContainerImageSize))
            {
                UpdateCameraRoiSetVisibility(false);
                return;
            }
            uint formatSizeX = ServerStateNode_Root.Instance.Camera.Format.ImageSizeX.Value;
            uint formatSizeY = ServerStateNode_Root.Instance.Camera.Format.ImageSizeY.Value;
            // Example: format 1024×768 and image 1024×768 match; a binned 512×384 image does not,
            // so the ROI is hidden.
            bool isFormatEqual = formatSizeX == dataContainerImageSize.Width;
            isFormatEqual &= formatSizeY == dataContainerImageSize.Height;

            UpdateCameraRoiSetVisibility(!isAcquiring && isFormatEqual);


            // Apply camera roi settings for EXPERIMENT_CAMERA
            ITSubjectEntry<ObjectChangeDescription> experimentRoiEntry = roiSetCamera.SubjectEntry;
            // The user changed the ROI set: the format follows the set, not the other way round.
            if (this.cameraROIValidator.HasEntryChanged(experimentRoiEntry))
            {
                // Update Camera ROI Data
                this.UpdateCameraRoiData();
            }
            else
            {
                ServerStateNode_CameraFormat cameraFormat = ServerStateNode_Root.Instance.Camera.Format;
                bool isRoiEnabled = cameraFormat.IsRoiEnabled.Value;
                // ROI disabled on the camera: the set is emptied and nothing is drawn.
                if (!isRoiEnabled)
                {
                    roiSetCamera.Clear();
                    return;
                }
                // Corners in drawing order: 0 top-left, 1 top-right, 2 bottom-right, 3
                // bottom-left.
                PointF[] roiCoordinates = new PointF[4];

                // Example: left-high (10, 20) and right-bottom (110, 220) give (10,20), (110,20),
                // (110,220), (10,220).
                roiCoordinates[0].X = (float)cameraFormat.RoiLeftHightX.Value;
                roiCoordinates[0].Y = (float)cameraFormat.RoiLeftHightY.Value;

                roiCoordinates[2].X = (float)cameraFormat.RoiRightButtomX.Value;
                roiCoordinates[2].Y = (float)cameraFormat.RoiRightButtomY.Value;

                roiCoordinates[1].X = roiCoordinates[2].X;
                roiCoordinates[1].Y = roiCoordinates[0].Y;

                roiCoordinates[3].X = roiCoordinates[0].X;
                roiCoordinates[3].Y = roiCoordinates[2].Y;

                // The pixel coordinates are mapped into the world coordinates the ROIs are stored
                // in.
                roiCoordinates = realWorldToImageTransformation.TransScreenToWorld(roiCoordinates);

                // The first ROI is reused with a reset transformation, so the vertices are taken
                // as they stand; with no ROI a new rectangle is added.
                if (roiSetCamera.Count > 0)
                {
                    SingleROI expRoi = (SingleROI)roiSetCamera[0];
                    ROITransformation transfo = new ROITransformation();
                    transfo.Reset();
                    expRoi.Transformation = transfo;
                    expRoi.Vertices = roiCoordinates;
                }
                else
                {
                    SingleROI expRoi = new SingleROI(EROIType.eShapeRectangle, EROIAction.eActionAll, roiSetCamera.ROITransformType);
                    expRoi.Vertices = roiCoordinates;
                    roiSetCamera.Add(expRoi);
                }
            }
        }

        /// <summary>
        /// Rebuilds the confocal ROI scan manager for the server's current ROI set id. Id 0, a
        /// failed lookup or a non-ROI-set element disposes any manager and leaves the GUI set as
        /// is.
        /// </summary>
        private void UpdateConfocalROIScanmanager()
        {
            uint dcElementId =
                ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCROISetID.Value;
            DMROISet dmSourceSet = null;
            // Id 0 means the server names no ROI set.
            if (dcElementId != 0)
            {
                try
                {
                    dmSourceSet =
                        DataManager.GetElementAs<DMROISet>((int)dcElementId);
                }
                catch
                {
                    dmSourceSet = null;
                }
            }
            // Any lookup failure ends here; the catch above turns every exception into null.
            if (dmSourceSet == null)
            {
                if (this.confocalROIScanManager != null)
                {
                    this.confocalROIScanManager.Dispose();
                    this.confocalROIScanManager = null;
                }
                return;
            }
            ROISet srcRoiSet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_ConfocalROIScan);
            // The old manager is disposed before the set is cleared, so it can't react to the
            // clearing.
            if (this.confocalROIScanManager != null)
            {
                this.confocalROIScanManager.Dispose();
                this.confocalROIScanManager = null;
            }
            // The new manager starts from an empty GUI set linked to the new element.
            srcRoiSet.Clear();
            this.confocalROIScanManager = new ROIToDataContainerManager(srcRoiSet, dmSourceSet);
        }

        /// <summary>
        /// Same rebuild as the confocal ROI scan manager, but it links the single-square ROI set to
        /// the same CurrentDCROISetID element.
        /// </summary>
        private void UpdateConfocalSquareROIScanmanager()
        {
            uint dcElementId =
                ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCROISetID.Value;
            DMROISet dmSourceSet = null;
            if (dcElementId != 0)
            {
                try
                {
                    dmSourceSet =
                        DataManager.GetElementAs<DMROISet>((int)dcElementId);
                }
                catch
                {
                    dmSourceSet = null;
                }
            }
            if (dmSourceSet == null)
            {
                if (this.confocalSquareROIManager != null)
                {
                    this.confocalSquareROIManager.Dispose();
                    this.confocalSquareROIManager = null;
                }
                return;
            }
            ROISet srcRoiSet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_SingleSquareROI);
            if (this.confocalSquareROIManager != null)
            {
                this.confocalSquareROIManager.Dispose();
                this.confocalSquareROIManager = null;
            }
            srcRoiSet.Clear();
            this.confocalSquareROIManager = new ROIToDataContainerManager(srcRoiSet, dmSourceSet);
        }

        /// <summary>
        /// Same rebuild, for the beampark ROI set and the server's bleach point ROI set id.
        /// </summary>
        private void UpdateBeamparkROIScanmanager()
        {
            uint dcElementId =
                ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCBleachPointROISetID.Value;
            DMROISet dmSourceSet = null;
            if (dcElementId != 0)
            {
                try
                {
                    dmSourceSet =
                        DataManager.GetElementAs<DMROISet>((int)dcElementId);
                }
                catch
                {
                    dmSourceSet = null;
                }
            }
            if (dmSourceSet == null)
            {
                if (this.beamparkROIScanManager != null)
                {
                    this.beamparkROIScanManager.Dispose();
                    this.beamparkROIScanManager = null;
                }
                return;
            }
            ROISet srcRoiSet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_BeamparkROIScan);
            if (this.beamparkROIScanManager != null)
            {
                this.beamparkROIScanManager.Dispose();
                this.beamparkROIScanManager = null;
            }
            srcRoiSet.Clear();
            this.beamparkROIScanManager = new ROIToDataContainerManager(srcRoiSet, dmSourceSet);
        }

        /// <summary>
        /// Same rebuild, for the cell manipulation ROI set and its own server ROI set id.
        /// </summary>
        private void UpdateCellManipulationROIScanmanager()
        {
            uint dcElementId =
                ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCManipulationROISetID.Value;
            DMROISet dmSourceSet = null;
            if (dcElementId != 0)
            {
                try
                {
                    dmSourceSet =
                        DataManager.GetElementAs<DMROISet>((int)dcElementId);
                }
                catch
                {
                    dmSourceSet = null;
                }
            }
            if (dmSourceSet == null)
            {
                if (this.cellManipulationROIManager != null)
                {
                    this.cellManipulationROIManager.Dispose();
                    this.cellManipulationROIManager = null;
                }
                return;
            }
            ROISet srcRoiSet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_CellManipulationROI);
            if (this.cellManipulationROIManager != null)
            {
                this.cellManipulationROIManager.Dispose();
                this.cellManipulationROIManager = null;
            }
            srcRoiSet.Clear();
            this.cellManipulationROIManager = new ROIToDataContainerManager(srcRoiSet, dmSourceSet);
        }

        /// <summary>
        /// Same rebuild, for the zoom-in ROI set and the zoom-in ROI set id; it is called at
        /// construction.
        /// </summary>
        private void UpdateZoomInROIManager()
        {
            uint dcElementId =
                ServerStateNode_Root.Instance.Confocal.ZoomIn.CurrentDCROISetID.Value;
            DMROISet dmSourceSet = null;
            if (dcElementId != 0)
            {
                try
                {
                    dmSourceSet =
                        DataManager.GetElementAs<DMROISet>((int)dcElementId);
                }
                catch
                {
                    dmSourceSet = null;
                }
            }
            if (dmSourceSet == null)
            {
                if (this.zoomInROIManager != null)
                {
                    this.zoomInROIManager.Dispose();
                    this.zoomInROIManager = null;
                }
                return;
            }
            ROISet srcRoiSet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_ConfocalZoomIn);
            if (this.zoomInROIManager != null)
            {
                this.zoomInROIManager.Dispose();
                this.zoomInROIManager = null;
            }
            srcRoiSet.Clear();
            this.zoomInROIManager = new ROIToDataContainerManager(srcRoiSet, dmSourceSet);
        }

        /// <summary>
        /// FWHM section thickness = sqrt((λn/NA²)² + (p·n·√2·1.22·λ/NA²)²), with λ the emission
        /// wavelength, n the GUI refraction index and p the pinhole in Airy units. Example: λ 0.5,
        /// n 1.5, NA 1, p 1 gives sqrt(0.5625 + 1.6744) ≈ 1.50.
        /// </summary>
        private static void UpdateSectionThicknessManager()
        {
            double pinholeDia = ServerStateNode_Root.Instance.Confocal.HWParameter.PinholeAU.Value;
            uint slotPosition = ServerStateNode_Root.Instance.Microscope.SlotPosition.Value;
            double refractionIndex = GUISubjectNode.Instance.SectionThicknessDefraction.Value;
            ServerStateNode_ObjectiveList objList = ServerStateNode_Root.Instance.Microscope.ObjectiveList;
            // The slot must index an existing objective, and the pinhole must not be negative;
            // otherwise nothing changes.
            if ((slotPosition >= 0) && (slotPosition < objList.Count) && (pinholeDia >= 0))
            {
                double lambdaEM = GUISubjectNode.Instance.SectionThicknessLambdaEM.Value;

                ServerStateNode_ObjectiveInfo objInfo = (ServerStateNode_ObjectiveInfo)objList[(int)slotPosition];
                double na = objInfo.NumericalAperture.Value;
                // NA 0 would divide by zero, so the old thickness is kept.
                if (na != 0)
                {
                    // FWHM: Full Width Half Maximum
                    double factor1 = Math.Pow((lambdaEM * refractionIndex) / (na * na), 2);
                    double factor2 =
                        Math.Pow((pinholeDia * refractionIndex * Math.Sqrt(2.0) * 1.22 * lambdaEM) / (na * na), 2);
                    double fwhmSectionThickness = Math.Sqrt(factor1 + factor2);

                    // Set and updated at once, so the GUI shows the new thickness.
                    GUISubjectNode.Instance.SectionThickness.Set(fwhmSectionThickness);

                    SubjectManager.Update();
                }
            }
        }

        /// <summary>
        /// Keeps the server's bleach point index, the selected ROI name and the beampark ROI set
        /// consistent. The set is rebuilt first, then index to name, set to name, and name to
        /// index.
        /// </summary>
        private void OnUpdateBeamparkROIValidator(object sender, EventArgs e)
        {
            // A new server set id rebuilds the manager before the set's contents are read below.
            if (this.beamparkROIValidator.HasEntryChanged(ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCBleachPointROISetID))
            {
                this.UpdateBeamparkROIScanmanager();
            }

            ROISet roiSet =
                ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_BeamparkROIScan);

            // The server moved the bleach point: the name of the ROI at that index is selected, if
            // the index is in range.
            if (this.beamparkROIValidator.HasEntryChanged(ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentBleachPoint))
            {
                int index = ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentBleachPoint.Value;
                if (index >= 0 && index < roiSet.Count)
                {
                    ROI roi = roiSet[index] as ROI;
                    if (roi != null && GUISubjectNode.Instance.SelectedRoiName.Value != roi.Name)
                    {
                        GUISubjectNode.Instance.SelectedRoiName.Set(roi.Name);
                    }
                }
            }
            // Set contents changed: the selected name is kept if a ROI still has it; otherwise the
            // ROI at the current index is taken.
            if (this.beamparkROIValidator.HasEntryChanged(roiSet.SubjectEntry))
            {
                int index = ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentBleachPoint.Value;
                bool found = false;
                foreach (ROI roi in roiSet)
                {
                    if (roi.Name == GUISubjectNode.Instance.SelectedRoiName.Value)
                    {
                        found = true;
                    }
                }
                if (!found && index >= 0 && index < roiSet.Count)
                {
                    ROI roi = roiSet[index] as ROI;
                    if (roi != null && GUISubjectNode.Instance.SelectedRoiName.Value != roi.Name)
                    {
                        GUISubjectNode.Instance.SelectedRoiName.Set(roi.Name);
                    }
                }
            }

            // A new selected name: the index of the first ROI with that name goes to the server;
            // an unknown name changes nothing.
            if (this.beamparkROIValidator.HasEntryChanged(GUISubjectNode.Instance.SelectedRoiName))
            {
                string searchName = GUISubjectNode.Instance.SelectedRoiName.Value;

                for (int i = 0; i < roiSet.Count; ++i)
                {
                    ROI roi = roiSet[i] as ROI;
                    if (roi != null && searchName.CompareTo(roi.Name) == 0)
                    {
                        ServerStateNode_Root.Instance.
                            Confocal.ROIScan.CurrentBleachPoint.Set(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Like the beampark handler, but a name change wins over an index change in the same
        /// update, and a set change re-sends the index of the selected name.
        /// </summary>
        private void OnUpdateCellManipulationROIValidator(object sender, EventArgs e)
        {
            if (this.cellManipulationROIValidator.HasEntryChanged(ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCManipulationROISetID))
            {
                this.UpdateCellManipulationROIScanmanager();
            }

            ROISet roiSet =
                ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_CellManipulationROI);

            // Index to name only when the name did not also change, so a user's name choice is not
            // overwritten.
            if (this.cellManipulationROIValidator.HasEntryChanged(ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentBleachPoint) &&
                !this.cellManipulationROIValidator.HasEntryChanged(GUISubjectNode.Instance.SelectedRoiName))
            {
                int index = ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentBleachPoint.Value;
                if (index >= 0 && index < roiSet.Count)
                {
                    ROI roi = roiSet[index] as ROI;
                    if (roi != null && GUISubjectNode.Instance.SelectedRoiName.Value != roi.Name)
                    {
                        GUISubjectNode.Instance.SelectedRoiName.Set(roi.Name);
                    }
                }
            }
            // Name to index: the first ROI with the selected name sets the server's bleach point
            // index, then the method ends.
            if (cellManipulationROIValidator.HasEntryChanged(roiSet.SubjectEntry) ||
                this.cellManipulationROIValidator.HasEntryChanged(GUISubjectNode.Instance.SelectedRoiName))
            {
                string searchName = GUISubjectNode.Instance.SelectedRoiName.Value;

                for (int i = 0, n = roiSet.Count; i < n; ++i)
                {
                    ROI roi = roiSet[i] as ROI;
                    if (roi != null && searchName.CompareTo(roi.Name) == 0)
                    {
                        ServerStateNode_Root.Instance.
                            Confocal.ROIScan.CurrentBleachPoint.Set(i);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Only the set id is registered, so every update rebuilds the FCS beampark manager.
        /// </summary>
        private void OnUpdateFCSBeamparkROIValidator(object sender, EventArgs e)
        {
            this.UpdateFCSBeamparkROIScanmanager();
        }

        /// <summary>
        /// Switches the confocal ROI scan set between line ROIs for scan modes containing "xt" and
        /// rounded rectangles for all others.
        /// </summary>
        private static void OnUpdateCofocalScanningXTValidator(object sender, EventArgs e)
        {
            String activeScanMode = ServerStateNode_Root.Instance.Acquire.ActiveScanMode.Value;
            // Case-sensitive substring test: "xt" matches, "XT" does not.
            bool updateXTScanEnabled = (activeScanMode.IndexOf("xt") >= 0);

            ROISet srcRoiSet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_ConfocalROIScan);
            if (srcRoiSet == null)
            {
                return;
            }
            // Adjust ROIType (rectangle for XY, line for XT)
            // Remove all non-line ROIs
            bool redrawRequired = false;
            // XT mode: the set type becomes line, and each ROI of another shape is disposed,
            // walking from the last index down.
            if (updateXTScanEnabled)
            {
                if (srcRoiSet.ROIType != EROIType.eShapeLine)
                {
                    redrawRequired = true;
                }
                srcRoiSet.ROIType = EROIType.eShapeLine;
                for (int tempIndex = srcRoiSet.Count - 1; tempIndex >= 0; --tempIndex)
                {
                    ROI roi = (ROI)srcRoiSet[tempIndex];
                    if (roi.ROIType != EROIType.eShapeLine)
                    {
                        roi.Dispose();
                    }
                }
            }
            else
            {
                // Other modes: only the set type changes; existing ROIs are kept.
                if (srcRoiSet.ROIType != EROIType.eShapeRectangleRound)
                {
                    redrawRequired = true;
                }
                srcRoiSet.ROIType = EROIType.eShapeRectangleRound;
            }
            // Force Redraw when type has changed, because we do not support multiple ROI formats yet
            if (redrawRequired)
            {
                // Raising this counter makes the viewer redraw when the set type changed.
                MultipleViewerSubjectNode.Instance.CurrentROISetStatus.Value++;
            }
        }

        private void OnUpdateConfocalROIScanValidator(object sender, EventArgs e)
        {
            // Readd confocal scanning entry to entries to update
            this.confocalROIScanValidator.Register(
                ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_ConfocalROIScan).SubjectEntry);

            // The set id is registered again together with the set entry, as is done for the set
            // entry above.
            this.confocalROIScanValidator.Register(
                ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCROISetID);

            // The server wants the attachments laser lines
            if (this.confocalROIScanValidator.HasEntryChanged(ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCROISetID))
            {
                // A new set id: the manager is rebuilt, then the element's ROISetDescription is
                // read and assigned back unchanged through its setter.
                this.UpdateConfocalROIScanmanager();
                DMObject dmObject =
                    DataManager.GetElementWithoutException(
                    (int)ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCROISetID.Value);
                if (dmObject != null && dmObject is DMROISet)
                {
                    DMROISet dmRoiSet = (DMROISet)dmObject;
                    dmRoiSet.ROISetDescription = dmRoiSet.ROISetDescription;
                    dmObject.Dispose();
                }
            }
            // The set contents changed: ROIs without laser-line attachments get one.
            if (this.confocalROIScanValidator.HasEntryChanged(
                ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_ConfocalROIScan).SubjectEntry))
            {
                CreateROIScanAttachments();
            }
        }

        /// <summary>
        /// Each child ROI of the current ROI set element that has no AOTF attachment gets one: one
        /// flag per laser line of all AOTFs in list order, true when the line's first value has
        /// intensity above 0. Children that already have one are left as is.
        /// </summary>
        private static void CreateROIScanAttachments()
        {
            DMObject dmObject =
            DataManager.GetElementWithoutException(
                (int)ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCROISetID.Value);
            AOTFAttachment att = new AOTFAttachment();
            // Missing element or not a ROI set: nothing to attach.
            if (dmObject == null || !(dmObject is DMROISet))
            {
                return;
            }
            foreach (DMObject o in
                dmObject.GetChildren())
            {
                if (!o.GetAttachment(att))
                {
                    ushort pos = 0;

                    // Example: AOTFs with 3 and 2 lines fill positions 0 to 4.
                    foreach (ServerStateNode_AOTF aotf in ServerStateNode_Root.Instance.Confocal.AOTFList)
                    {
                        foreach (ServerStateNode_AOTFLaserLine line in aotf)
                        {
                            att[pos] = 0.0 < ((ServerStateNode_AOTFLaserLineValue)line[0]).Intensity.Value;
                            pos++;
                        }
                    }
                    o.SetAttachment(att, true);
                }
            }
        }

        /// <summary>
        /// Same as the confocal ROI scan handler, but for the single-square set. A new set id also
        /// reads and writes back each child's AOTF attachment.
        /// </summary>
        private void OnUpdateConfocalSquareROIValidator(object sender, EventArgs e)
        {
            // Readd confocal scanning entry to entries to update
            this.confocalSquareROIValidator.Register(
                ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_SingleSquareROI).SubjectEntry);
            this.confocalSquareROIValidator.Register(
                ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCROISetID);
            // The server wants the attachments laser lines
            if (this.confocalSquareROIValidator.HasEntryChanged(ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCROISetID))
            {
                // Rebuilds the square manager before the attachments are rewritten.
                this.UpdateConfocalSquareROIScanmanager();
                DMObject dmObject =
                    DataManager.GetElementWithoutException(
                    (int)ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCROISetID.Value);
                if (dmObject != null)
                {
                    foreach (DMObject dmRoi in dmObject.GetChildren())
                    {
                        AOTFAttachment attachment = new AOTFAttachment();
                        // The return value of GetAttachment is ignored; whatever it leaves in the
                        // attachment is written back.
                        dmRoi.GetAttachment(attachment);
                        dmRoi.SetAttachment(attachment, true);
                    }
                    dmObject.Dispose();
                }
            }

            if (this.confocalSquareROIValidator.HasEntryChanged(
                ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_SingleSquareROI).SubjectEntry))
            {
                CreateSquareROIScanAttachments();
            }
        }

        /// <summary>
        /// Same as CreateROIScanAttachments: each child of the current ROI set element without an
        /// AOTF attachment gets one flag per laser line, true when the intensity is above 0.
        /// </summary>
        private static void CreateSquareROIScanAttachments()
        {
            DMObject dmObject =
            DataManager.GetElementWithoutException(
                (int)ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCROISetID.Value);
            AOTFAttachment att = new AOTFAttachment();
            if (dmObject == null || !(dmObject is DMROISet))
            {
                return;
            }
            foreach (DMObject o in
                dmObject.GetChildren())
            {
                if (!o.GetAttachment(att))
                {
                    ushort pos = 0;

                    foreach (ServerStateNode_AOTF aotf in ServerStateNode_Root.Instance.Confocal.AOTFList)
                    {
                        foreach (ServerStateNode_AOTFLaserLine line in aotf)
                        {
                            att[pos] = 0.0 < ((ServerStateNode_AOTFLaserLineValue)line[0]).Intensity.Value;
                            pos++;
                        }
                    }
                    o.SetAttachment(att, true);
                }
            }
        }

        /// <summary>
        /// Decides whether quantification is active, hides the range ROI on XY while it is, and
        /// turns live update and the quantification ROI set on or off to match.
        /// </summary>
        private void CheckQuantiROISetActive()
        {
            // |= calls HasEntryChanged for every entry; a change to ActiveROISets alone leaves the
            // method at the early return.
            bool updateRequired = false;
            updateRequired |= this.globalROIValidator.HasEntryChanged(GUISubjectNode.Instance.WorkflowBar);
            updateRequired |= this.globalROIValidator.HasEntryChanged(GUISubjectNode.Instance.QuantifyActive);
            updateRequired |= this.globalROIValidator.HasEntryChanged(ServerStateNode_Root.Instance.Acquire.ATL.ATLMode);
            updateRequired |= this.globalROIValidator.HasEntryChanged(ServerStateNode_Root.Instance.Acquire.FRAP.CurrentFRAPStep);
            updateRequired |= this.globalROIValidator.HasEntryChanged(ServerStateNode_Root.Instance.Acquire.FRAP_XT.CurrentFRAPStep);
            updateRequired |= this.globalROIValidator.HasEntryChanged(ServerStateNode_Root.Instance.Acquire.FRET_AB.CurrentFRET_AB_Step);
            updateRequired |= this.globalROIValidator.HasEntryChanged(ServerStateNode_Root.Instance.Acquire.FRET_SE.CurrentFRET_SE_Step);
            if (!updateRequired)
            {
                return;
            }
            bool isQuantifyActive = false;
            EATLUIMode currentATLMode = (EATLUIMode)ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value;
            // The ATL mode decides where the quantify state comes from; modes not listed leave it
            // false.
            switch (currentATLMode)
            {
                // Normal, AlrinorDynamicHT and iPALM: quantify when the workflow bar shows
                // quantify or the QuantifyActive flag is set.
                case EATLUIMode.eATLUI_Postprocess_None:
                case EATLUIMode.eATLUIMode_AlrinorDynamicHT:
                case EATLUIMode.eATLUIMode_iPALM:
                    {
                        EWorkflowBar activeWorkflowBar = GUISubjectNode.Instance.WorkflowBar.Value;
                        isQuantifyActive = activeWorkflowBar == EWorkflowBar.eQuantify;
                        isQuantifyActive |= GUISubjectNode.Instance.QuantifyActive.Value;
                    }
                    break;
                // Both FRAP modes read the common FRAP step; the xt variant below reads its own
                // step.
                case EATLUIMode.eATLUIMode_ConfoFRAP:
                case EATLUIMode.eATLUIMode_FRAPBooster:
                    {
                        EFRAPStep frapStep = (EFRAPStep)ServerStateNode_Root.Instance.Acquire.FRAP.CurrentFRAPStep.Value;
                        isQuantifyActive = frapStep == EFRAPStep.FRAP_eQuantify;
                    }
                    break;
                case EATLUIMode.eATLUIMode_ConfoFRAP_xt:
                    {
                        EFRAPStep frapStep = (EFRAPStep)ServerStateNode_Root.Instance.Acquire.FRAP_XT.CurrentFRAPStep.Value;
                        isQuantifyActive = frapStep == EFRAPStep.FRAP_eQuantify;
                    }
                    break;
                // FRET acceptor bleaching and sensitized emission each read their own step.
                case EATLUIMode.eATLUIMode_FRET:
                    {
                        EFRET_ABStep fretStep = (EFRET_ABStep)ServerStateNode_Root.Instance.Acquire.FRET_AB.CurrentFRET_AB_Step.Value;
                        isQuantifyActive = fretStep == EFRET_ABStep.FRET_eQuantify;
                    }
                    break;
                case EATLUIMode.eATLUIMode_FRET_SE:
                    {
                        EFRET_SEStep fretStep = (EFRET_SEStep)ServerStateNode_Root.Instance.Acquire.FRET_SE.CurrentFRET_SE_Step.Value;
                        isQuantifyActive = fretStep == EFRET_SEStep.FRET_SE_eQuantify;
                    }
                    break;
                // Same test as the normal modes: workflow bar or QuantifyActive flag.
                case EATLUIMode.eATLUIMode_AlrinorDynamicLambda:
                    {
                        EWorkflowBar activeWorkflowBar = GUISubjectNode.Instance.WorkflowBar.Value;
                        isQuantifyActive = activeWorkflowBar == EWorkflowBar.eQuantify;
                        isQuantifyActive |= GUISubjectNode.Instance.QuantifyActive.Value;
                    }
                    break;
                default:
                    break;
            }
            // The range ROI is hidden on XY while quantifying.
            MultipleViewerSubjectNode.Instance.ShowRangeRoiOnXY.Value = !isQuantifyActive;

            // Enable/Disable liveupdate automatically, if quantify is active 
            if (Quantification.QuanificationLogic.Instance == null)
            {
                return;
            }
            // Live update follows the quantify state; the ROI set below is added or removed to
            // match.
            Quantification.QuanificationLogic.Instance.LiveUpdateEnabled = isQuantifyActive;
            if (isQuantifyActive)
            {
                Command cmd = new Command_AddROISet { ROISetID = ROIRepository.ROISetID_Quantification };
                if (cmd.IsCommandNeeded())
                {
                    cmd.Do();
                }
            }
            else
            {
                Command cmd = new Command_RemoveROISet { ROISetID = ROIRepository.ROISetID_Quantification };
                if (cmd.IsCommandNeeded())
                {
                    cmd.Do();
                }
            }
        }

        /// <summary>
        /// After the quantification check, the viewer's current ROI set becomes the first active
        /// set if it is shown, otherwise 0.
        /// </summary>
        private void OnUpdateROIGlobalROIValidator(object sender, EventArgs e)
        {
            this.CheckQuantiROISetActive();

            ActiveROISetInfo[] infos = MultipleViewerSubjectNode.Instance.ActiveROISets.Value;
            ulong activeROISetID = 0;
            // An empty list, or a hidden first set, gives 0.
            if (infos.Length != 0 && infos[0].bShow)
            {
                activeROISetID = infos[0].ROISetID;
            }
            MultipleViewerSubjectNode.Instance.CurrentROISetID.Set(activeROISetID);
        }

        /// <summary>
        /// Maps the current viewer image's pixel grid (dimensions 0 and 1) onto its world area;
        /// false with an empty size when no image is shown. Only DMException is caught here.
        /// </summary>
        private static bool GetImageTransform(
            out ScaleTransform realWorldToImageTransformation, out Size imageSize)
        {
            bool succeeded = false;
            realWorldToImageTransformation = new ScaleTransform();
            imageSize = new Size(0, 0);

            DMObject o = null;
            try
            {
                o =
                    DataManager.GetElement(
                            MultipleViewerSubjectNode.Instance.CurrentImageID.Value);
            }
            catch (DMException ex)
            {
                DebugTracer tracer = new DebugTracer();
                tracer.Write(ex);
                tracer.Trace();
            }
            // Not an image (or not found): the out values stay at their defaults and false is
            // returned.
            if (o != null && o is DMImage)
            {
                DMImageDescription imageDescription = ((DMImage)o).GetImageDescription();

                // Determine Image coordinates
                realWorldToImageTransformation.DrawingArea =
                    new RectangleF(0, 0,
                                   (float)imageDescription.GetDimDescription(0).NumberOfElements,
                                   (float)imageDescription.GetDimDescription(1).NumberOfElements);

                // Image coordinates
                realWorldToImageTransformation.YStart = EnumYOrigin.eStart;
                // The image size in pixels, compared by callers with the camera format size.
                imageSize.Width = (int)imageDescription.GetDimDescription(0).NumberOfElements;
                imageSize.Height = (int)imageDescription.GetDimDescription(1).NumberOfElements;

                // Determine world coordinates (depends on acquisition type)
                realWorldToImageTransformation.WorldCoordinates = new RectangleF(
                    (float)(-imageDescription.GetDimDescription(0).Origin - (imageDescription.GetDimDescription(0).Length / 2.0)),
                    (float)(imageDescription.GetDimDescription(1).Origin - (imageDescription.GetDimDescription(1).Length / 2.0)),
                    (float)imageDescription.GetDimDescription(0).Length,
                    (float)imageDescription.GetDimDescription(1).Length);
                // World rectangle starts: X at -origin - length/2 and Y at origin - length/2.
                // Example: origin 10 and length 100 give X from -60 and Y from -40, each 100 wide.
                succeeded = true;
            }
            if (o != null)
            {
                // Disposed in every case, including when it was not an image.
                o.Dispose();
            }
            return succeeded;
        }

        /// <summary>
        /// Writes the first camera ROI to the camera format as a pixel rectangle clamped to the
        /// sensor, but only for a camera source with a shown image.
        /// </summary>
        private void UpdateCameraRoiData()
        {
            ScaleTransform realWorldToImageTransformation;
            Size imageSize;
            if (!GetImageTransform(out realWorldToImageTransformation, out imageSize))
            {
                return;
            }
            if (realWorldToImageTransformation == null)
            {
                return;
            }
            // Only a camera data source takes ROIs from the viewer.
            if (this.systemType != EDataSource.EXPERIMENT_CAMERA)
            {
                return;
            }
            ROISet srcRoiSet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_Camera);
            if (srcRoiSet == null)
            {
                return;
            }

            // An empty set turns the camera ROI off.
            if (srcRoiSet.Count < 1)
            {
                ServerStateNode_Root.Instance.Camera.Format.IsRoiEnabled.Set(false);
                return;
            }

            // Only the first ROI is used; any others in the set are ignored.
            ROI roi = (ROI)srcRoiSet[0];
            ROITransformation trafo = new ROITransformation();
            trafo.Reset();
            // Bounds are taken with a reset transformation, so they are the ROI's stored world
            // coordinates.
            PointF[] boundsRect = roi.GetBounds(trafo).BoundsRectPointArray;
            PointF[] screenCoordinates = new PointF[boundsRect.GetLength(0)];
            int index = 0;
            // only if rectangle
            bool isRoiRectangle = true;
            // Any other shape turns the camera ROI off and leaves the stored coordinates as they
            // are.
            isRoiRectangle &= roi.ROIType == EROIType.eShapeRectangle;
            if (isRoiRectangle)
            {
                uint cameraSizeX = ServerStateNode_Root.Instance.Camera.Format.ImageSizeX.Value;
                uint cameraSizeY = ServerStateNode_Root.Instance.Camera.Format.ImageSizeY.Value;
                // Each corner is mapped to pixels and clamped to 0 through the sensor size, so the
                // unsigned conversion below can't get a negative value.
                foreach (PointF pt in boundsRect)
                {
                    screenCoordinates[index] = realWorldToImageTransformation.TransWorldToScreen(pt);
                    screenCoordinates[index].X = Math.Max(0, screenCoordinates[index].X);
                    screenCoordinates[index].X = Math.Min((float)cameraSizeX, screenCoordinates[index].X);
                    screenCoordinates[index].Y = Math.Max(0, screenCoordinates[index].Y);
                    screenCoordinates[index].Y = Math.Min((float)cameraSizeY, screenCoordinates[index].Y);
                    ++index;
                }
                // Corner 0 gives left-high and corner 2 gives right-bottom. Convert.ToUInt32
                // rounds to the nearest integer, ties to even: 10.5 becomes 10, 11.5 becomes 12.
                uint newValue = Convert.ToUInt32(screenCoordinates[0].X);
                ServerStateNode_Root.Instance.Camera.Format.RoiLeftHightX.Set(newValue);
                newValue = Convert.ToUInt32(screenCoordinates[0].Y);
                ServerStateNode_Root.Instance.Camera.Format.RoiLeftHightY.Set(newValue);
                newValue = Convert.ToUInt32(screenCoordinates[2].Y);
                ServerStateNode_Root.Instance.Camera.Format.RoiRightButtomY.Set(newValue);
                newValue = Convert.ToUInt32(screenCoordinates[2].X);
                ServerStateNode_Root.Instance.Camera.Format.RoiRightButtomX.Set(newValue);
            }

            // Enabled only for a rectangle; writing false is what turns the camera ROI off for
            // other shapes.
            ServerStateNode_Root.Instance.Camera.Format.IsRoiEnabled.Set(isRoiRectangle);
        }

        /// <summary>
        /// To display the remaining time
        /// </summary>
        private void OnUpdateRemainingTimeValidator(object sender, EventArgs e)
        {
            try
            {
                double remainingTime = GUISubjectNode.Instance.RemainingTime.Value;
                // Zero or less clears the text and stops the countdown timer.
                if (remainingTime <= 0)
                {
                    GUISubjectNode.Instance.RemainingTimeString.Set("");
                    this.remainingTimeTimer.Stop();
                    return;
                }
                // Starts the countdown, so the text keeps falling between server updates.
                this.remainingTimeTimer.Start();

                string text = "Remaining Time: ";
                // Rounded to whole seconds. Example: 3725.4 becomes 3725, which is 1 hour, 2 min
                // and 5 sec, shown as "1 hours 2 min 5 sec".
                int timeRemains = (int)(remainingTime + 0.5);

                int hours = timeRemains / (60 * 60);
                timeRemains -= hours * 60 * 60;

                int minutes = timeRemains / 60;
                timeRemains -= minutes * 60;

                // Larger units are left out when zero: 125 s is shown as "2 min 5 sec", and 5 s as
                // "5 sec".
                if (hours > 0)
                {
                    text += string.Format("{0} hours {1} min {2} sec", hours, minutes, timeRemains);
                }
                else if (minutes > 0)
                {
                    text += string.Format("{0} min {1} sec", minutes, timeRemains);
                }
                else
                {
                    text += string.Format("{0} sec", timeRemains);
                }

                GUISubjectNode.Instance.RemainingTimeString.Set(text);
            }
            catch (Exception ex)
            {
                DebugTracer tracer = new DebugTracer();
                tracer.Write(ex);
                tracer.Trace();
                // A formatting error shows "-" instead of a stale value.
                GUISubjectNode.Instance.RemainingTimeString.Set("-");
            }
        }

        /// <summary>
        /// Disposes the scan button logic, then the experiment tree, viewer, camera ROI, global ROI
        /// and section thickness validators, each only if it is non-null.
        /// </summary>
        public void Dispose()
        {
            if (scanButtonLogic != null)
            {
                this.scanButtonLogic.Dispose();
            }
            if (this.expTreeValidator != null)
            {
                this.expTreeValidator.UpdateEvent -= new ObserverUpdateHandler(this.OnUpdateExpTreeValidator);
                this.expTreeValidator.Dispose();
            }
            if (this.viewerValidator != null)
            {
                this.viewerValidator.UpdateEvent -= new ObserverUpdateHandler(this.OnUpdateExpTreeValidator);
                this.viewerValidator.Dispose();
            }
            if (this.cameraROIValidator != null)
            {
                this.cameraROIValidator.UpdateEvent -= new ObserverUpdateHandler(this.OnUpdateROIStatiValidator);
                this.cameraROIValidator.Dispose();
            }
            if (this.globalROIValidator != null)
            {
                this.globalROIValidator.Dispose();
            }
            if (this.sectionThicknessValidator != null)
            {
                this.sectionThicknessValidator.UpdateEvent -= new ObserverUpdateHandler(this.OnUpdateSectionThicknessValidator);
                this.sectionThicknessValidator.Dispose();
            }
        }

        /// <summary>
        /// Null until InitInstance has run and again after DeleteInstance.
        /// </summary>
        public static ApplicationLogic Instance { get { return instance; } }


        /// <summary>
        /// Creates the instance once; later calls do nothing. The constructor reads server state,
        /// subject nodes and the ROI repository, so these must exist first.
        /// </summary>
        public static void InitInstance()
        {
            if (instance == null)
            {
                instance = new ApplicationLogic();
            }
        }

        /// <summary>
        /// Disposes and clears the instance, so a later InitInstance builds a new one.
        /// </summary>
        public static void DeleteInstance()
        {
            if (instance != null)
            {
                instance.Dispose();
            }
            instance = null;
        }

        /// <summary>
        /// Same rebuild as the beampark manager: both read CurrentDCBleachPointROISetID, but this
        /// one links the FCS beampark ROI set.
        /// </summary>
        private void UpdateFCSBeamparkROIScanmanager()
        {
            uint dcElementId =
                ServerStateNode_Root.Instance.Confocal.ROIScan.CurrentDCBleachPointROISetID.Value;
            DMROISet dmSourceSet = null;
            if (dcElementId != 0)
            {
                try
                {
                    dmSourceSet =
                        DataManager.GetElementAs<DMROISet>((int)dcElementId);
                }
                catch
                {
                    dmSourceSet = null;
                }
            }
            if (dmSourceSet == null)
            {
                if (this.fcsBeamparkROIScanManager != null)
                {
                    this.fcsBeamparkROIScanManager.Dispose();
                    this.fcsBeamparkROIScanManager = null;
                }
                return;
            }
            ROISet srcRoiSet = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_FCSBeamparkROIScan);
            if (this.fcsBeamparkROIScanManager != null)
            {
                this.fcsBeamparkROIScanManager.Dispose();
                this.fcsBeamparkROIScanManager = null;
            }
            srcRoiSet.Clear();
            this.fcsBeamparkROIScanManager = new ROIToDataContainerManager(srcRoiSet, dmSourceSet);
        }



        /// <summary>
        /// The same object for the instance's whole life; only its master controller is replaced on
        /// ATL mode changes.
        /// </summary>
        public ScanButtonLogic ScanButtonLogic
        {
            get { return this.scanButtonLogic; }
        }


        /// <summary>
        /// Each DALNELIOEvent is attached to a parent collection: the one named by DCCollectionID if
        /// given, else the current ATL parent. One collection and its attachment are kept open
        /// while consecutive messages share a parent, and are written back when the parent changes
        /// and once more after the loop. Any other tag goes to the handler registered for that
        /// name, if one exists.
        /// </summary>
        private void ApplicationLogicAsyncMessages(XmlElement xmlMessages)
        {
            // Mode and parent id are read once per batch, so every message in it sees the same
            // values.
            EATLUIMode atlMode =
                    (EATLUIMode)ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value;
            // In the ConfoFRAP mode a different event type filter applies below.
            bool isAcquiringFRAPPhase = atlMode == EATLUIMode.eATLUIMode_ConfoFRAP;
            // Default parent for events without a DCCollectionID attribute.
            uint lastValidParentDC = ServerStateNode_Root.Instance.Acquire.ATL.CurrentDCParentID.Value;

            // The collection and its attachment stay open across consecutive events with the same
            // parent.
            DMCollection parentDC = null;
            AcquisitionEventsAttachment attachment = null;
            foreach (XmlElement msg in xmlMessages.ChildNodes)
            {
                if (msg.Name.CompareTo("DALNELIOEvent") == 0)
                {
                    // Get the AcquisitionPartCollection if new
                    uint parentId = lastValidParentDC;
                    // An explicit collection id wins over the current ATL parent.
                    if (msg.HasAttribute("DCCollectionID"))
                    {
                        parentId = UInt32.Parse(msg.GetAttribute("DCCollectionID"), culture);
                    }
                    // A different parent: the open attachment is written back and its collection
                    // disposed before the next one is opened.
                    if (parentDC != null && parentDC.ElementID != parentId)
                    {
                        parentDC.SetAttachment(attachment, true);
                        parentDC.Dispose();
                        attachment = null;
                        parentDC = null;
                    }
                    if (parentDC == null)
                    {
                        // A failed lookup is traced, and this event is dropped; the next event
                        // retries the lookup, since parentDC is null again.
                        try
                        {
                            parentDC =
                                DataManager.GetElementAs<DMCollection>((int)parentId);
                            attachment = new AcquisitionEventsAttachment();
                            parentDC.GetAttachment(attachment);
                        }
                        catch (Exception ex)
                        {
                            DebugTracer tracer = new DebugTracer();
                            tracer.Write(ex);
                            tracer.Trace();
                            parentDC = null;
                            attachment = null;
                        }
                    }
                    // The server sends the 64-bit file time as two 32-bit halves: high shifted 32
                    // bits plus low. Example: high 1, low 5 gives 4294967301.
                    if (parentDC != null)
                    {
                        // Create an event
                        AcquisitionEvent evt = new AcquisitionEvent
                                                      {
                                                          Name = msg.GetAttribute("Name"),
                                                          FileTime =
                                                              ((long) UInt32.Parse(msg.GetAttribute("TimeStampHigh")) << 32)
                                                              + UInt32.Parse(msg.GetAttribute("TimeStampLow")),
                                                          Type = Int32.Parse(msg.GetAttribute("Type")),
                                                          Description = msg.GetAttribute("Description"),
                                                          RelativeTime =
                                                              Double.Parse(msg.GetAttribute("RelativeTime"),
                                                                           culture),
                                                          TrigChannel = Int32.Parse(msg.GetAttribute("TrigChannel"))
                                                      };

                        // Calculate exact relative time based on first marker
                        DateTime firstTimeStamp =
                            Quantification.QuantifyEventMarkerManager.GetFirstTimeStamp(parentDC);
                        // When the collection has a first marker, relative time becomes seconds
                        // since that marker, replacing the server's value.
                        if (firstTimeStamp > DateTime.MinValue)
                        {
                            try
                            {
                                // FromFileTime gives local time, the same kind the first marker is
                                // compared in.
                                DateTime time = DateTime.FromFileTime(evt.FileTime);
                                TimeSpan timeSpan = time.Subtract(firstTimeStamp);
                                evt.RelativeTime = timeSpan.TotalSeconds;
                            }
                            catch (Exception ex)
                            {
                                DebugTracer tracer = new DebugTracer();
                                tracer.Write(ex);
                                tracer.Trace();
                                return;
                            }
                        }

                        // Parse optional attributes
                        evt.bShowInGraph = true;
                        // Both display flags default to true; only the exact value "1" keeps one
                        // true when the attribute is present.
                        if (msg.HasAttribute("ShowInGraph"))
                        {
                            evt.bShowInGraph = msg.GetAttribute("ShowInGraph") == "1";
                        }
                        evt.bShowInEventList = true;
                        if (msg.HasAttribute("ShowInEventList"))
                        {
                            evt.bShowInEventList = msg.GetAttribute("ShowInEventList") == "1";
                        }

                        // Child TS elements add extra timestamps, each with its own file time and
                        // relative time; other children are ignored.
                        foreach (XmlElement time in msg)
                        {
                            if (time.Name.CompareTo("TS") == 0)
                            {
                                AcquisitionEvent.TimeInfo extraTime = new AcquisitionEvent.TimeInfo();
                                extraTime.FileTime =
                                    ((long)UInt32.Parse(time.GetAttribute("TimeStampHigh")) << 32)
                                    + UInt32.Parse(time.GetAttribute("TimeStampLow"));
                                extraTime.RelativeTime = Double.Parse(time.GetAttribute("RelativeTime"), culture);
                                evt.ExtraTimeStamps.Add(extraTime);
                            }
                        }

                        bool showEvent;
                        // hide event types 0x02, 0x03 and 0x04 in graph
                        showEvent = evt.Type != 0x03 && evt.Type != 0x04 && evt.Type != 0x02;
                        // During ConfoFRAP the filter above is replaced: only types 0x0A and 0x0B
                        // are kept.
                        if (isAcquiringFRAPPhase)
                        {
                            // only fast vs slow in graph
                            // (Type == 0x0A, 0x0B)
                            showEvent = evt.Type == 0x0A || evt.Type == 0x0B;
                        }
                        // Debug mode keeps all events, whatever their type.
                        if (showEvent || DebugSwitches.bDebugMode)
                        {
                            // Add event
                            bool mergedIntoPrevious = false;
                            // The new event merges into the first existing event whose Combine
                            // accepts it; otherwise it is appended.
                            foreach (AcquisitionEvent curevt in attachment.EventList)
                            {
                                mergedIntoPrevious = curevt.Combine(evt);
                                if (mergedIntoPrevious)
                                {
                                    break;
                                }
                            }
                            if (!mergedIntoPrevious)
                            {
                                attachment.EventList.Add(evt);
                            }
                        }
                    }
                }
                else
                {
                    // Any other tag goes to its registered handler; tags with none are ignored.
                    String tagName = msg.Name;
                    if (this.asyncMessageHandlers.ContainsKey(tagName))
                    {
                        this.asyncMessageHandlers[tagName](msg);
                    }
                }
            }
            // Attach event if last parent no longer in list
            if (parentDC != null)
            {
                // The collection still open after the loop is written back and disposed.
                parentDC.SetAttachment(attachment, true);
                parentDC.Dispose();
            }
        }

        /// <summary>
        /// Registers the handler for a tag, replacing any handler that tag already had.
        /// </summary>
        public void AttachAsyncMessageHandler(String tagName, AsyncMessageDelegate handler)
        {
            if (this.asyncMessageHandlers.ContainsKey(tagName))
            {
                this.asyncMessageHandlers.Remove(tagName);
            }
            this.asyncMessageHandlers.Add(tagName, handler);
        }

        /// <summary>
        /// Removes the handler for a tag; an unknown tag is ignored.
        /// </summary>
        public void DetachAsyncMessageHandler(String tagName)
        {
            if (this.asyncMessageHandlers.ContainsKey(tagName))
            {
                this.asyncMessageHandlers.Remove(tagName);
            }
        }

        /// <summary>
        /// Maps an active index to a camera channel. Indexes inside the channel list give that
        /// channel (negative ones give null); past the list, the autofocus WF channel while
        /// autofocus is live, else null.
        /// </summary>
        private static ServerStateNode_CameraChannel GetChannelFromIndex(int activeIndex)
        {
            // The autofocus luts need special deal
            bool isAfLive = ServerStateNode_Root.Instance.Camera.AutoFocusHSChannel.IsActive.Value;
            // Null lets the live LUT refresh return early.
            ServerStateNode_CameraChannel channel = null;

            // Only one channel per color
            if (activeIndex < ServerStateNode_Root.Instance.Camera.ChannelList.Count)
            {
                if (activeIndex >= 0)
                {
                    channel = (ServerStateNode_CameraChannel)ServerStateNode_Root.Instance.Camera.ChannelList[activeIndex];
                }
            }
            else if (isAfLive)
            {
                channel = ServerStateNode_Root.Instance.Camera.AutoFocusHSChannel.WFChannel;
            }
            return channel;
        }

        /// <summary>
        /// True for an index past the camera channel list while autofocus is live; that index is
        /// the autofocus channel, kept in the last LUT slot.
        /// </summary>
        private static bool IsAutoFocusHSChannel(int activeIndex)
        {
            bool isAfLive = ServerStateNode_Root.Instance.Camera.AutoFocusHSChannel.IsActive.Value;
            return activeIndex >= ServerStateNode_Root.Instance.Camera.ChannelList.Count && isAfLive;
        }
    }
}
