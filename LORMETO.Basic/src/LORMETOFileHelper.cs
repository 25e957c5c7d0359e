/*
 * Hashes a file's contents with MD5 and returns the digest as uppercase hex byte pairs joined by
 * hyphens, in the format of BitConverter.ToString. The 16 bytes give a 47-character string.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace LORMETO.Basic
{
    public class LORMETOFileHelper
    {
        /// <summary>
        /// 根据文件名获取文件的MD5值
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetMD5ByFileName(string fileName)
        {
            string result = string.Empty;
            FileStream file = null;
            try
            {
                // These share flags let the file be opened while other processes have it open for
                // writing or deleting.
                file = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete);
                System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
                byte[] retVal = md5.ComputeHash(file);
                md5.Dispose();
                result = BitConverter.ToString(retVal);
            }
            finally
            {
                // The stream is released even when hashing throws, but any exception still
                // propagates to the caller.
                if (file != null)
                {
                    file.Close();
                    file.Dispose();
                    file = null;
                }
            }

            return result;
        }
    }
}
