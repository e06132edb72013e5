/*
 * A Windows Forms control draws a vertical bar gauge that fills stacked strips upward from the
 * bottom, in proportion to where Value sits between MinValue and MaxValue. Each property setter
 * invalidates the control. The repaint reaches OnPaint, which lends its Graphics to Draw through a
 * shared field. A disabled control paints only the background brush built from RALVONOColor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VelmeTro.General;

namespace VelmeTro.GUI {
	public class RALVONOGauge : System.Windows.Forms.UserControl {
		private System.ComponentModel.Container components = null;

		public RALVONOGauge()	{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.BackColor = System.Drawing.Color.White;
			BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

			_BackBrush = new SolidBrush(this.BackColor);
			VelmeTro.General.RALVONOColor c = new RALVONOColor(this.Enabled);
			_DisabledBackBrush = new SolidBrush(c.GetGrayWhite());

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion

		#region Private types
		int _Value = 0;
		int _MinValue = 0;
		int _MaxValue = 0;

		int _StripHeight = 5;		
		int _StripHorizontalBorder = 3;
		
		Graphics _gr;
		Brush _BackBrush;
		Brush _DisabledBackBrush;
		#endregion
		
		#region Overriding methods
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
			// Draw reads _gr, so it must be set here first. It is cleared afterwards because the
			// Graphics is valid only during this paint.
			_gr = e.Graphics;
			Draw();
			_gr = null;
		}

		#endregion

		#region Private procedures
		void Draw(){
			// The strip starts just below the client area and is inset by the border on both
			// sides. It is two pixels shorter than the step, which leaves gaps between strips.
			Rectangle r = new Rectangle(_StripHorizontalBorder, this.ClientRectangle.Bottom, this.ClientRectangle.Width-2*_StripHorizontalBorder, _StripHeight-2);
			
			if(this.Enabled){
				_gr.FillRectangle(_BackBrush, this.ClientRectangle);

				// The loop count rounds up. With Height 100, step 5, range 0..100 and Value 52,
				// the bound is 20*52/100.0 = 10.4, which gives 11 strips.
				for(int i=0; i<(this.ClientRectangle.Height/_StripHeight * (_Value-_MinValue)/(double)(_MaxValue-_MinValue)); i++){
					r.Y -= _StripHeight;
					_gr.FillRectangle(Brushes.Brown, r);
				}
			}
			else{
				_gr.FillRectangle(_DisabledBackBrush, this.ClientRectangle);
			}
		}
		#endregion
		#region Public properties
		public int Value { 
			// Max is applied before Min, so when MinValue exceeds MaxValue the result is MaxValue.
			set { _Value = Math.Min(Math.Max(value, _MinValue),_MaxValue); Invalidate(); }
			get { return _Value; }
		}
		public int MinValue { 
			set {_MinValue = value; Invalidate(); } 
			get { return _MinValue; }
		}
		public int MaxValue { set {_MaxValue = value; Invalidate();} 
			get { return _MaxValue; }
		}

		#endregion
	}
}
