/*
 * Hosts the viewer panel as an MDI container. It observes two GUI subject flags, and when either
 * changes to true while the form is visible, it shows a FormDisabler for this form and hides
 * itself. A user close is always cancelled; instead a yes/no box asks, and on Yes the main
 * window's form is closed.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using System.Timers;

using SoftwarePatterns;


using CommonDataStructures;
using ImageConversion;
using TaldeVel;
using ResLibrary;
using GUISubject;
using HWServerConnection;
using Viewer.Forms;

using VelmeTro.General;
using VelmeTro.GUI;

namespace Viewer
{
	/// <summary>
	/// Summary description for ViewerSurroundingForm.
	/// </summary>
	public class ViewerSurroundingForm : Form
	{
		private IObserver m_Observer;
		public RALVONOPanel panelViewer;

		private System.ComponentModel.Container components;

		public ViewerSurroundingForm()
		{
			Name = this.ToString();
			m_Observer = SubjectManager.CreateObserver("ViewerSurroundingForm");
			m_Observer.UpdateEvent +=new ObserverUpdateHandler (OnUpdateObserver);

			// Only these two entries trigger OnUpdateObserver's checks.
			m_Observer.Register(GUISubjectNode.Instance.DisableAllFrames);
			m_Observer.Register(GUISubjectNode.Instance.DisableImageWindow);
			
			InitializeComponent();
			this.Closing+=new System.ComponentModel.CancelEventHandler(ViewerSurroundingForm_Closing);

			panelViewer.BackColor = RALVONOColor.AgateGray;
		}

		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (m_Observer != null)
				{
					// Disposing the observer stops further update events reaching this form once
					// it is torn down.
					m_Observer.Dispose();
					m_Observer = null;
				}
			}
			base.Dispose(disposing);
		}

		#endregion //Dispose

		#region Observer
	
		private void OnUpdateObserver(object sender, EventArgs e)
		{
			// The check runs only on a change to the flag, and a change to false leaves the hidden
			// form hidden here.
			if (m_Observer.HasEntryChanged (GUISubjectNode.Instance.DisableAllFrames))
			{
				bool disableAllFrames = (bool) GUISubjectNode.Instance.DisableAllFrames.Get();
				if (disableAllFrames && Visible)
				{
					FormDisabler disableForm = new FormDisabler(this);
					disableForm.ShowInTaskbar = false; 
					disableForm.Show();
					this.Hide();
				}
			}
			if (m_Observer.HasEntryChanged (GUISubjectNode.Instance.DisableImageWindow))
			{
				bool disableImageWindow = (bool) GUISubjectNode.Instance.DisableImageWindow.Get();
				if (disableImageWindow && Visible)
				{
					FormDisabler disableForm = new FormDisabler(this);
					disableForm.ShowInTaskbar = false; 
					disableForm.Show();
					this.Hide();
				}
			}
		}

		#endregion
		#region private methods
		private void InitializeComponent()
		{
			ResourceManager res = new ResourceManager (typeof(ViewerSurroundingForm));
			
			this.panelViewer = new VelmeTro.GUI.RALVONOPanel();

			this.SuspendLayout();
			this.panelViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelViewer.Location = new System.Drawing.Point(0, 0);
			this.panelViewer.Name = "panelViewer";
			this.panelViewer.Size = new System.Drawing.Size(536, 510);
			this.panelViewer.TabIndex = 3;
			
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(536, 510);
            this.Controls.Add(panelViewer);
			this.Icon = ((System.Drawing.Icon)(res.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Name = "ViewerSurroundingForm";
			this.StartPosition = FormStartPosition.Manual;
			// position half screen starting at left;
			if (Screen.PrimaryScreen.Bounds.Width > 2400)
				this.Left = 1280;
			else
				this.WindowState = FormWindowState.Maximized;
			this.ResumeLayout(false);			
		}

		private void ViewerSurroundingForm_Closing(object sender, CancelEventArgs e)
		{
			// Cancelling first means a No answer leaves the form open; on Yes, only the main form
			// is told to close.
			e.Cancel = true;
			if ( LMSMessageBox.Show("Do you want to close LAS AF?","LAS AF",MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				MainWindow.Instance.MainForm.Close();
			}
		}
		#endregion		
	}
}
