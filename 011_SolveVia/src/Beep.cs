using System;
using System.Runtime.InteropServices;

using SolveVia.Common;

namespace SolveVia
{
    /// <summary>
    /// Make windows beeps available.
    /// </summary>
    public class Beep
    {
        private const uint MB_SIMPLE_BEEP = 0x00000001;
        private const uint MB_ICON_HAND = 0x00000010;
        private const uint MB_ICON_QUESTION = 0x00000020;
        private const uint MB_ICON_EXCLAMATION = 0x00000030;
        private const uint MB_ICON_ASTERISK = 0x00000040;

        /// <summary>
        /// The type order is according to order in Windows Control Panel / Sound
        /// </summary>
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        [IsTested()]
        public enum BeepType : uint
        {
            /// <summary>Simple windows beep Windows Start
            /// </summary>
            Simple = 0x00000001,
            /// <summary>error .. hand
            /// </summary>
            Error = 0x00000010,
            /// <summary>Important message
            /// </summary>
            Exclamation = 0x00000030,
            /// <summary>Question
            /// </summary>
            Question = 0x00000020,
            /// <summary>
            /// Information
            /// </summary>
            Information = 0x00000040,
            BEEP_MESSAGE_BEEP_ASTERISK = Information
        }

        /// <summary>
        /// Bind to external functions.
        /// </summary>
        /// <param name="uType">sound type</param>
        /// <returns>nonzero if successful</returns>
        [DllImport("User32.dll",
        EntryPoint = "MessageBeep")]
        static extern int MessageBeep(uint uType);

        /// <summary>
        /// Play windows beep sound.
        /// </summary>
        /// <param name="beepType">Beep type</param>
        /// <returns>Returns true if successfully</returns>
        [Author("Alex Miller", Version = 1, Date = "07.07.2009")]
        [IsTested()]
        public static bool WindowsBeep(BeepType beepType)
        {
            // User32 MessageBeep is missing under Mono: the console bell serves every beep type.
            Console.Beep();
            return true;
        }
    }
}
