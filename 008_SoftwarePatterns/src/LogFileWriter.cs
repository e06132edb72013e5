/*
 * LogFileWriter appends text lines to one log file, serialising writers with a lock on itself.
 * Before each write, CheckSize rotates the file once the stream position passes 4 MiB (4,194,304
 * bytes). To rotate, it closes the writer, moves the file to a backup name in the same directory
 * and starts a fresh file under the original name.
 */
using System;

namespace SoftwarePatterns
{
	public class LogFileWriter
	{
		private System.IO.StreamWriter	m_OutWriter;
		private System.IO.FileInfo	    m_OutFile;
		private int                     m_MaxLength = 1024*1024*4;
		
		public LogFileWriter(string FileName)
		{
			m_OutFile	= new System.IO.FileInfo(FileName);
            // The read-only bit is cleared so the file can be opened for writing. XOR clears it
            // here because the branch runs only when the bit is set.
            if (m_OutFile.Exists &&(m_OutFile.Attributes & System.IO.FileAttributes.ReadOnly) != 0)
                m_OutFile.Attributes = m_OutFile.Attributes ^ System.IO.FileAttributes.ReadOnly;
			
			if (m_OutFile.Exists)
				m_OutWriter	= m_OutFile.AppendText();
			else
				m_OutWriter	= m_OutFile.CreateText();
			
			// AutoFlush writes every line straight through, so the log stays current if the
			// process dies.
			m_OutWriter.AutoFlush = true;
			// FileInfo caches its state. Without Refresh, Exists would stay false for a newly
			// created file and CheckSize would never rotate it.
			m_OutFile.Refresh();
			
			// Start Trace
			Trace("\r\n\r\n\r\n");
		}

		public System.IO.FileInfo OutFile
		{ get{ return m_OutFile; } }

        private void CheckSize()
        {
            if (m_OutFile.Exists && m_OutWriter.BaseStream.Position > m_MaxLength)
            {
                m_OutWriter.Flush();
                m_OutWriter.Close();
                string FoundName = "";
                // Backup names are "<name>Old.log" and then "<name>Old1.log" to "<name>Old9.log".
                // Every existing backup is deleted, and the first name still absent is chosen,
                // which is "<name>Old.log" unless a delete failed.
                for (int i = 0; i < 10; i++)
                {
                    string DirName = m_OutFile.Directory.FullName;
                    string BackupFileName = DirName + "\\" + System.IO.Path.GetFileNameWithoutExtension(m_OutFile.Name);
                    if (i == 0)
                        BackupFileName += "Old.log";
                    else
                        BackupFileName += "Old" + i.ToString() + ".log";

                    if (System.IO.File.Exists(BackupFileName))
                        try { System.IO.File.Delete(BackupFileName); }
                        catch { }

                    if (!System.IO.File.Exists(BackupFileName) && FoundName.Length == 0)
                        FoundName = BackupFileName;
                }
                try
                {
                    if (FoundName.Length > 0)
                        System.IO.File.Move(m_OutFile.FullName, FoundName);
                    
                }
                catch { }

                // The new file takes the original name, so the FileInfo still points at the active
                // log.
                m_OutWriter = m_OutFile.CreateText();
            }
        }

		public void Trace(string Text)
		{
			lock(this)
			{
              if (m_OutWriter != null)
              {
                CheckSize();

			    try
			    {
			        m_OutWriter.WriteLine(Text);
			    }
			    catch( Exception ex1 )
			    {
				    // When a write throws, the exception text is written in its place. If that
				    // write also fails, the line is dropped.
				    try
				    {
					    m_OutWriter.WriteLine( ex1.ToString() );
				    }
				    catch
				    {}
			    }
              }
			}
		}

		public void Flush()
		{
			// Locks on the same object as Trace, so a flush never interleaves with a write or a
			// rotation.
			lock(this)
			{
				m_OutWriter.Flush();
			}
		}
	}

}
