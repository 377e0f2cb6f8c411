using System;

namespace AlibabaApp
{
    /// <summary>
    /// 程序入口：第一个参数是命令名
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            string command = args.Length > 0 ? args[0] : "";
            switch (command)
            {
                default:
                    PrintUsage();
                    return 1;
            }
        }

        private static void PrintUsage()
        {
            Console.WriteLine("用法: AlibabaApp <命令> [参数]");
        }
    }
}
