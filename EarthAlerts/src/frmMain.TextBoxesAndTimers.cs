/*
 * Handles the main form's text box, timer and embedded browser events, and switches the window
 * between full mode and taskbar mode. Leave handlers for location names write an edited name into
 * the USER location lists and the matching tree node. Key-press handlers pass typed characters
 * through Settings_RestrictInputOnTextBox. Timer handlers take System.Timers events, which may
 * arrive off the form's thread, so those that touch controls go through Invoke. Timer_Main_Elapsed
 * steps m_iUpdatingStatusCheck through an update cycle driven by UPDATER.Status_CurrentMode. The
 * shared flag m_bDoSkip_EventHandlerCode is raised around programmatic changes so that Leave
 * handlers that check it do nothing while the form updates itself.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace EarthAlerts
{
    public partial class frmMain : Form
    {
        #region "Events_LocationsGlobal"

        /// <summary>
        /// Commits an edited global location name when the name box loses focus. A blank name is
        /// rejected, replaced with a default and not saved. Otherwise the name goes into
        /// USER.Locations_Global at m_iCurrentPosition_Location_Global_Index and into the tree node
        /// at that same index, so the children under "Locations" must stay in the same order as the
        /// list.
        /// </summary>
        private void txtSettings_Locations_Global_LocationName_Leave(object sender, EventArgs e)
        {
            try
            {
                // With no global locations there is no entry at the current index to update, so
                // the handler exits before any indexing.
                if (USER.Locations_Global.Count == 0) { return; }

                // The name is committed only while the first link of the new-location link label
                // is enabled; otherwise the handler does nothing.
                if (linkSettings_Locations_Global_NewLocation.Links[0].Enabled == true)
                {
                    if (txtSettings_Locations_Global_LocationName_Value.Text.Length == 0)
                    {
                        MessageBox.Show("LOCATION NAME cannot be blank.", Program.g_oApplicationInfo.FileDescription + " - Problem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Rebuilds a default name from the place and country labels. Example:
                        // place "Paris" and country "France" give "Paris, France", while place and
                        // country both "Singapore" give just "Singapore", so the word is not
                        // repeated.
                        string Name = "";
                        if (lblSettings_Locations_Global_PlaceName_Value.Text == lblSettings_Locations_Global_CountryName_Value.Text)
                        {
                            Name = lblSettings_Locations_Global_PlaceName_Value.Text;
                        }
                        else
                        {
                            Name = lblSettings_Locations_Global_PlaceName_Value.Text + ", " + lblSettings_Locations_Global_CountryName_Value.Text;
                        }
                        txtSettings_Locations_Global_LocationName_Value.Text = Name;
                        // Returns after restoring the default, so the blank entry never reaches
                        // USER or the tree.
                        return;
                    }

                    m_sLocation_Global_LocationName = txtSettings_Locations_Global_LocationName_Value.Text;
                    // Raised while the tree node and screen list are rewritten, so handlers that
                    // check this flag skip their own work during these programmatic changes. It is
                    // lowered again only after the refresh below completes.
                    m_bDoSkip_EventHandlerCode = true;

                    USER.Locations_Global[m_iCurrentPosition_Location_Global_Index].LocationName = m_sLocation_Global_LocationName;
                    TreeNode oNode = tvMain_Locations.Nodes["Locations"].Nodes[m_iCurrentPosition_Location_Global_Index];
                    // Index 0 is the primary location, drawn in bold DarkSlateBlue; every other
                    // entry is regular black Verdana 9.75, so restyling here keeps the primary
                    // marking after a rename.
                    bool bIsPrimaryLocation = m_iCurrentPosition_Location_Global_Index == 0;
                    oNode.Text = m_sLocation_Global_LocationName;
                    oNode.ForeColor = bIsPrimaryLocation ? Color.DarkSlateBlue : Color.Black;
                    oNode.NodeFont = new Font("Verdana", 9.75f, bIsPrimaryLocation ? FontStyle.Bold : FontStyle.Regular);
                    // Rebuilds the screen list so the new name appears there as well as on the
                    // location node.
                    Main_TreeView_Screens_RefreshList();

                    m_bDoSkip_EventHandlerCode = false;
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - txtSettings_Locations_Global_LocationName_Leave", ex, m_bIsTaskbarMode == false);
            }
        }
        #endregion

        #region "Events_LocationsUnitedStates"

        /// <summary>
        /// Same commit flow as the global handler, applied to USER.Locations_UnitedStates and
        /// m_iCurrentPosition_Location_UnitedStates_Index, and indexing the same "Locations" tree
        /// node by that index.
        /// </summary>
        private void txtSettings_Locations_UnitedStates_LocationName_Leave(object sender, EventArgs e)
        {
            try
            {
                if (USER.Locations_UnitedStates.Count == 0) { return; }

                if (linkSettings_Locations_UnitedStates_NewLocation.Links[0].Enabled == true)
                {
                    if (txtSettings_Locations_UnitedStates_LocationName_Value.Text.Length == 0)
                    {
                        MessageBox.Show("LOCATION NAME cannot be blank.", Program.g_oApplicationInfo.FileDescription + " - Problem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // The default for a blank entry is the proper-cased place name, a comma
                        // and a space, then the state label text; the handler then returns without
                        // saving.
                        txtSettings_Locations_UnitedStates_LocationName_Value.Text = Program.ProperCase(lblSettings_Locations_UnitedStates_PlaceName_Value.Text, " ") + ", " + lblSettings_Locations_UnitedStates_State_Value.Text;
                        return;
                    }

                    m_sLocation_UnitedStates_LocationName = txtSettings_Locations_UnitedStates_LocationName_Value.Text;
                    // Same skip-flag bracket as in the global handler, around the data, node and
                    // list updates.
                    m_bDoSkip_EventHandlerCode = true;

                    USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].LocationName = m_sLocation_UnitedStates_LocationName;
                    TreeNode oNode = tvMain_Locations.Nodes["Locations"].Nodes[m_iCurrentPosition_Location_UnitedStates_Index];
                    bool bIsPrimaryLocation = m_iCurrentPosition_Location_UnitedStates_Index == 0;
                    oNode.Text = m_sLocation_UnitedStates_LocationName;
                    oNode.ForeColor = bIsPrimaryLocation ? Color.DarkSlateBlue : Color.Black;
                    oNode.NodeFont = new Font("Verdana", 9.75f, bIsPrimaryLocation ? FontStyle.Bold : FontStyle.Regular);
                    Main_TreeView_Screens_RefreshList();

                    m_bDoSkip_EventHandlerCode = false;
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - txtSettings_Locations_UnitedStates_LocationName_Leave", ex, m_bIsTaskbarMode == false);
            }
        }
        #endregion

        #region "Events_Settings_TextBoxes"
        /// <summary>
        /// Filters each typed character for the location search box.
        /// Settings_RestrictInputOnTextBox decides by input type, and a true result marks the key
        /// handled, so the text box drops the character.
        /// </summary>
        private void txtSettings_LocationSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int iKeyChar = e.KeyChar;
                const enumTextInputType iInputType = enumTextInputType.Search_Location;
                e.Handled = Settings_RestrictInputOnTextBox(iKeyChar, iInputType);
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - txtSettings_LocationSearch_KeyPress", ex, m_bIsTaskbarMode == false);
            }
        }

        /// <summary>
        /// Shared key filter for several notification text boxes. The input type is chosen from the
        /// sending control's name, so renaming a control changes which rule applies to it.
        /// </summary>
        private void txtSettings_Notify_EmailMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int iKeyChar = e.KeyChar;
                enumTextInputType iInputType = 0;
                // Boxes whose names contain "Email_Address" or "SMTP_UserName" both use the email
                // rule, so the SMTP user name is filtered like an address.
                if (((TextBox)sender).Name.Contains("Email_Address") | ((TextBox)sender).Name.Contains("SMTP_UserName"))
                {
                    iInputType = enumTextInputType.Email_Address;
                }
                else if (((TextBox)sender).Name.Contains("Mobile_Number"))
                {
                    iInputType = enumTextInputType.Mobile_Number;
                }
                else if (((TextBox)sender).Name.Contains("SMTP_Port"))
                {
                    iInputType = enumTextInputType.SMTP_Port;
                }
                else
                {
                    // A box matching none of the names gets no filtering, and the key passes
                    // through unchanged.
                    return;
                }

                e.Handled = Settings_RestrictInputOnTextBox(iKeyChar, iInputType);
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - txtSettings_Notify_EmailMobile_KeyPress", ex, m_bIsTaskbarMode == false);
            }
        }

        /// <summary>
        /// Validates the email and mobile notification fields when any of them is left, showing at
        /// most one message per field. Settings are saved only when no message is shown and the
        /// SMTP fields pass the check below.
        /// </summary>
        private void txtSettings_Notify_EmailMobile_Leave(object sender, EventArgs e)
        {
            if (m_bDoSkip_EventHandlerCode) { return; }

            try
            {
                // All three messages are hidden first, so only problems found on this pass remain
                // visible.
                lblSettings_Notify_Email_Address_Validation.Visible = false;
                lblSettings_Notify_Mobile_Carrier_Validation.Visible = false;
                lblSettings_Notify_Mobile_Number_Validation.Visible = false;

                if (chkSettings_Notify_Email.Checked == true)
                {
                    if (txtSettings_Notify_Email_Address.Text.Trim().Length == 0)
                    {
                        lblSettings_Notify_Email_Address_Validation.Text = "Email address is required.";
                        lblSettings_Notify_Email_Address_Validation.Visible = true;
                    }
                    else if (Settings_Notify_ValidateEmailAddress(txtSettings_Notify_Email_Address.Text) == false)
                    {
                        lblSettings_Notify_Email_Address_Validation.Text = "Invalid email address.";
                        lblSettings_Notify_Email_Address_Validation.Visible = true;
                        // An invalid address is reported and also cleared from the box, so the
                        // next leave reports it as required instead.
                        txtSettings_Notify_Email_Address.Text = "";
                    }
                }

                if (chkSettings_Notify_Mobile.Checked == true)
                {
                    // The carrier is checked before the number, so when neither is given only the
                    // carrier message appears.
                    if (cboSettings_Notify_Mobile_Carrier.SelectedIndex == -1)
                    {
                        lblSettings_Notify_Mobile_Carrier_Validation.Text = "Carrier must be selected.";
                        lblSettings_Notify_Mobile_Carrier_Validation.Visible = true;
                    }
                    else if (txtSettings_Notify_Mobile_Number.Text.Trim().Length == 0)
                    {
                        lblSettings_Notify_Mobile_Number_Validation.Text = "Number is required.";
                        lblSettings_Notify_Mobile_Number_Validation.Visible = true;
                    }
                }

                // Any visible message blocks saving.
                if (lblSettings_Notify_Email_Address_Validation.Visible | lblSettings_Notify_Mobile_Carrier_Validation.Visible | lblSettings_Notify_Mobile_Number_Validation.Visible) { return; }

                // Since & binds tighter than |, saving is skipped when either checkbox is enabled
                // and the SMTP server is blank, or when the port, user name or password is blank
                // whatever the checkboxes are. All values are trimmed, so spaces alone count as
                // blank.
                if ((chkSettings_Notify_Email.Enabled | chkSettings_Notify_Mobile.Enabled) & txtSettings_Notify_EmailMobile_SMTP_Server.Text.Trim().Length == 0 | txtSettings_Notify_EmailMobile_SMTP_Port.Text.Trim().Length == 0 | txtSettings_Notify_EmailMobile_SMTP_UserName.Text.Trim().Length == 0 | txtSettings_Notify_EmailMobile_SMTP_Password.Text.Trim().Length == 0) { return; }

                Main_Settings_Save(false);
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - txtSettings_Notify_EmailMobile_Leave", ex, m_bIsTaskbarMode == false);
            }
        }

        #endregion

        #region "Events_ContentNews"

        /// <summary>
        /// Keys 13 (Enter) and 32 (space) start a news fetch; all other keys go through the Google
        /// search input filter.
        /// </summary>
        private void txtContent_News_Keywords_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int iKeyChar = e.KeyChar;
                // KeyPress fires before the key is added to the text, so the fetch uses the
                // keywords typed so far. A space is not marked handled and is still inserted after
                // the fetch. Example: typing "storm" then space fetches "storm", and the box then
                // reads "storm ".
                if (iKeyChar == 13 | iKeyChar == 32)
                {
                    Content_News_Fetch(txtContent_News_Keywords.Text);
                }
                else
                {
                    enumTextInputType iInputType = enumTextInputType.Search_Google;
                    e.Handled = Settings_RestrictInputOnTextBox(iKeyChar, iInputType);
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - txtContent_News_Keywords_KeyPress", ex, m_bIsTaskbarMode == false);
            }
        }

        /// <summary>
        /// Fetches news for the current keywords whenever the box loses focus unless the skip flag
        /// is raised, so keywords already fetched by Enter are fetched again on leaving.
        /// </summary>
        private void txtContent_News_Keywords_Leave(object sender, EventArgs e)
        {
            if (m_bDoSkip_EventHandlerCode) { return; }

            try
            {
                Content_News_Fetch(txtContent_News_Keywords.Text);
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - txtContent_News_Keywords_Leave", ex, m_bIsTaskbarMode == false);
            }
        }
        #endregion

        #region "Events_Timers"

        /// <summary>
        /// Drives the update cycle on each tick. While UPDATER reports Updating,
        /// m_iUpdatingStatusCheck moves from NotUpdating to PreUpdateTasksStarted, and from
        /// PreUpdateTasksCompleted to UpdatingNow with PerformUpdate. When the mode is Idle or
        /// Disabled, it moves from UpdatingNow to PostUpdateStarted, and from PostUpdateCompleted
        /// to NotUpdating. The moves from Started to Completed are not made here, so in those
        /// states a tick does nothing.
        /// </summary>
        private void Timer_Main_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // The tick is skipped entirely when the United States feature is on but no United
                // States location exists.
                if (USER.Locations_UnitedStates.Count == 0 & USER.Application_FeatureEnabled_Locations_UnitedStates) { return; }

                if (m_bIsTaskbarMode == false)
                {
                    // Control work goes through Invoke, which runs the delegate on the form's
                    // thread and waits for it to finish, because this handler may run on a
                    // thread-pool thread.
                    Invoke(new Delegate_Action(Main_HideTaskbarObjects));
                }

                switch (UPDATER.Status_CurrentMode)
                {
                    case Program.enumStatus_CurrentMode.Updating:
                        switch (m_iUpdatingStatusCheck)
                        {
                            case enumUpdatingStatusCheck.PostUpdateCompleted:
                                m_iUpdatingStatusCheck = enumUpdatingStatusCheck.NotUpdating;    // done updating program
                                break;
                            case enumUpdatingStatusCheck.NotUpdating:
                                m_iUpdatingStatusCheck = enumUpdatingStatusCheck.PreUpdateTasksStarted;  // get things ready to start updating
                                Invoke(new Delegate_Action(Main_PreUpdateTasks));
                                break;
                            case enumUpdatingStatusCheck.PreUpdateTasksCompleted:
                                m_iUpdatingStatusCheck = enumUpdatingStatusCheck.UpdatingNow;    // start updating program now
                                UPDATER.PerformUpdate();
                                break;
                            // During the update, UPDATER asks for list and screen refreshes
                            // through flags. Each flag is cleared after the invoked refresh
                            // returns, so a request is handled once.
                            case enumUpdatingStatusCheck.UpdatingNow:
                                if (UPDATER.RefreshList)
                                {
                                    Invoke(new Delegate_Action(Main_TreeView_Screens_RefreshList));
                                    UPDATER.RefreshList = false;
                                }

                                Main_Updating_IdentifyCurrentScreen();

                                if (UPDATER.RefreshScreen)
                                {
                                    // Reloads content, passing the user's
                                    // preserve-screen-positions setting as the single bool
                                    // argument.
                                    Invoke(new Delegate_Action_OneParam_Bool(Content_Load), new object[] { USER.Application_PreserveScreenPositions });
                                    UPDATER.RefreshScreen = false;
                                }

                                Invoke(new Delegate_Action(Main_Updating_RefreshStatus));
                                break;
                        }
                        break;
                    // On a connection problem the auto-update state is reset through UPDATER, and
                    // no UI call is made on this tick.
                    case Program.enumStatus_CurrentMode.Update_ConnectionProblem:
                        UPDATER.Utility_SetAutoUpdateStuff();
                        break;
                    case Program.enumStatus_CurrentMode.Initializing:
                    case Program.enumStatus_CurrentMode.Update_Stopped:
                        Invoke(new Delegate_Action(Main_Updating_RefreshStatus));
                        break;
                    // Idle and Disabled both close an update that was running. The first tick
                    // after UpdatingNow starts the post-update tasks, and a later tick after
                    // PostUpdateCompleted returns to NotUpdating; otherwise only the status is
                    // refreshed.
                    case Program.enumStatus_CurrentMode.Idle:
                    case Program.enumStatus_CurrentMode.Disabled:
                        switch (m_iUpdatingStatusCheck)
                        {
                            case enumUpdatingStatusCheck.UpdatingNow:
                                m_iUpdatingStatusCheck = enumUpdatingStatusCheck.PostUpdateStarted;  // perform post update tasks
                                Invoke(new Delegate_Action(Main_PostUpdateTasks));
                                break;
                            case enumUpdatingStatusCheck.PostUpdateCompleted:
                                m_iUpdatingStatusCheck = enumUpdatingStatusCheck.NotUpdating;    // done updating routine
                                break;
                            case enumUpdatingStatusCheck.NotUpdating:
                                Invoke(new Delegate_Action(Main_Updating_RefreshStatus));
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Timer_Main_Elapsed", ex, false);
            }
        }

        /// <summary>
        /// Acts on a tree node click recorded in m_bIsClicked_TreeViewNode. The flag is cleared
        /// before the jump so a later tick does not repeat it. The timer stops itself after every
        /// tick, whether or not a click was pending.
        /// </summary>
        private void Timer_TreeViewNodeClick_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (m_bIsClicked_TreeViewNode == true)
                {
                    m_bIsClicked_TreeViewNode = false;

                    // "is object" is true only for a non-null reference, so a click with no
                    // selected node is dropped.
                    if (m_oSelectedNode is object)
                    {
                        Invoke(new Delegate_Action_OneParam_Bool(Main_JumpToSelectedScreen), new object[] { true });
                    }
                }

                Timer_TreeViewNodeClick.Stop();
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Timer_TreeViewNodeClick_Elapsed", ex, false);
            }
        }

        /// <summary>
        /// Runs the connection check only outside an update cycle. The status line is set with a
        /// first argument of true before the check and false after it. Because Invoke waits, the
        /// first state stays on screen for the whole CheckInternetConnection call.
        /// </summary>
        private void Timer_CheckInternetConnection_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (m_iUpdatingStatusCheck == enumUpdatingStatusCheck.NotUpdating)
                {
                    Invoke(new Delegate_Action_TwoParams_Bool(Main_Set_StatusLine_ColorText_LastUpdate_InternetConnection), new object[] { true, true });
                    UPDATER.CheckInternetConnection();
                    Invoke(new Delegate_Action_TwoParams_Bool(Main_Set_StatusLine_ColorText_LastUpdate_InternetConnection), new object[] { false, true });
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Timer_CheckInternetConnection_Elapsed", ex, false);
            }
        }

        /// <summary>
        /// Refreshes current conditions for the primary locations only when no update cycle is
        /// active and USER.Application_UpdateInterval is above 15; at 15 or below the tick does
        /// nothing.
        /// </summary>
        private void Timer_UpdateCurrentConditions_PrimaryLocation_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (m_iUpdatingStatusCheck != enumUpdatingStatusCheck.NotUpdating) { return; }
                if (USER.Application_UpdateInterval <= 15) { return; }

                Invoke(new Delegate_Action(Main_GetCurrentConditions_PrimaryLocations));
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Timer_UpdateCurrentConditions_PrimaryLocation", ex, false);
            }
        }

        /// <summary>
        /// Closes the active alerts list when its timer fires. Any exception, including one from
        /// Invoke, is dropped without a report.
        /// </summary>
        private void Timer_ActiveAlertsListWindow_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                Invoke(new Delegate_Action(Main_ActiveAlerts_HideList));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Periodic cleanup: clears files from the Google Earth application data folder, resets the
        /// taskbar notify window's displayed-alerts string, then calls FlushMemory. Any exception
        /// is discarded, so a failed delete also skips the later steps.
        /// </summary>
        private void Timer_PerformMaintenance_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                Program.FileIO_DeleteFilesInFolder(Program.g_sPath_EA_ApplicationData_GoogleEarth, "");
                Program.g_sTaskbarNotifyWindow_Alerts_Displayed = "";

                Program.FlushMemory();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Plays the earthquake sound on every tick while a qualifying alert is active. The global
        /// level counts at Alert_Mag8Plus or Alert_Mag7Plus. Otherwise the United States locations
        /// are scanned for earthquake level 5 or 6 or weather level 22, then the global locations
        /// for earthquake level 5 or 6. The first match ends the scan.
        /// </summary>
        private void Timer_PlaySound_Earthquake_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            bool bAlert = false;

            if (USER.Data_Global_Earthquake_AlertLevel == Program.enumAlertLevel_Earthquake.Alert_Mag8Plus | USER.Data_Global_Earthquake_AlertLevel == Program.enumAlertLevel_Earthquake.Alert_Mag7Plus)
            {
                bAlert = true;
            }

            // Each later scan runs only while bAlert is false, so once a match is found the
            // remaining lists are not read.
            if (bAlert == false & USER.Locations_UnitedStates.Count > 0)
            {
                for (int i = 0; i <= USER.Locations_UnitedStates.Count - 1; i++)
                {
                    if (USER.Locations_UnitedStates[i].Data_Earthquake_AlertLevel == 6 || USER.Locations_UnitedStates[i].Data_Earthquake_AlertLevel == 5 || USER.Locations_UnitedStates[i].Data_Weather_AlertLevel == 22)
                    {
                        bAlert = true;
                        break;
                    }
                }
            }

            if (bAlert == false & USER.Locations_Global.Count > 0)
            {
                for (int i = 0; i <= USER.Locations_Global.Count - 1; i++)
                {
                    if (USER.Locations_Global[i].Data_Earthquake_AlertLevel == 6 || USER.Locations_Global[i].Data_Earthquake_AlertLevel == 5)
                    {
                        bAlert = true;
                        break;
                    }
                }
            }

            if (bAlert == true)
            {
                Program.PlaySoundFile(USER.Notify_Sound_Earthquake_File);
            }
        }

        /// <summary>
        /// Tsunami sound: the global tsunami level counts at Alert_Warning or Alert_Watch, followed
        /// by any United States location at weather level 20. Global locations are not checked
        /// here.
        /// </summary>
        private void Timer_PlaySound_Tsunami_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            bool bAlert = false;

            if (USER.Data_Global_Tsunami_AlertLevel == Program.enumAlertLevel_Tsunami.Alert_Warning | USER.Data_Global_Tsunami_AlertLevel == Program.enumAlertLevel_Tsunami.Alert_Watch)
            {
                bAlert = true;
            }

            if (bAlert == false & USER.Locations_UnitedStates.Count > 0)
            {
                for (int i = 0; i <= USER.Locations_UnitedStates.Count - 1; i++)
                {
                    if (USER.Locations_UnitedStates[i].Data_Weather_AlertLevel == 20)
                    {
                        bAlert = true;
                        break;
                    }
                }
            }

            if (bAlert == true)
            {
                Program.PlaySoundFile(USER.Notify_Sound_Tsunami_File);
            }
        }

        /// <summary>
        /// Volcano sound: the United States volcano level counts only at Alert_WarningRed;
        /// otherwise any United States location at weather level 18 counts.
        /// </summary>
        private void Timer_PlaySound_Volcano_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            bool bAlert = false;

            if (USER.Data_UnitedStates_Volcano_AlertLevel == Program.enumAlertLevel_Volcano_UnitedStates.Alert_WarningRed)
            {
                bAlert = true;
            }

            if (bAlert == false & USER.Locations_UnitedStates.Count > 0)
            {
                for (int i = 0; i <= USER.Locations_UnitedStates.Count - 1; i++)
                {
                    if (USER.Locations_UnitedStates[i].Data_Weather_AlertLevel == 18)
                    {
                        bAlert = true;
                        break;
                    }
                }
            }

            if (bAlert == true)
            {
                Program.PlaySoundFile(USER.Notify_Sound_Volcano_File);
            }
        }

        /// <summary>
        /// Tornado sound plays when any United States location has weather level 14; global data is
        /// not consulted.
        /// </summary>
        private void Timer_PlaySound_Tornado_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            bool bAlert = false;

            if (USER.Locations_UnitedStates.Count > 0)
            {
                for (int i = 0; i <= USER.Locations_UnitedStates.Count - 1; i++)
                {
                    if (USER.Locations_UnitedStates[i].Data_Weather_AlertLevel == 14)
                    {
                        bAlert = true;
                        break;
                    }
                }
            }

            if (bAlert == true)
            {
                Program.PlaySoundFile(USER.Notify_Sound_Tornado_File);
            }
        }

        /// <summary>
        /// Weather sound plays when any United States location has one of the four weather levels
        /// listed in the switch.
        /// </summary>
        private void Timer_PlaySound_Weather_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            bool bAlert = false;

            if (USER.Locations_UnitedStates.Count > 0)
            {
                for (int i = 0; i <= USER.Locations_UnitedStates.Count - 1; i++)
                {
                    switch (USER.Locations_UnitedStates[i].Data_Weather_AlertLevel)
                    {
                        case 6:
                        case 8:
                        case 10:
                        case 12:
                            {
                                bAlert = true;
                                break;
                            }
                    }

                    // The break inside the case leaves only the switch, not the for loop. This
                    // test is what ends the loop at the first location with weather level 6, 8, 10
                    // or 12.
                    if (bAlert == true)
                    {
                        break;
                    }
                }
            }

            if (bAlert == true)
            {
                Program.PlaySoundFile(USER.Notify_Sound_Weather_File);
            }
        }
        #endregion

        #region "Events_WebBrowser"

        /// <summary>
        /// Keeps the news browser on its own content. A navigation to about:blank, or one made
        /// while m_bIsLoading_Content_News is set, is allowed and clears that flag. Any other http
        /// or https link is opened with Process.Start in the system's default handler, and all
        /// remaining navigations are cancelled in the control.
        /// </summary>
        private void wbContent_News_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            try
            {
                string s = e.Url.ToString();
                // | evaluates both sides, and the flag is cleared for an about:blank navigation
                // too, so the next real navigation is sent out with Process.Start rather than
                // loaded.
                if (s == "about:blank" | m_bIsLoading_Content_News == true)
                {
                    m_bIsLoading_Content_News = false;
                    return;
                }
                if (e.Url.Scheme == Uri.UriSchemeHttp || e.Url.Scheme == Uri.UriSchemeHttps)
                {
                    Process.Start(s);
                }
                // Cancel is set for every navigation that reaches here: http and https after they
                // are handed to Process.Start, and all other schemes, which are simply dropped.
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - wbContent_News_Navigating", ex, false);
            }
        }
        #endregion

        /// <summary>
        /// Toggles between full window and taskbar mode. The wait cursor and skip flag are set for
        /// the whole switch and reset after the try/catch, so both are restored even when an error
        /// is reported.
        /// </summary>
        private void Main_SwitchApplicationMode()
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                m_bDoSkip_EventHandlerCode = true;

                // From taskbar mode the window is restored and the screen held in
                // m_iCurrentPosition_Main is rebuilt; from full mode the form hides to the tray.
                if (m_bIsTaskbarMode == true)
                {
                    // restore main window
                    m_bIsSwitching_TaskbarModeToFullMode = true;
                    m_bIsTaskbarMode = false;
                    m_bIsActivated_ContextMenu = false;
                    TaskbarNotifyWindow.HideIt();
                    // m_bIsSwitching_TaskbarModeToFullMode stays true until the screen chosen here
                    // has been rebuilt, and is cleared after the switch.
                    switch (m_iCurrentPosition_Main)
                    {
                        case enumCurrentPosition_Main.Global:
                        case enumCurrentPosition_Main.Locations:
                        case enumCurrentPosition_Main.UnitedStates:
                            {
                                // Screen positions follow the user setting, except when jumping
                                // directly to an alert report, or when the location in the group
                                // now shown was changed. In those cases content loads with false,
                                // whatever the setting.
                                bool bPreserve = USER.Application_PreserveScreenPositions;

                                if (m_bIsSelected_ActiveAlert_JumpDirectlyToReport == true)
                                {
                                    bPreserve = false;
                                }
                                else if (m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations)
                                {
                                    if ((m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_Global) && m_bIsChanged_Location_Global)
                                    {
                                        bPreserve = false;
                                    }
                                    else if ((m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_UnitedStates) && m_bIsChanged_Location_UnitedStates)
                                    {
                                        bPreserve = false;
                                    }
                                }

                                // These three screens call Content_Load without
                                // Main_RestoreMainWindow following it here, unlike the screens
                                // below.
                                Invoke(new Delegate_Action_OneParam_Bool(Content_Load), new object[] { bPreserve });
                                break;
                            }
                        case enumCurrentPosition_Main.Settings:
                            {
                                Content_Settings();
                                Main_RestoreMainWindow();
                                break;
                            }
                        case enumCurrentPosition_Main.About:
                            {
                                Content_About();
                                Main_RestoreMainWindow();
                                break;
                            }
                        case enumCurrentPosition_Main.Donate:
                            {
                                Content_Donate();
                                Main_RestoreMainWindow();
                                break;
                            }
                        case enumCurrentPosition_Main.AutoSwitchToMostSignificantAlert:
                            {
                                // Auto-switch picks the screen through
                                // Main_AutoSwitchToMostSignificantAlert before the window is
                                // restored.
                                Main_AutoSwitchToMostSignificantAlert();
                                Main_RestoreMainWindow();
                                break;
                            }
                    }

                    m_bIsSwitching_TaskbarModeToFullMode = false;
                }

                else
                {
                    // minimize main window
                    m_bIsTaskbarMode = true;
                    // Going to taskbar mode collapses an expanded active alerts list first. It
                    // then hides the hover status element, the form and the info window, and makes
                    // the tray icon visible so the program stays reachable from the tray.
                    if (m_bIsExpanded_Main_ActiveAlertsList == true)
                    {
                        Invoke(new Delegate_Action(Main_ActiveAlerts_HideList));
                    }
                    bpMain_HoverWindow_Status_LastUpdate_InternetConnection.Visible = false;
                    Hide();
                    Invoke(new TaskbarInfoWindow.Delegate_Action(TaskbarInfoWindow.HideIt));
                    oTaskbarIcon.Visible = true;
                }
                // FlushMemory runs after either direction of the switch.
                Program.FlushMemory();
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Main_SwitchApplicationMode", ex, m_bIsTaskbarMode == false);
            }

            m_bDoSkip_EventHandlerCode = false;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Brings the main window back in a consistent state. It refreshes the link colours, alert
        /// icon and status icon, then either shows update progress or re-enables the navigation
        /// links and sets the auto-update button, and finally shows and activates the form.
        /// </summary>
        private void Main_RestoreMainWindow()
        {
            // standard routine used many times throughout program to restore main
            // window from switching within application quickly

            try
            {
                Main_Set_LinkLabelColors();
                Main_Set_Icon_AlertStatus();
                Main_Set_StatusLine_Icon_LastUpdate_InternetConnection();
                if (UPDATER.Status_CurrentMode == Program.enumStatus_CurrentMode.Updating)
                {
                    Main_Set_UpdateProgressBar(enumProgressBarAction.TurnON);
                }
                else
                {
                    tsslMain_StatusLine_Info_LastUpdatedDateTime.BackColor = Color.WhiteSmoke;
                    tsslMain_StatusLine_Info_LastUpdatedDateTime.Text = USER.Application_LastUpdated_Text;
                    linkMain_AutoUpdate.Enabled = true;
                    linkMain_Settings.Links[0].Enabled = true;
                    linkMain_About.Links[0].Enabled = true;
                    pbMain_Donate.Enabled = true;
                    switch (UPDATER.AutoUpdate)
                    {
                        case Program.enumApplication_AutoUpdate.On:
                            linkMain_AutoUpdate.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Button_AutoUpdate_ON.bmp");
                            linkMain_AutoUpdate.Text = "    Auto Update ON";
                            // The link area covers only the words after the leading spaces. "
                            // Auto Update ON" has 4 spaces then 14 characters, and "     Auto
                            // Update OFF" has 5 spaces then 15, so each LinkArea must change with
                            // its text.
                            linkMain_AutoUpdate.LinkArea = new LinkArea(4, 14);
                            break;
                        case Program.enumApplication_AutoUpdate.Off:
                            linkMain_AutoUpdate.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Button_AutoUpdate_OFF.bmp");
                            linkMain_AutoUpdate.Text = "     Auto Update OFF";
                            linkMain_AutoUpdate.LinkArea = new LinkArea(5, 15);
                            break;
                    }
                }

                if (m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations)
                {
                    // The up/down buttons depend on the selected location, so they are set only on
                    // the Locations screen.
                    Main_Set_Locations_UpDownButtons();
                }
                Invoke(new Delegate_Action(Main_HideTaskbarObjects));
                Show();
                Activate();
                // A minimized form stays minimized after Show, so its window state is reset to
                // Normal.
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                // DoEvents processes pending window messages, so the restored window is painted
                // before control returns.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Main_RestoreMainWindow", ex, m_bIsTaskbarMode == false);
            }
        }

        /// <summary>
        /// Updates the tray icon, its tooltip text and the taskbar info window from the current
        /// settings and alerts. The tray icon is made visible at the end.
        /// </summary>
        private void Main_Set_Taskbar()
        {
            try
            {
                if (m_bIsTaskbarMode == true)
                {
                    // The disabled icon is used when the button text contains "OFF" or UPDATER
                    // reports auto update off. Otherwise the icon of the first entry in
                    // m_oActiveAlerts is used when alert icons are enabled and an alert exists,
                    // and the idle icon in every other case.
                    if (linkMain_AutoUpdate.Text.Contains("OFF") | UPDATER.AutoUpdate == Program.enumApplication_AutoUpdate.Off)
                    {
                        oTaskbarIcon.Icon = oTaskbarIcon_Status_Disabled;
                    }
                    else
                    {
                        if (USER.Notify_Visual_Enabled == true && USER.Notify_Visual_ChangeTaskbarIconForAlerts == true)
                        {
                            if (m_oActiveAlerts.Count > 0)
                            {
                                oTaskbarIcon.Icon = Program.GetIcon_FromResource(UPDATER.Get_AlertIcon_Filename(m_oActiveAlerts[0].AlertName, true));
                            }
                            else
                            {
                                oTaskbarIcon.Icon = oTaskbarIcon_Status_Idle;
                            }
                        }
                        else
                        {
                            oTaskbarIcon.Icon = oTaskbarIcon_Status_Idle;
                        }
                    }
                }

                if (USER.Notify_Visual_Enabled == false | USER.Notify_Visual_DisplayInformationWindow == false)
                {
                    // The tooltip shows the description and version when the info window is not in
                    // use. Example: major 2, minor 1 and build 5 give "Version 2.1.5" on the
                    // second line.
                    oTaskbarIcon.Text = Program.g_oApplicationInfo.FileDescription + Program.g_LF + "Version " + Program.g_oApplicationInfo.ProductMajorPart + "." + Program.g_oApplicationInfo.ProductMinorPart + "." + Program.g_oApplicationInfo.ProductBuildPart;
                }
                else
                {
                    // deliberately clear out
                    oTaskbarIcon.Text = "";
                }

                if (USER.Notify_Visual_Enabled == true && USER.Notify_Visual_DisplayInformationWindow == true && TaskbarInfoWindow.IsActivated)
                {
                    // During startup, or right after minimizing, the info window is hidden once
                    // and m_bJustMinimizedWindow is cleared, so the next call goes to the cursor
                    // test.
                    if (Program.g_bApplicationStarting | m_bJustMinimizedWindow)
                    {
                        Invoke(new TaskbarInfoWindow.Delegate_Action(TaskbarInfoWindow.HideIt));
                        m_bJustMinimizedWindow = false;
                    }
                    else
                    {
                        // The info window shows only while the cursor is within 10 pixels of the
                        // recorded tray icon position on both axes. Example: with a recorded X of
                        // 1000, a cursor X of 1012 hides it, while 1008 leaves the decision to the
                        // Y test.
                        if (Cursor.Position.X < m_iCursor_TaskbarIcon_PositionX - 10 | Cursor.Position.X > m_iCursor_TaskbarIcon_PositionX + 10 | Cursor.Position.Y < m_iCursor_TaskbarIcon_PositionY - 10 | Cursor.Position.Y > m_iCursor_TaskbarIcon_PositionY + 10)
                        {
                            Invoke(new TaskbarInfoWindow.Delegate_Action(TaskbarInfoWindow.HideIt));
                        }
                        else
                        {
                            Invoke(new TaskbarInfoWindow.Delegate_Action(TaskbarInfoWindow.ShowIt));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Main_Set_Taskbar", ex, false);
            }

            // Set after the try/catch, so the tray icon is made visible even when an error was
            // reported, and in full mode as well.
            oTaskbarIcon.Visible = true;
        }

        /// <summary>
        /// Collapses expanded lists when a mouse event falls outside them. e.Location is compared
        /// directly with the controls' Left, Right and Top, so the mouse point and the controls
        /// must use the same coordinate space.
        /// </summary>
        private void Main_ShrinkExpandedControls(MouseEventArgs e)
        {
            try
            {
                // shrink if extra controls still displayed
                if (m_bIsExpanded_Main_ActiveAlertsList)
                {
                    // The active alerts list closes when the point is left or right of
                    // lblMain_NoActiveAlerts, above its top, or below the panel's height less 45
                    // pixels. Example: with a panel height of 300, a Y of 260 closes it and 250
                    // does not.
                    if (e.Location.X < lblMain_NoActiveAlerts.Left | e.Location.X > lblMain_NoActiveAlerts.Right | e.Location.Y < lblMain_NoActiveAlerts.Top | e.Location.Y > tblpnlActiveAlerts.Height - 45)
                    {
                        Invoke(new Delegate_Action(Main_ActiveAlerts_HideList));
                    }
                }

                if (m_bIsExpanded_Content_ActivitiesPanel)
                {
                    // The activity panel is tested against its own bounds the same way, with its
                    // height as the lower limit.
                    if (e.Location.X < gbContent_Activity.Left | e.Location.X > gbContent_Activity.Right | e.Location.Y < gbContent_Activity.Top | e.Location.Y > gbContent_Activity.Height)
                    {
                        Invoke(new Delegate_Action(Content_Activity_HideExpandedList));
                    }
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Main_ShrinkExpandedControls", ex, m_bIsTaskbarMode == false);
            }
        }
    }
}
