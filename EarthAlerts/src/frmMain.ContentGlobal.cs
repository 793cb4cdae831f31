/*
 * Fills the global content area for whichever of four hazard screens is selected: earthquake,
 * tsunami, volcano or tropical cyclone. Each screen places its group boxes and shared report
 * controls, then walks the stored report text in several passes, one per severity level. Matching
 * records go into the activity list in severity order, numbered from 1. The first record listed
 * becomes the screen's report header. When nothing matches, the report and image links are
 * disabled and a "no activity" message is shown instead, along with info links for that hazard.
 * Two helpers at the end collapse the activity panel and clear its 25 buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EarthAlerts
{
	public partial class frmMain : Form
    {
        /// <summary>
        /// Each screen case fills its activity list and picks a default option, detail and activity
        /// index before it calls that screen's detail routine, because the detail routines read
        /// those fields. An exception anywhere is passed to Program.HandleTheError with the method
        /// name, and the rest of the case is skipped. Controls changed before the failure keep
        /// their new state, so a group box can be moved but never made visible.
        /// </summary>
        private void Content_Global()
        {
            try
            {
                string query;
                // Starts as the default colour so the compiler sees it assigned. Each pass sets it
                // before the flag that leads to Content_Activity_AddItem, so the default is never
                // the colour a listed item gets.
                Color co = default(Color);
                // Clears all shared content first, and then all four report headers and selected
                // titles, whatever screen was shown before. Only the case below sets its own
                // header, so another hazard's header can't be left behind.
                Content_ResetEverything();
                m_sCurrentPosition_Global_Earthquake_ReportHeader = "";
                m_sCurrentPosition_Global_Tsunami_ReportHeader = "";
                m_sCurrentPosition_Global_Volcano_ReportHeader = "";
                m_sCurrentPosition_Global_Tropical_Cyclone_ReportHeader = "";
                m_sGlobal_Earthquake_SelectedTitle = "";
                m_sGlobal_Tsunami_SelectedTitle = "";
                m_sGlobal_Volcano_SelectedTitle = "";
                m_sGlobal_Tropical_Cyclone_SelectedTitle = "";
                // The switch block is one scope, so iCount, sRecord, sBlock and sHeader, declared
                // in the Tsunami section, are also used by the Volcano and Tropical sections.
                // Those sections must assign them before reading, as iCount = 0 does below.
                switch (m_iCurrentPosition_Screen_Global)
                {
                    case enumCurrentPosition_Screen_Global.Earthquake:
                        m_sCurrentPosition_Global_Earthquake_ReportHeader = "";
                        // The options box goes at the shared options/details spot. Details goes
                        // right under it, and the activity box under details. The "- 1" makes each
                        // box overlap the one above by one pixel, so their borders merge. For
                        // example, an options box at Top 40 with Height 60 puts details at Top 99.
                        gbContent_Global_Earthquake_Options.Location = m_oLocation_Content_OptionsDetails;
                        gbContent_Global_Earthquake_Details.Location = new Point(5, (gbContent_Global_Earthquake_Options.Top + gbContent_Global_Earthquake_Options.Height) - 1);
                        gbContent_Activity.Location = new Point(5, (gbContent_Global_Earthquake_Details.Top + gbContent_Global_Earthquake_Details.Height) - 1);
                        // With reports present, the default option depends on the user's
                        // earthquake alert level. Any of the magnitude 6, 7 or 8 alert levels
                        // opens the past-24-hours magnitude-6-plus list and enables its link.
                        // Every other level opens the most recent list, with that link disabled.
                        if (USER.Data_Global_Earthquake_Count > 0)
                        {
                            switch (USER.Data_Global_Earthquake_AlertLevel)
                            {
                                case Program.enumAlertLevel_Earthquake.Alert_Mag6Plus:
                                case Program.enumAlertLevel_Earthquake.Alert_Mag7Plus:
                                case Program.enumAlertLevel_Earthquake.Alert_Mag8Plus:
                                    m_iCurrentPosition_Global_Earthquake_Option = enumCurrentPosition_Global_Earthquake_Options.Past24Hours_Alert_Magnitude6Plus;
                                    linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.Links[0].Enabled = true;
                                    break;
                                default:
                                    m_iCurrentPosition_Global_Earthquake_Option = enumCurrentPosition_Global_Earthquake_Options.MostRecent;
                                    linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.Links[0].Enabled = false;
                                    break;
                            }
                            linkContent_Global_Earthquake_Option_MostRecent.Links[0].Enabled = true;
                            linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.Links[0].Enabled = true;
                            linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.Links[0].Enabled = true;
                            m_iCurrentPosition_Global_Earthquake_Detail = enumCurrentPosition_Global_Earthquake_Details.Report;
                            // Shows the chosen option's content. The detail was set to Report just
                            // before this call.
                            Content_Earthquake_Option(false);
                        }
                        else
                        {
                            // With no earthquake data, every option and detail link is disabled.
                            // The detail falls back to News, which is the only view left, and it
                            // is shown through Content_Earthquake_Detail.
                            linkContent_Global_Earthquake_Option_MostRecent.Links[0].Enabled = false;
                            linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.Links[0].Enabled = false;
                            linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.Links[0].Enabled = false;
                            linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.Links[0].Enabled = false;
                            linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.Links[0].Enabled = false;
                            linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.Links[0].Enabled = false;
                            linkContent_Global_Earthquake_Detail_Report.Links[0].Enabled = false;
                            linkContent_Global_Earthquake_Detail_GoogleEarth.Links[0].Enabled = false;
                            lblContent_NoActivity.Text = "No Earthquake activity reports";
                            lblContent_NoActivity.Visible = true;
                            m_iCurrentPosition_Global_Earthquake_Detail = enumCurrentPosition_Global_Earthquake_Details.News;
                            Content_Earthquake_Detail();
                        }
                        gbContent_Global_Earthquake_Options.Visible = true;
                        gbContent_Global_Earthquake_Details.Visible = true;
                        gbContent_Activity.Visible = true;
                        // The link's Tag holds the address that UPDATER supplies, and the Text is
                        // only its caption.
                        linkContent_InfoUrl2.Text = "USGS Earthquake Hazards Program";
                        linkContent_InfoUrl2.Tag = UPDATER.URL_Info_USGS_EarthquakeHazardsProgram;
                        linkContent_InfoUrl2.Visible = true;
                        break;
                    case enumCurrentPosition_Screen_Global.Tsunami:
                        // Tsunami details sit at the shared spot with the activity box directly
                        // below, with no one-pixel overlap. Both rich text boxes and the picture
                        // box share one report/image position and size, which the volcano screen
                        // also uses.
                        gbContent_Global_Tsunami_Details.Location = m_oLocation_Content_OptionsDetails;
                        gbContent_Activity.Location = new Point(5, gbContent_Global_Tsunami_Details.Top + gbContent_Global_Tsunami_Details.Height);
                        rtbContent1.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
                        rtbContent1.Size = m_oSize_Content_Reports_TsunamiVolcanoLandslideFire;
                        rtbContent2.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
                        rtbContent2.Size = m_oSize_Content_Reports_TsunamiVolcanoLandslideFire;
                        pbContent_Primary.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
                        int iCount = 0;
                        string sRecord;
                        string sBlock;
                        string sHeader;
                        if (USER.Data_Global_Tsunami_Count > 0)
                        {
                            // Four passes over the same text give severity order in the activity
                            // list. Pass 1 takes warnings, pass 2 watches, pass 3 advisories and
                            // pass 4 information statements. For example, if an advisory comes
                            // before a watch in the text, the watch is still listed first, as item
                            // 1, and the advisory is item 2.
                            for (int B = 1; B <= 4; B++)
                            {
                                // Each pass starts again from the full stored text, because the
                                // loop below removes records from query as it goes.
                                query = USER.Data_Global_Tsunami;
                                do
                                {
                                    // Records are separated by "___". If there is no marker left,
                                    // the last record is taken without one. Otherwise the marker
                                    // is put back onto the record, so it matches the text exactly
                                    // when it is removed below.
                                    if (query.IndexOf("___") == -1)
                                        sRecord = Program.SubString_ExtractPiece(query, Program.g_LF, "", false);
                                    else
                                        sRecord = Program.SubString_ExtractPiece(query, Program.g_LF, "___", false) + "___";
                                    // An empty piece, or one that is only the marker, means the
                                    // text is used up and this pass ends.
                                    if (sRecord.Length == 0 | sRecord == "___")
                                        break;
                                    // Removing the record text moves the loop forward. Replace
                                    // removes every identical copy, so a record repeated word for
                                    // word is handled only once per pass.
                                    query = query.Replace(sRecord, "");
                                    // The block is the record text before "ORIGIN:". It becomes
                                    // the list item's data and, for the first item, the report
                                    // header.
                                    sBlock = Program.SubString_Left(sRecord, sRecord.IndexOf("ORIGIN:"));
                                    // The header is the part between a double tab and " for the ".
                                    // It is what the keyword tests below look at, and it is the
                                    // caption of the list item.
                                    sHeader = Program.SubString_ExtractPiece(sBlock, Program.g_TAB + Program.g_TAB, " for the ", true);
                                    bool argbool = false;
                                    switch (B)
                                    {
                                        case 1:
                                            // The tests check whether the text contains the
                                            // keyword, not whether it matches it exactly. A header
                                            // holding two of the keywords is listed once in each
                                            // matching pass, with a different number each time.
                                            if (sHeader.Contains("WARNING"))
                                            {
                                                co = m_oColor_Purple;
                                                argbool = true;
                                            };
                                            break;
                                        case 2:
                                            if (sHeader.Contains("WATCH"))
                                            {
                                                co = m_oColor_Red;
                                                argbool = true;
                                            };
                                            break;
                                        case 3:
                                            if (sHeader.Contains("ADVISORY"))
                                            {
                                                co = m_oColor_YellowDark;
                                                argbool = true;
                                            };
                                            break;
                                        case 4:
                                            if (sHeader.Contains("Information Statement"))
                                            {
                                                co = m_oColor_YellowLight;
                                                argbool = true;
                                            };
                                            break;
                                    }
                                    if (argbool)
                                    {
                                        // Numbers run on across all four passes, so the "n|"
                                        // prefix in the item data is the item's place in the whole
                                        // list, starting at 1.
                                        iCount++;
                                        if (iCount == 1)                                                                                    
                                            m_sCurrentPosition_Global_Tsunami_ReportHeader = sBlock;
                                        Content_Activity_AddItem(co, iCount + "|" + sBlock, sHeader);
                                    }
                                }
                                while (true);
                            }
                        }
                        m_iCurrentPosition_Global_Tsunami_Detail = enumCurrentPosition_Global_Tsunami_Details.Report;
                        // If anything was listed, item 1 is selected and its report shown.
                        // Otherwise the report link turns red, the image links are disabled, and a
                        // link to the alert-level explanation is shown.
                        if (iCount > 0)
                        {
                            m_iCurrentPosition_Global_Tsunami_Activity = 1;
                            Content_Global_Tsunami_Detail(true);
                        }
                        else
                        {
                            linkContent_Global_Tsunami_Detail_Report.LinkColor = m_oColor_Red;
                            linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.Links[0].Enabled = false;
                            linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.Links[0].Enabled = false;
                            linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.Links[0].Enabled = false;
                            linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.Links[0].Enabled = false;
                            lblContent_NoActivity.Text = "No active Tsunami statements, advisories, watches or warnings";
                            lblContent_NoActivity.Visible = true;
                            linkContent_AdditionalInfo.Text = "Tsunami alert levels";
                            // 20 is the length of "Tsunami alert levels", so the whole caption is
                            // clickable.
                            linkContent_AdditionalInfo.LinkArea = new LinkArea(0, 20);
                            linkContent_AdditionalInfo.Tag = "Tsunami";
                            linkContent_AdditionalInfo.Visible = true;
                            // Runs Content_Report_Format with an empty string through Invoke, so
                            // the call runs on the form's UI thread before this method goes on.
                            Invoke(new Delegate_Action_OneParam_String(Content_Report_Format), new object[] { "" });
                        }
                        gbContent_Global_Tsunami_Details.Visible = true;
                        gbContent_Activity.Visible = true;
                        // The doubled ampersand shows as a single "&". With the default mnemonic
                        // handling, the label treats a single "&" as an access-key prefix.
                        linkContent_InfoUrl1.Text = "West Coast && Alaska Tsunami Warning Center";
                        linkContent_InfoUrl1.Tag = UPDATER.URL_Info_NWS_WestCoastAlaskaTsunamiWarningCenter;
                        linkContent_InfoUrl1.Visible = true;
                        linkContent_InfoUrl2.Text = "Pacific Tsunami Warning Center";
                        linkContent_InfoUrl2.Tag = UPDATER.URL_Info_NWS_PacificTsunamiWarningCenter;
                        linkContent_InfoUrl2.Visible = true;
                        break;
                    case enumCurrentPosition_Screen_Global.Volcano:
                        gbContent_Global_Volcano_Details.Location = m_oLocation_Content_OptionsDetails;
                        gbContent_Activity.Location = new Point(5, gbContent_Global_Volcano_Details.Top + gbContent_Global_Volcano_Details.Height);
                        rtbContent1.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
                        rtbContent1.Size = m_oSize_Content_Reports_TsunamiVolcanoLandslideFire;
                        rtbContent2.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
                        rtbContent2.Size = m_oSize_Content_Reports_TsunamiVolcanoLandslideFire;
                        pbContent_Primary.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
                        // This resets the count shared with the Tsunami section, since the switch
                        // block has only one iCount.
                        iCount = 0;
                        string sVolcanoName;
                        // Names already listed, each followed by "|". It lets a volcano show up
                        // only once across both passes.
                        string sVolcanoNames = "";
                        // With the non-short-circuit "|", both sides are always evaluated. The
                        // text is scanned if either the stored count is positive or the text is
                        // not empty, so Data_Global_Volcano must be non-null here.
                        if (USER.Data_Global_Volcano_Count > 0 | USER.Data_Global_Volcano.Length > 0)
                        {
                            // Pass 1 lists records marked "*** ALERT LEVEL = NEW ACTIVITY ***" in
                            // light red. Pass 2 lists all other records in light yellow, so new
                            // activity always comes first.
                            for (int C = 1; C <= 2; C++)
                            {
                                query = USER.Data_Global_Volcano;
                                do
                                {
                                    if (query.IndexOf("___") == -1)
                                        sRecord = Program.SubString_ExtractPiece(query, Program.g_LF, "", false);
                                    else
                                        sRecord = Program.SubString_ExtractPiece(query, Program.g_LF, "___", false) + "___";
                                    // Unlike the other screens, the loop ends at the first record
                                    // with no "ISSUED:". That covers the empty record at the end
                                    // of the text, and it also stops the pass early if any earlier
                                    // record lacks the word.
                                    if (!sRecord.Contains("ISSUED:"))                                    
                                        break;
                                    query = query.Replace(sRecord, "");
                                    bool argbool1 = false;
                                    sBlock = Program.SubString_Left(sRecord, sRecord.IndexOf("ISSUED:"));
                                    // The name is the text between the first line feed and the
                                    // next blank line, with any line feeds removed. Records that
                                    // yield no name are skipped without being counted.
                                    sVolcanoName = Program.SubString_ExtractPiece(sBlock, Program.g_LF, Program.g_LF + Program.g_LF, true).Replace(Program.g_LF, "");
                                    if (sVolcanoName.Length > 0)
                                    {
                                        switch (C)
                                        {
                                            case 1:
                                                if (sRecord.Contains("*** ALERT LEVEL = NEW ACTIVITY ***"))
                                                {
                                                    co = m_oColor_RedLight;
                                                    argbool1 = true;
                                                };
                                                break;
                                            case 2:
                                                if (!sRecord.Contains("*** ALERT LEVEL = NEW ACTIVITY ***"))
                                                {
                                                    co = m_oColor_YellowLight;
                                                    argbool1 = true;
                                                };
                                                break;
                                        }
                                        // The duplicate test is a substring search over the joined
                                        // list. A volcano with new activity listed in pass 1 is
                                        // left out in pass 2, even if another record for it has no
                                        // alert. A name that appears inside a name already listed
                                        // also counts as seen.
                                        if (sVolcanoNames.Contains(sVolcanoName))                                        
                                            argbool1 = false;
                                        else if (argbool1)                                        
                                            sVolcanoNames += sVolcanoName + "|";
                                        if (argbool1)
                                        {
                                            iCount++;
                                            if (iCount == 1)
                                                m_sCurrentPosition_Global_Volcano_ReportHeader = sBlock;
                                            Content_Activity_AddItem(co, iCount + "|" + sBlock, sVolcanoName);
                                        }
                                    }
                                }
                                while (true);
                            }
                        }
                        m_iCurrentPosition_Global_Volcano_Detail = enumCurrentPosition_Global_Volcano_Details.Report;
                        if (iCount > 0)
                        {
                            m_iCurrentPosition_Global_Volcano_Activity = 1;
                            // 25 matches the number of activity buttons that
                            // Content_Activity_Reset clears. Above that, a link offers the whole
                            // list, for example "List all 31 Volcano reports".
                            if (iCount > 25)
                            {
                                linkContent_ListAll.LinkColor = Color.Blue;
                                linkContent_ListAll.Text = "List all " + iCount.ToString() + " Volcano reports";
                                linkContent_ListAll.Visible = true;
                            }
                            Content_Global_Volcano_Detail(false);
                        }
                        else
                        {
                            linkContent_Global_Volcano_Detail_Report.LinkColor = m_oColor_Red;
                            linkContent_Global_Volcano_Detail_Image1_Map.Links[0].Enabled = false;
                            linkContent_Global_Volcano_Detail_Photo.Links[0].Enabled = false;
                            linkContent_Global_Volcano_Detail_GoogleEarth.Links[0].Enabled = false;
                            lblContent_NoActivity.Text = "No Volcano activity reports";
                            lblContent_NoActivity.Visible = true;
                            linkContent_AdditionalInfo.Text = "Volcano activity levels";
                            // 23 is the length of "Volcano activity levels", so the whole caption
                            // is clickable.
                            linkContent_AdditionalInfo.LinkArea = new LinkArea(0, 23);
                            linkContent_AdditionalInfo.Tag = "Volcano_Global";
                            linkContent_AdditionalInfo.Visible = true;
                            Invoke(new Delegate_Action_OneParam_String(Content_Report_Format), new object[] { "" });
                        }
                        gbContent_Global_Volcano_Details.Visible = true;
                        gbContent_Activity.Visible = true;
                        linkContent_InfoUrl1.Text = "Smithsonian Global Volcanism Program";
                        linkContent_InfoUrl1.Tag = UPDATER.URL_Info_SmithsonianGlobalVolcanismProgram;
                        linkContent_InfoUrl1.Visible = true;
                        linkContent_InfoUrl2.Text = "USGS Volcano Hazards Program";
                        linkContent_InfoUrl2.Tag = UPDATER.URL_Info_USGS_VolcanoHazardsProgram;
                        linkContent_InfoUrl2.Visible = true;
                        linkContent_InfoUrl3.Text = "Volcano World";
                        linkContent_InfoUrl3.Tag = UPDATER.URL_Info_VolcanoWorld;
                        linkContent_InfoUrl3.Visible = true;
                        break;
                    case enumCurrentPosition_Screen_Global.TropicalCyclone:
                        // Cyclone details and outlook options share the same spot. The no-storm
                        // branch below hides cyclone details and shows the outlook boxes in their
                        // place. The outlook details and the activity box stack below with no
                        // overlap.
                        gbContent_Global_Tropical_Cyclone_Details.Location = m_oLocation_Content_OptionsDetails;
                        gbContent_Global_Tropical_Outlook_Options.Location = m_oLocation_Content_OptionsDetails;
                        gbContent_Global_Tropical_Outlook_Details.Location = new Point(5, gbContent_Global_Tropical_Outlook_Options.Top + gbContent_Global_Tropical_Outlook_Options.Height);
                        gbContent_Activity.Location = new Point(5, gbContent_Global_Tropical_Outlook_Details.Top + gbContent_Global_Tropical_Outlook_Details.Height);
                        // The tropical screen uses its own report/image position and size, not the
                        // one shared by tsunami and volcano.
                        rtbContent1.Location = m_oLocation_Content_ReportsImages_Tropical;
                        rtbContent1.Size = m_oSize_Content_Reports_Tropical;
                        rtbContent2.Location = m_oLocation_Content_ReportsImages_Tropical;
                        rtbContent2.Size = m_oSize_Content_Reports_Tropical;
                        pbContent_Primary.Location = m_oLocation_Content_ReportsImages_Tropical;
                        bool bRead = false;
                        iCount = 0;
                        string sStormTitle;
                        string sStormLoc;
                        string sStormStrength;
                        string sStormWinds;
                        if (USER.Data_Global_Tropical_Cyclone_Count > 0)
                        {
                            // Seven passes list storms from strongest to weakest: Category 5, 4,
                            // 3, 2, 1, Tropical Storm, then Tropical Depression. Each pass
                            // compares the strength text for an exact match. A strength outside
                            // these seven values is never listed.
                            for (int A = 1; A <= 7; A++)
                            {
                                query = USER.Data_Global_Tropical_Cyclone;
                                do
                                {
                                    bRead = false;
                                    if (query.IndexOf("___") == -1)
                                        sRecord = Program.SubString_ExtractPiece(query, Program.g_LF, "", false);
                                    else
                                        sRecord = Program.SubString_ExtractPiece(query, Program.g_LF, "___", false) + "___";
                                    if (sRecord.Length == 0 | sRecord == "___")
                                        break;
                                    // As with tsunami records, removing the record moves the scan
                                    // forward, and identical copies of it are removed too.
                                    query = query.Replace(sRecord, "");
                                    // Each field is the text after its "*** ... ***" heading line,
                                    // up to the next blank line. A missing heading gives an empty
                                    // field, which the checks below rely on.
                                    sStormTitle = Program.SubString_ExtractPiece(sRecord, "*** Storm Name ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
                                    sStormLoc = Program.SubString_ExtractPiece(sRecord, "*** Storm Location ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
                                    sStormStrength = Program.SubString_ExtractPiece(sRecord, "*** Storm Strength ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
                                    sStormWinds = Program.SubString_ExtractPiece(sRecord, "*** Storm Winds ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
                                    sBlock = Program.SubString_Left(sRecord, sRecord.IndexOf("ISSUED:"));
                                    // Adds a caption to the block: "~~~", then the title with a
                                    // bracketed strength and winds, then "+++" and the location.
                                    // Strength is included only if it contains "Category". For
                                    // example, title T, "Category 3", winds W and location L give
                                    // "~~~T (Category 3, Winds: W)+++L". "Tropical Storm" gives
                                    // "~~~T (Winds: W)+++L". Empty winds give "~~~T+++L".
                                    sBlock = sBlock + "~~~" + sStormTitle + ((sStormWinds.Length == 0 ? "" : " (" + (sStormStrength.Contains("Category") ? sStormStrength + ", " : "") + ((sStormWinds.Length == 0 ? "" : "Winds: " + sStormWinds) + ")"))) + "+++" + sStormLoc;
                                    // Records with no storm name or no strength are skipped in
                                    // every pass.
                                    if (sStormTitle.Length != 0)
                                    {
                                        if (sStormStrength.Length != 0)
                                        {
                                            switch (A)
                                            {
                                                case 1:
                                                    if (sStormStrength == "Category 5")
                                                    {
                                                        co = m_oColor_PurpleLight;
                                                        bRead = true;
                                                    };
                                                    break;
                                                case 2:
                                                    if (sStormStrength == "Category 4")
                                                    {
                                                        co = m_oColor_Purple;
                                                        bRead = true;
                                                    };
                                                    break;
                                                case 3:
                                                    if (sStormStrength == "Category 3")
                                                    {
                                                        co = m_oColor_Red;
                                                        bRead = true;
                                                    };
                                                    break;
                                                case 4:
                                                    if (sStormStrength == "Category 2")
                                                    {
                                                        co = m_oColor_Orange;
                                                        bRead = true;
                                                    };
                                                    break;
                                                case 5:
                                                    if (sStormStrength == "Category 1")
                                                    {
                                                        co = m_oColor_Yellow;
                                                        bRead = true;
                                                    };
                                                    break;
                                                case 6:
                                                    if (sStormStrength == "Tropical Storm")
                                                    {
                                                        co = Color.GreenYellow;
                                                        bRead = true;
                                                    };
                                                    break;
                                                case 7:
                                                    if (sStormStrength == "Tropical Depression")
                                                    {
                                                        co = Color.PaleTurquoise;
                                                        bRead = true;
                                                    };
                                                    break;
                                            }
                                            if (bRead)
                                            {
                                                iCount++;
                                                if (iCount == 1)
                                                    m_sCurrentPosition_Global_Tropical_Cyclone_ReportHeader = sBlock;
                                                Content_Activity_AddItem(co, iCount + "|" + sBlock, sStormTitle);
                                            }
                                        }
                                    }
                                }
                                while (true);
                            }
                        }
                        // The outlook text is upper-cased so the basin phrases below match
                        // whatever case the source used.
                        query = USER.Data_Global_Tropical_WeatherOutlook.ToUpper();
                        // A basin link is enabled only if the user gets that basin and the outlook
                        // text has the matching "FOR THE ..." phrase.
                        linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.Links[0].Enabled = USER.Retrieve_Global_Tropical_NorthAtlantic && query.Contains("FOR THE NORTH ATLANTIC");
                        linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.Links[0].Enabled = USER.Retrieve_Global_Tropical_EasternPacific && query.Contains("FOR THE EASTERN PACIFIC");
                        linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.Links[0].Enabled = USER.Retrieve_Global_Tropical_CentralPacific && query.Contains("FOR THE CENTRAL PACIFIC");
                        linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.Links[0].Enabled = USER.Retrieve_Global_Tropical_WesternPacific && query.Contains("FOR THE WESTERN PACIFIC");
                        linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.Links[0].Enabled = USER.Retrieve_Global_Tropical_SouthPacific && query.Contains("FOR THE SOUTH PACIFIC");
                        linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.Links[0].Enabled = USER.Retrieve_Global_Tropical_IndianOcean && query.Contains("FOR THE INDIAN OCEAN");
                        // The default basin is the first enabled one in a fixed order: North
                        // Atlantic, Eastern Pacific, Central Pacific, Western Pacific, South
                        // Pacific, then Indian Ocean. It stays Unassigned when none is enabled,
                        // and the branches below test for that.
                        m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.Unassigned;
                        if (linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.Links[0].Enabled)
                            m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.NorthAtlantic;
                        else if (linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.Links[0].Enabled)
                            m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.EasternPacific;
                        else if (linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.Links[0].Enabled)
                            m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.CentralPacific;
                        else if (linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.Links[0].Enabled)
                            m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.WesternPacific;
                        else if (linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.Links[0].Enabled)
                            m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.SouthPacific;
                        else if (linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.Links[0].Enabled)
                            m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.IndianOcean;
                        // With storms listed, the jump-to-outlooks link works only when some basin
                        // outlook exists. Item 1 and its first report are then selected before the
                        // cyclone detail is shown.
                        if (iCount > 0)
                        {
                            linkContent_Global_Tropical_Cyclone_Detail_JumpTo_TropicalWeatherOutlooks.Links[0].Enabled = m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option != enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.Unassigned;
                            m_iCurrentPosition_Global_Tropical_Cyclone_Activity = 1;
                            m_iCurrentPosition_Global_Tropical_Cyclone_Detail = enumCurrentPosition_Global_Tropical_Cyclone_Details.Report1;
                            Content_Global_Tropical_Cyclone_Detail(true);
                        }
                        else
                        {
                            lblContent_NoActivity.Text = "No Tropical Cyclone activity";
                            lblContent_NoActivity.Visible = true;
                            // With no storms, the outlook view replaces the cyclone view. Its
                            // first report is preselected so the option and detail calls below
                            // have a detail to show.
                            m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Report1_Outlook;
                            if (m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option != enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.Unassigned)
                            {
                                // The option is applied before the detail, so the detail is drawn
                                // for the basin just chosen.
                                Content_Global_Tropical_Outlook_Option();
                                Content_Global_Tropical_Outlook_Detail();
                            }
                            else
                            {
                                // With no outlook at all, the first disturbance entry reads "None"
                                // in plain black text. Every basin, report and image link is
                                // disabled, the outlook report link turns red, and news stays
                                // available in blue.
                                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.BackColor = Color.Transparent;
                                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.ForeColor = Color.Black;
                                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.Font = new Font("Verdana", 9f, FontStyle.Regular);
                                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.Text = "None";
                                linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name.Visible = true;
                                linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.Links[0].Enabled = false;
                                linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.Links[0].Enabled = false;
                                linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.Links[0].Enabled = false;
                                linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.Links[0].Enabled = false;
                                linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.Links[0].Enabled = false;
                                linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.Links[0].Enabled = false;
                                linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.LinkColor = m_oColor_Red;
                                linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.Links[0].Enabled = false;
                                linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.Links[0].Enabled = false;
                                linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.Links[0].Enabled = false;
                                linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.Links[0].Enabled = false;
                                linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.Links[0].Enabled = false;
                                linkContent_Global_Tropical_WeatherOutlook_Detail_News.LinkColor = Color.Blue;
                                linkContent_AdditionalInfo.Text = "Tropical Cyclone categories";
                                // 27 is the length of "Tropical Cyclone categories", so the whole
                                // caption is clickable.
                                linkContent_AdditionalInfo.LinkArea = new LinkArea(0, 27);
                                linkContent_AdditionalInfo.Tag = "Tropical";
                                linkContent_AdditionalInfo.Visible = true;
                                Invoke(new Delegate_Action_OneParam_String(Content_Report_Format), new object[] { "" });
                            }
                            gbContent_Global_Tropical_Cyclone_Details.Visible = false;
                            gbContent_Global_Tropical_Outlook_Options.Visible = true;
                            gbContent_Global_Tropical_Outlook_Details.Visible = true;
                        }
                        // The activity box is shown in both branches, even when it lists nothing.
                        gbContent_Activity.Visible = true;
                        linkContent_InfoUrl1.Text = "National Hurricane Center";
                        linkContent_InfoUrl1.Tag = UPDATER.URL_Info_NWS_NationalHurricaneCenter;
                        linkContent_InfoUrl1.Visible = true;
                        linkContent_InfoUrl2.Text = "Central Pacific Hurricane Center";
                        linkContent_InfoUrl2.Tag = UPDATER.URL_Info_NWS_CentralPacificHurricaneCenter;
                        linkContent_InfoUrl2.Visible = true;
                        linkContent_InfoUrl3.Text = "Joint Typhoon Warning Center";
                        linkContent_InfoUrl3.Tag = UPDATER.URL_Info_JointTyphoonWarningCenter;
                        linkContent_InfoUrl3.Visible = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Content_Global", ex, !m_bIsTaskbarMode);
            }
        }

        /// <summary>
        /// Collapses the activity panel back to its stored size with a transparent background, and
        /// clears the flag that marks it as expanded.
        /// </summary>
        private void Content_Activity_HideExpandedList()
        {
            gbContent_Activity.BackColor = Color.Transparent;
            gbContent_Activity.Size = m_oSize_Content_GroupBox_Activities;
            m_bIsExpanded_Content_ActivitiesPanel = false;
        }

        /// <summary>
        /// Returns all 25 activity buttons to an empty, hidden, default-styled state and sets the
        /// visible-button count to zero. Items added later start from this clean state.
        /// </summary>
        private void Content_Activity_Reset()
        {
            try
            {
                m_iCount_ActivityButtonsCurrentlyVisible = 0;
                Button btnActivity = null;
                // The switch maps the loop index to the form's 25 numbered buttons, from
                // btnContent_Activity1 to btnContent_Activity25. The loop bound must match the
                // number of cases, or btnActivity would still point at the previous button.
                for (int A = 1; A <= 25; A++)
                {
                    switch (A)
                    {
                        case 1:
                            btnActivity = btnContent_Activity1;
                            break;
                        case 2:
                            btnActivity = btnContent_Activity2;
                            break;
                        case 3:
                            btnActivity = btnContent_Activity3;
                            break;
                        case 4:
                            btnActivity = btnContent_Activity4;
                            break;
                        case 5:
                            btnActivity = btnContent_Activity5;
                            break;
                        case 6:
                            btnActivity = btnContent_Activity6;
                            break;
                        case 7:
                            btnActivity = btnContent_Activity7;
                            break;
                        case 8:
                            btnActivity = btnContent_Activity8;
                            break;
                        case 9:
                            btnActivity = btnContent_Activity9;
                            break;
                        case 10:
                            btnActivity = btnContent_Activity10;
                            break;
                        case 11:
                            btnActivity = btnContent_Activity11;
                            break;
                        case 12:
                            btnActivity = btnContent_Activity12;
                            break;
                        case 13:
                            btnActivity = btnContent_Activity13;
                            break;
                        case 14:
                            btnActivity = btnContent_Activity14;
                            break;
                        case 15:
                            btnActivity = btnContent_Activity15;
                            break;
                        case 16:
                            btnActivity = btnContent_Activity16;
                            break;
                        case 17:
                            btnActivity = btnContent_Activity17;
                            break;
                        case 18:
                            btnActivity = btnContent_Activity18;
                            break;
                        case 19:
                            btnActivity = btnContent_Activity19;
                            break;
                        case 20:
                            btnActivity = btnContent_Activity20;
                            break;
                        case 21:
                            btnActivity = btnContent_Activity21;
                            break;
                        case 22:
                            btnActivity = btnContent_Activity22;
                            break;
                        case 23:
                            btnActivity = btnContent_Activity23;
                            break;
                        case 24:
                            btnActivity = btnContent_Activity24;
                            break;
                        case 25:
                            btnActivity = btnContent_Activity25;
                            break;
                    }
                    btnActivity.Visible = false;
                    btnActivity.ForeColor = Color.Black;
                    btnActivity.BackColor = Color.Transparent;
                    btnActivity.FlatAppearance.BorderColor = m_oColor_GrayLight;
                    btnActivity.FlatAppearance.MouseOverBackColor = Color.Transparent;
                    // A new regular 9-point Verdana font is made for each button, which undoes any
                    // styling applied to a listed item.
                    btnActivity.Font = new Font("Verdana", 9f, FontStyle.Regular);
                    // Clearing Tag and Text removes the last item's data, so a hidden button keeps
                    // nothing from the previous screen.
                    btnActivity.Tag = null;
                    btnActivity.Text = "";
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a button reference that isn't set, stops the reset. Buttons
                // after that point keep their old state.
                Program.HandleTheError("frmMain - Content_Activity_Reset", ex, !m_bIsTaskbarMode);
            }
        }
    }//class
}//namespace
