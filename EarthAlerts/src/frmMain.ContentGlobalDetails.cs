/*
 * Fills the main form's detail area for three global hazards: tsunami, volcano and tropical
 * weather outlook. Each method reads a cached text from USER and looks in it for marker lines. The
 * tsunami and outlook methods always cut out one section with Program.SubString_ExtractPiece,
 * using a header string as start marker; the volcano method does so only when not listing all
 * reports. The markers decide which detail links are enabled, and a remembered position pointing
 * at a view that is not available is moved to one that is, before anything is drawn. Text views go
 * to Content_Report_Format through Invoke and image views go to Content_Image_Download. The
 * tsunami and volcano methods share and overwrite the form field m_sData_Report, and they paint
 * the current link m_oColor_Red after resetting the others to blue.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace EarthAlerts
{
    public partial class frmMain : Form
    {

        /// <summary>
        /// Shows the tsunami view chosen by m_iCurrentPosition_Global_Tsunami_Detail for the report
        /// whose header is m_sCurrentPosition_Global_Tsunami_ReportHeader. Only when
        /// bAction_SelectedNewItem is true are the title set and the four image links re-evaluated
        /// from the report. When it is false, the image links keep the enabled state left by the
        /// last call that passed true, and the fallback switch below relies on that state.
        /// </summary>
        private void Content_Global_Tsunami_Detail(bool bAction_SelectedNewItem)
        {

            // The cursor is reset after the try/catch, not inside it. Because the catch does not
            // rethrow, the reset also runs after an error, as long as HandleTheError returns.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Index of the first URL heading in the report; -1 means no heading was found.
                int iCnt = -1;

                // The end marker depends on whether the cached text contains the '___' separator
                // at all. When there is no separator, an empty end marker is passed instead.
                if (USER.Data_Global_Tsunami.Contains("___"))
                {
                    m_sData_Report = Program.SubString_ExtractPiece(USER.Data_Global_Tsunami, m_sCurrentPosition_Global_Tsunami_ReportHeader, "___", false);
                }
                else
                {
                    m_sData_Report = Program.SubString_ExtractPiece(USER.Data_Global_Tsunami, m_sCurrentPosition_Global_Tsunami_ReportHeader, "", false);
                }

                // The Report link is enabled only when a section was found. An empty section
                // disables it, but the later switches can still land on Report.
                linkContent_Global_Tsunami_Detail_Report.Links[0].Enabled = m_sData_Report.Length > 0;

                if (bAction_SelectedNewItem)
                {
                    // All four image links start disabled and are switched on only by their own
                    // heading text. For example, a report without the travel time heading leaves
                    // the Image4 link off.
                    Content_Activity_SetTitle(m_sCurrentPosition_Global_Tsunami_ReportHeader, true);
                    linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.Links[0].Enabled = false;
                    linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.Links[0].Enabled = false;
                    linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.Links[0].Enabled = false;
                    linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.Links[0].Enabled = false;

                    if (m_sData_Report.Length > 0)
                    {
                        // The tests leave out the agency prefix of the URL headings, so one check
                        // covers both the WCATWC and PTWC heading styles handled further down.
                        if (m_sData_Report.Contains("- EVENT ORIGIN (WIDE) ***"))
                        {
                            linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.Links[0].Enabled = true;
                        }
                        if (m_sData_Report.Contains("- EVENT ORIGIN (CLOSEUP) ***"))
                        {
                            linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.Links[0].Enabled = true;
                        }
                        if (m_sData_Report.Contains("- AFFECTED REGION **"))
                        {
                            linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.Links[0].Enabled = true;
                        }
                        if (m_sData_Report.Contains("- TSUNAMI TRAVEL TIME ***"))
                        {
                            linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.Links[0].Enabled = true;
                        }
                    }
                }

                // If the remembered view is an image whose link is now disabled, the position
                // falls back to Report; Report and News are never changed here. Example:
                // Image4_TsunamiTravelTime on a report with no travel time heading becomes Report
                // before anything is drawn.
                switch (m_iCurrentPosition_Global_Tsunami_Detail)
                {
                    case enumCurrentPosition_Global_Tsunami_Details.Image1_EventOrigin_WideView:
                        {
                            if (!linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.Links[0].Enabled)
                            {
                                m_iCurrentPosition_Global_Tsunami_Detail = enumCurrentPosition_Global_Tsunami_Details.Report;
                            }
                            break;
                        }

                    case enumCurrentPosition_Global_Tsunami_Details.Image2_EventOrigin_CloseView:
                        {
                            if (!linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.Links[0].Enabled)
                            {
                                m_iCurrentPosition_Global_Tsunami_Detail = enumCurrentPosition_Global_Tsunami_Details.Report;
                            }
                            break;
                        }

                    case enumCurrentPosition_Global_Tsunami_Details.Image3_AffectedRegion:
                        {
                            if (!linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.Links[0].Enabled)
                            {
                                m_iCurrentPosition_Global_Tsunami_Detail = enumCurrentPosition_Global_Tsunami_Details.Report;
                            }
                            break;
                        }

                    case enumCurrentPosition_Global_Tsunami_Details.Image4_TsunamiTravelTime:
                        {
                            if (!linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.Links[0].Enabled)
                            {
                                m_iCurrentPosition_Global_Tsunami_Detail = enumCurrentPosition_Global_Tsunami_Details.Report;
                            }
                            break;
                        }
                }

                // Every link is reset to blue first. The last switch then paints only the current
                // view's link red, so no red from an earlier view stays behind.
                linkContent_Global_Tsunami_Detail_Report.LinkColor = Color.Blue;
                linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.LinkColor = Color.Blue;
                linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.LinkColor = Color.Blue;
                linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.LinkColor = Color.Blue;
                linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.LinkColor = Color.Blue;
                linkContent_Global_Tsunami_Detail_News.LinkColor = Color.Blue;

                // Highlights the activity list entry stored in
                // m_iCurrentPosition_Global_Tsunami_Activity.
                Content_Activity_SetSelected(m_iCurrentPosition_Global_Tsunami_Activity);

                // The extra link is hidden by default. Only the Report and News cases show it
                // again, so image views leave it hidden.
                linkContent_AdditionalInfo.Text = "";
                linkContent_AdditionalInfo.Visible = false;

                switch (m_iCurrentPosition_Global_Tsunami_Detail)
                {
                    case enumCurrentPosition_Global_Tsunami_Details.Report:
                        {
                            // URL blocks are cut off before the text is shown. The WCATWC heading
                            // is searched first, then the PTWC one, and everything from the
                            // heading on is replaced by one g_LF. Example: a heading found at
                            // index 850 keeps characters 0 to 849 plus g_LF. This trims the shared
                            // m_sData_Report itself.
                            iCnt = m_sData_Report.IndexOf("*** WCATWC URL");

                            if (iCnt == -1)
                            {
                                iCnt = m_sData_Report.IndexOf("*** PTWC URL");
                            }

                            if (iCnt >= 0)
                            {
                                m_sData_Report = Program.SubString_Left(m_sData_Report, iCnt) + Program.g_LF;
                            }

                            // Control.Invoke runs Content_Report_Format on the thread that owns
                            // the form's handle and waits for it before the extra link is set up.
                            this.Invoke((Delegate_Action_OneParam_String)Content_Report_Format, m_sData_Report);

                            linkContent_AdditionalInfo.Text = "Tsunami alert levels";
                            // 'Tsunami alert levels' is exactly 20 characters, so LinkArea(0, 20)
                            // makes the whole text clickable. If the text is changed, the length
                            // here must be changed with it.
                            linkContent_AdditionalInfo.LinkArea = new LinkArea(0, 20);
                            linkContent_AdditionalInfo.Tag = "Tsunami";
                            linkContent_AdditionalInfo.Visible = true;

                            break;
                        }

                    case enumCurrentPosition_Global_Tsunami_Details.News:
                        {
                            // News is drawn by its own routine but gets the same extra link as
                            // Report.
                            Content_News();

                            linkContent_AdditionalInfo.Text = "Tsunami alert levels";
                            linkContent_AdditionalInfo.LinkArea = new LinkArea(0, 20);
                            linkContent_AdditionalInfo.Tag = "Tsunami";
                            linkContent_AdditionalInfo.Visible = true;

                            break;
                        }

                    default:
                        {
                            // Every image view lands here. In the report each image URL sits under
                            // a heading line, and the piece taken runs from just after that
                            // heading's line feed up to the next double line feed.
                            string sImageURL = "";

                            // The heading style is chosen once from the whole report. If any
                            // WCATWC URL heading exists, the selected image is looked up with that
                            // prefix; otherwise the PTWC prefix is used.
                            if (m_sData_Report.Contains("*** WCATWC URL"))
                            {
                                switch (m_iCurrentPosition_Global_Tsunami_Detail)
                                {
                                    case enumCurrentPosition_Global_Tsunami_Details.Image1_EventOrigin_WideView:
                                        {
                                            sImageURL = Program.SubString_ExtractPiece(m_sData_Report, "*** WCATWC URL - EVENT ORIGIN (WIDE) ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);

                                            break;
                                        }

                                    case enumCurrentPosition_Global_Tsunami_Details.Image2_EventOrigin_CloseView:
                                        {
                                            sImageURL = Program.SubString_ExtractPiece(m_sData_Report, "*** WCATWC URL - EVENT ORIGIN (CLOSEUP) ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);

                                            break;
                                        }

                                    case enumCurrentPosition_Global_Tsunami_Details.Image3_AffectedRegion:
                                        {
                                            sImageURL = Program.SubString_ExtractPiece(m_sData_Report, "*** WCATWC URL - AFFECTED REGION ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);

                                            break;
                                        }

                                    case enumCurrentPosition_Global_Tsunami_Details.Image4_TsunamiTravelTime:
                                        {
                                            sImageURL = Program.SubString_ExtractPiece(m_sData_Report, "*** WCATWC URL - TSUNAMI TRAVEL TIME ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);

                                            break;
                                        }
                                }

                                // An empty result is replaced with '.png', so
                                // Content_Image_Download never receives an empty string.
                                if (sImageURL.Length == 0)
                                {
                                    sImageURL = ".png";
                                }
                            }
                            else
                            {
                                // The PTWC style has cases for only three images.
                                // Image4_TsunamiTravelTime matches none of them, leaves sImageURL
                                // empty, and reaches Content_Image_Download as '.png'.
                                switch (m_iCurrentPosition_Global_Tsunami_Detail)
                                {
                                    case enumCurrentPosition_Global_Tsunami_Details.Image1_EventOrigin_WideView:
                                        {
                                            sImageURL = Program.SubString_ExtractPiece(m_sData_Report, "*** PTWC URL - EVENT ORIGIN (WIDE) ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);

                                            break;
                                        }

                                    case enumCurrentPosition_Global_Tsunami_Details.Image2_EventOrigin_CloseView:
                                        {
                                            sImageURL = Program.SubString_ExtractPiece(m_sData_Report, "*** PTWC URL - EVENT ORIGIN (CLOSEUP) ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);

                                            break;
                                        }

                                    case enumCurrentPosition_Global_Tsunami_Details.Image3_AffectedRegion:
                                        {
                                            sImageURL = Program.SubString_ExtractPiece(m_sData_Report, "*** PTWC URL - AFFECTED REGION ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);

                                            break;
                                        }
                                }

                                if (sImageURL.Length == 0)
                                {
                                    sImageURL = ".png";
                                }
                            }

                            Content_Image_Download(sImageURL);

                            break;
                        }
                }

                // This runs after the content is shown and after the fallback switch, so the red
                // link matches the view actually displayed.
                switch (m_iCurrentPosition_Global_Tsunami_Detail)
                {
                    case enumCurrentPosition_Global_Tsunami_Details.Report:
                        {
                            linkContent_Global_Tsunami_Detail_Report.LinkColor = m_oColor_Red;

                            break;
                        }

                    case enumCurrentPosition_Global_Tsunami_Details.Image1_EventOrigin_WideView:
                        {
                            linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.LinkColor = m_oColor_Red;

                            break;
                        }

                    case enumCurrentPosition_Global_Tsunami_Details.Image2_EventOrigin_CloseView:
                        {
                            linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.LinkColor = m_oColor_Red;

                            break;
                        }

                    case enumCurrentPosition_Global_Tsunami_Details.Image3_AffectedRegion:
                        {
                            linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.LinkColor = m_oColor_Red;

                            break;
                        }

                    case enumCurrentPosition_Global_Tsunami_Details.Image4_TsunamiTravelTime:
                        {
                            linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.LinkColor = m_oColor_Red;

                            break;
                        }

                    case enumCurrentPosition_Global_Tsunami_Details.News:
                        {
                            linkContent_Global_Tsunami_Detail_News.LinkColor = m_oColor_Red;

                            break;
                        }
                }
            }
                        catch (Exception oException)
            {
                // The error is passed on with a location text. The last argument is true only when
                // the form is not in taskbar mode.
                Program.HandleTheError("frmMain - Content_Global_Tsunami_Details", oException, !m_bIsTaskbarMode);
            }

            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Shows the volcano view chosen by m_iCurrentPosition_Global_Volcano_Detail. When
        /// bAction_ListAllReports is true, the whole USER.Data_Global_Volcano text is shown and the
        /// group title carries the report count. When it is false, only the report headed by
        /// m_sCurrentPosition_Global_Volcano_ReportHeader is cut out, and the Photo and GoogleEarth
        /// links can be enabled.
        /// </summary>
        private void Content_Global_Volcano_Detail(bool bAction_ListAllReports)
        {

            this.Cursor = Cursors.WaitCursor;

            try
            {
                string sImageURL = "";
                string sVolcanoNumber = "";
                // Heading of the photo URL block. It serves both to enable the Photo link and as
                // the start marker when the photo URL is extracted.
                string sCheckFor = "*** Smithsonian URL - VOLCANO PHOTO ***";

                // Each call starts again from the full cached text, so trimming done to
                // m_sData_Report by an earlier call does not carry over.
                m_sData_Report = USER.Data_Global_Volcano;

                // The Report link is judged on the full text before a single report is cut out. It
                // therefore stays enabled even when the selected header finds nothing.
                linkContent_Global_Volcano_Detail_Report.Links[0].Enabled = m_sData_Report.Length > 0;

                if (!bAction_ListAllReports)
                {
                    // In single mode the section runs from the header to the next '___' separator.
                    // The extra link is hidden here, and only the Report and News cases show it
                    // again.
                    m_sData_Report = Program.SubString_ExtractPiece(m_sData_Report, m_sCurrentPosition_Global_Volcano_ReportHeader, "___", false);

                    linkContent_AdditionalInfo.Text = "";
                    linkContent_AdditionalInfo.Visible = false;
                }

                if (bAction_ListAllReports)
                {
                    // The title is five spaces plus the count plus the label; for example, a count
                    // of 12 gives '     12 Volcano reports'. The same string is kept in
                    // m_sGlobal_Volcano_SelectedTitle.
                    gbContent_Global_Volcano_Details.Text = new string(' ', 5) + USER.Data_Global_Volcano_Count + " Volcano reports";
                    m_sGlobal_Volcano_SelectedTitle = gbContent_Global_Volcano_Details.Text;
                }
                else
                {
                    // In single mode the title is set from the extracted report text itself.
                    Content_Activity_SetTitle(m_sData_Report, true);
                }

                // Both links are off in list-all mode. GoogleEarth also needs
                // Program.GoogleEarth_IsInstalled to return true and a 'volcano.cfm?vn=' reference
                // in the report, because the volcano number is read from that reference later.
                linkContent_Global_Volcano_Detail_Photo.Links[0].Enabled = (false == bAction_ListAllReports) && m_sData_Report.Contains(sCheckFor);
                linkContent_Global_Volcano_Detail_GoogleEarth.Links[0].Enabled = (false == bAction_ListAllReports) && Program.GoogleEarth_IsInstalled() && m_sData_Report.Contains("volcano.cfm?vn=");

                // Colors are not reset when GoogleEarth is chosen. The link still red from the
                // previous view is what the final switch reads to restore the position.
                if (m_iCurrentPosition_Global_Volcano_Detail != enumCurrentPosition_Global_Volcano_Details.GoogleEarth)
                {
                    linkContent_Global_Volcano_Detail_News.LinkColor = Color.Blue;
                    linkContent_Global_Volcano_Detail_Report.LinkColor = Color.Blue;
                    linkContent_Global_Volcano_Detail_Image1_Map.LinkColor = Color.Blue;
                    linkContent_Global_Volcano_Detail_Photo.LinkColor = Color.Blue;
                }

                // In list-all mode no activity entry is highlighted.
                if (!bAction_ListAllReports)
                {
                    Content_Activity_SetSelected(m_iCurrentPosition_Global_Volcano_Activity);
                }


                switch (m_iCurrentPosition_Global_Volcano_Detail)
                {
                    case enumCurrentPosition_Global_Volcano_Details.Report:
                        {

                            // Strips every URL block so that only text remains. Each pass takes
                            // the piece starting at a line feed plus '*** ' and removes every copy
                            // of it with Replace; the loop ends when no piece is found. In
                            // list-all mode '___' plus a line feed is the end marker, which bounds
                            // each piece at the next report separator. In single mode the end
                            // marker is empty.
                            while (true)
                            {
                                string sReservedForListAll = "";

                                if (bAction_ListAllReports)
                                {
                                    sReservedForListAll = "___" + Program.g_LF;
                                }
                                sImageURL = Program.SubString_ExtractPiece(m_sData_Report, (Program.g_LF + "*** "), sReservedForListAll, false);

                                if (sImageURL.Length == 0)
                                {
                                    break;
                                }

                                m_sData_Report = m_sData_Report.Replace(sImageURL, "");
                            }

                            if (m_sData_Report.Length > 0)
                            {

                                // If the text starts with two line feeds, the first character is
                                // dropped. For example, line feed, line feed, 'Text' becomes line
                                // feed, 'Text'.
                                if (Program.SubString_Left(m_sData_Report, 2) == Program.g_LF + Program.g_LF)
                                {
                                    m_sData_Report = Program.SubString_Right(m_sData_Report, m_sData_Report.Length - 1);
                                }

                                this.Invoke((Delegate_Action_OneParam_String)Content_Report_Format, m_sData_Report);
                            }
                            else
                            {
                                // Content_Report_Format is called with an empty string when
                                // nothing is left, so it runs in both branches.
                                this.Invoke((Delegate_Action_OneParam_String)Content_Report_Format, "");
                            }

                            linkContent_AdditionalInfo.Text = "Volcano activity levels";
                            // 'Volcano activity levels' is 23 characters, so LinkArea(0, 23)
                            // covers the whole text. The length must follow any change to the
                            // text.
                            linkContent_AdditionalInfo.LinkArea = new LinkArea(0, 23);
                            linkContent_AdditionalInfo.Tag = "Volcano_Global";
                            linkContent_AdditionalInfo.Visible = true;

                            break;
                        }

                    case enumCurrentPosition_Global_Volcano_Details.Photo:
                        {
                            // The photo URL is the line after the photo heading, up to the next
                            // line feed. A missing heading gives '.png', as in the tsunami image
                            // views.
                            sImageURL = Program.SubString_ExtractPiece(m_sData_Report, (sCheckFor + Program.g_LF), Program.g_LF, true);

                            if (sImageURL.Length == 0)
                            {
                                sImageURL = ".png";
                            }

                            Content_Image_Download(sImageURL);

                            break;
                        }

                    case enumCurrentPosition_Global_Volcano_Details.GoogleEarth:
                        {
                            // The name is the part of the group box title after ' - ', and the
                            // number is the text after 'volcano.cfm?vn=' up to the line end.
                            // Example: name 'Abc' and number '123' give
                            // 'Volcano_Abc_123_SmithsonianGVP.kml'.
                            string sVolcanoName = Program.SubString_ExtractPiece(gbContent_Global_Volcano_Details.Text, " - ", "", true);
                            sVolcanoNumber = Program.SubString_ExtractPiece(m_sData_Report, "volcano.cfm?vn=", Program.g_LF, true);
                            string sVolcanoDataFileName = "Volcano_" + sVolcanoName + "_" + sVolcanoNumber + "_SmithsonianGVP.kml";

                            // A file already saved under g_sPath_EA_ApplicationData_GoogleEarth is
                            // launched directly. Otherwise the download-and-launch routine runs
                            // through Invoke with the number and the file name.
                            if (System.IO.File.Exists(Program.g_sPath_EA_ApplicationData_GoogleEarth + sVolcanoDataFileName))
                            {
                                Program.GoogleEarth_Launch(sVolcanoDataFileName);
                            }
                            else
                            {
                                this.Invoke((Delegate_Action_TwoParams_String)Content_GoogleEarth_DownloadData_LaunchApp_Volcano, sVolcanoNumber, sVolcanoDataFileName);
                            }

                            break;
                        }

                    case enumCurrentPosition_Global_Volcano_Details.News:
                        {
                            // News has its own routine and shows the same extra link as Report.
                            Content_News();

                            linkContent_AdditionalInfo.Text = "Volcano activity levels";
                            linkContent_AdditionalInfo.LinkArea = new LinkArea(0, 23);
                            linkContent_AdditionalInfo.Tag = "Volcano_Global";
                            linkContent_AdditionalInfo.Visible = true;

                            break;
                        }
                }


                switch (m_iCurrentPosition_Global_Volcano_Detail)
                {
                    case enumCurrentPosition_Global_Volcano_Details.Report:
                        {
                            linkContent_Global_Volcano_Detail_Report.LinkColor = m_oColor_Red;
                            // In list-all mode the ListAll link is painted red as well.
                            if (bAction_ListAllReports)
                            {
                                linkContent_ListAll.LinkColor = m_oColor_Red;
                            }

                            break;
                        }

                    case enumCurrentPosition_Global_Volcano_Details.Photo:
                        {
                            linkContent_Global_Volcano_Detail_Photo.LinkColor = m_oColor_Red;

                            break;
                        }

                    case enumCurrentPosition_Global_Volcano_Details.GoogleEarth:
                        {
                            // GoogleEarth is not kept as the position. It switches back to the
                            // view whose link is still red, checked in the order Report, Photo,
                            // News. If none of them is red, the position stays GoogleEarth.
                            if (linkContent_Global_Volcano_Detail_Report.LinkColor == m_oColor_Red)
                            {
                                m_iCurrentPosition_Global_Volcano_Detail = enumCurrentPosition_Global_Volcano_Details.Report;
                            }
                            else if (linkContent_Global_Volcano_Detail_Photo.LinkColor == m_oColor_Red)
                            {
                                m_iCurrentPosition_Global_Volcano_Detail = enumCurrentPosition_Global_Volcano_Details.Photo;
                            }
                            else if (linkContent_Global_Volcano_Detail_News.LinkColor == m_oColor_Red)
                            {
                                m_iCurrentPosition_Global_Volcano_Detail = enumCurrentPosition_Global_Volcano_Details.News;
                            }

                            break;
                        }

                    case enumCurrentPosition_Global_Volcano_Details.News:
                        {
                            linkContent_Global_Volcano_Detail_News.LinkColor = m_oColor_Red;

                            break;
                        }
                }

            }
                        catch (Exception oException)
            {
                // The error is passed on with a location text. Its last argument is true only
                // outside taskbar mode.
                Program.HandleTheError("frmMain - Content_Global_Volcano_Details", oException, !m_bIsTaskbarMode);
            }


            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Prepares the tropical weather outlook screen for the region in
        /// m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option. It sets the screen position,
        /// clears the per-view image URLs, and cuts the region's outlook out of
        /// USER.Data_Global_Tropical_WeatherOutlook. It then enables links and up to four invest
        /// names from that text, adjusts the detail position, and swaps the cyclone group box for
        /// the outlook group boxes. It draws no report or image and does not change the cursor.
        /// </summary>
        private void Content_Global_Tropical_Outlook_Option()
        {

            try
            {
                m_iCurrentPosition_Global_Tropical_Screen = enumCurrentPosition_Global_Tropical_Screen.TropicalWeatherOutlook;

                // The six image-change URLs are emptied so that none carries over from the
                // previous tropical screen.
                m_sURL_Global_Tropical_Outlook_Image_Change_NHC = "";
                m_sURL_Global_Tropical_Cyclone_Image_Change_Tracking_WeatherUnderground = "";
                m_sURL_Global_Tropical_Cyclone_Image_Change_ComputerModels_WeatherUnderground = "";
                m_sURL_Global_Tropical_Cyclone_Image_Change_Winds_WeatherUnderground = "";
                m_sURL_Global_Tropical_Cyclone_Image_Change_StormHistory_WeatherUnderground = "";
                m_sURL_Global_Tropical_Cyclone_Image_Change_Satellite_WeatherUnderground = "";

                string sAgency = "";
                string sRegionEnglish = "";

                // Maps the region to the agency and region name that appear in the outlook header.
                // An option not listed here leaves both strings empty.
                switch (m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option)
                {
                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.NorthAtlantic:
                        {
                            sAgency = "National Hurricane Center";
                            sRegionEnglish = "North Atlantic";
                            break;
                        }
                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.EasternPacific:
                        {
                            sAgency = "National Hurricane Center";
                            sRegionEnglish = "Eastern Pacific";
                            break;
                        }
                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.CentralPacific:
                        {
                            sAgency = "Central Pacific Hurricane Center";
                            sRegionEnglish = "Central Pacific";
                            break;
                        }
                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.WesternPacific:
                        {
                            sAgency = "Joint Typhoon Warning Center";
                            sRegionEnglish = "Western Pacific";
                            break;
                        }
                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.SouthPacific:
                        {
                            sAgency = "Joint Typhoon Warning Center";
                            sRegionEnglish = "South Pacific";
                            break;
                        }
                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.IndianOcean:
                        {
                            sAgency = "Joint Typhoon Warning Center";
                            sRegionEnglish = "Indian Ocean";
                            break;
                        }
                }

                string sReportTitle = "Tropical Weather Outlook";
                // The header must match the cached text exactly, including tabs and the upper-case
                // region. For NorthAtlantic it is: line feed, 'Tropical Weather Outlook', two line
                // feeds, 'SUMMARY:', tab, 'National Hurricane Center', line feed, two tabs, then
                // 'Tropical Weather Outlook for the NORTH ATLANTIC'.
                string sReportStart = Program.g_LF + sReportTitle + Program.g_LF + Program.g_LF + "SUMMARY:" + Program.g_TAB + sAgency + Program.g_LF + Program.g_TAB + Program.g_TAB + sReportTitle + " for the " + sRegionEnglish.ToUpper();

                string sData_Report = USER.Data_Global_Tropical_WeatherOutlook;
                // When the cached text contains the '___' separator it is the end marker;
                // otherwise an empty end marker is passed.
                if (sData_Report.IndexOf("___") >= 0)
                {
                    sData_Report = Program.SubString_ExtractPiece(sData_Report, sReportStart, "___", false);
                }
                else
                {
                    sData_Report = Program.SubString_ExtractPiece(sData_Report, sReportStart, "", false);
                }
                // The Outlook link is always enabled, even when no section was found. Every other
                // link needs its own heading text inside the extracted section.
                linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.Links[0].Enabled = true;
                linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.Links[0].Enabled = sData_Report.IndexOf(Program.g_LF + "Tropical Weather Discussion" + Program.g_LF + Program.g_LF) >= 0;
                linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.Links[0].Enabled = sData_Report.IndexOf("*** Tropical Outlook Map 1 Image URL ***") >= 0;
                linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.Links[0].Enabled = sData_Report.IndexOf("*** Tropical Outlook Map 2 Image URL ***") >= 0;
                linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.Links[0].Enabled = sData_Report.IndexOf("*** Tropical Outlook Satellite 1 Image URL ***") >= 0;
                linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.Links[0].Enabled = sData_Report.IndexOf("*** Tropical Outlook Satellite 2 Image URL ***") >= 0;

                // Invest names come from a heading like '*** NORTH ATLANTIC: Tropical Invest 1
                // ***' and are read from the next line, up to its line feed.
                string sStormCycloneName = Program.SubString_ExtractPiece(sData_Report, (("*** " + sRegionEnglish.ToUpper()) + ": Tropical Invest 1 ***" + Program.g_LF), Program.g_LF, true);
                // Invest 1 is always visible. Without a name it shows 'None' in regular black at x
                // 266; with a name it shows bold yellow on dim gray at x 268. Its image links
                // appear only when there is a name.
                if (sStormCycloneName.Length == 0)
                {
                    linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.BackColor = Color.Transparent;
                    linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.ForeColor = Color.Black;
                    linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.Font = new Font("Verdana", 9F, FontStyle.Regular);
                    linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.Location = new Point(266, 27);
                    linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.Text = "None";
                }
                else
                {
                    linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.BackColor = Color.DimGray;
                    linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.ForeColor = Color.Yellow;
                    linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.Font = new Font("Verdana", 9F, FontStyle.Bold);
                    linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.Location = new Point(268, 27);
                    linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.Text = sStormCycloneName;
                }
                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.Visible = true;
                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.Visible = sStormCycloneName.Length > 0;
                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.Visible = sStormCycloneName.Length > 0;

                // Invests 2 to 4 are hidden, together with their image links, when no name is
                // found. Unlike invest 1, their font and colors are not changed here.
                sStormCycloneName = Program.SubString_ExtractPiece(sData_Report, (("*** " + sRegionEnglish.ToUpper()) + ": Tropical Invest 2 ***" + Program.g_LF), Program.g_LF, true);
                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Name.Text = sStormCycloneName;
                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Name.Visible = sStormCycloneName.Length > 0;
                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.Visible = sStormCycloneName.Length > 0;
                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.Visible = sStormCycloneName.Length > 0;

                sStormCycloneName = Program.SubString_ExtractPiece(sData_Report, (("*** " + sRegionEnglish.ToUpper()) + ": Tropical Invest 3 ***" + Program.g_LF), Program.g_LF, true);
                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Name.Text = sStormCycloneName;
                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Name.Visible = sStormCycloneName.Length > 0;
                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.Visible = sStormCycloneName.Length > 0;
                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.Visible = sStormCycloneName.Length > 0;

                sStormCycloneName = Program.SubString_ExtractPiece(sData_Report, (("*** " + sRegionEnglish.ToUpper()) + ": Tropical Invest 4 ***" + Program.g_LF), Program.g_LF, true);
                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Name.Text = sStormCycloneName;
                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Name.Visible = sStormCycloneName.Length > 0;
                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.Visible = sStormCycloneName.Length > 0;
                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.Visible = sStormCycloneName.Length > 0;

                // Moves the detail position off a view the new region lacks: Discussion falls back
                // to Outlook, Image2 to Image1, and Image4 to Image3. Image1, Image3 and Report1
                // are kept even when their links are disabled. Any invest image view is always
                // reset to Outlook.
                switch (m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail)
                {
                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Report2_Discussion:
                        {
                            if (!linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.Links[0].Enabled)
                            {
                                m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Report1_Outlook;
                            }
                            break;
                        }

                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image2_Map:
                        {
                            if (!linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.Links[0].Enabled)
                            {
                                m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image1_Map;
                            }
                            break;
                        }

                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image4_Satellite:
                        {
                            if (!linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.Links[0].Enabled)
                            {
                                m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image3_Satellite;
                            }
                            break;
                        }

                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest1_Image_Models:
                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest1_Image_Satellite:
                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest2_Image_Models:
                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest2_Image_Satellite:
                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest3_Image_Models:
                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest3_Image_Satellite:
                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest4_Image_Models:
                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest4_Image_Satellite:
                        {
                            m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Report1_Outlook;
                            break;
                        }
                }

                // The cyclone details group is hidden and both outlook groups are shown. The
                // options group title is restyled in regular black with five leading spaces.
                gbContent_Global_Tropical_Cyclone_Details.Visible = false;

                gbContent_Global_Tropical_Outlook_Options.Font = new Font("Verdana", 8.25F, FontStyle.Regular);
                gbContent_Global_Tropical_Outlook_Options.ForeColor = Color.Black;
                gbContent_Global_Tropical_Outlook_Options.Text = new string(' ', 5) + "Tropical Regions";
                gbContent_Global_Tropical_Outlook_Options.Visible = true;

                gbContent_Global_Tropical_Outlook_Details.Visible = true;

            }
                        catch (Exception oException)
            {
                // The error is passed on with a location text. Its last argument is true only
                // outside taskbar mode.
                Program.HandleTheError("frmMain - Content_Global_Tropical_Outlook_Option", oException, !m_bIsTaskbarMode);
            }

        }

    }
}
