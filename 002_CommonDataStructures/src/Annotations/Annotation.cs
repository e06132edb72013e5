/*
 * Base annotation state: name, color, type, allowed actions, transformation kinds, visibility and
 * initial bounds. Only the Name and AnnColor setters report changes, through OnAnnChanged, and
 * only when the new value differs from the stored one.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ResLibrary;
using SoftwarePatterns;
using CyteZo;

namespace CommonDataStructures.Annotations
{
	public class Annotation
	{
		public Annotation()
		{}

		private ChangeHelper m_ChangeHelper;
		protected string m_Name = "Ann";
		protected Color m_Color = Color.Red;
		protected AnnBounds m_InitialBounds;
		protected EAnnType m_eAnnType;
		protected EAnnAction m_eAnnAction = EAnnAction.eAll;
		protected EAnnTransformationType m_eTransformationType = EAnnTransformationType.eAll;
		protected bool m_bVisible = true;
		public int index = 0;

		public bool Visible
		{
			get{ return m_bVisible;}
			set{m_bVisible = value;}
		}

		public EAnnType AnnType
		{
			set{m_eAnnType = value;}
			get{return m_eAnnType;}
		}

		public EAnnAction AnnAction
		{
			set{m_eAnnAction = value;}
			get{return m_eAnnAction;}
		}

		public EAnnTransformationType AnnTransformType
		{
			set{m_eTransformationType = value;}
			get{return m_eTransformationType;}
		}

		public AnnBounds InitialBounds
		{
			get{return m_InitialBounds;}
		}

		public string Name
		{
			set{
				// The notification is raised before the new name is stored, so it runs while the
				// old name is still in place.
				if(m_Name.CompareTo(value) != 0)
				{
					OnAnnChanged();
					m_Name = value;
				}
			}
			get{return m_Name;}
		}

		public Color AnnColor
		{
			set{
				// Same order as Name: notify first, then assign the new color.
				if( m_Color != value)
				{
					OnAnnChanged();
					m_Color = value;
				}
			}
			get{return m_Color;}
		}

		/// <summary>
		/// m_ChangeHelper is never assigned in this class, so notification is skipped while it
		/// is not set.
		/// </summary>
		protected void OnAnnChanged()
		{
			if (m_ChangeHelper != null)
				m_ChangeHelper.ChangeSubjectEntry();
		}
	}
}
