/*
 * Starts up the main window and handles its tree-view and window events. On load, the form copies
 * the saved screen, option, detail and activity positions from USER into its m_ fields and
 * replaces Unassigned values with defaults. It then takes one of three paths: it asks about U.S.
 * Locations (after corrupt data files, or when that list is empty with the feature on), or it
 * fills both tree views and selects the saved location. Next it sets the auto update state and the
 * taskbar or window mode, starts timers and clears Program.g_bApplicationStarting. The resize and
 * location-selection handlers check that flag so that events raised during loading are ignored.
 * The tree-view handlers skip disabled nodes, record the chosen location index in both the form
 * and UPDATER, and move the view to the matching screen.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Linq;
using System.Drawing;
using System.IO.Compression;

namespace EarthAlerts
{
    public partial class frmMain : System.Windows.Forms.Form

    {


        /// <summary>
        /// Runs when the form loads. Everything inside the try restores state and builds the UI.
        /// The timers, the current-conditions fetch and the clearing of the startup flag come after
        /// the catch, so they still run if a step inside the try throws and the error goes to
        /// Program.HandleTheError.
        /// </summary>
        private void frmMain_Load(object sender, System.EventArgs e)
        {
            // The wait cursor stays on until near the end of the method, where it is set back to
            // Default just before the startup flag is cleared.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Becomes true only when the user answers Yes to the U.S. Locations prompt. The
                // auto update block below, including Main_SwitchApplicationMode, is then skipped
                // entirely.
                bool blnIsTime_TurnOffTaskbarMode = false;

                // The progress bar is switched off before any settings are read.
                Main_Set_UpdateProgressBar(enumProgressBarAction.TurnOFF);

                Settings_ResetScreen_Locations_UnitedStates();

                // Main_Settings_Load runs before any USER value below is read, and every m_
                // position field is filled from USER after it.
                Main_Settings_Load();

                m_bApplication_LaunchWhenWindowsStarts = USER.Application_LaunchWhenWindowsStarts;

                // Each saved position is an integer in USER cast to its enum, and an Unassigned
                // value is replaced by a fixed default. For the main position that default opens
                // Settings on its Application screen.
                m_iCurrentPosition_Main = (frmMain.enumCurrentPosition_Main)USER.CurrentPosition_Main;
                if (m_iCurrentPosition_Main == frmMain.enumCurrentPosition_Main.Unassigned)
                {
                    m_iCurrentPosition_Main = frmMain.enumCurrentPosition_Main.Settings;
                    m_iCurrentPosition_Screen_Settings = frmMain.enumCurrentPosition_Screen_Settings.Application;
                }

                m_iCurrentPosition_Screen_Global = (enumCurrentPosition_Screen_Global)USER.CurrentPosition_Screen_Global;
                if (m_iCurrentPosition_Screen_Global == frmMain.enumCurrentPosition_Screen_Global.Unassigned)
                {
                    m_iCurrentPosition_Screen_Global = frmMain.enumCurrentPosition_Screen_Global.Earthquake;
                }

                m_iCurrentPosition_Screen_UnitedStates = (frmMain.enumCurrentPosition_Screen_UnitedStates)USER.CurrentPosition_Screen_UnitedStates;
                if (m_iCurrentPosition_Screen_UnitedStates == frmMain.enumCurrentPosition_Screen_UnitedStates.Unassigned)
                {
                    m_iCurrentPosition_Screen_UnitedStates = frmMain.enumCurrentPosition_Screen_UnitedStates.SevereWeather;
                }

                m_iCurrentPosition_Screen_Location_Global = (frmMain.enumCurrentPosition_Screen_Location)USER.CurrentPosition_Screen_Location_Global;
                if (m_iCurrentPosition_Screen_Location_Global == frmMain.enumCurrentPosition_Screen_Location.Unassigned)
                {
                    m_iCurrentPosition_Screen_Location_Global = frmMain.enumCurrentPosition_Screen_Location.Weather;
                }

                m_iCurrentPosition_Screen_Location_UnitedStates = (frmMain.enumCurrentPosition_Screen_Location)USER.CurrentPosition_Screen_Location_UnitedStates;
                if (m_iCurrentPosition_Screen_Location_UnitedStates == frmMain.enumCurrentPosition_Screen_Location.Unassigned)
                {
                    m_iCurrentPosition_Screen_Location_UnitedStates = frmMain.enumCurrentPosition_Screen_Location.Weather;
                }

                m_iCurrentPosition_Screen_Settings = (frmMain.enumCurrentPosition_Screen_Settings)USER.CurrentPosition_Screen_Settings;
                if (m_iCurrentPosition_Screen_Settings == frmMain.enumCurrentPosition_Screen_Settings.Unassigned)
                {
                    m_iCurrentPosition_Screen_Settings = frmMain.enumCurrentPosition_Screen_Settings.Application;
                }

                m_iCurrentPosition_Global_Earthquake_Option = (frmMain.enumCurrentPosition_Global_Earthquake_Options)USER.CurrentPosition_Global_Earthquake_Option;
                if (m_iCurrentPosition_Global_Earthquake_Option == frmMain.enumCurrentPosition_Global_Earthquake_Options.Unassigned)
                {
                    m_iCurrentPosition_Global_Earthquake_Option = frmMain.enumCurrentPosition_Global_Earthquake_Options.MostRecent;
                }

                m_iCurrentPosition_Global_Earthquake_Detail = (frmMain.enumCurrentPosition_Global_Earthquake_Details)USER.CurrentPosition_Global_Earthquake_Detail;
                if (m_iCurrentPosition_Global_Earthquake_Detail == frmMain.enumCurrentPosition_Global_Earthquake_Details.Unassigned)
                {
                    m_iCurrentPosition_Global_Earthquake_Detail = frmMain.enumCurrentPosition_Global_Earthquake_Details.Report;
                }

                // Activity strings are copied as they are, with no default applied.
                m_sCurrentPosition_Global_Earthquake_Activity = USER.CurrentPosition_Global_Earthquake_Activity;

                m_iCurrentPosition_Global_Tsunami_Detail = (frmMain.enumCurrentPosition_Global_Tsunami_Details)USER.CurrentPosition_Global_Tsunami_Detail;
                if (m_iCurrentPosition_Global_Tsunami_Detail == frmMain.enumCurrentPosition_Global_Tsunami_Details.Unassigned)
                {
                    m_iCurrentPosition_Global_Tsunami_Detail = frmMain.enumCurrentPosition_Global_Tsunami_Details.Report;
                }

                m_sCurrentPosition_Global_Tsunami_Activity = USER.CurrentPosition_Global_Tsunami_Activity;

                m_iCurrentPosition_Global_Volcano_Detail = (frmMain.enumCurrentPosition_Global_Volcano_Details)USER.CurrentPosition_Global_Volcano_Detail;
                if (m_iCurrentPosition_Global_Volcano_Detail == frmMain.enumCurrentPosition_Global_Volcano_Details.Unassigned)
                {
                    m_iCurrentPosition_Global_Volcano_Detail = frmMain.enumCurrentPosition_Global_Volcano_Details.Report;
                }

                m_sCurrentPosition_Global_Volcano_Activity = USER.CurrentPosition_Global_Volcano_Activity;

                m_iCurrentPosition_Global_Tropical_Screen = (frmMain.enumCurrentPosition_Global_Tropical_Screen)USER.CurrentPosition_Global_Tropical_Screen;

                m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = (frmMain.enumCurrentPosition_Global_Tropical_WeatherOutlook_Options)USER.CurrentPosition_Global_Tropical_WeatherOutlook_Option;
                if (m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option == frmMain.enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.Unassigned)
                {
                    m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = frmMain.enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.NorthAtlantic;
                }

                m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail = (frmMain.enumCurrentPosition_Global_Tropical_WeatherOutlook_Details)USER.CurrentPosition_Global_Tropical_WeatherOutlook_Detail;
                if (m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail == frmMain.enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Unassigned)
                {
                    m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail = frmMain.enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Report1_Outlook;
                }

                m_iCurrentPosition_Global_Tropical_Cyclone_Detail = (frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details)USER.CurrentPosition_Global_Tropical_Cyclone_Detail;
                if (m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Unassigned)
                {
                    m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report1;
                }

                m_sCurrentPosition_Global_Tropical_Cyclone_Activity = USER.CurrentPosition_Global_Tropical_Cyclone_Activity;

                m_iCurrentPosition_UnitedStates_SevereWeather_Option = (frmMain.enumCurrentPosition_UnitedStates_SevereWeather_Options)USER.CurrentPosition_UnitedStates_SevereWeather_Option;
                if (m_iCurrentPosition_UnitedStates_SevereWeather_Option == frmMain.enumCurrentPosition_UnitedStates_SevereWeather_Options.Unassigned)
                {
                    m_iCurrentPosition_UnitedStates_SevereWeather_Option = frmMain.enumCurrentPosition_UnitedStates_SevereWeather_Options.Active;
                }

                m_iCurrentPosition_UnitedStates_SevereWeather_Detail = (frmMain.enumCurrentPosition_UnitedStates_SevereWeather_Details)USER.CurrentPosition_UnitedStates_SevereWeather_Detail;
                if (m_iCurrentPosition_UnitedStates_SevereWeather_Detail == frmMain.enumCurrentPosition_UnitedStates_SevereWeather_Details.Unassigned)
                {
                    m_iCurrentPosition_UnitedStates_SevereWeather_Detail = frmMain.enumCurrentPosition_UnitedStates_SevereWeather_Details.Image1_Map;
                }

                m_sCurrentPosition_UnitedStates_SevereWeather_Activity = USER.CurrentPosition_UnitedStates_SevereWeather_Activity;

                m_iCurrentPosition_UnitedStates_Volcano_Detail = (frmMain.enumCurrentPosition_UnitedStates_Volcano_Details)USER.CurrentPosition_UnitedStates_Volcano_Detail;
                if (m_iCurrentPosition_UnitedStates_Volcano_Detail == frmMain.enumCurrentPosition_UnitedStates_Volcano_Details.Unassigned)
                {
                    m_iCurrentPosition_UnitedStates_Volcano_Detail = frmMain.enumCurrentPosition_UnitedStates_Volcano_Details.Report;
                }

                m_sCurrentPosition_UnitedStates_Volcano_Activity = USER.CurrentPosition_UnitedStates_Volcano_Activity;

                m_iCurrentPosition_UnitedStates_Fire_Option = (frmMain.enumCurrentPosition_UnitedStates_Fire_Options)USER.CurrentPosition_UnitedStates_Fire_Option;
                if (m_iCurrentPosition_UnitedStates_Fire_Option == frmMain.enumCurrentPosition_UnitedStates_Fire_Options.Unassigned)
                {
                    m_iCurrentPosition_UnitedStates_Fire_Option = frmMain.enumCurrentPosition_UnitedStates_Fire_Options.FireActivityOverview;
                }

                m_iCurrentPosition_UnitedStates_Fire_Detail = (frmMain.enumCurrentPosition_UnitedStates_Fire_Details)USER.CurrentPosition_UnitedStates_Fire_Detail;
                if (m_iCurrentPosition_UnitedStates_Fire_Detail == frmMain.enumCurrentPosition_UnitedStates_Fire_Details.Unassigned)
                {
                    m_iCurrentPosition_UnitedStates_Fire_Detail = frmMain.enumCurrentPosition_UnitedStates_Fire_Details.Report;
                }

                m_sCurrentPosition_UnitedStates_Fire_Activity = USER.CurrentPosition_UnitedStates_Fire_Activity;

                m_iCurrentPosition_UnitedStates_Landslide_Detail = (frmMain.enumCurrentPosition_UnitedStates_Landslide_Details)USER.CurrentPosition_UnitedStates_Landslide_Detail;
                if (m_iCurrentPosition_UnitedStates_Landslide_Detail == frmMain.enumCurrentPosition_UnitedStates_Landslide_Details.Unassigned)
                {
                    m_iCurrentPosition_UnitedStates_Landslide_Detail = frmMain.enumCurrentPosition_UnitedStates_Landslide_Details.Report;
                }

                m_sCurrentPosition_UnitedStates_Landslide_Activity = USER.CurrentPosition_UnitedStates_Landslide_Activity;

                // The overviews are not location groups (USER's default group, 1, is
                // Overview_UnitedStates). A saved overview value is remapped to U.S. Locations when that feature is enabled, and to Global Locations
                // otherwise.
                m_iCurrentPosition_Location_Group = (Program.enumAlertGrouping)USER.CurrentPosition_Location_Group;
                if (m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Overview_Global | m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Overview_UnitedStates)
                {
                    if (USER.Application_FeatureEnabled_Locations_UnitedStates == true)
                    {
                        m_iCurrentPosition_Location_Group = Program.enumAlertGrouping.Locations_UnitedStates;
                    }
                    else
                    {
                        m_iCurrentPosition_Location_Group = Program.enumAlertGrouping.Locations_Global;
                    }
                }

                // A saved index of -1 is treated as no selection. When the list has entries it
                // becomes 0, so the first location gets selected. With an empty list the -1 stays.
                m_iCurrentPosition_Location_Global_Index = USER.CurrentPosition_Location_Global_Index;
                if (USER.Locations_Global.Count > 0 & m_iCurrentPosition_Location_Global_Index == -1)
                {
                    m_iCurrentPosition_Location_Global_Index = 0;
                }

                m_iCurrentPosition_Location_Global_Weather_Detail = (enumCurrentPosition_Location_Weather_Details)USER.CurrentPosition_Location_Global_Weather_Detail;
                if (m_iCurrentPosition_Location_Global_Weather_Detail == enumCurrentPosition_Location_Weather_Details.Unassigned)
                {
                    m_iCurrentPosition_Location_Global_Weather_Detail = enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast;
                }

                m_iCurrentPosition_Location_Global_Earthquake_Option = (frmMain.enumCurrentPosition_Location_Earthquake_Options)USER.CurrentPosition_Location_Global_Earthquake_Option;
                if (m_iCurrentPosition_Location_Global_Earthquake_Option == frmMain.enumCurrentPosition_Location_Earthquake_Options.Unassigned)
                {
                    m_iCurrentPosition_Location_Global_Earthquake_Option = frmMain.enumCurrentPosition_Location_Earthquake_Options.MostRecent;
                }

                m_iCurrentPosition_Location_Global_Earthquake_Detail = (frmMain.enumCurrentPosition_Location_Earthquake_Details)USER.CurrentPosition_Location_Global_Earthquake_Detail;
                if (m_iCurrentPosition_Location_Global_Earthquake_Detail == frmMain.enumCurrentPosition_Location_Earthquake_Details.Unassigned)
                {
                    m_iCurrentPosition_Location_Global_Earthquake_Detail = frmMain.enumCurrentPosition_Location_Earthquake_Details.Report;
                }

                m_sCurrentPosition_Location_Global_Earthquake_Activity = USER.CurrentPosition_Location_Global_Earthquake_Activity;

                m_iCurrentPosition_Location_UnitedStates_Index = USER.CurrentPosition_Location_UnitedStates_Index;
                // Same -1 to 0 rule, applied to the U.S. list and its own saved index.
                if (USER.Locations_UnitedStates.Count > 0 & m_iCurrentPosition_Location_UnitedStates_Index == -1)
                {
                    m_iCurrentPosition_Location_UnitedStates_Index = 0;
                }

                m_iCurrentPosition_Location_UnitedStates_Weather_Detail = (frmMain.enumCurrentPosition_Location_Weather_Details)USER.CurrentPosition_Location_UnitedStates_Weather_Detail;
                if (m_iCurrentPosition_Location_UnitedStates_Weather_Detail == frmMain.enumCurrentPosition_Location_Weather_Details.Unassigned)
                {
                    m_iCurrentPosition_Location_UnitedStates_Weather_Detail = frmMain.enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast;
                }

                m_sCurrentPosition_Location_UnitedStates_Weather_Activity = USER.CurrentPosition_Location_UnitedStates_Weather_Activity;

                m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = (frmMain.enumCurrentPosition_Location_Earthquake_Options)USER.CurrentPosition_Location_UnitedStates_Earthquake_Option;
                if (m_iCurrentPosition_Location_UnitedStates_Earthquake_Option == frmMain.enumCurrentPosition_Location_Earthquake_Options.Unassigned)
                {
                    m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = frmMain.enumCurrentPosition_Location_Earthquake_Options.MostRecent;
                }

                m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = (frmMain.enumCurrentPosition_Location_Earthquake_Details)USER.CurrentPosition_Location_UnitedStates_Earthquake_Detail;
                if (m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail == frmMain.enumCurrentPosition_Location_Earthquake_Details.Unassigned)
                {
                    m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = frmMain.enumCurrentPosition_Location_Earthquake_Details.Report;
                }

                m_sCurrentPosition_Location_UnitedStates_Earthquake_Activity = USER.CurrentPosition_Location_UnitedStates_Earthquake_Activity;

                m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = (frmMain.enumCurrentPosition_Location_FireOther_Details)USER.CurrentPosition_Location_UnitedStates_FireOther_Detail;
                if (m_iCurrentPosition_Location_UnitedStates_FireOther_Detail == frmMain.enumCurrentPosition_Location_FireOther_Details.Unassigned)
                {
                    m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = frmMain.enumCurrentPosition_Location_FireOther_Details.Report;
                }

                m_sCurrentPosition_Location_UnitedStates_FireOther_Activity = USER.CurrentPosition_Location_UnitedStates_FireOther_Activity;

                // Checks the radio button for the restored group. A value other than the two
                // location groups checks neither button.
                switch (m_iCurrentPosition_Location_Group)
                {
                    case Program.enumAlertGrouping.Locations_Global:
                        {
                            optMain_LocationGroup_Global.Checked = true;

                            break;
                        }

                    case Program.enumAlertGrouping.Locations_UnitedStates:
                        {
                            optMain_LocationGroup_UnitedStates.Checked = true;

                            break;
                        }
                }

                // Three start-up paths: corrupt data files, an empty U.S. list with the U.S.
                // feature enabled, or the normal path. Only the normal path refreshes the tree
                // views, selects a location and builds the active alerts list here.
                if (Program.g_bApplicationStart_CorruptDataXmlFiles == true)
                {
                    MessageBox.Show("We're very sorry but your Earth Alerts data files seem to be broken!" + Program.g_LF + Program.g_LF + "Unfortunately your U.S. Locations and custom settings have been lost and, as a result, everything has been reset to their default values. You will need to re-add any U.S. Locations you had and configure other settings before you can continue..." + Program.g_LF + Program.g_LF + "On behalf of the programming elves who created this program and the magic fairies working inside your computer, we sincerely apologize for the inconvenience!", Program.g_oApplicationInfo.FileDescription + " - Data Files Broken!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // The flag is cleared right after the message, so the corrupt-data notice is
                    // shown once per run.
                    Program.g_bApplicationStart_CorruptDataXmlFiles = false;

                    // On Yes, the U.S. Locations settings screen is reset and the mode switch at
                    // the end of the auto update block is skipped.
                    if (Main_Ask_IsFeatureEnabled_Locations_UnitedStates() == DialogResult.Yes)
                    {
                        Settings_ResetScreen_Locations_UnitedStates();
                        blnIsTime_TurnOffTaskbarMode = true;
                    }
                }
                else if (USER.Locations_UnitedStates.Count == 0 & USER.Application_FeatureEnabled_Locations_UnitedStates == true)
                {
                    if (Main_Ask_IsFeatureEnabled_Locations_UnitedStates() == DialogResult.Yes)
                    {
                        Settings_ResetScreen_Locations_UnitedStates();
                        blnIsTime_TurnOffTaskbarMode = true;
                    }
                }
                else
                {
                    // Invoke runs each delegate on the form's thread and waits for it, so the
                    // screens list and then the locations list are built before a node is picked
                    // from them.
                    this.Invoke(new Delegate_Action(Main_TreeView_Screens_RefreshList));
                    this.Invoke(new Delegate_Action(Main_TreeView_Locations_RefreshList));
                    switch (m_iCurrentPosition_Location_Group)
                    {
                        case Program.enumAlertGrouping.Locations_Global:
                            {
                                if (USER.Locations_Global.Count > 0)
                                {
                                    TreeNode oNode = default(TreeNode);

                                    // The saved index is used directly as the position among the
                                    // children of the node keyed "Locations". Setting SelectedNode
                                    // raises AfterSelect, whose handler returns at once because
                                    // Program.g_bApplicationStarting is still true.
                                    oNode = tvMain_Locations.Nodes["Locations"].Nodes[m_iCurrentPosition_Location_Global_Index];

                                    tvMain_Locations.SelectedNode = oNode;
                                }

                                break;
                            }

                        case Program.enumAlertGrouping.Locations_UnitedStates:
                            {
                                // Same selection for the U.S. group, using the U.S. index instead
                                // of the global one.
                                if (USER.Locations_UnitedStates.Count > 0)
                                {
                                    TreeNode oNode = default(TreeNode);

                                    oNode = tvMain_Locations.Nodes["Locations"].Nodes[m_iCurrentPosition_Location_UnitedStates_Index];

                                    tvMain_Locations.SelectedNode = oNode;
                                }

                                break;
                            }
                    }

                    // The active alerts list is built after the location node is selected.
                    this.Invoke(new Delegate_Action(Main_ActiveAlerts_CreateList));
                }


                // These three run on all three start-up paths, as long as nothing above has
                // thrown.
                this.Invoke(new Delegate_Action(Main_Set_Icon_AlertStatus));
                this.Invoke(new Delegate_Action(Main_Set_StatusLine_Icon_LastUpdate_InternetConnection));
                // TaskbarInfoWindow uses its own delegate type; after start-up, OnResize calls
                // TaskbarInfoWindow.HideIt on every resize.
                this.Invoke(new TaskbarInfoWindow.Delegate_Action(TaskbarInfoWindow.CreateIt));

                if (blnIsTime_TurnOffTaskbarMode == false)
                {
                    // With auto update at start-up, the update state is On, the icons show idle
                    // and the timers are adjusted. Otherwise the state is Off, the five sound
                    // timers stop, the icons show disabled and the status line shows UPDATER's
                    // current-mode message in red.
                    if (USER.Application_TriggerAutoUpdateAtStartup == true)
                    {
                        UPDATER.AutoUpdate = Program.enumApplication_AutoUpdate.On;

                        this.Icon = oTaskbarIcon_Status_Idle;
                        oTaskbarIcon.Icon = oTaskbarIcon_Status_Idle;

                        linkMain_AutoUpdate.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Button_AutoUpdate_ON.bmp");

                        // Four leading spaces leave room for the button image. LinkArea(4, 14)
                        // starts after them and spans "Auto Update ON", which is 14 characters, so
                        // only the words act as the link.
                        linkMain_AutoUpdate.Text = "    Auto Update ON";
                        this.linkMain_AutoUpdate.LinkArea = new LinkArea(4, 14);

                        this.cmenuMain_AutoUpdate.Text = "Turn Auto Update OFF";

                        // Settings_AdjustTimers(All) runs only on the auto-update-on path; the off
                        // path stops the sound timers instead.
                        Settings_AdjustTimers(enumAdjustTimer.All);

                        // m_bIsTaskbarMode is set to the opposite of the startup mode. For
                        // example, StartupMode Taskbar gives false. A startup mode that matches
                        // neither case leaves the field as it was.
                        switch (USER.Application_StartupMode)
                        {
                            case (int)Program.enumAppMode.Taskbar:
                                {
                                    m_bIsTaskbarMode = false;
                                    break;
                                }

                            case (int)Program.enumAppMode.Window:
                                {
                                    m_bIsTaskbarMode = true;
                                    break;
                                }
                        }
                    }
                    else
                    {
                        UPDATER.AutoUpdate = Program.enumApplication_AutoUpdate.Off;

                        // With auto update off, each of the five sound timers is stopped before
                        // the icons and labels are changed.
                        Timer_PlaySound_Tsunami.Stop();
                        Timer_PlaySound_Earthquake.Stop();
                        Timer_PlaySound_Volcano.Stop();
                        Timer_PlaySound_Tornado.Stop();
                        Timer_PlaySound_Weather.Stop();

                        this.Icon = oTaskbarIcon_Status_Disabled;
                        oTaskbarIcon.Icon = oTaskbarIcon_Status_Disabled;

                        // Red text on the current status line pairs with the disabled icon set
                        // just above.
                        tsslMain_StatusLine_Current.ForeColor = m_oColor_Red;
                        tsslMain_StatusLine_Current.Text = UPDATER.StatusMessage_CurrentMode;

                        linkMain_AutoUpdate.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Button_AutoUpdate_OFF.bmp");

                        // Five leading spaces here, so LinkArea(5, 15) covers "Auto Update OFF",
                        // which is 15 characters.
                        linkMain_AutoUpdate.Text = "     Auto Update OFF";
                        this.linkMain_AutoUpdate.LinkArea = new LinkArea(5, 15);

                        cmenuMain_AutoUpdate.Text = "Turn Auto Update ON";

                        linkMain_StartStopUpdate.Focus();

                        switch (USER.Application_StartupMode)
                        {
                            case (int)Program.enumAppMode.Taskbar:
                                {
                                    m_bIsTaskbarMode = false;
                                    break;
                                }

                            case (int)Program.enumAppMode.Window:
                                {
                                    m_bIsTaskbarMode = true;
                                    break;
                                }
                        }

                        // The exclamation sound plays only on the auto-update-off path, after the
                        // mode flag is set.
                        System.Media.SystemSounds.Exclamation.Play();
                    }

                    // The program switches between taskbar and window mode only after
                    // m_bIsTaskbarMode is set in one of the branches above: the switch flips
                    // it into the startup mode.
                    Main_SwitchApplicationMode();
                }
            }
            catch (System.Exception ex)
            {
                // Start-up errors are reported with the third argument fixed at true, whereas the
                // handlers below pass !m_bIsTaskbarMode.
                Program.HandleTheError("frmMain - frmMain_Load", ex, true);
            }

            // These timers start whether or not the try block completed.
            Timer_Main.Start();
            Timer_CheckInternetConnection.Start();

            // The splash text changes only when the splash screen is enabled and current
            // conditions are retrieved for at least one of the two location groups.
            if (USER.Application_ShowSplashScreenAtStartup == true & (USER.Retrieve_Locations_Global_Weather_CurrentConditions == true | USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions == true))
            {
                SplashScreen.ProgressText = "Fetching current weather conditions for your primary locations...";
            }

            // Current conditions for the primary locations are fetched once, synchronously through
            // Invoke, before the refresh timer is started.
            this.Invoke(new Delegate_Action(Main_GetCurrentConditions_PrimaryLocations));
            Timer_UpdateCurrentConditions_PrimaryLocation.Start();

            this.Cursor = Cursors.Default;

            // Clearing this flag is the last step. Until then, OnResize and
            // tvMain_Locations_AfterSelect return early, so resizes and node selections made
            // during loading neither switch mode nor jump screens.
            Program.g_bApplicationStarting = false;
        }

        protected override void OnResize(System.EventArgs e)
        {
            // base.OnResize runs first, so Resize subscribers are still notified during start-up,
            // when the rest of this method is skipped.
            base.OnResize(e);

            if (Program.g_bApplicationStarting == true)
            {
                return;
            }

            // Once start-up is over, the info window is hidden on every resize, whether or not the
            // mode then changes.
            this.Invoke(new TaskbarInfoWindow.Delegate_Action(TaskbarInfoWindow.HideIt));

            // The form starts minimized (designer); once in taskbar mode a minimized state
            // must not switch back to full mode.
            if (WindowState == FormWindowState.Minimized && !m_bIsTaskbarMode)
            {
                Main_SwitchApplicationMode();
            }
        }

        /// <summary>
        /// Only Windows shutdown and an Application.Exit call end the program directly. Any other
        /// close reason, such as the user's close button, either minimizes or exits depending on
        /// the Settings checkbox.
        /// </summary>
        private void frmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // These two reasons reach Main_ApplicationExit at most once, guarded by
            // Program.g_bApplicationStopping, and never fall through to the checkbox test below.
            if (e.CloseReason == CloseReason.WindowsShutDown | e.CloseReason == CloseReason.ApplicationExitCall)
            {
                // Main_ApplicationExit ends in Application.Exit, which raises this event again.
                if (!Program.g_bApplicationStopping) { Main_ApplicationExit(); }
                return;
            }

            // With the checkbox set, the close is cancelled and the window is minimized. That
            // raises OnResize, which calls Main_SwitchApplicationMode when the form is not already
            // in taskbar mode.
            if (chkSettings_Application_CloseButtonMinimizesToTaskbarMode.Checked == true)
            {
                m_bJustMinimizedWindow = true;

                e.Cancel = true;

                WindowState = FormWindowState.Minimized;
            }
            else
            {
                // Otherwise the close goes through Main_ApplicationExit. When that calls
                // Application.Exit, this handler runs again with ApplicationExitCall and is
                // handled by the first branch.
                Main_ApplicationExit();
            }
        }

        private void frmMain_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // This handler and the shared tree-view MouseMove handler both pass the pointer event
            // to Main_ShrinkExpandedControls.
            Main_ShrinkExpandedControls(e);
        }
        
        /// <summary>
        /// Cancels every collapse request it receives, so a tree view wired to it keeps its nodes
        /// expanded.
        /// </summary>
        private void PreventCollapseOfTreeViewNodes(object sender, TreeViewCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Shared by both tree views. The hand cursor is set on each move and set back to Default
        /// by the MouseLeave handler below.
        /// </summary>
        private void tvMain_ScreensLocations_MouseMove(object sender, MouseEventArgs e)
        {
            Main_ShrinkExpandedControls(e);
            
            this.Cursor = Cursors.Hand;
        }

        private void tvMain_ScreensLocations_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Any image download in progress is cancelled before the checks, so even a click with no
        /// selection or on a disabled node stops it. A node whose ForeColor equals
        /// m_oColor_Disabled counts as disabled. For an enabled node, the screen change is left to
        /// Timer_TreeViewNodeClick instead of being done here.
        /// </summary>
        private void tvMain_Screens_Click(object sender, System.EventArgs e)
        {
            Content_Image_Download_Cancel();

            if (tvMain_Screens.SelectedNode == null)
            {
                return;
            }

            if (((TreeView)sender).SelectedNode.ForeColor == m_oColor_Disabled)
            {
                return;
            }

            m_bIsLoaded_NewContent = false;

            m_bIsClicked_TreeViewNode = true;
            Timer_TreeViewNodeClick.Start();
        }

        /// <summary>
        /// Unlike the Click handler, a selection change jumps to the selected screen at once and
        /// passes true; the location tree passes false.
        /// </summary>
        private void tvMain_Screens_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (tvMain_Screens.SelectedNode == null)
            {
                return;
            }

            if (((TreeView)sender).SelectedNode.ForeColor == m_oColor_Disabled)
            {
                return;
            }

            m_bIsLoaded_NewContent = false;

            m_bIsClicked_TreeViewNode = true;
            Main_JumpToSelectedScreen(true);
        }

        /// <summary>
        /// Records the node under the pointer at the moment of the press. GetNodeAt returns null
        /// when the press lands on empty space.
        /// </summary>
        private void tvMain_Screens_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_oSelectedNode = tvMain_Screens.GetNodeAt(e.X, e.Y);
        }

        /// <summary>
        /// Only cancels any image download; the location change itself is handled in AfterSelect.
        /// </summary>
        private void tvMain_Locations_Click(object sender, System.EventArgs e)
        {
            Content_Image_Download_Cancel();

            if (tvMain_Locations.SelectedNode == null)
            {
                return;
            }
        }


        /// <summary>
        /// Handles a newly selected location. It does nothing during start-up, while
        /// m_bDoSkip_EventHandlerCode is true, with no selection, or on a node drawn in
        /// m_oColor_Disabled. Otherwise it stores the index for the active group, refreshes the
        /// move buttons and the screens tree, then loads settings or jumps to a screen.
        /// </summary>
        private void tvMain_Locations_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                if (Program.g_bApplicationStarting == true | m_bDoSkip_EventHandlerCode == true)
                {
                    return;
                }

                if (tvMain_Locations.SelectedNode == null)
                {
                    return;
                }

                if (((TreeView)sender).SelectedNode.ForeColor == m_oColor_Disabled)
                {
                    return;
                }

                // Picking a location moves the main position to Locations unless Settings is open;
                // that case is decided further down.
                if (m_iCurrentPosition_Main != frmMain.enumCurrentPosition_Main.Settings)
                {
                    m_iCurrentPosition_Main = frmMain.enumCurrentPosition_Main.Locations;
                }

                switch (m_iCurrentPosition_Location_Group)
                {
                    case Program.enumAlertGrouping.Locations_Global:
                        {
                            // The changed flag is raised only when the index differs, so picking
                            // the same node again leaves it untouched. This handler never clears
                            // it.
                            if (m_iCurrentPosition_Location_Global_Index != tvMain_Locations.SelectedNode.Index)
                            {
                                m_bIsChanged_Location_Global = true;
                            }

                            m_iCurrentPosition_Location_Global_Index = tvMain_Locations.SelectedNode.Index;
                            // A -1 index is stored as 0, so neither the field nor UPDATER receives
                            // -1 from this handler.
                            if (m_iCurrentPosition_Location_Global_Index == -1)
                            {
                                m_iCurrentPosition_Location_Global_Index = 0;
                            }

                            // UPDATER gets the same index as the form, keeping the two copies
                            // equal.
                            UPDATER.CurrentPosition_Location_Global_Index = m_iCurrentPosition_Location_Global_Index;

                            break;
                        }

                    case Program.enumAlertGrouping.Locations_UnitedStates:
                        {
                            // Same rule for the U.S. group, using its own index and changed flag.
                            if (m_iCurrentPosition_Location_UnitedStates_Index != tvMain_Locations.SelectedNode.Index)
                            {
                                m_bIsChanged_Location_UnitedStates = true;
                            }

                            m_iCurrentPosition_Location_UnitedStates_Index = tvMain_Locations.SelectedNode.Index;
                            if (m_iCurrentPosition_Location_UnitedStates_Index == -1)
                            {
                                m_iCurrentPosition_Location_UnitedStates_Index = 0;
                            }

                            UPDATER.CurrentPosition_Location_UnitedStates_Index = m_iCurrentPosition_Location_UnitedStates_Index;

                            break;
                        }
                }

                // These run after the index is stored and before any settings load or screen jump.
                Main_Set_Locations_UpDownButtons();

                Main_TreeView_Screens_RefreshList();

                // Example: in Settings on the Locations_Global screen with the Global group
                // active, picking another location reloads that location's settings and stays in
                // Settings. In Settings on any other screen, such as Application, the main
                // position becomes Locations and the form jumps to the location's screen.
                if (m_iCurrentPosition_Main == frmMain.enumCurrentPosition_Main.Settings)
                {
                    if (m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_Global & m_iCurrentPosition_Screen_Settings == frmMain.enumCurrentPosition_Screen_Settings.Locations_Global)
                    {
                        Settings_Location_Global_Load();
                    }
                    else if (m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_UnitedStates & m_iCurrentPosition_Screen_Settings == frmMain.enumCurrentPosition_Screen_Settings.Locations_UnitedStates)
                    {
                        Settings_Location_UnitedStates_Load();
                    }
                    else
                    {
                        m_iCurrentPosition_Main = frmMain.enumCurrentPosition_Main.Locations;

                        m_bIsLoaded_NewContent = false;

                        Main_JumpToSelectedScreen(false);
                    }
                }
                else
                {
                    m_bIsLoaded_NewContent = false;

                    Main_JumpToSelectedScreen(false);
                }
            }
            catch (System.Exception ex)
            {
                Program.HandleTheError("frmMain - tvMain_Locations_AfterSelect", ex, !m_bIsTaskbarMode);
            }
        }

        private void btnMain_Location_MoveUp_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // The hand cursor and tooltip are set only while the button is enabled; a disabled
                // button shows neither.
                if (btnMain_Location_MoveUp.Enabled == true)
                {
                    this.Cursor = Cursors.Hand;

                    oToolTip.SetToolTip(this.btnMain_Location_MoveUp, "Click button to move the current Location UP on the list");
                }
            }
            catch (System.Exception ex)
            {
                Program.HandleTheError("frmMain - pbContent_MouseEnter", ex, !m_bIsTaskbarMode);
            }
        }

        private void btnMain_Location_MoveDown_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // Same rule for the move-down button: cursor and tooltip only while it is enabled.
                if (btnMain_Location_MoveDown.Enabled == true)
                {
                    this.Cursor = Cursors.Hand;

                    oToolTip.SetToolTip(this.btnMain_Location_MoveDown, "Click button to move the current Location DOWN on the list");
                }
            }
            catch (System.Exception ex)
            {
                Program.HandleTheError("frmMain - pbContent_MouseEnter", ex, !m_bIsTaskbarMode);
            }
        }

        /// <summary>
        /// Shared MouseLeave for both move buttons; it sets the cursor back after either hover
        /// handler.
        /// </summary>
        private void btnMain_Location_Move_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
    }

}
