/*
 * Gathers image attachments for outgoing mobile messages, trims and stores the email and mobile
 * sent-message histories, and runs the main form's shutdown sequence. Attachment files are written
 * under the messages data folder. Their images come from URLs found in the report text, or from a
 * local image and a radar image, and their paths are returned as one '|'-joined string. Both
 * histories live in shared Program string fields: the purge method edits those strings in memory,
 * and the save method writes them to file or deletes the file when a history is empty.
 * Main_ApplicationExit stops the timers, saves settings and both histories, and then always hands
 * off to Program.ApplicationExit.
 */
#define DelayAtStart
#define Unicode


using System;
using System.CodeDom;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using System.Diagnostics.Eventing.Reader;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Security.Authentication;
using System.Security.Cryptography;
using static System.Convert;

namespace EarthAlerts
{
    public partial class frmMain : Form
    {

        /// <summary>
        /// Returns the full paths of the attachment files it saved, joined by '|'. It returns an
        /// empty string when MMS support is unchecked, when nothing was saved, or when any step
        /// threw. Which images are fetched depends on substrings of sSendEventType; for Tornado,
        /// sReport holds a file name rather than report text, and iLocation selects the radar
        /// image.
        /// </summary>
        private string Main_Messages_Send_Mobile_GetImages(string sSendEventType, string sReport, int iLocation)
        {
            string outstr;
            // External routine for Main_Messages_Send_Mobile method.

            outstr = "";

            // The MMS checkbox gates every download and file write below; when it is unchecked,
            // the empty string is returned at once.
            if (chkSettings_Notify_Mobile_SupportMMS.Checked == false)
                return outstr;

            // Any exception reaches the outer catch, which discards the list built so far and
            // returns an empty string, though files already written stay on disk.
            try
            {
                string sURL = "";
                Image objImage_EventOrigin_Wide = null;
                Image objImage_EventOrigin_Closeup = null;
                Image objImage_AffectedRegion = null;
                Image objImage_TsunamiTravelTime = null;
                // One timestamp, to the second, is shared by all four names, so the files saved by
                // one call share a prefix and differ only in their 1 to 4 suffix.
                string sDateTime = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");

                // Each name ends in a dot, and the extension is appended only when that slot gets
                // an image. Slot numbers are fixed per image kind, so a missing image leaves a gap
                // instead of renumbering later slots.
                string sMessageAttachmentFiles_imageFile1 = Program.g_sPath_EA_ApplicationData_Messages + sSendEventType + "_" + sDateTime + "_MessageAttachment1.";
                string sMessageAttachmentFiles_imageFile2 = Program.g_sPath_EA_ApplicationData_Messages + sSendEventType + "_" + sDateTime + "_MessageAttachment2.";
                string sMessageAttachmentFiles_imageFile3 = Program.g_sPath_EA_ApplicationData_Messages + sSendEventType + "_" + sDateTime + "_MessageAttachment3.";
                string sMessageAttachmentFiles_imageFile4 = Program.g_sPath_EA_ApplicationData_Messages + sSendEventType + "_" + sDateTime + "_MessageAttachment4.";

                if (sSendEventType.Contains("Tsunami") == true)
                {
                    // Reports carrying the WCATWC marker are read for four URL sections, including
                    // travel time; the other branch reads the PTWC sections and fetches no
                    // travel-time image.
                    if (sReport.Contains("*** WCATWC") == true)
                    {
                        // Since "WCATWC Bulletin" text report does not contain the bulletin URL link's full path, resort to the http://www.tsunami.gov/ website because it does.

                        sURL = Program.SubString_ExtractPiece(sReport, "*** WCATWC URL - EVENT ORIGIN (WIDE)" + " ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
                        // Each section is looked up by its header line plus LF, with a blank line
                        // (two LFs) as the end marker, and the extracted text is handed to the
                        // downloader as the URL. A null image skips that slot entirely.
                        objImage_EventOrigin_Wide = UPDATER.Utility_Download_Image(sURL, 10);
                        if (objImage_EventOrigin_Wide != null)
                        {
                            // The extension is the URL's last three characters: a URL ending in
                            // 'map.gif' turns '..._MessageAttachment1.' into
                            // '..._MessageAttachment1.gif'.
                            sMessageAttachmentFiles_imageFile1 += Program.SubString_Right(sURL, 3);

                            Program.WriteToFile_Image(sMessageAttachmentFiles_imageFile1, objImage_EventOrigin_Wide);

                            // Plain assignment works here because this is the first slot and
                            // outstr is still empty; every later slot appends with +=.
                            outstr = sMessageAttachmentFiles_imageFile1 + "|";
                        }

                        sURL = Program.SubString_ExtractPiece(sReport, "*** WCATWC URL - EVENT ORIGIN (CLOSEUP)" + " ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
                        objImage_EventOrigin_Closeup = UPDATER.Utility_Download_Image(sURL, 10);
                        if (objImage_EventOrigin_Closeup != null)
                        {
                            sMessageAttachmentFiles_imageFile2 += Program.SubString_Right(sURL, 3);

                            Program.WriteToFile_Image(sMessageAttachmentFiles_imageFile2, objImage_EventOrigin_Closeup);

                            outstr += sMessageAttachmentFiles_imageFile2 + "|";
                        }

                        sURL = Program.SubString_ExtractPiece(sReport, "*** WCATWC URL - AFFECTED REGION" + " ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
                        objImage_AffectedRegion = UPDATER.Utility_Download_Image(sURL, 10);
                        if (objImage_AffectedRegion != null)
                        {
                            sMessageAttachmentFiles_imageFile3 += Program.SubString_Right(sURL, 3);

                            Program.WriteToFile_Image(sMessageAttachmentFiles_imageFile3, objImage_AffectedRegion);

                            outstr += sMessageAttachmentFiles_imageFile3 + "|";
                        }

                        sURL = Program.SubString_ExtractPiece(sReport, "*** WCATWC URL - TSUNAMI TRAVEL TIME" + " ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
                        objImage_TsunamiTravelTime = UPDATER.Utility_Download_Image(sURL, 10);
                        if (objImage_TsunamiTravelTime != null)
                        {
                            sMessageAttachmentFiles_imageFile4 += Program.SubString_Right(sURL, 3);

                            Program.WriteToFile_Image(sMessageAttachmentFiles_imageFile4, objImage_TsunamiTravelTime);

                            outstr += sMessageAttachmentFiles_imageFile4 + "|";
                        }
                    }
                    else
                    {
                        sURL = Program.SubString_ExtractPiece(sReport, "*** PTWC URL - EVENT ORIGIN (WIDE)" + " ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
                        objImage_EventOrigin_Wide = UPDATER.Utility_Download_Image(sURL, 10);
                        if (objImage_EventOrigin_Wide != null)
                        {
                            sMessageAttachmentFiles_imageFile1 += Program.SubString_Right(sURL, 3);

                            Program.WriteToFile_Image(sMessageAttachmentFiles_imageFile1, objImage_EventOrigin_Wide);

                            outstr = sMessageAttachmentFiles_imageFile1 + "|";
                        }

                        sURL = Program.SubString_ExtractPiece(sReport, "*** PTWC URL - EVENT ORIGIN (CLOSEUP)" + " ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
                        objImage_EventOrigin_Closeup = UPDATER.Utility_Download_Image(sURL, 10);
                        if (objImage_EventOrigin_Closeup != null)
                        {
                            sMessageAttachmentFiles_imageFile2 += Program.SubString_Right(sURL, 3);

                            Program.WriteToFile_Image(sMessageAttachmentFiles_imageFile2, objImage_EventOrigin_Closeup);

                            outstr += sMessageAttachmentFiles_imageFile2 + "|";
                        }

                        sURL = Program.SubString_ExtractPiece(sReport, "*** PTWC URL - AFFECTED REGION" + " ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
                        objImage_AffectedRegion = UPDATER.Utility_Download_Image(sURL, 10);
                        if (objImage_AffectedRegion != null)
                        {
                            sMessageAttachmentFiles_imageFile3 += Program.SubString_Right(sURL, 3);

                            Program.WriteToFile_Image(sMessageAttachmentFiles_imageFile3, objImage_AffectedRegion);

                            outstr += sMessageAttachmentFiles_imageFile3 + "|";
                        }
                    }
                }
                else if (sSendEventType.Contains("Volcano") == true)
                {
                    // Volcano images use slots 2 to 4 and leave slot 1 unused, reusing the tsunami
                    // image variables for the photo and the two webcam images.
                    sURL = Program.SubString_ExtractPiece(sReport, "*** Smithsonian URL - VOLCANO PHOTO" + " ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
                    objImage_EventOrigin_Closeup = UPDATER.Utility_Download_Image(sURL, 10);
                    if (objImage_EventOrigin_Closeup != null)
                    {
                        sMessageAttachmentFiles_imageFile2 += Program.SubString_Right(sURL, 3);

                        Program.WriteToFile_Image(sMessageAttachmentFiles_imageFile2, objImage_EventOrigin_Closeup);

                        outstr += sMessageAttachmentFiles_imageFile2 + "|";
                    }

                    sURL = Program.SubString_ExtractPiece(sReport, "*** USGS URL - VOLCANO WEBCAM 1" + " ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
                    objImage_AffectedRegion = UPDATER.Utility_Download_Image(sURL, 10);
                    if (objImage_AffectedRegion != null)
                    {
                        sMessageAttachmentFiles_imageFile3 += Program.SubString_Right(sURL, 3);

                        Program.WriteToFile_Image(sMessageAttachmentFiles_imageFile3, objImage_AffectedRegion);

                        outstr += sMessageAttachmentFiles_imageFile3 + "|";
                    }

                    sURL = Program.SubString_ExtractPiece(sReport, "*** USGS URL - VOLCANO WEBCAM 2" + " ***" + Program.g_LF, Program.g_LF + Program.g_LF, true);
                    objImage_TsunamiTravelTime = UPDATER.Utility_Download_Image(sURL, 10);
                    if (objImage_TsunamiTravelTime != null)
                    {
                        sMessageAttachmentFiles_imageFile4 += Program.SubString_Right(sURL, 3);

                        Program.WriteToFile_Image(sMessageAttachmentFiles_imageFile4, objImage_TsunamiTravelTime);

                        outstr += sMessageAttachmentFiles_imageFile4 + "|";
                    }
                }
                else if (sSendEventType.Contains("Tornado") == true)
                {
                    // The extension is taken from the local file name before the existence check,
                    // but the name only reaches outstr if the file exists and is copied.
                    string sImageFilePathName = Program.g_sPath_EA_ApplicationData_Images + sReport;        // sReport contains filename ONLY.

                    sMessageAttachmentFiles_imageFile1 += Program.SubString_Right(sImageFilePathName, 3);
                    if (File.Exists(sImageFilePathName) == true)
                    {
                        // File.Copy without the overwrite flag throws if the destination already
                        // exists; the outer catch then turns the whole result into an empty
                        // string.
                        File.Copy(sImageFilePathName, sMessageAttachmentFiles_imageFile1);
                        outstr = sMessageAttachmentFiles_imageFile1 + "|";
                    }

                    // The radar image for iLocation always gets a .gif extension, whatever the
                    // local image used.
                    objImage_EventOrigin_Closeup = UPDATER.Get_Locations_UnitedStates_Weather_Image_RadarLocal(iLocation, false, 1);
                    if (objImage_EventOrigin_Closeup != null)
                    {
                        sMessageAttachmentFiles_imageFile2 += ".gif";

                        Program.WriteToFile_Image(sMessageAttachmentFiles_imageFile2, objImage_EventOrigin_Closeup);

                        outstr += sMessageAttachmentFiles_imageFile2 + "|";
                    }
                }

                // Drops the trailing separator, so 'A|B|' becomes 'A|B'. When nothing was saved,
                // outstr is still empty here.
                if (Program.SubString_Right(outstr, 1) == "|")
                    outstr = Program.SubString_Left(outstr, outstr.Length - 1);
            }

            catch (Exception ex) { Program.HandleTheError("frmMain - Main_Messages_Send_Mobile_GetImages", ex, !m_bIsTaskbarMode); outstr = ""; }

            return outstr;
        }

        /// <summary>
        /// Scans the chosen channel's in-memory history and takes out each line whose leading date
        /// is more than 10 days before dtLastUpdated, as counted by Program.DateTimeDiff. Each line
        /// is expected to start with a date followed by '|'. Only the shared string changes;
        /// Main_Messages_SentHistory_Save writes it to file.
        /// </summary>
        private void Main_Messages_SentHistory_PurgeObsolete(enumMessageType iMessageType, DateTime dtLastUpdated)
        {
            // Purge records in sent messages which are more than 10 days old.
            DateTime dt;

            try
            {
                switch (iMessageType)
                {
                    case enumMessageType.Email:
                        // foreach evaluates the split once, so the array being walked stays fixed
                        // while the global history string is rewritten inside the loop.
                        foreach (string sMessageLine in Regex.Split(Program.g_sApplicationData_Messages_SentHistory_Email, Program.g_CRLF))
                        {
                            // The break, rather than continue, means the first empty line ends the
                            // scan. This covers the empty element after a trailing CRLF, but any
                            // lines after an inner blank line are never checked.
                            if (sMessageLine.Length == 0)
                                break;

                            try
                            {
                                // The text before the first '|' is parsed and converted to UTC
                                // before being compared with dtLastUpdated. A line without a
                                // parsable date throws into the empty catch and stays in the
                                // history.
                                dt = DateTime.Parse(Program.SubString_Left(sMessageLine, sMessageLine.IndexOf("|"))).ToUniversalTime();
                                if (Program.DateTimeDiff(Program.enumDateTimeInterval.Days, dt, dtLastUpdated) > 10)
                                    Program.g_sApplicationData_Messages_SentHistory_Email = Program.SubString_ExtractPiece(Program.g_sApplicationData_Messages_SentHistory_Email, sMessageLine + Program.g_CRLF, "", true);
                            }
                            catch
                            {
                            }
                        }
                        break;
                    case enumMessageType.Mobile:
                        // Same steps as the email case, applied to the mobile history string.
                        foreach (string sMessageLine in Regex.Split(Program.g_sApplicationData_Messages_SentHistory_Mobile, Program.g_CRLF))
                        {
                            if (sMessageLine.Length == 0)
                                break;

                            try
                            {
                                dt = DateTime.Parse(Program.SubString_Left(sMessageLine, sMessageLine.IndexOf("|"))).ToUniversalTime();
                                if (Program.DateTimeDiff(Program.enumDateTimeInterval.Days, dt, dtLastUpdated) > 10)
                                    Program.g_sApplicationData_Messages_SentHistory_Mobile = Program.SubString_ExtractPiece(Program.g_sApplicationData_Messages_SentHistory_Mobile, sMessageLine + Program.g_CRLF, "", true);
                            }
                            catch
                            {
                            }
                        }
                        break;
                }
            }

            catch (Exception ex) { Program.HandleTheError("frmMain - Main_Messages_SentHistory_PurgeObsolete", ex, !m_bIsTaskbarMode); }
        }

        /// <summary>
        /// Writes the chosen channel's in-memory history to its file in the messages folder. An
        /// empty history deletes that file instead, so no earlier contents remain on disk.
        /// </summary>
        private void Main_Messages_SentHistory_Save(enumMessageType iMessageType)
        {
            // Save "sent messages" history.
            try
            {
                string sMessageHistoryFile = "";

                switch (iMessageType)
                {
                    case enumMessageType.Email:
                        sMessageHistoryFile = Program.g_sPath_EA_ApplicationData_Messages + Program.g_sFile_EA_ApplicationData_Messages_SentHistory_Email;
                        if (Program.g_sApplicationData_Messages_SentHistory_Email.Length > 0)
                            Program.FileIO_WriteToText(Program.g_sApplicationData_Messages_SentHistory_Email, sMessageHistoryFile, FileMode.CreateNew);
                        else
                            Program.FileIO_DeleteFileIfExists(sMessageHistoryFile);
                        break;
                    case enumMessageType.Mobile:
                        sMessageHistoryFile = Program.g_sPath_EA_ApplicationData_Messages + Program.g_sFile_EA_ApplicationData_Messages_SentHistory_Mobile;
                        if (Program.g_sApplicationData_Messages_SentHistory_Mobile.Length > 0)
                            Program.FileIO_WriteToText(Program.g_sApplicationData_Messages_SentHistory_Mobile, sMessageHistoryFile, FileMode.CreateNew);
                        else
                            Program.FileIO_DeleteFileIfExists(sMessageHistoryFile);
                        break;
                }
            }

            catch (Exception ex) { Program.HandleTheError("frmMain - Main_Messages_SentHistory_Save", ex, !m_bIsTaskbarMode); }
        }

        private void Main_ApplicationExit()
        {
            // This routine is ONLY a wrapper to capture, store, and report any errors during the actual Program.ApplicationExit routine. Otherwise,
            // upon any error, the state of the application would never be able to proceed cleanly up to the actual Program.ApplicationExit routine.

            try
            {
                // The stopping flag is set first, so code that reads
                // Program.g_bApplicationStopping sees that shutdown has begun before the timers
                // stop and files are written.
                Program.g_bApplicationStopping = true;

                // Both timers are stopped before anything is saved, so their handlers do not fire
                // during the saves and deletions below.
                Timer_Main.Stop();
                Timer_UpdateCurrentConditions_PrimaryLocation.Stop();

                if (Program.g_bApplicationExit_RestoredBackupSettingsAndData == false)          // Don't bother to save settings to file if backup settings had just been loaded.
                    Main_Settings_Save(true);

                // The histories are saved after settings. Because the empty catch ends the try
                // block at the first failure, an error in any earlier step skips these saves, the
                // folder cleanup and the hide call.
                Main_Messages_SentHistory_Save(enumMessageType.Email);
                Main_Messages_SentHistory_Save(enumMessageType.Mobile);

                Program.FileIO_DeleteFilesInFolder(Program.g_sPath_EA_ApplicationData_GoogleEarth, "");     // Delete 'GoogleEarth' folder contents.

                // Invoke blocks until Main_HideTaskbarObjects has run on the form's thread, so the
                // hiding finishes before the finally block exits the program.
                Invoke(new Delegate_Action(Main_HideTaskbarObjects));           // This ensures that form control property READS, as well as WRITES, are on main form's thread.
            }

            catch { }   // Ignore errors caused by having to delete files in a read-only archive folder that was loaded by an independent installer.

            finally { Program.ApplicationExit(); }      // Regardless of any errors occurred above, ALWAYS exit program.
        }

    }
}
