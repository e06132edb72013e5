using System;

namespace SolveVia.Common
{
    /// <summary>
    /// Attribute to mark methodes author and version.
    /// </summary>
    public class AuthorAttribute : Attribute
    {
        private string name;
        private string date;
        private int version;

        /// <summary>
        /// Attribute to mark methodes author,version and date.
        /// </summary>
        /// <param name="name">the name of the author</param>
        public AuthorAttribute(string name)
        {
            this.name = name;
            // Zero means "no version"; ToString then leaves the version part out.
            this.version = 0;
        }

        /// <summary>
        /// Name of author.
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Version of metode.
        /// </summary>
        public int Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// Date of change.
        /// </summary>
        public string Date
        {
            get { return date; }
            set { date = value; }
        }

        /// <summary>
        /// Overload of ToString () methods.
        /// </summary>
        /// <returns>string with all attributes</returns>
        public override string ToString()
        {
            // Example: Name "A", Version 1, Date "x" gives "Author : A | Version : 1 | Date : x |
            // ".
            string str = string.Format("Author : {0}", this.Name);
            // A version of 0 is left out of the text.
            if (this.version != 0)
            {
                str += string.Format(" | Version : {0}", this.Version.ToString());
            }

            // Date is only added when set and not empty; the date part ends with " | ".
            if (!string.IsNullOrEmpty(this.date))
            {
                str += string.Format(" | Date : {0} | ", this.Date.ToString());
            }

            return str;
        }
    }
}
