/*
 * Holds the shared state, timers and status properties that the update cycle uses, and seeds them
 * all once when the static class is first touched. The static constructor resets every flag,
 * counter and cached page text to false, zero or empty. It attaches the timer handlers, starts the
 * periodic extra-task timers and loads the reference lists. Most properties simply read or write
 * those fields. AutoUpdate, ManualUpdate and DoAllTasks also change other fields or timers when
 * set. CheckInternetConnection sets the online or offline status and refreshes its message.
 */
using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace EarthAlerts
{
	internal static partial class UPDATER
	{
		/// <summary>
		/// Runs once, before the first use of any UPDATER member. If any step throws, the type
		/// fails to initialize and every later access to UPDATER throws
		/// TypeInitializationException. Fields are assigned before the Fetch calls and the
		/// time-zone load at the end, so those calls already see defaults rather than nulls.
		/// </summary>
		static UPDATER()
		{
			m_sStatusMessage_InternetConnection = "";
			m_iUpdateResults = UPDATER.enumUpdateResults.WaitingFirstUpdate;
			m_iStatus_LastUpdate = Program.enumStatus_LastUpdate.Good;
			m_iStatus_InternetConnection = Program.enumStatus_InternetConnection.Online;
			m_iWeather_CurrentConditions_PrimaryLocation_Processing = UPDATER.enumWeather_CurrentConditions_PrimaryLocation_Processing.None;
			m_oNWS_NDFD = new NWS_NDFD.ndfdXML();
			m_wsNWS_WeatherParams = new NWS_NDFD.weatherParametersType();
			oDigitalForecast = new DigitalForecast();
			oOlsonTimeZones = new OlsonTimeZones();
			oCountries = new Countries();
			oStates = new States();
			oRadarStations = new RadarStations();
			oWebColors = new WebColors();
			m_iStatus_CurrentMode = Program.enumStatus_CurrentMode.Idle;
			m_iAutoUpdateMode = Program.enumApplication_AutoUpdate.On;
			// The nine timers start out disabled. They use the default AutoReset of true, so a
			// started timer keeps firing every interval until it is stopped. Their Elapsed
			// handlers run on thread-pool threads, not the UI thread.
			Timer_UpdateInitializer = new System.Timers.Timer();
			Timer_UpdateCountdown = new System.Timers.Timer();
			Timer_UpdateTrigger = new System.Timers.Timer();
			Timer_UpdateTakingTooLongCheck = new System.Timers.Timer();
			Timer_UpdateDoExtraTasksEveryHalfHour = new System.Timers.Timer();
			Timer_UpdateDoExtraTasksEveryOneHour = new System.Timers.Timer();
			Timer_UpdateDoExtraTasksEveryTwoHours = new System.Timers.Timer();
			Timer_UpdateDoExtraTasksEveryFourHours = new System.Timers.Timer();
			Timer_UpdateDoExtraTasksEveryOneDay = new System.Timers.Timer();
			m_bManualUpdate = false;
			m_bDoAllTasks = false;
			m_bDoExtraTasks_EveryHalfHour = false;
			m_bDoExtraTasks_EveryOneHour = false;
			m_bDoExtraTasks_EveryTwoHours = false;
			m_bDoExtraTasks_EveryFourHours = false;
			m_bDoExtraTasks_EveryOneDay = false;
			m_bIsChanged_LocalTime = false;
			m_bRefreshList = false;
			m_bRefreshScreen = false;
			// The cached raw-text fields below start empty, so the first fetch of each feed always
			// has an empty previous copy to compare against.
			m_bUnitedStates_Fire_NIFC_FreshDataAvailable = false;
			m_bFeedProblem_Earthquake_USGS = false;
			m_bFeedProblem_Tropical_WU = false;
			m_iUpdateErrorCount_BadWebsites = 0;
			m_iUpdateErrorCount_HTML = 0;
			m_iUpdateErrorCount_RSS = 0;
			m_iUpdateErrorCount_NDFD = 0;
			m_iUpdateProgressLevel = 0;
			m_sUpdateError_HTML = "";
			m_sUpdateError_RSS = "";
			m_sUpdateError_NDFD = "";
			m_sUpdateError_BadSitesList = "";
			m_sActiveAlertsCount_Earthquakes = "";
			m_sActiveAlertsCount_FireOthers = "";
			m_sLocal_TimeZoneName = "";
			m_sLocal_TimeZoneTag = "";
			m_sUpdateStatusMessage = "";
			m_sAll_Volcano_SmithsonianGVP_NamesList_KML = "";
			m_sAll_Volcano_SmithsonianGVP_NamesList_HTML = "";
			m_sAll_Volcano_VolcanoWorld_NamesList_HTML = "";
			m_sGlobal_Tsunami_WCATWC_RawHTML_Event_Newest_Previous = "";
			m_sGlobal_Tsunami_WCATWC_RawHTML_Events_Previous_Previous = "";
			m_sGlobal_Tropical_WU_TropicalOutlook_NorthAtlantic_RawHTML_Previous = "";
			m_sGlobal_Tropical_WU_TropicalDiscussion_NorthAtlantic_RawHTML_Previous = "";
			m_sGlobal_Tropical_WU_TropicalOutlook_EasternPacific_RawHTML_Previous = "";
			m_sGlobal_Tropical_WU_TropicalDiscussion_EasternPacific_RawHTML_Previous = "";
			m_sGlobal_Tropical_WU_TropicalOutlook_CentralPacific_RawHTML_Previous = "";
			m_sGlobal_Tropical_WU_TropicalOutlook_WesternSouthPacific_RawHTML_Previous = "";
			m_sGlobal_Tropical_WU_TropicalOutlook_IndianOcean_RawHTML_Previous = "";
			m_sGlobal_Tropical_StormNames_Current = "";
			m_sGlobal_Tropical_NOAA_NESDIS_SSD_RawHTML = "";
			m_sGlobal_Tropical_NOAA_NESDIS_SSD_RawHTML_Previous = "";
			m_sGlobal_Tropical_NRL_RawHTML = "";
			m_sGlobal_Tropical_NRL_RawHTML_Previous = "";
			m_sUnitedStates_Fire_NIFC_RawHTML = "";
			m_sUnitedStates_Fire_NIFC_RawHTML_Previous = "";
			m_sLocations_UnitedStates_FireOther_CalFire_GoogleEarth_RawHTML = "";
			m_sLocations_UnitedStates_FireOther_CalFire_GoogleEarth_RawHTML_Previous = "";
			m_sLocations_UnitedStates_FireOther_GeoMAC_Maps_Images_RawHTML = "";
			m_sLocations_UnitedStates_FireOther_GeoMAC_Maps_Images_RawHTML_Previous = "";
			m_sLocations_UnitedStates_FireOther_GeoMAC_GoogleEarth_RawHTML = "";
			m_sLocations_UnitedStates_FireOther_GeoMAC_GoogleEarth_RawHTML_Previous = "";
			m_sURL_Earthquake_USGS_Past7Days_ATOM = "http://earthquake.usgs.gov/earthquakes/feed/v1.0/summary/2.5_week.atom";
			m_sLocation_Global_LocationName = "";
			m_sLocation_Global_PlaceName = "";
			m_sLocation_Global_CountryName = "";
			m_sLocation_Global_TimeZone = "";
			m_sLocation_Global_Latitude = "";
			m_sLocation_Global_Longitude = "";
			m_sLocation_Global_Elevation = "";
			m_sLocation_Global_LocationID = "";
			m_sLocation_UnitedStates_LocationName = "";
			m_sLocation_UnitedStates_PlaceName = "";
			m_sLocation_UnitedStates_LocalityFIPS = "";
			m_sLocation_UnitedStates_LocalityName = "";
			m_sLocation_UnitedStates_StateCode = "";
			m_sLocation_UnitedStates_StateName = "";
			m_sLocation_UnitedStates_TimeZone = "";
			m_sLocation_UnitedStates_Latitude = "";
			m_sLocation_UnitedStates_Longitude = "";
			m_sLocation_UnitedStates_Elevation = "";
			m_sLocation_UnitedStates_WeatherOfficeCode = "";
			m_sLocation_UnitedStates_WeatherOfficeLocation = "";
			m_sLocation_UnitedStates_WeatherZoneCode = "";
			m_sLocation_UnitedStates_WeatherZoneName = "";
			m_sLocation_UnitedStates_RadarStationCode = "";
			m_sLocation_UnitedStates_RadarStationLocation = "";
			m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.None;
			m_iData_Global_Tsunami_AlertLevel = Program.enumAlertLevel_Tsunami.None;
			m_iData_Global_Earthquake_AlertLevel = Program.enumAlertLevel_Earthquake.None;
			m_iData_Global_Volcano_AlertLevel = Program.enumAlertLevel_Volcano_Global.None;
			m_iData_Global_Tropical_Cyclone_AlertLevel = Program.enumAlertLevel_TropicalCyclone.None;
			m_iData_UnitedStates_SevereWeather_AlertLevel = Program.enumAlertLevel_SevereWeatherWatch.None;
			m_iData_UnitedStates_Volcano_AlertLevel = Program.enumAlertLevel_Volcano_UnitedStates.None;
			m_iData_UnitedStates_Landslide_AlertLevel = Program.enumAlertLevel_Landslide.None;
			// Seeded from the clock once per process, so each run gets a different sequence.
			random = new Random();
			// Replaces the empty value set earlier. This text is what StatusMessage_CurrentMode
			// returns until something else assigns it.
			m_sUpdateStatusMessage = "Starting application...";
			// Handlers are attached before any Start call, so no tick can fire without a
			// subscriber.
			Timer_UpdateCountdown.Elapsed += new System.Timers.ElapsedEventHandler(Timer_UpdateCountdown_Elapsed);
			Timer_UpdateInitializer.Elapsed += new System.Timers.ElapsedEventHandler(Timer_UpdateInitializer_Elapsed);
			Timer_UpdateTrigger.Elapsed += new System.Timers.ElapsedEventHandler(Timer_UpdateTrigger_Elapsed);
			Timer_UpdateTakingTooLongCheck.Elapsed += new System.Timers.ElapsedEventHandler(Timer_UpdateTakingTooLongCheck_Elapsed);
			Timer_UpdateDoExtraTasksEveryHalfHour.Elapsed += new System.Timers.ElapsedEventHandler(Timer_UpdateDoExtraTasksEveryHalfHour_Elapsed);
			Timer_UpdateDoExtraTasksEveryOneHour.Elapsed += new System.Timers.ElapsedEventHandler(Timer_UpdateDoExtraTasksEveryOneHour_Elapsed);
			Timer_UpdateDoExtraTasksEveryTwoHours.Elapsed += new System.Timers.ElapsedEventHandler(Timer_UpdateDoExtraTasksEveryTwoHours_Elapsed);
			Timer_UpdateDoExtraTasksEveryFourHours.Elapsed += new System.Timers.ElapsedEventHandler(Timer_UpdateDoExtraTasksEveryFourHours_Elapsed);
			Timer_UpdateDoExtraTasksEveryOneDay.Elapsed += new System.Timers.ElapsedEventHandler(Timer_UpdateDoExtraTasksEveryOneDay_Elapsed);
			// 1000 ms is one second. The countdown, initializer and trigger timers are not started
			// here, and the initializer and trigger get no interval here, so they keep the 100 ms
			// default until set elsewhere.
			Timer_UpdateCountdown.Interval = 1000;
			// 900000 ms is 15 minutes. This timer is configured but not started here; the
			// ManualUpdate setter starts it.
			Timer_UpdateTakingTooLongCheck.Interval = 900000;
			// The extra-task intervals are 1,800,000 ms (30 min), 3,600,000 ms (1 h), 7,200,000 ms
			// (2 h), 14,400,000 ms (4 h) and 86,400,000 ms (24 h). Each timer starts immediately,
			// so its first tick comes one full interval after type initialization, not at startup.
			Timer_UpdateDoExtraTasksEveryHalfHour.Interval = 1800000;
			Timer_UpdateDoExtraTasksEveryHalfHour.Start();
			Timer_UpdateDoExtraTasksEveryOneHour.Interval = 3600000;
			Timer_UpdateDoExtraTasksEveryOneHour.Start();
			Timer_UpdateDoExtraTasksEveryTwoHours.Interval = 7200000;
			Timer_UpdateDoExtraTasksEveryTwoHours.Start();
			Timer_UpdateDoExtraTasksEveryFourHours.Interval = 14400000;
			Timer_UpdateDoExtraTasksEveryFourHours.Start();
			Timer_UpdateDoExtraTasksEveryOneDay.Interval = 86400000;
			Timer_UpdateDoExtraTasksEveryOneDay.Start();
			// The reference lists are loaded synchronously inside the static constructor, so the
			// first access to UPDATER waits for all five Fetch calls.
			oOlsonTimeZones.Fetch();
			oCountries.Fetch();
			oStates.Fetch();
			oRadarStations.Fetch();
			oWebColors.Fetch();
			// Called last, after the reference lists are loaded.
			Utility_TimeZone_Local_LoadAttributes();
		}

		public static Program.enumStatus_LastUpdate Status_LastUpdate
		{
			get
			{
				return m_iStatus_LastUpdate;
			}
			set
			{
				m_iStatus_LastUpdate = value;
			}
		}

		public static Program.enumStatus_InternetConnection Status_InternetConnection
		{
			get
			{
				return m_iStatus_InternetConnection;
			}
			set
			{
				m_iStatus_InternetConnection = value;
			}
		}

		/// <summary>
		/// Every read calls SetStatusMessage_LastUpdate first, so the getter rewrites
		/// m_sStatusMessage_LastUpdate before returning it.
		/// </summary>
		public static string StatusMessage_LastUpdate
		{
			get
			{
				SetStatusMessage_LastUpdate();
				return m_sStatusMessage_LastUpdate;
			}
		}

		/// <summary>
		/// Every read recomputes the message from the current connection status before returning
		/// it.
		/// </summary>
		public static string StatusMessage_InternetConnection
		{
			get
			{
				SetStatusMessage_InternetConnection();
				return m_sStatusMessage_InternetConnection;
			}
		}

		public static Program.enumStatus_CurrentMode Status_CurrentMode
		{
			get
			{
				return m_iStatus_CurrentMode;
			}
			set
			{
				m_iStatus_CurrentMode = value;
			}
		}

		/// <summary>
		/// While the mode is Update_Stopped, the getter returns a fixed stopping message. The
		/// setter still stores new text, and that text shows again once the mode changes.
		/// </summary>
		public static string StatusMessage_CurrentMode
		{
			get
			{
				string result;
				if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped)
				{
					result = "Stopping update currently in progress, please wait...";
				}
				else
				{
					result = m_sUpdateStatusMessage;
				}
				return result;
			}
			set
			{
				m_sUpdateStatusMessage = value;
			}
		}

		/// <summary>
		/// Write-only: the getter-less property only stores the index into its field.
		/// </summary>
		public static int CurrentPosition_Location_Global_Index
		{
			set
			{
				m_iCurrentPosition_Location_Global_Index = value;
			}
		}

		public static int CurrentPosition_Location_UnitedStates_Index
		{
			set
			{
				m_iCurrentPosition_Location_UnitedStates_Index = value;
			}
		}

		/// <summary>
		/// A plain flag with no side effects; anything that reads it must also clear it.
		/// </summary>
		public static bool RefreshList
		{
			get
			{
				return m_bRefreshList;
			}
			set
			{
				m_bRefreshList = value;
			}
		}

		public static bool RefreshScreen
		{
			get
			{
				return m_bRefreshScreen;
			}
			set
			{
				m_bRefreshScreen = value;
			}
		}

		/// <summary>
		/// The field is stored before Utility_SetAutoUpdateStuff is called, so that method sees the
		/// new mode.
		/// </summary>
		public static Program.enumApplication_AutoUpdate AutoUpdate
		{
			get
			{
				return m_iAutoUpdateMode;
			}
			set
			{
				m_iAutoUpdateMode = value;
				Utility_SetAutoUpdateStuff();
			}
		}

		public static bool ManualUpdate
		{
			get
			{
				return m_bManualUpdate;
			}
			// Setting false only stores the flag; no timer is touched.
			set
			{
				m_bManualUpdate = value;
				// Setting true stops the countdown, initializer and trigger timers. It then stops
				// and restarts the 15-minute check timer, which resets its wait to the full
				// interval. For example, a manual update requested 10 minutes after the last start
				// waits another 15 minutes, not 5.
				if (m_bManualUpdate)
				{
					// This text may be replaced the next time StatusMessage_LastUpdate is read,
					// because that getter recomputes the message.
					m_sStatusMessage_LastUpdate = "Starting manual update now, please wait...";
					Timer_UpdateCountdown.Stop();
					Timer_UpdateInitializer.Stop();
					Timer_UpdateTrigger.Stop();
					Timer_UpdateTakingTooLongCheck.Stop();
					Timer_UpdateTakingTooLongCheck.Start();
				}
			}
		}

		public static bool DoAllTasks
		{
			get
			{
				return m_bDoAllTasks;
			}
			// One assignment sets all five extra-task flags to the same value. The getter reports
			// only m_bDoAllTasks, so clearing a single extra-task flag later does not change what
			// DoAllTasks returns.
			set
			{
				m_bDoAllTasks = value;
				m_bDoExtraTasks_EveryHalfHour = value;
				m_bDoExtraTasks_EveryOneHour = value;
				m_bDoExtraTasks_EveryTwoHours = value;
				m_bDoExtraTasks_EveryFourHours = value;
				m_bDoExtraTasks_EveryOneDay = value;
			}
		}

		/// <summary>
		/// Each URL property returns a fixed literal on every call and never changes state.
		/// </summary>
		public static string URL_Earthquake_USGS_GoogleEarth_KML
		{
			get
			{
				return "http://earthquake.usgs.gov/earthquakes/feed/v1.0/summary/1.0_week_age_animated.kml";
			}
		}

		public static string URL_Fire_CalFire_GoogleEarth_KML
		{
			get
			{
				return "https://maps.google.com/maps/ms?ie=UTF8&hl=en&source=embed&authuser=0&msa=0&output=kml&msid=MAP_ID_PLACEHOLDER";
			}
		}

		public static string URL_Fire_GeoMAC_GoogleEarth_KML
		{
			get
			{
				return "http://rmgsc.cr.usgs.gov/outgoing/GeoMAC/ActiveFirePerimeters.kml";
			}
		}

		public static string URL_Info_CIMSS
		{
			get
			{
				return "http://tropic.ssec.wisc.edu/";
			}
		}

		public static string URL_Info_JointTyphoonWarningCenter
		{
			get
			{
				return "http://www.metoc.navy.mil/jtwc/jtwc.html";
			}
		}

		public static string URL_Info_NationalInteragencyFireCenter
		{
			get
			{
				return "http://www.nifc.gov/";
			}
		}

		public static string URL_Info_NationalWeatherService
		{
			get
			{
				return "http://www.nws.noaa.gov/";
			}
		}

		public static string URL_Info_NOAA_GOES
		{
			get
			{
				return "http://www.goes.noaa.gov/";
			}
		}

		public static string URL_Info_NOAA_NNVL
		{
			get
			{
				return "https://www.nnvl.noaa.gov/";
			}
		}

		public static string URL_Info_NOAA_NESDIS
		{
			get
			{
				return "http://www.nesdis.noaa.gov/";
			}
		}

		public static string URL_Info_NWS_Alerts_NamesAndColors
		{
			get
			{
				return "http://www.weather.gov/help-map";
			}
		}

		public static string URL_Info_NWS_CentralPacificHurricaneCenter
		{
			get
			{
				return "http://www.prh.noaa.gov/cphc/";
			}
		}

		public static string URL_Info_NWS_NationalHurricaneCenter
		{
			get
			{
				return "http://www.nhc.noaa.gov";
			}
		}

		public static string URL_Info_NWS_PacificTsunamiWarningCenter
		{
			get
			{
				return "http://ptwc.weather.gov/";
			}
		}

		public static string URL_Info_NWS_StormPredictionCenter
		{
			get
			{
				return "http://www.spc.noaa.gov/";
			}
		}

		public static string URL_Info_NWS_WestCoastAlaskaTsunamiWarningCenter
		{
			get
			{
				return "http://wcatwc.arh.noaa.gov/";
			}
		}

		public static string URL_Info_SmithsonianGlobalVolcanismProgram
		{
			get
			{
				return "http://www.volcano.si.edu/";
			}
		}

		public static string URL_Info_UnitedStates_ForestService
		{
			get
			{
				return "http://www.fs.fed.us/";
			}
		}

		public static string URL_Info_UnitedStates_NationalParkService
		{
			get
			{
				return "http://www.nps.gov/";
			}
		}

		public static string URL_Info_UnitedStates_GeologicalSurvey
		{
			get
			{
				return "http://www.usgs.gov/";
			}
		}

		public static string URL_Info_USFS_ActiveFireMappingProgram
		{
			get
			{
				return "https://fsapps.nwcg.gov/afm/";
			}
		}

		/// <summary>
		/// The angle-bracketed token is returned as-is; no substitution happens here.
		/// </summary>
		public static string URL_Info_USFS_GoogleEarth_ActiveFiresDetected
		{
			get
			{
				return "https://fsapps.nwcg.gov/afm/data/kml/<AREA_NAME>.kmz";
			}
		}

		public static string URL_Info_USGS_EarthquakeHazardsProgram
		{
			get
			{
				return "http://earthquake.usgs.gov/";
			}
		}

		public static string URL_Info_CalFire
		{
			get
			{
				return "http://www.fire.ca.gov/";
			}
		}

		public static string URL_Info_InciWeb
		{
			get
			{
				return "https://inciweb.nwcg.gov/";
			}
		}

		public static string URL_Info_GeoMAC
		{
			get
			{
				return "https://www.geomac.gov/";
			}
		}

		public static string URL_Info_GeoMAC_Viewer
		{
			get
			{
				return "https://www.geomac.gov/viewer/viewer.shtml";
			}
		}

		public static string URL_Info_USGS_LandslideHazardsProgram
		{
			get
			{
				return "http://landslides.usgs.gov/";
			}
		}

		public static string URL_Info_USGS_VolcanoHazardsProgram
		{
			get
			{
				return "https://volcanoes.usgs.gov/";
			}
		}

		public static string URL_Info_VolcanoWorld
		{
			get
			{
				return "http://volcano.oregonstate.edu/";
			}
		}

		public static string URL_Info_WeatherUnderground
		{
			get
			{
				return "http://www.wunderground.com/";
			}
		}

		public static string URL_Reference_WeatherUnderground_Tropical_Image
		{
			get
			{
				return "http://icons.wunderground.com/data/";
			}
		}

		/// <summary>
		/// Resolves a fixed host name to decide the connection state. Status is set to Checking
		/// first, so readers see that value for as long as the DNS lookup blocks.
		/// </summary>
		public static bool CheckInternetConnection()
		{
			m_iStatus_InternetConnection = Program.enumStatus_InternetConnection.Checking;
			bool result;
			try
			{
				// A failed lookup throws, and an empty address list makes the [0] index throw. The
				// bare catch treats either case as offline.
				IPAddress hostAddress = Dns.GetHostEntry("www.bing.com").AddressList[0];
				m_iStatus_InternetConnection = Program.enumStatus_InternetConnection.Online;
				result = true;
			}
			catch
			{
				m_iStatus_InternetConnection = Program.enumStatus_InternetConnection.Offline;
				// The mode changes to Update_ConnectionProblem only when an update has progressed
				// past level 0. A check made while idle leaves the mode as it was.
				if (m_iUpdateProgressLevel > 0)
				{
					m_iStatus_CurrentMode = Program.enumStatus_CurrentMode.Update_ConnectionProblem;
				}
				result = false;
			}
			// Runs on both the success and failure paths, so the message always matches the status
			// just set.
			SetStatusMessage_InternetConnection();
			return result;
		}

		/// <summary>
		/// Records local wall-clock time, not UTC.
		/// </summary>
		public static void Set_UpdateStartDateTime()
		{
			m_dtLastUpdateStarted = DateTime.Now;
		}
	}
}
