using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace SHERPA.Tests
{
    public class LauncherTests
    {
        private static string runLauncherIn(string folder)
        {
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SHERPAStarter.exe") + "\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process launcher = Process.Start(info))
            {
                launcher.StandardInput.Close();
                string output = launcher.StandardOutput.ReadToEnd();
                launcher.WaitForExit(20000);
                return output;
            }
        }

        [Fact]
        public void StartsSherpaFromItsFolderOrSaysItIsMissing()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            Assert.Contains("Could not open", runLauncherIn(folder));

            // A script in SHERPA's place records the folder it was started in.
            string sherpaFolder = Path.Combine(folder, "SHERPA");
            Directory.CreateDirectory(sherpaFolder);
            string exe = Path.Combine(sherpaFolder, "SHERPA.exe");
            File.WriteAllText(exe, "#!/bin/sh\npwd > started.txt\n");
            Process.Start("chmod", "+x \"" + exe + "\"").WaitForExit();
            Assert.DoesNotContain("Could not open", runLauncherIn(folder));
            string marker = Path.Combine(sherpaFolder, "started.txt");
            for (int i = 0; i < 100 && !File.Exists(marker); i++)
                Thread.Sleep(100);
            Assert.Equal(sherpaFolder, File.ReadAllText(marker).Trim());
        }
    }
}
