/*
 * Forwards a help request to the running main application. It takes the last advertised interface
 * whose description equals the fixed main-app name, connects, and shows topic Nav (null becomes
 * empty) with the numeric HNav. It returns whether the connection succeeded; no matching interface
 * or any exception yields false, and the exception is traced.
 */
using System;
using System.Collections.Generic;
using SoftwarePatterns;
using TaldeVel;
using CyteZo;

namespace CommonlLifeToolStuctures
{
	public class LifeToolsHelpDiversion
	{

   public static bool HelpDiversionHandler(string Nav, int HNav)
   {
      try
      {
         List<InterfaceDescription> InterfaceList = Interface_MainApp.GetMainAppInterfaces();
         Interface_MainApp MainApp = null;
         foreach (InterfaceDescription Element in InterfaceList)
         {
            if (Element.Description == "LAS AF")
            {
               MainApp = new Interface_MainApp(Element.Description, Element.Data);
            }
         }
         if (MainApp == null)
         {
            return false;
         }
         bool Ok = MainApp.Connect();
         if (Ok)
         {
            if (Nav == null) Nav = "";
            MainApp.ShowHelp(Nav, HNav);
         }
         MainApp.Dispose();
         return Ok;
      }
      catch (Exception e)
      {
         DebugTracer DT = new DebugTracer();
         DT.Write(e);
         DT.Trace();
      }
      return false;
   }
 }
}
