/*
 * Starts the built program as its own Mono process with XDG_CONFIG_HOME set to a new, empty
 * temporary folder, so its profile is created under "Earth Alerts" in that folder. The test polls
 * for up to a minute until both the settings and the data XML files exist or the process ends,
 * then waits five more seconds. It then checks that the process is still running, that each file
 * holds its first-run value and that the four data subfolders exist. The finally block kills the
 * process whether or not the asserts pass.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

public class StartTests
{
    // Program.Main on a fresh profile: folders, USER.LoadData then LoadSettings, the UPDATER static
    // constructor with its five tables, then frmMain, which waits on the first-run question.
    [Fact]
    public void StartOnAFreshProfileWritesTheSettingsAndDataFilesAndKeepsRunning()
    {
        string sProgramFolder = Path.GetDirectoryName(typeof(EarthAlerts.FeedRSS).Assembly.Location);
        string sConfig = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        string sData = Path.Combine(sConfig, "Earth Alerts");
        var oStartInfo = new ProcessStartInfo("mono", "EarthAlerts.exe") { WorkingDirectory = sProgramFolder, UseShellExecute = false };
        oStartInfo.EnvironmentVariables["XDG_CONFIG_HOME"] = sConfig;
        oStartInfo.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (Process oProcess = Process.Start(oStartInfo))
        {
            try
            {
                DateTime dtEnd = DateTime.Now.AddSeconds(60);
                while (DateTime.Now < dtEnd && !oProcess.HasExited && !(File.Exists(Path.Combine(sData, "User_Settings.xml")) && File.Exists(Path.Combine(sData, "User_Data.xml"))))
                    Thread.Sleep(250);
                // The pause lets a failure that comes after both files are written end the
                // process, so that HasExited can report it.
                Thread.Sleep(5000);
                Assert.False(oProcess.HasExited, "the program ended during its start");
                Assert.Contains("<Application_FeatureEnabled_Locations_UnitedStates>true<", File.ReadAllText(Path.Combine(sData, "User_Settings.xml")));
                Assert.Contains("<Application_ActiveAlerts_Count>0<", File.ReadAllText(Path.Combine(sData, "User_Data.xml")));
                foreach (string sFolder in new[] { "images", "backup", "messages", "GoogleEarth" })
                    Assert.True(Directory.Exists(Path.Combine(sData, sFolder)), sFolder);
            }
            finally
            {
                if (!oProcess.HasExited) oProcess.Kill();
            }
        }
    }
}
