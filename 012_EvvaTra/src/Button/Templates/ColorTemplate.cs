/*
 * Holds one full color and style set for a button that has a down (switched) and an up (not
 * switched) state: fill, gradient, border and text colors for each state, plus shadow color and
 * thickness, outline thickness, the image transparency color, the gradient direction and the font.
 * The constructor takes every value at once, and each property stays writable afterwards. The
 * Category, Description and Browsable attributes only control how a PropertyGrid groups and labels
 * the properties. They do not change the stored values.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EvvaTra.Button.Templates
{
    public class ColorTemplate
    {
        /// <summary>
        /// All fifteen arguments are assigned without checks, so null fonts, empty colors or
        /// negative thicknesses are stored unchanged.
        /// </summary>
        public ColorTemplate(Color buttonGradientColorDown, Color buttonGradientColorUp,
            Color buttonColorDown, Color buttonColorUp, Color borderColorDown, Color borderColorUp, Color textColorDown,
            Color textColorUp, Color shadowColor, Color transparentColor, int outLineThickness, int shadowThickness,
            bool enableShadow, LinearGradientMode buttonGradient, Font textFont)
        {
            ButtonGradientColorDown = buttonGradientColorDown;
            ButtonGradientColorUp = buttonGradientColorUp;
            ButtonColorDown = buttonColorDown;
            ButtonColorUp = buttonColorUp;
            BorderColorDown = borderColorDown;
            BorderColorUp = borderColorUp;
            TextColorDown = textColorDown;
            TextColorUp = textColorUp;
            ShadowColor = shadowColor;
            TransparentColor = transparentColor;
            OutLineThickness = outLineThickness;
            ShadowThickness = shadowThickness;
            EnableShadow = enableShadow;
            ButtonGradient = buttonGradient;
            TextFont = textFont;
        }

        /// <summary>
        /// The Down and Up variants come in pairs for the fill gradient, the fill, the border and
        /// the text, so every state-dependent color has to be supplied twice.
        /// </summary>
        [Category("(Button Colors)")]
        [Description("Adjust the gradient color of the button area if the button is down (switched)")]
        [Browsable(true)]
        public Color ButtonGradientColorDown { get; set; }

        [Description("Adjust the gradient color of the button area if the button is up (not switched)")]
        [Browsable(true)]
        [Category("(Button Colors)")]
        public Color ButtonGradientColorUp { get; set; }

        [Browsable(true)]
        [Category("(Button Images)")]
        [Description(
            "This is the color of the alpha channel of the image to show on the button! The alpha channel color is transparent on the control surface!")]
        public Color TransparentColor { get; set; }

        [Category("(Button Colors)")]
        [Browsable(true)]
        [Description("Adjust the color of the button area if the button is down (switched)")]
        public Color ButtonColorDown { get; set; }

        [Category("(Button Colors)")]
        [Browsable(true)]
        [Description("Adjust the color of the border line around the button if the button is down (switched)")]
        public Color BorderColorDown { get; set; }

        [Browsable(true)]
        [Category("(Button Colors)")]
        [Description("Adjust the color of the button area if the button is up (not switched)")]
        public Color ButtonColorUp { get; set; }

        [Browsable(true)]
        [Description("Adjust the color of the border line around the button if the button is up (not switched)")]
        [Category("(Button Colors)")]
        public Color BorderColorUp { get; set; }

        [Category("(Button Text)")]
        [Browsable(true)]
        [Description("Adjust the color of the text if the button is down (switched)")]
        public Color TextColorDown { get; set; }

        [Browsable(true)]
        [Category("(Button Text)")]
        [Description("Adjust the color of the text if the button is down (not switched)")]
        public Color TextColorUp { get; set; }

        [Description("Adjust the color of the shadow drawn around the Button")]
        [Category("(Button Colors)")]
        [Browsable(true)]
        public Color ShadowColor { get; set; }

        /// <summary>
        /// TextFont and EnableShadow carry no Browsable attribute, but a PropertyGrid still shows
        /// them because properties are browsable by default. The Font reference is stored as given,
        /// and this class never disposes it.
        /// </summary>
        [Description("The text font to draw on the button")]
        [Category("(Button Text)")]
        public Font TextFont { get; set; }

        [Category("(Button Design)")]
        [Description("Enable or disable control shadowing")]
        public bool EnableShadow { get; set; }

        /// <summary>
        /// LinearGradientMode selects one of four directions: horizontal, vertical, forward
        /// diagonal or backward diagonal.
        /// </summary>
        [Description("The different methods to fill a button with colors")]
        [Browsable(true)]
        [Category("(Button Design)")]
        public LinearGradientMode ButtonGradient { get; set; }

        /// <summary>
        /// DefaultValue(1) only tells designers which value counts as the default for reset and
        /// serialization. It does not initialize the property, which the constructor always sets.
        /// </summary>
        [Browsable(true)]
        [Category("(Button Design)")]
        [Description("The thickness of the shadow drawn around the button")]
        [DefaultValue(1)]
        public int ShadowThickness { get; set; }

        [Browsable(true)]
        [Description("The thickness of the outline drawn around the button")]
        [DefaultValue(1)]
        [Category("(Button Design)")]
        public int OutLineThickness { get; set; }
    }
}
