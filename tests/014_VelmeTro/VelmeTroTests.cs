using System;
using System.Drawing;
using System.Windows.Forms;
using VelmeTro.BaseControls;
using VelmeTro.GUI;
using VelmeTro.General;
using VelmeTro.Pattern;
using VelmeTro.SubControls;
using VelmeTro.Win32;
using Xunit;

namespace Tests.VelmeTroTests
{
	public class FormTests
	{
		[Fact]
		public void FormShowsButtonAndLabelAndTheButtonGetsTheClick()
		{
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
					Application.DoEvents();

					Assert.True(form.Visible);
					Assert.True(button.Visible && label.Visible);
					using (Bitmap bmp = new Bitmap(form.Width, form.Height))
					{
						form.DrawToBitmap(bmp, new Rectangle(Point.Empty, form.Size));
					}
					button.PerformClick();
					Application.DoEvents();
					form.Close();
				}
			});
			Assert.Equal(1, clicks);
		}
	}

	public class MessageBoxTests
	{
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
					bar.UpdateFrequency = -1;
					bar.Minimum = 0;
					bar.Maximum = 50;
					bar.SmallChange = 5;
					form.Controls.Add(bar);
					form.Show();
					bar.ValueChanged += delegate { events++; };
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

		private static void SendKey(Control control, Keys key)
		{
			typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(control, new object[] { new KeyEventArgs(key) });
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
					MethodInvoke(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 190, 10, 0));
					MethodInvoke(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 190, 10, 0));
					MethodInvoke(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 150, 10, 0));
					MethodInvoke(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 150, 10, 0));
					value = bar.Value;
					bar.Value = 500;
					atEnd = bar.Value;
					form.Close();
				}
			});
			Assert.Equal(11, value);
			Assert.Equal(100, atEnd);
			Assert.Equal(3, events);
		}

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
				commands.Inserted += delegate { inserted++; };
				commands.Add(command);
				Assert.Equal(1, inserted);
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
			observer.Register(gain);
			ulong status = subject.Status;

			gain.Value = 1;
			offset.Value = 5;
			Assert.Equal(0, updates);
			gain.Value = 2;
			Assert.Equal(1, updates);
			Assert.Equal(2, observer.GetValue(gain));
			Assert.True(subject.Status > status);
			Assert.Null(subject.AddEntry("Gain", 3));
		}
	}

	public class HelperTests
	{
		[Fact]
		public void MulDivRoundsWithA64BitIntermediateAndRefusesZero()
		{
			Assert.Equal(3, WindowsAPI.MulDiv(5, 3, 5));
			Assert.Equal(3, WindowsAPI.MulDiv(3, 5, 6));
			Assert.Equal(2, WindowsAPI.MulDiv(3, 5, 7));
			Assert.Equal(2000000000, WindowsAPI.MulDiv(2000000000, 2000000000, 2000000000));
			Assert.Equal(-1, WindowsAPI.MulDiv(1, 1, 0));
		}

		[Fact]
		public void TruncatedTextFitsAndEndsWithAnEllipsis()
		{
			using (Bitmap bmp = new Bitmap(10, 10))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				Font font = FontHelper.GetUnivers57Font(8F, FontStyle.Regular);
				string text = "A rather long channel name";
				Assert.Equal(text, StringHelpers.TruncateString(text, 1000, g, font));
				string cut = StringHelpers.TruncateString(text, 60, g, font);
				Assert.EndsWith("...", cut);
				Assert.True(g.MeasureString(cut, font).Width <= 60);
				Assert.StartsWith(cut.Substring(0, cut.Length - 3), text);
			}
		}

		[Fact]
		public void LightenStaysInTheColourRange()
		{
			Color c = RALVONOColorRange.Lighten(Color.FromArgb(128, 250, 10, 100), 10);
			Assert.Equal(Color.FromArgb(128, 255, 20, 110), c);
			Assert.Equal(Color.FromArgb(0, 0, 0), new RALVONOColorRange(Color.FromArgb(5, 5, 5)).Lighten(-20));
		}

		[Fact]
		public void ResourceTextsComeFromTheTableAndUnknownKeysStayKeys()
		{
			Assert.Equal("Preview", ResourceObjects.Instance.GetString("ImageToolViewer_Preview"));
			Assert.Equal("ID_Nothing", ResourceObjects.Instance.GetString("ID_Nothing"));
		}
	}
}
