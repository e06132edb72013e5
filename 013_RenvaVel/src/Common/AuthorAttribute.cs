using System;

namespace RenvaVel.Common
{
    /// <summary>
    /// The author attribute of SolveVia.Common under the namespace that RenvaVel's files name.
    /// </summary>
    public class AuthorAttribute : SolveVia.Common.AuthorAttribute
    {
        public AuthorAttribute(string name)
            : base(name)
        {
        }
    }
}
