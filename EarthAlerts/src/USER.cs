/*
 * Keeps the application's user settings, saved screen positions, last-fetched hazard summaries and
 * two location lists in static fields, and moves them to and from User_Settings.xml and
 * User_Data.xml through two ADO.NET DataSets. LoadSettings and LoadData each build a new DataSet
 * and add typed tables with the CreateTableStructure methods before calling ReadXml. Stored text
 * therefore comes back as Int16, Boolean, Decimal, DateTime or String values that the casts into
 * the fields expect. SaveEverything copies the fields into those same DataSets and writes them
 * out, so LoadSettings and LoadData must already have created m_dsUSER_SETTINGS and m_dsUSER_DATA.
 * LoadDefaultSettings and LoadDefaultSettings_RetrieveOptions supply the values used when a file
 * or a group of columns cannot be read. Most errors are caught near where they occur and either
 * reset a group of fields or leave it unchanged, and the rest go to Program.HandleTheError.
 */
using System;
using System.Data;
using System.IO;

namespace EarthAlerts
{
    /// <summary>
    /// Process-wide store for the user's settings, the screen positions and the last-fetched alert
    /// data. LoadSettings and LoadData fill it, and SaveEverything writes it to User_Settings.xml
    /// and User_Data.xml. All members are static, so every form sees and changes the same values.
    /// </summary>
    internal static class USER
    {
        /// <summary>
        /// Values of Application_Reports_MeasurementUnits: 0 = mixed, 1 = Metric, 2 = English (US).
        /// </summary>
        public static class enumMeasurementUnits
        {
            /// <summary>
            /// Application_Reports_MeasurementUnits is compared against these two constants. The
            /// third value, 0, has no constant of its own, and it is what both LoadDefaultSettings
            /// and the application-group fallback in LoadSettings assign. Nothing in this class
            /// limits the field to 0, 1 or 2, so a saved 7 would load and stay 7.
            /// </summary>
            public const int Metric_Only = 1;
            /// <summary>
            /// Stored like every other int setting through an Int16 column. A value of 2 goes out
            /// to User_Settings.xml as 2 and comes back unchanged through the (short) cast in
            /// LoadSettings.
            /// </summary>
            public const int US_Standard_Only = 2;
        }

        /// <summary>
        /// SaveEverything saves this as an Int16 by casting the enum to short, and LoadData casts
        /// it back from short. The enum's underlying values must therefore fit in -32768..32767 and
        /// keep their meaning between runs. LoadData sets None before it reads, so a missing
        /// Application row gives None rather than a value left from an earlier load.
        /// </summary>
        private static Program.enumAlertLevel_MostSignificant m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.None;
        /// <summary>
        /// Returns the list object itself, so callers that add or remove locations change what
        /// SaveEverything writes next. Assigning a new list through the setter also changes what
        /// AddLocation_Global and LoadData act on, because the property and the method reach the
        /// same field.
        /// </summary>
        public static Locations Locations_Global { get => m_colLocations_Global; set => m_colLocations_Global = value; }
        /// <summary>
        /// Works like the global list, with two differences. LoadDefaultSettings empties only this
        /// list when asked to remove locations. SaveEverything also builds a map image file name
        /// from each entry's zone, FIPS, latitude and longitude.
        /// </summary>
        public static Locations Locations_UnitedStates { get => m_colLocations_UnitedStates; set => m_colLocations_UnitedStates = value; }

        /// <summary>
        /// Holds one "Settings" table with a single row. The column types come from
        /// CreateTableStructure_UserSettings, and the (short), (bool) and (decimal) casts in
        /// LoadSettings depend on them.
        /// </summary>
        private static DataSet m_dsUSER_SETTINGS = null;
        /// <summary>
        /// Holds the Application, Global, UnitedStates, Location_Global and Location_UnitedStates
        /// tables. Each table is rebuilt from the static fields on every save.
        /// </summary>
        private static DataSet m_dsUSER_DATA = null;


        /// <summary>
        /// 99 is the "no saved position" value for the position fields. The catch block in
        /// LoadSettings resets them to the same values, so change both places together.
        /// </summary>
        private static int m_iCurrentPosition_Main = 99;
        /// <summary>
        /// Like the other int positions, this value makes a round trip through an Int16 column:
        /// SaveEverything stores the int, and LoadSettings reads it back with a (short) cast.
        /// Unlike CurrentPosition_Main, it is not checked on load, so the saved value is restored
        /// as it is.
        /// </summary>
        private static int m_iCurrentPosition_Screen_Global = 99;
        private static int m_iCurrentPosition_Screen_UnitedStates = 99;
        private static int m_iCurrentPosition_Screen_Location_Global = 99;
        private static int m_iCurrentPosition_Screen_Location_UnitedStates = 99;
        private static int m_iCurrentPosition_Screen_Settings = 99;
        /// <summary>
        /// Each hazard keeps its option and detail positions in separate fields and columns.
        /// LoadSettings applies no rule that links one to the other. The only link is read order,
        /// because one failing cast resets both along with the rest of the group.
        /// </summary>
        private static int m_iCurrentPosition_Global_Earthquake_Option = 99;
        private static int m_iCurrentPosition_Global_Earthquake_Detail = 99;
        private static int m_iCurrentPosition_Global_Tsunami_Detail = 99;
        private static int m_iCurrentPosition_Global_Volcano_Detail = 99;
        /// <summary>
        /// Unlike the earthquake, tsunami, volcano and cyclone positions, this one has no matching
        /// Activity string. Its whole saved state is this single int.
        /// </summary>
        private static int m_iCurrentPosition_Global_Tropical_Screen = 99;
        private static int m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = 99;
        private static int m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail = 99;
        private static int m_iCurrentPosition_Global_Tropical_Cyclone_Detail = 99;
        private static int m_iCurrentPosition_UnitedStates_SevereWeather_Option = 99;
        private static int m_iCurrentPosition_UnitedStates_SevereWeather_Detail = 99;
        private static int m_iCurrentPosition_UnitedStates_Volcano_Detail = 99;
        private static int m_iCurrentPosition_UnitedStates_Fire_Option = 99;
        private static int m_iCurrentPosition_UnitedStates_Fire_Detail = 99;
        /// <summary>
        /// A new int position has to be added in five places to persist: here, in the catch reset
        /// in LoadSettings, in the read list in LoadSettings, in the write list in SaveEverything,
        /// and as an Int16 column in CreateTableStructure_UserSettings. A column that is missing
        /// from the schema makes the lookup throw on every load, which resets all positions.
        /// </summary>
        private static int m_iCurrentPosition_UnitedStates_Landslide_Detail = 99;
        /// <summary>
        /// These three defaults (group 1, index -1) differ from the 99 used elsewhere. The reset in
        /// LoadSettings repeats them and must stay in step.
        /// </summary>
        private static int m_iCurrentPosition_Location_Group = 1;
        /// <summary>
        /// Both location indexes start at -1 and are saved through Int16 columns, which hold
        /// negative numbers. A -1 therefore survives a save and reload unchanged, and the catch
        /// reset in LoadSettings restores the same value.
        /// </summary>
        private static int m_iCurrentPosition_Location_Global_Index = -1;
        private static int m_iCurrentPosition_Location_Global_Weather_Detail = 99;
        private static int m_iCurrentPosition_Location_Global_Earthquake_Option = 99;
        private static int m_iCurrentPosition_Location_Global_Earthquake_Detail = 99;
        private static int m_iCurrentPosition_Location_UnitedStates_Index = -1;
        private static int m_iCurrentPosition_Location_UnitedStates_Weather_Detail = 99;
        private static int m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = 99;
        private static int m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = 99;
        /// <summary>
        /// This is the last int position in the read list. A missing column here still sends the
        /// group to the catch, which resets every earlier position even though those earlier reads
        /// had already succeeded.
        /// </summary>
        private static int m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = 99;

        /// <summary>
        /// The Activity strings are read with ToString() rather than a cast. An empty or missing
        /// element, which loads as DBNull, becomes an empty string instead of throwing. Within the
        /// position group, only the int reads around these strings can trigger the reset.
        /// </summary>
        private static string m_sCurrentPosition_Global_Earthquake_Activity = "";
        private static string m_sCurrentPosition_Global_Tsunami_Activity = "";
        private static string m_sCurrentPosition_Global_Volcano_Activity = "";
        private static string m_sCurrentPosition_Global_Tropical_Cyclone_Activity = "";
        private static string m_sCurrentPosition_UnitedStates_SevereWeather_Activity = "";
        private static string m_sCurrentPosition_UnitedStates_Volcano_Activity = "";
        private static string m_sCurrentPosition_UnitedStates_Fire_Activity = "";
        private static string m_sCurrentPosition_UnitedStates_Landslide_Activity = "";
        private static string m_sCurrentPosition_Location_Global_Earthquake_Activity = "";
        private static string m_sCurrentPosition_Location_UnitedStates_Weather_Activity = "";
        private static string m_sCurrentPosition_Location_UnitedStates_Earthquake_Activity = "";
        private static string m_sCurrentPosition_Location_UnitedStates_FireOther_Activity = "";

        /// <summary>
        /// These are plain pass-throughs with no check. In this class the only validation of a
        /// position is the switch in LoadSettings on CurrentPosition_Main, so anything set here is
        /// saved and later restored as it is.
        /// </summary>
        public static int CurrentPosition_Main { get => m_iCurrentPosition_Main; set => m_iCurrentPosition_Main = value; }
        public static int CurrentPosition_Screen_Global { get => m_iCurrentPosition_Screen_Global; set => m_iCurrentPosition_Screen_Global = value; }
        public static int CurrentPosition_Screen_UnitedStates { get => m_iCurrentPosition_Screen_UnitedStates; set => m_iCurrentPosition_Screen_UnitedStates = value; }
        public static int CurrentPosition_Screen_Location_Global { get => m_iCurrentPosition_Screen_Location_Global; set => m_iCurrentPosition_Screen_Location_Global = value; }
        public static int CurrentPosition_Screen_Location_UnitedStates { get => m_iCurrentPosition_Screen_Location_UnitedStates; set => m_iCurrentPosition_Screen_Location_UnitedStates = value; }
        public static int CurrentPosition_Screen_Settings { get => m_iCurrentPosition_Screen_Settings; set => m_iCurrentPosition_Screen_Settings = value; }
        public static int CurrentPosition_Global_Earthquake_Detail { get => m_iCurrentPosition_Global_Earthquake_Detail; set => m_iCurrentPosition_Global_Earthquake_Detail = value; }
        public static int CurrentPosition_Global_Earthquake_Option { get => m_iCurrentPosition_Global_Earthquake_Option; set => m_iCurrentPosition_Global_Earthquake_Option = value; }
        /// <summary>
        /// String positions go into String columns. Unlike the int positions, they have no range
        /// limit that could stop the settings file from being saved.
        /// </summary>
        public static string CurrentPosition_Global_Earthquake_Activity { get => m_sCurrentPosition_Global_Earthquake_Activity; set => m_sCurrentPosition_Global_Earthquake_Activity = value; }
        public static int CurrentPosition_Global_Tsunami_Detail { get => m_iCurrentPosition_Global_Tsunami_Detail; set => m_iCurrentPosition_Global_Tsunami_Detail = value; }
        public static string CurrentPosition_Global_Tsunami_Activity { get => m_sCurrentPosition_Global_Tsunami_Activity; set => m_sCurrentPosition_Global_Tsunami_Activity = value; }
        public static int CurrentPosition_Global_Volcano_Detail { get => m_iCurrentPosition_Global_Volcano_Detail; set => m_iCurrentPosition_Global_Volcano_Detail = value; }
        public static string CurrentPosition_Global_Volcano_Activity { get => m_sCurrentPosition_Global_Volcano_Activity; set => m_sCurrentPosition_Global_Volcano_Activity = value; }
        public static int CurrentPosition_Global_Tropical_Screen { get => m_iCurrentPosition_Global_Tropical_Screen; set => m_iCurrentPosition_Global_Tropical_Screen = value; }
        public static int CurrentPosition_Global_Tropical_WeatherOutlook_Option { get => m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option; set => m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = value; }
        public static int CurrentPosition_Global_Tropical_WeatherOutlook_Detail { get => m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail; set => m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail = value; }
        public static int CurrentPosition_Global_Tropical_Cyclone_Detail { get => m_iCurrentPosition_Global_Tropical_Cyclone_Detail; set => m_iCurrentPosition_Global_Tropical_Cyclone_Detail = value; }
        public static string CurrentPosition_Global_Tropical_Cyclone_Activity { get => m_sCurrentPosition_Global_Tropical_Cyclone_Activity; set => m_sCurrentPosition_Global_Tropical_Cyclone_Activity = value; }
        public static int CurrentPosition_UnitedStates_SevereWeather_Option { get => m_iCurrentPosition_UnitedStates_SevereWeather_Option; set => m_iCurrentPosition_UnitedStates_SevereWeather_Option = value; }
        public static int CurrentPosition_UnitedStates_SevereWeather_Detail { get => m_iCurrentPosition_UnitedStates_SevereWeather_Detail; set => m_iCurrentPosition_UnitedStates_SevereWeather_Detail = value; }
        public static string CurrentPosition_UnitedStates_SevereWeather_Activity { get => m_sCurrentPosition_UnitedStates_SevereWeather_Activity; set => m_sCurrentPosition_UnitedStates_SevereWeather_Activity = value; }
        public static int CurrentPosition_UnitedStates_Volcano_Detail { get => m_iCurrentPosition_UnitedStates_Volcano_Detail; set => m_iCurrentPosition_UnitedStates_Volcano_Detail = value; }
        public static string CurrentPosition_UnitedStates_Volcano_Activity { get => m_sCurrentPosition_UnitedStates_Volcano_Activity; set => m_sCurrentPosition_UnitedStates_Volcano_Activity = value; }
        public static int CurrentPosition_UnitedStates_Fire_Option { get => m_iCurrentPosition_UnitedStates_Fire_Option; set => m_iCurrentPosition_UnitedStates_Fire_Option = value; }
        public static int CurrentPosition_UnitedStates_Fire_Detail { get => m_iCurrentPosition_UnitedStates_Fire_Detail; set => m_iCurrentPosition_UnitedStates_Fire_Detail = value; }
        public static string CurrentPosition_UnitedStates_Fire_Activity { get => m_sCurrentPosition_UnitedStates_Fire_Activity; set => m_sCurrentPosition_UnitedStates_Fire_Activity = value; }
        public static int CurrentPosition_UnitedStates_Landslide_Detail { get => m_iCurrentPosition_UnitedStates_Landslide_Detail; set => m_iCurrentPosition_UnitedStates_Landslide_Detail = value; }
        public static string CurrentPosition_UnitedStates_Landslide_Activity { get => m_sCurrentPosition_UnitedStates_Landslide_Activity; set => m_sCurrentPosition_UnitedStates_Landslide_Activity = value; }
        /// <summary>
        /// Location_Group defaults to 1, not 99. Its column is declared next to the two index
        /// columns near the top of CreateTableStructure_UserSettings, not with the other location
        /// positions.
        /// </summary>
        public static int CurrentPosition_Location_Group { get => m_iCurrentPosition_Location_Group; set => m_iCurrentPosition_Location_Group = value; }
        /// <summary>
        /// This int is stored into an Int16 column, and nothing in this class ties it to
        /// Locations_Global.Count. Code that uses it as a list index has to check it against the
        /// current list length itself.
        /// </summary>
        public static int CurrentPosition_Location_Global_Index { get => m_iCurrentPosition_Location_Global_Index; set => m_iCurrentPosition_Location_Global_Index = value; }
        public static int CurrentPosition_Location_Global_Weather_Detail { get => m_iCurrentPosition_Location_Global_Weather_Detail; set => m_iCurrentPosition_Location_Global_Weather_Detail = value; }
        public static int CurrentPosition_Location_Global_Earthquake_Option { get => m_iCurrentPosition_Location_Global_Earthquake_Option; set => m_iCurrentPosition_Location_Global_Earthquake_Option = value; }
        public static int CurrentPosition_Location_Global_Earthquake_Detail { get => m_iCurrentPosition_Location_Global_Earthquake_Detail; set => m_iCurrentPosition_Location_Global_Earthquake_Detail = value; }
        public static string CurrentPosition_Location_Global_Earthquake_Activity { get => m_sCurrentPosition_Location_Global_Earthquake_Activity; set => m_sCurrentPosition_Location_Global_Earthquake_Activity = value; }
        public static int CurrentPosition_Location_UnitedStates_Index { get => m_iCurrentPosition_Location_UnitedStates_Index; set => m_iCurrentPosition_Location_UnitedStates_Index = value; }
        public static int CurrentPosition_Location_UnitedStates_Weather_Detail { get => m_iCurrentPosition_Location_UnitedStates_Weather_Detail; set => m_iCurrentPosition_Location_UnitedStates_Weather_Detail = value; }
        public static string CurrentPosition_Location_UnitedStates_Weather_Activity { get => m_sCurrentPosition_Location_UnitedStates_Weather_Activity; set => m_sCurrentPosition_Location_UnitedStates_Weather_Activity = value; }
        public static int CurrentPosition_Location_UnitedStates_Earthquake_Option { get => m_iCurrentPosition_Location_UnitedStates_Earthquake_Option; set => m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = value; }
        public static int CurrentPosition_Location_UnitedStates_Earthquake_Detail { get => m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail; set => m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = value; }
        public static string CurrentPosition_Location_UnitedStates_Earthquake_Activity { get => m_sCurrentPosition_Location_UnitedStates_Earthquake_Activity; set => m_sCurrentPosition_Location_UnitedStates_Earthquake_Activity = value; }
        public static int CurrentPosition_Location_UnitedStates_FireOther_Detail { get => m_iCurrentPosition_Location_UnitedStates_FireOther_Detail; set => m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = value; }
        public static string CurrentPosition_Location_UnitedStates_FireOther_Activity { get => m_sCurrentPosition_Location_UnitedStates_FireOther_Activity; set => m_sCurrentPosition_Location_UnitedStates_FireOther_Activity = value; }


        /// <summary>
        /// Because this starts false, a first run with no settings file makes LoadDefaultSettings
        /// see a change, set it to true and write the startup registry entry. Each later load
        /// replaces it with the saved value or with true from a fallback.
        /// </summary>
        private static bool m_bApplication_LaunchWhenWindowsStarts = false;
        private static bool m_bApplication_CloseButtonMinimizesToTaskbarMode = false;
        private static bool m_bApplication_PreserveScreenPositions = false;
        private static bool m_bApplication_FeatureEnabled_Locations_UnitedStates = false;
        /// <summary>
        /// Has no initializer, so it is 0 until a load or a default fills it. Both fallbacks set 1.
        /// </summary>
        private static int m_iApplication_StartupMode;
        private static bool m_bApplication_ShowSplashScreenAtStartup = false;
        private static bool m_bApplication_TriggerAutoUpdateAtStartup = false;
        /// <summary>
        /// Read from an Int16 column, and both fallbacks set 10. No lower or upper bound is
        /// enforced in this class, so a 0 or a negative number in the file loads unchanged.
        /// </summary>
        private static int m_iApplication_UpdateInterval;
        /// <summary>
        /// Holds 0 or one of the enumMeasurementUnits constants 1 and 2. Both fallbacks set 0, and
        /// nothing here rejects other numbers.
        /// </summary>
        private static int m_iApplication_Reports_MeasurementUnits;

        /// <summary>
        /// Setting this property changes only the field. In this class the startup registry entry
        /// is written only by LoadDefaultSettings and by the application-group fallback in
        /// LoadSettings. Saving the flag does not change the registry either.
        /// </summary>
        public static bool Application_LaunchWhenWindowsStarts { get => m_bApplication_LaunchWhenWindowsStarts; set => m_bApplication_LaunchWhenWindowsStarts = value; }
        public static bool Application_CloseButtonMinimizesToTaskbarMode { get => m_bApplication_CloseButtonMinimizesToTaskbarMode; set => m_bApplication_CloseButtonMinimizesToTaskbarMode = value; }
        public static bool Application_PreserveScreenPositions { get => m_bApplication_PreserveScreenPositions; set => m_bApplication_PreserveScreenPositions = value; }
        /// <summary>
        /// True in both fallbacks, so a fresh start or a damaged application group turns the US
        /// locations feature on.
        /// </summary>
        public static bool Application_FeatureEnabled_Locations_UnitedStates { get => m_bApplication_FeatureEnabled_Locations_UnitedStates; set => m_bApplication_FeatureEnabled_Locations_UnitedStates = value; }
        /// <summary>
        /// Read from an Int16 column and widened to int. Both fallbacks set 1. Before any load this
        /// field is 0, a value this class never assigns.
        /// </summary>
        public static int Application_StartupMode { get => m_iApplication_StartupMode; set => m_iApplication_StartupMode = value; }
        public static bool Application_ShowSplashScreenAtStartup { get => m_bApplication_ShowSplashScreenAtStartup; set => m_bApplication_ShowSplashScreenAtStartup = value; }
        public static bool Application_TriggerAutoUpdateAtStartup { get => m_bApplication_TriggerAutoUpdateAtStartup; set => m_bApplication_TriggerAutoUpdateAtStartup = value; }
        public static int Application_UpdateInterval { get => m_iApplication_UpdateInterval; set => m_iApplication_UpdateInterval = value; }
        public static int Application_Reports_MeasurementUnits { get => m_iApplication_Reports_MeasurementUnits; set => m_iApplication_Reports_MeasurementUnits = value; }

        /// <summary>
        /// The retrieve fields start false. After a load they hold either the file's values or, for
        /// the whole group, what LoadDefaultSettings_RetrieveOptions sets, which turns every flag
        /// in the group on.
        /// </summary>
        private static bool m_bRetrieve_Global_Earthquake = false;
        /// <summary>
        /// Magnitude thresholds are decimals, so they map onto Decimal columns without rounding.
        /// The defaults are 5.0 here and 2.5 for each of the two location thresholds.
        /// </summary>
        private static decimal m_dRetrieve_Global_Earthquake_MagnitudeMinimum;
        private static bool m_bRetrieve_Global_Tsunami = false;
        private static bool m_bRetrieve_Global_Volcano = false;
        private static bool m_bRetrieve_Global_Tropical = false;
        /// <summary>
        /// The six basin flags are stored, loaded and defaulted independently of
        /// Retrieve_Global_Tropical. Nothing in this class clears them when that flag is false.
        /// </summary>
        private static bool m_bRetrieve_Global_Tropical_NorthAtlantic = false;
        private static bool m_bRetrieve_Global_Tropical_EasternPacific = false;
        private static bool m_bRetrieve_Global_Tropical_CentralPacific = false;
        private static bool m_bRetrieve_Global_Tropical_WesternPacific = false;
        private static bool m_bRetrieve_Global_Tropical_SouthPacific = false;
        private static bool m_bRetrieve_Global_Tropical_IndianOcean = false;
        private static bool m_bRetrieve_UnitedStates_SevereWeather = false;
        private static bool m_bRetrieve_UnitedStates_Volcano = false;
        private static bool m_bRetrieve_UnitedStates_Fire = false;
        private static bool m_bRetrieve_UnitedStates_Landslide = false;
        /// <summary>
        /// The global location retrieve flags cover current conditions, local forecast, images and
        /// earthquakes. The US set below adds alerts, area forecast discussion, hazardous weather
        /// outlook and fire and other incidents.
        /// </summary>
        private static bool m_bRetrieve_Locations_Global_Weather_CurrentConditions = false;
        private static bool m_bRetrieve_Locations_Global_Weather_LocalForecast = false;
        private static bool m_bRetrieve_Locations_Global_Weather_Images = false;
        private static bool m_bRetrieve_Locations_Global_Earthquake = false;
        private static decimal m_dRetrieve_Locations_Global_Earthquake_MagnitudeMinimum;
        /// <summary>
        /// Distance limits are ints stored in Int16 columns and read back with a (short) cast. The
        /// data does not record their unit.
        /// </summary>
        private static int m_iRetrieve_Locations_Global_Earthquake_DistanceMaximum;
        private static bool m_bRetrieve_Locations_UnitedStates_Weather_Alerts = false;
        private static bool m_bRetrieve_Locations_UnitedStates_Weather_CurrentConditions = false;
        private static bool m_bRetrieve_Locations_UnitedStates_Weather_LocalForecast = false;
        /// <summary>
        /// This class assigns two values to this field: 1 when its column is missing on load, and 2
        /// from LoadDefaultSettings_RetrieveOptions. Any other stored Int16 loads unchanged.
        /// </summary>
        private static int m_iRetrieve_Locations_UnitedStates_Weather_LocalForecast_Source;
        private static bool m_bRetrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion = false;
        private static bool m_bRetrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook = false;
        private static bool m_bRetrieve_Locations_UnitedStates_Weather_Images = false;
        private static bool m_bRetrieve_Locations_UnitedStates_Earthquake = false;
        private static decimal m_dRetrieve_Locations_UnitedStates_Earthquake_MagnitudeMinimum;
        private static int m_iRetrieve_Locations_UnitedStates_Earthquake_DistanceMaximum;
        private static bool m_bRetrieve_Locations_UnitedStates_FireOther = false;
        private static int m_iRetrieve_Locations_UnitedStates_FireOther_DistanceMaximum;
        /// <summary>
        /// Defaults to 14. It is stored as Int16 and read back with a (short) cast, like the
        /// distance limits.
        /// </summary>
        private static int m_iRetrieve_Locations_UnitedStates_FireOther_IncidentReportAgeMaximum;

        /// <summary>
        /// The retrieve properties pass straight through to the fields. A change reaches the file
        /// only when SaveEverything runs.
        /// </summary>
        public static bool Retrieve_Global_Earthquake { get => m_bRetrieve_Global_Earthquake; set => m_bRetrieve_Global_Earthquake = value; }
        public static decimal Retrieve_Global_Earthquake_MagnitudeMinimum { get => m_dRetrieve_Global_Earthquake_MagnitudeMinimum; set => m_dRetrieve_Global_Earthquake_MagnitudeMinimum = value; }
        public static bool Retrieve_Global_Tsunami { get => m_bRetrieve_Global_Tsunami; set => m_bRetrieve_Global_Tsunami = value; }
        public static bool Retrieve_Global_Volcano { get => m_bRetrieve_Global_Volcano; set => m_bRetrieve_Global_Volcano = value; }
        public static bool Retrieve_Global_Tropical { get => m_bRetrieve_Global_Tropical; set => m_bRetrieve_Global_Tropical = value; }
        public static bool Retrieve_Global_Tropical_NorthAtlantic { get => m_bRetrieve_Global_Tropical_NorthAtlantic; set => m_bRetrieve_Global_Tropical_NorthAtlantic = value; }
        public static bool Retrieve_Global_Tropical_EasternPacific { get => m_bRetrieve_Global_Tropical_EasternPacific; set => m_bRetrieve_Global_Tropical_EasternPacific = value; }
        public static bool Retrieve_Global_Tropical_CentralPacific { get => m_bRetrieve_Global_Tropical_CentralPacific; set => m_bRetrieve_Global_Tropical_CentralPacific = value; }
        public static bool Retrieve_Global_Tropical_WesternPacific { get => m_bRetrieve_Global_Tropical_WesternPacific; set => m_bRetrieve_Global_Tropical_WesternPacific = value; }
        public static bool Retrieve_Global_Tropical_SouthPacific { get => m_bRetrieve_Global_Tropical_SouthPacific; set => m_bRetrieve_Global_Tropical_SouthPacific = value; }
        public static bool Retrieve_Global_Tropical_IndianOcean { get => m_bRetrieve_Global_Tropical_IndianOcean; set => m_bRetrieve_Global_Tropical_IndianOcean = value; }
        public static bool Retrieve_UnitedStates_SevereWeather { get => m_bRetrieve_UnitedStates_SevereWeather; set => m_bRetrieve_UnitedStates_SevereWeather = value; }
        public static bool Retrieve_UnitedStates_Volcano { get => m_bRetrieve_UnitedStates_Volcano; set => m_bRetrieve_UnitedStates_Volcano = value; }
        public static bool Retrieve_UnitedStates_Fire { get => m_bRetrieve_UnitedStates_Fire; set => m_bRetrieve_UnitedStates_Fire = value; }
        public static bool Retrieve_UnitedStates_Landslide { get => m_bRetrieve_UnitedStates_Landslide; set => m_bRetrieve_UnitedStates_Landslide = value; }
        public static bool Retrieve_Locations_Global_Weather_CurrentConditions { get => m_bRetrieve_Locations_Global_Weather_CurrentConditions; set => m_bRetrieve_Locations_Global_Weather_CurrentConditions = value; }
        public static bool Retrieve_Locations_Global_Weather_LocalForecast { get => m_bRetrieve_Locations_Global_Weather_LocalForecast; set => m_bRetrieve_Locations_Global_Weather_LocalForecast = value; }
        public static bool Retrieve_Locations_Global_Weather_Images { get => m_bRetrieve_Locations_Global_Weather_Images; set => m_bRetrieve_Locations_Global_Weather_Images = value; }
        public static bool Retrieve_Locations_Global_Earthquake { get => m_bRetrieve_Locations_Global_Earthquake; set => m_bRetrieve_Locations_Global_Earthquake = value; }
        public static decimal Retrieve_Locations_Global_Earthquake_MagnitudeMinimum { get => m_dRetrieve_Locations_Global_Earthquake_MagnitudeMinimum; set => m_dRetrieve_Locations_Global_Earthquake_MagnitudeMinimum = value; }
        public static int Retrieve_Locations_Global_Earthquake_DistanceMaximum { get => m_iRetrieve_Locations_Global_Earthquake_DistanceMaximum; set => m_iRetrieve_Locations_Global_Earthquake_DistanceMaximum = value; }
        public static bool Retrieve_Locations_UnitedStates_Weather_Alerts { get => m_bRetrieve_Locations_UnitedStates_Weather_Alerts; set => m_bRetrieve_Locations_UnitedStates_Weather_Alerts = value; }
        public static bool Retrieve_Locations_UnitedStates_Weather_CurrentConditions { get => m_bRetrieve_Locations_UnitedStates_Weather_CurrentConditions; set => m_bRetrieve_Locations_UnitedStates_Weather_CurrentConditions = value; }
        public static bool Retrieve_Locations_UnitedStates_Weather_LocalForecast { get => m_bRetrieve_Locations_UnitedStates_Weather_LocalForecast; set => m_bRetrieve_Locations_UnitedStates_Weather_LocalForecast = value; }
        public static bool Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion { get => m_bRetrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion; set => m_bRetrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion = value; }
        public static bool Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook { get => m_bRetrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook; set => m_bRetrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook = value; }
        public static bool Retrieve_Locations_UnitedStates_Weather_Images { get => m_bRetrieve_Locations_UnitedStates_Weather_Images; set => m_bRetrieve_Locations_UnitedStates_Weather_Images = value; }
        public static bool Retrieve_Locations_UnitedStates_Earthquake { get => m_bRetrieve_Locations_UnitedStates_Earthquake; set => m_bRetrieve_Locations_UnitedStates_Earthquake = value; }
        public static decimal Retrieve_Locations_UnitedStates_Earthquake_MagnitudeMinimum { get => m_dRetrieve_Locations_UnitedStates_Earthquake_MagnitudeMinimum; set => m_dRetrieve_Locations_UnitedStates_Earthquake_MagnitudeMinimum = value; }
        public static int Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source { get => m_iRetrieve_Locations_UnitedStates_Weather_LocalForecast_Source; set => m_iRetrieve_Locations_UnitedStates_Weather_LocalForecast_Source = value; }
        public static int Retrieve_Locations_UnitedStates_Earthquake_DistanceMaximum { get => m_iRetrieve_Locations_UnitedStates_Earthquake_DistanceMaximum; set => m_iRetrieve_Locations_UnitedStates_Earthquake_DistanceMaximum = value; }
        public static bool Retrieve_Locations_UnitedStates_FireOther { get => m_bRetrieve_Locations_UnitedStates_FireOther; set => m_bRetrieve_Locations_UnitedStates_FireOther = value; }
        public static int Retrieve_Locations_UnitedStates_FireOther_DistanceMaximum { get => m_iRetrieve_Locations_UnitedStates_FireOther_DistanceMaximum; set => m_iRetrieve_Locations_UnitedStates_FireOther_DistanceMaximum = value; }
        public static int Retrieve_Locations_UnitedStates_FireOther_IncidentReportAgeMaximum { get => m_iRetrieve_Locations_UnitedStates_FireOther_IncidentReportAgeMaximum; set => m_iRetrieve_Locations_UnitedStates_FireOther_IncidentReportAgeMaximum = value; }


        /// <summary>
        /// The notification initializers are false. LoadDefaultSettings turns visual notifications
        /// on and leaves sound, email and mobile off, so a fresh start shows windows but plays and
        /// sends nothing.
        /// </summary>
        private static bool m_bNotify_Visual_Enabled = false;
        private static bool m_bNotify_Visual_ChangeTaskbarIconForAlerts = false;
        private static bool m_bNotify_Visual_DisplayInformationWindow = false;
        private static int m_iNotify_Visual_DisplayInformationWindow_PrimaryLocationSummary;
        private static bool m_bNotify_Visual_DisplayNotificationWindow = false;
        /// <summary>
        /// The defaults are 5 for the maximum alert count and 10 for the display time. This class
        /// does not state the unit of the display time.
        /// </summary>
        private static int m_iNotify_Visual_DisplayNotificationWindow_MaximumAlertsToDisplay;
        private static int m_iNotify_Visual_DisplayNotificationWindow_HowLongToDisplay;
        private static bool m_bNotify_Visual_AutoSwitchToMostSignificantAlert = false;
        private static bool m_bNotify_Sound_Enabled = false;
        private static bool m_bNotify_Sound_Earthquake_Enabled = false;
        /// <summary>
        /// The sound file paths have no initializer and stay null until a load or
        /// LoadDefaultSettings fills them. The defaults join Program.g_sPath_EA_ProgramFiles_Sounds
        /// with a file name, so that value must already end with a folder separator.
        /// </summary>
        private static string m_sNotify_Sound_Earthquake_File;
        /// <summary>
        /// The play frequencies default to 30, 15, 30, 5 and 30 for earthquake, tsunami, volcano,
        /// tornado and weather. The unit is not stated in this class.
        /// </summary>
        private static int m_iNotify_Sound_Earthquake_PlayFrequency;
        private static bool m_bNotify_Sound_Tsunami_Enabled = false;
        private static string m_sNotify_Sound_Tsunami_File;
        private static int m_iNotify_Sound_Tsunami_PlayFrequency;
        private static bool m_bNotify_Sound_Volcano_Enabled = false;
        private static string m_sNotify_Sound_Volcano_File;
        private static int m_iNotify_Sound_Volcano_PlayFrequency;
        private static bool m_bNotify_Sound_Tornado_Enabled = false;
        private static string m_sNotify_Sound_Tornado_File;
        private static int m_iNotify_Sound_Tornado_PlayFrequency;
        private static bool m_bNotify_Sound_Weather_Enabled = false;
        private static string m_sNotify_Sound_Weather_File;
        private static int m_iNotify_Sound_Weather_PlayFrequency;
        private static bool m_bNotify_Email_Enabled = false;
        /// <summary>
        /// The email address is a free string with no format check in this class. It is empty by
        /// default.
        /// </summary>
        private static string m_sNotify_Email_Address;
        private static bool m_bNotify_Email_Global_Earthquake = false;
        /// <summary>
        /// Email thresholds use two types. The two earthquake minimums are decimals, with defaults
        /// of 6.0 global and 4.0 for locations. The other minimums are ints stored as Int16.
        /// </summary>
        private static decimal m_dNotify_Email_Global_Earthquake_Minimum;
        private static bool m_bNotify_Email_Global_Tsunami = false;
        /// <summary>
        /// Int thresholds like this one are Int16 in the file. A value above 32767 set through the
        /// property stops the whole settings file from being written on the next save.
        /// </summary>
        private static int m_iNotify_Email_Global_Tsunami_Minimum;
        private static bool m_bNotify_Email_Global_Volcano = false;
        private static bool m_bNotify_Email_Global_TropicalCyclone = false;
        private static int m_iNotify_Email_Global_TropicalCyclone_Minimum;
        private static bool m_bNotify_Email_UnitedStates_SevereWeather = false;
        private static int m_iNotify_Email_UnitedStates_SevereWeather_Minimum;
        private static bool m_bNotify_Email_UnitedStates_Volcano = false;
        private static int m_iNotify_Email_UnitedStates_Volcano_Minimum;
        private static bool m_bNotify_Email_UnitedStates_Landslide = false;
        private static bool m_bNotify_Email_Locations_Earthquake = false;
        private static decimal m_dNotify_Email_Locations_Earthquake_Minimum;
        private static bool m_bNotify_Email_LocationsUS_Weather = false;
        private static int m_iNotify_Email_LocationsUS_Weather_Minimum;
        private static bool m_bNotify_Email_LocationsUS_FireOther = false;
        private static int m_iNotify_Email_LocationsUS_FireOther_Minimum;
        private static bool m_bNotify_Mobile_Enabled = false;
        /// <summary>
        /// Defaults to -1, which fits the Int16 column and reads back as -1. This class holds no
        /// list of carrier numbers.
        /// </summary>
        private static int m_iNotify_Mobile_Carrier;
        /// <summary>
        /// The number or address is kept as entered, with no format check here. The default is
        /// empty.
        /// </summary>
        private static string m_sNotify_Mobile_NumberAddress;
        private static bool m_bNotify_Mobile_SupportMMS = false;
        private static bool m_bNotify_Mobile_Global_Earthquake = false;
        /// <summary>
        /// The mobile earthquake thresholds default to 7.0 global and 5.0 for US locations. Both
        /// are decimals, like the email ones.
        /// </summary>
        private static decimal m_dNotify_Mobile_Global_Earthquake_Minimum;
        private static bool m_bNotify_Mobile_Global_Tsunami = false;
        private static bool m_bNotify_Mobile_UnitedStates_Volcano = false;
        private static bool m_bNotify_Mobile_LocationsUS_Earthquake = false;
        private static decimal m_dNotify_Mobile_LocationsUS_Earthquake_Minimum;
        private static bool m_bNotify_Mobile_LocationsUS_Tornado = false;
        /// <summary>
        /// These SMTP fields are not split by channel: email and mobile notifications both use the
        /// same server, port, SSL flag and credentials.
        /// </summary>
        private static string m_sNotify_EmailMobile_SMTP_Server;
        /// <summary>
        /// The port is kept as a string to match its String column, so nothing here checks that it
        /// is numeric. The default is "25".
        /// </summary>
        private static string m_sNotify_EmailMobile_SMTP_Port;
        private static bool m_bNotify_EmailMobile_SMTP_EnableSSL = false;
        private static string m_sNotify_EmailMobile_SMTP_UserName;
        private static string m_sNotify_EmailMobile_SMTP_Password;

        /// <summary>
        /// The notification properties pass straight through. A value set here lasts only for this
        /// process unless SaveEverything runs before exit.
        /// </summary>
        public static bool Notify_Visual_Enabled { get => m_bNotify_Visual_Enabled; set => m_bNotify_Visual_Enabled = value; }
        public static bool Notify_Visual_ChangeTaskbarIconForAlerts { get => m_bNotify_Visual_ChangeTaskbarIconForAlerts; set => m_bNotify_Visual_ChangeTaskbarIconForAlerts = value; }
        public static bool Notify_Visual_DisplayInformationWindow { get => m_bNotify_Visual_DisplayInformationWindow; set => m_bNotify_Visual_DisplayInformationWindow = value; }
        public static int Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary { get => m_iNotify_Visual_DisplayInformationWindow_PrimaryLocationSummary; set => m_iNotify_Visual_DisplayInformationWindow_PrimaryLocationSummary = value; }
        public static bool Notify_Visual_DisplayNotificationWindow { get => m_bNotify_Visual_DisplayNotificationWindow; set => m_bNotify_Visual_DisplayNotificationWindow = value; }
        public static int Notify_Visual_DisplayNotificationWindow_MaximumAlertsToDisplay { get => m_iNotify_Visual_DisplayNotificationWindow_MaximumAlertsToDisplay; set => m_iNotify_Visual_DisplayNotificationWindow_MaximumAlertsToDisplay = value; }
        public static int Notify_Visual_DisplayNotificationWindow_HowLongToDisplay { get => m_iNotify_Visual_DisplayNotificationWindow_HowLongToDisplay; set => m_iNotify_Visual_DisplayNotificationWindow_HowLongToDisplay = value; }
        public static bool Notify_Visual_AutoSwitchToMostSignificantAlert { get => m_bNotify_Visual_AutoSwitchToMostSignificantAlert; set => m_bNotify_Visual_AutoSwitchToMostSignificantAlert = value; }
        public static bool Notify_Sound_Enabled { get => m_bNotify_Sound_Enabled; set => m_bNotify_Sound_Enabled = value; }
        public static bool Notify_Sound_Earthquake_Enabled { get => m_bNotify_Sound_Earthquake_Enabled; set => m_bNotify_Sound_Earthquake_Enabled = value; }
        public static string Notify_Sound_Earthquake_File { get => m_sNotify_Sound_Earthquake_File; set => m_sNotify_Sound_Earthquake_File = value; }
        public static int Notify_Sound_Earthquake_PlayFrequency { get => m_iNotify_Sound_Earthquake_PlayFrequency; set => m_iNotify_Sound_Earthquake_PlayFrequency = value; }
        public static bool Notify_Sound_Tsunami_Enabled { get => m_bNotify_Sound_Tsunami_Enabled; set => m_bNotify_Sound_Tsunami_Enabled = value; }
        public static string Notify_Sound_Tsunami_File { get => m_sNotify_Sound_Tsunami_File; set => m_sNotify_Sound_Tsunami_File = value; }
        public static int Notify_Sound_Tsunami_PlayFrequency { get => m_iNotify_Sound_Tsunami_PlayFrequency; set => m_iNotify_Sound_Tsunami_PlayFrequency = value; }
        public static bool Notify_Sound_Volcano_Enabled { get => m_bNotify_Sound_Volcano_Enabled; set => m_bNotify_Sound_Volcano_Enabled = value; }
        public static string Notify_Sound_Volcano_File { get => m_sNotify_Sound_Volcano_File; set => m_sNotify_Sound_Volcano_File = value; }
        public static int Notify_Sound_Volcano_PlayFrequency { get => m_iNotify_Sound_Volcano_PlayFrequency; set => m_iNotify_Sound_Volcano_PlayFrequency = value; }
        public static bool Notify_Sound_Tornado_Enabled { get => m_bNotify_Sound_Tornado_Enabled; set => m_bNotify_Sound_Tornado_Enabled = value; }
        public static string Notify_Sound_Tornado_File { get => m_sNotify_Sound_Tornado_File; set => m_sNotify_Sound_Tornado_File = value; }
        public static int Notify_Sound_Tornado_PlayFrequency { get => m_iNotify_Sound_Tornado_PlayFrequency; set => m_iNotify_Sound_Tornado_PlayFrequency = value; }
        public static bool Notify_Sound_Weather_Enabled { get => m_bNotify_Sound_Weather_Enabled; set => m_bNotify_Sound_Weather_Enabled = value; }
        public static string Notify_Sound_Weather_File { get => m_sNotify_Sound_Weather_File; set => m_sNotify_Sound_Weather_File = value; }
        public static int Notify_Sound_Weather_PlayFrequency { get => m_iNotify_Sound_Weather_PlayFrequency; set => m_iNotify_Sound_Weather_PlayFrequency = value; }
        public static bool Notify_Email_Enabled { get => m_bNotify_Email_Enabled; set => m_bNotify_Email_Enabled = value; }
        public static string Notify_Email_Address { get => m_sNotify_Email_Address; set => m_sNotify_Email_Address = value; }
        public static bool Notify_Email_Global_Earthquake { get => m_bNotify_Email_Global_Earthquake; set => m_bNotify_Email_Global_Earthquake = value; }
        public static decimal Notify_Email_Global_Earthquake_Minimum { get => m_dNotify_Email_Global_Earthquake_Minimum; set => m_dNotify_Email_Global_Earthquake_Minimum = value; }
        public static bool Notify_Email_Global_Tsunami { get => m_bNotify_Email_Global_Tsunami; set => m_bNotify_Email_Global_Tsunami = value; }
        public static int Notify_Email_Global_Tsunami_Minimum { get => m_iNotify_Email_Global_Tsunami_Minimum; set => m_iNotify_Email_Global_Tsunami_Minimum = value; }
        public static bool Notify_Email_Global_Volcano { get => m_bNotify_Email_Global_Volcano; set => m_bNotify_Email_Global_Volcano = value; }
        public static bool Notify_Email_Global_TropicalCyclone { get => m_bNotify_Email_Global_TropicalCyclone; set => m_bNotify_Email_Global_TropicalCyclone = value; }
        public static int Notify_Email_Global_TropicalCyclone_Minimum { get => m_iNotify_Email_Global_TropicalCyclone_Minimum; set => m_iNotify_Email_Global_TropicalCyclone_Minimum = value; }
        public static bool Notify_Email_UnitedStates_SevereWeather { get => m_bNotify_Email_UnitedStates_SevereWeather; set => m_bNotify_Email_UnitedStates_SevereWeather = value; }
        public static int Notify_Email_UnitedStates_SevereWeather_Minimum { get => m_iNotify_Email_UnitedStates_SevereWeather_Minimum; set => m_iNotify_Email_UnitedStates_SevereWeather_Minimum = value; }
        public static bool Notify_Email_UnitedStates_Volcano { get => m_bNotify_Email_UnitedStates_Volcano; set => m_bNotify_Email_UnitedStates_Volcano = value; }
        public static int Notify_Email_UnitedStates_Volcano_Minimum { get => m_iNotify_Email_UnitedStates_Volcano_Minimum; set => m_iNotify_Email_UnitedStates_Volcano_Minimum = value; }
        public static bool Notify_Email_UnitedStates_Landslide { get => m_bNotify_Email_UnitedStates_Landslide; set => m_bNotify_Email_UnitedStates_Landslide = value; }
        public static bool Notify_Email_Locations_Earthquake { get => m_bNotify_Email_Locations_Earthquake; set => m_bNotify_Email_Locations_Earthquake = value; }
        public static decimal Notify_Email_Locations_Earthquake_Minimum { get => m_dNotify_Email_Locations_Earthquake_Minimum; set => m_dNotify_Email_Locations_Earthquake_Minimum = value; }
        public static bool Notify_Email_LocationsUS_Weather { get => m_bNotify_Email_LocationsUS_Weather; set => m_bNotify_Email_LocationsUS_Weather = value; }
        public static int Notify_Email_LocationsUS_Weather_Minimum { get => m_iNotify_Email_LocationsUS_Weather_Minimum; set => m_iNotify_Email_LocationsUS_Weather_Minimum = value; }
        public static bool Notify_Email_LocationsUS_FireOther { get => m_bNotify_Email_LocationsUS_FireOther; set => m_bNotify_Email_LocationsUS_FireOther = value; }
        public static int Notify_Email_LocationsUS_FireOther_Minimum { get => m_iNotify_Email_LocationsUS_FireOther_Minimum; set => m_iNotify_Email_LocationsUS_FireOther_Minimum = value; }
        public static bool Notify_Mobile_Enabled { get => m_bNotify_Mobile_Enabled; set => m_bNotify_Mobile_Enabled = value; }
        public static int Notify_Mobile_Carrier { get => m_iNotify_Mobile_Carrier; set => m_iNotify_Mobile_Carrier = value; }
        public static string Notify_Mobile_NumberAddress { get => m_sNotify_Mobile_NumberAddress; set => m_sNotify_Mobile_NumberAddress = value; }
        public static bool Notify_Mobile_SupportMMS { get => m_bNotify_Mobile_SupportMMS; set => m_bNotify_Mobile_SupportMMS = value; }
        public static bool Notify_Mobile_Global_Earthquake { get => m_bNotify_Mobile_Global_Earthquake; set => m_bNotify_Mobile_Global_Earthquake = value; }
        public static decimal Notify_Mobile_Global_Earthquake_Minimum { get => m_dNotify_Mobile_Global_Earthquake_Minimum; set => m_dNotify_Mobile_Global_Earthquake_Minimum = value; }
        public static bool Notify_Mobile_Global_Tsunami { get => m_bNotify_Mobile_Global_Tsunami; set => m_bNotify_Mobile_Global_Tsunami = value; }
        public static bool Notify_Mobile_UnitedStates_Volcano { get => m_bNotify_Mobile_UnitedStates_Volcano; set => m_bNotify_Mobile_UnitedStates_Volcano = value; }
        public static bool Notify_Mobile_LocationsUS_Earthquake { get => m_bNotify_Mobile_LocationsUS_Earthquake; set => m_bNotify_Mobile_LocationsUS_Earthquake = value; }
        public static decimal Notify_Mobile_LocationsUS_Earthquake_Minimum { get => m_dNotify_Mobile_LocationsUS_Earthquake_Minimum; set => m_dNotify_Mobile_LocationsUS_Earthquake_Minimum = value; }
        public static bool Notify_Mobile_LocationsUS_Tornado { get => m_bNotify_Mobile_LocationsUS_Tornado; set => m_bNotify_Mobile_LocationsUS_Tornado = value; }
        public static string Notify_EmailMobile_SMTP_Server { get => m_sNotify_EmailMobile_SMTP_Server; set => m_sNotify_EmailMobile_SMTP_Server = value; }
        public static string Notify_EmailMobile_SMTP_Port { get => m_sNotify_EmailMobile_SMTP_Port; set => m_sNotify_EmailMobile_SMTP_Port = value; }
        public static bool Notify_EmailMobile_SMTP_EnableSSL { get => m_bNotify_EmailMobile_SMTP_EnableSSL; set => m_bNotify_EmailMobile_SMTP_EnableSSL = value; }
        public static string Notify_EmailMobile_SMTP_UserName { get => m_sNotify_EmailMobile_SMTP_UserName; set => m_sNotify_EmailMobile_SMTP_UserName = value; }
        public static string Notify_EmailMobile_SMTP_Password { get => m_sNotify_EmailMobile_SMTP_Password; set => m_sNotify_EmailMobile_SMTP_Password = value; }

        /// <summary>
        /// Unlike the settings above, the Application, Data and location values belong to
        /// User_Data.xml. LoadData reads them, not LoadSettings.
        /// </summary>
        public static Program.enumAlertLevel_MostSignificant Application_MostSignificant_AlertLevel { get => m_iApplication_MostSignificant_AlertLevel; set => m_iApplication_MostSignificant_AlertLevel = value; }
        /// <summary>
        /// Saved into an Int16 column. LoadData resets it to 0 before reading, so a damaged
        /// Application row gives 0.
        /// </summary>
        private static int m_iApplication_ActiveAlerts_Count;
        public static int Application_ActiveAlerts_Count { get => m_iApplication_ActiveAlerts_Count; set => m_iApplication_ActiveAlerts_Count = value; }
        /// <summary>
        /// The text and the timestamp of the last update are stored separately: the text in a
        /// String column and the timestamp in a DateTime column. Neither is derived from the other
        /// in this class.
        /// </summary>
        private static string m_sApplication_LastUpdated_Text = "";
        /// <summary>
        /// Stored in a DateTime column. When LoadData cannot read the Application row it sets
        /// DateTime.Now, so after such a load this shows when the file was loaded, not when data
        /// was last fetched.
        /// </summary>
        private static DateTime m_dtApplication_LastUpdated_DateTimeStamp;
        public static string Application_LastUpdated_Text { get => m_sApplication_LastUpdated_Text; set => m_sApplication_LastUpdated_Text = value; }
        public static DateTime Application_LastUpdated_DateTimeStamp { get => m_dtApplication_LastUpdated_DateTimeStamp; set => m_dtApplication_LastUpdated_DateTimeStamp = value; }

        /// <summary>
        /// Each hazard keeps an alert level, a count and a text body. The level is an enum here but
        /// an Int16 in the file: SaveEverything converts it with (short), and LoadData casts it
        /// back from short.
        /// </summary>
        private static Program.enumAlertLevel_Earthquake m_iData_Global_Earthquake_AlertLevel = Program.enumAlertLevel_Earthquake.None;
        public static Program.enumAlertLevel_Earthquake Data_Global_Earthquake_AlertLevel { get => m_iData_Global_Earthquake_AlertLevel; set => m_iData_Global_Earthquake_AlertLevel = value; }
        private static int m_iData_Global_Earthquake_Count;
        public static int Data_Global_Earthquake_Count { get => m_iData_Global_Earthquake_Count; set => m_iData_Global_Earthquake_Count = value; }
        /// <summary>
        /// The text fields start empty and are read with ToString(), so a DBNull element loads as
        /// an empty string.
        /// </summary>
        private static string m_sData_Global_Earthquake = "";
        public static string Data_Global_Earthquake { get => m_sData_Global_Earthquake; set => m_sData_Global_Earthquake = value; }

        private static Program.enumAlertLevel_Tsunami m_iData_Global_Tsunami_AlertLevel = Program.enumAlertLevel_Tsunami.None;
        public static Program.enumAlertLevel_Tsunami Data_Global_Tsunami_AlertLevel { get => m_iData_Global_Tsunami_AlertLevel; set => m_iData_Global_Tsunami_AlertLevel = value; }
        private static int m_iData_Global_Tsunami_Count;
        public static int Data_Global_Tsunami_Count { get => m_iData_Global_Tsunami_Count; set => m_iData_Global_Tsunami_Count = value; }

        private static string m_sData_Global_Tsunami = "";
        public static string Data_Global_Tsunami { get => m_sData_Global_Tsunami; set => m_sData_Global_Tsunami = value; }

        private static Program.enumAlertLevel_Volcano_Global m_iData_Global_Volcano_AlertLevel = Program.enumAlertLevel_Volcano_Global.None;
        public static Program.enumAlertLevel_Volcano_Global Data_Global_Volcano_AlertLevel { get => m_iData_Global_Volcano_AlertLevel; set => m_iData_Global_Volcano_AlertLevel = value; }
        private static int m_iData_Global_Volcano_Count;
        public static int Data_Global_Volcano_Count { get => m_iData_Global_Volcano_Count; set => m_iData_Global_Volcano_Count = value; }
        private static string m_sData_Global_Volcano = "";
        public static string Data_Global_Volcano { get => m_sData_Global_Volcano; set => m_sData_Global_Volcano = value; }

        private static Program.enumAlertLevel_TropicalCyclone m_iData_Global_Tropical_Cyclone_AlertLevel = Program.enumAlertLevel_TropicalCyclone.None;
        public static Program.enumAlertLevel_TropicalCyclone Data_Global_Tropical_Cyclone_AlertLevel { get => m_iData_Global_Tropical_Cyclone_AlertLevel; set => m_iData_Global_Tropical_Cyclone_AlertLevel = value; }
        private static int m_iData_Global_Tropical_Cyclone_Count;
        public static int Data_Global_Tropical_Cyclone_Count { get => m_iData_Global_Tropical_Cyclone_Count; set => m_iData_Global_Tropical_Cyclone_Count = value; }
        private static string m_sData_Global_Tropical_Cyclone = "";
        public static string Data_Global_Tropical_Cyclone { get => m_sData_Global_Tropical_Cyclone; set => m_sData_Global_Tropical_Cyclone = value; }
        private static string m_sData_Global_Tropical_WeatherOutlook = "";
        public static string Data_Global_Tropical_WeatherOutlook { get => m_sData_Global_Tropical_WeatherOutlook; set => m_sData_Global_Tropical_WeatherOutlook = value; }

        /// <summary>
        /// Besides its level and count, the severe weather group saves six strings: watch, storm
        /// report, outlook and three map timestamps. LoadData reads all of them in one try.
        /// </summary>
        private static Program.enumAlertLevel_SevereWeatherWatch m_iData_UnitedStates_SevereWeather_AlertLevel = Program.enumAlertLevel_SevereWeatherWatch.None;
        public static Program.enumAlertLevel_SevereWeatherWatch Data_UnitedStates_SevereWeather_AlertLevel { get => m_iData_UnitedStates_SevereWeather_AlertLevel; set => m_iData_UnitedStates_SevereWeather_AlertLevel = value; }
        private static int m_iData_UnitedStates_SevereWeather_Count;
        public static int Data_UnitedStates_SevereWeather_Count { get => m_iData_UnitedStates_SevereWeather_Count; set => m_iData_UnitedStates_SevereWeather_Count = value; }
        private static string m_sData_UnitedStates_SevereWeather_Watch = "";
        public static string Data_UnitedStates_SevereWeather_Watch { get => m_sData_UnitedStates_SevereWeather_Watch; set => m_sData_UnitedStates_SevereWeather_Watch = value; }
        private static string m_sData_UnitedStates_SevereWeather_StormReport = "";
        public static string Data_UnitedStates_SevereWeather_StormReport { get => m_sData_UnitedStates_SevereWeather_StormReport; set => m_sData_UnitedStates_SevereWeather_StormReport = value; }
        private static string m_sData_UnitedStates_SevereWeather_Outlook = "";
        public static string Data_UnitedStates_SevereWeather_Outlook { get => m_sData_UnitedStates_SevereWeather_Outlook; set => m_sData_UnitedStates_SevereWeather_Outlook = value; }
        /// <summary>
        /// The three map timestamps are treated as opaque strings. Nothing in this class parses or
        /// compares them.
        /// </summary>
        private static string m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp = "";
        private static string m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day2_Maps_TimeStamp = "";
        private static string m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day3_Maps_TimeStamp = "";
        public static string Data_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp { get => m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp; set => m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp = value; }
        public static string Data_UnitedStates_SevereWeather_SPC_Outlook_Day2_Maps_TimeStamp { get => m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day2_Maps_TimeStamp; set => m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day2_Maps_TimeStamp = value; }
        public static string Data_UnitedStates_SevereWeather_SPC_Outlook_Day3_Maps_TimeStamp { get => m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day3_Maps_TimeStamp; set => m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day3_Maps_TimeStamp = value; }

        private static Program.enumAlertLevel_Volcano_UnitedStates m_iData_UnitedStates_Volcano_AlertLevel = Program.enumAlertLevel_Volcano_UnitedStates.None;
        public static Program.enumAlertLevel_Volcano_UnitedStates Data_UnitedStates_Volcano_AlertLevel { get => m_iData_UnitedStates_Volcano_AlertLevel; set => m_iData_UnitedStates_Volcano_AlertLevel = value; }
        private static int m_iData_UnitedStates_Volcano_Count;
        public static int Data_UnitedStates_Volcano_Count { get => m_iData_UnitedStates_Volcano_Count; set => m_iData_UnitedStates_Volcano_Count = value; }
        private static string m_sData_UnitedStates_Volcano = "";
        public static string Data_UnitedStates_Volcano { get => m_sData_UnitedStates_Volcano; set => m_sData_UnitedStates_Volcano = value; }

        /// <summary>
        /// The fire group has no alert level or count, only four strings. LoadData reads them
        /// together in one try.
        /// </summary>
        private static string m_sData_UnitedStates_Fire_NIFC_Overview = "";
        private static string m_sData_UnitedStates_Fire_USFS_OverviewMap_DateStamp = "";
        private static string m_sData_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp = "";
        private static string m_sData_UnitedStates_Fire_SPC_WeatherOutlook = "";
        public static string Data_UnitedStates_Fire_NIFC_Overview { get => m_sData_UnitedStates_Fire_NIFC_Overview; set => m_sData_UnitedStates_Fire_NIFC_Overview = value; }
        public static string Data_UnitedStates_Fire_USFS_OverviewMap_DateStamp { get => m_sData_UnitedStates_Fire_USFS_OverviewMap_DateStamp; set => m_sData_UnitedStates_Fire_USFS_OverviewMap_DateStamp = value; }
        public static string Data_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp { get => m_sData_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp; set => m_sData_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp = value; }
        public static string Data_UnitedStates_Fire_SPC_WeatherOutlook { get => m_sData_UnitedStates_Fire_SPC_WeatherOutlook; set => m_sData_UnitedStates_Fire_SPC_WeatherOutlook = value; }

        /// <summary>
        /// Landslide follows the level, count and text pattern of the other hazards, and LoadData
        /// reads it in its own try.
        /// </summary>
        private static Program.enumAlertLevel_Landslide m_iData_UnitedStates_Landslide_AlertLevel = Program.enumAlertLevel_Landslide.None;
        public static Program.enumAlertLevel_Landslide Data_UnitedStates_Landslide_AlertLevel { get => m_iData_UnitedStates_Landslide_AlertLevel; set => m_iData_UnitedStates_Landslide_AlertLevel = value; }
        private static int m_iData_UnitedStates_Landslide_Count;
        public static int Data_UnitedStates_Landslide_Count { get => m_iData_UnitedStates_Landslide_Count; set => m_iData_UnitedStates_Landslide_Count = value; }
        private static string m_sData_UnitedStates_Landslide = "";
        public static string Data_UnitedStates_Landslide { get => m_sData_UnitedStates_Landslide; set => m_sData_UnitedStates_Landslide = value; }

        /// <summary>
        /// LoadData reads this in a separate try from the landslide group, so an unreadable value
        /// here does not stop the hazard values before it from loading.
        /// </summary>
        private static string m_sData_UnitedStates_NWS_AlertNamesAlertColors = "";
        public static string Data_UnitedStates_NWS_AlertNamesAlertColors { get => m_sData_UnitedStates_NWS_AlertNamesAlertColors; set => m_sData_UnitedStates_NWS_AlertNamesAlertColors = value; }


        /// <summary>
        /// Both lists are created once and never replaced here. LoadData empties and refills them,
        /// so references held elsewhere stay valid.
        /// </summary>
        private static Locations m_colLocations_Global = new Locations();
        /// <summary>
        /// The US list field. AddLocation_UnitedStates appends to it directly, while LoadData and
        /// SaveEverything go through the Locations_UnitedStates property.
        /// </summary>
        private static Locations m_colLocations_UnitedStates = new Locations();

        /// <summary>
        /// Appends without checking for duplicates or for position. LoadData relies on the entry
        /// landing at the end, because it reads the new entry back by index straight after this
        /// call.
        /// </summary>
        public static void AddLocation_Global(Location oLocation)
        {
            m_colLocations_Global.Add(oLocation);
        }
        /// <summary>
        /// Appends to the US list in the same way. LoadData's US loop reads back
        /// Locations_UnitedStates[i - 1] right after calling it.
        /// </summary>
        public static void AddLocation_UnitedStates(Location oLocation)
        {
            m_colLocations_UnitedStates.Add(oLocation);
        }

        /// <summary>
        /// Reads User_Settings.xml into the static fields. Each group of fields falls back to its
        /// own defaults, so one bad or missing column does not lose the whole file. Errors that
        /// reach the outer catch are reported, not rethrown.
        /// </summary>
        public static void LoadSettings()
        {

            // Exceptions that escape the inner catches are passed to Program.HandleTheError. The
            // method then returns, and the fields keep whatever values they held at that point.
            try
            {

                m_dsUSER_SETTINGS = null;
                // The DataSet is rebuilt on each load so no rows or tables from an earlier load
                // remain before the schema is added again.
                m_dsUSER_SETTINGS = new DataSet("EarthAlerts_DataSet");

                // The schema must exist before ReadXml. Typed columns make the XML text come back
                // as Int16, Boolean or Decimal, and the casts below depend on that. Without the
                // schema the values would load as strings and every cast would throw.
                CreateTableStructure_UserSettings();
                // Program.g_sPath_EA_ApplicationData is joined to the file name with no separator
                // added, so that value must already end with one.
                if (File.Exists(Program.g_sPath_EA_ApplicationData + "User_Settings.xml"))
                {
                    try
                    {
                        // ReadXml fills the Settings table that was defined above, and the values
                        // arrive as the column types. For example, an element holding 12 for
                        // CurrentPosition_Main is stored as an Int16 12, ready for the (short)
                        // cast.
                        m_dsUSER_SETTINGS.ReadXml(Program.g_sPath_EA_ApplicationData + "User_Settings.xml");
                    }
                    catch
                    {
                        // An unreadable file is flagged for startup and the partly read rows are
                        // dropped. The empty table then takes the defaults path below.
                        Program.g_bApplicationStart_CorruptDataXmlFiles = true;
                        m_dsUSER_SETTINGS.Clear();
                    }
                }
                // No row means no file, an empty file, or an unreadable one. Defaults are applied
                // with locations removed, then saved at once, so the next start finds a valid
                // file.
                if (m_dsUSER_SETTINGS.Tables["Settings"].Rows.Count == 0)
                {
                    // With true, true, the defaults also clear the US locations and stored images
                    // and then save both files. The screen positions are not touched, so they keep
                    // their current values, which on a first start are the field initializers.
                    LoadDefaultSettings(true, true);
                    // Returning here skips the row reads below. On an empty table, their first
                    // step, Rows[0], would throw.
                    return;
                }

                try
                {
                    // Only the first row is used. Any further rows in the file are ignored here
                    // but stay in the DataSet, so SaveEverything writes them back unchanged.
                    var dr = m_dsUSER_SETTINGS.Tables["Settings"].Rows[0];

                    try
                    {
                        // A column missing from an older file comes back as DBNull, and the cast
                        // throws. That sends the whole position group to the catch reset below.
                        m_iCurrentPosition_Main = (short)dr["CurrentPosition_Main"];
                        // Only the main position is checked against the allowed set. Any other
                        // value becomes 99, so an unknown saved screen is never restored.
                        switch (m_iCurrentPosition_Main)
                        {
                            // The accepted main positions are 1-3, 10-16, 20 and the 99 default. A
                            // new main screen number must be added here, or it is reset to 99 on
                            // every start.
                            case 1:
                            case 2:
                            case 3:
                            case 10:
                            case 11:
                            case 12:
                            case 13:
                            case 14:
                            case 15:
                            case 16:
                            case 20:
                            case 99:
                                {
                                    break;
                                }

                            default:
                                {
                                    // For example, a saved 4 matches no case and becomes 99 here,
                                    // while a saved 12 passes through unchanged.
                                    m_iCurrentPosition_Main = 99;
                                    break;
                                }
                        }

                        // From here to the end of the group, each value is taken as saved. If a
                        // cast throws, the fields read before it briefly hold their file values,
                        // and then the catch overwrites every position.
                        m_iCurrentPosition_Screen_Global = (short)dr["CurrentPosition_Screen_Global"];
                        m_iCurrentPosition_Screen_UnitedStates = (short)dr["CurrentPosition_Screen_UnitedStates"];
                        m_iCurrentPosition_Screen_Location_Global = (short)dr["CurrentPosition_Screen_Location_Global"];
                        m_iCurrentPosition_Screen_Location_UnitedStates = (short)dr["CurrentPosition_Screen_Location_UnitedStates"];
                        m_iCurrentPosition_Screen_Settings = (short)dr["CurrentPosition_Screen_Settings"];
                        m_iCurrentPosition_Global_Earthquake_Option = (short)dr["CurrentPosition_Global_Earthquake_Option"];
                        m_iCurrentPosition_Global_Earthquake_Detail = (short)dr["CurrentPosition_Global_Earthquake_Detail"];
                        m_sCurrentPosition_Global_Earthquake_Activity = dr["CurrentPosition_Global_Earthquake_Activity"].ToString();
                        m_iCurrentPosition_Global_Tsunami_Detail = (short)dr["CurrentPosition_Global_Tsunami_Detail"];
                        m_sCurrentPosition_Global_Tsunami_Activity = dr["CurrentPosition_Global_Tsunami_Activity"].ToString();
                        m_iCurrentPosition_Global_Volcano_Detail = (short)dr["CurrentPosition_Global_Volcano_Detail"];
                        m_sCurrentPosition_Global_Volcano_Activity = dr["CurrentPosition_Global_Volcano_Activity"].ToString();
                        m_iCurrentPosition_Global_Tropical_Screen = (short)dr["CurrentPosition_Global_Tropical_Screen"];
                        m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = (short)dr["CurrentPosition_Global_Tropical_WeatherOutlook_Option"];
                        m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail = (short)dr["CurrentPosition_Global_Tropical_WeatherOutlook_Detail"];
                        m_iCurrentPosition_Global_Tropical_Cyclone_Detail = (short)dr["CurrentPosition_Global_Tropical_Cyclone_Detail"];
                        m_sCurrentPosition_Global_Tropical_Cyclone_Activity = dr["CurrentPosition_Global_Tropical_Cyclone_Activity"].ToString();
                        m_iCurrentPosition_UnitedStates_SevereWeather_Option = (short)dr["CurrentPosition_UnitedStates_SevereWeather_Option"];
                        m_iCurrentPosition_UnitedStates_SevereWeather_Detail = (short)dr["CurrentPosition_UnitedStates_SevereWeather_Detail"];
                        m_sCurrentPosition_UnitedStates_SevereWeather_Activity = dr["CurrentPosition_UnitedStates_SevereWeather_Activity"].ToString();
                        m_iCurrentPosition_UnitedStates_Volcano_Detail = (short)dr["CurrentPosition_UnitedStates_Volcano_Detail"];
                        m_sCurrentPosition_UnitedStates_Volcano_Activity = dr["CurrentPosition_UnitedStates_Volcano_Activity"].ToString();
                        m_iCurrentPosition_UnitedStates_Fire_Option = (short)dr["CurrentPosition_UnitedStates_Fire_Option"];
                        m_iCurrentPosition_UnitedStates_Fire_Detail = (short)dr["CurrentPosition_UnitedStates_Fire_Detail"];
                        m_sCurrentPosition_UnitedStates_Fire_Activity = dr["CurrentPosition_UnitedStates_Fire_Activity"].ToString();
                        m_iCurrentPosition_UnitedStates_Landslide_Detail = (short)dr["CurrentPosition_UnitedStates_Landslide_Detail"];
                        m_sCurrentPosition_UnitedStates_Landslide_Activity = dr["CurrentPosition_UnitedStates_Landslide_Activity"].ToString();
                        // Location_Group and the two location indexes are read late in the group.
                        // A bad column earlier in the group therefore also sets them back to 1 and
                        // -1 through the catch.
                        m_iCurrentPosition_Location_Group = (short)dr["CurrentPosition_Location_Group"];
                        m_iCurrentPosition_Location_Global_Index = (short)dr["CurrentPosition_Location_Global_Index"];
                        m_iCurrentPosition_Location_Global_Weather_Detail = (short)dr["CurrentPosition_Location_Global_Weather_Detail"];
                        m_iCurrentPosition_Location_Global_Earthquake_Option = (short)dr["CurrentPosition_Location_Global_Earthquake_Option"];
                        m_iCurrentPosition_Location_Global_Earthquake_Detail = (short)dr["CurrentPosition_Location_Global_Earthquake_Detail"];
                        m_sCurrentPosition_Location_Global_Earthquake_Activity = dr["CurrentPosition_Location_Global_Earthquake_Activity"].ToString();
                        m_iCurrentPosition_Location_UnitedStates_Index = (short)dr["CurrentPosition_Location_UnitedStates_Index"];
                        m_iCurrentPosition_Location_UnitedStates_Weather_Detail = (short)dr["CurrentPosition_Location_UnitedStates_Weather_Detail"];
                        m_sCurrentPosition_Location_UnitedStates_Weather_Activity = dr["CurrentPosition_Location_UnitedStates_Weather_Activity"].ToString();
                        m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = (short)dr["CurrentPosition_Location_UnitedStates_Earthquake_Option"];
                        m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = (short)dr["CurrentPosition_Location_UnitedStates_Earthquake_Detail"];
                        m_sCurrentPosition_Location_UnitedStates_Earthquake_Activity = dr["CurrentPosition_Location_UnitedStates_Earthquake_Activity"].ToString();
                        m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = (short)dr["CurrentPosition_Location_UnitedStates_FireOther_Detail"];
                        m_sCurrentPosition_Location_UnitedStates_FireOther_Activity = dr["CurrentPosition_Location_UnitedStates_FireOther_Activity"].ToString();

                    }
                    catch
                    {
                        // Resets every position to its field initializer. Keep this list matching
                        // the declarations at the top of the class.
                        m_iCurrentPosition_Main = 99;
                        m_iCurrentPosition_Screen_Global = 99;
                        m_iCurrentPosition_Screen_UnitedStates = 99;
                        m_iCurrentPosition_Screen_Location_Global = 99;
                        m_iCurrentPosition_Screen_Location_UnitedStates = 99;
                        m_iCurrentPosition_Screen_Settings = 99;
                        m_iCurrentPosition_Global_Earthquake_Option = 99;
                        m_iCurrentPosition_Global_Earthquake_Detail = 99;
                        m_sCurrentPosition_Global_Earthquake_Activity = "";
                        m_iCurrentPosition_Global_Tsunami_Detail = 99;
                        m_sCurrentPosition_Global_Tsunami_Activity = "";
                        m_iCurrentPosition_Global_Volcano_Detail = 99;
                        m_sCurrentPosition_Global_Volcano_Activity = "";
                        m_iCurrentPosition_Global_Tropical_Screen = 99;
                        m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = 99;
                        m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail = 99;
                        m_iCurrentPosition_Global_Tropical_Cyclone_Detail = 99;
                        m_sCurrentPosition_Global_Tropical_Cyclone_Activity = "";
                        m_iCurrentPosition_UnitedStates_SevereWeather_Option = 99;
                        m_iCurrentPosition_UnitedStates_SevereWeather_Detail = 99;
                        m_sCurrentPosition_UnitedStates_SevereWeather_Activity = "";
                        m_iCurrentPosition_UnitedStates_Volcano_Detail = 99;
                        m_sCurrentPosition_UnitedStates_Volcano_Activity = "";
                        m_iCurrentPosition_UnitedStates_Fire_Option = 99;
                        m_iCurrentPosition_UnitedStates_Fire_Detail = 99;
                        m_sCurrentPosition_UnitedStates_Fire_Activity = "";
                        m_iCurrentPosition_UnitedStates_Landslide_Detail = 99;
                        m_sCurrentPosition_UnitedStates_Landslide_Activity = "";
                        m_iCurrentPosition_Location_Group = 1;
                        m_iCurrentPosition_Location_Global_Index = -1;
                        m_iCurrentPosition_Location_Global_Weather_Detail = 99;
                        m_iCurrentPosition_Location_Global_Earthquake_Option = 99;
                        m_iCurrentPosition_Location_Global_Earthquake_Detail = 99;
                        m_sCurrentPosition_Location_Global_Earthquake_Activity = "";
                        m_iCurrentPosition_Location_UnitedStates_Index = -1;
                        m_iCurrentPosition_Location_UnitedStates_Weather_Detail = 99;
                        m_sCurrentPosition_Location_UnitedStates_Weather_Activity = "";
                        m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = 99;
                        m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = 99;
                        m_sCurrentPosition_Location_UnitedStates_Earthquake_Activity = "";
                        m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = 99;
                        m_sCurrentPosition_Location_UnitedStates_FireOther_Activity = "";

                    }

                    try
                    {
                        // In the application group, one failed cast sends all nine fields to the
                        // fallback below, including those already read from the file.
                        m_bApplication_LaunchWhenWindowsStarts = (bool)dr["Application_LaunchWhenWindowsStarts"];
                        m_bApplication_CloseButtonMinimizesToTaskbarMode = (bool)dr["Application_CloseButtonMinimizesToTaskbarMode"];
                        m_bApplication_PreserveScreenPositions = (bool)dr["Application_PreserveScreenPositions"];
                        m_bApplication_FeatureEnabled_Locations_UnitedStates = (bool)dr["Application_FeatureEnabled_Locations_UnitedStates"];
                        // StartupMode, UpdateInterval and MeasurementUnits are Int16 in the file
                        // and are widened to int here, so a stored -1 loads as -1.
                        m_iApplication_StartupMode = (short)dr["Application_StartupMode"];
                        m_bApplication_ShowSplashScreenAtStartup = (bool)dr["Application_ShowSplashScreenAtStartup"];
                        m_bApplication_TriggerAutoUpdateAtStartup = (bool)dr["Application_TriggerAutoUpdateAtStartup"];
                        m_iApplication_UpdateInterval = (short)dr["Application_UpdateInterval"];
                        m_iApplication_Reports_MeasurementUnits = (short)dr["Application_Reports_MeasurementUnits"];
                    }
                    catch
                    {
                        // This fallback also writes the Windows startup entry, unlike a plain
                        // load. Keep these values matching the application block of
                        // LoadDefaultSettings.
                        m_bApplication_LaunchWhenWindowsStarts = true;
                        // This registry write always happens when the fallback runs.
                        // LoadDefaultSettings, by contrast, checks the field before it writes.
                        Program.Registry_Set_ApplicationStartup(true);
                        m_bApplication_CloseButtonMinimizesToTaskbarMode = true;
                        m_bApplication_PreserveScreenPositions = true;
                        m_bApplication_FeatureEnabled_Locations_UnitedStates = true;
                        m_iApplication_StartupMode = 1;
                        m_bApplication_ShowSplashScreenAtStartup = true;
                        m_bApplication_TriggerAutoUpdateAtStartup = true;
                        m_iApplication_UpdateInterval = 10;
                        m_iApplication_Reports_MeasurementUnits = 0;
                    }

                    try
                    {
                        // In the retrieve group, the flags are Boolean, the three magnitude
                        // minimums are Decimal, and the distance, age and source values are Int16.
                        // Each cast must match its column type in
                        // CreateTableStructure_UserSettings.
                        m_bRetrieve_Global_Earthquake = (bool)dr["Retrieve_Global_Earthquake"];
                        m_dRetrieve_Global_Earthquake_MagnitudeMinimum = (decimal)dr["Retrieve_Global_Earthquake_MagnitudeMinimum"];
                        m_bRetrieve_Global_Tsunami = (bool)dr["Retrieve_Global_Tsunami"];
                        m_bRetrieve_Global_Volcano = (bool)dr["Retrieve_Global_Volcano"];
                        m_bRetrieve_Global_Tropical = (bool)dr["Retrieve_Global_Tropical"];
                        m_bRetrieve_Global_Tropical_NorthAtlantic = (bool)dr["Retrieve_Global_Tropical_NorthAtlantic"];
                        m_bRetrieve_Global_Tropical_EasternPacific = (bool)dr["Retrieve_Global_Tropical_EasternPacific"];
                        m_bRetrieve_Global_Tropical_CentralPacific = (bool)dr["Retrieve_Global_Tropical_CentralPacific"];
                        m_bRetrieve_Global_Tropical_WesternPacific = (bool)dr["Retrieve_Global_Tropical_WesternPacific"];
                        m_bRetrieve_Global_Tropical_SouthPacific = (bool)dr["Retrieve_Global_Tropical_SouthPacific"];
                        m_bRetrieve_Global_Tropical_IndianOcean = (bool)dr["Retrieve_Global_Tropical_IndianOcean"];
                        m_bRetrieve_UnitedStates_SevereWeather = (bool)dr["Retrieve_UnitedStates_SevereWeather"];
                        m_bRetrieve_UnitedStates_Volcano = (bool)dr["Retrieve_UnitedStates_Volcano"];
                        m_bRetrieve_UnitedStates_Fire = (bool)dr["Retrieve_UnitedStates_Fire"];
                        m_bRetrieve_UnitedStates_Landslide = (bool)dr["Retrieve_UnitedStates_Landslide"];
                        m_bRetrieve_Locations_Global_Weather_CurrentConditions = (bool)dr["Retrieve_Locations_Global_Weather_CurrentConditions"];
                        m_bRetrieve_Locations_Global_Weather_LocalForecast = (bool)dr["Retrieve_Locations_Global_Weather_LocalForecast"];
                        m_bRetrieve_Locations_Global_Weather_Images = (bool)dr["Retrieve_Locations_Global_Weather_Images"];
                        m_bRetrieve_Locations_Global_Earthquake = (bool)dr["Retrieve_Locations_Global_Earthquake"];
                        m_dRetrieve_Locations_Global_Earthquake_MagnitudeMinimum = (decimal)dr["Retrieve_Locations_Global_Earthquake_MagnitudeMinimum"];
                        m_iRetrieve_Locations_Global_Earthquake_DistanceMaximum = (short)dr["Retrieve_Locations_Global_Earthquake_DistanceMaximum"];
                        m_bRetrieve_Locations_UnitedStates_Weather_Alerts = (bool)dr["Retrieve_Locations_UnitedStates_Weather_Alerts"];
                        m_bRetrieve_Locations_UnitedStates_Weather_CurrentConditions = (bool)dr["Retrieve_Locations_UnitedStates_Weather_CurrentConditions"];
                        m_bRetrieve_Locations_UnitedStates_Weather_LocalForecast = (bool)dr["Retrieve_Locations_UnitedStates_Weather_LocalForecast"];
                        // Has its own try so that a file saved before this column existed keeps
                        // the rest of the retrieve options. Here it falls back to 1, while the
                        // full defaults use 2.
                        try
                        {
                            m_iRetrieve_Locations_UnitedStates_Weather_LocalForecast_Source = (short)dr["Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source"];
                        }
                        catch
                        {
                            m_iRetrieve_Locations_UnitedStates_Weather_LocalForecast_Source = 1;
                        }
                        // Reading continues in the group try after the source fallback. A later
                        // failure therefore still replaces the whole group, including the source
                        // value just set, which becomes 2.
                        m_bRetrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion = (bool)dr["Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion"];
                        m_bRetrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook = (bool)dr["Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook"];
                        m_bRetrieve_Locations_UnitedStates_Weather_Images = (bool)dr["Retrieve_Locations_UnitedStates_Weather_Images"];
                        m_bRetrieve_Locations_UnitedStates_Earthquake = (bool)dr["Retrieve_Locations_UnitedStates_Earthquake"];
                        m_dRetrieve_Locations_UnitedStates_Earthquake_MagnitudeMinimum = (decimal)dr["Retrieve_Locations_UnitedStates_Earthquake_MagnitudeMinimum"];
                        m_iRetrieve_Locations_UnitedStates_Earthquake_DistanceMaximum = (short)dr["Retrieve_Locations_UnitedStates_Earthquake_DistanceMaximum"];
                        m_bRetrieve_Locations_UnitedStates_FireOther = (bool)dr["Retrieve_Locations_UnitedStates_FireOther"];
                        m_iRetrieve_Locations_UnitedStates_FireOther_DistanceMaximum = (short)dr["Retrieve_Locations_UnitedStates_FireOther_DistanceMaximum"];
                        m_iRetrieve_Locations_UnitedStates_FireOther_IncidentReportAgeMaximum = (short)dr["Retrieve_Locations_UnitedStates_FireOther_IncidentReportAgeMaximum"];
                    }
                    catch
                    {
                        // Any other failure in this group replaces all retrieve options with their
                        // defaults. The values read before the failing column are overwritten too.
                        LoadDefaultSettings_RetrieveOptions();
                    }

                    // The notification fields have no group catch. A failure here goes to the
                    // outer catch and resets all settings except the screen positions.
                    m_bNotify_Visual_Enabled = (bool)dr["Notify_Visual_Enabled"];
                    m_bNotify_Visual_ChangeTaskbarIconForAlerts = (bool)dr["Notify_Visual_ChangeTaskbarIconForAlerts"];
                    m_bNotify_Visual_DisplayInformationWindow = (bool)dr["Notify_Visual_DisplayInformationWindow"];

                    // Separate try so that older files without this column still load. The
                    // fallback of 1 matches the default.
                    try
                    {
                        m_iNotify_Visual_DisplayInformationWindow_PrimaryLocationSummary = (short)dr["Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary"];
                    }
                    catch
                    {
                        m_iNotify_Visual_DisplayInformationWindow_PrimaryLocationSummary = 1;
                    }

                    // The try above covers only the summary value. If this read or any later
                    // notification read fails, the outer catch handles it.
                    m_bNotify_Visual_DisplayNotificationWindow = (bool)dr["Notify_Visual_DisplayNotificationWindow"];
                    // The maximum alert count and the display time are read without checks from
                    // Int16 columns, so a stored 0 or a negative number loads as it is.
                    m_iNotify_Visual_DisplayNotificationWindow_MaximumAlertsToDisplay = (short)dr["Notify_Visual_DisplayNotificationWindow_MaximumAlertsToDisplay"];
                    m_iNotify_Visual_DisplayNotificationWindow_HowLongToDisplay = (short)dr["Notify_Visual_DisplayNotificationWindow_HowLongToDisplay"];
                    m_bNotify_Visual_AutoSwitchToMostSignificantAlert = (bool)dr["Notify_Visual_AutoSwitchToMostSignificantAlert"];
                    m_bNotify_Sound_Enabled = (bool)dr["Notify_Sound_Enabled"];
                    m_bNotify_Sound_Earthquake_Enabled = (bool)dr["Notify_Sound_Earthquake_Enabled"];
                    // File paths are read with ToString(), so an empty element gives an empty path
                    // rather than a failure. This class does not check that the file exists.
                    m_sNotify_Sound_Earthquake_File = dr["Notify_Sound_Earthquake_File"].ToString();
                    m_iNotify_Sound_Earthquake_PlayFrequency = (short)dr["Notify_Sound_Earthquake_PlayFrequency"];
                    m_bNotify_Sound_Tsunami_Enabled = (bool)dr["Notify_Sound_Tsunami_Enabled"];
                    m_sNotify_Sound_Tsunami_File = dr["Notify_Sound_Tsunami_File"].ToString();
                    m_iNotify_Sound_Tsunami_PlayFrequency = (short)dr["Notify_Sound_Tsunami_PlayFrequency"];
                    m_bNotify_Sound_Volcano_Enabled = (bool)dr["Notify_Sound_Volcano_Enabled"];
                    m_sNotify_Sound_Volcano_File = dr["Notify_Sound_Volcano_File"].ToString();
                    m_iNotify_Sound_Volcano_PlayFrequency = (short)dr["Notify_Sound_Volcano_PlayFrequency"];
                    m_bNotify_Sound_Tornado_Enabled = (bool)dr["Notify_Sound_Tornado_Enabled"];
                    m_sNotify_Sound_Tornado_File = dr["Notify_Sound_Tornado_File"].ToString();
                    m_iNotify_Sound_Tornado_PlayFrequency = (short)dr["Notify_Sound_Tornado_PlayFrequency"];
                    m_bNotify_Sound_Weather_Enabled = (bool)dr["Notify_Sound_Weather_Enabled"];
                    m_sNotify_Sound_Weather_File = dr["Notify_Sound_Weather_File"].ToString();
                    m_iNotify_Sound_Weather_PlayFrequency = (short)dr["Notify_Sound_Weather_PlayFrequency"];
                    m_bNotify_Email_Enabled = (bool)dr["Notify_Email_Enabled"];
                    m_sNotify_Email_Address = dr["Notify_Email_Address"].ToString();
                    m_bNotify_Email_Global_Earthquake = (bool)dr["Notify_Email_Global_Earthquake"];
                    // A decimal cast. The column type must stay System.Decimal, or this line
                    // throws on every load and the outer catch resets all settings except the
                    // positions.
                    m_dNotify_Email_Global_Earthquake_Minimum = (decimal)dr["Notify_Email_Global_Earthquake_Minimum"];
                    m_bNotify_Email_Global_Tsunami = (bool)dr["Notify_Email_Global_Tsunami"];
                    m_iNotify_Email_Global_Tsunami_Minimum = (short)dr["Notify_Email_Global_Tsunami_Minimum"];
                    m_bNotify_Email_Global_Volcano = (bool)dr["Notify_Email_Global_Volcano"];
                    m_bNotify_Email_Global_TropicalCyclone = (bool)dr["Notify_Email_Global_TropicalCyclone"];
                    m_iNotify_Email_Global_TropicalCyclone_Minimum = (short)dr["Notify_Email_Global_TropicalCyclone_Minimum"];
                    m_bNotify_Email_UnitedStates_SevereWeather = (bool)dr["Notify_Email_UnitedStates_SevereWeather"];
                    m_iNotify_Email_UnitedStates_SevereWeather_Minimum = (short)dr["Notify_Email_UnitedStates_SevereWeather_Minimum"];
                    m_bNotify_Email_UnitedStates_Volcano = (bool)dr["Notify_Email_UnitedStates_Volcano"];
                    m_iNotify_Email_UnitedStates_Volcano_Minimum = (short)dr["Notify_Email_UnitedStates_Volcano_Minimum"];
                    m_bNotify_Email_UnitedStates_Landslide = (bool)dr["Notify_Email_UnitedStates_Landslide"];
                    m_bNotify_Email_Locations_Earthquake = (bool)dr["Notify_Email_Locations_Earthquake"];
                    m_dNotify_Email_Locations_Earthquake_Minimum = (decimal)dr["Notify_Email_Locations_Earthquake_Minimum"];
                    m_bNotify_Email_LocationsUS_Weather = (bool)dr["Notify_Email_LocationsUS_Weather"];
                    m_iNotify_Email_LocationsUS_Weather_Minimum = (short)dr["Notify_Email_LocationsUS_Weather_Minimum"];
                    m_bNotify_Email_LocationsUS_FireOther = (bool)dr["Notify_Email_LocationsUS_FireOther"];
                    m_iNotify_Email_LocationsUS_FireOther_Minimum = (short)dr["Notify_Email_LocationsUS_FireOther_Minimum"];
                    m_bNotify_Mobile_Enabled = (bool)dr["Notify_Mobile_Enabled"];
                    // The carrier is Int16 in the file, so the -1 default reads back as -1.
                    m_iNotify_Mobile_Carrier = (short)dr["Notify_Mobile_Carrier"];
                    m_sNotify_Mobile_NumberAddress = dr["Notify_Mobile_NumberAddress"].ToString();
                    m_bNotify_Mobile_SupportMMS = (bool)dr["Notify_Mobile_SupportMMS"];
                    m_bNotify_Mobile_Global_Earthquake = (bool)dr["Notify_Mobile_Global_Earthquake"];
                    m_dNotify_Mobile_Global_Earthquake_Minimum = (decimal)dr["Notify_Mobile_Global_Earthquake_Minimum"];
                    m_bNotify_Mobile_Global_Tsunami = (bool)dr["Notify_Mobile_Global_Tsunami"];
                    m_bNotify_Mobile_UnitedStates_Volcano = (bool)dr["Notify_Mobile_UnitedStates_Volcano"];
                    m_bNotify_Mobile_LocationsUS_Earthquake = (bool)dr["Notify_Mobile_LocationsUS_Earthquake"];
                    m_dNotify_Mobile_LocationsUS_Earthquake_Minimum = (decimal)dr["Notify_Mobile_LocationsUS_Earthquake_Minimum"];
                    m_bNotify_Mobile_LocationsUS_Tornado = (bool)dr["Notify_Mobile_LocationsUS_Tornado"];
                    m_sNotify_EmailMobile_SMTP_Server = dr["Notify_EmailMobile_SMTP_Server"].ToString();
                    // The port is read back as text. This class never converts it to a number.
                    m_sNotify_EmailMobile_SMTP_Port = dr["Notify_EmailMobile_SMTP_Port"].ToString();
                    m_bNotify_EmailMobile_SMTP_EnableSSL = (bool)dr["Notify_EmailMobile_SMTP_EnableSSL"];
                    m_sNotify_EmailMobile_SMTP_UserName = dr["Notify_EmailMobile_SMTP_UserName"].ToString();
                    // This is the last read in the method. Once it succeeds, every group holds
                    // either its file values or its own group fallback.
                    m_sNotify_EmailMobile_SMTP_Password = dr["Notify_EmailMobile_SMTP_Password"].ToString();
                }

                catch
                {
                    // Resets settings without removing locations or saving. The damaged file stays
                    // on disk until the next SaveEverything.
                    LoadDefaultSettings(false, false);
                }
            }

            catch (Exception ex)
            {
                // Reports under the name "USER - LoadSettings". Every HandleTheError call in this
                // class passes false as the third argument.
                Program.HandleTheError("USER - LoadSettings", ex, false);

            }
        }

        /// <summary>
        /// Reads User_Data.xml into the last-fetched alert fields and rebuilds both location lists.
        /// Most failures are swallowed block by block, so a damaged section keeps the values the
        /// fields already held.
        /// </summary>
        public static void LoadData()
        {
            // Exceptions not caught inside, such as an unreadable User_Data.xml, end the method at
            // that point and are reported. Fields set before then keep their new values.
            try
            {
                m_dsUSER_DATA = null;
                m_dsUSER_DATA = new DataSet("EarthAlerts_DataSet");

                // As with the settings, the typed schema must be added before ReadXml so the short
                // and bool casts below hold.
                CreateTableStructure_UserData_Application();
                // Five tables, one for each section of User_Data.xml. The names given here are the
                // ones the reads below and SaveEverything look up, so a renamed table must be
                // renamed in all three places.
                CreateTableStructure_UserData_Global();
                CreateTableStructure_UserData_UnitedStates();
                CreateTableStructure_UserData_Locations_Global();
                CreateTableStructure_UserData_Locations_UnitedStates();

                // With no file, every table stays empty. The Application reset values apply, the
                // Global and UnitedStates reads are skipped, and both location lists end up empty
                // after RemoveAll.
                if (File.Exists(Program.g_sPath_EA_ApplicationData + "User_Data.xml"))
                {
                    // No catch here. An unreadable file goes to the outer catch and skips the
                    // location reload, so both lists keep what they held before.
                    m_dsUSER_DATA.ReadXml(Program.g_sPath_EA_ApplicationData + "User_Data.xml");
                }

                // Set before the try so that the fields have known values even if the Application
                // row is missing.
                m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.None;
                m_iApplication_ActiveAlerts_Count = 0;

                m_sApplication_LastUpdated_Text = "";
                // With no stored row, the timestamp becomes the time of this load.
                m_dtApplication_LastUpdated_DateTimeStamp = DateTime.Now;
                try
                {
                    // Rows[0] throws when the table is empty, and the catch then applies the same
                    // values as just above.
                    var dr = m_dsUSER_DATA.Tables["Application"].Rows[0];
                    // The level is stored as Int16 and cast back to the enum. No range check is
                    // made, so a stored number with no matching enum member still loads.
                    m_iApplication_MostSignificant_AlertLevel = (Program.enumAlertLevel_MostSignificant)(short)dr["Application_MostSignificant_AlertLevel"];
                    // All four Application values are read in one try, so a failure after the
                    // first value sends all four to the catch, which resets them.
                    m_iApplication_ActiveAlerts_Count = (short)dr["Application_ActiveAlerts_Count"];
                    m_sApplication_LastUpdated_Text = dr["Application_LastUpdated_Text"].ToString();
                    // The DateTime cast relies on the DateTime column type, because ReadXml has
                    // already parsed the text into a DateTime.
                    m_dtApplication_LastUpdated_DateTimeStamp = (DateTime)dr["Application_LastUpdated_DateTimeStamp"];
                }
                catch
                {
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.None;
                    m_iApplication_ActiveAlerts_Count = 0;
                    m_sApplication_LastUpdated_Text = "";
                    m_dtApplication_LastUpdated_DateTimeStamp = DateTime.Now;
                }

                try
                {
                    // This is a count check, not a catch. With no Global row, the hazard fields
                    // keep their current values instead of being reset.
                    if (m_dsUSER_DATA.Tables["Global"].Rows.Count > 0)
                    {
                        var dr = m_dsUSER_DATA.Tables["Global"].Rows[0];
                        // Each hazard has its own try. A failure leaves that hazard's fields at
                        // their current values, which are not reset to None or empty.
                        try
                        {
                            // The level, count and text are read in that order. If the level cast
                            // fails, the count and text keep their old values. If the count cast
                            // fails, the level has already been updated.
                            m_iData_Global_Earthquake_AlertLevel = (Program.enumAlertLevel_Earthquake)(short)dr["Data_Global_Earthquake_AlertLevel"];
                            m_iData_Global_Earthquake_Count = (short)dr["Data_Global_Earthquake_Count"];
                            m_sData_Global_Earthquake = dr["Data_Global_Earthquake"].ToString();
                        }
                        catch
                        {
                        }

                        try
                        {
                            m_iData_Global_Tsunami_AlertLevel = (Program.enumAlertLevel_Tsunami)(short)dr["Data_Global_Tsunami_AlertLevel"];
                            m_iData_Global_Tsunami_Count = (short)dr["Data_Global_Tsunami_Count"];
                            m_sData_Global_Tsunami = dr["Data_Global_Tsunami"].ToString();
                        }
                        catch
                        {
                        }

                        try
                        {
                            m_iData_Global_Volcano_AlertLevel = (Program.enumAlertLevel_Volcano_Global)(short)dr["Data_Global_Volcano_AlertLevel"];
                            m_iData_Global_Volcano_Count = (short)dr["Data_Global_Volcano_Count"];
                            m_sData_Global_Volcano = dr["Data_Global_Volcano"].ToString();
                        }
                        catch
                        {
                        }

                        try
                        {
                            m_iData_Global_Tropical_Cyclone_AlertLevel = (Program.enumAlertLevel_TropicalCyclone)(short)dr["Data_Global_Tropical_Cyclone_AlertLevel"];
                            m_iData_Global_Tropical_Cyclone_Count = (short)dr["Data_Global_Tropical_Cyclone_Count"];
                            m_sData_Global_Tropical_Cyclone = dr["Data_Global_Tropical_Cyclone"].ToString();
                            // This is read last in the tropical try, so it is skipped whenever any
                            // cyclone value before it fails.
                            m_sData_Global_Tropical_WeatherOutlook = dr["Data_Global_Tropical_WeatherOutlook"].ToString();
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    // The same guard as the Global section: with no UnitedStates row, every US
                    // hazard field stays as it was.
                    if (m_dsUSER_DATA.Tables["UnitedStates"].Rows.Count > 0)
                    {
                        var dr = m_dsUSER_DATA.Tables["UnitedStates"].Rows[0];

                        try
                        {
                            // Eight values share this try. A failed level or count cast skips all
                            // six severe weather strings that follow it.
                            m_iData_UnitedStates_SevereWeather_AlertLevel = (Program.enumAlertLevel_SevereWeatherWatch)(short)dr["Data_UnitedStates_SevereWeather_AlertLevel"];
                            m_iData_UnitedStates_SevereWeather_Count = (short)dr["Data_UnitedStates_SevereWeather_Count"];
                            m_sData_UnitedStates_SevereWeather_Watch = dr["Data_UnitedStates_SevereWeather_Watch"].ToString();
                            m_sData_UnitedStates_SevereWeather_StormReport = dr["Data_UnitedStates_SevereWeather_StormReport"].ToString();
                            m_sData_UnitedStates_SevereWeather_Outlook = dr["Data_UnitedStates_SevereWeather_Outlook"].ToString();
                            m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp = dr["Data_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp"].ToString();
                            m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day2_Maps_TimeStamp = dr["Data_UnitedStates_SevereWeather_SPC_Outlook_Day2_Maps_TimeStamp"].ToString();
                            m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day3_Maps_TimeStamp = dr["Data_UnitedStates_SevereWeather_SPC_Outlook_Day3_Maps_TimeStamp"].ToString();
                        }
                        catch
                        {
                        }

                        try
                        {
                            m_iData_UnitedStates_Volcano_AlertLevel = (Program.enumAlertLevel_Volcano_UnitedStates)(short)dr["Data_UnitedStates_Volcano_AlertLevel"];
                            m_iData_UnitedStates_Volcano_Count = (short)dr["Data_UnitedStates_Volcano_Count"];
                            m_sData_UnitedStates_Volcano = dr["Data_UnitedStates_Volcano"].ToString();
                        }
                        catch
                        {
                        }

                        try
                        {
                            // This block holds only ToString() reads, so DBNull cannot make it
                            // fail. It would throw only if a column name were missing from the
                            // table.
                            m_sData_UnitedStates_Fire_NIFC_Overview = dr["Data_UnitedStates_Fire_NIFC_Overview"].ToString();
                            m_sData_UnitedStates_Fire_USFS_OverviewMap_DateStamp = dr["Data_UnitedStates_Fire_USFS_OverviewMap_DateStamp"].ToString();
                            m_sData_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp = dr["Data_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp"].ToString();
                            m_sData_UnitedStates_Fire_SPC_WeatherOutlook = dr["Data_UnitedStates_Fire_SPC_WeatherOutlook"].ToString();
                        }
                        catch
                        {
                        }

                        try
                        {
                            m_iData_UnitedStates_Landslide_AlertLevel = (Program.enumAlertLevel_Landslide)(short)dr["Data_UnitedStates_Landslide_AlertLevel"];
                            m_iData_UnitedStates_Landslide_Count = (short)dr["Data_UnitedStates_Landslide_Count"];
                            m_sData_UnitedStates_Landslide = dr["Data_UnitedStates_Landslide"].ToString();
                        }
                        catch
                        {
                        }

                        try
                        {
                            m_sData_UnitedStates_NWS_AlertNamesAlertColors = dr["Data_UnitedStates_NWS_AlertNamesAlertColors"].ToString();
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }

                // The list is emptied first, so reloading never duplicates locations.
                Locations_Global.RemoveAll();
                // The loop counter is shared by both location loops below.
                int i;
                // i runs from 1, so Rows[i - 1] is the matching row and i itself serves as the
                // position.
                for (i = 1; i <= m_dsUSER_DATA.Tables["Location_Global"].Rows.Count; i++)
                {
                    try
                    {
                        var dr = m_dsUSER_DATA.Tables["Location_Global"].Rows[i - 1];
                        int lPOS;
                        // Rows without a stored position take their 1-based row order. For
                        // example, the third row gets position 3.
                        if (dr["LocationPosition"] is null || dr["LocationPosition"] is DBNull)
                        {
                            lPOS = i;
                        }
                        else
                        {
                            // A stored position is used as it is. Two rows with the same position
                            // both load, and nothing here renumbers them.
                            lPOS = (short)dr["LocationPosition"];
                        }
                        // LocationID is read as text. A DBNull value gives an empty string, and
                        // that empty string triggers the fallback below.
                        string lID = dr["LocationID"].ToString();
                        // An empty LocationID falls back to the WeatherStationID column, so rows
                        // from older files keep an identifier.
                        if (lID.Length == 0)
                        {
                            lID = dr["WeatherStationID"].ToString();
                        }

                        // Argument order matters. The four empty strings after PlaceName take the
                        // slots that the US loop fills with LocalityFIPS, LocalityName, StateCode
                        // and StateName. CountryName takes the slot the US call leaves empty. The
                        // six empty strings before lID take the office, zone and radar slots, and
                        // the identifier goes last, where the US call passes an empty string.
                        AddLocation_Global(new Location(lPOS, dr["LocationName"].ToString(), dr["PlaceName"].ToString(),"","","","", dr["CountryName"].ToString(), dr["TimeZone"].ToString(), dr["Latitude"].ToString(), dr["Longitude"].ToString(), dr["Elevation"].ToString(),"","","","","","",lID));

                        // This reads back the location just added and assumes the list index
                        // matches the row index.
                        var lo = Locations_Global[i - 1];

                        try
                        {
                            // A missing IsNight value throws on the cast and is treated as day.
                            lo.IsNight = (bool)dr["IsNight"];
                        }
                        catch
                        {
                            lo.IsNight = false;
                        }

                        try
                        {
                            // The weather strings share one try. Because they are all ToString()
                            // reads, a DBNull value gives an empty string instead of skipping the
                            // rest.
                            lo.Data_Weather_WeatherUnderground_URL = dr["Data_Weather_WeatherUnderground_URL"].ToString();
                            lo.Data_Weather_CurrentConditions = dr["Data_Weather_CurrentConditions"].ToString();
                            lo.Data_Weather_Forecast = dr["Data_Weather_Forecast"].ToString();
                            lo.Data_Weather_Forecast_Summary_Days = dr["Data_Weather_Forecast_Summary_Days"].ToString();
                            lo.Data_Weather_Forecast_Summary_IconFilenames = dr["Data_Weather_Forecast_Summary_IconFilenames"].ToString();
                            lo.Data_Weather_Forecast_Summary_ForecastBites = dr["Data_Weather_Forecast_Summary_ForecastBites"].ToString();
                            lo.Data_Weather_Forecast_Summary_HighLowTemps = dr["Data_Weather_Forecast_Summary_HighLowTemps"].ToString();
                        }
                        catch
                        {
                        }

                        try
                        {
                            // The location's earthquake level and count are read as short values
                            // and set directly on the Location object, unlike the global hazard
                            // levels, which are cast to enums.
                            lo.Data_Earthquake_AlertLevel = (short)dr["Data_Earthquake_AlertLevel"];
                            lo.Data_Earthquake_Count = (short)dr["Data_Earthquake_Count"];
                            lo.Data_Earthquake = dr["Data_Earthquake"].ToString();
                        }
                        catch
                        {
                        }
                    }

                    catch
                    {
                    }
                }

                // The US list is emptied and rebuilt the same way. Its rows have no LocationID
                // column, so the identifier argument is always empty.
                Locations_UnitedStates.RemoveAll();
                for (i = 1; i <= m_dsUSER_DATA.Tables["Location_UnitedStates"].Rows.Count; i++)
                {
                    try
                    {
                        var dr = m_dsUSER_DATA.Tables["Location_UnitedStates"].Rows[i - 1];
                        int lPOS;
                        if (dr["LocationPosition"] is null || dr["LocationPosition"] is DBNull)
                        {
                            lPOS = i;
                        }
                        else
                        {
                            lPOS = (short)dr["LocationPosition"];
                        }

                        // The argument slots line up with the global call: the four locality and
                        // state values, then an empty country, then the office, zone and radar
                        // values, and an empty identifier at the end.
                        AddLocation_UnitedStates(new Location(lPOS, dr["LocationName"].ToString(), dr["PlaceName"].ToString(), dr["LocalityFIPS"].ToString(), dr["LocalityName"].ToString(), dr["StateCode"].ToString(), dr["StateName"].ToString(),"", dr["TimeZone"].ToString(), dr["Latitude"].ToString(), dr["Longitude"].ToString(), dr["Elevation"].ToString(), dr["WeatherOfficeCode"].ToString(), dr["WeatherOfficeLocation"].ToString(), dr["WeatherZoneCode"].ToString(), dr["WeatherZoneName"].ToString(), dr["RadarStationCode"].ToString(), dr["RadarStationLocation"].ToString(), ""));

                        var lo = Locations_UnitedStates[i - 1];
                        try
                        {
                            lo.IsNight = (bool)dr["IsNight"];
                        }
                        catch
                        {
                            lo.IsNight = false;
                        }

                        try
                        {
                            // The weather values share one try. The level and count casts come
                            // first, so a failure there skips all the weather text and the map
                            // fields for this location.
                            lo.Data_Weather_AlertLevel = (short)dr["Data_Weather_AlertLevel"];
                            lo.Data_Weather_Count = (short)dr["Data_Weather_Count"];
                            lo.Data_Weather_Alert = dr["Data_Weather_Alert"].ToString();
                            lo.Data_Weather_WeatherUnderground_URL = dr["Data_Weather_WeatherUnderground_URL"].ToString();
                            lo.Data_Weather_CurrentConditions = dr["Data_Weather_CurrentConditions"].ToString();
                            lo.Data_Weather_Forecast = dr["Data_Weather_Forecast"].ToString();
                            lo.Data_Weather_Forecast_Summary_Days = dr["Data_Weather_Forecast_Summary_Days"].ToString();
                            lo.Data_Weather_Forecast_Summary_IconFilenames = dr["Data_Weather_Forecast_Summary_IconFilenames"].ToString();
                            lo.Data_Weather_Forecast_Summary_ForecastBites = dr["Data_Weather_Forecast_Summary_ForecastBites"].ToString();
                            lo.Data_Weather_Forecast_Summary_HighLowTemps = dr["Data_Weather_Forecast_Summary_HighLowTemps"].ToString();
                            // Separate try so that files without this column still load the rest
                            // of the weather fields.
                            try
                            {
                                lo.Data_Weather_Forecast_AreaForecastDiscussion = dr["Data_Weather_Forecast_AreaForecastDiscussion"].ToString();
                            }
                            catch
                            {
                                lo.Data_Weather_Forecast_AreaForecastDiscussion = "";
                            }
                            lo.Data_Weather_Forecast_HazardousWeatherOutlook = dr["Data_Weather_Forecast_HazardousWeatherOutlook"].ToString();
                            // This is the only Boolean in the block. If it fails, ImageFile and
                            // ImageLegend are not read, and the map flag keeps the value the
                            // location had when it was constructed.
                            lo.Data_Weather_AlertsMap_ImageAvailable = (bool)dr["Data_Weather_AlertsMap_ImageAvailable"];
                            // The file name comes from the saved row. SaveEverything rebuilds it
                            // on each save and writes the image under that same name, so the two
                            // match.
                            lo.Data_Weather_AlertsMap_ImageFile = dr["Data_Weather_AlertsMap_ImageFile"].ToString();
                            lo.Data_Weather_AlertsMap_ImageLegend = dr["Data_Weather_AlertsMap_ImageLegend"].ToString();
                        }
                        catch
                        {
                        }

                        try
                        {
                            lo.Data_Earthquake_AlertLevel = (short)dr["Data_Earthquake_AlertLevel"];
                            lo.Data_Earthquake_Count = (short)dr["Data_Earthquake_Count"];
                            lo.Data_Earthquake = dr["Data_Earthquake"].ToString();
                        }
                        catch
                        {
                        }

                        try
                        {
                            // FireOther exists only on US rows. Its three values are read
                            // together, in the same way as the earthquake block.
                            lo.Data_FireOther_AlertLevel = (short)dr["Data_FireOther_AlertLevel"];
                            lo.Data_FireOther_Count = (short)dr["Data_FireOther_Count"];
                            lo.Data_FireOther = dr["Data_FireOther"].ToString();
                        }
                        catch
                        {
                        }

                        // The map image is loaded from the images folder under the file name
                        // written by SaveEverything. A missing file throws into the row catch, but
                        // the location has already been added by then.
                        if (lo.Data_Weather_AlertsMap_ImageAvailable)
                        {
                            // The bytes are read into a MemoryStream first, so the Image does not
                            // keep the file open. That lets SaveEverything empty the images folder
                            // while this image is still in use.
                            lo.Data_Weather_AlertsMap_Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(Program.g_sPath_EA_ApplicationData_Images + lo.Data_Weather_AlertsMap_ImageFile)));
                            if (lo.Data_Weather_AlertsMap_Image == null)
                            {
                                // Clearing the flag means the next SaveEverything writes an empty
                                // file name and no map file for this location.
                                lo.Data_Weather_AlertsMap_ImageAvailable = false;
                            }
                        }
                    }

                    catch
                    {
                    }
                }
            }

            catch (Exception ex)
            {
                Program.HandleTheError("USER - LoadData", ex, false);

            }
        }

        /// <summary>
        /// Restores every setting except the screen positions. bRemoveExistingLocations clears the
        /// US locations and the stored images. bSaveToFileNow writes both files at once.
        /// </summary>
        public static void LoadDefaultSettings(bool bRemoveExistingLocations, bool bSaveToFileNow)
        {
            // Failures are reported and the method returns. Fields already set keep their new
            // default values, and the save at the end does not run.
            try
            {
                // The registry is written only when the flag changes from false. This avoids a
                // needless write when launch-at-startup is already on.
                if (!m_bApplication_LaunchWhenWindowsStarts)
                {
                    m_bApplication_LaunchWhenWindowsStarts = true;
                    Program.Registry_Set_ApplicationStartup(true);
                }
                m_bApplication_CloseButtonMinimizesToTaskbarMode = true;
                m_bApplication_PreserveScreenPositions = true;
                m_bApplication_FeatureEnabled_Locations_UnitedStates = true;
                m_iApplication_StartupMode = 1;
                m_bApplication_ShowSplashScreenAtStartup = true;
                m_bApplication_TriggerAutoUpdateAtStartup = true;
                m_iApplication_UpdateInterval = 10;
                m_iApplication_Reports_MeasurementUnits = 0;

                LoadDefaultSettings_RetrieveOptions();

                m_bNotify_Visual_Enabled = true;
                m_bNotify_Visual_ChangeTaskbarIconForAlerts = true;
                m_bNotify_Visual_DisplayInformationWindow = true;
                m_bNotify_Visual_DisplayNotificationWindow = true;
                m_iNotify_Visual_DisplayInformationWindow_PrimaryLocationSummary = 1;
                m_iNotify_Visual_DisplayNotificationWindow_MaximumAlertsToDisplay = 5;
                m_iNotify_Visual_DisplayNotificationWindow_HowLongToDisplay = 10;
                // This is the only visual option that is off by default. The other four visual
                // flags are on.
                m_bNotify_Visual_AutoSwitchToMostSignificantAlert = false;

                // Sound is off overall, while each of the five per-hazard sound flags below is on.
                m_bNotify_Sound_Enabled = false;
                m_bNotify_Sound_Earthquake_Enabled = true;
                m_sNotify_Sound_Earthquake_File = Program.g_sPath_EA_ProgramFiles_Sounds + "Earthquake.wav";
                m_iNotify_Sound_Earthquake_PlayFrequency = 30;
                m_bNotify_Sound_Tsunami_Enabled = true;
                m_sNotify_Sound_Tsunami_File = Program.g_sPath_EA_ProgramFiles_Sounds + "Tsunami.wav";
                m_iNotify_Sound_Tsunami_PlayFrequency = 15;
                m_bNotify_Sound_Volcano_Enabled = true;
                m_sNotify_Sound_Volcano_File = Program.g_sPath_EA_ProgramFiles_Sounds + "Volcano.wav";
                m_iNotify_Sound_Volcano_PlayFrequency = 30;
                m_bNotify_Sound_Tornado_Enabled = true;
                m_sNotify_Sound_Tornado_File = Program.g_sPath_EA_ProgramFiles_Sounds + "Tornado.wav";
                m_iNotify_Sound_Tornado_PlayFrequency = 5;
                m_bNotify_Sound_Weather_Enabled = true;
                // The weather sound uses Thunder.wav, while the other four files are named after
                // their hazard.
                m_sNotify_Sound_Weather_File = Program.g_sPath_EA_ProgramFiles_Sounds + "Thunder.wav";
                m_iNotify_Sound_Weather_PlayFrequency = 30;

                // Email and mobile start disabled with empty addresses, so no destination is set
                // until the user enters one.
                m_bNotify_Email_Enabled = false;
                m_sNotify_Email_Address = "";
                m_bNotify_Email_Global_Earthquake = false;
                // Magnitude thresholds are decimals, matching the Decimal columns they are saved
                // to.
                m_dNotify_Email_Global_Earthquake_Minimum = 6.0m;
                m_bNotify_Email_Global_Tsunami = false;
                // The int thresholds are 0 for tsunami, tropical cyclone, severe weather and
                // volcano, 2 for US location weather, and 1 for fire and other incidents.
                m_iNotify_Email_Global_Tsunami_Minimum = 0;
                m_bNotify_Email_Global_Volcano = false;
                m_bNotify_Email_Global_TropicalCyclone = false;
                m_iNotify_Email_Global_TropicalCyclone_Minimum = 0;
                m_bNotify_Email_UnitedStates_SevereWeather = false;
                m_iNotify_Email_UnitedStates_SevereWeather_Minimum = 0;
                m_bNotify_Email_UnitedStates_Volcano = false;
                m_iNotify_Email_UnitedStates_Volcano_Minimum = 0;
                m_bNotify_Email_UnitedStates_Landslide = false;
                m_bNotify_Email_Locations_Earthquake = false;
                m_dNotify_Email_Locations_Earthquake_Minimum = 4.0m;
                m_bNotify_Email_LocationsUS_Weather = false;
                m_iNotify_Email_LocationsUS_Weather_Minimum = 2;
                m_bNotify_Email_LocationsUS_FireOther = false;
                m_iNotify_Email_LocationsUS_FireOther_Minimum = 1;

                m_bNotify_Mobile_Enabled = false;
                m_iNotify_Mobile_Carrier = -1;
                m_sNotify_Mobile_NumberAddress = "";
                // MMS support is the only mobile option that defaults to true.
                m_bNotify_Mobile_SupportMMS = true;
                m_bNotify_Mobile_Global_Earthquake = false;
                m_dNotify_Mobile_Global_Earthquake_Minimum = 7.0m;
                m_bNotify_Mobile_Global_Tsunami = false;
                m_bNotify_Mobile_UnitedStates_Volcano = false;
                m_bNotify_Mobile_LocationsUS_Earthquake = false;
                m_dNotify_Mobile_LocationsUS_Earthquake_Minimum = 5.0m;
                m_bNotify_Mobile_LocationsUS_Tornado = false;

                m_sNotify_EmailMobile_SMTP_Server = "";
                m_sNotify_EmailMobile_SMTP_Port = "25";
                m_bNotify_EmailMobile_SMTP_EnableSSL = false;
                m_sNotify_EmailMobile_SMTP_UserName = "";
                m_sNotify_EmailMobile_SMTP_Password = "";

                // Only the US list is cleared here. The global locations stay.
                if (bRemoveExistingLocations)
                {
                    Locations_UnitedStates.RemoveAll();
                    // The images are deleted together with the US locations because SaveEverything
                    // writes map images only for US locations.
                    Program.FileIO_DeleteFilesInFolder(Program.g_sPath_EA_ApplicationData_Images, "");
                }

                if (bSaveToFileNow)
                {
                    // SaveEverything also rewrites User_Data.xml from m_dsUSER_DATA, so that
                    // DataSet must already exist whenever bSaveToFileNow is true.
                    SaveEverything();
                }
            }

            catch (Exception ex)
            {
                Program.HandleTheError("USER - LoadDefaultSettings", ex, false);
            }
        }

        /// <summary>
        /// Shared by LoadDefaultSettings and by the retrieve-group fallback in LoadSettings, so
        /// both give the same retrieve defaults.
        /// </summary>
        private static void LoadDefaultSettings_RetrieveOptions()
        {
            // Every retrieve flag is set to true. Only the thresholds and limits below take other
            // values.
            m_bRetrieve_Global_Earthquake = true;
            m_dRetrieve_Global_Earthquake_MagnitudeMinimum = 5.0m;
            m_bRetrieve_Global_Tsunami = true;
            m_bRetrieve_Global_Volcano = true;
            m_bRetrieve_Global_Tropical = true;
            m_bRetrieve_Global_Tropical_NorthAtlantic = true;
            m_bRetrieve_Global_Tropical_EasternPacific = true;
            m_bRetrieve_Global_Tropical_CentralPacific = true;
            m_bRetrieve_Global_Tropical_WesternPacific = true;
            m_bRetrieve_Global_Tropical_SouthPacific = true;
            m_bRetrieve_Global_Tropical_IndianOcean = true;
            m_bRetrieve_UnitedStates_SevereWeather = true;
            m_bRetrieve_UnitedStates_Volcano = true;
            m_bRetrieve_UnitedStates_Fire = true;
            m_bRetrieve_UnitedStates_Landslide = true;
            m_bRetrieve_Locations_Global_Weather_CurrentConditions = true;
            m_bRetrieve_Locations_Global_Weather_LocalForecast = true;
            m_bRetrieve_Locations_Global_Weather_Images = true;
            m_bRetrieve_Locations_Global_Earthquake = true;
            // new decimal(2.5) converts from a double and gives the same 2.5 that a 2.5m literal
            // would, like the 5.0m above.
            m_dRetrieve_Locations_Global_Earthquake_MagnitudeMinimum = new decimal(2.5);
            // The three distance limits default to 400 for global earthquakes, 250 for US
            // earthquakes and 150 for fire and other incidents. All three fit the Int16 columns.
            m_iRetrieve_Locations_Global_Earthquake_DistanceMaximum = 400;
            m_bRetrieve_Locations_UnitedStates_Weather_Alerts = true;
            m_bRetrieve_Locations_UnitedStates_Weather_CurrentConditions = true;
            m_bRetrieve_Locations_UnitedStates_Weather_LocalForecast = true;
            m_iRetrieve_Locations_UnitedStates_Weather_LocalForecast_Source = 2;
            m_bRetrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion = true;
            m_bRetrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook = true;
            m_bRetrieve_Locations_UnitedStates_Weather_Images = true;
            m_bRetrieve_Locations_UnitedStates_Earthquake = true;
            m_dRetrieve_Locations_UnitedStates_Earthquake_MagnitudeMinimum = new decimal(2.5);
            m_iRetrieve_Locations_UnitedStates_Earthquake_DistanceMaximum = 250;
            m_bRetrieve_Locations_UnitedStates_FireOther = true;
            m_iRetrieve_Locations_UnitedStates_FireOther_DistanceMaximum = 150;
            // Stored and read as Int16, like the other limits. No unit is given for the age.
            m_iRetrieve_Locations_UnitedStates_FireOther_IncidentReportAgeMaximum = 14;
        }

        /// <summary>
        /// Writes both files. Each half has its own try, so a failure saving settings still lets
        /// the data file be written.
        /// </summary>
        public static void SaveEverything()
        {

            // The settings half is skipped entirely when the restore flag is set. Otherwise, any
            // failure while filling the row stops WriteXml and is reported.
            try
            {
                // When backup settings and data have been restored, neither file is overwritten,
                // which keeps the restored copies on disk.
                if (!Program.g_bApplicationExit_RestoredBackupSettingsAndData)
                {

                    // Both branches below go through m_dsUSER_SETTINGS, so LoadSettings must have
                    // created it before the first save.
                    bool NewRecord = false;
                    DataRow dr;
                    // The single Settings row is reused if it exists. Otherwise a new row is
                    // filled and added only after all columns are set.
                    if (m_dsUSER_SETTINGS.Tables["Settings"].Rows.Count == 0)
                    {
                        NewRecord = true;
                        // NewRow creates a detached row with the table's columns. It joins the
                        // table only at Rows.Add below, so a failure while filling it leaves the
                        // table empty.
                        dr = m_dsUSER_SETTINGS.Tables["Settings"].NewRow();
                    }
                    else
                    {
                        // Editing this row in place changes the same DataSet that LoadSettings
                        // filled, so the next WriteXml carries the edited values.
                        dr = m_dsUSER_SETTINGS.Tables["Settings"].Rows[0];
                    }

                    // The int fields are stored into Int16 columns. A value outside -32768..32767
                    // throws, and the settings file is then not written.
                    dr["CurrentPosition_Main"] = m_iCurrentPosition_Main;

                    // Positions are written whatever Application_PreserveScreenPositions holds,
                    // because this method never reads that flag.
                    dr["CurrentPosition_Screen_Global"] = m_iCurrentPosition_Screen_Global;
                    dr["CurrentPosition_Screen_UnitedStates"] = m_iCurrentPosition_Screen_UnitedStates;
                    dr["CurrentPosition_Screen_Location_Global"] = m_iCurrentPosition_Screen_Location_Global;
                    dr["CurrentPosition_Screen_Location_UnitedStates"] = m_iCurrentPosition_Screen_Location_UnitedStates;
                    dr["CurrentPosition_Screen_Settings"] = m_iCurrentPosition_Screen_Settings;
                    dr["CurrentPosition_Global_Earthquake_Option"] = m_iCurrentPosition_Global_Earthquake_Option;
                    dr["CurrentPosition_Global_Earthquake_Detail"] = m_iCurrentPosition_Global_Earthquake_Detail;
                    dr["CurrentPosition_Global_Earthquake_Activity"] = m_sCurrentPosition_Global_Earthquake_Activity;
                    dr["CurrentPosition_Global_Tsunami_Detail"] = m_iCurrentPosition_Global_Tsunami_Detail;
                    dr["CurrentPosition_Global_Tsunami_Activity"] = m_sCurrentPosition_Global_Tsunami_Activity;
                    dr["CurrentPosition_Global_Volcano_Detail"] = m_iCurrentPosition_Global_Volcano_Detail;
                    dr["CurrentPosition_Global_Volcano_Activity"] = m_sCurrentPosition_Global_Volcano_Activity;
                    dr["CurrentPosition_Global_Tropical_Screen"] = m_iCurrentPosition_Global_Tropical_Screen;
                    dr["CurrentPosition_Global_Tropical_WeatherOutlook_Option"] = m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option;
                    dr["CurrentPosition_Global_Tropical_WeatherOutlook_Detail"] = m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail;
                    dr["CurrentPosition_Global_Tropical_Cyclone_Detail"] = m_iCurrentPosition_Global_Tropical_Cyclone_Detail;
                    dr["CurrentPosition_Global_Tropical_Cyclone_Activity"] = m_sCurrentPosition_Global_Tropical_Cyclone_Activity;
                    dr["CurrentPosition_UnitedStates_SevereWeather_Option"] = m_iCurrentPosition_UnitedStates_SevereWeather_Option;
                    dr["CurrentPosition_UnitedStates_SevereWeather_Detail"] = m_iCurrentPosition_UnitedStates_SevereWeather_Detail;
                    dr["CurrentPosition_UnitedStates_SevereWeather_Activity"] = m_sCurrentPosition_UnitedStates_SevereWeather_Activity;
                    dr["CurrentPosition_UnitedStates_Volcano_Detail"] = m_iCurrentPosition_UnitedStates_Volcano_Detail;
                    dr["CurrentPosition_UnitedStates_Volcano_Activity"] = m_sCurrentPosition_UnitedStates_Volcano_Activity;
                    dr["CurrentPosition_UnitedStates_Fire_Option"] = m_iCurrentPosition_UnitedStates_Fire_Option;
                    dr["CurrentPosition_UnitedStates_Fire_Detail"] = m_iCurrentPosition_UnitedStates_Fire_Detail;
                    dr["CurrentPosition_UnitedStates_Fire_Activity"] = m_sCurrentPosition_UnitedStates_Fire_Activity;
                    dr["CurrentPosition_UnitedStates_Landslide_Detail"] = m_iCurrentPosition_UnitedStates_Landslide_Detail;
                    dr["CurrentPosition_UnitedStates_Landslide_Activity"] = m_sCurrentPosition_UnitedStates_Landslide_Activity;
                    dr["CurrentPosition_Location_Group"] = m_iCurrentPosition_Location_Group;
                    dr["CurrentPosition_Location_Global_Index"] = m_iCurrentPosition_Location_Global_Index;
                    dr["CurrentPosition_Location_Global_Weather_Detail"] = m_iCurrentPosition_Location_Global_Weather_Detail;
                    dr["CurrentPosition_Location_Global_Earthquake_Option"] = m_iCurrentPosition_Location_Global_Earthquake_Option;
                    dr["CurrentPosition_Location_Global_Earthquake_Detail"] = m_iCurrentPosition_Location_Global_Earthquake_Detail;
                    dr["CurrentPosition_Location_Global_Earthquake_Activity"] = m_sCurrentPosition_Location_Global_Earthquake_Activity;
                    dr["CurrentPosition_Location_UnitedStates_Index"] = m_iCurrentPosition_Location_UnitedStates_Index;
                    dr["CurrentPosition_Location_UnitedStates_Weather_Detail"] = m_iCurrentPosition_Location_UnitedStates_Weather_Detail;
                    dr["CurrentPosition_Location_UnitedStates_Weather_Activity"] = m_sCurrentPosition_Location_UnitedStates_Weather_Activity;
                    dr["CurrentPosition_Location_UnitedStates_Earthquake_Option"] = m_iCurrentPosition_Location_UnitedStates_Earthquake_Option;
                    dr["CurrentPosition_Location_UnitedStates_Earthquake_Detail"] = m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail;
                    dr["CurrentPosition_Location_UnitedStates_Earthquake_Activity"] = m_sCurrentPosition_Location_UnitedStates_Earthquake_Activity;
                    dr["CurrentPosition_Location_UnitedStates_FireOther_Detail"] = m_iCurrentPosition_Location_UnitedStates_FireOther_Detail;
                    dr["CurrentPosition_Location_UnitedStates_FireOther_Activity"] = m_sCurrentPosition_Location_UnitedStates_FireOther_Activity;

                    // Saving LaunchWhenWindowsStarts only records the flag in the file. This
                    // method does not call Program.Registry_Set_ApplicationStartup, so the code
                    // that changes the property must keep the registry entry in step.
                    dr["Application_LaunchWhenWindowsStarts"] = m_bApplication_LaunchWhenWindowsStarts;
                    dr["Application_CloseButtonMinimizesToTaskbarMode"] = m_bApplication_CloseButtonMinimizesToTaskbarMode;
                    dr["Application_PreserveScreenPositions"] = m_bApplication_PreserveScreenPositions;
                    dr["Application_FeatureEnabled_Locations_UnitedStates"] = m_bApplication_FeatureEnabled_Locations_UnitedStates;
                    dr["Application_StartupMode"] = m_iApplication_StartupMode;
                    dr["Application_ShowSplashScreenAtStartup"] = m_bApplication_ShowSplashScreenAtStartup;
                    dr["Application_TriggerAutoUpdateAtStartup"] = m_bApplication_TriggerAutoUpdateAtStartup;
                    dr["Application_UpdateInterval"] = m_iApplication_UpdateInterval;
                    dr["Application_Reports_MeasurementUnits"] = m_iApplication_Reports_MeasurementUnits;

                    dr["Retrieve_Global_Earthquake"] = m_bRetrieve_Global_Earthquake;
                    // Decimal fields go into Decimal columns unchanged, so a threshold such as 2.5
                    // is saved exactly.
                    dr["Retrieve_Global_Earthquake_MagnitudeMinimum"] = m_dRetrieve_Global_Earthquake_MagnitudeMinimum;
                    dr["Retrieve_Global_Tsunami"] = m_bRetrieve_Global_Tsunami;
                    dr["Retrieve_Global_Volcano"] = m_bRetrieve_Global_Volcano;
                    dr["Retrieve_Global_Tropical"] = m_bRetrieve_Global_Tropical;
                    dr["Retrieve_Global_Tropical_NorthAtlantic"] = m_bRetrieve_Global_Tropical_NorthAtlantic;
                    dr["Retrieve_Global_Tropical_EasternPacific"] = m_bRetrieve_Global_Tropical_EasternPacific;
                    dr["Retrieve_Global_Tropical_CentralPacific"] = m_bRetrieve_Global_Tropical_CentralPacific;
                    dr["Retrieve_Global_Tropical_WesternPacific"] = m_bRetrieve_Global_Tropical_WesternPacific;
                    dr["Retrieve_Global_Tropical_SouthPacific"] = m_bRetrieve_Global_Tropical_SouthPacific;
                    dr["Retrieve_Global_Tropical_IndianOcean"] = m_bRetrieve_Global_Tropical_IndianOcean;
                    dr["Retrieve_UnitedStates_SevereWeather"] = m_bRetrieve_UnitedStates_SevereWeather;
                    dr["Retrieve_UnitedStates_Volcano"] = m_bRetrieve_UnitedStates_Volcano;
                    dr["Retrieve_UnitedStates_Fire"] = m_bRetrieve_UnitedStates_Fire;
                    dr["Retrieve_UnitedStates_Landslide"] = m_bRetrieve_UnitedStates_Landslide;
                    dr["Retrieve_Locations_Global_Weather_CurrentConditions"] = m_bRetrieve_Locations_Global_Weather_CurrentConditions;
                    dr["Retrieve_Locations_Global_Weather_LocalForecast"] = m_bRetrieve_Locations_Global_Weather_LocalForecast;
                    dr["Retrieve_Locations_Global_Weather_Images"] = m_bRetrieve_Locations_Global_Weather_Images;
                    dr["Retrieve_Locations_Global_Earthquake"] = m_bRetrieve_Locations_Global_Earthquake;
                    dr["Retrieve_Locations_Global_Earthquake_MagnitudeMinimum"] = m_dRetrieve_Locations_Global_Earthquake_MagnitudeMinimum;
                    dr["Retrieve_Locations_Global_Earthquake_DistanceMaximum"] = m_iRetrieve_Locations_Global_Earthquake_DistanceMaximum;
                    dr["Retrieve_Locations_UnitedStates_Weather_Alerts"] = m_bRetrieve_Locations_UnitedStates_Weather_Alerts;
                    dr["Retrieve_Locations_UnitedStates_Weather_CurrentConditions"] = m_bRetrieve_Locations_UnitedStates_Weather_CurrentConditions;
                    dr["Retrieve_Locations_UnitedStates_Weather_LocalForecast"] = m_bRetrieve_Locations_UnitedStates_Weather_LocalForecast;
                    dr["Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source"] = m_iRetrieve_Locations_UnitedStates_Weather_LocalForecast_Source;
                    dr["Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion"] = m_bRetrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion;
                    dr["Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook"] = m_bRetrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook;
                    dr["Retrieve_Locations_UnitedStates_Weather_Images"] = m_bRetrieve_Locations_UnitedStates_Weather_Images;
                    dr["Retrieve_Locations_UnitedStates_Earthquake"] = m_bRetrieve_Locations_UnitedStates_Earthquake;
                    dr["Retrieve_Locations_UnitedStates_Earthquake_MagnitudeMinimum"] = m_dRetrieve_Locations_UnitedStates_Earthquake_MagnitudeMinimum;
                    dr["Retrieve_Locations_UnitedStates_Earthquake_DistanceMaximum"] = m_iRetrieve_Locations_UnitedStates_Earthquake_DistanceMaximum;
                    dr["Retrieve_Locations_UnitedStates_FireOther"] = m_bRetrieve_Locations_UnitedStates_FireOther;
                    dr["Retrieve_Locations_UnitedStates_FireOther_DistanceMaximum"] = m_iRetrieve_Locations_UnitedStates_FireOther_DistanceMaximum;
                    dr["Retrieve_Locations_UnitedStates_FireOther_IncidentReportAgeMaximum"] = m_iRetrieve_Locations_UnitedStates_FireOther_IncidentReportAgeMaximum;

                    dr["Notify_Visual_Enabled"] = m_bNotify_Visual_Enabled;
                    dr["Notify_Visual_ChangeTaskbarIconForAlerts"] = m_bNotify_Visual_ChangeTaskbarIconForAlerts;
                    dr["Notify_Visual_DisplayInformationWindow"] = m_bNotify_Visual_DisplayInformationWindow;
                    dr["Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary"] = m_iNotify_Visual_DisplayInformationWindow_PrimaryLocationSummary;
                    dr["Notify_Visual_DisplayNotificationWindow"] = m_bNotify_Visual_DisplayNotificationWindow;
                    dr["Notify_Visual_DisplayNotificationWindow_MaximumAlertsToDisplay"] = m_iNotify_Visual_DisplayNotificationWindow_MaximumAlertsToDisplay;
                    dr["Notify_Visual_DisplayNotificationWindow_HowLongToDisplay"] = m_iNotify_Visual_DisplayNotificationWindow_HowLongToDisplay;
                    dr["Notify_Visual_AutoSwitchToMostSignificantAlert"] = m_bNotify_Visual_AutoSwitchToMostSignificantAlert;
                    dr["Notify_Sound_Enabled"] = m_bNotify_Sound_Enabled;
                    dr["Notify_Sound_Earthquake_Enabled"] = m_bNotify_Sound_Earthquake_Enabled;
                    dr["Notify_Sound_Earthquake_File"] = m_sNotify_Sound_Earthquake_File;
                    dr["Notify_Sound_Earthquake_PlayFrequency"] = m_iNotify_Sound_Earthquake_PlayFrequency;
                    dr["Notify_Sound_Tsunami_Enabled"] = m_bNotify_Sound_Tsunami_Enabled;
                    dr["Notify_Sound_Tsunami_File"] = m_sNotify_Sound_Tsunami_File;
                    dr["Notify_Sound_Tsunami_PlayFrequency"] = m_iNotify_Sound_Tsunami_PlayFrequency;
                    dr["Notify_Sound_Volcano_Enabled"] = m_bNotify_Sound_Volcano_Enabled;
                    dr["Notify_Sound_Volcano_File"] = m_sNotify_Sound_Volcano_File;
                    dr["Notify_Sound_Volcano_PlayFrequency"] = m_iNotify_Sound_Volcano_PlayFrequency;
                    dr["Notify_Sound_Tornado_Enabled"] = m_bNotify_Sound_Tornado_Enabled;
                    dr["Notify_Sound_Tornado_File"] = m_sNotify_Sound_Tornado_File;
                    dr["Notify_Sound_Tornado_PlayFrequency"] = m_iNotify_Sound_Tornado_PlayFrequency;
                    dr["Notify_Sound_Weather_Enabled"] = m_bNotify_Sound_Weather_Enabled;
                    dr["Notify_Sound_Weather_File"] = m_sNotify_Sound_Weather_File;
                    dr["Notify_Sound_Weather_PlayFrequency"] = m_iNotify_Sound_Weather_PlayFrequency;
                    // The email and mobile sections are written in full even when their enabled
                    // flags are false. Turning a channel off therefore keeps its address and
                    // thresholds for later.
                    dr["Notify_Email_Enabled"] = m_bNotify_Email_Enabled;
                    dr["Notify_Email_Address"] = m_sNotify_Email_Address;
                    dr["Notify_Email_Global_Earthquake"] = m_bNotify_Email_Global_Earthquake;
                    dr["Notify_Email_Global_Earthquake_Minimum"] = m_dNotify_Email_Global_Earthquake_Minimum;
                    dr["Notify_Email_Global_Tsunami"] = m_bNotify_Email_Global_Tsunami;
                    dr["Notify_Email_Global_Tsunami_Minimum"] = m_iNotify_Email_Global_Tsunami_Minimum;
                    dr["Notify_Email_Global_Volcano"] = m_bNotify_Email_Global_Volcano;
                    dr["Notify_Email_Global_TropicalCyclone"] = m_bNotify_Email_Global_TropicalCyclone;
                    dr["Notify_Email_Global_TropicalCyclone_Minimum"] = m_iNotify_Email_Global_TropicalCyclone_Minimum;
                    dr["Notify_Email_UnitedStates_SevereWeather"] = m_bNotify_Email_UnitedStates_SevereWeather;
                    dr["Notify_Email_UnitedStates_SevereWeather_Minimum"] = m_iNotify_Email_UnitedStates_SevereWeather_Minimum;
                    dr["Notify_Email_UnitedStates_Volcano"] = m_bNotify_Email_UnitedStates_Volcano;
                    dr["Notify_Email_UnitedStates_Volcano_Minimum"] = m_iNotify_Email_UnitedStates_Volcano_Minimum;
                    dr["Notify_Email_UnitedStates_Landslide"] = m_bNotify_Email_UnitedStates_Landslide;
                    dr["Notify_Email_Locations_Earthquake"] = m_bNotify_Email_Locations_Earthquake;
                    dr["Notify_Email_Locations_Earthquake_Minimum"] = m_dNotify_Email_Locations_Earthquake_Minimum;
                    dr["Notify_Email_LocationsUS_Weather"] = m_bNotify_Email_LocationsUS_Weather;
                    dr["Notify_Email_LocationsUS_Weather_Minimum"] = m_iNotify_Email_LocationsUS_Weather_Minimum;
                    dr["Notify_Email_LocationsUS_FireOther"] = m_bNotify_Email_LocationsUS_FireOther;
                    dr["Notify_Email_LocationsUS_FireOther_Minimum"] = m_iNotify_Email_LocationsUS_FireOther_Minimum;
                    dr["Notify_Mobile_Enabled"] = m_bNotify_Mobile_Enabled;
                    dr["Notify_Mobile_Carrier"] = m_iNotify_Mobile_Carrier;
                    dr["Notify_Mobile_NumberAddress"] = m_sNotify_Mobile_NumberAddress;
                    dr["Notify_Mobile_SupportMMS"] = m_bNotify_Mobile_SupportMMS;
                    dr["Notify_Mobile_Global_Earthquake"] = m_bNotify_Mobile_Global_Earthquake;
                    dr["Notify_Mobile_Global_Earthquake_Minimum"] = m_dNotify_Mobile_Global_Earthquake_Minimum;
                    dr["Notify_Mobile_Global_Tsunami"] = m_bNotify_Mobile_Global_Tsunami;
                    dr["Notify_Mobile_UnitedStates_Volcano"] = m_bNotify_Mobile_UnitedStates_Volcano;
                    dr["Notify_Mobile_LocationsUS_Earthquake"] = m_bNotify_Mobile_LocationsUS_Earthquake;
                    dr["Notify_Mobile_LocationsUS_Earthquake_Minimum"] = m_dNotify_Mobile_LocationsUS_Earthquake_Minimum;
                    dr["Notify_Mobile_LocationsUS_Tornado"] = m_bNotify_Mobile_LocationsUS_Tornado;
                    dr["Notify_EmailMobile_SMTP_Server"] = m_sNotify_EmailMobile_SMTP_Server;
                    dr["Notify_EmailMobile_SMTP_Port"] = m_sNotify_EmailMobile_SMTP_Port;
                    dr["Notify_EmailMobile_SMTP_EnableSSL"] = m_bNotify_EmailMobile_SMTP_EnableSSL;
                    dr["Notify_EmailMobile_SMTP_UserName"] = m_sNotify_EmailMobile_SMTP_UserName;
                    dr["Notify_EmailMobile_SMTP_Password"] = m_sNotify_EmailMobile_SMTP_Password;

                    if (NewRecord)
                    {
                        // Only a new row is added. A reused row is already in the table.
                        m_dsUSER_SETTINGS.Tables["Settings"].Rows.Add(dr);
                    }

                    // WriteXml with only a file name writes the data without an inline schema.
                    // That is why LoadSettings has to rebuild the typed table before reading;
                    // otherwise the values would come back as strings.
                    m_dsUSER_SETTINGS.WriteXml(Program.g_sPath_EA_ApplicationData + "User_Settings.xml");
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("USER - SaveEverything: User_Settings", ex, false);
            }


            try
            {
                // The images folder is always emptied, even when saving is skipped below. The US
                // loop then writes back only the maps that are still available.
                Program.FileIO_DeleteFilesInFolder(Program.g_sPath_EA_ApplicationData_Images, "");
                if (!Program.g_bApplicationExit_RestoredBackupSettingsAndData)
                {
                    try
                    {
                        // Each table is cleared and refilled with exactly one row, which is the
                        // layout LoadData reads with Rows[0].
                        m_dsUSER_DATA.Tables["Application"].Rows.Clear();
                    }
                    catch
                    {
                    }

                    var dr = default(DataRow);
                    dr = m_dsUSER_DATA.Tables["Application"].NewRow();

                    // Enum fields are cast to short to match the Int16 column, and LoadData
                    // reverses this with a cast from short.
                    dr["Application_MostSignificant_AlertLevel"] = (short)m_iApplication_MostSignificant_AlertLevel;
                    dr["Application_ActiveAlerts_Count"] = m_iApplication_ActiveAlerts_Count;
                    dr["Application_LastUpdated_Text"] = m_sApplication_LastUpdated_Text;
                    dr["Application_LastUpdated_DateTimeStamp"] = m_dtApplication_LastUpdated_DateTimeStamp;
                    // The row is added before the next table is cleared. If a later table fails,
                    // this table already holds its new row in memory, but nothing has been written
                    // to disk yet.
                    m_dsUSER_DATA.Tables["Application"].Rows.Add(dr);

                    try
                    {
                        m_dsUSER_DATA.Tables["Global"].Rows.Clear();
                    }
                    catch
                    {
                    }

                    dr = null;
                    dr = m_dsUSER_DATA.Tables["Global"].NewRow();

                    // Each hazard's level is cast to short, and its count and text are stored as
                    // they are. A count above 32767 throws here, before the Global row is added.
                    dr["Data_Global_Earthquake_AlertLevel"] = (short)m_iData_Global_Earthquake_AlertLevel;
                    dr["Data_Global_Earthquake_Count"] = m_iData_Global_Earthquake_Count;
                    dr["Data_Global_Earthquake"] = m_sData_Global_Earthquake;
                    dr["Data_Global_Tsunami_AlertLevel"] = (short)m_iData_Global_Tsunami_AlertLevel;
                    dr["Data_Global_Tsunami_Count"] = m_iData_Global_Tsunami_Count;
                    dr["Data_Global_Tsunami"] = m_sData_Global_Tsunami;
                    dr["Data_Global_Volcano_AlertLevel"] = (short)m_iData_Global_Volcano_AlertLevel;
                    dr["Data_Global_Volcano_Count"] = m_iData_Global_Volcano_Count;
                    dr["Data_Global_Volcano"] = m_sData_Global_Volcano;
                    dr["Data_Global_Tropical_Cyclone_AlertLevel"] = (short)m_iData_Global_Tropical_Cyclone_AlertLevel;
                    dr["Data_Global_Tropical_Cyclone_Count"] = m_iData_Global_Tropical_Cyclone_Count;
                    dr["Data_Global_Tropical_Cyclone"] = m_sData_Global_Tropical_Cyclone;
                    dr["Data_Global_Tropical_WeatherOutlook"] = m_sData_Global_Tropical_WeatherOutlook;
                    m_dsUSER_DATA.Tables["Global"].Rows.Add(dr);

                    try
                    {
                        m_dsUSER_DATA.Tables["UnitedStates"].Rows.Clear();
                    }
                    catch
                    {
                    }

                    dr = null;
                    dr = m_dsUSER_DATA.Tables["UnitedStates"].NewRow();

                    dr["Data_UnitedStates_SevereWeather_AlertLevel"] = (short)m_iData_UnitedStates_SevereWeather_AlertLevel;
                    dr["Data_UnitedStates_SevereWeather_Count"] = m_iData_UnitedStates_SevereWeather_Count;
                    dr["Data_UnitedStates_SevereWeather_Watch"] = m_sData_UnitedStates_SevereWeather_Watch;
                    dr["Data_UnitedStates_SevereWeather_StormReport"] = m_sData_UnitedStates_SevereWeather_StormReport;
                    dr["Data_UnitedStates_SevereWeather_Outlook"] = m_sData_UnitedStates_SevereWeather_Outlook;
                    dr["Data_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp"] = m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp;
                    dr["Data_UnitedStates_SevereWeather_SPC_Outlook_Day2_Maps_TimeStamp"] = m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day2_Maps_TimeStamp;
                    dr["Data_UnitedStates_SevereWeather_SPC_Outlook_Day3_Maps_TimeStamp"] = m_sData_UnitedStates_SevereWeather_SPC_Outlook_Day3_Maps_TimeStamp;

                    dr["Data_UnitedStates_Volcano_AlertLevel"] = (short)m_iData_UnitedStates_Volcano_AlertLevel;
                    dr["Data_UnitedStates_Volcano_Count"] = m_iData_UnitedStates_Volcano_Count;
                    dr["Data_UnitedStates_Volcano"] = m_sData_UnitedStates_Volcano;

                    dr["Data_UnitedStates_Fire_NIFC_Overview"] = m_sData_UnitedStates_Fire_NIFC_Overview;
                    dr["Data_UnitedStates_Fire_USFS_OverviewMap_DateStamp"] = m_sData_UnitedStates_Fire_USFS_OverviewMap_DateStamp;
                    dr["Data_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp"] = m_sData_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp;
                    dr["Data_UnitedStates_Fire_SPC_WeatherOutlook"] = m_sData_UnitedStates_Fire_SPC_WeatherOutlook;

                    dr["Data_UnitedStates_Landslide_AlertLevel"] = (short)m_iData_UnitedStates_Landslide_AlertLevel;
                    dr["Data_UnitedStates_Landslide_Count"] = m_iData_UnitedStates_Landslide_Count;
                    dr["Data_UnitedStates_Landslide"] = m_sData_UnitedStates_Landslide;

                    dr["Data_UnitedStates_NWS_AlertNamesAlertColors"] = m_sData_UnitedStates_NWS_AlertNamesAlertColors;

                    m_dsUSER_DATA.Tables["UnitedStates"].Rows.Add(dr);

                    string lID = "";

                    // The location tables are cleared only when they have rows, and then rebuilt
                    // from the current lists.
                    if (m_dsUSER_DATA.Tables["Location_Global"].Rows.Count > 0)
                    {
                        m_dsUSER_DATA.Tables["Location_Global"].Rows.Clear();
                    }

                    // As in LoadData, i runs from 1. Rows are written in list order, and each row
                    // also carries the location's own LocationPosition.
                    for (int i = 1; i <= Locations_Global.Count; i++)
                    {
                        var lo= Locations_Global[i - 1];

                        dr = null;
                        lID = lo.LocationID;
                        dr = m_dsUSER_DATA.Tables["Location_Global"].NewRow();

                        // The object's own position is saved, so LoadData restores it from this
                        // column rather than from row order. Row order only decides the list order
                        // on reload.
                        dr["LocationPosition"] = lo.LocationPosition;
                        dr["LocationName"] = lo.LocationName;
                        dr["PlaceName"] = lo.PlaceName;
                        dr["CountryName"] = lo.CountryName;
                        dr["TimeZone"] = lo.TimeZone;
                        dr["Latitude"] = lo.Latitude;
                        dr["Longitude"] = lo.Longitude;
                        dr["Elevation"] = lo.Elevation;
                        dr["LocationID"] = lo.LocationID;
                        // IsNight is saved as a Boolean. A row where it cannot be read back loads
                        // with IsNight false.
                        dr["IsNight"] = lo.IsNight;

                        dr["Data_Weather_WeatherUnderground_URL"] = lo.Data_Weather_WeatherUnderground_URL;
                        dr["Data_Weather_CurrentConditions"] = lo.Data_Weather_CurrentConditions;
                        dr["Data_Weather_Forecast"] = lo.Data_Weather_Forecast;
                        dr["Data_Weather_Forecast_Summary_Days"] = lo.Data_Weather_Forecast_Summary_Days;
                        dr["Data_Weather_Forecast_Summary_IconFilenames"] = lo.Data_Weather_Forecast_Summary_IconFilenames;
                        dr["Data_Weather_Forecast_Summary_ForecastBites"] = lo.Data_Weather_Forecast_Summary_ForecastBites;
                        dr["Data_Weather_Forecast_Summary_HighLowTemps"] = lo.Data_Weather_Forecast_Summary_HighLowTemps;

                        // The location's earthquake level and count go into Int16 columns, so
                        // their values must lie within -32768..32767 for the save to succeed.
                        dr["Data_Earthquake_AlertLevel"] = lo.Data_Earthquake_AlertLevel;
                        dr["Data_Earthquake_Count"] = lo.Data_Earthquake_Count;
                        dr["Data_Earthquake"] = lo.Data_Earthquake;

                        m_dsUSER_DATA.Tables["Location_Global"].Rows.Add(dr);
                    }

                    if (m_dsUSER_DATA.Tables["Location_UnitedStates"].Rows.Count > 0)
                    {
                        m_dsUSER_DATA.Tables["Location_UnitedStates"].Rows.Clear();
                    }

                    for (int i = 1; i <= Locations_UnitedStates.Count; i++)
                    {
                        var lo = Locations_UnitedStates[i - 1];

                        dr = null;
                        // The map file name is built from the zone code, FIPS code, latitude and
                        // longitude. For example, "ABC1", "001", "40.1" and "-75.2" give
                        // "MAPABC100140.1-75.2.png".
                        lID = lo.WeatherZoneCode + lo.LocalityFIPS + lo.Latitude + lo.Longitude;
                        dr = m_dsUSER_DATA.Tables["Location_UnitedStates"].NewRow();

                        dr["LocationPosition"] = lo.LocationPosition;
                        dr["LocationName"] = lo.LocationName;
                        dr["PlaceName"] = lo.PlaceName;
                        dr["LocalityFIPS"] = lo.LocalityFIPS;
                        dr["LocalityName"] = lo.LocalityName;
                        dr["StateCode"] = lo.StateCode;
                        dr["StateName"] = lo.StateName;
                        dr["TimeZone"] = lo.TimeZone;
                        dr["Latitude"] = lo.Latitude;
                        dr["Longitude"] = lo.Longitude;
                        dr["Elevation"] = lo.Elevation;
                        dr["WeatherOfficeCode"] = lo.WeatherOfficeCode;
                        dr["WeatherOfficeLocation"] = lo.WeatherOfficeLocation;
                        dr["WeatherZoneCode"] = lo.WeatherZoneCode;
                        dr["WeatherZoneName"] = lo.WeatherZoneName;
                        dr["RadarStationCode"] = lo.RadarStationCode;
                        dr["RadarStationLocation"] = lo.RadarStationLocation;
                        dr["IsNight"] = lo.IsNight;

                        // US rows also carry the weather alert level, count and text, which global
                        // rows do not have.
                        dr["Data_Weather_AlertLevel"] = lo.Data_Weather_AlertLevel;
                        dr["Data_Weather_Count"] = lo.Data_Weather_Count;
                        dr["Data_Weather_Alert"] = lo.Data_Weather_Alert;
                        dr["Data_Weather_WeatherUnderground_URL"] = lo.Data_Weather_WeatherUnderground_URL;
                        dr["Data_Weather_CurrentConditions"] = lo.Data_Weather_CurrentConditions;
                        dr["Data_Weather_Forecast"] = lo.Data_Weather_Forecast;
                        dr["Data_Weather_Forecast_Summary_Days"] = lo.Data_Weather_Forecast_Summary_Days;
                        dr["Data_Weather_Forecast_Summary_IconFilenames"] = lo.Data_Weather_Forecast_Summary_IconFilenames;
                        dr["Data_Weather_Forecast_Summary_ForecastBites"] = lo.Data_Weather_Forecast_Summary_ForecastBites;
                        dr["Data_Weather_Forecast_Summary_HighLowTemps"] = lo.Data_Weather_Forecast_Summary_HighLowTemps;
                        dr["Data_Weather_Forecast_AreaForecastDiscussion"] = lo.Data_Weather_Forecast_AreaForecastDiscussion;
                        dr["Data_Weather_Forecast_HazardousWeatherOutlook"] = lo.Data_Weather_Forecast_HazardousWeatherOutlook;
                        dr["Data_Weather_AlertsMap_ImageAvailable"] = lo.Data_Weather_AlertsMap_ImageAvailable;
                        // The file name is reset on every save, and an empty name means no map.
                        // LoadData reads the image only when the flag is true.
                        if (lo.Data_Weather_AlertsMap_ImageAvailable)
                        {
                            // The name is set on the location object as well as in the row, so the
                            // image written below and the name LoadData reads back are the same.
                            lo.Data_Weather_AlertsMap_ImageFile = "MAP" + lID + ".png";
                        }
                        else
                        {
                            // An unavailable map gets an empty file name. A later LoadData finds
                            // the flag false and never looks for the file.
                            lo.Data_Weather_AlertsMap_ImageFile = "";
                        }

                        dr["Data_Weather_AlertsMap_ImageFile"] = lo.Data_Weather_AlertsMap_ImageFile;
                        dr["Data_Weather_AlertsMap_ImageLegend"] = lo.Data_Weather_AlertsMap_ImageLegend;

                        dr["Data_Earthquake_AlertLevel"] = lo.Data_Earthquake_AlertLevel;
                        dr["Data_Earthquake_Count"] = lo.Data_Earthquake_Count;
                        dr["Data_Earthquake"] = lo.Data_Earthquake;

                        dr["Data_FireOther_AlertLevel"] = lo.Data_FireOther_AlertLevel;
                        dr["Data_FireOther_Count"] = lo.Data_FireOther_Count;
                        dr["Data_FireOther"] = lo.Data_FireOther;

                        m_dsUSER_DATA.Tables["Location_UnitedStates"].Rows.Add(dr);

                        // The row is added before the image is written, so a failed image write
                        // throws into the outer catch after that row has been stored in the table.
                        if (lo.Data_Weather_AlertsMap_ImageAvailable)
                        {
                            Program.WriteToFile_Image(Program.g_sPath_EA_ApplicationData_Images + lo.Data_Weather_AlertsMap_ImageFile, lo.Data_Weather_AlertsMap_Image);
                        }
                    }

                    // The old file is deleted only after all tables are built, so an earlier
                    // failure leaves it in place. A failed WriteXml is reported.
                    Program.FileIO_DeleteFileIfExists(Program.g_sPath_EA_ApplicationData + "User_Data.xml");

                    try
                    {
                        // One WriteXml call writes all five tables into one file, which LoadData
                        // reads back using the same five table structures.
                        m_dsUSER_DATA.WriteXml(Program.g_sPath_EA_ApplicationData + "User_Data.xml");
                    }
                    catch (Exception ex)
                    {
                        Program.HandleTheError("USER - SaveEverything: User_Data", ex, false);
                    }
                }
            }

            catch (Exception ex)
            {
                // This catches any failure while the data tables are being built. The old file is
                // deleted only after the tables are built, so such a failure leaves User_Data.xml
                // untouched, but the images folder has already been emptied.
                Program.HandleTheError("USER - SaveEverything: User_Data", ex, false);
            }
        }

        /// <summary>
        /// The column types here set the casts used in LoadSettings: Int16 to short, Boolean to
        /// bool, Decimal to decimal. Changing a type means changing the matching cast as well.
        /// </summary>
        private static void CreateTableStructure_UserSettings()
        {
            try
            {
                // The table name Settings is the key that LoadSettings and SaveEverything look up,
                // and it is also the element name used for the row in the XML file.
                var tbl = new DataTable("Settings");
                // Column names must match the strings used in LoadSettings and SaveEverything
                // exactly. A misspelled name makes the lookup on either side throw.
                tbl.Columns.Add(new DataColumn("CurrentPosition_Main", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Screen_Global", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Screen_UnitedStates", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Screen_Location_Global", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Screen_Location_UnitedStates", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Screen_Settings", Type.GetType("System.Int16")));
                // The three location position columns are declared early. Element order in the XML
                // follows column order, but reads and writes look columns up by name, so this
                // order does not affect loading.
                tbl.Columns.Add(new DataColumn("CurrentPosition_Location_Group", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Location_Global_Index", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Location_UnitedStates_Index", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Global_Earthquake_Option", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Global_Earthquake_Detail", Type.GetType("System.Int16")));
                // In this block the Activity positions are the String columns. All the other
                // positions are Int16.
                tbl.Columns.Add(new DataColumn("CurrentPosition_Global_Earthquake_Activity", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Global_Tsunami_Detail", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Global_Tsunami_Activity", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Global_Volcano_Detail", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Global_Volcano_Activity", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Global_Tropical_Screen", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Global_Tropical_WeatherOutlook_Option", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Global_Tropical_WeatherOutlook_Detail", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Global_Tropical_Cyclone_Detail", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Global_Tropical_Cyclone_Activity", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_UnitedStates_SevereWeather_Option", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_UnitedStates_SevereWeather_Detail", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_UnitedStates_SevereWeather_Activity", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_UnitedStates_Volcano_Detail", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_UnitedStates_Volcano_Activity", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_UnitedStates_Fire_Option", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_UnitedStates_Fire_Detail", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_UnitedStates_Fire_Activity", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_UnitedStates_Landslide_Detail", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_UnitedStates_Landslide_Activity", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Location_Global_Weather_Detail", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Location_Global_Earthquake_Option", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Location_Global_Earthquake_Detail", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Location_Global_Earthquake_Activity", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Location_UnitedStates_Weather_Detail", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Location_UnitedStates_Weather_Activity", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Location_UnitedStates_Earthquake_Option", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Location_UnitedStates_Earthquake_Detail", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Location_UnitedStates_Earthquake_Activity", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Location_UnitedStates_FireOther_Detail", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("CurrentPosition_Location_UnitedStates_FireOther_Activity", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Application_LaunchWhenWindowsStarts", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Application_CloseButtonMinimizesToTaskbarMode", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Application_PreserveScreenPositions", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Application_FeatureEnabled_Locations_UnitedStates", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Application_StartupMode", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Application_ShowSplashScreenAtStartup", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Application_TriggerAutoUpdateAtStartup", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Application_UpdateInterval", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Application_Reports_MeasurementUnits", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Retrieve_Global_Earthquake", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Global_Earthquake_MagnitudeMinimum", Type.GetType("System.Decimal")));
                tbl.Columns.Add(new DataColumn("Retrieve_Global_Tsunami", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Global_Volcano", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Global_Tropical", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Global_Tropical_NorthAtlantic", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Global_Tropical_EasternPacific", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Global_Tropical_CentralPacific", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Global_Tropical_WesternPacific", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Global_Tropical_SouthPacific", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Global_Tropical_IndianOcean", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_UnitedStates_SevereWeather", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_UnitedStates_Volcano", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_UnitedStates_Fire", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_UnitedStates_Landslide", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_Global_Weather_CurrentConditions", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_Global_Weather_LocalForecast", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_Global_Weather_Images", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_Global_Earthquake", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_Global_Earthquake_MagnitudeMinimum", Type.GetType("System.Decimal")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_Global_Earthquake_DistanceMaximum", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_UnitedStates_Weather_Alerts", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_UnitedStates_Weather_CurrentConditions", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_UnitedStates_Weather_LocalForecast", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_UnitedStates_Weather_Images", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_UnitedStates_Earthquake", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_UnitedStates_Earthquake_MagnitudeMinimum", Type.GetType("System.Decimal")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_UnitedStates_Earthquake_DistanceMaximum", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_UnitedStates_FireOther", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_UnitedStates_FireOther_DistanceMaximum", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Retrieve_Locations_UnitedStates_FireOther_IncidentReportAgeMaximum", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Notify_Visual_Enabled", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Visual_ChangeTaskbarIconForAlerts", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Visual_DisplayInformationWindow", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Notify_Visual_DisplayNotificationWindow", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Visual_DisplayNotificationWindow_MaximumAlertsToDisplay", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Notify_Visual_DisplayNotificationWindow_HowLongToDisplay", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Notify_Visual_AutoSwitchToMostSignificantAlert", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Sound_Enabled", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Sound_Earthquake_Enabled", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Sound_Earthquake_File", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Notify_Sound_Earthquake_PlayFrequency", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Notify_Sound_Tsunami_Enabled", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Sound_Tsunami_File", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Notify_Sound_Tsunami_PlayFrequency", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Notify_Sound_Volcano_Enabled", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Sound_Volcano_File", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Notify_Sound_Volcano_PlayFrequency", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Notify_Sound_Tornado_Enabled", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Sound_Tornado_File", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Notify_Sound_Tornado_PlayFrequency", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Notify_Sound_Weather_Enabled", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Sound_Weather_File", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Notify_Sound_Weather_PlayFrequency", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Notify_Email_Enabled", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Email_Address", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Notify_Email_Global_Earthquake", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Email_Global_Earthquake_Minimum", Type.GetType("System.Decimal")));
                tbl.Columns.Add(new DataColumn("Notify_Email_Global_Tsunami", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Email_Global_Tsunami_Minimum", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Notify_Email_Global_Volcano", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Email_Global_TropicalCyclone", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Email_Global_TropicalCyclone_Minimum", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Notify_Email_UnitedStates_SevereWeather", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Email_UnitedStates_SevereWeather_Minimum", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Notify_Email_UnitedStates_Volcano", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Email_UnitedStates_Volcano_Minimum", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Notify_Email_UnitedStates_Landslide", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Email_Locations_Earthquake", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Email_Locations_Earthquake_Minimum", Type.GetType("System.Decimal")));
                tbl.Columns.Add(new DataColumn("Notify_Email_LocationsUS_Weather", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Email_LocationsUS_Weather_Minimum", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Notify_Email_LocationsUS_FireOther", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Email_LocationsUS_FireOther_Minimum", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Notify_Mobile_Enabled", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Mobile_Carrier", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Notify_Mobile_NumberAddress", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Notify_Mobile_SupportMMS", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Mobile_Global_Earthquake", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Mobile_Global_Earthquake_Minimum", Type.GetType("System.Decimal")));
                tbl.Columns.Add(new DataColumn("Notify_Mobile_Global_Tsunami", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Mobile_UnitedStates_Volcano", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Mobile_LocationsUS_Earthquake", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_Mobile_LocationsUS_Earthquake_Minimum", Type.GetType("System.Decimal")));
                tbl.Columns.Add(new DataColumn("Notify_Mobile_LocationsUS_Tornado", Type.GetType("System.Boolean")));
                // The SMTP settings close the table. The port column is String, matching the
                // string field, so a saved "25" needs no conversion on either side.
                tbl.Columns.Add(new DataColumn("Notify_EmailMobile_SMTP_Server", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Notify_EmailMobile_SMTP_Port", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Notify_EmailMobile_SMTP_EnableSSL", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Notify_EmailMobile_SMTP_UserName", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Notify_EmailMobile_SMTP_Password", Type.GetType("System.String")));
                // LoadSettings builds a fresh DataSet before each call, so a table named Settings
                // is never already present when this adds one.
                m_dsUSER_SETTINGS.Tables.Add(tbl);
            }
            catch (Exception ex)
            {
                Program.HandleTheError("USER - CreateTableStructure_UserSettings", ex, false);
            }
        }

        /// <summary>
        /// Defines the Application section of User_Data.xml: one row of summary values that
        /// LoadData reads inside a single try.
        /// </summary>
        private static void CreateTableStructure_UserData_Application()
        {
            try
            {
                var tbl = new DataTable("Application");
                tbl.Columns.Add(new DataColumn("Application_MostSignificant_AlertLevel", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Application_ActiveAlerts_Count", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Application_LastUpdated_Text", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Application_LastUpdated_DateTimeStamp", Type.GetType("System.DateTime")));
                m_dsUSER_DATA.Tables.Add(tbl);
            }
            catch (Exception ex)
            {
                Program.HandleTheError("USER - CreateTableStructure_UserData_Application", ex, false);
            }
        }

        /// <summary>
        /// Defines the Global section: four hazards in one row, each with an Int16 level and count
        /// and a String body, plus the tropical weather outlook text.
        /// </summary>
        private static void CreateTableStructure_UserData_Global()
        {
            try
            {
                var tbl = new DataTable("Global");
                tbl.Columns.Add(new DataColumn("Data_Global_Earthquake_AlertLevel", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_Global_Earthquake_Count", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_Global_Earthquake", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Global_Tsunami_AlertLevel", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_Global_Tsunami_Count", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_Global_Tsunami", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Global_Volcano_AlertLevel", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_Global_Volcano_Count", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_Global_Volcano", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Global_Tropical_Cyclone_AlertLevel", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_Global_Tropical_Cyclone_Count", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_Global_Tropical_Cyclone", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Global_Tropical_WeatherOutlook", Type.GetType("System.String")));
                m_dsUSER_DATA.Tables.Add(tbl);
            }
            catch (Exception ex)
            {
                Program.HandleTheError("USER - CreateTableStructure_UserData_Global", ex, false);
            }
        }

        /// <summary>
        /// Defines the UnitedStates section: one row of severe weather, volcano, fire and landslide
        /// values, plus the alert names and colours string.
        /// </summary>
        private static void CreateTableStructure_UserData_UnitedStates()
        {
            try
            {
                var tbl = new DataTable("UnitedStates");
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_SevereWeather_AlertLevel", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_SevereWeather_Count", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_SevereWeather_Watch", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_SevereWeather_StormReport", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_SevereWeather_Outlook", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_SevereWeather_SPC_Outlook_Day2_Maps_TimeStamp", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_SevereWeather_SPC_Outlook_Day3_Maps_TimeStamp", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_Volcano_AlertLevel", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_Volcano_Count", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_Volcano", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_Fire_NIFC_Overview", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_Fire_USFS_OverviewMap_DateStamp", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_Fire_SPC_WeatherOutlook", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_Landslide_AlertLevel", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_Landslide_Count", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_Landslide", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_UnitedStates_NWS_AlertNamesAlertColors", Type.GetType("System.String")));
                m_dsUSER_DATA.Tables.Add(tbl);
            }
            catch (Exception ex)
            {
                Program.HandleTheError("USER - CreateTableStructure_UserData_UnitedStates", ex, false);
            }
        }

        /// <summary>
        /// Defines one row per global location, rebuilt from Locations_Global on each save.
        /// </summary>
        private static void CreateTableStructure_UserData_Locations_Global()
        {
            try
            {
                var tbl = new DataTable("Location_Global");
                // An Int16 column, so a location position above 32767 cannot be saved.
                tbl.Columns.Add(new DataColumn("LocationPosition", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("LocationName", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("PlaceName", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("CountryName", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("TimeZone", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Latitude", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Longitude", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Elevation", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("LocationID", Type.GetType("System.String")));
                // Read only as a fallback ID for older files. SaveEverything never fills it.
                tbl.Columns.Add(new DataColumn("WeatherStationID", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("IsNight", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Data_Weather_WeatherUnderground_URL", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Weather_CurrentConditions", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Weather_Forecast", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Weather_Forecast_Summary_Days", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Weather_Forecast_Summary_IconFilenames", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Weather_Forecast_Summary_ForecastBites", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Weather_Forecast_Summary_HighLowTemps", Type.GetType("System.String")));
                // Global rows have earthquake columns but no weather alert or FireOther columns;
                // only the US table has those.
                tbl.Columns.Add(new DataColumn("Data_Earthquake_AlertLevel", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_Earthquake_Count", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_Earthquake", Type.GetType("System.String")));
                m_dsUSER_DATA.Tables.Add(tbl);
            }
            catch (Exception ex)
            {
                Program.HandleTheError("USER - CreateTableStructure_UserData_Locations_Global", ex, false);
            }
        }

        /// <summary>
        /// Defines one row per US location, with the locality, state, weather office, zone and
        /// radar columns that the global table lacks.
        /// </summary>
        private static void CreateTableStructure_UserData_Locations_UnitedStates()
        {
            try
            {
                var tbl = new DataTable("Location_UnitedStates");
                tbl.Columns.Add(new DataColumn("LocationPosition", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("LocationName", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("PlaceName", Type.GetType("System.String")));
                // LocalityFIPS is a String column, so a code with leading zeros keeps them. It is
                // also part of the map image file name that SaveEverything builds.
                tbl.Columns.Add(new DataColumn("LocalityFIPS", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("LocalityName", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("StateCode", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("StateName", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("TimeZone", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Latitude", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Longitude", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Elevation", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("WeatherOfficeCode", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("WeatherOfficeLocation", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("WeatherZoneCode", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("WeatherZoneName", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("RadarStationCode", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("RadarStationLocation", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("IsNight", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Data_Weather_AlertLevel", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_Weather_Count", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_Weather_Alert", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Weather_WeatherUnderground_URL", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Weather_CurrentConditions", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Weather_Forecast", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Weather_Forecast_Summary_Days", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Weather_Forecast_Summary_IconFilenames", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Weather_Forecast_Summary_ForecastBites", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Weather_Forecast_Summary_HighLowTemps", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Weather_Forecast_AreaForecastDiscussion", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Weather_Forecast_HazardousWeatherOutlook", Type.GetType("System.String")));
                // Controls whether LoadData tries to load the map image named in the next column.
                tbl.Columns.Add(new DataColumn("Data_Weather_AlertsMap_ImageAvailable", Type.GetType("System.Boolean")));
                tbl.Columns.Add(new DataColumn("Data_Weather_AlertsMap_ImageFile", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Weather_AlertsMap_ImageLegend", Type.GetType("System.String")));
                tbl.Columns.Add(new DataColumn("Data_Earthquake_AlertLevel", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_Earthquake_Count", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_Earthquake", Type.GetType("System.String")));
                // The FireOther columns exist only in this table.
                tbl.Columns.Add(new DataColumn("Data_FireOther_AlertLevel", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_FireOther_Count", Type.GetType("System.Int16")));
                tbl.Columns.Add(new DataColumn("Data_FireOther", Type.GetType("System.String")));
                m_dsUSER_DATA.Tables.Add(tbl);
            }
            catch (Exception ex)
            {
                Program.HandleTheError("USER - CreateTableStructure_UserData_Locations_UnitedStates", ex, false);
            }
        }

    }
}
