/*
 * Builds what the main form's content area shows: a full reset, the settings, about and donate
 * screens, and the detail views for the selected U.S. severe weather, volcano or landslide item.
 * Each screen method shows a wait cursor where it sets one, positions and shows only the controls
 * it needs, and picks its view from an m_iCurrentPosition_* field. The report text of the selected
 * item is cut into the shared field m_sData_Report. The red link colour doubles as state: later
 * calls read which link is red to restore a view after an action that opens outside the form.
 * Errors are caught per method and passed to Program.HandleTheError with the method's name, so a
 * failure leaves the screen partly built rather than throwing.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace EarthAlerts
{
    public partial class frmMain
    {
        #region "Content - Reset"

        /// <summary>
        /// Hides the downloaded images (and drops them, so a later snapshot into the saved
        /// overlays cannot pick up an image from earlier content).
        /// </summary>
        private void Content_Images_Reset()
        {
            // Each of the three picture boxes is both hidden and emptied; the saved overlays are
            // handled separately by Content_Images_ResetSaved.
            pbContent_Primary.Visible = false;
            pbContent_Primary.Image = null;
            pbContent_Secondary.Visible = false;
            pbContent_Secondary.Image = null;
            pbContent_Earthquake_GlobeMap.Visible = false;
            pbContent_Earthquake_GlobeMap.Image = null;
        }

        /// <summary>
        /// Hides the saved image overlays. Their images are kept: Content_Load shows them again
        /// while a preserved screen reloads its image.
        /// </summary>
        private void Content_Images_ResetSaved()
        {
            pbContent_Primary_SavedImage.Visible = false;
            pbContent_Secondary_SavedImage.Visible = false;
            pbContent_Earthquake_GlobeMap_SavedImage.Visible = false;
        }

        /// <summary>
        /// Clears the content area before a screen is built: every group box, panel, report box,
        /// image and link in gbContent is hidden (the alert icon stays, without image) and the
        /// activity list is emptied. Each screen then places and shows only what it uses.
        /// </summary>
        private void Content_ResetEverything()
        {
            try
            {
                // The pending image download is cancelled first, before the picture boxes it could
                // fill are cleared below.
                Content_Image_Download_Cancel();
                // Controls lists only direct children of gbContent, so nested controls keep their
                // own Visible value and are hidden only through their hidden parent.
                foreach (Control oControl in gbContent.Controls)
                {
                    if (oControl != pbContent_Icon) { oControl.Visible = false; }
                }
                // The alert icon is the one child left visible by the loop above, so only its
                // picture is removed here.
                pbContent_Icon.Image = null;
                Content_Images_Reset();
                Content_Images_ResetSaved();
                // The activity list is emptied and its expanded list hidden, so a screen that uses
                // activities must fill and show them again.
                Content_Activity_Reset();
                Content_Activity_HideExpandedList();
                lblContent_NoActivity.Visible = false;
                linkContent_ListAll.Visible = false;
                // The text is emptied, so any screen that shows this link must set its text again,
                // as the volcano detail does.
                linkContent_AdditionalInfo.Text = "";
            }
            catch (Exception ex)
            {
                // The last argument is false in taskbar mode and true otherwise; the same pattern
                // is used by every handler in this file.
                Program.HandleTheError("frmMain - Content_ResetEverything", ex, !m_bIsTaskbarMode);
            }
        }

        #endregion

        #region "Content - Settings, About, Donate"

        /// <summary>
        /// Shows the settings screen: the settings links on top and the panel of
        /// m_iCurrentPosition_Screen_Settings below, with its link in red. The location screens
        /// switch the location group so the locations tree lists the matching locations.
        /// </summary>
        private void Content_Settings()
        {
            // The wait cursor is set outside the try and reset after the catch, so the default
            // cursor comes back even when an error is handled.
            Cursor = Cursors.WaitCursor;

            try
            {
                Content_ResetEverything();

                gbSettings.Location = new Point(5, 8);
                gbSettings.Visible = true;
                // Each link's Tag must hold a boxed enumCurrentPosition_Screen_Settings value; any
                // other Tag makes the cast throw, which the catch reports before any panel is
                // shown.
                foreach (LinkLabel oLink in new LinkLabel[] { linkSettings_Application, linkSettings_Retrieve, linkSettings_Locations_Global, linkSettings_Locations_UnitedStates, linkSettings_Notify_VisualSound, linkSettings_Notify_EmailMobile })
                {
                    oLink.LinkColor = ((enumCurrentPosition_Screen_Settings)oLink.Tag == m_iCurrentPosition_Screen_Settings) ? m_oColor_Red : Color.Blue;
                }

                // The application panel is the default, so the Application position and any value
                // not listed in the switch both show it.
                Panel oPanel = pnlSettings_Application;
                switch (m_iCurrentPosition_Screen_Settings)
                {
                    case enumCurrentPosition_Screen_Settings.Retrieve:
                        oPanel = pnlSettings_Retrieve;
                        // The retrieve sub-screen shown last is the one whose link is red.
                        string sRetrieve = "Global";
                        if (linkSettings_Retrieve_UnitedStates.LinkColor == m_oColor_Red) { sRetrieve = "UnitedStates"; }
                        else if (linkSettings_Retrieve_Locations_Global.LinkColor == m_oColor_Red) { sRetrieve = "Locations_Global"; }
                        else if (linkSettings_Retrieve_Locations_UnitedStates.LinkColor == m_oColor_Red) { sRetrieve = "Locations_UnitedStates"; }
                        Content_Settings_Retrieve(sRetrieve);
                        Settings_Retrieve_UpdateUserInterface();
                        break;
                    case enumCurrentPosition_Screen_Settings.Locations_Global:
                        oPanel = pnlSettings_Locations_Global;
                        // The location group is switched before the load call runs, so the load
                        // sees the matching group selected.
                        if (!optMain_LocationGroup_Global.Checked) { optMain_LocationGroup_Global.Checked = true; }
                        Settings_Location_Global_Load();
                        break;
                    case enumCurrentPosition_Screen_Settings.Locations_UnitedStates:
                        oPanel = pnlSettings_Locations_UnitedStates;
                        if (!optMain_LocationGroup_UnitedStates.Checked) { optMain_LocationGroup_UnitedStates.Checked = true; }
                        Settings_Location_UnitedStates_Load();
                        break;
                    case enumCurrentPosition_Screen_Settings.Notify_VisualSound:
                        oPanel = pnlSettings_Notify_VisualSound;
                        break;
                    case enumCurrentPosition_Screen_Settings.Notify_EmailMobile:
                        oPanel = pnlSettings_Notify_EmailMobile;
                        break;
                }

                // The panel's top is one pixel above the bottom of gbSettings; with gbSettings at
                // Top 8 and a height of 60, the panel is placed at Y 67 so the two borders
                // overlap.
                oPanel.Location = new Point(5, gbSettings.Top + gbSettings.Height - 1);
                oPanel.Visible = true;
                Main_Set_LinkLabelColors();
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Content_Settings", ex, !m_bIsTaskbarMode);
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows one retrieve sub-screen, named like the link that picks it without its
        /// "linkSettings_Retrieve_" prefix ("Global", "UnitedStates", "Locations_Global",
        /// "Locations_UnitedStates"); its link turns red.
        /// </summary>
        private void Content_Settings_Retrieve(string sControlName)
        {
            try
            {
                // The panels and links are paired by index, so both arrays must keep the same
                // order and length; the loop bound is taken from oPanels and also indexes oLinks.
                Panel[] oPanels = { pnlSettings_Retrieve_Global, pnlSettings_Retrieve_UnitedStates, pnlSettings_Retrieve_Locations_Global, pnlSettings_Retrieve_Locations_UnitedStates };
                LinkLabel[] oLinks = { linkSettings_Retrieve_Global, linkSettings_Retrieve_UnitedStates, linkSettings_Retrieve_Locations_Global, linkSettings_Retrieve_Locations_UnitedStates };
                for (int i = 0; i < oPanels.Length; i++)
                {
                    // The match is exact equality, not a prefix test: "Global" selects only
                    // linkSettings_Retrieve_Global, never Locations_Global. A name that matches no
                    // link leaves every link blue and every sub-screen hidden.
                    bool bSelected = (oLinks[i].Name == "linkSettings_Retrieve_" + sControlName);
                    oLinks[i].LinkColor = bSelected ? m_oColor_Red : Color.Blue;
                    // The sub-screen sits below the four links of pnlSettings_Retrieve.
                    if (bSelected) { oPanels[i].Location = new Point(5, 97); }
                    oPanels[i].Visible = bSelected;
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Content_Settings_Retrieve", ex, !m_bIsTaskbarMode);
            }
        }

        /// <summary>
        /// Shows the about panel alone at the shared options-details location, after the reset has
        /// hidden everything else; unlike Content_Settings it does not set a wait cursor.
        /// </summary>
        private void Content_About()
        {
            try
            {
                Content_ResetEverything();
                pnlAbout.Location = m_oLocation_Content_OptionsDetails;
                pnlAbout.Visible = true;
                Main_Set_LinkLabelColors();
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Content_About", ex, !m_bIsTaskbarMode);
            }
        }

        /// <summary>
        /// Same steps as Content_About, with the donate panel at the same location.
        /// </summary>
        private void Content_Donate()
        {
            try
            {
                Content_ResetEverything();
                pnlDonate.Location = m_oLocation_Content_OptionsDetails;
                pnlDonate.Visible = true;
                Main_Set_LinkLabelColors();
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Content_Donate", ex, !m_bIsTaskbarMode);
            }
        }

        #endregion

        #region "Content - United States details"

        /// <summary>
        /// Shows the selected severe weather item: watch, storm report or outlook text, the SPC /
        /// overview map or radar image, or news. bAction_SelectedNewItem is true when a new item
        /// was picked, which sets the title and the report link. Google Earth and the map legend
        /// open outside the form, so afterwards the detail goes back to the link still in red.
        /// </summary>
        private void Content_UnitedStates_SevereWeather_Detail(bool bAction_SelectedNewItem)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                string sHeader = m_sCurrentPosition_UnitedStates_SevereWeather_ReportHeader;
                // Only an exact match counts as the overview item; it is used further down to
                // switch a report request to the map.
                bool bIsOverview = (sHeader == "WU_WATCHES_WARNINGS_OVERVIEW");

                // The report of the selected item: a watch record (found by the title part of the
                // tag, before "~~~"), a storm report section, or an outlook section.
                m_sData_Report = "";
                // A null record list or an empty key skips the search below, leaving
                // m_sData_Report empty.
                string[] saRecords = null;
                string sKey = "";
                switch (m_iCurrentPosition_UnitedStates_SevereWeather_Option)
                {
                    case enumCurrentPosition_UnitedStates_SevereWeather_Options.Active:
                        // In Active mode only a header containing "~~~" is a watch; a header such
                        // as "A~~~B" gives the key "A". Watch records are separated by "___" and
                        // empty pieces are dropped.
                        if (sHeader.Contains("~~~"))
                        {
                            saRecords = USER.Data_UnitedStates_SevereWeather_Watch.Split(new string[] { "___" }, StringSplitOptions.RemoveEmptyEntries);
                            sKey = Program.SubString_Left(sHeader, sHeader.IndexOf("~~~"));
                        }
                        break;
                    case enumCurrentPosition_UnitedStates_SevereWeather_Options.StormReports:
                        saRecords = USER.Data_UnitedStates_SevereWeather_StormReport.Split(new string[] { "___" }, StringSplitOptions.RemoveEmptyEntries);
                        // For example, "SPC_SEVERE_WEATHER_STORM_REPORTS_Today" becomes the key
                        // "Today Reports".
                        sKey = sHeader.Replace("SPC_SEVERE_WEATHER_STORM_REPORTS_", "") + " Reports";
                        break;
                    case enumCurrentPosition_UnitedStates_SevereWeather_Options.Outlooks:
                        // Outlook sections are separated by "~~~", not by "___" as the watch and
                        // storm report data are.
                        saRecords = USER.Data_UnitedStates_SevereWeather_Outlook.Split(new string[] { "~~~" }, StringSplitOptions.RemoveEmptyEntries);
                        sKey = "Severe Weather Outlook - ";
                        // Day 1 is matched by prefix, so any header that starts with the Day 1
                        // name maps to it. Day 2 and Day 3 need an exact match, and every other
                        // header falls to "Days 4-8".
                        if (sHeader.StartsWith("SPC_SEVERE_WEATHER_OUTLOOK_DAY1")) { sKey += "Day 1"; }
                        else if (sHeader == "SPC_SEVERE_WEATHER_OUTLOOK_DAY2") { sKey += "Day 2"; }
                        else if (sHeader == "SPC_SEVERE_WEATHER_OUTLOOK_DAY3") { sKey += "Day 3"; }
                        else { sKey += "Days 4-8"; }
                        break;
                }
                if (saRecords != null && sKey.Length > 0)
                {
                    foreach (string sRecord in saRecords)
                    {
                        // Line feeds are removed only for the comparison, so a key broken across
                        // lines still matches while the stored record keeps its line feeds. The
                        // first matching record wins, and the match is case-sensitive.
                        if (sRecord.Replace(Program.g_LF, "").Contains(sKey)) { m_sData_Report = sRecord; break; }
                    }
                }

                if (bAction_SelectedNewItem)
                {
                    Content_Activity_SetTitle(sHeader, true);
                    // Only a new selection updates the title and the report link; the link is
                    // disabled when no record matched the key.
                    linkContent_UnitedStates_SevereWeather_Detail_Report.Links[0].Enabled = (m_sData_Report.Length > 0);
                }
                // The overview item has no report of its own; it opens on its map.
                if (m_iCurrentPosition_UnitedStates_SevereWeather_Detail == enumCurrentPosition_UnitedStates_SevereWeather_Details.Report && m_sData_Report.Length == 0 && bIsOverview)
                {
                    m_iCurrentPosition_UnitedStates_SevereWeather_Detail = enumCurrentPosition_UnitedStates_SevereWeather_Details.Image1_Map;
                }

                // With watches listed, button 1 is the overview (tag 0), so activity N is button N+1.
                int iButton = m_iCurrentPosition_UnitedStates_SevereWeather_Activity;
                // For example, activity 2 selects button 3. With no watches, -1 is passed instead;
                // the other options pass the activity index unchanged.
                if (m_iCurrentPosition_UnitedStates_SevereWeather_Option == enumCurrentPosition_UnitedStates_SevereWeather_Options.Active) { iButton = (USER.Data_UnitedStates_SevereWeather_Count > 0) ? iButton + 1 : -1; }
                Content_Activity_SetSelected(iButton);

                // Google Earth and the map legend leave the link colours and the additional-info
                // link as they are, because the fallback at the end of the next switch reads the
                // red link to restore the previous view.
                switch (m_iCurrentPosition_UnitedStates_SevereWeather_Detail)
                {
                    case enumCurrentPosition_UnitedStates_SevereWeather_Details.GoogleEarth:
                    case enumCurrentPosition_UnitedStates_SevereWeather_Details.MapLegend:
                        break;
                    default:
                        linkContent_UnitedStates_SevereWeather_Detail_Report.LinkColor = Color.Blue;
                        linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.LinkColor = Color.Blue;
                        linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.LinkColor = Color.Blue;
                        linkContent_UnitedStates_SevereWeather_Detail_News.LinkColor = Color.Blue;
                        linkContent_ListAll.LinkColor = Color.Blue;
                        linkContent_AdditionalInfo.Text = "";
                        linkContent_AdditionalInfo.Visible = false;
                        break;
                }

                // Both report boxes get the same place and size, so either one can be used for the
                // severe weather report.
                rtbContent1.Location = m_oLocation_Content_ReportsImages;
                rtbContent1.Size = m_oSize_Content_ReportsImages_SevereWeather;
                rtbContent2.Location = m_oLocation_Content_ReportsImages;
                rtbContent2.Size = m_oSize_Content_ReportsImages_SevereWeather;

                switch (m_iCurrentPosition_UnitedStates_SevereWeather_Detail)
                {
                    case enumCurrentPosition_UnitedStates_SevereWeather_Details.Report:
                        // Invoke runs the formatter on the thread that owns the form and waits for
                        // it to finish before the report link turns red.
                        Invoke(new Delegate_Action_OneParam_String(Content_Report_Format), new object[] { m_sData_Report });
                        linkContent_UnitedStates_SevereWeather_Detail_Report.LinkColor = m_oColor_Red;
                        break;
                    case enumCurrentPosition_UnitedStates_SevereWeather_Details.Image1_Map:
                        // Map and radar both call the download with an empty string; they differ
                        // here only in which link turns red.
                        Content_Image_Download("");
                        linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.LinkColor = m_oColor_Red;
                        break;
                    case enumCurrentPosition_UnitedStates_SevereWeather_Details.Image2_Radar:
                        Content_Image_Download("");
                        linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.LinkColor = m_oColor_Red;
                        break;
                    case enumCurrentPosition_UnitedStates_SevereWeather_Details.News:
                        Content_News();
                        linkContent_UnitedStates_SevereWeather_Detail_News.LinkColor = m_oColor_Red;
                        break;
                    // Covers Google Earth, the map legend and any other value; nothing in the
                    // content area is redrawn in this branch.
                    default:
                        // The map colours are the NWS alert names and colours; there is no Google
                        // Earth data for the SPC items, so that link only keeps the current view.
                        if (m_iCurrentPosition_UnitedStates_SevereWeather_Detail == enumCurrentPosition_UnitedStates_SevereWeather_Details.MapLegend)
                        {
                            // A failure to open the page is swallowed, so the fallback below still
                            // runs.
                            try { Process.Start(UPDATER.URL_Info_NWS_Alerts_NamesAndColors); } catch { }
                        }
                        // The checks run in order Report, Radar, News, and the map is used when no
                        // link is red.
                        if (linkContent_UnitedStates_SevereWeather_Detail_Report.LinkColor == m_oColor_Red) { m_iCurrentPosition_UnitedStates_SevereWeather_Detail = enumCurrentPosition_UnitedStates_SevereWeather_Details.Report; }
                        else if (linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.LinkColor == m_oColor_Red) { m_iCurrentPosition_UnitedStates_SevereWeather_Detail = enumCurrentPosition_UnitedStates_SevereWeather_Details.Image2_Radar; }
                        else if (linkContent_UnitedStates_SevereWeather_Detail_News.LinkColor == m_oColor_Red) { m_iCurrentPosition_UnitedStates_SevereWeather_Detail = enumCurrentPosition_UnitedStates_SevereWeather_Details.News; }
                        else { m_iCurrentPosition_UnitedStates_SevereWeather_Detail = enumCurrentPosition_UnitedStates_SevereWeather_Details.Image1_Map; }
                        break;
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Content_UnitedStates_SevereWeather_Detail", ex, !m_bIsTaskbarMode);
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the selected U.S. volcano report, its photo or webcam images, Google Earth, or
        /// news, in the manner of Content_Global_Volcano_Detail.
        /// </summary>
        private void Content_UnitedStates_Volcano_Detail()
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                // Each marker line in the report is followed by a line holding its image URL; the
                // image case below reads that next line.
                string sImageURL = "";
                string sPhoto = "*** Smithsonian URL - VOLCANO PHOTO ***";
                string sWebcam1 = "*** USGS URL - VOLCANO WEBCAM 1 ***";
                string sWebcam2 = "*** USGS URL - VOLCANO WEBCAM 2 ***";

                // This link is enabled whenever any U.S. volcano data exists, not only when the
                // selected report was found.
                linkContent_UnitedStates_Volcano_Detail_Report.Links[0].Enabled = USER.Data_UnitedStates_Volcano.Length > 0;
                // The selected report is cut from the volcano data from its header up to the "___"
                // separator.
                m_sData_Report = Program.SubString_ExtractPiece(USER.Data_UnitedStates_Volcano, m_sCurrentPosition_UnitedStates_Volcano_ReportHeader, "___", false);
                Content_Activity_SetTitle(m_sData_Report, true);

                // Each image link is enabled only when its marker appears in this report. Google
                // Earth also needs the "volcano.cfm?vn=" text, because the volcano number is read
                // from it further down.
                linkContent_UnitedStates_Volcano_Detail_Photo.Links[0].Enabled = m_sData_Report.Contains(sPhoto);
                linkContent_UnitedStates_Volcano_Detail_Webcam1.Links[0].Enabled = m_sData_Report.Contains(sWebcam1);
                linkContent_UnitedStates_Volcano_Detail_Webcam2.Links[0].Enabled = m_sData_Report.Contains(sWebcam2);
                linkContent_UnitedStates_Volcano_Detail_GoogleEarth.Links[0].Enabled = Program.GoogleEarth_IsInstalled() && m_sData_Report.Contains("volcano.cfm?vn=");

                // An image this report does not carry falls back to the report.
                if ((m_iCurrentPosition_UnitedStates_Volcano_Detail == enumCurrentPosition_UnitedStates_Volcano_Details.Photo && !linkContent_UnitedStates_Volcano_Detail_Photo.Links[0].Enabled) |
                    (m_iCurrentPosition_UnitedStates_Volcano_Detail == enumCurrentPosition_UnitedStates_Volcano_Details.Webcam1 && !linkContent_UnitedStates_Volcano_Detail_Webcam1.Links[0].Enabled) |
                    (m_iCurrentPosition_UnitedStates_Volcano_Detail == enumCurrentPosition_UnitedStates_Volcano_Details.Webcam2 && !linkContent_UnitedStates_Volcano_Detail_Webcam2.Links[0].Enabled))
                {
                    m_iCurrentPosition_UnitedStates_Volcano_Detail = enumCurrentPosition_UnitedStates_Volcano_Details.Report;
                }

                // In GoogleEarth mode the colours keep their state; the fallback below reads them.
                if (m_iCurrentPosition_UnitedStates_Volcano_Detail != enumCurrentPosition_UnitedStates_Volcano_Details.GoogleEarth)
                {
                    linkContent_UnitedStates_Volcano_Detail_Report.LinkColor = Color.Blue;
                    linkContent_UnitedStates_Volcano_Detail_Photo.LinkColor = Color.Blue;
                    linkContent_UnitedStates_Volcano_Detail_Webcam1.LinkColor = Color.Blue;
                    linkContent_UnitedStates_Volcano_Detail_Webcam2.LinkColor = Color.Blue;
                    linkContent_UnitedStates_Volcano_Detail_News.LinkColor = Color.Blue;
                    linkContent_AdditionalInfo.Text = "";
                    linkContent_AdditionalInfo.Visible = false;
                }

                Content_Activity_SetSelected(m_iCurrentPosition_UnitedStates_Volcano_Activity);

                switch (m_iCurrentPosition_UnitedStates_Volcano_Detail)
                {
                    case enumCurrentPosition_UnitedStates_Volcano_Details.Report:
                        // The image URL blocks at the end of the report are left out of the text.
                        string sReport = m_sData_Report;
                        // The report ends at the first line that starts with "*** ", so every
                        // marker line and URL after it is dropped from the text.
                        int iPos = sReport.IndexOf(Program.g_LF + "*** ");
                        if (iPos >= 0) { sReport = Program.SubString_Left(sReport, iPos); }
                        // A report that begins with two line feeds loses one; for example
                        // "\n\nName..." is shown as "\nName...".
                        if (Program.SubString_Left(sReport, 2) == Program.g_LF + Program.g_LF) { sReport = Program.SubString_Right(sReport, sReport.Length - 1); }
                        Invoke(new Delegate_Action_OneParam_String(Content_Report_Format), new object[] { sReport });
                        break;
                    case enumCurrentPosition_UnitedStates_Volcano_Details.Photo:
                    case enumCurrentPosition_UnitedStates_Volcano_Details.Webcam1:
                    case enumCurrentPosition_UnitedStates_Volcano_Details.Webcam2:
                        string sCheckFor = sPhoto;
                        if (m_iCurrentPosition_UnitedStates_Volcano_Detail == enumCurrentPosition_UnitedStates_Volcano_Details.Webcam1) { sCheckFor = sWebcam1; }
                        else if (m_iCurrentPosition_UnitedStates_Volcano_Detail == enumCurrentPosition_UnitedStates_Volcano_Details.Webcam2) { sCheckFor = sWebcam2; }
                        // The URL is the text between the marker's line feed and the next line
                        // feed, trimmed. An empty result is replaced by ".png" before the download
                        // call.
                        sImageURL = Program.SubString_ExtractPiece(m_sData_Report, sCheckFor + Program.g_LF, Program.g_LF, true).Trim();
                        if (sImageURL.Length == 0) { sImageURL = ".png"; }
                        Content_Image_Download(sImageURL);
                        break;
                    case enumCurrentPosition_UnitedStates_Volcano_Details.GoogleEarth:
                        // Same file naming as the global volcano screen:
                        // Volcano_<name>_<number>_SmithsonianGVP.kml.
                        string sVolcanoName = Program.SubString_ExtractPiece(gbContent_UnitedStates_Volcano_Details.Text, " - ", "", true);
                        string sVolcanoNumber = Program.SubString_ExtractPiece(m_sData_Report, "volcano.cfm?vn=", Program.g_LF, true);
                        string sVolcanoDataFileName = "Volcano_" + sVolcanoName + "_" + sVolcanoNumber + "_SmithsonianGVP.kml";
                        // A file already in the Google Earth application data folder is launched
                        // directly; otherwise the data is downloaded and launched through Invoke
                        // on the form's thread.
                        if (System.IO.File.Exists(Program.g_sPath_EA_ApplicationData_GoogleEarth + sVolcanoDataFileName)) { Program.GoogleEarth_Launch(sVolcanoDataFileName); }
                        else { Invoke(new Delegate_Action_TwoParams_String(Content_GoogleEarth_DownloadData_LaunchApp_Volcano), new object[] { sVolcanoNumber, sVolcanoDataFileName }); }
                        break;
                    case enumCurrentPosition_UnitedStates_Volcano_Details.News:
                        Content_News();
                        break;
                }

                switch (m_iCurrentPosition_UnitedStates_Volcano_Detail)
                {
                    case enumCurrentPosition_UnitedStates_Volcano_Details.Report:
                    case enumCurrentPosition_UnitedStates_Volcano_Details.News:
                        // "Volcano alert levels" is exactly 20 characters, so LinkArea(0, 20)
                        // makes the whole text clickable. The Tag tells the link's handler which
                        // alert levels to show.
                        linkContent_AdditionalInfo.Text = "Volcano alert levels";
                        linkContent_AdditionalInfo.LinkArea = new LinkArea(0, 20);
                        linkContent_AdditionalInfo.Tag = "Volcano_UnitedStates";
                        linkContent_AdditionalInfo.Visible = true;
                        if (m_iCurrentPosition_UnitedStates_Volcano_Detail == enumCurrentPosition_UnitedStates_Volcano_Details.Report) { linkContent_UnitedStates_Volcano_Detail_Report.LinkColor = m_oColor_Red; }
                        else { linkContent_UnitedStates_Volcano_Detail_News.LinkColor = m_oColor_Red; }
                        break;
                    case enumCurrentPosition_UnitedStates_Volcano_Details.Photo:
                        linkContent_UnitedStates_Volcano_Detail_Photo.LinkColor = m_oColor_Red;
                        break;
                    case enumCurrentPosition_UnitedStates_Volcano_Details.Webcam1:
                        linkContent_UnitedStates_Volcano_Detail_Webcam1.LinkColor = m_oColor_Red;
                        break;
                    case enumCurrentPosition_UnitedStates_Volcano_Details.Webcam2:
                        linkContent_UnitedStates_Volcano_Detail_Webcam2.LinkColor = m_oColor_Red;
                        break;
                    case enumCurrentPosition_UnitedStates_Volcano_Details.GoogleEarth:
                        // Google Earth must not stay the selected detail: go back to the red link.
                        if (linkContent_UnitedStates_Volcano_Detail_Photo.LinkColor == m_oColor_Red) { m_iCurrentPosition_UnitedStates_Volcano_Detail = enumCurrentPosition_UnitedStates_Volcano_Details.Photo; }
                        else if (linkContent_UnitedStates_Volcano_Detail_Webcam1.LinkColor == m_oColor_Red) { m_iCurrentPosition_UnitedStates_Volcano_Detail = enumCurrentPosition_UnitedStates_Volcano_Details.Webcam1; }
                        else if (linkContent_UnitedStates_Volcano_Detail_Webcam2.LinkColor == m_oColor_Red) { m_iCurrentPosition_UnitedStates_Volcano_Detail = enumCurrentPosition_UnitedStates_Volcano_Details.Webcam2; }
                        else if (linkContent_UnitedStates_Volcano_Detail_News.LinkColor == m_oColor_Red) { m_iCurrentPosition_UnitedStates_Volcano_Detail = enumCurrentPosition_UnitedStates_Volcano_Details.News; }
                        else { m_iCurrentPosition_UnitedStates_Volcano_Detail = enumCurrentPosition_UnitedStates_Volcano_Details.Report; }
                        break;
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Content_UnitedStates_Volcano_Detail", ex, !m_bIsTaskbarMode);
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the selected landslide hazard report, or news.
        /// </summary>
        private void Content_UnitedStates_Landslide_Detail()
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                // The last report has no "___" after it, so it runs to the end of the data.
                string sData = USER.Data_UnitedStates_Landslide;
                // When the header is not found, iStart is -1, bHasSeparator is false and the
                // extraction is given an empty end marker.
                int iStart = sData.IndexOf(m_sCurrentPosition_UnitedStates_Landslide_ReportHeader);
                // The separator is searched only from the header onward. For example, a header in
                // the last report finds no later "___", so its report runs to the end of the data.
                bool bHasSeparator = (iStart >= 0 && sData.IndexOf("___", iStart) >= 0);
                m_sData_Report = Program.SubString_ExtractPiece(sData, m_sCurrentPosition_UnitedStates_Landslide_ReportHeader, bHasSeparator ? "___" : "", false);

                // Unlike the volcano screen, the report link here depends on whether this
                // particular report was found.
                linkContent_UnitedStates_Landslide_Detail_Report.Links[0].Enabled = m_sData_Report.Length > 0;
                Content_Activity_SetTitle(m_sData_Report, true);

                // Landslides have no Google Earth view, so the link colours are always reset
                // before the view is shown.
                linkContent_UnitedStates_Landslide_Detail_Report.LinkColor = Color.Blue;
                linkContent_UnitedStates_Landslide_Detail_News.LinkColor = Color.Blue;
                linkContent_AdditionalInfo.Text = "";
                linkContent_AdditionalInfo.Visible = false;
                Content_Activity_SetSelected(m_iCurrentPosition_UnitedStates_Landslide_Activity);

                switch (m_iCurrentPosition_UnitedStates_Landslide_Detail)
                {
                    case enumCurrentPosition_UnitedStates_Landslide_Details.News:
                        Content_News();
                        linkContent_UnitedStates_Landslide_Detail_News.LinkColor = m_oColor_Red;
                        break;
                    // Any detail other than News is stored back as Report and shows the report
                    // text, even when that text is empty.
                    default:
                        m_iCurrentPosition_UnitedStates_Landslide_Detail = enumCurrentPosition_UnitedStates_Landslide_Details.Report;
                        Invoke(new Delegate_Action_OneParam_String(Content_Report_Format), new object[] { m_sData_Report });
                        linkContent_UnitedStates_Landslide_Detail_Report.LinkColor = m_oColor_Red;
                        break;
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Content_UnitedStates_Landslide_Detail", ex, !m_bIsTaskbarMode);
            }

            Cursor = Cursors.Default;
        }

        #endregion
    }
}
