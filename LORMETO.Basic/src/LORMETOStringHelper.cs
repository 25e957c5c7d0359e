/*
 * Formats a byte count with two decimals in GB, MB or KB, using the largest unit the value
 * reaches. Anything below 1 MB uses KB, so 512 bytes gives "0.50KB".
 */
namespace LORMETO.Basic
{
    public class LORMETOStringHelper
    {
        /// <summary>
        /// 获取字符描述的文件大小
        /// </summary>
        /// <param name="bytes">字节数</param>
        /// <returns>文件大小</returns>
        public static string GetFileSize(long bytes)
        {
            float result;
            string unit = "";
            // For example, 1610612736 bytes divided by 1073741824 is 1.5, which is formatted as
            // "1.50GB".
            if (bytes >= (long)1024 * 1024 * 1024)
            {
                result = bytes / (float)((long)1024 * 1024 * 1024);
                unit = "GB";
            }
            else if (bytes >= 1024 * 1024)
            {
                result = bytes / (float)(1024 * 1024);
                unit = "MB";
            }
            else
            {
                result = bytes / (float)1024;
                unit = "KB";
            }

            // The decimal separator follows the current culture.
            string formatResult = result.ToString("0.00");

            return formatResult + unit;
        }
    }
}
