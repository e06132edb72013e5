namespace TCSLIB
{

    /// <summary>
    /// FIRST and NONE share -1 and LAST equals AREAANALYSIS at 9, so a loop from FIRST to LAST
    /// includes NONE. Switches on these values must not use both FIRST and NONE as cases, and a new
    /// entry after 9 needs LAST moved.
    /// </summary>
    public enum EQuantification
    {
        e_QUANTIFY_NONE = -1,
        e_QUANTIFY_FIRST = -1,
        e_QUANTIFY_PROFILE = 0,
        e_QUANTIFY_LIVECELL = 1,
        e_QUANTIFY_FASTLIVECELL = 2,
        e_QUANTIFY_SUM_PROFILE = 3,
        e_QUANTIFY_HISTOGRAMM = 4,
        e_QUANTIFY_MATERIALS = 5,
        e_QUANTIFY_CFMASK = 6,
        e_QUANTIFY_VOLUMECURVE = 7,
        e_QUANTIFY_SURFACEAREA = 8,
        e_QUANTIFY_AREAANALYSIS = 9,
        e_QUANTIFY_LAST = 9,
        // Spellings the callers use
        eProfile = e_QUANTIFY_PROFILE,
        EQUANTIFICATION_LSM = e_QUANTIFY_LIVECELL,
        // Evaluation of the FRET SE wizard; no quantification type of the server
        FRET = 200,
    };
}
