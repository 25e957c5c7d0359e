/*
 * Writes leveled text messages through System.Diagnostics.Trace to a log file. SetLogFile deletes
 * any existing file at the given path, adds a TextWriterTraceListener for it and turns on
 * auto-flush. WriteLine then tags each message with its level, and the Debug, Warning and Error
 * helpers only pass a fixed level to it. IProcessManager describes a progress display, and
 * InfoType lists the message levels.
 */
using System.Diagnostics;
using System.IO;

namespace LORMETO.MessagePro
{
    public class LogManager
    {
        /// <summary>
        /// log的保存位置
        /// </summary>
        static string _logfile = null;

        /// <summary>
        /// Set only by SetLogFile; until then, WriteLine and ClearLog skip their file-name check.
        /// </summary>
        static bool _isInit = false;

        public static string LogFileName { get { return _logfile; } }

        /// <summary>
        /// 设置log的保存位置
        /// </summary>
        /// <param name="fileName"></param>
        public static void SetLogFile(string fileName)
        {
            _logfile = fileName;
            // Runs while _isInit is still false, so the old file at the new path is deleted before
            // the listener opens it.
            ClearLog();

            // Each call adds one more listener, and listeners from earlier calls are not removed
            // here.
            TextWriterTraceListener listener = new TextWriterTraceListener(fileName);
            Trace.Listeners.Add(listener);

            Debug.AutoFlush = true;
            Trace.AutoFlush = true;
            _isInit = true;
        }

        /// <summary>
        /// 写入一条信息到log里面
        /// </summary>
        /// <param name="str">log的信息</param>
        /// <returns></returns>
        public static bool WriteLine(string str, InfoType it = InfoType.INFO)
        {
            // Before SetLogFile, messages still go to whatever Trace listeners exist, and the
            // method returns true.
            if (_isInit)//如果已经初始化了，但是没有设置文件位置，肯定是错误的
                if (string.IsNullOrEmpty(_logfile))
                    return false;

            switch (it)
            {
                case InfoType.INFO:
                    Trace.WriteLine("[INFO]   " + str);
                    break;
                case InfoType.WARNING:
                    Trace.WriteLine("[WARNING]" + str);
                    break;
                case InfoType.ERROR:
                    Trace.WriteLine("[ERROR]  " + str);
                    break;
                // DEBUG messages are dropped but still return true.
                case InfoType.DEBUG:
                default:
                    break;
            }
            return true;
        }

        public static bool WriteLineDebug(string str)
        {
            return WriteLine(str, InfoType.DEBUG);
        }

        public static bool WriteLineError(string str)
        {
            return WriteLine(str, InfoType.ERROR);
        }

        public static bool WriteLineWarning(string str)
        {
            return WriteLine(str, InfoType.WARNING);
        }

        /// <summary>
        /// 清空log的内容
        /// </summary>
        /// <returns></returns>
        public static bool ClearLog()
        {
            if (_isInit)//如果已经初始化了，但是没有设置文件位置，肯定是错误的
                if (string.IsNullOrEmpty(_logfile))
                    return false;

            // Returns true whether or not a file was there to delete.
            if (File.Exists(_logfile))
            {
                File.Delete(_logfile);
            }
            return true;
        }
    }






    /// <summary>
    /// 显示进度条的接口
    /// </summary>
    public interface IProcessManager
    {
        /// <summary>
        /// 是否可以终止进程
        /// </summary>
        bool CanStop { get; set; }
        /// <summary>
        /// 设置进度条的标题
        /// </summary>
        /// <param name="str">标题</param>
        void SetProcessTitle(string str);
        /// <summary>
        /// 设置进度条的内容
        /// </summary>
        /// <param name="str">内容</param>
        void SetProcessText(string str);
        /// <summary>
        /// 设置进度条的值
        /// </summary>
        /// <param name="val">进度条的值</param>
        void SetValue(int val);
        /// <summary>
        /// 设置进度条的最大值
        /// </summary>
        /// <param name="val">进度条的最大值</param>
        void SetMaxValue(int val);
        /// <summary>
        /// 显示担任的进度条
        /// </summary>
        void DisplayProcesser();
        void HideProcesser();
    }

    /// <summary>
    /// 信息的等级
    /// </summary>
    public enum InfoType
    {
        /// <summary>
        /// Listed from least to most severe; WriteLine writes only INFO, WARNING and ERROR.
        /// </summary>
        DEBUG,
        INFO,
        WARNING,
        ERROR
    }
}
