using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EarthAlerts;
using Microsoft.Win32;
using Xunit;

public class SettingsAndUpdateCheckTests
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    static object Call(frmMain f, string sName, params object[] a) => typeof(frmMain).GetMethod(sName, Private).Invoke(f, a);
    static T Control<T>(frmMain f, string sName) => (T)typeof(frmMain).GetField(sName, Private).GetValue(f);
    static string SettingsFile => Program.g_sPath_EA_ApplicationData + "User_Settings.xml";
    // The tests share USER: each one that changes the settings puts the file and USER back.
    static void Restore(string sSettings) { File.WriteAllText(SettingsFile, sSettings); USER.LoadSettings(); }

    // The settings screen as the user changes it: Main_Settings_Load shows what USER holds, the
    // changes go through Main_Settings_Save(true) into User_Settings.xml, and LoadSettings (the
    // next start) reads them back.
    [Fact]
    public void SettingsChangedOnTheScreenAreInTheFileAndComeBackAtTheNextStart()
    {
        TestProfile.Ensure();
        USER.SaveEverything();
        string sKept = File.ReadAllText(SettingsFile);
        try
        {
        using (var f = new frmMain())
        {
            Call(f, "Main_Settings_Load");
            Assert.Equal(USER.Application_CloseButtonMinimizesToTaskbarMode, Control<CheckBox>(f, "chkSettings_Application_CloseButtonMinimizesToTaskbarMode").Checked);
            Control<CheckBox>(f, "chkSettings_Application_CloseButtonMinimizesToTaskbarMode").Checked = false;
            Control<RadioButton>(f, "optSettings_Application_StartupModeFull").Checked = true;
            Control<NumericUpDown>(f, "numSettings_Application_UpdateInterval").Value = 25;
            Control<CheckBox>(f, "chkSettings_Retrieve_Global_Volcano").Checked = false;
            Control<TextBox>(f, "txtSettings_Notify_EmailMobile_SMTP_Server").Text = "smtp.example";
            Call(f, "Main_Settings_Save", true);
        }
        Assert.Contains("<Application_UpdateInterval>25<", File.ReadAllText(SettingsFile));

        USER.Application_UpdateInterval = 10; USER.Application_StartupMode = 1; USER.Retrieve_Global_Volcano = true;
        USER.LoadSettings();
        Assert.False(USER.Application_CloseButtonMinimizesToTaskbarMode);
        Assert.Equal(0, USER.Application_StartupMode);
        Assert.Equal(25, USER.Application_UpdateInterval);
        Assert.False(USER.Retrieve_Global_Volcano);
        Assert.Equal("smtp.example", USER.Notify_EmailMobile_SMTP_Server);
        }
        finally { Restore(sKept); }
    }

    // "Launch at start-up" writes the program into the Run key of the user's registry, which a
    // fresh Mono registry does not have yet, and takes it out again.
    [Fact]
    public void LaunchAtStartupSetsAndClearsTheRunKey()
    {
        TestProfile.Ensure();
        const string sRun = @"Software\Microsoft\Windows\CurrentVersion\Run";
        Program.Registry_Set_ApplicationStartup(true);
        using (RegistryKey oKey = Registry.CurrentUser.OpenSubKey(sRun))
            Assert.Equal(Program.g_sPath_EA_ProgramFiles + "EarthAlerts.exe", oKey.GetValue("EarthAlerts"));
        Program.Registry_Set_ApplicationStartup(false);
        using (RegistryKey oKey = Registry.CurrentUser.OpenSubKey(sRun))
            Assert.Null(oKey.GetValue("EarthAlerts"));
    }

    // Without User_Settings.xml (a first run) LoadSettings fills the defaults and writes the file.
    [Fact]
    public void MissingSettingsFileGivesTheDefaultsAndIsWritten()
    {
        TestProfile.Ensure();
        USER.SaveEverything();
        string sKept = File.ReadAllText(SettingsFile);
        File.Delete(SettingsFile);
        try
        {
        USER.Application_UpdateInterval = 25; USER.Application_StartupMode = 0; USER.Application_FeatureEnabled_Locations_UnitedStates = false;
        USER.LoadSettings();
        Assert.Equal(10, USER.Application_UpdateInterval);
        Assert.Equal(1, USER.Application_StartupMode);
        Assert.True(USER.Application_FeatureEnabled_Locations_UnitedStates);
        Assert.True(USER.Application_CloseButtonMinimizesToTaskbarMode);
        Assert.False(USER.Notify_Sound_Enabled);
        Assert.Equal("25", USER.Notify_EmailMobile_SMTP_Port);
        Assert.Contains("<Application_UpdateInterval>10<", File.ReadAllText(SettingsFile));
        }
        finally { Restore(sKept); }
    }

    // Restored backup copies are not overwritten by the save on the way out.
    [Fact]
    public void RestoredBackupFilesAreNotOverwrittenAtExit()
    {
        TestProfile.Ensure();
        USER.SaveEverything();
        string sData = Program.g_sPath_EA_ApplicationData + "User_Data.xml";
        File.WriteAllText(SettingsFile, "restored settings");
        File.WriteAllText(sData, "restored data");
        try
        {
            Program.g_bApplicationExit_RestoredBackupSettingsAndData = true;
            USER.SaveEverything();
            Assert.Equal("restored settings", File.ReadAllText(SettingsFile));
            Assert.Equal("restored data", File.ReadAllText(sData));
        }
        finally
        {
            Program.g_bApplicationExit_RestoredBackupSettingsAndData = false;
            USER.SaveEverything();
        }
    }

    // The daily check reads the version file; a newer major.minor is a full installation (1), a
    // newer build of the same major.minor an application update (2), the same version nothing.
    [Fact]
    public void UpdateCheckChoosesTheUpdateTypeFromTheVersionFile()
    {
        TestProfile.Ensure();
        MethodInfo oCheck = typeof(UPDATER).GetMethod("ApplicationUpdateCheck", BindingFlags.NonPublic | BindingFlags.Static);
        string sVersionInfo = Program.g_sVersionInfo_EA_Program;
        Program.g_sVersionInfo_EA_Program = "2.3.4|01/01/2024 - 1:00 PM";
        try
        {
            foreach (var (sServed, bAvailable, iType) in new[] { ("2.4.0", true, Program.enumApplication_UpdateType.FullInstallation), ("3.0.0", true, Program.enumApplication_UpdateType.FullInstallation), ("2.3.10", true, Program.enumApplication_UpdateType.ApplicationFilesOnly), ("2.3.4", false, Program.enumApplication_UpdateType.None), ("2.2.9", false, Program.enumApplication_UpdateType.None) })
            {
                Program.ApplicationUpdateAvailable = false;
                Program.g_iApplication_UpdateType = Program.enumApplication_UpdateType.None;
                TestProfile.Serve("http://earthalerts.belsarix.com/files/Version.txt", "<Program_Version>" + sServed + "</Program_Version>");
                oCheck.Invoke(null, null);
                Assert.True(bAvailable == Program.ApplicationUpdateAvailable, sServed);
                Assert.Equal(iType, Program.g_iApplication_UpdateType);
                if (bAvailable) Assert.Equal("Version " + sServed, Program.ApplicationUpdateVersionNumber);
            }
        }
        finally
        {
            File.Delete(Path.Combine(Environment.GetEnvironmentVariable("WEBSTANDIN_DATA"), "earthalerts.belsarix.com", "files", "Version.txt"));
            Program.g_sVersionInfo_EA_Program = sVersionInfo;
            Program.ApplicationUpdateAvailable = false;
            Program.g_iApplication_UpdateType = Program.enumApplication_UpdateType.None;
        }
    }
}
