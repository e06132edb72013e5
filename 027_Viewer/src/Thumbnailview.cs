/*
 * Renders one image and its caption into the panel's double buffer and draws a dotted outline to
 * mark selection. SetBitMap replaces the bitmap filter, records the image's natural size, fits it
 * into the client area inside the margins, renders it, then draws the description just below the
 * scaled image. Rescale repeats the layout and render with the current filter after a size change,
 * or clears the buffer when the frame number is -1. GetScaledImageRectangle reads the text height
 * that RenderDescription measured, so the space reserved for text comes from the previous
 * description render.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using VelmeTro.GUI;
using SoftwarePatterns;
using TaldeVel;
using VelmeTro.General;
using ImageProcessing;
using GUISubject;
using Quantification;
using HWServerConnection;

namespace Viewer
{
	// A thumbnail view provides the view of an individual image in a gallery.
	// It renders and decorates an individual image. The view itself does not have
	// the responsibility to retrieve the image from the server.
	internal class ThumbNailView : RALVONOPanel
	{
		private bool m_selected;  // Flag for selected image

		private Point m_descriptionOffset; // Offset to draw text
		/// <summary>
		/// Static, so every thumbnail shares one margin and setting GalleryMargin changes layout
		/// for all of them.
		/// </summary>
		private static int m_margin = 5;

		private BitmapFilter m_BitmapFilter;
		private Rectangle m_imageRectangle; // The normalized image rectangle - used for bitmap scaling and drawing
		/// <summary>
		/// The minimum sizes are taken from the margin when each instance is constructed; with a
		/// margin of 5 they are 30 by 60, and later GalleryMargin changes leave them as they are.
		/// </summary>
		private int m_minWidth = m_margin * 2 + 20;
		private int m_minHeight = m_margin * 2 + 50;
		private int m_textRegionHeight = 20;
		private string m_description = string.Empty;
		/// <summary>
		/// Filled by RenderDescription and read by GetScaledImageRectangle; it stays empty until a
		/// description has been drawn, so the first layout reserves no height for text.
		/// </summary>
		private Size m_textSize = Size.Empty;
		private Point m_imageOffset = new Point(0, 0);
		/// <summary>
		/// Empty until SetBitMap runs; GetScaledImageRectangle then falls back to filling the
		/// client area.
		/// </summary>
		private Size m_naturalSize = Size.Empty;
		private int m_frameNumber;
		/// <summary>
		/// Holds the uniform scale factor chosen by GetScaledImageRectangle, not a width-to-height
		/// ratio.
		/// </summary>
		private double m_aspectRatio = 1;

		private Color m_ColorSelection;
		private Color m_ColorTextSelection;
		private int m_imageID;

		private ThumbNailView()
		{
			ClientSize = new Size(150, 150);
			Init();
		}

		public ThumbNailView(Size controlSize, GUISubject.SubjectNodes.ViewerSubjectNode viewerSubject)
		{
			ClientSize = controlSize;
			Init();
		}

		/// <summary>
		/// Must run after ClientSize has been set, because the offsets depend on it; for 150 by 150
		/// with margin 5 the image rectangle is (5,5,140,130) and text starts at (5,130).
		/// </summary>
		private void Init()
		{
			SelectionColor = RALVONOColor.White;
			TextColor = RALVONOColor.White;
			m_BitmapFilter = new BitmapFilter();
			m_imageOffset = new Point(m_margin, m_margin);
			m_descriptionOffset = new Point(m_margin, (ClientSize.Height - m_textRegionHeight)); // Offset to draw text
            m_imageRectangle = new Rectangle(m_imageOffset.X, m_imageOffset.Y, ClientSize.Width - (2 * m_margin), ClientSize.Height - m_textRegionHeight);
		}


		/// <summary>
		/// The filter is disposed whether or not disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (m_BitmapFilter != null)
			{
				m_BitmapFilter.Dispose();
			}
			base.Dispose(disposing);
		}

		public static int GalleryMargin
		{
			get { return m_margin; }
			set { m_margin = value; }
		}

		public string Description
		{
			get { return m_description; }
			set { m_description = value; }
		}

		public int FrameNumber
		{
			get { return m_frameNumber; }
			set { m_frameNumber = value; }
		}

		private Color SelectionColor
		{
			get { return m_ColorSelection; }
			set { m_ColorSelection = value; }
		}

		private Color TextColor
		{
			get { return m_ColorTextSelection; }
			set { m_ColorTextSelection = value; }
		}

		public bool Selected
		{
			get { return m_selected; }
			set 
            {
                m_selected = value;

                // Deselecting redraws the same outline in black rather than removing it.
                Color brushColor = m_selected ? SelectionColor : Color.Black;

                try
                {
                    using (Graphics devContext = m_DoubleBuffer.GetBufferGraphicsDevice(this.BackColor, ClientSize, false))
                    {
                        using (Pen penColor = new Pen(brushColor, 1.0f))
                        {

                            penColor.DashStyle = DashStyle.Dot;
                            // Inset by half the margin using integer division: margin 5 gives an
                            // offset of 2 and a size of client size minus 5.
                            Rectangle selectRect = new Rectangle(
                                                                 m_margin / 2,
                                                                 m_margin / 2,
                                                                 (this.ClientRectangle.Width - m_margin),
                                                                 (this.ClientRectangle.Height - m_margin));

                            devContext.DrawRectangle(
                                                      penColor,
                                                      selectRect
                                                    );
                        }
                    }
                }
                catch (System.InvalidOperationException ge)
                {
                    DebugSystem.Trace(ge.ToString());
                } 
            }
		}

		public int ImageID
		{
			get { return m_imageID; }
			set { m_imageID = value; }
		}

		public new Size ClientSize
		{
			get { return base.ClientSize; }
			// If either dimension is under its minimum, both are replaced by the minimums: with
			// minimums 30 by 60, a request for 100 by 40 becomes 30 by 60 and the width shrinks
			// too.
			set
			{
				if (value.Width < m_minWidth || value.Height < m_minHeight)
				{
					base.ClientSize = new Size(m_minWidth, m_minHeight);
				}
				else
				{
					base.ClientSize = value;
				}
			}
		}

		public void ClearBitmap()
		{
			using (Graphics devContext = m_DoubleBuffer.GetBufferGraphicsDevice(this.BackColor, this.Size, true))
			{
				devContext.Clear(Color.Black);
			}
		}

		public void Rescale()
		{
			// This bottom-of-client position is kept only on the cleared path; the render path
			// moves the text to just below the image.
			m_descriptionOffset = new Point((int)(m_margin), (int)ClientSize.Height - m_textRegionHeight - GalleryMargin);
			m_imageRectangle = GetScaledImageRectangle();

			if (m_frameNumber != -1)
			{
				// The source rectangle is rebuilt at origin (0,0) from the stored natural size,
				// whereas SetBitMap passes the image's own frame rectangle.
				m_BitmapFilter.RenderBitmap(new Rectangle(new Point(0, 0), m_naturalSize),
					m_DoubleBuffer.GetBufferBitmap(ClientSize),
					m_imageRectangle);

				m_descriptionOffset = new Point((int)m_imageRectangle.Left, (int)m_imageRectangle.Bottom + m_margin);
				RenderDescription();
			}
			else
				ClearBitmap();
		}

		public void SetBitMap(IImage image)
		{
			// A new filter is created for every image so no input or parameters carry over from
			// the previous one.
			m_BitmapFilter.Dispose();
			m_BitmapFilter = new BitmapFilter();

			m_BitmapFilter.InputImage = image;
			m_naturalSize = image.FrameRectangle.Size;
			m_imageRectangle = GetScaledImageRectangle();
			m_BitmapFilter.RenderBitmap(image.FrameRectangle,
					m_DoubleBuffer.GetBufferBitmap(this.ClientSize),
					m_imageRectangle);

			m_descriptionOffset = new Point(m_imageRectangle.Left, m_imageRectangle.Bottom + m_margin);
			RenderDescription();
		}

		public void SetBitMap(IImage image, uint channelBitMask)
		{
			m_BitmapFilter.Dispose();
			m_BitmapFilter = new BitmapFilter();

			m_BitmapFilter.InputImage = image;
			// The parameter set is read, its channel mask changed, and assigned back so the filter
			// renders only the selected channels.
			BitmapFilter.ParameterSet parameter = m_BitmapFilter.Parameters;
			parameter.ChannelBitMask = channelBitMask;
			m_BitmapFilter.Parameters = parameter;
			m_naturalSize = image.FrameRectangle.Size;
			m_imageRectangle = GetScaledImageRectangle();
			m_BitmapFilter.RenderBitmap(image.FrameRectangle,
					m_DoubleBuffer.GetBufferBitmap(this.ClientSize),
					m_imageRectangle);

			m_descriptionOffset = new Point(m_imageRectangle.Left, m_imageRectangle.Bottom + m_margin);
			RenderDescription();
		}

		public Bitmap GetBitMap()
		{
			return m_DoubleBuffer.GetBufferBitmap(ClientSize);
		}

		/// <summary>
		/// Scales the natural size by the smaller of the two fit ratios so the image keeps its
		/// proportions: client 150 by 150, margin 5, no text height gives 140 by 140; an image of
		/// 280 by 140 gets min(0.5, 1.0) = 0.5 and becomes 140 by 70 at (5,5).
		/// </summary>
		private Rectangle GetScaledImageRectangle()
		{
			Rectangle imageRectangle;
			if (m_naturalSize.Width >= 1 && m_naturalSize.Height >= 1)
			{
				int renderWidth = ClientSize.Width - (int)GalleryMargin * 2;
				int renderHeight = ClientSize.Height - (int)GalleryMargin * 2 - m_textSize.Height;
				double widthScale = (double)renderWidth / (double)m_naturalSize.Width;
				double heightScale = (double)renderHeight / (double)m_naturalSize.Height;
				m_aspectRatio = Math.Min(widthScale, heightScale);
				imageRectangle = new Rectangle(
					m_margin,
					m_margin,
					(int)(m_naturalSize.Width * m_aspectRatio),
					(int)(m_naturalSize.Height * m_aspectRatio));
			}
			else // no scaling allowed - there is no valid image - just fit rectangle into our client region
			{
				// Reached when no image size is known, for example before the first SetBitMap.
				imageRectangle = new Rectangle(
					m_margin,
					m_margin,
					ClientSize.Width - ((int)GalleryMargin * 2),
					ClientSize.Height - (int)GalleryMargin * 2 - m_textSize.Height);
			}
			return imageRectangle;
		}

		private void RenderDescription()
		{
			using (Graphics devContext = m_DoubleBuffer.GetBufferGraphicsDevice(this.BackColor, this.Size, false))
			{
				devContext.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
				devContext.TextContrast = 0;
				// The text is measured before drawing so the next layout can reserve its height.
				m_textSize = devContext.MeasureString(m_description, Font).ToSize();

				using (SolidBrush brushText = new SolidBrush(TextColor))
					devContext.DrawString(m_description, Font, brushText, m_descriptionOffset);
			}
		}
	}
}
