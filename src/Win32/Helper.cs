using System;
using System.Text;

namespace SearchAndReplace.Microsoft.Win32
{
    /// <summary>
    /// Reads the texts of a window through the Win32 calls.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// The caption, through GetWindowText.
        /// </summary>
        public static string GetControlText(IntPtr hWnd)
        {
            StringBuilder sText = new StringBuilder(GetTextLength(hWnd) + 1);
            Win32.GetWindowText(hWnd, sText, sText.Capacity);
            return sText.ToString();
        }

        /// <summary>
        /// The text, through the WM_GETTEXT message.
        /// </summary>
        public static string GetWindowTextRaw(IntPtr hWnd)
        {
            StringBuilder sText = new StringBuilder(GetTextLength(hWnd) + 1);
            Win32.SendMessage(hWnd, Win32.WM_GETTEXT, new IntPtr(sText.Capacity), sText);
            return sText.ToString();
        }

        /// <summary>
        /// The items of a list box, in their order.
        /// </summary>
        public static string[] GetListBoxText(IntPtr hWnd)
        {
            int nCount = Win32.SendMessage(hWnd, Win32.LB_GETCOUNT, IntPtr.Zero, IntPtr.Zero).ToInt32();
            string[] aItems = new string[nCount];

            for (int i = 0; i < nCount; i++)
            {
                int nLength = Win32.SendMessage(hWnd, Win32.LB_GETTEXTLEN, new IntPtr(i), IntPtr.Zero).ToInt32();
                StringBuilder sItem = new StringBuilder(nLength + 1);
                Win32.SendMessage(hWnd, Win32.LB_GETTEXT, new IntPtr(i), sItem);
                aItems[i] = sItem.ToString();
            }

            return aItems;
        }

        private static int GetTextLength(IntPtr hWnd)
        {
            return Win32.SendMessage(hWnd, Win32.WM_GETTEXTLENGTH, IntPtr.Zero, IntPtr.Zero).ToInt32();
        }
    }
}
