using System;
using System.Diagnostics;
using System.IO;
using Xunit;
using static TweetyBackup.Tests.TestSupport;

namespace TweetyBackup.Tests
{
    /// <summary>
    /// Runs the built program with Mono under the X display, as an unattended backup would.
    /// </summary>
    public class CommandLineTests
    {
        private static void Run(string arguments, string programFolder = null)
        {
            string exe = Path.Combine(programFolder ?? AppDomain.CurrentDomain.BaseDirectory, "TweetyBackup.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments);
            start.UseShellExecute = false;
            using (Process program = Process.Start(start))
            {
                // A window left open would hang the test, so the wait is bounded at 60000 ms.
                Assert.True(program.WaitForExit(60000), "the program did not close by itself");
                Assert.Equal(0, program.ExitCode);
            }
        }

        [Fact]
        public void RunBackupWritesIntoFolderWhoseNameHoldsEquals()
        {
            // The folder name holds an equals sign, so the backup lands here only if each argument
            // is split at its first equals sign; the lowercase key also checks that keys match
            // regardless of case.
            string folder = NewTempFolder("a=b");
            using (new TwitterApiStandIn("backupfan"))
            {
                Run("\"outputdir=" + folder + "\" TWITTERNAME=backupfan RUNBACKUP AUTOCLOSE");
            }
            string[] files = Directory.GetFiles(folder, "backupfan_*.txt");
            Assert.Equal(3, files.Length);
            Assert.Contains("first", Array.ConvertAll(files, File.ReadAllText));
        }

        [Fact]
        public void FlagWordInProgramPathOrValueStartsNoBackup()
        {
            // Both the output folder and the program's own folder are named like the RUNBACKUP
            // flag, so finding the word anywhere in the command line would wrongly start a backup.
            string folder = NewTempFolder("runbackup");
            // The program itself is started from a folder named like the flag, too.
            string programFolder = Path.Combine(Path.GetDirectoryName(folder), "RunBackup");
            // A symbolic link made with ln gives the test binaries a second path ending in
            // RunBackup; this needs a Unix system.
            Process.Start("ln", "-s \"" + AppDomain.CurrentDomain.BaseDirectory + "\" \"" + programFolder + "\"").WaitForExit();
            using (new TwitterApiStandIn("backupfan"))
            {
                Run("\"OUTPUTDIR=" + folder + "\" TWITTERNAME=backupfan AUTOCLOSE", programFolder);
            }
            // No RUNBACKUP argument was passed, so the folder must stay empty.
            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void MissingOutputFolderWritesNothing()
        {
            string folder = NewTempFolder("out");
            using (new TwitterApiStandIn("backupfan"))
            {
                // The output folder does not exist; the empty parent shows the program neither
                // created it nor wrote beside it.
                Run("\"OUTPUTDIR=" + Path.Combine(folder, "missing") + "\" TWITTERNAME=backupfan RUNBACKUP AUTOCLOSE");
            }
            Assert.Empty(Directory.GetFileSystemEntries(folder));
        }
    }
}
