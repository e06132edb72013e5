/*
 * Stores sample positions along one axis in insertion order, with a running minimum and maximum
 * that Add updates and Clear resets. GetNearestIndex answers out-of-range queries from those
 * extremes and otherwise scans every value. A separate name-keyed table holds arbitrary
 * attachments, and Clear leaves it untouched, as it does the unit and ExtraPauseIndex.
 */
using System;
using System.Collections;

namespace CommonDataStructures
{
	public class Axis : IAxis
	{
		private double m_Min = 0.0;
		//********************
		public double Min
		{
			get { return m_Min; }
		}

		private double m_Max = 0.0;
		//********************
		public double Max
		{
			get { return m_Max; }
		}

		//**************************
		public int ExtraPauseIndex
		{
			get { return m_ExtraPauseIndex; }
			set
			{
				m_ExtraPauseIndex = value;
			}
		}

		private ArrayList m_Values = new ArrayList();
		/// <summary>
		/// Starts at -1; the class only stores and returns this value.
		/// </summary>
		private int m_ExtraPauseIndex = -1;
		private bool m_bIncreasing = true;
		private string m_Unit = "";

		public Axis()
		{
			m_Min = m_Max = 0.0;
		}

		#region IAxis Member
		private Hashtable m_Attachments = new Hashtable();

		//*****************
		public uint Count
		{
			get { return (uint)m_Values.Count; }
		}

		//***************************
		public double this[uint index]
		{
			// The index is cast to int and the stored boxed double is unboxed.
			get { return (double)m_Values[(int)index]; }
		}

		//**********************
		public string Unit
		{
			get { return m_Unit; }
			set { m_Unit = value; }
		}
		//*******************
		public bool Contains(double value)
		{
			return m_Values.Contains(value);
		}

		//*****************
		public void Clear()
		{
			m_Min = m_Max = 0.0;
			m_bIncreasing = true;
			m_Values.Clear();
		}

		//*************************
		public uint IndexOf(double value)
		{
			// ArrayList.IndexOf gives -1 for a missing value, and the cast turns that into
			// uint.MaxValue (4294967295).
			return (uint)m_Values.IndexOf(value);
		}

		//************************************
		public uint GetNearestIndex(double value)
		{
			int nCount = (int)this.Count;
            // An empty axis returns 0, which is not a valid index for it.
            if (nCount < 1)
            {
                return 0;
            }
            //****************
            if (value <= m_Min)
			{
				return 0;
            }
            //**********************
            if (value >= m_Max)
			{
                return (uint)nCount - 1;
            }
            //*********************
            uint nNearest = 0;
            double dMinDistance = double.MaxValue;
            // Linear scan. Strict less-than keeps the earlier index on ties, so for values 0, 10,
            // 20 a query of 5 gives 0, and a query of 12 (distances 12, 2, 8) gives 1.
            for (int nIndex = 0; nIndex < nCount; nIndex++)
            {
                double dDistance = Math.Abs((double)m_Values[nIndex] - value);
                if (dDistance < dMinDistance)
                {
                    dMinDistance = dDistance;
                    nNearest = (uint)nIndex;
                }
            }

            return nNearest;
		}//End GetNearestIndex

		//******************************
		public uint Add(double val)
		{
			int nCount = m_Values.Count;
			if (nCount == 0)
			{//set to init value
				// The first value seeds both extremes, so the comparisons below start from real
				// data rather than the constructor's 0.0.
				m_Min = m_Max = val;
			}
			else
				if (nCount == 1)
				{
					// The second value fixes the direction: a larger second value sets increasing,
					// and an equal or smaller one clears it; later values do not change it.
					this.m_bIncreasing = (double)m_Values[0] < val;
				}

			if (val > m_Max)
			{
				m_Max = val;
			}
			if (val < m_Min)
			{
				m_Min = val;
			}
			// ArrayList.Add returns the position of the new element, which becomes the value's
			// index.
			return (uint)m_Values.Add(val);
		}

		//**********************************************
		public void AddAttachment(string Name, object Attachment)
		{
			// Storing under an existing name replaces the earlier attachment.
			m_Attachments[Name] = Attachment;
		}

		//*******************************
		public object GetAttachment(string Name)
		{
			if (!m_Attachments.Contains(Name))
			{
				return null;
			}
			return m_Attachments[Name];
		}

		#endregion
	}
}
