using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EarthAlerts;
using Xunit;

// The tests share the program's static state (Program, USER, UPDATER), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh profile set up the way Program.Main sets one up before frmMain: paths, folders, LoadData then
/// LoadSettings. Feeds are served by the web stand-in that .ci/run starts (WEBSTANDIN_DATA, http_proxy).
/// </summary>
internal static class TestProfile
{
    private static bool m_bReady;

    public static void Ensure()
    {
        if (m_bReady) return;
        m_bReady = true;
        string sProgramFolder = Path.GetDirectoryName(typeof(FeedRSS).Assembly.Location) + Path.DirectorySeparatorChar;
        string sData = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Program.g_sPath_EA_ProgramFiles = sProgramFolder;
        Program.g_sPath_EA_ProgramFiles_Sounds = sProgramFolder + "sounds" + Path.DirectorySeparatorChar;
        Program.g_sPath_EA_ApplicationData = sData;
        Program.g_sPath_EA_ApplicationData_Images = sData + "images" + Path.DirectorySeparatorChar;
        Program.g_sPath_EA_ApplicationData_Backup = sData + "backup" + Path.DirectorySeparatorChar;
        Program.g_sPath_EA_ApplicationData_Messages = sData + "messages" + Path.DirectorySeparatorChar;
        Program.g_sPath_EA_ApplicationData_GoogleEarth = sData + "GoogleEarth" + Path.DirectorySeparatorChar;
        Program.g_oApplicationInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(sProgramFolder + "EarthAlerts.exe");
        Program.ApplicationStartup_CheckFoldersAndFiles();
        USER.LoadData();
        USER.LoadSettings();
    }

    /// <summary>Puts a file where the web stand-in serves it as http(s)://host/path.</summary>
    public static void Serve(string sUrl, string sContent)
    {
        var oUri = new Uri(sUrl);
        string sFile = Path.Combine(Environment.GetEnvironmentVariable("WEBSTANDIN_DATA") ?? "WEBSTANDIN_DATA unset", oUri.Host, Uri.UnescapeDataString(oUri.AbsolutePath).TrimStart('/') + oUri.Query);
        if (sFile.EndsWith("/")) sFile += "index.html"; // a folder URL (the stand-in serves its index.html)
        Directory.CreateDirectory(Path.GetDirectoryName(sFile));
        File.WriteAllText(sFile, sContent);
    }

    /// <summary>
    /// Answers each MessageBox opened while the returned timer runs and keeps its text: under Mono a MessageBox is a
    /// modal form, and a WinForms timer still ticks inside its modal loop. A question gets rQuestion, the others OK.
    /// </summary>
    public static Timer AnswerMessageBoxes(List<string> saTexts, DialogResult rQuestion = DialogResult.Yes)
    {
        var oTimer = new Timer { Interval = 100 };
        oTimer.Tick += (o, e) =>
        {
            foreach (Form oBox in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm" && x.DialogResult == DialogResult.None).ToList())
            {
                Func<string, object> Field = s => oBox.GetType().GetField(s, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(oBox);
                saTexts.Add((string)Field("msgbox_text"));
                oBox.DialogResult = (MessageBoxButtons)Field("msgbox_buttons") == MessageBoxButtons.OK ? DialogResult.OK : rQuestion;
            }
        };
        oTimer.Start();
        return oTimer;
    }
}
