/*
 * Finishes an update run on the main form. It resets the taskbar pop-up and, when an alert level
 * is set, sends email and mobile messages. In taskbar mode it then fills the pop-up with alerts in
 * a fixed order of significance, and afterwards re-enables the update controls and refreshes the
 * alert list, screens, icons and status line. Every pop-up entry in this code goes through
 * TaskbarNotifyWindow_AddToList, which writes each entry's key into two shared strings in Program:
 * an "added" string that the filling steps read to skip repeats within a run, and a "displayed"
 * string that suppresses entries already shown. TaskbarNotifyWindow_Item_Click later takes a
 * clicked entry back to the matching item in m_oActiveAlerts by comparing its name and location.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;

namespace EarthAlerts
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Does all post-update work inside one try block. The cursor reset and the
        /// PostUpdateCompleted status come after the catch, so they run even when a step throws. In
        /// that case the steps after the failing one are skipped, including re-enabling the update
        /// controls and settings panels.
        /// </summary>
        private void Main_PostUpdateTasks()
        {

            try
            {

                // Restored to the default cursor after the catch, whether or not a step threw.
                this.Cursor = Cursors.WaitCursor;

                // The status line stays red while these tasks run. Its final color is chosen again
                // near the end from the auto-update setting.
                tsslMain_StatusLine_Current.ForeColor = m_oColor_Red;
                tsslMain_StatusLine_Current.Text = "Performing post update tasks, please wait...";

                // The pop-up is only reset when visual notification and the pop-up are both
                // enabled. Later blocks that add entries check the same pair of settings.
                if (USER.Notify_Visual_Enabled && USER.Notify_Visual_DisplayNotificationWindow)
                {
                    TaskbarNotifyWindow.InitializeIt();
                    // Clearing the added string starts this run's duplicate checks from an empty
                    // list. The displayed string is not reset here, so entries shown in an earlier
                    // run stay suppressed by TaskbarNotifyWindow_AddToList.
                    Program.g_sTaskbarNotifyWindow_Alerts_Added = "";
                }

                // These flags become true only when the most-significant switch below adds an
                // entry for the referred location. The later "referred location" blocks check them
                // so that location gets at most one entry there.
                bool bReferred_Location_Global_Earthquake = false;
                bool bReferred_Location_UnitedStates_Earthquake = false;

                // The first argument selects the list: true for the global locations, false for
                // the United States locations. Each result is later used as an index into
                // USER.Locations_Global or USER.Locations_UnitedStates, and is passed to the
                // Get_AlertInfo calls for that location.
                int iReferred_Location_Global_Earthquake =
                    UPDATER.Get_Locations_MostSignificantAlertLevel(true, null);
                int iReferred_Location_UnitedStates_Earthquake =
                    UPDATER.Get_Locations_MostSignificantAlertLevel(false, null);

                // With auto-switch on, both location lists' current positions move to the indices
                // computed above. This happens before the message sending and the screen reload
                // further down.
                if (USER.Notify_Visual_Enabled && USER.Notify_Visual_AutoSwitchToMostSignificantAlert)
                {
                    m_iCurrentPosition_Location_Global_Index = iReferred_Location_Global_Earthquake;
                    m_iCurrentPosition_Location_UnitedStates_Index = iReferred_Location_UnitedStates_Earthquake;
                }

                // The software-update entry is added before any alert, so it is the first entry
                // this run puts in the pop-up. Its code 9999 is what
                // TaskbarNotifyWindow_Item_Click checks to ask for an application update instead
                // of opening an alert. The version number is passed in the alert-name slot, and
                // the fixed text is passed in the location slot.
                if (m_bIsTaskbarMode && USER.Notify_Visual_Enabled && USER.Notify_Visual_DisplayNotificationWindow
                        && Program.ApplicationUpdateAvailable)
                {
                    TaskbarNotifyWindow_AddToList(9999,
                        "Software update available", false, Program.ApplicationUpdateVersionNumber);
                }

                // When no most-significant level is set, message sending and all pop-up filling
                // are skipped. The pop-up may still hold the 9999 entry, which the final block
                // shows if TotalCount is above zero.
                if (USER.Application_MostSignificant_AlertLevel != Program.enumAlertLevel_MostSignificant.Undefined)
                {

                    // Both sends go through Invoke, which blocks until the delegate returns. So
                    // email messages are fully sent before mobile messages start. The status text
                    // set before each call names the send in progress.
                    if (m_bSendMessages_Email)
                    {
                        tsslMain_StatusLine_Current.Text = "Sending Email messages, please wait...";
                        this.Invoke(new Delegate_Action_SendMessages(Main_Messages_Send), new object[] { enumMessageType.Email, false });
                    }

                    // Mobile sending is independent of the email flag: either, both or neither may
                    // run.
                    if (m_bSendMessages_Mobile)
                    {
                        tsslMain_StatusLine_Current.Text =
                            "Sending Mobile Device messages, please wait...";
                        this.Invoke(new Delegate_Action_SendMessages(Main_Messages_Send), new object[] { enumMessageType.Mobile, false });
                    }

                    // Puts back the general status text that the send steps replaced.
                    tsslMain_StatusLine_Current.Text =
                        "Performing post update tasks, please wait...";

                    if (USER.Notify_Visual_Enabled)
                    {

                        // In window mode the only visual step is the optional auto-switch. Filling
                        // the pop-up below happens only in taskbar mode.
                        if (!m_bIsTaskbarMode)
                        {

                            // The Undefined test repeats the outer condition, so here only the
                            // AutoSwitch setting decides.
                            if (USER.Notify_Visual_AutoSwitchToMostSignificantAlert &&
                                    USER.Application_MostSignificant_AlertLevel !=
                                    Program.enumAlertLevel_MostSignificant.Undefined)
                            {
                                Main_AutoSwitchToMostSignificantAlert();
                            }

                        }
                        else
                        {

                            // Every step below reuses these two strings. Each step either
                            // overwrites them or clears them first, and an empty id is how the
                            // steps signal that nothing was found.
                            string sTemp_Message = "";
                            string sTemp_ID = "";

                            if (USER.Notify_Visual_DisplayNotificationWindow)
                            {

                                // Adds the most significant alert before all other alerts. Each
                                // case fetches an "id|message" string, splits it at the first "|",
                                // and adds an entry only when both parts are non-empty. Each
                                // non-location category has a fixed activity code: 100 global
                                // earthquake, 110 tsunami, 120 global volcano, 130 tropical, 150
                                // severe weather, 160 United States volcano, 170 landslide.
                                // Location cases pass the location index instead.
                                switch (USER.Application_MostSignificant_AlertLevel)
                                {
                                    case Program.enumAlertLevel_MostSignificant.Global_Earthquake:
                                        // An index of -1 combined with the Overview_Global
                                        // grouping asks for the global earthquake overview rather
                                        // than a single location.
                                        string sGE = UPDATER.Get_AlertInfo_Earthquake(-1,
                                            Program.enumAlertGrouping.Overview_Global);
                                        // SubString_Left receives the position of the first "|".
                                        // The Replace then deletes every "id|" from the string.
                                        // For "Quake|Near coast", IndexOf gives 5, the id is taken
                                        // from the first 5 characters, and removing "Quake|"
                                        // leaves "Near coast" as the message.
                                        sTemp_ID = Program.SubString_Left(sGE, sGE.IndexOf("|"));
                                        sTemp_Message = sGE.Replace(sTemp_ID + "|", "");
                                        // An entry is added only when both the id and the message
                                        // are non-empty. The id becomes the alert name and the
                                        // message becomes the location text.
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(100,
                                                sTemp_Message, false, sTemp_ID);
                                        }
                                        break;

                                    // Same pattern as the earthquake case, with code 110.
                                    case Program.enumAlertLevel_MostSignificant.Global_Tsunami:
                                        string sGT = UPDATER.Get_AlertInfo_Tsunami();
                                        sTemp_ID = Program.SubString_Left(sGT, sGT.IndexOf("|"));
                                        sTemp_Message = sGT.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(110,
                                                sTemp_Message, false, sTemp_ID);
                                        }
                                        break;

                                    // The false argument asks for the global volcano alert; true
                                    // is used for the United States one below.
                                    case Program.enumAlertLevel_MostSignificant.Global_Volcano:
                                        string sGV = UPDATER.Get_AlertInfo_Volcano(false);
                                        sTemp_ID = Program.SubString_Left(sGV, sGV.IndexOf("|"));
                                        sTemp_Message = sGV.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(120,
                                                sTemp_Message, false, sTemp_ID);
                                        }
                                        break;

                                    // Tropical alerts use code 130. The later tropical blocks also
                                    // use 130, but each of them is skipped when this case ran.
                                    case Program.enumAlertLevel_MostSignificant.Global_Tropical:
                                        string sGTP = UPDATER.Get_AlertInfo_Tropical();
                                        sTemp_ID = Program.SubString_Left(sGTP, sGTP.IndexOf("|"));
                                        sTemp_Message = sGTP.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(130,
                                                sTemp_Message, false, sTemp_ID);
                                        }
                                        break;

                                    // Severe-weather alerts use code 150.
                                    case Program.enumAlertLevel_MostSignificant.UnitedStates_SevereWeather:
                                        string sUSSS = UPDATER.Get_AlertInfo_SPC_SevereWeather();
                                        sTemp_ID = Program.SubString_Left(sUSSS, sUSSS.IndexOf("|"));
                                        sTemp_Message = sUSSS.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(150,
                                                sTemp_Message, false, sTemp_ID);
                                        }
                                        break;

                                    // United States volcano alerts use code 160.
                                    case Program.enumAlertLevel_MostSignificant.UnitedStates_Volcano:
                                        string sUSSV = UPDATER.Get_AlertInfo_Volcano(true);
                                        sTemp_ID = Program.SubString_Left(sUSSV, sUSSV.IndexOf("|"));
                                        sTemp_Message = sUSSV.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(160,
                                                sTemp_Message, false, sTemp_ID);
                                        }
                                        break;

                                    // Landslide alerts use code 170.
                                    case Program.enumAlertLevel_MostSignificant.UnitedStates_Landslide:
                                        string sUSSL = UPDATER.Get_AlertInfo_Landslide();
                                        sTemp_ID = Program.SubString_Left(sUSSL, sUSSL.IndexOf("|"));
                                        sTemp_Message = sUSSL.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(170,
                                                sTemp_Message, false, sTemp_ID);
                                        }
                                        break;

                                    // The entry carries the referred United States location index
                                    // and true as the United States flag. Setting the flag keeps
                                    // the referred-location block below from adding a second entry
                                    // for this location.
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_Earthquake:
                                        string sLGE =
                                            UPDATER.Get_AlertInfo_Earthquake(
                                                iReferred_Location_UnitedStates_Earthquake,
                                                Program.enumAlertGrouping.Locations_UnitedStates);
                                        sTemp_ID = Program.SubString_Left(sLGE, sLGE.IndexOf("|"));
                                        sTemp_Message = sLGE.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(
                                                    iReferred_Location_UnitedStates_Earthquake,
                                                    sTemp_Message, true, sTemp_ID);
                                            bReferred_Location_UnitedStates_Earthquake = true;
                                        }
                                        break;

                                    // The global location case passes false as the United States
                                    // flag and sets the global flag instead.
                                    case Program.enumAlertLevel_MostSignificant.Location_Global_Earthquake:
                                        string sLUGE = UPDATER.Get_AlertInfo_Earthquake(
                                                iReferred_Location_Global_Earthquake,
                                                Program.enumAlertGrouping.Locations_Global);
                                        sTemp_ID = Program.SubString_Left(sLUGE, sLUGE.IndexOf("|"));
                                        sTemp_Message = sLUGE.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(
                                                    iReferred_Location_Global_Earthquake,
                                                    sTemp_Message, false, sTemp_ID);
                                            bReferred_Location_Global_Earthquake = true;
                                        }
                                        break;


                                    // Every NWS level shares one handler. It reads NWS information
                                    // for the referred United States location index and marks that
                                    // location as already added.
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Statement:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Advisory:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Severe:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Watch:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_ShortTermForecast:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Warning:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Flood_Other:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Flood_Warning:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_TropicalStorm_Other:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_TropicalStorm_Warning:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Hurricane_Other:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Hurricane_Warning:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Tornado_Other:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Tornado_Warning:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Fire_Other:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Fire_Warning:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Volcano_Other:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Volcano_Warning:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Tsunami_Other:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Tsunami_WarningWatch:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Earthquake_Other:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Earthquake_Warning:
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Emergency:

                                        string sNWS = UPDATER.Get_AlertInfo_NWS(iReferred_Location_UnitedStates_Earthquake);
                                        sTemp_ID = Program.SubString_Left(sNWS, sNWS.IndexOf("|"));
                                        sTemp_Message = sNWS.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(
                                                    iReferred_Location_UnitedStates_Earthquake,
                                                    sTemp_Message, true, sTemp_ID);
                                            bReferred_Location_UnitedStates_Earthquake = true;
                                        }
                                        break;

                                    // The fire case uses the same referred United States index and
                                    // flag as the NWS case.
                                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_FireOther:
                                        string sUSFO =
                                            UPDATER.Get_AlertInfo_FireOther(
                                                iReferred_Location_UnitedStates_Earthquake);
                                        sTemp_ID = Program.SubString_Left(sUSFO, sUSFO.IndexOf("|"));
                                        sTemp_Message = sUSFO.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(
                                                    iReferred_Location_UnitedStates_Earthquake,
                                                    sTemp_Message, true, sTemp_ID);
                                            bReferred_Location_UnitedStates_Earthquake = true;
                                        }
                                        break;
                                }

                                // After the top entry, the remaining categories are tried in a
                                // fixed order while the pop-up has room. Each block re-tests
                                // IsFull, so this order decides which alerts are left out when
                                // space runs out. Most blocks skip a category when it was already
                                // the most significant level, because the switch above added it.
                                if (!TaskbarNotifyWindow.IsFull)
                                {

                                    // Global earthquakes rank next, but only at the Mag7Plus or
                                    // Mag8Plus levels. The Mag6Plus level is handled much later
                                    // with a duplicate check.
                                    if (USER.Application_MostSignificant_AlertLevel !=
                                            Program.enumAlertLevel_MostSignificant.Global_Earthquake &
                                            (USER.Data_Global_Earthquake_AlertLevel ==
                                            Program.enumAlertLevel_Earthquake.Alert_Mag8Plus |
                                            USER.Data_Global_Earthquake_AlertLevel ==
                                            Program.enumAlertLevel_Earthquake.Alert_Mag7Plus))
                                    {
                                        string sOGE = UPDATER.Get_AlertInfo_Earthquake(-1,
                                            Program.enumAlertGrouping.Overview_Global);
                                        sTemp_ID = Program.SubString_Left(sOGE, sOGE.IndexOf("|"));
                                        sTemp_Message = sOGE.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(100,
                                                sTemp_Message, false, sTemp_ID);
                                        }
                                    }

                                    // Tropical cyclones of categories 1 to 5 rank next. Tropical
                                    // storms and depressions use the same call later, at lower
                                    // priority.
                                    if (!TaskbarNotifyWindow.IsFull &
                                            USER.Application_MostSignificant_AlertLevel !=
                                            Program.enumAlertLevel_MostSignificant.Global_Tropical &
                                            (USER.Data_Global_Tropical_Cyclone_AlertLevel ==
                                            Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory5 
                                            | USER.Data_Global_Tropical_Cyclone_AlertLevel ==
                                            Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory4 
                                            | USER.Data_Global_Tropical_Cyclone_AlertLevel ==
                                            Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory3 
                                            | USER.Data_Global_Tropical_Cyclone_AlertLevel ==
                                            Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory2 
                                            | USER.Data_Global_Tropical_Cyclone_AlertLevel ==
                                            Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory1))
                                    {
                                        string sOGTP2 = UPDATER.Get_AlertInfo_Tropical();
                                        sTemp_ID = Program.SubString_Left(sOGTP2, sOGTP2.IndexOf("|"));
                                        sTemp_Message = sOGTP2.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(130,
                                                sTemp_Message, false, sTemp_ID);
                                        }
                                    }

                                    // Any United States volcano level other than Info and 0 is
                                    // added here.
                                    if (!TaskbarNotifyWindow.IsFull &
                                            USER.Application_MostSignificant_AlertLevel !=
                                            Program.enumAlertLevel_MostSignificant.UnitedStates_Volcano &
                                            (USER.Data_UnitedStates_Volcano_AlertLevel !=
                                            Program.enumAlertLevel_Volcano_UnitedStates.Info &
                                             USER.Data_UnitedStates_Volcano_AlertLevel != 0))
                                    {
                                        string sOUSV = UPDATER.Get_AlertInfo_Volcano(true);
                                        sTemp_ID = Program.SubString_Left(sOUSV, sOUSV.IndexOf("|"));
                                        sTemp_Message = sOUSV.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(160,
                                                sTemp_Message, false, sTemp_ID);
                                        }
                                    }

                                    // For the referred United States location, this tries
                                    // earthquake, then NWS, then fire, and adds at most one entry.
                                    // It is skipped when the switch already added that location.
                                    // The && guard ensures the list is non-empty before the
                                    // indexing below.
                                    if (!TaskbarNotifyWindow.IsFull &&
                                            USER.Locations_UnitedStates.Count > 0 &&
                                            !bReferred_Location_UnitedStates_Earthquake)
                                    {

                                        // Starting empty means an empty id after the earthquake
                                        // step shows that the NWS step should be tried.
                                        sTemp_ID = "";
                                        sTemp_Message = "";

                                        // The operators here are & and |, so both sides are
                                        // evaluated even when the first test fails. Earthquake
                                        // alert levels 0 and 1 are not added.
                                        if (USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_Earthquake &
                                                (USER.Locations_UnitedStates[
                                                iReferred_Location_UnitedStates_Earthquake].
                                                    Data_Earthquake_AlertLevel != 1 &
                                                USER.Locations_UnitedStates[iReferred_Location_UnitedStates_Earthquake].
                                                    Data_Earthquake_AlertLevel != 0))
                                        {
                                            string sLUSE =
                                                UPDATER.Get_AlertInfo_Earthquake(
                                                    iReferred_Location_UnitedStates_Earthquake,
                                                    Program.enumAlertGrouping.Locations_UnitedStates);
                                            sTemp_ID = Program.SubString_Left(sLUSE, sLUSE.IndexOf("|"));
                                            sTemp_Message = sLUSE.Replace(sTemp_ID + "|", "");
                                            if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                            {
                                                // The key has the "id>message" form that
                                                // TaskbarNotifyWindow_AddToList records, without its
                                                // trailing "|". If the key is already present,
                                                // clearing the strings lets the next source be tried
                                                // for this location.
                                                if (Program.g_sTaskbarNotifyWindow_Alerts_Added.Contains(
                                                        sTemp_ID + ">" + sTemp_Message))
                                                {
                                                    sTemp_ID = "";
                                                    sTemp_Message = "";
                                                }
                                            }
                                        }

                                        // The NWS step runs only when the earthquake step left no
                                        // id, the location has weather items, and the most
                                        // significant level is not one of the NWS levels that the
                                        // shared switch case handles.
                                        if (sTemp_ID.Length == 0 &
                                                USER.Locations_UnitedStates[
                                                iReferred_Location_UnitedStates_Earthquake].
                                                Data_Weather_Count > 0 &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Emergency &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Emergency &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Earthquake_Warning &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Earthquake_Other &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Tsunami_WarningWatch &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Tsunami_Other &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Volcano_Warning &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Volcano_Other &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Fire_Warning &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Fire_Other &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Tornado_Warning 
                                                & USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Tornado_Other &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Hurricane_Warning &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Hurricane_Other &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_TropicalStorm_Warning &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_TropicalStorm_Other &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Flood_Warning &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Flood_Other &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Warning &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_ShortTermForecast &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Watch &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Severe &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Advisory &
                                                USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Statement)
                                        {

                                            string sLUSNWS =
                                                UPDATER.Get_AlertInfo_NWS(
                                                    iReferred_Location_UnitedStates_Earthquake);
                                            sTemp_ID = Program.SubString_Left(sLUSNWS, sLUSNWS.IndexOf("|"));
                                            sTemp_Message = sLUSNWS.Replace(sTemp_ID + "|", "");
                                            if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                            {
                                                if (Program.g_sTaskbarNotifyWindow_Alerts_Added.Contains(
                                                        sTemp_ID + ">" + sTemp_Message))
                                                {
                                                    sTemp_ID = "";
                                                    sTemp_Message = "";
                                                }
                                            }
                                        }

                                        // Fire information is tried last, and only at fire alert
                                        // levels 2 or 3.
                                        if (sTemp_ID.Length == 0 & USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_UnitedStates_FireOther &
                                                (USER.Locations_UnitedStates[
                                                iReferred_Location_UnitedStates_Earthquake].
                                                Data_FireOther_AlertLevel == 3 |
                                                USER.Locations_UnitedStates[
                                                iReferred_Location_UnitedStates_Earthquake].
                                                Data_FireOther_AlertLevel == 2))
                                        {
                                            string sUSLFO =
                                                UPDATER.Get_AlertInfo_FireOther(
                                                    iReferred_Location_UnitedStates_Earthquake);
                                            sTemp_ID = Program.SubString_Left(sUSLFO, sUSLFO.IndexOf("|"));
                                            sTemp_Message = sUSLFO.Replace(sTemp_ID + "|", "");
                                            if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                            {
                                                if (Program.g_sTaskbarNotifyWindow_Alerts_Added.Contains(
                                                        sTemp_ID + ">" + sTemp_Message))
                                                {
                                                    sTemp_ID = "";
                                                    sTemp_Message = "";
                                                }
                                            }
                                        }

                                        // Whichever source survived the checks is added once,
                                        // marked as a United States location.
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(
                                                    iReferred_Location_UnitedStates_Earthquake,
                                                    sTemp_Message, true, sTemp_ID);
                                        }
                                    }

                                    // Tropical storms rank below the referred United States
                                    // location but above severe weather.
                                    if (!TaskbarNotifyWindow.IsFull &
                                            USER.Application_MostSignificant_AlertLevel !=
                                            Program.enumAlertLevel_MostSignificant.Global_Tropical &
                                            USER.Data_Global_Tropical_Cyclone_AlertLevel ==
                                            Program.enumAlertLevel_TropicalCyclone.Alert_TropicalStorm)
                                    {
                                        string sOGTP3 = UPDATER.Get_AlertInfo_Tropical();
                                        sTemp_ID = Program.SubString_Left(sOGTP3, sOGTP3.IndexOf("|"));
                                        sTemp_Message = sOGTP3.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(130,
                                                 sTemp_Message, false, sTemp_ID);
                                        }
                                    }

                                    // Only the SPC Alert_Tornado level is added at this priority.
                                    // Other non-zero SPC levels are added later.
                                    if (!TaskbarNotifyWindow.IsFull &
                                            USER.Application_MostSignificant_AlertLevel !=
                                            Program.enumAlertLevel_MostSignificant.UnitedStates_SevereWeather &
                                            USER.Data_UnitedStates_SevereWeather_AlertLevel ==
                                            Program.enumAlertLevel_SevereWeatherWatch.Alert_Tornado)
                                    {
                                        string sOUSSS = UPDATER.Get_AlertInfo_SPC_SevereWeather();
                                        sTemp_ID = Program.SubString_Left(sOUSSS, sOUSSS.IndexOf("|"));
                                        sTemp_Message = sOUSSS.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(150, sTemp_Message,
                                                false, sTemp_ID);
                                        }
                                    }

                                    // For the referred global location only earthquake information
                                    // is checked. It is skipped if the switch already added that
                                    // location.
                                    if (!TaskbarNotifyWindow.IsFull &&
                                            USER.Locations_Global.Count > 0 &&
                                            !bReferred_Location_Global_Earthquake)
                                    {

                                        sTemp_ID = "";
                                        sTemp_Message = "";

                                        // Both indexing operands are evaluated because the
                                        // operator is &. The && guard above ensures
                                        // Locations_Global has at least one entry.
                                        if (USER.Application_MostSignificant_AlertLevel !=
                                                Program.enumAlertLevel_MostSignificant.Location_Global_Earthquake &
                                                USER.Locations_Global[iReferred_Location_Global_Earthquake].
                                                Data_Earthquake_AlertLevel != 1 &
                                                USER.Locations_Global[iReferred_Location_Global_Earthquake].
                                                Data_Earthquake_AlertLevel != 0)
                                        {
                                            string sLGE =
                                                UPDATER.Get_AlertInfo_Earthquake(
                                                    iReferred_Location_Global_Earthquake,
                                                    Program.enumAlertGrouping.Locations_Global);
                                            sTemp_ID = Program.SubString_Left(sLGE, sLGE.IndexOf("|"));
                                            sTemp_Message = sLGE.Replace(sTemp_ID + "|", "");
                                            if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                            {
                                                // Unlike the United States chain, a found duplicate
                                                // here just skips the add, since there is no next
                                                // source to try.
                                                if (Program.g_sTaskbarNotifyWindow_Alerts_Added.Contains(
                                                        sTemp_ID + ">" + sTemp_Message) == false)
                                                {
                                                    TaskbarNotifyWindow_AddToList(iReferred_Location_Global_Earthquake,
                                                        sTemp_Message, false, sTemp_ID);
                                                }
                                            }
                                        }
                                    }

                                    // Global earthquakes at Mag6Plus come after the referred
                                    // locations. A duplicate check is used because the overview
                                    // key may already be present.
                                    if (!TaskbarNotifyWindow.IsFull &
                                            USER.Application_MostSignificant_AlertLevel !=
                                            Program.enumAlertLevel_MostSignificant.Global_Earthquake &
                                            USER.Data_Global_Earthquake_AlertLevel ==
                                            Program.enumAlertLevel_Earthquake.Alert_Mag6Plus)
                                    {
                                        string sOGMaj = UPDATER.Get_AlertInfo_Earthquake(-1,
                                            Program.enumAlertGrouping.Overview_Global);
                                        sTemp_ID = Program.SubString_Left(sOGMaj, sOGMaj.IndexOf("|"));
                                        sTemp_Message = sOGMaj.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            if (Program.g_sTaskbarNotifyWindow_Alerts_Added.Contains(
                                                    sTemp_ID + ">" + sTemp_Message) == false)
                                            {
                                                TaskbarNotifyWindow_AddToList(100, sTemp_Message, false, sTemp_ID);
                                            }
                                        }

                                    }

                                    // Walks every United States location, including the referred
                                    // one, using the same earthquake, NWS and fire chain. A
                                    // location already added is filtered out by the added-string
                                    // checks, because TaskbarNotifyWindow_AddToList records every
                                    // key.
                                    if (!TaskbarNotifyWindow.IsFull)
                                        if (USER.Locations_UnitedStates.Count > 0)
                                        {

                                            int iUSL = 0;

                                            for (iUSL = 0; iUSL <= USER.Locations_UnitedStates.Count - 1; iUSL++)
                                            {

                                                sTemp_ID = "";
                                                sTemp_Message = "";

                                                // Locations with earthquake level 0 or 1 go straight
                                                // to the NWS step.
                                                if (USER.Locations_UnitedStates[iUSL].Data_Earthquake_AlertLevel != 1 &
                                                        USER.Locations_UnitedStates[iUSL].Data_Earthquake_AlertLevel != 0)
                                                {
                                                    string sZLUSE =
                                                        UPDATER.Get_AlertInfo_Earthquake(iUSL,
                                                            Program.enumAlertGrouping.Locations_UnitedStates);
                                                    sTemp_ID = Program.SubString_Left(sZLUSE, sZLUSE.IndexOf("|"));
                                                    sTemp_Message = sZLUSE.Replace(sTemp_ID + "|", "");
                                                    if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                                    {
                                                        if (Program.g_sTaskbarNotifyWindow_Alerts_Added.Contains(
                                                                sTemp_ID + ">" + sTemp_Message))
                                                        {
                                                            sTemp_ID = "";
                                                            sTemp_Message = "";
                                                        }
                                                    }
                                                }

                                                // NWS is tried only when the earthquake step
                                                // produced nothing and the location has at least one
                                                // weather item.
                                                if (sTemp_ID.Length == 0 & sTemp_Message.Length == 0 &
                                                        USER.Locations_UnitedStates[iUSL].Data_Weather_Count > 0)
                                                {
                                                    string sLUSNWS =
                                                        UPDATER.Get_AlertInfo_NWS(iUSL);
                                                    sTemp_ID = Program.SubString_Left(sLUSNWS, sLUSNWS.IndexOf("|"));
                                                    sTemp_Message = sLUSNWS.Replace(sTemp_ID + "|", "");
                                                    if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                                    {
                                                        if (Program.g_sTaskbarNotifyWindow_Alerts_Added.Contains(
                                                                sTemp_ID + ">" + sTemp_Message))
                                                        {
                                                            sTemp_ID = "";
                                                            sTemp_Message = "";
                                                        }
                                                    }
                                                }

                                                // Fire information is tried for this location only
                                                // at fire levels 2 or 3.
                                                if (sTemp_ID.Length == 0 & sTemp_Message.Length == 0 &
                                                        (USER.Locations_UnitedStates[iUSL].Data_FireOther_AlertLevel == 3 |
                                                        USER.Locations_UnitedStates[iUSL].Data_FireOther_AlertLevel == 2))
                                                {
                                                    string sUSLFO =
                                                        UPDATER.Get_AlertInfo_FireOther(iUSL);
                                                    sTemp_ID = Program.SubString_Left(sUSLFO, sUSLFO.IndexOf("|"));
                                                    sTemp_Message = sUSLFO.Replace(sTemp_ID + "|", "");
                                                    if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                                    {
                                                        if (Program.g_sTaskbarNotifyWindow_Alerts_Added.Contains(
                                                                sTemp_ID + ">" + sTemp_Message))
                                                        {
                                                            sTemp_ID = "";
                                                            sTemp_Message = "";
                                                        }
                                                    }
                                                }

                                                // At most one entry is added per location. The index
                                                // passed is the location's own position in the list.
                                                if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                                {
                                                    TaskbarNotifyWindow_AddToList(iUSL, sTemp_Message, true, sTemp_ID);
                                                }

                                                // Stops the walk as soon as the pop-up fills, so
                                                // later locations and the lower-ranked categories
                                                // below are left out.
                                                if (TaskbarNotifyWindow.IsFull) break;
                                            }
                                        }

                                    // Tropical depressions rank below all United States locations.
                                    if (!TaskbarNotifyWindow.IsFull &
                                            USER.Application_MostSignificant_AlertLevel !=
                                            Program.enumAlertLevel_MostSignificant.Global_Tropical &
                                            USER.Data_Global_Tropical_Cyclone_AlertLevel ==
                                            Program.enumAlertLevel_TropicalCyclone.Alert_TropicalDepression)
                                    {
                                        string sOGTPz = UPDATER.Get_AlertInfo_Tropical();
                                        sTemp_ID = Program.SubString_Left(sOGTPz, sOGTPz.IndexOf("|"));
                                        sTemp_Message = sOGTPz.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(130,
                                                 sTemp_Message, false, sTemp_ID);
                                        }
                                    }

                                    // Only tsunami information statements reach this block.
                                    if (!TaskbarNotifyWindow.IsFull &
                                            USER.Application_MostSignificant_AlertLevel !=
                                            Program.enumAlertLevel_MostSignificant.Global_Tsunami &
                                            USER.Data_Global_Tsunami_AlertLevel ==
                                            Program.enumAlertLevel_Tsunami.Alert_InformationStatement)
                                    {
                                        string sOGT = UPDATER.Get_AlertInfo_Tsunami();
                                        sTemp_ID = Program.SubString_Left(sOGT, sOGT.IndexOf("|"));
                                        sTemp_Message = sOGT.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(110,
                                                sTemp_Message, false, sTemp_ID);
                                        }
                                    }

                                    // Any SPC severe-weather level other than Alert_Tornado and 0
                                    // is added here, below the tornado check made earlier.
                                    if (!TaskbarNotifyWindow.IsFull &
                                            USER.Application_MostSignificant_AlertLevel !=
                                            Program.enumAlertLevel_MostSignificant.UnitedStates_SevereWeather &
                                            USER.Data_UnitedStates_SevereWeather_AlertLevel !=
                                            Program.enumAlertLevel_SevereWeatherWatch.Alert_Tornado &
                                             USER.Data_UnitedStates_SevereWeather_AlertLevel != 0)
                                    {
                                        string sOUSSSz = UPDATER.Get_AlertInfo_SPC_SevereWeather();
                                        sTemp_ID = Program.SubString_Left(sOUSSSz, sOUSSSz.IndexOf("|"));
                                        sTemp_Message = sOUSSSz.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(150, sTemp_Message,
                                                false, sTemp_ID);
                                        }
                                    }

                                    // Walks every global location except the referred one, which
                                    // was handled earlier. Only earthquake information is checked,
                                    // and a duplicate key skips the add.
                                    if (!TaskbarNotifyWindow.IsFull &
                                            USER.Locations_Global.Count > 0)
                                    {
                                        int igcounter = 0;
                                        for (igcounter = 0;
                                                igcounter <= USER.Locations_Global.Count - 1; igcounter++)
                                        {
                                            if (igcounter !=
                                                    iReferred_Location_Global_Earthquake)
                                            {
                                                sTemp_ID = "";
                                                sTemp_Message = "";
                                                if (USER.Locations_Global[igcounter].Data_Earthquake_AlertLevel != 1 &
                                                        USER.Locations_Global[igcounter].Data_Earthquake_AlertLevel != 0)
                                                {
                                                    string sLE =
                                                        UPDATER.Get_AlertInfo_Earthquake(igcounter,
                                                            Program.enumAlertGrouping.Locations_Global);
                                                    sTemp_ID = Program.SubString_Left(sLE, sLE.IndexOf("|"));
                                                    sTemp_Message = sLE.Replace(sTemp_ID + "|", "");
                                                    if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                                    {
                                                        if (Program.g_sTaskbarNotifyWindow_Alerts_Added.Contains(
                                                                sTemp_ID + ">" + sTemp_Message) == false)
                                                        {
                                                            TaskbarNotifyWindow_AddToList(igcounter,
                                                                sTemp_Message, false, sTemp_ID);
                                                        }
                                                    }
                                                }
                                            }

                                            // The fullness check runs even for the skipped
                                            // referred index, so the loop ends on the first
                                            // iteration that finds the pop-up full.
                                            if (TaskbarNotifyWindow.IsFull) break;
                                        }
                                    }

                                    // Global volcanoes are added only at the Alert_NewActivity
                                    // level.
                                    if (!TaskbarNotifyWindow.IsFull &
                                            USER.Application_MostSignificant_AlertLevel !=
                                            Program.enumAlertLevel_MostSignificant.Global_Volcano &
                                            USER.Data_Global_Volcano_AlertLevel ==
                                            Program.enumAlertLevel_Volcano_Global.Alert_NewActivity)
                                    {
                                        string sOGV = UPDATER.Get_AlertInfo_Volcano(false);
                                        sTemp_ID = Program.SubString_Left(sOGV, sOGV.IndexOf("|"));
                                        sTemp_Message = sOGV.Replace(sTemp_ID + "|", "");
                                        if (sTemp_ID.Length > 0 & sTemp_Message.Length > 0)
                                        {
                                            TaskbarNotifyWindow_AddToList(120,
                                                sTemp_Message, false, sTemp_ID);
                                        }
                                    }

                                    // The landslide alert is the last and lowest-ranked category
                                    // tried.
                                    if (!TaskbarNotifyWindow.IsFull &
                                            USER.Application_MostSignificant_AlertLevel !=
                                            Program.enumAlertLevel_MostSignificant.UnitedStates_Landslide &
                                            USER.Data_UnitedStates_Landslide_AlertLevel ==
                                            Program.enumAlertLevel_Landslide.Alert)
                                    {
                                        string sOUSL = UPDATER.Get_AlertInfo_Landslide();
                                        sTemp_ID = Program.SubString_Left(sOUSL, sOUSL.IndexOf("|"));
                                        sTemp_Message = sOUSL.Replace(sTemp_ID + "|", "");
                                        TaskbarNotifyWindow_AddToList(170,
                                            sTemp_Message, false, sTemp_ID);
                                    }

                                }
                            }

                        }
                    }
                }
                // From here on, the form is returned to its idle state. The start/stop control
                // goes back to its "Update Now" look.
                linkMain_StartStopUpdate.Image = Program.Get_Image_FromResource(
                    "EarthAlerts.app_images.Button_StartUpdate.bmp");
                linkMain_StartStopUpdate.Enabled = true;
                linkMain_StartStopUpdate.Location = new Point(171, 636);
                // The text has 7 leading spaces followed by "Update Now", which is 10 characters.
                // LinkArea(7, 10) therefore makes only the words clickable, while the spaces leave
                // room for the image.
                linkMain_StartStopUpdate.LinkArea = new LinkArea(7, 10);
                linkMain_StartStopUpdate.Text = "       Update Now";

                cmenuMain_StartStopUpdate.Enabled = true;
                cmenuMain_StartStopUpdate.Text = "Update Now";

                linkMain_AutoUpdate.Enabled = true;
                cmenuMain_AutoUpdate.Enabled = true;

                // The settings links and panels are enabled again here.
                linkSettings_RestoreDefaultSettings.Links[0].Enabled = true;
                linkSettings_RestoreBackupSettingsAndData.Links[0].Enabled = true;
                pnlSettings_Application.Enabled = true;
                pnlSettings_Retrieve.Enabled = true;
                pnlSettings_Locations_Global.Enabled = true;
                pnlSettings_Locations_UnitedStates.Enabled = true;
                pnlSettings_Notify_VisualSound.Enabled = true;
                pnlSettings_Notify_EmailMobile.Enabled = true;

                // Refreshes the location up/down buttons now that the current positions may have
                // moved during auto-switch.
                Main_Set_Locations_UpDownButtons();

                tsslMain_StatusLine_Info_LastUpdatedDateTime.Text =
                    USER.Application_LastUpdated_Text;

                // Red marks auto-update as Off; any other setting gives dark gray.
                tsslMain_StatusLine_Current.ForeColor = UPDATER.AutoUpdate ==
                        Program.enumApplication_AutoUpdate.Off ? m_oColor_Red : m_oColor_GrayDark;

                // The update-available link is shown or hidden on each run, so it follows
                // Program.ApplicationUpdateAvailable.
                if (Program.ApplicationUpdateAvailable)
                {
                    linkMain_ApplicationUpdateAvailable.Text =
                        "Update available " + Program.ApplicationUpdateVersionNumber;
                    linkMain_ApplicationUpdateAvailable.Visible = true;
                }
                else
                {
                    linkMain_ApplicationUpdateAvailable.Visible = false;
                }

                // Rebuilds the active alert list on the form's thread and waits for it.
                // TaskbarNotifyWindow_Item_Click searches m_oActiveAlerts by name and location.
                this.Invoke(new Delegate_Action(Main_ActiveAlerts_CreateList));

                if (!m_bIsTaskbarMode)
                {
                    // Only in window mode: identifies the current screen and reloads its content
                    // when UPDATER.RefreshScreen is set. Clearing the flag after loading means the
                    // next run reloads only if the flag is set again.
                    Main_Updating_IdentifyCurrentScreen();
                    if (UPDATER.RefreshScreen)
                    {
                        this.Invoke(new Delegate_Action_OneParam_Bool(Content_Load),
                            new object[]
                            {
                                USER.Application_PreserveScreenPositions
                            });
                        UPDATER.RefreshScreen = false;
                    }
                }

                // The screens tree is refreshed in both modes, after the content reload.
                this.Invoke(new Delegate_Action(Main_TreeView_Screens_RefreshList));

                Main_Set_Icon_AlertStatus();

                Main_Set_StatusLine_Icon_LastUpdate_InternetConnection();

                // Both tests are evaluated because the operator is |. Either the link text
                // containing "OFF" or auto-update being Off selects the disabled icon.
                if (linkMain_AutoUpdate.Text.Contains("OFF") |
                        UPDATER.AutoUpdate == Program.enumApplication_AutoUpdate.Off)
                {
                    this.Icon = oTaskbarIcon_Status_Disabled;
                }
                else
                {
                    this.Icon = oTaskbarIcon_Status_Idle;
                }

                if (m_bIsTaskbarMode)
                {
                    // Taskbar-specific state is set only in taskbar mode.
                    Main_Set_Taskbar();
                }

                Main_Set_UpdateProgressBar(enumProgressBarAction.TurnOFF);

                // Clears the context-menu activation flag.
                m_bIsActivated_ContextMenu = false;

                // TotalCount includes the 9999 update entry, so the pop-up can appear even when no
                // alert was added. The info window is hidden on the form's thread first; otherwise
                // memory is flushed instead.
                if (USER.Notify_Visual_Enabled && USER.Notify_Visual_DisplayNotificationWindow & 
                        TaskbarNotifyWindow.TotalCount > 0)
                {
                    this.Invoke(new TaskbarInfoWindow.Delegate_Action(TaskbarInfoWindow.HideIt));
                    TaskbarNotifyWindow.ShowIt();
                }
                else
                {
                    Program.FlushMemory();
                }
            }

            catch (Exception exc)
            {
                // The last argument is true only in window mode.
                Program.HandleTheError("frmMain - Main_PostUpdateTasks", exc, !m_bIsTaskbarMode);
            }

            this.Cursor = Cursors.Default;

            // Recorded after the catch, so the completed status is set even when a step threw.
            m_iUpdatingStatusCheck = enumUpdatingStatusCheck.PostUpdateCompleted;

        }

        /// <summary>
        /// Adds one entry to the taskbar pop-up. Its "name>location|" key goes into the added list
        /// that the checks above read; an entry already displayed since the last maintenance run
        /// is left out.
        /// </summary>
        private void TaskbarNotifyWindow_AddToList(int iActivityIndex, string sAlertLocation, bool bIsUnitedStatesLocation, string sAlertName)
        {
            // The key joins id and message with ">" and ends with "|". For name "Quake" and
            // location "Near coast" the key is "Quake>Near coast|". This is the same id>message
            // form that Main_PostUpdateTasks searches for in the added string.
            string sCheckForAlertStats = sAlertName + ">" + sAlertLocation + "|";
            // The key is recorded as added before the displayed check. An entry suppressed because
            // it was already shown is therefore still skipped by later duplicate checks in the
            // same run.
            Program.g_sTaskbarNotifyWindow_Alerts_Added += sCheckForAlertStats;
            // The leading "|" forces a match to start at an entry boundary. With a displayed
            // string of "A>X|B>Y|", the test "|A>X|B>Y|" contains "|B>Y|" and matches. A key
            // "B>Y|" would not match the end of "AB>Y|", because it is tested as "|B>Y|".
            if (("|" + Program.g_sTaskbarNotifyWindow_Alerts_Displayed).Contains("|" + sCheckForAlertStats))
                return;
            // After this, the same name and location will not be shown again while the displayed
            // string keeps them.
            Program.g_sTaskbarNotifyWindow_Alerts_Displayed += sCheckForAlertStats;
            // The pop-up takes the location text before the United States flag and the alert name,
            // in a different order from this method's own parameters.
            TaskbarNotifyWindow.AddToList(iActivityIndex, sAlertLocation, bIsUnitedStatesLocation, sAlertName);
        }

        /// <summary>
        /// A click on a pop-up entry. The update entry (9999) asks to update; any other entry is
        /// found in the active alert list and opened like a click on that list.
        /// </summary>
        private void TaskbarNotifyWindow_Item_Click(object sender, EventArgs e)
        {
            try
            {
                // The update entry returns early, so it never triggers the mode switch at the end.
                if (TaskbarNotifyWindow.ActivityIndexSelected == 9999)
                {
                    Main_Ask_UpdateEarthAlertsNow();
                    return;
                }

                // Starts from the first entry. Positions 2 to 4 replace it, and any other position
                // keeps the first entry's name and location.
                string sLocationName = TaskbarNotifyWindow.LocationName1;
                string sAlertName = TaskbarNotifyWindow.AlertName1;
                switch (TaskbarNotifyWindow.ActivityPositionSelected)
                {
                    case 2:
                        sLocationName = TaskbarNotifyWindow.LocationName2;
                        sAlertName = TaskbarNotifyWindow.AlertName2;
                        break;
                    case 3:
                        sLocationName = TaskbarNotifyWindow.LocationName3;
                        sAlertName = TaskbarNotifyWindow.AlertName3;
                        break;
                    case 4:
                        sLocationName = TaskbarNotifyWindow.LocationName4;
                        sAlertName = TaskbarNotifyWindow.AlertName4;
                        break;
                }

                // The pop-up stores the name with "&&" made "&" and a line feed added.
                for (int i = 0; i < m_oActiveAlerts.Count; i++)
                {
                    // The first matching alert is selected and the search stops. If nothing
                    // matches, no alert is selected, but taskbar mode still switches below.
                    if (m_oActiveAlerts[i].AlertName.Replace("&&", "&") + Program.g_LF == sAlertName && m_oActiveAlerts[i].AlertLocation == sLocationName)
                    {
                        // The content image download is cancelled before the selection changes.
                        Content_Image_Download_Cancel();
                        Main_ActiveAlerts_Selection(i);
                        break;
                    }
                }
                // The selection has set the main position, so the switch restores the window on
                // the alert's screen.
                if (m_bIsTaskbarMode)
                    Main_SwitchApplicationMode();
            }
            catch (Exception ex)
            {
                // Errors are shown only in window mode, the same as in Main_PostUpdateTasks.
                Program.HandleTheError("frmMain - TaskbarNotifyWindow_Item_Click", ex, !m_bIsTaskbarMode);
            }
        }
    }

}
