/*
 * Builds a plain-text local forecast for several days for the stored United States location from
 * the National Weather Service digital forecast SOAP service. It shifts the update start time into
 * the user's zone to choose a request window. It then fetches an hourly time series and a
 * 12-hourly by-day summary and merges both through oDigitalForecast.ParseXML into one collection.
 * A loop walks day and night segments in turn, building for each a label, weather or sky text,
 * precipitation chance, high or low range and winds. Fetch or parse failures update the shared
 * NDFD error count and message and list the service URL as bad. The method returns an empty string
 * on those failures, before 3 a.m. local time, or on any other exception.
 */
#pragma warning disable IDE1006
#pragma warning disable 0414


using System;
using System.Threading;

namespace EarthAlerts
{
    static partial class UPDATER
	{
         static string Locations_UnitedStates_Weather_NWS_NDFD_LocalForecast_Download()
        {
            // -- FROM NATIONAL WEATHER SERVICE - USES DIGITALFORECASTSOAP.WEBREFERENCE

            // -- VARIABLES
            string _ReturnValue = "";

            // -- PROCESS
            try
            {
                // Raw XML replies from the two service calls below; ParseXML needs both to build
                // the collection.
                string NWS_NDFD_ListLatlonReturn = "";
                string NWS_NDFD_GetLatlonReturn = "";
                // Hour offset and label for the user's zone, taken from the stored state code and
                // time zone; the offset turns the UTC times below into local times.
                double UserTimeZone_Offset = Utility_TimeZone_Offset_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone);
                string UserTimeZone_Tag = Utility_TimeZone_Tag_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone, false);
                string beginDate;
                string endDate = "";

                DigitalForecast.DigitalForecastData NWS_NDFD_Weather_Collection;
                DateTime dtNWSUpdateTime, dtNWSDayTime, dtNWSNightTime;
                string sNWSUpdateTime;
                bool keepChecking;
                bool Need_TodayIntro;
                bool Need_Key;
                bool Need_TonightIntro;
                int iHoursPerSegment;

                string strWeatherString;
                string strWeatherConditions;
                string strSkyConditions;
                string strPOPConditions;
                string endingCondition;
                string tempConditions;

                int iArraySize;
                int iNextDay;
                int iNextNight;
                int iNextHourlyRow;
                int iNextSegment;
                int iNextCondition;

                // -- ADD NWS NDFD WEATHER - LOCAL FORECAST - COMPOSITE
                beginDate = "";
                endDate = "";
                // The update start time plus the zone offset gives local time. Its two-digit
                // 24-hour value chooses the request window below.
                var dtLocalTime = m_dtUpdateStart;
                dtLocalTime = dtLocalTime.AddHours(UserTimeZone_Offset);
                int iUpdateHour = int.Parse(dtLocalTime.ToString("HH"));
                // From midnight up to 2:59 local time no forecast is built, and the empty result
                // is returned at once.
                if (iUpdateHour < 3) // -- LESS THAN 3 A.M., JUST WAIT FOR NEXT UPDATE
                {
                    return _ReturnValue;
                }
                else if (iUpdateHour >= 18) // -- MORE THAN 6 P.M.
                {
                    // From 18:00 on, the window starts at midnight of the next local day. For
                    // example, 20:00 local gives a start of 00:00 the following day.
                    beginDate = dtLocalTime.AddDays(1).ToString("yyyy-MM-ddT00:00");
                }
                else
                {
                    // From 03:00 to 17:59 the window starts at noon of the current local day,
                    // whatever the minute.
                    beginDate = dtLocalTime.ToString("yyyy-MM-ddT12:00");
                }
                // The window ends twelve days after the local time, on the same hour. For example,
                // 10:00 local ends at 10:00 twelve days later.
                endDate = dtLocalTime.AddDays(12).ToString("yyyy-MM-ddTHH:00");
                // Turns on every element wanted in the time-series reply, including max/min,
                // hourly temperature, 12-hour precipitation probability, sky cover, wind speed and
                // direction, and weather.
                m_wsNWS_WeatherParams.maxt = true;
                m_wsNWS_WeatherParams.mint = true;
                m_wsNWS_WeatherParams.temp = true;
                m_wsNWS_WeatherParams.dew = true;
                m_wsNWS_WeatherParams.pop12 = true;
                m_wsNWS_WeatherParams.qpf = true;
                m_wsNWS_WeatherParams.sky = true;
                m_wsNWS_WeatherParams.snow = true;
                m_wsNWS_WeatherParams.wspd = true;
                m_wsNWS_WeatherParams.wdir = true;
                m_wsNWS_WeatherParams.wx = true;
                // Each service call may wait up to 30 seconds before it fails into the catch
                // below.
                m_oNWS_NDFD.Timeout = 30000; // # MILLISECONDS
                try
                {
                    // The time-series call returns the hourly and 12-hourly element series for the
                    // window, in English units ("e").
                    NWS_NDFD_ListLatlonReturn = m_oNWS_NDFD.NDFDgen(decimal.Parse(m_sLocation_UnitedStates_Latitude), decimal.Parse(m_sLocation_UnitedStates_Longitude), "time-series", DateTime.Parse(beginDate), DateTime.Parse(endDate), "e", m_wsNWS_WeatherParams);
                    // The by-day call starts from the current clock time shifted into local time,
                    // not from the update start time. It asks for 12 days in 12-hourly periods.
                    dtLocalTime = System.DateTime.Now.ToUniversalTime();
                    dtLocalTime = dtLocalTime.AddHours(UserTimeZone_Offset);
                    NWS_NDFD_GetLatlonReturn = m_oNWS_NDFD.NDFDgenByDay(decimal.Parse(m_sLocation_UnitedStates_Latitude), decimal.Parse(m_sLocation_UnitedStates_Longitude), dtLocalTime, "12", "e", "12 hourly");
                }
                catch (Exception exc)
                {
                    // Either call failing increments the NDFD error count and rewrites the error
                    // text with a plural when needed. For example, a count of 1 gives "1 NWS NDFD
                    // data retrieval error" and 2 gives "2 NWS NDFD data retrieval errors". The
                    // URL is also added to the bad-sites list.
                    Program.HandleTheError("UPDATER - Locations_UnitedStates_Weather_NWS_NDFD_LocalForecast_Download", exc, false);
                    m_iUpdateErrorCount_NDFD += 1;
                    m_sUpdateError_NDFD = m_iUpdateErrorCount_NDFD.ToString() + " NWS NDFD data retrieval error" + (m_iUpdateErrorCount_NDFD != 1 ? "s" : "");
                    Utility_AddToBadSitesList(m_oNWS_NDFD.Url);
                    return "";
                }
                try
                {
                    // A parse failure is handled the same way as a fetch failure, so both feed the
                    // same error count.
                    NWS_NDFD_Weather_Collection = oDigitalForecast.ParseXML(NWS_NDFD_ListLatlonReturn, NWS_NDFD_GetLatlonReturn);
                }
                catch (Exception exc)
                {
                    Program.HandleTheError("UPDATER - Locations_UnitedStates_Weather_NWS_NDFD_LocalForecast_Download", exc, false);
                    m_iUpdateErrorCount_NDFD += 1;
                    m_sUpdateError_NDFD = m_iUpdateErrorCount_NDFD.ToString() + " NWS NDFD data retrieval error" + (m_iUpdateErrorCount_NDFD != 1 ? "s" : "");
                    Utility_AddToBadSitesList(m_oNWS_NDFD.Url);
                    return "";
                }
                // The retrieval time is turned to UTC and then shifted by the zone offset. The
                // header line shows it with the weekday, month, day, year, 12-hour time and zone
                // label.
                dtNWSUpdateTime = NWS_NDFD_Weather_Collection.RetrievedDateTime.ToUniversalTime();
                dtNWSUpdateTime = dtNWSUpdateTime.AddHours(UserTimeZone_Offset);
                sNWSUpdateTime = dtNWSUpdateTime.ToString("dddd, MMMM d yyyy") + " - " + dtNWSUpdateTime.ToString("h:mm tt ") + UserTimeZone_Tag;
                _ReturnValue += Program.g_LF + "National Weather Service - National Digital Forecast Database" + Program.g_LF + "Updated: " + sNWSUpdateTime + Program.g_LF + "Location: " + m_sLocation_UnitedStates_LocationName + Program.g_LF + Program.g_LF;

                // The first named day and night periods decide whether the forecast opens with a
                // daytime or a nighttime segment.
                dtNWSDayTime = NWS_NDFD_Weather_Collection.DayName_Days[0].TimeValue;
                dtNWSNightTime = NWS_NDFD_Weather_Collection.DayName_Nights[0].TimeValue;
                Need_TodayIntro = false;
                Need_Key = true;
                Need_TonightIntro = false;
                keepChecking = true;
                // Hourly averages are only built for segments whose first hourly row is below 36.
                // With four rows per segment, that covers segments 0 through 8.
                iHoursPerSegment = 36;

                strWeatherString = "";
                strWeatherConditions = "";
                strSkyConditions = "";
                strPOPConditions = "";
                endingCondition = "";
                tempConditions = "";

                iArraySize = 0;
                iNextDay = 0;
                iNextNight = 0;
                iNextHourlyRow = 0;
                iNextSegment = 0;
                iNextCondition = 0;

                // When DateTimeDiff in minutes between the first night and first day times is
                // positive, the text opens with a night segment. keepChecking then stays false for
                // the rest of the loop.
                if (Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, dtNWSNightTime, dtNWSDayTime) > 0)
                {
                    Need_Key = false;
                    Need_TonightIntro = true;
                    keepChecking = false;
                }

                // One pass runs for each named day and night period. The flag logic at the end of
                // the loop makes the passes alternate between the two lists.
                iArraySize = NWS_NDFD_Weather_Collection.DayName_Days.Length + NWS_NDFD_Weather_Collection.DayName_Nights.Length;
                for (int i = 0; i <= iArraySize - 1; i++)
                {
                    strWeatherString = "";
                    // Need_Key marks a daytime pass, read from DayName_Days[iNextDay]. Otherwise
                    // the pass reads DayName_Nights[iNextNight].
                    if (Need_Key)
                    {
                        strWeatherString = NWS_NDFD_Weather_Collection.DayName_Days[iNextDay].Description + "... ";
                    }
                    else
                    {
                        strWeatherString = NWS_NDFD_Weather_Collection.DayName_Nights[iNextNight].Description + "... ";
                    }
                    // Period names may arrive in lower case, so each weekday name is capitalised
                    // within the label.
                    strWeatherString = strWeatherString.Replace("sunday", "Sunday");
                    strWeatherString = strWeatherString.Replace("monday", "Monday");
                    strWeatherString = strWeatherString.Replace("tuesday", "Tuesday");
                    strWeatherString = strWeatherString.Replace("wednesday", "Wednesday");
                    strWeatherString = strWeatherString.Replace("thursday", "Thursday");
                    strWeatherString = strWeatherString.Replace("friday", "Friday");
                    strWeatherString = strWeatherString.Replace("saturday", "Saturday");
                    // The first label is replaced outright. If the text opens by day, the first
                    // pass reads "Today... ", Need_TodayIntro stays false, and the second pass
                    // becomes "Tonight... ". If it opens by night, only the first pass becomes
                    // "Tonight... ".
                    if (!Need_TodayIntro)
                    {
                        if (keepChecking & Need_Key)
                        {
                            strWeatherString = "Today... ";
                        }
                        else
                        {
                            strWeatherString = "Tonight... ";
                            Need_TodayIntro = true;
                        }
                    }
                    // Each segment uses four consecutive hourly rows starting at i*4. The
                    // precipitation probability is read at index i.
                    iNextHourlyRow = i * 4;
                    iNextSegment = i;
                    strWeatherConditions = null;
                    strSkyConditions = null;
                    try
                    {
                        // iNextCondition only advances after a successful read. Once the list runs
                        // out, the exception goes to the outer catch, and that segment and every
                        // later one read "Clear".
                        strWeatherConditions = NWS_NDFD_Weather_Collection.WeatherConditions[iNextCondition].Description;
                        iNextCondition += 1;
                        if (strWeatherConditions != null)
                        {
                            int iPercent = NWS_NDFD_Weather_Collection.PrecipProbability[iNextSegment].Percent;
                            // At 64 percent or less, a "likely", "slight chance" or "chance of"
                            // wording is lowercased and stripped, then rebuilt from the percent.
                            // For example, "Rain Likely" at 40 percent becomes "Chance of rain",
                            // and at 10 percent becomes "Slight chance of rain". Text without
                            // those phrases keeps its case.
                            if (iPercent <= 64)
                            {
                                bool blnFoundChance = false;
                                if (strWeatherConditions.ToUpper().Contains(" LIKELY"))
                                {
                                    strWeatherConditions = strWeatherConditions.ToLower();
                                    strWeatherConditions = strWeatherConditions.Replace(" likely", "");
                                    blnFoundChance = true;
                                }
                                else if (strWeatherConditions.ToUpper().Contains("SLIGHT CHANCE "))
                                {
                                    strWeatherConditions = strWeatherConditions.ToLower();
                                    strWeatherConditions = strWeatherConditions.Replace("slight chance ", "");
                                    blnFoundChance = true;
                                }
                                else if (strWeatherConditions.ToUpper().Contains("CHANCE OF "))
                                {
                                    strWeatherConditions = strWeatherConditions.ToLower();
                                    strWeatherConditions = strWeatherConditions.Replace("chance of ", "");
                                    blnFoundChance = true;
                                }
                                if (blnFoundChance)
                                {
                                    if (iPercent <= 14)
                                    {
                                        strWeatherConditions = "Slight chance of " + strWeatherConditions;
                                    }
                                    else
                                    {
                                        strWeatherConditions = "Chance of " + strWeatherConditions;
                                    }
                                }
                            }
                            // The short form "tstm" in the description is spelled out in full.
                            strWeatherConditions = strWeatherConditions.Replace("tstm", "thunderstorm");
                            strWeatherString += strWeatherConditions;
                        }
                        else
                        {
                            // With no weather description, the sky text comes from the mean of
                            // four hourly cloud-cover percents for a day or night pass. Past the
                            // 36-row limit, or if a row is missing, it falls back to "Clear".
                            if (iNextHourlyRow < iHoursPerSegment)
                            {
                                try
                                {
                                    // The four percents are summed and divided by 4, then rounded.
                                    // For example, 20, 30, 40 and 55 sum to 145, and 36.25 rounds
                                    // to 36.
                                    int iCloudCover = (NWS_NDFD_Weather_Collection.CloudCover[iNextHourlyRow].Percent + NWS_NDFD_Weather_Collection.CloudCover[iNextHourlyRow + 1].Percent + NWS_NDFD_Weather_Collection.CloudCover[iNextHourlyRow + 2].Percent + NWS_NDFD_Weather_Collection.CloudCover[iNextHourlyRow + 3].Percent);
                                    iCloudCover = (int)Math.Round(iCloudCover / (double)4);
                                    strSkyConditions = oDigitalForecast.GetDescription_CloudCoverage(Need_Key, iCloudCover);
                                }
                                catch
                                {
                                    strSkyConditions = "Clear";
                                }
                            }
                            else
                            {
                                strSkyConditions = "Clear";
                            }
                            if (strSkyConditions != null)
                            {
                                strWeatherString += strSkyConditions;
                            }
                        }
                    }
                    catch
                    {
                        // Any failure while reading conditions or sky cover leaves the segment
                        // saying "Clear" and skips the precipitation rewording above.
                        strWeatherString += "Clear";
                    }
                    strPOPConditions = oDigitalForecast.GetDescription_PrecipProbabilityPercent(NWS_NDFD_Weather_Collection.PrecipProbability[iNextSegment].Percent);
                    // A null description or exactly "100 percent" adds no precipitation text.
                    if (strPOPConditions == null | strPOPConditions == "100 percent") // SKIP 100 PERCENT
                    {
                        strPOPConditions = "";
                    }
                    else if (strWeatherConditions != null) // -- WEATHER IS SHOWING
                    {
                        // Wording that already says "chance" gets the percent joined with " is ".
                        // Other weather gets " with a ... chance of precipitation", plus " likely"
                        // for rain, showers or snow at 70 to 94 percent.
                        if (strWeatherConditions.ToUpper().Contains("CHANCE")) // -- THE "CHANCE OF" TEXT IS ACCOMPANIED BY THE PERCENTAGE, SO PLACE "IS" IN BETWEEN
                        {
                            strPOPConditions = " is " + strPOPConditions;
                        }
                        else // -- ADD THE "... WITH A XX PERCENT CHANCE OF PRECIPITATION" TEXT
                        {
                            string strPOPConditions_Likely = "";
                            // -- IF THE PRECIP PERCENTAGE CHANCE IS BETWEEN 70% AND 94%, AND IT IS RAIN, SHOWERS OR SNOW - ADD THE WORD LIKELY
                            if ((strWeatherConditions.ToUpper().Contains("RAIN") | strWeatherConditions.ToUpper().Contains("SHOWERS") | strWeatherConditions.ToUpper().Contains("SNOW")) & !strWeatherConditions.ToUpper().Contains("LIKELY") & NWS_NDFD_Weather_Collection.PrecipProbability[iNextSegment].Percent >= 70 & NWS_NDFD_Weather_Collection.PrecipProbability[iNextSegment].Percent <= 94)
                            {
                                strPOPConditions_Likely = " likely";
                            }
                            strPOPConditions = strPOPConditions_Likely + " with a " + strPOPConditions + " chance of precipitation";
                        }
                    }
                    else if (strSkyConditions != null) // -- ONLY CLOUDS SHOWING
                    {
                        // Sky-only text gets the same " with a ... chance of precipitation" tail.
                        strPOPConditions = " with a " + strPOPConditions + " chance of precipitation";
                    }
                    else
                    {
                        // Neither weather nor sky text was set here, so the percent follows the
                        // label directly, as in the "Clear" fallback from the catch.
                        strPOPConditions = strPOPConditions + " chance of precipitation";
                    }
                    strWeatherString += strPOPConditions;
                    // A segment whose text still ends with the label's "... " gets no extra
                    // period. Every other segment is closed with ". " before the temperature.
                    if (Program.SubString_Right(strWeatherString, 4) != "... ")
                    {
                        strWeatherString += ". ";
                    }
                    // The four-row hourly temperature mean stays 0 past the 36-row limit or when a
                    // row is missing. An average of exactly 0 therefore also gives the "around"
                    // wording below.
                    int iAverageTemp = 0;
                    try
                    {
                        // Only the Metric_Only setting gives Celsius; every other setting gives
                        // Fahrenheit.
                        if (iNextHourlyRow < iHoursPerSegment)
                        {
                            // Metric means Celsius. Any other value means Fahrenheit.
                            if (USER.Application_Reports_MeasurementUnits == USER.enumMeasurementUnits.Metric_Only)
                            {
                                iAverageTemp = (NWS_NDFD_Weather_Collection.TempPoint[iNextHourlyRow].Celsius + NWS_NDFD_Weather_Collection.TempPoint[iNextHourlyRow + 1].Celsius + NWS_NDFD_Weather_Collection.TempPoint[iNextHourlyRow + 2].Celsius + NWS_NDFD_Weather_Collection.TempPoint[iNextHourlyRow + 3].Celsius);
                            }
                            else
                            {
                                iAverageTemp = (NWS_NDFD_Weather_Collection.TempPoint[iNextHourlyRow].Fahrenheit + NWS_NDFD_Weather_Collection.TempPoint[iNextHourlyRow + 1].Fahrenheit + NWS_NDFD_Weather_Collection.TempPoint[iNextHourlyRow + 2].Fahrenheit + NWS_NDFD_Weather_Collection.TempPoint[iNextHourlyRow + 3].Fahrenheit);
                            }
                            iAverageTemp = (int)Math.Round(iAverageTemp / (double)4);
                        }
                    }
                    catch
                    {
                        iAverageTemp = 0;
                    }
                    // A day pass compares the average with TempHigh[iNextDay]. For example, an
                    // average of 78 against a high of 85 gives "Highs 78 to 85", while an average
                    // of 85 or more gives "Highs around 85".
                    if (Need_Key)
                    {
                        int iHighLow = USER.Application_Reports_MeasurementUnits == USER.enumMeasurementUnits.Metric_Only ? NWS_NDFD_Weather_Collection.TempHigh[iNextDay].Celsius : NWS_NDFD_Weather_Collection.TempHigh[iNextDay].Fahrenheit;
                        if (iAverageTemp != 0 && iAverageTemp < iHighLow)
                        {
                            tempConditions = "Highs " + iAverageTemp.ToString() + " to " + iHighLow.ToString();
                        }
                        else
                        {
                            tempConditions = "Highs around " + iHighLow.ToString();
                        }
                    }
                    else
                    {
                        int iHighLow = USER.Application_Reports_MeasurementUnits == USER.enumMeasurementUnits.Metric_Only ? NWS_NDFD_Weather_Collection.TempLow[iNextNight].Celsius : NWS_NDFD_Weather_Collection.TempLow[iNextNight].Fahrenheit;
                        // A night pass puts the low first. For example, a low of 55 and an average
                        // of 61 give "Lows 55 to 61".
                        if (iAverageTemp != 0 && iAverageTemp > iHighLow)
                        {
                            tempConditions = "Lows " + iHighLow.ToString() + " to " + iAverageTemp.ToString();
                        }
                        else
                        {
                            tempConditions = "Lows around " + iHighLow.ToString();
                        }
                    }
                    // The unit mark follows with a space, as in " °F. ". The heat check below
                    // depends on that exact spacing.
                    strWeatherString = strWeatherString + tempConditions + " " + "°" + (USER.Application_Reports_MeasurementUnits == USER.enumMeasurementUnits.Metric_Only ? "C" : "F") + ". ";
                    if (iNextHourlyRow < iHoursPerSegment)
                    {
                        try
                        {
                            endingCondition = null;
                            // Wind speed is the rounded mean of four hourly knot values.
                            int iWindSpeed = (NWS_NDFD_Weather_Collection.Wind[iNextHourlyRow].Knots + NWS_NDFD_Weather_Collection.Wind[iNextHourlyRow + 1].Knots + NWS_NDFD_Weather_Collection.Wind[iNextHourlyRow + 2].Knots + NWS_NDFD_Weather_Collection.Wind[iNextHourlyRow + 3].Knots);
                            iWindSpeed = (int)Math.Round(iWindSpeed / (double)4);
                            double dWindSin = 0, dWindCos = 0;
                            // Direction is a circular mean: the sines and cosines of the four
                            // bearings are summed and Atan2 takes the angle. For example, 350,
                            // 350, 10 and 10 give 0 rather than the plain average of 180.
                            for (int w = 0; w < 4; w++)
                            {
                                double dWindRad = NWS_NDFD_Weather_Collection.Wind[iNextHourlyRow + w].Direction * Math.PI / 180.0;
                                dWindSin += Math.Sin(dWindRad);
                                dWindCos += Math.Cos(dWindRad);
                            }
                            // Adding 360 and taking the remainder maps Atan2's -180 to 180 range
                            // onto 0 to 359. For example, -10 becomes 350.
                            int iWindDirection = ((int)Math.Round(Math.Atan2(dWindSin, dWindCos) * 180.0 / Math.PI) + 360) % 360;
                            endingCondition = oDigitalForecast.GetDescription_Winds(iWindSpeed, iWindDirection);
                        }
                        catch
                        {
                            endingCondition = null;
                        }
                        if (endingCondition != null)
                        {
                            strWeatherString = strWeatherString + endingCondition + ".";
                        }
                    }
                    // After trimming, every segment is made to end with a period.
                    strWeatherString = strWeatherString.Trim();
                    if (Program.SubString_Right(strWeatherString, 1) != ".")
                    {
                        strWeatherString += ".";
                    }
                    // Night segments are detected by "night" in the label or by "Lows ". Only the
                    // first matching sunny or hot wording is swapped for a clear or cloudy one.
                    if (strWeatherString.Contains("night") | strWeatherString.Contains("Lows "))
                    {
                        if (strWeatherString.Contains("Hot"))
                        {
                            strWeatherString = strWeatherString.Replace("Hot", "Clear");
                        }
                        else if (strWeatherString.Contains("hot"))
                        {
                            strWeatherString = strWeatherString.Replace("hot", "clear");
                        }
                        else if (strWeatherString.Contains("Sunny"))
                        {
                            strWeatherString = strWeatherString.Replace("Sunny", "Clear");
                        }
                        else if (strWeatherString.Contains("Mostly sunny"))
                        {
                            strWeatherString = strWeatherString.Replace("Mostly sunny", "Mostly clear");
                        }
                        else if (strWeatherString.Contains("Partly sunny"))
                        {
                            strWeatherString = strWeatherString.Replace("Partly sunny", "Partly cloudy");
                        }
                        else if (strWeatherString.Contains("sunny"))
                        {
                            strWeatherString = strWeatherString.Replace("sunny", "clear");
                        }
                    }
                    else if (strWeatherString.Contains("Highs "))
                    {
                        // Day segments take the text after "Highs ". For a range, only the part
                        // after " to " is kept, so "Highs 80 to 97 °F" yields "97 °F".
                        string strExtractTemp = Program.SubString_ExtractPiece(strWeatherString, "Highs ", ".", true);
                        if (strExtractTemp.Contains("around "))
                        {
                            strExtractTemp = strExtractTemp.Replace("around ", "");
                        }
                        else
                        {
                            strExtractTemp = Program.SubString_ExtractPiece(strExtractTemp, " to ", "", true);
                        }
                        double dHighTemp = 0;
                        // A Celsius figure is converted to Fahrenheit first, so the thresholds
                        // below are always in Fahrenheit. A parse failure here goes to the outer
                        // catch and empties the whole result.
                        if (strExtractTemp.Contains(" °C"))
                        {
                            dHighTemp = double.Parse(Utility_Convert_CelsiusToFahrenheit(strExtractTemp.Replace(" °C", "")));
                        }
                        else if (strExtractTemp.Contains(" °F"))
                        {
                            dHighTemp = double.Parse(strExtractTemp.Replace(" °F", ""));
                        }
                        // At 105 or above, sky words become "Extremely hot"; at 100 or above,
                        // "Very hot"; at 95 or above, "Hot".
                        if (dHighTemp >= 105)
                        {
                            strWeatherString = strWeatherString.Replace("Hot", "Extremely hot");
                            // "Mostly clear" and "Mostly sunny" are replaced before "Clear" and
                            // "Sunny". This keeps the whole phrase from turning into "Mostly
                            // Extremely hot".
                            strWeatherString = strWeatherString.Replace("Mostly clear", "Extremely hot");
                            strWeatherString = strWeatherString.Replace("Clear", "Extremely hot");
                            strWeatherString = strWeatherString.Replace("Mostly sunny", "Extremely hot");
                            strWeatherString = strWeatherString.Replace("Sunny", "Extremely hot");
                        }
                        else if (dHighTemp >= 100)
                        {
                            strWeatherString = strWeatherString.Replace("Hot", "Very hot");
                            strWeatherString = strWeatherString.Replace("Mostly clear", "Very hot");
                            strWeatherString = strWeatherString.Replace("Clear", "Very hot");
                            strWeatherString = strWeatherString.Replace("Mostly sunny", "Very hot");
                            strWeatherString = strWeatherString.Replace("Sunny", "Very hot");
                        }
                        else if (dHighTemp >= 95)
                        {
                            strWeatherString = strWeatherString.Replace("Mostly clear", "Hot");
                            strWeatherString = strWeatherString.Replace("Clear", "Hot");
                            strWeatherString = strWeatherString.Replace("Mostly sunny", "Hot");
                            strWeatherString = strWeatherString.Replace("Sunny", "Hot");
                        }
                    }
                    // Each finished segment is added to the result as its own paragraph, followed
                    // by a blank line.
                    _ReturnValue += strWeatherString.Trim() + Program.g_LF + Program.g_LF;
                    // After a day pass the day index advances; after a night pass the night index
                    // advances. When opening by day, keepChecking true makes the next pass a
                    // night. When opening by night, the next pass is a day.
                    if (Need_Key)
                    {
                        Need_Key = false;
                        iNextDay += 1;
                        if (keepChecking)
                        {
                            Need_TonightIntro = true;
                        }
                    }
                    else if (Need_TonightIntro)
                    {
                        Need_TonightIntro = false;
                        iNextNight += 1;
                        if (!keepChecking)
                        {
                            Need_Key = true;
                        }
                    }
                    // If neither flag is set after those steps, the pass that follows is restored.
                    // keepChecking true re-arms a day, and false re-arms a night, which keeps the
                    // day/night alternation going.
                    if (!Need_Key & !Need_TonightIntro)
                    {
                        if (keepChecking)
                        {
                            Need_Key = true;
                        }
                        else
                        {
                            Need_TonightIntro = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception not caught above, such as an index past the end of an array,
                // discards the text built so far and returns an empty string.
                Program.HandleTheError("UPDATER - Locations_UnitedStates_Weather_NWS_NDFD_LocalForecast_Download", exc, false);
                _ReturnValue = "";
            }

            // -- RETURN
            return _ReturnValue;

        }// -- Locations_UnitedStates_Weather_NWS_NDFD_LocalForecast_Download


    }


}
