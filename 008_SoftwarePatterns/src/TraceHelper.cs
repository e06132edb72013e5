/*
 * Writes diagnostics to a DebugTracer. Assert traces the message with a stack trace that includes
 * source file information, and only when the condition is false. WriteException traces an
 * exception.
 */
using System;
using System.Diagnostics;

namespace SoftwarePatterns
{
  public class TraceHelper
  {
    public static void Assert (bool condition, string message)
    {
      if (!condition)
      {
        StackTrace TheStack = new StackTrace (true);
        DebugTracer WarningTracer = new DebugTracer ();
        WarningTracer.Write (message);
        WarningTracer.WriteLine (TheStack.ToString ());
        WarningTracer.Trace ();
      }
    }

    public static void WriteException (Exception Ex)
    {
      DebugTracer WarningTracer = new DebugTracer ();
      WarningTracer.Write (Ex);
      WarningTracer.Trace ();
    }
  }
}
