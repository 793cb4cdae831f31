/*
 * Tests frmMain's notification paths by calling its private members through reflection. The paths
 * covered are the popup, tray icon and menu, information window, sound timers, and e-mail and text
 * messages with their sent history. Each test sets USER settings and locations, often one
 * tornado-warning location from TornadoLocation, creates a frmMain and forces its handle. It then
 * drives private methods such as Main_PostUpdateTasks through Call, Get and Set and checks the
 * results. Mail is read from files written by a local SMTP listener, and played sounds from named
 * pipes. USER, Program and popup statics persist across tests, so each test restores what it
 * changed in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using EarthAlerts;
using Xunit;

public class NotificationTests
{
    /// <summary>
    /// Instance members only. The static fields of TaskbarNotifyWindow, TaskbarInfoWindow and
    /// UPDATER are read further down with their own static flags.
    /// </summary>
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    /// <summary>
    /// The method is looked up by name alone. If frmMain has two private methods of that name,
    /// GetMethod throws AmbiguousMatchException, and a misspelt name ends in a
    /// NullReferenceException. Exceptions raised inside the method arrive wrapped in
    /// TargetInvocationException, and the arguments must fit the method's parameter types, enums
    /// included.
    /// </summary>
    internal static object Call(frmMain f, string sName, params object[] a) => typeof(frmMain).GetMethod(sName, Private).Invoke(f, a);
    /// <summary>
    /// Returns the field's value as object, so callers cast it or compare it by ToString. Enum
    /// fields such as m_iCurrentPosition_Main therefore compare by their member names.
    /// </summary>
    internal static object Get(frmMain f, string sName) => typeof(frmMain).GetField(sName, Private).GetValue(f);
    /// <summary>
    /// The value must be assignable to the field's type; a bool for m_bIsTaskbarMode, for example,
    /// or a string for the sound button name.
    /// </summary>
    internal static void Set(frmMain f, string sName, object o) => typeof(frmMain).GetField(sName, Private).SetValue(f, o);

    // Showing the window runs frmMain_Load, which starts the update timers and ends the start-up
    // phase (a new frmMain needs it): stopped and restored for the tests that follow.
    internal static void EndLoad(frmMain f)
    {
        // Each name must be a System.Timers.Timer field of frmMain, or the cast throws. Only these
        // four are stopped, so other timers of the form keep whatever state they had.
        foreach (string s in new[] { "Timer_Main", "Timer_TreeViewNodeClick", "Timer_CheckInternetConnection", "Timer_UpdateCurrentConditions_PrimaryLocation" })
            ((System.Timers.Timer)Get(f, s)).Stop();
        Program.g_bApplicationStarting = true;
    }

    /// <summary>
    /// These resolve against the C library, so SoundsPlayed needs a Unix-like runtime. The results
    /// of mkfifo and close are ignored.
    /// </summary>
    [DllImport("libc")] static extern int mkfifo(string sPath, int iMode);
    [DllImport("libc")] static extern int open(string sPath, int iFlags);
    [DllImport("libc")] static extern int close(int iFile);

    // The action gets sound files as named FIFOs (Fifo("Tornado")). Mono's SoundPlayer plays on a
    // thread of its own and never throws (so the code's winmm fallback is not reached); a file counts
    // as played once the player opens it to read, which lets a non-blocking writer open it
    // (O_WRONLY | O_NONBLOCK). Returns the names played, sorted, comma-separated.
    static string SoundsPlayed(Action<Func<string, string>> a)
    {
        // A fresh folder per call keeps the pipes of one call apart from those of the next. Guid
        // format "N" gives 32 hex digits without hyphens.
        string sFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(sFolder);
        // The function handed to the action makes the pipe first and then returns its full path,
        // so the path is valid by the time the action stores it as a sound file. The mode value is
        // passed to mkfifo as given.
        a(sName => { string sFile = Path.Combine(sFolder, sName); mkfifo(sFile, 0x180); return sFile; });
        // The sorted set drops names seen in more than one round and orders the result.
        // Earthquake, Tsunami and Volcano, for example, come back as "Earthquake,Tsunami,Volcano"
        // whatever order they were played in.
        var oPlayed = new System.Collections.Generic.SortedSet<string>();
        // The sleep sits in the loop's iterator part, so it follows every round. With 8 rounds of
        // 100 ms, each player has about 800 ms to open its file.
        for (int i = 0; i < 8; i++, Thread.Sleep(100))   // the writer's open and close also let each reader go
            foreach (string sFile in Directory.GetFiles(sFolder)) { int iFile = open(sFile, 0x801); if (iFile >= 0) { close(iFile); oPlayed.Add(Path.GetFileName(sFile)); } }
        // The recursive delete also removes the pipes.
        Directory.Delete(sFolder, true);
        // Nothing played gives the empty string, which the sound test expects for weather level
        // 16.
        return string.Join(",", oPlayed);
    }

    // Answers the MessageBoxes the action opens and returns their texts.
    internal static string[] MessageBoxes(Action a)
    {
        // Collects every box's text in the order the boxes were opened.
        var saTexts = new System.Collections.Generic.List<string>();
        // The using block limits the answering to the action, and the answering ends even when the
        // action throws.
        using (TestProfile.AnswerMessageBoxes(saTexts)) a();
        return saTexts.ToArray();
    }

    /// <summary>
    /// Builds a U.S. location with a single active weather alert. Only the name varies between
    /// calls; the other constructor arguments are fixed and positional.
    /// </summary>
    static Location TornadoLocation(string sName)
    {
        string LF = Program.g_LF;
        var o = new Location(1, sName, "Moore", "40027", "Cleveland", "OK", "Oklahoma", "United States", "CST", "35.3", "-97.5", "1240", "OUN", "Norman, OK", "OKZ025", "Cleveland", "KTLX", "Oklahoma City, OK", "1");
        // One alert, which the information window test reads back as "1 active alert".
        o.Data_Weather_Count = 1;
        // Level 14 is the tornado level, so it plays the Tornado sound in the sound test.
        o.Data_Weather_AlertLevel = 14;
        // Title line, blank line, Issued and Location lines, body, then the "___" separator and a
        // "--->" line naming the alert again. Tests look for "Tornado Warning" plus LF in the
        // popup slots and for the Issued line in the text message.
        o.Data_Weather_Alert = LF + "Tornado Warning" + LF + LF + "Issued: 3:43 PM CDT 05-20-2019" + LF + "Location: Cleveland" + LF + "Take cover now." + LF + "___" + LF + "--->Tornado Warning" + LF;
        return o;
    }

    // The SMTP stand-in on a free port as the settings' mail server; it writes each message to a file in sMail.
    static System.Net.Sockets.TcpListener Smtp(out string sMail)
    {
        // The folder the listener writes messages to; tests count and read the files in it.
        sMail = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        // Port 0 lets the system pick a free port. Callers must call Stop on the returned listener
        // when done.
        var oSmtp = SmtpStandIn.Start(0, sMail);
        USER.Notify_EmailMobile_SMTP_Server = "localhost";
        // LocalEndpoint holds the port actually bound, which becomes the settings' SMTP port.
        USER.Notify_EmailMobile_SMTP_Port = ((IPEndPoint)oSmtp.LocalEndpoint).Port.ToString();
        // Tests use this user name as the sender's address.
        USER.Notify_EmailMobile_SMTP_UserName = "alerts@example.com";
        return oSmtp;
    }

    // Main_PostUpdateTasks, as the main timer runs it after an update in taskbar mode, with a tornado
    // warning at a U.S. location and e-mail on: the popup lists it, the tray icon changes to the alert's,
    // and one message reaches the SMTP stand-in; a second update shows and sends nothing new.
    [Fact]
    public void AnUpdateInTaskbarModeShowsThePopupAndTheAlertIconAndMailsTheTornadoWarningOnce()
    {
        // Every test starts with TestProfile.Ensure before it touches USER or Program state.
        TestProfile.Ensure();
        var oSmtp = Smtp(out string sMail);
        // The general e-mail switch and the U.S. location weather switch are both needed for the
        // location's warning to be mailed.
        USER.Notify_Email_Enabled = USER.Notify_Email_LocationsUS_Weather = true;
        USER.Notify_Email_Address = "me@example.com";
        USER.Notify_Visual_Enabled = USER.Notify_Visual_ChangeTaskbarIconForAlerts = USER.Notify_Visual_DisplayNotificationWindow = true;
        // Both lists are emptied so that Moore, OK is the only location with an alert.
        USER.Locations_UnitedStates.RemoveAll();
        USER.Locations_Global.RemoveAll();
        USER.Locations_UnitedStates.Add(TornadoLocation("Moore, OK"));
        try
        {
            // Recomputed after the locations change and before the form exists, so the form sees
            // the tornado level.
            UPDATER.Get_MostSignificantAlertLevel();
            using (var f = new frmMain())
            try
            {
                // Reading Handle creates the native window without showing it. frmMain_Load
                // therefore does not run, which would need Show.
                IntPtr h = f.Handle;
                // Makes the pass behave as in taskbar mode, and the second flag marks an e-mail
                // pass as due.
                Set(f, "m_bIsTaskbarMode", true);
                Set(f, "m_bSendMessages_Email", true);
                Call(f, "Main_PostUpdateTasks");
                // Hidden at once so the popup does not linger. Its AlertName slots are still read
                // afterwards.
                TaskbarNotifyWindow.HideIt();

                // Overview alerts left by other tests may share the popup.
                Assert.Contains("Tornado Warning" + Program.g_LF, new[] { TaskbarNotifyWindow.AlertName1, TaskbarNotifyWindow.AlertName2, TaskbarNotifyWindow.AlertName3, TaskbarNotifyWindow.AlertName4 });
                // Compared by reference: any icon other than the idle one counts as changed.
                Assert.NotSame(Get(f, "oTaskbarIcon_Status_Idle"), ((NotifyIcon)Get(f, "oTaskbarIcon")).Icon);
                string[] saSent = Directory.GetFiles(sMail);
                // Exactly one message: the warning, sent once.
                Assert.Single(saSent);
                // The subject has the form "<FileDescription>: <location> - <alert>".
                Assert.Contains("Subject: " + Program.g_oApplicationInfo.FileDescription + ": Moore, OK - Tornado Warning", File.ReadAllText(saSent[0]));

                // g_sTaskbarNotifyWindow_Alerts_Displayed is not cleared before this pass, unlike
                // in the popup test, so the popup gets nothing new. The sent history now holds the
                // warning, so no second mail goes.
                Call(f, "Main_PostUpdateTasks");
                TaskbarNotifyWindow.HideIt();
                Assert.Equal(0, TaskbarNotifyWindow.TotalCount);
                Assert.Single(Directory.GetFiles(sMail));
            }
            finally { Set(f, "m_bIsTaskbarMode", false); }
        }
        finally
        {
            // Emptied so the tornado location does not reach later tests' alerts.
            USER.Locations_UnitedStates.RemoveAll();
            USER.Notify_Email_Enabled = false;
            // Cleared so later tests' popups show this alert again.
            Program.g_sTaskbarNotifyWindow_Alerts_Displayed = "";
            // Stop closes the listener and frees its port.
            oSmtp.Stop();
        }
    }

    // The popup holds no more rows than the user's maximum (and its four slots); e-mail addresses
    // must look like name@domain.tld; the sent history drops lines over 10 days old, is saved to its
    // file and read back, and a kept line stops the same alert from going again.
    [Fact]
    public void PopupMaximumAddressCheckAndSentHistoryRules()
    {
        TestProfile.Ensure();
        using (var f = new frmMain())
        {
            // A maximum of 2 rows makes the limit reachable with two distinct alerts.
            USER.Notify_Visual_DisplayNotificationWindow_MaximumAlertsToDisplay = 2;
            // Comes after the new maximum so the popup starts empty under it; TotalCount below
            // counts from zero.
            TaskbarNotifyWindow.InitializeIt();
            Program.g_sTaskbarNotifyWindow_Alerts_Displayed = "";
            Call(f, "TaskbarNotifyWindow_AddToList", 0, "A, OK", true, "Tornado Warning");
            // The same location and alert a second time takes no row. After it the popup still
            // holds one row and is not full.
            Call(f, "TaskbarNotifyWindow_AddToList", 0, "A, OK", true, "Tornado Warning");
            Assert.False(TaskbarNotifyWindow.IsFull);
            // A different alert fills the second row. With a maximum of 2 and rows A and B, IsFull
            // is true and TotalCount is 2.
            Call(f, "TaskbarNotifyWindow_AddToList", 1, "B, OK", true, "Flood Warning");
            Assert.True(TaskbarNotifyWindow.IsFull);
            Assert.Equal(2, TaskbarNotifyWindow.TotalCount);
            USER.Notify_Visual_DisplayNotificationWindow_MaximumAlertsToDisplay = 10;
            TaskbarNotifyWindow.InitializeIt();
            // With a maximum of 10, four distinct alerts still fill the popup, because it has only
            // four slots.
            for (int i = 0; i < 4; i++) Call(f, "TaskbarNotifyWindow_AddToList", i, "L" + i, true, "Other Warning");
            Assert.True(TaskbarNotifyWindow.IsFull);
            // Cleared so the rows added here do not suppress later tests' popups.
            Program.g_sTaskbarNotifyWindow_Alerts_Displayed = "";

            // Surrounding spaces are accepted, and so are dots and a plus sign in the local part.
            foreach (string s in new[] { "me@example.com", " a.b+c@mail.example.org " })
                Assert.True((bool)Call(f, "Settings_Notify_ValidateEmailAddress", s), s);
            // A missing domain dot, a missing local part, a doubled @ and an inner space are all
            // rejected.
            foreach (string s in new[] { "me", "me@example", "@example.com", "me@@example.com", "me @example.com" })
                Assert.False((bool)Call(f, "Settings_Notify_ValidateEmailAddress", s), s);

            // A fixed clock makes the 10-day cutoff independent of when the test runs.
            DateTime dtNow = new DateTime(2024, 6, 20, 12, 0, 0);
            // A history line is a timestamp, a category and pipe-separated alert fields, ended by
            // CRLF. At 11 days old this line is past the 10-day cutoff; the 3-day line below is
            // within it.
            string sOld = dtNow.AddDays(-11).ToString() + "|U.S. location|Weather: old" + Program.g_CRLF;
            string sKept = dtNow.AddDays(-3).ToString() + "|U.S. location|Weather: Moore, OK, Tornado Warning|Cleveland, OK|3:43 PM CDT 05-20-2019" + Program.g_CRLF;
            Program.g_sApplicationData_Messages_SentHistory_Email = sOld + sKept;
            // enumMessageType is a private nested type, so its Email value is parsed by name.
            object oEmail = Enum.Parse(typeof(frmMain).GetNestedType("enumMessageType", BindingFlags.NonPublic), "Email");
            // The purge receives the clock in UTC, while the lines carry local-time text from
            // DateTime.ToString.
            Call(f, "Main_Messages_SentHistory_PurgeObsolete", oEmail, dtNow.ToUniversalTime());
            Assert.Equal(sKept, Program.g_sApplicationData_Messages_SentHistory_Email);
            // What the exit saves (over the last file) the start reads back; an empty history leaves no file.
            string sHistoryFile = Program.g_sPath_EA_ApplicationData_Messages + Program.g_sFile_EA_ApplicationData_Messages_SentHistory_Email;
            // The file is seeded with the dropped line, so the save must overwrite it for the
            // check below to pass.
            File.WriteAllText(sHistoryFile, sOld);
            Call(f, "Main_Messages_SentHistory_Save", oEmail);
            Assert.Equal(sKept, Program.FileIO_LoadText(sHistoryFile));
            Program.g_sApplicationData_Messages_SentHistory_Email = "";
            Call(f, "Main_Messages_SentHistory_Save", oEmail);
            Assert.False(File.Exists(sHistoryFile));
            // The kept line goes back in so the next send is checked against it.
            Program.g_sApplicationData_Messages_SentHistory_Email = sKept;

            // The kept line matches the alert, so it does not go again; without it, it goes.
            var oSmtp = Smtp(out string sMail);
            USER.Locations_UnitedStates.RemoveAll();
            USER.Locations_UnitedStates.Add(TornadoLocation("Moore, OK"));
            try
            {
                // The kept line names the same location, alert, place and Issued time as the
                // tornado warning, so nothing is mailed.
                Call(f, "Main_Messages_Send_Email_Weather", "me@example.com", "alerts@example.com", "EA: ", 0);
                Assert.Empty(Directory.GetFiles(sMail));
                // With only the 11-day-old line in the history, the warning no longer matches, and
                // one message goes.
                Program.g_sApplicationData_Messages_SentHistory_Email = sOld;
                Call(f, "Main_Messages_Send_Email_Weather", "me@example.com", "alerts@example.com", "EA: ", 0);
                Assert.Single(Directory.GetFiles(sMail));
            }
            finally
            {
                USER.Locations_UnitedStates.RemoveAll();
                // Cleared so later tests send the warning again.
                Program.g_sApplicationData_Messages_SentHistory_Email = "";
                oSmtp.Stop();
            }
        }
    }
    // The Select link's dialog answer (OK) puts the chosen file on the hazard's label: the name shown,
    // the full path kept for its Test link.
    [Fact]
    public void ASelectedSoundGoesOnItsHazardsLabel()
    {
        TestProfile.Ensure();
        string sFile = Path.Combine(Program.g_sPath_EA_ProgramFiles_Sounds, "Thunder.wav");
        using (var f = new frmMain())
        {
            // Names the Select link the dialog was opened from; the OK handler uses it to find the
            // tornado label.
            Set(f, "m_sNotify_Sound_ButtonControlName", "linkSettings_Notify_Sound_Tornado_Select");
            f.oFileOpenDialog.FileName = sFile;
            // The handler is called directly with the dialog as sender; the dialog itself is never
            // shown.
            Call(f, "oFileOpenDialog_OK_Click", f.oFileOpenDialog, new System.ComponentModel.CancelEventArgs());
            Assert.Equal("Thunder.wav", f.lblSettings_Notify_Sound_Tornado_File.Text);
            // The Tag keeps the full path while the Text shows only the file name; the Test link
            // plays the file in the Tag.
            Assert.Equal(sFile, f.lblSettings_Notify_Sound_Tornado_File.Tag);
        }
    }

    // After an update in full mode with auto-switch on, the window moves to the most significant
    // alert: the U.S. locations' weather screen, with the location selected.
    [Fact]
    public void AnUpdateInFullModeSwitchesToTheMostSignificantAlert()
    {
        TestProfile.Ensure();
        USER.Notify_Visual_Enabled = USER.Notify_Visual_AutoSwitchToMostSignificantAlert = USER.Retrieve_Locations_UnitedStates_Weather_Alerts = true;
        USER.Locations_UnitedStates.RemoveAll();
        USER.Locations_Global.RemoveAll();
        USER.Locations_UnitedStates.Add(TornadoLocation("Moore, OK"));
        // Overview alerts left by other tests would outrank the location's.
        var oLevels = (USER.Data_Global_Earthquake_AlertLevel, USER.Data_Global_Tropical_Cyclone_AlertLevel, USER.Data_Global_Tsunami_AlertLevel, USER.Data_Global_Volcano_AlertLevel, USER.Data_UnitedStates_Landslide_AlertLevel, USER.Data_UnitedStates_SevereWeather_AlertLevel, USER.Data_UnitedStates_Volcano_AlertLevel);
        // default is the zero value of each level's enum, so the overview ranks below the
        // location's level 14.
        USER.Data_Global_Earthquake_AlertLevel = default; USER.Data_Global_Tropical_Cyclone_AlertLevel = default; USER.Data_Global_Tsunami_AlertLevel = default; USER.Data_Global_Volcano_AlertLevel = default;
        USER.Data_UnitedStates_Landslide_AlertLevel = default; USER.Data_UnitedStates_SevereWeather_AlertLevel = default; USER.Data_UnitedStates_Volcano_AlertLevel = default;
        try
        {
            // Recomputed with the overview levels cleared and Moore, OK as the only location.
            UPDATER.Get_MostSignificantAlertLevel();
            using (var f = new frmMain())
            try
            {
                IntPtr h = f.Handle;
                // Fills the locations tree so a node for Moore, OK exists to be selected.
                Call(f, "Main_TreeView_Locations_RefreshList");
                Call(f, "Main_PostUpdateTasks");
                // The enum fields are compared by member name through ToString.
                Assert.Equal("Locations", Get(f, "m_iCurrentPosition_Main").ToString());
                Assert.Equal("Weather", Get(f, "m_iCurrentPosition_Screen_Location_UnitedStates").ToString());
                Assert.Equal("Moore, OK", ((TreeView)Get(f, "tvMain_Locations")).SelectedNode.Text);
            }
            finally { EndLoad(f); }
        }
        finally
        {
            USER.Locations_UnitedStates.RemoveAll();
            USER.Notify_Visual_AutoSwitchToMostSignificantAlert = false;
            Program.g_sTaskbarNotifyWindow_Alerts_Displayed = "";
            (USER.Data_Global_Earthquake_AlertLevel, USER.Data_Global_Tropical_Cyclone_AlertLevel, USER.Data_Global_Tsunami_AlertLevel, USER.Data_Global_Volcano_AlertLevel, USER.Data_UnitedStates_Landslide_AlertLevel, USER.Data_UnitedStates_SevereWeather_AlertLevel, USER.Data_UnitedStates_Volcano_AlertLevel) = oLevels;
        }
    }

    // The popup after an update in taskbar mode: a click on the alert's row opens the window on that
    // alert; its close button hides it; left alone it goes after the user's seconds.
    [Fact]
    public void ThePopupJumpsToTheAlertOnAClickHidesOnCloseAndGoesAfterItsSeconds()
    {
        TestProfile.Ensure();
        const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
        // Reads a private static field of the popup class, such as its single window instance or a
        // row's rectangle.
        T Popup<T>(string sName) => (T)typeof(TaskbarNotifyWindow).GetField(sName, Static).GetValue(null);
        // Calls the popup's mouse handler on its current instance with a single left click at the
        // given point. Each call reads the instance again.
        void Mouse(string sEvent, System.Drawing.Point o) => typeof(TaskbarNotifyWindow).GetMethod(sEvent, Private).Invoke(Popup<TaskbarNotifyWindow>("m_oTaskbarNotifyWindow"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, o.X, o.Y, 0) });
        USER.Notify_Visual_Enabled = USER.Notify_Visual_DisplayNotificationWindow = USER.Retrieve_Locations_UnitedStates_Weather_Alerts = true;
        // Auto-switch is off so that only the click moves the window to the alert.
        USER.Notify_Visual_AutoSwitchToMostSignificantAlert = false;
        // One second on screen keeps the wait at the end short.
        USER.Notify_Visual_DisplayNotificationWindow_HowLongToDisplay = 1;
        int iStartupMode = USER.Application_StartupMode;
        USER.Locations_UnitedStates.RemoveAll();
        USER.Locations_Global.RemoveAll();
        USER.Locations_UnitedStates.Add(TornadoLocation("Moore, OK"));
        try
        {
            UPDATER.Get_MostSignificantAlertLevel();
            using (var f = new frmMain())
            try
            {
                IntPtr h = f.Handle;
                Call(f, "Main_TreeView_Locations_RefreshList");
                // Set before Show, because frmMain_Load reads the start-up mode.
                USER.Application_StartupMode = (int)Program.enumAppMode.Taskbar;
                f.Show();   // frmMain_Load, as at start: taskbar mode
                EndLoad(f);
                Assert.True((bool)Get(f, "m_bIsTaskbarMode"));
                Program.g_sTaskbarNotifyWindow_Alerts_Displayed = "";
                Call(f, "Main_PostUpdateTasks");
                Assert.True(TaskbarNotifyWindow.IsActive);
                // Finds the slot that holds the tornado warning and turns it into a 1-based row.
                // AlertName2, for example, gives index 1, which becomes row 2 and the field
                // m_rectangleReal_ReferenceNameLink2.
                int iRow = 1 + Array.IndexOf(new[] { TaskbarNotifyWindow.AlertName1, TaskbarNotifyWindow.AlertName2, TaskbarNotifyWindow.AlertName3, TaskbarNotifyWindow.AlertName4 }, "Tornado Warning" + Program.g_LF);
                var oRow = Popup<System.Drawing.Rectangle>("m_rectangleReal_ReferenceNameLink" + iRow);
                // A point 5 pixels inside the row's left edge, at half its height. The move comes
                // before the release, as with a real pointer, so the popup's hover state is set
                // before the click is handled.
                Mouse("OnMouseMove", new System.Drawing.Point(oRow.Left + 5, oRow.Top + oRow.Height / 2));
                Mouse("OnMouseUp", new System.Drawing.Point(oRow.Left + 5, oRow.Top + oRow.Height / 2));
                Assert.False(TaskbarNotifyWindow.IsActive, "popup after click");
                Assert.False((bool)Get(f, "m_bIsTaskbarMode"), "taskbar mode after click");
                Assert.Equal("Locations", Get(f, "m_iCurrentPosition_Main").ToString());
                Assert.Equal("Weather", Get(f, "m_iCurrentPosition_Screen_Location_UnitedStates").ToString());

                // Back to taskbar mode, and the list is cleared, so the next pass shows the popup
                // again.
                Set(f, "m_bIsTaskbarMode", true);
                Program.g_sTaskbarNotifyWindow_Alerts_Displayed = "";
                Call(f, "Main_PostUpdateTasks");
                Assert.True(TaskbarNotifyWindow.IsActive);
                // The close button's location offset by 3 pixels each way, so the point falls
                // inside the button.
                var oClose = Popup<System.Drawing.Point>("m_locationCloseButton") + new System.Drawing.Size(3, 3);
                Mouse("OnMouseMove", oClose);
                Mouse("OnMouseUp", oClose);
                Assert.False(TaskbarNotifyWindow.IsActive);

                // Cleared again so this third pass also shows the popup.
                Program.g_sTaskbarNotifyWindow_Alerts_Displayed = "";
                Call(f, "Main_PostUpdateTasks");
                Assert.True(TaskbarNotifyWindow.IsActive);
                // Up to 100 rounds of 50 ms, or 5 seconds, for a one-second popup to go. DoEvents
                // processes pending window messages between sleeps.
                for (int i = 0; i < 100 && TaskbarNotifyWindow.IsActive; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.False(TaskbarNotifyWindow.IsActive);
            }
            finally { EndLoad(f); Set(f, "m_bIsTaskbarMode", false); }   // else the disposed window answers later popup clicks
        }
        finally
        {
            // Hides the popup in case an assertion failed while it was still up.
            TaskbarNotifyWindow.HideIt();
            USER.Locations_UnitedStates.RemoveAll();
            // Set to 20 rather than to a saved value.
            USER.Notify_Visual_DisplayNotificationWindow_HowLongToDisplay = 20;
            USER.Application_StartupMode = iStartupMode;
            Program.g_sTaskbarNotifyWindow_Alerts_Displayed = "";
        }
    }

    // Settings_AdjustTimers runs each hazard's sound timer, every "frequency" minutes, only while sound
    // and the hazard are on; a tick plays the hazard's file when a level calls for it: U.S. location
    // weather levels 14 tornado, 6/8/10/12 weather, 22 earthquake, 20 tsunami, 18 volcano; global
    // earthquake M7+, tsunami watch/warning, U.S. volcano red. The Test link plays its label's file.
    [Fact]
    public void SoundTimersRunAtTheirFrequencyAndPlayTheHazardsSoundForItsLevels()
    {
        TestProfile.Ensure();
        // Writes the current settings to disk, so the file read next holds them and the finally
        // block can restore them.
        USER.SaveEverything();
        string sSettingsFile = Program.g_sPath_EA_ApplicationData + "User_Settings.xml", sKept = File.ReadAllText(sSettingsFile);
        string[] saHazards = { "Tsunami", "Earthquake", "Volcano", "Tornado", "Weather" };
        // The three overview levels this test changes, saved as a tuple for restoring.
        var oLevels = (USER.Data_Global_Earthquake_AlertLevel, USER.Data_Global_Tsunami_AlertLevel, USER.Data_UnitedStates_Volcano_AlertLevel);
        USER.Locations_UnitedStates.RemoveAll();
        USER.Locations_Global.RemoveAll();
        Location oLocation = TornadoLocation("Moore, OK");
        USER.Locations_UnitedStates.Add(oLocation);
        try
        {
            using (var f = new frmMain())
            {
                // enumAdjustTimer is a private nested type; its All value makes every timer be
                // adjusted.
                object oAll = Enum.Parse(typeof(frmMain).GetNestedType("enumAdjustTimer", BindingFlags.NonPublic), "All");
                // Each hazard has a Timer_PlaySound_<hazard> field.
                System.Timers.Timer Timer(string s) => (System.Timers.Timer)Get(f, "Timer_PlaySound_" + s);
                USER.Notify_Sound_Enabled = true;
                // Every hazard except Volcano is enabled, so four timers are expected to run.
                foreach (string s in saHazards) typeof(USER).GetProperty("Notify_Sound_" + s + "_Enabled").SetValue(null, s != "Volcano");
                // 2 minutes gives an interval of 2 × 60000 = 120000 ms.
                USER.Notify_Sound_Tornado_PlayFrequency = 2;
                // Copies USER into the screen's controls. Settings_AdjustTimers works from them,
                // since unchecking the sound box below stops every timer.
                Call(f, "Main_Settings_Load");
                Call(f, "Settings_AdjustTimers", oAll);
                Assert.Equal("Tsunami,Earthquake,Tornado,Weather", string.Join(",", saHazards.Where(s => Timer(s).Enabled)));
                Assert.Equal(2 * 60000d, Timer("Tornado").Interval);
                Assert.Equal(USER.Notify_Sound_Weather_PlayFrequency * 60000d, Timer("Weather").Interval);
                f.chkSettings_Notify_Sound.Checked = false;
                Call(f, "Settings_AdjustTimers", oAll);
                Assert.DoesNotContain(saHazards, s => Timer(s).Enabled);

                // One tick of every hazard: each hazard's file becomes a pipe named after it, and
                // each Elapsed handler runs with a null sender and null arguments. The result is
                // the hazards whose files were played.
                string Tick() => SoundsPlayed(Fifo =>
                {
                    foreach (string s in saHazards) typeof(USER).GetProperty("Notify_Sound_" + s + "_File").SetValue(null, Fifo(s));
                    foreach (string s in saHazards) Call(f, "Timer_PlaySound_" + s + "_Elapsed", null, null);
                });
                (USER.Data_Global_Earthquake_AlertLevel, USER.Data_Global_Tsunami_AlertLevel, USER.Data_UnitedStates_Volcano_AlertLevel) = (Program.enumAlertLevel_Earthquake.Alert_Mag6Plus, Program.enumAlertLevel_Tsunami.Alert_Advisory, Program.enumAlertLevel_Volcano_UnitedStates.Alert_WatchOrange);
                // Level 16 is expected to play nothing and so gives the empty string.
                foreach (var (iLevel, sPlayed) in new[] { (14, "Tornado"), (6, "Weather"), (12, "Weather"), (22, "Earthquake"), (20, "Tsunami"), (18, "Volcano"), (16, "") })
                {
                    oLocation.Data_Weather_AlertLevel = iLevel;
                    // The level is the failure message, so a failing case shows which level
                    // failed.
                    Assert.True(sPlayed == Tick(), iLevel.ToString());
                }
                (USER.Data_Global_Earthquake_AlertLevel, USER.Data_Global_Tsunami_AlertLevel, USER.Data_UnitedStates_Volcano_AlertLevel) = (Program.enumAlertLevel_Earthquake.Alert_Mag7Plus, Program.enumAlertLevel_Tsunami.Alert_Watch, Program.enumAlertLevel_Volcano_UnitedStates.Alert_WarningRed);
                Assert.Equal("Earthquake,Tsunami,Volcano", Tick());

                Assert.Equal("Tornado", SoundsPlayed(Fifo =>
                {
                    // The Test link takes the file from its label's Tag, not from the settings.
                    f.lblSettings_Notify_Sound_Tornado_File.Tag = Fifo("Tornado");
                    Call(f, "linkSettings_Notify_Sounds_Test_Click", f.linkSettings_Notify_Sound_Tornado_Test, null);
                }));
            }
        }
        finally
        {
            USER.Locations_UnitedStates.RemoveAll();
            (USER.Data_Global_Earthquake_AlertLevel, USER.Data_Global_Tsunami_AlertLevel, USER.Data_UnitedStates_Volcano_AlertLevel) = oLevels;
            // The settings file is written back and reloaded, which undoes every setting changed
            // through USER or the screen.
            File.WriteAllText(sSettingsFile, sKept);
            USER.LoadSettings();
        }
    }

    // The Notify - Email & Mobile screen: leaving a box checks the entries ("Email address is
    // required.", "Invalid email address.", "Carrier must be selected.", "Number is required."); the
    // Test links send a test message through the SMTP settings to the address and to the number at
    // the carrier's domain; a tornado warning's text message carries the alerts map (MMS).
    [Fact]
    public void TheEmailAndMobileTestLinksAndChecksAndTheMmsImage()
    {
        TestProfile.Ensure();
        USER.SaveEverything();
        string sSettingsFile = Program.g_sPath_EA_ApplicationData + "User_Settings.xml", sKept = File.ReadAllText(sSettingsFile);
        string sMail = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        var oSmtp = SmtpStandIn.Start(0, sMail);
        int iStartupMode = USER.Application_StartupMode;
        // Window mode, so Show opens the full window that holds the settings screens.
        USER.Application_StartupMode = (int)Program.enumAppMode.Window;
        USER.Locations_UnitedStates.RemoveAll();
        USER.Locations_Global.RemoveAll();
        Location oLocation = TornadoLocation("Moore, OK");
        // Only a file name; the image itself is written into the images folder just below.
        oLocation.Data_Weather_AlertsMap_ImageFile = "Moore_AlertsMap.png";
        USER.Locations_UnitedStates.Add(oLocation);
        // An 8 by 8 bitmap gives the text message an image to attach.
        using (var oMap = new System.Drawing.Bitmap(8, 8)) oMap.Save(Program.g_sPath_EA_ApplicationData_Images + oLocation.Data_Weather_AlertsMap_ImageFile);
        // All messages written so far, in one string, so a check can find a text in any of them.
        string Mail() => string.Join("\n", Directory.GetFiles(sMail).Select(File.ReadAllText));
        try
        {
            using (var f = new frmMain())
            try
            {
                IntPtr h = f.Handle;
                f.Show();
                EndLoad(f);
                // Opens Settings and then its Notify - Email & Mobile screen, as the links would.
                Call(f, "linkMain_Click", f.linkMain_Settings, null);
                Call(f, "linkSettings_Detail_Click", f.linkSettings_Notify_EmailMobile, null);
                // Fills the address, the carrier index and the number, then raises the address
                // box's Leave handler, which checks all three.
                void Leave(string sEmail, int iCarrier, string sNumber)
                {
                    f.txtSettings_Notify_Email_Address.Text = sEmail;
                    f.cboSettings_Notify_Mobile_Carrier.SelectedIndex = iCarrier;
                    f.txtSettings_Notify_Mobile_Number.Text = sNumber;
                    Call(f, "txtSettings_Notify_EmailMobile_Leave", f.txtSettings_Notify_Email_Address, EventArgs.Empty);
                }
                // Joins the texts of the visible check labels in address, carrier, number order,
                // with an empty string when none is shown.
                string Checks() => string.Join("|", new[] { f.lblSettings_Notify_Email_Address_Validation, f.lblSettings_Notify_Mobile_Carrier_Validation, f.lblSettings_Notify_Mobile_Number_Validation }.Where(o => o.Visible).Select(o => o.Text));
                f.chkSettings_Notify_Email.Checked = f.chkSettings_Notify_Mobile.Checked = true;
                // Carrier index -1 means no selection. "Number is required." is not shown while no
                // carrier is chosen.
                Leave("", -1, "");
                Assert.Equal("Email address is required.|Carrier must be selected.", Checks());
                Leave("me@example", 6, "");
                Assert.Equal("Invalid email address.|Number is required.", Checks());
                // An address that fails the check is cleared from the box.
                Assert.Equal("", f.txtSettings_Notify_Email_Address.Text);
                // The SMTP settings are entered through the screen's boxes, and the Test links
                // below send through them.
                f.txtSettings_Notify_EmailMobile_SMTP_Server.Text = "localhost";
                f.txtSettings_Notify_EmailMobile_SMTP_Port.Text = ((IPEndPoint)oSmtp.LocalEndpoint).Port.ToString();
                f.txtSettings_Notify_EmailMobile_SMTP_UserName.Text = "alerts@example.com";
                // Carrier index 6 decides the domain the number is sent to, as seen in the second
                // Test message.
                Leave("me@example.com", 6, "5551234567");
                Assert.Equal("", Checks());

                Assert.Equal(new[] { "A test message was sent to me@example.com." }, MessageBoxes(() => Call(f, "linkSettings_Notify_EmailMobile_Test_Click", f.linkSettings_Notify_Email_Test, null)));
                Assert.Equal(new[] { "A test message was sent to 5551234567@vtext.com." }, MessageBoxes(() => Call(f, "linkSettings_Notify_EmailMobile_Test_Click", f.linkSettings_Notify_Mobile_Test, null)));
                // One file per test message: the address and the number.
                Assert.Equal(2, Directory.GetFiles(sMail).Length);
                Assert.Contains("To: me@example.com", Mail());
                Assert.Contains("To: 5551234567@vtext.com", Mail());
                Assert.Contains("Subject: " + Program.g_oApplicationInfo.FileDescription + " - Test message", Mail());

                ((CheckBox)Get(f, "chkSettings_Notify_Mobile_SupportMMS")).Checked = ((CheckBox)Get(f, "chkSettings_Notify_Mobile_LocationsUS_Tornado")).Checked = true;
                // Copies the screen, including the MMS and tornado boxes, into USER before the
                // send reads it.
                Call(f, "Main_Settings_Save", false);
                Call(f, "Main_Messages_Send", Enum.Parse(typeof(frmMain).GetNestedType("enumMessageType", BindingFlags.NonPublic), "Mobile"), false);
                Assert.Equal(3, Directory.GetFiles(sMail).Length);
                // The attachment name may appear with or without quotes; the middle part is
                // digits, dashes and underscores.
                Assert.Matches("filename=\"?Tornado_[-0-9_]+_MessageAttachment1.png", Mail());
                // The text message carries the alert's Issued line.
                Assert.Contains("Issued: 3:43 PM CDT 05-20-2019", Mail());
            }
            finally { EndLoad(f); }
        }
        finally
        {
            oSmtp.Stop();
            USER.Locations_UnitedStates.RemoveAll();
            Program.g_sApplicationData_Messages_SentHistory_Mobile = "";
            // The mobile history and its file are removed so later tests send the warning again.
            File.Delete(Program.g_sPath_EA_ApplicationData_Messages + Program.g_sFile_EA_ApplicationData_Messages_SentHistory_Mobile);
            File.WriteAllText(sSettingsFile, sKept);
            USER.LoadSettings();
            USER.Application_StartupMode = iStartupMode;
        }
    }

    // Main_PostUpdateTasks after an update, with only the given e-mail or text message setting on (at the
    // minimum given) and the SMTP stand-in as the server: the messages sent; a second pass sends none again.
    static string[] MessagesSent(string sSetting, int iMinimum = 0)
    {
        TestProfile.Ensure();
        var oSmtp = Smtp(out string sMail);
        USER.Notify_Email_Address = "me@example.com";
        USER.Notify_Mobile_NumberAddress = "5551234567@vtext.com";
        // Every bool USER property under the two prefixes is set false except the one named. This
        // includes any general switch under those prefixes, so the named setting alone must allow
        // the send.
        foreach (PropertyInfo oProperty in typeof(USER).GetProperties().Where(o => o.PropertyType == typeof(bool) && (o.Name.StartsWith("Notify_Email_") || o.Name.StartsWith("Notify_Mobile_"))))
            oProperty.SetValue(null, oProperty.Name == sSetting);
        // Settings without a _Minimum property are skipped by the null-conditional call.
        typeof(USER).GetProperty(sSetting + "_Minimum")?.SetValue(null, iMinimum);
        try
        {
            using (var f = new frmMain())
            {
                IntPtr h = f.Handle;
                // The send flag that matches the setting's kind makes this pass a sending pass.
                Set(f, sSetting.StartsWith("Notify_Email_") ? "m_bSendMessages_Email" : "m_bSendMessages_Mobile", true);
                Call(f, "Main_PostUpdateTasks");
                // Read before the second pass, so a message sent again would show as an extra
                // file.
                string[] saSent = Directory.GetFiles(sMail).Select(File.ReadAllText).ToArray();
                Call(f, "Main_PostUpdateTasks");
                Assert.Equal(saSent.Length, Directory.GetFiles(sMail).Length);
                return saSent;
            }
        }
        finally
        {
            // Only the named setting is switched back off; the rest stay false as set above.
            typeof(USER).GetProperty(sSetting).SetValue(null, false);
            // Both histories are cleared so the next call can send the same reports again.
            Program.g_sApplicationData_Messages_SentHistory_Email = Program.g_sApplicationData_Messages_SentHistory_Mobile = "";
            oSmtp.Stop();
        }
    }

    // The global overview after an update of served feeds (a PTWC advisory and two warnings issued the
    // same minute for two regions, Etna's new activity beside Fuego's ongoing one, hurricane Zeta at
    // category 2): e-mail sends both warnings at a Watch minimum, Etna alone, Zeta at a Category 2
    // minimum and not at Category 3; text messages go for the two warnings alone.
    [Fact]
    public void AnUpdateMailsAndTextsTheGlobalTsunamiVolcanoAndTropicalReportsAtTheirMinimums()
    {
        GlobalOverviewTests.ServeAll();
        // One warning item; a copy whose region part is swapped below makes a second warning of
        // the same minute.
        string sWarning = GlobalOverviewTests.PtwcItem("Tsunami Warning Number 1", 0.5);
        TestProfile.Serve("http://ptwc.weather.gov/feeds/ptwc_rss_pacific.xml", GlobalOverviewTests.Rss("", GlobalOverviewTests.PtwcItem("Tsunami Advisory Number 2", 0.2) + sWarning + sWarning.Replace("pacific.TSUPAC", "hawaii.TSUHWX")));
        // Emptied before the update so the volcano report comes only from the served feed.
        USER.Data_Global_Volcano = "";
        USER.Locations_UnitedStates.RemoveAll();
        USER.Locations_Global.RemoveAll();
        // Taken before the update, which raises these levels.
        var oLevels = (USER.Data_Global_Earthquake_AlertLevel, USER.Data_Global_Tsunami_AlertLevel, USER.Data_Global_Volcano_AlertLevel, USER.Data_Global_Tropical_Cyclone_AlertLevel);
        // Runs the update over the served feeds, filling the global overview data that the sends
        // read.
        GlobalOverviewTests.Update();
        try
        {
            string sTitle = "Subject: " + Program.g_oApplicationInfo.FileDescription + ": ";
            // At a minimum of 2, the advisory stays out and both warnings go.
            string[] saWarnings = MessagesSent("Notify_Email_Global_Tsunami", 2);
            Assert.Equal(2, saWarnings.Length);
            Assert.All(saWarnings, s => Assert.Contains(sTitle + "Tsunami - Tsunami WARNING", s));
            // The swapped copy is sent as its own message, not merged with the first warning.
            Assert.Contains(saWarnings, s => s.Contains("hawaii.TSUHWX"));
            // Etna's new activity is mailed; Fuego's ongoing activity is not.
            Assert.Contains(sTitle + "Volcano - Etna", Assert.Single(MessagesSent("Notify_Email_Global_Volcano")));
            Assert.Empty(MessagesSent("Notify_Email_Global_TropicalCyclone", 4));
            Assert.Contains(sTitle + "Tropical Cyclone - Hurricane ZETA", Assert.Single(MessagesSent("Notify_Email_Global_TropicalCyclone", 3)));
            // The default minimum of 0 is passed, yet only the two warnings are texted.
            saWarnings = MessagesSent("Notify_Mobile_Global_Tsunami");
            Assert.Equal(2, saWarnings.Length);
            Assert.All(saWarnings, s => Assert.Contains("Tsunami - Tsunami WARNING", s));
        }
        finally { (USER.Data_Global_Earthquake_AlertLevel, USER.Data_Global_Tsunami_AlertLevel, USER.Data_Global_Volcano_AlertLevel, USER.Data_Global_Tropical_Cyclone_AlertLevel) = oLevels; }   // else their alerts fill later popups
    }

    // The U.S. overview's reports as the update stores them (SPC severe thunderstorm and tornado watches,
    // volcanoes at advisory / yellow, watch / orange and warning / red, a landslide hazard): e-mail sends
    // the tornado watch at that minimum, the watch and the warning at a Watch / Orange minimum, the
    // landslide hazard; a text message goes for the warning / red alone.
    [Fact]
    public void TheUnitedStatesWatchesVolcanoesAndLandslidesAreMailedAndTextedAtTheirMinimums()
    {
        TestProfile.Ensure();
        string LF = Program.g_LF, TAB = Program.g_TAB;
        // A report block: title, blank line, body, then the "___" separator.
        string Report(string sTitle, string sBody) => LF + sTitle + LF + LF + sBody + LF + LF + "___" + LF;
        // An SPC watch body: a SUMMARY with the source and kind, then an ISSUED line.
        string Watch(string sTitle) => Report(sTitle, "SUMMARY:" + TAB + "National Weather Service - Storm Prediction Center" + LF + TAB + TAB + "Severe Weather Watch" + LF + LF + "ISSUED:" + TAB + "Sunday, December 13 2026 - 1:00 PM CST");
        // A volcano body with its alert level and aviation colour on the STATUS lines.
        string Volcano(string sTitle, string sLevel, string sColor) => Report(sTitle, "SUMMARY:" + TAB + "U.S. Geological Survey" + LF + TAB + TAB + "Current Status Report for " + sTitle.ToUpper() + LF + LF +
            "STATUS:" + TAB + "Volcano Alert Level = " + sLevel + LF + TAB + TAB + "Aviation Color Code = " + sColor + LF + LF + "ISSUED:" + TAB + "Sunday, December 13 2026 - 8:00 AM AKST");
        USER.Locations_UnitedStates.RemoveAll();
        USER.Locations_Global.RemoveAll();
        // Stored directly in USER as the update would, so no feeds are served in this test.
        USER.Data_UnitedStates_SevereWeather_Watch = Watch("SPC Severe Thunderstorm Watch 141") + Watch("SPC Tornado Watch 142");
        USER.Data_UnitedStates_Volcano = Volcano("Okmok", "ADVISORY", "YELLOW") + Volcano("Mount Rainier", "WATCH", "ORANGE") + Volcano("Kilauea", "WARNING", "RED");
        USER.Data_UnitedStates_Landslide = Report("Landslide Hazard", "SUMMARY:" + TAB + "U.S. Geological Survey" + LF + TAB + TAB + "Landslide Hazard Alert for Oregon" + LF + LF + "ISSUED:" + TAB + "Sunday, December 13 2026 - 6:00 AM PST - 44.1, -123.1 (UTC)");
        string sTitle = "Subject: " + Program.g_oApplicationInfo.FileDescription + ": ";
        // A minimum of 0 sends both watches.
        Assert.Equal(2, MessagesSent("Notify_Email_UnitedStates_SevereWeather", 0).Length);
        // A minimum of 1 leaves only the tornado watch.
        Assert.Contains(sTitle + "Severe Weather - SPC Tornado Watch 142", Assert.Single(MessagesSent("Notify_Email_UnitedStates_SevereWeather", 1)));
        // Each message maps to its volcano name and the names are sorted, so the order of sending
        // does not matter. An unmatched message stays as its full text and fails the check.
        Assert.Equal(new[] { "Kilauea", "Mount Rainier" }, MessagesSent("Notify_Email_UnitedStates_Volcano", 1).Select(s => s.Contains("Volcano - Kilauea") ? "Kilauea" : s.Contains("Volcano - Mount Rainier") ? "Mount Rainier" : s).OrderBy(s => s));
        Assert.Contains(sTitle + "Landslide - Landslide Hazard", Assert.Single(MessagesSent("Notify_Email_UnitedStates_Landslide")));
        // Only the warning / red volcano is texted.
        Assert.Contains("Volcano - Kilauea", Assert.Single(MessagesSent("Notify_Mobile_UnitedStates_Volcano")));
    }

    // A U.S. location's fire and other incident reports: a NEW incident, one updated today and one updated
    // 2 days ago; "NEW incident reports only" sends the first, "Status updated < 24 hours" the first two,
    // "All incident reports" all three.
    [Fact]
    public void ALocationsFireReportsAreMailedByStatusAndAge()
    {
        TestProfile.Ensure();
        string LF = Program.g_LF, TAB = Program.g_TAB;
        // An incident block with STATUS and UPDATED lines and an empty DETAILS section, ended by
        // "___".
        string Incident(string sName, string sStatus, string sUpdated) => LF + sName + LF + LF + "SUMMARY:" + TAB + "InciWeb | Cleveland, OK" + LF + TAB + TAB + "Status Report for " + sName.ToUpper() + LF + LF +
            "STATUS:" + TAB + sStatus + LF + LF + "UPDATED:" + TAB + sUpdated + LF + LF + "DETAILS:" + TAB + LF + LF + "Summary" + LF + LF + "___";
        USER.Locations_UnitedStates.RemoveAll();
        USER.Locations_Global.RemoveAll();
        Location oLocation = TornadoLocation("Moore, OK");
        // Gives the location an active fire level.
        oLocation.Data_FireOther_AlertLevel = 3;
        oLocation.Data_FireOther = Incident("Oak Fire", "NEW", "Sunday, December 13 2026 - 9:00 AM CST") + Incident("Elm Fire", "Ongoing", "Sunday, December 13 2026 - 7:00 AM CST")
            + Incident("Ash Fire", "Ongoing", "Friday, December 11 2026 - 7:00 AM CST (2 days ago)");
        USER.Locations_UnitedStates.Add(oLocation);
        try
        {
            // Minimum 2 sends only the incident whose status is NEW.
            Assert.Contains("Subject: " + Program.g_oApplicationInfo.FileDescription + ": Moore, OK - Fire - Oak Fire", Assert.Single(MessagesSent("Notify_Email_LocationsUS_FireOther", 2)));
            // Minimum 1 adds the incident updated the same day, but not the one from 2 days
            // before.
            Assert.Equal(2, MessagesSent("Notify_Email_LocationsUS_FireOther", 1).Length);
            // Minimum 0 sends all three.
            Assert.Equal(3, MessagesSent("Notify_Email_LocationsUS_FireOther", 0).Length);
        }
        finally { USER.Locations_UnitedStates.RemoveAll(); }
    }

    // The tray in taskbar mode: hovering over the icon shows the information window with the alert
    // counts and the primary location's alert, and the menu's opening hides it; the menu's Auto Update
    // turns it off (disabled icon) and on again, Update Now starts an update, Settings, About and Full
    // Mode bring the window back on that screen.
    [Fact]
    public void TheTrayMenuItemsAndTheInformationWindowOnHover()
    {
        TestProfile.Ensure();
        USER.Notify_Visual_Enabled = USER.Notify_Visual_DisplayInformationWindow = USER.Retrieve_Locations_UnitedStates_Weather_Alerts = true;
        USER.Notify_Visual_DisplayNotificationWindow = USER.Notify_Visual_AutoSwitchToMostSignificantAlert = false;
        int iStartupMode = USER.Application_StartupMode, iSummary = USER.Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary;
        // Set to 1 so the window shows the primary location's summary.
        USER.Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary = 1;
        USER.Locations_UnitedStates.RemoveAll();
        USER.Locations_Global.RemoveAll();
        USER.Locations_UnitedStates.Add(TornadoLocation("Moore, OK"));
        // The instance is read again on each call, so a window shown afresh is still found.
        var oInfo = (Func<TaskbarInfoWindow>)(() => (TaskbarInfoWindow)typeof(TaskbarInfoWindow).GetField("m_oTaskbarInfoWindow", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
        try
        {
            UPDATER.Get_MostSignificantAlertLevel();
            // Fills the alert count that the information window's first label shows.
            UPDATER.Get_ActiveAlertsCount();
            using (var f = new frmMain())
            try
            {
                IntPtr h = f.Handle;
                Call(f, "Main_TreeView_Locations_RefreshList");
                USER.Application_StartupMode = (int)Program.enumAppMode.Taskbar;
                f.Show();
                EndLoad(f);
                Call(f, "Main_PostUpdateTasks");
                void Menu(string sItem) => Call(f, "cmenuMain_" + sItem + "_Click", null, EventArgs.Empty);

                // A move over the tray icon with no buttons pressed is what opens the information
                // window.
                Call(f, "oTaskbarIcon_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
                Assert.True(oInfo().Visible);
                Assert.StartsWith(USER.Application_ActiveAlerts_Count + " active alert", oInfo().lblApplication_ActiveAlerts_Count.Text);   // with overview alerts of other tests
                Assert.Equal("Moore, OK USA", oInfo().lblPrimaryLocation_UnitedStates_Name.Text);
                Assert.Equal("1 active alert", oInfo().lblPrimaryLocation_UnitedStates_ActiveAlertsCount.Text);
                Assert.Equal("Tornado Warning", oInfo().lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name.Text);
                // Opening the tray menu hides the information window.
                Call(f, "oContextMenu_PopUp", null, EventArgs.Empty);
                Assert.False(oInfo().Visible);

                // The state is saved so the toggling below can end where it started.
                var iAutoUpdate = UPDATER.AutoUpdate;
                Menu("AutoUpdate");
                // Two toggles must bring Auto Update back to the saved state.
                Menu("AutoUpdate");
                Assert.Equal(iAutoUpdate, UPDATER.AutoUpdate);
                // If it started Off, one more toggle turns it on before the On checks.
                if (iAutoUpdate == Program.enumApplication_AutoUpdate.Off) Menu("AutoUpdate");
                Assert.Equal("Turn Auto Update OFF", f.cmenuMain_AutoUpdate.Text);
                Assert.NotSame(Get(f, "oTaskbarIcon_Status_Disabled"), f.oTaskbarIcon.Icon);
                // From On, one toggle turns it Off, with the disabled icon and the ON text.
                Menu("AutoUpdate");
                Assert.Equal(Program.enumApplication_AutoUpdate.Off, UPDATER.AutoUpdate);
                Assert.Equal("Turn Auto Update ON", f.cmenuMain_AutoUpdate.Text);
                Assert.Same(Get(f, "oTaskbarIcon_Status_Disabled"), f.oTaskbarIcon.Icon);
                // If it started On, one more toggle restores it.
                if (iAutoUpdate == Program.enumApplication_AutoUpdate.On) Menu("AutoUpdate");

                Menu("StartStopUpdate");
                Assert.Equal(Program.enumStatus_CurrentMode.Updating, UPDATER.Status_CurrentMode);
                Assert.True(UPDATER.ManualUpdate);
                // The updater's state is put back by hand, and its too-long timer is stopped, so
                // the started update leaves no state behind for later tests.
                UPDATER.Status_CurrentMode = Program.enumStatus_CurrentMode.Idle;
                UPDATER.ManualUpdate = false;
                ((System.Timers.Timer)typeof(UPDATER).GetField("Timer_UpdateTakingTooLongCheck", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Stop();

                // Each item must leave taskbar mode and show the window on the screen given.
                // FullMode is expected on About, the screen the About item left it on.
                foreach (var (sItem, sScreen) in new[] { ("Settings", "Settings"), ("About", "About"), ("FullMode", "About") })
                {
                    Menu(sItem);
                    Assert.False((bool)Get(f, "m_bIsTaskbarMode"), sItem);
                    Assert.True(f.Visible, sItem);
                    Assert.Equal(sScreen, Get(f, "m_iCurrentPosition_Main").ToString());
                    // Switching modes again sends the window back to the tray, ready for the next
                    // item.
                    Call(f, "Main_SwitchApplicationMode");   // back to the tray
                    Assert.False(f.Visible, sItem);
                }
            }
            finally { EndLoad(f); Set(f, "m_bIsTaskbarMode", false); }
        }
        finally
        {
            // Hides the information window in case an assertion failed while it was shown.
            TaskbarInfoWindow.HideIt();
            USER.Locations_UnitedStates.RemoveAll();
            USER.Application_StartupMode = iStartupMode;
            // Restored along with the start-up mode, both saved before the test.
            USER.Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary = iSummary;
            Program.g_sTaskbarNotifyWindow_Alerts_Displayed = "";
        }
    }
}
