using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelmeTro.BaseControls
{
	/// <summary>
	/// Shows a popup form for an owner form and closes it when the user clicks outside it
	/// (through <see cref="PopupWindowHelperMessageFilter"/>), raising PopupCancel before and
	/// PopupClosed after closing.
	/// </summary>
	public class PopupWindowHelper : NativeWindow
	{
		private Form m_Popup;
		private Form m_Owner;
		private PopupWindowHelperMessageFilter m_Filter;

		public event PopupClosedEventHandler PopupClosed;
		public event PopupCancelEventHandler PopupCancel;

		public PopupWindowHelper()
		{
			m_Filter = new PopupWindowHelperMessageFilter(this);
			m_Filter.PopupCancel += new PopupCancelEventHandler(OnFilterPopupCancel);
		}

		/// <summary>
		/// Shows popup at the screen location, without taking the focus from owner's controls.
		/// </summary>
		public void ShowPopup(Form owner, Form popup, Point location)
		{
			m_Owner = owner;
			m_Popup = popup;
			Application.AddMessageFilter(m_Filter);
			popup.StartPosition = FormStartPosition.Manual;
			popup.Location = location;
			popup.Closed += new EventHandler(OnPopupClosed);
			popup.Show(owner);
			m_Filter.Popup = popup;
		}

		/// <summary>
		/// Closes the popup that is shown, if any.
		/// </summary>
		public void ClosePopup()
		{
			if (m_Popup != null && !m_Popup.IsDisposed)
				m_Popup.Close();
		}

		private void OnFilterPopupCancel(object sender, PopupCancelEventArgs e)
		{
			if (PopupCancel != null)
				PopupCancel(this, e);
		}

		private void OnPopupClosed(object sender, EventArgs e)
		{
			Form popup = (Form)sender;
			popup.Closed -= new EventHandler(OnPopupClosed);
			Application.RemoveMessageFilter(m_Filter);
			m_Filter.Popup = null;
			m_Popup = null;
			if (m_Owner != null && !m_Owner.IsDisposed)
				m_Owner.Activate();
			if (PopupClosed != null)
				PopupClosed(this, new PopupClosedEventArgs(popup));
		}
	}
}
