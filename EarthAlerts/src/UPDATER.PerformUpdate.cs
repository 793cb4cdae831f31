using System.Text;
using System.Collections.Generic;
using System.Linq;
using System;
using System.ServiceModel.Syndication;
using System.Drawing;
using System.IO;

namespace EarthAlerts
{
    internal static partial class UPDATER
    {
        /// <summary>
        /// Runs one full update pass over every enabled source in a fixed order, writing the
        /// results into USER and the location objects. Every stop check jumps to EXITTHISSUB, which
        /// records the outcome and saves.
        /// </summary>
        public static void PerformUpdate()
        {
            // Do the HTML retrieval and XML parsing and/or whatever
            // can be done, updating the variables along the way.
            // Then the calling routine can put the new data on-screen if
            // that screen is in view.
            // Then it can set m_bRefreshList = True so that the new data
            // will appear in the list that the user sees at some point.

            try
            {
                // Progress levels are coarse checkpoints that other code can read while the pass
                // runs. Setup uses single digits and the global and United States feeds use 10 to
                // 95. Each global location uses 101 plus its index, and the shared fire and
                // alert-colour downloads use 190 to 198. Each United States location uses 201 plus
                // its index. The closing block uses 990 and 995, and 0 is set when the pass is
                // done.
                m_iUpdateProgressLevel = 1;
                // UpdatingNow stays in place only while the pass runs, because the closing block
                // overwrites m_iUpdateResults with a final grade on its way out.
                m_iUpdateResults = enumUpdateResults.UpdatingNow;

                DateTime dtTemp = DateTime.Now;
                // The start instant is stored in UTC. The fire overview freshness check later
                // shifts this stored value by a Mountain offset instead of reading the clock
                // again, so that check compares against the moment the pass began.
                m_dtUpdateStart = dtTemp.ToUniversalTime();

                // Both redraw flags start false, so a stop before the first section finishes
                // leaves nothing marked. Each completed section below raises them again.
                m_bRefreshList = false;
                m_bRefreshScreen = false;

                m_iUpdateProgressLevel = 2;
                m_sUpdateStatusMessage = "Checking your Internet connection...";
                // A failed connection check leaves before the error counters below are reset, and
                // goes straight to the closing block. So the counters from the previous pass are
                // still in place when the closing block runs.
                if (CheckInternetConnection() == false)
                {
                    goto EXITTHISSUB;
                }

                // Counters and error texts are cleared only once the connection is confirmed. The
                // closing block grades the pass from m_iUpdateErrorCount_BadWebsites, which
                // nothing in this method increments, so its final value comes from the helpers and
                // routines called below.
                m_iUpdateErrorCount_BadWebsites = 0;
                m_iUpdateErrorCount_HTML = 0;
                m_iUpdateErrorCount_RSS = 0;
                m_iUpdateErrorCount_NDFD = 0;
                m_sUpdateError_HTML = "";
                m_sUpdateError_RSS = "";
                m_sUpdateError_NDFD = "";
                m_sUpdateError_BadSitesList = "";

                m_iUpdateProgressLevel = 5;
                // Local time zone attributes are reloaded only on half-hour passes. Other passes
                // keep whatever an earlier pass loaded.
                if (m_bDoExtraTasks_EveryHalfHour == true)
                {
                    Utility_TimeZone_Local_LoadAttributes();
                }

                // The software update check runs only on daily passes. It is skipped completely
                // once an update has already been flagged as available, so a known update is not
                // looked up again.
                if (Program.ApplicationUpdateAvailable == false
                    && m_bDoExtraTasks_EveryOneDay == true)
                {
                    m_sUpdateStatusMessage = "Checking for Earth Alerts software updates...";
                    ApplicationUpdateCheck();
                    // The update check can itself change the shared mode, so the stop test follows
                    // it just as it follows a download.
                    if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                        | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                    {
                        goto EXITTHISSUB;
                    }
                }

                // ==========
                // Global_Earthquake
                m_iUpdateProgressLevel = 10;
                // The shared earthquake feed is fetched if any of the three earthquake consumers
                // is on, because the global summary and both location loops read the same
                // m_oFeed_All_Earthquake_USGS. The `|` operator evaluates all three switches, but
                // the result is the same as with `||`.
                if (USER.Retrieve_Global_Earthquake == true
                    | USER.Retrieve_Locations_Global_Earthquake == true
                    | USER.Retrieve_Locations_UnitedStates_Earthquake == true)
                {
                    // This progress level and status message cover both the KML hand-off and the
                    // feed download that follow.
                    m_iUpdateProgressLevel = 20;
                    m_sUpdateStatusMessage = "Fetching earthquake information from the U.S. Geological Survey...";

                    // ----- GoogleEarth KML
                    if (Program.GoogleEarth_IsInstalled() == true)
                    {
                        // The KML file goes to the external viewer helper only when that viewer is
                        // reported as installed. Its outcome is not tested and does not affect the
                        // feed handling below.
                        Program.GoogleEarth_DownloadData_LaunchApp(m_sURL_Earthquake_USGS_GoogleEarth_KML, "Earthquakes_Global.kml");
                    }

                    // ----- RSS Feed. use a variable to file away the result from the download,
                    // ----- but don't take any action on a failed download, leaving the
                    // ----- message in the variable to prompt the retrieval of pre-stored data.
                    m_bFeedProblem_Earthquake_USGS = false;
                    // Items is read from the returned object right after the stop test, so this
                    // helper has to hand back a feed object even when the download yields nothing.
                    m_oFeed_All_Earthquake_USGS = Utility_Download_FeedATOM(m_sURL_Earthquake_USGS_Past7Days_ATOM);
                    if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                        | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                    {
                        goto EXITTHISSUB;
                    }

                    // When the new download has no items, the previous feed is reused. If there is
                    // no previous feed either, the feed stays empty and the problem flag below is set.
                    if (m_oFeed_All_Earthquake_USGS.Items.Any() == false)
                    {
                        // Worked case: the previous pass held a feed with 12 items and this
                        // download returns 0, so the 12-item feed is kept and also stays as the
                        // fallback. If the download instead returns 5 items, those 5 replace it
                        // and become the new fallback.
                        m_oFeed_All_Earthquake_USGS = m_oFeed_All_Earthquake_USGS_Previous;
                    }
                    m_oFeed_All_Earthquake_USGS_Previous = m_oFeed_All_Earthquake_USGS;

                    // The problem flag is judged after the fallback. It is raised only when
                    // neither this download nor any earlier kept feed had items, and the
                    // earthquake sections below then restore stored values instead of processing
                    // the feed.
                    if (m_oFeed_All_Earthquake_USGS.Items.Any() == false)
                    {
                        m_bFeedProblem_Earthquake_USGS = true;
                    }
                    else
                    {
                        m_bFeedProblem_Earthquake_USGS = false;
                    }
                }

                // The staging fields are reset before the switch test. When the global earthquake
                // switch is off, zero and an empty string are written into USER below, clearing
                // whatever that section held.
                m_iData_Global_Earthquake_AlertLevel = 0;
                m_iData_Global_Earthquake_Count = 0;
                m_sData_Global_Earthquake = "";
                if (USER.Retrieve_Global_Earthquake == true)
                {
                    // Need to do this in case we end up using previous data later on.
                    m_sData_Global_Earthquake = USER.Data_Global_Earthquake;

                    // With no usable feed, the level and count come from USER, and the text was
                    // already copied in just above. The section therefore saves back exactly what
                    // it had.
                    if (m_bFeedProblem_Earthquake_USGS == true)
                    {
                        // Retrieve previous alert data
                        m_iData_Global_Earthquake_AlertLevel = USER.Data_Global_Earthquake_AlertLevel;
                        m_iData_Global_Earthquake_Count = USER.Data_Global_Earthquake_Count;
                    }
                    else
                    {
                        // The global mode of the shared earthquake routine reaches USER only
                        // through the staging fields copied after this block. Whatever it leaves
                        // in them is what gets saved.
                        All_Earthquake_USGS_Download(enumEarthquakes_Type.Global);
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }
                    }
                }

                // USER is written whether the section ran, fell back or was switched off. This
                // keeps USER and the staging fields equal after each global section.
                USER.Data_Global_Earthquake_AlertLevel = m_iData_Global_Earthquake_AlertLevel;
                USER.Data_Global_Earthquake_Count = m_iData_Global_Earthquake_Count;
                USER.Data_Global_Earthquake = m_sData_Global_Earthquake;

                // The list is marked for refresh after every global section that completes,
                // whether or not its data changed. The if only avoids reassigning a flag that is
                // already true.
                if (m_bRefreshList == false)
                {
                    m_bRefreshList = true;
                }
                // The screen refresh is raised only when the screen on view is the one this
                // section feeds.
                if (Program.g_iCurrentScreen == Program.enumCurrentScreen.Global_Earthquake)
                {
                    m_bRefreshScreen = true;
                }

                // ==========
                // Global_Tsunami
                m_iData_Global_Tsunami_AlertLevel = 0;
                m_iData_Global_Tsunami_Count = 0;
                m_sData_Global_Tsunami = "";
                if (USER.Retrieve_Global_Tsunami == true)
                {
                    // The tsunami routine has no interval gate and no stored-value fallback at
                    // this level. It runs on every pass with the switch on, and whatever it leaves
                    // in the three staging fields is saved to USER.
                    Global_Tsunami_WCATWC_PTWC_Download();
                    if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                        | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                    {
                        goto EXITTHISSUB;
                    }
                }

                USER.Data_Global_Tsunami_AlertLevel = m_iData_Global_Tsunami_AlertLevel;
                USER.Data_Global_Tsunami_Count = m_iData_Global_Tsunami_Count;
                USER.Data_Global_Tsunami = m_sData_Global_Tsunami;

                if (m_bRefreshList == false)
                {
                    m_bRefreshList = true;
                }
                if (Program.g_iCurrentScreen == Program.enumCurrentScreen.Global_Tsunami)
                {
                    m_bRefreshScreen = true;
                }

                // ==========
                // Volcano names lists
                if (USER.Retrieve_Global_Volcano == true | USER.Retrieve_UnitedStates_Volcano == true)
                {
                    // Each volcano names list is fetched again on daily passes, or on any pass
                    // where its cached text is empty. Because failures leave the cache empty, a
                    // failed or never-run download is retried on the next pass. The lists are
                    // shared by both volcano sections, so this block runs when either switch is
                    // on.
                    if (m_bDoExtraTasks_EveryOneDay == true
                        | m_sAll_Volcano_SmithsonianGVP_NamesList_KML.Length == 0)
                    {
                        m_iUpdateProgressLevel = 40;
                        m_sUpdateStatusMessage = "Fetching volcano names list from the Smithsonian Global Volcanism Program...";

                        try
                        {
                            // The cache is emptied before the download, so a failure partway
                            // leaves it empty rather than stale. The catch does the same, and the
                            // empty length then triggers another attempt next pass.
                            m_sAll_Volcano_SmithsonianGVP_NamesList_KML = "";
                            Program.FlushMemory();

                            string sDLFilename = "GVPWorldVolcanoes-List.kmz";
                            string sKMLFilename = "GVPWorldVolcanoes-List.kml";
                            // The helper stores the KMZ under the application data folder. The
                            // File.Exists test below is the only thing here that detects whether
                            // the download produced a file.
                            Program.GoogleEarth_DownloadData_LaunchApp(m_sURL_Volcano_SmithsonianGVP_NamesList_KML, sDLFilename);

                            if (File.Exists(Program.g_sPath_EA_ApplicationData_GoogleEarth + sDLFilename) == true)
                            {
                                // The archive is expanded in that same folder, and the text is
                                // then read from the fixed KML file name, not from anything the
                                // extraction call returns.
                                Program.FileIO_ExtractFromCompressed(Program.g_sPath_EA_ApplicationData_GoogleEarth, sDLFilename);
                                m_sAll_Volcano_SmithsonianGVP_NamesList_KML = Program.FileIO_LoadText(Program.g_sPath_EA_ApplicationData_GoogleEarth + sKMLFilename);
                                    // Normalizing to FormD splits accented letters into a base
                                    // letter plus combining marks, and the filter then drops every
                                    // character at or above code 128. For example 'é' becomes 'e'
                                    // followed by a combining accent, and only the 'e' survives.
                                    // Characters with no ASCII base letter disappear completely.
                                    m_sAll_Volcano_SmithsonianGVP_NamesList_KML = new string(m_sAll_Volcano_SmithsonianGVP_NamesList_KML.Normalize(NormalizationForm.FormD).Where(c => c < 128).ToArray());
                                // Both temporary files are deleted once the text is held in
                                // memory, so the list survives between passes in this field rather
                                // than on disk.
                                Program.FileIO_DeleteFileIfExists(Program.g_sPath_EA_ApplicationData_GoogleEarth + sDLFilename);
                                Program.FileIO_DeleteFileIfExists(Program.g_sPath_EA_ApplicationData_GoogleEarth + sKMLFilename);
                            }
                        }
                        catch
                        {
                            m_sAll_Volcano_SmithsonianGVP_NamesList_KML = "";
                        }

                        // The stop test sits after the try/catch, so a stop raised during the
                        // download still exits even when the catch has just cleared the list.
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                           | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }
                    }

                    if (m_bDoExtraTasks_EveryOneDay == true
                        | m_sAll_Volcano_SmithsonianGVP_NamesList_HTML.Length == 0)
                    {
                        m_iUpdateProgressLevel = 42;
                        m_sUpdateStatusMessage = "Fetching volcano names list from the Smithsonian Global Volcanism Program...";

                        try
                        {
                            m_sAll_Volcano_SmithsonianGVP_NamesList_HTML = "";
                            Program.FlushMemory();

                            // Unlike the KML list, this list is read directly from the response,
                            // with no temporary file involved.
                            m_sAll_Volcano_SmithsonianGVP_NamesList_HTML = Utility_Download_HTML(m_sURL_Volcano_SmithsonianGVP_NamesList_HTML);
                                // The HTML list gets the same reduction to ASCII as the KML list,
                                // so both Smithsonian lists hold text in the same form.
                                m_sAll_Volcano_SmithsonianGVP_NamesList_HTML = new string(m_sAll_Volcano_SmithsonianGVP_NamesList_HTML.Normalize(NormalizationForm.FormD).Where(c => c < 128).ToArray());
                        }
                        catch
                        {
                            m_sAll_Volcano_SmithsonianGVP_NamesList_HTML = "";
                        }

                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                           | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }
                    }

                    if (m_bDoExtraTasks_EveryOneDay == true
                        | m_sAll_Volcano_VolcanoWorld_NamesList_HTML.Length == 0)
                    {
                        m_iUpdateProgressLevel = 45;
                        m_sUpdateStatusMessage = "Fetching volcano names list from VolcanoWorld...";

                        try
                        {
                            m_sAll_Volcano_VolcanoWorld_NamesList_HTML = "";
                            Program.FlushMemory();

                            m_sAll_Volcano_VolcanoWorld_NamesList_HTML = Utility_Download_HTML(m_sURL_Volcano_VolcanoWorld_NamesList_HTML);
                            // Only the table body of the VolcanoWorld page is kept. This cuts the
                            // cached string down to the rows between <tbody> and </tbody>.
                            m_sAll_Volcano_VolcanoWorld_NamesList_HTML = Program.SubString_ExtractPiece(m_sAll_Volcano_VolcanoWorld_NamesList_HTML, "<tbody>", "</tbody>", true);
                        }
                        catch
                        {
                            m_sAll_Volcano_VolcanoWorld_NamesList_HTML = "";
                        }

                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                           | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }
                    }
                }

                // ==========
                // Global_Volcano
                m_iData_Global_Volcano_AlertLevel = 0;
                m_iData_Global_Volcano_Count = 0;
                m_sData_Global_Volcano = "";
                if (USER.Retrieve_Global_Volcano == true)
                {
                    // The weekly report feed is checked only on four-hour passes. In between, the
                    // last saved report's level, count and text are carried forward unchanged.
                    if (m_bDoExtraTasks_EveryFourHours == true)
                    {
                        m_iUpdateProgressLevel = 50;
                        m_sUpdateStatusMessage = "Fetching volcano information from the Smithsonian Global Volcanism Program...";

                        m_oFeed_Global_Volcano_SGVP = Utility_Download_FeedRSS(m_sURL_Volcano_SmithsonianGVP_WeeklyReport_RSS);
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            // Jumps to EXITTHISSUB like the other stop checks.
                            goto EXITTHISSUB;
                        }

                        // A feed with an error message or null Items is replaced by the previous
                        // feed, and the result becomes the new fallback. A good feed is therefore
                        // kept through any run of failed checks that follow it.
                        if (m_oFeed_Global_Volcano_SGVP.ErrorMessage != null || m_oFeed_Global_Volcano_SGVP.Items == null)
                        {
                            m_oFeed_Global_Volcano_SGVP = m_oFeed_Global_Volcano_SGVP_Previous;
                        }
                        m_oFeed_Global_Volcano_SGVP_Previous = m_oFeed_Global_Volcano_SGVP;

                        // Is the new report actually newer than our previously-generated report?
                        bool bCreateGlobalVolcanoReport = false;
                        try
                        {
                            // The previous report's issue date is read from the line that starts
                            // with 'ISSUED:' and a tab in the saved report text, taking the part
                            // after ', '. A line 'ISSUED:<tab>Weekday, <date>' yields '<date>' for
                            // DateTime.Parse.
                            DateTime dtWeeklyDate_Previous = DateTime.Parse(Program.SubString_ExtractPiece(Program.SubString_ExtractPiece(USER.Data_Global_Volcano, "ISSUED:" + Program.g_TAB, Program.g_LF, true), ", ", "", true));
                            DateTime dtWeeklyDate_New = DateTime.Parse(m_oFeed_Global_Volcano_SGVP.PubDate);
                            // A new report is built only when DateTimeDiff in days from the saved
                            // date to the feed's PubDate is above zero. A feed dated the same day
                            // or earlier reuses USER's report. Text that fails to parse on either
                            // side lands in the catch and forces a rebuild.
                            if (Program.DateTimeDiff(Program.enumDateTimeInterval.Days, dtWeeklyDate_Previous, dtWeeklyDate_New) > 0)
                            {
                                bCreateGlobalVolcanoReport = true;
                            }
                        }
                        catch
                        {
                            bCreateGlobalVolcanoReport = true;
                        }

                        if (bCreateGlobalVolcanoReport == true)
                        {
                            // Whatever the report builder leaves in the global volcano staging
                            // fields is what the lines after this block copy into USER.
                            Global_Volcano_SmithsonianGVP_CreateReports();
                        }
                        else
                        {
                            m_iData_Global_Volcano_AlertLevel = USER.Data_Global_Volcano_AlertLevel;
                            m_iData_Global_Volcano_Count = USER.Data_Global_Volcano_Count;
                            m_sData_Global_Volcano = USER.Data_Global_Volcano;
                        }
                    }
                    else
                    {
                        // Retrieve previous alert data
                        m_iData_Global_Volcano_AlertLevel = USER.Data_Global_Volcano_AlertLevel;
                        m_iData_Global_Volcano_Count = USER.Data_Global_Volcano_Count;
                        m_sData_Global_Volcano = USER.Data_Global_Volcano;
                    }
                }

                USER.Data_Global_Volcano_AlertLevel = m_iData_Global_Volcano_AlertLevel;
                USER.Data_Global_Volcano_Count = m_iData_Global_Volcano_Count;
                USER.Data_Global_Volcano = m_sData_Global_Volcano;

                if (m_bRefreshList == false)
                {
                    m_bRefreshList = true;
                }
                if (Program.g_iCurrentScreen == Program.enumCurrentScreen.Global_Volcano)
                {
                    m_bRefreshScreen = true;
                }

                // ==========
                // Global_Tropical
                m_iData_Global_Tropical_Cyclone_AlertLevel = 0;
                m_iData_Global_Tropical_Cyclone_Count = 0;
                m_sData_Global_Tropical_Cyclone = "";
                m_sData_Global_Tropical_WeatherOutlook = "";
                if (USER.Retrieve_Global_Tropical == true)
                {
                    // The two raw tropical pages are fetched only on hourly passes. Between those
                    // passes the strings keep the text stored by the last pass that fetched them.
                    if (m_bDoExtraTasks_EveryOneHour == true)
                    {
                        m_iUpdateProgressLevel = 61;
                        m_sUpdateStatusMessage = "Fetching tropical information from NESDIS Satellite Services Division...";
                        // The whole page is upper-cased as it arrives, so any search made in this
                        // text has to use upper-case markers.
                        m_sGlobal_Tropical_NOAA_NESDIS_SSD_RawHTML = Utility_Download_HTML(m_sURL_Tropical_NOAA_NESDIS_SSD_HTML, 15).ToUpper();
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }
                        if (m_sGlobal_Tropical_NOAA_NESDIS_SSD_RawHTML.Length == 0)
                        {
                            // An empty page falls back to the stored copy, and the assignment
                            // below then updates the fallback. So the last non-empty page is kept
                            // across failed downloads.
                            m_sGlobal_Tropical_NOAA_NESDIS_SSD_RawHTML = m_sGlobal_Tropical_NOAA_NESDIS_SSD_RawHTML_Previous;
                        }
                        m_sGlobal_Tropical_NOAA_NESDIS_SSD_RawHTML_Previous = m_sGlobal_Tropical_NOAA_NESDIS_SSD_RawHTML;

                        // The NRL page is fetched only when the KML viewer is reported as
                        // installed. Without it, this string keeps whatever an earlier pass
                        // stored.
                        if (Program.GoogleEarth_IsInstalled() == true)
                        {
                            m_iUpdateProgressLevel = 63;
                            m_sUpdateStatusMessage = "Fetching tropical information from the Naval Research Laboratory...";
                            m_sGlobal_Tropical_NRL_RawHTML = Utility_Download_HTML(m_sURL_Tropical_NRL_Storms, 15);
                            if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                                | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                            {
                                goto EXITTHISSUB;
                            }
                            if (m_sGlobal_Tropical_NRL_RawHTML.Length == 0)
                            {
                                m_sGlobal_Tropical_NRL_RawHTML = m_sGlobal_Tropical_NRL_RawHTML_Previous;
                            }
                            m_sGlobal_Tropical_NRL_RawHTML_Previous = m_sGlobal_Tropical_NRL_RawHTML;
                        }
                    }

                    // Cyclone data is rebuilt on half-hour passes. The storm name list is cleared
                    // first, and then the feed and the two storm routines run in order. Other
                    // passes restore the level, count and text from USER instead.
                    if (m_bDoExtraTasks_EveryHalfHour == true)
                    {
                        m_sGlobal_Tropical_StormNames_Current = "";
                        m_iUpdateProgressLevel = 60;
                        m_sUpdateStatusMessage = "Fetching tropical cyclone information from Weather Underground™...";
                        // The feed problem flag is cleared here. It is raised below only when even
                        // the fallback feed carries an error message or null Items.
                        m_bFeedProblem_Tropical_WU = false;
                        m_oFeed_WU_Tropical = Utility_Download_FeedRSS(m_sURL_Tropical_WU_RSS);
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                            {
                                goto EXITTHISSUB;
                            }
                        if (m_oFeed_WU_Tropical.ErrorMessage != null || m_oFeed_WU_Tropical.Items == null)
                        {
                            // Same fallback rule as the volcano feed: a failed download reuses the
                            // held feed, and that feed then stays as the fallback.
                            m_oFeed_WU_Tropical = m_oFeed_Global_Tropical_WU_TropicalCyclones_Previous;
                        }
                        m_oFeed_Global_Tropical_WU_TropicalCyclones_Previous = m_oFeed_WU_Tropical;
                        if (m_oFeed_WU_Tropical.ErrorMessage != null || m_oFeed_WU_Tropical.Items == null)
                        {
                            m_bFeedProblem_Tropical_WU = true;
                        }

                        // The regional storm routines run only after the feed fallback is settled.
                        // They run in this order, each followed by its own stop test.
                        Global_Tropical_NHC_CPHC_Storms_Download();
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }

                        Global_Tropical_JTWC_Storms_Download();
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }
                    }
                    else
                    {
                        // Retrieve previous alert data
                        m_iData_Global_Tropical_Cyclone_AlertLevel = USER.Data_Global_Tropical_Cyclone_AlertLevel;
                        m_iData_Global_Tropical_Cyclone_Count = USER.Data_Global_Tropical_Cyclone_Count;
                        m_sData_Global_Tropical_Cyclone = USER.Data_Global_Tropical_Cyclone;
                    }

                    // The weather outlook has its own hourly schedule, independent of the
                    // half-hour cyclone refresh. On other passes it is restored from USER
                    // separately.
                    if (m_bDoExtraTasks_EveryOneHour == true)
                    {
                        Global_Tropical_NHC_CPHC_JTWC_Outlooks_Download();
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }
                    }
                    else
                    {
                        // Retrieve previous tropical weather outlook data
                        m_sData_Global_Tropical_WeatherOutlook = USER.Data_Global_Tropical_WeatherOutlook;
                    }
                }

                // The outlook is saved together with the cyclone fields, so switching tropical
                // retrieval off clears all four.
                USER.Data_Global_Tropical_Cyclone_AlertLevel = m_iData_Global_Tropical_Cyclone_AlertLevel;
                USER.Data_Global_Tropical_Cyclone_Count = m_iData_Global_Tropical_Cyclone_Count;
                USER.Data_Global_Tropical_Cyclone = m_sData_Global_Tropical_Cyclone;
                USER.Data_Global_Tropical_WeatherOutlook = m_sData_Global_Tropical_WeatherOutlook;

                if (m_bRefreshList == false)
                {
                    m_bRefreshList = true;
                }
                if (Program.g_iCurrentScreen == Program.enumCurrentScreen.Global_TropicalCyclone)
                {
                    m_bRefreshScreen = true;
                }

                // ==========
                // US Severe Weather
                m_iData_UnitedStates_SevereWeather_AlertLevel = 0;
                m_iData_UnitedStates_SevereWeather_Count = 0;
                m_sData_UnitedStates_SevereWeather_Watch = "";
                m_sData_UnitedStates_SevereWeather_StormReport = "";
                m_sData_UnitedStates_SevereWeather_Outlook = "";
                m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp = "";
                m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day2_Maps_TimeStamp = "";
                m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day3_Maps_TimeStamp = "";
                if (USER.Retrieve_UnitedStates_SevereWeather == true)
                {
                    // Watches are fetched on every pass with the switch on, storm reports on
                    // half-hour passes, and outlooks with their three map timestamps on hourly
                    // passes. Each part that is skipped is restored from USER on its own, while
                    // the level and count keep whatever the routines that did run left in them.
                    m_iUpdateProgressLevel = 80;
                    m_sUpdateStatusMessage = "Fetching severe weather information from the NWS Storm Prediction Center...";

                    UnitedStates_SevereWeather_SPC_Watches_Download();
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }

                    if (m_bDoExtraTasks_EveryHalfHour == true)
                    {
                        UnitedStates_SevereWeather_SPC_StormReports_Download();
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }
                    }
                    else
                    {
                        // Retrieve previous storm report data
                        m_sData_UnitedStates_SevereWeather_StormReport = USER.Data_UnitedStates_SevereWeather_StormReport;
                    }

                    if (m_bDoExtraTasks_EveryOneHour == true)
                    {
                        UnitedStates_SevereWeather_SPC_Outlooks_Download();
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }
                    }
                    else
                    {
                        // Retrieve previous outlook data
                        m_sData_UnitedStates_SevereWeather_Outlook = USER.Data_UnitedStates_SevereWeather_Outlook;
                        // The three map timestamps travel with the outlook text, so on passes
                        // without an outlook refresh they are all restored together from USER.
                        m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp = USER.Data_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp;
                        m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day2_Maps_TimeStamp = USER.Data_UnitedStates_SevereWeather_SPC_Outlook_Day2_Maps_TimeStamp;
                        m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day3_Maps_TimeStamp = USER.Data_UnitedStates_SevereWeather_SPC_Outlook_Day3_Maps_TimeStamp;
                    }


                }

                USER.Data_UnitedStates_SevereWeather_AlertLevel = m_iData_UnitedStates_SevereWeather_AlertLevel;
                USER.Data_UnitedStates_SevereWeather_Count = m_iData_UnitedStates_SevereWeather_Count;
                USER.Data_UnitedStates_SevereWeather_Watch = m_sData_UnitedStates_SevereWeather_Watch;
                USER.Data_UnitedStates_SevereWeather_StormReport = m_sData_UnitedStates_SevereWeather_StormReport;
                USER.Data_UnitedStates_SevereWeather_Outlook = m_sData_UnitedStates_SevereWeather_Outlook;
                USER.Data_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp = m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp;
                USER.Data_UnitedStates_SevereWeather_SPC_Outlook_Day2_Maps_TimeStamp = m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day2_Maps_TimeStamp;
                USER.Data_UnitedStates_SevereWeather_SPC_Outlook_Day3_Maps_TimeStamp = m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day3_Maps_TimeStamp;

                if (m_bRefreshList == false)
                {
                    m_bRefreshList = true;
                }
                if (Program.g_iCurrentScreen == Program.enumCurrentScreen.UnitedStates_SevereWeather)
                {
                    m_bRefreshScreen = true;
                }

                // ==========
                // US Volcano
                m_iData_UnitedStates_Volcano_AlertLevel = 0;
                m_iData_UnitedStates_Volcano_Count = 0;
                m_sData_UnitedStates_Volcano = "";
                if (USER.Retrieve_UnitedStates_Volcano == true)
                {
                    // USGS volcano data is rebuilt every two hours. The report builder runs even
                    // when the fallback has left an older feed in place.
                    if (m_bDoExtraTasks_EveryTwoHours == true)
                    {
                        m_iUpdateProgressLevel = 85;
                        m_sUpdateStatusMessage = "Fetching volcano information from the U.S. Geological Survey...";

                        // The USGS volcano source is read as an ATOM feed and falls back only on
                        // a feed with no items, unlike the RSS sources that also check ErrorMessage.
                        m_oFeed_UnitedStates_Volcano_USGS = Utility_Download_FeedATOM(m_sURL_Volcano_USGS_Active_RSS);
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }

                        if (m_oFeed_UnitedStates_Volcano_USGS.Items.Any() == false)
                        {
                            // If the held feed is reused, the report below is built from that
                            // older feed rather than from nothing.
                            m_oFeed_UnitedStates_Volcano_USGS = m_oFeed_UnitedStates_Volcano_USGS_Previous;
                        }
                        m_oFeed_UnitedStates_Volcano_USGS_Previous = m_oFeed_UnitedStates_Volcano_USGS;

                        // The report builder runs right after the fallback, and it is not followed
                        // by a stop test. Its staging fields are copied to USER below.
                        UnitedStates_Volcano_USGS_CreateReports();
                    }
                    else
                    {
                        // Retrieve previous alert data
                        m_iData_UnitedStates_Volcano_AlertLevel = USER.Data_UnitedStates_Volcano_AlertLevel;
                        m_iData_UnitedStates_Volcano_Count = USER.Data_UnitedStates_Volcano_Count;
                        m_sData_UnitedStates_Volcano = USER.Data_UnitedStates_Volcano;
                    }
                }

                USER.Data_UnitedStates_Volcano_AlertLevel = m_iData_UnitedStates_Volcano_AlertLevel;
                USER.Data_UnitedStates_Volcano_Count = m_iData_UnitedStates_Volcano_Count;
                USER.Data_UnitedStates_Volcano = m_sData_UnitedStates_Volcano;

                if (m_bRefreshList == false)
                {
                    m_bRefreshList = true;
                }
                if (Program.g_iCurrentScreen == Program.enumCurrentScreen.UnitedStates_Volcano)
                {
                    m_bRefreshScreen = true;
                }

                // ==========
                // US Fire
                m_bUnitedStates_Fire_NIFC_FreshDataAvailable = false;
                // The fresh-data flag and the raw page are cleared on every pass. Only a non-empty
                // page, either downloaded or taken from the fallback, sets the flag again, and
                // that flag decides below whether the overview is rebuilt or restored.
                m_sUnitedStates_Fire_NIFC_RawHTML = "";
                if (USER.Retrieve_UnitedStates_Fire == true)
                {
                    if (m_bDoExtraTasks_EveryFourHours == true)
                    {
                        bool bFireNIFCOverview_NeedsToBeReDownloaded = false;
                        // The overview is downloaded again when the saved one is missing, has no
                        // readable issue date, or is past its cutoff time. Every uncertain outcome
                        // in these checks leads to a download.
                        if (USER.Data_UnitedStates_Fire_NIFC_Overview.Length == 0)
                        {
                            bFireNIFCOverview_NeedsToBeReDownloaded = true;
                        }
                        else
                        {
                            // The issue date is taken from the saved overview's line that starts
                            // with 'ISSUED:' and a tab, ending at the line feed.
                            string sDate = Program.SubString_ExtractPiece(USER.Data_UnitedStates_Fire_NIFC_Overview, "ISSUED:" + Program.g_TAB, Program.g_LF, true);
                            if (sDate.Length == 0)
                            {
                                bFireNIFCOverview_NeedsToBeReDownloaded = true;
                            }
                            else
                            {
                                // The weekday prefix is cut off at ', '. Worked example: for
                                // 'Weekday, <date>' the ', ' starts at index 7, so iTemp becomes
                                // 8. The rightmost length minus 8 characters then begin with the
                                // space after the comma, and Trim removes that space.
                                int iTemp = sDate.IndexOf(", ");
                                if (iTemp == -1)
                                {
                                    bFireNIFCOverview_NeedsToBeReDownloaded = true;
                                }
                                else
                                {
                                    iTemp = iTemp + 1;
                                    sDate = Program.SubString_Right(sDate, sDate.Length - iTemp).Trim();
                                    try
                                    {
                                        DateTime dtFireNIFCOverview_TimeStamp, dtFireNIFCOverview_TimeStampPlus24Hours, dtTime;
                                        // The saved overview is treated as issued at 9:00 AM on
                                        // its date, and the staleness cutoff is 24 hours after
                                        // that.
                                        dtFireNIFCOverview_TimeStamp = DateTime.Parse(sDate + " 9:00 AM");
                                        dtFireNIFCOverview_TimeStampPlus24Hours = dtFireNIFCOverview_TimeStamp.AddHours(24);
                                        // The UTC start time is shifted by -7 hours, or by -6 when
                                        // the cutoff instant falls in daylight saving time for the
                                        // Mountain zone, so it can be compared with the
                                        // Mountain-based cutoff. Example: during daylight time a
                                        // pass starting at 16:00 UTC becomes 10:00, past a 9:00 AM
                                        // cutoff, so the overview is downloaded. A pass at 14:00
                                        // UTC becomes 8:00, and the saved copy is kept.
                                        int iUTCtoMountainHourOffset = -7;
                                        // FindSystemTimeZoneById throws when the zone is not
                                        // present on the machine. That lands in the catch, which
                                        // forces a download.
                                        TimeZoneInfo tzi = TimeZoneInfo.FindSystemTimeZoneById("Mountain Standard Time");
                                        if (tzi.IsDaylightSavingTime(dtFireNIFCOverview_TimeStampPlus24Hours) == true)
                                        {
                                            iUTCtoMountainHourOffset = -6;
                                        }
                                        dtTime = m_dtUpdateStart.AddHours(iUTCtoMountainHourOffset);
                                        // The overview counts as stale when it is more than seven
                                        // days past the cutoff, or when the shifted update time is
                                        // later than the cutoff at all.
                                        if (Program.DateTimeDiff(Program.enumDateTimeInterval.Days, dtFireNIFCOverview_TimeStampPlus24Hours, dtTime) > 7)
                                        {
                                            bFireNIFCOverview_NeedsToBeReDownloaded = true;
                                        }
                                        else
                                        {
                                            if (dtTime > dtFireNIFCOverview_TimeStampPlus24Hours)
                                            {
                                                bFireNIFCOverview_NeedsToBeReDownloaded = true;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        bFireNIFCOverview_NeedsToBeReDownloaded = true;
                                    }
                                }
                            }
                        }

                        if (bFireNIFCOverview_NeedsToBeReDownloaded == true)
                        {
                            m_iUpdateProgressLevel = 70;
                            m_sUpdateStatusMessage = "Fetching fire information from the National Interagency Fire Center...";
                            m_sUnitedStates_Fire_NIFC_RawHTML = Utility_Download_HTML(m_sURL_Fire_NIFC_NationalFireNews_HTML);
                            if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                                | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                            {
                                goto EXITTHISSUB;
                            }
                            if (m_sUnitedStates_Fire_NIFC_RawHTML.Length == 0)
                            {
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML_Previous;
                            }
                            else
                            {
                                // The HTML doc ignores capitalization
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("<H1", "<h1");
                                // String.Replace is ordinal and case-sensitive here, so only the
                                // all-upper-case tag spellings listed are lowered. Mixed-case tags
                                // such as '<Td' pass through unchanged.
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("</H1", "</h1");
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("<TABLE", "<table");
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("</TABLE", "</table");
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("<TBODY", "<tbody");
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("</TBODY", "</tbody");
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("<TR", "<tr");
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("</TR", "</tr");
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("<TD", "<td");
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("</TD", "</td");
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("<SPAN", "<span");
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("</SPAN", "</span");
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("<STRONG", "<strong");
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("</STRONG", "</strong");
                                // Order matters in these three steps. Upper-case '<P class' is
                                // lowered first, so that the next step quotes class=body for both
                                // spellings, and only then is every remaining '<P' lowered.
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("<P class", "<p class");
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("<p class=body", "<p class=\"body\"");
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("<P", "<p");
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("</P", "</p");
                                // Both upper-case break forms end up as '<br />'. A lower-case
                                // '<br>' is left as it is.
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("<BR>", "<br />");
                                m_sUnitedStates_Fire_NIFC_RawHTML = m_sUnitedStates_Fire_NIFC_RawHTML.Replace("<BR />", "<br />");
                            }
                            // The fallback copy is updated even after a fallback, so it keeps the
                            // last non-empty page across failed downloads.
                            m_sUnitedStates_Fire_NIFC_RawHTML_Previous = m_sUnitedStates_Fire_NIFC_RawHTML;

                            if (m_sUnitedStates_Fire_NIFC_RawHTML.Length > 0)
                            {
                                // The flag rests on the final text, so a page taken from the
                                // fallback also triggers a rebuild of the report below.
                                m_bUnitedStates_Fire_NIFC_FreshDataAvailable = true;
                            }
                        }
                    }
                }

                // The fire report fields are reset before the switch test, as in the other
                // sections. Turning fire retrieval off clears all four saved values.
                m_sData_UnitedStates_Fire_NIFC_Overview = "";
                m_sData_UnitedStates_Fire_USFS_OverviewMap_DateStamp = "";
                m_sData_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp = "";
                m_sData_UnitedStates_Fire_SPC_WeatherOutlook = "";
                if (USER.Retrieve_UnitedStates_Fire == true)
                {
                    // The overview is rebuilt only when the block above produced page text in this
                    // pass. Four-hour passes that found the saved overview still current, and all
                    // other passes, restore it from USER.
                    if (m_bUnitedStates_Fire_NIFC_FreshDataAvailable == true)
                    {
                        m_iUpdateProgressLevel = 90;
                        m_sUpdateStatusMessage = "Processing fire information from the National Interagency Fire Center...";

                        UnitedStates_Fire_NIFC_NationalOverview_CreateReport();
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }
                    }
                    else
                    {
                        // Retrieve previous alert data
                        m_sData_UnitedStates_Fire_NIFC_Overview = USER.Data_UnitedStates_Fire_NIFC_Overview;
                    }


                        // Both forest service map stamps come from hourly page scrapes. Each page
                        // is handled separately, so an empty response restores only its own stamp
                        // from USER while the other stamp may still be updated.
                        if (m_bDoExtraTasks_EveryOneHour == true)
                        {
                            m_iUpdateProgressLevel = 91;
                            m_sUpdateStatusMessage = "Fetching fire information from the US Forest Service...";

                            string _sRawHTML = "";
                            _sRawHTML = Utility_Download_HTML(m_sURL_Fire_USFS_Base, 15);
                            if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                                | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                            {
                                goto EXITTHISSUB;
                            }
                            if (_sRawHTML.Length == 0)
                            {
                                // Retrieve previous ActiveFireMap_DateStamp
                                m_sData_UnitedStates_Fire_USFS_OverviewMap_DateStamp = USER.Data_UnitedStates_Fire_USFS_OverviewMap_DateStamp;
                            }
                            else
                            {
                                // The overview map stamp is the text between the map's file-name
                                // prefix and '.png' in the page.
                                m_sData_UnitedStates_Fire_USFS_OverviewMap_DateStamp = Program.SubString_ExtractPiece(_sRawHTML, "data/lg_fire/lg_fire_nifc_", ".png", true);
                            }


                            // The active-fire page address is written inline here rather than
                            // taken from a field. An empty response falls back to the saved stamp,
                            // as with the first page.
                            _sRawHTML = Utility_Download_HTML("https://fsapps.nwcg.gov/afm/current.php", 15);
                            if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                                | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                            {
                                goto EXITTHISSUB;
                            }
                            if (_sRawHTML.Length == 0)
                            {
                                // Retrieve previous ActiveFireMap_DateStamp
                                m_sData_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp = USER.Data_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp;
                            }
                            else
                            {
                                m_sData_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp = Program.SubString_ExtractPiece(_sRawHTML, "data/last12/last12_", "_pts.png", true);
                                // The last three characters of the extracted piece are dropped.
                                // For example, a 15-character piece keeps its leftmost 12.
                                m_sData_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp = Program.SubString_Left(m_sData_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp, m_sData_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp.Length - 3);
                            }
                        }
                        else
                        {
                            // Retrieve previous ActiveFireMaps_DateStamp
                            m_sData_UnitedStates_Fire_USFS_OverviewMap_DateStamp = USER.Data_UnitedStates_Fire_USFS_OverviewMap_DateStamp;
                            m_sData_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp = USER.Data_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp;
                        }

                    // The fire weather outlook runs on four-hour passes and is otherwise restored
                    // from USER.
                    if (m_bDoExtraTasks_EveryFourHours == true)
                    {
                        m_iUpdateProgressLevel = 92;
                        m_sUpdateStatusMessage = "Fetching fire information from the NWS Storm Prediction Center...";
                        UnitedStates_Fire_SPC_Outlooks_Download();
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }
                    }
                    else
                    {
                        // Retrieve previous US Fire weather outlook data
                        m_sData_UnitedStates_Fire_SPC_WeatherOutlook = USER.Data_UnitedStates_Fire_SPC_WeatherOutlook;
                    }
                }

                USER.Data_UnitedStates_Fire_NIFC_Overview = m_sData_UnitedStates_Fire_NIFC_Overview;
                USER.Data_UnitedStates_Fire_USFS_OverviewMap_DateStamp = m_sData_UnitedStates_Fire_USFS_OverviewMap_DateStamp;
                USER.Data_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp = m_sData_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp;
                USER.Data_UnitedStates_Fire_SPC_WeatherOutlook = m_sData_UnitedStates_Fire_SPC_WeatherOutlook;

                if (m_bRefreshList == false)
                {
                    m_bRefreshList = true;
                }
                if (Program.g_iCurrentScreen == Program.enumCurrentScreen.UnitedStates_Fire)
                {
                    m_bRefreshScreen = true;
                }

                // ==========
                // US Landslide
                m_iData_UnitedStates_Landslide_AlertLevel = 0;
                m_iData_UnitedStates_Landslide_Count = 0;
                m_sData_UnitedStates_Landslide = "";
                if (USER.Retrieve_UnitedStates_Landslide == true)
                {
                    // Landslide data follows the four-hour pattern: it is either downloaded into
                    // the staging fields or restored from USER, all three values together.
                    if (m_bDoExtraTasks_EveryFourHours == true)
                    {
                        m_iUpdateProgressLevel = 95;
                        m_sUpdateStatusMessage = "Fetching landslide information from the U.S. Geological Survey...";
                        UnitedStates_Landslide_USGS_Download();
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }
                    }
                    else
                    {
                        // Retrieve previous alert data
                        m_iData_UnitedStates_Landslide_AlertLevel = USER.Data_UnitedStates_Landslide_AlertLevel;
                        m_iData_UnitedStates_Landslide_Count = USER.Data_UnitedStates_Landslide_Count;
                        m_sData_UnitedStates_Landslide = USER.Data_UnitedStates_Landslide;
                    }
                }

                USER.Data_UnitedStates_Landslide_AlertLevel = m_iData_UnitedStates_Landslide_AlertLevel;
                USER.Data_UnitedStates_Landslide_Count = m_iData_UnitedStates_Landslide_Count;
                USER.Data_UnitedStates_Landslide = m_sData_UnitedStates_Landslide;

                if (m_bRefreshList == false)
                {
                    m_bRefreshList = true;
                }
                if (Program.g_iCurrentScreen == Program.enumCurrentScreen.UnitedStates_Landslide)
                {
                    m_bRefreshScreen = true;
                }

                // The location count is read once, before the loop, and each iteration tests the
                // stop state before it touches the next location.
                int iLocationsCount_Global = USER.Locations_Global.Count;
                m_iCurrentlyUpdating_Location_Index = 0;
                while (m_iCurrentlyUpdating_Location_Index <= iLocationsCount_Global - 1)
                {
                    if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                        | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                    {
                        goto EXITTHISSUB;
                    }

                    // A location whose attributes fail to load is skipped entirely, so its
                    // Location object keeps its old values. The index still advances at the bottom
                    // of the loop.
                    if (Locations_Global_LocationAttributes_Existing_Load(m_iCurrentlyUpdating_Location_Index) == true)
                    {
                        // Progress is 101 plus the zero-based index, so the third location reports
                        // 103.
                        m_iUpdateProgressLevel = 101 + m_iCurrentlyUpdating_Location_Index;
                        Location location = USER.Locations_Global[m_iCurrentlyUpdating_Location_Index];

                        // ========== global weather
                        m_bLocation_Global_IsNight = false;
                        m_sData_Weather_WeatherUnderground_URL = "";
                        m_sData_Weather_CurrentConditions = "";
                        m_sData_Weather_Forecast = "";
                        m_sData_Weather_Forecast_Summary_Days = "";
                        m_sData_Weather_Forecast_Summary_IconFilenames = "";
                        m_sData_Weather_Forecast_Summary_ForecastBites = "";
                        m_sData_Weather_Forecast_Summary_HighLowTemps = "";
                        if (USER.Retrieve_Locations_Global_Weather_CurrentConditions == true || USER.Retrieve_Locations_Global_Weather_LocalForecast == true)
                        {
                            // The status text reads m_sLocation_Global_LocationName, so it shows
                            // whatever that field holds after the attribute load above.
                            m_sUpdateStatusMessage = m_sLocation_Global_LocationName + " - fetching weather information...";
                            Locations_Global_Weather_Download();
                            if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                                | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                            {
                                goto EXITTHISSUB;
                            }
                        }
                        // The weather values are written to the location before the earthquake
                        // step begins, so a stop during that step still leaves this location's
                        // weather updated.
                        location.IsNight = m_bLocation_Global_IsNight;
                        location.Data_Weather_WeatherUnderground_URL = m_sData_Weather_WeatherUnderground_URL;
                        location.Data_Weather_CurrentConditions = m_sData_Weather_CurrentConditions;
                        location.Data_Weather_Forecast = m_sData_Weather_Forecast;
                        location.Data_Weather_Forecast_Summary_Days = m_sData_Weather_Forecast_Summary_Days;
                        location.Data_Weather_Forecast_Summary_IconFilenames = m_sData_Weather_Forecast_Summary_IconFilenames;
                        location.Data_Weather_Forecast_Summary_ForecastBites = m_sData_Weather_Forecast_Summary_ForecastBites;
                        location.Data_Weather_Forecast_Summary_HighLowTemps = m_sData_Weather_Forecast_Summary_HighLowTemps;
                        // The redraw flags are raised only for the location currently shown. Other
                        // locations are updated without requesting a redraw.
                        if (m_iCurrentlyUpdating_Location_Index == m_iCurrentPosition_Location_Global_Index)
                        {
                            if (m_bRefreshList == false)
                            {
                                m_bRefreshList = true;
                            }
                            if (Program.g_iCurrentScreen == Program.enumCurrentScreen.Location_Global_Weather)
                            {
                                m_bRefreshScreen = true;
                            }
                        }

                        // ========== global earthquake
                        m_iData_Earthquake_AlertLevel = 0;
                        m_iData_Earthquake_Count = 0;
                        m_sData_Earthquake = "";
                        if (USER.Retrieve_Locations_Global_Earthquake == true)
                        {
                            // Need to do this in case we end up using previous data later on.
                            m_sData_Earthquake = location.Data_Earthquake;

                            // Each location's earthquake list is worked from the shared feed
                            // fetched near the top of the pass. When that feed is flagged as a
                            // problem, the location's stored level and count are kept along with
                            // the text copied just above.
                            if (m_bFeedProblem_Earthquake_USGS == true)
                            {
                                // Retrieve previous alert data
                                m_iData_Earthquake_AlertLevel = location.Data_Earthquake_AlertLevel;
                                m_iData_Earthquake_Count = location.Data_Earthquake_Count;
                            }
                            else
                            {
                                // Determine which ones are relevant to this location,
                                // get the relevant alert level.
                                m_sUpdateStatusMessage = m_sLocation_Global_LocationName + " - processing earthquake information...";
                                All_Earthquake_USGS_Download(enumEarthquakes_Type.Locations_Global);
                                if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                                    | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                                {
                                    goto EXITTHISSUB;
                                }
                            }
                        }

                        location.Data_Earthquake_AlertLevel = m_iData_Earthquake_AlertLevel;
                        location.Data_Earthquake_Count = m_iData_Earthquake_Count;
                        location.Data_Earthquake = m_sData_Earthquake;
                        if (m_iCurrentlyUpdating_Location_Index == m_iCurrentPosition_Location_Global_Index)
                        {
                            if (m_bRefreshList == false)
                            {
                                m_bRefreshList = true;
                            }
                            if (Program.g_iCurrentScreen == Program.enumCurrentScreen.Location_Global_Earthquake)
                            {
                                m_bRefreshScreen = true;
                            }
                        }
                    }

                    m_iCurrentlyUpdating_Location_Index = m_iCurrentlyUpdating_Location_Index + 1;
                } // While m_iCurrentlyUpdating_Location_Index <= iLocationsCount_Global - 1

                // =====
                // United States weather alert colors
                if (USER.Retrieve_Locations_UnitedStates_Weather_Alerts == true && (m_bDoExtraTasks_EveryOneDay == true | USER.Data_UnitedStates_NWS_AlertNamesAlertColors.Length == 0))
                {
                    // Alert names and colours are rebuilt only when US weather alerts are on, and
                    // then on daily passes or whenever the saved list is empty.
                    m_iUpdateProgressLevel = 190;
                    m_sUpdateStatusMessage = "Fetching hazard/weather events data from the National Weather Service...";
                    string sTempHTML = "";
                    try
                    {
                        // The list is cleared before the download. If the page comes back empty,
                        // USER keeps its older list, because the assignment to USER sits inside
                        // the non-empty branch below.
                        m_sData_UnitedStates_NWS_AlertNamesAlertColors = "";
                        Program.FlushMemory();
                        sTempHTML = Utility_Download_HTML(m_sURL_Weather_NWS_Alerts_NamesAndColors_HTML);
                    }
                    catch
                    {
                        m_sData_UnitedStates_NWS_AlertNamesAlertColors = "";
                    }
                    if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                      | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                    {
                        goto EXITTHISSUB;
                    }
                    if (sTempHTML.Length > 0)
                    {
                        string sTempPiece, sTempAlertName, sTempAlertColor;
                        while (true)
                        {
                            // Each iteration takes the next row piece from 'word=' to '</tr>', and
                            // an empty piece ends the loop.
                            sTempPiece = Program.SubString_ExtractPiece(sTempHTML, "word=", "</tr>", false);
                            if (sTempPiece.Length == 0)
                            {
                                break; // Exit While
                            }
                            sTempPiece = sTempPiece + "</tr>";
                            // The row is put back together with its '</tr>' and removed from the
                            // page, so the next search finds the following row. Replace removes
                            // every identical copy, so a row repeated in the page is added once.
                            sTempHTML = sTempHTML.Replace(sTempPiece, "");
                            // The alert name runs from 'word=' to the next quote, with ' - '
                            // collapsed to a single space, so 'A - B' becomes 'A B'.
                            sTempAlertName = Program.SubString_ExtractPiece(sTempPiece, "word=", "\"", true);
                            sTempAlertName = sTempAlertName.Replace(" - ", " ");
                            sTempAlertColor = Program.SubString_ExtractPiece(sTempPiece, "background-color:", "\"", true);
                            // A colour read from the style is accepted when it has seven
                            // characters, the length of '#' plus six hex digits. Anything else
                            // falls back to the six characters after the row's last '">' with '#'
                            // put in front, and an exception there leaves the colour empty.
                            if (sTempAlertColor.Length != 7)
                            {
                                try
                                {
                                    sTempAlertColor = "#" + Program.SubString_Mid(sTempPiece, sTempPiece.LastIndexOf("\">") + 2, 6);
                                }
                                catch
                                {
                                    sTempAlertColor = "";
                                }
                            }

                            // Rows missing either the name or the colour are dropped. Entries are
                            // joined as '|' + name + '#' + colour, and one closing '|' is added
                            // after the loop, so two rows give '|N1#C1|N2#C2|' with every entry
                            // between two bars.
                            if (sTempAlertName.Length > 0 & sTempAlertColor.Length > 0)
                            {
                                m_sData_UnitedStates_NWS_AlertNamesAlertColors = m_sData_UnitedStates_NWS_AlertNamesAlertColors + "|" + sTempAlertName + "#" + sTempAlertColor;
                            }
                        }

                        if (m_sData_UnitedStates_NWS_AlertNamesAlertColors.Length > 0)
                        {
                            m_sData_UnitedStates_NWS_AlertNamesAlertColors += "|";
                        }
                        USER.Data_UnitedStates_NWS_AlertNamesAlertColors = m_sData_UnitedStates_NWS_AlertNamesAlertColors;
                    }
                }

                // =====
                // United States other fires
                if (USER.Retrieve_Locations_UnitedStates_FireOther == true)
                {
                    // CalFire RSS
                    bool bRefreshFeed = m_oFeed_Locations_UnitedStates_FireOther_CalFire.ErrorMessage != null || m_oFeed_Locations_UnitedStates_FireOther_CalFire.Items == null;
                    // bRefreshFeed is judged on the feed held before this pass, so a feed that
                    // failed earlier is retried on the next pass instead of waiting for the hourly
                    // flag. ErrorMessage is read without a null test, so this field has to hold a
                    // feed object already.
                    if (m_bDoExtraTasks_EveryOneHour == true | bRefreshFeed == true)
                    {
                        m_iUpdateProgressLevel = 195;
                        m_sUpdateStatusMessage = "Fetching fire information from CAL FIRE...";

                        m_oFeed_Locations_UnitedStates_FireOther_CalFire = Utility_Download_FeedRSS(m_sURL_Fire_CalFire_RSS);
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            // These fire feed stops jump to EXITTHISSUB as well.
                            goto EXITTHISSUB;
                        }

                        if (m_oFeed_Locations_UnitedStates_FireOther_CalFire.ErrorMessage != null || m_oFeed_Locations_UnitedStates_FireOther_CalFire.Items == null)
                        {
                            m_oFeed_Locations_UnitedStates_FireOther_CalFire = m_oFeed_Locations_UnitedStates_FireOther_CalFire_Previous;
                        }
                        m_oFeed_Locations_UnitedStates_FireOther_CalFire_Previous = m_oFeed_Locations_UnitedStates_FireOther_CalFire;
                    }

                    // The KML text is fetched again hourly or whenever it is empty. If no file
                    // exists after the download, the field keeps its current text, and an empty
                    // result then falls back to the previous copy.
                    if (m_bDoExtraTasks_EveryOneHour == true | m_sLocations_UnitedStates_FireOther_CalFire_GoogleEarth_RawHTML.Length == 0)
                    {
                        // CalFire KML
                        m_iUpdateProgressLevel = 195;
                        m_sUpdateStatusMessage = "Fetching fire information from CAL FIRE...";
                        string _sFilename = "Fires_CAL-FIRE.kml";
                        Program.GoogleEarth_DownloadData_LaunchApp(m_sURL_Fire_CalFire_GoogleEarth_KML, _sFilename);
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }

                        if (File.Exists(Program.g_sPath_EA_ApplicationData_GoogleEarth + _sFilename) == true)
                        {
                            m_sLocations_UnitedStates_FireOther_CalFire_GoogleEarth_RawHTML = Program.FileIO_LoadText(Program.g_sPath_EA_ApplicationData_GoogleEarth + _sFilename);
                        }
                        if (m_sLocations_UnitedStates_FireOther_CalFire_GoogleEarth_RawHTML.Length == 0)
                        {
                            m_sLocations_UnitedStates_FireOther_CalFire_GoogleEarth_RawHTML = m_sLocations_UnitedStates_FireOther_CalFire_GoogleEarth_RawHTML_Previous;
                        }
                        m_sLocations_UnitedStates_FireOther_CalFire_GoogleEarth_RawHTML_Previous = m_sLocations_UnitedStates_FireOther_CalFire_GoogleEarth_RawHTML;
                    }

                    // InciWeb RSS
                    bRefreshFeed = m_oFeed_Locations_UnitedStates_FireOther_InciWeb.ErrorMessage != null || m_oFeed_Locations_UnitedStates_FireOther_InciWeb.Items == null;
                    // InciWeb follows the same rule on a two-hour interval, retried early when the
                    // held feed has an error message or null Items.
                    if (m_bDoExtraTasks_EveryTwoHours == true | bRefreshFeed == true)
                    {
                        m_iUpdateProgressLevel = 196;
                        m_sUpdateStatusMessage = "Fetching fire information from InciWeb...";

                        m_oFeed_Locations_UnitedStates_FireOther_InciWeb = Utility_Download_FeedRSS(m_sURL_FireOther_InciWeb_RSS);
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }

                        if (m_oFeed_Locations_UnitedStates_FireOther_InciWeb.ErrorMessage != null || m_oFeed_Locations_UnitedStates_FireOther_InciWeb.Items == null)
                        {
                            m_oFeed_Locations_UnitedStates_FireOther_InciWeb = m_oFeed_Locations_UnitedStates_FireOther_InciWeb_Previous;
                        }
                        m_oFeed_Locations_UnitedStates_FireOther_InciWeb_Previous = m_oFeed_Locations_UnitedStates_FireOther_InciWeb;
                    }

                    // The GeoMAC feed and its two HTML pages are refreshed together on hourly
                    // passes, each with its own fallback copy. There is no early retry for them as
                    // there is for the CAL FIRE and InciWeb feeds.
                    if (m_bDoExtraTasks_EveryOneHour == true)
                    {
                        // GeoMAC RSS
                        m_iUpdateProgressLevel = 198;
                        m_sUpdateStatusMessage = "Fetching fire information from GeoMAC...";

                        m_oFeed_Locations_UnitedStates_FireOther_GeoMAC = Utility_Download_FeedRSS(m_sURL_Fire_GeoMAC_RSS);
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                                | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }

                        if (m_oFeed_Locations_UnitedStates_FireOther_GeoMAC.ErrorMessage != null || m_oFeed_Locations_UnitedStates_FireOther_GeoMAC.Items == null)
                        {
                            m_oFeed_Locations_UnitedStates_FireOther_GeoMAC = m_oFeed_Locations_UnitedStates_FireOther_GeoMAC_Previous;
                        }
                        m_oFeed_Locations_UnitedStates_FireOther_GeoMAC_Previous = m_oFeed_Locations_UnitedStates_FireOther_GeoMAC;

                        // GeoMAC PDFs images html page
                        m_sLocations_UnitedStates_FireOther_GeoMAC_Maps_Images_RawHTML = Utility_Download_HTML(m_sURL_Fire_GeoMAC_Map_Images_HTML);
                            if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                                | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                            {
                                goto EXITTHISSUB;
                            }
                        if (m_sLocations_UnitedStates_FireOther_GeoMAC_Maps_Images_RawHTML.Length == 0)
                        {
                            m_sLocations_UnitedStates_FireOther_GeoMAC_Maps_Images_RawHTML = m_sLocations_UnitedStates_FireOther_GeoMAC_Maps_Images_RawHTML_Previous;
                        }
                        m_sLocations_UnitedStates_FireOther_GeoMAC_Maps_Images_RawHTML_Previous = m_sLocations_UnitedStates_FireOther_GeoMAC_Maps_Images_RawHTML;

                        // GeoMAC KMLs html page
                        m_sLocations_UnitedStates_FireOther_GeoMAC_GoogleEarth_RawHTML = Utility_Download_HTML(m_sURL_Fire_GeoMAC_GoogleEarth_KMLS_HTML);
                            if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                                | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                            {
                                goto EXITTHISSUB;
                            }
                        if (m_sLocations_UnitedStates_FireOther_GeoMAC_GoogleEarth_RawHTML.Length == 0)
                        {
                            m_sLocations_UnitedStates_FireOther_GeoMAC_GoogleEarth_RawHTML = m_sLocations_UnitedStates_FireOther_GeoMAC_GoogleEarth_RawHTML_Previous;
                        }
                        m_sLocations_UnitedStates_FireOther_GeoMAC_GoogleEarth_RawHTML_Previous = m_sLocations_UnitedStates_FireOther_GeoMAC_GoogleEarth_RawHTML;
                    }

                    // The GeoMAC KML goes to the viewer on two-hour passes when the viewer is
                    // installed. Because `&` evaluates both operands, the install check runs on
                    // every pass that reaches this line.
                    if (m_bDoExtraTasks_EveryTwoHours == true & Program.GoogleEarth_IsInstalled())
                    {
                        // GeoMAC KML
                        Program.GoogleEarth_DownloadData_LaunchApp(m_sURL_Fire_GeoMAC_GoogleEarth_KMLS, "Fires_GeoMAC.kml");
                    }
                }

                // The United States loop mirrors the global loop, with its own count, a progress
                // base of 201 and its own shown-location index. It covers weather with alert maps,
                // earthquakes and other fires.
                int iLocationsCount_UnitedStates = USER.Locations_UnitedStates.Count;
                m_iCurrentlyUpdating_Location_Index = 0;
                    while (m_iCurrentlyUpdating_Location_Index <= iLocationsCount_UnitedStates - 1)
                    {
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                        | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            goto EXITTHISSUB;
                        }

                        // As in the global loop, a failed attribute load skips this location but
                        // still advances the index.
                        if (Locations_UnitedStates_LocationAttributes_Existing_Load(m_iCurrentlyUpdating_Location_Index) == true)
                        {
                            m_iUpdateProgressLevel = 201 + m_iCurrentlyUpdating_Location_Index;
                            var location = USER.Locations_UnitedStates[m_iCurrentlyUpdating_Location_Index];

                            // ========== weather
                            m_iData_Weather_AlertLevel = 0;
                            m_iData_Weather_Count = 0;
                            m_sData_Alerts_Active_Names = "";
                            m_bLocation_UnitedStates_IsNight = false;
                            m_sData_Weather_WeatherUnderground_URL = "";
                            m_sData_Weather_CurrentConditions = "";
                            m_sData_Weather_Alert = "";
                            m_sData_Weather_Forecast = "";
                            m_sData_Weather_Forecast_Summary_Days = "";
                            m_sData_Weather_Forecast_Summary_IconFilenames = "";
                            m_sData_Weather_Forecast_Summary_ForecastBites = "";
                            m_sData_Weather_Forecast_Summary_HighLowTemps = "";
                            m_sData_Weather_Forecast_AreaForecastDiscussion = "";
                            m_sData_Weather_Forecast_HazardousWeatherOutlook = "";
                            m_bData_Weather_AlertsMap_ImageAvailable = false;
                            // The alert map image is reset to null for each location, so one
                            // location's image is not carried into the next.
                            m_oData_Weather_AlertsMap_Image = null;
                            m_sData_Weather_AlertsMap_ImageLegend = "";
                            if (USER.Retrieve_Locations_UnitedStates_Weather_Alerts == true
                                | USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions == true
                                | USER.Retrieve_Locations_UnitedStates_Weather_LocalForecast == true
                                | USER.Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion == true
                                | USER.Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook == true)
                            {
                                m_sUpdateStatusMessage = m_sLocation_UnitedStates_LocationName + " - fetching weather information...";
                                Locations_UnitedStates_Weather_Download();
                                if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                                    | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                                {
                                    goto EXITTHISSUB;
                                }
                                // The map image and legend downloads need the alert switch, even
                                // when weather is fetched because of other switches. Each download
                                // is followed by its own stop test.
                                if (USER.Retrieve_Locations_UnitedStates_Weather_Alerts == true)
                                {
                                    // NWS Alert Maps
                                    Locations_UnitedStates_Weather_NWS_Alerts_MapImage_Download();
                                    if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                                        | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                                    {
                                        goto EXITTHISSUB;
                                    }
                                    Locations_UnitedStates_Weather_NWS_Alerts_MapLegend_Download();
                                    if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                                        | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                                    {
                                        goto EXITTHISSUB;
                                    }
                                }
                            }
                            // All sixteen weather values are written back together, including the
                            // cleared values for parts whose switches are off.
                            location.IsNight = m_bLocation_UnitedStates_IsNight;
                            location.Data_Weather_AlertLevel = m_iData_Weather_AlertLevel;
                            location.Data_Weather_Count = m_iData_Weather_Count;
                            location.Data_Weather_Alert = m_sData_Weather_Alert;
                            location.Data_Weather_WeatherUnderground_URL = m_sData_Weather_WeatherUnderground_URL;
                            location.Data_Weather_CurrentConditions = m_sData_Weather_CurrentConditions;
                            location.Data_Weather_Forecast = m_sData_Weather_Forecast;
                            location.Data_Weather_Forecast_Summary_Days = m_sData_Weather_Forecast_Summary_Days;
                            location.Data_Weather_Forecast_Summary_IconFilenames = m_sData_Weather_Forecast_Summary_IconFilenames;
                            location.Data_Weather_Forecast_Summary_ForecastBites = m_sData_Weather_Forecast_Summary_ForecastBites;
                            location.Data_Weather_Forecast_Summary_HighLowTemps = m_sData_Weather_Forecast_Summary_HighLowTemps;
                            location.Data_Weather_Forecast_AreaForecastDiscussion = m_sData_Weather_Forecast_AreaForecastDiscussion;
                            location.Data_Weather_Forecast_HazardousWeatherOutlook = m_sData_Weather_Forecast_HazardousWeatherOutlook;
                            location.Data_Weather_AlertsMap_ImageAvailable = m_bData_Weather_AlertsMap_ImageAvailable;
                            location.Data_Weather_AlertsMap_Image = m_oData_Weather_AlertsMap_Image;
                            location.Data_Weather_AlertsMap_ImageLegend = m_sData_Weather_AlertsMap_ImageLegend;
                            if (m_iCurrentlyUpdating_Location_Index == m_iCurrentPosition_Location_UnitedStates_Index)
                            {
                                if (m_bRefreshList == false)
                                {
                                    m_bRefreshList = true;
                                }
                                if (Program.g_iCurrentScreen == Program.enumCurrentScreen.Location_UnitedStates_Weather)
                                {
                                    m_bRefreshScreen = true;
                                }
                            }

                            // ========== earthquake
                            m_iData_Earthquake_AlertLevel = 0;
                            m_iData_Earthquake_Count = 0;
                            m_sData_Earthquake = "";
                            // Same fallback as in the global loop: the saved text is copied in
                            // first, and the stored level and count are kept when the shared feed
                            // is flagged as a problem.
                            if (USER.Retrieve_Locations_UnitedStates_Earthquake == true)
                            {
                                // Need to do this in case we end up using previous data later on.
                                m_sData_Earthquake = location.Data_Earthquake;

                                if (m_bFeedProblem_Earthquake_USGS == true)
                                {
                                    // Retrieve previous alert data
                                    m_iData_Earthquake_AlertLevel = location.Data_Earthquake_AlertLevel;
                                    m_iData_Earthquake_Count = location.Data_Earthquake_Count;
                                }
                                else
                                {
                                    // Determine which ones are relevant to this location,
                                    // get the relevant alert level.
                                    m_sUpdateStatusMessage = m_sLocation_UnitedStates_LocationName + " - processing earthquake information...";
                                    All_Earthquake_USGS_Download(enumEarthquakes_Type.Locations_UnitedStates);
                                    if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                                        | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                                    {
                                        goto EXITTHISSUB;
                                    }
                                }
                            }

                            location.Data_Earthquake_AlertLevel = m_iData_Earthquake_AlertLevel;
                            location.Data_Earthquake_Count = m_iData_Earthquake_Count;
                            location.Data_Earthquake = m_sData_Earthquake;
                            if (m_iCurrentlyUpdating_Location_Index == m_iCurrentPosition_Location_UnitedStates_Index)
                            {
                                if (m_bRefreshList == false)
                                {
                                    m_bRefreshList = true;
                                }
                                if (Program.g_iCurrentScreen == Program.enumCurrentScreen.Location_UnitedStates_Earthquake)
                                {
                                    m_bRefreshScreen = true;
                                }
                            }

                            // ========== Other (fires)
                            m_iData_FireOther_AlertLevel = location.Data_FireOther_AlertLevel;
                            m_iData_FireOther_Count = location.Data_FireOther_Count;
                            m_sData_FireOther = location.Data_FireOther;
                            if (USER.Retrieve_Locations_UnitedStates_FireOther == true)
                            {
                                m_sUpdateStatusMessage = m_sLocation_UnitedStates_LocationName + " - fetching fire incident information...";

                                // The flag passed to the maintenance call is true on two-hour
                                // passes and false otherwise. That call runs on every pass with
                                // the fire switch on, after any incident downloads.
                                bool bFireRelatedMapsDownloadsNeeded = false;
                                    // The incident downloads run only on two-hour passes. CAL FIRE
                                    // data is fetched only for locations whose state code is AZ,
                                    // CA, NV or OR, while InciWeb runs for every location on those
                                    // passes.
                                    if (m_bDoExtraTasks_EveryTwoHours == true)
                                    {
                                        bFireRelatedMapsDownloadsNeeded = true;
                                        string sStateCode = m_sLocation_UnitedStates_StateCode;
                                    if (sStateCode == "AZ" || sStateCode == "CA" || sStateCode == "NV" || sStateCode == "OR")
                                    {
                                        bFireRelatedMapsDownloadsNeeded = true;
                                        // CalFire KML
                                        Locations_UnitedStates_FireOther_CalFire_Download();
                                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                                        {
                                            goto EXITTHISSUB;
                                        }
                                    }

                                    // InciWeb KML
                                    Locations_UnitedStates_FireOther_InciWeb_Download();
                                    if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                                        | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                                    {
                                        goto EXITTHISSUB;
                                    }
                                }

                                // GeoMAC KML, PDFs Image and PDFs Thumbnail
                                Locations_UnitedStates_FireOther_All_MaintenanceTasks(bFireRelatedMapsDownloadsNeeded);
                            }
                            else
                            {
                                // With fire retrieval off, the stored incidents are dropped, so
                                // the location is saved with no fire data.
                                m_iData_FireOther_AlertLevel = 0;
                                m_iData_FireOther_Count = 0;
                                m_sData_FireOther = "";
                            }

                            location.Data_FireOther_AlertLevel = m_iData_FireOther_AlertLevel;
                            location.Data_FireOther_Count = m_iData_FireOther_Count;
                            location.Data_FireOther = m_sData_FireOther;
                                if (m_iCurrentlyUpdating_Location_Index == m_iCurrentPosition_Location_UnitedStates_Index)
                                {
                                    if (m_bRefreshList == false)
                                    {
                                        m_bRefreshList = true;
                                    }
                                    if (Program.g_iCurrentScreen == Program.enumCurrentScreen.Location_UnitedStates_FireOther)
                                    {
                                        m_bRefreshScreen = true;
                                    }
                                }
                            }
                            // The index advances for skipped locations too, so one location that
                            // fails to load does not stop the ones after it.
                            m_iCurrentlyUpdating_Location_Index = m_iCurrentlyUpdating_Location_Index + 1;
                        } // While m_iCurrentlyUpdating_Location_Index <= iLocationsCount_UnitedStates - 1

    }
            catch (Exception err)
            {
                // An exception anywhere in the pass is reported without being rethrown, and
                // control then continues into the closing block.
                Program.HandleTheError("UPDATER - PerformUpdate", err, false);
            }


    // Reached after a stop, a connection problem, an exception or normal completion. The work
    // below therefore runs on every path.
    EXITTHISSUB:
            m_iUpdateProgressLevel = 990;

            // The last-updated stamp, the summary level and the alert count are refreshed for
            // every outcome except a connection problem. A stopped pass therefore still counts as
            // an update, holding the sections that finished before the stop.
            if (m_iStatus_CurrentMode != Program.enumStatus_CurrentMode.Update_ConnectionProblem)
            {
                m_dtApplication_LastUpdated_DateTimeStamp = DateTime.Now;
                USER.Application_LastUpdated_DateTimeStamp = m_dtApplication_LastUpdated_DateTimeStamp;
                // The result reads like 'Updated: <weekday>, <month> <day> <year> - 3:05 PM ',
                // ending in a space. The replacements turn the 'a.m.' and 'p.m.' designators some
                // cultures produce into 'AM' and 'PM', so '3:05 p.m. ' becomes '3:05 PM '.
                USER.Application_LastUpdated_Text = ("Updated: " + m_dtApplication_LastUpdated_DateTimeStamp.ToString("dddd, MMM d yyyy") + " - " + m_dtApplication_LastUpdated_DateTimeStamp.ToString("h:mm tt ")).Replace(" a.m.", " AM").Replace(" p.m.", " PM");
                Get_MostSignificantAlertLevel();
                Get_ActiveAlertsCount();
            }

            // The pass is over at this point: the do-all flag is cleared and the overrun timer is
            // stopped before the result is graded.
            DoAllTasks = false;
            Timer_UpdateTakingTooLongCheck.Stop();
            // Grading: a user stop gives StoppedByUser and a connection problem counts as Poor.
            // Otherwise the bad-website count decides: 0 is Good, 1 or 2 is Fair, and 3 or more is
            // Poor.
            if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped)
            {
                m_iUpdateResults = enumUpdateResults.StoppedByUser;
            }
            else if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
            {
                m_iUpdateResults = enumUpdateResults.Poor_LastUpdateHadManyErrors;
            }
            else if (m_iUpdateErrorCount_BadWebsites == 0)
            {
                m_iUpdateResults = enumUpdateResults.Good;
            }
            else if (m_iUpdateErrorCount_BadWebsites <= 2)
            {
                m_iUpdateResults = enumUpdateResults.Fair_LastUpdateHadSeveralErrors;
            }
            else
            {
                m_iUpdateResults = enumUpdateResults.Poor_LastUpdateHadManyErrors;
            }

            SetStatusMessage_LastUpdate();

            m_iUpdateProgressLevel = 995;
            // USER.SaveEverything is skipped after a connection problem, so nothing gathered in
            // that pass is saved.
            if (m_iStatus_CurrentMode != Program.enumStatus_CurrentMode.Update_ConnectionProblem)
            {
                m_sUpdateStatusMessage = "Saving retrieved data...";
                USER.SaveEverything();
            }

            // The auto-update settings are recalculated before the final message. Modes other than
            // On and Off leave the status text from the save step in place.
            Utility_SetAutoUpdateStuff();
            switch (m_iAutoUpdateMode)
            {
                case Program.enumApplication_AutoUpdate.On:
                    {
                        m_sUpdateStatusMessage = "Automatic update completed.";
                        break;
                    }
                case Program.enumApplication_AutoUpdate.Off:
                    {
                        m_sUpdateStatusMessage = "Automatic update currently disabled.";
                        break;
                    }
            }
            // The per-pass request flags are cleared last, and the progress level returns to 0.
            m_bManualUpdate = false;
            m_bIsChanged_LocalTime = false;
            m_iUpdateProgressLevel = 0;
        }
    }
}
