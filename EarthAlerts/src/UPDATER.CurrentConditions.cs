/*
 * Fetches weather data for either the global or the United States location and turns it into
 * display text in the user's chosen measurement units. The first method downloads one page for the
 * stored latitude and longitude and sets that location's night flag from the current icon. Unless
 * only the flag is wanted, it then pulls each current reading from a slice of the page and joins
 * twenty fields with '|' in a fixed order. The second method downloads a forecast page for the
 * stored place, following a link from a place-choice page when needed, and builds a multi-line
 * text of day and night entries. Both methods read shared location and status fields, return an
 * empty string when the update mode is stopped or has a connection problem after a download, and
 * pass exceptions to Program.HandleTheError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Windows;

//--------------------------------------------------------
namespace EarthAlerts
{
	internal static partial class UPDATER
	{
		//--------------------------------------------------------
		#region Locations_All_Weather_WU_CurrentConditions_Download
		private static string Locations_All_Weather_WU_CurrentConditions_Download(bool bIsGlobalLocation, bool bSetIsNightFlagOnly)
		{
			// Returns twenty '|'-separated fields. It returns an empty string instead when the
			// download is stopped or comes back empty, or when bSetIsNightFlagOnly is set.
			// bGlobalLocation is fixed at true, so every test 'bIsGlobalLocation ==
			// bGlobalLocation' simply asks whether the global location is being handled. In the
			// default unit mode a global location is shown in metric units and a United States
			// location in US standard units.
			bool bGlobalLocation = true;

			string sJson;
			string sRawData;

			string sUrl = "";

			// Each field starts empty. A reading that is missing from the page, or that is not
			// reached because an exception stopped parsing, still takes its slot in the returned
			// string as an empty field.
			string sAPI_CurrentConditions_Timestamp_Client_Global_Ansi = "";
			string sAPI_CurrentConditions_Timestamp_Client_Global_Local = "";
			string sAPI_CurrentConditions_Elevation_Client_Global = "";
			string sAPI_CurrentConditions_Location_Client_Global = "";
			string sAPI_CurrentConditions_IconFile_Client_Global = "";
			string sAPI_CurrentConditions_ConditionsType_Client_Global = "";
			string sAPI_CurrentConditions_Temperature_Client_Global = "";
			string sAPI_CurrentConditions_Wind_Client_Global = "";
			string sAPI_CurrentConditions_Pressure_Client_Global = "";
			string sAPI_CurrentConditions_Visibility_Client_Global = "";
			string sAPI_CurrentConditions_Humidity_Client_Global = "";
			string sAPI_CurrentConditions_DewPoint_Client_Global = "";
			string sAPI_CurrentConditions_HeatIndex_Client_Global = "";
			string sAPI_CurrentConditions_WindChill_Client_Global = "";
			string sAPI_CurrentConditions_Precipitation_Today_Client_Global = "";
			string sAPI_CurrentConditions_Snow_Depth_Client_Global = "";
			string sAPI_CurrentConditions_UV_Index_Client_Global = "";
			string sAPI_CurrentConditions_Pollen_Client_Global = "";
			string sAPI_CurrentConditions_Air_Ozone_Client_Global = "";
			string sAPI_CurrentConditions_Air_Particles_Client_Global = "";

			string sRetVal = "";

			double dTimeZoneOffset;

			string s;
			string t;
			string u;
			bool b;
			double d;
			int i;
			DateTime dt;
			// Holds the space-separated tokens of the observation's "pretty" timestamp.
			string[] arrWind;

			string sLocation_Elevation_Meters;
			string sLocation_Elevation_Feet;

			try
			{
				#region Download WU HTML

				// The URL template carries <LATITUDE> and <LONGITUDE> placeholders, which are
				// filled from the stored coordinates of the chosen location.
				sUrl = m_sURL_Weather_WU_Location_LatLon;

				if (bIsGlobalLocation == true)
				{
					sUrl = sUrl.Replace("<LATITUDE>", m_sLocation_Global_Latitude);
					sUrl = sUrl.Replace("<LONGITUDE>", m_sLocation_Global_Longitude);
				}
				else
				{
					sUrl = sUrl.Replace("<LATITUDE>", m_sLocation_UnitedStates_Latitude);
					sUrl = sUrl.Replace("<LONGITUDE>", m_sLocation_UnitedStates_Longitude);
				}

				sRawData = Utility_Download_HTML(sUrl, 15, false);

				// If the update was stopped or hit a connection problem, the method leaves without
				// storing the URL or touching the night flag.
				if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped || m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
					return "";

				// The URL is stored even when the page comes back empty.
				m_sData_Weather_WeatherUnderground_URL = sUrl;

				if (sRawData.Length == 0)
				{
					// An empty page clears the night flag of the location being handled rather
					// than leaving an earlier value in place.
					if (bIsGlobalLocation == bGlobalLocation)
						m_bLocation_Global_IsNight = false;
					else
						m_bLocation_UnitedStates_IsNight = false;

					return "";
				}

				#endregion

				#region Get IsNight

				// The offset is read as a number of hours, so '-5.0' gives -5, and a missing value
				// leaves it at 0. A non-numeric value makes double.Parse throw, which sends
				// control to the catch below. The offset is used later to turn the station's local
				// time into UTC.
				s = Program.SubString_ExtractPiece(sRawData, "\"tz_offset_hours\": ", "}", true);
				dTimeZoneOffset = 0; if (s.Length > 0) dTimeZoneOffset = double.Parse(s);

				// A night-time icon is recognised by 'nt_' in its name. The flag is written before
				// the bSetIsNightFlagOnly exit, so callers that want only the flag still get it.
				s = Program.SubString_ExtractPiece(sRawData, "\"icon\":\"", "\"", true);
				if (s.Length > 0) b = s.Contains("nt_"); else b = false;

				if (bIsGlobalLocation == bGlobalLocation)
					m_bLocation_Global_IsNight = b;
				else
					m_bLocation_UnitedStates_IsNight = b;

				if (bSetIsNightFlagOnly) return "";

				#endregion

				#region Collect Area

				#region Get Units

				// The page's unit system decides how every reading is taken. When the 'units'
				// value contains METRIC, values are read as metric and the US standard form is
				// computed; otherwise it is the reverse.
				s = Program.SubString_ExtractPiece(sRawData, "\"units\":", ",", true);
				bool bUnitTypeMetric = s.ToUpper().Contains("METRIC");

				#endregion

				#region Get Active/Estimated

				// The status starts as ACTIVE. It becomes ESTIMATED when the 'estimated' value
				// contains '1', or else OFFLINE when the update-time span mentions offline. A
				// stale timestamp found later overrides any of these with 'Not Active'.
				sAPI_CurrentConditions_Timestamp_Client_Global_Ansi = "ACTIVE";

				s = Program.SubString_ExtractPiece(sRawData, "\"estimated\": ", ",", true);
				if (s.Contains("1")) { sAPI_CurrentConditions_Timestamp_Client_Global_Ansi = "ESTIMATED"; }
				else { s = Program.SubString_ExtractPiece(sRawData, "update-time", "</span>", true); if (s.ToUpper().Contains("OFFLINE")) { sAPI_CurrentConditions_Timestamp_Client_Global_Ansi = "OFFLINE"; } }

				#endregion

				#region Get JSON

				// Most readings are searched only in the slice between 'current_observation' and
				// 'icon_url'. Snow depth, pollen, ozone and particle text are searched in the
				// whole page instead.
				sJson = Program.SubString_ExtractPiece(sRawData, "\"current_observation\":", "\"icon_url\"", true);
				// Removing the space after each colon lets the key patterns below, written with no
				// space after the colon, match whether or not the page puts a space there.
				sJson = sJson.Replace("\": ", "\":");

				// Commas are dropped and the text is split on spaces. Tokens 0 and 1 give the
				// clock time and AM/PM, token 2 gives the zone tag, token 3 is not used, and
				// tokens 4 to 6 give the date, with tokens 4 and 5 swapped when token 4 is
				// numeric. Fewer than seven tokens leaves the local timestamp empty and skips the
				// staleness check.
				s = Program.SubString_ExtractPiece(sJson, "\"pretty\":\"", "\"", true).Replace(",", "");
				arrWind = s.Split(' ');
				if (arrWind.Length > 6)
				{
					// For example, tokens '3:52', 'PM', 'EDT' give t '3:52 PM' and u 'EDT'. A
					// numeric third token leaves u empty.
					t = arrWind[0] + " " + arrWind[1];
					u = arrWind[2]; if (Program.IsNumeric(u) == true) u = "";

					string v1 = "";
					if (Program.IsNumeric(arrWind[4]) == false)
						v1 = arrWind[4] + " " + arrWind[5] + " " + arrWind[6];
					else
						v1 = arrWind[5] + " " + arrWind[4] + " " + arrWind[6];

					// The parsed time is shown as weekday, month, day and year, then ' - ', the
					// clock time and the zone tag. A text that DateTime.Parse rejects throws,
					// which ends parsing with the later fields left empty. Subtracting the offset
					// converts the time to UTC, so 3:00 PM at an offset of -5 becomes 8:00 PM.
					dt = DateTime.Parse(v1 + " " + t);
					sAPI_CurrentConditions_Timestamp_Client_Global_Local = dt.ToString("dddd, MMMM d yyyy") + " - " + dt.ToString("h:mm tt ") + u;
					dt = dt.AddHours(-dTimeZoneOffset);

					// When DateTimeDiff reports more than 1440 minutes, a full day, between that
					// UTC time and now, the status becomes 'Not Active'.
					if (Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, dt, DateTime.Now.ToUniversalTime()) > 1440)
						sAPI_CurrentConditions_Timestamp_Client_Global_Ansi = "Not Active";
				}

				#endregion

				#region Get Location

				// The station name loses any HTML and everything from the first '(' onward. Line
				// breaks become spaces, runs of two to four spaces are reduced, each '&' is
				// doubled and each '?' is removed.
				s = Program.SubString_ExtractPiece(sJson, "\"name\":\"", "\"", true);
				if (s.Length > 0)
				{
					s = Utility_RemoveHTML(s, false);
					if (s.Contains("("))
						s = Program.SubString_Left(s, s.IndexOf("("));

					s = s.Replace(Program.g_CR, " ");
					s = s.Replace(Program.g_LF, " ");
					s = s.Replace("    ", " "); s = s.Replace("   ", " "); s = s.Replace("  ", " ");
					s = s.Replace("&", "&&");
					s = s.Replace("?", "");

					sAPI_CurrentConditions_Location_Client_Global = s;
				}

				// When the page gives no usable name, the stored place name of the location is
				// shown instead.
				if (sAPI_CurrentConditions_Location_Client_Global.Length == 0)
				{
					if (bIsGlobalLocation == bGlobalLocation)
						sAPI_CurrentConditions_Location_Client_Global = m_sLocation_Global_PlaceName;
					else
						sAPI_CurrentConditions_Location_Client_Global = m_sLocation_UnitedStates_PlaceName;
				}

				#endregion

				#region Get Elevation

				// b records whether the page gave a numeric elevation. If it did not, the stored
				// elevation is used with its thousands separators removed, and it is treated as
				// feet.
				s = Program.SubString_ExtractPiece(sJson, "\"elevation\":", "}", true).Trim();
				b = s.Length > 0 && Program.IsNumeric(s);

				if (b == false)
				{
					if (bIsGlobalLocation == bGlobalLocation)
						s = m_sLocation_Global_Elevation.Replace(",", "");
					else
						s = m_sLocation_UnitedStates_Elevation.Replace(",", "");
				}

				sLocation_Elevation_Meters = "";
				sLocation_Elevation_Feet = "";

				// Both a meters string and a feet string are prepared. A page value is taken as
				// meters or feet according to the page's unit system, and the other form is
				// converted from it.
				if (s.Length > 0 && Program.IsNumeric(s) == true)
				{
					if (b == false)
					{
						sLocation_Elevation_Meters = Utility_Convert_FeetToMeters(s);
						sLocation_Elevation_Feet = s;
					}
					else
					{
						if (b == bGlobalLocation)
						{
							if (bUnitTypeMetric == true)
							{
								sLocation_Elevation_Meters = s;
								sLocation_Elevation_Feet = Utility_Convert_MetersToFeet(s);
							}
							else
							{
								sLocation_Elevation_Meters = Utility_Convert_FeetToMeters(s);
								sLocation_Elevation_Feet = s;
							}
						}
					}

					// The user setting picks the unit. In the default mode the global location
					// uses meters and the United States location uses feet, matching the suffix
					// added below.
					switch (USER.Application_Reports_MeasurementUnits)
					{
						case USER.enumMeasurementUnits.Metric_Only: if (sLocation_Elevation_Meters.Length > 0) sAPI_CurrentConditions_Elevation_Client_Global = sLocation_Elevation_Meters; break;
						case USER.enumMeasurementUnits.US_Standard_Only: if (sLocation_Elevation_Feet.Length > 0) sAPI_CurrentConditions_Elevation_Client_Global = sLocation_Elevation_Feet; break;
						default:
							if (bIsGlobalLocation == bGlobalLocation)
							{
								if (sLocation_Elevation_Meters.Length > 0) sAPI_CurrentConditions_Elevation_Client_Global = sLocation_Elevation_Meters;
							}
							else
							{
								if (sLocation_Elevation_Feet.Length > 0) sAPI_CurrentConditions_Elevation_Client_Global = sLocation_Elevation_Feet;
							}
							break;
					}
				}

				if (sAPI_CurrentConditions_Elevation_Client_Global.Length > 0)
				{
					// A decimal value is rounded to a whole number. The format adds thousands
					// separators and shows zero as "0", for example 1234 becomes "1,234".
					sAPI_CurrentConditions_Elevation_Client_Global = string.Format("{0:#,###;;0}", double.Parse(sAPI_CurrentConditions_Elevation_Client_Global));

					// The suffix follows the same choice as the value. For example, a metric page
					// giving 300 becomes '300 meters' under Metric_Only.
					switch (USER.Application_Reports_MeasurementUnits)
					{
						case USER.enumMeasurementUnits.Metric_Only: sAPI_CurrentConditions_Elevation_Client_Global += " meters"; break;
						case USER.enumMeasurementUnits.US_Standard_Only: sAPI_CurrentConditions_Elevation_Client_Global += " feet"; break;
						default: if (bIsGlobalLocation == bGlobalLocation) sAPI_CurrentConditions_Elevation_Client_Global += " meters"; else sAPI_CurrentConditions_Elevation_Client_Global += " feet"; break;
					}
				}
				else
				{
					// Any path that produced no value, including a non-numeric stored elevation,
					// shows 'Unknown'.
					sAPI_CurrentConditions_Elevation_Client_Global = "Unknown";
				}

				#endregion

				#region Get Icon and Description

				// A condition of 'null' is ignored, which leaves both the description and the icon
				// empty. Otherwise the text is kept for display, and its upper-case form is passed
				// to Locations_All_Weather_CurrentConditionsLocalForecast_GetComponent to find an
				// icon file. 'Unknown.jpg' is used when that returns nothing.
				s = Program.SubString_ExtractPiece(sJson, "\"condition\":\"", "\"", true);
				if (s.Length > 0 && s.Contains("null") == false)
				{
					sAPI_CurrentConditions_ConditionsType_Client_Global = s;

					s = s.ToUpper();

					sAPI_CurrentConditions_IconFile_Client_Global = Locations_All_Weather_CurrentConditionsLocalForecast_GetComponent(enumLocalForecast_Component.IconFile, s, true);
					if (sAPI_CurrentConditions_IconFile_Client_Global.Length == 0)
						sAPI_CurrentConditions_IconFile_Client_Global = "Unknown.jpg";
				}

				#endregion

				#region Get Temperature (Celcius | Fahrenheit)

				// Each temperature-like reading is held as t in Celsius and u in Fahrenheit, one
				// copied from the page and the other converted. The user setting decides which one
				// is shown.
				s = Program.SubString_ExtractPiece(sJson, "\"temperature\":", ",", true);
				if (s.Length > 0 && Program.IsNumeric(s) == true)
				{
					t = "";
					u = "";

					if (bUnitTypeMetric == true)
					{
						t = s;
						u = Utility_Convert_CelsiusToFahrenheit(s);
					}
					else
					{
						t = Utility_Convert_FahrenheitToCelsius(s);
						u = s;
					}

					switch (USER.Application_Reports_MeasurementUnits)
					{
						case USER.enumMeasurementUnits.Metric_Only: sAPI_CurrentConditions_Temperature_Client_Global = t + " °C"; break;
						case USER.enumMeasurementUnits.US_Standard_Only: sAPI_CurrentConditions_Temperature_Client_Global = u + " °F"; break;
						default: if (bIsGlobalLocation == bGlobalLocation) sAPI_CurrentConditions_Temperature_Client_Global = t + " °C"; else sAPI_CurrentConditions_Temperature_Client_Global = u + " °F"; break;
					}
				}

				#endregion

				#region Get Wind (kph / mph)

				// The wind text defaults to 'Calm'. It stays that way when the speed is missing,
				// not numeric, or floors to 0 km/h.
				t = "Calm";
				u = "";

				s = Program.SubString_ExtractPiece(sJson, "\"wind_speed\":", ",", true);
				if (s.Length > 0 && Program.IsNumeric(s) == true)
				{
					i = 0;

					int i_wind_kph = 0;
					int i_wind_mph = 0;

					// Both speeds are floored to whole numbers, so a metric value of 12.7 shows as
					// '12 km/h'. The mph figure is the floor of the converted value.
					if (bUnitTypeMetric == true)
					{
						i_wind_kph = (int)(Math.Floor(double.Parse(s)));
						i_wind_mph = (int)(Math.Floor(double.Parse(Utility_Convert_KilometersToMiles(s))));
					}
					else
					{
						i_wind_kph = (int)(Math.Floor(double.Parse(Utility_Convert_MilesToKilometers(s))));
						i_wind_mph = (int)(Math.Floor(double.Parse(s)));
					}

					// Only the km/h figure decides calm, even when the page uses US units.
					i = i_wind_kph;

					if (i > 0)
					{
						switch (USER.Application_Reports_MeasurementUnits)
						{
							case USER.enumMeasurementUnits.Metric_Only: t = i_wind_kph.ToString() + " km/h"; break;
							case USER.enumMeasurementUnits.US_Standard_Only: t = i_wind_mph.ToString() + " mph"; break;
							default: if (bIsGlobalLocation == bGlobalLocation) t = i_wind_kph.ToString() + " km/h"; else t = i_wind_mph.ToString() + " mph"; break;
						}

						if (t != "Calm")
						{
							// A direction containing VARIABLE becomes ' variable'. Otherwise
							// upper-case compass words are title-cased and prefixed with ' from
							// the ', giving for example '12 km/h from the North'.
							s = Program.SubString_ExtractPiece(sJson, "\"wind_dir\":\"", "\"", true);
							if (s.Length > 0)
							{
								u = s;
								if (u.ToUpper().Contains("VARIABLE"))
									u = " variable";
								else
								{
									u = u.Replace("NORTH", "North");
									u = u.Replace("SOUTH", "South");
									u = u.Replace("EAST", "East");
									u = u.Replace("WEST", "West");
									u = " from the " + u;
								}
							}
						}
					}
				}

				sAPI_CurrentConditions_Wind_Client_Global = t + u;

				#endregion

				#region Get Pressure (Barometer)

				// The unit text ends in a space so that the trend in parentheses follows it, as in
				// '1013 hPa (Rising)'.
				s = Program.SubString_ExtractPiece(sJson, "\"pressure\":", ",", true);
				if (s.Length > 0 && Program.IsNumeric(s) == true)
				{
					t = "";
					u = "";

					if (bUnitTypeMetric == true)
					{
						t = s;
						u = Utility_Convert_HectoPascalsToInchesMercury(s);
					}
					else
					{
						t = Utility_Convert_InchesMercuryToHectoPascals(s);
						u = s;
					}

					switch (USER.Application_Reports_MeasurementUnits)
					{
						case USER.enumMeasurementUnits.Metric_Only: sAPI_CurrentConditions_Pressure_Client_Global = t + " hPa "; break;
						case USER.enumMeasurementUnits.US_Standard_Only: sAPI_CurrentConditions_Pressure_Client_Global = u + " inHg "; break;
						default: if (bIsGlobalLocation == bGlobalLocation) sAPI_CurrentConditions_Pressure_Client_Global = t + " hPa "; else sAPI_CurrentConditions_Pressure_Client_Global = u + " inHg "; break;
					}

					// A missing trend counts as Steady. A trend containing '+' is Rising, and any
					// other non-empty trend is Falling.
					string sPressureTrend = "Steady";

					s = Program.SubString_ExtractPiece(sJson, "\"pressure_trend\":\"", "\"", true);
					if (s.Length > 0)
					{
						if (s.Contains("+"))
							sPressureTrend = "Rising";
						else
							sPressureTrend = "Falling";
					}

					sAPI_CurrentConditions_Pressure_Client_Global += "(" + sPressureTrend + ")";
				}

				#endregion

				#region Get Visibility

				// Negative or non-numeric visibility leaves the field empty. Values below 1 keep
				// both figures at 0, which prints as 'less than 1 kilometer' and 'less than 1
				// mile'.
				s = Program.SubString_ExtractPiece(sJson, "\"visibility\":", ",", true);
				if (s.Length > 0 && Program.IsNumeric(s) == true && double.Parse(s) >= 0)
				{
					d = 0;
					double dMiles = 0;

					// The page's own value is kept unrounded, so a metric 8.5 gives '8.5
					// kilometers', while the converted figure is floored. The plural 's' is added
					// only for values above 1.
					if (double.Parse(s) >= 1)
					{
						if (bUnitTypeMetric == true)
						{
							d = double.Parse(s);
							dMiles = Math.Floor(double.Parse(Utility_Convert_KilometersToMiles(s)));
						}
						else
						{
							d = Math.Floor(double.Parse(Utility_Convert_MilesToKilometers(s)));
							dMiles = double.Parse(s);
						}
					}

					t = (d == 0 ? "less than 1" : d.ToString()) + " kilometer" + (d > 1 ? "s" : "");
					u = (dMiles == 0 ? "less than 1" : dMiles.ToString()) + " mile" + (dMiles > 1 ? "s" : "");

					switch (USER.Application_Reports_MeasurementUnits)
					{
						case USER.enumMeasurementUnits.Metric_Only: sAPI_CurrentConditions_Visibility_Client_Global = t; break;
						case USER.enumMeasurementUnits.US_Standard_Only: sAPI_CurrentConditions_Visibility_Client_Global = u; break;
						default:
							// This default tests bIsGlobalLocation directly, which makes the same
							// choice the other readings make through bGlobalLocation.
							if (bIsGlobalLocation == true)
								sAPI_CurrentConditions_Visibility_Client_Global = t;
							else
								sAPI_CurrentConditions_Visibility_Client_Global = u;
							break;
					}
				}

				#endregion

				#region Collect Humidity - Comfort

				// Humidity is shown as the page's number followed by a percent sign and is not
				// converted.
				s = Program.SubString_ExtractPiece(sJson, "\"humidity\":", ",", true);
				if (s.Length > 0 && Program.IsNumeric(s) == true)
					sAPI_CurrentConditions_Humidity_Client_Global = s + "%";

				// Dew point, heat index and wind chill use the same Celsius and Fahrenheit
				// handling as temperature.
				s = Program.SubString_ExtractPiece(sJson, "\"dewpoint\":", ",", true);
				if (s.Length > 0 && Program.IsNumeric(s) == true)
				{
					t = "";
					u = "";

					if (bUnitTypeMetric == true)
					{
						t = s;
						u = Utility_Convert_CelsiusToFahrenheit(s);
					}
					else
					{
						t = Utility_Convert_FahrenheitToCelsius(s);
						u = s;
					}

					switch (USER.Application_Reports_MeasurementUnits)
					{
						case USER.enumMeasurementUnits.Metric_Only: sAPI_CurrentConditions_DewPoint_Client_Global = t + " °C"; break;
						case USER.enumMeasurementUnits.US_Standard_Only: sAPI_CurrentConditions_DewPoint_Client_Global = u + " °F"; break;
						default: if (bIsGlobalLocation == bGlobalLocation) sAPI_CurrentConditions_DewPoint_Client_Global = t + " °C"; else sAPI_CurrentConditions_DewPoint_Client_Global = u + " °F"; break;
					}
				}

				s = Program.SubString_ExtractPiece(sJson, "\"heatindex\":", ",", true);
				if (s.Length > 0 && Program.IsNumeric(s) == true)
				{
					t = "";
					u = "";

					if (bUnitTypeMetric == true)
					{
						t = s;
						u = Utility_Convert_CelsiusToFahrenheit(s);
					}
					else
					{
						t = Utility_Convert_FahrenheitToCelsius(s);
						u = s;
					}

					switch (USER.Application_Reports_MeasurementUnits)
					{
						case USER.enumMeasurementUnits.Metric_Only: sAPI_CurrentConditions_HeatIndex_Client_Global = t + " °C"; break;
						case USER.enumMeasurementUnits.US_Standard_Only: sAPI_CurrentConditions_HeatIndex_Client_Global = u + " °F"; break;
						default: if (bIsGlobalLocation == bGlobalLocation) sAPI_CurrentConditions_HeatIndex_Client_Global = t + " °C"; else sAPI_CurrentConditions_HeatIndex_Client_Global = u + " °F"; break;
					}
				}

				s = Program.SubString_ExtractPiece(sJson, "\"windchill\":", ",", true);
				if (s.Length > 0 && Program.IsNumeric(s) == true)
				{
					t = "";
					u = "";

					if (bUnitTypeMetric == true)
					{
						t = s;
						u = Utility_Convert_CelsiusToFahrenheit(s);
					}
					else
					{
						t = Utility_Convert_FahrenheitToCelsius(s);
						u = s;
					}

					switch (USER.Application_Reports_MeasurementUnits)
					{
						case USER.enumMeasurementUnits.Metric_Only: sAPI_CurrentConditions_WindChill_Client_Global = t + " °C"; break;
						case USER.enumMeasurementUnits.US_Standard_Only: sAPI_CurrentConditions_WindChill_Client_Global = u + " °F"; break;
						default: if (bIsGlobalLocation == bGlobalLocation) sAPI_CurrentConditions_WindChill_Client_Global = t + " °C"; else sAPI_CurrentConditions_WindChill_Client_Global = u + " °F"; break;
					}
				}

				#endregion

				#region Get Rain (mm) | Snow (cm)

				// Today's precipitation is shown in mm or inches, converted from whichever unit
				// the page uses.
				s = Program.SubString_ExtractPiece(sJson, "\"precip_today\":", ",", true);
				if (s.Length > 0 && Program.IsNumeric(s) == true)
				{
					t = "";
					u = "";

					if (bUnitTypeMetric == true)
					{
						t = s;
						u = Utility_Convert_MillimetersToInches(s);
					}
					else
					{
						t = Utility_Convert_InchesToMillimeters(s);
						u = s;
					}

					switch (USER.Application_Reports_MeasurementUnits)
					{
						case USER.enumMeasurementUnits.Metric_Only: sAPI_CurrentConditions_Precipitation_Today_Client_Global = t + " mm"; break;
						case USER.enumMeasurementUnits.US_Standard_Only: sAPI_CurrentConditions_Precipitation_Today_Client_Global = u + " in"; break;
						default: if (bIsGlobalLocation == bGlobalLocation) sAPI_CurrentConditions_Precipitation_Today_Client_Global = t + " mm"; else sAPI_CurrentConditions_Precipitation_Today_Client_Global = u + " in"; break;
					}
				}

				// Snow depth is searched in the whole page rather than the current-observation
				// slice, and is shown in cm or inches.
				s = Program.SubString_ExtractPiece(sRawData, "\"snow_depth\":", ",", true);
				if (s.Length > 0 && Program.IsNumeric(s) == true)
				{
					t = "";
					u = "";

					if (bUnitTypeMetric == true)
					{
						t = s;
						u = Utility_Convert_CentimetersToInches(s);
					}
					else
					{
						t = Utility_Convert_InchesToCentimeters(s);
						u = s;
					}

					switch (USER.Application_Reports_MeasurementUnits)
					{
						case USER.enumMeasurementUnits.Metric_Only: sAPI_CurrentConditions_Snow_Depth_Client_Global = t + " cm"; break;
						case USER.enumMeasurementUnits.US_Standard_Only: sAPI_CurrentConditions_Snow_Depth_Client_Global = u + " in"; break;
						default: if (bIsGlobalLocation == bGlobalLocation) sAPI_CurrentConditions_Snow_Depth_Client_Global = t + " cm"; else sAPI_CurrentConditions_Snow_Depth_Client_Global = u + " in"; break;
					}
				}

				#endregion

				#region Get UV-Index (@0-16) (Ultraviolet)

				// Only non-negative UV values are shown, as the page's number followed by ' out of
				// 16'.
				s = Program.SubString_ExtractPiece(sJson, "\"uv_index\":", ",", true);
				if (s.Length > 0 && Program.IsNumeric(s) == true)
				{
					if (double.Parse(s) >= 0)
						sAPI_CurrentConditions_UV_Index_Client_Global = s + " out of 16";
				}

				#endregion

				#region Get Pollen (@0-12)
				// Pollen is read from the whole page and, when not negative, is shown as the
				// number followed by ' out of 12'.
				s = Program.SubString_ExtractPiece(sRawData, "\"pollen\":", ",", true);
				if (s.Length > 0 && Program.IsNumeric(s) == true)
				{
					if (double.Parse(s) >= 0)
						sAPI_CurrentConditions_Pollen_Client_Global = s + " out of 12";
				}
				#endregion

				#region Get Air Quality

				#region Ozone (low-high)
				// Ozone and particle readings are copied as text when present and not 'null'.
				s = Program.SubString_ExtractPiece(sRawData, "\"ozone_text\":\"", "\"", true);
				if (s.Length > 0 && s.Contains("null") == false)
					sAPI_CurrentConditions_Air_Ozone_Client_Global = s;
				#endregion

				#region PM2.5 (Particles)
				s = Program.SubString_ExtractPiece(sRawData, "\"pm_text\":\"", "\"", true);
				if (s.Length > 0 && s.Contains("null") == false)
					sAPI_CurrentConditions_Air_Particles_Client_Global = s;
				#endregion

				#endregion

				#endregion
			}
			catch (Exception ex)
			{
				// An exception ends parsing but not the method. Fields already filled are still
				// joined and returned below.
				Program.HandleTheError("UPDATER - Locations_All_Weather_WU_CurrentConditions_Download", ex, false);
			}

			// A reader that picks fields by position depends on this order, so adding or moving a
			// field shifts every later one.
			sRetVal =
			sAPI_CurrentConditions_Timestamp_Client_Global_Ansi + "|" +
			sAPI_CurrentConditions_Location_Client_Global + "|" +
			sAPI_CurrentConditions_Elevation_Client_Global + "|" +
			sAPI_CurrentConditions_Timestamp_Client_Global_Local + "|" +
			sAPI_CurrentConditions_IconFile_Client_Global + "|" +
			sAPI_CurrentConditions_ConditionsType_Client_Global + "|" +
			sAPI_CurrentConditions_Temperature_Client_Global + "|" +
			sAPI_CurrentConditions_Wind_Client_Global + "|" +
			sAPI_CurrentConditions_Pressure_Client_Global + "|" +
			sAPI_CurrentConditions_Visibility_Client_Global + "|" +
			sAPI_CurrentConditions_Humidity_Client_Global + "|" +
			sAPI_CurrentConditions_DewPoint_Client_Global + "|" +
			sAPI_CurrentConditions_HeatIndex_Client_Global + "|" +
			sAPI_CurrentConditions_WindChill_Client_Global + "|" +
			sAPI_CurrentConditions_Precipitation_Today_Client_Global + "|" +
			sAPI_CurrentConditions_Snow_Depth_Client_Global + "|" +
			sAPI_CurrentConditions_UV_Index_Client_Global + "|" +
			sAPI_CurrentConditions_Pollen_Client_Global + "|" +
			sAPI_CurrentConditions_Air_Ozone_Client_Global + "|" +
			sAPI_CurrentConditions_Air_Particles_Client_Global +
			"";

			// Runs of two to four spaces in the joined text are collapsed to single spaces,
			// longest runs first.
			return sRetVal.Replace("    ", " ").Replace("   ", " ").Replace("  ", " ");
		}
		#endregion

		#region Locations_All_Weather_WFY_LocalForecast_Download
		private static string Locations_All_Weather_WFY_LocalForecast_Download(bool bIsGlobalLocation)
		{
			// Returns a multi-line forecast text. It returns an empty string when the download is
			// stopped, no matching place or block is found, no entries are collected, or an
			// exception occurs. As in the other method, bGlobalLocation is fixed at true, and the
			// default unit mode shows a global location in metric units and a United States
			// location in US standard units.
			bool bGlobalLocation = true;

			string sDataStringToReturn = "";

			try
			{
				#region Build Download String

				double dTimeZoneOffset = 0;

				string sDownloadBase1 = "";
				string sDownloadBase = "";
				string sLocation = "";

				string sTimeZoneTag = "";
				string sPlaceNameLocation = "";
				string sStateCode = "", sCountryCode = "";

				string sData = "";
				string sDateTime = "";

				// The template takes a lower-case place name, state code and country code.
				sDownloadBase1 = "http://www.weatherforyou.com/reports/index.php?config=&pass=&dpp=&forecast=zandh&config=&place=<PLACE_NAME>&state=<STATE_CODE>&country=<COUNTRY_CODE>";

				// The header's location text, the time zone offset and tag, and the URL parts all
				// come from the stored fields of the location being handled.
				if (bIsGlobalLocation == bGlobalLocation)
				{
					sLocation = m_sLocation_Global_LocationName;

					dTimeZoneOffset = Utility_TimeZone_Offset_Location_Global(m_sLocation_Global_TimeZone);
					sTimeZoneTag = Utility_TimeZone_Tag_Location_Global(m_sLocation_Global_TimeZone);

					sPlaceNameLocation = m_sLocation_Global_PlaceName.ToLower();
					sStateCode = "";

					sCountryCode = "";
					// The country code comes from the first entry in oCountries whose name matches
					// the stored country name, ignoring case. With no match it stays empty.
					foreach (Country oCountry in oCountries)
					{
						if (oCountry.CountryName.ToUpper() == m_sLocation_Global_CountryName.ToUpper())
						{
							sCountryCode = oCountry.CountryCode.ToLower();
							break;
						}
					}

					sDownloadBase = sDownloadBase1.Replace("<PLACE_NAME>", sPlaceNameLocation).Replace("<STATE_CODE>", sStateCode).Replace("<COUNTRY_CODE>", sCountryCode);
				}
				else
				{
					sLocation = m_sLocation_UnitedStates_LocationName;

					dTimeZoneOffset = Utility_TimeZone_Offset_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone);
					sTimeZoneTag = Utility_TimeZone_Tag_Location_UnitedStates(m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_TimeZone, true);

					sPlaceNameLocation = m_sLocation_UnitedStates_PlaceName.ToLower();
					// A United States lookup sends the lower-case state code and the country code
					// 'us'.
					sStateCode = m_sLocation_UnitedStates_StateCode.ToLower();
					sCountryCode = "us";

					sDownloadBase = sDownloadBase1.Replace("<PLACE_NAME>", sPlaceNameLocation).Replace("<STATE_CODE>", sStateCode).Replace("<COUNTRY_CODE>", sCountryCode);
				}

				#endregion

				#region Download HTML1

				sData = Utility_Download_HTML(sDownloadBase, 20, false);

				// As in the other method, a stopped update or a connection problem ends the method
				// right after the download.
				if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped || m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
					return "";

				#region Get Block

				// Without a Title span the site has returned a list of place choices. The link
				// whose text is "Place, Country" (for a US lookup "Place, State") is followed instead.
				if (sData.Contains("<span class='Title'>") == false)
				{
					// The search text ends with '</a>', so only a link's text matches. The URL
					// start is found by backing up from the match to the last '<a href="' before
					// it and skipping its 9 characters. The path is then cut at the closing '">'
					// and the site address is put in front.
					string sCoordinates = (bIsGlobalLocation ? m_sLocation_Global_PlaceName + ", " + m_sLocation_Global_CountryName : m_sLocation_UnitedStates_PlaceName + ", " + m_sLocation_UnitedStates_StateName) + "</a>";
					if (sData.Contains(sCoordinates))
					{
						int iIndex_FoundAt = sData.IndexOf(sCoordinates);
						int iIndex_UrlSegment = sData.LastIndexOf("<a href=\"", iIndex_FoundAt) + 9;
						sDownloadBase = Program.SubString_Mid(sData, iIndex_UrlSegment, iIndex_FoundAt - iIndex_UrlSegment);
						sDownloadBase = "http://www.weatherforyou.com" + Program.SubString_Left(sDownloadBase, sDownloadBase.IndexOf("\">"));

						sData = Utility_Download_HTML(sDownloadBase, 20, false);
						if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped || m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
							return "";

						// The followed page must be non-empty. A choice page with no matching link
						// also returns an empty string.
						if (sData.Length == 0)
							return "";
					}
					else
					{
						return "";
					}
				}

				// Everything from the first Title span up to the next '</div>' is kept. The Title
				// span itself stays in the text because the loop below searches for it.
				sData = Program.SubString_ExtractPiece(sData, "<span class='Title'>", "</div>", false);
				if (sData.Length == 0)
					return "";

				// The three spellings of the degree sign are turned into '°' so that the
				// temperature conversion below can find '°F' and '°C'.
				sData = sData.Replace("&#176;", "°");
				sData = sData.Replace("&DEG;", "°");
				sData = sData.Replace("&deg;", "°");


				#endregion

				#region Get Updated

				// The Updated time is the current UTC time moved by the location's offset. It is
				// the fetch time in the location's zone, not a time read from the page.
				DateTime dtTimeZoneOffset = DateTime.Now.ToUniversalTime();
				dtTimeZoneOffset = dtTimeZoneOffset.AddHours(dTimeZoneOffset);
				sDateTime = dtTimeZoneOffset.ToString("dddd, MMMM d yyyy") + " - " + dtTimeZoneOffset.ToString("h:mm tt ") + sTimeZoneTag;

				#endregion

				#region Collect Area

				// The header starts with a line feed and ends with a blank line, and the entries
				// are appended after it.
				sDataStringToReturn = Program.g_LF + "WeatherForYou - Forecast Details" + Program.g_LF + "Updated: " + sDateTime + Program.g_LF + "Location: " + sLocation + Program.g_LF + Program.g_LF;

				int iCount = 0;

				while (true)
				{
					string sBookend = "style='background:";

					// Each pass takes the first block from a Title span to the next background
					// style marker, or to '</table>' for the final block.
					string sTractData = Program.SubString_ExtractPiece(sData, "<span class='Title'>", sBookend, false);
					if (sTractData.Length == 0)
					{
						sBookend = "</table>"; // last one
						sTractData = Program.SubString_ExtractPiece(sData, "<span class='Title'>", sBookend, false);
					}
					if (sTractData.Length == 0)
						break;

					// Removing the block with its marker lets the next pass find the following
					// block. Replace removes every identical copy, and it runs before the inner
					// try so that a block which throws is still consumed and cannot repeat.
					sData = sData.Replace(sTractData + sBookend, "");

					// A failure inside one block is ignored, and the loop moves on to the next
					// block.
					try
					{
						int iStartAt = 1; string sProductionDay, sProductionDayDetails, s;

						string sTitleData = "";
						// A Tonight block starts the counter at 2, so it yields a single 'Tonight'
						// entry. A Today block yields up to two entries, 'Today' then 'Tonight'.
						// Any other block is named by its title text up to the first space.
						if (sTractData.Contains("<span class='Title'>Tonight</span>"))
						{
							sTitleData = "Tonight";
							iStartAt = 2;
						}
						else if (sTractData.Contains("<span class='Title'>Today</span>"))
						{
							sTitleData = "Today";
						}
						else
						{
							sTitleData = Program.SubString_ExtractPiece(sTractData, "<span class='Title'>", " ", true);
						}

						for (int i = iStartAt; i <= 2; i++)
						{
							sProductionDay = ""; sProductionDayDetails = "";

							// Each entry's text sits in a span styled with black color. The span
							// is removed after reading so that the next pass of the for loop finds
							// the following one.
							string sProductionData = Program.SubString_ExtractPiece(sTractData, "color: #000000;'>", "</span>", true);
							if (sProductionData.Length == 0) break;

							sTractData = sTractData.Replace("color: #000000;'>" + sProductionData + "</span>", "");
							sProductionData = sProductionData.Trim();

							#region Production Day, Production Day Details

							if (sTitleData == "Today" || sTitleData == "Tonight")
							{
								if (i == 1) { sProductionDay = "Today"; }
								if (i == 2) { sProductionDay = "Tonight"; }
							}
							else
							{
								sProductionDay = sTitleData;

								// For a named day, an entry whose text contains 'Night: ' is
								// labelled as that day's night, so a title 'Monday' gives 'Monday
								// night... '.
								s = sProductionData; if (s.Contains("Night: ")) { sProductionDay += " night"; }
							}

							sProductionDay += "... ";

							// The text after the first ': ' is the detail. An entry without ': '
							// is used whole.
							if (sProductionData.Contains(": ")) sProductionDayDetails = Program.SubString_ExtractPiece(sProductionData, ": ", "", true);
							else sProductionDayDetails = sProductionData;

							#endregion

							sDataStringToReturn += sProductionDay + sProductionDayDetails + Program.g_LF + Program.g_LF;
							iCount++;
						}

						// The running count is compared with 14 after each block, and the loop
						// ends when the two are equal.
						if (iCount == 14) break;
					}
					catch
					{
					}
				}

				// With no entries, the header is dropped too and an empty string is returned.
				if (iCount == 0)
				{
					sDataStringToReturn = "";
				}
				else
				{
					string s = "";
					// Wording is normalised before unit conversion. 'three quarters' is replaced
					// before 'three quarter' so that the plural does not become '0.75s'.
					sDataStringToReturn = sDataStringToReturn.Replace("%", " percent");
					sDataStringToReturn = sDataStringToReturn.Replace("KPH", "km/h");
					sDataStringToReturn = sDataStringToReturn.Replace("MPH", "mph");
					sDataStringToReturn = sDataStringToReturn.Replace("one tenth", "0.10");
					sDataStringToReturn = sDataStringToReturn.Replace("one quarter", "0.25");
					sDataStringToReturn = sDataStringToReturn.Replace("one third", "0.33");
					sDataStringToReturn = sDataStringToReturn.Replace("one half", "0.50");
					sDataStringToReturn = sDataStringToReturn.Replace("two thirds", "0.66");
					sDataStringToReturn = sDataStringToReturn.Replace("three quarters", "0.75");
					sDataStringToReturn = sDataStringToReturn.Replace("three quarter", "0.75");
					sDataStringToReturn = sDataStringToReturn.Replace("of an inch", "inch");
					// A space before a blank line is removed, and spaces just inside parentheses
					// are trimmed.
					sDataStringToReturn = sDataStringToReturn.Replace(" " + Program.g_LF + Program.g_LF, Program.g_LF + Program.g_LF);
					sDataStringToReturn = sDataStringToReturn.Replace("( ", "(");
					sDataStringToReturn = sDataStringToReturn.Replace(" )", ")");
					sDataStringToReturn = sDataStringToReturn.Replace("    ", " ").Replace("   ", " ").Replace("  ", " ");
					// Every parenthetical ' (...)' is deleted. The piece is taken with false and
					// the code appends ')', so the replaced text runs from the space before '('
					// through ')'; for example, ' (24°C)' disappears from 'High 75°F (24°C).'.
					while (true)
					{
						s = Program.SubString_ExtractPiece(sDataStringToReturn, " (", ")", false);
						if (s.Length == 0) break;
						s += ")";
						sDataStringToReturn = sDataStringToReturn.Replace(s, "");
					}

					#region Temperature (°C | °F)

					bool _bUnitTypeMetric;

					// The target unit follows the user setting. In the default mode a global
					// location is converted to metric and a United States location to US standard.
					switch (USER.Application_Reports_MeasurementUnits)
					{
						case USER.enumMeasurementUnits.Metric_Only: _bUnitTypeMetric = true; break;
						case USER.enumMeasurementUnits.US_Standard_Only: _bUnitTypeMetric = false; break;
						default: _bUnitTypeMetric = bIsGlobalLocation; break;
					}

					// Conversion runs only when the text holds the other unit's symbol.
					if ((_bUnitTypeMetric == true && sDataStringToReturn.Contains("°F") == true) || (_bUnitTypeMetric == false && sDataStringToReturn.Contains("°C") == true))
					{
						string s1 = "°F"; if (_bUnitTypeMetric == false) { s1 = "°C"; }

						string sValue_Rev = "", sValue_Conv = "";
						// Each pass takes the first occurrence of the symbol and backs up to the
						// preceding space to get the number. It then replaces every ' number°F'
						// with the converted value, so for metric output '75°F' becomes the result
						// of converting '75' followed by '°C'. The loop ends when the symbol no
						// longer appears.
						while (true)
						{
							if (sDataStringToReturn.Contains(s1) == false) break;

							int iIndex_Sep = sDataStringToReturn.IndexOf(s1);
							int iIndex_Start = sDataStringToReturn.LastIndexOf(" ", iIndex_Sep) + 1;
							sValue_Rev = Program.SubString_Mid(sDataStringToReturn, iIndex_Start, iIndex_Sep - iIndex_Start) + s1;

							if (_bUnitTypeMetric == true)
								sValue_Conv = Utility_Convert_FahrenheitToCelsius(sValue_Rev.Replace("°F", "")) + "°C";
							else
								sValue_Conv = Utility_Convert_CelsiusToFahrenheit(sValue_Rev.Replace("°C", "")) + "°F";

							sDataStringToReturn = sDataStringToReturn.Replace(" " + sValue_Rev, " " + sValue_Conv);
						}
					}

					#endregion

					#region Wind (kph | mph)

					// bContainsWind is set only when a speed was converted, so the range pass
					// below runs only in that case.
					bool bContainsWind = false;
					if ((_bUnitTypeMetric == true && sDataStringToReturn.Contains(" mph") == true) || (_bUnitTypeMetric == false && sDataStringToReturn.Contains(" km/h") == true))
					{
						string s1 = " mph"; if (_bUnitTypeMetric == false) { s1 = " km/h"; }

						string sValue_Rev = "", sValue_Conv = "";
						while (true)
						{
							if (sDataStringToReturn.Contains(s1) == false) break;

							bContainsWind = true;

							int iIndex_Sep = sDataStringToReturn.IndexOf(s1);
							// The search for the space starts one character before ' mph' because
							// the unit text itself begins with a space, so '10 mph' yields '10'.
							int iIndex_Start = sDataStringToReturn.LastIndexOf(" ", iIndex_Sep - 1) + 1;
							sValue_Rev = Program.SubString_Mid(sDataStringToReturn, iIndex_Start, iIndex_Sep - iIndex_Start) + s1;

							if (_bUnitTypeMetric == true)
								sValue_Conv = Utility_Convert_MilesToKilometers(sValue_Rev.Replace(" mph", "")) + " km/h";
							else
								sValue_Conv = Utility_Convert_KilometersToMiles(sValue_Rev.Replace(" km/h", "")) + " mph";

							sDataStringToReturn = sDataStringToReturn.Replace(" " + sValue_Rev, " " + sValue_Conv);
						}
					}

					// In a range such as 'wind 5 to 10 mph', only the upper figure carries a unit,
					// so the lower figure between ' wind ' and ' to ' is converted here. The start
					// index lands on the space after 'wind', so the removed span includes that
					// space and the inserted text puts one back.
					if (bContainsWind == true)
					{
						int iIndex_FruitBeg = 0, iIndex_FruitEnd = 0;
						string sFruit_Rev = "", sFruit_Conv = "";
						while (true)
						{
							iIndex_FruitBeg = sDataStringToReturn.IndexOf(" wind ", iIndex_FruitBeg);
							if (iIndex_FruitBeg == -1) break;
							iIndex_FruitBeg += 5;

							iIndex_FruitEnd = sDataStringToReturn.IndexOf(" to ", iIndex_FruitBeg);
							if (iIndex_FruitEnd == -1) break;

							sFruit_Rev = Program.SubString_Mid(sDataStringToReturn, iIndex_FruitBeg, iIndex_FruitEnd - iIndex_FruitBeg);
							if (sFruit_Rev.Length > 0 && Program.IsNumeric(sFruit_Rev) == true)
							{
								if (_bUnitTypeMetric == true)
									sFruit_Conv = Utility_Convert_MilesToKilometers(sFruit_Rev);
								else
									sFruit_Conv = Utility_Convert_KilometersToMiles(sFruit_Rev);

								sDataStringToReturn = sDataStringToReturn.Remove(iIndex_FruitBeg, iIndex_FruitEnd - iIndex_FruitBeg).Insert(iIndex_FruitBeg, " " + sFruit_Conv);
							}

							// The next search starts from the end index found before the
							// replacement.
							iIndex_FruitBeg = iIndex_FruitEnd;
						}
					}

					#endregion

					#region Rain (inch | mm)

					// Rain amounts get the same treatment as wind, using ' inch' and ' mm'.
					bool bContainsRain = false;
					if ((_bUnitTypeMetric == true && sDataStringToReturn.Contains(" inch") == true) || (_bUnitTypeMetric == false && sDataStringToReturn.Contains(" mm") == true))
					{
						string s1 = " inch"; if (_bUnitTypeMetric == false) { s1 = " mm"; }

						string sValue_Rev = "", sValue_Conv = "";
						while (true)
						{
							if (sDataStringToReturn.Contains(s1) == false) break;

							bContainsRain = true;

							int iIndex_Sep = sDataStringToReturn.IndexOf(s1);
							int iIndex_Start = sDataStringToReturn.LastIndexOf(" ", iIndex_Sep - 1) + 1;
							sValue_Rev = Program.SubString_Mid(sDataStringToReturn, iIndex_Start, iIndex_Sep - iIndex_Start) + s1;

							if (_bUnitTypeMetric == true)
								sValue_Conv = Utility_Convert_InchesToMillimeters(sValue_Rev.Replace(" inch", "")) + " mm";
							else
								sValue_Conv = Utility_Convert_MillimetersToInches(sValue_Rev.Replace(" mm", "")) + " inch";

							sDataStringToReturn = sDataStringToReturn.Replace(" " + sValue_Rev, " " + sValue_Conv);
						}
					}

					// In 'amounts between X and Y inch', the lower figure carries no unit and is
					// converted here. Adding 16 to the match position lands on the space after
					// 'between'.
					if (bContainsRain == true)
					{
						int iIndex_FruitBeg = 0, iIndex_FruitEnd = 0;
						string sFruit_Rev = "", sFruit_Conv = "";
						while (true)
						{
							iIndex_FruitBeg = sDataStringToReturn.IndexOf(" amounts between ", iIndex_FruitBeg);
							if (iIndex_FruitBeg == -1) break;
							iIndex_FruitBeg += 16;

							iIndex_FruitEnd = sDataStringToReturn.IndexOf(" and ", iIndex_FruitBeg);
							if (iIndex_FruitEnd == -1) break;

							sFruit_Rev = Program.SubString_Mid(sDataStringToReturn, iIndex_FruitBeg, iIndex_FruitEnd - iIndex_FruitBeg);
							if (sFruit_Rev.Length > 0 && Program.IsNumeric(sFruit_Rev) == true)
							{
								if (_bUnitTypeMetric == true)
									sFruit_Conv = Utility_Convert_InchesToMillimeters(sFruit_Rev);
								else
									sFruit_Conv = Utility_Convert_MillimetersToInches(sFruit_Rev);

								sDataStringToReturn = sDataStringToReturn.Remove(iIndex_FruitBeg, iIndex_FruitEnd - iIndex_FruitBeg).Insert(iIndex_FruitBeg, " " + sFruit_Conv);
							}

							iIndex_FruitBeg = iIndex_FruitEnd;
						}
					}

					#endregion
				}

				#endregion

				#endregion
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Locations_All_Weather_WFY_LocalForecast_Download", ex, false);

				// Unlike the current-conditions method, an exception here discards any partial
				// text and returns an empty string.
				sDataStringToReturn = "";
			}

			return sDataStringToReturn;
		}
		#endregion
	}
}
