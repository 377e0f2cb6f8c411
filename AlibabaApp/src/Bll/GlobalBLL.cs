/*
 * Holds, for the whole process, the cookie that WebBLL attaches to every request, and writes
 * plain-text logs into a Log folder under the application base directory. Text is either appended
 * to one shared file or written to a new file named by the current time.
 */
using AlibabaRankApp.Model;
using System;
using System.IO;

namespace AlibabaApp.Bll
{
    /// <summary>
    /// 全局数据与日志
    /// </summary>
    public static class GlobalBLL
    {
        /// <summary>
        /// 已登录卖家的Cookie
        /// </summary>
        public static LoginCookieModel LoginCookie { get; set; }

        /// <summary>
        /// The path is rebuilt on every read. CreateDirectory does nothing when the folder exists,
        /// so a missing folder is created before each write instead of making it fail.
        /// </summary>
        private static string LogFolder
        {
            get
            {
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// 追加一行到日志文件 Log/log.txt
        /// </summary>
        public static void WriteLog(string text)
        {
            File.AppendAllText(Path.Combine(LogFolder, "log.txt"), text + Environment.NewLine);
        }

        /// <summary>
        /// 写入一个以时间（到毫秒）命名的新日志文件
        /// </summary>
        public static void WriteLog_NewFile(string text)
        {
            File.WriteAllText(Path.Combine(LogFolder, DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt"), text);
        }
    }
}
