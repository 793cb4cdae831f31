/*
 * Collects recent tsunami bulletins from two warning-centre sources into the shared text buffer
 * m_sData_Global_Tsunami, adding one to m_iData_Global_Tsunami_Count for each record; the method
 * only appends to both and never clears them. The first source is read from a newest-event CAP XML
 * and an HTML event table: the newest event is handled first, then the table rows one at a time,
 * with each row's own XML and text bulletin downloaded. The second source is four RSS feeds,
 * walked in a fixed order. The two first-source pages and the four feeds fall back to the copy
 * kept from the previous run when a download fails. A check of m_iStatus_CurrentMode follows every
 * download and returns at once if the update was stopped or lost its connection. At the end,
 * m_iData_Global_Tsunami_AlertLevel is set from the tab-indented summary lines inside the
 * '___'-terminated text records.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EarthAlerts
{
    // *********************************************************************
    // THIS CLASS CONTAINS ALL SUBROUTINES THAT UPDATE DATA - SLOW & DELAYED
    // *********************************************************************
    internal static partial class UPDATER
    {
        // 
        // ************************************* 
        // RETRIEVE - GLOBAL [UNITED STATES - WEST COAST + ALASKA] TSUNAMI FEED
        // ************************************* 
        private static void Global_Tsunami_WCATWC_PTWC_Download()
        {
            // *************************
            // VARIABLES - RETRIEVE DATA
            // *************************
            bool blnDoTheLoop;
            //
            string sLink;
            // Address of a row's CAP XML, built as the event directory plus 'PAAQCAP.xml'; on the
            // first pass the XML is not fetched from it, and it only feeds the scope test further
            // down.
            string sLink_XML;
            string sTemp;
            // Holds the newest-event XML for the first pass, then serves as scratch space for each
            // extracted tag value. The overwrite does no harm because the newest XML is copied
            // into httpResponse_XML before any extraction, and the first pass runs only once.
            string httpResponse;
            string httpResponse_XML;
            // The HTML event table, cut down to its tbody and then consumed one row at a time:
            // each row that is taken is deleted, so the next extraction finds the following row.
            string httpResponse_TXT;
            string sTitle;
            string sDescription;
            // Carries a '#'-wrapped 'year-month-day time' string through parsing and the age
            // tests, then the 'ISSUED:' line, and at the end is reused to hold the upper-cased
            // buffer for the level search.
            string sDateTime;
            string sAlertType;
            string sAlertScope;
            string sAlertLevel;
            string sAlertSummary;
            string sAlertDetails;
            string sAlertEventOrigin;
            //
            // *************************
            // VARIABLES - VISUALIZATION
            // *************************
            string sAlertDetails_Visualization;
            //
            // *************************
            // VARIABLES - EVENT DETAILS
            // *************************
            //
            string sEventID;
            string sEventTXT_URL;
            string sEventOrigin;
            string sEventOrigin_WideView_URL;
            string sEventOrigin_CloseView_URL;
            //
            string sAlertAffectedRegion_CloseView_ImageURL;
            string sAlertAffectedRegion_Poly_ImageURL;
            //
            FeedRSS oFeed;
            // Region token of the current RSS feed, substituted for <REGION_ID> in the
            // affected-region image URL of each PTWC record.
            string sRegion;
            //
            //
            try
            {
                // *************************************
                // INITIAL VALUES
                // *************************************
                m_iUpdateProgressLevel = 30;
                // The doubled ampersand is how Windows Forms control text shows a single literal
                // '&'.
                m_sUpdateStatusMessage = "Fetching tsunami information from West Coast && Alaska Tsunami Warning Center...";
                //
                // *************************************
                // WEST COAST & ALASKA TSUNAMI WARNING CENTER (WCATWC)
                // *************************************
                //
                // *************************
                // VARIABLES - RETRIEVE DATA
                // *************************
                sLink = "";
                httpResponse_XML = "";
                sAlertSummary = "";
                sAlertDetails = "";
                sAlertDetails_Visualization = "";
                //
                // *************************
                // VARIABLES - EVENT DETAILS
                // *************************
                //
                sEventID = "";
                sEventOrigin = "";
                sEventOrigin_WideView_URL = "";
                sEventOrigin_CloseView_URL = "";
                //
                sAlertAffectedRegion_CloseView_ImageURL = "";
                sAlertAffectedRegion_Poly_ImageURL = "";
                //
                blnDoTheLoop = true;
                //
                // *************************
                // DATA RETRIEVE
                // *************************
                // 
                // Update Progress
                sAlertType = "West Coast & Alaska Tsunami Warning Center";
                //
                // Retrieve (1)(XML)
                httpResponse = Utility_Download_HTML(m_sURL_Tsumani_WCATWC_Event_Newest_XML, 10, false);
                // Returning here, or at any of the other mode checks, leaves the method before the
                // status block at its end, so m_iData_Global_Tsunami_AlertLevel keeps its old
                // value when an update is stopped or loses its connection.
                if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) { return; }
                //
                if (httpResponse.Length == 0)
                {
                    // An empty download falls back to the response kept from the previous run, and
                    // the next line stores whatever is used now. A single failed fetch therefore
                    // does not empty the first source; if both are empty, the cache becomes empty
                    // too.
                    httpResponse = m_sGlobal_Tsunami_WCATWC_RawHTML_Event_Newest_Previous;
                }
                m_sGlobal_Tsunami_WCATWC_RawHTML_Event_Newest_Previous = httpResponse;
                //
                // Retrieve (2)(HTML)
                httpResponse_TXT = Utility_Download_HTML("http://wcatwc.arh.noaa.gov/", 10, false);
                if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) { return; }
                //
                if (httpResponse_TXT.Length == 0)
                {
                    // Same fallback for the event table page, using its own cache field.
                    httpResponse_TXT = m_sGlobal_Tsunami_WCATWC_RawHTML_Events_Previous_Previous;
                }
                m_sGlobal_Tsunami_WCATWC_RawHTML_Events_Previous_Previous = httpResponse_TXT;
                //
                httpResponse_TXT = Program.SubString_ExtractPiece(httpResponse_TXT, "<tbody>", "</tbody>", true);
                //
                // *************************
                // VALIDATION #1(a)
                // *************************
                if (httpResponse.Length > 0 && httpResponse_TXT.Length > 0)
                {
                    //
                    // Events List Loop - Go through newest (top portion only) first, then go through older that ought to be noted, too
                    while (true)
                    {
                        // The loop has no counter. The first pass handles the newest event from
                        // the XML; blnDoTheLoop then turns false and later passes take table rows.
                        // Each pass's date goes through a one-day test (60*24 minutes before
                        // m_dtUpdateStart): a newest event older than that sends control straight
                        // to the rows, an older row is skipped, and any exception in the try does
                        // the same. The loop ends only by break, when no row is left or a row
                        // yields no date, or by return.
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) { return; }
                        //
                        sDateTime = "";
                        //
                        // Reset
                        sLink = "";
                        // Per-pass reset, so a row that fails before its link is built cannot
                        // carry the previous row's link, title or details forward.
                        sTemp = "";
                        sTitle = "";
                        sAlertDetails = "";
                        //
                        try
                        {
                            //
                            if (blnDoTheLoop)
                            {
                                // Loop #1 is the Top part of the webpage
                                if (blnDoTheLoop == true)
                                {
                                    // First pass: the first 19 characters of <sent> hold the date
                                    // and time. With 'T' replaced by a space and '#' added,
                                    // '2011-03-11T05:46:23-10:00' becomes '#2011-03-11 05:46:23#';
                                    // the trailing offset is dropped by the cut.
                                    sTemp = Program.SubString_ExtractPiece(httpResponse, "<sent>", "</sent>", true);
                                    sTemp = Program.SubString_Left(sTemp, 19);
                                    sTemp = sTemp.Replace("T", " ");
                                    sDateTime = "#" + sTemp + "#";
                                    //
                                }
                            }
                            else
                            {
                                // Loop #2 is the Older portion of the webpage
                                sTemp = Program.SubString_ExtractPiece(httpResponse_TXT, "<tr>", "</tr>", false);
                                // An empty extraction means no rows remain and ends the loop.
                                // Otherwise the row text plus '</tr>' is deleted from the table,
                                // and this deletion is what advances the loop; without it, the
                                // same first row would be extracted on every pass. Replace removes
                                // every identical copy, so duplicate rows are handled once.
                                if (sTemp.Length == 0) { break; }
                                //
                                httpResponse_TXT = httpResponse_TXT.Replace(sTemp + "</tr>", "");
                                //
                                // Extract out the Date-Time
                                int iPosition = sTemp.LastIndexOf(":");
                                // A row with no ':' leaves sDateTime empty, and the break that
                                // follows ends the row walk. A stamp too short or too early in the
                                // row makes Substring or the split throw, and the catch moves on
                                // to the next row.
                                if (iPosition != -1)
                                {
                                    // The date cell is expected to end as 'MM/DD/YYYY HH:MM:SS',
                                    // whose last ':' lies 16 characters after the stamp's start.
                                    // For example, '03/11/2011 05:46:23' becomes '03-11-2011
                                    // 05:46:23'; the date block splits into 03, 11 and 2011, is
                                    // reordered to '2011-03-11', and the result is '#2011-03-11
                                    // 05:46:23#'.
                                    iPosition = iPosition - 16;
                                    sDateTime = sTemp.Substring(iPosition, 19).Replace("/", "-");
                                    //
                                    string sDateBlock = Program.SubString_Left(sDateTime, sDateTime.IndexOf(" "));
                                    string sTimeBlock = Program.SubString_ExtractPiece(sDateTime, sDateBlock, "", true).Trim();
                                    string[] sDateBlockArray = sDateBlock.Split(new char[] { '-' });
                                    sDateBlock = sDateBlockArray[2] + "-" + sDateBlockArray[0] + "-" + sDateBlockArray[1];
                                    sDateTime = "#" + sDateBlock + " " + sTimeBlock + "#";
                                    //
                                }
                                //
                            }
                            //
                            if (sDateTime.Length == 0) { break; }
                            //
                            if (Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, System.DateTime.Parse(sDateTime), m_dtUpdateStart) > (60 * 24 * 1)) { blnDoTheLoop = false; continue; }
                            //
                        }
                        catch { blnDoTheLoop = false; continue; }
                        //
                        sLink_XML = "";
                        // Reset per pass, so a row cannot reuse the previous row's XML or
                        // text-file addresses.
                        sEventTXT_URL = "";
                        //
                        // Reset
                        sTitle = "";
                        sDescription = "";
                        //
                        // *************************
                        // VALIDATION #2(a) 
                        // *************************
                        // 
                        // Extract out the Link
                        if (blnDoTheLoop)
                        {
                            if (blnDoTheLoop == true)
                            {
                                // First pass: the <web> link is rewritten by replacing 'newwcatwc'
                                // with 'wcatwc' and removing 'tsuPortal/'. sEventTXT_URL keeps the
                                // full rewritten bulletin address, and sLink is cut after its last
                                // '/'. For example, 'h/a/b/f.txt' gives the directory 'h/a/b/', to
                                // which 'PAAQCAP.xml' is appended.
                                sLink = Program.SubString_ExtractPiece(httpResponse, "<web>", "</web>", true);
                                sLink = sLink.Replace("newwcatwc", "wcatwc");
                                sLink = sLink.Replace("tsuPortal/", "");
                                //
                                sEventTXT_URL = sLink;
                                sLink = Program.SubString_Left(sLink, sLink.LastIndexOf("/") + 1);
                            }
                        }
                        else
                        {
                            // Older rows: the event directory is the fixed events path plus the
                            // link text between '/?p=PAAQ/' and the closing quote, with a trailing
                            // slash. The last six characters of the anchor text name the bulletin,
                            // so the text file is that directory plus those six characters plus
                            // '.txt'.
                            sLink = "http://wcatwc.arh.noaa.gov/events/PAAQ/" + Program.SubString_ExtractPiece(sTemp, "/?p=PAAQ/", "\"", true) + "/";
                            //
                            sTitle = Program.SubString_ExtractPiece(sTemp, "/?p=PAAQ/", "</a>", true);
                            sTitle = Program.SubString_Right(sTitle, 6);
                            //
                            sEventTXT_URL = sLink + sTitle + ".txt";
                        }
                        //
                        // Combine Link
                        sLink_XML = sLink + "PAAQCAP.xml";
                        //
                        // Use 'httpResponse' for data
                        if (blnDoTheLoop)
                        {
                            if (blnDoTheLoop == true)
                            {
                                // The first pass reuses the newest-event XML already downloaded.
                                // Only older rows fetch their own CAP XML, and those downloads
                                // have no cached fallback, so an empty result just skips the row.
                                httpResponse_XML = httpResponse;
                            }
                        }
                        else
                        {
                            //
                            // Open Web Request
                            httpResponse_XML = Utility_Download_HTML(sLink_XML, 10, false);
                            if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) { return; }
                            //
                        }
                        //
                        // *************************
                        // VALIDATION #2(b) 
                        // *************************
                        // 
                        // Data was collected succesfully
                        if (httpResponse_XML.Length != 0)
                        {
                            //
                            // *************************
                            // STORM ALERT #2.5 ONLY!
                            // *************************
                            //
                            // Extract out the Link
                            sTitle = "";
                            sTemp = "";
                            // Tag names keep their opening bracket, and each closing tag is made
                            // with Replace('<', '</'); for example, '<event>' gives '</event>'.
                            string sIdentifier = "<identifier>";
                            string sEvent = "<event>";
                            string sHeadline = "<headline>";
                            string sDescription_Full = "<description>";
                            string sInstruction = "<instruction>";
                            //
                            // Event Code
                            httpResponse = Program.SubString_ExtractPiece(httpResponse_XML, sIdentifier, sIdentifier.Replace("<", "</"), true);
                            // The event code is the de-duplication key: an event whose identifier
                            // already appears anywhere in the accumulated buffer is skipped. An
                            // empty identifier is contained in every string, so XML without
                            // <identifier> is skipped as well. Cancelled events and events outside
                            // the time window are never appended, so they are examined again on
                            // every run.
                            sEventID = httpResponse;
                            //
                            // End search if we already have this event code for Global [OTHER] feed
                            //
                            if (!m_sData_Global_Tsunami.Contains(sEventID))
                            {
                                // Alert Level
                                httpResponse = Program.SubString_ExtractPiece(httpResponse_XML, sEvent, sEvent.Replace("<", "</"), true).ToUpper();
                                // The event text is upper-cased and tested in severity order, so a
                                // text naming both WARNING and WATCH is titled WARNING. Text
                                // matching none of the three becomes an information statement.
                                if (httpResponse.Contains("WARNING"))
                                {
                                    sTitle = "Tsunami WARNING"; // Warning
                                }
                                else if (httpResponse.Contains("WATCH"))
                                {
                                    sTitle = "Tsunami WATCH"; // Watch
                                }
                                else if (httpResponse.Contains("ADVISORY"))
                                {
                                    sTitle = "Tsunami ADVISORY"; // Advisory
                                }
                                else { sTitle = "Tsunami Information Statement"; } // Information Statement
                                //
                                // Alert Scope
                                httpResponse = Program.SubString_ExtractPiece(httpResponse_XML, sHeadline, sHeadline.Replace("<", "</"), true);
                                // A headline containing CANCEL ends handling of this event without
                                // appending anything; the RSS titles below follow the same rule.
                                if (httpResponse.ToUpper().Contains("CANCEL"))
                                {
                                    // No description in XML: Do NOT do anything more with this storm alert
                                }
                                else
                                {
                                    // The headline opens the details, followed by three CRLF pairs
                                    // as a gap before the description and instruction.
                                    sAlertDetails = httpResponse + Program.g_CRLF + Program.g_CRLF + Program.g_CRLF;
                                    //
                                    sAlertScope = "U.S. West Coast, Alaska, British Columbia";
                                    // The default scope text is replaced by the Gulf, Atlantic and
                                    // Caribbean wording when the CAP address contains either
                                    // '/SEXX' or '/WEXX'.
                                    if (sLink_XML.Contains("/SEXX") | sLink_XML.Contains("/WEXX"))
                                    {
                                        sAlertScope = "Gulf of Mexico, U.S. and Canadian Atlantic coastal regions, Puerto Rico, Virgin Islands";
                                    }
                                    //
                                    // Alert Level Info (SUMMARY = Type, Level, Scope, Type)
                                    sAlertLevel = sTitle;
                                    // The level sits on its own line after two tabs, ahead of 'for
                                    // the' and the scope line. The status block at the end finds
                                    // the highest level by searching for that two-tab prefix. Only
                                    // events issued within 120 minutes of m_dtUpdateStart are
                                    // recorded, even though the loop accepts dates up to a day
                                    // old, and the dash test expects the year-first form built
                                    // above.
                                    sAlertSummary = "SUMMARY:" + Program.g_TAB + sAlertType + Program.g_LF + Program.g_TAB + Program.g_TAB + sTitle + " for the " + Program.g_LF + Program.g_TAB + Program.g_TAB + sAlertScope;
                                    //
                                    // Valid Date-Time ?
                                    if (Program.SubString_Mid(sDateTime, 5, 1) == "-" && Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, System.DateTime.Parse(sDateTime), m_dtUpdateStart) <= 120)
                                    {
                                        // Time (ISSUED)
                                        sDateTime = "ISSUED:" + Program.g_TAB + Utility_Format_DateTime(sDateTime, Program.enumAlertGrouping.Overview_Global, true);
                                        //
                                        // Affected Areas
                                        httpResponse = Program.SubString_ExtractPiece(httpResponse_XML, sDescription_Full, sDescription_Full.Replace("<", "</"), true);
                                        // Description and instruction are each appended only when
                                        // present, and each is followed by the same three-line
                                        // gap.
                                        if (httpResponse.Length > 0)
                                        {
                                            sAlertDetails = sAlertDetails + httpResponse + Program.g_CRLF + Program.g_CRLF + Program.g_CRLF;
                                        }
                                        //
                                        // Advice Details
                                        httpResponse = Program.SubString_ExtractPiece(httpResponse_XML, sInstruction, sInstruction.Replace("<", "</"), true);
                                        if (httpResponse.Length > 0)
                                        {
                                            sAlertDetails = sAlertDetails + httpResponse + Program.g_CRLF + Program.g_CRLF + Program.g_CRLF;
                                        }
                                        //
                                        // Clean-up Alert Details
                                        sAlertDetails = "DETAILS:" + Program.g_TAB + Program.g_LF + Program.g_LF + sAlertDetails + new string('-', 83) + Program.g_LF + Program.g_LF;
                                        //
                                        // Get Detail from Event TXT File (much neater!)
                                        httpResponse = Utility_Download_HTML(sEventTXT_URL, 10, false);
                                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) { return; }
                                        //
                                        sAlertDetails = sAlertDetails + httpResponse;
                                        // Before the text bulletin is appended, the XML-derived
                                        // details are closed with a row of 83 dashes. An empty
                                        // bulletin download adds nothing, and the record is still
                                        // written. Angle brackets are stripped together with a
                                        // neighbouring space first, so '> text <' loses both
                                        // spaces and brackets. CRLF is then reduced to LF ahead of
                                        // the blank-line collapsing.
                                        sAlertDetails = sAlertDetails.Replace("> ", "");
                                        sAlertDetails = sAlertDetails.Replace(">", "");
                                        sAlertDetails = sAlertDetails.Replace(" <", "");
                                        sAlertDetails = sAlertDetails.Replace("<", "");
                                        sAlertDetails = sAlertDetails.Replace(Program.g_CRLF, Program.g_LF);
                                        // Runs of line feeds are shortened by replacing five, then
                                        // four, then three LFs with two. For example, a run of
                                        // seven becomes 2+2 after the first replacement and 2
                                        // after the second.
                                        sAlertDetails = sAlertDetails.Replace(Program.g_LF + Program.g_LF + Program.g_LF + Program.g_LF + Program.g_LF, Program.g_LF + Program.g_LF);
                                        sAlertDetails = sAlertDetails.Replace(Program.g_LF + Program.g_LF + Program.g_LF + Program.g_LF, Program.g_LF + Program.g_LF);
                                        sAlertDetails = sAlertDetails.Replace(Program.g_LF + Program.g_LF + Program.g_LF, Program.g_LF + Program.g_LF);
                                        // Removes one space after each line break, trimming the
                                        // indent of every line by one character.
                                        sAlertDetails = sAlertDetails.Replace(Program.g_LF + " ", Program.g_LF);
                                        //
                                        if (!sAlertDetails.Contains("$$"))
                                        {
                                            // '$$' is added when the bulletin carries none, so
                                            // each WCATWC record's details contain it, as the PTWC
                                            // records' details do.
                                            sAlertDetails = sAlertDetails + Program.g_LF + Program.g_LF + "$$";
                                        }
                                        //
                                        // Event Origin (ORIGIN = Name of Earthquake)
                                        sTemp = Program.SubString_ExtractPiece(httpResponse_XML, "EventLocationName", "</parameter>", true);
                                        // The origin name is the <value> of the parameter named
                                        // EventLocationName. Its first letter is upper-cased
                                        // unless that letter is a digit.
                                        sEventOrigin = Program.SubString_ExtractPiece(sTemp, "<value>", "</value>", true);

                                        // Capitalize the first letter
                                        if (!Program.IsNumeric(Program.SubString_Left(sEventOrigin, 1)))
                                        {
                                            sEventOrigin = Program.SubString_Left(sEventOrigin, 1).ToUpper() + Program.SubString_Right(sEventOrigin, sEventOrigin.Length - 1);
                                        }

                                        sAlertEventOrigin = "ORIGIN:" + Program.g_TAB + sEventOrigin;
                                        //
                                        // Combine
                                        sAlertDetails = Program.g_LF + sAlertLevel + Program.g_LF + Program.g_LF + sAlertSummary + Program.g_LF + Program.g_LF + sDateTime + Program.g_LF + Program.g_LF + "EVENT ID:" + Program.g_TAB + sEventID + Program.g_LF + Program.g_LF + sAlertEventOrigin + Program.g_LF + Program.g_LF + sAlertDetails + Program.g_LF + Program.g_LF;
                                        //
                                        // Reset
                                        sEventOrigin_WideView_URL = "";
                                        // The URL holders are reset for each event, so a record
                                        // never shows image addresses from an earlier event. A
                                        // section is written only when its address is non-empty.
                                        sEventOrigin_CloseView_URL = "";
                                        sAlertAffectedRegion_CloseView_ImageURL = "";
                                        sAlertAffectedRegion_Poly_ImageURL = "";
                                        //
                                        // Value (Event Origin)
                                        httpResponse = Program.SubString_ExtractPiece(httpResponse_XML, "Energy Map", "</uri>", true);
                                        // Finds the 'Energy Map' label, cuts at the next '</uri>',
                                        // and keeps what follows '<uri>' in that piece, which is
                                        // the first URI after the label. The host is then
                                        // rewritten as it is for the event link.
                                        httpResponse = Program.SubString_ExtractPiece(httpResponse, "<uri>", "", true);
                                        httpResponse = httpResponse.Replace("newwcatwc", "wcatwc");
                                        if (httpResponse.Length > 0)
                                        {
                                            sEventOrigin_WideView_URL = httpResponse;
                                        }
                                        //
                                        // Value (Tsunami Travel Time)
                                        httpResponse = Program.SubString_ExtractPiece(httpResponse_XML, "Tsunami Travel Time Map", "</uri>", true);
                                        // Same lookup for the travel-time map; its address goes
                                        // into the TRAVEL TIME section.
                                        httpResponse = Program.SubString_ExtractPiece(httpResponse, "<uri>", "", true);
                                        httpResponse = httpResponse.Replace("newwcatwc", "wcatwc");
                                        if (httpResponse.Length > 0)
                                        {
                                            sAlertAffectedRegion_Poly_ImageURL = httpResponse;
                                        }
                                        //
                                        // Combine
                                        sAlertDetails = sAlertDetails +
                                        //
                                        (sEventOrigin_WideView_URL.Length > 0 ?
                                        "*** WCATWC URL - EVENT ORIGIN (WIDE) ***" + Program.g_LF +
                                        sEventOrigin_WideView_URL + Program.g_LF + Program.g_LF
                                        : ""
                                        ) +
                                        //
                                        (sEventOrigin_CloseView_URL.Length > 0 ?
                                        "*** WCATWC URL - EVENT ORIGIN (CLOSEUP) ***" + Program.g_LF +
                                        sEventOrigin_CloseView_URL + Program.g_LF + Program.g_LF
                                        : ""
                                        ) +
                                        //
                                        (sAlertAffectedRegion_CloseView_ImageURL.Length > 0 ?
                                        "*** WCATWC URL - AFFECTED REGION ***" + Program.g_LF +
                                        sAlertAffectedRegion_CloseView_ImageURL + Program.g_LF + Program.g_LF
                                        : ""
                                        ) +
                                        //
                                        (sAlertAffectedRegion_Poly_ImageURL.Length > 0 ?
                                        "*** WCATWC URL - TSUNAMI TRAVEL TIME ***" + Program.g_LF +
                                        sAlertAffectedRegion_Poly_ImageURL + Program.g_LF + Program.g_LF
                                        : ""
                                        ) +
                                        //
                                        "___";
                                        //
                                        // Update Count
                                        m_iData_Global_Tsunami_Count = m_iData_Global_Tsunami_Count + 1;
                                        //
                                        // Update Data
                                        m_sData_Global_Tsunami = m_sData_Global_Tsunami + sAlertDetails;
                                        //
                                    }
                                    //
                                }
                                //
                            }
                            //
                        }
                        //
                        if (blnDoTheLoop) { blnDoTheLoop = false; }
                    }
                }
                //
                // *************************************
                // PACIFIC TSUNAMI WARNING CENTER (PTWC)
                // *************************************
                //
                // Update Progress
                m_iUpdateProgressLevel = 32;
                // Second source: four RSS feeds, read in the order Pacific Ocean, Hawaii, Indian
                // Ocean, Caribbean. iCount selects the URL and region token, the cached feed, the
                // cache to store into and the scope text in four parallel switches, so adding a
                // feed needs a case in each of them.
                m_sUpdateStatusMessage = "Fetching tsunami information from the Pacific Tsunami Warning Center...";
                //
                // Alert Type
                sAlertType = "Pacific Tsunami Warning Center";
                sRegion = "";
                //
                for (int iCount = 1; iCount <= 4; iCount++)
                {
                    // Update Progress
                    if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) { return; }
                    //
                    switch (iCount)
                    {
                        case 1:
                        {
                            sLink = m_sURL_Tsunami_PTWC_PacificOcean_RSS;
                            sRegion = "pacific";
                            break;
                        }

                        case 2:
                        {
                            sLink = m_sURL_Tsunami_PTWC_Hawaii_RSS;
                            sRegion = "hawaii";
                            break;
                        }

                        case 3:
                        {
                            sLink = m_sURL_Tsunami_PTWC_IndianOcean_RSS;
                            sRegion = "indian";
                            break;
                        }

                        case 4:
                        {
                            sLink = m_sURL_Tsunami_PTWC_Caribbean_RSS;
                            sRegion = "caribe";
                            break;
                        }
                    }
                    // 
                    // Open RSS Feed
                    oFeed = Utility_Download_FeedRSS(sLink, 30);
                    if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) { return; }
                    //
                    if (oFeed.ErrorMessage != null | oFeed.Items == null)
                    {
                        // A feed with an error message or no items is replaced by the copy kept
                        // from the previous run for the same iCount. The following switch then
                        // stores the feed actually used, fresh or cached, so it becomes the next
                        // run's fallback.
                        switch (iCount)
                        {
                            case 1:
                            {
                                oFeed = m_oFeed_Global_Tsunami_PTWC_PacificOcean_Previous;
                                break;
                            }

                            case 2:
                            {
                                oFeed = m_oFeed_Global_Tsunami_PTWC_Hawaii_Previous;
                                break;
                            }

                            case 3:
                            {
                                oFeed = m_oFeed_Global_Tsunami_PTWC_IndianOcean_Previous;
                                break;
                            }

                            case 4:
                            {
                                oFeed = m_oFeed_Global_Tsunami_PTWC_Caribbean_Previous;
                                break;
                            }
                        }
                        // 
                    }
                    //
                    switch (iCount)
                    {
                        case 1:
                        {
                            // On the fallback path this writes the previous feed back unchanged;
                            // on success it replaces it.
                            m_oFeed_Global_Tsunami_PTWC_PacificOcean_Previous = oFeed;
                            break;
                        }

                        case 2:
                        {
                            m_oFeed_Global_Tsunami_PTWC_Hawaii_Previous = oFeed;
                            break;
                        }

                        case 3:
                        {
                            m_oFeed_Global_Tsunami_PTWC_IndianOcean_Previous = oFeed;
                            break;
                        }

                        case 4:
                        {
                            m_oFeed_Global_Tsunami_PTWC_Caribbean_Previous = oFeed;
                            break;
                        }
                    }
                    //
                    // *************************
                    // VALIDATION #1(b) 
                    // *************************
                    // 
                    // Data was collected succesfully
                    if (oFeed.ErrorMessage == null & oFeed.Items != null)
                    {
                        // Each item is recorded on its own. Unlike the first source, there is no
                        // identifier check against the buffer here, only the cancel test and the
                        // 120-minute window.
                        foreach (RssItem oItem in oFeed.Items)
                        {
                            // Update Progress
                            if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) { return; }
                            //
                            // *************************
                            // STORM ALERT #4 ONLY!
                            // *************************
                            //
                            // *************************
                            // VALIDATION #2(a) 
                            // *************************
                            // 
                            // Extract out the Link & Title
                            sAlertDetails = "";
                            // Only the title is upper-cased, because it serves solely for keyword
                            // tests; the link and description keep their case for parsing.
                            sLink = oItem.Link.Trim();
                            sTitle = oItem.Title.ToUpper().Trim();
                            sDescription = oItem.Description.Trim();
                            //
                            // Skip cancellations
                            if (sTitle.Contains("CANCEL"))
                            {
                                // No description in XML: Do NOT do anything more with this storm alert
                            }
                            else
                            {
                                //
                                // Alert Level
                                if (sTitle.Contains("WARNING"))
                                {
                                    // Same severity order as the first source: WARNING, WATCH,
                                    // ADVISORY, then information statement.
                                    sAlertLevel = "Tsunami WARNING"; // Warning
                                }
                                else if (sTitle.Contains("WATCH"))
                                {
                                    sAlertLevel = "Tsunami WATCH"; // Watch
                                }
                                else if (sTitle.Contains("ADVISORY"))
                                {
                                    sAlertLevel = "Tsunami ADVISORY"; // Advisory
                                }
                                else { sAlertLevel = "Tsunami Information Statement"; } // Information Statement
                                //
                                // Combine
                                sAlertDetails = sAlertLevel;
                                //
                                // Alert Level Info (SUMMARY = Type, Level, Scope, Type)
                                sAlertSummary = "SUMMARY:" + Program.g_TAB + sAlertType + Program.g_LF + Program.g_TAB + Program.g_TAB + sAlertDetails + " for the ";
                                //
                                // Time Issued (ISSUED)
                                sTemp = Program.SubString_ExtractPiece(sLink, "id=", "", true);
                                string[] sDateBlockArray = sTemp.Split(new char[] { '.' });
                                sDateTime = "#" + sDateBlockArray[2] + "-" + sDateBlockArray[3] + "-" + sDateBlockArray[4] + " " + Program.SubString_Left(sDateBlockArray[5], 2) + ":" + Program.SubString_Right(sDateBlockArray[5], 2) + "#";
                                //
                                // Valid Date-Time ?
                                if (Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, System.DateTime.Parse(sDateTime), m_dtUpdateStart) <= 120)
                                {
                                    // Time (ISSUED)
                                    sDateTime = "ISSUED:" + Program.g_TAB + Utility_Format_DateTime(sDateTime, Program.enumAlertGrouping.Overview_Global, true);
                                    //
                                    // Scope
                                    switch (iCount)
                                    {
                                        // The scope text completes the summary's 'for the' line
                                        // and depends only on which feed the item came from.
                                        case 1:
                                        {
                                            sAlertSummary = sAlertSummary + "Pacific Ocean";
                                            break;
                                        }

                                        case 2:
                                        {
                                            sAlertSummary = sAlertSummary + "Hawaiian Islands";
                                            break;
                                        }

                                        case 3:
                                        {
                                            sAlertSummary = sAlertSummary + "Indian Ocean";
                                            break;
                                        }

                                        case 4:
                                        {
                                            sAlertSummary = sAlertSummary + "Caribbean Sea";
                                            break;
                                        }
                                    }
                                    //
                                    // Details
                                    sTemp = Program.SubString_ExtractPiece(sDescription, "<pre>" + Program.g_LF, "</pre>", true);
                                    sAlertDetails = "DETAILS:" + Program.g_TAB + Program.g_LF + Program.g_LF + sTemp + Program.g_LF + "$$" + Program.g_LF;
                                    //
                                    // Event Origin (ORIGIN = Name of Earthquake)
                                    sTemp = Program.SubString_ExtractPiece(sTemp, "LOCATION ", Program.g_LF, true);
                                    sEventOrigin = Program.SubString_ExtractPiece(sTemp, " - ", "", true).Trim();
                                    sEventOrigin = sEventOrigin.Replace(Program.g_CR, "");
                                    sEventOrigin = sEventOrigin.Replace(Program.g_LF, "");
                                    sEventOrigin = sEventOrigin.Replace("   ", " ");
                                    sEventOrigin = sEventOrigin.Replace("  ", " ");
                                    sEventOrigin = Program.ProperCase(sEventOrigin, " ");
                                    sEventOrigin = sEventOrigin.Trim();
                                    // After proper-casing, small connecting words are put back in
                                    // lower case. The patterns carry a surrounding space or a
                                    // following 'The ', so a word merely containing 'of' or 'and'
                                    // is left alone.
                                    sEventOrigin = sEventOrigin.Replace("Off The ", "Off the ");
                                    sEventOrigin = sEventOrigin.Replace(" Of The ", " of the ");
                                    sEventOrigin = sEventOrigin.Replace(" Of ", " of ");
                                    sEventOrigin = sEventOrigin.Replace(" And ", " and ");
                                    sEventOrigin = sEventOrigin.Replace("Near The ", "Near the ");
                                    sEventOrigin = sEventOrigin.Replace("In The ", "In the ");
                                    sEventOrigin = sEventOrigin.Replace("On The ", "On the ");
                                    //
                                    sEventOrigin = sEventOrigin.Replace("N of ", "North of ");
                                    sEventOrigin = sEventOrigin.Replace("S of ", "South of ");
                                    sEventOrigin = sEventOrigin.Replace("E of ", "East of ");
                                    sEventOrigin = sEventOrigin.Replace("W of ", "West of ");
                                    sEventOrigin = sEventOrigin.Replace("Nw of ", "Northwest of ");
                                    sEventOrigin = sEventOrigin.Replace("Ne of ", "Northeast of ");
                                    sEventOrigin = sEventOrigin.Replace("Sw of ", "Southwest of ");
                                    sEventOrigin = sEventOrigin.Replace("Se of ", "Southeast of ");
                                    sAlertEventOrigin = "ORIGIN:" + Program.g_TAB + sEventOrigin;
                                    //
                                    // Event Code 
                                    sEventID = sDateBlockArray[0] + "." + sDateBlockArray[1] + "." + sDateBlockArray[2] + "." + sDateBlockArray[3] + "." + sDateBlockArray[4] + "." + sDateBlockArray[5];
                                    //
                                    sAlertDetails = Program.g_LF + sAlertLevel + Program.g_LF + Program.g_LF + sAlertSummary + Program.g_LF + Program.g_LF + sDateTime + Program.g_LF + Program.g_LF + "EVENT ID:" + Program.g_TAB + sEventID + Program.g_LF + Program.g_LF + sAlertEventOrigin + Program.g_LF + Program.g_LF + sAlertDetails + Program.g_LF + Program.g_LF +
                                    //
                                    "*** PTWC URL - EVENT ORIGIN (WIDE) ***" + Program.g_LF +
                                    m_sURL_Tsunami_PTWC_EventOrigin_WideView_Image.Replace("<REGION_ID>", "global") + Program.g_LF + Program.g_LF +
                                    "*** PTWC URL - EVENT ORIGIN (CLOSEUP) ***" + Program.g_LF +
                                    m_sURL_Tsunami_PTWC_EventOrigin_CloseView_Image.Replace("<TSUNAMI_EVENT_ID>", sEventID) + Program.g_LF + Program.g_LF +
                                    "*** PTWC URL - AFFECTED REGION ***" + Program.g_LF +
                                    m_sURL_Tsunami_PTWC_EventOrigin_WideView_Image.Replace("<REGION_ID>", sRegion) + Program.g_LF + Program.g_LF +
                                    "___";
                                    //
                                    // Update Count
                                    m_iData_Global_Tsunami_Count = m_iData_Global_Tsunami_Count + 1;
                                    //
                                    // Update Data
                                    m_sData_Global_Tsunami = m_sData_Global_Tsunami + sAlertDetails;
                                    //
                                }
                            }
                            //
                        }
                    }
                }
                //
                // Catch Error
            }
            catch (Exception ex)
            {
                // Any exception, such as a malformed id or date in the RSS part, abandons the
                // remaining sources but still lets the status block below run on whatever was
                // gathered.
                Program.HandleTheError("UPDATER - Global_Tsunami_WCATWC_PTWC_Retrieve", ex, false);
            }
            // *************************
            // SET STATUS: HIGHEST ONLY
            // *************************
            if (m_sData_Global_Tsunami.Length > 0)
            {
                // The buffer is upper-cased into sDateTime and searched for each level behind the
                // two-tab prefix of the summary lines; the record's first line lacks the tabs and
                // does not count. Levels are tested from WARNING down, so one warning anywhere in
                // the buffer sets Alert_Warning. With an empty buffer, the level is left as it
                // was.
                sDateTime = m_sData_Global_Tsunami.ToUpper();
                if (sDateTime.Contains(Program.g_TAB + Program.g_TAB + "TSUNAMI WARNING"))
                {
                    m_iData_Global_Tsunami_AlertLevel = Program.enumAlertLevel_Tsunami.Alert_Warning;
                }
                else if (sDateTime.Contains(Program.g_TAB + Program.g_TAB + "TSUNAMI WATCH"))
                {
                    m_iData_Global_Tsunami_AlertLevel = Program.enumAlertLevel_Tsunami.Alert_Watch;
                }
                else if (sDateTime.Contains(Program.g_TAB + Program.g_TAB + "TSUNAMI ADVISORY"))
                {
                    m_iData_Global_Tsunami_AlertLevel = Program.enumAlertLevel_Tsunami.Alert_Advisory;
                }
                else { m_iData_Global_Tsunami_AlertLevel = Program.enumAlertLevel_Tsunami.Alert_InformationStatement; }
            }
            //
        }

    }
    // 
}
