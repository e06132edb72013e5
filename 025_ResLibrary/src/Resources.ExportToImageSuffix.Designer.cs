namespace ResLibrary {
    public partial class Resources {
        
        public static string ID_ExportQuickAnnots {
            get {
                return ResourceManager.GetString("ID_ExportQuickAnnots", resourceCulture);
            }
        }
        
        public static string ID_ExportRelativeTime {
            get {
                return ResourceManager.GetString("ID_ExportRelativeTime", resourceCulture);
            }
        }
        
        public static string ID_ExportTimestamp {
            get {
                return ResourceManager.GetString("ID_ExportTimestamp", resourceCulture);
            }
        }
        
        public static string ID_Fluorochrome_ContextMenu_Delete {
            get {
                return ResourceManager.GetString("ID_Fluorochrome_ContextMenu_Delete", resourceCulture);
            }
        }
        
        public static string ID_Fluorochrome_ContextMenu_MoveTo {
            get {
                return ResourceManager.GetString("ID_Fluorochrome_ContextMenu_MoveTo", resourceCulture);
            }
        }
        
        public static string ID_Fluorochrome_ContextMenu_Properties {
            get {
                return ResourceManager.GetString("ID_Fluorochrome_ContextMenu_Properties", resourceCulture);
            }
        }
        
        public static string ID_Fluorochrome_ContextMenu_Remove {
            get {
                return ResourceManager.GetString("ID_Fluorochrome_ContextMenu_Remove", resourceCulture);
            }
        }
        
        public static string ID_Fluorochrome_ContextMenu_RFCnotset {
            get {
                return ResourceManager.GetString("ID_Fluorochrome_ContextMenu_RFCnotset", resourceCulture);
            }
        }
        
        public static string ID_Fluorochrome_ContextMenu_RFCset {
            get {
                return ResourceManager.GetString("ID_Fluorochrome_ContextMenu_RFCset", resourceCulture);
            }
        }
        
        public static string ID_Fluorochrome_ContextMenu_Save {
            get {
                return ResourceManager.GetString("ID_Fluorochrome_ContextMenu_Save", resourceCulture);
            }
        }
        
        public static string ID_Fluorochrome_ContextMenu_ZPos {
            get {
                return ResourceManager.GetString("ID_Fluorochrome_ContextMenu_ZPos", resourceCulture);
            }
        }
        
        public static string ID_Font_Arial {
            get {
                return ResourceManager.GetString("ID_Font_Arial", resourceCulture);
            }
        }
        
        public static string ID_Font_UniversCond {
            get {
                return ResourceManager.GetString("ID_Font_UniversCond", resourceCulture);
            }
        }
        
        public static string ID_Form_DialogDyeSepMatrix_Caption {
            get {
                return ResourceManager.GetString("ID_Form_DialogDyeSepMatrix_Caption", resourceCulture);
            }
        }
        
        public static string ID_Form_DialogDyeSepMatrix_ColumnHeader {
            get {
                return ResourceManager.GetString("ID_Form_DialogDyeSepMatrix_ColumnHeader", resourceCulture);
            }
        }
        
        public static string ID_Form_DialogDyesepMatrix_ErrorCaption {
            get {
                return ResourceManager.GetString("ID_Form_DialogDyesepMatrix_ErrorCaption", resourceCulture);
            }
        }
        
        public static string ID_Form_DialogDyeSepMatrix_ErrorMessage {
            get {
                return ResourceManager.GetString("ID_Form_DialogDyeSepMatrix_ErrorMessage", resourceCulture);
            }
        }
        
        public static string ID_Form_DialogDyesepMatrix_IncompaitbleError {
            get {
                return ResourceManager.GetString("ID_Form_DialogDyesepMatrix_IncompaitbleError", resourceCulture);
            }
        }
        
        public static string ID_Form_DialogDyesepMatrix_InvalidFileError {
            get {
                return ResourceManager.GetString("ID_Form_DialogDyesepMatrix_InvalidFileError", resourceCulture);
            }
        }
        
        public static string ID_Form_DialogDyeSepMatrix_Load {
            get {
                return ResourceManager.GetString("ID_Form_DialogDyeSepMatrix_Load", resourceCulture);
            }
        }
        
        public static string ID_Form_DialogDyeSepMatrix_Matrix {
            get {
                return ResourceManager.GetString("ID_Form_DialogDyeSepMatrix_Matrix", resourceCulture);
            }
        }
        
        public static string ID_Form_DialogDyeSepMatrix_ResetMatrix {
            get {
                return ResourceManager.GetString("ID_Form_DialogDyeSepMatrix_ResetMatrix", resourceCulture);
            }
        }
        
        public static string ID_Form_DialogDyesepMatrix_RootNode {
            get {
                return ResourceManager.GetString("ID_Form_DialogDyesepMatrix_RootNode", resourceCulture);
            }
        }
        
        public static string ID_Form_DialogDyeSepMatrix_RowHeader {
            get {
                return ResourceManager.GetString("ID_Form_DialogDyeSepMatrix_RowHeader", resourceCulture);
            }
        }
        
        public static string ID_Form_DialogDyeSepMatrix_Save {
            get {
                return ResourceManager.GetString("ID_Form_DialogDyeSepMatrix_Save", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_Cancel {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_Cancel", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_Colour {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_Colour", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_Date {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_Date", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_DateFormat {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_DateFormat", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_DateOnly {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_DateOnly", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_DateTime {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_DateTime", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_DateTimeFormat {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_DateTimeFormat", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_ErrMsg1 {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_ErrMsg1", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_ErrMsg2 {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_ErrMsg2", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_Font {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_Font", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_ImDate {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_ImDate", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_InvalidDate {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_InvalidDate", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_InvalidTime {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_InvalidTime", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_LongDate {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_LongDate", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_Now {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_Now", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_OK {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_OK", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_Other {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_Other", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_ShortDate {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_ShortDate", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_Tab1Hdr {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_Tab1Hdr", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_Tab2Hdr {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_Tab2Hdr", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_Time {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_Time", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_TimeFormat {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_TimeFormat", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_TimeHrsMins {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_TimeHrsMins", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_TimeMs {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_TimeMs", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_TimeOnly {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_TimeOnly", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_TimeSec {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_TimeSec", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDate_Title {
            get {
                return ResourceManager.GetString("ID_FormAnnDate_Title", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDistance_Default {
            get {
                return ResourceManager.GetString("ID_FormAnnDistance_Default", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDistance_Length {
            get {
                return ResourceManager.GetString("ID_FormAnnDistance_Length", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDistance_Microns {
            get {
                return ResourceManager.GetString("ID_FormAnnDistance_Microns", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDistance_MicronsLc {
            get {
                return ResourceManager.GetString("ID_FormAnnDistance_MicronsLc", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDistance_Mm {
            get {
                return ResourceManager.GetString("ID_FormAnnDistance_Mm", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDistance_MmLc {
            get {
                return ResourceManager.GetString("ID_FormAnnDistance_MmLc", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDistance_Nm {
            get {
                return ResourceManager.GetString("ID_FormAnnDistance_Nm", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDistance_NmLc {
            get {
                return ResourceManager.GetString("ID_FormAnnDistance_NmLc", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDistance_Preset {
            get {
                return ResourceManager.GetString("ID_FormAnnDistance_Preset", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDistance_Units {
            get {
                return ResourceManager.GetString("ID_FormAnnDistance_Units", resourceCulture);
            }
        }
        
        public static string ID_FormAnnDistance_User {
            get {
                return ResourceManager.GetString("ID_FormAnnDistance_User", resourceCulture);
            }
        }
        
        public static string ID_FormAnnText_Title {
            get {
                return ResourceManager.GetString("ID_FormAnnText_Title", resourceCulture);
            }
        }
        
        public static string ID_FormAnnText_Title2 {
            get {
                return ResourceManager.GetString("ID_FormAnnText_Title2", resourceCulture);
            }
        }
        
        public static string ID_FormDetectionUnit_HPDOverloadMessage {
            get {
                return ResourceManager.GetString("ID_FormDetectionUnit_HPDOverloadMessage", resourceCulture);
            }
        }
        
        public static string ID_FormHistogram_Histogram {
            get {
                return ResourceManager.GetString("ID_FormHistogram_Histogram", resourceCulture);
            }
        }
        
        public static string ID_FormHistogram_Max {
            get {
                return ResourceManager.GetString("ID_FormHistogram_Max", resourceCulture);
            }
        }
        
        public static string ID_FormHistogram_Min {
            get {
                return ResourceManager.GetString("ID_FormHistogram_Min", resourceCulture);
            }
        }
        
        public static string ID_FormRelativeFocusCorrection_RFCIndicator {
            get {
                return ResourceManager.GetString("ID_FormRelativeFocusCorrection_RFCIndicator", resourceCulture);
            }
        }
        
        public static string ID_FormRelativeFocusCorrection_RFCIsDoneForAll {
            get {
                return ResourceManager.GetString("ID_FormRelativeFocusCorrection_RFCIsDoneForAll", resourceCulture);
            }
        }
        
        public static string ID_FormRelativeFocusCorrection_RFCIsNotDoneForAll {
            get {
                return ResourceManager.GetString("ID_FormRelativeFocusCorrection_RFCIsNotDoneForAll", resourceCulture);
            }
        }
        
        public static string ID_FormROIProperties_Color {
            get {
                return ResourceManager.GetString("ID_FormROIProperties_Color", resourceCulture);
            }
        }
        
        public static string ID_FormROIProperties_Font {
            get {
                return ResourceManager.GetString("ID_FormROIProperties_Font", resourceCulture);
            }
        }
        
        public static string ID_FormROIProperties_Height {
            get {
                return ResourceManager.GetString("ID_FormROIProperties_Height", resourceCulture);
            }
        }
        
        public static string ID_FormROIProperties_Length {
            get {
                return ResourceManager.GetString("ID_FormROIProperties_Length", resourceCulture);
            }
        }
        
        public static string ID_FormROIProperties_Name {
            get {
                return ResourceManager.GetString("ID_FormROIProperties_Name", resourceCulture);
            }
        }
        
        public static string ID_FormROIProperties_ROIProperties {
            get {
                return ResourceManager.GetString("ID_FormROIProperties_ROIProperties", resourceCulture);
            }
        }
        
        public static string ID_FormROIProperties_ScalebarProperties {
            get {
                return ResourceManager.GetString("ID_FormROIProperties_ScalebarProperties", resourceCulture);
            }
        }
        
        public static string ID_FormROIProperties_Unit {
            get {
                return ResourceManager.GetString("ID_FormROIProperties_Unit", resourceCulture);
            }
        }
        
        public static string ID_FormROIProperties_Width {
            get {
                return ResourceManager.GetString("ID_FormROIProperties_Width", resourceCulture);
            }
        }
        
        public static string ID_FRETCalcParams_CantSave {
            get {
                return ResourceManager.GetString("ID_FRETCalcParams_CantSave", resourceCulture);
            }
        }
        
        public static string ID_FRETCalcParams_SaveError {
            get {
                return ResourceManager.GetString("ID_FRETCalcParams_SaveError", resourceCulture);
            }
        }
        
        public static string ID_GIST_ActualFrame {
            get {
                return ResourceManager.GetString("ID_GIST_ActualFrame", resourceCulture);
            }
        }
        
        public static string ID_GIST_AddRange {
            get {
                return ResourceManager.GetString("ID_GIST_AddRange", resourceCulture);
            }
        }
        
        public static string ID_GIST_AdvancedSettings {
            get {
                return ResourceManager.GetString("ID_GIST_AdvancedSettings", resourceCulture);
            }
        }
        
        public static string ID_GIST_AutoEventControl {
            get {
                return ResourceManager.GetString("ID_GIST_AutoEventControl", resourceCulture);
            }
        }
        
        public static string ID_GIST_AveragePhotonCount {
            get {
                return ResourceManager.GetString("ID_GIST_AveragePhotonCount", resourceCulture);
            }
        }
        
        public static string ID_GIST_Averaging {
            get {
                return ResourceManager.GetString("ID_GIST_Averaging", resourceCulture);
            }
        }
        
        public static string ID_GIST_BinSize {
            get {
                return ResourceManager.GetString("ID_GIST_BinSize", resourceCulture);
            }
        }
        
        public static string ID_GIST_CancelEventlistJobs {
            get {
                return ResourceManager.GetString("ID_GIST_CancelEventlistJobs", resourceCulture);
            }
        }
        
        public static string ID_GIST_CreateHighResImage {
            get {
                return ResourceManager.GetString("ID_GIST_CreateHighResImage", resourceCulture);
            }
        }
        
        public static string ID_GIST_CreateHighResImageWithPixelSize {
            get {
                return ResourceManager.GetString("ID_GIST_CreateHighResImageWithPixelSize", resourceCulture);
            }
        }
        
        public static string ID_GIST_DiscardDoubleEvents {
            get {
                return ResourceManager.GetString("ID_GIST_DiscardDoubleEvents", resourceCulture);
            }
        }
        
        public static string ID_GIST_EndFrame {
            get {
                return ResourceManager.GetString("ID_GIST_EndFrame", resourceCulture);
            }
        }
        
        public static string ID_GIST_Evaluate {
            get {
                return ResourceManager.GetString("ID_GIST_Evaluate", resourceCulture);
            }
        }
        
        public static string ID_GIST_EventDetectionThreshold {
            get {
                return ResourceManager.GetString("ID_GIST_EventDetectionThreshold", resourceCulture);
            }
        }
        
        public static string ID_GIST_EventFrameTimeDiagram {
            get {
                return ResourceManager.GetString("ID_GIST_EventFrameTimeDiagram", resourceCulture);
            }
        }
        
        public static string ID_GIST_Eventlist {
            get {
                return ResourceManager.GetString("ID_GIST_Eventlist", resourceCulture);
            }
        }
        
        public static string ID_GIST_EventlistBaseName {
            get {
                return ResourceManager.GetString("ID_GIST_EventlistBaseName", resourceCulture);
            }
        }
        
        public static string ID_GIST_EventlistFilterSettings {
            get {
                return ResourceManager.GetString("ID_GIST_EventlistFilterSettings", resourceCulture);
            }
        }
        
        public static string ID_GIST_EventlistMerging {
            get {
                return ResourceManager.GetString("ID_GIST_EventlistMerging", resourceCulture);
            }
        }
        
        public static string ID_GIST_Events {
            get {
                return ResourceManager.GetString("ID_GIST_Events", resourceCulture);
            }
        }
        
        public static string ID_GIST_EventsPerImage {
            get {
                return ResourceManager.GetString("ID_GIST_EventsPerImage", resourceCulture);
            }
        }
        
        public static string ID_GIST_Frame {
            get {
                return ResourceManager.GetString("ID_GIST_Frame", resourceCulture);
            }
        }
        
        public static string ID_GIST_FrameCorrelation {
            get {
                return ResourceManager.GetString("ID_GIST_FrameCorrelation", resourceCulture);
            }
        }
        
        public static string ID_GIST_Frames {
            get {
                return ResourceManager.GetString("ID_GIST_Frames", resourceCulture);
            }
        }
        
        public static string ID_GIST_GaussMode {
            get {
                return ResourceManager.GetString("ID_GIST_GaussMode", resourceCulture);
            }
        }
        
        public static string ID_GIST_GSD {
            get {
                return ResourceManager.GetString("ID_GIST_GSD", resourceCulture);
            }
        }
        
        public static string ID_GIST_GSDTools {
            get {
                return ResourceManager.GetString("ID_GIST_GSDTools", resourceCulture);
            }
        }
        
        public static string ID_GIST_HighResImageCalculation {
            get {
                return ResourceManager.GetString("ID_GIST_HighResImageCalculation", resourceCulture);
            }
        }
        
        public static string ID_GIST_HistogramMode {
            get {
                return ResourceManager.GetString("ID_GIST_HistogramMode", resourceCulture);
            }
        }
        
        public static string ID_GIST_MarkLocalizedEvents {
            get {
                return ResourceManager.GetString("ID_GIST_MarkLocalizedEvents", resourceCulture);
            }
        }
        
        public static string ID_GIST_MaxDistanceFromFirstEvent {
            get {
                return ResourceManager.GetString("ID_GIST_MaxDistanceFromFirstEvent", resourceCulture);
            }
        }
        
        public static string ID_GIST_MaxNoOfAppearance {
            get {
                return ResourceManager.GetString("ID_GIST_MaxNoOfAppearance", resourceCulture);
            }
        }
        
        public static string ID_GIST_MaxNoOfDarkEvents {
            get {
                return ResourceManager.GetString("ID_GIST_MaxNoOfDarkEvents", resourceCulture);
            }
        }
        
        public static string ID_GIST_Merge {
            get {
                return ResourceManager.GetString("ID_GIST_Merge", resourceCulture);
            }
        }
        
        public static string ID_GIST_MergeSubsequentEvents {
            get {
                return ResourceManager.GetString("ID_GIST_MergeSubsequentEvents", resourceCulture);
            }
        }
        
        public static string ID_GIST_NoOfEventsInRange {
            get {
                return ResourceManager.GetString("ID_GIST_NoOfEventsInRange", resourceCulture);
            }
        }
        
        public static string ID_GIST_NormalizedGaussMode {
            get {
                return ResourceManager.GetString("ID_GIST_NormalizedGaussMode", resourceCulture);
            }
        }
        
        public static string ID_GIST_OfflineParticleDetectionSettings {
            get {
                return ResourceManager.GetString("ID_GIST_OfflineParticleDetectionSettings", resourceCulture);
            }
        }
        
        public static string ID_GIST_ParticleDetectionSettings {
            get {
                return ResourceManager.GetString("ID_GIST_ParticleDetectionSettings", resourceCulture);
            }
        }
        
        public static string ID_GIST_ParticleIntensityHistogram {
            get {
                return ResourceManager.GetString("ID_GIST_ParticleIntensityHistogram", resourceCulture);
            }
        }
        
        public static string ID_GIST_Photons {
            get {
                return ResourceManager.GetString("ID_GIST_Photons", resourceCulture);
            }
        }
        
        public static string ID_GIST_PhotonsPerPixel {
            get {
                return ResourceManager.GetString("ID_GIST_PhotonsPerPixel", resourceCulture);
            }
        }
        
        public static string ID_GIST_PixelSizeInImage {
            get {
                return ResourceManager.GetString("ID_GIST_PixelSizeInImage", resourceCulture);
            }
        }
        
        public static string ID_GIST_Preview {
            get {
                return ResourceManager.GetString("ID_GIST_Preview", resourceCulture);
            }
        }
        
        public static string ID_GIST_Range {
            get {
                return ResourceManager.GetString("ID_GIST_Range", resourceCulture);
            }
        }
        
        public static string ID_GIST_RemoveRange {
            get {
                return ResourceManager.GetString("ID_GIST_RemoveRange", resourceCulture);
            }
        }
        
        public static string ID_GIST_SelectedEventlist {
            get {
                return ResourceManager.GetString("ID_GIST_SelectedEventlist", resourceCulture);
            }
        }
        
        public static string ID_GIST_SelectedEventlists {
            get {
                return ResourceManager.GetString("ID_GIST_SelectedEventlists", resourceCulture);
            }
        }
        
        public static string ID_GIST_SelectRangeForAnalysis {
            get {
                return ResourceManager.GetString("ID_GIST_SelectRangeForAnalysis", resourceCulture);
            }
        }
        
        public static string ID_GIST_Step1Explanation {
            get {
                return ResourceManager.GetString("ID_GIST_Step1Explanation", resourceCulture);
            }
        }
        
        public static string ID_GIST_Step1Preview {
            get {
                return ResourceManager.GetString("ID_GIST_Step1Preview", resourceCulture);
            }
        }
        
        public static string ID_GIST_Step2Explanation {
            get {
                return ResourceManager.GetString("ID_GIST_Step2Explanation", resourceCulture);
            }
        }
        
        public static string ID_GIST_Step2GSD {
            get {
                return ResourceManager.GetString("ID_GIST_Step2GSD", resourceCulture);
            }
        }
        
        public static string ID_GIST_Step3Explanation {
            get {
                return ResourceManager.GetString("ID_GIST_Step3Explanation", resourceCulture);
            }
        }
        
        public static string ID_GIST_Step3GSDTools {
            get {
                return ResourceManager.GetString("ID_GIST_Step3GSDTools", resourceCulture);
            }
        }
        
        public static string ID_GIST_Step3TabName1 {
            get {
                return ResourceManager.GetString("ID_GIST_Step3TabName1", resourceCulture);
            }
        }
        
        public static string ID_GIST_Step3TabName2 {
            get {
                return ResourceManager.GetString("ID_GIST_Step3TabName2", resourceCulture);
            }
        }
        
        public static string ID_GIST_Step3TabName3 {
            get {
                return ResourceManager.GetString("ID_GIST_Step3TabName3", resourceCulture);
            }
        }
        
        public static string ID_GIST_TotalNoOfEvents {
            get {
                return ResourceManager.GetString("ID_GIST_TotalNoOfEvents", resourceCulture);
            }
        }
        
        public static string ID_GIST_Truncate {
            get {
                return ResourceManager.GetString("ID_GIST_Truncate", resourceCulture);
            }
        }
        
        public static string ID_GIST_UnitNM {
            get {
                return ResourceManager.GetString("ID_GIST_UnitNM", resourceCulture);
            }
        }
        
        public static string ID_GIST_UpdateMarkLocalizedEvents {
            get {
                return ResourceManager.GetString("ID_GIST_UpdateMarkLocalizedEvents", resourceCulture);
            }
        }
        
        public static string ID_ImageExportFilter_MsgBox_ToLarge {
            get {
                return ResourceManager.GetString("ID_ImageExportFilter_MsgBox_ToLarge", resourceCulture);
            }
        }
        
        public static string ID_ImagePropertiesApply {
            get {
                return ResourceManager.GetString("ID_ImagePropertiesApply", resourceCulture);
            }
        }
        
        public static string ID_ImagePropertiesClose {
            get {
                return ResourceManager.GetString("ID_ImagePropertiesClose", resourceCulture);
            }
        }
        
        public static string ID_ImagePropertiesError {
            get {
                return ResourceManager.GetString("ID_ImagePropertiesError", resourceCulture);
            }
        }
        
        public static string ID_ImagePropertiesInsert {
            get {
                return ResourceManager.GetString("ID_ImagePropertiesInsert", resourceCulture);
            }
        }
        
        public static string ID_ImagePropertiesPrint {
            get {
                return ResourceManager.GetString("ID_ImagePropertiesPrint", resourceCulture);
            }
        }
        
        public static string ID_ImagePropertiesSaveAs {
            get {
                return ResourceManager.GetString("ID_ImagePropertiesSaveAs", resourceCulture);
            }
        }
        
        public static string ID_ImagePropertiesSaveError {
            get {
                return ResourceManager.GetString("ID_ImagePropertiesSaveError", resourceCulture);
            }
        }
        
        public static string ID_ImagePropertiesTitle {
            get {
                return ResourceManager.GetString("ID_ImagePropertiesTitle", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_3dProj {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_3dProj", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_3dProjAve {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_3dProjAve", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_3dProjHCC {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_3dProjHCC", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_3dProjMax {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_3dProjMax", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_3dProjTrans {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_3dProjTrans", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_4PIDeconv {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_4PIDeconv", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_Baseline {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_Baseline", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_Blur {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_Blur", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_Close {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_Close", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_Combine {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_Combine", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_ContourPlot0 {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_ContourPlot0", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_ContourPlot1 {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_ContourPlot1", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_ContourPlot2 {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_ContourPlot2", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_Crop {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_Crop", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_Deblur2D {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_Deblur2D", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_Deblur3D {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_Deblur3D", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_Deblur3D_0 {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_Deblur3D_0", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_Deblur3D_1 {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_Deblur3D_1", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_Deblur3D_2 {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_Deblur3D_2", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_Deblur3D_3 {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_Deblur3D_3", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_Deconv {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_Deconv", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_Dilation {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_Dilation", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_DyeSepAuto {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_DyeSepAuto", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_DyeSepManual {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_DyeSepManual", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_DyeSepSpectral {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_DyeSepSpectral", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_Erosion {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_Erosion", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_FRET {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_FRET", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_HighPass {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_HighPass", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_ImageAlignment {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_ImageAlignment", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_Median {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_Median", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_Merge {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_Merge", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_MotionSpy {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_MotionSpy", resourceCulture);
            }
        }
        
        public static string ID_ImageSuffix_Open {
            get {
                return ResourceManager.GetString("ID_ImageSuffix_Open", resourceCulture);
            }
        }
    }
}
