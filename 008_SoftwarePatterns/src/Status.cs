/*
 * A version counter that starts at 1. Change increments this status and then each parent in turn,
 * so a change anywhere raises every ancestor. Dispose cuts the parent link, so later changes stay
 * local.
 */
using System;

namespace SoftwarePatterns
{
	public class Status : IDisposable
	{
    #region Private Members
    private UInt64 TheStatus;
    private Status TheParent;
    #endregion

    public Status(Status Parent)
    {
      TheStatus = 1;
      TheParent = Parent;
    }

    #region IDispose
    public void Dispose ()
    {
      TheParent = null;
    }
    #endregion

    public UInt64 Value 
    {
      get {return TheStatus;}
    }

    public void Change ()
    {
      TheStatus++;
      if (TheParent != null)
        TheParent.Change ();
    }
  }
}
