using System;

namespace RenvaVel.Common
{
    /// <summary>
    /// The tested marker of SolveVia.Common under the namespace that RenvaVel's files name.
    /// </summary>
    public class IsTestedAttribute : SolveVia.Common.IsTestedAttribute
    {
    }
}
