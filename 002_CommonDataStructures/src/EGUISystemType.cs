/*
 * GUI system kinds numbered 0 to 2; the upper-case names repeat the first two.
 */
namespace CommonDataStructures
{
    public enum EGUISystemType
    { 
        eConfocal,
        eWidefield,
        eConfocalQuasar,
        // Callers' names
        MOD_CONFOCAL = eConfocal,
        MOD_WF_FLUORESCENCE = eWidefield
    }
}
