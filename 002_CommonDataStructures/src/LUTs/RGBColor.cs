/*
 * Holds a color as three bytes, built from a hue/saturation/value triple, from an XML "Color"
 * element with R, G and B attributes, or from a System.Drawing.Color, and written back to XML or
 * text. Black (0,0,0) serves as the empty value, so IsEmpty also reports true for a real black.
 */
using System;
using System.Xml;
using System.Drawing;
using SoftwarePatterns;

namespace CommonDataStructures.LUTs
{
    /// <summary>
    /// RGB color value with conversions from HSV, XML and System.Drawing.Color
    /// </summary>
    public struct RGBColor
    {
        public byte R;
        public byte G;
        public byte B;

        public RGBColor(byte r, byte g, byte b)
        {
            R = r;
            G = g;
            B = b;
        }

        public static RGBColor Empty
        {
            get { return new RGBColor(0, 0, 0); }
        }

        public static RGBColor FromHSV(double Hue, byte Saturation, byte Value)
        {
            double TmpH = Hue;
            // The loop lifts negative hues and the modulo folds large ones, so -30 becomes 330 and
            // 400 becomes 40.
            while (TmpH < 0)
                TmpH += 360;
            TmpH %= 360;
            double TmpS = (double)Saturation / 255;
            double TmpV = (double)Value;
            double RRel;
            double GRel;
            double BRel;

            // Each third of the hue circle ramps two channels; values above 1 are clipped below.
            // Example: hue 60, saturation 255, value 200 gives RRel 1, GRel 1, BRel 0, so
            // (200,200,0). Hue 0 gives RRel 2, clipped to 1, so pure red.
            if (TmpH < 120)
                // Rot-Bereich
            {
                RRel = (120 - TmpH) / 60;
                GRel = TmpH / 60;
                BRel = 0;
            }
            else if (TmpH < 240)
                // Grün-Bereich
            {
                RRel = 0;
                GRel = (240 - TmpH) / 60;
                BRel = (TmpH - 120) / 60;
            }
            else
                // Blau-Bereich
            {
                RRel = (TmpH - 240) / 60;
                GRel = 0;
                BRel = (360 - TmpH) / 60;
            }
            RRel = Math.Min(RRel, 1);
            GRel = Math.Min(GRel, 1);
            BRel = Math.Min(BRel, 1);
            RGBColor color;
            // Saturation 0 sets every channel to Value (a gray). The byte cast truncates, so 127.9
            // becomes 127.
            color.R = (byte)((1 - TmpS + TmpS * RRel) * TmpV);
            color.G = (byte)((1 - TmpS + TmpS * GRel) * TmpV);
            color.B = (byte)((1 - TmpS + TmpS * BRel) * TmpV);
            return color;
        }
        public static RGBColor FromXML(System.Xml.XmlElement colorNode)
        {
            // Returns black when the element is not named "Color" or an attribute fails to parse.
            // A failure after R or G has parsed keeps those channels.
            RGBColor retValue = RGBColor.Empty;
            try
            {
                if (colorNode.Name == "Color")
                {
                    retValue.R = Byte.Parse(colorNode.GetAttribute("R"));
                    retValue.G = Byte.Parse(colorNode.GetAttribute("G"));
                    retValue.B = Byte.Parse(colorNode.GetAttribute("B"));
                }
            }
            catch (Exception err)
            {
                SoftwarePatterns.DebugTracer Tracer = new SoftwarePatterns.DebugTracer();
                Tracer.Write(err);
                Tracer.Trace();
            }
            return retValue;
        }
        public static RGBColor FromColor(Color dotnetColor)
        {
            return new RGBColor(dotnetColor.R, dotnetColor.G, dotnetColor.B);
        }
        public XmlElement ToXML()
        {
            // Hier wird ein ganz neues XMLDocument erzeugt
            XmlDocument xml = new XmlDocument();
            XmlElement colorNode = xml.CreateElement("Color");
            colorNode.SetAttribute("R", R.ToString());
            colorNode.SetAttribute("G", G.ToString());
            colorNode.SetAttribute("B", B.ToString());
            return colorNode;
        }
        public override string ToString()
        {
            return "(" + R + "," + G + "," + B + ")";
        }

        public bool IsEmpty
        {
            get
            {
                return (R == 0 && G == 0 && B == 0);
            }
        }
    }
}
