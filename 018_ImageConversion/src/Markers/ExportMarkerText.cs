/*
 * Draws one text string as an export marker on a filled background, placed by the docking
 * positioner the base class chose.
 */
using System.Drawing;


namespace ImageConversion.Markers
{
    public class ExportMarkerText : ExportMarkerEntry
    {
        private string m_text;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ExportMarkerText()
        {
            m_text = string.Empty;
            m_fontSize = 12;
        }

        public string Text
        {
            get
            {
                return m_text;
            }
            set
            {
                m_text = value;
            }
        }

        /// <summary>
        /// Draws the marker entry in the supplied graphics instance.
        /// </summary>
        /// <param name="g">The g.</param>
        public override void Draw(System.Drawing.Graphics g)
        {
            using (System.Drawing.Pen pen = new System.Drawing.Pen(m_color, 10.0f))
            {
                using (System.Drawing.Font font = new System.Drawing.Font("Arial", m_fontSize))
                {
                    // Measuring first gives the size the positioner needs; e.g. 100×20 text in a
                    // 640×480 area at the default bottom-middle dock lands at (270, 455).
                    SizeF stringSize = g.MeasureString(m_text, font);
                    RectangleF clientArea = g.VisibleClipBounds;

                    m_location = m_dockPositioner.Calculate(stringSize, clientArea.Size);

                    // The background is filled before the text is drawn, so the text stays visible
                    // on top.
                    Brush bgBrush = new SolidBrush(m_backColor);
                    g.FillRectangle(bgBrush, m_location.X, m_location.Y, stringSize.Width, stringSize.Height);

                    // Only the pen's brush is used, so the text takes the marker color.
                    g.DrawString(m_text, font, pen.Brush, m_location.X, m_location.Y);
                }
            }
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
