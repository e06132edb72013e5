/*
 * Declares the ItemInterface contract for table items (selection, text, size, colours, tag,
 * parent, hosted control and last invalidated rectangle), plus the ActivatedEmbeddedTypes
 * enumeration.
 */
using System;
using System.Drawing;
using TableControl.SubItems;
using TableControl.Controls;
using System.Windows.Forms;

namespace TableControl.Items
{
	#region ActivatedEmbeddedTypes
    public enum ActivatedEmbeddedTypes
    {
        None,
        UserType,
        TextBox,
        ComboBox,
        DateTimePicker
    }
	#endregion
	#region ItemInterface
	public interface ItemInterface
	{
		#region Selected
		bool Selected
		{
			get;
			set;
		} 
		#endregion
		#region Text
		string Text
		{
			get;
			set;
		} 
		#endregion
		#region Width
		int Width
		{
			get;
			set;
		} 
		#endregion
		#region Height
		int Height
		{
			get;
			set;
		} 
		#endregion
		#region BackColor
		Color BackColor
		{
			get;
			set;
		} 
		#endregion
		#region BorderColor
		Color BorderColor
		{
			get;
			set;
		} 
		#endregion
		#region Tag
		Object Tag
		{
			get;
			set;
		} 
		#endregion
		#region Parent
		/// <summary>
		/// Parent and Tag are typed as Object, so callers must cast them to whatever type the
		/// implementer stores.
		/// </summary>
		Object Parent
		{
			get;
			set;
		} 
		#endregion
		#region Control
		Control Control
		{
			get;
			set;
		} 
		#endregion
		#region LastRectangle
		/// <summary>
		/// returns the last invalidated Rectangle
		/// </summary>
		Rectangle LastRectangle
		{
			get;
			set;
		}
		#endregion
	} 
	#endregion
}
