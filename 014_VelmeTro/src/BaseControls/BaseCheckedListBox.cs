/*
 * Draws a CheckedListBox entirely in user code, with fixed colours and font. OnPaint fills the
 * clipped area with the background. It then hands each visible item to OnDrawItem with a Selected
 * or Default state. OnDrawItem raises DrawCheckedListBoxItem and passes the item to
 * DrawListBoxItem, which paints the row, the check image for checked items and the text.
 * GUIRender.NewStyle switches between two drawing styles, and the row height comes from the
 * ItemHeight field rather than from the base control.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using System.ComponentModel;
using Microsoft.Win32;

using VelmeTro.General;
using VelmeTro.GUI;
using VelmeTro.Collections;

namespace VelmeTro.BaseControls
{
	[ToolboxItem(false)]
	public class BaseCheckedListBox : System.Windows.Forms.CheckedListBox
	{
		/// <summary>
		/// Backing fields for SelectionColor and SelectionTextColor; the old-style selected row
		/// takes its text colour from SelectionTextColor.
		/// </summary>
		private Color		m_ColorSelection;
		private Color		m_ColorTextSelection;
		/// <summary>
		/// Row height returned by ItemHeight, set to 18 in the constructor and used by OnDrawItem
		/// as the height of every drawn row.
		/// </summary>
		private int			m_ItemHeight;
		/// <summary>
		/// Raised from OnDrawItem before the control's own drawing, so for any real item the row
		/// fill paints over whatever a handler draws.
		/// </summary>
		public event DrawItemEventHandler DrawCheckedListBoxItem;

		public BaseCheckedListBox()
		{
			ResizeRedraw = true;
			// UserPaint routes all drawing through OnPaint below, and double buffering keeps the
			// per-item fills from flickering.
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            DrawMode = DrawMode.OwnerDrawVariable;

			
			// The base setters still run here, but the BackColor and ForeColor getters below
			// ignore what they store.
			BackColor = RALVONOColor.GrayWhite;
			ForeColor = RALVONOColor.Black;

			SelectionColor = RALVONOColor.CoralRed;
			SelectionTextColor = RALVONOColor.White;

			BorderStyle = BorderStyle.None;
			m_ItemHeight = 18;
		}
		/// <summary>
		/// Always returns GrayWhite whatever was assigned; the old-style unselected row fill reads
		/// this value.
		/// </summary>
		public override Color BackColor
		{
			get
			{
				return RALVONOColor.GrayWhite;
			}

		}

		/// <summary>
		/// Always returns TextColor, which is the default text colour passed for every row.
		/// </summary>
		public override Color ForeColor
		{
			get
			{
				return RALVONOColor.TextColor;
			}
		}

		/// <summary>
		/// Drawing uses the font that GUIRender.GetFont derives from base.Font, not base.Font
		/// itself.
		/// </summary>
		public override Font Font
		{
			get
			{
				return GUIRender.GetFont(base.Font);
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.Style &= ~0x200000; // Turn off WS_HSCROLL
				cp.Style &= ~0x100000; // Turn off WS_VSCROLL
				return(cp);
			}
		}

		/// <summary>
		/// Stored only in m_ItemHeight and never passed to the base; OnDrawItem cuts each drawn row
		/// to this height even if the item rectangle differs.
		/// </summary>
		public override int ItemHeight
		{
			get
			{
				return m_ItemHeight;
			}
			set
			{
				m_ItemHeight = value;
			}
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			Region iRegion = new Region(e.ClipRectangle);

			RALVONOColor col = new RALVONOColor(Enabled);
			using (SolidBrush backgroundBrush = new SolidBrush(col.GetGrayWhite()))
			{
				// Clears the whole clip area first, so space below the last item keeps the
				// background.
				e.Graphics.FillRegion(backgroundBrush, iRegion);
			}

			if(Items.Count > 0)
			{
				for(int i = 0; i < Items.Count; ++i)
				{
					System.Drawing.Rectangle irect = GetItemRectangle(i);
					// Only items touching the invalidated area are redrawn; when a single row is
					// invalidated, only that row is repainted.
					if(e.ClipRectangle.IntersectsWith(irect))
					{
						// SelectionMode.None matches no branch, so such a list draws every row as
						// Default.
						if((SelectionMode == SelectionMode.One && SelectedIndex == i)
							|| (SelectionMode == SelectionMode.MultiSimple && SelectedIndices.Contains(i))
							|| (SelectionMode == SelectionMode.MultiExtended && SelectedIndices.Contains(i)))
						{
							OnDrawItem(new DrawItemEventArgs(e.Graphics, Font, irect, i, DrawItemState.Selected, ForeColor, BackColor));
						}
						else
						{
							OnDrawItem(new DrawItemEventArgs(e.Graphics, Font, irect, i, DrawItemState.Default, ForeColor, BackColor));
						}
						iRegion.Complement(irect);
					}
				}
			}

			base.OnPaint (e);
		}
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if(DrawCheckedListBoxItem != null)
				DrawCheckedListBoxItem(this, e);

			Graphics g = e.Graphics;
			// The height is replaced by ItemHeight, so with the default of 18 a 25-pixel item
			// rectangle is drawn as an 18-pixel row.
			System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, ItemHeight);

			bool selected = (e.State & DrawItemState.Selected) > 0;
			// When ComboBoxEdit is set, DrawListBoxItem draws the row as unselected even if
			// Selected is also set.
			bool edidSel = (e.State & DrawItemState.ComboBoxEdit) > 0;

			DrawListBoxItem(g, bounds, e.Index, selected, edidSel);
		}

		protected void DrawListBoxItem(Graphics g, System.Drawing.Rectangle bounds, int Index, Boolean selected, Boolean editSel)
		{

			RALVONOColor col = new RALVONOColor(Enabled);

			// Index -1 means no item, so nothing is drawn.
			if(Index != -1)
			{
				// Default check image; the old-style selected branch swaps in Check_Over.
				Image img = ResourceObjects.Instance.GetBitmap("Check_Enabled");

				Color cFore = ForeColor;
				Color cBack = col.GetAgateGray();

				if(selected && !editSel)
				{
					if(GUIRender.NewStyle)
					{
						// The new style fills one pixel beyond the row on each side with
						// MainPanel, then lets LMSPaintTreeItem paint the row, passing the
						// selected flag.
						GUIRender.FillRect(g, GUIRender.Inflate(bounds, 1, 1), RALVONOColor.MainPanel		);
						GUIRender.LMSPaintTreeItem(g, bounds, Enabled, false, false, selected);
					}
					else
					{
						cFore = SelectionTextColor;
						cBack = col.GetCoralRed();
						img	= ResourceObjects.Instance.GetBitmap("Check_Over");
						g.FillRectangle(new SolidBrush(col.GetCoralRed()), bounds);
						g.DrawLine(new Pen(col.GetColor(RALVONOColor.RedBrown)), bounds.X, bounds.Top, bounds.Right, bounds.Top);
						g.DrawLine(new Pen(col.GetColor(RALVONOColor.RedBrown)), bounds.X, bounds.Bottom, bounds.Right, bounds.Bottom);
					}
				}
				else
				{
					if(GUIRender.NewStyle)
					{
						GUIRender.FillRect(g, GUIRender.Inflate(bounds, 1, 1), RALVONOColor.MainPanel		);
						GUIRender.LMSPaintTreeItem(g, bounds, Enabled, false, false, selected);
					}
					else
					{
						g.FillRectangle(new SolidBrush(BackColor), bounds);
						Color border = col.GetAgateGray();
						g.DrawLine(new Pen(border), bounds.X, bounds.Top, bounds.Right, bounds.Top);
						g.DrawLine(new Pen(border), bounds.X, bounds.Bottom, bounds.Right, bounds.Bottom);
					}
				}


				// The check image is drawn only for checked items; unchecked rows show no box at
				// all.
				if(CheckedIndices.Contains(Index))
				{
					Rectangle imagebounds = new System.Drawing.Rectangle(bounds.X + 10, bounds.Top, 10, bounds.Height);
					// Centres the image vertically: an 18-pixel row and a 12-pixel image give an
					// offset of 3.
					imagebounds.Y += (bounds.Height - img.Height) / 2;

					if(GUIRender.NewStyle && !selected)
					{
						System.Drawing.Imaging.ImageAttributes attribs = new System.Drawing.Imaging.ImageAttributes();
						System.Drawing.Imaging.ColorMatrix matrix = new System.Drawing.Imaging.ColorMatrix();
						// Scaling R, G and B by -1 and then adding 1 inverts each channel, so
						// white becomes black while alpha stays as it is.
						matrix.Matrix00 = matrix.Matrix11 = matrix.Matrix22 = -1;
						matrix.Matrix40 = matrix.Matrix41 = matrix.Matrix42 = 1;
						attribs.SetColorMatrix(matrix);

						g.DrawImage(img, new Rectangle(imagebounds.X, imagebounds.Y, img.Width, img.Height),
							0, 0, img.Width, img.Height, GraphicsUnit.Pixel, attribs);
					}
					else
						if(Enabled)
						g.DrawImage(img, imagebounds.X, imagebounds.Y);
					else
						ControlPaint.DrawImageDisabled(g, img, imagebounds.X, imagebounds.Y, cBack);
				}

				string txt = "";
				// Strings are shown as they are; other objects use DisplayMember when it is set,
				// and ToString otherwise.
				object lbObject = Items[Index];
				if(lbObject is string)
				{
					txt = lbObject.ToString();
				}
				else
				{
					if(DisplayMember != string.Empty)
					{
						// DisplayMember is read by reflection as a field or property, so the
						// member must exist; a null value gives empty text.
						Object value = lbObject.GetType().InvokeMember(DisplayMember, System.Reflection.BindingFlags.GetField | System.Reflection.BindingFlags.GetProperty, null, lbObject, new object[0]);
						txt = (value != null) ? value.ToString() : "";
					}
					else
						txt =lbObject.ToString();
				}
				if(GUIRender.NewStyle)
				{
					// Text starts 26 pixels in, past the check image drawn 10 pixels from the
					// left.
					GUIRender.DrawText(g, bounds, txt, new Point(bounds.Left +26, bounds.Top), selected);
				}
				else
				{
					Brush textBrush = new SolidBrush(cFore);
					StringFormat textFormat = new StringFormat();
					textFormat.LineAlignment = StringAlignment.Center;
					textFormat.Alignment = StringAlignment.Near;
					// The text moves right by 26 pixels but keeps the full row width.
					bounds.X += 26;
					Rectangle txtbounds = new Rectangle(bounds.X, bounds.Top, bounds.Width, bounds.Height);
					g.TextRenderingHint = ResourceObjects.Instance.TextRenderingHint;
					g.DrawString( txt, Font, textBrush, txtbounds, textFormat);
				}
			}
		}

		public Color SelectionColor
		{
			get { return m_ColorSelection; }
			set
			{
				m_ColorSelection = value;
				// Invalidate repaints the control, so a new colour shows at once.
				Invalidate();
			}
		}

		public Color SelectionTextColor
		{
			get { return m_ColorTextSelection; }
			set
			{
				m_ColorTextSelection = value;
				Invalidate();
			}
		}

	}
}
