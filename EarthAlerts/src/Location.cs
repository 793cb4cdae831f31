/*
 * Holds everything known about one watched place: its identity and geography passed to the
 * constructor, plus weather, earthquake and fire/other data, alert levels, counts and an
 * alerts-map image that are filled in later through setters. Every member is a plain field behind
 * a get/set property with no validation, parsing or change notification, so values are stored
 * exactly as given, including null. The constructor gives all data members neutral starting values
 * (empty strings, zeros, false, a null image), so a freshly built Location reads as having no
 * data. Instances are gathered in the Locations collection, which stores them without changing any
 * field.
 */
namespace EarthAlerts
{
    using System.Drawing;
    
    /// <summary>
    /// Mutable and without any locking, so threads that read and write the same instance must
    /// coordinate among themselves.
    /// </summary>
    public class Location
    {
        /// <summary>
        /// Stays null until a setter stores an image; nothing in this class loads it from the image
        /// file path or connects the two.
        /// </summary>
        private Image m_oData_Weather_AlertsMap_Image;
        private bool m_bIsNight;
        /// <summary>
        /// Separate from the image field: nothing here keeps this flag in step with whether the
        /// image is null, so code that sets one should set the other.
        /// </summary>
        private bool m_bData_Weather_AlertsMap_ImageAvailable;
        /// <summary>
        /// Ordinal assigned by the caller; Locations never updates it, so after a removal it can
        /// differ from the item's index in that collection.
        /// </summary>
        private int m_iLocationPosition;
        /// <summary>
        /// Counts and alert levels for the three data kinds start at 0 and accept any int,
        /// negatives included; what the numbers mean is decided by the code that writes them.
        /// </summary>
        private int m_iData_Weather_Count;
        private int m_iData_Earthquake_Count;
        private int m_iData_FireOther_Count;
        private int m_iData_Weather_AlertLevel;
        private int m_iData_Earthquake_AlertLevel;
        private int m_iData_FireOther_AlertLevel;
        /// <summary>
        /// Identity and geography strings come only from the constructor or the setters and are
        /// never checked inside this class, so a null argument is kept as null.
        /// </summary>
        private string m_sLocationName;
        private string m_sPlaceName;
        private string m_sLocalityFIPS;
        private string m_sLocalityName;
        private string m_sStateCode;
        private string m_sStateName;
        private string m_sCountryName;
        private string m_sTimeZone;
        /// <summary>
        /// Coordinates and elevation are kept as text, so any numeric use needs parsing by the
        /// caller, under its own culture and format rules.
        /// </summary>
        private string m_sLatitude;
        private string m_sLongitude;
        private string m_sElevation;
        private string m_sWeatherOfficeCode;
        private string m_sWeatherOfficeLocation;
        private string m_sWeatherZoneCode;
        private string m_sWeatherZoneName;
        private string m_sRadarStationCode;
        private string m_sRadarStationLocation;
        private string m_sLocationID;
        /// <summary>
        /// The data strings from here on start as empty strings, not null, so reading them before
        /// any data arrives gives usable text without a null check, unless a setter later stores
        /// null.
        /// </summary>
        private string m_sData_Weather_Alert;
        private string m_sData_Weather_AlertsMap_ImageFile;
        private string m_sData_Weather_AlertsMap_ImageLegend;
        private string m_sData_Weather_WeatherUnderground_URL;
        private string m_sData_Weather_CurrentConditions;
        private string m_sData_Weather_Forecast;
        /// <summary>
        /// The four summary strings are independent fields; this class neither splits them nor
        /// keeps them the same length, so any day-by-day pairing among them depends on the writer.
        /// </summary>
        private string m_sData_Weather_Forecast_Summary_Days;
        private string m_sData_Weather_Forecast_Summary_IconFilenames;
        private string m_sData_Weather_Forecast_Summary_ForecastBites;
        private string m_sData_Weather_Forecast_Summary_HighLowTemps;
        private string m_sData_Weather_Forecast_AreaForecastDiscussion;
        private string m_sData_Weather_Forecast_HazardousWeatherOutlook;
        /// <summary>
        /// Earthquake and fire/other text follow the same empty-by-default pattern as the weather
        /// data.
        /// </summary>
        private string m_sData_Earthquake;
        private string m_sData_FireOther;
        
        /// <summary>
        /// Takes nineteen positional arguments, all strings except the first, so swapping two
        /// string arguments at a call site compiles without error and silently stores values in the
        /// wrong fields.
        /// </summary>
        public Location(int iLocationPosition, string sLocationName, string sPlaceName, string sLocalityFIPS, string sLocalityName, string sStateCode, string sStateName, string sCountryName, string sTimeZone, string sLatitude, string sLongitude, string sElevation, string sWeatherOfficeCode, string sWeatherOfficeLocation, string sWeatherZoneCode, string sWeatherZoneName, string sRadarStationCode, string sRadarStationLocation, string sLocationID)
        {
            this.m_iLocationPosition = iLocationPosition;
            this.m_sLocationName = sLocationName;
            this.m_sPlaceName = sPlaceName;
            this.m_sLocalityFIPS = sLocalityFIPS;
            this.m_sLocalityName = sLocalityName;
            this.m_sStateCode = sStateCode;
            this.m_sStateName = sStateName;
            this.m_sCountryName = sCountryName;
            this.m_sTimeZone = sTimeZone;
            this.m_sLatitude = sLatitude;
            this.m_sLongitude = sLongitude;
            this.m_sElevation = sElevation;
            this.m_sWeatherOfficeCode = sWeatherOfficeCode;
            this.m_sWeatherOfficeLocation = sWeatherOfficeLocation;
            this.m_sWeatherZoneCode = sWeatherZoneCode;
            this.m_sWeatherZoneName = sWeatherZoneName;
            this.m_sRadarStationCode = sRadarStationCode;
            this.m_sRadarStationLocation = sRadarStationLocation;
            this.m_sLocationID = sLocationID;
            // None of the members set from here on are constructor arguments; they are reset
            // explicitly to the neutral no-data state.
            this.m_bIsNight = false;
            // No image exists yet, which matches the availability flag being set to false on the
            // next line.
            this.m_oData_Weather_AlertsMap_Image = null;
            this.m_bData_Weather_AlertsMap_ImageAvailable = false;
            this.m_iData_Weather_AlertLevel = 0;
            this.m_iData_Weather_Count = 0;
            this.m_iData_Earthquake_AlertLevel = 0;
            this.m_iData_Earthquake_Count = 0;
            this.m_iData_FireOther_AlertLevel = 0;
            this.m_iData_FireOther_Count = 0;
            this.m_sData_Weather_Alert = "";
            this.m_sData_Weather_AlertsMap_ImageFile = "";
            this.m_sData_Weather_AlertsMap_ImageLegend = "";
            this.m_sData_Weather_WeatherUnderground_URL = "";
            this.m_sData_Weather_CurrentConditions = "";
            this.m_sData_Weather_Forecast = "";
            this.m_sData_Weather_Forecast_Summary_Days = "";
            this.m_sData_Weather_Forecast_Summary_IconFilenames = "";
            this.m_sData_Weather_Forecast_Summary_ForecastBites = "";
            this.m_sData_Weather_Forecast_Summary_HighLowTemps = "";
            this.m_sData_Weather_Forecast_AreaForecastDiscussion = "";
            this.m_sData_Weather_Forecast_HazardousWeatherOutlook = "";
            this.m_sData_Earthquake = "";
            this.m_sData_FireOther = "";
        }
        
        /// <summary>
        /// The setter overwrites the position without reordering anything; moving a Location within
        /// Locations needs its own index handling as well.
        /// </summary>
        public int LocationPosition
        {
            get
            {
                return this.m_iLocationPosition;
            }
            set
            {
                this.m_iLocationPosition = value;
            }
        }
        
        public string LocationName
        {
            get
            {
                return this.m_sLocationName;
            }
            set
            {
                this.m_sLocationName = value;
            }
        }
        
        public string PlaceName
        {
            get
            {
                return this.m_sPlaceName;
            }
            set
            {
                this.m_sPlaceName = value;
            }
        }
        
        public string LocalityFIPS
        {
            get
            {
                return this.m_sLocalityFIPS;
            }
            set
            {
                this.m_sLocalityFIPS = value;
            }
        }
        
        public string LocalityName
        {
            get
            {
                return this.m_sLocalityName;
            }
            set
            {
                this.m_sLocalityName = value;
            }
        }
        
        public string StateCode
        {
            get
            {
                return this.m_sStateCode;
            }
            set
            {
                this.m_sStateCode = value;
            }
        }
        
        public string StateName
        {
            get
            {
                return this.m_sStateName;
            }
            set
            {
                this.m_sStateName = value;
            }
        }
        
        public string CountryName
        {
            get
            {
                return this.m_sCountryName;
            }
            set
            {
                this.m_sCountryName = value;
            }
        }
        
        public string TimeZone
        {
            get
            {
                return this.m_sTimeZone;
            }
            set
            {
                this.m_sTimeZone = value;
            }
        }
        
        /// <summary>
        /// Returned exactly as stored; no parsing or range check is applied to latitude, longitude
        /// or elevation.
        /// </summary>
        public string Latitude
        {
            get
            {
                return this.m_sLatitude;
            }
            set
            {
                this.m_sLatitude = value;
            }
        }
        
        public string Longitude
        {
            get
            {
                return this.m_sLongitude;
            }
            set
            {
                this.m_sLongitude = value;
            }
        }
        
        public string Elevation
        {
            get
            {
                return this.m_sElevation;
            }
            set
            {
                this.m_sElevation = value;
            }
        }
        
        public string WeatherOfficeCode
        {
            get
            {
                return this.m_sWeatherOfficeCode;
            }
            set
            {
                this.m_sWeatherOfficeCode = value;
            }
        }
        
        public string WeatherOfficeLocation
        {
            get
            {
                return this.m_sWeatherOfficeLocation;
            }
            set
            {
                this.m_sWeatherOfficeLocation = value;
            }
        }
        
        public string WeatherZoneCode
        {
            get
            {
                return this.m_sWeatherZoneCode;
            }
            set
            {
                this.m_sWeatherZoneCode = value;
            }
        }
        
        public string WeatherZoneName
        {
            get
            {
                return this.m_sWeatherZoneName;
            }
            set
            {
                this.m_sWeatherZoneName = value;
            }
        }
        
        public string RadarStationCode
        {
            get
            {
                return this.m_sRadarStationCode;
            }
            set
            {
                this.m_sRadarStationCode = value;
            }
        }
        
        public string RadarStationLocation
        {
            get
            {
                return this.m_sRadarStationLocation;
            }
            set
            {
                this.m_sRadarStationLocation = value;
            }
        }
        
        /// <summary>
        /// Just a string here; neither this class nor Locations checks it for uniqueness, so two
        /// entries may carry the same ID.
        /// </summary>
        public string LocationID
        {
            get
            {
                return this.m_sLocationID;
            }
            set
            {
                this.m_sLocationID = value;
            }
        }
        
        /// <summary>
        /// Defaults to false and changes only when a caller sets it; this class never works it out
        /// from TimeZone, Latitude or Longitude.
        /// </summary>
        public bool IsNight
        {
            get
            {
                return this.m_bIsNight;
            }
            set
            {
                this.m_bIsNight = value;
            }
        }
        
        /// <summary>
        /// Plain int with no clamping: a value such as -1 or 99 is stored and returned unchanged.
        /// </summary>
        public int Data_Weather_AlertLevel
        {
            get
            {
                return this.m_iData_Weather_AlertLevel;
            }
            set
            {
                this.m_iData_Weather_AlertLevel = value;
            }
        }
        
        /// <summary>
        /// Stored separately from Data_Weather_Alert; changing the alert text does not recompute
        /// this count, so writers must set both.
        /// </summary>
        public int Data_Weather_Count
        {
            get
            {
                return this.m_iData_Weather_Count;
            }
            set
            {
                this.m_iData_Weather_Count = value;
            }
        }
        
        public string Data_Weather_Alert
        {
            get
            {
                return this.m_sData_Weather_Alert;
            }
            set
            {
                this.m_sData_Weather_Alert = value;
            }
        }
        
        public string Data_Weather_WeatherUnderground_URL
        {
            get
            {
                return this.m_sData_Weather_WeatherUnderground_URL;
            }
            set
            {
                this.m_sData_Weather_WeatherUnderground_URL = value;
            }
        }
        
        public string Data_Weather_CurrentConditions
        {
            get
            {
                return this.m_sData_Weather_CurrentConditions;
            }
            set
            {
                this.m_sData_Weather_CurrentConditions = value;
            }
        }
        
        public string Data_Weather_Forecast
        {
            get
            {
                return this.m_sData_Weather_Forecast;
            }
            set
            {
                this.m_sData_Weather_Forecast = value;
            }
        }
        
        /// <summary>
        /// Like the other summary properties, it stores one string as given; setting it does not
        /// touch the icon, bite or temperature strings.
        /// </summary>
        public string Data_Weather_Forecast_Summary_Days
        {
            get
            {
                return this.m_sData_Weather_Forecast_Summary_Days;
            }
            set
            {
                this.m_sData_Weather_Forecast_Summary_Days = value;
            }
        }
        
        public string Data_Weather_Forecast_Summary_IconFilenames
        {
            get
            {
                return this.m_sData_Weather_Forecast_Summary_IconFilenames;
            }
            set
            {
                this.m_sData_Weather_Forecast_Summary_IconFilenames = value;
            }
        }
        
        public string Data_Weather_Forecast_Summary_ForecastBites
        {
            get
            {
                return this.m_sData_Weather_Forecast_Summary_ForecastBites;
            }
            set
            {
                this.m_sData_Weather_Forecast_Summary_ForecastBites = value;
            }
        }
        
        public string Data_Weather_Forecast_Summary_HighLowTemps
        {
            get
            {
                return this.m_sData_Weather_Forecast_Summary_HighLowTemps;
            }
            set
            {
                this.m_sData_Weather_Forecast_Summary_HighLowTemps = value;
            }
        }
        
        public string Data_Weather_Forecast_HazardousWeatherOutlook
        {
            get
            {
                return this.m_sData_Weather_Forecast_HazardousWeatherOutlook;
            }
            set
            {
                this.m_sData_Weather_Forecast_HazardousWeatherOutlook = value;
            }
        }
        
        public string Data_Weather_Forecast_AreaForecastDiscussion
        {
            get
            {
                return this.m_sData_Weather_Forecast_AreaForecastDiscussion;
            }
            set
            {
                this.m_sData_Weather_Forecast_AreaForecastDiscussion = value;
            }
        }
        
        /// <summary>
        /// Reading true does not guarantee that Data_Weather_AlertsMap_Image is non-null; code that
        /// draws the map should check the image itself.
        /// </summary>
        public bool Data_Weather_AlertsMap_ImageAvailable
        {
            get
            {
                return this.m_bData_Weather_AlertsMap_ImageAvailable;
            }
            set
            {
                this.m_bData_Weather_AlertsMap_ImageAvailable = value;
            }
        }
        
        /// <summary>
        /// A path string only; setting it neither loads nor refreshes Data_Weather_AlertsMap_Image.
        /// </summary>
        public string Data_Weather_AlertsMap_ImageFile
        {
            get
            {
                return this.m_sData_Weather_AlertsMap_ImageFile;
            }
            set
            {
                this.m_sData_Weather_AlertsMap_ImageFile = value;
            }
        }
        
        /// <summary>
        /// The setter replaces the reference without disposing the previous Image;
        /// System.Drawing.Image holds unmanaged resources, so whoever swaps images is responsible
        /// for disposing the old one.
        /// </summary>
        public Image Data_Weather_AlertsMap_Image
        {
            get
            {
                return this.m_oData_Weather_AlertsMap_Image;
            }
            set
            {
                this.m_oData_Weather_AlertsMap_Image = value;
            }
        }
        
        /// <summary>
        /// Independent of the image and its file; clearing the image leaves this legend text in
        /// place.
        /// </summary>
        public string Data_Weather_AlertsMap_ImageLegend
        {
            get
            {
                return this.m_sData_Weather_AlertsMap_ImageLegend;
            }
            set
            {
                this.m_sData_Weather_AlertsMap_ImageLegend = value;
            }
        }

        public int Data_Earthquake_AlertLevel
        {
            get
            {
                return this.m_iData_Earthquake_AlertLevel;
            }
            set
            {
                this.m_iData_Earthquake_AlertLevel = value;
            }
        }
        
        /// <summary>
        /// Like the weather count, this is not derived from the Data_Earthquake text; writers keep
        /// the two consistent.
        /// </summary>
        public int Data_Earthquake_Count
        {
            get
            {
                return this.m_iData_Earthquake_Count;
            }
            set
            {
                this.m_iData_Earthquake_Count = value;
            }
        }
        
        public string Data_Earthquake
        {
            get
            {
                return this.m_sData_Earthquake;
            }
            set
            {
                this.m_sData_Earthquake = value;
            }
        }
        
        /// <summary>
        /// The fire/other level and count work like the earthquake pair: independent ints that
        /// start at 0.
        /// </summary>
        public int Data_FireOther_AlertLevel
        {
            get
            {
                return this.m_iData_FireOther_AlertLevel;
            }
            set
            {
                this.m_iData_FireOther_AlertLevel = value;
            }
        }
        
        public int Data_FireOther_Count
        {
            get
            {
                return this.m_iData_FireOther_Count;
            }
            set
            {
                this.m_iData_FireOther_Count = value;
            }
        }
        
        /// <summary>
        /// The setter accepts null, which replaces the constructor's empty-string default.
        /// </summary>
        public string Data_FireOther
        {
            get
            {
                return this.m_sData_FireOther;
            }
            set
            {
                this.m_sData_FireOther = value;
            }
        }
    }
}
