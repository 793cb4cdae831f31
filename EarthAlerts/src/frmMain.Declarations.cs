/*
 * Declares the integer codes the main form uses to track which menu, screen, detail view and
 * option is current, along with delegate types, static fields that hold the current selection in
 * each category, and small RSS helpers. Each enumCurrentPosition enum reserves 99 for Unassigned
 * and numbers its real entries from 0 or 1. The static Int32 fields are seeded by casting members
 * of those enums, so their starting values follow that numbering. RssHtmlMaker turns a FeedRSS
 * into HTML by replacing %Token% placeholders in a template and in per-item prefix and suffix
 * fragments. RssItems is a typed RssItem collection with a bounds-checked Remove, and
 * RssReaderErrorEventArgs carries an error message.
 */
using System;
using System.Media;
using System.Threading;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Linq;
using System.Drawing;
using System.Runtime.InteropServices;

namespace EarthAlerts
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region Private And Public Variables

        // PRIVATE PUBLIC DECLARATIONS (FORM LEVEL)
        // ////////////////////////////////////////
        // ENUMERATIONS
        // ////////////
        /// <summary>
        /// ENUM - Main Menu
        /// </summary>
        private enum enumCurrentPosition_Main
        {
            /// <summary>
            /// Unassigned sits at 99, outside the run of real entries, so it never equals a menu
            /// item; Global starts the counted items at 1, and UnitedStates and Locations follow as
            /// 2 and 3.
            /// </summary>
            Unassigned = 99,
            Global = 1,
            UnitedStates,
            Locations,
            /// <summary>
            /// AutoUpdate restarts numbering at 10, so the commands run StartStopUpdate 11,
            /// Settings 12, About 13, Donate 14, Exit 15 and AutoSwitchToMostSignificantAlert 16,
            /// leaving 4 through 9 unnamed between the two groups.
            /// </summary>
            AutoUpdate = 10,
            StartStopUpdate,
            Settings,
            About,
            Donate,
            Exit,
            AutoSwitchToMostSignificantAlert
        }

        /// <summary>
        /// ENUM - Rss Feed Screens (Main Screens)
        ///      - Global
        /// </summary>
        private enum enumCurrentPosition_Screen_Global
        {
            Unassigned = 99,
            /// <summary>
            /// Unlike the main menu, the screen tabs count from 0: Earthquake 0, Tsunami 1, Volcano
            /// 2, TropicalCyclone 3.
            /// </summary>
            Earthquake = 0,
            Tsunami,
            Volcano,
            TropicalCyclone
        }

        /// <summary>
        /// Settings pages count from 1, Application 1 through RestoreBackupSettingsAndData 8, with
        /// 99 as the unassigned marker like the other position enums.
        /// </summary>
        private enum enumCurrentPosition_Screen_Settings
        {
            Unassigned = 99,
            Application = 1,
            Retrieve,
            Locations_Global,
            Locations_UnitedStates,
            Notify_VisualSound,
            Notify_EmailMobile,
            RestoreDefaultSettings,
            RestoreBackupSettingsAndData
        }

        /// <summary>
        /// ENUM - Rss Feed Screens (Main Screens)
        ///      - United States
        /// </summary>
        private enum enumCurrentPosition_Screen_UnitedStates
        {
            Unassigned = 99,
            /// <summary>
            /// Counted from 0 like the global screens: SevereWeather 0, Volcano 1, Fire 2,
            /// Landslide 3.
            /// </summary>
            SevereWeather = 0,
            Volcano,
            Fire,
            Landslide
        }

        /// <summary>
        /// ENUM - Rss Feed Screens (Main Screens)
        ///      - Locations
        /// </summary>
        private enum enumCurrentPosition_Screen_Location
        {
            Unassigned = 99,
            Weather = 0,
            Earthquake,
            /// <summary>
            /// FireOther is pinned to 3, so the value 2 between Earthquake (1) and FireOther has no
            /// name; code converting an Int32 back into this enum has to allow for that gap.
            /// </summary>
            FireOther = 3
        }

        /// <summary>
        /// ENUM - Rss Details Forms - Global - Earthquake Activity
        /// </summary>
        private enum enumCurrentPosition_Global_Earthquake_Details
        {
            Unassigned = 99,
            /// <summary>
            /// Detail views count from 1, so Report is 1, GoogleEarth 2 and News 3.
            /// </summary>
            Report = 1,
            GoogleEarth,
            News
        }

        /// <summary>
        /// ENUM - Rss Details Forms - Global - Earthquake Activity - Options
        /// </summary>
        private enum enumCurrentPosition_Global_Earthquake_Options
        {
            Unassigned = 99,
            /// <summary>
            /// The global earthquake position field is seeded from this options enum, not from the
            /// details enum, so its starting value 1 means MostRecent.
            /// </summary>
            MostRecent = 1,
            Past24Hours_Alert_Magnitude6Plus,
            Past24Hours_SortBy_Magnitude,
            Past24Hours_SortBy_DateTime,
            PastWeek_SortBy_Magnitude,
            PastWeek_SortBy_DateTime
        }

        /// <summary>
        /// ENUM - Rss Details Forms - Global - Tsunami Activity
        /// </summary>
        private enum enumCurrentPosition_Global_Tsunami_Details
        {
            Unassigned = 99,
            Report = 1,
            /// <summary>
            /// The four images follow Report as 2 through 5, which leaves News at 6.
            /// </summary>
            Image1_EventOrigin_WideView,
            Image2_EventOrigin_CloseView,
            Image3_AffectedRegion,
            Image4_TsunamiTravelTime,
            News
        }

        /// <summary>
        /// ENUM - Rss Details Forms - Global - Volcano Activity
        /// </summary>
        private enum enumCurrentPosition_Global_Volcano_Details
        {
            Unassigned = 99,
            Report = 1,
            Photo,
            GoogleEarth,
            News
        }

        /// <summary>
        /// ENUM - Rss Details Forms - Global - Tropical Screen
        /// </summary>
        private enum enumCurrentPosition_Global_Tropical_Screen
        {
            Unassigned = 99,
            TropicalWeatherOutlook = 1,
            TropicalCyclone
        }

        /// <summary>
        /// ENUM - Rss Details Forms - Global - Tropical Weather Outlook - Options
        /// </summary>
        private enum enumCurrentPosition_Global_Tropical_WeatherOutlook_Options
        {
            Unassigned = 99,
            NorthAtlantic = 1,
            EasternPacific,
            CentralPacific,
            WesternPacific,
            SouthPacific,
            IndianOcean
        }

        /// <summary>
        /// ENUM - Rss Details Forms - Global - Tropical Weather Outlook
        /// </summary>
        private enum enumCurrentPosition_Global_Tropical_WeatherOutlook_Details
        {
            Unassigned = 99,
            /// <summary>
            /// Reports take 1 and 2 and the four images 3 to 6. Each Invest pair takes two
            /// consecutive values, from Invest1 at 7 and 8 up to Invest4 at 13 and 14, which leaves
            /// News at 15.
            /// </summary>
            Report1_Outlook = 1,
            Report2_Discussion,
            Image1_Map,
            Image2_Map,
            Image3_Satellite,
            Image4_Satellite,
            Invest1_Image_Models,
            Invest1_Image_Satellite,
            Invest2_Image_Models,
            Invest2_Image_Satellite,
            Invest3_Image_Models,
            Invest3_Image_Satellite,
            Invest4_Image_Models,
            Invest4_Image_Satellite,
            News
        }

        /// <summary>
        /// ENUM - Rss Details Forms - Global - Tropical Cyclone Activity
        /// </summary>
        private enum enumCurrentPosition_Global_Tropical_Cyclone_Details
        {
            Unassigned = 99,
            /// <summary>
            /// Report1 through Report6 take 1 to 6, and the image entries continue from
            /// Image_Tracking 7 to Image_Satellite_HighResolution 18. News ends the run at 24, well
            /// below Unassigned's 99.
            /// </summary>
            Report1 = 1,
            Report2,
            Report3,
            Report4,
            Report5,
            Report6,
            Image_Tracking,
            Image_ComputerModels,
            Image_Alerts,
            Image_Radar,
            Image_StormSurge,
            Image_Winds,
            Image_StormHistory,
            Image_Satellite_Basic,
            Image_Satellite_ColorInfrared,
            Image_Satellite_RGB,
            Image_Satellite_WaterVapor,
            Image_Satellite_HighResolution,
            SatelliteLoop,
            JumpTo_TropicalWeatherOutlooks,
            Online_GoogleEarth,
            Online_WeatherUnderground,
            Online_NationalWeatherService,
            News
        }

        /// <summary>
        /// ENUM - Rss Details Forms - United States - Volcano Activity
        /// </summary>
        private enum enumCurrentPosition_UnitedStates_Volcano_Details
        {
            Unassigned = 99,
            Report = 1,
            Photo,
            Webcam1,
            Webcam2,
            GoogleEarth,
            News
        }

        /// <summary>
        /// ENUM - Rss Details Forms - United States - Fire Activity
        /// </summary>
        private enum enumCurrentPosition_UnitedStates_Fire_Details
        {
            Unassigned = 99,
            Report = 1,
            Map,
            News,
            /// <summary>
            /// Map entries restart at 10: Report, Map and News hold 1 to 3, and the map types run
            /// from ActiveFireMap_Topography 10 to ActiveFireMap_GeoMAC 19.
            /// </summary>
            ActiveFireMap_Topography = 10,
            ActiveFireMap_LandCover,
            ActiveFireMap_LandStatus,
            ActiveFireMap_ForecastedFireDanger,
            ActiveFireMap_FireWeatherWatchesWarnings,
            ActiveFireMap_MapLegend,
            ActiveFireMap_GoogleEarth_CONUS,
            ActiveFireMap_GoogleEarth_Alaska,
            ActiveFireMap_GoogleEarth_Hawaii,
            ActiveFireMap_GeoMAC
        }

        /// <summary>
        /// ENUM - Rss Details Forms - United States - Fire Activity - Options
        /// </summary>
        private enum enumCurrentPosition_UnitedStates_Fire_Options
        {
            Unassigned = 99,
            FireActivityOverview = 1,
            ActiveFireMaps,
            FireWeatherOutlooks
        }

        /// <summary>
        /// ENUM - Rss Details Forms - United States - Landslide Activity
        /// </summary>
        private enum enumCurrentPosition_UnitedStates_Landslide_Details
        {
            Unassigned = 99,
            Report = 1,
            News
        }

        /// <summary>
        /// ENUM - Rss Details Forms - United States - Severe Weather Activity
        /// </summary>
        private enum enumCurrentPosition_UnitedStates_SevereWeather_Details
        {
            Unassigned = 99,
            Report = 1,
            Image1_Map,
            Image2_Radar,
            GoogleEarth,
            News,
            MapLegend
        }

        /// <summary>
        /// ENUM - Rss Details Forms - United States - Severe Weather Activity - Options
        /// </summary>
        private enum enumCurrentPosition_UnitedStates_SevereWeather_Options
        {
            Unassigned = 99,
            Active = 1,
            StormReports,
            Outlooks
        }

        /// <summary>
        /// ENUM - Rss Details Forms - Locations - Earthquake Activity
        /// </summary>
        private enum enumCurrentPosition_Location_Earthquake_Details
        {
            Unassigned = 99,
            Report = 1,
            GoogleEarth,
            News
        }

        /// <summary>
        /// ENUM - Rss Details Forms - Location - Earthquake Activity - Options
        /// </summary>
        private enum enumCurrentPosition_Location_Earthquake_Options
        {
            Unassigned = 99,
            MostRecent = 1,
            /// <summary>
            /// Same layout as the global earthquake options with distance sorts added, so values
            /// run from MostRecent 1 to PastWeek_SortBy_Distance 8.
            /// </summary>
            Past24Hours_Alert_Magnitude4Plus,
            Past24Hours_SortBy_Magnitude,
            Past24Hours_SortBy_DateTime,
            Past24Hours_SortBy_Distance,
            PastWeek_SortBy_Magnitude,
            PastWeek_SortBy_DateTime,
            PastWeek_SortBy_Distance
        }

        /// <summary>
        /// ENUM - Rss Details Forms - Locations - Weather Activity
        /// </summary>
        private enum enumCurrentPosition_Location_Weather_Details
        {
            Unassigned = 99,
            Alerts = 1,
            CurrentConditions_LocalForecast,
            AreaForecastDiscussion,
            HazardousWeatherOutlook,
            AlertsMap,
            RadarLocal,
            RadarRegional,
            Satellite,
            News
        }

        /// <summary>
        /// ENUM - Rss Details Forms - Locations - Fire/Other Activity
        /// </summary>
        private enum enumCurrentPosition_Location_FireOther_Details
        {
            Unassigned = 99,
            Report = 1,
            Map1,
            Map2,
            GoogleEarth,
            News
        }

        /// <summary>
        /// ENUM - Update Icon While Updating
        /// </summary>
        private enum enumUpdatingIconMode
        {
            /// <summary>
            /// FlashOFF is 0, the default value of the enum, so a field of this type reads as off
            /// until it is set.
            /// </summary>
            FlashOFF,
            FlashON
        }

        /// <summary>
        /// ENUM - Updating Status
        /// </summary>
        private enum enumUpdatingStatusCheck
        {
            /// <summary>
            /// Members are declared in the order of an update run, from NotUpdating 0 to
            /// PostUpdateCompleted 5, so comparing the numeric values of two stages follows that
            /// order.
            /// </summary>
            NotUpdating,
            PreUpdateTasksStarted,
            PreUpdateTasksCompleted,
            UpdatingNow,
            PostUpdateStarted,
            PostUpdateCompleted
        }

        /// <summary>
        /// ENUM - MESSAGE TYPE - Email or Mobile
        /// </summary>
        private enum enumMessageType
        {
            /// <summary>
            /// No member is 0, so default(enumMessageType) names neither Email nor Mobile.
            /// </summary>
            Email = 1,
            Mobile = 2
        }

        /// <summary>
        /// ENUM - What Timer Should be Adjusted
        /// </summary>
        private enum enumAdjustTimer
        {
            /// <summary>
            /// All is 1, and the individual timers follow as 2 to 7, ending with Email.
            /// </summary>
            All = 1,
            Sound_Tsunami,
            Sound_Earthquake,
            Sound_Volcano,
            Sound_Tornado,
            Sound_Weather,
            Email
        }

        /// <summary>
        /// ENUM - Search Method for Location-Specific
        /// </summary>
        private enum enumLocationSearchMethod
        {
            SearchBy_ZipCode = 1,
            SearchBy_PlaceName
        }

        /// <summary>
        /// ENUM - Mobile - Additional Carriers
        /// </summary>
        private enum enumMobile_CarrierName
        {
            /// <summary>
            /// Carrier codes use -1 rather than 99 for unassigned, and the real carriers count from
            /// 0 (ATT) to 8 (Other).
            /// </summary>
            Unassigned = -1,
            ATT = 0,
            Alltel,
            SprintPCS,
            SprintNextel,
            TMobile,
            USCellular,
            Verizon,
            VirginMobileUSA,
            Other
        }

        /// <summary>
        /// ENUM - Text Input For Settings
        /// </summary>
        private enum enumTextInputType
        {
            Search_Location = 1,
            Search_Google,
            Email_Address,
            Mobile_Number,
            SMTP_Port
        }

        /// <summary>
        /// ENUM - Progress Bar - MAIN FORM - ServerStatus
        /// </summary>
        private enum enumProgressBarAction
        {
            TurnOFF,
            TurnON
        }

        // - - - - - - - - - - private delegates - - - - - - - - - -
        private delegate void Delegate_Action();
        /// <summary>
        /// Each delegate type fixes one parameter list, so any method with a matching signature can
        /// be stored and invoked through it; the names tell what they carry, such as two strings,
        /// or a message type plus a flag.
        /// </summary>
        private delegate void Delegate_Action_OneParam_String(String sValue);
        private delegate void Delegate_Action_OneParam_Bool(Boolean bValue);
        private delegate void Delegate_Action_TwoParams_String(String sValue1, String sValue2);
        private delegate void Delegate_Action_SendMessages(enumMessageType iValue1, Boolean bValue2);
        private delegate void Delegate_Action_TwoParams_Bool(Boolean bValue1, Boolean bValue2);

        // - - - - - - - - - - Private Integer - - - - - - - - - -
        private static Int32 m_iCurrentPosition_Global_Earthquake_Activity = ((Int32)enumCurrentPosition_Global_Earthquake_Options.MostRecent);
        /// <summary>
        /// These static fields keep the current sub-view for each category for the lifetime of the
        /// process, and every frmMain instance shares them. Each starts at an enum member cast to
        /// Int32, which is 1 for Report and Report1.
        /// </summary>
        private static Int32 m_iCurrentPosition_Global_Tsunami_Activity = ((Int32)enumCurrentPosition_Global_Tsunami_Details.Report);
        private static Int32 m_iCurrentPosition_Global_Volcano_Activity = ((Int32)enumCurrentPosition_Global_Volcano_Details.Report);
        private static Int32 m_iCurrentPosition_Global_Tropical_Cyclone_Activity = ((Int32)enumCurrentPosition_Global_Tropical_Cyclone_Details.Report1);
        private static Int32 m_iCurrentPosition_UnitedStates_SevereWeather_Activity = 0;
        private static Int32 m_iCurrentPosition_UnitedStates_Volcano_Activity = ((Int32)enumCurrentPosition_UnitedStates_Volcano_Details.Report);
        private static Int32 m_iCurrentPosition_UnitedStates_Fire_Activity = ((Int32)enumCurrentPosition_UnitedStates_Fire_Details.Report);
        private static Int32 m_iCurrentPosition_UnitedStates_Landslide_Activity = ((Int32)enumCurrentPosition_UnitedStates_Landslide_Details.Report);
        /// <summary>
        /// Index fields start at -1, a value no zero-based index can hold, so they point at no
        /// entry until assigned.
        /// </summary>
        private static Int32 m_iCurrentPosition_Location_Global_Index = -1;
        /// <summary>
        /// Location earthquake fields take their start from the options enum (MostRecent, 1), as
        /// the global earthquake field does.
        /// </summary>
        private static Int32 m_iCurrentPosition_Location_Global_Earthquake_Activity = ((Int32)enumCurrentPosition_Location_Earthquake_Options.MostRecent);
        private static Int32 m_iCurrentPosition_Location_UnitedStates_Index = -1;
        /// <summary>
        /// Weather activity starts at -1, outside enumCurrentPosition_Location_Weather_Details,
        /// whose named values are 1 to 9 and 99.
        /// </summary>
        private static Int32 m_iCurrentPosition_Location_UnitedStates_Weather_Activity = -1;
        private static Int32 m_iCurrentPosition_Location_UnitedStates_Earthquake_Activity = ((Int32)enumCurrentPosition_Location_Earthquake_Options.MostRecent);
        private static Int32 m_iCurrentPosition_Location_UnitedStates_FireOther_Activity = ((Int32)enumCurrentPosition_Location_FireOther_Details.Report);
        private static Int32 m_iUnitedStates_Fire_ActiveFireMaps_MapType = 0;
        private static Int32 m_iCurrentLocation_Global_Weather_Satellite_ZoomLevel = 3;
        private static Int32 m_iCurrentLocation_UnitedStates_Weather_RadarLocal_ZoomLevel = 1;
        private static Int32 m_iCurrentLocation_UnitedStates_Weather_Satellite_ZoomLevel = 3;

        // - - - - - - - - - - Private Integer - - - - - - - - - -
        private static Int32 m_iScreenWidth = System.Windows.Forms.SystemInformation.WorkingArea.Width;
        /// <summary>
        /// WorkingArea is the primary display's desktop area minus the taskbar and docked toolbars.
        /// It is read once, when the class is first initialized, so width and height keep that
        /// first value even if the display or taskbar changes later.
        /// </summary>
        private static Int32 m_iScreenHeight = System.Windows.Forms.SystemInformation.WorkingArea.Height;
        private static Int32 m_iCursor_TaskbarIcon_PositionX = 0;
        private static Int32 m_iCursor_TaskbarIcon_PositionY = 0;
        private static Int32 m_iActiveAlertsList_ExpandedHeight = 0;
        private static Int32 m_iCount_ActivityButtonsCurrentlyVisible = 0;

        #endregion
    }
	
	#region Rss Reader - Classes
	
	/// <summary>
	/// EventArgs subclass carrying one text message for an RSS reader error; Message is null until
	/// it is assigned.
	/// </summary>
	public class RssReaderErrorEventArgs : EventArgs
	{
		private string message;
		public string Message{
			get{return message;}
			set{message = value;}
		}
    }

    /// <summary>
    /// Fills an HTML template with values from a FeedRSS and its items, and MaxItems caps how many
    /// items are rendered.
    /// </summary>
    public class RssHtmlMaker
    {
        /// <summary>
        /// Zero means no cap: GetHtmlContents then renders every item in the feed.
        /// </summary>
        private int maxItems=0;
        public int MaxItems
        {
            get { return maxItems; }
            set { maxItems = value; }
        }

        public string GetHtmlContents(FeedRSS Feed, string Template, string ItemPrefix, string ItemSuffix)
        {
            string html = Template;

            // Values pass through WebUtility.HtmlEncode, so characters such as < and & show up as
            // text. Description, here and for each item, is inserted without encoding, so any
            // markup it contains stays markup.
            html = html.Replace("%Title%", WebUtility.HtmlEncode(Feed.Title));
            html = html.Replace("%Description%", Feed.Description);
            html = html.Replace("%Link%", WebUtility.HtmlEncode(Feed.Link));
            html = html.Replace("%Language%", WebUtility.HtmlEncode(Feed.Language));
            html = html.Replace("%Copyright%", WebUtility.HtmlEncode(Feed.Copyright));
            html = html.Replace("%Webmaster%", WebUtility.HtmlEncode(Feed.Webmaster));
            html = html.Replace("%PubDate%", WebUtility.HtmlEncode(Feed.PubDate));
            html = html.Replace("%LastBuildDate%", WebUtility.HtmlEncode(Feed.LastBuildDate));
            html = html.Replace("%Category%", WebUtility.HtmlEncode(Feed.Category));
            html = html.Replace("%Generator%", WebUtility.HtmlEncode(Feed.Generator));
            html = html.Replace("%Ttl%", WebUtility.HtmlEncode(Feed.Ttl));
            html = html.Replace("%Rating%", WebUtility.HtmlEncode(Feed.Rating));
            html = html.Replace("%Skiphours%",WebUtility.HtmlEncode(Feed.Skiphours));
            html = html.Replace("%Skipdays%", WebUtility.HtmlEncode(Feed.Skipdays));
            html = html.Replace("%ManagingEditor%", WebUtility.HtmlEncode(Feed.ManagingEditor));
            // Feed-level tokens are replaced before the items are inserted at %Items%, so a token
            // such as %Title% inside the item output is not filled with feed values.
            string items = "";
            string tempItem = "";
            int itemCount = maxItems;
            // Example: MaxItems 5 with 3 items renders 3, MaxItems 0 renders all 3, and MaxItems 2
            // renders the first 2. A negative MaxItems skips the loop and leaves %Items% empty.
            if (itemCount == 0 || itemCount > Feed.Items.Count)
            {
                itemCount = Feed.Items.Count;
            }
            for (int i = 0; i < itemCount; i++)
            {
                // For each item, the prefix and then the suffix get the same ten tokens replaced
                // and are appended in that order, so an item's output is only what those two
                // fragments contain.
                tempItem = ItemPrefix;
                tempItem = tempItem.Replace("%Title%", WebUtility.HtmlEncode(Feed.Items[i].Title));
                tempItem = tempItem.Replace("%Description%", Feed.Items[i].Description);
                tempItem = tempItem.Replace("%Link%", WebUtility.HtmlEncode(Feed.Items[i].Link));
                tempItem = tempItem.Replace("%Author%", WebUtility.HtmlEncode(Feed.Items[i].Author));
                tempItem = tempItem.Replace("%Comments%", WebUtility.HtmlEncode(Feed.Items[i].Comments));
                tempItem = tempItem.Replace("%PublishDate%", WebUtility.HtmlEncode(Feed.Items[i].PublishDate));
                tempItem = tempItem.Replace("%Guid%", WebUtility.HtmlEncode(Feed.Items[i].Guid));
                tempItem = tempItem.Replace("%Latitude%", WebUtility.HtmlEncode(Feed.Items[i].Latitude));
                tempItem = tempItem.Replace("%Longitude%", WebUtility.HtmlEncode(Feed.Items[i].Longitude));
                tempItem = tempItem.Replace("%Origlink%", WebUtility.HtmlEncode(Feed.Items[i].Origlink));
                items += tempItem;
                tempItem = ItemSuffix;
                tempItem = tempItem.Replace("%Title%", WebUtility.HtmlEncode(Feed.Items[i].Title));
                tempItem = tempItem.Replace("%Description%", Feed.Items[i].Description);
                tempItem = tempItem.Replace("%Link%", WebUtility.HtmlEncode(Feed.Items[i].Link));
                tempItem = tempItem.Replace("%Author%", WebUtility.HtmlEncode(Feed.Items[i].Author));
                tempItem = tempItem.Replace("%Comments%", WebUtility.HtmlEncode(Feed.Items[i].Comments));
                tempItem = tempItem.Replace("%PublishDate%", WebUtility.HtmlEncode(Feed.Items[i].PublishDate));
                tempItem = tempItem.Replace("%Guid%", WebUtility.HtmlEncode(Feed.Items[i].Guid));
                tempItem = tempItem.Replace("%Latitude%", WebUtility.HtmlEncode(Feed.Items[i].Latitude));
                tempItem = tempItem.Replace("%Longitude%", WebUtility.HtmlEncode(Feed.Items[i].Longitude));
                tempItem = tempItem.Replace("%Origlink%", WebUtility.HtmlEncode(Feed.Items[i].Origlink));
                items += tempItem;
            }
            // Replace swaps every occurrence of %Items%; a template without that token gets no
            // item output at all.
            html = html.Replace("%Items%", items);
            return html;
        }
    }

    /// <summary>
    /// Typed collection of RssItem built on CollectionBase, whose List stores the entries.
    /// Serializable lets it take part in runtime serialization, which also needs each stored
    /// RssItem to be serializable.
    /// </summary>
    [Serializable]
	public class RssItems : System.Collections.CollectionBase
	{
		/// <summary>
		/// The indexer is read-only; items go in through Add and come out through Remove.
		/// </summary>
		public RssItem this [int item]
		{
			get{return this.getItem(item);}
		}

        public void Add(RssItem rssItem)
		{
			List.Add(rssItem);
		}
		
		/// <summary>
		/// Returns false instead of throwing when the index is outside 0 to Count-1. With 3 items,
		/// Remove(3) and Remove(-1) return false, while Remove(2) drops the last item and returns
		/// true.
		/// </summary>
		public Boolean Remove(int index)
		{
			if (index > Count-1 || index < 0) {
				return false;
			}else{
				List.RemoveAt(index);
				return true;}
		}
				
		/// <summary>
		/// The cast expects each entry to be an RssItem, as entries added through Add are. An index
		/// outside the list throws ArgumentOutOfRangeException from the underlying list.
		/// </summary>
		private RssItem getItem(int Index)
		{
			return (RssItem)List[Index];
		}			
	}
	
	#endregion
}
