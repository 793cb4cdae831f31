/*
 * Copies the main form's remembered screen positions and every settings control into the shared
 * USER object, and writes USER out through SaveEverything only when the caller passes true.
 * Positions come first. For each feature whose retrieve box is unchecked, the matching m_ position
 * fields are set back to fixed defaults before they are copied, so the form's own state changes as
 * well as what is stored. Application, retrieve and notify settings follow in that order, and the
 * launch-at-startup flag is pushed to the registry only when it differs from the cached
 * m_bApplication_LaunchWhenWindowsStarts. Email and mobile blocks fall back to fixed defaults when
 * they are enabled without a usable address.
 */
using System;
using System.Windows.Forms;
using static EarthAlerts.Program;


namespace EarthAlerts
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Save The Current Settings: Main. Unlike some of the Save routines, this is not the equivalent of the Form_Closing sub. This is just a proper spot for me to save 
        /// positions of certain screens before restarting the program or updating the program.
        /// </summary>
        private void Main_Settings_Save(bool bSaveToFile)
        {
            // This return happens before the cursor is changed, so a skipped call leaves both the
            // cursor and USER untouched. Whoever sets the skip flag must clear it before a save is
            // expected to take effect.
            if (m_bDoSkip_EventHandlerCode) { return; } // This is used so that the Load Event doesn't trigger this in the middle of loading.

            // The wait cursor stays on for the whole copy and optional save, and is set back to
            // Default after the try/catch.
            Cursor = Cursors.WaitCursor;
            // Assignments run one at a time. If any of them throws, the ones before it have
            // already changed USER, the rest are skipped and SaveEverything is not reached. The
            // error goes to Program.HandleTheError, labelled with this method's name.
            try
            {
                // Current Positions
                USER.CurrentPosition_Main = Convert.ToInt32(m_iCurrentPosition_Main);
                // Screen positions are converted with Convert.ToInt32 so USER holds plain
                // integers.
                USER.CurrentPosition_Screen_Global = Convert.ToInt32(m_iCurrentPosition_Screen_Global);
                USER.CurrentPosition_Screen_UnitedStates = Convert.ToInt32(m_iCurrentPosition_Screen_UnitedStates);
                USER.CurrentPosition_Screen_Location_Global = Convert.ToInt32(m_iCurrentPosition_Screen_Location_Global);
                USER.CurrentPosition_Screen_Location_UnitedStates = Convert.ToInt32(m_iCurrentPosition_Screen_Location_UnitedStates);
                USER.CurrentPosition_Screen_Settings = Convert.ToInt32(m_iCurrentPosition_Screen_Settings);
                USER.CurrentPosition_Location_Group = Convert.ToInt32(m_iCurrentPosition_Location_Group);
                // The two location index fields are copied as they are, with no Convert.ToInt32,
                // unlike the screen and group positions above.
                USER.CurrentPosition_Location_Global_Index = m_iCurrentPosition_Location_Global_Index;
                USER.CurrentPosition_Location_UnitedStates_Index = m_iCurrentPosition_Location_UnitedStates_Index;
                // Exceptions
                if (chkSettings_Retrieve_Global_Earthquake.Checked == false) { m_iCurrentPosition_Global_Earthquake_Option = enumCurrentPosition_Global_Earthquake_Options.MostRecent; m_iCurrentPosition_Global_Earthquake_Detail = enumCurrentPosition_Global_Earthquake_Details.Report; m_sCurrentPosition_Global_Earthquake_Activity = ""; }
                // The line above runs first. With global earthquake retrieval unchecked, it resets
                // option to MostRecent, detail to Report and activity to an empty string in the
                // form's own fields, so the saved position points at a default view rather than
                // one whose data is not fetched. Convert.ToInt32 then stores each enum's
                // underlying integer, so renumbering these enums changes what previously stored
                // numbers mean when they are read back.
                USER.CurrentPosition_Global_Earthquake_Option = Convert.ToInt32(m_iCurrentPosition_Global_Earthquake_Option);
                USER.CurrentPosition_Global_Earthquake_Detail = Convert.ToInt32(m_iCurrentPosition_Global_Earthquake_Detail);
                USER.CurrentPosition_Global_Earthquake_Activity = m_sCurrentPosition_Global_Earthquake_Activity;
                // Tsunami follows the earthquake pattern but has no option field, only a detail
                // and an activity string, which go back to Report and empty when retrieval is off.
                if (chkSettings_Retrieve_Global_Tsunami.Checked == false) { m_iCurrentPosition_Global_Tsunami_Detail = enumCurrentPosition_Global_Tsunami_Details.Report; m_sCurrentPosition_Global_Tsunami_Activity = ""; }
                USER.CurrentPosition_Global_Tsunami_Detail = Convert.ToInt32(m_iCurrentPosition_Global_Tsunami_Detail);
                USER.CurrentPosition_Global_Tsunami_Activity = m_sCurrentPosition_Global_Tsunami_Activity;
                // Global volcano uses the same two-field reset, Report and an empty activity, when
                // its retrieve box is clear.
                if (chkSettings_Retrieve_Global_Volcano.Checked == false) { m_iCurrentPosition_Global_Volcano_Detail = enumCurrentPosition_Global_Volcano_Details.Report; m_sCurrentPosition_Global_Volcano_Activity = ""; }
                USER.CurrentPosition_Global_Volcano_Detail = Convert.ToInt32(m_iCurrentPosition_Global_Volcano_Detail);
                USER.CurrentPosition_Global_Volcano_Activity = m_sCurrentPosition_Global_Volcano_Activity;
                // Tropical keeps the most position state. With retrieval off, all five fields go
                // back to TropicalWeatherOutlook, NorthAtlantic, Report1_Outlook, Report1 and an
                // empty activity. Only the main tropical box drives this reset; the per-basin
                // boxes saved further down play no part in it.
                if (chkSettings_Retrieve_Global_Tropical.Checked == false) { m_iCurrentPosition_Global_Tropical_Screen = enumCurrentPosition_Global_Tropical_Screen.TropicalWeatherOutlook; m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.NorthAtlantic; m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Report1_Outlook; m_iCurrentPosition_Global_Tropical_Cyclone_Detail = enumCurrentPosition_Global_Tropical_Cyclone_Details.Report1; m_sCurrentPosition_Global_Tropical_Cyclone_Activity = ""; }
                USER.CurrentPosition_Global_Tropical_Screen = Convert.ToInt32(m_iCurrentPosition_Global_Tropical_Screen);
                USER.CurrentPosition_Global_Tropical_WeatherOutlook_Option = Convert.ToInt32(m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option);
                USER.CurrentPosition_Global_Tropical_WeatherOutlook_Detail = Convert.ToInt32(m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail);
                USER.CurrentPosition_Global_Tropical_Cyclone_Detail = Convert.ToInt32(m_iCurrentPosition_Global_Tropical_Cyclone_Detail);
                USER.CurrentPosition_Global_Tropical_Cyclone_Activity = m_sCurrentPosition_Global_Tropical_Cyclone_Activity;
                // With severe weather retrieval off, the option returns to Active, the detail to
                // Image1_Map and the activity to empty before the three values are stored.
                if (chkSettings_Retrieve_UnitedStates_SevereWeather.Checked == false) { m_iCurrentPosition_UnitedStates_SevereWeather_Option = enumCurrentPosition_UnitedStates_SevereWeather_Options.Active; m_iCurrentPosition_UnitedStates_SevereWeather_Detail = enumCurrentPosition_UnitedStates_SevereWeather_Details.Image1_Map; m_sCurrentPosition_UnitedStates_SevereWeather_Activity = ""; }
                USER.CurrentPosition_UnitedStates_SevereWeather_Option = Convert.ToInt32(m_iCurrentPosition_UnitedStates_SevereWeather_Option);
                USER.CurrentPosition_UnitedStates_SevereWeather_Detail = Convert.ToInt32(m_iCurrentPosition_UnitedStates_SevereWeather_Detail);
                USER.CurrentPosition_UnitedStates_SevereWeather_Activity = m_sCurrentPosition_UnitedStates_SevereWeather_Activity;
                // United States volcano resets to Report with an empty activity when its box is
                // clear.
                if (chkSettings_Retrieve_UnitedStates_Volcano.Checked == false) { m_iCurrentPosition_UnitedStates_Volcano_Detail = enumCurrentPosition_UnitedStates_Volcano_Details.Report; m_sCurrentPosition_UnitedStates_Volcano_Activity = ""; }
                USER.CurrentPosition_UnitedStates_Volcano_Detail = Convert.ToInt32(m_iCurrentPosition_UnitedStates_Volcano_Detail);
                USER.CurrentPosition_UnitedStates_Volcano_Activity = m_sCurrentPosition_UnitedStates_Volcano_Activity;
                // Fire resets to FireActivityOverview, Report and an empty activity when its box
                // is clear.
                if (chkSettings_Retrieve_UnitedStates_Fire.Checked == false) { m_iCurrentPosition_UnitedStates_Fire_Option = enumCurrentPosition_UnitedStates_Fire_Options.FireActivityOverview; m_iCurrentPosition_UnitedStates_Fire_Detail = enumCurrentPosition_UnitedStates_Fire_Details.Report; m_sCurrentPosition_UnitedStates_Fire_Activity = ""; }
                USER.CurrentPosition_UnitedStates_Fire_Option = Convert.ToInt32(m_iCurrentPosition_UnitedStates_Fire_Option);
                USER.CurrentPosition_UnitedStates_Fire_Detail = Convert.ToInt32(m_iCurrentPosition_UnitedStates_Fire_Detail);
                USER.CurrentPosition_UnitedStates_Fire_Activity = m_sCurrentPosition_UnitedStates_Fire_Activity;
                // Landslide resets to Report with an empty activity when its box is clear.
                if (chkSettings_Retrieve_UnitedStates_Landslide.Checked == false) { m_iCurrentPosition_UnitedStates_Landslide_Detail = enumCurrentPosition_UnitedStates_Landslide_Details.Report; m_sCurrentPosition_UnitedStates_Landslide_Activity = ""; }
                USER.CurrentPosition_UnitedStates_Landslide_Detail = Convert.ToInt32(m_iCurrentPosition_UnitedStates_Landslide_Detail);
                USER.CurrentPosition_UnitedStates_Landslide_Activity = m_sCurrentPosition_UnitedStates_Landslide_Activity;
                // The | operator joins the three global location weather boxes, so the whole test
                // equals false only when all three are unchecked. For example, off, off and on
                // gives false | false | true = true, so nothing is reset. This block resets only
                // the detail, to CurrentConditions_LocalForecast; there is no activity string for
                // global location weather.
                if ((chkSettings_Retrieve_Locations_Global_Weather_CurrentConditions.Checked | chkSettings_Retrieve_Locations_Global_Weather_LocalForecast.Checked | chkSettings_Retrieve_Locations_Global_Weather_Images.Checked) == false) { m_iCurrentPosition_Location_Global_Weather_Detail = enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast; }
                USER.CurrentPosition_Location_Global_Weather_Detail = Convert.ToInt32(m_iCurrentPosition_Location_Global_Weather_Detail);
                // Location earthquakes use their own enums, separate from the global earthquake
                // ones, and reset to MostRecent, Report and an empty activity when the box is
                // clear.
                if (chkSettings_Retrieve_Locations_Global_Earthquake.Checked == false) { m_iCurrentPosition_Location_Global_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.MostRecent; m_iCurrentPosition_Location_Global_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.Report; m_sCurrentPosition_Location_Global_Earthquake_Activity = ""; }
                USER.CurrentPosition_Location_Global_Earthquake_Option = Convert.ToInt32(m_iCurrentPosition_Location_Global_Earthquake_Option);
                USER.CurrentPosition_Location_Global_Earthquake_Detail = Convert.ToInt32(m_iCurrentPosition_Location_Global_Earthquake_Detail);
                USER.CurrentPosition_Location_Global_Earthquake_Activity = m_sCurrentPosition_Location_Global_Earthquake_Activity;
                // All six United States location weather boxes must be unchecked for this reset.
                // The detail then goes to CurrentConditions_LocalForecast and the activity is
                // emptied; unlike global location weather, an activity string is saved here.
                if ((chkSettings_Retrieve_Locations_UnitedStates_Weather_Alerts.Checked | chkSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions.Checked | chkSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast.Checked | chkSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion.Checked | chkSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook.Checked | chkSettings_Retrieve_Locations_UnitedStates_Weather_Images.Checked) == false) { m_iCurrentPosition_Location_UnitedStates_Weather_Detail = enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast; m_sCurrentPosition_Location_UnitedStates_Weather_Activity = ""; }
                USER.CurrentPosition_Location_UnitedStates_Weather_Detail = Convert.ToInt32(m_iCurrentPosition_Location_UnitedStates_Weather_Detail);
                USER.CurrentPosition_Location_UnitedStates_Weather_Activity = m_sCurrentPosition_Location_UnitedStates_Weather_Activity;
                // Same reset as for global location earthquakes, applied to the United States
                // location fields.
                if (chkSettings_Retrieve_Locations_UnitedStates_Earthquake.Checked == false) { m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.MostRecent; m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.Report; m_sCurrentPosition_Location_UnitedStates_Earthquake_Activity = ""; }
                USER.CurrentPosition_Location_UnitedStates_Earthquake_Option = Convert.ToInt32(m_iCurrentPosition_Location_UnitedStates_Earthquake_Option);
                USER.CurrentPosition_Location_UnitedStates_Earthquake_Detail = Convert.ToInt32(m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail);
                USER.CurrentPosition_Location_UnitedStates_Earthquake_Activity = m_sCurrentPosition_Location_UnitedStates_Earthquake_Activity;
                // FireOther resets to Report with an empty activity when its box is clear.
                if (chkSettings_Retrieve_Locations_UnitedStates_FireOther.Checked == false) { m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = enumCurrentPosition_Location_FireOther_Details.Report; m_sCurrentPosition_Location_UnitedStates_FireOther_Activity = ""; }
                USER.CurrentPosition_Location_UnitedStates_FireOther_Detail = Convert.ToInt32(m_iCurrentPosition_Location_UnitedStates_FireOther_Detail);
                USER.CurrentPosition_Location_UnitedStates_FireOther_Activity = m_sCurrentPosition_Location_UnitedStates_FireOther_Activity;

                // Settings - Application
                USER.Application_LaunchWhenWindowsStarts = chkSettings_Application_LaunchWhenWindowsStarts.Checked;
                // USER is updated from the box first and then compared with the cached
                // m_bApplication_LaunchWhenWindowsStarts. The cache is updated before the registry
                // call, so a later save with the same box state writes nothing. For example, a
                // cache of false and a checked box turn the cache to true and call
                // Registry_Set_ApplicationStartup(true) once.
                if (USER.Application_LaunchWhenWindowsStarts != m_bApplication_LaunchWhenWindowsStarts)
                {   // Only do this when it's changed
                    m_bApplication_LaunchWhenWindowsStarts = USER.Application_LaunchWhenWindowsStarts;
                    Registry_Set_ApplicationStartup(m_bApplication_LaunchWhenWindowsStarts); // Only save the registry key when it has been changed
                }
                // The remaining application flags are straight copies of checkbox states with no
                // side effects here.
                USER.Application_CloseButtonMinimizesToTaskbarMode = chkSettings_Application_CloseButtonMinimizesToTaskbarMode.Checked;
                USER.Application_PreserveScreenPositions = chkSettings_Application_PreserveScreenPositions.Checked;
                USER.Application_FeatureEnabled_Locations_UnitedStates = chkSettings_Application_FeatureEnabled_Locations_UnitedStates.Checked;
                USER.Application_ShowSplashScreenAtStartup = chkSettings_Application_ShowSplashScreenAtStartup.Checked;
                // The two startup-mode radio buttons become a number: 0 when the full-mode button
                // is checked and 1 in every other case, including when neither is checked.
                if (optSettings_Application_StartupModeFull.Checked == true) { USER.Application_StartupMode = 0; } else { USER.Application_StartupMode = 1; }
                USER.Application_TriggerAutoUpdateAtStartup = chkSettings_Application_TriggerAutoUpdateAtStartup.Checked;
                // NumericUpDown.Value is a decimal, and the int cast drops any fraction toward
                // zero, so 15.9 would be stored as 15. The control's own limits are the only range
                // check applied.
                USER.Application_UpdateInterval = (int)numSettings_Application_UpdateInterval.Value;
                // SelectedIndex is stored as is, so an empty selection is saved as -1.
                USER.Application_Reports_MeasurementUnits = (cboSettings_Application_Reports_MeasurementUnits.SelectedIndex);

                // Settings - Retrieve
                USER.Retrieve_Global_Earthquake = chkSettings_Retrieve_Global_Earthquake.Checked;
                // Magnitude minimums keep the control's decimal. The distances and report ages
                // further down are cast to int and lose any fraction.
                USER.Retrieve_Global_Earthquake_MagnitudeMinimum = numSettings_Retrieve_Global_Earthquake_Magnitude.Value;
                USER.Retrieve_Global_Tsunami = chkSettings_Retrieve_Global_Tsunami.Checked;
                USER.Retrieve_Global_Volcano = chkSettings_Retrieve_Global_Volcano.Checked;
                USER.Retrieve_Global_Tropical = chkSettings_Retrieve_Global_Tropical.Checked;
                // The six basin boxes are saved independently of the main tropical box; nothing
                // here clears them when tropical retrieval is off.
                USER.Retrieve_Global_Tropical_NorthAtlantic = chkSettings_Retrieve_Global_Tropical_NorthAtlantic.Checked;
                USER.Retrieve_Global_Tropical_EasternPacific = chkSettings_Retrieve_Global_Tropical_EasternPacific.Checked;
                USER.Retrieve_Global_Tropical_CentralPacific = chkSettings_Retrieve_Global_Tropical_CentralPacific.Checked;
                USER.Retrieve_Global_Tropical_WesternPacific = chkSettings_Retrieve_Global_Tropical_WesternPacific.Checked;
                USER.Retrieve_Global_Tropical_SouthPacific = chkSettings_Retrieve_Global_Tropical_SouthPacific.Checked;
                USER.Retrieve_Global_Tropical_IndianOcean = chkSettings_Retrieve_Global_Tropical_IndianOcean.Checked;
                USER.Retrieve_UnitedStates_SevereWeather = chkSettings_Retrieve_UnitedStates_SevereWeather.Checked;
                USER.Retrieve_UnitedStates_Volcano = chkSettings_Retrieve_UnitedStates_Volcano.Checked;
                USER.Retrieve_UnitedStates_Fire = chkSettings_Retrieve_UnitedStates_Fire.Checked;
                USER.Retrieve_UnitedStates_Landslide = chkSettings_Retrieve_UnitedStates_Landslide.Checked;
                USER.Retrieve_Locations_Global_Weather_CurrentConditions = chkSettings_Retrieve_Locations_Global_Weather_CurrentConditions.Checked;
                USER.Retrieve_Locations_Global_Weather_LocalForecast = chkSettings_Retrieve_Locations_Global_Weather_LocalForecast.Checked;
                USER.Retrieve_Locations_Global_Weather_Images = chkSettings_Retrieve_Locations_Global_Weather_Images.Checked;
                USER.Retrieve_Locations_Global_Earthquake = chkSettings_Retrieve_Locations_Global_Earthquake.Checked;
                USER.Retrieve_Locations_Global_Earthquake_MagnitudeMinimum = numSettings_Retrieve_Locations_Global_Earthquake_Magnitude.Value;
                USER.Retrieve_Locations_Global_Earthquake_DistanceMaximum = (int)numSettings_Retrieve_Locations_Global_Earthquake_Distance.Value;
                USER.Retrieve_Locations_UnitedStates_Weather_Alerts = chkSettings_Retrieve_Locations_UnitedStates_Weather_Alerts.Checked;
                USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions = chkSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions.Checked;
                USER.Retrieve_Locations_UnitedStates_Weather_LocalForecast = chkSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast.Checked;
                // The forecast source is stored as 1 when the NWS radio button is checked and as 2
                // otherwise, so any other button or no selection maps to 2.
                if (optSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source_NWS.Checked == true) { USER.Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source = 1; } else { USER.Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source = 2; }
                USER.Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion = chkSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion.Checked;
                USER.Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook = chkSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook.Checked;
                USER.Retrieve_Locations_UnitedStates_Weather_Images = chkSettings_Retrieve_Locations_UnitedStates_Weather_Images.Checked;
                USER.Retrieve_Locations_UnitedStates_Earthquake = chkSettings_Retrieve_Locations_UnitedStates_Earthquake.Checked;
                USER.Retrieve_Locations_UnitedStates_Earthquake_MagnitudeMinimum = numSettings_Retrieve_Locations_UnitedStates_Earthquake_Magnitude.Value;
                USER.Retrieve_Locations_UnitedStates_Earthquake_DistanceMaximum = (int)numSettings_Retrieve_Locations_UnitedStates_Earthquake_Distance.Value;
                USER.Retrieve_Locations_UnitedStates_FireOther = chkSettings_Retrieve_Locations_UnitedStates_FireOther.Checked;
                USER.Retrieve_Locations_UnitedStates_FireOther_DistanceMaximum = (int)numSettings_Retrieve_Locations_UnitedStates_FireOther_Distance.Value;
                // The report-age limit is truncated to int, like the distances and the update
                // interval.
                USER.Retrieve_Locations_UnitedStates_FireOther_IncidentReportAgeMaximum = (int)numSettings_Retrieve_Locations_UnitedStates_FireOther_IncidentReportAge.Value;

                // Settings - Notify - Visual
                USER.Notify_Visual_Enabled = chkSettings_Notify_Visual.Checked;
                USER.Notify_Visual_ChangeTaskbarIconForAlerts = chkSettings_Notify_Visual_ChangeTaskbarIconForAlerts.Checked;
                USER.Notify_Visual_DisplayInformationWindow = chkSettings_Notify_Visual_DisplayInformationWindow.Checked;
                // The primary location summary choice is a combo index, and -1 is stored when
                // nothing is selected.
                USER.Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary = cboSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary.SelectedIndex;
                USER.Notify_Visual_DisplayNotificationWindow = chkSettings_Notify_Visual_DisplayNotifcationWindow.Checked;
                USER.Notify_Visual_DisplayNotificationWindow_MaximumAlertsToDisplay = (int)numSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay.Value;
                USER.Notify_Visual_DisplayNotificationWindow_HowLongToDisplay = (int)numSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay.Value;
                USER.Notify_Visual_AutoSwitchToMostSignificantAlert = chkSettings_Notify_Visual_AutoSwitchToMostSignificantAlert.Checked;

                // Settings - Notify - Sound
                USER.Notify_Sound_Enabled = chkSettings_Notify_Sound.Checked;
                USER.Notify_Sound_Tsunami_Enabled = chkSettings_Notify_Sound_Tsunami.Checked;
                // The sound file setting comes from the label's Tag converted with ToString, not
                // from its visible Text, so whatever was placed in Tag is what gets saved.
                USER.Notify_Sound_Tsunami_File = (lblSettings_Notify_Sound_Tsunami_File.Tag.ToString());
                // Play frequencies are cast from decimal to int like the other counts.
                USER.Notify_Sound_Tsunami_PlayFrequency = (int)numSettings_Notify_Sound_Tsunami_Frequency.Value;
                USER.Notify_Sound_Earthquake_Enabled = chkSettings_Notify_Sound_Earthquake.Checked;
                USER.Notify_Sound_Earthquake_File = (lblSettings_Notify_Sound_Earthquake_File.Tag.ToString());
                USER.Notify_Sound_Earthquake_PlayFrequency = (int)numSettings_Notify_Sound_Earthquake_Frequency.Value;
                USER.Notify_Sound_Volcano_Enabled = chkSettings_Notify_Sound_Volcano.Checked;
                USER.Notify_Sound_Volcano_File = (lblSettings_Notify_Sound_Volcano_File.Tag.ToString());
                USER.Notify_Sound_Volcano_PlayFrequency = (int)numSettings_Notify_Sound_Volcano_Frequency.Value;
                USER.Notify_Sound_Tornado_Enabled = chkSettings_Notify_Sound_Tornado.Checked;
                USER.Notify_Sound_Tornado_File = (lblSettings_Notify_Sound_Tornado_File.Tag.ToString());
                USER.Notify_Sound_Tornado_PlayFrequency = (int)numSettings_Notify_Sound_Tornado_Frequency.Value;
                USER.Notify_Sound_Weather_Enabled = chkSettings_Notify_Sound_Weather.Checked;
                USER.Notify_Sound_Weather_File = (lblSettings_Notify_Sound_Weather_File.Tag.ToString());
                USER.Notify_Sound_Weather_PlayFrequency = (int)numSettings_Notify_Sound_Weather_Frequency.Value;

                // Settings - Notify - Email
                USER.Notify_Email_Enabled = chkSettings_Notify_Email.Checked;
                USER.Notify_Email_Address = txtSettings_Notify_Email_Address.Text;
                USER.Notify_Email_Global_Earthquake = chkSettings_Notify_Email_Global_Earthquake.Checked;
                // The earthquake thresholds here are decimals taken from number boxes; the
                // tsunami, cyclone, severe weather, volcano, weather and fire minimums are combo
                // indexes.
                USER.Notify_Email_Global_Earthquake_Minimum = numSettings_Notify_Email_Global_Earthquake_Minimum.Value;
                USER.Notify_Email_Global_Tsunami = chkSettings_Notify_Email_Global_Tsunami.Checked;
                USER.Notify_Email_Global_Tsunami_Minimum = cboSettings_Notify_Email_Global_Tsunami_Minimum.SelectedIndex;
                USER.Notify_Email_Global_Volcano = chkSettings_Notify_Email_Global_Volcano.Checked;
                USER.Notify_Email_Global_TropicalCyclone = chkSettings_Notify_Email_Global_TropicalCyclone.Checked;
                USER.Notify_Email_Global_TropicalCyclone_Minimum = cboSettings_Notify_Email_Global_TropicalCyclone_Minimum.SelectedIndex;
                USER.Notify_Email_UnitedStates_SevereWeather = chkSettings_Notify_Email_UnitedStates_SevereWeather.Checked;
                USER.Notify_Email_UnitedStates_SevereWeather_Minimum = cboSettings_Notify_Email_UnitedStates_SevereWeather_Minimum.SelectedIndex;
                USER.Notify_Email_UnitedStates_Volcano = chkSettings_Notify_Email_UnitedStates_Volcano.Checked;
                USER.Notify_Email_UnitedStates_Volcano_Minimum = cboSettings_Notify_Email_UnitedStates_Volcano_Minimum.SelectedIndex;
                USER.Notify_Email_UnitedStates_Landslide = chkSettings_Notify_Email_UnitedStates_Landslide.Checked;
                USER.Notify_Email_Locations_Earthquake = chkSettings_Notify_Email_Locations_Earthquake.Checked;
                USER.Notify_Email_Locations_Earthquake_Minimum = numSettings_Notify_Email_Locations_Earthquake_Minimum.Value;
                USER.Notify_Email_LocationsUS_Weather = chkSettings_Notify_Email_LocationsUS_Weather.Checked;
                USER.Notify_Email_LocationsUS_Weather_Minimum = cboSettings_Notify_Email_LocationsUS_Weather_Minimum.SelectedIndex;
                USER.Notify_Email_LocationsUS_FireOther = chkSettings_Notify_Email_LocationsUS_FireOther.Checked;
                USER.Notify_Email_LocationsUS_FireOther_Minimum = cboSettings_Notify_Email_LocationsUS_FireOther_Minimum.SelectedIndex;
                // Email left enabled with an empty address is undone, and USER's email block goes
                // back to defaults instead of being saved half set up. The defaults are everything
                // off, 6.0 for global earthquakes, 4.0 for location earthquakes, index 2 for US
                // location weather, index 1 for fire and 0 for the other combo minimums. Only USER
                // changes; the form's controls keep what was typed. An address made only of spaces
                // has a length above zero and is kept.
                if (USER.Notify_Email_Enabled == true && USER.Notify_Email_Address.Length == 0)
                {
                    USER.Notify_Email_Enabled = false;
                    USER.Notify_Email_Address = "";
                    USER.Notify_Email_Global_Earthquake = false;
                    USER.Notify_Email_Global_Earthquake_Minimum = 6.0M;
                    USER.Notify_Email_Global_Tsunami = false;
                    USER.Notify_Email_Global_Tsunami_Minimum = 0;
                    USER.Notify_Email_Global_Volcano = false;
                    USER.Notify_Email_Global_TropicalCyclone = false;
                    USER.Notify_Email_Global_TropicalCyclone_Minimum = 0;
                    USER.Notify_Email_UnitedStates_SevereWeather = false;
                    USER.Notify_Email_UnitedStates_SevereWeather_Minimum = 0;
                    USER.Notify_Email_UnitedStates_Volcano = false;
                    USER.Notify_Email_UnitedStates_Volcano_Minimum = 0;
                    USER.Notify_Email_UnitedStates_Landslide = false;
                    USER.Notify_Email_Locations_Earthquake = false;
                    USER.Notify_Email_Locations_Earthquake_Minimum = 4.0M;
                    USER.Notify_Email_LocationsUS_Weather = false;
                    USER.Notify_Email_LocationsUS_Weather_Minimum = 2;
                    USER.Notify_Email_LocationsUS_FireOther = false;
                    USER.Notify_Email_LocationsUS_FireOther_Minimum = 1;
                }

                // Settings - Notify - Mobile
                USER.Notify_Mobile_Enabled = chkSettings_Notify_Mobile.Checked;
                // The carrier is the combo index, -1 when no carrier is chosen.
                USER.Notify_Mobile_Carrier = cboSettings_Notify_Mobile_Carrier.SelectedIndex;
                // Carrier index 8 saves the number box text as the whole address. Every other
                // index, -1 included, appends the address label's text to the number, so a number
                // of 123 and a label of abc give 123abc.
                if (USER.Notify_Mobile_Carrier == 8) { USER.Notify_Mobile_NumberAddress = txtSettings_Notify_Mobile_Number.Text; }
                else { USER.Notify_Mobile_NumberAddress = (txtSettings_Notify_Mobile_Number.Text + lblSettings_Notify_Mobile_Address.Text); }
                USER.Notify_Mobile_SupportMMS = chkSettings_Notify_Mobile_SupportMMS.Checked;
                USER.Notify_Mobile_Global_Earthquake = chkSettings_Notify_Mobile_Global_Earthquake.Checked;
                USER.Notify_Mobile_Global_Earthquake_Minimum = numSettings_Notify_Mobile_Global_Earthquake_Minimum.Value;
                USER.Notify_Mobile_Global_Tsunami = chkSettings_Notify_Mobile_Global_Tsunami.Checked;
                USER.Notify_Mobile_UnitedStates_Volcano = chkSettings_Notify_Mobile_UnitedStates_Volcano.Checked;
                USER.Notify_Mobile_LocationsUS_Earthquake = chkSettings_Notify_Mobile_LocationsUS_Earthquake.Checked;
                USER.Notify_Mobile_LocationsUS_Earthquake_Minimum = numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum.Value;
                USER.Notify_Mobile_LocationsUS_Tornado = chkSettings_Notify_Mobile_LocationsUS_Tornado.Checked;
                // Mobile is reset when it is enabled but no carrier is selected or the built
                // address is empty; | evaluates both tests. Other carriers append the label text,
                // so an empty number box alone leaves the address non-empty unless the label is
                // empty too. With carrier 8, an empty number box does trigger the reset. The
                // defaults are off, carrier -1, an empty address, MMS on and minimums of 7.0 and
                // 5.0. As with email, only USER changes.
                if ((USER.Notify_Mobile_Enabled == true) && (USER.Notify_Mobile_Carrier == -1 | USER.Notify_Mobile_NumberAddress.Length == 0))
                {
                    USER.Notify_Mobile_Enabled = false;
                    USER.Notify_Mobile_Carrier = -1;
                    USER.Notify_Mobile_NumberAddress = "";
                    USER.Notify_Mobile_SupportMMS = true;
                    USER.Notify_Mobile_Global_Earthquake = false;
                    USER.Notify_Mobile_Global_Earthquake_Minimum = 7.0M;
                    USER.Notify_Mobile_Global_Tsunami = false;
                    USER.Notify_Mobile_UnitedStates_Volcano = false;
                    USER.Notify_Mobile_LocationsUS_Earthquake = false;
                    USER.Notify_Mobile_LocationsUS_Earthquake_Minimum = 5.0M;
                    USER.Notify_Mobile_LocationsUS_Tornado = false;
                }

                // Settings - Notify - Setup
                USER.Notify_EmailMobile_SMTP_Server = txtSettings_Notify_EmailMobile_SMTP_Server.Text;
                USER.Notify_EmailMobile_SMTP_Port = txtSettings_Notify_EmailMobile_SMTP_Port.Text;
                USER.Notify_EmailMobile_SMTP_EnableSSL = chkSettings_Notify_EmailMobile_SMTP_EnableSSL.Checked;
                USER.Notify_EmailMobile_SMTP_UserName = txtSettings_Notify_EmailMobile_SMTP_UserName.Text;
                USER.Notify_EmailMobile_SMTP_Password = txtSettings_Notify_EmailMobile_SMTP_Password.Text;

                // Save all changes
                if (bSaveToFile) { USER.SaveEverything(); }
            }
            catch (Exception e) { Program.HandleTheError("frmMain - Main_Settings_Save", e, false); }
            // This runs after the try block completes or after the catch handler returns, so the
            // cursor is reset on both paths. When bSaveToFile was false, the new values live only
            // in USER in memory at this point.
            Cursor = Cursors.Default;
        }
    }
}
