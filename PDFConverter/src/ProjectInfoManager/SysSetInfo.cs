/*
 * Holds the application's settings in one static struct shared across the assembly and moves it to
 * and from a settings file with DataContractSerializer. ApPathStr must be filled before
 * LoadLangType and LoadSkinType, which scan a lang folder for .Lan files and a skins folder for
 * subfolders to fill the language and skin arrays; AppDataPathStr and UserSetFilePath must be set
 * before SaveSetup and LoadSetup. LoadSetup replaces the whole struct, so any field set before it,
 * paths included, is overwritten when a saved file exists.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

using System.Windows.Forms;
using System.Drawing;


namespace ProjectInfoManager
{
    class SysSetInfo
    {

        #region 用户设置结构类型
        [Serializable]
        public struct TOptionInfo
        {
            public string SkinStr;		//皮肤名称
            public string LangStr;		//语言名称
            public bool AutoUpdate;
            public string SnapShotDir;
            public string PicFormat;
            public bool ShowPreview;
            public bool ShowPathOverConvert;
           public string  LastSelComName;
        }
        /// <summary>
        /// Saved with DataContractSerializer, which uses the field names as element names in the
        /// file. Renaming a field changes what LoadSetup reads back.
        /// </summary>
        [Serializable]
        public struct TSysSetInfo
        { //系统设置信息
            public TOptionInfo Options;
            public string ApPathStr;
            public string AppDataPathStr;
            public string[] LangArr;		//语言数组
            public string[] LangArrCaption;		//语言描述数组
            public string[] SinkArr;		//皮肤数组
            public string[] SinkArrCaption;		//皮肤描述数组
            public bool SetApptyToAll;
            //预览
            public string PreviewImagePath;
            public string PreviewEffectPath;
            public string TempThumImagePath;
            public string TempBigImagePath;
            //输出
            public string OutPutPath;
            public bool PublishSwf;
            public bool PublishHtml;
            public Color BackColor;
            //设置
            public int FrameRate;
            public bool GeometricSize;

        }
        #endregion

        #region 读、写配置文件信息
        /// <summary>
        /// A field rather than a property, so callers can assign nested members such as
        /// Options.ShowPathOverConvert in place on this struct.
        /// </summary>
        public static TSysSetInfo SysUserSetInfo = new TSysSetInfo();//系统配置信息结构

        public static string UserSetFilePath = string.Empty;//用户配置文件路径

        //取	加载语言类型
        internal static void LoadLangType()
        {
            // ApPathStr is joined with no separator, so it must already end with one.
            string LangStr = SysUserSetInfo.ApPathStr + @"lang";
            if (!Directory.Exists(LangStr)) return;
            DirectoryInfo dcLang = new DirectoryInfo(LangStr);
            FileInfo[] files = dcLang.GetFiles();
            int i = 0;
            foreach (FileInfo file in files)
            {
                // The match is case-sensitive, so files ending in .lan or .LAN are skipped; this
                // first pass only counts matches so the arrays can be sized exactly.
                if (Path.GetExtension(file.ToString()) == ".Lan")
                {
                    i++;
                }
            }
            SysUserSetInfo.LangArr = new string[i];
            SysUserSetInfo.LangArrCaption = new string[i];
            // SinkArrCaption is sized by the language count, not the skin count: entry i holds the
            // SkinName_Default text from language file i.
            SysUserSetInfo.SinkArrCaption = new string[i];
            i = 0;
            string FileName;
            StringList langFile;
            foreach (FileInfo file in files)
            {
                if (Path.GetExtension(file.ToString()) == ".Lan")
                {
                    FileName = Path.GetFileName(file.ToString());
                    SysUserSetInfo.LangArr[i] = Path.GetFileNameWithoutExtension(file.ToString());
                    langFile = new StringList();
                    langFile.LoadFromFile(SysUserSetInfo.ApPathStr + "\\Lang\\" + FileName);
                    SysUserSetInfo.LangArrCaption[i] = langFile.GetValue("LangName");
                    SysUserSetInfo.SinkArrCaption[i] = langFile.GetValue("SkinName_Default");
                    langFile.Dispose();
                    i++;
                }
            }
        }
        //取	加载皮肤类型
        internal static void LoadSkinType()
        {
            string SkinStr = SysUserSetInfo.ApPathStr + @"skins";
            if (!Directory.Exists(SkinStr)) return;
            DirectoryInfo dcLang = new DirectoryInfo(SkinStr);
            // Only folder names are kept, in the order GetDirectories returns them.
            DirectoryInfo[] Dirs = dcLang.GetDirectories();
            if (Dirs.Length <= 0)
            {
                // Application.Exit returns to this method, which goes on to set SinkArr to an
                // empty array.
                Application.Exit();
            }
            SysUserSetInfo.SinkArr = new string[Dirs.Length];
            int i = 0;
            foreach (DirectoryInfo Dir in Dirs)
            {
                SysUserSetInfo.SinkArr[i] = Dir.Name;
                i++;
            }
        }
        //取	保存系统设置信息
        internal static void SaveSetup()
        {
            DataContractSerializer fmt = new DataContractSerializer(typeof(TSysSetInfo));

            // The folder is created first because FileStream does not create missing directories.
            if (!Directory.Exists(SysUserSetInfo.AppDataPathStr))
            {
                Directory.CreateDirectory(SysUserSetInfo.AppDataPathStr);
            }

            // FileMode.Create truncates an existing file, and FileShare.None blocks other opens
            // while the write runs.
            Stream s = new FileStream(UserSetFilePath, FileMode.Create, FileAccess.Write, FileShare.None);
            fmt.WriteObject(s, SysUserSetInfo);
            s.Close();
        }
        //取	加载系统设置信息
        internal static void LoadSetup()
        {
            if (File.Exists(UserSetFilePath))
            {
                DataContractSerializer fmt = new DataContractSerializer(typeof(TSysSetInfo));
                Stream s = new FileStream(UserSetFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                try
                {
                    // A read error propagates after the finally closes the stream, leaving the
                    // previous struct in place.
                    SysUserSetInfo = (TSysSetInfo)fmt.ReadObject(s);
                }
                finally
                {
                    s.Close();
                }
            }
            else
            {
                // With no saved file, only this option changes; every other field keeps its
                // current value.
                SysSetInfo.SysUserSetInfo.Options.ShowPathOverConvert = true;

            }
        }

       /// <summary>
       /// Kept outside TSysSetInfo, so SaveSetup never writes it and LoadSetup never restores it.
       /// </summary>
       public  static string sysOutPutPath = "";
        #endregion
    }
}
