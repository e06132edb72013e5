/*
 * Holds process-wide switches as static fields of a struct, so they are read without an instance.
 * As static bools, each one starts false until some code assigns it.
 */
namespace SoftwarePatterns
{
	public struct DebugSwitches
	{
        public static bool bInitialization;
        public static bool bUpdating;
        public static bool bEntryValues;
        public static bool bDebugMode;
        public static bool bBetaMode;
        public static bool bServiceMode;
        public static bool bSilentServiceMode;
        public static bool bMinimizeViewer;
        public static bool bNoMacroInterface;
        public static bool bAlwaysInitStage;
        public static bool bShutDownHardwareServer;
        public static bool bHardwareTreeByCommand;
        public static bool bSuppressShutDownForm;
        public static bool bAutoAttachToRunningHardwareServer;
        public static bool bNoWin7PathWarning;
        public static bool bWPF;
        public static bool bSupportOldHWTree;
        public static bool bUseXPCalibrationPath;
	}
}
