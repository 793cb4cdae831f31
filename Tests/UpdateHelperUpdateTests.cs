using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Windows.Forms;
using UpdateHelper;
using Xunit;

// `UpdateHelper.exe 2` against the web stand-in, which .ci/run starts (WEBSTANDIN_DATA, http_proxy).
[Collection("UpdateHelper")]
public class UpdateHelperUpdateTests
{
    static string Served => Path.Combine(Environment.GetEnvironmentVariable("WEBSTANDIN_DATA") ?? "WEBSTANDIN_DATA unset",
        "updates.example", "files", "Update_Application.zip");

    static string RunUpdate()
    {
        // Static fields outlive each run, so they are reset by reflection; 2 matches the `2`
        // argument of the command line.
        foreach (var field in new[] { ("m_iValueArgs", (object)2), ("m_oDownloadFiles", null), ("m_bUnsuccessful", false) })
            typeof(Program).GetField(field.Item1, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, field.Item2);
        Program.g_iApplication_UpdateType = Program.enumApplication_UpdateType.ApplicationFilesOnly;
        Program.g_iCurrentStatus = Program.enumCurrent_Status.Begin;
        Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Earth Alerts"));
        using (var form = new frmUpdateHelper())
        using (UpdateHelperTests.Field<System.Timers.Timer>(form, "Timer_Updating"))   // a disposed form's timer would go on driving the shared state
        {
            Button ok = UpdateHelperTests.Field<Button>(form, "btnOK");
            // Both conditions are waited for, so the returned text is the final status and not an
            // earlier one.
            UpdateHelperTests.WaitFor(() => ok.Enabled && UpdateHelperTests.Field<Label>(form, "lblCurrentStatus").Text == Program.g_sCurrentStatusText, 30);
            // Fails here if the wait ran out before OK was enabled.
            Assert.True(ok.Enabled);
            return UpdateHelperTests.Field<Label>(form, "lblCurrentStatus").Text;
        }
    }

    [Fact]
    public void UpdateDownloadsExtractsAndCopiesBothFiles()
    {
        string[] names = { "EarthAlerts.exe", "New_UpdateHelper.exe" };
        string programFolder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
        Directory.CreateDirectory(Path.GetDirectoryName(Served));
        File.Delete(Served);
        using (var zip = new ZipArchive(File.Create(Served), ZipArchiveMode.Create))
            foreach (string name in names)
                using (var w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write("new " + name);
        // Deleting the old copies first means the contents checked below can only have come from
        // this update.
        foreach (string name in names) File.Delete(Path.Combine(programFolder, name));

        // The stand-in logs each request with its scheme: the archive comes over TLS.
        string log = Path.Combine(Environment.GetEnvironmentVariable("WEBSTANDIN_STATE") ?? Path.Combine(programFolder, "../../../../stubs/WebStandIn/state"),
            (Environment.GetEnvironmentVariable("WEBSTANDIN_PORT") ?? "8899") + ".log");
        // Only log lines written after this length are searched, so earlier runs' requests cannot
        // satisfy the check.
        int logged = File.ReadAllText(log).Length;

        Assert.StartsWith("Update successful!", RunUpdate());
        Assert.Contains("GET https://updates.example/files/Update_Application.zip", File.ReadAllText(log).Substring(logged));
        Assert.Equal(Program.enumCurrent_Status.Successful_RestartNow, Program.g_iCurrentStatus);
        foreach (string name in names)
        {
            Assert.Equal("new " + name, File.ReadAllText(Path.Combine(programFolder, name)));
            File.Delete(Path.Combine(programFolder, name));
        }
        File.Delete(Served);
    }

    [Fact]
    public void MissingDownloadEndsUnsuccessful()
    {
        File.Delete(Served);
        Assert.Contains("(404) Not Found", RunUpdate());
        Assert.Equal(Program.enumCurrent_Status.Unsuccessful, Program.g_iCurrentStatus);
    }
}
