namespace VelmeTro.Pattern
{
	/// <summary>
	/// Implement this to receive diagnostic trace text as a single string per call.
	/// </summary>
	public interface IDebugTraceDiversion
	{
		void Trace(string TranceString);
	}

	/// <summary>
	/// The library's trace output; the program can divert it into its own log.
	/// </summary>
	public class GUILibDebugTracer
	{
		private static IDebugTraceDiversion s_TraceOut = null;

		public static IDebugTraceDiversion TraceDiversion
		{
			set { s_TraceOut = value; }
		}

		/// <summary>
		/// Falls back to the standard trace when no diversion has been set; setting null restores
		/// that.
		/// </summary>
		public static void Trace(string Text)
		{
			if (s_TraceOut == null)
			{
				System.Diagnostics.Trace.WriteLine(Text);
			}
			else
			{
				s_TraceOut.Trace(Text);
			}
		}
	}
}
