/*
 * Moves the main form between its alert screens and gets it ready for a live content update.
 * Main_JumpToSelectedScreen sets the m_iCurrentPosition_* fields and reloads content through
 * Content_Load. It takes those positions from the clicked screens-tree node, or uses the ones
 * Main_AutoSwitchToMostSignificantAlert has already set, and skips screens whose retrieval is off
 * in USER. Main_TreeView_Locations_RefreshList rebuilds the locations tree for the active location
 * group while m_bDoSkip_EventHandlerCode is raised. Main_PreUpdateTasks saves, reloads and backs
 * up settings, disables controls and hands the location indices to UPDATER. It then records the
 * current screen in Program.g_iCurrentScreen through Main_Updating_IdentifyCurrentScreen.
 */
namespace EarthAlerts
{
	#region "Namespaces"
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Media;
	using System.Windows.Forms;
    #endregion // Namespaces

    public partial class frmMain : System.Windows.Forms.Form
    {
        #region "Web Browser Events"
        /// <summary>
        /// Works out which screen to show and loads it. With bClickedTreeViewNode true, the screen
        /// comes from tvMain_Screens.SelectedNode. With false, the m_iCurrentPosition_* fields
        /// already set by the caller are used as they are. Errors go to Program.HandleTheError,
        /// whose last argument is false in taskbar mode.
        /// </summary>
        private void Main_JumpToSelectedScreen(bool bClickedTreeViewNode)
        {
            // Skips the whole jump while m_bIsLoaded_NewContent is set.
            // Main_AutoSwitchToMostSignificantAlert clears it first so that its own jump is not
            // skipped.
            if (m_bIsLoaded_NewContent)
                return;

            try
            {
                if (bClickedTreeViewNode)
                {
                    #region "Clicked TreeView Node"
                    string sParentName = "";
                    string sNodeName = "";
                    // A node with a parent is a screen node: the parent's name picks the area and
                    // the node's own name picks the screen.
                    if (tvMain_Screens.SelectedNode.Parent != null)
                        sParentName = tvMain_Screens.SelectedNode.Parent.Name;

                    // A node without a parent is an area node, so the area is taken from its name
                    // and that area's first screen is used. For example, a root whose name holds
                    // "UnitedStates" gives UnitedStates / SevereWeather, and any root name holding
                    // neither area word falls to Location / Weather.
                    if (sParentName.Length == 0)
                    {
                        if (tvMain_Screens.SelectedNode.Name.Contains("Global"))
                        {
                            sParentName = "Global";
                            sNodeName = "Earthquake";
                        }
                        else if (tvMain_Screens.SelectedNode.Name.Contains("UnitedStates"))
                        {
                            sParentName = "UnitedStates";
                            sNodeName = "SevereWeather";
                        }
                        else
                        {
                            sParentName = "Location";
                            sNodeName = "Weather";
                        }
                    }
                    else
                        sNodeName = tvMain_Screens.SelectedNode.Name;

                    // The area tests use Contains, so any parent name holding "Global" lands here
                    // before the UnitedStates and Location tests are tried.
                    if (sParentName.Contains("Global"))
                    {
                        m_iCurrentPosition_Main = enumCurrentPosition_Main.Global;

                        // Any name not listed, including "Earthquake", falls to the default
                        // Earthquake screen, which is the start of the skip chain below.
                        switch (sNodeName)
                        {
                            case "Tsunami":
                                m_iCurrentPosition_Screen_Global = enumCurrentPosition_Screen_Global.Tsunami;
                                break;
                            case "Volcano":
                                m_iCurrentPosition_Screen_Global = enumCurrentPosition_Screen_Global.Volcano;
                                break;
                            case "Tropical":
                                // The node name "Tropical" maps to the TropicalCyclone screen.
                                m_iCurrentPosition_Screen_Global = enumCurrentPosition_Screen_Global.TropicalCyclone;
                                break;
                            default:
                                m_iCurrentPosition_Screen_Global = enumCurrentPosition_Screen_Global.Earthquake;
                                break;
                        }

                        // The four checks run in screen order, and each passes a disabled screen
                        // on to the next, so one click can skip several screens. Clicking Volcano
                        // with Volcano and Tropical retrieval off but Earthquake on goes Volcano,
                        // then TropicalCyclone, then wraps to Earthquake.
                        if (m_iCurrentPosition_Screen_Global == enumCurrentPosition_Screen_Global.Earthquake & !USER.Retrieve_Global_Earthquake)
                            m_iCurrentPosition_Screen_Global = enumCurrentPosition_Screen_Global.Tsunami;

                        if (m_iCurrentPosition_Screen_Global == enumCurrentPosition_Screen_Global.Tsunami & !USER.Retrieve_Global_Tsunami)
                            m_iCurrentPosition_Screen_Global = enumCurrentPosition_Screen_Global.Volcano;

                        if (m_iCurrentPosition_Screen_Global == enumCurrentPosition_Screen_Global.Volcano & !USER.Retrieve_Global_Volcano)
                            m_iCurrentPosition_Screen_Global = enumCurrentPosition_Screen_Global.TropicalCyclone;

                        // The wrap goes back to Earthquake only when its retrieval is on;
                        // otherwise the Global screen is left Unassigned.
                        if (m_iCurrentPosition_Screen_Global == enumCurrentPosition_Screen_Global.TropicalCyclone & !USER.Retrieve_Global_Tropical)
                        {
                            if (USER.Retrieve_Global_Earthquake)
                                m_iCurrentPosition_Screen_Global = enumCurrentPosition_Screen_Global.Earthquake;
                            else
                                m_iCurrentPosition_Screen_Global = enumCurrentPosition_Screen_Global.Unassigned;
                        }
                    }
                    else if (sParentName.Contains("UnitedStates"))
                    {
                        m_iCurrentPosition_Main = enumCurrentPosition_Main.UnitedStates;

                        // Any name other than Volcano, Fire or Landslide selects SevereWeather,
                        // the first screen of the skip chain below.
                        switch (sNodeName)
                        {
                            case "Volcano":
                                m_iCurrentPosition_Screen_UnitedStates = enumCurrentPosition_Screen_UnitedStates.Volcano;
                                break;
                            case "Fire":
                                m_iCurrentPosition_Screen_UnitedStates = enumCurrentPosition_Screen_UnitedStates.Fire;
                                break;
                            case "Landslide":
                                m_iCurrentPosition_Screen_UnitedStates = enumCurrentPosition_Screen_UnitedStates.Landslide;
                                break;
                            default:
                                m_iCurrentPosition_Screen_UnitedStates = enumCurrentPosition_Screen_UnitedStates.SevereWeather;
                                break;
                        }

                        // The same forward skip chain as the Global area, in the order
                        // SevereWeather, Volcano, Fire, Landslide, wrapping to SevereWeather when
                        // it is on, else to Unassigned.
                        if (m_iCurrentPosition_Screen_UnitedStates == enumCurrentPosition_Screen_UnitedStates.SevereWeather & !USER.Retrieve_UnitedStates_SevereWeather)
                            m_iCurrentPosition_Screen_UnitedStates = enumCurrentPosition_Screen_UnitedStates.Volcano;

                        if (m_iCurrentPosition_Screen_UnitedStates == enumCurrentPosition_Screen_UnitedStates.Volcano & !USER.Retrieve_UnitedStates_Volcano)
                            m_iCurrentPosition_Screen_UnitedStates = enumCurrentPosition_Screen_UnitedStates.Fire;

                        if (m_iCurrentPosition_Screen_UnitedStates == enumCurrentPosition_Screen_UnitedStates.Fire & !USER.Retrieve_UnitedStates_Fire)
                            m_iCurrentPosition_Screen_UnitedStates = enumCurrentPosition_Screen_UnitedStates.Landslide;

                        if (m_iCurrentPosition_Screen_UnitedStates == enumCurrentPosition_Screen_UnitedStates.Landslide & !USER.Retrieve_UnitedStates_Landslide)
                        {
                            if (USER.Retrieve_UnitedStates_SevereWeather)
                                m_iCurrentPosition_Screen_UnitedStates = enumCurrentPosition_Screen_UnitedStates.SevereWeather;
                            else
                                m_iCurrentPosition_Screen_UnitedStates = enumCurrentPosition_Screen_UnitedStates.Unassigned;
                        }
                    }
                    else if (sParentName.Contains("Location"))
                    {
                        m_iCurrentPosition_Main = enumCurrentPosition_Main.Locations;
                        // The screen is stored per location group, so the Global and United States
                        // groups each keep their own screen. A group value other than these two
                        // cases leaves both screens unchanged while the main position still
                        // becomes Locations.
                        switch (m_iCurrentPosition_Location_Group)
                        {
                            case Program.enumAlertGrouping.Locations_Global:
                                // Only the name "Earthquake" picks the earthquake screen; every
                                // other name picks Weather, since this group has no fire screen.
                                if (sNodeName == "Earthquake")
                                    m_iCurrentPosition_Screen_Location_Global = enumCurrentPosition_Screen_Location.Earthquake;
                                else
                                    m_iCurrentPosition_Screen_Location_Global = enumCurrentPosition_Screen_Location.Weather;

                                // The Weather screen counts as off only when all three of its
                                // weather options are off, and it then falls to Earthquake.
                                if (m_iCurrentPosition_Screen_Location_Global == enumCurrentPosition_Screen_Location.Weather & !USER.Retrieve_Locations_Global_Weather_CurrentConditions & !USER.Retrieve_Locations_Global_Weather_LocalForecast & !USER.Retrieve_Locations_Global_Weather_Images)
                                    m_iCurrentPosition_Screen_Location_Global = enumCurrentPosition_Screen_Location.Earthquake;

                                // With Earthquake off, the screen falls back to Weather when any
                                // weather option is on, else to Unassigned. For example,
                                // Earthquake clicked with Earthquake off and only Images on ends
                                // at Weather.
                                if (m_iCurrentPosition_Screen_Location_Global == enumCurrentPosition_Screen_Location.Earthquake & !USER.Retrieve_Locations_Global_Earthquake)
                                {
                                    if (USER.Retrieve_Locations_Global_Weather_CurrentConditions | USER.Retrieve_Locations_Global_Weather_LocalForecast | USER.Retrieve_Locations_Global_Weather_Images)
                                        m_iCurrentPosition_Screen_Location_Global = enumCurrentPosition_Screen_Location.Weather;
                                    else
                                        m_iCurrentPosition_Screen_Location_Global = enumCurrentPosition_Screen_Location.Unassigned;
                                }
                                break;
                            case Program.enumAlertGrouping.Locations_UnitedStates:
                                // Any name other than Earthquake or FireOther selects Weather.
                                switch (sNodeName)
                                {
                                    case "Earthquake":
                                        m_iCurrentPosition_Screen_Location_UnitedStates = enumCurrentPosition_Screen_Location.Earthquake;
                                        break;
                                    case "FireOther":
                                        m_iCurrentPosition_Screen_Location_UnitedStates = enumCurrentPosition_Screen_Location.FireOther;
                                        break;
                                    default:
                                        m_iCurrentPosition_Screen_Location_UnitedStates = enumCurrentPosition_Screen_Location.Weather;
                                        break;
                                }

                                // Weather is skipped only when all six United States weather
                                // options are off. The chain then runs Weather, Earthquake,
                                // FireOther, and wraps to Weather or Unassigned.
                                if (m_iCurrentPosition_Screen_Location_UnitedStates == enumCurrentPosition_Screen_Location.Weather & !USER.Retrieve_Locations_UnitedStates_Weather_Alerts & !USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions & !USER.Retrieve_Locations_UnitedStates_Weather_LocalForecast & !USER.Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion & !USER.Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook & !USER.Retrieve_Locations_UnitedStates_Weather_Images)
                                    m_iCurrentPosition_Screen_Location_UnitedStates = enumCurrentPosition_Screen_Location.Earthquake;

                                if (m_iCurrentPosition_Screen_Location_UnitedStates == enumCurrentPosition_Screen_Location.Earthquake & !USER.Retrieve_Locations_UnitedStates_Earthquake)
                                    m_iCurrentPosition_Screen_Location_UnitedStates = enumCurrentPosition_Screen_Location.FireOther;

                                if (m_iCurrentPosition_Screen_Location_UnitedStates == enumCurrentPosition_Screen_Location.FireOther & !USER.Retrieve_Locations_UnitedStates_FireOther)
                                {
                                    if (USER.Retrieve_Locations_UnitedStates_Weather_Alerts | USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions | USER.Retrieve_Locations_UnitedStates_Weather_LocalForecast | USER.Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion | USER.Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook | USER.Retrieve_Locations_UnitedStates_Weather_Images)
                                        m_iCurrentPosition_Screen_Location_UnitedStates = enumCurrentPosition_Screen_Location.Weather;
                                    else
                                        m_iCurrentPosition_Screen_Location_UnitedStates = enumCurrentPosition_Screen_Location.Unassigned;
                                }
                                break;
                        }
                    }
                    #endregion // Clicked TreeView Node
                }

                // bUseNewContent starts from the preserve-screen-positions setting. It is forced
                // false when the jump comes from an active alert, or when the current location
                // group is flagged as changed, so Content_Load is passed false in those cases.
                bool bUseNewContent = USER.Application_PreserveScreenPositions;
                if (m_bIsSelected_ActiveAlert_JumpDirectlyToReport)
                    bUseNewContent = false;
                else if (m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations)
                {
                    // Only the changed flag that matches the active location group is consulted;
                    // the other group's flag has no effect here.
                    switch (m_iCurrentPosition_Location_Group)
                    {
                        case Program.enumAlertGrouping.Locations_Global:
                            if (m_bIsChanged_Location_Global)
                                bUseNewContent = false;
                            break;
                        case Program.enumAlertGrouping.Locations_UnitedStates:
                            if (m_bIsChanged_Location_UnitedStates)
                                bUseNewContent = false;
                            break;
                    }
                }

                // Content_Images_ResetSaved runs before the load. Content_Load is called through
                // Invoke, which runs it on the form's UI thread and waits for it to finish before
                // the link label colors are set.
                Content_Images_ResetSaved();
                Invoke(new Delegate_Action_OneParam_Bool(Content_Load), new object[] { bUseNewContent });
                Main_Set_LinkLabelColors();
            }
            catch (Exception exc)
            {
                Program.HandleTheError("frmMain - Main_JumpToSelectedScreen", exc, !m_bIsTaskbarMode);
            }
        }
        #endregion // Web Browser Events

        #region "TreeView Events"
        /// <summary>
        /// Rebuilds the children of the "Locations" root in tvMain_Locations from
        /// USER.Locations_Global or USER.Locations_UnitedStates, chosen by
        /// m_iCurrentPosition_Location_Group. It then sets the root's caption and whether the tree
        /// is enabled.
        /// </summary>
        private void Main_TreeView_Locations_RefreshList()
        {
            try
            {
                // Raised while nodes are cleared and added, so handlers that test
                // m_bDoSkip_EventHandlerCode ignore these changes. It is lowered after the catch,
                // so an error does not leave it set.
                m_bDoSkip_EventHandlerCode = true;

                tvMain_Locations.Nodes["Locations"].Nodes.Clear();

                int iCount = 0;
                // A group other than the two location groups leaves iCount at 0, so no nodes are
                // added and oLocation is never read while null.
                switch (m_iCurrentPosition_Location_Group)
                {
                    case Program.enumAlertGrouping.Locations_Global:
                        iCount = USER.Locations_Global.Count;
                        break;
                    case Program.enumAlertGrouping.Locations_UnitedStates:
                        iCount = USER.Locations_UnitedStates.Count;
                        break;
                }
                for (int iIndex = 0; iIndex <= iCount - 1; iIndex++)
                {
                    Location oLocation = null;
                    // The first location in the list is the priority one and is drawn bold in
                    // DarkSlateBlue; the rest are regular black. All use Verdana 9.75.
                    bool bPriority = (iIndex == 0);
                    switch (m_iCurrentPosition_Location_Group)
                    {
                        case Program.enumAlertGrouping.Locations_Global:
                            oLocation = USER.Locations_Global[iIndex];
                            break;
                        case Program.enumAlertGrouping.Locations_UnitedStates:
                            oLocation = USER.Locations_UnitedStates[iIndex];
                            break;
                    }
                    string sText = oLocation.LocationName;

                    TreeNode oNode = new TreeNode();
                    oNode.Text = sText;
                    oNode.ForeColor = (bPriority ? Color.DarkSlateBlue : Color.Black);
                    oNode.NodeFont = new System.Drawing.Font("Verdana", 9.75f, (bPriority ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular));

                    tvMain_Locations.Nodes["Locations"].Nodes.Add(oNode);
                }

                // With no locations the root caption is blanked. Otherwise it names the group and
                // count; three global locations, for example, give "Locations - Global (3)".
                if (iCount == 0)
                    tvMain_Locations.Nodes["Locations"].Text = "";
                else
                {
                    string sDescription = "Locations - ";
                    switch (m_iCurrentPosition_Location_Group)
                    {
                        case Program.enumAlertGrouping.Locations_Global:
                            sDescription += "Global";
                            break;
                        case Program.enumAlertGrouping.Locations_UnitedStates:
                            sDescription += "United States";
                            break;
                    }
                    tvMain_Locations.Nodes["Locations"].Text = sDescription + " (" + iCount.ToString() + ")";
                }

                // The tree is enabled only when it has location nodes, and for the United States
                // group only when that feature is also enabled. For any other group, Enabled keeps
                // its previous value.
                switch (m_iCurrentPosition_Location_Group)
                {
                    case Program.enumAlertGrouping.Locations_Global:
                        tvMain_Locations.Enabled = (tvMain_Locations.Nodes["Locations"].Nodes.Count > 0);
                        break;
                    case Program.enumAlertGrouping.Locations_UnitedStates:
                        tvMain_Locations.Enabled = (USER.Application_FeatureEnabled_Locations_UnitedStates && tvMain_Locations.Nodes["Locations"].Nodes.Count > 0);
                        break;
                }
                // Expanded only when enabled, so the root's location children show at once.
                if (tvMain_Locations.Enabled)
                    tvMain_Locations.ExpandAll();
            }
            catch (Exception exc)
            {
                Program.HandleTheError("frmMain - Main_TreeView_Locations_RefreshList", exc, !m_bIsTaskbarMode);
            }

            m_bDoSkip_EventHandlerCode = false;
        }
        #endregion // TreeView Events

        #region "Application Methods > Program Update"
        /// <summary>
        /// Asks with a Yes/No box whether to exit now for an available software update. Yes sets
        /// Program.g_bApplicationExit_UpdateRequested and calls Main_ApplicationExit. No clears the
        /// flag, and any other result leaves it as it was.
        /// </summary>
        private void Main_Ask_UpdateEarthAlertsNow()
        {
            try
            {
                DialogResult oResult = DialogResult.None;
                // Program.g_LF separates the lines, and a doubled g_LF leaves a blank line between
                // the three paragraphs.
                string sMessage = "" +
                    "A software update is available!" + Program.g_LF +
                    Program.g_LF +
                    "However, " + Program.g_oApplicationInfo.FileDescription + " must exit before the update can be performed." + Program.g_LF +
                    Program.g_LF +
                    "Do you wish to perform the update now?";

                SystemSounds.Exclamation.Play();

                // The box offers only Yes and No, and its title is the application's file
                // description followed by " - Update".
                oResult = MessageBox.Show(sMessage, Program.g_oApplicationInfo.FileDescription + " - Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (oResult == System.Windows.Forms.DialogResult.Yes)
                {
                    Program.g_bApplicationExit_UpdateRequested = true;
                    Main_ApplicationExit();
                }
                else if (oResult == System.Windows.Forms.DialogResult.No)
                    Program.g_bApplicationExit_UpdateRequested = false;
            }
            catch (Exception exc)
            {
                Program.HandleTheError("frmMain - Main_Ask_UpdateEarthAlertsNow", exc, !m_bIsTaskbarMode);
            }
        }
        #endregion // Application Methods > Program Update

        #region "Auto Switch Methods"
        /// <summary>
        /// Moves the form to the screen that matches USER.Application_MostSignificant_AlertLevel
        /// and opens it. If retrieval for that alert's category is off, it returns without changing
        /// anything. A level that no case lists leaves the positions as they are but still performs
        /// the jump below.
        /// </summary>
        private void Main_AutoSwitchToMostSignificantAlert()
        {
            try
            {
                switch (USER.Application_MostSignificant_AlertLevel)
                {
                    case Program.enumAlertLevel_MostSignificant.Global_Earthquake:
                        if (!USER.Retrieve_Global_Earthquake)
                            return;

                        m_iCurrentPosition_Main = enumCurrentPosition_Main.Global;
                        m_iCurrentPosition_Screen_Global = enumCurrentPosition_Screen_Global.Earthquake;
                        break;
                    case Program.enumAlertLevel_MostSignificant.Global_Tsunami:
                        if (!USER.Retrieve_Global_Tsunami)
                            return;

                        m_iCurrentPosition_Main = enumCurrentPosition_Main.Global;
                        m_iCurrentPosition_Screen_Global = enumCurrentPosition_Screen_Global.Tsunami;
                        break;
                    case Program.enumAlertLevel_MostSignificant.Global_Volcano:
                        if (!USER.Retrieve_Global_Volcano)
                            return;

                        m_iCurrentPosition_Main = enumCurrentPosition_Main.Global;
                        m_iCurrentPosition_Screen_Global = enumCurrentPosition_Screen_Global.Volcano;
                        break;
                    case Program.enumAlertLevel_MostSignificant.Global_Tropical:
                        if (!USER.Retrieve_Global_Tropical)
                            return;

                        m_iCurrentPosition_Main = enumCurrentPosition_Main.Global;
                        m_iCurrentPosition_Screen_Global = enumCurrentPosition_Screen_Global.TropicalCyclone;
                        break;
                    case Program.enumAlertLevel_MostSignificant.UnitedStates_SevereWeather:
                        if (!USER.Retrieve_UnitedStates_SevereWeather)
                            return;

                        m_iCurrentPosition_Main = enumCurrentPosition_Main.UnitedStates;
                        m_iCurrentPosition_Screen_UnitedStates = enumCurrentPosition_Screen_UnitedStates.SevereWeather;
                        // Only the severe weather case also sets a sub-option, selecting Active
                        // for that screen.
                        m_iCurrentPosition_UnitedStates_SevereWeather_Option = enumCurrentPosition_UnitedStates_SevereWeather_Options.Active;
                        break;
                    case Program.enumAlertLevel_MostSignificant.UnitedStates_Volcano:
                        if (!USER.Retrieve_UnitedStates_Volcano)
                            return;

                        m_iCurrentPosition_Main = enumCurrentPosition_Main.UnitedStates;
                        m_iCurrentPosition_Screen_UnitedStates = enumCurrentPosition_Screen_UnitedStates.Volcano;
                        break;
                    case Program.enumAlertLevel_MostSignificant.UnitedStates_Landslide:
                        if (!USER.Retrieve_UnitedStates_Landslide)
                            return;

                        m_iCurrentPosition_Main = enumCurrentPosition_Main.UnitedStates;
                        m_iCurrentPosition_Screen_UnitedStates = enumCurrentPosition_Screen_UnitedStates.Landslide;
                        break;
                    // The global location earthquake case writes only
                    // m_iCurrentPosition_Screen_Location_Global; the location group itself is not
                    // changed here.
                    case Program.enumAlertLevel_MostSignificant.Location_Global_Earthquake:
                        if (!USER.Retrieve_Locations_Global_Earthquake)
                            return;

                        m_iCurrentPosition_Main = enumCurrentPosition_Main.Locations;
                        m_iCurrentPosition_Screen_Location_Global = enumCurrentPosition_Screen_Location.Earthquake;
                        break;
                    // Every NWS alert level opens the United States location Weather screen. It is
                    // gated only by the Weather_Alerts retrieval setting, not by the other weather
                    // options.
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
                        if (!USER.Retrieve_Locations_UnitedStates_Weather_Alerts)
                            return;

                        m_iCurrentPosition_Main = enumCurrentPosition_Main.Locations;
                        m_iCurrentPosition_Screen_Location_UnitedStates = enumCurrentPosition_Screen_Location.Weather;
                        break;
                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_Earthquake:
                        if (!USER.Retrieve_Locations_UnitedStates_Earthquake)
                            return;

                        m_iCurrentPosition_Main = enumCurrentPosition_Main.Locations;
                        m_iCurrentPosition_Screen_Location_UnitedStates = enumCurrentPosition_Screen_Location.Earthquake;
                        break;
                    case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_FireOther:
                        if (!USER.Retrieve_Locations_UnitedStates_FireOther)
                            return;

                        m_iCurrentPosition_Main = enumCurrentPosition_Main.Locations;
                        m_iCurrentPosition_Screen_Location_UnitedStates = enumCurrentPosition_Screen_Location.FireOther;
                        break;
                }

                // Runs whenever the main position is Locations, including when it already was
                // before this call. The value from UPDATER.Get_Locations_MostSignificantAlertLevel
                // is stored as the United States location index and used as a child index of the
                // tree. It must therefore be below the node count, or the indexer throws and the
                // error goes to HandleTheError.
                if (m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations)
                {
                    m_iCurrentPosition_Location_UnitedStates_Index = UPDATER.Get_Locations_MostSignificantAlertLevel(false, null);
                    TreeNode oTreeViewNode = tvMain_Locations.Nodes["Locations"].Nodes[m_iCurrentPosition_Location_UnitedStates_Index];
                    tvMain_Locations.SelectedNode = oTreeViewNode;
                    tvMain_Locations.Focus();
                    Main_Set_Locations_UpDownButtons();
                }


                // m_bIsLoaded_NewContent is cleared so that the guard in Main_JumpToSelectedScreen
                // lets the jump through. The jump flag makes that method pass false to
                // Content_Load, and calling it with false keeps the positions set above instead of
                // reading the screens tree.
                Main_TreeView_Screens_RefreshList();
                m_bIsLoaded_NewContent = false;

                m_bIsSelected_ActiveAlert_JumpDirectlyToReport = true;
                Main_JumpToSelectedScreen(false);
            }
            catch (Exception exc)
            {
                Program.HandleTheError("frmMain - Main_AutoSwitchToMostSignificantAlert", exc, !m_bIsTaskbarMode);
            }
        }
        #endregion // Auto Switch Methods

        #region "Content Load Methods"
        /// <summary>
        /// Gets the form ready for a live content update. It shows progress and saves, reloads and
        /// backs up settings. It turns the start link into a stop link and disables controls that
        /// must not change during the update. Finally it hands the location indices to UPDATER and
        /// records the current screen.
        /// </summary>
        private void Main_PreUpdateTasks()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // In taskbar mode the tray icon switches to its updating image before the taskbar
                // is refreshed.
                if (m_bIsTaskbarMode)
                {
                    oTaskbarIcon.Icon = oTaskbarIcon_Status_Updating;
                    Main_Set_Taskbar();
                }

                Main_Set_UpdateProgressBar(enumProgressBarAction.TurnON);
                tsslMain_StatusLine_Current.ForeColor = m_oColor_Red;
                // The status line turns red and shows UPDATER's current mode message.
                tsslMain_StatusLine_Current.Text = UPDATER.StatusMessage_CurrentMode;

                //BUGFIX:  To prevent "Settings_WriteDeprecatedSetting" messages during Live Content Update
                //         we are rewriting our settings files with updated filepaths immediately prior
                //         to the Live Content Update...
                UPDATER.Set_UpdateStartDateTime();

                // The save runs first, so the Main_Settings_Load that follows reads what it just
                // wrote.
                Main_Settings_Save(true);
                Main_Settings_Load();

                //NOTE:  We are backing up our files since the Live Content Update may alter the
                //       contents of these backup files to reflect Settings Write Errors...
                if (File.Exists(Program.g_sPath_EA_ApplicationData + "User_Settings.xml"))
                    File.Copy(Program.g_sPath_EA_ApplicationData + "User_Settings.xml", Program.g_sPath_EA_ApplicationData_Backup + "User_Settings.xml", true);
                // Each copy overwrites any earlier backup. A missing source file is skipped, which
                // leaves its old backup in place.
                if (File.Exists(Program.g_sPath_EA_ApplicationData + "User_Data.xml"))
                    File.Copy(Program.g_sPath_EA_ApplicationData + "User_Data.xml", Program.g_sPath_EA_ApplicationData_Backup + "User_Data.xml", true);


                linkMain_ApplicationUpdateAvailable.Visible = false;

                linkMain_StartStopUpdate.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Button_StopUpdate.bmp");
                // LinkArea(7, 11) starts after the seven leading spaces of the text and spans the
                // 11 characters of "Stop Update", so only the words are the link.
                linkMain_StartStopUpdate.Location = new Point(170, 636);
                linkMain_StartStopUpdate.LinkArea = new LinkArea(7, 11);
                linkMain_StartStopUpdate.Text = "       Stop Update";
                cmenuMain_StartStopUpdate.Text = "Stop Update";

                // These controls, including both location move buttons and all six settings
                // panels, are disabled for the duration of the update.
                btnMain_Location_MoveUp.Enabled = false;
                btnMain_Location_MoveDown.Enabled = false;
                linkMain_AutoUpdate.Enabled = false;
                cmenuMain_AutoUpdate.Enabled = false;
                linkSettings_RestoreDefaultSettings.Links[0].Enabled = false;
                linkSettings_RestoreBackupSettingsAndData.Links[0].Enabled = false;
                pnlSettings_Application.Enabled = false;
                pnlSettings_Retrieve.Enabled = false;
                pnlSettings_Locations_Global.Enabled = false;
                pnlSettings_Locations_UnitedStates.Enabled = false;
                pnlSettings_Notify_VisualSound.Enabled = false;
                pnlSettings_Notify_EmailMobile.Enabled = false;

                //NOTE:  Since we are temporarily disabling the Locations TreeView and
                //       UP/DOWN buttons, we must save the current Location Index so we can
                //       reassign it to these controls at the end of the Live Content Update...
                UPDATER.CurrentPosition_Location_Global_Index = m_iCurrentPosition_Location_Global_Index;
                UPDATER.CurrentPosition_Location_UnitedStates_Index = m_iCurrentPosition_Location_UnitedStates_Index;

                // Called last, after the indices are handed over, so the recorded screen reflects
                // the positions at the start of the update.
                Main_Updating_IdentifyCurrentScreen();
            }
            catch (Exception exc)
            {
                Program.HandleTheError("frmMain - Main_PreUpdateTasks", exc, !m_bIsTaskbarMode);
            }

            // Reached even after an error, since the catch does not rethrow. The cursor is
            // restored and m_iUpdatingStatusCheck is marked PreUpdateTasksCompleted either way.
            Cursor = Cursors.Default;
            m_iUpdatingStatusCheck = enumUpdatingStatusCheck.PreUpdateTasksCompleted;
        }

        /// <summary>
        /// Identify the current screen and store it in Program.g_iCurrentScreen
        /// before the Update process begins.
        /// </summary>
        /// <remarks></remarks>
        private void Main_Updating_IdentifyCurrentScreen()
        {
            //NOTE:  This is the Current screen when BEFORE we have started the Update process, we will change the
            //       Current screen value after each segment of the Update process has completed...
            Program.g_iCurrentScreen = Program.enumCurrentScreen.Unassigned;
            // Each area and screen pair maps to one Program.enumCurrentScreen value. A pair with
            // no case leaves g_iCurrentScreen Unassigned; examples are an Unassigned screen, or
            // FireOther under the Global location group.
            switch (m_iCurrentPosition_Main)
            {
                case enumCurrentPosition_Main.Global:
                    switch (m_iCurrentPosition_Screen_Global)
                    {
                        case enumCurrentPosition_Screen_Global.Earthquake:
                            Program.g_iCurrentScreen = Program.enumCurrentScreen.Global_Earthquake;
                            break;
                        case enumCurrentPosition_Screen_Global.Tsunami:
                            Program.g_iCurrentScreen = Program.enumCurrentScreen.Global_Tsunami;
                            break;
                        case enumCurrentPosition_Screen_Global.Volcano:
                            Program.g_iCurrentScreen = Program.enumCurrentScreen.Global_Volcano;
                            break;
                        case enumCurrentPosition_Screen_Global.TropicalCyclone:
                            Program.g_iCurrentScreen = Program.enumCurrentScreen.Global_TropicalCyclone;
                            break;
                    }
                    break;
                case enumCurrentPosition_Main.UnitedStates:
                    switch (m_iCurrentPosition_Screen_UnitedStates)
                    {
                        case enumCurrentPosition_Screen_UnitedStates.SevereWeather:
                            Program.g_iCurrentScreen = Program.enumCurrentScreen.UnitedStates_SevereWeather;
                            break;
                        case enumCurrentPosition_Screen_UnitedStates.Volcano:
                            Program.g_iCurrentScreen = Program.enumCurrentScreen.UnitedStates_Volcano;
                            break;
                        case enumCurrentPosition_Screen_UnitedStates.Fire:
                            Program.g_iCurrentScreen = Program.enumCurrentScreen.UnitedStates_Fire;
                            break;
                        case enumCurrentPosition_Screen_UnitedStates.Landslide:
                            Program.g_iCurrentScreen = Program.enumCurrentScreen.UnitedStates_Landslide;
                            break;
                    }
                    break;
                case enumCurrentPosition_Main.Locations:
                    // Location screens depend on the group as well as the screen, because the
                    // Global and United States positions are kept in separate fields.
                    switch (m_iCurrentPosition_Location_Group)
                    {
                        case Program.enumAlertGrouping.Locations_Global:
                            switch (m_iCurrentPosition_Screen_Location_Global)
                            {
                                case enumCurrentPosition_Screen_Location.Weather:
                                    Program.g_iCurrentScreen = Program.enumCurrentScreen.Location_Global_Weather;
                                    break;
                                case enumCurrentPosition_Screen_Location.Earthquake:
                                    Program.g_iCurrentScreen = Program.enumCurrentScreen.Location_Global_Earthquake;
                                    break;
                            }
                            break;
                        case Program.enumAlertGrouping.Locations_UnitedStates:
                            switch (m_iCurrentPosition_Screen_Location_UnitedStates)
                            {
                                case enumCurrentPosition_Screen_Location.Weather:
                                    Program.g_iCurrentScreen = Program.enumCurrentScreen.Location_UnitedStates_Weather;
                                    break;
                                case enumCurrentPosition_Screen_Location.Earthquake:
                                    Program.g_iCurrentScreen = Program.enumCurrentScreen.Location_UnitedStates_Earthquake;
                                    break;
                                case enumCurrentPosition_Screen_Location.FireOther:
                                    Program.g_iCurrentScreen = Program.enumCurrentScreen.Location_UnitedStates_FireOther;
                                    break;
                            }
                            break;
                    }
                    break;
                // Settings, About and Donate have no sub-screens, so the main position alone
                // decides the value.
                case enumCurrentPosition_Main.Settings:
                    Program.g_iCurrentScreen = Program.enumCurrentScreen.Settings;
                    break;
                case enumCurrentPosition_Main.About:
                    Program.g_iCurrentScreen = Program.enumCurrentScreen.About;
                    break;
                case enumCurrentPosition_Main.Donate:
                    Program.g_iCurrentScreen = Program.enumCurrentScreen.Donate;
                    break;
            }
        }
        #endregion // Content Load Methods
    }
}
