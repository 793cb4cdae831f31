/*
 * Counts active alerts in cached feed text. It also resolves user search text into pipe-delimited
 * location records by scraping web pages and calling the Google geocoding, elevation and time zone
 * services. Last, it refreshes the current conditions of the first stored location. The two search
 * methods return either a newline-separated list of "key|name" choices or, when exactly one match
 * remains, the full attribute record built by the matching LocationAttributes_New_Download method.
 * Those builders call Locations_All_Fetch_GoogleAPI_Geographic and
 * Locations_All_Fetch_GoogleAPI_TimeZone and stop at the first gap with an "ERROR: ..." string.
 * Every public method catches its own exceptions, reports them through Program.HandleTheError and
 * returns a default value such as 0, "", "||" or "<NO MATCHES FOUND>" instead of throwing.
 */
using System;
using System.Globalization;

namespace EarthAlerts
{
    static partial class UPDATER
    {
        public static int Get_UnitedStates_Volcano_ActiveAlertsCount()
        {
            // Stays 0 when the data holds no volcano entries or when parsing throws part way; in
            // the second case the count reached so far is still returned.
            int iAlerts = 0;

            try
            {
                // Works on a local copy of the cached text, so USER.Data_UnitedStates_Volcano
                // itself is left unchanged while sections are cut out below.
                string sSection = "", sData = USER.Data_UnitedStates_Volcano;

                // Each pass takes one volcano section and removes it from the local copy, so the
                // loop ends once no "VOLCANO:" plus tab marker is left.
                while (sData.Contains("VOLCANO:" + Program.g_TAB))
                {
                    // Sections are normally closed by "___", and the marker is added back so that
                    // the Replace below also removes it. The last section may have no closing
                    // marker, and then the piece is taken with an empty end marker.
                    if (sData.Contains("___"))
                        sSection = Program.SubString_ExtractPiece(sData, Program.g_LF, "___", false) + "___";
                    else
                        sSection = Program.SubString_ExtractPiece(sData, Program.g_LF, "", false);

                    // Replace removes every copy of this exact section text, so identical
                    // duplicate sections are removed and counted only once.
                    sData = sData.Replace(sSection, "");
                    // Each volcano counts at most once. The test is case-insensitive because the
                    // section is upper-cased, and it matches warning, watch and advisory levels in
                    // either the alert-level or the color-code form.
                    if (sSection.ToUpper().Contains("ALERT LEVEL = WARNING") | sSection.ToUpper().Contains("COLOR CODE = RED") |
                        sSection.ToUpper().Contains("ALERT LEVEL = WATCH") | sSection.ToUpper().Contains("COLOR CODE = WATCH") |
                        sSection.ToUpper().Contains("ALERT LEVEL = ADVISORY") | sSection.ToUpper().Contains("COLOR CODE = ADVISORY"))
                        iAlerts++;
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Get_UnitedStates_Volcano_ActiveAlertsCount", ex, false);
            }

            return iAlerts;
        }

        /// <summary>
        /// Counts fire and other events for one stored US location. When
        /// bCheckForDuplicateFireEvents is true, an event whose "state|name" key is already in
        /// m_sActiveAlertsCount_FireOthers is skipped, and each event that is counted is appended
        /// to that field. The field is only appended to here, so the key set carries over from one
        /// call to the next.
        /// </summary>
        public static int Get_Locations_UnitedStates_FireOther_ActiveAlertsCount(int iLocation, string sStateCode, bool bCheckForDuplicateFireEvents)
        {
            int iAlerts = 0;

            try
            {
                string sSection = "", sStatus = "", sLocationName = "", sUpdated = "";
                USER.Application_LastUpdated_DateTimeStamp.ToUniversalTime();
                // Reads the cached text of the location at iLocation. An index outside
                // USER.Locations_UnitedStates throws, and the catch then returns 0.
                string sData = USER.Locations_UnitedStates[iLocation].Data_FireOther;


                // Every section ends with "___". The loop stops when no further piece can be cut
                // out, which covers empty data.
                while (true)
                {
                    sSection = Program.SubString_ExtractPiece(sData, Program.g_LF, "___", false);
                    if (sSection.Length == 0)
                        break;

                    // Removes the section together with its marker so the next pass finds the
                    // following section.
                    sData = sData.Replace(sSection + "___", "");
                    // The key joins the state code and the first line of the section, for example
                    // "CA|Some Fire". The same event reported under two locations of one state
                    // therefore gives the same key.
                    sLocationName = sStateCode + "|" + Program.SubString_ExtractPiece(sSection, Program.g_LF, Program.g_LF + Program.g_LF);
                    // The status is read from after "STATUS:" up to the first blank line and then
                    // upper-cased, so the tests that follow are case-insensitive.
                    sStatus = Program.SubString_ExtractPiece(sSection, "STATUS:", Program.g_LF + Program.g_LF, false).ToUpper();
                    sUpdated = Program.SubString_ExtractPiece(sSection, "UPDATED:" + Program.g_TAB, Program.g_LF).ToUpper();

                    // NEW events always count. ONGOING events count only when their upper-cased
                    // "UPDATED:" line has no " AGO)" text, so entries shown with an elapsed time
                    // are left out.
                    if (sStatus.Contains("NEW") | (sStatus.Contains("ONGOING") & !sUpdated.Contains(" AGO)")))
                    {
                        if (bCheckForDuplicateFireEvents)
                        {
                            // Contains is a substring test on the "|"-joined key string, so the
                            // key is compared as text and not as a list entry.
                            if (m_sActiveAlertsCount_FireOthers.Contains(sLocationName))
                                continue;
                        }

                        // The counter rises before the key is recorded, and both happen only for
                        // events that passed the status test.
                        iAlerts++;
                        if (bCheckForDuplicateFireEvents)
                            m_sActiveAlertsCount_FireOthers += sLocationName + "|";
                    }
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Get_Locations_UnitedStates_FireOther_ActiveAlertsCount", ex, false);
            }

            return iAlerts;
        }

        public static string Locations_Global_Search(string sSearchCriteria)
        {
            // The no-match marker doubles as the default result and as a sentinel, tested below
            // before the first match replaces it.
            string str_return = "<NO MATCHES FOUND>";
            if (sSearchCriteria.Length == 0)
                return str_return;

            try
            {
                string sLocationInfo, sLocationName = "", sLocationID = "", sHTML;

                // The search text is appended to the URL as given, with no encoding done here.
                sHTML = Utility_Download_HTML(sURL: m_sURL_Weather_WU_Locations_Global_Search + sSearchCriteria);
                if (sHTML.Length > 0)
                {
                    // Keeps only the JSON array part of the response, between "[" and "]". Each
                    // result object inside it is then cut out one at a time.
                    sHTML = Program.SubString_ExtractPiece(sHTML, "[", "]");
                    while (true)
                    {
                        // Takes the next "{...}" object. The closing brace is added back below so
                        // that Replace removes the whole object and the loop moves on.
                        sLocationInfo = Program.SubString_ExtractPiece(sHTML, "{", "}", false);
                        if (sLocationInfo.Length == 0)
                            break;

                        sLocationInfo += "}";
                        sHTML = sHTML.Replace(sLocationInfo, "");
                        // Results whose country field is "US" are skipped, so this search yields
                        // non-US places only; US places go through Locations_UnitedStates_Search.
                        if (!sLocationInfo.Contains("\"c\": \"US\""))
                        {
                            sLocationName = Program.SubString_ExtractPiece(sLocationInfo, "\"name\": \"", "\"");
                            sLocationID = Program.SubString_ExtractPiece(sLocationInfo, "\"zmw\": \"", "\"");
                            // Duplicate IDs are skipped by a substring test on the result built so
                            // far. The ID "99999" is skipped as well.
                            if (!str_return.Contains(sLocationID))
                            {
                                if (sLocationID != "99999")
                                {
                                    // The sentinel is cleared before the first real match is
                                    // appended.
                                    if (str_return == "<NO MATCHES FOUND>")
                                        str_return = "";

                                    // Each match adds one "ID|Name" line, so several matches give
                                    // a list the caller can offer for choice.
                                    str_return += sLocationID + "|" + sLocationName + Program.g_LF;
                                }
                            }
                        }
                    }

                    // Drops the trailing line feed so that the newline test below can tell a
                    // single match from a list.
                    if (Program.SubString_Right(str_return, 1) == Program.g_LF)
                        str_return = Program.SubString_Left(str_return, str_return.Length - 1);

                    // A result with no line feed holds one match. In that case the result is
                    // replaced by the full attribute record from
                    // Locations_Global_LocationAttributes_New_Download, or by its error text.
                    if (!str_return.Contains(Program.g_LF))
                    {
                        string[] sLocation = str_return.Split(separator: '|');
                        str_return = Locations_Global_LocationAttributes_New_Download(sLocationName: sLocation[1], sLocationID: sLocation[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Locations_Global_Search", ex, false);
                str_return = "<NO MATCHES FOUND>";
            }

            return str_return;
        }

        /// <summary>
        /// Builds "ID|Place|Country|TimeZone|Latitude|Longitude|Elevation" for a non-US location.
        /// On failure it returns either an "ERROR: ..." message or "".
        /// </summary>
        public static string Locations_Global_LocationAttributes_New_Download(string sLocationName, string sLocationID)
        {
            string str_return = "";
            if (sLocationID.Length == 0)
                return str_return;

            try
            {
                string[] sLocation, saTimeZone;
                string sPlaceName, sCountry, sLatitude, sLongitude, sElevation, sTimeZoneCode;

                // The name must look like "Place, Country". For "Paris, France" this gives "Paris"
                // and "France". Without ", " the place part comes out empty and the error below is
                // returned.
                sPlaceName = Program.SubString_Left(sLocationName, sLocationName.IndexOf(", ")).Trim();
                sCountry = Program.SubString_ExtractPiece(sLocationName, ", ");
                if (sPlaceName.Length == 0 | sCountry.Length == 0)
                    return "ERROR: Could not retrieve Place Name and/or Country Name values";

                // Locality is not requested, so the geographic lookup returns "lat|lon|elev".
                sLocation = Locations_All_Fetch_GoogleAPI_Geographic(sLocation: sLocationName, bIncludeLocalityNameUS: false).Split(separator: '|');
                // A failed lookup returns "||", which splits into three empty fields and passes
                // this test. The empty latitude and longitude are caught by the final check, which
                // leaves the result as "".
                if (sLocation.Length < 2)
                    return "ERROR: Could not find Latitude/Longitude/Elevation information for " + sLocationName.ToUpper();

                sLatitude = sLocation[0];
                sLongitude = sLocation[1];
                sElevation = sLocation[2];

                // The time zone result is "zoneId|zoneName|offsetHours". Only the zone ID is used
                // here.
                saTimeZone = Locations_All_Fetch_GoogleAPI_TimeZone(sLatitude: sLatitude, sLongitude: sLongitude).Split(separator: '|');
                if (saTimeZone.Length < 3)
                    return "ERROR: Could not find Time Zone information for " + sLocationName.ToUpper();

                // Underscores become spaces. For example "America/New_York" becomes "America/New
                // York" before casing.
                sTimeZoneCode = saTimeZone[0].Replace(oldValue: "_", newValue: " ");
                // IDs of up to four characters, such as "UTC", are upper-cased. Longer IDs are
                // proper-cased around each "/" and each space.
                if (sTimeZoneCode.Length <= 4)
                    sTimeZoneCode = sTimeZoneCode.ToUpper();
                else
                {
                    sTimeZoneCode = Program.ProperCase(sTimeZoneCode, "/");
                    sTimeZoneCode = Program.ProperCase(sTimeZoneCode, " ");
                }

                // The record is built only when place, country, latitude and longitude are all
                // present; otherwise the empty default is returned.
                if (sPlaceName.Length > 0 & sCountry.Length > 0 & sLatitude.Length > 0 & sLongitude.Length > 0)
                    str_return = sLocationID + "|" + sPlaceName + "|" + sCountry + "|" + sTimeZoneCode + "|" + sLatitude + "|" + sLongitude + "|" + sElevation;
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Locations_Global_LocationAttributes_New_Download", ex, false);
                str_return = "";
            }

            return str_return;
        }
        /// <summary>
        /// Searches US places by ZIP code or by "Place, ST". When the site returns a single zone
        /// forecast page, or the result list holds one entry, it returns the full attribute record.
        /// Otherwise it returns "url|name" lines sorted by name, or the no-match marker.
        /// </summary>
        public static string Locations_UnitedStates_Search(string sSearchCriteria)
        {
            string str_return = "<NO MATCHES FOUND>";

            if (sSearchCriteria.Length == 0)
                return str_return;

            try
            {
                string sData = "", sLocationInfo = "", sURL, sRawHTML, sLocationURL, sLocationName, sPlaceName, sStateCode;

                // The query is inserted at the <QUERY> placeholder without encoding. The download
                // is given a 30-second timeout.
                sURL = m_sURL_Weather_NWS_Locations_UnitedStates_Search.Replace(oldValue: "<QUERY>", newValue: sSearchCriteria);
                sRawHTML = Utility_Download_HTML(sURL: sURL, iTimeoutInSeconds: 30);
                if (sRawHTML.Length <= 0)
                    return str_return;

                // This text marks a direct forecast page, which means the query resolved to one
                // place, rather than a list of candidate links.
                if (sRawHTML.Contains("Zone Area Forecast for"))
                {
                    string sCity = "", sState = "";
                    sData = "&local_place=";

                    if (sRawHTML.Contains(sData))
                    {
                        // Reads the place from the local_place parameter of the page. "%20"
                        // becomes a space, giving for example "Springfield IL".
                        sLocationInfo = Program.SubString_ExtractPiece(sRawHTML, sData, "&zoneid=").Replace("%20", " ");
                        try
                        {
                            string[] sa = sLocationInfo.Split(' ');
                            // A value such as "5 Miles N Springfield IL" starts with a distance.
                            // The first three words are dropped, leaving "Springfield IL".
                            if (Program.IsNumeric(sa[0]) & sa[1].ToUpper().Contains("MILE"))
                            {
                                sLocationInfo = "";
                                for (int i = 3; i <= sa.Length - 1; i++)
                                    sLocationInfo += sa[i] + " ";
                                sLocationInfo = sLocationInfo.Trim();
                            }
                        }
                        catch { }

                        // The last three characters are taken as a space and a two-letter state.
                        // "Springfield IL" gives city "Springfield" and state "IL".
                        if (sLocationInfo.Length > 0)
                        {
                            sCity = Program.SubString_Left(sLocationInfo, sLocationInfo.Length - 3);
                            sState = Program.SubString_Right(sLocationInfo, 2);
                        }
                    }
                    else
                    {
                        // If the local_place form is missing, the city and state are read instead
                        // from a CityName=... link on the page, with "+" turned into spaces.
                        sData = "forecast.weather.gov/MapClick.php?CityName=";
                        if (sRawHTML.Contains(sData))
                        {
                            sLocationInfo = Program.SubString_ExtractPiece(sRawHTML, sData, "&site=", false).Replace("+", " ");
                            sCity = Program.SubString_ExtractPiece(sLocationInfo, sData, "&state=");
                            sState = Program.SubString_ExtractPiece(sLocationInfo, "&state=");
                        }
                    }

                    // The state may be empty here.
                    // Locations_UnitedStates_LocationAttributes_New_Download then returns its
                    // "ERROR: ..." message for a bad state code.
                    sLocationName = sCity + ", " + sState;
                    // The page already downloaded is passed in, so the builder does not fetch it
                    // again. The URL is left empty.
                    str_return = Locations_UnitedStates_LocationAttributes_New_Download(sLocationName: sLocationName, sURL: "", sRawHTML_NWS: sRawHTML);
                }
                else
                {
                    // Keeps only the result table. It starts at the first forecast link and ends
                    // at "</table>", and each anchor inside it is one candidate.
                    sRawHTML = Program.SubString_ExtractPiece(sRawHTML, "<a href=\"https://forecast.weather.gov/MapClick.php?", "</table>", false);
                    sData = "<a href=\"";

                    string[] saLocationRecords = null;
                    while (true)
                    {
                        // Takes the next anchor body. The full anchor is rebuilt on the next line
                        // so that Replace removes it from the remaining HTML.
                        sLocationInfo = Program.SubString_ExtractPiece(sRawHTML, sData, "</a>");
                        if (sLocationInfo.Length == 0)
                            break;

                        sLocationInfo = sData + sLocationInfo + "</a>";
                        sRawHTML = sRawHTML.Replace(sLocationInfo, "");
                        sLocationName = Program.SubString_ExtractPiece(sLocationInfo, "\">", "</a>").Trim();
                        if (sLocationName.Length > 0)
                        {
                            // Collapses runs of spaces in the link text, replacing three spaces
                            // and then two with one space each.
                            sLocationName = sLocationName.Replace("   ", " ");
                            sLocationName = sLocationName.Replace("   ", " ");
                            sLocationName = sLocationName.Replace("  ", " ");
                            sLocationURL = Program.SubString_ExtractPiece(sLocationInfo, sData, "\">");
                            // Here str_return serves only as a list of URLs already seen, so a URL
                            // that appears twice is added once. It is cleared after the loop.
                            if (!str_return.Contains(sLocationURL))
                            {
                                // Records are stored as "name|url" so that the Array.Sort below
                                // orders them by place name.
                                saLocationRecords = Program.AddToArray(saLocationRecords, sLocationName + "|" + sLocationURL);
                                str_return += sLocationURL + "|";
                            }
                        }
                    }

                    str_return = "";
                    if (saLocationRecords.Length > 0)
                    {
                        // Sorts by name with the default string comparer. The output line then
                        // swaps the fields to "url|name".
                        Array.Sort(saLocationRecords);
                        for (int i = 0; i <= saLocationRecords.Length - 1; i++)
                        {
                            string[] sa = saLocationRecords[i].Split('|');
                            str_return += sa[1] + "|" + sa[0] + Program.g_LF;
                        }
                    }

                    // Drops the trailing line feed so that a single record contains no newline.
                    if (Program.SubString_Right(str_return, 1) == Program.g_LF)
                        str_return = Program.SubString_Left(str_return, str_return.Length - 1);

                    // With exactly one candidate, its URL is passed to the attribute builder,
                    // which downloads that page itself.
                    if (!str_return.Contains(Program.g_LF))
                    {
                        string[] sa = str_return.Split('|');
                        sLocationName = sa[1];
                        sLocationURL = sa[0];
                        str_return = Locations_UnitedStates_LocationAttributes_New_Download(sLocationName: sLocationName, sURL: sLocationURL, sRawHTML_NWS: "");
                    }
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Locations_UnitedStates_Search", ex, false);
                str_return = "<NO MATCHES FOUND>";
            }

            return str_return;
        }

        /// <summary>
        /// Builds the 15-field US record, in this order: place, locality code, locality name, state
        /// code, state name, time zone code, latitude, longitude, elevation, office code, office
        /// name, zone code, zone name, radar code and radar location. Each step that finds nothing
        /// returns a specific "ERROR: ..." message, and an exception returns "".
        /// </summary>
        public static string Locations_UnitedStates_LocationAttributes_New_Download(string sLocationName, string sURL, string sRawHTML_NWS)
        {
            string str_return = "",
                   sLocalityCode = "", sLocalityName = "", sPlaceName = "", sStateCode = "", sStateName = "", sLatitude = "", sLongitude = "", sElevation = "", sWeatherOfficeCode= "", 
                   sWeatherOfficeName = "", sWeatherZoneCode = "", sWeatherZoneName = "", sWeatherRadarPrefix = "", sWeatherRadarCode = "", sWeatherRadarLocation = "",
                   sRawHTML_WeatherUnderground = "",
                   sTimeZoneCode;
            string[] saLocationName, saLocationAttributes, saTimeZone;

            try
            {
                sLocalityCode = "";
                sLocalityName = "";
                sPlaceName = "";
                sStateCode = "";
                sStateName = "";
                sLatitude = "";
                sLongitude = "";
                sElevation = "";
                sLocalityName = "";

                // A locality given in brackets is split off. For "Springfield, IL (Sangamon
                // County)" the locality becomes "Sangamon" and the name becomes "Springfield, IL".
                if (sLocationName.Contains(" ("))
                {
                    sLocalityName = Program.SubString_ExtractPiece(sLocationName, " (", ")");
                    if (sLocalityName.EndsWith(" County"))
                        sLocalityName = sLocalityName.Replace(oldValue: " County", newValue: "");
                    if (sLocalityName.EndsWith(" Parish"))
                        sLocalityName = sLocalityName.Replace(oldValue: " Parish", newValue: "");

                    sLocationName = Program.SubString_Left(sLocationName, sLocationName.IndexOf(" ("));
                }
                sLocationName = sLocationName.Trim();

                // The page is downloaded only when the caller did not pass one in. An empty URL
                // with no page leaves it empty, and the check further down then rejects it.
                if (sRawHTML_NWS.Length == 0)
                    sRawHTML_NWS = Utility_Download_HTML(sURL: sURL, iTimeoutInSeconds: 30);

                // Territory state codes are set from zone markers, since the name need not carry
                // them. For the GUZ00 zones, a URL that is present is checked for GUZ001 in place
                // of the page to choose "GU" or "MP".
                if (sURL.Contains("ASZ00") || sRawHTML_NWS.Contains("ASZ00"))
                    sStateCode = "AS";

                else if (sURL.Contains("GUZ00") || sRawHTML_NWS.Contains("GUZ00"))
                    if (sURL.Length > 0)
                        sStateCode = sURL.Contains("GUZ001") ? "GU" : "MP";
                    else
                        sStateCode = sRawHTML_NWS.Contains("GUZ001") ? "GU" : "MP";

                if (sRawHTML_NWS.Length > 0)
                {
                    try
                    {
                        // With no comma, index 1 does not exist. The empty catch swallows that
                        // error and leaves the state code empty, so the error below follows.
                        saLocationName = sLocationName.Split(',');
                        sPlaceName = saLocationName[0].Trim().ToLower();
                        sPlaceName = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(sPlaceName);

                        if (sStateCode.Length == 0)
                        {
                            // The state part may be a full name. It is matched against the
                            // upper-cased state names with a case-sensitive Contains, so only
                            // upper-case input can match, and the first state that matches wins.
                            sStateCode = saLocationName[1].Trim();
                            if (sStateCode.Length != 2)
                            {
                                foreach (State oState in oStates)
                                {
                                    if (oState.StateName.ToUpper().Contains(sStateCode))
                                    {
                                        sStateCode = oState.StateCode;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }

                // Rejects the input unless a page, a place name and a two-letter state code are
                // all present. Territory codes set above count as present.
                if (sRawHTML_NWS.Length == 0 | sPlaceName.Length == 0 | sStateCode.Length != 2)
                    return "ERROR: Cannot download location information for " + sLocationName.ToUpper() + ". Please enter a 5-digit Zip Code or a Place name (City/Town) with a 2-digit State Code combination.";

                // The state name comes from the first entry in oStates whose code contains the
                // two-letter code.
                foreach (State oState in oStates)
                {
                    if (oState.StateCode.Contains(sStateCode))
                    {
                        sStateName = oState.StateName;
                        break;
                    }
                }

                // The locality is requested from the geocoder only when none came from the name in
                // brackets, and then the result has a fourth field.
                saLocationAttributes = Locations_All_Fetch_GoogleAPI_Geographic(sLocation: sPlaceName + " " + sStateCode, bIncludeLocalityNameUS: sLocalityName.Length == 0).Split('|');
                // A failed lookup gives "||", which has three fields and passes this test. The
                // next failure shows up at the locality or time zone step.
                if (saLocationAttributes.Length < 2)
                    return "ERROR: Could not find Latitude/Longitude/Elevation information for " + (sPlaceName + ", " + sStateCode).ToUpper();

                sLatitude = saLocationAttributes[0];
                sLongitude = saLocationAttributes[1];
                sElevation = saLocationAttributes[2];
                // A fourth field is present only when the locality was requested. It replaces the
                // empty locality.
                if (saLocationAttributes.Length == 4)
                    sLocalityName = saLocationAttributes[3];

                // "Unavailable" is the geographic method's default when no locality name could be
                // found in its response.
                if (sLocalityName == "Unavailable")
                    return "ERROR: Could not find Locality Name information for " + (sPlaceName + ", " + sStateCode).ToUpper();

                // The locality code is looked up on the per-state coverage page by locality name.
                sLocalityCode = Locations_UnitedStates_Fetch_NWS_FIPS_LocalityCode(sStateCode: sStateCode, sLocalityName: sLocalityName);
                if (sLocalityCode =="Unavailable")
                    return "ERROR: Could not find Locality FIPS code information for " + (sPlaceName + ", " + sStateCode).ToUpper();

                // A "||" result passes the field count, but its empty offset makes int.Parse below
                // throw, and the catch then returns "".
                saTimeZone = Locations_All_Fetch_GoogleAPI_TimeZone(sLatitude: sLatitude, sLongitude: sLongitude).Split('|');
                if (saTimeZone.Length < 3)
                    return "ERROR: Could not find Time Zone information for " + (sPlaceName + ", " + sStateCode).ToUpper();

                sTimeZoneCode = "";

                
                // The whole-hour standard offset picks the code. For example -18000 seconds from
                // the service gives -5, which becomes "EST". Offsets not listed leave the code
                // empty, and the error below follows.
                switch (int.Parse(saTimeZone[2]))
                {
                    case -4: sTimeZoneCode = "AST"; break;
                    case -5: sTimeZoneCode = "EST"; break;
                    case -6: sTimeZoneCode = "CST"; break;
                    case -7: sTimeZoneCode = "MST"; break;
                    case -8: sTimeZoneCode = "PST"; break;
                    case -9: sTimeZoneCode = "AKST"; break;
                    // Offset -10 is shared. Alaska gets "HAST" and Hawaii gets "HST". Any other
                    // state leaves the code empty.
                    case -10: switch (sStateCode)
                        {
                            case "AK": sTimeZoneCode = "HAST"; break;
                            case "HI": sTimeZoneCode = "HST"; break;
                        }

                        break;
                    case -11: sTimeZoneCode = "SST"; break;
                    // Offsets +9 and +10 both map to "GST".
                    case 9:
                    case 10: sTimeZoneCode = "GST"; break;
                }
                

                if (sTimeZoneCode.Length == 0)
                    return "ERROR: Could not determine Time Zone Code for " + (sPlaceName + ", " + sStateCode).ToUpper();

                // The zone code runs from the zoneid parameter to the closing quote. If that
                // yields nothing, the fallback reads up to the next "&".
                sWeatherZoneCode = Program.SubString_ExtractPiece(sRawHTML_NWS, "MapClick.php?zoneid=", "\"").Trim().ToUpper();

                if (sWeatherZoneCode.Length == 0)
                    sWeatherZoneCode = Program.SubString_ExtractPiece(sRawHTML_NWS, "MapClick.php?zoneid=", "&").Trim().ToUpper();

                // Anything other than six characters is treated as not found.
                if (sWeatherZoneCode.Length != 6)
                    return "ERROR: Could not find NWS Weather Zone Code for " + (sPlaceName + ", " + sStateCode).ToUpper();

                // The zone forecast page is fetched with a 15-second timeout. It supplies the
                // office and zone names below.
                sURL = "http://forecast.weather.gov/MapClick.php?zoneid=" + sWeatherZoneCode;
                sRawHTML_WeatherUnderground = Utility_Download_HTML(sURL: sURL, iTimeoutInSeconds: 15);

                // GU and MP always use "GUM". Other states try five page patterns in turn until
                // one gives three characters.
                sWeatherOfficeCode = "";
                if (sStateCode == "GU" | sStateCode == "MP")
                    sWeatherOfficeCode = "GUM";
                else
                {
                    sWeatherOfficeCode = Program.SubString_ExtractPiece(sRawHTML_WeatherUnderground, "wfo=", "&").Trim().ToUpper();
                    if (sWeatherOfficeCode.Length != 3)
                        sWeatherOfficeCode = Program.SubString_ExtractPiece(sRawHTML_WeatherUnderground, "product.php?site=", "&").Trim().ToUpper();
                    if (sWeatherOfficeCode.Length != 3)
                        sWeatherOfficeCode = Program.SubString_ExtractPiece(sRawHTML_WeatherUnderground, "site=NWS&issuedby=", "&").Trim().ToUpper();
                    if (sWeatherOfficeCode.Length != 3)
                        sWeatherOfficeCode = Program.SubString_ExtractPiece(sRawHTML_WeatherUnderground, "www.weather.gov/", "\">").Trim().ToUpper();
                    if (sWeatherOfficeCode.Length != 3)
                    {
                        sWeatherOfficeCode = Program.SubString_ExtractPiece(sRawHTML_WeatherUnderground, "noaa.gov/", ">NWS ").Trim().ToUpper();
                        // This last pattern can leave slashes around the code, so they are removed
                        // before the length check.
                        sWeatherOfficeCode = sWeatherOfficeCode.Replace("/", "");
                    }
                }
                if (sWeatherOfficeCode.Length != 3)
                    return "ERROR: Could not find NWS Weather Office Code for " + (sPlaceName + ", " + sStateCode).ToUpper();

                // The office name is read from the TITLE attribute after "More Information:". It
                // is upper-cased first so that the "TITLE=" marker and the "LOCAL FORECAST OFFICE"
                // removal match whatever case the page uses.
                sWeatherOfficeName = Program.SubString_ExtractPiece(sRawHTML_WeatherUnderground, "More Information:", "<span").ToUpper();
                sWeatherOfficeName = Program.SubString_ExtractPiece(sWeatherOfficeName, "TITLE=\"", "\"").Trim();
                sWeatherOfficeName = sWeatherOfficeName.Replace("LOCAL FORECAST OFFICE", "");
                sWeatherOfficeName = sWeatherOfficeName.Trim();
                if (sWeatherOfficeName.Length == 0)
                    return "ERROR: Could not find NWS Weather Office Location information for " + (sPlaceName + ", " + sStateCode).ToUpper();

                // Removes "WFO ", spaces out slashes, collapses spaces and drops dots, then
                // title-cases the name.
                sWeatherOfficeName = sWeatherOfficeName.Replace("WFO ", "");
                sWeatherOfficeName = sWeatherOfficeName.Replace("/", " / ");
                sWeatherOfficeName = sWeatherOfficeName.Replace("   ", " ");
                sWeatherOfficeName = sWeatherOfficeName.Replace("  ", " ");
                sWeatherOfficeName = sWeatherOfficeName.Replace(".", "");
                sWeatherOfficeName = sWeatherOfficeName.ToLower();
                sWeatherOfficeName = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(sWeatherOfficeName);
                // Full state names become codes, so "Springfield, Illinois" becomes "Springfield,
                // IL".
                foreach (State oState in oStates)
                {
                    if (sWeatherOfficeName.Contains(", " + oState.StateName))
                        sWeatherOfficeName = sWeatherOfficeName.Replace(", " + oState.StateName, ", " + oState.StateCode);
                }
                // Title-casing leaves codes such as ", Il". This pass turns each ", Xx" form back
                // into ", XX".
                foreach (State oState in oStates)
                {
                    string sStateUpperCase = ", " + Program.SubString_Left(oState.StateCode, 1).ToUpper() + Program.SubString_Right(oState.StateCode, 1).ToLower();
                    if (sWeatherOfficeName.Contains(sStateUpperCase))
                    {
                        string sStateAllCaps = ", " + oState.StateCode;
                        sWeatherOfficeName = sWeatherOfficeName.Replace(sStateUpperCase, sStateAllCaps);
                    }
                }

                // The zone name runs from "Zone Area Forecast for " to the next "<". A trailing
                // quote or apostrophe is then trimmed.
                sWeatherZoneName = Program.SubString_ExtractPiece(sRawHTML_WeatherUnderground, "Zone Area Forecast for ", "<").Trim();
                if (sWeatherZoneName.EndsWith("'"))
                    sWeatherZoneName = Program.SubString_Left(sWeatherZoneName, sWeatherZoneName.Length - 1);
                if (sWeatherZoneName.EndsWith("\""))
                    sWeatherZoneName = Program.SubString_Left(sWeatherZoneName, sWeatherZoneName.Length - 1);

                if (sWeatherZoneName.Length == 0)
                    return "ERROR: Could not find NWS Weather Zone Name information for " + (sPlaceName + ", " + sStateCode).ToUpper();

                // HTML is stripped before the slash spacing and the space collapsing.
                sWeatherZoneName = Utility_RemoveHTML(sRawData: sWeatherZoneName, bRetainURLs: false);
                sWeatherZoneName = sWeatherZoneName.Replace("/", " / ");
                sWeatherZoneName = sWeatherZoneName.Replace("    ", " ");
                sWeatherZoneName = sWeatherZoneName.Replace("   ", " ");
                sWeatherZoneName = sWeatherZoneName.Replace("  ", " ");
                sWeatherZoneName = sWeatherZoneName.Trim();

                // Radar codes get a one-letter prefix by state: "K" by default, "P" for AK, GU, HI
                // and MP, and "T" for PR and VI.
                sWeatherRadarPrefix = "K";
                switch (sStateCode)
                {
                    case "AK":
                    case "GU":
                    case "HI":
                    case "MP":
                        sWeatherRadarPrefix = "P";
                        break;
                    case "PR":
                    case "VI":
                        sWeatherRadarPrefix = "T";
                        break;
                }

                // The rid parameter of the first page is tried first.
                sWeatherRadarCode = Program.SubString_ExtractPiece(sRawHTML_NWS, "rid=", "&").ToUpper();
                // AK and HI fetch one more page to read rid. AK uses a latitude/longitude page and
                // HI uses the zone page. AS gets no code, GU and MP use "GUA", and other states
                // reuse the office code.
                if (sWeatherRadarCode.Length == 0)
                {
                    switch (sStateCode)
                    {
                        case "AK":
                        case "HI":
							switch (sStateCode)
							{
								case "AK":
									sURL = "http://forecast.weather.gov/MapClick.php?lat=" + sLatitude + "&lon=" + sLongitude;
									break;
								case "HI":
									sURL = "http://forecast.weather.gov/MapClick.php?zoneid=" + sWeatherZoneCode;
									break;
							}
							sWeatherRadarCode = Program.SubString_ExtractPiece(Utility_Download_HTML(sURL: sURL, iTimeoutInSeconds: 15), "rid=", "&").ToUpper();                     
                            break;
                        case "AS":
                            sWeatherRadarCode = "";
                            break;
                        case "GU":
                        case "MP":
                            sWeatherRadarCode = "GUA";
                            break;
                        default:
                            sWeatherRadarCode = sWeatherOfficeCode;
                            break;
                    }
                }
                // "XXX" is used when nothing was found, so the prefix step always yields a
                // four-character code. For example an office "ABC" gives "KABC" and nothing gives
                // "KXXX".
                if (sWeatherRadarCode.Length == 0)
                    sWeatherRadarCode = "XXX";

                sWeatherRadarCode = sWeatherRadarPrefix + sWeatherRadarCode;
                sWeatherRadarLocation = "";
                // The first station whose code contains the radar code supplies the location. It
                // is normalized in the same way as the office name. If no station matches, the
                // location stays empty.
                for (int i = 0; i <= oRadarStations.Count - 1; i++)
                {
                    if (oRadarStations[i].RadarStationCode.Contains(sWeatherRadarCode))
                    {
                        sWeatherRadarLocation = oRadarStations[i].RadarStationLocation;
                        sWeatherRadarLocation = sWeatherRadarLocation.Replace("/", " / ");
                        sWeatherRadarLocation = sWeatherRadarLocation.Replace("   ", " ");
                        sWeatherRadarLocation = sWeatherRadarLocation.Replace("  ", " ");
                        sWeatherRadarLocation = sWeatherRadarLocation.Replace(".", "");
                        sWeatherRadarLocation = sWeatherRadarLocation.ToLower();
                        sWeatherRadarLocation = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(sWeatherRadarLocation);

                        foreach (State oState in oStates)
                        {
                            if (sWeatherRadarLocation.Contains(", " + oState.StateName))
                                sWeatherRadarLocation = sWeatherRadarLocation.Replace(", " + oState.StateName, ", " + oState.StateCode);
                        }
                        foreach (State oState in oStates)
                        {
                            string sStateUpperCase = ", " + Program.SubString_Left(oState.StateCode, 1).ToUpper() + Program.SubString_Right(oState.StateCode, 1).ToLower();
                            if (sWeatherRadarLocation.Contains(sStateUpperCase))
                            {
                                string sStateAllCaps = ", " + oState.StateCode;
                                sWeatherRadarLocation = sWeatherRadarLocation.Replace(sStateUpperCase, sStateAllCaps);
                            }
                        }

                        break;
                    }
                }

                // Spaces replace "+" in the place name. Empty fields, such as the radar location,
                // still keep their place, so the record always has 15 fields.
                str_return = sPlaceName.Replace("+", " ") + "|" + sLocalityCode + "|" + sLocalityName + "|" + sStateCode + "|" + sStateName + "|" + sTimeZoneCode + "|" + sLatitude + "|" + sLongitude + "|" + sElevation + "|" + sWeatherOfficeCode + "|" + sWeatherOfficeName + "|" + sWeatherZoneCode + "|" + sWeatherZoneName + "|" + sWeatherRadarCode + "|" + sWeatherRadarLocation;
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Locations_UnitedStates_LocationAttributes_New_Download", ex, false);
                str_return = "";
            }

            return str_return;
        }
        /// <summary>
        /// Returns the last five characters of the locality's numeric code from the NWS coverage
        /// table for the state, or "Unavailable".
        /// </summary>
        private static string Locations_UnitedStates_Fetch_NWS_FIPS_LocalityCode(string sStateCode, string sLocalityName)
        {
            string str_return = "Unavailable";
            try
            {
                // One coverage page is downloaded for the state. The locality is then matched as
                // an exact table cell followed by its code cell.
                string sResponseString = Utility_Download_HTML(sURL: "http://www.nws.noaa.gov/nwr/coverage/ccov.php?State=<STATE_CODE>".Replace(oldValue: "<STATE_CODE>", newValue: sStateCode));
                string sLocalityCode = Program.SubString_ExtractPiece(sResponseString, "'><td>" + sLocalityName + "</td><td>", "</td>").Trim();
                // Two spelling variants are tried in turn: "City of Name" and then "Name (city)".
                // A name that already starts with "City of " is not retried.
                if (sLocalityCode.Length == 0 && !sLocalityName.StartsWith("City of "))
                {
                    sLocalityName = "City of " + sLocalityName;
                    sLocalityCode = Program.SubString_ExtractPiece(sResponseString, "'><td>" + sLocalityName + "</td><td>", "</td>").Trim();
                    if (sLocalityCode.Length == 0)
                    {
                        sLocalityName = sLocalityName.Replace(oldValue: "City of ", newValue: "");
                        sLocalityName += " (city)";
                        sLocalityCode = Program.SubString_ExtractPiece(sResponseString, "'><td>" + sLocalityName + "</td><td>", "</td>").Trim();
                    }
                }
                // Only numeric values of at least five characters are accepted, and the last five
                // are kept; for example "123456" gives "23456".
                if (sLocalityCode.Length >= 5 && Program.IsNumeric(sLocalityCode))
                    str_return = Program.SubString_Right(sLocalityCode, 5);
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Locations_UnitedStates_Fetch_NWS_FIPS_LocalityCode", ex, false);
                str_return = "Unavailable";
            }
            return str_return;
        }
        /// <summary>
        /// Returns "zoneId|zoneName|offsetHours", where the offset is whole hours. On an empty
        /// download or an exception all three fields are empty, so a split always yields three
        /// elements.
        /// </summary>
        public static string Locations_All_Fetch_GoogleAPI_TimeZone(string sLatitude, string sLongitude)
        {
            string str_return = "||";

            try
            {
                string sResult = "", sTimeZoneID = "", sTimeZoneName = "";

                string sURL = "https://maps.googleapis.com/maps/api/timezone/json?location=<LATITUDE>,<LONGITUDE>&timestamp=<TIME_STAMP>&key=YOUR_GOOGLE_API_KEY".Replace(oldValue: "<LATITUDE>", newValue: sLatitude).Replace(oldValue: "<LONGITUDE>", newValue: sLongitude);
                // This value is the Unix epoch, although the variable is named today. Its ticks
                // are subtracted from the current UTC ticks below.
                DateTime today = new DateTime(year: 1970, month: 1, day: 1);
                DateTime now = DateTime.Now;
                // Whole seconds since the epoch (UTC), as the time zone service takes them. The
                // offset that comes back does not depend on it, since rawOffset leaves out daylight saving.
                long ticks = now.ToUniversalTime().Ticks - today.Ticks;
                TimeSpan timespan = new TimeSpan(ticks: ticks);
                // The timestamp is sent as whole seconds; the cast drops the fractional part.
                string sHTML = Utility_Download_HTML(sURL: sURL.Replace(oldValue: "<TIME_STAMP>", newValue: ((long)timespan.TotalSeconds).ToString()));

                if (sHTML.Length > 0)
                {
                    // The fields are read by matching the text of the JSON, including the spacing
                    // around " : ", so a change in response layout leaves them empty.
                    sTimeZoneID = Program.SubString_ExtractPiece(sHTML, "\"timeZoneId\" : \"", "\",");
                    sTimeZoneName = Program.SubString_ExtractPiece(sHTML, "\"timeZoneName\" : \"", "\"");

                    // Anchorage and Adak are fixed at -9 and -10, so the offset switch in the US
                    // builder sees exactly those values.
                    switch (sTimeZoneID)
                    {
                        case "America/Anchorage":
                            sResult = "-9";
                            break;
                        case "America/Adak":
                            sResult = "-10";
                            break;
                        default:
                            // rawOffset is in seconds, and integer division truncates toward zero.
                            // -28800 gives -8, and a half-hour offset of 19800 gives 5.
                            sResult = (int.Parse(Program.SubString_ExtractPiece(sHTML, "\"rawOffset\" : ", ",")) / 3600).ToString();
                            break;
                    }
                }

                str_return = sTimeZoneID + "|" + sTimeZoneName + "|" + sResult;
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Locations_All_Fetch_GoogleAPI_TimeZone", ex, false);
                str_return = "||";
            }

            return str_return;
        }

        /// <summary>
        /// Returns "lat|lon|elev", followed by "|locality" when bIncludeLocalityNameUS is true.
        /// Latitude and longitude have three decimals and elevation is in feet. Empty input, an
        /// empty download or an exception gives "||".
        /// </summary>
        public static string Locations_All_Fetch_GoogleAPI_Geographic(string sLocation, bool bIncludeLocalityNameUS)
        {
            // "||" keeps the three-field shape even on failure, so callers that split on "|" get
            // empty fields rather than fewer fields.
            string str_return = "||";

            if (sLocation.Length == 0)
                return str_return;

            try
            {
                // The locality defaults to "Unavailable". The US builder tests for that value when
                // no name was found.
                string sLatitude = "", sLongitude = "", sElevation = "", sLocalityName = "Unavailable", sRecord = "";

                string sURL = "https://maps.googleapis.com/maps/api/geocode/json?address=<LOCATION>&key=YOUR_GOOGLE_API_KEY".Replace(oldValue: "<LOCATION>", newValue: sLocation);
                string sHTML = Utility_Download_HTML(sURL: sURL);

                if (sHTML.Length > 0)
                {
                    // The locality is derived from the state code at the end of the search text,
                    // such as " AS" or " GU".
                    if (bIncludeLocalityNameUS)
                    {
                        int iPosition = -1;
                        if (sLocation.EndsWith(" GU"))
                            sLocalityName = "Guam";
                        else
                        {
                            // Each search starts from the first address_components block, so only
                            // the first geocoding result is read.
                            int iLocation = sHTML.IndexOf("\"address_components\"");
                            // These territories take their locality from the first-level area,
                            // while other places use the second-level (county) area. The code
                            // falls back to "locality" when neither is present.
                            if ((sLocation.EndsWith(" AS") | sLocation.EndsWith(" MP") | sLocation.EndsWith(" PR") | sLocation.EndsWith(" VI")))
                                iPosition = sHTML.IndexOf("\"administrative_area_level_1\"", iLocation);
                            else
                                iPosition = sHTML.IndexOf("\"administrative_area_level_2\"", iLocation);

                            // Could be a City with a Zip Code search request
                            if (iPosition == -1)
                                iPosition = sHTML.IndexOf("\"locality\"", iLocation);
                            if (iPosition != -1)
                            {
                                // Searching backwards finds the long_name of the same component,
                                // which comes before its types entry.
                                iLocation = sHTML.LastIndexOf("\"long_name\" : \"", iPosition);
                                if (iLocation != -1)
                                {
                                    // 15 is the length of the "long_name" : " prefix, so the
                                    // position moves onto the first character of the value.
                                    iLocation += 15;
                                    // The value runs up to the quote, comma and line feed that end
                                    // the field, so this depends on the response being laid out
                                    // one field per line.
                                    sLocalityName = Program.SubString_Mid(sHTML, iLocation, sHTML.IndexOf("\"," + Program.g_LF, iLocation) - iLocation);
                                    if (sLocalityName.EndsWith(" County"))
                                        sLocalityName = sLocalityName.Replace(oldValue: " County", newValue: "");
                                    if (sLocalityName.EndsWith(" Parish"))
                                        sLocalityName = sLocalityName.Replace(oldValue: " Parish", newValue: "");

                                    // American Samoa names come back in short form, and the suffix
                                    // is added: "Eastern" becomes "Eastern District" and "Rose"
                                    // becomes "Rose Island".
                                    if (sLocation.EndsWith(" AS"))
                                    {
                                        switch (sLocalityName)
                                        {
                                            case "Eastern":
                                            case "Western":
                                            case "Manua":
                                            case "Manu'a":
                                                sLocalityName += " District";
                                                break;
                                            case "Rose":
                                            case "Swains":
                                                sLocalityName += " Island";
                                                break;
                                        }
                                    }
                                    // For MP, "Northern" becomes "Northern Islands". Other names
                                    // lose " Island", so "Saipan Island" becomes "Saipan".
                                    if (sLocation.EndsWith(" MP"))
                                    {
                                        if (sLocalityName == "Northern")
                                            sLocalityName += " Islands";
                                        else
                                            sLocalityName = sLocalityName.Replace(oldValue: " Island", newValue: "");
                                    }
                                }
                            }
                        }
                    }

                    // Let's make sure we got the latitude and longitude of the actual location and not an auto-corrected one by Google
                    if (sHTML.Contains("\"partial_match\""))
                    {
                        // When a partial match is reported, the text after that flag is used, but
                        // only if it still holds a geometry block.
                        sRecord = Program.SubString_ExtractPiece(sHTML, "\"partial_match\"");
                        if (sRecord.Contains("\"geometry\""))
                            sHTML = sRecord;
                    }

                    // Narrows the text to the location block between "location" and
                    // "location_type", so the lat and lng found next are the point coordinates.
                    sHTML = Program.SubString_ExtractPiece(sHTML, "\"location\"", "\"location_type\"");
                    if (sHTML.Length > 0)
                    {
                        sRecord = Program.SubString_ExtractPiece(sHTML, "\"lat\" : ", "," + Program.g_LF);
                        // Rounds to three decimals, so 39.78172 becomes "39.782". double.Parse
                        // throws on text it cannot read, and the catch then returns "||".
                        sLatitude = string.Format("{0:##0.000}", double.Parse(sRecord));
                        sRecord = Program.SubString_ExtractPiece(sHTML, "\"lng\" : ", Program.g_LF);
                        sLongitude = string.Format("{0:##0.000}", double.Parse(sRecord));
                        // The rounded coordinates are sent to the elevation service, so the
                        // elevation is for that rounded point.
                        sHTML = Utility_Download_HTML(sURL: "https://maps.googleapis.com/maps/api/elevation/json?locations=<LATITUDE>,<LONGITUDE>&key=YOUR_GOOGLE_API_KEY".Replace(oldValue: "<LATITUDE>", newValue: sLatitude).Replace(oldValue: "<LONGITUDE>", newValue: sLongitude));

                        if (sHTML.Length > 0)
                        {
                            // The elevation is used only when numeric. Otherwise it stays empty
                            // and the result still has its separators.
                            sRecord = Program.SubString_ExtractPiece(sHTML, "\"elevation\" : ", "," + Program.g_LF);
                            if (Program.IsNumeric(sRecord))
                            {
                                sRecord = Utility_Convert_MetersToFeet(sMeters: sRecord);
                                // Feet are shown with thousands separators and no decimals, so
                                // 1234.6 becomes "1,235"; zero is shown as "0".
                                sElevation = string.Format("{0:#,###;;0}", double.Parse(sRecord));
                            }
                        }
                    }
                }

                // The locality field is added only when requested, which is why US callers check
                // for four fields.
                str_return = sLatitude + "|" + sLongitude + "|" + sElevation + (bIncludeLocalityNameUS ? "|" + sLocalityName : "");
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Locations_All_Fetch_GoogleAPI_Geographic", ex, false);
                str_return = "||";
            }

            return str_return;
        }

        /// <summary>
        /// Refreshes the current conditions of location 0, from the global list when
        /// bIsGlobalLocation is true and from the US list otherwise. The call does nothing while an
        /// update is in progress.
        /// </summary>
        public static void Get_Locations_All_Weather_CurrentConditions_PrimaryLocation(bool bIsGlobalLocation)
        {
            bool bIsGlobal = true;
            // Returns at once in Updating mode, leaving stored conditions unchanged.
            if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Updating) return;

            try
            {
                Location oLocation = null;

                // The processing-mode field is set before the download, together with the selected
                // location.
                if (bIsGlobalLocation)
                {
                    if (bIsGlobalLocation == bIsGlobal)
                    {
                        oLocation = USER.Locations_Global[Index: 0];
                        m_iWeather_CurrentConditions_PrimaryLocation_Processing = enumWeather_CurrentConditions_PrimaryLocation_Processing.Global;
                    }
                }
                else
                {
                    oLocation = USER.Locations_UnitedStates[Index: 0];
                    m_iWeather_CurrentConditions_PrimaryLocation_Processing = enumWeather_CurrentConditions_PrimaryLocation_Processing.UnitedStates;
                }

                // The old conditions are kept, so a failed download (an empty result) leaves the
                // stored data as it was.
                string sData_OLD = oLocation.Data_Weather_CurrentConditions.Trim();

                // The night flag is reset before the download. After the download its value is
                // copied back onto the location.
                if (bIsGlobalLocation)
                {
                    if (bIsGlobalLocation == bIsGlobal)
                        m_bLocation_Global_IsNight = false;
                }
                else
                    m_bLocation_UnitedStates_IsNight = false;

                if (bIsGlobalLocation)
                {
                    if (bIsGlobalLocation == bIsGlobal)
                    {
                        // Fields of the selected location are copied into module fields before the
                        // download. Global locations copy elevation, names and ID, and US
                        // locations also copy latitude, longitude and state code.
                        m_sLocation_Global_Elevation = oLocation.Elevation;
                        m_sLocation_Global_LocationName = oLocation.LocationName;
                        m_sLocation_Global_PlaceName = oLocation.PlaceName;
                        m_sLocation_Global_LocationID = oLocation.LocationID;
                    }
                }
                else
                {
                    m_sLocation_UnitedStates_Elevation = oLocation.Elevation;
                    m_sLocation_UnitedStates_LocationName = oLocation.LocationName;
                    m_sLocation_UnitedStates_PlaceName = oLocation.PlaceName;
                    m_sLocation_UnitedStates_Latitude = oLocation.Latitude;
                    m_sLocation_UnitedStates_Longitude = oLocation.Longitude;
                    m_sLocation_UnitedStates_StateCode = oLocation.StateCode;
                }

                // An empty result means nothing came back, and the old text is kept instead.
                string sCurrentConditions = Locations_All_Weather_WU_CurrentConditions_Download(bIsGlobalLocation, false);
                if (sCurrentConditions.Length == 0)
                    sCurrentConditions = sData_OLD;

                // Whatever the night flag holds after the download is stored on the location. If
                // nothing changed it, the location ends up with the reset value false.
                if (bIsGlobalLocation)
                {
                    if (bIsGlobalLocation == bIsGlobal)
                        oLocation.IsNight = m_bLocation_Global_IsNight;
                }
                else
                    oLocation.IsNight = m_bLocation_UnitedStates_IsNight;

                // The URL field is copied as it stands after the download, together with the new
                // or kept conditions.
                oLocation.Data_Weather_WeatherUnderground_URL = m_sData_Weather_WeatherUnderground_URL;
                oLocation.Data_Weather_CurrentConditions = sCurrentConditions;
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Get_Locations_All_Weather_CurrentConditions_PrimaryLocation", ex, false);
            }
        }
    }
}
