/*
 * Starts the application: builds a log folder under the common application data folder, then a
 * nested folder named by the ID_APP_NAME resource, and hands the arguments and that path to
 * SubProgram. Any exception writes its text to Exception.log in the folder path built so far,
 * shows a message box and ends the process. Both the normal and the error path end with exit code
 * 0.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Xml.Serialization;




namespace LifFileBrowser
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Declared outside the try block so the catch block can build the log file name from
            // however much of the path was assembled before a failure.
            string logFilePath = "";

            try
            {
                // User folder for LifFileBrowser logs etc ...

                // ProducData Folder
                logFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                // The trailing backslash lets the next folder name and the log file name be
                // appended directly.
                logFilePath += "\\Alrinor Microsystems\\";
                if (!Directory.Exists(logFilePath))
                {
                    Directory.CreateDirectory(logFilePath);
                }
                // LifFileBrowser Folder
                logFilePath = logFilePath + LifFileBrowser.Properties.Resources.ID_APP_NAME + "\\";
                if (!Directory.Exists(logFilePath))
                {
                    Directory.CreateDirectory(logFilePath);
                }

                // Start EXE
                MainEx(args, logFilePath);

                // Always exit program
                Environment.Exit(0);
                return;
            }
            catch (System.Exception ex)
            {
                // Crash this time:
                // 1. write an exception log
                // 2. release program (fundamental error)
                try
                {
                    // logging

                    string logFile = logFilePath + "Exception.log";

                    // CreateText replaces any existing file, so Exception.log keeps only the
                    // latest exception.
                    FileInfo fInfo = new FileInfo(logFile);
                    StreamWriter stream = fInfo.CreateText();
                    stream.WriteLine(ex.ToString());
                    stream.Flush();   

                    // End msg

                    MessageBox.Show(ex.Message, LifFileBrowser.Properties.Resources.ID_APP_NAME + " Critical Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // An exception during logging or the message box is swallowed by the empty
                    // catch.
                    Environment.Exit(0);
                }
                catch
                {

                }
            }

        }

        /// <summary>
        /// Creates a new SubProgram and passes it the application name resource, the command-line
        /// arguments and the log folder path.
        /// </summary>
        private static void MainEx(string[] args, string LogFilePath)
        {
            SubProgram subProc = new SubProgram();
            subProc.MainEx(LifFileBrowser.Properties.Resources.ID_APP_NAME, args, LogFilePath);
        }
    }
}
