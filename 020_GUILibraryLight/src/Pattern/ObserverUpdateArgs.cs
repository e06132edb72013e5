/*
 * An EventArgs subclass with no fields, so it signals only that an event occurred.
 */
using System;

namespace GUILibraryLight.Pattern
{
	public class ObserverUpdateArgs : EventArgs
	{
		public ObserverUpdateArgs()
		{
		}
	}
}
