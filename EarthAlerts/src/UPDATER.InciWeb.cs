/*
 * Turns each InciWeb RSS item into a plain-text fire report and merges it into the shared
 * m_sData_FireOther text. For each item the method takes a location name from the title, finds
 * coordinates (falling back to a GeoMAC item with a matching name and state), and computes
 * distance and age. It then looks up any stored record for the same location, and may drop it.
 * Next it downloads the incident page, pulls its labelled fields and builds a record ending in
 * "___". Stored records are found by the key line-feed + location + line-feed, so the record
 * layout and that lookup must stay in step.
 */
using System;
using System.Windows.Forms;
using static EarthAlerts.Program;
using System.Drawing;

namespace EarthAlerts
{
	static partial class UPDATER
	{
		/// <summary>
		/// Returns at once unless the CalFire and InciWeb feeds both loaded without an error
		/// message; the CalFire feed is only checked here and never read. A failure inside one item
		/// only abandons that item, and any other failure goes to HandleTheError.
		/// </summary>
		static void Locations_UnitedStates_FireOther_InciWeb_Download()
		{	try
			{	if (m_oFeed_Locations_UnitedStates_FireOther_CalFire.ErrorMessage != null || m_oFeed_Locations_UnitedStates_FireOther_CalFire.Items == null || m_oFeed_Locations_UnitedStates_FireOther_InciWeb.ErrorMessage != null || m_oFeed_Locations_UnitedStates_FireOther_InciWeb.Items == null)
				{	return;
				}
				// dtPublished is the item's publish time in UTC. dtPrevious is the stored record's
				// UPDATED time moved to UTC; it defaults to now and is only compared when a stored
				// record exists.
				DateTime dt;
				DateTime dtPublished;
				DateTime dtPrevious;
				// Declared once outside the loop and reset at the top of every item, so a value
				// from a skipped or failed item cannot leak into the next one.
				var iElapsedDays = default(int);
				var bIsNew = default(bool);
				var bContained100Percent = default(bool);
				var sData_New = "";
				var sData_Previous = "";
				var sLink = "";
				var sLink_ID = "";
				var sCategory = "";
				var sIncidentTitle = "";
				var sReportDate = "";
				var sLatitude = "";
				var sLongitude = "";
				var iDistance = default(int);
				var sDateTime_Updated = "";
				var sDateTime_Updated_Minute = "";
				var sDateTime_Updated_Hour = "";
				var sDateTime_Updated_Day = "";
				var sDateTime_OccurredOrigin = "";
				var sLocation = "";
				var sOriginLocation = "";
				var sSummaryTitle = "";
				var sOverview = "";
				var sCause = "";
				var sSize = "";
				var sContained = "";
				var sFinalBurnDate = "";
				var sFuels = "";
				var sPublic = "";
				var sAdminUnit = "";
				var sAdminState = "";
				var sAdminUnitAndState = "";
				var sContact = "";
				var sSignificantEvents = "";
				var sRemarks = "";
				var sDetails = "";
				var sDetails_Final = "";
				var sStatus = "";
				// Written into the SUMMARY line of every record this method builds.
				var sSource = "InciWeb";
				// The same unit is passed to the distance calculation and used to word the
				// DISTANCE line as mile(s) or kilometer(s).
				var eDistanceUnit = enumDistanceMeasurement.Miles;
				if (USER.Application_Reports_MeasurementUnits == Program.enumUnits_Measurement.Metric)
				{	eDistanceUnit = enumDistanceMeasurement.Kilometers;
				}
				else
				{	eDistanceUnit = enumDistanceMeasurement.Miles;
				}
				foreach (RssItem oItem in m_oFeed_Locations_UnitedStates_FireOther_InciWeb.Items)
				{	try
					{	bIsNew = false;
						bContained100Percent = false;
						iElapsedDays = 0;
						//  Initialize
						sLink = "";
						sLink_ID = "";
						sIncidentTitle = "";
						sReportDate = "";
						sLatitude = "";
						sLongitude = "";
						iDistance = 0;
						sDateTime_Updated = "";
						sDateTime_Updated_Minute = "";
						sDateTime_Updated_Hour = "";
						sDateTime_Updated_Day = "";
						sDateTime_OccurredOrigin = "";
						sLocation = "";
						sOriginLocation = "";
						sSummaryTitle = "";
						sOverview = "";
						sCause = "";
						sSize = "";
						sContained = "";
						sFinalBurnDate = "";
						sFuels = "";
						sPublic = "";
						sAdminUnit = "";
						sAdminState = "";
						sAdminUnitAndState = "";
						sContact = "";
						sSignificantEvents = "";
						sRemarks = "";
						sDetails = "";
						sDetails_Final = "";
						sData_New = "";
						sData_Previous = "";
						sStatus = "";
						//  Extract title
						sIncidentTitle = oItem.Title.Trim();
						// The location is the title text before " (", for example "Smith Creek
						// Fire (Wildfire)" gives "Smith Creek Fire". This name becomes the key for
						// stored records and for matching GeoMAC titles.
						sLocation = SubString_Left(sIncidentTitle, sIncidentTitle.IndexOf(" ("));
						// Triple spaces are collapsed before double spaces, so most runs of spaces
						// end up single.
						sLocation = sLocation.Replace("   ", " ");
						sLocation = sLocation.Replace("  ", " ");
						// Only the first matching suffix is removed, and the longer ones are
						// tested first: " Wildland Fire" also ends with " Fire", so testing "
						// Fire" first would leave "Smith Creek Wildland". The example above ends
						// as "Smith Creek".
						if (sLocation.EndsWith(" Wildland Fire"))
						{	sLocation = SubString_Left(sLocation, sLocation.LastIndexOf(" Wildland Fire"));
						}
						else if (sLocation.EndsWith(" Wildfire"))
						{	sLocation = SubString_Left(sLocation, sLocation.LastIndexOf(" Wildfire"));
						}
						else if (sLocation.EndsWith(" Prescribed Fire"))
						{	sLocation = SubString_Left(sLocation, sLocation.LastIndexOf(" Prescribed Fire"));
						}
						else if (sLocation.EndsWith(" Prescribed Burn"))
						{	sLocation = SubString_Left(sLocation, sLocation.LastIndexOf(" Prescribed Burn"));
						}
						else if (sLocation.EndsWith(" Fire"))
						{	sLocation = SubString_Left(sLocation, sLocation.LastIndexOf(" Fire"));
						}
						//  Extract coordinates
						sLatitude = oItem.Latitude;
						sLongitude = oItem.Longitude;
						//  Extract coordinates from another source, if needed
						if (! IsNumeric(sLatitude) | ! IsNumeric(sLongitude))
						{	//  GeoMAC
							if (m_oFeed_Locations_UnitedStates_FireOther_GeoMAC.ErrorMessage == null && m_oFeed_Locations_UnitedStates_FireOther_GeoMAC.Items != null)
							{	foreach (RssItem oItem_Match in m_oFeed_Locations_UnitedStates_FireOther_GeoMAC.Items)
								{	sIncidentTitle = oItem_Match.Title.Trim();
									string sIncidentTitle_Match = SubString_Left(sIncidentTitle, sIncidentTitle.IndexOf(", "));
									if ((sIncidentTitle_Match.Contains(sLocation) | sLocation.Contains(sIncidentTitle_Match))
										&& sIncidentTitle.Contains(", " + m_sLocation_UnitedStates_StateCode + "-"))
									{	sLatitude = oItem_Match.Latitude;
										sLongitude = oItem_Match.Longitude;
										break;
									}
								}
							}
						}
						// Items that still lack numeric coordinates are skipped and never stored.
						if (! IsNumeric(sLatitude) | ! IsNumeric(sLongitude))
						{	continue;
						}
						else
						{	//  Calculate distance
							// Distance from the user's configured location to the incident,
							// returned as a whole number in the chosen unit.
							iDistance = Utility_Calculate_GreatCircleFormula(double.Parse(m_sLocation_UnitedStates_Latitude), double.Parse(m_sLocation_UnitedStates_Longitude), double.Parse(sLatitude), double.Parse(sLongitude), eDistanceUnit);
						}
						//  Determine if this is too old
						sDateTime_Updated = SubString_ExtractPiece(oItem.PublishDate.Trim(), ", ", "", true);
						dtPublished = DateTime.Parse(sDateTime_Updated).ToUniversalTime();
						iElapsedDays = Utility_Convert_ElapsedTime(DateTimeDiff(Program.enumDateTimeInterval.Seconds, dtPublished, m_dtUpdateStart), "Days");
						//  Set date/time
						sReportDate = dtPublished.AddHours(Utility_TimeZone_Offset_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone)).ToString("dddd, MMMM d yyyy - h:mm tt ") + Utility_TimeZone_Tag_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone, false);
						// For example, 1 elapsed day appends " (1 day ago)" and 3 append " (3 days
						// ago)"; 0 appends nothing.
						if (iElapsedDays > 0)
						{	sReportDate += " (" + iElapsedDays + " day" + (iElapsedDays == 1 ? "" : "s") + " ago)";
						}
						//  Extract link
						sLink = oItem.Link.Trim();
						//  Generate link ID
						sLink_ID = SubString_ExtractPiece(sLink, "/incident/", "/", true);
						//  Generate fixed source link
						sLink = "https://inciweb.nwcg.gov/incident/" + sLink_ID + "/";
						//  Retrieve data from different sources, if it exists
						sData_Previous = SubString_ExtractPiece(m_sData_FireOther, g_LF + sLocation + g_LF, "___", false);
						dtPrevious = DateTime.Now;
						//  Either the data doesn't exist, or it does and we need to decide what to do with it...
						if (sData_Previous.Length > 0)
						{	//  Prepare the data
							sData_Previous += "___";
							//  Extract the last updated portion
							sDateTime_Updated = SubString_ExtractPiece(sData_Previous, "UPDATED:" + g_TAB, g_LF, true);
							//  Remove the day of the week portion, if it exists
							sDateTime_Updated = SubString_ExtractPiece(sDateTime_Updated, ", ", "", true);
							//  Fix format if needed
							sDateTime_Updated = sDateTime_Updated.Replace(" - ", " ");
							if (sDateTime_Updated.Contains(" ("))
							{	sDateTime_Updated = SubString_Left(sDateTime_Updated, sDateTime_Updated.IndexOf(" ("));
							}
							//  Extract time zone tag
							sDateTime_Updated_Minute = SubString_Right(sDateTime_Updated, 4).Trim();
							sDateTime_Updated = sDateTime_Updated.Replace(" " + sDateTime_Updated_Minute, "");
							//  Determine hours to add according to time zone
							int iHoursToAdd = 0;
							// Hours to add to reach UTC for each zone tag; an unrecognised tag
							// leaves 0, so the time is treated as already UTC.
							switch(sDateTime_Updated_Minute)
							{
								case "AST":
									iHoursToAdd = 4;
									break;
								case "EDT":
									iHoursToAdd = 4;
									break;
								case "EST":
									iHoursToAdd = 5;
									break;
								case "CDT":
									iHoursToAdd = 5;
									break;
								case "CST":
									iHoursToAdd = 6;
									break;
								case "MDT":
									iHoursToAdd = 6;
									break;
								case "MST":
									iHoursToAdd = 7;
									break;
								case "PDT":
									iHoursToAdd = 7;
									break;
								case "PST":
									iHoursToAdd = 8;
									break;
								case "AKDT":
									iHoursToAdd = 8;
									break;
								case "AKST":
									iHoursToAdd = 9;
									break;
								case "HADT":
									iHoursToAdd = 9;
									break;
								case "HAST":
									iHoursToAdd = 10;
									break;
								case "HST":
									iHoursToAdd = 10;
									break;
							}
							//  Convert the update time into UTC
							dtPrevious = DateTime.Parse(sDateTime_Updated).AddHours(iHoursToAdd);
						    //  Check if this entry is for some reason where it should be deleted now
						    if (sData_Previous.Contains(sLink) == true)
						    {
						        //  Determine fate of renewal
						        sCause = SubString_ExtractPiece(sData_Previous, "Percent Contained:" + g_TAB, g_LF, true);
						        if (sCause.Contains("100%") == true)
						        {	bContained100Percent = true;
						        }
						        // The stored block is removed and the item skipped when it is too
						        // far, too old, or 100% contained and at least one day old. A
						        // contained report from 0 days ago is kept and refreshed.
						        if (iDistance > USER.Retrieve_Locations_UnitedStates_FireOther_DistanceMaximum | iElapsedDays > USER.Retrieve_Locations_UnitedStates_FireOther_IncidentReportAgeMaximum | (bContained100Percent & iElapsedDays > 0))
						        {	m_sData_FireOther = m_sData_FireOther.Replace(sData_Previous, "");
						            continue;
						        }
						    }
						}
						else
						{	//  Check if this should be deleted now
							// With no stored block, items that are too far or too old are skipped
							// without being stored. A 100% contained item is still stored.
							if (iDistance > USER.Retrieve_Locations_UnitedStates_FireOther_DistanceMaximum | iElapsedDays > USER.Retrieve_Locations_UnitedStates_FireOther_IncidentReportAgeMaximum)
							{	continue;
							}
						}
						//  Generate summary title
						sCategory = SubString_ExtractPiece(oItem.Title.Trim(), "(", ")", true);
						if (sCategory.Length == 0 || sCategory == "Fire")
						{	sCategory = "Wildfire";
						}
						//  Retrieve full information
						sData_New = Utility_Download_HTML(sLink, 240, true);
						// Stopping the update or losing the connection ends the whole method.
						// Records already merged stay, and the remaining items are not processed.
						if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
						{	return;
						}
						//  Analyze fire data
						if (sData_New.Length == 0)
						{	continue;
						}
						else
						{	//  Extract extra data from detail pages
							// sSummaryTitle is used here as scratch for the photo block. Removing
							// that block plus its closing "</div>" keeps the photo markup out of
							// the overview text, and sSummaryTitle is reassigned later.
							sOverview = SubString_ExtractPiece(sData_New, "<h2>Incident Overview</h2>", "<h2>Incident Information</h2>", true);
							//  Remove picture, if it's there
							sSummaryTitle = SubString_ExtractPiece(sOverview, "<div class=\"incident-photo\">", "</div>", false);
							if (sSummaryTitle.Length > 0)
							{	sOverview = sOverview.Replace(sSummaryTitle + "</div>", "");
							}
							//  Remove HTML tags
							sOverview = Utility_RemoveHTML(sOverview, true);
							//  Extract significant events
							sSignificantEvents = SubString_ExtractPiece(sData_New, ">Significant Events</td>", "</td>", true).Trim();
							if (sSignificantEvents.Contains("<p>"))
							{	sSignificantEvents = SubString_ExtractPiece(sSignificantEvents, "<p>", "", true);
							}
							//  Remove HTML tags
							sSignificantEvents = Utility_RemoveHTML(sSignificantEvents, false);
							//  Extract remarks
							sRemarks = SubString_ExtractPiece(sData_New, ">Remarks</td>", "</td>", true).Trim();
							if (sRemarks.Contains("<p>"))
							{	sRemarks = SubString_ExtractPiece(sRemarks, "<p>", "", true);
							}
							//  Remove HTML tags
							sRemarks = Utility_RemoveHTML(sRemarks, false);
							//  Extract location
							sOriginLocation = SubString_ExtractPiece(sData_New, ">Location</td>", "</td>", true).Trim();
							if (sOriginLocation.Contains("<p>"))
							{	sOriginLocation = SubString_ExtractPiece(sOriginLocation, "<p>", "", true);
							}
							//  Remove HTML tags
							sOriginLocation = Utility_RemoveHTML(sOriginLocation, false);
							//  Ensure sentence case
							sOriginLocation = SubString_Left(sOriginLocation, 1).ToUpper() + SubString_Right(sOriginLocation, sOriginLocation.Length - 1);
							//  Format paragraphs of text
							sOriginLocation = SplitTextMultipleLines(sOriginLocation, 71, g_LF + g_TAB + g_TAB + g_TAB);
							// "Not available" is a marker: the details builder drops any row whose
							// value equals it.
							sOriginLocation = sOriginLocation.Length > 0 ? sOriginLocation : "Not available";
							//  Extract cause
							sCause = SubString_ExtractPiece(sData_New, ">Cause</td>", "</td>", true).Trim();
							if (sCause.Contains("<p>"))
							{	sCause = SubString_ExtractPiece(sCause, "<p>", "", true);
							}
							//  Remove HTML tags
							sCause = Utility_RemoveHTML(sCause, false);
							//  Format paragraphs of text
							sCause = SplitTextMultipleLines(sCause, 71, g_LF + g_TAB + g_TAB + g_TAB);
							sCause = sCause.Length > 0 ? sCause : "Not available";
							//  Extract start date/time
							sDateTime_OccurredOrigin = SubString_ExtractPiece(sData_New, ">Date of Origin</td>", "</td>", true).Trim();
							if (sDateTime_OccurredOrigin.Contains("<p>"))
							{	sDateTime_OccurredOrigin = SubString_ExtractPiece(sDateTime_OccurredOrigin, "<p>", "", true);
							}
							//  Remove HTML tags
							sDateTime_OccurredOrigin = Utility_RemoveHTML(sDateTime_OccurredOrigin, false);
							// sDateTime_Updated and sDateTime_Updated_Minute are reused as scratch
							// for the origin date and time.
							sDateTime_Updated = sDateTime_OccurredOrigin.Trim();
							sDateTime_Updated_Minute = "";
							if (sDateTime_Updated.Length == 0)
							{	sDateTime_OccurredOrigin = "Not available";
							}
							else
							{	sDateTime_Updated = sDateTime_Updated.Replace(" 0", " ");
								sDateTime_Updated = sDateTime_Updated.Replace(",", "");
								sDateTime_Updated = sDateTime_Updated.Replace("st ", " ");
								sDateTime_Updated = sDateTime_Updated.Replace("Augu ", "August ");
								sDateTime_Updated = sDateTime_Updated.Replace("nd ", " ");
								sDateTime_Updated = sDateTime_Updated.Replace("rd ", " ");
								sDateTime_Updated = sDateTime_Updated.Replace("th ", " ");
								sDateTime_Updated = sDateTime_Updated.Replace("Sunday ", "Sunday, ");
								sDateTime_Updated = sDateTime_Updated.Replace("Monday ", "Monday, ");
								sDateTime_Updated = sDateTime_Updated.Replace("Tuesday ", "Tuesday, ");
								sDateTime_Updated = sDateTime_Updated.Replace("Wednesday ", "Wednesday, ");
								sDateTime_Updated = sDateTime_Updated.Replace("Thursday ", "Thursday, ");
								sDateTime_Updated = sDateTime_Updated.Replace("Friday ", "Friday, ");
								sDateTime_Updated = sDateTime_Updated.Replace("Saturday ", "Saturday, ");
								// When " ap" appears, the time is the text after "approx" and its
								// following space, upper-cased, and the date is cut before "
								// approx". The result reads "date - TIME (approximate)".
								if (sDateTime_Updated.Contains(" ap"))
								{	sDateTime_Updated_Minute = SubString_ExtractPiece(sDateTime_Updated, "approx", "", false);
									sDateTime_Updated_Minute = SubString_ExtractPiece(sDateTime_Updated_Minute, " ", "", true).ToUpper();
									sDateTime_Updated = SubString_Left(sDateTime_Updated, sDateTime_Updated.IndexOf(" approx"));
								}
								sDateTime_OccurredOrigin = sDateTime_Updated + (sDateTime_Updated_Minute.Length > 0 ? " - " + sDateTime_Updated_Minute + " (approximate)" : "");
							}
							//  Determine if new today
							if (sDateTime_OccurredOrigin != "Not available" && sDateTime_Updated.Length > 0 & sDateTime_Updated_Minute.Length > 0)
							{	try
								{	dt = DateTime.Parse(sDateTime_Updated + " " + sDateTime_Updated_Minute);
									//  Convert Pacific time into UTC
									int iHoursOffset = 8;
									if (TimeZoneInfo.FindSystemTimeZoneById("Pacific Standard Time").IsDaylightSavingTime(dt))
									{	iHoursOffset = 7;
									}
									dt = dt.AddHours(iHoursOffset);
									if (DateTimeDiff(Program.enumDateTimeInterval.Minutes, dt, m_dtUpdateStart) <= 1440)
									{	bIsNew = true;
									}
								}
								catch
								{
								}
							}
							//  Extract size
							sSize = SubString_ExtractPiece(sData_New, ">Size</td>", "</td>", true).Trim();
							if (sSize.Contains("<p>"))
							{	sSize = SubString_ExtractPiece(sSize, "<p>", "", true);
							}
							//  Remove HTML tags
							sSize = Utility_RemoveHTML(sSize, false);
							sSize = sSize.Length > 0 ? sSize : "Not available";
							//  Extract percent contained
							sContained = SubString_ExtractPiece(sData_New, ">Percent of Perimeter Contained</td>", "</td>", true).Trim();
							if (sContained.Contains("<p>"))
							{	sContained = SubString_ExtractPiece(sContained, "<p>", "", true);
							}
							//  Remove HTML tags
							sContained = Utility_RemoveHTML(sContained, false);
							sContained = sContained.Length > 0 ? sContained : "Not available";
							//  Extract end date/time
							sFinalBurnDate = SubString_ExtractPiece(sData_New, ">Estimated Containment Date</td>", "</td>", true).Trim();
							if (sFinalBurnDate.Contains("<p>"))
							{	sFinalBurnDate = SubString_ExtractPiece(sFinalBurnDate, "<p>", "", true);
							}
							//  Remove HTML tags
							sFinalBurnDate = Utility_RemoveHTML(sFinalBurnDate, false);
							sFinalBurnDate = sFinalBurnDate.Replace(" 0", " ");
							sFinalBurnDate = sFinalBurnDate.Replace(",", "");
							sFinalBurnDate = sFinalBurnDate.Replace("Sunday ", "Sunday, ");
							sFinalBurnDate = sFinalBurnDate.Replace("Monday ", "Monday, ");
							sFinalBurnDate = sFinalBurnDate.Replace("Tuesday ", "Tuesday, ");
							sFinalBurnDate = sFinalBurnDate.Replace("Wednesday ", "Wednesday, ");
							sFinalBurnDate = sFinalBurnDate.Replace("Thursday ", "Thursday, ");
							sFinalBurnDate = sFinalBurnDate.Replace("Friday ", "Friday, ");
							sFinalBurnDate = sFinalBurnDate.Replace("Saturday ", "Saturday, ");
							sFinalBurnDate = sFinalBurnDate.Replace("st ", " ");
							sFinalBurnDate = sFinalBurnDate.Replace("Augu ", "August ");
							sFinalBurnDate = sFinalBurnDate.Replace("nd ", " ");
							sFinalBurnDate = sFinalBurnDate.Replace("rd ", " ");
							sFinalBurnDate = sFinalBurnDate.Replace("th ", " ");
							if (sFinalBurnDate.Contains(" ap"))
							{	sFinalBurnDate = SubString_Left(sFinalBurnDate, sFinalBurnDate.IndexOf(" ap"));
							}
							// A non-empty date is marked "(estimated)" unless the fire is 100%
							// contained.
							if (sFinalBurnDate.Length > 0 && !sContained.Contains("100%"))
							{	sFinalBurnDate += " (estimated)";
							}
							sFinalBurnDate = sFinalBurnDate.Length > 0 ? sFinalBurnDate : "Not available";
							//  Extract fuel
							sFuels = SubString_ExtractPiece(sData_New, ">Fuels Involved</td>", "</td>", true).Trim();
							if (sFuels.Contains("<p>"))
							{	sFuels = SubString_ExtractPiece(sFuels, "<p>", "", true);
							}
							//  Remove HTML tags
							sFuels = Utility_RemoveHTML(sFuels, false);
							//  Clean up the information at the end
							if (sFuels.Contains("."))
							{	sFuels = SubString_Left(sFuels, sFuels.IndexOf("."));
							}
							sFuels = SubString_Left(sFuels, 1).ToUpper() + SubString_Right(sFuels, sFuels.Length - 1).ToLower();
							//  Format paragraphs of text
							sFuels = SplitTextMultipleLines(sFuels, 65, g_LF + g_TAB + g_TAB + g_TAB);
							sFuels = sFuels.Length > 0 ? sFuels : "Not available";
							//  Extract resources
							sPublic = SubString_ExtractPiece(sData_New, ">Total Personnel</td>", "</td>", true).Trim();
							if (sPublic.Contains("<p>"))
							{	sPublic = SubString_ExtractPiece(sPublic, "<p>", "", true);
							}
							//  Remove HTML tags
							sPublic = Utility_RemoveHTML(sPublic, false);
							sPublic = sPublic.Length > 0 ? sPublic : "Not available";
							//  Extract administrative unit
							sAdminUnit = SubString_ExtractPiece(sData_New, "<div class=\"media\"><div class=\"media-left\"><p>", "</", true);
							if (sAdminUnit.Length > 0)
							{	sAdminUnit = SubString_ExtractPiece(sAdminUnit, ">", "", true);
							}
							//  Extract administrative state
							sSummaryTitle = SubString_ExtractPiece(sData_New, "<h3>Unit Information</h3>", "<h3>Incident Contact</h3>", true).Trim();
							// The state code is the text between the first ", " and the next space
							// in the Unit Information section, looked up in UPDATER.oStates. With
							// no match the state stays empty; without the section, the combined
							// unit and state stays empty and is left out of the summary.
							if (sSummaryTitle.Length > 0)
							{	sStatus = SubString_ExtractPiece(sSummaryTitle, ", ", " ", true);
								foreach (State oState_Current in UPDATER.oStates)
								{	if (oState_Current.StateCode == sStatus)
									{	sAdminState = oState_Current.StateName;
										break;
									}
								}
								sAdminUnitAndState = sAdminUnit + ", " + sAdminState;
							}
							//  Extract contact information
							sContact = SubString_ExtractPiece(sData_New, "<h3>Incident Contact</h3>", "</div>", true);
							sContact = SubString_ExtractPiece(sContact, "<p>", "</p>", true);
							sContact = sContact.Replace("<br>", g_LF + g_TAB + g_TAB + g_TAB);
							//  Remove HTML tags
							sContact = Utility_RemoveHTML(sContact, false);
							sContact = sContact.Replace(" - ", "-");
							sContact = sContact.Length > 0 ? sContact : "Not available";
							//  Details
							//    Define
							sSummaryTitle = "SUMMARY:" + g_TAB + sSource + (sAdminUnitAndState.Length > 0 ? " | " + sAdminUnitAndState : "") + g_LF + g_TAB + g_TAB + "Status Report for " + sLocation.ToUpper();
							// Each labelled row is left out when its value is "Not available", and
							// each text section is left out when empty. Headings are underlined
							// with 95 dashes.
							sDetails = "Summary" + g_LF + new string('-', 95) + g_LF + "Incident Type:" + g_TAB + sCategory + g_LF + (sCause == "Not available" ? "" : "Cause:" + g_TAB + g_TAB + g_TAB + sCause + g_LF) + (sDateTime_OccurredOrigin == "Not available" ? "" : "Origin Date:" + g_TAB + g_TAB + sDateTime_OccurredOrigin + g_LF) + (sOriginLocation == "Not available" ? "" : "Origin Location:" + g_TAB + sOriginLocation + g_LF) + (sSize == "Not available" ? "" : "Size:" + g_TAB + g_TAB + g_TAB + sSize + g_LF) + (sContained == "Not available" ? "" : "Percent Contained:" + g_TAB + sContained + g_LF) + (sFinalBurnDate == "Not available" ? "" : "Containment Date:" + g_TAB + sFinalBurnDate + g_LF) + (sFuels == "Not available" ? "" : "Fuels:" + g_TAB + g_TAB + g_TAB + sFuels + g_LF) + (sPublic == "Not available" ? "" : "Total Personnel:" + g_TAB + sPublic + g_LF) + (sAdminUnit == "Not available" ? "" : "Admin Unit:" + g_TAB + g_TAB + sAdminUnit + g_LF) + (sContact == "Not available" ? "" : "Contact:" + g_TAB + g_TAB + sContact + g_LF) + (sOverview.Length > 0 ? g_LF + g_LF + "Incident Overview" + g_LF + new string('-', 95) + g_LF + sOverview + g_LF : "") + (sSignificantEvents.Length > 0 ? g_LF + g_LF + "Significant Events" + g_LF + new string('-', 95) + g_LF + sSignificantEvents + g_LF : "") + (sRemarks.Length > 0 ? g_LF + g_LF + "Remarks" + g_LF + new string('-', 95) + g_LF + sRemarks + g_LF : "");
							sDetails = sDetails.Replace("Wfu", "WFU");
							// Removing every underscore keeps page text from forming the "___"
							// terminator that marks the end of each stored record.
							sDetails = sDetails.Replace("_", "");
							//	Clean up
							if (sContained.Contains("100%"))
							{	sStatus = "Contained";
								bContained100Percent = true;
							}
							else
							{	sStatus = bIsNew ? "NEW" : "Ongoing";
							}
						}
						//  Create the alert record
						//    Final detail text
						sDetails_Final = sLocation + g_LF + g_LF + sSummaryTitle + g_LF + g_LF + "STATUS:" + g_TAB + sStatus + g_LF;
						//    Assemble final value and create alert
						sData_New = g_LF + sDetails_Final + g_LF + "UPDATED:" + g_TAB + sReportDate + g_LF + g_LF + "DISTANCE:" + g_TAB + "Approximately " + iDistance + " " + (eDistanceUnit == enumDistanceMeasurement.Miles ? "mile" : "kilometer") + (iDistance == 1 ? "" : "s") + " from " + m_sLocation_UnitedStates_LocationName + g_LF + g_LF + "DETAILS:" + g_TAB + g_LF + g_LF + sDetails + g_TAB + g_TAB + g_LF + g_LF + "More information on this incident:" + g_LF + g_LF + sLink + g_LF + g_LF;
						//    Complete
						sData_New = sData_New + g_LF + "___";
						//    Enter...
						//      This is a brand new entry
						if (sData_Previous.Length == 0)
						{	m_sData_FireOther = m_sData_FireOther + sData_New;
						}
						//      At least some previous data existed for this entry
						else
						{	//        This new report is the same age or newer
							// A stored block is overwritten only when the report is the same age
							// or newer, measured in minutes between dtPrevious and dtPublished; an
							// older report leaves it in place.
							if (DateTimeDiff(Program.enumDateTimeInterval.Minutes, dtPrevious, dtPublished) >= 0)
							{	//          Replace the older data with this new data
								m_sData_FireOther = m_sData_FireOther.Replace(sData_Previous, sData_New);
							}
						}
					}
					catch
					{
					}
				}
			}
			catch (Exception exc)
			{	HandleTheError("UPDATER - Locations_UnitedStates_FireOther_InciWeb_Download", exc, false);
			}
		}
	}
}
