/*
 * Builds plain-text volcano activity reports from two sources and appends them to shared string
 * fields read elsewhere in UPDATER. The global path walks the already-loaded Smithsonian feed,
 * while the United States path walks the USGS feed and also downloads an HTML page and a JSON
 * document. Both paths enrich each entry with Smithsonian attributes, page links and photo URLs
 * from the All_Volcano_* lookups. Each report is appended to a shared string and a shared count is
 * raised; the alert level is then found by searching the whole accumulated text. Both paths poll
 * m_iStatus_CurrentMode and return early when an update is stopped or loses its connection.
 */
using System;


using System.Linq;



using System.ServiceModel.Syndication;

using System.Windows.Forms;

namespace EarthAlerts
{
    static partial class UPDATER
    {

        /// <summary>
        /// Turns each item of m_oFeed_Global_Volcano_SGVP into a formatted report block ending in a
        /// "___" divider, appends it to m_sData_Global_Volcano and raises
        /// m_iData_Global_Volcano_Count. It then sets m_iData_Global_Volcano_AlertLevel from the
        /// accumulated text. The data fields are only ever appended to here, never cleared, so
        /// whatever they hold on entry stays at the front of the result.
        /// </summary>
        static void Global_Volcano_SmithsonianGVP_CreateReports()
        {

            // The outer try covers setup and the final alert-level step, while each feed item has
            // its own try below. Only failures outside the item loop reach the outer catch, and
            // they skip the alert-level assignment.
            try
            {

                // Both operands are evaluated because '|' does not short-circuit. Either a
                // recorded error message or a missing item list counts as an unusable feed.
                if (m_oFeed_Global_Volcano_SGVP.ErrorMessage is object | m_oFeed_Global_Volcano_SGVP.Items is null)
                {

                    // With no usable feed, the alert level, count and text are copied back from
                    // the USER values, so the previous report stays in place instead of an empty
                    // one.
                    m_iData_Global_Volcano_AlertLevel = USER.Data_Global_Volcano_AlertLevel;

                    m_iData_Global_Volcano_Count = USER.Data_Global_Volcano_Count;

                    m_sData_Global_Volcano = USER.Data_Global_Volcano;

                    return;

                }

                // These locals are declared once and reassigned for each feed item, so one
                // volcano's values are overwritten when the next item is built.
                bool bIsNew = false;

                string sURL = "";

                string sPubDate = "";

                string sLastUpdated = "";

                string sDetails = "";

                string sVolcano = "";

                string sVolcanoNumber = "";

                string sLocation = "";

                string sPhotoURL = "";

                // This fixed source credit is printed on every global report's SUMMARY line.
                string sSource = "Smithsonian Global Volcanism Program | USGS Volcano Hazards Program";

                // DATE

                try
                {

                    // The feed's publication date becomes the single ISSUED date shown on every
                    // report from this run. Items carry no dates of their own here.
                    sPubDate = m_oFeed_Global_Volcano_SGVP.PubDate;

                    // When the date text holds a comma-space, the piece that
                    // SubString_ExtractPiece returns for that marker replaces it before parsing.
                    if (sPubDate.Contains(", "))
                    {
                        sPubDate = Program.SubString_ExtractPiece(sPubDate, ", ", "", true);
                    }

                    // The parsed date is rendered as full weekday name, comma, full month name,
                    // day without a leading zero, and four-digit year, with no comma before the
                    // year. Any parse failure lands in the catch.
                    sLastUpdated = DateTime.Parse("#" + sPubDate + "#").ToString("dddd, MMMM d yyyy");
                }
                catch
                {
                    // An unparsable date is reduced to an empty string so that the check below can
                    // stop the whole method.
                    sLastUpdated = "";
                }

                // Without a date, the method returns before touching the data string, the count or
                // the alert level, so all three keep their entry values.
                if (sLastUpdated.Length == 0)
                {
                    return;
                }
                // VOLCANO INFO

                var oFeed = m_oFeed_Global_Volcano_SGVP;

                // Titles already turned into reports, each followed by "|". The check uses
                // substring containment, so any title found inside an earlier entry is also
                // skipped. For example, after "Etna (Italy)|" has been stored, a second "Etna
                // (Italy)" item adds nothing.
                string sVolcanoNamesProcessed = "";

                // Parse the individual items
                foreach (RssItem @event in oFeed.Items)
                {

                    // Don't update if user cancelled update or there was a problem connecting
                    if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                    {
                        // Returning here keeps every report already appended but skips the
                        // alert-level step at the end.
                        return;
                    }

                    // A failure on one item is logged by the catch below, and the loop moves on to
                    // the next item.
                    try
                    {

                        // The title is expected to read like "Name (Location)", optionally
                        // carrying "- NEW". Name, location and the new-activity flag are all cut
                        // from it.
                        string sTitle = @event.Title.Trim();

                        // The description holds the HTML body of the activity report. It is
                        // stripped of markup before being placed under DETAILS.
                        string sSummary = @event.Description.Trim();

                        // Only the first item with a given title is reported. Later duplicates
                        // skip every step below, including the count.
                        if (!sVolcanoNamesProcessed.Contains(sTitle))
                        {

                            // The title is recorded before the report is built. A later failure in
                            // this item therefore still blocks a retry of the same title further
                            // down the feed.
                            sVolcanoNamesProcessed = sVolcanoNamesProcessed + sTitle + "|";

                            // GET DATA
                            sVolcano = Program.SubString_Left(sTitle, sTitle.IndexOf(" ("));

                            // The location is the text between the first "(" and ")" of the title.
                            sLocation = Program.SubString_ExtractPiece(sTitle, "(", ")", true);

                            // A single Replace pass is done, so a run of three spaces becomes two
                            // and a run of four becomes two.
                            sLocation = sLocation.Replace("  ", " ").Trim();

                            // Embedded CRLF pairs are removed so the location stays on its
                            // LOCATION line.
                            sLocation = sLocation.Replace(Program.g_CRLF, "").Trim();

                            // The "- NEW" marker chooses between "New" and "Ongoing" in the
                            // summary and adds the NEW ACTIVITY alert line further down.
                            bIsNew = sTitle.Contains("- NEW");

                            // Get the report details
                            string strXml = sSummary;

                            // Utility_RemoveHTML turns the description into plain text for the
                            // DETAILS section.
                            strXml = Utility_RemoveHTML(strXml, false);

                            // Swap the two parts of a name written as "Name, Prefix"
                            if (sVolcano.Contains(","))
                            {
                                // Only the first two comma pieces are used. "Fuego, Volcan de"
                                // becomes "Volcan de Fuego", and a third piece such as in "A, B,
                                // C" is dropped, giving "B A".
                                var arr = sVolcano.Split(',');
                                sVolcano = arr[1].Trim() + " " + arr[0].Trim();
                            }

                            // The stripped description is framed by line feeds here and is placed
                            // at the end of the full report text built below, where sDetails is
                            // reused.
                            sDetails = Program.g_LF + strXml + Program.g_LF;

                            // The VOLCANO line starts with the upper-cased name. The attribute
                            // pieces from the Smithsonian lookup are added to it below.
                            string sSummaryText = "VOLCANO:" + Program.g_TAB + sVolcano.ToUpper();

                            // The lookup returns '|'-separated attributes. Split always yields at
                            // least one element, even for an empty string, so element 0 is always
                            // present.
                            var aVolcanoAttributes = All_Volcano_SmithsonianGVP_Attributes_Load(sVolcano).Split('|');

                            // An exception here is swallowed. sSummaryText keeps whatever had been
                            // appended before the failure.
                            try
                            {
                                if (aVolcanoAttributes.Length > 0)
                                {
                                    sSummaryText = sSummaryText + " " + aVolcanoAttributes[0];

                                    // Element 0 is expected to carry "(VNUM #...)". The number
                                    // inside it selects the Smithsonian volcano page link further
                                    // down.
                                    sVolcanoNumber = Program.SubString_ExtractPiece(aVolcanoAttributes[0], "(VNUM #", ")", true);

                                    // Elements 1 and 2 are printed together as "first, second" on
                                    // an indented line, so both must be present for either one to
                                    // appear.
                                    if (aVolcanoAttributes.Length > 2)
                                    {

                                        sSummaryText = sSummaryText + Program.g_LF + Program.g_TAB + Program.g_TAB + aVolcanoAttributes[1] + ", " + aVolcanoAttributes[2];

                                        if (aVolcanoAttributes.Length > 3)
                                        {
                                            // A fourth attribute, when present, goes on its own
                                            // indented line.
                                            sSummaryText = sSummaryText + Program.g_LF + Program.g_TAB + Program.g_TAB + aVolcanoAttributes[3];
                                        }

                                    }

                                }
                            }
                            catch
                            {
                            }

                            // The report layout is a name line, then SUMMARY, LOCATION, the
                            // VOLCANO attribute block, ISSUED and DETAILS, each separated by blank
                            // lines. The exact text TAB TAB "New Activity" written here is what
                            // the alert-level search after the loop looks for, so the two must
                            // change together.
                            sDetails = Program.g_LF +
                                       sVolcano + Program.g_LF +
                                       Program.g_LF +
                                       "SUMMARY:" + Program.g_TAB + sSource + Program.g_LF +
                                       Program.g_TAB + Program.g_TAB + (bIsNew ? "New" : "Ongoing") + " Activity Report for " + sVolcano.ToUpper() + Program.g_LF +
                                       Program.g_LF +
                                       "LOCATION:" + Program.g_TAB + sLocation + Program.g_LF +
                                       Program.g_LF +
                                       (sSummaryText.Length > 0 ? sSummaryText + Program.g_LF + Program.g_LF : "") +
                                       "ISSUED:" + Program.g_TAB + sLastUpdated + Program.g_LF +
                                       Program.g_LF +
                                       "DETAILS:" + Program.g_TAB + Program.g_LF +
                                       sDetails + Program.g_TAB + Program.g_TAB + Program.g_LF + Program.g_LF;

                            // The link list is rebuilt for each item. Each link is wrapped in line
                            // feeds so that it sits on its own line.
                            sURL = "";

                            if (sVolcanoNumber.Length > 0)
                            {
                                // With a volcano number, the <VOLCANO_NUMBER> placeholder in the
                                // page template is replaced. Without one, the generic Smithsonian
                                // base URL is linked instead.
                                sURL = sURL + Program.g_LF + m_sURL_Volcano_SmithsonianGVP_Volcano_Page.Replace("<VOLCANO_NUMBER>", sVolcanoNumber) + Program.g_LF;
                            }
                            else
                            {

                                sURL = sURL + Program.g_LF + m_sURL_Volcano_SmithsonianGVP_Base + Program.g_LF;

                            }

                            // A VolcanoWorld page is looked up by the reordered name. An empty
                            // result adds no link.
                            sPhotoURL = All_Volcano_VolcanoWorld_PageURL_Load(sVolcano);

                            if (sPhotoURL.Length > 0)
                            {
                                sURL = sURL + Program.g_LF + sPhotoURL + Program.g_LF;
                            }

                            if (sURL.Length > 0)
                            {
                                // The link list follows a fixed caption line after the DETAILS
                                // body.
                                sDetails = sDetails + "More information on this volcano:" + Program.g_LF + sURL;
                            }

                            // PHOTOS
                            sPhotoURL = All_Volcano_SmithsonianGVP_PhotoURL_Load(sVolcano);

                            // The status is checked again after the lookups. A stop or connection
                            // problem raised meanwhile ends the method before this item is counted
                            // or appended.
                            if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                            {
                                return;
                            }

                            if (sPhotoURL.Length > 0)
                            {
                                // The photo URL is written under a marked caption line followed by
                                // a blank line.
                                sDetails = sDetails + Program.g_LF + "*** Smithsonian URL - VOLCANO PHOTO ***" + Program.g_LF + sPhotoURL + Program.g_LF + Program.g_LF;
                            }

                            // Blank line at end
                            sDetails = sDetails + Program.g_LF;

                            // ALERT LEVEL
                            if (bIsNew)

                            {

                                // Only new-activity items get this alert line. Ongoing items carry
                                // no alert line at all.
                                sDetails += "*** ALERT LEVEL = NEW ACTIVITY ***" + Program.g_LF;
                            }

                            // Divider
                            sDetails += "___" + Program.g_LF;

                            // RECORD COUNT
                            m_iData_Global_Volcano_Count += 1;

                            // ADD TO DETAILS STRING ARRAY
                            m_sData_Global_Volcano += sDetails;
                        }
                    }
                    catch (Exception ex)

                    {

                        // A per-item failure is logged without stopping the loop. An item that
                        // fails before the append contributes neither text nor count.
                        Program.HandleTheError("UPDATER - Global_Volcano_SmithsonianGVP_Retrieve", ex, false);

                    }
                }

                // The whole accumulated string is searched, including any text held before this
                // call, so one "New Activity" report anywhere raises the level. Otherwise the
                // level falls back to Info.
                if (m_sData_Global_Volcano.Contains(Program.g_TAB + Program.g_TAB + "New Activity"))
                {
                    m_iData_Global_Volcano_AlertLevel = Program.enumAlertLevel_Volcano_Global.Alert_NewActivity;
                }
                else
                {

                    m_iData_Global_Volcano_AlertLevel = Program.enumAlertLevel_Volcano_Global.Info;

                }

            }


            catch (Exception ex)

            {

                // Errors outside the per-item handler end the method. The alert level then keeps
                // its previous value, but reports appended so far stay in place.
                Program.HandleTheError("UPDATER - Global_Volcano_SmithsonianGVP_Retrieve", ex, false);

            }

        }

        /// <summary>
        /// Builds one report per USGS feed item, each grouped by observatory code. The report
        /// combines feed text, an optional HANS notice link from downloaded JSON, Smithsonian and
        /// VolcanoWorld links and webcam image URLs. Each report is appended to
        /// m_sData_UnitedStates_Volcano, and the alert level is then derived from the alert-level
        /// and colour-code text in the result. There is no per-item try, so any exception abandons
        /// the remaining items and the alert-level step.
        /// </summary>
        static void UnitedStates_Volcano_USGS_CreateReports()
        { try
            {

                // This source credit starts every SUMMARY line. The observatory name is appended
                // to it when the code is recognised.
                string sSource = "USGS Volcano Hazards Program";

                string sURL = "";

                string sData = "";

                string sDetails = "";

                string sHeader = "";

                string sTitle = "";

                string sSummary = "";

                string sLocation = "";

                string sStatus = "";

                string sWarning = "";

                string sPhotoURL = "";

                string sVolcanoCode = "";

                string sVolcano = "";

                string sVolcanoNumber = "";

                string sColorCode = "";

                string sAlertLevel = "";

                string sLastUpdated = "";

                // Names already reported, each followed by "|". It is checked by substring so that
                // a volcano appearing in several feed items is reported once.
                string sVolcanoNamesReported = "";

                // GET LIST OF LATEST UPDATES

                sURL = m_sURL_Volcano_USGS_Active_HTML;

                // sURL is reused to hold the downloaded HTML of the active-volcanoes page.
                sURL = Utility_Download_HTML(sURL, 30, true);

                // sLastUpdated temporarily holds the token found between "hansElevated-" and
                // ".json" in that HTML. Each feed item later overwrites it with its own date.
                sLastUpdated = Program.SubString_ExtractPiece(sURL, "hansElevated-", ".json", true);

                // GET THE DETAILS

                sURL = m_sURL_Volcano_USGS_Active_JSON.Replace("<HANS>", sLastUpdated);

                // The JSON text is kept as a plain string. It is searched by text further down
                // instead of being parsed.
                sData = Utility_Download_HTML(sURL, 30, true);

                // PARSE INDIVIDUAL VOLCANOES

                if (m_oFeed_UnitedStates_Volcano_USGS.Items is object)
                {

                    foreach (var item in m_oFeed_UnitedStates_Volcano_USGS.Items)
                    {

                        // Don't update if user cancelled update or there was a problem connecting
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)

                        {
                            // Returning here keeps the reports already appended but skips the
                            // alert-level calculation.
                            return;
                        }

                        var oVolcano = item;

                        // These observatory fields are reset for each item, so an unrecognised
                        // code leaves all three empty. Its LOCATION line is then blank and its
                        // observatory link is an empty line.
                        string sVolcanoNamesUsed = "";

                        string sObservatory = "";

                        string sObservatoryURL = "";

                        string sObservatoryStates = "";


                        // Get the volcano name

                        sLocation = oVolcano.Id.Trim();

                        // The observatory code is the text between "DOI-USGS-" and the next "-" in
                        // the item Id. That code selects the observatory, the states, the group
                        // name and the webcams below.
                        sVolcanoCode = Program.SubString_ExtractPiece(sLocation, "DOI-USGS-", "-", true);

                        switch (sVolcanoCode ?? "")

                        {

                            case "AVO":
                                {
                                    sObservatory = "Alaska Volcano Observatory";
                                    sObservatoryURL = m_sURL_Info_USGS_AlaskaVolcanoObservatory;
                                    sObservatoryStates = "Alaska";
                                    break;
                                }

                            case "CALVO":
                                {
                                    sObservatory = "California Volcano Observatory";
                                    sObservatoryURL = m_sURL_Info_USGS_CaliforniaVolcanoObservatory;
                                    sObservatoryStates = "California";
                                    break;
                                }

                            case "CVO":
                                {
                                    sObservatory = "Cascades Volcano Observatory";
                                    sObservatoryURL = m_sURL_Info_USGS_CascadesVolcanoObservatory;
                                    sObservatoryStates = "Oregon & Washington";
                                    break;
                                }

                            case "HVO":
                                {
                                    sObservatory = "Hawaiian Volcano Observatory";
                                    sObservatoryURL = m_sURL_Info_USGS_HawaiianVolcanoObservatory;
                                    sObservatoryStates = "Hawaii";
                                    break;
                                }

                            case "NMI":
                                {
                                    sObservatory = "NMI Volcano Observatory";
                                    sObservatoryURL = m_sURL_Info_USGS_NorthernMarianaIslandsObservatory;
                                    sObservatoryStates = "Northern Mariana Islands";
                                    break;
                                }

                            case "YVO":
                                {
                                    sObservatory = "Yellowstone Volcano Observatory";
                                    sObservatoryURL = m_sURL_Info_USGS_YellowstoneVolcanoObservatory;
                                    sObservatoryStates = "Wyoming";
                                    break;
                                }
                        }


                        // Lastupdated
                        sLastUpdated = oVolcano.Summary.Text.Trim();
                        // The summary text reads "date - details". The part before " - " has ", "
                        // replaced by a space and then goes to Utility_Format_DateTime.
                        sLastUpdated = Program.SubString_Left(sLastUpdated, sLastUpdated.IndexOf(" - ")).Replace(", ", " ");
                        sLastUpdated = Utility_Format_DateTime("#" + sLastUpdated + "#", Program.enumAlertGrouping.Overview_UnitedStates, true);

                        sHeader = "ISSUED:" + Program.g_TAB + sLastUpdated;

                        // Color codes
                        sColorCode = Utility_GetExtensionElementValue(oVolcano, "colorcode").ToUpper();

                        // Both values are upper-cased. They feed the STATUS line, the title
                        // parsing below and the final alert-level search.
                        sAlertLevel = Utility_GetExtensionElementValue(oVolcano, "alertlevel").ToUpper();

                        sStatus = "STATUS:" + Program.g_TAB + "Volcano Alert Level = " + sAlertLevel + Program.g_LF + Program.g_TAB + Program.g_TAB + "Aviation Color Code = " + sColorCode;

                        // Title
                        sTitle = oVolcano.Title.Text.Trim();

                        // The volcano name is the title text between "CODE " and " COLOR/LEVEL".
                        // For example, a title "AVO SHISHALDIN ORANGE/WATCH" gives "SHISHALDIN".
                        sVolcanoNamesUsed = Program.SubString_ExtractPiece(sTitle, sVolcanoCode + " ", " " + sColorCode + "/" + sAlertLevel, true).Trim();

                        bool bIsRangeOfVolcanoes = false;

                        // An empty name or one containing " RANGE" marks a group report. Only
                        // CALVO and CVO get a group name. For any other code the name is kept as
                        // found, not title-cased, and the item is treated as a single volcano.
                        if (sVolcanoNamesUsed.Length == 0 | sVolcanoNamesUsed.ToUpper().Contains(" RANGE"))
                        {

                            switch (sVolcanoCode ?? "")
                            {

                                case "CALVO":
                                    {
                                        sVolcanoNamesUsed = "California Volcanoes";
                                        break;
                                    }

                                case "CVO":
                                    {
                                        sVolcanoNamesUsed = "Cascade Range Volcanoes";
                                        break;
                                    }
                            }

                            // The group flag is set only when a group name was actually assigned,
                            // which happens for CALVO and CVO alone.
                            if (sVolcanoNamesUsed.Length > 0)
                            {
                                bIsRangeOfVolcanoes = true;
                            }
                        }
                        else
                        {

                            // Normalize the all-uppercase USGS names to title case

                            if (sVolcanoNamesUsed.StartsWith("MOUNT "))
                            {
                                // Replace removes every "MOUNT " in the name, not just the leading
                                // one. "MOUNT ST. HELENS" becomes "ST. HELENS" before case
                                // conversion.
                                sVolcanoNamesUsed = sVolcanoNamesUsed.Replace("MOUNT ", "");
                            }

                            // Lower-casing first is required because ToTitleCase leaves words
                            // written fully in capitals unchanged. "ST. HELENS" becomes "St.
                            // Helens" only after this step.
                            sVolcanoNamesUsed = sVolcanoNamesUsed.ToLower();

                            sVolcanoNamesUsed = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(sVolcanoNamesUsed);
                        }

                        // The cleaned name becomes the report heading and the key for the
                        // duplicate check, so two items that clean to the same name produce one
                        // report.
                        sTitle = sVolcanoNamesUsed;

                        // VOLCANO

                        if (sVolcanoNamesReported.Contains(sTitle))
                        {

                                // SKIP VOLCANO IF ALREADY REPORTED
                                continue;
                        }

                        // SUMMARY

                        sSummary = "SUMMARY:" + Program.g_TAB + sSource + (sObservatory.Length > 0 ? " - " + sObservatory : "") + Program.g_LF + Program.g_TAB + Program.g_TAB + "Current Status Report for " + (bIsRangeOfVolcanoes ? "the " : "") + sVolcanoNamesUsed.ToUpper();

                        // VOLCANO

                        sVolcano = "VOLCANO:" + Program.g_TAB;

                        // Group reports describe the observatory's whole area instead of one
                        // volcano. Only the Northern Mariana Islands get "the", as in "All
                        // monitored volcanoes in the Northern Mariana Islands".
                        if (bIsRangeOfVolcanoes)
                        {

                            sVolcano = sVolcano + "All monitored volcanoes in " + (sObservatoryStates == "Northern Mariana Islands" ? "the " : "") + sObservatoryStates;
                        }
                        else
                        {

                            sVolcano = sVolcano + sVolcanoNamesUsed.ToUpper();

                            // Same attribute layout as in the global report: element 0 plus the
                            // VNUM number, then elements 1 and 2 on one line and element 3 on the
                            // next. Group items skip this lookup, and sVolcanoNumber is read only
                            // for single-volcano items below.
                            var aVolcanoAttributes = All_Volcano_SmithsonianGVP_Attributes_Load(sVolcanoNamesUsed).Split('|');

                            // Attribute failures are swallowed, leaving the VOLCANO text as built
                            // so far.
                            try
                            {

                                if (aVolcanoAttributes.Length > 0)
                                {

                                    sVolcano = sVolcano + " " + aVolcanoAttributes[0];

                                    sVolcanoNumber = Program.SubString_ExtractPiece(aVolcanoAttributes[0], "(VNUM #", ")", true);

                                    if (aVolcanoAttributes.Length > 2)
                                    {

                                        sVolcano = sVolcano + Program.g_LF + Program.g_TAB + Program.g_TAB + aVolcanoAttributes[1] + ", " + aVolcanoAttributes[2];

                                        if (aVolcanoAttributes.Length > 3)
                                        {
                                            sVolcano = sVolcano + Program.g_LF + Program.g_TAB + Program.g_TAB + aVolcanoAttributes[3];
                                        }

                                    }

                                }
                            }
                            catch
                            {
                            }
                        }

                        // DETAILS

                        sDetails = oVolcano.Summary.Text.Trim();

                        // The details are the summary text after " - ", the same string whose
                        // front part gave the date. They are stripped of HTML and printed above
                        // the link list.
                        sDetails = Program.SubString_ExtractPiece(sDetails, " - ", "", true);

                        sDetails = Utility_RemoveHTML(sDetails, false);

                        // sWarning keeps the stripped feed text because sDetails is rebuilt below
                        // to hold the link list.
                        sWarning = sDetails;

                        // For elevated levels the link points to the HANS notice. The JSON text is
                        // cut from the title-cased volcano name to the next "}", and the
                        // identifier is taken from after "notice_identifier=" up to the closing
                        // quote and comma. It then fills the <HANS_IDENTIFIER> placeholder.
                        if (sAlertLevel == "ADVISORY" || sAlertLevel == "WATCH" || sAlertLevel == "WARNING")
                        {

                            sURL = Program.SubString_ExtractPiece(sData, sVolcanoNamesUsed, "}", true);

                            sURL = Program.SubString_ExtractPiece(sURL, "notice_identifier=", "\",", true);

                            sURL = m_sURL_Volcano_USGS_Active_Report_HANS.Replace("<HANS_IDENTIFIER>", sURL);
                        }
                        else
                        {

                            // Normal-level items link the first URL of the feed item. An item with
                            // no links throws here and ends the whole method through the outer
                            // catch.
                            sURL = oVolcano.Links[0].Uri.ToString();

                        }

                        // ADD LINKS

                        if (bIsRangeOfVolcanoes)
                        {

                            // The caption wording follows the group flag.
                            sDetails = "More information on these volcanoes:";
                        }
                        else
                        {
                            sDetails = "More information on this volcano:";
                        }

                        sDetails = sDetails + Program.g_LF + Program.g_LF;

                        // USGS PAGE URL

                        sDetails = sDetails + sURL + Program.g_LF;
                        // OBSERVATORY URL

                        sDetails = sDetails + Program.g_LF + sObservatoryURL + Program.g_LF;
                        // SMITHSONIAN URL

                        if (!bIsRangeOfVolcanoes)
                        {

                            if (sVolcanoNumber.Length > 0)
                            {
                                sDetails = sDetails + Program.g_LF + m_sURL_Volcano_SmithsonianGVP_Volcano_Page.Replace("<VOLCANO_NUMBER>", sVolcanoNumber) + Program.g_LF;
                            }
                            else
                            {
                                sDetails = sDetails + Program.g_LF + m_sURL_Volcano_SmithsonianGVP_Base + Program.g_LF;
                            }

                            // VOLCANOWORLD URL

                            sURL = All_Volcano_VolcanoWorld_PageURL_Load(sVolcanoNamesUsed);

                            if (sURL.Length > 0)
                            {
                                sDetails = sDetails + Program.g_LF + sURL + Program.g_LF;
                            }
                        }

                        // PHOTOS

                        string sPhotoWebcamVolcano = sVolcanoNamesUsed;

                        if (bIsRangeOfVolcanoes)
                        {
                            switch (sVolcanoCode ?? "")
                            {
                                case "AVO":
                                    {
                                        sPhotoWebcamVolcano = "Redoubt";
                                        break;
                                    }

                                case "CALVO":
                                    {
                                        sPhotoWebcamVolcano = "Shasta";
                                        break;
                                    }

                                case "CVO":
                                    {
                                        sPhotoWebcamVolcano = "Rainier";
                                        break;
                                    }

                                case "HVO":
                                    {
                                        sPhotoWebcamVolcano = "Kilauea";
                                        break;
                                    }

                                case "NMI":
                                    {
                                        sPhotoWebcamVolcano = "Anatahan";
                                        break;
                                    }

                                case "YVO":
                                    {
                                        sPhotoWebcamVolcano = "Yellowstone";
                                        break;
                                    }
                            }
                        }

                        // One Smithsonian photo URL is looked up per item. An empty result adds no
                        // photo section.
                        sPhotoURL = All_Volcano_SmithsonianGVP_PhotoURL_Load(sPhotoWebcamVolcano);

                        // The status is checked again after the lookup. A stop or connection
                        // problem ends the method before this item is appended or counted.
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        {
                            return;
                        }

                        if (sPhotoURL.Length > 0)
                        {
                            sDetails = sDetails + Program.g_LF + Program.g_LF + "*** Smithsonian URL - VOLCANO PHOTO ***" + Program.g_LF + sPhotoURL;
                        }

                        // Webcam 1

                        sPhotoURL = "";

                        // The first webcam is chosen by observatory code and then by substring
                        // match on the cleaned name. The first branch that matches wins, so a name
                        // containing two keys gets the earlier one. Names with no match get no
                        // webcam section.
                        switch (sVolcanoCode ?? "")

                        {

                            case "AVO":
                                {

                                    if (sVolcanoNamesUsed.Contains("Akutan"))
                                    {
                                        sPhotoURL = "https://avo.alaska.edu/webcam/akutan_aksd.jpg";
                                    }
                                    else if (sVolcanoNamesUsed.Contains("Augustine"))
                                    {
                                        sPhotoURL = "https://avo.alaska.edu/webcam/augustine.jpg";
                                    }
                                    else if (sVolcanoNamesUsed.Contains("Cleveland"))
                                    {
                                        sPhotoURL = "https://avo.alaska.edu/webcam/gsitkin.jpg";
                                    }
                                    else if (sVolcanoNamesUsed.Contains("Great Sitkin"))
                                    {
                                        sPhotoURL = "https://www.avo.alaska.edu/webcam/fourpeaked.jpg";
                                    }
                                    else if (sVolcanoNamesUsed.Contains("Iliamna"))
                                    {
                                        sPhotoURL = "https://avo.alaska.edu/webcam/iliamna.jpg";
                                    }
                                    else if (sVolcanoNamesUsed.Contains("Kanaga"))
                                    {
                                        sPhotoURL = "https://avo.alaska.edu/webcam/kanaga.jpg";
                                    }
                                    else if (sVolcanoNamesUsed.Contains("Makushin"))
                                    {
                                        sPhotoURL = "https://avo.alaska.edu/webcam/mrep.jpg";
                                    }
                                    else if (sVolcanoNamesUsed.Contains("Okmok"))
                                    {
                                        sPhotoURL = "https://avo.alaska.edu/webcam/okif.jpg";
                                    }
                                    else if (sVolcanoNamesUsed.Contains("Pavlof"))
                                    {
                                        sPhotoURL = "https://avo.alaska.edu/webcam/pavlof_blha.jpg";
                                    }
                                    else if (sVolcanoNamesUsed.Contains("Peulik"))
                                    {
                                        sPhotoURL = "https://avo.alaska.edu/webcam/peulik.jpg";
                                    }
                                    else if (sVolcanoNamesUsed.Contains("Redoubt"))
                                    {
                                        sPhotoURL = "https://avo.alaska.edu/webcam/redoubt-2.jpg";
                                    }
                                    else if (sVolcanoNamesUsed.Contains("Shishaldin"))
                                    {
                                        sPhotoURL = "https://avo.alaska.edu/webcam/shishaldin.jpg";
                                    }
                                    else if (sVolcanoNamesUsed.Contains("Spurr"))
                                    {
                                        sPhotoURL = "https://avo.alaska.edu/webcam/a-spurr.jpg";
                                    }
                                    else if (sVolcanoNamesUsed.Contains("Wrangell"))
                                    {
                                        sPhotoURL = "https://avo.alaska.edu/webcam/wrangell_waza.jpg";
                                    }
                                    break;
                                }
                            case "CALVO":
                                {
                                    // CALVO, CVO and NMI group reports get a fixed area webcam.
                                    // The other codes rely on a name match, which a group name
                                    // does not contain.
                                    if (bIsRangeOfVolcanoes)
                                    {
                                        sPhotoURL = "http://www.snowcrest.net/camera/snowcam-high000M.jpg";
                                    }
                                    else
                                    {
                                        // https://www.nps.gov/webcams-lavo/webcams.htm
                                        if (sVolcanoNamesUsed.Contains("Lassen"))
                                        {
                                            sPhotoURL = "https://www.nps.gov/webcams-lavo/kyvc_webcam1.jpg";
                                        }
                                        else if (sVolcanoNamesUsed.Contains("Medicine"))
                                        {
                                            sPhotoURL = "https://www.nps.gov/webcams-labe/cam42.jpg";
                                        }
                                        else if (sVolcanoNamesUsed.Contains("Mono") | sVolcanoNamesUsed.Contains("Inyo"))
                                        {
                                            sPhotoURL = "http://www.monolake.org/livedata/camtwo.jpg";
                                        }
                                        else if (sVolcanoNamesUsed.Contains("Shasta"))
                                        {
                                            sPhotoURL = "http://www.snowcrest.net/camera/snowcam-high000M.jpg";
                                        }
                                    }

                                    break;
                                }
                            case "CVO":
                                {
                                    if (bIsRangeOfVolcanoes)
                                    {
                                        sPhotoURL = "https://www.nps.gov/webcams-mora/mountain.jpg";
                                    }
                                    else
                                    {
                                        if (sVolcanoNamesUsed.Contains("Adams"))
                                        {
                                            sPhotoURL = "https://www.webcam-host.example/troutlake/camera0.jpg";
                                        }
                                        else if (sVolcanoNamesUsed.Contains("Baker"))
                                        {
                                            sPhotoURL = "http://wwc.instacam.com/instacamimg/ANCTS/ANCTS_l.jpg";
                                        }
                                        else if (sVolcanoNamesUsed.Contains("Crater Lake"))
                                        {
                                            sPhotoURL = "https://www.nps.gov/webcams-crla/camerasinnott.jpg";
                                        }
                                        else if (sVolcanoNamesUsed.Contains("Helens"))
                                        {
                                            sPhotoURL = "https://www.fs.fed.us/gpnf/volcanocams/msh/images01/volcanocamhd.jpg";
                                        }
                                        else if (sVolcanoNamesUsed.Contains("Hood"))
                                        {
                                            sPhotoURL = "https://www.fsvisimages.com/images/photos-large/cori1_large.jpg";
                                        }
                                        else if (sVolcanoNamesUsed.Contains("Jefferson"))
                                        {
                                            sPhotoURL = "http://www.santiampassskipatrol.org/wx/weather1e.jpg";
                                        }
                                        else if (sVolcanoNamesUsed.Contains("Rainier"))
                                        {
                                            sPhotoURL = "https://www.nps.gov/webcams-mora/mountain.jpg";
                                        }
                                    }

                                    break;
                                }
                            case "HVO":
                                {
                                    // "Kilauea" must appear without diacritics to match, because
                                    // the test is an exact substring.
                                    if (sVolcanoNamesUsed.Contains("Kilauea"))
                                    {
                                        sPhotoURL = "https://volcanoes.usgs.gov/observatories/hvo/cams/KEcam/images/M.jpg";
                                    }
                                    else if (sVolcanoNamesUsed.Contains("Mauna Loa"))
                                    {
                                        sPhotoURL = "https://volcanoes.usgs.gov/observatories/hvo/cams/MOcam/images/M.jpg";
                                    }

                                    break;
                                }
                            case "NMI":
                                {
                                    if (bIsRangeOfVolcanoes)
                                    {
                                        sPhotoURL = "https://volcanoes.usgs.gov/nmi/images/webcam/anatahan_answ.jpg";
                                    }
                                    else
                                    {

                                        if (sVolcanoNamesUsed.Contains("Anatahan"))
                                        {
                                            sPhotoURL = "https://volcanoes.usgs.gov/nmi/images/webcam/anatahan_answ.jpg";
                                        }
                                        else if (sVolcanoNamesUsed.Contains("Pagan"))
                                        {
                                            sPhotoURL = "https://volcanoes.usgs.gov/vsc/captures/pagan/pagan_pgr2.jpg";
                                        }
                                    }

                                    break;
                                }
                            case "YVO":
                                {
                                    if (sVolcanoNamesUsed.Contains("Yellowstone"))
                                    {
                                        sPhotoURL = "https://www.nps.gov/webcams-yell/oldfaithvc.jpg";
                                    }

                                    break;
                                }
                        }

                        // The first webcam is added as a captioned section after the links and
                        // photo.
                        if (sPhotoURL.Length > 0)
                        {
                            sDetails = sDetails + Program.g_LF + Program.g_LF + "*** USGS URL - VOLCANO WEBCAM 1 ***" + Program.g_LF + sPhotoURL;
                        }

                        // Alternate webcam

                        sPhotoURL = "";

                        // An optional second webcam follows the same rules as the first, with its
                        // own shorter name list. For HVO these entries are web pages rather than
                        // images.
                        switch (sVolcanoCode ?? "")

                        {

                            case "AVO":
                                {

                                    if (sVolcanoNamesUsed.Contains("Augustine"))
                                    {
                                        sPhotoURL = "https://avo.alaska.edu/webcam/augtst.jpg";
                                    }
                                    else if (sVolcanoNamesUsed.Contains("Iliamna"))
                                    {
                                        sPhotoURL = "https://avo.alaska.edu/webcam/iliamna_ive.jpg";
                                    }
                                    else if (sVolcanoNamesUsed.Contains("Pavlof"))
                                    {
                                        sPhotoURL = "https://avo.alaska.edu/webcam/pavlof_dol.jpg";
                                    }
                                    else if (sVolcanoNamesUsed.Contains("Redoubt"))
                                    {
                                        sPhotoURL = "https://avo.alaska.edu/webcam/redoubt.jpg";
                                    }

                                    break;
                                }
                            case "CALVO":
                                {
                                    if (bIsRangeOfVolcanoes)
                                    {
                                        sPhotoURL = "https://www.nps.gov/webcams-lavo/ml_webcam.jpg";
                                    }
                                    else
                                    {
                                        // https://www.nps.gov/webcams-lavo/webcams.htm
                                        if (sVolcanoNamesUsed.Contains("Lassen"))
                                        {
                                            sPhotoURL = "https://www.nps.gov/webcams-lavo/ml_webcam.jpg";
                                        }

                                    }

                                    break;
                                }
                            case "CVO":
                                {
                                    if (bIsRangeOfVolcanoes)
                                    {
                                        sPhotoURL = "https://www.fs.fed.us/gpnf/volcanocams/msh/images01/volcanocamhd.jpg";
                                    }
                                    else
                                    {
                                        if (sVolcanoNamesUsed.Contains("Helens"))
                                        {
                                            sPhotoURL = "https://www.fs.fed.us/gpnf/volcanocams/msh/images02/volcanocamhd.jpg";
                                        }
                                        else if (sVolcanoNamesUsed.Contains("Hood"))
                                        {
                                            sPhotoURL = "https://www.fsvisimages.com/images/photos-large/moho2_large.jpg";
                                        }
                                        else if (sVolcanoNamesUsed.Contains("Rainier"))
                                        {
                                            sPhotoURL = "https://www.nps.gov/webcams-mora/SunriseMtn.jpg";
                                        }
                                    }

                                    break;
                                }
                            case "HVO":
                                {
                                    if (sVolcanoNamesUsed.Contains("Kilauea"))
                                    {
                                        sPhotoURL = "https://volcanoes.usgs.gov/volcanoes/kilauea/multimedia_webcams.html";
                                    }
                                    else if (sVolcanoNamesUsed.Contains("Mauna Loa"))
                                    {
                                        sPhotoURL = "https://volcanoes.usgs.gov/volcanoes/mauna_loa/multimedia_webcams.html";
                                    }

                                    break;
                                }
                            case "NMI":
                                {
                                    if (bIsRangeOfVolcanoes)
                                    {
                                        sPhotoURL = "https://volcanoes.usgs.gov/vsc/captures/pagan/pagan_pgr2.jpg";
                                    }
                                    else
                                    {
                                        if (sVolcanoNamesUsed.Contains("Pagan"))
                                        {
                                            sPhotoURL = "https://volcanoes.usgs.gov/nmi/images/webcam/pagan_pgnk.jpg";
                                        }
                                    }

                                    break;
                                }
                            case "YVO":
                                {
                                    if (sVolcanoNamesUsed.Contains("Yellowstone"))
                                    {
                                        sPhotoURL = "https://www.nps.gov/webcams-yell/washburn2.jpg";
                                    }

                                    break;
                                }

                        }

                        // The second webcam is added only when a URL was found, under its own
                        // caption.
                        if (sPhotoURL.Length > 0)
                        {
                            sDetails = sDetails + Program.g_LF + Program.g_LF + "*** USGS URL - VOLCANO WEBCAM 2 ***" + Program.g_LF + sPhotoURL;
                        }

                        // FINISH REPORT

                        m_sData_UnitedStates_Volcano = m_sData_UnitedStates_Volcano + Program.g_LF + sTitle + Program.g_LF + Program.g_LF + sSummary + Program.g_LF + Program.g_LF + "LOCATION:" + Program.g_TAB + sObservatoryStates + Program.g_LF + Program.g_LF + sVolcano + Program.g_LF + Program.g_LF + sStatus + Program.g_LF + Program.g_LF + sHeader + Program.g_LF + Program.g_LF + sWarning + Program.g_LF + Program.g_TAB + Program.g_TAB + Program.g_LF + Program.g_LF + sDetails + Program.g_LF + Program.g_LF + "___";

                        // RECORD COUNT

                        m_iData_UnitedStates_Volcano_Count += 1;

                        // ADD NAMES TO ALREADY REPORTED VOLCANO LIST

                        sVolcanoNamesReported = sVolcanoNamesReported + sTitle + "|";

                    }
                }

                // The level is only recalculated when there is report text. Otherwise it keeps its
                // previous value.
                if (m_sData_UnitedStates_Volcano.Length > 0)
                {

                    // The search runs over the whole upper-cased accumulation, including the feed
                    // prose, and the most severe match wins. For example, text holding "Alert
                    // Level = WATCH" and "Color Code = YELLOW" gives Alert_WatchOrange, because
                    // the watch check runs before the advisory check.
                    if (m_sData_UnitedStates_Volcano.ToUpper().Contains("ALERT LEVEL = WARNING") | m_sData_UnitedStates_Volcano.ToUpper().Contains("COLOR CODE = RED"))
                    {

                        m_iData_UnitedStates_Volcano_AlertLevel = Program.enumAlertLevel_Volcano_UnitedStates.Alert_WarningRed;
                    }
                    else if (m_sData_UnitedStates_Volcano.ToUpper().Contains("ALERT LEVEL = WATCH") | m_sData_UnitedStates_Volcano.ToUpper().Contains("COLOR CODE = ORANGE"))
                    {

                        m_iData_UnitedStates_Volcano_AlertLevel = Program.enumAlertLevel_Volcano_UnitedStates.Alert_WatchOrange;
                    }
                    else if (m_sData_UnitedStates_Volcano.ToUpper().Contains("ALERT LEVEL = ADVISORY") | m_sData_UnitedStates_Volcano.ToUpper().Contains("COLOR CODE = YELLOW"))
                    {

                        m_iData_UnitedStates_Volcano_AlertLevel = Program.enumAlertLevel_Volcano_UnitedStates.Alert_AdvisoryYellow;
                    }
                    else
                    {
                        // Text with no elevated level or colour still produces reports, but at
                        // Info level.
                        m_iData_UnitedStates_Volcano_AlertLevel = Program.enumAlertLevel_Volcano_UnitedStates.Info;
                    }

                }
            }


            catch (Exception ex)

            {

                // Any failure ends the method here. Reports appended earlier stay in the string
                // and count, but the alert level is not recalculated.
                Program.HandleTheError("UPDATER - UnitedStates_Volcano_USGS_CreateReports", ex, false);

            }

        }
    }
}
