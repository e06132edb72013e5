/*
 * Converts between enum values and the text of their DescriptionAttribute, falling back to the
 * field name when a field has none. The static helpers do the reflection lookups, and ConvertFrom
 * and ConvertTo route string and enum inputs to them using the enum type stored at construction,
 * handing every other case to EnumConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace RenvaVel.Common
{
    public class FSEnumConverter : EnumConverter
    {
        /// <summary>
        /// Enum type given to the constructor; the string branches of ConvertFrom and ConvertTo
        /// look its fields up.
        /// </summary>
        protected Type myVal;
        #region construstor
        public FSEnumConverter(Type type)
            : base(type)
        {
            myVal = type;
        }
        #endregion construstor
        #region public methods
        /// <summary>
        /// Gets the description for enum's value
        /// </summary>
        /// <param name="value">Enum value</param>
        public static string GetEnumDescription(Enum value)
        {
            FieldInfo oFi = value.GetType().GetField(value.ToString());
            DescriptionAttribute[] oAtt = (DescriptionAttribute[])oFi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            // Only the first DescriptionAttribute is used; a field without one yields its plain
            // name.
            if (oAtt.Length > 0)
            {
                return oAtt[0].Description;
            }
            else
            {
                return value.ToString();
            }
        }

        /// <summary>
        /// Gets the description for an enum field given by its name
        /// </summary>
        /// <param name="value">Enum type</param>
        /// <param name="name">Enum field name</param>
        public static string GetEnumDescription(Type value, string name)
        {
            FieldInfo oFi = value.GetField(name);
            DescriptionAttribute[] oAtt = (DescriptionAttribute[])oFi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (oAtt.Length > 0)
            {
                return oAtt[0].Description;
            }
            else
            {
                return name;
            }
        }

        /// <summary>
        /// Gets enum value from enum description
        /// </summary>
        /// <param name="value">Enum type</param>
        /// <param name="description">Enum's description value</param>
        public static object GetEnumValue(Type value, string description)
        {
            // Each field is tested against the description first and then against its own name,
            // and the first field to match wins; for example, a field Red marked
            // Description("Bright red") is returned for both "Bright red" and "Red".
            FieldInfo[] oFis = value.GetFields();

            foreach (FieldInfo oField in oFis)
            {
                DescriptionAttribute[] Atts = (DescriptionAttribute[])oField.GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (Atts.Length > 0)
                    if (Atts[0].Description == description)
                        return oField.GetValue(oField.Name);
                if (oField.Name == description)
                    return oField.GetValue(oField.Name);
            }

            // With no match the input string itself is returned, not an enum value, so callers of
            // ConvertFrom may get a string back.
            return description;
        }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                return GetEnumValue(myVal, (string)value);
            }
            else if (value is Enum)
            {
                // An enum passed in is turned into its description text, the same result ConvertTo
                // gives for a string target.
                return GetEnumDescription((Enum)value);
            }
            else
            {
                return base.ConvertFrom(context, culture, value);
            }
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if ((value is Enum) && (destinationType == typeof(string)))
            {
                return GetEnumDescription((Enum)value);
            }
            else if ((value is string) && (destinationType == typeof(string)))
            {
                // A string here is read as a field name of myVal and replaced by that field's
                // description.
                return GetEnumDescription(myVal, (string)value);
            }
            else
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }
        #endregion public methods
    }
}
