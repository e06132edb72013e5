#pragma warning disable 1591

namespace ResLibrary {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string ID_ModuleAutoFocus_Refocus {
            get {
                return ResourceManager.GetString("ID_ModuleAutoFocus_Refocus", resourceCulture);
            }
        }

        public static string ID_ModuleAutoFocus_Sequence {
            get {
                return ResourceManager.GetString("ID_ModuleAutoFocus_Sequence", resourceCulture);
            }
        }

        public static string ID_ModuleAutoFocus_TimeInterval {
            get {
                return ResourceManager.GetString("ID_ModuleAutoFocus_TimeInterval", resourceCulture);
            }
        }

        public static string ID_ModuleBaselineFilter_Correction {
            get {
                return ResourceManager.GetString("ID_ModuleBaselineFilter_Correction", resourceCulture);
            }
        }

        public static string ID_ModuleBaselineFilter_Eliminate_Autofluorescence {
            get {
                return ResourceManager.GetString("ID_ModuleBaselineFilter_Eliminate_Autofluorescence", resourceCulture);
            }
        }

        public static string ID_ModuleBaselineFilter_IncreaseDynamics {
            get {
                return ResourceManager.GetString("ID_ModuleBaselineFilter_IncreaseDynamics", resourceCulture);
            }
        }

        public static string ID_ModuleBaselineFilter_Mean {
            get {
                return ResourceManager.GetString("ID_ModuleBaselineFilter_Mean", resourceCulture);
            }
        }

        public static string ID_ModuleBaselineFilter_Minimum {
            get {
                return ResourceManager.GetString("ID_ModuleBaselineFilter_Minimum", resourceCulture);
            }
        }

        public static string ID_ModuleBeampathSettings_ControlPanel {
            get {
                return ResourceManager.GetString("ID_ModuleBeampathSettings_ControlPanel", resourceCulture);
            }
        }

        public static string ID_ModuleCARS_PicoEmeraldConfig {
            get {
                return ResourceManager.GetString("ID_ModuleCARS_PicoEmeraldConfig", resourceCulture);
            }
        }

        public static string ID_ModuleDetectionSettings_Caption {
            get {
                return ResourceManager.GetString("ID_ModuleDetectionSettings_Caption", resourceCulture);
            }
        }

        public static string ID_ModuleDetectionUnit_Active {
            get {
                return ResourceManager.GetString("ID_ModuleDetectionUnit_Active", resourceCulture);
            }
        }

        public static string ID_ModuleDyeSep_Spectral_NewDye {
            get {
                return ResourceManager.GetString("ID_ModuleDyeSep_Spectral_NewDye", resourceCulture);
            }
        }

        public static string ID_ModuleDyeSepAuto_Dye {
            get {
                return ResourceManager.GetString("ID_ModuleDyeSepAuto_Dye", resourceCulture);
            }
        }

        public static string ID_ModuleDyeSepAuto_Method {
            get {
                return ResourceManager.GetString("ID_ModuleDyeSepAuto_Method", resourceCulture);
            }
        }

        public static string ID_ModuleDyeSepAuto_Method_Strong {
            get {
                return ResourceManager.GetString("ID_ModuleDyeSepAuto_Method_Strong", resourceCulture);
            }
        }

        public static string ID_ModuleDyeSepAuto_Method_Weak {
            get {
                return ResourceManager.GetString("ID_ModuleDyeSepAuto_Method_Weak", resourceCulture);
            }
        }

        public static string ID_ModuleDyeSepManual_AddChart {
            get {
                return ResourceManager.GetString("ID_ModuleDyeSepManual_AddChart", resourceCulture);
            }
        }

        public static string ID_ModuleDyeSepManual_MaxDyes {
            get {
                return ResourceManager.GetString("ID_ModuleDyeSepManual_MaxDyes", resourceCulture);
            }
        }

        public static string ID_ModuleDyeSepManual_Method {
            get {
                return ResourceManager.GetString("ID_ModuleDyeSepManual_Method", resourceCulture);
            }
        }

        public static string ID_ModuleDyeSepManual_PerChannel {
            get {
                return ResourceManager.GetString("ID_ModuleDyeSepManual_PerChannel", resourceCulture);
            }
        }

        public static string ID_ModuleDyeSepManual_WholeImage {
            get {
                return ResourceManager.GetString("ID_ModuleDyeSepManual_WholeImage", resourceCulture);
            }
        }

        public static string ID_ModuleExperimentTree_Save_All {
            get {
                return ResourceManager.GetString("ID_ModuleExperimentTree_Save_All", resourceCulture);
            }
        }

        public static string ID_ModuleFluorochromeWF_ASIFilter {
            get {
                return ResourceManager.GetString("ID_ModuleFluorochromeWF_ASIFilter", resourceCulture);
            }
        }

        public static string ID_ModuleFluorochromeWF_Caption {
            get {
                return ResourceManager.GetString("ID_ModuleFluorochromeWF_Caption", resourceCulture);
            }
        }

        public static string ID_ModuleFluorochromeWF_EmissionFilter {
            get {
                return ResourceManager.GetString("ID_ModuleFluorochromeWF_EmissionFilter", resourceCulture);
            }
        }

        public static string ID_ModuleFluorochromeWF_ExcitationFilter {
            get {
                return ResourceManager.GetString("ID_ModuleFluorochromeWF_ExcitationFilter", resourceCulture);
            }
        }

        public static string ID_ModuleFluorochromeWF_ExcitationFilter_2 {
            get {
                return ResourceManager.GetString("ID_ModuleFluorochromeWF_ExcitationFilter_2", resourceCulture);
            }
        }

        public static string ID_ModuleFluorochromeWF_FCr {
            get {
                return ResourceManager.GetString("ID_ModuleFluorochromeWF_FCr", resourceCulture);
            }
        }

        public static string ID_ModuleFluorochromeWF_FCrFilter {
            get {
                return ResourceManager.GetString("ID_ModuleFluorochromeWF_FCrFilter", resourceCulture);
            }
        }

        public static string ID_ModuleFluorochromeWF_FilterCube {
            get {
                return ResourceManager.GetString("ID_ModuleFluorochromeWF_FilterCube", resourceCulture);
            }
        }

        public static string ID_ModuleFluorochromeWF_RFocusCorrection {
            get {
                return ResourceManager.GetString("ID_ModuleFluorochromeWF_RFocusCorrection", resourceCulture);
            }
        }

        public static string ID_ModuleFluorochromeWF_Specimen {
            get {
                return ResourceManager.GetString("ID_ModuleFluorochromeWF_Specimen", resourceCulture);
            }
        }

        public static string ID_ModuleFluorochromeWF_SpinningDiscFilterSet {
            get {
                return ResourceManager.GetString("ID_ModuleFluorochromeWF_SpinningDiscFilterSet", resourceCulture);
            }
        }

        public static string ID_ModuleFluorochromeWF_UseSpinDisk {
            get {
                return ResourceManager.GetString("ID_ModuleFluorochromeWF_UseSpinDisk", resourceCulture);
            }
        }

        public static string ID_ModuleFRETCalc_Text {
            get {
                return ResourceManager.GetString("ID_ModuleFRETCalc_Text", resourceCulture);
            }
        }

        public static string ID_ModuleFRETCalcApp_Text {
            get {
                return ResourceManager.GetString("ID_ModuleFRETCalcApp_Text", resourceCulture);
            }
        }

        public static string ID_ModuleImageWF_AutoExposure {
            get {
                return ResourceManager.GetString("ID_ModuleImageWF_AutoExposure", resourceCulture);
            }
        }

        public static string ID_ModuleImageWF_Binning {
            get {
                return ResourceManager.GetString("ID_ModuleImageWF_Binning", resourceCulture);
            }
        }

        public static string ID_ModuleImageWF_Brightness {
            get {
                return ResourceManager.GetString("ID_ModuleImageWF_Brightness", resourceCulture);
            }
        }

        public static string ID_ModuleImageWF_Caption {
            get {
                return ResourceManager.GetString("ID_ModuleImageWF_Caption", resourceCulture);
            }
        }

        public static string ID_ModuleImageWF_Color {
            get {
                return ResourceManager.GetString("ID_ModuleImageWF_Color", resourceCulture);
            }
        }

        public static string ID_ModuleImageWF_EMGain {
            get {
                return ResourceManager.GetString("ID_ModuleImageWF_EMGain", resourceCulture);
            }
        }

        public static string ID_ModuleImageWF_Exposure {
            get {
                return ResourceManager.GetString("ID_ModuleImageWF_Exposure", resourceCulture);
            }
        }

        public static string ID_ModuleImageWF_Fluorochromes {
            get {
                return ResourceManager.GetString("ID_ModuleImageWF_Fluorochromes", resourceCulture);
            }
        }

        public static string ID_ModuleImageWF_Gain {
            get {
                return ResourceManager.GetString("ID_ModuleImageWF_Gain", resourceCulture);
            }
        }

        public static string ID_ModuleImageWF_Intensity {
            get {
                return ResourceManager.GetString("ID_ModuleImageWF_Intensity", resourceCulture);
            }
        }

        public static string ID_ModuleImageWF_LightMode {
            get {
                return ResourceManager.GetString("ID_ModuleImageWF_LightMode", resourceCulture);
            }
        }

        public static string ID_ModuleImageWF_MinMaxError {
            get {
                return ResourceManager.GetString("ID_ModuleImageWF_MinMaxError", resourceCulture);
            }
        }

        public static string ID_ModuleImageWF_Reset {
            get {
                return ResourceManager.GetString("ID_ModuleImageWF_Reset", resourceCulture);
            }
        }

        public static string ID_ModuleImageWF_Resolution {
            get {
                return ResourceManager.GetString("ID_ModuleImageWF_Resolution", resourceCulture);
            }
        }

        public static string ID_ModuleInstrumentParamSettings_DiscardChanges {
            get {
                return ResourceManager.GetString("ID_ModuleInstrumentParamSettings_DiscardChanges", resourceCulture);
            }
        }

        public static string ID_ModuleInstrumentParamSettings_HeaderSeq {
            get {
                return ResourceManager.GetString("ID_ModuleInstrumentParamSettings_HeaderSeq", resourceCulture);
            }
        }

        public static string ID_ModuleInstrumentParamSettings_HeaderSingle {
            get {
                return ResourceManager.GetString("ID_ModuleInstrumentParamSettings_HeaderSingle", resourceCulture);
            }
        }

        public static string ID_ModuleInstrumentParamSettings_NewSettingBeam {
            get {
                return ResourceManager.GetString("ID_ModuleInstrumentParamSettings_NewSettingBeam", resourceCulture);
            }
        }

        public static string ID_ModuleInstrumentParamSettings_NewSettingLight {
            get {
                return ResourceManager.GetString("ID_ModuleInstrumentParamSettings_NewSettingLight", resourceCulture);
            }
        }

        public static string ID_ModuleInstrumentParamSettings_NewSettingSeq {
            get {
                return ResourceManager.GetString("ID_ModuleInstrumentParamSettings_NewSettingSeq", resourceCulture);
            }
        }

        public static string ID_ModuleIPSFileHandling_Caption {
            get {
                return ResourceManager.GetString("ID_ModuleIPSFileHandling_Caption", resourceCulture);
            }
        }

        public static string ID_ModuleIPSFileHandling_Save {
            get {
                return ResourceManager.GetString("ID_ModuleIPSFileHandling_Save", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaLambdaScan_AdvancedSettings {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaLambdaScan_AdvancedSettings", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaLambdaScan_Caption {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaLambdaScan_Caption", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaLambdaScan_DetectionRange {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaLambdaScan_DetectionRange", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaLambdaScan_GraphicalDefinition {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaLambdaScan_GraphicalDefinition", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaLambdaScan_ImageCount {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaLambdaScan_ImageCount", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaLambdaScan_MaxGap {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaLambdaScan_MaxGap", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaLambdaScan_MinGap {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaLambdaScan_MinGap", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaLambdaScan_TooltipDetectAheadExcit {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaLambdaScan_TooltipDetectAheadExcit", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaLambdaScan_TooltipDetectBehindExcit {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaLambdaScan_TooltipDetectBehindExcit", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaLambdaScan_TooltipDetectIndepent {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaLambdaScan_TooltipDetectIndepent", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaLambdaScan_TooltipMaxGap {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaLambdaScan_TooltipMaxGap", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaLambdaScan_TooltipMinGap {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaLambdaScan_TooltipMinGap", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScan_Adjacent {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScan_Adjacent", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScan_BandWidthLightSource {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScan_BandWidthLightSource", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScan_BandWidthMode {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScan_BandWidthMode", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScan_Begin {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScan_Begin", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScan_Caption {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScan_Caption", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScan_End {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScan_End", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScan_Increment {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScan_Increment", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScan_PMTRange {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScan_PMTRange", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScan_PMTSelection {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScan_PMTSelection", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScan_Steps {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScan_Steps", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScan_Stepsize {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScan_Stepsize", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScan_TotalRange {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScan_TotalRange", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScanLarge_Automatic_Movement {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScanLarge_Automatic_Movement", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScanLarge_BandwidthSize {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScanLarge_BandwidthSize", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScanLarge_Begin {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScanLarge_Begin", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScanLarge_Caption {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScanLarge_Caption", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScanLarge_End {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScanLarge_End", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScanLarge_GapSPUnit {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScanLarge_GapSPUnit", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScanLarge_SPUnitMaxLambda {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScanLarge_SPUnitMaxLambda", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScanLarge_Steps {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScanLarge_Steps", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScanLarge_Stepsize {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScanLarge_Stepsize", resourceCulture);
            }
        }

        public static string ID_ModuleLambdaScanLarge_TotalRange {
            get {
                return ResourceManager.GetString("ID_ModuleLambdaScanLarge_TotalRange", resourceCulture);
            }
        }

        public static string ID_ModuleLinearFilter_KernelSize {
            get {
                return ResourceManager.GetString("ID_ModuleLinearFilter_KernelSize", resourceCulture);
            }
        }

        public static string ID_ModuleLinearFilter_Weighting {
            get {
                return ResourceManager.GetString("ID_ModuleLinearFilter_Weighting", resourceCulture);
            }
        }

        public static string ID_ModuleLoadSaveDeleteSettings_DeleteAlrinorSetting {
            get {
                return ResourceManager.GetString("ID_ModuleLoadSaveDeleteSettings_DeleteAlrinorSetting", resourceCulture);
            }
        }

        public static string ID_ModuleLoadSaveDeleteSettings_DeleteUnnamedFile {
            get {
                return ResourceManager.GetString("ID_ModuleLoadSaveDeleteSettings_DeleteUnnamedFile", resourceCulture);
            }
        }

        public static string ID_ModuleLoadSaveDeleteSettings_DelExistingSetting {
            get {
                return ResourceManager.GetString("ID_ModuleLoadSaveDeleteSettings_DelExistingSetting", resourceCulture);
            }
        }

        public static string ID_ModuleLoadSaveDeleteSettings_AlrinorSettings {
            get {
                return ResourceManager.GetString("ID_ModuleLoadSaveDeleteSettings_AlrinorSettings", resourceCulture);
            }
        }

        public static string ID_ModuleLoadSaveDeleteSettings_MissingParameterSet {
            get {
                return ResourceManager.GetString("ID_ModuleLoadSaveDeleteSettings_MissingParameterSet", resourceCulture);
            }
        }

        public static string ID_ModuleLoadSaveDeleteSettings_SaveExistingSetting {
            get {
                return ResourceManager.GetString("ID_ModuleLoadSaveDeleteSettings_SaveExistingSetting", resourceCulture);
            }
        }

        public static string ID_ModuleLoadSaveDeleteSettings_SaveUnnamedFile {
            get {
                return ResourceManager.GetString("ID_ModuleLoadSaveDeleteSettings_SaveUnnamedFile", resourceCulture);
            }
        }

        public static string ID_ModuleLoadSaveDeleteSettings_TemplateDirNotExists {
            get {
                return ResourceManager.GetString("ID_ModuleLoadSaveDeleteSettings_TemplateDirNotExists", resourceCulture);
            }
        }

        public static string ID_ModuleLoadSaveDeleteSettings_UnknownDir {
            get {
                return ResourceManager.GetString("ID_ModuleLoadSaveDeleteSettings_UnknownDir", resourceCulture);
            }
        }

        public static string ID_ModuleLoadSaveDeleteSettings_UnnamedFile {
            get {
                return ResourceManager.GetString("ID_ModuleLoadSaveDeleteSettings_UnnamedFile", resourceCulture);
            }
        }

        public static string ID_ModuleLoadSaveDeleteSettings_UserSettings {
            get {
                return ResourceManager.GetString("ID_ModuleLoadSaveDeleteSettings_UserSettings", resourceCulture);
            }
        }

        public static string ID_ModuleLoadSaveWizard_Caption {
            get {
                return ResourceManager.GetString("ID_ModuleLoadSaveWizard_Caption", resourceCulture);
            }
        }

        public static string ID_ModuleLUTSelection_None {
            get {
                return ResourceManager.GetString("ID_ModuleLUTSelection_None", resourceCulture);
            }
        }

        public static string ID_ModuleMonochromator_Caption {
            get {
                return ResourceManager.GetString("ID_ModuleMonochromator_Caption", resourceCulture);
            }
        }

        public static string ID_ModuleMonochromator_Wavelength {
            get {
                return ResourceManager.GetString("ID_ModuleMonochromator_Wavelength", resourceCulture);
            }
        }

        public static string ID_ModuleMorphFilter_Close {
            get {
                return ResourceManager.GetString("ID_ModuleMorphFilter_Close", resourceCulture);
            }
        }

        public static string ID_ModuleMorphFilter_Dilation {
            get {
                return ResourceManager.GetString("ID_ModuleMorphFilter_Dilation", resourceCulture);
            }
        }

        public static string ID_ModuleMorphFilter_Erosion {
            get {
                return ResourceManager.GetString("ID_ModuleMorphFilter_Erosion", resourceCulture);
            }
        }

        public static string ID_ModuleMorphFilter_Filter {
            get {
                return ResourceManager.GetString("ID_ModuleMorphFilter_Filter", resourceCulture);
            }
        }

        public static string ID_ModuleMorphFilter_Open {
            get {
                return ResourceManager.GetString("ID_ModuleMorphFilter_Open", resourceCulture);
            }
        }

        public static string ID_ModuleMotionFilter_SpaciID_ModuleMotionFilter_Spacing {
            get {
                return ResourceManager.GetString("ID_ModuleMotionFilter_SpaciID_ModuleMotionFilter_Spacing", resourceCulture);
            }
        }

        public static string ID_ModuleMotionFilter_Spacing {
            get {
                return ResourceManager.GetString("ID_ModuleMotionFilter_Spacing", resourceCulture);
            }
        }

        public static string ID_ModuleMPLaser_GDD {
            get {
                return ResourceManager.GetString("ID_ModuleMPLaser_GDD", resourceCulture);
            }
        }

        public static string ID_ModuleMPLaser_GDDCurve {
            get {
                return ResourceManager.GetString("ID_ModuleMPLaser_GDDCurve", resourceCulture);
            }
        }

        public static string ID_ModuleMPLaser_GDDError {
            get {
                return ResourceManager.GetString("ID_ModuleMPLaser_GDDError", resourceCulture);
            }
        }

        public static string ID_ModuleMPLaser_GDDFineTuning {
            get {
                return ResourceManager.GetString("ID_ModuleMPLaser_GDDFineTuning", resourceCulture);
            }
        }

        public static string ID_ModuleMPLaser_GDDLowerLimit {
            get {
                return ResourceManager.GetString("ID_ModuleMPLaser_GDDLowerLimit", resourceCulture);
            }
        }

        public static string ID_ModuleMPLaser_GDDReady {
            get {
                return ResourceManager.GetString("ID_ModuleMPLaser_GDDReady", resourceCulture);
            }
        }

        public static string ID_ModuleMPLaser_GDDUpperLimit {
            get {
                return ResourceManager.GetString("ID_ModuleMPLaser_GDDUpperLimit", resourceCulture);
            }
        }

        public static string ID_ModuleMPLaser_GDDWorking {
            get {
                return ResourceManager.GetString("ID_ModuleMPLaser_GDDWorking", resourceCulture);
            }
        }

        public static string ID_ModulePanelBoxSettings_NewSetting {
            get {
                return ResourceManager.GetString("ID_ModulePanelBoxSettings_NewSetting", resourceCulture);
            }
        }

        public static string ID_ModulePanelboxTemplate_Delete {
            get {
                return ResourceManager.GetString("ID_ModulePanelboxTemplate_Delete", resourceCulture);
            }
        }

        public static string ID_ModulePanelboxTemplate_Header {
            get {
                return ResourceManager.GetString("ID_ModulePanelboxTemplate_Header", resourceCulture);
            }
        }

        public static string ID_ModulePanelboxTemplate_Save {
            get {
                return ResourceManager.GetString("ID_ModulePanelboxTemplate_Save", resourceCulture);
            }
        }

        public static string ID_ModuleProcessTree_Caption {
            get {
                return ResourceManager.GetString("ID_ModuleProcessTree_Caption", resourceCulture);
            }
        }

        public static string ID_ModulePSFGenerator_Aperture {
            get {
                return ResourceManager.GetString("ID_ModulePSFGenerator_Aperture", resourceCulture);
            }
        }

        public static string ID_ModulePSFGenerator_Apply {
            get {
                return ResourceManager.GetString("ID_ModulePSFGenerator_Apply", resourceCulture);
            }
        }

        public static string ID_ModulePSFGenerator_Correction {
            get {
                return ResourceManager.GetString("ID_ModulePSFGenerator_Correction", resourceCulture);
            }
        }

        public static string ID_ModulePSFGenerator_Lambda {
            get {
                return ResourceManager.GetString("ID_ModulePSFGenerator_Lambda", resourceCulture);
            }
        }

        public static string ID_ModulePSFGenerator_RI {
            get {
                return ResourceManager.GetString("ID_ModulePSFGenerator_RI", resourceCulture);
            }
        }

        public static string ID_ModulePSFGenerator_Width {
            get {
                return ResourceManager.GetString("ID_ModulePSFGenerator_Width", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyCalculationSelection_Header {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyCalculationSelection_Header", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChannelROISelection_Header {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChannelROISelection_Header", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChannelROISort_AllInOne {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChannelROISort_AllInOne", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChannelROISort_Channels {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChannelROISort_Channels", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChannelROISort_ROIs {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChannelROISort_ROIs", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChannelROISort_ShowGallery {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChannelROISort_ShowGallery", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChannelROISort_SplitEPhys {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChannelROISort_SplitEPhys", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChannelROISortSelection_Header {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChannelROISortSelection_Header", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChartDataFit_Amplitude1 {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChartDataFit_Amplitude1", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChartDataFit_Amplitude2 {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChartDataFit_Amplitude2", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChartDataFit_AutoFit {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChartDataFit_AutoFit", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChartDataFit_DoubleExpFunction {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChartDataFit_DoubleExpFunction", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChartDataFit_FinalVal {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChartDataFit_FinalVal", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChartDataFit_Fix {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChartDataFit_Fix", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChartDataFit_FuncType {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChartDataFit_FuncType", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChartDataFit_Header {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChartDataFit_Header", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChartDataFit_ImmobileAmplitude {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChartDataFit_ImmobileAmplitude", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChartDataFit_ImmobileFraction {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChartDataFit_ImmobileFraction", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChartDataFit_ResultNone {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChartDataFit_ResultNone", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChartDataFit_SelectResult {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChartDataFit_SelectResult", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChartDataFit_SingleExpFunction {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChartDataFit_SingleExpFunction", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChartDataFit_Tau1 {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChartDataFit_Tau1", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChartDataFit_Tau2 {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChartDataFit_Tau2", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChartDataFit_TestFunction {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChartDataFit_TestFunction", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyChartDisplay_Header {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyChartDisplay_Header", resourceCulture);
            }
        }

        public static string ID_ModuleQuantifyColocalizationStatistics_Area {
            get {
                return ResourceManager.GetString("ID_ModuleQuantifyColocalizationStatistics_Area", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
