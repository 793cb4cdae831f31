/*
 * Builds outgoing earthquake notices and converts alert text into HTML email bodies. The two
 * earthquake senders read a stored text blob for one scope (the global overview or one saved
 * location) and split it into records ending in "___". They read each record's date/time and
 * convert it to UTC, then send only records whose key is not in a sent-history string, whose
 * magnitude meets the minimum and which are no more than 24 hours older than the last update. Each
 * sent key is appended to that history so later runs skip it. The email path builds HTML through
 * Main_Messages_Send_Email_SetFormattingHTML; the mobile path first orders records largest
 * magnitude first and sends plain text.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace EarthAlerts
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sends one HTML email per qualifying earthquake record for the scope named by
		/// sSentMessageKey_Prefix. iLocation indexes the global or U.S. location list and is read
		/// only for those two prefixes. Any exception, such as a date or magnitude that cannot be
		/// parsed, is handed to HandleTheError and ends the whole loop. Records already sent stay
		/// recorded in the history.
		/// </summary>
		private void Main_Messages_Send_Email_Earthquake(string sRecipient, string sSender, string sMessageTitle, string sMessageBody_Header, string sSentMessageKey_Prefix, int iLocation, decimal dNotify_Email_Earthquake_MagnitudeMinimum)
		{
			// note:  primary global situation alerts processing handled in UPDATER.Locations_Global_Earthquake_*
			try
			{

				int iPos = 0;

				string sLocationFormatted = "";
				string sMessageBody = "";
				string sKeyValue = "";
				string sMessageBody_Earthquake = "";

				// The reference time for the 24-hour check is the last application update when its
				// text is set. Otherwise it is the current time, so both sides of the comparison
				// are UTC.
				System.DateTime dUpdated_DateTime;
				if (USER.Application_LastUpdated_Text.Length == 0)
				{
					dUpdated_DateTime = System.DateTime.Now.ToUniversalTime();
				}
				else
				{
					dUpdated_DateTime = USER.Application_LastUpdated_DateTimeStamp.ToUniversalTime();
				}
				string sTemp = "";
				// An unrecognised prefix leaves sTemp empty, and the loop below then finds no
				// record and exits at once.
				switch (sSentMessageKey_Prefix)
				{

					case "Global overview":
						sTemp = USER.Data_Global_Earthquake;
						break;
					case "Global location":
						sTemp = USER.Locations_Global[iLocation].Data_Earthquake;
						break;
					case "U.S. location":
						sTemp = USER.Locations_UnitedStates[iLocation].Data_Earthquake;
						break;
				}

				// Each pass takes the first remaining record and deletes it from sTemp. The loop
				// ends when the extracted piece no longer holds "Magnitude ", meaning no records
				// are left.
				while (true)
				{

					// "___" is appended again so the exact record text, separator included, can be
					// matched by the Replace below.
					sMessageBody_Earthquake = Program.SubString_ExtractPiece(sTemp, "Magnitude ", "___", false) + "___";

					// has Earthquake data

					if (sMessageBody_Earthquake.Contains("Magnitude "))
					{
						// Removing the record is what moves the loop forward; without it the same
						// record would be extracted on every pass.
						sTemp = sTemp.Replace(sMessageBody_Earthquake, "");

						// get Magnitude

						string sMagnitude = Program.SubString_ExtractPiece(sMessageBody_Earthquake, "MAGNITUDE:" + Program.g_TAB, " (", true);

						// get Date/Time

						string sTemp_DateTime = Program.SubString_ExtractPiece(sMessageBody_Earthquake, "DATE/TIME:", Program.g_LF, false);
						// This runs after sTemp_DateTime has been captured, so moving the date
						// onto its own line changes only the email body, not the parsing.
						if (sMessageBody_Earthquake.Contains("(at epicenter)"))
						{ // CITY, STATE COUNTRY
							sMessageBody_Earthquake = sMessageBody_Earthquake.Replace("DATE/TIME:" + Program.g_TAB, "DATE/TIME:" + Program.g_LF);
						}
						// The date text is cut in three steps: keep what follows the first ", ",
						// turn " - " into a space, then stop just after AM or PM. iPos + 3 keeps
						// the space and the two letters, so any trailing text after the AM/PM
						// marker is dropped.
						iPos = sTemp_DateTime.IndexOf(", ") + 2;
						sTemp_DateTime = Program.SubString_Right(sTemp_DateTime, sTemp_DateTime.Length - iPos).Trim();
						sTemp_DateTime = sTemp_DateTime.Replace(" - ", " ");

						iPos = sTemp_DateTime.IndexOf(" AM ");
						if (iPos == -1)
						{
							iPos = sTemp_DateTime.IndexOf(" PM ");
						}
						sTemp_DateTime = Program.SubString_Left(sTemp_DateTime, iPos + 3);

						// DateTime.Parse uses the current culture and throws on text it cannot
						// read, which sends control to the catch block.
						System.DateTime dEventDateTime = System.DateTime.Parse(sTemp_DateTime);

						double dTimeZoneOffset = 0;

						// Parse yields an unspecified Kind. ToUniversalTime treats it as
						// machine-local time. For locations, the location's own hour offset is
						// subtracted instead: an offset of -5 turns a 10:00 local time into 15:00
						// UTC.
						switch (sSentMessageKey_Prefix)
						{

							case "Global overview":
								dEventDateTime = dEventDateTime.ToUniversalTime();
								break;
							case "Global location":
								dTimeZoneOffset = UPDATER.Utility_TimeZone_Offset_Location_Global(USER.Locations_Global[iLocation].TimeZone);
								dEventDateTime = dEventDateTime.AddHours(-dTimeZoneOffset);
								break;
							case "U.S. location":
								dTimeZoneOffset = UPDATER.Utility_TimeZone_Offset_Location_UnitedStates(USER.Locations_UnitedStates[iLocation].StateCode, USER.Locations_UnitedStates[iLocation].TimeZone);
								dEventDateTime = dEventDateTime.AddHours(-dTimeZoneOffset);
								break;
							default: // unknown group

								break;
						}

						string sEarthquake_EventID = Program.SubString_ExtractPiece(sMessageBody_Earthquake, "EVENT ID:" + Program.g_TAB, Program.g_LF, true);
						// The key holds both event ID and magnitude, so a later revision of the
						// same event with a different magnitude produces a new key and is sent
						// again. The history check is a plain substring search over the whole
						// history text.
						sKeyValue = "Earthquake: " + sEarthquake_EventID + ", Magnitude " + sMagnitude;

						// has new Earthquake data

						if (!Program.g_sApplicationData_Messages_SentHistory_Email.Contains(sKeyValue))
						{

							// meets minimum threshold

							if (decimal.Parse(sMagnitude, System.Globalization.CultureInfo.InvariantCulture) >= dNotify_Email_Earthquake_MagnitudeMinimum)
							{


								// new within 24 hours

								if (Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, dEventDateTime, dUpdated_DateTime) <= (24 * 60))
								{

									// The title location comes from the REGION line for the
									// overview. For a saved location it comes from the record's
									// first line after " - ".
									sLocationFormatted = "";
									switch (sSentMessageKey_Prefix)
									{

										case "Global overview":
											sLocationFormatted = Program.SubString_ExtractPiece(sMessageBody_Earthquake, "REGION:" + Program.g_TAB, Program.g_LF, true);
											break;
										case "Global location":
										case "U.S. location":
											// Example: a first line of "4.2 - 10 km NE of
											// Springfield" leaves "10 km NE of Springfield" after
											// the " - " cut. Because it contains " of ", it
											// becomes "Near Springfield"; a line without " of " is
											// used as is.
											string sLocation_Near = Program.SubString_ExtractPiece(sMessageBody_Earthquake, "Magnitude ", Program.g_LF, true);
											iPos = sLocation_Near.IndexOf(" - ") + 3;
											sLocation_Near = Program.SubString_Right(sLocation_Near, sLocation_Near.Length - iPos);
											if (sLocation_Near.Contains(" of "))
											{
												sLocation_Near = "Near " + Program.SubString_ExtractPiece(sLocation_Near, " of ", "", true);
											}
											sLocationFormatted = sLocation_Near;
											break;
										default: // unknown group
											break;
									}
									// Unlike sMagnitude, which stops at " (", the title takes the
									// whole MAGNITUDE line including any bracketed part.
									string sMessageTitle_Magnitude = "magnitude " + Program.SubString_ExtractPiece(sMessageBody_Earthquake, "MAGNITUDE:" + Program.g_TAB, Program.g_LF, true);
									string sMessageTitle_Full = sMessageTitle + sLocationFormatted + " - Earthquake, " + sMessageTitle_Magnitude;

									// remove tsunami messaging

									string sMessageBody_Extra = Program.SubString_ExtractPiece(sMessageBody_Earthquake, "DISTANCE:" + Program.g_TAB + "Approximately ", Program.g_LF + Program.g_LF, false);
									// The piece runs from the distance line up to the next blank
									// line. It is removed together with the two line feeds that
									// end it, so no empty gap is left behind.
									if (sMessageBody_Extra.Length > 0)
									{
										sMessageBody_Earthquake = sMessageBody_Earthquake.Replace(sMessageBody_Extra + Program.g_LF + Program.g_LF, "");
									}

									// drop the record separator

									if (sMessageBody_Earthquake.Contains("___"))
									{
										// Cutting at the first "___" drops the separator and
										// anything after it.
										sMessageBody_Earthquake = Program.SubString_Left(sMessageBody_Earthquake, sMessageBody_Earthquake.IndexOf("___"));
									}

									// The header is passed separately so SetFormattingHTML places
									// it before the formatted body; no extra block is added after
									// it.
									sMessageBody = sMessageBody_Earthquake + "<br />";

									// set HTML headers/colors

									sMessageBody = Main_Messages_Send_Email_SetFormattingHTML(sMessageBody_Header, sMessageBody, "");

									// send the message

									Program.SendEmail(sRecipient, sSender, sMessageTitle_Full, sMessageBody, "", true);

									// save processed key

									Program.g_sApplicationData_Messages_SentHistory_Email = Program.g_sApplicationData_Messages_SentHistory_Email + System.DateTime.Now.ToString() + "|" + sSentMessageKey_Prefix + "|" + sKeyValue + Program.g_CRLF;

								}
							}
						}
					}
					else
					{

						break;
					}
				}

			}
			catch (System.Exception ex)
			{
				// The third argument depends on whether the form runs in taskbar mode.
				Program.HandleTheError("frmMain - Main_Messages_Send_Email_Earthquake", ex, !m_bIsTaskbarMode);
			}

		}
		/// <summary>
		/// Builds the HTML "Alerts Map" block for a National Weather Service office: a linked
		/// office name, the alerts-map image, and a two-column legend table. sData_AlertsMapLegend
		/// is read as "&lt;count&gt;|&lt;n&gt;:name##color|name##color...". Returns an empty string
		/// if anything throws.
		/// </summary>
		private string Main_Messages_Send_Email_Weather_AlertsMap(string sData_AlertsMapLegend, string sNWS_OfficeCode, string sNWS_OfficeLocation)
		{

			string sMessageBody = "";

			try
			{


				int iPos = 0;

				string sTemp = "";

				// adjust location

				if (sNWS_OfficeLocation.Contains(", "))
				{
					// Only the part before ", " is title-cased, so "SAN DIEGO, CA" becomes "San
					// Diego, CA" and the suffix keeps its original case.
					string sNWS_OfficeLocation_A = Program.SubString_Left(sNWS_OfficeLocation, sNWS_OfficeLocation.IndexOf(", ")).ToLower();
					sNWS_OfficeLocation_A = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(sNWS_OfficeLocation_A);
					sNWS_OfficeLocation = sNWS_OfficeLocation_A + Program.SubString_Right(sNWS_OfficeLocation, sNWS_OfficeLocation.Length - sNWS_OfficeLocation.IndexOf(", "));
				}

				// build results

				sMessageBody = "<h3>Alerts Map</h3>" + Program.g_CRLF + "<br />" + Program.g_CRLF + "<table width=\"354\" style=\"border-style:none;\">" + Program.g_CRLF + "<tr>" + Program.g_CRLF + "<td style=\"text-align:center; font-weight:bold; \">" + Program.g_CRLF + "National Weather Service office" + Program.g_CRLF + "<br />" + Program.g_CRLF + "<a href=\"" + UPDATER.Get_Locations_UnitedStates_Weather_URL_NWS_OfficeLocation(sNWS_OfficeCode) + "\" target=\"_blank\">" + sNWS_OfficeLocation + "</a>" + Program.g_CRLF + "<br /><br />" + Program.g_CRLF + "<img src=\"" + UPDATER.Get_Locations_UnitedStates_Weather_URL_NWS_AlertsMap(sNWS_OfficeCode) + "\" border=\"1px\" title=\"NWS Alerts map - most recent\"" + Program.g_CRLF + " alt=\"NWS Alerts map - most recent\" />" + Program.g_CRLF + "</td>" + Program.g_CRLF + "</tr>" + Program.g_CRLF + "</table>" + Program.g_CRLF + "<br />" + Program.g_CRLF;

				// table

				iPos = 0;
				// The legend text is consumed from the front as each part is read.
				sTemp = sData_AlertsMapLegend;

				// Count: # in array portion

				iPos = sTemp.IndexOf("|");
				// The leading count is only stripped here. Replace removes every occurrence of
				// "<count>|", not just the first.
				string sCount = Program.SubString_Left(sTemp, iPos);
				sTemp = sTemp.Replace(sCount + "|", "");

				// An empty remainder means the legend has no entries, and a single "no active
				// statements" line replaces the table.
				if (sTemp.Length == 0)
				{
					sMessageBody = sMessageBody + "<strong>No active National Weather Service statements, advisories, watches or warnings</strong>" + Program.g_CRLF;
				}
				else
				{

					sMessageBody = sMessageBody + "<table width=\"354\" style=\"border-style:none;\">" + Program.g_CRLF + "<tr>" + Program.g_CRLF + "<th align=\"left\" width=\"90%\"></th>" + Program.g_CRLF + "<th align=\"left\" width=\"10%\"></th>" + Program.g_CRLF + "</tr>";

					// The number before ":" decides how many name##color pairs are read. Example:
					// "2:A##red|B##blue" gives two rows, A on a red cell and B on a blue cell.
					iPos = sTemp.IndexOf(":");
					int iCount = int.Parse(Program.SubString_Left(sTemp, iPos));
					iPos++;
					sTemp = Program.SubString_Right(sTemp, sTemp.Length - iPos);

					for (int iarea = 1; iarea <= iCount; iarea++)
					{

						// name ## description |

						int iPos_A = sTemp.IndexOf("##");
						// The last pair may have no trailing "|". In that case its end is taken as
						// the end of the string.
						int iPos_B = sTemp.IndexOf("|");
						if (iPos_B == -1)
						{
							iPos_B = sTemp.Length;
						}
						string sName = Program.SubString_Left(sTemp, iPos_A);
						// The slice starts at "##", so the marker is removed afterwards to leave
						// only the color text.
						string sDescription = Program.SubString_Mid(sTemp, iPos_A, iPos_B - iPos_A).Replace("##", "");
						// Removing the pair together with its "|" brings the next pair to the
						// front. The last pair has no "|" and is not removed, but the loop ends
						// there.
						sTemp = sTemp.Replace(sName + "##" + sDescription + "|", "");

						// The description is used as the cell's bgcolor, so each legend row shows
						// the name next to a swatch of that color.
						sMessageBody = sMessageBody + "<tr>" + Program.g_CRLF + "<td align=\"center\"><strong>" + sName + "</strong></td>" + Program.g_CRLF + "<td align=\"center\" bgcolor=\"" + sDescription + "\">&nbsp;</td>" + Program.g_CRLF + "</tr>" + Program.g_CRLF;

					};

					sMessageBody = sMessageBody + "</table>" + Program.g_CRLF;

				}

				sMessageBody = sMessageBody + "</div>" + Program.g_CRLF;

			}
			catch (System.Exception ex)
			{
				Program.HandleTheError("frmMain - Main_Messages_Send_Email_Weather_AlertsMap", ex, !m_bIsTaskbarMode);
				// On error the partial HTML is thrown away so the caller gets an empty block.
				sMessageBody = "";
			}

			return sMessageBody;

		}
		/// <summary>
		/// Mobile version of the earthquake sender. It runs two passes: first it gathers records no
		/// more than 24 hours old into parallel key/data arrays and orders them largest magnitude
		/// first. Then it sends one plain-text message per qualifying record, with images from
		/// Main_Messages_Send_Mobile_GetImages. It uses its own mobile sent-history string.
		/// </summary>
		private void Main_Messages_Send_Mobile_Earthquake(string sRecipient, string sSender, string sMessageSubject, string sSentMessageKey_Prefix, int iLocation, decimal dNotify_Email_Earthquake_MagnitudeMinimum)
		{
			// note:  primary global situation alerts processing handled in UPDATER.Locations_Global_Earthquake_*
			try
			{

				int iPos = -1;

				System.DateTime dEventDateTime;
				System.DateTime dUpdated_DateTime;
				if (USER.Application_LastUpdated_Text.Length == 0)
				{
					dUpdated_DateTime = System.DateTime.Now.ToUniversalTime();
				}
				else
				{
					dUpdated_DateTime = USER.Application_LastUpdated_DateTimeStamp.ToUniversalTime();
				}

				string sMessageBody_Earthquake = "";
				string sKeyValue = "";
				string sMagnitude = "";
				string sEarthquake_EventID = "";
				string sMessageBody_Extra = "";
				string sSocial_MessageBody = "";

				// sorted

				string[] arrKeys = null;
				string[] arrData = null;

				string sTemp = "";
				// Only these two prefixes load data. Any other prefix, including "Global
				// location", leaves sTemp empty and nothing is sent.
				switch (sSentMessageKey_Prefix)
				{

					case "Global overview":
						sTemp = USER.Data_Global_Earthquake;
						break;
					case "U.S. location":
						sTemp = USER.Locations_UnitedStates[iLocation].Data_Earthquake;
						break;
				}

				// get sorted keys/data arrays

				do
				{

					// Same record splitting as the email sender: take the first record through
					// "___", then remove it from sTemp.
					sMessageBody_Earthquake = Program.SubString_ExtractPiece(sTemp, "Magnitude ", "___", false) + "___";

					// has Earthquake data

					if (sMessageBody_Earthquake.Contains("Magnitude "))
					{
						sTemp = sTemp.Replace(sMessageBody_Earthquake, "");

						// Two line feeds are added so the stored records stay separated once they
						// are joined back together after sorting.
						sMessageBody_Earthquake = sMessageBody_Earthquake + Program.g_LF + Program.g_LF;

						// get Date/Time

						string sTemp_DateTime = Program.SubString_ExtractPiece(sMessageBody_Earthquake, "DATE/TIME:", Program.g_LF, false);
						iPos = sTemp_DateTime.IndexOf(", ") + 2;
						sTemp_DateTime = Program.SubString_Right(sTemp_DateTime, sTemp_DateTime.Length - iPos).Trim();
						sTemp_DateTime = sTemp_DateTime.Replace(" - ", " ");

						iPos = sTemp_DateTime.IndexOf(" AM ");
						if (iPos == -1)
						{
							iPos = sTemp_DateTime.IndexOf(" PM ");
						}
						sTemp_DateTime = Program.SubString_Left(sTemp_DateTime, iPos + 3);

						dEventDateTime = System.DateTime.Parse(sTemp_DateTime);

						switch (sSentMessageKey_Prefix)
						{

							case "Global overview":
								dEventDateTime = dEventDateTime.ToUniversalTime();
								break;
							case "U.S. location":
								// An hour offset of -5 adds five hours, turning a location-local
								// time into UTC.
								double dTimeZoneOffset = UPDATER.Utility_TimeZone_Offset_Location_UnitedStates(USER.Locations_UnitedStates[iLocation].StateCode, USER.Locations_UnitedStates[iLocation].TimeZone);
								dEventDateTime = dEventDateTime.AddHours(-dTimeZoneOffset);
								break;
						}

						// cull those older than 24 hours old

						if (Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, dEventDateTime, dUpdated_DateTime) > (24 * 60))
						{
							// Blanking the record sends it into the else branch below. The first
							// record older than 24 hours therefore ends gathering, and later
							// records in the text are not collected.
							sMessageBody_Earthquake = "";
						}

						// has Earthquake data -> save as sorted arrays

						if (sMessageBody_Earthquake.Length > 0)
						{

							// Sort key: Magnitude + space + Date/Time Stamp 

							string sMagnitude_B1 = Program.SubString_ExtractPiece(sMessageBody_Earthquake, "MAGNITUDE:" + Program.g_TAB, " (", true) + " " + dEventDateTime.ToString("yyyy-MM-dd-HH-mm-ss");

							// Example sort keys: "5.1 <timestamp>" and "4.5 <timestamp>". Sorting
							// is by the magnitude text, then by the sortable yyyy-MM-dd-HH-mm-ss
							// stamp. The key and record arrays are grown side by side so equal
							// indexes stay paired.
							arrKeys = Program.AddToArray(arrKeys, sMagnitude_B1);
							arrData = Program.AddToArray(arrData, sMessageBody_Earthquake);

						}
						else
						{
							break;
						}
					}
					else
					{
						break;
					}
				} while (true);

				// reordered sData + message processing

				if (arrData != null && arrData.Length != 0)
				{

					// sort keys to match orders of values

					sTemp = "";
					// Array.Sort with two arrays reorders arrData to follow the ascending order of
					// arrKeys.
					System.Array.Sort(arrKeys, arrData);

					// sort order reversed for displaying largest magnitude first

					System.Array.Reverse(arrData);

					// Joining the records rebuilds sTemp, now ordered largest magnitude first, for
					// the send loop. When nothing was gathered, sTemp is not reset, and the send
					// loop works on whatever text the gathering loop left.
					for (int iData = 0; iData <= arrData.Length - 1; iData++)
					{

						sTemp += arrData[iData];

					}
				}

				// send messages from sorted data

				while (true)
				{

					// The send loop parses each record again because only the raw record text
					// survived the sort.
					sMessageBody_Earthquake = Program.SubString_ExtractPiece(sTemp, "Magnitude ", "___", false) + "___";

					// has Earthquake data

					if (sMessageBody_Earthquake.Contains("Magnitude "))
					{
						sTemp = sTemp.Replace(sMessageBody_Earthquake, "");

						// get Date/Time

						string sTemp_DateTime = Program.SubString_ExtractPiece(sMessageBody_Earthquake, "DATE/TIME:", Program.g_LF, false);
						iPos = sTemp_DateTime.IndexOf(", ") + 2;
						sTemp_DateTime = Program.SubString_Right(sTemp_DateTime, sTemp_DateTime.Length - iPos).Trim();
						sTemp_DateTime = sTemp_DateTime.Replace(" - ", " ");

						iPos = sTemp_DateTime.IndexOf(" AM ");
						if (iPos == -1)
						{
							iPos = sTemp_DateTime.IndexOf(" PM ");
						}
						sTemp_DateTime = Program.SubString_Left(sTemp_DateTime, iPos + 3);

						dEventDateTime = System.DateTime.Parse(sTemp_DateTime);

						switch (sSentMessageKey_Prefix)
						{

							case "Global overview":
								dEventDateTime = dEventDateTime.ToUniversalTime();
								break;
							case "U.S. location":
								double dTimeZoneOffset = UPDATER.Utility_TimeZone_Offset_Location_UnitedStates(USER.Locations_UnitedStates[iLocation].StateCode, USER.Locations_UnitedStates[iLocation].TimeZone);
								dEventDateTime = dEventDateTime.AddHours(-dTimeZoneOffset);
								break;
						}

						// get Magnitude

						sMagnitude = Program.SubString_ExtractPiece(sMessageBody_Earthquake, "MAGNITUDE:" + Program.g_TAB, " (", true);
						// The key format matches the email sender's, but it is checked against the
						// mobile history, so the same event is tracked separately for each
						// channel.
						sEarthquake_EventID = Program.SubString_ExtractPiece(sMessageBody_Earthquake, "EVENT ID:" + Program.g_TAB, Program.g_LF, true);
						sKeyValue = "Earthquake: " + sEarthquake_EventID + ", Magnitude " + sMagnitude;

						// has new Earthquake data

						if (!Program.g_sApplicationData_Messages_SentHistory_Mobile.Contains(sKeyValue))
						{

							// meets minimum threshold

							if (decimal.Parse(sMagnitude, System.Globalization.CultureInfo.InvariantCulture) >= dNotify_Email_Earthquake_MagnitudeMinimum)
							{

								// new within 24 hours

								if (Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, dEventDateTime, dUpdated_DateTime) <= (24 * 60))
								{

									// The message is built from labelled fields: magnitude line,
									// date/time, event ID, region and the "More information"
									// block, separated by blank lines.
									sEarthquake_EventID = "Event ID: " + sEarthquake_EventID;
									string sMagnitude_Formatted = "Magnitude " + Program.SubString_ExtractPiece(sMessageBody_Earthquake, "MAGNITUDE:" + Program.g_TAB, Program.g_LF, true);
									string sDateTime_Formatted = "Date/Time: " + Program.SubString_ExtractPiece(sMessageBody_Earthquake, "DATE/TIME:" + Program.g_TAB, Program.g_LF, true);
									string sRegion_Formatted = "Region: " + Program.SubString_ExtractPiece(sMessageBody_Earthquake, "REGION:" + Program.g_TAB, Program.g_LF, true);
									string sDetails_Formatted = "Details: " + Program.g_LF + Program.SubString_ExtractPiece(sMessageBody_Earthquake, "More information on this Earthquake event:" + Program.g_LF + Program.g_LF, Program.g_LF + Program.g_LF, true);

									sSocial_MessageBody = "Earthquake - " + sMagnitude_Formatted + Program.g_LF + Program.g_LF + sDateTime_Formatted + Program.g_LF + Program.g_LF + sEarthquake_EventID + Program.g_LF + Program.g_LF + sRegion_Formatted + Program.g_LF + Program.g_LF + sDetails_Formatted + Program.g_LF + Program.g_LF;

									// The subject stays the same for every record. The per-event
									// detail lives in the body and the extra content returned
									// here.
									sMessageBody_Extra = Main_Messages_Send_Mobile_GetImages("Earthquake", sMessageBody_Earthquake, iLocation);

									// send the message

									Program.SendEmail(sRecipient, sSender, sMessageSubject, sSocial_MessageBody, sMessageBody_Extra, false);

									// save processed key

									Program.g_sApplicationData_Messages_SentHistory_Mobile = Program.g_sApplicationData_Messages_SentHistory_Mobile + System.DateTime.Now.ToString() + "|" + sSentMessageKey_Prefix + "|" + sKeyValue + Program.g_CRLF;
								}
							}
						}
					}
					else
					{
						break;
					}
				}

			}
			catch (System.Exception ex)
			{
				// A parse failure on any record ends the remaining sends; records already sent
				// stay in the mobile history.
				Program.HandleTheError("frmMain - Main_Messages_Send_Mobile_Earthquake", ex, !m_bIsTaskbarMode);
			}

		}
		/// <summary>
		/// Converts marked-up plain alert text (tsunami, volcano, storm, fire, weather and
		/// earthquake) into an HTML body and wraps it with the header, the extra content and a
		/// footer. Replacement order matters: marker lines open an &lt;img src=" attribute that is
		/// closed later by the image-extension replacements, and field labels are rewritten only
		/// after the status patterns that contain them. On error the body is returned as formatted
		/// so far.
		/// </summary>
		private string Main_Messages_Send_Email_SetFormattingHTML(string sMessageBody_Header, string sMessageBody, string sMessageBody_Extra)
		{
			try
			{

				string sTemp = "";

				// line break formatting - /Tsunamis

				sMessageBody = sMessageBody.Replace("*** WCATWC URL - ", "");
				// URL label prefixes are removed, leaving the following marker text such as "EVENT
				// ORIGIN (WIDE) ***" to be turned into a heading.
				sMessageBody = sMessageBody.Replace("*** PTWC URL - ", "");
				// Example: "EVENT ORIGIN (WIDE) ***\n<url>.gif\n" becomes "<h3>Event
				// Origin</h3><img src=\"<url>.gif\"><br />" once the ".gif" + LF replacement
				// further down runs.
				sMessageBody = sMessageBody.Replace("EVENT ORIGIN (WIDE) ***" + Program.g_LF, "<h3>Event Origin</h3><img src=\"");
				sMessageBody = sMessageBody.Replace("EVENT ORIGIN (CLOSEUP) ***" + Program.g_LF, "<h3>Event Origin (Closeup)</h3><img src=\"");
				sMessageBody = sMessageBody.Replace("AFFECTED REGION ***" + Program.g_LF, "<h3>Affected Region (Warning Areas)</h3><img src=\"");
				sMessageBody = sMessageBody.Replace("TSUNAMI TRAVEL TIME ***" + Program.g_LF, "<h3>Tsunami Travel Time</h3><img src=\"");

				// line break formatting - /Volcanoes

				sMessageBody = sMessageBody.Replace("*** Smithsonian URL - ", "");
				sMessageBody = sMessageBody.Replace("*** USGS URL - ", "");
				sMessageBody = sMessageBody.Replace("VOLCANO PHOTO ***" + Program.g_LF, "<h3>Volcano Photo</h3><img src=\"");
				// For these two volcano names, webcam 2 gets a heading but no <img src=" prefix,
				// so whatever follows it is left as text.
				if (sMessageBody.Contains("VOLCANO:" + Program.g_TAB + "KILAUEA") | sMessageBody.Contains("VOLCANO:" + Program.g_TAB + "MAUNA LOA"))
				{
					sMessageBody = sMessageBody.Replace("VOLCANO WEBCAM 1 ***" + Program.g_LF, "<h3>Volcano Webcam 1</h3><img width=\"640px\" height=\"480px\" src=\"");
					sMessageBody = sMessageBody.Replace("VOLCANO WEBCAM 2 ***" + Program.g_LF, "<br /><h3>Volcano Webcam 2</h3>");
				}
				else
				{
					sMessageBody = sMessageBody.Replace("VOLCANO WEBCAM 1 ***" + Program.g_LF, "<h3>Volcano Webcam 1</h3><img width=\"640px\" height=\"480px\" src=\"");
					sMessageBody = sMessageBody.Replace("VOLCANO WEBCAM 2 ***" + Program.g_LF, "<h3>Volcano Webcam 2</h3><img width=\"640px\" height=\"480px\" src=\"");
				}

				// line break formatting - /Tropical Storms & Hurricanes

				sMessageBody = sMessageBody.Replace("*** Basic Image URL - ", "");
				sMessageBody = sMessageBody.Replace("*** Satellite Image URL - ", "");

				// loop through image URL loops to add complete URL and loop identifier formatting

				string sSatelliteImageURLLoop = "*** Satellite Image Loop URL - ";
				// Each pass removes one loop label, from the label start through " ***" and a line
				// feed. The loop ends when none remain; it relies on every label being followed by
				// a line feed.
				while (true)
				{

					sTemp = Program.SubString_ExtractPiece(sMessageBody, sSatelliteImageURLLoop, " ***", false);
					if (sTemp.Length == 0)
					{
						break;
					}

					// replace labels with formatting

					sTemp = sTemp + " ***" + Program.g_LF;
					sMessageBody = sMessageBody.Replace(sTemp, "<strong>Loop:</strong> ");

				}

				// These lines start with <br /> so each storm image section begins on a new line
				// after the previous image.
				sMessageBody = sMessageBody.Replace("TRACKING ***" + Program.g_LF, "<br /><h3>Tracking</h3><img src=\"");
				sMessageBody = sMessageBody.Replace("COMPUTER MODELS ***" + Program.g_LF, "<br /><h3>Computer Models</h3><img src=\"");
				sMessageBody = sMessageBody.Replace("ALERTS ***" + Program.g_LF, "<br /><h3>Alerts (Watches & Warnings)</h3><img src=\"");
				sMessageBody = sMessageBody.Replace("RADAR ***" + Program.g_LF, "<br /><h3>Radar</h3><img src=\"");
				sMessageBody = sMessageBody.Replace("STORM SURGE ***" + Program.g_LF, "<br /><h3>Storm Surge</h3><img src=\"");
				sMessageBody = sMessageBody.Replace("WINDS ***" + Program.g_LF, "<br /><h3>Winds</h3><img src=\"");
				sMessageBody = sMessageBody.Replace("STORM HISTORY ***" + Program.g_LF, "<br /><h3>Storm History</h3><img src=\"");
				sMessageBody = sMessageBody.Replace("BASIC ***" + Program.g_LF, "<br /><h3>Satellite - Basic</h3><img src=\"");
				sMessageBody = sMessageBody.Replace("COLOR INFRARED ***" + Program.g_LF, "<br /><h3>Satellite - Color Infrared</h3><img src=\"");
				sMessageBody = sMessageBody.Replace("RGB ***" + Program.g_LF, "<br /><h3>Satellite - RGB</h3><img src=\"");
				sMessageBody = sMessageBody.Replace("WATER VAPOR ***" + Program.g_LF, "<br /><h3>Satellite - Water Vapor</h3><img src=\"");
				sMessageBody = sMessageBody.Replace("ANNOTATED ***" + Program.g_LF, "<br /><h3>Satellite - Annotated</h3><img width=\"640px\" height=\"480px\" src=\"");
				sMessageBody = sMessageBody.Replace("HIGH RESOLUTION ***" + Program.g_LF, "<br /><h3>Satellite - High Resolution</h3><img width=\"640px\" height=\"480px\" src=\"");

				// line break formatting - /Fires

				// NOTE: not include pdf versions of map

				sTemp = Program.SubString_ExtractPiece(sMessageBody, "*** Map Image URL - CAL FIRE ***" + Program.g_LF, Program.g_LF, true).ToUpper();
				// The URL line after the marker is examined in upper case. If it is a PDF, no img
				// tag is opened and the link is left as plain text.
				sMessageBody = sMessageBody.Replace("*** Map Image URL - CAL FIRE ***" + Program.g_LF, "<h3>Fire Perimeter Map - CAL FIRE</h3>" + (sTemp.Contains(".PDF") == true ? "" : "<img src=\""));

				sTemp = Program.SubString_ExtractPiece(sMessageBody, "*** Map Image URL - InciWeb ***" + Program.g_LF, Program.g_LF, true).ToUpper();
				sMessageBody = sMessageBody.Replace("*** Map Image URL - InciWeb ***" + Program.g_LF, "<h3>Fire Perimeter Map - InciWeb</h3>" + (sTemp.Contains(".PDF") == true ? "" : "<img width=\"640px\" height=\"480px\" src=\""));

				sMessageBody = sMessageBody.Replace("*** Map Image URL - GeoMAC ***" + Program.g_LF, "<h3>Fire Perimeter Map - GeoMAC</h3><img src=\"");
				sMessageBody = sMessageBody.Replace("*** Google Earth KML - GeoMAC ***" + Program.g_LF, "<h3>Google Earth KML - GeoMAC</h3>");

				// These close the src attribute opened above. An image URL that does not end one
				// of these lines leaves its img tag unclosed.
				sMessageBody = sMessageBody.Replace(".gif" + Program.g_LF, ".gif\"><br />");
				sMessageBody = sMessageBody.Replace(".jpg" + Program.g_LF, ".jpg\"><br />");
				sMessageBody = sMessageBody.Replace(".jpeg" + Program.g_LF, ".jpeg\"><br />");
				sMessageBody = sMessageBody.Replace(".png" + Program.g_LF, ".png\"><br />");

				// remove remaining formatting labels - /Fires

				sMessageBody = sMessageBody.Replace(Program.g_LF + "*** ALERT LEVEL = NEW ACTIVITY ***", "");

				// status span formatting - /Weather/Alerts and /Fires

				// Note: THIS FOR LOOP MUST RUN BEFORE the STATUS FORMATTING (CONTAINED) BELOW

				for (int u = 1; u <= 6; u++)
				{

					// Odd values of u build "Alert Level = WARNING/WATCH/ADVISORY" and even values
					// build "Color Code = RED/ORANGE/YELLOW". Each pair (1,2), (3,4), (5,6) shares
					// a background and text color.
					string sLabel = "";
					string sColorBackground = "";
					string sColorText = "";

					// label section


					switch (u)
					{
						case 1:
						case 3:
						case 5:
							sLabel = "Alert Level = ";
							break;
						default:
							sLabel = "Color Code = ";
							break;
					}

					// level

					switch (u)
					{

						case 1:
							sLabel += "WARNING";
							break;
						case 2:
							sLabel += "RED";
							break;
						case 3:
							sLabel += "WATCH";
							break;
						case 4:
							sLabel += "ORANGE";
							break;
						case 5:
							sLabel += "ADVISORY";
							break;
						case 6:
							sLabel += "YELLOW";
							break;
					}

					// background color

					switch (u)
					{

						case 1:
						case 2:
							sColorBackground = "Firebrick";
							sColorText = "White";
							break;
						case 3:
						case 4:
							sColorBackground = "DarkOrange"; // standard Orange is too light
							sColorText = "Black";
							break;
						case 5:
						case 6:
							sColorBackground = "#FFE600"; // Gold
							sColorText = "Black";
							break;
					}

					// make formatting replacements

					if (sMessageBody.Contains(sLabel))
					{

						string[] arrTemp = System.Text.RegularExpressions.Regex.Split(sLabel, " = ");

						// Example: "Alert Level = WARNING" becomes "Alert Level&nbsp;=&nbsp;"
						// followed by WARNING in a bold span with a Firebrick background and white
						// text.
						sMessageBody = sMessageBody.Replace(sLabel, arrTemp[0] + "&nbsp;=&nbsp;<span style=\"background-color:" + sColorBackground + "; color:" + sColorText + "; font-weight:bold; \">" + arrTemp[1] + "</span>");

					}

				}

				for (int u = 1; u <= 3; u++)
				{

					// The exact "STATUS:" + tab + value form must still be present, so this loop
					// has to run before STATUS: is rewritten as a bold label further down.
					string sLabel = "";
					string sColorBackground = "";
					string sColorText = "";

					// label section

					sLabel = "STATUS:" + Program.g_TAB;

					// status

					switch (u)
					{

						case 1:
							sLabel += "NEW";
							sColorBackground = "Firebrick";
							sColorText = "White";
							break;
						case 2:
							sLabel += "Ongoing";

							// The " ago)" test covers the whole body, so it decides the Ongoing
							// color for every status in the message.
							if (sMessageBody.Contains(" ago)") == false)
							{
								sColorBackground = "DarkOrange"; // standard Orange is too light
								sColorText = "Black";
							}
							else // ongoing waiting for another update
							{
								sColorBackground = "Gold";
								sColorText = "Black";
							}
							break;
						case 3:
							sLabel += "Contained";
							sColorBackground = "#008000";
							sColorText = "White";
							break;
					}

					// make formatting replacements

					if (sMessageBody.Contains(sLabel))
					{

						// Splitting on the tab keeps the "STATUS:" part unchanged, and only the
						// status word is wrapped in the colored span.
						string[] arrTemp = System.Text.RegularExpressions.Regex.Split(sLabel, Program.g_TAB);

						sMessageBody = sMessageBody.Replace(sLabel, arrTemp[0] + Program.g_TAB + "<span style=\"background-color:" + sColorBackground + "; color:" + sColorText + "; font-weight:bold; \">" + arrTemp[1] + "</span>");

					}
				}

				// whitespace - extra LF's at beginning

				while (true)
				{

					// Leading line feeds are removed so the header found next is the first real
					// text.
					if (Program.SubString_Left(sMessageBody, 1) == Program.g_LF)
					{

						sMessageBody = Program.SubString_Right(sMessageBody, sMessageBody.Length - 1);

					}
					else
					{

						break;
					}
				}

				// line break formatting - first line after leading whitespace

				string sTemp_Header = Program.SubString_Left(sMessageBody, sMessageBody.IndexOf(Program.g_LF + Program.g_LF));

				// header formatting - not for NWS alert messages

				if (!sTemp_Header.Contains("National Weather Service"))
				{
					// The text before the first blank line becomes a firebrick h2 title and
					// replaces its trailing blank line. National Weather Service messages keep
					// their first block as plain text.
					sMessageBody = Program.ReplaceFirstOccurrence(sMessageBody, sTemp_Header + Program.g_LF + Program.g_LF, "<h2 style=\"color:firebrick;\">" + sTemp_Header + "</h2>");
				}

				// line break formatting - /global (all)

				sMessageBody = sMessageBody.Replace("SUMMARY:", "<strong>Summary:</strong><br />");
				// Field labels become bold, mixed-case labels. A few (Summary, Volcano, Status)
				// also get a line break so their value starts on the next line.
				sMessageBody = sMessageBody.Replace("DATE/TIME:", "<strong>Date/Time:</strong>");
				sMessageBody = sMessageBody.Replace("ISSUED:", "<strong>Issued:</strong>");
				sMessageBody = sMessageBody.Replace("EXPIRES:", "<strong>Expires:</strong>");
				sMessageBody = sMessageBody.Replace("UPDATED:", "<strong>Updated:</strong>");
				sMessageBody = sMessageBody.Replace("DETAILS:", "<strong>Details:</strong>");
				sMessageBody = sMessageBody.Replace("EVENT ID:", "<strong>Event ID:</strong>");
				sMessageBody = sMessageBody.Replace("MAGNITUDE:", "<strong>Magnitude:</strong>");
				sMessageBody = sMessageBody.Replace("REGION:", "<strong>Region:</strong>");
				sMessageBody = sMessageBody.Replace("DEPTH:", "<strong>Depth:</strong>");
				sMessageBody = sMessageBody.Replace("EPICENTER:", "<strong>Epicenter:</strong>");
				sMessageBody = sMessageBody.Replace("LOCATION:", "<strong>Location:</strong>");
				sMessageBody = sMessageBody.Replace("VOLCANO:", "<strong>Volcano:</strong><br />");
				sMessageBody = sMessageBody.Replace("ORIGIN:", "<strong>Origin:</strong>");
				sMessageBody = sMessageBody.Replace("STATUS:", "<strong>Status:</strong><br />");
				sMessageBody = sMessageBody.Replace("DISTANCE:", "<strong>Distance:</strong>");

				// location

				string sLocation = Program.SubString_ExtractPiece(sMessageBody, "National Weather Service - ", Program.g_LF + Program.g_LF, false);
				// The "Location:" test depends on the LOCATION: rewrite just above. Only messages
				// with a location field get their NWS office line bolded.
				if (sLocation.Length > 0 && sMessageBody.Contains("Location:"))
				{ // exclude Alerts alert level information
					sLocation = sLocation + Program.g_LF + Program.g_LF;
					sMessageBody = sMessageBody.Replace(sLocation, "<strong>" + sLocation + "</strong>");
				}

				// more details

				string sMoreInformation = Program.SubString_ExtractPiece(sMessageBody, Program.g_LF + "More information", ":", false);
				// The "More information ...:" lead-in is bolded up to and including its colon.
				if (sMoreInformation.Length > 0)
				{
					sMoreInformation = sMoreInformation + ":";
					sMessageBody = sMessageBody.Replace(sMoreInformation, "<strong>" + sMoreInformation + "</strong>");
				}

				// section labels

				sMessageBody = sMessageBody.Replace(Program.g_LF + "*** ", "<br /><strong>");
				// Remaining "*** label ***" lines become bold section labels. This must precede
				// the general line-feed conversion, which would otherwise remove the line feeds
				// these patterns need.
				sMessageBody = sMessageBody.Replace(" ***" + Program.g_LF, "</strong><br />");

				// line breaks

				sMessageBody = sMessageBody.Replace(Program.g_LF, "<br />");

				// font type, size

				sMessageBody = "<div style=\"font-family:Verdana; font-size:12px;\">" + Program.g_LF + sMessageBody + Program.g_LF + "</div>"; // Verdana


				// Tsunami Information Statement - keep bulletin text in a fixed-width font

				if (sMessageBody.Contains("Tsunami") && sMessageBody.Contains(new string('-', 10)) && sMessageBody.Contains("$$"))
				{

					// The bulletin from a run of ten dashes through "$$" is wrapped in a Courier
					// paragraph. By this point its line feeds are already <br /> tags, so the line
					// breaks are kept.
					sTemp = Program.SubString_ExtractPiece(sMessageBody, new string('-', 10), "$$", false) + "$$";
					sMessageBody = sMessageBody.Replace(sTemp, "<p style=\"font-family:courier new;\">" + sTemp + "</p>");
				}

				// add headers

				sMessageBody = sMessageBody_Header + sMessageBody + sMessageBody_Extra;

				// reference

				sMessageBody = sMessageBody + "<hr /><span style=\"font-size:small; color:#A8A8A8\">Message created and sent by <a href=\"http://earthalerts.example/\">Earth Alerts</a>, build version " + Program.g_oApplicationInfo.ProductMajorPart.ToString() + "." + Program.g_oApplicationInfo.ProductMinorPart.ToString() + "." + Program.g_oApplicationInfo.ProductBuildPart.ToString() + "</span>";

			}
			catch (System.Exception ex)
			{
				// The message body is returned as it was when the error occurred, which may be
				// only partly converted.
				Program.HandleTheError("frmMain - Main_Messages_Send_Email_SetFormattingHTML", ex, !m_bIsTaskbarMode);
			}

			return sMessageBody;

		}
	} // frmMain

} // EarthAlerts
