/*
 * Lets the forms designer serialize a CLRowItem as a call to its parameterless constructor, with
 * isComplete false so the row's properties are written out separately. Any other destination type
 * or value falls through to the base TypeConverter.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;

namespace TableClasses.Items
{
	public class CLRowItemConverter:TypeConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{

			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;

			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// The cast to CLRowItem only confirms the type; no instance data goes into the descriptor.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value is CLRowItem) 
			{
				// Create an InstanceDescriptor to serialize the object.
				CLRowItem rt1 = (CLRowItem)value;
				ConstructorInfo ci = 
					typeof(CLRowItem).GetConstructor(new Type[0]);
				if (ci != null) 
				{
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, null, false);
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
