using System;
using System.Diagnostics;

namespace SoftwarePatterns
{
	/// <summary>
	/// Debug logging system that writes trace text to a log file
	/// </summary>
	public class DebugSystem
	{
		/// <summary>
		/// Single instance of LogFileWrite
		/// </summary>
		private static LogFileWriter s_Instance;
		/// <summary>
		/// Initializes log to the file to FileName
		/// </summary>
		/// <param name="FileName">Name of the output file</param>
		public static void	Init(string	FileName)
		{
			// Calling Init again replaces the writer without flushing or closing the old one.
			s_Instance	=	new LogFileWriter(FileName);
		}
		/// <summary>
		/// Traces a debug string to the debug output
		/// </summary>
		/// <param name="Text">Trace text</param>
		public static void	Trace(string Text)
		{
			// Before Init, tracing is silently dropped.
			if(s_Instance != null)
			{
				s_Instance.Trace(Text);
			}
		}
		/// <summary>
		/// Traces a debug string formated to the debug output
		/// </summary>
		/// <param name="format">Format string</param>
		/// <param name="obj">Parameter objects</param>
		public static void	Trace(string format, params object[] obj)
		{
			Trace(String.Format(format, obj));
		}
		/// <summary>
		/// Flush all buffered informations to the system
		/// </summary>
		public static void	Flush()
		{
			if(s_Instance != null)
			{
				s_Instance.Flush();
			}
		}	
		/// <summary>
		/// Returns the path of the debug system output file
		/// </summary>
		/// <remarks>returns "" in case no debug system has been initialized</remarks>
		public static string	FileName
		{
			get
			{
				if(s_Instance == null) 
				{
					// An empty string means no log file, not the current folder.
					return "";
				}
				else
				{
					return s_Instance.OutFile.FullName;
				}
			}
		}
		
	}
}
