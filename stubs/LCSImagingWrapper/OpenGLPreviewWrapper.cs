// Stand-in for the native OpenGL 3D preview of the imaging wrapper (LCSImagingWrapper::COpenGLPreviewWrapper
// and the Module1 entry points that 019 ImageProcessing.OpenGLPreview calls). It keeps the state the
// preview is given (window, rotation, animation) and renders no OpenGL.
using System;
using System.Runtime.InteropServices;

namespace LCSImagingWrapper
{
	[StructLayout(LayoutKind.Sequential)]
	public struct COpenGLPreviewWrapper
	{
		public long m_Hwnd;
		public float m_RotX;
		public float m_RotY;
		public float m_RotZ;
		public bool m_AnimationOn;
		public double m_AnimRotAngle;
		public int m_NumberOfSteps;
		public double m_BeginAnimationAngle;
		public double m_EndAnimationAngle;
	}

	public static unsafe class Module1
	{
		public static COpenGLPreviewWrapper* Create()
		{
			COpenGLPreviewWrapper* p = (COpenGLPreviewWrapper*)Marshal.AllocHGlobal(sizeof(COpenGLPreviewWrapper));
			*p = new COpenGLPreviewWrapper();
			return p;
		}

		public static void Destroy(COpenGLPreviewWrapper* p)
		{
			if (p != null)
				Marshal.FreeHGlobal((IntPtr)p);
		}

		public static void SetRotation(COpenGLPreviewWrapper* p, float xAngle, float yAngle, float zAngle)
		{
			p->m_RotX = xAngle;
			p->m_RotY = yAngle;
			p->m_RotZ = zAngle;
		}

		public static void SetAnimation(COpenGLPreviewWrapper* p, bool AnimationON, double AnimRotAngle, int NumberOfSteps, double BeginAnimationAngle, double EndAnimationAngle)
		{
			p->m_AnimationOn = AnimationON;
			p->m_AnimRotAngle = AnimRotAngle;
			p->m_NumberOfSteps = NumberOfSteps;
			p->m_BeginAnimationAngle = BeginAnimationAngle;
			p->m_EndAnimationAngle = EndAnimationAngle;
		}

		public static void OnCreate(COpenGLPreviewWrapper* p, long hwnd)
		{
			p->m_Hwnd = hwnd;
		}

		public static void OnDestroy(COpenGLPreviewWrapper* p)
		{
			p->m_Hwnd = 0;
		}
	}
}
