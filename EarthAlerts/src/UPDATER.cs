/*
 * Holds the shared static state of the UPDATER partial class. This covers status enums, downloaded
 * feed objects, nine timers, timestamps, flags, counters, error text, cached raw page text,
 * location details, and the summary alert counts, levels and text. Beside these sit URL constants
 * for public hazard and weather sources, many of which carry angle-bracketed tokens such as
 * <LATITUDE> that must be replaced before a request is made. Many downloaded items are declared
 * under names that differ only by a _Previous suffix and share one type. Every member is static,
 * so all code in the partial class shares a single copy of each value. None of the timers is
 * configured or started in these declarations.
 */
using System;
using System.Threading;
using System.ServiceModel.Syndication;
using System.Windows.Forms;

namespace EarthAlerts
{
    static partial class UPDATER
    {
        //Initializer objects
        static private String m_sStatusMessage_LastUpdate;
        /// <summary>
        /// Both status message strings have no initializer and start as null. Concatenating them
        /// with + or += works, since C# treats a null string as empty there, but calling an
        /// instance method such as Length or Trim before the first assignment throws.
        /// </summary>
        static private String m_sStatusMessage_InternetConnection;

        #region "Enums"
        /// <summary>
        /// Enum fields with no initializer start at the enum member whose value is zero, which may
        /// or may not be a meaningful "not yet run" state.
        /// </summary>
        static private enumUpdateResults m_iUpdateResults;
        static private Program.enumStatus_LastUpdate m_iStatus_LastUpdate;
        static private Program.enumStatus_InternetConnection m_iStatus_InternetConnection;
        static private enumWeather_CurrentConditions_PrimaryLocation_Processing m_iWeather_CurrentConditions_PrimaryLocation_Processing;
        #endregion
        #region "NWS Objects - 5"
        /// <summary>
        /// The NWS_NDFD objects and oDigitalForecast have no initializer, so they stay null until
        /// assigned. The feed fields below are different, because they are constructed eagerly.
        /// </summary>
        static private NWS_NDFD.ndfdXML m_oNWS_NDFD;
        static private NWS_NDFD.weatherParametersType m_wsNWS_WeatherParams;
        static private DigitalForecast oDigitalForecast;

        //Feed of earthquakes in the past 7 days
        static private SyndicationFeed m_oFeed_All_Earthquake_USGS = new SyndicationFeed();
        /// <summary>
        /// The current feed and its _Previous partner are each created as an empty SyndicationFeed
        /// when the type initializes. Reading Items on either before any download therefore gives
        /// an empty collection rather than a NullReferenceException.
        /// </summary>
        static private SyndicationFeed m_oFeed_All_Earthquake_USGS_Previous = new SyndicationFeed();

        //Feed of all volcanoes in the US
        static private SyndicationFeed m_oFeed_UnitedStates_Volcano_USGS = new SyndicationFeed();
        /// <summary>
        /// Uses the same eager-empty pattern as the earthquake pair: both members exist from type
        /// initialization, so neither is null before the first fetch.
        /// </summary>
        static private SyndicationFeed m_oFeed_UnitedStates_Volcano_USGS_Previous = new SyndicationFeed();

        //Feeds of global Tsunami
        static private FeedRSS m_oFeed_Global_Tsunami_PTWC_Caribbean_Previous = new FeedRSS();
        /// <summary>
        /// Only _Previous members are declared for the four tsunami regions. Each is built with new
        /// FeedRSS(), so none of them starts out null.
        /// </summary>
        static private FeedRSS m_oFeed_Global_Tsunami_PTWC_Hawaii_Previous = new FeedRSS();
        static private FeedRSS m_oFeed_Global_Tsunami_PTWC_PacificOcean_Previous = new FeedRSS();
        static private FeedRSS m_oFeed_Global_Tsunami_PTWC_IndianOcean_Previous = new FeedRSS();

        //Feed of all volcanoes in the world
        static private FeedRSS m_oFeed_Global_Volcano_SGVP = new FeedRSS();
        /// <summary>
        /// This volcano pair follows the current and _Previous naming, and both members share the
        /// FeedRSS type.
        /// </summary>
        static private FeedRSS m_oFeed_Global_Volcano_SGVP_Previous = new FeedRSS();

        //Feed of tropical cyclones around the world
        static private FeedRSS m_oFeed_WU_Tropical = new FeedRSS();
        /// <summary>
        /// m_oFeed_WU_Tropical is the only tropical FeedRSS here without a _Previous suffix. The
        /// other four tropical fields are _Previous snapshots tied by name to separate sources,
        /// namely WU, NHC North Atlantic, NHC Eastern Pacific and CPHC Central Pacific.
        /// </summary>
        static private FeedRSS m_oFeed_Global_Tropical_WU_TropicalCyclones_Previous = new FeedRSS();
        static private FeedRSS m_oFeed_Global_Tropical_NHC_NorthAtlantic_Previous = new FeedRSS();
        static private FeedRSS m_oFeed_Global_Tropical_NHC_EasternPacific_Previous = new FeedRSS();
        static private FeedRSS m_oFeed_Global_Tropical_CPHC_CentralPacific_Previous = new FeedRSS();

        //Feed of active watches of the US
        static private FeedRSS m_oFeed_UnitedStates_SevereWeather_SPC_Previous = new FeedRSS();
        /// <summary>
        /// The SPC watch feed and the PDS watch feed each have only a _Previous member, created
        /// eagerly like the others.
        /// </summary>
        static private FeedRSS m_oFeed_UnitedStates_SevereWeather_SPC_PDS_Previous = new FeedRSS();

        //Feed of US incident areas experiencing landslides
        static private FeedRSS m_oFeed_UnitedStates_Landslide_USGS_Previous = new FeedRSS();

        //Feeds of US Fire/Other incidents
        static private FeedRSS m_oFeed_Locations_UnitedStates_FireOther_CalFire = new FeedRSS();
        /// <summary>
        /// Three fire/other sources (CalFire, InciWeb, GeoMAC) each get a current and a _Previous
        /// FeedRSS, six fields in all, and every one is constructed at type initialization.
        /// </summary>
        static private FeedRSS m_oFeed_Locations_UnitedStates_FireOther_CalFire_Previous = new FeedRSS();
        static private FeedRSS m_oFeed_Locations_UnitedStates_FireOther_InciWeb = new FeedRSS();
        static private FeedRSS m_oFeed_Locations_UnitedStates_FireOther_InciWeb_Previous = new FeedRSS();
        static private FeedRSS m_oFeed_Locations_UnitedStates_FireOther_GeoMAC = new FeedRSS();
        static private FeedRSS m_oFeed_Locations_UnitedStates_FireOther_GeoMAC_Previous = new FeedRSS();
        #endregion
        #region "Data Objects - 5"
        /// <summary>
        /// These five lookup objects have no initializer and are null until assigned.
        /// </summary>
        static private OlsonTimeZones oOlsonTimeZones;
        static private Countries oCountries;
        /// <summary>
        /// oStates is the only one of the five declared public. It is also the only non-constant
        /// field in this class with public access, so code outside UPDATER in the same assembly can
        /// read or replace it.
        /// </summary>
        static public States oStates;
        static private RadarStations oRadarStations;
        static private WebColors oWebColors;
        #endregion
        #region "Application Status"
        /// <summary>
        /// Defaults to the zero-valued member of each Program enum until something assigns the
        /// current mode and auto-update mode.
        /// </summary>
        static private Program.enumStatus_CurrentMode m_iStatus_CurrentMode;
        static private Program.enumApplication_AutoUpdate m_iAutoUpdateMode;
        #endregion
        #region "Timers"
        /// <summary>
        /// These timers are fully qualified because System.Threading and System.Windows.Forms, both
        /// imported, also define a Timer type, and a bare Timer would be ambiguous. A new
        /// System.Timers.Timer starts disabled with a 100 ms Interval. With SynchronizingObject
        /// unset, it raises Elapsed on a thread-pool thread, so handlers that touch form controls
        /// must marshal back to the UI thread.
        /// </summary>
        static private System.Timers.Timer Timer_UpdateInitializer = new System.Timers.Timer();
        static private System.Timers.Timer Timer_UpdateCountdown = new System.Timers.Timer();
        static private System.Timers.Timer Timer_UpdateTrigger = new System.Timers.Timer();
        static private System.Timers.Timer Timer_UpdateTakingTooLongCheck = new System.Timers.Timer();
        /// <summary>
        /// The five DoExtraTasks timers share their interval names (half hour, one hour, two hours,
        /// four hours, one day) with the five m_bDoExtraTasks_ flags declared under Booleans.
        /// </summary>
        static private System.Timers.Timer Timer_UpdateDoExtraTasksEveryHalfHour = new System.Timers.Timer();
        static private System.Timers.Timer Timer_UpdateDoExtraTasksEveryOneHour = new System.Timers.Timer();
        static private System.Timers.Timer Timer_UpdateDoExtraTasksEveryTwoHours = new System.Timers.Timer();
        static private System.Timers.Timer Timer_UpdateDoExtraTasksEveryFourHours = new System.Timers.Timer();
        static private System.Timers.Timer Timer_UpdateDoExtraTasksEveryOneDay = new System.Timers.Timer();
        #endregion
        #region "DateTimes"
        /// <summary>
        /// DateTime fields with no initializer hold DateTime.MinValue. DateTime.Now minus such a
        /// field gives a span of about two thousand years rather than zero, so any elapsed-time
        /// check against these needs a first assignment to mean anything.
        /// </summary>
        static private DateTime m_dtUpdateStart;
        static private DateTime m_dtRightNow;
        static private DateTime m_dtLastUpdateStarted;
        static private DateTime m_dtApplication_LastUpdated_DateTimeStamp;
        #endregion
        #region "Booleans"
        /// <summary>
        /// Starts false, so any run is treated as non-manual until this is set.
        /// </summary>
        static private Boolean m_bManualUpdate;

        /// <summary>
        /// All the task flags start false until assigned.
        /// </summary>
        static private Boolean m_bDoAllTasks;
        /// <summary>
        /// Each flag pairs by name with one of the five Timer_UpdateDoExtraTasks timers, running
        /// from half-hourly through daily.
        /// </summary>
        static private Boolean m_bDoExtraTasks_EveryHalfHour;
        static private Boolean m_bDoExtraTasks_EveryOneHour;
        static private Boolean m_bDoExtraTasks_EveryTwoHours;
        static private Boolean m_bDoExtraTasks_EveryFourHours;
        static private Boolean m_bDoExtraTasks_EveryOneDay;

        static private Boolean m_bIsChanged_LocalTime;

        /// <summary>
        /// The refresh and feed-problem flags all start false. A feed that has never been fetched
        /// is therefore not marked as a problem by default.
        /// </summary>
        static private Boolean m_bRefreshList;
        static private Boolean m_bRefreshScreen;
        static private Boolean m_bUnitedStates_Fire_NIFC_FreshDataAvailable;
        static private Boolean m_bFeedProblem_Earthquake_USGS;
        static private Boolean m_bFeedProblem_Tropical_WU;
        #endregion
        #region "Counts/Integers"
        /// <summary>
        /// Index fields start at 0, which is also a valid first position. An unset index cannot be
        /// told apart from "first location" by value alone.
        /// </summary>
        static private Int32 m_iCurrentlyUpdating_Location_Index;
        static private Int32 m_iCurrentPosition_Location_Global_Index;
        static private Int32 m_iCurrentPosition_Location_UnitedStates_Index;

        /// <summary>
        /// The run, countdown and error counters start at zero. Int32 arithmetic in the default
        /// unchecked context wraps silently past 2,147,483,647 instead of throwing.
        /// </summary>
        static private Int32 m_iRunsPerHour;
        static private Int32 m_iTotalSecondsLeft;
        static private Int32 m_iMinutesLeft;
        static private Int32 m_iSecondsLeft;
        /// <summary>
        /// The four error counts by category (bad websites, HTML, RSS, NDFD) line up with the
        /// m_sUpdateError_ strings declared under Strings.
        /// </summary>
        static private Int32 m_iUpdateErrorCount_BadWebsites;
        static private Int32 m_iUpdateErrorCount_HTML;
        static private Int32 m_iUpdateErrorCount_RSS;
        static private Int32 m_iUpdateErrorCount_NDFD;
        static private Int32 m_iUpdateProgressLevel;
        #endregion
        #region "Doubles"
        /// <summary>
        /// Starts at 0.0, which is indistinguishable from a real zero offset from UTC until a value
        /// is assigned. As a Double it can hold fractional offsets that an Int32 could not.
        /// </summary>
        static private Double m_dLocal_TimeZoneOffsetFromUTC;
        #endregion
        #region "Strings"
        /// <summary>
        /// The error text fields start null. Appending with += still works, because null + "text"
        /// yields "text" in C#.
        /// </summary>
        static private String m_sUpdateError_HTML;
        static private String m_sUpdateError_RSS;
        static private String m_sUpdateError_NDFD;
        static private String m_sUpdateError_BadSitesList;
        /// <summary>
        /// These active-alert counts are kept as strings rather than Int32, so any arithmetic or
        /// comparison on them needs a parse first.
        /// </summary>
        static private String m_sActiveAlertsCount_Earthquakes;
        static private String m_sActiveAlertsCount_FireOthers;

        static private String m_sLocal_TimeZoneName;
        static private String m_sLocal_TimeZoneTag;

        /// <summary>
        /// Null until assigned, like every string field in this class that has no initializer.
        /// </summary>
        static private String m_sUpdateStatusMessage;
        #endregion
        #region "Respective URL Query String Responses"
        //Raw Results of Grabbing Website URLs

        static private String m_sAll_Volcano_SmithsonianGVP_NamesList_KML;
        /// <summary>
        /// These raw page fields hold whole downloaded responses as text and are null before the
        /// first download. The KML field's matching URL constant points at a .kmz file, which is a
        /// zip archive rather than plain KML text.
        /// </summary>
        static private String m_sAll_Volcano_SmithsonianGVP_NamesList_HTML;
        static private String m_sAll_Volcano_VolcanoWorld_NamesList_HTML;

        /// <summary>
        /// The tsunami and outlook fields ending in _Previous have no matching current field in
        /// this group. Only the _Previous copies are kept at class level.
        /// </summary>
        static private String m_sGlobal_Tsunami_WCATWC_RawHTML_Event_Newest_Previous;
        static private String m_sGlobal_Tsunami_WCATWC_RawHTML_Events_Previous_Previous;
        static private String m_sGlobal_Tropical_WU_TropicalOutlook_NorthAtlantic_RawHTML_Previous;
        static private String m_sGlobal_Tropical_WU_TropicalDiscussion_NorthAtlantic_RawHTML_Previous;
        static private String m_sGlobal_Tropical_WU_TropicalOutlook_EasternPacific_RawHTML_Previous;
        static private String m_sGlobal_Tropical_WU_TropicalDiscussion_EasternPacific_RawHTML_Previous;
        static private String m_sGlobal_Tropical_WU_TropicalOutlook_CentralPacific_RawHTML_Previous;
        static private String m_sGlobal_Tropical_WU_TropicalOutlook_WesternSouthPacific_RawHTML_Previous;
        static private String m_sGlobal_Tropical_WU_TropicalOutlook_IndianOcean_RawHTML_Previous;
        /// <summary>
        /// Current storm names are kept as a single string rather than a collection, so any
        /// per-name handling needs the string split.
        /// </summary>
        static private String m_sGlobal_Tropical_StormNames_Current;
        /// <summary>
        /// The NESDIS and NRL raw HTML fields each appear as a current and _Previous pair of the
        /// same type.
        /// </summary>
        static private String m_sGlobal_Tropical_NOAA_NESDIS_SSD_RawHTML;
        static private String m_sGlobal_Tropical_NOAA_NESDIS_SSD_RawHTML_Previous;
        static private String m_sGlobal_Tropical_NRL_RawHTML;
        static private String m_sGlobal_Tropical_NRL_RawHTML_Previous;

        /// <summary>
        /// This NIFC raw HTML pair is declared next to the
        /// m_bUnitedStates_Fire_NIFC_FreshDataAvailable flag, which starts false.
        /// </summary>
        static private String m_sUnitedStates_Fire_NIFC_RawHTML;
        static private String m_sUnitedStates_Fire_NIFC_RawHTML_Previous;

        /// <summary>
        /// Three fire sources (CalFire Google Earth, GeoMAC map images, GeoMAC Google Earth) each
        /// keep a current and a _Previous raw text field.
        /// </summary>
        static private String m_sLocations_UnitedStates_FireOther_CalFire_GoogleEarth_RawHTML;
        static private String m_sLocations_UnitedStates_FireOther_CalFire_GoogleEarth_RawHTML_Previous;
        static private String m_sLocations_UnitedStates_FireOther_GeoMAC_Maps_Images_RawHTML;
        static private String m_sLocations_UnitedStates_FireOther_GeoMAC_Maps_Images_RawHTML_Previous;
        static private String m_sLocations_UnitedStates_FireOther_GeoMAC_GoogleEarth_RawHTML;
        static private String m_sLocations_UnitedStates_FireOther_GeoMAC_GoogleEarth_RawHTML_Previous;
        #endregion

        #region "URL Constants"

        /// <summary>
        /// Table of entries separated by '|', each written as a two-letter code, then '~', then one
        /// or more hyphenated slugs joined by '+'. For example,
        /// TX~lawton-oklahoma+san-antonio-texas+brownsville-texas yields key TX and three slugs.
        /// The string ends with '|', so String.Split('|') returns a trailing empty element unless
        /// RemoveEmptyEntries is used. Slugs repeat across keys: DC, DE and MD all map to
        /// staunton-virginia, so a slug-to-code lookup is not one-to-one.
        /// </summary>
        private const String m_sRegionalRadar_Table = "AK~anchorage-alaska|AL~columbus-georgia|AR~little-rock-arkansas|AZ~prescott-arizona|CA~reno-nevada+bakersfield-california|CO~denver-colorado|CT~hartford-connecticut|DC~staunton-virginia|DE~staunton-virginia|FL~saint-petersburg-florida+key-west-florida|GA~columbus-georgia|GU~agana-guam|HI~molokai-hawaii|IA~des-moines-iowa|ID~mccall-idaho|IL~springfield-illinois|IN~dayton-ohio|KS~salina-kansas|KY~bowling-green-kentucky|LA~new-orleans-louisiana|MA~berlin-new-hampshire|ME~berlin-new-hampshire|MD~staunton-virginia|MI~cadillac-michigan|MN~saint-cloud-minnesota|MS~vicksburg-mississippi|MO~jefferson-city-missouri|MT~lewistown-montana|NC~charlotte-north-carolina|ND~bismarck-north-dakota|NE~north-platte-nebraska|NH~berlin-new-hampshire|NJ~hartford-connecticut|NM~roswell-new-mexico|NV~reno-nevada|NY~binghamton-new-york|OH~dayton-ohio|OK~lawton-oklahoma|OR~redmond-oregon|PA~binghamton-new-york|PR~san-juan-puerto-rico|RI~berlin-new-hampshire|SC~charlotte-north-carolina|SD~pierre-south-dakota|TN~bowling-green-kentucky|TX~lawton-oklahoma+san-antonio-texas+brownsville-texas|UT~provo-utah|VA~staunton-virginia+roanoke-virginia|VT~berlin-new-hampshire|WA~tacoma-washington|WI~saint-cloud-minnesota|WV~roanoke-virginia|WY~riverton-wyoming|";

        #region "NWS URLs - 6"
        //NWS - Product Codes
        const String m_sProductCode_Weather_Alerts = "WWA";
        /// <summary>
        /// A const with no access modifier is private. The product codes are therefore visible only
        /// inside UPDATER, while the two public product name constants below can be read by other
        /// classes in the assembly, since UPDATER itself has default internal access.
        /// </summary>
        const String m_sProductCode_Weather_LocalForecast = "DLF";

        const String m_sProductCode_Weather_AreaForecastDiscussion = "AFD";
        /// <summary>
        /// AFD and HWO each pair a private three-letter code with a public upper-case product name.
        /// </summary>
        public const String m_sProductName_Weather_AreaForecastDiscussion = "FORECAST DISCUSSION";
        const String m_sProductCode_Weather_HazardousWeatherOutlook = "HWO";
        public const String m_sProductName_Weather_HazardousWeatherOutlook = "HAZARDOUS WEATHER OUTLOOK";

        //NWS - Site URLs
        const String m_sURL_Weather_NWS_Base = "http://www.weather.gov/";

        /// <summary>
        /// Angle-bracketed tokens such as &lt;QUERY&gt; are literal text in these constants.
        /// String.Replace matches them exactly and case-sensitively, so a token spelled differently
        /// in a Replace call is sent in the URL unchanged.
        /// </summary>
        const String m_sURL_Weather_NWS_Locations_UnitedStates_Search = "https://forecast.weather.gov/zipcity.php?inputstring=<QUERY>";
        const String m_sURL_Weather_NWS_Alerts_NamesAndColors_HTML = "http://www.weather.gov/help-map";
        const String m_sURL_Weather_NWS_Alerts_Active_ATOM = "http://alerts.weather.gov/cap/wwaatmget.php?x=<NWS_CODE>";
        /// <summary>
        /// This template carries two tokens, &lt;PRODUCT_TYPE_CODE&gt; and
        /// &lt;WEATHER_FORECAST_OFFICE&gt;. Both must be replaced to form a complete query string.
        /// </summary>
        const String m_sURL_Weather_NWS_TextProducts_ByWeatherOffice_HTML = "http://forecast.weather.gov/product.php?site=NWS&product=<PRODUCT_TYPE_CODE>&issuedby=<WEATHER_FORECAST_OFFICE>";

        /// <summary>
        /// The Alaska and Hawaii regional radar addresses are fixed and have no tokens to fill.
        /// </summary>
        const String m_sURL_Weather_NWS_RadarRegional_Alaska_Image = "http://radar.weather.gov/ridge/Conus/RadarImg/alaska.gif";
        const String m_sURL_Weather_NWS_RadarRegional_Hawaii_Image = "http://radar.weather.gov/Conus/RadarImg/hawaii.gif";
        
        /// <summary>
        /// The alerts map image and its legend both use &lt;NWS_OFFICE_CODE&gt;, so one office code
        /// produces a matching pair of URLs.
        /// </summary>
        const String m_sURL_Weather_NWS_AlertsMap_Image = "http://forecast.weather.gov/wwamap/png/<NWS_OFFICE_CODE>.png";
        const String m_sURL_Weather_NWS_AlertsMap_Legend = "http://forecast.weather.gov/wwamap/wwamapget.php?cwa=<NWS_OFFICE_CODE>";
        #endregion
        #region "USGS - Earthquake URLs - 4"
        //USGS - Earthquakes
        const String m_sURL_Earthquake_USGS_Base = "http://earthquake.usgs.gov/";

        /// <summary>
        /// Unlike its neighbours, this is a static field, not a const, and it starts null. Passing
        /// it to the Uri constructor before it is assigned throws ArgumentNullException, while
        /// concatenating it with other text silently contributes nothing.
        /// </summary>
        static private String m_sURL_Earthquake_USGS_Past7Days_ATOM = null;

        /// <summary>
        /// The Google Earth feed and the two world map images are fixed URLs with no tokens.
        /// </summary>
        const String m_sURL_Earthquake_USGS_GoogleEarth_KML = "http://earthquake.usgs.gov/earthquakes/feed/v1.0/summary/1.0_week_age_animated.kml";

        const String m_sURL_Earthquake_USGS_WorldMap = "http://earthquake.usgs.gov/earthquakes/recenteqsww/Maps/world_moll/world_moll.gif";
        const String m_sURL_Earthquake_USGS_WorldMap_Legend = "http://earthquake.usgs.gov/earthquakes/recenteqsww/Maps/Legends/world_legend.gif";

        /// <summary>
        /// Only the region map needs a token, &lt;REGION_NAME&gt;. Its legend is a single fixed
        /// image shared by every region.
        /// </summary>
        const String m_sURL_Earthquake_USGS_RegionMap = "http://earthquake.usgs.gov/earthquakes/recenteqsww/Maps/region/<REGION_NAME>.gif";
        const String m_sURL_Earthquake_USGS_RegionMap_Legend = "http://earthquake.usgs.gov/earthquakes/recenteqsww/Maps/Legends/legend.gif";
        #endregion
        #region "USGS - Volcano & Landslide URLs - 11"
        //Specific NWS - Volcanoes
        const String m_sURL_Volcano_USGS_Base = "https://volcanoes.usgs.gov/";
        /// <summary>
        /// The active volcano RSS, HTML and JSON addresses differ in format. Only the JSON template
        /// needs a value, for its &lt;HANS&gt; token.
        /// </summary>
        const String m_sURL_Volcano_USGS_Active_RSS = "https://volcanoes.usgs.gov/rss/vhpcaprss.xml";
        const String m_sURL_Volcano_USGS_Active_HTML = "https://volcanoes.usgs.gov/vhp/updates.html";
        const String m_sURL_Volcano_USGS_Active_JSON = "https://volcanoes.usgs.gov/vsc/js/json/hans/hansElevated-<HANS>.json";
        //Volcano - Report
        const String m_sURL_Volcano_USGS_Active_Report_HANS = "https://volcanoes.usgs.gov/vhp/hans_notice.html?notice_identifier=<HANS_IDENTIFIER>";

        //Volcano - USGS Observatories
        const String m_sURL_Info_USGS_AlaskaVolcanoObservatory = "http://www.avo.alaska.edu/";
        /// <summary>
        /// These observatory links are fixed informational addresses with no tokens.
        /// </summary>
        const String m_sURL_Info_USGS_CaliforniaVolcanoObservatory = "https://volcanoes.usgs.gov/observatories/calvo/";
        const String m_sURL_Info_USGS_CascadesVolcanoObservatory = "https://volcanoes.usgs.gov/observatories/cvo/";
        const String m_sURL_Info_USGS_HawaiianVolcanoObservatory = "https://volcanoes.usgs.gov/observatories/hvo/";
        const String m_sURL_Info_USGS_NorthernMarianaIslandsObservatory = "https://volcanoes.usgs.gov/nmi/";
        const String m_sURL_Info_USGS_YellowstoneVolcanoObservatory = "https://volcanoes.usgs.gov/observatories/yvo/";

        /// <summary>
        /// The landslide RSS address is fixed and needs no substitution.
        /// </summary>
        const String m_sURL_Landslide_USGS_RSS = "http://www.usgs.gov/hazard_alert/alerts/landslides.rss";
        #endregion
        #region "NWS Agency - Fire URLs - 19"
        //NWS Agency - Fires
        const String m_sURL_Fire_NIFC_Base = "http://www.nifc.gov/fireInfo/";
        /// <summary>
        /// The NIFC news and preparedness pages are fixed HTML addresses.
        /// </summary>
        const String m_sURL_Fire_NIFC_NationalFireNews_HTML = "http://www.nifc.gov/fireInfo/nfn.htm";
        const String m_sURL_Fire_NIFC_NationalPreparednessLevel_HTML = "http://www.nifc.gov/fireInfo/fireinfo_prepLevels.html";
        //CalFire - Fires
        const String m_sURL_Fire_CalFire_Base = "http://www.fire.ca.gov/";
        /// <summary>
        /// The CalFire Google Earth address is a complete fixed query string. None of its
        /// parameters are token placeholders.
        /// </summary>
        const String m_sURL_Fire_CalFire_Data_Base = "http://cdfdata.fire.ca.gov/";
        const String m_sURL_Fire_CalFire_RSS = "http://cdfdata.fire.ca.gov/incidents/rss.xml";
        const String m_sURL_Fire_CalFire_GoogleEarth_KML = "https://maps.google.com/maps/ms?ie=UTF8&hl=en&source=embed&authuser=0&msa=0&output=kml&msid=208523333872813891131.0004c02beb4f2788337d0";
        //NOAA InciWeb - Fires
        const String m_sURL_FireOther_InciWeb_Base = "https://inciweb.nwcg.gov/";
        /// <summary>
        /// The InciWeb map template needs &lt;INCIDENT_NUMBER&gt;. The RSS address next to it is
        /// fixed.
        /// </summary>
        const String m_sURL_FireOther_InciWeb_RSS = "https://inciweb.nwcg.gov/feeds/rss/incidents/";
        const String m_sURL_FireOther_InciWeb_Map_HTML = "https://inciweb.nwcg.gov/incident/maps/<INCIDENT_NUMBER>/";
        //USFS - Fires
        const String m_sURL_Fire_USFS_Base = "https://fsapps.nwcg.gov/afm/";
        /// <summary>
        /// The token &lt;YEAR-MONTH-DAY&gt; contains hyphens as part of its own name, so a Replace
        /// call must use that exact text including the hyphens.
        /// </summary>
        const String m_sURL_Fire_USFS_RemoteSensingApplicationsCenter_NationalMap_Image = "https://fsapps.nwcg.gov/afm/data/lg_fire/lg_fire_nifc_<YEAR-MONTH-DAY>.png";
        /// <summary>
        /// &lt;MAP_TYPE&gt; appears in both this image template and the legend template after it,
        /// so one map type value fills both. This template also needs &lt;DATE_TIME_STAMP&gt;.
        /// </summary>
        const String m_sURL_Fire_USFS_ActiveFireMap_MODIS = "https://fsapps.nwcg.gov/afm/data/last12/last12_<DATE_TIME_STAMP>_<MAP_TYPE>_pts.png";
        const String m_sURL_Fire_USFS_ActiveFireMap_Legend = "https://fsapps.nwcg.gov/afm/data/last12/images/<MAP_TYPE>_legend.png";
        /// <summary>
        /// Takes &lt;AREA_NAME&gt; and points at a .kmz file, which is a zip archive rather than
        /// plain KML.
        /// </summary>
        const String m_sURL_Fire_USFS_GoogleEarth_ActiveFiresDetected = "https://fsapps.nwcg.gov/afm/data/kml/<AREA_NAME>.kmz";
        //GeoMAC - Fires
        const String m_sURL_Fire_GeoMAC_Base = "https://www.geomac.gov/";
        /// <summary>
        /// Among the GeoMAC addresses, only the fire perimeter image takes a token,
        /// &lt;IMAGE_FILE&gt;. The viewer, RSS, map-images page and KML list are fixed.
        /// </summary>
        const String m_sURL_Fire_GeoMAC_Viewer = "https://www.geomac.gov/viewer/viewer.shtml";
        const String m_sURL_Fire_GeoMAC_RSS = "https://www.geomac.gov/DynContent/georss/nifc_large_firesW3C.xml";
        const String m_sURL_Fire_GeoMAC_Map_Images_HTML = "https://www.geomac.gov/DynContent/current_perims/perims.shtml";
        const String m_sURL_Fire_GeoMAC_GoogleEarth_KMLS_HTML = "https://www.geomac.gov/GeoMACKML/getKML.aspx";
        const String m_sURL_Fire_GeoMAC_FirePerimeter_Map_Image = "https://www.geomac.gov/DynContent/current_perims/<IMAGE_FILE>";
        //USGS RMGSC - Fires
        const String m_sURL_Fire_USGS_RMGSC_Base = "http://rmgsc.cr.usgs.gov/";
        /// <summary>
        /// The active perimeters KML is fixed. The per-file template after it needs
        /// &lt;KML_FILE&gt;, the file name to request.
        /// </summary>
        const String m_sURL_Fire_GeoMAC_GoogleEarth_KMLS = "http://rmgsc.cr.usgs.gov/outgoing/GeoMAC/ActiveFirePerimeters.kml";
        const String m_sURL_Fire_GeoMAC_GoogleEarth_KML = "http://rmgsc.cr.usgs.gov/outgoing/GeoMAC/current_year_fire_data/KMLS/<KML_FILE>";
        #endregion
        #region "National Weather Service - URLs - 52"
        //National Weather Service - (Sponsors)
        //Smithsonian Global Volcano Program - Volcanoes
        const String m_sURL_Volcano_SmithsonianGVP_Base = "http://www.volcano.si.edu/";
        /// <summary>
        /// The volcano page template takes &lt;VOLCANO_NUMBER&gt; and the image template takes
        /// &lt;IMAGE_FILE&gt;. The names list and weekly report addresses are fixed.
        /// </summary>
        const String m_sURL_Volcano_SmithsonianGVP_NamesList_KML = "http://www.volcano.si.edu/ge/GVPWorldVolcanoes-List.kmz";
        const String m_sURL_Volcano_SmithsonianGVP_NamesList_HTML = "http://www.volcano.si.edu/list_volcano_holocene.cfm";
        const String m_sURL_Volcano_SmithsonianGVP_WeeklyReport_RSS = "http://www.volcano.si.edu/news/WeeklyVolcanoRSS.xml";
        const String m_sURL_Volcano_SmithsonianGVP_Volcano_Page = "http://www.volcano.si.edu/volcano.cfm?vn=<VOLCANO_NUMBER>";
        const String m_sURL_Volcano_SmithsonianGVP_Volcano_Image = "http://www.volcano.si.edu/Photos/full/<IMAGE_FILE>";
        //West Coast of Alaska Tsunami Warning Center
        const String m_sURL_Tsunami_WCATWC_Base = "http://wcatwc.arh.noaa.gov/";
        /// <summary>
        /// The newest-event address points at an XML file, while the previous-events address is the
        /// site's root page.
        /// </summary>
        const String m_sURL_Tsumani_WCATWC_Event_Newest_XML = "http://wcatwc.arh.noaa.gov/events/xml/PAAQCAP.xml";
        const String m_sURL_Tsunami_WCATWC_Events_Previous_HTML = "http://wcatwc.arh.noaa.gov/";
        //Pacific Tsunami Warning Center - Tsunamis
        const String m_sURL_Tsunami_PTWC_Base = "http://ptwc.weather.gov/";
        /// <summary>
        /// Four regional tsunami RSS feeds are fixed. The two event origin image templates take
        /// &lt;REGION_ID&gt; and &lt;TSUNAMI_EVENT_ID&gt; respectively.
        /// </summary>
        const String m_sURL_Tsunami_PTWC_PacificOcean_RSS = "http://ptwc.weather.gov/feeds/ptwc_rss_pacific.xml";
        const String m_sURL_Tsunami_PTWC_Hawaii_RSS = "http://ptwc.weather.gov/feeds/ptwc_rss_hawaii.xml";
        const String m_sURL_Tsunami_PTWC_IndianOcean_RSS = "http://ptwc.weather.gov/feeds/ptwc_rss_indian.xml";
        const String m_sURL_Tsunami_PTWC_Caribbean_RSS = "http://ptwc.weather.gov/feeds/ptwc_rss_caribe.xml";
        const String m_sURL_Tsunami_PTWC_EventOrigin_WideView_Image = "http://ptwc.weather.gov/ptwc/images/n<REGION_ID>_map.jpg";
        const String m_sURL_Tsunami_PTWC_EventOrigin_CloseView_Image = "http://ptwc.weather.gov/ptwc/eventmaps/<TSUNAMI_EVENT_ID>.jpg";
        //National Hurricane Center
        const String m_sURL_Tropical_NHC_Base = "http://www.nhc.noaa.gov/";
        /// <summary>
        /// The North Atlantic and Eastern Pacific RSS feeds and outlook images are all fixed
        /// addresses.
        /// </summary>
        const String m_sURL_Tropical_NHC_NorthAtlantic_RSS = "http://www.nhc.noaa.gov/index-at.xml";
        const String m_sURL_Tropical_NHC_EasternPacific_RSS = "http://www.nhc.noaa.gov/index-ep.xml";
        const String m_sURL_Tropical_NHC_NorthAtlantic_Outlook_Map_Image = "http://www.nhc.noaa.gov/xgtwo/two_atl_0d0.png";
        const String m_sURL_Tropical_NHC_EasternPacific_Outlook_Map_Image = "http://www.nhc.noaa.gov/xgtwo/two_pac_0d0.png";
        //Central Pacific Hurricane Center
        const String m_sURL_Tropical_CPHC_Base = "http://www.prh.noaa.gov/cphc/";
        /// <summary>
        /// The Central Pacific feed and outlook image are fixed addresses.
        /// </summary>
        const String m_sURL_Tropical_CPHC_CentralPacific_RSS = "http://www.prh.noaa.gov/cphc/index-cp.xml";
        const String m_sURL_Tropical_CPHC_CentralPacific_Outlook_Map_Image = "http://www.prh.noaa.gov/cphc/xgtwo/two_cpac_0d0.png";
        //Joint Typhoon Warning Center
        const String m_sURL_Tropical_JTWC_Base = "http://www.metoc.navy.mil/jtwc/jtwc.html";
        //Cooperative Institute for Meteorological Satellite Studies - Satellite Images
        const String m_sURL_Tropical_CIMSS_Base = "http://tropic.ssec.wisc.edu/";
        /// <summary>
        /// The satellite image addresses for each basin are fixed and need no substitution.
        /// </summary>
        const String m_sURL_Tropical_CIMSS_NorthAtlantic_Image = "http://tropic.ssec.wisc.edu/real-time/atlantic/images/xxirg8bbm.jpg";
        const String m_sURL_Tropical_CIMSS_EasternAtlanticAfrica_Image = "http://tropic.ssec.wisc.edu/real-time/europe/images/xxirm7bbm.jpg";
        const String m_sURL_Tropical_CIMSS_NortheastPacific_Image = "http://tropic.ssec.wisc.edu/real-time/eastpac/images/xxirg9bbm.jpg";
        const String m_sURL_Tropical_CIMSS_GlobalMosaic_Image = "http://tropic.ssec.wisc.edu/real-time/westpac/images/xxirgmsbbm.jpg";
        const String m_sURL_Tropical_CIMSS_NorthwestPacific_Image = "http://tropic.ssec.wisc.edu/real-time/westpac/images/xxirgmsbbm.jpg";
        const String m_sURL_Tropical_CIMSS_EasternAustralia_Image = "http://tropic.ssec.wisc.edu/real-time/austeast/images/xxirgmsbbm.jpg";
        const String m_sURL_Tropical_CIMSS_WesternAustralia_Image = "http://tropic.ssec.wisc.edu/real-time/austwest/images/xxirgmsbbm.jpg";
        const String m_sURL_Tropical_CIMSS_SoutheastPacific_Image = "http://tropic.ssec.wisc.edu/real-time/seastpac/images/xxirg10sbbm.jpg";
        const String m_sURL_Tropical_CIMSS_IndianOcean_Image = "http://tropic.ssec.wisc.edu/real-time/indian/images/xxirm5bbm.jpg";
        //NWS - Storm Prediction Center - Severe Weather
        const String m_sURL_StormPredictionCenter_Base = "http://www.spc.noaa.gov/";
        /// <summary>
        /// &lt;SPC_NUMBER&gt; is used by the watch probabilities text, the watch map image and the
        /// watch radar image, so one watch number builds all three URLs.
        /// </summary>
        const String m_sURL_SevereWeather_SPC_Current_Watches_RSS = "http://www.spc.noaa.gov/products/spcwwrss.xml";
        const String m_sURL_SevereWeather_SPC_Current_Watches_PDS_RSS = "http://www.spc.noaa.gov/products/spcpdswwrss.xml";
        const String m_sURL_SevereWeather_SPC_Current_Watches_Probabilities_TEXT = "http://www.spc.noaa.gov/products/watch/wwp<SPC_NUMBER>.txt";
        /// <summary>
        /// Storm reports come in two forms here, a CSV text file and an HTML page, both at fixed
        /// addresses.
        /// </summary>
        const String m_sURL_SevereWeather_SPC_StormReports_Text = "http://www.spc.noaa.gov/climo/reports/today_filtered.csv";
        const String m_sURL_SevereWeather_SPC_StormReports_HTML = "http://www.spc.noaa.gov/climo/reports/today.html";
        const String m_sURL_SevereWeather_SPC_Outlook_Day1_HTML = "http://www.spc.noaa.gov/products/outlook/day1otlk.html";
        const String m_sURL_SevereWeather_SPC_Outlook_Day2_HTML = "http://www.spc.noaa.gov/products/outlook/day2otlk.html";
        const String m_sURL_SevereWeather_SPC_Outlook_Day3_HTML = "http://www.spc.noaa.gov/products/outlook/day3otlk.html";
        const String m_sURL_SevereWeather_SPC_Outlook_Extended_HTML = "http://www.spc.noaa.gov/products/exper/day4-8/";
        const String m_sURL_Fire_SPC_Outlook_Day1_HTML = "http://www.spc.noaa.gov/products/fire_wx/fwdy1.html";
        const String m_sURL_Fire_SPC_Outlook_Day2_HTML = "http://www.spc.noaa.gov/products/fire_wx/fwdy2.html";
        const String m_sURL_Fire_SPC_Outlook_Extended_HTML = "http://www.spc.noaa.gov/products/exper/fire_wx/";

        const String m_sURL_SevereWeather_SPC_Watch_Map_Image = "http://www.spc.noaa.gov/products/watch/ww<SPC_NUMBER>_warnings.gif";
        const String m_sURL_SevereWeather_SPC_Watch_Radar_Image = "http://www.spc.noaa.gov/products/watch/ww<SPC_NUMBER>_radar_big.gif";
        const String m_sURL_SevereWeather_SPC_StormReports_Image = "http://www.spc.noaa.gov/climo/reports/today_filtered.gif";
        /// <summary>
        /// The Day 1 thunderstorm, tornado, wind and hail images and the Day 2 and Day 3 images
        /// each need &lt;TIME_STAMP&gt;. Three separate timestamp strings, one per outlook day, are
        /// declared among the data fields.
        /// </summary>
        const String m_sURL_SevereWeather_SPC_Outlook_Day1_Thunderstorm_Image = "http://www.spc.noaa.gov/products/outlook/day1otlk_<TIME_STAMP>.gif";
        const String m_sURL_SevereWeather_SPC_Outlook_Day1_Tornado_Image = "http://www.spc.noaa.gov/products/outlook/day1probotlk_<TIME_STAMP>_torn.gif";
        const String m_sURL_SevereWeather_SPC_Outlook_Day1_Wind_Image = "http://www.spc.noaa.gov/products/outlook/day1probotlk_<TIME_STAMP>_wind.gif";
        const String m_sURL_SevereWeather_SPC_Outlook_Day1_Hail_Image = "http://www.spc.noaa.gov/products/outlook/day1probotlk_<TIME_STAMP>_hail.gif";
        const String m_sURL_SevereWeather_SPC_Outlook_Day2_Image = "http://www.spc.noaa.gov/products/outlook/day2otlk_<TIME_STAMP>.gif";
        const String m_sURL_SevereWeather_SPC_Outlook_Day3_Image = "http://www.spc.noaa.gov/products/outlook/day3otlk_<TIME_STAMP>.gif";
        /// <summary>
        /// The extended severe outlook image and the three fire outlook images have no tokens.
        /// </summary>
        const String m_sURL_SevereWeather_SPC_Outlook_Extended_Image = "http://www.spc.noaa.gov/products/exper/day4-8/day48prob.gif";
        const String m_sURL_Fire_SPC_Outlook_Day1_Image = "http://www.spc.noaa.gov/products/fire_wx/day1otlk_fire.gif";
        const String m_sURL_Fire_SPC_Outlook_Day2_Image = "http://www.spc.noaa.gov/products/fire_wx/day2otlk_fire.gif";
        const String m_sURL_Fire_SPC_Outlook_Extended_Image = "http://www.spc.noaa.gov/products/exper/fire_wx/imgs/day38otlk_fire.gif";
        //NASA - Satellite Images
        const String m_sURL_Tropical_NASA_GOES_Satellite_Base = "http://goes.gsfc.nasa.gov/";
        /// <summary>
        /// The GOES image and movie addresses for the North Atlantic and Eastern Pacific are fixed.
        /// </summary>
        const String m_sURL_Tropical_NASA_GOES_Satellite_NorthAtlantic_Image = "http://goes.gsfc.nasa.gov/goescolor/goeseast/hurricane2/color_lrg/latest.jpg";
        const String m_sURL_Tropical_NASA_GOES_Satellite_NorthAtlantic_Movie = "http://goes.gsfc.nasa.gov/goescolor/goeseast/hurricane2/movie/latest.mov";
        const String m_sURL_Tropical_NASA_GOES_Satellite_EasternPacific_Image = "http://goes.gsfc.nasa.gov/goescolor/goeswest/pacific2/color_lrg/latest.jpg";
        const String m_sURL_Tropical_NASA_GOES_Satellite_EasternPacific_Movie = "http://goes.gsfc.nasa.gov/goescolor/goeswest/pacific2/movie/latest.mov";
        //NOAA GOES - Satellite Images
        const String m_sURL_Weather_NOAA_GOES_Satellite_Alaska_Image = "http://www.arh.noaa.gov/arhdata/sat/goes/latest/<IMAGE_TYPE_ID>gvf.jpg";
        /// <summary>
        /// The Alaska, Guam, Hawaii and Puerto Rico image templates all take &lt;IMAGE_TYPE_ID&gt;,
        /// placed inside the file name.
        /// </summary>
        const String m_sURL_Weather_NOAA_GOES_Base = "http://www.goes.noaa.gov/";
        const String m_sURL_Weather_NOAA_GOES_Satellite_Guam_Image = "http://www.goes.noaa.gov/guam/GUAM<IMAGE_TYPE_ID>.JPG";
        const String m_sURL_Weather_NOAA_GOES_Satellite_Hawaii_Image = "http://www.goes.noaa.gov/GIFS/HA<IMAGE_TYPE_ID>.JPG";
        const String m_sURL_Weather_NOAA_GOES_Satellite_PuertoRico_VirginIslands_Image = "http://www.goes.noaa.gov/GIFS/PR<IMAGE_TYPE_ID>.JPG";
        //NOAA NESDIS - Satellite Images
        const String m_sURL_Tropical_NOAA_NESDIS_Base = "http://www.ssd.noaa.gov/";
        const String m_sURL_Tropical_NOAA_NESDIS_SSD_HTML = "http://www.ssd.noaa.gov/PS/TROP/floaters.html";
        /// <summary>
        /// &lt;FLOATER_STORM_ID&gt; and &lt;SATELLITE_IMAGE_TYPE&gt; appear in both the still image
        /// template and the loop page template.
        /// </summary>
        const String m_sURL_Tropical_NOAA_NESDIS_Satellite_Image = "http://www.ssd.noaa.gov/PS/TROP/floaters/<FLOATER_STORM_ID>/imagery/<SATELLITE_IMAGE_TYPE>0-lalo.gif";
        const String m_sURL_Tropical_NOAA_NESDIS_Satellite_Loop = "http://www.ssd.noaa.gov/PS/TROP/floaters/<FLOATER_STORM_ID>/flash-<SATELLITE_IMAGE_TYPE>-long.html";
        //NOAA - NNVL
        const String m_sURL_NOAA_NNVL_Base = "https://www.nnvl.noaa.gov/";
        //US Navy - Naval Research Laboratory (NRL) - Satellite Images
        const String m_sURL_Tropical_NRL_Base = "http://www.nrlmry.navy.mil/";
        /// <summary>
        /// The NRL storms page is a fixed address.
        /// </summary>
        const String m_sURL_Tropical_NRL_Storms = "http://www.nrlmry.navy.mil/TC.html";
        #endregion
        #region "Weather Underground - Severe Weather - Images - 2"
        //Weather Underground - (Sponsors)

        const String m_sURL_SevereWeather_WU_Image_NationalMap = "http://icons-ak.wxug.com/data/640x480/2xus_severe.gif";
        /// <summary>
        /// The national severe map and radar animation images are fixed addresses.
        /// </summary>
        const String m_sURL_SevereWeather_WU_Image_NationalRadar = "http://icons.wunderground.com/data/640x480/2xus_rd_anim.gif";
        #endregion
        #region "Weather Underground - URLs - 51"
        //Weather Underground - URLs
        const String m_sURL_Weather_WU_Locations_Global_Search = "http://autocomplete.wunderground.com/aq?query=";
        /// <summary>
        /// The global search constant just above ends in query= with no token, so a search term is
        /// appended rather than substituted and should be URL-encoded first. This template puts
        /// &lt;LATITUDE&gt; and &lt;LONGITUDE&gt; side by side, separated by a comma.
        /// </summary>
        const String m_sURL_Weather_WU_Location_LatLon = "https://www.wunderground.com/cgi-bin/findweather/getForecast?query=<LATITUDE>,<LONGITUDE>";

        /// <summary>
        /// Six tokens must be replaced here. &lt;LOCATION_NAME&gt; lands in a query string, so
        /// spaces or ampersands in a name must be URL-encoded or they will split or truncate the
        /// label parameter. The other parameters, such as delay and noclutter, are fixed text.
        /// </summary>
        const String m_sURL_Weather_WU_Locations_UnitedStates_Image_RadarLocal = "http://radblast.wunderground.com/cgi-bin/radar/WUNIDS_map?station=<RADAR_STATION>&brand=wui&num=<IMAGE_COUNT>&delay=15&type=N0R&frame=0&scale=<ZOOM_LEVEL>&noclutter=1&t=1142185282&lat=<LATITUDE>&lon=<LONGITUDE>&label=<LOCATION_NAME>";
        /// <summary>
        /// The &lt;REGION&gt; token takes a lowercase hyphenated slug followed by
        /// -region-current-radar, the same slug shape as the values in m_sRegionalRadar_Table.
        /// </summary>
        const String m_sURL_Weather_WU_Locations_UnitedStates_Image_RadarRegional = "https://icons.wxug.com/data/weather-maps/radar/united-states/<REGION>-region-current-radar";
        /// <summary>
        /// The image size is fixed at 640 by 480. &lt;LATITUDE&gt;, &lt;LONGITUDE&gt;,
        /// &lt;ZOOM_LEVEL&gt; and &lt;TYPE&gt; must be filled, and &lt;TYPE&gt; follows the literal
        /// prefix sat_.
        /// </summary>
        const String m_sURL_Weather_WU_Locations_Image_Satellite = "http://wublast.wunderground.com/cgi-bin/WUBLAST?lat=<LATITUDE>&lon=<LONGITUDE>&zoom=<ZOOM_LEVEL>&width=640&height=480&key=sat_<TYPE>&basemap=1&gtt=1&num=1&timelabel=1&delay=25&borders=1&theme=WUBLAST_WORLD&extension=jpg";

        /// <summary>
        /// The RSS feed and the outlook and discussion pages are fixed addresses that differ only
        /// by the product code in the file name.
        /// </summary>
        const String m_sURL_Tropical_WU_RSS = "http://rss.wunderground.com/auto/rss_full/tropical/index.xml";
        const String m_sURL_Tropical_WU_Base = "http://www.wunderground.com/tropical/";
        const String m_sURL_Tropical_WU_NHC_TropicalOutlook_NorthAtlantic_HTML = "http://www.wunderground.com/tropical/ABNT20.html";
        const String m_sURL_Tropical_WU_NHC_TropicalDiscussion_NorthAtlantic_HTML = "http://www.wunderground.com/tropical/AXNT20.html";
        const String m_sURL_Tropical_WU_NHC_TropicalOutlook_EasternPacific_HTML = "http://www.wunderground.com/tropical/ABPZ20.html";
        const String m_sURL_Tropical_WU_NHC_TropicalDiscussion_EasternPacific_HTML = "http://www.wunderground.com/tropical/AXPZ20.html";
        const String m_sURL_Tropical_WU_CPHC_TropicalOutlook_CentralPacific_HTML = "http://www.wunderground.com/tropical/ABPA20.html";
        const String m_sURL_Tropical_WU_JTWC_TropicalOutlook_WesternPacific_SouthPacific_HTML = "http://www.wunderground.com/tropical/ABPW10.RAW.html";
        const String m_sURL_Tropical_WU_JTWC_TropicalOutlook_IndianOcean_HTML = "http://www.wunderground.com/tropical/ABIO10.RAW.html";
        //Weather Underground - Tropical Cyclone Report
        const String m_sURL_Tropical_WU_JTWC_TropicalCyclone_PublicAdvisory_HTML = "http://www.wunderground.com/tropical/<TROPICAL_CYCLONE_REPORT_ID>.public.html?text=public";
        /// <summary>
        /// The public advisory and technical discussion templates use the same
        /// &lt;TROPICAL_CYCLONE_REPORT_ID&gt; token and differ only in the text= value.
        /// </summary>
        const String m_sURL_Tropical_WU_JTWC_TropicalCyclone_TechnicalDiscussion_HTML = "http://www.wunderground.com/tropical/<TROPICAL_CYCLONE_REPORT_ID>.public.html?text=disc";
        //Weather Underground - Tropical Cyclone Images
        const String m_sURL_Tropical_WU_Tropical_Image_Base = "http://icons.wunderground.com/data/";
        /// <summary>
        /// The sea temperature image takes &lt;REGION_ID&gt;. The templates after it take
        /// &lt;TROPICAL_CYCLONE_ID&gt; in different file name patterns.
        /// </summary>
        const String m_sURL_Tropical_WU_SeaTemperatures_Image = "http://icons.wunderground.com/data/images/sst_basin/<REGION_ID>_sst_mm.gif";
        const String m_sURL_Tropical_WU_Tracking_Image = "http://icons.wunderground.com/data/images/<TROPICAL_CYCLONE_ID>.gif";
        const String m_sURL_Tropical_WU_ComputerModels_Image = "http://icons.wunderground.com/data/images/<TROPICAL_CYCLONE_ID>_model.gif";
        const String m_sURL_Tropical_WU_Alerts_Image = "http://icons.wunderground.com/data/images/<TROPICAL_CYCLONE_ID>_alerts.gif";
        const String m_sURL_Tropical_WU_Radar_Image = "http://icons.wunderground.com/data/storm_radar/<TROPICAL_CYCLONE_ID>_radar.gif";
        const String m_sURL_Tropical_WU_StormSurge_Image = "http://icons.wunderground.com/data/images/<TROPICAL_CYCLONE_ID>_surge.gif";
        const String m_sURL_Tropical_WU_Winds_TropicalStormForce_Image = "http://icons.wunderground.com/data/images/<TROPICAL_CYCLONE_ID>_windprob34.gif";
        const String m_sURL_Tropical_WU_Winds_Standard_Image = "http://icons.wunderground.com/data/images/<TROPICAL_CYCLONE_ID>_wind.gif";
        /// <summary>
        /// Needs three values, &lt;TROPICAL_BASIN&gt;, &lt;TROPICAL_YEAR&gt; and
        /// &lt;TROPICAL_CYCLONE_ID&gt;. The first two form a directory name joined by an
        /// underscore.
        /// </summary>
        const String m_sURL_Tropical_WU_StormHistory_Image = "http://icons.wunderground.com/data/dhc_archive_charts/<TROPICAL_BASIN>_<TROPICAL_YEAR>_charts/<TROPICAL_CYCLONE_ID>.gif";
        #endregion
        #region "Volcano World - URLs - 2 "
        //Volcano World (Oregon State University) - Volcanoes
        const String m_sURL_Volcano_VolcanoWorld_Base = "http://volcano.oregonstate.edu/";
        /// <summary>
        /// The Volcano World names table is a fixed page address.
        /// </summary>
        const String m_sURL_Volcano_VolcanoWorld_NamesList_HTML = "http://volcano.oregonstate.edu/volcano_table";
        #endregion
        #region "EarthTools - URLs - 2"
        //EarthTools - URLs
        const String m_sURL_EarthTools_Base = "http://www.earthtools.org/";
        /// <summary>
        /// Takes &lt;LATITUDE&gt; and &lt;LONGITUDE&gt; as two path segments rather than query
        /// parameters.
        /// </summary>
        const String m_sURL_EarthTools_WebService_TimeZoneOffset = "http://www.earthtools.org/timezone/<LATITUDE>/<LONGITUDE>";
        #endregion
        #region "Info URLs - 16"
        //Info URLs
        const String m_sURL_Info_CIMSS = "http://tropic.ssec.wisc.edu/";
        /// <summary>
        /// The informational links are fixed addresses with no tokens.
        /// </summary>
        const String m_sURL_Info_JointTyphoonWarningCenter = "http://www.metoc.navy.mil/jtwc/jtwc.html";
        const String m_sURL_Info_NationalInteragencyFireCenter = "http://www.nifc.gov/";
        const String m_sURL_Info_NationalWeatherService = "http://www.nws.noaa.gov/";
        const String m_sURL_Info_NOAA_NNVL = "https://www.nnvl.noaa.gov/";
        const String m_sURL_Info_NOAA_NESDIS = "http://www.nesdis.noaa.gov/";
        const String m_sURL_Info_NWS_CentralPacificHurricaneCenter = "http://www.prh.noaa.gov/cphc/";
        const String m_sURL_Info_NWS_NationalHurricaneCenter = "http://www.nhc.noaa.gov";
        const String m_sURL_Info_NWS_PacificTsunamiWarningCenter = "http://ptwc.weather.gov/";
        const String m_sURL_Info_NWS_StormPredictionCenter = "http://www.spc.noaa.gov/";
        const String m_sURL_Info_NWS_WestCoastAlaskaTsunamiWarningCenter = "http://wcatwc.arh.noaa.gov/";
        const String m_sURL_Info_UnitedStates_ForestService = "http://www.fs.fed.us/";
        const String m_sURL_Info_UnitedStates_GeologicalSurvey = "http://www.usgs.gov/";
        const String m_sURL_Info_UnitedStates_NationalParkService = "http://www.nps.gov/";
        const String m_sURL_Info_USGS_EarthquakeHazardsProgram = "http://earthquake.usgs.gov/";
        const String m_sURL_Info_USGS_LandslideHazardsProgram = "http://landslides.usgs.gov/";
        const String m_sURL_Info_USGS_VolcanoHazardsProgram = "https://volcanoes.usgs.gov/";
        const String m_sURL_Info_WeatherUnderground = "http://www.wunderground.com/";
        #endregion

        #endregion

        #region "Location Variables"
        /// <summary>
        /// Both night flags start false until assigned.
        /// </summary>
        static private Boolean m_bLocation_Global_IsNight;
        static private Boolean m_bLocation_UnitedStates_IsNight;
        
        /// <summary>
        /// Location details, including latitude, longitude and elevation, are stored as strings.
        /// Any numeric use needs parsing, and Double.Parse without an explicit culture follows the
        /// current culture's decimal separator.
        /// </summary>
        static private String m_sLocation_Global_LocationName;
        static private String m_sLocation_Global_PlaceName;
        static private String m_sLocation_Global_CountryName;
        static private String m_sLocation_Global_TimeZone;
        static private String m_sLocation_Global_Latitude;
        static private String m_sLocation_Global_Longitude;
        static private String m_sLocation_Global_Elevation;
        static private String m_sLocation_Global_LocationID;
        static private String m_sLocation_UnitedStates_LocationName;
        static private String m_sLocation_UnitedStates_PlaceName;
        /// <summary>
        /// The United States location fields all start null and cover locality, state, time zone,
        /// coordinates, weather office, weather zone and radar station.
        /// </summary>
        static private String m_sLocation_UnitedStates_LocalityFIPS;
        static private String m_sLocation_UnitedStates_LocalityName;
        static private String m_sLocation_UnitedStates_StateCode;
        static private String m_sLocation_UnitedStates_StateName;
        static private String m_sLocation_UnitedStates_TimeZone;
        static private String m_sLocation_UnitedStates_Latitude;
        static private String m_sLocation_UnitedStates_Longitude;
        static private String m_sLocation_UnitedStates_Elevation;
        static private String m_sLocation_UnitedStates_WeatherOfficeCode;
        static private String m_sLocation_UnitedStates_WeatherOfficeLocation;
        static private String m_sLocation_UnitedStates_WeatherZoneCode;
        static private String m_sLocation_UnitedStates_WeatherZoneName;
        static private String m_sLocation_UnitedStates_RadarStationCode;
        static private String m_sLocation_UnitedStates_RadarStationLocation;
        #endregion
        #region "Collection of Information that Forms the Overview/Axis"

        /// <summary>
        /// System.Drawing.Image implements IDisposable and holds unmanaged resources. Code that
        /// replaces this reference is responsible for disposing the image it displaces.
        /// </summary>
        static private System.Drawing.Image m_oData_Weather_AlertsMap_Image;
        /// <summary>
        /// Starts false, so the alerts map reads as unavailable until an image is assigned.
        /// </summary>
        static private Boolean m_bData_Weather_AlertsMap_ImageAvailable;
        /// <summary>
        /// The global and United States hazard levels use distinct Program enum types, and each
        /// starts at its zero-valued member.
        /// </summary>
        static private Program.enumAlertLevel_MostSignificant m_iApplication_MostSignificant_AlertLevel;

        static private Program.enumAlertLevel_Tsunami m_iData_Global_Tsunami_AlertLevel;
        static private Program.enumAlertLevel_Earthquake m_iData_Global_Earthquake_AlertLevel;
        static private Program.enumAlertLevel_Volcano_Global m_iData_Global_Volcano_AlertLevel;
        static private Program.enumAlertLevel_TropicalCyclone m_iData_Global_Tropical_Cyclone_AlertLevel;

        static private Program.enumAlertLevel_SevereWeatherWatch m_iData_UnitedStates_SevereWeather_AlertLevel;
        static private Program.enumAlertLevel_Volcano_UnitedStates m_iData_UnitedStates_Volcano_AlertLevel;
        static private Program.enumAlertLevel_Landslide m_iData_UnitedStates_Landslide_AlertLevel;

        /// <summary>
        /// Weather, earthquake and fire/other levels are plain Int32 values rather than enums, so
        /// any range they follow is not enforced by a type.
        /// </summary>
        static private Int32 m_iData_Weather_AlertLevel;
        static private Int32 m_iData_Earthquake_AlertLevel;
        static private Int32 m_iData_FireOther_AlertLevel;

        /// <summary>
        /// All the count fields start at zero until assigned.
        /// </summary>
        static private Int32 m_iApplication_ActiveAlerts_Count;

        static private Int32 m_iData_Global_Tsunami_Count;
        static private Int32 m_iData_Global_Earthquake_Count;
        static private Int32 m_iData_Global_Volcano_Count;
        static private Int32 m_iData_Global_Tropical_Cyclone_Count;
        static private Int32 m_iData_UnitedStates_SevereWeather_Count;
        static private Int32 m_iData_UnitedStates_Volcano_Count;
        static private Int32 m_iData_UnitedStates_Landslide_Count;
        static private Int32 m_iData_Weather_Count;
        static private Int32 m_iData_Earthquake_Count;
        static private Int32 m_iData_FireOther_Count;

        /// <summary>
        /// The hazard summary text fields start null.
        /// </summary>
        static private String m_sData_Global_Earthquake;
        static private String m_sData_Global_Tsunami;
        static private String m_sData_Global_Volcano;
        static private String m_sData_Global_Tropical_Cyclone;
        static private String m_sData_Global_Tropical_WeatherOutlook;
        static private String m_sData_UnitedStates_SevereWeather_Watch;
        static private String m_sData_UnitedStates_SevereWeather_StormReport;
        static private String m_sData_UnitedStates_SevereWeather_Outlook;
        /// <summary>
        /// The three SPC outlook timestamp strings sit beside the &lt;TIME_STAMP&gt; image
        /// templates, one string per outlook day.
        /// </summary>
        static private String m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp;
        static private String m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day2_Maps_TimeStamp;
        static private String m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day3_Maps_TimeStamp;
        static private String m_sData_UnitedStates_Volcano;
        static private String m_sData_UnitedStates_Fire_NIFC_Overview;
        /// <summary>
        /// The USFS overview map date stamp and the active fire maps date-time stamp are kept
        /// apart, matching the two separate date tokens in the USFS templates.
        /// </summary>
        static private String m_sData_UnitedStates_Fire_USFS_OverviewMap_DateStamp;
        static private String m_sData_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp;
        static private String m_sData_UnitedStates_Fire_SPC_WeatherOutlook;
        static private String m_sData_UnitedStates_Landslide;
        static private String m_sData_UnitedStates_NWS_AlertNamesAlertColors;
        static private String m_sData_Alerts_Active_Names;

        /// <summary>
        /// The local weather text fields are all strings that start null, including the forecast
        /// summary parts.
        /// </summary>
        static private String m_sData_Weather_Alert;
        static private String m_sData_Weather_AlertsMap_ImageLegend;
        static private String m_sData_Weather_WeatherUnderground_URL;
        static private String m_sData_Weather_CurrentConditions;
        static private String m_sData_Weather_Forecast;
        static private String m_sData_Weather_Forecast_Summary_Days;
        static private String m_sData_Weather_Forecast_Summary_IconFilenames;
        static private String m_sData_Weather_Forecast_Summary_ForecastBites;
        static private String m_sData_Weather_Forecast_Summary_HighLowTemps;
        static private String m_sData_Weather_Forecast_AreaForecastDiscussion;
        static private String m_sData_Weather_Forecast_HazardousWeatherOutlook;

        /// <summary>
        /// Start null, like the other summary strings.
        /// </summary>
        static private String m_sData_Earthquake;
        static private String m_sData_FireOther;
        #endregion

        /// <summary>
        /// A single shared Random instance. Creating fresh instances in quick succession can
        /// produce repeated sequences, because the parameterless constructor seeds from the clock
        /// on .NET Framework, and reusing one instance sidesteps that.
        /// </summary>
        static private Random random = new Random();
    }
}
