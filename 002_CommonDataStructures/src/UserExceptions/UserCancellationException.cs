/*
 * Exception for a process cancelled by the user. The parameterless constructor supplies a default
 * message, and the others pass the message and inner exception on to Exception.
 */
using System;

namespace CommonDataStructures.UserExceptions
{
	public class UserCancellationException : Exception
	{
		public UserCancellationException() : base("Process canceled by user!") { }
		public UserCancellationException(string message) : base(message) { }
		public UserCancellationException(string message, Exception inner) : base(message,inner) { }
	}
}
