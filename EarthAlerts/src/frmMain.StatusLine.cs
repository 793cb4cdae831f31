/*
 * Keeps the main form's status strip, links, location move buttons, active-alerts popup and screen
 * tree in step with the updater's state and the user's settings and data counts. Status images and
 * colors are read from UPDATER on each call, and the icon routine invokes the color/text helper on
 * the form's thread. Selecting an active alert turns its group and name into the form's
 * current-position fields, then either selects a location tree node or jumps to the screen. The
 * tree refresh rebuilds every screen node's label, font and color, using the current location
 * group and index that the selection routine also writes. Most routines pass exceptions to
 * Program.HandleTheError with !m_bIsTaskbarMode; the list-hiding routine swallows them and the
 * move-button routine has no try block.
 */
using System;
using System.Windows.Forms;

namespace EarthAlerts
{
    public partial class frmMain : Form
    {
        #region Class (Link Label) Sub Routines - Main

        /// <summary>
        /// Sets both status-strip images: the last-update image shows the start-update bitmap while
        /// an update runs, otherwise a colored orb for the last result; the connection image
        /// follows Status_InternetConnection and also sets that label's back color. In taskbar mode
        /// it then calls Main_Set_Taskbar so that view follows the same state.
        /// </summary>
        private void Main_Set_StatusLine_Icon_LastUpdate_InternetConnection()
        {
            try
            {
                string strFileName = "";

                // While m_iUpdatingStatusCheck is UpdatingNow the result orb is skipped and the
                // start-update bitmap is shown in its place.
                if (m_iUpdatingStatusCheck == enumUpdatingStatusCheck.UpdatingNow)
                    tsslMain_StatusLine_Status_LastUpdate.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Button_StartUpdate.bmp");
                else
                {
                    // 2016.7.17 - ITEM: addition of partially successful state
                    switch (UPDATER.Status_LastUpdate)
                    {
                        // Maps the last result to an orb color name: Fair gives "Yellow", Poor
                        // gives "Red", any other value gives "Green"; the name is spliced into the
                        // resource path below, e.g. Poor loads Orb_Red.png.
                        case Program.enumStatus_LastUpdate.Fair:
                            strFileName = "Yellow";
                            break;
                        case Program.enumStatus_LastUpdate.Poor:
                            strFileName = "Red";
                            break;
                        default:
                            strFileName = "Green";
                            break;
                    }

                    tsslMain_StatusLine_Status_LastUpdate.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Orb_" + strFileName + ".png");
                }

                // Only the three listed connection states change anything; another value leaves
                // the previous image and back color in place. Each case calls the helper with
                // bIsInternetConnection true, so only the connection label is colored: Checking
                // passes bIsActive true for the light blue highlight, Offline and Online reset it
                // to WhiteSmoke.
                switch (UPDATER.Status_InternetConnection)
                {
                    case Program.enumStatus_InternetConnection.Offline:
                        tsslMain_StatusLine_Status_InternetConnection.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Orb_Red.png");
                        // Invoke runs the helper synchronously on the thread that owns the form's
                        // handle; if the handle has not been created it throws, and that exception
                        // goes to the catch below.
                        this.Invoke(new Delegate_Action_TwoParams_Bool(Main_Set_StatusLine_ColorText_LastUpdate_InternetConnection), false, true);
                        break;
                    case Program.enumStatus_InternetConnection.Online:
                        tsslMain_StatusLine_Status_InternetConnection.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Orb_Green.png");
                        this.Invoke(new Delegate_Action_TwoParams_Bool(Main_Set_StatusLine_ColorText_LastUpdate_InternetConnection), false, true);
                        break;
                    case Program.enumStatus_InternetConnection.Checking:
                        tsslMain_StatusLine_Status_InternetConnection.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Button_StartUpdate.bmp");
                        this.Invoke(new Delegate_Action_TwoParams_Bool(Main_Set_StatusLine_ColorText_LastUpdate_InternetConnection), true, true);
                        break;
                }

                if (m_bIsTaskbarMode)
                    Main_Set_Taskbar();
            }
            catch (System.Exception ex_error)
            {
                Program.HandleTheError("frmMain - Main_Set_StatusLine_Icon_LastUpdate_InternetConnection", ex_error, !m_bIsTaskbarMode);
            }
        }

        /// <summary>
        /// Colors one status-strip label: bIsActive picks LightBlue over WhiteSmoke, and
        /// bIsInternetConnection picks the connection label; otherwise the last-update label gets
        /// the color plus a short text. The strip is refreshed at the end so the change paints at
        /// once.
        /// </summary>
        private void Main_Set_StatusLine_ColorText_LastUpdate_InternetConnection(bool bIsActive, bool bIsInternetConnection)
        {
            try
            {
                System.Drawing.Color oColor;

                if (bIsActive)
                    oColor = System.Drawing.Color.LightBlue;
                else
                    oColor = System.Drawing.Color.WhiteSmoke;

                if (bIsInternetConnection)
                    tsslMain_StatusLine_Status_InternetConnection.BackColor = oColor;
                else
                {
                    tsslMain_StatusLine_Status_LastUpdate.BackColor = oColor;

                    // 2016.7.17 - ITEM: addition of partially successful state
                    string strText = "";

                    // Text precedence: an active update shows "Updating... ", else a
                    // StatusMessage_LastUpdate containing "Waiting" (case-sensitive) shows
                    // "Waiting...  ", else "Last update". Both in-progress texts are 12 characters
                    // with their trailing spaces; "Last update" is 11.
                    if (bIsActive)
                        strText = "Updating... ";
                    else if (UPDATER.StatusMessage_LastUpdate.Contains("Waiting"))
                        strText = "Waiting...  ";
                    else
                        strText = "Last update";

                    tsslMain_StatusLine_Status_LastUpdate.Text = strText;
                }

                ssMain_StatusLine.Refresh();
            }
            catch (System.Exception ex_error)
            {
                Program.HandleTheError("frmMain - Main_Set_StatusLine_ColorText_LastUpdate_InternetConnection", ex_error, !m_bIsTaskbarMode);
            }
        }

        /// <summary>
        /// Opens the report for the alert in bucket iAlertBucket: the alert's Group string picks
        /// the main position and its AlertName picks the screen by substring.
        /// m_bIsLoaded_NewContent and m_bIsSelected_ActiveAlert_JumpDirectlyToReport are set before
        /// any navigation, so both already hold when the radio button or tree selection below
        /// changes.
        /// </summary>
        private void Main_ActiveAlerts_Selection(int iAlertBucket)
        {
            bool bBreak = true;

            try
            {
                bool bIsChanged = false;
                ActiveAlert oAlert = m_oActiveAlerts[iAlertBucket];

                m_bIsLoaded_NewContent = false;
                m_bIsSelected_ActiveAlert_JumpDirectlyToReport = true;

                // Group strings are matched exactly, so "Global" and "Location - Global" take
                // different paths; any group other than "Global" and "United States" falls to the
                // locations branch.
                switch (oAlert.Group)
                {
                    case "Global":
                        m_iCurrentPosition_Main = enumCurrentPosition_Main.Global;

                        // The name tests run in order and the first match wins; a Global alert
                        // matching none of "Earthquake", "Tsunami" or "Volcan" goes to the
                        // tropical cyclone screen. "Volcan" matches both "Volcano" and "Volcanic".
                        if (oAlert.AlertName.Contains("Earthquake"))
                            m_iCurrentPosition_Screen_Global = enumCurrentPosition_Screen_Global.Earthquake;
                        else if (oAlert.AlertName.Contains("Tsunami"))
                            m_iCurrentPosition_Screen_Global = enumCurrentPosition_Screen_Global.Tsunami;
                        else if (oAlert.AlertName.Contains("Volcan"))
                            m_iCurrentPosition_Screen_Global = enumCurrentPosition_Screen_Global.Volcano;
                        else
                            m_iCurrentPosition_Screen_Global = enumCurrentPosition_Screen_Global.TropicalCyclone;

                        break;
                    case "United States":
                        m_iCurrentPosition_Main = enumCurrentPosition_Main.UnitedStates;

                        // An "SPC" name also sets the severe-weather option to Active; a United
                        // States alert matching none of the three substrings leaves the screen
                        // position as it was.
                        if (oAlert.AlertName.Contains("SPC"))
                        {
                            m_iCurrentPosition_Screen_UnitedStates = enumCurrentPosition_Screen_UnitedStates.SevereWeather;
                            m_iCurrentPosition_UnitedStates_SevereWeather_Option = enumCurrentPosition_UnitedStates_SevereWeather_Options.Active;
                        }
                        else if (oAlert.AlertName.Contains("Volcan"))
                            m_iCurrentPosition_Screen_UnitedStates = enumCurrentPosition_Screen_UnitedStates.Volcano;
                        else if (oAlert.AlertName.Contains("Landslide"))
                            m_iCurrentPosition_Screen_UnitedStates = enumCurrentPosition_Screen_UnitedStates.Landslide;

                        break;
                    default:
                        m_iCurrentPosition_Main = enumCurrentPosition_Main.Locations;
                        // The flag is raised only while the location radio button is checked below
                        // and lowered after, letting code that reads it tell this programmatic
                        // change from a user click.
                        m_bDoSkip_EventHandlerCode = true;

                        switch (oAlert.Group)
                        {
                            case "Location - Global":
                                m_bIsChanged_Location_Global = true;

                                // bIsChanged records whether the alert points at a different
                                // location than the stored one for its group; only then is the
                                // index replaced and the locations tree reselected below. E.g.
                                // stored index 2, alert LocationIndex 0: the index becomes 0 and
                                // bIsChanged is true.
                                if (oAlert.LocationIndex != m_iCurrentPosition_Location_Global_Index)
                                {
                                    bIsChanged = true;
                                    m_iCurrentPosition_Location_Global_Index = oAlert.LocationIndex;
                                }

                                if (oAlert.AlertName.Contains("Earthquake"))
                                    m_iCurrentPosition_Screen_Location_Global = enumCurrentPosition_Screen_Location.Earthquake;
                                else
                                    m_iCurrentPosition_Screen_Location_Global = enumCurrentPosition_Screen_Location.Weather;

                                optMain_LocationGroup_Global.Checked = true;
                                break;
                            case "Location - United States":
                                m_bIsChanged_Location_UnitedStates = true;

                                if (oAlert.LocationIndex != m_iCurrentPosition_Location_UnitedStates_Index)
                                {
                                    bIsChanged = true;
                                    m_iCurrentPosition_Location_UnitedStates_Index = oAlert.LocationIndex;
                                }

                                // For United States locations a non-earthquake name containing ":
                                // " goes to the Fire/Other screen and the rest to Weather; global
                                // locations only choose between Earthquake and Weather.
                                if (oAlert.AlertName.Contains("Earthquake"))
                                    m_iCurrentPosition_Screen_Location_UnitedStates = enumCurrentPosition_Screen_Location.Earthquake;
                                else if (oAlert.AlertName.Contains(": "))
                                    m_iCurrentPosition_Screen_Location_UnitedStates = enumCurrentPosition_Screen_Location.FireOther;
                                else
                                    m_iCurrentPosition_Screen_Location_UnitedStates = enumCurrentPosition_Screen_Location.Weather;

                                optMain_LocationGroup_UnitedStates.Checked = true;
                                break;
                        }

                        m_bDoSkip_EventHandlerCode = false;
                        break;
                }

                // With a changed index the matching child of the "Locations" root in
                // tvMain_Locations is selected, using the index for
                // m_iCurrentPosition_Location_Group; Main_JumpToSelectedScreen is called only when
                // the index did not change. If the group is neither location group, iLocationIndex
                // stays 0 and the first child is selected.
                if (bIsChanged)
                {
                    if (bIsChanged == bBreak)
                    {
                        int iLocationIndex = 0;

                        switch (m_iCurrentPosition_Location_Group)
                        {
                            case Program.enumAlertGrouping.Locations_Global:
                                iLocationIndex = m_iCurrentPosition_Location_Global_Index;
                                break;
                            case Program.enumAlertGrouping.Locations_UnitedStates:
                                iLocationIndex = m_iCurrentPosition_Location_UnitedStates_Index;
                                break;
                        }

                        // Nodes["Locations"] returns null when no node has that key, and the child
                        // indexer throws past the end; either way control lands in the catch.
                        var branch = tvMain_Locations.Nodes["Locations"].Nodes[iLocationIndex];
                        tvMain_Locations.SelectedNode = branch;
                    }
                }
                else
                    Main_JumpToSelectedScreen(false);
            }
            catch (System.Exception ex_error)
            {
                Program.HandleTheError("frmMain - Main_ActiveAlerts_Selection", ex_error, !m_bIsTaskbarMode);
            }
        }

        /// <summary>
        /// Shows the progress bar for TurnON and the last-updated date label for TurnOFF, so the
        /// two swap places; any other action value hides both.
        /// </summary>
        private void Main_Set_UpdateProgressBar(enumProgressBarAction iProgressBarAction)
        {
            try
            {
                tspbMain_StatusLine_Updating.Visible = (iProgressBarAction == enumProgressBarAction.TurnON);
                tsslMain_StatusLine_Info_LastUpdatedDateTime.Visible = (iProgressBarAction == enumProgressBarAction.TurnOFF);
            }
            catch (System.Exception ex_error)
            {
                Program.HandleTheError("frmMain - Main_Set_UpdateProgressBar", ex_error, !m_bIsTaskbarMode);
            }
        }

        /// <summary>
        /// Resets all four links to blue, then marks the link for the current main position with
        /// m_oColor_Red; only Settings and About can be marked, so on any other screen all four
        /// stay blue.
        /// </summary>
        private void Main_Set_LinkLabelColors()
        {
            try
            {
                linkMain_AutoUpdate.LinkColor = System.Drawing.Color.Blue;
                linkMain_StartStopUpdate.LinkColor = System.Drawing.Color.Blue;
                linkMain_Settings.LinkColor = System.Drawing.Color.Blue;
                linkMain_About.LinkColor = System.Drawing.Color.Blue;

                switch (m_iCurrentPosition_Main)
                {
                    case enumCurrentPosition_Main.Settings:
                        linkMain_Settings.LinkColor = m_oColor_Red;
                        break;
                    case enumCurrentPosition_Main.About:
                        linkMain_About.LinkColor = m_oColor_Red;
                        break;
                }
            }
            catch (System.Exception ex_error)
            {
                Program.HandleTheError("frmMain - Main_Set_LinkLabelColors", ex_error, !m_bIsTaskbarMode);
            }
        }

        /// <summary>
        /// Both move buttons start disabled and stay so while an update runs, with no selected
        /// node, with an empty location list for the current group, or with fewer than two children
        /// under the "Locations" root. Up needs a node above the selection, Down one below it; e.g.
        /// with three children, index 0 enables only Down and index 2 only Up. Errors such as a
        /// missing "Locations" node reach the caller.
        /// </summary>
        private void Main_Set_Locations_UpDownButtons()
        {
            btnMain_Location_MoveUp.Enabled = false;
            btnMain_Location_MoveDown.Enabled = false;

            if (UPDATER.Status_CurrentMode == Program.enumStatus_CurrentMode.Updating)
                return;

            if (tvMain_Locations.SelectedNode == null)
                return;

            int iMaximumNumberOfLocations = 0;

            // A group other than the two location groups leaves the count at 0, which keeps both
            // buttons disabled.
            switch (m_iCurrentPosition_Location_Group)
            {
                case Program.enumAlertGrouping.Locations_Global:
                    iMaximumNumberOfLocations = USER.Locations_Global.Count;
                    break;
                case Program.enumAlertGrouping.Locations_UnitedStates:
                    iMaximumNumberOfLocations = USER.Locations_UnitedStates.Count;
                    break;
            }

            if (iMaximumNumberOfLocations > 0 && tvMain_Locations.Nodes["Locations"].Nodes.Count >= 2)
            {
                if (tvMain_Locations.SelectedNode.Index >= 1)
                    btnMain_Location_MoveUp.Enabled = true;

                if (tvMain_Locations.SelectedNode.Index != tvMain_Locations.Nodes["Locations"].Nodes.Count - 1)
                    btnMain_Location_MoveDown.Enabled = true;
            }
        }
        #endregion

        #region Timer Sub Routines - Home

        /// <summary>
        /// Collapses the active-alerts popup: the table panel shrinks to the "no active alerts"
        /// label's size, the panel is hidden, the expanded flag cleared and the window timer
        /// stopped. Exceptions are swallowed, so a failure part way leaves the later steps undone.
        /// </summary>
        private void Main_ActiveAlerts_HideList()
        {
            try
            {
                tblpnlActiveAlerts.Size = lblMain_NoActiveAlerts.Size;
                pnlActiveAlerts.Visible = false;
                m_bIsExpanded_Main_ActiveAlertsList = false;

                Timer_ActiveAlertsListWindow.Stop();
            }
            catch { }
        }
        #endregion

        #region Sub Routines

        /// <summary>
        /// Rebuilds the label, font and color of each tvMain_Screens node from USER data counts,
        /// USER retrieve settings and UPDATER alert counts. Nodes use m_oColor_Disabled when that
        /// feed is not retrieved, m_oColor_Red when it is and has something to flag, and
        /// m_oColor_Enabled otherwise. The Location branch shows one location, chosen by
        /// m_iCurrentPosition_Location_Group and its stored index, and is reset to bare labels when
        /// that group has no locations.
        /// </summary>
        private void Main_TreeView_Screens_RefreshList()
        {
            try
            {
                int iCount = 0;
                float fltFont = 9.75F;
                string strText = "";
                var node = tvMain_Screens.Nodes["Global"];

                // 2016.7.5 - ITEM: tree view child branch font issues, depending on the length of the text (or count of the period)
                // 2016.8.18 - ITEM: screen and tree view list item refresh problem
                iCount = USER.Data_Global_Earthquake_Count + USER.Data_Global_Tsunami_Count + USER.Data_Global_Volcano_Count + USER.Data_Global_Tropical_Cyclone_Count;
                // The overview total is the sum of the four global data counts, shown only when
                // above zero, e.g. 2+0+1+0 gives "Global overview (3)"; it is enabled if any of
                // the four global feeds is retrieved.
                node.Text = "Global overview" + ((iCount > 0) ? " (" + iCount + ")" : "");
                node.ForeColor = ((USER.Retrieve_Global_Earthquake || USER.Retrieve_Global_Tsunami || USER.Retrieve_Global_Volcano || USER.Retrieve_Global_Tropical)
                    ? m_oColor_Enabled
                    : m_oColor_Disabled);

                // 2016.7.4 - ITEM: addition of alerts in appropriate node text
                iCount = USER.Data_Global_Earthquake_Count;
                // The label grows in parts: events, then alerts, then a closing parenthesis added
                // only if something was appended. E.g. 12 events and 3 alerts give "Earthquake (12
                // events, 3 alerts)"; the plural "s" is used for any count other than 1.
                strText = "Earthquake";

                if (iCount > 0)
                    strText += " (" + iCount + " event" + ((iCount != 1) ? "s" : "");

                // 2018.2.3 - Global IRIS Earthquake Alerts
                var iAlertCount = UPDATER.Get_Earthquake_ActiveAlertsCount(Program.enumAlertGrouping.Overview_Global, -1, 6d, false);

                // The global alert count is requested with the Overview_Global grouping, index -1
                // and 6d; the location branch below calls the same method with the current group,
                // the location index and 4d.
                if (iAlertCount > 0)
                    strText += ", " + iAlertCount.ToString() + " alert" + ((iAlertCount != 1) ? "s" : "");

                if (strText != "Earthquake")
                    strText += ")";

                // Labels over 33 characters are drawn at 8.5 instead of 9.75 points: "Earthquake
                // (120 events, 10 alerts)" is 34 characters and gets 8.5, while "Earthquake (12
                // events, 3 alerts)" is 32 and keeps 9.75.
                fltFont = 9.75F;
                if (strText.Length > 33)
                    fltFont = 8.5F;
                node = tvMain_Screens.Nodes["Global"].Nodes["Earthquake"];
                // A new Verdana font is assigned on every refresh, so the size follows the current
                // label length in both directions.
                node.NodeFont = new System.Drawing.Font("Verdana", fltFont, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

                // When retrieved, the earthquake node turns red on alerts only; events without
                // alerts keep the enabled color.
                node.Text = strText;

                // 2016.7.17 - ITEM: color coding
                if (USER.Retrieve_Global_Earthquake)
                    node.ForeColor = ((iAlertCount > 0) ? m_oColor_Red : m_oColor_Enabled);
                else
                    node.ForeColor = m_oColor_Disabled;

                // Tsunami, like tropical cyclone below, has one count that both labels the node
                // and turns it red when above zero, e.g. "Tsunami (1 alert)".
                iCount = USER.Data_Global_Tsunami_Count;
                strText = "Tsunami";

                if (iCount > 0)
                    strText += " (" + iCount + " alert" + ((iCount != 1) ? "s" : "") + ")";

                node = tvMain_Screens.Nodes["Global"].Nodes["Tsunami"];
                node.Text = strText;

                // 2016.7.17 - ITEM: color coding
                if (USER.Retrieve_Global_Tsunami)
                    node.ForeColor = ((iCount > 0) ? m_oColor_Red : m_oColor_Enabled);
                else
                    node.ForeColor = m_oColor_Disabled;

                // Volcano counts sites, then adds UPDATER's global volcano alerts; only the alert
                // count turns the node red. The plural test iCount > 1 matches != 1 here because
                // it only runs for counts above zero.
                iCount = USER.Data_Global_Volcano_Count;
                strText = "Volcano";
                if (iCount > 0)
                    strText += " (" + iCount + " site" + ((iCount > 1) ? "s" : "");

                // 2018.2.2 - Global IRIS Volcano Alerts
                iAlertCount = UPDATER.Get_Global_Volcano_ActiveAlertsCount();

                if (iAlertCount > 0)
                    strText += ", " + iAlertCount.ToString() + " alert" + ((iAlertCount != 1) ? "s" : "");

                if (strText != "Volcano")
                    strText += ")";

                node = tvMain_Screens.Nodes["Global"].Nodes["Volcano"];
                node.Text = strText;

                // 2016.7.17 - ITEM: color coding
                if (USER.Retrieve_Global_Volcano)
                    node.ForeColor = ((iAlertCount > 0) ? m_oColor_Red : m_oColor_Enabled);
                else
                    node.ForeColor = m_oColor_Disabled;

                iCount = USER.Data_Global_Tropical_Cyclone_Count;
                strText = "Tropical Cyclone";

                if (iCount > 0)
                    strText += " (" + iCount + " storm" + ((iCount != 1) ? "s" : "") + ")";

                node = tvMain_Screens.Nodes["Global"].Nodes["Tropical"];
                node.Text = strText;

                // 2016.7.17 - ITEM: color coding
                if (USER.Retrieve_Global_Tropical)
                    node.ForeColor = ((iCount > 0) ? m_oColor_Red : m_oColor_Enabled);
                else
                    node.ForeColor = m_oColor_Disabled;

                // The United States total adds 1 for fire when the NIFC overview text is
                // non-empty, beside the severe weather, volcano and landslide counts; e.g. 4, 0, a
                // fire report and 2 give "United States overview (7)".
                iCount = USER.Data_UnitedStates_SevereWeather_Count + USER.Data_UnitedStates_Volcano_Count + ((USER.Data_UnitedStates_Fire_NIFC_Overview.Length > 0) ? 1 : 0) + USER.Data_UnitedStates_Landslide_Count;
                node = tvMain_Screens.Nodes["UnitedStates"];
                node.Text = "United States overview" + ((iCount > 0) ? " (" + iCount + ")" : "");
                node.ForeColor = ((USER.Retrieve_UnitedStates_SevereWeather || USER.Retrieve_UnitedStates_Volcano || USER.Retrieve_UnitedStates_Fire || USER.Retrieve_UnitedStates_Landslide)
                    ? m_oColor_Enabled
                    : m_oColor_Disabled);

                iCount = USER.Data_UnitedStates_SevereWeather_Count;
                strText = "Severe Weather";
                if (iCount > 0)
                    strText += " (" + iCount + " alert" + ((iCount != 1) ? "s" : "") + ")";

                node = tvMain_Screens.Nodes["UnitedStates"].Nodes["SevereWeather"];
                node.Text = strText;

                // 2016.7.17 - ITEM: color coding
                if (USER.Retrieve_UnitedStates_SevereWeather)
                    node.ForeColor = ((iCount > 0) ? m_oColor_Red : m_oColor_Enabled);
                else
                    node.ForeColor = m_oColor_Disabled;

                iCount = USER.Data_UnitedStates_Volcano_Count;
                strText = "Volcano";
                if (iCount > 0)
                    strText += " (" + iCount + " site" + ((iCount > 1) ? "s" : "");

                // 2018.2.22 - United States IRIS Volcano Alerts
                iAlertCount = UPDATER.Get_UnitedStates_Volcano_ActiveAlertsCount();

                if (iAlertCount > 0)
                    strText += ", " + iAlertCount.ToString() + " alert" + ((iAlertCount != 1) ? "s" : "");

                if (strText != "Volcano")
                    strText += ")";

                node = tvMain_Screens.Nodes["UnitedStates"].Nodes["Volcano"];
                node.Text = strText;

                // 2016.7.17 - ITEM: color coding
                if (USER.Retrieve_UnitedStates_Volcano)
                    node.ForeColor = ((iAlertCount > 0) ? m_oColor_Red : m_oColor_Enabled);
                else
                    node.ForeColor = m_oColor_Disabled;

                // The fire node has no count or alert state: it shows "(1 report)" when the NIFC
                // overview is non-empty and is only ever enabled or disabled, never red.
                node = tvMain_Screens.Nodes["UnitedStates"].Nodes["Fire"];
                node.ForeColor = ((USER.Retrieve_UnitedStates_Fire) ? m_oColor_Enabled : m_oColor_Disabled);
                strText = "Fire";
                if (USER.Data_UnitedStates_Fire_NIFC_Overview.Length > 0)
                    strText += " (1 report)";

                node.Text = strText;

                iCount = USER.Data_UnitedStates_Landslide_Count;
                strText = "Landslide";
                if (iCount > 0)
                    strText += " (" + iCount + " alert" + ((iCount != 1) ? "s" : "") + ")";

                node = tvMain_Screens.Nodes["UnitedStates"].Nodes["Landslide"];
                node.Text = strText;

                if (USER.Retrieve_UnitedStates_Landslide)
                    node.ForeColor = ((iCount > 0) ? m_oColor_Red : m_oColor_Enabled);
                else
                    node.ForeColor = m_oColor_Disabled;

                int iMaximumNumberOfLocations = 0;

                switch (m_iCurrentPosition_Location_Group)
                {
                    case Program.enumAlertGrouping.Locations_Global:
                        iMaximumNumberOfLocations = USER.Locations_Global.Count;
                        break;
                    case Program.enumAlertGrouping.Locations_UnitedStates:
                        iMaximumNumberOfLocations = USER.Locations_UnitedStates.Count;
                        break;
                }

                // With no locations in the current group the Location branch is reset to bare
                // labels in the disabled color and the method returns. A group other than the two
                // location groups also counts 0 and returns here, so oLocation is always set when
                // it is used below.
                if (iMaximumNumberOfLocations == 0)
                {
                    switch (m_iCurrentPosition_Location_Group)
                    {
                        case Program.enumAlertGrouping.Locations_Global:
                            tvMain_Screens.Nodes["Location"].Text = "Locations - Global";
                            break;
                        case Program.enumAlertGrouping.Locations_UnitedStates:
                            tvMain_Screens.Nodes["Location"].Text = "Locations - United States";
                            break;
                    }

                    tvMain_Screens.Nodes["Location"].ForeColor = m_oColor_Disabled;

                    tvMain_Screens.Nodes["Location"].Nodes["Weather"].Text = "Weather";
                    tvMain_Screens.Nodes["Location"].Nodes["Weather"].ForeColor = m_oColor_Disabled;

                    tvMain_Screens.Nodes["Location"].Nodes["Earthquake"].Text = "Earthquake";
                    tvMain_Screens.Nodes["Location"].Nodes["Earthquake"].ForeColor = m_oColor_Disabled;

                    tvMain_Screens.Nodes["Location"].Nodes["FireOther"].Text = "Fire, Other";
                    // The Fire/Other node takes image 11 for the global group and 5 for the United
                    // States group, the same pair the populated path sets below.
                    tvMain_Screens.Nodes["Location"].Nodes["FireOther"].ImageIndex = (m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_Global) ? 11 : 5;
                    tvMain_Screens.Nodes["Location"].Nodes["FireOther"].SelectedImageIndex = (m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_Global) ? 11 : 5;

                    switch (m_iCurrentPosition_Location_Group)
                    {
                        case Program.enumAlertGrouping.Locations_Global:
                            // For the global group the node is blanked with empty text and a white
                            // fore color while it stays in the tree.
                            tvMain_Screens.Nodes["Location"].Nodes["FireOther"].Text = "";
                            tvMain_Screens.Nodes["Location"].Nodes["FireOther"].ForeColor = System.Drawing.Color.White;
                            break;
                        case Program.enumAlertGrouping.Locations_UnitedStates:
                            tvMain_Screens.Nodes["Location"].Nodes["FireOther"].ForeColor = m_oColor_Disabled;
                            break;
                    }

                    return;
                }

                // A stored index of -1 shows the first location. The Location total differs by
                // group: global counts earthquakes only, while United States adds weather,
                // earthquake and Fire/Other counts.
                int iLocationIndex = -1;
                Location oLocation = null;

                switch (m_iCurrentPosition_Location_Group)
                {
                    case Program.enumAlertGrouping.Locations_Global:
                        iLocationIndex = m_iCurrentPosition_Location_Global_Index;
                        if (iLocationIndex == -1)
                            iLocationIndex = 0;

                        oLocation = USER.Locations_Global[iLocationIndex];

                        iCount = oLocation.Data_Earthquake_Count;
                        break;
                    case Program.enumAlertGrouping.Locations_UnitedStates:
                        iLocationIndex = m_iCurrentPosition_Location_UnitedStates_Index;
                        if (iLocationIndex == -1)
                            iLocationIndex = 0;

                        oLocation = USER.Locations_UnitedStates[iLocationIndex];

                        iCount = oLocation.Data_Weather_Count + oLocation.Data_Earthquake_Count + oLocation.Data_FireOther_Count;
                        break;
                }

                // 2016.7.4 - ITEM: addition of alerts in appropriate node text
                node = tvMain_Screens.Nodes["Location"];
                // E.g. a United States location with 2 weather alerts, 1 earthquake and no
                // incidents shows its name followed by " (3)".
                node.Text = oLocation.LocationName + ((iCount > 0) ? " (" + iCount + ")" : "");

                // 2016.7.17 - ITEM: color coding
                switch (m_iCurrentPosition_Location_Group)
                {
                    case Program.enumAlertGrouping.Locations_Global:
                        // The location root is enabled if any feed of its own group is retrieved:
                        // four flags are checked for global and eight for United States.
                        node.ForeColor = ((USER.Retrieve_Locations_Global_Weather_CurrentConditions || USER.Retrieve_Locations_Global_Weather_LocalForecast || USER.Retrieve_Locations_Global_Weather_Images || USER.Retrieve_Locations_Global_Earthquake)
                            ? m_oColor_Enabled
                            : m_oColor_Disabled);
                        break;
                    case Program.enumAlertGrouping.Locations_UnitedStates:
                        node.ForeColor = ((USER.Retrieve_Locations_UnitedStates_Weather_Alerts || USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions || USER.Retrieve_Locations_UnitedStates_Weather_LocalForecast || USER.Retrieve_Locations_UnitedStates_Weather_Images || USER.Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion || USER.Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook || USER.Retrieve_Locations_UnitedStates_Earthquake || USER.Retrieve_Locations_UnitedStates_FireOther)
                            ? m_oColor_Enabled
                            : m_oColor_Disabled);
                        break;
                }

                // 2016.7.4 - ITEM: addition of alerts in appropriate node text
                strText = "Weather";
                // Global weather shows no count and never turns red; United States weather counts
                // alerts, turns red only when alert retrieval is on and the count is above zero,
                // and otherwise is enabled if any other weather feed is retrieved.
                switch (m_iCurrentPosition_Location_Group)
                {
                    case Program.enumAlertGrouping.Locations_Global:
                        node = tvMain_Screens.Nodes["Location"].Nodes["Weather"];
                        node.Text = strText;

                        // 2016.7.17 - ITEM: color coding
                        if (USER.Retrieve_Locations_Global_Weather_CurrentConditions || USER.Retrieve_Locations_Global_Weather_LocalForecast || USER.Retrieve_Locations_Global_Weather_Images)
                            node.ForeColor = m_oColor_Enabled;
                        else
                            node.ForeColor = m_oColor_Disabled;

                        break;
                    case Program.enumAlertGrouping.Locations_UnitedStates:
                        iCount = oLocation.Data_Weather_Count;
                        if (iCount > 0)
                            strText += " (" + iCount + " alert" + ((iCount != 1) ? "s" : "") + ")";

                        node = tvMain_Screens.Nodes["Location"].Nodes["Weather"];
                        node.Text = strText;

                        // 2016.7.17 - ITEM: color coding
                        if (USER.Retrieve_Locations_UnitedStates_Weather_Alerts)
                            node.ForeColor = ((iCount > 0) ? m_oColor_Red : m_oColor_Enabled);
                        else if (USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions || USER.Retrieve_Locations_UnitedStates_Weather_LocalForecast || USER.Retrieve_Locations_UnitedStates_Weather_Images || USER.Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion || USER.Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook)
                            node.ForeColor = m_oColor_Enabled;
                        else
                            node.ForeColor = m_oColor_Disabled;

                        break;
                }

                // 2016.7.4 - ITEM: addition of alerts in appropriate node text
                strText = "Earthquake";

                // Built like the global earthquake label, with the location's event count and the
                // alerts UPDATER reports for the current group and location index.
                iCount = oLocation.Data_Earthquake_Count;
                if (iCount > 0)
                    strText += " (" + iCount + " event" + ((iCount != 1) ? "s" : "");

                // 2018.2.2 - Non-Global IRIS Earthquake Alerts
                iAlertCount = UPDATER.Get_Earthquake_ActiveAlertsCount(m_iCurrentPosition_Location_Group, iLocationIndex, 4d, false);

                if (iAlertCount > 0)
                    strText += ", " + iAlertCount.ToString() + " alert" + ((iAlertCount != 1) ? "s" : "");

                if (strText != "Earthquake")
                    strText += ")";

                fltFont = 9.75F;
                if (strText.Length > 33)
                    fltFont = 8.5F;
                node = tvMain_Screens.Nodes["Location"].Nodes["Earthquake"];
                node.NodeFont = new System.Drawing.Font("Verdana", fltFont, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

                node.Text = strText;

                // 2016.7.17 - ITEM: color coding
                var bIsValid = false;

                // bIsValid takes the earthquake retrieve setting of the current group; the red
                // test again uses alerts, not events.
                switch (m_iCurrentPosition_Location_Group)
                {
                    case Program.enumAlertGrouping.Locations_Global:
                        bIsValid = USER.Retrieve_Locations_Global_Earthquake;
                        break;
                    case Program.enumAlertGrouping.Locations_UnitedStates:
                        bIsValid = USER.Retrieve_Locations_UnitedStates_Earthquake;
                        break;
                }

                if (bIsValid)
                    node.ForeColor = ((iAlertCount > 0) ? m_oColor_Red : m_oColor_Enabled);
                else
                    node.ForeColor = m_oColor_Disabled;

                // Both groups set the image on each refresh because the same node serves both
                // groups and must change when the group does.
                strText = "Fire, Other";
                switch (m_iCurrentPosition_Location_Group)
                {
                    case Program.enumAlertGrouping.Locations_Global:
                        node = tvMain_Screens.Nodes["Location"].Nodes["FireOther"];
                        node.ImageIndex = 11;
                        node.SelectedImageIndex = 11;

                        node.Text = "";
                        node.ForeColor = System.Drawing.Color.White;
                        break;
                    case Program.enumAlertGrouping.Locations_UnitedStates:
                        node = tvMain_Screens.Nodes["Location"].Nodes["FireOther"];
                        node.ImageIndex = 5;
                        node.SelectedImageIndex = 5;

                        iCount = oLocation.Data_FireOther_Count;
                        // E.g. 2 incidents and 1 alert give "Fire, Other (2 incidents, 1 alert)",
                        // which is 34 characters.
                        if (iCount > 0)
                            strText += " (" + iCount + " incident" + ((iCount != 1) ? "s" : "");

                        // 2018.2.2 - Non-Global IRIS Fire, Other Alerts
                        iAlertCount = UPDATER.Get_Locations_UnitedStates_FireOther_ActiveAlertsCount(iLocationIndex, "", false);

                        if (iAlertCount > 0)
                            strText += ", " + iAlertCount.ToString() + " alert" + ((iAlertCount != 1) ? "s" : "");

                        if (strText != "Fire, Other")
                            strText += ")";

                        fltFont = 9.75F;
                        // This label drops to 8.5 points only past 35 characters, two more than
                        // the earthquake labels, so the 34-character example above keeps 9.75.
                        if (strText.Length > 35)
                            fltFont = 8.5F;
                        node.NodeFont = new System.Drawing.Font("Verdana", fltFont, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

                        node.Text = strText;

                        // 2016.7.17 - ITEM: color coding
                        if (USER.Retrieve_Locations_UnitedStates_FireOther)
                            node.ForeColor = ((iAlertCount > 0) ? m_oColor_Red : m_oColor_Enabled);
                        else
                            node.ForeColor = m_oColor_Disabled;
                        break;
                }
            }
            catch (System.Exception ex_error)
            {
                Program.HandleTheError("frmMain - Main_TreeView_Screens_RefreshList", ex_error, !m_bIsTaskbarMode);
            }
        }
        #endregion
    }
}
