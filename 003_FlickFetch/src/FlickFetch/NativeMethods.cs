using System;
using System.Runtime.InteropServices;

namespace FlickFetch
{
    /// <summary>
    /// Window messages that flickfetch.exe and download.exe broadcast to each other. Under Mono the
    /// calls reach the Win32 stand-in, which delivers them through the X server.
    /// </summary>
    internal class NativeMethods
    {
        public static readonly int WM_SHOWME = RegisterWindowMessage("WM_SHOWME_FLICKFETCH");
        public static readonly int WM_FF_DOWNLOAD_FAILED = RegisterWindowMessage("WM_FF_DOWNLOAD_FAILED");

        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int RegisterWindowMessage(string message);
    }
}
