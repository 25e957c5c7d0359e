using System;
using System.Runtime.InteropServices;

namespace PDFConverter
{
    /// <summary>
    /// Calls into the shell and the native conversion engine.
    /// </summary>
    public static class ConvertDLL
    {
        private const string EngineDll = "pdfengine.dll";

        [DllImport("shell32.dll", CharSet = CharSet.Ansi)]
        public static extern IntPtr ExtractIcon(int hInst, string lpszExeFileName, int nIconIndex);

        /// <summary>
        /// Returns a CheckPDFResult code.
        /// </summary>
        [DllImport(EngineDll, CharSet = CharSet.Ansi)]
        public static extern int CheckPDFFile(string fileName);

        [DllImport(EngineDll, CharSet = CharSet.Ansi)]
        public static extern int GetPDFPagesNum(string fileName, string ownerPassword, string userPassword);

        /// <summary>
        /// 0 when the password opens the file, 4 when it is wrong.
        /// </summary>
        [DllImport(EngineDll, CharSet = CharSet.Ansi)]
        public static extern int CheckEncryption(string fileName, string ownerPassword, string userPassword);

        /// <summary>
        /// Converts with the ConverterUIOption behind option to the type id; 0 on success.
        /// </summary>
        [DllImport(EngineDll)]
        public static extern int PDFConverter(IntPtr option, int type);

        [DllImport(EngineDll)]
        public static extern void SetConverterHandle(IntPtr converterHandle);

        [DllImport(EngineDll)]
        public static extern void SetStopConverter(int isStop);
    }
}
