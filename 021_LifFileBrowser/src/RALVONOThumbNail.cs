/*
 * Shows one image as a thumbnail with a name, painted over a background whose color shows whether
 * it is selected. Both LoadImage overloads fit the source into a box with AspectSize and copy it
 * into a bitmap with SetImage. OnPaint fits that copy again to the current control size.
 * ImageSizeChanged resizes the control to a square, and setting Selected repaints it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VelmeTro.GUI;
using VelmeTro.General;

namespace LifFileBrowser
{
    public class RALVONOThumbNail : UserControl
    {
      private System.ComponentModel.IContainer components;
      private System.Drawing.Image m_Image;
      private string m_ImageName;
      /// <summary>
      /// Picks the background color in OnPaint: false paints AgateGray and true paints GrayWhite.
      /// </summary>
      private bool m_Selected = false;

      public RALVONOThumbNail()
        {                    
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            InitializeComponent();
        }

      public Image Image
      {
          get
        {
            return m_Image;
        }
          set
        {
            m_Image = value;
        }
      }

      public string ImageName
      {
          get
          {
              return m_ImageName;
          }
          set
          {
              m_ImageName = value;
          }
      }

      public bool Selected
      {
          get
          {
              return m_Selected;
          }
          set
          {
              m_Selected = value;
              // Repaints at once so the background color follows the new value.
              Invalidate();
          }
      }

      /// <summary>
      /// Makes the control a square of e.Size pixels, so the next OnPaint refits the thumbnail to
      /// that square.
      /// </summary>
      public void ImageSizeChanged(object sender, ThumbnailImageEventArgs e)
        {
            this.Width = e.Size;
            this.Height = e.Size;

            this.Invalidate();
        }

        public void LoadImage(System.Drawing.Image image,string Name)
        {
            m_ImageName = Name;
            // Uses a fixed 128 by 128 box, while the file-based overload takes its box size from
            // its arguments.
            Size imageSize = AspectSize(image, 128, 128);
            SetImage(image, imageSize);
        }

        /// <summary>
        /// Scales by the smaller of the two axis ratios, so the result fits inside the box and
        /// keeps its proportions. For example, 256x128 into 128x128 gives scaleX 0.5 and scaleY 1,
        /// so scale is 0.5 and the result is 128x64. A ratio above 1 enlarges a small image, and
        /// the int casts truncate.
        /// </summary>
        protected Size AspectSize(System.Drawing.Image image,int ThumbWidth , int ThumbHeight)
        {
            int width = image.Width;
            int height = image.Height;

            int thumbWidth = ThumbWidth;
            int thumbHeight =  ThumbHeight;

            double scaleX = (double)thumbWidth / (double)width;
            double scaleY = (double)thumbHeight / (double)height;
            double scale = scaleX <= scaleY ? scaleX : scaleY;

             width = (int)(width * scale);
             height = (int)(height * scale);
             return new Size(width, height);         
        }

        
        protected void SetImage(System.Drawing.Image image ,Size imageSize)
        {

          // The control keeps this new bitmap, which is separate from the source image.
          m_Image = new System.Drawing.Bitmap(imageSize.Width, imageSize.Height);
          System.Drawing.Graphics gm = System.Drawing.Graphics.FromImage(m_Image);
          gm.InterpolationMode = InterpolationMode.HighQualityBicubic;
          gm.DrawImage(image, 0, 0, imageSize.Width, imageSize.Height);
          gm.Dispose();
        }

        public void LoadImage(string imageFilename, int width, int height)
        {
            System.Drawing.Image image = System.Drawing.Image.FromFile(imageFilename);
            m_ImageName = imageFilename;
            SetImage(image, AspectSize(image, width, height));
            // The source can be released here because SetImage has already drawn it into m_Image.
            image.Dispose();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (g == null || m_Image == null)
            {
                return;
            }

            Rectangle pictureRect = new Rectangle(new Point(0, 0), AspectSize(m_Image, this.Width, this.Height));
            // Centers the picture vertically, while its left edge stays at 0.
            pictureRect.Offset(0, (this.ClientRectangle.Height - pictureRect.Height) / 2);

            GUIRender.FillRect(g, this.ClientRectangle,m_Selected ? RALVONOColor.GrayWhite: RALVONOColor.AgateGray);
            
            // After Inflate(-1, -1) shrinks the picture rectangle, one pixel of this GrayWhite
            // fill is left showing as a frame.
            GUIRender.FillRect(g, pictureRect, RALVONOColor.GrayWhite);

            pictureRect.Inflate(-1, -1);
            g.DrawImage(m_Image ,pictureRect);
            
            // Draws the name at the bottom-left, raised by its height as measured in the font
            // GUIRender.GetFont returns for null.
            GUIRender.DrawText(g, pictureRect , m_ImageName, new Point(this.ClientRectangle.Left, this.ClientRectangle.Bottom - (int)g.MeasureString(m_ImageName, GUIRender.GetFont((Font)null)).Height), false);

        }

        private void OnResize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
          this.SuspendLayout();
          // 
          // ImageViewer
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
          this.BackColor = System.Drawing.SystemColors.ControlLightLight;
          this.DoubleBuffered = true;
          this.Name = "ImageViewer";
          this.Size = new System.Drawing.Size(227, 210);
          this.ResumeLayout(false);

        }
        #endregion
   }
}
