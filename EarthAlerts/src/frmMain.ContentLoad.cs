/*
 * Reloads the main form's content for the section now selected and, when asked, puts the user back
 * where they were inside it. Content_Load first copies every per-screen position field into local
 * _Last variables. It then resets location positions if a location changed, runs the section
 * loader, and checks each screen's retrieval-setting checkbox so that a screen whose data is no
 * longer retrieved falls back to its default position. When positions are preserved and still
 * available, it writes the saved option and detail back, finds the saved activity again with
 * Content_Activity_Find, and runs the detail loader. Every loader runs through Invoke, bracketed
 * by the shared m_bDoSkip_LoadDefaultScreenContent flag.
 */
using System;
using System.Windows.Forms;

namespace EarthAlerts {
    partial class frmMain {
        /// <summary>
        /// With bPreserveScreenPositions true, the screen reopens at the saved option, detail and
        /// activity. With false, the location resets and the retrieval-setting fallbacks still
        /// apply, but the restore step at the end is skipped entirely. The section loader also
        /// receives this choice through m_bDoSkip_LoadDefaultScreenContent. The flag resets after
        /// the catch block run both after a normal finish and after an exception that the catch
        /// handled.
        /// </summary>
        private void Content_Load(bool bPreserveScreenPositions) {
            // One try block covers the snapshot, the resets and every loader call. An exception in
            // any of them skips the rest of the load, but not the flag clearing after the catch.
            try {
                // Preserve the current screen position
                enumCurrentPosition_Global_Earthquake_Options iCurrentPosition_Global_Earthquake_Option_Last = m_iCurrentPosition_Global_Earthquake_Option;
                // The snapshot is taken before any field is changed. The location reset, the
                // section loaders and the fallback checks below may all overwrite the m_ position
                // fields, and the restore step reads only these _Last copies to put them back. The
                // string activity copies are the keys later passed to Content_Activity_Find to
                // find the same item in a reloaded list. Because the copies are taken before the
                // location reset, the restore step sees the values from before that reset.
                enumCurrentPosition_Global_Earthquake_Details iCurrentPosition_Global_Earthquake_Detail_Last = m_iCurrentPosition_Global_Earthquake_Detail;
                string sCurrentPosition_Global_Earthquake_Activity_Last = m_sCurrentPosition_Global_Earthquake_Activity;
                enumCurrentPosition_Global_Tsunami_Details iCurrentPosition_Global_Tsunami_Detail_Last = m_iCurrentPosition_Global_Tsunami_Detail;
                string sCurrentPosition_Global_Tsunami_Activity_Last = m_sCurrentPosition_Global_Tsunami_Activity;
                enumCurrentPosition_Global_Volcano_Details iCurrentPosition_Global_Volcano_Detail_Last = m_iCurrentPosition_Global_Volcano_Detail;
                string sCurrentPosition_Global_Volcano_Activity_Last = m_sCurrentPosition_Global_Volcano_Activity;
                enumCurrentPosition_Global_Tropical_Screen iCurrentPosition_Global_Tropical_Screen_Last = m_iCurrentPosition_Global_Tropical_Screen;
                enumCurrentPosition_Global_Tropical_WeatherOutlook_Options iCurrentPosition_Global_Tropical_WeatherOutlook_Option_Last = m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option;
                enumCurrentPosition_Global_Tropical_WeatherOutlook_Details iCurrentPosition_Global_Tropical_WeatherOutlook_Detail_Last = m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail;
                enumCurrentPosition_Global_Tropical_Cyclone_Details iCurrentPosition_Global_Tropical_Cyclone_Detail_Last = m_iCurrentPosition_Global_Tropical_Cyclone_Detail;
                string sCurrentPosition_Global_Tropical_Cyclone_Activity_Last = m_sCurrentPosition_Global_Tropical_Cyclone_Activity;
                enumCurrentPosition_UnitedStates_SevereWeather_Options iCurrentPosition_UnitedStates_SevereWeather_Option_Last = m_iCurrentPosition_UnitedStates_SevereWeather_Option;
                enumCurrentPosition_UnitedStates_SevereWeather_Details iCurrentPosition_UnitedStates_SevereWeather_Detail_Last = m_iCurrentPosition_UnitedStates_SevereWeather_Detail;
                string sCurrentPosition_UnitedStates_SevereWeather_Activity_Last = m_sCurrentPosition_UnitedStates_SevereWeather_Activity;
                enumCurrentPosition_UnitedStates_Volcano_Details iCurrentPosition_UnitedStates_Volcano_Detail_Last = m_iCurrentPosition_UnitedStates_Volcano_Detail;
                string sCurrentPosition_UnitedStates_Volcano_Activity_Last = m_sCurrentPosition_UnitedStates_Volcano_Activity;
                enumCurrentPosition_UnitedStates_Fire_Options iCurrentPosition_UnitedStates_Fire_Option_Last = m_iCurrentPosition_UnitedStates_Fire_Option;
                enumCurrentPosition_UnitedStates_Fire_Details iCurrentPosition_UnitedStates_Fire_Detail_Last = m_iCurrentPosition_UnitedStates_Fire_Detail;
                string sCurrentPosition_UnitedStates_Fire_Activity_Last = m_sCurrentPosition_UnitedStates_Fire_Activity;
                enumCurrentPosition_UnitedStates_Landslide_Details iCurrentPosition_UnitedStates_Landslide_Detail_Last = m_iCurrentPosition_UnitedStates_Landslide_Detail;
                string sCurrentPosition_UnitedStates_Landslide_Activity_Last = m_sCurrentPosition_UnitedStates_Landslide_Activity;
                // Both location groups use the same weather-detail enum. Only the United States
                // group also keeps a weather activity key, which is why the global group has no
                // matching string copy.
                enumCurrentPosition_Location_Weather_Details iCurrentPosition_Location_Global_Weather_Detail_Last = m_iCurrentPosition_Location_Global_Weather_Detail;
                enumCurrentPosition_Location_Earthquake_Options iCurrentPosition_Location_Global_Earthquake_Option_Last = m_iCurrentPosition_Location_Global_Earthquake_Option;
                enumCurrentPosition_Location_Earthquake_Details iCurrentPosition_Location_Global_Earthquake_Detail_Last = m_iCurrentPosition_Location_Global_Earthquake_Detail;
                string sCurrentPosition_Location_Global_Earthquake_Activity_Last = m_sCurrentPosition_Location_Global_Earthquake_Activity;
                enumCurrentPosition_Location_Weather_Details iCurrentPosition_Location_UnitedStates_Weather_Detail_Last = m_iCurrentPosition_Location_UnitedStates_Weather_Detail;
                string sCurrentPosition_Location_UnitedStates_Weather_Activity_Last = m_sCurrentPosition_Location_UnitedStates_Weather_Activity;
                enumCurrentPosition_Location_Earthquake_Options iCurrentPosition_Location_UnitedStates_Earthquake_Option_Last = m_iCurrentPosition_Location_UnitedStates_Earthquake_Option;
                enumCurrentPosition_Location_Earthquake_Details iCurrentPosition_Location_UnitedStates_Earthquake_Detail_Last = m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail;
                string sCurrentPosition_Location_UnitedStates_Earthquake_Activity_Last = m_sCurrentPosition_Location_UnitedStates_Earthquake_Activity;
                enumCurrentPosition_Location_FireOther_Details iCurrentPosition_Location_UnitedStates_FireOther_Detail_Last = m_iCurrentPosition_Location_UnitedStates_FireOther_Detail;
                string sCurrentPosition_Location_UnitedStates_FireOther_Activity_Last = m_sCurrentPosition_Location_UnitedStates_FireOther_Activity;

                // CHANGE LOCATION - RESET CURRENT POSITIONS
                if (m_bIsSwitching_TaskbarModeToFullMode) { Main_RestoreMainWindow(); }
                // This block runs only while m_bIsChanged_Location_Global is set, and the flag is
                // cleared at the end of this method, so each change causes one reset. Weather
                // returns to current conditions and the local forecast, and earthquakes return to
                // the most recent view with the report detail and no activity. For a switch that
                // happens in taskbar mode, the main window is restored first, on the line just
                // above.
                if (m_bIsChanged_Location_Global) {
                    m_iCurrentPosition_Location_Global_Weather_Detail = enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast;
                    m_iCurrentPosition_Location_Global_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.MostRecent;
                    m_iCurrentPosition_Location_Global_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.Report;
                    m_sCurrentPosition_Location_Global_Earthquake_Activity = "";
                    // The night state is read from the entry at
                    // m_iCurrentPosition_Location_Global_Index, so that index must already point
                    // at the newly selected location, or this indexer may throw into the catch.
                    // The infrared flag then simply copies the night flag.
                    m_bCurrentLocation_Global_IsNight = USER.Locations_Global[m_iCurrentPosition_Location_Global_Index].IsNight;
                    m_bCurrentLocation_Global_Weather_Satellite_DoInfrared = m_bCurrentLocation_Global_IsNight;
                    // Zoom levels restart at fixed values: 3 for the global satellite here, and in
                    // the United States block 1 for local radar and 3 for satellite.
                    m_iCurrentLocation_Global_Weather_Satellite_ZoomLevel = 3;
                }
                // Same reset for the United States group. It also clears the weather and fire
                // activity keys, reads night state from the entry at
                // m_iCurrentPosition_Location_UnitedStates_Index, and sets both radar loop flags
                // to false.
                if (m_bIsChanged_Location_UnitedStates) {
                    m_iCurrentPosition_Location_UnitedStates_Weather_Detail = enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast;
                    m_sCurrentPosition_Location_UnitedStates_Weather_Activity = "";
                    m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.MostRecent;
                    m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.Report;
                    m_sCurrentPosition_Location_UnitedStates_Earthquake_Activity = "";
                    m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = enumCurrentPosition_Location_FireOther_Details.Report;
                    m_sCurrentPosition_Location_UnitedStates_FireOther_Activity = "";
                    m_bCurrentLocation_UnitedStates_IsNight = USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].IsNight;
                    m_bCurrentLocation_UnitedStates_Weather_Satellite_DoInfrared = m_bCurrentLocation_UnitedStates_IsNight;
                    m_iCurrentLocation_UnitedStates_Weather_RadarLocal_ZoomLevel = 1;
                    m_iCurrentLocation_UnitedStates_Weather_Satellite_ZoomLevel = 3;
                    m_bIsLooping_Locations_Weather_Image_RadarLocal = false;
                    m_bIsLooping_Locations_Weather_Image_RadarRegional = false; }

                // Load the current screen
                m_bDoSkip_LoadDefaultScreenContent = bPreserveScreenPositions;
                // m_bDoSkip_LoadDefaultScreenContent is set to the caller's choice only for this
                // first section load. Control.Invoke runs the delegate on the thread that owns the
                // form's handle and returns only after it has finished, so the flag holds its
                // value for the whole load and is cleared just after. A main position other than
                // these three matches no case, and no section loads.
                switch (m_iCurrentPosition_Main) {
                    case enumCurrentPosition_Main.Global: this.Invoke(new Delegate_Action(Content_Global)); break;
                    case enumCurrentPosition_Main.UnitedStates: this.Invoke(new Delegate_Action(Content_UnitedStates)); break;
                    case enumCurrentPosition_Main.Locations: this.Invoke(new Delegate_Action(Content_Location)); break; }
                // Both flags are cleared right after the section load, so the window-restore
                // request and the skip value apply to this one load only. Every later skip below
                // is raised just before a single Invoke and lowered right after it.
                m_bIsSwitching_TaskbarModeToFullMode = false;
                m_bDoSkip_LoadDefaultScreenContent = false;

                // Within the current screen, load/move to the current position
                bool bIsScreenPosition_Available = true;
                // Each screen is checked against its retrieval setting.
                // bIsScreenPosition_Available starts as true, so a screen or detail with no case
                // here counts as available. When the setting is cleared, that screen's option,
                // detail and activity key go back to their defaults and the later restore step is
                // skipped, so the screen keeps what the section loader showed.
                switch (m_iCurrentPosition_Main) {
                    case enumCurrentPosition_Main.Global:
                        switch (m_iCurrentPosition_Screen_Global) {
                            case enumCurrentPosition_Screen_Global.Earthquake:
                                // For example, with the global earthquake screen open and its
                                // retrieval setting cleared, availability becomes false and the
                                // next restore opens the most recent view at the report.
                                bIsScreenPosition_Available = chkSettings_Retrieve_Global_Earthquake.Checked;
                                if (!bIsScreenPosition_Available) {
                                    m_iCurrentPosition_Global_Earthquake_Option = enumCurrentPosition_Global_Earthquake_Options.MostRecent;
                                    m_iCurrentPosition_Global_Earthquake_Detail = enumCurrentPosition_Global_Earthquake_Details.Report;
                                    m_sCurrentPosition_Global_Earthquake_Activity = "";
                                }
                            break;
                            case enumCurrentPosition_Screen_Global.Tsunami:
                                bIsScreenPosition_Available = chkSettings_Retrieve_Global_Tsunami.Checked;
                                if (!bIsScreenPosition_Available) {
                                    m_iCurrentPosition_Global_Tsunami_Detail = enumCurrentPosition_Global_Tsunami_Details.Report;
                                    m_sCurrentPosition_Global_Tsunami_Activity = "";
                                }
                            break;
                            case enumCurrentPosition_Screen_Global.Volcano:
                                bIsScreenPosition_Available = chkSettings_Retrieve_Global_Volcano.Checked;
                                if (!bIsScreenPosition_Available) {
                                    m_iCurrentPosition_Global_Volcano_Detail = enumCurrentPosition_Global_Volcano_Details.Report;
                                    m_sCurrentPosition_Global_Volcano_Activity = ""; }
                                break;
                            case enumCurrentPosition_Screen_Global.TropicalCyclone:
                                // Tropical cyclone alert is open
                                if (iCurrentPosition_Global_Tropical_Screen_Last != enumCurrentPosition_Global_Tropical_Screen.TropicalWeatherOutlook) {
                                    // The check depends on the tropical screen that was open
                                    // before the load. A cyclone alert whose retrieval is turned
                                    // off falls back to the weather outlook with the first cyclone
                                    // report detail and no activity. A previous screen value that
                                    // is neither cyclone nor outlook leaves availability true
                                    // without any reset.
                                    if (iCurrentPosition_Global_Tropical_Screen_Last == enumCurrentPosition_Global_Tropical_Screen.TropicalCyclone) {
                                    bIsScreenPosition_Available = chkSettings_Retrieve_Global_Tropical.Checked;
                                    if (!bIsScreenPosition_Available) {
                                        m_iCurrentPosition_Global_Tropical_Screen = enumCurrentPosition_Global_Tropical_Screen.TropicalWeatherOutlook;
                                        m_iCurrentPosition_Global_Tropical_Cyclone_Detail = enumCurrentPosition_Global_Tropical_Cyclone_Details.Report1;
                                        m_sCurrentPosition_Global_Tropical_Cyclone_Activity = "";
                                    } }
                                }
                                // Tropical weather outlook is open
                                else {
                                    // For the outlook, the setting checked is the one for the
                                    // ocean basin that was shown. For example, with the Eastern
                                    // Pacific open and its checkbox cleared, availability becomes
                                    // false and the outlook restarts at North Atlantic with the
                                    // outlook report. An option outside these six leaves
                                    // availability true.
                                    switch (iCurrentPosition_Global_Tropical_WeatherOutlook_Option_Last) {
                                        case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.NorthAtlantic: bIsScreenPosition_Available = chkSettings_Retrieve_Global_Tropical_NorthAtlantic.Checked; break;
                                        case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.EasternPacific: bIsScreenPosition_Available = chkSettings_Retrieve_Global_Tropical_EasternPacific.Checked; break;
                                        case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.CentralPacific: bIsScreenPosition_Available = chkSettings_Retrieve_Global_Tropical_CentralPacific.Checked; break;
                                        case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.WesternPacific: bIsScreenPosition_Available = chkSettings_Retrieve_Global_Tropical_WesternPacific.Checked; break;
                                        case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.SouthPacific: bIsScreenPosition_Available = chkSettings_Retrieve_Global_Tropical_SouthPacific.Checked; break;
                                        case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.IndianOcean: bIsScreenPosition_Available = chkSettings_Retrieve_Global_Tropical_IndianOcean.Checked; break; }
                                    if (!bIsScreenPosition_Available) {
                                        m_iCurrentPosition_Global_Tropical_Screen = enumCurrentPosition_Global_Tropical_Screen.TropicalWeatherOutlook;
                                        m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.NorthAtlantic;
                                        m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Report1_Outlook; } } break; } break;
                    case enumCurrentPosition_Main.UnitedStates:
                        switch (m_iCurrentPosition_Screen_UnitedStates) {
                            // Defaults differ per screen: severe weather falls back to the active
                            // list with the map image, fire to the activity overview with the
                            // report, and volcano and landslide to the report. Each fallback also
                            // clears the activity key.
                            case enumCurrentPosition_Screen_UnitedStates.SevereWeather:
                                bIsScreenPosition_Available = chkSettings_Retrieve_UnitedStates_SevereWeather.Checked;
                                if (!bIsScreenPosition_Available) {
                                    m_iCurrentPosition_UnitedStates_SevereWeather_Option = enumCurrentPosition_UnitedStates_SevereWeather_Options.Active;
                                    m_iCurrentPosition_UnitedStates_SevereWeather_Detail = enumCurrentPosition_UnitedStates_SevereWeather_Details.Image1_Map;
                                    m_sCurrentPosition_UnitedStates_SevereWeather_Activity = "";
                                }
                            break;
                            case enumCurrentPosition_Screen_UnitedStates.Volcano:
                                bIsScreenPosition_Available = chkSettings_Retrieve_UnitedStates_Volcano.Checked;
                                if (!bIsScreenPosition_Available) {
                                    m_iCurrentPosition_UnitedStates_Volcano_Detail = enumCurrentPosition_UnitedStates_Volcano_Details.Report;
                                    m_sCurrentPosition_UnitedStates_Volcano_Activity = "";
                                }
                            break;
                            case enumCurrentPosition_Screen_UnitedStates.Fire:
                                bIsScreenPosition_Available = chkSettings_Retrieve_UnitedStates_Fire.Checked;
                                if (!bIsScreenPosition_Available) {
                                    m_iCurrentPosition_UnitedStates_Fire_Option = enumCurrentPosition_UnitedStates_Fire_Options.FireActivityOverview;
                                    m_iCurrentPosition_UnitedStates_Fire_Detail = enumCurrentPosition_UnitedStates_Fire_Details.Report;
                                    m_sCurrentPosition_UnitedStates_Fire_Activity = "";
                                }
                            break;
                            case enumCurrentPosition_Screen_UnitedStates.Landslide:
                                bIsScreenPosition_Available = chkSettings_Retrieve_UnitedStates_Landslide.Checked;
                                if (!bIsScreenPosition_Available) {
                                    m_iCurrentPosition_UnitedStates_Landslide_Detail = enumCurrentPosition_UnitedStates_Landslide_Details.Report;
                                    m_sCurrentPosition_UnitedStates_Landslide_Activity = "";
                                }
                                break;
                        }
                        break;
                    case enumCurrentPosition_Main.Locations:
                        // Location screens are checked per location group, and then per screen.
                        // The weather checks use the detail that was open before the load, because
                        // the location reset above may already have rewritten the live field.
                        switch (m_iCurrentPosition_Location_Group) {
                            case Program.enumAlertGrouping.Locations_Global:
                                switch (m_iCurrentPosition_Screen_Location_Global) {
                                    case enumCurrentPosition_Screen_Location.Weather:
                                        switch (iCurrentPosition_Location_Global_Weather_Detail_Last) {
                                            // Current conditions and the local forecast share one
                                            // page, so either setting is enough. The bools are
                                            // combined with |, so the page counts as unavailable
                                            // only when both are cleared. Global weather details
                                            // other than these two have no case and stay
                                            // available.
                                            case enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast: bIsScreenPosition_Available = chkSettings_Retrieve_Locations_Global_Weather_CurrentConditions.Checked | chkSettings_Retrieve_Locations_Global_Weather_LocalForecast.Checked; break;
                                            case enumCurrentPosition_Location_Weather_Details.Satellite: bIsScreenPosition_Available = chkSettings_Retrieve_Locations_Global_Weather_Images.Checked; break; }
                                        if (!bIsScreenPosition_Available) {
                                            m_iCurrentPosition_Location_Global_Weather_Detail = enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast; }
                                    break;
                                    case enumCurrentPosition_Screen_Location.Earthquake:
                                        // Earthquakes for a global location depend on one setting.
                                        // The fallback mirrors the location reset: most recent
                                        // view, report detail, no activity.
                                        bIsScreenPosition_Available = chkSettings_Retrieve_Locations_Global_Earthquake.Checked;
                                        if (!bIsScreenPosition_Available) {
                                            m_iCurrentPosition_Location_Global_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.MostRecent;
                                            m_iCurrentPosition_Location_Global_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.Report;
                                            m_sCurrentPosition_Location_Global_Earthquake_Activity = ""; }
                                    break; }
                                break;
                            case Program.enumAlertGrouping.Locations_UnitedStates:
                                switch (m_iCurrentPosition_Screen_Location_UnitedStates) {
                                    case enumCurrentPosition_Screen_Location.Weather:
                                        switch (iCurrentPosition_Location_UnitedStates_Weather_Detail_Last) {
                                            // Alerts and the alerts map share the alerts setting,
                                            // and local radar, regional radar and satellite share
                                            // the images setting. Any detail outside these eight
                                            // values has no case and counts as available.
                                            case enumCurrentPosition_Location_Weather_Details.Alerts: bIsScreenPosition_Available = chkSettings_Retrieve_Locations_UnitedStates_Weather_Alerts.Checked; break;
                                            case enumCurrentPosition_Location_Weather_Details.AlertsMap: bIsScreenPosition_Available = chkSettings_Retrieve_Locations_UnitedStates_Weather_Alerts.Checked; break;
                                            case enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast: bIsScreenPosition_Available = chkSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions.Checked | chkSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast.Checked; break;
                                            case enumCurrentPosition_Location_Weather_Details.AreaForecastDiscussion: bIsScreenPosition_Available = chkSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion.Checked; break;
                                            case enumCurrentPosition_Location_Weather_Details.HazardousWeatherOutlook: bIsScreenPosition_Available = chkSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook.Checked; break;
                                            case enumCurrentPosition_Location_Weather_Details.RadarLocal: bIsScreenPosition_Available = chkSettings_Retrieve_Locations_UnitedStates_Weather_Images.Checked; break;
                                            case enumCurrentPosition_Location_Weather_Details.RadarRegional: bIsScreenPosition_Available = chkSettings_Retrieve_Locations_UnitedStates_Weather_Images.Checked; break;
                                            case enumCurrentPosition_Location_Weather_Details.Satellite: bIsScreenPosition_Available = chkSettings_Retrieve_Locations_UnitedStates_Weather_Images.Checked; break; }
                                        // Unlike the global group, the United States weather
                                        // fallback also clears the weather activity key, since
                                        // only this group keeps one.
                                        if (!bIsScreenPosition_Available) {
                                            m_iCurrentPosition_Location_UnitedStates_Weather_Detail = enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast;
                                            m_sCurrentPosition_Location_UnitedStates_Weather_Activity = ""; }
                                    break;
                                    case enumCurrentPosition_Screen_Location.Earthquake:
                                            // Earthquakes and the fire-and-other screen for a
                                            // United States location each use a single setting,
                                            // with the same style of fallback as the global group.
                                            bIsScreenPosition_Available = chkSettings_Retrieve_Locations_UnitedStates_Earthquake.Checked;
                                            if (!bIsScreenPosition_Available) {
                                                m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.MostRecent;
                                                m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.Report;
                                                m_sCurrentPosition_Location_UnitedStates_Earthquake_Activity = ""; }
                                    break;
                                    case enumCurrentPosition_Screen_Location.FireOther:
                                            bIsScreenPosition_Available = chkSettings_Retrieve_Locations_UnitedStates_FireOther.Checked;
                                            if (!bIsScreenPosition_Available) {
                                                m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = enumCurrentPosition_Location_FireOther_Details.Report;
                                                m_sCurrentPosition_Location_UnitedStates_FireOther_Activity = ""; }
                                    break; }
                            break; }
                        break; }

                // Return to the current position
                if ((bPreserveScreenPositions) & (bIsScreenPosition_Available)) {
                    // Identify the previous images (if any)
                    if (m_bIsAvailable_SavedImageOverlays) {
                        // The restore step needs both the caller's request and availability; the &
                        // on the two bools evaluates both sides. Each saved picture box is shown
                        // only if it holds an image. BringToFront puts it above its sibling
                        // controls, and Refresh repaints it at once, so it is visible before the
                        // reloads below run synchronously through Invoke.
                        if (pbContent_Primary_SavedImage.Image != null) { pbContent_Primary_SavedImage.BringToFront(); pbContent_Primary_SavedImage.Visible = true; pbContent_Primary_SavedImage.Refresh(); }
                        if (pbContent_Secondary_SavedImage.Image != null) { pbContent_Secondary_SavedImage.BringToFront(); pbContent_Secondary_SavedImage.Visible = true; pbContent_Secondary_SavedImage.Refresh(); }
                        if (pbContent_Earthquake_GlobeMap_SavedImage.Image != null) { pbContent_Earthquake_GlobeMap_SavedImage.BringToFront(); pbContent_Earthquake_GlobeMap_SavedImage.Visible = true; pbContent_Earthquake_GlobeMap_SavedImage.Refresh(); } }

                    // sActivity holds the result of Content_Activity_Find. It is empty when the
                    // saved key is not in the current list; otherwise it has the form
                    // index|header. For example, "4|Sample header" gives activity index 4 and
                    // report header "Sample header", because the header is what remains once "4|"
                    // is removed.
                    string sActivity = "";
                    switch (m_iCurrentPosition_Main) {
                        case enumCurrentPosition_Main.Global:
                            switch (m_iCurrentPosition_Screen_Global) {
                                case enumCurrentPosition_Screen_Global.Earthquake:
                                    // Need to set the detail position back in case it was set to new previously
                                    m_iCurrentPosition_Global_Earthquake_Option = iCurrentPosition_Global_Earthquake_Option_Last;
                                    // The detail is put back before the data check so that the
                                    // empty-data branch below can test whether news was open. With
                                    // earthquakes present, the saved option is reloaded or
                                    // searched. With none, a news detail is kept and any other
                                    // detail returns to the report with no activity.
                                    m_iCurrentPosition_Global_Earthquake_Detail = iCurrentPosition_Global_Earthquake_Detail_Last;
                                    if (USER.Data_Global_Earthquake_Count > 0) {
                                        // The most recent view needs no activity lookup. Its
                                        // option list is just reloaded with the skip flag raised,
                                        // and the restored detail is kept.
                                        if (m_iCurrentPosition_Global_Earthquake_Option == enumCurrentPosition_Global_Earthquake_Options.MostRecent) {
                                            m_bDoSkip_LoadDefaultScreenContent = true;
                                            this.Invoke(new Delegate_Action_OneParam_Bool(Content_Earthquake_Option), false);
                                            m_bDoSkip_LoadDefaultScreenContent = false; }
                                        else {
                                            // The first search runs against the list that the
                                            // section load already produced. If it fails for one
                                            // of the three past-24-hours views, that view is
                                            // reloaded and searched again, but only when the first
                                            // LinkLabel link of its option control is enabled. If
                                            // that still fails, the option moves to the matching
                                            // past-week view.
                                            sActivity = Content_Activity_Find(sCurrentPosition_Global_Earthquake_Activity_Last);
                                            // Try to find it in the other options
                                            if (sActivity.Length == 0) {
                                                switch (m_iCurrentPosition_Global_Earthquake_Option) {
                                                    case enumCurrentPosition_Global_Earthquake_Options.Past24Hours_Alert_Magnitude6Plus:
                                                        // Trace: the Past24Hours_Alert_Magnitude6Plus view,
                                                        // with a saved activity no longer listed and an
                                                        // enabled link, fails both searches. The option
                                                        // becomes PastWeek_SortBy_Magnitude, and the retry
                                                        // below loads that week view and searches it.
                                                        if (linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.Links[0].Enabled == true) {
                                                            m_bDoSkip_LoadDefaultScreenContent = true;
                                                            this.Invoke(new Delegate_Action_OneParam_Bool(Content_Earthquake_Option), false);
                                                            m_bDoSkip_LoadDefaultScreenContent = false;
                                                            sActivity = Content_Activity_Find(sCurrentPosition_Global_Earthquake_Activity_Last); }
                                                        if (sActivity.Length == 0) { m_iCurrentPosition_Global_Earthquake_Option = enumCurrentPosition_Global_Earthquake_Options.PastWeek_SortBy_Magnitude; }
                                                        break;
                                                    case enumCurrentPosition_Global_Earthquake_Options.Past24Hours_SortBy_Magnitude:
                                                        if (linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.Links[0].Enabled == true) {
                                                            m_bDoSkip_LoadDefaultScreenContent = true;
                                                            this.Invoke(new Delegate_Action_OneParam_Bool(Content_Earthquake_Option), false);
                                                            m_bDoSkip_LoadDefaultScreenContent = false;
                                                            sActivity = Content_Activity_Find(sCurrentPosition_Global_Earthquake_Activity_Last); }
                                                        // Both the magnitude-6-plus alert view and the
                                                        // sort-by-magnitude view fall back to the past-week
                                                        // view sorted by magnitude. Sort-by-date-time falls
                                                        // back to the past week sorted by date and time.
                                                        if (sActivity.Length == 0) { m_iCurrentPosition_Global_Earthquake_Option = enumCurrentPosition_Global_Earthquake_Options.PastWeek_SortBy_Magnitude; }
                                                        break;
                                                    case enumCurrentPosition_Global_Earthquake_Options.Past24Hours_SortBy_DateTime:
                                                        if (linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.Links[0].Enabled == true) {
                                                            m_bDoSkip_LoadDefaultScreenContent = true;
                                                            this.Invoke(new Delegate_Action_OneParam_Bool(Content_Earthquake_Option), false);
                                                            m_bDoSkip_LoadDefaultScreenContent = false;
                                                            sActivity = Content_Activity_Find(sCurrentPosition_Global_Earthquake_Activity_Last); }
                                                        if (sActivity.Length == 0) { m_iCurrentPosition_Global_Earthquake_Option = enumCurrentPosition_Global_Earthquake_Options.PastWeek_SortBy_DateTime; }
                                                        break; }
                                                // Try again
                                                if (sActivity.Length == 0) {
                                                    // The retry reloads whatever option is current at
                                                    // this point: the past-week fallback after a failed
                                                    // past-24-hours search, or, for any other view, the
                                                    // saved option, which this method has not reloaded
                                                    // before. A disabled link skips the first reload and
                                                    // comes straight here.
                                                    m_bDoSkip_LoadDefaultScreenContent = true;
                                                    this.Invoke(new Delegate_Action_OneParam_Bool(Content_Earthquake_Option), false);
                                                    m_bDoSkip_LoadDefaultScreenContent = false;
                                                    sActivity = Content_Activity_Find(sCurrentPosition_Global_Earthquake_Activity_Last); } }
                                            // Identify the position
                                            if (sActivity.Length > 0) {
                                                // int.Parse reads the digits before the first '|' in
                                                // the form index|header, and Replace removes that
                                                // number with its '|' to leave the header. A miss
                                                // clears only the string key. The integer index and
                                                // the header keep their earlier values.
                                                m_iCurrentPosition_Global_Earthquake_Activity = int.Parse(Program.SubString_Left(sActivity, sActivity.IndexOf("|")));
                                                m_sCurrentPosition_Global_Earthquake_ReportHeader = sActivity.Replace(m_iCurrentPosition_Global_Earthquake_Activity.ToString() + "|", ""); }
                                            else { m_sCurrentPosition_Global_Earthquake_Activity = ""; } } }
                                    else {
                                        if (m_iCurrentPosition_Global_Earthquake_Detail != enumCurrentPosition_Global_Earthquake_Details.News) {
                                            m_iCurrentPosition_Global_Earthquake_Detail = enumCurrentPosition_Global_Earthquake_Details.Report;
                                            m_sCurrentPosition_Global_Earthquake_Activity = ""; } }
                                    // The detail loader runs in every global earthquake case,
                                    // after option, detail and activity are settled, so it opens
                                    // whichever position the steps above left.
                                    this.Invoke(new Delegate_Action(Content_Earthquake_Detail));
                                    break;
                                case enumCurrentPosition_Screen_Global.Tsunami:
                                    // Need to set the detail position back in case it was set to new previously
                                    m_iCurrentPosition_Global_Tsunami_Detail = iCurrentPosition_Global_Tsunami_Detail_Last;
                                    // Tsunamis have a single list, so the saved key is searched
                                    // once with no option reload. With no tsunamis, report and
                                    // news details are kept, and anything else returns to the
                                    // report with no activity.
                                    if (USER.Data_Global_Tsunami_Count > 0) {
                                        sActivity = Content_Activity_Find(sCurrentPosition_Global_Tsunami_Activity_Last);
                                        // Identify the position
                                        if (sActivity.Length > 0) {
                                            m_iCurrentPosition_Global_Tsunami_Activity = int.Parse(Program.SubString_Left(sActivity, sActivity.IndexOf("|")));
                                            m_sCurrentPosition_Global_Tsunami_ReportHeader = sActivity.Replace(m_iCurrentPosition_Global_Tsunami_Activity.ToString() + "|", ""); }
                                        else { m_sCurrentPosition_Global_Tsunami_Activity = ""; } }
                                    else {
                                        if ((m_iCurrentPosition_Global_Tsunami_Detail != enumCurrentPosition_Global_Tsunami_Details.Report) & (m_iCurrentPosition_Global_Tsunami_Detail != enumCurrentPosition_Global_Tsunami_Details.News)) {
                                            m_iCurrentPosition_Global_Tsunami_Detail = enumCurrentPosition_Global_Tsunami_Details.Report;
                                            m_sCurrentPosition_Global_Tsunami_Activity = ""; } }
                                    // Unlike the earthquake loader, the tsunami detail loader
                                    // takes a bool, which is passed as true here. The volcano
                                    // loader below gets false.
                                    this.Invoke(new Delegate_Action_OneParam_Bool(Content_Global_Tsunami_Detail), true);
                                    break;
                                case enumCurrentPosition_Screen_Global.Volcano:
                                    // Need to set the detail position back in case it was set to new previously
                                    m_iCurrentPosition_Global_Volcano_Detail = iCurrentPosition_Global_Volcano_Detail_Last;
                                    // The global volcano screen follows the tsunami pattern: one
                                    // search when data exists; otherwise report or news is kept
                                    // and any other detail is reset.
                                    if (USER.Data_Global_Volcano_Count > 0) {
                                        sActivity = Content_Activity_Find(sCurrentPosition_Global_Volcano_Activity_Last);
                                        // Identify the position
                                        if (sActivity.Length > 0) {
                                            m_iCurrentPosition_Global_Volcano_Activity = int.Parse(Program.SubString_Left(sActivity, sActivity.IndexOf("|")));
                                            m_sCurrentPosition_Global_Volcano_ReportHeader = sActivity.Replace(m_iCurrentPosition_Global_Volcano_Activity.ToString() + "|", ""); }
                                        else { m_sCurrentPosition_Global_Volcano_Activity = ""; } }
                                    else {
                                        if ((m_iCurrentPosition_Global_Volcano_Detail != enumCurrentPosition_Global_Volcano_Details.Report) & (m_iCurrentPosition_Global_Volcano_Detail != enumCurrentPosition_Global_Volcano_Details.News)) {
                                            m_iCurrentPosition_Global_Volcano_Detail = enumCurrentPosition_Global_Volcano_Details.Report;
                                            m_sCurrentPosition_Global_Volcano_Activity = ""; } }
                                    this.Invoke(new Delegate_Action_OneParam_Bool(Content_Global_Volcano_Detail), false);
                                    break;
                                case enumCurrentPosition_Screen_Global.TropicalCyclone:
                                    // Tropical weather outlook is open
                                    if (iCurrentPosition_Global_Tropical_Screen_Last != enumCurrentPosition_Global_Tropical_Screen.TropicalCyclone) {
                                        // Any previous tropical screen other than the cyclone
                                        // alert is treated as the outlook. The saved basin is
                                        // reloaded first with the skip flag raised. Only after
                                        // that is the saved detail written back and its loader
                                        // run, so the detail is restored on top of the reloaded
                                        // basin.
                                        m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = iCurrentPosition_Global_Tropical_WeatherOutlook_Option_Last;
                                        m_bDoSkip_LoadDefaultScreenContent = true;
                                        this.Invoke(new Delegate_Action(Content_Global_Tropical_Outlook_Option));
                                        m_bDoSkip_LoadDefaultScreenContent = false;
                                        // Identify the position
                                        m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail = iCurrentPosition_Global_Tropical_WeatherOutlook_Detail_Last;
                                        this.Invoke(new Delegate_Action(Content_Global_Tropical_Outlook_Detail)); }
                                    // Tropical cyclone alert is open
                                    else {
                                        // A cyclone alert is restored only while cyclone data
                                        // exists. Its saved detail and activity are applied, and
                                        // the cyclone loader runs with true. With no cyclones, it
                                        // falls back to the outlook using the saved basin and
                                        // detail, in the same steps as the outlook branch.
                                        if (USER.Data_Global_Tropical_Cyclone_Count > 0) {
                                            m_iCurrentPosition_Global_Tropical_Cyclone_Detail = iCurrentPosition_Global_Tropical_Cyclone_Detail_Last;
                                            sActivity = Content_Activity_Find(sCurrentPosition_Global_Tropical_Cyclone_Activity_Last);
                                            // Identify the position
                                            if (sActivity.Length > 0) {
                                                m_iCurrentPosition_Global_Tropical_Cyclone_Activity = int.Parse(Program.SubString_Left(sActivity, sActivity.IndexOf("|")));
                                                m_sCurrentPosition_Global_Tropical_Cyclone_ReportHeader = sActivity.Replace(m_iCurrentPosition_Global_Tropical_Cyclone_Activity.ToString() + "|", ""); }
                                            else { m_sCurrentPosition_Global_Tropical_Cyclone_Activity = ""; }
                                            this.Invoke(new Delegate_Action_OneParam_Bool(Content_Global_Tropical_Cyclone_Detail), true); }
                                        else {
                                            m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = iCurrentPosition_Global_Tropical_WeatherOutlook_Option_Last;
                                            m_bDoSkip_LoadDefaultScreenContent = true;
                                            this.Invoke(new Delegate_Action(Content_Global_Tropical_Outlook_Option));
                                            m_bDoSkip_LoadDefaultScreenContent = false;
                                            // Identify the position
                                            m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail = iCurrentPosition_Global_Tropical_WeatherOutlook_Detail_Last;
                                            this.Invoke(new Delegate_Action(Content_Global_Tropical_Outlook_Detail));  } break; } break; } break;

                        // Need to set the detail position back in case it was set to new previously
                        case enumCurrentPosition_Main.UnitedStates:
                            // Each United States screen restores its own saved fields. Severe
                            // weather and fire reload their option without a data-count check,
                            // while volcano and landslide check their count first.
                            switch (m_iCurrentPosition_Screen_UnitedStates) {
                                case enumCurrentPosition_Screen_UnitedStates.SevereWeather:
                                    // Severe weather always reloads the saved option with the skip
                                    // flag raised, then restores the detail and searches for the
                                    // saved key. A miss leaves the activity index, header and key
                                    // as they were before the detail loader runs with true.
                                    m_iCurrentPosition_UnitedStates_SevereWeather_Option = iCurrentPosition_UnitedStates_SevereWeather_Option_Last;
                                    m_bDoSkip_LoadDefaultScreenContent = true;
                                    this.Invoke(new Delegate_Action_OneParam_Bool(Content_UnitedStates_SevereWeather_Option), false);
                                    m_bDoSkip_LoadDefaultScreenContent = false;
                                    m_iCurrentPosition_UnitedStates_SevereWeather_Detail = iCurrentPosition_UnitedStates_SevereWeather_Detail_Last;
                                    sActivity = Content_Activity_Find(sCurrentPosition_UnitedStates_SevereWeather_Activity_Last);
                                    // Identify the position
                                    if (sActivity.Length > 0) {
                                        m_iCurrentPosition_UnitedStates_SevereWeather_Activity = int.Parse(Program.SubString_Left(sActivity, sActivity.IndexOf("|")));
                                        m_sCurrentPosition_UnitedStates_SevereWeather_ReportHeader = sActivity.Replace(m_iCurrentPosition_UnitedStates_SevereWeather_Activity.ToString() + "|", ""); }
                                    this.Invoke(new Delegate_Action_OneParam_Bool(Content_UnitedStates_SevereWeather_Detail), true);
                                    break;
                                case enumCurrentPosition_Screen_UnitedStates.Volcano:
                                    // Need to set the detail position back in case it was set to new previously
                                    m_iCurrentPosition_UnitedStates_Volcano_Detail = iCurrentPosition_UnitedStates_Volcano_Detail_Last;
                                    // The United States volcano screen follows the global volcano
                                    // pattern: one search when data exists; otherwise report or
                                    // news is kept and any other detail goes back to the report.
                                    if (USER.Data_UnitedStates_Volcano_Count > 0) {
                                        sActivity = Content_Activity_Find(sCurrentPosition_UnitedStates_Volcano_Activity_Last);
                                        // Identify the position
                                        if (sActivity.Length > 0) {
                                            m_iCurrentPosition_UnitedStates_Volcano_Activity = int.Parse(Program.SubString_Left(sActivity, sActivity.IndexOf("|")));
                                            m_sCurrentPosition_UnitedStates_Volcano_ReportHeader = sActivity.Replace(m_iCurrentPosition_UnitedStates_Volcano_Activity.ToString() + "|", ""); }
                                        else { m_sCurrentPosition_UnitedStates_Volcano_Activity = ""; } }
                                    else {
                                        if ((m_iCurrentPosition_UnitedStates_Volcano_Detail != enumCurrentPosition_UnitedStates_Volcano_Details.Report) & (m_iCurrentPosition_UnitedStates_Volcano_Detail != enumCurrentPosition_UnitedStates_Volcano_Details.News)) {
                                            m_iCurrentPosition_UnitedStates_Volcano_Detail = enumCurrentPosition_UnitedStates_Volcano_Details.Report;
                                            m_sCurrentPosition_UnitedStates_Volcano_Activity = ""; } }
                                    this.Invoke(new Delegate_Action(Content_UnitedStates_Volcano_Detail));
                                    break;
                                case enumCurrentPosition_Screen_UnitedStates.Fire:
                                    // Need to set the detail position back in case it was set to new previously
                                    m_iCurrentPosition_UnitedStates_Fire_Option = iCurrentPosition_UnitedStates_Fire_Option_Last;
                                    // Like severe weather, fire reloads the saved option
                                    // unconditionally before restoring the detail and searching
                                    // for the activity. A failed search changes no activity
                                    // fields.
                                    m_bDoSkip_LoadDefaultScreenContent = true;
                                    this.Invoke(new Delegate_Action(Content_UnitedStates_Fire_Option));
                                    m_bDoSkip_LoadDefaultScreenContent = false;
                                    m_iCurrentPosition_UnitedStates_Fire_Detail = iCurrentPosition_UnitedStates_Fire_Detail_Last;
                                    sActivity = Content_Activity_Find(sCurrentPosition_UnitedStates_Fire_Activity_Last);
                                    // Identify the position
                                    if (sActivity.Length > 0) {
                                        m_iCurrentPosition_UnitedStates_Fire_Activity = int.Parse(Program.SubString_Left(sActivity, sActivity.IndexOf("|")));
                                        m_sCurrentPosition_UnitedStates_Fire_ReportHeader = sActivity.Replace(m_iCurrentPosition_UnitedStates_Fire_Activity.ToString() + "|", ""); }
                                    this.Invoke(new Delegate_Action(Content_UnitedStates_Fire_Detail));
                                    break;
                                case enumCurrentPosition_Screen_UnitedStates.Landslide:
                                    // Need to set the detail position back in case it was set to new previously
                                    m_iCurrentPosition_UnitedStates_Landslide_Detail = iCurrentPosition_UnitedStates_Landslide_Detail_Last;
                                    // With no landslides, only the activity key is cleared; the
                                    // saved detail is kept whatever it was. With landslides
                                    // present, a failed search also clears the key.
                                    if (USER.Data_UnitedStates_Landslide_Count > 0) {
                                        sActivity = Content_Activity_Find(sCurrentPosition_UnitedStates_Landslide_Activity_Last);
                                        // Identify the position
                                        if (sActivity.Length > 0) {
                                            m_iCurrentPosition_UnitedStates_Landslide_Activity = int.Parse(Program.SubString_Left(sActivity, sActivity.IndexOf("|")));
                                            m_sCurrentPosition_UnitedStates_Landslide_ReportHeader = sActivity.Replace(m_iCurrentPosition_UnitedStates_Landslide_Activity.ToString() + "|", ""); }
                                        else { m_sCurrentPosition_UnitedStates_Landslide_Activity = ""; } }
                                    else { m_sCurrentPosition_UnitedStates_Landslide_Activity = ""; }
                                    this.Invoke(new Delegate_Action(Content_UnitedStates_Landslide_Detail));
                                    break; } break;
                        case enumCurrentPosition_Main.Locations:
                            switch (m_iCurrentPosition_Location_Group) {
                                case Program.enumAlertGrouping.Locations_Global:
                                    switch (m_iCurrentPosition_Screen_Location_Global) {
                                        case enumCurrentPosition_Screen_Location.Weather:
                                            // Need to set the detail position back in case it was set to new previously
                                            m_iCurrentPosition_Location_Global_Weather_Detail = iCurrentPosition_Location_Global_Weather_Detail_Last;
                                            // Global location weather keeps no activity list, so
                                            // restoring the saved detail and reloading it is
                                            // enough.
                                            this.Invoke(new Delegate_Action_OneParam_Bool(Content_Location_Weather_Detail), false);
                                            break;
                                        case enumCurrentPosition_Screen_Location.Earthquake:
                                            // Need to set the detail position back in case it was set to new previously
                                            m_iCurrentPosition_Location_Global_Earthquake_Option = iCurrentPosition_Location_Global_Earthquake_Option_Last;
                                            // The data count comes from the selected global
                                            // location's own entry. The restore follows the global
                                            // earthquake logic, but with four past-24-hours views:
                                            // alert magnitude 4 plus and sort by magnitude fall
                                            // back to the past week by magnitude, date and time to
                                            // the past week by date and time, and distance to the
                                            // past week by distance.
                                            m_iCurrentPosition_Location_Global_Earthquake_Detail = iCurrentPosition_Location_Global_Earthquake_Detail_Last;
                                            if (USER.Locations_Global[m_iCurrentPosition_Location_Global_Index].Data_Earthquake_Count > 0) {
                                                if (m_iCurrentPosition_Location_Global_Earthquake_Option == enumCurrentPosition_Location_Earthquake_Options.MostRecent) {
                                                    m_bDoSkip_LoadDefaultScreenContent = true;
                                                    // The same Content_Earthquake_Option and
                                                    // Content_Earthquake_Detail loaders are used for the
                                                    // global earthquake screen and for both location
                                                    // groups. Only the fields set before each call
                                                    // differ.
                                                    this.Invoke(new Delegate_Action_OneParam_Bool(Content_Earthquake_Option), false);
                                                    m_bDoSkip_LoadDefaultScreenContent = false; }
                                                else {
                                                    sActivity = Content_Activity_Find(sCurrentPosition_Location_Global_Earthquake_Activity_Last);
                                                    // Try to find it in the other options
                                                    if (sActivity.Length == 0) {
                                                        switch (m_iCurrentPosition_Location_Global_Earthquake_Option) {
                                                            case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_Alert_Magnitude4Plus:
                                                                // Both location groups check the same
                                                                // linkContent_Location option links, so the enabled
                                                                // state tested here belongs to that shared control.
                                                                if (linkContent_Location_Earthquake_Option_Past24Hours_Alert_Magnitude4Plus.Links[0].Enabled == true) {
                                                                    m_bDoSkip_LoadDefaultScreenContent = true;
                                                                    this.Invoke(new Delegate_Action_OneParam_Bool(Content_Earthquake_Option), false);
                                                                    m_bDoSkip_LoadDefaultScreenContent = false;
                                                                    sActivity = Content_Activity_Find(sCurrentPosition_Location_Global_Earthquake_Activity_Last); }
                                                                if (sActivity.Length == 0) { m_iCurrentPosition_Location_Global_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_Magnitude; }
                                                                break;
                                                            case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_Magnitude:
                                                                if (linkContent_Location_Earthquake_Option_Past24Hours_SortBy_Magnitude.Links[0].Enabled == true) {
                                                                    m_bDoSkip_LoadDefaultScreenContent = true;
                                                                    this.Invoke(new Delegate_Action_OneParam_Bool(Content_Earthquake_Option), false);
                                                                    m_bDoSkip_LoadDefaultScreenContent = false;
                                                                    sActivity = Content_Activity_Find(sCurrentPosition_Location_Global_Earthquake_Activity_Last); }
                                                                if (sActivity.Length == 0) { m_iCurrentPosition_Location_Global_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_Magnitude; }
                                                                break;
                                                            case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_DateTime:
                                                                if (linkContent_Location_Earthquake_Option_Past24Hours_SortBy_DateTime.Links[0].Enabled == true) {
                                                                    m_bDoSkip_LoadDefaultScreenContent = true;
                                                                    this.Invoke(new Delegate_Action_OneParam_Bool(Content_Earthquake_Option), false);
                                                                    m_bDoSkip_LoadDefaultScreenContent = false;
                                                                    sActivity = Content_Activity_Find(sCurrentPosition_Location_Global_Earthquake_Activity_Last); }
                                                                if (sActivity.Length == 0) { m_iCurrentPosition_Location_Global_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_DateTime; }
                                                                break;
                                                            case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_Distance:
                                                                if (linkContent_Location_Earthquake_Option_Past24Hours_SortBy_Distance.Links[0].Enabled == true) {
                                                                    m_bDoSkip_LoadDefaultScreenContent = true;
                                                                    this.Invoke(new Delegate_Action_OneParam_Bool(Content_Earthquake_Option), false);
                                                                    m_bDoSkip_LoadDefaultScreenContent = false;
                                                                    sActivity = Content_Activity_Find(sCurrentPosition_Location_Global_Earthquake_Activity_Last); }
                                                                if (sActivity.Length == 0) { m_iCurrentPosition_Location_Global_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_Distance; }
                                                                break; }
                                                        // Try again
                                                        if (sActivity.Length == 0) {
                                                            m_bDoSkip_LoadDefaultScreenContent = true;
                                                            this.Invoke(new Delegate_Action_OneParam_Bool(Content_Earthquake_Option), false);
                                                            m_bDoSkip_LoadDefaultScreenContent = false;
                                                            // As in the global case, this retry reloads either
                                                            // the past-week fallback or the saved option that
                                                            // has not been reloaded yet, and then searches once
                                                            // more.
                                                            sActivity = Content_Activity_Find(sCurrentPosition_Location_Global_Earthquake_Activity_Last); } }
                                                    // Identify the position
                                                    if (sActivity.Length > 0) {
                                                        // The index is taken from the digits before '|' and
                                                        // the header from what remains. A miss clears the
                                                        // location's earthquake key only.
                                                        m_iCurrentPosition_Location_Global_Earthquake_Activity = int.Parse(Program.SubString_Left(sActivity, sActivity.IndexOf("|")));
                                                        m_sCurrentPosition_Location_Global_Earthquake_ReportHeader = sActivity.Replace(m_iCurrentPosition_Location_Global_Earthquake_Activity.ToString() + "|", ""); }
                                                        else { m_sCurrentPosition_Location_Global_Earthquake_Activity = ""; } } }
                                            else {
                                                // Without earthquakes at this location, news stays
                                                // open and every other detail returns to the report
                                                // with no activity, before the shared detail loader
                                                // runs.
                                                if (m_iCurrentPosition_Location_Global_Earthquake_Detail != enumCurrentPosition_Location_Earthquake_Details.News) {
                                                    m_iCurrentPosition_Location_Global_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.Report;
                                                    m_sCurrentPosition_Location_Global_Earthquake_Activity = ""; } }
                                            this.Invoke(new Delegate_Action(Content_Earthquake_Detail));
                                            break; }
                                    break;
                                case Program.enumAlertGrouping.Locations_UnitedStates:
                                    switch (m_iCurrentPosition_Screen_Location_UnitedStates) {
                                        case enumCurrentPosition_Screen_Location.Weather:
                                            // Need to set the detail position back in case it was set to new previously
                                            m_iCurrentPosition_Location_UnitedStates_Weather_Detail = iCurrentPosition_Location_UnitedStates_Weather_Detail_Last;
                                            // For United States location weather, the activity is
                                            // searched only when the location has weather data and
                                            // the alerts list was open. Every other detail,
                                            // including the alerts map, clears the weather
                                            // activity key before the loader runs with false.
                                            if (USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].Data_Weather_Count > 0 && m_iCurrentPosition_Location_UnitedStates_Weather_Detail == enumCurrentPosition_Location_Weather_Details.Alerts) {
                                                sActivity = Content_Activity_Find(sCurrentPosition_Location_UnitedStates_Weather_Activity_Last);
                                                // Identify the position
                                                if (sActivity.Length > 0) {
                                                    // This uses the same index|header parsing as the
                                                    // other screens, applied to the location's weather
                                                    // activity and report header.
                                                    m_iCurrentPosition_Location_UnitedStates_Weather_Activity = int.Parse(Program.SubString_Left(sActivity, sActivity.IndexOf("|")));
                                                    m_sCurrentPosition_Location_UnitedStates_Weather_ReportHeader = sActivity.Replace(m_iCurrentPosition_Location_UnitedStates_Weather_Activity.ToString() + "|", ""); }
                                                else { m_sCurrentPosition_Location_UnitedStates_Weather_Activity = ""; } }
                                            else { m_sCurrentPosition_Location_UnitedStates_Weather_Activity = ""; }
                                            this.Invoke(new Delegate_Action_OneParam_Bool(Content_Location_Weather_Detail), false);
                                            break;
                                        case enumCurrentPosition_Screen_Location.Earthquake:
                                            // Need to set the detail position back in case it was set to new previously
                                            m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = iCurrentPosition_Location_UnitedStates_Earthquake_Option_Last;
                                            // This is the same earthquake restore as for global
                                            // locations, but the count, fields and saved key come
                                            // from the selected United States location at
                                            // m_iCurrentPosition_Location_UnitedStates_Index.
                                            m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = iCurrentPosition_Location_UnitedStates_Earthquake_Detail_Last;
                                            if (USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].Data_Earthquake_Count > 0) {
                                                if (m_iCurrentPosition_Location_UnitedStates_Earthquake_Option == enumCurrentPosition_Location_Earthquake_Options.MostRecent) {
                                                    m_bDoSkip_LoadDefaultScreenContent = true;
                                                    this.Invoke(new Delegate_Action_OneParam_Bool(Content_Earthquake_Option), false);
                                                    m_bDoSkip_LoadDefaultScreenContent = false; }
                                                else {
                                                    sActivity = Content_Activity_Find(sCurrentPosition_Location_UnitedStates_Earthquake_Activity_Last);
                                                    // Try to find it in the other options
                                                    if (sActivity.Length == 0) {
                                                        // The fallback mapping matches the global-location
                                                        // table: magnitude views go to the past week by
                                                        // magnitude, date and time to the past week by date
                                                        // and time, and distance to the past week by
                                                        // distance.
                                                        switch (m_iCurrentPosition_Location_UnitedStates_Earthquake_Option) {
                                                            case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_Alert_Magnitude4Plus:
                                                                if (linkContent_Location_Earthquake_Option_Past24Hours_Alert_Magnitude4Plus.Links[0].Enabled == true) {
                                                                    m_bDoSkip_LoadDefaultScreenContent = true;
                                                                    this.Invoke(new Delegate_Action_OneParam_Bool(Content_Earthquake_Option), false);
                                                                    m_bDoSkip_LoadDefaultScreenContent = false;
                                                                    sActivity = Content_Activity_Find(sCurrentPosition_Location_UnitedStates_Earthquake_Activity_Last); }
                                                                if (sActivity.Length == 0) { m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_Magnitude; }
                                                                break;
                                                            case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_Magnitude:
                                                                if (linkContent_Location_Earthquake_Option_Past24Hours_SortBy_Magnitude.Links[0].Enabled == true) {
                                                                    m_bDoSkip_LoadDefaultScreenContent = true;
                                                                    this.Invoke(new Delegate_Action_OneParam_Bool(Content_Earthquake_Option), false);
                                                                    m_bDoSkip_LoadDefaultScreenContent = false;
                                                                    sActivity = Content_Activity_Find(sCurrentPosition_Location_UnitedStates_Earthquake_Activity_Last); }
                                                                if (sActivity.Length == 0) { m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_Magnitude; }
                                                                break;
                                                            case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_DateTime:
                                                                if (linkContent_Location_Earthquake_Option_Past24Hours_SortBy_DateTime.Links[0].Enabled == true) {
                                                                    m_bDoSkip_LoadDefaultScreenContent = true;
                                                                    this.Invoke(new Delegate_Action_OneParam_Bool(Content_Earthquake_Option), false);
                                                                    m_bDoSkip_LoadDefaultScreenContent = false;
                                                                    sActivity = Content_Activity_Find(sCurrentPosition_Location_UnitedStates_Earthquake_Activity_Last); }
                                                                if (sActivity.Length == 0) { m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_DateTime; }
                                                                break;
                                                            case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_Distance:
                                                                if (linkContent_Location_Earthquake_Option_Past24Hours_SortBy_Distance.Links[0].Enabled == true) {
                                                                    m_bDoSkip_LoadDefaultScreenContent = true;
                                                                    this.Invoke(new Delegate_Action_OneParam_Bool(Content_Earthquake_Option), false);
                                                                    m_bDoSkip_LoadDefaultScreenContent = false;
                                                                    sActivity = Content_Activity_Find(sCurrentPosition_Location_UnitedStates_Earthquake_Activity_Last); }
                                                                if (sActivity.Length == 0) { m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_Distance; }
                                                                break; }
                                                        // Try again
                                                        if (sActivity.Length == 0) {
                                                            m_bDoSkip_LoadDefaultScreenContent = true;
                                                            this.Invoke(new Delegate_Action_OneParam_Bool(Content_Earthquake_Option), false);
                                                            m_bDoSkip_LoadDefaultScreenContent = false;
                                                            // If this retry also fails, the branch just below
                                                            // clears the United States location's earthquake
                                                            // key.
                                                            sActivity = Content_Activity_Find(sCurrentPosition_Location_UnitedStates_Earthquake_Activity_Last); } }
                                                    // Identify the position
                                                    if (sActivity.Length > 0) {
                                                        m_iCurrentPosition_Location_UnitedStates_Earthquake_Activity = int.Parse(Program.SubString_Left(sActivity, sActivity.IndexOf("|")));
                                                        m_sCurrentPosition_Location_UnitedStates_Earthquake_ReportHeader = sActivity.Replace(m_iCurrentPosition_Location_UnitedStates_Earthquake_Activity.ToString() + "|", ""); }
                                                    else { m_sCurrentPosition_Location_UnitedStates_Earthquake_Activity = ""; } } }
                                            else {
                                                if (m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail != enumCurrentPosition_Location_Earthquake_Details.News) {
                                                    m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.Report;
                                                    m_sCurrentPosition_Location_UnitedStates_Earthquake_Activity = ""; } }
                                            this.Invoke(new Delegate_Action(Content_Earthquake_Detail));
                                            break;
                                        case enumCurrentPosition_Screen_Location.FireOther:
                                            // Need to set the detail position back in case it was set to new previously
                                            m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = iCurrentPosition_Location_UnitedStates_FireOther_Detail_Last;
                                            // Fire and other reports for a United States location
                                            // follow the volcano pattern: search when data exists;
                                            // otherwise report or news is kept and anything else
                                            // returns to the report with no activity. The loader
                                            // is then called with false.
                                            if (USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].Data_FireOther_Count > 0) {
                                                sActivity = Content_Activity_Find(sCurrentPosition_Location_UnitedStates_FireOther_Activity_Last);
                                                // Identify the position
                                                if (sActivity.Length > 0) {
                                                    m_iCurrentPosition_Location_UnitedStates_FireOther_Activity = int.Parse(Program.SubString_Left(sActivity, sActivity.IndexOf("|")));
                                                    m_sCurrentPosition_Location_UnitedStates_FireOther_ReportHeader = sActivity.Replace(m_iCurrentPosition_Location_UnitedStates_FireOther_Activity.ToString() + "|", ""); }
                                                else { m_sCurrentPosition_Location_UnitedStates_FireOther_Activity = ""; } }
                                            else {
                                                if ((m_iCurrentPosition_Location_UnitedStates_FireOther_Detail != enumCurrentPosition_Location_FireOther_Details.Report) & (m_iCurrentPosition_Location_UnitedStates_FireOther_Detail != enumCurrentPosition_Location_FireOther_Details.News)) {
                                                    m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = enumCurrentPosition_Location_FireOther_Details.Report;
                                                    m_sCurrentPosition_Location_UnitedStates_FireOther_Activity = ""; } }
                                            this.Invoke(new Delegate_Action_OneParam_Bool(Content_Location_FireOther_Detail), false); break; } break; } break; } } }

            catch (Exception e) { Program.HandleTheError("frmMain - Content_Load", e, (!m_bIsTaskbarMode)); }
            // These lines sit after the catch rather than inside the try, so they run after a
            // normal finish and after a handled exception alike. Clearing both location-change
            // flags here keeps the reset at the top of this method to one run per change.
            m_bIsChanged_Location_Global = false; m_bIsChanged_Location_UnitedStates = false;
            // The jump-to-report request is cleared unconditionally, so it affects only the load
            // during which it was set.
            m_bIsSelected_ActiveAlert_JumpDirectlyToReport = false;
            // m_bIsLoaded_NewContent is set true on every exit through this point, including after
            // an error was handled.
            m_bIsLoaded_NewContent = true;
            // The form cursor returns to the default whatever it was set to before or during the
            // load.
            this.Cursor = Cursors.Default; }

    } }
