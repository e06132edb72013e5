/*
 * Read access to an axis: its range, a settable unit, the point count, values by index and
 * attachments looked up by name.
 */
namespace CommonDataStructures
{
	//interface for an axis
    public interface IAxis
    {
        double Min { get;}
        double Max { get; }
        string Unit { get; set;}
        uint Count { get; }
        double this[uint index] { get;  }
        int ExtraPauseIndex { get; }
        object GetAttachment(string Name);
    }
}
