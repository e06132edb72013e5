/*
 * Holds a list of ROIs as one ROI and exposes them through IList, giving each member an index, a
 * name and a color as it joins. Every insertion goes through NewMember and every removal through
 * RemoveMember. RemoveMember adds the member's index to a sorted list of free indices, so a later
 * member can reuse it. After each insert the list is reordered by index. Members are attached with
 * SetChild, and each change raises OnRoiChanged and updates the members subject entry.
 * ChannelROISet changes the joining rule: members are keyed by channel, and in single mode a new
 * ROI replaces the one on its channel.
 */
using System;
using System.Collections;
using System.Diagnostics;
using SoftwarePatterns;
using TaldeVel;
using CyteZo;
using System.Drawing;
using ResLibrary;

namespace CommonDataStructures.ROIs
{

	/// <summary>
	/// Summary description for ROIList.
	/// </summary>
	public class ROISet : ROI, IList
	{


	
		/// <summary>
		/// In AddSingle mode ROISet accepts at most one member, while ChannelROISet instead allows
		/// one member per channel.
		/// </summary>
		public EROISetType ROISetType;




		//  Change Handler for the Members
		protected ChangeHelper m_ChangeHelper_Members;
		/// <summary>
		/// Changes each time a member is added or removed, so observers can watch membership apart
		/// from the set's own ROI properties.
		/// </summary>
		public ITSubjectEntry<ObjectChangeDescription> SubjectEntry_Members { get { return m_ChangeHelper_Members.SubjectEntry; } }

		public ROISet():this(EROIType.ApplicationSpecific, EROIAction.NONE, EROITransformationType.NONE, EROISetType.AddMultiple, true)
		{
		}

		/// <summary>
		/// Kept in ascending ROI index order after each insert; m_IndexList holds freed indices in
		/// ascending order and is consumed from the front.
		/// </summary>
		protected ArrayList m_ROIList = new ArrayList();
		public bool TransformToRealWorld = true;
		protected ArrayList m_IndexList = new ArrayList();

		/// <summary>
		/// The public parameterless constructor calls this with ApplicationSpecific type, no
		/// action, no transformation, AddMultiple and real-world transform on.
		/// </summary>
		internal ROISet(EROIType eRoiType, EROIAction eRoiAction, EROITransformationType eRoiTransform, EROISetType eROISetType, bool bTransformToRealWorld)
		{
			ROIType=eRoiType;
			ROITransformType =eRoiTransform;
			ROIAction=eRoiAction;
			ROISetType = eROISetType;
			TransformToRealWorld=bTransformToRealWorld;
			m_ChangeHelper_Members = new ChangeHelper(this);
		}

		#region ISubjectEntry Implementation

		public ulong ID
		{
			get { return SubjectEntry.ID; }
		}

		#endregion

		private bool NameExists(string name)
		{
			bool Found = false;
			foreach (ROI Roi in m_ROIList)
			{
				if (Roi.Name.Equals(name))
				{
					Found = true;
					break;
				}
			}
			return Found;
		}

		private string GetValidName(string SuggestedName)
		{
			string ValidName = "";
			if (!NameExists(SuggestedName))
				ValidName = SuggestedName;
			else
			{
				string strNums = "123456789";
				char[] delims = strNums.ToCharArray();

				foreach (ROI Roi in m_ROIList)
				{

					string[] Tokens = Roi.Name.Split(delims);

				}
			}
			return ValidName;
		}

		#region IList Members
		/// <summary>
		/// Decides whether Member may join and, if so, prepares it; callers insert it into
		/// m_ROIList only when this returns true. A nested ROISet throws instead of being rejected.
		/// </summary>
		protected virtual bool NewMember(object Member)
		{
			bool bAccepted=true;
			if (Member is ROISet)
				throw new Exception("Do not add ROISets to ROISets !!");
			if (ROISetType==EROISetType.AddSingle && m_ROIList.Count >= 1)
			{
                bAccepted = false;
			}
			if (bAccepted)
			{
				int ID=0;
				ROI rm = (ROI)Member;
				if (m_ROIList.Count == 0 )
					//Clear old index list
					m_IndexList.Clear();

                DMROISingle singleROI = null;
                if (rm.DataManagerROI != null && rm.DataManagerROI is DMROISingle)
                    singleROI = rm.DataManagerROI as DMROISingle;



				/************** Get a valid ID *************************/
				if (m_IndexList.Count == 0)
				{
					// With no free indices the new member takes Count+1, the list not yet
					// containing it, e.g. the third ROI gets index 3.
					ID = rm.index = m_ROIList.Count+1;
					//Remove trailing number
					int nIndex;
					// Scans back over trailing ASCII digits (48 to 57 are '0' to '9'). nIndex ends
					// on the last non-digit, or at -1 when the whole name is digits, which leaves
					// an empty stem.
					for (nIndex = rm.Name.Length-1; nIndex >= 0; nIndex --)
					{
						char c = rm.Name[nIndex];
						if (c < 48 || c > 57)
							break;
					}

                    if (singleROI != null)
                        rm.Name = singleROI.Name;
                    else
                    {
					    // The digit-free stem gets the first unused number from 1 to 99, e.g.
					    // "Rect7" becomes "Rect1" when no member is named "Rect1". ID is replaced
					    // by that number, so the color follows the name's number while rm.index
					    // keeps Count+1.
					    string s = rm.Name.Substring(0, nIndex+1);
					    rm.Name = GenerateNewName(s, out ID);
                    }
				}
				else
				{
					// Reuses the smallest freed index. For example, after index 2 is removed from
					// indices 1, 2 and 3, the next ROI gets 2 and sorts back between 1 and 3.
					ID = rm.index = (int)m_IndexList[0];
                    // if this ROISet gets added through the database (ROIToolWrapper), ROIs already have a name
                    if (singleROI != null)
                        rm.Name = singleROI.Name;
                    else                     	
                    {
                        // The index is appended to the name as given, without stripping trailing
                        // digits, so "Rect5" taking index 2 becomes "Rect52".
                        rm.Name += ID.ToString();
                    }
					// Remove from free index list
					m_IndexList.RemoveAt(0);
				}

				/********************** Color Management **************************/

                if (singleROI != null)
                {
                    // An ROI backed by a single database ROI keeps that ROI's stored color, as it
                    // kept its stored name above.
                    rm.ROIColor = Color.FromArgb((int)singleROI.ROISingleDescription.Color);
                }
                else
                {

				int R = 0;
				int G = 0;
				int B = 0;
				// Hue comes from the ID as 360*((ID*37)%100)/100 in integer arithmetic, at full
				// saturation and value. ID 1 gives 13320/100 = 133 degrees. ID 3 gives 111%100 =
				// 11, then 3960/100 = 39 degrees.
				ROIHSVColorCreator.Hsv2RgbConv(ref R, ref G, ref B, 360*((ID*37)%100)/100, 100, 100, 359, 100, 255);
				// don't draw white
				rm.ROIColor = Color.FromArgb(R,G,B);
				if(R == 255 && G == 255 && B == 255)
				{
					DebugTracer Tracer = new DebugTracer();
					Tracer.Write("Roi is white");
					rm.ROIColor = Color.FromArgb(0,0,0);
					Tracer.Trace();
					
				}
                }

				// Attaches the member before notifying, so OnRoiChanged and the subject entry
				// change see it as a child.
				SetChild(rm, true);
                this.OnRoiChanged();

				//Change SubjectEntry
				m_ChangeHelper_Members.ChangeSubjectEntry();


			}
			return bAccepted;
		}


        
        /// <summary>
        /// Tries Name+1 through Name+99 against the current members' names. If all 99 are taken, it
        /// returns Name unnumbered with Number 0.
        /// </summary>
        private string GenerateNewName(string Name, out int Number)
		{
			Number=0;
			for (int index = 1; index < 100; index++)
			{
				string s = Name+index;
				bool Exists = false;
				foreach(ROI Roi in m_ROIList)
				{
					if (Roi.Name == s)
					Exists=true;
				}
				if (!Exists)
				{
					Number=index;
					return s;
				}
				Exists=false;
			}
			return Name;
		}
		


		/// <summary>
		/// Does not take Member out of m_ROIList, which callers do themselves; its index goes into
		/// the sorted free list for reuse.
		/// </summary>
		private void RemoveMember(object Member)
		{
			ROI rm = (ROI)Member;
			//Update index list
			m_IndexList.Add(rm.index);
			m_IndexList.Sort();
			SetChild(rm, false);
            this.OnRoiChanged();
			
			//Change SubjectEntry
			m_ChangeHelper_Members.ChangeSubjectEntry();
		}

		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		public object this[int index]
		{
			get
			{
				return m_ROIList[index];
			}
			// The old member is released before the new one is checked. If the new one is
			// rejected, the slot is removed from the list.
			set
			{
				//Update index list
				RemoveMember(m_ROIList[index]);
				m_ROIList.RemoveAt(index);
				if (NewMember(value))
					m_ROIList.Insert(index, value);
				//Sort all indexes
				SortROIList();
			}
		}

		/// <summary>
		/// When the last member goes, the free list is emptied, so the next member starts again at
		/// index 1.
		/// </summary>
		public void RemoveAt(int index)
		{
			RemoveMember(m_ROIList[index]);
			m_ROIList.RemoveAt(index);
			// reset free index list to avoid conflicting names from SQL operations
			// end of ROIPropertie dialog
			if(m_ROIList.Count == 0)
				m_IndexList.Clear();
		}

		public void Insert(int index, object value)
		{
			if (NewMember(value))
				m_ROIList.Insert(index, value);
			//Sort all indexes
			SortROIList();
		}
        /// <summary>
        /// Removal requested through the ROI base class is routed to Remove, so the free-index list
        /// and the notifications stay in step.
        /// </summary>
        protected override void RemoveChild(ROI ChildRoi)
        {
            this.Remove(ChildRoi);
        }
		public void Remove(object value)
		{
			RemoveMember(value);
			m_ROIList.Remove(value);
			// reset free index list to avoid conflicting names from SQL operations
			// end of ROIPropertie dialog
			if(m_ROIList.Count == 0)
				m_IndexList.Clear();
		}

		public bool Contains(object value)
		{
			return m_ROIList.Contains(value);
		}

		/// <summary>
		/// RemoveMember pushes each member's index to the free list before both lists are emptied,
		/// so numbering restarts at index 1.
		/// </summary>
		public void Clear()
		{
			foreach (ROI rm in m_ROIList)
				RemoveMember(rm);
			m_ROIList.Clear();
			m_IndexList.Clear();
		}

		public int IndexOf(object value)
		{
			return m_ROIList.IndexOf(value);
		}

		/// <summary>
		/// Returns the position at append time, and SortROIList may then move the element; a
		/// rejected value returns 0.
		/// </summary>
		public int Add(object value)
		{
			if (NewMember(value))
			{
				int index = m_ROIList.Add(value);
				//Sort all indexes
				SortROIList();
				return index;
			}
			return 0;
		}

		public bool IsFixedSize
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Exchange sort by ascending ROI index. For each position from the front, any later member
		/// with a smaller index is swapped into it, so that position ends up with the smallest
		/// remaining index. This takes O(n²) comparisons.
		/// </summary>
		private void SortROIList()
		{

			for (int ClosePartIndex = 0; ClosePartIndex < m_ROIList.Count; ClosePartIndex ++)
			{
				for (int OpenPartIndex = m_ROIList.Count-1; OpenPartIndex > (ClosePartIndex); OpenPartIndex --)
				{
					ROI ROICompare1 = (ROI)m_ROIList[ClosePartIndex];
					ROI ROICompare2 = (ROI)m_ROIList[OpenPartIndex];

					if (ROICompare1.index > ROICompare2.index)
					{
						// switch elements

						ROI temp = ROICompare1;
						
						// ... now, we are going to assign ROICompare2 to earlier place in collection
						m_ROIList[ClosePartIndex] = ROICompare2;
						// and assign other ROICompare element back where we took ROICompare2 from
						m_ROIList[OpenPartIndex] = temp;

					}
				}
			}


		}

		#endregion
		#region ICollection Members

		public bool IsSynchronized
		{
			get
			{
				return m_ROIList.IsSynchronized;
			}
		}

		public int Count
		{
			get
			{
				return m_ROIList.Count;
			}
		}

		public void CopyTo(System.Array array, int index)
		{
			m_ROIList.CopyTo(array, index);
		}

		public object SyncRoot
		{
			get
			{
				return null;
			}
		}

		#endregion
		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			return m_ROIList.GetEnumerator();
		}


		#endregion
	}





	/// <summary>
	/// Summary description for ChannelROIList.
	/// </summary>
	internal class ChannelROISet : ROISet
	{
		#region constructor/destructor


		/// <summary>
		/// The implicit base call runs ROISet's parameterless constructor first, with its defaults
		/// and its own ChangeHelper, and the assignments here then replace them.
		/// </summary>
		internal ChannelROISet(EROIType eRoiType, EROIAction eRoiAction, EROITransformationType eRoiTransform,EROISetType eROISetType, bool bTransformToRealWorld)
		{
			ROIType=eRoiType;
			ROITransformType =eRoiTransform;
			ROIAction=eRoiAction;
			ROISetType=eROISetType;
			TransformToRealWorld=bTransformToRealWorld;
			m_ChangeHelper_Members = new ChangeHelper(this);
		}
		#endregion
		/// <summary>
		/// Returns whether a member on the same channel stays in the set. In AddSingle mode the
		/// last matching member is removed and false is returned, so the new ROI can take its
		/// place.
		/// </summary>
		private bool CheckChannelROI(ROI roi)
		{
			bool bRoiExists = false;
            ROI erasableROI = null;
			foreach (ROI rm in m_ROIList)
			{
				if (rm.Channel==roi.Channel)
				{
                    bRoiExists = true;
					erasableROI = rm;
				}
			}

            // if a ROI for this channel already exists, remove it from ROIList to insert new ROI
            if (bRoiExists && ROISetType == EROISetType.AddSingle && erasableROI != null)
            {
                this.Remove(erasableROI);
                bRoiExists = false; 
			}

            return bRoiExists;
		}


		


		#region IList Members
		/// <summary>
		/// Channel variant with no free-index reuse and no color assignment. rm.index is left as
		/// the ROI already carries it, and SortROIList orders members by that value.
		/// </summary>
		protected override bool NewMember(object Member)
		{
			bool bAccepted=true;
			if (Member is ROISet)
				throw new Exception("Do not add ROISets to ROISets !!");
			// With AddSingle, CheckChannelROI removes any member on the same channel and returns
			// false, so the new ROI is accepted as its replacement.
			if (ROISetType==EROISetType.AddSingle && CheckChannelROI((ROI)Member))
			{
                bAccepted=false;
			}
			if (bAccepted)
			{
				int ID=0;
				ROI rm = (ROI)Member;
				if (m_ROIList.Count == 0 )
					//Clear old index list
					m_IndexList.Clear();
				// Channels are numbered from zero, so channel 0 appends 1, e.g. "ROI" becomes
				// "ROI1".
				ID=rm.Channel+1;
				rm.Name+=ID.ToString();

				SetChild(rm, true);
                this.OnRoiChanged();
				//Change SubjectEntry
				m_ChangeHelper_Members.ChangeSubjectEntry();
			}
			return bAccepted;
		}






		#endregion
	}
}
