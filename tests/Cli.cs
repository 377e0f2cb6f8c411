/*
 * Captures what a command prints: Run swaps Console.Out for a StringWriter, calls Program.Main,
 * then restores the old writer and turns CRLF into LF so expected text can use \n.
 */
using System;
using System.IO;

namespace AlibabaApp.Tests
{
    /// <summary>
    /// Runs Program.Main and keeps what it prints.
    /// </summary>
    public static class Cli
    {
        public static int Run(out string output, params string[] args)
        {
            TextWriter console = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                return Program.Main(args);
            }
            finally
            {
                // Restoring in finally keeps later tests printing to the real console even when
                // Main throws.
                Console.SetOut(console);
                output = writer.ToString().Replace("\r\n", "\n");
            }
        }
    }
}
