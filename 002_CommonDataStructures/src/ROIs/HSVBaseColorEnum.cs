namespace CommonDataStructures.ROIs
{
    /// <summary>
    /// Base hues in steps of 10, from red at 0 to magenta at 50.
    /// </summary>
    public enum HSVBaseColorEnum     //Hue values
    {
        E_HSVBASE_RED = 0,          // red
        E_HSVBASE_YELLOW = 10,      // yellow
        E_HSVBASE_GREEN = 20,       // green
        E_HSVBASE_CYAN = 30,        // cyan
        E_HSVBASE_BLUE = 40,        // blue
        E_HSVBASE_MAGENTA = 50      // magenta
    }
}
