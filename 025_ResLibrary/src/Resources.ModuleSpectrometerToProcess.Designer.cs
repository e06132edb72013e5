namespace ResLibrary {

    public partial class Resources {
        public static string ID_ModuleSpectrometer_NoiseReduction {
            get {
                return ResourceManager.GetString("ID_ModuleSpectrometer_NoiseReduction", resourceCulture);
            }
        }
        public static string ID_ModuleSpectrometer_SaveSpectrum {
            get {
                return ResourceManager.GetString("ID_ModuleSpectrometer_SaveSpectrum", resourceCulture);
            }
        }
        public static string ID_ModuleSpectrometer_ShowMaximum {
            get {
                return ResourceManager.GetString("ID_ModuleSpectrometer_ShowMaximum", resourceCulture);
            }
        }
        public static string ID_ModuleSpectrometer_StartScan {
            get {
                return ResourceManager.GetString("ID_ModuleSpectrometer_StartScan", resourceCulture);
            }
        }
        public static string ID_ModuleSpectrometer_StopScan {
            get {
                return ResourceManager.GetString("ID_ModuleSpectrometer_StopScan", resourceCulture);
            }
        }
        public static string ID_ModuleSpectrometer_TimeInterval {
            get {
                return ResourceManager.GetString("ID_ModuleSpectrometer_TimeInterval", resourceCulture);
            }
        }
        public static string ID_ModuleStage_MF_ApplyAsymmetry {
            get {
                return ResourceManager.GetString("ID_ModuleStage_MF_ApplyAsymmetry", resourceCulture);
            }
        }
        public static string ID_ModuleStage_MF_ApplyZStack {
            get {
                return ResourceManager.GetString("ID_ModuleStage_MF_ApplyZStack", resourceCulture);
            }
        }
        public static string ID_ModuleStage_MF_CLEAR_ALL_POS {
            get {
                return ResourceManager.GetString("ID_ModuleStage_MF_CLEAR_ALL_POS", resourceCulture);
            }
        }
        public static string ID_ModuleStage_MF_CLEAR_POS {
            get {
                return ResourceManager.GetString("ID_ModuleStage_MF_CLEAR_POS", resourceCulture);
            }
        }
        public static string ID_ModuleStage_MF_LOAD_POS {
            get {
                return ResourceManager.GetString("ID_ModuleStage_MF_LOAD_POS", resourceCulture);
            }
        }
        public static string ID_ModuleStage_MF_MARK_POS {
            get {
                return ResourceManager.GetString("ID_ModuleStage_MF_MARK_POS", resourceCulture);
            }
        }
        public static string ID_ModuleStage_MF_MORE_POS {
            get {
                return ResourceManager.GetString("ID_ModuleStage_MF_MORE_POS", resourceCulture);
            }
        }
        public static string ID_ModuleStage_MF_REPLACE_POS {
            get {
                return ResourceManager.GetString("ID_ModuleStage_MF_REPLACE_POS", resourceCulture);
            }
        }
        public static string ID_ModuleStage_MF_SameZStack {
            get {
                return ResourceManager.GetString("ID_ModuleStage_MF_SameZStack", resourceCulture);
            }
        }
        public static string ID_ModuleStage_MF_SAVE_POS {
            get {
                return ResourceManager.GetString("ID_ModuleStage_MF_SAVE_POS", resourceCulture);
            }
        }
        public static string ID_ModuleStage_MF_SHOW_ALL_POS {
            get {
                return ResourceManager.GetString("ID_ModuleStage_MF_SHOW_ALL_POS", resourceCulture);
            }
        }
        public static string ID_ModuleStage_MF_ZOOM_IN {
            get {
                return ResourceManager.GetString("ID_ModuleStage_MF_ZOOM_IN", resourceCulture);
            }
        }
        public static string ID_ModuleStage_MF_ZOOM_OUT {
            get {
                return ResourceManager.GetString("ID_ModuleStage_MF_ZOOM_OUT", resourceCulture);
            }
        }
        public static string ID_ModuleStage_TileScan_KeepRawImages {
            get {
                return ResourceManager.GetString("ID_ModuleStage_TileScan_KeepRawImages", resourceCulture);
            }
        }
        public static string ID_ModuleStage_TileScan_MergedMaxSizeWarning {
            get {
                return ResourceManager.GetString("ID_ModuleStage_TileScan_MergedMaxSizeWarning", resourceCulture);
            }
        }
        public static string ID_ModuleStage_TileScan_MergeImages {
            get {
                return ResourceManager.GetString("ID_ModuleStage_TileScan_MergeImages", resourceCulture);
            }
        }
        public static string ID_ModuleStage_TileScan_ScanFieldSizeWarning {
            get {
                return ResourceManager.GetString("ID_ModuleStage_TileScan_ScanFieldSizeWarning", resourceCulture);
            }
        }
        public static string ID_ModuleStageMarkandFind {
            get {
                return ResourceManager.GetString("ID_ModuleStageMarkandFind", resourceCulture);
            }
        }
        public static string ID_ModuleStageTileScan {
            get {
                return ResourceManager.GetString("ID_ModuleStageTileScan", resourceCulture);
            }
        }
        public static string ID_ModuleSTEDPSFGenerator_FWHM {
            get {
                return ResourceManager.GetString("ID_ModuleSTEDPSFGenerator_FWHM", resourceCulture);
            }
        }
        public static string ID_ModuleTIRF_AutoCorrectionActivated {
            get {
                return ResourceManager.GetString("ID_ModuleTIRF_AutoCorrectionActivated", resourceCulture);
            }
        }
        public static string ID_ModuleTIRF_AutoCorrectionActivatedForManual {
            get {
                return ResourceManager.GetString("ID_ModuleTIRF_AutoCorrectionActivatedForManual", resourceCulture);
            }
        }
        public static string ID_ModuleTIRF_AutoCorrectionDeactivated {
            get {
                return ResourceManager.GetString("ID_ModuleTIRF_AutoCorrectionDeactivated", resourceCulture);
            }
        }
        public static string ID_ModuleTIRF_AutoCorrectionDeactivatedForManual {
            get {
                return ResourceManager.GetString("ID_ModuleTIRF_AutoCorrectionDeactivatedForManual", resourceCulture);
            }
        }
        public static string ID_ModuleTIRF_FastMode {
            get {
                return ResourceManager.GetString("ID_ModuleTIRF_FastMode", resourceCulture);
            }
        }
        public static string ID_ModuleTIRF_Tooltip_SensorGauge {
            get {
                return ResourceManager.GetString("ID_ModuleTIRF_Tooltip_SensorGauge", resourceCulture);
            }
        }
        public static string ID_ModuleTIRF_UsePDForAll {
            get {
                return ResourceManager.GetString("ID_ModuleTIRF_UsePDForAll", resourceCulture);
            }
        }
        public static string ID_ModuleTIRF_UsePDForAllForManual {
            get {
                return ResourceManager.GetString("ID_ModuleTIRF_UsePDForAllForManual", resourceCulture);
            }
        }
        public static string ID_ModuleTScan_AcquireNonStop {
            get {
                return ResourceManager.GetString("ID_ModuleTScan_AcquireNonStop", resourceCulture);
            }
        }
        public static string ID_ModuleTScan_Caption {
            get {
                return ResourceManager.GetString("ID_ModuleTScan_Caption", resourceCulture);
            }
        }
        public static string ID_ModuleTScan_CompleteTime {
            get {
                return ResourceManager.GetString("ID_ModuleTScan_CompleteTime", resourceCulture);
            }
        }
        public static string ID_ModuleTScan_Cycle {
            get {
                return ResourceManager.GetString("ID_ModuleTScan_Cycle", resourceCulture);
            }
        }
        public static string ID_ModuleTScan_DeltaT {
            get {
                return ResourceManager.GetString("ID_ModuleTScan_DeltaT", resourceCulture);
            }
        }
        public static string ID_ModuleTScan_Duration {
            get {
                return ResourceManager.GetString("ID_ModuleTScan_Duration", resourceCulture);
            }
        }
        public static string ID_ModuleTScan_Frames {
            get {
                return ResourceManager.GetString("ID_ModuleTScan_Frames", resourceCulture);
            }
        }
        public static string ID_ModuleTScan_Lines {
            get {
                return ResourceManager.GetString("ID_ModuleTScan_Lines", resourceCulture);
            }
        }
        public static string ID_ModuleTScan_Minimize {
            get {
                return ResourceManager.GetString("ID_ModuleTScan_Minimize", resourceCulture);
            }
        }
        public static string ID_ModuleTScan_PageTimeInterval_Label {
            get {
                return ResourceManager.GetString("ID_ModuleTScan_PageTimeInterval_Label", resourceCulture);
            }
        }
        public static string ID_ModuleTScan_Reset {
            get {
                return ResourceManager.GetString("ID_ModuleTScan_Reset", resourceCulture);
            }
        }
        public static string ID_ModuleTScan_Stacks {
            get {
                return ResourceManager.GetString("ID_ModuleTScan_Stacks", resourceCulture);
            }
        }
        public static string ID_ModuleTScan_Submit {
            get {
                return ResourceManager.GetString("ID_ModuleTScan_Submit", resourceCulture);
            }
        }
        public static string ID_ModuleTScan_TriggerIN {
            get {
                return ResourceManager.GetString("ID_ModuleTScan_TriggerIN", resourceCulture);
            }
        }
        public static string ID_ModuleTScan_TriggerOUT {
            get {
                return ResourceManager.GetString("ID_ModuleTScan_TriggerOUT", resourceCulture);
            }
        }
        public static string ID_ModuleXYScan_AutoApply {
            get {
                return ResourceManager.GetString("ID_ModuleXYScan_AutoApply", resourceCulture);
            }
        }
        public static string ID_ModuleXYScan_Caption {
            get {
                return ResourceManager.GetString("ID_ModuleXYScan_Caption", resourceCulture);
            }
        }
        public static string ID_ModuleXYScan_Format {
            get {
                return ResourceManager.GetString("ID_ModuleXYScan_Format", resourceCulture);
            }
        }
        public static string ID_ModuleXYScan_ImageDimensions {
            get {
                return ResourceManager.GetString("ID_ModuleXYScan_ImageDimensions", resourceCulture);
            }
        }
        public static string ID_ModuleXYScan_MaxResolution {
            get {
                return ResourceManager.GetString("ID_ModuleXYScan_MaxResolution", resourceCulture);
            }
        }
        public static string ID_ModuleXYScan_MotCorrGoTo {
            get {
                return ResourceManager.GetString("ID_ModuleXYScan_MotCorrGoTo", resourceCulture);
            }
        }
        public static string ID_ModuleXYScan_MotCorrName {
            get {
                return ResourceManager.GetString("ID_ModuleXYScan_MotCorrName", resourceCulture);
            }
        }
        public static string ID_ModuleXYScan_MotCorrReset {
            get {
                return ResourceManager.GetString("ID_ModuleXYScan_MotCorrReset", resourceCulture);
            }
        }
        public static string ID_ModuleXYScan_MotCorrSet {
            get {
                return ResourceManager.GetString("ID_ModuleXYScan_MotCorrSet", resourceCulture);
            }
        }
        public static string ID_ModuleXYScan_PixelSize {
            get {
                return ResourceManager.GetString("ID_ModuleXYScan_PixelSize", resourceCulture);
            }
        }
        public static string ID_ModuleXYScan_ScanFieldRotation {
            get {
                return ResourceManager.GetString("ID_ModuleXYScan_ScanFieldRotation", resourceCulture);
            }
        }
        public static string ID_ModuleXYScan_Speed {
            get {
                return ResourceManager.GetString("ID_ModuleXYScan_Speed", resourceCulture);
            }
        }
        public static string ID_ModuleXYScan_Visualize {
            get {
                return ResourceManager.GetString("ID_ModuleXYScan_Visualize", resourceCulture);
            }
        }
        public static string ID_ModuleXYScan_ZoomFactor {
            get {
                return ResourceManager.GetString("ID_ModuleXYScan_ZoomFactor", resourceCulture);
            }
        }
        public static string ID_ModuleXYScan_ZoomIn {
            get {
                return ResourceManager.GetString("ID_ModuleXYScan_ZoomIn", resourceCulture);
            }
        }
        public static string ID_ModuleXYScan_ZoomPanePercentage {
            get {
                return ResourceManager.GetString("ID_ModuleXYScan_ZoomPanePercentage", resourceCulture);
            }
        }
        public static string ID_ModuleZScan_Begin {
            get {
                return ResourceManager.GetString("ID_ModuleZScan_Begin", resourceCulture);
            }
        }
        public static string ID_ModuleZScan_Caption {
            get {
                return ResourceManager.GetString("ID_ModuleZScan_Caption", resourceCulture);
            }
        }
        public static string ID_ModuleZScan_Center {
            get {
                return ResourceManager.GetString("ID_ModuleZScan_Center", resourceCulture);
            }
        }
        public static string ID_ModuleZScan_ConstantMode {
            get {
                return ResourceManager.GetString("ID_ModuleZScan_ConstantMode", resourceCulture);
            }
        }
        public static string ID_ModuleZScan_End {
            get {
                return ResourceManager.GetString("ID_ModuleZScan_End", resourceCulture);
            }
        }
        public static string ID_ModuleZScan_Focus {
            get {
                return ResourceManager.GetString("ID_ModuleZScan_Focus", resourceCulture);
            }
        }
        public static string ID_ModuleZScan_FocusPlane {
            get {
                return ResourceManager.GetString("ID_ModuleZScan_FocusPlane", resourceCulture);
            }
        }
        public static string ID_ModuleZScan_Goto {
            get {
                return ResourceManager.GetString("ID_ModuleZScan_Goto", resourceCulture);
            }
        }
        public static string ID_ModuleZScan_NoOfSteps {
            get {
                return ResourceManager.GetString("ID_ModuleZScan_NoOfSteps", resourceCulture);
            }
        }
        public static string ID_ModuleZScan_Optimized {
            get {
                return ResourceManager.GetString("ID_ModuleZScan_Optimized", resourceCulture);
            }
        }
        public static string ID_ModuleZScan_Plane {
            get {
                return ResourceManager.GetString("ID_ModuleZScan_Plane", resourceCulture);
            }
        }
        public static string ID_ModuleZScan_Steps {
            get {
                return ResourceManager.GetString("ID_ModuleZScan_Steps", resourceCulture);
            }
        }
        public static string ID_ModuleZScan_TravelRange {
            get {
                return ResourceManager.GetString("ID_ModuleZScan_TravelRange", resourceCulture);
            }
        }
        public static string ID_ModuleZScan_ySteps {
            get {
                return ResourceManager.GetString("ID_ModuleZScan_ySteps", resourceCulture);
            }
        }
        public static string ID_ModuleZScan_YVolume {
            get {
                return ResourceManager.GetString("ID_ModuleZScan_YVolume", resourceCulture);
            }
        }
        public static string ID_ModuleZScan_zSteps {
            get {
                return ResourceManager.GetString("ID_ModuleZScan_zSteps", resourceCulture);
            }
        }
        public static string ID_ModuleZScan_ZVolume {
            get {
                return ResourceManager.GetString("ID_ModuleZScan_ZVolume", resourceCulture);
            }
        }
        public static string ID_ModulStage_TileScan_Pagingfiles_Merge {
            get {
                return ResourceManager.GetString("ID_ModulStage_TileScan_Pagingfiles_Merge", resourceCulture);
            }
        }
        public static string ID_ModulStage_TileScan_VM_Merge {
            get {
                return ResourceManager.GetString("ID_ModulStage_TileScan_VM_Merge", resourceCulture);
            }
        }
        public static string ID_MultipleDeleteConfirm {
            get {
                return ResourceManager.GetString("ID_MultipleDeleteConfirm", resourceCulture);
            }
        }
        public static string ID_Open_Title {
            get {
                return ResourceManager.GetString("ID_Open_Title", resourceCulture);
            }
        }
        public static string ID_OpenUnnecessary {
            get {
                return ResourceManager.GetString("ID_OpenUnnecessary", resourceCulture);
            }
        }
        public static string ID_Overlay_Title {
            get {
                return ResourceManager.GetString("ID_Overlay_Title", resourceCulture);
            }
        }
        public static string ID_Process_ {
            get {
                return ResourceManager.GetString("ID_Process_", resourceCulture);
            }
        }
        public static string ID_Process_3DProjection {
            get {
                return ResourceManager.GetString("ID_Process_3DProjection", resourceCulture);
            }
        }
        public static string ID_Process_4PIDeconv {
            get {
                return ResourceManager.GetString("ID_Process_4PIDeconv", resourceCulture);
            }
        }
        public static string ID_Process_4PIDeconvSetting {
            get {
                return ResourceManager.GetString("ID_Process_4PIDeconvSetting", resourceCulture);
            }
        }
        public static string ID_Process_AddToBatch {
            get {
                return ResourceManager.GetString("ID_Process_AddToBatch", resourceCulture);
            }
        }
        public static string ID_Process_Adjust {
            get {
                return ResourceManager.GetString("ID_Process_Adjust", resourceCulture);
            }
        }
        public static string ID_Process_AdjustColour {
            get {
                return ResourceManager.GetString("ID_Process_AdjustColour", resourceCulture);
            }
        }
        public static string ID_Process_AdjustColour_Suffix {
            get {
                return ResourceManager.GetString("ID_Process_AdjustColour_Suffix", resourceCulture);
            }
        }
        public static string ID_Process_AdjustColours {
            get {
                return ResourceManager.GetString("ID_Process_AdjustColours", resourceCulture);
            }
        }
        public static string ID_Process_AdjustPhase {
            get {
                return ResourceManager.GetString("ID_Process_AdjustPhase", resourceCulture);
            }
        }
        public static string ID_Process_AdjustSharpness {
            get {
                return ResourceManager.GetString("ID_Process_AdjustSharpness", resourceCulture);
            }
        }
        public static string ID_Process_Apply {
            get {
                return ResourceManager.GetString("ID_Process_Apply", resourceCulture);
            }
        }
        public static string ID_Process_Arithmetic {
            get {
                return ResourceManager.GetString("ID_Process_Arithmetic", resourceCulture);
            }
        }
        public static string ID_Process_Auto {
            get {
                return ResourceManager.GetString("ID_Process_Auto", resourceCulture);
            }
        }
        public static string ID_Process_Background {
            get {
                return ResourceManager.GetString("ID_Process_Background", resourceCulture);
            }
        }
        public static string ID_Process_Background_Suffix {
            get {
                return ResourceManager.GetString("ID_Process_Background_Suffix", resourceCulture);
            }
        }
        public static string ID_Process_BackgroundSub {
            get {
                return ResourceManager.GetString("ID_Process_BackgroundSub", resourceCulture);
            }
        }
        public static string ID_Process_Baseline {
            get {
                return ResourceManager.GetString("ID_Process_Baseline", resourceCulture);
            }
        }
        public static string ID_Process_Baseline_Adjust {
            get {
                return ResourceManager.GetString("ID_Process_Baseline_Adjust", resourceCulture);
            }
        }
        public static string ID_Process_Blur {
            get {
                return ResourceManager.GetString("ID_Process_Blur", resourceCulture);
            }
        }
        public static string ID_Process_BorderStyle {
            get {
                return ResourceManager.GetString("ID_Process_BorderStyle", resourceCulture);
            }
        }
        public static string ID_Process_BottomHat {
            get {
                return ResourceManager.GetString("ID_Process_BottomHat", resourceCulture);
            }
        }
        public static string ID_Process_Cancel {
            get {
                return ResourceManager.GetString("ID_Process_Cancel", resourceCulture);
            }
        }
        public static string ID_Process_Close {
            get {
                return ResourceManager.GetString("ID_Process_Close", resourceCulture);
            }
        }
        public static string ID_Process_Colors {
            get {
                return ResourceManager.GetString("ID_Process_Colors", resourceCulture);
            }
        }
        public static string ID_Process_Combine {
            get {
                return ResourceManager.GetString("ID_Process_Combine", resourceCulture);
            }
        }
        public static string ID_Process_ContourPlot {
            get {
                return ResourceManager.GetString("ID_Process_ContourPlot", resourceCulture);
            }
        }
        public static string ID_Process_Correlation {
            get {
                return ResourceManager.GetString("ID_Process_Correlation", resourceCulture);
            }
        }
        public static string ID_Process_Correlation_Suffix {
            get {
                return ResourceManager.GetString("ID_Process_Correlation_Suffix", resourceCulture);
            }
        }
        public static string ID_Process_Crop {
            get {
                return ResourceManager.GetString("ID_Process_Crop", resourceCulture);
            }
        }
        public static string ID_Process_CropTool {
            get {
                return ResourceManager.GetString("ID_Process_CropTool", resourceCulture);
            }
        }
        public static string ID_Process_Deblur3D_MissingPSF {
            get {
                return ResourceManager.GetString("ID_Process_Deblur3D_MissingPSF", resourceCulture);
            }
        }
        public static string ID_Process_Deblur3D_NA_RI_Corretion_Needed {
            get {
                return ResourceManager.GetString("ID_Process_Deblur3D_NA_RI_Corretion_Needed", resourceCulture);
            }
        }
        public static string ID_Process_Deconv {
            get {
                return ResourceManager.GetString("ID_Process_Deconv", resourceCulture);
            }
        }
        public static string ID_Process_DeconvMethod {
            get {
                return ResourceManager.GetString("ID_Process_DeconvMethod", resourceCulture);
            }
        }
        public static string ID_Process_DeconvSecondImages {
            get {
                return ResourceManager.GetString("ID_Process_DeconvSecondImages", resourceCulture);
            }
        }
        public static string ID_Process_DeconvSourceImage {
            get {
                return ResourceManager.GetString("ID_Process_DeconvSourceImage", resourceCulture);
            }
        }
        public static string ID_Process_DeconvSourceImages {
            get {
                return ResourceManager.GetString("ID_Process_DeconvSourceImages", resourceCulture);
            }
        }
        public static string ID_Process_Dilation {
            get {
                return ResourceManager.GetString("ID_Process_Dilation", resourceCulture);
            }
        }
        public static string ID_Process_DistanceTransform {
            get {
                return ResourceManager.GetString("ID_Process_DistanceTransform", resourceCulture);
            }
        }
        public static string ID_Process_DyeSep {
            get {
                return ResourceManager.GetString("ID_Process_DyeSep", resourceCulture);
            }
        }
        public static string ID_Process_DyeSep_Auto {
            get {
                return ResourceManager.GetString("ID_Process_DyeSep_Auto", resourceCulture);
            }
        }
        public static string ID_Process_DyeSep_Automatic {
            get {
                return ResourceManager.GetString("ID_Process_DyeSep_Automatic", resourceCulture);
            }
        }
        public static string ID_Process_DyeSep_Manual {
            get {
                return ResourceManager.GetString("ID_Process_DyeSep_Manual", resourceCulture);
            }
        }
        public static string ID_Process_DyeSep_ManualDyeSep {
            get {
                return ResourceManager.GetString("ID_Process_DyeSep_ManualDyeSep", resourceCulture);
            }
        }
        public static string ID_Process_DyeSep_Spectral {
            get {
                return ResourceManager.GetString("ID_Process_DyeSep_Spectral", resourceCulture);
            }
        }
        public static string ID_Process_DyeSep_SpectralDyeSep {
            get {
                return ResourceManager.GetString("ID_Process_DyeSep_SpectralDyeSep", resourceCulture);
            }
        }
        public static string ID_Process_DyeSepAuto_InvalidSeries {
            get {
                return ResourceManager.GetString("ID_Process_DyeSepAuto_InvalidSeries", resourceCulture);
            }
        }
        public static string ID_Process_DyeSepChannel_WrongImageDims {
            get {
                return ResourceManager.GetString("ID_Process_DyeSepChannel_WrongImageDims", resourceCulture);
            }
        }
        public static string ID_Process_DyeSepManual_ChannelInts {
            get {
                return ResourceManager.GetString("ID_Process_DyeSepManual_ChannelInts", resourceCulture);
            }
        }
        public static string ID_Process_DyeSepSpectral {
            get {
                return ResourceManager.GetString("ID_Process_DyeSepSpectral", resourceCulture);
            }
        }
        public static string ID_Process_Edit {
            get {
                return ResourceManager.GetString("ID_Process_Edit", resourceCulture);
            }
        }
        public static string ID_Process_EliminateAutoFlu {
            get {
                return ResourceManager.GetString("ID_Process_EliminateAutoFlu", resourceCulture);
            }
        }
        public static string ID_Process_Erosion {
            get {
                return ResourceManager.GetString("ID_Process_Erosion", resourceCulture);
            }
        }
        public static string ID_Process_FilterSettings {
            get {
                return ResourceManager.GetString("ID_Process_FilterSettings", resourceCulture);
            }
        }
        public static string ID_Process_FRET {
            get {
                return ResourceManager.GetString("ID_Process_FRET", resourceCulture);
            }
        }
        public static string ID_Process_FRET_Calibration {
            get {
                return ResourceManager.GetString("ID_Process_FRET_Calibration", resourceCulture);
            }
        }
        public static string ID_Process_FRET_Efficiency {
            get {
                return ResourceManager.GetString("ID_Process_FRET_Efficiency", resourceCulture);
            }
        }
        public static string ID_Process_FRETCalc_LoadFailed {
            get {
                return ResourceManager.GetString("ID_Process_FRETCalc_LoadFailed", resourceCulture);
            }
        }
        public static string ID_Process_FRETCalc_SaveFailed {
            get {
                return ResourceManager.GetString("ID_Process_FRETCalc_SaveFailed", resourceCulture);
            }
        }
        public static string ID_Process_HighPass {
            get {
                return ResourceManager.GetString("ID_Process_HighPass", resourceCulture);
            }
        }
        public static string ID_Process_HSLColor_Suffix {
            get {
                return ResourceManager.GetString("ID_Process_HSLColor_Suffix", resourceCulture);
            }
        }
        public static string ID_Process_HSVColor_Suffix {
            get {
                return ResourceManager.GetString("ID_Process_HSVColor_Suffix", resourceCulture);
            }
        }
        public static string ID_Process_HSVColors {
            get {
                return ResourceManager.GetString("ID_Process_HSVColors", resourceCulture);
            }
        }
        public static string ID_Process_ImageAlignment {
            get {
                return ResourceManager.GetString("ID_Process_ImageAlignment", resourceCulture);
            }
        }
        public static string ID_Process_Interpolate {
            get {
                return ResourceManager.GetString("ID_Process_Interpolate", resourceCulture);
            }
        }
        public static string ID_Process_KernelFilter_3D {
            get {
                return ResourceManager.GetString("ID_Process_KernelFilter_3D", resourceCulture);
            }
        }
        public static string ID_Process_KernelFilter_Iterations {
            get {
                return ResourceManager.GetString("ID_Process_KernelFilter_Iterations", resourceCulture);
            }
        }
        public static string ID_Process_KernelFilter_Radius {
            get {
                return ResourceManager.GetString("ID_Process_KernelFilter_Radius", resourceCulture);
            }
        }
        public static string ID_Process_Lambda {
            get {
                return ResourceManager.GetString("ID_Process_Lambda", resourceCulture);
            }
        }
        public static string ID_Process_Lambda3D {
            get {
                return ResourceManager.GetString("ID_Process_Lambda3D", resourceCulture);
            }
        }
        public static string ID_Process_LUT {
            get {
                return ResourceManager.GetString("ID_Process_LUT", resourceCulture);
            }
        }
        public static string ID_Process_Mean {
            get {
                return ResourceManager.GetString("ID_Process_Mean", resourceCulture);
            }
        }
        public static string ID_Process_Median {
            get {
                return ResourceManager.GetString("ID_Process_Median", resourceCulture);
            }
        }
        public static string ID_Process_Merge {
            get {
                return ResourceManager.GetString("ID_Process_Merge", resourceCulture);
            }
        }
        public static string ID_Process_MergeChannel {
            get {
                return ResourceManager.GetString("ID_Process_MergeChannel", resourceCulture);
            }
        }
        public static string ID_Process_MergeDimensions {
            get {
                return ResourceManager.GetString("ID_Process_MergeDimensions", resourceCulture);
            }
        }
        public static string ID_Process_MergeFirstImages {
            get {
                return ResourceManager.GetString("ID_Process_MergeFirstImages", resourceCulture);
            }
        }
        public static string ID_Process_MergeImages {
            get {
                return ResourceManager.GetString("ID_Process_MergeImages", resourceCulture);
            }
        }
        public static string ID_Process_MergeOptions {
            get {
                return ResourceManager.GetString("ID_Process_MergeOptions", resourceCulture);
            }
        }
        public static string ID_Process_MergeRealWorldPos {
            get {
                return ResourceManager.GetString("ID_Process_MergeRealWorldPos", resourceCulture);
            }
        }
        public static string ID_Process_MergeSecondImages {
            get {
                return ResourceManager.GetString("ID_Process_MergeSecondImages", resourceCulture);
            }
        }
        public static string ID_Process_MergeSourceImages {
            get {
                return ResourceManager.GetString("ID_Process_MergeSourceImages", resourceCulture);
            }
        }
        public static string ID_Process_Minimum {
            get {
                return ResourceManager.GetString("ID_Process_Minimum", resourceCulture);
            }
        }
        public static string ID_Process_Morphological_Filters {
            get {
                return ResourceManager.GetString("ID_Process_Morphological_Filters", resourceCulture);
            }
        }
        public static string ID_Process_MosaicMerge {
            get {
                return ResourceManager.GetString("ID_Process_MosaicMerge", resourceCulture);
            }
        }
        public static string ID_Process_MosaicMerge_Link_Show_Advanced {
            get {
                return ResourceManager.GetString("ID_Process_MosaicMerge_Link_Show_Advanced", resourceCulture);
            }
        }
        public static string ID_Process_MosaicMerge_Link_Show_Basic {
            get {
                return ResourceManager.GetString("ID_Process_MosaicMerge_Link_Show_Basic", resourceCulture);
            }
        }
        public static string ID_Process_MotionSpy {
            get {
                return ResourceManager.GetString("ID_Process_MotionSpy", resourceCulture);
            }
        }
        public static string ID_Process_NoiseReduction {
            get {
                return ResourceManager.GetString("ID_Process_NoiseReduction", resourceCulture);
            }
        }
        public static string ID_Process_Open {
            get {
                return ResourceManager.GetString("ID_Process_Open", resourceCulture);
            }
        }
        public static string ID_Process_Original {
            get {
                return ResourceManager.GetString("ID_Process_Original", resourceCulture);
            }
        }
        public static string ID_Process_Phase {
            get {
                return ResourceManager.GetString("ID_Process_Phase", resourceCulture);
            }
        }
        public static string ID_Process_PixelDisplacement {
            get {
                return ResourceManager.GetString("ID_Process_PixelDisplacement", resourceCulture);
            }
        }
        public static string ID_Process_Preview {
            get {
                return ResourceManager.GetString("ID_Process_Preview", resourceCulture);
            }
        }
        public static string ID_Process_PSFGenerator {
            get {
                return ResourceManager.GetString("ID_Process_PSFGenerator", resourceCulture);
            }
        }
        public static string ID_Process_Reset {
            get {
                return ResourceManager.GetString("ID_Process_Reset", resourceCulture);
            }
        }
        public static string ID_Process_ResizeFilter {
            get {
                return ResourceManager.GetString("ID_Process_ResizeFilter", resourceCulture);
            }
        }
        public static string ID_Process_ResizeTool {
            get {
                return ResourceManager.GetString("ID_Process_ResizeTool", resourceCulture);
            }
        }
        public static string ID_Process_Seeding {
            get {
                return ResourceManager.GetString("ID_Process_Seeding", resourceCulture);
            }
        }
        public static string ID_Process_Segmentation {
            get {
                return ResourceManager.GetString("ID_Process_Segmentation", resourceCulture);
            }
        }
        public static string ID_Process_Shading {
            get {
                return ResourceManager.GetString("ID_Process_Shading", resourceCulture);
            }
        }
        public static string ID_Process_Sharpness {
            get {
                return ResourceManager.GetString("ID_Process_Sharpness", resourceCulture);
            }
        }
    }
}
