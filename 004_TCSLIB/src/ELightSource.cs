namespace TCSLIB
{
    // Light sources types enum, that give hints about the illumination sources
    // in the microscope.
    public enum ELightSource
    {
        /// <summary>
        /// -1 is unknown, so zero, TL, is a real light source.
        /// </summary>
        eLightSource_Unknown = -1,
        eLightSource_TL = 0,
        eLightSource_IL = 1,
        eLightSource_RingLight = 2,
        eLightSource_ArcLight = 3
    };
}
