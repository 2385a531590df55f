// STAND-IN FOR JDM-Updater.exe, THE SEPARATE PROGRAM THAT REPLACES JOURNALISM DRIVE MAPPER WITH ITS
// NEWER VERSION. ITS WHOLE COMMAND LINE IS "EXEPATH|PROGRAM_URL": IT WAITS UNTIL THE PROGRAM THAT
// STARTED IT HAS EXITED, DOWNLOADS PROGRAM_URL OVER EXEPATH AND STARTS THE NEW PROGRAM.
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;

namespace JDM_Updater
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string[] parts = string.Join(" ", args).Split('|');

            //THE PROGRAM IS THE PARENT PROCESS: WAIT UNTIL IT HAS EXITED AND THE UPDATER HAS ANOTHER PARENT
            string program = ParentProcessId();
            while (ParentProcessId() == program)
            {
                Thread.Sleep(500);
            }

            new WebClient().DownloadFile(parts[1], parts[0]);
            Process.Start(parts[0]);
        }

        private static string ParentProcessId()
        {
            //THE FOURTH FIELD OF /proc/self/stat, AFTER THE COMMAND NAME IN BRACKETS
            return File.ReadAllText("/proc/self/stat").Split(')')[1].Split(' ')[2];
        }
    }
}
