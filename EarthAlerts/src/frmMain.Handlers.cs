/*
 * Event handlers for the main form, covering the main links, the taskbar icon and its context
 * menu, the activity buttons, the news-type links and the hover windows on the status line. Most
 * handlers change one of the m_iCurrentPosition_* fields and then call a Content_* or Main_*
 * routine. Those routines open the screen that the fields now describe. Handlers that leave the
 * current screen call Content_Image_Download_Cancel before anything else. The taskbar handlers
 * share m_bIsActivated_ContextMenu: MouseDown and PopUp set it, and Click and MouseMove read it to
 * decide whether to switch mode or show the information window. Exceptions go to
 * Program.HandleTheError; most handlers pass !m_bIsTaskbarMode as its third argument.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EarthAlerts
{
    public partial class frmMain : System.Windows.Forms.Form
    {

        #region "Events_Main"

        /// <summary>
        /// The AutoUpdate, StartStopUpdate and ApplicationUpdateAvailable links call their routine
        /// straight away. Settings and About first cancel any image download, then set the position
        /// before the content routine runs.
        /// </summary>
        private void linkMain_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // One handler serves the five main links; the clicked link decides the action.
            try
            {
                if (sender == linkMain_AutoUpdate)
                {
                    Main_AutoUpdate();
                }
                else if (sender == linkMain_StartStopUpdate)
                {
                    Main_StartStopUpdate();
                }
                else if (sender == linkMain_Settings)
                {
                    // Cancelled before the position changes, as in the other handlers here that
                    // leave the current screen.
                    Content_Image_Download_Cancel();
                    m_iCurrentPosition_Main = enumCurrentPosition_Main.Settings;
                    Content_Settings();
                }
                else if (sender == linkMain_About)
                {
                    Content_Image_Download_Cancel();
                    m_iCurrentPosition_Main = enumCurrentPosition_Main.About;
                    Content_About();
                }
                else if (sender == linkMain_ApplicationUpdateAvailable)
                {
                    Main_Ask_UpdateEarthAlertsNow();
                }
            }
            catch (Exception ex)
            {
                // The third argument is true in full mode and false in taskbar mode.
                Program.HandleTheError("frmMain - linkMain_Click", ex, !m_bIsTaskbarMode);
            }
        }

        private void btnMain_LocationMove_Click(object sender, EventArgs e)
        {
            // Swaps the selected location with its neighbour above or below. Index 0 is the
            // primary location.
            try
            {
                Content_Image_Download_Cancel();

                // The tree lists the locations of the current group, so the swap acts on that
                // group's collection.
                Locations colLocations = (m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_Global) ? USER.Locations_Global : USER.Locations_UnitedStates;
                // Needs a selected node. With no selection, the exception goes to the catch below.
                int iIndex = tvMain_Locations.SelectedNode.Index;
                // Up uses the index above and down the index below. For example, selected index 2
                // with MoveUp gives 1, and with MoveDown gives 3.
                int iNewIndex = (sender == btnMain_Location_MoveUp) ? iIndex - 1 : iIndex + 1;

                // Swaps the two entries through a temporary variable.
                Location oLocation = colLocations[iIndex];
                colLocations[iIndex] = colLocations[iNewIndex];
                colLocations[iNewIndex] = oLocation;
                // LocationPosition is one-based, so it is index + 1. Moving index 2 up: the item
                // now at index 1 gets position 2, and the item now at index 2 gets position 3.
                colLocations[iIndex].LocationPosition = iIndex + 1;
                colLocations[iNewIndex].LocationPosition = iNewIndex + 1;

                // The tree is rebuilt before the selection is made, so Nodes[iNewIndex] is the
                // moved location in its new place.
                Main_TreeView_Locations_RefreshList();
                // Selecting the moved node runs tvMain_Locations_AfterSelect, which stores the new
                // index, refreshes the up/down buttons and reloads the screen.
                tvMain_Locations.SelectedNode = tvMain_Locations.Nodes["Locations"].Nodes[iNewIndex];
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - btnMain_LocationMove_Click", ex, !m_bIsTaskbarMode);
            }
        }

        #endregion

        #region "Events_Taskbar"

        /// <summary>
        /// Toggles between taskbar mode and full mode.
        /// </summary>
        private void cmenuMain_FullMode_Click(object sender, EventArgs e)
        {
            Main_SwitchApplicationMode();
        }

        private void cmenuMain_AutoUpdate_Click(object sender, EventArgs e)
        {
            Main_AutoUpdate();
        }

        private void cmenuMain_StartStopUpdate_Click(object sender, EventArgs e)
        {
            Main_StartStopUpdate();
        }

        private void cmenuMain_Settings_Click(object sender, EventArgs e)
        {
            // Main_SwitchApplicationMode opens the screen held in m_iCurrentPosition_Main.
            m_iCurrentPosition_Main = enumCurrentPosition_Main.Settings;
            Main_SwitchApplicationMode();
        }

        /// <summary>
        /// Set before the switch, for the same reason as in cmenuMain_Settings_Click.
        /// </summary>
        private void cmenuMain_About_Click(object sender, EventArgs e)
        {
            m_iCurrentPosition_Main = enumCurrentPosition_Main.About;
            Main_SwitchApplicationMode();
        }

        /// <summary>
        /// Closes the application from the taskbar menu.
        /// </summary>
        private void cmenuMain_Exit_Click(object sender, EventArgs e)
        {
            Main_ApplicationExit();
        }

        /// <summary>
        /// Setting the flag stops oTaskbarIcon_MouseMove from reopening the information window
        /// while the menu is open.
        /// </summary>
        private void oContextMenu_PopUp(object sender, EventArgs e)
        {
            // The information window is hidden so it does not cover the menu.
            m_bIsActivated_ContextMenu = true;
            // Control.Invoke runs HideIt synchronously on this form's thread.
            this.Invoke(new TaskbarInfoWindow.Delegate_Action(TaskbarInfoWindow.HideIt));
        }

        private void oTaskbarIcon_MouseDown(object sender, MouseEventArgs e)
        {
            // Click is raised for the right button too, before the context menu opens, so the
            // button is recorded here for oTaskbarIcon_Click.
            m_bIsActivated_ContextMenu = (e.Button == MouseButtons.Right);
            // The window is hidden on a press of any mouse button, not only the right one.
            this.Invoke(new TaskbarInfoWindow.Delegate_Action(TaskbarInfoWindow.HideIt));
        }

        /// <summary>
        /// Switches mode only for a non-right click, as recorded by oTaskbarIcon_MouseDown.
        /// </summary>
        private void oTaskbarIcon_Click(object sender, EventArgs e)
        {
            if (m_bIsActivated_ContextMenu == false)
            {
                Main_SwitchApplicationMode();
            }
        }

        private void oTaskbarIcon_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the information window at the icon. Main_Set_Taskbar hides it again once the
            // cursor is more than 10 pixels away from the position recorded here.
            try
            {
                // No window while the context menu is active or while the information window is
                // already activated. Both operands are bools, so the non-short-circuit | gives the
                // same result as ||.
                if (m_bIsActivated_ContextMenu | TaskbarInfoWindow.IsActivated)
                {
                    return;
                }

                // The cursor position is stored even when the window is not shown.
                m_iCursor_TaskbarIcon_PositionX = Cursor.Position.X;
                m_iCursor_TaskbarIcon_PositionY = Cursor.Position.Y;

                // Both settings must be on for the window to appear.
                if (USER.Notify_Visual_Enabled && USER.Notify_Visual_DisplayInformationWindow)
                {
                    TaskbarInfoWindow.IconPosition_X = m_iCursor_TaskbarIcon_PositionX;
                    TaskbarInfoWindow.IconPosition_Y = m_iCursor_TaskbarIcon_PositionY;
                    // Entry 0 of m_oActiveAlerts supplies the most significant alert. With no
                    // active alerts, these three properties keep whatever values they held before.
                    if (m_oActiveAlerts.Count > 0)
                    {
                        TaskbarInfoWindow.MostSignificantAlert_Icon = UPDATER.Get_AlertIcon_Filename(m_oActiveAlerts[0].AlertName, false);
                        TaskbarInfoWindow.MostSignificantAlert_Location = m_oActiveAlerts[0].AlertLocation;
                        TaskbarInfoWindow.MostSignificantAlert_Name = m_oActiveAlerts[0].AlertName;
                    }
                    // ActivateIt is invoked before ShowIt, each one through the form's thread.
                    this.Invoke(new TaskbarInfoWindow.Delegate_Action(TaskbarInfoWindow.ActivateIt));
                    this.Invoke(new TaskbarInfoWindow.Delegate_Action(TaskbarInfoWindow.ShowIt));
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one passes false whatever the mode.
                Program.HandleTheError("frmMain - oTaskbarIcon_MouseMove", ex, false);
            }
        }

        #endregion

        #region "Events_ContentActivity"

        private void btnContent_Activity_Click(object sender, EventArgs e)
        {
            // The Tag holds "index|header" as stored by Content_Activity_AddItem; the index is the
            // button number that the detail routines pass to Content_Activity_SetSelected.
            try
            {
                Content_Image_Download_Cancel();

                // Worked example: Tag "3|Header text". IndexOf gives 1, so the left-hand part is
                // "3" and iActivity is 3. Removing "3|" leaves sHeader "Header text". A
                // non-numeric prefix makes int.Parse throw, and the catch handles it.
                string sTag = ((Button)sender).Tag.ToString();
                int iActivity = int.Parse(Program.SubString_Left(sTag, sTag.IndexOf("|")));
                string sHeader = sTag.Replace(iActivity.ToString() + "|", "");

                // The screen is chosen first by the main position and then by the screen within
                // it. Each case stores the index and header in that screen's own fields and then
                // calls that screen's detail routine. A main position with no case here changes
                // nothing.
                switch (m_iCurrentPosition_Main)
                {
                    case enumCurrentPosition_Main.Global:
                        switch (m_iCurrentPosition_Screen_Global)
                        {
                            case enumCurrentPosition_Screen_Global.Earthquake:
                                m_iCurrentPosition_Global_Earthquake_Activity = iActivity;
                                m_sCurrentPosition_Global_Earthquake_ReportHeader = sHeader;
                                Content_Earthquake_Detail();
                                break;
                            case enumCurrentPosition_Screen_Global.Tsunami:
                                m_iCurrentPosition_Global_Tsunami_Activity = iActivity;
                                m_sCurrentPosition_Global_Tsunami_ReportHeader = sHeader;
                                Content_Global_Tsunami_Detail(true);
                                break;
                            case enumCurrentPosition_Screen_Global.Volcano:
                                m_iCurrentPosition_Global_Volcano_Activity = iActivity;
                                m_sCurrentPosition_Global_Volcano_ReportHeader = sHeader;
                                Content_Global_Volcano_Detail(false);
                                break;
                            case enumCurrentPosition_Screen_Global.TropicalCyclone:
                                m_iCurrentPosition_Global_Tropical_Cyclone_Activity = iActivity;
                                m_sCurrentPosition_Global_Tropical_Cyclone_ReportHeader = sHeader;
                                Content_Global_Tropical_Cyclone_Detail(true);
                                break;
                        }
                        break;

                    case enumCurrentPosition_Main.UnitedStates:
                        switch (m_iCurrentPosition_Screen_UnitedStates)
                        {
                            case enumCurrentPosition_Screen_UnitedStates.SevereWeather:
                                m_iCurrentPosition_UnitedStates_SevereWeather_Activity = iActivity;
                                m_sCurrentPosition_UnitedStates_SevereWeather_ReportHeader = sHeader;
                                Content_UnitedStates_SevereWeather_Detail(true);
                                break;
                            case enumCurrentPosition_Screen_UnitedStates.Volcano:
                                m_iCurrentPosition_UnitedStates_Volcano_Activity = iActivity;
                                m_sCurrentPosition_UnitedStates_Volcano_ReportHeader = sHeader;
                                Content_UnitedStates_Volcano_Detail();
                                break;
                            case enumCurrentPosition_Screen_UnitedStates.Fire:
                                m_iCurrentPosition_UnitedStates_Fire_Activity = iActivity;
                                m_sCurrentPosition_UnitedStates_Fire_ReportHeader = sHeader;
                                Content_UnitedStates_Fire_Detail();
                                break;
                            case enumCurrentPosition_Screen_UnitedStates.Landslide:
                                m_iCurrentPosition_UnitedStates_Landslide_Activity = iActivity;
                                m_sCurrentPosition_UnitedStates_Landslide_ReportHeader = sHeader;
                                Content_UnitedStates_Landslide_Detail();
                                break;
                        }
                        break;

                    case enumCurrentPosition_Main.Locations:
                        if (m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_Global)
                        {
                            // Global locations list activities only on the earthquake screen.
                            if (m_iCurrentPosition_Screen_Location_Global == enumCurrentPosition_Screen_Location.Earthquake)
                            {
                                m_iCurrentPosition_Location_Global_Earthquake_Activity = iActivity;
                                m_sCurrentPosition_Location_Global_Earthquake_ReportHeader = sHeader;
                                Content_Earthquake_Detail();
                            }
                        }
                        else
                        {
                            switch (m_iCurrentPosition_Screen_Location_UnitedStates)
                            {
                                case enumCurrentPosition_Screen_Location.Weather:
                                    m_iCurrentPosition_Location_UnitedStates_Weather_Activity = iActivity;
                                    m_sCurrentPosition_Location_UnitedStates_Weather_ReportHeader = sHeader;
                                    Content_Location_Weather_Detail(false);
                                    break;
                                case enumCurrentPosition_Screen_Location.Earthquake:
                                    m_iCurrentPosition_Location_UnitedStates_Earthquake_Activity = iActivity;
                                    m_sCurrentPosition_Location_UnitedStates_Earthquake_ReportHeader = sHeader;
                                    Content_Earthquake_Detail();
                                    break;
                                case enumCurrentPosition_Screen_Location.FireOther:
                                    m_iCurrentPosition_Location_UnitedStates_FireOther_Activity = iActivity;
                                    m_sCurrentPosition_Location_UnitedStates_FireOther_ReportHeader = sHeader;
                                    Content_Location_FireOther_Detail(false);
                                    break;
                            }
                        }
                        break;
                }

                // Runs after every branch, including one that matches no case, so a click always
                // collapses an expanded activity panel.
                Content_Activity_HideExpandedList();
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - btnContent_Activity_Click", ex, !m_bIsTaskbarMode);
            }
        }

        private void btnContent_Activity_MouseEnter(object sender, EventArgs e)
        {
            // The flat button fills with its activity colour (MouseOverBackColor) under the
            // mouse; the text takes the contrast rule Content_Activity_SetSelected uses.
            Button btnActivity = (Button)sender;
            // GetBrightness returns HSL lightness from 0 to 1. A colour below 0.5 is treated as
            // dark and gets white text. For example, Navy (0,0,128) has lightness of about 0.25,
            // so its text is white.
            btnActivity.ForeColor = ((double)btnActivity.FlatAppearance.MouseOverBackColor.GetBrightness() < 0.5) ? Color.White : Color.Black;
        }

        private void btnContent_Activity_MouseLeave(object sender, EventArgs e)
        {
            Button btnActivity = (Button)sender;
            // When the mouse leaves, the text colour is worked out again from the button's normal
            // BackColor.
            btnActivity.ForeColor = ((double)btnActivity.BackColor.GetBrightness() < 0.5) ? Color.White : Color.Black;
        }

        private void gbContent_Activity_MouseHover(object sender, EventArgs e)
        {
            // The panel normally shows one row of five buttons. Hovering opens it to every row in
            // use (80 pixels a row); Content_Activity_HideExpandedList closes it again.
            if (m_bIsExpanded_Content_ActivitiesPanel | m_iCount_ActivityButtonsCurrentlyVisible <= 5)
            {
                return;
            }

            // The background colour and z-order change only while the panel is expanded.
            // BringToFront puts it above the controls it now overlaps.
            gbContent_Activity.BackColor = Color.WhiteSmoke;
            // Integer division counts the extra rows. With 7 buttons, (7-1)/5 = 1 extra row adds
            // 80 pixels; with 12 buttons, (12-1)/5 = 2 rows add 160.
            // m_oSize_Content_GroupBox_Activities holds the one-row size.
            gbContent_Activity.Size = new Size(m_oSize_Content_GroupBox_Activities.Width, m_oSize_Content_GroupBox_Activities.Height + ((m_iCount_ActivityButtonsCurrentlyVisible - 1) / 5) * 80);
            gbContent_Activity.BringToFront();
            m_bIsExpanded_Content_ActivitiesPanel = true;
        }

        #endregion

        #region "Events_ContentNews"

        /// <summary>
        /// Clears the keyword box for the news search.
        /// </summary>
        private void btnContent_News_Reset_Click(object sender, EventArgs e)
        {
            Content_News_ClearKeywords();
        }

        private void linkContent_News_Type_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Content_News_Fetch reads the feed type from which link is red.
            try
            {
                // Only the Current link selects the Google News search; any other sender, the
                // Science link, gives false.
                bool bGoogleNewsSearch = (sender == linkContent_News_Type_Current);
                // Exactly one of the two links is red afterwards, which marks the selected feed.
                linkContent_News_Type_Current.LinkColor = bGoogleNewsSearch ? m_oColor_Red : Color.Blue;
                linkContent_News_Type_Science.LinkColor = bGoogleNewsSearch ? Color.Blue : m_oColor_Red;
                // The default keywords for the chosen feed are produced first and then passed to
                // Content_News_Fetch.
                Content_News_Fetch(Content_News_SetDefaultKeywords(bGoogleNewsSearch));
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - linkContent_News_Type_Click", ex, !m_bIsTaskbarMode);
            }
        }

        #endregion

        #region "Events_ContentDetail_Hover"

        /// <summary>
        /// When Google Earth is installed the tooltip text is empty, so the link shows no hint.
        /// </summary>
        private void linkContent_Detail_GoogleEarth_MouseHover(object sender, EventArgs e)
        {
            // The Google Earth links are disabled when the application is not installed.
            oToolTip.SetToolTip((LinkLabel)sender, Program.GoogleEarth_IsInstalled() ? "" : "Google Earth™ must be installed to use this link");
        }

        /// <summary>
        /// One handler serves the satellite-loop link and the tropical cyclone site links. The
        /// tooltip text is built from the link's current Text.
        /// </summary>
        private void linkContent_Global_Tropical_Cyclone_Detail_Online_MouseHover(object sender, EventArgs e)
        {
            LinkLabel oLink = (LinkLabel)sender;
            // The loop link's text changes with its state. A space in the text marks the toggle
            // form, and a word without a space marks the browser form.
            if (oLink == linkContent_Global_Tropical_Cyclone_Detail_SatelliteLoop)
            {
                // "Loop ON"/"Loop OFF" toggle the image in place; plain "Loop" opens the browser.
                oToolTip.SetToolTip(oLink, oLink.Text.Contains(" ") ? "Turn the satellite image " + oLink.Text : "Open the satellite image loop in your web browser");
            }
            else
            {
                // The other links name their website in their Text, so the tooltip reuses it.
                oToolTip.SetToolTip(oLink, "Go to the " + oLink.Text + " website for this storm");
            }
        }

        private void linkContent_Global_Tropical_Cyclone_Detail_Report_MouseHover(object sender, EventArgs e)
        {
            // Content_Global_Tropical_Cyclone_Detail stores the report's "Issued:" line in the tag.
            LinkLabel oLink = (LinkLabel)sender;
            // Convert.ToString gives an empty string when the tag is null, so a report without an
            // "Issued:" line shows no tooltip text.
            oToolTip.SetToolTip(oLink, Convert.ToString(oLink.Links[0].Tag));
        }

        #endregion

        #region "Events_StatusLine_Hover"

        /// <summary>
        /// Green is the default. Fair changes it to dark yellow and Poor to red; any other status
        /// stays green.
        /// </summary>
        private void tsslMain_StatusLine_Status_LastUpdate_MouseHover(object sender, EventArgs e)
        {
            // Same colours as the status-line orb.
            Color oColor = m_oColor_Green;
            switch (UPDATER.Status_LastUpdate)
            {
                case Program.enumStatus_LastUpdate.Fair:
                    oColor = m_oColor_YellowDark;
                    break;
                case Program.enumStatus_LastUpdate.Poor:
                    oColor = m_oColor_Red;
                    break;
            }
            // The label passed in decides where the hover window is placed.
            Main_Show_HoverWindow_Status_LastUpdate_InternetConnection(UPDATER.StatusMessage_LastUpdate, oColor, tsslMain_StatusLine_Status_LastUpdate);
        }

        /// <summary>
        /// Offline is red; every other connection status is green.
        /// </summary>
        private void tsslMain_StatusLine_Status_InternetConnection_MouseHover(object sender, EventArgs e)
        {
            Color oColor = (UPDATER.Status_InternetConnection == Program.enumStatus_InternetConnection.Offline) ? m_oColor_Red : m_oColor_Green;
            Main_Show_HoverWindow_Status_LastUpdate_InternetConnection(UPDATER.StatusMessage_InternetConnection, oColor, tsslMain_StatusLine_Status_InternetConnection);
        }

        /// <summary>
        /// Shared by both status-line hovers. The message, the colour and the anchor label are the
        /// only things that differ between them.
        /// </summary>
        private void Main_Show_HoverWindow_Status_LastUpdate_InternetConnection(string sMessage, Color oColor, ToolStripStatusLabel tsslStatus)
        {
            try
            {
                // Setting the text raises ContentsResized, which sizes the text box; the panel
                // grows with it (AutoSize) before it is placed above the hovered status label.
                rtbMain_HoverWindow_Status_LastUpdate_InternetConnection.Text = sMessage;
                // Both ends of the blend use the same colour, so the fill is a single flat colour.
                bpMain_HoverWindow_Status_LastUpdate_InternetConnection.Blend = new VbPowerPack.BlendFill(VbPowerPack.BlendStyle.BackwardDiagonal, oColor, oColor);
                // The right edge lines up with the label's right edge, and the bottom sits on the
                // top of the status strip. For example, strip Left 0, label Right 300 and panel
                // Width 200 give x = 100. Math.Max keeps x at 0 or more when the panel is wider
                // than the space to its left.
                bpMain_HoverWindow_Status_LastUpdate_InternetConnection.Location = new Point(Math.Max(0, ssMain_StatusLine.Left + tsslStatus.Bounds.Right - bpMain_HoverWindow_Status_LastUpdate_InternetConnection.Width), ssMain_StatusLine.Top - bpMain_HoverWindow_Status_LastUpdate_InternetConnection.Height);
                // Brought to the front so it draws over the form's other controls.
                bpMain_HoverWindow_Status_LastUpdate_InternetConnection.BringToFront();
                bpMain_HoverWindow_Status_LastUpdate_InternetConnection.Visible = true;
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmMain - Main_Show_HoverWindow_Status_LastUpdate_InternetConnection", ex, !m_bIsTaskbarMode);
            }
        }

        /// <summary>
        /// The +10 adds a margin to the measured text width.
        /// </summary>
        private void rtbMain_HoverWindow_Status_LastUpdate_InternetConnection_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            // The text box takes the size of its text (it has no scroll bars and no word wrap).
            rtbMain_HoverWindow_Status_LastUpdate_InternetConnection.Size = new Size(e.NewRectangle.Width + 10, e.NewRectangle.Height);
        }

        private void bpMain_HoverWindow_Status_LastUpdate_InternetConnection_MouseLeave(object sender, EventArgs e)
        {
            // Wired to the panel and its text box: moving between the two raises MouseLeave, so
            // the window is hidden only once the cursor is outside the panel.
            if (!bpMain_HoverWindow_Status_LastUpdate_InternetConnection.Bounds.Contains(PointToClient(Cursor.Position)))
            {
                // PointToClient turns the screen cursor position into this form's client
                // coordinates before it is checked against the panel's Bounds.
                bpMain_HoverWindow_Status_LastUpdate_InternetConnection.Visible = false;
            }
        }

        #endregion

    }
}
