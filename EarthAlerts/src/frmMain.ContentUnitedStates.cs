/*
 * Builds the United States section of the main form. Content_UnitedStates lays out and fills
 * whichever screen m_iCurrentPosition_Screen_UnitedStates names.
 * Content_UnitedStates_SevereWeather_Option fills the activity list for the chosen Severe Weather
 * option. Both split the delimited report text held on USER into activity items through
 * Content_Activity_AddItem, keyed as 'number|title', and record the first or selected item in the
 * m_iCurrentPosition and m_sCurrentPosition fields before a detail method shows it.
 * Content_UnitedStates sets the Severe Weather option field before calling the option method,
 * which reads it; an exception in either method goes to Program.HandleTheError and ends the rest
 * of that setup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EarthAlerts
{
    public partial class frmMain : Form
    {

        /// <summary>
        /// Resets the content area, then for the current United States screen places its group
        /// boxes, fills the activity list and info links, and either selects the first activity
        /// record or shows a no-activity message. Volcano and Landslide read their entries from
        /// USER data here, while Severe Weather and Fire pass the list work to their option
        /// methods.
        /// </summary>
        private void Content_UnitedStates()
        {
            try
            {
                // Runs before any screen is built so each branch starts from the reset content
                // area and only sets the controls it uses.
                Content_ResetEverything();
                // Headers and selected titles are blanked so a value kept from an earlier visit is
                // not taken as the current record; the branches below set a header again only when
                // they find at least one record.
                m_sCurrentPosition_UnitedStates_SevereWeather_ReportHeader = "";
                m_sCurrentPosition_UnitedStates_Volcano_ReportHeader = "";
                m_sCurrentPosition_UnitedStates_Fire_ReportHeader = "";
                m_sCurrentPosition_UnitedStates_Fire_ReportHeader = "";
                m_sUnitedStates_SevereWeather_SelectedTitle = "";
                m_sUnitedStates_Volcano_SelectedTitle = "";
                m_sUnitedStates_Landslide_SelectedTitle = "";

                // Only these four screens are handled; any other value leaves the content area as
                // reset.
                switch (m_iCurrentPosition_Screen_UnitedStates)
                {
                    // Severe Weather
                    case enumCurrentPosition_Screen_UnitedStates.SevereWeather:
                        {
                            // The three group boxes are stacked at x = 5, each placed at the Top
                            // plus Height of the box above, so a change in one box's size moves
                            // everything below it. Example: options at Top 40 with Height 60 put
                            // the details box at Top 100.
                            gbContent_UnitedStates_SevereWeather_Options.Location = m_oLocation_Content_OptionsDetails;
                            gbContent_UnitedStates_SevereWeather_Details.Location = new Point(5, gbContent_UnitedStates_SevereWeather_Options.Top + gbContent_UnitedStates_SevereWeather_Options.Height);
                            gbContent_Activity.Location = new Point(5, gbContent_UnitedStates_SevereWeather_Details.Top + gbContent_UnitedStates_SevereWeather_Details.Height);

                            // The option is set before the call because
                            // Content_UnitedStates_SevereWeather_Option picks its list, link
                            // states and highlight from this field; false asks for the normal
                            // list, not the full watch report.
                            m_iCurrentPosition_UnitedStates_SevereWeather_Option = enumCurrentPosition_UnitedStates_SevereWeather_Options.Active;
                            Content_UnitedStates_SevereWeather_Option(false);
                            gbContent_UnitedStates_SevereWeather_Options.Visible = true;
                            gbContent_UnitedStates_SevereWeather_Details.Visible = true;

                            gbContent_Activity.Visible = true;

                            // The caption goes in Text while Tag carries the address the link
                            // stands for.
                            linkContent_InfoUrl2.Text = "NWS - Storm Prediction Center";
                            linkContent_InfoUrl2.Tag = UPDATER.URL_Info_NWS_StormPredictionCenter;
                            linkContent_InfoUrl2.Visible = true;
                            break;
                        }
                    // Volcano
                    case enumCurrentPosition_Screen_UnitedStates.Volcano:
                        {
                            // Volcano has no options box, so the details box takes the options
                            // position and the activity box goes directly under it.
                            gbContent_UnitedStates_Volcano_Details.Location = m_oLocation_Content_OptionsDetails;

                            gbContent_Activity.Location = new Point(5, gbContent_UnitedStates_Volcano_Details.Top + gbContent_UnitedStates_Volcano_Details.Height);

                            // Both rich text boxes and the primary picture box get the same
                            // location, so they overlap in one report area.
                            rtbContent1.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
                            rtbContent1.Size = m_oSize_Content_Reports_TsunamiVolcanoLandslideFire;
                            rtbContent2.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
                            rtbContent2.Size = m_oSize_Content_Reports_TsunamiVolcanoLandslideFire;
                            pbContent_Primary.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;

                            // Counts accepted entries; it numbers the activity keys, and if it
                            // stays 0 the no-activity path below is taken.
                            int iCount = 0;

                            if (USER.Data_UnitedStates_Volcano_Count > 0)
                            {
                                string _USER_Data_UnitedStates_Volcano = "";
                                string _Entry = "";
                                string _EntryList = "";
                                Color _Color = new Color();

                                // Five passes over the same data, one per alert level from Red
                                // down to Unassigned, so the list comes out ordered by severity:
                                // every Red entry is added before any Orange one, and so on.
                                for (int i = 1; i <= 5; i++)
                                {
                                    // Each pass starts again from the full text because the
                                    // previous pass removed its entries from the working copy.
                                    _USER_Data_UnitedStates_Volcano = USER.Data_UnitedStates_Volcano;

                                    while (true)
                                    {
                                        // Entries end with '___', which is appended back so the
                                        // exact entry text can later be removed with Replace; the
                                        // last entry may have no separator, so it is requested
                                        // with an empty end marker.
                                        if (_USER_Data_UnitedStates_Volcano.Contains("___"))
                                        {
                                            _Entry = Program.SubString_ExtractPiece(_USER_Data_UnitedStates_Volcano, Program.g_LF, "___", false) + "___";
                                        }
                                        else
                                        {
                                            _Entry = Program.SubString_ExtractPiece(_USER_Data_UnitedStates_Volcano, Program.g_LF, "", false); // last entry
                                        }

                                        // An empty result or a lone separator means the working
                                        // copy has no more entries for this pass.
                                        if (_Entry.Length == 0 | _Entry == "___")
                                            break;

                                        // Removing the entry is what moves the loop forward;
                                        // Replace removes every identical copy, so a repeated
                                        // entry is read only once per pass.
                                        _USER_Data_UnitedStates_Volcano = _USER_Data_UnitedStates_Volcano.Replace(_Entry, "");

                                        bool bOK = false;
                                        // The title is the part of the entry before 'STATUS:'.
                                        int _TitleLength = _Entry.IndexOf("STATUS:");
                                        string _Title = Program.SubString_Left(_Entry, _TitleLength);
                                        // _TitleReport is the text requested from the first line
                                        // feed to the first blank line; it is both the activity
                                        // caption and the key for spotting duplicates.
                                        string _TitleReport = Program.SubString_ExtractPiece(_Entry, Program.g_LF, Program.g_LF + Program.g_LF, true);
                                        // The status is upper-cased so the level tests below match
                                        // whatever letter case the source uses.
                                        string _Status = Program.SubString_ExtractPiece(_Entry, "STATUS:", Program.g_LF + Program.g_LF).ToUpper();

                                        // Only the branch for the current pass can accept an
                                        // entry. Example: a status containing '= WATCH' fails the
                                        // Red test in pass 1 and is accepted in pass 2 with
                                        // m_oColor_Orange.
                                        switch (i)
                                        {
                                            case 1: // Red
                                                {
                                                    // Either the colour word or its matching alert word
                                                    // selects the level; the single '|' evaluates both
                                                    // tests.
                                                    if (_Status.Contains("= RED") | _Status.Contains("= WARNING"))
                                                    {
                                                        _Color = m_oColor_Red;
                                                        bOK = true;
                                                    }
                                                    break;
                                                }

                                            case 2: // Orange
                                                {
                                                    if (_Status.Contains("= ORANGE") | _Status.Contains("= WATCH"))
                                                    {
                                                        _Color = m_oColor_Orange;
                                                        bOK = true;
                                                    }
                                                    break;
                                                }

                                            case 3: // Yellow
                                                {
                                                    if (_Status.Contains("= YELLOW") | _Status.Contains("= ADVISORY"))
                                                    {
                                                        _Color = m_oColor_Yellow;
                                                        bOK = true;
                                                    }
                                                    break;
                                                }

                                            case 4: // Green
                                                {
                                                    if (_Status.Contains("= GREEN") | _Status.Contains("= NORMAL"))
                                                    {
                                                        _Color = m_oColor_Green;
                                                        bOK = true;
                                                    }
                                                    break;
                                                }

                                            // Unassigned entries are checked last and drawn in
                                            // light gray.
                                            case 5: // Unassigned
                                                {
                                                    if (_Status.Contains("= UNASSIGNED"))
                                                    {
                                                        _Color = m_oColor_GrayLight;
                                                        bOK = true;
                                                    }
                                                    break;
                                                }
                                        }

                                        // _EntryList collects every accepted caption, so an entry
                                        // whose caption was already accepted in this or an earlier
                                        // pass is rejected, and an entry that matches two levels
                                        // is listed only once. IndexOf is a substring test, so an
                                        // empty caption, or one contained in an earlier caption,
                                        // is always rejected.
                                        if (_EntryList.IndexOf(_TitleReport) >= 0)
                                        {
                                            bOK = false;
                                        }
                                        else if (bOK)
                                        {
                                            _EntryList += _TitleReport;
                                        }

                                        if (bOK)
                                        {
                                            // The first accepted entry is the most severe one
                                            // found, and it becomes the report header.
                                            iCount += 1;
                                            if (iCount == 1)
                                            {
                                                m_sCurrentPosition_UnitedStates_Volcano_ReportHeader = _Title;
                                            }

                                            // The key is the running count, '|' and the title;
                                            // with two accepted entries the keys start '1|' and
                                            // '2|'.
                                            Content_Activity_AddItem(_Color, iCount + "|" + _Title, _TitleReport);
                                        }

                                        _USER_Data_UnitedStates_Volcano = _USER_Data_UnitedStates_Volcano.Replace(_Entry, "");
                                    }
                                }
                            }

                            // Activity Record #1 or no Activity
                            m_iCurrentPosition_UnitedStates_Volcano_Detail = enumCurrentPosition_UnitedStates_Volcano_Details.Report;
                            // With any entry, record 1 is selected and shown by
                            // Content_UnitedStates_Volcano_Detail; otherwise the report link is
                            // highlighted and the photo, webcam and Google Earth links are
                            // disabled.
                            if (iCount > 0)
                            {
                                m_iCurrentPosition_UnitedStates_Volcano_Activity = 1;
                                Content_UnitedStates_Volcano_Detail();
                            }
                            else
                            {
                                linkContent_UnitedStates_Volcano_Detail_Report.LinkColor = m_oColor_Red;

                                linkContent_UnitedStates_Volcano_Detail_Photo.Links[0].Enabled = false;
                                linkContent_UnitedStates_Volcano_Detail_Webcam1.Links[0].Enabled = false;
                                linkContent_UnitedStates_Volcano_Detail_Webcam2.Links[0].Enabled = false;
                                linkContent_UnitedStates_Volcano_Detail_GoogleEarth.Links[0].Enabled = false;

                                lblContent_NoActivity.Text = "No Volcano activity reports";
                                lblContent_NoActivity.Visible = true;

                                linkContent_AdditionalInfo.Text = "Volcano alert levels";
                                // LinkArea(0, 20) covers the whole 20-character caption, so all of
                                // it is clickable.
                                linkContent_AdditionalInfo.LinkArea = new LinkArea(0, 20);
                                linkContent_AdditionalInfo.Tag = "Volcano_UnitedStates";
                                linkContent_AdditionalInfo.Visible = true;
                            }

                            // The details and activity boxes are shown on both paths, after
                            // filling.
                            gbContent_UnitedStates_Volcano_Details.Visible = true;

                            gbContent_Activity.Visible = true;

                            linkContent_InfoUrl1.Text = "USGS Volcano Hazards Program";
                            linkContent_InfoUrl1.Tag = UPDATER.URL_Info_USGS_VolcanoHazardsProgram;
                            linkContent_InfoUrl1.Visible = true;

                            linkContent_InfoUrl2.Text = "Smithsonian Global Volcanism Program";
                            linkContent_InfoUrl2.Tag = UPDATER.URL_Info_SmithsonianGlobalVolcanismProgram;
                            linkContent_InfoUrl2.Visible = true;

                            linkContent_InfoUrl3.Text = "Volcano World";
                            linkContent_InfoUrl3.Tag = UPDATER.URL_Info_VolcanoWorld;
                            linkContent_InfoUrl3.Visible = true;
                            break;
                        }
                    // Fire
                    case enumCurrentPosition_Screen_UnitedStates.Fire:
                        {
                            // Fire builds its layout through Content_UnitedStates_Fire_Option,
                            // starting on the activity overview; only the three info links are set
                            // here.
                            m_iCurrentPosition_UnitedStates_Fire_Option = enumCurrentPosition_UnitedStates_Fire_Options.FireActivityOverview;
                            Content_UnitedStates_Fire_Option();

                            linkContent_InfoUrl1.Text = "National Interagency Fire Center";
                            linkContent_InfoUrl1.Tag = UPDATER.URL_Info_NationalInteragencyFireCenter;
                            linkContent_InfoUrl1.Visible = true;

                            linkContent_InfoUrl2.Text = "U.S. Forest Service";
                            // The forest service base address gets 'fire/' appended, while the
                            // other links use their addresses unchanged.
                            linkContent_InfoUrl2.Tag = UPDATER.URL_Info_UnitedStates_ForestService + "fire/";
                            linkContent_InfoUrl2.Visible = true;

                            linkContent_InfoUrl3.Text = "NWS - Storm Prediction Center";
                            linkContent_InfoUrl3.Tag = UPDATER.URL_Info_NWS_StormPredictionCenter;
                            linkContent_InfoUrl3.Visible = true;
                            break;
                        }
                    // Landslide
                    case enumCurrentPosition_Screen_UnitedStates.Landslide:
                        {
                            // As for Volcano, details take the options position and the activity
                            // box sits directly below.
                            gbContent_UnitedStates_Landslide_Details.Location = m_oLocation_Content_OptionsDetails;

                            gbContent_Activity.Location = new Point(5, gbContent_UnitedStates_Landslide_Details.Top + gbContent_UnitedStates_Landslide_Details.Height);

                            rtbContent1.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
                            rtbContent1.Size = m_oSize_Content_Reports_TsunamiVolcanoLandslideFire;
                            rtbContent2.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
                            rtbContent2.Size = m_oSize_Content_Reports_TsunamiVolcanoLandslideFire;
                            pbContent_Primary.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;

                            int iCount = 0;

                            // Unlike Volcano, a single pass is made in source order and every
                            // entry is accepted, with one colour for all of them.
                            if (USER.Data_UnitedStates_Landslide_Count > 0)
                            {
                                string _USER_Data_UnitedStates_Landslide = "";
                                string _Entry = "";
                                string _Title = "";
                                string _TitleReport = "";
                                Color _Color = new Color();

                                _USER_Data_UnitedStates_Landslide = USER.Data_UnitedStates_Landslide;

                                // Data_UnitedStates_Landslide_Count bounds the loop; if the text
                                // holds fewer entries, the empty extraction below ends it early.
                                for (int i = 1; i <= USER.Data_UnitedStates_Landslide_Count; i++)
                                {
                                    if (_USER_Data_UnitedStates_Landslide.Contains("___"))
                                    {
                                        // The '___' separator is appended back so the exact entry
                                        // can be removed from the working copy at the end of the
                                        // loop.
                                        _Entry = Program.SubString_ExtractPiece(_USER_Data_UnitedStates_Landslide, Program.g_LF, "___", false) + "___";
                                    }
                                    else
                                    {
                                        _Entry = Program.SubString_ExtractPiece(_USER_Data_UnitedStates_Landslide, Program.g_LF, "", false); // last entry
                                    }

                                    if (_Entry.Length == 0)
                                        break;

                                    // The title is the text requested from the first line feed up
                                    // to 'DETAILS:'.
                                    _Title = Program.SubString_ExtractPiece(_Entry, Program.g_LF, "DETAILS:", false);
                                    // The caption is built from the 'ISSUED:' line: the piece
                                    // after ', ' is split at ' - ' into a date part and a
                                    // coordinate part. Example: if _D is 30 characters with ' - '
                                    // at index 10, the date is the first 10, the coordinate part
                                    // is the last 30 - 10 - 3 = 17 characters, and dropping its
                                    // last 4 leaves 13.
                                    string _D = Program.SubString_ExtractPiece(_Entry, "ISSUED:", Program.g_LF, true);
                                    _D = Program.SubString_ExtractPiece(_D, ", ", "", true);
                                    string _FD = Program.SubString_Left(_D, _D.IndexOf(" - "));
                                    // DateTime.Parse uses the current culture and throws
                                    // FormatException on text it cannot read; that exception
                                    // reaches the outer catch and ends the rest of this screen
                                    // setup.
                                    _FD = DateTime.Parse(_FD).ToString("MMM d yyyy");
                                    string _Coords = Program.SubString_Right(_D, _D.Length - _D.IndexOf(" - ") - 3);
                                    _Coords = Program.SubString_Left(_Coords, _Coords.Length - 4);
                                    _TitleReport = "Landslide Hazard" + Program.g_LF + _FD + Program.g_LF + _Coords;
                                    // Every landslide entry uses dark yellow, since no alert level
                                    // is read from the entry.
                                    _Color = m_oColor_YellowDark;

                                    iCount += 1;
                                    if (iCount == 1)
                                    {
                                        m_sCurrentPosition_UnitedStates_Landslide_ReportHeader = _Title;
                                    }

                                    Content_Activity_AddItem(_Color, iCount + "|" + _Title, _TitleReport);

                                    // Removing the entry lets the next iteration's extraction find
                                    // the following one.
                                    _USER_Data_UnitedStates_Landslide = _USER_Data_UnitedStates_Landslide.Replace(_Entry, "");
                                }
                            }

                            // Activity Record #1 or no Activity
                            m_iCurrentPosition_UnitedStates_Landslide_Detail = enumCurrentPosition_UnitedStates_Landslide_Details.Report;
                            // Same selection rule as Volcano: record 1 is shown when any entry was
                            // added.
                            if (iCount > 0)
                            {
                                m_iCurrentPosition_UnitedStates_Landslide_Activity = 1;
                                Content_UnitedStates_Landslide_Detail();
                            }
                            else
                            {
                                linkContent_UnitedStates_Landslide_Detail_Report.LinkColor = m_oColor_Red;
                                lblContent_NoActivity.Text = "No Landslide Hazard reports";
                                lblContent_NoActivity.Visible = true;
                                // The report area is formatted with empty text through
                                // Control.Invoke, which runs the delegate on the form's thread and
                                // waits for it to finish.
                                Invoke(new Delegate_Action_OneParam_String(Content_Report_Format), new object[] { "" });
                            }

                            gbContent_UnitedStates_Landslide_Details.Visible = true;

                            gbContent_Activity.Visible = true;

                            // Only the second info link is set for this screen.
                            linkContent_InfoUrl2.Text = "USGS Landslide Hazards Program";
                            linkContent_InfoUrl2.Tag = UPDATER.URL_Info_USGS_LandslideHazardsProgram;
                            linkContent_InfoUrl2.Visible = true;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // The method name and whether the form is not in taskbar mode are passed along
                // with the exception.
                Program.HandleTheError("frmMain - Content_UnitedStates", ex, !m_bIsTaskbarMode);
            }
        }

        /// <summary>
        /// Fills the Severe Weather activity list for
        /// m_iCurrentPosition_UnitedStates_SevereWeather_Option and sets the detail links and the
        /// option highlight. When bAction_ListAllReports is true it then shows every watch as one
        /// report and returns. Otherwise it restores the selected activity record and calls
        /// Content_UnitedStates_SevereWeather_Detail. The wait cursor set on entry is restored on
        /// both exits.
        /// </summary>
        private void Content_UnitedStates_SevereWeather_Option(bool bAction_ListAllReports)
        {
            // Stays true throughout, so the list-all branch below is taken whenever
            // bAction_ListAllReports is true.
            bool bCanViewSelectedItem = true;

            this.Cursor = Cursors.WaitCursor;
       
            try
            {
                bool bOK;

                // The watch count drives the Active list, its no-activity message, the report link
                // state and the 'List all' threshold.
                int iCount = USER.Data_UnitedStates_SevereWeather_Count;
                string _UBER = "", _T1 = "", _T2 = "", _Entry = "", _EntryTitle = "", _EntryReport = "";
                Color _Color = new Color();

                // The 'List all' link shows while listing all; otherwise it is hidden here and
                // shown again below only when there are more than 24 watches.
                linkContent_ListAll.Visible = bAction_ListAllReports;

                // Google Earth is offered for Active and Storm Reports only when it is installed,
                // and is disabled for every other option.
                switch (m_iCurrentPosition_UnitedStates_SevereWeather_Option)
                {
                    case enumCurrentPosition_UnitedStates_SevereWeather_Options.Active:
                    case enumCurrentPosition_UnitedStates_SevereWeather_Options.StormReports:
                        {
                            linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.Links[0].Enabled = Program.GoogleEarth_IsInstalled();
                            break;
                        }

                    default:
                        {
                            linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.Links[0].Enabled = false;
                            break;
                        }
                }

                // All three option links go back to blue and the activity list is cleared before
                // refilling, so only the current option ends up red and no items remain from the
                // previous option.
                linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.LinkColor = Color.Blue;
                linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.LinkColor = Color.Blue;
                linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.LinkColor = Color.Blue;
                Content_Activity_Reset();

                switch (m_iCurrentPosition_UnitedStates_SevereWeather_Option)
                {
                    case enumCurrentPosition_UnitedStates_SevereWeather_Options.Active:
                        {
                            if (iCount > 0)
                            {
                                // An overview item keyed 0 is added first, so watch items are
                                // numbered from 1.
                                Content_Activity_AddItem(m_oColor_GrayLight, "0|WU_WATCHES_WARNINGS_OVERVIEW", "U.S. Severe" + Program.g_LF + "Weather" + Program.g_LF + "overview");

                                _UBER = USER.Data_UnitedStates_SevereWeather_Watch;
                                int iActivity = 0;

                                // Two passes over the watch text: pass 1 adds watches whose report
                                // mentions TORNADO in red, and pass 2 adds the rest in dark
                                // yellow, so tornado watches are listed first. iActivity keeps
                                // counting across both passes.
                                for (int j = 1; j <= 2; j++)
                                {
                                    _T1 = _UBER;
                                    // Each pass reads at most 9 entries (i from 2 to 10); further
                                    // entries still count in iCount and appear in the full report.
                                    for (int i = 2; i <= 10; i++) // skip first SPC record (overview)
                                    {
                                        bOK = false;
                                        // Entries begin at a line feed followed by 'SPC '; the
                                        // '___' separator is appended back so the exact entry can
                                        // be removed, and the last entry is requested with no end
                                        // marker.
                                        _T2 = Program.g_LF + "SPC ";
                                        if (_T1.IndexOf("___") >= 0)
                                        {
                                            _Entry = Program.SubString_ExtractPiece(_T1, _T2, "___", false) + "___";
                                        }
                                        else
                                        {
                                            _Entry = Program.SubString_ExtractPiece(_T1, _T2, "", false);
                                        }
                                        if (_Entry.Length == 0)
                                            break;

                                        _T2 = Program.g_LF;
                                        string _D0 = "DETAILS:";
                                        _EntryTitle = Program.SubString_ExtractPiece(_Entry, _T2, _D0); // title + lf + First Area Risks

                                        _T2 = Program.g_LF;
                                        // The report is the text requested from the first line
                                        // feed to the first blank line; it decides the tornado
                                        // test and becomes the item caption.
                                        _EntryReport = Program.SubString_ExtractPiece(_Entry, _T2, Program.g_LF + Program.g_LF, true);

                                        // The area is the line after 'FOR PORTIONS OF'; without it
                                        // the area is 'United States'.
                                        string _Area = Program.SubString_ExtractPiece(_Entry, "FOR PORTIONS OF" + Program.g_LF, Program.g_LF, true);
                                        if (_Area.Length > 0)
                                        {
                                            // Lowered first because ToTitleCase leaves words
                                            // written entirely in capitals unchanged.
                                            _Area = _Area.ToLower();
                                            _Area = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(_Area);

                                            // The replacements lower joining words that
                                            // ToTitleCase capitalised; they need the surrounding
                                            // spaces, so a leading word stays capitalised.
                                            // Example: 'NORTHERN TEXAS AND OKLAHOMA' becomes
                                            // 'Northern Texas And Oklahoma', then 'Northern Texas
                                            // and Oklahoma'.
                                            _Area = _Area.Replace(" And ", " and ");
                                            _Area = _Area.Replace(" Of ", " of ");
                                            _Area = _Area.Replace("In The ", "In the ");
                                            _Area = _Area.Replace("Near The ", "Near the ");
                                            _Area = _Area.Replace("On The ", "On the ");
                                        }
                                        else
                                        {
                                            _Area = "United States";
                                        }

                                        // The key carries title, report and area in one string,
                                        // with '~~~' and '+++' between them.
                                        _EntryTitle = _EntryTitle + "~~~" + _EntryReport + "+++" + _Area;

                                        if (j == 1)
                                        {
                                            // Tornados Watch
                                            if (_EntryReport.ToUpper().Contains("TORNADO"))
                                            {
                                                _Color = m_oColor_Red;
                                                bOK = true;
                                            }
                                        }
                                        else
                                        {
                                            // Severe Thunderstorm Watch
                                            if (!_EntryReport.ToUpper().Contains("TORNADO"))
                                            {
                                                _Color = m_oColor_YellowDark;
                                                bOK = true;
                                            }
                                        }

                                        if (bOK)
                                        {
                                            iActivity += 1;
                                            Content_Activity_AddItem(_Color, iActivity + "|" + _EntryTitle, _EntryReport);
                                        }

                                        // Removing the entry from the working copy _T1 advances
                                        // the loop, while _UBER stays whole so pass 2 can read the
                                        // same entries again.
                                        _T1 = _T1.Replace(_Entry, ""); // remove this record from the working list
                                    }
                                }
                            }

                            break;
                        }
                    case enumCurrentPosition_UnitedStates_SevereWeather_Options.StormReports:
                        {
                            // Storm Reports and Outlooks are fixed gray items whose keys name the
                            // product to show; they do not depend on the watch count.
                            Content_Activity_AddItem(m_oColor_GrayLight, "1|SPC_SEVERE_WEATHER_STORM_REPORTS_TORNADO", "Tornado" + Program.g_LF + "Reports");
                            Content_Activity_AddItem(m_oColor_GrayLight, "2|SPC_SEVERE_WEATHER_STORM_REPORTS_WIND", "Wind" + Program.g_LF + "Reports");
                            Content_Activity_AddItem(m_oColor_GrayLight, "3|SPC_SEVERE_WEATHER_STORM_REPORTS_HAIL", "Hail" + Program.g_LF + "Reports");
                            break;
                        }
                    case enumCurrentPosition_UnitedStates_SevereWeather_Options.Outlooks:
                        {
                            Content_Activity_AddItem(m_oColor_GrayLight, "1|SPC_SEVERE_WEATHER_OUTLOOK_DAY1_THUNDERSTORM", "Thunderstorm");
                            Content_Activity_AddItem(m_oColor_GrayLight, "2|SPC_SEVERE_WEATHER_OUTLOOK_DAY1_TORNADO", "Tornado");
                            Content_Activity_AddItem(m_oColor_GrayLight, "3|SPC_SEVERE_WEATHER_OUTLOOK_DAY1_WIND", "Wind");
                            Content_Activity_AddItem(m_oColor_GrayLight, "4|SPC_SEVERE_WEATHER_OUTLOOK_DAY1_HAIL", "Hail");
                            Content_Activity_AddItem(m_oColor_GrayLight, "5|SPC_SEVERE_WEATHER_OUTLOOK_DAY2", "Severe Weather Outlook" + Program.g_LF + "(Day 2)");
                            Content_Activity_AddItem(m_oColor_GrayLight, "6|SPC_SEVERE_WEATHER_OUTLOOK_DAY3", "Severe Weather Outlook" + Program.g_LF + "(Day 3)");
                            Content_Activity_AddItem(m_oColor_GrayLight, "7|SPC_SEVERE_WEATHER_OUTLOOK_EXTENDED", "Severe Weather Outlook" + Program.g_LF + "(Days 4-8)");
                            break;
                        }
                }

                // This block sets the no-activity message and decides which detail links can be
                // clicked.
                switch (m_iCurrentPosition_UnitedStates_SevereWeather_Option)
                {
                    case enumCurrentPosition_UnitedStates_SevereWeather_Options.Active:
                        {
                            if (iCount == 0)
                            {
                                // With no watches the header points at the overview item.
                                m_sCurrentPosition_UnitedStates_SevereWeather_ReportHeader = "WU_WATCHES_WARNINGS_OVERVIEW";
                                lblContent_NoActivity.Text = "No active SPC Tornado/Severe Thunderstorm Watches";
                                lblContent_NoActivity.Visible = true;
                            }
                            else
                            {
                                lblContent_NoActivity.Text = "";
                                lblContent_NoActivity.Visible = false;
                            }

                            // The report link works when listing all or when at least one watch
                            // exists; map and radar are disabled while the full list is shown.
                            linkContent_UnitedStates_SevereWeather_Detail_Report.Links[0].Enabled = bAction_ListAllReports | iCount > 0;
                            linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.Links[0].Enabled = !bAction_ListAllReports;
                            linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.Links[0].Enabled = !bAction_ListAllReports;

                            break;
                        }
                    case enumCurrentPosition_UnitedStates_SevereWeather_Options.StormReports:
                    case enumCurrentPosition_UnitedStates_SevereWeather_Options.Outlooks:
                        {
                            lblContent_NoActivity.Text = "";
                            lblContent_NoActivity.Visible = false;
                            // For Storm Reports and Outlooks, report and map are enabled and radar
                            // is disabled.
                            linkContent_UnitedStates_SevereWeather_Detail_Report.Links[0].Enabled = true;
                            linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.Links[0].Enabled = true;
                            linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.Links[0].Enabled = false;
                            break;
                        }
                }

                switch (m_iCurrentPosition_UnitedStates_SevereWeather_Option)
                {
                    case enumCurrentPosition_UnitedStates_SevereWeather_Options.Active:
                        {
                            // Highlights the current option link in red after the reset to blue
                            // above.
                            linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.LinkColor = m_oColor_Red;
                            break;
                        }
                    case enumCurrentPosition_UnitedStates_SevereWeather_Options.StormReports:
                        {
                            linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.LinkColor = m_oColor_Red;
                            break;
                        }
                    case enumCurrentPosition_UnitedStates_SevereWeather_Options.Outlooks:
                        {
                            linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.LinkColor = m_oColor_Red;
                            break;
                        }
                }

                if (!bAction_ListAllReports)
                {
                    // More than 24 watches offers a 'List all' link; for example, 30 watches gives
                    // 'List all 30 Severe Weather Watches'.
                    if (iCount > 24)
                    {
                        string _ListAll = "List all " + iCount + " Severe Weather Watches";
                        linkContent_ListAll.LinkColor = System.Drawing.Color.Blue;
                        linkContent_ListAll.Text = _ListAll;
                        linkContent_ListAll.Visible = true;
                    }
                }
                else
                {
                    if (bAction_ListAllReports == bCanViewSelectedItem)
                    {
                        // The full watch text is cut before its last '___' so the trailing
                        // separator is not shown, then passed to Content_Report_Format through
                        // Invoke.
                        _UBER = USER.Data_UnitedStates_SevereWeather_Watch;
                        if (_UBER.IndexOf("___") >= 0)
                        {
                            _UBER = Program.SubString_Left(_UBER, _UBER.LastIndexOf("___"));
                        }
                        Invoke(new Delegate_Action_OneParam_String(Content_Report_Format), new object[] { _UBER });

                        linkContent_AdditionalInfo.Text = "";
                        linkContent_AdditionalInfo.Visible = false;
                        linkContent_ListAll.LinkColor = m_oColor_Red;
                        linkContent_UnitedStates_SevereWeather_Detail_Report.LinkColor = m_oColor_Red;
                        // The cursor is reset here because the return skips the reset at the end
                        // of the method; the detail method is not called in this mode.
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                // Reset to first Activity record or no activity
                if (iCount == 0 & m_iCurrentPosition_UnitedStates_SevereWeather_Option == enumCurrentPosition_UnitedStates_SevereWeather_Options.Active)
                {
                    // Active with no watches falls back to the overview item, activity 0, with the
                    // map detail.
                    m_iCurrentPosition_UnitedStates_SevereWeather_Activity = 0;
                    m_sCurrentPosition_UnitedStates_SevereWeather_ReportHeader = "WU_WATCHES_WARNINGS_OVERVIEW";
                    m_iCurrentPosition_UnitedStates_SevereWeather_Detail = enumCurrentPosition_UnitedStates_SevereWeather_Details.Image1_Map;
                }
                else
                {
                    // Reset to the same Activity record
                    try
                    {
                        string _SelectedTitle = "";
                        // With watches, Active reads the second activity button because the first
                        // item added was the '0|' overview; other options read the first button,
                        // which holds their item 1.
                        if (iCount > 0 & m_iCurrentPosition_UnitedStates_SevereWeather_Option == enumCurrentPosition_UnitedStates_SevereWeather_Options.Active)
                        {
                            _SelectedTitle = btnContent_Activity2.Tag.ToString();
                        }
                        else
                        {
                            _SelectedTitle = btnContent_Activity1.Tag.ToString();
                        }

                        // The key is split at the first '|'. Example:
                        // '2|SPC_SEVERE_WEATHER_STORM_REPORTS_WIND' gives activity 2 and header
                        // 'SPC_SEVERE_WEATHER_STORM_REPORTS_WIND'. Replace removes every '2|' in
                        // the key, not only the leading one.
                        m_iCurrentPosition_UnitedStates_SevereWeather_Activity = Convert.ToInt32(Program.SubString_Left(_SelectedTitle, _SelectedTitle.IndexOf("|")));
                        m_sCurrentPosition_UnitedStates_SevereWeather_ReportHeader = _SelectedTitle.Replace(m_iCurrentPosition_UnitedStates_SevereWeather_Activity + "|", "");
                        m_iCurrentPosition_UnitedStates_SevereWeather_Detail = enumCurrentPosition_UnitedStates_SevereWeather_Details.Report;
                    }
                    catch
                    {
                        // A missing Tag, a Tag without '|' or a non-numeric prefix lands here and
                        // selects the overview with the map detail instead.
                        m_iCurrentPosition_UnitedStates_SevereWeather_Activity = 0;
                        m_sCurrentPosition_UnitedStates_SevereWeather_ReportHeader = "WU_WATCHES_WARNINGS_OVERVIEW";
                        m_iCurrentPosition_UnitedStates_SevereWeather_Detail = enumCurrentPosition_UnitedStates_SevereWeather_Details.Image1_Map;
                    }
                }

                // Shows whichever record was chosen above.
                Content_UnitedStates_SevereWeather_Detail(true);
            }
            catch (Exception ex)
            {
                // Errors report this method's name and whether the form is not in taskbar mode.
                Program.HandleTheError("frmMain - Content_UnitedStates_SevereWeather_Option", ex, !m_bIsTaskbarMode);
            }

            // Reached after normal completion and after a handled error; only the list-all path
            // returns before this line.
            this.Cursor = Cursors.Default;
        }
    }
}
