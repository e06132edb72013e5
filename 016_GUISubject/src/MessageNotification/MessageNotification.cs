namespace GUISubject.MessageNotification
{
	/// <summary>
	/// An enumeration specifying the buttons to display on a message box.
	/// </summary>
	public enum MessageConfirmationAction
	{
		/// <summary>
		/// The message box displays no buttons.
		/// This button value corresponds to the only enumeration value in the MessageBoxButton enumeration in WPF.
		/// (http://msdn.microsoft.com/en-us/library/system.windows.messageboxbutton.aspx)
		/// This button value has been added _only_ to have the same enumeration values as in WPF
		/// (I think the MessageBox.Show must be called with the value "null" to get the similar behavior in WPF ...)
		/// </summary>
		None = 0,

		/// <summary>
		/// Optional. The message box displays an OK button
		/// </summary>
		Optional = 1,

		/// <summary>
		/// The message box displays Cancel buttons.
		/// </summary>
		Cancel = 2,

		/// <summary>
		/// The message box displays OK buttons.
		/// </summary>
		OK = 3,

		/// <summary>
		/// The message box displays OK and Cancel buttons.
		/// </summary>
		OKCancel = 4,

		/// <summary>
		/// The message box displays Yes and No buttons.
		/// </summary>
		YesNo = 5,

		/// <summary>
		/// The message box displays Yes, No, and Cancel buttons.
		/// </summary>
		YesNoCancel = 6,

		/// <summary>
		/// The message box displays Abort, Retry, and Ignore buttons.
		/// </summary>
		AbortRetryIgnore = 7
	}

	/// <summary>
	/// An enumeration specifying the icon to display on a message box.
	/// </summary>
	public enum MessageIcon
	{
		/// <summary>
		/// The message box does not contain a symbol.
		/// </summary>
		None = 0,

		/// <summary>
		/// The message box contains a symbol consisting of white X in a circle
		/// with a red background.
		/// </summary>
		Error = 0x10,

		/// <summary>
		///	 The message box contains a symbol consisting of a question mark
		///	 in a circle.
		/// </summary>
		Question = 0x20,

		/// <summary>
		///	 The message box contains a symbol consisting of an exclamation
		///	 point in a triangle with a yellow background.
		/// </summary>
		Warning = 0x30,

		/// <summary>
		/// The message box contains a symbol consisting of white E in a circle
		/// with a blue background.
		/// </summary>
		Information = 0x40
	}

	/// <summary>
	///	A enumeration specifying the result.
	/// </summary>
	public enum MessageResult
	{
		/// <summary>
		/// The result is not yet set.
		/// </summary>
		None = 0,

		/// <summary>
		///	 The OK button was clicked.
		/// </summary>
		OK = 1,

		/// <summary>
		///	 The Cancel button was clicked.
		/// </summary>
		Cancel = 2,

		/// <summary>
		///	 The Yes button was clicked.
		/// </summary>
		Yes = 6,

		/// <summary>
		///	 The No button was clicked.
		/// </summary>
		No = 7,

		/// <summary>
		///	 The Abort button was clicked.
		/// </summary>
		Abort = 8,

		/// <summary>
		///	 The Retry button was clicked.
		/// </summary>
		Retry = 9,

		/// <summary>
		///	 The Ignore button was clicked.
		/// </summary>
		Ignore = 10,
	}

	/// <summary>
	///	 The IMessageNotificator interface is required in controllers, views that are
	///	 wishing to notifier the user of normal messages.
	/// </summary>
	public interface IMessageNotificator
	{
		/// <summary>
		///	 Standard message.
		/// </summary>
		void ShowMessage(string message);

		/// <summary>
		///	 Message box with standard caption ("Information").
		/// </summary>
		/// <param name="message">Message</param>
		/// <param name="messageConfirmationActions">Confirmation action</param>
		/// <returns>The result from the message</returns>
		MessageResult ShowMessage(string message, MessageConfirmationAction messageConfirmationActions);

		/// <summary>
		///	 Message box with standard caption ("Information").
		/// </summary>
		/// <param name="message">Message</param>
		/// <param name="caption">Individual caption</param>
		/// <param name="messageConfirmationActions">Confirmation action</param>
		/// <returns>The result from the message</returns>
		MessageResult ShowMessage(string message, string caption, MessageConfirmationAction messageConfirmationActions);

		/// <summary>
		///	 Message box.
		/// </summary>
		/// <param name="message">Message</param>
		/// <param name="caption">Individual caption</param>
		/// <param name="messageConfirmationActions">Confirmation action</param>
		/// <param name="messageIcon">Message icon</param>
		/// <returns>The result from the message</returns>
		MessageResult ShowMessage(string message, string caption, MessageConfirmationAction messageConfirmationActions, MessageIcon messageIcon);
	}
}
