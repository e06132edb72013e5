/*
 * Lets the forms designer serialize a CLSubItem as a call to its parameterless constructor. The
 * false isComplete flag leaves its property values to separate serialization, and other
 * conversions use the base TypeConverter.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;

namespace TableClasses.Items
{
	public class CLSubItemConverter:TypeConverter
	{
		/// <summary>
		/// Declaring InstanceDescriptor support is what makes the designer ask ConvertTo below for
		/// one.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{

			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;

			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value is CLSubItem) 
			{
				ConstructorInfo ci = typeof(CLSubItem).GetConstructor(new Type[0]);
				if (ci != null) 
				{
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, null, false);
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
