using System;
using System.IO;
using System.Net;
using LORMETO.Basic;

namespace ProjectInfoManager
{
    /// <summary>
    /// Asks the update server for the newest version. The server's update.ini under UpgradeURL
    /// holds AutoVersion, UpdateFile and UpdateMD5 lines.
    /// </summary>
    public static class SysUp
    {
        public static string AutoVersion = "";
        public static string UpdateFile = "";
        public static string UpdateMD5 = "";

        /// <summary>
        /// Where the updater downloads the update file.
        /// </summary>
        public static string tempUpdatePath
        {
            get { return SysSettingInfo.DownloadsDirectory; }
        }

        /// <summary>
        /// True when the server offers a version newer than ReleaseInfo.Version; no answer means
        /// no update.
        /// </summary>
        public static bool NeedUpdate()
        {
            string iniFile = Path.GetTempFileName();
            try
            {
                WebRequest request = WebRequest.Create(ReleaseInfo.UpgradeURL + "update.ini");
                request.Timeout = 10000;
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (FileStream file = File.Create(iniFile))
                {
                    stream.CopyTo(file);
                }
                using (StringList info = new StringList())
                {
                    info.LoadFromFile(iniFile);
                    AutoVersion = info.GetValue("AutoVersion");
                    UpdateFile = info.GetValue("UpdateFile");
                    UpdateMD5 = info.GetValue("UpdateMD5");
                }
                return new Version(AutoVersion) > new Version(ReleaseInfo.Version);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                File.Delete(iniFile);
            }
        }

        /// <summary>
        /// The file's MD5 in the form UpdateMD5 has.
        /// </summary>
        public static string GetMD5(string file)
        {
            return LORMETOFileHelper.GetMD5ByFileName(file);
        }
    }
}
