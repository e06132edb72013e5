using System;

using SolveVia.Common;

namespace SolveVia.CommandParser
{
    /// <summary>
    /// Describes an axis parameter within a receiving SCA400 command. 
    /// </summary>
    public class CommandParameter
    {
        private string value;
        private string name;

        /// <summary>
        /// Constructor
        /// </summary>
        [IsTested()]
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        public CommandParameter()
        {
            // A new parameter starts with non-empty defaults, so both properties are never null
            // until set to null by a caller.
            name = "X";
            value = "4711";
        }

        /// <summary>
        /// Value of axis parameter.
        /// </summary>
        [IsTested()]
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        public string Value
        {
            get
            {
                return value;
            }
            set
            {
                // No check on the value; null and any text are stored as given.
                this.value = value;
            }
        }

        /// <summary>
        /// Type of this parameter, for example X or Y.
        /// </summary>
        [IsTested()]
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                // No check on the name; it is stored as given.
                name = value;
            }
        }
    } 
}
