using System;

namespace EvvaTra.Common
{
    /// <summary>
    /// The author attribute of SolveVia.Common under the namespace that EvvaTra's files name.
    /// </summary>
    public class AuthorAttribute : SolveVia.Common.AuthorAttribute
    {
        public AuthorAttribute(string name)
            : base(name)
        {
        }
    }
}
