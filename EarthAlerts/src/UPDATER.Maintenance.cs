/*
 * Tidies the fire-report text held in m_sData_FireOther and builds volcano details, weather image
 * URLs and status-panel messages for the static UPDATER class. The fire routine checks each stored
 * report against the CAL FIRE and InciWeb feeds and the GeoMAC raw HTML lists. It drops stale
 * reports, rewrites status and time lines, adds map and KML links, then recomputes the shared
 * alert level and report count. The feeds and raw HTML fields must already be filled by the update
 * before it runs. The other methods are independent helpers that read loaded lists, URL templates
 * or update-result fields and return or store text.
 */
#region Using Directives
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
#endregion


namespace EarthAlerts
{
	static partial class UPDATER
	{
		#region Locations_UnitedStates_FireOther_All_MaintenanceTasks
		
		
			/// <summary>
			/// Reads m_sData_FireOther as a chain of reports, each ending in "___", and edits it in
			/// place. Each report is keyed on the text between its first two line feeds, matched
			/// against feed titles that begin with that text plus a space. Surviving reports may be
			/// rewritten several times. After each rewrite, the new text replaces the old text in
			/// the shared string and becomes sReport, so later Replace calls still find it. A
			/// download that finds the update stopped or the connection down returns at once. That
			/// return skips the sort and the count at the end.
			/// </summary>
			static void Locations_UnitedStates_FireOther_All_MaintenanceTasks(bool bSortReports)
		{
			//*******************************************************************************************
				//SUB:				Locations_UnitedStates_FireOther_All_MaintenanceTasks
				//
				//PURPOSE:			This subroutine performs the following Maintenance Tasks:
				//						-	if there are any current Fire reports, then it...
				//								a. obtains their dates from the XML feeds
				//								b. deletes those that no longer appear in XML feeds
				//								c. deletes those that are over a threshhold number of days old
				//								d. sets their severities (based on age and/or percent-contained)
				//								e. corrects any map file links
				//**********************************************************
				//PARAMETERS:
				//
				//	bSortReports			-	sort reports by date obtained from XML feeds?
				//***********************************************************

			if (m_oFeed_Locations_UnitedStates_FireOther_CalFire.ErrorMessage != null  ||  m_oFeed_Locations_UnitedStates_FireOther_CalFire.Items == null  ||  m_oFeed_Locations_UnitedStates_FireOther_InciWeb.ErrorMessage != null  ||  m_oFeed_Locations_UnitedStates_FireOther_InciWeb.Items == null) {
				// Both feeds must have loaded, or every stored report would look absent from the
				// feeds and be deleted; in that case nothing is touched, not even the count or
				// alert level.
				return;
			}


			// The alert level is rebuilt from zero on every run and only raised by the reports
			// that survive below.
			m_iData_FireOther_AlertLevel = 0;

			if (m_sData_FireOther.Length == 0) {
				m_iData_FireOther_Count = 0;
				return;
			}
			
			//iterate through reports, removing any automatically if they're not on the *InciWeb* or *CALFIRE* feeds:

			bool bWasOnInciWebOrCALFIREFeed = false;
			
			string sTitleString = "";
			string sReport = "";
			string sStateString = "";
			string sReportDate = "";

			string sReportListSeparator = "___";

			// Working copy that is consumed one report per pass; deletions and rewrites go to
			// m_sData_FireOther, not to this copy.
			string sReportList = m_sData_FireOther;

			//used only if sorting reports:
			string[] arrSortedReports = null;
			string[] arrSortedDates = null;

			// Ends when no separator remains, so any trailing text without "___" is never
			// examined.
			while (sReportList.Contains(sReportListSeparator)) {
				try {
					//get report and its title from the combo list:
					sReport = Program.SubString_Left(sReportList, sReportList.IndexOf(sReportListSeparator) + sReportListSeparator.Length);
					// String.Replace drops every identical copy of this report from the working
					// copy, so a duplicated report is handled only once.
					sReportList = sReportList.Replace(sReport, "");
					sStateString = Program.SubString_ExtractPiece(sReport, Program.g_LF, Program.g_LF, true);

					sReportDate = "";
					bWasOnInciWebOrCALFIREFeed = false;

					// CAL FIRE is tried first; InciWeb is searched only if the report names that
					// source and no CAL FIRE title matched.
					if (sReport.Contains("CAL FIRE |")) {
						
						//go through each item (event) in CAL FIRE feed and check for a match (title will start exactly like):
						foreach (RssItem oItem in m_oFeed_Locations_UnitedStates_FireOther_CalFire.Items) {
							sTitleString = oItem.Title.Trim();
							if (sTitleString.StartsWith(sStateString + " ")) {
								bWasOnInciWebOrCALFIREFeed = true;

								// Keeps the feed date between ", " and " P", which is where the
								// PDT/PST tag begins, then appends the matching offset so
								// DateTime.Parse gives the correct instant, and ToUniversalTime
								// later converts it to UTC.
								sReportDate = Program.SubString_ExtractPiece(oItem.PublishDate.Trim(), ", ", " P", true);
								if (oItem.PublishDate.Contains(" PDT"))
									sReportDate += " -07:00";
								else
									sReportDate += " -08:00";
								break;
							}
						}
					}

					// Runs only when the CAL FIRE search found nothing, so a report carrying both
					// source tags takes its date from CAL FIRE.
					if (!bWasOnInciWebOrCALFIREFeed && sReport.Contains("InciWeb |")) {
						
						//go through each item (event) in InciWeb feed and check for a match (title will start exactly like):
						foreach (RssItem oItem in m_oFeed_Locations_UnitedStates_FireOther_InciWeb.Items) {
							sTitleString = oItem.Title.Trim();
							if (sTitleString.StartsWith(sStateString + " ")) {
								bWasOnInciWebOrCALFIREFeed = true;

								// An empty end marker takes everything after ", " in the publish
								// date, zone text included, for DateTime.Parse to read.
								sReportDate = Program.SubString_ExtractPiece(oItem.PublishDate.Trim(), ", ", "", true);
								break;
							}
						}
					}

					// A report found on neither feed is removed from the shared list, and it is
					// not added to the sort arrays.
					if (!bWasOnInciWebOrCALFIREFeed) {
						//report is no longer on the feeds, so delete it:
						m_sData_FireOther = m_sData_FireOther.Replace(sReport, "");
						// When the last report goes, the list and alert level are reset to their
						// empty state.
						if (m_sData_FireOther.Length == 0) {
							m_iData_FireOther_AlertLevel = 0;
							m_sData_FireOther = "";
						}
						
					} else if (bWasOnInciWebOrCALFIREFeed) {

						//item is still on a feed... check status, contained-percentage, and date-age:
						bool bIsNew = (Program.SubString_ExtractPiece(sReport, ("STATUS:" + Program.g_TAB), Program.g_LF, true).Contains("NEW"));
						bool bIsContained = (Program.SubString_ExtractPiece(sReport, ("Percent Contained:" + Program.g_TAB), Program.g_LF, true).Contains("100%"));

						// An unparsable date throws to the outer catch, which leaves this report
						// unchanged and turns sorting off.
						DateTime dtReport = DateTime.Parse(sReportDate).ToUniversalTime();

						//determine age of the report (in days, no fractions):
						int iReportAge = Utility_Convert_ElapsedTime(Program.DateTimeDiff(Program.enumDateTimeInterval.Seconds, dtReport, m_dtUpdateStart), "Days");

						// The current UPDATED value is kept so the exact line can be found and
						// swapped later.
						string sReportTime = Program.SubString_ExtractPiece(sReport, ("UPDATED:" + Program.g_TAB), Program.g_LF, true);

						int iReportAge_LastUpdate = 0;

						// Failures in this block are swallowed and leave iReportAge_LastUpdate at
						// 0, so a bad origin date alone never removes or demotes a report.
						try {
							sTitleString = Program.SubString_ExtractPiece(sReport, "Origin Date:" + Program.g_TAB + Program.g_TAB, Program.g_LF, true);
							// Drops everything up to the first ", ", so only the date and an
							// optional " - time (approximate)" part remain.
							sTitleString = Program.SubString_ExtractPiece(sTitleString, ", ", "", true);
							
							string sDate_Initial = "";
							string sTime_Initial = "";

							if (sTitleString.Length > 0) {
								if (sTitleString.Contains(" - ")) {
									sDate_Initial = Program.SubString_Left(sTitleString, sTitleString.IndexOf(" - "));
									sTime_Initial = Program.SubString_ExtractPiece(sTitleString, " - ", " (approximate)", true);
								} else {
									sDate_Initial = sTitleString;
									// With no time part the origin is taken as midnight of that
									// date.
									sTime_Initial = "12:00 AM";
								}

								DateTime dtReport_LastUpdate = (DateTime.Parse(sDate_Initial + " " + sTime_Initial));

								//use Pacific Standard Time zone to determine the UTC offset:
								int iUTCTimeOffset = 8;
								// The DST check runs on the parsed Pacific local time, then 7 or 8
								// hours are added to reach UTC, the same basis as m_dtUpdateStart.
								if (System.TimeZoneInfo.FindSystemTimeZoneById("Pacific Standard Time").IsDaylightSavingTime(dtReport_LastUpdate)) {
									iUTCTimeOffset = 7;
								}

								dtReport_LastUpdate = dtReport_LastUpdate.AddHours(iUTCTimeOffset);

								iReportAge_LastUpdate = Utility_Convert_ElapsedTime(Program.DateTimeDiff(Program.enumDateTimeInterval.Seconds, dtReport_LastUpdate, m_dtUpdateStart), "Days");
							}
						} catch {
						}

						// Removal rule: older than the user maximum, or 100% contained and at
						// least one day old. With a maximum of 7, age 8 is removed; a contained
						// fire at age 0 stays and at age 1 goes.
						if (iReportAge > USER.Retrieve_Locations_UnitedStates_FireOther_IncidentReportAgeMaximum | (bIsContained && iReportAge > 0)) {
							//delete any if they're beyond the acceptable age-range,
							//or if contained AND age >= 1:
							m_sData_FireOther = m_sData_FireOther.Replace(sReport, "");
							if (m_sData_FireOther.Length == 0) {
								m_iData_FireOther_AlertLevel = 0;
								m_sData_FireOther = "";
							}

						} else {
							string sUpdatedReport = sReport;

							//a report that is no longer from today is no longer new:
							if (bIsNew && (iReportAge_LastUpdate > 0 | iReportAge > 0)) {
								sUpdatedReport = sUpdatedReport.Replace("STATUS:" + Program.g_TAB + "NEW", "STATUS:" + Program.g_TAB + "Ongoing");
								m_sData_FireOther = m_sData_FireOther.Replace(sReport, sUpdatedReport);
								sReport = sUpdatedReport;
								bIsNew = false;
							}

							//show the report time in the location's time zone:
							double dTimeZoneOffset = Utility_TimeZone_Offset_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone);
							// Shifts the UTC feed time by the location's hour offset and adds its
							// zone tag; age 1 adds " (1 day ago)" and age 3 adds " (3 days ago)".
							string sUpdatedTime = dtReport.AddHours(dTimeZoneOffset).ToString("dddd, MMMM d yyyy - h:mm tt ") + Utility_TimeZone_Tag_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone, false);
							if (iReportAge > 0) {
								sUpdatedTime = sUpdatedTime + " (" + iReportAge.ToString() + " day" + (iReportAge == 1 ? "" : "s") + " ago)";
							}

							// The report is rewritten only when the displayed time would change,
							// so an unchanged report keeps its text.
							if (!sReport.Contains(sUpdatedTime)) {
								sUpdatedReport = sReport;
								sUpdatedReport = sUpdatedReport.Replace("UPDATED:" + Program.g_TAB + sReportTime, "UPDATED:" + Program.g_TAB + sUpdatedTime);
								m_sData_FireOther = m_sData_FireOther.Replace(sReport, sUpdatedReport);
								sReport = sUpdatedReport;
							}

							string sURL = "";

							//Map Image URL from the InciWeb incident page:
							if (sReport.Contains("InciWeb |")) {
								// The incident number is the path segment after the InciWeb
								// incident URL prefix and feeds the map-page template.
								string sIncidentNumber = Program.SubString_ExtractPiece(sReport, "https://inciweb.nwcg.gov/incident/", "/", true);
								sURL = m_sURL_FireOther_InciWeb_Map_HTML.Replace("<INCIDENT_NUMBER>", sIncidentNumber);
								string sMapPageHTML = Utility_Download_HTML(sURL, 30, false);
								// A download that finds the update stopped or the connection down
								// abandons the whole run, leaving any edits made so far in
								// m_sData_FireOther.
								if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) {
									return;
								}

								if (sMapPageHTML.Length > 0) {
									// Takes the first link in the image box; if it wraps an img
									// tag its src is used, otherwise the href up to the closing
									// quote.
									sURL = Program.SubString_ExtractPiece(sMapPageHTML, "<div class=\"ibox-content\"><a href=\"", "</a>", true);
									if (sURL.Contains("<img src=\"")) {
										sURL = Program.SubString_ExtractPiece(sURL, "<img src=\"", "\" ", true);
									} else {
										sURL = Program.SubString_Left(sURL, sURL.IndexOf("\" "));
									}
								}

								if (sURL.Length > 0) {
									sURL = sURL.Replace(" ", "%20");
									// Points medium and small image paths at the "picts" folder,
									// and spaces become %20 to form a valid URL.
									sURL = sURL.Replace("/medium/", "/picts/");
									sURL = sURL.Replace("/small/", "/picts/");

									sUpdatedReport = sReport;
									// An existing InciWeb map entry has its URL line replaced only
									// when the value differs.
									if (sUpdatedReport.Contains("*** Map Image URL - InciWeb ***")) {
										//if a map file entry exists, then replace value with this updated one:
										string sSavedURL = Program.SubString_ExtractPiece(sUpdatedReport, ("*** Map Image URL - InciWeb ***" + Program.g_LF), Program.g_LF, true);
										if (sURL != sSavedURL) {
											sUpdatedReport = sUpdatedReport.Replace(sSavedURL, (sURL + Program.g_LF));
										}
									} else {
										//if no map file entry exists, then add it in:
										sUpdatedReport = sUpdatedReport.Replace((Program.g_LF + "___"), (Program.g_LF + "*** Map Image URL - InciWeb ***" + Program.g_LF + sURL + Program.g_LF + Program.g_LF + "___"));
									}

									// Shared list and sReport are updated together, so the next
									// Replace on the list finds the current report text.
									if (sUpdatedReport != sReport) {
										m_sData_FireOther = m_sData_FireOther.Replace(sReport, sUpdatedReport);
										sReport = sUpdatedReport;
									}
								}
							}

							//search name for the GeoMAC lists (without "Complex"):
							string sGeoMAC_MapFile_SearchName = sStateString.Replace(" Complex", "");

							string sMapImage_GeoMAC_MapFile_SearchName = "";

							string sStateCode = "";

							// CAL FIRE reports are always California; InciWeb reports take the
							// code of the state named after the comma in the SUMMARY line, or stay
							// empty if no state name matches.
							if (sReport.Contains("CAL FIRE |")) {
								sStateCode = "CA";
							} else {
								//For InciWeb entries, the Summary-line looks like this:
								//		SUMMARY:	Shovel Fire, Alabama
								sTitleString = Program.SubString_ExtractPiece(sReport, ("SUMMARY:" + Program.g_TAB), Program.g_LF, true);
								sTitleString = Program.SubString_ExtractPiece(sTitleString, ", ", "", true).Trim();
								foreach (State oSTATE in oStates) {
									if (oSTATE.StateName == sTitleString) {
										sStateCode = oSTATE.StateCode;
										break;
									}
								}
							}

							// The InciWeb URL is cleared so the GeoMAC search starts empty.
							sURL = "";

							//Map Image URLs - first check the GeoMAC map images list:
							string sMapsHTML = m_sLocations_UnitedStates_FireOther_GeoMAC_Maps_Images_RawHTML;

							// Each pass takes the first remaining OPTION value and deletes it from
							// the local copy, so the loop ends once every option has been tried or
							// one matches.
							while (true) {
								sTitleString = Program.SubString_ExtractPiece(sMapsHTML, "<OPTION value='", "'", true);

								if (sTitleString.Length == 0) {
									break;
								}

								sMapsHTML = sMapsHTML.Replace("<OPTION value='" + sTitleString + "'", "");
								sMapImage_GeoMAC_MapFile_SearchName = sTitleString;

								// The fire name is taken from inside parentheses when present,
								// else from the text before the first "-", else the whole option
								// value.
								if (sMapImage_GeoMAC_MapFile_SearchName.Contains("(") & sMapImage_GeoMAC_MapFile_SearchName.Contains(")")) {
									sMapImage_GeoMAC_MapFile_SearchName = Program.SubString_ExtractPiece(sMapImage_GeoMAC_MapFile_SearchName, "(", ")", true);
								} else if (sMapImage_GeoMAC_MapFile_SearchName.Contains("-")) {
									sMapImage_GeoMAC_MapFile_SearchName = Program.SubString_Left(sMapImage_GeoMAC_MapFile_SearchName, sMapImage_GeoMAC_MapFile_SearchName.IndexOf("-"));
								}

								//allow for distance <= 1
								if (Program.LevenshteinDistance_Compute(sGeoMAC_MapFile_SearchName, sMapImage_GeoMAC_MapFile_SearchName) <= 1) {
									sURL = m_sURL_Fire_GeoMAC_FirePerimeter_Map_Image.Replace("<IMAGE_FILE>", sTitleString);
									sGeoMAC_MapFile_SearchName = sMapImage_GeoMAC_MapFile_SearchName;
									break;
								}
							}

							//if no match, try the GeoMAC feed:
							if (sURL.Length == 0  &&  m_oFeed_Locations_UnitedStates_FireOther_GeoMAC.ErrorMessage == null  &&  m_oFeed_Locations_UnitedStates_FireOther_GeoMAC.Items != null) {
								foreach (RssItem oITEM in m_oFeed_Locations_UnitedStates_FireOther_GeoMAC.Items) {
									sTitleString = oITEM.Title.Trim();
									sMapImage_GeoMAC_MapFile_SearchName = Program.SubString_Left(sTitleString, sTitleString.IndexOf(", "));
									// Feed titles must carry ", " plus the state code plus "-" and
									// a name within distance 1. An empty state code still matches
									// any title containing ", -".
									if (sTitleString.Contains(", " + sStateCode + "-") && Program.LevenshteinDistance_Compute(sGeoMAC_MapFile_SearchName, sMapImage_GeoMAC_MapFile_SearchName) <= 1) {
										sURL = oITEM.Link.Trim();
										sGeoMAC_MapFile_SearchName = sMapImage_GeoMAC_MapFile_SearchName;
										break;
									}
								}
							}

							if (sURL.Length > 0) {
								//spaces need conversion to %20 for URLs 
								sURL = sURL.Replace(" ", "%20");

								sUpdatedReport = sReport;
								// Same replace-or-insert rule as the InciWeb map entry, under the
								// GeoMAC marker line.
								if (sUpdatedReport.Contains("*** Map Image URL - GeoMAC ***")) {

									//if a map file entry exists, then replace value with this updated one:
									string sSavedURL = Program.SubString_ExtractPiece(sUpdatedReport, ("*** Map Image URL - GeoMAC ***" + Program.g_LF), Program.g_LF, true);
									if (sURL != sSavedURL) {
										sUpdatedReport = sUpdatedReport.Replace(sSavedURL, (sURL + Program.g_LF));
									}
								} else {
									//if no map file entry exists, then add it in:
									sUpdatedReport = sUpdatedReport.Replace((Program.g_LF + "___"), (Program.g_LF + "*** Map Image URL - GeoMAC ***" + Program.g_LF + sURL + Program.g_LF + Program.g_LF + "___"));
								}

								if (sUpdatedReport != sReport) {
									m_sData_FireOther = m_sData_FireOther.Replace(sReport, sUpdatedReport);
									sReport = sUpdatedReport;
								}
							}
							//end of Map Image URLs

							//Start KML URLs - pick the latest KML for this fire in the state's list:
							sURL = "";

							// Local copy of the KML list that the loop consumes option by option.
							string sKMLHTML = m_sLocations_UnitedStates_FireOther_GeoMAC_GoogleEarth_RawHTML;
							string sKMLFile_LatestDateTime = "";

							while (true) {
								sTitleString = Program.SubString_ExtractPiece(sKMLHTML, ("/KMLS/" + sStateCode + "-"), "</option>", false);

								if (sTitleString.Length == 0) {
									break;
								}

								// The end marker is appended back so Replace removes this whole
								// option from the working copy and the next pass moves to the
								// following one.
								sTitleString += "</option>";
								sKMLHTML = sKMLHTML.Replace(sTitleString, "");

								//sometimes there is a " - fire name" and sometimes just " fire name" following state code:
								string sGeoMAC_KML_Search = " - ";
								// Falls back to a single space when the option has no " - "
								// separator.
								if (!sTitleString.Contains(sGeoMAC_KML_Search))
									sGeoMAC_KML_Search = " ";

								// Only options whose name after the state code equals the search
								// name followed by a space are candidates.
								if (sTitleString.Contains(sGeoMAC_KML_Search + sGeoMAC_MapFile_SearchName + " ")) {
									string sKMLFile = Program.SubString_ExtractPiece(sTitleString, "/KMLS/", "\">", true);
									string sKMLFile_DateTime = Program.SubString_ExtractPiece(sKMLFile, sGeoMAC_KML_Search + sGeoMAC_MapFile_SearchName + " ", ".kml", true);

									try {
										//strip everything before the date-time stamp:
										while (!Program.IsNumeric(Program.SubString_Left(sKMLFile_DateTime, 1))) {
											sKMLFile_DateTime = Program.SubString_Right(sKMLFile_DateTime, sKMLFile_DateTime.Length - 1);
										}
										// Puts a colon before the last two digits, for example
										// "...1430" becomes "...14:30", so DateTime.Parse can read
										// the stamp.
										sKMLFile_DateTime = Program.SubString_Left(sKMLFile_DateTime, sKMLFile_DateTime.Length - 2) + ":" + Program.SubString_Right(sKMLFile_DateTime, 2);

										if (sKMLFile_LatestDateTime.Length == 0) {
											sURL = m_sURL_Fire_GeoMAC_GoogleEarth_KML.Replace("<KML_FILE>", sKMLFile);
											sKMLFile_LatestDateTime = sKMLFile_DateTime;
										} else if (Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, DateTime.Parse(sKMLFile_LatestDateTime), DateTime.Parse(sKMLFile_DateTime)) > 0) {
											sURL = m_sURL_Fire_GeoMAC_GoogleEarth_KML.Replace("<KML_FILE>", sKMLFile);
											sKMLFile_LatestDateTime = sKMLFile_DateTime;
										}
									} catch {
									}
								}
							}

							// Same replace-or-insert rule for the Google Earth KML entry.
							if (sURL.Length > 0) {
								//spaces need conversion to %20 for URLs 
								sURL = sURL.Replace(" ", "%20");

								sUpdatedReport = sReport;
								if (sUpdatedReport.Contains("*** Google Earth KML - GeoMAC ***")) {
									//if a map file entry exists, then replace value with this updated one:
									string sSavedURL = Program.SubString_ExtractPiece(sUpdatedReport, ("*** Google Earth KML - GeoMAC ***" + Program.g_LF), Program.g_LF, true);
									if (sURL != sSavedURL) {
										sUpdatedReport = sUpdatedReport.Replace(sSavedURL, (sURL + Program.g_LF));
									}
								} else {
									//if no map file entry exists, then add it in:
									sUpdatedReport = sUpdatedReport.Replace((Program.g_LF + "___"), (Program.g_LF + "*** Google Earth KML - GeoMAC ***" + Program.g_LF + sURL + Program.g_LF + Program.g_LF + "___"));
								}

								if (sUpdatedReport != sReport) {
									m_sData_FireOther = m_sData_FireOther.Replace(sReport, sUpdatedReport);
									sReport = sUpdatedReport;
								}
							}
							//end of KML URLs

							//set alert level for this entry:
							if (iReportAge == 0) {
								if (bIsNew) {
									m_iData_FireOther_AlertLevel = 3;
								} else if (m_iData_FireOther_AlertLevel != 3) {
									if (bIsContained && m_iData_FireOther_AlertLevel != 2) {
										m_iData_FireOther_AlertLevel = 1;
									} else {
										m_iData_FireOther_AlertLevel = 2;
									}
								} else if (m_iData_FireOther_AlertLevel != 3 & m_iData_FireOther_AlertLevel != 2) {
									m_iData_FireOther_AlertLevel = 1;
								}
							} else if (m_iData_FireOther_AlertLevel != 3 & m_iData_FireOther_AlertLevel != 2) {
								m_iData_FireOther_AlertLevel = 1;
							}

							// Only surviving reports are collected; each date is stored as
							// "yyyy-MM-dd HH:mm:ss" because that text sorts in time order.
							if (bSortReports) {
								arrSortedReports = Program.AddToArray(arrSortedReports, sReport);
								arrSortedDates = Program.AddToArray(arrSortedDates, dtReport.ToString("yyyy-MM-dd HH:mm:ss"));
							}
						}
					}
				} catch (Exception e) { Program.HandleTheError("UPDATER - Locations_UnitedStates_FireOther_All_MaintenanceTasks", e, false); bSortReports = false; }
			}

			try {
				//sort fire reports list by date, newest first:
				if (bSortReports && arrSortedReports != null) {
					// Sorts reports by their date keys in ascending order; reversing only the
					// reports then puts the newest first.
					Array.Sort(arrSortedDates, arrSortedReports);
					Array.Reverse(arrSortedReports);
					
					//now reset the list
					m_sData_FireOther = "";
					foreach (string sTemp in arrSortedReports) {
						m_sData_FireOther += sTemp;
					}
				}

				// Counts occurrences of "Status Report for ", so the count relies on each report
				// containing that heading once.
				m_iData_FireOther_Count = new Regex(Regex.Escape("Status Report for ")).Matches(m_sData_FireOther).Count;
			} catch (Exception e) { Program.HandleTheError("UPDATER - Locations_UnitedStates_FireOther_All_MaintenanceTasks", e, false); }
		}
		
		
			#endregion


		#region All_Volcano_SmithsonianGVP_Attributes_Load

		/// <summary>
		/// Returns "(VNUM #number)|latitude|longitude|elevation", only the VNUM part if no KML
		/// placemark matches, and "" if either list is empty or a parse fails. The name is matched
		/// exactly after accents are dropped.
		/// </summary>
		static string All_Volcano_SmithsonianGVP_Attributes_Load(string sVolcano_Name)
		{
			if (m_sAll_Volcano_SmithsonianGVP_NamesList_HTML.Length == 0  ||  m_sAll_Volcano_SmithsonianGVP_NamesList_KML.Length == 0) {
				return "";
			}

			string All_Volcano_SmithsonianGVP_Attributes_Load = "";
			try {
				// FormD splits accented letters into base letter plus combining marks, and keeping
				// only characters below 128 drops the marks, so "é" becomes "e".
				sVolcano_Name = sVolcano_Name.Normalize(NormalizationForm.FormD);
				sVolcano_Name = new string(sVolcano_Name.Where(c => c < 128).ToArray());

				int iStartPos_VolcanoPageLink = m_sAll_Volcano_SmithsonianGVP_NamesList_HTML.IndexOf("\">" + sVolcano_Name);
				// The volcano number is read as the six characters just before the link text that
				// starts with the name.
				string sVolcano_WeeklyReportNumber = Program.SubString_Mid(m_sAll_Volcano_SmithsonianGVP_NamesList_HTML, iStartPos_VolcanoPageLink - 6, 6);
				if (sVolcano_WeeklyReportNumber.Length > 0) {
					All_Volcano_SmithsonianGVP_Attributes_Load = "(VNUM #" + sVolcano_WeeklyReportNumber + ")" + "|";
				}

				string sVolcano_Placemark = Program.SubString_ExtractPiece(m_sAll_Volcano_SmithsonianGVP_NamesList_KML, "<name>" + sVolcano_Name + "</name>", "</Placemark>", false);

				// Coordinates and elevation are added only when both the number and the placemark
				// were found.
				if (sVolcano_WeeklyReportNumber.Length > 0 & sVolcano_Placemark.Length > 0) {
					string sVolcano_Latitude = Program.SubString_ExtractPiece(sVolcano_Placemark, "<latitude>", "</latitude>", true);
					// A leading minus is dropped and becomes a hemisphere letter, for example
					// "-8.2" becomes "8.2 °S".
					if (sVolcano_Latitude.StartsWith("-")) {
						sVolcano_Latitude = sVolcano_Latitude.Replace("-", "");
						sVolcano_Latitude += " °S";
					} else {
						sVolcano_Latitude += " °N";
					}

					string sVolcano_Longitude = Program.SubString_ExtractPiece(sVolcano_Placemark, "<longitude>", "</longitude>", true);
					if (sVolcano_Longitude.StartsWith("-")) {
						sVolcano_Longitude = sVolcano_Longitude.Replace("-", "");
						sVolcano_Longitude += " °W";
					} else {
						sVolcano_Longitude += " °E";
					}

					string sVolcano_SummitElevation_Meters = Program.SubString_ExtractPiece(sVolcano_Placemark, "Summit Elev:</b> ", " m", true);

					//replace any thousand-commas, plus signs
					sVolcano_SummitElevation_Meters = sVolcano_SummitElevation_Meters.Replace(",", "");
					// Commas and plus signs are stripped so int.Parse accepts the value; the
					// "#,###;;0" format then adds them back as separators, for example 1234
					// becomes "1,234", and shows zero as "0".
					sVolcano_SummitElevation_Meters = sVolcano_SummitElevation_Meters.Replace("+", "");
					string sVolcano_SummitElevation_Feet = Utility_Convert_MetersToFeet(sVolcano_SummitElevation_Meters);
					string sVolcano_SummitElevation = string.Format("{0:#,###;;0}", int.Parse(sVolcano_SummitElevation_Meters)) + " meters" + " (" + string.Format("{0:#,###;;0}", int.Parse(sVolcano_SummitElevation_Feet)) + " feet" + ")";
					All_Volcano_SmithsonianGVP_Attributes_Load += sVolcano_Latitude + "|" + sVolcano_Longitude + "|" + sVolcano_SummitElevation;
				}
			} catch (Exception e) { Program.HandleTheError("UPDATER - All_Volcano_SmithsonianGVP_Attributes_Load", e, false); All_Volcano_SmithsonianGVP_Attributes_Load = ""; }

			return All_Volcano_SmithsonianGVP_Attributes_Load;
		}
		
		
		#endregion

		#region All_Volcano_SmithsonianGVP_PhotoURL_Load

		/// <summary>
		/// Builds the photo URL from the file name after "/Photos/small/" in the volcano's KML
		/// placemark, accepting only .gif or .jpg files; otherwise it returns "".
		/// </summary>
		static string All_Volcano_SmithsonianGVP_PhotoURL_Load(string sVolcano_Name)
		{
			if (m_sAll_Volcano_SmithsonianGVP_NamesList_KML.Length == 0) {
				return "";
			}

			string sPhotoFile = "";
			string All_Volcano_SmithsonianGVP_PhotoURL_Load = "";

			try {
				sVolcano_Name = sVolcano_Name.Normalize(NormalizationForm.FormD);
				sVolcano_Name = new string(sVolcano_Name.Where(c => c < 128).ToArray());
				

				string sVolcano_Placemark = Program.SubString_ExtractPiece(m_sAll_Volcano_SmithsonianGVP_NamesList_KML, "<name>" + sVolcano_Name + "</name>", "</Placemark>", false);

				if (sVolcano_Placemark.Length > 0) {
					sPhotoFile = Program.SubString_ExtractPiece(sVolcano_Placemark, "/Photos/small/", "\"", true);
				}
				// Because | binds tighter than &&, this reads as a non-empty name AND (.gif OR
				// .jpg).
				if (sPhotoFile.Length > 0 && sPhotoFile.Contains(".gif") | sPhotoFile.Contains(".jpg")) {
					All_Volcano_SmithsonianGVP_PhotoURL_Load = m_sURL_Volcano_SmithsonianGVP_Volcano_Image.Replace("<IMAGE_FILE>", sPhotoFile);
				}
			} catch (Exception e) { Program.HandleTheError("UPDATER - All_Volcano_SmithsonianGVP_PhotoURL_Load", e, false); All_Volcano_SmithsonianGVP_PhotoURL_Load = ""; }

			return All_Volcano_SmithsonianGVP_PhotoURL_Load;
		}
		
		
		#endregion

		#region All_Volcano_VolcanoWorld_PageURL_Load

		/// <summary>
		/// Turns a volcano name into the page slug used in the VolcanoWorld names list and returns
		/// the base URL plus the first matching link path, or "".
		/// </summary>
		static string All_Volcano_VolcanoWorld_PageURL_Load(string sVolcano_Name)
		{
			if (m_sAll_Volcano_VolcanoWorld_NamesList_HTML.Length == 0) {
				return "";
			}

			//skip locations that have no volcano webpages:
			if (sVolcano_Name.Contains(" Volcanoes") | sVolcano_Name.Contains(" Range")) {
				return "";
			}

			string All_Volcano_VolcanoWorld_PageURL_Load = "";

			try {
				//massage the name to make it conform:
				sVolcano_Name = sVolcano_Name.Replace("Mount ", "");
				sVolcano_Name = sVolcano_Name.Replace("Saint ", "St. ");
				sVolcano_Name = sVolcano_Name.Replace("`", "");

				//also, using FormD format, drop diacriticals:
				sVolcano_Name = sVolcano_Name.Normalize(NormalizationForm.FormD);
				sVolcano_Name = new string(sVolcano_Name.Where(c => c < 128).ToArray());

				sVolcano_Name = sVolcano_Name.ToLower();
				sVolcano_Name = sVolcano_Name.Replace(" ", "-");

				// This is a prefix match, so the first link whose path starts with the slug wins
				// even if it continues past it; the anchor prefix is then stripped to leave the
				// path.
				string sVolcanoPage = Program.SubString_ExtractPiece(m_sAll_Volcano_VolcanoWorld_NamesList_HTML, "<a href=\"/" + sVolcano_Name, "\">", false);
				if (sVolcanoPage.Length > 0) {
					//remove href anchor:
					sVolcanoPage = sVolcanoPage.Replace("<a href=\"/", "");

					//fully form the URL:
					All_Volcano_VolcanoWorld_PageURL_Load = m_sURL_Volcano_VolcanoWorld_Base + sVolcanoPage;
				}
			} catch (Exception e) { Program.HandleTheError("UPDATER - All_Volcano_VolcanoWorld_PageURL_Load", e, false); }

			return All_Volcano_VolcanoWorld_PageURL_Load;
		}
		
		
		#endregion


		#region Weather_Retrieval_GlobalData

		/// <summary>
		/// Fills m_sData_Weather_CurrentConditions and m_sData_Weather_Forecast for the global
		/// location at m_iCurrentlyUpdating_Location_Index. An empty download keeps the location's
		/// earlier data.
		/// </summary>
		static void Locations_Global_Weather_Download() {
            //*******************************************************************************************
                //SUB:				Locations_Global_Weather_Download
				//
				//PURPOSE:			Retrieves Global Weather Data:
				//						-	Current Conditions
				//						-	Local Forecast
				//*******************************************************************************************

			try {
				Location oLOC = USER.Locations_Global[m_iCurrentlyUpdating_Location_Index];

				string sOldData = "";
				string sNewData = "";

				// Current conditions are fetched when either conditions or images are enabled; the
				// second flag is true only when images are wanted without conditions.
				if (USER.Retrieve_Locations_Global_Weather_CurrentConditions | (!USER.Retrieve_Locations_Global_Weather_CurrentConditions & USER.Retrieve_Locations_Global_Weather_Images)) {

					sOldData = oLOC.Data_Weather_CurrentConditions.Trim();
					bool bUseGoogleImageInsteadOfWUImage = (!USER.Retrieve_Locations_Global_Weather_CurrentConditions);
					sNewData = Locations_All_Weather_WU_CurrentConditions_Download(true, bUseGoogleImageInsteadOfWUImage);
					// A stop or connection problem during the download abandons the rest, leaving
					// the forecast untouched.
					if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) {
						return;
					}

					if (sNewData.Length == 0) {
						sNewData = sOldData;
					}
					m_sData_Weather_CurrentConditions = sNewData;
				}

				if (USER.Retrieve_Locations_Global_Weather_LocalForecast) {
					sOldData = oLOC.Data_Weather_Forecast;
					// The forecast is downloaded only on hourly extra-task runs or when none is
					// stored yet; otherwise the stored one is reused.
					if (m_bDoExtraTasks_EveryOneHour | sOldData.Length == 0) {
						sNewData = Locations_All_Weather_WFY_LocalForecast_Download(true);
						if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped  ||  m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) {
							return;
						}

						if (sNewData.Length == 0) {
							sNewData = sOldData;
						}
					} else {
						//don't download forecasts on every update:
						sNewData = sOldData;
					}

					// The summary is rebuilt only when there is forecast text to summarize.
					if (sNewData.Length > 0) {
						m_sData_Weather_Forecast = sNewData;
						Locations_All_Weather_LocalForecast_CreateSummary();
					}
				}
			} catch (Exception e) { Program.HandleTheError("UPDATER - Locations_Global_Weather_Retrieve", e, false); }
		}
		
		
		#endregion

		#region Locations_UnitedStates_Weather_WU_URL_RadarLocal

		/// <summary>
		/// Fills the local radar URL template with station, coordinates, name, zoom and frame
		/// count; any exception yields "".
		/// </summary>
		static string Locations_UnitedStates_Weather_WU_URL_RadarLocal(string sLocation_RadarStationCode, string sLocation_Latitude, string sLocation_Longitude, string sLocation_LocationName, int iZoomLevel, bool bAnimatedRadarImage)
		{
			bool bTrue = true;

			string Locations_UnitedStates_Weather_WU_URL_RadarLocal = "";

			try {
				//Four-letter code:  KMDW for Chicago/Midway
				//minus-first character
				sLocation_RadarStationCode = Program.SubString_Right(sLocation_RadarStationCode, 3);

				Locations_UnitedStates_Weather_WU_URL_RadarLocal = m_sURL_Weather_WU_Locations_UnitedStates_Image_RadarLocal;
				Locations_UnitedStates_Weather_WU_URL_RadarLocal = Locations_UnitedStates_Weather_WU_URL_RadarLocal.Replace("<RADAR_STATION>", sLocation_RadarStationCode);
				Locations_UnitedStates_Weather_WU_URL_RadarLocal = Locations_UnitedStates_Weather_WU_URL_RadarLocal.Replace("<LATITUDE>", sLocation_Latitude);
				Locations_UnitedStates_Weather_WU_URL_RadarLocal = Locations_UnitedStates_Weather_WU_URL_RadarLocal.Replace("<LONGITUDE>", sLocation_Longitude);
				Locations_UnitedStates_Weather_WU_URL_RadarLocal = Locations_UnitedStates_Weather_WU_URL_RadarLocal.Replace("<LOCATION_NAME>", sLocation_LocationName);

				// Zoom levels 1 to 5 map to 1.00, 0.750, 0.500, 0.250 and 0.125; any other value
				// falls back to 1.00.
				switch (iZoomLevel) {
					case 1:
						Locations_UnitedStates_Weather_WU_URL_RadarLocal = Locations_UnitedStates_Weather_WU_URL_RadarLocal.Replace("<ZOOM_LEVEL>", "1.00");
						break;
					case 2:
						Locations_UnitedStates_Weather_WU_URL_RadarLocal = Locations_UnitedStates_Weather_WU_URL_RadarLocal.Replace("<ZOOM_LEVEL>", "0.750");
						break;
					case 3:
						Locations_UnitedStates_Weather_WU_URL_RadarLocal = Locations_UnitedStates_Weather_WU_URL_RadarLocal.Replace("<ZOOM_LEVEL>", "0.500");
						break;
					case 4:
						Locations_UnitedStates_Weather_WU_URL_RadarLocal = Locations_UnitedStates_Weather_WU_URL_RadarLocal.Replace("<ZOOM_LEVEL>", "0.250");
						break;
					case 5:
						Locations_UnitedStates_Weather_WU_URL_RadarLocal = Locations_UnitedStates_Weather_WU_URL_RadarLocal.Replace("<ZOOM_LEVEL>", "0.125");
						break;
					default:
						Locations_UnitedStates_Weather_WU_URL_RadarLocal = Locations_UnitedStates_Weather_WU_URL_RadarLocal.Replace("<ZOOM_LEVEL>", "1.00");
						break;
				}

				// A still image requests one frame and an animated image requests six.
				if (!bAnimatedRadarImage) {
					Locations_UnitedStates_Weather_WU_URL_RadarLocal = Locations_UnitedStates_Weather_WU_URL_RadarLocal.Replace("<IMAGE_COUNT>", "1");
				} else if (bAnimatedRadarImage == bTrue) {
					Locations_UnitedStates_Weather_WU_URL_RadarLocal = Locations_UnitedStates_Weather_WU_URL_RadarLocal.Replace("<IMAGE_COUNT>", "6");
				}
			} catch (Exception e) { Program.HandleTheError("UPDATER - Locations_UnitedStates_Weather_WU_URL_RadarLocal", e, false); Locations_UnitedStates_Weather_WU_URL_RadarLocal = ""; }

			return Locations_UnitedStates_Weather_WU_URL_RadarLocal;
		}
		
		
		#endregion

		#region Locations_UnitedStates_Weather_WU_URL_RadarRegional


			/// <summary>
			/// Looks up the state's region in m_sRegionalRadar_Table ("STATE~region|") and fills
			/// the regional radar template, adding "-animation.gif" or ".gif". Returns "" when the
			/// state has no entry.
			/// </summary>
			static string Locations_UnitedStates_Weather_WU_URL_RadarRegional(string sLocation_StateCode, string sLocation_RadarStationCode, bool bAnimatedRadarImage)
		{
			string Locations_UnitedStates_Weather_WU_URL_RadarRegional = "";

			try {
				string sRegion = Program.SubString_ExtractPiece(m_sRegionalRadar_Table, sLocation_StateCode + "~", "|", true);

				//For these states, pick the region based on the radar station:
				if (sLocation_StateCode == "CA"  ||  sLocation_StateCode == "FL"  ||  sLocation_StateCode == "TX"  ||  sLocation_StateCode == "VA") {
					// For these four states the entry holds several regions joined by '+', and the
					// radar station picks the index. Too few parts throws, and the catch returns
					// "".
					string[] arrRegions = sRegion.Split(new char[] { '+' });

					switch (sLocation_StateCode) {
						case "CA":
							if (sLocation_RadarStationCode == "KBHX"  ||  sLocation_RadarStationCode == "KBBX"  ||  sLocation_RadarStationCode == "KDAX"  ||  sLocation_RadarStationCode == "KMUX") {
								sRegion = arrRegions[0];
							} else {
								sRegion = arrRegions[1];
							}
							break;
						case "FL":
							if (sLocation_RadarStationCode == "KAMX"  ||  sLocation_RadarStationCode == "KBYX") {
								sRegion = arrRegions[1];
							} else {
								sRegion = arrRegions[0];
							}
							break;
						case "TX":
							switch (sLocation_RadarStationCode) {
								case "KAMA":
								case "KLBB":
								case "KDYX":
								case "KFWS":
									sRegion = arrRegions[0];
									break;
								case "KBRO":
									sRegion = arrRegions[2];
									break;
								default:
									sRegion = arrRegions[1];
									break;
							}
							break;
						case "VA":
							if (sLocation_RadarStationCode == "KLWX"  ||  sLocation_RadarStationCode == "KAKQ") {
								sRegion = arrRegions[0];
							} else {
								sRegion = arrRegions[1];
							}
							break;
					}
				}

				// An empty region means no URL, so the result stays "".
				if (sRegion.Length > 0) {
					Locations_UnitedStates_Weather_WU_URL_RadarRegional = m_sURL_Weather_WU_Locations_UnitedStates_Image_RadarRegional;
					Locations_UnitedStates_Weather_WU_URL_RadarRegional = Locations_UnitedStates_Weather_WU_URL_RadarRegional.Replace("<REGION>", sRegion);
					if (bAnimatedRadarImage) {
						Locations_UnitedStates_Weather_WU_URL_RadarRegional += "-animation.gif";
					} else {
						Locations_UnitedStates_Weather_WU_URL_RadarRegional += ".gif";
					}
				}
			} catch (Exception e) { Program.HandleTheError("UPDATER - Locations_UnitedStates_Weather_WU_URL_RadarRegional", e, false); Locations_UnitedStates_Weather_WU_URL_RadarRegional = ""; }

			return Locations_UnitedStates_Weather_WU_URL_RadarRegional;
		}
		
		
		#endregion


		#region Weather_URL_Data - Satellite

		
			/// <summary>
			/// Fills the satellite template with the coordinates, "ir4" for infrared or "vis"
			/// otherwise, and the zoom level plus one.
			/// </summary>
			static string Locations_All_Weather_WU_URL_Satellite(string sLocation_Latitude, string sLocation_Longitude, bool bUseInfrared, int iZoomLevel)
		{
			string Locations_All_Weather_WU_URL_Satellite = m_sURL_Weather_WU_Locations_Image_Satellite;

			try {
				
				Locations_All_Weather_WU_URL_Satellite = Locations_All_Weather_WU_URL_Satellite.Replace("<LATITUDE>", sLocation_Latitude);
				Locations_All_Weather_WU_URL_Satellite = Locations_All_Weather_WU_URL_Satellite.Replace("<LONGITUDE>", sLocation_Longitude);
				Locations_All_Weather_WU_URL_Satellite = Locations_All_Weather_WU_URL_Satellite.Replace("<TYPE>", (bUseInfrared ? "ir4" : "vis"));

				// The template's zoom numbering is one higher than the caller's, so level 2 is
				// written as "3".
				iZoomLevel += 1;
				Locations_All_Weather_WU_URL_Satellite = Locations_All_Weather_WU_URL_Satellite.Replace("<ZOOM_LEVEL>", iZoomLevel.ToString());
			} catch (Exception e) { Program.HandleTheError("UPDATER - Locations_All_Weather_WU_URL_Satellite", e, false); Locations_All_Weather_WU_URL_Satellite = ""; }

			return Locations_All_Weather_WU_URL_Satellite;
		}
		
		
		#endregion


		#region SetStatusMessage_LastUpdate

		
			/// <summary>
			/// Sets m_iStatus_LastUpdate and m_sStatusMessage_LastUpdate from m_iUpdateResults and
			/// the error counters and texts recorded during the update.
			/// </summary>
			static void SetStatusMessage_LastUpdate()
		{
			//*******************************************************************************************
			//SUB:				SetStatusMessage_LastUpdate
			//
			//PURPOSE:			Creates User-friendly text messages about most recent Update 
			//					 ...regarding what is and isn't working at the moment, which will 
			//					 appear below Stop-Now button.
			//*******************************************************************************************

			Program.enumStatus_LastUpdate iStatus_LastUpdate_Task = Program.enumStatus_LastUpdate.Good;
			// Results with no case here, such as Good, keep the Good status; a user stop is Poor
			// once any bad website was counted.
			switch (m_iUpdateResults) {
				case enumUpdateResults.StoppedByUser:
					if (m_iUpdateErrorCount_BadWebsites == 0) {
						iStatus_LastUpdate_Task = Program.enumStatus_LastUpdate.Good;
					} else if (m_iUpdateErrorCount_BadWebsites <= 2) {
						iStatus_LastUpdate_Task = Program.enumStatus_LastUpdate.Poor;
					} else {
						iStatus_LastUpdate_Task = Program.enumStatus_LastUpdate.Poor;
					}
					break;
				case enumUpdateResults.Fair_LastUpdateHadSeveralErrors:
					iStatus_LastUpdate_Task = Program.enumStatus_LastUpdate.Fair;
					break;
				case enumUpdateResults.Poor_LastUpdateHadManyErrors:
				case enumUpdateResults.Poor_LastUpdateTookTooLong:
					iStatus_LastUpdate_Task = Program.enumStatus_LastUpdate.Poor;
					break;
			}

			// Every message starts with a line feed and ends its headline with one.
			string sStatusMessage_LastUpdate_Task = Program.g_LF;
			switch (m_iUpdateResults) {
				case enumUpdateResults.WaitingFirstUpdate:
					sStatusMessage_LastUpdate_Task += " Waiting for first update since starting Earth Alerts... " + Program.g_LF;
					break;

				case enumUpdateResults.UpdatingNow:
					sStatusMessage_LastUpdate_Task += " Earth Alerts is updating now... " + Program.g_LF;
					break;

				case enumUpdateResults.StoppedByUser:
					sStatusMessage_LastUpdate_Task += " Last update stopped by user! " + Program.g_LF;
					break;

				case enumUpdateResults.Good:
					sStatusMessage_LastUpdate_Task += "Last update quality: Good" + Program.g_LF;
					break;

				case enumUpdateResults.Fair_LastUpdateHadSeveralErrors:
					sStatusMessage_LastUpdate_Task += "Last update quality: Fair" + Program.g_LF;
					break;

				default:
					sStatusMessage_LastUpdate_Task += "Last update quality: Poor" + Program.g_LF;
					break;
			}

			// The error detail lists the HTML, RSS and NDFD error texts and the bad sites, but
			// only when both bad websites and website errors were counted; singular or plural
			// wording follows the error total.
			switch (m_iUpdateResults) {
				case enumUpdateResults.StoppedByUser:
				case enumUpdateResults.Fair_LastUpdateHadSeveralErrors:
				case enumUpdateResults.Poor_LastUpdateHadManyErrors:
					var iWebsiteErrors = m_iUpdateErrorCount_HTML + m_iUpdateErrorCount_RSS + m_iUpdateErrorCount_NDFD;
					if (m_iUpdateErrorCount_BadWebsites > 0 && iWebsiteErrors > 0) {
						sStatusMessage_LastUpdate_Task += "________" + Program.g_LF + Program.g_LF +
														  (m_sUpdateError_HTML.Length > 0 ? m_sUpdateError_HTML + Program.g_LF : "") +
														  (m_sUpdateError_RSS.Length > 0 ? m_sUpdateError_RSS + Program.g_LF : "") +
							(m_sUpdateError_NDFD.Length > 0 ? m_sUpdateError_NDFD + Program.g_LF : "") + Program.g_LF +
							(iWebsiteErrors == 1 ? "An error" : "Errors") + " from the last update " + (iWebsiteErrors == 1 ? "was" : "were") + " associated with the following:   " + Program.g_LF + Program.g_LF + m_sUpdateError_BadSitesList;
					}
					break;

				case enumUpdateResults.Poor_LastUpdateTookTooLong:
					// The limit comes from the timer interval in milliseconds divided by 60000, so
					// 600000 shows as "10 minutes".
					sStatusMessage_LastUpdate_Task += "________" + Program.g_LF + Program.g_LF +
													  "The last update exceeded the maximum amount of" + Program.g_LF +
													  "of time allowed to complete (" + (Timer_UpdateTakingTooLongCheck.Interval / 60000.0).ToString() + " minutes)" +
													  Program.g_LF;
					break;
			}

			m_iStatus_LastUpdate = iStatus_LastUpdate_Task;
			m_sStatusMessage_LastUpdate = sStatusMessage_LastUpdate_Task;
		}

		#endregion

		#region SetStatusMessage_InternetConnection

		
			/// <summary>
			/// Builds m_sStatusMessage_InternetConnection for the status panel; any connection
			/// state other than the three handled leaves it empty.
			/// </summary>
			static void SetStatusMessage_InternetConnection()
		{
			string Status_InternetConnection_Msg = "";

			// Online and Offline share the "Internet connection:" prefix; Offline adds a second
			// line saying the connection seems down.
			switch (m_iStatus_InternetConnection) {
				case Program.enumStatus_InternetConnection.Online:
				case Program.enumStatus_InternetConnection.Offline:
					Status_InternetConnection_Msg = Program.g_LF + "Internet connection: ";

					switch (m_iStatus_InternetConnection) {
						case Program.enumStatus_InternetConnection.Online:
							Status_InternetConnection_Msg += "Online" + Program.g_LF;
							break;
						case Program.enumStatus_InternetConnection.Offline:
							Status_InternetConnection_Msg += "Offline" + Program.g_LF + Program.g_LF + "Your connection to the Internet seems to be down" + Program.g_LF;
							break;
					}
					break;
				case Program.enumStatus_InternetConnection.Checking:
					Status_InternetConnection_Msg = Program.g_LF + "Checking your Internet connection..." + Program.g_LF;
					break;
			}

			m_sStatusMessage_InternetConnection = Status_InternetConnection_Msg;
		}

		#endregion
    }
}
