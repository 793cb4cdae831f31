/*
 * Fetches the image for whichever content screen is currently selected, as the work of a
 * BackgroundWorker (m_bgwGetImage), and stores it in m_oImage_Content_Primary. DoWork first
 * reports 0% progress, then either downloads a direct URL or walks the nested position enums (main
 * area, screen, option, detail) to pick the matching UPDATER call. If nothing comes back it
 * substitutes an embedded placeholder image and sets a flag, then reports 100%. ProgressChanged
 * turns those two reports into UI changes: 0 shows the loading indicator, and any other value
 * hides it along with the saved-image picture boxes. Success or failure is passed out through the
 * worker's Result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EarthAlerts
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Runs on the worker thread and reads the form's position fields and button captions to
        /// decide what to fetch. m_oImage_Content_Primary is not cleared first, so a path that
        /// assigns nothing keeps the previous image, and the null fallback below does not fire for
        /// it.
        /// </summary>
        private void Content_Image_Download_DoWork(object sender, DoWorkEventArgs e)
        {
            // Any exception in the fetch is swallowed and turns into a false Result instead of
            // reaching the UI thread.
            try
            {
                // Progress 0 makes ProgressChanged show the "Loading image" indicator before the
                // slow download starts.
                m_bgwGetImage.ReportProgress(0);
                // Both flags are reset for each run so that only this fetch can set them again.
                m_bIsUnavailable_PrimaryImage = false;
                m_bIsLoading_Image_IntoImageViewerWindow = false;
                // A non-empty direct URL takes precedence over every screen-position branch below,
                // and the value 15 is passed straight to the download helper.
                if (m_sURL_Image.Length > 0) // SHOW IMAGE
                    m_oImage_Content_Primary = UPDATER.Utility_Download_Image(m_sURL_Image, 15);

                else
                {
                    if (m_iCurrentPosition_Main == enumCurrentPosition_Main.Global & m_iCurrentPosition_Screen_Global == enumCurrentPosition_Screen_Global.Earthquake |
                        m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations & m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_Global & m_iCurrentPosition_Screen_Location_Global == enumCurrentPosition_Screen_Location.Earthquake |
                        m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations & m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_UnitedStates & m_iCurrentPosition_Screen_Location_UnitedStates == enumCurrentPosition_Screen_Location.Earthquake)

                        Program.SubString_ExtractPiece(m_sData_Report, "EVENT ID:" + Program.g_TAB, Program.g_LF, true);

                    // Only the United States and Locations main areas pick an image here; any
                    // other main position assigns nothing in this switch.
                    switch (m_iCurrentPosition_Main)
                    {
                        case enumCurrentPosition_Main.UnitedStates:
                            switch (m_iCurrentPosition_Screen_UnitedStates)
                            {
                                case enumCurrentPosition_Screen_UnitedStates.SevereWeather:
                                    switch (m_iCurrentPosition_UnitedStates_SevereWeather_Option)
                                    {
                                        case enumCurrentPosition_UnitedStates_SevereWeather_Options.Active:
                                            // sURL starts empty, so if the detail is neither map
                                            // nor radar it stays empty when passed to UPDATER.
                                            var sURL = "";
                                            var assignedValue = m_sCurrentPosition_UnitedStates_SevereWeather_ReportHeader;
                                            // The overview header is used as the image key with a
                                            // suffix for the chosen detail, e.g.
                                            // "WU_WATCHES_WARNINGS_OVERVIEW" with Image2_Radar
                                            // becomes "WU_WATCHES_WARNINGS_OVERVIEW_RADAR".
                                            if (assignedValue == "WU_WATCHES_WARNINGS_OVERVIEW")
                                            {
                                                sURL = m_sCurrentPosition_UnitedStates_SevereWeather_ReportHeader;
                                                switch (m_iCurrentPosition_UnitedStates_SevereWeather_Detail)
                                                {
                                                    case enumCurrentPosition_UnitedStates_SevereWeather_Details.Image1_Map:
                                                        sURL = sURL + "_MAP";
                                                        break;
                                                    case enumCurrentPosition_UnitedStates_SevereWeather_Details.Image2_Radar:
                                                        sURL = sURL + "_RADAR";
                                                        break;
                                                }

                                                m_oImage_Content_Primary = UPDATER.Get_UnitedStates_SevereWeather_Image(sURL, "");
                                            }
                                            else
                                            {
                                                // Any other header means a specific watch, whose
                                                // text is read from the activity button the user
                                                // selected.
                                                var sActiveLink = "";
                                                // The activity index is one lower than the button
                                                // number: index 1 reads btnContent_Activity2 and
                                                // index 11 reads btnContent_Activity12. Index 0 or
                                                // anything above 11 leaves sActiveLink empty, so no
                                                // watch image is requested.
                                                switch (m_iCurrentPosition_UnitedStates_SevereWeather_Activity)
                                                {
                                                    case 1:
                                                        sActiveLink = btnContent_Activity2.Text;
                                                        break;
                                                    case 2:
                                                        sActiveLink = btnContent_Activity3.Text;
                                                        break;
                                                    case 3:
                                                        sActiveLink = btnContent_Activity4.Text;
                                                        break;
                                                    case 4:
                                                        sActiveLink = btnContent_Activity5.Text;
                                                        break;
                                                    case 5:
                                                        sActiveLink = btnContent_Activity6.Text;
                                                        break;
                                                    case 6:
                                                        sActiveLink = btnContent_Activity7.Text;
                                                        break;
                                                    case 7:
                                                        sActiveLink = btnContent_Activity8.Text;
                                                        break;
                                                    case 8:
                                                        sActiveLink = btnContent_Activity9.Text;
                                                        break;
                                                    case 9:
                                                        sActiveLink = btnContent_Activity10.Text;
                                                        break;
                                                    case 10:
                                                        sActiveLink = btnContent_Activity11.Text;
                                                        break;
                                                    case 11:
                                                        sActiveLink = btnContent_Activity12.Text;
                                                        break;
                                                }

                                                // An empty caption skips the request entirely, and
                                                // the previous image stays in place.
                                                if (sActiveLink.Length > 0)
                                                {
                                                    // Four zeros are prepended to the text after "Watch
                                                    // " so that a short number still has four characters
                                                    // to keep: "123" becomes "0000123" and keeping the
                                                    // right four gives "0123".
                                                    sActiveLink = "0000" + Program.SubString_ExtractPiece(sActiveLink, "Watch ", "", true);
                                                    sActiveLink = Program.SubString_Right(sActiveLink, 4);
                                                    // Watch images use fixed SPC keys and not the report
                                                    // header; as with the overview, an unmatched detail
                                                    // leaves sURL empty.
                                                    switch (m_iCurrentPosition_UnitedStates_SevereWeather_Detail)
                                                    {
                                                        case enumCurrentPosition_UnitedStates_SevereWeather_Details.Image1_Map:
                                                            sURL = "SPC_SEVERE_WEATHER_WATCH_MAP";
                                                            break;
                                                        case enumCurrentPosition_UnitedStates_SevereWeather_Details.Image2_Radar:
                                                            sURL = "SPC_SEVERE_WEATHER_WATCH_RADAR";
                                                            break;
                                                    }

                                                    sActiveLink = sActiveLink.Replace("SPC Watch" + Program.g_LF, "");
                                                    // The padded watch number goes in as the second
                                                    // argument alongside the map or radar key.
                                                    m_oImage_Content_Primary = UPDATER.Get_UnitedStates_SevereWeather_Image(sURL, sActiveLink);
                                                }
                                            }

                                            break;
                                        case enumCurrentPosition_UnitedStates_SevereWeather_Options.StormReports:
                                            // Storm reports use a single fixed key with no detail
                                            // variants.
                                            m_oImage_Content_Primary = UPDATER.Get_UnitedStates_SevereWeather_Image("SPC_SEVERE_WEATHER_STORM_REPORTS", "");
                                            break;
                                        case enumCurrentPosition_UnitedStates_SevereWeather_Options.Outlooks:
                                            // Outlooks use the report header itself as the image
                                            // key.
                                            m_oImage_Content_Primary = UPDATER.Get_UnitedStates_SevereWeather_Image(m_sCurrentPosition_UnitedStates_SevereWeather_ReportHeader, "");
                                            break;
                                    }

                                    break;
                                case enumCurrentPosition_Screen_UnitedStates.Fire:
                                    switch (m_iCurrentPosition_UnitedStates_Fire_Option)
                                    {
                                        case enumCurrentPosition_UnitedStates_Fire_Options.FireActivityOverview:
                                            m_oImage_Content_Primary = UPDATER.Get_UnitedStates_Fire_Image_OverviewMap();
                                            break;
                                        case enumCurrentPosition_UnitedStates_Fire_Options.ActiveFireMaps:
                                            // The legend is a detail of its own and not a map
                                            // type; its flag is also copied to
                                            // m_bIsLoading_Image_IntoImageViewerWindow for code
                                            // that reads that field.
                                            var bLegend = m_iCurrentPosition_UnitedStates_Fire_Detail == enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_MapLegend;
                                            m_bIsLoading_Image_IntoImageViewerWindow = bLegend;
                                            // The remembered map type is only updated for real
                                            // maps, so asking for the legend reuses the last map
                                            // type chosen, and it is passed together with the
                                            // legend flag.
                                            if (!bLegend)
                                                m_iUnitedStates_Fire_ActiveFireMaps_MapType = (int)m_iCurrentPosition_UnitedStates_Fire_Detail;
                                            m_oImage_Content_Primary = UPDATER.Get_UnitedStates_Fire_Image_ActiveFireMap(m_iUnitedStates_Fire_ActiveFireMaps_MapType, bLegend);
                                            break;
                                        case enumCurrentPosition_UnitedStates_Fire_Options.FireWeatherOutlooks:
                                            // Fire weather outlooks go through the severe-weather
                                            // image getter, keyed by the fire report header.
                                            m_oImage_Content_Primary = UPDATER.Get_UnitedStates_SevereWeather_Image(m_sCurrentPosition_UnitedStates_Fire_ReportHeader, "");
                                            break;
                                    }

                                    break;
                            }

                            break;
                        case enumCurrentPosition_Main.Locations:
                            // Locations only fetch an image on the Weather screen of the active
                            // group; other location screens assign nothing.
                            if (m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_UnitedStates && m_iCurrentPosition_Screen_Location_UnitedStates == enumCurrentPosition_Screen_Location.Weather ||
                                m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_Global && m_iCurrentPosition_Screen_Location_Global == enumCurrentPosition_Screen_Location.Weather)
                            {
                                // The index stays 0 if the group is neither Global nor United
                                // States.
                                var iLocation_Index = 0;
                                var assignedValue = m_iCurrentPosition_Location_Group;
                                if (assignedValue == Program.enumAlertGrouping.Locations_Global)
                                {
                                    iLocation_Index = m_iCurrentPosition_Location_Global_Index;
                                }
                                else if (assignedValue == Program.enumAlertGrouping.Locations_UnitedStates)
                                    iLocation_Index = m_iCurrentPosition_Location_UnitedStates_Index;

                                // The detail is read from the Global field for global locations
                                // and from the United States field for every other group.
                                switch (assignedValue == Program.enumAlertGrouping.Locations_Global ? m_iCurrentPosition_Location_Global_Weather_Detail : m_iCurrentPosition_Location_UnitedStates_Weather_Detail)
                                {
                                    case enumCurrentPosition_Location_Weather_Details.RadarLocal:
                                        // Local radar passes the United States zoom level and loop
                                        // flag whichever group is active.
                                        m_oImage_Content_Primary = UPDATER.Get_Locations_UnitedStates_Weather_Image_RadarLocal(iLocation_Index, m_bIsLooping_Locations_Weather_Image_RadarLocal,  m_iCurrentLocation_UnitedStates_Weather_RadarLocal_ZoomLevel);
                                        break;
                                    case enumCurrentPosition_Location_Weather_Details.RadarRegional:
                                        m_oImage_Content_Primary = UPDATER.Get_Locations_UnitedStates_Weather_Image_RadarRegional(iLocation_Index, m_bIsLooping_Locations_Weather_Image_RadarRegional);
                                        break;
                                    case enumCurrentPosition_Location_Weather_Details.Satellite:
                                        // Defaults used if the group matches neither case: not
                                        // global, not animated, zoom level 5.
                                        var bAnimate = false;
                                        var bGlobal = false;
                                        var iZoomLevel = 5;
                                        switch (assignedValue)
                                        {
                                            case Program.enumAlertGrouping.Locations_Global:
                                                bGlobal = true;
                                                // The infrared flag is only overwritten when the
                                                // location's night state changes, so a choice made
                                                // while day or night is unchanged is kept until the
                                                // next day/night switch.
                                                if (USER.Locations_Global[m_iCurrentPosition_Location_Global_Index].IsNight != m_bCurrentLocation_Global_IsNight)
                                                {
                                                    m_bCurrentLocation_Global_IsNight = USER.Locations_Global[m_iCurrentPosition_Location_Global_Index].IsNight;
                                                    m_bCurrentLocation_Global_Weather_Satellite_DoInfrared = m_bCurrentLocation_Global_IsNight;
                                                }

                                                // The infrared flag, not a separate animation
                                                // setting, is what goes in as the animate argument.
                                                bAnimate = m_bCurrentLocation_Global_Weather_Satellite_DoInfrared;
                                                iZoomLevel = m_iCurrentLocation_Global_Weather_Satellite_ZoomLevel;

                                                break;
                                            case Program.enumAlertGrouping.Locations_UnitedStates:
                                                // Same day/night sync as the global case, using the
                                                // United States fields; bGlobal stays false here.
                                                if (USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].IsNight != m_bCurrentLocation_UnitedStates_IsNight)
                                                {
                                                    m_bCurrentLocation_UnitedStates_IsNight = USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].IsNight;
                                                    m_bCurrentLocation_UnitedStates_Weather_Satellite_DoInfrared = m_bCurrentLocation_UnitedStates_IsNight;
                                                }

                                                bAnimate = m_bCurrentLocation_UnitedStates_Weather_Satellite_DoInfrared;
                                                iZoomLevel = m_iCurrentLocation_UnitedStates_Weather_Satellite_ZoomLevel;
                                                break;
                                        }

                                        // A single getter serves both groups, told apart by
                                        // bGlobal.
                                        m_oImage_Content_Primary = UPDATER.Get_Locations_All_Weather_Image_Satellite(bGlobal, iLocation_Index, bAnimate, iZoomLevel);
                                        break;
                                }
                            }

                            break;
                    }
                }

                // AVAILABLE?
                if (m_oImage_Content_Primary == null)
                {
                    // A null result means the download or lookup produced nothing; the flag lets
                    // other code tell a placeholder from a real image.
                    m_bIsUnavailable_PrimaryImage = true;
                    // The fallback comes from an embedded resource, so no network access is needed
                    // to show it.
                    m_oImage_Content_Primary = Program.Get_Image_FromResource("EarthAlerts.app_images.Application_Content_ImageUnavailable.png");
                }

                // Progress 100 is only reported when no exception occurred; on failure the loading
                // indicator is not hidden by this method.
                m_bgwGetImage.ReportProgress(100);
                // Result is what the worker's RunWorkerCompleted event receives: true here, false
                // from the catch.
                e.Result = true;
            }
            catch
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// Raised on the thread that owns the worker, so it can touch controls that DoWork must
        /// not.
        /// </summary>
        private void Content_Image_Download_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // DoWork only reports 0 and 100, so every non-zero value is treated as finished.
                if (e.ProgressPercentage == 0)
                {
                    // The indicator is brought to the front so it sits on top of the content
                    // controls while loading.
                    lblContent_DownloadingIcon.Text = "Loading image, please wait...";
                    bpContent_DownloadingIcon.BringToFront();
                    bpContent_DownloadingIcon.Visible = true;
                }
                else
                {
                    // Hides the three saved-image picture boxes and the loading indicator together
                    // once the fetch is done.
                    pbContent_Primary_SavedImage.Visible = false;
                    pbContent_Secondary_SavedImage.Visible = false;
                    pbContent_Earthquake_GlobeMap_SavedImage.Visible = false;
                    bpContent_DownloadingIcon.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Errors go to the shared handler with the method name, and the third argument is
                // the negation of taskbar mode.
                Program.HandleTheError("frmMain - Content_Image_Download_ProgressChanged", ex, ! m_bIsTaskbarMode);
            }
        }
    }
}
