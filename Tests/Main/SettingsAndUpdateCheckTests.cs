using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
    static void Click(frmMain f, LinkLabel o) => Call(f, o.Name.StartsWith("linkMain") ? "linkMain_Click" : "linkSettings_Detail_Click", o, new LinkLabelLinkClickedEventArgs(o.Links[0]));

    // Runs a, answering each question it asks with r; returns the boxes' texts.
    static List<string> Answer(DialogResult r, Action a)
    {
        var saTexts = new List<string>();
        using (TestProfile.AnswerMessageBoxes(saTexts, r)) a();
        return saTexts;
    }

    [System.Runtime.InteropServices.DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr s);
    [System.Runtime.InteropServices.DllImport("libX11.so.6")] static extern IntPtr XInternAtom(IntPtr d, string s, bool b);
    [System.Runtime.InteropServices.DllImport("libX11.so.6")] static extern int XChangeProperty(IntPtr d, IntPtr w, IntPtr p, IntPtr t, int iFormat, int iMode, IntPtr[] a, int n);
    [System.Runtime.InteropServices.DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr d);

    // No window manager runs under Xvfb: this does its part, marking the shown window hidden in
    // _NET_WM_STATE (which Mono reads as FormWindowState.Minimized) when the program asks for it
    // minimised, and taking the mark off once the program hides it; the program sees each change.
    static void WindowManager(Form f)
    {
        object oHwnd = typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd").GetMethod("ObjectFromHandle").Invoke(null, new object[] { f.Handle });
        IntPtr w = (IntPtr)oHwnd.GetType().GetField("whole_window", Private).GetValue(oHwnd);
        for (int iStep = 0; iStep < 2; iStep++)
        {
            bool bMinimised = f.Visible && (FormWindowState)typeof(Form).GetField("window_state", Private).GetValue(f) == FormWindowState.Minimized;
            IntPtr d = XOpenDisplay(IntPtr.Zero);
            XChangeProperty(d, w, XInternAtom(d, "_NET_WM_STATE", false), XInternAtom(d, "ATOM", false), 32, 0, new[] { XInternAtom(d, "_NET_WM_STATE_HIDDEN", false) }, bMinimised ? 1 : 0);
            XCloseDisplay(d);
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(25); }
        }
    }

    // A program put in a folder of its own that writes down the argument it was started with.
    static string Recorder(string sName)
    {
        string sFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(sFolder);
        File.WriteAllText(sFolder + sName, "#!/bin/sh\necho \"$1\" >> \"$0.args\"\n");
        Process.Start("chmod", "+x " + sFolder + sName).WaitForExit();
        return sFolder;
    }
    static string Recorded(string sFile) { for (int i = 0; i < 100 && !File.Exists(sFile + ".args"); i++) System.Threading.Thread.Sleep(50); return File.ReadAllText(sFile + ".args"); }

    // Main_ApplicationExit ends in Application.Exit, which closes every window, the shared popup and
    // info window too (made anew by the next frmMain), and posts a quit message: taken off the queue
    // here, and the exit flags and auto update (the window's load sets it) put back.
    static void AfterExit(frmMain f, Program.enumApplication_AutoUpdate iAutoUpdate)
    {
        foreach (FieldInfo o in new[] { typeof(TaskbarNotifyWindow).GetField("m_oTaskbarNotifyWindow", BindingFlags.NonPublic | BindingFlags.Static), typeof(TaskbarInfoWindow).GetField("m_oTaskbarInfoWindow", BindingFlags.NonPublic | BindingFlags.Static) })
            if (((Form)o.GetValue(null))?.IsDisposed == true) o.SetValue(null, null);
        if (UPDATER.AutoUpdate != iAutoUpdate) UPDATER.AutoUpdate = iAutoUpdate;
        NotificationTests.EndLoad(f);
        NotificationTests.Set(f, "m_bIsTaskbarMode", false);   // a disposed window must not answer later popup clicks
        Application.DoEvents();
        Program.g_bApplicationStopping = Program.g_bApplicationExit_RestoredBackupSettingsAndData = Program.g_bApplicationExit_UpdateRequested = false;
    }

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

    // Settings > Application > update interval changed to 5 with auto update on: the next update is moved to the
    // next multiple of 5 minutes past the hour, and the countdown counts down to it.
    [Fact]
    public void UpdateIntervalChangedWithAutoUpdateOnMovesTheNextUpdate()
    {
        TestProfile.Ensure();
        var iAutoUpdate = UPDATER.AutoUpdate;
        USER.SaveEverything();
        string sKept = File.ReadAllText(SettingsFile);
        USER.Application_FeatureEnabled_Locations_UnitedStates = USER.Application_TriggerAutoUpdateAtStartup = false;
        USER.Application_UpdateInterval = 10;
        try
        {
            using (var f = new frmMain())
            try
            {
                IntPtr h = f.Handle;
                f.Show();
                Click(f, f.linkMain_AutoUpdate);   // on, at 10 minutes
                f.numSettings_Application_UpdateInterval.Value = 5;
                var dtLast = (DateTime)typeof(UPDATER).GetField("m_dtLastUpdateStarted", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                var oNext = (System.Timers.Timer)typeof(UPDATER).GetField("Timer_UpdateInitializer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Assert.True(oNext.Enabled);
                Assert.InRange((DateTime.Now - dtLast).TotalSeconds + oNext.Interval / 1000, 298, 301);
                typeof(UPDATER).GetMethod("Timer_UpdateCountdown_Elapsed", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null, null });   // a tick of the countdown
                Assert.Matches("Next update: (about [1-6] minutes?|[1-9][0-9]? seconds?)$", UPDATER.StatusMessage_CurrentMode);   // 300 seconds show as about 6 minutes
                Click(f, f.linkMain_AutoUpdate);   // off: the update timers stop
            }
            finally { AfterExit(f, iAutoUpdate); }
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

    // The daily check reads the version file; a newer major.minor (2.10 after 2.3) is a full installation (1), a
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
            foreach (var (sServed, bAvailable, iType) in new[] { ("2.4.0", true, Program.enumApplication_UpdateType.FullInstallation), ("3.0.0", true, Program.enumApplication_UpdateType.FullInstallation), ("2.10.0", true, Program.enumApplication_UpdateType.FullInstallation), ("2.3.10", true, Program.enumApplication_UpdateType.ApplicationFilesOnly), ("2.3.4", false, Program.enumApplication_UpdateType.None), ("2.2.9", false, Program.enumApplication_UpdateType.None) })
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

    // The two restore links on a real window. Restore default settings asks first: No keeps the
    // settings; Yes puts the defaults in USER, on the screen and in the file, keeping the locations.
    // Restore from backup copies the backup files over the user's and exits without saving over them.
    [Fact]
    public void RestoreLinksPutBackTheDefaultsOrTheBackupFiles()
    {
        TestProfile.Ensure();
        var iAutoUpdate = UPDATER.AutoUpdate;
        USER.SaveEverything();
        string sKept = File.ReadAllText(SettingsFile), sData = Program.g_sPath_EA_ApplicationData + "User_Data.xml", sDataKept = File.ReadAllText(sData);
        try
        {
            using (var f = new frmMain())
            try
            {
                IntPtr h = f.Handle;
                USER.Application_FeatureEnabled_Locations_UnitedStates = false;
                f.Show();
                USER.Application_UpdateInterval = 25;
                USER.Locations_Global.Add(new Location(1, "Paris", "Paris", "", "", "", "", "France", "Europe/Paris", "48.85", "2.35", "35", "", "", "", "", "", "", "2988507"));
                Assert.Single(Answer(DialogResult.No, () => Click(f, f.linkSettings_RestoreDefaultSettings)));
                Assert.Equal(25, USER.Application_UpdateInterval);
                Answer(DialogResult.Yes, () => Click(f, f.linkSettings_RestoreDefaultSettings));
                Assert.Equal(10, USER.Application_UpdateInterval);
                Assert.Equal(10, Control<NumericUpDown>(f, "numSettings_Application_UpdateInterval").Value);
                Assert.Equal("6 updates per hour", f.lblSettings_Application_UpdateFrequency.Text);
                Assert.Contains("<Application_UpdateInterval>10<", File.ReadAllText(SettingsFile));
                Assert.Equal("Paris", USER.Locations_Global[0].LocationName);

                File.WriteAllText(Program.g_sPath_EA_ApplicationData_Backup + "User_Settings.xml", File.ReadAllText(SettingsFile).Replace("<Application_UpdateInterval>10<", "<Application_UpdateInterval>45<"));
                File.WriteAllText(Program.g_sPath_EA_ApplicationData_Backup + "User_Data.xml", "backup data");
                Answer(DialogResult.Yes, () => Click(f, f.linkSettings_RestoreBackupSettingsAndData));
                Assert.Contains("<Application_UpdateInterval>45<", File.ReadAllText(SettingsFile));
                Assert.Equal("backup data", File.ReadAllText(sData));
                Assert.True(Program.g_bApplicationExit_RestoredBackupSettingsAndData);
                Assert.True(f.IsDisposed, "the window closed");
            }
            finally { AfterExit(f, iAutoUpdate); }
        }
        finally
        {
            USER.Locations_Global.RemoveAll();
            File.WriteAllText(sData, sDataKept);
            Restore(sKept);
        }
    }

    // First run with no U.S. location and the U.S. feature on: frmMain_Load asks. No switches the
    // feature and its retrieve options off; Yes locks the window on Settings > Locations - United
    // States (locations list, screens, Settings link and auto update off) until one is added.
    [Fact]
    public void FirstRunQuestionNoSwitchesTheUnitedStatesFeatureOffYesLocksTheWindowUntilALocationIsAdded()
    {
        TestProfile.Ensure();
        var iAutoUpdate = UPDATER.AutoUpdate;
        USER.SaveEverything();
        string sKept = File.ReadAllText(SettingsFile);
        USER.Locations_UnitedStates.RemoveAll();
        try
        {
            foreach (DialogResult r in new[] { DialogResult.No, DialogResult.Yes })
            using (var f = new frmMain())
            try
            {
                USER.Application_FeatureEnabled_Locations_UnitedStates = USER.Retrieve_Locations_UnitedStates_Weather_Alerts = true;
                IntPtr h = f.Handle;
                Assert.StartsWith("You do not have any United States locations setup!", Assert.Single(Answer(r, f.Show)));
                if (r == DialogResult.No)
                {
                    Assert.False(USER.Application_FeatureEnabled_Locations_UnitedStates);
                    Assert.False(USER.Retrieve_Locations_UnitedStates_Weather_Alerts);
                    Assert.False(f.chkSettings_Application_FeatureEnabled_Locations_UnitedStates.Checked);
                    Assert.True(Control<TreeView>(f, "tvMain_Screens").Enabled);
                    continue;
                }
                Assert.Equal("Settings", NotificationTests.Get(f, "m_iCurrentPosition_Main").ToString());
                Assert.Equal("Locations_UnitedStates", NotificationTests.Get(f, "m_iCurrentPosition_Screen_Settings").ToString());
                Assert.True(f.pnlSettings_Locations_UnitedStates.Visible);
                Assert.False(Control<TreeView>(f, "tvMain_Locations").Enabled || Control<TreeView>(f, "tvMain_Screens").Enabled || f.linkMain_Settings.Links[0].Enabled);
                Assert.Equal(Program.enumApplication_AutoUpdate.Off, UPDATER.AutoUpdate);

                USER.AddLocation_UnitedStates(new Location(1, "Boulder, CO", "Boulder", "08013", "Boulder", "CO", "Colorado", "United States", "MST", "40.015", "-105.271", "5,430", "BOU", "Denver / Boulder, CO", "COZ039", "Boulder County", "KFTG", "Denver, CO", ""));
                Call(f, "Settings_ResetScreen_Locations_UnitedStates");   // as the Add Location link does
                Assert.True(Control<TreeView>(f, "tvMain_Screens").Enabled && f.linkMain_Settings.Links[0].Enabled);
            }
            finally { AfterExit(f, iAutoUpdate); }
        }
        finally
        {
            USER.Locations_UnitedStates.RemoveAll();
            Restore(sKept);
        }
    }

    // Full mode and taskbar mode on a shown window: minimising goes to the tray; a tray icon click
    // comes back; the close button, set to minimise, does the same instead of closing. About shows the
    // build. The Exit item saves the settings and data files and closes the window.
    [Fact]
    public void MinimiseCloseButtonAndTrayIconSwitchModesAndExitSavesEverything()
    {
        TestProfile.Ensure();
        var iAutoUpdate = UPDATER.AutoUpdate;
        USER.SaveEverything();
        string sKept = File.ReadAllText(SettingsFile), sData = Program.g_sPath_EA_ApplicationData + "User_Data.xml";
        var oKept = (USER.Application_StartupMode, USER.Application_FeatureEnabled_Locations_UnitedStates, USER.Application_TriggerAutoUpdateAtStartup);
        USER.Application_StartupMode = (int)Program.enumAppMode.Window;
        USER.Application_FeatureEnabled_Locations_UnitedStates = USER.Application_TriggerAutoUpdateAtStartup = false;
        USER.Application_CloseButtonMinimizesToTaskbarMode = true;
        try
        {
            using (var f = new frmMain())
            try
            {
                IntPtr h = f.Handle;
                f.Show();
                bool Taskbar() { WindowManager(f); return (bool)NotificationTests.Get(f, "m_bIsTaskbarMode"); }
                var oIcon = (NotifyIcon)NotificationTests.Get(f, "oTaskbarIcon");
                Assert.False(Taskbar());
                Assert.True(f.Visible);
                f.WindowState = FormWindowState.Minimized;
                Assert.True(Taskbar(), "minimised");
                Assert.True(!f.Visible && oIcon.Visible, "in the tray");
                Call(f, "oTaskbarIcon_Click", oIcon, EventArgs.Empty);
                Assert.False(Taskbar(), "tray icon click");
                Assert.True(f.Visible && !oIcon.Visible, "shown");
                f.Close();
                Assert.True(Taskbar() && !f.IsDisposed, "close button");
                Call(f, "oTaskbarIcon_Click", oIcon, EventArgs.Empty);
                Assert.False(Taskbar());

                Click(f, f.linkMain_About);
                Assert.True(f.pnlAbout.Visible);
                var oInfo = Program.g_oApplicationInfo;
                Assert.Equal($"Build Version: {oInfo.ProductMajorPart}.{oInfo.ProductMinorPart}.{oInfo.ProductBuildPart}", f.lblAbout_BuildVersion.Text);
                Assert.Contains(File.GetLastWriteTime(Program.g_sPath_EA_ProgramFiles + "EarthAlerts.exe").ToString("MMMM d yyyy"), f.lblAbout_BuildCreated.Text);

                File.Delete(SettingsFile);
                File.Delete(sData);
                Call(f, "cmenuMain_Exit_Click", null, EventArgs.Empty);
                Assert.Contains("<Application_StartupMode>0<", File.ReadAllText(SettingsFile));
                Assert.True(File.Exists(sData));
                Assert.True(f.IsDisposed, "the window closed");
            }
            finally { AfterExit(f, iAutoUpdate); }
        }
        finally
        {
            (USER.Application_StartupMode, USER.Application_FeatureEnabled_Locations_UnitedStates, USER.Application_TriggerAutoUpdateAtStartup) = oKept;
            Restore(sKept);
        }
    }

    // A newer version found by the daily check shows "Update available" on the window; its link asks
    // first: No keeps the program running, Yes exits and starts UpdateHelper.exe with the update type
    // (here a recorder in a program folder of its own).
    [Fact]
    public void UpdateAvailableLinkYesExitsAndStartsTheHelperWithTheUpdateType()
    {
        TestProfile.Ensure();
        var iAutoUpdate = UPDATER.AutoUpdate;
        USER.SaveEverything();
        string sKept = File.ReadAllText(SettingsFile), sProgramFolder = Program.g_sPath_EA_ProgramFiles;
        string sFolder = Recorder("UpdateHelper.exe");
        bool bFeature = USER.Application_FeatureEnabled_Locations_UnitedStates;
        USER.Application_FeatureEnabled_Locations_UnitedStates = false;
        try
        {
            using (var f = new frmMain())
            try
            {
                IntPtr h = f.Handle;
                f.Show();
                Program.ApplicationUpdateAvailable = true;
                Program.ApplicationUpdateVersionNumber = "Version 9.9.9";
                Program.g_iApplication_UpdateType = Program.enumApplication_UpdateType.ApplicationFilesOnly;
                Call(f, "Main_PostUpdateTasks");
                Assert.True(f.linkMain_ApplicationUpdateAvailable.Visible);
                Assert.Equal("Update available Version 9.9.9", f.linkMain_ApplicationUpdateAvailable.Text);
                Answer(DialogResult.No, () => Click(f, f.linkMain_ApplicationUpdateAvailable));
                Assert.False(Program.g_bApplicationExit_UpdateRequested || f.IsDisposed);

                Program.g_sPath_EA_ProgramFiles = sFolder;
                Answer(DialogResult.Yes, () => Click(f, f.linkMain_ApplicationUpdateAvailable));
                Assert.True(Program.g_bApplicationExit_UpdateRequested && f.IsDisposed);
                Assert.Equal("2", Recorded(sFolder + "UpdateHelper.exe").Trim());
            }
            finally { AfterExit(f, iAutoUpdate); }
        }
        finally
        {
            Program.g_sPath_EA_ProgramFiles = sProgramFolder;
            Program.ApplicationUpdateAvailable = false;
            Program.g_iApplication_UpdateType = Program.enumApplication_UpdateType.None;
            USER.Application_FeatureEnabled_Locations_UnitedStates = bFeature;
            Restore(sKept);
        }
    }
}
