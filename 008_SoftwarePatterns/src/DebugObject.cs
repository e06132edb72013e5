/*
 * Counts live instances per derived class: construction increments a shared CounterObject,
 * finalization decrements it, and GetReferenceCount reads it, giving 0 before any instance exists.
 */
using System;

namespace SoftwarePatterns
{
  /// <summary>
  /// Summary description for DebugObject.
  /// </summary>
  public class DebugObject
  {
    private CounterObject m_Counter;

    protected DebugObject (ref CounterObject Counter)
    {
      // Counter is a ref to the derived class's static field, so the first instance fills that
      // field and every later instance shares it.
      if (Counter == null)
      {
        Counter = new CounterObject();
      }
      
      m_Counter = Counter;
      m_Counter.Inc();
    }

    ~DebugObject()
    {
      try
      {
        m_Counter.Dec();
      }
      catch  {}
    }

    public static UInt64 GetReferenceCount(CounterObject Counter)
    {
      if (Counter == null) return 0;
      return Counter.Count;
    }

  }

  public class CounterObject
  {
    private UInt64 m_Counter;

    public UInt64 Count
    {
      get {return m_Counter;}
    }
    public void Inc ()
    {   
      m_Counter++;
    }

    public void Dec ()
    {
      m_Counter--;
    }

  }
}
