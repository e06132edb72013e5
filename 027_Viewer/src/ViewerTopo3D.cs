/*
 * Panel that renders an image as a 3D surface through a Topo3Dview drawing into this control's
 * window handle. Display state lives in subject entries: an observer registered on them calls
 * OnUpdateObserver, which reloads the image or forwards rotation, zoom and Z stretch to the view,
 * then repaints at once. Dragging with the right mouse button changes the zoom entry and publishes
 * it through SubjectManager.Update, so the change returns through the same observer path. Snapshot
 * reads the rendered pixels back from the view into a 24-bit bitmap.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime;
using System.Diagnostics;

using TaldeVel;
using CommonDataStructures;
using GUISubject;
using CommonDataStructures.LUTs;
using ImageProcessing;
using HWServerConnection;
using SoftwarePatterns;
using ImageConversion;


namespace Viewer
{
	/// <summary>
	/// Bundle of subject entries driving one ViewerTopo3D; the constructor registers only the
	/// entries that are not null, so a null entry never triggers an update.
	/// </summary>
	public class Topo3DInitParams
	{
		public ITSubjectEntry<int> Topo3DInputImageID;
		public ITSubjectEntry<Rotation3D> Rotation;
		public ITSubjectEntry<double> StretchFactorZ;
		public ITSubjectEntry<double> Zoom;
	}

    /// <summary>
    /// Implements a 3D view of an image based on Topo3DView from ImageProcessing
    /// </summary>
	public class ViewerTopo3D : Panel, IViewerDecoratable, IViewerSnapshootable
	{
		#region win32 API
		private class GDI32 
		{
			public const int SRCCOPY = 0x00CC0020; 
			[DllImport("gdi32.dll")]public static extern
				bool BitBlt(IntPtr hObject,int nXDest,int nYDest, 
				int nWidth,int nHeight,IntPtr hObjectSource, 
				int nXSrc,int nYSrc,int dwRop); 
			[DllImport("gdi32.dll")]public static extern 
				IntPtr CreateCompatibleBitmap(IntPtr hDC,int nWidth, 
				int nHeight); 
			[DllImport("gdi32.dll")]public static extern 
				IntPtr CreateCompatibleDC(IntPtr hDC);
			[DllImport("gdi32.dll")]public static extern 
				bool DeleteDC(IntPtr hDC); 
			[DllImport("gdi32.dll")]public static extern 
				bool DeleteObject(IntPtr hObject); 
			[DllImport("gdi32.dll")]public static extern 
				IntPtr SelectObject(IntPtr hDC,IntPtr hObject); 
		} 
		private class User32
		{
			[DllImport("user32.dll")]public static extern 
				IntPtr GetDesktopWindow(); 
			[DllImport("user32.dll")]public static extern 
				IntPtr GetWindowDC(IntPtr hWnd); 
			[DllImport("user32.dll")]public static extern 
				IntPtr ReleaseDC(IntPtr hWnd,IntPtr hDC); 
			[DllImport("user32.dll")]public static extern
				IntPtr GetWindowRect(IntPtr hWnd, ref RECT rect);
			public struct RECT
			{
				public int left;
				public int top;
				public int right;
				public int bottom;
			} 
		} 
		#endregion win32 API

		#region member variables
		private Topo3DInitParams m_InitParams;
		private IObserver m_Observer;
		private Topo3Dview m_Topo3D;
		/// <summary>
		/// Mouse position and zoom value saved at right-button press; each mouse move computes the
		/// new zoom from these, not from the previous move.
		/// </summary>
		private Point m_startPoint;
		private double m_initialZoom;
		private ViewerEventProxy m_EventProxy;
		#endregion member variables

		#region constructors and destructor
		public ViewerTopo3D(Topo3DInitParams InitParams)
		{
			m_InitParams = InitParams;

			m_Topo3D = new Topo3Dview();
			// Reading Handle makes WinForms create the window handle, so the view receives a valid
			// window before any image, rotation or paint call.
			m_Topo3D.OnCreate(Handle);

			// set up observer
			m_Observer = SubjectManager.CreateObserver("ViewerTopo3D");
			m_Observer.UpdateEvent +=new ObserverUpdateHandler(OnUpdateObserver);
			if(m_InitParams.Topo3DInputImageID!=null) 
				m_Observer.Register(m_InitParams.Topo3DInputImageID);
			if(m_InitParams.Rotation!=null) 
				m_Observer.Register(m_InitParams.Rotation);
			if(m_InitParams.Zoom!=null) 
				m_Observer.Register(m_InitParams.Zoom);
			if(m_InitParams.StretchFactorZ!=null) 
				m_Observer.Register(m_InitParams.StretchFactorZ);
			// Registered unconditionally so a change in LUT settings also reruns SetImage and
			// rescales the image with the new range.
			m_Observer.Register(GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.LUTSettingsStatus);

			MouseWheel+=new MouseEventHandler(ViewerTopo3D_MouseWheel);
			MouseDown+=new MouseEventHandler(ViewerTopo3D_MouseDown);
			MouseMove+=new MouseEventHandler(ViewerTopo3D_MouseMove);

			if(m_InitParams.Topo3DInputImageID.Value != 0)
				SetImage();
		}

		private void ViewerTopo3D_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right)
			{
				m_startPoint = e.Location;
				m_initialZoom = m_InitParams.Zoom.Value;
			}
		}

		private void ViewerTopo3D_MouseMove(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right)
			{
				// Each 100 pixels of vertical drag changes zoom by 1. Example: start zoom 2.0,
				// drag down 50 px gives 2.5; drag up 150 px gives 0.5, which Math.Max raises to
				// 1.0.
				double zoomChange = (double)(e.Location.Y - m_startPoint.Y) / 100.0;
				m_InitParams.Zoom.Value = Math.Max(1.0, m_initialZoom + zoomChange);
				SubjectManager.Update();
			}
		}

		private void ViewerTopo3D_MouseWheel(object sender, MouseEventArgs e)
		{
		}		

		protected override void Dispose(bool disposing)
		{
			// The observer is disposed before m_Topo3D so no update callback can reach the view
			// after it is gone.
			this.MouseWheel-=new MouseEventHandler(ViewerTopo3D_MouseWheel);
			this.MouseDown-=new MouseEventHandler(ViewerTopo3D_MouseDown);
			this.MouseMove-=new MouseEventHandler(ViewerTopo3D_MouseMove);

			if(m_Observer!=null)
			{
				m_Observer.Dispose();
				m_Observer=null;
			}
			if(m_Topo3D!=null)
			{
				m_Topo3D.Dispose();
				m_Topo3D=null;
			}
			if(m_EventProxy != null)
			{
				m_EventProxy.Dispose();
				m_EventProxy = null;
			}
			base.Dispose (disposing);
		}
		#endregion constructors and destructors

		private void SetImage()
		{
			try
			{
				// retrieve image from data manager
				DMImage image = GUISubject.DataManager.RetrieveImage(m_InitParams.Topo3DInputImageID.Value, 2);

				// test if correct amount of dimensions available
				bool errorHappened = image != null && image.GetImageDescription().IsRGBImage() == false
					&& image.GetImageDescription().HasDimension(EDimIdentifier.EDID_X)
					&& image.GetImageDescription().HasDimension(EDimIdentifier.EDID_Y)
					&& image.GetImageDescription().NumberOfDimensions == 2;
				// The flag is true for a non-RGB image that is plain 2D over X and Y, or that has
				// both the XYZrel and XYtrel dimensions; only then is the image handed to the
				// view, otherwise the view gets null.
				errorHappened |= image != null && image.GetImageDescription().IsRGBImage() == false
					&& image.GetImageDescription().HasDimension(EDimIdentifier.EDID_XYZrel)
					&& image.GetImageDescription().HasDimension(EDimIdentifier.EDID_XYtrel);

				// determine, if logarithmic LUT is active
				bool isLog = false;
				if(errorHappened
					&& image.GetImageDescription().HasDimension(EDimIdentifier.EDID_XYZrel)
					&& image.GetImageDescription().HasDimension(EDimIdentifier.EDID_XYtrel))
				{
					// Logarithmic scaling applies when channel 0's LUT name contains "Log"; the
					// image is rescaled to the first LUT setting's RangeBegin..RangeEnd for this
					// image ID, and the filter's output replaces the image.
					isLog = image.GetImageDescription().GetChannelDescription(0).LUTName.Contains("Log"); 
					
					// scale image
					ScalingFilter scalingFilter = new ScalingFilter(image, true);
					LUTSetting[] settings = LUTRepository.Instance.GetLUTSettings(m_InitParams.Topo3DInputImageID.Value);
					scalingFilter.ScaleImage(settings[0].RangeBegin, settings[0].RangeEnd, isLog);
					image = scalingFilter.m_Outimage;
				}

				// set image
				if(errorHappened)
				{
					m_Topo3D.Logarithmic(isLog);
					m_Topo3D.SetImage(image);
				}
				else
					m_Topo3D.SetImage(null);
			}
			catch(Exception exc)
			{
				DebugTracer dt = new DebugTracer();
				dt.Write(exc);
				dt.Trace();
			}
		}

		private void OnUpdateObserver(object sender, EventArgs e)
		{
			// Set image if input image ID changed
			if(m_Observer.HasEntryChanged(m_InitParams.Topo3DInputImageID)
				|| m_Observer.HasEntryChanged(GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.LUTSettingsStatus))
			{
					// retrieve image from data manager
				if(m_InitParams.Topo3DInputImageID.Value != 0)
					SetImage();				
			}

			// Set rotation if changed
			if(m_Observer.HasEntryChanged(m_InitParams.Rotation))
			{
				Rotation3D rotation = (Rotation3D)m_InitParams.Rotation.Get();
				// The X angle is negated before it reaches the view, while Y and Z pass through
				// unchanged.
				m_Topo3D.SetRotation((float)-rotation.X, (float)rotation.Y, (float)rotation.Z);
			}

			if(m_Observer.HasEntryChanged(m_InitParams.Zoom))
			{
				double d = (double)m_InitParams.Zoom.Get();
				m_Topo3D.SetZoom((float)d);
			}

			if(m_Observer.HasEntryChanged(m_InitParams.StretchFactorZ))
			{
				try
				{
					m_Topo3D.SetStretchFactorZ((float)(double)m_InitParams.StretchFactorZ.Get());
				}
				catch(Exception exc)
				{
					DebugTracer dt = new DebugTracer();
					dt.Write(exc);
					dt.Trace();
				}
			}

			// Invalidate followed by Update repaints synchronously, so the new state shows before
			// this handler returns.
			Invalidate();
			Update();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			try
			{
				m_Topo3D.SetClientSize(Width, Height);				
			}
			catch(Exception exc)
			{
				DebugTracer dt = new DebugTracer();
				dt.Write(exc);
				dt.Trace();
			}
			if (DecoratorPaint != null)
				DecoratorPaint(this, null);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				m_Topo3D.OnPaint();
			}
			catch(Exception exc)
			{
				DebugTracer dt = new DebugTracer();
				dt.Write(exc);
				dt.Trace();
			}
		}
		/// <summary>
		/// Not calling the base skips the default background fill, so the panel is not erased
		/// before the 3D view draws.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{	// do nothing, background is painted in ONPaint
		}

		public event DecoratorPaintHandler DecoratorPaint;

		/// <summary>
		/// Created on first access and disposed with the panel.
		/// </summary>
		public ViewerEventProxy EventProxy
		{
			get
			{
				if(m_EventProxy == null)
					m_EventProxy = new ViewerEventProxy(this);
				return m_EventProxy;
			}
		}

		public Bitmap Snapshot()
		{
			User32.RECT rect = new User32.RECT();
			User32.GetWindowRect(this.Handle, ref rect);
			
			int width=rect.right-rect.left, height=rect.bottom-rect.top;
			// Width is rounded up to a multiple of 4, e.g. 301 becomes 304, and the bitmap, lock
			// rectangle and pixel read all use that rounded width.
			width = (width  + 3) & ~3;

			Bitmap b = new Bitmap(width, height);
			BitmapData bd = b.LockBits(new Rectangle(0,0, width, height), ImageLockMode.WriteOnly, 
				System.Drawing.Imaging.PixelFormat.Format24bppRgb);

			m_Topo3D.ReadPixelsAs24bppRgb(0, 0, width, height, bd.Scan0);

			b.UnlockBits(bd);
			// Rotate180FlipX mirrors the rows top to bottom, so the first row read from the view
			// ends up at the bottom of the bitmap.
			b.RotateFlip(RotateFlipType.Rotate180FlipX);
			return b; 
		}
	}
}
