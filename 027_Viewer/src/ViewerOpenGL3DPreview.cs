using System;
using System.Drawing;
using System.Windows.Forms;

using ImageProcessing;
using SoftwarePatterns;

namespace Viewer
{
    /// <summary>
    /// Implements the OpenGL 3D preview of an image based on OpenGLPreview from ImageProcessing;
    /// the rotation entry of the init params turns the view.
    /// </summary>
	public class ViewerOpenGL3DPreview : Panel, IViewerDecoratable
	{
		#region member variables
		private OpenGL3DPreviewInitParams m_InitParams;
		private IObserver m_Observer;
		private OpenGLPreview m_OpenGLPreview;
		private ViewerEventProxy m_EventProxy;
		#endregion member variables

		#region constructors and destructor
		public ViewerOpenGL3DPreview(OpenGL3DPreviewInitParams InitParams)
		{
			m_InitParams = InitParams;

			m_OpenGLPreview = new OpenGLPreview();
			// Reading Handle creates the window handle, which the preview needs before it can be
			// used.
			m_OpenGLPreview.OnCreate(Handle);

			m_Observer = SubjectManager.CreateObserver("ViewerOpenGL3DPreview");
			m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
			if (m_InitParams.OpenGLPreviewInputImageID != null)
				m_Observer.Register(m_InitParams.OpenGLPreviewInputImageID);
			if (m_InitParams.Rotation != null)
				m_Observer.Register(m_InitParams.Rotation);
		}

		/// <summary>
		/// Observer is disposed first so no update arrives after the preview is gone.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (m_Observer != null)
			{
				m_Observer.UpdateEvent -= new ObserverUpdateHandler(OnUpdateObserver);
				m_Observer.Dispose();
				m_Observer = null;
			}
			if (m_OpenGLPreview != null)
			{
				m_OpenGLPreview.OnDestroy();
				m_OpenGLPreview.Dispose();
				m_OpenGLPreview = null;
			}
			if (m_EventProxy != null)
			{
				m_EventProxy.Dispose();
				m_EventProxy = null;
			}
			base.Dispose(disposing);
		}
		#endregion constructors and destructor

		private void OnUpdateObserver(object sender, EventArgs e)
		{
			if (m_InitParams.Rotation != null && m_Observer.HasEntryChanged(m_InitParams.Rotation))
			{
				Rotation3D rotation = m_InitParams.Rotation.Value;
				m_OpenGLPreview.SetRotation((float)rotation.X, (float)rotation.Y, (float)rotation.Z);
			}

			Invalidate();
			Update();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (DecoratorPaint != null)
				DecoratorPaint(this, null);
		}

		public event DecoratorPaintHandler DecoratorPaint;

		public ViewerEventProxy EventProxy
		{
			get
			{
				if (m_EventProxy == null)
					m_EventProxy = new ViewerEventProxy(this);
				return m_EventProxy;
			}
		}
	}
}
