using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelmeTro.GUI
{
	/// <summary>
	/// A message box in the library's look: an <see cref="LMSForm"/> with an optional icon, the
	/// text in an <see cref="LMSLabel"/> and one <see cref="LMSButton"/> per answer. Show opens it
	/// modally and returns the answer of the button pressed (Cancel, or No when there is no
	/// Cancel, for closing it otherwise).
	/// </summary>
	public class LMSMessageBox : LMSForm
	{
		private const int c_Margin = 12;
		private const int c_ButtonGap = 8;
		private const int c_MinTextWidth = 200;
		private const int c_MaxTextWidth = 500;

		private LMSLabel m_Label;
		private PictureBox m_Icon;
		private LMSButton[] m_Buttons;

		private LMSMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			Text = caption ?? string.Empty;
			ShowInTaskbar = false;
			MinimizeButton = false;
			MaximizeButton = false;
			HelpIcon = false;
			Resizeable = false;

			int left = c_Margin;
			int top = m_CaptionHeight + c_Margin;

			Icon systemIcon = GetSystemIcon(icon);
			if (systemIcon != null)
			{
				m_Icon = new PictureBox();
				m_Icon.Image = systemIcon.ToBitmap();
				m_Icon.SizeMode = PictureBoxSizeMode.AutoSize;
				m_Icon.BackColor = Color.Transparent;
				m_Icon.Location = new Point(left, top);
				Controls.Add(m_Icon);
				left = m_Icon.Right + c_Margin;
			}

			m_Label = new LMSLabel();
			m_Label.AutoSize = false;
			m_Label.Text = text ?? string.Empty;
			m_Label.TextAlign = ContentAlignment.MiddleLeft;
			Size textSize;
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				textSize = Size.Ceiling(g.MeasureString(m_Label.Text, m_Label.Font, c_MaxTextWidth));
			}
			textSize.Width = Math.Max(c_MinTextWidth, textSize.Width + 4);
			if (m_Icon != null)
				textSize.Height = Math.Max(textSize.Height, m_Icon.Height);
			m_Label.Location = new Point(left, top);
			m_Label.Size = textSize;
			Controls.Add(m_Label);

			DialogResult[] results = GetResults(buttons);
			m_Buttons = new LMSButton[results.Length];
			int buttonTop = m_Label.Bottom + c_Margin;
			int buttonsWidth = 0;
			for (int i = 0; i < results.Length; i++)
			{
				LMSButton button = new LMSButton();
				button.Text = results[i].ToString();
				button.DialogResult = results[i];
				m_Buttons[i] = button;
				buttonsWidth += button.Width + (i > 0 ? c_ButtonGap : 0);
			}

			int width = Math.Max(m_Label.Right + c_Margin, buttonsWidth + 2 * c_Margin);
			int x = width - c_Margin - buttonsWidth;
			foreach (LMSButton button in m_Buttons)
			{
				button.Location = new Point(x, buttonTop);
				Controls.Add(button);
				x += button.Width + c_ButtonGap;
			}
			ClientSize = new Size(width, buttonTop + m_Buttons[0].Height + c_Margin);

			AcceptButton = m_Buttons[0];
			CancelButton = m_Buttons[m_Buttons.Length - 1];
			foreach (LMSButton button in m_Buttons)
			{
				if (button.DialogResult == DialogResult.Cancel || button.DialogResult == DialogResult.No)
				{
					CancelButton = button;
					break;
				}
			}
		}

		/// <summary>
		/// Centres the box over the owner's window (over the screen without one), kept inside the
		/// working area of that screen.
		/// </summary>
		private void PlaceOver(Control owner)
		{
			Form ownerForm = owner == null ? null : owner.FindForm() ?? owner as Form;
			Rectangle area = ownerForm != null ? Screen.FromControl(ownerForm).WorkingArea : Screen.PrimaryScreen.WorkingArea;
			Rectangle over = ownerForm != null ? ownerForm.Bounds : area;
			int x = over.Left + (over.Width - Width) / 2;
			int y = over.Top + (over.Height - Height) / 2;
			x = Math.Max(area.Left, Math.Min(x, area.Right - Width));
			y = Math.Max(area.Top, Math.Min(y, area.Bottom - Height));
			StartPosition = FormStartPosition.Manual;
			Location = new Point(x, y);
		}

		/// <summary>
		/// The buttons of the box, in their order.
		/// </summary>
		public LMSButton[] Buttons
		{
			get { return m_Buttons; }
		}

		private static DialogResult[] GetResults(MessageBoxButtons buttons)
		{
			switch (buttons)
			{
				case MessageBoxButtons.OKCancel:
					return new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
				case MessageBoxButtons.AbortRetryIgnore:
					return new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
				case MessageBoxButtons.YesNoCancel:
					return new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
				case MessageBoxButtons.YesNo:
					return new DialogResult[] { DialogResult.Yes, DialogResult.No };
				case MessageBoxButtons.RetryCancel:
					return new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
			}
			return new DialogResult[] { DialogResult.OK };
		}

		private static Icon GetSystemIcon(MessageBoxIcon icon)
		{
			switch (icon)
			{
				case MessageBoxIcon.Error:
					return SystemIcons.Error;
				case MessageBoxIcon.Question:
					return SystemIcons.Question;
				case MessageBoxIcon.Warning:
					return SystemIcons.Warning;
				case MessageBoxIcon.Information:
					return SystemIcons.Information;
			}
			return null;
		}

		#region Show

		public static DialogResult Show(string text)
		{
			return Show(null, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		public static DialogResult Show(string text, string caption)
		{
			return Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
		{
			return Show(null, text, caption, buttons, MessageBoxIcon.None);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Show(null, text, caption, buttons, icon);
		}

		public static DialogResult Show(IWin32Window owner, string text)
		{
			return Show(owner, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption)
		{
			return Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
		{
			return Show(owner, text, caption, buttons, MessageBoxIcon.None);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			using (LMSMessageBox box = new LMSMessageBox(text, caption, buttons, icon))
			{
				box.PlaceOver(owner as Control);
				return box.ShowDialog(owner);
			}
		}

		#endregion
	}
}
