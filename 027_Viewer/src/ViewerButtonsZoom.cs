/*
 * Shows a vertical toolbar of zoom buttons whose Tag values say which action a click performs. The
 * zoom-in, zoom-out and 1:1 handlers write to the zoom subject node, and the target handler
 * toggles a shared target flag; each then calls SubjectManager.Update so observers get the change.
 * An observer on the 1:1 entry and on the target-enabled flag keeps the 1:1 button's check state
 * in step, and adds or removes the target button. SetToolBarSize gives each button a 37-pixel
 * square and makes the panel exactly as tall as the toolbar, and it runs again after every resize
 * and button change.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using SoftwarePatterns;
using VelmeTro.GUI;
using VelmeTro.Drawing;
using VelmeTro.General;
using VelmeTro.SubControls;
using ResLibrary;
using CommonDataStructures;

using GUISubject;

namespace Viewer
{
    /// <summary>
    /// Provides subject entries for the zoom controls.
    /// </summary>
    public class ViewerButtonsZoom : VelmeTro.Drawing.RALVONOBufferedPanel
    {
        #region --- Members ---

        /// <summary>
        /// Holds every button; its Buttons.Count sets the layout in SetToolBarSize.
        /// </summary>
        protected LMSToolBar m_ToolBar;
        protected ToolBarBtn BtnZoomIn;
        protected ToolBarBtn BtnZoomOut;
        protected ToolBarBtn BtnZoomOneToOne;
        /// <summary>
        /// Created with the others, but sits on the toolbar only while IsFRAPtargetEnabled is true.
        /// </summary>
        protected ToolBarBtn BtnMaxZoomTarget;
        protected IObserver m_Observer;
        protected ToolTip m_ToolTip;
        
        /// <summary>
        /// Shared zoom state: RelativeFactor is the zoom multiplier and OneToOne is the 1:1 mode
        /// flag.
        /// </summary>
        protected GUISubject.SubjectNodes.ViewerButtonsZoomSubjectNode m_ZoomSubject;
        #endregion


        #region --- GUISubject.SubjectNodes.ViewerButtonsZoomSubjectNode ---
        
        /// <summary>
        /// An enumeration that provides the different zoom types contained in the zoom control.
        /// </summary>
        public enum EZoomType
        {
            /// <summary>
            /// Zooms into the image by one step.
            /// </summary>
            eZoomIn,
            /// <summary>
            /// Zooms out of the image by one step.
            /// </summary>
            eZoomOut,
            /// <summary>
            /// Zooms the image to 1:1.
            /// </summary>
            eZoomOneToOne,
            /// <summary>
            /// Zooms to the max. zoom target.
            /// </summary>
            eMaxZoomTarget
        }



        #endregion


        /// <summary>
        /// Initializes a new instance of the ViewerButtonsZoom class.
        /// </summary>
        public ViewerButtonsZoom(GUISubject.SubjectNodes.ViewerButtonsZoomSubjectNode subjectNode)
        {
            // Must be assigned before CreateObserver, which registers on its OneToOne entry.
            m_ZoomSubject = subjectNode;

            m_ToolBar = new LMSToolBar();
            m_ToolBar.ButtonClick += new EventHandler(OnToolBarClicked);
            Controls.Add(m_ToolBar);

            // init tool tip
            m_ToolTip = new ToolTip();
            // Delays are in milliseconds: a tip appears after 0.3 s, stays for 5 s and reappears
            // 0.5 s after moving to another button.
            m_ToolTip.AutoPopDelay = 5000;
            m_ToolTip.InitialDelay = 300;
            m_ToolTip.ReshowDelay = 500;
            m_ToolTip.ShowAlways = true;


            // Runs after the tooltip exists, because OnUpdateObserver may add a button and set its
            // tooltip.
            CreateObserver();
            CreateToolBarButtons();

            // Set after the buttons, so only the width is fixed here; the height comes from
            // SetToolBarSize.
            Width = 40;
        }


        #region --- Overridden Methods ---

        private void CreateObserver()
        {
            m_Observer = SubjectManager.CreateObserver("ViewerButtonsZoom");
            m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
            // Watching OneToOne lets a 1:1 change made elsewhere show on the 1:1 button.
            m_Observer.Register(m_ZoomSubject.OneToOne);
            // Watching this flag lets the target button appear or disappear at run time.
            m_Observer.Register(GUISubjectNode.Instance.IsFRAPtargetEnabled);
        }

        /// <summary>
        /// Cleanup any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The observer is detached after the base control is disposed, and nulling it makes a
            // second Dispose call skip this block.
            base.Dispose(disposing);

            if (m_Observer != null)
            {
                m_Observer.UpdateEvent -= new ObserverUpdateHandler(OnUpdateObserver);
                m_Observer.Dispose();
                m_Observer = null;
            }
        }

        private void OnUpdateObserver(object sender, EventArgs e)
        {
            if (m_Observer.HasEntryChanged(m_ZoomSubject.OneToOne))
            {
                // Copies the entry into the button so its pressed look matches the shared state.
                this.BtnZoomOneToOne.CheckState = m_ZoomSubject.OneToOne.Value;
            }
            if (m_Observer.HasEntryChanged(GUISubjectNode.Instance.IsFRAPtargetEnabled))
            {              
                // When enabled, a new button is built and appended last; when disabled, the
                // current one is taken off the toolbar and the field is cleared.
                if(GUISubjectNode.Instance.IsFRAPtargetEnabled.Value){
                    this.BtnMaxZoomTarget = new ToolBarBtn();
                    // 
                    // BtnMaxZoomTarget
                    // 
                    this.BtnMaxZoomTarget.CheckState = false;
                    this.BtnMaxZoomTarget.Font = FontHelper.DefaultFont;
                    this.BtnMaxZoomTarget.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
                    this.BtnMaxZoomTarget.Image = ResObj.Instance.GetBitmap("ID_ICON_MaxZoomTarget");
                    this.BtnMaxZoomTarget.Name = "BtnMaxZoomTarget";
                    this.BtnMaxZoomTarget.Tag = EZoomType.eMaxZoomTarget;
                    this.BtnMaxZoomTarget.Style = ToolBarBtnStyle.TriStateButton;
                    this.m_ToolBar.Buttons.Add(this.BtnMaxZoomTarget);
                    this.m_ToolTip.SetToolTip(this.BtnMaxZoomTarget, "crosshairs with max. zoom");
                }else{
                    this.m_ToolBar.Buttons.Remove(this.BtnMaxZoomTarget);
                    this.BtnMaxZoomTarget=null;             
                }
                // Adding or removing the button changes the count, so the height is recomputed,
                // for example from 111 to 148 pixels when going from three buttons to four.
                SetToolBarSize();
            }
        }

        /// <summary>
        /// Creates the zoom toolbar buttons.
        /// </summary>
        private void CreateToolBarButtons()
        {
            // 
            // BtnZoomIn
            // 
            this.BtnZoomIn = new ToolBarBtn();
            this.BtnZoomIn.CheckState = false;
            this.BtnZoomIn.Font = FontHelper.DefaultFont;
            this.BtnZoomIn.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.BtnZoomIn.Image = ResObj.Instance.GetBitmap("ID_ICON_ZOOM_IN_24x24");
            this.BtnZoomIn.Name = "BtnZoomIn";
            this.BtnZoomIn.Tag = EZoomType.eZoomIn;
            this.BtnZoomIn.Style = ToolBarBtnStyle.TriStateButton;
            this.m_ToolBar.Buttons.Add(this.BtnZoomIn);
            this.m_ToolTip.SetToolTip(this.BtnZoomIn, "Zoom in");
            // 
            // BtnZoomOut
            // 
            this.BtnZoomOut = new ToolBarBtn();
            this.BtnZoomOut.CheckState = false;
            this.BtnZoomOut.Font = FontHelper.DefaultFont;
            this.BtnZoomOut.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.BtnZoomOut.Image = ResObj.Instance.GetBitmap("ID_ICON_ZOOM_OUT_24x24");
            this.BtnZoomOut.Name = "BtnZoomOut";
            this.BtnZoomOut.Tag = EZoomType.eZoomOut;
            this.BtnZoomOut.Style = ToolBarBtnStyle.TriStateButton;
            this.m_ToolBar.Buttons.Add(this.BtnZoomOut);
            this.m_ToolTip.SetToolTip(this.BtnZoomOut, "Zoom out");

            // Sizes the toolbar for the two buttons added so far; the call at the end of this
            // method resizes it for all buttons actually added.
            this.SetToolBarSize();
            // 
            // BtnZoomOneToOne
            // 
            this.BtnZoomOneToOne = new ToolBarBtn();
            this.BtnZoomOneToOne.CheckState = false;
            this.BtnZoomOneToOne.Font = FontHelper.DefaultFont;
            this.BtnZoomOneToOne.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.BtnZoomOneToOne.Image = ResObj.Instance.GetBitmap("ID_ICON_ZOOM_FULLSIZE");
            this.BtnZoomOneToOne.Name = "BtnZoomOneToOne";
            this.BtnZoomOneToOne.Tag = EZoomType.eZoomOneToOne;
            this.BtnZoomOneToOne.Style = ToolBarBtnStyle.PushButton;
            this.m_ToolBar.Buttons.Add(this.BtnZoomOneToOne);
            this.m_ToolTip.SetToolTip(this.BtnZoomOneToOne, "Zoom 1:1");

            // 
            // BtnMaxZoomTarget
            // 
            this.BtnMaxZoomTarget = new ToolBarBtn();
            this.BtnMaxZoomTarget.CheckState = false;
            this.BtnMaxZoomTarget.Font = FontHelper.DefaultFont;
            this.BtnMaxZoomTarget.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.BtnMaxZoomTarget.Image = ResObj.Instance.GetBitmap("ID_ICON_MaxZoomTarget");
            this.BtnMaxZoomTarget.Name = "BtnMaxZoomTarget";
            this.BtnMaxZoomTarget.Tag = EZoomType.eMaxZoomTarget;
            // It is not added to the toolbar here, so the toolbar starts with three buttons, and
            // OnUpdateObserver adds a separate instance when targets are enabled.
            this.BtnMaxZoomTarget.Style = ToolBarBtnStyle.TriStateButton;

            // With three buttons this gives 3 rows, a 37x111 toolbar and a panel 111 pixels tall.
            SetToolBarSize();
        }


        /// <summary>
        /// Called when the user has clicked a toolbar button.
        /// </summary>
        private void OnToolBarClicked(object sender, EventArgs e)
        {
            // Expects the toolbar's own click arguments; any other EventArgs type would throw
            // InvalidCastException.
            LMSToolBar.ToolBarBtnClickEventArgs args = (LMSToolBar.ToolBarBtnClickEventArgs)e;
            ToolBarBtn button = args.Button;

            // Every button built in this class carries an EZoomType Tag, and that value chooses
            // the action below.
            EZoomType type = (EZoomType)button.Tag;

            switch (type)
            {
                case EZoomType.eZoomIn:
                    ZoomIn();
                    break;

                case EZoomType.eZoomOut:
                    ZoomOut();
                    break;

                case EZoomType.eZoomOneToOne:
                    ZoomOneToOne();
                    break;

                case EZoomType.eMaxZoomTarget:

                    TargetZoom();
                    break;
            }
        }

        private void ZoomIn()
        {
            double factor = m_ZoomSubject.RelativeFactor.Value;

            // While 1:1 is active, the first zoom-in click only leaves 1:1 mode and keeps the
            // factor, so the next click starts from the stored factor.
            if (m_ZoomSubject.OneToOne.Value)
            {
                BtnZoomOneToOne.CheckState = false;
                m_ZoomSubject.OneToOne.Set(false);
            }
            else
            {
                // Each step doubles the factor, so 1.0 becomes 2.0 and then 4.0.
                m_ZoomSubject.RelativeFactor.Set(factor*2.0);
            }

            // Notifies observers of the entries changed above, including this control's observer
            // for OneToOne.
            SubjectManager.Update();
        }

        private void ZoomOut()
        {
            double factor = m_ZoomSubject.RelativeFactor.Value;

            // Same rule as ZoomIn: a click while in 1:1 mode only turns 1:1 off.
            if (m_ZoomSubject.OneToOne.Value)
            {
                BtnZoomOneToOne.CheckState = false;
                m_ZoomSubject.OneToOne.Set(false);
            }
            else
            {
                // Each step halves the factor, so 2.0 becomes 1.0 and then 0.5.
                m_ZoomSubject.RelativeFactor.Set(factor / 2.0);
            }

            SubjectManager.Update();
        }

        private void ZoomOneToOne()
        {
            // Copies the push button's current check state into the subject, so the button and the
            // 1:1 entry stay in step.
            m_ZoomSubject.OneToOne.Set(BtnZoomOneToOne.CheckState);

            SubjectManager.Update();
        }

        private void TargetZoom()
        {
            bool bValue = GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.IsFRAPtargetActive.Value;

            // Each click flips the shared target flag, switching it on or off.
            GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.IsFRAPtargetActive.Set(!bValue);

            SubjectManager.Update();
        }

        protected void SetToolBarSize()
        {
            // Lays the buttons out in a single column, one row per button.
            this.m_ToolBar.Rows = this.m_ToolBar.Buttons.Count;
            this.m_ToolBar.Columns = 1;
            // Each button gets a 37-pixel square, so the toolbar height is 37 times the button
            // count.
            m_ToolBar.Size = new System.Drawing.Size(37, m_ToolBar.Buttons.Count * 37);
            // Keeps the panel's width but makes its height equal to the toolbar's.
            base.Size=new System.Drawing.Size(base.Width,m_ToolBar.Height);
        }
        #endregion

        #region --- Event Overrides ---

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Puts the panel height back to the toolbar height after any resize, so the height
            // always follows the button count.
            SetToolBarSize();
        }
        #endregion

    }
}
