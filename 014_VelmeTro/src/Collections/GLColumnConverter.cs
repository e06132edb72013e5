/*
 * Lets the Windows Forms designer serialize a GLColumn as a call to its parameterless constructor.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Resources;
using System.Drawing.Design;
using VelmeTro.General;
using VelmeTro.GUI;
using VelmeTro.Collections;

namespace VelmeTro.Collections
{
	public class GLColumnConverter : TypeConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if(destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return(true);
			return(base.CanConvertTo (context, destinationType));
		}

		/// <summary>
		/// With isComplete set to false, the serializer knows the constructor alone does not
		/// restore the column, so it also writes the property assignments. If GLColumn has no
		/// public parameterless constructor, the conversion falls through to the base.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if(destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value is GLColumn)
			{
				System.Reflection.ConstructorInfo ci = typeof(GLColumn).GetConstructor(new Type[0]);
				if(ci != null)
					return new InstanceDescriptor(ci, null, false);
			}
			return(base.ConvertTo (context, culture, value, destinationType));
		}
	}
}
