using log4net;

namespace EvvaTra.Service
{
    /// <summary>
    /// The log of the scan matrix data.
    /// </summary>
    public static class RenviRio
    {
        public static readonly ILog Logger = LogManager.GetLogger(typeof(RenviRio));
    }
}
