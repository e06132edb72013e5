/*
 * Horizontal origin choice: Left is 0 and Right is 1.
 */
namespace CommonDataStructures
{
    public enum EnumXOrigin
    {
        Left,
        Right
    };
}
