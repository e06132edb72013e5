/*
 * A graph over an IAxis. It gives raw values by index, physical values and PointF points by index
 * or by axis index, plus its unit, label and count.
 */
using System;
using System.Drawing;

namespace CommonDataStructures
{
	//interface for a graph
    public interface IGraph
    {
        IAxis Axis { get; }
        PhysicalGraphValue GetPhysValAt(uint Index);
        PointF GetPhysPointFValAt(uint Index);
		GraphValue this[uint index]{get;}
        string Unit { get;}
        string Label { get;}
        uint Count { get;}
        PhysicalGraphValue GetGraphValueByAxisIndex(uint Index);
	}
}
