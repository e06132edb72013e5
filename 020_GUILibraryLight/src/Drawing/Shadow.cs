/*
 * Draws a two-tone drop shadow for a GraphicsPath by filling two shifted copies of it, a light
 * copy and a dark copy. The constructor stores the caller's path and a ShadowStyle and builds both
 * copies right away. Changing LightOffset or DarkOffset rebuilds them. Render fills the light copy
 * first and the dark copy over it with antialiasing, then restores the caller's smoothing mode.
 * Nothing is built or drawn unless both the instance Enabled flag and the static SystemEnabled
 * flag, which every instance shares, are true.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using VelmeTro.General;

namespace VelmeTro.Drawing
{	
	public class Shadow : IDisposable
	{
		#region Member Variables

		/// <summary>
		/// The caller's path. It is only cloned here, never transformed or disposed, so the caller
		/// still owns it.
		/// </summary>
		private GraphicsPath m_OriginalGP;
		private GraphicsPath m_DarkGP;
		private GraphicsPath m_LightGP;
		private ShadowStyle	 m_ShadowStyle;
		private bool m_bEnabled = true;
		/// <summary>
		/// The defaults shift the dark copy 1 pixel and the light copy 2 pixels. The light copy
		/// therefore sticks out past the dark one.
		/// </summary>
		private float m_nTransDark = 1.0f;
		private float m_nTransLight = 2.0f;
		/// <summary>
		/// A static field, so setting SystemEnabled to false stops every Shadow in the process from
		/// drawing.
		/// </summary>
		private static bool m_systemEnabled = true;

		#endregion
	
		#region Construction

		public Shadow(GraphicsPath gp, ShadowStyle style)
		{
			m_OriginalGP = gp;
			m_ShadowStyle = style;
			this.CreateShadowPaths();
		}

		#endregion
		#region Public Methods

		public bool Enabled
		{
			get 
			{				
				return m_bEnabled; 
			}
			set 
			{ 
				m_bEnabled = value; 
			}
		}

		public float LightOffset
		{
			get 
			{ 
				return m_nTransLight; 
			}
			set 
			{ 
				m_nTransLight = value; 
				// Rebuilds the shifted copies so the next Render uses the new distance. This does
				// nothing while shadows are switched off.
				CreateShadowPaths(); 
			}
		}

		public float DarkOffset
		{
			get 
			{ 
				return m_nTransDark; 
			}
			set 
			{ 
				m_nTransDark = value; 
				CreateShadowPaths(); 
			}
		}

		/// <summary>
		/// Paints the shadow in the default light and dark colors
		/// </summary>
		public void Render(Graphics g)
		{
			if(!UseShadow)
				return;

			RALVONOColor color = new RALVONOColor(Enabled);

			// Enabled must be true to get past the check above, so this always uses the enabled
			// signal gray and black gray.
			Render(g, color.GetSignalGray(), color.GetBlackGray());
		}

		public void Render(Graphics g, Color cLight, Color cDark)
		{
			if(!UseShadow)
				return;

			if (m_LightGP == null || m_DarkGP == null)
				CreateShadowPaths();

			RALVONOColor color = new RALVONOColor(Enabled);

			SmoothingMode mode = g.SmoothingMode;

			g.SmoothingMode = SmoothingMode.AntiAlias;
			// Enabled is true at this point, so GetColor returns both colours unchanged. It does
			// not fade them.
			using (Brush lightBrush = new SolidBrush(color.GetColor(cLight)))
			{
				using (Brush darkBrush = new SolidBrush(color.GetColor(cDark)))
				{
					// The light copy is filled first, so wherever the two copies overlap, the dark
					// fill is on top.
					g.FillPath(lightBrush, m_LightGP);
					g.FillPath(darkBrush, m_DarkGP);
				}
			}

			g.SmoothingMode = mode;
		}

		private bool UseShadow 
		{ 
			get 
			{ 
				return Enabled && SystemEnabled; 
			}
		}

		public static bool SystemEnabled
		{
			get
			{
				return m_systemEnabled;
			}
			set
			{
				m_systemEnabled = value;				
			}
		}

		#endregion

		#region Private Methods
		private void CreateShadowPaths()
		{
			// When shadows are disabled at construction, the paths are never created. Turning
			// Enabled or SystemEnabled on afterwards without setting an offset leaves them null,
			// so Render creates them before its first fill.
			if(!UseShadow)
				return;

			m_LightGP = (GraphicsPath)m_OriginalGP.Clone();
			m_DarkGP = (GraphicsPath)m_OriginalGP.Clone();

			Matrix lightMatrix = new Matrix();
			Matrix darkMatrix = new Matrix();

			// Example with the default offsets: BottomRight moves the light copy by (2, 2) and the
			// dark copy by (1, 1). Right moves the copies only along x, by 2 and 1. TopLeft moves
			// the light copy by (-2, -2) but the dark copy by (-1, +1).
			switch(m_ShadowStyle) 
			{
				case(ShadowStyle.TopLeft):
					lightMatrix.Translate(-m_nTransLight, -m_nTransLight);
					darkMatrix.Translate(-m_nTransDark, m_nTransDark);
					break;
				case(ShadowStyle.TopRight):
					lightMatrix.Translate(m_nTransLight, -m_nTransLight);
					darkMatrix.Translate(m_nTransDark, -m_nTransDark);
					break;
				case(ShadowStyle.BottomLeft):
					lightMatrix.Translate(-m_nTransLight, m_nTransLight);
					darkMatrix.Translate(-m_nTransDark, m_nTransDark);
					break;
				case(ShadowStyle.BottomRight):
					lightMatrix.Translate(m_nTransLight, m_nTransLight);
					darkMatrix.Translate(m_nTransDark, m_nTransDark);
					break;
				case(ShadowStyle.Right):
					lightMatrix.Translate(m_nTransLight, 0);
					darkMatrix.Translate(m_nTransDark, 0);
					break;
			}

			m_LightGP.Transform(lightMatrix);
			m_DarkGP.Transform(darkMatrix);
		
		}
		#endregion

		#region IDisposable Members
		
		/// <summary>
		/// Releases only the two shifted copies. The source path passed to the constructor stays
		/// with the caller.
		/// </summary>
		public void Dispose()
		{
			if (m_DarkGP != null)
				m_DarkGP.Dispose();

			if (m_LightGP != null)
				m_LightGP.Dispose();
		}
		#endregion
	
		public enum ShadowStyle {TopLeft, TopRight, BottomLeft, BottomRight, Right}
	}
}
