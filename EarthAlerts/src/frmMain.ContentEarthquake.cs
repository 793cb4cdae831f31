/*
 * Builds the earthquake activity list and report view for either the global feed or the selected
 * saved location, from the report text held in USER or on the Location object. The report text is
 * cut into events, each running from "Magnitude " to a "___" separator. For any option other than
 * MostRecent, the events are first gathered, filtered to the past 24 hours where the option asks
 * for it, and sorted by magnitude or distance. A second pass then parses each event's magnitude
 * and date, decides whether it qualifies, and adds up to 25 coloured activity items. When an alert
 * option finds no event, the option falls back to MostRecent and the whole pass reruns. The result
 * is then shown as a full list, as an empty report, or as the detail of the first item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EarthAlerts
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// bAction_ListAllReports set to true joins every qualifying event's full text into one
		/// report and turns off the Google Earth link. Set to false, it shows the first 25 events
		/// as activity items and opens the detail view for the first of them.
		/// </summary>
		private void Content_Earthquake_Option(bool bAction_ListAllReports)
		{
			Cursor = Cursors.WaitCursor;

			// The loop runs once, ending at the break after the try/catch. The only way it repeats
			// is the continue in the alert fallback, which reruns the whole pass with MostRecent
			// selected.
			do
			{
				try
				{
					DateTime dTimeNow;

					// When no last-updated text is recorded, the current time is the reference.
					// Otherwise the stored update stamp is used, so "past 24 hours" is measured
					// from when the data was fetched. Either way the value is taken to UTC so it
					// can be compared with event times that are also converted to UTC.
					if (USER.Application_LastUpdated_Text.Length == 0)
					{
						dTimeNow = DateTime.Now.ToUniversalTime();
					}
					else
					{
						dTimeNow = USER.Application_LastUpdated_DateTimeStamp.ToUniversalTime();
					}

					// Holds a local copy of the chosen location option. It stays Unassigned unless
					// the main view is Locations, which keeps every location branch below inactive
					// for the Global view.
					enumCurrentPosition_Location_Earthquake_Options iaCurrentPosition_Location_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.Unassigned;

					Location oLocation = null;

					switch (m_iCurrentPosition_Main)
					{
						case enumCurrentPosition_Main.Locations:
							switch (m_iCurrentPosition_Location_Group)
							{
								case Program.enumAlertGrouping.Locations_Global:
									// Global
									iaCurrentPosition_Location_Earthquake_Option = m_iCurrentPosition_Location_Global_Earthquake_Option;
									// Both the option and the Location come from the same group.
									// Global and United States locations keep separate indexes and
									// separate option fields.
									oLocation = USER.Locations_Global[m_iCurrentPosition_Location_Global_Index];
									break;
								case Program.enumAlertGrouping.Locations_UnitedStates:
									// US
									iaCurrentPosition_Location_Earthquake_Option = m_iCurrentPosition_Location_UnitedStates_Earthquake_Option;
									oLocation = USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index];
									break;
							}
							break;
					}

					bool iaMagnitudeQualifies = false;

					bool bFloatingActivityReportIndicator = false;

					int iActivity = 0;
					int i = 0;
					int iPosition = 0;

					double dMagnitude = 0;

					string sActivityReportCurrent = "";
					string sActivityEarthquakeDateTime = "";
					string sActivityMagnitude = "";
					string sMagnitude = "";
					string sEarthquakeEventDateOriginal = "";
					string sContent = "";
					string sContent_AllReports = "";
					string sTotal = "";
					string sTitle = "";
					string sReportHeader = "";

					Color oMagnitudeColor = default(Color);

					// The ListAll link is shown only while listing all reports. It can also be
					// made visible further down when more than 25 events qualify.
					linkContent_ListAll.Visible = bAction_ListAllReports;

					// Clears the activity items before any are added, so a rerun after the
					// fallback does not keep items from the first pass.
					Content_Activity_Reset();

					switch (m_iCurrentPosition_Main)
					{
						case enumCurrentPosition_Main.Global:
							// Every option link is reset to blue and the selected one is then
							// painted red, so only the current option is highlighted.
							linkContent_Global_Earthquake_Option_MostRecent.LinkColor = System.Drawing.Color.Blue;
							linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.LinkColor = System.Drawing.Color.Blue;
							linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.LinkColor = System.Drawing.Color.Blue;
							linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.LinkColor = System.Drawing.Color.Blue;
							linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.LinkColor = System.Drawing.Color.Blue;
							linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.LinkColor = System.Drawing.Color.Blue;

							// The past-24-hour sort links start disabled. They are enabled again
							// in the parse loop as soon as any event falls within 24 hours of the
							// reference time.
							linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.Links[0].Enabled = false;
							linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.Links[0].Enabled = false;

							switch (m_iCurrentPosition_Global_Earthquake_Option)
							{
								case enumCurrentPosition_Global_Earthquake_Options.MostRecent:
									linkContent_Global_Earthquake_Option_MostRecent.LinkColor = m_oColor_Red;
									break;
								case enumCurrentPosition_Global_Earthquake_Options.Past24Hours_Alert_Magnitude6Plus:
									linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.LinkColor = m_oColor_Red;
									break;
								case enumCurrentPosition_Global_Earthquake_Options.Past24Hours_SortBy_Magnitude:
									linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.LinkColor = m_oColor_Red;
									break;
								case enumCurrentPosition_Global_Earthquake_Options.Past24Hours_SortBy_DateTime:
									linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.LinkColor = m_oColor_Red;
									break;
								case enumCurrentPosition_Global_Earthquake_Options.PastWeek_SortBy_Magnitude:
									linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.LinkColor = m_oColor_Red;
									break;
								case enumCurrentPosition_Global_Earthquake_Options.PastWeek_SortBy_DateTime:
									linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.LinkColor = m_oColor_Red;
									break;
							}

							linkContent_Global_Earthquake_Detail_Report.Links[0].Enabled = true;

							// Google Earth is offered only for the normal single-item view and
							// only when Program reports it as installed.
							linkContent_Global_Earthquake_Detail_GoogleEarth.Links[0].Enabled = bAction_ListAllReports == false && Program.GoogleEarth_IsInstalled();

							// This is the full global report text. It is consumed destructively
							// below as events are cut out of it.
							sActivityReportCurrent = USER.Data_Global_Earthquake;
							break;
						case enumCurrentPosition_Main.Locations:
							// The location view does the same link reset and red highlight as the
							// global view, plus the two distance-sort links that only locations
							// have.
							linkContent_Location_Earthquake_Option_MostRecent.LinkColor = System.Drawing.Color.Blue;
							linkContent_Location_Earthquake_Option_Past24Hours_Alert_Magnitude4Plus.LinkColor = System.Drawing.Color.Blue;
							linkContent_Location_Earthquake_Option_Past24Hours_SortBy_Magnitude.LinkColor = System.Drawing.Color.Blue;
							linkContent_Location_Earthquake_Option_Past24Hours_SortBy_DateTime.LinkColor = System.Drawing.Color.Blue;
							linkContent_Location_Earthquake_Option_Past24Hours_SortBy_Distance.LinkColor = System.Drawing.Color.Blue;
							linkContent_Location_Earthquake_Option_PastWeek_SortBy_Magnitude.LinkColor = System.Drawing.Color.Blue;
							linkContent_Location_Earthquake_Option_PastWeek_SortBy_DateTime.LinkColor = System.Drawing.Color.Blue;
							linkContent_Location_Earthquake_Option_PastWeek_SortBy_Distance.LinkColor = System.Drawing.Color.Blue;

							linkContent_Location_Earthquake_Option_Past24Hours_SortBy_Magnitude.Links[0].Enabled = false;
							linkContent_Location_Earthquake_Option_Past24Hours_SortBy_DateTime.Links[0].Enabled = false;
							linkContent_Location_Earthquake_Option_Past24Hours_SortBy_Distance.Links[0].Enabled = false;

							switch (iaCurrentPosition_Location_Earthquake_Option)
							{
								case enumCurrentPosition_Location_Earthquake_Options.MostRecent:
									linkContent_Location_Earthquake_Option_MostRecent.LinkColor = m_oColor_Red;
									break;
								case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_Alert_Magnitude4Plus:
									linkContent_Location_Earthquake_Option_Past24Hours_Alert_Magnitude4Plus.LinkColor = m_oColor_Red;
									break;
								case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_Magnitude:
									linkContent_Location_Earthquake_Option_Past24Hours_SortBy_Magnitude.LinkColor = m_oColor_Red;
									break;
								case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_DateTime:
									linkContent_Location_Earthquake_Option_Past24Hours_SortBy_DateTime.LinkColor = m_oColor_Red;
									break;
								case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_Distance:
									linkContent_Location_Earthquake_Option_Past24Hours_SortBy_Distance.LinkColor = m_oColor_Red;
									break;
								case enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_Magnitude:
									linkContent_Location_Earthquake_Option_PastWeek_SortBy_Magnitude.LinkColor = m_oColor_Red;
									break;
								case enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_DateTime:
									linkContent_Location_Earthquake_Option_PastWeek_SortBy_DateTime.LinkColor = m_oColor_Red;
									break;
								case enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_Distance:
									linkContent_Location_Earthquake_Option_PastWeek_SortBy_Distance.LinkColor = m_oColor_Red;
									break;
							}

							linkContent_Location_Earthquake_Detail_Report.Links[0].Enabled = true;

							linkContent_Location_Earthquake_Detail_GoogleEarth.Links[0].Enabled = bAction_ListAllReports == false && Program.GoogleEarth_IsInstalled();

							// oLocation is set only when the main view is Locations and the group
							// is Global or United States. The same switch that set it guards this
							// line.
							sActivityReportCurrent = oLocation.Data_Earthquake;
							break;
					}


					// Means no report.File was found in the Data folder for that location
					if (sActivityReportCurrent.Length == 0)
					{
						// Returns before Cursor is set back at the end of the method.
						return;
					}


					// ******************
					// ** CustomSort **
					// ******************
					if ((m_iCurrentPosition_Main == enumCurrentPosition_Main.Global & m_iCurrentPosition_Global_Earthquake_Option != enumCurrentPosition_Global_Earthquake_Options.MostRecent & m_iCurrentPosition_Global_Earthquake_Option != enumCurrentPosition_Global_Earthquake_Options.Unassigned) | (m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations & iaCurrentPosition_Location_Earthquake_Option != enumCurrentPosition_Location_Earthquake_Options.MostRecent & iaCurrentPosition_Location_Earthquake_Option != enumCurrentPosition_Location_Earthquake_Options.Unassigned))
					{
						// aSortValue holds the event texts. aSortValue2 holds the magnitude/date
						// keys, and aSortValue_Distance holds the zero-padded distances. Entries
						// are added in step, so index n in a key array matches index n in
						// aSortValue.
						string[] aSortValue = null;
						string[] aSortValue2 = null;
						string[] aSortValue_Distance = null;

						do
						{
							// ******************
							// ** GET All EVENTS
							// ******************
							sTitle = Program.SubString_ExtractPiece(sActivityReportCurrent, "Magnitude ", "___", false) + "___";
							if (sTitle.Contains("Magnitude ") == false)
							{
								break;
							}
							// Removing the block from the remaining report moves the next
							// iteration to the following event. Replace removes every identical
							// copy of the block as well.
							sActivityReportCurrent = sActivityReportCurrent.Replace(sTitle, "");
							// Two line feeds are added so the sorted events stay separated when
							// they are joined back together.
							sTitle = sTitle + Program.g_LF + Program.g_LF;



							// *****************************
							// ** CustomSort
							// ** GET the DATE/TIME -> SortValue
							// ** _2019-01-25-01-37-35
							// ** Day Month dd yyyy - HH:mm:ss zzz
							// ** Friday, January 25th 2019 - 1:37:35 PM UTC
							// ** Friday, January 25th 2019 - 7:37:35 PM GMT-06:00
							// *****************************
							sActivityMagnitude = Program.SubString_ExtractPiece(sTitle, "DATE/TIME:", Program.g_LF, false);
							// Skips past the weekday and its ", ". For example, "Friday, January
							// 25th 2019 - 1:37:35 PM UTC" becomes "January 25th 2019 - 1:37:35 PM
							// UTC" after the Trim. The " - " is then replaced so the date and time
							// read as one value.
							iPosition = sActivityMagnitude.IndexOf(", ") + 2;
							sActivityMagnitude = Program.SubString_Right(sActivityMagnitude, sActivityMagnitude.Length - iPosition).Trim();
							// January 03rd 2018 - 4:56:35 PM UTC
							sActivityMagnitude = sActivityMagnitude.Replace(" - ", " ");

							// For Location, it's possible for this data/time to contain the TimeZone such as GMT-06:00
							//  which DateTime.Parse will know how to handle regardless of the user's selected local time.Zone
							// Strip-it-off so we can be consistent with the other possible DateTime interpretations.
							iPosition = sActivityMagnitude.IndexOf(" AM ");
							// The AM marker is looked for first and PM only if AM is missing.
							// Cutting at position + 3 keeps the text up to and including "AM" or
							// "PM", which drops any "UTC" or "GMT-06:00" suffix.
							if (iPosition == -1)
							{
								iPosition = sActivityMagnitude.IndexOf(" PM ");
							}

							// **** TimeZone inside DataTime is going to be **ignored** and saved/used locally
							sActivityMagnitude = Program.SubString_Left(sActivityMagnitude, iPosition + 3);

							DateTime dDateTimeCurrent_Earthquake = default(DateTime);

							// The parsed value carries no zone. The switch below decides how it is
							// brought to UTC.
							dDateTimeCurrent_Earthquake = DateTime.Parse(sActivityMagnitude);

							// *****************************
							// ** UTC or Local Time.Zone
							// *****************************
							double dTimeZone = 0;

							switch (m_iCurrentPosition_Main)
							{
								case enumCurrentPosition_Main.Global:
									// Earthquake time always from source is  UTC, but converted by the user's local time.Zone via User_Add (replacing the offset)
									dDateTimeCurrent_Earthquake = dDateTimeCurrent_Earthquake.ToUniversalTime();
									break;
								case enumCurrentPosition_Main.Locations:
									switch (m_iCurrentPosition_Location_Group)
									{
										case Program.enumAlertGrouping.Locations_Global:
											// If the DateTime has already been converted by the Locations TimeZone... we need to convert back to UTC.
											dTimeZone = UPDATER.Utility_TimeZone_Offset_Location_Global(oLocation.TimeZone);
											// Subtracting the location's offset undoes it. For
											// example, with an offset of -6, 1:37 PM becomes 7:37
											// PM UTC.
											dDateTimeCurrent_Earthquake = dDateTimeCurrent_Earthquake.AddHours(-dTimeZone);
											break;
										case Program.enumAlertGrouping.Locations_UnitedStates:
											// If the DateTime has already been converted by the Locations TimeZone... we need to convert back to UTC.
											dTimeZone = UPDATER.Utility_TimeZone_Offset_Location_UnitedStates(oLocation.StateCode, oLocation.TimeZone);
											dDateTimeCurrent_Earthquake = dDateTimeCurrent_Earthquake.AddHours(-dTimeZone);
											break;
									}
									break;
							}



							// 1440 minutes is one day. Past-week options leave the limit at 0, so
							// no event is dropped by age in this pass.
							int iTimeLimit = 0;

							switch (m_iCurrentPosition_Main)
							{
								case enumCurrentPosition_Main.Global:
									switch (m_iCurrentPosition_Global_Earthquake_Option)
									{
										case enumCurrentPosition_Global_Earthquake_Options.Past24Hours_Alert_Magnitude6Plus:
										case enumCurrentPosition_Global_Earthquake_Options.Past24Hours_SortBy_Magnitude:
										case enumCurrentPosition_Global_Earthquake_Options.Past24Hours_SortBy_DateTime:
											iTimeLimit = 1440;
											// Day
											break;
									}
									break;
								case enumCurrentPosition_Main.Locations:
									switch (iaCurrentPosition_Location_Earthquake_Option)
									{
										case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_Alert_Magnitude4Plus:
										case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_Magnitude:
										case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_DateTime:
										case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_Distance:
											iTimeLimit = 1440;
											// Day
											break;
									}
									break;
							}
							if (iTimeLimit > 0)
							{
								// An event more than 1440 minutes older than the reference time
								// gets an empty title. That marks it for exclusion.
								if (Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, dDateTimeCurrent_Earthquake, dTimeNow) > iTimeLimit)
								{
									sTitle = "";
								}
							}

							// Only Include Events WITHIN the PastDay
							if (sTitle.Length > 0)
							{
								// The key is the magnitude text followed by the event's UTC time,
								// for example "5.1 2019-01-25-19-37-35". Keys sort by magnitude,
								// and events with the same magnitude are ordered by time. Because
								// this is a string comparison, it works on the characters, not on
								// numeric values.
								string sSortValue = Program.SubString_ExtractPiece(sTitle, "MAGNITUDE:" + Program.g_TAB, " (", true) + " " + dDateTimeCurrent_Earthquake.ToString("yyyy-MM-dd-HH-mm-ss");

								// Keys are added only for events kept in the window. The event
								// text is added under the same condition, so the two arrays stay
								// the same length for Array.Sort.
								aSortValue2 = Program.AddToArray(aSortValue2, sSortValue);
							}

							// *****************************
							// ** Add DISTANCE OFFSET for CORRECT SORTING
							// *****************************
							if ((m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations && iaCurrentPosition_Location_Earthquake_Option == enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_Distance && sTitle.Length > 0) | iaCurrentPosition_Location_Earthquake_Option == enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_Distance)
							{
								// Distances are padded to four digits so that string sorting
								// orders them by number. For example, "85" becomes "0085" and
								// sorts before "0120".
								string sDISTANCE_Pattern = "DISTANCE:" + Program.g_TAB + "Approximately ";

								// DISTANCE:	Approximately 1000 miles away
								// "DISTANCE:	Approximately 1000 kilometers away"
								string sUnit = sTitle.Contains(" kilometers") ? " kilometers" : " miles";

								// One digit gets "000", two digits get "00", and three get "0".
								// Four or more digits are left as they are.
								if (Program.SubString_ExtractPiece(sTitle, sDISTANCE_Pattern, sUnit, true).Length == 1)
								{
									sTitle = sTitle.Replace(sDISTANCE_Pattern, sDISTANCE_Pattern + "000");
								}
								else if (Program.SubString_ExtractPiece(sTitle, sDISTANCE_Pattern, sUnit, true).Length == 2)
								{
									sTitle = sTitle.Replace(sDISTANCE_Pattern, sDISTANCE_Pattern + "00");
								}
								else if (Program.SubString_ExtractPiece(sTitle, sDISTANCE_Pattern, sUnit, true).Length == 3)
								{
									sTitle = sTitle.Replace(sDISTANCE_Pattern, sDISTANCE_Pattern + "0");
								}
							}

							// *****************************
							// ** Re-Stuff Results
							// *****************************
							if (sTitle.Length == 0)
							{
								// The first event outside the 24-hour window ends the gathering.
								// Events after it in the report are not added.
								break;
							}
							aSortValue = Program.AddToArray(aSortValue, sTitle);

							// The distance key is read after padding, so it is the four-digit
							// form. It is taken up to the next space.
							if ((m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations && iaCurrentPosition_Location_Earthquake_Option == enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_Distance | iaCurrentPosition_Location_Earthquake_Option == enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_Distance))
							{
								// DISTANCE:	Approximately 1000 miles away
								string sSortValue_Distance = Program.SubString_ExtractPiece(sTitle, "DISTANCE:" + Program.g_TAB + "Approximately ", " ", true);

								aSortValue_Distance = Program.AddToArray(aSortValue_Distance, sSortValue_Distance);

							}
						} while (sActivityReportCurrent.IndexOf("Magnitude ") != -1);


						// *****************************
						// ** SORT
						// *****************************
						if (aSortValue != null && aSortValue.Length != 0)
						{
							// Once at least one event was gathered, the remaining text is thrown
							// away and rebuilt from the gathered events alone. If nothing was
							// gathered, the remaining text stays as it is.
							sActivityReportCurrent = "";

							switch (m_iCurrentPosition_Main)
							{
								case enumCurrentPosition_Main.Global:
									switch (m_iCurrentPosition_Global_Earthquake_Option)
									{
										case enumCurrentPosition_Global_Earthquake_Options.Past24Hours_Alert_Magnitude6Plus:
										case enumCurrentPosition_Global_Earthquake_Options.Past24Hours_SortBy_Magnitude:
										case enumCurrentPosition_Global_Earthquake_Options.PastWeek_SortBy_Magnitude:

											// Array.Sort reorders the events by their keys in
											// ascending order. Reverse then puts the largest
											// magnitude first, and for equal magnitudes the latest
											// time first.
											System.Array.Sort(aSortValue2, aSortValue);
											System.Array.Reverse(aSortValue);
											break;
									}
									break;
								case enumCurrentPosition_Main.Locations:
									switch (iaCurrentPosition_Location_Earthquake_Option)
									{
										case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_Alert_Magnitude4Plus:
										case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_Magnitude:
										case enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_Magnitude:

											System.Array.Sort(aSortValue2, aSortValue);
											System.Array.Reverse(aSortValue);
											break;
										case enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_Distance:
										case enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_Distance:

											// Distance keys sort ascending with no reverse, so the
											// nearest event comes first. The date-time options
											// fall through unsorted and keep the report's order.
											System.Array.Sort(aSortValue_Distance, aSortValue);
											break;
									}
									break;
							}


							// Xfer sorted array back to original variable
							for (i = 0; i <= aSortValue.Length - 1; i++)
							{
								// The events are joined back in sorted order. Each event keeps its
								// trailing "___" plus two line feeds, so the parse loop below can
								// split them again.
								sActivityReportCurrent += aSortValue[i];
							}

							// *****************************
							// ** Remove DISTANCE OFFSET - for CORRECT DISPLAY
							// *****************************
							if (m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations && (iaCurrentPosition_Location_Earthquake_Option == enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_Distance | iaCurrentPosition_Location_Earthquake_Option == enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_Distance))
							{
								// DISTANCE:	Approximately 1000 miles away
								string sTitle_Pattern = "DISTANCE:" + Program.g_TAB + "Approximately ";

								// The longest padding is removed first. That way "0085" loses its
								// "00" and does not lose a single "0" and end up as "085".
								sActivityReportCurrent = sActivityReportCurrent.Replace(sTitle_Pattern + "000", sTitle_Pattern);
								sActivityReportCurrent = sActivityReportCurrent.Replace(sTitle_Pattern + "00", sTitle_Pattern);
								sActivityReportCurrent = sActivityReportCurrent.Replace(sTitle_Pattern + "0", sTitle_Pattern);
							}

						}
					}

					// *********************
					// ** PARSE EARTHQUAKES
					// ** INDIVIDUAL EARTHQUAKE
					// *********************
					do
					{
						// Reset for each event, so a value from the previous event never carries
						// over.
						iaMagnitudeQualifies = false;
						sTitle = Program.SubString_ExtractPiece(sActivityReportCurrent, "Magnitude ", "___", false) + "___";


						// Stops when no further event block is left.
						if (sTitle.Contains("Magnitude ") == false)
						{
							break;
						}
						sActivityReportCurrent = sActivityReportCurrent.Replace(sTitle, "");

						//Strong Alert: Magnitude 5.1 - Feb 06 2016 - 7:55:38 PM
						sMagnitude = Program.SubString_ExtractPiece(sTitle, "Magnitude ", " - ", true);
						// The magnitude comes from the title "Magnitude 5.1 - ...". double.Parse
						// uses the invariant culture, and a failure here goes to the catch handler
						// for the whole method.
						dMagnitude = double.Parse(sMagnitude, System.Globalization.CultureInfo.InvariantCulture);



						// *****************************
						// ** GET DateTime
						// *****************************
						sActivityEarthquakeDateTime = Program.SubString_ExtractPiece(sTitle, "DATE/TIME:", Program.g_LF, false);
						// Same date trimming as in the gathering pass. This time the event is read
						// from the possibly sorted text.
						iPosition = sActivityEarthquakeDateTime.IndexOf(", ") + 2;
						sActivityEarthquakeDateTime = Program.SubString_Right(sActivityEarthquakeDateTime, sActivityEarthquakeDateTime.Length - iPosition).Trim();
						// January 03rd 2016 - 4:56:35 PM UTC
						sActivityEarthquakeDateTime = sActivityEarthquakeDateTime.Replace(" - ", " ");

						// For Location, it's possible for this data/time to contain the TimeZone such as GMT-06:00
						//  which DateTime.Parse will know how to handle regardless of the user's selected local time.Zone
						// Strip-it-off so we can be consistent with the other possible DateTime interpretations.
						iPosition = sActivityEarthquakeDateTime.IndexOf(" AM ");
						if (iPosition == -1)
						{
							iPosition = sActivityEarthquakeDateTime.IndexOf(" PM ");
						}
						// The timezone suffix is cut off here, after the AM or PM marker, just as
						// in the gathering pass.
						sActivityEarthquakeDateTime = Program.SubString_Left(sActivityEarthquakeDateTime, iPosition + 3);

						DateTime dDateTimeCurrent_Earthquake = default(DateTime);

						dDateTimeCurrent_Earthquake = DateTime.Parse(sActivityEarthquakeDateTime);

						// *****************************
						// ** UTC or Local Time.Zone
						// *****************************
						double dTimeZone = 0;

						switch (m_iCurrentPosition_Main)
						{
							case enumCurrentPosition_Main.Global:
								// Earthquake time always from source is  UTC, but converted by the user's local time.Zone via User_Add (replacing the offset)
								dDateTimeCurrent_Earthquake = dDateTimeCurrent_Earthquake.ToUniversalTime();
								break;
							case enumCurrentPosition_Main.Locations:
								switch (m_iCurrentPosition_Location_Group)
								{
									case Program.enumAlertGrouping.Locations_Global:
										// If the DateTime has already been converted by the Locations TimeZone... we need to convert back to UTC.
										dTimeZone = UPDATER.Utility_TimeZone_Offset_Location_Global(oLocation.TimeZone);
										break;
									case Program.enumAlertGrouping.Locations_UnitedStates:
										// If the DateTime has already been converted by the Locations TimeZone... we need to convert back to UTC.
										dTimeZone = UPDATER.Utility_TimeZone_Offset_Location_UnitedStates(oLocation.StateCode, oLocation.TimeZone);
										break;
								}
								// For locations, the group's offset is subtracted here. When the
								// group is neither Global nor United States, dTimeZone stays 0 and
								// nothing changes.
								dDateTimeCurrent_Earthquake = dDateTimeCurrent_Earthquake.AddHours(-dTimeZone);
								break;
						}



						bool bIsWithin24Hours = false;

						// The reference time and the event are both in UTC at this point. 1440
						// minutes or less counts as within the past day.
						if (Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, dDateTimeCurrent_Earthquake, dTimeNow) <= 1440)
						{
							bIsWithin24Hours = true;
						}

						if (bIsWithin24Hours)
						{
							// One recent event is enough to enable the past-24-hour sort links for
							// the current view.
							switch (m_iCurrentPosition_Main)
							{
								case enumCurrentPosition_Main.Global:
									linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.Links[0].Enabled = true;
									linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.Links[0].Enabled = true;
									break;

								case enumCurrentPosition_Main.Locations:
									linkContent_Location_Earthquake_Option_Past24Hours_SortBy_Magnitude.Links[0].Enabled = true;
									linkContent_Location_Earthquake_Option_Past24Hours_SortBy_DateTime.Links[0].Enabled = true;
									linkContent_Location_Earthquake_Option_Past24Hours_SortBy_Distance.Links[0].Enabled = true;
									break;
							}
						}



						// *****************************
						// ** MagnitudeSound
						// *****************************
						if ((m_iCurrentPosition_Main == enumCurrentPosition_Main.Global && m_iCurrentPosition_Global_Earthquake_Option == enumCurrentPosition_Global_Earthquake_Options.Past24Hours_Alert_Magnitude6Plus) | (m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations && iaCurrentPosition_Location_Earthquake_Option == enumCurrentPosition_Location_Earthquake_Options.Past24Hours_Alert_Magnitude4Plus))
						{
							// GLOBAL
							double dMagnitude_Alert = 0;

							// The alert threshold is magnitude 6 for the global view and 4 for
							// locations. For example, a location event of 4.0 within the day
							// qualifies, and 3.9 does not.
							switch (m_iCurrentPosition_Main)
							{
								case enumCurrentPosition_Main.Global:
									dMagnitude_Alert = 6;
									break;
								case enumCurrentPosition_Main.Locations:
									dMagnitude_Alert = 4;
									break;
							}


							// The non-short-circuit & evaluates both sides. An event qualifies
							// only when it meets the threshold and falls within 1440 minutes.
							if (dMagnitude >= dMagnitude_Alert & Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, dDateTimeCurrent_Earthquake, dTimeNow) <= 1440)
							{
								iaMagnitudeQualifies = true;

							}


							// *****************************
							// ** PaintAndSound
							// *****************************
						}
						else if ((m_iCurrentPosition_Main == enumCurrentPosition_Main.Global && m_iCurrentPosition_Global_Earthquake_Option == enumCurrentPosition_Global_Earthquake_Options.Past24Hours_SortBy_Magnitude | m_iCurrentPosition_Global_Earthquake_Option == enumCurrentPosition_Global_Earthquake_Options.Past24Hours_SortBy_DateTime) | (m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations && iaCurrentPosition_Location_Earthquake_Option == enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_Magnitude | iaCurrentPosition_Location_Earthquake_Option == enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_DateTime | iaCurrentPosition_Location_Earthquake_Option == enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_Distance))
						{
							// The past-24-hour sort options accept an event only when it is within
							// the day.
							if (Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, dDateTimeCurrent_Earthquake, dTimeNow) <= 1440)
							{
								iaMagnitudeQualifies = true;
							}
						}
						else
						{
							// PastWeek
							iaMagnitudeQualifies = true;
						}


						// *****************************
						// ** Does Magnitude Qualify?
						// ** Apply Display Limit
						// ** List All Reports
						// *****************************
						if (iaMagnitudeQualifies)
						{
							// Once 25 events are counted and not everything is being listed, the
							// display text is not rebuilt. The flag is set so the "List all" link
							// can show the full total.
							if (iActivity == 25 & bAction_ListAllReports == false)
							{
								switch (m_iCurrentPosition_Main)
								{
									case enumCurrentPosition_Main.Global:
										bFloatingActivityReportIndicator = true;
										break;
									case enumCurrentPosition_Main.Locations:
										bFloatingActivityReportIndicator = true;
										break;
								}
							}
							else
							{
								// *****************************
								// ** Content Activity
								// *****************************
								sReportHeader = Program.SubString_Left(sTitle, sTitle.IndexOf("DEPTH:") - 1);

								// The cut uses the " - " position from the full title, which gives
								// text such as "Magnitude 5.1" from "Magnitude 5.1 - Feb 06 2016
								// ...".
								sMagnitude = Program.SubString_Left(sReportHeader, sTitle.IndexOf(" - "));
								// Magnitude 4.0


								string sDateTimeText = Program.SubString_ExtractPiece(sTitle, "DATE/TIME:", Program.g_LF, false);
								// Keeps the date-time text after the weekday's ", ".
								sDateTimeText = Program.SubString_ExtractPiece(sDateTimeText, ", ", "", true);


								// Feb 06 2016 - 7:55:38 PM

								sEarthquakeEventDateOriginal = Program.SubString_Left(sDateTimeText, sDateTimeText.IndexOf(" - "));
								// The date part is reformatted for display. For example, "January
								// 25th 2019"-style input shows as a value in the "MMM d yyyy"
								// form, such as "Jan 25 2019".
								sEarthquakeEventDateOriginal = DateTime.Parse(sEarthquakeEventDateOriginal).ToString("MMM d yyyy");
								sActivityEarthquakeDateTime = Program.SubString_ExtractPiece(sDateTimeText, " - ", "", true);

								iPosition = sActivityEarthquakeDateTime.IndexOf(" AM ");
								if (iPosition == -1)
								{
									iPosition = sActivityEarthquakeDateTime.IndexOf(" PM ");
								}
								// Only the clock time up to AM or PM is kept for display.
								sActivityEarthquakeDateTime = Program.SubString_Left(sActivityEarthquakeDateTime, iPosition + 3);

								// Extract out for view-ability
								// This is what the user will see on-screen
								if ((m_iCurrentPosition_Main == enumCurrentPosition_Main.Global && m_iCurrentPosition_Global_Earthquake_Option == enumCurrentPosition_Global_Earthquake_Options.Past24Hours_SortBy_DateTime | m_iCurrentPosition_Global_Earthquake_Option == enumCurrentPosition_Global_Earthquake_Options.PastWeek_SortBy_DateTime) | (m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations && iaCurrentPosition_Location_Earthquake_Option == enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_DateTime | iaCurrentPosition_Location_Earthquake_Option == enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_DateTime))
								{
									// For date-time sorts the date comes first. Distance sorts
									// lead with the distance, and every other option leads with
									// the magnitude.
									sContent = sEarthquakeEventDateOriginal + Program.g_LF + sActivityEarthquakeDateTime + Program.g_LF + Program.g_LF + sMagnitude;
								}
								else if ((m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations && iaCurrentPosition_Location_Earthquake_Option == enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_Distance | iaCurrentPosition_Location_Earthquake_Option == enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_Distance))
								{
									string sUnit = sTitle.Contains(" kilometers") ? " kilometers" : " miles";

									// The distance is read from the title, which is unpadded by
									// now because the padding was removed after sorting. The unit
									// is chosen from whether the title mentions kilometers.
									string sDistance = Program.SubString_ExtractPiece(sTitle, "DISTANCE:" + Program.g_TAB + "Approximately ", " ", true) + sUnit + " away";
									sContent = sDistance + Program.g_LF + Program.g_LF + sMagnitude;
								}
								else
								{
									sContent = sMagnitude + Program.g_LF + Program.g_LF + sEarthquakeEventDateOriginal + Program.g_LF + sActivityEarthquakeDateTime;
								}

								// The colour bands are checked from the top down. For example, 6.4
								// fails the 8 and 7 checks and gets YellowDark. Anything below 3
								// is white.
								if (dMagnitude >= 8)
								{
									oMagnitudeColor = m_oColor_Purple;
								}
								else if (dMagnitude >= 7)
								{
									oMagnitudeColor = m_oColor_Red;
								}
								else if (dMagnitude >= 6)
								{
									oMagnitudeColor = m_oColor_YellowDark;
								}
								else if (dMagnitude >= 5)
								{
									oMagnitudeColor = m_oColor_YellowLight;
								}
								else if (dMagnitude >= 4)
								{
									oMagnitudeColor = m_oColor_GreenLight;
								}
								else if (dMagnitude >= 3)
								{
									oMagnitudeColor = m_oColor_BlueLight;
								}
								else
								{
									oMagnitudeColor = Color.White;
								}
							}



							// ******************
							// ** Content Activity
							// ******************
							if (bAction_ListAllReports)
							{
								// When listing all, every qualifying event's full text is
								// collected, including the ones past the 25 shown as items.
								sContent_AllReports = sContent_AllReports + sTitle + Program.g_LF + Program.g_LF;
							}
							// iActivity counts every qualifying event. Only counts 1 to 25 add an
							// item, and the final count is the total shown in the "List all" text.
							iActivity = iActivity + 1;
							if (iActivity <= 25)
							{
								// The Tag text takes the form "n|header". The default branch later
								// strips "1|" from it to recover the first item's header.
								Content_Activity_AddItem(oMagnitudeColor, iActivity + "|" + sReportHeader, sContent);
							}
						}
					}
					while (!((m_iCurrentPosition_Main == enumCurrentPosition_Main.Global & m_iCurrentPosition_Global_Earthquake_Option == enumCurrentPosition_Global_Earthquake_Options.MostRecent | m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations & iaCurrentPosition_Location_Earthquake_Option == enumCurrentPosition_Location_Earthquake_Options.MostRecent)) && sActivityReportCurrent.Contains("Magnitude "));

					if (iActivity == 0)
					{
						// When an alert option finds nothing, it switches to MostRecent, disables
						// the alert link, and reruns the outer loop. This way the view shows the
						// latest event instead of nothing.
						if (m_iCurrentPosition_Main == enumCurrentPosition_Main.Global & m_iCurrentPosition_Global_Earthquake_Option == enumCurrentPosition_Global_Earthquake_Options.Past24Hours_Alert_Magnitude6Plus)
						{
							m_iCurrentPosition_Global_Earthquake_Option = enumCurrentPosition_Global_Earthquake_Options.MostRecent;
							linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.Links[0].Enabled = false;
							continue;
						}
						else if (m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations & iaCurrentPosition_Location_Earthquake_Option == enumCurrentPosition_Location_Earthquake_Options.Past24Hours_Alert_Magnitude4Plus)
						{
							// Both the local copy and the group's stored option are changed. The
							// rerun reads the stored option again at the top, so without this
							// write it would come back as the alert option.
							iaCurrentPosition_Location_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.MostRecent;
							if (m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_Global)
							{
								m_iCurrentPosition_Location_Global_Earthquake_Option = iaCurrentPosition_Location_Earthquake_Option;
							}
							else
							{
								m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = iaCurrentPosition_Location_Earthquake_Option;
							}
							linkContent_Location_Earthquake_Option_Past24Hours_Alert_Magnitude4Plus.Links[0].Enabled = false;
							continue;
						}
					}
					if (bFloatingActivityReportIndicator)
					{
						// Set only once the 25-item limit was reached, so the link shows the full
						// qualifying count, such as "List all 40 Earthquake events".
						sTotal = "List all " + iActivity.ToString() + " Earthquake events";
						linkContent_ListAll.LinkColor = Color.Blue;
						linkContent_ListAll.Text = sTotal;
						linkContent_ListAll.Visible = true;
					}

					gbContent_Activity.Visible = true;

					// With no events, the detail links are disabled and an empty string is passed
					// to Content_Report_Format.
					if (iActivity == 0)
					{
						switch (m_iCurrentPosition_Main)
						{
							case enumCurrentPosition_Main.Global:
								linkContent_Global_Earthquake_Detail_Report.Links[0].Enabled = false;
								linkContent_Global_Earthquake_Detail_GoogleEarth.Links[0].Enabled = false;

								break;
							case enumCurrentPosition_Main.Locations:
								linkContent_Location_Earthquake_Detail_Report.Links[0].Enabled = false;
								linkContent_Location_Earthquake_Detail_GoogleEarth.Links[0].Enabled = false;

								break;
						}

						// Content_Report_Format is called through Invoke, so it runs on the form's
						// UI thread.
						this.Invoke((MethodInvoker)delegate
						{
							Content_Report_Format("");
						});

					}
					else if (bAction_ListAllReports)
					{
						// ********************
						// ** LIST ALL REPORTS
						// ********************

						if (sContent_AllReports.Contains("___"))
						{
							// Cuts off the text from the last "___" on, which removes the
							// separator after the final event.
							sContent_AllReports = Program.SubString_Left(sContent_AllReports, sContent_AllReports.LastIndexOf("___"));
						}

						this.Invoke((MethodInvoker)delegate
						{
							Content_Report_Format(sContent_AllReports);
						});
						linkContent_AdditionalInfo.Text = "";
						linkContent_AdditionalInfo.Visible = false;


						// The label is the total count after five spaces. It becomes both the
						// options group title and the stored selected title for the current view.
						sTotal = new string(' ', 5) + iActivity.ToString() + " Earthquake events";

						switch (m_iCurrentPosition_Main)
						{
							case enumCurrentPosition_Main.Global:
								gbContent_Global_Earthquake_Options.Text = sTotal;
								m_sGlobal_Earthquake_SelectedTitle = sTotal;
								// Marks Report as the current detail in the Global fields so later
								// views of the global detail show the listed report.
								m_iCurrentPosition_Global_Earthquake_Detail = enumCurrentPosition_Global_Earthquake_Details.Report;
								linkContent_Global_Earthquake_Detail_Report.LinkColor = m_oColor_Red;
								linkContent_Global_Earthquake_Detail_GoogleEarth.LinkColor = Color.Blue;
								linkContent_Location_Earthquake_Detail_News.LinkColor = Color.Blue;
								break;
							case enumCurrentPosition_Main.Locations:
								gbContent_Location_Earthquake_Options.Text = sTotal;
								switch (m_iCurrentPosition_Location_Group)
								{
									case Program.enumAlertGrouping.Locations_Global:
										m_sLocation_Global_Earthquake_SelectedTitle = sTotal;
										m_iCurrentPosition_Location_Global_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.Report;
										break;
									case Program.enumAlertGrouping.Locations_UnitedStates:
										m_sLocation_UnitedStates_Earthquake_SelectedTitle = sTotal;
										m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.Report;
										break;
								}

								linkContent_Location_Earthquake_Detail_Report.LinkColor = m_oColor_Red;
								linkContent_Location_Earthquake_Detail_GoogleEarth.LinkColor = Color.Blue;
								linkContent_Location_Earthquake_Detail_News.LinkColor = Color.Blue;
								break;
						}
						linkContent_ListAll.LinkColor = m_oColor_Red;


					}
					else
					{
						// ***********
						// ** Default
						// ***********
						string sTag = btnContent_Activity1.Tag.ToString();


						switch (m_iCurrentPosition_Main)
						{
							case enumCurrentPosition_Main.Global:

								m_iCurrentPosition_Global_Earthquake_Activity = 1;
								// Removing "1|" leaves the header of the first item, which selects
								// it as the current activity.
								m_sCurrentPosition_Global_Earthquake_ReportHeader = sTag.Replace(m_iCurrentPosition_Global_Earthquake_Activity.ToString() + "|", "");
								break;
							case enumCurrentPosition_Main.Locations:
								int iCurrentPosition_Earthquake_Activity = 1;

								switch (m_iCurrentPosition_Location_Group)
								{
									case Program.enumAlertGrouping.Locations_Global:

										m_iCurrentPosition_Location_Global_Earthquake_Activity = iCurrentPosition_Earthquake_Activity;
										// The selected item is stored in the fields of the active
										// location group, Global or United States.
										m_sCurrentPosition_Location_Global_Earthquake_ReportHeader = sTag.Replace(iCurrentPosition_Earthquake_Activity.ToString() + "|", "");
										break;
									case Program.enumAlertGrouping.Locations_UnitedStates:
										m_iCurrentPosition_Location_UnitedStates_Earthquake_Activity = iCurrentPosition_Earthquake_Activity;
										m_sCurrentPosition_Location_UnitedStates_Earthquake_ReportHeader = sTag.Replace(iCurrentPosition_Earthquake_Activity.ToString() + "|", "");
										break;
								}

								break;
						}
						// Shows the detail of the selected first item, using the header and
						// position stored just above.
						Content_Earthquake_Detail();
					}

				}
				catch (Exception pException)
				{
					// Any parse or lookup failure in the pass ends up here, and the break that
					// follows ends the loop.
					Program.HandleTheError("frmMain - Content_Earthquake_Option", pException, !m_bIsTaskbarMode);
				}

				break;
			} while (true);

			// The cursor is restored after a normal finish or a handled error.
			Cursor = Cursors.Default;
		}
	}
}
