namespace CommonDataStructures
{
    /// <summary>
    /// Vertical side that serves as the origin.
    /// </summary>
    public enum EnumYOrigin
    {
        Top,
        Bottom
    } ;
}
