/*
 * Hosts RALVONOThumbNail controls, one per image, in a flow layout with a shared tooltip and
 * single selection on click. AddImage does nothing unless Refreshing is true; otherwise it moves
 * itself onto the UI thread, builds a thumbnail, subscribes it to OnImageSizeChanged and disposes
 * the passed image. UpdateThumbNailSize raises that event so every subscribed thumbnail gets the
 * new size, and Clear unsubscribes and disposes them. The static Instance returns the most
 * recently constructed panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LifFileBrowser
{
    public class ThumbnailFlowLayoutPanel : FlowLayoutPanel
    {
        /// <summary>
        /// Overwritten by each constructor call, so it is null until a panel is created.
        /// </summary>
        private static ThumbnailFlowLayoutPanel _Instance;

        /// <summary>
        /// AddImage ignores every call while this is false.
        /// </summary>
        public bool Refreshing;
        #region ctor + Instance

        protected ToolTip _ToolTip;

        public static ThumbnailFlowLayoutPanel Instance
        {
            get { return _Instance; }
        }

        public ThumbnailFlowLayoutPanel()
        {
            _ToolTip = new ToolTip();
            _ToolTip.AutomaticDelay = 2000;
            _ToolTip.ShowAlways = false;
            _Instance = this;
        }

        #endregion

        protected int _ThumbSize;

        /*
         We need this to prevent AutoScrollIntoViev get's called while adding thumbs
        */
        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current position keeps the view where it is instead of scrolling a
            // focused or newly added child into view.
            return AutoScrollPosition;
        }

        public void UpdateThumbNailSize(int ThumbSize)
        {
            // set current ThumbSize
            _ThumbSize = ThumbSize;
            // notify all thumnails we changed the size
            if (OnImageSizeChanged != null)
                OnImageSizeChanged(this, new ThumbnailImageEventArgs(ThumbSize));

        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
         }

        public void Clear()
        {
            // remove all
            Control[] removed = new Control[Controls.Count];
            // The copy lets the loop dispose each child after the collection has already been
            // emptied.
            Controls.CopyTo(removed, 0);
            Controls.Clear();
            foreach (Control c in removed)
            {
                RALVONOThumbNail t = c as RALVONOThumbNail;
                if (t != null)
                    OnImageSizeChanged -= new ThumbnailImageEventHandler(t.ImageSizeChanged);
                c.Dispose();
            }
            // also clean Tooltips
            _ToolTip.RemoveAll();
        }

        public delegate void ThumbnailImageEventHandler(object sender, ThumbnailImageEventArgs e);
        public event ThumbnailImageEventHandler OnImageSizeChanged;

        // to add a new thumb
        #region AddImage/////////////////////////////////////////////////////////////////////
        private delegate void DelegateAddImage(Image image, string Name);
        public void AddImage(Image image, string Name)
        {
            // Checked before the thread switch, so worker-thread calls are dropped without a round
            // trip to the UI thread.
            if (!Refreshing)
                return;
            if ( InvokeRequired )
            {
                // call self on the UI thread
                Invoke(new DelegateAddImage(AddImage), new object[] { image, Name });
                return;
            }

            RALVONOThumbNail t = new RALVONOThumbNail();
            t.Dock = DockStyle.Bottom;
            // but set the size
            t.LoadImage(image, Name);
            // Set to 128 whatever _ThumbSize currently holds.
            t.Width = 128;
            t.Height = 128;
            t.MouseClick += new MouseEventHandler(thumb_MouseClick);

            _ToolTip.SetToolTip(t, Name);
            // Each thumbnail stays subscribed until Clear removes it.
            OnImageSizeChanged += new ThumbnailImageEventHandler(t.ImageSizeChanged);
            // Disposed right after LoadImage, so the caller must not use the image afterwards.
            image.Dispose();
            Controls.Add(t);
            // Repaints at once, so each thumbnail appears as it is added.
            this.Update();
        }
        #endregion
        protected void Deselect()
        {
            // Assumes every child control is a RALVONOThumbNail; any other control here makes the
            // cast throw.
            foreach (RALVONOThumbNail t in Controls)
                t.Selected = false;
        }
        void thumb_MouseClick(object sender, MouseEventArgs e)
        {
            // Clearing every selection first leaves at most one thumbnail selected.
            Deselect();
            RALVONOThumbNail t = sender as RALVONOThumbNail;
            if (t != null)
                t.Selected = true;
        } 
    }
    public class ThumbnailImageEventArgs : System.EventArgs
    {
        public int Size;

        public ThumbnailImageEventArgs(int size)
            : base()
        {
            Size = size;
        }
    }
}
