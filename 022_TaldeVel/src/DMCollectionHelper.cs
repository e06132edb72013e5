/// <summary>
/// Declares an internal class that has no fields, methods or other members.
/// </summary>
class DMCollectionHelper
{
}
