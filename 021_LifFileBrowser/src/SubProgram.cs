/*
 * Startup hook for the program: CreateContext initializes the application logic and the help path,
 * then returns a WinForms context around a new MainForm, so the message loop ends when that form
 * closes.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Windows.Forms;

using CommonlLifeToolStuctures;

using VelmeTro.GUI;


namespace LifFileBrowser
{
    class SubProgram : CommonlLifeToolStuctures.LifeToolsProgram
    {
        public override ApplicationContext CreateContext(String[] args)
        {

            StringDictionary variables = System.Diagnostics.Process.GetCurrentProcess().StartInfo.EnvironmentVariables;

            string helpLUtFolder = variables["LASAFHelpFileFolder"];
            ApplicationLogic.Create();
            HelpState.HelpPath = LifeToolsEnvironment.GetLASAFHelpDataPath();
            ApplicationContext retVal = new ApplicationContext(new MainForm());

            return retVal;
        }
         
    }
}
