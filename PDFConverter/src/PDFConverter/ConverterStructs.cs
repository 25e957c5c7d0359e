using System;
using System.Runtime.InteropServices;

namespace PDFConverter
{
    /// <summary>
    /// The numeric values are fixed by assignment, so the order of the names can change without
    /// changing what is passed on.
    /// </summary>
    public enum FileConvertState : int { WAITING = 0, CONVERTING = 1, SUCCESS = 2, FAILED = 3 };
    /// <summary>
    /// general options for application when using as UI mode.
    /// </summary>
    /// <remarks>we must make this struct to be manageable memory to avoid
    /// being collected by garbage collector.</remarks>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ConverterUIOption
    {
        /// <summary>
        /// ByValTStr with Ansi marshals each string as a fixed inline char buffer of SizeConst
        /// bytes including the terminator. Longer strings are truncated, so a password keeps at
        /// most 32 characters. Field order and sizes set the native layout, so both must stay as
        /// they are.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string inputFile;	// provides purename, fullpath file names.
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string selectedPage;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string ownerPassword;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string userPassword;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string outputFile;	// only provides purename.
        /// <summary>
        /// The int fields that follow are used as flags and codes; each is four bytes in the
        /// sequential layout.
        /// </summary>
        public int epubType;
        public int textColor;
        public int backgroundColor;
        public int isIgnoreImages;
        public int isIgnoreHyperlinks;
        public int isRegister;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string imageName;
        public int imageWidth;
        public int imageHeight;
        public int imageType;
    }

    /// <summary>
    /// What the engine's CheckPDFFile answers for a file.
    /// </summary>
    public enum CheckPDFResult : int { PDF_NORMAL = 0, PDF_PASSWORD = 1, PDF_REPAIRERROR = 2, PDF_OTHERERROR = 3 };
    /// <summary>
    /// Column indexes of the file list, in the order LORMETOListView.AddFiles fills them.
    /// </summary>
    public enum subItemFlag : int { TotalPages = 3, SelectedPage = 4, Status = 6 };

    public struct ConverterHandle
    {
        public IntPtr wHandle;
        public IntPtr temp;
    }
    public enum ImageTypes
    {
        BMP = 1,
        GIF = 2,
        JPG = 3,
        PNG = 4,
        ICO = 5,
        TIFF = 6,
        /// <summary>
        /// The values are not in name order (PCX is 8 and TGA is 7); the numbers are what count, so
        /// they must not be renumbered.
        /// </summary>
        PCX = 8,
        TGA = 7,
        WBMP = 9,
        WMF = 10,
        JP2 = 11,
        JPC = 12,
        PGX = 13,
        PNM = 14,
        RAS = 15,
        JBG = 16,
        MNG = 17,
        SKA = 18,
        RAW = 19,
        PSD =20,
    }
    /// <summary>
    /// Bit flags meant to be combined with OR, for example AW_SLIDE | AW_HOR_POSITIVE gives
    /// 0x00040001.
    /// </summary>
    public enum AnimateIdentity:int
    { 
        AW_CENTER= 0x00000010, 
        AW_HOR_POSITIVE= 0x00000001 ,
        AW_HOR_NEGATIVE= 0x00000002 ,
        AW_VER_POSITIVE= 0x00000004 ,
        AW_VER_NEGATIVE= 0x00000008 ,
        AW_ACTIVATE= 0x00020000 ,
        AW_HIDE= 0x00010000 ,
        AW_SLIDE= 0x00040000 ,
        AW_BLEND= 0x00080000 
    }

    /// <summary>
    /// Pack = 1 removes padding; cbSize must be set to the marshalled size of this struct before it
    /// is passed to native code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ComboBoxInfo
    {
        public Int32 cbSize;//在这里替代了DWORD
        public RECT rcItem;//,编辑区域
        public RECT rcButton;//,按钮区域
        public Int32 stateButton;
        public IntPtr hCombo;//,组合框的句柄
        public IntPtr hItem;//,（显示区域）的句柄，可遍历
        public IntPtr hList;
    } 

    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    public enum WindowsMessage
    {
        WM_LBUTTONDOWN = 0x0201,		//鼠标左键按下
        WM_LBUTTONUP = 0x0202,		//鼠标左键弹起
        WM_SYSCOMMAND=0x0112
    };
    public struct PAINTSTRUCT
    {

        public IntPtr hdc;//   显示设备上下文句柄
        public int fErase;//   背景删除状态   
        public RECT rcPaint;//   要重新绘制的矩形区域
        public int fRestore;//   保留，系统用
        public int fIncUpdate;//   保留，系统用
        public int Reserved1;//   保留，系统用
        public int Reserved2;//   保留，系统用   
        public int Reserved3;//   保留，系统用
        public int Reserved4;//   保留，系统用
        public int Reserved5;//   保留，系统用
        public int Reserved6;//   保留，系统用
        public int Reserved7;//   保留，系统用
        public int Reserved8;//   保留，系统用
    }

}
