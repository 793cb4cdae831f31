/*
 * Downloads and composes the United States weather data for the location being updated: current
 * conditions, active NWS alerts read from ATOM feeds for the weather zone and the county, a local
 * forecast, the Area Forecast Discussion, the Hazardous Weather Outlook, and separately the alerts
 * map image and its legend. The main routine writes its results into the shared static
 * m_sData_Weather_* fields. When a download comes back empty or a refresh is not due, it falls
 * back to the text already stored on the location. After each network step it checks
 * m_iStatus_CurrentMode and gives up once the update has been stopped or has hit a connection
 * problem. Alert subjects gathered by the alert downloader into m_sData_Alerts_Active_Names are
 * sorted by keyword into alert categories, and the highest-priority category found sets a numeric
 * icon level.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel.Syndication;
using System.Windows;
using System.Xml.Linq;

namespace EarthAlerts
{
    internal static partial class UPDATER
    {
        // =========================================================================
        // NATIONAL WEATHER SERVICE (NWS) 'USA' WEATHER ALERTS PROCEDURES
        // =========================================================================
        private static void Locations_UnitedStates_Weather_Download()
        {
            // Any exception in the routine goes to Program.HandleTheError and the method simply
            // ends, so fields assigned before the failure keep their new values.
            try
            {
                // The location is chosen by m_iCurrentlyUpdating_Location_Index. Its stored
                // Data_Weather_* strings are the previous values reused whenever a fresh download
                // is empty or not due.
                Location tempLocation = USER.Locations_UnitedStates[m_iCurrentlyUpdating_Location_Index];

                // Becomes true only when the zone and county alert downloads together return some
                // text; it gates the alert-level composition further down.
                bool bAlerts_Active_Found = false;
                // Despite their names, bMetroAreasFound tracks the Area Forecast Discussion and
                // bRuralAreasFound tracks the Hazardous Weather Outlook.
                bool bMetroAreasFound = false;
                bool bRuralAreasFound = false;

                // sTempMemo collects the formatted alert blocks, sTempMetroForecast holds the AFD
                // text and sTempRuralForecast holds the HWO text.
                string sTempMemo = "";
                string sTempCurrentWeather = "";
                string sTempLocalForecast = "";
                string sTempMetroForecast = "";
                string sTempRuralForecast = "";

                string sDataPrevious = "";


                // ==========================================================
                // SECTION: National Weather Service (NWS) Alerts
                // ==========================================================
                if (USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions || (!USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions & USER.Retrieve_Locations_UnitedStates_Weather_Images))
                {
                    // The condition above reduces to "current conditions or images requested", so
                    // this block runs when either flag is on.
                    sDataPrevious = tempLocation.Data_Weather_CurrentConditions.Trim();
                    // With images requested but current-conditions text not requested, the
                    // downloader is told to use only its alert images.
                    bool bUseOnlyEyeAlertImages = !USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions;
                    sTempCurrentWeather = Locations_All_Weather_WU_CurrentConditions_Download(false, bUseOnlyEyeAlertImages);
                    // A stop or connection problem abandons the rest of the update; nothing after
                    // this point is written.
                    if ((m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped) | (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem))
                    {
                        return;
                    }
                    // An empty download keeps the previously stored conditions, so a failed fetch
                    // does not blank the display.
                    if (sTempCurrentWeather.Length == 0)
                        sTempCurrentWeather = sDataPrevious;
                    m_sData_Weather_CurrentConditions = sTempCurrentWeather;
                }

                if (USER.Retrieve_Locations_UnitedStates_Weather_Alerts)
                {
                    // Current Location
                    string sTempCode = m_sLocation_UnitedStates_WeatherZoneCode;
                    // The first feed is queried by weather zone code, which is substituted for the
                    // <NWS_CODE> placeholder.
                    string sURL = m_sURL_Weather_NWS_Alerts_Active_ATOM.Replace("<NWS_CODE>", sTempCode);
                    sTempMemo = Locations_UnitedStates_Weather_NWS_Alerts_Download(sURL);
                    // Current Location
                    sTempCode = m_sLocation_UnitedStates_StateCode + "C" + Program.SubString_Right(m_sLocation_UnitedStates_LocalityFIPS, 3);
                    // The second feed uses a county-style code: state code + "C" + last three FIPS
                    // digits, e.g. state "MA" with FIPS "25025" gives "MAC025". The alert
                    // downloader recognises only these two code forms.
                    sURL = m_sURL_Weather_NWS_Alerts_Active_ATOM.Replace("<NWS_CODE>", sTempCode);
                    sTempMemo += Locations_UnitedStates_Weather_NWS_Alerts_Download(sURL);

                    // The downloader skips subjects already in m_sData_Alerts_Active_Names, so an
                    // alert present in both the zone and county feeds is added once.
                    if (sTempMemo.Length > 0)
                        bAlerts_Active_Found = true;
                }

                if (USER.Retrieve_Locations_UnitedStates_Weather_LocalForecast)
                {
                    sDataPrevious = tempLocation.Data_Weather_Forecast;
                    // The forecast is fetched again only on the hourly extra-tasks pass or when
                    // nothing is stored yet; otherwise the stored text is reused as is.
                    if (m_bDoExtraTasks_EveryOneHour | sDataPrevious.Length == 0)
                    {
                        // Case 1 calls the NDFD downloader and case 2 the WFY downloader. Any
                        // other value leaves sTempLocalForecast empty, so the stored forecast is
                        // used.
                        switch (USER.Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source)
                        {
                            case 1:
                                {
                                    sTempLocalForecast = Locations_UnitedStates_Weather_NWS_NDFD_LocalForecast_Download();
                                    break;
                                }

                            case 2:
                                {
                                    sTempLocalForecast = Locations_All_Weather_WFY_LocalForecast_Download(false);
                                    break;
                                }
                        }
                        // Checked after the forecast call so that a stop during it prevents any
                        // forecast field from being written.
                        if ((m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped) | (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem))
                        {
                            return;
                        }
                        if (sTempLocalForecast.Length == 0)
                            sTempLocalForecast = sDataPrevious;
                    }
                    else
                    {
                        sTempLocalForecast = sDataPrevious;
                    }

                    // The summary is built only from non-empty text; otherwise
                    // m_sData_Weather_Forecast keeps the value it held before this call.
                    if (sTempLocalForecast.Length > 0)
                    {
                        m_sData_Weather_Forecast = sTempLocalForecast;
                        Locations_All_Weather_LocalForecast_CreateSummary();
                    }
                }


                // ==========================================================
                // SECTION: National Weather Service (NWS) Area Forecast Discussion (AFD)
                // ==========================================================
                // http://forecast.weather.gov/product.php?site=NWS&issuedby=BOX&product=AFD&format=CI&version=1&glossary=0
                if (USER.Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion)
                {
                    sDataPrevious = tempLocation.Data_Weather_Forecast_AreaForecastDiscussion;
                    // The AFD is refreshed only on the two-hour extra-tasks pass; on other passes
                    // the stored copy is used.
                    if (m_bDoExtraTasks_EveryTwoHours)
                    {
                        // Both placeholders of the office text-product URL template are filled:
                        // the product code and the weather forecast office code.
                        string sURL = m_sURL_Weather_NWS_TextProducts_ByWeatherOffice_HTML.Replace("<PRODUCT_TYPE_CODE>", m_sProductCode_Weather_AreaForecastDiscussion).Replace("<WEATHER_FORECAST_OFFICE>", m_sLocation_UnitedStates_WeatherOfficeCode);
                        sTempMetroForecast = Locations_UnitedStates_Weather_NWS_AFD_HWO_Download(sURL, m_sProductCode_Weather_AreaForecastDiscussion, m_sProductName_Weather_AreaForecastDiscussion);
                        if ((m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped) | (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem))
                        {
                            return;
                        }
                        // An empty download falls back to the stored AFD text.
                        if (sTempMetroForecast.Length == 0)
                            sTempMetroForecast = sDataPrevious;
                    }
                    else
                    {
                        sTempMetroForecast = sDataPrevious;
                    }

                    // Even stored text is rejected when IsExpired reports it expired, so an old
                    // discussion is never re-assigned; the field then keeps its earlier value.
                    bMetroAreasFound = sTempMetroForecast.Length > 0;
                    if (bMetroAreasFound && Locations_UnitedStates_Weather_NWS_AFD_HWO_IsExpired(sTempMetroForecast))
                    {
                        bMetroAreasFound = false;
                    }
                    if (bMetroAreasFound)
                        m_sData_Weather_Forecast_AreaForecastDiscussion = sTempMetroForecast;
                }


                // ==========================================================
                // SECTION: National Weather Service (NWS) Hazardous Weather Outlook (HWO)
                // ==========================================================
                // http://forecast.weather.gov/product.php?site=NWS&issuedby=BOX&product=HWO&format=CI&version=1&glossary=0
                if (USER.Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook)
                {
                    sDataPrevious = tempLocation.Data_Weather_Forecast_HazardousWeatherOutlook;
                    // The HWO follows the same two-hour refresh, fallback and expiry rules as the
                    // AFD section above.
                    if (m_bDoExtraTasks_EveryTwoHours)
                    {
                        string sURL = m_sURL_Weather_NWS_TextProducts_ByWeatherOffice_HTML.Replace("<PRODUCT_TYPE_CODE>", m_sProductCode_Weather_HazardousWeatherOutlook).Replace("<WEATHER_FORECAST_OFFICE>", m_sLocation_UnitedStates_WeatherOfficeCode);
                        // The HWO goes through the same shared downloader as the AFD, told apart
                        // only by the product code and name passed in.
                        sTempRuralForecast = Locations_UnitedStates_Weather_NWS_AFD_HWO_Download(sURL, m_sProductCode_Weather_HazardousWeatherOutlook, m_sProductName_Weather_HazardousWeatherOutlook);
                        if ((m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped) | (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem))
                        {
                            return;
                        }
                        if (sTempRuralForecast.Length == 0)
                            sTempRuralForecast = sDataPrevious;
                    }
                    else
                    {
                        sTempRuralForecast = sDataPrevious;
                    }

                    bRuralAreasFound = sTempRuralForecast.Length > 0;
                    // Expired outlook text is dropped just as for the AFD, leaving
                    // m_sData_Weather_Forecast_HazardousWeatherOutlook unchanged.
                    if (bRuralAreasFound && Locations_UnitedStates_Weather_NWS_AFD_HWO_IsExpired(sTempRuralForecast))
                    {
                        bRuralAreasFound = false;
                    }
                    if (bRuralAreasFound)
                        m_sData_Weather_Forecast_HazardousWeatherOutlook = sTempRuralForecast;
                }

                // The alert downloads do not check the status themselves here. This check stops
                // composition when a stop happened during them and the later sections were
                // skipped.
                if ((m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped) | (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem))
                {
                    return;
                }


                // ==========================================================
                // SECTION: Weather Text Composition
                // ==========================================================
                if (USER.Retrieve_Locations_UnitedStates_Weather_Alerts && m_iData_Weather_Count > 0 & bAlerts_Active_Found)
                {
                    // Composition needs alerts enabled, at least one counted alert and some
                    // collected text; the collected text becomes the alert body.
                    if (bAlerts_Active_Found)
                        m_sData_Weather_Alert = sTempMemo;

                    // --- To Define Alert Icon Level
                    string[] sTempNameArray = m_sData_Alerts_Active_Names.Split('|');
                    // Each name in the pipe-separated list is classified and its enum name
                    // appended with '|', e.g. "Alert_Tornado_Warning|Alert_Weather_Advisory|". The
                    // list ends with '|', so the split yields a final empty name, which classifies
                    // as Alert_Weather_Statement.
                    string sTempAlertLevels = "";
                    for (int iCounter = 0; iCounter <= sTempNameArray.Length - 1; iCounter++)
                    {
                        // The list may hold names added by both feed downloads in this pass, so
                        // both the zone and county alerts count toward the level.
                        Program.enumAlertLevel_NationalWeatherService tempAlertLevel = Get_Locations_UnitedStates_Weather_AlertLevelFromName(sTempNameArray[iCounter]);
                        sTempAlertLevels = sTempAlertLevels + tempAlertLevel + '|';
                    }
                    // The first category present in this fixed priority order wins, and its number
                    // is not the priority: "Tornado Warning|Tsunami Advisory|" gives
                    // Alert_Tornado_Warning, so level 14, even though Alert_Tsunami_Other would
                    // set 19.
                    if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Emergency.ToString()))
                        m_iData_Weather_AlertLevel = 23;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Tsunami_WarningWatch.ToString()))
                        m_iData_Weather_AlertLevel = 20;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Earthquake_Warning.ToString()))
                        m_iData_Weather_AlertLevel = 22;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Volcano_Warning.ToString()))
                        m_iData_Weather_AlertLevel = 18;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Tornado_Warning.ToString()))
                        m_iData_Weather_AlertLevel = 14;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Hurricane_Warning.ToString()))
                        m_iData_Weather_AlertLevel = 12;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Tsunami_Other.ToString()))
                        m_iData_Weather_AlertLevel = 19;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Earthquake_Other.ToString()))
                        m_iData_Weather_AlertLevel = 21;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_TropicalStorm_Warning.ToString()))
                        m_iData_Weather_AlertLevel = 10;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Flood_Warning.ToString()))
                        m_iData_Weather_AlertLevel = 8;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Warning.ToString()))
                        m_iData_Weather_AlertLevel = 6;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Fire_Warning.ToString()))
                        m_iData_Weather_AlertLevel = 16;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Tornado_Other.ToString()))
                        m_iData_Weather_AlertLevel = 13;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Hurricane_Other.ToString()))
                        m_iData_Weather_AlertLevel = 11;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_TropicalStorm_Other.ToString()))
                        m_iData_Weather_AlertLevel = 9;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Weather_ShortTermForecast.ToString()))
                        m_iData_Weather_AlertLevel = 5;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Flood_Other.ToString()))
                        m_iData_Weather_AlertLevel = 7;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Watch.ToString()))
                        m_iData_Weather_AlertLevel = 4;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Severe.ToString()))
                        m_iData_Weather_AlertLevel = 3;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Volcano_Other.ToString()))
                        m_iData_Weather_AlertLevel = 17;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Fire_Other.ToString()))
                        m_iData_Weather_AlertLevel = 15;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Advisory.ToString()))
                        m_iData_Weather_AlertLevel = 2;
                    else if (sTempAlertLevels.Contains(Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Statement.ToString()))
                        m_iData_Weather_AlertLevel = 1;
                }


                // -------
                if (m_sData_Weather_Alert.Length > 0)
                {
                    // The trailing '|' is removed before the list is shown, e.g. "Tornado
                    // Warning|Flood Watch|" becomes "Tornado Warning|Flood Watch", which is
                    // appended after "--->" below the alert text.
                    if (Program.SubString_Right(m_sData_Alerts_Active_Names, 1) == "|")
                    {
                        m_sData_Alerts_Active_Names = Program.SubString_Left(m_sData_Alerts_Active_Names, m_sData_Alerts_Active_Names.Length - 1);
                    }
                    // The names line is appended whenever alert text exists, including text kept
                    // from an earlier pass.
                    m_sData_Weather_Alert = m_sData_Weather_Alert + Program.g_LF + "--->" + m_sData_Alerts_Active_Names + Program.g_LF;
                }

                // Each run of three line feeds collapses to two in one Replace pass; a run of four
                // becomes three, since Replace does not rescan its output.
                m_sData_Weather_Alert = m_sData_Weather_Alert.Replace(Program.g_LF + Program.g_LF + Program.g_LF, Program.g_LF + Program.g_LF);
                // The same blank-line collapsing is applied to the forecast, AFD and HWO fields,
                // whether they are newly downloaded or carried over.
                m_sData_Weather_Forecast = m_sData_Weather_Forecast.Replace(Program.g_LF + Program.g_LF + Program.g_LF, Program.g_LF + Program.g_LF);
                m_sData_Weather_Forecast_AreaForecastDiscussion = m_sData_Weather_Forecast_AreaForecastDiscussion.Replace(Program.g_LF + Program.g_LF + Program.g_LF, Program.g_LF + Program.g_LF);
                m_sData_Weather_Forecast_HazardousWeatherOutlook = m_sData_Weather_Forecast_HazardousWeatherOutlook.Replace(Program.g_LF + Program.g_LF + Program.g_LF, Program.g_LF + Program.g_LF);
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Locations_UnitedStates_Weather_Retrieve", ex, false);
            }
        }


        // -------------
        public static Program.enumAlertLevel_NationalWeatherService Get_Locations_UnitedStates_Weather_AlertLevelFromName(string sAlertName)
        {
            // Classifies an alert name by case-insensitive keyword tests in a fixed order, where
            // the first match wins; a name matching nothing returns Alert_Weather_Statement.
            // Examples: "Flash Flood Warning" gives Alert_Flood_Warning, "Severe Thunderstorm
            // Warning" gives Alert_Weather_Warning, and "Air Quality Alert" gives
            // Alert_Weather_Severe.
            Program.enumAlertLevel_NationalWeatherService lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Statement;

            // A null name would throw here; the composition loop passes only elements of a split,
            // which are never null.
            sAlertName = sAlertName.ToUpper();
            // Civil and emergency keywords are tested first, so they outrank every natural hazard;
            // "MESSAGE" or "SHELTER" anywhere in the name also lands here. The non-short-circuit |
            // evaluates every Contains call.
            if (sAlertName.Contains("911") | sAlertName.Contains("CIVIL") | sAlertName.Contains("EMERGENCY") | sAlertName.Contains("EVACUATION") | sAlertName.Contains("HAZARDOUS MATERIALS") | sAlertName.Contains("LAW ENFORCEMENT") | sAlertName.Contains("MESSAGE") | sAlertName.Contains("NUCLEAR") | sAlertName.Contains("RADIOLOGICAL") | sAlertName.Contains("SHELTER") | sAlertName.Contains("TERROR"))
            {
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Emergency;
            }
            else if (sAlertName.Contains("TSUNAMI WARNING") | sAlertName.Contains("TSUNAMI WATCH"))
            {
                // Specific warning or watch phrases come before the bare hazard word, so "Tsunami
                // Advisory" falls through to Alert_Tsunami_Other.
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Tsunami_WarningWatch;
            }
            else if (sAlertName.Contains("TSUNAMI"))
            {
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Tsunami_Other;
            }
            else if (sAlertName.Contains("EARTHQUAKE WARNING"))
            {
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Earthquake_Warning;
            }
            else if (sAlertName.Contains("EARTHQUAKE"))
            {
                // Any other name mentioning an earthquake, once the warning phrase has been ruled
                // out, gets the non-warning category.
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Earthquake_Other;
            }
            else if (sAlertName.Contains("VOLCANO WARNING"))
            {
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Volcano_Warning;
            }
            else if (sAlertName.Contains("ASHFALL") | sAlertName.Contains("VOLCAN"))
            {
                // "VOLCAN" matches both "VOLCANO" and "VOLCANIC", catching any volcanic product
                // that is not a volcano warning.
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Volcano_Other;
            }
            else if (sAlertName.Contains("FIRE") | sAlertName.Contains("RED FLAG"))
            {
                // Fire and red-flag products split only on "WARNING": "Red Flag Warning" gives
                // Alert_Fire_Warning and "Fire Weather Watch" gives Alert_Fire_Other. Because this
                // branch comes first, such names never reach the generic WATCH or WARNING tests.
                if (sAlertName.Contains("WARNING"))
                {
                    lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Fire_Warning;
                }
                else
                {
                    lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Fire_Other;
                }
            }
            else if (sAlertName.Contains("TORNADO WARNING"))
            {
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Tornado_Warning;
            }
            else if (sAlertName.Contains("TORNADO"))
            {
                // "Tornado Watch" lands here, since only the exact phrase "TORNADO WARNING"
                // reaches the warning category.
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Tornado_Other;
            }
            else if (sAlertName.Contains("HURRICANE WARNING") | sAlertName.Contains("HURRICANE FORCE WIND WARNING") | sAlertName.Contains("HURRICANE WIND WARNING") | sAlertName.Contains("TYPHOON WARNING"))
            {
                // "Hurricane Force Wind Warning" does not contain "HURRICANE WARNING", so the
                // longer phrases are listed separately to reach the warning category.
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Hurricane_Warning;
            }
            else if (sAlertName.Contains("HURRICANE") | sAlertName.Contains("TYPHOON"))
            {
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Hurricane_Other;
            }
            else if (sAlertName.Contains("TROPICAL STORM WARNING") | sAlertName.Contains("TROPICAL STORM WIND WARNING"))
            {
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_TropicalStorm_Warning;
            }
            else if (sAlertName.Contains("TROPICAL"))
            {
                // Any remaining name with "TROPICAL", such as a tropical storm watch, gets the
                // non-warning tropical category.
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_TropicalStorm_Other;
            }
            else if (sAlertName.Contains("FLOOD WARNING"))
            {
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Flood_Warning;
            }
            else if (sAlertName.Contains("FLOOD"))
            {
                // Flood products that are not warnings, such as "Flood Watch" or "Flood Advisory",
                // land here.
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Flood_Other;
            }
            else if (sAlertName.Contains("WARNING"))
            {
                // The generic warning test runs before SHORT TERM FORECAST, WATCH, ALERT and
                // SEVERE, so any other warning is classed as a weather warning.
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Warning;
            }
            else if (sAlertName.Contains("SHORT TERM FORECAST"))
            {
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Weather_ShortTermForecast;
            }
            else if (sAlertName.Contains("WATCH"))
            {
                // Only watches not caught by a specific hazard branch above reach this generic
                // watch category.
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Watch;
            }
            else if (sAlertName.Contains("ALERT") | sAlertName.Contains("SEVERE"))
            {
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Severe;
            }
            else if (sAlertName.Contains("ADVISORY"))
            {
                // Advisories without a hazard keyword from an earlier branch, such as "Wind
                // Advisory", land here.
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Advisory;
            }
            else if (sAlertName.Contains("STATEMENT"))
            {
                lRetVal = Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Statement;
            }

            // The explicit STATEMENT branch gives the same result as the default, so an empty or
            // unrecognised name also returns Alert_Weather_Statement.
            return lRetVal;
        }




        // ====================================================================================================
        private static string Locations_UnitedStates_Weather_NWS_Alerts_Download(string sURL)
        {
            // Holds the formatted alert blocks built from one feed URL. The result is empty on a
            // stop or connection problem, a feed without items, an unrecognised code or an
            // exception.
            string lRetVal = "";
            try
            {
                // A stop detected right after the feed download returns empty before any item is
                // read.
                var oNews = Utility_Download_FeedATOM(sURL, 10);
                if ((m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped) | (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem))
                {
                    return "";
                }

                // A feed without items yields no alert text.
                if (oNews.Items == null)
                    return "";

                string sTempTitle = "";
                string sTempSubject = "";
                string sTempEffective = "";
                string sTempExpires = "";
                string sTempLocation = "";
                string sTempNarrative = "";

                // The code after "=" in the URL is compared with the zone code and the county code
                // built as in the caller, giving the location line. For a county, "LA" locations
                // get "Parish" and others "County", e.g. "Orleans Parish".
                sTempTitle = Program.SubString_ExtractPiece(sURL, "=", "", true);
                if (sTempTitle == m_sLocation_UnitedStates_WeatherZoneCode)
                {
                    sTempLocation = m_sLocation_UnitedStates_WeatherZoneName;
                }
                else if (sTempTitle == m_sLocation_UnitedStates_StateCode + "C" + Program.SubString_Right(m_sLocation_UnitedStates_LocalityFIPS, 3))
                {
                    sTempLocation = m_sLocation_UnitedStates_LocalityName + " " + (m_sLocation_UnitedStates_StateCode == "LA" ? "Parish" : "County");
                }
                else
                {
                    return lRetVal;
                }

                // For each alert added, its subject is appended to m_sData_Alerts_Active_Names and
                // m_iData_Weather_Count goes up by one; the caller relies on both.
                foreach (SyndicationItem oItem in oNews.Items)
                {
                    sTempTitle = oItem.Title.Text.Trim();
                    // An entry titled with "NO ACTIVE" ends the whole loop, not just that entry.
                    if (sTempTitle.ToUpper().Contains("NO ACTIVE"))
                        break;
                    // The subject is the title text before " issued", e.g. "Flood Watch issued by
                    // ..." gives "Flood Watch".
                    sTempSubject = Program.SubString_Left(sTempTitle, sTempTitle.IndexOf(" issued")).Trim();
                    sTempEffective = "";
                    sTempExpires = "";
                    // The extension XML is uppercased. The inner text of an EFFECTIVE or EXPIRES
                    // element is taken, minus its last six characters; EFFECTIVE is tested first.
                    foreach (SyndicationElementExtension oExtension in oItem.ElementExtensions)
                    {
                        string sTempInfo = oExtension.GetObject<XElement>().ToString().ToUpper();
                        if (sTempInfo.Contains("EFFECTIVE"))
                        {
                            sTempEffective = Program.SubString_ExtractPiece(sTempInfo, ">", "<", true);
                            sTempEffective = Program.SubString_Left(sTempEffective, sTempEffective.Length - 6);
                        }
                        else if (sTempInfo.Contains("EXPIRES"))
                        {
                            sTempExpires = Program.SubString_ExtractPiece(sTempInfo, ">", "<", true);
                            sTempExpires = Program.SubString_Left(sTempExpires, sTempExpires.Length - 6);
                        }
                    }

                    // --- Attachment_UnitedStates_Weather_NWS_Alerts
                    sURL = oItem.Id;
                    // The item Id is fetched as a URL to get the full alert document, from which
                    // the <description> text becomes the narrative. The sURL parameter is reused
                    // here, after its code was already read above.
                    sTempTitle = Utility_Download_HTML(sURL, 10, false);
                    if ((m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped) | (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem))
                    {
                        return "";
                    }
                    sTempNarrative = Program.SubString_ExtractPiece(sTempTitle, "<description>", "</description>", true);
                    // An alert is skipped when its subject text already occurs anywhere in the
                    // name list, or when it has no description. Matching is by substring, so
                    // "Flood Watch" is skipped once "Flash Flood Watch" is listed.
                    if ((!m_sData_Alerts_Active_Names.Contains(sTempSubject)) && (sTempNarrative.Length > 0))
                    {
                        string sTempInstruction = Program.SubString_ExtractPiece(sTempTitle, "<instruction>", "</instruction>", true);
                        if (sTempInstruction.Length > 0)
                        {
                            // An <instruction> block is appended under a
                            // PRECAUTIONARY/PREPAREDNESS ACTIONS heading, separated by blank
                            // lines.
                            sTempNarrative = sTempNarrative + Program.g_LF + Program.g_LF + "PRECAUTIONARY/PREPAREDNESS ACTIONS..." + Program.g_LF + Program.g_LF + sTempInstruction;
                        }
                        else if (sTempNarrative.Contains("." + Program.g_LF + "PRECAUTIONARY/PREPAREDNESS ACTIONS..."))
                        {
                            // Without an instruction block, a heading already inside the narrative
                            // that follows a single line feed gets a blank line before it.
                            sTempNarrative = sTempNarrative.Replace("." + Program.g_LF + "PRECAUTIONARY/PREPAREDNESS ACTIONS...", "." + Program.g_LF + Program.g_LF + "PRECAUTIONARY/PREPAREDNESS ACTIONS...");
                        }

                        // Both times are formatted for the United States grouping. An expiry that
                        // formats as "Unknown" leaves out the Expires line below.
                        sTempEffective = Utility_Format_DateTime(sTempEffective + "T-OK", Program.enumAlertGrouping.Locations_UnitedStates, true);
                        sTempExpires = Utility_Format_DateTime(sTempExpires + "T-OK", Program.enumAlertGrouping.Locations_UnitedStates, true);
                        sTempNarrative = Locations_UnitedStates_Weather_NWS_AlertsForecasts_Format(m_sProductCode_Weather_Alerts, sTempNarrative, sTempSubject);
                        // Each block holds the office line, the issued and expires times, the
                        // location, the narrative and a closing "___" line.
                        sTempNarrative = Program.g_LF + "National Weather Service - " + m_sLocation_UnitedStates_WeatherOfficeLocation + Program.g_LF + "Issued: " + sTempEffective + Program.g_LF + (sTempExpires != "Unknown" ? "Expires: " + sTempExpires + Program.g_LF : "") + "Location: " + sTempLocation + Program.g_LF + Program.g_LF + sTempNarrative + Program.g_LF + "___";
                        // The subject is recorded with a trailing '|'; the composition code splits
                        // on '|' and trims the final one before showing the list.
                        m_sData_Alerts_Active_Names = m_sData_Alerts_Active_Names + sTempSubject + "|";
                        lRetVal = lRetVal + Program.g_LF + sTempSubject + Program.g_LF + sTempNarrative;
                        m_iData_Weather_Count += 1;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Locations_UnitedStates_Weather_NWS_Alerts_Download", ex, false);
                // Names and counts already recorded for earlier items are kept when an exception
                // clears the returned text.
                lRetVal = "";
            }
            return lRetVal;
        }

        /// <summary>
        /// Fills m_oData_Weather_AlertsMap_Image for the office and sets the availability flag from
        /// whether an image came back. Office "PPG" is replaced by "stu"; others are lowercased,
        /// e.g. "BOX" becomes "box".
        /// </summary>
        private static void Locations_UnitedStates_Weather_NWS_Alerts_MapImage_Download()
        {
            try
            {
                string sURL = m_sURL_Weather_NWS_AlertsMap_Image;
                if (m_sLocation_UnitedStates_WeatherOfficeCode == "PPG")
                {
                    sURL = sURL.Replace("<NWS_OFFICE_CODE>", "stu");
                }
                else
                {
                    sURL = sURL.Replace("<NWS_OFFICE_CODE>", m_sLocation_UnitedStates_WeatherOfficeCode.ToLower());
                }

                m_oData_Weather_AlertsMap_Image = Utility_Download_Image(sURL, 15);
                // A stop returns after the image field was already replaced but before the flag is
                // updated, so the flag keeps its previous value.
                if ((m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped) | (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem))
                {
                    return;
                }
                m_bData_Weather_AlertsMap_ImageAvailable = m_oData_Weather_AlertsMap_Image != null;
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Locations_UnitedStates_Weather_NWS_Alerts_MapImage_Download", ex, false);
                // On an exception the image is cleared and marked unavailable, so the two fields
                // stay consistent.
                m_oData_Weather_AlertsMap_Image = null;
                m_bData_Weather_AlertsMap_ImageAvailable = false;
            }
        }

        /// <summary>
        /// Builds m_sData_Weather_AlertsMap_ImageLegend as "Updated: &lt;text&gt;|", followed, when
        /// alerts exist, by "&lt;count&gt;:" and the sorted entries "name#color|". An example is
        /// "Updated: Unknown|2:Flood Watch#green|Wind Advisory#tan|".
        /// </summary>
        private static void Locations_UnitedStates_Weather_NWS_Alerts_MapLegend_Download()
        {
            try
            {
                // The legend is cleared first, so every early return leaves it empty.
                m_sData_Weather_AlertsMap_ImageLegend = "";
                int iCounter;
                int iStart;
                int iLoop;
                int iAlertsCount = 0;
                string sUpdated = "Updated: Unknown|";
                string sAlertshort_name = "";
                string sAlertColor = "";
                string sTempSource = "";
                string sTempData = "";
                string sTempLegend = "";
                string sTempUpdated;

                string sTempDate;
                string sTempTime = "";
                string sTempHolder = "";
                string[] sReturn_Alerts_Active_Array = null;

                string sURL = m_sURL_Weather_NWS_AlertsMap_Legend;
                // The office code goes into the legend URL with the same "PPG" to "stu"
                // substitution and lowercasing as the map image.
                if (m_sLocation_UnitedStates_WeatherOfficeCode == "PPG")
                {
                    sURL = sURL.Replace("<NWS_OFFICE_CODE>", "stu");
                }
                else
                {
                    sURL = sURL.Replace("<NWS_OFFICE_CODE>", m_sLocation_UnitedStates_WeatherOfficeCode.ToLower());
                }
                sTempSource = Utility_Download_HTML(sURL, 30, true);
                if ((m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped) | (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem))
                {
                    return;
                }

                // A page without the "<table width=" marker is treated as having no legend.
                if (sTempSource.Length == 0 || !sTempSource.Contains("<table width="))
                {
                    m_sData_Weather_AlertsMap_ImageLegend = "";
                    return;
                }

                // The update text is taken from after "MAP UPDATE:" or, failing that, "MAPS
                // UPDATE:" up to "</TD>"; it is uppercased, stripped of HTML and cut to its first
                // line.
                sTempUpdated = Utility_RemoveHTML(Program.SubString_ExtractPiece(sTempSource.ToUpper(), "MAP UPDATE:", "</TD>", true), false).Trim();
                if (sTempUpdated.Length == 0)
                    sTempUpdated = Utility_RemoveHTML(Program.SubString_ExtractPiece(sTempSource.ToUpper(), "MAPS UPDATE:", "</TD>", true), false).Trim();
                if (sTempUpdated.Contains(Program.g_CR))
                {
                    sTempUpdated = Program.SubString_Left(sTempUpdated, sTempUpdated.IndexOf(Program.g_CR));
                }
                else if (sTempUpdated.Contains(Program.g_LF))
                {
                    sTempUpdated = Program.SubString_Left(sTempUpdated, sTempUpdated.IndexOf(Program.g_LF));
                }
                // Finds where the date ends and the time begins: at " AT ", else at " - ", else
                // four characters past the last '.'.
                iStart = sTempUpdated.IndexOf(" AT ");
                if (iStart == -1)
                    iStart = sTempUpdated.IndexOf(" - ");
                if (iStart == -1)
                {
                    iStart = sTempUpdated.LastIndexOf(".", sTempUpdated.Length);
                    if (iStart >= 0)
                        iStart += 4;
                }

                // The date part is normalised for parsing: weekday prefixes are removed, dots
                // after month names dropped, ordinal suffixes and commas removed, and remaining
                // dots turned into '/'.
                sTempDate = Program.SubString_Left(sTempUpdated, iStart).Trim();
                sTempDate = sTempDate.Replace("SUN, ", "");
                sTempDate = sTempDate.Replace("MON, ", "");
                sTempDate = sTempDate.Replace("TUE, ", "");
                sTempDate = sTempDate.Replace("WED, ", "");
                sTempDate = sTempDate.Replace("THU, ", "");
                sTempDate = sTempDate.Replace("FRI, ", "");
                sTempDate = sTempDate.Replace("SAT, ", "");
                sTempDate = sTempDate.Replace("SUN., ", "");
                sTempDate = sTempDate.Replace("MON., ", "");
                sTempDate = sTempDate.Replace("TUE., ", "");
                sTempDate = sTempDate.Replace("WED., ", "");
                sTempDate = sTempDate.Replace("THU., ", "");
                sTempDate = sTempDate.Replace("FRI., ", "");
                sTempDate = sTempDate.Replace("SAT., ", "");
                sTempDate = sTempDate.Replace("JAN. ", "JAN ");
                sTempDate = sTempDate.Replace("FEB. ", "FEB ");
                sTempDate = sTempDate.Replace("MAR. ", "MAR ");
                sTempDate = sTempDate.Replace("APR. ", "APR ");
                sTempDate = sTempDate.Replace("JUN. ", "JUN ");
                sTempDate = sTempDate.Replace("JUL. ", "JUL ");
                sTempDate = sTempDate.Replace("AUG. ", "AUG ");
                sTempDate = sTempDate.Replace("SEP. ", "SEP ");
                sTempDate = sTempDate.Replace("OCT. ", "OCT ");
                sTempDate = sTempDate.Replace("NOV. ", "NOV ");
                sTempDate = sTempDate.Replace("DEC. ", "DEC ");
                sTempDate = sTempDate.Replace(", ", " ");
                sTempDate = sTempDate.Replace("ST ", " ");
                sTempDate = sTempDate.Replace("ND ", " ");
                sTempDate = sTempDate.Replace("RD ", " ");
                sTempDate = sTempDate.Replace("TH ", " ");
                sTempDate = sTempDate.Replace(".", "/");

                // A time is extracted only when the update text has a ':'. It runs from the last
                // space before the split point to the end, without parentheses or a leading "AT ".
                if (sTempUpdated.Contains(":"))
                {
                    iStart = sTempUpdated.LastIndexOf(" ", iStart);
                    if (iStart == -1)
                    {
                        iStart = sTempUpdated.LastIndexOf(".", sTempUpdated.Length);
                        if (iStart >= 0) iStart += 4;
                    }
                    if (iStart >= 0)
                    {
                        sTempTime = Program.SubString_Right(sTempUpdated, sTempUpdated.Length - iStart).Trim();
                        sTempTime = sTempTime.Replace(" (", "");
                        sTempTime = sTempTime.Replace(")", "");
                    }
                    sTempTime = sTempTime.Replace("AT ", "");
                }

                // Both parts are required, and otherwise the "Updated: Unknown|" default stays.
                // DateTime.Parse throws on text it cannot read, which lands in the catch and
                // empties the whole legend.
                if (sTempDate.Length > 0 && sTempTime.Length > 0)
                {
                    sUpdated = DateTime.Parse(sTempDate).ToString("dddd, MMM d yyyy") + " - " + sTempTime + "|";
                }

                // Image paths are rewritten and the office's all-alerts link is removed in both
                // cases. The text then starts at the first remaining "wwatxtget" link.
                sTempData = sTempSource.Replace("wwamaps/", "wwamap/gif/");
                sTempData = sTempData.Replace("wwatxtget.php?cwa=" + m_sLocation_UnitedStates_WeatherOfficeCode + "wwa=all", "");
                sTempData = sTempData.Replace("wwatxtget.php?cwa=" + m_sLocation_UnitedStates_WeatherOfficeCode.ToLower() + "wwa=all", "");
                iStart = sTempData.IndexOf("wwatxtget");
                sTempData = Program.SubString_Right(sTempData, sTempData.Length - iStart);
                // Each table row from a "wwatxtget" link to "</tr>" is one legend entry. Removing
                // that row's text after processing moves the loop forward, and it ends when no
                // link remains.
                while (true)
                {
                    if (!sTempData.Contains("wwatxtget"))
                        break;
                    sTempSource = Program.SubString_ExtractPiece(sTempData, "wwatxtget", "</tr>", false);
                    if (!sTempSource.Contains("wwa=all"))
                    {
                        sAlertshort_name = "";
                        sAlertColor = "";
                        // The entry name is the link text: the part after the '">' that follows
                        // "wwa=", up to "</a>".
                        sAlertshort_name = Program.SubString_ExtractPiece(sTempSource, "wwa=", "</a>", true);
                        sAlertshort_name = Program.SubString_ExtractPiece(sAlertshort_name, "\">", "", true).Trim();
                        if (USER.Data_UnitedStates_NWS_AlertNamesAlertColors.Length > 0)
                        {
                            // With a configured colour list in the form "|name#color|", the colour
                            // is looked up by the exact entry name.
                            sAlertColor = Program.SubString_ExtractPiece(USER.Data_UnitedStates_NWS_AlertNamesAlertColors, "|" + sAlertshort_name + "#", "|", true);
                        }
                        else
                        {
                            // Without that list, the hex name of the row's gif image is matched
                            // against oWebColors, and the text after '=' in the matching ColorName
                            // becomes the colour.
                            sTempHolder = "#" + Program.SubString_ExtractPiece(sTempSource, "/wwamap/gif/", ".", true);
                            foreach (WebColor oWebColor in oWebColors)
                            {
                                if (oWebColor.ColorCode.Contains(sTempHolder))
                                {
                                    sTempHolder = oWebColor.ColorName;
                                    iLoop = sTempHolder.IndexOf("=") + 1;
                                    sAlertColor = Program.SubString_Mid(sTempHolder, iLoop, sTempHolder.Length - iLoop);
                                    break;
                                }
                            }
                        }

                        // Entries without a colour fall back to "white". The '#' then joins name
                        // and colour, e.g. "Wind Advisory#tan|".
                        if (sAlertColor.Length == 0)
                            sAlertColor = "white";
                        sAlertColor = "#" + sAlertColor;
                        iAlertsCount += 1;
                        sReturn_Alerts_Active_Array = Program.AddToArray(sReturn_Alerts_Active_Array, sAlertshort_name + sAlertColor + "|");
                    }
                    // Every occurrence of this row's exact text is removed, so a repeated
                    // identical row is consumed along with it and counted once.
                    sTempData = sTempData.Replace(sTempSource, "");
                }

                m_sData_Weather_AlertsMap_ImageLegend = sUpdated;
                if (iAlertsCount > 0)
                {
                    // Sorting the "name#color|" strings orders the legend by alert name before the
                    // entries are joined.
                    Array.Sort(sReturn_Alerts_Active_Array);
                    for (iCounter = 0; iCounter <= sReturn_Alerts_Active_Array.Length - 1; iCounter++)
                    {
                        sTempLegend = sTempLegend + sReturn_Alerts_Active_Array[iCounter];
                    }
                    m_sData_Weather_AlertsMap_ImageLegend = m_sData_Weather_AlertsMap_ImageLegend + iAlertsCount + ":" + sTempLegend;
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Locations_UnitedStates_Weather_NWS_Alerts_MapLegend_Download", ex, false);
                // Any failure, including an unparseable update date, leaves the legend empty
                // rather than partly built.
                m_sData_Weather_AlertsMap_ImageLegend = "";
            }
        }
    }
}
