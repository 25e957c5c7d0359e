using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;

namespace LORMETO.Basic
{
    /// <summary>
    /// 与System.String相关的拓展方法。
    /// </summary>
    public static class Extensions_String
    {
        /// <summary>
        /// 缩短字符串以适应指定显示宽度，若字符串长度超出自动缩短并加上字尾。。
        /// </summary>
        /// <param name="src">原字符串。</param>
        /// <param name="g">Graphics对象。</param>
        /// <param name="font">字体。</param>
        /// <param name="width">显示宽度。</param>
        /// <param name="suffix">字尾。</param>
        /// <param name="dst">处理后的字符串。</param>
        /// <returns></returns>
        public static SizeF CutOff(this string src, Graphics g, Font font, int width, string suffix,
            out string dst)
        {
            SizeF checkLength = new SizeF(0, 0);
            if (string.IsNullOrEmpty(src))
            {
                dst = "";
                return checkLength;
            }
            SizeF srcLength = g.MeasureString(src, font);
            checkLength = srcLength;
            string tempStr = src;
            // Only text wider than the limit is cut; otherwise dst is the original and the
            // returned size is its measured size.
            if ((int)srcLength.Width > width)
            {
                checkLength = g.MeasureString(tempStr + suffix, font);
                // Characters are removed one at a time until text plus suffix fits; if nothing
                // fits, only the suffix remains.
                while (checkLength.Width > width && tempStr.Length > 0)
                {
                    tempStr = tempStr.Remove(tempStr.Length - 1);
                    checkLength = g.MeasureString(tempStr + suffix, font);
                }
                tempStr += suffix;
            }
            dst = tempStr;
            return checkLength;
        }

        /// <summary>
        /// Characters Windows forbids in file names, including both path separators.
        /// </summary>
        private static char[] _illegalChars = { '\\', '/', ':', '*', '?', '"', '<', '>', '|'};
        /// <summary>
        /// 移除字符串非法的文件名或路径中的非法字符。
        /// </summary>
        /// <param name="src">原字符串。</param>
        /// <returns></returns>
        public static string RemoveIllegalPath(this string src)
        {
            StringBuilder builder = new StringBuilder();
            foreach (var item in src)
            {
                if (!_illegalChars.Contains(item))
                {
                    builder.Append(item);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// 使目录字符串以指定目录分隔符结尾。
        /// </summary>
        /// <param name="src">原字符串。</param>
        /// <param name="terminator">字符目录分隔符。</param>
        /// <returns></returns>
        public static string AppendTerminator(this string src, char terminator)
        {
            string result = src;
            // Empty or null input is returned unchanged rather than becoming a lone separator.
            if (!string.IsNullOrEmpty(src) && result[result.Length - 1] != terminator)
            {
                result += terminator;
            }
            return result;
        }
    }
}
