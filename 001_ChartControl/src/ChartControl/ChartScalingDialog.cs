/*
 * Dialog that hosts a ChartScalingPanel above OK and Cancel buttons. It exposes the panel's axis
 * limits, auto-scaling modes and scaling types as its own properties, and re-raises the panel's
 * change events with the dialog as sender. Callers construct it, load values with Init and
 * optionally SetMaximalXRange/SetMaximalYRange, show it, and then read the properties back. OK and
 * Cancel only set DialogResult and close the dialog. When constructed with bSetTimer true, a
 * one-second WinForms timer raises EventTimerUpdate until the dialog is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonDataStructures;
using ResLibrary;
using VelmeTro.GUI;
using SoftwarePatterns;
namespace ChartControl
{
	/// <summary>
	/// Summary description for ChartScalingDialog.
	/// </summary>
	public class ChartScalingDialog : VelmeTro.GUI.LMSForm
	{
		#region Constructor / Destructor
		/// <summary>
		/// InstallControls must run before CreateLayout, because the layout reads the sizes of the
		/// panel and buttons that InstallControls creates. The timer exists only when bSetTimer is
		/// true; otherwise m_Timer stays null, and both DeleteTimer and m_Timer_Tick check for
		/// that.
		/// </summary>
		public ChartScalingDialog(bool bSetTimer)
		{
			Text = ResLibrary.ResObj.Instance.GetString("ID_ChartScalingDialog_Caption");
			m_Quantity = new CommonDataStructures.SISystem.LMSQuantity();
			this.Resizeable = false;
			this.MaximizeButton = false;
			this.MinimizeButton = false;
			
			InstallControls();
			CreateLayout();
			
			if (bSetTimer)
			{
				m_Timer = new System.Windows.Forms.Timer();
				m_Timer.Interval = 1000;
				m_Timer.Tick += new System.EventHandler(m_Timer_Tick);
				m_Timer.Start();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Stops and disposes the optional timer first; when bSetTimer was false, m_Timer is
			// null and this step does nothing.
			DeleteTimer();
			base.Dispose (disposing);
		}
		#endregion
		#region User properties and Events
		/// <summary>
		/// These properties read through to m_PanelScaling, so they return the panel's current
		/// state, including user edits, rather than a snapshot taken at Init.
		/// </summary>
		public EAutoScalingType eAutoScale
		{
			get
			{
				return m_PanelScaling.eAutoScale;
			}
		}
		public EAutoScalingType XAutoScaling
		{
			get
			{
				return m_PanelScaling.XAutoScaling;
			}
		}
		public EAutoScalingType YAutoScaling
		{
			get
			{
				return m_PanelScaling.YAutoScaling;
			}
		}
		public EScalingType XScalingType
		{
			get
			{
				return m_PanelScaling.XScalingType;
			}
		}
		public EScalingType YScalingType
		{
			get
			{
				return m_PanelScaling.YScalingType;
			}
		}
		/// <summary>
		/// The setter forwards straight to the panel, which applies its own rules; the dialog keeps
		/// no copy of the value.
		/// </summary>
		public double Xmin
		{
			get
			{
				return m_PanelScaling.Xmin;
			}
			set
			{
				double dValue = (double)value;
				m_PanelScaling.Xmin = dValue;
			}
		}
		public double Xmax
		{
			get
			{
				return m_PanelScaling.Xmax;
			}
			set
			{
				double dValue = (double)value;
				m_PanelScaling.Xmax = dValue;
			}
		}
		public double Ymin
		{
			get
			{
				return m_PanelScaling.Ymin;
			}
			set
			{
				double dValue = (double)value;
				m_PanelScaling.Ymin = dValue;
			}
		}
		public double Ymax
		{
			get
			{
				return m_PanelScaling.Ymax;
			}
			set
			{
				double dValue = (double)value;
				m_PanelScaling.Ymax = dValue;
			}
		}
		/// <summary>
		/// Each event is re-raised from the matching panel event, or from the timer in the case of
		/// EventTimerUpdate, with this dialog as sender.
		/// </summary>
		public event System.EventHandler EventAutoScalingState;
		public event System.EventHandler EventMinMaxSettingsChanged;
		public event System.EventHandler EventScalingTypeChanged;
		public event System.EventHandler EventTimerUpdate;
		#endregion
		#region gui elements
		protected ChartScalingPanel m_PanelScaling;
		private VelmeTro.GUI.LMSButton m_BtnAccept;
		private VelmeTro.GUI.LMSButton m_BtnCancel;
		#endregion
		#region private methods
		private void InstallControls()
		{
			this.m_PanelScaling = new ChartScalingPanel();
			// Panel change events are routed through the private relay handlers further down,
			// which re-raise them as this dialog's events.
			this.m_PanelScaling.EventMinMaxSettingsChanged += new System.EventHandler(this.m_PanelScaling_EventMinMaxSettingsChanged);
			this.m_PanelScaling.EventScalingTypeChanged += new System.EventHandler(this.m_PanelScaling_EventScalingTypeChanged);
			this.m_PanelScaling.EventAutoScalingState += new System.EventHandler(this.m_PanelScaling_EventAutoScalingState);
			this.m_PanelScaling.m_NumUpDown_Xmin.TextSubmitted +=new EventHandler(OnXminTextSubmitted);
			this.m_PanelScaling.m_NumUpDown_Xmax.TextSubmitted +=new EventHandler(OnXmaxTextSubmitted);
			this.m_PanelScaling.m_NumUpDown_Ymin.TextSubmitted +=new EventHandler(OnYminTextSubmitted);
			this.m_PanelScaling.m_NumUpDown_Ymax.TextSubmitted +=new EventHandler(OnYmaxTextSubmitted);

			this.m_BtnAccept = new VelmeTro.GUI.LMSButton();
			this.m_BtnAccept.Text = ResLibrary.ResObj.Instance.GetString("ID_STRING_Ok");
			this.m_BtnAccept.Click += new System.EventHandler(this.OnAccept);

			this.m_BtnCancel = new VelmeTro.GUI.LMSButton();
			this.m_BtnCancel.Text = ResLibrary.ResObj.Instance.GetString("ID_STRING_Cancel");
			this.m_BtnCancel.Click +=new EventHandler(OnCancel);

			this.Controls.Add(this.m_PanelScaling);
			this.Controls.Add(this.m_BtnAccept);
			this.Controls.Add(this.m_BtnCancel);



		}
		private void CreateLayout()
		{
			// All spacing derives from offSet = 10: the panel sits at (10, 30) and the buttons 10
			// pixels below it. For a 300-wide panel the form is 320 wide, each button is (320 -
			// 30) / 2 = 145 wide, OK sits at x 10 and Cancel at x 165, leaving a 10-pixel right
			// margin.
			int offSet = 10;
			this.m_PanelScaling.Location = new Point(offSet,3 * offSet);
			this.Width = m_PanelScaling.Width + 2 * offSet;
			this.Height = m_PanelScaling.Height + 5 * offSet + m_BtnCancel.Height;
			m_BtnAccept.Size = new Size((Width - 3 * offSet) / 2, m_BtnAccept.Height);
			m_BtnCancel.Size = m_BtnAccept.Size;
			m_BtnAccept.Location = new Point(offSet, m_PanelScaling.Bottom + offSet);
			m_BtnCancel.Location = new Point(m_BtnAccept.Right + offSet, m_PanelScaling.Bottom + offSet);
		}
		/// <summary>
		/// Initialize all the parameters to set up the scaling.
		/// </summary>
		/// <returns> Scaling is initialzed or not.</returns>
		public bool Init(double xmin, double xmax, double ymin, double ymax, EAutoScalingType eXScaleAuto, EAutoScalingType eYScaleAuto, EScalingType eXScalingType, EScalingType eYScalingType)
		{
			// Only NaN is rejected here; infinities pass through to the panel. A NaN in any of the
			// four limits returns false with the panel unchanged. An exception thrown by the panel
			// also returns false, but any assignments made before it stay in place.
			bool bOK = true;
			try 
			{
				bOK &= (!double.IsNaN(xmin));
				bOK &= (!double.IsNaN(xmax));
				bOK &= (!double.IsNaN(ymin));
				bOK &= (!double.IsNaN(ymax));
				if (bOK)
				{
					// Max is assigned before min on both axes: the panel keeps each min at or
					// below the max already set.
					Xmax = xmax;
					Xmin = xmin;
					Ymax = ymax;
					Ymin = ymin;
					m_PanelScaling.XAutoScaling = eXScaleAuto;
					m_PanelScaling.YAutoScaling = eYScaleAuto;
					m_PanelScaling.XScalingType = eXScalingType;
					m_PanelScaling.YScalingType = eYScalingType;
				}
			}
			catch (Exception)
			{
				bOK = false;
			}
			return bOK;
		}
		public void SetMaximalXRange(double AbsMin, double AbsMax)
		{
			m_PanelScaling.SetMaximalXRange(AbsMin, AbsMax);
		}
		public void SetMaximalYRange(double AbsMin, double AbsMax)
		{
			m_PanelScaling.SetMaximalYRange(AbsMin, AbsMax);
		}
		private void m_PanelScaling_EventMinMaxSettingsChanged(object sender, System.EventArgs e)
		{
			// The null check skips raising when nobody has subscribed. Subscribers receive a new
			// EventArgs, not the panel's.
			if (EventMinMaxSettingsChanged != null)
			{
				EventMinMaxSettingsChanged(this, new System.EventArgs());
			}
		}
		private void m_PanelScaling_EventScalingTypeChanged(object sender, System.EventArgs e)
		{
			if (EventScalingTypeChanged != null)
			{
				EventScalingTypeChanged(this, new System.EventArgs());
			}
		}
		private void m_PanelScaling_EventAutoScalingState(object sender, System.EventArgs e)
		{
			if (EventAutoScalingState != null)
			{
				EventAutoScalingState(this, new System.EventArgs());
			}
		}
		private void m_Timer_Tick(object sender, System.EventArgs e)
		{
			// Forwards the timer's own EventArgs unchanged, unlike the panel relays, which create
			// new ones.
			if (m_Timer != null && EventTimerUpdate != null)
			{
				EventTimerUpdate(this, e);
			}
		}
		/// <summary>
		/// Close the dialog without any changes.
		/// </summary>
		private void OnCancel(object sender, System.EventArgs e)
		{
			// Setting DialogResult before Close lets a caller of ShowDialog read Cancel as the
			// result.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		/// <summary>
		/// Accept the changes by the user and close the dialog.
		/// </summary>
		private void OnAccept(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		#region Timer
		private void DeleteTimer()
		{
			if (m_Timer != null)
			{
				m_Timer.Stop();
				m_Timer.Dispose();
			}
		}
		#endregion
		#endregion
		#region protected declarations
		protected CommonDataStructures.SISystem.LMSQuantity m_Quantity;
		private System.Windows.Forms.Timer m_Timer;
		#endregion

		private void OnXminTextSubmitted(object sender, EventArgs e)
		{
		}

		private void OnXmaxTextSubmitted(object sender, EventArgs e)
		{
		}

		private void OnYminTextSubmitted(object sender, EventArgs e)
		{
		}

		private void OnYmaxTextSubmitted(object sender, EventArgs e)
		{
		}
	}
}
