/*
 * Turns downloaded weather text into short display pieces, and builds National Weather Service
 * discussion or outlook reports. The forecast summary splits the stored forecast into at most
 * seven day paragraphs. For each one it asks the component parser for a day label, icon filename,
 * two-line forecast bite and high/low, and appends each to its own pipe-delimited field, so entry
 * n of all four fields describes the same paragraph. The component parser tests uppercase keywords
 * in a fixed order and takes night or day from shared location flags or from the text, and it also
 * accepts whole current-conditions text. The report path downloads a page, cuts the report out
 * between markers, finds its issued line and hands it to the report builder, whose "Issued: "
 * header line is what the expiry check later parses back.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace EarthAlerts
{
    static partial class UPDATER
	{
		//**************************************************************************************************

		private static void Locations_All_Weather_LocalForecast_CreateSummary()
		{
			//
			// **  Examine the downloaded primary location local weather forecast
			// **  and derive the daily forecast summary from it...
			// **
			// ** NOTE: You would think downloading the National Weather Service daily type forecast
			// **  would give us an easy to parse list of five or so days, but they are not always 
			// **  nicely formatted... and I haven't figured out all of the rules on how they deviate
			// **  from a day'ish format... so use some loose rules to find what we can ...

			try {
				// All four summary fields are cleared first, so an unavailable forecast or an
				// early break leaves them empty rather than holding the previous run's values.
				m_sData_Weather_Forecast_Summary_Days = "";
				m_sData_Weather_Forecast_Summary_IconFilenames = "";
				m_sData_Weather_Forecast_Summary_ForecastBites = "";
				m_sData_Weather_Forecast_Summary_HighLowTemps = "";

				int iRetrievedCount = 0;
				// Lowercased here, although the component parser uppercases again; the extra line
				// feed lets the last paragraph end with the period-plus-line-feed end marker.
				string tsRawDataSource = m_sData_Weather_Forecast.ToLower() + Program.g_LF;
				// A day paragraph is taken to start after a blank line and end at the first period
				// followed by a line feed.
				string tsStartMarker = Program.g_LF + Program.g_LF;
				string tsEndMarker = "." + Program.g_LF;
				string tsExtractedData = "";
				if (!tsRawDataSource.Contains("currently unavailable")) {
					while ((true)) {
						tsExtractedData = Program.SubString_ExtractPiece(tsRawDataSource, tsStartMarker, tsEndMarker, true);
						// An empty piece means no further paragraph was found, which ends the
						// loop.
						if (tsExtractedData.Length == 0)
							break;
						tsExtractedData = (tsExtractedData + "."); // ** Won't hurt, and makes provides for the Contains(" today...") etc
						// Each component is appended with a trailing pipe even when it is a
						// default such as ? or Unknown.jpg, so positions stay aligned: two
						// paragraphs give four fields that each hold two pipe-terminated entries.
						m_sData_Weather_Forecast_Summary_Days += Locations_All_Weather_CurrentConditionsLocalForecast_GetComponent(enumLocalForecast_Component.Day, tsExtractedData, false) + "|";
						m_sData_Weather_Forecast_Summary_IconFilenames += Locations_All_Weather_CurrentConditionsLocalForecast_GetComponent(enumLocalForecast_Component.IconFile, tsExtractedData, false) + "|";
						m_sData_Weather_Forecast_Summary_ForecastBites += Locations_All_Weather_CurrentConditionsLocalForecast_GetComponent(enumLocalForecast_Component.ForecastBite, tsExtractedData, false) + "|";
						m_sData_Weather_Forecast_Summary_HighLowTemps += Locations_All_Weather_CurrentConditionsLocalForecast_GetComponent(enumLocalForecast_Component.Temperature, tsExtractedData, false) + "|";
						iRetrievedCount += 1;
						// At most seven paragraphs are summarized.
						if (iRetrievedCount == 7)
							break;
						// Removing the start marker plus the extracted piece makes the next
						// extraction find the following paragraph; every occurrence of that exact
						// text is removed, not only the first.
						tsRawDataSource = tsRawDataSource.Replace(tsStartMarker + tsExtractedData, "");
					}
				}
			} catch (Exception ex) {
				// On any failure the four fields are cleared together, so readers never see partly
				// built, misaligned lists.
				Program.HandleTheError("UPDATER - Locations_All_Weather_LocalForecast_CreateSummary", ex, false);
				m_sData_Weather_Forecast_Summary_Days = "";
				m_sData_Weather_Forecast_Summary_IconFilenames = "";
				m_sData_Weather_Forecast_Summary_ForecastBites = "";
				m_sData_Weather_Forecast_Summary_HighLowTemps = "";
			}
		}

		//**************************************************************************************************

		private static string Locations_All_Weather_CurrentConditionsLocalForecast_GetComponent(enumLocalForecast_Component iWhichComponent, string sRawData, bool bProcessingCurrentConditions)
		{
			//
			// ** Derive one component (day name, temperature, icon filename or short forecast text)
			// ** from a piece of forecast or current conditions text...

			string sComponent = "";
			bool bIsNight = false;
			int iPos = 0;
			string sValue = "";
			string sText = "";
			string sMarker = "";
			string sEndMarker = "";

			// Uppercased so every keyword test below can be written in capitals, whatever case the
			// caller passes.
			sRawData = sRawData.ToUpper();

			// ** Day or night?
			if (bProcessingCurrentConditions) {
				// For current conditions the night flag comes from shared location state: at
				// progress level 0 the processing mode picks the global or United States flag, at
				// 201 and above the United States flag is used, and other levels use the global
				// flag.
				if (m_iUpdateProgressLevel == 0) {
					switch (m_iWeather_CurrentConditions_PrimaryLocation_Processing) {
						case enumWeather_CurrentConditions_PrimaryLocation_Processing.Global:
							bIsNight = m_bLocation_Global_IsNight;
							break;
						case enumWeather_CurrentConditions_PrimaryLocation_Processing.UnitedStates:
							bIsNight = m_bLocation_UnitedStates_IsNight;
							break;
					}
				} else if (m_iUpdateProgressLevel >= 201) {
					bIsNight = m_bLocation_UnitedStates_IsNight;
				} else {
					bIsNight = m_bLocation_Global_IsNight;
				}
			} else if (sRawData.Contains("NIGHT...")) {
				bIsNight = true;
			}

			switch (iWhichComponent) {
				case enumLocalForecast_Component.Day: {
					string sDay;
					// TODAY is tested before TONIGHT, and anywhere in the text, so any paragraph
					// mentioning TODAY is labelled Today.
					if (sRawData.Contains("TODAY")) {
						sDay = "Today";
					} else if (sRawData.Contains("TONIGHT")) {
						sDay = "Tonight";
					} else {
						string sDayNames = "Sun|Mon|Tue|Wed|Thu|Fri|Sat";
						// Otherwise the first three letters are title-cased: MONDAY NIGHT... gives
						// Mon, then Mon night, while THIS AFTERNOON gives Thi, which is not a day
						// name and so becomes Holiday.
						sDay = Program.SubString_Left(sRawData, 1) + Program.SubString_Mid(sRawData, 1, 2).ToLower();
						if (!sDayNames.Contains(sDay)) {
							sDay = "Holiday";
						} else if (bIsNight) {
							sDay += " night";
						}
					}
					sComponent = sDay;
					break;
				}

				case enumLocalForecast_Component.Temperature: {
					string sTemperature = "?";
					if (bIsNight) {
						sTemperature = "Low ?";
						// The period in the marker ties it to the start of a sentence, which is
						// why the caller appends a period to each paragraph. LOWS/HIGHS is
						// preferred so that a stray S is not left at the front of the extracted
						// text.
						sMarker = sRawData.Contains(". LOWS") ? ". LOWS" : ". LOW";
					} else {
						sTemperature = "High ?";
						sMarker = sRawData.Contains(". HIGHS") ? ". HIGHS" : ". HIGH";
					}
					// Takes the rest of that sentence, so LOWS 45 TO 50. gives 45 TO 50, and
					// re-adds the period that the AROUND case uses as its end marker.
					sText = Program.SubString_ExtractPiece(sRawData, sMarker, ".", true) + ".";
					sMarker = " TO ";
					if (sText.Contains(sMarker)) {
						// For a range, nights take the lower figure and days the upper: LOWS 45 TO
						// 50 gives Low 45 and HIGHS 70 TO 75 gives High 75.
						if (bIsNight) {
							sValue = Program.SubString_Left(sText, sText.IndexOf(sMarker)).Trim();
						} else {
							sValue = Program.SubString_ExtractPiece(sText, sMarker, ".", true).Trim();
						}
						sTemperature = sTemperature.Replace("?", sValue);
					} else if (sText.Contains("AROUND")) {
						// When the forecast carries degree signs the value ends at the sign,
						// otherwise at the sentence's period; HIGHS AROUND 60. gives High 60.
						if (sRawData.Contains("°")) {
							sEndMarker = "°";
						} else {
							sEndMarker = ".";
						}
						sValue = Program.SubString_ExtractPiece(sText, "AROUND", sEndMarker, true).Trim();
						sTemperature = sTemperature.Replace("?", sValue);
					}
					// Unit marks are stripped; if no pattern matched, the result stays High ? or
					// Low ?.
					sTemperature = sTemperature.Replace("°", "");
					sTemperature = sTemperature.Replace(" C", "");
					sTemperature = sTemperature.Replace(" F", "");
					sComponent = sTemperature;
					break;
				}

				case enumLocalForecast_Component.IconFile:
				case enumLocalForecast_Component.ForecastBite: {
					string sIconFile = "Unknown.jpg";
					string sForecastBite = "?";
					bool bChance = false;
					bool bChanceLow = false;
					bool bChanceMedium = false;
					bool bChanceHigh = false;
					int iPercent = 0;
					try {
						// Current conditions are matched as a whole, while forecast paragraphs are
						// matched only after the first "... " that follows the day label.
						if (bProcessingCurrentConditions) {
							sText = sRawData;
						} else {
							sText = Program.SubString_ExtractPiece(sRawData, "... ", "", true);
							// Percent signs are normalized so that 40% and 40 PERCENT are read the
							// same way.
							if (sText.Contains("%")) {
								sText = sText.Replace("%", " PERCENT");
							}
							if (sText.Contains(" PERCENT")) {
								try {
									// Reads the three characters before PERCENT, so RAIN 40
									// PERCENT gives 40; unparsable text leaves 0.
									iPercent = int.Parse(Program.SubString_Mid(sText, sText.IndexOf(" PERCENT") - 3, 3).Trim());
								} catch {
									iPercent = 0;
								}
								// Only multiples of 5 from 10 to 100 set a band (10-20 low, 25-60
								// medium, 65-100 high); any other value, including 0, sets none.
								switch (iPercent) {
									case 10:
									case 15:
									case 20:
										bChanceLow = true;
										break;
									case 25:
									case 30:
									case 35:
									case 40:
									case 45:
									case 50:
									case 55:
									case 60:
										bChanceMedium = true;
										break;
									case 65:
									case 70:
									case 75:
									case 80:
									case 85:
									case 90:
									case 95:
									case 100:
										bChanceHigh = true;
										break;
								}
							} else {
								// Without a percentage only the first sentence is kept for
								// matching, unless that sentence uses weak wording such as SLIGHT
								// CHANCE or POSSIBLE. In that case the full text is restored and
								// the chance counts as low.
								sText = Program.SubString_Left(sText, sText.IndexOf("."));
								if (sText.Contains("LOW CHANCE") || sText.Contains("SLIGHT CHANCE") || sText.Contains("SMALL CHANCE") || sText.Contains("POSSIBILITY") || sText.Contains("POSSIBLE")) {
									sText = Program.SubString_ExtractPiece(sRawData, "... ", "", true);
									bChanceLow = true;
								}
							}
							sText = sText.Replace("WATCHING THE TROPICS. ", "");
							// A bare CHANCE with no band set is handled like a low chance by the
							// precipitation step below.
							if (sText.Contains("CHANCE") && !bChanceLow && !bChanceMedium && !bChanceHigh) {
								bChance = true;
							}
						}

						// ** Conditions other than precipitation..
						if (sText.Contains("HURRICANE")) {
							sIconFile = "hurricane";
							sForecastBite = "Hurricane" + Program.g_LF;
						} else if (sText.Contains("TROPICAL STORM")) {
							sIconFile = "tropicalstorm";
							sForecastBite = "Tropical" + Program.g_LF + "Storm";
						} else if (sText.Contains("SNOW GRAIN") || sText.Contains("ICE") || sText.Contains("HAIL")) {
							sIconFile = "icehail";
							if (sText.Contains("HAIL")) {
								sForecastBite = "Hail" + Program.g_LF;
							} else {
								sForecastBite = "Ice" + Program.g_LF;
							}
						} else if (sText.Contains("FUNNEL")) {
							sIconFile = "funnelcloud";
							sForecastBite = "Funnel" + Program.g_LF + "Cloud";
						} else if (sText.Contains("WATERSPOUT") || sText.Contains("WATER SPOUT")) {
							sIconFile = "funnelcloud";
							sForecastBite = "Waterspout" + Program.g_LF;
						} else if (sText.Contains("TORNADO")) {
							sIconFile = "tornado";
							sForecastBite = "Tornado" + Program.g_LF;
						} else if (sText.Contains("EXTREMELY HOT")) {
							sIconFile = "hot";
							sForecastBite = "Extremely" + Program.g_LF + "Hot";
						} else if (sText.Contains("VERY HOT")) {
							sIconFile = "hot";
							sForecastBite = "Very" + Program.g_LF + "Hot";
						} else if (sText.Contains("HOT")) {
							sIconFile = "hot";
							sForecastBite = "Hot" + Program.g_LF;
						} else if (sText.Contains("COLD")) {
							sIconFile = "cold";
							sForecastBite = "Cold" + Program.g_LF;
						} else if (sText.Contains("FOG") && (sText.Contains("DENSE") || sText.Contains("WIDESPREAD"))) {
							sIconFile = "fog";
							sForecastBite = "Dense" + Program.g_LF + "Fog";
						} else if (sText.Contains("FOG")) {
							sIconFile = "fog";
							sForecastBite = "Areas of" + Program.g_LF + "Fog";
						} else if (sText.Contains("BLOWING DUST")) {
							sIconFile = "dust";
							sForecastBite = "Blowing" + Program.g_LF + "Dust";
						} else if (sText.Contains("BLOWING SAND")) {
							sIconFile = "dust";
							sForecastBite = "Blowing" + Program.g_LF + "Sand";
						} else if (sText.Contains("WIND") || sText.Contains("BREEZ") || sText.Contains("GUST")) {
							sIconFile = "wind";
							if (sText.Contains("GUSTY WIND")) {
								sForecastBite = "Gusty" + Program.g_LF + "Winds";
							} else if (sText.Contains("WIND")) {
								sForecastBite = "Windy" + Program.g_LF;
							} else if (sText.Contains("BREEZ")) {
								sForecastBite = "Breezy" + Program.g_LF;
							} else if (sText.Contains("GUST")) {
								sForecastBite = "Gusty" + Program.g_LF;
							}
						} else if (sText.Contains("HAZY") || sText.Contains("HAZE")) {
							sIconFile = "hazy";
							sForecastBite = "Hazy" + Program.g_LF;
						} else if (sText.Contains("MIST")) {
							sIconFile = "mist";
							sForecastBite = "Mist" + Program.g_LF;
						} else if (sText.Contains("SMOKE")) {
							sIconFile = "smoke";
							sForecastBite = "Areas of" + Program.g_LF + "Smoke";
						} else if (sText.Contains("CLOUDS AND SUN") || sText.Contains("DECREASING CLOUD") || sText.Contains("PARTLY CLOUDY") || sText.Contains("SCATTERED CLOUDS") || sText.Contains("SOME CLOUD") || sText.Contains("SOME PASSING CLOUD") || sText.Contains("SUN AND CLOUD") || sText.Contains("SUN WITH CLOUD") || sText.Contains("SUN WITH SOME CLOUD") || sText.Contains("SUNNY AND CLOUD") || sText.Contains("SUNNY WITH CLOUD") || sText.Contains("SUNNY WITH SOME CLOUD") || sText.Contains("SUNSHINE AND CLOUD") || sText.Contains("SUNSHINE WITH CLOUD") || sText.Contains("SUNSHINE WITH SOME CLOUD")) {
							sIconFile = "cloudypartly";
							sForecastBite = "Partly" + Program.g_LF + "Cloudy";
						} else if (sText.Contains("CONSIDERABLE CLOUD") || sText.Contains("CONSIDERABLY CLOUD") || sText.Contains("INCREASING CLOUD") || sText.Contains("INCREASINGLY CLOUD") || sText.Contains("MAINLY CLOUDY") || sText.Contains("MOSTLY CLOUDY")) {
							sIconFile = "cloudymostly";
							sForecastBite = "Mostly" + Program.g_LF + "Cloudy";
						} else if (sText.Contains("CLOUDY")) {
							sIconFile = "cloudy";
							sForecastBite = "Cloudy" + Program.g_LF;
						} else if (sText.Contains("OVERCAST")) {
							sIconFile = "cloudy";
							sForecastBite = "Overcast" + Program.g_LF;
						} else if (sText.Contains("PARTLY SUNNY")) {
							sIconFile = "cloudypartly";
							sForecastBite = "Partly" + Program.g_LF + "Sunny";
						} else if (sText.Contains("FEW CLOUDS") || sText.Contains("FEW PASSING CLOUDS") || sText.Contains("GENERALLY CLEAR") || sText.Contains("MAINLY CLEAR") || sText.Contains("MOSTLY CLEAR") || sText.Contains("MAINLY FAIR") || sText.Contains("MOSTLY FAIR") || sText.Contains("MAINLY FINE") || sText.Contains("MOSTLY FINE")) {
							sIconFile = "clearmostly";
							// Mostly-clear wording reads Mostly Clear at night and Mostly Sunny by
							// day.
							sForecastBite = "Mostly" + Program.g_LF + (bIsNight ? "Clear" : "Sunny");
						} else if (sText.Contains("GENERALLY SUN") || sText.Contains("MAINLY SUN") || sText.Contains("MOSTLY SUN")) {
							sIconFile = "clearmostly";
							sForecastBite = "Mostly" + Program.g_LF + "Sunny";
						} else if (sText.Contains("CLEAR")) {
							sIconFile = "clear";
							sForecastBite = (bIsNight ? "Clear" : "Sunny") + Program.g_LF;
						} else if (sText.Contains("FAIR") || sText.Contains("FINE")) {
							sIconFile = "clear";
							sForecastBite = "Clear" + Program.g_LF;
						} else if (sText.Contains("SUN")) {
							sIconFile = "clear";
							sForecastBite = "Sunny" + Program.g_LF;
						}

						// ** Precipitation..
						bool bPrecipitation = false;
						// A low or bare chance uses Chance of wording only when no other condition
						// was found. Every branch here marks precipitation, ending with a generic
						// Precip.
						if ((bChanceLow || bChance) && sForecastBite == "?") {
							if (sText.Contains("THUNDERSTORM")) {
								sIconFile = "thunderstorms";
								sForecastBite = "Chance of" + Program.g_LF + "T'Storms";
								bPrecipitation = true;
							} else if (sText.Contains("SHOWER") || sText.Contains("SPRINKLE")) {
								if (sText.Contains("SNOW")) {
									sIconFile = "snow";
									sForecastBite = "Snow" + Program.g_LF + "Showers";
								} else {
									sIconFile = "rainshowers";
									sForecastBite = "Rain" + Program.g_LF + "Showers";
								}
								bPrecipitation = true;
							} else if (sText.Contains("RAIN")) {
								sIconFile = "rain";
								sForecastBite = "Chance of" + Program.g_LF + "Rain";
								bPrecipitation = true;
							} else if (sText.Contains("SNOW")) {
								sIconFile = "snow";
								sForecastBite = "Chance of" + Program.g_LF + "Snow";
								bPrecipitation = true;
							} else {
								sIconFile = "precip";
								sForecastBite = "Chance of" + Program.g_LF + "Precip";
								bPrecipitation = true;
							}
							// For the icon name, a chance ending in 5 is rounded up to the next
							// ten: 15 becomes 20, and RAIN text gives rain_chance20.
							if (bPrecipitation && iPercent >= 10) {
								if (Program.SubString_Right(iPercent.ToString(), 1) == "5") {
									iPercent += 5;
								}
								sIconFile = sIconFile + "_chance" + iPercent.ToString();
							}
						} else {
							// Otherwise precipitation keywords override any icon and bite chosen
							// above, so PARTLY CLOUDY WITH RAIN ends up as rain. Where a branch
							// offers it, Chance of wording is used only when the text says CHANCE
							// and the percentage was not in the high band.
							if (sText.Contains("RAIN") && sText.Contains("SNOW")) {
								if (sText.Contains("FREEZING")) {
									sIconFile = "rainsnowfreezing";
									sForecastBite = "Freezing" + Program.g_LF + "Rain/Snow";
								} else {
									sIconFile = "rainsnow";
									sForecastBite = "Mix of" + Program.g_LF + "Rain/Snow";
								}
								bPrecipitation = true;
							} else if (sText.Contains("THUNDERSTORM")) {
								if (sText.Contains("ISOLATED")) {
									sIconFile = "thunderstormsisolated";
									sForecastBite = "Isolated" + Program.g_LF + "T'Storms";
								} else if (sText.Contains("SCATTERED")) {
									sIconFile = "thunderstormsisolated";
									sForecastBite = "Scattered" + Program.g_LF + "T'Storms";
								} else {
									sIconFile = "thunderstorms";
									if (!bChanceHigh && sText.Contains("CHANCE")) {
										sForecastBite = "Chance of" + Program.g_LF + "T'Storms";
									} else {
										sForecastBite = "T'Storms" + Program.g_LF;
									}
								}
								bPrecipitation = true;
							} else if (sText.Contains("DRIZZLE")) {
								sIconFile = bIsNight ? "rain" : "rainlight";
								sForecastBite = "Light" + Program.g_LF + "Rain";
								bPrecipitation = true;
							} else if (sText.Contains("SHOWER")) {
								if (sText.Contains("SNOW")) {
									sIconFile = "snow";
									sForecastBite = "Snow" + Program.g_LF + "Showers";
								} else {
									sIconFile = "rainshowers";
									sForecastBite = "Rain" + Program.g_LF + "Showers";
								}
								bPrecipitation = true;
							} else if (sText.Contains("RAIN")) {
								if (sText.Contains("FREEZING")) {
									sIconFile = "rainfreezing";
									sForecastBite = "Freezing" + Program.g_LF + "Rain";
								} else if (sText.Contains("LIGHT RAIN")) {
									sIconFile = bIsNight ? "rain" : "rainlight";
									sForecastBite = "Light" + Program.g_LF + "Rain";
								} else {
									sIconFile = "rain";
									if (!bChanceHigh && sText.Contains("CHANCE")) {
										sForecastBite = "Chance of" + Program.g_LF + "Rain";
									} else {
										sForecastBite = "Rain" + Program.g_LF;
									}
								}
								bPrecipitation = true;
							} else if (sText.Contains("BLIZZARD") || sText.Contains("BLOWING SNOW")) {
								sIconFile = "snowblizzard";
								if (sText.Contains("BLIZZARD")) {
									if (!bChanceHigh && sText.Contains("CHANCE")) {
										sForecastBite = "Chance of" + Program.g_LF + "Blizzard";
									} else {
										sForecastBite = "Blizzard" + Program.g_LF;
									}
								} else {
									sForecastBite = "Blowing" + Program.g_LF + "Snow";
								}
								bPrecipitation = true;
							} else if (sText.Contains("SNOW")) {
								sIconFile = "snow";
								if (sText.Contains("FLURR")) {
									sForecastBite = "Snow" + Program.g_LF + "Flurries";
								} else if (sText.Contains("LIGHT SNOW")) {
									sForecastBite = "Light" + Program.g_LF + "Snow";
								} else if (!bChanceHigh && sText.Contains("CHANCE")) {
									sForecastBite = "Chance of" + Program.g_LF + "Snow";
								} else {
									sForecastBite = "Snow" + Program.g_LF;
								}
								bPrecipitation = true;
							} else if (sText.Contains("SLEET")) {
								sIconFile = "sleet";
								if (!bChanceHigh && sText.Contains("CHANCE")) {
									sForecastBite = "Chance of" + Program.g_LF + "Sleet";
								} else {
									sForecastBite = "Sleet" + Program.g_LF;
								}
								bPrecipitation = true;
							} else if (sText.Contains("WINTRY MIX")) {
								sIconFile = "rainsnow";
								sForecastBite = "Wintry" + Program.g_LF + "Mix";
								bPrecipitation = true;
							} else if (sText.Contains("PRECIPITATION")) {
								sIconFile = "precip";
								sForecastBite = "Chance of" + Program.g_LF + "Precip";
								bPrecipitation = true;
							}
							// Here the chance suffix is added only for 20 to 70 percent after
							// rounding fives up: 45 percent showers give rainshowers_chance50, and
							// 75 or more gets no suffix.
							if (bPrecipitation && iPercent >= 20 && iPercent <= 70) {
								if (Program.SubString_Right(iPercent.ToString(), 1) == "5") {
									iPercent += 5;
								}
								sIconFile = sIconFile + "_chance" + iPercent.ToString();
							}
						}

						switch (iWhichComponent) {
							case enumLocalForecast_Component.IconFile:
								if (sIconFile != "Unknown.jpg") {
									// Night icons gain _nt, placed before any chance suffix, so
									// rain_chance40 becomes rain_nt_chance40; the names listed
									// below are kept unchanged.
									if (bIsNight) {
										// ** These icons have no night version..
										switch (sIconFile) {
											case "dust":
											case "hazy":
											case "hot":
											case "hurricane":
											case "mist":
											case "precip":
											case "precip_chance10":
											case "precip_chance20":
											case "precip_chance30":
											case "precip_chance40":
											case "precip_chance50":
											case "precip_chance60":
											case "precip_chance70":
											case "rainlight":
											case "tropicalstorm":
												break;
											default:
												if (sIconFile.Contains("_chance")) {
													sIconFile = sIconFile.Replace("_chance", "_nt_chance");
												} else {
													sIconFile += "_nt";
												}
												break;
										}
									}
									// The final name is prefixed and given .jpg, for example
									// Forecast_rain_nt_chance40.jpg; Unknown.jpg is returned
									// without the prefix.
									sIconFile = "Forecast_" + sIconFile + ".jpg";
								}
								break;
							case enumLocalForecast_Component.ForecastBite:
								// Bites are at most two display lines split by a line feed. One
								// without a break gets a break appended, text from a second break
								// on is cut off, and ? is returned as is.
								if (sForecastBite != "?") {
									iPos = sForecastBite.IndexOf(Program.g_LF);
									if (iPos == -1) {
										sForecastBite += Program.g_LF;
									} else {
										iPos = sForecastBite.IndexOf(Program.g_LF, iPos + 1);
										if (iPos >= 0) {
											sForecastBite = Program.SubString_Left(sForecastBite, iPos - 1);
										}
									}
								}
								break;
						}
					} catch {
						// Any failure returns only the default for the requested component.
						if (iWhichComponent == enumLocalForecast_Component.IconFile) {
							sIconFile = "Unknown.jpg";
						} else {
							sForecastBite = "?";
						}
					}
					if (iWhichComponent == enumLocalForecast_Component.IconFile) {
						sComponent = sIconFile;
					} else {
						sComponent = sForecastBite;
					}
					break;
				}
			}
			return sComponent;
		}

		//**************************************************************************************************

		private static string Locations_UnitedStates_Weather_NWS_AFD_HWO_Download(string sURL, string sProductCode, string sProductTitle)
		{
			//
			// ** Download the National Weather Service Area Forecast Discussion or
			// ** Hazardous Weather Outlook and extract the report from the page...

			string sReport = "";
			int iPos;
			string sStartMarker, sEndMarker, sIssuedTimeDate, sExpiresTimeDate, sHTML;
			try {
				sIssuedTimeDate = "";
				sExpiresTimeDate = "";
				// The shared status mode is checked right after the download, so a stopped update
				// or connection problem yields an empty report whatever was returned.
				sHTML = Utility_Download_HTML(sURL, 10, false);
				if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped || m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) {
					return "";
				}
				if (sHTML.ToUpper().IndexOf("CURRENTLY UNAVAILABLE") >= 0 || sHTML.Length == 0) {
					// An unavailable notice or an empty page also yields an empty report.
					return "";
				}
				// Removes one leading space from each line so the line-based markers and scans
				// below match.
				sHTML = sHTML.Replace(Program.g_LF + " ", Program.g_LF);

				string sStateCode = m_sLocation_UnitedStates_StateCode;
				// For the GU, PR and VI state codes the report is taken from the first pre block;
				// elsewhere it starts after the product code, the office code and a blank line.
				if (sStateCode == "GU" || sStateCode == "PR" || sStateCode == "VI") {
					sStartMarker = "<pre>";
				} else {
					sStartMarker = sProductCode + m_sLocation_UnitedStates_WeatherOfficeCode + Program.g_LF + Program.g_LF;
				}
				sEndMarker = "</pre>";
				sReport = Program.SubString_ExtractPiece(sHTML, sStartMarker, sEndMarker, false);
				// If that finds nothing, the report is sought from the office code with a K or P
				// prefix, surrounded by spaces; P is tried only when K is absent.
				if (sReport.Length == 0) {
					sStartMarker = " K" + m_sLocation_UnitedStates_WeatherOfficeCode + " ";
					iPos = sHTML.IndexOf(sStartMarker);
					if (iPos == -1) {
						sStartMarker = " P" + m_sLocation_UnitedStates_WeatherOfficeCode + " ";
						iPos = sHTML.IndexOf(sStartMarker);
					}
					if (iPos >= 0) {
						sReport = Program.SubString_ExtractPiece(sHTML, sStartMarker, sEndMarker, false);
					}
				}

				if (sReport.Length > 0) {
					// The report must contain the product title in capitals, except for GU, or the
					// page is rejected with an empty result.
					if (!sReport.ToUpper().Contains(sProductTitle) && m_sLocation_UnitedStates_StateCode != "GU") {
						return "";
					}
					if (sReport.Contains("National Weather Service")) {
						sStartMarker = "National Weather Service";
					} else {
						sStartMarker = sProductTitle;
					}
					bool bFound;
					string sLine;
					// For the outlook the report is started at the location's zone name when it
					// appears; the uppercased name is compared against the report text as is, so
					// it matches only capitalized text.
					if (sProductCode == m_sProductCode_Weather_HazardousWeatherOutlook) {
						string sZoneName = m_sLocation_UnitedStates_WeatherZoneName.ToUpper();
						if (sReport.IndexOf(sZoneName) >= 0) {
							sStartMarker = sZoneName;
						}
					}
					// The end marker is the end-of-text character, then $$, then &&, taking the
					// first of these that starts a line.
					if (sReport.Contains(Program.g_LF + "\u0003")) {
						sEndMarker = "\u0003";
					} else if (sReport.Contains(Program.g_LF + "$$")) {
						sEndMarker = "$$";
					} else {
						sEndMarker = "&&";
					}
					sReport = Program.SubString_ExtractPiece(sReport, sStartMarker, sEndMarker, false);

					// ** Find the issued time and date line..
					bFound = false;
					sLine = "";
					iPos = 0;
					// This scans line by line for the first line containing " AM " or " PM ",
					// which is taken as the issued time. If no line matches, the loop ends after
					// the last line with bFound left false.
					do {
						int iLineEnd = iPos < sReport.Length ? sReport.IndexOf(Program.g_LF, iPos + 1) : -1;
						if (iLineEnd == -1) {
							iLineEnd = sReport.Length;
						}
						sLine = Program.SubString_Mid(sReport, iPos, iLineEnd - iPos);
						if (sLine.IndexOf(" AM ") >= 0 || sLine.IndexOf(" PM ") >= 0) {
							sIssuedTimeDate = sLine;
							bFound = true;
							break;
						}
						iPos = sReport.IndexOf(Program.g_LF, iPos) + 1;
					} while (!bFound && iPos > 0 && iPos < sReport.Length);
					if (bFound) {
						// Finds the start of the issued line, then keeps the report from the line
						// feed that ends that line, dropping the header and the issued line
						// itself.
						iPos = sReport.LastIndexOf(Program.g_LF, iPos);
						if (iPos >= 0) {
							iPos++;
						} else {
							iPos = 0;
						}
						sReport = Program.SubString_Right(sReport, sReport.Length - sReport.IndexOf(Program.g_LF, iPos));
						// Lines starting with a period lose it, so .SHORT TERM becomes SHORT TERM.
						sReport = sReport.Replace(Program.g_LF + ".", Program.g_LF);
					}
					// When no issued line was found, the report is formatted with its header still
					// in place and the issued text empty.
					sReport = Locations_UnitedStates_Weather_NWS_AFD_HWO_CreateReport(sProductCode, sReport, sIssuedTimeDate, sExpiresTimeDate);
				}
			} catch (Exception ex) {
				// Errors are logged and give an empty report.
				Program.HandleTheError("UPDATER - Locations_UnitedStates_Weather_NWS_AFD_HWO_Retrieve", ex, false);
				sReport = "";
			}
			return sReport;
		}

		//**************************************************************************************************

		private static string Locations_UnitedStates_Weather_NWS_AFD_HWO_CreateReport(string sProductCode, string sForecastDetails, string sIssuedTimeDate, string sExpiresTimeDate)
		{
			//
			// ** Format the extracted report with its title, weather office and issued time..

			string sReport = "";
			// Blank details give an empty report.
			if (sForecastDetails.Trim().Length > 0) {
				try {
					int iPos = 0;
					DateTime dtIssuedTime = DateTime.Now;
					DateTime dtIssuedDate = DateTime.Now;
					// Strips end markers, turns carriage returns into line feeds, drops spaces
					// after a line-ending period and shortens runs of four line feeds to two. This
					// is one pass, so a run of eight becomes four.
					sForecastDetails = sForecastDetails.Replace("$$", "");
					sForecastDetails = sForecastDetails.Replace("&&", "");
					sForecastDetails = sForecastDetails.Replace(Program.g_CR, Program.g_LF);
					sForecastDetails = sForecastDetails.Replace(". " + Program.g_LF, "." + Program.g_LF);
					sForecastDetails = sForecastDetails.Replace(Program.g_LF + Program.g_LF + Program.g_LF + Program.g_LF, Program.g_LF + Program.g_LF);
					try {
						sIssuedTimeDate = sIssuedTimeDate.ToUpper();
						// The issued line is parsed only when it holds an AM or PM time;
						// otherwise, or on any parse error, it reads Unknown.
						if (sIssuedTimeDate.IndexOf(" AM ") >= 0 || sIssuedTimeDate.IndexOf(" PM ") >= 0) {
							sIssuedTimeDate = sIssuedTimeDate.Replace("...UPDATED", "");
							iPos = sIssuedTimeDate.IndexOf(" AM ");
							if (iPos == -1) {
								iPos = sIssuedTimeDate.IndexOf(" PM ");
							}
							if (iPos >= 0) {
								// A one-digit hour with no minutes, such as 9 AM, becomes 9:00 AM.
								// Otherwise the two characters before the space are the minutes,
								// so 945 AM becomes 9:45 AM and 1045 PM becomes 10:45 PM.
								if (iPos == 1) {
									dtIssuedTime = DateTime.Parse(Program.SubString_Left(sIssuedTimeDate, iPos) + ":00" + Program.SubString_Mid(sIssuedTimeDate, iPos, 3));
									iPos -= 2;
								} else {
									iPos -= 2;
									dtIssuedTime = DateTime.Parse(Program.SubString_Left(sIssuedTimeDate, iPos) + ":" + Program.SubString_Mid(sIssuedTimeDate, iPos, 5));
								}
							}
							// The last 11 characters of the line, trimmed, are parsed as the issue
							// date.
							dtIssuedDate = DateTime.Parse(Program.SubString_Right(sIssuedTimeDate, 11).Trim());
							// Written as weekday, month, day and year, a dash, the time and the
							// location's time zone tag; the replacements turn a.m./p.m.
							// designators that some cultures produce into AM/PM.
							sIssuedTimeDate = dtIssuedDate.ToString("dddd, MMMM d yyyy") + " - " + dtIssuedTime.ToString("h:mm tt ") + Utility_TimeZone_Tag_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone, false);
							sIssuedTimeDate = sIssuedTimeDate.Replace(" a.m.", " AM");
							sIssuedTimeDate = sIssuedTimeDate.Replace(" p.m.", " PM");
						} else {
							sIssuedTimeDate = "Unknown";
						}
					} catch {
						sIssuedTimeDate = "Unknown";
					}
					sForecastDetails = Locations_UnitedStates_Weather_NWS_AlertsForecasts_Format(sProductCode, sForecastDetails, "");
					// The header holds the title chosen by product code, the office line and the
					// issued line, followed by the formatted details and trailing blank lines.
					sReport = Program.g_LF + (sProductCode == m_sProductCode_Weather_AreaForecastDiscussion ? "Area Forecast Discussion" : "Hazardous Weather Outlook") + Program.g_LF + Program.g_LF + "National Weather Service - " + m_sLocation_UnitedStates_WeatherOfficeLocation + Program.g_LF;
					if (sIssuedTimeDate.Length > 0) {
						sReport = sReport + "Issued: " + sIssuedTimeDate + Program.g_LF;
					}
					sReport = sReport + Program.g_LF + sForecastDetails + Program.g_LF + Program.g_LF + Program.g_LF + Program.g_LF;
				} catch (Exception ex) {
					Program.HandleTheError("UPDATER - Locations_UnitedStates_Weather_NWS_AFD_HWO_CreateReport", ex, false);
					sReport = "";
				}
			}
			return sReport;
		}

		//**************************************************************************************************

		private static bool Locations_UnitedStates_Weather_NWS_AFD_HWO_IsExpired(string sForecastData)
		{
			//
			// ** A report is considered expired a week after it was issued..

			string sIssued = "";
			try {
				// Reads the text after Issued: up to the line feed, in the form the report builder
				// writes it; an Unknown issue time is never treated as expired.
				sIssued = Program.SubString_ExtractPiece(sForecastData, "Issued: ", Program.g_LF, true);
				if (sIssued.ToUpper().IndexOf("UNKNOWN") >= 0) {
					return false;
				}
				// Joins the date and time with a space and cuts the last four characters, so the
				// zone tag written after the time must fit in them for the parse to succeed.
				sIssued = sIssued.Replace(" - ", " ");
				sIssued = Program.SubString_Left(sIssued, sIssued.Length - 4);
				// The parsed issue time is read as machine-local and converted to UTC before seven
				// days are added.
				DateTime dtExpires = DateTime.Parse(sIssued).ToUniversalTime();
				dtExpires = dtExpires.AddDays(7d);
				double dOffset = Utility_TimeZone_Offset_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone);
				Utility_TimeZone_Tag_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone, false);
				DateTime dtNow = DateTime.Now.ToUniversalTime();
				// The same location offset is added to both times, so it does not change the
				// comparison; the report is expired once now passes the issue time plus seven
				// days.
				dtNow = dtNow.AddHours(dOffset);
				dtExpires = dtExpires.AddHours(dOffset);
				if (DateTime.Compare(dtNow, dtExpires) > 0) {
					return true;
				}
				return false;
			} catch (Exception ex) {
				// Parse or lookup failures are logged and count as not expired, so the report is
				// kept.
				Program.HandleTheError("UPDATER - Locations_UnitedStates_Weather_NWS_AFD_HWO_IsExpired", ex, false);
				return false;
			}
		}
	}

}
