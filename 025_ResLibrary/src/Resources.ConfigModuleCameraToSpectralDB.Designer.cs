namespace ResLibrary {
    public partial class Resources {
        
        public static string ID_ConfigModuleCamera_LabelSpeedAndPort {
            get {
                return ResourceManager.GetString("ID_ConfigModuleCamera_LabelSpeedAndPort", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleCamera_MessageBox1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleCamera_MessageBox1", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleCamera_MessageBox2 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleCamera_MessageBox2", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleCamera_MessageBox3 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleCamera_MessageBox3", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleCamera_MessageBox4 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleCamera_MessageBox4", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleCamera_MessageBox5 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleCamera_MessageBox5", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleCamera_MessageBox6 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleCamera_MessageBox6", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleCamera_PanelHistogram {
            get {
                return ResourceManager.GetString("ID_ConfigModuleCamera_PanelHistogram", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleCamera_RadioButtonColor {
            get {
                return ResourceManager.GetString("ID_ConfigModuleCamera_RadioButtonColor", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleCamera_RadioButtonNoColor {
            get {
                return ResourceManager.GetString("ID_ConfigModuleCamera_RadioButtonNoColor", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleCamera_Reset {
            get {
                return ResourceManager.GetString("ID_ConfigModuleCamera_Reset", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleCamera_Xaxis {
            get {
                return ResourceManager.GetString("ID_ConfigModuleCamera_Xaxis", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleCamera_Yaxis {
            get {
                return ResourceManager.GetString("ID_ConfigModuleCamera_Yaxis", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleCARSdataBase_HWIdentifier {
            get {
                return ResourceManager.GetString("ID_ConfigModuleCARSdataBase_HWIdentifier", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleDataContainer_ButtonBrowse {
            get {
                return ResourceManager.GetString("ID_ConfigModuleDataContainer_ButtonBrowse", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleDataContainer_DeleteAfterExportCheckBox {
            get {
                return ResourceManager.GetString("ID_ConfigModuleDataContainer_DeleteAfterExportCheckBox", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleDataContainer_HWIdentifier {
            get {
                return ResourceManager.GetString("ID_ConfigModuleDataContainer_HWIdentifier", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleDataContainer_LabelDCPath {
            get {
                return ResourceManager.GetString("ID_ConfigModuleDataContainer_LabelDCPath", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleDataContainer_LabelDiscSize {
            get {
                return ResourceManager.GetString("ID_ConfigModuleDataContainer_LabelDiscSize", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleDataContainer_LabelPortNumber {
            get {
                return ResourceManager.GetString("ID_ConfigModuleDataContainer_LabelPortNumber", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleDataContainer_MessageBox1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleDataContainer_MessageBox1", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleDataContainer_ModuleText {
            get {
                return ResourceManager.GetString("ID_ConfigModuleDataContainer_ModuleText", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleEP_CheckBox1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleEP_CheckBox1", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleEP_CheckBox2 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleEP_CheckBox2", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleEP_CheckBox3 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleEP_CheckBox3", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleEP_CheckBox4 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleEP_CheckBox4", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleEP_Label1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleEP_Label1", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleEP_Label2 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleEP_Label2", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleEP_Label3 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleEP_Label3", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleEP_Label4 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleEP_Label4", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleEP_LabelPulseForm {
            get {
                return ResourceManager.GetString("ID_ConfigModuleEP_LabelPulseForm", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleEP_LabelTriggerChannel {
            get {
                return ResourceManager.GetString("ID_ConfigModuleEP_LabelTriggerChannel", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleEP_PanelAquisitionBox {
            get {
                return ResourceManager.GetString("ID_ConfigModuleEP_PanelAquisitionBox", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleEP_PanelTriggerConfig {
            get {
                return ResourceManager.GetString("ID_ConfigModuleEP_PanelTriggerConfig", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleEP_RadioButtonHigh {
            get {
                return ResourceManager.GetString("ID_ConfigModuleEP_RadioButtonHigh", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleEP_RadioButtonLow {
            get {
                return ResourceManager.GetString("ID_ConfigModuleEP_RadioButtonLow", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleFilter_HWIdentifier {
            get {
                return ResourceManager.GetString("ID_ConfigModuleFilter_HWIdentifier", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleFilter_ModuleFilterText {
            get {
                return ResourceManager.GetString("ID_ConfigModuleFilter_ModuleFilterText", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleFilter_ModuleText {
            get {
                return ResourceManager.GetString("ID_ConfigModuleFilter_ModuleText", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleGSDLaser_Caption {
            get {
                return ResourceManager.GetString("ID_ConfigModuleGSDLaser_Caption", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleGSDLaser_EnableOnOff {
            get {
                return ResourceManager.GetString("ID_ConfigModuleGSDLaser_EnableOnOff", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_AF6000 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_AF6000", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_BeamPath {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_BeamPath", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_Camera {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_Camera", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_Caption {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_Caption", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_ControlPanel {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_ControlPanel", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_Dyes {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_Dyes", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_ElectroPhysiology {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_ElectroPhysiology", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_Filter {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_Filter", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_GSDLaser {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_GSDLaser", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_IPS_Mask {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_IPS_Mask", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_Laser {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_Laser", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_Memory {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_Memory", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_Microscope {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_Microscope", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_Objective {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_Objective", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_Scanner {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_Scanner", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_Settings {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_Settings", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_Stage {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_Stage", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_STED {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_STED", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_SuperZ {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_SuperZ", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_System {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_System", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleHardwareSelection_Tirf {
            get {
                return ResourceManager.GetString("ID_ConfigModuleHardwareSelection_Tirf", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleIPSMasks {
            get {
                return ResourceManager.GetString("ID_ConfigModuleIPSMasks", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleLaser_HWIdentifier {
            get {
                return ResourceManager.GetString("ID_ConfigModuleLaser_HWIdentifier", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleLaser_LabelMax {
            get {
                return ResourceManager.GetString("ID_ConfigModuleLaser_LabelMax", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleLaser_LabelMin {
            get {
                return ResourceManager.GetString("ID_ConfigModuleLaser_LabelMin", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleLaser_MessageBox1_Part1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleLaser_MessageBox1_Part1", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleLaser_MessageBox1_Part2 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleLaser_MessageBox1_Part2", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleLaser_ModuleText {
            get {
                return ResourceManager.GetString("ID_ConfigModuleLaser_ModuleText", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleMicroscope_CameraPort {
            get {
                return ResourceManager.GetString("ID_ConfigModuleMicroscope_CameraPort", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleMicroscope_Caption {
            get {
                return ResourceManager.GetString("ID_ConfigModuleMicroscope_Caption", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleMicroscope_DefaultCameraPort {
            get {
                return ResourceManager.GetString("ID_ConfigModuleMicroscope_DefaultCameraPort", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleMicroscope_DefaultCameraPort1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleMicroscope_DefaultCameraPort1", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleMicroscope_FocusManagerCaption {
            get {
                return ResourceManager.GetString("ID_ConfigModuleMicroscope_FocusManagerCaption", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleMicroscope_FWDescription {
            get {
                return ResourceManager.GetString("ID_ConfigModuleMicroscope_FWDescription", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleMicroscope_LASNotAvailable {
            get {
                return ResourceManager.GetString("ID_ConfigModuleMicroscope_LASNotAvailable", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleMicroscope_MessageBox1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleMicroscope_MessageBox1", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleMicroscope_MessageBox2 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleMicroscope_MessageBox2", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleMicroscope_SpinningDiskCaption {
            get {
                return ResourceManager.GetString("ID_ConfigModuleMicroscope_SpinningDiskCaption", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleMicroscope_StartLASButton {
            get {
                return ResourceManager.GetString("ID_ConfigModuleMicroscope_StartLASButton", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleMicroscope_StartLASLabel {
            get {
                return ResourceManager.GetString("ID_ConfigModuleMicroscope_StartLASLabel", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_Caption {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_Caption", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_HWIdentifier {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_HWIdentifier", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_Label405PinholeOptic {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_Label405PinholeOptic", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_LabelCondPrismDic {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_LabelCondPrismDic", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_LabelCoverglass {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_LabelCoverglass", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_LabelFocusDepth {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_LabelFocusDepth", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_LabelFocusOffset {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_LabelFocusOffset", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_LabelFreeWorkingDistance {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_LabelFreeWorkingDistance", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_LabelICPrisms {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_LabelICPrisms", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_LabelImmersion {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_LabelImmersion", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_LabelMagnification {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_LabelMagnification", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_LabelNumericalAperture {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_LabelNumericalAperture", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_LabelObjDescription {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_LabelObjDescription", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_LabelOrderNumber {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_LabelOrderNumber", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_LabelPhaseRing {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_LabelPhaseRing", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_LabelResolutionXY {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_LabelResolutionXY", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_LabelResolutionZ {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_LabelResolutionZ", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_LabelTechnique {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_LabelTechnique", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_LabelType {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_LabelType", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_LabelUVCorrectionOptic {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_LabelUVCorrectionOptic", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_MessageBox1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_MessageBox1", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleObjectives_MessageBox2 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleObjectives_MessageBox2", resourceCulture);
            }
        }
        
        public static string ID_ConfigModulePanelBox_Contrast {
            get {
                return ResourceManager.GetString("ID_ConfigModulePanelBox_Contrast", resourceCulture);
            }
        }
        
        public static string ID_ConfigModulePanelBox_FrameAssignment {
            get {
                return ResourceManager.GetString("ID_ConfigModulePanelBox_FrameAssignment", resourceCulture);
            }
        }
        
        public static string ID_ConfigModulePanelBox_FrameIllumination {
            get {
                return ResourceManager.GetString("ID_ConfigModulePanelBox_FrameIllumination", resourceCulture);
            }
        }
        
        public static string ID_ConfigModulePanelBox_HWDescription {
            get {
                return ResourceManager.GetString("ID_ConfigModulePanelBox_HWDescription", resourceCulture);
            }
        }
        
        public static string ID_ConfigModulePanelBox_HWDescriptionUSB {
            get {
                return ResourceManager.GetString("ID_ConfigModulePanelBox_HWDescriptionUSB", resourceCulture);
            }
        }
        
        public static string ID_ConfigModulePanelBox_HWDescriptionUSB1 {
            get {
                return ResourceManager.GetString("ID_ConfigModulePanelBox_HWDescriptionUSB1", resourceCulture);
            }
        }
        
        public static string ID_ConfigModulePanelBox_Intensity {
            get {
                return ResourceManager.GetString("ID_ConfigModulePanelBox_Intensity", resourceCulture);
            }
        }
        
        public static string ID_ConfigModulePanelBox_MessageBox {
            get {
                return ResourceManager.GetString("ID_ConfigModulePanelBox_MessageBox", resourceCulture);
            }
        }
        
        public static string ID_ConfigModulePersonalSelection_Caption {
            get {
                return ResourceManager.GetString("ID_ConfigModulePersonalSelection_Caption", resourceCulture);
            }
        }
        
        public static string ID_ConfigModulePersonalSelection_Display {
            get {
                return ResourceManager.GetString("ID_ConfigModulePersonalSelection_Display", resourceCulture);
            }
        }
        
        public static string ID_ConfigModulePersonalSelection_Network {
            get {
                return ResourceManager.GetString("ID_ConfigModulePersonalSelection_Network", resourceCulture);
            }
        }
        
        public static string ID_ConfigModulePersonalSelection_Parameters {
            get {
                return ResourceManager.GetString("ID_ConfigModulePersonalSelection_Parameters", resourceCulture);
            }
        }
        
        public static string ID_ConfigModulePersonalSelection_Printer {
            get {
                return ResourceManager.GetString("ID_ConfigModulePersonalSelection_Printer", resourceCulture);
            }
        }
        
        public static string ID_ConfigModulePersonalSelection_Shortcuts {
            get {
                return ResourceManager.GetString("ID_ConfigModulePersonalSelection_Shortcuts", resourceCulture);
            }
        }
        
        public static string ID_ConfigModulePersonalSelection_User {
            get {
                return ResourceManager.GetString("ID_ConfigModulePersonalSelection_User", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSettings_Caption {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSettings_Caption", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSettings_CaptionResolution {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSettings_CaptionResolution", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSettings_ConstantIntegration {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSettings_ConstantIntegration", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSettings_ConstantIntegrationMode {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSettings_ConstantIntegrationMode", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSettings_LabelBitDepth {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSettings_LabelBitDepth", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSettings_LabelLineAverage {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSettings_LabelLineAverage", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSettings_LabelOnlineMaxProjection {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSettings_LabelOnlineMaxProjection", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSettings_LabelPanningPercent {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSettings_LabelPanningPercent", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSettings_LabelPanningText {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSettings_LabelPanningText", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSettings_LineAverage {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSettings_LineAverage", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSettings_MessageBox1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSettings_MessageBox1", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSettings_MessageBox2 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSettings_MessageBox2", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSettings_NoiseReduction {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSettings_NoiseReduction", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSettings_OnlineMaxProjection {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSettings_OnlineMaxProjection", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSettings_PanningCation {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSettings_PanningCation", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSettings_RadioNoise_BestSNR {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSettings_RadioNoise_BestSNR", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSettings_RadioNoise_GainDependent {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSettings_RadioNoise_GainDependent", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSettings_RadioNoise_Off {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSettings_RadioNoise_Off", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDatabase_Caption {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDatabase_Caption", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_ButtonDiscard {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_ButtonDiscard", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_ButtonEdit {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_ButtonEdit", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_ButtonGetData {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_ButtonGetData", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_ButtonRefresh {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_ButtonRefresh", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_ButtonSave {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_ButtonSave", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_ColumnSignal {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_ColumnSignal", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_ColumnWavelength {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_ColumnWavelength", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_ControlPanel1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_ControlPanel1", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_ControlPanel2 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_ControlPanel2", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_HWIdentifier {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_HWIdentifier", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_LabelComment {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_LabelComment", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_LabelCopyright {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_LabelCopyright", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_LabelCreator {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_LabelCreator", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_LabelCube {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_LabelCube", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_LabelDate {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_LabelDate", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_LabelEmission {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_LabelEmission", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_LabelExcitation {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_LabelExcitation", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_LabelFullName {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_LabelFullName", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_LabelName {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_LabelName", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_MenuDelete {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_MenuDelete", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_MenuNew {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_MenuNew", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_MessageBox1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_MessageBox1", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_MessageBox2 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_MessageBox2", resourceCulture);
            }
        }
    }
}
