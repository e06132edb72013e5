/*
 * Exception sends an exception through a new DebugTracer and traces it at once; Trace takes a
 * string and does nothing with it.
 */
using System;

namespace SoftwarePatterns
{
	/// <summary>
	/// Summary description for RALVONOTrace.
	/// </summary>
	public class RALVONOTrace
	{
		public RALVONOTrace()
		{
		}

    public static void Exception (Exception ex)
    {
      DebugTracer Tracer = new DebugTracer ();
      Tracer.Write(ex);
      Tracer.Trace();
    }

    public static void Trace (string content)
    {
    }
	}
}
