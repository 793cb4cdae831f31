/*
 * Runs an update of a desktop application in separate steps that share static fields for paths,
 * the download list and progress. Main reads the update type from the first command-line argument
 * and shows a form until it closes. The Perform methods are meant to run in order: startup tasks,
 * downloads, extraction, then update. Each one records its progress in g_iCurrentStatus and
 * g_sCurrentStatusText, and on an exception sets Unsuccessful with the message instead of
 * throwing. After the form closes, Main restarts the application when the final status asks for
 * it.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Timers;
using System.Windows.Forms;
using VbPowerPack;

namespace UpdateHelper
{
	public sealed class Program
	{
		/// <summary>
		/// Main casts args[0] straight to this type: 1 is FullInstallation and 2 is
		/// ApplicationFilesOnly; 0 or any other number takes the default branch in
		/// PerformStartupTasks.
		/// </summary>
		public enum enumApplication_UpdateType
		{
			None,
			FullInstallation,
			ApplicationFilesOnly,
			TEST = 9999
		}

		/// <summary>
		/// Step states count up from Begin = 1; end states start at 99, so Successful is 100,
		/// Successful_RestartNow 101 and Successful_InstallNow 102.
		/// </summary>
		public enum enumCurrent_Status
		{
			Begin = 1,
			StartupTasksStarted,
			StartupTasksCompleted,
			DownloadStarted,
			DownloadCompleted,
			ExtractFilesStarted,
			ExtractFilesCompleted,
			UpdateStarted,
			UpdateCompleted,
			FinalCleanup,
			Unsuccessful = 99,
			Successful,
			Successful_RestartNow,
			Successful_InstallNow
		}

		public static enumApplication_UpdateType g_iApplication_UpdateType = enumApplication_UpdateType.None;
		public static enumCurrent_Status g_iCurrentStatus = enumCurrent_Status.Begin;
		public static string g_sCurrentStatusText = "Updating Earth Alerts software...";
		public static string g_LF = "\n";

		public const string g_sApplicationName_File = "UpdateHelper.exe";

		/// <summary>
		/// Both paths stay empty until PerformStartupTasks sets them; both end in a separator
		/// because file names are appended to them directly.
		/// </summary>
		private static string m_sPath_ProgramFiles = "";
		private static string m_sPath_ApplicationData = "";
		/// <summary>
		/// Stays null until PerformStartupTasks adds one archive name.
		/// </summary>
		private static string[] m_oDownloadFiles = null;
		private const string m_sFile_SetupOriginal = "setup.exe";
		private const string m_sFile_Setup = "SETUP_EA.EXE";
		private const string m_sFolderName_EarthAlerts = "Earth Alerts";
		private const string m_sFile_Application_EarthAlerts = "EarthAlerts.exe";
		private const string m_sFile_Application_UpdateHelper = "New_UpdateHelper.exe";
		/// <summary>
		/// Each download name is appended to this base to form its address.
		/// </summary>
		private const string m_sURL_DownloadFilesLocation = "https://downloads.example/files/";

		private static void Main(string[] args)
		{
			try
			{
				// Goes on only when no more than one process is named UpdateHelper, so a second
				// running copy exits without doing anything.
				if (Process.GetProcessesByName("UpdateHelper").Length <= 1)
				{
					// A missing or non-numeric argument throws here; the empty catch below
					// swallows it and the program just exits.
					g_iApplication_UpdateType = (enumApplication_UpdateType)int.Parse(args[0]);
					Application.EnableVisualStyles();
					Application.SetCompatibleTextRenderingDefault(false);
					// Blocks until the form closes.
					Application.Run(new frmUpdateHelper());
					Cursor.Current = Cursors.Default;
					// If startup tasks never ran, the path is still empty, SetCurrentDirectory
					// throws, and the restart is skipped.
					Directory.SetCurrentDirectory(m_sPath_ProgramFiles);
					if (g_iCurrentStatus == enumCurrent_Status.Successful_RestartNow)
					{
						Process.Start(m_sPath_ProgramFiles + m_sFile_Application_EarthAlerts);
					}
				}
			}
			catch
			{
			}
			Application.Exit();
			Cursor.Current = Cursors.Default;
		}

		public static void PerformStartupTasks()
		{
			try
			{
				// The same status pair is written by every step, so the last step to run decides
				// what Main sees.
				g_iCurrentStatus = enumCurrent_Status.StartupTasksStarted;
				g_sCurrentStatusText = "Updating Earth Alerts software...";
				switch (g_iApplication_UpdateType)
				{
				case enumApplication_UpdateType.FullInstallation:
					m_oDownloadFiles = AddToArray(m_oDownloadFiles, "Setup_EarthAlerts.zip");
					break;
				case enumApplication_UpdateType.ApplicationFilesOnly:
					m_oDownloadFiles = AddToArray(m_oDownloadFiles, "Update_Application.zip");
					break;
				default:
					MessageBox.Show("Testing 1-2-3");
					Application.Exit();
					break;
				}
				// Removes the executable's name from its full path to leave the folder, for
				// example C:\Apps\X\UpdateHelper.exe becomes C:\Apps\X\; Replace is case-sensitive
				// and removes every match.
				m_sPath_ProgramFiles = Assembly.GetExecutingAssembly().Location.Replace(g_sApplicationName_File, "");
				m_sPath_ApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Earth Alerts\\";
				Directory.SetCurrentDirectory(m_sPath_ProgramFiles);
				// Empties the data folder before downloading, so the extractor's *.zip pattern
				// finds only the new archive.
				PerformCleanup();
				g_iCurrentStatus = enumCurrent_Status.StartupTasksCompleted;
			}
			catch (Exception ex)
			{
				g_iCurrentStatus = Program.enumCurrent_Status.Unsuccessful;
				g_sCurrentStatusText = "Error in procedure 'PerformStartupTasks':" + g_LF + ex.Message + g_LF;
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
				}
				string sDownloadFile = "";
				// A null list throws here and lands in the catch below as Unsuccessful.
				for (int i = 0; i <= m_oDownloadFiles.Length - 1; i++)
				{
					sDownloadFile = m_oDownloadFiles[i];

					// The old copy is deleted first, but DeleteFileIfExists swallows failures; if
					// the file survives, the download is skipped and the old file is checked
					// instead.
					DeleteFileIfExists(m_sPath_ApplicationData + sDownloadFile);
					if (!File.Exists(m_sPath_ApplicationData + sDownloadFile))
					{
						WebResponse response = WebRequest.Create(m_sURL_DownloadFilesLocation + sDownloadFile).GetResponse();
						byte[] buffer = new byte[32768];
						using (Stream responseStream = response.GetResponseStream())
						{
							// CreateNew throws if the file exists, which the check above prevents.
							using (FileStream fileStream = new FileStream(m_sPath_ApplicationData + sDownloadFile, FileMode.CreateNew))
							{
								int bytesRead;
								// Copies in 32 KB chunks until Read returns 0 at the end of the
								// stream.
								while ((bytesRead = responseStream.Read(buffer, 0, buffer.Length)) > 0)
								{
									fileStream.Write(buffer, 0, bytesRead);
								}
							}
						}
					}
					FileInfo fileInfo = new FileInfo(m_sPath_ApplicationData + sDownloadFile);
					if (!File.Exists(m_sPath_ApplicationData + sDownloadFile))
					{
						g_iCurrentStatus = enumCurrent_Status.Unsuccessful;
						g_sCurrentStatusText = "Error in procedure 'PerformDownloads':" + g_LF + "Download file not found.";
						// Leaving the loop with Unsuccessful keeps the check below from marking
						// the download complete.
						break;
					}
					if (fileInfo.Length == 0L)
					{
						g_iCurrentStatus = enumCurrent_Status.Unsuccessful;
						g_sCurrentStatusText = "Error in procedure 'PerformDownloads':" + g_LF + "Download file does not contain data.";
						break;
					}
				}
				// Promotes to DownloadCompleted only when no file failed.
				if (g_iCurrentStatus != enumCurrent_Status.Unsuccessful)
				{
					g_iCurrentStatus = enumCurrent_Status.DownloadCompleted;
					g_sCurrentStatusText = "Download process complete...";
				}
			}
			catch (Exception ex)
			{
				g_iCurrentStatus = Program.enumCurrent_Status.Unsuccessful;
				g_sCurrentStatusText = "Error in procedure 'PerformDownloads':" + g_LF + ex.Message + g_LF;
			}
		}

		public static void PerformExtraction()
		{
			try
			{
				g_iCurrentStatus = enumCurrent_Status.ExtractFilesStarted;
				enumApplication_UpdateType iApplication_UpdateType = g_iApplication_UpdateType;
				if (iApplication_UpdateType == enumApplication_UpdateType.FullInstallation)
				{
					g_sCurrentStatusText = "Extracting contents from INSTALL file...";
				}
				else
				{
					g_sCurrentStatusText = "Extracting contents from UPDATE files...";
				}
				// The extractor runs with the data folder as its working directory, so the *.zip
				// argument finds the downloaded archives there.
				Directory.SetCurrentDirectory(m_sPath_ApplicationData);
				Process process = new Process();
				process.StartInfo.FileName = m_sPath_ProgramFiles + "PAEXT.EXE";
				process.StartInfo.Arguments = "*.zip";
				process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				process.Start();
				// Polls until the extractor exits, with no timeout and no check of its exit code.
				while (!process.HasExited)
				{
				}
				process.Close();
				process = null;
				if (g_iApplication_UpdateType == enumApplication_UpdateType.FullInstallation)
				{
					// File.Copy throws if setup.exe was not extracted or the target already
					// exists; either case ends as Unsuccessful.
					File.Copy(m_sPath_ApplicationData + "setup.exe", m_sPath_ApplicationData + "SETUP_EA.EXE");
				}
				g_iCurrentStatus = enumCurrent_Status.ExtractFilesCompleted;
			}
			catch (Exception ex)
			{
				g_iCurrentStatus = Program.enumCurrent_Status.Unsuccessful;
				g_sCurrentStatusText = "Error in procedure 'PerformExtraction':" + g_LF + ex.Message + g_LF;
			}
		}

		public static void PerformUpdate()
		{
			try
			{
				g_iCurrentStatus = enumCurrent_Status.UpdateStarted;
				enumApplication_UpdateType iApplication_UpdateType = g_iApplication_UpdateType;
				if (iApplication_UpdateType == enumApplication_UpdateType.FullInstallation)
				{
					if (!File.Exists(m_sPath_ApplicationData + "SETUP_EA.EXE"))
					{
						g_iCurrentStatus = enumCurrent_Status.Unsuccessful;
						g_sCurrentStatusText = "Cannot find installation file!";
					}
					else
					{
						g_sCurrentStatusText = "Preparing Earth Alerts installation...";
						// Process.Start can return null, which the loop condition allows for.
						Process setupProcess = Process.Start(m_sPath_ApplicationData + "SETUP_EA.EXE");
						Process[] processesByName = Process.GetProcessesByName("SETUP_EA");
						// Waits until a process named SETUP_EA shows up or the started process has
						// exited.
						while (processesByName.Length == 0 && setupProcess != null && !setupProcess.HasExited)
						{
							processesByName = Process.GetProcessesByName("SETUP_EA");
						}
						g_iCurrentStatus = enumCurrent_Status.Successful;
					}
					// A full installation stops here; only other update types go on to copy files.
					return;
				}
				if (g_iApplication_UpdateType == enumApplication_UpdateType.ApplicationFilesOnly)
				{
					g_sCurrentStatusText = "Updating Application files...";
				}
				if (File.Exists(m_sPath_ApplicationData + "EarthAlerts.exe"))
				{
					if (File.Exists(m_sPath_ProgramFiles + "EarthAlerts.exe"))
					{
						// Setting only Archive clears a read-only flag, so Delete does not fail on
						// a read-only file.
						File.SetAttributes(m_sPath_ProgramFiles + "EarthAlerts.exe", FileAttributes.Archive);
						File.Delete(m_sPath_ProgramFiles + "EarthAlerts.exe");
					}
					File.Copy(m_sPath_ApplicationData + "EarthAlerts.exe", m_sPath_ProgramFiles + "EarthAlerts.exe");
				}
				// The new helper is copied under its own name, so the running UpdateHelper.exe is
				// never overwritten.
				if (File.Exists(m_sPath_ApplicationData + "New_UpdateHelper.exe"))
				{
					if (File.Exists(m_sPath_ProgramFiles + "New_UpdateHelper.exe"))
					{
						File.SetAttributes(m_sPath_ProgramFiles + "New_UpdateHelper.exe", FileAttributes.Archive);
						File.Delete(m_sPath_ProgramFiles + "New_UpdateHelper.exe");
					}
					File.Copy(m_sPath_ApplicationData + "New_UpdateHelper.exe", m_sPath_ProgramFiles + "New_UpdateHelper.exe");
				}
				g_iCurrentStatus = enumCurrent_Status.UpdateCompleted;
				g_sCurrentStatusText = "Update complete...";
			}
			catch (Exception ex)
			{
				g_iCurrentStatus = Program.enumCurrent_Status.Unsuccessful;
				g_sCurrentStatusText = "Error in procedure 'PerformUpdate':" + g_LF + ex.Message + g_LF;
			}
		}

		public static void PerformCleanup()
		{
			try
			{
				// Any error is ignored, so a failed cleanup does not stop startup.
				DeleteFilesInFolder(m_sPath_ApplicationData);
			}
			catch (Exception)
			{
			}
		}

		public static void MinimizeAllWindowsOnDesktop()
		{
			try
			{
				// Late-binds the shell COM object by ProgID; if it is missing or the call fails,
				// nothing happens.
				Type typeFromProgID = Type.GetTypeFromProgID("Shell.Application");
				object oShell = Activator.CreateInstance(typeFromProgID);
				typeFromProgID.InvokeMember("MinimizeAll", BindingFlags.InvokeMethod, null, oShell, null);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Any failure, including a resource name that is not found, returns null, so callers must
		/// check for it.
		/// </summary>
		public static Icon GetIcon_FromResource(string sResourceName)
		{
			try
			{
				return new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream(sResourceName));
			}
			catch (Exception)
			{
				return null;
			}
		}

		public static Image GetImage_FromResource(string sResourceName)
		{
			try
			{
				return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(sResourceName));
			}
			catch (Exception)
			{
				return null;
			}
		}

		private static void DeleteFileIfExists(string sFile)
		{
			try
			{
				if (File.Exists(sFile))
				{
					File.Delete(sFile);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// sDirectory must end with a separator, because file names are appended to it directly.
		/// </summary>
		private static void DeleteFilesInFolder(string sDirectory)
		{
			if (Directory.Exists(sDirectory))
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(sDirectory);
				foreach (FileInfo fileInfo in directoryInfo.GetFiles())
				{
					// The test is case-insensitive and matches .XML anywhere in the name, so both
					// settings.xml and a.xml.bak are kept.
					if (!fileInfo.Name.ToUpper().Contains(".XML") && File.Exists(sDirectory + fileInfo.Name))
					{
						try
						{
							if (fileInfo.IsReadOnly)
							{
								File.SetAttributes(sDirectory + fileInfo.Name, FileAttributes.Archive);
							}
							File.Delete(sDirectory + fileInfo.Name);
						}
						catch (Exception)
						{
						}
					}
				}
			}
		}

		/// <summary>
		/// Always returns a new array with the item appended, for example null plus "a" gives ["a"]
		/// and ["a"] plus "b" gives ["a","b"]; the input array is left unchanged.
		/// </summary>
		private static string[] AddToArray(string[] oExistingArray, string sNewItem)
		{
			if (oExistingArray == null)
			{
				return (string[])new ArrayList
				{
					sNewItem
				}.ToArray(typeof(string));
			}
			return (string[])new ArrayList(oExistingArray)
			{
				sNewItem
			}.ToArray(typeof(string));
		}
	}
}
