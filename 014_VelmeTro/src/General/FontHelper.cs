            /*
             * Supplies fonts from static state: two TrueType faces embedded as assembly resources,
             * a fixed named default font, and a replaceable Tahoma font. The first call to either
             * embedded-font getter loads both faces together into one shared private collection,
             * and each font built from them passes a measurement check that can swap it for a font
             * looked up by family name. The scale, size and face-step methods rebuild the
             * replaceable font, and GetDefaultFont returns the latest instance.
             */
            using System;
            using System.Drawing;
            using System.Runtime.InteropServices;
            using System.IO;
            using System.Reflection;
            using System.Drawing.Text;


            namespace VelmeTro.General
            {
            	public class FontHelper
            	{

            		/// <summary>
            		/// Null until the first embedded-font request; after GetFont runs, it holds
            		/// both resource faces, and the two getters index its Families array by
            		/// position.
            		/// </summary>
            		static PrivateFontCollection m_PFC = null;
            		public static Font GetUnivers57Font(float size, FontStyle style)
            		{
            			if(m_PFC == null)
            			{
            				GetFont();	
            			}
            			
            			Font font = new Font(m_PFC.Families[0], size, style);
            			return Usable(font);
            		}
            		public static Font GetUniversB67Font(float size, FontStyle style)
            		{
            			if(m_PFC == null)
            			{
            				GetFont();	
            			}
            			
            			Font font = new Font(m_PFC.Families[1], size, style);
            			return Usable(font);
            		}


            		/// <summary>
            		/// Under Mono a font of a private collection cannot be measured (its family is not found);
            		/// the font of the same family name, size and style is taken instead.
            		/// </summary>
            		static Font Usable(Font font)
            		{
            			try
            			{
            				// Reading Height makes the font be measured, which is where the
            				// failure shows; the value itself is not used.
            				int height = font.Height;
            				return font;
            			}
            			catch (ArgumentException)
            			{
            				// The replacement copies size and style, and the original is disposed
            				// so that only the returned font stays live.
            				Font named = new Font(font.FontFamily.Name, font.Size, font.Style);
            				font.Dispose();
            				return named;
            			}
            		}

            		static void GetFont()
            		{
            			m_PFC = new PrivateFontCollection();
            			Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("VelmeTro.Resources.Unic57.ttf");
            			// The whole resource is read into a managed array and then copied to
            			// unmanaged memory, because AddMemoryFont takes a pointer and a byte
            			// count.
            			byte[] fontdata = new byte[stream.Length];
            			stream.Read(fontdata, 0, (int)stream.Length);			
            			IntPtr data = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(byte)) * fontdata.Length);
            			Marshal.Copy(fontdata, 0, data, fontdata.Length);
            			m_PFC.AddMemoryFont(data, fontdata.Length);
            			// The block is never released: the collection reads the font from it for as
            			// long as it lives.
            			
            			stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("VelmeTro.Resources.Unicb67.ttf");
            			fontdata = new byte[stream.Length];
            			stream.Read(fontdata, 0, (int)stream.Length);			
            			data = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(byte)) * fontdata.Length);
            			Marshal.Copy(fontdata, 0, data, fontdata.Length);
            			m_PFC.AddMemoryFont(data, fontdata.Length);
            		}

            		static string m_FontName = "UniversCond";
            		/// <summary>
            		/// Static initializers run in text order, so this font is built from the
            		/// initial name, and assigning FontName later does not rebuild DefaultFont.
            		/// </summary>
            		static Font m_DefaultFont = new Font(m_FontName, 8);

            		public static Font DefaultFont
            		{
            			get
            			{ 
            				return m_DefaultFont;
            			}
            		}

            		public static string FontName
            		{
            			get
            			{ 
            				return m_FontName; 
            			}
            			set
            			{ 
            				m_FontName = value; 
            			}
            		}

            		public static float Scale
            		{
            			get
            			{
            				return FontScale;
            			}
            			set
            			{
            				// The font is rebuilt only when the value changes; for example, Scale
            				// = 1.5 gives Tahoma at 8.2 × 1.5 = 12.3 points.
            				if(value != FontScale)
            				{
            					DynamicFont = new Font("Tahoma", 8.2f * value);
            					FontScale = value;
            				}
            			}
            		}
            		
            		static Font DynamicFont = new Font("Tahoma", 8.2f);
            		public static Font GetDefaultFont()
            		{
            			// Returns the current instance only; a later change replaces the
            			// reference, so callers must ask again to see the new font.
            			return DynamicFont;
            		}	
            		static float FontSize = 8.0f;
            		static int FontIndex = 0;
            		public static void DecreaseFontSize()
            		{
            			// No lower bound is applied; forty decreases bring the size to zero and
            			// the Font constructor then throws. The old font is not disposed, as
            			// controls may still hold the instance returned by GetDefaultFont.
            			FontSize -= 0.2f;
            			DynamicFont = new Font(GetFontAtIndex(FontIndex), FontSize);
            		}
            		public static void IncreaseFontSize()
            		{
            			// Size steps ignore Scale: starting from 8.0, one increase yields 8.2
            			// points whatever scale is set.
            			FontSize += 0.2f;
            			DynamicFont = new Font(GetFontAtIndex(FontIndex), FontSize);
            		}
            		static string GetFontAtIndex(int FontIndex)
            		{
            			// Returns the same face for every index, so stepping the index only
            			// rebuilds the font at the current size.
            			return "Tahoma";
            		}	
            		public static void NextFont()
            		{
            			try
            			{
            				// The index is incremented before the constructor runs, so if
            				// construction throws, FontIndex has still moved while DynamicFont
            				// keeps its previous value.
            				DynamicFont = new Font(GetFontAtIndex(++FontIndex), FontSize);
            			}
            			catch(Exception ex)
            			{
            				Console.WriteLine(ex.ToString());
            			}
            			
            		}
            		public static void PrevFont()
            		{
            			try
            			{
            				DynamicFont = new Font(GetFontAtIndex(--FontIndex), FontSize);
            			}
            			catch(Exception ex)
            			{
            				Console.WriteLine(ex.ToString());
            			}
            			
            		}

            		/// <summary>
            		/// Starts at 1.0, so setting Scale to 1.0 before any other value leaves the
            		/// initial 8.2-point font in place.
            		/// </summary>
            		static float FontScale = 1.0f;

            	}
            }
