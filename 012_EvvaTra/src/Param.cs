using System.Collections.Generic;

namespace EvvaTra
{
    /// <summary>
    /// Class Param etc.
    /// </summary>
    public class ParamList<K, V> : Dictionary<K, V>
    {
    }
}
