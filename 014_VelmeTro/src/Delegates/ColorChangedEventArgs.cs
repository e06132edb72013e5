/*
 * Carries one colour to event handlers as both a ColorHandler.RGB and a ColorHandler.HSV value,
 * set once in the constructor and read-only afterwards.
 */
using System;
using System.Windows.Forms;
using VelmeTro.SubControls;

namespace VelmeTro.Delegates
{
	public class ColorChangedEventArgs: EventArgs
	{
		private ColorHandler.RGB mRGB;
		private ColorHandler.HSV mHSV;

		public ColorChangedEventArgs(ColorHandler.RGB RGB, ColorHandler.HSV HSV)
		{
			mRGB = RGB;
			mHSV = HSV;
		}

		public ColorHandler.RGB RGB{get{return mRGB;}}
		public ColorHandler.HSV HSV{get{return mHSV;}}
	}
}
