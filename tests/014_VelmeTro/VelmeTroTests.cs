/*
 * Tests the VelmeTro controls on a UI thread. Each test builds a control, usually on a shown form
 * so that handles and layout exist. It drives the control through protected handlers called by
 * reflection, window messages or the public API, and copies the results into locals that are
 * asserted once UiThread.Run has returned. Controls that act on timers are driven by pumping
 * Application.DoEvents in a sleep loop for a fixed time. The Subject and Observer change tracking,
 * menu command order and a drawing helper are covered without forms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VelmeTro.BaseControls;
using VelmeTro.GUI;
using VelmeTro.General;
using VelmeTro.Pattern;
using VelmeTro.SubControls;
using Xunit;

namespace Tests.VelmeTroTests
{
	public class FormTests
	{
		[Fact]
		public void FormShowsButtonAndLabelAndTheButtonGetsTheClick()
		{
			// Written on the UI thread and checked only after Run returns.
			int clicks = 0;
			UiThread.Run(() =>
			{
				using (LMSForm form = new LMSForm())
				{
					LMSLabel label = new LMSLabel();
					label.Text = "Channel";
					label.Location = new Point(10, 30);
					LMSButton button = new LMSButton();
					button.Text = "Apply";
					button.Location = new Point(10, 60);
					button.Click += delegate { clicks++; };
					form.Controls.Add(label);
					form.Controls.Add(button);
					form.Size = new Size(200, 120);
					form.Show();
					// Show creates the handles; DoEvents lets the pending layout and paint
					// messages run before the checks.
					Application.DoEvents();

					Assert.True(form.Visible);
					Assert.True(button.Visible && label.Visible);
					using (Bitmap bmp = new Bitmap(form.Width, form.Height))
					{
						// Rendering into a bitmap runs the paint code of the form and its
						// controls; an exception thrown there fails the test.
						form.DrawToBitmap(bmp, new Rectangle(Point.Empty, form.Size));
					}
					// A left press and release in the button, through its window procedure.
					int at = (10 << 16) | 10;
					// lParam carries y in the high word and x in the low word, so (10 << 16) | 10
					// is the point (10, 10); 0x0201 and 0x0202 are WM_LBUTTONDOWN and
					// WM_LBUTTONUP, and wParam 1 marks the left button as held.
					VelmeTro.Win32.WindowsAPI.SendMessage(button.Handle, 0x0201, 1, at);
					VelmeTro.Win32.WindowsAPI.SendMessage(button.Handle, 0x0202, 0, at);
					Application.DoEvents();
					form.Close();
				}
			});
			// One press and release pair must give exactly one Click.
			Assert.Equal(1, clicks);
		}
	}

	public class MessageBoxTests
	{
		/// <summary>
		/// Show blocks in a modal loop, and a WinForms timer ticks inside that loop; every 50 ms it
		/// looks for the visible box among the open forms and clicks the button whose DialogResult
		/// matches. It stops itself first so the button is not clicked twice, and the method
		/// returns whatever Show returned.
		/// </summary>
		private static DialogResult ShowAndPress(MessageBoxButtons buttons, DialogResult press)
		{
			DialogResult result = DialogResult.None;
			UiThread.Run(() =>
			{
				Timer timer = new Timer();
				timer.Interval = 50;
				timer.Tick += delegate
				{
					foreach (Form open in Application.OpenForms)
					{
						LMSMessageBox box = open as LMSMessageBox;
						if (box == null || !box.Visible)
							continue;
						timer.Stop();
						foreach (LMSButton button in box.Buttons)
							if (button.DialogResult == press)
								button.PerformClick();
						return;
					}
				};
				timer.Start();
				result = LMSMessageBox.Show("Delete the experiment?", "Delete", buttons, MessageBoxIcon.Question);
				timer.Dispose();
			});
			return result;
		}

		[Fact]
		public void ShowReturnsThePressedButton()
		{
			Assert.Equal(DialogResult.No, ShowAndPress(MessageBoxButtons.YesNoCancel, DialogResult.No));
		}
	}

	public class TrackBarTests
	{
		[Fact]
		public void KeyMovesTheValueWithinTheRangeAndRaisesValueChanged()
		{
			int events = 0;
			int value = -1;
			UiThread.Run(() =>
			{
				using (Form form = new Form())
				{
					RALVONOTrackBar bar = new RALVONOTrackBar();
					// With UpdateFrequency −1 both ValueChanged events are counted without pumping
					// messages, so they are raised at once.
					bar.UpdateFrequency = -1;
					bar.Minimum = 0;
					bar.Maximum = 50;
					bar.SmallChange = 5;
					form.Controls.Add(bar);
					form.Show();
					bar.ValueChanged += delegate { events++; };
					// Setting 48 raises the first event; Right adds SmallChange 5, which gives 53,
					// and that is held at Maximum 50 with a second event.
					bar.Value = 48;
					bar.Focus();
					SendKey(bar, Keys.Right);
					value = bar.Value;
					form.Close();
				}
			});
			Assert.Equal(50, value);
			Assert.Equal(2, events);
		}

		[Fact]
		public void TrackerGrabbedOffItsCentreAndReleasedInPlaceKeepsTheValue()
		{
			int value = -1;
			UiThread.Run(() =>
			{
				using (Form form = new Form())
				{
					RALVONOTrackBar bar = new RALVONOTrackBar();
					bar.UpdateFrequency = -1;
					bar.Minimum = 0;
					bar.Maximum = 200;
					bar.Width = 230;
					form.Width = 300;
					form.Controls.Add(bar);
					form.Show();
					bar.Value = 100;
					bar.Refresh();
					// Read after Refresh, so the rectangle matches the tracker's drawn position
					// for Value 100.
					Rectangle tracker = (Rectangle)typeof(RALVONOTrackBar).GetField("m_RectTracker", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(bar);
					// Pressed and released three pixels right of the tracker's centre.
					MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, tracker.Left + tracker.Width / 2 + 3, tracker.Top + tracker.Height / 2, 0);
					// Down and up land on the same point with no move between them, so a value
					// taken from the click point would shift by the 3-pixel offset; 100 is
					// expected.
					foreach (string name in new string[] { "OnMouseDown", "OnMouseUp" })
						typeof(RALVONOTrackBar).GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(MouseEventArgs) }, null)
							.Invoke(bar, new object[] { e });
					value = bar.Value;
					form.Close();
				}
			});
			Assert.Equal(100, value);
		}

		[Fact]
		public void TwoQuickKeysEndWithValueChangedForTheLastValue()
		{
			int seen = -1;
			int value = -1;
			UiThread.Run(() =>
			{
				using (Form form = new Form())
				{
					RALVONOTrackBar bar = new RALVONOTrackBar();
					// 200 sets a throttle, and the 250 ms sleep keeps the first key clear of any
					// earlier interval.
					bar.UpdateFrequency = 200;
					bar.Minimum = 0;
					bar.Maximum = 50;
					bar.SmallChange = 5;
					form.Controls.Add(bar);
					form.Show();
					bar.ValueChanged += delegate { seen = bar.Value; };
					System.Threading.Thread.Sleep(250);
					// The second key comes within the throttle interval of the first.
					SendKey(bar, Keys.Right);
					SendKey(bar, Keys.Right);
					// Pumps messages for 600 ms, well past the 200 ms interval, so any held-back
					// ValueChanged has run; two steps of 5 from 0 give 10, and the last event must
					// report 10.
					DateTime end = DateTime.Now.AddMilliseconds(600);
					while (DateTime.Now < end)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(10);
					}
					value = bar.Value;
					form.Close();
				}
			});
			Assert.Equal(10, value);
			Assert.Equal(10, seen);
		}

		/// <summary>
		/// The reflected Control.OnKeyDown is invoked virtually, so the bar's own override runs
		/// without any key message going through the window.
		/// </summary>
		private static void SendKey(Control control, Keys key)
		{
			typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(control, new object[] { new KeyEventArgs(key) });
		}
	}

	public class DrawTests
	{
		[Fact]
		public void DisabledImageKeepsHalfTransparentPixelsSeeThrough()
		{
			Color drawn;
			// Both bitmaps use 32 bpp ARGB so the source alpha of 128 is kept and blended onto the
			// white target.
			using (Bitmap icon = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
			using (Bitmap target = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
			{
				// A half transparent light gray edge pixel, as anti-aliased icons have.
				icon.SetPixel(0, 0, Color.FromArgb(128, 200, 200, 200));
				using (Graphics g = Graphics.FromImage(target))
				{
					g.Clear(Color.White);
					VelmeTro.Drawing.Draw.DisabledImage(g, icon, Point.Empty, Color.White);
				}
				drawn = target.GetPixel(0, 0);
			}
			// Dimmed to 110 and half covering white gives about 182; an opaque pixel gives 110.
			Assert.InRange(drawn.R, 170, 195);
		}

		[Fact]
		public void DefaultFontStaysUsableAfterTheSizeChanges()
		{
			// The font fetched before the size changes is measured afterwards; if it had been
			// disposed along the way, MeasureString would throw.
			Font font = FontHelper.GetDefaultFont();
			FontHelper.IncreaseFontSize();
			FontHelper.DecreaseFontSize();
			using (Bitmap bitmap = new Bitmap(10, 10))
			using (Graphics g = Graphics.FromImage(bitmap))
				Assert.True(g.MeasureString("Text", font).Width > 0);
		}
	}

	public class WorkflowBarTests
	{
		[Fact]
		public void RemovedWorkflowItemLeavesNoGap()
		{
			int firstX = 0, secondX = 0;
			UiThread.Run(() =>
			{
				RALVONOWorkflowBar bar = new RALVONOWorkflowBar();
				WorkflowItem first = new WorkflowItem(), second = new WorkflowItem();
				bar.WorkflowItems.Add(first);
				bar.WorkflowItems.Add(second);
				// The first item's label X is noted; once that item is removed, the second item
				// must take the same X.
				firstX = first.m_LabelRectangle.X;
				bar.WorkflowItems.Remove(first);
				secondX = second.m_LabelRectangle.X;
			});
			Assert.Equal(firstX, secondX);
		}
	}

	public class TextBoxTests
	{
		[Fact]
		public void AutoSubmitFiresOnceAfterTheTypingPause()
		{
			int submits = 0;
			UiThread.Run(() =>
			{
				using (Form form = new Form())
				{
					RALVONOTextBox box = new RALVONOTextBox();
					// Turned off so that closing the form cannot add a submit of its own.
					box.SubmitTextOnLostFocus = false;
					box.SubmitInterval = 50;
					box.TextSubmitted += delegate { submits++; };
					form.Controls.Add(box);
					form.Show();
					// AutoSubmit is set before Text, so the text change starts the 50 ms submit
					// timer; the 600 ms pump spans many intervals, yet exactly one submit is
					// expected.
					box.AutoSubmit = true;
					box.Text = "12";
					DateTime end = DateTime.Now.AddMilliseconds(600);
					while (DateTime.Now < end)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(10);
					}
					form.Close();
				}
			});
			Assert.Equal(1, submits);
		}
	}

	public class ListBoxTests
	{
		[Fact]
		public void DataTableAsDataSourceListsItsRows()
		{
			int items = -1;
			UiThread.Run(() =>
			{
				using (Form form = new Form())
				{
					RALVONOListBox list = new RALVONOListBox();
					form.Controls.Add(list);
					form.Show();
					System.Data.DataTable table = new System.Data.DataTable();
					table.Columns.Add("Name");
					table.Rows.Add("Red");
					table.Rows.Add("Green");
					// Each of the two rows becomes an item shown by its Name column.
					list.DisplayMember = "Name";
					list.DataSource = table;
					items = list.Items.Count;
					form.Close();
				}
			});
			Assert.Equal(2, items);
		}
	}

	public class ScrollBarTests
	{
		[Fact]
		public void ClicksOnTheArrowsAndTheTrackStepAndStopAtTheEnds()
		{
			int value = 0, events = 0, atEnd = 0;
			UiThread.Run(() =>
			{
				using (Form form = new Form())
				{
					LMSHScrollBar bar = new LMSHScrollBar();
					bar.Size = new Size(200, 20);
					bar.Minimum = 0;
					bar.Maximum = 100;
					bar.SmallChange = 1;
					bar.LargeChange = 10;
					bar.ValueChanged += delegate { events++; };
					form.Controls.Add(bar);
					form.Show();
					// Bar is 200 wide: the press at x 190 near the right end steps by SmallChange
					// to 1, and the press at 150 in the track steps by LargeChange to 11.
					MethodInvoke(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 190, 10, 0));
					MethodInvoke(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 190, 10, 0));
					MethodInvoke(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 150, 10, 0));
					MethodInvoke(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 150, 10, 0));
					value = bar.Value;
					// 500 lies beyond Maximum and ends at 100, raising the third ValueChanged
					// (after 1 and 11).
					bar.Value = 500;
					atEnd = bar.Value;
					form.Close();
				}
			});
			Assert.Equal(11, value);
			Assert.Equal(100, atEnd);
			Assert.Equal(3, events);
		}

		/// <summary>
		/// Looked up on the runtime type with a MouseEventArgs parameter, so the control's own
		/// handler is found and not another overload.
		/// </summary>
		private static void MethodInvoke(Control control, string name, MouseEventArgs e)
		{
			control.GetType().GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(MouseEventArgs) }, null)
				.Invoke(control, new object[] { e });
		}
	}

	public class ContextMenuTests
	{
		[Fact]
		public void ChosenEntryRunsItsClickAfterItsUpdate()
		{
			string order = "";
			UiThread.Run(() =>
			{
				MenuCommand command = new MenuCommand("Load ROIs");
				command.Update += delegate { order += "U"; };
				command.Click += delegate { order += "C"; };
				MenuCommandCollection commands = new MenuCommandCollection();
				int inserted = 0;
				// Inserted fires once for the single Add.
				commands.Inserted += delegate { inserted++; };
				commands.Add(command);
				Assert.Equal(1, inserted);
				// PerformClick raises Update before Click, which gives "UC".
				command.PerformClick();
			});
			Assert.Equal("UC", order);
		}
	}

	public class ObserverTests
	{
		[Fact]
		public void ObserverHearsOnlyRealChangesOfItsEntry()
		{
			Subject subject = new Subject();
			SubjectID gain = subject.AddEntry("Gain", 1);
			SubjectID offset = subject.AddEntry("Offset", 0);
			Observer observer = new Observer();
			int updates = 0;
			observer.UpdateEvent += delegate { updates++; };
			// Registered for gain only.
			observer.Register(gain);
			ulong status = subject.Status;

			// Setting gain to the value it already holds, and changing offset, which is not
			// watched, must raise no update.
			gain.Value = 1;
			offset.Value = 5;
			Assert.Equal(0, updates);
			gain.Value = 2;
			Assert.Equal(1, updates);
			Assert.Equal(2, observer.GetValue(gain));
			// Status has grown after the real change.
			Assert.True(subject.Status > status);
			// Adding an entry under a name that already exists returns null.
			Assert.Null(subject.AddEntry("Gain", 3));
		}
	}

	public class ControlPanelTests
	{
		[Fact]
		public void CollapseShrinksToTheCaptionAndExpandRestoresTheHeight()
		{
			string states = "";
			int collapsed = 0, expanded = 0;
			UiThread.Run(() =>
			{
				using (Form form = new Form())
				{
					LMSControlPanel panel = new LMSControlPanel();
					panel.PanelStyle = ControlPanelStyle.Collapsible;
					panel.Size = new Size(200, 150);
					panel.ExtendedChanged += (s, e) => states += ((LMSControlPanel.ExtendedChangedArgs)e).IsExtended ? "E" : "C";
					form.Controls.Add(panel);
					form.Show();
					Application.DoEvents();
					panel.Collapse();
					collapsed = panel.Height;
					Assert.Equal(ControlPanelState.Collapsed, panel.PanelState);
					// A second Collapse on a collapsed panel raises no event, so states ends as
					// "CE" and not "CCE".
					panel.Collapse();
					panel.Expand();
					expanded = panel.Height;
					Assert.Equal(ControlPanelState.Expanded, panel.PanelState);
					form.Close();
				}
			});
			Assert.True(collapsed < 40);
			// Expand restores the 150 height the panel had before it collapsed.
			Assert.Equal(150, expanded);
			Assert.Equal("CE", states);
		}
	}

	public class ToolBarTests
	{
		/// <summary>
		/// Down and up at (2, 2), inside the button, through its own handlers.
		/// </summary>
		private static void Press(Control button)
		{
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0);
			foreach (string name in new string[] { "OnMouseDown", "OnMouseUp" })
				button.GetType().GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(MouseEventArgs) }, null)
					.Invoke(button, new object[] { e });
		}

		[Fact]
		public void ClickedButtonIsReportedAndOnlyOneTriStateButtonStaysChecked()
		{
			string reported = "";
			bool firstChecked = true, secondChecked = false, pushChecked = false;
			UiThread.Run(() =>
			{
				using (Form form = new Form())
				{
					LMSToolBar bar = new LMSToolBar();
					ToolBarBtn first = new ToolBarBtn();
					first.Name = "first";
					first.Style = ToolBarBtnStyle.TriStateButton;
					ToolBarBtn second = new ToolBarBtn();
					second.Name = "second";
					second.Style = ToolBarBtnStyle.TriStateButton;
					ToolBarBtn push = new ToolBarBtn();
					push.Name = "push";
					push.Style = ToolBarBtnStyle.PushButton;
					bar.Buttons.Add(first);
					bar.Buttons.Add(second);
					bar.Buttons.Add(push);
					bar.ButtonClick += (s, e) => reported += ((LMSToolBar.ToolBarBtnClickEventArgs)e).Button.Name + ";";
					form.Controls.Add(bar);
					form.Show();
					Press(first);
					Press(second);
					Press(push);
					firstChecked = first.CheckState;
					secondChecked = second.CheckState;
					pushChecked = push.CheckState;
					form.Close();
				}
			});
			Assert.Equal("first;second;push;", reported);
			// Pressing the second tri-state button leaves the first unchecked, while the push
			// button reports checked after its press.
			Assert.False(firstChecked);
			Assert.True(secondChecked);
			Assert.True(pushChecked);
		}
	}

	public class MultipleRangeBarTests
	{
		[Fact]
		public void AfterRemovingTheFirstBarTheBarsAreActivatedByTheirNewPositions()
		{
			int active = -2;
			UiThread.Run(() =>
			{
				using (Form form = new Form())
				{
					LMSMultipleRangeBar bars = new LMSMultipleRangeBar();
					bars.Size = new Size(300, 20);
					form.Controls.Add(bars);
					form.Show();
					bars.AddControl();
					bars.AddControl();
					bars.AddControl();
					// After index 0 is removed, the remaining two bars take indices 0 and 1, so
					// ActivateRangeBar(1) must select the one now at 1.
					bars.RemoveControl(0);
					bars.ActivateRangeBar(1);
					active = bars.ActiveControl();
					form.Close();
				}
			});
			Assert.Equal(1, active);
		}
	}

	public class MultipleTrackBarTests
	{
		/// <summary>Value1 after the bottom (left) marker is grabbed at the given distances from its centre and dragged 40 pixels up (left).</summary>
		private static int DraggedValue1(Orientation orientation, int across, int along)
		{
			int value = -1;
			UiThread.Run(() =>
			{
				using (Form form = new Form())
				{
					LMSMultipleTrackBar bar = new LMSMultipleTrackBar();
					bar.Orientation = orientation;
					bar.Size = orientation == Orientation.Vertical ? new Size(40, 300) : new Size(300, 40);
					bar.OuterMax1 = 255;
					bar.OuterMax2 = 255;
					bar.Value3 = 255;
					bar.Value1 = 100;
					form.Size = new Size(400, 400);
					form.Controls.Add(bar);
					form.Show();
					bar.Refresh();
					Rectangle marker = (Rectangle)typeof(LMSMultipleTrackBar).GetField("LeftMarkerRect", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(bar);
					Point centre = new Point(marker.Left + marker.Width / 2, marker.Top + marker.Height / 2);
					// across is perpendicular to the bar's axis and along runs with it, so the
					// same pair of offsets describes a grab on either orientation.
					Point grab = orientation == Orientation.Vertical ? new Point(centre.X + across, centre.Y + along) : new Point(centre.X + along, centre.Y + across);
					Point drop = orientation == Orientation.Vertical ? new Point(grab.X, grab.Y - 40) : new Point(grab.X - 40, grab.Y);
					// Move and Up both go to the drop point, 40 pixels further along the axis than
					// the grab.
					foreach (string name in new string[] { "OnMouseDown", "OnMouseMove", "OnMouseUp" })
					{
						Point at = name == "OnMouseDown" ? grab : drop;
						typeof(LMSMultipleTrackBar).GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(MouseEventArgs) }, null)
							.Invoke(bar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
					}
					value = bar.Value1;
					form.Close();
				}
			});
			return value;
		}

		[Fact]
		public void MarkerDraggedTheSameDistanceEndsAtTheSameValueWhereverItWasGrabbed()
		{
			foreach (Orientation orientation in new Orientation[] { Orientation.Vertical, Orientation.Horizontal })
				Assert.Equal(DraggedValue1(orientation, -3, -2), DraggedValue1(orientation, 3, 2));
		}

		[Fact]
		public void Value1SetBeforeValue3OnAFreshBarIsKept()
		{
			int value1 = -1, value3 = -1;
			UiThread.Run(() =>
			{
				using (LMSMultipleTrackBar bar = new LMSMultipleTrackBar())
				{
					bar.OuterMax1 = 255;
					bar.OuterMax2 = 255;
					// Value1 is set while Value3 still holds its initial value; 10 must remain
					// after Value3 becomes 200.
					bar.Value1 = 10;
					bar.Value3 = 200;
					value1 = bar.Value1;
					value3 = bar.Value3;
				}
			});
			Assert.Equal(10, value1);
			Assert.Equal(200, value3);
		}
	}

	public class ComboBoxTests
	{
		[Fact]
		public void EditedTextIsTakenWhenFocusMovesOnAndFocusStaysThere()
		{
			string text = null;
			bool otherFocused = false;
			UiThread.Run(() =>
			{
				using (Form form = new Form())
				{
					RALVONOComboBox combo = new RALVONOComboBox();
					combo.ReadOnly = false;
					TextBox other = new TextBox();
					other.Top = 60;
					form.Controls.Add(combo);
					form.Controls.Add(other);
					form.Show();
					form.Activate();
					combo.Focus();
					Application.DoEvents();
					// textbox is the combo's inner edit control, and setting its Text stands for
					// typing into it.
					Control box = (Control)typeof(RALVONOComboBox).GetField("textbox", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(combo);
					box.Text = "Channel 2";
					// Moving focus on must copy the edited text into combo.Text, and the focus
					// must end up on other.
					other.Focus();
					Application.DoEvents();
					text = combo.Text;
					otherFocused = other.Focused;
					form.Close();
				}
			});
			Assert.Equal("Channel 2", text);
			Assert.True(otherFocused);
		}
	}

	public class LinkLabelTests
	{
		[Fact]
		public void LeftClickRaisesLinkClickedAndOnAnEmptyLabelNothing()
		{
			int clicks = 0;
			UiThread.Run(() =>
			{
				using (Form form = new Form())
				{
					LMSLinkLabel label = new LMSLinkLabel();
					label.LinkClicked += delegate { clicks++; };
					form.Controls.Add(label);
					form.Show();
					MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
					// Invoked virtually through the base method, so the label's own override
					// handles the click.
					System.Reflection.MethodInfo mouseUp = typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
					label.Text = "Help";
					mouseUp.Invoke(label, new object[] { left });
					label.Text = "";
					// The same click on the empty label raises nothing, leaving the count at 1.
					mouseUp.Invoke(label, new object[] { left });
					form.Close();
				}
			});
			Assert.Equal(1, clicks);
		}
	}

	public class TreeViewTests
	{
		[Fact]
		public void PostedUserMessageArrivesLaterThroughThePostMessageEvent()
		{
			int wParam = 0, lParam = 0, before = -1;
			UiThread.Run(() =>
			{
				using (Form form = new Form())
				{
					BaseTreeView tree = new BaseTreeView();
					form.Controls.Add(tree);
					form.Show();
					tree.PostMessage += m => { wParam = m.WParam.ToInt32(); lParam = m.LParam.ToInt32(); };
					tree.PostUserDefMessage(7, 9);
					// The message is posted, not sent, so the handler has not run yet and before
					// stays 0; DoEvents then delivers 7 and 9.
					before = wParam;
					Application.DoEvents();
					form.Close();
				}
			});
			Assert.Equal(0, before);
			Assert.Equal(7, wParam);
			Assert.Equal(9, lParam);
		}
	}
}
