/*
 * Abstract base for regions of interest that holds display settings, a transformation relative to
 * an optional parent ROI, and a change notifier. Most setters fire OnRoiChanged only when the
 * value differs, and that call also climbs the parent chain so containers see their children's
 * edits. SetChild is the only place the parent link is set or cleared, and ResultantTransformation
 * and TransformedBounds both walk that link to reach world coordinates.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using SoftwarePatterns;
using TaldeVel;

namespace CommonDataStructures.ROIs
{
	public abstract class ROI : ICloneable, IDisposable
	{
		private string m_Name = "ROI";

		// ChangeHelper supporting Subscriber pattern
		private ChangeHelper m_ChangeHelper = null;

		private Color m_Color = Color.Green;
		private DashStyle m_PenDashStyle;
		private float m_fPenWidth = 2.0f;

		// Data manager ROI object tied back to this one
		DMObject m_DMROI = null;

		/// <summary>
		/// Relative to the parent's coordinate space when a parent is set, otherwise absolute.
		/// </summary>
		protected ROITransformation m_Transformation;
		/// <summary>
		/// At most one parent; set and cleared only by SetChild, read by OnRoiChanged,
		/// ResultantTransformation and Dispose.
		/// </summary>
		private ROI m_Parent = null;
		protected ROIBounds m_InitialBounds;
		public int index;
		private bool m_inverted = false;

		protected EROIType m_eRoiType = EROIType.ROI_WINDOW;
		protected EROIAction m_eRoiAction = EROIAction.ROI_ACTION_PAINT;
		protected EROITransformationType m_eTransformationType = EROITransformationType.ROI_TRN_LEVEL;

		private bool m_bUseChannelMask = false;
		protected bool m_bVisible = true;

		private double m_LineWidth = 0;
		private int m_Channel = -1;

		private bool m_Selected = false;			// we are allowed to select this roi
		public bool Selected
		{
			get
			{
				return m_Selected;
			}
			set
			{
				if (value != m_Selected)
				{
					OnRoiChanged();
					m_Selected = value;
				}
			}
		}

		public double LineWidth
		{
			get
			{
				return m_LineWidth;
			}
			set
			{
				if (value != m_LineWidth)
				{
					OnRoiChanged();
					m_LineWidth = value;
				}
			}
		}

		public bool Inverted
		{
			get 
			{
				return m_inverted;
			}
			set 
			{
				m_inverted = value;
			}
		}


		public bool Visible
		{
			get { return m_bVisible; }
			set	{ m_bVisible = value; }
		}

		public EROIType ROIType
		{
			get 
			{
				return m_eRoiType;
			}
			set 
			{
				if (m_eRoiType != value)
				{
					m_eRoiType = value;
					OnRoiChanged();
				}
			}
		}
		public EROIAction ROIAction
		{
			get
			{
				return m_eRoiAction;
			}
			set
			{
				m_eRoiAction = value;
			}
		}
		public EROITransformationType ROITransformType
		{
			get
			{
				return m_eTransformationType;
			}
			set
			{
				m_eTransformationType = value;
			}
		}

		public ROIBounds InitialBounds
		{
			get { return m_InitialBounds; }
		}

		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				if (m_Name.CompareTo(value) != 0)
				{
					OnRoiChanged();
					m_Name = value;
				}
			}
		}

		public Color ROIColor
		{
			get
			{
				return m_Color;
			}
			set
			{
				if (m_Color != value)
				{
					OnRoiChanged();
					m_Color = value;
				}
			}
		}

		public DashStyle PenDashStyle
		{
			get
			{
				return m_PenDashStyle;
			}
			set
			{
				if (m_PenDashStyle != value)
				{
					OnRoiChanged();
					m_PenDashStyle = value;
				}
			}
		}

		public float PenWidth
		{
			get
			{
				return m_fPenWidth;
			}
			set
			{
				if (m_fPenWidth != value)
				{
					OnRoiChanged();
					m_fPenWidth = value;
				}
			}
		}

		public int Channel
		{
			get 
			{
				return m_Channel; 
			}
			set 
			{
				m_Channel = value;
			}
		}

		public bool UseChannelMask
		{
			get
			{
				return m_bUseChannelMask;
			}
			set
			{
				m_bUseChannelMask = value;
			}
		}

		public ROITransformation Transformation
		{
			get { return m_Transformation; }
			set 
			{
				if (m_Transformation.Equals(value) == false)
				{
					OnRoiChanged();
					m_Transformation = value;
				}
			}
		}

		/// <summary>
		/// Composes recursively: for child C of B of A, this returns C combined with (B combined
		/// with A).
		/// </summary>
		public ROITransformation ResultantTransformation
		{
			get
			{
				if (m_Parent  != null)
				{
					return m_Transformation.GetResultantTransformation(m_Parent.ResultantTransformation);
				}
				else
				{
					return m_Transformation; 
				}
			}
		}

		public DMObject DataManagerROI
		{
			get
			{
				return m_DMROI;
			}
			set
			{
				if (m_DMROI != value)
				{
					m_DMROI = value;
					OnRoiChanged();
				}
			}
		}


		public ITSubjectEntry<ObjectChangeDescription> SubjectEntry
		{
			get { return m_ChangeHelper.SubjectEntry; }
		}

		public ROI()
		{
			m_Transformation.Reset();		// start with identity transformation
			// Must exist before any setter or Dispose runs, since OnRoiChanged and Dispose
			// dereference it without a null check.
			m_ChangeHelper = new ChangeHelper(this);
		}

		~ROI()
		{
			// A false argument skips the whole disposing branch, so neither the notifier nor the
			// parent link is touched here; any exception is swallowed.
			try
			{
				this.Dispose(false);
			}
			catch {}
		}

		/// <summary>
		/// Base returns default bounds; shapes and containers override to apply their own
		/// transformation on top of OuterTrans.
		/// </summary>
		public virtual ROIBounds GetBounds(ROITransformation OuterTrans)
		{
			return (new ROIBounds());
		}

		public ROIBounds TransformedBounds
		{
			get
			{
				// Identity when there is no parent, so a top-level ROI's bounds use only its own
				// transformation.
				ROITransformation tOuterTransformation = new ROITransformation();
				tOuterTransformation.Reset();
				if (m_Parent != null)
				{
					tOuterTransformation = m_Parent.ResultantTransformation;
				}

				return GetBounds(tOuterTransformation);
			}
		}

		/// <summary>
		/// Recurses up the parent chain, so one change fires a notification on this ROI and on each
		/// ancestor.
		/// </summary>
		protected void OnRoiChanged()
		{
			m_ChangeHelper.ChangeSubjectEntry();
			if (m_Parent != null)
			{
				m_Parent.OnRoiChanged();
			}
		}

		/// <summary>
		/// With true, a child owned by another ROI is first removed from that owner's list, keeping
		/// a single owner; with false, the link is cleared only if this ROI is the current parent.
		/// </summary>
		protected void SetChild(ROI Child, bool bSetParent)
		{
			if (bSetParent)
			{
				if (Child.m_Parent != null && Child.m_Parent != this)
				{
					Child.m_Parent.RemoveChild(Child);
				}
				Child.m_Parent = this;
			}
			else
			{
				if (Child.m_Parent == this)
				{
					Child.m_Parent = null;
				}
			}
		}

		/// <summary>
		/// No-op here; containers override it to drop the child from their own collection.
		/// </summary>
		protected virtual void RemoveChild(ROI ChildRoi)
		{
		}

		public bool ParentIsComposite
		{
			get 
			{
				if (m_Parent == null) return false;
				if (m_Parent is CompositeROI)
					return true;
				return false;
			}
		}

		public virtual object Clone()
		{
			return null;
		}
		
		public void Dispose()
		{
			Dispose(true);
			// Stops the finalizer from calling Dispose(false) again after an explicit dispose.
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				//Release any resources
				m_ChangeHelper.Dispose();
				// Lets the parent drop this ROI from its child list.
				if (m_Parent != null)
				{
					m_Parent.RemoveChild(this);
				}
			}
		}

	}
}
