/*
 * Holds the colour palette for the controls. Most named colours are fixed getters, but six of them
 * (AgateGray, GrayWhite, CoralRed, MainPanel, BlackBlue and White) sit in static fields that every
 * instance and control shares. InitUIColors either loads a set of dark grays for the new render
 * style or restores the starting values, and it records a colour range for each of the six.
 * LightenUIColors and DarkenUIColors then use those ranges to step the colours in the new style.
 * Each instance carries an Enabled flag: the Get methods return the palette colour when it is true
 * and a fixed muted colour when it is false, and GetColor fades any colour through its alpha
 * channel instead.
 */
using System.Drawing;
using VelmeTro.GUI;

namespace VelmeTro.General
{
	public class RALVONOColor
	{
		/// <summary>
		/// Decides whether the Get methods return the normal colour or its disabled form.
		/// </summary>
		private bool m_bEnabled;
		private static Color _AgateGray = Color.FromArgb(165, 166, 161);
		private static Color _GrayWhite = Color.FromArgb(212, 211, 204);
		private static Color _CoralRed = Color.FromArgb(166, 68, 41);
		/// <summary>
		/// Copies GrayWhite's starting value. Color is a struct, so changing GrayWhite later does
		/// not move MainPanel.
		/// </summary>
		private static Color _MainPanel = _GrayWhite;
		private static Color _BlackBlue = Color.FromArgb(35, 39, 46);
		private static Color _White = Color.FromArgb(255, 255, 255);
		/// <summary>
		/// These ranges stay null until InitUIColors runs. LightenUIColors and DarkenUIColors read
		/// them in the new style, so InitUIColors must run first.
		/// </summary>
		private static RALVONOColorRange AgateGrayRange;
		private static RALVONOColorRange GrayWhiteRange;
		private static RALVONOColorRange CoralRedRange;
		private static RALVONOColorRange MainPanelRange;
		private static RALVONOColorRange BlackBlueRange;
		private static RALVONOColorRange WhiteRange;

		/// <summary>
		/// An instance method, but it changes only static state, so the change reaches every
		/// RALVONOColor and every control that reads these properties.
		/// </summary>
		public void InitUIColors()
		{
			if(GUIRender.Style == GUIRender.RenderStyle.New)
			{
				AgateGray = Color.FromArgb(41, 41, 41);
				GrayWhite = Color.FromArgb(71, 71, 71);
				CoralRed = Color.FromArgb(178, 178, 178);
				MainPanel = Color.FromArgb(12, 12, 12);
				BlackBlue = Color.FromArgb(49, 49, 49);
				// In the new style, White takes the same light gray as CoralRed.
				White = CoralRed;

				// The ranges are built from the newly set colours, so later Lighten or Darken
				// steps count from these values and not from a colour that was already stepped.
				AgateGrayRange = new RALVONOColorRange(AgateGray);
				GrayWhiteRange = new RALVONOColorRange(GrayWhite);
				CoralRedRange = new RALVONOColorRange(CoralRed);
				MainPanelRange = new RALVONOColorRange(MainPanel);
				BlackBlueRange = new RALVONOColorRange(BlackBlue);
				WhiteRange = new RALVONOColorRange(White);

			}
			else
			{
				ResetUIColors();
			}
		}

		/// <summary>
		/// Asks each of the six ranges for the colour Step steps away and stores it as the current
		/// palette colour. The old style is left untouched.
		/// </summary>
		public void LightenUIColors(int Step)
		{
			if(GUIRender.NewStyle)
			{
				AgateGray = AgateGrayRange.Lighten(Step);
				GrayWhite = GrayWhiteRange.Lighten(Step);
				CoralRed = CoralRedRange.Lighten(Step);
				MainPanel = MainPanelRange.Lighten(Step);
				BlackBlue = BlackBlueRange.Lighten(Step);
				White = WhiteRange.Lighten(Step);
			}
		}

		public void DarkenUIColors(int Step)
		{
			if(GUIRender.NewStyle)
			{
				// Darkening reuses Lighten with the step negated, so Darken(3) and Lighten(-3)
				// give the same colours.
				AgateGray = AgateGrayRange.Lighten(-Step);
				GrayWhite = GrayWhiteRange.Lighten(-Step);
				CoralRed = CoralRedRange.Lighten(-Step);
				MainPanel = MainPanelRange.Lighten(-Step);
				BlackBlue = BlackBlueRange.Lighten(-Step);
				White = WhiteRange.Lighten(-Step);
			}
		}

		private void ResetUIColors()
		{
			// The same values as the field initialisers, so the palette returns to its starting
			// state. The ranges are rebuilt as well.
			AgateGray = Color.FromArgb(165, 166, 161);
			GrayWhite = Color.FromArgb(212, 211, 204);
			CoralRed = Color.FromArgb(166, 68, 41);
			MainPanel = Color.FromArgb(212, 211, 204);
			BlackBlue = Color.FromArgb(35, 39, 46);
			White = Color.FromArgb(255, 255, 255);

			AgateGrayRange = new RALVONOColorRange(AgateGray);
			GrayWhiteRange = new RALVONOColorRange(GrayWhite);
			CoralRedRange = new RALVONOColorRange(CoralRed);
			MainPanelRange = new RALVONOColorRange(MainPanel);
			BlackBlueRange = new RALVONOColorRange(BlackBlue);
			WhiteRange = new RALVONOColorRange(CoralRed);
		}

		public RALVONOColor()
		{
			this.m_bEnabled = true;
		}

		public RALVONOColor(bool bEnabled)		
		{
			// A plain new RALVONOColor() is enabled. This constructor lets the caller, often a
			// control, pass its own Enabled state.
			this.Enabled = bEnabled;
		}

		public bool Enabled
		{
			get
			{
				return this.m_bEnabled;
			}
			set
			{
				this.m_bEnabled = value;
			}
		}

		public static Color Hot
		{
			get
			{
				// Pure red with alpha 48 out of 255, so it is mostly see-through. HotIntense
				// doubles the alpha to 96.
				return Color.FromArgb(48, 255, 0, 0);
			}
		}

		public static Color HotIntense
		{
			get
			{
				return Color.FromArgb(96, 255, 0, 0);
			}
		}

		public static int ToWin32(Color color)
		{
			// ColorTranslator.ToWin32 packs the colour as 0x00BBGGRR and drops the alpha.
			return System.Drawing.ColorTranslator.ToWin32(color);
		}

		public static Color InvertColor(Color color)
		{
			// Swaps red and blue and gives full alpha. For example, (10, 20, 30) becomes (30, 20,
			// 10).
			return Color.FromArgb(color.B, color.G, color.R);
		}

		public Color GetColor(Color color)
		{
			// When enabled the colour comes back unchanged. When disabled it goes through
			// DisableColor, which keeps the RGB values and lowers only the alpha.
			if(!Enabled)
			{
				color = DisableColor(color);
			}

			return color;
		}

		public Color GetBlack()
		{					
			// The Get methods all follow this pattern. When enabled they return the current
			// palette value, which for the six mutable colours depends on the last InitUIColors,
			// Lighten or Darken call. When disabled they return a fixed muted colour that ignores
			// the style.
			Color bColor = Black;

			if(!Enabled)
			{
				bColor = Color.FromArgb(149, 148, 144);
			}

			return bColor;
		}

		public Color GetWhite()
		{			
			Color bColor = White;

			if(!Enabled)
			{
				bColor = Color.FromArgb(224, 223, 219);
			}

			return bColor;
		}

		public Color GetRed()
		{			
			Color bColor = Red;

			if(!Enabled)
			{
				bColor = Color.FromArgb(228, 145, 141);
			}

			return bColor;
		}

		public Color GetAgateGray()
		{			
			Color bColor = AgateGray;

			if(!Enabled)
			{
				bColor = Color.FromArgb(193, 192, 187);
			}

			return bColor;
		}

		public Color GetDustyGray()
		{			
			Color bColor = DustyGray;

			if(!Enabled)
			{
				bColor = Color.FromArgb(186, 185, 181);
			}

			return bColor;
		}

		public Color GetBlackBlue()
		{			
			Color bColor = BlackBlue;

			if(!Enabled)
			{
				bColor = Color.FromArgb(158, 158, 156);
			}

			return bColor;
		}

		public Color GetGrayWhite()
		{						
			Color bColor = GrayWhite;

			if(!Enabled)
			{
				bColor = Color.FromArgb(224, 222, 213);				
			}							

			return bColor;
		}

		public Color GetCoralRed()
		{			
			Color bColor = CoralRed;

			if(!Enabled)
			{
				bColor = Color.FromArgb(165, 137, 126);
			}

			return bColor;
		}

		public Color GetBlackGray()
		{			
			Color bColor =  BlackGray;

			if(!Enabled)
			{
				bColor = Color.FromArgb(163, 162, 157);
			}

			return bColor;
		}

		public Color GetSignalGray()
		{			
			Color bColor = SignalGray;

			if(!Enabled)
			{
				bColor = Color.FromArgb(195, 194, 189);
			}

			return bColor;
		}

		public Color GetButtonColor()
		{
			// An enabled button uses B05, the starting BlackBlue, and a disabled one uses B13.
			// These are fixed swatches, so style changes do not affect them.
			Color bColor = B05;

			if(!Enabled)
			{
				bColor = B13;
			}

			return bColor;			

		}

		public Color GetButtonTextColor()
		{
			// Button text is T_02 white when enabled and T_12 light gray when disabled.
			Color bColor = T_02;

			if(!Enabled)
			{
				bColor = T_12;
			}

			return bColor;			

		}

		private Color DisableColor(Color color)
		{
			// The alpha is 40 for colours whose HSL lightness is below 0.6 and 150 from 0.6 up.
			// Example: BlackBlue (35, 39, 46) has lightness (46 + 35) / 2 / 255 ≈ 0.16, so alpha
			// 40; White has lightness 1.0, so alpha 150.
			int iAlpha = 40;

			if(color.GetBrightness() >= 0.6f) 
			{
				iAlpha = 150;
			}

			return Color.FromArgb(iAlpha, color);
		}

		/// <summary>
		/// Black
		/// </summary>
		public static Color Black
		{
			// Fixed values like this one never change with InitUIColors. Only the properties that
			// have setters do.
			get
			{
				return Color.FromArgb(0, 0, 0);
			}
		}

		/// <summary>
		/// white
		/// </summary>
		public static Color White
		{
			get
			{
				// Reads the shared static field, so the value depends on the current style and on
				// any Lighten or Darken step.
				return RALVONOColor._White;
			}
			set
			{
				RALVONOColor._White = value;
			}
		}

		/// <summary>
		/// red
		/// </summary>
		public static Color Red
		{
			get
			{
				return Color.FromArgb(255, 0, 0);
			}
		}

		/// <summary>
		/// AgateGray
		/// </summary>
		public static Color AgateGray
		{
			get
			{
				return RALVONOColor._AgateGray;
			}
			set
			{
				RALVONOColor._AgateGray = value;
			}
		}

		/// <summary>
		/// DustyGray
		/// </summary>
		public static Color DustyGray
		{
			get
			{
				return Color.FromArgb(127, 128, 128);
			}
		}

		/// <summary>
		/// BlackBlue
		/// </summary>
		public static Color BlackBlue
		{
			get
			{
				return RALVONOColor._BlackBlue;
			}
			set
			{
				RALVONOColor._BlackBlue = value;
			}
		}

		/// <summary>
		/// GrayWhite
		/// </summary>
		public static Color GrayWhite
		{
			get
			{
				return RALVONOColor._GrayWhite;
			}
			set
			{
				RALVONOColor._GrayWhite = value;
			}
		}

		/// <summary>
		/// MainPanel
		/// </summary>
		public static Color MainPanel
		{
			get
			{
				return RALVONOColor._MainPanel;
			}
			set
			{
				RALVONOColor._MainPanel = value;
			}
		}		

		/// <summary>
		/// RedBrown
		/// </summary>
		public static Color RedBrown
		{
			get
			{
				return Color.FromArgb(101, 54, 43);
			}
		}	

		/// <summary>
		/// Vermillion
		/// </summary>
		public static Color Vermillion
		{
			get
			{
				return Color.FromArgb(199, 62, 24);
			}
		}

		/// <summary>
		/// CoralRed
		/// </summary>
		public static Color CoralRed
		{
			get
			{
				return RALVONOColor._CoralRed;
			}
			set
			{
				RALVONOColor._CoralRed = value;
			}
		}		
		
		/// <summary>
		/// BlackGray
		/// </summary>
		public static Color BlackGray
		{
			get
			{
				return Color.FromArgb(13, 13, 11);
			}
		}	

		/// <summary>
		/// SignalGray
		/// </summary>
		public static Color SignalGray
		{
			get
			{
				return Color.FromArgb(119, 118, 114);
			}
		}			

		/// <summary>
		/// SandYellow
		/// </summary>
		public static Color SandYellow
		{
			get
			{
				return Color.FromArgb(255, 213, 137);
			}
		}			

		#region M
		
		/// <summary>
		///M01
		/// </summary>
		public static Color M_01
		{
			// The numbered swatches in the M, B, L and T groups are fixed constants that several
			// palette colours repeat: M_03 and B02 equal the starting GrayWhite, and M_06 and B05
			// equal the starting BlackBlue. They do not follow style changes.
			get
			{
				return Color.FromArgb(0, 0, 0);
			}
		}

		/// <summary>
		///M02
		/// </summary>
		public static Color M_02
		{
			get
			{
				return Color.FromArgb(255, 255, 255);
			}
		}

		/// <summary>
		///M03
		/// </summary>
		public static Color M_03
		{
			get
			{
				return Color.FromArgb(212, 211, 204);
			}
		}

		/// <summary>
		///M04
		/// </summary>
		public static Color M_04
		{
			get
			{
				return Color.FromArgb(165, 166, 161);
			}
		}

		/// <summary>
		///M05
		/// </summary>
		public static Color M_05
		{
			get
			{
				return Color.FromArgb(127, 128, 128);
			}
		}

		/// <summary>
		///M06
		/// </summary>
		public static Color M_06
		{
			get
			{
				return Color.FromArgb(35, 39, 46);
			}
		}

		/// <summary>
		///M07
		/// </summary>
		public static Color M_07
		{
			get
			{
				return Color.FromArgb(166, 68, 41);
			}
		}

		#endregion

		#region B Background

		/// <summary>
		///B01
		/// </summary>
		public static Color B01
		{
			get
			{
				return Color.FromArgb(255, 255, 255);
			}
		}

		/// <summary>
		///B02
		/// </summary>
		public static Color B02
		{
			get
			{
				return Color.FromArgb(212, 211, 204);
			}
		}
		
		/// <summary>
		///B03
		/// </summary>
		public static Color B_03
		{
			get
			{
				return Color.FromArgb(165, 166, 161);
			}
		}


		/// <summary>
		///B04
		/// </summary>
		public static Color B04
		{
			get
			{
				return Color.FromArgb(127, 128, 128);
			}
		}

		/// <summary>
		///B05
		/// </summary>
		public static Color B05
		{
			// Used by GetButtonColor for enabled buttons, with B13 as the disabled form.
			get
			{
				return Color.FromArgb(35, 39, 46);
			}
		}

		/// <summary>
		///B06
		/// </summary>
		public static Color B06
		{
			get
			{
				return Color.FromArgb(101, 54, 43);
			}
		}

		/// <summary>
		///B07
		/// </summary>
		public static Color B07
		{
			get
			{
				return Color.FromArgb(166, 68, 41);
			}
		}

		/// <summary>
		///B08
		/// </summary>
		public static Color B08
		{
			get
			{
				return Color.FromArgb(199, 62, 24);
			}
		}

		/// <summary>
		///B9
		/// </summary>
		public static Color B9
		{
			get
			{
				return Color.FromArgb(229, 228, 220);
			}
		}

		/// <summary>
		///B10
		/// </summary>
		public static Color B10
		{
			get
			{
				return Color.FromArgb(87, 91, 94);
			}
		}

		/// <summary>
		///B11
		/// </summary>
		public static Color B11
		{
			get
			{
				return Color.FromArgb(255, 213, 127);
			}
		}

		/// <summary>
		///B12
		/// </summary>
		public static Color B12
		{
			get
			{
				return Color.FromArgb(179, 180, 174);
			}
		}

		/// <summary>
		///B13
		/// </summary>
		public static Color B13
		{
			get
			{
				return Color.FromArgb(160, 159, 154);
			}
		}

		/// <summary>
		///B14
		/// </summary>
		public static Color B14
		{
			get
			{
				return Color.FromArgb(224, 223, 218);
			}
		}

		/// <summary>
		///B15
		/// </summary>
		public static Color B15
		{
			get
			{
				return Color.FromArgb(118, 118, 118);
			}
		}

		#endregion

		#region L LED

		/// <summary>
		///L01
		/// </summary>
		public static Color L_01
		{
			// LED swatches. Like the other numbered groups, they are constants and return the same
			// colour whatever the style.
			get
			{
				return Color.FromArgb(0, 0, 0);
			}
		}

		/// <summary>
		///L02
		/// </summary>
		public static Color L_02
		{
			get
			{
				return Color.FromArgb(255, 255, 255);
			}
		}
		
		/// <summary>
		///L03
		/// </summary>
		public static Color L_03
		{
			get
			{
				return Color.FromArgb(35, 39, 46);
			}
		}

		/// <summary>
		///L04
		/// </summary>
		public static Color L_04
		{
			get
			{
				return Color.FromArgb(139, 140, 144);
			}
		}

		/// <summary>
		///L05
		/// </summary>
		public static Color L_05
		{
			get
			{
				return Color.FromArgb(194, 194, 186);
			}
		}

		/// <summary>
		///L06
		/// </summary>
		public static Color L_06
		{
			get
			{
				return Color.FromArgb(205, 204, 199);
			}
		}

		/// <summary>
		///L07
		/// </summary>
		public static Color L_07
		{
			get
			{
				return Color.FromArgb(127, 128, 128);
			}
		}

		/// <summary>
		///L08
		/// </summary>
		public static Color L_08
		{
			get
			{
				return Color.FromArgb(166, 68, 41);
			}
		}

		/// <summary>
		///L9
		/// </summary>
		public static Color L_9
		{
			get
			{
				return Color.FromArgb(126, 59, 43);
			}
		}

		/// <summary>
		///L10
		/// </summary>
		public static Color L_10
		{
			get
			{
				return Color.FromArgb(101, 54, 43);
			}
		}

		/// <summary>
		///L11
		/// </summary>
		public static Color L_11
		{
			get
			{
				return Color.FromArgb(165, 137, 126);
			}
		}

		/// <summary>
		///L12
		/// </summary>
		public static Color L_12
		{
			get
			{
				return Color.FromArgb(160, 159, 154);
			}
		}

		/// <summary>
		///L13
		/// </summary>
		public static Color L_13
		{
			get
			{
				return Color.FromArgb(225, 224, 219);
			}
		}

		/// <summary>
		///L14
		/// </summary>
		public static Color L_14
		{
			get
			{
				return Color.FromArgb(180, 179, 174);
			}
		}

		#endregion
		
		#region Text		

		public static Color TextColor
		{
			get
			{
				// GUIRender.NewStyle is checked on every read, so the colour changes as soon as
				// the style does: near-white (234) in the new style, black otherwise.
				if(GUIRender.NewStyle)
				{
					return Color.FromArgb(234, 234, 234);
				}
				else
				{
					return Color.FromArgb(0, 0, 0);
				}
			}
		}
		public static Color TextColorSelected
		{
			get
			{
				// Text colour for selected items: near-white (244) in the new style, pure white
				// otherwise.
				if(GUIRender.NewStyle)
				{
					return Color.FromArgb(244, 244, 244);
				}
				else
				{
					return Color.FromArgb(255, 255, 255);
				}
			}
		}

		#endregion

		#region T
		
		/// <summary>
		///T01
		/// </summary>
		public static Color T_01
		{
			get
			{
				return Color.FromArgb(0, 0, 0);
			}
		}

		/// <summary>
		///T02
		/// </summary>
		public static Color T_02
		{
			// Used by GetButtonTextColor for enabled buttons. T_12 is its disabled form.
			get
			{
				return Color.FromArgb(255, 255, 255);
			}
		}

		/// <summary>
		///T03
		/// </summary>
		public static Color T_03
		{
			get
			{
				return Color.FromArgb(229, 228, 220);
			}
		}

		/// <summary>
		///T04
		/// </summary>
		public static Color T_04
		{
			get
			{
				return Color.FromArgb(165, 166, 161);
			}
		}

		/// <summary>
		///T05
		/// </summary>
		public static Color T_05
		{
			get
			{
				return Color.FromArgb(127, 128, 128);
			}
		}

		/// <summary>
		///T06
		/// </summary>
		public static Color T_06
		{
			get
			{
				return Color.FromArgb(166, 68, 41);
			}
		}

		/// <summary>
		///T07
		/// </summary>
		public static Color T_07
		{
			get
			{
				return Color.FromArgb(199, 62, 24);
			}
		}

		/// <summary>
		///T08
		/// </summary>
		public static Color T_08
		{
			get
			{
				return Color.FromArgb(101, 54, 43);
			}
		}

		/// <summary>
		///T09
		/// </summary>
		public static Color T_09
		{
			get
			{
				return Color.FromArgb(212, 211, 204);
			}
		}

		/// <summary>
		///T10
		/// </summary>
		public static Color T_10
		{
			get
			{
				return Color.FromArgb(113, 115, 115);
			}
		}

		/// <summary>
		///T11
		/// </summary>
		public static Color T_11
		{
			get
			{
				return Color.FromArgb(160, 159, 154);
			}
		}

		/// <summary>
		///T12
		/// </summary>
		public static Color T_12
		{
			get
			{
				return Color.FromArgb(225, 224, 219);
			}
		}

		#endregion


	}
}
