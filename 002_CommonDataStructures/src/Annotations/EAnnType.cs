/*
 * Kinds of annotation shape, numbered 0 to 3 in declaration order.
 */
namespace CommonDataStructures.Annotations
{
	public enum EAnnType
	{
		eArrow, 
		eText, 
		eEllipse,
		eRectangle
	}
}
