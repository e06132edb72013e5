using System;
using System.Collections;
using System.Drawing;

namespace ImageConversion.Markers
{
    /// <summary>
    /// Description of ExportMarkers.
    /// </summary>
    public class ExportMarkers
    {
		private bool m_bHide;
		
        /// <summary>
        /// Kept in insertion order; DrawToBitmap paints them in that order, so later entries draw
        /// over earlier ones.
        /// </summary>
        private ArrayList m_entries = new ArrayList();
        public ExportMarkers()
        {
        }
        
        /// <summary>
        /// Draws the markers on a bitmap.
        /// </summary>
        /// <param name="bmap">The bitmap.</param>
        public void DrawToBitmap(Bitmap bmap)
        {
        	// Hide suppresses all drawing without dropping the entries.
        	if(m_bHide)
        		return;
        	
            using(Graphics gr = Graphics.FromImage(bmap))
            {
                foreach(ExportMarkerEntry entry in m_entries)
                {
                    entry.Draw(gr);   
                }
            }
        }
        
        /// <summary>
        /// Add an entry to the list.
        /// </summary>
        /// <param name="entry">The entry to add.</param>
        public void Add(ExportMarkerEntry entry)
        {
            m_entries.Add(entry);
        }
        
        /// <summary>
        /// Add a collection to the entries list.
        /// </summary>
        /// <param name="entries">A (reference) collection to add.</param>
        public void Add(ICollection entries)
        {
            // Adds the elements of the collection, not the collection itself; the entry objects
            // themselves are shared with the caller.
            m_entries.AddRange(entries);
        }
        
        /// <summary>
        /// Removes all entries.
        /// </summary>
        public void Clear()
        {
            m_entries.Clear();
        }
        
        /// <summary>
        /// Sets start time in DateTime classes.
        /// </summary>
        public DateTime StartTime
        {
            // This and the other setters below only push the value into entries of the matching
            // type present now; nothing is stored, so entries added later keep their own values,
            // and with no matching entry the value is dropped.
            set
            {
                foreach(ExportMarkerEntry entry in m_entries)
                {
                    // Time&Date Marker...
                    ExportMarkerDateTime t = entry as ExportMarkerDateTime;
                    if(t != null)
                    {
                        t.StartTime = value;
                    }
                }
            }
        }
        
        /// <summary>
        /// Sets the time for this image.
        /// </summary>
        public DateTime ImageTime
        {
            set
            {
                // set time & date marker if found.
                foreach(ExportMarkerEntry entry in m_entries)
                {
                    // Time&Date Marker...
                    ExportMarkerDateTime t = entry as ExportMarkerDateTime;
                    if(t != null)
                    {
                        t.ImageTime = value;
                    }
                }
            }
        }
        
        /// <summary>
        /// Set the text in markers.
        /// </summary>
        public string Text
        {
            set
            {
                foreach(ExportMarkerEntry entry in m_entries)
                {
                    // Text Marker...
                    ExportMarkerText t = entry as ExportMarkerText;
                    if(t != null)
                    {
                        t.Text = value;
                    }
                }
            }
        }
        
        /// <summary>
        /// Set the pixel size for markers that should have this information.
        /// </summary>
        public double PixelSize
        {
            set
            {
                foreach(ExportMarkerEntry entry in m_entries)
                {
                    // Micron Marker...
                    ExportMarkerMicron m = entry as ExportMarkerMicron;
                    if(m != null)
                    {
                        m.PixelSize = value;
                    }
                }
            }
        }
        
        /// <summary>
        /// Hide everything, i.e. doesn't show marker entries.
        /// </summary>
        public bool Hide
        {
        	get {return m_bHide;}
        	set 
        	{
        		m_bHide = value;
        	}
        }
        
    	/// <summary>
    	/// Sets all member variables to default.
    	/// </summary>
    	public void Reset()
    	{
    		// Only the Hide flag and micron markers are reset; date and text markers keep their
    		// values.
    		m_bHide = false;
    		
    		foreach(ExportMarkerEntry entry in m_entries)
            {
                // Micron Marker...
                ExportMarkerMicron m = entry as ExportMarkerMicron;
                if(m != null)
                {
                    m.Reset();
                }
            }
    	}

		public int ImageWidth 
		{
			set 
			{
				foreach(ExportMarkerEntry entry in m_entries)
					{
						// Micron Marker...
						ExportMarkerMicron m = entry as ExportMarkerMicron;
						if(m != null)
						{
							m.ImageWidth = value;
						}
					}
			}
		}
    }
}
