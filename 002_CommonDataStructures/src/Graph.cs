using System;
using System.Collections;
using System.Drawing;

namespace CommonDataStructures
{
    /// <summary>
    /// Holds graph values (value plus index into the axis) and keeps the running value and
    /// axis-index extremes up to date as values are added.
    /// </summary>
    public class Graph : IGraph
    {
        #region Data members
            private double m_MinValue;
            private double m_MaxValue;
            private uint m_MinIndex;
            private uint m_MaxIndex;
            private IAxis m_Axis;
            /// <summary>
            /// Entries are GraphValue items; the indexer and Add keep this list typed by convention
            /// only.
            /// </summary>
            private ArrayList m_Values= new ArrayList();
            private bool m_Selected = true;
            private String m_Unit = "";
            private String m_Label = "";

        #endregion

        #region constructors

            /// <summary>
            /// initialisation of the instance to be more save!
            /// </summary>
            /// <param name="Axis">the axis (will not be cleared)</param>
        public Graph(IAxis Axis)
        {
            // an axis is a must!
            m_Axis = Axis;
        }
        #endregion

        #region properties
                /// <summary>
                /// Readonly Property of the mimimum Value of the graph
                /// </summary>
            public double MinValue
            {
                get
                {
                    return m_MinValue;
                }
            }

               
               /// <summary>
               /// Readonly Property of the max value of the graph
               /// </summary>
               public double MaxValue
            {
                get
                {
                    return m_MaxValue;
                }
            
            }
            
            /// <summary>
            /// Readonly Property of the minimum index (into the graph) value pair
            /// </summary>
            public uint MinIndex
            {
                get
                {
                    return m_MinIndex;
                }
            }
            
            /// <summary>
            /// Readonly Property of the maximum index(into the graph) value pair
            /// </summary>
            public uint MaxIndex
            {
                get
                {
                    return m_MaxIndex;
                }
            }

            public IAxis Axis
            {
                get
                {
                    return m_Axis;
                }
            }
            
            
            public String Unit
            {
                get
                {
                    return this.m_Unit;
                }
                set
                {
                    this.m_Unit = value;
                }
            }
        
            public String Label
            {
                get
                {
                    return this.m_Label;
                }
                set
                {
                    this.m_Label = value;
                }
            }
            
            /// <summary>
            /// The setter replaces an entry without updating MinValue, MaxValue, MinIndex or
            /// MaxIndex, so those only reflect values passed through Add.
            /// </summary>
            public GraphValue this[uint index]
            {
                get
                {
                    return (GraphValue)this.m_Values[(int)index];
                }
                set
                {
                    this.m_Values[(int)index] = value ;
                }
            }
            
            public uint Count
            {
                get
                {
                    return (uint)this.m_Values.Count;
                }
            }
            
            public bool Selected
            {
                get
                {
                    return this.m_Selected;
                }
                set
                {
                    m_Selected = value;
                }
            }
       #endregion

        #region public functions

            /// <summary>
            /// Return the graph value with the given index converted
            /// to a physical graph value (value and value on physical axis)
            /// </summary>
            public PhysicalGraphValue GetPhysValAt(uint Index)
            {
                PhysicalGraphValue pv;
                // Index must be below Count; the cast to int and the list lookup throw otherwise.
                GraphValue gv = (GraphValue)m_Values[(int)Index];
                pv.Value = gv.Value;
                pv.AxisValue = Axis[gv.AxisIndex];
                pv.PauseAfter = false;
                // The last entry has no successor, so it never reports a pause after it.
                if ((uint)m_Values.Count - 1 > Index)
                {
                    // A pause is a gap in axis indices between neighbours, e.g. axis indices 4
                    // then 7 give a difference of 3 and mark a pause after 4.
                    if (Math.Abs((int)(((GraphValue)m_Values[(int)(Index + 1)]).AxisIndex - gv.AxisIndex)) != 1)
                    {
                        pv.PauseAfter = true;
                    }
                }
                    
                return pv;
            }

            /// <summary>
            /// Return the graph value with the given index converted
            /// to a point (value on physical axis and value)
            /// </summary>
            public PointF GetPhysPointFValAt(uint Index)
            {
                GraphValue gv = this[Index];
                PointF pv = new PointF( (float)(this.Axis[gv.AxisIndex]), (float)gv.Value);
                    
                return pv;
            }
        
            /// <summary>
            /// Linear search returning the first entry with the given axis index; if none matches,
            /// the default struct is returned with zero value and axis value.
            /// </summary>
            public PhysicalGraphValue GetGraphValueByAxisIndex(uint iAxisIndex)
            {
                PhysicalGraphValue gv = new PhysicalGraphValue();
                for(uint i=0; i<this.m_Values.Count; i++)
                {
                    GraphValue val = (GraphValue)this.m_Values[(int)i];
                    if(val.AxisIndex == iAxisIndex)
                    {
                        gv.AxisValue = Axis[val.AxisIndex];
                        gv.Value = val.Value;
                        // Same pause rule as GetPhysValAt: only checked when a following entry
                        // exists.
                        if(i  < this.m_Values.Count-1)
                        {
                            if(Math.Abs((int)(((GraphValue)m_Values[(int)(i+1)]).AxisIndex - val.AxisIndex)) != 1)
                            {
                                gv.PauseAfter = true;
                            }
                        }
                        break;
                    }
                }
                return gv;
            }
            /// <summary>
            /// deletes everything related to this graph in terms if memory
            /// </summary>
            public void Clear()
            {
                // Resets extremes to zero so the next Add re-seeds them from its own value.
                this.m_MinValue = this.m_MaxValue = 0;
            
                this.m_MinIndex= this.m_MaxIndex = 0;
                this.m_Values.Clear();
            }
        
            /// <summary>
            /// Method returning the zero-based index of a certain value in the array. 
            /// </summary>
            /// <param name="value">the value</param>
            /// <returns>the index, or -1 if it is not existing</returns>
            public int IndexOf(GraphValue value)
            {
                return this.m_Values.IndexOf(value);
            }

            /// <summary>
            /// method to add a new graph value to the internal list
            /// </summary>
            /// <param name="val">the value</param>
            /// <returns>the index of the value in the internal list</returns>
            public int Add(GraphValue val)
            {
                int index = this.m_Values.Count;
                // The first value seeds all four extremes; without this, the zero defaults would
                // wrongly count as a minimum or maximum.
                if(index == 0)
                {
                    this.m_MinValue = this.m_MaxValue = val.Value;
                    this.m_MinIndex = this.m_MaxIndex = val.AxisIndex;
                }
                if(val.Value > m_MaxValue)
                {
                    this.m_MaxValue = val.Value;
                }
                if(val.Value < this.m_MinValue)
                {
                    this.m_MinValue = val.Value;
                }
                if(val.AxisIndex > this.m_MaxIndex)
                {
                    this.m_MaxIndex = val.AxisIndex;
                }
                if(val.AxisIndex < this.m_MinIndex)
                {
                    this.m_MinIndex = val.AxisIndex;
                }
                // Returns the list position, not the axis index of the value.
                return this.m_Values.Add(val);
            }
        #endregion
    }
}
