using System;

namespace PDFConverter
{
    /// <summary>
    /// An output type: id is the engine's type argument, extensionName the extension shown in the
    /// list. Two types are equal when their ids are, so a row's own copy still matches FileTypes.
    /// </summary>
    public class OutPutFileType
    {
        public int id;
        public string extensionName;

        public OutPutFileType(int id, string extensionName)
        {
            this.id = id;
            this.extensionName = extensionName;
        }

        public static bool operator ==(OutPutFileType a, OutPutFileType b)
        {
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
                return ReferenceEquals(a, b);
            }
            return a.id == b.id;
        }

        public static bool operator !=(OutPutFileType a, OutPutFileType b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj as OutPutFileType;
        }

        public override int GetHashCode()
        {
            return id;
        }
    }

    /// <summary>
    /// The output types the engine converts to.
    /// </summary>
    public static class FileTypes
    {
        public static readonly OutPutFileType WORD = new OutPutFileType(1, "doc");
        public static readonly OutPutFileType TEXT = new OutPutFileType(2, "txt");
        public static readonly OutPutFileType IMAGE = new OutPutFileType(3, "jpg");
        public static readonly OutPutFileType HTML = new OutPutFileType(4, "html");
        public static readonly OutPutFileType EPUB = new OutPutFileType(5, "epub");
    }

    /// <summary>
    /// One row of the file list.
    /// </summary>
    public class PDFFile
    {
        private OutPutFileType opType;

        /// <summary>
        /// File name without its extension.
        /// </summary>
        public string FileName;
        public string FilePath;
        /// <summary>
        /// Size in KB.
        /// </summary>
        public double Size;
        public int Pages;
        /// <summary>
        /// "All" or a page list such as "1,3,5-7".
        /// </summary>
        public string SelectedPage = "All";
        public bool HasPassword;
        /// <summary>
        /// Stays null until the right password is given.
        /// </summary>
        public string UserPassword;
        public FileConvertState State = FileConvertState.WAITING;
        public int BackgroundColor = 0xFFFFFF;
        public int IsIgnoreImages = 0;
        public int IsIgnoreHyperlinks = 1;
        public int EpubType = 1;

        /// <summary>
        /// Each row keeps its own copy, so changing one row's image format changes no other row.
        /// </summary>
        public OutPutFileType OpType
        {
            get { return opType; }
            set { opType = value == null ? null : new OutPutFileType(value.id, value.extensionName); }
        }

        /// <summary>
        /// The engine's options for this row. Image and HTML output go to a folder named after the
        /// file, the other types to one file with the type's extension.
        /// </summary>
        public ConverterUIOption CreateOption(string outputFolder)
        {
            ConverterUIOption option = new ConverterUIOption();
            option.inputFile = FilePath;
            option.selectedPage = SelectedPage;
            option.ownerPassword = "";
            option.userPassword = UserPassword ?? "";
            option.outputFile = outputFolder + "\\" + FileName;
            if (OpType != FileTypes.IMAGE && OpType != FileTypes.HTML)
            {
                option.outputFile += "." + OpType.extensionName;
            }
            option.epubType = EpubType;
            option.backgroundColor = BackgroundColor;
            option.isIgnoreImages = IsIgnoreImages;
            option.isIgnoreHyperlinks = IsIgnoreHyperlinks;
            option.isRegister = RegistInfo.IsRegist == 0 ? 1 : 0;
            option.imageName = FileName;
            if (OpType == FileTypes.IMAGE)
            {
                option.imageType = (int)Enum.Parse(typeof(ImageTypes), OpType.extensionName, true);
            }
            return option;
        }
    }
}
