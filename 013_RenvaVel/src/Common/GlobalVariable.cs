/********************************************************************
 * 
 *      This File owns all global text constants
 * 
 * usage:   string x = GlobalVariable.ColorXXX
 * global colour settings
 * 
 ********************************************************************/
using System.Drawing;
using EvvaTra.ScanningTemplate;

namespace RenvaVel.Common   //Desc:  Is used at the Experiment View  
{
    /// <summary>
    /// Holds static, mutable settings shared by the whole process. A change made anywhere is seen
    /// by every reader in that process.
    /// </summary>
    public class GlobalVariable 
    {
        public static bool ValidateAllExperimentSettings = true;
        public static bool SimulateRange = false;
        public static bool SetZUSEModeInApplication = false;

        public static bool ShowPPD = false;

        public static bool EnableDetailedErrorReport = false;
        public static bool DeveloperMode = false;  //this mode is for internal use only.
        public static bool MosaicDeveloperMode = false;

        public static bool EnableLASAFMsgBoxes = true;

        public static string HelpFileLocation = @"D:\Program Files\Contoso Optics\LAS AF\BIN\UserHelp\UserHelpEnglish.chm";

        /// <summary>
        /// Static initializers run once, in textual order, when the type is first used. This field
        /// and the two below copy DeveloperMode's value at that moment. Setting DeveloperMode later
        /// does not update them, so each must be set on its own.
        /// </summary>
        public static bool ShowErrorLogAsMessageBox = GlobalVariable.DeveloperMode;
        public static bool ShowScanMatrixDataInLogger = false;
        public static bool ShowCAMLogger = false;

        //needs to set to TRUE if multiple MosaicTissues should be added to the experiment
        public static bool AddMosaicTissueTestSections = GlobalVariable.DeveloperMode;  

        /* enables or disables the option to assign test jobs to the experiment via the contextmenu */
        public static bool EnableAssignTestJobs = GlobalVariable.DeveloperMode; 
        public static bool EnableToSaveLogData = true;

        
        /* Camera Access */
        public static CAMLogger CLogger = new CAMLogger();

        /*Colour Settings*/
        //RGB Values: http://html-color-codes.info/
        public static Color ColorForAutomaticWaterRefill = Color.Aqua;
        /// <summary>
        /// These colours mark the different field kinds. They should stay distinct from one another
        /// so each kind can be told apart on screen.
        /// </summary>
        public static Color ColorForIndividualAFField = Color.DeepPink;
        public static Color ColorForDriftCompensation = Color.Pink;
        public static Color ColorForMosaicTestField = Color.YellowGreen;
        public static Color ColorForForTrackingField = Color.Lime;

        /// <summary>
        /// With no format arguments, string.Format returns the text unchanged.
        /// </summary>
        public static string ErrorLogMsgBoxCaption = string.Format("DEVELOPER-MODE: Sorry, this should not happen! Please report to john.doe@contoso.example.");
    }
}
