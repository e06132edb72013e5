/*
 * Holds the settings a ruler shares: value limits, unit count, band height, step size, label and
 * font options, and the rectangle it occupies. Draw does nothing here and is overridden to render
 * the scale.
 */
using System;
using System.Drawing;
using GUILibraryLight.Win32;

namespace GUILibraryLight.GUI
{
	public class LMSRuler
	{
        public int RulerUnits
        {
            get { return this._RulerUnits; }
            set { this._RulerUnits = value; }
        }
        
        public int RulerHeight
		{
			get { return this._RulerHeight; }
			set { this._RulerHeight = value;}
		}

        public bool ShowDigits
        {
            get { return this._ShowDigits; }
            set { this._ShowDigits = value; }
        }
        
        public int LimitUpper
        {
			get {return this._LimitUpper;}
			set { this._LimitUpper = value;}
		}
        
        public int LimitLower
        {
			get {return this._LimitLower;}
			set { this._LimitLower = value; }
		}

    	/// <summary>
    	/// Computed from the limits on every read, never stored, so the defaults of 1 and 0 give 1.
    	/// </summary>
    	public int Range
        {
			get {return this._LimitUpper - this._LimitLower;}
		}

		/// <summary>
		/// LMSRulerHorizontal.Draw recomputes this from Range and StepSize, replacing any value set
		/// through RulerUnits.
		/// </summary>
		protected int _RulerUnits = 40;
		protected int _RulerHeight = 10;
		protected int _LimitUpper = 1;
		protected int _LimitLower = 0;
		public	int StepSize = 10;
		protected bool _ShowDigits = true;
		public System.Drawing.Rectangle RulerRect;
        protected Color TextColor = Color.White;
        protected string _Text;
        protected float _FontSize = 32.75F;
		
		public float FontSize
		{
			get{return this._FontSize;}
			set{this._FontSize = value;}
		}
		
		public string Text
		{
			get{return this._Text;}
			set{this._Text = value;}
		}
		
		public LMSRuler()
		{
		}

        virtual public void Draw (Graphics g, int Height)
        {
        }
    }
}
