using System;
using System.Drawing;

namespace ImageConversion.Markers
{
    /// <summary>
    /// Defines a list of docking locations within a boarder.
    /// </summary>
    public enum MarkerEntryDockingLocations
    {
        None,
        TopLeft,
        TopMiddle,
        TopRight,
        BottomLeft,
        BottomMiddle,
        BottomRight
    }

    /// <summary>
    /// Base overlay drawn onto exported images. Setting MarkerEntryDockingLocation picks the
    /// positioner that Draw uses to place the entry.
    /// </summary>
    public class ExportMarkerEntry : IDisposable
    {
        protected System.Drawing.Point m_location;
        protected System.Drawing.Size m_size;
        protected System.Drawing.Color m_color;
        protected System.Drawing.Color m_backColor;
        protected int m_fontSize;
        protected MarkerEntryDockingLocations m_dockingLocation;
        protected IExportMarkerLocation m_dockPositioner;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ExportMarkerEntry()
        {
            // Set through the property rather than the field, so a positioner exists before any
            // Draw call.
            MarkerEntryDockingLocation = MarkerEntryDockingLocations.BottomMiddle;
            m_color = Color.White;
        }

        /// <summary>
        /// Gets or sets the docking location.
        /// </summary>
        /// <value>The docking location.</value>
        public MarkerEntryDockingLocations MarkerEntryDockingLocation
        {
            get
            {
                return m_dockingLocation;
            }
            set
            {
                m_dockingLocation = value;

                // None has no case, so the previous positioner stays (or stays null on first use)
                // even though the location reads None.
                switch (value)
                {
                    case MarkerEntryDockingLocations.TopLeft:
                        m_dockPositioner = new TopLeftDocker();
                        break;
                    case MarkerEntryDockingLocations.TopMiddle:
                        m_dockPositioner = new TopMiddleDocker();
                        break;
                    case MarkerEntryDockingLocations.TopRight:
                        m_dockPositioner = new TopRightDocker();
                        break;
                    case MarkerEntryDockingLocations.BottomLeft:
                        m_dockPositioner = new BottomLeftDocker();
                        break;
                    case MarkerEntryDockingLocations.BottomMiddle:
                        m_dockPositioner = new BottomMiddleDocker();
                        break;
                    case MarkerEntryDockingLocations.BottomRight:
                        m_dockPositioner = new BottomRightDocker();
                        break;
                }
            }
        }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location.</value>
        public System.Drawing.Point Location
        {
            get
            {
                return m_location;
            }
            set
            {
                m_location = value;
            }
        }

        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        /// <value>The color.</value>
        public System.Drawing.Color Color
        {
            get
            {
                return m_color;
            }
            set
            {
                m_color = value;
            }
        }

        /// <summary>
        /// Gets or sets the color of the back.
        /// </summary>
        /// <value>The color of the back.</value>
        public System.Drawing.Color BackColor
        {
            get
            {
                return m_backColor;
            }
            set
            {
                m_backColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the size of the font.
        /// </summary>
        /// <value>The size of the font.</value>
        public int FontSize
        {
            get
            {
                return m_fontSize;
            }
            set
            {
                m_fontSize = value;
            }
        }

        /// <summary>
        /// Draws the marker entry in the supplied graphics instance.
        /// </summary>
        /// <param name="g">The g.</param>
        public virtual void Draw(Graphics g)
        {
        }

        public virtual void Dispose()
        {
        }
    }
 

    /// <summary>
    /// Defines a docking element.
    /// </summary>
    class Docker
    {
        /// <summary>
        /// Gap in pixels from the image edge. Some dockers below use a literal 5 instead, so
        /// changing this does not move every edge.
        /// </summary>
        protected int m_margin = 5;

        public Docker() {}
    }

    /// <summary>
    /// Defines a bottom left docker element.
    /// </summary>
    class BottomLeftDocker : Docker, IExportMarkerLocation
    {
        public Point Calculate(SizeF stringSize, SizeF ClientArea)
        {
            // Bottom edges subtract the margin. With a client height of 100, text height 20 and
            // margin 5, Y is 75.
            int Y = (int)(ClientArea.Height - stringSize.Height - m_margin);

            return new Point(5, Y);
        }
    }

    /// <summary>
    /// Defines a bottom middle docker element.
    /// </summary>
    class BottomMiddleDocker : Docker, IExportMarkerLocation
    {
        public Point Calculate(SizeF stringSize, SizeF ClientArea)
        {
            // Centres horizontally. Width 200 and text width 60 give X = 70. If the text is wider
            // than the area, X is negative.
            int X = (int)(ClientArea.Width - stringSize.Width) / 2;
            int Y = (int)(ClientArea.Height - stringSize.Height - m_margin);

            return new Point(X, Y);
        }
    }

    /// <summary>
    /// Defines a bottom right docker element.
    /// </summary>
    class BottomRightDocker : Docker, IExportMarkerLocation
    {
        public Point Calculate(SizeF stringSize, SizeF ClientArea)
        {
            // Right-aligned. Width 200 and text width 60 give X = 135.
            int X = (int)(ClientArea.Width - stringSize.Width) - m_margin;
            int Y = (int)(ClientArea.Height - stringSize.Height - m_margin);

            return new Point(X, Y);
        }
    }

    /// <summary>
    /// Defines a top middle docker element.
    /// </summary>
    class TopMiddleDocker : Docker, IExportMarkerLocation
    {
        public Point Calculate(SizeF stringSize, SizeF ClientArea)
        {
            int X = (int)(ClientArea.Width - stringSize.Width) / 2;

            return new Point(X, m_margin);
        }
    }

    /// <summary>
    /// Defines a top left docker element.
    /// </summary>
    class TopLeftDocker : Docker, IExportMarkerLocation
    {
        public Point Calculate(SizeF stringSize, SizeF ClientArea)
        {
            return new Point(m_margin, m_margin);
        }
    }

    /// <summary>
    /// Defines a top right docker element.
    /// </summary>
    class TopRightDocker : Docker, IExportMarkerLocation
    {
        public Point Calculate(SizeF stringSize, SizeF ClientArea)
        {
            // Y uses a literal 5 rather than m_margin.
            int X = (int)(ClientArea.Width - stringSize.Width) - m_margin;

            return new Point(X, 5);
        }
    }  
}
