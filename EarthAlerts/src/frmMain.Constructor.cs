/*
 * Sets up the main window's starting state. Fields hold the window's timers, fixed panel points
 * and sizes, a colour palette, the remembered position on every screen, and empty strings for
 * location and report data. After InitializeComponent, the constructor attaches each timer's
 * Elapsed handler and interval, and enables only the alert-list and maintenance timers. It then
 * fills the tree image list, gives nodes icons by key, tags every navigation link with the enum
 * value it stands for, fills long help labels, loads pictures from embedded resources and writes
 * the version text. It ends by creating the notification window, subscribing to its clicks and
 * hiding it. Any exception after InitializeComponent goes to one shared error handler, and the
 * remaining setup is skipped.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace EarthAlerts
{
	public partial class frmMain : Form
	{
		// Define application-level variables, arrays and objects
		private ActiveAlerts m_oActiveAlerts = new ActiveAlerts();

		/// <summary>
		/// Timer_Main runs every 500 ms once it is enabled, and the constructor leaves it stopped.
		/// Like every System.Timers.Timer here, it raises Elapsed on a thread-pool thread because
		/// no SynchronizingObject is set. A handler that touches controls therefore has to marshal
		/// back to the UI thread.
		/// </summary>
		private System.Timers.Timer Timer_Main = new System.Timers.Timer();

		/// <summary>
		/// This timer runs every 50 ms and starts disabled. The short interval lets a tree-node
		/// click be handled just after the click event returns, not inside it.
		/// </summary>
		private System.Timers.Timer Timer_TreeViewNodeClick = new System.Timers.Timer();

		/// <summary>
		/// This timer checks the connection once a minute (60000 ms). It starts disabled, so
		/// nothing is checked until other code enables it.
		/// </summary>
		private System.Timers.Timer Timer_CheckInternetConnection = new System.Timers.Timer();

		/// <summary>
		/// This timer refreshes the primary location's current conditions every 12 minutes (720000
		/// ms). It starts disabled.
		/// </summary>
		private System.Timers.Timer Timer_UpdateCurrentConditions_PrimaryLocation = new System.Timers.Timer();

		/// <summary>
		/// This timer is one of only two enabled in the constructor. It fires every 8 seconds (8000
		/// ms) from the moment the form is built, even before any update has run.
		/// </summary>
		private System.Timers.Timer Timer_ActiveAlertsListWindow = new System.Timers.Timer();

		/// <summary>
		/// This timer fires once every 24 hours (86400000 ms = 24 × 60 × 60 × 1000). It is enabled
		/// in the constructor, so the first maintenance pass comes a day after start-up, not at
		/// start-up.
		/// </summary>
		private System.Timers.Timer Timer_PerformMaintenance = new System.Timers.Timer();

		/// <summary>
		/// None of the five sound timers is given an Interval, so each keeps the
		/// System.Timers.Timer default of 100 ms until other code sets one. All five start
		/// disabled.
		/// </summary>
		private System.Timers.Timer Timer_PlaySound_Tsunami = new System.Timers.Timer();

		/// <summary>
		/// Its Elapsed handler, Timer_PlaySound_Earthquake_Elapsed, is attached in the constructor.
		/// AutoReset keeps its default of true, so once some code enables this timer the handler
		/// runs again after every interval until the timer is disabled, not just once.
		/// </summary>
		private System.Timers.Timer Timer_PlaySound_Earthquake = new System.Timers.Timer();

		/// <summary>
		/// Each hazard has its own sound timer object. Enabling or disabling the volcano timer has
		/// no effect on the tsunami, earthquake, tornado or weather timers.
		/// </summary>
		private System.Timers.Timer Timer_PlaySound_Volcano = new System.Timers.Timer();

		/// <summary>
		/// The tornado and weather timers are separate objects with separate handlers. Both can run
		/// at the same time, and each can be given its own interval.
		/// </summary>
		private System.Timers.Timer Timer_PlaySound_Tornado = new System.Timers.Timer();

		/// <summary>
		/// The constructor sets only Elapsed and Enabled on this and the other sound timers.
		/// Whatever code enables one of them must also set its Interval if the library default is
		/// not the spacing it wants.
		/// </summary>
		private System.Timers.Timer Timer_PlaySound_Weather = new System.Timers.Timer();

		/// <summary>
		/// The Point and Size fields below are fixed client coordinates for placing content panels.
		/// Each hazard screen has its own vertical offset because its options area above the
		/// content has a different height.
		/// </summary>
		private Point m_oLocation_Content_OptionsDetails = new Point(5, 17);

		/// <summary>
		/// The general report and image point sits at y = 195. That is 178 pixels below the
		/// options-details point at y = 17 (195 − 17).
		/// </summary>
		private Point m_oLocation_Content_ReportsImages = new Point(5, 195);

		/// <summary>
		/// The earthquake reports start at y = 200, five pixels lower than the general offset of
		/// 195.
		/// </summary>
		private Point m_oLocation_Content_ReportsImages_Earthquake = new Point(5, 200);

		/// <summary>
		/// The four screens in its name share this one point. At y = 155 it is the highest report
		/// offset, 40 pixels above the general 195.
		/// </summary>
		private Point m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire = new Point(5, 155);

		/// <summary>
		/// The tropical point is the lowest, at y = 205. With the 460-pixel tropical height below,
		/// its panel ends at 205 + 460 = 665.
		/// </summary>
		private Point m_oLocation_Content_ReportsImages_Tropical = new Point(5, 205);

		/// <summary>
		/// Weather alerts and weather images use different points, 165 and 175. Switching between
		/// the two kinds of weather content moves the panel by ten pixels.
		/// </summary>
		private Point m_oLocation_Content_ReportsImages_Weather_Alerts = new Point(5, 165);

		/// <summary>
		/// Weather images start at y = 175, still 20 pixels above the general report point of 195.
		/// </summary>
		private Point m_oLocation_Content_ReportsImages_Weather_Images = new Point(5, 175);

		/// <summary>
		/// Every content size is 695 pixels wide. Only the height changes with the screen.
		/// </summary>
		private Size m_oSize_Content_GroupBox_Activities = new Size(695, 85);

		/// <summary>
		/// At the general point (y = 195), this 470-pixel height puts the bottom edge at 195 + 470
		/// = 665, the same edge the tropical point and height reach.
		/// </summary>
		private Size m_oSize_Content_ReportsImages = new Size(695, 470);

		/// <summary>
		/// Severe weather content is 485 pixels tall, 15 more than the general 470.
		/// </summary>
		private Size m_oSize_Content_ReportsImages_SevereWeather = new Size(695, 485);

		/// <summary>
		/// This is the tallest content height, 510. Its name matches the highest point, y = 155,
		/// and together they again end at 155 + 510 = 665, so the taller panel sits higher and
		/// keeps the same bottom edge.
		/// </summary>
		private Size m_oSize_Content_Reports_TsunamiVolcanoLandslideFire = new Size(695, 510);

		/// <summary>
		/// The tropical height is ten pixels less than the general 470. That offsets the tropical
		/// point being ten pixels lower (205 against 195).
		/// </summary>
		private Size m_oSize_Content_Reports_Tropical = new Size(695, 460);

		/// <summary>
		/// The enabled and disabled colours are black and light gray, used to show whether an item
		/// is active.
		/// </summary>
		private Color m_oColor_Enabled = Color.Black;

		/// <summary>
		/// This is the inactive partner of m_oColor_Enabled. Both are plain named colours, not hex
		/// strings.
		/// </summary>
		private Color m_oColor_Disabled = Color.LightGray;

		/// <summary>
		/// Some colours come from HTML hex strings through ColorTranslator. The rest are named
		/// System.Drawing colours or an explicit ARGB value.
		/// </summary>
		private Color m_oColor_Purple = ColorTranslator.FromHtml("#CD00CD");

		/// <summary>
		/// Each Light field pairs with a stronger colour of the same hue on the line before it:
		/// purple and plum here, then red, yellow and green further down.
		/// </summary>
		private Color m_oColor_PurpleLight = Color.Plum;

		/// <summary>
		/// A light cyan, with no stronger blue field to pair with.
		/// </summary>
		private Color m_oColor_BlueLight = Color.LightCyan;

		/// <summary>
		/// Firebrick is the stronger red. Its light partner on the next field is parsed from hex
		/// instead of being named.
		/// </summary>
		private Color m_oColor_Red = Color.Firebrick;

		/// <summary>
		/// FromHtml ignores the case of hex letters, so the lower-case digits here parse the same
		/// as upper case would.
		/// </summary>
		private Color m_oColor_RedLight = ColorTranslator.FromHtml("#ff8a8a");

		/// <summary>
		/// Dark orange is a named colour and has no Light partner.
		/// </summary>
		private Color m_oColor_Orange = Color.DarkOrange;

		/// <summary>
		/// The yellow group has three shades: this hex yellow, a light named yellow and a darker
		/// gold.
		/// </summary>
		private Color m_oColor_Yellow = ColorTranslator.FromHtml("#FFE600");

		private Color m_oColor_YellowLight = Color.LightGoldenrodYellow;

		private Color m_oColor_YellowDark = Color.Gold;

		/// <summary>
		/// The gray pair mixes a named light gray with a hex dark gray. Both are separate from the
		/// disabled colour, which is LightGray.
		/// </summary>
		private Color m_oColor_GrayLight = Color.Gainsboro;

		private Color m_oColor_GrayDark = ColorTranslator.FromHtml("#3D3D3D");

		/// <summary>
		/// A green parsed from hex. Its light partner on the next field is built with FromArgb
		/// instead.
		/// </summary>
		private Color m_oColor_Green = ColorTranslator.FromHtml("#008000");

		/// <summary>
		/// FromArgb with three arguments gives an opaque colour: alpha 255, with red 192, green
		/// 255, blue 192.
		/// </summary>
		private Color m_oColor_GreenLight = Color.FromArgb(192, 255, 192);

		/// <summary>
		/// The form opens on the Settings screen, and each field below holds the last sub-position
		/// chosen on one screen. These values are what get restored when screen positions are
		/// preserved between visits.
		/// </summary>
		private enumCurrentPosition_Main m_iCurrentPosition_Main = enumCurrentPosition_Main.Settings;

		/// <summary>
		/// The location group starts on United States locations, not Global ones.
		/// </summary>
		private Program.enumAlertGrouping m_iCurrentPosition_Location_Group = Program.enumAlertGrouping.Locations_UnitedStates;

		/// <summary>
		/// The constructor gives the settings links Tags of this same enum type, so a Tag read from
		/// one of them can be cast straight to this field's type.
		/// </summary>
		private enumCurrentPosition_Screen_Settings m_iCurrentPosition_Screen_Settings = enumCurrentPosition_Screen_Settings.Application;

		/// <summary>
		/// Global earthquake details start on Report, the same value carried by the Tag of
		/// linkContent_Global_Earthquake_Detail_Report.
		/// </summary>
		private enumCurrentPosition_Global_Earthquake_Details m_iCurrentPosition_Global_Earthquake_Detail = enumCurrentPosition_Global_Earthquake_Details.Report;

		/// <summary>
		/// Starts on MostRecent, one of the six Global earthquake option values tagged onto links
		/// in the constructor.
		/// </summary>
		private enumCurrentPosition_Global_Earthquake_Options m_iCurrentPosition_Global_Earthquake_Option = enumCurrentPosition_Global_Earthquake_Options.MostRecent;

		/// <summary>
		/// Tsunami details start on the report, not on one of the four numbered images.
		/// </summary>
		private enumCurrentPosition_Global_Tsunami_Details m_iCurrentPosition_Global_Tsunami_Detail = enumCurrentPosition_Global_Tsunami_Details.Report;

		private enumCurrentPosition_Global_Volcano_Details m_iCurrentPosition_Global_Volcano_Detail = enumCurrentPosition_Global_Volcano_Details.Report;

		/// <summary>
		/// The tropical section has its own screen choice, separate option and detail fields for
		/// the outlook view, and a detail field for cyclones. This field picks which of those views
		/// opens.
		/// </summary>
		private enumCurrentPosition_Global_Tropical_Screen m_iCurrentPosition_Global_Tropical_Screen = enumCurrentPosition_Global_Tropical_Screen.TropicalWeatherOutlook;

		/// <summary>
		/// The outlook option starts on the North Atlantic basin, the first of the six basin values
		/// tagged onto links in the constructor.
		/// </summary>
		private enumCurrentPosition_Global_Tropical_WeatherOutlook_Options m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.NorthAtlantic;

		/// <summary>
		/// Outlook details start on the first report, Report1_Outlook, not on one of the map,
		/// satellite or invest images.
		/// </summary>
		private enumCurrentPosition_Global_Tropical_WeatherOutlook_Details m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Report1_Outlook;

		/// <summary>
		/// This is the only detail position that starts as Unassigned. The other screens start on a
		/// concrete report or image.
		/// </summary>
		private enumCurrentPosition_Global_Tropical_Cyclone_Details m_iCurrentPosition_Global_Tropical_Cyclone_Detail = enumCurrentPosition_Global_Tropical_Cyclone_Details.Unassigned;

		/// <summary>
		/// The starting option, Active, is also the value tagged onto the SPC Watches link. That
		/// link and this default therefore refer to the same option.
		/// </summary>
		private enumCurrentPosition_UnitedStates_SevereWeather_Options m_iCurrentPosition_UnitedStates_SevereWeather_Option = enumCurrentPosition_UnitedStates_SevereWeather_Options.Active;

		/// <summary>
		/// Across all the detail fields here, severe weather is the only one that starts on an
		/// image, Image1_Map. The others start on a report, a forecast view or the cyclone's
		/// Unassigned.
		/// </summary>
		private enumCurrentPosition_UnitedStates_SevereWeather_Details m_iCurrentPosition_UnitedStates_SevereWeather_Detail = enumCurrentPosition_UnitedStates_SevereWeather_Details.Image1_Map;

		private enumCurrentPosition_UnitedStates_Volcano_Details m_iCurrentPosition_UnitedStates_Volcano_Detail = enumCurrentPosition_UnitedStates_Volcano_Details.Report;

		/// <summary>
		/// Fire options start on the overview, the first of the three fire option values tagged in
		/// the constructor.
		/// </summary>
		private enumCurrentPosition_UnitedStates_Fire_Options m_iCurrentPosition_UnitedStates_Fire_Option = enumCurrentPosition_UnitedStates_Fire_Options.FireActivityOverview;

		/// <summary>
		/// Fire details use one enum for the report, the map, news and the ten active fire map
		/// views tagged in the constructor. The starting value is Report.
		/// </summary>
		private enumCurrentPosition_UnitedStates_Fire_Details m_iCurrentPosition_UnitedStates_Fire_Detail = enumCurrentPosition_UnitedStates_Fire_Details.Report;

		private enumCurrentPosition_UnitedStates_Landslide_Details m_iCurrentPosition_UnitedStates_Landslide_Detail = enumCurrentPosition_UnitedStates_Landslide_Details.Report;

		/// <summary>
		/// The Global and United States location screens share one details enum and one earthquake
		/// options enum. Each group keeps its own copy of the current position so the two can
		/// differ.
		/// </summary>
		private enumCurrentPosition_Location_Weather_Details m_iCurrentPosition_Location_Global_Weather_Detail = enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast;

		/// <summary>
		/// Global location earthquake details start on Report, like the United States copy further
		/// down.
		/// </summary>
		private enumCurrentPosition_Location_Earthquake_Details m_iCurrentPosition_Location_Global_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.Report;

		/// <summary>
		/// The location earthquake options include distance sorts that the Global earthquake
		/// options do not, eight values against six. Both location groups start on MostRecent.
		/// </summary>
		private enumCurrentPosition_Location_Earthquake_Options m_iCurrentPosition_Location_Global_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.MostRecent;

		private enumCurrentPosition_Location_Weather_Details m_iCurrentPosition_Location_UnitedStates_Weather_Detail = enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast;

		private enumCurrentPosition_Location_Earthquake_Details m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.Report;

		private enumCurrentPosition_Location_Earthquake_Options m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.MostRecent;

		/// <summary>
		/// Only the United States group has a FireOther position. No Global field uses this enum.
		/// </summary>
		private enumCurrentPosition_Location_FireOther_Details m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = enumCurrentPosition_Location_FireOther_Details.Report;

		/// <summary>
		/// The location fields start as empty strings, not null, so they can be concatenated or
		/// compared before any location has been loaded.
		/// </summary>
		private string m_sLocation_Global_LocationName = "";

		private string m_sLocation_Global_PlaceName = "";

		private string m_sLocation_Global_CountryName = "";

		private string m_sLocation_Global_TimeZone = "";

		/// <summary>
		/// Coordinates are stored as text. Code that needs them as numbers has to parse them, and
		/// double.Parse throws a FormatException on the empty starting value.
		/// </summary>
		private string m_sLocation_Global_Latitude = "";

		private string m_sLocation_Global_Longitude = "";

		private string m_sLocation_Global_Elevation = "";

		/// <summary>
		/// LocationID has no counterpart among the United States location fields, which carry named
		/// codes instead.
		/// </summary>
		private string m_sLocation_Global_LocationID = "";

		/// <summary>
		/// The United States group has sixteen string fields, against eight for the Global group.
		/// </summary>
		private string m_sLocation_UnitedStates_LocationName = "";

		private string m_sLocation_UnitedStates_PlaceName = "";

		/// <summary>
		/// These United States location fields carry codes, such as FIPS, state, weather office,
		/// weather zone and radar station, that the Global location fields lack.
		/// </summary>
		private string m_sLocation_UnitedStates_LocalityFIPS = "";

		private string m_sLocation_UnitedStates_LocalityName = "";

		/// <summary>
		/// State code and state name are kept side by side. The weather office, weather zone and
		/// radar station fields below also come in code and name or location pairs.
		/// </summary>
		private string m_sLocation_UnitedStates_StateCode = "";

		private string m_sLocation_UnitedStates_StateName = "";

		private string m_sLocation_UnitedStates_TimeZone = "";

		/// <summary>
		/// Kept as text like the Global coordinates, so it must also be parsed before any numeric
		/// use.
		/// </summary>
		private string m_sLocation_UnitedStates_Latitude = "";

		private string m_sLocation_UnitedStates_Longitude = "";

		private string m_sLocation_UnitedStates_Elevation = "";

		private string m_sLocation_UnitedStates_WeatherOfficeCode = "";

		private string m_sLocation_UnitedStates_WeatherOfficeLocation = "";

		private string m_sLocation_UnitedStates_WeatherZoneCode = "";

		private string m_sLocation_UnitedStates_WeatherZoneName = "";

		private string m_sLocation_UnitedStates_RadarStationCode = "";

		private string m_sLocation_UnitedStates_RadarStationLocation = "";

		/// <summary>
		/// The Activity fields and the ReportHeader fields exist in parallel, one of each per
		/// hazard screen. When a screen is added, both need a matching entry.
		/// </summary>
		private string m_sCurrentPosition_Global_Earthquake_Activity = "";

		private string m_sCurrentPosition_Global_Tsunami_Activity = "";

		private string m_sCurrentPosition_Global_Volcano_Activity = "";

		private string m_sCurrentPosition_Global_Tropical_Cyclone_Activity = "";

		private string m_sCurrentPosition_UnitedStates_SevereWeather_Activity = "";

		private string m_sCurrentPosition_UnitedStates_Volcano_Activity = "";

		private string m_sCurrentPosition_UnitedStates_Fire_Activity = "";

		private string m_sCurrentPosition_UnitedStates_Landslide_Activity = "";

		/// <summary>
		/// Among the location screens, the Global group has an Activity field only for earthquakes.
		/// The United States group has weather, earthquake and fire-other ones.
		/// </summary>
		private string m_sCurrentPosition_Location_Global_Earthquake_Activity = "";

		private string m_sCurrentPosition_Location_UnitedStates_Weather_Activity = "";

		private string m_sCurrentPosition_Location_UnitedStates_Earthquake_Activity = "";

		private string m_sCurrentPosition_Location_UnitedStates_FireOther_Activity = "";

		/// <summary>
		/// Twelve header fields follow, in the same order as the twelve Activity fields above, so
		/// the nth header field belongs to the same screen as the nth Activity field.
		/// </summary>
		private string m_sCurrentPosition_Global_Earthquake_ReportHeader = "";

		private string m_sCurrentPosition_Global_Tsunami_ReportHeader = "";

		private string m_sCurrentPosition_Global_Volcano_ReportHeader = "";

		private string m_sCurrentPosition_Global_Tropical_Cyclone_ReportHeader = "";

		private string m_sCurrentPosition_UnitedStates_SevereWeather_ReportHeader = "";

		private string m_sCurrentPosition_UnitedStates_Volcano_ReportHeader = "";

		private string m_sCurrentPosition_UnitedStates_Fire_ReportHeader = "";

		private string m_sCurrentPosition_UnitedStates_Landslide_ReportHeader = "";

		/// <summary>
		/// As with the Activity fields, the Global location group has a header only for its
		/// earthquake screen.
		/// </summary>
		private string m_sCurrentPosition_Location_Global_Earthquake_ReportHeader = "";

		private string m_sCurrentPosition_Location_UnitedStates_Weather_ReportHeader = "";

		private string m_sCurrentPosition_Location_UnitedStates_Earthquake_ReportHeader = "";

		private string m_sCurrentPosition_Location_UnitedStates_FireOther_ReportHeader = "";

		/// <summary>
		/// One report-text field serves the whole form, not one per screen, so each new report
		/// stored here replaces the previous one.
		/// </summary>
		private string m_sData_Report = "";

		/// <summary>
		/// Likewise, a single image URL field is shared by every screen.
		/// </summary>
		private string m_sURL_Image = "";

		/// <summary>
		/// These fields hold replacement image URLs for the tropical screens, one per image type.
		/// They start empty.
		/// </summary>
		private string m_sURL_Global_Tropical_Outlook_Image_Change_NHC = "";

		/// <summary>
		/// The cyclone fields cover tracking, computer models, winds, storm history and satellite.
		/// They match the names of cyclone image links tagged in the constructor.
		/// </summary>
		private string m_sURL_Global_Tropical_Cyclone_Image_Change_Tracking_WeatherUnderground = "";

		private string m_sURL_Global_Tropical_Cyclone_Image_Change_ComputerModels_WeatherUnderground = "";

		private string m_sURL_Global_Tropical_Cyclone_Image_Change_Winds_WeatherUnderground = "";

		private string m_sURL_Global_Tropical_Cyclone_Image_Change_StormHistory_WeatherUnderground = "";

		private string m_sURL_Global_Tropical_Cyclone_Image_Change_Satellite_WeatherUnderground = "";

		/// <summary>
		/// The SelectedTitle fields remember which alert title was picked on each screen. The
		/// United States fire screen has no field in this list.
		/// </summary>
		private string m_sGlobal_Earthquake_SelectedTitle = "";

		private string m_sGlobal_Tsunami_SelectedTitle = "";

		private string m_sGlobal_Volcano_SelectedTitle = "";

		private string m_sGlobal_Tropical_Cyclone_SelectedTitle = "";

		/// <summary>
		/// The severe weather selection is held apart from the Location weather selection, so
		/// picking an alert on one screen leaves the other's choice as it was.
		/// </summary>
		private string m_sUnitedStates_SevereWeather_SelectedTitle = "";

		private string m_sUnitedStates_Volcano_SelectedTitle = "";

		private string m_sUnitedStates_Landslide_SelectedTitle = "";

		private string m_sLocation_Global_Earthquake_SelectedTitle = "";

		private string m_sLocation_UnitedStates_Weather_SelectedTitle = "";

		private string m_sLocation_UnitedStates_Earthquake_SelectedTitle = "";

		private string m_sLocation_UnitedStates_FireOther_SelectedTitle = "";

		/// <summary>
		/// Stores a control's name as a string, not a reference to the control, and starts empty
		/// like the fields above.
		/// </summary>
		private string m_sNotify_Sound_ButtonControlName = "";

		/// <summary>
		/// Holds icon information as a string and starts empty until other code sets it.
		/// </summary>
		private string m_sApplication_AlertOrb_Icon = "";

		/// <summary>
		/// The constructor takes no arguments and reads static members of Program, UPDATER and
		/// TaskbarNotifyWindow, so these must be usable before the form is built. For example, if
		/// Program.g_oApplicationInfo were null, the version labels would throw and the catch would
		/// skip every step after them.
		/// </summary>
		public frmMain()
		{
			// InitializeComponent must run first, because every control touched below is created
			// there. An exception thrown after it only skips the rest of the setup, since the
			// catch block does not abort construction.
			InitializeComponent();
			// One try block covers every remaining step. If, say, the image list section throws,
			// none of the link Tags below are set, and a handler that unboxes a null Tag to an
			// enum gets a NullReferenceException.
			try
			{
				// Each handler is attached before its timer is enabled, so no tick can fire
				// without a handler.
				Timer_Main.Elapsed += Timer_Main_Elapsed;
				// Interval is in milliseconds, as a double. A value of 500.0 means two ticks a
				// second once some code enables the timer.
				Timer_Main.Interval = 500.0;
				// Enabled is false, so the timer stays idle. The Elapsed handler runs only after
				// other code sets Enabled to true.
				Timer_Main.Enabled = false;
				Timer_TreeViewNodeClick.Elapsed += Timer_TreeViewNodeClick_Elapsed;
				// 50 ms is one tenth of the main timer's 500 ms.
				Timer_TreeViewNodeClick.Interval = 50.0;
				Timer_TreeViewNodeClick.Enabled = false;
				Timer_CheckInternetConnection.Elapsed += Timer_CheckInternetConnection_Elapsed;
				// 60000.0 ms is 60 seconds, so once running the timer fires sixty times an hour.
				Timer_CheckInternetConnection.Interval = 60000.0;
				Timer_CheckInternetConnection.Enabled = false;
				Timer_UpdateCurrentConditions_PrimaryLocation.Elapsed += Timer_UpdateCurrentConditions_PrimaryLocation_Elapsed;
				// 720000.0 ms is 12 × 60 × 1000, which gives five refreshes an hour once the timer
				// is enabled.
				Timer_UpdateCurrentConditions_PrimaryLocation.Interval = 720000.0;
				Timer_UpdateCurrentConditions_PrimaryLocation.Enabled = false;
				Timer_ActiveAlertsListWindow.Elapsed += Timer_ActiveAlertsListWindow_Elapsed;
				// The interval is set before Enabled becomes true, so the first tick comes 8
				// seconds after enabling and not after the timer's default interval.
				Timer_ActiveAlertsListWindow.Interval = 8000.0;
				// Setting Enabled to true here starts the timer straight away, during
				// construction, before the form is shown.
				Timer_ActiveAlertsListWindow.Enabled = true;
				// The maintenance handler is attached before the interval and the enable, the same
				// order used for every timer here.
				Timer_PerformMaintenance.Elapsed += Timer_PerformMaintenance_Elapsed;
				// System.Timers.Timer rejects an Interval above Int32.MaxValue (2147483647). The
				// value 86400000 is well within that limit, and a double holds it exactly.
				Timer_PerformMaintenance.Interval = 86400000.0;
				// With AutoReset left true, the pass repeats every 24 hours while the form exists,
				// not just once.
				Timer_PerformMaintenance.Enabled = true;
				// The sound timers get no Interval in this constructor. Each one is set up with
				// only its handler and a disabled state.
				Timer_PlaySound_Tsunami.Elapsed += Timer_PlaySound_Tsunami_Elapsed;
				// The sound timers get their handlers now, but they only run once alert code
				// enables them.
				Timer_PlaySound_Tsunami.Enabled = false;
				// Same pattern for earthquake sounds: the handler is attached and the timer is
				// left off.
				Timer_PlaySound_Earthquake.Elapsed += Timer_PlaySound_Earthquake_Elapsed;
				Timer_PlaySound_Earthquake.Enabled = false;
				Timer_PlaySound_Volcano.Elapsed += Timer_PlaySound_Volcano_Elapsed;
				Timer_PlaySound_Volcano.Enabled = false;
				// The tornado sound timer is wired separately from the weather one two lines
				// below.
				Timer_PlaySound_Tornado.Elapsed += Timer_PlaySound_Tornado_Elapsed;
				Timer_PlaySound_Tornado.Enabled = false;
				Timer_PlaySound_Weather.Elapsed += Timer_PlaySound_Weather_Elapsed;
				Timer_PlaySound_Weather.Enabled = false;
				// Both trees share a single BeforeCollapse handler. Together with ExpandAll, it
				// keeps every branch open all the time.
				tvMain_Screens.BeforeCollapse += PreventCollapseOfTreeViewNodes;
				// One handler serves both trees, so it receives the collapsing tree as sender and
				// must not assume which tree that is.
				tvMain_Locations.BeforeCollapse += PreventCollapseOfTreeViewNodes;
				// Only the screens tree is expanded here. The locations tree is expanded much
				// later, after all link Tags are set.
				tvMain_Screens.ExpandAll();
				// The order of these AddEmbeddedResource calls sets the image indices: Global = 0,
				// UnitedStates = 1, Locations = 2, Earthquake = 3, Landslide = 4, Fire = 5,
				// Tropical = 6, Tsunami = 7, Volcano = 8, Weather_General = 9, Weather_Tornado =
				// 10, Blank = 11. Inserting or reordering a call shifts every ImageIndex assigned
				// below.
				ImageListManager.AddEmbeddedResource("EarthAlerts.app_images.Button_Global.png", imageList_TreeView);
				ImageListManager.AddEmbeddedResource("EarthAlerts.app_images.Button_UnitedStates.png", imageList_TreeView);
				ImageListManager.AddEmbeddedResource("EarthAlerts.app_images.Button_Locations.png", imageList_TreeView);
				// Alert images start at index 3, after the three section button images.
				ImageListManager.AddEmbeddedResource("EarthAlerts.app_images.Alert_Earthquake.png", imageList_TreeView);
				ImageListManager.AddEmbeddedResource("EarthAlerts.app_images.Alert_Landslide.png", imageList_TreeView);
				ImageListManager.AddEmbeddedResource("EarthAlerts.app_images.Alert_Fire.png", imageList_TreeView);
				ImageListManager.AddEmbeddedResource("EarthAlerts.app_images.Alert_Tropical.png", imageList_TreeView);
				ImageListManager.AddEmbeddedResource("EarthAlerts.app_images.Alert_Tsunami.png", imageList_TreeView);
				ImageListManager.AddEmbeddedResource("EarthAlerts.app_images.Alert_Volcano.png", imageList_TreeView);
				ImageListManager.AddEmbeddedResource("EarthAlerts.app_images.Alert_Weather_General.png", imageList_TreeView);
				ImageListManager.AddEmbeddedResource("EarthAlerts.app_images.Alert_Weather_Tornado.png", imageList_TreeView);
				// The blank image is added last, at index 11. Adding any image before it would
				// move it and every spacer node's icon.
				ImageListManager.AddEmbeddedResource("EarthAlerts.app_images.Button_Blank.png", imageList_TreeView);
				// Nodes are looked up by key. If a key is missing, the indexer returns null, the
				// assignment throws, and the rest of the constructor is skipped through the catch.
				tvMain_Screens.Nodes["Global"].ImageIndex = 0;
				// Top-level nodes are found through tvMain_Screens.Nodes and children through
				// their parent's Nodes, so a key only has to be unique among siblings.
				// "Earthquake" is used both under Global and under Location.
				tvMain_Screens.Nodes["Global"].SelectedImageIndex = 0;
				// SelectedImageIndex is set to the same value as ImageIndex so a node's icon does
				// not change when it is selected.
				tvMain_Screens.Nodes["Global"].Nodes["Earthquake"].ImageIndex = 3;
				// Index 3 is the earthquake image, added by the fourth call above.
				tvMain_Screens.Nodes["Global"].Nodes["Earthquake"].SelectedImageIndex = 3;
				tvMain_Screens.Nodes["Global"].Nodes["Tsunami"].ImageIndex = 7;
				// Index 7 is the tsunami image, the eighth image added.
				tvMain_Screens.Nodes["Global"].Nodes["Tsunami"].SelectedImageIndex = 7;
				tvMain_Screens.Nodes["Global"].Nodes["Volcano"].ImageIndex = 8;
				tvMain_Screens.Nodes["Global"].Nodes["Volcano"].SelectedImageIndex = 8;
				tvMain_Screens.Nodes["Global"].Nodes["Tropical"].ImageIndex = 6;
				// Tropical is index 6, just before Tsunami at 7, because the order of the add
				// calls sets the numbers, not the order of the nodes.
				tvMain_Screens.Nodes["Global"].Nodes["Tropical"].SelectedImageIndex = 6;
				// The spacer nodes use the blank image at index 11, so they keep their indentation
				// without showing an icon.
				tvMain_Screens.Nodes["NodeSpacer1"].ImageIndex = 11;
				// Spacer nodes are top-level nodes placed between sections, looked up by key like
				// the section nodes.
				tvMain_Screens.Nodes["NodeSpacer1"].SelectedImageIndex = 11;
				// The United States section button is the second image added, so it is index 1.
				tvMain_Screens.Nodes["UnitedStates"].ImageIndex = 1;
				tvMain_Screens.Nodes["UnitedStates"].SelectedImageIndex = 1;
				// SevereWeather uses the tornado image at index 10, not the general weather image
				// at 9 that Location Weather uses.
				tvMain_Screens.Nodes["UnitedStates"].Nodes["SevereWeather"].ImageIndex = 10;
				tvMain_Screens.Nodes["UnitedStates"].Nodes["SevereWeather"].SelectedImageIndex = 10;
				// The Global and United States volcano nodes share image 8. The Location
				// earthquake node reuses image 3, and FireOther reuses the fire image at 5.
				tvMain_Screens.Nodes["UnitedStates"].Nodes["Volcano"].ImageIndex = 8;
				tvMain_Screens.Nodes["UnitedStates"].Nodes["Volcano"].SelectedImageIndex = 8;
				// Fire is index 5, the sixth image added.
				tvMain_Screens.Nodes["UnitedStates"].Nodes["Fire"].ImageIndex = 5;
				tvMain_Screens.Nodes["UnitedStates"].Nodes["Fire"].SelectedImageIndex = 5;
				// Landslide is index 4, the fifth image added.
				tvMain_Screens.Nodes["UnitedStates"].Nodes["Landslide"].ImageIndex = 4;
				tvMain_Screens.Nodes["UnitedStates"].Nodes["Landslide"].SelectedImageIndex = 4;
				// The second spacer sits between the United States and Location sections.
				tvMain_Screens.Nodes["NodeSpacer2"].ImageIndex = 11;
				tvMain_Screens.Nodes["NodeSpacer2"].SelectedImageIndex = 11;
				// The node key here is Location, singular, while its image comes from
				// Button_Locations at index 2. A lookup with the plural key would return null.
				tvMain_Screens.Nodes["Location"].ImageIndex = 2;
				tvMain_Screens.Nodes["Location"].SelectedImageIndex = 2;
				// In the screens tree, the general weather image at index 9 is used only by this
				// node.
				tvMain_Screens.Nodes["Location"].Nodes["Weather"].ImageIndex = 9;
				tvMain_Screens.Nodes["Location"].Nodes["Weather"].SelectedImageIndex = 9;
				tvMain_Screens.Nodes["Location"].Nodes["Earthquake"].ImageIndex = 3;
				tvMain_Screens.Nodes["Location"].Nodes["Earthquake"].SelectedImageIndex = 3;
				tvMain_Screens.Nodes["Location"].Nodes["FireOther"].ImageIndex = 5;
				tvMain_Screens.Nodes["Location"].Nodes["FireOther"].SelectedImageIndex = 5;
				// Each link's Tag carries the enum value it selects. A shared click handler can
				// then read the position from the sender's Tag instead of matching on control
				// names.
				linkContent_Global_Earthquake_Option_MostRecent.Tag = enumCurrentPosition_Global_Earthquake_Options.MostRecent;
				// The Global earthquake alert option is tied to magnitude 6 and above. The
				// Location screens use magnitude 4 and above.
				linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.Tag = enumCurrentPosition_Global_Earthquake_Options.Past24Hours_Alert_Magnitude6Plus;
				// Each time-window and sort-key combination has its own enum value, so one Tag
				// gives both the period and the ordering.
				linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.Tag = enumCurrentPosition_Global_Earthquake_Options.Past24Hours_SortBy_Magnitude;
				linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.Tag = enumCurrentPosition_Global_Earthquake_Options.Past24Hours_SortBy_DateTime;
				linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.Tag = enumCurrentPosition_Global_Earthquake_Options.PastWeek_SortBy_Magnitude;
				linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.Tag = enumCurrentPosition_Global_Earthquake_Options.PastWeek_SortBy_DateTime;
				// Detail links use a different enum type from the option links on the same screen.
				// A handler must know which kind of link raised the click before it casts the Tag.
				linkContent_Global_Earthquake_Detail_Report.Tag = enumCurrentPosition_Global_Earthquake_Details.Report;
				linkContent_Global_Earthquake_Detail_GoogleEarth.Tag = enumCurrentPosition_Global_Earthquake_Details.GoogleEarth;
				linkContent_Global_Earthquake_Detail_News.Tag = enumCurrentPosition_Global_Earthquake_Details.News;
				// Tsunami details have a report, four numbered images and news, six links in all.
				linkContent_Global_Tsunami_Detail_Report.Tag = enumCurrentPosition_Global_Tsunami_Details.Report;
				linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.Tag = enumCurrentPosition_Global_Tsunami_Details.Image1_EventOrigin_WideView;
				linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.Tag = enumCurrentPosition_Global_Tsunami_Details.Image2_EventOrigin_CloseView;
				linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.Tag = enumCurrentPosition_Global_Tsunami_Details.Image3_AffectedRegion;
				linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.Tag = enumCurrentPosition_Global_Tsunami_Details.Image4_TsunamiTravelTime;
				linkContent_Global_Tsunami_Detail_News.Tag = enumCurrentPosition_Global_Tsunami_Details.News;
				// Global volcano details include a photo link that the earthquake details do not.
				linkContent_Global_Volcano_Detail_Report.Tag = enumCurrentPosition_Global_Volcano_Details.Report;
				linkContent_Global_Volcano_Detail_Photo.Tag = enumCurrentPosition_Global_Volcano_Details.Photo;
				linkContent_Global_Volcano_Detail_GoogleEarth.Tag = enumCurrentPosition_Global_Volcano_Details.GoogleEarth;
				linkContent_Global_Volcano_Detail_News.Tag = enumCurrentPosition_Global_Volcano_Details.News;
				// Six basin links, in this order: North Atlantic, Eastern, Central, Western and
				// South Pacific, then Indian Ocean.
				linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.NorthAtlantic;
				linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.EasternPacific;
				linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.CentralPacific;
				linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.WesternPacific;
				linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.SouthPacific;
				linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.IndianOcean;
				// Outlook details hold two reports, four map or satellite images, eight invest
				// images and news in one enum.
				linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Report1_Outlook;
				linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Report2_Discussion;
				linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image1_Map;
				linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image2_Map;
				linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image3_Satellite;
				linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image4_Satellite;
				// Invest images come in model and satellite pairs for four numbered slots, eight
				// links in all.
				linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest1_Image_Models;
				linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest1_Image_Satellite;
				linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest2_Image_Models;
				linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest2_Image_Satellite;
				linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest3_Image_Models;
				linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest3_Image_Satellite;
				linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest4_Image_Models;
				linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest4_Image_Satellite;
				linkContent_Global_Tropical_WeatherOutlook_Detail_News.Tag = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.News;
				// Six numbered report links, Report1 to Report6, each with its own value.
				linkContent_Global_Tropical_Cyclone_Detail_Report1.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Report1;
				linkContent_Global_Tropical_Cyclone_Detail_Report2.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Report2;
				linkContent_Global_Tropical_Cyclone_Detail_Report3.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Report3;
				linkContent_Global_Tropical_Cyclone_Detail_Report4.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Report4;
				linkContent_Global_Tropical_Cyclone_Detail_Report5.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Report5;
				linkContent_Global_Tropical_Cyclone_Detail_Report6.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Report6;
				// Seven single-image links follow before the satellite variants: tracking,
				// computer models, alerts, radar, storm surge, winds and storm history.
				linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Tracking;
				linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_ComputerModels;
				linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Alerts;
				linkContent_Global_Tropical_Cyclone_Detail_Image_Radar.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Radar;
				linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_StormSurge;
				linkContent_Global_Tropical_Cyclone_Detail_Image_Winds.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Winds;
				linkContent_Global_Tropical_Cyclone_Detail_Image_StormHistory.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_StormHistory;
				// Five satellite variants share the Image_Satellite prefix, each with a separate
				// value.
				linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_Basic.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_Basic;
				linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_ColorInfrared.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_ColorInfrared;
				linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_RGB.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_RGB;
				linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_WaterVapor.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_WaterVapor;
				linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_HighResolution.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_HighResolution;
				// The loop link has its own value, separate from the still satellite images.
				linkContent_Global_Tropical_Cyclone_Detail_SatelliteLoop.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.SatelliteLoop;
				// This Tag names another screen to jump to, not an item shown in place.
				linkContent_Global_Tropical_Cyclone_Detail_JumpTo_TropicalWeatherOutlooks.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.JumpTo_TropicalWeatherOutlooks;
				// The three Online values follow the jump link in the same enum as the reports and
				// images.
				linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Online_GoogleEarth;
				linkContent_Global_Tropical_Cyclone_Detail_Online_WeatherUnderground.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Online_WeatherUnderground;
				linkContent_Global_Tropical_Cyclone_Detail_Online_NationalWeatherService.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.Online_NationalWeatherService;
				linkContent_Global_Tropical_Cyclone_Detail_News.Tag = enumCurrentPosition_Global_Tropical_Cyclone_Details.News;
				// The link named Watches is mapped to the Active option value, not to a separate
				// Watches value.
				linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.Tag = enumCurrentPosition_UnitedStates_SevereWeather_Options.Active;
				// Storm reports and outlooks carry values named like their links, unlike the
				// Watches link above.
				linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.Tag = enumCurrentPosition_UnitedStates_SevereWeather_Options.StormReports;
				linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.Tag = enumCurrentPosition_UnitedStates_SevereWeather_Options.Outlooks;
				// Severe weather details combine a report, a map, a radar image, a map legend, a
				// GoogleEarth value and news.
				linkContent_UnitedStates_SevereWeather_Detail_Report.Tag = enumCurrentPosition_UnitedStates_SevereWeather_Details.Report;
				linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.Tag = enumCurrentPosition_UnitedStates_SevereWeather_Details.Image1_Map;
				linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.Tag = enumCurrentPosition_UnitedStates_SevereWeather_Details.Image2_Radar;
				linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.Tag = enumCurrentPosition_UnitedStates_SevereWeather_Details.GoogleEarth;
				linkContent_UnitedStates_SevereWeather_Detail_News.Tag = enumCurrentPosition_UnitedStates_SevereWeather_Details.News;
				linkContent_UnitedStates_SevereWeather_Detail_MapLegend.Tag = enumCurrentPosition_UnitedStates_SevereWeather_Details.MapLegend;
				// The United States volcano details add two webcam values that are not among the
				// Global volcano links tagged above.
				linkContent_UnitedStates_Volcano_Detail_Report.Tag = enumCurrentPosition_UnitedStates_Volcano_Details.Report;
				linkContent_UnitedStates_Volcano_Detail_Photo.Tag = enumCurrentPosition_UnitedStates_Volcano_Details.Photo;
				linkContent_UnitedStates_Volcano_Detail_Webcam1.Tag = enumCurrentPosition_UnitedStates_Volcano_Details.Webcam1;
				linkContent_UnitedStates_Volcano_Detail_Webcam2.Tag = enumCurrentPosition_UnitedStates_Volcano_Details.Webcam2;
				linkContent_UnitedStates_Volcano_Detail_GoogleEarth.Tag = enumCurrentPosition_UnitedStates_Volcano_Details.GoogleEarth;
				linkContent_UnitedStates_Volcano_Detail_News.Tag = enumCurrentPosition_UnitedStates_Volcano_Details.News;
				// There are three fire options: the activity overview, the active fire maps and
				// the fire weather outlooks.
				linkContent_UnitedStates_Fire_Option_FireActivityOverview.Tag = enumCurrentPosition_UnitedStates_Fire_Options.FireActivityOverview;
				linkContent_UnitedStates_Fire_Option_ActiveFireMaps.Tag = enumCurrentPosition_UnitedStates_Fire_Options.ActiveFireMaps;
				linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.Tag = enumCurrentPosition_UnitedStates_Fire_Options.FireWeatherOutlooks;
				linkContent_UnitedStates_Fire_Detail_Report.Tag = enumCurrentPosition_UnitedStates_Fire_Details.Report;
				linkContent_UnitedStates_Fire_Detail_Map.Tag = enumCurrentPosition_UnitedStates_Fire_Details.Map;
				linkContent_UnitedStates_Fire_Detail_News.Tag = enumCurrentPosition_UnitedStates_Fire_Details.News;
				// Ten active fire map links, from Topography to GeoMAC, share one detail enum with
				// Report, Map and News.
				linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.Tag = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_Topography;
				linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.Tag = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_LandCover;
				linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.Tag = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_LandStatus;
				linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.Tag = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_ForecastedFireDanger;
				linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.Tag = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_FireWeatherWatchesWarnings;
				linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.Tag = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_MapLegend;
				linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.Tag = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_GoogleEarth_CONUS;
				linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.Tag = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_GoogleEarth_Alaska;
				linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.Tag = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_GoogleEarth_Hawaii;
				linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GeoMAC.Tag = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_GeoMAC;
				// Landslide details have only a report and news.
				linkContent_UnitedStates_Landslide_Detail_Report.Tag = enumCurrentPosition_UnitedStates_Landslide_Details.Report;
				linkContent_UnitedStates_Landslide_Detail_News.Tag = enumCurrentPosition_UnitedStates_Landslide_Details.News;
				// Nine weather detail links. Their enum type is shared by the Global and the
				// United States location weather fields, so the same Tag suits either group.
				linkContent_Location_Weather_Detail_Alerts.Tag = enumCurrentPosition_Location_Weather_Details.Alerts;
				linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.Tag = enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast;
				linkContent_Location_Weather_Detail_AreaForecastDiscussion.Tag = enumCurrentPosition_Location_Weather_Details.AreaForecastDiscussion;
				linkContent_Location_Weather_Detail_HazardousWeatherOutlook.Tag = enumCurrentPosition_Location_Weather_Details.HazardousWeatherOutlook;
				linkContent_Location_Weather_Detail_AlertsMap.Tag = enumCurrentPosition_Location_Weather_Details.AlertsMap;
				linkContent_Location_Weather_Detail_RadarLocal.Tag = enumCurrentPosition_Location_Weather_Details.RadarLocal;
				linkContent_Location_Weather_Detail_RadarRegional.Tag = enumCurrentPosition_Location_Weather_Details.RadarRegional;
				linkContent_Location_Weather_Detail_Satellite.Tag = enumCurrentPosition_Location_Weather_Details.Satellite;
				linkContent_Location_Weather_Detail_News.Tag = enumCurrentPosition_Location_Weather_Details.News;
				// There are eight location earthquake options, including distance sorts for both
				// time windows.
				linkContent_Location_Earthquake_Option_MostRecent.Tag = enumCurrentPosition_Location_Earthquake_Options.MostRecent;
				linkContent_Location_Earthquake_Option_Past24Hours_Alert_Magnitude4Plus.Tag = enumCurrentPosition_Location_Earthquake_Options.Past24Hours_Alert_Magnitude4Plus;
				linkContent_Location_Earthquake_Option_Past24Hours_SortBy_Magnitude.Tag = enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_Magnitude;
				linkContent_Location_Earthquake_Option_Past24Hours_SortBy_DateTime.Tag = enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_DateTime;
				// Distance sorting appears for both the 24-hour and the weekly lists, which the
				// Global options do not have.
				linkContent_Location_Earthquake_Option_Past24Hours_SortBy_Distance.Tag = enumCurrentPosition_Location_Earthquake_Options.Past24Hours_SortBy_Distance;
				linkContent_Location_Earthquake_Option_PastWeek_SortBy_Magnitude.Tag = enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_Magnitude;
				linkContent_Location_Earthquake_Option_PastWeek_SortBy_DateTime.Tag = enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_DateTime;
				linkContent_Location_Earthquake_Option_PastWeek_SortBy_Distance.Tag = enumCurrentPosition_Location_Earthquake_Options.PastWeek_SortBy_Distance;
				// Location earthquake details mirror the Global ones: report, GoogleEarth and
				// news.
				linkContent_Location_Earthquake_Detail_Report.Tag = enumCurrentPosition_Location_Earthquake_Details.Report;
				linkContent_Location_Earthquake_Detail_GoogleEarth.Tag = enumCurrentPosition_Location_Earthquake_Details.GoogleEarth;
				linkContent_Location_Earthquake_Detail_News.Tag = enumCurrentPosition_Location_Earthquake_Details.News;
				// FireOther details add two numbered maps to the report, GoogleEarth and news
				// values.
				linkContent_Location_FireOther_Detail_Report.Tag = enumCurrentPosition_Location_FireOther_Details.Report;
				linkContent_Location_FireOther_Detail_Map1.Tag = enumCurrentPosition_Location_FireOther_Details.Map1;
				linkContent_Location_FireOther_Detail_Map2.Tag = enumCurrentPosition_Location_FireOther_Details.Map2;
				linkContent_Location_FireOther_Detail_GoogleEarth.Tag = enumCurrentPosition_Location_FireOther_Details.GoogleEarth;
				linkContent_Location_FireOther_Detail_News.Tag = enumCurrentPosition_Location_FireOther_Details.News;
				// Unlike the other settings links, this Tag holds a URL string taken from UPDATER,
				// not a settings enum. Any handler reading it must allow for a string.
				linkSettings_Retrieve_Locations_UnitedStates_Weather_Legend.Tag = UPDATER.URL_Info_NWS_Alerts_NamesAndColors;
				// These Tags select which settings sub-screen to show.
				linkSettings_Application.Tag = enumCurrentPosition_Screen_Settings.Application;
				// Eight settings links receive sub-screen values, from Application to
				// RestoreBackupSettingsAndData.
				linkSettings_Retrieve.Tag = enumCurrentPosition_Screen_Settings.Retrieve;
				linkSettings_Locations_Global.Tag = enumCurrentPosition_Screen_Settings.Locations_Global;
				linkSettings_Locations_UnitedStates.Tag = enumCurrentPosition_Screen_Settings.Locations_UnitedStates;
				linkSettings_Notify_VisualSound.Tag = enumCurrentPosition_Screen_Settings.Notify_VisualSound;
				linkSettings_Notify_EmailMobile.Tag = enumCurrentPosition_Screen_Settings.Notify_EmailMobile;
				// The two restore links get values in the same sub-screen enum as the other
				// settings links.
				linkSettings_RestoreDefaultSettings.Tag = enumCurrentPosition_Screen_Settings.RestoreDefaultSettings;
				linkSettings_RestoreBackupSettingsAndData.Tag = enumCurrentPosition_Screen_Settings.RestoreBackupSettingsAndData;
				// ExpandAll runs on the locations tree here, after the collapse guard was attached
				// earlier, so it stays fully expanded.
				tvMain_Locations.ExpandAll();
				// With HideSelection set to false, the selected location stays highlighted even
				// after the tree loses focus.
				tvMain_Locations.HideSelection = false;
				// The donate image keeps its target address in Tag, so the click handler does not
				// embed it.
				pbDonate_PayPal.Tag = "https://www.paypal.com/cgi-bin/webscr?cmd=_donations&business=donations%40alerts-giving%2eexample&item_name=Donate%20to%20the%20Earth%20Alerts%20project&no_shipping=0&no_note=1&tax=0&currency_code=USD&lc=US&bn=PP%2dDonationsBF&charset=UTF%2d8";
				// Long help texts are assigned in code instead of the designer. Program.g_LF is
				// used to break them into paragraphs.
				lblSettings_Application_PreserveScreenPositions_Info.Text = "This setting will retain your current positions throughout all Earth Alerts screens, to make it more convenient to monitor specific pieces of information over time.  However, if this setting is enabled, there will still be situations when your current positions will automatically change: (1) when information (reports and/or images) on a screen is no longer available after an Update, (2) when you change from one Global/U.S. location to another, and (3) when you select a specific Alert by name: for example, using the Active Alerts selection list located in the top-left area of the application window, or selecting from the Active Alerts Notification Window while in Taskbar Mode.";
				// Inside these literals, \" puts a quotation mark into the label text.
				lblSettings_Application_FeatureEnabled_Locations_UnitedStates_Info.Text = "This setting is enabled by default because this is a major feature of Earth Alerts.  When enabled, you must have one United States location setup.  This is your \"Primary Location\".  You can also add multiple additional U.S. Locations.  However, if you do not wish to monitor Weather, Earthquake or Fire activity for specific U.S. Locations, you can disable this entire feature by unchecking the setting here.";
				// The durations and magnitude thresholds quoted in these texts describe rules
				// applied elsewhere. If those rules change, the texts need updating by hand.
				lblSettings_Retrieve_Global_Earthquake_Info.Text = "Earthquake information is retrieved from the U.S. Geological Survey (USGS) for events that have occurred in the past week, based on the Magnitude setting below.  An Earthquake alert is set for a period of 24 hours whenever a Magnitude 6.0 or greater earthquake is detected anywhere in the world.";
				// With UseMnemonic at its default of true, a Label shows && as a single &, so the
				// text reads with one ampersand.
				lblSettings_Retrieve_Global_Tsunami_Info.Text = "Tsunami information is retrieved from the West Coast && Alaska Tsunami Warning Center (WCATWC) and Pacific Tsunami Warning Center (PTWC).  A Tsunami alert is set for a period of two hours whenever the WCATWC and/or PTWC issue Tsunami Information Statements, Advisories, Watches or Warnings.  A tsunami is a large ocean wave that is caused by sudden motion on the ocean floor. This sudden motion is generally caused by an earthquake but can also be generated as the result of a powerful volcanic eruption, underwater landslide, or (hopefully not anytime soon) the impact of a large meteorite.";
				lblSettings_Retrieve_Global_Volcano_Info.Text = "Volcano information is retrieved from the Smithsonian Global Volcanism Program (GVP) which issues reports emphasizing new volcanic activity that has occurred around the world in the past week.  A Volcano alert is set whenever the Smithsonian GVP issues a \"New Activity\" report for a volcano.";
				lblSettings_Retrieve_Global_Tropical_Info.Text = "Tropical cyclone information is retrieved from the National Hurricane Center (NHC), Central Pacific Hurricane Center (CPHC), and the Joint Typhoon Warning Center (JTWC).  A Tropical Cyclone alert is set whenever any of these agencies issue notifications on Tropical Depressions, Tropical Storms, Hurricanes, or Typhoons.  Tropical Weather Outlook reports and imagery are also included and provide an overview of all tropical weather disturbances.";
				lblSettings_Retrieve_UnitedStates_SevereWeather_Info.Text = "Severe Weather information is retrieved from the Storm Prediction Center (SPC), part of the National Weather Service.  The SPC provides an overview of current and predicted Severe Weather activity throughout the United States.  A Severe Weather alert is set whenever the SPC issues Tornado Watch or Severe Thunderstorm Watch notifications.  The watches are for specific geographic regions, typically a section of a state or a larger area covering several adjacent states.  This setting also includes 24 hour storm reports and severe weather outlooks for the upcoming week.";
				lblSettings_Retrieve_UnitedStates_Volcano_Info.Text = "Volcano information is retrieved from the U.S. Geological Survey (USGS), with additional information provided by the Smithsonian Global Volcanism Program and VolcanoWorld.  This setting provides an overview of volcanic activity located within the continental United States, Alaska, Hawaii, and the U.S. Mariana Islands. A Volcano alert is set whenever the USGS issues status updates at the Warning/Red level (meaning that a dangerous eruption is imminent or underway), as well as the lower level Watch/Orange and Advisory/Yellow status updates.";
				lblSettings_Retrieve_UnitedStates_Fire_Info.Text = "Fire information is retrieved from the National Interagency Fire Center (NIFC), United States Forest Service (USFS), and Storm Prediction Center (SPC).   Wildfires occur primarily in timber and/or grassland areas.  This option provides an overview of current fire activity for the entire United States.  Information retrieved includes national fire news, fire statistics, active fire map imagery, and fire weather outlooks for the upcoming week.";
				lblSettings_Retrieve_UnitedStates_Landslide_Info.Text = "Landslide information is retrieved from the U.S. Geological Survey (USGS) which provides an overview of current and predicted Landslide activity throughout the United States.   A Landslide Hazard alert is set whenever the USGS issues a report regarding the likelihood of debris flows (movement of soil, mud, rock, or other materials) down hillsides and other steep terrain, especially near populated areas and/or roads.  Landslides commonly occur as a result of other natural hazards such as earthquakes, volcanoes, fires, heavy rainfall, and floods.";
				// The ™ sign is a literal character in the string, so the source file's encoding
				// must keep it.
				lblSettings_Retrieve_Locations_Global_Weather_CurrentConditions_Info.Text = "Retrieve current weather conditions from Weather Underground™; updates vary in frequency depending on the location, but information is generally updated hourly and sometimes more frequently.";
				lblSettings_Retrieve_Locations_Global_Weather_LocalForecast_Info.Text = "Retrieve local forecast information from WeatherForYou™; updates vary in frequency depending on the location, but information is generally updated hourly.";
				lblSettings_Retrieve_Locations_Global_Weather_Images_Info.Text = "Retrieve visible/infrared satellite imagery from Weather Underground™ for each Global location.";
				lblSettings_Retrieve_Locations_Global_Earthquake_Info.Text = "Earthquake information for each Global location is retrieved from the U.S. Geological Survey (USGS) for events that have occurred in the past week, based on the the Magnitude and Distance settings below.  An Earthquake alert is set for a period of 24 hours whenever a Magnitude 4.0 or greater earthquake is detected within the specified Distance range.";
				lblSettings_Retrieve_Locations_UnitedStates_Weather_Alerts_Info.Text = "Weather alert information is retrieved from the National Weather Service (NWS).  A Weather alert is set whenever the NWS issues any Statements, Advisories, Watches and/or Warnings for the weather zone associated with the U.S. location.  This setting also retrieves a NWS alerts map for each U.S. location.";
				lblSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions_Info.Text = "Retrieve current weather conditions from Weather Underground™; information is updated frequently.";
				lblSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast_Info.Text = "Retrieve local forecast information from either the NWS National Digital Forecast Database (NDFD) or WeatherForYou™; information is generally updated hourly.";
				lblSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion_Info.Text = "Retrieve technical forecast information issued by NWS meteorologists.";
				lblSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook_Info.Text = "Retrieve NWS forecast information on any upcoming, significant weather events.";
				lblSettings_Retrieve_Locations_UnitedStates_Weather_Images_Info.Text = "Retrieve local radar, regional radar and visible/infrared satellite imagery from Weather Underground™ for each U.S. location.";
				lblSettings_Retrieve_Locations_UnitedStates_Earthquake_Info.Text = "Earthquake information for each U.S. location is retrieved from the U.S. Geological Survey (USGS) for events that have occurred in the past week, based on the the Magnitude and Distance settings below. An Earthquake alert is set for a period of 24 hours whenever a Magnitude 4.0 or greater earthquake is detected within the specified Distance range.";
				lblSettings_Retrieve_Locations_UnitedStates_FireOther_Info.Text = "Active fire and other incident information for each U.S. location is retrieved from InciWeb.  Information is also retrieved from CAL FIRE for locations within or near California.  An alert is set whenever a report, less than 24 hours old, details either a new or ongoing incident such as a major wildfire.";
				// Two g_LF values in a row end a paragraph and leave an empty line before the next
				// one.
				lblSettings_Locations_Global_Info.Text = "Earth Alerts is able to track basic Weather and Earthquake activity for multiple Global locations.  This can be virtually any location worldwide, except for places within the United States or U.S. island territories (Guam, Puerto Rico, U.S. Virgin Islands, etc)." + Program.g_LF + Program.g_LF + "To ADD a Global location:  1) Click the 'New Location' link located at the bottom of this screen.  2) Enter basic information in the search box immediately below such as a Place name (City) and/or a Country name.  3) Next, click the 'Search' link.  4) Once all information for a specific Global location has been automatically loaded into the fields below, click the 'Add Location' link located at the bottom of this screen.  Note: You can optionally customize the Global location name in the 'LOCATION NAME' text box below; the default name format is 'Place Name, Country Name'." + Program.g_LF + Program.g_LF + "To REMOVE a Global location:  1) Select an existing Location from the Global locations list located to the left of this screen.  2) Click the 'Remove Location' link at the bottom of this screen to confirm the removal.";
				lblSettings_Locations_Global_SearchTips.Text = "Search Tips: Enter a partial or complete Place name (\"SAN JOSE\") or enter a specific Place and Country name combination (\"SAN JOSE, COSTA RICA\").  Always include a COMMA between the Place name and Country name to improve search results!";
				// This text uses the same three-paragraph layout as the Global locations text.
				lblSettings_Locations_UnitedStates_Info.Text = "Earth Alerts is able to track Weather, Earthquake, and Fire activity for multiple United States locations.  You can search on any location within the 50 U.S. states, as well as locations within five U.S. island territories (American Samoa - AS, Guam - GU, N. Mariana Islands - MP, Puerto Rico - PR, and U.S. Virgin Islands - VI).  Although not required, it is recommend that you add at least one U.S. location..." + Program.g_LF + Program.g_LF + "To ADD a U.S. location:  1) Click the 'New Location' link located at the bottom of this screen.  2) Enter basic information in the search box immediately below such as a 5-digit Zip Code or a Place name (City) with a 2-digit State Code combination.  3) Next, click the 'Search' link.  4) Once all information for a specific U.S. location has been automatically loaded into the fields below, click the 'Add Location' link located at the bottom of this screen.  Note: You can optionally customize the U.S. location name in the 'LOCATION NAME' text box below; the default name format is 'Place Name, State'." + Program.g_LF + Program.g_LF + "To REMOVE a U.S. location:  1) Select an existing Location from the U.S. Locations list located to the left of this screen.  2) Click the 'Remove Location' link at the bottom of this screen to confirm the removal.";
				lblSettings_Locations_UnitedStates_SearchTips.Text = "Search Tips: \"33109\" or \"MIAMI BEACH\" or \"MIAMI BEACH, FL\".  Always include a COMMA between the Place name and 2-digit State Code to improve search results!";
				lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts_Info.Text = "When in Taskbar Mode automatically display an icon on the taskbar representing the most significant active alert.  The icon shown will designate an Earthquake, Tsunami, Volcano, Tropical Cyclone, Fire, Landslide or Weather alert.";
				lblSettings_Notify_Visual_DisplayInformationWindow_Info.Text = "When in Taskbar Mode display a pop-up window whenever the mouse pointer is placed over the Earth Alerts icon.  Information displayed includes connection status and summary of active alerts and primary locations.";
				lblSettings_Notify_Visual_DisplayNotifcationWindow_Info.Text = "When in Taskbar Mode, immediately after an update has completed, display a pop-up window above the Windows taskbar listing the most significant active alerts. Click any item shown in the pop-up window to jump directly to the alert details.";
				lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert_Info.Text = "When in Full Mode and an Update has just completed, or when switching from Taskbar Mode to Full Mode, automatically switch to the screen showing the most significant alert.  Note that enabling this setting will override the 'Preserve screen positions' setting whenever any alerts exist.";
				lblSettings_Notify_Email_Info.Text = "Emails are sent as soon as a new alert is issued or updated with new information. All emails include reports and images.";
				// This text breaks its line with "\n" instead of Program.g_LF.
				lblSettings_Notify_Mobile_Info.Text = "SMS/MMS messages can be sent to your mobile device for major alerts associated with earthquakes, tsunamis, volcanic eruptions and tornadoes. These are natural hazard events that can occur at any time, generally without much advanced warning.  One message is sent for each unique event.\nNOTE: Depending on your mobile device plan, carrier charges may apply for each message sent!";
				lblSettings_Notify_EmailMobile_SMTP_Info.Text = "SMTP settings are required for sending both Email and Mobile Device messages!  At minimum, values for Outgoing Mail Server and Port must be set.  Check the Enable SSL option if the server requires an encrypted connection.  Set values for User Name and Password if the server requires authentication.";
				lblDonate_Blurb.Text = "Earthquakes, tsunamis, volcanoes, hurricanes, typhoons, tornadoes, thunderstorms, floods, wildfires, landslides..." + Program.g_LF + Program.g_LF + "...these are the kinds of things our planet dishes out, which arouses human curiosity, fascination and fear.";
				lblDonate_Info.Text = "I have had a lifelong fascination with natural phenomenon of all types: from my childhood when I spent countless hours watching lightning storms and tornadoes from my backyard in eastern Colorado (when I probably should have been indoors), to a young adult who climbed volcanoes in New Zealand and the western United States, to my recent years living in an earthquake-prone place like California...  Earth Alerts was created as a result of all these experiences as well as a general love of the outdoors!" + Program.g_LF + Program.g_LF + "Our planet can sometimes be quite destructive to us mortals by offering up dangers in a variety of ways!  The inspiration for Earth Alerts grew out of an idea to create a single application for monitoring all types of natural hazard events." + Program.g_LF + Program.g_LF + "Earth Alerts is a one man production.  It is a labor of love but, occasionally, a trial of patience too!  While developing and maintaining Earth Alerts isn't my full-time job, it has nevertheless been a time-consuming project, with more than a few late nights along the way." + Program.g_LF + Program.g_LF + "If you enjoy using Earth Alerts that's all I really care about!  Having said that, donations from users definitely help with the time spent maintaining and improving the software.  If you wish to make a donation to help keep the Earth Alerts project going, it would certainly be welcomed!  I am endeavoring nearly every day to improve Earth Alerts in some way or another..." + Program.g_LF + Program.g_LF + "Click the image below to make a donation now using PayPal.";
				lblAbout_Disclaimer_Info.Text = "Earth Alerts provides near real-time information and monitoring for a variety of natural hazard events.  All material presented by this software application is meant for entertainment purposes only.  All data are obtained from public domain resources located on the Internet. The author of this software is not responsible for any inaccuracies that may exist in the source data, including imagery, obtained from any of these resources.  DO NOT rely on the contents of this software for making planning decisions as a result of a natural disaster! Contact your local, regional and/or national emergency response agencies for current information and assistance whenever any dangerous natural hazard event occurs near you.";
				// The idle icon is loaded first because the form's own Icon is set from it on the
				// next line. The disabled and updating icons are kept for later status changes.
				oTaskbarIcon_Status_Idle = Program.GetIcon_FromResource("EarthAlerts.app_images.Application_Status_Idle.ico");
				// base.Icon is the form's own Icon property. It is set from the idle icon just
				// loaded, before the other two status icons are read.
				base.Icon = oTaskbarIcon_Status_Idle;
				// The disabled icon is loaded now but not shown, so a later status change can
				// switch to it without reading the resource again.
				oTaskbarIcon_Status_Disabled = Program.GetIcon_FromResource("EarthAlerts.app_images.Application_Status_Disabled.ico");
				oTaskbarIcon_Status_Updating = Program.GetIcon_FromResource("EarthAlerts.app_images.Application_Status_Updating.ico");
				// Application_Main.png is read again for the About and Donate pictures, with one
				// Get_Image_FromResource call for each PictureBox.
				pbMain_ApplicationIcon.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Application_Main.png");
				// If this GIF has several frames, the PictureBox plays them, so the loading
				// picture can animate while shown.
				pbContent_DownloadingIcon.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Application_Loading.gif");
				pbAbout_ApplicationIcon.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Application_Main.png");
				// The About screen logos follow, one PictureBox each, loaded from PNG, GIF and JPG
				// resources alike.
				pbAbout_GeoMAC.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Organization_GeoMAC.png");
				pbAbout_GoogleEarth.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Organization_GoogleEarth.gif");
				pbAbout_InciWeb.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Organization_InciWeb.png");
				// BringToFront moves the InciWeb logo above any overlapping controls on the About
				// screen.
				pbAbout_InciWeb.BringToFront();
				pbAbout_JTWC.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Organization_JTWC.png");
				pbAbout_CALFIRE.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Organization_CALFIRE.jpg");
				pbAbout_NIFC.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Organization_NIFC.jpg");
				pbAbout_NOAA.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Organization_NOAA.jpg");
				pbAbout_NRL_Monterey.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Organization_NRL_Monterey.gif");
				pbAbout_NWS.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Organization_NWS.jpg");
				pbAbout_Smithsonian.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Organization_Smithsonian.png");
				pbAbout_USFS.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Organization_USFS.jpg");
				pbAbout_USGS.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Organization_USGS.jpg");
				pbAbout_VolcanoWorld.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Organization_VolcanoWorld.png");
				pbAbout_WeatherUnderground.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Organization_WeatherUnderground.png");
				pbAbout_WeatherForYou.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Organization_WeatherForYou.png");
				pbDonate_ApplicationIcon.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Application_Main.png");
				// The donate picture gets its image here. Its click target was already placed in
				// Tag earlier in the constructor.
				pbDonate_PayPal.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Organization_PayPal.gif");
				// A bitmap resource. Get_Image_FromResource is used the same way for .bmp, .png,
				// .gif and .jpg names.
				pbSettings_Application_TaskbarExample.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Settings_TaskbarExample.bmp");
				// An .ico resource loaded as an Image, unlike the status icons above, which come
				// through GetIcon_FromResource.
				pbSettings_Notify_Sound_Test.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Settings_PlaySound.ico");
				// The move-up and move-down buttons for the location list get their images from
				// separate resources.
				btnMain_Location_MoveUp.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Button_LocationMoveUp.png");
				btnMain_Location_MoveDown.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Button_LocationMoveDown.png");
				// The start/stop link starts with the start image. Another part of the program
				// swaps it while an update runs.
				linkMain_StartStopUpdate.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Button_StartUpdate.bmp");
				// The settings, about and donate buttons load their images from resources, like
				// every other picture here.
				linkMain_Settings.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Button_Settings.png");
				linkMain_About.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Button_About.png");
				pbMain_Donate.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Button_Donate.png");
				// These settings pictures reuse the alert image resources added to
				// imageList_TreeView, but each is loaded again through Get_Image_FromResource, not
				// taken from the image list.
				pbSettings_Retrieve_Global_Earthquake.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Earthquake.png");
				pbSettings_Retrieve_Global_Tsunami.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Tsunami.png");
				pbSettings_Retrieve_Global_Volcano.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Volcano.png");
				pbSettings_Retrieve_Global_Tropical.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Tropical.png");
				// The severe weather setting uses the tornado image, matching its tree node.
				pbSettings_Retrieve_UnitedStates_SevereWeather.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Weather_Tornado.png");
				pbSettings_Retrieve_UnitedStates_Volcano.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Volcano.png");
				pbSettings_Retrieve_UnitedStates_Fire.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Fire.png");
				pbSettings_Retrieve_UnitedStates_Landslide.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Landslide.png");
				// Every location weather setting uses the general weather image.
				pbSettings_Retrieve_Locations_Global_Weather_CurrentConditions.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Weather_General.png");
				pbSettings_Retrieve_Locations_Global_Weather_LocalForecast.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Weather_General.png");
				pbSettings_Retrieve_Locations_Global_Weather_Images.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Weather_General.png");
				pbSettings_Retrieve_Locations_Global_Earthquake.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Earthquake.png");
				pbSettings_Retrieve_Locations_UnitedStates_Weather_Alerts.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Weather_General.png");
				pbSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Weather_General.png");
				pbSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Weather_General.png");
				pbSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Weather_General.png");
				pbSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Weather_General.png");
				pbSettings_Retrieve_Locations_UnitedStates_Weather_Images.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Weather_General.png");
				pbSettings_Retrieve_Locations_UnitedStates_Earthquake.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Earthquake.png");
				// Location FireOther uses the fire image, as its tree node does.
				pbSettings_Retrieve_Locations_UnitedStates_FireOther.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Alert_Fire.png");
				// The update-available link is hidden until an update check shows it.
				linkMain_ApplicationUpdateAvailable.Visible = false;
				// FileDescription comes from the version information held in
				// Program.g_oApplicationInfo.
				lblAbout_ApplicationTitle.Text = Program.g_oApplicationInfo.FileDescription;
				// The window title and labels show only the major version. The build label adds
				// the minor and build parts, so version 3.2.15 reads as "Version 3" and "Build
				// Version: 3.2.15".
				lblAbout_Version.Text = "Version " + Conversions.ToString(Program.g_oApplicationInfo.ProductMajorPart);
				lblAbout_Copyright.Text = Program.g_oApplicationInfo.LegalCopyright + " by " + Program.g_oApplicationInfo.CompanyName;
				// Major, minor and build parts are joined with dots. The fourth, private part of
				// the version is not shown.
				lblAbout_BuildVersion.Text = "Build Version: " + Conversions.ToString(Program.g_oApplicationInfo.ProductMajorPart) + "." + Conversions.ToString(Program.g_oApplicationInfo.ProductMinorPart) + "." + Conversions.ToString(Program.g_oApplicationInfo.ProductBuildPart);
				// The window title repeats the About title and the major version number.
				Text = Program.g_oApplicationInfo.FileDescription + " - Version " + Conversions.ToString(Program.g_oApplicationInfo.ProductMajorPart);
				// GetLastWriteTime takes a relative path, which is resolved against the current
				// directory, not the executable's folder. If the file is not found, it returns a
				// fixed placeholder time instead of throwing.
				string sBuildCreated = "Build Created: " + File.GetLastWriteTime("EarthAlerts.exe").ToString("dddd, MMMM d yyyy") + " - " + File.GetLastWriteTime("EarthAlerts.exe").ToString("h:mm tt");
				// Some cultures format the "tt" designator as "a.m." or "p.m.". These replacements
				// make the label read "AM" or "PM" either way.
				sBuildCreated = sBuildCreated.Replace(" a.m.", " AM");
				// Replace is case-sensitive and includes the leading space, so "9:05 p.m." becomes
				// "9:05 PM", while other text without that exact form is left alone.
				sBuildCreated = sBuildCreated.Replace(" p.m.", " PM");
				// The label receives the text after both replacements have run.
				lblAbout_BuildCreated.Text = sBuildCreated;
				// The Donate screen copies its title and version from the About labels, so those
				// labels must be set first.
				lblDonate_ApplicationTitle.Text = lblAbout_ApplicationTitle.Text;
				lblDonate_Version.Text = lblAbout_Version.Text;
				// The notify window is created and shown once (StartIt), then hidden right away. It
				// stays alive for the life of the form and is reused for every notification.
				TaskbarNotifyWindow.StartIt();
				// The ItemClick handler is attached before the window is hidden, so it is in place
				// before any item can be shown.
				TaskbarNotifyWindow.ActivityClick += TaskbarNotifyWindow_Item_Click;
				TaskbarNotifyWindow.HideIt();
			}
			catch (Exception ex)
			{
				// ProjectData.SetProjectError and ClearProjectError keep the Visual Basic Err
				// state in step around the handler call.
				ProjectData.SetProjectError(ex);
				// The variable e refers to the same exception object as ex.
				Exception e = ex;
				// The context string identifies this constructor in the error handler's output.
				Program.HandleTheError("frmMain - frmMain_InitializeComponent", e, true);
				// Clears the error recorded by SetProjectError once the handler has returned.
				ProjectData.ClearProjectError();
			}
		}
	}
}
