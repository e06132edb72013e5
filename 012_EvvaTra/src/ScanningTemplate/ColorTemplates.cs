/*
 * Supplies the colors used to draw the scan map and the well plate. ColorTemplate bundles fifteen
 * color settings: fourteen single colors plus a JobColors array, with defaults set in its
 * constructor. ColorTemplates builds six such templates when it is created; each one first gets
 * those defaults and then has all fifteen values replaced by its object initializer, drawing its
 * text colors from the five static colors. GetColorDesign maps a ColorDesigns value to one of
 * these templates and hands back the instance itself, so the templates are state that all callers
 * of one ColorTemplates object share.
 */
using System;
using System.Drawing;
using EvvaTra.Common;

namespace EvvaTra.ScanningTemplate
{
    /// <summary>
    /// Definitions of colors that affect the ScanMap and the Wellplate
    /// </summary>
    public class ColorTemplates
    {
        #region alrinor colors

        /// <summary>
        /// Designfarbe von Alrinor
        /// </summary>
        public static readonly Color ColorAlrinorDarkGray = Color.FromArgb( 35, 39, 46 );
        /// <summary>
        /// Designfarbe von Alrinor
        /// </summary>
        public static readonly Color ColorAlrinorMiddleGray = Color.FromArgb( 165, 166, 161 );
        /// <summary>
        /// Designfarbe von Alrinor
        /// </summary>
        public static readonly Color ColorAlrinorLightGray = Color.FromArgb( 212, 211, 204 );
        /// <summary>
        /// Designfarbe von Alrinor
        /// </summary>
        public static readonly Color ColorAlrinorBrown = Color.FromArgb( 101, 54, 43 );
        /// <summary>
        /// Designfarbe von Alrinor
        /// </summary>
        public static readonly Color ColorAlrinorOrange = Color.FromArgb( 166, 68, 41 );

        #endregion



        // Colortemplate for aloe vera colors
        private readonly ColorTemplate aloeVeraDesign = new ColorTemplate
        {
            JobColors = new Color[]
                                 {
                                     Color.FromArgb( 51, 69, 76 ),
                                     Color.FromArgb( 96, 143, 133 ),
                                     Color.FromArgb( 182, 229, 203 ),
                                     Color.FromArgb( 139, 175, 149 ),
                                     Color.FromArgb( 84, 88, 78 ),
                                     Color.FromArgb( 50, 101, 73 ),
                                     Color.FromArgb( 182, 229, 203 ),
                                     Color.FromArgb( 139, 175, 149 ),
                                     Color.FromArgb( 84, 88, 78 ),
                                     Color.FromArgb( 50, 101, 73 ),
                                     Color.FromArgb( 182, 229, 203 ),
                                     Color.FromArgb( 139, 175, 149 ),
                                     Color.FromArgb( 84, 88, 78 ),
                                     Color.FromArgb( 50, 101, 73 ),
                                     Color.FromArgb( 182, 229, 203 ),
                                     Color.FromArgb( 139, 175, 149 )
                                 },
            DescriptionTextColor = ColorAlrinorDarkGray,
            AgendaTextColor = ColorAlrinorDarkGray,
            TextColorWellplateDescription = ColorAlrinorDarkGray,
            TextFillColorTextBox = ColorAlrinorMiddleGray,
            TextColorTextBox = ColorAlrinorDarkGray,
            ColorWellOutlineSelected = Color.Lime,
            ColorWellOutline = Color.Black,
            ColorWellFilled = Color.Black,
            ColorSelectedFields = Color.FromArgb( 30, 189, 17 ),
            ColorScanFieldBoundary = Color.FromArgb( 64, 64, 64 ),

            ColorRubberBand = Color.FromArgb( 192, 0, 0 ),
            ColorInActiveScanField = Color.Red,
            ColorCurrentScanField = Color.Lime,
            ColorActiveScanField = Color.FromArgb( 35, 35, 35 )
        };

        // Colortemplate for standard colors
        private readonly ColorTemplate standardDesign = new ColorTemplate
                                                            {
            JobColors = new Color[]
                                 {
                                     // standard colors -> template for standard colored device
                                     Color.FromArgb( 166, 68, 41 ),
                                     Color.FromArgb( 127, 97, 36 ),
                                     Color.FromArgb( 138, 134, 51 ),
                                     Color.FromArgb( 50, 115, 43 ),
                                     Color.FromArgb( 47, 84, 127 ),
                                     Color.FromArgb( 51, 138, 116),
                                     Color.FromArgb( 138, 134, 51 ),
                                     Color.FromArgb( 50, 115, 43 ),
                                     Color.FromArgb( 47, 84, 127 ),
                                     Color.FromArgb( 51, 138, 116),
                                     Color.FromArgb( 138, 134, 51 ),
                                     Color.FromArgb( 50, 115, 43 ),
                                     Color.FromArgb( 47, 84, 127 ),
                                     Color.FromArgb( 51, 138, 116),
                                     Color.FromArgb( 138, 134, 51 ),
                                     Color.FromArgb( 50, 115, 43 )
                                 },
            DescriptionTextColor = ColorAlrinorDarkGray,
            AgendaTextColor = ColorAlrinorDarkGray,
            TextColorWellplateDescription = ColorAlrinorDarkGray,
            TextFillColorTextBox = ColorAlrinorMiddleGray,
            TextColorTextBox = ColorAlrinorDarkGray,
            ColorWellOutlineSelected = Color.Lime,
            ColorWellOutline = Color.Black,
            ColorWellFilled = Color.Black,
            ColorSelectedFields = Color.FromArgb( 30, 189, 17 ),
            ColorScanFieldBoundary = Color.FromArgb( 64, 64, 64 ),

            ColorRubberBand = Color.FromArgb( 192, 0, 0 ),
            ColorInActiveScanField = Color.Red,
            ColorCurrentScanField = Color.Lime,
            ColorActiveScanField = Color.FromArgb( 35, 35, 35 )
        };

        // Colortemplate for matched colors
        private readonly ColorTemplate alrinorDesign2 = new ColorTemplate
                                                          {
            JobColors = new Color[]
                                 {
                                     Color.FromArgb(187, 192, 172 ),
                                     Color.FromArgb( 195, 176, 181 ),
                                     Color.FromArgb( 205, 185, 211 ),
                                     Color.FromArgb( 217, 216, 235 ),
                                     Color.FromArgb( 189, 204, 200 ),
                                     Color.FromArgb( 217, 235, 216 ),
                                     Color.FromArgb( 235, 226, 216 ),
                                     Color.FromArgb( 235, 232, 216 ),
                                     Color.FromArgb( 219, 201, 194 ),
                                     Color.FromArgb( 177, 179, 181 ),
                                     Color.FromArgb( 188, 187, 170 ),
                                     Color.FromArgb( 177, 187, 172 ),
                                     Color.FromArgb( 235, 216, 227 ),
                                     Color.FromArgb( 179, 177, 195 ),
                                     Color.FromArgb( 200, 217, 190 ),
                                     Color.FromArgb( 214, 230, 166 ),
                                 },
            DescriptionTextColor = ColorAlrinorLightGray,
            AgendaTextColor = ColorAlrinorLightGray,
            TextColorWellplateDescription = ColorAlrinorDarkGray,
            TextFillColorTextBox = ColorAlrinorMiddleGray,
            TextColorTextBox = ColorAlrinorDarkGray,
            ColorSelectedFields = Color.YellowGreen,
            ColorWellOutline = Color.Black,
            ColorWellOutlineSelected = Color.Lime,
            ColorScanFieldBoundary = Color.Black,
            ColorWellFilled = ColorAlrinorDarkGray,
            ColorRubberBand = Color.FromArgb( 192, 0, 0 ),
            ColorInActiveScanField = Color.Red,
            ColorCurrentScanField = Color.Lime,
            ColorActiveScanField = Color.FromArgb( 64, 64, 64 )
        };

        // Colortemplate for matched colors
        private readonly ColorTemplate alrinorDesign3 = new ColorTemplate
                                                          {
            JobColors = new Color[]
                                 {
                                     Color.FromArgb(151 ,158, 128 ),
                                     Color.FromArgb(146, 146, 172 ),
                                     Color.FromArgb(118, 118, 168 ),
                                     Color.FromArgb( 168, 168, 210 ),
                                     Color.FromArgb( 115, 149, 141 ),
                                     Color.FromArgb( 80, 148, 76),
                                     Color.FromArgb( 152, 117, 78 ),
                                     Color.FromArgb( 189, 180, 127 ),
                                     Color.FromArgb( 147, 104, 87 ),
                                     Color.FromArgb( 75, 86, 141 ),
                                     Color.FromArgb( 118, 117, 94 ),
                                     Color.FromArgb( 60, 126, 71 ),
                                     Color.FromArgb( 84, 127, 168 ),
                                     Color.FromArgb( 150, 183, 51),
                                     Color.FromArgb( 92, 126, 80 ),
                                     Color.FromArgb( 208, 106, 66 ),
                                 },
            DescriptionTextColor = ColorAlrinorLightGray,
            AgendaTextColor = ColorAlrinorLightGray,
            TextColorWellplateDescription = ColorAlrinorDarkGray,
            TextFillColorTextBox = ColorAlrinorMiddleGray,
            TextColorTextBox = ColorAlrinorDarkGray,
            ColorSelectedFields = Color.YellowGreen,
            ColorWellOutline = Color.Black,
            ColorWellOutlineSelected = Color.Lime,
            ColorScanFieldBoundary = Color.Black,
            ColorWellFilled = ColorAlrinorDarkGray,
            ColorRubberBand = Color.FromArgb( 192, 0, 0 ),
            ColorInActiveScanField = Color.Red,
            ColorCurrentScanField = Color.Lime,
            ColorActiveScanField = Color.FromArgb( 64, 64, 64 )
        };

        // Colortemplate for matched colors
        private readonly ColorTemplate alrinorDesign = new ColorTemplate
                                                         {
            JobColors = new Color[]
                                 {
                                     Color.FromArgb(166, 68, 41 ),
                                     Color.FromArgb( 240, 98, 59 ),
                                     Color.FromArgb( 189, 115, 37 ),
                                     Color.FromArgb( 179, 141, 32 ),
                                     Color.FromArgb( 189, 37, 79 ),
                                     Color.FromArgb( 156, 35, 179),
                                     Color.FromArgb( 189, 115, 37 ),
                                     Color.FromArgb( 179, 141, 32 ),
                                     Color.FromArgb( 189, 37, 79 ),
                                     Color.FromArgb( 156, 35, 179),
                                     Color.FromArgb( 189, 115, 37 ),
                                     Color.FromArgb( 179, 141, 32 ),
                                     Color.FromArgb( 189, 37, 79 ),
                                     Color.FromArgb( 156, 35, 179),
                                     Color.FromArgb( 189, 115, 37 ),
                                     Color.FromArgb( 179, 141, 32 ),
                                 },
            DescriptionTextColor = ColorAlrinorLightGray,
            AgendaTextColor = ColorAlrinorLightGray,
            TextColorWellplateDescription = ColorAlrinorDarkGray,
            TextFillColorTextBox = ColorAlrinorMiddleGray,
            TextColorTextBox = ColorAlrinorDarkGray,
            ColorSelectedFields = Color.YellowGreen,
            ColorWellOutline = Color.Black,
            ColorWellOutlineSelected = Color.Lime,
            ColorScanFieldBoundary = Color.Black,
            ColorWellFilled = ColorAlrinorDarkGray,
            ColorRubberBand = Color.FromArgb( 192, 0, 0 ),
            ColorInActiveScanField = Color.Red,
            ColorCurrentScanField = Color.Lime,
            ColorActiveScanField = Color.FromArgb( 64, 64, 64 ) };


        /// <summary>
        /// Holds the same values as standardDesign, entry for entry. Unlike the other templates,
        /// this field is public and not readonly, so a caller can assign a whole new template to
        /// it. GetColorDesign(ColorDesigns.UserDesign) returns whatever the field references at the
        /// time of that call, and templates handed out earlier keep pointing at the old object.
        /// </summary>
        public ColorTemplate userDesign = new ColorTemplate
        {
            JobColors = new Color[]
                                 {
                                    Color.FromArgb( 166, 68, 41 ),Color.FromArgb( 127, 97, 36 ),Color.FromArgb( 138, 134, 51 ),Color.FromArgb( 50, 115, 43 ),
                                     Color.FromArgb( 47, 84, 127 ),Color.FromArgb( 51, 138, 116),Color.FromArgb( 138, 134, 51 ),Color.FromArgb( 50, 115, 43 ),
                                     Color.FromArgb( 47, 84, 127 ),Color.FromArgb( 51, 138, 116),Color.FromArgb( 138, 134, 51 ),Color.FromArgb( 50, 115, 43 ),
                                     Color.FromArgb( 47, 84, 127 ),Color.FromArgb( 51, 138, 116),Color.FromArgb( 138, 134, 51 ),Color.FromArgb( 50, 115, 43 )
                                 },
            DescriptionTextColor = ColorAlrinorDarkGray,
            AgendaTextColor = ColorAlrinorDarkGray,
            TextColorWellplateDescription = ColorAlrinorDarkGray,
            TextFillColorTextBox = ColorAlrinorMiddleGray,
            TextColorTextBox = ColorAlrinorDarkGray,
            ColorWellOutlineSelected = Color.Lime,
            ColorWellOutline = Color.Black,
            ColorWellFilled = Color.Black,
            ColorSelectedFields = Color.FromArgb( 30, 189, 17 ),
            ColorScanFieldBoundary = Color.FromArgb( 64, 64, 64 ),

            ColorRubberBand = Color.FromArgb( 192, 0, 0 ),
            ColorInActiveScanField = Color.Red,
            ColorCurrentScanField = Color.Lime,
            ColorActiveScanField = Color.FromArgb( 35, 35, 35 )
        };

        /// <summary>
        /// Returns a Colortemplate, to give the ScanMap and the Wellplate new Colors
        /// </summary>
        [Author( "Alex Example", Version = 6, Date = "07.07.2009" )]
        [IsTested]
        public ColorTemplate GetColorDesign( ColorDesigns colorDesign )
        {
            // Each case returns the stored template by reference, not a copy. Every property is
            // settable and JobColors is a live array, so a caller that changes a returned template
            // changes it for every later call on this ColorTemplates object. The fields are
            // instance fields, so a separate ColorTemplates object starts with its own unchanged
            // set.
            switch ( colorDesign )
            {
                // Both the named alrinor case and the default branch return the same field.
                // Changing either of them alone would make an explicit AlrinorDesign request
                // differ from the fallback.
                case ColorDesigns.AlrinorDesign:
                    return alrinorDesign;
                case ColorDesigns.AlrinorDesign2:
                    // Apart from JobColors, alrinorDesign2 matches alrinorDesign in all fourteen
                    // single colors. For example, ColorActiveScanField is (64, 64, 64) and
                    // ColorSelectedFields is YellowGreen in both, so switching between these
                    // designs only recolors the jobs.
                    return alrinorDesign2;
                case ColorDesigns.AlrinorDesign3:
                    // Like alrinorDesign2, this template differs from alrinorDesign only in its
                    // JobColors. Its sixteen entries are mid-tone colors, where alrinorDesign2
                    // uses pale ones.
                    return alrinorDesign3;                
                case ColorDesigns.StandardDesign:
                    // The standard and aloe vera templates share all fourteen single colors: dark
                    // gray text, black well fill, (30, 189, 17) for selected fields, (64, 64, 64)
                    // scan field boundaries and (35, 35, 35) for the active scan field. They
                    // differ only in JobColors.
                    return standardDesign;
                case ColorDesigns.AloeVeraDesign:
                    return aloeVeraDesign;
                case ColorDesigns.UserDesign:
                    // Because userDesign starts as a copy of the standard values, this case
                    // returns the same colors as StandardDesign until the field is reassigned or
                    // edited.
                    return userDesign;
                // Any ColorDesigns value that has no case of its own, including a value cast from
                // an out-of-range integer, falls back to the alrinor design, so this method never
                // returns null.
                default:
                    return alrinorDesign;
            }
        }
    }


    /// <summary>
    /// Collection of colors that will be used in the ScanMap and the Wellplate
    /// </summary>
    public class ColorTemplate
    {
        /// <summary>
        /// Sets a full fallback palette, so a template created with a plain new ColorTemplate() has
        /// a value in every property. In each template built in ColorTemplates, an object
        /// initializer runs after this constructor and overwrites all fifteen values. There, these
        /// defaults only exist briefly before being replaced.
        /// </summary>
        public ColorTemplate()
        {
            // The element type Color[] is inferred from the entries. This gives sixteen job
            // colors, the same length as every design template's JobColors. An index that works
            // against the defaults therefore also works after a design replaces the array.
            JobColors = new[]
                            {
                                Color.Red,
                                Color.Lime,
                                Color.Beige,
                                Color.Pink,
                                Color.Magenta,
                                Color.SteelBlue,
                                Color.Green,
                                Color.Cyan,
                                Color.LightCoral,
                                Color.LightYellow,
                                Color.LightGreen,
                                Color.LightPink,
                                Color.LightGoldenrodYellow,
                                Color.LightSkyBlue,
                                Color.LightSalmon,
                                Color.LightSeaGreen
                            };
            // Description and agenda text get the same color here, as they do in every design
            // template.
            DescriptionTextColor = Color.DarkGray;
            AgendaTextColor = Color.DarkGray;
            // Every design template overrides this with the dark gray static color, so plain black
            // only shows up in templates created without an initializer.
            TextColorWellplateDescription = Color.Black;
                                               // Fill and text color for text boxes work as a pair.
                                               // Every design template sets them to middle gray
                                               // fill under dark gray text, instead of this gray
                                               // and dark gray.
                                               TextFillColorTextBox = Color.Gray;
                                               TextColorTextBox = Color.DarkGray;
            // The two well outline colors are the same in the constructor and in every design
            // (black normally, lime when selected). No shown template changes them.
            ColorWellOutline = Color.Black;
            ColorWellOutlineSelected = Color.Lime;
            // Every design template replaces this (192, 192, 255) fill, using black for the
            // standard, aloe vera and user designs and the dark gray static color for the three
            // alrinor designs.
            ColorWellFilled = Color.FromArgb( 192, 192, 255 );
            // The designs replace this default yellow: (30, 189, 17) in the standard, aloe vera
            // and user templates, and YellowGreen in the alrinor ones.
            ColorSelectedFields = Color.Yellow;
            ColorScanFieldBoundary = Color.Black;
            // The rubber band, inactive and current scan field colors are the same in the
            // constructor and in all six design templates. Among the scan field colors, only
            // ColorActiveScanField changes from one design to another.
            ColorRubberBand = Color.FromArgb( 192, 0, 0 );
            ColorInActiveScanField = Color.Red;
            ColorCurrentScanField = Color.Lime;
            // The active scan field color is the one scan field color that varies: (35, 35, 35) in
            // the standard, aloe vera and user designs and (64, 64, 64) in the alrinor designs,
            // both darker than this default.
            ColorActiveScanField = Color.FromArgb( 128, 128, 255 );
        }


        // farbe der Beschriftung in der Scan Map
        public Color DescriptionTextColor { get; set; }

        /// <summary>
        /// Every design gives this the same value as DescriptionTextColor: dark gray for the
        /// standard, aloe vera and user designs, and light gray for the three alrinor designs.
        /// </summary>
        public Color AgendaTextColor { get; set; }

        // farbe der Beschriftung auf dem Wellplate
        public Color TextColorWellplateDescription { get; set; }


        // Die farbe des aktiven scanfeldes
        public Color ColorActiveScanField { get; set; }

        // farbe des in arbeit befindlichen scanfeldes
        public Color ColorCurrentScanField { get; set; }

        // farbe des nicht aktiven scanfeldes
        public Color ColorInActiveScanField { get; set; }

        // Farbe des Auswahlrechtecks
        public Color ColorRubberBand { get; set; }

        // Farbe der Scan Feld begrenzungen
        public Color ColorScanFieldBoundary { get; set; }

        // farbe der aktuell selecktierten Felder
        public Color ColorSelectedFields { get; set; }

        // fuellfarbe der wells
        public Color ColorWellFilled { get; set; }


        // farbe der kontur des wells falls das well ausgewaehlt ist
        public Color ColorWellOutlineSelected { get; set; }

        // farbe der kontur des wells falls das well nicht ausgewaehlt ist
        public Color ColorWellOutline { get; set; }

        /// <summary>
        /// Sets the text color of textboxes within other funcitionality
        /// </summary>
        public Color TextColorTextBox { get; set; }

        /// <summary>
        /// Background color for the text boxes whose text color is TextColorTextBox. Every design
        /// template gives it the middle gray static color, and the constructor default is
        /// Color.Gray.
        /// </summary>
        public Color TextFillColorTextBox { get; set; }

        /// <summary>
        /// The property hands out the array itself, so setting an element changes the template for
        /// everyone who holds it. Every template shown has sixteen entries. In the standard, user,
        /// aloe vera and alrinorDesign templates, the entries from index 2 onward repeat in a cycle
        /// of four. For example, in standardDesign indexes 2, 6, 10 and 14 are all (138, 134, 51),
        /// so index i and index i + 4 give the same color from index 2 on.
        /// </summary>
        public Color[] JobColors { get; set; }
    }
}
