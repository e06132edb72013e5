using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using SoftwarePatterns;
using TaldeVel;
using VelmeTro.Drawing;
using CommonDataStructures;

namespace Viewer.Decorator {
    /// <summary>
    /// Provides a decorator that highlights the image control with the focus and
    /// updates the image index it is associated with to the underlying subject.
    /// </summary>
    public class DecoratorFocus : BDecorator {

        private int m_Margin;
        private int m_ID;

        private ITSubjectEntry<int> m_SelectedIDEntry;
        private SoftwarePatterns.IObserver m_Observer;


        /// <summary>
        /// Initializes a new instance of the DecoratorFocus class.
        /// </summary>
        public DecoratorFocus(Control associatedControl, int ID, ITSubjectEntry<int> selectedID) : base(associatedControl) {

            m_ID = ID;
            m_SelectedIDEntry = selectedID;

            m_Observer = SoftwarePatterns.SubjectManager.CreateObserver("DecoratorFocus");
            m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
            m_Observer.Register(m_SelectedIDEntry);
        }
        
        #region --- Overridden Methods ---

        /// <summary>
        /// Cleanup any resources being used.
        /// </summary>
        public override void Dispose() {
            base.Dispose();

            if (m_Observer != null) {
                m_Observer.UpdateEvent -= new ObserverUpdateHandler(OnUpdateObserver);
                m_Observer.Dispose();
                m_Observer = null;
            }
        }

        #endregion

        #region --- Properties ---
        public int Margin {
            set {
                m_Margin = value;
            }
        }
        #endregion


        #region --- Mouse & Key Events ---

        /// <summary>
        /// This method is called when the user issues a mouse click onto the associated control.
        /// </summary>
        public override void OnClick(object sender, EventArgs e) {
            // A click selects the pane the same way as receiving focus, so a pane that already has
            // focus can still be selected by clicking.
            this.OnEnter(sender,e);
        }

        /// <summary>
        /// This method is called when our associated control has received the focus.
        /// </summary>
        public override void OnEnter(object sender, EventArgs e) {
            // Every pane shares this entry, so selecting one makes the others lose their frame at
            // the next update.
            m_SelectedIDEntry.Set(m_ID);
            SubjectManager.Update();
        }

        #endregion


        #region --- Drawings ---

        /// <summary>
        /// Draws a dotted frame inside the associated control when it holds the selection.
        /// </summary>
        public override void OnDecoratorPaint(object sender, Graphics g) {
            if (m_SelectedIDEntry.Value == m_ID) {
                Pen pen = new Pen(Color.White);
                pen.DashStyle = DashStyle.Dot;
                Rectangle rect = m_AssociatedControl.ClientRectangle;
                
                // The frame is drawn only if the control is larger than the margin; the inset is
                // margin minus 2, so a margin of 5 draws 3 pixels inside each edge.
                if (rect.Height > m_Margin && rect.Width > m_Margin) {
                    rect.Inflate(-m_Margin+2, -m_Margin+2);
                    g.DrawRectangle(pen, rect);
                }
            }
        }

        #endregion



        #region --- Observer Update ---

        private void OnUpdateObserver(object sender, EventArgs e) {
            // Repaints at once so the frame appears or disappears in step with the selection
            // change.
            m_AssociatedControl.Invalidate(false);
            m_AssociatedControl.Update();
        }

        #endregion
    }
}
