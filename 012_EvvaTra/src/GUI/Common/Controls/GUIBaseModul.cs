/*
 * Empty abstract base for GUI modules; derived classes supply all behaviour.
 */
namespace EvvaTra.GUI.Common.Controls
{
    public abstract class GUIBaseModul
    {
        #region Constructor
        public GUIBaseModul()
        {
        }
        #endregion Constructor
    }
}
