/*
 * Drop-down list for a combo: a RALVONOListBox with a transparent background whose inner m_ListBox
 * gets dark colours and a coral selection. With GUIRender.NewStyle, painting only fills the main
 * panel colour and resizing only updates auto-size. Otherwise painting draws a shadowed border
 * rounded on the side chosen by Corner. Resizing places m_ListBox inside that border, clipped to a
 * matching rounded region when there are no scroll buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using VelmeTro.Win32;
using VelmeTro.BaseControls;
using VelmeTro.Pattern;
using VelmeTro.General;

using VelmeTro.GUI;
using VelmeTro.Drawing;

namespace VelmeTro.SubControls
{
	/// <summary>
	/// Summary description for ComboListBox.
	/// </summary>
	[ToolboxItem(false)]
	public class ComboListBox:RALVONOListBox
	{
    int m_nComboRadius = 18;
    RoundedCorner m_CornerType = RoundedCorner.Bottom;

		public ComboListBox()
		{
      SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
      SetStyle(ControlStyles.SupportsTransparentBackColor, true);
      this.BackColor = Color.Transparent;
      
      RALVONOColor lmscolor = new RALVONOColor(Enabled);
     
      m_ListBox.BackColor = lmscolor.GetBlackBlue();
      m_ListBox.ForeColor = lmscolor.GetWhite();
      m_ListBox.SelectionColor = lmscolor.GetCoralRed();
      m_ListBox.SelectionTextColor = lmscolor.GetWhite();
		}

    /// <summary>
    /// Lets another control forward its wheel events: a positive Delta calls Scroll(0), and zero or
    /// negative calls Scroll(1).
    /// </summary>
    public void SendMouseWheelEvent(object sender, MouseEventArgs e)
    {
      if (e.Delta > 0)
        this.Scroll(0);
      else
        this.Scroll(1);
    }

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
      Rectangle BorderRectangel = ClientRectangle;

      // The border is 3 pixels narrower and shorter than the client area, and the scroll buttons
      // are later drawn inside this same rectangle.
      BorderRectangel = new Rectangle(BorderRectangel.X , this.ClientRectangle.Y, ClientRectangle.Width -3, ClientRectangle.Height -3 );

      if (GUIRender.NewStyle)
      {
       
        Rectangle FillRectangel = ClientRectangle;
        SolidBrush FillBrush = new SolidBrush(RALVONOColor.MainPanel);
        try
        {
          g.FillRectangle(FillBrush, FillRectangel);
        }
        finally
        {
          FillBrush.Dispose();
        }
      }
      else
      {
        RALVONOColor lmscolor = new RALVONOColor(Enabled);
        Rectangle FillRectangel = ClientRectangle;
        //new overlapping black rectangel with clientrectangel under the rounded border
        //for hiding the shadow under the shape
        FillRectangel = new Rectangle(ClientRectangle.X, -10, ClientRectangle.Width - 3, ClientRectangle.Height + 7);
     


        // For Corner Top the fill shape starts at 0 and runs 7 pixels past the bottom, the mirror
        // of the default case. At height 100 it spans 0..107 here versus -10..97, so the rounding
        // on the unwanted side lies outside the control.
        if (m_CornerType == RoundedCorner.Top)
        {
          BorderRectangel = new Rectangle(ClientRectangle.X, this.ClientRectangle.Y, ClientRectangle.Width - 3, ClientRectangle.Height - 3);
          FillRectangel = new Rectangle(ClientRectangle.X, 0, ClientRectangle.Width - 3, ClientRectangle.Height + 7);
        }

        // With transparent colours this call only yields the path, which serves as the shadow's
        // outline. The shadow is rendered before the border, so the border covers it.
        GraphicsPath gpath = Draw.OutlinedRoundedRectangle(g, Color.Transparent, Color.Transparent, FillRectangel, new Size(m_nComboRadius, m_nComboRadius));
        try
        {  
          Shadow shadow = new Shadow(gpath, Shadow.ShadowStyle.Right);
          try
          {
            shadow.Enabled = Enabled;
            shadow.Render(g);
         
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Draw.OutlinedSpecialRoundedRect(g, lmscolor.GetBlackBlue(), lmscolor.GetWhite(), BorderRectangel, new Size(m_nComboRadius, m_nComboRadius), m_CornerType);
          }
          finally
          {
            shadow.Dispose();
          }
        }
        finally
        {
          gpath.Dispose();
        }
      }
     
		
			if(m_bScrollButtons)
				this.DrawScrollButtons(g, BorderRectangel);
			else
			{
				m_rScrollUp = new Region(new Rectangle(0, 0, 0,0));
				m_rScrollDown = new Region(new Rectangle(0, 0, 0, 0));
			}
		}
		
		protected override void OnResize(EventArgs e)
		{
			this.UpdateAutoSize();
			
			if (GUIRender.NewStyle)
        return;

		
			if(m_bScrollButtons)
			{
				// With scroll buttons, the list box gets its original region back and sits one
				// item row below the top, two rows shorter than VisibleItems. For example,
				// ItemHeight 20 and VisibleItems 8 give y = 20 and height 6*20+1 = 121.
				this.m_ListBox.Region = m_rOriginalRegion;

        Rectangle rect = ClientRectangle;
        Rectangle BorderRectangel = new Rectangle(rect.X, this.ClientRectangle.Y, ClientRectangle.Width - 2, ClientRectangle.Height - 2);
		

				m_ListBox.Location = new Point(BorderRectangel.X + 1, BorderRectangel.Y + ItemHeight);
        m_ListBox.Size = new Size(BorderRectangel.Width-2, (VisibleItems -2) * ItemHeight +1);
		
        this.CheckScrollEnableState();
			}

			else
			{
        Rectangle rect = ClientRectangle;
        Rectangle BorderRectangel = new Rectangle(rect.X, this.ClientRectangle.Y, ClientRectangle.Width - 2, ClientRectangle.Height - 2);
        m_ListBox.Location = new Point(BorderRectangel.X, BorderRectangel.Y);    
    
        m_ListBox.Size = new Size(BorderRectangel.Width, BorderRectangel.Height);


        // The clip shape is inset 1 pixel from the list box's area and uses a radius 2 smaller,
        // keeping the list's corners inside the painted border. A Graphics from the handle exists
        // only because OutlinedSpecialRoundedRect needs one.
        BorderRectangel.Inflate(-1,-1);

        Graphics gr = Graphics.FromHwnd(this.Handle);
        GraphicsPath region = VelmeTro.Drawing.Draw.OutlinedSpecialRoundedRect(gr, Color.Transparent, Color.Transparent, BorderRectangel, new Size(m_nComboRadius - 2,m_nComboRadius - 2), m_CornerType);
        Region reg = new Region(region);
        m_ListBox.Region = reg;
				gr.Dispose();
			}
			this.m_ListBox.Invalidate();	
			this.Invalidate();
		}

    protected override void DrawListBoxItem(Graphics g, Rectangle bounds, int Index, bool selected, bool editSel)
		{
      if (GUIRender.NewStyle)
        return;

			if(!this.m_bScrollButtons)
			{
        RALVONOColor lmscolor = new RALVONOColor(Enabled);
				// Only the last item gets a rounded rectangle here, always on the bottom
				// ItemHeight pixels of the control whatever bounds says. It is filled with the
				// selection colour when selected outside edit mode and with the list's back colour
				// otherwise.
				if(Index != -1)
				{
          // for special draw of selected items in the combo
          Rectangle rClientRec = ClientRectangle;   
          Rectangle rNoScrollClient = new Rectangle(rClientRec.X, this.ClientRectangle.Y, ClientRectangle.Width - 3, ClientRectangle.Height - 2);
          Rectangle rBounds = new Rectangle( rNoScrollClient.X, rNoScrollClient.Bottom - ItemHeight,  rNoScrollClient.Right, ItemHeight);

          if(selected && !editSel)
          {

            if (Index == Items.Count - 1)
              VelmeTro.Drawing.Draw.OutlinedSpecialRoundedRect(g, m_ListBox.SelectionColor, lmscolor.GetWhite(), rBounds, new Size(m_nComboRadius, m_nComboRadius), m_CornerType);
          }
          else
          {
            if (Index == Items.Count - 1)
              VelmeTro.Drawing.Draw.OutlinedSpecialRoundedRect(g, m_ListBox.BackColor, lmscolor.GetWhite(), rBounds, new Size(m_nComboRadius, m_nComboRadius), m_CornerType);
          }
				}
			}
		}

    /// <summary>
    /// Setting the radius or Corner only stores it; the list region picks it up on the next resize
    /// and the border on the next paint.
    /// </summary>
    public int ComboRadius
    {
      get { return m_nComboRadius; }
      set { m_nComboRadius = value; }
    }
    public VelmeTro.GUI.RoundedCorner Corner
    {
      get { return m_CornerType; }
      set { m_CornerType= value; }
    }

		
  }
}
