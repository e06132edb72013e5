using System;
using System.Reflection;

namespace VelmeTro.GUI
{
    /// <summary>
    /// Caches the name of the first public property of the <T> Type.
    /// </summary>
    /// <typeparam name="T">Any base Type such as Property</typeparam>
    internal static class Cache<T>
    {
        public static readonly string Name;
        static Cache()
        {
            // This runs once for each T. A type with no public properties makes the index throw,
            // so the static constructor fails for that type.
            PropertyInfo[] props = typeof(T).GetProperties();
            Name = props[0].Name;
        }
    }
}
