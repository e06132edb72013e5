using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using TaldeVel;
using GUILibrary.Main.DeviceViewPresenter;
using GUILibrary.Main.GUIView;
using HWServerConnection;
using QuantificationManager;
using ServerlessModule;
using GlobalConstants;
using Logging;
using CommonDataStructures;
using SoftwarePatterns;
using MyThreadingClasses;
using System.Windows.Forms.VisualStyles;


namespace Viewer.Decorator
{
    /// <summary>
    /// Holds only a mode and a region set identifier; nothing is validated, so callers must assign
    /// both before the decorator is used.
    /// </summary>
    public class BackgroundDecorator 
    {

        public EViewerROIMode Mode;
        /// <summary>
        /// Defaults to zero until assigned.
        /// </summary>
        public ulong ROISetID;

        public BackgroundDecorator()
        {
           

        }
    }
}
