/*
 * Splits a registration line into attributes and joins attributes back into one line, one space
 * apart, using the single-attribute Parse and Render of Attribute.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace VelmeTro.InternetUpdate.RuntimeBase.Registration
{
    public class Attributes
    {
        public static Attribute [] Parse (String line)
        {
            List<Attribute> attributes = new List<Attribute> ();
            int index = 0;
            Attribute attribute;
            // Stops at the end of the line or when Attribute.Parse returns null for a comment; a
            // parse error propagates to the caller.
            while (index < line.Length && (attribute = Attribute.Parse (line, ref index)) != null)
                attributes.Add (attribute);
            return attributes.ToArray ();
        }

        public static String Render (Attribute [] attributes)
        {
            StringBuilder builder = new StringBuilder ();
            foreach (Attribute attribute in attributes)
            {
                // Null entries are skipped, which lets a caller leave out optional attributes.
                if (attribute != null)
                {
                    if (builder.Length > 0)
                        builder.Append (" ");
                    builder.Append (Attribute.Render (attribute));
                }
            }
            return builder.ToString ();
        }
    }
}
