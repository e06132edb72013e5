/*
 * Reads and writes one name:value pair of a registration line, where the value is a
 * comma-separated list of quoted strings. Render writes the name, a colon and each value escaped
 * and wrapped in double quotes. Parse reads the same form back from a position in a line and
 * advances a shared index, so a caller can parse several attributes from one line in turn. Parse
 * also skips a '#' or '//' comment to the end of the line and accepts @"..." values, which are
 * taken without escapes. The single-value and list accessors both read and replace one string
 * array.
 */
using System;
using System.Collections.Generic;

namespace VelmeTro.InternetUpdate.RuntimeBase.Registration
{
    /// <summary>
    /// simple attribute element. Can be used to represent parameters
    /// and their values (string -> string or string -> string[]).
    /// </summary>
    public class Attribute
    {
        public override string ToString ()
        {
            return Render (this);
        }

        /// <summary>
        /// serialize an attribute
        /// </summary>
        /// <param name="This"></param>
        /// <returns></returns>
        public static String Render (Attribute This)
        {
            if (This == null)
                return null;

            String text = "";

            // With no values array the result is just the name and a colon, e.g. "Name:", which
            // Parse reads back as an empty list.
            if (This.values != null)
            {
                for (int i = 0; i < This.values.Length; ++i)
                {
                    if (i > 0)
                        text += ",";

                    // A null value gives empty quotes, because Escaped returns null and
                    // concatenation treats it as empty; it reads back as an empty string. A value
                    // a"b is written as "a\"b".
                    text += "\"" + Escaped (This.values [i]) + "\"";
                }
            }

            return This.name + ":" + text;
        }

        private static void SkipWhites (String text, ref int index)
        {
            while (index < text.Length && Char.IsWhiteSpace (text, index))
                index++;
        }

        private static Boolean IsComment (String text, int index)
        {
            // True for '#' or for two slashes at index; a single '/' is not a comment and becomes
            // part of a name.
            return index < text.Length && text [index] == '#' 
                || index + 1 < text.Length && text [index] == '/' && text [index + 1] == '/';
        }

        private enum TextConstantMode
        {
            /// <summary>
            /// a standard text constant enclosed in double quotes, with backslash escaping
            /// </summary>
            EscapeBackslash,
            /// <summary>
            /// a path name enclosed by @", without escaping
            /// </summary>
            PathConstant
        }

        private static String ParseTextConstant (String text, ref int index)
        {
            TextConstantMode mode = TextConstantMode.EscapeBackslash;
            // A leading '@' switches off escapes, so @"C:\dir" keeps its backslash as written.
            if (index < text.Length && text [index] == '@')
            {
                mode = TextConstantMode.PathConstant;
                index++;
            }

            // Without an opening quote nothing is read and null is returned; Parse only calls this
            // where a quote or @" starts.
            if (index < text.Length && text [index] == '\"')
            {
                index++;
                String value = "";
                while (index < text.Length && text [index] != '\"')
                {
                    // In escaped mode a backslash takes the next character literally, so \" adds a
                    // quote and \\ adds one backslash. A backslash as the last character moves
                    // index past the end, and the missing closing quote then throws.
                    if (mode == TextConstantMode.EscapeBackslash && text [index] == '\\')
                    {
                        if (index + 1 < text.Length)
                            value += text [index + 1];
                        index += 2;
                    }
                    else
                        value += text [index++];
                }
                if (index < text.Length && text [index] == '\"')
                {
                    index++;
                    return value;
                }
                else
                    throw new ArgumentException ("expected trailing '\"' at position " + index);
            }
            else
                return null;
        }

        /// <summary>
        /// parses one attribute of a registration line
        /// </summary>
        /// <param name="text"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static Attribute Parse (String text, ref int index)
        {
            SkipWhites (text, ref index);
            // A comment ends the line: index jumps to the end, and the null result tells
            // Attributes.Parse to stop.
            if (IsComment (text, index))
            {
                index = text.Length;
                return null;
            }

            String name = "";
            // The name runs until whitespace, ':', ',' or '"', so it may be empty, e.g. for a line
            // that starts with a quote.
            while (index < text.Length && !Char.IsWhiteSpace (text, index) && ":,\"".IndexOf (text [index]) < 0)
                name += text [index++];

            Attribute att = new Attribute (name, new String [0]);

            SkipWhites (text, ref index);
            // Whitespace is allowed between name and colon; anything else there throws
            // ArgumentException with the position.
            if (index < text.Length && text [index] == ':')
            {
                index++;
                SkipWhites (text, ref index);
                List <String> values = new List<string> ();
                // Each value starts with " or @", and values are separated by commas. The loop
                // stops at the first position after a value that is not a comma, leaving index at
                // the next attribute. Trace: Name:"App" Version:"1.0" yields Name with ["App"] and
                // leaves index at 'V'.
                while (index < text.Length && text [index] == '\"' || index + 1 < text.Length && text.Substring (index, 2) == @"@""")
                {
                    String value = ParseTextConstant (text, ref index);
                    if (value != null)
                        values.Add (value);
                    SkipWhites (text, ref index);
                    if (index < text.Length && text [index] == ',')
                    {
                        index++;
                        SkipWhites (text, ref index);
                    }
                    else
                        break;
                }
                // A colon with no quoted value gives an empty array, not null.
                att.AttributeValues = values.ToArray ();
            }
            else
                throw new ArgumentException ("expected ':' at position " + index);

            return att;
        }

        /// <summary>
        /// escapes double quotes and backslashes with a backslash
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static String Escaped (String value)
        {
            if (value == null)
                return null;

            String text = "";
            int index = 0;
            // Copies the runs between special characters in one piece and puts a backslash before
            // each '\' or '"'. This is the inverse of the escaped mode of ParseTextConstant.
            while (index < value.Length)
            {
                int chunk = value.IndexOfAny ("\\\"".ToCharArray (), index);
                if (chunk < 0)
                    break;
                if (chunk > index)
                    text += value.Substring (index, chunk - index);
                switch (value [chunk])
                {
                    case '\"': text += "\\\"";
                        break;
                    case '\\': text += "\\\\";
                        break;
                }
                index = chunk + 1;
            }
            if (index < value.Length)
                text += value.Substring (index);

            return text;
        }

        String name;
        /// <summary>
        /// Shared by AttributeValue and AttributeValues. It is null after the default constructor
        /// and may hold null elements.
        /// </summary>
        String [] values;

        public Attribute () : this (null, (String [])null)
        {
        }

        /// <summary>
        /// Even a null value is wrapped in a one-element array, so IsList is false and Render
        /// writes empty quotes.
        /// </summary>
        public Attribute (String name, String value) : this (name, new String [] { value })
        {
        }

        public Attribute (String name, String [] values)
        {
            this.name = name;
            this.values = values;
        }

        public String AttributeName
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// read / write attribute value (array version)
        /// </summary>
        public String [] AttributeValues
        {
            get { return values; }
            set { values = value; }
        }

        /// <summary>
        /// read / write attribute value (single value version)
        /// </summary>
        public String AttributeValue
        {
            get
            {
                // Null when there is no array or it is empty; otherwise the first value, with any
                // further values ignored.
                if (values == null || values.Length <= 0)
                    return null;

                return values [0];
            }
            set
            {
                // Replaces the whole array, dropping any other values.
                this.values = new String[] { value };
            }
        }

        /// <summary>
        /// does this attribute hold more than one value ?
        /// </summary>
        public virtual Boolean IsList
        {
            // A single value, an empty array and null all count as not a list.
            get { return values != null && values.Length > 1; }
        }
    }
}
