/*
 * Builds the addresses and downloads the map images shown for saved locations, fires, volcanoes
 * and severe weather. It also runs the timer handlers that pace automatic updates, checks for a
 * newer program version, and copies a saved location's attributes into shared fields. Location
 * data comes from the USER lists by index. Each URL is made by filling placeholders in UPDATER's
 * URL templates and passing the result to Utility_Download_Image with a 15-second timeout. Status
 * mode, status message and progress level are shared static fields of UPDATER. Most methods hand
 * failures to Program.HandleTheError and return "" or null instead of throwing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EarthAlerts
{
	internal static partial class UPDATER
	{
		/// <summary>
		/// Looks up the location in the global or the United States list, depending on the flag,
		/// and passes its latitude and longitude to the satellite URL builder. An index outside the
		/// chosen list raises an exception, which is logged and turned into "".
		/// </summary>
		public static string Get_Locations_All_Weather_URL_Satellite(bool bIsGlobalLocation, int iLocation, bool bUseInfrared, int iZoomLevel)
		{
			Location location = null;
			string result;
			try
			{
				if (bIsGlobalLocation)
				{
					if (bIsGlobalLocation == true)
					{
						location = USER.Locations_Global[iLocation];
					}
				}
				else
				{
					location = USER.Locations_UnitedStates[iLocation];
				}
				result = UPDATER.Locations_All_Weather_WU_URL_Satellite(location.Latitude, location.Longitude, bUseInfrared, iZoomLevel);
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_Locations_All_Weather_URL_Satellite", ex, false);
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Does the same location lookup as the URL variant, then downloads the satellite image. A
		/// bad index or a failed download returns null after logging.
		/// </summary>
		public static Image Get_Locations_All_Weather_Image_Satellite(bool bIsGlobalLocation, int iLocation, bool bUseInfrared, int iZoomLevel)
		{
			Location location = null;
			Image result;
			try
			{
				if (bIsGlobalLocation)
				{
					if (bIsGlobalLocation == true)
					{
						location = USER.Locations_Global[iLocation];
					}
				}
				else
				{
					location = USER.Locations_UnitedStates[iLocation];
				}
				result = UPDATER.Utility_Download_Image(UPDATER.Locations_All_Weather_WU_URL_Satellite(location.Latitude, location.Longitude, bUseInfrared, iZoomLevel), 15);
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_Locations_All_Weather_Image_Satellite", ex, false);
				result = null;
			}
			return result;
		}

		/// <summary>
		/// There is no try block here, so a null office code throws to the caller from ToLower.
		/// Example: "ABC" gives the base followed by "abc/".
		/// </summary>
		public static string Get_Locations_UnitedStates_Weather_URL_NWS_OfficeLocation(string sNWS_OfficeCode)
		{
			return UPDATER.m_sURL_Weather_NWS_Base + sNWS_OfficeCode.ToLower() + "/";
		}

		public static string Get_Locations_UnitedStates_Weather_URL_NWS_AlertsMap(string sNWS_OfficeCode)
		{
			// The office code replaces the <NWS_OFFICE_CODE> placeholder in lower case. "PPG" is
			// the one exception and is given the fixed value "stu" instead.
			string result = UPDATER.m_sURL_Weather_NWS_AlertsMap_Image;
			if (sNWS_OfficeCode == "PPG")
			{
				result = result.Replace("<NWS_OFFICE_CODE>", "stu");
			}
			else
			{
				result = result.Replace("<NWS_OFFICE_CODE>", sNWS_OfficeCode.ToLower());
			}
			return result;
		}

		public static string Get_Volcano_GoogleEarth_KML_URL(string sVolcanoNumber)
		{
			string result = "";
			try
			{
				// Downloads the volcano page for the given number and takes the text after
				// "placemark.cfm?" up to the next double quote. If the marker is not found the
				// piece is empty, so the method returns "".
				string sPlacemark = Program.SubString_ExtractPiece(UPDATER.Utility_Download_HTML("http://www.volcano.si.edu/volcano.cfm?vn=" + sVolcanoNumber, 15, true), "placemark.cfm?", "\"", false);
				if (sPlacemark.Length > 0)
				{
					// The extracted piece is joined to the base address only when something was
					// found, so callers can test for an empty result.
					result = UPDATER.m_sURL_Volcano_SmithsonianGVP_Base + sPlacemark;
				}
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_Volcano_GoogleEarth_KML_URL", ex, false);
			}
			return result;
		}

		public static Image Get_Locations_UnitedStates_Weather_Image_RadarLocal(int iLocation, bool bLoopON, int iZoomLevel)
		{
			Image result = null;
			try
			{
				Location location = USER.Locations_UnitedStates[iLocation];
				// A radar station code ending in "XXX" is treated as having no local radar. No
				// download is tried and null is returned.
				if (location.RadarStationCode.EndsWith("XXX"))
				{
					result = null;
				}
				else
				{
					// The local radar URL is built from the station code, the coordinates, the
					// location name, the zoom level and the loop flag, so changing any of these
					// gives a different image request.
					result = UPDATER.Utility_Download_Image(UPDATER.Locations_UnitedStates_Weather_WU_URL_RadarLocal(location.RadarStationCode, location.Latitude, location.Longitude, location.LocationName, iZoomLevel, bLoopON), 15);
				}
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_Locations_UnitedStates_Weather_Image_RadarLocal", ex, false);
				result = null;
			}
			return result;
		}

		public static string Get_Locations_UnitedStates_Weather_URL_RadarLocal(int iLocation, bool bLoopON, int iZoomLevel)
		{
			string result = "";
			try
			{
				Location location = USER.Locations_UnitedStates[iLocation];
				// Same "XXX" rule as the image method; here it yields "" rather than null, so
				// callers get an empty address.
				if (location.RadarStationCode.EndsWith("XXX"))
				{
					result = "";
				}
				else
				{
					result = UPDATER.Locations_UnitedStates_Weather_WU_URL_RadarLocal(location.RadarStationCode, location.Latitude, location.Longitude, location.LocationName, iZoomLevel, bLoopON);
				}
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_Locations_UnitedStates_Weather_URL_RadarLocal", ex, false);
				result = "";
			}
			return result;
		}

		public static Image Get_Locations_UnitedStates_Weather_Image_RadarRegional(int iLocation, bool bLoopON)
		{
			Image result = null;
			try
			{
				Location location = USER.Locations_UnitedStates[iLocation];
				// Regional radar is skipped for codes ending in "XXX"; otherwise the URL is built
				// from the state code and the station code.
				if (location.RadarStationCode.EndsWith("XXX"))
				{
					result = null;
				}
				else
				{
					result = UPDATER.Utility_Download_Image(UPDATER.Locations_UnitedStates_Weather_WU_URL_RadarRegional(location.StateCode, location.RadarStationCode, bLoopON), 15);
				}
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_Locations_UnitedStates_Weather_Image_RadarRegional", ex, false);
				result = null;
			}
			return result;
		}

		public static string Get_Locations_UnitedStates_Weather_URL_RadarRegional(int iLocation, bool bLoopON)
		{
			string result = "";
			try
			{
				Location location = USER.Locations_UnitedStates[iLocation];
				// Returns "" for "XXX" stations and for any lookup failure, matching the
				// local-radar URL method.
				if (location.RadarStationCode.EndsWith("XXX"))
				{
					result = "";
				}
				else
				{
					result = UPDATER.Locations_UnitedStates_Weather_WU_URL_RadarRegional(location.StateCode, location.RadarStationCode, bLoopON);
				}
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_Locations_UnitedStates_Weather_URL_RadarRegional", ex, false);
				result = "";
			}
			return result;
		}

		public static Image Get_UnitedStates_Fire_Image_ActiveFireMap(int iMapType, bool bGetMapLegend)
		{
			Image result = null;
			try
			{
				string sMapType = "";
				string url = "";
				// Map types 10 to 14 select a map image and 11 to 14 select a legend; type 10 has
				// no legend name. Any number without a case leaves sMapType empty, so <MAP_TYPE>
				// is filled with "" and the download is still attempted. Example: type 12 gives
				// "ls" for the map and "us_land_status" for the legend.
				if (!bGetMapLegend)
				{
					url = UPDATER.m_sURL_Fire_USFS_ActiveFireMap_MODIS;
					// The map template also needs the date-time stamp held in USER. The legend
					// template is used without it.
					url = url.Replace("<DATE_TIME_STAMP>", USER.Data_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp);
					switch (iMapType)
					{
					case 10:
						sMapType = "tp";
						break;
					case 11:
						sMapType = "lc";
						break;
					case 12:
						sMapType = "ls";
						break;
					case 13:
						sMapType = "fd";
						break;
					case 14:
						sMapType = "fw";
						break;
					}
				}
				else if (bGetMapLegend == true)
				{
					url = UPDATER.m_sURL_Fire_USFS_ActiveFireMap_Legend;
					switch (iMapType)
					{
					case 11:
						sMapType = "modis_lc";
						break;
					case 12:
						sMapType = "us_land_status";
						break;
					case 13:
						sMapType = "us_fire_danger";
						break;
					case 14:
						sMapType = "us_fwz_status";
						break;
					}
				}
				url = url.Replace("<MAP_TYPE>", sMapType);
				result = UPDATER.Utility_Download_Image(url, 15);
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_UnitedStates_Fire_Image_ActiveFireMap", ex, false);
				result = null;
			}
			return result;
		}

		public static Image Get_UnitedStates_Fire_Image_OverviewMap()
		{
			Image result = null;
			try
			{
				// Fills the <YEAR-MONTH-DAY> placeholder from the date stamp in USER before
				// downloading, so that stamp must be set before this call.
				result = UPDATER.Utility_Download_Image(UPDATER.m_sURL_Fire_USFS_RemoteSensingApplicationsCenter_NationalMap_Image.Replace("<YEAR-MONTH-DAY>", USER.Data_UnitedStates_Fire_USFS_OverviewMap_DateStamp), 15);
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_UnitedStates_Fire_Image_OverviewMap", ex, false);
				result = null;
			}
			return result;
		}

		public static Image Get_UnitedStates_SevereWeather_Image(string sWhichImageTag, string sSPC_Number)
		{
			Image result = null;
			try
			{
				string url = "";
				// Each tag string selects one URL template. Watch maps and watch radar fill
				// <SPC_NUMBER> from the second argument. Day 1, 2 and 3 outlooks fill <TIME_STAMP>
				// from their own USER time stamps. The other tags use their templates as they are
				// and ignore the second argument.
				if (sWhichImageTag == "WU_WATCHES_WARNINGS_OVERVIEW_MAP")
				{
					url = UPDATER.m_sURL_SevereWeather_WU_Image_NationalMap;
				}
				else if (sWhichImageTag == "WU_WATCHES_WARNINGS_OVERVIEW_RADAR")
				{
					url = UPDATER.m_sURL_SevereWeather_WU_Image_NationalRadar;
				}
				else if (sWhichImageTag == "SPC_SEVERE_WEATHER_WATCH_MAP")
				{
					url = UPDATER.m_sURL_SevereWeather_SPC_Watch_Map_Image.Replace("<SPC_NUMBER>", sSPC_Number);
				}
				else if (sWhichImageTag == "SPC_SEVERE_WEATHER_WATCH_RADAR")
				{
					url = UPDATER.m_sURL_SevereWeather_SPC_Watch_Radar_Image.Replace("<SPC_NUMBER>", sSPC_Number);
				}
				else if (sWhichImageTag == "SPC_SEVERE_WEATHER_STORM_REPORTS")
				{
					url = UPDATER.m_sURL_SevereWeather_SPC_StormReports_Image;
				}
				else if (sWhichImageTag == "SPC_SEVERE_WEATHER_OUTLOOK_DAY1_THUNDERSTORM")
				{
					url = UPDATER.m_sURL_SevereWeather_SPC_Outlook_Day1_Thunderstorm_Image.Replace("<TIME_STAMP>", USER.Data_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp);
				}
				else if (sWhichImageTag == "SPC_SEVERE_WEATHER_OUTLOOK_DAY1_TORNADO")
				{
					url = UPDATER.m_sURL_SevereWeather_SPC_Outlook_Day1_Tornado_Image.Replace("<TIME_STAMP>", USER.Data_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp);
				}
				else if (sWhichImageTag == "SPC_SEVERE_WEATHER_OUTLOOK_DAY1_WIND")
				{
					url = UPDATER.m_sURL_SevereWeather_SPC_Outlook_Day1_Wind_Image.Replace("<TIME_STAMP>", USER.Data_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp);
				}
				else if (sWhichImageTag == "SPC_SEVERE_WEATHER_OUTLOOK_DAY1_HAIL")
				{
					url = UPDATER.m_sURL_SevereWeather_SPC_Outlook_Day1_Hail_Image.Replace("<TIME_STAMP>", USER.Data_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp);
				}
				else if (sWhichImageTag == "SPC_SEVERE_WEATHER_OUTLOOK_DAY2")
				{
					url = UPDATER.m_sURL_SevereWeather_SPC_Outlook_Day2_Image.Replace("<TIME_STAMP>", USER.Data_UnitedStates_SevereWeather_SPC_Outlook_Day2_Maps_TimeStamp);
				}
				else if (sWhichImageTag == "SPC_SEVERE_WEATHER_OUTLOOK_DAY3")
				{
					url = UPDATER.m_sURL_SevereWeather_SPC_Outlook_Day3_Image.Replace("<TIME_STAMP>", USER.Data_UnitedStates_SevereWeather_SPC_Outlook_Day3_Maps_TimeStamp);
				}
				else if (sWhichImageTag == "SPC_SEVERE_WEATHER_OUTLOOK_EXTENDED")
				{
					url = UPDATER.m_sURL_SevereWeather_SPC_Outlook_Extended_Image;
				}
				else if (sWhichImageTag == "SPC_FIRE_WEATHER_OUTLOOK_DAY1")
				{
					url = UPDATER.m_sURL_Fire_SPC_Outlook_Day1_Image;
				}
				else if (sWhichImageTag == "SPC_FIRE_WEATHER_OUTLOOK_DAY2")
				{
					url = UPDATER.m_sURL_Fire_SPC_Outlook_Day2_Image;
				}
				else if (sWhichImageTag == "SPC_FIRE_WEATHER_OUTLOOK_EXTENDED")
				{
					url = UPDATER.m_sURL_Fire_SPC_Outlook_Extended_Image;
				}
				// An unrecognised tag leaves url empty, so no download happens and the method
				// returns null without logging anything.
				if (url.Length > 0)
				{
					result = UPDATER.Utility_Download_Image(url, 15);
				}
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_UnitedStates_SevereWeather_Image", ex, false);
				result = null;
			}
			return result;
		}

		public static string Get_UnitedStates_SevereWeather_URL_SPC_Watches(string sWhichImageTag, string sSPC_Number)
		{
			string result = "";
			try
			{
				// Only the two watch tags produce an address; every other tag returns "".
				if (sWhichImageTag == "SPC_SEVERE_WEATHER_WATCH_MAP")
				{
					result = UPDATER.m_sURL_SevereWeather_SPC_Watch_Map_Image.Replace("<SPC_NUMBER>", sSPC_Number);
				}
				else if (sWhichImageTag == "SPC_SEVERE_WEATHER_WATCH_RADAR")
				{
					result = UPDATER.m_sURL_SevereWeather_SPC_Watch_Radar_Image.Replace("<SPC_NUMBER>", sSPC_Number);
				}
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Get_UnitedStates_SevereWeather_URL_SPC_Watches", ex, false);
				result = "";
			}
			return result;
		}

		private static void Timer_UpdateCountdown_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// The countdown is skipped during a manual update and in any mode other than Idle, so
			// the status message then keeps whatever the update code last wrote.
			if (UPDATER.m_bManualUpdate || UPDATER.m_iStatus_CurrentMode != Program.enumStatus_CurrentMode.Idle)
			{
				return;
			}
			UPDATER.m_dtRightNow = DateTime.Now;
			// The "%H" format gives the 24-hour hour as a bare number, 0 to 23; the leading % lets
			// a single custom specifier be used alone.
			int iHour = int.Parse(UPDATER.m_dtRightNow.ToString("%H"));
			// Seconds left equals the update interval in minutes times 60, minus the seconds since
			// the last update started. Example: a 10-minute interval with 125 seconds elapsed
			// leaves 475.
			UPDATER.m_iTotalSecondsLeft = USER.Application_UpdateInterval * 60 - Program.DateTimeDiff(Program.enumDateTimeInterval.Seconds, UPDATER.m_dtLastUpdateStarted, UPDATER.m_dtRightNow);
			// C# integer division and remainder keep the sign of a negative total. During hour 0,
			// negative minutes and seconds are moved back into range by adding 60.
			UPDATER.m_iMinutesLeft = UPDATER.m_iTotalSecondsLeft / 60 % 60;
			if (iHour == 0 && UPDATER.m_iMinutesLeft < 0)
			{
				UPDATER.m_iMinutesLeft += 60;
			}
			UPDATER.m_iSecondsLeft = UPDATER.m_iTotalSecondsLeft % 60;
			if (iHour == 0 && UPDATER.m_iSecondsLeft < 0)
			{
				UPDATER.m_iSecondsLeft += 60;
			}
			// The date and time are followed by ten spaces and "Next update:". The a.m./p.m.
			// replacements turn dotted designators from some cultures into AM and PM.
			UPDATER.m_sUpdateStatusMessage = UPDATER.m_dtRightNow.ToString("dddd, MMMM d yyyy - h:mm:ss tt ") + new string(' ', 10) + "Next update:";
			UPDATER.m_sUpdateStatusMessage = UPDATER.m_sUpdateStatusMessage.Replace(" a.m.", " AM");
			UPDATER.m_sUpdateStatusMessage = UPDATER.m_sUpdateStatusMessage.Replace(" p.m.", " PM");
			// Minutes and seconds are recombined into one seconds value. For 475 this gives 7
			// minutes and 55 seconds, so 475 again.
			UPDATER.m_iSecondsLeft = 60 * UPDATER.m_iMinutesLeft + UPDATER.m_iSecondsLeft;
			// Above 90 seconds the minutes are rounded up and shown as an approximation. Example:
			// 475 becomes "about 8 minutes", and 150 (2 minutes 30) becomes "about 3 minutes".
			if (UPDATER.m_iSecondsLeft > 90)
			{
				UPDATER.m_iMinutesLeft++;
				UPDATER.m_sUpdateStatusMessage = UPDATER.m_sUpdateStatusMessage + " about " + UPDATER.m_iMinutesLeft.ToString() + " minute" + (UPDATER.m_iMinutesLeft != 1 ? "s" : "");
				return;
			}
			// At 90 seconds or less the exact count is shown, such as "45 seconds" or "1 second".
			// At exactly zero the message ends at "Next update:".
			if (UPDATER.m_iSecondsLeft != 0)
			{
				UPDATER.m_sUpdateStatusMessage = UPDATER.m_sUpdateStatusMessage + " " + UPDATER.m_iSecondsLeft.ToString() + " second" + (UPDATER.m_iSecondsLeft != 1 ? "s" : "");
			}
		}

		private static void Timer_UpdateInitializer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// The initializer stops itself so it fires only once, then hands periodic triggering
			// to Timer_UpdateTrigger. It also starts the first update at once by setting progress
			// level 1, starting the watchdog and switching the mode to Updating.
			UPDATER.Timer_UpdateInitializer.Stop();
			UPDATER.Timer_UpdateTrigger.Start();
			UPDATER.m_iUpdateProgressLevel = 1;
			UPDATER.Timer_UpdateTakingTooLongCheck.Start();
			UPDATER.m_sUpdateStatusMessage = "Performing automatic update...";
			UPDATER.m_iStatus_CurrentMode = Program.enumStatus_CurrentMode.Updating;
		}

		private static void Timer_UpdateTrigger_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// A progress level above zero means an update is still running, so the tick is
			// ignored. A new update starts only when the level is zero or below.
			if (UPDATER.m_iUpdateProgressLevel > 0)
			{
				return;
			}
			UPDATER.m_iUpdateProgressLevel = 1;
			// Starting the watchdog with each update lets Timer_UpdateTakingTooLongCheck end a run
			// that does not finish in time.
			UPDATER.Timer_UpdateTakingTooLongCheck.Start();
			UPDATER.m_sUpdateStatusMessage = "Performing automatic update...";
			UPDATER.m_iStatus_CurrentMode = Program.enumStatus_CurrentMode.Updating;
		}

		private static void Timer_UpdateTakingTooLongCheck_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// When the watchdog fires, it stops every update timer, including itself, so no
			// countdown or new trigger runs after an overlong update.
			UPDATER.Timer_UpdateTakingTooLongCheck.Stop();
			UPDATER.Timer_UpdateCountdown.Stop();
			UPDATER.Timer_UpdateInitializer.Stop();
			UPDATER.Timer_UpdateTrigger.Stop();
			UPDATER.Timer_UpdateTakingTooLongCheck.Stop();
			// AutoUpdate is assigned through its property and DoAllTasks is cleared. The mode and
			// result then record a connection problem and the "took too long" outcome for the
			// status display.
			UPDATER.AutoUpdate = Program.enumApplication_AutoUpdate.On;
			UPDATER.DoAllTasks = false;
			UPDATER.m_iStatus_CurrentMode = Program.enumStatus_CurrentMode.Update_ConnectionProblem;
			UPDATER.m_iUpdateResults = UPDATER.enumUpdateResults.Poor_LastUpdateTookTooLong;
		}

		private static void Timer_UpdateDoExtraTasksEveryHalfHour_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// The extra-task timers only raise their flags; nothing in these handlers clears them.
			UPDATER.m_bDoExtraTasks_EveryHalfHour = true;
		}

		private static void Timer_UpdateDoExtraTasksEveryOneHour_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			UPDATER.m_bDoExtraTasks_EveryOneHour = true;
		}

		private static void Timer_UpdateDoExtraTasksEveryTwoHours_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			UPDATER.m_bDoExtraTasks_EveryTwoHours = true;
		}

		private static void Timer_UpdateDoExtraTasksEveryFourHours_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			UPDATER.m_bDoExtraTasks_EveryFourHours = true;
		}

		private static void Timer_UpdateDoExtraTasksEveryOneDay_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			UPDATER.m_bDoExtraTasks_EveryOneDay = true;
		}

		private static void ApplicationUpdateCheck()
		{
			try
			{
				string sVersionFileText = "";
				string url = "Version.txt";
				// The running version is the text before the first "|" in the program's version
				// info string.
				string sCurrentVersion = Program.SubString_Left(Program.g_sVersionInfo_EA_Program, Program.g_sVersionInfo_EA_Program.IndexOf("|"));
				// The version file is downloaded with a 10-second timeout. The stopped and
				// connection-problem modes are checked after the download, so no version is
				// compared in those modes even when text arrived.
				sVersionFileText = UPDATER.Utility_Download_HTML("http://earthalerts.belsarix.com/files/" + url, 10, false);
				if (UPDATER.m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped || UPDATER.m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
				{
					return;
				}
				if (sVersionFileText.Length == 0)
				{
					return;
				}
				// The new version is the text between the <Program_Version> tags. It is compared
				// as dotted parts only when it differs from the current string.
				string sNewVersion = Program.SubString_ExtractPiece(sVersionFileText, "<Program_Version>", "</Program_Version>", true);
				if (sNewVersion != sCurrentVersion)
				{
					// Both versions must have at least three numeric parts. Fewer parts or
					// non-numeric text makes indexing or int.Parse throw, and the check ends
					// through the catch block.
					string[] aNewVersionParts = sNewVersion.Split('.');
					string[] aCurrentVersionParts = sCurrentVersion.Split('.');
					// Major and minor are compared as whole numbers, major first, with a newer
					// value flagged as a full installation. Example: "2.3.0" against "2.1.5"
					// has equal majors and compares minor 3 > 1.
					if (int.Parse(aNewVersionParts[0]) > int.Parse(aCurrentVersionParts[0]) || (int.Parse(aNewVersionParts[0]) == int.Parse(aCurrentVersionParts[0]) && int.Parse(aNewVersionParts[1]) > int.Parse(aCurrentVersionParts[1])))
					{
						Program.ApplicationUpdateAvailable = true;
						Program.g_iApplication_UpdateType = Program.enumApplication_UpdateType.FullInstallation;
					}
					else if (int.Parse(aNewVersionParts[0]) == int.Parse(aCurrentVersionParts[0]) && int.Parse(aNewVersionParts[1]) == int.Parse(aCurrentVersionParts[1]) && int.Parse(aNewVersionParts[2]) > int.Parse(aCurrentVersionParts[2]))
					{
						Program.ApplicationUpdateAvailable = true;
						Program.g_iApplication_UpdateType = Program.enumApplication_UpdateType.ApplicationFilesOnly;
					}
				}
				// Once the flag is set, here or earlier, the displayed label becomes "Version "
				// followed by the downloaded version text.
				if (Program.ApplicationUpdateAvailable)
				{
					Program.ApplicationUpdateVersionNumber = "Version " + sNewVersion;
				}
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - ApplicationUpdateCheck", ex, false);
			}
		}

		/// <summary>
		/// Copies the global location's attributes into the UPDATER fields. Name, place, latitude,
		/// longitude and ID must be non-empty; country, time zone and elevation are copied but not
		/// checked. A null field throws from Length, because there is no try block.
		/// </summary>
		private static bool Locations_Global_LocationAttributes_Existing_Load(int iLocation)
		{
			bool result = false;
			Location location = USER.Locations_Global[iLocation];
			UPDATER.m_sLocation_Global_LocationName = location.LocationName;
			UPDATER.m_sLocation_Global_PlaceName = location.PlaceName;
			UPDATER.m_sLocation_Global_CountryName = location.CountryName;
			UPDATER.m_sLocation_Global_TimeZone = location.TimeZone;
			UPDATER.m_sLocation_Global_Latitude = location.Latitude;
			UPDATER.m_sLocation_Global_Longitude = location.Longitude;
			UPDATER.m_sLocation_Global_Elevation = location.Elevation;
			UPDATER.m_sLocation_Global_LocationID = location.LocationID;
			UPDATER.m_bLocation_Global_IsNight = location.IsNight;
			if (UPDATER.m_sLocation_Global_LocationName.Length > 0 && UPDATER.m_sLocation_Global_PlaceName.Length > 0 && UPDATER.m_sLocation_Global_Latitude.Length > 0 && UPDATER.m_sLocation_Global_Longitude.Length > 0 && UPDATER.m_sLocation_Global_LocationID.Length > 0)
			{
				result = true;
			}
			else
			{
				// Missing required data disables updating and sets the status message, and false
				// tells the caller to stop.
				UPDATER.m_iStatus_CurrentMode = Program.enumStatus_CurrentMode.Disabled;
				UPDATER.m_sUpdateStatusMessage = "Updates cannot be performed.  Required data missing.";
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Copies the United States location's attributes into the UPDATER fields. Fourteen fields
		/// must be non-empty; elevation and radar station location are copied without a check.
		/// </summary>
		private static bool Locations_UnitedStates_LocationAttributes_Existing_Load(int iLocation)
		{
			bool result = false;
			Location location = USER.Locations_UnitedStates[iLocation];
			UPDATER.m_sLocation_UnitedStates_LocationName = location.LocationName;
			UPDATER.m_sLocation_UnitedStates_PlaceName = location.PlaceName;
			UPDATER.m_sLocation_UnitedStates_LocalityFIPS = location.LocalityFIPS;
			UPDATER.m_sLocation_UnitedStates_LocalityName = location.LocalityName;
			UPDATER.m_sLocation_UnitedStates_StateCode = location.StateCode;
			UPDATER.m_sLocation_UnitedStates_StateName = location.StateName;
			UPDATER.m_sLocation_UnitedStates_TimeZone = location.TimeZone;
			UPDATER.m_sLocation_UnitedStates_Latitude = location.Latitude;
			UPDATER.m_sLocation_UnitedStates_Longitude = location.Longitude;
			UPDATER.m_sLocation_UnitedStates_Elevation = location.Elevation;
			UPDATER.m_sLocation_UnitedStates_WeatherOfficeCode = location.WeatherOfficeCode;
			UPDATER.m_sLocation_UnitedStates_WeatherOfficeLocation = location.WeatherOfficeLocation;
			UPDATER.m_sLocation_UnitedStates_WeatherZoneCode = location.WeatherZoneCode;
			UPDATER.m_sLocation_UnitedStates_WeatherZoneName = location.WeatherZoneName;
			UPDATER.m_sLocation_UnitedStates_RadarStationCode = location.RadarStationCode;
			UPDATER.m_sLocation_UnitedStates_RadarStationLocation = location.RadarStationLocation;
			UPDATER.m_bLocation_UnitedStates_IsNight = location.IsNight;
			if (UPDATER.m_sLocation_UnitedStates_LocationName.Length > 0 && UPDATER.m_sLocation_UnitedStates_PlaceName.Length > 0 && UPDATER.m_sLocation_UnitedStates_LocalityFIPS.Length > 0 && UPDATER.m_sLocation_UnitedStates_LocalityName.Length > 0 && UPDATER.m_sLocation_UnitedStates_StateCode.Length > 0 && UPDATER.m_sLocation_UnitedStates_StateName.Length > 0 && UPDATER.m_sLocation_UnitedStates_TimeZone.Length > 0 && UPDATER.m_sLocation_UnitedStates_Latitude.Length > 0 && UPDATER.m_sLocation_UnitedStates_Longitude.Length > 0 && UPDATER.m_sLocation_UnitedStates_WeatherOfficeCode.Length > 0 && UPDATER.m_sLocation_UnitedStates_WeatherOfficeLocation.Length > 0 && UPDATER.m_sLocation_UnitedStates_WeatherZoneCode.Length > 0 && UPDATER.m_sLocation_UnitedStates_WeatherZoneName.Length > 0 && UPDATER.m_sLocation_UnitedStates_RadarStationCode.Length > 0)
			{
				result = true;
			}
			else
			{
				// As in the global loader, any missing required field switches the mode to
				// Disabled, sets the status message and returns false.
				UPDATER.m_iStatus_CurrentMode = Program.enumStatus_CurrentMode.Disabled;
				UPDATER.m_sUpdateStatusMessage = "Updates cannot be performed.  Required data missing.";
				result = false;
			}
			return result;
		}
	}
}
