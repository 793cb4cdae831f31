/*
 * Gathers tropical cyclone advisories from two kinds of source and passes one assembled text block
 * per storm to Global_Tropical_Storm_Process. The first method reads up to three hurricane-center
 * RSS feeds, one per enabled basin, and groups consecutive items that share a storm name. For each
 * advisory it downloads the linked page and adds a formatted section to that storm's text. The
 * second method walks an already loaded feed, m_oFeed_WU_Tropical, and builds each storm's text
 * from two report pages. Both methods poll m_iStatus_CurrentMode after each download and stop when
 * an update is halted or the connection fails.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Windows;

namespace EarthAlerts { internal static partial class UPDATER {

        /// <summary>
        /// Each storm's sections pile up in local strings while feed items name the same storm. A
        /// title that no longer contains the storm name flushes the pile to
        /// Global_Tropical_Storm_Process. Storms already in m_sGlobal_Tropical_StormNames_Current
        /// are dropped at flush time rather than sent again. The pile is also flushed once more
        /// after the loop.
        /// </summary>
        private static void Global_Tropical_NHC_CPHC_Storms_Download() {

            int iPos;
            bool bIsUpdate = false;
            bool bIsForecastGraphic = false;
            bool bOnlyAdvisoryDetailsInMessageBody = false;
            String sFeedURL_NHC = "";
            String sHTML = "";
            String sCycloneName_Fixed = "";
            // These state variables survive from one feed item to the next, and from one basin to
            // the next. sCycloneName_Adjusted and sBasin_Name identify the storm being gathered.
            // sMessageBody_Adjusted holds at most one "update" section. sMessage_UpdateDetail
            // holds the latest graphics link.
            String sCycloneName_Adjusted = "";
            String sMessage_Subject = "";
            String sUpdateHTML = "";
            String sDateTimeIssued_Encoded = "";
            String sDetails_Encoded = "";
            String sSummary_Encoded = "";
            String sSource_Name = "";
            String sBasin_Name = "";
            String sMessage_Title = "";
            string sUpdate_Link = "";
            String sMessageBody = "";
            String sMessageBody_Adjusted = "";
            String sMessage_UpdateDetail = "";
            String sDateTimeIssued = "";
            String sMessage = "";

            // iLocation picks the basin: 1 North Atlantic, 2 Eastern Pacific, 3 Central Pacific.
            // The same number drives the URL, the source name, the cached feed and the basin label
            // below.
            for (int iLocation = 1; iLocation <= 3; iLocation++) {

                // This check runs before each basin. It uses break, so a stop here still reaches
                // the final flush after the loop.
                if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) { break; }

                try {

                    switch (iLocation) {

                        case 1:
                            // This continue sits inside a switch, so it moves to the next
                            // iLocation and skips a basin the user has not enabled.
                            if (!USER.Retrieve_Global_Tropical_NorthAtlantic) { continue; }
                            sFeedURL_NHC = m_sURL_Tropical_NHC_NorthAtlantic_RSS;
                            sSource_Name = "National Hurricane Center";
                            break;

                        case 2:
                            if (!USER.Retrieve_Global_Tropical_EasternPacific) { continue; }
                            sFeedURL_NHC = m_sURL_Tropical_NHC_EasternPacific_RSS;
                            sSource_Name = "National Hurricane Center";
                            break;

                        case 3:
                            if (!USER.Retrieve_Global_Tropical_CentralPacific) { continue; }
                            sFeedURL_NHC = m_sURL_Tropical_CPHC_CentralPacific_RSS;
                            sSource_Name = "Central Pacific Hurricane Center";
                            break;
                    }

                    m_iUpdateProgressLevel = 64;
                    m_sUpdateStatusMessage = "Fetching tropical cyclone information from the " + sSource_Name + "...";

                    // A stop seen after the download uses return rather than break. Any storm
                    // still being gathered is then discarded without the final flush.
                    FeedRSS oFeed = Utility_Download_FeedRSS(sFeedURL_NHC, 30);
                    if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) { return; }

                    // When the download reports an error or returns no items, the last good feed
                    // for this basin is reused. Storms from that basin can then still be processed
                    // during a temporary outage.
                    if (oFeed.ErrorMessage != null | oFeed.Items == null) {
                        switch (iLocation) {
                            case 1: oFeed = m_oFeed_Global_Tropical_NHC_NorthAtlantic_Previous; break;
                            case 2: oFeed = m_oFeed_Global_Tropical_NHC_EasternPacific_Previous; break;
                            case 3: oFeed = m_oFeed_Global_Tropical_CPHC_CentralPacific_Previous; break;
                        }
                    }
                    // Only a usable feed is kept as the "previous" copy. The fallback at the
                    // branch above therefore never replaces a good cached feed with a failed one.
                    if (oFeed.ErrorMessage == null & oFeed.Items != null) {

                        switch (iLocation) {
                            case 1: m_oFeed_Global_Tropical_NHC_NorthAtlantic_Previous = oFeed; break;
                            case 2: m_oFeed_Global_Tropical_NHC_EasternPacific_Previous = oFeed; break;
                            case 3: m_oFeed_Global_Tropical_CPHC_CentralPacific_Previous = oFeed; break;
                        }

                        // Items are handled in feed order. The grouping only works because a
                        // storm's items sit next to each other, so that a title without the
                        // current name marks the start of another storm.
                        foreach (RssItem oItem in oFeed.Items) {
                            try {

                                if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) { return; }

                                sMessage_Title = oItem.Title.ToUpper().Trim();

                                // Replacing runs of four, then three, then two spaces collapses
                                // padding inside the title. For example, five spaces become two
                                // after the first pass and one after the last pass, so the
                                // Contains tests match single-spaced phrases.
                                sMessage_Title = sMessage_Title.Replace("    ", " ");
                                sMessage_Title = sMessage_Title.Replace("   ", " ");
                                sMessage_Title = sMessage_Title.Replace("  ", " ");

                                // A flush happens when a storm is being gathered and this title
                                // neither names it nor is a local statement. Local statements are
                                // allowed through so they stay with the storm before them.
                                if (sCycloneName_Adjusted.Length > 0 & sBasin_Name.Length > 0
                                  & !sMessage_Title.Contains(sCycloneName_Adjusted.ToUpper()) & !sMessage_Title.Contains("LOCAL STATEMENT")) {

                                        // The saved "update" section goes in front of the other
                                        // advisories, and the graphics link goes at the end.
                                        if (sMessageBody_Adjusted.Length > 0) {
                                            sMessageBody = sMessageBody_Adjusted + sMessageBody;
                                        }
                                        if (sMessage_UpdateDetail.Length > 0) {
                                            sMessageBody += sMessage_UpdateDetail;
                                        }

                                        if (!m_sGlobal_Tropical_StormNames_Current.Contains(sCycloneName_Adjusted.ToUpper())) {
                                            Global_Tropical_Storm_Process(sCycloneName_Adjusted, "", sBasin_Name, sMessageBody);
                                        }

                                        bIsUpdate = false;
                                        bIsForecastGraphic = false;
                                        bOnlyAdvisoryDetailsInMessageBody = false;
                                        sCycloneName_Adjusted = "";
                                        sBasin_Name = "";
                                        sMessageBody = "";
                                        sMessageBody_Adjusted = "";
                                        sMessage_UpdateDetail = "";
                                    }

                                // Season summaries, outlooks, map or data file listings,
                                // prototypes and items whose description is exactly "ISSUED AT 0"
                                // add nothing to a storm and are skipped. This filter runs after
                                // the flush check, so a skipped title can still close off the
                                // previous storm.
                                if (sMessage_Title.Contains("HURRICANE SEASON") | sMessage_Title.Contains("NO TROPICAL CYCLONE")
                                  | sMessage_Title.Contains("TROPICAL CYCLONE INFORMATION") | sMessage_Title.Contains("TROPICAL WEATHER OUTLOOK")
                                  | sMessage_Title.Contains(".KMZ") | sMessage_Title.Contains(".SHP") | sMessage_Title.Contains(" XML ")
                                  | sMessage_Title.Contains("(PROTOTYPE)") | oItem.Description.ToUpper() == "ISSUED AT 0") {
                                    continue;
                                }

                                // A name is looked up only when no storm is being gathered. Longer
                                // phrases are tried before the shorter phrases they contain, for
                                // example "SUBTROPICAL DEPRESSION " before "TROPICAL DEPRESSION ",
                                // "SUPER TYPHOON " before "TYPHOON ", and "POST-TROPICAL CYCLONE "
                                // before "TROPICAL CYCLONE ". Otherwise the shorter phrase would
                                // match first and give the wrong prefix.
                                if (sCycloneName_Adjusted.Length == 0) {
                                    sMessage_Subject = "REMNANTS OF ";
                                    sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, " ", true);
                                    if (sCycloneName_Adjusted.Length == 0) { sMessage_Subject = "SUBTROPICAL DEPRESSION "; sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, " ", true); }
                                    if (sCycloneName_Adjusted.Length == 0) { sMessage_Subject = "TROPICAL DEPRESSION "; sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, " ", true); }
                                    if (sCycloneName_Adjusted.Length == 0) { sMessage_Subject = "SUBTROPICAL STORM "; sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, " ", true); }
                                    if (sCycloneName_Adjusted.Length == 0) { sMessage_Subject = "TROPICAL STORM "; sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, " ", true); }
                                    if (sCycloneName_Adjusted.Length == 0) { sMessage_Subject = "HURRICANE "; sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, " ", true); }
                                    if (sCycloneName_Adjusted.Length == 0) { sMessage_Subject = "SUPER TYPHOON "; sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, " ", true); }
                                    if (sCycloneName_Adjusted.Length == 0) { sMessage_Subject = "TYPHOON "; sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, " ", true); }
                                    if (sCycloneName_Adjusted.Length == 0) { sMessage_Subject = "POST-TROPICAL CYCLONE "; sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, " ", true); }
                                    if (sCycloneName_Adjusted.Length == 0) { sMessage_Subject = "TROPICAL CYCLONE "; sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, " ", true); }
                                    // The stored name is the matched prefix, passed through
                                    // Program.ProperCase, followed by the upper-cased word that
                                    // followed the prefix in the title.
                                    if (sCycloneName_Adjusted.Length > 0) {
                                        sCycloneName_Adjusted = Program.ProperCase(sMessage_Subject, " ") + sCycloneName_Adjusted.ToUpper().Trim();
                                    }
                                }

                                sMessage_Title = oItem.Title.Trim();
                                sMessage_Title = sMessage_Title.Replace("     ", " ");
                                sMessage_Title = sMessage_Title.Replace("    ", " ");
                                sMessage_Title = sMessage_Title.Replace("   ", " ");
                                sMessage_Title = sMessage_Title.Replace("  ", " ");

                                // ToTitleCase leaves words that are entirely upper case unchanged.
                                // The name is therefore lower-cased first, so that a form like
                                // "Tropical Storm Xyz" can be found in the original-case title.
                                string sCycloneName_Title = sCycloneName_Adjusted.ToLower();
                                sCycloneName_Title = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(sCycloneName_Title);

                                // An item whose whole title is just the storm name carries no
                                // advisory and is skipped.
                                if (sMessage_Title == sCycloneName_Title) { continue; }

                                // Removing the name plus its trailing space leaves the product
                                // label. For example, "Hurricane Xyz Public Advisory Number 5"
                                // becomes "Public Advisory Number 5". The stored upper-case form
                                // of the name is the fallback when the title-cased form is not
                                // found.
                                if (sMessage_Title.Contains(sCycloneName_Title)) {
                                    sMessage_Title = sMessage_Title.Replace(sCycloneName_Title + " ", "");
                                } else {
                                    sMessage_Title = sMessage_Title.Replace(sCycloneName_Adjusted + " ", "");
                                }

                                // A Central Pacific title with four or fewer characters left after
                                // removing the name is labeled "GRAPHICS". That label makes
                                // bIsForecastGraphic true below.
                                if (iLocation == 3 && sMessage_Title.Length <= 4) {
                                    sMessage_Title = "GRAPHICS";
                                } else {
                                    // " Number " becomes " # ", and then one leading zero is
                                    // dropped. For example, "Public Advisory Number 05" becomes
                                    // "Public Advisory # 5".
                                    sMessage_Title = sMessage_Title.Replace(" Number ", " # ");
                                    sMessage_Title = sMessage_Title.Replace(" # 0", " # ");
                                    sMessage_Title = sMessage_Title.Replace("issued from", "");
                                    sMessage_Title = sMessage_Title.Replace("for", "-");
                                    sMessage_Title = sMessage_Title.Replace("...", "");
                                    sMessage_Title = sMessage_Title.Trim();

                                    sMessage_Title = sMessage_Title.Replace("    ", " ");
                                    sMessage_Title = sMessage_Title.Replace("   ", " ");
                                    sMessage_Title = sMessage_Title.Replace("  ", " ");
                                }

                                bIsUpdate = sMessage_Title.ToUpper().Contains("UPDATE");
                                bIsForecastGraphic = sMessage_Title.ToUpper().Contains("GRAPHICS");

                                if (!bIsForecastGraphic) {

                                    // This asks for the description text between "ISSUED AT " and
                                    // a line feed. When that gives nothing, it asks again with an
                                    // empty end marker.
                                    sUpdateHTML = Program.SubString_ExtractPiece(oItem.Description.ToUpper().Trim(), "ISSUED AT ", Program.g_LF, true);
                                    if (sUpdateHTML.Length == 0) {
                                        sUpdateHTML = Program.SubString_ExtractPiece(oItem.Description.ToUpper().Trim(), "ISSUED AT ", "", true);
                                    }
                                    sUpdateHTML = Utility_RemoveHTML(sUpdateHTML, false);
                                    // " SAT " is removed before the general "AT " removal, so that
                                    // "AT " cannot strip the end of that weekday and leave a stray
                                    // "S".
                                    sUpdateHTML = sUpdateHTML.Replace(" SAT ", " ");
                                    sUpdateHTML = sUpdateHTML.Replace("AT ", "");
                                    sUpdateHTML = sUpdateHTML.Replace("...", " ");

                                    // A description with no usable issue time gives no date, so
                                    // the item is skipped.
                                    if (sUpdateHTML.Length == 0) { continue; }

                                    // English and Spanish weekday names and the Spanish "DE" are
                                    // removed, and Spanish month names become English three-letter
                                    // forms. What remains is time, zone and then the date.
                                    sUpdateHTML = sUpdateHTML.Replace(" MON", " ");
                                    sUpdateHTML = sUpdateHTML.Replace(" TUE", " ");
                                    sUpdateHTML = sUpdateHTML.Replace(" WED", " ");
                                    sUpdateHTML = sUpdateHTML.Replace(" THU", " ");
                                    sUpdateHTML = sUpdateHTML.Replace(" FRI", " ");
                                    sUpdateHTML = sUpdateHTML.Replace(" SAT", " ");
                                    sUpdateHTML = sUpdateHTML.Replace(" SUN", " ");
                                    sUpdateHTML = sUpdateHTML.Replace(" LUNES", " ");
                                    sUpdateHTML = sUpdateHTML.Replace(" MARTES", " ");
                                    sUpdateHTML = sUpdateHTML.Replace(" MIERCOLES", " ");
                                    sUpdateHTML = sUpdateHTML.Replace(" MIÉRCOLES", " ");
                                    sUpdateHTML = sUpdateHTML.Replace(" JUEVES", " ");
                                    sUpdateHTML = sUpdateHTML.Replace(" VIERNES", " ");
                                    sUpdateHTML = sUpdateHTML.Replace(" SABADO", " ");
                                    sUpdateHTML = sUpdateHTML.Replace(" SÁBADO", " ");
                                    sUpdateHTML = sUpdateHTML.Replace(" DOMINGO", " ");
                                    sUpdateHTML = sUpdateHTML.Replace(" DE ", " ");
                                    sUpdateHTML = sUpdateHTML.Replace("ENERO", "JAN");
                                    sUpdateHTML = sUpdateHTML.Replace("FEBRERO", "FEB");
                                    sUpdateHTML = sUpdateHTML.Replace("MARZO", "MAR");
                                    sUpdateHTML = sUpdateHTML.Replace("ABRIL", "APR");
                                    sUpdateHTML = sUpdateHTML.Replace("MAYO", "MAY");
                                    sUpdateHTML = sUpdateHTML.Replace("JUNIO", "JUN");
                                    sUpdateHTML = sUpdateHTML.Replace("JULIO", "JUL");
                                    sUpdateHTML = sUpdateHTML.Replace("AGOSTO", "AUG");
                                    sUpdateHTML = sUpdateHTML.Replace("SEPTIEMBRE", "SEP");
                                    sUpdateHTML = sUpdateHTML.Replace("OCTUBRE", "OCT");
                                    sUpdateHTML = sUpdateHTML.Replace("NOVIEMBRE", "NOV");
                                    sUpdateHTML = sUpdateHTML.Replace("DICIEMBRE", "DEC");

                                    // The date is taken as the last 11 characters, a width that
                                    // fits a three-letter month, a two-digit day and a four-digit
                                    // year. Everything before the date, trimmed, is treated as the
                                    // time and zone.
                                    String sDate = Program.SubString_Right(sUpdateHTML, 11);

                                    String sTime = Program.SubString_Left(sUpdateHTML, sUpdateHTML.IndexOf(sDate)).Trim();
                                    // sUpdateHTML is reused to hold the first word of the time,
                                    // which is the hour-and-minute figure.
                                    sUpdateHTML = Program.SubString_Left(sTime, sTime.IndexOf(" "));

                                    // A one- or two-digit hour gets ":00", so "5 AM HST" becomes
                                    // "5:00 AM HST". Longer figures get a colon before their last
                                    // two digits. For "1100 PM EDT" the first space is at 4: the
                                    // left 2 characters are "11", and the right 11-4+2=9
                                    // characters are "00 PM EDT", giving "11:00 PM EDT".
                                    if (sUpdateHTML.Length <= 2) {
                                        sTime = sTime.Replace(sUpdateHTML, sUpdateHTML + ":00");
                                    } else {
                                        sTime = Program.SubString_Left(sTime, sTime.IndexOf(" ") - 2) + ":" + Program.SubString_Right(sTime, sTime.Length - sTime.IndexOf(" ") + 2);
                                    }

                                    // A time already given in UTC only loses its "UTC" suffix
                                    // before being wrapped in "#" marks.
                                    if (sTime.Contains("UTC")) {

                                        sTime = Program.SubString_Left(sTime, sTime.IndexOf("UTC")).Trim();

                                        sDateTimeIssued = "#" + sDate + " " + sTime + "#";
                                    } else {

                                        sTime = sTime.Trim();
                                        int iOffset = 0;
                                        String sTimezone = Program.SubString_Right(sTime, 3);
                                        // Local zone abbreviations map to the hours added to reach
                                        // UTC. For example, 11:00 PM EDT plus 4 hours is 03:00 on
                                        // the next day.
                                        switch (sTimezone) {
                                            case "AST": iOffset = 4; break;
                                            case "EDT": iOffset = 4; break;
                                            case "EST": iOffset = 5; break;
                                            case "CDT": iOffset = 5; break;
                                            case "CST": iOffset = 6; break;
                                            case "MDT": iOffset = 6; break;
                                            case "MST": iOffset = 7; break;
                                            case "PDT": iOffset = 7; break;
                                            case "PST": iOffset = 8; break;
                                            case "HST": iOffset = 10; break;
                                        }
                                        if (iOffset != 0) {

                                            sTime = Program.SubString_Left(sTime, sTime.IndexOf(" " + sTimezone));

                                            try {

                                                String sPrefix = "#";

                                                // Parsing and the ToString below both use the
                                                // current culture. A string that does not parse
                                                // skips the item.
                                                DateTime dtIssued_NonUTC = DateTime.Parse(sDate + " " + sTime);
                                                dtIssued_NonUTC = dtIssued_NonUTC.AddHours(iOffset);

                                                sDateTimeIssued = sPrefix + dtIssued_NonUTC.ToString() + "#";
                                            }
                                            catch { continue; }
                                        }
                                    }

                                    // Advisories issued more than 1440 minutes (one day) away from
                                    // m_dtUpdateStart, or with an issue time that cannot be
                                    // parsed, are skipped.
                                    try { if (Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, DateTime.Parse(sDateTimeIssued), m_dtUpdateStart) > 1440) { continue; } } catch { continue; }

                                    switch (iLocation) {
                                        case 1: sBasin_Name = "North Atlantic"; break;
                                        case 2: sBasin_Name = "Eastern Pacific"; break;
                                        case 3: sBasin_Name = "Central Pacific"; break;
                                    }

                                    // The basin label is set only for non-graphics items, so a
                                    // storm first seen through a graphics item has no basin until
                                    // an advisory with a date arrives.
                                    sDateTimeIssued_Encoded = "ISSUED:" + Program.g_TAB + Utility_Format_DateTime(sDateTimeIssued, Program.enumAlertGrouping.Overview_Global, true);

                                }

                                // Trim on a missing link throws, and the catch skips the item. An
                                // empty link is also skipped.
                                try { sUpdate_Link = oItem.Link.Trim(); } catch { continue; }
                                // Only links that do not point at an XML file are downloaded for
                                // advisory text. Non-graphics items with XML links add nothing to
                                // the body.
                                bOnlyAdvisoryDetailsInMessageBody = !sUpdate_Link.ToUpper().Contains(".XML");
                                if (sUpdate_Link.Length == 0) { continue; }

                                if (bIsForecastGraphic) {

                                    // Only the latest graphics link per storm is kept, because
                                    // each one overwrites the last. It is appended after all
                                    // advisory sections at flush time.
                                    sMessage_UpdateDetail = Program.g_LF + "*** Online Resource: NATIONAL WEATHER SERVICE ***" + Program.g_LF + sUpdate_Link + Program.g_LF + Program.g_LF;

                                } else {

                                    if (bOnlyAdvisoryDetailsInMessageBody) {

                                        // Central Pacific links that carry the page path after
                                        // "file=/" are rebuilt to point straight at that path on
                                        // the Central Pacific Hurricane Center site.
                                        if (iLocation == 3 && sUpdate_Link.Contains("file=/")) {
                                            sUpdate_Link = "http://www.prh.noaa.gov/cphc/" + Program.SubString_ExtractPiece(sUpdate_Link, "file=/", "", true);
                                        }
                                        sHTML = Utility_Download_HTML(sUpdate_Link, 10);
                                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) { return; }

                                        // The advisory text is taken from a preformatted block
                                        // when there is one, otherwise from the span between a
                                        // "000" line and "$$", otherwise from the whole page.
                                        if (sHTML.Contains("<pre>") & sHTML.Contains("</pre>")) {
                                            sMessage = Program.SubString_ExtractPiece(sHTML, "<pre>", "</pre>", true);
                                        } else if (sHTML.Contains("000" + Program.g_LF) & sHTML.Contains("$$")) {
                                            sMessage = Program.SubString_ExtractPiece(sHTML, "000" + Program.g_LF, "$$", false);
                                        } else {
                                            sMessage = sHTML;
                                        }

                                        if (sMessage.Length > 0) {

                                            sMessage = sMessage.Replace("<br />" + Program.g_LF, "");
                                            sMessage = Utility_RemoveHTML(sMessage, false);
                                            // A "$$" terminator is added when missing, so the cut
                                            // below always has an end to look for.
                                            if (!sMessage.Contains("$$")) { sMessage = sMessage + "$$"; }

                                            // The text is made to start with a line feed: two
                                            // leading line feeds lose one, and none gains one.
                                            if (Program.SubString_Left(sMessage, 2) == Program.g_LF + Program.g_LF) {
                                                sMessage = Program.SubString_Right(sMessage, sMessage.Length - 1);
                                            } else if (Program.SubString_Left(sMessage, 1) != Program.g_LF) {
                                                sMessage = Program.g_LF + sMessage;
                                            }

                                            // Anything after the first "$$" followed by a line
                                            // feed is cut off. Adding 2 keeps the "$$" itself.
                                            iPos = sMessage.IndexOf("$$" + Program.g_LF);
                                            if (iPos != -1) { sMessage = Program.SubString_Left(sMessage, iPos + 2); }

                                        } else {

                                            sMessage = Program.g_LF + sMessage_Title + " currently unavailable...";

                                        }

                                        sDetails_Encoded = "DETAILS:" + Program.g_TAB + Program.g_LF + sMessage;

                                        // Phrases announcing the last advisory mark the title
                                        // "(Final)". The check covers the whole details text,
                                        // header line included.
                                        sCycloneName_Fixed = sCycloneName_Adjusted;
                                        if (sDetails_Encoded.ToUpper().Contains("THIS IS THE LAST") | sDetails_Encoded.ToUpper().Contains("THIS WILL BE THE LAST")) {
                                            sMessage_Title = sMessage_Title + " (Final)";
                                        }

                                        sSummary_Encoded = "SUMMARY:" + Program.g_TAB + sSource_Name + Program.g_LF + Program.g_TAB + Program.g_TAB + sMessage_Title;

                                        // Each section is laid out as a blank line, the storm
                                        // name, a summary, the issue time and the details. A line
                                        // holding two tabs separates it from the next section.
                                        sMessage = Program.g_LF + sCycloneName_Fixed + Program.g_LF + Program.g_LF + sSummary_Encoded + Program.g_LF + Program.g_LF + sDateTimeIssued_Encoded
                                          + Program.g_LF + Program.g_LF + sDetails_Encoded + Program.g_LF + Program.g_TAB + Program.g_TAB + Program.g_LF + Program.g_LF;

                                        // Only the first "update" section of a storm goes to
                                        // sMessageBody_Adjusted, which is moved to the front at
                                        // flush. Later updates are appended in order like any
                                        // other advisory.
                                        if (bIsUpdate & sMessageBody_Adjusted.Length == 0) {
                                            sMessageBody_Adjusted = sMessage;
                                        } else {
                                            sMessageBody = sMessageBody + sMessage;
                                        }

                                    }

                                }

                            } catch (Exception ex) {
                                // A failing item is logged without stopping the run, and the next
                                // item carries on with the same gathered storm state.
                                Program.HandleTheError("UPDATER - Global_Tropical_NHC_CPHC_Storms_Retrieve", ex, false);
                            }
                        }
                    }

                } catch (Exception ex) {
                    // A failure for one basin is logged and the loop moves on to the next basin.
                    Program.HandleTheError("UPDATER - Global_Tropical_NHC_CPHC_Storms_Retrieve", ex, false);
                }
            }

            // The storm still being gathered when the last feed ends is flushed here, in the same
            // way and with the same checks as the flush inside the loop.
            if (!m_sGlobal_Tropical_StormNames_Current.Contains(sCycloneName_Adjusted.ToUpper()) & sCycloneName_Adjusted.Length > 0 & sBasin_Name.Length > 0) {
                if (sMessageBody_Adjusted.Length > 0) { sMessageBody = sMessageBody_Adjusted + sMessageBody; }
                if (sMessage_UpdateDetail.Length > 0) { sMessageBody += sMessage_UpdateDetail; }
                Global_Tropical_Storm_Process(sCycloneName_Adjusted, "", sBasin_Name, sMessageBody);
            }

        }

        /// <summary>
        /// Each item of m_oFeed_WU_Tropical, filled elsewhere, becomes at most one storm. The
        /// report id in the item's link fills two page templates. The public advisory page gives
        /// the title, the final flag and the zone. Both pages give an issue stamp and a details
        /// section. Nothing runs when m_bFeedProblem_Tropical_WU is set, and any exception ends the
        /// whole pass through the catch at the end.
        /// </summary>
        private static void Global_Tropical_JTWC_Storms_Download() { try {

            bool bHasFullDetails = false;
            String sGET_Request = "";
            String GET_Request = "";
            String sFeedLink = "";
            String sHTML = "";
            String sSource_Name = "Joint Typhoon Warning Center";
            String sBasin_Name = "";
            String sCycloneName_Fixed = "";
            String sCycloneName_Adjusted = "";
            String sMessage_Title = "";
            String sMessage_Subject = "";
            String sSeasonID_Fixed = "";
            String sMessage_Timezone = "";
            String sDateTimeIssued_Encoded = "";
            String sDetails_Encoded = "";
            String sSummary_Encoded = "";
            String sMessage_UpdateDetail = "";
            String sMessageBody = "";

            if (m_bFeedProblem_Tropical_WU) { return; }

            m_iUpdateProgressLevel = 65;
            m_sUpdateStatusMessage = "Fetching tropical cyclone information from the " + sSource_Name + "...";

            foreach (RssItem oItem in m_oFeed_WU_Tropical.Items) {

                // The report id is the link text between "/tracking/" and ".htm", cut at the first
                // underscore. Its first two characters are the basin code used by the switch
                // below.
                GET_Request = oItem.Link.Trim();
                GET_Request = Program.SubString_ExtractPiece(GET_Request, "/tracking/", ".htm", true);
                if (GET_Request.Contains("_")) { GET_Request = Program.SubString_Left(GET_Request, GET_Request.IndexOf("_")); }
                sFeedLink = GET_Request;
                sSeasonID_Fixed = Program.SubString_Left(GET_Request, 2);

                bool bLocationEnabled = false;
                // Codes not listed leave bLocationEnabled false, so the item is ignored. "ep" and
                // "cp" both fall through to the Western Pacific setting with their own basin
                // label.
                switch (sSeasonID_Fixed) {
                    case "ep":
                    case "cp": bLocationEnabled = USER.Retrieve_Global_Tropical_WesternPacific; sBasin_Name = "Western Pacific-JTWC-Actual"; break;
                    case "wp": bLocationEnabled = USER.Retrieve_Global_Tropical_WesternPacific; sBasin_Name = "Western Pacific"; break;
                    case "sp": bLocationEnabled = USER.Retrieve_Global_Tropical_SouthPacific; sBasin_Name = "South Pacific"; break;
                    case "io": case "ni": case "si": bLocationEnabled = USER.Retrieve_Global_Tropical_IndianOcean; sBasin_Name = "Indian Ocean"; break;
                    case "na": bLocationEnabled = USER.Retrieve_Global_Tropical_IndianOcean; sBasin_Name = "North Arabian Sea"; break;
                    case "sh": bLocationEnabled = USER.Retrieve_Global_Tropical_IndianOcean; sBasin_Name = "Southern Hemisphere"; break;
                }

                if (bLocationEnabled) {

                    // Only the title text before " - " is searched for a storm name. If the title
                    // has no " - ", the SubString_Left call gets an index of -1.
                    GET_Request = oItem.Title.ToUpper().Trim();
                    sMessage_Title = Program.SubString_Left(GET_Request, GET_Request.IndexOf(" - "));

                    sMessage_Subject = "REMNANTS OF ";
                    // Unlike the hurricane-center method, these calls pass an empty end marker.
                    // The same prefix order applies, with longer phrases tried before the shorter
                    // ones they contain.
                    sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, "", true);
                    if (sCycloneName_Adjusted.Length == 0) { sMessage_Subject = "SUBTROPICAL DEPRESSION "; sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, "", true); }
                    if (sCycloneName_Adjusted.Length == 0) { sMessage_Subject = "TROPICAL DEPRESSION "; sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, "", true); }
                    if (sCycloneName_Adjusted.Length == 0) { sMessage_Subject = "SUBTROPICAL STORM "; sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, "", true); }
                    if (sCycloneName_Adjusted.Length == 0) { sMessage_Subject = "TROPICAL STORM "; sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, "", true); }
                    if (sCycloneName_Adjusted.Length == 0) { sMessage_Subject = "HURRICANE "; sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, "", true); }
                    if (sCycloneName_Adjusted.Length == 0) { sMessage_Subject = "SUPER TYPHOON "; sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, "", true); }
                    if (sCycloneName_Adjusted.Length == 0) { sMessage_Subject = "TYPHOON "; sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, "", true); }
                    if (sCycloneName_Adjusted.Length == 0) { sMessage_Subject = "POST-TROPICAL CYCLONE "; sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, "", true); }
                    if (sCycloneName_Adjusted.Length == 0) { sMessage_Subject = "TROPICAL CYCLONE "; sCycloneName_Adjusted = Program.SubString_ExtractPiece(sMessage_Title, sMessage_Subject, "", true); }

                    if (sCycloneName_Adjusted.Length != 0) {

                        sCycloneName_Adjusted = Program.ProperCase(sMessage_Subject, " ") + sCycloneName_Adjusted.Trim();

                        // Pass 1 reads the public advisory page and pass 2 reads the technical
                        // discussion. Each successful pass adds one section to sMessageBody.
                        for (int iLocation = 1; iLocation <= 2; iLocation++) {

                            switch (iLocation) {
                                case 1: sGET_Request = m_sURL_Tropical_WU_JTWC_TropicalCyclone_PublicAdvisory_HTML; break;
                                case 2: sGET_Request = m_sURL_Tropical_WU_JTWC_TropicalCyclone_TechnicalDiscussion_HTML; break;
                            }

                            // The report id taken from the feed link fills the placeholder in each
                            // page template.
                            sGET_Request = sGET_Request.Replace("<TROPICAL_CYCLONE_REPORT_ID>", sFeedLink);

                            sHTML = Utility_Download_HTML(sGET_Request, 30, (iLocation == 2 ? true : false));
                            if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) { return; }

                            if (sHTML.Length != 0) {

                                // Line endings are normalized to single line feeds, so every
                                // marker that includes Program.g_LF can match.
                                sHTML = sHTML.Replace(Program.g_CRLF, Program.g_LF);

                                String sMessage_AdvisoryDetails = "";
                                switch (iLocation) {
                                    case 1: sMessage_AdvisoryDetails = Program.SubString_ExtractPiece(sHTML.ToUpper(), "REMARKS:" + Program.g_LF, " POSITION", true); break;
                                    case 2: sMessage_AdvisoryDetails = Program.SubString_ExtractPiece(sHTML.ToUpper(), " PGTW ", Program.g_LF, true); break;
                                }

                                if (sMessage_AdvisoryDetails.Length != 0 && sMessage_AdvisoryDetails != "SUMMARY") {

                                    if (Program.SubString_Right(sMessage_AdvisoryDetails, 1) != Program.g_LF) { sMessage_AdvisoryDetails = sMessage_AdvisoryDetails + Program.g_LF; }

                                    sHTML = Program.SubString_ExtractPiece(sHTML, "<pre>", "</pre>", true);
                                    // When a "subj/" marker exists, the text is taken from that
                                    // marker onward, which drops the header lines above it.
                                    if (sHTML.Contains("subj/")) { sHTML = Program.SubString_ExtractPiece(sHTML, "subj/", "", false); }

                                    if (sHTML.Length != 0) {

                                        sHTML = Utility_RemoveHTML(sHTML, false);

                                        if (sHTML.Length != 0) {

                                            sHTML = sHTML.Replace("rmks/" + Program.g_LF, Program.g_LF);
                                            sHTML = sHTML.Replace("Forecast team", Program.g_LF + "Forecast team");

                                            sDetails_Encoded = "DETAILS:" + Program.g_TAB + Program.g_LF + Program.g_LF + sHTML;

                                            switch (iLocation) {
                                                
                                                case 1:
                                                    String sMessage = sHTML.ToUpper();

                                                    // The warning line becomes a readable label. For
                                                    // example, " WARNING NR 005" becomes " Warning #
                                                    // 005", and then " # 5" once the leading zeros are
                                                    // removed.
                                                    GET_Request = Program.SubString_ExtractPiece(sMessage, " WARNING NR ", Program.g_LF, false);
                                                    GET_Request = GET_Request.Replace(" WARNING NR ", " Warning # ");
                                                    GET_Request = GET_Request.Replace(" # 00", " # ");
                                                    GET_Request = GET_Request.Replace(" # 0", " # ");
                                                    GET_Request = GET_Request.Replace("CORRECTED", "(Corrected)");
                                                    GET_Request = GET_Request.Replace("REISSUED", "(Reissued)");
                                                    GET_Request = GET_Request.Replace("//", "");

                                                    sMessage_Title = "Public Advisory - " + GET_Request.Trim();

                                                    // Line feeds are turned into spaces before the
                                                    // search, so "THIS IS THE FINAL" still matches when
                                                    // the phrase wraps across lines in the remarks.
                                                    if (Program.SubString_ExtractPiece(sMessage, "REMARKS:", "", false).Replace(Program.g_LF, " ").Contains("THIS IS THE FINAL")) {
                                                        sMessage_Title = sMessage_Title + " (Final)";
                                                    }

                                                    // The zone is the last word between "1." and "
                                                    // WARNING", with any parenthesized part removed.
                                                    // Only the advisory page sets it, and it is passed
                                                    // on to Global_Tropical_Storm_Process.
                                                    GET_Request = Program.SubString_ExtractPiece(sMessage, "1.", " WARNING", true);
                                                    if (GET_Request.Contains(" (")) {
                                                        GET_Request = Program.SubString_Left(GET_Request, GET_Request.IndexOf(" ("));
                                                    }
                                                    sMessage_Timezone = Program.SubString_Right(GET_Request, GET_Request.Length - GET_Request.LastIndexOf(" ")).Trim();

                                                    break;

                                                case 2: sMessage_Title = "Technical Discussion"; break;
                                            }

                                            sSummary_Encoded = "SUMMARY:" + Program.g_TAB + sSource_Name + Program.g_LF + Program.g_TAB + Program.g_TAB + sMessage_Title;

                                            // Trailing characters that are not digits are dropped
                                            // from the first details line, and its last six
                                            // characters are read as day, hour and minute. For
                                            // example, "120600Z" becomes "120600", which gives day
                                            // 12 at 06:00.
                                            GET_Request = Program.SubString_Left(sMessage_AdvisoryDetails, sMessage_AdvisoryDetails.IndexOf(Program.g_LF)).Trim();
                                            while (true) {
                                                if (GET_Request.Length == 0 | Program.IsNumeric(Program.SubString_Right(GET_Request, 1))) { break; }
                                                GET_Request = Program.SubString_Left(GET_Request, GET_Request.Length - 1);
                                            }

                                            if (GET_Request.Length != 0) {
                                                GET_Request = Program.SubString_Right(GET_Request, 6).Trim();

                                                if (GET_Request.Length == 6) {

                                                    // The stamp has no month or year, so both are taken
                                                    // from m_dtUpdateStart first.
                                                    String sYear_Build = m_dtUpdateStart.ToString("yyyy");
                                                    String sMonth_Build = m_dtUpdateStart.ToString("MMM").ToUpper();
                                                    String sDay_Build = Program.SubString_Left(GET_Request, 2);

                                                    String sDate = sDay_Build + " " + sMonth_Build + " " + sYear_Build;
                                                    String sTime = Program.SubString_Mid(GET_Request, 2, 2) + ":" + Program.SubString_Right(GET_Request, 2);

                                                    sMessage_UpdateDetail = "#" + sDate + " " + sTime + "#";

                                                    Boolean bLastMonth = false;
                                                    // When the built time is more than four days after
                                                    // the update start, or cannot be parsed, the stamp
                                                    // is taken to belong to the previous month. For
                                                    // example, a day-30 stamp read on day 2 falls in
                                                    // that case. Stepping back from January to December
                                                    // also lowers the year by one.
                                                    try { if (Program.DateTimeDiff(Program.enumDateTimeInterval.Days, m_dtUpdateStart, DateTime.Parse(sMessage_UpdateDetail)) > 4) { bLastMonth = true; } } catch { bLastMonth = true; }

                                                    if (bLastMonth) {
                                                        sMonth_Build = m_dtUpdateStart.AddMonths(-1).ToString("MMM").ToUpper();
                                                        if (sMonth_Build == "DEC") { sYear_Build = m_dtUpdateStart.AddYears(-1).ToString("yyyy"); }
                                                        sDate = sDay_Build + " " + sMonth_Build + " " + sYear_Build;
                                                        sMessage_UpdateDetail = "#" + sDate + " " + sTime + "#";
                                                    }

                                                    bHasFullDetails = true;
                                                    sDateTimeIssued_Encoded = "ISSUED:" + Program.g_TAB + Utility_Format_DateTime(sMessage_UpdateDetail, Program.enumAlertGrouping.Overview_Global, true);

                                                    sCycloneName_Fixed = sCycloneName_Adjusted;

                                                    // Sections from both pages are appended in page
                                                    // order, each with the same layout as in the
                                                    // hurricane-center method.
                                                    sMessageBody = sMessageBody + Program.g_LF + sCycloneName_Fixed + Program.g_LF + Program.g_LF + sSummary_Encoded + Program.g_LF + Program.g_LF
                                                      + sDateTimeIssued_Encoded + Program.g_LF + Program.g_LF + sDetails_Encoded + Program.g_LF + Program.g_TAB + Program.g_TAB + Program.g_LF + Program.g_LF;
                                                }
                                            }
                                        }

                                    }

                                }

                            }
                        }

                        // The storm is processed only when it is not already current and has a
                        // name, a basin label and at least one dated section.
                        if (!m_sGlobal_Tropical_StormNames_Current.Contains(sCycloneName_Adjusted.ToUpper()) & bHasFullDetails & sCycloneName_Adjusted.Length > 0 & sBasin_Name.Length > 0) {
                            Global_Tropical_Storm_Process(sCycloneName_Adjusted, sMessage_Timezone, sBasin_Name, sMessageBody);
                        }

                    }

                }

                // Per-item state is cleared so the next feed item starts a fresh storm.
                // sMessage_Timezone is not cleared here.
                bHasFullDetails = false;
                sSeasonID_Fixed = "";
                sCycloneName_Adjusted = "";
                sBasin_Name = "";
                sMessageBody = "";

            }

        } catch (Exception ex) { Program.HandleTheError("UPDATER - Global_Tropical_JTWC_Storms_Retrieve", ex, false); } }

    }
}
