/*
 * Declares user32 and kernel32 entry points and message constants, used with raw window handles to
 * read captions, text, list-box items, class names and module file names.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SearchAndReplace.Microsoft.Win32
{
    /// <summary>
    /// The Windows API functions and constants that WindowInfo and Helper call.
    /// </summary>
    public static class Win32
    {
        /// <summary>
        /// This is an index for GetWindowLong, not a message for SendMessage.
        /// </summary>
        public const int GWL_HINSTANCE = -6;
        /// <summary>
        /// WM_GETTEXT takes the buffer size as wParam. WM_GETTEXTLENGTH returns the length without
        /// the terminator, so callers add one.
        /// </summary>
        public const int WM_GETTEXT = 0x000D;
        public const int WM_GETTEXTLENGTH = 0x000E;
        public const int LB_GETTEXT = 0x0189;
        public const int LB_GETTEXTLEN = 0x018A;
        public const int LB_GETCOUNT = 0x018B;

        [DllImport("user32.dll")]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Marshalling a StringBuilder lets the window write text into it. Its capacity must
        /// already cover the text plus terminator.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, StringBuilder lParam);

        [DllImport("kernel32.dll")]
        public static extern int GetModuleFileName(IntPtr hModule, StringBuilder lpFilename, int nSize);
    }
}
