/*
 * Shows a collapsible panel with a caption strip and a triangle toggle, and holds its children in
 * an inner panel beneath the caption. Clicking the triangle runs SetExpandedState, which switches
 * the height between the remembered expanded height and the caption height. It hands the
 * difference to DockBelowControl or to the parent, then restacks sibling panels of this type by
 * vertical position. Dragging the caption of an expanded, draggable panel moves its top edge
 * through DockBelow while the bottom stays put.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;

using VelmeTro.General;
using VelmeTro.Pattern;

namespace VelmeTro.GUI
{
	[ToolboxItem(true)]
	public class LMSSubControlPanel : RALVONOPanel
	{
		protected bool _Expanded = false;
		/// <summary>
		/// Expand/collapse toggle drawn at the left of the caption; its click event drives
		/// SetExpandedState.
		/// </summary>
		protected Drawing.RALVONOTriangle _Triangle;

		/// <summary>
		/// Last height seen while not collapsed to the caption; SetExpandedState restores it on
		/// expand.
		/// </summary>
		protected int _FixedHeight;
		protected BaseControls.MouseHandler mouseHandler;
		protected Control _DockBelowControl = null;
		protected string _Caption;
		protected int _RowCount = 0;
        protected bool _Dragable;
        /// <summary>
        /// Receives every child added through the Controls property, so hiding it hides all user
        /// content at once.
        /// </summary>
        protected Panel _SubControlPanel = null;
       

		[
		Description("Gets or sets "),
        Browsable(true),
        Category("Behavior"),
		DefaultValue("")]
		public bool Dragable
		{
			get { return _Dragable; }
			set { _Dragable = value; }
        }

		[
		DefaultValue(""),
		Description("Gets or sets the Caption Text"),
		Category("Behavior"),
		Browsable(true)]
		public string Caption
		{
			get { return _Caption; }
			set { _Caption = value; Invalidate(); }
		}

		[
		DefaultValue(""),
		Description("Gets or sets "),
		Category("Behavior"),        
		Browsable(true)]
		public Control DockBelowControl
		{
			get { return _DockBelowControl; }
			set { _DockBelowControl = value; }
		}

		[
		Category("Behavior"),
		Description("Gets or sets "),
		DefaultValue(""),
		Browsable(true)]
		public int RowCount
		{
			get { return _RowCount; }
			set { _RowCount = value; Invalidate(); }
		}

		[
		DefaultValue(""),
		Description("Gets or sets "),
         Browsable(true),
        Category("Behavior")]
		public bool Expanded
		{
			get { return _Expanded; }
			set 
			{
				_Expanded = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Lowest child bottom edge in the inner panel, or 0 when it has no children; since the
		/// inner panel sits at (0,0), the value is also in this control's coordinates.
		/// </summary>
		[Browsable(false)]
		public int RecommendedMinHeight
		{
			get
			{
				int resultHeight = 0;
				foreach(Control ctrl in _SubControlPanel.Controls)
				{					
					if(ctrl.Bottom > resultHeight)
					{
						resultHeight = ctrl.Bottom;
					}
				}
				
				return resultHeight;
			}
		}

		/// <summary>
		/// Triangle height plus 10, so 24 with the 14-pixel triangle set in the constructor.
		/// </summary>
		public int CaptionHeight
		{
			get{return _Triangle.Height + 10;}
		}

		public int FixedHeight
		{
			get{return _FixedHeight;}
		}

		protected Rectangle CaptionRect
		{
			get
			{
				Rectangle rect = ClientRectangle;
				rect.Height = CaptionHeight;
				return rect;
			}
		}

		public LMSSubControlPanel()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint, true );
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true );
			SetStyle(ControlStyles.ResizeRedraw, true );
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			_Triangle = new Drawing.RALVONOTriangle(General.RALVONOColor.AgateGray);
			_Triangle.Click +=new EventHandler(_Triangle_Click);
			_Triangle.Width = 16;
            _Triangle.Height = 14;
            _Triangle.MidPosition = Drawing.TriangleShape.MidPointPositon.Center;

            _SubControlPanel = new Panel();
            _SubControlPanel.Width = 20;
            _SubControlPanel.Height = 10;
            _SubControlPanel.BackColor = Color.Transparent;

			// The flag makes Controls return the real collection, so the triangle and inner panel
			// land on this control rather than inside the inner panel.
			_GetInternalCtrls = true;
			Controls.Add(_Triangle);
            Controls.Add(_SubControlPanel);
			_GetInternalCtrls = false;

			mouseHandler = new BaseControls.MouseHandler(this);
			mouseHandler.DragEnabledRectangle = new BaseControls.MouseHandler.DragRectangleDelegate(DragEnabledRectangle);
			this.MouseMove+=new MouseEventHandler(ContainerPanel_MouseMove);

			// Only stores the flag and repaints; SetExpandedState is not run here, so _FixedHeight
			// stays 0 until the first toggle.
			Expanded = true;
		}

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            _SubControlPanel.Height = this.Height;
            _SubControlPanel.Width = this.Width;
            _SubControlPanel.Location = new Point(0, 0);
            // Children keep coordinates from the top of this control; the caption stays outside
            // the inner panel, so its mouse handling and painting reach this control.
            _SubControlPanel.Region = new Region(new Rectangle(0, CaptionHeight, this.Width, Math.Max(0, this.Height - CaptionHeight)));
        }

		/// <summary>
		/// Moves the top edge by Offset while keeping the bottom fixed, and grows DockBelowControl
		/// by the same amount; for example, an Offset of 30 on a 200-high panel gives Top + 30 and
		/// Height 170.
		/// </summary>
		protected void DockBelow(int Offset)
		{
			if(DockBelowControl != null)
			{
				DockBelowControl.Height += Offset;
				DockBelowControl.Invalidate();
				DockBelowControl.Update();
			}

			Top += Offset;
			Height -= Offset;

			this.Invalidate();
			this.Update();
			if(Parent != null)
			{
				Parent.Invalidate();
				Parent.Update();
			}

		}

		bool _GetInternalCtrls = false;
		/// <summary>
		/// Hides the base collection: callers add to and enumerate the inner panel's children,
		/// except during construction while _GetInternalCtrls is true.
		/// </summary>
		public new ControlCollection Controls
		{
			get
			{
                if(_GetInternalCtrls)
					return base.Controls;
                else
                    return _SubControlPanel.Controls;
			}
		}

		private void ContainerPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Cursor = mouseHandler.MouseOverRectangle(CaptionRect) ? Cursors.Hand : Cursors.Default;

			// A drag is applied only while the new top stays more than 120 below Parent.Top and
			// the remaining height stays above 60.
			if(mouseHandler.MouseDown && mouseHandler.MouseDragging)
			{
				if(Top + mouseHandler.DragOffset.Y > Parent.Top + 120)
				{
					if(Height - mouseHandler.DragOffset.Y > 60)
					{
						DockBelow(mouseHandler.DragOffset.Y);
					}
				}
			}

			// Repaints while hovering over the caption so OnPaint can draw the highlight.
			if(mouseHandler.MouseOverRectangle(CaptionRect))
				Invalidate();
		}

		public void SetExpandedState(bool expanded)
		{
            try
            {
                if (_Triangle != null)
                {
                    _Expanded = expanded;
                    _Triangle.Rotation = Expanded ? 0 : -90;

                    SetControlsVisibility(Expanded);
                    // Remembers the pre-toggle height unless the panel is already collapsed, so
                    // repeated toggles keep the expanded size.
                    if (Height != CaptionHeight)
                        _FixedHeight = Height;

                    if (DockBelowControl != null)
                    {
                        // Setting Top moves the panel without resizing, and the later Height
                        // assignment keeps the bottom edge in place; with FixedHeight 200 and
                        // caption 24, collapsing moves Top down 176 and DockBelowControl grows
                        // 176.
                        if (Expanded)
                        {
                            DockBelowControl.Height -= FixedHeight - CaptionHeight;
                            Top = Bottom - FixedHeight;
                        }
                        else
                        {
                            Top = Bottom - CaptionHeight;
                            DockBelowControl.Height += FixedHeight - CaptionHeight;
                        }
                    }
                    else
                    {
                        if (Parent != null)
                        {
                            // The parent grows or shrinks by FixedHeight minus CaptionHeight.
                            Parent.Height += Expanded ? FixedHeight - CaptionHeight : -(FixedHeight - CaptionHeight);
                            LMSControlPanel LMSCtrlPanel = Parent as LMSControlPanel;
                            // The argument reverses the change just applied, so the value passed
                            // is the parent's height before the toggle.
                            if (LMSCtrlPanel != null)
                                LMSCtrlPanel.SendExtendedChanged(Parent.Height + (!Expanded ? FixedHeight - CaptionHeight : -(FixedHeight - CaptionHeight)));
                        }
                    }

                    Height = Expanded ? FixedHeight : CaptionHeight;

                    // Runs after the new height is set, so siblings below are packed against this
                    // panel's new bottom.
                    NotifyOtherPanels();
                    Invalidate();
                    Update();
                }
            }
            catch(Exception ex)
            {
                GUILibDebugTracer.Trace(ex.ToString());    
            }   
		}

        private void _Triangle_Click(object sender, EventArgs e)
        {
            SetExpandedState(!Expanded);
        }
		
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
            if (DesignMode)
                _SubControlPanel.SendToBack();

			base.OnPaint(e);

			// Places the 16-wide triangle at x 8, so it ends at x 24 and the caption text offset
			// of 30 clears it.
			_Triangle.Location = new Point(8, 5);
			Rectangle ClientRect = ClientRectangle;

			if(!Expanded)
				ClientRect = CaptionRect;

			// Shrinking by one pixel keeps the right and bottom border lines inside the client
			// area.
			ClientRect.Width -= 1;
			ClientRect.Height -= 1;

			GUIRender.FillRect(e.Graphics, ClientRect, Color.FromArgb(64, GUIRender.NewStyle ? Color.White : General.RALVONOColor.AgateGray));
			GUIRender.DrawRect(e.Graphics, ClientRect, GUIRender.NewStyle 
                ? Color.FromArgb(192, 192, 192, 192)
                :Color.FromArgb(128, 0, 0, 0));
			GUIRender.DrawLine(e.Graphics, new Point(CaptionRect.Left, CaptionRect.Bottom), new Point(CaptionRect.Right, CaptionRect.Bottom), Color.FromArgb(64, 0, 0, 0));

			if(mouseHandler.MouseOverRectangle(CaptionRect))			
				GUIRender.FillRect(e.Graphics, CaptionRect, Color.FromArgb(50, 255, 255, 255));			

			ClientRect.Offset(30, 6);
			GUIRender.DrawText(e.Graphics, ClientRect, Caption, new Point(ClientRect.Left, ClientRect.Top), true);

			DrawRows(e.Graphics);
		}


		/// <summary>
		/// Divides the area below the caption into RowCount equal stripes with alternating tints;
		/// no rows are drawn when RowCount is 0. The integer division leaves a remainder unpainted:
		/// a client height of 100 gives 99 - 24 = 75, so 4 rows are 18 each and 3 pixels stay
		/// empty.
		/// </summary>
		protected void DrawRows(Graphics g)
		{
			Rectangle ClientRect = ClientRectangle;
			ClientRect.Width -= 1;
			ClientRect.Height -= 1;
			ClientRect.Y += CaptionHeight;
			ClientRect.Height -= CaptionHeight;

			for(int i = 0; i < RowCount; i++)
			{
				int RowHeight = ClientRect.Height/RowCount;
				int Y = ClientRect.Top + RowHeight * i;

                GUIRender.FillRect(g, new Rectangle(ClientRect.Left, Y, ClientRect.Width, RowHeight), (i % 2 > 0) ? Color.FromArgb(16, 0, 0, 255) : Color.FromArgb(32, 0, 0, 55));
			}
		}

		protected void SetControlsVisibility(bool visible)
		{            
			_SubControlPanel.Visible = visible;
		}

		protected Rectangle DragEnabledRectangle()
		{
			// Dragging is possible only from the caption of an expanded panel with Dragable set.
			if(!Dragable || !Expanded)
				return Rectangle.Empty;
			
			
			return CaptionRect;
		}
		
		protected void NotifyOtherPanels()
		{
            try
            {
                if (Parent != null)
                {
                    List<Control> subControlPanels = new List<Control>();
                    foreach (Control c in Parent.Controls)
                    {
                        if (c is LMSSubControlPanel)
                            subControlPanels.Add(c);
                    }

                    // Orders siblings from top to bottom so each one is stacked under the one
                    // above it.
                    subControlPanels.Sort(delegate(Control p1, Control p2)
                    {
                        return p1.Location.Y.CompareTo(p2.Location.Y);
                    });

                    Control prevCttrl = null;
                    // The topmost panel keeps its position, and each later panel is moved to 2
                    // pixels below the previous panel's bottom edge.
                    foreach (Control c in subControlPanels)
                    {
                        if (prevCttrl != null)
                            c.Top = prevCttrl.Bottom + 2;
                        prevCttrl = c;
                    }
                }
            }
            catch (Exception ex)
            {
                GUILibDebugTracer.Trace(ex.ToString());
            }
		}
	}
}
