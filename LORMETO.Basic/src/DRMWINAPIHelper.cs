/*
 * Declares P/Invoke entry points into shell32 (ShellExecute) and user32 (SendMessage), plus an int
 * overload of SendMessage that wraps wParam and lParam in IntPtr values before calling the native
 * function.
 */
using System;
using System.Runtime.InteropServices;

namespace LORMETO.Basic
{
    public class WINAPI_SHELL32
    { 
        [DllImport("shell32.dll", SetLastError = false)]
        public static extern IntPtr ShellExecute(IntPtr hwnd,
            string lpOperation, string lpFile,
            string lpParameters, string lpDirectory, int nShowCmd);
    }

    public class WINAPI_USER32
    { 
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        public static IntPtr SendMessage(IntPtr hWnd, int msg, int wp, int lp)
        {
            return SendMessage(hWnd, msg, new IntPtr(wp), new IntPtr(lp));
        }
    }
}
