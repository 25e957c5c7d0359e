/*
 * Declares the Win32 GetWindowLong and SetWindowLong functions from user32.dll so the form can
 * read and change window attributes by index.
 */
using System;
using System.Runtime.InteropServices;

namespace PDFConverter
{
    public partial class FrmMain
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public extern static int GetWindowLong(HandleRef hWnd, int nIndex);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public extern static IntPtr SetWindowLong(HandleRef hWnd, int nIndex, int dwNewLong);
    }
}
