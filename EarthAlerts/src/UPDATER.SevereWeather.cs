/*
 * Downloads Storm Prediction Center products (severe weather watches, daily storm reports, severe
 * weather outlooks and fire weather outlooks) and turns each into plain-text blocks for display.
 * Each block has the same shape: a title, a SUMMARY line, an ISSUED time, DETAILS and a "More
 * information" link. Blocks are appended to shared static string fields, with "___" or "~~~"
 * between them. After every network call, each downloader checks m_iStatus_CurrentMode and returns
 * at once if the update was stopped or hit a connection problem. The watch and outlook code share
 * UnitedStates_SevereWeather_SPC_IssuedDateTime to turn the office issue line into a formatted
 * time.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Web;
using Microsoft.VisualBasic;

namespace EarthAlerts
{
    static partial class UPDATER
    {
        /// <summary>
        /// Runs twice, first on the non-PDS watch feed and then on the PDS feed. It appends one
        /// block per unexpired watch to m_sData_UnitedStates_SevereWeather_Watch and increments
        /// m_iData_UnitedStates_SevereWeather_Count for each. It then sets the alert level from the
        /// combined text. This method only appends to the watch text and the count; it never clears
        /// them.
        /// </summary>
        private static void UnitedStates_SevereWeather_SPC_Watches_Download()
        {
            try
            {
                string sPubDate = "";
                string sStart1 = "";
                string sStart2 = "";
                string sData2 = "";
                string sTitle = "";
                string sDescription = "National Weather Service - Storm Prediction Center";
                string sWatchList;
                string sWatchCleanTotalizer = "";
                // Reassigned on each pass, either to the fresh download or to the feed kept from
                // an earlier run.
                FeedRSS oFeed = null;
                string sURL = "";

                /* Process this code twice - first with SPC non-PDS watches, and then with
                 * SPC PDS watches. */
                for (int x = 1; x <= 2; x++)
                {
                    switch (x)
                    {
                        case 1:
                            sURL = m_sURL_SevereWeather_SPC_Current_Watches_RSS;
                            break;

                        case 2:
                            sURL = m_sURL_SevereWeather_SPC_Current_Watches_PDS_RSS;
                            break;
                    }

                    /* Get RSS feed. */
                    oFeed = Utility_Download_FeedRSS(sURL, 30);
                    // Returning here also skips the PDS pass and the alert-level step, so the
                    // watch text is left only partly updated.
                    if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                        | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        return;

                    /* Check to see if there was a connection issue. If so, use the previously
                     * downloaded RSS feed instead of the currently downloaded feed. */
                    switch (x)
                    {
                        case 1:
                            // A feed with an error or no items is swapped for the stored one
                            // before the field is written back. As a result, the stored feed only
                            // ever changes to a usable download, and a failed run keeps the
                            // watches from the last good feed.
                            if (oFeed.ErrorMessage != null || oFeed.Items == null)
                                oFeed = m_oFeed_UnitedStates_SevereWeather_SPC_Previous;
                            // Written back even when nothing changed, so the next run falls back
                            // to this same feed.
                            m_oFeed_UnitedStates_SevereWeather_SPC_Previous = oFeed;
                            break;

                        case 2:
                            // Same fallback as the first pass, but kept in the PDS field so the
                            // two feeds never overwrite each other's last good copy.
                            if (oFeed.ErrorMessage != null || oFeed.Items == null)
                                oFeed = m_oFeed_UnitedStates_SevereWeather_SPC_PDS_Previous;
                            m_oFeed_UnitedStates_SevereWeather_SPC_PDS_Previous = oFeed;
                            break;
                    }

                    // The description gives only day, hour and minute for expiry, so the month and
                    // year are inferred from the update start date below.
                    int iCurrentDay = m_dtUpdateStart.Day;
                    int iCurrentMonth = m_dtUpdateStart.Month;
                    int iCurrentYear = m_dtUpdateStart.Year;

                    // Skips the feed entirely when neither the fresh copy nor the stored copy has
                    // usable items.
                    if (oFeed.ErrorMessage == null && oFeed.Items != null)
                    {
                        foreach (RssItem oRSS in oFeed.Items)
                        {
                            // Checked on every item because each kept item leads to two further
                            // downloads.
                            if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                                | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                                return;

                            if ((oRSS.Description.ToUpper()).StartsWith("WW ")
                                && ! (oRSS.Title.ToUpper()).Contains("STATUS REPORT")
                                && ! m_sData_UnitedStates_SevereWeather_Watch.Contains(Program.g_LF + oRSS.Title.Trim() + Program.g_LF))
                            {
                                /* Parse RSS PubDate item. */
                                try
                                {
                                    // Takes the pubDate text between ", " and " +" (the weekday
                                    // and numeric zone are dropped), parses it and adds 24 hours.
                                    // Items published more than a day before the update start are
                                    // skipped. Any parse or index failure in this block is
                                    // swallowed by the empty catch, so only that item is skipped.
                                    DateTime dtPubDate = DateTime.Parse(Program.SubString_ExtractPiece(oRSS.PublishDate, ", ", " +", true)).AddHours(24);

                                    /* If the RSS feed is older than the update start time, skip it. */
                                    if (m_dtUpdateStart > dtPubDate)
                                        continue;

                                    /* Parse RSS Description item which contains the expiration time in military time. */
                                    sPubDate = Program.SubString_ExtractPiece(oRSS.Description, "Z - ", "Z", true);
                                    // The piece between "Z - " and "Z" is read as a
                                    // day-hour-minute stamp. The first two digits become the day,
                                    // the last two the minutes, and the two digits taken by
                                    // SubString_Mid the hour, e.g. 110300 gives day 11 and 03:00.
                                    string sTime = Program.SubString_Mid(sPubDate, 2, 2) + ":"
                                        + Program.SubString_Right(sPubDate, 2);
                                    // A non-numeric day throws here and the item is dropped by the
                                    // item-level catch.
                                    int iDay = int.Parse(Program.SubString_Left(sPubDate, 2));
                                    // Starts from the update's own month; it is moved forward only
                                    // when the day number has wrapped.
                                    int iMonth = iCurrentMonth;

                                    /* If it's after midnight, move the day ahead. */
                                    if (iDay < iCurrentDay)
                                        iMonth += 1;
                                    // Example: update start on day 31 of month 12 with an expiry
                                    // day of 1. The month goes to 13 and wraps to 1, and because 1
                                    // is less than 12 the year is incremented below.
                                    if (iMonth > 12)
                                        iMonth = 1;

                                    // The year only advances when the month wrapped past 12, which
                                    // is the only way iMonth can fall below iCurrentMonth.
                                    int iYear = iCurrentYear;
                                    if (iMonth < iCurrentMonth)
                                        iYear += 1;

                                    // Builds a "year-month-day HH:MM" string with no zero padding
                                    // on month or day, e.g. "2000-1-5 03:00", for DateTime.Parse.
                                    sPubDate = iYear.ToString() + "-" + iMonth.ToString() + "-"
                                        + iDay.ToString() + " " + sTime;

                                    // The watch is kept only if this expiry is at or after the
                                    // update start. Expired watches are dropped without
                                    // downloading their pages.
                                    DateTime dtExpires = DateTime.Parse(sPubDate);

                                    /* If the RSS item has not yet expired, add it to our list. */
                                    if (m_dtUpdateStart <= dtExpires)
                                    {
                                        /* Get the individual watch details from the HTML. */
                                        sData2 = Utility_Download_HTML(oRSS.Link.Trim(), 10, false);
                                        // Checked right after the watch page download so a stopped
                                        // update does no further work.
                                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                                            | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                                            return;

                                        // Cleared first so an empty page download results in no
                                        // block being added for this watch.
                                        sWatchList = "";
                                        // An empty download skips the watch; it is not retried
                                        // during this run.
                                        if (sData2.Length > 0)
                                        {
                                            /* Extract the content. */
                                            sStart1 = "<pre>";
                                            // The watch text sits inside the page's first pre
                                            // block.
                                            sStart2 = "</pre>";
                                            // Trimmed so the length checks below reflect real
                                            // content.
                                            sWatchList = (Program.SubString_ExtractPiece(sData2, sStart1, sStart2, true)).Trim();

                                            /* Remove unnecessary elements */
                                            sWatchList = sWatchList.Replace("Storm Prediction Center", "");
                                            // Whatever text lies between these two markers is
                                            // removed from the watch text. If the markers are
                                            // absent, the extracted piece is empty and nothing is
                                            // removed.
                                            sPubDate = Program.SubString_ExtractPiece(sWatchList, "OTHER WATCH INFORMATION...CONTINUE...", "DISCUSSION...", false);
                                            // Guards the Replace, since replacing an empty string
                                            // would throw.
                                            if (sPubDate.Length > 0)
                                                sWatchList = sWatchList.Replace(sPubDate, "");
                                            // Strips any markup left in the pre block. The ISSUED
                                            // time is then computed from this cleaned text, so
                                            // both the header and the details come from the same
                                            // source.
                                            sWatchList = Utility_RemoveHTML(sWatchList, false);

                                            /* Format the print-friendly issued date-time. */
                                            sWatchCleanTotalizer = UnitedStates_SevereWeather_SPC_IssuedDateTime(sWatchList);

                                            /* Now grab the probabilties. */
                                            string sWWNumber = Program.SubString_ExtractPiece(oRSS.Link.ToUpper(), "WATCH/WW", ".HTML", true);
                                            // The watch number is the uppercased link text between
                                            // "WATCH/WW" and ".HTML", e.g. a link ending in
                                            // watch/ww0123.html gives "0123". It is put into the
                                            // <SPC_NUMBER> slot of the probabilities URL. If
                                            // either the watch text or the number is empty, no
                                            // probabilities are fetched.
                                            if (sWatchList.Length > 0 & sWWNumber.Length > 0)
                                            {
                                                // Reuses sData2 for the probabilities text; the
                                                // watch page is no longer needed at this point.
                                                sData2 = Utility_Download_HTML(m_sURL_SevereWeather_SPC_Current_Watches_Probabilities_TEXT.Replace("<SPC_NUMBER>", sWWNumber), 10, false);
                                                // Checked after the second download, before the
                                                // heading and text are added.
                                                if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                                                    | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                                                    return;
                                                // The heading is added even when the probabilities
                                                // download returns an empty string, leaving an empty
                                                // section.
                                                sWatchList = sWatchList + Program.g_LF + Program.g_LF + Program.g_LF + Program.g_LF + "*** PROBABILITIES ***" + Program.g_LF + Program.g_LF + sData2;
                                            }

                                            // The watch text may have been emptied by the removals
                                            // above, and only non-empty watches are counted.
                                            if (sWatchList.Length > 0)
                                            {
                                                sTitle = oRSS.Title.Trim();
                                                m_sData_UnitedStates_SevereWeather_Watch = m_sData_UnitedStates_SevereWeather_Watch
                                                    + Program.g_LF + sTitle + Program.g_LF
                                                    + Program.g_LF + "SUMMARY:" + Program.g_TAB + sDescription + Program.g_LF
                                                    + Program.g_TAB + Program.g_TAB + "Severe Weather Watch" + Program.g_LF
                                                    + Program.g_LF + "ISSUED:" + Program.g_TAB + sWatchCleanTotalizer + Program.g_LF
                                                    + Program.g_LF + "DETAILS:" + Program.g_TAB + Program.g_LF
                                                    + Program.g_LF + sWatchList + Program.g_LF + Program.g_TAB + Program.g_TAB + Program.g_LF
                                                    + Program.g_LF + "More information on this SPC Severe Weather Watch:" + Program.g_LF
                                                    + Program.g_LF + oRSS.Link.Trim() + Program.g_LF + Program.g_LF + "___" + Program.g_LF + Program.g_LF;
                                                // Counts only watches actually appended, so a count
                                                // of zero means the alert level below is left
                                                // unchanged.
                                                m_iData_UnitedStates_SevereWeather_Count += 1;
                                            }
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }

                // The level is chosen from all accumulated watch text, including watches from
                // earlier runs. Tornado wins over severe thunderstorm, and anything else becomes
                // Alert_Other. For example, one tornado watch among several thunderstorm watches
                // gives Alert_Tornado.
                if (m_iData_UnitedStates_SevereWeather_Count > 0)
                {
                    sTitle = m_sData_UnitedStates_SevereWeather_Watch.ToUpper();

                    if (sTitle.Contains("SPC TORNADO") | sTitle.Contains("SPC PDS TORNADO"))
                        m_iData_UnitedStates_SevereWeather_AlertLevel = Program.enumAlertLevel_SevereWeatherWatch.Alert_Tornado;
                    else if (sTitle.Contains("SPC SEVERE THUNDERSTORM") | sTitle.Contains("SPC PDS SEVERE THUNDERSTORM"))
                        m_iData_UnitedStates_SevereWeather_AlertLevel = Program.enumAlertLevel_SevereWeatherWatch.Alert_SevereThunderstorm;
                    else
                        m_iData_UnitedStates_SevereWeather_AlertLevel = Program.enumAlertLevel_SevereWeatherWatch.Alert_Other;
                }
            }
            catch (Exception oException)
            {
                // Failures outside the per-item catch end the method here and leave whatever was
                // appended so far.
                Program.HandleTheError("UPDATER - UnitedStates_SevereWeather_SPC_Watches_Retrieve", oException, false);
            }
        }

        /// <summary>
        /// Downloads one comma-separated storm report file and splits it into three sections by
        /// their header lines: tornado, then wind, then hail. Each row is reformatted, its UTC time
        /// is moved to the local zone, and the rows are sorted latest first. Each section becomes a
        /// block in m_sData_UnitedStates_SevereWeather_StormReport. The field is rebuilt from
        /// scratch on each successful download.
        /// </summary>
        private static void UnitedStates_SevereWeather_SPC_StormReports_Download()
        {
            try
            {
                string sStart1 = "";
                string sStart2 = "";
                string sData1 = "";
                string sTitle = "";
                string sDescription = "National Weather Service - Storm Prediction Center";
                string sStormReports = "";
                string sStormReportLine = "";
                // Holds the fields of one report row, ordered as in the section header: time,
                // magnitude, location, county, state, lat, lon, comments.
                string[] sTemp = null;
                // Parallel to sSortWhole, with one local-time key per report row. The two arrays
                // are sorted together.
                string[] sSortDate = null;
                string[] sSortWhole = null;
                // Number of report rows in the current section. It stays zero when there are no
                // reports, which hides the count and the time zone note.
                int iTotalCount = 0;

                // One download supplies all three sections.
                sData1 = Utility_Download_HTML(m_sURL_SevereWeather_SPC_StormReports_Text, 10, false);
                if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                    | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                    return;
                // If the download is empty, the previous storm report text is left untouched,
                // because the reset happens only inside this block.
                if (sData1.Length > 0)
                {
                    // The system clock gives today's date. That date is used for the ISSUED line
                    // and as the date part of every report time before the offset is applied.
                    DateTime dtUTC = DateTime.Now;
                    DateTime dtLocal;
                    string sOldTime = "";
                    string sNewTime = "";

                    /* Display as 'Weekday, Month Day Year'. */
                    string sTitle_TodayDate = dtUTC.ToString("dddd, MMMM d yyyy");

                    /* Loop twice to get the tornado reports and then the wind reports. */
                    for (int i = 1; i <= 2; i++)
                    {
                        // Each section runs from its own header to the next section's header. A
                        // section that is only its header line plus a line feed counts as having
                        // no reports.
                        switch (i)
                        {
                            case 1:
                                /* Tornadoes */
                                sStart1 = "Time,F_Scale,Location";
                                // The wind header marks the end of the tornado section.
                                sStart2 = "Time,Speed,Location";
                                break;

                            case 2:
                                /* Wind */
                                sStart1 = "Time,Speed,Location";
                                // The hail header marks the end of the wind section.
                                sStart2 = "Time,Size,Location";
                                break;
                        }

                        /* Extract just the reports from the entire data. */
                        sStormReports = Program.SubString_ExtractPiece(sData1,
                            sStart1, sStart2, false);

                        /* No reports yet. */
                        if (sStormReports == sStart1 + ",County,State,Lat,Lon,Comments" + Program.g_LF)
                            sStormReports = "*** No reports received ***";
                        else
                        {
                            // Column header for the table. Wind gets one more tab than F-Scale to
                            // line up with the longer " mph" values. The 83-dash rule matches the
                            // width used to wrap wind comments.
                            string sStormReports_Original = "Time" + Program.g_TAB + Program.g_TAB
                                + (i == 1 ? "F-Scale" + Program.g_TAB : "Wind" + Program.g_TAB + Program.g_TAB)
                                + "Lat, Lon" + Program.g_TAB + Program.g_TAB + "Location, County, State" + Program.g_LF
                                + "Comments" + Program.g_LF + new string('-', 83) + Program.g_LF;

                            // The trailing line feed is dropped so Split does not produce an empty
                            // last element.
                            if (Program.SubString_Right(sStormReports, 1) == Program.g_LF)
                                sStormReports = Program.SubString_Left(sStormReports, sStormReports.Length - 1);
                            // The first element is the section header, so iTotalCount is one less
                            // than the element count. For example, a header plus 3 rows gives 4
                            // elements and a count of 3.
                            string[] sReports = sStormReports.Split('\n');
                            iTotalCount = sReports.Length - 1;

                            /* Reposition each storm report. The data is in UTC and converted
                             * into local time as well as reformatted. */
                            sStormReports = "";
                            // Rows containing the header text are skipped; every other element is
                            // treated as a report row.
                            foreach (string sStormReport in sReports)
                            {
                                // Any row with fewer than eight comma-separated fields throws on
                                // the indexing below, and the outer catch then ends the whole
                                // method.
                                if (! sStormReport.Contains(sStart1))
                                {
                                    /* Split the storm report into a string array. */
                                    sTemp = sStormReport.Split(',');

                                    /* Break each storm report up by blank lines to make
                                     * it easier to read. */
                                    if (sStormReports.Length > 0)
                                        sStormReports = sStormReports + Program.g_LF;

                                    /* Convert the storm report time to a local time. */
                                    sOldTime = Program.SubString_Left(sTemp[0], 2) + ":"
                                        + Program.SubString_Right(sTemp[0], 2) + ":00";
                                    // A time field such as "2130" becomes "21:30:00" on today's
                                    // date.
                                    dtLocal = DateTime.Parse(dtUTC.ToString("yyyy-MM-dd") + " "
                                        + sOldTime);
                                    // For example, with an offset of -5, 21:30 becomes 16:30 and
                                    // is shown as "4:30 PM". Only the time of day is kept for
                                    // sorting, so rows that cross midnight sort by their local
                                    // clock time alone.
                                    dtLocal = dtLocal.AddHours(m_dLocal_TimeZoneOffsetFromUTC);
                                    // Hour without padding plus AM or PM, for display only.
                                    // Sorting uses the 24-hour key added next.
                                    sNewTime = dtLocal.ToString("h:mm tt");

                                    /* Add a formatted string to the sorting arrays. */
                                    sSortDate = Program.AddToArray(sSortDate,
                                        dtLocal.ToString("HH:mm:ss"));

                                    // Any non-numeric magnitude is shown as "?".
                                    string sMagnitude = sTemp[1];
                                    if (! Program.IsNumeric(sMagnitude))
                                        sMagnitude = "?";

                                    switch (i)
                                    {
                                        case 1:
                                            // Columns are time, magnitude, "lat, lon", then
                                            // location, county and state, with the comments on the
                                            // next line. An extra tab is added when the "lat, lon"
                                            // text is 10 characters or shorter to keep the columns
                                            // aligned; "35.2, -97.4" is 11 characters and gets
                                            // none.
                                            sStormReportLine = sNewTime + Program.g_TAB + sMagnitude
                                                 + Program.g_TAB + Program.g_TAB + sTemp[5] + ", " + sTemp[6]
                                                 + Program.g_TAB + ((sTemp[5] + ", " + sTemp[6]).Length <= 10 ? Program.g_TAB : "")
                                                 + sTemp[2] + ", " + sTemp[3] + ", " + sTemp[4]
                                                 + Program.g_LF + sTemp[7] + Program.g_LF;
                                            break;

                                        case 2:
                                            // Same layout as tornadoes plus " mph". A "?"
                                            // magnitude gets an extra tab because it is shorter
                                            // than a number. The comments are wrapped at 83
                                            // characters.
                                            sStormReportLine = sNewTime + Program.g_TAB + sMagnitude + " mph"
                                                 + Program.g_TAB + (sMagnitude == "?" ? Program.g_TAB : "") + sTemp[5] + ", " + sTemp[6]
                                                 + Program.g_TAB + ((sTemp[5] + ", " + sTemp[6]).Length <= 10 ? Program.g_TAB : "")
                                                 + sTemp[2] + ", " + sTemp[3] + ", " + sTemp[4]
                                                 + Program.g_LF + SplitTextMultipleLines(sTemp[7], 83, Program.g_LF) + Program.g_LF;
                                            break;
                                    }
                                    // The line is added at the same index as its sort key, so the
                                    // two arrays stay paired.
                                    sSortWhole = Program.AddToArray(sSortWhole, sStormReportLine);
                                }
                            }

                            /* Sort by time. */
                            Array.Sort(sSortDate, sSortWhole);
                            // Array.Sort on the keys reorders the lines with them in ascending
                            // time. Reversing the result puts the latest report first.
                            Array.Reverse(sSortWhole);
                            // The table header goes before the sorted rows, replacing what the
                            // loop built in sStormReports.
                            sStormReports = sStormReports_Original;
                            foreach (string sWhole in sSortWhole)
                                sStormReports = sStormReports + sWhole + Program.g_LF;
                        }


                        // The title is used both as the block heading and in the SUMMARY line.
                        switch (i)
                        {
                            case 1:
                                sTitle = "TORNADO Reports";
                                break;

                            case 2:
                                sTitle = "WIND Reports";
                                break;
                        }

                        // Only the tornado pass clears the field. The wind and hail blocks are
                        // appended after it, so the field holds exactly one set of three blocks.
                        if (i == 1)
                            m_sData_UnitedStates_SevereWeather_StormReport = "";

                        // The report count after the title and the time zone NOTE appear only when
                        // the section had rows. With "*** No reports received ***" the details
                        // follow DETAILS directly.
                        m_sData_UnitedStates_SevereWeather_StormReport = m_sData_UnitedStates_SevereWeather_StormReport
                            + sTitle + Program.g_LF + Program.g_LF + "SUMMARY:" + Program.g_TAB + sDescription
                            + Program.g_LF + Program.g_TAB + Program.g_TAB + sTitle
                            + (iTotalCount > 0 ? " - " + iTotalCount.ToString() : "")
                            + Program.g_LF + Program.g_LF + "ISSUED:" + Program.g_TAB + sTitle_TodayDate + Program.g_LF + Program.g_LF
                            + "DETAILS:" + Program.g_TAB + (iTotalCount > 0 ? Program.g_LF + Program.g_LF : "")
                            + sStormReports + Program.g_TAB + Program.g_TAB + Program.g_LF
                            + (iTotalCount > 0 ? "NOTE:" + Program.g_TAB + Program.g_TAB +
                            "All times indicated above have been adjusted to " + m_sLocal_TimeZoneName
                            + "." + Program.g_LF + Program.g_LF : Program.g_LF)
                            + Program.g_LF + "More information on SPC Storm Reports:" + Program.g_LF
                            + Program.g_LF + m_sURL_SevereWeather_SPC_StormReports_HTML + Program.g_LF
                            + Program.g_LF + "___" + Program.g_LF + Program.g_LF;

                        /* Clear the arrays for the next set. */
                        sTemp = null;
                        // Reset because AddToArray appends to whatever array it is given. Without
                        // the reset, wind rows would be mixed with tornado rows.
                        sSortDate = null;
                        sSortWhole = null;
                        iTotalCount = 0;
                    }

                    /* Hail reports are placed at the bottom of the list. */
                    sStart1 = "Time,Size,Location";
                    // The hail section is extracted with an empty end marker.
                    sStart2 = "";

                    /* Extract just the reports from the entire data. */
                    sStormReports = Program.SubString_ExtractPiece(sData1,
                        sStart1, sStart2, false);

                    /* No reports yet. */
                    if (sStormReports == sStart1 + ",County,State,Lat,Lon,Comments")
                        sStormReports = "*** No reports received ***";
                    else
                    {
                        // Hail's column header has a fixed "Size" column. Unlike the loop's
                        // empty-section check, the check above has no trailing line feed.
                        string sStormReports_Original = "Time" + Program.g_TAB + Program.g_TAB + "Size" + Program.g_TAB
                            + Program.g_TAB + "Lat, Lon" + Program.g_TAB + Program.g_TAB + "Location, County, State"
                            + Program.g_LF + "Comments" + Program.g_LF + new string('-', 83) + Program.g_LF;

                        // Same trailing line feed trim and header-row counting as the tornado and
                        // wind passes.
                        if (Program.SubString_Right(sStormReports, 1) == Program.g_LF)
                            sStormReports = Program.SubString_Left(sStormReports, sStormReports.Length - 1);
                        string[] sReports = sStormReports.Split('\n');
                        iTotalCount = sReports.Length - 1;

                        /* Reposition each storm report. The data is in UTC and converted
                         * into local time as well as reformatted. */
                        sStormReports = "";
                        // Rows containing the hail header text are skipped.
                        foreach (string sStormReport in sReports)
                        {
                            if (! sStormReport.Contains(sStart1))
                            {
                                /* Split the storm report into a string array. */
                                sTemp = sStormReport.Split(',');

                                /* Break each storm report up by blank lines to make
                                 * it easier to read. */
                                if (sStormReports.Length > 0)
                                    sStormReports = sStormReports + Program.g_LF;

                                /* Convert the storm report time to a local time. */
                                sOldTime = Program.SubString_Left(sTemp[0], 2) + ":"
                                    + Program.SubString_Right(sTemp[0], 2) + ":00";
                                // Time handling matches the tornado and wind passes, including the
                                // offset in m_dLocal_TimeZoneOffsetFromUTC.
                                dtLocal = DateTime.Parse(dtUTC.ToString("yyyy-MM-dd") + " "
                                    + sOldTime);
                                dtLocal = dtLocal.AddHours(m_dLocal_TimeZoneOffsetFromUTC);
                                sNewTime = dtLocal.ToString("h:mm tt");

                                /* Add a formatted string to the sorting arrays. */
                                sSortDate = Program.AddToArray(sSortDate,
                                    dtLocal.ToString("HH:mm:ss"));

                                // The size field is in hundredths of an inch, e.g. "175" becomes
                                // "1.75". A non-numeric size throws, and the outer catch then
                                // drops the hail block.
                                string sHail = string.Format("{0:##0.00}", double.Parse(sTemp[1]) / 100d);

                                // Same column layout as the tornado line, with " in." after the
                                // size.
                                sStormReportLine = sNewTime + Program.g_TAB + sHail + " in."
                                     + Program.g_TAB + sTemp[5] + ", " + sTemp[6]
                                     + Program.g_TAB + ((sTemp[5] + ", " + sTemp[6]).Length <= 10 ? Program.g_TAB : "")
                                     + sTemp[2] + ", " + sTemp[3] + ", " + sTemp[4]
                                     + Program.g_LF + sTemp[7] + Program.g_LF;
                                // The line is added at the same index as its sort key.
                                sSortWhole = Program.AddToArray(sSortWhole, sStormReportLine);
                            }
                        }

                        /* Sort by time. */
                        Array.Sort(sSortDate, sSortWhole);
                        // Sorted by local time and reversed so the latest hail report comes first.
                        Array.Reverse(sSortWhole);
                        // The table header goes before the sorted rows.
                        sStormReports = sStormReports_Original;
                        foreach (string sWhole in sSortWhole)
                            sStormReports = sStormReports + sWhole + Program.g_LF;
                    }

                    // Hail is the last block, so unlike the other two it gets no "___" separator.
                    sTitle = "HAIL Reports";

                    // Appended after the tornado and wind blocks written by the loop.
                    m_sData_UnitedStates_SevereWeather_StormReport = m_sData_UnitedStates_SevereWeather_StormReport + sTitle + Program.g_LF + Program.g_LF
                            + "SUMMARY:" + Program.g_TAB + sDescription
                            + Program.g_LF + Program.g_TAB + Program.g_TAB + sTitle
                            + (iTotalCount > 0 ? " - " + iTotalCount.ToString() : "")
                            + Program.g_LF + Program.g_LF + "ISSUED:" + Program.g_TAB + sTitle_TodayDate + Program.g_LF + Program.g_LF
                            + "DETAILS:" + Program.g_TAB + (iTotalCount > 0 ? Program.g_LF + Program.g_LF : "") + sStormReports
                            + Program.g_TAB + Program.g_TAB + Program.g_LF
                            + (iTotalCount > 0 ? "NOTE:" + Program.g_TAB + Program.g_TAB +
                            "All times indicated above have been adjusted to " + m_sLocal_TimeZoneName
                            + "." + Program.g_LF + Program.g_LF : Program.g_LF) + Program.g_LF
                            + "More information on SPC Storm Reports:" + Program.g_LF + Program.g_LF
                            + m_sURL_SevereWeather_SPC_StormReports_HTML + Program.g_LF + Program.g_LF;
                }
            }
            catch (Exception oException)
            {
                // An exception here can leave the field with only the tornado and wind blocks.
                Program.HandleTheError("UPDATER - UnitedStates_SevereWeather_SPC_StormReports_Download", oException, false);
            }
        }

        /// <summary>
        /// Downloads the Day 1, Day 2, Day 3 and extended outlook pages. For days 1 to 3 it also
        /// records an image name piece. It appends a formatted block per page to
        /// m_sData_UnitedStates_SevereWeather_Outlook. This method never clears that field.
        /// </summary>
        private static void UnitedStates_SevereWeather_SPC_Outlooks_Download()
        {
            try
            {
                string sStart1 = "";
                string sStart2 = "";
                string sData1 = "";
                string sData2 = "";
                string sData3 = "";
                string sTitle = "";
                string sDescription = "National Weather Service - Storm Prediction Center";

                /* Loop 4 times for each SPC severe weather outlook. */
                for (int i = 1; i <= 4; i++)
                {
                    // Declared inside the loop because the finished block quotes the page URL as
                    // its link.
                    string sURL = "";
                    switch (i)
                    {
                        case 1:
                            sURL = m_sURL_SevereWeather_SPC_Outlook_Day1_HTML;
                            break;

                        case 2:
                            sURL = m_sURL_SevereWeather_SPC_Outlook_Day2_HTML;
                            break;

                        case 3:
                            sURL = m_sURL_SevereWeather_SPC_Outlook_Day3_HTML;
                            break;

                        case 4:
                            sURL = m_sURL_SevereWeather_SPC_Outlook_Extended_HTML;
                            break;
                    }

                    // A page that downloads empty is skipped, and no block is written for it.
                    sData2 = Utility_Download_HTML(sURL, 10, false);
                    if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                        | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        return;
                    // Empty pages add nothing, so later blocks move up in the text.
                    if (sData2.Length > 0)
                    {
                        /* Get the active day 1, day 2, or day 3 thunderstorm map. */
                        if (i != 4)
                        {
                            /* Parse online image data. */
                            sStart1 = "'otlk_";
                            sStart2 = "'";
                            // The text between "'otlk_" and the next single quote is stored as
                            // that day's map timestamp.
                            sData1 = Program.SubString_ExtractPiece(sData2, sStart1, sStart2, true);
                            switch (i)
                            {
                                case 1:
                                    // These three fields are written only for days 1 to 3. The
                                    // extended page has no map piece here.
                                    m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp = sData1;
                                    break;

                                case 2:
                                    m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day2_Maps_TimeStamp = sData1;
                                    break;

                                case 3:
                                    m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day3_Maps_TimeStamp = sData1;
                                    break;
                            }
                        }

                        /* Get the severe weather outlook issued time and text. */
                        sStart1 = "<pre>";
                        sStart2 = "</pre>";
                        // The outlook text is the page's first pre block.
                        sData3 = Program.SubString_ExtractPiece(sData2, sStart1, sStart2, true);

                        // Computed before the length check; the helper returns an empty string for
                        // empty text.
                        string sWeatherOutlookCleanTotalizer = UnitedStates_SevereWeather_SPC_IssuedDateTime(sData3);

                        if (sData3.Length > 0)
                        {
                            // Finds the line starting at "CLICK TO GET" and ending at the next
                            // line feed.
                            sStart1 = "CLICK TO GET";
                            sStart2 = Program.g_LF;
                            // The line feed is added back so the whole line, including its line
                            // break, is removed.
                            sData1 = Program.SubString_ExtractPiece(sData3, sStart1, sStart2, false)
                                + sStart2;
                            // A result no longer than the line feed means the marker was not
                            // found, so nothing is replaced.
                            if (sData1.Length > sStart2.Length)
                                sData3 = sData3.Replace(sData1, "");

                            // Everything from the first "<script" on is cut off.
                            if (sData3.Contains("<script"))
                                sData3 = Program.SubString_Left(sData3, sData3.IndexOf("<script"));

                            // A leading double line feed is shortened by one character, leaving a
                            // single blank line after DETAILS.
                            if (sData3.StartsWith(Program.g_LF + Program.g_LF))
                                sData3 = Program.SubString_Right(sData3, sData3.Length - 1);

                            // The loop index picks the title, matching the URL chosen at the top
                            // of the loop.
                            switch (i)
                            {
                                case 1:
                                    sTitle = "Severe Weather Outlook - Day 1 (Today)";
                                    break;

                                case 2:
                                    sTitle = "Severe Weather Outlook - Day 2 (Tomorrow)";
                                    break;

                                case 3:
                                    sTitle = "Severe Weather Outlook - Day 3";
                                    break;

                                case 4:
                                    sTitle = "Severe Weather Outlook - Days 4-8 (Extended)";
                                    break;
                            }
                            // A "~~~" separator follows days 1 to 3. The extended block, which
                            // comes last, has none.
                            m_sData_UnitedStates_SevereWeather_Outlook = m_sData_UnitedStates_SevereWeather_Outlook
                                + sTitle + Program.g_LF + Program.g_LF + "SUMMARY:" + Program.g_TAB + sDescription
                                + Program.g_LF + Program.g_TAB + Program.g_TAB + sTitle + Program.g_LF + Program.g_LF + "ISSUED:" + Program.g_TAB + sWeatherOutlookCleanTotalizer + Program.g_LF
                                + Program.g_LF + "DETAILS:" + Program.g_TAB + Program.g_LF + Program.g_LF + sData3 + Program.g_TAB + Program.g_TAB + Program.g_LF + Program.g_LF
                                + Program.g_LF + "More information on this SPC Severe Weather Outlook:" + Program.g_LF + Program.g_LF + sURL + Program.g_LF + Program.g_LF
                                + (i <= 3 ? "~~~" : "");
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                // An exception stops the remaining pages but keeps the blocks already appended.
                Program.HandleTheError("UPDATER - UnitedStates_SevereWeather_SPC_Outlooks_Download", oException, false);
            }
        }

        /// <summary>
        /// Same flow as the severe weather outlooks for three fire weather pages: Day 1, Day 2 and
        /// extended. It adds extra trimming and a line-break repair for text without line feeds.
        /// Blocks are appended to m_sData_UnitedStates_Fire_SPC_WeatherOutlook, which this method
        /// never clears.
        /// </summary>
        private static void UnitedStates_Fire_SPC_Outlooks_Download()
        {
            try
            {
                string sStart1 = "";
                string sStart2 = "";
                string sData1 = "";
                string sData2 = "";
                string sData3 = "";
                string sTitle = "";
                string sDescription = "National Weather Service - Storm Prediction Center";

                /* Loop 3 times for each SPC fire weather outlook. */
                for (int i = 1; i <= 3; i++)
                {
                    // Declared inside the loop because the block quotes it as its link.
                    string sURL = "";
                    switch (i)
                    {
                        case 1:
                            sURL = m_sURL_Fire_SPC_Outlook_Day1_HTML;
                            break;

                        case 2:
                            sURL = m_sURL_Fire_SPC_Outlook_Day2_HTML;
                            break;

                        case 3:
                            sURL = m_sURL_Fire_SPC_Outlook_Extended_HTML;
                            break;
                    }

                    // An empty download skips this page.
                    sData2 = Utility_Download_HTML(sURL, 10, false);
                    if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped
                        | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        return;
                    if (sData2.Length > 0)
                    {
                        /* Get the fire weather outlook issued time and text. */
                        sStart1 = "<pre>";
                        sStart2 = "</pre>";
                        // The outlook text is the first pre block on the page.
                        sData3 = Program.SubString_ExtractPiece(sData2, sStart1, sStart2, true);

                        // Computed from the pre block before any trimming.
                        string sWeatherOutlookCleanTotalizer = UnitedStates_SevereWeather_SPC_IssuedDateTime(sData3);

                        if (sData3.Length > 0)
                        {
                            // Removes the "CLICK TO GET" line together with its line feed.
                            sStart1 = "CLICK TO GET";
                            sStart2 = Program.g_LF;
                            sData1 = Program.SubString_ExtractPiece(sData3, sStart1, sStart2, false)
                                + sStart2;
                            // The result is longer than a bare line feed only when the marker was
                            // found.
                            if (sData1.Length > sStart2.Length)
                                sData3 = sData3.Replace(sData1, "");

                            // Cuts the text at the first script tag.
                            if (sData3.Contains("<script"))
                                sData3 = Program.SubString_Left(sData3, sData3.IndexOf("<script"));

                            // Cuts at the first "...PLEASE SEE " and at the first "CLICK FOR ",
                            // dropping everything after each.
                            if (sData3.Contains("...PLEASE SEE "))
                                sData3 = Program.SubString_Left(sData3, sData3.IndexOf("...PLEASE SEE "));

                            if (sData3.Contains("CLICK FOR "))
                                sData3 = Program.SubString_Left(sData3, sData3.IndexOf("CLICK FOR "));

                            // A leading double line feed loses one character, so only one blank
                            // line remains.
                            if (sData3.StartsWith(Program.g_LF + Program.g_LF))
                                sData3 = Program.SubString_Right(sData3, sData3.Length - 1);
                            else if (!(sData3.Contains(Program.g_LF)))
                            {
                                sData3 = sData3.Replace("   ", Program.g_LF + "   ");
                                sData3 = sData3.Replace("     ", "   ");
                            }

                            // Removes a trailing line feed, three spaces, line feed, three spaces.
                            // The 8 characters match that ending when the line feed is one
                            // character.
                            if (sData3.EndsWith(Program.g_LF + "   " + Program.g_LF + "   "))
                                sData3 = Program.SubString_Left(sData3, sData3.Length - 8);

                            /* Assemble the fire weather outlook. */
                            switch (i)
                            {
                                case 1:
                                    sTitle = "Fire Weather Outlook - Day 1 (Today)";
                                    break;

                                case 2:
                                    sTitle = "Fire Weather Outlook - Day 2 (Tomorrow)";
                                    break;

                                case 3:
                                    sTitle = "Fire Weather Outlook - Days 3-8 (Extended)";
                                    break;
                            }

                            // Same block shape as the severe weather outlooks, with the page URL
                            // as the link.
                            m_sData_UnitedStates_Fire_SPC_WeatherOutlook = m_sData_UnitedStates_Fire_SPC_WeatherOutlook
                                + sTitle + Program.g_LF + Program.g_LF + "SUMMARY:" + Program.g_TAB + sDescription + Program.g_LF + Program.g_TAB + Program.g_TAB + sTitle
                                + Program.g_LF + Program.g_LF + "ISSUED:" + Program.g_TAB + sWeatherOutlookCleanTotalizer + Program.g_LF + Program.g_LF + "DETAILS:" + Program.g_TAB
                                + Program.g_LF + Program.g_LF + sData3 + Program.g_TAB + Program.g_TAB + Program.g_LF + Program.g_LF
                                + Program.g_LF + "More information on this SPC Fire Weather Outlook:" + Program.g_LF + Program.g_LF + sURL + Program.g_LF + Program.g_LF;
                            // "~~~" follows the Day 1 and Day 2 blocks only. The extended block,
                            // which comes last, has none.
                            switch (i)
                            {
                                case 1:
                                case 2:
                                    m_sData_UnitedStates_Fire_SPC_WeatherOutlook += "~~~";
                                    break;

                            }
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                // Blocks already appended are kept when a later page fails.
                Program.HandleTheError("UPDATER - UnitedStates_Fire_SPC_Outlooks_Download", oException, false);
            }
        }

        /// <summary>
        /// Parses the issue line found after "NORMAN OK" (time, AM or PM, three-letter zone, then
        /// the date) and converts it to UTC. The result is formatted by Utility_Format_DateTime. It
        /// returns "" for empty input or a time of the wrong length, and "Unknown" when anything
        /// throws.
        /// </summary>
        private static string UnitedStates_SevereWeather_SPC_IssuedDateTime(string sData)
        {
            string sIssueTime = "";

            if (sData.Length == 0)
                return sIssueTime;

            try
            {
                /* Extract the issue line that follows the Norman, OK office header. */
                string sIssueOffice = Program.SubString_ExtractPiece(sData, "NORMAN OK" + Program.g_LF, Program.g_LF, true);
                // Trimmed so the compact time starts at the beginning of the line.
                sIssueOffice = sIssueOffice.Trim();

                /* Determine if it's AM or PM. */
                string startChar;
                // A line without " AM " is treated as PM.
                if (sIssueOffice.IndexOf(" AM ") >= 0)
                    startChar = " AM ";
                else
                    startChar = " PM ";
                // The text before the marker is the compact time. "930" becomes "9:30" and "1130"
                // becomes "11:30". Any other length returns an empty string.
                string sIssueTime_mmmddmm = Program.SubString_Left(sIssueOffice, sIssueOffice.IndexOf(startChar));

                /* Make the compact time into a standard, human readable time. */
                if (sIssueTime_mmmddmm.Length == 3)
                    sIssueTime_mmmddmm = Program.SubString_Left(sIssueTime_mmmddmm, 1) + ":"
                        + Program.SubString_Right(sIssueTime_mmmddmm, 2);
                else if (sIssueTime_mmmddmm.Length == 4)
                    sIssueTime_mmmddmm = Program.SubString_Left(sIssueTime_mmmddmm, 2) + ":"
                        + Program.SubString_Right(sIssueTime_mmmddmm, 2);
                else
                    return "";
                // The " AM " or " PM " marker is put back so DateTime.Parse can read a 12-hour
                // time.
                sIssueTime_mmmddmm = sIssueTime_mmmddmm + startChar;

                /* Get time zone. */
                string sIssueZone = Program.SubString_Mid(sIssueOffice, sIssueOffice.IndexOf(startChar) + 4, 3);
                // Keeps the text starting eight characters after the start of the zone. That skips
                // the zone and the five characters after it, and the rest is used as the date.
                string sDate = Program.SubString_Right(sIssueOffice, sIssueOffice.Length - sIssueOffice.IndexOf(sIssueZone) - 8);

                /* Make the issue time into UTC so that it can be converted to
                 * the local time. */
                int iTimeZoneOffsetFromUTC = 0;
                // Each value is the number of hours added to reach UTC, e.g. 1130 AM CDT plus 5
                // gives 4:30 PM. A zone not listed here leaves 0, so the time is used as if it
                // were already UTC.
                switch (sIssueZone)
                {
                    case "EDT":
                        iTimeZoneOffsetFromUTC = 4;
                        break;

                    case "EST":
                        iTimeZoneOffsetFromUTC = 5;
                        break;

                    case "CDT":
                        iTimeZoneOffsetFromUTC = 5;
                        break;

                    case "CST":
                        iTimeZoneOffsetFromUTC = 6;
                        break;

                    case "MDT":
                        iTimeZoneOffsetFromUTC = 6;
                        break;

                    case "MST":
                        iTimeZoneOffsetFromUTC = 7;
                        break;

                    case "PDT":
                        iTimeZoneOffsetFromUTC = 7;
                        break;

                    case "PST":
                        iTimeZoneOffsetFromUTC = 8;
                        break;

                    case "ADT":
                        iTimeZoneOffsetFromUTC = 8;
                        break;

                    case "AST":
                        iTimeZoneOffsetFromUTC = 9;
                        break;

                    case "HST":
                        iTimeZoneOffsetFromUTC = 10;
                        break;
                }

                /* Convert the issue time to UTC and format it. */
                DateTime dtIssueTime = DateTime.Parse(sDate + " " + sIssueTime_mmmddmm);
                // Adding the offset can move the result to the next day; the date part of the
                // string below reflects that.
                dtIssueTime = dtIssueTime.AddHours(iTimeZoneOffsetFromUTC);
                // The value is wrapped in # in "yyyy-MM-dd hh:mm tt" form, the string given to
                // Utility_Format_DateTime for the United States grouping.
                sIssueOffice = "#" + dtIssueTime.ToString("yyyy-MM-dd") + " " + dtIssueTime.ToString("hh:mm tt") + "#";
                sIssueTime = Utility_Format_DateTime(sIssueOffice, Program.enumAlertGrouping.Overview_UnitedStates, true);
            }
            catch (Exception oException)
            {
                // Logged without rethrowing, so the caller still gets a string.
                Program.HandleTheError("UPDATER - UnitedStates_SevereWeather_SPC_IssuedDateTime", oException, false);
                // "Unknown" is shown in the ISSUED line, unlike the empty string returned for
                // empty input or an unreadable time length.
                sIssueTime = "Unknown";
            }

            return sIssueTime;
        }
    }
}
