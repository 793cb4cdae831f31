/*
 * Turns the alert data cached in USER into short display text and picks an icon resource name for
 * each kind of alert. Get_AlertIcon_Filename maps an alert title to an image name by keyword. Each
 * Get_AlertInfo_* method reads one USER data string, walks its records, and returns a headline and
 * a location joined by '|'. That string is empty when nothing matches (Tropical can also return
 * null). The methods only read USER, hold no state between calls, and send any exception to
 * Program.HandleTheError, so a failure returns whatever text had been built so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EarthAlerts
{
	internal static partial class UPDATER
	{
		/// <summary>
		/// Builds the name "EarthAlerts.app_images.&lt;image&gt;.&lt;ext&gt;" from keyword tests on
		/// the alert title. The tests run top to bottom and the first match wins, so the order of
		/// the branches decides the icon when a title holds several keywords. A null title throws
		/// on ToUpper and is not caught here.
		/// </summary>
		public static string Get_AlertIcon_Filename(string sAlertName, bool bReturnTaskbarIconFilename)
		{
			// Upper-casing makes every keyword test below case-insensitive.
			sAlertName = sAlertName.ToUpper();

			string fileName = "EarthAlerts.app_images.";
			// An empty title or the "update available" notice is not an alert. It gets the
			// application image, with a separate idle image when the taskbar icon is wanted.
			if (sAlertName.Length == 0 || sAlertName.Contains("UPDATE AVAILABLE"))
			{
				fileName += bReturnTaskbarIconFilename ? "Application_Status_Idle" : "Application_Main";
			}
			else if (sAlertName.Contains("911") | sAlertName.Contains("CIVIL") | sAlertName.Contains("EMERGENCY") | sAlertName.Contains("EVACUATION") | sAlertName.Contains("HAZARDOUS MATERIALS") | sAlertName.Contains("LAW ENFORCEMENT") | sAlertName.Contains("MESSAGE") | sAlertName.Contains("NUCLEAR") | sAlertName.Contains("RADIOLOGICAL") | sAlertName.Contains("SHELTER") | sAlertName.Contains("TERROR"))
			{
				// This group is tested before all the weather groups, so any title holding one of
				// these words, even "MESSAGE", gets the emergency icon whatever else it says.
				fileName += "Alert_Emergency";
			}
			else if (sAlertName.Contains("EARTHQUAKE"))
			{
				fileName += "Alert_Earthquake";
			}
			else if (sAlertName.Contains("TSUNAMI"))
			{
				fileName += "Alert_Tsunami";
			}
			else if (sAlertName.Contains("ASHFALL") | sAlertName.Contains("VOLCAN"))
			{
				fileName += "Alert_Volcano";
			}
			else if (sAlertName.Contains("TROPICAL") | sAlertName.Contains("HURRICANE") | sAlertName.Contains("TYPHOON") | sAlertName.Contains("REMNANTS OF "))
			{
				// This runs before the WIND test, so "Hurricane Force Wind Warning" gets the
				// tropical icon, not the wind icon.
				fileName += "Alert_Tropical";
			}
			else if (sAlertName.Contains("LANDSLIDE"))
			{
				fileName += "Alert_Landslide";
			}
			else if (sAlertName.Contains("FIRE") | sAlertName.Contains("RED FLAG"))
			{
				// "Red Flag Warning" holds no "FIRE", so it is matched by its own phrase.
				fileName += "Alert_Fire";
			}
			else if (sAlertName.Contains("AIR") | sAlertName.Contains("SMOKE"))
			{
				// These are plain substring tests, so "AIR" also matches inside longer words. "Air
				// Quality Alert" lands here.
				fileName += "Alert_Weather_Air";
			}
			else if (sAlertName.Contains("AVALANCHE"))
			{
				fileName += "Alert_Weather_Avalanche";
			}
			else if (sAlertName.Contains("BLIZZARD"))
			{
				fileName += "Alert_Weather_Blizzard";
			}
			else if (sAlertName.Contains("COLD"))
			{
				fileName += "Alert_Weather_Cold";
			}
			else if (sAlertName.Contains("DUST"))
			{
				fileName += "Alert_Weather_Dust";
			}
			else if (sAlertName.Contains("FLOOD"))
			{
				fileName += "Alert_Weather_Flood";
			}
			else if (sAlertName.Contains("FOG"))
			{
				// FOG is tested before FREEZ, so "Freezing Fog Advisory" gets the fog icon.
				fileName += "Alert_Weather_Fog";
			}
			else if (sAlertName.Contains("GALE") | sAlertName.Contains("MARINE") | sAlertName.Contains("SEAS") | sAlertName.Contains("SMALL CRAFT"))
			{
				fileName += "Alert_Weather_Marine";
			}
			else if (sAlertName.Contains("SLEET"))
			{
				fileName += "Alert_Weather_Sleet";
			}
			else if (sAlertName.Contains("SNOW") | sAlertName.Contains("WINTER"))
			{
				// BLIZZARD is tested earlier, so only non-blizzard winter titles such as "Winter
				// Storm Warning" reach this branch.
				fileName += "Alert_Weather_Snow";
			}
			else if (sAlertName.Contains("FREEZ") | sAlertName.Contains("FROST") | sAlertName.Contains("ICE"))
			{
				// "ICE" is a bare substring, so any title containing those three letters that got
				// past the earlier tests ends up here.
				fileName += "Alert_Weather_Freeze";
			}
			else if (sAlertName.Contains("HEAT"))
			{
				fileName += "Alert_Weather_Heat";
			}
			else if (sAlertName.Contains("SURF"))
			{
				fileName += "Alert_Weather_Surf";
			}
			else if (sAlertName.Contains("THUNDER"))
			{
				fileName += "Alert_Weather_Thunderstorm";
			}
			else if (sAlertName.Contains("TORNADO"))
			{
				fileName += "Alert_Weather_Tornado";
			}
			else if (sAlertName.Contains("WIND"))
			{
				fileName += "Alert_Weather_Wind";
			}
			else
			{
				// Any title with no known keyword falls back to the general weather image.
				fileName += "Alert_Weather_General";
			}

			// The taskbar wants an .ico resource and every other use takes the .png of the same
			// image.
			fileName += bReturnTaskbarIconFilename ? ".ico" : ".png";

			return fileName;
		}

		/// <summary>
		/// Returns "&lt;Tsunami level&gt;|&lt;area&gt;" for the global tsunami alert level. The
		/// headline is set from the level first. Then the SUMMARY blocks are scanned for the first
		/// one naming that same level, and its area text is appended. If no block matches, the
		/// headline alone (with its trailing '|') is returned.
		/// </summary>
		public static string Get_AlertInfo_Tsunami()
		{
			string sReturn = "";

			try
			{
				// A level outside these four leaves the headline empty. The scan below then never
				// sets bAreaFound and ends by returning "".
				switch (USER.Data_Global_Tsunami_AlertLevel)
				{
					case Program.enumAlertLevel_Tsunami.Alert_Warning:
						{
							sReturn = "Tsunami Warning|";
							break;
						}

					case Program.enumAlertLevel_Tsunami.Alert_Watch:
						{
							sReturn = "Tsunami Watch|";
							break;
						}

					case Program.enumAlertLevel_Tsunami.Alert_Advisory:
						{
							sReturn = "Tsunami Advisory|";
							break;
						}

					case Program.enumAlertLevel_Tsunami.Alert_InformationStatement:
						{
							sReturn = "Tsunami Information Statement|";
							break;
						}
				}

				// bAreaFound is never reset because the loop exits as soon as it is set.
				bool bAreaFound = false;
				string sSummaryThis = null;
				string sAreaText = "";
				string sTsunamiWork = USER.Data_Global_Tsunami;

				while (true)
				{
					// Each pass takes the next SUMMARY block, which runs from "SUMMARY:" plus a
					// tab up to a blank line.
					sSummaryThis = Program.SubString_ExtractPiece(sTsunamiWork, "SUMMARY:" + Program.g_TAB, Program.g_LF + Program.g_LF, false);
					// No summary left means no block matched the level, so the headline-only
					// string is returned.
					if (sSummaryThis.Length == 0)
						return sReturn;
					// Removing the block from the working copy is what moves the loop forward.
					// Replace drops every identical copy, so duplicate blocks are seen only once.
					sTsunamiWork = sTsunamiWork.Replace(sSummaryThis, "");
					sSummaryThis = sSummaryThis.Replace("SUMMARY:" + Program.g_TAB, "");

					// The level phrase must follow a tab in the block. For example, a Watch level
					// matches a block containing "\tTSUNAMI WATCH", and the test ignores case.
					switch (USER.Data_Global_Tsunami_AlertLevel)
					{
						case Program.enumAlertLevel_Tsunami.Alert_Warning:
							{
								if (sSummaryThis.ToUpper().Contains(Program.g_TAB + "TSUNAMI WARNING"))
									bAreaFound = true;
								break;
							}

						case Program.enumAlertLevel_Tsunami.Alert_Watch:
							{
								if (sSummaryThis.ToUpper().Contains(Program.g_TAB + "TSUNAMI WATCH"))
									bAreaFound = true;
								break;
							}

						case Program.enumAlertLevel_Tsunami.Alert_Advisory:
							{
								if (sSummaryThis.ToUpper().Contains(Program.g_TAB + "TSUNAMI ADVISORY"))
									bAreaFound = true;
								break;
							}

						case Program.enumAlertLevel_Tsunami.Alert_InformationStatement:
							{
								if (sSummaryThis.ToUpper().Contains(Program.g_TAB + "TSUNAMI INFORMATION STATEMENT"))
									bAreaFound = true;
								break;
							}
					}

					if (bAreaFound)
						break;
				}

				// The area is the text after " for the " up to the end of the block, with tabs and
				// line feeds stripped so it fits on one line.
				sAreaText = Program.SubString_ExtractPiece(sSummaryThis, " for the ", "", true);
				sAreaText = sAreaText.Replace(Program.g_TAB, "");
				sAreaText = sAreaText.Replace(Program.g_LF, "");

				if (sAreaText.Length > 0)
				{
					// This long Atlantic phrase is swapped for a short fixed label so the location
					// stays compact.
					if (sAreaText.Contains("U.S. and Canadian Atlantic coastal regions"))
						sAreaText = "Gulf of Mexico, US/Canada Atl. coasts, PR/VI";
					sReturn += sAreaText;
				}
				else
				{
					// A matching block with no " for the " phrase still yields a result, marked as
					// an unknown location.
					sReturn += "- Location unknown -";
				}
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_AlertInfo_Tsunami", ex, false);
			}

			return sReturn;
		}

		/// <summary>
		/// Returns "Earthquake: Magnitude &lt;m&gt;|&lt;region&gt;" for the quake named in the
		/// alert header of the chosen data source. iLocation indexes Locations_Global or
		/// Locations_UnitedStates and is ignored for Overview_Global. An out-of-range index throws
		/// and is routed to the error handler.
		/// </summary>
		public static string Get_AlertInfo_Earthquake(int iLocation, Program.enumAlertGrouping oAlertGrouping)
		{
			string sReturn = "";

			try
			{
				string sDataEarthquake = "";
				string sEarthquakeAlert = "";
				string sMagnitude = "";
				string sRegion = "";

				// Any other grouping leaves the data empty, so no event ID is found and "" is
				// returned.
				switch (oAlertGrouping)
				{
					case Program.enumAlertGrouping.Overview_Global:
						{
							sDataEarthquake = USER.Data_Global_Earthquake;
							break;
						}

					case Program.enumAlertGrouping.Locations_Global:
						{
							sDataEarthquake = USER.Locations_Global[iLocation].Data_Earthquake;
							break;
						}

					case Program.enumAlertGrouping.Locations_UnitedStates:
						{
							sDataEarthquake = USER.Locations_UnitedStates[iLocation].Data_Earthquake;
							break;
						}
				}

				// The header line gives the event ID of the quake being alerted on. Without it the
				// method returns "".
				sEarthquakeAlert = Program.SubString_ExtractPiece(sDataEarthquake, "*** Earthquake Alert: Event ID ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
				if (sEarthquakeAlert.Length > 0)
				{
					// Records are separated by "___". The first record whose text contains the
					// event ID supplies the magnitude and region.
					List<string> quakesArr = System.Text.RegularExpressions.Regex.Split(sDataEarthquake, "___").ToList();

					foreach (string quake in quakesArr)
					{
						if (quake.Contains(sEarthquakeAlert))
						{
							sMagnitude = Program.SubString_ExtractPiece(quake, "MAGNITUDE:" + Program.g_TAB, Program.g_LF, true);
							sReturn = "Earthquake: Magnitude " + sMagnitude + "|";
							sRegion = Program.SubString_ExtractPiece(quake, "REGION:" + Program.g_TAB, Program.g_LF, true);
							if (sRegion.Length > 0)
							{
								// A region longer than 40 characters is cut to the part after its
								// last ", ". For "Offshore of some long coastal district name,
								// Country", the comma-space split leaves " Country", which is then
								// padded and trimmed to "Country".
								if (sRegion.Length > 40)
								{
									int iFind = sRegion.LastIndexOf(", ");
									if (iFind != -1)
									{
										iFind += 1;
										sRegion = Program.SubString_Right(sRegion, sRegion.Length - iFind);
									}
									// The padding guarantees at least 40 characters before the cut
									// to 40. Trim then removes the padding and the space left in
									// front of the kept part.
									sRegion += new string(' ', 40);
									sRegion = Program.SubString_Left(sRegion, 40).Trim();
								}

								sReturn += sRegion;
							}
							else
							{
								// A record with no REGION line still reports its magnitude, with
								// the location marked unknown.
								sReturn += "- Location unknown -";
							}
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_AlertInfo_Earthquake", ex, false);
			}

			return sReturn;
		}

		/// <summary>
		/// Returns "Volcano: &lt;headline&gt;|&lt;location&gt;" for the first volcano record that
		/// matches the alert rule. The flag picks the United States data and its level rule, or the
		/// global data, where only records marked as new activity count. Returns "" when no record
		/// matches.
		/// </summary>
		public static string Get_AlertInfo_Volcano(bool bIsUnitedStatesVolcano)
		{
			// This constant is compared with bIsUnitedStatesVolcano in the United States branch,
			// where the parameter is already true.
			const bool g_bDisableNUSAlerts = true;

			string sReturn = "";

			try
			{
				bool bAlertFound = false;
				string sDataVolcano = "";
				string sOneAlert = null;
				string sAlertText = "";
				string sLocationText = "";

				sDataVolcano = bIsUnitedStatesVolcano ? USER.Data_UnitedStates_Volcano : USER.Data_Global_Volcano;

				while (true)
				{
					// Records are taken from a line feed up to "___", with "___" added back. When
					// nothing is left the result is just "___", which ends the loop.
					sOneAlert = Program.SubString_ExtractPiece(sDataVolcano, Program.g_LF, "___", false) + "___";
					if (sOneAlert == "___")
					{
						break;
					}
					// Removing the record, and any identical copy, from the working text moves the
					// loop to the next record.
					sDataVolcano = sDataVolcano.Replace(sOneAlert, "");

					if (!bIsUnitedStatesVolcano)
					{
						if (sOneAlert.Contains("*** ALERT LEVEL = NEW ACTIVITY ***"))
						{
							bAlertFound = true;
						}
					}
					else
					{
						if (bIsUnitedStatesVolcano == g_bDisableNUSAlerts)
						{
							string sAlertLevel = "";
							string sColorCode = "";
							// The current United States level gives the level word and aviation
							// colour expected in a matching record. Other levels leave both
							// expected values empty.
							switch (USER.Data_UnitedStates_Volcano_AlertLevel)
							{
								case Program.enumAlertLevel_Volcano_UnitedStates.Alert_WarningRed:
									{
										sAlertLevel = "WARNING";
										sColorCode = "RED";
										break;
									}

								case Program.enumAlertLevel_Volcano_UnitedStates.Alert_WatchOrange:
									{
										sAlertLevel = "WATCH";
										sColorCode = "ORANGE";
										break;
									}

								case Program.enumAlertLevel_Volcano_UnitedStates.Alert_AdvisoryYellow:
									{
										sAlertLevel = "ADVISORY";
										sColorCode = "YELLOW";
										break;
									}
							}

							// A record matches if either its "Volcano Alert Level" or its
							// "Aviation Color Code" line equals the expected value. For a WATCH
							// level, a record with "Aviation Color Code = ORANGE" matches even if
							// its alert-level line differs.
							if (sAlertLevel == Program.SubString_ExtractPiece(sOneAlert, "Volcano Alert Level = ", Program.g_LF, true) | sColorCode == Program.SubString_ExtractPiece(sOneAlert, "Aviation Color Code = ", Program.g_LF, true))
							{
								bAlertFound = true;
							}
						}
					}

					if (bAlertFound)
					{
						// The headline is the text after the record's first line feed up to the
						// first blank line.
						sAlertText = Program.SubString_ExtractPiece(sOneAlert, Program.g_LF, Program.g_LF + Program.g_LF, true);
						sLocationText = Program.SubString_ExtractPiece(sOneAlert, "LOCATION:" + Program.g_TAB, Program.g_LF, true);

						if (bIsUnitedStatesVolcano)
						{
							// United States locations get the country appended, except locations
							// naming the Northern Mariana Islands.
							if (!sLocationText.Contains("Northern Mariana Islands"))
							{
								sLocationText += ", United States";
							}
						}
						else
						{
							if (sLocationText.Length > 0)
							{
								// Global locations over 40 characters keep only the part after the
								// last ", ". This uses the same pad-then-cut-to-40 steps as the
								// earthquake region.
								if (sLocationText.Length > 40)
								{
									int iFind = sLocationText.LastIndexOf(", ");
									if (iFind >= 0)
									{
										iFind += 1;
										sLocationText = Program.SubString_Right(sLocationText, sLocationText.Length - iFind);
									}
									sLocationText += new string(' ', 40);
									sLocationText = Program.SubString_Left(sLocationText, 40).Trim();
								}
							}
						}

						break;
					}

					if (sAlertText.Length > 0)
					{
						break;
					}
				}

				// The result is built only after a match, so a scan that finds nothing returns "".
				if (sAlertText.Length > 0)
				{
					sReturn = "Volcano: " + sAlertText + "|";
					if (sLocationText.Length > 0)
					{
						sReturn += sLocationText;
					}
					else
					{
						sReturn += "- Location unknown -";
					}
				}
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_AlertInfo_Volcano", ex, false);
			}

			return sReturn;
		}

		/// <summary>
		/// Returns "&lt;storm name&gt;[ (Category n)]|&lt;location&gt;" for the first tropical
		/// cyclone whose strength equals the global alert level. Returns "" when the records run
		/// out, and null when the level is not one of the seven strengths.
		/// </summary>
		public static string Get_AlertInfo_Tropical()
		{
			string sReturn = "";

			try
			{
				string sDataCyclone = "";
				string sCycloneAlert = null;
				string sCycloneThis = null;
				string sCycloneName = null;
				string sCycloneStrength = null;
				string sCycloneLocation = null;

				sDataCyclone = USER.Data_Global_Tropical_Cyclone;

				while (true)
				{
					// The last record may have no trailing "___", so it is taken to the end of the
					// text instead.
					if (sDataCyclone.IndexOf("___") == -1)
					{
						sCycloneAlert = Program.SubString_ExtractPiece(sDataCyclone, Program.g_LF, "", false);
					}
					else
					{
						sCycloneAlert = Program.SubString_ExtractPiece(sDataCyclone, Program.g_LF, "___", false) + "___";
					}
					// An empty piece or a bare "___" means every record has been checked without a
					// match.
					if (sCycloneAlert.Length == 0 | sCycloneAlert == "___")
					{
						return sReturn;
					}
					// Replace removes this record and any identical copy, so the next pass sees
					// the following record.
					sDataCyclone = sDataCyclone.Replace(sCycloneAlert, "");

					// Name and strength are each the text under their "*** ... ***" header, up to
					// a blank line.
					sCycloneName = Program.SubString_ExtractPiece(sCycloneAlert, "*** Storm Name ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
					sCycloneStrength = Program.SubString_ExtractPiece(sCycloneAlert, "*** Storm Strength ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
					bool bFoundTropicalCyclone = false;
					// The strength must equal the level's text exactly. For example, the Category
					// 3 level matches only a record whose strength is "Category 3".
					switch (USER.Data_Global_Tropical_Cyclone_AlertLevel)
					{
						case Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory5:
							{
								if (sCycloneStrength == "Category 5")
								{
									bFoundTropicalCyclone = true;
								}
								break;
							}

						case Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory4:
							{
								if (sCycloneStrength == "Category 4")
								{
									bFoundTropicalCyclone = true;
								}
								break;
							}

						case Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory3:
							{
								if (sCycloneStrength == "Category 3")
								{
									bFoundTropicalCyclone = true;
								}
								break;
							}

						case Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory2:
							{
								if (sCycloneStrength == "Category 2")
								{
									bFoundTropicalCyclone = true;
								}
								break;
							}

						case Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory1:
							{
								if (sCycloneStrength == "Category 1")
								{
									bFoundTropicalCyclone = true;
								}
								break;
							}

						case Program.enumAlertLevel_TropicalCyclone.Alert_TropicalStorm:
							{
								if (sCycloneStrength == "Tropical Storm")
								{
									bFoundTropicalCyclone = true;
								}
								break;
							}

						case Program.enumAlertLevel_TropicalCyclone.Alert_TropicalDepression:
							{
								if (sCycloneStrength == "Tropical Depression")
								{
									bFoundTropicalCyclone = true;
								}
								break;
							}

						default:
							{
								// An unknown level stops the scan at once and returns null rather
								// than "", so callers must handle both.
								return null;
							}
					}

					if (bFoundTropicalCyclone)
					{
						break;
					}
				}

				// Only hurricane-style strengths get the bracketed suffix. For a name "Alpha" and
				// strength "Category 4" this gives "Alpha (Category 4)", while a "Tropical Storm"
				// record gives just "Alpha".
				sCycloneThis = sCycloneName + (sCycloneStrength.Contains("Category") ? " (" + sCycloneStrength + ")" : "");

				sCycloneThis += "|";
				// The location comes from the "Storm Location" block. When that block is missing,
				// the location is marked unknown.
				sCycloneLocation = Program.SubString_ExtractPiece(sCycloneAlert, "*** Storm Location ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
				if (sCycloneLocation.Length > 0)
				{
					sCycloneThis += sCycloneLocation;
				}
				else
				{
					sCycloneThis += "- Location unknown -";
				}

				sReturn = sCycloneThis;
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_AlertInfo_Tropical", ex, false);
			}

			return sReturn;
		}

		/// <summary>
		/// Returns "&lt;SPC watch headline&gt;|&lt;location&gt;" for the United States severe
		/// weather level. Only tornado and severe thunderstorm watches look up a location. "Other"
		/// gives "SPC Weather Watch|", and any other level gives "|".
		/// </summary>
		public static string Get_AlertInfo_SPC_SevereWeather()
		{
			string sReturn = "";

			try
			{
				string sLocationText = "";
				string sSevereWeatherWatch = USER.Data_UnitedStates_SevereWeather_Watch;
				string sSevereWeatherCode = "";

				// The search code is the same text as the headline. For the Other level it stays
				// empty, which skips the location lookup below.
				if (USER.Data_UnitedStates_SevereWeather_AlertLevel == Program.enumAlertLevel_SevereWeatherWatch.Alert_Tornado)
				{
					sReturn = "SPC Tornado Watch";
					sSevereWeatherCode = "SPC Tornado Watch";
				}
				else if (USER.Data_UnitedStates_SevereWeather_AlertLevel == Program.enumAlertLevel_SevereWeatherWatch.Alert_SevereThunderstorm)
				{
					sReturn = "SPC Severe Thunderstorm Watch";
					sSevereWeatherCode = "SPC Severe Thunderstorm Watch";
				}
				else if (USER.Data_UnitedStates_SevereWeather_AlertLevel == Program.enumAlertLevel_SevereWeatherWatch.Alert_Other)
				{
					sReturn = "SPC Weather Watch";
				}

				if (sSevereWeatherCode.Length > 0)
				{
					if (sSevereWeatherWatch.Contains("___"))
					{
						// Putting a line feed in front of the code means only a watch title at the
						// start of a line is matched. The watch text then runs to the next "___",
						// or to the end when there are no separators.
						sSevereWeatherWatch = Program.SubString_ExtractPiece(sSevereWeatherWatch, Program.g_LF + sSevereWeatherCode, "___", false);
					}
					else
					{
						sSevereWeatherWatch = Program.SubString_ExtractPiece(sSevereWeatherWatch, Program.g_LF + sSevereWeatherCode, "", false);
					}

					// The location is the line right after "FOR PORTIONS OF". A watch without that
					// phrase is labelled "United States".
					sLocationText = Program.SubString_ExtractPiece(sSevereWeatherWatch, "FOR PORTIONS OF" + Program.g_LF, Program.g_LF, true);
					if (sLocationText.Length > 0)
					{
						// ToTitleCase leaves all-capital words unchanged, so the text is
						// lower-cased first. The small words are then put back in lower case.
						// "NORTH TEXAS AND PARTS OF OKLAHOMA" becomes "North Texas and Parts of
						// Oklahoma".
						sLocationText = sLocationText.ToLower();
						sLocationText = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(sLocationText);
						sLocationText = sLocationText.Replace(" And ", " and ");
						sLocationText = sLocationText.Replace(" Of ", " of ");
						sLocationText = sLocationText.Replace("In The ", "In the ");
						sLocationText = sLocationText.Replace("Near The ", "Near the ");
						sLocationText = sLocationText.Replace("On The ", "On the ");
					}
					else
					{
						sLocationText = "United States";
					}
				}

				// A level with no code keeps an empty location, so the result still has its '|'
				// separator.
				sReturn = sReturn + "|" + sLocationText;
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_AlertInfo_SPC_SevereWeather", ex, false);
			}

			return sReturn;
		}

		/// <summary>
		/// Returns "Landslide Hazard|&lt;location&gt;". The location comes from the landslide
		/// SUMMARY when one is present and falls back to "United States".
		/// </summary>
		public static string Get_AlertInfo_Landslide()
		{
			string sReturn = "";

			try
			{
				string sHeadline = null;
				// These defaults are returned unchanged when the landslide data is empty or has no
				// " in " or " for " phrase.
				string sLocation = "United States";
				string sDataLandslide = null;
				string sSlide = null;

				sHeadline = "Landslide Hazard";
				sDataLandslide = USER.Data_UnitedStates_Landslide;

				if (sDataLandslide.Length > 0)
				{
					// Only the SUMMARY text up to the first blank line is searched for a place
					// phrase.
					sDataLandslide = Program.SubString_ExtractPiece(sDataLandslide, "SUMMARY:", Program.g_LF + Program.g_LF, true);

					// " in " is tried first and " for " only if it finds nothing. The place is
					// then everything after the phrase to the end of the summary.
					string sFindTerm = " in ";
					sSlide = Program.SubString_ExtractPiece(sDataLandslide, sFindTerm, "", true);
					if (sSlide.Length == 0)
					{
						sFindTerm = " for ";
						sSlide = Program.SubString_ExtractPiece(sDataLandslide, sFindTerm, "", true);
					}

					if (sSlide.Length > 0)
					{
						// Line breaks become spaces and double spaces are halved in one pass, so a
						// run of three or more spaces can leave some doubles.
						sSlide = sSlide.Replace(Program.g_LF, " ");
						sSlide = sSlide.Replace("  ", " ");

						// Text from " and the " onward is dropped, so only the first place named
						// is kept.
						if (sSlide.Contains(" and the "))
						{
							sSlide = Program.SubString_Left(sSlide, sSlide.IndexOf(" and the "));
						}

						// Only the first letter is capitalized. "southern hills" becomes "Southern
						// hills".
						sLocation = Program.SubString_Left(sSlide, 1).ToUpper() + Program.SubString_Right(sSlide, sSlide.Length - 1);
					}

					// A location over 40 characters is cut to 40 and trimmed, with no ellipsis
					// added.
					if (sLocation.Length > 40)
					{
						sLocation += new string(' ', 40);
						sLocation = Program.SubString_Left(sLocation, 40).Trim();
					}

				}

				sReturn = sHeadline + "|" + sLocation;
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_AlertInfo_Landslide", ex, false);
			}

			return sReturn;
		}

		/// <summary>
		/// Returns "&lt;alert name&gt;|&lt;area, state code&gt;" for the alert that sets a United
		/// States location's current NWS level. A location with no weather alerts gives "". An
		/// index outside Locations_UnitedStates throws and is routed to the error handler.
		/// </summary>
		public static string Get_AlertInfo_NWS(int iLocation)
		{
			string sReturn = "";

			try
			{
				string sNWSDataDetail = "";

				if (USER.Locations_UnitedStates[iLocation].Data_Weather_Count > 0)
				{
					sNWSDataDetail = USER.Locations_UnitedStates[iLocation].Data_Weather_Alert;
					// The alert names sit on the line after "--->", separated by '|'. Split always
					// returns at least one element, so index 0 below exists even when that line is
					// empty.
					string[] sAlertNames = Program.SubString_ExtractPiece(sNWSDataDetail, "--->", Program.g_LF, true).Split('|');

					string sAlertName = "";

					int iAlertLevel = USER.Locations_UnitedStates[iLocation].Data_Weather_AlertLevel;

					// Every branch below runs the same loop with its own level. The effect is to
					// pick the first name that
					// Get_Locations_UnitedStates_Weather_AlertLevelFromName classifies at the
					// location's stored level. A stored level not listed here leaves the name
					// empty.
					if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Emergency)
					{
						// EMERGENCY
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Emergency)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Tsunami_WarningWatch)
					{
						// TSUNAMI WARNING - Tsunami Warning, Tsunami Watch (alert level 20)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Tsunami_WarningWatch)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Earthquake_Warning)
					{
						// NWS EARTHQUAKE WARNING - Earthquake Warning (alert level 22)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Earthquake_Warning)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Volcano_Warning)
					{
						// VOLCANO WARNING - Volcano Warning (alert level 18)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Volcano_Warning)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Tornado_Warning)
					{
						// TORNADO WARNING - Tornado Warning (alert level 14)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Tornado_Warning)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Hurricane_Warning)
					{
						// HURRICANE WARNING - Hurricane Warning (alert level 12)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Hurricane_Warning)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Tsunami_Other)
					{
						// TSUNAMI - Everything else (alert level 19)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Tsunami_Other)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Earthquake_Other)
					{
						// EARTHQUAKE - Everything else (alert level 21)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Earthquake_Other)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_TropicalStorm_Warning)
					{
						// TROPICAL STORM WARNING - Tropical Storm Warning (alert level 10)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_TropicalStorm_Warning)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Flood_Warning)
					{
						// FLOOD WARNING - Flood Warning (alert level 8)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Flood_Warning)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Warning)
					{
						// WEATHER WARNING - Dust Storm/Blizzard/Wind Chill/Dense Fog, etc. Warning (alert level 6)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Warning)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Fire_Warning)
					{
						// FIRE WARNING - Red Flag Warning (alert level 16)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Fire_Warning)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Tornado_Other)
					{
						// TORNADO - Everything else (alert level 13)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Tornado_Other)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Hurricane_Other)
					{
						// HURRICANE WARNING - Everything else (alert level 11)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Hurricane_Other)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_TropicalStorm_Other)
					{
						// TROPICAL STORM WARNING - Everything else (alert level 9)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_TropicalStorm_Other)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Weather_ShortTermForecast)
					{
						// WEATHER SHORT TERM FORECAST - Marine Forecast/Beach Forecast/Flood Watch/Dust Storm Advisory/Blizzard Advisory/Wind Chill Advisory/Dense Fog Advisory, etc. (alert level 5)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Weather_ShortTermForecast)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Flood_Other)
					{
						// FLOOD STATEMENT - Flood Statement (alert level 7)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Flood_Other)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Watch)
					{
						// WEATHER WATCH - Tornado Watch/Tsunami Watch/Flood Watch/Dust Storm Watch/Blizzard Watch/Wind Chill Watch/Dense Fog Watch, etc. (alert level 4)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Watch)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Severe)
					{
						// WEATHER SEVERE - Severe Thunderstorm Warning/Watch (alert level 3)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Severe)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Volcano_Other)
					{
						// VOLCANO WARNING - Everything else (alert level 17)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Volcano_Other)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Fire_Other)
					{
						// FIRE WARNING - Everything else (alert level 15)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Fire_Other)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Advisory)
					{
						// WEATHER ADVISORY - Wind Advisory, etc. (alert level 2)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Advisory)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}
					else if (iAlertLevel == (int)Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Statement)
					{
						// WEATHER STATEMENT - Marine Weather Statement, etc. (alert level 1)
						for (int i = 0; i <= sAlertNames.Length - 1; i++)
						{
							if (UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertNames[i]) == Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Statement)
							{
								sAlertName = sAlertNames[i];
								break;
							}
						}
					}

					// If no name maps to the stored level, the first listed name is used so that a
					// headline is still shown.
					if (sAlertName.Length == 0)
					{
						sAlertName = sAlertNames[0];
					}

					// Updated: 3:43 PM PDT 08-22-2017
					// Location: Salt Lake, UT
					string sNWSAreaRAW = Program.SubString_ExtractPiece(Program.SubString_ExtractPiece(sNWSDataDetail, Program.g_LF + sAlertName + Program.g_LF + Program.g_LF, "___", true), "Location: ", Program.g_LF, true);
					// The state code of the configured location is always appended. A raw area
					// "Example County" with code "UT" gives "Example County, UT".
					string sNWSArea = sNWSAreaRAW.Trim() + ", " + USER.Locations_UnitedStates[iLocation].StateCode;
					// The area is padded, cut to 40 characters and trimmed, so longer areas are
					// cut off without an ellipsis.
					sNWSArea += new string(' ', 40);
					sNWSArea = Program.SubString_Left(sNWSArea, 40).Trim();
					sReturn = sAlertName + "|" + sNWSArea;
				}
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_AlertInfo_NWS", ex, false);
			}

			return sReturn;
		}

		/// <summary>
		/// Returns "&lt;incident type&gt;: &lt;headline&gt;[ (NEW)]|&lt;place, state&gt;" for one
		/// fire or other incident record of a United States location. Returns "" when no record
		/// passes the selection rule.
		/// </summary>
		public static string Get_AlertInfo_FireOther(int iLocation)
		{
			string sReturn = "";

			try
			{
				string sNWSDataFireOtherDetail = "";
				string sFireOtherAlertName = "";
				string sFireOtherAlertArea = "";

				string sNWSDataFireOther = "";
				string sNWSDataFireOtherLatest = null;
				string sNWSDataFireOtherLatestHeadline = "";
				string sNWSDataFireOtherLatestStarted = "";
				string sNWSDataFireOtherStatus = "";
				string sNWSDataFireOtherUpdated = "";

				sNWSDataFireOther = USER.Locations_UnitedStates[iLocation].Data_FireOther;
				// This is decided across all records at once. If any record is NEW, only NEW
				// records are picked, and ongoing ones are skipped.
				bool bFireOtherIsNew = sNWSDataFireOther.Contains("STATUS:" + Program.g_TAB + "NEW");

				while (true)
				{
					// Records are split on "___". The last one may lack the separator and then
					// runs to the end of the text.
					if (sNWSDataFireOther.Contains("___"))
					{
						sNWSDataFireOtherLatest = Program.SubString_ExtractPiece(sNWSDataFireOther, Program.g_LF, "___", false) + "___";
					}
					else
					{
						sNWSDataFireOtherLatest = Program.SubString_ExtractPiece(sNWSDataFireOther, Program.g_LF, "", false);
					}
					if (sNWSDataFireOtherLatest.Length == 0 | sNWSDataFireOtherLatest == "___")
					{
						return sReturn;
					}
					// Replace removes this record and any identical copy, which moves the loop
					// forward.
					sNWSDataFireOther = sNWSDataFireOther.Replace(sNWSDataFireOtherLatest, "");

					sNWSDataFireOtherStatus = Program.SubString_ExtractPiece(sNWSDataFireOtherLatest, "STATUS:", Program.g_LF + Program.g_LF, false).ToUpper();
					sNWSDataFireOtherUpdated = Program.SubString_ExtractPiece(sNWSDataFireOtherLatest, "UPDATED:" + Program.g_TAB, Program.g_LF, true).ToUpper();

					// In NEW mode the first record whose status contains NEW is taken. Otherwise
					// the first ONGOING record whose UPDATED line lacks " AGO)" is taken, and
					// records whose update carries an "ago" note are passed over.
					if (bFireOtherIsNew & sNWSDataFireOtherStatus.Contains("NEW"))
					{
						break;
					}
					else if (!bFireOtherIsNew & sNWSDataFireOtherStatus.Contains("ONGOING") & !sNWSDataFireOtherUpdated.Contains(" AGO)"))
					{
						break;
					}
				}

				// The headline is the text after the record's first line feed up to the first
				// blank line.
				sNWSDataFireOtherLatestHeadline = Program.SubString_ExtractPiece(sNWSDataFireOtherLatest, Program.g_LF, Program.g_LF + Program.g_LF, true);
				// The place is the part of the SUMMARY line after " | ". If that separator is
				// missing, the result is whatever the extraction returns for a missing marker.
				string sNWSDataFireOtherLatestLocation = Program.SubString_ExtractPiece(sNWSDataFireOtherLatest, "SUMMARY:" + Program.g_TAB, Program.g_LF, true).Trim();
				sNWSDataFireOtherLatestLocation = Program.SubString_ExtractPiece(sNWSDataFireOtherLatestLocation, " | ", "", true);
				string sLandmarkNameExLocation = "";
				string sLandmarkState = "";
				string locationText = ", ";
				// A place such as "Pine Ridge, Colorado" is split at its last ", ". The state part
				// is upper-cased and swapped for the StateCode of the first entry in oStates whose
				// upper-cased name contains it. An unmatched state stays in capitals.
				if (sNWSDataFireOtherLatestLocation.Contains(locationText))
				{
					sLandmarkNameExLocation = Program.SubString_Left(sNWSDataFireOtherLatestLocation, sNWSDataFireOtherLatestLocation.LastIndexOf(locationText)).Trim();
					sLandmarkState = Program.SubString_ExtractPiece(sNWSDataFireOtherLatestLocation, sLandmarkNameExLocation + locationText, "", true).ToUpper();
					// Matching uses Contains, so a short state text can match a longer state name
					// that comes first in oStates.
					foreach (State oState in oStates)
					{
						if (oState.StateName.ToUpper().Contains(sLandmarkState))
						{
							sLandmarkState = oState.StateCode;
							break;
						}
					}
					sNWSDataFireOtherLatestLocation = sLandmarkNameExLocation + ", " + sLandmarkState;
				}
				// A place over 40 characters is cut to 40, trailing spaces are removed and "..."
				// is added, so it can reach 43 characters.
				if (sNWSDataFireOtherLatestLocation.Length > 40)
				{
					sNWSDataFireOtherLatestLocation = Program.SubString_Left(sNWSDataFireOtherLatestLocation, 40).TrimEnd() + "...";
				}

				// The incident type goes in front of the headline, and the NEW mode adds " (NEW)"
				// at the end. The whole line is then cut the same way as the place.
				sNWSDataFireOtherLatestStarted = Program.SubString_ExtractPiece(sNWSDataFireOtherLatest, "Incident Type:" + Program.g_TAB, Program.g_LF, true);
				sNWSDataFireOtherLatestHeadline = sNWSDataFireOtherLatestStarted + ": " + sNWSDataFireOtherLatestHeadline + (bFireOtherIsNew ? " (NEW)" : "");
				if (sNWSDataFireOtherLatestHeadline.Length > 40)
				{
					sNWSDataFireOtherLatestHeadline = Program.SubString_Left(sNWSDataFireOtherLatestHeadline, 40).TrimEnd() + "...";
				}

				sNWSDataFireOtherDetail = sNWSDataFireOtherLatest;
				sFireOtherAlertName = sNWSDataFireOtherLatestHeadline;
				sFireOtherAlertArea = sNWSDataFireOtherLatestLocation;

				// The selected record is not kept past this point. Only the headline and place are
				// returned, joined by '|'.
				sReturn = sFireOtherAlertName + "|" + sFireOtherAlertArea;
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_AlertInfo_FireOther", ex, false);
			}

			return sReturn;
		}
	}
}
