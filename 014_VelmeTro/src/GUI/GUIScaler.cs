/*
 * Scales all controls nested under a parent in proportion to the parent's client size. Initialize
 * snapshots the parent's client width and height and, recursively, every descendant's bounds and
 * font size into one flat list; Update then multiplies those stored values by the current width
 * and height ratios. Assigning ParentControl hooks the form's Load, the parent's Resize and its
 * ControlAdded and ControlRemoved events, so the snapshot is retaken on load and whenever a direct
 * child is added or removed, and each resize calls Update. Update does nothing before the first
 * Initialize or while GUIRender.NewStyle is false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using VelmeTro.General;

namespace VelmeTro.GUI
{
    [ToolboxItem(false)]
	public class GUIScaler : System.ComponentModel.Component
	{
        private Control parentControl;
        private List<OriginalSizeAndPosition> originalSizesAndPositions;
        private int originalWidth;
        private int originalHeight;
        private int previousWidth;
        private int previousHeight;

        /// <summary>
        /// Provide the ParentControl set as a default value.
        /// </summary>
        [Browsable(false), DefaultValue("")]
        public Control ParentControl
        {
            // At design time with no parent yet, the designer's root component becomes the parent;
            // this writes the field directly, so no event handlers are attached on this path.
            get
            {
                // set the start parent.
                if ((parentControl == null))
                {
                    // get the host.
                    if (DesignMode)
                    {
                        IDesignerHost host = ((IDesignerHost)(GetService(typeof(IDesignerHost))));
                        if ((host != null))
                        {
                            parentControl = (host.RootComponent as Control);
                        }
                    }
                }
                return parentControl;
            }
            // Handlers are attached only when a different control is assigned, so re-assigning the
            // same control does not subscribe twice.
            set
            {
                // set new top level parent control
                if ((this.parentControl != value))
                {
                    parentControl = value;
                    parentControl.FindForm().Load += new System.EventHandler(this.OnLoad);
                    parentControl.Resize += new System.EventHandler(this.OnResize);
                    parentControl.ControlAdded += new ControlEventHandler(parentControl_ControlAdded);
                    parentControl.ControlRemoved += new ControlEventHandler(parentControl_ControlRemoved);
                }
            }
        }

        void parentControl_ControlRemoved(object sender, ControlEventArgs e)
        {
            Initialize(parentControl);
        }

        void parentControl_ControlAdded(object sender, ControlEventArgs e)
        {
            Initialize(parentControl);
        }

		private void OnLoad(object sender, EventArgs e)
		{
            Initialize(parentControl);
		}

		/// <summary>
		/// The snapshot is taken from the controls' current sizes, so calling this after a resize
		/// treats the already scaled bounds and fonts as the new originals. Any exception is traced
		/// rather than thrown.
		/// </summary>
		public void Initialize(Control ParentControl)
		{
            try
            {
                parentControl = ParentControl;
                originalWidth = parentControl.ClientRectangle.Width;
                originalHeight = parentControl.ClientRectangle.Height;

                originalSizesAndPositions = new List<OriginalSizeAndPosition>();

                Control.ControlCollection cc = parentControl.Controls;
                RecordControlCollection(cc);
            }
            catch (Exception exc)
            {
                Pattern.GUILibDebugTracer.Trace(exc.ToString());
            }
		}

        /// <summary>
        /// Walks depth first, recording each control before its own children, so nested controls
        /// are scaled too.
        /// </summary>
        private void RecordControlCollection(Control.ControlCollection collection)
        {
            OriginalSizeAndPosition data;
            // init originalSizesAndPositions
            foreach (Control c in collection)
            {
                data = new OriginalSizeAndPosition();
                data.originalWidth = c.Size.Width;
                data.originalHeight = c.Size.Height;
                data.originalX = c.Location.X;
                data.originalY = c.Location.Y;
                data.originalFontSize = c.Font.Size;
                data.control = c;

                originalSizesAndPositions.Add(data);

                RecordControlCollection(c.Controls);
            }
        }
		
        public void Update()
        {
            if (!GUIRender.NewStyle)
                return;

            if (originalSizesAndPositions == null)
                return;

            // The previous size fields start at zero, so the first Update after Initialize always
            // rescales.
            if (previousWidth != parentControl.ClientRectangle.Width ||
                previousHeight != parentControl.ClientRectangle.Height)
            {
                int width = parentControl.ClientRectangle.Width;
                int height = parentControl.ClientRectangle.Height;

                // A zero client size is skipped, but it is still stored as the previous size
                // below.
                if (width > 0 && height > 0)
                {
                    // With the offset at zero, the vertical position and height use the plain
                    // height ratio.
                    int heightOffset = 0;
                    // For example, an original 400x300 now 800x450 gives ratios 2 and 1.5; a
                    // control at (10,20) sized 100x40 becomes (20,30) sized 200x60, and a 10pt
                    // font becomes 15pt using the smaller ratio. Ratios are always taken against
                    // the snapshot, so repeated resizes do not compound.
                    float widthRatio = (float)width / (float)originalWidth;
                    float heightRatio = (float)(height - heightOffset) / (float)(originalHeight - heightOffset);
                    parentControl.SuspendLayout();

                    // update controls
                    foreach (OriginalSizeAndPosition data in originalSizesAndPositions)
                    {
                        data.control.SetBounds(
                            (int)(widthRatio * data.originalX),
                            (int)(heightOffset + heightRatio * (data.originalY- heightOffset)),
                            (int)(widthRatio * data.originalWidth),
                            (int)(heightRatio * data.originalHeight)
                            );

                        data.control.Font = new Font(data.control.Font.FontFamily, Math.Min(widthRatio, heightRatio) * data.originalFontSize, data.control.Font.Unit);
                        // Every iteration assigns the same smaller ratio to the shared FontHelper
                        // scale.
                        FontHelper.Scale = Math.Min(widthRatio, heightRatio);
                    }
                    parentControl.ResumeLayout();
                }

                previousWidth = width;
                previousHeight = height;
            }
        }
		
        /// <summary>
        /// One snapshot entry per descendant control, holding its recorded bounds and font size.
        /// </summary>
        private class OriginalSizeAndPosition
        {
            public int originalWidth;
            public int originalHeight;
            public int originalX;
            public int originalY;
            public float originalFontSize;
            public Control control;
        }
		
        private void OnResize(object sender, EventArgs e)
        {
            Update();
        }

        #region TRACE

        /// <summary>
        /// It has an empty body, so calls to it have no effect.
        /// </summary>
        public class TRACE
        {
            public static void It(string trace)
            {
            }
        }
        #endregion
    }
}
