/*
 * A Control that plots rectangles on two axes: excitation on a vertical ruler and detection on a
 * horizontal ruler, with ten default rectangles added by the constructor. OnPaint paints the
 * background gradients first. It then lays out the rulers and calls DrawItems(null) to rebuild
 * ItemPath as the union of the item rectangles, and that path clips the primary gradient. Next
 * come the header, the grid with its diagonal and optional gap lines, and a call to DrawItems(g)
 * that outlines each rectangle and draws its step markers. Most properties forward to the two
 * rulers. Painting also moves the optional external sliders and copies the ruler limits into them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;



using CommonDataStructures;
using GUILibraryLight;
using GUILibraryLight.Win32;
using SoftwarePatterns;
using Alrinor.RALVONO.Tools.Ex;
using GUILibraryLight.Drawing;

namespace GUILibraryLight.GUI
{
	[ToolboxItem(true)]
	public class RALVONOLambdaControl : Control
	{		
		/// <summary>
		/// Primary blend, filled only inside ItemPath; the secondary blend below fills the whole
		/// background.
		/// </summary>
		protected ColorBlend _Colors=new ColorBlend(){Colors=new Color[]{Color.White,Color.Black},Positions=new float[]{0f,1f}};
		protected ColorBlend _ColorsSecondary=new ColorBlend(){Colors=new Color[]{Color.White,Color.Black},Positions=new float[]{0f,1f}};
		/// <summary>
		/// Alpha channels that the BlendColors and BlendColorsSecondary setters force onto each
		/// assigned color.
		/// </summary>
		byte Alpha=196;
		byte AlphaSecondary=255;

		/// <summary>
		/// Detection-axis distances by which DrawMinimumGap and DrawMaximumGap shift the diagonal,
		/// drawn only when ShowMinGap or ShowMaxGap is set.
		/// </summary>
		int _MinimumGap=10;
		int _MaximumGap=140;

		LinearGradientMode _GradientMode;

		int _ExcitationSteps=1;
		int _DetectionSteps=1;


		int _DetectionBegin;
		int _DetectionEnd;

		int _ExcitationBegin;
		int _ExcitationEnd;
		
		bool _ShowMinGap;
		bool _ShowMaxGap;

		public RALVONORulerHorizontal HorizontalRuler=new RALVONORulerHorizontal();
		public RALVONORulerVertical VerticalRuler=new RALVONORulerVertical();
		/// <summary>
		/// Rebuilt on every paint by DrawItems(null) and then used as the clip region for the
		/// primary gradient.
		/// </summary>
		GraphicsPath ItemPath=new GraphicsPath();

		/// <summary>
		/// Optional sliders outside this control; DrawRulers sets their size, position and limits
		/// on every paint.
		/// </summary>
		public RALVONOHorizontalSlider _HorizontalSlider=null;
		public RALVONOVerticalSlider _VerticalSlider=null;
		List<LambdaStepItem> StepItemList=new List<LambdaStepItem>();

		public RALVONOLambdaControl():base()
		{
			// Double buffering avoids flicker from the many layered fills; ResizeRedraw repaints
			// on resize because every ruler rectangle depends on Width and Height.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);			
			
			BackColor=Color.Transparent;

	

			// Begin and End set the excitation and detection windows that DrawGrid draws, while
			// the Min and Max properties set the ruler limits.
			ExcitationBegin=500;
			ExcitationEnd=600;
			
			DetectionBegin=510;
			DetectionEnd=750;

			MinimumGap=10;
			MaximumGap=140;

			ExcitationMin=500;
			ExcitationMax=600;
			
			DetectionMin=500;
			DetectionMax=750;

			// The RulerHeight setter writes both rulers and also invalidates the control.
			RulerHeight=36;

			VerticalRuler.Text="Excitation";
			HorizontalRuler.Text="Detection";	
			IntitStepItemList();
		}
		
		/// <summary>
		/// Neither ClearItems nor AddItem invalidates the control, so a change shows on the next
		/// paint; with no items ItemPath stays empty and the primary gradient has no area to fill.
		/// </summary>
		public void ClearItems()
		{
			StepItemList.Clear();
		}

		void IntitStepItemList()
		{
			StepItemList.Clear();
			// Arguments are detection begin and end, excitation begin and end, then the marker
			// count; this first item spans detection 510–543 at a single excitation value of 500.
			AddItem(510,543,500,500,1);
			AddItem(533,566,500,520,3);
			AddItem(556,589,500,540,5);
			AddItem(579,612,500,560,7);
			AddItem(602,635,500,590,10);
			AddItem(625,658,500,600,11);
			AddItem(648,681,530,600,8);
			AddItem(671,704,550,600,6);
			AddItem(694,727,570,600,4);
			AddItem(717,750,600,600,1);
		}

		/// <summary>
		/// Values are stored as given, with no range or order check.
		/// </summary>
		public void AddItem(int detectionBegin,int detectionEnd,int excitationBegin,int excitationEnd,int steps)
		{
			LambdaStepItem step=new LambdaStepItem();
			step.DetectionBegin=detectionBegin;
			step.DetectionEnd=detectionEnd;
			
			step.ExcitationBegin=excitationBegin;
			step.ExcitationEnd=excitationEnd;
			step.Steps=steps;
			StepItemList.Add(step);
		}

		#region Properties

		[RefreshProperties(RefreshProperties.All)]
		[Description("")]
        [Browsable(true)]
        [Category("Alrinor")]
		[NotifyParentPropertyAttribute(true)]
		public int MaximumGap
		{
			get{return _MaximumGap;}
			set
			{
				_MaximumGap=value;
			}
		}

        [Browsable(true)]
        [Category("Alrinor")]
        [Description("")]
		[RefreshProperties(RefreshProperties.All)]
		[NotifyParentPropertyAttribute(true)]
		public int MinimumGap
		{
			get{return _MinimumGap;}
			set
			{
				_MinimumGap=value;
			}
		}

		[Description("")]
		[RefreshProperties(RefreshProperties.All)]
        [Browsable(true)]
        [Category("Alrinor")]
		[NotifyParentPropertyAttribute(true)]
		public RALVONOHorizontalSlider HorizontalSlider
		{
			get{return _HorizontalSlider;}
			set
			{
				_HorizontalSlider=value;
			}
		}


		[Description("")]
		[RefreshProperties(RefreshProperties.All)]
        [Browsable(true)]
        [Category("Alrinor")]
		[NotifyParentPropertyAttribute(true)]
		public RALVONOVerticalSlider VerticalSlider
		{
			get{return _VerticalSlider;}
			set
			{
				_VerticalSlider=value;
			}
		}

		[Browsable(true)]
		[Description("")]
		[NotifyParentPropertyAttribute(true)]
		[RefreshProperties(RefreshProperties.All)]
        [Category("Alrinor")]
		public bool ShowMinGap
		{
			get{return _ShowMinGap;}
			set
			{
				_ShowMinGap=value;
			}
		}

		[RefreshProperties(RefreshProperties.All)]
        [Browsable(true)]
        [Category("Alrinor")]
        [Description("")]
		[NotifyParentPropertyAttribute(true)]		
		public bool ShowMaxGap
		{
			get{return _ShowMaxGap;}
			set
			{
				_ShowMaxGap=value;
			}
		}

        [Description("")]
        [Category("Alrinor")]
        [Browsable(true)]
		[RefreshProperties(RefreshProperties.All)]
		[NotifyParentPropertyAttribute(true)]
		public int DetectionBegin
		{
			get{return _DetectionBegin;}
			set
			{
				_DetectionBegin=value;
			}
		}

        [Category("Alrinor")]
        [Browsable(true)]
        [Description("")]
		[NotifyParentPropertyAttribute(true)]
		[RefreshProperties(RefreshProperties.All)]
		public int DetectionEnd
		{
			get{return _DetectionEnd;}
			set
			{				
				_DetectionEnd=value;
			}
		}

		[Description("")]
		[RefreshProperties(RefreshProperties.All)]
        [Browsable(true)]
        [Category("Alrinor")]
		[NotifyParentPropertyAttribute(true)]		
		public int ExcitationBegin
		{
			get{return _ExcitationBegin;}
			set
			{
				_ExcitationBegin=value;
			}
		}

		[RefreshProperties(RefreshProperties.All)]
        [Browsable(true)]
        [Category("Alrinor")]
        [Description("")]
		[NotifyParentPropertyAttribute(true)]
	
		public int ExcitationEnd
		{
			get{return _ExcitationEnd;}
			set
			{
				_ExcitationEnd=value;
			}
		}

		[Category("Alrinor")]
        [Browsable(true)]
        [Description("")]
		[RefreshProperties(RefreshProperties.All)]
		[NotifyParentPropertyAttribute(true)]
		public int DetectionStepSize
		{
			get{return HorizontalRuler.StepSize;}
			// Passed through Limiter with bounds 1 and int.MaxValue before it reaches the ruler;
			// DrawItems may later overwrite this value.
			set{HorizontalRuler.StepSize=WeldeRix.Limiter<int>.Limit(value,1,int.MaxValue);}
		}


		[Category("Alrinor")]
        [Browsable(true)]
        [Description("")]
		[RefreshProperties(RefreshProperties.All)]
		[NotifyParentPropertyAttribute(true)]
		public int ExcitationStepSize
		{
			get{return VerticalRuler.StepSize;}
			set{VerticalRuler.StepSize=WeldeRix.Limiter<int>.Limit(value,1,int.MaxValue);}
		}


		[Category("Alrinor")]
        [Browsable(true)]
		[RefreshProperties(RefreshProperties.All)]
        [Description("")]
		[NotifyParentPropertyAttribute(true)]
		public int ExcitationMin
		{
			get{return VerticalRuler.LimitLower;}
			set{VerticalRuler.LimitLower=value;}
		}

		[NotifyParentPropertyAttribute(true)]
		[RefreshProperties(RefreshProperties.All)]
		[Category("Alrinor")]
        [Browsable(true)]
        [Description("")]
		public int ExcitationMax
		{
			get{return VerticalRuler.LimitUpper;}
			set{VerticalRuler.LimitUpper=value;}
		}

        [Category("Alrinor")]
		[RefreshProperties(RefreshProperties.All)]
        [Browsable(true)]		
        [Description("")]
		[NotifyParentPropertyAttribute(true)]
		public int DetectionMin
		{
			get{return HorizontalRuler.LimitLower;}
			set{HorizontalRuler.LimitLower=value;}
		}

		[NotifyParentPropertyAttribute(true)]
		[RefreshProperties(RefreshProperties.All)]
		[Browsable(true)]
		[Category("Alrinor")]
		[Description("")]

		public int DetectionMax
		{
			get{return HorizontalRuler.LimitUpper;}
			set{HorizontalRuler.LimitUpper=value;}
		}

        [Browsable(true)]
		[NotifyParentPropertyAttribute(true)]
		[RefreshProperties(RefreshProperties.All)]
		[Category("Alrinor")]
        [Description("")]
		public bool ShowDigits
		{
			// The getter is true if either ruler shows digits; the setter writes both rulers.
			get{return (HorizontalRuler.ShowDigits||VerticalRuler.ShowDigits);}
			set{
				HorizontalRuler.ShowDigits=VerticalRuler.ShowDigits=value;
			}
		}
		
        [Category("Alrinor")]
		[NotifyParentPropertyAttribute(true)]
		[RefreshProperties(RefreshProperties.All)]
        [Description("")]
        [Browsable(true)]        
		public Color[] BlendColors
		{
			get{return _Colors.Colors;}
			set
			{
				// Stores the caller's array itself and rewrites its elements in place. For
				// example, opaque red (255,255,0,0) becomes (196,255,0,0).
				_Colors.Colors=value;
				for(int i=0;i<_Colors.Colors.GetLength(0);++i)
					_Colors.Colors[i]=Color.FromArgb(Alpha,_Colors.Colors[i]);
			}
		}

	
        [Category("Alrinor")]
		[NotifyParentPropertyAttribute(true)]
		[RefreshProperties(RefreshProperties.All)]
        [Browsable(true)]        
		[Description("")]
		public Color[] BlendColorsSecondary
		{
			get{return _ColorsSecondary.Colors;}
			set
			{
				_ColorsSecondary.Colors=value;
				for(int i=0;i<_ColorsSecondary.Colors.GetLength(0);++i)
					_ColorsSecondary.Colors[i]=Color.FromArgb(AlphaSecondary,_ColorsSecondary.Colors[i]);
			}
		}

        [Category("Alrinor")]
		[NotifyParentPropertyAttribute(true)]
		[RefreshProperties(RefreshProperties.All)]
        [Browsable(true)]        
		[Description("Gets / Sets Colors")]
		public float[] BlendPositions
		{
			get{return _Colors.Positions;}
			// Must have the same length as BlendColors, or OnPaint skips the primary fill instead
			// of assigning a mismatched ColorBlend.
			set{_Colors.Positions=value;}
		}

		[Category("Alrinor")]
		[NotifyParentPropertyAttribute(true)]
		[RefreshProperties(RefreshProperties.All)]
        [Browsable(true)]        
		[Description("Gets / Sets Colors")]
		public float[] BlendPositionsSecondary
		{
			get{return _ColorsSecondary.Positions;}
			set{_ColorsSecondary.Positions=value;}
		}

		[Category("Alrinor")]
        [Browsable(true)]        
		[Description("Gets / Sets RulerHeight")]
		public int RulerHeight
		{
			get{return VerticalRuler.RulerHeight;}
			// The getter reads only the vertical ruler; the setter keeps both rulers equal.
			set{HorizontalRuler.RulerHeight=VerticalRuler.RulerHeight=value;Invalidate();}
		}

		[Category("Alrinor")]
        [Browsable(true)]
		[NotifyParentPropertyAttribute(true)]
		[RefreshProperties(RefreshProperties.All)]		
		[Description("")]
		public float RulerFontSize
		{
			get{return VerticalRuler.FontSize;}
			set
			{
				VerticalRuler.FontSize=HorizontalRuler.FontSize=value;
			}
		}

		[Category("Alrinor")]
		[NotifyParentPropertyAttribute(true)]
		[RefreshProperties(RefreshProperties.All)]
        [Browsable(true)]        
		[Description("")]
		public string RulerVerticalAxisText
		{
			get{return VerticalRuler.Text;}
			set{VerticalRuler.Text=value;}
		}

		public string RulerHorizontalAxisText
		{
			get{return HorizontalRuler.Text;}
			set{HorizontalRuler.Text=value;}
		}

		public LinearGradientMode GradientMode
		{
			get{return _GradientMode;}
			set{_GradientMode=value;}
		}

		public int ExcitationSteps
		{
			get{return _ExcitationSteps;}
			set{_ExcitationSteps=value;}
		}

		public int DetectionSteps
		{
			get{return _DetectionSteps;}
			set{_DetectionSteps=value;}
		}

		protected Rectangle DrawRect
		{
			get{return GUIRender.Inflate(this.ClientRectangle,this.RulerHeight,0,-this.RulerHeight,-this.RulerHeight);}
		}
		#endregion

		#region Paint

		/// <summary>
		/// The order matters: DrawItems(null) must rebuild ItemPath before SetClip uses it, and
		/// DrawItems(g) runs after the grid so the rectangles and markers sit on top.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			
			// Every exception raised while painting is swallowed, so an inconsistent blend or
			// ruler state leaves the control partly painted instead of failing.
			try
			{
			Graphics g=e.Graphics;
			
				// InterpolationColors needs Colors and Positions of equal length, so this check
				// guards the assignment.
				if(this._ColorsSecondary.Colors.Length==this._ColorsSecondary.Positions.Length)
				{
					using(LinearGradientBrush backBrush=new LinearGradientBrush(this.ClientRectangle,Color.Green,Color.Yellow,GradientMode))
					{
						backBrush.InterpolationColors=_ColorsSecondary;
						g.FillRectangle(backBrush,this.ClientRectangle);
					}
				}

					if(this._ColorsSecondary.Colors.Length==this._ColorsSecondary.Positions.Length)
					{
						// A second gradient over DrawRect that runs from the second secondary
						// color to the first.
						using(LinearGradientBrush backBrush=new LinearGradientBrush(this.DrawRect,this._ColorsSecondary.Colors[1],this._ColorsSecondary.Colors[0],GradientMode))
						{
							g.FillRectangle(backBrush,this.DrawRect);
						}
					}				
					// A translucent white layer (alpha 64) that lightens everything painted so
					// far.
					using(SolidBrush b=new SolidBrush(Color.FromArgb(64,255,255,255)))
						g.FillRectangle(b,this.ClientRectangle);
					
					this.DrawRulers(g);				
					// Called with null to rebuild ItemPath only; nothing is drawn yet.
					this.DrawItems(null);

					g.SetClip(ItemPath);
					if(this._Colors.Colors.Length==this._Colors.Positions.Length)
					{
						using(LinearGradientBrush backBrush=new LinearGradientBrush(this.ClientRectangle,Color.Green,Color.Yellow,GradientMode))
						{
							backBrush.InterpolationColors=_Colors;
							g.FillRectangle(backBrush,this.DrawRect);
						}
					}					
					g.ResetClip();

					this.DrawHeader(g);
					this.DrawGrid(g);

					this.DrawItems(g);
					GUIRender.DrawRect(g,GUIRender.Inflate(ClientRectangle,0,0,-1,-1),Color.Black);
			}
			catch(Exception)
			{
			}
		}


		/// <summary>
		/// Both rulers are laid out from RulerHeight and the control size: the vertical ruler from
		/// y=18 to Height-RulerHeight, the horizontal ruler along the bottom, ending 18 px short of
		/// the right edge.
		/// </summary>
		protected void DrawRulers(Graphics g)
		{
				this.VerticalRuler.RulerRect=Rectangle.FromLTRB(
				0,
				18,				
				RulerHeight,
				this.Height-RulerHeight);

			VerticalRuler.Draw(g,this.Height);

			this.HorizontalRuler.RulerRect=Rectangle.FromLTRB(
				RulerHeight,	/*left*/ 
				this.Height-RulerHeight,	 /*top*/		
				this.Width-18, /*right*/				
				this.Height);	/*bottom*/

			HorizontalRuler.Draw(g,this.Height);

			// Left, Top and Bottom are this control's position in its parent, so the sliders are
			// placed in parent coordinates: the horizontal slider 2 px below this control, the
			// vertical slider 2 px to its left.
			if(_HorizontalSlider!=null)
			{
				_HorizontalSlider.Width=HorizontalRuler.RulerRect.Width;			
				_HorizontalSlider.Left=Left+RulerHeight;
				_HorizontalSlider.Top=Bottom+2;
				_HorizontalSlider.LimitUpper=HorizontalRuler.LimitUpper;
				_HorizontalSlider.LimitLower=HorizontalRuler.LimitLower;               
			}

			if(_VerticalSlider!=null)
			{
				_VerticalSlider.Height=VerticalRuler.RulerRect.Height;
				_VerticalSlider.Left=Left-_VerticalSlider.Width-2;
				_VerticalSlider.Top=Top+18;
                _VerticalSlider.LimitUpper = VerticalRuler.LimitUpper;
                _VerticalSlider.LimitLower = VerticalRuler.LimitLower;               
			}
		}



		protected void DrawHeader(Graphics g)
		{
			Rectangle rect;
			Rectangle inflate;

			// The header rect uses a bottom adjustment of Height-18, which matches the vertical
			// ruler's 18 px top offset.
			rect=GUIRender.Inflate(ClientRectangle,0,0,0,-(Height-18));

			inflate=GUIRender.Inflate(rect,-1,-1);

			using(LinearGradientBrush b=new LinearGradientBrush(rect,Color.FromArgb(0,0,0,0),Color.FromArgb(128,0,0,0),LinearGradientMode.Horizontal))
			{			
				g.FillRectangle(b,inflate);
			}

			// Excluding the inner rectangle confines the darker second gradient to the part of
			// rect outside inflate, giving the header a darker edge.
			g.SetClip(inflate,CombineMode.Exclude);

			using(LinearGradientBrush b=new LinearGradientBrush(rect,Color.FromArgb(0,0,0,0),Color.FromArgb(255,0,0,0),LinearGradientMode.Horizontal))
			{			
				g.FillRectangle(b,rect);
			}
			g.ResetClip();

			using(Font f=new Font("Arial",10.2f,FontStyle.Bold,GraphicsUnit.Point,(System.Byte)(0)))
			{
				// Right-aligns the control's Text: start X is the header's right edge minus the
				// measured text width.
				Point p=GUIRender.TopRight(rect);
				SizeF s=g.MeasureString(this.Text,f);
				p.X-=(int)s.Width;
				p.Y+=1;
				GUIRender.DrawText(g,this.Text,p,f,Color.White);
			}
			GUIRender.DrawLine(g,new Point(this.DrawRect.Left,rect.Bottom),new Point(rect.Right,rect.Bottom),Color.FromArgb(128,0,0,20));
		}

		protected void DrawGrid(Graphics g)
		{
			// VerticalRuler.StepSize here is the value DrawItems left from the previous paint.
			// With the default items, the last item with Steps>1 (570–600, 4 steps) gives
			// MulDiv(30,10,30)=10.
			int top=VerticalRuler.GetPosByValue(ExcitationBegin);
			int bottom=VerticalRuler.GetPosByValue(ExcitationEnd);


			int i=0;

			// Because i starts at 0, the first line lies at ExcitationEnd. With 500–600 and step
			// 10, lines follow at 600, 590, 580 and so on until the position is no longer less
			// than that of ExcitationBegin.
			while(bottom<top)
			{			
				bottom=VerticalRuler.GetPosByValue(ExcitationEnd-VerticalRuler.StepSize*i++);
				GUIRender.DrawLine(g,new Point(HorizontalRuler.GetPosByValue(DetectionMax+10),bottom),new Point(HorizontalRuler.GetPosByValue(DetectionMin),bottom),Color.FromArgb(128,0,0,20));
			}
			GUIRender.DrawLine(g,new Point(HorizontalRuler.GetPosByValue(DetectionMax),bottom),new Point(HorizontalRuler.GetPosByValue(DetectionMin),bottom),Color.FromArgb(128,0,0,20));

			// Diagonal where excitation equals detection: the same value goes through both rulers
			// at ExcitationBegin and ExcitationEnd.
			Point p1=new Point(HorizontalRuler.GetPosByValue(ExcitationBegin),VerticalRuler.GetPosByValue(ExcitationBegin));
			Point p2=new Point(HorizontalRuler.GetPosByValue(ExcitationEnd),VerticalRuler.GetPosByValue(ExcitationEnd));

			GUIRender.DrawLine(g,p1,p2,Color.FromArgb(128,0,0,0));			
			
			DrawMinimumGap(g,p1,p2);
			DrawMaximumGap(g,p1,p2);
		}

		protected void DrawMinimumGap(Graphics g,Point p1,Point p2)
		{
			if(ShowMinGap)
			{
				// Point is a struct, so these Offset calls change only local copies;
				// DrawMaximumGap then starts again from the unshifted diagonal.
				p1.Offset(HorizontalRuler.Scale(MinimumGap),0);
				p2.Offset(HorizontalRuler.Scale(MinimumGap),0);
				GUIRender.DrawLine(g,p1,p2,Color.FromArgb(128,255,0,0));
			}
		}
		
		protected void DrawMaximumGap(Graphics g, Point p1,Point p2)
		{
			if(ShowMaxGap)
			{
				p1.Offset(HorizontalRuler.Scale(MaximumGap),0);
				p2.Offset(HorizontalRuler.Scale(MaximumGap),0);
				GUIRender.DrawLine(g,p1,p2,Color.FromArgb(128,255,0,0));		
			}
		}


		/// <summary>
		/// With g null, only ItemPath is reset and refilled; with a Graphics, the rectangles and
		/// markers are drawn and the path is left alone.
		/// </summary>
		protected void DrawItems(Graphics g)
		{
			if(g==null)
			{
				ItemPath.Reset();
				// Winding fill keeps areas where rectangles overlap inside the clip; the default
				// items overlap, for example detection 533–543.
				ItemPath.FillMode=FillMode.Winding;
			}
				

			Rectangle rect;
			foreach(LambdaStepItem item in StepItemList)
			{
				// Rectangle.FromLTRB takes top before bottom, so ExcitationEnd gives the top edge;
				// this matches DrawGrid, where ExcitationEnd's position is less than
				// ExcitationBegin's.
				rect=Rectangle.FromLTRB
					(
					HorizontalRuler.GetPosByValue(item.DetectionBegin),
					VerticalRuler.GetPosByValue(item.ExcitationEnd),
					HorizontalRuler.GetPosByValue(item.DetectionEnd),
					VerticalRuler.GetPosByValue(item.ExcitationBegin)
					);

					if(g==null)
					{
						ItemPath.AddRectangle(rect);
					}

				

				if(g!=null)
				{
					int w=4;

					// Only the first item is moved down 1 px.
					rect.Y+=(item==StepItemList[0])?1:0;

					
					GUIRender.FillRect(g,rect,Color.FromArgb(64,128,128,128));
					GUIRender.DrawRect(g,rect,Color.FromArgb(64,0,0,0));

					// Overwrites the vertical ruler's StepSize for every item with more than one
					// step, so the last such item decides the step used by the next DrawGrid. For
					// 500–600 with 10 steps, MulDiv(100,10,90) gives 11.
					if(item.Steps>1)
						VerticalRuler.StepSize=WeldeRix.Limiter<int>.Limit(WindowsAPI.MulDiv(item.ExcitationEnd-item.ExcitationBegin,10,(item.Steps-1)*10),1,int.MaxValue);

					for(int ix=0;ix<item.Steps;ix++)
					{
						Rectangle  r=rect;
						// A 4×4 marker is centered horizontally and spaced at ix*Height/(Steps-1).
						// Markers therefore run from the top edge to the bottom edge, and the 2 px
						// lift below centers each one on its position.
						r.X+=rect.Width/2-w/2;
						r.Y+=WindowsAPI.MulDiv(ix,rect.Height,item.Steps-1);

						r.Height=r.Width=w;
						r.Y-=2;

						GUIRender.DrawRect(g,r,Color.FromArgb(192,0,0,0));
						GUIRender.FillRect(g,r,Color.FromArgb(192,255,255,255));
					}
				}
			}
		}

		#endregion
	}

#region class LambdaStepItem
	/// <summary>
	/// Plain holder for one rectangle's detection and excitation ranges and its marker count;
	/// values are not validated.
	/// </summary>
	public class LambdaStepItem
	{
		int _DetectionBegin;
		int _DetectionEnd;

		int _ExcitationBegin;
		int _ExcitationEnd;

		int _Steps;
		
		public int ExcitationBegin
		{
			get{return _ExcitationBegin;}
			set{_ExcitationBegin=value;}
		}

		public int ExcitationEnd
		{
			get{return _ExcitationEnd;}
			set{_ExcitationEnd=value;}
		}

		public int Steps
		{
			get{return _Steps;}
			set{_Steps=value;}
		}

		public int DetectionBegin
		{
			get{return _DetectionBegin;}
			set{_DetectionBegin=value;}
		}

		public int DetectionEnd
		{
			get{return _DetectionEnd;}
			set{_DetectionEnd=value;}
		}
		
	}
	#endregion
}
