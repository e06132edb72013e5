/*
 * Exposes localized text as read-only static string properties of the partial Resources class,
 * each looking up one fixed key through the shared ResourceManager with resourceCulture. The
 * properties hold no state and cache nothing, so every read is a new lookup: a change to
 * resourceCulture, or to the resource data, shows up on the next read. No property depends on
 * another, so they may be read in any order and from any caller. Entries are grouped by key
 * prefix, such as ID_ConfigModule, ID_Deblur and ID_Export, and listed in key order ignoring case.
 * That order has no effect on behaviour.
 */
namespace ResLibrary {
    public partial class Resources {
        
        /// <summary>
        /// Each key literal in this class matches its property name character for character, so a
        /// property name can be searched for directly in the resource data. The lookup uses only
        /// the literal. Renaming a property leaves the lookup unchanged, but editing a literal
        /// needs a resource entry under the new key.
        /// </summary>
        public static string ID_ConfigModuleSpectralDB_MessageBox3 {
            // Only a getter is declared, so callers cannot assign the text; changing it means
            // changing the resource entry for the key.
            get {
                // GetString with a culture looks the key up for that culture and falls back
                // through parent cultures to the neutral resources. A null resourceCulture makes
                // it use the current thread's UI culture. A key found nowhere yields null rather
                // than an exception, so callers receive null.
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_MessageBox3", resourceCulture);
            }
        }

        /// <summary>
        /// MessageBox3 and MessageBox4 are unrelated entries as far as this code goes; a numbered
        /// key never reads or reuses the text of its neighbours.
        /// </summary>
        public static string ID_ConfigModuleSpectralDB_MessageBox4 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_MessageBox4", resourceCulture);
            }
        }
        
        /// <summary>
        /// This message is stored under three keys, Part1 to Part3, and each getter returns only
        /// its own part. Any joining, spacing or insertion of values between the parts happens
        /// wherever they are read together.
        /// </summary>
        public static string ID_ConfigModuleSpectralDB_MessageBox5_Part1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_MessageBox5_Part1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns only the middle part; nothing here adds Part1 in front of it or trims the stored
        /// text.
        /// </summary>
        public static string ID_ConfigModuleSpectralDB_MessageBox5_Part2 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_MessageBox5_Part2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Third and last part of the MessageBox5 key set; reading it does not trigger reads of
        /// Part1 or Part2.
        /// </summary>
        public static string ID_ConfigModuleSpectralDB_MessageBox5_Part3 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_MessageBox5_Part3", resourceCulture);
            }
        }
        
        /// <summary>
        /// MessageBox6 follows the three-part MessageBox5 and is a single whole entry again.
        /// </summary>
        public static string ID_ConfigModuleSpectralDB_MessageBox6 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_MessageBox6", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_ModuleText {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_ModuleText", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_TextBoxCopyright {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_TextBoxCopyright", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_TextBoxCreator {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_TextBoxCreator", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSpectralDB_TextBoxName {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSpectralDB_TextBoxName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ID_ConfigModuleStage group starts here and sorts before ID_ConfigModuleSTED because
        /// the order ignores case. Comparing "stage" with "sted", 'a' comes before 'e'.
        /// </summary>
        public static string ID_ConfigModuleStage_Caption {
            get {
                return ResourceManager.GetString("ID_ConfigModuleStage_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Several groups have their own HWIdentifier key (Stage, SuperZ, System, TIRF, User), so
        /// the text can differ per group. This one returns only the entry under the
        /// ID_ConfigModuleStage_ prefix.
        /// </summary>
        public static string ID_ConfigModuleStage_HWIdentifier {
            get {
                return ResourceManager.GetString("ID_ConfigModuleStage_HWIdentifier", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleStage_LabelAxes {
            get {
                return ResourceManager.GetString("ID_ConfigModuleStage_LabelAxes", resourceCulture);
            }
        }
        
        /// <summary>
        /// LabelDelay and LabelDelayUnit are two entries, so the unit text can be changed or
        /// translated without touching the label text.
        /// </summary>
        public static string ID_ConfigModuleStage_LabelDelay {
            get {
                return ResourceManager.GetString("ID_ConfigModuleStage_LabelDelay", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleStage_LabelDelayUnit {
            get {
                return ResourceManager.GetString("ID_ConfigModuleStage_LabelDelayUnit", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleStage_LabelFlipAxes {
            get {
                return ResourceManager.GetString("ID_ConfigModuleStage_LabelFlipAxes", resourceCulture);
            }
        }
        
        /// <summary>
        /// LabelOverlap, LabelOverlapAuto and the LabelStageOverlap keys below are separate entries
        /// despite their shared stem; no getter derives one from another.
        /// </summary>
        public static string ID_ConfigModuleStage_LabelOverlap {
            get {
                return ResourceManager.GetString("ID_ConfigModuleStage_LabelOverlap", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleStage_LabelOverlapAuto {
            get {
                return ResourceManager.GetString("ID_ConfigModuleStage_LabelOverlapAuto", resourceCulture);
            }
        }
        
        /// <summary>
        /// The overlap unit has its own key, separate from the X and Y keys that follow, so one
        /// unit text serves wherever callers place it.
        /// </summary>
        public static string ID_ConfigModuleStage_LabelStageOverlapUnit {
            get {
                return ResourceManager.GetString("ID_ConfigModuleStage_LabelStageOverlapUnit", resourceCulture);
            }
        }
        
        /// <summary>
        /// X and Y overlap use two keys; reading this one never returns the Y text, even if a
        /// translation leaves both entries identical.
        /// </summary>
        public static string ID_ConfigModuleStage_LabelStageOverlapX {
            get {
                return ResourceManager.GetString("ID_ConfigModuleStage_LabelStageOverlapX", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleStage_LabelStageOverlapY {
            get {
                return ResourceManager.GetString("ID_ConfigModuleStage_LabelStageOverlapY", resourceCulture);
            }
        }
        
        /// <summary>
        /// LabelTileScanMapOrder and LabelTileScanOverlap share the TileScan stem, and
        /// PanelTileScanAxes sorts after them because 'P' follows 'L' in key order.
        /// </summary>
        public static string ID_ConfigModuleStage_LabelTileScanMapOrder {
            get {
                return ResourceManager.GetString("ID_ConfigModuleStage_LabelTileScanMapOrder", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleStage_LabelTileScanOverlap {
            get {
                return ResourceManager.GetString("ID_ConfigModuleStage_LabelTileScanOverlap", resourceCulture);
            }
        }
        
        /// <summary>
        /// MessageBox and MessageRange are distinct keys. The bare MessageBox key has no number,
        /// unlike the numbered MessageBox keys in other groups.
        /// </summary>
        public static string ID_ConfigModuleStage_MessageBox {
            get {
                return ResourceManager.GetString("ID_ConfigModuleStage_MessageBox", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleStage_MessageRange {
            get {
                return ResourceManager.GetString("ID_ConfigModuleStage_MessageRange", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleStage_PanelTileScanAxes {
            get {
                return ResourceManager.GetString("ID_ConfigModuleStage_PanelTileScanAxes", resourceCulture);
            }
        }
        
        /// <summary>
        /// RadioButtonBiDir and RadioButtonUniDir are a pair of independent entries; nothing here
        /// ties one to the other or makes them exclusive.
        /// </summary>
        public static string ID_ConfigModuleStage_RadioButtonBiDir {
            get {
                return ResourceManager.GetString("ID_ConfigModuleStage_RadioButtonBiDir", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleStage_RadioButtonUniDir {
            get {
                return ResourceManager.GetString("ID_ConfigModuleStage_RadioButtonUniDir", resourceCulture);
            }
        }
        
        /// <summary>
        /// The STED group spells its keys in capitals. ResourceManager compares keys
        /// case-sensitively unless its IgnoreCase property is set, so the literal's case must match
        /// the resource entry exactly.
        /// </summary>
        public static string ID_ConfigModuleSTED_Alignment_ButtonText {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSTED_Alignment_ButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Alignment_Caption and BeamAlignment_ButtonText are unrelated keys; the shared word
        /// "Alignment" doesn't link their lookups.
        /// </summary>
        public static string ID_ConfigModuleSTED_Alignment_Caption {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSTED_Alignment_Caption", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSTED_BeamAlignment_ButtonText {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSTED_BeamAlignment_ButtonText", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSTED_Caption {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSTED_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DelayTime keys come in three roles (ButtonText, Caption, Label), each a separate
        /// entry under the same stem.
        /// </summary>
        public static string ID_ConfigModuleSTED_DelayTime_ButtonText {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSTED_DelayTime_ButtonText", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSTED_DelayTime_Caption {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSTED_DelayTime_Caption", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSTED_DelayTime_Label {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSTED_DelayTime_Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// IncouplingFilter has a Caption and a Label entry, read independently.
        /// </summary>
        public static string ID_ConfigModuleSTED_IncouplingFilter_Caption {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSTED_IncouplingFilter_Caption", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSTED_IncouplingFilter_Label {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSTED_IncouplingFilter_Label", resourceCulture);
            }
        }
        
        /// <summary>
        /// MessageBox1 in the STED group is split into Part1 and Part2, and each getter returns
        /// just its own part. Whatever joins them lies with the code that reads both.
        /// </summary>
        public static string ID_ConfigModuleSTED_MessageBox1_Part1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSTED_MessageBox1_Part1", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSTED_MessageBox1_Part2 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSTED_MessageBox1_Part2", resourceCulture);
            }
        }
        
        /// <summary>
        /// MessageBox2 is a single entry, unlike the two-part MessageBox1 just above it.
        /// </summary>
        public static string ID_ConfigModuleSTED_MessageBox2 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSTED_MessageBox2", resourceCulture);
            }
        }
        
        /// <summary>
        /// PixelSize has three keys: Caption, LabelDesc and LabelUnit. The unit text stays separate
        /// from the description text.
        /// </summary>
        public static string ID_ConfigModuleSTED_PixelSize_Caption {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSTED_PixelSize_Caption", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSTED_PixelSize_LabelDesc {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSTED_PixelSize_LabelDesc", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSTED_PixelSize_LabelUnit {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSTED_PixelSize_LabelUnit", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SuperZ group starts here. Its keys have the ID_ConfigModuleSuperZ_ prefix and sort
        /// after the STED keys, because "superz" follows "sted" ('u' after 't').
        /// </summary>
        public static string ID_ConfigModuleSuperZ_Caption {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSuperZ_Caption", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSuperZ_HWIdentifier {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSuperZ_HWIdentifier", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSuperZ_MessageBox1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSuperZ_MessageBox1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key repeats the group name as ID_ConfigModuleSuperZ_ModuleSuperZ. The doubled part
        /// belongs to the literal, and a shortened key would not be found.
        /// </summary>
        public static string ID_ConfigModuleSuperZ_ModuleSuperZ {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSuperZ_ModuleSuperZ", resourceCulture);
            }
        }
        
        /// <summary>
        /// RadioButtonWholeRange and RestrictedRange are named differently (the second lacks
        /// RadioButton), and each getter returns only the entry under its own literal.
        /// </summary>
        public static string ID_ConfigModuleSuperZ_RadioButtonWholeRange {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSuperZ_RadioButtonWholeRange", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSuperZ_RestrictedRange {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSuperZ_RestrictedRange", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unit closes the SuperZ group and is distinct from the other groups' unit keys, such as
        /// ID_ConfigModuleStage_LabelDelayUnit.
        /// </summary>
        public static string ID_ConfigModuleSuperZ_Unit {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSuperZ_Unit", resourceCulture);
            }
        }
        
        /// <summary>
        /// The System group has only two keys, ButtonExplorer and HWIdentifier.
        /// </summary>
        public static string ID_ConfigModuleSystem_ButtonExplorer {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSystem_ButtonExplorer", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleSystem_HWIdentifier {
            get {
                return ResourceManager.GetString("ID_ConfigModuleSystem_HWIdentifier", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TIRF group starts here and has the most keys of any group in this class. Its
        /// description, working and panel keys are all independent entries.
        /// </summary>
        public static string ID_ConfigModuleTIRF_ButtonAlignment {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_ButtonAlignment", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTIRF_ButtonEnableCollimator {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_ButtonEnableCollimator", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTIRF_Caption {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This group has an FWDescription key here and an HWIdentifier key further down. Each
        /// returns only its own entry.
        /// </summary>
        public static string ID_ConfigModuleTIRF_FWDescription {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_FWDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four GSD_LabelDescription keys are separate from the LabelDescription keys below;
        /// the GSD_ part of the literal keeps them apart. GSD_LabelDescription1 and
        /// LabelDescription1 can hold different text.
        /// </summary>
        public static string ID_ConfigModuleTIRF_GSD_LabelDescription1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_GSD_LabelDescription1", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTIRF_GSD_LabelDescription2 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_GSD_LabelDescription2", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTIRF_GSD_LabelDescription3 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_GSD_LabelDescription3", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTIRF_GSD_LabelDescription4 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_GSD_LabelDescription4", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTIRF_HWIdentifier {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_HWIdentifier", resourceCulture);
            }
        }
        
        /// <summary>
        /// LabelDescription1 and its five sub-keys LabelDescription1_1 to LabelDescription1_5 are
        /// six distinct entries. Reading LabelDescription1 does not include the text of any
        /// sub-key.
        /// </summary>
        public static string ID_ConfigModuleTIRF_LabelDescription1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_LabelDescription1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _1 to _5 suffixes are part of the literal. LabelDescription1_1 sorts right after
        /// LabelDescription1 and before LabelDescription2, because '_' sorts before '2'... no: in
        /// key order, LabelDescription1 with nothing after it comes first and its suffixed forms
        /// follow before the 2.
        /// </summary>
        public static string ID_ConfigModuleTIRF_LabelDescription1_1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_LabelDescription1_1", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTIRF_LabelDescription1_2 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_LabelDescription1_2", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTIRF_LabelDescription1_3 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_LabelDescription1_3", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTIRF_LabelDescription1_4 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_LabelDescription1_4", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTIRF_LabelDescription1_5 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_LabelDescription1_5", resourceCulture);
            }
        }
        
        /// <summary>
        /// LabelDescription2 to LabelDescription5 have no sub-keys and are single entries.
        /// </summary>
        public static string ID_ConfigModuleTIRF_LabelDescription2 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_LabelDescription2", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTIRF_LabelDescription3 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_LabelDescription3", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTIRF_LabelDescription4 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_LabelDescription4", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTIRF_LabelDescription5 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_LabelDescription5", resourceCulture);
            }
        }
        
        /// <summary>
        /// LabelWorking1 to LabelWorking5 are five separate entries. A caller needing all five
        /// reads five properties, and each read is a separate lookup.
        /// </summary>
        public static string ID_ConfigModuleTIRF_LabelWorking1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_LabelWorking1", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTIRF_LabelWorking2 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_LabelWorking2", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTIRF_LabelWorking3 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_LabelWorking3", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTIRF_LabelWorking4 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_LabelWorking4", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTIRF_LabelWorking5 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_LabelWorking5", resourceCulture);
            }
        }
        
        /// <summary>
        /// PanelCollimator and PanelDescription close the TIRF group. PanelCollimator is a
        /// different key from ButtonEnableCollimator, earlier in the group.
        /// </summary>
        public static string ID_ConfigModuleTIRF_PanelCollimator {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_PanelCollimator", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTIRF_PanelDescription {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTIRF_PanelDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Trigger group has three keys: Caption, Type and Version.
        /// </summary>
        public static string ID_ConfigModuleTrigger_Caption {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTrigger_Caption", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTrigger_Type {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTrigger_Type", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleTrigger_Version {
            get {
                return ResourceManager.GetString("ID_ConfigModuleTrigger_Version", resourceCulture);
            }
        }
        
        /// <summary>
        /// Logoff and Logon are two entries for the same stem, ButtonChangeUSBStick. Choosing
        /// between them is up to the caller; these getters only return text.
        /// </summary>
        public static string ID_ConfigModuleUser_ButtonChangeUSBStick_Logoff {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_ButtonChangeUSBStick_Logoff", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleUser_ButtonChangeUSBStick_Logon {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_ButtonChangeUSBStick_Logon", resourceCulture);
            }
        }
        
        /// <summary>
        /// ButtonCreateUSBUser1 and ButtonCreateUSBUser2 are separate keys, with the number as part
        /// of each literal.
        /// </summary>
        public static string ID_ConfigModuleUser_ButtonCreateUSBUser1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_ButtonCreateUSBUser1", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleUser_ButtonCreateUSBUser2 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_ButtonCreateUSBUser2", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleUser_ButtonLicense {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_ButtonLicense", resourceCulture);
            }
        }
        
        /// <summary>
        /// The User group has its own Caption, FWIdentifier, HWDescription and HWIdentifier keys,
        /// separate from the keys of the same names in the other module groups.
        /// </summary>
        public static string ID_ConfigModuleUser_Caption {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_Caption", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleUser_FWIdentifier {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_FWIdentifier", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleUser_HWDescription {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_HWDescription", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleUser_HWIdentifier {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_HWIdentifier", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three Label keys in this group (ExcelExportMessageBox, Language, OptionalMessageBox)
        /// are unrelated entries. The words "MessageBox" in two of them don't make them the
        /// numbered MessageBox keys below.
        /// </summary>
        public static string ID_ConfigModuleUser_LabelExcelExportMessageBox {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_LabelExcelExportMessageBox", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleUser_LabelLanguage {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_LabelLanguage", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleUser_LabelOptionalMessageBox {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_LabelOptionalMessageBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// MessageBox1 to MessageBox4 in the User group are four whole entries with no Part keys.
        /// </summary>
        public static string ID_ConfigModuleUser_MessageBox1 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_MessageBox1", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleUser_MessageBox2 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_MessageBox2", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleUser_MessageBox3 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_MessageBox3", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleUser_MessageBox4 {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_MessageBox4", resourceCulture);
            }
        }
        
        /// <summary>
        /// PanelDiversion stands apart from the four RadioButtonDiversion keys below, which sort
        /// after the Panel keys because "r" follows "p".
        /// </summary>
        public static string ID_ConfigModuleUser_PanelDiversion {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_PanelDiversion", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleUser_PanelExcelExportOptions {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_PanelExcelExportOptions", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleUser_PanelLicense {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_PanelLicense", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleUser_PanelManualMicOptions {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_PanelManualMicOptions", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four RadioButtonDiversion keys (Free, None, USB, WinNT) are independent entries.
        /// Each getter returns one, and nothing here limits which are read or in what order.
        /// </summary>
        public static string ID_ConfigModuleUser_RadioButtonDiversionFree {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_RadioButtonDiversionFree", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleUser_RadioButtonDiversionNone {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_RadioButtonDiversionNone", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleUser_RadioButtonDiversionUSB {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_RadioButtonDiversionUSB", resourceCulture);
            }
        }
        
        public static string ID_ConfigModuleUser_RadioButtonDiversionWinNT {
            get {
                return ResourceManager.GetString("ID_ConfigModuleUser_RadioButtonDiversionWinNT", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here on the keys drop the ID_ConfigModule prefix, so these entries don't belong to
        /// a module group.
        /// </summary>
        public static string ID_ConfirmSaveOnClose {
            get {
                return ResourceManager.GetString("ID_ConfirmSaveOnClose", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_COPYRIGHT is written in capitals. It sorts after ID_ConfirmSaveOnClose because the
        /// order ignores case ("conf" before "copy", 'n' before 'p'), but the lookup itself uses
        /// the literal's exact case.
        /// </summary>
        public static string ID_COPYRIGHT {
            get {
                return ResourceManager.GetString("ID_COPYRIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_Crop and ID_CropTool_AnnFailed are separate keys; the shorter one is not a prefix
        /// lookup for the longer.
        /// </summary>
        public static string ID_Crop {
            get {
                return ResourceManager.GetString("ID_Crop", resourceCulture);
            }
        }
        
        public static string ID_CropTool_AnnFailed {
            get {
                return ResourceManager.GetString("ID_CropTool_AnnFailed", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_Deblur and the ID_Deblur_ keys that follow are separate entries. Reading ID_Deblur
        /// returns only the bare key's text.
        /// </summary>
        public static string ID_Deblur {
            get {
                return ResourceManager.GetString("ID_Deblur", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three Batch keys (Batch, Batch_List, Batch_Submit) nest by name only; each getter
        /// looks up exactly its own literal.
        /// </summary>
        public static string ID_Deblur_Batch {
            get {
                return ResourceManager.GetString("ID_Deblur_Batch", resourceCulture);
            }
        }
        
        public static string ID_Deblur_Batch_List {
            get {
                return ResourceManager.GetString("ID_Deblur_Batch_List", resourceCulture);
            }
        }
        
        public static string ID_Deblur_Batch_Submit {
            get {
                return ResourceManager.GetString("ID_Deblur_Batch_Submit", resourceCulture);
            }
        }
        
        public static string ID_Deblur_Interactive_InverseFilter {
            get {
                return ResourceManager.GetString("ID_Deblur_Interactive_InverseFilter", resourceCulture);
            }
        }
        
        public static string ID_Deblur_Method {
            get {
                return ResourceManager.GetString("ID_Deblur_Method", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_Deblur_PSF, ID_Deblur_PSF_Generate and ID_Deblur_PSF_Select are three entries sharing
        /// a stem.
        /// </summary>
        public static string ID_Deblur_PSF {
            get {
                return ResourceManager.GetString("ID_Deblur_PSF", resourceCulture);
            }
        }
        
        public static string ID_Deblur_PSF_Generate {
            get {
                return ResourceManager.GetString("ID_Deblur_PSF_Generate", resourceCulture);
            }
        }
        
        public static string ID_Deblur_PSF_Select {
            get {
                return ResourceManager.GetString("ID_Deblur_PSF_Select", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_DeblurSettings sorts after all the ID_Deblur_ keys. Lowercased, '_' (0x5F) comes
        /// before 's' (0x73), so "deblur_" sorts before "deblurs".
        /// </summary>
        public static string ID_DeblurSettings_CantLoad {
            get {
                return ResourceManager.GetString("ID_DeblurSettings_CantLoad", resourceCulture);
            }
        }
        
        public static string ID_DeblurSettings_LoadError {
            get {
                return ResourceManager.GetString("ID_DeblurSettings_LoadError", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_Deconvolution and ID_Deconvolution2D are distinct keys, and the 2D suffix is part of
        /// the second literal.
        /// </summary>
        public static string ID_Deconvolution {
            get {
                return ResourceManager.GetString("ID_Deconvolution", resourceCulture);
            }
        }
        
        public static string ID_Deconvolution2D {
            get {
                return ResourceManager.GetString("ID_Deconvolution2D", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_Delete_Title sorts before ID_DeleteConfirm by the same rule: '_' (0x5F) comes before
        /// 'c' (0x63).
        /// </summary>
        public static string ID_Delete_Title {
            get {
                return ResourceManager.GetString("ID_Delete_Title", resourceCulture);
            }
        }
        
        public static string ID_DeleteConfirm {
            get {
                return ResourceManager.GetString("ID_DeleteConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SelectPSFs dialog keys (Cancel, OK, Title) are three separate entries.
        /// </summary>
        public static string ID_Dialog_SelectPSFs_Cancel {
            get {
                return ResourceManager.GetString("ID_Dialog_SelectPSFs_Cancel", resourceCulture);
            }
        }
        
        public static string ID_Dialog_SelectPSFs_OK {
            get {
                return ResourceManager.GetString("ID_Dialog_SelectPSFs_OK", resourceCulture);
            }
        }
        
        public static string ID_Dialog_SelectPSFs_Title {
            get {
                return ResourceManager.GetString("ID_Dialog_SelectPSFs_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_DlgDyeSepMatrix_Text sorts after the ID_Dialog keys because, comparing "dialog" with
        /// "dlgdye", 'i' comes before 'l'.
        /// </summary>
        public static string ID_DlgDyeSepMatrix_Text {
            get {
                return ResourceManager.GetString("ID_DlgDyeSepMatrix_Text", resourceCulture);
            }
        }
        
        public static string ID_DyeRepository_MessageBox_Caption {
            get {
                return ResourceManager.GetString("ID_DyeRepository_MessageBox_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DyeRepository message has a Caption key, a two-part MessageBox1 and a single
        /// MessageBox2. Part1 and Part2 are returned separately, and any joining is done where both
        /// are read.
        /// </summary>
        public static string ID_DyeRepository_MessageBox1_Part1 {
            get {
                return ResourceManager.GetString("ID_DyeRepository_MessageBox1_Part1", resourceCulture);
            }
        }
        
        public static string ID_DyeRepository_MessageBox1_Part2 {
            get {
                return ResourceManager.GetString("ID_DyeRepository_MessageBox1_Part2", resourceCulture);
            }
        }
        
        public static string ID_DyeRepository_MessageBox2 {
            get {
                return ResourceManager.GetString("ID_DyeRepository_MessageBox2", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_Error_Title has no group prefix, unlike ID_Export_File_Error_Title further down,
        /// which is a different key.
        /// </summary>
        public static string ID_Error_Title {
            get {
                return ResourceManager.GetString("ID_Error_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_ErrorWhileDeleting and ID_ErrorWhileSaving are separate entries.
        /// </summary>
        public static string ID_ErrorWhileDeleting {
            get {
                return ResourceManager.GetString("ID_ErrorWhileDeleting", resourceCulture);
            }
        }
        
        public static string ID_ErrorWhileSaving {
            get {
                return ResourceManager.GetString("ID_ErrorWhileSaving", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two rename error keys end in 1 and 2 and are independent. ID_Experiment_Rename_Title
        /// is a third entry.
        /// </summary>
        public static string ID_Experiment_Rename_Error1 {
            get {
                return ResourceManager.GetString("ID_Experiment_Rename_Error1", resourceCulture);
            }
        }
        
        public static string ID_Experiment_Rename_Error2 {
            get {
                return ResourceManager.GetString("ID_Experiment_Rename_Error2", resourceCulture);
            }
        }
        
        public static string ID_Experiment_Rename_Title {
            get {
                return ResourceManager.GetString("ID_Experiment_Rename_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ID_Export_ keys start here. All of them sort before the ID_ExportAnnotate keys,
        /// because '_' (0x5F) comes before 'a' (0x61) once lowercased.
        /// </summary>
        public static string ID_Export_Avi_Dlg_Name {
            get {
                return ResourceManager.GetString("ID_Export_Avi_Dlg_Name", resourceCulture);
            }
        }
        
        public static string ID_Export_Browse {
            get {
                return ResourceManager.GetString("ID_Export_Browse", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_Export_Browse1 is not a variant lookup of ID_Export_Browse. The trailing 1 is part of
        /// the literal, so the two keys can hold different text.
        /// </summary>
        public static string ID_Export_Browse1 {
            get {
                return ResourceManager.GetString("ID_Export_Browse1", resourceCulture);
            }
        }
        
        public static string ID_Export_Compression {
            get {
                return ResourceManager.GetString("ID_Export_Compression", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Destination keys (FileName, Folder) are separate entries read by separate lookups.
        /// </summary>
        public static string ID_Export_Destination_FileName {
            get {
                return ResourceManager.GetString("ID_Export_Destination_FileName", resourceCulture);
            }
        }
        
        public static string ID_Export_Destination_Folder {
            get {
                return ResourceManager.GetString("ID_Export_Destination_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_Export_File_Error, ID_Export_File_Error_Title and ID_Export_File_Error_Title1 are
        /// three distinct keys; the suffix 1 makes a separate entry again.
        /// </summary>
        public static string ID_Export_File_Error {
            get {
                return ResourceManager.GetString("ID_Export_File_Error", resourceCulture);
            }
        }
        
        public static string ID_Export_File_Error_Title {
            get {
                return ResourceManager.GetString("ID_Export_File_Error_Title", resourceCulture);
            }
        }
        
        public static string ID_Export_File_Error_Title1 {
            get {
                return ResourceManager.GetString("ID_Export_File_Error_Title1", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_Export_File_Open_Error and ID_Export_File_Open_Error1 are likewise two entries. A
        /// caller reading the wrong one gets that entry's text, not an error.
        /// </summary>
        public static string ID_Export_File_Open_Error {
            get {
                return ResourceManager.GetString("ID_Export_File_Open_Error", resourceCulture);
            }
        }
        
        public static string ID_Export_File_Open_Error1 {
            get {
                return ResourceManager.GetString("ID_Export_File_Open_Error1", resourceCulture);
            }
        }
        
        public static string ID_Export_File_Too_Large {
            get {
                return ResourceManager.GetString("ID_Export_File_Too_Large", resourceCulture);
            }
        }
        
        public static string ID_Export_Frame_Rate {
            get {
                return ResourceManager.GetString("ID_Export_Frame_Rate", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_Export_Image_Dlg_Name and ID_Export_Image_Dlg_Name1 are separate keys.
        /// ID_Export_Avi_Dlg_Name, further up, is a third, unrelated key.
        /// </summary>
        public static string ID_Export_Image_Dlg_Name {
            get {
                return ResourceManager.GetString("ID_Export_Image_Dlg_Name", resourceCulture);
            }
        }
        
        public static string ID_Export_Image_Dlg_Name1 {
            get {
                return ResourceManager.GetString("ID_Export_Image_Dlg_Name1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Image keys (Info, Overlay_Channels, Use_Directories) are independent entries under
        /// the ID_Export_Image_ stem.
        /// </summary>
        public static string ID_Export_Image_Info {
            get {
                return ResourceManager.GetString("ID_Export_Image_Info", resourceCulture);
            }
        }
        
        public static string ID_Export_Image_Overlay_Channels {
            get {
                return ResourceManager.GetString("ID_Export_Image_Overlay_Channels", resourceCulture);
            }
        }
        
        public static string ID_Export_Image_Use_Directories {
            get {
                return ResourceManager.GetString("ID_Export_Image_Use_Directories", resourceCulture);
            }
        }
        
        public static string ID_Export_Quality_Label {
            get {
                return ResourceManager.GetString("ID_Export_Quality_Label", resourceCulture);
            }
        }
        
        public static string ID_Export_Source_Information {
            get {
                return ResourceManager.GetString("ID_Export_Source_Information", resourceCulture);
            }
        }
        
        /// <summary>
        /// The six annotation position keys (Top or Bot, each with Left, Mid or Right) are mixed in
        /// with ConfigTitle, SelectPos and SetColour. Entries follow key order, so "bot" comes
        /// before "con" and "top" comes last.
        /// </summary>
        public static string ID_ExportAnnotateBotLeft {
            get {
                return ResourceManager.GetString("ID_ExportAnnotateBotLeft", resourceCulture);
            }
        }
        
        public static string ID_ExportAnnotateBotMid {
            get {
                return ResourceManager.GetString("ID_ExportAnnotateBotMid", resourceCulture);
            }
        }
        
        public static string ID_ExportAnnotateBotRight {
            get {
                return ResourceManager.GetString("ID_ExportAnnotateBotRight", resourceCulture);
            }
        }
        
        public static string ID_ExportAnnotateConfigTitle {
            get {
                return ResourceManager.GetString("ID_ExportAnnotateConfigTitle", resourceCulture);
            }
        }
        
        public static string ID_ExportAnnotateSelectPos {
            get {
                return ResourceManager.GetString("ID_ExportAnnotateSelectPos", resourceCulture);
            }
        }
        
        public static string ID_ExportAnnotateSetColour {
            get {
                return ResourceManager.GetString("ID_ExportAnnotateSetColour", resourceCulture);
            }
        }
        
        /// <summary>
        /// TopLeft, TopMid and TopRight are the last three position entries, each a separate
        /// lookup.
        /// </summary>
        public static string ID_ExportAnnotateTopLeft {
            get {
                return ResourceManager.GetString("ID_ExportAnnotateTopLeft", resourceCulture);
            }
        }
        
        public static string ID_ExportAnnotateTopMid {
            get {
                return ResourceManager.GetString("ID_ExportAnnotateTopMid", resourceCulture);
            }
        }
        
        public static string ID_ExportAnnotateTopRight {
            get {
                return ResourceManager.GetString("ID_ExportAnnotateTopRight", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_ExportAviRateError has no underscore after Export, so it sorts among the ID_Export
        /// names and not next to ID_Export_Avi_Dlg_Name.
        /// </summary>
        public static string ID_ExportAviRateError {
            get {
                return ResourceManager.GetString("ID_ExportAviRateError", resourceCulture);
            }
        }
        
        public static string ID_ExportDimension {
            get {
                return ResourceManager.GetString("ID_ExportDimension", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_ExportImageUseStoredAnnotations is a different key from the underscored
        /// ID_Export_Image_ keys above. Leaving out the underscores changes the literal and
        /// therefore the entry.
        /// </summary>
        public static string ID_ExportImageUseStoredAnnotations {
            get {
                return ResourceManager.GetString("ID_ExportImageUseStoredAnnotations", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_ExportMicronMarker is the last entry, and the same lookup rules apply to it: the
        /// value comes from resourceCulture at the time of the read, and the result is null if no
        /// culture's data has the key.
        /// </summary>
        public static string ID_ExportMicronMarker {
            get {
                return ResourceManager.GetString("ID_ExportMicronMarker", resourceCulture);
            }
        }
    }
}
