namespace EvvaTra.ScanningTemplate
{
    public enum ECAMLIGHTSOURCEQUALIFIER
    {
        /// <summary>
        /// Unknown is -1 and the visible light source is the default value 0.
        /// </summary>
        eIsUnknown = -1,
        // virtual information about the light source  
        eIsVIS = 0,
        eIsUV,
        eIsMP,
        eIsWLL
    };
}
