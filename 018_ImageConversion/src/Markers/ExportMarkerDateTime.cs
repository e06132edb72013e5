using System;
using System.Drawing;

namespace ImageConversion.Markers
{
    /// <summary>
    /// Defines an marker entry element that represents a DateTime.
    /// </summary>
    public class ExportMarkerDateTime : ExportMarkerEntry
    {
        /// <summary>
        /// Shows either an absolute time stamp or the time elapsed since StartTime.
        /// </summary>
        protected DateTime m_imageTime;
        protected bool m_relativeTime;
        private DateTime m_startTime = DateTime.MinValue;
        private string m_format;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ExportMarkerDateTime()
        {
            // "G" is the general date and long time format.
            m_format = "G";
            m_fontSize = 12;
        }

        public DateTime StartTime
        {
            get
            {
                return m_startTime;
            }
            set
            {
                m_startTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the time of the image.
        /// </summary>
        /// <value>The image time.</value>
        public DateTime ImageTime
        {
            get
            {
                return m_imageTime;
            }
            set
            {
                m_imageTime = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the time displayed is 
        /// relative to the beginning.
        /// </summary>
        /// <value><c>true</c> if [relative time]; otherwise, <c>false</c>.</value>
        public bool RelativeTime
        {
            get
            {
                return m_relativeTime;
            }
            set
            {
                m_relativeTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the format.
        /// </summary>
        /// <value>The format.</value>
        public string Format
        {
            get
            {
                return m_format;
            }
            set
            {
                m_format = value;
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
                    string sTime;
                    TimeSpan span;
                    if (!m_relativeTime)
                    {
                        
                        sTime = m_imageTime.ToString(m_format);
                    }
                    else
                    {
                        // StartTime defaults to DateTime.MinValue. If it is never set, the span
                        // covers the whole of ImageTime.
                        span = m_imageTime - m_startTime;

                        sTime = TimeSpanToString(span);
                    }

                    SizeF stringSize = g.MeasureString(sTime, font);
                    RectangleF clientArea = g.VisibleClipBounds;

                    m_location = m_dockPositioner.Calculate(stringSize, clientArea.Size);
                    Brush bgBrush = new SolidBrush(m_backColor);
                    // The box size is truncated to whole pixels here, unlike ExportMarkerText.
                    g.FillRectangle(bgBrush, m_location.X, m_location.Y, (int)stringSize.Width, (int)stringSize.Height);
                    g.DrawString(sTime, font, pen.Brush, m_location.X, m_location.Y);
                }
            }
        }

        /// <summary>
        /// Gives d:hh:mm:ss.fff, with the day part only when Days &gt; 0. For example, 1 day 2 h 3
        /// min 4.005 s becomes "1:02:03:04.005". A negative span gives minus signs in each field.
        /// </summary>
        private string TimeSpanToString(TimeSpan span)
        {
            string days = "";

            if(span.Days > 0)
            {
                days = string.Format("{0:D}:", span.Days);
            }


            // "000" already yields three digits for 0 to 999 milliseconds, so the Substring keeps
            // all of them.
            string sTime = string.Format("{0}{1}:{2}:{3}.{4}", days, span.Hours.ToString("00"), span.Minutes.ToString("00"), span.Seconds.ToString("00"), span.Milliseconds.ToString("000").Substring(0, 3));

            return sTime; 
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
