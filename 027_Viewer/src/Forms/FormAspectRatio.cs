/*
 * Dialog that shows a double-valued subject entry in a text box and writes an edited value back.
 * The constructor takes the button captions from the resource object and fills the box from the
 * entry's current value; any exception there is traced and the form still opens. The OK handler
 * parses the text, sets the entry and calls SubjectManager.Update so its observers react.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ResLibrary;
using SoftwarePatterns;

namespace Viewer.Forms
{
	/// <summary>
	/// Dialog to edit the aspect ratio.
	/// </summary>
	public class FormAspectRatio : VelmeTro.GUI.LMSForm
	{
		private System.ComponentModel.Container components=null;
		private VelmeTro.GUI.LMSButton ralvonoButtonOK;
		private VelmeTro.GUI.LMSButton ralvonoButtonCancel;
		private ITSubjectEntry<double> m_ratio;
		private VelmeTro.GUI.RALVONOTextBox ralvonoTextBoxRatio;
		private VelmeTro.GUI.LMSLabel ralvonoLabelRatio;
		public FormAspectRatio(ITSubjectEntry<double> ratio)
		{
			m_ratio=ratio;
			InitializeComponent();
			// initialize formular texts
			try
			{
				ralvonoButtonCancel.Text=ResObj.Instance.GetString("ID_FormAnnDate_Cancel");
				ralvonoButtonOK.Text=ResObj.Instance.GetString("ID_FormAnnDate_OK");
				ralvonoLabelRatio.Text = "Aspect Ratio";
				ralvonoTextBoxRatio.TextAlign = HorizontalAlignment.Right;
				// Default double formatting uses the current culture, the same culture TryParse
				// uses in the OK handler, so the shown text parses back.
				ralvonoTextBoxRatio.Text =  ratio.Get().ToString();
			}
			catch(Exception exc)
			{
				DebugTracer dt=new DebugTracer();
				dt.Write(exc);dt.Trace();
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components!=null) )
				components.Dispose();
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.ralvonoTextBoxRatio = new VelmeTro.GUI.RALVONOTextBox();
			this.ralvonoButtonOK = new VelmeTro.GUI.LMSButton();
			this.ralvonoButtonCancel = new VelmeTro.GUI.LMSButton();
			this.ralvonoLabelRatio = new VelmeTro.GUI.LMSLabel();
			this.SuspendLayout();
			// 
			// MinimizeBtnBox
			// 
			this.MinimizeBtnBox.Location = new System.Drawing.Point(265, 5);
			this.MinimizeBtnBox.Name = "MinimizeBtnBox";
			// 
			// MaximizeBtnBox
			// 
			this.MaximizeBtnBox.Location = new System.Drawing.Point(282, 5);
			this.MaximizeBtnBox.Name = "MaximizeBtnBox";
			// 
			// CloseBtnBox
			// 
			this.CloseBtnBox.Location = new System.Drawing.Point(299, 5);
			this.CloseBtnBox.Name = "CloseBtnBox";
			// 
			// ralvonoTextBoxRatio
			// 
			this.ralvonoTextBoxRatio.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right);
			this.ralvonoTextBoxRatio.AutoSubmit = false;
			this.ralvonoTextBoxRatio.BackColor = System.Drawing.Color.White;
			this.ralvonoTextBoxRatio.Border = true;
			this.ralvonoTextBoxRatio.BorderColorBottom = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.ralvonoTextBoxRatio.BorderColorTop = System.Drawing.Color.FromArgb(((System.Byte)(35)), ((System.Byte)(39)), ((System.Byte)(46)));
			this.ralvonoTextBoxRatio.Font = new System.Drawing.Font("Arial", 8F);
			this.ralvonoTextBoxRatio.ForeColor = System.Drawing.Color.Black;
			this.ralvonoTextBoxRatio.RALVONOContextMenu = null;
			this.ralvonoTextBoxRatio.Location = new System.Drawing.Point(120, 32);
			this.ralvonoTextBoxRatio.Name = "ralvonoTextBoxRatio";
			this.ralvonoTextBoxRatio.Size = new System.Drawing.Size(50, 20);
			this.ralvonoTextBoxRatio.SubmitInterval = 2000;
			this.ralvonoTextBoxRatio.TabIndex = 1;
			this.ralvonoTextBoxRatio.Text = "";
			// 
			// ralvonoButtonOK
			// 
			this.ralvonoButtonOK.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.ralvonoButtonOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.ralvonoButtonOK.CornerType = ((VelmeTro.GUI.RoundedCorner)(8));
			this.ralvonoButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ralvonoButtonOK.FixAlignment = true;
			this.ralvonoButtonOK.FixButtonSize = ((VelmeTro.GUI.ButtonSize)(1));
			this.ralvonoButtonOK.Font = new System.Drawing.Font("UniversCond", 8F);
			this.ralvonoButtonOK.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.ralvonoButtonOK.RALVONOContextMenu = null;
			this.ralvonoButtonOK.Location = new System.Drawing.Point(152, 100);
			this.ralvonoButtonOK.Name = "ralvonoButtonOK";
			this.ralvonoButtonOK.SecondTextLine = "";
			this.ralvonoButtonOK.Size = new System.Drawing.Size(73, 25);
			this.ralvonoButtonOK.TabIndex = 2;
			this.ralvonoButtonOK.Text = "OK";
			this.ralvonoButtonOK.Click += new System.EventHandler(this.ralvonoButtonOK_Click);
			this.ralvonoButtonOK.Valid = false;
			// 
			// ralvonoButtonCancel
			// 
			this.ralvonoButtonCancel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.ralvonoButtonCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(211)), ((System.Byte)(204)));
			this.ralvonoButtonCancel.CornerType = ((VelmeTro.GUI.RoundedCorner)(8));
			this.ralvonoButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ralvonoButtonCancel.FixAlignment = true;
			this.ralvonoButtonCancel.FixButtonSize = ((VelmeTro.GUI.ButtonSize)(1));
			this.ralvonoButtonCancel.Font = new System.Drawing.Font("UniversCond", 8F);
			this.ralvonoButtonCancel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.ralvonoButtonCancel.RALVONOContextMenu = null;
			this.ralvonoButtonCancel.Location = new System.Drawing.Point(232, 100);
			this.ralvonoButtonCancel.Name = "ralvonoButtonCancel";
			this.ralvonoButtonCancel.SecondTextLine = "";
			this.ralvonoButtonCancel.Size = new System.Drawing.Size(73, 25);
			this.ralvonoButtonCancel.TabIndex = 3;
			this.ralvonoButtonCancel.Text = "Cancel";
			this.ralvonoButtonCancel.Valid = false;
			// 
			// ralvonoLabelRatio
			// 
			this.ralvonoLabelRatio.Font = new System.Drawing.Font("UniversCond", 8F);
			this.ralvonoLabelRatio.RALVONOContextMenu = null;
			this.ralvonoLabelRatio.Location = new System.Drawing.Point(16, 36);
			this.ralvonoLabelRatio.Name = "ralvonoLabelRatio";
			this.ralvonoLabelRatio.Size = new System.Drawing.Size(100, 16);
			this.ralvonoLabelRatio.TabIndex = 12;
			this.ralvonoLabelRatio.Text = "Name:";
			// 
			// FormAspectRatio
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 136);
			this.Controls.Add(this.ralvonoLabelRatio);
			this.Controls.Add(this.ralvonoButtonCancel);
			this.Controls.Add(this.ralvonoButtonOK);
			this.Controls.Add(this.ralvonoTextBoxRatio);
			this.FontCaption = new System.Drawing.Font(VelmeTro.General.FontHelper.FontName, 8, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MaximizeButton = false;
			this.MinimizeBox = false;
			this.MinimizeButton = false;
			this.MinimumSize = new System.Drawing.Size(208, 100);
			this.Name = "FormAspectRatio";
			this.Resizeable = false;
			this.Shadow = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Aspect Ratio";
			this.Controls.SetChildIndex(this.ralvonoTextBoxRatio, 0);
			this.Controls.SetChildIndex(this.MinimizeBtnBox, 0);
			this.Controls.SetChildIndex(this.MaximizeBtnBox, 0);
			this.Controls.SetChildIndex(this.ralvonoButtonOK, 0);
			this.Controls.SetChildIndex(this.ralvonoButtonCancel, 0);
			this.Controls.SetChildIndex(this.ralvonoLabelRatio, 0);
			this.Controls.SetChildIndex(this.CloseBtnBox, 0);
			this.ResumeLayout(false);
		}
		private void ralvonoButtonOK_Click(object sender, System.EventArgs e)
		{
			// Parses with the current culture; non-numeric or empty text keeps the dialog open and
			// the value is not set. SubjectManager.Update then publishes the new ratio to every observer.
			double value;
			if (!double.TryParse(((TextBox)ralvonoTextBoxRatio).Text, out value))
			{
				// The OK button's DialogResult.OK has already been applied to the form at this
				// point; resetting it to None stops the form from closing.
				this.DialogResult = DialogResult.None;
				return;
			}
			m_ratio.Set(value);
			SubjectManager.Update();
		}
	}
}
