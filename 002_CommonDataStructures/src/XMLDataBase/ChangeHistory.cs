/*
 * Writes a timestamped change log through one static LogFileWriter that Init creates or replaces.
 * Trace does nothing before Init or while PreventTrace is set, and it flushes after every line so
 * the file stays current. FileName returns an empty string until Init.
 */
using System;
using SoftwarePatterns;

namespace CommonDataStructures.XMLDatabase
{
	public class ChangeHistory
	{
		private static LogFileWriter s_Instance = null;
		public static string FileName
		{
			get
			{
				if (s_Instance == null)
				{
					return "";
				}
				return s_Instance.OutFile.FullName;
			}
		}

		private static bool m_bPreventTrace = false;

		//********************************************************
		public static bool PreventTrace
		{
			get { return ChangeHistory.m_bPreventTrace; }
			set {
				// The order matters: "Prevent Logging" is written before the flag is set and
				// "Allow Logging" after it is cleared, so both switches reach the log. Assigning
				// the current value again writes nothing.
				if (ChangeHistory.m_bPreventTrace != value)
				{
					if (value)
					{
						ChangeHistory.Trace("Prevent Logging");
					}

					ChangeHistory.m_bPreventTrace = value;
					
					if (!value)
					{
						ChangeHistory.Trace("Allow Logging");
					}

					
				}
			}
		}

		//*********************
		public static void Init(string FileName)
		{
			ChangeHistory.s_Instance = new LogFileWriter(FileName);
		}

		//***********************************
		public static void Trace(string Text)
		{
			if (ChangeHistory.s_Instance != null && !m_bPreventTrace)
			{
				string strTrace = "";

				DateTime actTime = DateTime.Now;

				// Builds year/month/day hour:minute:second with two-digit padding on the 24-hour
				// clock, so 9 hours, 5 minutes and 3 seconds becomes 09:05:03.
				strTrace += actTime.Year.ToString() + "/";
				strTrace += actTime.Month.ToString().PadLeft(2, '0') + "/";
				strTrace += actTime.Day.ToString().PadLeft(2, '0') + " ";
				strTrace += actTime.Hour.ToString().PadLeft(2, '0') + ":";
				strTrace += actTime.Minute.ToString().PadLeft(2, '0') + ":";
				strTrace += actTime.Second.ToString().PadLeft(2, '0') + " ";

				ChangeHistory.s_Instance.Trace(strTrace + Text);
				ChangeHistory.Flush();
			} 
		}
 

		//***********************************************
		public static void Trace(string format, params Object[] obj)
		{
			// Formatting happens before the Init and PreventTrace checks, so a format string with
			// more placeholders than arguments throws even when nothing would be logged.
			ChangeHistory.Trace(String.Format(format,obj));
		}

		public static void Flush()
		{
			if (ChangeHistory.s_Instance != null)
			{
				ChangeHistory.s_Instance.Flush();
			}
		}
 
		
	}
}
