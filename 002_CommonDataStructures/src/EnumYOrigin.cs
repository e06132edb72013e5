namespace CommonDataStructures
{
    /// <summary>
    /// Vertical side that serves as the origin.
    /// </summary>
    public enum EnumYOrigin
    {
        Top,
        Bottom,
        // Callers' names: Y counted from the top, or growing upwards from the bottom.
        eStart = Top,
        TopLeft = Top,
        YOriginTop = Top,
        BottomYScanOrigin = Bottom,
        yUpwards = Bottom
    } ;
}
