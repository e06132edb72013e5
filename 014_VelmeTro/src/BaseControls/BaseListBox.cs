/*
 * An owner-drawn list box that paints its own background and items instead of leaving painting to
 * the native control. OnPaint fills the clip area with BackColor. It then builds a
 * DrawItemEventArgs for each item that overlaps the clip and routes it through OnDrawItem into
 * DrawListBoxItem. DrawListBoxItem switches between two looks depending on GUIRender.NewStyle. It
 * gets an optional icon from GetItemImage, which reads the ImageList, SystemImageList and index
 * properties set on the control or on ListBoxItem entries. Item text comes from the string itself,
 * from DisplayMember read by reflection, or from ToString.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using VelmeTro.GUI;
using VelmeTro.Win32;
using VelmeTro.SubControls;
using VelmeTro.General;

namespace VelmeTro.BaseControls
{
    /// <summary>
    /// ToolboxItem(false) keeps this class out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class BaseListBox: System.Windows.Forms.ListBox
    {
        #region members

        Color m_ColorSelection;
        /// <summary>
        /// Used as the text color of selected items in the old style only.
        /// </summary>
        Color m_ColorTextSelection;

        ImageList m_ImageList;
        /// <summary>
        /// A value of -1 means no control-wide image, because GetItemImage only accepts indices
        /// from 0 up to Images.Count - 1.
        /// </summary>
        int m_ImageIndex = -1;
        int m_SelectedImageIndex = -1;

        /// <summary>
        /// Used as the image source only when m_ImageList is null and the item is a ListBoxItem.
        /// </summary>
        protected SystemImageList SysImageList;
        /// <summary>
        /// Created in the constructor with this control; nothing else in this class reads it.
        /// </summary>
        MouseHandler mouseHandler;

        #endregion

        #region constructor/destructors

        public BaseListBox()
        {
            this.ResizeRedraw = true;
            // UserPaint sends all painting to OnPaint, which then draws every item itself.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // With OwnerDrawFixed every row has the same height, ItemHeight.
            DrawMode = DrawMode.OwnerDrawFixed;
            BackColor = RALVONOColor.GrayWhite;
            ForeColor = RALVONOColor.Black;
            SelectionColor = RALVONOColor.CoralRed;
            SelectionTextColor = RALVONOColor.White;
            BorderStyle = BorderStyle.None;
            // ItemHeight also centers icons vertically: a 16-pixel image is drawn at Y + (18 - 16)
            // / 2 = Y + 1.
            ItemHeight = 18;

            mouseHandler = new MouseHandler(this);
        }

        #endregion

        /// <summary>
        /// Clears the vertical and horizontal scroll bar window styles, so the native list box
        /// shows no scroll bars.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams p = base.CreateParams;
                p.Style &= ~(int)(0x200000); // Turn off WS_VSCROLL
                p.Style &= ~(int)(0x100000); // Turn off WS_HSCROLL
                return p;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // The base call raises the DrawItem event first, so any handler output is drawn over
            // by the custom drawing below.
            base.OnDrawItem(e);

            Graphics g = e.Graphics;
            Rectangle bounds;
            bool selected;
            bool editSel;

            bounds = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            selected = ((int)e.State & (int)DrawItemState.Selected) > 0;
            // The ComboBoxEdit flag makes the item draw with unselected colors and the unselected
            // image, even when it is selected.
            editSel = ((int)e.State & (int)DrawItemState.ComboBoxEdit) > 0;

            DrawListBoxItem(g, bounds, e.Index, selected, editSel);
        }

        /// <summary>
        /// OnDrawItem is called directly for each visible item; base.OnPaint runs last and raises
        /// the Paint event.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            
		    Region backgroundRegion = new Region(e.ClipRectangle);
            using (SolidBrush bkBrush = new SolidBrush(BackColor))
                e.Graphics.FillRegion(bkBrush, backgroundRegion);

            if (this.Items.Count > 0)
            {
                for (int i = 0 ; i < this.Items.Count; i += 1)
                {                                            
                    Rectangle itemRect =  GetItemRectangle(i);
                    // Items outside the invalidated area, such as rows scrolled out of view, are
                    // skipped.
                    if (e.ClipRectangle.IntersectsWith(itemRect))
                    {
                        // SelectionMode.One checks SelectedIndex, and both multi modes check
                        // SelectedIndices; with SelectionMode.None every item is drawn as Default.
                        if ((this.SelectionMode == SelectionMode.One && this.SelectedIndex == i) || 
                       (this.SelectionMode == SelectionMode.MultiSimple && this.SelectedIndices.Contains(i)) ||
                       (this.SelectionMode == SelectionMode.MultiExtended && this.SelectedIndices.Contains(i)))
                            OnDrawItem(new DrawItemEventArgs(e.Graphics, this.Font, itemRect, i, DrawItemState.Selected, this.ForeColor, this.BackColor));
                        else
                            OnDrawItem(new DrawItemEventArgs(e.Graphics, this.Font, itemRect, i, DrawItemState.Default, this.ForeColor, this.BackColor));

                        backgroundRegion.Complement(itemRect);
                    }
                }                
            }
            
            base.OnPaint(e);
        }

        #region helper methods

        public bool ParentIsComboBox
        {
            get 
            {
                // This is false when there is no parent or when the parent is not a ComboListBox.
                return this.Parent != null && (this.Parent is ComboListBox);
            }
        }

        /// <summary>
        /// In the new style the row is first filled black and then painted by LMSPaintTreeItem. In
        /// the old style a selected row is filled coral red with red-brown lines at the top and
        /// bottom, and other rows get BackColor with agate-gray lines. The new style then draws the
        /// text through GUIRender.DrawText and returns early.
        /// </summary>
        protected void DrawListBoxItem(Graphics g, Rectangle bounds, int Index, bool selected, bool editSel)
        {
            //Neuer Style zum Zeichnen von Listbox wird genutzt
            if (GUIRender.NewStyle)
            {
                Rectangle pb = bounds;

                using (SolidBrush br = new SolidBrush(RALVONOColor.Black))
                    g.FillRectangle(br, pb);

                if (ParentIsComboBox)
                {
                    //Item in Combobox
                    GUIRender.LMSPaintTreeItem(g, bounds, Enabled, false, false, selected);
                }
                else
                {
                    //Item in Listbox
                    GUIRender.LMSPaintTreeItem(g, bounds, Enabled, false, false, selected);
                }
            }
           

            //Zeichne Item
            RALVONOColor lmsColor = new RALVONOColor(Enabled);
            // An index of -1 means there is no item to draw, so only the new-style row background
            // appears.
            if (Index != -1)
            {
                Color textColor = ForeColor;

                // The selected image is used only when the row is selected and not in the combo
                // edit area.
                Image itemImage = GetItemImage(Items[Index], selected && !editSel);

                if (selected && !editSel)
                {
                    //Alter Style
                    if (!GUIRender.NewStyle)
                    {
                        textColor = SelectionTextColor;
                        g.FillRectangle(new SolidBrush(lmsColor.GetCoralRed()), bounds);
                        g.DrawLine(new Pen(lmsColor.GetColor(RALVONOColor.RedBrown)), bounds.X, bounds.Top, bounds.Right, bounds.Top);
                        g.DrawLine(new Pen(lmsColor.GetColor(RALVONOColor.RedBrown)), bounds.X, bounds.Bottom, bounds.Right, bounds.Bottom);
                    }
                }
                else
                {
                    //Alter Style
                    if (!GUIRender.NewStyle)
                    {
                        g.FillRectangle(new SolidBrush(BackColor), bounds);
                        Color borderColor = lmsColor.GetAgateGray();
                        g.DrawLine(new Pen(borderColor), bounds.X, bounds.Top, bounds.Right, bounds.Top);
                        g.DrawLine(new Pen(borderColor), bounds.X, bounds.Bottom, bounds.Right, bounds.Bottom);
                        
                    }
                }

                //Image von ListBoxItem zeichnen
                if (itemImage != null)
                {
                    // When the control is disabled, ControlPaint.DrawImageDisabled draws a grayed
                    // copy of the icon at the same position.
                    if (Enabled)
                        g.DrawImage(itemImage, bounds.X + 10, bounds.Y + (ItemHeight - itemImage.Size.Height) / 2);
                    else
                        ControlPaint.DrawImageDisabled(g, itemImage, bounds.X + 10, bounds.Y + (ItemHeight - itemImage.Size.Height) / 2, lmsColor.GetCoralRed());
                }

                // Strings are shown as they are. Other objects use DisplayMember when it is set,
                // and ToString otherwise; for a ListBoxItem, ToString returns its Text.
                string strText = "";
                object o = Items[Index];

                //Text
                if (o is String)
                    strText = o.ToString();
                else
                    if (this.DisplayMember != String.Empty)
                    {
                        Type type = o.GetType();
                        // DisplayMember is read by reflection as a field or property of the item;
                        // a null result from that member gives empty text.
                        Object obj = type.InvokeMember(this.DisplayMember, BindingFlags.GetField | BindingFlags.GetProperty, null, o, new Object[] { });
                        strText = (obj != null) ? obj.ToString() : "";
                    }
                    else
                        strText = o.ToString();                    

                // Text starts 10 pixels in, or after the icon plus 5 pixels: a 16-pixel-wide icon
                // puts the text at 10 + 16 + 5 = 31.
                int offset = 10;
                if(itemImage != null)
                    offset = offset + itemImage.Width + 5;

                //Neuer Style: Text wird in anderer Methode gezeichnet
                if (GUIRender.NewStyle)
                {
                    // The unshifted bounds origin is passed here, and the early return skips the
                    // old-style text code below.
                    GUIRender.DrawText(g, bounds, strText, new Point(bounds.X, bounds.Top), selected);
                    return;
                }

                Brush textBrush = new SolidBrush((GUIRender.NewStyle) ? RALVONOColor.TextColor : textColor);
                StringFormat sf = new StringFormat();
                // Text is centered vertically and aligned to the left edge of the shifted
                // rectangle.
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Near;
                bounds.X = bounds.X + offset;

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                // use system globals F1F #2407
                Rectangle fontRectangle = new Rectangle(bounds.X, bounds.Top, bounds.Width, bounds.Height);
                // Text rendering hint and contrast come from the shared ResourceObjects.Instance
                // settings.
                g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
                g.TextContrast = ResourceObjects.Instance.TextContrast;
                g.DrawString(strText, Font, textBrush, fontRectangle, sf);
                textBrush.Dispose();
            }
        }

        /// <summary>
        /// With an ImageList, the control-wide ImageIndex or SelectedImageIndex is chosen first,
        /// then replaced by the ListBoxItem's own index if that is in range. Example: control
        /// ImageIndex 2 and item ImageIndex 5 with 4 images gives image 2. Without an ImageList,
        /// SysImageList supplies an icon only from the item's ImageIndex, for selected and
        /// unselected rows alike. Otherwise the result is null.
        /// </summary>
        private Image GetItemImage(object item, bool IsSelected)
        {
            Image img = null;

            //use imagelist
            //F1F Bug #133
            if (m_ImageList != null)
            {
                if (!IsSelected && m_ImageIndex >= 0 && m_ImageIndex < m_ImageList.Images.Count && m_ImageList != null)
                    img = m_ImageList.Images[m_ImageIndex];

                if (IsSelected && m_SelectedImageIndex >= 0 && m_SelectedImageIndex < ImageList.Images.Count && m_ImageList != null)
                    img = m_ImageList.Images[m_SelectedImageIndex];
                
                //If Item is ListBoxItem and has ImageIndex
                if (item is ListBoxItem)
                {
                    ListBoxItem i = (ListBoxItem)item;
                    if (!IsSelected && i.ImageIndex >= 0 && i.ImageIndex < m_ImageList.Images.Count && m_ImageList != null)
                        img = m_ImageList.Images[i.ImageIndex];

                    if (IsSelected && i.SelectedImageIndex >= 0 && i.SelectedImageIndex < m_ImageList.Images.Count && m_ImageList != null)
                        img = m_ImageList.Images[i.SelectedImageIndex];
                }
            }
            else if (this.SysImageList != null && item is ListBoxItem)
            {
                ListBoxItem i = (ListBoxItem)item;
                if (i.ImageIndex >= 0)
                {
                    System.Drawing.Icon icon = SysImageList.Icon(i.ImageIndex);
                    // ToBitmap creates a new bitmap on each call, which happens every time the row
                    // is drawn.
                    img = icon.ToBitmap();
                }
            }
            return img;
        }
        #endregion

        #region properties
        public Color SelectionColor
        {
            get { return m_ColorSelection; }
            // Invalidate makes the new color appear on the next paint.
            set { m_ColorSelection = value; this.Invalidate(); }
        }

        public Color SelectionTextColor
        {
            get { return m_ColorTextSelection; }
            set { m_ColorTextSelection = value; this.Invalidate(); }
        }

        public int ImageIndex
        {
            get { return m_ImageIndex; }
            set
            {
                m_ImageIndex = value;
                this.Invalidate();
                // Update repaints the invalidated area right away instead of waiting for the next
                // paint message.
                this.Update();
            }
        }


        public int SelectedImageIndex
        {
            get { return m_SelectedImageIndex; }
            // Unlike ImageIndex, this setter and the two image-list setters below do not repaint;
            // the change shows on the next paint.
            set { m_SelectedImageIndex = value; }
        }


        public ImageList ImageList
        {
            get { return m_ImageList; }
            set { m_ImageList = value; }
        }


        public SystemImageList SystemImageList
        {
            get { return SysImageList; }
            set { SysImageList = value; }
        }

        #endregion
    }   
}
