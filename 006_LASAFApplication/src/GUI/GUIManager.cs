using System.Drawing;
using System.Windows.Forms;

namespace LASLife.GUI
{
    /// <summary>
    /// Lays the main frame out on one or two monitors, as the start switches ask.
    /// </summary>
    public class GUIManager
    {
        /// <summary>
        /// Set by "/onemonitor" and by the free version.
        /// </summary>
        public static bool StartUpOneMonitor = false;

        /// <summary>
        /// Set by "/twomonitors" and on primary screens wider than 2400 pixels.
        /// </summary>
        public static bool StartUpTwoMonitors = false;

        /// <summary>
        /// One monitor (the default, and whenever "/onemonitor" is set): the frame fills the
        /// primary screen. Two monitors: the frame spans the primary and the next screen.
        /// </summary>
        public static void LayoutMainFrame(Form frame)
        {
            Rectangle bounds = Screen.PrimaryScreen.WorkingArea;
            if (StartUpTwoMonitors && !StartUpOneMonitor)
            {
                foreach (Screen screen in Screen.AllScreens)
                {
                    if (!screen.Primary)
                    {
                        bounds = Rectangle.Union(bounds, screen.WorkingArea);
                        break;
                    }
                }
                frame.StartPosition = FormStartPosition.Manual;
                frame.Bounds = bounds;
            }
            else
            {
                frame.StartPosition = FormStartPosition.Manual;
                frame.Bounds = bounds;
                frame.WindowState = FormWindowState.Maximized;
            }
        }
    }
}
