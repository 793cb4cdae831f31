/*
 * Runs one update pass for the main application. A numeric command-line argument picks the update
 * type. Static steps then download zip packages into a per-user application-data folder, run an
 * external program over them, and either launch a setup executable or copy the unpacked executable
 * and database files into the program folder. The steps share state only through static fields:
 * the update type, the download list, the two folder paths and the public status code and text.
 * PerformStartupTasks must run first because it fills the download list and both paths that every
 * later step builds file names from. Each step reports failure by setting status Unsuccessful with
 * a message instead of throwing.
 */
using System;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace UpdateHelper
{
    public sealed class Program
    {
        //======================================================================
        // Add any constants here.
        //======================================================================
        private const string m_sFile_SetupOriginal = "setup.exe";
        /// <summary>
        /// Name the extracted setup program is copied to before it is launched; PerformUpdate looks
        /// for a running process named by this file name without its extension.
        /// </summary>
        private const string m_sFile_Setup = "SETUP_EA.EXE";

        private const string m_sFolderName_EarthAlerts = "Earth Alerts";
        private const string m_sFile_Application_EarthAlerts = "EarthAlerts.exe";
        /// <summary>
        /// Name of a replacement copy of this helper; PerformUpdate copies it next to the running
        /// executable rather than over it.
        /// </summary>
        private const string m_sFile_Application_UpdateHelper = "New_UpdateHelper.exe";
        /// <summary>
        /// Database file name; in the program folder it is kept read-only, so PerformUpdate clears
        /// that attribute before replacing it and sets it again afterwards.
        /// </summary>
        private const string m_sFile_Application_Database = "EA_APP.KDR";

        /// <summary>
        /// Base address that each download file name is appended to, so it must end with a slash.
        /// </summary>
        private const string m_sURL_DownloadFilesLocation = "https://updates.example/files/";

        //======================================================================
        // Add any variables or members here.
        //======================================================================
        public static enumApplication_UpdateType g_iApplication_UpdateType = enumApplication_UpdateType.None;

        /// <summary>
        /// Progress stage shared between the steps; each step sets it when it starts and again when
        /// it finishes or fails.
        /// </summary>
        public static enumCurrent_Status g_iCurrentStatus = enumCurrent_Status.Begin;
        public static string g_sCurrentStatusText = "Performing startup tasks...";
        /// <summary>
        /// A single line-feed character, used to break lines in the error messages placed in the
        /// status text.
        /// </summary>
        public static string g_LF = Convert.ToString((char)10);

        /// <summary>
        /// Set by a step that fails through its own checks rather than an exception.
        /// PerformDownloads then keeps the status Unsuccessful instead of overwriting it with
        /// DownloadCompleted.
        /// </summary>
        private static bool m_bUnsuccessful = false;

        /// <summary>
        /// Raw integer from the first command-line argument, later cast to the update type.
        /// </summary>
        private static int m_iValueArgs = 0;
        private static string m_sPath_ProgramFiles = "";
        private static string m_sPath_ApplicationData = "";
        /// <summary>
        /// Zip file names to fetch, built by PerformStartupTasks; stays null until at least one
        /// name is added.
        /// </summary>
        private static string[] m_oDownloadFiles = null;

        /// <summary>
        /// Values match the integer passed on the command line; for example, argument "4" selects
        /// ApplicationAndDatabaseFiles. TEST and any unlisted number fall into the default branches
        /// of the switches.
        /// </summary>
        public enum enumApplication_UpdateType
        {
            None = 0,
            FullInstallation = 1,
            ApplicationFilesOnly = 2,
            DatabaseFileOnly = 3,
            ApplicationAndDatabaseFiles = 4,
            TEST = 9999
        }

        /// <summary>
        /// Stages 1 to 10 follow the order the steps run in, and 99 and above are final outcomes.
        /// </summary>
        public enum enumCurrent_Status
        {
            Begin = 1,
            StartupTasksStarted = 2,
            StartupTasksCompleted = 3,
            DownloadStarted = 4,
            DownloadCompleted = 5,
            ExtractFilesStarted = 6,
            ExtractFilesCompleted = 7,
            UpdateStarted = 8,
            UpdateCompleted = 9,
            FinalCleanup = 10,
            Unsuccessful = 99,
            Successful = 100,
            Successful_RestartNow = 101,
            Successful_InstallNow = 102
        }

        //======================================================================
        // This is the main entry point of the application.
        //======================================================================
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // With no arguments this throws IndexOutOfRangeException, and a non-numeric
                // argument throws FormatException. Either way the catch below skips the window
                // entirely.
                m_iValueArgs = int.Parse(args[0]);
                // The cast does not check the value; an unlisted number such as 7 becomes an
                // undefined enum value and is handled by the default branches.
                g_iApplication_UpdateType = (enumApplication_UpdateType)m_iValueArgs;

                // Place any start-up application code here.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Blocks until the window closes; everything after this line runs once the update
                // pass has ended.
                Application.Run(new frmUpdateHelper());

                // Place any close-down application code here.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                // m_sPath_ProgramFiles is filled only by PerformStartupTasks. The launch below
                // uses the same folder path.
                Environment.CurrentDirectory = m_sPath_ProgramFiles;

                // Start application
                if (g_iCurrentStatus == enumCurrent_Status.Successful_RestartNow)
                {
                    Process currentProcess = null;
                    currentProcess = Process.Start(m_sPath_ProgramFiles + m_sFile_Application_EarthAlerts);
                }
            }
            catch { }

            Application.Exit();
        }

        public static void PerformStartupTasks()
        {
            string oAssemblyLocation = "";

            try
            {
                g_iCurrentStatus = enumCurrent_Status.StartupTasksStarted;
                g_sCurrentStatusText = "Performing startup tasks...";
                // The type is re-read from the stored argument, so this method does not depend on
                // Main having set it first.
                g_iApplication_UpdateType = (enumApplication_UpdateType)m_iValueArgs;
                switch (g_iApplication_UpdateType)
                {
                    case enumApplication_UpdateType.FullInstallation:
                        // AddToArray returns a new array each time, so the result must be assigned
                        // back.
                        m_oDownloadFiles = AddToArray(m_oDownloadFiles, "Setup_EarthAlerts.zip");
                        break;
                    case enumApplication_UpdateType.ApplicationFilesOnly:
                        m_oDownloadFiles = AddToArray(m_oDownloadFiles, "Update_Application.zip");
                        break;
                    case enumApplication_UpdateType.DatabaseFileOnly:
                        m_oDownloadFiles = AddToArray(m_oDownloadFiles, "Update_Database.zip");
                        break;
                    case enumApplication_UpdateType.ApplicationAndDatabaseFiles:
                        m_oDownloadFiles = AddToArray(m_oDownloadFiles, "Update_Application.zip");
                        m_oDownloadFiles = AddToArray(m_oDownloadFiles, "Update_Database.zip");
                        break;
                    default:
                        // Exit only asks the message loops to close, so the code after the switch
                        // still runs.
                        Application.Exit();
                        break;
                }

                oAssemblyLocation = System.Reflection.Assembly.GetExecutingAssembly().Location;
                // Strips the executable name from its full path to get the program folder with its
                // trailing backslash, e.g. "C:\App\UpdateHelper.exe" becomes "C:\App\". The
                // replacement is case-sensitive and needs the file to have exactly this name.
                m_sPath_ProgramFiles = oAssemblyLocation.Replace("UpdateHelper.exe", "");
                // Every file name below is concatenated directly onto this path, so the trailing
                // backslash is required.
                m_sPath_ApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + m_sFolderName_EarthAlerts + "\\";

                Environment.CurrentDirectory = m_sPath_ProgramFiles;
                // Clears leftovers from earlier runs so the download and copy steps find no
                // existing files.
                PerformCleanup();

                g_iCurrentStatus = enumCurrent_Status.StartupTasksCompleted;
            }
            catch (Exception er)
            {
                g_iCurrentStatus = enumCurrent_Status.Unsuccessful;
                g_sCurrentStatusText = "Error in procedure 'PerformStartupTasks':" + g_LF + er.Message + g_LF;
            }
        }

        public static void PerformDownloads()
        {
            try
            {
                g_iCurrentStatus = enumCurrent_Status.DownloadStarted;
                switch (g_iApplication_UpdateType)
                {
                    case enumApplication_UpdateType.FullInstallation:
                        g_sCurrentStatusText = "Downloading INSTALLATION file...";
                        break;
                    case enumApplication_UpdateType.ApplicationFilesOnly:
                        g_sCurrentStatusText = "Downloading Application UPDATE file...";
                        break;
                    case enumApplication_UpdateType.DatabaseFileOnly:
                        g_sCurrentStatusText = "Downloading Database UPDATE file...";
                        break;
                    case enumApplication_UpdateType.ApplicationAndDatabaseFiles:
                        g_sCurrentStatusText = "Downloading Application and Database UPDATE files...";
                        break;
                }

                string sDownloadFile = "";
                string sDownloadURL = "";
                // Files are fetched in list order; a failed check stops the loop and the remaining
                // files are not downloaded.
                for(int i = 0; i <= m_oDownloadFiles.Length - 1; i++)
                {
                    sDownloadFile = m_oDownloadFiles[i];

                    // FileMode.CreateNew below throws if the file already exists, so any stale
                    // copy is removed first.
                    DeleteFileIfExists(m_sPath_ApplicationData + sDownloadFile);

                    sDownloadURL = m_sURL_DownloadFilesLocation + sDownloadFile;
                    System.Net.WebRequest myReq = System.Net.WebRequest.Create(sDownloadURL);
                    // HTTP errors surface here as a WebException, which the outer catch turns into
                    // an Unsuccessful status.
                    System.Net.WebResponse myResp = myReq.GetResponse();

                    byte[] barr = new Byte[32768];
                    using (System.IO.Stream rs = myResp.GetResponseStream())
                    {
                        using (System.IO.FileStream ws = new System.IO.FileStream((m_sPath_ApplicationData + sDownloadFile), System.IO.FileMode.CreateNew))
                        {
                            int n = 0;
                            // Copies the response in 32 KB chunks until Read returns 0 at end of
                            // stream. Each write uses n because the last chunk is usually shorter
                            // than the buffer.
                            while ((n = rs.Read(barr, 0, barr.Length)) > 0)
                            {
                                ws.Write(barr, 0, n);
                            }
                        }
                    }

                    // FileInfo reads the length lazily on first access. This runs after the using
                    // blocks have closed the file, so the size check sees everything written.
                    System.IO.FileInfo oFile = new System.IO.FileInfo(m_sPath_ApplicationData + sDownloadFile);
                    if (!(System.IO.File.Exists(m_sPath_ApplicationData + sDownloadFile)))
                    {
                        m_bUnsuccessful = true;
                        g_iCurrentStatus = enumCurrent_Status.Unsuccessful;
                        g_sCurrentStatusText = "Error in procedure 'PerformDownloads':" + g_LF + "Download file not found.";
                        break;
                    }
                    // An empty body, such as a zero-length response, is treated as a failed
                    // download.
                    if (oFile.Length == 0)
                    {
                        m_bUnsuccessful = true;
                        g_iCurrentStatus = enumCurrent_Status.Unsuccessful;
                        g_sCurrentStatusText = "Error in procedure 'PerformDownloads':" + g_LF + "Download file does not contain data.";
                        break;
                    }
                }

                if (!(m_bUnsuccessful))
                {
                    g_iCurrentStatus = enumCurrent_Status.DownloadCompleted;
                    g_sCurrentStatusText = "Download process complete...";
                }
            }
            catch (Exception er)
            {
                g_iCurrentStatus = enumCurrent_Status.Unsuccessful;
                g_sCurrentStatusText = "Error in procedure 'PerformDownloads':" + g_LF + er.Message + g_LF;
            }
        }

        public static void PerformExtraction()
        {
            try
            {
                g_iCurrentStatus = enumCurrent_Status.ExtractFilesStarted;
                switch (g_iApplication_UpdateType)
                {
                    case enumApplication_UpdateType.FullInstallation:
                        g_sCurrentStatusText = "Extracting contents from INSTALL file...";
                        break;
                    case enumApplication_UpdateType.ApplicationFilesOnly:
                    case enumApplication_UpdateType.DatabaseFileOnly:
                        g_sCurrentStatusText = "Extracting contents from UPDATE file...";
                        break;
                    default:
                        g_sCurrentStatusText = "Extracting contents from UPDATE files...";
                        break;
                }
                // The relative "*.zip" argument resolves against the current directory, so this
                // points it at the download folder.
                Environment.CurrentDirectory = m_sPath_ApplicationData;

                Process currentProcess = new Process();
                currentProcess.StartInfo.FileName = m_sPath_ProgramFiles + "PAEXT.EXE";
                currentProcess.StartInfo.Arguments="*.zip";
                currentProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                currentProcess.Start();
                // Busy-polls HasExited until the external program ends, so the copy below runs
                // only after it has finished writing files.
                while (true)
                {
                    if (currentProcess.HasExited)
                    {
                        currentProcess.Close();
                        currentProcess = null;
                        break;
                    }
                }

                if (g_iApplication_UpdateType == enumApplication_UpdateType.FullInstallation)
                {
                    // File.Copy without overwrite throws if the target exists. The startup cleanup
                    // removes earlier copies from this folder first.
                    System.IO.File.Copy(m_sPath_ApplicationData + m_sFile_SetupOriginal, m_sPath_ApplicationData + m_sFile_Setup);
                }

                g_iCurrentStatus = enumCurrent_Status.ExtractFilesCompleted;
            }
            catch (Exception er)
            {
                g_iCurrentStatus = enumCurrent_Status.Unsuccessful;
                g_sCurrentStatusText = "Error in procedure 'PerformExtraction':" + g_LF + er.Message + g_LF;
            }
        }

        public static void PerformUpdate()
        {
            try
            {
                g_iCurrentStatus = enumCurrent_Status.UpdateStarted;
                switch (g_iApplication_UpdateType)
                {
                    case enumApplication_UpdateType.FullInstallation:
                        // Checks for the renamed copy made in PerformExtraction.
                        if (!(System.IO.File.Exists(m_sPath_ApplicationData + m_sFile_Setup)))
                        {
                            m_bUnsuccessful = true;
                            g_sCurrentStatusText = "Cannot find installation file!";
                            // Returns with the status still UpdateStarted and only the text
                            // changed.
                            return;
                        }

                        g_sCurrentStatusText = "Preparing Earth Alerts installation...";

                        Process currentProcess = null;
                        currentProcess = Process.Start(m_sPath_ApplicationData + m_sFile_Setup);
                        // GetProcessesByName takes the name without ".exe".
                        Process[] aProcesses = Process.GetProcessesByName("SETUP_EA");
                        while (true)
                        {
                            // Stops waiting as soon as a SETUP_EA process is seen, or the started
                            // process is null or has already exited, and records Successful. The
                            // full installation returns here and never reaches the file copying
                            // below.
                            if (aProcesses.Length > 0 || currentProcess == null || currentProcess.HasExited)
                            {
                                //The SETUP_EA.EXE process is running (or has already ended).
                                g_iCurrentStatus = enumCurrent_Status.Successful;
                                break;
                            }
                            aProcesses = Process.GetProcessesByName("SETUP_EA");
                        }
                        aProcesses = null;
                        return;

                    case enumApplication_UpdateType.ApplicationFilesOnly:
                        g_sCurrentStatusText = "Updating Application files...";
                        break;

                    case enumApplication_UpdateType.DatabaseFileOnly:
                        g_sCurrentStatusText = "Updating Database...";
                        break;

                    case enumApplication_UpdateType.ApplicationAndDatabaseFiles:
                        g_sCurrentStatusText = "Updating Application files and Database...";
                        break;
                }

                // Each package file is copied only if it came out of the extraction. The old copy
                // in the program folder is deleted first because File.Copy will not overwrite.
                if (System.IO.File.Exists(m_sPath_ApplicationData + m_sFile_Application_EarthAlerts))
                {
                    if (System.IO.File.Exists(m_sPath_ProgramFiles + m_sFile_Application_EarthAlerts))
                    {
                        System.IO.File.Delete(m_sPath_ProgramFiles + m_sFile_Application_EarthAlerts);
                    }
                    System.IO.File.Copy(m_sPath_ApplicationData + m_sFile_Application_EarthAlerts, m_sPath_ProgramFiles + m_sFile_Application_EarthAlerts);
                }

                if (System.IO.File.Exists(m_sPath_ApplicationData + m_sFile_Application_UpdateHelper))
                {
                    if (System.IO.File.Exists(m_sPath_ProgramFiles + m_sFile_Application_UpdateHelper))
                    {
                        System.IO.File.Delete(m_sPath_ProgramFiles + m_sFile_Application_UpdateHelper);
                    }
                    System.IO.File.Copy(m_sPath_ApplicationData + m_sFile_Application_UpdateHelper, m_sPath_ProgramFiles + m_sFile_Application_UpdateHelper);
                }

                if (System.IO.File.Exists(m_sPath_ApplicationData + m_sFile_Application_Database))
                {
                    if (System.IO.File.Exists(m_sPath_ProgramFiles + m_sFile_Application_Database))
                    {
                        // File.Delete fails on a read-only file, so the attribute is reset to
                        // Normal before deleting.
                        System.IO.File.SetAttributes(m_sPath_ProgramFiles + m_sFile_Application_Database, System.IO.FileAttributes.Normal);
                        System.IO.File.Delete(m_sPath_ProgramFiles + m_sFile_Application_Database);
                    }
                    System.IO.File.Copy(m_sPath_ApplicationData + m_sFile_Application_Database, m_sPath_ProgramFiles + m_sFile_Application_Database);
                    // Restores the read-only attribute that the deletion path above expects to
                    // find.
                    System.IO.File.SetAttributes(m_sPath_ProgramFiles + m_sFile_Application_Database, System.IO.FileAttributes.ReadOnly);
                }

                g_iCurrentStatus = enumCurrent_Status.UpdateCompleted;
                g_sCurrentStatusText = "Update complete...";
            }
            catch (Exception er)
            {
                g_iCurrentStatus = enumCurrent_Status.Unsuccessful;
                g_sCurrentStatusText = "Error in procedure 'PerformUpdate':" + g_LF + er.Message + g_LF;
            }
        }

        public static void PerformCleanup()
        {
            try
            {
                // Errors are swallowed here, and DeleteFilesInFolder also catches failures per
                // file, so cleanup never stops startup.
                DeleteFilesInFolder(m_sPath_ApplicationData);
            }
            catch (Exception) { }
        }

        public static void MinimizeAllWindowsOnDesktop()
        {
            try
            {
                // Late-bound COM access to the Windows shell object by ProgID. If the ProgID is
                // not registered the type is null, CreateInstance throws, and the catch ignores
                // it.
                Type ShellAppType = Type.GetTypeFromProgID("Shell.Application");
                object Shell = Activator.CreateInstance(ShellAppType);
                ShellAppType.InvokeMember("MinimizeAll", System.Reflection.BindingFlags.InvokeMethod, null, Shell, null);
            }
            catch (Exception) { }
        }

        //Returns an Icon that is embedded in the assembly, otherwise null.
        public static Icon GetIcon_FromResource(string sResourceName)
        {
            try
            {
                System.Reflection.Assembly oAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                // The name must be the full manifest resource name. An unknown name yields a null
                // stream, the Icon constructor then throws, and null is returned.
                System.IO.Stream oStream_ArtworkImage = oAssembly.GetManifestResourceStream(sResourceName);
                return new Icon(oStream_ArtworkImage);
            }
            catch (Exception)
            {
                return null;
            }
        }

        //Returns an Image that is embedded in the assembly, otherwise null.
        public static Image GetImage_FromResource(string sResourceName)
        {
            try
            {
                System.Reflection.Assembly oAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                // Same lookup as GetIcon_FromResource; an unknown name or undecodable data returns
                // null.
                System.IO.Stream oStream_ArtworkImage = oAssembly.GetManifestResourceStream(sResourceName);
                return Image.FromStream(oStream_ArtworkImage);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Failures such as a locked file are ignored. A file that still exists then makes the
        /// CreateNew open in PerformDownloads throw.
        /// </summary>
        private static void DeleteFileIfExists(string sFile)
        {
            try
            {
                if (System.IO.File.Exists(sFile))
                {
                    System.IO.File.Delete(sFile);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Deletes only the top-level files of the folder, leaving subfolders alone. sDirectory
        /// must end with a backslash because names are appended to it directly.
        /// </summary>
        private static void DeleteFilesInFolder(string sDirectory)
        {
            if (System.IO.Directory.Exists(sDirectory))
            {
                System.IO.DirectoryInfo oDir = new System.IO.DirectoryInfo(sDirectory);
                System.IO.FileInfo[] oFiles = oDir.GetFiles();

                for(int i = 0; i < oFiles.Length; i++)
                {
                    System.IO.FileInfo oFile = oFiles[i];
                    // Keeps any file whose name contains ".XML" in any case. For example,
                    // "settings.xml" survives while "Update_Database.zip" is deleted.
                    if (oFile.Name.ToUpper().IndexOf(".XML") == -1)
                    {
                        if (System.IO.File.Exists(sDirectory + oFile.Name))
                        {
                            try
                            {
                                // Read-only files would make Delete fail, so their attributes are
                                // reset first.
                                if (oFile.IsReadOnly)
                                {
                                    System.IO.File.SetAttributes(sDirectory + oFile.Name, System.IO.FileAttributes.Normal);
                                }
                                System.IO.File.Delete(sDirectory + oFile.Name);
                            }
                            catch (Exception) { g_sCurrentStatusText = "Error deleting '" + oFile.Name + "'" + g_LF; }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new array with the item appended and leaves the input untouched; a null input
        /// counts as empty. For example, null plus "A" gives ["A"], and ["A"] plus "B" gives ["A",
        /// "B"].
        /// </summary>
        private static string[] AddToArray(string[] oExistingArray, string sNewItem)
        {
            ArrayList oArray = null;
            if (oExistingArray == null)
            {
                oArray = new ArrayList();
                oArray.Add(sNewItem);
                return (string[])oArray.ToArray(typeof(string));
            }
            else
            {
                oArray = new ArrayList(oExistingArray);
                oArray.Add(sNewItem);
                return (string[])oArray.ToArray(typeof(string));
            }
        }
    }
}
