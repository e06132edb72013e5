/*
 * Draws a scale bar marker for exported images: a horizontal line with six ticks, labelled with
 * zero, a rounded maximum length and its unit. Setting ImageWidth runs the whole pipeline in
 * order: it picks a target width from the font size, chooses a round physical length near it,
 * converts that back to pixels and tick positions, and renders everything into a cached bitmap.
 * Draw only positions and paints that cached bitmap, so PixelSize, colors and font size must be
 * set before ImageWidth.
 */
using System;
using System.Collections;
using System.Drawing;

namespace ImageConversion.Markers
{
    /// <summary>
    /// Defines an entry marker text element.
    /// </summary>
    public class ExportMarkerMicron : ExportMarkerEntry, IDisposable
    {
        /// <summary>
        /// The multipliers, 1,000,000 for µm and 1,000 for mm, imply a pixel size in metres.
        /// </summary>
        private double m_pixelSize;
        private int m_scaleWidth;
        private double m_scaleMax;
        private Bitmap m_bitmap;
        /// <summary>
        /// Pixel x positions of the ticks; CalcScaleLength appends to this list, and only the
        /// constructor and Reset start it empty.
        /// </summary>
        private ArrayList m_scaleTicks;
        private string m_units;
        private double m_multiplier;

        private class Interval
        {
            public double val;
            public int intervals;

            public Interval(double v, int i)
            {
                val = v;
                intervals = i;
            }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ExportMarkerMicron() 
        {
            PixelSize = 0.0;
            m_scaleWidth = 0;
            m_scaleTicks = new ArrayList();
            m_units = "µm";
            m_multiplier = 1000000.0;
            m_fontSize = 12;
        }

        /// <summary>
        /// Resets this instance.
        /// </summary>
        public void Reset() 
        {
            // Also returns the unit to micrometres, since CalcScaleMax may have switched it to
            // millimetres.
            PixelSize = 0.0;
            m_scaleWidth = 0;
            m_scaleTicks = new ArrayList();
            m_units = "µm";
            m_multiplier = 1000000.0;
        }

        /// <summary>
        /// Gets or sets the size of the pixel.
        /// </summary>
        /// <value>The size of the pixel.</value>
        public double PixelSize
        {
            get
            {
                return m_pixelSize;
            }
            set
            {
                m_pixelSize = value;
            }
        }

        /// <summary>
        /// Gets or sets the width of the image.
        /// </summary>
        /// <value>The width of the image.</value>
        /// <remarks>This is here to account for zoom.</remarks>
        public int ImageWidth
        {
            get
            {
                return m_scaleWidth;
            }
            set
            {
                // The target width is ten times the font size, e.g. 120 pixels at the default size
                // 12; each of the three steps reads fields set by the one before.
                m_scaleWidth = 10 * m_fontSize;
                CalcScaleMax();
                CalcScaleLength();
                CreateBitmap();
            }
        }

        public override void Draw(System.Drawing.Graphics g)
        {
            // get clientarea
            RectangleF clientArea = g.VisibleClipBounds;
            GraphicsUnit gu = GraphicsUnit.Pixel;
            // Relies on the bitmap built when ImageWidth was set; before that the field is null.
            System.Drawing.RectangleF scaleArea = m_bitmap.GetBounds(ref gu);
            m_location = m_dockPositioner.Calculate(scaleArea.Size.ToSize(), clientArea.Size);

            // Draw the scale
            g.DrawImage(m_bitmap, m_location);
        }


        private void CalcScaleMax() 
        {
            // Length in display units that the target width covers, e.g. 1e-6 × 1,000,000 × 120 =
            // 120 µm.
            double d1 = m_pixelSize * m_multiplier * m_scaleWidth;
            double d2 = 0.0;
            double c = Math.Pow(10.0, d2);

            // Finds the smallest power of ten at or above that length: for 120 the exponent stops
            // at 3 and c is 1000.
            while (Math.Pow(10.0, d2) < d1)
            {
                d2 += 1.0;
                c = Math.Pow(10.0, d2);
            }

            // Above 1000 µm the unit switches to millimetres by lowering the exponent by three; c
            // keeps the unlowered power, so the ratio below still scales to the right value.
            if (d2 > 3.0)
            {
                d2 -= 3.0;
                m_units = "mm";
				m_multiplier = 1000.0;
            }

            c = d1 / c;

            // Snaps the ratio, which lies above 0.1 and at most 1 when the length exceeds 1, to a
            // round fraction: 120/1000 = 0.12 becomes 0.1, giving a maximum of 100 µm. Ratios at
            // or below 0.075 are kept unchanged.
            if (c > 0.85) 
            {
                c = 1.0;
            } 
            else if (c > 0.6) 
            {
                c = 0.75;
            } 
            else if (c > 0.35) 
            {
                c = 0.5;
            } 
            else if (c > 0.15) 
            {
                c = 0.25;
            } 
            else if (c > 0.075) 
            {
                c = 0.1;
            }

            m_scaleMax = c * Math.Pow(10.0, d2);
        }

        private void CalcScaleLength() 
        {
            // Converts the rounded length back to pixels with the current multiplier, e.g. 100 /
            // (1e-6 × 1,000,000) = 100 pixels.
            m_scaleWidth = (int)(m_scaleMax / (m_pixelSize * m_multiplier));

            // A zero width, e.g. from a length shorter than one pixel, is raised to 1 so a bitmap
            // can still be created.
            if (m_scaleWidth == 0) 
            {
                m_scaleWidth = 1;
            }

            // Six ticks at fifths of the width using integer division, the last on the final
            // pixel: a width of 100 gives 0, 20, 40, 60, 80 and 99.
            m_scaleTicks.Add(0);
			m_scaleTicks.Add(m_scaleWidth/5);
			m_scaleTicks.Add(2*m_scaleWidth/5);
			m_scaleTicks.Add(3*m_scaleWidth/5);
			m_scaleTicks.Add(4*m_scaleWidth/5);
			m_scaleTicks.Add(m_scaleWidth-1);
        }

        private void CreateBitmap() 
        {
            Color c = m_backColor;
		    // Bitmap height is three font sizes and the ticks a tenth of it, e.g. 36 and 3 pixels
		    // at size 12.
		    int height = 3 * m_fontSize;
            int tickHeight = (int)(height*0.1);

            using(Bitmap b = new Bitmap(m_scaleWidth, height)) { 
                using (Graphics g = Graphics.FromImage(b)) {
                    using (Pen pen = new Pen(m_color, m_scaleWidth/50)) {
                        using (System.Drawing.Font font = new System.Drawing.Font("Arial", m_fontSize)) {
                            using (Pen bPen = new Pen(c, 100)) {

                                GraphicsUnit gu = GraphicsUnit.Pixel;
                                g.FillRectangle(bPen.Brush, b.GetBounds(ref gu));

                                // create scale
                                Point start = new Point(0, height - 1);
                                Point end = new Point(m_scaleWidth - 1, height - 1);

                                g.DrawLine(pen, start, end);

                                foreach (int val in m_scaleTicks) {
                                    Point p1 = new Point(val, start.Y);
                                    Point p2 = new Point(val, start.Y - tickHeight);

                                    g.DrawLine(pen, p1, p2);
                                }

                                string s = 0.ToString();
                                SizeF size = g.MeasureString(s, font);
                                // Labels sit 2 pixels above the tick tops: zero at the left, the
                                // maximum right-aligned and the unit centred.
                                Point pos = new Point(0, height - tickHeight - 2 - (int)size.Height);

                                g.DrawString(s, font, pen.Brush, pos.X, pos.Y);

                                s = m_scaleMax.ToString("0.#");
                                size = g.MeasureString(s, font);
                                pos = new Point(m_scaleWidth - (int)size.Width, height - tickHeight - 2 - (int)size.Height);

                                g.DrawString(s, font, pen.Brush, pos.X, pos.Y);

                                size = g.MeasureString(m_units, font);
                                pos = new Point((m_scaleWidth - (int)size.Width)/2, height - tickHeight - 2 - (int)size.Height);

                                g.DrawString(m_units, font, pen.Brush, pos.X, pos.Y);

                                if(m_bitmap != null)
                                {
                                    m_bitmap.Dispose();
                                    m_bitmap = null;
                                }
                                RectangleF r = new RectangleF(0, 0, (float)m_scaleWidth, (float)height);
                                System.Drawing.Imaging.PixelFormat format = b.PixelFormat;
                                // A copy is kept because the using block disposes the drawn bitmap
                                // b.
                                m_bitmap = b.Clone(r, format);
                            }
                        }
                    }
                }
            }
        }
        #region IDisposable Members

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public override void Dispose()
        {
            if(m_bitmap != null)
            {
                m_bitmap.Dispose();
                m_bitmap = null;
            }
        }

        #endregion
    }
}
