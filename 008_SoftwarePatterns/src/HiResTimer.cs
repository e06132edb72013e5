using System.Runtime.InteropServices;

namespace SoftwarePatterns
{
	/// <summary>
	/// Stopwatch over the high-resolution performance counter; the counter values are in ticks and are
	/// turned into seconds by dividing by the counter frequency.
	/// </summary>
	public class HiResTimer
	{
		private long m_nStartTime;
		private long m_nStopTime;
		public static int QueryPerformanceCounter(out long PerformanceCount)
		{
			PerformanceCount = System.Diagnostics.Stopwatch.GetTimestamp();
			return 1;
		}
		
		public static int QueryPerformanceFrequency(out long PerformanceCount)
		{
			PerformanceCount = System.Diagnostics.Stopwatch.Frequency;
			return 1;
		}
		
		public HiResTimer()
		{
			m_nStartTime = 0;
			m_nStopTime = 0;
			// The constructor starts timing at once, so CurrentTime works without an explicit
			// Start call.
			Start();
		}

		public void Start()
		{
			QueryPerformanceCounter(out m_nStartTime);
		}

		/// <summary>
		/// Lets one timer share a start point taken from another via GetStartPerformanceCounter.
		/// </summary>
		public void SetStartPerformaceCounter(long StartTime)
		{
			m_nStartTime = StartTime;
		}

		public long GetStartPerformanceCounter()
		{
			return m_nStartTime;
		}


		public void Stop()
		{
			QueryPerformanceCounter(out m_nStopTime);
		}
		
		/// <summary>
		/// Reads the counter without touching the stored stop value, so it can be polled while
		/// timing continues.
		/// </summary>
		public double CurrentTime()
		{
			long nTicksPerSecond;
			QueryPerformanceFrequency(out nTicksPerSecond);
			long nCurrentTime;
			QueryPerformanceCounter(out nCurrentTime);

			// Example: start 1000, now 4000, frequency 1000 per second gives 3.0 seconds.
			return (double)(nCurrentTime - m_nStartTime) / (double)nTicksPerSecond;
		}

		public double ElapsedTime()
		{
			long nTicksPerSecond; 
			QueryPerformanceFrequency(out nTicksPerSecond);
			// Uses the value stored by the last Stop; before any Stop this is 0 and the result is
			// negative.
			return (double)(m_nStopTime - m_nStartTime) / (double)nTicksPerSecond;

		}

		/// <summary>
		/// perfect for multi time measurement
		/// </summary>
		/// <returns>current time since last start</returns>
		public double CurrentTimeAndReset()
		{
			double time = CurrentTime();
			// Restarting right after the read means consecutive calls measure back-to-back
			// intervals.
			Start();
			return time;
		}
	
	}
}
