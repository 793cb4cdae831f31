/*
 * Backs the settings screens of the main form. Link, check box, option and combo handlers write
 * control values back through Main_Settings_Save and set UPDATER.DoAllTasks so the next update
 * fetches everything again, while Main_Settings_Load does the reverse under the
 * m_bDoSkip_EventHandlerCode flag. Location search and load methods move values between the
 * m_sLocation_* fields and the location labels, and the Add, New and Remove link states tell the
 * other handlers what is on screen. The messaging methods walk the stored hazard data and send
 * each e-mail or text message only once. They do this by writing a key for each message that went
 * out into the global sent-history strings and skipping any report whose key is already there.
 */
using System;
using System.Drawing;
using System.IO;
using System.Media;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EarthAlerts
{
    public partial class frmMain
    {
        #region "Settings - Handlers"

        /// <summary>
        /// One handler for the settings links. The Tag of each link holds its settings screen (set
        /// in the constructor); the two restore links act instead of opening a screen.
        /// </summary>
        private void linkSettings_Detail_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The cast comes from the link's Tag. A link whose Tag is not this enum throws
                // InvalidCastException here, which the catch below reports rather than letting it
                // escape the event.
                enumCurrentPosition_Screen_Settings iScreen = (enumCurrentPosition_Screen_Settings)((LinkLabel)sender).Tag;
                switch (iScreen)
                {
                    // Resets settings in memory, then rebuilds every piece of UI and timing that
                    // depends on them, in order, before showing the settings screen again.
                    case enumCurrentPosition_Screen_Settings.RestoreDefaultSettings:
                        SystemSounds.Question.Play();
                        // The second button (No) is the default, so pressing Enter declines.
                        // Returning here leaves USER and every control untouched.
                        if (MessageBox.Show("Are you sure you wish to restore all settings to their default values?" + Program.g_LF + Program.g_LF + "Your Global and U.S. locations are kept.", Program.g_oApplicationInfo.FileDescription + " - Restore Default Settings", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) { return; }

                        Cursor = Cursors.WaitCursor;
                        USER.LoadDefaultSettings(false, true);
                        // Refreshes the form's copy of the launch-at-startup flag, so it matches
                        // the value that USER now holds after the reset.
                        m_bApplication_LaunchWhenWindowsStarts = USER.Application_LaunchWhenWindowsStarts;
                        // Pushes the reset USER values into the controls before the timers and
                        // screen tree are recomputed, because those later steps read the controls
                        // or USER state.
                        Main_Settings_Load();
                        Settings_AdjustTimers(enumAdjustTimer.All);
                        // The defaults may switch retrieve options on or off, so the next update
                        // is forced to fetch every data set instead of only what is due.
                        UPDATER.DoAllTasks = true;
                        Main_TreeView_Screens_RefreshList();
                        // Redraws the current settings screen with the reset values;
                        // m_iCurrentPosition_Screen_Settings is left as it was.
                        Content_Settings();
                        Cursor = Cursors.Default;
                        break;

                    case enumCurrentPosition_Screen_Settings.RestoreBackupSettingsAndData:
                        // The backup folder path is used as a prefix, so it must end with a path
                        // separator for the concatenations below to form file names.
                        string sBackupPath = Program.g_sPath_EA_ApplicationData_Backup;
                        // The settings file alone decides whether a backup exists; the data file
                        // is optional and copied only if it is present.
                        if (!File.Exists(sBackupPath + "User_Settings.xml"))
                        {
                            MessageBox.Show("No backup files were found.", Program.g_oApplicationInfo.FileDescription + " - Restore Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        SystemSounds.Question.Play();
                        // Confirming ends the program, so the question is asked after the
                        // existence check, and No is the default button.
                        if (MessageBox.Show("Are you sure you wish to restore your user settings and data from the backup files?" + Program.g_LF + Program.g_LF + Program.g_oApplicationInfo.FileDescription + " will exit once the files are restored. Start it again to use the restored settings and data.", Program.g_oApplicationInfo.FileDescription + " - Restore Backup", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) { return; }

                        // The backups were written by Main_PreUpdateTasks; the flag keeps
                        // USER.SaveEverything from overwriting the restored files on the way out.
                        foreach (string sFile in new string[] { "User_Settings.xml", "User_Data.xml" })
                        {
                            // Overwrites the live file (third argument true). A missing data
                            // backup is skipped, so the live data file stays as it was in that
                            // case.
                            if (File.Exists(sBackupPath + sFile)) { File.Copy(sBackupPath + sFile, Program.g_sPath_EA_ApplicationData + sFile, true); }
                        }
                        // Must be set before Main_ApplicationExit runs, because the exit path
                        // reads it to decide whether to save over the files just copied.
                        Program.g_bApplicationExit_RestoredBackupSettingsAndData = true;
                        // Exits instead of reloading, so the copied files are read only on the
                        // next start.
                        Main_ApplicationExit();
                        break;

                    default:
                        // Any other screen value just becomes the current settings screen, and
                        // Content_Settings draws it.
                        m_iCurrentPosition_Screen_Settings = iScreen;
                        Content_Settings();
                        break;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                Program.HandleTheError("frmMain - linkSettings_Detail_Click", ex, !m_bIsTaskbarMode);
            }
        }

        private void chkSettings_Application_Click(object sender, EventArgs e)
        {
            try
            {
                // Matches the sender by control Name, so one handler serves every application
                // check box while only the U.S. feature box gets the extra work below.
                bool bIsFeature_Locations_UnitedStates = (((CheckBox)sender).Name == chkSettings_Application_FeatureEnabled_Locations_UnitedStates.Name);

                // Switching the U.S. locations feature off also switches off every U.S. location
                // retrieve option, as Main_Ask_IsFeatureEnabled_Locations_UnitedStates does.
                if (bIsFeature_Locations_UnitedStates && !chkSettings_Application_FeatureEnabled_Locations_UnitedStates.Checked)
                {
                    // Each uncheck is done in code before the save below, so the cleared retrieve
                    // options are written to USER in the same Main_Settings_Save call as the
                    // feature flag.
                    chkSettings_Retrieve_Locations_UnitedStates_Weather_Alerts.Checked = false;
                    chkSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions.Checked = false;
                    chkSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast.Checked = false;
                    chkSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion.Checked = false;
                    chkSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook.Checked = false;
                    chkSettings_Retrieve_Locations_UnitedStates_Weather_Images.Checked = false;
                    chkSettings_Retrieve_Locations_UnitedStates_Earthquake.Checked = false;
                    chkSettings_Retrieve_Locations_UnitedStates_FireOther.Checked = false;
                }

                // Saves for every application check box. The steps that follow only apply when the
                // U.S. feature box was the one clicked.
                Main_Settings_Save(false);

                // Toggling the U.S. feature changes which data is fetched, which retrieve options
                // are usable and which location and screen entries exist, so all of these are
                // refreshed here.
                if (bIsFeature_Locations_UnitedStates)
                {
                    // Forces the next update to fetch everything, because the set of enabled data
                    // sources has just changed.
                    UPDATER.DoAllTasks = true;
                    // Re-greys the U.S. location retrieve options, which depend on the feature
                    // check box as well as their own boxes.
                    Settings_Retrieve_UpdateUserInterface();
                    Main_TreeView_Locations_RefreshList();
                    Main_TreeView_Screens_RefreshList();
                    // With the feature on and no U.S. location yet, the reset locks the program on
                    // the U.S. locations screen until one is added.
                    if (USER.Application_FeatureEnabled_Locations_UnitedStates && USER.Locations_UnitedStates.Count == 0) { Settings_ResetScreen_Locations_UnitedStates(); }
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - chkSettings_Application_Click", ex, !m_bIsTaskbarMode);
            }
        }

        private void chkSettings_Retrieve_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves first, so that USER already holds the new retrieve choice when the
                // grey-out and the screen tree are rebuilt below.
                Main_Settings_Save(false);
                // A retrieve option was switched on or off, so the next update fetches every data
                // set instead of only those that are due.
                UPDATER.DoAllTasks = true;
                // Greys out or re-enables the detail controls (magnitude, distance, legend links)
                // that belong to the check box just clicked.
                Settings_Retrieve_UpdateUserInterface();
                Main_TreeView_Screens_RefreshList();
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - chkSettings_Retrieve_Click", ex, !m_bIsTaskbarMode);
            }
        }

        private void optSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source_Click(object sender, EventArgs e)
        {
            // Switching the forecast source means the stored forecast came from the other source,
            // so a full update is forced; no try/catch wraps these two calls.
            UPDATER.DoAllTasks = true;
            Main_Settings_Save(false);
        }

        private void chkSettings_Notify_VisualSound_Click(object sender, EventArgs e)
        {
            try
            {
                // Each panel follows its own master box, so the detail options of a switched-off
                // notification type cannot be changed.
                pnlSettings_Notify_Visual.Enabled = chkSettings_Notify_Visual.Checked;
                pnlSettings_Notify_Sound.Enabled = chkSettings_Notify_Sound.Checked;
                Main_Settings_Save(false);
                // Timers are recomputed after the save, because whether visual or sound
                // notification runs depends on the saved settings.
                Settings_AdjustTimers(enumAdjustTimer.All);
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - chkSettings_Notify_VisualSound_Click", ex, !m_bIsTaskbarMode);
            }
        }

        private void chkSettings_Notify_EmailMobile_Click(object sender, EventArgs e)
        {
            // Saves only; panel states and send flags are handled by the general Email/Mobile
            // handler below.
            Main_Settings_Save(false);
        }

        /// <summary>
        /// The Email and Mobile check boxes switch their panels and whether messages are sent after
        /// each update (m_bSendMessages_Email/_Mobile, read by Main_PostUpdateTasks).
        /// </summary>
        private void chkSettings_Notify_EmailMobile_General_Click(object sender, EventArgs e)
        {
            try
            {
                // Each panel follows its own master box.
                pnlSettings_Notify_Email.Enabled = chkSettings_Notify_Email.Checked;
                pnlSettings_Notify_Mobile.Enabled = chkSettings_Notify_Mobile.Checked;
                // The SMTP panel is shared, so it stays usable while either e-mail or mobile
                // messaging is on. Example: Email off and Mobile on gives false | true = true.
                pnlSettings_Notify_SMTP.Enabled = chkSettings_Notify_Email.Checked | chkSettings_Notify_Mobile.Checked;
                Main_Settings_Save(false);
                // The flags are read from USER after the save, so they match what was just stored,
                // not the raw check boxes.
                m_bSendMessages_Email = USER.Notify_Email_Enabled;
                m_bSendMessages_Mobile = USER.Notify_Mobile_Enabled;
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - chkSettings_Notify_EmailMobile_General_Click", ex, !m_bIsTaskbarMode);
            }
        }

        private void cboSettings_Selected(object sender, EventArgs e)
        {
            try
            {
                // The sender decides the extra work. Every combo box, this one included, still
                // reaches the save at the end.
                if (sender == cboSettings_Notify_Mobile_Carrier)
                {
                    // The address label holds the carrier's e-mail-to-text domain, which
                    // Main_Settings_Save appends to the number. "Other" takes a full address typed
                    // into the number box instead.
                    string sDomain = "";
                    // The SelectedIndex is cast straight to the carrier enum, so the combo's item
                    // order must match the enum order.
                    switch ((enumMobile_CarrierName)cboSettings_Notify_Mobile_Carrier.SelectedIndex)
                    {
                        case enumMobile_CarrierName.ATT: sDomain = "@txt.att.net"; break;
                        case enumMobile_CarrierName.Alltel: sDomain = "@message.alltel.com"; break;
                        case enumMobile_CarrierName.SprintPCS: sDomain = "@messaging.sprintpcs.com"; break;
                        case enumMobile_CarrierName.SprintNextel: sDomain = "@page.nextel.com"; break;
                        case enumMobile_CarrierName.TMobile: sDomain = "@tmomail.net"; break;
                        case enumMobile_CarrierName.USCellular: sDomain = "@email.uscc.net"; break;
                        case enumMobile_CarrierName.Verizon: sDomain = "@vtext.com"; break;
                        case enumMobile_CarrierName.VirginMobileUSA: sDomain = "@vmobl.com"; break;
                    }
                    // The label stays empty for Other and for any index that has no case above.
                    lblSettings_Notify_Mobile_Address.Text = sDomain;
                    // With no domain the label is hidden, so the number box reads as a full
                    // address.
                    lblSettings_Notify_Mobile_Address.Visible = (sDomain.Length > 0);
                }
                else if (sender == cboSettings_Application_Reports_MeasurementUnits && !m_bDoSkip_EventHandlerCode)
                {
                    // A change of units alters every downloaded report, so it forces a full
                    // update. This is skipped while the flag is on, so Main_Settings_Load setting
                    // the index does not trigger one.
                    UPDATER.DoAllTasks = true;
                }

                // Runs for every combo box, including the carrier box above.
                Main_Settings_Save(false);
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - cboSettings_Selected", ex, !m_bIsTaskbarMode);
            }
        }

        #endregion

        #region "Settings - Methods"

        /// <summary>
        /// The reverse of Main_Settings_Save: every settings control is set from its USER value.
        /// Event handlers are skipped meanwhile, so nothing is saved half-loaded.
        /// </summary>
        private void Main_Settings_Load()
        {
            // Keeps the caller's flag value so nested loads (for example from a restore) leave it
            // as they found it when they finish.
            bool bDoSkip_EventHandlerCode = m_bDoSkip_EventHandlerCode;
            // While the flag is on, handlers raised by the assignments below skip their side
            // effects, such as forcing a full update.
            m_bDoSkip_EventHandlerCode = true;

            try
            {
                // Settings - Application
                chkSettings_Application_LaunchWhenWindowsStarts.Checked = USER.Application_LaunchWhenWindowsStarts;
                chkSettings_Application_CloseButtonMinimizesToTaskbarMode.Checked = USER.Application_CloseButtonMinimizesToTaskbarMode;
                chkSettings_Application_PreserveScreenPositions.Checked = USER.Application_PreserveScreenPositions;
                chkSettings_Application_FeatureEnabled_Locations_UnitedStates.Checked = USER.Application_FeatureEnabled_Locations_UnitedStates;
                chkSettings_Application_ShowSplashScreenAtStartup.Checked = USER.Application_ShowSplashScreenAtStartup;
                // Startup mode 0 selects Full. Any other value selects Taskbar, so an unexpected
                // stored value still checks one of the two buttons.
                if (USER.Application_StartupMode == 0) { optSettings_Application_StartupModeFull.Checked = true; } else { optSettings_Application_StartupModeTaskbar.Checked = true; }
                chkSettings_Application_TriggerAutoUpdateAtStartup.Checked = USER.Application_TriggerAutoUpdateAtStartup;
                // Assigning a NumericUpDown a value outside its Minimum..Maximum throws
                // ArgumentOutOfRangeException. The catch then reports it and every later control
                // in this method keeps its old value.
                numSettings_Application_UpdateInterval.Value = USER.Application_UpdateInterval;
                // An unchanged value raises no ValueChanged, which would leave the designer's
                // "xx updates per hour" on the label; with the flag on the handler saves nothing.
                numSettings_Application_UpdateInterval_ValueChanged(numSettings_Application_UpdateInterval, EventArgs.Empty);
                // SelectedIndex must lie between -1 and the item count minus one; a stored index
                // beyond that throws and ends the load in the catch.
                cboSettings_Application_Reports_MeasurementUnits.SelectedIndex = USER.Application_Reports_MeasurementUnits;

                // Settings - Retrieve
                chkSettings_Retrieve_Global_Earthquake.Checked = USER.Retrieve_Global_Earthquake;
                // The retrieve numerics below have the same range rule as the update interval
                // above.
                numSettings_Retrieve_Global_Earthquake_Magnitude.Value = USER.Retrieve_Global_Earthquake_MagnitudeMinimum;
                chkSettings_Retrieve_Global_Tsunami.Checked = USER.Retrieve_Global_Tsunami;
                chkSettings_Retrieve_Global_Volcano.Checked = USER.Retrieve_Global_Volcano;
                chkSettings_Retrieve_Global_Tropical.Checked = USER.Retrieve_Global_Tropical;
                chkSettings_Retrieve_Global_Tropical_NorthAtlantic.Checked = USER.Retrieve_Global_Tropical_NorthAtlantic;
                chkSettings_Retrieve_Global_Tropical_EasternPacific.Checked = USER.Retrieve_Global_Tropical_EasternPacific;
                chkSettings_Retrieve_Global_Tropical_CentralPacific.Checked = USER.Retrieve_Global_Tropical_CentralPacific;
                chkSettings_Retrieve_Global_Tropical_WesternPacific.Checked = USER.Retrieve_Global_Tropical_WesternPacific;
                chkSettings_Retrieve_Global_Tropical_SouthPacific.Checked = USER.Retrieve_Global_Tropical_SouthPacific;
                chkSettings_Retrieve_Global_Tropical_IndianOcean.Checked = USER.Retrieve_Global_Tropical_IndianOcean;
                chkSettings_Retrieve_UnitedStates_SevereWeather.Checked = USER.Retrieve_UnitedStates_SevereWeather;
                chkSettings_Retrieve_UnitedStates_Volcano.Checked = USER.Retrieve_UnitedStates_Volcano;
                chkSettings_Retrieve_UnitedStates_Fire.Checked = USER.Retrieve_UnitedStates_Fire;
                chkSettings_Retrieve_UnitedStates_Landslide.Checked = USER.Retrieve_UnitedStates_Landslide;
                chkSettings_Retrieve_Locations_Global_Weather_CurrentConditions.Checked = USER.Retrieve_Locations_Global_Weather_CurrentConditions;
                chkSettings_Retrieve_Locations_Global_Weather_LocalForecast.Checked = USER.Retrieve_Locations_Global_Weather_LocalForecast;
                chkSettings_Retrieve_Locations_Global_Weather_Images.Checked = USER.Retrieve_Locations_Global_Weather_Images;
                chkSettings_Retrieve_Locations_Global_Earthquake.Checked = USER.Retrieve_Locations_Global_Earthquake;
                numSettings_Retrieve_Locations_Global_Earthquake_Magnitude.Value = USER.Retrieve_Locations_Global_Earthquake_MagnitudeMinimum;
                numSettings_Retrieve_Locations_Global_Earthquake_Distance.Value = USER.Retrieve_Locations_Global_Earthquake_DistanceMaximum;
                chkSettings_Retrieve_Locations_UnitedStates_Weather_Alerts.Checked = USER.Retrieve_Locations_UnitedStates_Weather_Alerts;
                chkSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions.Checked = USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions;
                chkSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast.Checked = USER.Retrieve_Locations_UnitedStates_Weather_LocalForecast;
                // Source 1 selects NWS. Any other stored value selects the WFY option.
                if (USER.Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source == 1) { optSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source_NWS.Checked = true; } else { optSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source_WFY.Checked = true; }
                chkSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion.Checked = USER.Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion;
                chkSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook.Checked = USER.Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook;
                chkSettings_Retrieve_Locations_UnitedStates_Weather_Images.Checked = USER.Retrieve_Locations_UnitedStates_Weather_Images;
                chkSettings_Retrieve_Locations_UnitedStates_Earthquake.Checked = USER.Retrieve_Locations_UnitedStates_Earthquake;
                numSettings_Retrieve_Locations_UnitedStates_Earthquake_Magnitude.Value = USER.Retrieve_Locations_UnitedStates_Earthquake_MagnitudeMinimum;
                numSettings_Retrieve_Locations_UnitedStates_Earthquake_Distance.Value = USER.Retrieve_Locations_UnitedStates_Earthquake_DistanceMaximum;
                chkSettings_Retrieve_Locations_UnitedStates_FireOther.Checked = USER.Retrieve_Locations_UnitedStates_FireOther;
                numSettings_Retrieve_Locations_UnitedStates_FireOther_Distance.Value = USER.Retrieve_Locations_UnitedStates_FireOther_DistanceMaximum;
                numSettings_Retrieve_Locations_UnitedStates_FireOther_IncidentReportAge.Value = USER.Retrieve_Locations_UnitedStates_FireOther_IncidentReportAgeMaximum;

                // Settings - Notify - Visual
                chkSettings_Notify_Visual.Checked = USER.Notify_Visual_Enabled;
                chkSettings_Notify_Visual_ChangeTaskbarIconForAlerts.Checked = USER.Notify_Visual_ChangeTaskbarIconForAlerts;
                chkSettings_Notify_Visual_DisplayInformationWindow.Checked = USER.Notify_Visual_DisplayInformationWindow;
                cboSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.SelectedIndex = USER.Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary;
                chkSettings_Notify_Visual_DisplayNotifcationWindow.Checked = USER.Notify_Visual_DisplayNotificationWindow;
                numSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.Value = USER.Notify_Visual_DisplayNotificationWindow_MaximumAlertsToDisplay;
                numSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.Value = USER.Notify_Visual_DisplayNotificationWindow_HowLongToDisplay;
                chkSettings_Notify_Visual_AutoSwitchToMostSignificantAlert.Checked = USER.Notify_Visual_AutoSwitchToMostSignificantAlert;

                // Settings - Notify - Sound (the label keeps the full path in Tag and shows the
                // file name, as oFileOpenDialog_OK_Click sets it)
                chkSettings_Notify_Sound.Checked = USER.Notify_Sound_Enabled;
                chkSettings_Notify_Sound_Tsunami.Checked = USER.Notify_Sound_Tsunami_Enabled;
                lblSettings_Notify_Sound_Tsunami_File.Tag = USER.Notify_Sound_Tsunami_File;
                // The label shows the text after the last backslash. Example:
                // "C:\Sounds\alarm.wav" gives "alarm.wav"; a value with no backslash gives
                // LastIndexOf -1, so Substring(0) shows the whole value.
                lblSettings_Notify_Sound_Tsunami_File.Text = USER.Notify_Sound_Tsunami_File.Substring(USER.Notify_Sound_Tsunami_File.LastIndexOf("\\") + 1);
                numSettings_Notify_Sound_Tsunami_Frequency.Value = USER.Notify_Sound_Tsunami_PlayFrequency;
                chkSettings_Notify_Sound_Earthquake.Checked = USER.Notify_Sound_Earthquake_Enabled;
                lblSettings_Notify_Sound_Earthquake_File.Tag = USER.Notify_Sound_Earthquake_File;
                lblSettings_Notify_Sound_Earthquake_File.Text = USER.Notify_Sound_Earthquake_File.Substring(USER.Notify_Sound_Earthquake_File.LastIndexOf("\\") + 1);
                numSettings_Notify_Sound_Earthquake_Frequency.Value = USER.Notify_Sound_Earthquake_PlayFrequency;
                chkSettings_Notify_Sound_Volcano.Checked = USER.Notify_Sound_Volcano_Enabled;
                lblSettings_Notify_Sound_Volcano_File.Tag = USER.Notify_Sound_Volcano_File;
                lblSettings_Notify_Sound_Volcano_File.Text = USER.Notify_Sound_Volcano_File.Substring(USER.Notify_Sound_Volcano_File.LastIndexOf("\\") + 1);
                numSettings_Notify_Sound_Volcano_Frequency.Value = USER.Notify_Sound_Volcano_PlayFrequency;
                chkSettings_Notify_Sound_Tornado.Checked = USER.Notify_Sound_Tornado_Enabled;
                lblSettings_Notify_Sound_Tornado_File.Tag = USER.Notify_Sound_Tornado_File;
                lblSettings_Notify_Sound_Tornado_File.Text = USER.Notify_Sound_Tornado_File.Substring(USER.Notify_Sound_Tornado_File.LastIndexOf("\\") + 1);
                numSettings_Notify_Sound_Tornado_Frequency.Value = USER.Notify_Sound_Tornado_PlayFrequency;
                chkSettings_Notify_Sound_Weather.Checked = USER.Notify_Sound_Weather_Enabled;
                lblSettings_Notify_Sound_Weather_File.Tag = USER.Notify_Sound_Weather_File;
                lblSettings_Notify_Sound_Weather_File.Text = USER.Notify_Sound_Weather_File.Substring(USER.Notify_Sound_Weather_File.LastIndexOf("\\") + 1);
                numSettings_Notify_Sound_Weather_Frequency.Value = USER.Notify_Sound_Weather_PlayFrequency;

                // Settings - Notify - Email
                chkSettings_Notify_Email.Checked = USER.Notify_Email_Enabled;
                txtSettings_Notify_Email_Address.Text = USER.Notify_Email_Address;
                chkSettings_Notify_Email_Global_Earthquake.Checked = USER.Notify_Email_Global_Earthquake;
                numSettings_Notify_Email_Global_Earthquake_Minimum.Value = USER.Notify_Email_Global_Earthquake_Minimum;
                chkSettings_Notify_Email_Global_Tsunami.Checked = USER.Notify_Email_Global_Tsunami;
                cboSettings_Notify_Email_Global_Tsunami_Minimum.SelectedIndex = USER.Notify_Email_Global_Tsunami_Minimum;
                chkSettings_Notify_Email_Global_Volcano.Checked = USER.Notify_Email_Global_Volcano;
                chkSettings_Notify_Email_Global_TropicalCyclone.Checked = USER.Notify_Email_Global_TropicalCyclone;
                cboSettings_Notify_Email_Global_TropicalCyclone_Minimum.SelectedIndex = USER.Notify_Email_Global_TropicalCyclone_Minimum;
                chkSettings_Notify_Email_UnitedStates_SevereWeather.Checked = USER.Notify_Email_UnitedStates_SevereWeather;
                cboSettings_Notify_Email_UnitedStates_SevereWeather_Minimum.SelectedIndex = USER.Notify_Email_UnitedStates_SevereWeather_Minimum;
                chkSettings_Notify_Email_UnitedStates_Volcano.Checked = USER.Notify_Email_UnitedStates_Volcano;
                cboSettings_Notify_Email_UnitedStates_Volcano_Minimum.SelectedIndex = USER.Notify_Email_UnitedStates_Volcano_Minimum;
                chkSettings_Notify_Email_UnitedStates_Landslide.Checked = USER.Notify_Email_UnitedStates_Landslide;
                chkSettings_Notify_Email_Locations_Earthquake.Checked = USER.Notify_Email_Locations_Earthquake;
                numSettings_Notify_Email_Locations_Earthquake_Minimum.Value = USER.Notify_Email_Locations_Earthquake_Minimum;
                chkSettings_Notify_Email_LocationsUS_Weather.Checked = USER.Notify_Email_LocationsUS_Weather;
                cboSettings_Notify_Email_LocationsUS_Weather_Minimum.SelectedIndex = USER.Notify_Email_LocationsUS_Weather_Minimum;
                chkSettings_Notify_Email_LocationsUS_FireOther.Checked = USER.Notify_Email_LocationsUS_FireOther;
                cboSettings_Notify_Email_LocationsUS_FireOther_Minimum.SelectedIndex = USER.Notify_Email_LocationsUS_FireOther_Minimum;

                // Settings - Notify - Mobile (the carrier goes first: its handler sets the domain
                // label that Main_Settings_Save appended to the number)
                chkSettings_Notify_Mobile.Checked = USER.Notify_Mobile_Enabled;
                // Setting the index runs cboSettings_Selected, which fills the domain label that
                // the next line relies on.
                cboSettings_Notify_Mobile_Carrier.SelectedIndex = USER.Notify_Mobile_Carrier;
                // With no domain (carrier Other) the stored value is a full address and is shown
                // as it is. Otherwise the domain is cut out, so "number@domain" shows only the
                // number.
                if (lblSettings_Notify_Mobile_Address.Text.Length == 0) { txtSettings_Notify_Mobile_Number.Text = USER.Notify_Mobile_NumberAddress; }
                else { txtSettings_Notify_Mobile_Number.Text = USER.Notify_Mobile_NumberAddress.Replace(lblSettings_Notify_Mobile_Address.Text, ""); }
                chkSettings_Notify_Mobile_SupportMMS.Checked = USER.Notify_Mobile_SupportMMS;
                chkSettings_Notify_Mobile_Global_Earthquake.Checked = USER.Notify_Mobile_Global_Earthquake;
                numSettings_Notify_Mobile_Global_Earthquake_Minimum.Value = USER.Notify_Mobile_Global_Earthquake_Minimum;
                chkSettings_Notify_Mobile_Global_Tsunami.Checked = USER.Notify_Mobile_Global_Tsunami;
                chkSettings_Notify_Mobile_UnitedStates_Volcano.Checked = USER.Notify_Mobile_UnitedStates_Volcano;
                chkSettings_Notify_Mobile_LocationsUS_Earthquake.Checked = USER.Notify_Mobile_LocationsUS_Earthquake;
                numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum.Value = USER.Notify_Mobile_LocationsUS_Earthquake_Minimum;
                chkSettings_Notify_Mobile_LocationsUS_Tornado.Checked = USER.Notify_Mobile_LocationsUS_Tornado;

                // Settings - Notify - Setup
                txtSettings_Notify_EmailMobile_SMTP_Server.Text = USER.Notify_EmailMobile_SMTP_Server;
                txtSettings_Notify_EmailMobile_SMTP_Port.Text = USER.Notify_EmailMobile_SMTP_Port;
                chkSettings_Notify_EmailMobile_SMTP_EnableSSL.Checked = USER.Notify_EmailMobile_SMTP_EnableSSL;
                txtSettings_Notify_EmailMobile_SMTP_UserName.Text = USER.Notify_EmailMobile_SMTP_UserName;
                // The password is placed in the text box as stored in USER.
                txtSettings_Notify_EmailMobile_SMTP_Password.Text = USER.Notify_EmailMobile_SMTP_Password;

                // Panels follow their master check boxes; the send flags follow the settings.
                pnlSettings_Notify_Visual.Enabled = chkSettings_Notify_Visual.Checked;
                pnlSettings_Notify_Sound.Enabled = chkSettings_Notify_Sound.Checked;
                pnlSettings_Notify_Email.Enabled = chkSettings_Notify_Email.Checked;
                pnlSettings_Notify_Mobile.Enabled = chkSettings_Notify_Mobile.Checked;
                pnlSettings_Notify_SMTP.Enabled = chkSettings_Notify_Email.Checked | chkSettings_Notify_Mobile.Checked;
                // The send flags, read by Main_PostUpdateTasks, are refreshed from the loaded
                // settings, as the Email/Mobile handler does.
                m_bSendMessages_Email = USER.Notify_Email_Enabled;
                m_bSendMessages_Mobile = USER.Notify_Mobile_Enabled;
                // Runs last, so the grey-out reads the check boxes after all of them have been
                // loaded.
                Settings_Retrieve_UpdateUserInterface();
            }
            catch (Exception ex)
            {
                // The third argument is false here, unlike the other handlers in this file,
                // whatever the taskbar mode.
                Program.HandleTheError("frmMain - Main_Settings_Load", ex, false);
            }

            // Restored after the catch, so the flag goes back to the caller's value even when a
            // load step throws.
            m_bDoSkip_EventHandlerCode = bDoSkip_EventHandlerCode;
        }

        /// <summary>
        /// Greys out every retrieve option whose check box is off. The U.S. location options also
        /// need the U.S. locations feature, like the Enable/Disable ALL link.
        /// </summary>
        private void Settings_Retrieve_UpdateUserInterface()
        {
            try
            {
                // Read from the check box rather than USER, so the grey-out follows the box
                // straight away during a click.
                bool bUS = chkSettings_Application_FeatureEnabled_Locations_UnitedStates.Checked;

                // Global
                bool b = chkSettings_Retrieve_Global_Earthquake.Checked;
                // Each option's label, value box and legend link share the result of its check
                // box; b is reused from one group to the next.
                lblSettings_Retrieve_Global_Earthquake.Enabled = b;
                lblSettings_Retrieve_Global_Earthquake_Magnitude.Enabled = b;
                numSettings_Retrieve_Global_Earthquake_Magnitude.Enabled = b;
                // The legend is a single link, so Links[0] is its only link area.
                linkSettings_Retrieve_Global_Earthquake_Legend.Links[0].Enabled = b;
                lblSettings_Retrieve_Global_Tsunami.Enabled = chkSettings_Retrieve_Global_Tsunami.Checked;
                linkSettings_Retrieve_Global_Tsunami_Legend.Links[0].Enabled = chkSettings_Retrieve_Global_Tsunami.Checked;
                lblSettings_Retrieve_Global_Volcano.Enabled = chkSettings_Retrieve_Global_Volcano.Checked;
                linkSettings_Retrieve_Global_Volcano_Legend.Links[0].Enabled = chkSettings_Retrieve_Global_Volcano.Checked;
                // When Tropical is off, the region check boxes are disabled as well as their
                // labels, so regions cannot be picked under a switched-off parent.
                b = chkSettings_Retrieve_Global_Tropical.Checked;
                lblSettings_Retrieve_Global_Tropical.Enabled = b;
                linkSettings_Retrieve_Global_Tropical_Legend.Links[0].Enabled = b;
                lblSettings_Retrieve_Global_Tropical_Regions.Enabled = b;
                lblSettings_Retrieve_Global_Tropical_Regions_Info.Enabled = b;
                chkSettings_Retrieve_Global_Tropical_NorthAtlantic.Enabled = b;
                lblSettings_Retrieve_Global_Tropical_NorthAtlantic.Enabled = b;
                chkSettings_Retrieve_Global_Tropical_EasternPacific.Enabled = b;
                lblSettings_Retrieve_Global_Tropical_EasternPacific.Enabled = b;
                chkSettings_Retrieve_Global_Tropical_CentralPacific.Enabled = b;
                lblSettings_Retrieve_Global_Tropical_CentralPacific.Enabled = b;
                chkSettings_Retrieve_Global_Tropical_WesternPacific.Enabled = b;
                lblSettings_Retrieve_Global_Tropical_WesternPacific.Enabled = b;
                chkSettings_Retrieve_Global_Tropical_SouthPacific.Enabled = b;
                lblSettings_Retrieve_Global_Tropical_SouthPacific.Enabled = b;
                chkSettings_Retrieve_Global_Tropical_IndianOcean.Enabled = b;
                lblSettings_Retrieve_Global_Tropical_IndianOcean.Enabled = b;

                // United States
                lblSettings_Retrieve_UnitedStates_SevereWeather.Enabled = chkSettings_Retrieve_UnitedStates_SevereWeather.Checked;
                lblSettings_Retrieve_UnitedStates_Volcano.Enabled = bUS & chkSettings_Retrieve_UnitedStates_Volcano.Checked;
                linkSettings_Retrieve_UnitedStates_Volcano_Legend.Links[0].Enabled = chkSettings_Retrieve_UnitedStates_Volcano.Checked;
                lblSettings_Retrieve_UnitedStates_Fire.Enabled = chkSettings_Retrieve_UnitedStates_Fire.Checked;
                lblSettings_Retrieve_UnitedStates_Landslide.Enabled = chkSettings_Retrieve_UnitedStates_Landslide.Checked;

                // Locations - Global
                lblSettings_Retrieve_Locations_Global_Weather_CurrentConditions.Enabled = chkSettings_Retrieve_Locations_Global_Weather_CurrentConditions.Checked;
                lblSettings_Retrieve_Locations_Global_Weather_LocalForecast.Enabled = chkSettings_Retrieve_Locations_Global_Weather_LocalForecast.Checked;
                lblSettings_Retrieve_Locations_Global_Weather_Images.Enabled = chkSettings_Retrieve_Locations_Global_Weather_Images.Checked;
                b = chkSettings_Retrieve_Locations_Global_Earthquake.Checked;
                lblSettings_Retrieve_Locations_Global_Earthquake.Enabled = b;
                lblSettings_Retrieve_Locations_Global_Earthquake_Magnitude.Enabled = b;
                numSettings_Retrieve_Locations_Global_Earthquake_Magnitude.Enabled = b;
                lblSettings_Retrieve_Locations_Global_Earthquake_Distance1.Enabled = b;
                lblSettings_Retrieve_Locations_Global_Earthquake_Distance2.Enabled = b;
                numSettings_Retrieve_Locations_Global_Earthquake_Distance.Enabled = b;
                linkSettings_Retrieve_Locations_Global_Earthquake_Legend.Links[0].Enabled = b;

                // Locations - United States
                chkSettings_Retrieve_Locations_UnitedStates_Weather_Alerts.Enabled = bUS;
                chkSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions.Enabled = bUS;
                chkSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast.Enabled = bUS;
                chkSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion.Enabled = bUS;
                chkSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook.Enabled = bUS;
                chkSettings_Retrieve_Locations_UnitedStates_Weather_Images.Enabled = bUS;
                chkSettings_Retrieve_Locations_UnitedStates_Earthquake.Enabled = bUS;
                chkSettings_Retrieve_Locations_UnitedStates_FireOther.Enabled = bUS;
                // Example: feature on and Alerts unchecked gives true & false = false, so the
                // label and the legend are greyed out.
                b = bUS & chkSettings_Retrieve_Locations_UnitedStates_Weather_Alerts.Checked;
                lblSettings_Retrieve_Locations_UnitedStates_Weather_Alerts.Enabled = b;
                linkSettings_Retrieve_Locations_UnitedStates_Weather_Legend.Links[0].Enabled = b;
                lblSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions.Enabled = bUS & chkSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions.Checked;
                b = bUS & chkSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast.Checked;
                lblSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast.Enabled = b;
                // Both source buttons follow the Local Forecast box, so the source can only be
                // changed while forecasts are retrieved.
                optSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source_NWS.Enabled = b;
                optSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source_WFY.Enabled = b;
                lblSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion.Enabled = bUS & chkSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion.Checked;
                lblSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook.Enabled = bUS & chkSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook.Checked;
                lblSettings_Retrieve_Locations_UnitedStates_Weather_Images.Enabled = bUS & chkSettings_Retrieve_Locations_UnitedStates_Weather_Images.Checked;
                b = bUS & chkSettings_Retrieve_Locations_UnitedStates_Earthquake.Checked;
                lblSettings_Retrieve_Locations_UnitedStates_Earthquake.Enabled = b;
                lblSettings_Retrieve_Locations_UnitedStates_Earthquake_Magnitude.Enabled = b;
                numSettings_Retrieve_Locations_UnitedStates_Earthquake_Magnitude.Enabled = b;
                lblSettings_Retrieve_Locations_UnitedStates_Earthquake_Distance1.Enabled = b;
                lblSettings_Retrieve_Locations_UnitedStates_Earthquake_Distance2.Enabled = b;
                numSettings_Retrieve_Locations_UnitedStates_Earthquake_Distance.Enabled = b;
                linkSettings_Retrieve_Locations_UnitedStates_Earthquake_Legend.Links[0].Enabled = b;
                // The fire group greys out the distance and report-age boxes together with their
                // label pairs.
                b = bUS & chkSettings_Retrieve_Locations_UnitedStates_FireOther.Checked;
                lblSettings_Retrieve_Locations_UnitedStates_FireOther.Enabled = b;
                lblSettings_Retrieve_Locations_UnitedStates_FireOther_Distance1.Enabled = b;
                numSettings_Retrieve_Locations_UnitedStates_FireOther_Distance.Enabled = b;
                lblSettings_Retrieve_Locations_UnitedStates_FireOther_Distance2.Enabled = b;
                lblSettings_Retrieve_Locations_UnitedStates_FireOther_IncidentReportAge1.Enabled = b;
                numSettings_Retrieve_Locations_UnitedStates_FireOther_IncidentReportAge.Enabled = b;
                lblSettings_Retrieve_Locations_UnitedStates_FireOther_IncidentReportAge2.Enabled = b;
                linkSettings_Retrieve_Locations_UnitedStates_FireOther_Legend.Links[0].Enabled = b;
            }
            catch (Exception ex)
            {
                // Errors are shown in a window only when the form is not in taskbar mode.
                Program.HandleTheError("frmMain - Settings_Retrieve_UpdateUserInterface", ex, !m_bIsTaskbarMode);
            }
        }

        /// <summary>
        /// Fills the global location screen from the selected global location, ready for renaming
        /// or removal. With no valid selection the screen is reset.
        /// </summary>
        private void Settings_Location_Global_Load()
        {
            try
            {
                // The index is the position of the location in USER.Locations_Global that the
                // screen tree selected.
                int iIndex = m_iCurrentPosition_Location_Global_Index;
                // An index of -1 or one past the end of the list clears the screen and returns,
                // instead of throwing on the list access below.
                if (iIndex < 0 || iIndex >= USER.Locations_Global.Count) { Settings_ResetScreen_Locations_Global(); return; }

                // The selected location's values are copied into the m_sLocation_Global_* fields,
                // which the other location handlers read for rename and restore.
                Location oLocation = USER.Locations_Global[iIndex];
                m_sLocation_Global_LocationName = oLocation.LocationName;
                m_sLocation_Global_PlaceName = oLocation.PlaceName;
                m_sLocation_Global_CountryName = oLocation.CountryName;
                m_sLocation_Global_TimeZone = oLocation.TimeZone;
                m_sLocation_Global_Latitude = oLocation.Latitude;
                m_sLocation_Global_Longitude = oLocation.Longitude;
                m_sLocation_Global_Elevation = oLocation.Elevation;
                m_sLocation_Global_LocationID = oLocation.LocationID;

                // The search box and its link are disabled while an existing location is shown, so
                // a search cannot replace the values of a saved location.
                txtSettings_Locations_Global_Search.Text = "";
                txtSettings_Locations_Global_Search.Enabled = false;
                linkSettings_Locations_Global_Search.Links[0].Enabled = false;
                // Only the name is editable; all other values appear in read-only labels.
                txtSettings_Locations_Global_LocationName_Value.Text = m_sLocation_Global_LocationName;
                txtSettings_Locations_Global_LocationName_Value.Enabled = true;
                lblSettings_Locations_Global_PlaceName_Value.Text = m_sLocation_Global_PlaceName;
                lblSettings_Locations_Global_CountryName_Value.Text = m_sLocation_Global_CountryName;
                lblSettings_Locations_Global_TimeZone_Value.Text = m_sLocation_Global_TimeZone;
                lblSettings_Locations_Global_Latitude_Value.Text = m_sLocation_Global_Latitude;
                lblSettings_Locations_Global_Longitude_Value.Text = m_sLocation_Global_Longitude;
                lblSettings_Locations_Global_Elevation_Value.Text = m_sLocation_Global_Elevation;
                lblSettings_Locations_Global_LocationID_Value.Text = m_sLocation_Global_LocationID;

                // An enabled New link marks an existing location as the one being edited.
                linkSettings_Locations_Global_RestoreDefaultLocationName.Links[0].Enabled = true;
                linkSettings_Locations_Global_NewLocation.Links[0].Enabled = true;
                // Add stays disabled because the location is already in the list.
                linkSettings_Locations_Global_AddLocation.Links[0].Enabled = false;
                linkSettings_Locations_Global_RemoveLocation.Links[0].Enabled = true;
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Settings_Location_Global_Load", ex, !m_bIsTaskbarMode);
            }
        }

        /// <summary>
        /// Fills the U.S. location screen from the selected U.S. location. With no valid selection
        /// the screen is left as it is (Settings_ResetScreen_Locations_UnitedStates handles the
        /// empty list and calls back into Content_Settings).
        /// </summary>
        private void Settings_Location_UnitedStates_Load()
        {
            try
            {
                // The U.S. list's counterpart of the global index.
                int iIndex = m_iCurrentPosition_Location_UnitedStates_Index;
                // An invalid index returns quietly; unlike the global load, the screen is not
                // reset here.
                if (iIndex < 0 || iIndex >= USER.Locations_UnitedStates.Count) { return; }

                Location oLocation = USER.Locations_UnitedStates[iIndex];
                m_sLocation_UnitedStates_LocationName = oLocation.LocationName;
                m_sLocation_UnitedStates_PlaceName = oLocation.PlaceName;
                m_sLocation_UnitedStates_LocalityFIPS = oLocation.LocalityFIPS;
                m_sLocation_UnitedStates_LocalityName = oLocation.LocalityName;
                m_sLocation_UnitedStates_StateCode = oLocation.StateCode;
                m_sLocation_UnitedStates_StateName = oLocation.StateName;
                m_sLocation_UnitedStates_TimeZone = oLocation.TimeZone;
                m_sLocation_UnitedStates_Latitude = oLocation.Latitude;
                m_sLocation_UnitedStates_Longitude = oLocation.Longitude;
                m_sLocation_UnitedStates_Elevation = oLocation.Elevation;
                m_sLocation_UnitedStates_WeatherOfficeCode = oLocation.WeatherOfficeCode;
                m_sLocation_UnitedStates_WeatherOfficeLocation = oLocation.WeatherOfficeLocation;
                m_sLocation_UnitedStates_WeatherZoneCode = oLocation.WeatherZoneCode;
                m_sLocation_UnitedStates_WeatherZoneName = oLocation.WeatherZoneName;
                m_sLocation_UnitedStates_RadarStationCode = oLocation.RadarStationCode;
                m_sLocation_UnitedStates_RadarStationLocation = oLocation.RadarStationLocation;

                // The search is locked while an existing location is shown, as on the global
                // screen.
                txtSettings_Locations_UnitedStates_Search.Text = "";
                txtSettings_Locations_UnitedStates_Search.Enabled = false;
                linkSettings_Locations_UnitedStates_Search.Links[0].Enabled = false;
                txtSettings_Locations_UnitedStates_LocationName_Value.Text = m_sLocation_UnitedStates_LocationName;
                txtSettings_Locations_UnitedStates_LocationName_Value.Enabled = true;
                // Shared with the search path, so loaded and found locations are shown the same
                // way.
                Settings_Location_UnitedStates_ShowValues();

                linkSettings_Locations_UnitedStates_RestoreDefaultLocationName.Links[0].Enabled = true;
                linkSettings_Locations_UnitedStates_NewLocation.Links[0].Enabled = true;
                // Add is disabled because the location is already stored.
                linkSettings_Locations_UnitedStates_AddLocation.Links[0].Enabled = false;
                linkSettings_Locations_UnitedStates_RemoveLocation.Links[0].Enabled = true;
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Settings_Location_UnitedStates_Load", ex, !m_bIsTaskbarMode);
            }
        }

        /// <summary>
        /// Shows the m_sLocation_UnitedStates_* values in the U.S. location labels (shared by the
        /// load and the search). The state label holds the code, which the default name uses.
        /// </summary>
        private void Settings_Location_UnitedStates_ShowValues()
        {
            lblSettings_Locations_UnitedStates_PlaceName_Value.Text = m_sLocation_UnitedStates_PlaceName;
            // Shown as "name (code)". Example: LocalityName "Adams" with FIPS "001" shows "Adams
            // (001)".
            lblSettings_Locations_UnitedStates_Locality_Value.Text = m_sLocation_UnitedStates_LocalityName + " (" + m_sLocation_UnitedStates_LocalityFIPS + ")";
            // Only the state code is shown, not the state name.
            lblSettings_Locations_UnitedStates_State_Value.Text = m_sLocation_UnitedStates_StateCode;
            lblSettings_Locations_UnitedStates_TimeZone_Value.Text = m_sLocation_UnitedStates_TimeZone;
            lblSettings_Locations_UnitedStates_Latitude_Value.Text = m_sLocation_UnitedStates_Latitude;
            lblSettings_Locations_UnitedStates_Longitude_Value.Text = m_sLocation_UnitedStates_Longitude;
            lblSettings_Locations_UnitedStates_Elevation_Value.Text = m_sLocation_UnitedStates_Elevation;
            // The weather office and zone labels use the same "name (code)" pattern as the
            // locality.
            lblSettings_Locations_UnitedStates_WeatherOfficeLocation_Value.Text = m_sLocation_UnitedStates_WeatherOfficeLocation + " (" + m_sLocation_UnitedStates_WeatherOfficeCode + ")";
            lblSettings_Locations_UnitedStates_WeatherZone_Value.Text = m_sLocation_UnitedStates_WeatherZoneName + " (" + m_sLocation_UnitedStates_WeatherZoneCode + ")";
        }

        /// <summary>
        /// Runs a location search. One match fills the location screen (and m_sLocation_*) so it
        /// can be added; no match, an error, or several matches (which must be narrowed down)
        /// are reported in a message box.
        /// </summary>
        private void Settings_Locations_Search(bool bGlobal, string sSearchCriteria)
        {
            string sCaption = Program.g_oApplicationInfo.FileDescription + " - Location Search";
            // An empty search returns before the wait cursor is shown and before any request is
            // made.
            if (sSearchCriteria.Length == 0) { return; }

            // The search runs on the UI thread, so the wait cursor is all the user sees while
            // UPDATER fetches the results.
            Cursor = Cursors.WaitCursor;
            // bGlobal chooses the global or the U.S. search service. Both return one string that
            // the checks below sort into no match, error, several matches or one match.
            string sResult = bGlobal ? UPDATER.Locations_Global_Search(sSearchCriteria) : UPDATER.Locations_UnitedStates_Search(sSearchCriteria);
            Cursor = Cursors.Default;

            // An empty result is treated the same as the explicit no-match marker.
            if (sResult.Length == 0 || sResult == "<NO MATCHES FOUND>")
            {
                MessageBox.Show("No matches were found for " + sSearchCriteria.ToUpper() + ".", sCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Service errors start with "ERROR:"; the prefix is removed, and the rest is trimmed
            // and shown as a warning.
            if (sResult.StartsWith("ERROR:"))
            {
                MessageBox.Show(sResult.Replace("ERROR:", "").Trim(), sCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Several matches come back as "key|name" lines.
            if (sResult.Contains(Program.g_LF))
            {
                // Collects one name per line. The fields of a match are not kept, because nothing
                // is filled in until the search returns a single place.
                string sNames = "";
                // Splits on '\n' alone, so each line's piece is taken from text that may keep a
                // trailing carriage return.
                foreach (string sLine in sResult.Split('\n')) { sNames += Program.SubString_ExtractPiece(sLine, "|", "", true) + Program.g_LF; }
                MessageBox.Show("Several places match " + sSearchCriteria.ToUpper() + ":" + Program.g_LF + Program.g_LF + sNames + Program.g_LF + "Please search again with one of these names.", sCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A single match is one pipe-separated record. Too few fields would make an index
            // below throw, and the exception is not caught in this method.
            string[] saField = sResult.Split('|');
            if (bGlobal)
            {
                // "id|place|country|time zone|lat|lon|elevation"
                m_sLocation_Global_LocationID = saField[0];
                m_sLocation_Global_PlaceName = saField[1];
                m_sLocation_Global_CountryName = saField[2];
                m_sLocation_Global_TimeZone = saField[3];
                m_sLocation_Global_Latitude = saField[4];
                m_sLocation_Global_Longitude = saField[5];
                m_sLocation_Global_Elevation = saField[6];
                // The default name skips a repeated country. Example: place "Paris" with country
                // "France" gives "Paris, France"; place and country both "Singapore" give just
                // "Singapore".
                m_sLocation_Global_LocationName = (m_sLocation_Global_PlaceName == m_sLocation_Global_CountryName) ? m_sLocation_Global_PlaceName : m_sLocation_Global_PlaceName + ", " + m_sLocation_Global_CountryName;

                lblSettings_Locations_Global_PlaceName_Value.Text = m_sLocation_Global_PlaceName;
                lblSettings_Locations_Global_CountryName_Value.Text = m_sLocation_Global_CountryName;
                lblSettings_Locations_Global_TimeZone_Value.Text = m_sLocation_Global_TimeZone;
                lblSettings_Locations_Global_Latitude_Value.Text = m_sLocation_Global_Latitude;
                lblSettings_Locations_Global_Longitude_Value.Text = m_sLocation_Global_Longitude;
                lblSettings_Locations_Global_Elevation_Value.Text = m_sLocation_Global_Elevation;
                lblSettings_Locations_Global_LocationID_Value.Text = m_sLocation_Global_LocationID;
                txtSettings_Locations_Global_LocationName_Value.Text = m_sLocation_Global_LocationName;
                txtSettings_Locations_Global_LocationName_Value.Enabled = true;
                // The New link stays disabled: the found place is pending, not yet a location.
                // Remove then cancels the search (see linkSettings_Locations_Global_Click).
                linkSettings_Locations_Global_RestoreDefaultLocationName.Links[0].Enabled = true;
                // Add is enabled, so the pending place can be stored under the name in the text
                // box.
                linkSettings_Locations_Global_AddLocation.Links[0].Enabled = true;
                linkSettings_Locations_Global_RemoveLocation.Links[0].Enabled = true;
            }
            else
            {
                // "place|FIPS|locality|state code|state name|time zone|lat|lon|elevation|office
                // code|office name|zone code|zone name|radar code|radar location"
                m_sLocation_UnitedStates_PlaceName = saField[0];
                m_sLocation_UnitedStates_LocalityFIPS = saField[1];
                m_sLocation_UnitedStates_LocalityName = saField[2];
                m_sLocation_UnitedStates_StateCode = saField[3];
                m_sLocation_UnitedStates_StateName = saField[4];
                m_sLocation_UnitedStates_TimeZone = saField[5];
                m_sLocation_UnitedStates_Latitude = saField[6];
                m_sLocation_UnitedStates_Longitude = saField[7];
                m_sLocation_UnitedStates_Elevation = saField[8];
                m_sLocation_UnitedStates_WeatherOfficeCode = saField[9];
                m_sLocation_UnitedStates_WeatherOfficeLocation = saField[10];
                m_sLocation_UnitedStates_WeatherZoneCode = saField[11];
                m_sLocation_UnitedStates_WeatherZoneName = saField[12];
                m_sLocation_UnitedStates_RadarStationCode = saField[13];
                m_sLocation_UnitedStates_RadarStationLocation = saField[14];
                // The U.S. default name is always "place, state code". Example: "Springfield" with
                // "IL" gives "Springfield, IL".
                m_sLocation_UnitedStates_LocationName = m_sLocation_UnitedStates_PlaceName + ", " + m_sLocation_UnitedStates_StateCode;

                // Fills the read-only labels from the fields just set, before the editable name
                // box.
                Settings_Location_UnitedStates_ShowValues();
                txtSettings_Locations_UnitedStates_LocationName_Value.Text = m_sLocation_UnitedStates_LocationName;
                txtSettings_Locations_UnitedStates_LocationName_Value.Enabled = true;
                linkSettings_Locations_UnitedStates_RestoreDefaultLocationName.Links[0].Enabled = true;
                linkSettings_Locations_UnitedStates_AddLocation.Links[0].Enabled = true;
                linkSettings_Locations_UnitedStates_RemoveLocation.Links[0].Enabled = true;
            }
        }

        /// <summary>
        /// Returns true when the key must be discarded (the caller sets e.Handled). Control keys
        /// such as Backspace always pass.
        /// </summary>
        private bool Settings_RestrictInputOnTextBox(int iKeyChar, enumTextInputType iInputType)
        {
            // Characters below 32 are control keys; returning false lets Backspace and the like
            // through for every input type.
            if (iKeyChar < 32) { return false; }

            char cKey = (char)iKeyChar;
            // Each type adds its allowed punctuation to letters and digits. Types with no case
            // keep an empty string, so they allow only letters and digits.
            string sAllowed = "";
            switch (iInputType)
            {
                case enumTextInputType.Search_Location:
                    // Example for a location search: 'A', '5' and ',' pass, while ';' is blocked.
                    sAllowed = " ,.-'";
                    break;
                case enumTextInputType.Search_Google:
                    // A Google search also accepts double quotes, so phrases can be searched.
                    sAllowed = " ,.-'\"";
                    break;
                case enumTextInputType.Email_Address:
                    // Example for an e-mail address: "a.b+c@d-e.com" can be typed in full, while a
                    // space or '!' is blocked.
                    sAllowed = "@.-_+";
                    break;
                case enumTextInputType.Mobile_Number:
                    // With carrier "Other" the box takes a whole address, otherwise only digits.
                    if (cboSettings_Notify_Mobile_Carrier.SelectedIndex != (int)enumMobile_CarrierName.Other) { return !char.IsDigit(cKey); }
                    sAllowed = "@.-_+";
                    break;
                case enumTextInputType.SMTP_Port:
                    // The port box takes digits only, whatever the carrier.
                    return !char.IsDigit(cKey);
            }

            // True means the key is blocked: it is neither a letter or digit nor in the allowed
            // list.
            return !(char.IsLetterOrDigit(cKey) || sAllowed.IndexOf(cKey) >= 0);
        }

        /// <summary>
        /// True when the text has the form name@domain.tld.
        /// </summary>
        private bool Settings_Notify_ValidateEmailAddress(string sEmailAddress)
        {
            return Regex.IsMatch(sEmailAddress.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>
        /// Sends the messages of one type. A test message goes straight to the configured address
        /// and its outcome is shown. Otherwise the sent history is purged of old entries, the
        /// reports of the hazards selected in the settings are sent (the Main_Messages_Send_*
        /// methods skip those already in the history), and the history is saved.
        /// </summary>
        private void Main_Messages_Send(enumMessageType iMessageType, bool bIsTestMessage)
        {
            // The wait cursor stays on for the whole send. The test path and the final line put it
            // back, and the catch falls through to that final line.
            Cursor = Cursors.WaitCursor;

            try
            {
                string sTitle = Program.g_oApplicationInfo.FileDescription;
                // The SMTP user name doubles as the sender address on every message.
                string sSender = USER.Notify_EmailMobile_SMTP_UserName;
                // E-mail goes to the address box; mobile goes to the stored number with its
                // carrier domain.
                string sRecipient = (iMessageType == enumMessageType.Email) ? USER.Notify_Email_Address : USER.Notify_Mobile_NumberAddress;

                // A test message returns before the history is purged or saved, so testing never
                // changes the sent history.
                if (bIsTestMessage)
                {
                    // An empty result from SendEmail counts as success. Any other text is shown as
                    // the error.
                    string sResult = Program.SendEmail(sRecipient, sSender, sTitle + " - Test message", "This is a test message from " + sTitle + ".", "", false);
                    Cursor = Cursors.Default;
                    if (sResult.Length == 0) { MessageBox.Show("A test message was sent to " + sRecipient + ".", sTitle + " - Test Message", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                    else { MessageBox.Show(sResult, sTitle + " - Test Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                    return;
                }

                // Old history entries are purged against the last update time in UTC before
                // anything is sent.
                Main_Messages_SentHistory_PurgeObsolete(iMessageType, USER.Application_LastUpdated_DateTimeStamp.ToUniversalTime());

                switch (iMessageType)
                {
                    case enumMessageType.Email:
                        if (USER.Notify_Email_Global_Earthquake)
                        {
                            // Index -1 selects the global earthquake list rather than a location's
                            // list.
                            Main_Messages_Send_Email_Earthquake(sRecipient, sSender, sTitle + ": ", "", "Global overview", -1, USER.Notify_Email_Global_Earthquake_Minimum);
                        }
                        if (USER.Notify_Email_Locations_Earthquake)
                        {
                            // The global locations are numbered 0..Count-1, and the same index is
                            // passed on to pick each location's data.
                            for (int i = 0; i < USER.Locations_Global.Count; i++)
                            {
                                Main_Messages_Send_Email_Earthquake(sRecipient, sSender, sTitle + ": " + USER.Locations_Global[i].LocationName + " - ", "", "Global location", i, USER.Notify_Email_Locations_Earthquake_Minimum);
                            }
                            // U.S. locations use the same earthquake setting and minimum as global
                            // ones, with their own index range and key prefix.
                            for (int i = 0; i < USER.Locations_UnitedStates.Count; i++)
                            {
                                Main_Messages_Send_Email_Earthquake(sRecipient, sSender, sTitle + ": " + USER.Locations_UnitedStates[i].LocationName + " - ", "", "U.S. location", i, USER.Notify_Email_Locations_Earthquake_Minimum);
                            }
                        }
                        if (USER.Notify_Email_LocationsUS_Weather)
                        {
                            for (int i = 0; i < USER.Locations_UnitedStates.Count; i++)
                            {
                                // Each U.S. location gets a title prefix of the form "<title>:
                                // <location> - ", to which the alert name is appended.
                                Main_Messages_Send_Email_Weather(sRecipient, sSender, sTitle + ": " + USER.Locations_UnitedStates[i].LocationName + " - ", i);
                            }
                        }
                        // The tsunami minimum is used as it is: index 0 sends everything, while 2
                        // sends only watches and warnings.
                        if (USER.Notify_Email_Global_Tsunami) { Main_Messages_Send_Reports(iMessageType, sRecipient, sSender, sTitle + ": ", "Global overview", "Tsunami", USER.Data_Global_Tsunami, USER.Notify_Email_Global_Tsunami_Minimum); }
                        // Global volcano e-mails have a fixed minimum of 1, so reports at level 0
                        // (no activity, advisory or yellow code) are never sent.
                        if (USER.Notify_Email_Global_Volcano) { Main_Messages_Send_Reports(iMessageType, sRecipient, sSender, sTitle + ": ", "Global overview", "Volcano", USER.Data_Global_Volcano, 1); }
                        if (USER.Notify_Email_Global_TropicalCyclone) { Main_Messages_Send_Reports(iMessageType, sRecipient, sSender, sTitle + ": ", "Global overview", "Tropical Cyclone", USER.Data_Global_Tropical_Cyclone, USER.Notify_Email_Global_TropicalCyclone_Minimum); }
                        // The severe weather minimum is compared with levels 0 and 1: 1 sends only
                        // tornado watches, and 0 sends all watches.
                        if (USER.Notify_Email_UnitedStates_SevereWeather) { Main_Messages_Send_Reports(iMessageType, sRecipient, sSender, sTitle + ": ", "U.S. overview", "Severe Weather", USER.Data_UnitedStates_SevereWeather_Watch, USER.Notify_Email_UnitedStates_SevereWeather_Minimum); }
                        // The U.S. volcano combo index is shifted by one to match the levels.
                        // Example: index 0 becomes minimum 1, advisory or yellow and above; index
                        // 2 becomes 3, warning or red only.
                        if (USER.Notify_Email_UnitedStates_Volcano) { Main_Messages_Send_Reports(iMessageType, sRecipient, sSender, sTitle + ": ", "U.S. overview", "Volcano", USER.Data_UnitedStates_Volcano, USER.Notify_Email_UnitedStates_Volcano_Minimum + 1); }
                        // Landslide reports are always level 0, so a minimum of 0 sends every
                        // report.
                        if (USER.Notify_Email_UnitedStates_Landslide) { Main_Messages_Send_Reports(iMessageType, sRecipient, sSender, sTitle + ": ", "U.S. overview", "Landslide", USER.Data_UnitedStates_Landslide, 0); }
                        if (USER.Notify_Email_LocationsUS_FireOther)
                        {
                            for (int i = 0; i < USER.Locations_UnitedStates.Count; i++)
                            {
                                // Fire reports come from each U.S. location's own data, and the
                                // minimum is compared with levels 0 to 2.
                                Main_Messages_Send_Reports(iMessageType, sRecipient, sSender, sTitle + ": " + USER.Locations_UnitedStates[i].LocationName + " - ", "U.S. location", "Fire", USER.Locations_UnitedStates[i].Data_FireOther, USER.Notify_Email_LocationsUS_FireOther_Minimum);
                            }
                        }
                        break;

                    case enumMessageType.Mobile:
                        if (USER.Notify_Mobile_Global_Earthquake)
                        {
                            // Index -1 again selects the global earthquake list; mobile messages
                            // use the bare title as their subject.
                            Main_Messages_Send_Mobile_Earthquake(sRecipient, sSender, sTitle, "Global overview", -1, USER.Notify_Mobile_Global_Earthquake_Minimum);
                        }
                        if (USER.Notify_Mobile_LocationsUS_Earthquake)
                        {
                            for (int i = 0; i < USER.Locations_UnitedStates.Count; i++)
                            {
                                // Only U.S. locations are checked for mobile earthquake messages.
                                Main_Messages_Send_Mobile_Earthquake(sRecipient, sSender, sTitle, "U.S. location", i, USER.Notify_Mobile_LocationsUS_Earthquake_Minimum);
                            }
                        }
                        if (USER.Notify_Mobile_LocationsUS_Tornado)
                        {
                            for (int i = 0; i < USER.Locations_UnitedStates.Count; i++)
                            {
                                // Tornado texts are tried for every U.S. location, and each call
                                // checks the location's alert level itself.
                                Main_Messages_Send_Mobile_Tornado(sRecipient, sSender, sTitle, i);
                            }
                        }
                        // The settings' labels: tsunami watches and warnings, U.S. volcano warnings / color code red.
                        if (USER.Notify_Mobile_Global_Tsunami) { Main_Messages_Send_Reports(iMessageType, sRecipient, sSender, sTitle, "Global overview", "Tsunami", USER.Data_Global_Tsunami, 2); }
                        // Minimum 3 sends only volcano reports at the warning or red level.
                        if (USER.Notify_Mobile_UnitedStates_Volcano) { Main_Messages_Send_Reports(iMessageType, sRecipient, sSender, sTitle, "U.S. overview", "Volcano", USER.Data_UnitedStates_Volcano, 3); }
                        break;
                }

                // Saved once after all sends, so entries added above are written to disk even when
                // some sends failed.
                Main_Messages_SentHistory_Save(iMessageType);
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Main_Messages_Send", ex, !m_bIsTaskbarMode);
            }

            // Reached after the try or the catch, so the wait cursor is reset either way.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The NWS alert of a U.S. location that UPDATER.Get_AlertInfo_NWS names ("name|area"),
        /// with the "Issued:" line of its report, as "name|area|issued"; "" when it has none.
        /// </summary>
        private string Main_Messages_Get_WeatherAlert(int iLocation, out string sReport)
        {
            // The report out value is empty whenever no alert is returned.
            sReport = "";
            // An empty string from UPDATER means the location has no alert, and that ends the
            // method.
            string sInfo = UPDATER.Get_AlertInfo_NWS(iLocation);
            if (sInfo.Length == 0) { return ""; }
            // The alert name is the text before the first pipe of "name|area".
            string sAlertName = Program.SubString_Left(sInfo, sInfo.IndexOf("|"));
            // The report is the text after the alert name line and a blank line, up to the next
            // "___" separator, in the location's stored alert data.
            sReport = Program.SubString_ExtractPiece(USER.Locations_UnitedStates[iLocation].Data_Weather_Alert, Program.g_LF + sAlertName + Program.g_LF + Program.g_LF, "___", true);
            // Adding the issue time to the key makes a reissued alert with the same name count as
            // a new message.
            return sInfo + "|" + Program.SubString_ExtractPiece(sReport, "Issued: ", Program.g_LF, true);
        }

        /// <summary>
        /// E-mails a U.S. location's most significant NWS alert once (the sent history holds its
        /// name, area and issue time) when it meets the minimum setting: 0 all alerts, 1 all but
        /// short-term forecasts, 2 watches, warnings and emergencies, 3 warnings and emergencies.
        /// </summary>
        private void Main_Messages_Send_Email_Weather(string sRecipient, string sSender, string sMessageTitle, int iLocation)
        {
            try
            {
                Location oLocation = USER.Locations_UnitedStates[iLocation];
                string sReport;
                // Delivered only when the location has an alert; sReport carries the report text
                // used for the body.
                string sAlert = Main_Messages_Get_WeatherAlert(iLocation, out sReport);
                if (sAlert.Length == 0) { return; }
                string sAlertName = Program.SubString_Left(sAlert, sAlert.IndexOf("|"));
                // The alert level is turned into its enum name, so the tests below can look for
                // words in that name.
                string sLevel = ((Program.enumAlertLevel_NationalWeatherService)oLocation.Data_Weather_AlertLevel).ToString();
                // Example: a level named for a tornado warning contains "Warning", so bWarning is
                // true, and bWatch is true through it.
                bool bWarning = sLevel.Contains("Warning") | sLevel.Contains("Emergency");
                // Watches are found from the alert name, not the level name. Warnings count as
                // watches, so minimum 2 also sends warnings.
                bool bWatch = bWarning | sAlertName.ToUpper().Contains("WATCH");
                // Minimum 0 has no case and sends every alert; any other value not listed also
                // sends.
                switch (USER.Notify_Email_LocationsUS_Weather_Minimum)
                {
                    // Minimum 1 drops only the short-term forecast level and sends everything
                    // else.
                    case 1: if (oLocation.Data_Weather_AlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Weather_ShortTermForecast) { return; } break;
                    case 2: if (!bWatch) { return; } break;
                    case 3: if (!bWarning) { return; } break;
                }

                // The key joins the location name and "name|area|issued", so the same alert at two
                // locations is sent once for each.
                string sKeyValue = "Weather: " + oLocation.LocationName + ", " + sAlert;
                // Contains finds the key anywhere in the history, whatever date stamp and prefix
                // precede it.
                if (Program.g_sApplicationData_Messages_SentHistory_Email.Contains(sKeyValue)) { return; }

                // The body is built from the alert name, a blank line, the report and a line
                // break, followed by the alerts map section for the location's weather office.
                string sMessageBody = Main_Messages_Send_Email_SetFormattingHTML("", sAlertName + Program.g_LF + Program.g_LF + sReport + "<br />", Main_Messages_Send_Email_Weather_AlertsMap(oLocation.Data_Weather_AlertsMap_ImageLegend, oLocation.WeatherOfficeCode, oLocation.WeatherOfficeLocation));
                // Sent as HTML (last argument true). Only a send that comes back empty is
                // recorded, so a failed send is retried on the next run.
                if (Program.SendEmail(sRecipient, sSender, sMessageTitle + sAlertName, sMessageBody, "", true).Length == 0)
                {
                    // Each history line has the form "time|U.S. location|key" and ends with CRLF.
                    Program.g_sApplicationData_Messages_SentHistory_Email += DateTime.Now.ToString() + "|U.S. location|" + sKeyValue + Program.g_CRLF;
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Main_Messages_Send_Email_Weather", ex, !m_bIsTaskbarMode);
            }
        }

        /// <summary>
        /// Texts a tornado warning (level 14) of a U.S. location once, with the location's alerts
        /// map and local radar attached when MMS is on (Main_Messages_Send_Mobile_GetImages).
        /// </summary>
        private void Main_Messages_Send_Mobile_Tornado(string sRecipient, string sSender, string sMessageSubject, int iLocation)
        {
            try
            {
                Location oLocation = USER.Locations_UnitedStates[iLocation];
                // Any level other than tornado warning returns before the alert is read.
                if (oLocation.Data_Weather_AlertLevel != (int)Program.enumAlertLevel_NationalWeatherService.Alert_Tornado_Warning) { return; }
                string sReport;
                // Reuses the shared alert reader; an empty result means there is nothing to text.
                string sAlert = Main_Messages_Get_WeatherAlert(iLocation, out sReport);
                if (sAlert.Length == 0) { return; }

                // Tornado keys live in the mobile history and get their own prefix, so they do not
                // clash with e-mail weather keys.
                string sKeyValue = "Tornado: " + oLocation.LocationName + ", " + sAlert;
                if (Program.g_sApplicationData_Messages_SentHistory_Mobile.Contains(sKeyValue)) { return; }

                // Fields 0, 1 and 2 are the alert name, the area and the issue time built by
                // Main_Messages_Get_WeatherAlert.
                string[] saAlert = sAlert.Split('|');
                string sMessageBody = saAlert[0] + " - " + saAlert[1] + Program.g_LF + Program.g_LF + "Issued: " + saAlert[2] + Program.g_LF;
                // The attachment list is built from the location's alerts map file and its index.
                string sAttachments = Main_Messages_Send_Mobile_GetImages("Tornado", oLocation.Data_Weather_AlertsMap_ImageFile, iLocation);
                // Plain text (last argument false); the history line is written only when
                // SendEmail returns an empty result.
                if (Program.SendEmail(sRecipient, sSender, sMessageSubject, sMessageBody, sAttachments, false).Length == 0)
                {
                    Program.g_sApplicationData_Messages_SentHistory_Mobile += DateTime.Now.ToString() + "|U.S. location|" + sKeyValue + Program.g_CRLF;
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Main_Messages_Send_Mobile_Tornado", ex, !m_bIsTaskbarMode);
            }
        }

        /// <summary>
        /// Reads one stored report of a hazard: its title (the first line, or the storm's name), its
        /// stamp (the ISSUED or UPDATED time without an age, or the storm's strength) and its level,
        /// by the rules the screens and alert levels use: Tsunami 0 information statement, 1
        /// advisory, 2 watch, 3 warning; Volcano 1 new activity or advisory / yellow, 2 watch /
        /// orange, 3 warning / red; Tropical Cyclone 0 tropical depression ... 6 category 5 (-1
        /// unrated); Severe Weather 1 a tornado watch; Fire 2 a NEW incident, 1 updated within 24
        /// hours (no "ago" on its time); else 0.
        /// </summary>
        private int Main_Messages_Get_Report(string sHazard, string sReport, out string sReportTitle, out string sStamp)
        {
            // An upper-case copy is kept for the case-blind tests of volcano alert levels and
            // color codes.
            string sUpper = sReport.ToUpper();
            // The storm strength is the line after the "Storm Strength" header; it is appended to
            // the stamp and decides the cyclone level.
            string sStrength = Program.SubString_ExtractPiece(sReport, "*** Storm Strength ***" + Program.g_LF, Program.g_LF, true);
            // Storm reports are titled by their storm name; every other report uses its first
            // line, trimmed.
            sReportTitle = sReport.Contains("*** Storm Name ***") ? Program.SubString_ExtractPiece(sReport, "*** Storm Name ***" + Program.g_LF, Program.g_LF, true) : sReport.Split('\n')[0].Trim();
            string sTitleUpper = sReportTitle.ToUpper();
            // The stamp is the ISSUED value after its tab, or the UPDATED value when there is no
            // ISSUED line.
            sStamp = Program.SubString_ExtractPiece(sReport, "ISSUED:" + Program.g_TAB, Program.g_LF, true);
            if (sStamp.Length == 0) { sStamp = Program.SubString_ExtractPiece(sReport, "UPDATED:" + Program.g_TAB, Program.g_LF, true); }
            // The bracketed age is cut off, so the stamp, and the key built from it, stays the
            // same as the report ages. Example: "10:45 (2 hours ago)" becomes "10:45".
            if (sStamp.Contains(" (")) { sStamp = Program.SubString_Left(sStamp, sStamp.IndexOf(" (")); }
            // Trim removes the spare space when either part is empty, so reports without a storm
            // keep only their time.
            sStamp = (sStamp + " " + sStrength).Trim();
            switch (sHazard)
            {
                case "Tsunami":
                    // Checked from the highest level down, so a title that mentions both warning
                    // and watch counts as a warning (3).
                    return sTitleUpper.Contains("WARNING") ? 3 : sTitleUpper.Contains("WATCH") ? 2 : sTitleUpper.Contains("ADVISORY") ? 1 : 0;
                case "Volcano":
                    // A red color code counts as a warning even without the word, and each level
                    // below follows the same either-or rule.
                    if (sUpper.Contains("ALERT LEVEL = WARNING") | sUpper.Contains("COLOR CODE = RED")) { return 3; }
                    if (sUpper.Contains("ALERT LEVEL = WATCH") | sUpper.Contains("COLOR CODE = ORANGE")) { return 2; }
                    // New activity is marked by two tabs before "New Activity" and counts as level
                    // 1, like an advisory or a yellow code.
                    return (sUpper.Contains("ALERT LEVEL = ADVISORY") | sUpper.Contains("COLOR CODE = YELLOW") | sReport.Contains(Program.g_TAB + Program.g_TAB + "New Activity")) ? 1 : 0;
                case "Tropical Cyclone":
                    // The level is the position of the strength text among the cyclone combo's
                    // items. A strength not in the list gives -1, which is below any minimum of 0
                    // or more.
                    return cboSettings_Notify_Email_Global_TropicalCyclone_Minimum.Items.IndexOf(sStrength);
                case "Severe Weather":
                    // A severe weather title with TORNADO is level 1; all other watches are 0.
                    return sTitleUpper.Contains("TORNADO") ? 1 : 0;
                case "Fire":
                    // A status containing NEW counts as the highest fire level, whatever the
                    // update time.
                    if (Program.SubString_ExtractPiece(sReport, "STATUS:" + Program.g_TAB, Program.g_LF, true).Contains("NEW")) { return 2; }
                    // An UPDATED value still carrying " ago)" is taken as older (level 0); without
                    // it the report counts as recent (level 1).
                    return Program.SubString_ExtractPiece(sReport, "UPDATED:" + Program.g_TAB, Program.g_LF, true).Contains(" ago)") ? 0 : 1;
            }
            // Hazards without a case here, such as Landslide, are level 0, so a minimum of 0 lets
            // them through.
            return 0;
        }

        /// <summary>
        /// Sends each stored report of a hazard (sData, each report ending with "___") at or above
        /// the minimum level once: the sent history holds the hazard, the report's title and stamp,
        /// and its event ID where it has one (two messages issued the same minute for two regions).
        /// An e-mail carries the whole report as HTML; a text message its title and stamp, with the
        /// report's images attached when MMS is on (Main_Messages_Send_Mobile_GetImages).
        /// </summary>
        private void Main_Messages_Send_Reports(enumMessageType iMessageType, string sRecipient, string sSender, string sMessageTitle, string sSentMessageKey_Prefix, string sHazard, string sData, int iMinimum)
        {
            try
            {
                // Splitting on "___" leaves the text after the last separator as an extra piece,
                // which is skipped below when it trims to empty.
                foreach (string sPiece in sData.Split(new[] { "___" }, StringSplitOptions.None))
                {
                    // Trimmed, so the first line and the blank checks are not affected by the line
                    // breaks around the separators.
                    string sReport = sPiece.Trim();
                    string sReportTitle, sStamp;
                    // Empty pieces and reports below the minimum are skipped; the title and stamp
                    // are only used when the report passes.
                    if (sReport.Length == 0 || Main_Messages_Get_Report(sHazard, sReport, out sReportTitle, out sStamp) < iMinimum) { continue; }

                    // The event ID is optional; without it the key is just the hazard, title and
                    // stamp.
                    string sEventID = Program.SubString_ExtractPiece(sReport, "EVENT ID:" + Program.g_TAB, Program.g_LF, true);
                    // Example: "Tsunami: Tsunami Warning, 10:45, ID1" when an event ID is present,
                    // or "Tsunami: Tsunami Warning, 10:45" without one.
                    string sKeyValue = sHazard + ": " + sReportTitle + ", " + sStamp + (sEventID.Length > 0 ? ", " + sEventID : "");
                    // A local copy of the right history is read here and written back after each
                    // successful send, so later reports in the same loop see the new entries.
                    string sSentHistory = (iMessageType == enumMessageType.Email) ? Program.g_sApplicationData_Messages_SentHistory_Email : Program.g_sApplicationData_Messages_SentHistory_Mobile;
                    // A report whose key is already in the history is never sent again.
                    if (sSentHistory.Contains(sKeyValue)) { continue; }

                    string sResult;
                    if (iMessageType == enumMessageType.Email)
                    {
                        // The e-mail body carries the whole report, followed by a line break and
                        // an HTML break.
                        string sMessageBody = Main_Messages_Send_Email_SetFormattingHTML("", sReport + Program.g_LF + "<br />", "");
                        sResult = Program.SendEmail(sRecipient, sSender, sMessageTitle + sHazard + " - " + sReportTitle, sMessageBody, "", true);
                    }
                    else
                    {
                        // A text message carries only the hazard, the title and the stamp, to stay
                        // short.
                        string sMessageBody = sHazard + " - " + sReportTitle + Program.g_LF + Program.g_LF + sStamp + Program.g_LF;
                        // Index -1 tells the image helper to take images from the report text
                        // rather than from a location.
                        sResult = Program.SendEmail(sRecipient, sSender, sMessageTitle, sMessageBody, Main_Messages_Send_Mobile_GetImages(sHazard, sReport + Program.g_LF + Program.g_LF, -1), false);
                    }
                    // A non-empty result means the send failed; the report is left out of the
                    // history, so it is tried again on the next run.
                    if (sResult.Length > 0) { continue; }

                    // Each history line holds the send time, the overview or location prefix and
                    // the key, and ends with CRLF.
                    sSentHistory += DateTime.Now.ToString() + "|" + sSentMessageKey_Prefix + "|" + sKeyValue + Program.g_CRLF;
                    // Written back at once, so the global history and the local copy match before
                    // the next report is checked.
                    if (iMessageType == enumMessageType.Email) { Program.g_sApplicationData_Messages_SentHistory_Email = sSentHistory; }
                    else { Program.g_sApplicationData_Messages_SentHistory_Mobile = sSentHistory; }
                }
            }
            catch (Exception ex)
            {
                // An error ends the whole loop, so later reports of this hazard wait for the next
                // run; entries already written back stay in the history.
                Program.HandleTheError("frmMain - Main_Messages_Send_Reports", ex, !m_bIsTaskbarMode);
            }
        }

        #endregion
    }
}
