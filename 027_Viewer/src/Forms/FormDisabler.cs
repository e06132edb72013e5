/*
 * Covers a parent form with a borderless window of the same size and position that shows a
 * darkened screenshot of the parent. The constructor registers an observer on three disable
 * entries and records the window in a static slot when the parent is the main form. OnLoad then
 * captures the parent into a bitmap, darkens it through TransformColor and, for the main form,
 * sets DisableFormCreated to true. When an observed entry changes to false the window closes, and
 * Dispose clears the static slot, resets DisableFormCreated and shows the parent again.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms; 

namespace Viewer.Forms
{
	/// <summary>
	/// Covers a form with a dimmed snapshot of itself while the form is disabled.
	/// </summary>
    public class FormDisabler : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fires OnUpdateObserver when DisableAllFrames, DisableImageWindow or DisableMainFrame
        /// changes.
        /// </summary>
        private SoftwarePatterns.IObserver m_Observer;
        private PictureBox pictureBox;
        private static FormDisabler m_TheFormDisabler;
        private System.Windows.Forms.Form m_ParentForm;
        private System.Drawing.Bitmap m_Bitmap;
        /// <summary>
        /// Brightness factor for the RGB channels: 1.0 leaves colours unchanged, and lower values
        /// darken them.
        /// </summary>
        private float m_dColorVal = 1.0f;
        private System.Windows.Forms.Timer m_Timer;

        private System.ComponentModel.Container components = null;

        public FormDisabler(System.Windows.Forms.Form ParentForm)
        {
            // The observer must be registered before InitializeComponent, because OnUpdateObserver
            // reads it.
            this.m_Observer = SoftwarePatterns.SubjectManager.CreateObserver("FormDisabler");
            this.m_Observer.UpdateEvent += new SoftwarePatterns.ObserverUpdateHandler(this.OnUpdateObserver);

            this.m_Observer.Register(GUISubject.GUISubjectNode.Instance.DisableAllFrames);
            this.m_Observer.Register(GUISubject.GUISubjectNode.Instance.DisableImageWindow);
            this.m_Observer.Register(GUISubject.GUISubjectNode.Instance.DisableMainFrame);

            this.m_Timer = new Timer();
            this.m_Timer.Enabled = false;
            // Timer ticks every 50 ms and drives OnTick.
            this.m_Timer.Interval = 50;
            this.m_Timer.Tick += new System.EventHandler(this.OnTick);

            m_ParentForm = ParentForm;
            // Repaints the parent now, before OnLoad takes its snapshot.
            m_ParentForm.Refresh();

            InitializeComponent();
            this.Size = m_ParentForm.Size;
            this.TopMost = false;
            // Only a disabler covering the main form is exposed through the static Instance
            // property.
            if (this.m_ParentForm == MainWindow.Instance.MainForm)
                FormDisabler.m_TheFormDisabler = this;
        }


        /// <summary>
        /// Cleanup any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Any exception here is traced and swallowed, so base.Dispose always runs.
            try
            {
                if (this.m_ParentForm == MainWindow.Instance.MainForm)
                {
                    FormDisabler.m_TheFormDisabler = null;
                    GUISubject.GUISubjectNode.Instance.DisableFormCreated.Set(false);
                    this.m_Observer.Update();
                }

                if (this.m_Observer != null)
                    this.m_Observer.Dispose();

                if (disposing)
                {
                    // Shows the parent form again, but only on an explicit dispose and not from a
                    // finalizer.
                    this.m_ParentForm.Visible = true;
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            catch (Exception exp)
            {
                SoftwarePatterns.DebugTracer tracer = new SoftwarePatterns.DebugTracer();
                tracer.Write(exp);
                tracer.Trace();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Null until a disabler is built for the main form, and null again once that disabler is
        /// disposed.
        /// </summary>
        public static FormDisabler Instance
        {
            get { return m_TheFormDisabler; }
        }


        #region --- Windows Form Designer Code ---
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormDisabler));
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(292, 266);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // FormDisabler
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.pictureBox);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDisabler";
            this.Text = "FormDisabler";
            this.ResumeLayout(false);

        }
        #endregion

        private void OnUpdateObserver(object sender, EventArgs e)
        {
            // Starts as true, so if none of the three entries changed the window stays open.
            bool bDisable = true;

            // Checks run in this fixed order, so the last changed entry decides the result: for
            // example, DisableAllFrames=false together with DisableMainFrame=true keeps the window
            // open.
            if (this.m_Observer.HasEntryChanged(GUISubject.GUISubjectNode.Instance.DisableAllFrames))
            {
                bDisable = GUISubject.GUISubjectNode.Instance.DisableAllFrames.Value;
            }
            if (this.m_Observer.HasEntryChanged(GUISubject.GUISubjectNode.Instance.DisableImageWindow))
            {
                bDisable = GUISubject.GUISubjectNode.Instance.DisableImageWindow.Value;
            }
            if (this.m_Observer.HasEntryChanged(GUISubject.GUISubjectNode.Instance.DisableMainFrame))
            {
                bDisable = GUISubject.GUISubjectNode.Instance.DisableMainFrame.Value;
            }

            if (!bDisable)
            {
                this.Close();
            }
        }

        private void OnTick(object sender, System.EventArgs e)
        {
            // Each tick removes another 0.2 of brightness while the factor is above 0.5, and the
            // timer stops once it reaches 0.5 or less.
            if (m_dColorVal > 0.5)
            {
                m_dColorVal -= 0.2f;
                this.TransformColor(m_dColorVal);
            }
            else
            {
                this.m_Timer.Stop();
                this.m_Timer.Enabled = false;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Keeps the overlay exactly on top of the parent whenever the overlay is resized.
            if (m_ParentForm != null)
            {
                if (this.Location != m_ParentForm.Location)
                {
                    this.Location = m_ParentForm.Location;
                }
                if (this.Size != m_ParentForm.Size)
                {
                    this.Size = m_ParentForm.Size;
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (m_ParentForm != null)
            {
                if (this.Location != m_ParentForm.Location)
                {
                    this.Location = m_ParentForm.Location;
                }
                if (this.Size != m_ParentForm.Size)
                {
                    this.Size = m_ParentForm.Size;
                }

                if (this.pictureBox != null)
                {
                    // Takes the snapshot only after the overlay has been moved and sized to match
                    // the parent.
                    this.SetBitmap();
                }
            }

            if (this.m_ParentForm == MainWindow.Instance.MainForm)
            {
                GUISubject.GUISubjectNode.Instance.DisableFormCreated.Set(true);
                this.m_Observer.Update();
            }
        }
        private void SetBitmap()
        {
            if (m_ParentForm != null)
            {
                // Captures again only when there is no bitmap yet or the parent size has changed,
                // so a repeated load with the same size keeps the existing image.
                if ((m_Bitmap == null) || (m_Bitmap.Size != m_ParentForm.Size))
                {
                    m_Bitmap = new Bitmap(m_ParentForm.Width, m_ParentForm.Height);
                    VelmeTro.Win32.Tools.CaptureForm(m_ParentForm, ref m_Bitmap);

                    // On the first capture the factor drops from 1.0 to 0.5, so the snapshot is
                    // shown at half brightness.
                    this.m_dColorVal -= 0.5f;
                    this.TransformColor(this.m_dColorVal);
                    pictureBox.Visible = true;
                }
            }
        }

        private void TransformColor(float fCol)
        {
            if (m_Bitmap != null)
            {
                Rectangle r = new Rectangle(0, 0, m_Bitmap.Width, m_Bitmap.Height);
                ImageAttributes ia = new ImageAttributes();
                Bitmap bmGray = new Bitmap(m_Bitmap.Width, m_Bitmap.Height);
                Graphics gray = Graphics.FromImage(bmGray);

                // Scales R, G and B by fCol and keeps alpha, so with fCol=0.5 the pixel
                // (200,100,40) becomes (100,50,20).
                float[][] x = {
                                  new float[]{fCol, 0, 0, 0, 0},
                                  new float[]{0, fCol, 0, 0, 0},
                                  new float[]{0, 0, fCol, 0, 0},
                                  new float[]{0,0,0,1,0},
                                  new float[]{0,0,0,0,1}
                              };
                System.Drawing.Imaging.ColorMatrix gscale = new System.Drawing.Imaging.ColorMatrix(x);
                ia.SetColorMatrix(gscale);
                gray.DrawImage(m_Bitmap, r, 0, 0, m_Bitmap.Width, m_Bitmap.Height, GraphicsUnit.Pixel, ia);
                gray.Dispose();

                // Each call draws into a new bitmap, so m_Bitmap always keeps the undimmed capture
                // and repeated dimming does not build up.
                pictureBox.Image = bmGray;
            }

        }
    }
}
