/*
 * Holds the program's working folders and settings-file path as static properties shared across
 * the process. LoadSysSetInfo fills them from the user's Personal folder, joined with
 * ReleaseInfo's company and product names, and from the executable's folder. Until it runs, each
 * property is null.
 */
using System;

namespace ProjectInfoManager
{
    public static class SysSettingInfo
    {
        private static string _userConfigInfoFilePath;
        private static string _downloadsDirectory;
        private static string _tempFilesDirectory;
        private static string _languageDirectory;
        private static string _skinsDirectory;

        public static string SkinsDirectory
        {
            get { return _skinsDirectory; }
            set { _skinsDirectory = value; }
        }

        public static string LanguageDirectory
        {
            get { return _languageDirectory; }
            set { _languageDirectory = value; }
        }

        public static string UserConfigInfoFilePath
        {
            get { return _userConfigInfoFilePath; }
            set { _userConfigInfoFilePath = value; }
        }

        public static string DownloadsDirectory
        {
            get { return _downloadsDirectory; }
            set { _downloadsDirectory = value; }
        }


        public static string TempFilesDirectory
        {
            get { return _tempFilesDirectory; }
            set { _tempFilesDirectory = value; }
        }
        /// <summary>
        /// Call this before reading any property; calling it again overwrites any paths assigned
        /// through the setters. It only builds path strings and does not create the folders.
        /// </summary>
        public static void LoadSysSetInfo()
        {
            // Per-user data lives under the Personal folder, for example Documents\brileDex\PDF
            // Converter, so it changes whenever CompanyName or ProductName changes.
            string appFilesDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + ReleaseInfo.CompanyName + @"\" + ReleaseInfo.ProductName;
            TempFilesDirectory = appFilesDir + @"\Temps";
            DownloadsDirectory = appFilesDir + @"\Downloads";
            // The settings file sits directly in the per-user folder, beside the Temps and
            // Downloads folders rather than inside them.
            UserConfigInfoFilePath = appFilesDir + @"\VideoSetting.bin";

            // Language and skin folders sit under Application.StartupPath, so all users share
            // them.
            LanguageDirectory = System.Windows.Forms.Application.StartupPath + @"\lang";
            SkinsDirectory = System.Windows.Forms.Application.StartupPath + @"\skins";
        }
    }
}
