/*
 * DebugTracer collects text in a buffer through Write and WriteLine, and Trace emits it. Trace
 * puts an optional date and time in front, passes the line to DebugSystem.Trace and empties the
 * buffer, so one tracer can build and send several lines in turn. The EShow flags decide the
 * prefix: with both set, a time of 9:05:03 becomes "09:05:03 " after the date.
 */
using System;

namespace SoftwarePatterns
{
	#region DebugTracer
	/// <summary>Hilfsklasse für Ausgaben im DebugFenster</summary>
	public class DebugTracer
	{
        #region EShow
        /// <summary>
        /// These are flags: ShowDateAndTime is the bitwise OR of the two, and ShowNone gives no
        /// prefix at all.
        /// </summary>
        public enum EShow
        {
             ShowNone       = 0,
             ShowDate       = 1,
             ShowTime       = 2,
             ShowDateAndTime = ShowDate | ShowTime,
        }
        #endregion

        #region private members
        EShow m_ShowOption;
		string m_TraceString						= "";
		#endregion

        #region constructor

        /// <summary>
        /// The default constructor prints both date and time.
        /// </summary>
        public DebugTracer()
        {
            m_ShowOption = EShow.ShowDateAndTime;
        }

        public DebugTracer(EShow ShowOption)
        {
            m_ShowOption = ShowOption;
        }
        #endregion

		#region public members
		public void Trace()
		{
            string String = "";

            // The clock is read once, so the date and the time in one line come from the same
            // instant.
            DateTime DTNow = DateTime.Now;
            
            if ((m_ShowOption & EShow.ShowDate) != 0)
            {
                String += DTNow.Year.ToString() + "/";
                // Single-digit months and days are padded, so month 3 is written as "03".
                String += DTNow.Month.ToString().PadLeft(2, '0') + "/";
                String += DTNow.Day.ToString().PadLeft(2, '0') + " ";
            }

            if ((m_ShowOption & DebugTracer.EShow.ShowTime) != 0)
            {
                String += DTNow.Hour.ToString().PadLeft(2, '0') + ":";
                String += DTNow.Minute.ToString().PadLeft(2, '0') + ":";
                String += DTNow.Second.ToString().PadLeft(2, '0') + " ";
            }

            String += m_TraceString;
            DebugSystem.Trace(String);
		    // The buffer is cleared only after it has been handed on, so the next Write starts a
		    // new line.
		    m_TraceString = "";
		}
		
        public void Write(string String)
		{m_TraceString += String;}

        public void Write(string format, params object[] obj)
        { Write(String.Format(format, obj)); }

        /// <summary>
        /// Prints the bytes as comma-separated decimals. The buffer {1,2,3} gives "byte[] name =
        /// {1,2,3};" followed by a line break, and an empty buffer gives "{};".
        /// </summary>
        public void WriteAsArray(string ArrayName, byte[] Buffer)
        {
            Write("byte[] " + ArrayName + " = {");
            for( int i = 0; i < Buffer.Length; i++ )
            {
                Write(Buffer[i].ToString());
                if(i < Buffer.Length - 1)
                    Write(",");
            }
            WriteLine("};");
        }

		public void WriteLine(string String)
		{m_TraceString += String + "\r\n";}

        public void WriteLine(string format, params object[] obj)
        { WriteLine(String.Format(format, obj)); }

        
        public void Write(System.Exception Ex)
        { m_TraceString += Ex.ToString(); }
		
        /// <summary>
        /// Shows the pending text without clearing it.
        /// </summary>
        public string CurrentString
		{get{return m_TraceString;}}

		#endregion
	}
	#endregion
}
