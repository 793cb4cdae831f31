/*
 * Hosts the program's entry point and a shared set of static helpers for a desktop alert
 * application. Main checks for a second instance, fills the static path fields for the program
 * folder and the per-user data folder, swaps in a pending update helper, prepares folders, opens
 * the password-protected Jet database, loads user settings and message history, and then runs the
 * main form. ApplicationExit reverses this: it clears generated viewer files, closes the database
 * and, when asked, starts the update helper. The remaining helpers cover substring and casing
 * utilities, file and image I/O, embedded resources, sound, SMTP mail, great-circle distance, and
 * launching an external globe viewer with generated KML. Most helpers catch their own exceptions,
 * report them through HandleTheError, and return an empty string, null, zero or false instead of
 * throwing. The path fields stay empty until Main fills them, so every helper that builds a path
 * from them depends on Main having run first.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace EarthAlerts
{
    internal static partial class Program
    {
        #region "Windows API functions"

            /// <summary>
            /// Win32 call used by FlushMemory. Passing -1 for both sizes asks the system to trim
            /// the process working set as far as it can.
            /// </summary>
            [DllImport("kernel32.dll")]
            private static extern int SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);

            /// <summary>
            /// Win32 call used by Window_BringToFront. It reorders, moves and sizes a window in one
            /// step.
            /// </summary>
            [DllImport("user32")]
            private static extern int SetWindowPos(IntPtr hwnd, int hWndInsertAfter, int x, int y, int cx, int cy, int wFlags);

            /// <summary>
            /// Win32 multimedia call kept as a fallback in PlaySoundFile. The flags passed there
            /// name a file as the source and request asynchronous playback.
            /// </summary>
            [DllImport("winmm.dll", EntryPoint = "PlaySound", CharSet = CharSet.Auto)]
            private static extern int PlaySound(string name, int hmod, int flags);

        #endregion

        #region "Enumeration"

            public enum enumAppMode
            {
                Window,
                Taskbar
            }

            /// <summary>
            /// HandleTheError compares against Updating before it toggles AutoUpdate.
            /// </summary>
            public enum enumStatus_CurrentMode
            {
                Disabled,
                Initializing,
                Idle,
                Updating,
                Update_Stopped,
                Update_ConnectionProblem,
                UpdateFinishing
            }

            public enum enumApplication_AutoUpdate
            {
                Off,
                On
            }

            public enum enumStatus_InternetConnection
            {
                Checking,
                Online,
                Offline
            }

            public enum enumAlertGrouping
            {
                Overview_Global,
                Overview_UnitedStates,
                Locations_Global,
                Locations_UnitedStates
            }

            public enum enumCurrentScreen
            {
                Unassigned,
                Global_Earthquake,
                Global_Tsunami,
                Global_Volcano,
                Global_TropicalCyclone,
                UnitedStates_SevereWeather,
                UnitedStates_Volcano,
                UnitedStates_Fire,
                UnitedStates_Landslide,
                Location_Global_Weather,
                Location_Global_Earthquake,
                Location_UnitedStates_Weather,
                Location_UnitedStates_Earthquake,
                Location_UnitedStates_FireOther,
                Settings,
                About,
                Donate
            }

            /// <summary>
            /// USER.Application_Reports_MeasurementUnits: 0 = mixed, 1 = Metric, 2 = English (US).
            /// </summary>
            public static class enumUnits_Measurement
            {
                public const int Metric = 1;
            }

            /// <summary>
            /// ApplicationExit passes the integer value of this enum to UpdateHelper.exe as its
            /// argument, so reordering the members changes what the helper receives.
            /// </summary>
            public enum enumApplication_UpdateType
            {
                None,
                FullInstallation,
                ApplicationFilesOnly,
                DatabaseFileOnly,
                ApplicationAndDatabaseFiles
            }

            public enum enumStatus_LastUpdate
            {
                Good,
                Fair,
                Poor
            }

            /// <summary>
            /// The values rise in the listed order. When levels are compared as integers, Yellow,
            /// Orange and Red therefore rank above every magnitude band.
            /// </summary>
            public enum enumAlertLevel_Earthquake
            {
                None = 0,
                Info = 1,
                Alert_Mag4Plus = 2,
                Alert_Mag5Plus = 3,
                Alert_Mag6Plus = 4,
                Alert_Mag7Plus = 5,
                Alert_Mag8Plus = 6,
                Yellow = 7,
                Orange = 8,
                Red = 9
            }

            public enum enumAlertLevel_Tsunami
            {
                None = 0,
                Alert_InformationStatement = 1,
                Alert_Advisory = 2,
                Alert_Watch = 3,
                Alert_Warning = 4,
                Alert_Ongoing = 5,
                /// <summary>
                /// NONE is an alias of None with the same value, 0. Turning 0 back into a name may
                /// give either spelling.
                /// </summary>
                NONE = None
            }

            public enum enumAlertLevel_Volcano_Global
            {
                None = 0,
                Info = 1,
                Alert_NewActivity = 2
            }

            public enum enumAlertLevel_Volcano_UnitedStates
            {
                None = 0,
                Info = 1,
                Alert_AdvisoryYellow = 2,
                Alert_WatchOrange = 3,
                Alert_WarningRed = 4
            }

            public enum enumAlertLevel_TropicalCyclone
            {
                None = 0,
                Alert_TropicalDepression = 1,
                Alert_TropicalStorm = 2,
                Alert_CycloneCategory1 = 3,
                Alert_CycloneCategory2 = 4,
                Alert_CycloneCategory3 = 5,
                Alert_CycloneCategory4 = 6,
                Alert_CycloneCategory5 = 7
            }

            public enum enumAlertLevel_Fire_Other
            {
                None = 0,
                Info = 1,
                Alert_NewIncident_Class_B_D = 2,
                Alert_NewIncident_ClassesA = 3
            }

            public enum enumAlertLevel_Landslide
            {
                None = 0,
                Alert = 1,
                /// <summary>
                /// NONE is an alias of None with the value 0, so converting 0 back to a name may
                /// give either spelling.
                /// </summary>
                NONE = None
            }

            /// <summary>
            /// The numbers are the levels UPDATER stores in Data_Weather_AlertLevel (UPDATER.WeatherAlerts.cs);
            /// the names are matched by substring, so they must stay as they are.
            /// </summary>
            public enum enumAlertLevel_NationalWeatherService
            {
                None = 0,
                Alert_Weather_Statement = 1,
                Alert_Weather_Advisory = 2,
                Alert_Weather_Severe = 3,
                Alert_Weather_Watch = 4,
                Alert_Weather_ShortTermForecast = 5,
                Alert_Weather_Warning = 6,
                Alert_Flood_Other = 7,
                Alert_Flood_Warning = 8,
                Alert_TropicalStorm_Other = 9,
                Alert_TropicalStorm_Warning = 10,
                Alert_Hurricane_Other = 11,
                Alert_Hurricane_Warning = 12,
                Alert_Tornado_Other = 13,
                Alert_Tornado_Warning = 14,
                Alert_Fire_Other = 15,
                Alert_Fire_Warning = 16,
                Alert_Volcano_Other = 17,
                Alert_Volcano_Warning = 18,
                Alert_Tsunami_Other = 19,
                Alert_Tsunami_WarningWatch = 20,
                Alert_Earthquake_Other = 21,
                Alert_Earthquake_Warning = 22,
                Alert_Emergency = 23
            }

            public enum enumAlertLevel_SevereWeatherWatch
            {
                None = 0,
                Alert_Tornado = 1,
                Alert_SevereThunderstorm = 2,
                Alert_Other = 3
            }

            /// <summary>
            /// Undefined is -1, below None, so it sorts beneath every real level. Each US weather
            /// entry is 900 plus the matching enumAlertLevel_NationalWeatherService value; for
            /// example, Alert_Tornado_Warning 14 becomes 914, so the two map onto each other by
            /// adding or subtracting 900.
            /// </summary>
            public enum enumAlertLevel_MostSignificant
            {
                Undefined = -1,
                None = 0,
                Global_Earthquake = 100,
                Global_Tsunami = 110,
                Global_Volcano = 120,
                Global_Tropical = 130,
                UnitedStates_SevereWeather = 150,
                UnitedStates_Volcano = 160,
                UnitedStates_Landslide = 170,
                Location_Global_Earthquake = 500,
                Location_UnitedStates_NWS_Weather_Statement = 901,
                Location_UnitedStates_NWS_Weather_Advisory = 902,
                Location_UnitedStates_NWS_Weather_Severe = 903,
                Location_UnitedStates_NWS_Weather_Watch = 904,
                Location_UnitedStates_NWS_Weather_ShortTermForecast = 905,
                Location_UnitedStates_NWS_Weather_Warning = 906,
                Location_UnitedStates_NWS_Flood_Other = 907,
                Location_UnitedStates_NWS_Flood_Warning = 908,
                Location_UnitedStates_NWS_TropicalStorm_Other = 909,
                Location_UnitedStates_NWS_TropicalStorm_Warning = 910,
                Location_UnitedStates_NWS_Hurricane_Other = 911,
                Location_UnitedStates_NWS_Hurricane_Warning = 912,
                Location_UnitedStates_NWS_Tornado_Other = 913,
                Location_UnitedStates_NWS_Tornado_Warning = 914,
                Location_UnitedStates_NWS_Fire_Other = 915,
                Location_UnitedStates_NWS_Fire_Warning = 916,
                Location_UnitedStates_NWS_Volcano_Other = 917,
                Location_UnitedStates_NWS_Volcano_Warning = 918,
                Location_UnitedStates_NWS_Tsunami_Other = 919,
                Location_UnitedStates_NWS_Tsunami_WarningWatch = 920,
                Location_UnitedStates_NWS_Earthquake_Other = 921,
                Location_UnitedStates_NWS_Earthquake_Warning = 922,
                Location_UnitedStates_NWS_Emergency = 923,
                Location_UnitedStates_Earthquake = 950,
                Location_UnitedStates_FireOther = 960
            }

            /// <summary>
            /// The values form four groups: world location maps 0 to 2, the world map and its
            /// legend 3 to 4, US location maps 5 to 7, and the region map and its legend 8 to 9.
            /// </summary>
            public enum enumImageType_Earthquake
            {
                World_LocationMap_Globe = 0,
                World_LocationMap_Physical = 1,
                World_LocationMap_Political = 2,

                WorldMap = 3,
                WorldMap_Legend = 4,

                UnitedStates_LocationMap_Globe = 5,
                UnitedStates_LocationMap_Physical = 6,
                UnitedStates_LocationMap_Political = 7,

                RegionMap = 8,
                RegionMap_Legend = 9
            }

            /// <summary>
            /// Chooses which TimeSpan total DateTimeDiff converts to an integer.
            /// </summary>
            public enum enumDateTimeInterval
            {
                Milliseconds = 0,
                Seconds = 1,
                Minutes = 2,
                Hours = 3,
                Days = 4
            }

            /// <summary>
            /// Starts at 1, so an unset value (0) matches neither branch in
            /// Calculate_GreatCircleFormula and the distance comes back as 0.
            /// </summary>
            public enum enumDistanceMeasurement
            {
                Miles = 1,
                Kilometers = 2
            }

            public enum enumFormattingType
            {
                UPPERCASE = 0,
                lowercase = 1
            }

        #endregion

        /// <summary>
        /// Main removes this name from the assembly location to get the program folder. Process
        /// lookups use it without the .exe suffix.
        /// </summary>
        public const string g_sApplicationName_File = "EarthAlerts.exe";
        /// <summary>
        /// Name of the per-user folder created under the roaming application-data folder.
        /// </summary>
        public const string g_sApplicationName_Folder = "Earth Alerts";
        public const string g_sApplicationURL = "http://weather-notifier.example/";
        public const string g_sNATIONAL_WEATHER_SERVICE = "NATIONAL WEATHER SERVICE";
        public const string g_sWEATHER_UNDERGROUND = "WEATHER UNDERGROUND";

        /// <summary>
        /// A relative file name. ApplicationDatabase_Open prefixes it with the program folder,
        /// while the version stamp in Main resolves it through the working directory that Main
        /// sets.
        /// </summary>
        private const string m_sAppDatabase_Name = "EA_APP.KDR";
        private const string m_sAppDatabase_Password = "DATABASE_PASSWORD";

        /// <summary>
        /// Sent to the update helper as an integer on exit, but only when
        /// g_bApplicationExit_UpdateRequested is set.
        /// </summary>
        public static enumApplication_UpdateType g_iApplication_UpdateType = enumApplication_UpdateType.None;

        /// <summary>
        /// GoogleEarth_IsInstalled probes the registry only while this flag is true.
        /// </summary>
        public static bool g_bApplicationStarting = true;
        /// <summary>
        /// SaveImage_ToFile refuses to write while this gate is false. Callers raise it around
        /// their writes, as GoogleEarth_CreateData and WriteToFile_Image do.
        /// </summary>
        public static bool g_bAllowImagesToBeSavedToFile = false;
        public static bool g_bApplicationStart_UpgradeDetected_PreviousToVersion2007 = false;
        public static bool g_bApplicationStart_CorruptDataXmlFiles = false;
        /// <summary>
        /// ApplicationExit checks this flag to decide whether to start UpdateHelper.exe.
        /// </summary>
        public static bool g_bApplicationExit_UpdateRequested = false;

        private static bool m_bApplicationUpdateAvailable = false;
        private static string m_sApplicationUpdateVersionNumber = "";

        /// <summary>
        /// Line-break strings for building text. SendEmail's messages use g_LF, while
        /// HandleTheError uses g_CRLF.
        /// </summary>
        public static string g_CRLF = System.Environment.NewLine;
        public static string g_CR = "\r";
        public static string g_LF = "\n";
        public static string g_TAB = "\t";

        /// <summary>
        /// Each folder path here ends with a backslash, because callers append file names directly
        /// without adding a separator. They stay empty until Main fills them.
        /// </summary>
        public static string g_sPath_EA_ProgramFiles = "";
        public static string g_sPath_EA_ProgramFiles_Sounds = "";

        public static string g_sPath_EA_ApplicationData = "";
        public static string g_sPath_EA_ApplicationData_Images = "";
        public static string g_sPath_EA_ApplicationData_Backup = "";
        public static string g_sPath_EA_ApplicationData_Messages = "";
        public const string g_sFile_EA_ApplicationData_Messages_SentHistory_Email = "SentHistory_Email.txt";
        public const string g_sFile_EA_ApplicationData_Messages_SentHistory_Mobile = "SentHistory_Mobile.txt";
        /// <summary>
        /// Contents of the two sent-history files, read once in Main. An absent file leaves an
        /// empty string, because FileIO_LoadText returns an empty string on failure.
        /// </summary>
        public static string g_sApplicationData_Messages_SentHistory_Email = "";
        public static string g_sApplicationData_Messages_SentHistory_Mobile = "";

        public static enumCurrentScreen g_iCurrentScreen = enumCurrentScreen.Unassigned;
        public static bool g_bApplicationStopping = false;
        public static bool g_bApplicationExit_RestoredBackupSettingsAndData = false;
        public static bool g_bIsShowingLegend_ImageViewer = false;
        public static string g_sTaskbarNotifyWindow_Alerts_Added = "";
        public static string g_sTaskbarNotifyWindow_Alerts_Displayed = "";

        /// <summary>
        /// Filled in Main from the executable's file version resource.
        /// </summary>
        public static System.Diagnostics.FileVersionInfo g_oApplicationInfo = null;
        /// <summary>
        /// Holds major.minor.build, a pipe, then the executable's last-write time in the form
        /// MM/dd/yyyy - h:mm tt.
        /// </summary>
        public static string g_sVersionInfo_EA_Program = "";
        /// <summary>
        /// Last-write time of the database file, in the same date and time layout as the program
        /// stamp.
        /// </summary>
        public static string g_sVersionInfo_EA_Database = "";

        /// <summary>
        /// Stays null until ApplicationDatabase_Open builds it on Windows.
        /// ApplicationDatabase_Close sets it back to null.
        /// </summary>
        public static OleDbConnection g_oApplicationDatabase_Connection = null;

        /// <summary>
        /// Full path of the viewer executable once GoogleEarth_IsInstalled finds it. Empty means
        /// not found, and an empty value is also one of the conditions that lets the registry probe
        /// run.
        /// </summary>
        public static string g_sPath_GoogleEarth = "";
        public static string g_sPath_EA_ApplicationData_GoogleEarth = "";

        /// <summary>
        /// With useUserOverride set to true, overrides the user has made in regional settings apply
        /// when en-US is also the current user culture.
        /// </summary>
        public static IFormatProvider g_oCulture_EnglishUS = new System.Globalization.CultureInfo("en-US", true);


        #region "Properties"

            /// <summary>
            /// Backed by plain static fields; setting either property does no validation and
            /// notifies nothing.
            /// </summary>
            public static bool ApplicationUpdateAvailable
            {
                set { m_bApplicationUpdateAvailable = value; }
                get { return m_bApplicationUpdateAvailable; }
            }

            public static string ApplicationUpdateVersionNumber
            {
                set { m_sApplicationUpdateVersionNumber = value; }
                get { return m_sApplicationUpdateVersionNumber; }
            }

        #endregion

        #region "Main (Startup)"

            /// <summary>
            /// Startup runs in a fixed order: single-instance check, UI defaults, paths, version
            /// stamps, splash screen, helper swap, folders, database, user data, startup tasks,
            /// then the blocking message loop. An exception that reaches the outer try ends startup
            /// at that point.
            /// </summary>
            [STAThread]
            private static void Main()
            {
                // Both catch blocks route to HandleTheError. An exception anywhere in this block
                // skips the rest of startup, including Application.Run.
                try
                {
                    // first, make sure application is not already running
                    if (ApplicationStartup_IsAlreadyRunning()) { ApplicationExit(); return; }
                    //
                    // set default UI look and feel
                    Application.EnableVisualStyles();
                    // This has to run before any window exists, which is why it comes before the
                    // splash screen is shown.
                    Application.SetCompatibleTextRenderingDefault(false);
                    //
                    // get program folder
                    string sPath = Assembly.GetExecutingAssembly().Location;
                    // Removing the executable name from its full path leaves the folder with its
                    // trailing separator. For example, X:\folder\EarthAlerts.exe becomes
                    // X:\folder\.
                    g_sPath_EA_ProgramFiles = sPath.Replace(g_sApplicationName_File, "");
                    // Sound files are looked up in a sounds subfolder beside the executable.
                    g_sPath_EA_ProgramFiles_Sounds = g_sPath_EA_ProgramFiles + @"sounds\";
                    //
                    // setup data folder and subfolders
                    g_sPath_EA_ApplicationData = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + g_sApplicationName_Folder + @"\";
                    // Subfolders of the per-user data folder.
                    // ApplicationStartup_CheckFoldersAndFiles creates any that are missing.
                    g_sPath_EA_ApplicationData_Images = g_sPath_EA_ApplicationData + @"images\";
                    g_sPath_EA_ApplicationData_Backup = g_sPath_EA_ApplicationData + @"backup\";
                    g_sPath_EA_ApplicationData_Messages = g_sPath_EA_ApplicationData + @"messages\";
                    g_sPath_EA_ApplicationData_GoogleEarth = g_sPath_EA_ApplicationData + @"GoogleEarth\";
                    //
                    // set working folder
                    Directory.SetCurrentDirectory(g_sPath_EA_ProgramFiles);
                    //
                    // get version information of application
                    g_oApplicationInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(g_sPath_EA_ProgramFiles + g_sApplicationName_File);
                    // The working directory now points at the program folder, so the bare file
                    // name given to GetLastWriteTime resolves to the executable. The date and time
                    // text follows the current culture.
                    g_sVersionInfo_EA_Program = g_oApplicationInfo.ProductMajorPart.ToString() + "." + g_oApplicationInfo.ProductMinorPart.ToString() + "." + g_oApplicationInfo.ProductBuildPart.ToString() + "|" + System.IO.File.GetLastWriteTime(g_sApplicationName_File).ToString("MM/dd/yyyy") + " - " + System.IO.File.GetLastWriteTime(g_sApplicationName_File).ToString("h:mm tt");
                    // Cultures that write the designator as a.m. or p.m. are rewritten to AM and
                    // PM, so the stamp reads the same in every culture.
                    g_sVersionInfo_EA_Program = g_sVersionInfo_EA_Program.Replace(" a.m.", " AM");
                    g_sVersionInfo_EA_Program = g_sVersionInfo_EA_Program.Replace(" p.m.", " PM");

                    // get version information of database
                    g_sVersionInfo_EA_Database = System.IO.File.GetLastWriteTime(m_sAppDatabase_Name).ToString("MM/dd/yyyy") + " - " + System.IO.File.GetLastWriteTime(m_sAppDatabase_Name).ToString("h:mm tt");
                    // The same rewrite for the database stamp, whose relative file name also
                    // resolves against the working directory.
                    g_sVersionInfo_EA_Database = g_sVersionInfo_EA_Database.Replace(" a.m.", " AM");
                    g_sVersionInfo_EA_Database = g_sVersionInfo_EA_Database.Replace(" p.m.", " PM");

                    ////////////////////////////////////
                    // SHOW SPLASH SCREEN //////////////
                    ////////////////////////////////////
                    SplashScreen.ShowIt();
                    ////////////////////////////////////

                    SplashScreen.ProgressText = "Checking Update Helper...";
                    // If a staged New_UpdateHelper.exe exists, it replaces UpdateHelper.exe here,
                    // before anything can start the helper. The staged copy is deleted only once
                    // the target file exists. Any failure is ignored, so startup continues with
                    // whichever helper is present.
                    try
                    {
                        if (System.IO.File.Exists(g_sPath_EA_ProgramFiles + "New_UpdateHelper.exe"))
                        {
                            if (System.IO.File.Exists(g_sPath_EA_ProgramFiles + "UpdateHelper.exe")) { System.IO.File.Delete(g_sPath_EA_ProgramFiles + "UpdateHelper.exe"); }
                            System.IO.File.Copy(g_sPath_EA_ProgramFiles + "New_UpdateHelper.exe", g_sPath_EA_ProgramFiles + "UpdateHelper.exe");
                            if (System.IO.File.Exists(g_sPath_EA_ProgramFiles + "UpdateHelper.exe")) { System.IO.File.Delete(g_sPath_EA_ProgramFiles + "New_UpdateHelper.exe"); }
                        }
                    }
                    catch { }

                    SplashScreen.ProgressText = "Checking folders and files...";
                    // Folders must exist before anything below writes to them. This call also runs
                    // the settings upgrade check.
                    ApplicationStartup_CheckFoldersAndFiles();
                    // Runs after the folders are created and deletes every non-XML file at the top
                    // of the per-user data folder.
                    ApplicationStartup_RemoveInstallationFiles();

                    SplashScreen.ProgressText = "Setting configuration file...";
                    try
                    {
                        // Hides the .config file beside the executable. A missing file or denied
                        // access is ignored.
                        System.IO.File.SetAttributes(g_sPath_EA_ProgramFiles + g_sApplicationName_File + ".config", FileAttributes.Hidden);
                    }
                    catch { }

                    SplashScreen.ProgressText = "Opening application database...";
                    // Opened before user data is loaded. On failure the error is reported silently
                    // and startup continues.
                    ApplicationDatabase_Open();

                    SplashScreen.ProgressText = "Loading user settings and data...";
                    // Data is loaded before settings; both are loaded before
                    // Application_LaunchWhenWindowsStarts is read below.
                    USER.LoadData();
                    USER.LoadSettings();
                    // A missing history file gives an empty string, because FileIO_LoadText
                    // returns an empty string on any failure.
                    g_sApplicationData_Messages_SentHistory_Email = FileIO_LoadText(g_sPath_EA_ApplicationData_Messages + g_sFile_EA_ApplicationData_Messages_SentHistory_Email);
                    g_sApplicationData_Messages_SentHistory_Mobile = FileIO_LoadText(g_sPath_EA_ApplicationData_Messages + g_sFile_EA_ApplicationData_Messages_SentHistory_Mobile);

                    SplashScreen.ProgressText = "Performing startup tasks...";
                    // Only ever adds or refreshes the Run entry. When the option is off, nothing
                    // changes here and an existing entry stays.
                    if (USER.Application_LaunchWhenWindowsStarts) { Registry_Set_ApplicationStartup(true); }
                    // Called while g_bApplicationStarting is still true, so the registry probe
                    // actually runs and caches the viewer path. The returned value is not used.
                    GoogleEarth_IsInstalled();
                    
                    // let UPDATER know we want to perform all update tasks
                    UPDATER.DoAllTasks = true;

                    // hide splash screen
                    SplashScreen.HideIt();

                    // display the main form
                    System.Windows.Forms.Application.Run(new frmMain());
                }
                catch (OutOfMemoryException ex)
                {
                    // Only out-of-memory failures show a message box during startup. Every other
                    // exception is passed on without one.
                    HandleTheError("Program - Main (Startup)", ex, true);
                }
                catch (Exception ex)
                {
                    HandleTheError("Program - Main (Startup)", ex, false);
                }
            }

        #endregion

        /// <summary>
        /// Shutdown path for both a normal exit and the second-instance case in Main. Viewer files
        /// are cleared and the database is closed before the optional update helper starts. Errors
        /// in these steps are ignored, so Application.Exit is always reached.
        /// </summary>
        public static void ApplicationExit()
        {
            Cursor.Current = Cursors.WaitCursor;
            
            try
            {
                // Deletes generated .KML files and cached .PNG icons from the viewer folder.
                // Matching is by substring in upper-cased names, so any name that merely contains
                // .PNG is removed too.
                if (GoogleEarth_IsInstalled()) { FileIO_DeleteFilesInFolder(g_sPath_EA_ApplicationData_GoogleEarth, ".KML"); FileIO_DeleteFilesInFolder(g_sPath_EA_ApplicationData_GoogleEarth, ".PNG"); }

                ApplicationDatabase_Close();

                // The helper starts hidden with the update type as its integer value; for example,
                // ApplicationFilesOnly gives the argument 2. The database connection has already
                // been closed just above.
                if (g_bApplicationExit_UpdateRequested)
                {
                    System.Diagnostics.ProcessStartInfo oStartInfo = new System.Diagnostics.ProcessStartInfo();
                    oStartInfo.FileName = g_sPath_EA_ProgramFiles + "UpdateHelper.exe";
                    oStartInfo.Arguments = ((int)g_iApplication_UpdateType).ToString();
                    oStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    System.Diagnostics.Process.Start(oStartInfo);
                }
            }
            catch { }

            // Closes the message loops and forms. Main then returns once Application.Run ends.
            Application.Exit();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Error sink used by nearly every helper. It builds a location and description text but
        /// uses it only when bDisplayMessage is true. Otherwise the call returns without showing or
        /// storing anything, so the error is simply absorbed.
        /// </summary>
        public static void HandleTheError(string sLocation, Exception oException, bool bDisplayMessage = false)
        {
            // will handle the error, display a message, and take other necessary steps 
            try
            {
                string sError = "Location: " + sLocation + g_CRLF + "Description: " + oException.Message + g_CRLF;

                if (bDisplayMessage)
                {
                    System.Windows.Forms.MessageBox.Show("We are very sorry, but an error has occurred..." + g_CRLF + g_CRLF + sError, "Earth Alerts - Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Unless an update is in progress, AutoUpdate is set Off and then On right
                    // after the message. The effect of that is decided by UPDATER's property
                    // setter.
                    if (UPDATER.Status_CurrentMode != enumStatus_CurrentMode.Updating) { UPDATER.AutoUpdate = enumApplication_AutoUpdate.Off; UPDATER.AutoUpdate = enumApplication_AutoUpdate.On; }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs a full collection and waits for finalizers first. Then, on NT-family Windows, it
        /// trims the working set through the Win32 call with -1, -1. Errors are reported silently.
        /// </summary>
        public static void FlushMemory()
        {
            // forces garbage collection to dump 
            try
            {
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
                }
            }
            catch (Exception ex)
            {
                HandleTheError("Application - FlushMemory", ex, false);
            }
        }

        public static void Window_BringToFront(IntPtr hwnd, int iLeftPosition, int iTopPosition, int iWidth, int iHeight)
        {
            // places the window on top of all other windows
            try
            {
                long i = 0;
                // hWndInsertAfter -1 is HWND_TOPMOST. Because wFlags is 0, the window is also
                // moved and resized to the given rectangle. The return value is not used.
                i = SetWindowPos(hwnd, -1, iLeftPosition, iTopPosition, iWidth, iHeight, 0);
            }
            catch (Exception ex)
            {
                HandleTheError("Application - Window_BringToFront", ex, false);
            }
        }

        /// <summary>
        /// Returns later minus earlier in whole units of the chosen interval, rounded to the
        /// nearest integer with ties going to the even one. For example, 90 seconds in minutes
        /// gives 2, and 150 seconds also gives 2. A later value that comes before the earlier one
        /// gives a negative result.
        /// </summary>
        public static int DateTimeDiff(enumDateTimeInterval iWhichInterval, DateTime dtEarlier, DateTime dtLater)
        {
            int iDifference = 0;
            // Totals too large for an int make Convert.ToInt32 throw, and the catch turns that
            // into 0. In milliseconds, that happens beyond about 24.8 days.
            try
            {
                TimeSpan oTimeSpan = dtLater.Subtract(dtEarlier);
                switch (iWhichInterval)
                {
                    case enumDateTimeInterval.Milliseconds:
                        iDifference = Convert.ToInt32(oTimeSpan.TotalMilliseconds); break;

                    case enumDateTimeInterval.Seconds:
                        iDifference = Convert.ToInt32(oTimeSpan.TotalSeconds); break;

                    case enumDateTimeInterval.Minutes:
                        iDifference = Convert.ToInt32(oTimeSpan.TotalMinutes); break;

                    case enumDateTimeInterval.Hours:
                        iDifference = Convert.ToInt32(oTimeSpan.TotalHours); break;

                    case enumDateTimeInterval.Days:
                        iDifference = Convert.ToInt32(oTimeSpan.TotalDays); break;
                }
            }
            catch
            {
                iDifference = 0;
            }
            return iDifference;
        }

        /// <summary>
        /// Returns the character code as an int. ReplaceWordEx passes it to IsValidCharacter.
        /// </summary>
        public static int Asc(char ch)
        {
            return Convert.ToInt32(ch);
        }

        /// <summary>
        /// Convert.ToChar throws for values below 0 or above 65535, and nothing here catches that.
        /// </summary>
        public static char Chr(int i)
        {
            return Convert.ToChar(i);
        }

        /// <summary>
        /// After trimming, accepts anything double.TryParse takes with NumberStyles.Any in the
        /// invariant culture, such as " 12.5 ", "1,000" or "-3e2"; "abc" gives false. A null
        /// argument throws from Trim, since nothing here catches it.
        /// </summary>
        public static bool IsNumeric(string sData)
        {
            sData = sData.Trim();
            bool isNumeric;
            double result;
            isNumeric = double.TryParse(Convert.ToString(sData), NumberStyles.Any, NumberFormatInfo.InvariantInfo, out result);
            return isNumeric;
        }

        /// <summary>
        /// Returns a new array one element longer, with sNewItem last, and leaves the input array
        /// unchanged. A null input counts as empty, so AddToArray(null, "x") gives an array holding
        /// only "x".
        /// </summary>
        public static string[] AddToArray(string[] oExistingArray, string sNewItem)
        {
            ArrayList oArray;
            if (oExistingArray == null)
            {
                oArray = new ArrayList();
                oArray.Add(sNewItem);
                return (string[])(oArray.ToArray(typeof(string)));
            }
            else
            {
                oArray = new ArrayList(oExistingArray);
                oArray.Add(sNewItem);
                return (string[])(oArray.ToArray(typeof(string)));
            }
        }

        /// <summary>
        /// These SubString helpers wrap String.Substring and return an empty string instead of
        /// throwing when the string is null or the range falls outside it. For example,
        /// SubString_Left("AB", 5) gives an empty string, not "AB".
        /// </summary>
        public static string SubString_Left(string sData, int iLength)
        {
            string sResult = "";
            try
            {
                sResult = sData.Substring(0, iLength);
            }
            catch
            {
                sResult = "";
            }
            return sResult;
        }

        /// <summary>
        /// Takes the last iLength characters; SubString_Right("ABCDE", 2) computes Substring(3, 2)
        /// and gives "DE". Asking for more characters than the string holds gives an empty string.
        /// </summary>
        public static string SubString_Right(string sData, int iLength)
        {
            string sResult = "";
            try
            {
                sResult = sData.Substring((sData.Length - iLength), iLength);
            }
            catch
            {
                sResult = "";
            }
            return sResult;
        }

        /// <summary>
        /// The start index is zero-based: SubString_Mid("ABCDE", 1, 2) gives "BC".
        /// </summary>
        public static string SubString_Mid(string sData, int iStartIndex, int iLength)
        {
            string sResult = "";
            try
            {
                sResult = sData.Substring(iStartIndex, iLength);
            }
            catch
            {
                sResult = "";
            }
            return sResult;
        }

        /// <summary>
        /// Returns everything from iStartIndex onward. An index equal to the length gives an empty
        /// string without an error.
        /// </summary>
        public static string SubString_Mid(string sData, int iStartIndex)
        {
            string sResult = "";
            try
            {
                sResult = sData.Substring(iStartIndex);
            }
            catch
            {
                sResult = "";
            }
            return sResult;
        }

        /// <summary>
        /// Returns the text from the start of sSearchTagBegin up to, but not including,
        /// sSearchTagEnd. The begin tag is found case-insensitively; the end tag is found
        /// case-sensitively and only after the begin tag. Example: for "&lt;a&gt;xyz&lt;/a&gt;"
        /// with "&lt;a&gt;" and "&lt;/a&gt;", begin is 0, end is 6, the piece is "&lt;a&gt;xyz",
        /// and removing the tag gives "xyz". A missing begin tag, or a missing ordinary end tag,
        /// gives an empty string.
        /// </summary>
        public static string SubString_ExtractPiece(string sSourceData, string sSearchTagBegin, string sSearchTagEnd = "", bool bAlsoRemoveSearchTagBegin = true)
        {
            int iBeginTag = 0;
            int iEndTag = 0;
            string sPiece = "";

            try
            {
                if (sSourceData != null)
                {
                    // An empty begin tag starts the piece at the first character.
                    if (sSearchTagBegin == "")
                        iBeginTag = 0;
                    else
                        iBeginTag = sSourceData.ToUpper().IndexOf(sSearchTagBegin.ToUpper());

                    if (iBeginTag != -1)
                    {
                        // For the end markers $$, && and U+0003, and for an empty end tag, a
                        // missing end runs the piece to the end of the source. These three
                        // searches start at the begin tag itself.
                        if ((sSearchTagEnd == "$$" & sSourceData.IndexOf("$$", iBeginTag) == -1) |
                            (sSearchTagEnd == "&&" & sSourceData.IndexOf("&&", iBeginTag) == -1) |
                            (sSearchTagEnd == "\u0003" & sSourceData.IndexOf("\u0003", iBeginTag) == -1) |
                            (sSearchTagEnd == ""))
                            iEndTag = sSourceData.Length;
                        else
                            iEndTag = sSourceData.IndexOf(sSearchTagEnd, iBeginTag + sSearchTagBegin.Length);

                        // This test also rejects an end tag that was not found (-1), which yields
                        // an empty result.
                        if (iEndTag > iBeginTag)
                        {
                            sPiece = SubString_Mid(sSourceData, iBeginTag, iEndTag - iBeginTag);
                            // Removal is a case-sensitive Replace of every copy. A begin tag that
                            // was matched in different case therefore stays in the piece.
                            if (bAlsoRemoveSearchTagBegin) { sPiece = sPiece.Replace(sSearchTagBegin, ""); }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HandleTheError("Application - SubString_ExtractPiece", ex, false);
            }
            return sPiece;
        }

        /// <summary>
        /// Lowercases the text, then uppercases the first letter after each sDelimiter, after each
        /// of / | - and (, and at the very start, and finally turns "U.s." into "U.S.". With a
        /// space delimiter, "NEW YORK" becomes "new york", then "new York", then "New York". On any
        /// exception the original text comes back unchanged, and an empty string is returned as it
        /// is.
        /// </summary>
        public static string ProperCase(string sSource, string sDelimiter)
        {
            // returns a string in proper case format (ex: New York) rather than all caps (ex: NEW YORK)
            string sResult = sSource;
            try
            {
                if (sSource.Length > 0)
                {
                    const int FORWARDSLASH = 1;
                    const int PIPE = 2;
                    const int DASH = 3;
                    const int PARENTHESES = 4;
                    int iSearchType = 0;
                    int iPos, iStartPos = 0;
                    string sSearch = "";

                    sSource = sSource.ToLower();

                    do
                    {
                        iPos = sSource.IndexOf(sDelimiter, iStartPos);
                        if (iPos == -1) { break; }
                        iPos += sDelimiter.Length;
                        // The character after the delimiter is uppercased only when it is not the
                        // string's last character. The check after the loop covers that final
                        // position.
                        if (iPos < (sSource.Length - 1)) { sSource = SubString_Left(sSource, iPos) + SubString_Mid(sSource, iPos, 1).ToUpper() + SubString_Right(sSource, (sSource.Length - (iPos + 1))); }
                        iStartPos = (iPos + 1);
                        // Stops once the next search would start at or past the second-to-last
                        // character.
                        if (iStartPos >= (sSource.Length - 1)) { break; }
                    } 
                    while (true);

                    // Covers a single trailing letter after a space. In "lake x" the loop skipped
                    // x because it is last; here it becomes "lake X".
                    if (SubString_Mid(sSource, (sSource.Length - 2), 1) == " ") { sSource = SubString_Left(sSource, (sSource.Length - 1)) + SubString_Right(sSource, 1).ToUpper(); }

                    // Each pass starts again at the beginning of the string and uppercases the
                    // character right after every occurrence of its mark. For example, "north-east
                    // (upper)" becomes "north-East (Upper)".
                    for (iSearchType = 1; iSearchType <= 4; iSearchType++)
                    {
                        switch (iSearchType)
                        {
                            case FORWARDSLASH:
                                sSearch = "/";
                                break;
                            case PIPE:
                                sSearch = "|";
                                break;
                            case DASH:
                                sSearch = "-";
                                break;
                            case PARENTHESES:
                                sSearch = "(";
                                break;
                        }

                        iStartPos = 0;

                        do
                        {
                            iPos = sSource.IndexOf(sSearch, iStartPos);
                            if (iPos == -1) { break; }
                            // When the mark is the last character, both the middle and right-hand
                            // parts come back empty, so the string keeps its length and the next
                            // search finds nothing.
                            sSource = SubString_Left(sSource, (iPos + 1)) + SubString_Mid(sSource, (iPos + 1), 1).ToUpper() + SubString_Right(sSource, (sSource.Length - (iPos + 2)));
                            iStartPos = (iPos + 1);
                        } 
                        while (true);
                    }

                    sSource = SubString_Left(sSource, 1).ToUpper() + SubString_Right(sSource, (sSource.Length - 1));
                    sSource = sSource.Replace("U.s.", "U.S.");
                }
            }
            catch
            {
                sSource = sResult;
            }
            return sSource;
        }

        /// <summary>
        /// Replaces matches of sToFind from the left until iReplaceCount of them are done; a count
        /// of zero or less replaces them all. For example, ("a-b-c", "-", "+", 1) builds "a+", sees
        /// another match, reaches the count, and appends the rest "b-c" to give "a+b-c"; a count of
        /// 2 gives "a+b+c". The search is case-sensitive, and inserted text is never searched
        /// again.
        /// </summary>
        public static string ReplaceByCount(string sSource, string sToFind, string sToReplace, int iReplaceCount)
        {
            int iCount = 0;
            int iPos = sSource.IndexOf(sToFind);
            string sNewData = "";

            // nothing to replace
            if (iPos == -1) { return sSource; }

            do
            {
                // take everything up to instance of text to find and concatenate desired text to replace with
                sNewData = sNewData + sSource.Substring(0, iPos) + sToReplace;

                // take everything AFTER instance of text to find
                sSource = sSource.Substring(iPos + sToFind.Length);

                // move to next instance of text to find
                iPos = sSource.IndexOf(sToFind);

                // exit if found all instances
                if (iPos == -1) { break; }

                // The count rises only when another match exists. The loop therefore ends either
                // when matches run out or right after the iReplaceCount-th replacement.
                iCount += 1;
                if (iCount == iReplaceCount) { break; }
            } 
            while (true);

            // Appends whatever follows the last replaced match.
            if (sSource.Length > 0) { sNewData = sNewData + sSource; }

            return sNewData;
        }

        /// <summary>
        /// Fixes the casing of whole-word matches: each case-insensitive occurrence of
        /// sReplaceString that stands alone is overwritten by sReplaceString itself. With "USA",
        /// the match at 4 in "the usa and" has a space on each side, so the text becomes "the USA
        /// and". Inside "usage", the following G is a letter, so that match is left alone. On any
        /// exception the source comes back unchanged.
        /// </summary>
        public static string ReplaceWordEx(string sSourceData, string sReplaceString)
        {
            string sResult = sSourceData;
            int sPos;
            int iBefore;
            int iAfter;
            int iPatternSize;
            int iReplaceSize;
            try
            {
                string sPattern = sReplaceString.ToUpper();
                iPatternSize = sPattern.Length;
                iReplaceSize = sReplaceString.Length;

                if (iPatternSize == 0) return sResult;
                sPos = 0;

                while (true)
                {
                    // Uppercasing both strings makes the search case-insensitive. Each search
                    // resumes after the previous match or replacement.
                    sPos = sResult.ToUpper().IndexOf(sPattern, sPos);
                    if (sPos == -1) break;

                    if (sPos >= 1)
                    {
                        // Neighbouring characters are uppercased before the boundary test, so a
                        // lowercase letter counts as a letter. The start and end of the string
                        // count as spaces.
                        iBefore = Asc(Char.Parse(SubString_Mid(sResult, sPos - 1, 1).ToUpper()));
                    }
                    else
                    {
                        iBefore = Asc(' ');
                    }

                    if (IsValidCharacter(iBefore))
                    {
                        if (sPattern.Length + sPos < sResult.Length)
                        {
                            iAfter = Asc(Char.Parse(SubString_Mid(sResult, sPattern.Length + sPos, 1).ToUpper()));
                        }
                        else
                        {
                            iAfter = Asc(' ');
                        }
                        if (IsValidCharacter(iAfter))
                        {
                            sResult = SubString_Left(sResult, sPos) + sReplaceString + SubString_Mid(sResult, iPatternSize + sPos);
                            // sPattern is sReplaceString uppercased, so both lengths normally
                            // match and the positions after the replacement stay aligned.
                            sPos = sPos + iReplaceSize;
                        } 
                        else
                        {
                            sPos = sPos + iPatternSize;
                        }
                    }
                    else
                    {
                        sPos = sPos + iPatternSize;
                    }
                }
            }
            catch
            {
                sResult = sSourceData;
            }
            return sResult;
        }

        /// <summary>
        /// Boundary test for ReplaceWordEx. It returns false only for codes 65 to 90 (A to Z) and
        /// true for every other code, including digits, punctuation, spaces and control characters.
        /// For example, 'A' (65) is not a boundary, while '5' (53) and '-' (45) are. Codes above 90
        /// all count as boundaries, and after uppercasing these include letters outside A to Z such
        /// as É.
        /// </summary>
        private static bool IsValidCharacter(int iCharacter)
        {
            int el = 0x0f;
            int i;

            if (iCharacter < 33)                        // Control characters
                i = 0x04;
            else if (iCharacter == 32)                  // Space
                i = 0x01;
            else if (iCharacter < 49)                   // Punctuation
                i = 0x02;
            else if (iCharacter > 90)                   // Greater than Z
                i = 0x02;
            else if (iCharacter < 58)                   // Numeric
                i = 0x08;
            else if (iCharacter < 65)                   // Less than A
                i = 0x02;
            else                                        // A through Z 
                i = 0x00;
            // The mask 0x0f keeps any class bit that is set, so only the A-to-Z class, which sets
            // none, gives false.
            return ((i & el) != 0) ? true : false;
        }

        public static bool ApplicationStartup_IsAlreadyRunning()
        {
            // check to see if the current program is already running...if so, do not allow multiple instances!
            bool bIsAlreadyRunning = false;
            // The process list for this name includes the current process, so more than one entry
            // means another instance is already running.
            System.Diagnostics.Process[] oProcessArray = System.Diagnostics.Process.GetProcessesByName(g_sApplicationName_File.Replace(".exe", ""));
            if (oProcessArray.Length > 1) { bIsAlreadyRunning = true; }
            return bIsAlreadyRunning;
        }

        /// <summary>
        /// Creates the per-user data folder and its images, backup, messages and viewer subfolders,
        /// ignoring failures. Then, if User_Settings.xml still holds the marker element, it sets
        /// the upgrade flag and renames elements in the settings and data files.
        /// </summary>
        public static void ApplicationStartup_CheckFoldersAndFiles()
        {
            //
            // make sure all folders exist at startup and if not then create them
            if (!Directory.Exists(g_sPath_EA_ApplicationData)) 
            { 
                // A newly created data folder gets its images subfolder straight away; the loop
                // below adds the remaining subfolders.
                try { Directory.CreateDirectory(g_sPath_EA_ApplicationData); } catch { }
                try { Directory.CreateDirectory(g_sPath_EA_ApplicationData_Images); } catch { }
            }
            else
            {
                if (Directory.Exists(g_sPath_EA_ApplicationData))
                {
                    if (!Directory.Exists(g_sPath_EA_ApplicationData_Images)) { try { Directory.CreateDirectory(g_sPath_EA_ApplicationData_Images); } catch { } }
                }
            }
            foreach (string sFolder in new string[] { g_sPath_EA_ApplicationData_Backup, g_sPath_EA_ApplicationData_Messages, g_sPath_EA_ApplicationData_GoogleEarth })
            {
                if (!Directory.Exists(sFolder)) { try { Directory.CreateDirectory(sFolder); } catch { } }
            }
            //
            // check user settings file to see if application needed UPGRADE...if so, perform special steps at startup
            string sDataFile = g_sPath_EA_ApplicationData + "User_Settings.xml";
            if (System.IO.File.Exists(sDataFile))
            {
                try
                {
                    string sData = Program.FileIO_LoadText(sDataFile);

                    // check version 97 to version 98
                    if (sData.IndexOf("<CurrentPosition_Worldwide_") >= 0)
                    {
                        g_bApplicationStart_UpgradeDetected_PreviousToVersion2007 = true;
                        // CreateNew succeeds here because FileIO_WriteToText deletes the existing
                        // file first.
                        sData = Program.FileIO_LoadText(sDataFile); sData = sData.Replace("Notify_Email_SendAlertType_Worldwide", "Notify_Email_SendAlertType_Global"); Program.FileIO_WriteToText(sData, sDataFile, FileMode.CreateNew);
                        // Matching "USLocation>" together with the closing bracket renames both
                        // <USLocation> and </USLocation> to the Location_UnitedStates form.
                        // Failures here are ignored.
                        sDataFile = g_sPath_EA_ApplicationData + "User_Data.xml"; if (System.IO.File.Exists(sDataFile)) { try { sData = Program.FileIO_LoadText(sDataFile); sData = sData.Replace("USLocation>", "Location_UnitedStates>"); Program.FileIO_WriteToText(sData, sDataFile, FileMode.CreateNew); } catch { } }
                    }
                    // END check version 97 to version 98
                }
                catch { }
            }
        }

        /// <summary>
        /// Deletes each file at the top level of the per-user data folder whose upper-cased name
        /// does not contain .XML, clearing the read-only attribute first. For example, a leftover
        /// setup.msi is removed while User_Settings.xml stays. Subfolders are not visited, and
        /// errors on individual files are ignored.
        /// </summary>
        private static void ApplicationStartup_RemoveInstallationFiles()
        {
            // remove any installation files
            string sDirectory = g_sPath_EA_ApplicationData;
            if (Directory.Exists(sDirectory))
            {
                DirectoryInfo oDirectory = new DirectoryInfo(sDirectory);
                FileInfo[] oFiles = oDirectory.GetFiles();
                foreach (FileInfo oFile in oFiles)
                {
                    if (oFile.Name.ToUpper().IndexOf(".XML") == -1) { if (System.IO.File.Exists(sDirectory + oFile.Name)) { try { if (oFile.IsReadOnly) { System.IO.File.SetAttributes(sDirectory + oFile.Name, System.IO.FileAttributes.Normal); } System.IO.File.Delete(sDirectory + oFile.Name); } catch { } } }
                }
            }
        }

        /// <summary>
        /// Writes or removes the per-user Run entry, named after the executable without .exe, whose
        /// data is the full executable path. CreateSubKey opens the key, creating it if needed.
        /// Removing a value that does not exist throws, and the outer catch reports that silently.
        /// </summary>
        public static void Registry_Set_ApplicationStartup(bool bLaunchWhenWindowsStarts)
        {
            try
            {
                string sKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
                string sValue = g_sApplicationName_File.Replace(".exe", "");
                string sData = g_sPath_EA_ProgramFiles + g_sApplicationName_File;
                //
                RegistryKey oMainKey = Registry.CurrentUser;
                RegistryKey oKey = oMainKey.CreateSubKey(sKey);
                string sExistingData = "";
                // When the value is missing, GetValue returns null and ToString throws, so the
                // existing text falls back to empty.
                try { sExistingData = oKey.GetValue(sValue).ToString(); }
                catch { sExistingData = ""; }
                //
                if (bLaunchWhenWindowsStarts)
                {
                    // When enabling, the value is set to the bare path unless the stored text
                    // already equals that path wrapped in quotes.
                    if (sExistingData != "\"" + sData + "\"") { oKey.SetValue(sValue, sData); }
                }
                else
                {
                    oKey.DeleteValue(sValue);
                }
                oKey.Close();
                oMainKey.Close();
            }
            catch (Exception ex)
            {
                HandleTheError("Application - Registry_Set_ApplicationStartup", ex, false);
            }
        }

        /// <summary>
        /// Normally answers from the cached g_sPath_GoogleEarth. The registry probe runs only while
        /// g_bApplicationStarting is true and no path is cached. For each of two vendor key names
        /// in turn, it tries the machine-wide InstallDir value, then the per-user autoupdate
        /// AppPath value. It keeps a path only when the executable file exists there.
        /// </summary>
        public static bool GoogleEarth_IsInstalled()
        {
            if (g_bApplicationStarting & g_sPath_GoogleEarth == "")
            {
                try
                {
                    Microsoft.Win32.RegistryKey oKey;
                    string sLocation = "";
                    string sValue = "";
                    string sFile = "GoogleEarth.exe";

                    for (int iPosition = 1; iPosition <= 2; iPosition++)
                    {
                        switch (iPosition)
                        {
                            case 1:
                                sLocation = "Google Earth Plus"; break;
                            case 2:
                                sLocation = "Google Earth"; break;
                        }

                        // Null-conditional opens give a null key when any level is missing.
                        // GetValue on that null key then throws, and the value falls back to
                        // empty.
                        oKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software")?.OpenSubKey("Google")?.OpenSubKey(sLocation);
                        try { sValue = oKey.GetValue("InstallDir").ToString(); }
                        catch { sValue = ""; }
                        if (sValue == "") 
                        {
                            oKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software")?.OpenSubKey("Google")?.OpenSubKey(sLocation)?.OpenSubKey("autoupdate");
                            try { sValue = oKey.GetValue("AppPath").ToString(); }
                            catch { sValue = ""; }
                            // The per-user value may use forward slashes; they are turned into
                            // backslashes before the path is built.
                            if (sValue != "") { sValue = sValue.Replace("/", @"\"); }
                        }

                        // The first key name that yields a value wins, so the second is tried only
                        // when the first gives nothing.
                        if (sValue != "") { break; }
                    }

                    if (sValue != "")
                    {
                        if (SubString_Right(sValue, 2) != @"\") { sValue += @"\"; }
                        sValue += sFile;
                        if (System.IO.File.Exists(sValue)) 
                        { 
                            // Backslashes are mapped to the platform separator, which on Windows
                            // leaves the path unchanged.
                            g_sPath_GoogleEarth = sValue.Replace('\\', System.IO.Path.DirectorySeparatorChar);
                        }
                        else
                        {
                            g_sPath_GoogleEarth = "";
                        }
                    }
                    else
                    {
                        g_sPath_GoogleEarth = "";
                    }
                }
                catch (Exception ex)
                {
                    HandleTheError("Application - GoogleEarth_IsInstalled", ex, false);
                    g_sPath_GoogleEarth = "";
                }
            }
            return (g_sPath_GoogleEarth != "");
        }

        public static bool GoogleEarth_IsRunning()
        {
            // check to see if Google Earth is already running
            bool bIsAlreadyRunning = false;
            // Looks for a running viewer under either of its two process names.
            System.Diagnostics.Process[] oProcessArray = System.Diagnostics.Process.GetProcessesByName("GoogleEarth");
            System.Diagnostics.Process[] oProcessArray2 = System.Diagnostics.Process.GetProcessesByName("GoogleEarthPlus");
            if (oProcessArray.Length > 0 | oProcessArray2.Length > 0) { bIsAlreadyRunning = true; }
            return bIsAlreadyRunning;
        }

        /// <summary>
        /// Writes a KML file with one placemark into the viewer folder and opens it in the viewer.
        /// Icon PNGs are taken from embedded resources the first time they are needed, then the
        /// template placeholders are filled from the arguments. An empty latitude or longitude ends
        /// the call before anything is written.
        /// </summary>
        public static void GoogleEarth_CreateData(string sPlacemarkName, string sSnippet, string sDescription, string sLatitude, string sLongitude)
        {
            try
            {
                if (sLatitude == "" | sLongitude == "") { return; }

                // create KML file
                string sKMLFilePath = Program.g_sPath_EA_ApplicationData_GoogleEarth + @"EA_" + System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + @".KML";
                string sImageFilePath_Description = "";
                string sImageFilePath_Placemark = "";
                // SaveImage_ToFile writes only while this flag is set, so it is raised around the
                // icon extraction and lowered again below.
                Program.g_bAllowImagesToBeSavedToFile = true;
                System.Drawing.Image oImage;
                // Each icon file is written only when it is absent, so later calls reuse the files
                // already in the folder.
                if (!System.IO.File.Exists(Program.g_sPath_EA_ApplicationData_GoogleEarth + @"EA_Main.png")) { oImage = Program.Get_Image_FromResource(@"EarthAlerts.app_images.Application_Main.png"); Program.SaveImage_ToFile(Program.g_sPath_EA_ApplicationData_GoogleEarth + @"EA_Main.png", oImage); }
                if (!System.IO.File.Exists(Program.g_sPath_EA_ApplicationData_GoogleEarth + @"EA_Earthquake.png")) { oImage = Program.Get_Image_FromResource(@"EarthAlerts.app_images.Alert_Earthquake.png"); Program.SaveImage_ToFile(Program.g_sPath_EA_ApplicationData_GoogleEarth + @"EA_Earthquake.png", oImage); }
                if (!System.IO.File.Exists(Program.g_sPath_EA_ApplicationData_GoogleEarth + @"EA_Volcano.png")) { oImage = Program.Get_Image_FromResource(@"EarthAlerts.app_images.Alert_Volcano.png"); Program.SaveImage_ToFile(Program.g_sPath_EA_ApplicationData_GoogleEarth + @"EA_Volcano.png", oImage); }
                if (!System.IO.File.Exists(Program.g_sPath_EA_ApplicationData_GoogleEarth + @"EA_Main_Small.png")) { oImage = Program.Get_Image_FromResource(@"EarthAlerts.app_images.Application_Main_Small.png"); Program.SaveImage_ToFile(Program.g_sPath_EA_ApplicationData_GoogleEarth + @"EA_Main_Small.png", oImage); }
                sImageFilePath_Description = Program.g_sPath_EA_ApplicationData_GoogleEarth + @"EA_Main.png";
                // The placemark icon is chosen by a case-sensitive substring of the name:
                // Earthquake first, then Volcano, otherwise the small application icon.
                if (sPlacemarkName.IndexOf("Earthquake") >= 0) { sImageFilePath_Placemark = Program.g_sPath_EA_ApplicationData_GoogleEarth + @"EA_Earthquake.png"; }
                else if (sPlacemarkName.IndexOf("Volcano") >= 0) { sImageFilePath_Placemark = Program.g_sPath_EA_ApplicationData_GoogleEarth + @"EA_Volcano.png"; }
                else { sImageFilePath_Placemark = Program.g_sPath_EA_ApplicationData_GoogleEarth + @"EA_Main_Small.png"; }
                Program.g_bAllowImagesToBeSavedToFile = false;
                // Placeholders are written as !NAME!-style tokens. The name and description sit
                // inside CDATA sections, so HTML in the description reaches the balloon as markup.
                string sKMLData =
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + g_CRLF +
                "<kml xmlns=\"http://earth.google.com/kml/2.0\">" + g_CRLF +
                "<Placemark>" + g_CRLF +
                "   <Snippet>!SNIPPET!</Snippet>" + g_CRLF +
                "\t<name>" + g_CRLF +
                "      <![CDATA[" + g_CRLF +
                "      !PLACEMARK_NAME!" + g_CRLF +
                "      ]]>" + g_CRLF +
                "   </name>" + g_CRLF +
                "\t<description>" + g_CRLF + 
                "      <![CDATA[" + g_CRLF + 
                "      <img src=\"!DESCRIPTION_ICON_FILE!\" align=top height=36 width=36>" + g_CRLF +
                "      <br>" + g_CRLF +
                "      <br>" + g_CRLF +
                "      !DESCRIPTION!" + g_CRLF +
                "      ]]>" + g_CRLF +
                "   </description>" + g_CRLF +
                "\t<LookAt>" + g_CRLF +
                "\t\t<longitude>!LONGITUDE!</longitude>" + g_CRLF +
                "\t\t<latitude>!LATITUDE!</latitude>" + g_CRLF +
                "\t\t<altitude>0</altitude>" + g_CRLF +
                "\t\t<range>!RANGE!</range>" + g_CRLF +
                "\t\t<tilt>!TILT!</tilt>" + g_CRLF +
                "\t\t<heading>0</heading>" + g_CRLF +
                "\t</LookAt>" + g_CRLF +
                "\t<Style>" + g_CRLF +
                "\t\t<IconStyle>" + g_CRLF + 
                "\t\t\t<Icon>" + g_CRLF +
                "\t\t\t\t<href>!PLACEMARK_ICON_FILE!</href>" + g_CRLF +
                "\t\t\t\t<x>0</x>" + g_CRLF + 
                "\t\t\t\t<y>0</y>" + g_CRLF +
                "\t\t\t\t<w>32</w>" + g_CRLF +
                "\t\t\t\t<h>32</h>" + g_CRLF +
                "\t\t\t</Icon>" + g_CRLF + 
                "\t\t</IconStyle>" + g_CRLF +
                "       <BalloonStyle>" + g_CRLF +
                "           <color>fffff1aa</color>" + g_CRLF + 
                "       </BalloonStyle>" + g_CRLF +
                "\t\t<LineStyle>" + g_CRLF +
                "           <width>2</width>" + g_CRLF +
                "       </LineStyle>" + g_CRLF +
                "\t</Style>" + g_CRLF +
                "\t<Point>" + g_CRLF +
                "\t\t<altitudeMode>relativeToGround</altitudeMode>" + g_CRLF +
                "\t\t<coordinates>!LONGITUDE!,!LATITUDE!,50</coordinates>" + g_CRLF +
                "\t</Point>" + g_CRLF +
                "</Placemark>" + g_CRLF +
                "</kml>";
                sKMLData = sKMLData.Replace("!PLACEMARK_NAME!", sPlacemarkName);
                sKMLData = sKMLData.Replace("!SNIPPET!", sSnippet);
                sKMLData = sKMLData.Replace("!DESCRIPTION!", sDescription);
                // Replace changes every occurrence, which matters because latitude and longitude
                // appear in both LookAt and Point. Coordinates are written longitude first, as KML
                // requires.
                sKMLData = sKMLData.Replace("!LATITUDE!", sLatitude);
                sKMLData = sKMLData.Replace("!LONGITUDE!", sLongitude);
                // Earthquake placemarks get a camera range of 700000 metres viewed straight down
                // (tilt 0). All others get 7000 metres with a tilt of 70.
                sKMLData = sKMLData.Replace("!RANGE!", (sPlacemarkName.IndexOf("Earthquake") >= 0) ? "700000" : "7000");
                sKMLData = sKMLData.Replace("!TILT!", (sPlacemarkName.IndexOf("Earthquake") >= 0) ? "0" : "70");
                sKMLData = sKMLData.Replace("!DESCRIPTION_ICON_FILE!", sImageFilePath_Description);
                sKMLData = sKMLData.Replace("!PLACEMARK_ICON_FILE!", sImageFilePath_Placemark);
                // The file name carries the time to the second. A second call within the same
                // second reuses the name, and FileIO_WriteToText deletes the earlier file first,
                // so CreateNew still succeeds.
                Program.FileIO_WriteToText(sKMLData, sKMLFilePath, System.IO.FileMode.CreateNew);

                // start Google Earth and show KML file
                if (System.IO.File.Exists(sKMLFilePath))
                {
                    System.Diagnostics.ProcessStartInfo oStartInfo = new System.Diagnostics.ProcessStartInfo();
                    oStartInfo.FileName = g_sPath_GoogleEarth;
                    // The path is quoted so that spaces in the data folder reach the viewer as a
                    // single argument.
                    oStartInfo.Arguments = "\"" + sKMLFilePath + "\"";
                    oStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                    System.Diagnostics.Process.Start(oStartInfo);
                }
            }
            catch (Exception ex)
            {
                HandleTheError("Application - GoogleEarth_CreateData", ex, false);
            }
        }

        /// <summary>
        /// Encodes the image in the format named by the path's last three letters and returns the
        /// byte count. Any extension other than GIF, JPG or PNG gives 0; "map.jpeg", for example,
        /// ends in PEG and gives 0.
        /// </summary>
        public static int Get_Image_Size(System.Drawing.Image oImage, string sImageFilePath)
        {
            // load image into byte array
            try
            {
                byte[] oImageByteArray = null;
                string sImageFormat = Program.SubString_Right(sImageFilePath, 3).ToUpper();
                switch (sImageFormat)
                {
                    case "GIF":
                        oImageByteArray = GetBytes_FromImage(oImage, System.Drawing.Imaging.ImageFormat.Gif);
                        break;

                    case "JPG":
                        oImageByteArray = GetBytes_FromImage(oImage, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;

                    case "PNG":
                        oImageByteArray = GetBytes_FromImage(oImage, System.Drawing.Imaging.ImageFormat.Png);
                        break;

                    default:
                        return 0;
                }
                return oImageByteArray.Length;
            }
            catch (Exception ex)
            {
                HandleTheError("Application - Get_Image_Size", ex, false);
                return 0;
            }
        }

        /// <summary>
        /// Embedded resource names are the assembly's default namespace plus folder and file name,
        /// as in EarthAlerts.app_images.Alert_Earthquake.png. An unknown name gives a null stream;
        /// the Icon constructor then throws, and null is returned.
        /// </summary>
        public static System.Drawing.Icon GetIcon_FromResource(string sResourceName)
        {
            // return an icon from resource
            try
            {
                System.Reflection.Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
                System.IO.Stream s = a.GetManifestResourceStream(sResourceName);
                return new Icon(s);
            }
            catch (Exception ex)
            {
                HandleTheError("Application - GetIcon_FromResource", ex, false);
                return null;
            }
        }

        public static System.Drawing.Image Get_Image_FromResource(string sResourceName)
        {
            // return an image from resource
            try
            {
                System.Reflection.Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
                System.IO.Stream s = a.GetManifestResourceStream(sResourceName);
                // The stream is not closed, because an image made from a stream needs that stream
                // for its whole lifetime.
                return System.Drawing.Image.FromStream(s);
            }
            catch (Exception ex)
            {
                HandleTheError("Application - Get_Image_FromResource", ex, false);
                return null;
            }
        }

        public static XmlReader Get_XML_FromResource(string sResourceName)
        {
            // return an XML reader from resource
            try
            {
                System.Reflection.Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
                System.IO.Stream s = a.GetManifestResourceStream(sResourceName);
                // An unknown resource name gives a null stream, XmlReader.Create throws, and null
                // comes back after a silent report.
                return XmlReader.Create(s);
            }
            catch (Exception ex)
            {
                HandleTheError("Application - Get_XML_FromResource", ex, false);
                return null;
            }
        }

        /// <summary>
        /// Reads the whole file into memory, closes it, and decodes the bytes, so the returned
        /// image does not keep the file open. A missing file gives null straight away. An empty
        /// file, or bytes that fail to decode, also give null, and in that case the file is
        /// deleted.
        /// </summary>
        public static System.Drawing.Image Get_Image_FromFile(string sImageFile)
        {
            // return an image from a file
            try
            {
                if (!System.IO.File.Exists(sImageFile)) { return null; }

                System.Drawing.Image oResult;
                System.IO.FileStream oReader = new System.IO.FileStream(sImageFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader oBinaryReader = new System.IO.BinaryReader(oReader);
                // The file is read in one call, and the int cast limits this to files under 2 GB.
                byte[] oImageData = oBinaryReader.ReadBytes((int)oReader.Length);
                if (oImageData.Length == 0) { oResult = null; }
                else { oResult = Get_Image_FromBytes(oImageData); }
                if (oBinaryReader != null) { oBinaryReader.Close(); oBinaryReader = null; }
                if (oReader != null) { oReader.Close(); oReader = null; }

                if (oResult != null) { return oResult; }
                
                // the image on disk is zero bytes, delete it to prevent future attempts to read it
                FileIO_DeleteFileIfExists(sImageFile);
                return null;
            }
            catch (System.IO.IOException ex)
            {
                HandleTheError("Application - Get_Image_FromFile", ex, false);
                // delete existing file that was created during error so that next attempt will be downloaded
                System.IO.File.Delete(g_sPath_EA_ApplicationData_Images + sImageFile);
                return null;
            }
            catch (Exception ex)
            {
                HandleTheError("Application - Get_Image_FromFile", ex, false);
                // delete existing file that was created during error so that next attempt will be downloaded
                System.IO.File.Delete(g_sPath_EA_ApplicationData_Images + sImageFile);
                return null;
            }
        }

        /// <summary>
        /// Writes the image to sImageFile in the format given by its last three letters (GIF, JPG
        /// or PNG), replacing any existing file, and returns true on success. While
        /// g_bAllowImagesToBeSavedToFile is false it does nothing and returns false;
        /// WriteToFile_Image lifts that gate for a single call.
        /// </summary>
        public static bool SaveImage_ToFile(string sImageFile, System.Drawing.Image oImage)
        {
            if (!g_bAllowImagesToBeSavedToFile) { return false; }

            // save image to a file
            System.IO.FileStream oWriter;
            System.IO.BinaryWriter oBinaryWriter;
            byte[] oImageDataBytes = null;
            try
            {
                // The existing file is removed first because the stream is opened with CreateNew,
                // which fails when the file exists.
                Program.FileIO_DeleteFileIfExists(sImageFile);
                oWriter = new System.IO.FileStream(sImageFile, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write);
                oBinaryWriter = new System.IO.BinaryWriter(oWriter);
                string sImageFormat = SubString_Right(sImageFile, 3).ToUpper();
                switch (sImageFormat)
                {
                    case "GIF":
                        oImageDataBytes = GetBytes_FromImage(oImage, System.Drawing.Imaging.ImageFormat.Gif);
                        break;
                    case "JPG":
                        oImageDataBytes = GetBytes_FromImage(oImage, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;
                    case "PNG":
                        oImageDataBytes = GetBytes_FromImage(oImage, System.Drawing.Imaging.ImageFormat.Png);
                        break;
                }
                // Bytes go through the BinaryWriter one at a time. With an extension outside the
                // three handled ones there are no bytes, and the resulting exception makes the
                // method return false.
                foreach (byte oByte in oImageDataBytes) { oBinaryWriter.Write(oByte); }
                if (oBinaryWriter != null) { oBinaryWriter.Close(); oBinaryWriter = null; }
                if (oWriter != null) { oWriter.Close(); oWriter = null; }
                return true;
            }
            catch (System.IO.IOException ex)
            {
                HandleTheError("Application - SaveImage_ToFile", ex, false);
                return false;
            }
            catch (Exception ex)
            {
                HandleTheError("Application - SaveImage_ToFile", ex, false);
                return false;
            }
        }

        /// <summary>
        /// Copies the bytes into a memory stream, rewinds it and decodes. The stream is left open
        /// because the image keeps using it. Data that cannot be decoded gives null.
        /// </summary>
        private static System.Drawing.Image Get_Image_FromBytes(byte[] oImageArray)
        {
            // convert byte array into image
            System.IO.MemoryStream oStream = new System.IO.MemoryStream();
            try
            {
                oStream.Write(oImageArray, 0, oImageArray.Length);
                // Rewinding is required: decoding reads from the current position, which is at the
                // end after Write.
                oStream.Position = 0;
                return Image.FromStream(oStream);
            }
            catch (Exception ex)
            {
                HandleTheError("Application - Get_Image_FromBytes", ex, false);
                return null;
            }
        }

        /// <summary>
        /// Encodes the image into a byte array in the given format. Any failure returns null after
        /// a silent report.
        /// </summary>
        internal static byte[] GetBytes_FromImage(System.Drawing.Image oImage, System.Drawing.Imaging.ImageFormat oImageFormat)
        {
            // convert image to byte array
            System.IO.MemoryStream oStream = new System.IO.MemoryStream();
            try
            {
                oImage.Save(oStream, oImageFormat);
                return oStream.ToArray();
            }
            catch (Exception ex)
            {
                HandleTheError("Application - GetBytes_FromImage", ex, false);
                return null;
            }
        }

        /// <summary>
        /// Plays a sound file with SoundPlayer; an empty name or a missing file is ignored without
        /// a report. If SoundPlayer rejects the file as not PCM wave, the Win32 PlaySound call is
        /// tried instead with the file-name and asynchronous flags. Any other error is reported
        /// silently.
        /// </summary>
        public static void PlaySoundFile(string sPathAndFilename)
        {
            // this plays the audio asynchronously
            int SND_ASYNC = 0x0001;
            // the name parameter is a file name
            int SND_FILENAME = 0x20000;
            try
            {
                // first check to see if a sound file was specified.
                if (sPathAndFilename.Length == 0 | !System.IO.File.Exists(sPathAndFilename)) { return; }

                // let's run this asynchronously 
                System.Media.SoundPlayer oPlayer = new System.Media.SoundPlayer();
                oPlayer.SoundLocation = sPathAndFilename;
                // Play loads the file and plays it on another thread, so this call returns without
                // waiting for the sound to finish.
                oPlayer.Play();
            }
            catch (Exception ex)
            {
                // The fallback is chosen by matching the English text of the exception message.
                if (ex.Message.IndexOf("Sound API only supports playing PCM wave files.") >= 0) 
                { 
                    int retVal = Program.PlaySound(sPathAndFilename, 0, SND_FILENAME | SND_ASYNC);
                }
                else
                {
                    HandleTheError("Application - PlaySoundFile", ex, false);
                }
            }
        }

        /// <summary>
        /// Sends one message and returns an empty string on success, or a user-facing reason on
        /// failure. The reasons are a missing server or port, a missing sender, recipient, subject
        /// or body, or the exception message followed by its inner exception. Attachments are full
        /// paths separated by |. Credentials are set only when both the user name and the password
        /// are non-empty.
        /// </summary>
        public static string SendEmail(string sSMTP_Server, string sSMTP_Port, bool bSMTP_EnableSSL, string sSMTP_UserName, string sSMTP_Password, string sRecipient, string sSender, string sSubject, string sMessageBody, string sAttachFile, bool bBodyFormatHTML)
        {
            // The validation messages use g_LF line breaks, and an empty string counts as missing.
            if (sSMTP_Server == "" | sSMTP_Port == "") { return "Sorry, cannot send message!" + g_LF + g_LF + "Required SMTP settings are missing: Outgoing Mail Server and/or Port..."; }
            else if (sRecipient == "" | sSender == "" | sSubject == "" | sMessageBody == "") { return "Sorry, cannot send message!" + g_LF + g_LF + "Sender, Recipient, Subject, and/or Body are missing..."; }
            try
            {
                MailMessage oMail = new MailMessage(sSender, sRecipient);
                SmtpClient oClient = new SmtpClient();
                oMail.Subject = sSubject;
                oMail.Body = sMessageBody;
                oMail.IsBodyHtml = bBodyFormatHTML;
                if (sAttachFile != "") { foreach (string sFile in sAttachFile.Split('|')) { oMail.Attachments.Add(new System.Net.Mail.Attachment(sFile)); } }
                oClient.Host = sSMTP_Server;
                // A non-numeric port makes int.Parse throw inside the try, so the parse error
                // comes back as the returned message.
                oClient.Port = int.Parse(sSMTP_Port);
                oClient.EnableSsl = bSMTP_EnableSSL;
                if(sSMTP_UserName != "" && sSMTP_Password != "") {  oClient.Credentials = new NetworkCredential(sSMTP_UserName, sSMTP_Password); }
                oClient.Send(oMail);
            }
            catch (Exception ex)
            {
                HandleTheError("Application - SendEmail", ex, false);
                return ex.Message + g_LF + g_LF + ex.InnerException;
            }
            return "";
        }

        /// <summary>
        /// Errors from building or opening the connection are reported silently instead of being
        /// thrown to the caller.
        /// </summary>
        public static void ApplicationDatabase_Open()
        {
            try
            {
                // The Jet database lives in the program folder, next to the exe.
                // Only Windows has the Jet OLE DB provider; elsewhere no connection object is made.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT) { return; }
                // Builds the Jet 4.0 provider string with the database password. The data source
                // is an absolute path, so it does not depend on the working directory.
                string sProviderConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Program.g_sPath_EA_ProgramFiles + m_sAppDatabase_Name + ";Jet OLEDB:Database Password=" + m_sAppDatabase_Password;
                g_oApplicationDatabase_Connection = new OleDbConnection(sProviderConnection);
                g_oApplicationDatabase_Connection.Open();

                // hide temporary database file used for data updates
                System.IO.File.SetAttributes(g_sPath_EA_ProgramFiles + m_sAppDatabase_Name.Replace(".KDR", ".ldb"), FileAttributes.Hidden);

            }
            catch (Exception ex)
            {
                HandleTheError("Application - ApplicationDatabase_Open", ex, false);
            }
        }

        /// <summary>
        /// Closes, disposes and clears the shared connection. A second call finds null and does
        /// nothing.
        /// </summary>
        public static void ApplicationDatabase_Close()
        {
            try
            {
                if (g_oApplicationDatabase_Connection != null)
                {
                    g_oApplicationDatabase_Connection.Close();
                    g_oApplicationDatabase_Connection.Dispose();
                    g_oApplicationDatabase_Connection = null;
                }
            }
            catch (Exception ex)
            {
                HandleTheError("Application - ApplicationDatabase_Close", ex, false);
            }
        }

        /// <summary>
        /// Reads the whole file as text, with StreamReader detecting the encoding from any
        /// byte-order mark. Any failure, including a missing file, gives an empty string.
        /// </summary>
        public static string FileIO_LoadText(string sFile)
        {
            //This function will read data from a text file
            string sDataReadFromTextFile = "";
            try
            {
                System.IO.FileStream oReader = new System.IO.FileStream(sFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.StreamReader oStreamReader = new System.IO.StreamReader(oReader);
                sDataReadFromTextFile = oStreamReader.ReadToEnd();
                if (oStreamReader != null) { oStreamReader.Close(); oStreamReader = null; }
                if (oReader != null) { oReader.Close(); oReader = null; }
            }
            catch (Exception ex)
            {
                HandleTheError("Application - FileIO_LoadText", ex, false);
            }
            return sDataReadFromTextFile;
        }

        /// <summary>
        /// Writes the text to sFile. For any mode other than Append, the file is deleted first,
        /// which is what lets callers pass CreateNew to overwrite. Append adds to the end, or
        /// creates the file. Errors are reported silently.
        /// </summary>
        public static void FileIO_WriteToText(string sDataToWrite, string sFile, System.IO.FileMode oFileMode)
        {
            //This function will write the passed data in to a text file
            try
            {
                if (oFileMode != System.IO.FileMode.Append) { Program.FileIO_DeleteFileIfExists(sFile); }
                System.IO.FileStream oWriter = new System.IO.FileStream(sFile, oFileMode, System.IO.FileAccess.Write);
                // StreamWriter defaults to UTF-8 without a byte-order mark.
                System.IO.StreamWriter oStreamWriter = new System.IO.StreamWriter(oWriter);
                oStreamWriter.Write(sDataToWrite);
                oStreamWriter.Flush();
                if (oStreamWriter != null) { oStreamWriter.Close(); oStreamWriter = null; }
                if (oWriter != null) { oWriter.Close(); oWriter = null; }
            }
            catch (Exception ex)
            {
                HandleTheError("Application - FileIO_WriteToText", ex, false);
            }
        }

        /// <summary>
        /// Deletes files at the top level of sDirectory whose upper-cased names contain sFileType,
        /// or every file when sFileType is empty. sDirectory must end with a separator, because
        /// file names are appended to it directly. sFileType should be upper case, such as ".KML",
        /// since only the file name is upper-cased. A file that cannot be deleted is skipped.
        /// </summary>
        public static void FileIO_DeleteFilesInFolder(string sDirectory, string sFileType)
        {
            try
            {
                if (System.IO.Directory.Exists(sDirectory))
                {
                    System.IO.DirectoryInfo oDirectory = new System.IO.DirectoryInfo(sDirectory);
                    System.IO.FileInfo[] oFiles = oDirectory.GetFiles();
                    foreach (System.IO.FileInfo oFile in oFiles)
                    {
                        try
                        {
                            if (sFileType == "")
                            {
                                System.IO.File.Delete(sDirectory + oFile.Name);
                            }
                            else
                            {
                                if (oFile.Name.ToUpper().IndexOf(sFileType) >= 0) { System.IO.File.Delete(sDirectory + oFile.Name); }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                HandleTheError("Application - FileIO_DeleteFilesInFolder", ex, false);
            }
        }

        public static void FileIO_DeleteFileIfExists(string sFile)
        {
            // deletes a file
            try
            {
                if (System.IO.File.Exists(sFile))
                {
                    System.IO.File.Delete(sFile);
                }
            }
            catch (Exception ex)
            {
                HandleTheError("Application - FileIO_DeleteFileIfExists", ex, false);
            }
        }

        /// <summary>
        /// Distance between two points given in degrees, rounded down to whole miles or kilometres.
        /// For example, 0,0 to 1,0 gives a central angle of about 0.017453 radians, which is 69
        /// miles or 111 kilometres. Any exception gives 0.
        /// </summary>
        public static int Calculate_GreatCircleFormula(double dLocation1_Latitude, double dLocation1_Longitude, double dLocation2_Latitude, double dLocation2_Longitude, Program.enumDistanceMeasurement iDistanceType)
        {
            int iDistance = 0;
            try
            {
                // The Great Circle Formula calculates the distance between two
                //      points on the surface of the earth.
                // Z = arccos[ sin(Lat1)sin(Lat2) + cos(Lat1)cos(Lat2)cos(Lon2-Lon1) ]
                // Distance = Z * 3956.665 miles
                // Distance = Z * 6367.52645 kilometers

                double dConstant_Miles = 3956.665;
                // These factors are the earth's radius in miles and in kilometres. They turn the
                // central angle in radians into a distance.
                double dConstant_Kilometers = 6367.52645;

                // convert degrees to radians
                dLocation1_Latitude = Calculate_Rad(dLocation1_Latitude);
                // Only the latitudes are converted here; the longitude difference is converted
                // inside the formula below.
                dLocation2_Latitude = Calculate_Rad(dLocation2_Latitude);

                // use the great circle formula for calculating the distance between points
                double dResult = Calculate_ArcCos(System.Math.Sin(dLocation1_Latitude) * System.Math.Sin(dLocation2_Latitude) + System.Math.Cos(dLocation1_Latitude) * (System.Math.Cos(dLocation2_Latitude) * System.Math.Cos(Calculate_Rad(dLocation2_Longitude - dLocation1_Longitude))));

                // convert result to miles or kilometers, rounding down
                if (iDistanceType == enumDistanceMeasurement.Miles) { iDistance = (int)System.Math.Floor(dResult * dConstant_Miles); }
                else if (iDistanceType == enumDistanceMeasurement.Kilometers) { iDistance = (int)System.Math.Floor(dResult * dConstant_Kilometers); }
            }
            catch (Exception ex)
            {
                HandleTheError("UPDATER - Calculate_GreatCircleFormula", ex, false);
                iDistance = 0;
            }
            return iDistance;
        }

        /// <summary>
        /// Degrees to radians: Atan(1) is pi/4, so X / 45 * pi/4 equals X * pi/180. For example,
        /// 180 degrees gives pi.
        /// </summary>
        private static double Calculate_Rad(double X)
        {
            double dResult = 0;
            try
            {
                dResult = X / 45 * System.Math.Atan(1);
            }
            catch (Exception ex)
            {
                HandleTheError("UPDATER - Calculate_Rad", ex, false);
                dResult = 0;
            }
            return dResult;
        }

        /// <summary>
        /// Computes arccosine from arctangent as Atan(-X / Sqrt(1 - X*X)) + pi/2. X = 0 gives pi/2,
        /// and X = -1 gives pi. At X = 1 the division yields infinity and the result is 0, matching
        /// acos. Inputs outside -1 to 1 give NaN rather than an exception.
        /// </summary>
        private static double Calculate_ArcCos(double X)
        {
            double dResult = 0;
            try
            {
                dResult = (System.Math.Atan((X / System.Math.Sqrt(X * X * -1 + 1)) * -1) + 2 * System.Math.Atan(1));
            }
            catch (Exception ex)
            {
                HandleTheError("UPDATER - Calculate_ArcCos", ex, false);
                dResult = 0;
            }
            return dResult;
        }

        /// <summary>
        /// Saves an image whatever g_bAllowImagesToBeSavedToFile holds; the flag is put back after.
        /// </summary>
        public static bool WriteToFile_Image(string sImageFile, System.Drawing.Image oImage)
        {
            // SaveImage_ToFile catches its own exceptions, so the flag is always restored below.
            bool bAllowImagesToBeSavedToFile = g_bAllowImagesToBeSavedToFile;
            g_bAllowImagesToBeSavedToFile = true;
            bool bResult = SaveImage_ToFile(sImageFile, oImage);
            g_bAllowImagesToBeSavedToFile = bAllowImagesToBeSavedToFile;
            return bResult;
        }

        public static string ReplaceFirstOccurrence(string sSource, string sToFind, string sToReplace)
        {
            // ReplaceByCount with a count of 1; for "-" and "+", "a-b-c" becomes "a+b-c".
            return ReplaceByCount(sSource, sToFind, sToReplace, 1);
        }

        /// <summary>
        /// Turns the numeric character references left in the text (&amp;#xHH; and &amp;#NNN;) into
        /// their characters.
        /// </summary>
        public static string ReplaceExtendedCharactersHTML(string sRawData)
        {
            // Matches hex references with 1 to 6 digits after a lowercase x, and decimal
            // references with 1 to 7 digits. Both &#x41; and &#65; become A, and &#233; becomes é.
            // Named entities such as &amp; are left untouched. A code above 0x10FFFF, or one in
            // the surrogate range, makes ConvertFromUtf32 throw out of this method.
            return System.Text.RegularExpressions.Regex.Replace(sRawData, "&#(x[0-9A-Fa-f]{1,6}|[0-9]{1,7});", m =>
                char.ConvertFromUtf32(m.Groups[1].Value.StartsWith("x") ? Convert.ToInt32(m.Groups[1].Value.Substring(1), 16) : int.Parse(m.Groups[1].Value)));
        }

        /// <summary>
        /// Edit-distance table: cell [i, j] holds the fewest single-character insertions, deletions
        /// or substitutions that turn the first i characters of sSource into the first j characters
        /// of sTarget. For example, "kitten" to "sitting" gives 3. The comparison is
        /// case-sensitive, and a null argument throws.
        /// </summary>
        public static int LevenshteinDistance_Compute(string sSource, string sTarget)
        {
            int[,] aDistance = new int[sSource.Length + 1, sTarget.Length + 1];
            // The first row and column count pure insertions or deletions from an empty string.
            for (int i = 0; i <= sSource.Length; i++) { aDistance[i, 0] = i; }
            for (int j = 0; j <= sTarget.Length; j++) { aDistance[0, j] = j; }
            for (int i = 1; i <= sSource.Length; i++)
            {
                for (int j = 1; j <= sTarget.Length; j++)
                {
                    int iCost = (sSource[i - 1] == sTarget[j - 1]) ? 0 : 1;
                    aDistance[i, j] = System.Math.Min(System.Math.Min(aDistance[i - 1, j] + 1, aDistance[i, j - 1] + 1), aDistance[i - 1, j - 1] + iCost);
                }
            }
            return aDistance[sSource.Length, sTarget.Length];
        }

        /// <summary>
        /// Extracts the .kml held in a compressed .kmz in sFolder as a .kml of the same base name.
        /// </summary>
        public static void FileIO_ExtractFromCompressed(string sFolder, string sCompressedFile)
        {
            // Opens the archive read-only and extracts only the first entry whose name ends in
            // .KML, saving it under the archive's base name; for example, alerts.kmz gives
            // alerts.kml in the same folder. sFolder must end with a separator. Errors are
            // reported silently.
            try
            {
                using (System.IO.Compression.ZipArchive oArchive = System.IO.Compression.ZipFile.OpenRead(sFolder + sCompressedFile))
                {
                    foreach (System.IO.Compression.ZipArchiveEntry oEntry in oArchive.Entries)
                    {
                        if (oEntry.Name.ToUpper().EndsWith(".KML"))
                        {
                            string sFile = sFolder + System.IO.Path.GetFileNameWithoutExtension(sCompressedFile) + ".kml";
                            // The target is deleted first because ExtractToFile without the
                            // overwrite option fails when the file exists.
                            FileIO_DeleteFileIfExists(sFile);
                            System.IO.Compression.ZipFileExtensions.ExtractToFile(oEntry, sFile);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HandleTheError("Application - FileIO_ExtractFromCompressed", ex, false);
            }
        }

        /// <summary>
        /// Downloads a KML/KMZ file into the Google Earth data folder, then opens it in the viewer
        /// when asked to.
        /// </summary>
        public static void GoogleEarth_DownloadData_LaunchApp(string sURL, string sLocalFile, bool bLaunchApp = false)
        {
            try
            {
                // The previous copy is removed before the download. DownloadFile blocks until the
                // transfer ends, and any error skips the launch and is reported silently.
                FileIO_DeleteFileIfExists(g_sPath_EA_ApplicationData_GoogleEarth + sLocalFile);
                using (WebClient oWebClient = new WebClient())
                {
                    oWebClient.DownloadFile(sURL, g_sPath_EA_ApplicationData_GoogleEarth + sLocalFile);
                }
                if (bLaunchApp) { GoogleEarth_Launch(sLocalFile); }
            }
            catch (Exception ex)
            {
                HandleTheError("Application - GoogleEarth_DownloadData_LaunchApp", ex, false);
            }
        }

        /// <summary>
        /// Opens a file of the Google Earth data folder in the viewer.
        /// </summary>
        public static void GoogleEarth_Launch(string sLocalFile)
        {
            try
            {
                // Starts the viewer only when its path is known and the file exists in the viewer
                // data folder; otherwise nothing happens.
                if (GoogleEarth_IsInstalled() && System.IO.File.Exists(g_sPath_EA_ApplicationData_GoogleEarth + sLocalFile))
                {
                    System.Diagnostics.ProcessStartInfo oStartInfo = new System.Diagnostics.ProcessStartInfo();
                    oStartInfo.FileName = g_sPath_GoogleEarth;
                    oStartInfo.Arguments = "\"" + g_sPath_EA_ApplicationData_GoogleEarth + sLocalFile + "\"";
                    oStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                    System.Diagnostics.Process.Start(oStartInfo);
                }
            }
            catch (Exception ex)
            {
                HandleTheError("Application - GoogleEarth_Launch", ex, false);
            }
        }

        /// <summary>
        /// Waits (at most 30 seconds) until a running viewer is idle, so a second file opened after
        /// it goes into the same window.
        /// </summary>
        public static void GoogleEarth_WaitForIdle()
        {
            try
            {
                // The process name comes from the file name of the cached viewer path. Each
                // matching process gets up to 30000 ms to become idle. An exception from any one
                // of them, such as a process without a window, ends the loop silently.
                foreach (System.Diagnostics.Process oProcess in System.Diagnostics.Process.GetProcessesByName(System.IO.Path.GetFileNameWithoutExtension(g_sPath_GoogleEarth)))
                {
                    oProcess.WaitForInputIdle(30000);
                }
            }
            catch { }
        }

        /// <summary>
        /// Sends through the SMTP server of the user's settings.
        /// </summary>
        public static string SendEmail(string sRecipient, string sSender, string sSubject, string sMessageBody, string sAttachFile, bool bBodyFormatHTML)
        {
            // Passes the SMTP server, port, SSL flag, user name and password from USER to the full
            // overload. The same result rule applies: an empty string on success, otherwise a
            // reason text.
            return SendEmail(USER.Notify_EmailMobile_SMTP_Server, USER.Notify_EmailMobile_SMTP_Port, USER.Notify_EmailMobile_SMTP_EnableSSL, USER.Notify_EmailMobile_SMTP_UserName, USER.Notify_EmailMobile_SMTP_Password, sRecipient, sSender, sSubject, sMessageBody, sAttachFile, bBodyFormatHTML);
        }
    }
}
