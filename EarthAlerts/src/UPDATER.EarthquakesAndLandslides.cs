/*
 * Builds hazard alert text for the updater's shared static fields from USGS feeds, and tidies NWS
 * product text. The landslide path downloads an RSS feed and falls back to the last good feed when
 * the download fails. It keeps items under 48 hours old that are not cancelled, fetches each
 * item's page for its description, and appends a text block to m_sData_UnitedStates_Landslide. The
 * earthquake path needs m_oFeed_All_Earthquake_USGS to be loaded first. It merges that feed into
 * the previously saved report text, which doubles as the dedupe store keyed by event ID. It then
 * filters, sorts newest first, caps the list and derives an alert level. Each report is a text
 * block ending in "___" plus two line feeds, and the code later parses its labelled lines back
 * out. m_iStatus_CurrentMode and m_dtUpdateStart are shared state read throughout.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel.Syndication;
using System.Linq;
using System.Xml.Serialization;

namespace EarthAlerts
{
	static partial class UPDATER
	{
		#region ===============================================  UNITEDSTATES_LANDSLIDE_USGS  =======================================================

		/// <summary>
		/// Appends to m_sData_UnitedStates_Landslide and raises the count and alert level, but
		/// never clears them, so existing text is kept and used for dedupe. Any exception,
		/// including a GUID that fails to parse, ends the whole pass through the outer handler.
		/// </summary>
		private static void UnitedStates_Landslide_USGS_Download()
		{
			try {
				string sTITLE = "";
				string sGUID = "";
				string sHAZARD = "Landslide Hazard";
				string sISSUEDTO = "U.S. Geological Survey";
				string sSUMMARY = "";
				string sDETAILS = "";
				string sURLMOREINFORMATION = "";
				string sHTML;

				// The stop check comes right after the download, so a stopped or disconnected
				// update returns before the previous-feed cache or the data fields are touched.
				FeedRSS ofeed = Utility_Download_FeedRSS(m_sURL_Landslide_USGS_RSS, 30);
                if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) {
					//Finish
					return;
				}
				
				//If there was a problem downloading the RSS feed, then use the previous feed.
				if (ofeed.ErrorMessage != null || ofeed.Items == null) {
					// The cache below is then assigned either a feed that downloaded cleanly or
					// the old cached value, so it never keeps a failed download.
					ofeed = m_oFeed_UnitedStates_Landslide_USGS_Previous;
				}

				//Save the feed for use in any "problem downloading" situation.
				m_oFeed_UnitedStates_Landslide_USGS_Previous = ofeed;

				//If there was no error downloading the RSS feed, then parse the real data.
				if (ofeed.ErrorMessage == null && ofeed.Items != null) {
					// The mode is checked again for each item because each kept item triggers its
					// own page download, so a stop request takes effect between items.
					foreach (RssItem oRSSItem in ofeed.Items ) {
                        if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) {
							//Finish
							return;
						}

						// Takes the text after "USGS-landslides." in the GUID, which holds the
						// issue timestamp as packed digits.
						sGUID = Program.SubString_ExtractPiece(oRSSItem.Guid, "USGS-landslides.", "", true).Trim();
						if (sGUID.Length > 0) {
							// Reshapes the zero-based pieces into a parseable form:
							// "YYYYMMDD?hhmmss" becomes "YYYY-MM-DD hh:mm:ss", and the ninth
							// character is skipped. The 48-hour test below measures in minutes
							// from this time to m_dtUpdateStart (2880 = 48 × 60).
							sGUID = Program.SubString_Left(sGUID, 4) + "-" + Program.SubString_Mid(sGUID, 4, 2) + "-" + Program.SubString_Mid(sGUID, 6, 2) + " " + Program.SubString_Mid(sGUID, 9, 2) + ":" + Program.SubString_Mid(sGUID, 11, 2) + ":" + Program.SubString_Right(sGUID, 2);

							//If this landslide hazard alert is less than 48 hours old, then process it.
							if (Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, DateTime.Parse(sGUID), m_dtUpdateStart) <= 2880) {
								// sGUID is reused here to hold the display line, so the raw
								// timestamp is not available after this point.
								sGUID = "ISSUED:" + Program.g_TAB + Utility_Format_DateTime("#" + sGUID + "#", Program.enumAlertGrouping.Overview_UnitedStates, true);
								// The summary continues after a line feed and two tabs, so the
								// title lines up under the issuer in the tabbed layout.
								sSUMMARY = "SUMMARY:" + Program.g_TAB + sISSUEDTO + Program.g_LF + Program.g_TAB + Program.g_TAB;

								// The replacements shorten the title, for example "Hazard for the
								// Burned Areas in Region" becomes "Hazard for Region". The
								// "Recently" form is a separate pattern because the first two
								// would not match it.
								sTITLE = oRSSItem.Title.Trim();
								sTITLE = sTITLE.Replace(" for the Burned Areas in ", " for ");
								sTITLE = sTITLE.Replace(" for Burned Areas in ", " for ");
								sTITLE = sTITLE.Replace(" for Recently Burned Areas in ", " for ");

								// Titles containing CANCELED, CANCELLED or DISCONTINUED in any
								// case are skipped entirely, so no block is added and the count is
								// not raised.
								if (!(sTITLE.ToUpper().Contains("CANCELED") | sTITLE.ToUpper().Contains("CANCELLED") | sTITLE.ToUpper().Contains("DISCONTINUED"))) {
									// Wraps long titles after the word that crosses 70 characters.
									// For a 71-character title the second loop stops at index 71,
									// and the test 72 < 71 fails, so the whole title is used
									// unwrapped.
									if (sTITLE.Length > 70) {
										int iI = 0;
										string sNEWSUMMARY = "";
										// Copies exactly the first 70 characters, indexes 0 to 69.
										do {
											sNEWSUMMARY += Program.SubString_Mid(sTITLE, iI, 1);
											iI += 1;
										} while (!(iI == 70));
										// This loop always copies at least index 70, then keeps
										// copying until the next character is a space or the title
										// ends. For example, with 85 characters and a space at
										// index 74, it copies indexes 70 to 73 and stops with iI =
										// 74.
										do {
											sNEWSUMMARY += Program.SubString_Mid(sTITLE, iI, 1);
											iI += 1;
										} while (!(iI + 1 > sTITLE.Length || Program.SubString_Mid(sTITLE, iI, 1) == " "));
										
										// Continuing that example, 75 < 85, so line one holds
										// indexes 0 to 73 and the trimmed remainder, indexes 74 to
										// 84, goes on a second indented line.
										if (iI + 1 < sTITLE.Length) {
											sSUMMARY = sSUMMARY + sNEWSUMMARY + Program.g_LF + Program.g_TAB + Program.g_TAB + Program.SubString_Right(sTITLE, sTITLE.Length - iI).Trim();
										} else {
											sSUMMARY += sTITLE;
										}
									} else {
										sSUMMARY += sTITLE;
									}

									// Fetches the item's linked page; its description element
									// becomes the DETAILS body.
									sHTML = Utility_Download_HTML(oRSSItem.Link.Trim(), 10, true);

									// If the page has no description, the block still gets the
									// "DETAILS:" prefix and blank lines, so two such items produce
									// identical text and the check below keeps only the first.
									sDETAILS = "DETAILS:" + Program.g_TAB + Program.g_LF + Program.g_LF + Program.SubString_ExtractPiece(sHTML, "<description>", "</description>", true);

									sURLMOREINFORMATION = "More information on this landslide hazard:" + Program.g_LF + Program.g_LF + oRSSItem.Link.Trim() + Program.g_LF;

									// Dedupe works on the whole DETAILS text against everything
									// already accumulated, so repeated update passes do not append
									// or count the same alert twice.
									if (m_sData_UnitedStates_Landslide.IndexOf(sDETAILS) < 0) {
										// The block ends with "___", the separator the rest of the
										// report text uses between alerts.
										m_sData_UnitedStates_Landslide = m_sData_UnitedStates_Landslide + Program.g_LF + sHAZARD + Program.g_LF + Program.g_LF + sSUMMARY + Program.g_LF + Program.g_LF + sGUID + Program.g_LF + Program.g_LF + sDETAILS + Program.g_LF + Program.g_LF + Program.g_LF + sURLMOREINFORMATION + Program.g_LF + "___";
										m_iData_UnitedStates_Landslide_Count += 1;
									}
								}
							}
						}
					}
				}

				//If there are one or more alerts, set the alert level.
				if (m_iData_UnitedStates_Landslide_Count > 0 && m_sData_UnitedStates_Landslide.Length > 0) {
					// The level is only ever raised to Alert here; a pass that finds nothing
					// leaves any earlier level unchanged.
					m_iData_UnitedStates_Landslide_AlertLevel = Program.enumAlertLevel_Landslide.Alert;
				}
			} catch (Exception ex) {
				// The error label reads "..._Retrieve", so log searches for this method must use
				// that text.
				Program.HandleTheError("UPDATER - UnitedStates_Landslide_USGS_Retrieve", ex);
			}
		}
		#endregion

		#region ================================  LOCATIONS_UNITEDSTATES_WEATHER_NWS  =======================================================
		/// <summary>
		/// Tidies NWS product text into paragraphs separated by blank lines, with capitalized
		/// paragraph and sentence starts. It returns "" for blank input or when an exception
		/// occurs. The product code decides whether hard-wrapped lines are joined and whether a
		/// hazardous weather outlook is cut to start at "DAY ONE".
		/// </summary>
		private static string Locations_UnitedStates_Weather_NWS_AlertsForecasts_Format(string sProductCode, string sDetailsWork, string sAlertName)
		{
            string newString = "";

            // Whitespace-only input returns before the try block, so it is never reported as an
            // error.
            if (sDetailsWork.Trim().Length == 0) {
				return newString;
			}

            try {
				int lCurrentPostition, lPosition, lStartPosition;
				string sSearch = "";

				//Replace all the variations of line feeds with a single line feed, and then replace all the line feeds with a space.
				if (sProductCode != m_sProductCode_Weather_Alerts) {
					// For products other than alerts, a CR-space-CR becomes a paragraph break.
					// Existing paragraph breaks are then parked as "^^" while single line feeds
					// are turned into spaces, which joins hard-wrapped lines. A literal "^^" in
					// the source would also become a paragraph break.
					sDetailsWork = sDetailsWork.Replace(Program.g_CR + " " + Program.g_CR, Program.g_LF + Program.g_LF);
					sDetailsWork = sDetailsWork.Replace(Program.g_LF + Program.g_LF, "^^");
					sDetailsWork = sDetailsWork.Replace(Program.g_LF, " ");
					sDetailsWork = sDetailsWork.Replace("^^", Program.g_CRLF + Program.g_CRLF);
					sDetailsWork = sDetailsWork.Replace(Program.g_CRLF + Program.g_CRLF + " ", Program.g_CRLF + Program.g_CRLF);
				}
				// From here on every product uses bare LF only, which the later searches for LF +
				// LF and "." + LF depend on.
				sDetailsWork = sDetailsWork.Replace(Program.g_CRLF, Program.g_LF);

				//The first letter should not be a period, so remove it if the first letter is a period.
				while (Program.SubString_Left(sDetailsWork, 1) == ".") {
					// Strips every leading period, not just one; for example "...HEAT..." becomes
					// "HEAT...".
					sDetailsWork = Program.SubString_Right(sDetailsWork, sDetailsWork.Length - 1);
				}

				//For bulleted items, put a double line feed before the bullet, unless there are no line feeds beforehand.
				sDetailsWork = sDetailsWork.Replace(Program.g_LF + "*   ", Program.g_LF + "* ");
				// The three-space form is replaced first because replacing the two-space form
				// first would leave "*   " as "*  " plus a stray space. The next line then adds a
				// line feed before each bullet so it starts its own paragraph.
				sDetailsWork = sDetailsWork.Replace(Program.g_LF + "*  ", Program.g_LF + "* ");
				// A bullet that already had a blank line before it now has three line feeds; the
				// triple-to-double replacement below reduces that back to one blank line.
				sDetailsWork = sDetailsWork.Replace(Program.g_LF + "*", Program.g_LF + Program.g_LF + "*");

				//If a line has a leading period, remove the period.
				sDetailsWork = sDetailsWork.Replace(Program.g_LF + ".", Program.g_LF);
				// Headline lines ending in "..." get a blank line after them, so they stay
				// separate paragraphs when single line feeds are joined below.
				sDetailsWork = sDetailsWork.Replace("..." + Program.g_LF, "..." + Program.g_LF + Program.g_LF);
				// Runs after the bullet and headline rules because both can create three line
				// feeds in a row.
				sDetailsWork = sDetailsWork.Replace(Program.g_LF + Program.g_LF + Program.g_LF, Program.g_LF + Program.g_LF);

				//Replace all the double line feeds with a unique string, and then replace all the line feeds with a space.
				sDetailsWork = sDetailsWork.Replace(Program.g_LF + Program.g_LF, "!@!@");
				sDetailsWork = sDetailsWork.Replace(Program.g_LF, " ");
				sDetailsWork = sDetailsWork.Replace("!@!@", Program.g_LF + Program.g_LF);

				//Change backticks to straight-up ' marks.
				sDetailsWork = sDetailsWork.Replace("`", "'");

				//convert any double spaces into one
				sDetailsWork = sDetailsWork.Replace("  ", " ");

				// Trimming is needed before the "DAY ONE" cut and before capitalization so that
				// index 0 is real text.
				sDetailsWork = sDetailsWork.Trim();
				//Get rid of everything before DAY ONE.
				if (sProductCode == m_sProductCode_Weather_HazardousWeatherOutlook) {
					// The search is on an upper-cased copy, so "Day One" in any case matches; only
					// the text before the first match is dropped, and text without it is kept
					// whole.
					lCurrentPostition = sDetailsWork.ToUpper().IndexOf("DAY ONE");
					if (lCurrentPostition >= 0) {
						sDetailsWork = Program.SubString_Right(sDetailsWork, sDetailsWork.Length - lCurrentPostition);
					}
				}

				sDetailsWork = sDetailsWork.Trim();

				//Get rid of everything before DAY ONE.
				if (sProductCode == m_sProductCode_Weather_HazardousWeatherOutlook) {
					lCurrentPostition = sDetailsWork.ToUpper().IndexOf("DAY ONE");
					if (lCurrentPostition >= 0) {
						sDetailsWork = Program.SubString_Right(sDetailsWork, sDetailsWork.Length - lCurrentPostition);
					}
				}
				sDetailsWork = sDetailsWork.Trim();

				//make sure the first letter of each paragraph is capitalized
				lStartPosition = 0;

				// Upper-cases the first character after each blank line. Rebuilding with Left, Mid
				// and Right keeps the length unchanged, so the indexes stay valid between passes.
				// The loop stops when no break remains or when the break is at or just before the
				// last character.
				do {
					sSearch = Program.g_LF + Program.g_LF;
					lPosition = sDetailsWork.IndexOf(sSearch, lStartPosition);

					if (lPosition == -1) {
						break;
					}

					lPosition += sSearch.Length;

					if (lPosition >= sDetailsWork.Length - 1) {
						break;
					}

					sDetailsWork = Program.SubString_Left(sDetailsWork, lPosition) + Program.SubString_Mid(sDetailsWork, lPosition, 1).ToUpper() + Program.SubString_Right(sDetailsWork, sDetailsWork.Length - (lPosition + 1));

					lStartPosition = lPosition + 1;
				} while (!(lStartPosition >= sDetailsWork.Length - 1));

				//make sure the first letter of each sentence is capitalized
				lStartPosition = 0;

				// Searches for "." + LF and skips 3 characters. Because line feeds now only come
				// in pairs, this lands on the first letter of the next paragraph: in
				// "end.\n\nnext" the match is at 3, and 3 + 3 = 6 is 'n'.
				do {
					sSearch = ".";
					lPosition = sDetailsWork.IndexOf(sSearch + Program.g_LF, lStartPosition);

					if (lPosition == -1) {
						break;
					}

					lPosition += 3;

					if (lPosition >= sDetailsWork.Length - 1) {
						break;
					}

					sDetailsWork = Program.SubString_Left(sDetailsWork, lPosition) + Program.SubString_Mid(sDetailsWork, lPosition, 1).ToUpper() + Program.SubString_Right(sDetailsWork, sDetailsWork.Length - (lPosition + 1));

					lStartPosition = lPosition + 1;
				} while (!(lStartPosition >= sDetailsWork.Length - 1));

				lStartPosition = 0;

				// Capitalizes after each ". ", so "done. next" becomes "done. Next". Abbreviations
				// such as "a.m. today" are capitalized too.
				do {
					sSearch = ". ";
					lPosition = sDetailsWork.IndexOf(sSearch, lStartPosition);

					if (lPosition == -1) {
						break;
					}

					lPosition += sSearch.Length;

					if (lPosition >= sDetailsWork.Length - 1) {
						break;
					}

					sDetailsWork = Program.SubString_Left(sDetailsWork, lPosition) + Program.SubString_Mid(sDetailsWork, lPosition, 1).ToUpper() + Program.SubString_Right(sDetailsWork, sDetailsWork.Length - (lPosition + 1));

					lStartPosition = lPosition + 1;
				} while (!(lStartPosition >= sDetailsWork.Length - 1));

				// The very first character is handled separately because none of the loops above
				// looks at index 0.
				sDetailsWork = Program.SubString_Left(sDetailsWork, 1).ToUpper() + Program.SubString_Right(sDetailsWork, sDetailsWork.Length - 1);

				newString = sDetailsWork;
			} catch (Exception ex) {
				// Errors produce an empty string rather than partial text, so callers get either
				// fully formatted text or nothing.
				Program.HandleTheError("UPDATER - Locations_UnitedStates_Weather_NWS_AlertsForecasts_Format", ex);
				newString = "";
			}

			return newString;
		}
		#endregion

		#region ===============================================  ALL_EARTHQUAKE_USGS  =======================================================
		/// <summary>
		/// The type chooses the distance unit, magnitude threshold, radius and which saved report
		/// text to merge into. Both location types share m_sData_Earthquake. Global results go to
		/// the m_sData_Global_Earthquake fields, and the count, alert level and text are always
		/// overwritten at the end.
		/// </summary>
		private static void All_Earthquake_USGS_Download(UPDATER.enumEarthquakes_Type iEarthquakes_Type)
		{
			//adds the earthquake information to m_sData_Earthquake or m_sData_Global_Earthquake
			//updates the alert level to the highest level of the recent earthquakes
			//updates the count to the number of recorded earthquakes meeting the criteria
			try {
                Program.enumAlertLevel_Earthquake lAlertLevel = Program.enumAlertLevel_Earthquake.None;
				int lCount = 0;
				int lCurrentPostition;
				int lPosition;
				int lReportStart;
				int lReportEnd;
				int lRadiusMaximum = 0;
                UPDATER.enumDistanceMeasurement iDistance_Measurement = UPDATER.enumDistanceMeasurement.Miles;

                double dblEarthquakeMagnitudeThreshold = 0;
                double dblDistanceFromEarthquake = 0;
                string sDistanceFromEarthquake;
                string sLatitude = "";
                string sLongitude = "";

                string sUSGS_EarthquakeID_LowerCase = "";
                string sUSGS_Alert_Summary;
                string sUSGS_Alert_URL;
                string sEarthquake_Title;
                string sEarthquake_EventID = "";
                double dblEarthquake_Magnitude;
                string sEarthquake_Location_Latitude;
                string sEarthquake_Location_Longitude;
                string sEarthquakeReport;

                string sEarthquake;
                string sEarthquake_DateTime;
                string sEarthquake_Magnitude = "";

                string[] vbItem = null;
				string[] vbSortKey = null;
				string[] vbEventID = null;
                bool booNewEarthquake_Possible;
				string sTotalEarthquakeReport = "";

                // The unit rules differ by type. Global and Locations_UnitedStates use kilometers
                // only under Metric_Only, while Locations_Global uses miles only under
                // US_Standard_Only. With any other setting, those two types use miles and
                // Locations_Global uses kilometers.
                switch (iEarthquakes_Type) {
                    case UPDATER.enumEarthquakes_Type.Global:
						if (USER.Application_Reports_MeasurementUnits == USER.enumMeasurementUnits.Metric_Only) {
							iDistance_Measurement = UPDATER.enumDistanceMeasurement.Kilometers;
						} else {
							iDistance_Measurement = UPDATER.enumDistanceMeasurement.Miles;
						}
						dblEarthquakeMagnitudeThreshold = double.Parse(USER.Retrieve_Global_Earthquake_MagnitudeMinimum.ToString());
						sTotalEarthquakeReport = m_sData_Global_Earthquake;
						break;
					case UPDATER.enumEarthquakes_Type.Locations_Global:
						if (USER.Application_Reports_MeasurementUnits == USER.enumMeasurementUnits.US_Standard_Only) {
							iDistance_Measurement = UPDATER.enumDistanceMeasurement.Miles;
						} else {
							iDistance_Measurement = UPDATER.enumDistanceMeasurement.Kilometers;
						}
						sLatitude = m_sLocation_Global_Latitude;
						sLongitude = m_sLocation_Global_Longitude;
						dblEarthquakeMagnitudeThreshold = double.Parse(USER.Retrieve_Locations_Global_Earthquake_MagnitudeMinimum.ToString());
						lRadiusMaximum = USER.Retrieve_Locations_Global_Earthquake_DistanceMaximum;
						sTotalEarthquakeReport = m_sData_Earthquake;
						break;
					case UPDATER.enumEarthquakes_Type.Locations_UnitedStates:
						if (USER.Application_Reports_MeasurementUnits == USER.enumMeasurementUnits.Metric_Only) {
							iDistance_Measurement = UPDATER.enumDistanceMeasurement.Kilometers;
						} else {
							iDistance_Measurement = UPDATER.enumDistanceMeasurement.Miles;
						}
						sLatitude = m_sLocation_UnitedStates_Latitude;
						sLongitude = m_sLocation_UnitedStates_Longitude;
						dblEarthquakeMagnitudeThreshold = double.Parse(USER.Retrieve_Locations_UnitedStates_Earthquake_MagnitudeMinimum.ToString());
						lRadiusMaximum = USER.Retrieve_Locations_UnitedStates_Earthquake_DistanceMaximum;
						sTotalEarthquakeReport = m_sData_Earthquake;
						break;
				}

				// Saved text containing "/Quakes/" is thrown away, so the list is rebuilt entirely
				// from the current feed.
				if (sTotalEarthquakeReport.Contains("/Quakes/")) {
					sTotalEarthquakeReport = "";
				}

				//Remove any existing alert event ID markers.
				if (sTotalEarthquakeReport.Length > 0) {
					// Removes each event-ID trailer block added at the end of an earlier run, so
					// exactly one fresh trailer can be appended below. The loop ends when no
					// trailer is left to extract.
					while (true) {
						sEarthquake = Program.SubString_ExtractPiece(sTotalEarthquakeReport, Program.g_LF + "*** Earthquake Alert: Event ID ***", Program.g_LF + Program.g_LF, false);
						if (sEarthquake.Length == 0) {
							break;
						}
						sEarthquake = sEarthquake + Program.g_LF + Program.g_LF;
						sTotalEarthquakeReport = sTotalEarthquakeReport.Replace(sEarthquake, "");
					}
				}

				//Parse the RSS feed to get the individual earthquakes.
				foreach (SyndicationItem oSyndicationItem in m_oFeed_All_Earthquake_USGS.Items) {
					try {
						//Get the title of the earthquake report.
						sEarthquake_Title = oSyndicationItem.Title.Text.Trim();
						// Turns a title such as "M 4.5 - 12km N of Place" into "Magnitude 4.5 -
						// 12km N of Place". Saved reports are later located by that "Magnitude "
						// prefix, and CreateReport reads the magnitude from it.
						sEarthquake_Magnitude = Program.SubString_ExtractPiece(sEarthquake_Title, "M ", " - ", true).Trim();
						sEarthquake_Title = sEarthquake_Title.Replace("M " + sEarthquake_Magnitude + " - ", "Magnitude " + sEarthquake_Magnitude + " - ");

						//Try to switch between miles and kilometers.
						string sMagnitude_Distance = "";
						string sMagnitude_Distance_Converted = "";
						// Rewrites the title's distance into the chosen unit; for example "12km"
						// becomes "<n>mi" when miles are chosen. If the converted value does not
						// parse as a whole number, the empty handler leaves the title unchanged.
						// lPosition is only scratch here.
						try {
							switch (iDistance_Measurement) {
								case UPDATER.enumDistanceMeasurement.Miles:
								{
									if (sEarthquake_Title.Contains("km ")) {
										sMagnitude_Distance = Program.SubString_ExtractPiece(sEarthquake_Title, " - ", "km ", true);
										lPosition = int.Parse(Utility_Convert_KilometersToMiles(sMagnitude_Distance));
										sMagnitude_Distance_Converted = lPosition.ToString();
										sEarthquake_Title = sEarthquake_Title.Replace(" - " + sMagnitude_Distance + "km ", " - " + sMagnitude_Distance_Converted + "mi ");
									}
									break;
								}
								case UPDATER.enumDistanceMeasurement.Kilometers:
								{
									if (sEarthquake_Title.Contains("mi ")) {
										sMagnitude_Distance = Program.SubString_ExtractPiece(sEarthquake_Title, " - ", "mi ", true);
										lPosition = int.Parse(Utility_Convert_MilesToKilometers(sMagnitude_Distance));
										sMagnitude_Distance_Converted = lPosition.ToString();
										sEarthquake_Title = sEarthquake_Title.Replace(" - " + sMagnitude_Distance + "mi ", " - " + sMagnitude_Distance_Converted + "km ");
									}
									break;
								}
							}
						} catch {
						}

						//Get the URL and the event ID.
						sUSGS_Alert_URL = oSyndicationItem.Links[0].Uri.ToString();
						// Everything after "/eventpage/" in the first link is the event ID used as
						// the dedupe key within the saved report text.
						sUSGS_EarthquakeID_LowerCase = Program.SubString_ExtractPiece(sUSGS_Alert_URL, "/eventpage/", "", true);

						//Get the summary.
						sUSGS_Alert_Summary = oSyndicationItem.Summary.Text.Trim();

						//Calculate the distance from the source.
						dblDistanceFromEarthquake = 0;
						// Only location types compute a distance; it comes from a "point"
						// extension holding latitude and longitude separated by a space. Global
						// reports keep a distance of 0.
						if (iEarthquakes_Type == UPDATER.enumEarthquakes_Type.Locations_Global | iEarthquakes_Type == UPDATER.enumEarthquakes_Type.Locations_UnitedStates) {
							var aPoint = Utility_GetExtensionElementValue(oSyndicationItem, "point").Split(' ');
							sEarthquake_Location_Latitude = aPoint[0];
							sEarthquake_Location_Longitude = aPoint[1];
							dblDistanceFromEarthquake = Utility_Calculate_GreatCircleFormula(double.Parse(sLatitude), double.Parse(sLongitude), double.Parse(sEarthquake_Location_Latitude), double.Parse(sEarthquake_Location_Longitude), iDistance_Measurement);
						}

						//If this earthquake is new and meets the magnitude threshold, then add it.
						if (!sTotalEarthquakeReport.Contains(sUSGS_EarthquakeID_LowerCase)) {
							dblEarthquake_Magnitude = double.Parse(sEarthquake_Magnitude, System.Globalization.CultureInfo.InvariantCulture);
							// Location reports beyond the radius are dropped whatever their
							// magnitude; for example, with radius 100, a quake 150 away is
							// skipped.
							if ((iEarthquakes_Type == UPDATER.enumEarthquakes_Type.Locations_Global | iEarthquakes_Type == UPDATER.enumEarthquakes_Type.Locations_UnitedStates) && dblDistanceFromEarthquake > lRadiusMaximum) {
								//NOT WITHIN RADIUS
							} else if (dblEarthquake_Magnitude >= dblEarthquakeMagnitudeThreshold) {
								sEarthquakeReport = All_Earthquake_USGS_CreateReport(sEarthquake_Title, sUSGS_Alert_URL, sUSGS_EarthquakeID_LowerCase, sUSGS_Alert_Summary, dblDistanceFromEarthquake.ToString(), iDistance_Measurement, iEarthquakes_Type);
								if (sEarthquakeReport.Length > 0) {
									sTotalEarthquakeReport += sEarthquakeReport;
								}
							}
						} else {
							//Recreate the saved report if it has changed.
							string sReplaceText = Program.g_LF + "___" + Program.g_LF + Program.g_LF;
							// Finds the separator after the ID, extends to include it, then
							// searches back to the nearest "Magnitude " title. That span is the
							// saved block for this event.
							lReportEnd = sTotalEarthquakeReport.IndexOf(sReplaceText, sTotalEarthquakeReport.IndexOf(sUSGS_EarthquakeID_LowerCase));
							if (lReportEnd < 0) {
								//NOT FOUND
							} else {
								lReportEnd += sReplaceText.Length;
								lReportStart = sTotalEarthquakeReport.LastIndexOf("Magnitude ", lReportEnd);
								string sTestEarthquake = Program.SubString_Mid(sTotalEarthquakeReport, lReportStart, lReportEnd - lReportStart);
								// The block is rebuilt when the title changed (for example, a
								// revised magnitude), when its distance wording is in the other
								// unit, or when the local time setting changed.
								if (!sTestEarthquake.Contains(sEarthquake_Title) |
								(iDistance_Measurement == UPDATER.enumDistanceMeasurement.Kilometers & sTestEarthquake.Contains(" miles from ")) |
								(iDistance_Measurement == UPDATER.enumDistanceMeasurement.Miles & sTestEarthquake.Contains(" kilometers from ")) | m_bIsChanged_LocalTime) {
									sEarthquakeReport = All_Earthquake_USGS_CreateReport(sEarthquake_Title, sUSGS_Alert_URL, sUSGS_EarthquakeID_LowerCase, sUSGS_Alert_Summary, dblDistanceFromEarthquake.ToString(), iDistance_Measurement, iEarthquakes_Type);
									sTotalEarthquakeReport = sTotalEarthquakeReport.Replace(sTestEarthquake, sEarthquakeReport);
								}
							}
						}

					} catch {
					}
				}

				//Collect the earthquakes with their sorting keys.
				vbItem = null;
				vbSortKey = null;
				vbEventID = null;

				// Splits the text into report blocks. The loop uses break, not continue, so the
				// first piece without "Magnitude" (normally the empty piece after the last
				// separator) ends the collection.
				foreach (string sEarthquakeReport_Item in System.Text.RegularExpressions.Regex.Split(sTotalEarthquakeReport, "___" + Program.g_LF + Program.g_LF)) {
					if (!sEarthquakeReport_Item.Contains("Magnitude")) {
						break;
					}

					//Decide if this item is valid.
					booNewEarthquake_Possible = false;

					//Confirm that the event IDs of the saved earthquakes are still in the USGS feed. If not, then exclude the earthquake.
					foreach (SyndicationItem sPossibleNewEarthquake in m_oFeed_All_Earthquake_USGS.Items) {
						sUSGS_EarthquakeID_LowerCase = Program.SubString_ExtractPiece(sPossibleNewEarthquake.Links[0].Uri.ToString(), "/eventpage/", "", true);
						if (sEarthquakeReport_Item.Contains(sUSGS_EarthquakeID_LowerCase)) {
							//found match
							booNewEarthquake_Possible = true;
							break;
						}
					}

					//If this earthquake is in the list of downloaded earthquakes, then get its event ID and check if the event ID is already in the list.
					if (booNewEarthquake_Possible) {
						// The event ID is read from the report text, and a second block with the
						// same ID is skipped. vbEventID only grows in step with the items that are
						// kept.
						sEarthquake_EventID = Program.SubString_ExtractPiece(sEarthquakeReport_Item, "EVENT ID:" + Program.g_TAB, Program.g_LF, true);
						if (!(vbEventID == null)) {
							foreach (string sEarthquake_vbEventID in vbEventID) {
								if (sEarthquake_EventID == sEarthquake_vbEventID) {
									//found match
									booNewEarthquake_Possible = false;
									break;
								}
							}
						}
					}

					//Exclude any if they are not within the magnitude threshold.
					if (booNewEarthquake_Possible) {
						// Rechecks magnitude because the threshold may have changed since the
						// report was saved.
						sEarthquake_Magnitude = Program.SubString_ExtractPiece(sEarthquakeReport_Item, "MAGNITUDE:" + Program.g_TAB, " (", true);
						dblEarthquake_Magnitude = double.Parse(sEarthquake_Magnitude, System.Globalization.CultureInfo.InvariantCulture);
						if (dblEarthquake_Magnitude < dblEarthquakeMagnitudeThreshold) {
							booNewEarthquake_Possible = false;
						}
					}

					//Exclude any if they are not within the distance threshold.
					if (booNewEarthquake_Possible && (iEarthquakes_Type == UPDATER.enumEarthquakes_Type.Locations_Global | iEarthquakes_Type == UPDATER.enumEarthquakes_Type.Locations_UnitedStates)) {
						// Reads the number after "Approximately " and converts it if the saved
						// report used the other unit, so radius changes and unit changes both
						// apply to old reports.
						sDistanceFromEarthquake = Program.SubString_ExtractPiece(sEarthquakeReport_Item, "Approximately ", " ", true);
						dblDistanceFromEarthquake = double.Parse(sDistanceFromEarthquake);
						if (iDistance_Measurement == UPDATER.enumDistanceMeasurement.Miles) {
							if (sEarthquakeReport_Item.Contains(" kilometers from ")) {
								dblDistanceFromEarthquake = double.Parse(Utility_Convert_KilometersToMiles(sDistanceFromEarthquake));
							}
						} else if (iDistance_Measurement == UPDATER.enumDistanceMeasurement.Kilometers) {
							if (sEarthquakeReport_Item.Contains(" miles from ")) {
								dblDistanceFromEarthquake = double.Parse(Utility_Convert_MilesToKilometers(sDistanceFromEarthquake));
							}
						}
						if (dblDistanceFromEarthquake > lRadiusMaximum) {
							booNewEarthquake_Possible = false;
						}
					}

					//Add this earthquake to the list with the sorting key.
					if (booNewEarthquake_Possible) {
						vbItem = Program.AddToArray(vbItem, sEarthquakeReport_Item);
						// The first DATE/TIME line has the form "Weekday, Month D YYYY - h:mm:ss
						// PM TAG". Dropping the weekday and " - " and cutting after AM or PM
						// leaves "Month D YYYY h:mm:ss PM" for parsing, without the zone tag.
						sEarthquake_DateTime = Program.SubString_ExtractPiece(sEarthquakeReport_Item, "DATE/TIME:", Program.g_LF, false);
						lCurrentPostition = sEarthquake_DateTime.IndexOf(", ") + 2;
						sEarthquake_DateTime = Program.SubString_Right(sEarthquake_DateTime, sEarthquake_DateTime.Length - lCurrentPostition).Trim();
						sEarthquake_DateTime = sEarthquake_DateTime.Replace(" - ", " ");
						lCurrentPostition = sEarthquake_DateTime.IndexOf(" AM ");
						if (lCurrentPostition == -1) {
							lCurrentPostition = sEarthquake_DateTime.IndexOf(" PM ");
						}
						sEarthquake_DateTime = Program.SubString_Left(sEarthquake_DateTime, lCurrentPostition + 3);

						// Undoes the offset CreateReport applied, so all sort keys share one
						// clock. Global reports used the machine's local zone, so ToUniversalTime
						// reverses that.
						DateTime dtEarthquake_DateTime = DateTime.Parse(sEarthquake_DateTime);
                        double dblTimeZoneOffsetFromUTC = 0;
                        switch (iEarthquakes_Type) {
                            case UPDATER.enumEarthquakes_Type.Global:
								dtEarthquake_DateTime = dtEarthquake_DateTime.ToUniversalTime();
								break;
                            case UPDATER.enumEarthquakes_Type.Locations_Global:
								dblTimeZoneOffsetFromUTC = Utility_TimeZone_Offset_Location_Global(m_sLocation_Global_TimeZone);
								dtEarthquake_DateTime = dtEarthquake_DateTime.AddHours(-dblTimeZoneOffsetFromUTC);
								break;
                            case UPDATER.enumEarthquakes_Type.Locations_UnitedStates:
								dblTimeZoneOffsetFromUTC = Utility_TimeZone_Offset_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone);
								dtEarthquake_DateTime = dtEarthquake_DateTime.AddHours(-dblTimeZoneOffsetFromUTC);
								break;
						}
						// The "yyyy-MM-dd HH:mm:ss" key sorts as text in time order. vbItem,
						// vbSortKey and vbEventID are appended together, so they stay the same
						// length.
						vbSortKey = Program.AddToArray(vbSortKey, dtEarthquake_DateTime.ToString("yyyy-MM-dd HH:mm:ss"));
						vbEventID = Program.AddToArray(vbEventID, sEarthquake_EventID);
					}
				}

				//Loop through the earthquake reports and build the earthquake report list.
				sTotalEarthquakeReport = "";
				sEarthquake_EventID = "";
				// Sorting by the keys orders items oldest first, and reversing only vbItem makes
				// them newest first. The keys and IDs are not used after that, so leaving them
				// unreversed has no effect.
				if (!(vbItem == null)) {
					//sort the information
					Array.Sort(vbSortKey, vbItem);

					//sort the information in descending order
					Array.Reverse(vbItem);

					// Tracks the largest magnitude seen once the running level is a real alert;
					// its event ID becomes the trailer appended below.
					var maxForEarthquakeReport = 0d;

					//loop through the individual entries
					foreach (string sEarthquakeReport_Item in vbItem) {
						// Same date parse and offset reversal as above, repeated because only the
						// report text travels through the sort.
						sEarthquake_DateTime = Program.SubString_ExtractPiece(sEarthquakeReport_Item, "DATE/TIME:", Program.g_LF, false);
						lCurrentPostition = sEarthquake_DateTime.IndexOf(", ") + 2;
						sEarthquake_DateTime = Program.SubString_Right(sEarthquake_DateTime, sEarthquake_DateTime.Length - lCurrentPostition).Trim();
						sEarthquake_DateTime = sEarthquake_DateTime.Replace(" - ", " ");
						lCurrentPostition = sEarthquake_DateTime.IndexOf(" AM ");
						if (lCurrentPostition == -1) {
							lCurrentPostition = sEarthquake_DateTime.IndexOf(" PM ");
						}
						sEarthquake_DateTime = Program.SubString_Left(sEarthquake_DateTime, lCurrentPostition + 3);
						var dtEarthquakeDateTime = DateTime.Parse(sEarthquake_DateTime);

						double dblTimeZoneOffsetFromUTC = 0;

						switch (iEarthquakes_Type) {
							case UPDATER.enumEarthquakes_Type.Global:
								dtEarthquakeDateTime = dtEarthquakeDateTime.ToUniversalTime();
								break;
							case UPDATER.enumEarthquakes_Type.Locations_Global:
								dblTimeZoneOffsetFromUTC = Utility_TimeZone_Offset_Location_Global(m_sLocation_Global_TimeZone);
								dtEarthquakeDateTime = dtEarthquakeDateTime.AddHours(-dblTimeZoneOffsetFromUTC);
								break;
							case UPDATER.enumEarthquakes_Type.Locations_UnitedStates:
								dblTimeZoneOffsetFromUTC = Utility_TimeZone_Offset_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone);
								dtEarthquakeDateTime = dtEarthquakeDateTime.AddHours(-dblTimeZoneOffsetFromUTC);
								break;
						}

						// Only keep earthquakes from the past week.
						if (Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, dtEarthquakeDateTime, m_dtUpdateStart) > 10080)
							continue;

						//Get the magnitude of the earthquake.
						sEarthquake_Magnitude = Program.SubString_ExtractPiece(sEarthquakeReport_Item, "MAGNITUDE:" + Program.g_TAB, " (", true);
						dblEarthquake_Magnitude = double.Parse(sEarthquake_Magnitude, System.Globalization.CultureInfo.InvariantCulture);

						// Only earthquakes from the past day set the alert level.
						if (Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, dtEarthquakeDateTime, m_dtUpdateStart) <= 1440)
						{
							//Determine the highest alert level of the recent earthquakes.
							if (dblEarthquake_Magnitude >= 8)
							{
								lAlertLevel = Program.enumAlertLevel_Earthquake.Alert_Mag8Plus;
							}
							if ((dblEarthquake_Magnitude >= 7 & lAlertLevel != Program.enumAlertLevel_Earthquake.Alert_Mag8Plus))
							{
								lAlertLevel = Program.enumAlertLevel_Earthquake.Alert_Mag7Plus;
							}
							if (dblEarthquake_Magnitude >= 6 & lAlertLevel != Program.enumAlertLevel_Earthquake.Alert_Mag8Plus
								& lAlertLevel != Program.enumAlertLevel_Earthquake.Alert_Mag7Plus)
							{
								lAlertLevel = Program.enumAlertLevel_Earthquake.Alert_Mag6Plus;
							}
							if (iEarthquakes_Type == UPDATER.enumEarthquakes_Type.Global)
							{
								if (dblEarthquake_Magnitude >= 5 & lAlertLevel != Program.enumAlertLevel_Earthquake.Alert_Mag8Plus
									& lAlertLevel != Program.enumAlertLevel_Earthquake.Alert_Mag7Plus & lAlertLevel != Program.enumAlertLevel_Earthquake.Alert_Mag6Plus)
								{
									lAlertLevel = Program.enumAlertLevel_Earthquake.Info;
								}
							}
							else
							{
								// For location lists, 4.3 with no level gives Alert_Mag4Plus. A
								// quake under 4 sets Info only while the level is still None, so
								// 3.0 after Alert_Mag5Plus changes nothing.
								if (dblEarthquake_Magnitude >= 5 & lAlertLevel != Program.enumAlertLevel_Earthquake.Alert_Mag8Plus
									& lAlertLevel != Program.enumAlertLevel_Earthquake.Alert_Mag7Plus & lAlertLevel != Program.enumAlertLevel_Earthquake.Alert_Mag6Plus)
								{
									lAlertLevel = Program.enumAlertLevel_Earthquake.Alert_Mag5Plus;
								}
								if (dblEarthquake_Magnitude >= 4 & lAlertLevel != Program.enumAlertLevel_Earthquake.Alert_Mag8Plus
									& lAlertLevel != Program.enumAlertLevel_Earthquake.Alert_Mag7Plus & lAlertLevel != Program.enumAlertLevel_Earthquake.Alert_Mag6Plus & lAlertLevel != Program.enumAlertLevel_Earthquake.Alert_Mag5Plus)
								{
									lAlertLevel = Program.enumAlertLevel_Earthquake.Alert_Mag4Plus;
								}
								else if (lAlertLevel == Program.enumAlertLevel_Earthquake.None)
								{
									lAlertLevel = Program.enumAlertLevel_Earthquake.Info;
								}
							}

							// The test uses the running level, not this quake's own level. So a
							// quake below the alert range can still become the tracked maximum if
							// an alert was set earlier and its magnitude is higher than the
							// current maximum.
							if (dblEarthquake_Magnitude > maxForEarthquakeReport && lAlertLevel != Program.enumAlertLevel_Earthquake.Info && lAlertLevel != Program.enumAlertLevel_Earthquake.None)
							{
								maxForEarthquakeReport = dblEarthquake_Magnitude;
								sEarthquake_EventID = Program.SubString_ExtractPiece(sEarthquakeReport_Item, "EVENT ID:" + Program.g_TAB, Program.g_LF, true);
							}
						}
						// Reports older than a day but within the week are still listed and
						// counted. The list stops at 100 reports, newest first.
						lCount += 1;
						sTotalEarthquakeReport = sTotalEarthquakeReport + sEarthquakeReport_Item + "___" + Program.g_LF + Program.g_LF;
						if (lCount == 100) {
							break;
						}
					}
				}
				//Add the additional information to the earthquake report list.
				if (sEarthquake_EventID.Length > 0 && lAlertLevel != Program.enumAlertLevel_Earthquake.Info && lAlertLevel != Program.enumAlertLevel_Earthquake.None) {
					sTotalEarthquakeReport = sTotalEarthquakeReport + Program.g_LF + "*** Earthquake Alert: Event ID ***" + Program.g_LF + sEarthquake_EventID + Program.g_LF + Program.g_LF;
				}

				//Put the earthquakes into memory variables.
				if (iEarthquakes_Type == UPDATER.enumEarthquakes_Type.Global) {
					m_iData_Global_Earthquake_Count = lCount;
					m_iData_Global_Earthquake_AlertLevel = lAlertLevel;
					m_sData_Global_Earthquake = sTotalEarthquakeReport;
				} else {
					m_iData_Earthquake_Count = lCount;
					// The location alert-level field is an int, so the enum is cast here, while
					// the global field takes the enum directly.
					m_iData_Earthquake_AlertLevel = (int)lAlertLevel;
					m_sData_Earthquake = sTotalEarthquakeReport;
				}



			} catch (Exception ex) {
				Program.HandleTheError("UPDATER - All_Earthquake_USGS_Retrieve", ex);
			}
		}

		/// <summary>
		/// Builds one report block from a feed item's title and HTML summary. It needs the title
		/// already rewritten to "Magnitude x - ...", or the magnitude parse throws. On any
		/// exception it returns "". The labelled lines are read back by
		/// All_Earthquake_USGS_Download, and the block ends with the list separator.
		/// </summary>
		private static string All_Earthquake_USGS_CreateReport(string sEarthquake_Title, string sEarthquake_URL, string sEarthquake_EventID, string sEarthquake_Summary, string sDistanceFromEarthquake, UPDATER.enumDistanceMeasurement iDistance_Measurement, UPDATER.enumEarthquakes_Type iEarthquakes_Type)
		{
			string newString = "";

            try {
				double dblTimeZoneOffsetFromUTC = 0;
				string sTimeZoneTag = "";
                // Global reports show times in the machine's local zone; location reports use that
                // location's zone offset and tag.
                switch (iEarthquakes_Type) {
                    case UPDATER.enumEarthquakes_Type.Global:
						dblTimeZoneOffsetFromUTC = m_dLocal_TimeZoneOffsetFromUTC;
						sTimeZoneTag = m_sLocal_TimeZoneTag;
						break;
                    case UPDATER.enumEarthquakes_Type.Locations_Global:
						dblTimeZoneOffsetFromUTC = Utility_TimeZone_Offset_Location_Global(m_sLocation_Global_TimeZone);
						sTimeZoneTag = Utility_TimeZone_Tag_Location_Global(m_sLocation_Global_TimeZone);
						break;
                    case UPDATER.enumEarthquakes_Type.Locations_UnitedStates:
						dblTimeZoneOffsetFromUTC = Utility_TimeZone_Offset_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone);
						sTimeZoneTag = Utility_TimeZone_Tag_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone, true);
						break;
				}

				string sHTML = "";
                string sEarthquakeReportContent_PlusRemainder = "";

                string sEarthquake_DateTime = "";
				string sEarthquake_DateTime_Local;
				string sEarthquake_DateTime_Location;

				string sDepth = "";
				string sEarthquake_Magnitude = "";
				string sEarthquake_Magnitude_Level = "";
				string sEarthquake_Region_Name = "";

				// Reads the UTC time and shifts it by the offset; for example 12:00:00 UTC with
				// offset -5 shows as 7:00:00 AM. A missing time leaves the line empty.
				sEarthquake_DateTime = Program.SubString_ExtractPiece(sEarthquake_Summary, "Time</dt><dd>", " UTC", true).Trim();
				if (sEarthquake_DateTime.Length > 0) {
					DateTime dtEarthquake_DateTime = DateTime.Parse(sEarthquake_DateTime).AddHours(dblTimeZoneOffsetFromUTC);
					sEarthquake_DateTime_Local = dtEarthquake_DateTime.ToString("dddd, MMMM d yyyy") + " - " + dtEarthquake_DateTime.ToString("h:mm:ss tt ") + sTimeZoneTag;
				} else {
					sEarthquake_DateTime_Local = "";
				}
				// The second line is the time at the epicenter. Its last space-separated word is
				// dropped before parsing, and the result is shown with no offset.
				sEarthquake_DateTime = Program.SubString_ExtractPiece(sEarthquake_Summary, "UTC</dd><dd>", " at epicenter", true);
				sEarthquake_DateTime = Program.SubString_Left(sEarthquake_DateTime, sEarthquake_DateTime.LastIndexOf(" "));

				if (sEarthquake_DateTime.Length > 0) {
					DateTime dtEarthquake_DateTime = DateTime.Parse(sEarthquake_DateTime);
					sEarthquake_DateTime_Location = dtEarthquake_DateTime.ToString("dddd, MMMM d yyyy") + " - " + dtEarthquake_DateTime.ToString("h:mm:ss tt ") + "(at epicenter)";
				} else {
					sEarthquake_DateTime_Location = "";
				}

				sEarthquake_Magnitude = Program.SubString_ExtractPiece(sEarthquake_Title, "Magnitude ", " - ", true);
                double dblLevel = double.Parse(sEarthquake_Magnitude, System.Globalization.CultureInfo.InvariantCulture);
                // Maps magnitude bands to words; for example 6.4 is "Strong", and anything below 3
                // is "Micro".
                if (dblLevel >= 8) {
					sEarthquake_Magnitude_Level = "Great";
                } else if (dblLevel >= 7) {
					sEarthquake_Magnitude_Level = "Major";
                } else if (dblLevel >= 6) {
					sEarthquake_Magnitude_Level = "Strong";
                } else if (dblLevel >= 5) {
					sEarthquake_Magnitude_Level = "Moderate";
                } else if (dblLevel >= 4) {
					sEarthquake_Magnitude_Level = "Light";
                } else if (dblLevel >= 3) {
					sEarthquake_Magnitude_Level = "Minor";
                } else {
					sEarthquake_Magnitude_Level = "Micro";
				}

				// A numeric depth such as "10" becomes "10 km (<miles> mi)"; anything else leaves
				// the DEPTH line blank.
				sDepth = Program.SubString_ExtractPiece(sEarthquake_Summary, "<dt>Depth</dt><dd>", " km", true);
                if (Program.IsNumeric(sDepth)) {
					sDepth = sDepth + " km (" + Utility_Convert_KilometersToMiles(sDepth) + " mi)";
				} else {
					sDepth = "";
				}

				// With degree entities removed, "12.345N 67.890W" splits at the first space and
				// becomes "12.345 °N, 67.890 °W".
				sHTML = Program.SubString_ExtractPiece(sEarthquake_Summary, "<dt>Location</dt><dd>", "</dd>", true).Replace("&deg;", "");
				string sEarthquake_Location_Latitude = Program.SubString_Left(sHTML, sHTML.IndexOf(" "));
				string sEarthquake_Location_Longitude = sHTML.Replace(sEarthquake_Location_Latitude + " ", "");
				sEarthquake_Location_Latitude = sEarthquake_Location_Latitude.Replace("N", " °N");
				sEarthquake_Location_Latitude = sEarthquake_Location_Latitude.Replace("S", " °S");
				sEarthquake_Location_Longitude = sEarthquake_Location_Longitude.Replace("E", " °E");
				sEarthquake_Location_Longitude = sEarthquake_Location_Longitude.Replace("W", " °W");
				string sEpicenter = sEarthquake_Location_Latitude + ", " + sEarthquake_Location_Longitude;

				// The region is the title after " - ". If it contains " of ", the distance and
				// direction are replaced by "Near"; for example "12km N of Place" becomes "Near
				// Place".
				int lRegion = sEarthquake_Title.IndexOf(" - ") + 3;
				sHTML = Program.SubString_Right(sEarthquake_Title, sEarthquake_Title.Length - lRegion);
                if (sHTML.Contains(" of ")) {
					sHTML = "Near " + Program.SubString_ExtractPiece(sHTML, " of ", "", true);
				}
				// The labels in the block built next ("DATE/TIME:", "EVENT ID:" plus tab,
				// "MAGNITUDE:" plus tab up to " (") are parsed back by the download method, so
				// changing them breaks filtering and sorting.
				sEarthquake_Region_Name = sHTML;

				//Get the earthquake summary.
				
				sEarthquakeReportContent_PlusRemainder = sEarthquake_Title + Program.g_LF + Program.g_LF + "DATE/TIME:" + Program.g_TAB + sEarthquake_DateTime_Local + Program.g_LF + Program.g_TAB + Program.g_TAB + sEarthquake_DateTime_Location + Program.g_LF + Program.g_LF +
				"EVENT ID:" + Program.g_TAB + sEarthquake_EventID + Program.g_LF + Program.g_LF +
				"MAGNITUDE:" + Program.g_TAB + sEarthquake_Magnitude + " (" + sEarthquake_Magnitude_Level + ")" + Program.g_LF + Program.g_LF +
				"REGION:" + Program.g_TAB + sEarthquake_Region_Name + Program.g_LF + Program.g_LF +
				"DEPTH:" + Program.g_TAB + sDepth + Program.g_LF + Program.g_LF +
				"EPICENTER:" + Program.g_TAB + sEpicenter + Program.g_LF;

				if (iEarthquakes_Type == UPDATER.enumEarthquakes_Type.Locations_Global | iEarthquakes_Type == UPDATER.enumEarthquakes_Type.Locations_UnitedStates) {
					string sLocation = "";
					string sLocationMeasurement = "";
                    switch (iEarthquakes_Type) {
                        case UPDATER.enumEarthquakes_Type.Locations_Global:
							sLocation = m_sLocation_Global_LocationName;
							break;
                        case UPDATER.enumEarthquakes_Type.Locations_UnitedStates:
							sLocation = m_sLocation_UnitedStates_LocationName;
							break;
					}
                    switch (iDistance_Measurement) {
                        case UPDATER.enumDistanceMeasurement.Miles:
							sLocationMeasurement = "mile";
							break;
                        case UPDATER.enumDistanceMeasurement.Kilometers:
							sLocationMeasurement = "kilometer";
							break;
					}
					// The unit word is plural unless the distance text parses to exactly 1, for
					// example "1 mile" but "2 miles".
					sLocationMeasurement += (int.Parse(sDistanceFromEarthquake) == 1 ? "" : "s");

					// The wording "Approximately <n> <unit>s from" is what the download method
					// reads for radius checks and what its " miles from " and " kilometers from "
					// tests match.
					sEarthquakeReportContent_PlusRemainder = sEarthquakeReportContent_PlusRemainder + Program.g_LF +
					"DISTANCE:" + Program.g_TAB + "Approximately " + sDistanceFromEarthquake + " " + sLocationMeasurement + " from " + sLocation + Program.g_LF;
				}


				sEarthquakeReportContent_PlusRemainder = sEarthquakeReportContent_PlusRemainder + Program.g_LF + Program.g_LF +
				"More information on this earthquake event:" + Program.g_LF + Program.g_LF + sEarthquake_URL + Program.g_LF + Program.g_LF;

				// The closing "___" plus two line feeds is the separator that the download method
				// splits on and searches for when it replaces a saved block.
				newString = sEarthquakeReportContent_PlusRemainder + "___" + Program.g_LF + Program.g_LF;

			} catch (Exception ex) {
				Program.HandleTheError("UPDATER - All_Earthquake_USGS_CreateReport", ex);
				newString = "";
			}

			return newString;
		}
		#endregion
	}
}
