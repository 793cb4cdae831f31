/*
 * Builds the tropical-cyclone detail pane of the main form for one storm, then acts on whichever
 * detail entry is current. It cuts the storm's section out of the shared cyclone data using the
 * stored report header. When a new storm is picked, it rebuilds the six report-link slots, enables
 * each image and online link only if that link's marker occurs in the section, and repairs a
 * selection that no longer fits. The current entry, held in
 * m_iCurrentPosition_Global_Tropical_Cyclone_Detail, is then painted red and dispatched: image
 * entries download a picture, News shows news, and report entries extract and format report text.
 * The satellite-loop and online entries open or swap content and then return the selection to
 * whichever link is still red, so link colour doubles as remembered state. A small helper limits
 * browser launches to absolute http and https addresses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EarthAlerts
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Everything runs inside one try block, so any exception goes to Program.HandleTheError
        /// and the cursor is still reset at the end. That includes exceptions from string searches
        /// on a section that lacks an expected marker. Pass true for bAction_SelectedNewItem when a
        /// different storm was chosen: the report slots and link states are then rebuilt from the
        /// data. Pass false to keep the links from the previous call and only re-show the current
        /// entry, for example after a link click has changed the position field.
        /// </summary>
        private void Content_Global_Tropical_Cyclone_Detail(bool bAction_SelectedNewItem)
        {
            // Fixed at true and never reassigned. Its only use is the comparison in the
            // satellite-loop branch, where it makes the animated-URL rewrite run whenever looping
            // is on.
            bool bAction_Local = true;
            // Set before any work so the user sees activity during data parsing and downloads. It
            // is restored after the try/catch, so both success and a handled error end with the
            // default cursor.
            Cursor = Cursors.WaitCursor;
            try
            {
            // Records that the tropical screen now shows cyclone details rather than an outlook.
            // Other code can read this field to know which group box is active.
            this.m_iCurrentPosition_Global_Tropical_Screen = frmMain.enumCurrentPosition_Global_Tropical_Screen.TropicalCyclone;
            // Only one of the three tropical group boxes is shown at a time. The two outlook boxes
            // are hidden so they cannot overlap the cyclone details.
            this.gbContent_Global_Tropical_Cyclone_Details.Visible = true;
            this.gbContent_Global_Tropical_Outlook_Options.Visible = false;
            this.gbContent_Global_Tropical_Outlook_Details.Visible = false;
            string sUrl = "";
            string sLinkText = "";
            string sIssued = "";
            string sStormName = "";
            // The stored header has two parts joined by "~~~". The part before the marker (its
            // index is passed as the length) is the key that locates this storm's section in the
            // data. The part after it becomes the activity title. For example, "KEY~~~Heading"
            // gives the key "KEY" here and the title "Heading" later.
            string sReportHeader = Program.SubString_Left(this.m_sCurrentPosition_Global_Tropical_Cyclone_ReportHeader, this.m_sCurrentPosition_Global_Tropical_Cyclone_ReportHeader.IndexOf("~~~"));
            // Starts again from the full cyclone data on every call. Any text removed from
            // m_sData_Report by the local-statement branch of an earlier call is therefore
            // restored before parsing.
            this.m_sData_Report = USER.Data_Global_Tropical_Cyclone;
            // Looks for a "___" separator after the section's start. If the key is missing, the
            // inner IndexOf returns -1 and String.IndexOf with a negative start index throws
            // ArgumentOutOfRangeException, which reaches the outer catch. When a separator
            // follows, the section is cut at it, so the next storm's data is excluded.
            if (this.m_sData_Report.IndexOf("___", this.m_sData_Report.IndexOf(sReportHeader)) >= 0)
            {
                this.m_sData_Report = Program.SubString_ExtractPiece(this.m_sData_Report, sReportHeader, "___", false);
            }
            else
            {
                // No separator follows this section, so an empty end marker is passed. This is the
                // form used for the last section in the data.
                this.m_sData_Report = Program.SubString_ExtractPiece(this.m_sData_Report, sReportHeader, "", false);
            }
            // The storm name sits on the lines after its marker, ending at the first blank line.
            // It is used later in the report search key and in the name of the downloaded KML
            // file.
            sStormName = Program.SubString_ExtractPiece(this.m_sData_Report, "*** Storm Name ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
            Program.SubString_ExtractPiece(this.m_sData_Report, "*** Storm Location ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
            // The rebuild below runs only for a newly chosen storm. On a refresh of the same
            // storm, the slot texts, tags, enabled states and stored URLs all keep their values
            // from the previous call.
            if (bAction_SelectedNewItem)
            {
                // Sets the activity title from the part of the header after "~~~". This is the
                // counterpart of the key taken before the marker above.
                this.Content_Activity_SetTitle(Program.SubString_ExtractPiece(this.m_sCurrentPosition_Global_Tropical_Cyclone_ReportHeader, "~~~", "", false), true);
                // Only the first LinkLabel link is toggled. The Google Earth link needs both its
                // marker in the section and Program.GoogleEarth_IsInstalled() returning true. The
                // other two online links depend on their markers alone.
                this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.Links[0].Enabled = this.m_sData_Report.Contains("*** Online Resource: GOOGLE EARTH ***") && Program.GoogleEarth_IsInstalled();
                this.linkContent_Global_Tropical_Cyclone_Detail_Online_NationalWeatherService.Links[0].Enabled = this.m_sData_Report.Contains("*** Online Resource: NATIONAL WEATHER SERVICE ***");
                this.linkContent_Global_Tropical_Cyclone_Detail_Online_WeatherUnderground.Links[0].Enabled = this.m_sData_Report.Contains("*** Online Resource: WEATHER UNDERGROUND ***");
                // All six report slots are emptied, hidden and stripped of their tag before
                // refilling. The filling loops below find the next free slot by testing for empty
                // Text, so a slot left filled from the previous storm would be skipped over.
                this.linkContent_Global_Tropical_Cyclone_Detail_Report1.Visible = false;
                this.linkContent_Global_Tropical_Cyclone_Detail_Report1.Text = "";
                this.linkContent_Global_Tropical_Cyclone_Detail_Report1.Links[0].Tag = "";
                this.linkContent_Global_Tropical_Cyclone_Detail_Report2.Visible = false;
                this.linkContent_Global_Tropical_Cyclone_Detail_Report2.Text = "";
                this.linkContent_Global_Tropical_Cyclone_Detail_Report2.Links[0].Tag = "";
                this.linkContent_Global_Tropical_Cyclone_Detail_Report3.Visible = false;
                this.linkContent_Global_Tropical_Cyclone_Detail_Report3.Text = "";
                this.linkContent_Global_Tropical_Cyclone_Detail_Report3.Links[0].Tag = "";
                this.linkContent_Global_Tropical_Cyclone_Detail_Report4.Visible = false;
                this.linkContent_Global_Tropical_Cyclone_Detail_Report4.Text = "";
                this.linkContent_Global_Tropical_Cyclone_Detail_Report4.Links[0].Tag = "";
                this.linkContent_Global_Tropical_Cyclone_Detail_Report5.Visible = false;
                this.linkContent_Global_Tropical_Cyclone_Detail_Report5.Text = "";
                this.linkContent_Global_Tropical_Cyclone_Detail_Report5.Links[0].Tag = "";
                this.linkContent_Global_Tropical_Cyclone_Detail_Report6.Visible = false;
                this.linkContent_Global_Tropical_Cyclone_Detail_Report6.Text = "";
                this.linkContent_Global_Tropical_Cyclone_Detail_Report6.Links[0].Tag = "";
                // Each image link is clickable only when its URL marker exists in this storm's
                // section. The selection repair below and the image download branch both read
                // these Enabled flags, so they must be set first.
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.Links[0].Enabled = this.m_sData_Report.Contains("*** Basic Image URL - TRACKING ***");
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.Links[0].Enabled = this.m_sData_Report.Contains("*** Basic Image URL - COMPUTER MODELS ***");
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.Links[0].Enabled = this.m_sData_Report.Contains("*** Basic Image URL - ALERTS ***");
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.Links[0].Enabled = this.m_sData_Report.Contains("*** Basic Image URL - RADAR ***");
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.Links[0].Enabled = this.m_sData_Report.Contains("*** Basic Image URL - STORM SURGE ***");
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.Links[0].Enabled = this.m_sData_Report.Contains("*** Basic Image URL - WINDS ***");
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormHistory.Links[0].Enabled = this.m_sData_Report.Contains("*** Basic Image URL - STORM HISTORY ***");
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_Basic.Links[0].Enabled = this.m_sData_Report.Contains("*** Satellite Image URL - BASIC ***");
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_ColorInfrared.Links[0].Enabled = this.m_sData_Report.Contains("*** Satellite Image URL - COLOR INFRARED ***");
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_RGB.Links[0].Enabled = this.m_sData_Report.Contains("*** Satellite Image URL - RGB ***");
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_WaterVapor.Links[0].Enabled = this.m_sData_Report.Contains("*** Satellite Image URL - WATER VAPOR ***");
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_HighResolution.Links[0].Enabled = this.m_sData_Report.Contains("*** Satellite Image URL - HIGH RESOLUTION ***");
                // The scan works on a copy. Summaries can be removed from sRemaining as they are
                // handled while m_sData_Report stays whole for later extraction.
                string sSummary = "";
                string sRemaining = this.m_sData_Report;
                // The loop exits when no further summary is found or when all six slots are full.
                // Any summaries after the sixth filled slot get no link.
                while (true)
                {
                    // A summary runs from "SUMMARY:" plus a tab up to "DETAILS:". The piece is
                    // later stripped from sRemaining, so each pass finds the next summary.
                    sSummary = Program.SubString_ExtractPiece(sRemaining, "SUMMARY:" + Program.g_TAB, "DETAILS:", false);
                    if (sSummary.Length == 0)
                    {
                        break;
                    }
                    // The tests use the uppercased text, so any casing of "local statement" or
                    // "graphics" is skipped. Local statements get one combined link after this
                    // loop, and graphics summaries get none. The non-short-circuit & evaluates
                    // both Contains calls, with the same result as &&.
                    if (!sSummary.ToUpper().Contains("LOCAL STATEMENT") & !sSummary.ToUpper().Contains("GRAPHICS"))
                    {
                        // The link caption is the text after two tabs up to the first blank line.
                        // The tag stores the issue line with an "Issued: " prefix added here. For
                        // example, a summary whose ISSUED field reads "X" gets the tag "Issued:
                        // X".
                        sLinkText = Program.SubString_ExtractPiece(sSummary, Program.g_TAB + Program.g_TAB, Program.g_LF + Program.g_LF, true);
                        sIssued = "Issued: " + Program.SubString_ExtractPiece(sSummary, "ISSUED:" + Program.g_TAB, Program.g_LF, true);
                        // The nested ifs place the summary in the lowest-numbered empty slot.
                        // Summaries therefore fill Report1 to Report6 in the order they appear in
                        // the section.
                        if (this.linkContent_Global_Tropical_Cyclone_Detail_Report1.Text.Length == 0)
                        {
                            this.linkContent_Global_Tropical_Cyclone_Detail_Report1.Text = sLinkText;
                            this.linkContent_Global_Tropical_Cyclone_Detail_Report1.Links[0].Tag = sIssued;
                            this.linkContent_Global_Tropical_Cyclone_Detail_Report1.Visible = true;
                        }
                        else
                        {
                            if (this.linkContent_Global_Tropical_Cyclone_Detail_Report2.Text.Length == 0)
                            {
                                this.linkContent_Global_Tropical_Cyclone_Detail_Report2.Text = sLinkText;
                                this.linkContent_Global_Tropical_Cyclone_Detail_Report2.Links[0].Tag = sIssued;
                                this.linkContent_Global_Tropical_Cyclone_Detail_Report2.Visible = true;
                            }
                            else
                            {
                                if (this.linkContent_Global_Tropical_Cyclone_Detail_Report3.Text.Length == 0)
                                {
                                    this.linkContent_Global_Tropical_Cyclone_Detail_Report3.Text = sLinkText;
                                    this.linkContent_Global_Tropical_Cyclone_Detail_Report3.Links[0].Tag = sIssued;
                                    this.linkContent_Global_Tropical_Cyclone_Detail_Report3.Visible = true;
                                }
                                else
                                {
                                    if (this.linkContent_Global_Tropical_Cyclone_Detail_Report4.Text.Length == 0)
                                    {
                                        this.linkContent_Global_Tropical_Cyclone_Detail_Report4.Text = sLinkText;
                                        this.linkContent_Global_Tropical_Cyclone_Detail_Report4.Links[0].Tag = sIssued;
                                        this.linkContent_Global_Tropical_Cyclone_Detail_Report4.Visible = true;
                                    }
                                    else
                                    {
                                        if (this.linkContent_Global_Tropical_Cyclone_Detail_Report5.Text.Length == 0)
                                        {
                                            this.linkContent_Global_Tropical_Cyclone_Detail_Report5.Text = sLinkText;
                                            this.linkContent_Global_Tropical_Cyclone_Detail_Report5.Links[0].Tag = sIssued;
                                            this.linkContent_Global_Tropical_Cyclone_Detail_Report5.Visible = true;
                                        }
                                        else
                                        {
                                            if (this.linkContent_Global_Tropical_Cyclone_Detail_Report6.Text.Length == 0)
                                            {
                                                this.linkContent_Global_Tropical_Cyclone_Detail_Report6.Text = sLinkText;
                                                this.linkContent_Global_Tropical_Cyclone_Detail_Report6.Links[0].Tag = sIssued;
                                                this.linkContent_Global_Tropical_Cyclone_Detail_Report6.Visible = true;
                                            }
                                            else
                                            {
                                                // All six slots hold a report, so scanning stops.
                                                // Any remaining summaries, and any local statement
                                                // slot after them, get no link from this loop.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Removing the handled summary moves the next extraction forward, and skipped
                    // summaries are removed too. Replace removes every identical copy, so two
                    // summaries with exactly the same text yield only one link.
                    sRemaining = sRemaining.Replace(sSummary, "");
                }
                // Local statements are counted in a second pass over a fresh copy of the section,
                // after the regular reports have taken their slots.
                int iLocalStatements = 0;
                sRemaining = this.m_sData_Report;
                while (true)
                {
                    // This pass ends each summary at a blank line instead of "DETAILS:". Its match
                    // is also case-sensitive, so only summaries containing exactly "Local
                    // Statement" are counted.
                    sSummary = Program.SubString_ExtractPiece(sRemaining, "SUMMARY:" + Program.g_TAB, Program.g_LF + Program.g_LF, false);
                    if (sSummary.Length == 0)
                    {
                        break;
                    }
                    if (sSummary.Contains("Local Statement"))
                    {
                        iLocalStatements++;
                    }
                    // As in the first loop, removing the extracted summary is what moves the scan
                    // forward to the next one.
                    sRemaining = sRemaining.Replace(sSummary, "");
                }
                if (iLocalStatements > 0)
                {
                    // Builds the caption for the combined local-statement link. One statement
                    // gives "Local Statement"; three give "Local Statements (3)". Both forms
                    // contain "Local Statement", which the report branch later tests to decide to
                    // gather every statement.
                    sLinkText = "Local Statement" + ((iLocalStatements > 1) ? ("s (" + iLocalStatements.ToString() + ")") : "");
                    // The combined link goes into the first empty slot after the regular reports.
                    // Its tag stays the empty string set during the reset. If all six slots are
                    // taken, no local-statement link is shown.
                    if (this.linkContent_Global_Tropical_Cyclone_Detail_Report1.Text.Length == 0)
                    {
                        this.linkContent_Global_Tropical_Cyclone_Detail_Report1.Text = sLinkText;
                        this.linkContent_Global_Tropical_Cyclone_Detail_Report1.Visible = true;
                    }
                    else
                    {
                        if (this.linkContent_Global_Tropical_Cyclone_Detail_Report2.Text.Length == 0)
                        {
                            this.linkContent_Global_Tropical_Cyclone_Detail_Report2.Text = sLinkText;
                            this.linkContent_Global_Tropical_Cyclone_Detail_Report2.Visible = true;
                        }
                        else
                        {
                            if (this.linkContent_Global_Tropical_Cyclone_Detail_Report3.Text.Length == 0)
                            {
                                this.linkContent_Global_Tropical_Cyclone_Detail_Report3.Text = sLinkText;
                                this.linkContent_Global_Tropical_Cyclone_Detail_Report3.Visible = true;
                            }
                            else
                            {
                                if (this.linkContent_Global_Tropical_Cyclone_Detail_Report4.Text.Length == 0)
                                {
                                    this.linkContent_Global_Tropical_Cyclone_Detail_Report4.Text = sLinkText;
                                    this.linkContent_Global_Tropical_Cyclone_Detail_Report4.Visible = true;
                                }
                                else
                                {
                                    if (this.linkContent_Global_Tropical_Cyclone_Detail_Report5.Text.Length == 0)
                                    {
                                        this.linkContent_Global_Tropical_Cyclone_Detail_Report5.Text = sLinkText;
                                        this.linkContent_Global_Tropical_Cyclone_Detail_Report5.Visible = true;
                                    }
                                    else
                                    {
                                        if (this.linkContent_Global_Tropical_Cyclone_Detail_Report6.Text.Length == 0)
                                        {
                                            this.linkContent_Global_Tropical_Cyclone_Detail_Report6.Text = sLinkText;
                                            this.linkContent_Global_Tropical_Cyclone_Detail_Report6.Visible = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // In C#, & binds tighter than |, so each clause pairs one position value with its
                // own emptiness test. The test is true when the remembered entry is a report slot
                // that is now empty or an image link that is now disabled. In that case the
                // selection falls back to Report1, so a new storm never opens on an entry it does
                // not have.
                if (this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report2 & this.linkContent_Global_Tropical_Cyclone_Detail_Report2.Text.Length == 0 | this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report3 & this.linkContent_Global_Tropical_Cyclone_Detail_Report3.Text.Length == 0 | this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report4 & this.linkContent_Global_Tropical_Cyclone_Detail_Report4.Text.Length == 0 | this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report5 & this.linkContent_Global_Tropical_Cyclone_Detail_Report5.Text.Length == 0 | this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report6 & this.linkContent_Global_Tropical_Cyclone_Detail_Report6.Text.Length == 0 | this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Tracking & !this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.Links[0].Enabled | this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_ComputerModels & !this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.Links[0].Enabled | this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Alerts & !this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.Links[0].Enabled | this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Radar & !this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.Links[0].Enabled | this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_StormSurge & !this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.Links[0].Enabled | this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Winds & !this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.Links[0].Enabled | this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_StormHistory & !this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormHistory.Links[0].Enabled | this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_Basic & !this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_Basic.Links[0].Enabled | this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_ColorInfrared & !this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_ColorInfrared.Links[0].Enabled | this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_RGB & !this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_RGB.Links[0].Enabled | this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_WaterVapor & !this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_WaterVapor.Links[0].Enabled | this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_HighResolution & !this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_HighResolution.Links[0].Enabled)
                {
                    this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report1;
                }
                // When even Report1 is empty, because the storm has no summaries, the selection
                // moves to News. The pane then shows something instead of an empty report.
                if (this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report1 & this.linkContent_Global_Tropical_Cyclone_Detail_Report1.Text.Length == 0)
                {
                    this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.News;
                }
                // Marks the remembered cyclone activity as selected in the activity list. It runs
                // after the title has been set for this newly chosen storm.
                this.Content_Activity_SetSelected(m_iCurrentPosition_Global_Tropical_Cyclone_Activity);
                // The stored Weather Underground image URLs and the satellite looping flag belong
                // to the previous storm. They are cleared so that the satellite-loop branch, which
                // depends on a non-empty satellite URL, starts fresh.
                this.m_sURL_Global_Tropical_Cyclone_Image_Change_Tracking_WeatherUnderground = "";
                this.m_sURL_Global_Tropical_Cyclone_Image_Change_ComputerModels_WeatherUnderground = "";
                this.m_sURL_Global_Tropical_Cyclone_Image_Change_Winds_WeatherUnderground = "";
                this.m_sURL_Global_Tropical_Cyclone_Image_Change_StormHistory_WeatherUnderground = "";
                this.m_sURL_Global_Tropical_Cyclone_Image_Change_Satellite_WeatherUnderground = "";
                this.m_bIsLooping_Global_TropicalCyclone_Image_Satellite_WeatherUnderground = false;
            }
            // Colours are reset to blue only for entries that show content in the pane. For the
            // satellite-loop and online entries, the reset is skipped so the red mark left by the
            // previous call survives. Their branches below read that mark to know which content
            // was showing and to restore it.
            if (this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail != frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.SatelliteLoop & this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail != frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Online_GoogleEarth & this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail != frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Online_WeatherUnderground & this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail != frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Online_NationalWeatherService)
            {
                this.linkContent_Global_Tropical_Cyclone_Detail_Report1.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Report2.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Report3.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Report4.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Report5.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Report6.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormHistory.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_Basic.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_ColorInfrared.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_RGB.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_WaterVapor.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_HighResolution.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_SatelliteLoop.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Online_NationalWeatherService.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_Online_WeatherUnderground.LinkColor = Color.Blue;
                this.linkContent_Global_Tropical_Cyclone_Detail_News.LinkColor = Color.Blue;
            }
            // Paints the current entry red. This red mark is what the loop and online branches
            // later search for, so it must be set on every content-showing call. Positions with no
            // case here, namely the satellite-loop and online entries, leave all colours as they
            // were.
            switch (this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail)
            {
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report1:
                    this.linkContent_Global_Tropical_Cyclone_Detail_Report1.LinkColor = this.m_oColor_Red;
                    break;
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report2:
                    this.linkContent_Global_Tropical_Cyclone_Detail_Report2.LinkColor = this.m_oColor_Red;
                    break;
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report3:
                    this.linkContent_Global_Tropical_Cyclone_Detail_Report3.LinkColor = this.m_oColor_Red;
                    break;
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report4:
                    this.linkContent_Global_Tropical_Cyclone_Detail_Report4.LinkColor = this.m_oColor_Red;
                    break;
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report5:
                    this.linkContent_Global_Tropical_Cyclone_Detail_Report5.LinkColor = this.m_oColor_Red;
                    break;
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report6:
                    this.linkContent_Global_Tropical_Cyclone_Detail_Report6.LinkColor = this.m_oColor_Red;
                    break;
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Tracking:
                    this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.LinkColor = this.m_oColor_Red;
                    break;
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_ComputerModels:
                    this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.LinkColor = this.m_oColor_Red;
                    break;
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Alerts:
                    this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.LinkColor = this.m_oColor_Red;
                    break;
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Radar:
                    this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.LinkColor = this.m_oColor_Red;
                    break;
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_StormSurge:
                    this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.LinkColor = this.m_oColor_Red;
                    break;
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Winds:
                    this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.LinkColor = this.m_oColor_Red;
                    break;
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_StormHistory:
                    this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormHistory.LinkColor = this.m_oColor_Red;
                    break;
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_Basic:
                    this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_Basic.LinkColor = this.m_oColor_Red;
                    break;
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_ColorInfrared:
                    this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_ColorInfrared.LinkColor = this.m_oColor_Red;
                    break;
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_RGB:
                    this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_RGB.LinkColor = this.m_oColor_Red;
                    break;
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_WaterVapor:
                    this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_WaterVapor.LinkColor = this.m_oColor_Red;
                    break;
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_HighResolution:
                    this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_HighResolution.LinkColor = this.m_oColor_Red;
                    break;
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.News:
                    this.linkContent_Global_Tropical_Cyclone_Detail_News.LinkColor = this.m_oColor_Red;
                    break;
            }
            // The satellite-loop link is hidden whenever ordinary content is shown. For the loop
            // and online entries it keeps its current visibility, which the loop branch checks
            // before doing anything.
            if (this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail != frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.SatelliteLoop & this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail != frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Online_GoogleEarth & this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail != frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Online_WeatherUnderground & this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail != frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Online_NationalWeatherService)
            {
                this.linkContent_Global_Tropical_Cyclone_Detail_SatelliteLoop.Visible = false;
            }
            // Repeats the clearing of stored Weather Underground URLs and the looping flag for
            // ordinary entries, including refreshes of the same storm. The satellite-loop branch
            // then finds an empty URL unless another part of the form has set one since.
            if (this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail != frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.SatelliteLoop & this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail != frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Online_GoogleEarth & this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail != frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Online_WeatherUnderground & this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail != frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Online_NationalWeatherService)
            {
                this.m_sURL_Global_Tropical_Cyclone_Image_Change_Tracking_WeatherUnderground = "";
                this.m_sURL_Global_Tropical_Cyclone_Image_Change_ComputerModels_WeatherUnderground = "";
                this.m_sURL_Global_Tropical_Cyclone_Image_Change_Winds_WeatherUnderground = "";
                this.m_sURL_Global_Tropical_Cyclone_Image_Change_StormHistory_WeatherUnderground = "";
                this.m_sURL_Global_Tropical_Cyclone_Image_Change_Satellite_WeatherUnderground = "";
                this.m_bIsLooping_Global_TropicalCyclone_Image_Satellite_WeatherUnderground = false;
            }
            // Dispatches on the current entry. Image entries download a picture; satellite-loop
            // and online entries act and then restore the previous selection; News shows news;
            // report slots fall to the default branch.
            switch (this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail)
            {
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Tracking:
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_ComputerModels:
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Alerts:
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Radar:
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_StormSurge:
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Winds:
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_StormHistory:
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_Basic:
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_ColorInfrared:
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_RGB:
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_WaterVapor:
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_HighResolution:
                    {
                        // Each image URL is the line right after its marker. It is read only when
                        // the matching link is enabled, which is the same test used to enable the
                        // link. A disabled link therefore leaves sUrl empty.
                        switch (this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail)
                        {
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Tracking:
                                if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.Links[0].Enabled)
                                {
                                    sUrl = Program.SubString_ExtractPiece(this.m_sData_Report, "*** Basic Image URL - TRACKING ***" + Program.g_LF, Program.g_LF, true);
                                }
                                break;
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_ComputerModels:
                                if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.Links[0].Enabled)
                                {
                                    sUrl = Program.SubString_ExtractPiece(this.m_sData_Report, "*** Basic Image URL - COMPUTER MODELS ***" + Program.g_LF, Program.g_LF, true);
                                }
                                break;
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Alerts:
                                if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.Links[0].Enabled)
                                {
                                    sUrl = Program.SubString_ExtractPiece(this.m_sData_Report, "*** Basic Image URL - ALERTS ***" + Program.g_LF, Program.g_LF, true);
                                }
                                break;
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Radar:
                                if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.Links[0].Enabled)
                                {
                                    sUrl = Program.SubString_ExtractPiece(this.m_sData_Report, "*** Basic Image URL - RADAR ***" + Program.g_LF, Program.g_LF, true);
                                }
                                break;
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_StormSurge:
                                if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.Links[0].Enabled)
                                {
                                    sUrl = Program.SubString_ExtractPiece(this.m_sData_Report, "*** Basic Image URL - STORM SURGE ***" + Program.g_LF, Program.g_LF, true);
                                }
                                break;
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Winds:
                                if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.Links[0].Enabled)
                                {
                                    sUrl = Program.SubString_ExtractPiece(this.m_sData_Report, "*** Basic Image URL - WINDS ***" + Program.g_LF, Program.g_LF, true);
                                }
                                break;
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_StormHistory:
                                if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormHistory.Links[0].Enabled)
                                {
                                    sUrl = Program.SubString_ExtractPiece(this.m_sData_Report, "*** Basic Image URL - STORM HISTORY ***" + Program.g_LF, Program.g_LF, true);
                                }
                                break;
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_Basic:
                                if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_Basic.Links[0].Enabled)
                                {
                                    sUrl = Program.SubString_ExtractPiece(this.m_sData_Report, "*** Satellite Image URL - BASIC ***" + Program.g_LF, Program.g_LF, true);
                                }
                                break;
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_ColorInfrared:
                                if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_ColorInfrared.Links[0].Enabled)
                                {
                                    sUrl = Program.SubString_ExtractPiece(this.m_sData_Report, "*** Satellite Image URL - COLOR INFRARED ***" + Program.g_LF, Program.g_LF, true);
                                }
                                break;
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_RGB:
                                if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_RGB.Links[0].Enabled)
                                {
                                    sUrl = Program.SubString_ExtractPiece(this.m_sData_Report, "*** Satellite Image URL - RGB ***" + Program.g_LF, Program.g_LF, true);
                                }
                                break;
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_WaterVapor:
                                if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_WaterVapor.Links[0].Enabled)
                                {
                                    sUrl = Program.SubString_ExtractPiece(this.m_sData_Report, "*** Satellite Image URL - WATER VAPOR ***" + Program.g_LF, Program.g_LF, true);
                                }
                                break;
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_HighResolution:
                                if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_HighResolution.Links[0].Enabled)
                                {
                                    sUrl = Program.SubString_ExtractPiece(this.m_sData_Report, "*** Satellite Image URL - HIGH RESOLUTION ***" + Program.g_LF, Program.g_LF, true);
                                }
                                break;
                        }
                        // When no URL was found, the fixed string ".png" is passed on instead of
                        // an empty string. Content_Image_Download is therefore always called for
                        // an image entry.
                        if (sUrl.Length == 0)
                        {
                            sUrl = ".png";
                        }
                        this.Content_Image_Download(sUrl);
                        break;
                    }
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.SatelliteLoop:
                    {
                        // Nothing happens unless the loop link is visible. Ordinary selections
                        // hide it, and this branch never changes its visibility.
                        if (this.linkContent_Global_Tropical_Cyclone_Detail_SatelliteLoop.Visible)
                        {
                            string sArea = "";
                            // The satellite view in use is the satellite link still painted red
                            // from the previous call. If no satellite link is red, sArea stays
                            // empty and this branch does nothing.
                            if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_Basic.LinkColor == this.m_oColor_Red)
                            {
                                sArea = "BASIC";
                            }
                            else if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_ColorInfrared.LinkColor == this.m_oColor_Red)
                            {
                                sArea = "COLOR INFRARED";
                            }
                            else if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_RGB.LinkColor == this.m_oColor_Red)
                            {
                                sArea = "RGB";
                            }
                            else if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_WaterVapor.LinkColor == this.m_oColor_Red)
                            {
                                sArea = "WATER VAPOR";
                            }
                            else if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_HighResolution.LinkColor == this.m_oColor_Red)
                            {
                                sArea = "HIGH RESOLUTION";
                            }
                            if (sArea.Length > 0)
                            {
                                // A stored Weather Underground satellite URL means an image from
                                // that source is showing. That image is swapped between still and
                                // animated forms in place. Without one, the report's loop URL for
                                // the area is opened externally instead.
                                if (this.m_sURL_Global_Tropical_Cyclone_Image_Change_Satellite_WeatherUnderground.Length > 0)
                                {
                                    // The loop link's text decides the mode: any caption
                                    // containing "ON" means looping. The result is kept in the
                                    // field so other code can read the current state.
                                    this.m_bIsLooping_Global_TropicalCyclone_Image_Satellite_WeatherUnderground = this.linkContent_Global_Tropical_Cyclone_Detail_SatelliteLoop.Text.Contains("ON");
                                    sUrl = this.m_sURL_Global_Tropical_Cyclone_Image_Change_Satellite_WeatherUnderground;
                                    bool bIsLooping = this.m_bIsLooping_Global_TropicalCyclone_Image_Satellite_WeatherUnderground;
                                    if (bIsLooping)
                                    {
                                        // Because bAction_Local is true, this test passes whenever
                                        // looping is on. The still URL is then rewritten to its
                                        // animated form.
                                        if (bIsLooping == bAction_Local)
                                        {
                                            // Switches the extension and inserts "_anim" after the
                                            // satellite part of the name. For example,
                                            // "x_sat_1.jpg" becomes "x_sat_1.gif" and then
                                            // "x_sat_1_anim.gif", and "y_sat.jpg" becomes
                                            // "y_sat_anim.gif". Only the replacements whose
                                            // pattern occurs have any effect.
                                            sUrl = sUrl.Replace(".jpg", ".gif");
                                            sUrl = sUrl.Replace("_sat.", "_sat_anim.");
                                            sUrl = sUrl.Replace("_sat_2", "_sat_2_anim");
                                            sUrl = sUrl.Replace("_sat_1", "_sat_1_anim");
                                            sUrl = sUrl.Replace("_sat_0", "_sat_0_anim");
                                        }
                                    }
                                    else
                                    {
                                        // Undoes the rewrite when looping is off.
                                        // "x_sat_1_anim.gif" becomes "x_sat_1_anim.jpg" and then
                                        // "x_sat_1.jpg". Every "_anim" in the URL is removed, not
                                        // just the one added above.
                                        sUrl = sUrl.Replace(".gif", ".jpg");
                                        sUrl = sUrl.Replace("_anim", "");
                                    }
                                    this.Content_Image_Download(sUrl);
                                }
                                else
                                {
                                    // Builds the marker from the area name, for example "***
                                    // Satellite Image Loop URL - RGB ***". The URL is the text
                                    // after it up to a blank line. If the marker is missing, the
                                    // empty result fails the web-address test and nothing opens.
                                    sUrl = Program.SubString_ExtractPiece(this.m_sData_Report, "*** Satellite Image Loop URL - " + sArea + " ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
                                    if (Content_Global_Tropical_Cyclone_IsWebUrl(sUrl))
                                    {
                                        // Opens the address through the shell, normally in the
                                        // default browser. The test above ensures only absolute
                                        // http or https addresses get here.
                                        System.Diagnostics.Process.Start(sUrl);
                                    }
                                }
                                // After acting, the position moves back to the red satellite
                                // entry. The satellite-loop state is not kept, so a later refresh
                                // re-shows that satellite image and its highlight instead of
                                // repeating the loop action.
                                if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_Basic.LinkColor == this.m_oColor_Red)
                                {
                                    this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_Basic;
                                }
                                else
                                {
                                    if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_ColorInfrared.LinkColor == this.m_oColor_Red)
                                    {
                                        this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_ColorInfrared;
                                    }
                                    else
                                    {
                                        if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_RGB.LinkColor == this.m_oColor_Red)
                                        {
                                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_RGB;
                                        }
                                        else
                                        {
                                            if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_WaterVapor.LinkColor == this.m_oColor_Red)
                                            {
                                                this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_WaterVapor;
                                            }
                                            else
                                            {
                                                if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_HighResolution.LinkColor == this.m_oColor_Red)
                                                {
                                                    this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_HighResolution;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                // The three online entries share one path: pick the URL, restore the previous
                // selection, then launch. The URL for each is the text after its marker up to a
                // blank line; if the marker is absent, sUrl stays empty.
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Online_GoogleEarth:
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Online_WeatherUnderground:
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Online_NationalWeatherService:
                    {
                        switch (this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail)
                        {
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Online_GoogleEarth:
                                sUrl = Program.SubString_ExtractPiece(this.m_sData_Report, "*** Online Resource: GOOGLE EARTH ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
                                break;
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Online_WeatherUnderground:
                                sUrl = Program.SubString_ExtractPiece(this.m_sData_Report, "*** Online Resource: WEATHER UNDERGROUND ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
                                break;
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Online_NationalWeatherService:
                                sUrl = Program.SubString_ExtractPiece(this.m_sData_Report, "*** Online Resource: NATIONAL WEATHER SERVICE ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
                                break;
                        }
                        // The position is moved back to the first red link, in the order reports,
                        // images, then News. The online action is therefore not remembered, and
                        // the next refresh shows the content that was on screen before. If no link
                        // is red, the position stays on the online entry.
                        if (this.linkContent_Global_Tropical_Cyclone_Detail_Report1.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report1;
                        }
                        else if (this.linkContent_Global_Tropical_Cyclone_Detail_Report2.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report2;
                        }
                        else if (this.linkContent_Global_Tropical_Cyclone_Detail_Report3.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report3;
                        }
                        else if (this.linkContent_Global_Tropical_Cyclone_Detail_Report4.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report4;
                        }
                        else if (this.linkContent_Global_Tropical_Cyclone_Detail_Report5.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report5;
                        }
                        else if (this.linkContent_Global_Tropical_Cyclone_Detail_Report6.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report6;
                        }
                        else if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Tracking;
                        }
                        else if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_ComputerModels;
                        }
                        else if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Alerts;
                        }
                        else if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Radar;
                        }
                        else if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_StormSurge;
                        }
                        else if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Winds;
                        }
                        else if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_StormHistory.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_StormHistory;
                        }
                        else if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_Basic.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_Basic;
                        }
                        else if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_ColorInfrared.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_ColorInfrared;
                        }
                        else if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_RGB.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_RGB;
                        }
                        else if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_WaterVapor.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_WaterVapor;
                        }
                        else if (this.linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_HighResolution.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_HighResolution;
                        }
                        else if (this.linkContent_Global_Tropical_Cyclone_Detail_News.LinkColor == this.m_oColor_Red)
                        {
                            this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail = frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.News;
                        }
                        // Launch failures are swallowed by the empty catch. An error from Google
                        // Earth or the shell leaves the pane unchanged and never reaches
                        // Program.HandleTheError.
                        try
                        {
                            // Any URL containing ".kml", in any case, is treated as Google Earth
                            // data rather than a web page. This test comes before the web-address
                            // check, so such a URL is never opened in a browser.
                            if (sUrl.ToUpper().Contains(".KML"))
                            {
                                // The file name embeds the storm name read earlier. For a storm
                                // named "STORM" it is "TropicalCyclone_STORM.kml".
                                string sFileName = "TropicalCyclone_" + sStormName + ".kml";
                                // Control.Invoke runs the delegate on the thread that owns the
                                // form's handle and waits for it to finish. The URL and file name
                                // are passed as the delegate's two string arguments.
                                this.Invoke(new frmMain.Delegate_Action_TwoParams_String(this.Content_GoogleEarth_DownloadData_LaunchApp), new object[]
                                    {
                                        sUrl,
                                        sFileName
                                    });
                            }
                            else if (sUrl.Length > 0 && Content_Global_Tropical_Cyclone_IsWebUrl(sUrl))
                            {
                                // Only non-empty absolute http or https addresses reach the shell.
                                // Any other text in the resource line is ignored.
                                System.Diagnostics.Process.Start(sUrl);
                            }
                        }
                        catch
                        {
                        }
                        break;
                    }
                case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.News:
                    // News has its own content routine. This path does no report extraction.
                    this.Content_News();
                    break;
                // Reached by Report1 to Report6 and by any position value not listed above. Builds
                // a search key that matches one summary of this storm in the section text.
                default:
                    {
                        string sSearch = "";
                        string sReport = "";
                        string sSelectedText = "";
                        // The key starts with the storm name on its own line, followed by a blank
                        // line and "SUMMARY:" plus a tab. This ties the match to a summary that
                        // directly follows the storm-name line.
                        sSearch = Program.g_LF + sStormName + Program.g_LF + Program.g_LF + "SUMMARY:" + Program.g_TAB;
                        // The first warning-centre name found anywhere in the section is appended,
                        // checked in this fixed order. If none of the three occurs, nothing is
                        // added and the key goes straight on to the line break and tabs.
                        if (this.m_sData_Report.IndexOf("SUMMARY:" + Program.g_TAB + "National Hurricane Center") >= 0)
                        {
                            sSearch += "National Hurricane Center";
                        }
                        else if (this.m_sData_Report.IndexOf("SUMMARY:" + Program.g_TAB + "Central Pacific Hurricane Center") >= 0)
                        {
                            sSearch += "Central Pacific Hurricane Center";
                        }
                        else if (this.m_sData_Report.IndexOf("SUMMARY:" + Program.g_TAB + "Joint Typhoon Warning Center") >= 0)
                        {
                            sSearch += "Joint Typhoon Warning Center";
                        }
                        // A line break and two tabs separate the centre name from the report
                        // caption. For a selected caption "X" from the first centre, the full key
                        // is LF, STORM, LF, LF, "SUMMARY:", TAB, "National Hurricane Center", LF,
                        // TAB, TAB, "X".
                        sSearch = sSearch + Program.g_LF + Program.g_TAB + Program.g_TAB;
                        // The caption of the selected slot completes the key. For positions
                        // outside Report1 to Report6, sSelectedText stays empty, so the key ends
                        // at the two tabs.
                        switch (this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail)
                        {
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report1:
                                sSelectedText = this.linkContent_Global_Tropical_Cyclone_Detail_Report1.Text;
                                break;
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report2:
                                sSelectedText = this.linkContent_Global_Tropical_Cyclone_Detail_Report2.Text;
                                break;
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report3:
                                sSelectedText = this.linkContent_Global_Tropical_Cyclone_Detail_Report3.Text;
                                break;
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report4:
                                sSelectedText = this.linkContent_Global_Tropical_Cyclone_Detail_Report4.Text;
                                break;
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report5:
                                sSelectedText = this.linkContent_Global_Tropical_Cyclone_Detail_Report5.Text;
                                break;
                            case frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report6:
                                sSelectedText = this.linkContent_Global_Tropical_Cyclone_Detail_Report6.Text;
                                break;
                        }
                        // The combined local-statement link has a caption such as "Local
                        // Statements (3)". Every statement is then gathered instead of looking up
                        // one report by its caption.
                        if (sSelectedText.IndexOf("Local Statement") >= 0)
                        {
                            sSearch += "Local Statement";
                            while (true)
                            {
                                // Each statement runs from the key up to two tabs and a line
                                // break. The loop ends when no further match exists.
                                string sStatement = Program.SubString_ExtractPiece(this.m_sData_Report, sSearch, Program.g_TAB + Program.g_TAB + Program.g_LF, false);
                                if (sStatement.Length == 0)
                                {
                                    break;
                                }
                                // Removing each found statement from m_sData_Report is what lets
                                // the next extraction reach the following statement. This change
                                // lasts only until the next call, which reloads the data.
                                this.m_sData_Report = this.m_sData_Report.Replace(sStatement, "");
                                // Each statement is re-terminated and followed by a "___" line.
                                // With two statements A and B, the result is A, TAB TAB LF, "___"
                                // LF, B, TAB TAB LF, "___" LF.
                                sReport = sReport + sStatement + Program.g_TAB + Program.g_TAB + Program.g_LF + "___" + Program.g_LF;
                            }
                            if (sReport.IndexOf("___") >= 0)
                            {
                                // Cuts the text at the last separator so the final statement has
                                // no trailing "___" line. In the two-statement example this leaves
                                // A, TAB TAB LF, "___" LF, B, TAB TAB LF.
                                sReport = Program.SubString_Left(sReport, sReport.LastIndexOf("___"));
                            }
                        }
                        else
                        {
                            sSearch += sSelectedText;
                            // A single report is extracted and its terminator added back. If
                            // nothing matches, sReport holds only the two tabs and line break.
                            sReport = Program.SubString_ExtractPiece(this.m_sData_Report, sSearch, Program.g_TAB + Program.g_TAB + Program.g_LF, false) + Program.g_TAB + Program.g_TAB + Program.g_LF;
                        }
                        // The assembled text is handed to Content_Report_Format through
                        // Control.Invoke, which runs it on the form's owning thread and waits for
                        // it.
                        this.Invoke(new frmMain.Delegate_Action_OneParam_String(this.Content_Report_Format), new object[]
                        {
                            sReport
                        });
                        break;
                    }
            }
            // The range test relies on Report1 to Report6 being declared consecutively in the
            // enum. A member inserted between them would also show the categories link.
            if ((this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail >= frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report1 & this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail <= frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.Report6) | this.m_iCurrentPosition_Global_Tropical_Cyclone_Detail == frmMain.enumCurrentPosition_Global_Tropical_Cyclone_Details.News)
            {
                this.linkContent_AdditionalInfo.Text = "Tropical Cyclone categories";
                // The text "Tropical Cyclone categories" is 27 characters long. A link area of 0
                // to 27 therefore makes the whole caption clickable.
                this.linkContent_AdditionalInfo.LinkArea = new LinkArea(0, 27);
                this.linkContent_AdditionalInfo.Tag = "Tropical";
                this.linkContent_AdditionalInfo.Visible = true;
            }
            // The three info links are hidden only while the additional-info text mentions Weather
            // Underground as the source. For report and News entries, that text was just replaced
            // above, so they are shown.
            bool visible = !this.linkContent_AdditionalInfo.Text.Contains("Source: Weather Underground");
            this.linkContent_InfoUrl1.Visible = visible;
            this.linkContent_InfoUrl2.Visible = visible;
            this.linkContent_InfoUrl3.Visible = visible;
            }
            catch (Exception ex)
            {
                // The error is reported under this method's name, with the negation of
                // m_bIsTaskbarMode passed as the third argument.
                Program.HandleTheError("frmMain - Content_Global_Tropical_Cyclone_Details", ex, !this.m_bIsTaskbarMode);
            }
            // Runs after both the try body and the catch, so the wait cursor set at the start is
            // cleared in either case.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Decides whether a string may be handed to the shell as a web page. Used before each
        /// Process.Start in this file.
        /// </summary>
        private static bool Content_Global_Tropical_Cyclone_IsWebUrl(string sUrl)
        {
            Uri oUri;
            return Uri.TryCreate(sUrl, UriKind.Absolute, out oUri) && (oUri.Scheme == Uri.UriSchemeHttp || oUri.Scheme == Uri.UriSchemeHttps);
        }
    }
}
