/*
 * Loads the main form's earthquake detail and news content. Content_Earthquake_Detail picks the
 * earthquake data and report header for the global screen or the selected saved location, and
 * marks the chosen detail link. It then extracts the report into m_sData_Report and either formats
 * it, opens the quake in Google Earth, or hands off to Content_News. Content_News hides the other
 * content controls and fills in search keywords through Content_News_SetDefaultKeywords. It then
 * places the news panel for the current screen and loads the feed through Content_News_Fetch. All
 * of these read the shared m_iCurrentPosition_* fields, and m_bDoSkip_LoadDefaultScreenContent
 * makes the news and image loaders return early.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EarthAlerts
{
    public partial class frmMain : Form
    {
        #region "Private Methods - Content"

        /// <summary>
        /// Reads the current main position and location group to choose a data source, then
        /// branches on the selected detail. Report formats the text into the two rich text boxes,
        /// GoogleEarth downloads and launches KML files, and News rebuilds the news panel. If the
        /// detail is Unassigned, none of the three branches runs, but the link colors, activity
        /// selection and title are still updated.
        /// </summary>
        private void Content_Earthquake_Detail()
        {
            // postcondition:
            //  global or USstate earthquake report was loaded

            Cursor = Cursors.WaitCursor;

            try
            {
                string sData = "";
                string sHeader = "";
                // These locals stay at Unassigned, 0, null and an empty header unless the main
                // position is Locations. The Global path reads its own fields directly instead.
                enumCurrentPosition_Location_Earthquake_Details iCurrentPosition_Location_Earthquake_Detail =
                    enumCurrentPosition_Location_Earthquake_Details.Unassigned;
                int iCurrentPosition_Location_Earthquake_Activity = 0;
                Location oLocation = null;

                // Copies the per-group state (global or United States location) into the locals,
                // so the rest of the method handles both groups in one path. The location itself
                // is looked up by the stored index into the matching USER list.
                if (m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations)
                {
                    switch (m_iCurrentPosition_Location_Group)
                    {
                        case Program.enumAlertGrouping.Locations_Global:
                            iCurrentPosition_Location_Earthquake_Detail = m_iCurrentPosition_Location_Global_Earthquake_Detail;
                            iCurrentPosition_Location_Earthquake_Activity = m_iCurrentPosition_Location_Global_Earthquake_Activity;
                            sHeader = m_sCurrentPosition_Location_Global_Earthquake_ReportHeader;
                            oLocation = USER.Locations_Global[m_iCurrentPosition_Location_Global_Index];
                            break;

                        case Program.enumAlertGrouping.Locations_UnitedStates:
                            iCurrentPosition_Location_Earthquake_Detail = m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail;
                            iCurrentPosition_Location_Earthquake_Activity = m_iCurrentPosition_Location_UnitedStates_Earthquake_Activity;
                            sHeader = m_sCurrentPosition_Location_UnitedStates_Earthquake_ReportHeader;
                            oLocation = USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index];
                            break;
                    }
                }
                else sHeader = m_sCurrentPosition_Global_Earthquake_ReportHeader;

                // The List All link is reset to blue on every load of this detail.
                linkContent_ListAll.LinkColor = Color.Blue;

                // Chooses the raw data and marks the selected activity. The detail links are reset
                // to blue and only the selected one is made red. The red color is later read back
                // as state by the GoogleEarth branch below.
                switch (m_iCurrentPosition_Main)
                {
                    case enumCurrentPosition_Main.Global:
                        sData = USER.Data_Global_Earthquake;

                        // Selects the stored global activity index in the activity list before the
                        // report is extracted.
                        Content_Activity_SetSelected(m_iCurrentPosition_Global_Earthquake_Activity);

                        // When Google Earth is chosen, the link colors are left untouched, so
                        // whichever of Report or News was red before stays red.
                        if (m_iCurrentPosition_Global_Earthquake_Detail != enumCurrentPosition_Global_Earthquake_Details.GoogleEarth)
                        {
                            linkContent_Global_Earthquake_Detail_Report.LinkColor = Color.Blue;
                            linkContent_Global_Earthquake_Detail_News.LinkColor = Color.Blue;

                            switch (m_iCurrentPosition_Global_Earthquake_Detail)
                            {
                                case enumCurrentPosition_Global_Earthquake_Details.Report:
                                    linkContent_Global_Earthquake_Detail_Report.LinkColor = m_oColor_Red;
                                    break;

                                case enumCurrentPosition_Global_Earthquake_Details.News:
                                    linkContent_Global_Earthquake_Detail_News.LinkColor = m_oColor_Red;
                                    break;
                            }
                        }
                        break;

                    case enumCurrentPosition_Main.Locations:
                        // Relies on oLocation having been set by the group switch above. Its
                        // Data_Earthquake plays the same role as USER.Data_Global_Earthquake in
                        // the Global case.
                        sData = oLocation.Data_Earthquake;

                        Content_Activity_SetSelected(iCurrentPosition_Location_Earthquake_Activity);

                        // Same rule as the global links: a GoogleEarth selection keeps the earlier
                        // red link, and the other details recolor the pair.
                        if (iCurrentPosition_Location_Earthquake_Detail != enumCurrentPosition_Location_Earthquake_Details.GoogleEarth)
                        {
                            linkContent_Location_Earthquake_Detail_Report.LinkColor = Color.Blue;
                            linkContent_Location_Earthquake_Detail_News.LinkColor = Color.Blue;

                            switch (iCurrentPosition_Location_Earthquake_Detail)
                            {
                                case enumCurrentPosition_Location_Earthquake_Details.Report:
                                    linkContent_Location_Earthquake_Detail_Report.LinkColor = m_oColor_Red;
                                    break;

                                case enumCurrentPosition_Location_Earthquake_Details.News:
                                    linkContent_Location_Earthquake_Detail_News.LinkColor = m_oColor_Red;
                                    break;
                            }
                        }
                        break;
                }

                // Takes the piece of the data that starts at the selected report header and runs
                // up to a line of underscores followed by two line feeds. That piece is stored in
                // the field so the keyword builder and later calls can reuse it.
                m_sData_Report = Program.SubString_ExtractPiece(sData, sHeader, "___" +
                    Program.g_LF + Program.g_LF, false);
                // The location Report link is clickable only when the extracted report is
                // non-empty.
                linkContent_Location_Earthquake_Detail_Report.Links[0].Enabled = m_sData_Report.Length > 0;

                // The title comes from the same extracted report text, so an empty report gives an
                // empty source for the title.
                Content_Activity_SetTitle(m_sData_Report, true);

                // The conditions use the non-short-circuit & and | operators on plain comparisons.
                // The result matches && and ||, and since the operands have no side effects,
                // evaluating all of them changes nothing. Exactly one of Report, GoogleEarth or
                // News can match.
                if ((m_iCurrentPosition_Main == enumCurrentPosition_Main.Global &
                    m_iCurrentPosition_Global_Earthquake_Detail == enumCurrentPosition_Global_Earthquake_Details.Report) |
                    (m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations &
                    iCurrentPosition_Location_Earthquake_Detail == enumCurrentPosition_Location_Earthquake_Details.Report))
                {
                    // Both rich text boxes are moved into the earthquake report area before
                    // formatting, so the formatted text lands in the right place.
                    rtbContent1.Location = m_oLocation_Content_ReportsImages_Earthquake;
                    rtbContent1.Size = m_oSize_Content_ReportsImages;
                    rtbContent2.Location = m_oLocation_Content_ReportsImages_Earthquake;
                    rtbContent2.Size = m_oSize_Content_ReportsImages;

                    // Invoke runs Content_Report_Format synchronously on the form's UI thread with
                    // the extracted report.
                    Invoke(new Delegate_Action_OneParam_String(Content_Report_Format), m_sData_Report);
                }
                else if ((m_iCurrentPosition_Main == enumCurrentPosition_Main.Global &
                    m_iCurrentPosition_Global_Earthquake_Detail == enumCurrentPosition_Global_Earthquake_Details.GoogleEarth) |
                    (m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations &
                    iCurrentPosition_Location_Earthquake_Detail == enumCurrentPosition_Location_Earthquake_Details.GoogleEarth))
                {
                    // The stored detail is switched back to Report when the Report link is still
                    // red, so the next call shows the report again. For example: the user was on
                    // Report (red), then picked Google Earth, and because the colors were not
                    // changed, the stored value reverts to Report. The local copy is not changed,
                    // so the rest of this call still does the Google Earth work.
                    if (m_iCurrentPosition_Main == enumCurrentPosition_Main.Global)
                    {
                        if (linkContent_Global_Earthquake_Detail_Report.LinkColor == m_oColor_Red)
                            m_iCurrentPosition_Global_Earthquake_Detail = enumCurrentPosition_Global_Earthquake_Details.Report;
                    }
                    else if (linkContent_Location_Earthquake_Detail_Report.LinkColor == m_oColor_Red)
                    {
                        // Writes the reverted detail into the field of whichever location group is
                        // active, matching where it was read from at the top.
                        switch (m_iCurrentPosition_Location_Group)
                        {
                            case Program.enumAlertGrouping.Locations_Global:
                                m_iCurrentPosition_Location_Global_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.Report;
                                break;

                            case Program.enumAlertGrouping.Locations_UnitedStates:
                                m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.Report;
                                break;
                        }
                    }

                    // EarthAlerts Latest USGS Earthquakes in KML format for use with Google Earth.
                    var sURL = UPDATER.URL_Earthquake_USGS_GoogleEarth_KML;
                    // The global overview KML is downloaded only when no file of that name is in
                    // the application-data Google Earth folder. Otherwise Google Earth is launched
                    // on the existing file, so that file is reused once present.
                    var sDataFileName = "Earthquakes_Global.kml";

                    if (!File.Exists(Program.g_sPath_EA_ApplicationData_GoogleEarth + sDataFileName))
                        Invoke(new Delegate_Action_TwoParams_String(Content_GoogleEarth_DownloadData_LaunchApp),
                            sURL, sDataFileName);
                    else Program.GoogleEarth_Launch(sDataFileName);

                    // Wait until processor idle.
                    Program.GoogleEarth_WaitForIdle();

                    // EarthAlerts USGS Earthquake Detail in KML format for use with Google Earth.
                    var sUSGS_EventID = Program.SubString_ExtractPiece(m_sData_Report, "EVENT ID:" + Program.g_TAB, Program.g_LF, true);
                    // The event ID is the text after "EVENT ID:" and a tab, up to the line feed in
                    // the report. It forms both the detail address and a per-event file name; for
                    // example, ID abc123 gives Earthquake_abc123.kml.
                    sURL = "http://earthquake.usgs.gov/earthquakes/feed/v1.0/detail/" + sUSGS_EventID + ".kml";
                    sDataFileName = "Earthquake_" + sUSGS_EventID + ".kml";

                    // Unlike the overview file, the per-event file is downloaded on every Google
                    // Earth request, with no check for an existing copy.
                    Invoke(new Delegate_Action_TwoParams_String(Content_GoogleEarth_DownloadData_LaunchApp),
                        sURL, sDataFileName);
                }
                else if ((m_iCurrentPosition_Main == enumCurrentPosition_Main.Global &
                    m_iCurrentPosition_Global_Earthquake_Detail == enumCurrentPosition_Global_Earthquake_Details.News) |
                    (m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations &
                    iCurrentPosition_Location_Earthquake_Detail == enumCurrentPosition_Location_Earthquake_Details.News))
                {
                    // The News detail replaces the report area with the news panel. Content_News
                    // returns immediately while the load-default-content skip flag is set.
                    Content_News();
                }

                // Shows the magnitude scale link only when the primary picture box is hidden.
                // LinkArea(0, 26) spans the full 26 characters of "Earthquake magnitude scale", so
                // the text and the area must change together.
                if (!pbContent_Primary.Visible)
                {
                    linkContent_AdditionalInfo.Text = "Earthquake magnitude scale";
                    linkContent_AdditionalInfo.LinkArea = new LinkArea(0, 26);
                    linkContent_AdditionalInfo.Tag = "Earthquake";
                    linkContent_AdditionalInfo.Visible = true;
                }

            }
            catch (Exception ex)
            {
                // The third argument is true only outside taskbar mode.
                Program.HandleTheError("frmMain - Content_Earthquake_Detail", ex, !m_bIsTaskbarMode);
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the news view. It hides every other content control, fills default keywords,
        /// places pnlContent_News for the current screen, downloads the feed into the browser, and
        /// then shows and focuses the browser. It returns before touching the cursor when the
        /// default-content skip flag is set.
        /// </summary>
        private void Content_News()
        {
            // postcondition:
            //  internet browser loaded with Google News RSS feed

            if (m_bDoSkip_LoadDefaultScreenContent)
                return;
            
            Cursor = Cursors.WaitCursor;

            try
            {
                // The event-handler skip flag stays set while controls are hidden, resized and
                // focused. If an exception occurs, it is cleared in the catch block.
                m_bDoSkip_EventHandlerCode = true;
                // The browser stays hidden until its new document is assigned and it is resized at
                // the end of the try block.
                wbContent_News.Visible = false;
                rtbContent1.Visible = false;
                rtbContent2.Visible = false;
                // Both the current and the saved images are cleared, so no earlier picture shows
                // behind the news panel.
                Content_Images_Reset();
                Content_Images_ResetSaved();
                pnlContent_Weather_CurrentConditions.Visible = false;
                pnlContent_Weather_LocalForecast.Visible = false;
                pnlContent_Weather_AlertsMapLegend.Visible = false;
                pnlContent_Weather_ZoomLevel.Visible = false;
                lblContent_Weather_Satellite_ImageType.Visible = false;
                linkContent_Weather_RadarSatellite_ImageType_Toggle.Visible = false;
                // Repaints the content group now, because the same thread then builds keywords and
                // downloads the feed before control returns to the message loop.
                gbContent.Refresh();

                // Passing true selects the search mode. It resets the feed type links with Current
                // as the red one, and writes the generated keywords into the keyword text box.
                string sKeywords = Content_News_SetDefaultKeywords(true);
                // The keyword controls are shown here, and Content_News_Fetch sets them again from
                // the feed type after the download.
                lblContent_News_Keywords.Visible = true;
                txtContent_News_Keywords.Visible = true;
                btnContent_News_Keywords_Clear.Visible = true;

                // Places the news panel in the same area the current screen uses for its reports
                // or images. Any screen with no case here leaves the panel at its previous
                // location and size.
                switch (m_iCurrentPosition_Main)
                {
                    case enumCurrentPosition_Main.Global:
                        switch (m_iCurrentPosition_Screen_Global)
                        {
                            case enumCurrentPosition_Screen_Global.Earthquake:
                                pnlContent_News.Location = m_oLocation_Content_ReportsImages_Earthquake;
                                pnlContent_News.Size = m_oSize_Content_ReportsImages;
                                break;
                            case enumCurrentPosition_Screen_Global.Tsunami:
                                pnlContent_News.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
                                pnlContent_News.Size = m_oSize_Content_Reports_TsunamiVolcanoLandslideFire;
                                break;
                            case enumCurrentPosition_Screen_Global.Volcano:
                                pnlContent_News.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
                                pnlContent_News.Size = m_oSize_Content_Reports_TsunamiVolcanoLandslideFire;
                                break;
                            case enumCurrentPosition_Screen_Global.TropicalCyclone:
                                pnlContent_News.Location = m_oLocation_Content_ReportsImages_Tropical;
                                pnlContent_News.Size = m_oSize_Content_Reports_Tropical;
                                break;
                        }
                        break;

                    case enumCurrentPosition_Main.UnitedStates:
                        switch (m_iCurrentPosition_Screen_UnitedStates)
                        {
                            case enumCurrentPosition_Screen_UnitedStates.SevereWeather:
                                pnlContent_News.Location = m_oLocation_Content_ReportsImages;
                                pnlContent_News.Size = m_oSize_Content_ReportsImages;
                                break;
                            case enumCurrentPosition_Screen_UnitedStates.Volcano:
                                pnlContent_News.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
                                pnlContent_News.Size = m_oSize_Content_Reports_TsunamiVolcanoLandslideFire;
                                break;
                            case enumCurrentPosition_Screen_UnitedStates.Fire:
                                switch (m_iCurrentPosition_UnitedStates_Fire_Option)
                                {
                                    case enumCurrentPosition_UnitedStates_Fire_Options.FireActivityOverview:
                                        // Placed 10 pixels below the fire details group and made
                                        // 90 pixels taller than the standard report area. For
                                        // example, a group with Top 100 and Height 200 puts the
                                        // panel at y = 310.
                                        pnlContent_News.Location = new Point(5, gbContent_UnitedStates_Fire_Details.Top +
                                            gbContent_UnitedStates_Fire_Details.Height + 10);
                                        pnlContent_News.Size = new Size(m_oSize_Content_ReportsImages.Width,
                                            m_oSize_Content_ReportsImages.Height + 90);
                                        break;

                                    case enumCurrentPosition_UnitedStates_Fire_Options.FireWeatherOutlooks:
                                        // For fire weather outlooks, the panel sits 15 pixels
                                        // below the activity group and keeps the standard report
                                        // size.
                                        pnlContent_News.Location = new Point(5, gbContent_Activity.Top + gbContent_Activity.Height + 15);
                                        pnlContent_News.Size = m_oSize_Content_ReportsImages;
                                        break;
                                }
                                break;
                            case enumCurrentPosition_Screen_UnitedStates.Landslide:
                                pnlContent_News.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
                                pnlContent_News.Size = m_oSize_Content_Reports_TsunamiVolcanoLandslideFire;
                                break;
                        }
                        break;

                    case enumCurrentPosition_Main.Locations:
                        switch (m_iCurrentPosition_Location_Group)
                        {
                            case Program.enumAlertGrouping.Locations_Global:
                                switch(m_iCurrentPosition_Screen_Location_Global)
                                {
                                    case enumCurrentPosition_Screen_Location.Weather:
                                        // Location weather screens place the panel 10 pixels below
                                        // the weather details group and make it 115 pixels taller
                                        // than the standard area. Both location groups use the
                                        // same layout.
                                        pnlContent_News.Location = new Point(5, gbContent_Location_Weather_Details.Top +
                                            gbContent_Location_Weather_Details.Height + 10);
                                        pnlContent_News.Size = new Size(m_oSize_Content_ReportsImages.Width,
                                            m_oSize_Content_ReportsImages.Height + 115);
                                        break;

                                    case enumCurrentPosition_Screen_Location.Earthquake:
                                        pnlContent_News.Location = m_oLocation_Content_ReportsImages_Earthquake;
                                        pnlContent_News.Size = m_oSize_Content_ReportsImages;
                                        break;
                                }
                                break;

                            case Program.enumAlertGrouping.Locations_UnitedStates:
                                switch (m_iCurrentPosition_Screen_Location_UnitedStates)
                                {
                                    case enumCurrentPosition_Screen_Location.Weather:
                                        pnlContent_News.Location = new Point(5, gbContent_Location_Weather_Details.Top +
                                            gbContent_Location_Weather_Details.Height + 10);
                                        pnlContent_News.Size = new Size(m_oSize_Content_ReportsImages.Width,
                                            m_oSize_Content_ReportsImages.Height + 115);
                                        break;

                                    case enumCurrentPosition_Screen_Location.Earthquake:
                                        pnlContent_News.Location = m_oLocation_Content_ReportsImages_Earthquake;
                                        pnlContent_News.Size = m_oSize_Content_ReportsImages;
                                        break;

                                    case enumCurrentPosition_Screen_Location.FireOther:
                                        pnlContent_News.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
                                        pnlContent_News.Size = m_oSize_Content_Reports_TsunamiVolcanoLandslideFire;
                                        break;
                                }
                                break;
                        }
                        break;
                }

                // The panel is shown and repainted before the download, so its new place is
                // visible while the feed loads.
                pnlContent_News.Visible = true;
                pnlContent_News.Refresh();

                // The fetch runs on this thread and sets the browser's document text before
                // returning.
                Content_News_Fetch(sKeywords);
                
                // The browser is sized from the panel's final size, 15 pixels narrower and 30
                // pixels shorter. For example, a 600 by 400 panel gives a 585 by 370 browser.
                wbContent_News.Size = new Size(pnlContent_News.Width - 15,
                    pnlContent_News.Height - 30);
                wbContent_News.Focus();
                wbContent_News.Select();
                wbContent_News.Visible = true;

                // The skip flag is cleared only after the browser is sized, focused and visible.
                m_bDoSkip_EventHandlerCode = false;
            }
            catch (Exception ex)
            {
                // Clearing the flag here as well keeps a failed load from leaving the form's event
                // handlers suppressed.
                m_bDoSkip_EventHandlerCode = false;
                Program.HandleTheError("frmMain - Content_News", ex, !m_bIsTaskbarMode);
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds the news keywords for the current screen. With true, it makes an uppercase search
        /// string: the topic word plus a place or name taken from the stored report or activity,
        /// with multi-word names in double quotes. It writes that string into the keyword box. With
        /// false, it only returns a lowercase topic token joined by underscores and touches no
        /// controls. An empty string comes back when no case matches.
        /// </summary>
        private string Content_News_SetDefaultKeywords(bool bGoogleNewsSearch)
        {
            string sKeywords = "";

            if (bGoogleNewsSearch)
            {
                // Clearing first makes Current the red feed type. Content_News_Fetch reads that
                // color, so default keywords are always fetched as the Current feed.
                Content_News_ClearKeywords();

                switch (m_iCurrentPosition_Main)
                {
                    case enumCurrentPosition_Main.Global:
                        switch (m_iCurrentPosition_Screen_Global)
                        {
                            case enumCurrentPosition_Screen_Global.Earthquake:
                                sKeywords = "EARTHQUAKE";
                                // The region is the text after "REGION:" and a tab up to the line
                                // feed, with commas removed and uppercased so the case-sensitive
                                // Replace calls match. "NEAR COAST " and "NEAR THE " are handled
                                // before the plain "NEAR " to keep the word COAST and drop THE.
                                // For example, Near Coast of Central Chile becomes EARTHQUAKE
                                // "COAST OF CENTRAL CHILE".
                                var sRegion = Program.SubString_ExtractPiece(
                                    m_sCurrentPosition_Global_Earthquake_ReportHeader, "REGION:" + Program.g_TAB,
                                    Program.g_LF, true).Replace(",", "").ToUpper();
                                if (sRegion.Length > 0)
                                {
                                    sRegion = sRegion.Replace("NEAR COAST ", "COAST ");
                                    sRegion = sRegion.Replace("NEAR THE ", "");
                                    sRegion = sRegion.Replace("NEAR ", "");
                                    sRegion = sRegion.Replace("OFF THE ", "");
                                    if (sRegion.Contains(" ")) sRegion = "\"" + sRegion + "\"";
                                    sKeywords = sKeywords + " " + sRegion;
                                }
                                break;
                            
                            case enumCurrentPosition_Screen_Global.Tsunami:
                                sKeywords = "TSUNAMI";
                                // The tsunami origin is read from m_sData_Report, not from a
                                // header field. The same comma removal and uppercasing apply, but
                                // only three phrases are removed here. When no origin is found,
                                // the search becomes TSUNAMI HAZARD.
                                var sLocation_Origin = Program.SubString_ExtractPiece(
                                    m_sData_Report, "ORIGIN:" + Program.g_TAB,
                                    Program.g_LF, true).Replace(",", "").ToUpper();
                                if (sLocation_Origin.Length > 0)
                                {
                                    sLocation_Origin = sLocation_Origin.Replace("NEAR COAST ", "COAST ");
                                    sLocation_Origin = sLocation_Origin.Replace("NEAR THE ", "");
                                    sLocation_Origin = sLocation_Origin.Replace("OFF THE ", "");
                                    if (sLocation_Origin.Contains(" ")) sLocation_Origin = "\"" + sLocation_Origin + "\"";
                                    sKeywords = sKeywords + " " + sLocation_Origin;
                                }
                                else sKeywords += " HAZARD";
                                break;
                            
                            case enumCurrentPosition_Screen_Global.Volcano:
                                // The volcano name is used in its stored case and quoted only when
                                // it has a space. For example, Mount Alpha gives VOLCANO "Mount
                                // Alpha".
                                var sVolcanoName = m_sCurrentPosition_Global_Volcano_Activity;
                                if (sVolcanoName.Contains(" ")) sVolcanoName = "\"" + sVolcanoName + "\"";
                                sKeywords = "VOLCANO " + sVolcanoName;
                                break;
                            
                            case enumCurrentPosition_Screen_Global.TropicalCyclone:
                                // With a report header, the search is the piece of the header
                                // between its first line feed and a blank line, with "Super "
                                // removed, trimmed and quoted. For example, Super Typhoon Alpha
                                // becomes "Typhoon Alpha". With no header, the search falls back
                                // to TROPICAL OUTLOOK.
                                if (m_sCurrentPosition_Global_Tropical_Cyclone_ReportHeader.Length > 0)
                                {
                                    sKeywords = Program.SubString_ExtractPiece(
                                        m_sCurrentPosition_Global_Tropical_Cyclone_ReportHeader, Program.g_LF,
                                            Program.g_LF + Program.g_LF, true);
                                    sKeywords = sKeywords.Replace("Super ", "").Trim();
                                    sKeywords = "\"" + sKeywords + "\"";
                                }
                                else sKeywords = "TROPICAL OUTLOOK";
                                break;
                        }
                        break;

                    case enumCurrentPosition_Main.UnitedStates:
                        switch (m_iCurrentPosition_Screen_UnitedStates)
                        {
                            case enumCurrentPosition_Screen_UnitedStates.SevereWeather:
                                sKeywords = "UNITED STATES SEVERE WEATHER";
                                break;
                            
                            case enumCurrentPosition_Screen_UnitedStates.Volcano:
                                var sVolcanoName = m_sCurrentPosition_UnitedStates_Volcano_Activity;
                                // A name containing " VOLCANOES" (checked in uppercase) is used as
                                // is, with no quotes and no VOLCANO prefix. Other names are quoted
                                // when they contain a space and get the prefix. For example,
                                // Cascade Range Volcanoes stays unchanged, while Mount Alpha
                                // becomes VOLCANO "Mount Alpha".
                                if (!sVolcanoName.ToUpper().Contains(" VOLCANOES") & sVolcanoName.Contains(" "))
                                    sVolcanoName = "\"" + sVolcanoName + "\"";
                                sKeywords = (!sVolcanoName.ToUpper().Contains(" VOLCANOES") ? "VOLCANO " : "") + sVolcanoName;
                                break;
                            
                            case enumCurrentPosition_Screen_UnitedStates.Fire:
                                sKeywords = "UNITED STATES WILDFIRE";
                                break;

                            case enumCurrentPosition_Screen_UnitedStates.Landslide:
                                sKeywords = "UNITED STATES LANDSLIDE HAZARD";
                                break;
                        }
                        break;

                    case enumCurrentPosition_Main.Locations:
                        // The place name is the country of a global location or the state of a
                        // United States location, looked up by the stored index and uppercased. It
                        // is used only by the weather cases, for example TEXAS WEATHER.
                        var sLocation = "";
                        switch (m_iCurrentPosition_Location_Group)
                        {
                            case Program.enumAlertGrouping.Locations_Global:
                                sLocation = USER.Locations_Global[m_iCurrentPosition_Location_Global_Index].CountryName;
                                break;
                            case Program.enumAlertGrouping.Locations_UnitedStates:
                                sLocation = USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].StateName;
                                break;
                        }
                        sLocation = sLocation.ToUpper();

                        switch (m_iCurrentPosition_Location_Group)
                        {
                            case Program.enumAlertGrouping.Locations_Global:
                                switch (m_iCurrentPosition_Screen_Location_Global)
                                {
                                    case enumCurrentPosition_Screen_Location.Weather:
                                        sKeywords = sLocation + " WEATHER";
                                        break;

                                    case enumCurrentPosition_Screen_Location.Earthquake:
                                        sKeywords = "EARTHQUAKE";
                                        // Uses the same region cleanup as the global earthquake
                                        // screen, applied to the global location's own report
                                        // header.
                                        var sRegion = Program.SubString_ExtractPiece(m_sCurrentPosition_Location_Global_Earthquake_ReportHeader,
                                            "REGION:" + Program.g_TAB, Program.g_LF, true).Replace(",", "").ToUpper();
                                        if (sRegion.Length > 0)
                                        {
                                            sRegion = sRegion.Replace("NEAR COAST ", "COAST ");
                                            sRegion = sRegion.Replace("NEAR THE ", "");
                                            sRegion = sRegion.Replace("NEAR ", "");
                                            sRegion = sRegion.Replace("OFF THE ", "");
                                            if (sRegion.Contains(" ")) sRegion = "\"" + sRegion + "\"";
                                            sKeywords = sKeywords + " " + sRegion;
                                        }
                                        break;
                                }
                                break;

                            case Program.enumAlertGrouping.Locations_UnitedStates:
                                switch (m_iCurrentPosition_Screen_Location_UnitedStates)
                                {
                                    case enumCurrentPosition_Screen_Location.Weather:
                                        sKeywords = sLocation + " WEATHER";
                                        break;

                                    case enumCurrentPosition_Screen_Location.Earthquake:
                                        sKeywords = "EARTHQUAKE";
                                        // Uses the same region cleanup, applied to the United
                                        // States location's report header.
                                        var sRegion = Program.SubString_ExtractPiece(m_sCurrentPosition_Location_UnitedStates_Earthquake_ReportHeader,
                                            "REGION:" + Program.g_TAB, Program.g_LF, true).Replace(",", "").ToUpper();
                                        if (sRegion.Length > 0)
                                        {
                                            sRegion = sRegion.Replace("NEAR COAST ", "COAST ");
                                            sRegion = sRegion.Replace("NEAR THE ", "");
                                            sRegion = sRegion.Replace("NEAR ", "");
                                            sRegion = sRegion.Replace("OFF THE ", "");
                                            if (sRegion.Contains(" ")) sRegion = "\"" + sRegion + "\"";
                                            sKeywords = sKeywords + " " + sRegion;
                                        }
                                        break;

                                    case enumCurrentPosition_Screen_Location.FireOther:
                                        // sKeywords is still empty at this point, so a named fire
                                        // gives FIRE plus the name, quoted when it has a space,
                                        // for example FIRE "Ridge Creek". With no fire name, the
                                        // search is the state name in uppercase followed by
                                        // WILDFIRES.
                                        var sFireName = m_sCurrentPosition_Location_UnitedStates_FireOther_Activity;
                                        if (sFireName.Length > 0)
                                        {
                                            if (sFireName.Contains(" ")) sFireName = "\"" + sFireName + "\"";
                                            sKeywords = sKeywords + "FIRE " + sFireName;
                                        }
                                        else sKeywords = USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].StateName.ToUpper() + " WILDFIRES";
                                        break;
                                }
                                break;
                        }

                        break;
                }

                // The keyword box is repainted right away, because the download that follows keeps
                // the UI thread busy.
                txtContent_News_Keywords.Text = sKeywords;
                txtContent_News_Keywords.Refresh();
            }
            else
            {
                // With false, each screen maps to a fixed lowercase topic token. Location weather
                // screens use severe_weather, just like the United States severe weather screen.
                switch (m_iCurrentPosition_Main)
                {
                    case enumCurrentPosition_Main.Global:
                        switch (m_iCurrentPosition_Screen_Global)
                        {
                            case enumCurrentPosition_Screen_Global.Earthquake:
                                sKeywords = "earthquakes";
                                break;
                            case enumCurrentPosition_Screen_Global.Tsunami:
                                sKeywords = "tsunamis";
                                break;
                            case enumCurrentPosition_Screen_Global.Volcano:
                                sKeywords = "volcanoes";
                                break;
                            case enumCurrentPosition_Screen_Global.TropicalCyclone:
                                sKeywords = "hurricanes_and_cyclones";
                                break;
                        }
                        break;

                    case enumCurrentPosition_Main.UnitedStates:
                        switch (m_iCurrentPosition_Screen_UnitedStates)
                        {
                            case enumCurrentPosition_Screen_UnitedStates.SevereWeather:
                                sKeywords = "severe_weather";
                                break;
                            case enumCurrentPosition_Screen_UnitedStates.Volcano:
                                sKeywords = "volcanoes";
                                break;
                            case enumCurrentPosition_Screen_UnitedStates.Fire:
                                sKeywords = "wildfires";
                                break;
                            case enumCurrentPosition_Screen_UnitedStates.Landslide:
                                sKeywords = "landslides";
                                break;
                        }
                        break;

                    case enumCurrentPosition_Main.Locations:
                        switch (m_iCurrentPosition_Location_Group)
                        {
                            case Program.enumAlertGrouping.Locations_Global:
                                switch (m_iCurrentPosition_Screen_Location_Global)
                                {
                                    case enumCurrentPosition_Screen_Location.Weather:
                                        sKeywords = "severe_weather";
                                        break;
                                    case enumCurrentPosition_Screen_Location.Earthquake:
                                        sKeywords = "earthquakes";
                                        break;
                                }
                                break;
                            case Program.enumAlertGrouping.Locations_UnitedStates:
                                switch (m_iCurrentPosition_Screen_Location_UnitedStates)
                                {
                                    case enumCurrentPosition_Screen_Location.Weather:
                                        sKeywords = "severe_weather";
                                        break;
                                    case enumCurrentPosition_Screen_Location.Earthquake:
                                        sKeywords = "earthquakes";
                                        break;
                                    case enumCurrentPosition_Screen_Location.FireOther:
                                        sKeywords = "wildfires";
                                        break;
                                }
                                break;
                        }

                        break;
                }
            }

            // Returns an empty string for any screen combination with no matching case.
            return sKeywords;
        }

        /// <summary>
        /// Downloads the news feed through UPDATER on the calling thread and shows it in the
        /// browser. The feed type comes from the Current link's color: red selects the keyword
        /// search feed, anything else the other feed. m_bIsLoading_Content_News is false during the
        /// download and is set true just before the browser receives the document text.
        /// </summary>
        private void Content_News_Fetch(string sKeywords)
        {
            Cursor = Cursors.WaitCursor;

            m_bIsLoading_Content_News = false;

            bool bGoogleNewsFeedType = linkContent_News_Type_Current.LinkColor == m_oColor_Red;
            var sData = UPDATER.Utility_Download_NewsRSS(bGoogleNewsFeedType, sKeywords);
            m_bIsLoading_Content_News = true;

            wbContent_News.DocumentText = sData;
            // The keyword label, box and clear button are visible only for the keyword search feed
            // type.
            lblContent_News_Keywords.Visible = bGoogleNewsFeedType;
            txtContent_News_Keywords.Visible = bGoogleNewsFeedType;
            btnContent_News_Keywords_Clear.Visible = bGoogleNewsFeedType;

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Resets the feed type to Current (red) with Science blue, empties the keyword box and
        /// focuses it. Content_News afterwards moves the focus to the browser.
        /// </summary>
        private void Content_News_ClearKeywords()
        {
            linkContent_News_Type_Current.LinkColor = m_oColor_Red;
            linkContent_News_Type_Science.LinkColor = Color.Blue;
            txtContent_News_Keywords.Text = "";
            txtContent_News_Keywords.Focus();
        }

        /// <summary>
        /// Starts a background download of an image. While the default-content skip flag is set, it
        /// hides the three picture boxes and returns without downloading.
        /// </summary>
        private void Content_Image_Download(string sURL)
        {
            if (m_bDoSkip_LoadDefaultScreenContent)
            {
                pbContent_Primary.Visible = false;
                pbContent_Secondary.Visible = false;
                pbContent_Earthquake_GlobeMap.Visible = false;
                return;
            }

            try
            {
                // RunWorkerAsync is called without an argument, so the URL reaches the worker only
                // through this field.
                m_sURL_Image = sURL;

                // The rich text boxes are hidden unless the screen is a location weather screen in
                // either group, where text and image stay visible together. The non-short-circuit
                // operators give the same result as || and &&.
                if (m_iCurrentPosition_Main != enumCurrentPosition_Main.Locations |
                    !((m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_Global &
                    m_iCurrentPosition_Screen_Location_Global == enumCurrentPosition_Screen_Location.Weather) |
                    (m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_UnitedStates &
                    m_iCurrentPosition_Screen_Location_UnitedStates == enumCurrentPosition_Screen_Location.Weather)))
                {
                    rtbContent1.Visible = false;
                    rtbContent2.Visible = false;
                }

                // setup and fire the Background worker
                m_bgwGetImage = new BackgroundWorker();
                m_bgwGetImage.WorkerReportsProgress = true;
                m_bgwGetImage.WorkerSupportsCancellation = true;
                m_bgwGetImage.DoWork +=
                    new DoWorkEventHandler(Content_Image_Download_DoWork);
                m_bgwGetImage.ProgressChanged +=
                    new ProgressChangedEventHandler(Content_Image_Download_ProgressChanged);
                m_bgwGetImage.RunWorkerCompleted +=
                    new RunWorkerCompletedEventHandler(Content_Image_Download_RunWorkerCompleted);
                m_bgwGetImage.RunWorkerAsync();

                if (m_bgwGetImage.IsBusy) m_bgwGetImage.CancelAsync();
            }
            catch (Exception ex)
            {
                // Errors in setting up or starting the worker are reported here, with display
                // suppressed in taskbar mode.
                Program.HandleTheError("frmMain - Content_Image_Download", ex, !m_bIsTaskbarMode);
            }
        }

        #endregion
    }
}
