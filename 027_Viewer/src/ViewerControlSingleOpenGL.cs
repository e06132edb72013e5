/*
 * Extends the single-image viewer with an OpenGL 3D preview that is laid over the 2D display. The
 * nested subject node adds entries for the preview's input image ID and channel count. An observer
 * on the current image ID and the preview input ID calls UpdateViewer, which shows the preview and
 * routes mouse events through the OpenGL decorator only when the preview input has X, Y and Z
 * dimensions, no image is found for the input element ID, and the license check passes; otherwise
 * the 2D partition and display are shown. The decorator receives a command that hides the
 * partition and shows the preview.
 */
using System;
using System.Windows.Forms;
using TaldeVel;
using HWServerConnection;
using SoftwarePatterns;
using Viewer.Decorator;


namespace Viewer
{
	public class ViewerControlSingleOpenGL : ViewerControlSingle
	{
		private IObserver m_Observer = null;
		private ITSubjectEntry<double> m_EntryProgress;
		private ViewerOpenGL3DPreview m_OpenGLPreview;
		private Decorator.DecoratorOpenGL m_OpenGLDecorator;

		/// <summary>
		/// Its constructor creates both entries with a default of 0 on the base subject.
		/// </summary>
		public class SubjectNode : ViewerControlSingle.SubjectNode
		{
			public ITSubjectEntry<int> OpenGLPreviewInputImageID;
            public ITSubjectEntry<int> OpenGLPreviewInputChannelCount;

			public SubjectNode()
				: base()
			{
				InitializeEntries();
			}

			private void InitializeEntries()
			{
				OpenGLPreviewInputImageID = m_Subject.CreateEntry<int>("OpenGLPreviewInputImageID", 0);
                OpenGLPreviewInputChannelCount = m_Subject.CreateEntry<int>("OpenGLPreviewInputChannelCount", 0);
			}
		}

		public ViewerControlSingleOpenGL(SubjectNode viewerSubject, ProcessingActionDelegate invokePreview, ProcessingActionDelegate invokeCancel, ITSubjectEntry<double> progress)
			: base(viewerSubject, EViewerControlSingleFlags.eNone)
		{
			Name = "ViewerControlSingleOpenGL";
			Text = "ViewerControlSingleOpenGL";
			m_EntryProgress = progress;

			OpenGL3DPreviewInitParams initParams = new OpenGL3DPreviewInitParams();
			// The cast relies on the base's subject node being this nested SubjectNode type;
			// otherwise as yields null and the property access throws.
			initParams.OpenGLPreviewInputImageID = (m_ViewerSubject as SubjectNode).OpenGLPreviewInputImageID;
			initParams.Rotation = m_ViewerSubject.Rotation;
			initParams.StretchFactorZ = m_ViewerSubject.StretchFactorZ;
			m_OpenGLPreview = new ViewerOpenGL3DPreview(initParams);
			m_OpenGLPreview.Name = "OpenGLDisplay";
			// The decorator is given the preview, the 2D display, the rotation entry, the show
			// command and the preview, cancel and progress callbacks passed in here.
			m_OpenGLDecorator = new Decorator.DecoratorOpenGL(m_OpenGLPreview, m_Display, m_ViewerSubject.Rotation,new CommandShowOpenGLPreview(m_Partition, m_OpenGLPreview), invokePreview, invokeCancel, progress );
			m_DisplayAreaPanel.Controls.Add(m_OpenGLPreview);		

			// Registration covers the current image ID and the preview input ID; changes to either
			// trigger OnUpdateObserver.
			m_Observer = SubjectManager.CreateObserver("ViewerControlSingleOpenGL");
			m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
			m_Observer.Register(m_ViewerSubject.CurrentImageID);
			m_Observer.Register((m_ViewerSubject as SubjectNode).OpenGLPreviewInputImageID);

			// Called once here so the initial visibility matches the entries' current values.
			UpdateViewer();
		}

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
				m_OpenGLPreview.Dispose();
				m_OpenGLPreview = null;
			}

			base.Dispose(disposing);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// The preview takes the partition's bounds so it covers exactly the 2D area;
			// Invalidate followed by Update repaints it at once instead of waiting for the message
			// loop.
			m_OpenGLPreview.Bounds = m_Partition.Bounds;
			m_OpenGLPreview.Invalidate();
			m_OpenGLPreview.Update();
			m_DisplayAreaPanel.Refresh();

		}

		protected override void UpdateDisplayLabel()
		{
			DisplayLabel = RetrieveImageName((int)(m_ViewerSubject as SubjectNode).OpenGLPreviewInputImageID.Get());
		}

		protected void OnUpdateObserver(object sender, EventArgs e)
		{
			// The label is refreshed only when the preview input changed, but visibility is
			// re-evaluated on every notification.
			if (m_Observer.HasEntryChanged((m_ViewerSubject as SubjectNode).OpenGLPreviewInputImageID))
			{
				UpdateDisplayLabel();
			}
			UpdateViewer();
		}

		private void UpdateViewer()
		{
			bool hasNecessaryDimensions = false;
			DMImage patternImage = null;

			patternImage = GUISubject.DataManager.RetrieveImage((int)(m_ViewerSubject as SubjectNode).OpenGLPreviewInputImageID.Get());
			if (patternImage != null)
			{
				hasNecessaryDimensions = patternImage.GetImageDescription().HasDimension(EDimIdentifier.X) && patternImage.GetImageDescription().HasDimension(EDimIdentifier.Y)
					&& patternImage.GetImageDescription().HasDimension(EDimIdentifier.Z);
			}

            DMImage ResultImage = GUISubject.DataManager.RetrieveImage((int)m_ViewerSubject.InputElementID.Get());

			// Any one of three conditions falls back to the 2D view: missing X, Y or Z dimensions,
			// an existing image for the input element ID, or a failed license check.
			if (!hasNecessaryDimensions || ResultImage != null || !IsLicenseValid())
			{
				// The decorator is unregistered only when dimensions are missing; the other two
				// fallback cases leave any earlier registration as it was.
				if (!hasNecessaryDimensions)
				{
					m_OpenGLPreview.EventProxy.Unregister(m_OpenGLDecorator);
                    m_Display.EventProxy.Unregister(m_OpenGLDecorator);
				}
				m_OpenGLPreview.Hide();
                m_Partition.Show();
                m_Display.Show();

			}
			else
			{
				// Mouse events from both the preview and the 2D display go to the decorator while
				// the preview is visible.
				m_OpenGLPreview.EventProxy.RegisterDecoratorWithEventSet(m_OpenGLDecorator, EDecoratorEventSet.eMouse);
			    m_Display.EventProxy.RegisterDecoratorWithEventSet(m_OpenGLDecorator, EDecoratorEventSet.eMouse);

				m_Partition.Hide();
                m_OpenGLPreview.Show();
                m_OpenGLPreview.BringToFront();
			}
			
		}

		/// <summary>
		/// Returns true only if the license helper decrypts the stored byte table and, with a
		/// hardware dongle present, the result matches the reference table byte for byte.
		/// </summary>
		private bool IsLicenseValid()
		{
			try
			{
				CommonDataStructures.License.LicenseHelper LH1 = new CommonDataStructures.License.LicenseHelper();
				byte[] PlainString ={ 73, 110,  32, 116, 104, 101,  32, 83, 104,  97, 100, 111, 119,  32,
					111, 102,  32, 116, 104, 101,  32,  66, 108,  97, 100, 101,  32,  98, 101, 103, 105, 
					110, 115,  32, 104, 105, 115, 116, 111, 114, 105,  99,  32, 100, 111,  99, 117, 109, 
					101, 110, 116,  97, 114, 121,  32, 106, 111, 117, 114, 110, 101, 121 };

				byte[] ByteToDecrypt = new byte[PlainString.Length];
				ByteToDecrypt.Initialize();
				byte[] input = { 147, 202, 243, 98,  170,  48,  55,  200, 244, 182, 235, 219, 135, 152, 109,  42, 
					190, 178,  50,  45, 189, 223, 216,  62, 176, 252, 193, 251,  74,  42,   3, 201, 
					226, 217,  10, 133, 244, 183, 236,  94, 160, 147, 186, 162,  49,  57, 242,  10, 
					80, 158, 141, 131,  91,  30,   8, 191, 124, 185, 251,  57,  31,  58 };
				// Array.Copy throws if the input table is longer than the buffer, and that
				// exception also ends in a false result.
				Array.Copy(input, ByteToDecrypt, input.Length);

				UInt32 input_part = 10030;
				UInt32 decryptKey = 42;

				// A false result from Decrypt is turned into an exception so every failure goes
				// through the same catch.
				if (!LH1.Decrypt(input_part, decryptKey, ByteToDecrypt, 0))
				{
					throw new Exception("No License for 3D");
				}

				// The byte-by-byte comparison happens only with a hardware dongle; otherwise a
				// successful Decrypt is enough.
				if( CommonDataStructures.License.LMSLicense.IsHardwareDongle )
				{
					Boolean isEqual = (PlainString.Length == ByteToDecrypt.Length) ? true : false;
					for (int i = 0; i < PlainString.Length && isEqual != false; ++i)
					{
						isEqual = (PlainString[i] == ByteToDecrypt[i]) ? true : false;
						if (isEqual == false)
							throw new Exception("Decrypted string is not same as source string!");
					}

				}
			}
            catch( Exception e )
            {
                // All exceptions, including those from the license helper, are traced and reported
                // as no license rather than propagated.
                DebugTracer tracer = new DebugTracer();
                tracer.Write(e);
                tracer.Trace();
                return false;
            }

			return true;
		}

		/// <summary>
		/// Hides one control and shows another; the constructor passes the partition and the OpenGL
		/// preview, in that order.
		/// </summary>
		public class CommandShowOpenGLPreview : Command
		{
			private Control m_ControlToHide;
			private Control m_ControlToShow;


			public CommandShowOpenGLPreview(Control controlToHide, Control controlToShow)
			{
				m_ControlToHide = controlToHide;
				m_ControlToShow = controlToShow;
			}

			protected override bool DoCommand()
			{
				if (m_ControlToHide != null && m_ControlToShow != null)
				{
					// Acts if either control is not already in the target state and returns true
					// only then; a null control or a state that is already correct returns false.
					if (m_ControlToHide.Visible == true || m_ControlToShow.Visible == false)
					{
						m_ControlToHide.Hide();
						m_ControlToShow.Show();
						return true;
					}
				}
				return false;
			}
		}
	}
}
