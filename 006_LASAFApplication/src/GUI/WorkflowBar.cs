using System;
using System.Windows.Forms;
using CommonDataStructures;
using GUISubject;
using SoftwarePatterns;
using VelmeTro.GUI;
using VelmeTro.SubControls;

namespace LASLife.GUI
{
    /// <summary>
    /// The main frame's workflow bar: one item per step of EWorkflowBar. The step chosen on the bar
    /// is GUISubjectNode.WorkflowBar, which the application logic reads (e.g. the quantify step
    /// makes the quantification ROI set the viewer's current set); a step set elsewhere is shown on
    /// the bar.
    /// </summary>
    public class WorkflowBar : RALVONOWorkflowBar
    {
        private IObserver m_Observer;

        public WorkflowBar()
        {
            foreach (EWorkflowBar step in new EWorkflowBar[] { EWorkflowBar.eWFB_Configuration, EWorkflowBar.eWFB_Acquire, EWorkflowBar.eWFB_Process, EWorkflowBar.eWFB_Quantify })
            {
                WorkflowItem item = new WorkflowItem();
                item.ID = step;
                item.Text = step.ToString().Substring("eWFB_".Length);
                WorkflowItems.Add(item);
            }
            WorkflowChanged += new EventHandler(OnWorkflowChanged);

            m_Observer = SubjectManager.CreateObserver("WorkflowBar");
            m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
            m_Observer.Register(GUISubjectNode.Instance.WorkflowBar);
        }

        private void OnWorkflowChanged(object sender, EventArgs e)
        {
            GUISubjectNode.Instance.WorkflowBar.Set((EWorkflowBar)((MessageArgs)e).ID);
            SubjectManager.Update();
        }

        private void OnUpdateObserver(object sender, EventArgs e)
        {
            // eWFB_None (no step) is not on the bar, and gives -1: no item active.
            ActiveItem = (int)GUISubjectNode.Instance.WorkflowBar.Value - 1;
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Observer != null)
            {
                m_Observer.Dispose();
                m_Observer = null;
            }
            base.Dispose(disposing);
        }
    }
}
