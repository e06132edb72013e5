namespace ResLibrary {
    public partial class Resources {
        
        public static string ID_Process_STEDPSFGenerator {
            get {
                return ResourceManager.GetString("ID_Process_STEDPSFGenerator", resourceCulture);
            }
        }
        
        public static string ID_Process_Threshold_Suffix {
            get {
                return ResourceManager.GetString("ID_Process_Threshold_Suffix", resourceCulture);
            }
        }
        
        public static string ID_Process_Thresholding {
            get {
                return ResourceManager.GetString("ID_Process_Thresholding", resourceCulture);
            }
        }
        
        public static string ID_Process_TopHat {
            get {
                return ResourceManager.GetString("ID_Process_TopHat", resourceCulture);
            }
        }
        
        public static string ID_Process_Topo {
            get {
                return ResourceManager.GetString("ID_Process_Topo", resourceCulture);
            }
        }
        
        public static string ID_Process_Topo3D {
            get {
                return ResourceManager.GetString("ID_Process_Topo3D", resourceCulture);
            }
        }
        
        public static string ID_Process_TopoFilter {
            get {
                return ResourceManager.GetString("ID_Process_TopoFilter", resourceCulture);
            }
        }
        
        public static string ID_Process_Trim {
            get {
                return ResourceManager.GetString("ID_Process_Trim", resourceCulture);
            }
        }
        
        public static string ID_Process_Visualization {
            get {
                return ResourceManager.GetString("ID_Process_Visualization", resourceCulture);
            }
        }
        
        public static string ID_ProcessDyeSepAuto_AllZeros {
            get {
                return ResourceManager.GetString("ID_ProcessDyeSepAuto_AllZeros", resourceCulture);
            }
        }
        
        public static string ID_ProcessResize_ImageTooBig {
            get {
                return ResourceManager.GetString("ID_ProcessResize_ImageTooBig", resourceCulture);
            }
        }
        
        public static string ID_ProcessResize_SizeCheckFailed {
            get {
                return ResourceManager.GetString("ID_ProcessResize_SizeCheckFailed", resourceCulture);
            }
        }
        
        public static string ID_PRODUCT {
            get {
                return ResourceManager.GetString("ID_PRODUCT", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalciumConcentrationCalculator_Apply {
            get {
                return ResourceManager.GetString("ID_QuantificationCalciumConcentrationCalculator_Apply", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalciumConcentrationCalculator_CalcF0 {
            get {
                return ResourceManager.GetString("ID_QuantificationCalciumConcentrationCalculator_CalcF0", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalciumConcentrationCalculator_DefF0 {
            get {
                return ResourceManager.GetString("ID_QuantificationCalciumConcentrationCalculator_DefF0", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalciumConcentrationCalculator_FormulaHeader {
            get {
                return ResourceManager.GetString("ID_QuantificationCalciumConcentrationCalculator_FormulaHeader", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalciumConcentrationCalculator_Header {
            get {
                return ResourceManager.GetString("ID_QuantificationCalciumConcentrationCalculator_Header", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalciumConcentrationCalculator_SelRoiF0 {
            get {
                return ResourceManager.GetString("ID_QuantificationCalciumConcentrationCalculator_SelRoiF0", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalculator_CalciumImaging {
            get {
                return ResourceManager.GetString("ID_QuantificationCalculator_CalciumImaging", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalculator_Calculate {
            get {
                return ResourceManager.GetString("ID_QuantificationCalculator_Calculate", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalculator_DeleteParams {
            get {
                return ResourceManager.GetString("ID_QuantificationCalculator_DeleteParams", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalculator_ErrLoadingParameterSet {
            get {
                return ResourceManager.GetString("ID_QuantificationCalculator_ErrLoadingParameterSet", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalculator_InvalidParams {
            get {
                return ResourceManager.GetString("ID_QuantificationCalculator_InvalidParams", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalculator_LoadSaveParamsHeader {
            get {
                return ResourceManager.GetString("ID_QuantificationCalculator_LoadSaveParamsHeader", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalculator_MissingParameter {
            get {
                return ResourceManager.GetString("ID_QuantificationCalculator_MissingParameter", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalculator_MissingParameterSet {
            get {
                return ResourceManager.GetString("ID_QuantificationCalculator_MissingParameterSet", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalculator_MsgDeleteParams {
            get {
                return ResourceManager.GetString("ID_QuantificationCalculator_MsgDeleteParams", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalculator_NoLicense {
            get {
                return ResourceManager.GetString("ID_QuantificationCalculator_NoLicense", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalculator_None {
            get {
                return ResourceManager.GetString("ID_QuantificationCalculator_None", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalculator_RelFluo {
            get {
                return ResourceManager.GetString("ID_QuantificationCalculator_RelFluo", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalculator_ROIChannel {
            get {
                return ResourceManager.GetString("ID_QuantificationCalculator_ROIChannel", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalculator_SaveParams {
            get {
                return ResourceManager.GetString("ID_QuantificationCalculator_SaveParams", resourceCulture);
            }
        }
        
        public static string ID_QuantificationCalculator_SetBackgroundROI {
            get {
                return ResourceManager.GetString("ID_QuantificationCalculator_SetBackgroundROI", resourceCulture);
            }
        }
        
        public static string ID_QuantificationChartContextMenu_MenuAdd {
            get {
                return ResourceManager.GetString("ID_QuantificationChartContextMenu_MenuAdd", resourceCulture);
            }
        }
        
        public static string ID_QuantificationChartContextMenu_MenuBarGraph {
            get {
                return ResourceManager.GetString("ID_QuantificationChartContextMenu_MenuBarGraph", resourceCulture);
            }
        }
        
        public static string ID_QuantificationChartContextMenu_MenuDataPicker {
            get {
                return ResourceManager.GetString("ID_QuantificationChartContextMenu_MenuDataPicker", resourceCulture);
            }
        }
        
        public static string ID_QuantificationChartContextMenu_MenuDelete {
            get {
                return ResourceManager.GetString("ID_QuantificationChartContextMenu_MenuDelete", resourceCulture);
            }
        }
        
        public static string ID_QuantificationChartContextMenu_MenuExport {
            get {
                return ResourceManager.GetString("ID_QuantificationChartContextMenu_MenuExport", resourceCulture);
            }
        }
        
        public static string ID_QuantificationChartContextMenu_MenuExportAll {
            get {
                return ResourceManager.GetString("ID_QuantificationChartContextMenu_MenuExportAll", resourceCulture);
            }
        }
        
        public static string ID_QuantificationChartContextMenu_MenuExportToDyeDB {
            get {
                return ResourceManager.GetString("ID_QuantificationChartContextMenu_MenuExportToDyeDB", resourceCulture);
            }
        }
        
        public static string ID_QuantificationChartContextMenu_MenuGraphView {
            get {
                return ResourceManager.GetString("ID_QuantificationChartContextMenu_MenuGraphView", resourceCulture);
            }
        }
        
        public static string ID_QuantificationChartContextMenu_MenuLineGraph {
            get {
                return ResourceManager.GetString("ID_QuantificationChartContextMenu_MenuLineGraph", resourceCulture);
            }
        }
        
        public static string ID_QuantificationChartContextMenu_MenuRangeMarker {
            get {
                return ResourceManager.GetString("ID_QuantificationChartContextMenu_MenuRangeMarker", resourceCulture);
            }
        }
        
        public static string ID_QuantificationChartContextMenu_MenuRangeSelection {
            get {
                return ResourceManager.GetString("ID_QuantificationChartContextMenu_MenuRangeSelection", resourceCulture);
            }
        }
        
        public static string ID_QuantificationChartContextMenu_MenuScaling {
            get {
                return ResourceManager.GetString("ID_QuantificationChartContextMenu_MenuScaling", resourceCulture);
            }
        }
        
        public static string ID_QuantificationChartContextMenu_MenuShowData {
            get {
                return ResourceManager.GetString("ID_QuantificationChartContextMenu_MenuShowData", resourceCulture);
            }
        }
        
        public static string ID_QuantificationChartContextMenu_MenuZoom {
            get {
                return ResourceManager.GetString("ID_QuantificationChartContextMenu_MenuZoom", resourceCulture);
            }
        }
        
        public static string ID_QuantificationComputers_FreeCalc {
            get {
                return ResourceManager.GetString("ID_QuantificationComputers_FreeCalc", resourceCulture);
            }
        }
        
        public static string ID_QuantificationComputers_Label {
            get {
                return ResourceManager.GetString("ID_QuantificationComputers_Label", resourceCulture);
            }
        }
        
        public static string ID_QuantificationImageRatioCalculator_ApplyRmax {
            get {
                return ResourceManager.GetString("ID_QuantificationImageRatioCalculator_ApplyRmax", resourceCulture);
            }
        }
        
        public static string ID_QuantificationImageRatioCalculator_ApplyRmin {
            get {
                return ResourceManager.GetString("ID_QuantificationImageRatioCalculator_ApplyRmin", resourceCulture);
            }
        }
        
        public static string ID_QuantificationImageRatioCalculator_AutoScaling {
            get {
                return ResourceManager.GetString("ID_QuantificationImageRatioCalculator_AutoScaling", resourceCulture);
            }
        }
        
        public static string ID_QuantificationImageRatioCalculator_Background {
            get {
                return ResourceManager.GetString("ID_QuantificationImageRatioCalculator_Background", resourceCulture);
            }
        }
        
        public static string ID_QuantificationImageRatioCalculator_DefRminmax {
            get {
                return ResourceManager.GetString("ID_QuantificationImageRatioCalculator_DefRminmax", resourceCulture);
            }
        }
        
        public static string ID_QuantificationImageRatioCalculator_GrynkiewizFormula {
            get {
                return ResourceManager.GetString("ID_QuantificationImageRatioCalculator_GrynkiewizFormula", resourceCulture);
            }
        }
        
        public static string ID_QuantificationImageRatioCalculator_ImageScaling {
            get {
                return ResourceManager.GetString("ID_QuantificationImageRatioCalculator_ImageScaling", resourceCulture);
            }
        }
        
        public static string ID_QuantificationImageRatioCalculator_ImageScalingMax {
            get {
                return ResourceManager.GetString("ID_QuantificationImageRatioCalculator_ImageScalingMax", resourceCulture);
            }
        }
        
        public static string ID_QuantificationImageRatioCalculator_ImageScalingMin {
            get {
                return ResourceManager.GetString("ID_QuantificationImageRatioCalculator_ImageScalingMin", resourceCulture);
            }
        }
        
        public static string ID_QuantificationImageRatioCalculator_InvalidParam {
            get {
                return ResourceManager.GetString("ID_QuantificationImageRatioCalculator_InvalidParam", resourceCulture);
            }
        }
        
        public static string ID_QuantificationImageRatioCalculator_PanelFormulaHeader {
            get {
                return ResourceManager.GetString("ID_QuantificationImageRatioCalculator_PanelFormulaHeader", resourceCulture);
            }
        }
        
        public static string ID_QuantificationImageRatioCalculator_PanelParamsHeader {
            get {
                return ResourceManager.GetString("ID_QuantificationImageRatioCalculator_PanelParamsHeader", resourceCulture);
            }
        }
        
        public static string ID_QuantificationImageRatioCalculator_Ratio {
            get {
                return ResourceManager.GetString("ID_QuantificationImageRatioCalculator_Ratio", resourceCulture);
            }
        }
        
        public static string ID_QuantificationImageRatioCalculator_SelectRoi {
            get {
                return ResourceManager.GetString("ID_QuantificationImageRatioCalculator_SelectRoi", resourceCulture);
            }
        }
        
        public static string ID_QuantificationIntensityTool_Histogram {
            get {
                return ResourceManager.GetString("ID_QuantificationIntensityTool_Histogram", resourceCulture);
            }
        }
        
        public static string ID_QuantificationIntensityTool_LineProfile {
            get {
                return ResourceManager.GetString("ID_QuantificationIntensityTool_LineProfile", resourceCulture);
            }
        }
        
        public static string ID_QuantificationIntensityTool_PSF {
            get {
                return ResourceManager.GetString("ID_QuantificationIntensityTool_PSF", resourceCulture);
            }
        }
        
        public static string ID_QuantificationIntensityTool_StackProfile {
            get {
                return ResourceManager.GetString("ID_QuantificationIntensityTool_StackProfile", resourceCulture);
            }
        }
        
        public static string ID_QuantificationMotionTool_Object {
            get {
                return ResourceManager.GetString("ID_QuantificationMotionTool_Object", resourceCulture);
            }
        }
        
        public static string ID_QuantificationMotionTool_Vector {
            get {
                return ResourceManager.GetString("ID_QuantificationMotionTool_Vector", resourceCulture);
            }
        }
        
        public static string ID_QuantificationPsfParameters_AvgProjection {
            get {
                return ResourceManager.GetString("ID_QuantificationPsfParameters_AvgProjection", resourceCulture);
            }
        }
        
        public static string ID_QuantificationPsfParameters_Header {
            get {
                return ResourceManager.GetString("ID_QuantificationPsfParameters_Header", resourceCulture);
            }
        }
        
        public static string ID_QuantificationPsfParameters_Horizontal {
            get {
                return ResourceManager.GetString("ID_QuantificationPsfParameters_Horizontal", resourceCulture);
            }
        }
        
        public static string ID_QuantificationPsfParameters_PeakFinder {
            get {
                return ResourceManager.GetString("ID_QuantificationPsfParameters_PeakFinder", resourceCulture);
            }
        }
        
        public static string ID_QuantificationPsfParameters_PeakFinderGraphOptions {
            get {
                return ResourceManager.GetString("ID_QuantificationPsfParameters_PeakFinderGraphOptions", resourceCulture);
            }
        }
        
        public static string ID_QuantificationPsfParameters_ShowHalfMaxima {
            get {
                return ResourceManager.GetString("ID_QuantificationPsfParameters_ShowHalfMaxima", resourceCulture);
            }
        }
        
        public static string ID_QuantificationPsfParameters_ShowThreshold {
            get {
                return ResourceManager.GetString("ID_QuantificationPsfParameters_ShowThreshold", resourceCulture);
            }
        }
        
        public static string ID_QuantificationPsfParameters_ShowWeight {
            get {
                return ResourceManager.GetString("ID_QuantificationPsfParameters_ShowWeight", resourceCulture);
            }
        }
        
        public static string ID_QuantificationPsfParameters_Threshold {
            get {
                return ResourceManager.GetString("ID_QuantificationPsfParameters_Threshold", resourceCulture);
            }
        }
        
        public static string ID_QuantificationPsfParameters_Vertical {
            get {
                return ResourceManager.GetString("ID_QuantificationPsfParameters_Vertical", resourceCulture);
            }
        }
        
        public static string ID_QuantificationPsfParameters_Width {
            get {
                return ResourceManager.GetString("ID_QuantificationPsfParameters_Width", resourceCulture);
            }
        }
        
        public static string ID_QuantificationRoiChannelCalculator_FormulaHeader {
            get {
                return ResourceManager.GetString("ID_QuantificationRoiChannelCalculator_FormulaHeader", resourceCulture);
            }
        }
        
        public static string ID_QuantificationRoiChannelCalculator_Graph {
            get {
                return ResourceManager.GetString("ID_QuantificationRoiChannelCalculator_Graph", resourceCulture);
            }
        }
        
        public static string ID_QuantificationRoiChannelCalculator_Header {
            get {
                return ResourceManager.GetString("ID_QuantificationRoiChannelCalculator_Header", resourceCulture);
            }
        }
        
        public static string ID_QuantificationSingleChartObserver_BleachPointLightOff {
            get {
                return ResourceManager.GetString("ID_QuantificationSingleChartObserver_BleachPointLightOff", resourceCulture);
            }
        }
        
        public static string ID_QuantificationSingleChartObserver_BleachPointLightOn {
            get {
                return ResourceManager.GetString("ID_QuantificationSingleChartObserver_BleachPointLightOn", resourceCulture);
            }
        }
        
        public static string ID_QuantificationSingleChartObserver_ChangeRequest {
            get {
                return ResourceManager.GetString("ID_QuantificationSingleChartObserver_ChangeRequest", resourceCulture);
            }
        }
        
        public static string ID_QuantificationSingleChartObserver_FinishPause {
            get {
                return ResourceManager.GetString("ID_QuantificationSingleChartObserver_FinishPause", resourceCulture);
            }
        }
        
        public static string ID_QuantificationSingleChartObserver_PrepareScan {
            get {
                return ResourceManager.GetString("ID_QuantificationSingleChartObserver_PrepareScan", resourceCulture);
            }
        }
        
        public static string ID_QuantificationSingleChartObserver_StartPause {
            get {
                return ResourceManager.GetString("ID_QuantificationSingleChartObserver_StartPause", resourceCulture);
            }
        }
        
        public static string ID_QuantificationSingleChartObserver_StartScan {
            get {
                return ResourceManager.GetString("ID_QuantificationSingleChartObserver_StartScan", resourceCulture);
            }
        }
        
        public static string ID_QuantificationSingleChartObserver_SwitchJob {
            get {
                return ResourceManager.GetString("ID_QuantificationSingleChartObserver_SwitchJob", resourceCulture);
            }
        }
        
        public static string ID_QuantificationSingleChartObserver_SwitchJobEnd {
            get {
                return ResourceManager.GetString("ID_QuantificationSingleChartObserver_SwitchJobEnd", resourceCulture);
            }
        }
        
        public static string ID_QuantificationSingleChartObserver_TriggerIn {
            get {
                return ResourceManager.GetString("ID_QuantificationSingleChartObserver_TriggerIn", resourceCulture);
            }
        }
        
        public static string ID_QuantificationSingleChartObserver_TriggerOut {
            get {
                return ResourceManager.GetString("ID_QuantificationSingleChartObserver_TriggerOut", resourceCulture);
            }
        }
        
        public static string ID_QuantificationSingleChartObserver_TriggerOutOnEnd {
            get {
                return ResourceManager.GetString("ID_QuantificationSingleChartObserver_TriggerOutOnEnd", resourceCulture);
            }
        }
        
        public static string ID_QuantificationSingleChartObserver_TriggerOutOnFrame {
            get {
                return ResourceManager.GetString("ID_QuantificationSingleChartObserver_TriggerOutOnFrame", resourceCulture);
            }
        }
        
        public static string ID_QuantificationSingleChartObserver_TriggerOutOnStart {
            get {
                return ResourceManager.GetString("ID_QuantificationSingleChartObserver_TriggerOutOnStart", resourceCulture);
            }
        }
        
        public static string ID_QuantificationSingleChartObserver_Unspecific {
            get {
                return ResourceManager.GetString("ID_QuantificationSingleChartObserver_Unspecific", resourceCulture);
            }
        }
        
        public static string ID_QuantificationSingleChartObserver_UserComment {
            get {
                return ResourceManager.GetString("ID_QuantificationSingleChartObserver_UserComment", resourceCulture);
            }
        }
        
        public static string ID_QuantificationSingleChartObserver_WaitTriggerIn {
            get {
                return ResourceManager.GetString("ID_QuantificationSingleChartObserver_WaitTriggerIn", resourceCulture);
            }
        }
        
        public static string ID_QuantificationStackProfileDimID_Lines {
            get {
                return ResourceManager.GetString("ID_QuantificationStackProfileDimID_Lines", resourceCulture);
            }
        }
        
        public static string ID_QuantificationStackProfileDimID_LogicalChannel {
            get {
                return ResourceManager.GetString("ID_QuantificationStackProfileDimID_LogicalChannel", resourceCulture);
            }
        }
        
        public static string ID_QuantificationStackProfileDimID_LogicalT {
            get {
                return ResourceManager.GetString("ID_QuantificationStackProfileDimID_LogicalT", resourceCulture);
            }
        }
        
        public static string ID_QuantificationTool_Colocalization {
            get {
                return ResourceManager.GetString("ID_QuantificationTool_Colocalization", resourceCulture);
            }
        }
        
        public static string ID_QuantificationTool_Intensity {
            get {
                return ResourceManager.GetString("ID_QuantificationTool_Intensity", resourceCulture);
            }
        }
        
        public static string ID_QuantificationTool_Motion {
            get {
                return ResourceManager.GetString("ID_QuantificationTool_Motion", resourceCulture);
            }
        }
        
        public static string ID_QuantificationTool_None {
            get {
                return ResourceManager.GetString("ID_QuantificationTool_None", resourceCulture);
            }
        }
        
        public static string ID_Question_Overwrite {
            get {
                return ResourceManager.GetString("ID_Question_Overwrite", resourceCulture);
            }
        }
        
        public static string ID_ResizeTool_BitmapFailure {
            get {
                return ResourceManager.GetString("ID_ResizeTool_BitmapFailure", resourceCulture);
            }
        }
        
        public static string ID_ResizeTool_Failed {
            get {
                return ResourceManager.GetString("ID_ResizeTool_Failed", resourceCulture);
            }
        }
        
        public static string ID_ResizeTool_MemoryError {
            get {
                return ResourceManager.GetString("ID_ResizeTool_MemoryError", resourceCulture);
            }
        }
        
        public static string ID_ResizeTool_ResizeFailure {
            get {
                return ResourceManager.GetString("ID_ResizeTool_ResizeFailure", resourceCulture);
            }
        }
        
        public static string ID_ROIName_Scaling {
            get {
                return ResourceManager.GetString("ID_ROIName_Scaling", resourceCulture);
            }
        }
        
        public static string ID_Save_Title {
            get {
                return ResourceManager.GetString("ID_Save_Title", resourceCulture);
            }
        }
        
        public static string ID_SaveUnnecessary {
            get {
                return ResourceManager.GetString("ID_SaveUnnecessary", resourceCulture);
            }
        }
        
        public static string ID_SelectUSBUserForm_Caption {
            get {
                return ResourceManager.GetString("ID_SelectUSBUserForm_Caption", resourceCulture);
            }
        }
        
        public static string ID_SelectUSBUserForm_SelectUSBDrive {
            get {
                return ResourceManager.GetString("ID_SelectUSBUserForm_SelectUSBDrive", resourceCulture);
            }
        }
        
        public static string ID_SendErrorReportForm1_Caption {
            get {
                return ResourceManager.GetString("ID_SendErrorReportForm1_Caption", resourceCulture);
            }
        }
        
        public static string ID_SendErrorReportForm1_Label1 {
            get {
                return ResourceManager.GetString("ID_SendErrorReportForm1_Label1", resourceCulture);
            }
        }
        
        public static string ID_SendErrorReportForm1_Label2 {
            get {
                return ResourceManager.GetString("ID_SendErrorReportForm1_Label2", resourceCulture);
            }
        }
        
        public static string ID_SendErrorReportWaitWindow_Caption {
            get {
                return ResourceManager.GetString("ID_SendErrorReportWaitWindow_Caption", resourceCulture);
            }
        }
        
        public static string ID_SendErrorReportWaitWindow_Label {
            get {
                return ResourceManager.GetString("ID_SendErrorReportWaitWindow_Label", resourceCulture);
            }
        }
        
        public static string ID_ServerInterface_InfoText_CreateNewHWServer {
            get {
                return ResourceManager.GetString("ID_ServerInterface_InfoText_CreateNewHWServer", resourceCulture);
            }
        }
        
        public static string ID_ServerInterface_InfoText_FoundHWServer {
            get {
                return ResourceManager.GetString("ID_ServerInterface_InfoText_FoundHWServer", resourceCulture);
            }
        }
        
        public static string ID_ServerInterface_MsgBox_HWServerCmdError {
            get {
                return ResourceManager.GetString("ID_ServerInterface_MsgBox_HWServerCmdError", resourceCulture);
            }
        }
        
        public static string ID_ServerInterface_MsgBox_HWServerError {
            get {
                return ResourceManager.GetString("ID_ServerInterface_MsgBox_HWServerError", resourceCulture);
            }
        }
        
        public static string ID_ServerInterface_MsgBox_HWServerNoConnection {
            get {
                return ResourceManager.GetString("ID_ServerInterface_MsgBox_HWServerNoConnection", resourceCulture);
            }
        }
        
        public static string ID_ServerInterface_MsgBox_HWServerUpdateError {
            get {
                return ResourceManager.GetString("ID_ServerInterface_MsgBox_HWServerUpdateError", resourceCulture);
            }
        }
        
        public static string ID_STED_PSF_Generate {
            get {
                return ResourceManager.GetString("ID_STED_PSF_Generate", resourceCulture);
            }
        }
        
        public static string ID_STRING_Abort {
            get {
                return ResourceManager.GetString("ID_STRING_Abort", resourceCulture);
            }
        }
        
        public static string ID_STRING_Cancel {
            get {
                return ResourceManager.GetString("ID_STRING_Cancel", resourceCulture);
            }
        }
        
        public static string ID_STRING_Error {
            get {
                return ResourceManager.GetString("ID_STRING_Error", resourceCulture);
            }
        }
        
        public static string ID_STRING_Information {
            get {
                return ResourceManager.GetString("ID_STRING_Information", resourceCulture);
            }
        }
        
        public static string ID_STRING_No {
            get {
                return ResourceManager.GetString("ID_STRING_No", resourceCulture);
            }
        }
        
        public static string ID_STRING_Ok {
            get {
                return ResourceManager.GetString("ID_STRING_Ok", resourceCulture);
            }
        }
        
        public static string ID_STRING_Question {
            get {
                return ResourceManager.GetString("ID_STRING_Question", resourceCulture);
            }
        }
        
        public static string ID_STRING_Save {
            get {
                return ResourceManager.GetString("ID_STRING_Save", resourceCulture);
            }
        }
        
        public static string ID_STRING_Warning {
            get {
                return ResourceManager.GetString("ID_STRING_Warning", resourceCulture);
            }
        }
        
        public static string ID_STRING_Yes {
            get {
                return ResourceManager.GetString("ID_STRING_Yes", resourceCulture);
            }
        }
        
        public static string ID_TabControl_QuantifyMain_TabPageCalulators {
            get {
                return ResourceManager.GetString("ID_TabControl_QuantifyMain_TabPageCalulators", resourceCulture);
            }
        }
        
        public static string ID_TabControl_QuantifyMain_TabPageCharts {
            get {
                return ResourceManager.GetString("ID_TabControl_QuantifyMain_TabPageCharts", resourceCulture);
            }
        }
        
        public static string ID_TabControl_QuantifyMain_TabPageColocalizationCytoflurogram {
            get {
                return ResourceManager.GetString("ID_TabControl_QuantifyMain_TabPageColocalizationCytoflurogram", resourceCulture);
            }
        }
        
        public static string ID_TabControl_QuantifyMain_TabPageColocalizationMask {
            get {
                return ResourceManager.GetString("ID_TabControl_QuantifyMain_TabPageColocalizationMask", resourceCulture);
            }
        }
        
        public static string ID_TabControl_QuantifyMain_TabPageColocalizationVisualization {
            get {
                return ResourceManager.GetString("ID_TabControl_QuantifyMain_TabPageColocalizationVisualization", resourceCulture);
            }
        }
        
        public static string ID_TabControl_QuantifyMain_TabPageMotionChartsObject {
            get {
                return ResourceManager.GetString("ID_TabControl_QuantifyMain_TabPageMotionChartsObject", resourceCulture);
            }
        }
        
        public static string ID_TabControl_QuantifyMain_TabPageMotionDirectionVector {
            get {
                return ResourceManager.GetString("ID_TabControl_QuantifyMain_TabPageMotionDirectionVector", resourceCulture);
            }
        }
        
        public static string ID_TabControl_QuantifyMain_TabPageMotionFieldVector {
            get {
                return ResourceManager.GetString("ID_TabControl_QuantifyMain_TabPageMotionFieldVector", resourceCulture);
            }
        }
        
        public static string ID_TabControl_QuantifyMain_TabPageMotionSpeedVector {
            get {
                return ResourceManager.GetString("ID_TabControl_QuantifyMain_TabPageMotionSpeedVector", resourceCulture);
            }
        }
        
        public static string ID_TabControl_QuantifyMain_TabPageMotionStatisticsObject {
            get {
                return ResourceManager.GetString("ID_TabControl_QuantifyMain_TabPageMotionStatisticsObject", resourceCulture);
            }
        }
        
        public static string ID_TabControl_QuantifyMain_TabPageStatistics {
            get {
                return ResourceManager.GetString("ID_TabControl_QuantifyMain_TabPageStatistics", resourceCulture);
            }
        }
        
        public static string ID_TabControl_QuantifyTools_TabPageExperiment {
            get {
                return ResourceManager.GetString("ID_TabControl_QuantifyTools_TabPageExperiment", resourceCulture);
            }
        }
        
        public static string ID_TabControl_QuantifyTools_TabPageMotionSpy {
            get {
                return ResourceManager.GetString("ID_TabControl_QuantifyTools_TabPageMotionSpy", resourceCulture);
            }
        }
        
        public static string ID_TabControl_QuantifyTools_TabPageTools {
            get {
                return ResourceManager.GetString("ID_TabControl_QuantifyTools_TabPageTools", resourceCulture);
            }
        }
        
        public static string ID_TabControlAcquire_BeamPath {
            get {
                return ResourceManager.GetString("ID_TabControlAcquire_BeamPath", resourceCulture);
            }
        }
        
        public static string ID_TabControlAcquire_LightPath {
            get {
                return ResourceManager.GetString("ID_TabControlAcquire_LightPath", resourceCulture);
            }
        }
        
        public static string ID_TabControlBeamPath_BeamPath {
            get {
                return ResourceManager.GetString("ID_TabControlBeamPath_BeamPath", resourceCulture);
            }
        }
        
        public static string ID_TabControlBeamPath_LightPath {
            get {
                return ResourceManager.GetString("ID_TabControlBeamPath_LightPath", resourceCulture);
            }
        }
        
        public static string ID_Tool_Tip_Enable_Smartmove {
            get {
                return ResourceManager.GetString("ID_Tool_Tip_Enable_Smartmove", resourceCulture);
            }
        }
        
        public static string ID_ToolTip_AutoExposure {
            get {
                return ResourceManager.GetString("ID_ToolTip_AutoExposure", resourceCulture);
            }
        }
        
        public static string ID_ToolTip_BestFocus {
            get {
                return ResourceManager.GetString("ID_ToolTip_BestFocus", resourceCulture);
            }
        }
        
        public static string ID_ToolTip_ClickToGetOverlapInfo {
            get {
                return ResourceManager.GetString("ID_ToolTip_ClickToGetOverlapInfo", resourceCulture);
            }
        }
        
        public static string ID_ToolTip_ClickToGetSequencerInfo {
            get {
                return ResourceManager.GetString("ID_ToolTip_ClickToGetSequencerInfo", resourceCulture);
            }
        }
        
        public static string ID_ToolTip_ClickToGetSTEDInfo {
            get {
                return ResourceManager.GetString("ID_ToolTip_ClickToGetSTEDInfo", resourceCulture);
            }
        }
        
        public static string ID_ToolTip_ConfigureCamera {
            get {
                return ResourceManager.GetString("ID_ToolTip_ConfigureCamera", resourceCulture);
            }
        }
        
        public static string ID_ToolTip_LightModeFFIM {
            get {
                return ResourceManager.GetString("ID_ToolTip_LightModeFFIM", resourceCulture);
            }
        }
        
        public static string ID_ToolTip_LightModeFIM {
            get {
                return ResourceManager.GetString("ID_ToolTip_LightModeFIM", resourceCulture);
            }
        }
        
        public static string ID_ToolTip_LightModeIFW {
            get {
                return ResourceManager.GetString("ID_ToolTip_LightModeIFW", resourceCulture);
            }
        }
    }
}
