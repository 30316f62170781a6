/*
 * Runs AutoUpdater.exe under mono as a separate process, from a copy placed in a fresh temp folder
 * that acts as the application folder, and captures its standard output. The first test gives it a
 * main program and an update folder. The main program is a shell script that writes its arguments
 * to a marker file, so the test can see both what was copied and how the program was started. The
 * second test passes one argument instead of two and checks the error text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Tests
{
    public class AutoUpdaterTests
    {
        // Runs AutoUpdater.exe from a copy in its own folder, as it is deployed beside the HMI.
        private static string Run(string appFolder, params string[] args)
        {
            string exe = Path.Combine(appFolder, "AutoUpdater.exe");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AutoUpdater.exe"), exe, true);
            // The arguments are joined as given, so callers quote paths that may contain spaces.
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                // Standard output is read to the end before WaitForExit so that a full pipe cannot
                // block the child while the parent waits.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        private static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void CopiesNewAndChangedFilesThenStartsTheMainProgram()
        {
            string app = NewFolder(), update = NewFolder();
            string marker = Path.Combine(app, "started.txt");
            string mainExe = Path.Combine(app, "main.sh");
            // echo writes the script's arguments, followed by a newline, into the marker file.
            File.WriteAllText(mainExe, "#!/bin/sh\necho \"$@\" > '" + marker + "'\n");
            // The script needs execute permission so the updater can start it.
            Process.Start("chmod", "+x \"" + mainExe + "\"").WaitForExit();

            File.WriteAllText(Path.Combine(update, "new.dll"), "new");
            File.WriteAllText(Path.Combine(update, "same.dll"), "remote");
            File.WriteAllText(Path.Combine(app, "same.dll"), "local");
            // Both copies of same.dll get the same write time although their contents differ. The
            // test expects the local one to be kept, so only new.dll counts as updated.
            File.SetLastWriteTimeUtc(Path.Combine(update, "same.dll"), new DateTime(2020, 1, 1));
            File.SetLastWriteTimeUtc(Path.Combine(app, "same.dll"), new DateTime(2020, 1, 1));

            // The main program comes first and the update folder second.
            string output = Run(app, "\"" + mainExe + "\"", "\"" + update + "\"");

            Assert.Contains("Successfully updated 1 file(s)", output);
            Assert.Equal("new", File.ReadAllText(Path.Combine(app, "new.dll")));
            Assert.Equal("local", File.ReadAllText(Path.Combine(app, "same.dll")));
            // The main program starts asynchronously, so this polls for up to 50 × 100 ms = 5 s
            // for the marker.
            for (int i = 0; i < 50 && !File.Exists(marker); i++) Thread.Sleep(100);
            // Trim removes the newline echo added.
            Assert.Equal("AutoUpdaterSuccessful", File.ReadAllText(marker).Trim());
        }

        [Fact]
        public void WrongArgumentCountIsReported()
        {
            string output = Run(NewFolder(), "only-one");

            Assert.Contains("Update was not successful!", output);
            Assert.Contains("application arguments are NULL", output);
        }
    }
}
