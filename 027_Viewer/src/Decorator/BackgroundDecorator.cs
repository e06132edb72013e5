/*
 * Holds a viewer ROI mode and an ROI set ID as public fields, with no drawing or other behaviour
 * of its own.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using TaldeVel;
using HWServerConnection;
using CommonDataStructures;
using SoftwarePatterns;
using GUISubject.Enums;
using System.Windows.Forms.VisualStyles;


namespace Viewer.Decorator
{
    public class BackgroundDecorator 
    {

        public EViewerROIMode Mode;
        public ulong ROISetID;

        /// <summary>
        /// Assigns nothing, so both fields keep their default values until a caller sets them.
        /// </summary>
        public BackgroundDecorator()
        {
           

        }
    }
}
