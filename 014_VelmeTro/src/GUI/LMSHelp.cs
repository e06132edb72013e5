/*
 * Opens compiled HTML help files (.chm) for the current language, using settings shared through
 * the static HelpState class. A caller links an LMSHelp instance to a keyword string and/or a
 * HelpNavigator, then calls Show. Show first offers the request to the static HelpDiversion
 * handler, and only when that declines does it build the language-specific file path and open it.
 * FixZOrder and BringHelpToFront find the open help window by its localized title through Win32
 * calls.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using VelmeTro.Win32;
using VelmeTro.Pattern;

namespace VelmeTro.GUI
{
    /// <summary>
    /// Process-wide help settings read by every LMSHelp instance; Show assigns Parent itself when
    /// it is still null.
    /// </summary>
    public static class HelpState
    {
        public static Control Parent;
        public static Control Viewer;
        public static int LanguageID = 0;
        public static string HelpPath = "";
    }

	public class LMSHelp
	{
		public enum eHelpLanguage
		{
			EnglishHelp,
			GermanHelp,
			FrenchHelp,
			ItalianHelp,
			SpanishHelp,
			DanishHelp,
			JapanHelp,
			ChineseHelp
		}
        public string Nav;
        HelpNavigator HNav;
		public static HelpDiversionHandler HelpDiversion;

		public LMSHelp()
		{
		}

		public void Link( string nav )
		{
			Nav = nav;
		}

		public void Link( HelpNavigator nav )
		{
			HNav = nav;
		}

		/// <summary>
		/// Maps LanguageID onto the enum order, so 6 gives JapanHelp and returns "Japan"; any ID
		/// outside 0 to 7 falls back to "English".
		/// </summary>
		public static string GetLanguageName()
		{
            switch (HelpState.LanguageID)
			{
				case (int)LMSHelp.eHelpLanguage.EnglishHelp:
					return "English";
				case (int)LMSHelp.eHelpLanguage.FrenchHelp:
					return "French";
				case (int)LMSHelp.eHelpLanguage.GermanHelp:
					return "German";
                case (int)LMSHelp.eHelpLanguage.ItalianHelp:
					return "Italian";
                case (int)LMSHelp.eHelpLanguage.SpanishHelp:
					return "Spanish";
                case (int)LMSHelp.eHelpLanguage.DanishHelp:
					return "Danish";
                case (int)LMSHelp.eHelpLanguage.ChineseHelp:
					return "Chinese";
                case (int)LMSHelp.eHelpLanguage.JapanHelp:
					return "Japan";
			}
			return "English";
		}

        /// <summary>
        /// With HelpPath "docs" and LanguageID 1 (German), this returns "docs\UserHelpGerman.chm";
        /// an empty HelpPath leaves a leading backslash.
        /// </summary>
        public static string GetHelpPath()
        {
            string helpName = HelpState.HelpPath + "\\UserHelp" + GetLanguageName() + ".chm";
            return helpName;
        }

		/// <summary>
		/// A registered handler returning true means it handled the request, so Show opens nothing;
		/// HNav is passed as its raw int value.
		/// </summary>
		public bool TryHelpDiversion()
		{
			if ( HelpDiversion == null )
				return false;
			return HelpDiversion( Nav, (int)HNav );
		}

	    public void Show()
	    {
            try
            {
                if (TryHelpDiversion())
                    return;
                string helpName = GetHelpPath();
                // A new Form serves only as an owner for the help call; it is never shown.
                if (HelpState.Parent == null)
                    HelpState.Parent = new Form();
                if (File.Exists(helpName) && HelpState.Parent != null)
                {
                    HelpState.Parent.BringToFront();
                    // Nav and HNav are checked separately, so when both are linked, ShowHelp runs
                    // twice against the same file.
                    if (Nav != null)
                    {
                        Help.ShowHelp(HelpState.Parent, helpName, Nav);
                    }
                    // HNav stays 0 until Link(HelpNavigator) assigns it, so 0 means no navigator
                    // was linked.
                    if (HNav != 0)
                    {
                        Help.ShowHelp(HelpState.Parent, helpName, HNav, "");
                    }
                }
            }
            catch (Exception ex)
            {
                GUILibDebugTracer.Trace(ex.ToString());
            }
	    }

	    /// <summary>
	    /// Only German gets its own title; every other language uses the English one, so FindWindow
	    /// matches by this exact text.
	    /// </summary>
	    public string GetHelpWindowText()
	    {
	        switch (HelpState.LanguageID)
	        {
	            case (int) LMSHelp.eHelpLanguage.EnglishHelp:
	                return "LAS AF | Online Help";
	            case (int) LMSHelp.eHelpLanguage.GermanHelp:
	                return "LAS AF | Online-Hilfe";
                default:
                    return "LAS AF | Online Help";
	        }
	    }

        public void FixZOrder()
        {
            // A return of 0 means no matching window was found, so nothing is moved.
            int hwndHelp = WindowsAPI.FindWindow("HH Parent", GetHelpWindowText());
            if (hwndHelp != 0)
            {
                WindowsAPI.SetWindowPos(
                    new System.IntPtr(hwndHelp), // window handle
                    HelpState.Parent.Handle, // where we put it
                    0, 0, 0, 0, // x, y, width, height not needed for this case
                    19u); // no move, no size, no activate
            }
        }

        private void BringHelpToFront()
        {
            try
            {
                int hwndHelp = WindowsAPI.FindWindow("HH Parent", GetHelpWindowText());
                if (hwndHelp != 0)
                {
                    WindowsAPI.SetForegroundWindow(new System.IntPtr(hwndHelp));
                }
            }
            catch (Exception ex)
            {
                GUILibDebugTracer.Trace(ex.ToString());
            }
        }

        /// <summary>
        /// Return true to take over the help request and keep Show from opening the .chm file.
        /// </summary>
        public delegate bool HelpDiversionHandler( string Nav, int HNav );

    }
}
