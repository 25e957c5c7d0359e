// Stand-in for LORMETO.Update.exe, the updater that FrmMain.CallUpdateExe starts with arguments
// such as DownloadFilePath=" folder " UpgradeURL=" url " ServerFileName=" file " ServerFileMD5=" md5 ".
// It downloads UpgradeURL + ServerFileName into DownloadFilePath as file.tmp, checks its MD5 in the
// form LORMETOFileHelper gives (hex pairs joined by hyphens), and keeps it under its own name, executable, only when the MD5 is
// right.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography;

namespace LORMETO.Update
{
    static class Program
    {
        static int Main(string[] args)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string arg in args)
            {
                int index = arg.IndexOf('=');
                if (index > 0)
                {
                    values[arg.Substring(0, index).Trim()] = arg.Substring(index + 1).Trim();
                }
            }
            string folder = values["DownloadFilePath"].Replace('\\', Path.DirectorySeparatorChar);
            string file = Path.Combine(folder, values["ServerFileName"]);
            Directory.CreateDirectory(folder);
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(values["UpgradeURL"] + values["ServerFileName"], file + ".tmp");
                }
            }
            catch (WebException ex)
            {
                Console.Error.WriteLine("Download failed: " + ex.Message);
                return 1;
            }
            string md5;
            using (FileStream stream = File.OpenRead(file + ".tmp"))
            {
                md5 = BitConverter.ToString(MD5.Create().ComputeHash(stream));
            }
            if (md5 != values["ServerFileMD5"])
            {
                File.Delete(file + ".tmp");
                Console.Error.WriteLine("The downloaded file's MD5 is wrong.");
                return 2;
            }
            File.Delete(file);
            File.Move(file + ".tmp", file);
            Process.Start("chmod", "+x \"" + file + "\"").WaitForExit();
            Console.WriteLine("Downloaded " + file);
            return 0;
        }
    }
}
