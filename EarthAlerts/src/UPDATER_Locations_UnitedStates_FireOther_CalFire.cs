/*
 * Turns each item of a CAL FIRE RSS feed into a plain-text incident record and merges it into the
 * shared store m_sData_FireOther. For each item the code parses the title, places the incident
 * from a Google Earth placemark or by geocoding its county, and drops it if it is too far from the
 * user's location or too old. It then downloads the incident page, pulls labelled table rows into
 * report fields, and builds a record that begins with a linefeed, the incident name and a linefeed
 * and ends with "___". That record is added to the store, replaces the stored copy, or the stored
 * copy is deleted. Records are found again by that exact name line, so the lookup, the deletion
 * and the record builder must keep the same layout.
 */
using System;
using static EarthAlerts.Program;

namespace EarthAlerts {
    internal static partial class UPDATER {
        /// <summary>
        /// Reads the CAL FIRE feed items, the Google Earth raw text and the user's location fields,
        /// and writes only to m_sData_FireOther. Any exception that escapes the per-item handler
        /// ends the whole run and is reported through HandleTheError.
        /// </summary>
        private static void Locations_UnitedStates_FireOther_CalFire_Download() {
            try {
                // Does nothing unless both the CAL FIRE and the InciWeb feeds loaded with no error
                // message and a non-null item list.
                if (m_oFeed_Locations_UnitedStates_FireOther_CalFire.ErrorMessage != null || m_oFeed_Locations_UnitedStates_FireOther_CalFire.Items == null || m_oFeed_Locations_UnitedStates_FireOther_InciWeb.ErrorMessage != null || m_oFeed_Locations_UnitedStates_FireOther_InciWeb.Items == null)
                    return;

            // The working variables are declared once outside the loop and reset at the top of
            // each item, so no value from one incident can carry into the next.
            DateTime DateStarted;
            int I_Elapsed;

            bool ContainmentReached;
            bool ContainmentPast100;

            // RSSTitle is a scratch string that is reused for the title, placemark text, region
            // name, link and stored date. Check which value it holds before you read it.
            string RSSTitle;
            string RSSPublishDate;

            string RawHTML;
            string RawHTMLSingle;

            string StatusReport;
            string Details;

            string Factless;
            string Factful;

            string CalFire_IncidentID;

            string Incident_CurrentSituation;
            string Incident_Description;
            string Incident_Desc;

            string Incident_LocationName;

            string Incident_Latitude;
            string Incident_Longitude;

            string Incident_Type;
            string Incident_Status;

            string Wfdss_Start_Date_Time;
            string Wfdss_Size;
            string Wfdss_Cause;

            string Incident_Agencies;
            string Incident_Personnel;
            string Incident_Location;
            string Incident_DateTimeStarted;
            string Estimated_Containment;
            string Containment_Date;
            string CFA_AdmnUnit;

            // Hours added to the UTC publish time to show it in the user's configured U.S. time
            // zone.
            double dblTimeZone_Offset;

            string sCounty_1;

                // Both constants appear only in the SUMMARY line of the report, as "CAL FIRE |
                // <county>, California".
                const string Location_Other = "California";

                const string Location_AgencyName = "CAL FIRE";

                // A setting of 1 selects kilometres and any other value selects miles. The choice
                // drives both the distance calculation and the unit word in the DISTANCE line.
                enumDistanceMeasurement MeasurementUnits = enumDistanceMeasurement.Miles;
                switch (USER.Application_Reports_MeasurementUnits) {
                    case 1:
                        {
                            MeasurementUnits = enumDistanceMeasurement.Kilometers;
                            break;
                        }
                    default:
                        {
                            MeasurementUnits = enumDistanceMeasurement.Miles;
                            break;
                        }
                }

                // Each item is handled in its own try block, so a parse or download failure skips
                // only that incident.
                foreach (RssItem item in m_oFeed_Locations_UnitedStates_FireOther_CalFire.Items) {

                    try {

                    // These fields are cleared here because later steps append to them or test
                    // them for emptiness, and stale text from the previous item would leak into
                    // this report.
                    ContainmentReached = false;
                    ContainmentPast100 = false;

                    I_Elapsed = 0;

                    Wfdss_Start_Date_Time = "";
                    Wfdss_Size = "";
                    Wfdss_Cause = "";

                    Factless = "";
                    Factful = "";

                    StatusReport = "";
                    Details = "";

                    Incident_Desc = "";
                    Incident_Description = "";
                    Incident_CurrentSituation = "";

                    CalFire_IncidentID = "";

                    Incident_LocationName = "";

                    Incident_Latitude = "";
                    Incident_Longitude = "";

                    Incident_Personnel = "";
                    Incident_Agencies = "";
                    Incident_Location = "";
                    Incident_DateTimeStarted = "";
                    Estimated_Containment = "";
                    Containment_Date = "";
                    CFA_AdmnUnit = "";

                    // The trimmed title, for example "Oak Fire (Mariposa County)", is the source
                    // of the incident name, the county and the incident type.
                    RSSTitle = item.Title.Trim();

                    // The name is the text before the first " (", with runs of spaces collapsed,
                    // so "Oak Fire (Mariposa County)" gives "Oak Fire" before the suffix step.
                    Incident_LocationName = SubString_Left(RSSTitle, RSSTitle.IndexOf(" ("));
                    Incident_LocationName = Incident_LocationName.Replace("   ", " ");
                    Incident_LocationName = Incident_LocationName.Replace("  ", " ");

                    // Suffixes are tried from longest to shortest. " Wildland Fire" also ends with
                    // " Fire", so testing " Fire" first would leave "Oak Wildland" instead of
                    // "Oak".
                    if (Incident_LocationName.EndsWith(" Wildland Fire"))
                        Incident_LocationName = SubString_Left(Incident_LocationName, Incident_LocationName.LastIndexOf(" Wildland Fire"));
                    else if (Incident_LocationName.EndsWith(" Wildfire"))
                        Incident_LocationName = SubString_Left(Incident_LocationName, Incident_LocationName.LastIndexOf(" Wildfire"));
                    else if (Incident_LocationName.EndsWith(" Prescribed Fire"))
                        Incident_LocationName = SubString_Left(Incident_LocationName, Incident_LocationName.LastIndexOf(" Prescribed Fire"));
                    else if (Incident_LocationName.EndsWith(" Fire"))
                        Incident_LocationName = SubString_Left(Incident_LocationName, Incident_LocationName.LastIndexOf(" Fire"));

                    // The upper-cased name is tested only for the placeholder title that the feed
                    // uses when it lists no incidents.
                    RSSTitle = Incident_LocationName.ToUpper();

                    if (RSSTitle.ToUpper().Contains("NO CURRENT INCIDENTS"))
                        continue;

                    // The county is the text between the last " (" and the last ")", so "Oak Fire
                    // (Mariposa County)" gives "Mariposa County". With either marker missing, the
                    // county is empty.
                    int iCounty_1 = item.Title.LastIndexOf(" (");
                    int iCounty_2 = item.Title.LastIndexOf(")");

                    if (iCounty_1 >= 0 & iCounty_2 >= 0) {
                        iCounty_1 += 2;
                        sCounty_1 = SubString_Mid(item.Title, iCounty_1, iCounty_2 - iCounty_1).Trim();
                    } else
                        sCounty_1 = "";

                    // #############################################################################################
                    // CALCULATE THE DISTANCE

                    Incident_Latitude = "";
                    Incident_Longitude = "";

                    // The Google Earth text is searched for a Placemark whose name begins with the
                    // incident name. KML writes coordinates as longitude,latitude[,altitude].
                    if (m_sLocations_UnitedStates_FireOther_CalFire_GoogleEarth_RawHTML.Length > 0) {

                        RSSTitle = SubString_ExtractPiece(m_sLocations_UnitedStates_FireOther_CalFire_GoogleEarth_RawHTML, "<name>" + Incident_LocationName, "</Placemark>", true);
                        RSSTitle = SubString_ExtractPiece(RSSTitle, "<coordinates>", "</coordinates>", true);

                        // Latitude is the value between the first and second commas and longitude
                        // the value before the first comma, so "-120.1,37.5,0" gives latitude 37.5
                        // and longitude -120.1.
                        Incident_Latitude = SubString_ExtractPiece(RSSTitle, ",", ",", true);
                        Incident_Longitude = SubString_Left(RSSTitle, RSSTitle.IndexOf(","));

                    }

                    // When the placemark lookup gives no numeric pair, the code geocodes a coarser
                    // place: the county, or a Northern, Central or Southern region for "Multiple
                    // Counties" titles. It appends " CALIFORNIA" to the query.
                    if (!IsNumeric(Incident_Latitude) | !IsNumeric(Incident_Longitude)) {

                        if (sCounty_1 == "Multiple Counties") {

                            if (item.Title.Contains("Northern California"))
                                RSSTitle = "NORTHERN";
                            else if (item.Title.Contains("Central California"))
                                RSSTitle = "CENTRAL";
                            else if (item.Title.Contains("Southern California"))
                                RSSTitle = "SOUTHERN";

                        } else
                            RSSTitle = sCounty_1.ToUpper();

                        // The geocoder returns "lat|lon". Anything with fewer than two parts
                        // leaves the coordinates non-numeric.
                        string[] aryLatLon = Locations_All_Fetch_GoogleAPI_Geographic(RSSTitle + " CALIFORNIA", false).Split('|');

                        if (aryLatLon.Length >= 2) {
                            Incident_Latitude = aryLatLon[0];
                            Incident_Longitude = aryLatLon[1];
                        } // aryLatLon.Length >= 2

                    }

                    // Incidents that cannot be placed are skipped, because distance filtering
                    // needs both coordinates.
                    if (!IsNumeric(Incident_Latitude) | !IsNumeric(Incident_Longitude))
                        continue;

                    // The great-circle distance from the user's stored U.S. location is an integer
                    // in the selected unit. This is the value compared with the user's maximum
                    // distance below.
                    int iDistance = Utility_Calculate_GreatCircleFormula(double.Parse(m_sLocation_UnitedStates_Latitude), double.Parse(m_sLocation_UnitedStates_Longitude), double.Parse(Incident_Latitude), double.Parse(Incident_Longitude), MeasurementUnits);

                    // The publish date text between ", " and " P" is kept. A value like "Tue, <d>
                    // <Mon> <yyyy> 10:30:00 PDT" becomes "<d> <Mon> <yyyy> 10:30:00" before a UTC
                    // offset is appended.
                    RSSPublishDate = SubString_ExtractPiece(item.PublishDate.Trim(), ", ", " P", true);

                    // Only a " PDT" marker selects -07:00. Every other value is read as Pacific
                    // Standard Time at -08:00, so the parse below yields a correct UTC instant.
                    if (item.PublishDate.Contains(" PDT"))
                        RSSPublishDate += " -07:00";
                    else
                        RSSPublishDate += " -08:00";

                    // Date of update
                    var dtPubDate = DateTime.Parse(RSSPublishDate).ToUniversalTime();

                    // Whole days between the publish time and the start of this update run. It is
                    // used for the age limit and the "N days ago" text.
                    I_Elapsed = Utility_Convert_ElapsedTime(DateTimeDiff(enumDateTimeInterval.Seconds, dtPubDate, m_dtUpdateStart), "Days");

                    // This offset and the tag on the next line come from the user's state and
                    // time-zone settings, not from California's, so times are shown in the
                    // reader's own zone.
                    dblTimeZone_Offset = Utility_TimeZone_Offset_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone);

                    // The UPDATED text has the form "dddd, MMMM d yyyy - h:mm tt TAG". The
                    // stored-record parser later reverses this exact layout, so the two must
                    // change together.
                    Incident_Description = dtPubDate.AddHours(dblTimeZone_Offset).ToString("dddd, MMMM d yyyy - h:mm tt ") + Utility_TimeZone_Tag_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone, false);

                    // The age note appears only from one day on. An age of 1 gives " (1 day ago)"
                    // and 3 gives " (3 days ago)".
                    if (I_Elapsed > 0)
                        Incident_Description += " (" + I_Elapsed.ToString() + " day" + (I_Elapsed == 1 ? "" : "s") + " ago)";

                    RSSTitle = item.Link.Trim();

                    // The incident ID is everything after "incidentdetails/Index/" in the item
                    // link. It is used later to build the map page address.
                    CalFire_IncidentID = SubString_ExtractPiece(RSSTitle, @"incidentdetails/Index/", "", true);

                    // #############################################################################################
                    // SEE IF THIS INCIDENT ALREADY EXISTS

                    var RSSLink = RSSTitle;
                    // A stored record is found by the name framed by linefeeds and read up to its
                    // "___" terminator. An empty result means this incident is new to the store.
                    Factless = SubString_ExtractPiece(m_sData_FireOther, Program.g_LF + Incident_LocationName + Program.g_LF, "___", false);

                    // The fallback of the current time is only read when a stored record exists,
                    // and in that case it is overwritten with the stored update time.
                    DateTime FactsLastUpdate = DateTime.Now;

                    if (Factless.Length > 0) {

                        // Putting the terminator back makes Factless match the whole stored block,
                        // so the Replace calls below remove or swap the complete record.
                        Factless += "___";

                        // This is the update date saved with the incident
                        RSSTitle = SubString_ExtractPiece(Factless, "UPDATED:" + Program.g_TAB, Program.g_LF, true);
                        // From the stored UPDATED value, the text after the weekday's ", " is kept
                        // and the " - " before the time is turned into a space. This gives "MMMM d
                        // yyyy h:mm tt TAG (N days ago)" before the age note is cut off.
                        RSSTitle = SubString_ExtractPiece(RSSTitle, ", ", "", true);
                        RSSTitle = RSSTitle.Replace(" - ", " ");

                        if (RSSTitle.Contains(" ("))
                            RSSTitle = SubString_Left(RSSTitle, RSSTitle.IndexOf(" ("));

                        // Strip the time zone off the end of the date and use its offset
                        string sTimeZone = SubString_Right(RSSTitle, 4).Trim();
                        // The zone tag is the last four characters trimmed, so "PDT" loses its
                        // leading space and "AKDT" fits exactly. It is then removed so that
                        // DateTime.Parse sees only the date and time.
                        RSSTitle = RSSTitle.Replace(" " + sTimeZone, "");
                        int iTmz_Offset = 0;

                        // Each tag maps to its hour difference behind UTC, for example PDT 7 and
                        // PST 8. An unknown tag leaves 0, which treats the stored time as UTC.
                        switch (sTimeZone) {
                            case "AST":
                                iTmz_Offset = 4;
                                break;
                            case "EDT":
                                iTmz_Offset = 4;
                                break;
                            case "EST":
                                iTmz_Offset = 5;
                                break;
                            case "CDT":
                                iTmz_Offset = 5;
                                break;
                            case "CST":
                                iTmz_Offset = 6;
                                break;
                            case "MDT":
                                iTmz_Offset = 6;
                                break;
                            case "MST":
                                iTmz_Offset = 7;
                                break;
                            case "PDT":
                                iTmz_Offset = 7;
                                break;
                            case "PST":
                                iTmz_Offset = 8;
                                break;
                            case "AKDT":
                                iTmz_Offset = 8;
                                break;
                            case "AKST":
                                iTmz_Offset = 9;
                                break;
                            case "HADT":
                                iTmz_Offset = 9;
                                break;
                            case "HAST":
                                iTmz_Offset = 10;
                                break;
                            case "HST":
                                iTmz_Offset = 10;
                                break;

                        }

                        // Adding the offset converts the stored local time to UTC, so it can be
                        // compared with dtPubDate, which is also UTC.
                        FactsLastUpdate = DateTime.Parse(RSSTitle).AddHours(iTmz_Offset);

                        // The age and containment pruning below applies only when the stored
                        // record carries this same item link.
                        if (Factless.Contains(RSSLink)) {

                            // Containment is read from the stored record's Percent Contained line,
                            // not from the fresh page, because the page has not been downloaded
                            // yet.
                            RSSTitle = SubString_ExtractPiece(Factless, "Percent Contained:" + Program.g_TAB, Program.g_LF, true);

                            if (RSSTitle.Contains("100%"))
                                ContainmentPast100 = true;

                            // In C#, & binds tighter than |, so the record is removed if it is too
                            // far, too old, or both fully contained and at least one day old.
                            if (iDistance > USER.Retrieve_Locations_UnitedStates_FireOther_DistanceMaximum | I_Elapsed > USER.Retrieve_Locations_UnitedStates_FireOther_IncidentReportAgeMaximum | ContainmentPast100 & I_Elapsed > 0) {

                                // Removing the whole stored block, including its terminator, drops
                                // the incident from the store before any page is downloaded.
                                m_sData_FireOther = m_sData_FireOther.Replace(Factless, "");
                                continue;
                            } // iDistance > USER.Retrieve_Locations_UnitedStates_FireOther_DistanceMaximum

                        }
                    } else {

                        // A new incident is dropped on distance or age alone. Containment is not
                        // known yet.
                        if (iDistance > USER.Retrieve_Locations_UnitedStates_FireOther_DistanceMaximum | I_Elapsed > USER.Retrieve_Locations_UnitedStates_FireOther_IncidentReportAgeMaximum)
                            continue;

                    }

                    // The type is the title text between the name and " (", so "Oak Prescribed
                    // Fire (X)" gives "Prescribed Fire". When the name had no suffix, the type is
                    // empty.
                    Incident_Type = SubString_ExtractPiece(item.Title.Trim(), Incident_LocationName + @" ", @" (", true);

                    // A bare "Fire" or an empty type is reported as "Wildfire".
                    if (Incident_Type.Length == 0 || Incident_Type == "Fire")
                        Incident_Type = "Wildfire";

                    // The incident page is the source of every report field below. It is fetched
                    // with the arguments 30 and true.
                    RawHTML = Utility_Download_HTML(RSSLink, 30, true);

                    // A stopped update or a connection problem ends the whole run, not just this
                    // item, so no further downloads are tried.
                    if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
                        return;

                    // Pages that come back empty, or that link to an InciWeb incident, produce no
                    // record.
                    if (RawHTML.Length == 0 || RawHTML.Contains(@"inciweb.org/incident/"))
                        continue;

                    // #############################################################################################
                    // CONTAINMENT

                    RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Estimated Containment", "</tr>", true);
                    // For this and each later row, the row is located by its label and the value
                    // is the cell with colspan="2" before the row's closing tag.
                    RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, @"<td colspan=""2"">", "</td>", true);

                    // Only text after a <br> in the containment cell counts as narrative. A cell
                    // with no <br> gives no estimate.
                    string sSearchText = "<br>";
                    if (RawHTMLSingle.Contains(sSearchText)) {
                        RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, sSearchText, "", true);
                    } else {
                        RawHTMLSingle = "";
                    }

                    if (RawHTMLSingle.Length > 0) {

                        sSearchText = ". ";

                        // A leading ". " left over after the break is dropped before the text is
                        // used.
                        if (RawHTMLSingle.StartsWith(sSearchText))
                            RawHTMLSingle = SubString_Right(RawHTMLSingle, RawHTMLSingle.Length - sSearchText.Length);

                        // Cells that only point the reader to a link carry no estimate, so they
                        // are discarded.
                        sSearchText = "Click the link above";

                        if (RawHTMLSingle.Contains(sSearchText))
                            RawHTMLSingle = "";

                        if (RawHTMLSingle.Length > 0) {

                            RawHTMLSingle = Utility_RemoveHTML(RawHTMLSingle, false);

                            // The first character is upper-cased and the rest kept, so "by friday"
                            // becomes "By friday".
                            RawHTMLSingle = SubString_Left(RawHTMLSingle, 1).ToUpper() + SubString_Right(RawHTMLSingle, RawHTMLSingle.Length - 1);

                            Incident_CurrentSituation = "Estimated containment: " + RawHTMLSingle;

                        } // RawHTMLSingle.Length > 0

                    } // RawHTMLSingle.Length > 0


                    // #############################################################################################
                    // CONDITIONS

                    RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Conditions:", "</tr>", true);
                    // The Conditions text is appended under the containment estimate, separated by
                    // a blank line, and both form the Incident Overview section.
                    RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, @"<td colspan=""2"">", "</td>", true);

                    // Raw CR and LF become spaces first, so that only <p> (a blank line) and <ul>
                    // (a line break) create line breaks once the tags are stripped.
                    RawHTMLSingle = RawHTMLSingle.Replace(Program.g_CR, " ");
                    RawHTMLSingle = RawHTMLSingle.Replace(Program.g_LF, " ");
                    RawHTMLSingle = RawHTMLSingle.Replace("<p>", Program.g_LF + Program.g_LF);
                    RawHTMLSingle = RawHTMLSingle.Replace("<ul>", Program.g_LF);
                    RawHTMLSingle = Utility_RemoveHTML(RawHTMLSingle, true);

                    // The separator is added only when containment text already exists, so the
                    // overview never starts with blank lines.
                    if (RawHTMLSingle.Length > 0)
                        Incident_CurrentSituation = Incident_CurrentSituation + (Incident_CurrentSituation.Length > 0 ? Program.g_LF + Program.g_LF : "") + RawHTMLSingle;

                    // #############################################################################################
                    // DESTROYED STRUCTURES

                    RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Structures Destroyed:", "</tr>", true);
                    // Structures Destroyed, Threatened, Deaths, Injuries, Evacuations and Road
                    // Closures each use the same cleanup. Every non-empty value becomes a labelled
                    // paragraph in Significant Events.
                    RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, @"<td colspan=""2"">", "</td>", true);

                    RawHTMLSingle = RawHTMLSingle.Replace(Program.g_CR, " ");
                    RawHTMLSingle = RawHTMLSingle.Replace(Program.g_LF, " ");
                    RawHTMLSingle = RawHTMLSingle.Replace("<p>", Program.g_LF + Program.g_LF);
                    RawHTMLSingle = RawHTMLSingle.Replace("<ul>", Program.g_LF);
                    RawHTMLSingle = Utility_RemoveHTML(RawHTMLSingle, true);

                    // A value that spans several lines starts on its own line under the label. A
                    // single-line value stays on the label line.
                    if (RawHTMLSingle.Length > 0)
                        Incident_Desc = @"Structures Destroyed:  " + (RawHTMLSingle.Contains(Program.g_LF) ? Program.g_LF : "") + RawHTMLSingle;

                    // #############################################################################################
                    // THREATENED STRUCTURES

                    RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Structures Threatened:", "</tr>", true);
                    RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, @"<td colspan=""2"">", "</td>", true);

                    RawHTMLSingle = RawHTMLSingle.Replace(Program.g_CR, " ");
                    RawHTMLSingle = RawHTMLSingle.Replace(Program.g_LF, " ");
                    RawHTMLSingle = RawHTMLSingle.Replace("<p>", Program.g_LF + Program.g_LF);
                    RawHTMLSingle = RawHTMLSingle.Replace("<ul>", Program.g_LF);
                    RawHTMLSingle = Utility_RemoveHTML(RawHTMLSingle, true);

                    // From the second event on, a blank line is inserted before the label. This
                    // keeps paragraphs apart, whichever events are present.
                    if (RawHTMLSingle.Length > 0)
                        Incident_Desc = Incident_Desc + (Incident_Desc.Length > 0 ? Program.g_LF + Program.g_LF : "") + @"Structures Threatened:  " + (RawHTMLSingle.Contains(Program.g_LF) ? Program.g_LF : "") + RawHTMLSingle;

                    // #############################################################################################
                    // DEATHS

                    RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Deaths:", "</tr>", true);
                    RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, @"<td colspan=""2"">", "</td>", true);

                    RawHTMLSingle = RawHTMLSingle.Replace(Program.g_CR, " ");
                    RawHTMLSingle = RawHTMLSingle.Replace(Program.g_LF, " ");
                    RawHTMLSingle = RawHTMLSingle.Replace("<p>", Program.g_LF + Program.g_LF);
                    RawHTMLSingle = RawHTMLSingle.Replace("<ul>", Program.g_LF);
                    RawHTMLSingle = Utility_RemoveHTML(RawHTMLSingle, true);

                    if (RawHTMLSingle.Length > 0)
                        Incident_Desc = Incident_Desc + (Incident_Desc.Length > 0 ? Program.g_LF + Program.g_LF : "") + "Deaths:  " + (RawHTMLSingle.Contains(Program.g_LF) ? Program.g_LF : "") + RawHTMLSingle;

                    // #############################################################################################
                    // INJURIES

                    RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Injuries:", "</tr>", true);
                    RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, @"<td colspan=""2"">", "</td>", true);

                    RawHTMLSingle = RawHTMLSingle.Replace(Program.g_CR, " ");
                    RawHTMLSingle = RawHTMLSingle.Replace(Program.g_LF, " ");
                    RawHTMLSingle = RawHTMLSingle.Replace("<p>", Program.g_LF + Program.g_LF);
                    RawHTMLSingle = RawHTMLSingle.Replace("<ul>", Program.g_LF);
                    RawHTMLSingle = Utility_RemoveHTML(RawHTMLSingle, true);

                    if (RawHTMLSingle.Length > 0)
                        Incident_Desc = Incident_Desc + (Incident_Desc.Length > 0 ? Program.g_LF + Program.g_LF : "") + "Injuries:  " + (RawHTMLSingle.Contains(Program.g_LF) ? Program.g_LF : "") + RawHTMLSingle;

                    // #############################################################################################
                    // EVACUATIONS


                    RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Evacuations:", "</tr>", true);
                    RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, @"<td colspan=""2"">", "</td>", true);

                    RawHTMLSingle = RawHTMLSingle.Replace(Program.g_CR, " ");
                    RawHTMLSingle = RawHTMLSingle.Replace(Program.g_LF, " ");
                    RawHTMLSingle = RawHTMLSingle.Replace("<p>", Program.g_LF + Program.g_LF);
                    RawHTMLSingle = RawHTMLSingle.Replace("<ul>", Program.g_LF);
                    RawHTMLSingle = Utility_RemoveHTML(RawHTMLSingle, true);

                    if (RawHTMLSingle.Length > 0)
                        Incident_Desc = Incident_Desc + (Incident_Desc.Length > 0 ? Program.g_LF + Program.g_LF : "") + "Evacuations:  " + (RawHTMLSingle.Contains(Program.g_LF) ? Program.g_LF : "") + RawHTMLSingle;

                    // #############################################################################################
                    // ROAD CLOSURES

                    RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Road Closures:", "</tr>", true);
                    RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, @"<td colspan=""2"">", "</td>", true);

                    RawHTMLSingle = RawHTMLSingle.Replace(Program.g_CR, " ");
                    RawHTMLSingle = RawHTMLSingle.Replace(Program.g_LF, " ");
                    RawHTMLSingle = RawHTMLSingle.Replace("<p>", Program.g_LF + Program.g_LF);
                    RawHTMLSingle = RawHTMLSingle.Replace("<ul>", Program.g_LF);
                    RawHTMLSingle = Utility_RemoveHTML(RawHTMLSingle, true);

                    if (RawHTMLSingle.Length > 0)
                        Incident_Desc = Incident_Desc + (Incident_Desc.Length > 0 ? Program.g_LF + Program.g_LF : "") + "Road Closures:  " + (RawHTMLSingle.Contains(Program.g_LF) ? Program.g_LF : "") + RawHTMLSingle;

                    // #############################################################################################
                    // COOPERATING AGENCIES

                    RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Cooperating Agencies:", "</tr>", true);
                    RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, @"<td colspan=""2"">", "</td>", true);
                    RawHTMLSingle = Utility_RemoveHTML(RawHTMLSingle, true);

                    // The agency list is wrapped at 65 characters. Each continuation line starts
                    // with three tabs so it lines up under the tabbed "Agencies:" value.
                    RawHTMLSingle = SplitTextMultipleLines(RawHTMLSingle, 65, Program.g_LF + Program.g_TAB + Program.g_TAB + Program.g_TAB);

                    Incident_Agencies = RawHTMLSingle.Length > 0 ? RawHTMLSingle : "Not available";

                    // #############################################################################################
                    // PERSONNEL

                    RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Personnel:", "</tr>", true);
                    RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, @"<td colspan=""2"">", "</td>", true);
                    RawHTMLSingle = Utility_RemoveHTML(RawHTMLSingle, true);

                    // Only the first word is kept, so "1,234 total" gives "1,234".
                    if (RawHTMLSingle.Contains(" "))
                        RawHTMLSingle = SubString_Left(RawHTMLSingle, RawHTMLSingle.IndexOf(" ")).Trim();

                    Incident_Personnel = RawHTMLSingle.Length > 0 ? RawHTMLSingle : "Not available";

                    // #############################################################################################
                    // LOCATION

                    RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Location:", "</tr>", true);
                    RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, @"<td colspan=""2"">", "</td>", true);
                    RawHTMLSingle = Utility_RemoveHTML(RawHTMLSingle, true);
                    // The location is capitalized, then wrapped at 71 characters with the same
                    // three-tab indent used by the Cause and Admin Unit lines.
                    RawHTMLSingle = SubString_Left(RawHTMLSingle, 1).ToUpper() + SubString_Right(RawHTMLSingle, RawHTMLSingle.Length - 1);
                    RawHTMLSingle = SplitTextMultipleLines(RawHTMLSingle, 71, Program.g_LF + Program.g_TAB + Program.g_TAB + Program.g_TAB);

                    Incident_Location = RawHTMLSingle.Length > 0 ? RawHTMLSingle : "Not available";

                    // #############################################################################################
                    // CAUSE

                    RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Cause:", "</tr>", true);
                    RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, @"<td colspan=""2"">", "</td>", true);
                    RawHTMLSingle = Utility_RemoveHTML(RawHTMLSingle, true);
                    RawHTMLSingle = SplitTextMultipleLines(RawHTMLSingle, 71, Program.g_LF + Program.g_TAB + Program.g_TAB + Program.g_TAB);

                    Wfdss_Cause = RawHTMLSingle.Length > 0 ? RawHTMLSingle : "Not available";

                    // #############################################################################################
                    // DATE/TIME STARTED

                    RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Date/Time Started:", "</tr>", true);
                    // The start cell is expected to hold a date followed by a clock time such as
                    // "10:30 am".
                    RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, @"<td colspan=""2"">", "</td>", true);

                    RawHTMLSingle = Utility_RemoveHTML(RawHTMLSingle, true);

                    // Line breaks are removed so that the date and the time sit on one line for
                    // the colon search and parse below.
                    RawHTMLSingle = RawHTMLSingle.Replace(Program.g_CR, "");
                    RawHTMLSingle = RawHTMLSingle.Replace(Program.g_LF, "");
                    Incident_DateTimeStarted = RawHTMLSingle.Trim();

                    string sTime = "";

                    // "Not available" is the marker that hides a field's line in the Details
                    // block.
                    if (Incident_DateTimeStarted.Length == 0)
                        Wfdss_Start_Date_Time = "Not available";
                    else {

                    // Without a colon, the raw date text is used as given and no time or
                    // "(approximate)" is added.
                    if (Incident_DateTimeStarted.Contains(":")) {

                        // The code steps back from the colon past one or two hour digits. For
                        // "10:30 am" the tail starts at "1", and for "9:30 am" it starts at the
                        // space before "9", which Trim removes.
                        int run = Incident_DateTimeStarted.IndexOf(":") - 1;

                        if (IsNumeric(SubString_Mid(Incident_DateTimeStarted, run, 1)))
                            run -= 1;

                        // The time is the tail from the hour onward. The date is the text before "
                        // " plus that time, parsed and re-written as a full weekday date.
                        sTime = SubString_Right(Incident_DateTimeStarted, Incident_DateTimeStarted.Length - run).Trim();
                        // If the parse throws, the per-item handler skips the whole incident.
                        Incident_DateTimeStarted = SubString_Left(Incident_DateTimeStarted, Incident_DateTimeStarted.IndexOf(" " + sTime));
                        Incident_DateTimeStarted = DateTime.Parse(Incident_DateTimeStarted).ToString("dddd, MMMM d yyyy");

                        sTime = sTime.Replace(" am", " AM");
                        sTime = sTime.Replace(" pm", " PM");

                    }

                    // A start with a time reads "<weekday date> - 10:30 AM (approximate)".
                    Wfdss_Start_Date_Time = Incident_DateTimeStarted + (sTime.Length > 0 ? " - " + sTime + " (approximate)" : "");
                }

                    // The NEW flag is only worked out when both a date and a clock time were
                    // parsed.
                    if (Wfdss_Start_Date_Time != "Not available" && Incident_DateTimeStarted.Length > 0 & sTime.Length > 0) {
                        try {

                            // The start time is read as Pacific local time. Adding 8 hours, or 7
                            // in daylight time, turns it into UTC so it can be compared with the
                            // update start time.
                            DateStarted = DateTime.Parse(Incident_DateTimeStarted + " " + sTime);

                            // The Windows time-zone ID is used only for its daylight-saving test.
                            int iTmz_Offset = 8;

                            if (TimeZoneInfo.FindSystemTimeZoneById("Pacific Standard Time").IsDaylightSavingTime(DateStarted))
                                iTmz_Offset = 7;

                            DateStarted = DateStarted.AddHours(iTmz_Offset);

                            // A start within 1440 minutes (24 hours) before the run began sets
                            // ContainmentReached, and that makes the status "NEW". Any parse or
                            // time-zone exception is swallowed and leaves the flag false.
                            if (DateTimeDiff(enumDateTimeInterval.Minutes, DateStarted, m_dtUpdateStart) <= 1440)
                                ContainmentReached = true;
                        } catch {
                        }
                    }

                    // #############################################################################################
                    // SIZE

                    RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Acres Burned - Containment", "</tr>", true).ToLower();

                    // The three row labels are tried in turn until one holds " acres".
                    // Lower-casing makes the label match case-insensitive, and the colspan marker
                    // is already lower case.
                    if (!RawHTMLSingle.Contains(" acres"))
                        RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Estimated Containment", "</tr>", true).ToLower();

                    if (!RawHTMLSingle.Contains(" acres"))
                        RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Estimated - Containment", "</tr>", true).ToLower();

                    if (RawHTMLSingle.Contains(" acres")) {
                        // The size is the cell text before " acres", so "1,200 acres - 45%
                        // contained" gives "1,200", shown as "1,200 acres".
                        RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, @"<td colspan=""2"">", " acres", true);
                        RawHTMLSingle = Utility_RemoveHTML(RawHTMLSingle, false);

                    } else {
                        RawHTMLSingle = "";
                    }

                    Wfdss_Size = RawHTMLSingle.Length > 0 ? RawHTMLSingle + " acres" : "Not available";

                    // #############################################################################################
                    // PERCENT CONTAINED

                    RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Acres Burned - Containment", "</tr>", true).ToLower();

                    // The same three rows are searched again, this time for a percent sign.
                    if (!RawHTMLSingle.Contains("%"))
                        RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Estimated Containment", "</tr>", true).ToLower();

                    if (!RawHTMLSingle.Contains("%"))
                        RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Estimated - Containment", "</tr>", true).ToLower();

                    if (RawHTMLSingle.Contains("%")) {

                        // The percentage follows the first matching separator. In "1,200 acres -
                        // 45% contained", the text after " - " is "45% contained", and the cut at
                        // " contain" leaves "45%".
                        if (RawHTMLSingle.Contains(" - "))
                            RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, " - ", "", true);
                        else if (RawHTMLSingle.Contains(" and "))
                            RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, " and ", "", true);
                        else if (RawHTMLSingle.Contains(" acres "))
                            RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, " acres ", "", true);
                        else if (RawHTMLSingle.Contains(" acres, "))
                            RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, " acres, ", "", true);

                        // With no separator matched, the whole lower-cased row is kept up to "
                        // contain" and then stripped of tags.
                        if (RawHTMLSingle.Contains(" contain"))
                            RawHTMLSingle = SubString_Left(RawHTMLSingle, RawHTMLSingle.IndexOf(" contain"));

                        RawHTMLSingle = Utility_RemoveHTML(RawHTMLSingle, false);

                    } else
                        RawHTMLSingle = "";

                    // This value is also tested for "100%" when the containment date and the final
                    // status are chosen.
                    Estimated_Containment = RawHTMLSingle.Length > 0 ? RawHTMLSingle : "Not available";

                    // #############################################################################################
                    // CONTAINMENT DATE

                    if (Estimated_Containment.Contains("100%"))
                        Containment_Date = dtPubDate.AddHours(dblTimeZone_Offset).ToString("dddd, MMMM d yyyy");
                    else {

                        // At full containment the date shown above is the publish date in the
                        // user's zone. Otherwise the date comes from the text after the first
                        // break or paragraph tag in the ">Containment" row, with both tag cases
                        // tried.
                        string ContainmentRow = SubString_ExtractPiece(RawHTML, ">Containment", "</tr>", true);

                        RawHTMLSingle = SubString_ExtractPiece(ContainmentRow, "<br", "</td>", false);

                        if (RawHTMLSingle.Length == 0)
                            RawHTMLSingle = SubString_ExtractPiece(ContainmentRow, "<BR", "</td>", false);

                        if (RawHTMLSingle.Length == 0)
                            RawHTMLSingle = SubString_ExtractPiece(ContainmentRow, "<p", "</td>", false);

                        if (RawHTMLSingle.Length == 0)
                            RawHTMLSingle = SubString_ExtractPiece(ContainmentRow, "<P", "</td>", false);

                        RawHTMLSingle = Utility_RemoveHTML(RawHTMLSingle, false);

                        if (RawHTMLSingle.Length == 0) {
                            Containment_Date = "Not available";
                        } else if (RawHTMLSingle.Contains(":")) {

                            // Incident_DateTimeStarted and sTime are reused as scratch here. This
                            // is only safe because the NEW check above has already used their
                            // start-date values.
                            Incident_DateTimeStarted = RawHTMLSingle;

                            int run = Incident_DateTimeStarted.IndexOf(":") - 1;

                            if (IsNumeric(SubString_Mid(Incident_DateTimeStarted, run, 1)))
                                run -= 1;


                            sTime = SubString_Right(Incident_DateTimeStarted, Incident_DateTimeStarted.Length - run).Trim();
                            Incident_DateTimeStarted = SubString_Left(Incident_DateTimeStarted, Incident_DateTimeStarted.IndexOf(" " + sTime));
                            Incident_DateTimeStarted = DateTime.Parse(Incident_DateTimeStarted).ToString("dddd, MMMM d yyyy");

                            sTime = sTime.Replace(" am", " AM");
                            sTime = sTime.Replace(" pm", " PM");

                            // A containment time uses the same hour-digit scan as the start time
                            // and is labelled "(estimated)". Text without a colon is kept as is,
                            // with periods removed.
                            Containment_Date = Incident_DateTimeStarted + " - " + sTime + " (estimated)";

                        } else
                            Containment_Date = RawHTMLSingle.Replace(".", "");

                    }

                    // #############################################################################################
                    // ADMIN UNIT

                    RawHTMLSingle = SubString_ExtractPiece(RawHTML, "Administrative Unit:", "</tr>", true);

                    // When the admin unit cell holds a link, the anchor text after "'>" is used,
                    // which expects a single-quoted href. Otherwise the plain cell text is used.
                    if (RawHTMLSingle.Contains("href=")) {
                        RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, "href=", "</a>", true);
                        RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, "'>", "", true).Trim();
                    } else
                        RawHTMLSingle = SubString_ExtractPiece(RawHTMLSingle, @"<td colspan=""2"">", "</td>", true).Trim();

                    RawHTMLSingle = Utility_RemoveHTML(RawHTMLSingle, false);

                    // " Unit" is removed from the name, and the result is wrapped like the other
                    // long fields.
                    RawHTMLSingle = RawHTMLSingle.Replace(" Unit", "");

                    RawHTMLSingle = SplitTextMultipleLines(RawHTMLSingle, 71, Program.g_LF + Program.g_TAB + Program.g_TAB + Program.g_TAB);

                    CFA_AdmnUnit = RawHTMLSingle.Length > 0 ? RawHTMLSingle : "Not available";

                    // #############################################################################################
                    // BUILD THE REPORT

                    StatusReport = "SUMMARY:" + Program.g_TAB + Location_AgencyName + " | " + sCounty_1 + ", " + Location_Other + Program.g_LF + Program.g_TAB + Program.g_TAB + "Status Report for " + Incident_LocationName.ToUpper();

                    // Each optional line appears only when its field is not "Not available", and
                    // the two narrative sections only when they are non-empty. Fields are
                    // separated by tabs, and every line ends with a linefeed.
                    Details = "Summary" + Program.g_LF + new string('-', 95) + Program.g_LF + "Incident Type:" + Program.g_TAB + Incident_Type + Program.g_LF + (Wfdss_Cause == "Not available" ? "" : "Cause:" + Program.g_TAB + Program.g_TAB + Program.g_TAB + Wfdss_Cause + Program.g_LF) + (Wfdss_Start_Date_Time == "Not available" ? "" : "Origin Date:" + Program.g_TAB + Program.g_TAB + Wfdss_Start_Date_Time + Program.g_LF) + (Incident_Location == "Not available" ? "" : "Origin Location:" + Program.g_TAB + Incident_Location + Program.g_LF) + (Wfdss_Size == "Not available" ? "" : "Size:" + Program.g_TAB + Program.g_TAB + Program.g_TAB + Wfdss_Size + Program.g_LF) + (Estimated_Containment == "Not available" ? "" : "Percent Contained:" + Program.g_TAB + Estimated_Containment + Program.g_LF) + (Containment_Date == "Not available" ? "" : "Containment Date:" + Program.g_TAB + Containment_Date + Program.g_LF) + (Incident_Agencies == "Not available" ? "" : "Agencies:" + Program.g_TAB + Program.g_TAB + Incident_Agencies + Program.g_LF) + (Incident_Personnel == "Not available" ? "" : "Total Personnel:" + Program.g_TAB + Incident_Personnel + Program.g_LF) + (CFA_AdmnUnit == "Not available" ? "" : "Admin Unit:" + Program.g_TAB + Program.g_TAB + CFA_AdmnUnit + Program.g_LF) + (Incident_CurrentSituation.Length > 0 ? Program.g_LF + Program.g_LF + "Incident Overview" + Program.g_LF + new string('-', 95) + Program.g_LF + Incident_CurrentSituation + Program.g_LF : "") + (Incident_Desc.Length > 0 ? Program.g_LF + Program.g_LF + "Significant Events" + Program.g_LF + new string('-', 95) + Program.g_LF + Incident_Desc + Program.g_LF : "");

                    // Upper-cases the "Wfu" abbreviation wherever it appears in the Details text.
                    Details = Details.Replace("Wfu", "WFU");

                    // Full containment marks the status "Contained". Otherwise a start within the
                    // last day gives "NEW" and anything else "Ongoing".
                    if (Estimated_Containment.Contains("100%")) {
                        Incident_Status = "Contained";
                        ContainmentPast100 = true;
                    } else
                        Incident_Status = ContainmentReached ? "NEW" : "Ongoing";

                    // The record must begin with a linefeed, the name and a linefeed, matching the
                    // lookup key above, or later runs will not find it again.
                    RawHTMLSingle = Incident_LocationName + Program.g_LF + Program.g_LF + StatusReport + Program.g_LF + Program.g_LF + "STATUS:" + Program.g_TAB + Incident_Status + Program.g_LF;

                    // The UPDATED line and the "Percent Contained:" line inside Details are the
                    // exact lines the stored-record parser reads back on the next run.
                    Factful = Program.g_LF + RawHTMLSingle + Program.g_LF + @"UPDATED:" + Program.g_TAB + Incident_Description + Program.g_LF + Program.g_LF + "DISTANCE:" + Program.g_TAB + "Approximately " + iDistance.ToString() + " " + (MeasurementUnits == enumDistanceMeasurement.Miles ? "mile" : "kilometer") + (iDistance == 1 ? "" : "s") + " from " + m_sLocation_UnitedStates_LocationName + Program.g_LF + Program.g_LF + "DETAILS:" + Program.g_TAB + Program.g_LF + Program.g_LF + Details + Program.g_TAB + Program.g_TAB + Program.g_LF + Program.g_LF + "More information on this incident:" + Program.g_LF + Program.g_LF + RSSLink + Program.g_LF + Program.g_LF;

                    // The maps page is fetched only if the incident page links to it for this
                    // incident ID.
                    RawHTMLSingle = m_sURL_Fire_CalFire_Data_Base + "incidents/incidents_details_maps?incident_id=" + CalFire_IncidentID;

                    if (RawHTML.Contains(RawHTMLSingle)) {

                        // The map page is fetched with the arguments 15 and false. RawHTMLSingle
                        // is cleared so that a page with no image adds no map line.
                        RawHTML = Utility_Download_HTML(RawHTMLSingle, 15, false);
                        RawHTMLSingle = "";

                        if (RawHTML.Contains("pub/cdf/images/incidentfile")) {

                            string MapSection;

                            // When a "Public Information Map" heading exists, only the text
                            // between it and the next <img is searched. Otherwise the first image
                            // path on the page is used.
                            if (RawHTML.Contains(">Public Information Map")) {
                                MapSection = SubString_ExtractPiece(RawHTML, ">Public Information Map", "<img", true);
                            } else {
                                MapSection = RawHTML;
                            }

                            // The image path runs to the closing single quote, and spaces are
                            // encoded as %20 so the URL can be used as written.
                            RawHTMLSingle = SubString_ExtractPiece(MapSection, "pub/cdf/images/incidentfile", @"'", false).Replace(" ", "%20");

                        }

                        // The map line sits before the terminator, so it stays part of the record
                        // when the record is replaced or removed.
                        if (RawHTMLSingle.Length > 0)
                            Factful += "*** Map Image URL - CAL FIRE ***" + Program.g_LF + m_sURL_Fire_CalFire_Data_Base + RawHTMLSingle + Program.g_LF + Program.g_LF;

                    }

                    // The "___" terminator closes the record. Both the lookup and the Replace
                    // calls depend on it.
                    Factful += Program.g_LF + "___";

                    // An existing record is replaced only when its stored update time is no later
                    // than this item's publish time, so an older feed entry never overwrites newer
                    // data.
                    if (Factless.Length > 0) {

                        if (DateTimeDiff(enumDateTimeInterval.Minutes, FactsLastUpdate, dtPubDate) >= 0)
                            m_sData_FireOther = m_sData_FireOther.Replace(Factless, Factful);

                    } else
                        m_sData_FireOther += Factful;


                    } catch { }


                }

            } catch (Exception ex) {
                // Only errors outside the per-item handler reach here, such as a failure while
                // reading the feed list itself.
                Program.HandleTheError("UPDATER - Locations_UnitedStates_FireOther_CalFire_Download", ex, false);
            }

        }

    }
}
