/*
 * Provides the base classes for image filters and a trace helper. Filter keeps a stop flag that it
 * mirrors into an optional native filter under a mutex. It passes native progress and message-box
 * callbacks to whichever filter is stored in a static field as the active one. It also offers
 * checks for whether an image fits a filter. ImageToImageFilter builds its output description
 * lazily from the input image, drops it when the input changes, and accepts an output image only
 * if that image matches the description. StartUnmanagedProgressMonitoring must run before native
 * work so the callbacks reach this filter, and StopUnmanagedProgressMonitoring must run
 * afterwards.
 */
#define TRACE

namespace ImageProcessing
{
	public abstract partial class Filter : System.ICloneable {
		public delegate void CancelTestDelegate();
		protected Filter.CancelTestDelegate m_pPerformAdditionalCancelTest;
		/// <summary>
		/// The cancel test may be null; the native filter pointer stays null until a derived class
		/// sets it.
		/// </summary>
		public unsafe Filter(Filter.CancelTestDelegate pPerformAdditionalCancelTest) {
			m_pPerformAdditionalCancelTest = pPerformAdditionalCancelTest;
			m_pMessageNotificator = null;
			m_pMutex = new System.Threading.Mutex();
			m_pProgressHandler = new ProgressHandler();
			m_bStopExecution = false;
			m_pUnmanagedProgressHandler = null;
			m_pUnmanagedFilter = null;
		}
		public unsafe Filter() {
			m_pPerformAdditionalCancelTest = null;
			m_pMessageNotificator = null;
			m_pMutex = new System.Threading.Mutex();
			m_pProgressHandler = new ProgressHandler();
			m_bStopExecution = false;
			m_pUnmanagedProgressHandler = null;
			m_pUnmanagedFilter = null;
		}
		/// <summary>
		/// MemberwiseClone is shallow, so the clone shares the mutex, the progress handler, the
		/// native filter pointer and the event subscribers with the original.
		/// </summary>
		public virtual object Clone() {
			return MemberwiseClone();
		}
		public virtual string BatchJobDescription() {
			return InfoString();
		}
		public virtual string InfoString() {
			return "No info available.";
		}
		public ProgressHandler ProgressInterface {
			get { return m_pProgressHandler; }
			set { m_pProgressHandler = value; }
		}
		public unsafe bool StopExecution {
			get {
				// The getter reads both flags without taking the mutex; it reports a stop if
				// either the managed flag or the native filter is stopped.
				bool unmanagedStop = m_pUnmanagedFilter != null && Module1.GetStopExecution(m_pUnmanagedFilter);
				return m_bStopExecution || unmanagedStop;
			}
			set {
				// The mutex keeps the managed flag and the native flag in step when several
				// threads set the value.
				m_pMutex.WaitOne();
				m_bStopExecution = value;
				if (m_pUnmanagedFilter != null) {
					Module1.SetStopExecution(m_pUnmanagedFilter, value);
				}
				m_pMutex.ReleaseMutex();
			}
		}
		/// <summary>
		/// When this is null, InvokeMessageBox goes on without asking the user.
		/// </summary>
		protected CommonDataStructures.MessageNotification.IMessageNotificator m_pMessageNotificator;
		private System.Threading.Mutex m_pMutex;
		private ProgressHandler m_pProgressHandler;
		private bool m_bStopExecution;
		/// <summary>
		/// This handler receives native progress between the start and stop calls; it may differ
		/// from ProgressInterface.
		/// </summary>
		private ProgressHandler m_pUnmanagedProgressHandler;
		protected unsafe UnmanagedImageProcessing.CUnmanagedFilter* m_pUnmanagedFilter;
		/// <summary>
		/// Does nothing when no delegate was passed to the constructor.
		/// </summary>
		public void PerformAdditionalCancelTest() {
			if (m_pPerformAdditionalCancelTest != null) {
				m_pPerformAdditionalCancelTest();
			}
		}
		public delegate void ParametersChangedHandler(object sender);
		public event Filter.ParametersChangedHandler ParametersChanged;
		protected void InvokeParametersChanged(object sender) {
			// Copying the event into a local first means that a handler removed after the null
			// test is not invoked as null.
			Filter.ParametersChangedHandler handler = ParametersChanged;
			if (handler != null) {
				handler(sender);
			}
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool VerifyImage(TaldeVel.IImage pImage, TaldeVel.DMImageDescription pDescription) {
			// Returns true only for a non-null image whose description equals the given one.
			return pImage != null && pImage.GetImageDescription().Equals(pDescription);
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool VerifyImage(TaldeVel.IImage pImage, int requiredDimensionCount, int requiredChannelCount) {
			// Example: an image with 3 dimensions and 1 channel, checked against 2 dimensions and
			// 3 channels, passes the dimension test but fails because 1 < 3.
			bool result = VerifyImage(pImage, requiredDimensionCount);
			if (result && pImage.GetImageDescription().NumberOfChannels < requiredChannelCount) {
				result = false;
			}
			return result;
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public static bool VerifyImage(TaldeVel.IImage pImage, int requiredDimensionCount) {
			bool result = true;
			if (pImage == null) {
				result = false;
			} else if (pImage.GetImageDescription().NumberOfDimensions < requiredDimensionCount) {
				result = false;
			}
			return result;
		}
		/// <summary>
		/// This field is static, so only one filter at a time receives native callbacks.
		/// </summary>
		protected static Filter m_pCurrentlyActiveFilter = null;
		/// <summary>
		/// These are called from native code. With no active filter, progress is ignored and the
		/// message-box callback returns 0.
		/// </summary>
		protected static void UnmanagedProgressCallback() {
			if (m_pCurrentlyActiveFilter != null) {
				m_pCurrentlyActiveFilter.InvokeUnmanagedProgress();
			}
		}
		protected static uint UnmanagedMessageBoxCallback() {
			uint result = 0u;
			if (m_pCurrentlyActiveFilter != null) {
				result = m_pCurrentlyActiveFilter.InvokeMessageBox();
			}
			return result;
		}
		/// <summary>
		/// Hands the progress of the native filter to the handler that monitoring was started with.
		/// </summary>
		protected unsafe void InvokeUnmanagedProgress() {
			if (m_pUnmanagedProgressHandler != null && m_pUnmanagedFilter != null) {
				m_pUnmanagedProgressHandler.SetProgress(Module1.GetProgress(m_pUnmanagedFilter));
			}
		}
		/// <summary>
		/// Asks the user whether the native filter shall go on; a refusal stops the filter. Returns
		/// 1 to go on and 0 to stop; with no notificator it goes on.
		/// </summary>
		protected uint InvokeMessageBox() {
			uint result = 1u;
			if (m_pMessageNotificator != null) {
				CommonDataStructures.MessageNotification.MessageResult answer = m_pMessageNotificator.ShowMessage(InfoString(), CommonDataStructures.MessageNotification.MessageConfirmationAction.OKCancel);
				if (answer != CommonDataStructures.MessageNotification.MessageResult.OK) {
					result = 0u;
					StopExecution = true;
				}
			}
			return result;
		}
		protected void StartUnmanagedProgressMonitoring(ProgressHandler pUnmanagedProgressHandler) {
			// Registers this instance as the callback target and resets its progress to 0.
			m_pCurrentlyActiveFilter = this;
			m_pUnmanagedProgressHandler = pUnmanagedProgressHandler;
			m_pUnmanagedProgressHandler.SetProgress(0d);
		}
		protected void StartUnmanagedProgressMonitoring() {
			StartUnmanagedProgressMonitoring(m_pProgressHandler);
		}
		protected void StopUnmanagedProgressMonitoring() {
			// Finalizes progress only if monitoring was started. It always clears the static
			// target, whichever instance had set it.
			if (m_pCurrentlyActiveFilter != null && m_pUnmanagedProgressHandler != null) {
				m_pUnmanagedProgressHandler.FinalizeProgress();
			}
			m_pCurrentlyActiveFilter = null;
			m_pUnmanagedProgressHandler = null;
		}
	}
	public class ImageProcessingDebugTracer {
		private static IDebugTraceDiversion s_TraceOut = null;
		public static IDebugTraceDiversion TraceDiversion {
			set { s_TraceOut = value; }
		}
		/// <summary>
		/// Text goes to the diversion if one was set, otherwise to System.Diagnostics.Trace.
		/// </summary>
		public static void Trace(string Text) {
			if (s_TraceOut == null) {
				System.Diagnostics.Trace.WriteLine(Text);
			} else {
				s_TraceOut.Trace(Text);
			}
		}
		public ImageProcessingDebugTracer() {}
	}
	public abstract class ImageFilter : Filter {
		public ImageFilter() {}
		public ImageFilter(Filter.CancelTestDelegate pPerformAdditionalCancelTest) : base(pPerformAdditionalCancelTest) {}
		public virtual TaldeVel.IImage InputImage {
			get { return m_pInputImage; }
			set {
				m_pInputImage = value;
				Filter.VerifyImage(m_pInputImage, 2);
			}
		}
		protected TaldeVel.IImage m_pInputImage = null;
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		protected virtual bool VerifyParameters() {
			return true;
		}
	}
	public abstract class ImageToImageFilter : ImageFilter {
		public ImageToImageFilter(Filter.CancelTestDelegate pPerformAdditionalCancelTest) : base(pPerformAdditionalCancelTest) {}
		public ImageToImageFilter() {}
		public override TaldeVel.IImage InputImage {
			get { return m_pInputImage; }
			set {
				// The comparison is by reference. Setting the same image again keeps the cached
				// description; a different image clears it so it is rebuilt on the next read.
				if ((object)m_pInputImage != (object)value) {
					base.InputImage = value;
					m_pOutputImageDescription = null;
				}
			}
		}
		public abstract void GenerateOutputData();
		public abstract void UpdateOutputData();
		/// <summary>
		/// By default the region is ignored and the whole output is updated.
		/// </summary>
		public virtual void UpdateOutputDataRegion(System.Drawing.Rectangle region) {
			UpdateOutputData();
		}
		public virtual string GetSuffixString() {
			return "";
		}
		public virtual TaldeVel.IImage OutputImage {
			get { return m_pOutputImage; }
			set {
				// The image is stored only if its description equals OutputImageDescription.
				// Otherwise, including when there is no input, the output becomes null.
				if (OutputImageDescription != null && value != null && value.GetImageDescription().Equals(OutputImageDescription)) {
					m_pOutputImage = value;
				} else {
					m_pOutputImage = null;
				}
			}
		}
		public virtual TaldeVel.DMImageDescription OutputImageDescription {
			get {
				// While there is no input, this stays null and the creation is retried on every
				// read.
				if (m_pOutputImageDescription == null) {
					m_pOutputImageDescription = CreateOutputImageDescription();
				}
				return m_pOutputImageDescription;
			}
		}
		/// <summary>
		/// By default the output gets a copy of the input description, so it has the same
		/// dimensions and channels. Derived filters can override this to change that.
		/// </summary>
		protected virtual TaldeVel.DMImageDescription CreateOutputImageDescription() {
			if (m_pInputImage != null) {
				return m_pInputImage.GetImageDescription().Clone() as TaldeVel.DMImageDescription;
			}
			return null;
		}
		/// <summary>
		/// Creates a new image in the data container with the output description of this filter.
		/// </summary>
		protected TaldeVel.IImage CreateOutputImage(string name) {
			// Returns null if there is no input yet, because there is then no description.
			TaldeVel.DMImageDescription pDesc = OutputImageDescription;
			if (pDesc == null) {
				return null;
			}
			return TaldeVel.DMImage.CreateNewImage(name, "", pDesc);
		}
		/// <summary>
		/// Sets every sample of every channel of the frame to 0.
		/// </summary>
		protected static unsafe void ClearFrame(TaldeVel.IImage pFrame)
		{
			TaldeVel.DMImageDescription pDesc = pFrame.GetImageDescription();
			TaldeVel.DMDimensionDescription xDesc = pDesc.GetDimDescription(0);
			TaldeVel.DMDimensionDescription yDesc = pDesc.GetDimDescription(1);
			TaldeVel.MemoryAccess pAccess = pFrame.GetMemory(true);

			if (pAccess == null)
			{
				throw new System.Exception("Error accessing image memory.");
			}
			for (int c = 0; c < pDesc.NumberOfChannels; c++)
			{
				TaldeVel.DMChannelDescription pChanDesc = pDesc.GetChannelDescription(c);
				// Bytes per sample are rounded up: a resolution of 12 gives (12+7)/8 = 2, and 8
				// gives 1.
				int bytes = ((int)pChanDesc.Resolution + 7) / 8;
				// Each channel starts at its own offset within the memory block. Samples are
				// reached through the dimension increments, so both interleaved and planar layouts
				// are cleared.
				byte* pRow = (byte*)pAccess.GetMemoryPtr() + (long)pChanDesc.MemoryOffset.BytesInc;

				for (ulong y = 0; y < yDesc.NumberOfElements; y++)
				{
					byte* pValue = pRow;
					for (ulong x = 0; x < xDesc.NumberOfElements; x++)
					{
						for (int b = 0; b < bytes; b++)
						{
							pValue[b] = 0;
						}
						// Each step moves by the x increment in bytes. Only the first bytes of
						// each sample are zeroed; any padding in between is left as it is.
						pValue = pValue + (long)xDesc.MemoryIncrement.BytesInc;
					}
					pRow = pRow + (long)yDesc.MemoryIncrement.BytesInc;
				}
			}
			// Releases the write access obtained through GetMemory(true).
			pAccess.Dispose();
		}
		protected TaldeVel.IImage m_pOutputImage;
		protected TaldeVel.DMImageDescription m_pOutputImageDescription;
	}
}
