using System;
using System.Collections;
using System.Drawing;

namespace CommonDataStructures
{
    public class GraphConvert
    {

        /// <summary>
        /// Converts every graph value to a physical point, in graph order.
        /// </summary>
        public static PointF[] ToArray(IGraph Graph)
        {
            PointF[] RetPoints = new PointF[Graph.Count];
            for (uint i = 0; i < Graph.Count; i++)
            {
                RetPoints[i] = Graph.GetPhysPointFValAt(i);
            }

            return RetPoints;
        }

        public static LMSPoint[] ToLMSArray(IGraph Graph)
        {
            LMSPoint[] RetPoints = new LMSPoint[Graph.Count];
            for (int i = 0; i < Graph.Count; i++)
            {
                PointF P = Graph.GetPhysPointFValAt((uint)i);
                RetPoints[i] = new LMSPoint(P.X, P.Y);
            }

            return RetPoints;
        }

        /// <summary>
        /// Calculates and returns an intensitiy value at the given axis value
        /// </summary>
        /// <param name="AxisValue">the value on the axis</param>
        /// <param name="graph">the graph to get the value from</param>
        /// <returns>an intensity value</returns>
        public static double GetIntensity(double AxisValue, IGraph graph)
        {
            double result = 0;

            if (graph != null && graph.Count > 0)
            {


                // Inside the axis range the value is interpolated; outside it the last value is
                // returned.
                if (AxisValue >= (double)graph.Axis[0] && AxisValue <= (double)graph.Axis[graph.Count - 1])
                {
                    uint indexUpper = 0;    // index of value big enough

                    // the upper value has to match
                    while (indexUpper < graph.Count && graph.Axis[indexUpper] < AxisValue)
                    {
                        indexUpper++;
                    }

                    // search a little smaller value for interpolation
                    uint indexLower = indexUpper;
                    // Steps back to the nearest axis value not above AxisValue, e.g. axis 1,2,3
                    // and 2.5 give lower 1, upper 2.
                    while (indexLower > 0 && graph.Axis[indexLower] > AxisValue)
                    {
                        indexLower--;
                    }

                    // at the right beginning or end...
                    if (indexLower == indexUpper)
                    {
                        result = graph[indexLower].Value;
                    }
                    else
                    {
                        // interpolation between the both values
                        result = graph[indexLower].Value + (graph[indexUpper].Value - graph[indexLower].Value) * (AxisValue - graph.Axis[indexLower]) / (graph.Axis[indexUpper] - graph.Axis[indexLower]);
                    }
                }
                else
                {
                    result = graph[graph.Count - 1].Value;
                }
            }

            return result;
        }
        /// <summary>
        /// calculates the "corresponding" y-value 
        /// </summary>
        /// <param name="AxisValue">the value</param>
        /// <param name="graph"></param>
        /// <returns>the closest intensity value, or 0</returns>
        public static double GetIntensityByAxisIndex(double AxisValue, IGraph graph)
        {
            // Container graphs go through interpolation instead of the nearest-index lookup.
            if (graph is DataContainerGraph)
            {// look into paper... since datagraph works with data containerwrapener not really autoconverting...
                return GraphConvert.GetIntensity(AxisValue, graph);
            }
            if (graph == null)
                return 0;

            if (graph.Count <= 0)
                return 0;

            // Returns the value at the closest graph entry, not an interpolated one.
            uint iIndex = FindNearestIndex(AxisValue, graph);

            if (iIndex >= graph.Count)
                return 0;

            return graph.GetPhysValAt(iIndex).Value;

        }

        /// <summary>
        /// Container graphs never report pauses here.
        /// </summary>
        public static bool IsPauseAxisValue(double AxisValue, IGraph graph)
        {
            if (graph is DataContainerGraph)
            {// look into paper... since datagraph works with data containerwrapener not really autoconverting...
                return false;
            }
            if (graph == null)
                return false;

            if (graph.Count <= 0)
                return false;

            uint iIndex = FindNearestIndex(AxisValue, graph);

            if (iIndex >= graph.Count)
                return false;

            return graph.GetPhysValAt(iIndex).PauseAfter;
        }


        /// <summary>
        /// returns the closest axis value.
        /// </summary>
        /// <param name="dAxisValue"> the axis value to search for</param>
        /// <param name="graph">the graph to search in</param>
        /// <returns>the closest axis value</returns>
        public static uint FindNearestAxisIndex(double dAxisValue, IGraph graph)
        {
            // Binary search over the axis itself, working for rising or falling axes by swapping
            // the start and end.
            IAxis axis = graph.Axis;
            if (axis.Count <= 1)
                return 0;
            int i = 0;

            // start with lower index
            int j = (int)axis.Count - 1;




            // does the slope rise or go down?
            double dStartValue = axis[(uint)i];
            double dEndValue = axis[(uint)j];
            int direction = 1;
            if (dStartValue > dEndValue)
            {
                int TMP = i;
                i = j;
                j = TMP;
                direction = -1;
            }


            // do the loop is avoid recursive functions, maybe slower... dono...
            while (true)
            {
                dStartValue = axis[(uint)i];
                dEndValue = axis[(uint)j];
                // Values outside the covered range clamp to the nearer end index.
                if (dStartValue >= dAxisValue)
                {
                    return (uint)i;
                }
                if (dEndValue <= dAxisValue)
                {
                    return (uint)j;
                }

                int range = j - i;
                range /= 2;
                int newindex = i + range;

                double dAxisVal = axis[(uint)newindex];
                if (dAxisVal == dAxisValue)
                    return (uint)newindex;

                if (dAxisVal < dAxisValue)
                {
                    i = newindex;
                }
                else
                {
                    j = newindex;
                }

                // Narrows both ends by one step each pass so the loop also ends when the halving
                // stalls.
                if (i != j)
                {
                    i += direction;
                    if (i != j)
                        j -= direction;
                }

            }

        }
        /// <summary>
        /// returns the one of two graph value indices whose axis value is closer to the given axis value
        /// </summary>
        public static uint CheckBestIndex(double dAxisValue, IGraph graph, uint Index1, uint Index2)
        {
            uint iCount = graph.Count;
            IAxis axis = graph.Axis;

            // An out-of-range candidate, such as a neighbour past either end, falls back to the
            // other index.
            if (Index1 >= iCount)
                return Index2;
            if (Index2 >= iCount)
                return Index1;

            double dVal1 = axis[graph[Index1].AxisIndex];
            double dVal2 = axis[graph[Index2].AxisIndex];

            double p, q;

            p = Math.Abs(dVal1 - dAxisValue);
            q = Math.Abs(dVal2 - dAxisValue);

            // On a tie the second index wins.
            if (p < q)
                return Index1;

            return Index2;
        }



        /// <summary>
        /// returns the closest graph value index
        /// </summary>
        /// <param name="dAxisValue"> the axis value to search for</param>
        /// <param name="graph">the graph to search in</param>
        /// <returns>the closest index</returns>
        public static uint FindNearestIndex(double dAxisValue, IGraph graph)
        {
            // Like FindNearestAxisIndex but searches graph entries through their axis indices, and
            // compares the hit with its neighbour.
            if (graph.Count <= 1)
                return 0;

            IAxis axis = graph.Axis;
            int i = 0;

            // start with lower index
            int j = (int)graph.Count - 1;

            // does the slope rise or go down?
            double dStartValue = axis[graph[(uint)i].AxisIndex];
            double dEndValue = axis[graph[(uint)j].AxisIndex];
            int direction = 1;
            if (dStartValue > dEndValue)
            {
                int TMP = i;
                i = j;
                j = TMP;
                direction = -1;
            }


            // do the loop is avoid recursive functions, maybe slower... dono...
            while (true)
            {
                dStartValue = axis[(uint)graph[(uint)i].AxisIndex];
                dEndValue = axis[(uint)graph[(uint)j].AxisIndex];
                if (dStartValue >= dAxisValue)
                {
                    // The neighbour i - direction may be -1 cast to uint, which CheckBestIndex
                    // rejects as out of range.
                    return CheckBestIndex(dAxisValue, graph, (uint)i, (uint)(i - direction));
                }
                if (dEndValue <= dAxisValue)
                {
                    return CheckBestIndex(dAxisValue, graph, (uint)j, (uint)(j + direction));
                }

                int range = j - i;
                range /= 2;
                int newindex = i + range;

                double dAxisVal = axis[(uint)graph[(uint)newindex].AxisIndex];
                if (dAxisVal == dAxisValue)
                    return (uint)newindex;

                if (dAxisVal < dAxisValue)
                {
                    i = newindex;
                }
                else
                {
                    j = newindex;
                }


                if (i != j)
                {
                    i += direction;
                    if (i != j)
                        j -= direction;
                }

            }

        }

        /// <summary>
        /// Returns null for an empty or disposed graph; Pauses lists positions in the result after
        /// which a gap follows.
        /// </summary>
        public static PointF[] GetValueRange(double MinAxis, double MaxAxis, bool bLastAndNext, IGraph graph, int WantedNumberOfValues,
            out uint[] Pauses)
        {
            ArrayList arrPauses = new ArrayList();
            Pauses = new uint[0];

            if (graph.Count == 0)
            {
                return null;
            }

            // get graph data
            PointF[] datapoints = null;
            if (graph is DataContainerGraph)
            {
                if (((DataContainerGraph)graph).IsDisposed)
                {
                    // ist the dc still in use?	(file is closed, window may be still open)
                    return null;
                }

                // A container graph may supply the range itself; if it returns null, the generic
                // path below is used.
                datapoints = ((DataContainerGraph)graph).GetValueRange(MinAxis, MaxAxis, bLastAndNext, WantedNumberOfValues);
            }

            if (datapoints == null)
            {
                PointF tmpVal = new PointF();
                IAxis axis = graph.Axis;
                //get indices on the axis, maybe the axis offers that

                uint dwLower = FindNearestIndex(MinAxis, graph);
                uint dwUpper = FindNearestIndex(MaxAxis, graph);
                // Swapped so a reversed range still yields an ascending index span.
                if (dwLower > dwUpper)
                {
                    //flip them around
                    uint tmp = dwLower;
                    dwLower = dwUpper;
                    dwUpper = tmp;
                }

                // extra one at the left and one at the right
                if (dwLower > 0)
                {
                    dwLower--;
                }
                if (dwUpper < (graph.Count - 1))
                {
                    dwUpper++;
                }

                // Inclusive count, e.g. indices 3 to 7 give 5 points.
                uint dwCount = dwUpper - dwLower + 1;

                datapoints = new PointF[dwCount];
                uint idx = 0;

                //dwLowerIDx is also the number of the first point -> pausenumber to point one is 0


                if (graph.Axis.ExtraPauseIndex > 0)
                {
                    // add the extra pause at the position in the ranged data array.
                    // since the "missing" points are removed afterwards, this pause is even correct when 
                    // the extra pause is too left or even out of the values data range.
                    arrPauses.Add((uint)graph.Axis.ExtraPauseIndex - dwLower);
                }
                for (uint i = dwLower; i <= dwUpper; i++)
                {
                    GraphValue gv = graph[i];
                    if (i == dwLower)
                    {
                        idx = gv.AxisIndex;
                    }
                    else
                    {
                        // A jump of more than one axis index marks a pause after the previous
                        // point, e.g. indices 5 then 8 add a pause at the position of 5.
                        if (gv.AxisIndex - idx > 1)
                        {
                            arrPauses.Add((uint)(i - dwLower - 1));
                        }
                        idx = gv.AxisIndex;
                    }


                    tmpVal.Y = (float)gv.Value;
                    double dAxisVal = axis[gv.AxisIndex];
                    tmpVal.X = (float)dAxisVal;
                    datapoints[i - dwLower] = tmpVal;

                }
            }

            Pauses = (uint[])arrPauses.ToArray(typeof(uint));
            return datapoints;
        }

        /// <summary>
        /// searches the open end limits of the graph
        /// </summary>
        public static bool GetBounds(out double xmin, out double ymin, out double xmax, out double ymax, IGraph graph)
        {
            // All outputs start at zero, so an empty graph reports zero bounds.
            xmin = xmax = ymin = ymax = 0;

            bool bDone = true;
            if (graph is DataContainerGraph)
            {
                ((DataContainerGraph)graph).GetBounds(out xmin, out  ymin, out xmax, out ymax);
                // Large container graphs with a nonflat value range keep the container bounds and
                // skip the full scan.
                if (ymin != ymax && graph.Count > 1000)
                    bDone = false;
            }

            if (bDone)
            {

                xmin = graph.Axis.Min;
                xmax = graph.Axis.Max;

                // maximum search...

                ymin = ymax = 0;
                uint count = graph.Count;
                for (uint i = 0; i < count; i++)
                {
                    GraphValue gv = (GraphValue)graph[i];

                    if (i == 0)
                    {
                        // The first value seeds both extremes so zero is not wrongly taken as one
                        // of them.
                        ymin = ymax = gv.Value;
                    }
                    else
                    {
                        if (ymin > gv.Value)
                            ymin = gv.Value;

                        if (ymax < gv.Value)
                            ymax = gv.Value;
                    }
                }
            }




            // Always returns true regardless of which path was taken.
            return true;
        }
    }

    /// <summary>
    /// helper class for the GraphConvert 
    /// provides a simple datastructure for the point value
    /// without referring to system drawing
    /// </summary>
    public class LMSPoint
    {
        /// <summary>
        /// Plain double point used instead of System.Drawing types.
        /// </summary>
        public LMSPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// x value
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// y value
        /// </summary>
        public double Y { get; set; }
    }
}
