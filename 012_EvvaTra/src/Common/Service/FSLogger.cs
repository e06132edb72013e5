using log4net;

namespace EvvaTra.Common.Service
{
    /// <summary>
    /// The log of the scanning template library.
    /// </summary>
    public static class FSLogger
    {
        public static readonly ILog Logger = LogManager.GetLogger(typeof(FSLogger));
    }
}
