/*
 * Arranges LMS control panels stacked vertically inside a panel, and lets any of them float in its
 * own FloatingPanelForm and dock back again. When a panel extends, collapses or animates, the
 * controls below it move by the height difference. Floating swaps the panel for a PanelPlaceHolder
 * at the same child index and records the form in a table keyed by panel ID. Dragging the form
 * over its placeholder marks it dockable, and closing the form puts the panel back in the
 * placeholder's place. While GUIRender.Scrolling is set, dragging with the mouse moves the whole
 * container vertically.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using VelmeTro.GUI;
using VelmeTro.Win32;
using VelmeTro.General;
using VelmeTro.SubControls;

namespace VelmeTro.GUI {
	/// <summary>
	/// Summary description for RALVONOControlPanelContainer.
	/// </summary>
	[ToolboxBitmap(typeof(RALVONOControlPanelContainer), "RALVONOControlPanelContainer.bmp")]
	[ToolboxItem(true)]
	public class RALVONOControlPanelContainer : Panel {
		/// <summary>
		/// Hooks its own add, remove and mouse events, so every panel added later, placeholders
		/// included, gets its handlers wired.
		/// </summary>
		public RALVONOControlPanelContainer() {
			m_ListOfFloatingPanels = new Hashtable();
			ControlAdded += new ControlEventHandler(RALVONOControlPanelContainer_ControlAdded);
			ControlRemoved += new ControlEventHandler(RALVONOControlPanelContainer_ControlRemoved);
			MouseMove += new MouseEventHandler(RALVONOControlPanelContainer_MouseMove);
			MouseDown += new MouseEventHandler(RALVONOControlPanelContainer_MouseDown);
			MouseUp += new MouseEventHandler(RALVONOControlPanelContainer_MouseUp);
			this.Font = FontHelper.GetUnivers57Font(8, FontStyle.Regular);
		}

		/// <summary>
		/// Ends a scroll drag only in scrolling mode, releasing the mouse capture taken on press.
		/// </summary>
		private void RALVONOControlPanelContainer_MouseUp(object sender, MouseEventArgs e) {
			if(GUIRender.Scrolling) {
				Capture = false;
				Dragging = false;
				Cursor = Cursors.Default;
			}			
		}

		/// <summary>
		/// Capturing the mouse lets move events keep arriving once the pointer leaves the container
		/// during a scroll drag.
		/// </summary>
		private void RALVONOControlPanelContainer_MouseDown(object sender, MouseEventArgs e) {
			if(GUIRender.Scrolling) {
				Capture = true;
				Dragging = true;
				DragStart = e.Location;
				Cursor = Cursors.Hand;
			}			
		}

		/// <summary>
		/// Moves the native window vertically while a scroll drag is active; it needs a parent,
		/// since the position is relative to it.
		/// </summary>
		private void RALVONOControlPanelContainer_MouseMove(object sender, MouseEventArgs e) {
			if (GUIRender.Scrolling && Dragging && (Parent != null)) {
				Point pMouse = e.Location;
				Rectangle r = RectangleToScreen(ClientRectangle);

				// Both branches add (pMouse.Y - DragStart.Y) to the offset: with DragStart.Y 100
				// and the mouse at 90 the offset drops by 10, and at 110 it rises by 10. DragStart
				// keeps the press point, so the distance is measured from there on every event.
				if (DragStart.Y > pMouse.Y) {
					DragOffsetY = DragOffsetY+(pMouse.Y-DragStart.Y);
				}
				if (DragStart.Y < pMouse.Y) {
					DragOffsetY = DragOffsetY-(DragStart.Y-pMouse.Y);
				}
				// Keeps X at 0 and the current size; only the top edge changes, with no activation
				// or z-order change.
				WindowsAPI.SetWindowPos(Handle, IntPtr.Zero, 0, DragOffsetY, r.Width, r.Height, SetWindowPosFlags.SWP_NOACTIVATE | SetWindowPosFlags.SWP_NOOWNERZORDER | SetWindowPosFlags.SWP_NOZORDER);
			}

		}

		/// <summary>
		/// PanelPlaceHolder is itself an LMSControlPanel, so it gets the same handlers plus
		/// DoubleClick, which docks its floating panel.
		/// </summary>
		private void RALVONOControlPanelContainer_ControlAdded(Object sender, ControlEventArgs e) {
			if (e.Control is LMSControlPanel) {
				LMSControlPanel panel = (LMSControlPanel) e.Control;
				panel.AnimationChanged += new EventHandler(panel_AnimationChanged);
				panel.ExtendedChanged += new EventHandler(panel_ExtendedChanged);
				panel.StartFloating += new EventHandler(panel_StartFloating);
				panel.ExpandFinished += new EventHandler(panel_ExpandFinished);
				if (panel is PanelPlaceHolder) {
					panel.DoubleClick += new EventHandler(panel_DoubleClick);
				}
			}
		}

		private void RALVONOControlPanelContainer_ControlRemoved(Object sender, ControlEventArgs e) {
			if (e.Control is LMSControlPanel) {
				LMSControlPanel panel = (LMSControlPanel) e.Control;
				panel.AnimationChanged -= new EventHandler(panel_AnimationChanged);
				panel.ExtendedChanged -= new EventHandler(panel_ExtendedChanged);
				panel.StartFloating -= new EventHandler(panel_StartFloating);
				if (panel is PanelPlaceHolder) {
					panel.DoubleClick -= new EventHandler(panel_DoubleClick);
				}
			}
		}

		/// <summary>
		/// Acts only when animation is off, globally or for this panel; otherwise AnimationChanged
		/// moves the others step by step. With SmallHeight 20 and ExtendedHeight 120, extending
		/// moves them by +100 and collapsing by -100.
		/// </summary>
		private void panel_ExtendedChanged(object sender, EventArgs e) {
			LMSControlPanel panel = (LMSControlPanel) sender;
			if (!LMSControlPanel.AllowAnnimation || !panel.Animation) {
				LMSControlPanel.ExtendedChangedArgs ea = (LMSControlPanel.ExtendedChangedArgs) e;
				int differenceHeight = 0;
				if (ea.IsExtended) {
					differenceHeight = ea.ExtendedHeight - ea.SmallHeight;
				} else {
					differenceHeight = ea.SmallHeight - ea.ExtendedHeight;
				}
				MoveControls((Control)sender, differenceHeight);
			}
		}

		/// <summary>
		/// Each animation step carries its own height delta, so the controls below follow the panel
		/// as it grows or shrinks.
		/// </summary>
		private void panel_AnimationChanged(object sender, EventArgs e) {
			LMSControlPanel.AnimationArgs args = (LMSControlPanel.AnimationArgs) e;
			MoveControls((Control)sender, args.DifferenceHeight);
		}

		private void panel_ExpandFinished(object sender, EventArgs e) {
			UpdateAutoCollapsing((Control)sender);
		}

		/// <summary>
		/// Detaches a panel into a FloatingPanelForm, leaving a placeholder where it stood in the
		/// stack.
		/// </summary>
		private void panel_StartFloating(object sender, EventArgs e) {
			LMSControlPanel panel = (LMSControlPanel) sender;

			// Child positions and sizes are saved before the panel is moved into the form. They
			// are written back by index afterwards, which relies on panel.Controls keeping the
			// same order and count.
			ArrayList locations = new ArrayList();
			ArrayList sizes = new ArrayList();
			foreach (Control c in panel.Controls) {
				Point p = c.Location;
				Size s = c.Size;
				locations.Add(p);
				sizes.Add(s);
			}

			panel.FloatingState = true;
			AddPlaceHolder(panel);

			// add a panel form
			FloatingPanelForm form = new FloatingPanelForm();
			form.ShowInTaskbar = panel.ShowInTaskbar;
			form.TopMost = panel.TopMost;
			form.MdiParent = panel.MdiParent;
			form.Capture = true;
			form.Location = PointToScreen(panel.Location);
			form.Size = panel.Size;
			// Doubled while floating; DockFloatingPanel halves it again.
			panel.Steps *= 2;
			form.ControlPanel = panel;
			// Hashtable.Add throws on a duplicate key, so a panel ID can be listed only once at a
			// time.
			m_ListOfFloatingPanels.Add(panel.ID, form);
			form.Closing += new CancelEventHandler(form_Closing);
			form.Move += new EventHandler(form_Move);
			form.MouseUp += new MouseEventHandler(form_MouseUp);
			panel.TextChanged += new EventHandler(panel_TextChanged);

			int i = 0;

			foreach (Control c in panel.Controls) {
				Point p = (Point) locations[i];
				Size s = (Size) sizes[i];
				c.Location = p;
				c.Size = s;
				i++;
			}

			form.Show();
			form.HideShadow();
			form.Invalidate();
			form.Update();
			panel.FloatingForm = form;
		}

		/// <summary>
		/// Fires however the form closes (dock by drop, double click on the placeholder): unhooks
		/// the form, docks the panel, then drops its table entry.
		/// </summary>
		private void form_Closing(object sender, CancelEventArgs e) {
			if (sender is FloatingPanelForm) {
				FloatingPanelForm form = (FloatingPanelForm) sender;
				LMSControlPanel panel = form.ControlPanel;
				form.Closing -= new CancelEventHandler(form_Closing);
				form.Move -= new EventHandler(form_Move);
				form.MouseUp -= new MouseEventHandler(form_MouseUp);
				DockFloatingPanel(panel);
				m_ListOfFloatingPanels.Remove(panel.ID);
			}
		}

		/// <summary>
		/// Follows the parent's colour, with AgateGray as the fallback when there is no parent.
		/// </summary>
		public override Color BackColor {
			get {
				if(Parent != null)
					return Parent.BackColor;
				else
					return RALVONOColor.AgateGray;
			}
		}

		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated (e);
			// Gives the native window the control's ToString text.
			WindowsAPI.SetWindowText(Handle, this.ToString());
		}

		/// <summary>
		/// Highlights only the placeholder with the form's ID, and marks it dockable while the
		/// form's top-left corner, in client coordinates, lies inside it. Every other placeholder
		/// is reset to the normal colour.
		/// </summary>
		private void form_Move(object sender, EventArgs e) {
			if (sender is FloatingPanelForm) {
				FloatingPanelForm form = (FloatingPanelForm) sender;
				LMSControlPanel panel = form.ControlPanel;
				foreach(Control c in Controls ) {
					if(c is PanelPlaceHolder) {
						PanelPlaceHolder placeHolder = (PanelPlaceHolder)c;
						Rectangle bounds = RectangleToClient(form.Bounds);
						if(placeHolder.ID == panel.ID) {
							if (placeHolder.Bounds.Contains(bounds.Location)) {
								placeHolder.BackColor = RALVONOColor.B08;
								placeHolder.IsDockable = true;
							}
							else {
								placeHolder.BackColor = RALVONOColor.B04;
								placeHolder.IsDockable = false;
							}
						}
						else {
							placeHolder.BackColor = RALVONOColor.B04;
							placeHolder.IsDockable = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// On release, a drop outside the placeholder collapses a normal, non-collapsed placeholder
		/// and shows the form's shadow; a drop onto it closes the form, which docks it through
		/// form_Closing.
		/// </summary>
		private void form_MouseUp(object sender, MouseEventArgs e) {
			if (sender is FloatingPanelForm) {
				FloatingPanelForm form = (FloatingPanelForm) sender;
				LMSControlPanel panel = form.ControlPanel;
				foreach(Control c in Controls ) {
					if(c is PanelPlaceHolder) {
						PanelPlaceHolder placeHolder = (PanelPlaceHolder)c;
						if(placeHolder.ID == panel.ID) {
							if(!placeHolder.IsDockable) {
								if( (placeHolder.PanelStyle == ControlPanelStyle.Normal) && (placeHolder.PanelState != ControlPanelState.Collapsed)) {
									form.ShowShadow();
									placeHolder.Collapse();
									break;
								}
							} else {
								if(placeHolder.IsDockable) {
									form.Close();
									break;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Double-clicking a placeholder whose panel is still floating closes that form and so
		/// docks the panel.
		/// </summary>
		private void panel_DoubleClick(object sender, EventArgs e) {
			LMSControlPanel panel = (LMSControlPanel) sender;
			if (m_ListOfFloatingPanels.ContainsKey(panel.ID)){
				FloatingPanelForm form = (FloatingPanelForm) m_ListOfFloatingPanels[panel.ID];
				form.Close();
			}
		}

		/// <summary>
		/// Keeps the placeholder's caption in step with the floating panel's text.
		/// </summary>
		private void panel_TextChanged(object sender, EventArgs e) {
			LMSControlPanel panel = (LMSControlPanel) sender;
			foreach (Control c in Controls) {
				if (c is PanelPlaceHolder) {
					PanelPlaceHolder placeHolder = (PanelPlaceHolder)c;
					if (placeHolder.ID == panel.ID) {
						placeHolder.Text = panel.Text;
					}
				}
			}
		}

		/// <summary>
		/// Shifts every other control that starts at or below the sender, as long as its shifted
		/// top still lies at or below the sender's bottom. With the sender at Y 0 and height 50
		/// after collapsing, a control at 100 with nDifference -50 moves to 50.
		/// </summary>
		private void MoveControls(Control sender, int nDifference) {
			if(GUIRender.DebugFlag1) {
				MoveControlsNoSpacing(sender, nDifference);
				return;
			}

			foreach (Control c in Controls) {
				if(c!=sender) {
					if (c.Location.Y >= sender.Location.Y) {
						if (c.Location.Y + nDifference >= sender.Location.Y + sender.Size.Height) {
							c.Location = new Point(c.Location.X,c.Location.Y + nDifference);
						}
					}
				}
			}
		}

		/// <summary>
		/// Also forces each child to full width at X 0, then closes any gaps left by the shift.
		/// </summary>
		private void MoveControlsNoSpacing(Control sender, int nDifference) {
			List<Control> sortList = new List<Control>();
			foreach (Control c in Controls) {
				sortList.Add(c);
				c.Width = Width;
				c.Location = new Point(0, c.Location.Y);
				if(c != sender) {
					if (c.Location.Y >= sender.Location.Y) {
						if (c.Location.Y + nDifference >= sender.Location.Y + sender.Size.Height) {
							c.Location = new Point(c.Location.X, c.Location.Y + nDifference);
						}
					}
				}
			}
			// After sorting by Y, each control is placed directly below the one before it, so the
			// first control keeps its Y and the rest touch.
			sortList.Sort(delegate(Control p1, Control p2) { return p1.Location.Y.CompareTo(p2.Location.Y); });

			Control prev = null;
			foreach (Control c in sortList) {
				if(prev != null) {
					c.Top = prev.Bottom;
				}
				prev = c;
			}
		}

		/// <summary>
		/// Returns every child ordered by top edge; List.Sort is unstable, so controls with equal Y
		/// have no set order.
		/// </summary>
		public List<Control> GetPanelsSorted() {
			List<Control> sortList = new List<Control>();
			foreach (Control c in Controls) {
				sortList.Add(c);
			}
			sortList.Sort(delegate(Control p1, Control p2) { return p1.Location.Y.CompareTo(p2.Location.Y); });
			return sortList;
		}

		/// <summary>
		/// Runs up to one collapse per child, each time the layout check still reports overflow, so
		/// several panels can collapse in one call.
		/// </summary>
		public void UpdateAutoCollapsing(Control sender) {
			if (m_bAutomaticCollapsing) {
				for(int i=0;i<Controls.Count;i++) {
					if(!CheckLocations()) {
						DoAutomaticCollapsing(sender);	
					}
				}
			}
		}

		/// <summary>
		/// Collapses the visible, expanded, normal-style panel other than the sender whose bottom
		/// is lowest.
		/// </summary>
		private void DoAutomaticCollapsing(Control sender) {
			ArrayList panels = new ArrayList();
			foreach (Control c in Controls) {
				if (c is LMSControlPanel && c != sender) {
					LMSControlPanel p = (LMSControlPanel) c;
					if (p.PanelStyle == ControlPanelStyle.Normal && p.PanelState == ControlPanelState.Expanded && p.Visible) {
						panels.Add(p);
					}
				}
			}

			LMSControlPanel lastPanel = null;
			int lastBottom = 0;
			foreach (LMSControlPanel p in panels) {
				// The strict comparison keeps the first panel on ties, and one with Bottom of 0 or
				// less is never chosen.
				if (p.Bottom > lastBottom) {
					lastBottom = p.Bottom;
					lastPanel = p;
				}
			}      
			if (lastPanel != null) {
				lastPanel.PanelState = ControlPanelState.Collapsed;
			}
		}

		/// <summary>
		/// False as soon as any visible child's Bottom exceeds the container's own Bottom; true for
		/// an empty container.
		/// </summary>
		protected bool CheckLocations() {
			foreach (Control c in Controls) {
				if(c.Visible) {
					if (c.Bottom > Bottom) {
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// False if any visible control's top-left point lies inside the bounds of another control,
		/// visible or not.
		/// </summary>
		protected bool CheckContainsLocation() {
			foreach (Control c1 in Controls) {
				if(c1.Visible) {
					foreach (Control c2 in Controls) {
						if (c2 != c1) {
							if (c2.Bounds.Contains(c1.Location)) {
								return false;
							}
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Copies the panel's style, heights, state, bounds, text and animation settings to the
		/// placeholder, so the stack keeps the same layout.
		/// </summary>
		protected void AddPlaceHolder(LMSControlPanel panel) {
			PanelPlaceHolder placeHolder = new PanelPlaceHolder(panel.ID);
			placeHolder.PanelStyle = panel.PanelStyle;
			placeHolder.ExtendedHeight = panel.ExtendedHeight;
			placeHolder.PanelState = panel.PanelState;
			placeHolder.Location = panel.Location;
			placeHolder.Size = panel.Size;
			placeHolder.Text = panel.Text;
			placeHolder.Animation = panel.Animation;
			placeHolder.Steps = panel.Steps;
			// Reusing the child index keeps the placeholder in the panel's z-order slot.
			int index = Controls.GetChildIndex(panel);
			Controls.Remove(panel);
			Controls.Add(placeHolder);
			Controls.SetChildIndex(placeHolder, index);
		}

		/// <summary>
		/// Puts the panel back where its placeholder is and disposes the placeholder; with no
		/// matching placeholder, nothing is added.
		/// </summary>
		private void DockFloatingPanel(LMSControlPanel panel) {
			ArrayList locations = new ArrayList();
			ArrayList sizes = new ArrayList();
			foreach (Control c in panel.Controls) {
				Point p = c.Location;
				Size s = c.Size;
				locations.Add(p);
				sizes.Add(s);
			}

			bool bReplace = false;
			PanelPlaceHolder placeHolder = null;
			foreach (Control c in Controls) {
				if (c is PanelPlaceHolder) {
					PanelPlaceHolder p = (PanelPlaceHolder) c;
					if (p.ID == panel.ID) {
						bReplace = true;
						placeHolder = p;
						// Re-expands the placeholder if the panel is expanded, since a drop
						// outside it may have collapsed it.
						if (panel.PanelState == ControlPanelState.Expanded) {
							placeHolder.PanelState = ControlPanelState.Expanded;
						}
						panel.Dock = DockStyle.None;
						panel.FloatingState = false;
						panel.Location = placeHolder.Location;
						panel.Size = placeHolder.Size;
						break;
					}
				}
			}

			// Child layout is restored by index after re-adding, as when floating.
			if (bReplace && placeHolder != null) {
				int index = Controls.GetChildIndex(placeHolder);
				Controls.Remove(placeHolder);
				placeHolder.Dispose();
				panel.Steps /= 2;
				Controls.Add(panel);
				Controls.SetChildIndex(panel, index);

				int i = 0;
				foreach (Control c in panel.Controls) {
					Point p = (Point) locations[i];
					Size s = (Size) sizes[i];
					c.Location = p;
					c.Size = s;
					i++;
				}
			}
		}

		#region Private Attributes
		private bool m_bAutomaticCollapsing = false;
		/// <summary>
		/// Maps a floating panel's ID to its FloatingPanelForm while it floats.
		/// </summary>
		private Hashtable m_ListOfFloatingPanels;
		/// <summary>
		/// Scroll-drag state: whether a drag is active, the press point, and the window's current
		/// vertical offset.
		/// </summary>
		private bool Dragging;
		private Point DragStart;
		private int DragOffsetY;
		#endregion

		#region Public Attributes
		/// <summary>
		/// Read by UpdateAutoCollapsing, which does nothing while this is false.
		/// </summary>
		[DefaultValue(""),Description("With AutomaticCollapsing, the container tries to collapse unvisible control panels."),Browsable(true)]
		[Category("Container")]
		public bool AutomaticCollapsing {
			get { return m_bAutomaticCollapsing; }
			set{ m_bAutomaticCollapsing = value; }
		}
		#endregion
	}
}
