/*
 * Builds and manages one popup form, held in a static field, that summarizes alert and connection
 * status next to the taskbar icon. Callers first pass the icon position and the
 * most-significant-alert strings through static setters. They then call CreateIt once and
 * ActivateIt to fill the labels and work out the height, then ShowIt to refresh the status lines,
 * size the width to the widest content and place the window. HideIt and KillIt hide or dispose the
 * window. Alert counts, location data and status messages come from USER, UPDATER and Program, and
 * placement asks shell32's SHAppBarMessage for the taskbar edge, thickness and auto-hide state.
 */
using System;
using System.Timers;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;
using Timer = System.Timers.Timer;

namespace EarthAlerts
{
    public partial class TaskbarInfoWindow : Form
    {
        /// <summary>
        /// Records the designer heights of both location alert sub-panels right after the controls
        /// exist. ActivateIt writes these back before each layout, because a location with no
        /// alerts subtracts 25 from the sub-panel, and without the restore every later activation
        /// would shrink it further.
        /// </summary>
        public TaskbarInfoWindow()
        {
            InitializeComponent();
            m_iPrimaryLocation_Global_ActiveAlerts_Height = pnlPrimaryLocation_Global_ActiveAlerts.Height;
            m_iPrimaryLocation_UnitedStates_ActiveAlerts_Height = pnlPrimaryLocation_UnitedStates_ActiveAlerts.Height;
        }

        /// <summary>
        /// Designer height of pnlPrimaryLocation_Global_ActiveAlerts, read once in the constructor;
        /// the field below does the same for the United States sub-panel.
        /// </summary>
        private int m_iPrimaryLocation_Global_ActiveAlerts_Height = 0;
        private int m_iPrimaryLocation_UnitedStates_ActiveAlerts_Height = 0;

        /// <summary>
        /// The single instance every static member works on. It is null before CreateIt and after
        /// KillIt, and ActivateIt, ShowIt, HideIt and KillIt all return early while it is null
        /// (HideIt still clears the flag first).
        /// </summary>
        protected static TaskbarInfoWindow m_oTaskbarInfoWindow = null;
        /// <summary>
        /// Becomes true at the end of a successful ActivateIt and at the end of ShowIt, and false
        /// in HideIt; an exception inside ActivateIt leaves it unchanged.
        /// </summary>
        protected static bool m_bIsActivated = false;

        public static bool IsActivated
        {
            get { return m_bIsActivated; }
        }

        /// <summary>
        /// Screen coordinates of the taskbar icon, written from outside through IconPosition_X/Y.
        /// SetFormPosition compares them with the window size to decide which side of the icon the
        /// popup opens on.
        /// </summary>
        protected static int m_iIconPosition_X = 0;
        protected static int m_iIconPosition_Y = 0;

        /// <summary>
        /// Icon resource name, location text and alert name for the application-wide most
        /// significant alert. ActivateIt falls back to an Unknown image, "Unknown Location" or
        /// "Unknown Alert" when any of them is an empty string.
        /// </summary>
        protected static string m_sMostSignificantAlert_Icon = "";
        protected static string m_sMostSignificantAlert_Location = "";
        protected static string m_sMostSignificantAlert_Name = "";
        protected static string m_sActiveAlerts_Icon = "";

        public delegate void Delegate_Action();

        public static int IconPosition_X
        {
            set { m_iIconPosition_X = value; }
        }

        public static int IconPosition_Y
        {
            set { m_iIconPosition_Y = value; }
        }

        public static string MostSignificantAlert_Icon
        {
            set { m_sMostSignificantAlert_Icon = value; }
        }

        public static string MostSignificantAlert_Location
        {
            set { m_sMostSignificantAlert_Location = value; }
        }

        public static string MostSignificantAlert_Name
        {
            set { m_sMostSignificantAlert_Name = value; }
        }

        public static string ActiveAlerts_Icon
        {
            set { m_sActiveAlerts_Icon = value; }
        }

        /// <summary>
        /// Creates the window only if none exists, so repeated calls keep the existing instance and
        /// its current state; a new one can only be created after KillIt has set the field back to
        /// null.
        /// </summary>
        public static void CreateIt()
        {
            if (m_oTaskbarInfoWindow != null)
                return;

            m_oTaskbarInfoWindow = new TaskbarInfoWindow();
        }

        /// <summary>
        /// Fills every label of the popup and sets its height from the user's locations, alert
        /// counts and current conditions. ShowIt reads the sizes of the AutoSize labels filled here
        /// to choose the width, so this runs before ShowIt. Any exception is passed to
        /// Program.HandleTheError, and IsActivated then stays as it was.
        /// </summary>
        public static void ActivateIt()
        {
            if (m_oTaskbarInfoWindow == null)
                return;

            try
            {
                int iFind = -1;
                string sTemp = "";

                // Blanks every dynamic label first, so text from an earlier activation cannot
                // remain in a branch that skips a label. The two status lines at the top are
                // filled again by ShowIt.
                m_oTaskbarInfoWindow.lblLastUpdateStatus_Text.Text = "";
                m_oTaskbarInfoWindow.lblInternetConnectionStatus_Text.Text = "";
                m_oTaskbarInfoWindow.lblApplication_ActiveAlerts_Count.Text = "";
                m_oTaskbarInfoWindow.lblApplication_MostSignificantAlert_Location.Text = "";
                m_oTaskbarInfoWindow.lblApplication_MostSignificantAlert_Name.Text = "";
                m_oTaskbarInfoWindow.lblPrimaryLocation_Global_Name.Text = "";
                m_oTaskbarInfoWindow.lblPrimaryLocation_Global_MostSignificantAlert_Location.Text = "";
                m_oTaskbarInfoWindow.lblPrimaryLocation_Global_MostSignificantAlert_Name.Text = "";
                m_oTaskbarInfoWindow.lblPrimaryLocation_Global_CurrentConditions_Line1.Text = "";
                m_oTaskbarInfoWindow.lblPrimaryLocation_Global_CurrentConditions_Line2.Text = "";
                m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_Name.Text = "";
                m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location.Text = "";
                m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name.Text = "";
                m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_CurrentConditions_Line1.Text = "";
                m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_CurrentConditions_Line2.Text = "";
                m_oTaskbarInfoWindow.lblCurrentStatus.Text = "";

                m_oTaskbarInfoWindow.lblApplication_Title.Text = Program.g_oApplicationInfo.FileDescription;
                // Joins the three product version parts with dots; parts 3, 1 and 250 give
                // "Version 3.1.250".
                m_oTaskbarInfoWindow.lblApplication_BuildVersion.Text = "Version " + Program.g_oApplicationInfo.ProductMajorPart + "." + Program.g_oApplicationInfo.ProductMinorPart + "." + Program.g_oApplicationInfo.ProductBuildPart;

                // Both operands are evaluated, and the no-alert layout is used if either holds: a
                // count of zero or a most significant level of None.
                if (USER.Application_ActiveAlerts_Count == 0 | USER.Application_MostSignificant_AlertLevel == Program.enumAlertLevel_MostSignificant.None)
                {
                    m_oTaskbarInfoWindow.lblApplication_ActiveAlerts_Count.Text = "No active alerts";
                    m_oTaskbarInfoWindow.pbApplication_MostSignificantAlert_Icon.Visible = false;
                    m_oTaskbarInfoWindow.lblApplication_MostSignificantAlert_Location.Visible = false;
                    m_oTaskbarInfoWindow.lblApplication_MostSignificantAlert_Name.Visible = false;

                    // With the summary lines hidden, the global panel moves up to 60 below the top
                    // of the application alerts panel, over its now empty lower half. With the
                    // designer top of 83 that is Y 143. BringToFront keeps it drawn above the
                    // panel it overlaps.
                    m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.Location = new Point(m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.Location.X, m_oTaskbarInfoWindow.pnlApplication_ActiveAlerts.Top + 60);
                    m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.BringToFront();
                }
                else
                {
                    // Pluralises and adds the "most significant" suffix only for more than one
                    // alert: 1 gives "1 active alert", 3 gives "3 active alerts, most
                    // significant:".
                    m_oTaskbarInfoWindow.lblApplication_ActiveAlerts_Count.Text = (USER.Application_ActiveAlerts_Count.ToString() + " active alert" + (USER.Application_ActiveAlerts_Count != 1 ? "s" : "") + (USER.Application_ActiveAlerts_Count > 1 ? ", most significant:" : ""));

                    sTemp = (m_sMostSignificantAlert_Icon != "" ? m_sMostSignificantAlert_Icon : "EarthAlerts.app_images.Unknown.jpg");
                    m_oTaskbarInfoWindow.pbApplication_MostSignificantAlert_Icon.Image = Program.Get_Image_FromResource(sTemp);
                    m_oTaskbarInfoWindow.pbApplication_MostSignificantAlert_Icon.Visible = true;

                    sTemp = (m_sMostSignificantAlert_Location != "" ? m_sMostSignificantAlert_Location : "Unknown Location");
                    // Long location names are cut to their first 60 characters, trailing spaces
                    // removed, and "..." appended, so a 75-character name shows as at most 63
                    // characters.
                    if (sTemp.Length > 60)
                        sTemp = Program.SubString_Left(sTemp, 60).TrimEnd() + "...";

                    m_oTaskbarInfoWindow.lblApplication_MostSignificantAlert_Location.Text = sTemp;
                    m_oTaskbarInfoWindow.lblApplication_MostSignificantAlert_Location.Visible = true;

                    sTemp = (m_sMostSignificantAlert_Name != "" ? m_sMostSignificantAlert_Name : "Unknown Alert");
                    m_oTaskbarInfoWindow.lblApplication_MostSignificantAlert_Name.Text = sTemp;
                    m_oTaskbarInfoWindow.lblApplication_MostSignificantAlert_Name.Visible = true;

                    // With alerts shown, the global panel goes 18 below the application alerts
                    // panel. With the designer top of 83 and height of 75, that is 158 + 18 = 176.
                    m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.Location = new Point(m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.Location.X, m_oTaskbarInfoWindow.pnlApplication_ActiveAlerts.Bottom + 18);
                }


                Location objLocationInfo = null;
                var iPrimary_Global_AlertsCount = 0;
                var iEarthquake_AlertsCount = 0;
                var iFireOther_AlertsCount = 0;
                // The global panel shows only when at least one global location exists and the
                // summary setting is 1 or 2; the United States panel further down accepts 1 or 3.
                var bPrimaryLocation_Global_IsVisible = ((USER.Locations_Global.Count > 0) && (USER.Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary == 1 | USER.Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary == 2));
                m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.Visible = bPrimaryLocation_Global_IsVisible;
                // Top edge for the United States panel, which the global branch below sets so that
                // the second panel follows the first with no gap.
                var iPrimaryLocation_UnitedStates_Top = 0;

                switch ((bPrimaryLocation_Global_IsVisible ? 1 : 0))
                {
                    case 0:
                        {
                            // A hidden global panel takes no height, and the United States panel
                            // starts at the global panel's Y so it moves up into that slot.
                            m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.Height = 0;
                            iPrimaryLocation_UnitedStates_Top = m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.Location.Y;
                            break;
                        }

                    case 1:
                        {
                            // Resets the panel to its full 122 and the alerts sub-panel to its
                            // recorded height, because the steps below subtract 25 and 50 from
                            // these values, and they must not build up across activations.
                            m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.Height = 122;
                            m_oTaskbarInfoWindow.pnlPrimaryLocation_Global_ActiveAlerts.Height = m_oTaskbarInfoWindow.m_iPrimaryLocation_Global_ActiveAlerts_Height;

                            // Only the first entry of Locations_Global is summarized.
                            objLocationInfo = USER.Locations_Global[0];

                            m_oTaskbarInfoWindow.lblPrimaryLocation_Global_Name.Text = objLocationInfo.LocationName;

                            iPrimary_Global_AlertsCount = 0;
                            // For global locations only the earthquake count from UPDATER feeds
                            // the total; the fire/other part stays 0, so the sum equals
                            // iEarthquake_AlertsCount.
                            iEarthquake_AlertsCount = UPDATER.Get_Earthquake_ActiveAlertsCount(Program.enumAlertGrouping.Locations_Global, 0, 4d, false);
                            iFireOther_AlertsCount = 0;
                            iPrimary_Global_AlertsCount = iPrimary_Global_AlertsCount + iEarthquake_AlertsCount + iFireOther_AlertsCount;

                            // With no alerts, the icon is hidden and the alerts block and the
                            // panel each lose 25 pixels (122 becomes 97). The conditions block
                            // then sits 38 below the name label instead of 70.
                            if (iPrimary_Global_AlertsCount == 0)
                            {
                                m_oTaskbarInfoWindow.lblPrimaryLocation_Global_ActiveAlertsCount.Text = "No active alerts";

                                m_oTaskbarInfoWindow.pbPrimaryLocation_Global_MostSignificantAlert_Icon.Visible = false;

                                m_oTaskbarInfoWindow.pnlPrimaryLocation_Global_ActiveAlerts.Height = m_oTaskbarInfoWindow.pnlPrimaryLocation_Global_ActiveAlerts.Height - 25;

                                m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.Height = m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.Height - 25;

                                m_oTaskbarInfoWindow.pnlPrimaryLocation_Global_CurrentConditions.Location = new Point(m_oTaskbarInfoWindow.pnlPrimaryLocation_Global_CurrentConditions.Location.X, m_oTaskbarInfoWindow.lblPrimaryLocation_Global_Name.Top + 38);
                                m_oTaskbarInfoWindow.pnlPrimaryLocation_Global_CurrentConditions.BringToFront();
                            }
                            else
                            {
                                // With alerts present, the conditions block moves 70 below the
                                // name label, leaving room for the count line plus the icon,
                                // location and name lines.
                                m_oTaskbarInfoWindow.pnlPrimaryLocation_Global_CurrentConditions.Location = new Point(m_oTaskbarInfoWindow.pnlPrimaryLocation_Global_CurrentConditions.Location.X, m_oTaskbarInfoWindow.lblPrimaryLocation_Global_Name.Top + 70);

                                m_oTaskbarInfoWindow.lblPrimaryLocation_Global_ActiveAlertsCount.Text = (iPrimary_Global_AlertsCount.ToString() + " active alert" + (iPrimary_Global_AlertsCount != 1 ? "s" : "") + (iPrimary_Global_AlertsCount > 1 ? ", most significant:" : ""));

                                var sAlertLocation = "";
                                var sAlertInfo = "";
                                // Asks UPDATER for the most significant level of this location,
                                // with true selecting the global set. Only value 2 is handled
                                // here; any other value leaves both strings empty, so the labels
                                // show blank and the icon is looked up from an empty name.
                                var enumAlert_OverallMostSignificant = UPDATER.Get_Locations_MostSignificantAlertLevel(true, objLocationInfo);

                                switch (enumAlert_OverallMostSignificant)
                                {
                                    // Earthquake
                                    case 2:
                                        {
                                            // The returned text has the form "info|location". The
                                            // part before the first "|" becomes the alert name,
                                            // and removing "info|" leaves the location. "M 5.0
                                            // quake|Off the coast" gives "M 5.0 quake" and "Off
                                            // the coast".
                                            sTemp = UPDATER.Get_AlertInfo_Earthquake(0, Program.enumAlertGrouping.Locations_Global);
                                            sAlertInfo = Program.SubString_Left(sTemp, (sTemp.IndexOf("|")));
                                            sAlertLocation = sTemp.Replace((sAlertInfo + "|"), "");
                                            break;
                                        }
                                }

                                // Labels treat a single & as a mnemonic prefix and hide it, so
                                // each & is doubled to show a literal ampersand.
                                sAlertLocation = sAlertLocation.Replace("&", "&&");

                                m_oTaskbarInfoWindow.lblPrimaryLocation_Global_MostSignificantAlert_Location.Text = sAlertLocation;
                                m_oTaskbarInfoWindow.lblPrimaryLocation_Global_MostSignificantAlert_Location.Visible = true;
                                m_oTaskbarInfoWindow.lblPrimaryLocation_Global_MostSignificantAlert_Name.Text = sAlertInfo;
                                m_oTaskbarInfoWindow.lblPrimaryLocation_Global_MostSignificantAlert_Name.Visible = true;

                                // The icon resource is chosen from the alert name text through
                                // UPDATER.Get_AlertIcon_Filename.
                                sTemp = UPDATER.Get_AlertIcon_Filename(sAlertInfo, false);
                                m_oTaskbarInfoWindow.pbPrimaryLocation_Global_MostSignificantAlert_Icon.Image = Program.Get_Image_FromResource(sTemp);
                                m_oTaskbarInfoWindow.pbPrimaryLocation_Global_MostSignificantAlert_Icon.Visible = true;
                            }

                            // Conditions are tried only when the location carries
                            // current-condition data and the user enabled retrieving it for global
                            // locations; both operands are evaluated.
                            bool bRetrieve_Weather_CurrentConditions = ((objLocationInfo.Data_Weather_CurrentConditions.Length > 0) & (USER.Retrieve_Locations_Global_Weather_CurrentConditions));

                            // Show Current Conditions
                            switch ((bRetrieve_Weather_CurrentConditions ? 1 : 0))
                            {
                                case 0:
                                    {
                                        m_oTaskbarInfoWindow.pnlPrimaryLocation_Global_CurrentConditions.Visible = false;

                                        // Without conditions the panel loses the 50 pixels of the
                                        // conditions block, so 122 becomes 72, or 47 when the 25
                                        // for no alerts was already removed.
                                        m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.Height = m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.Height - 50;
                                        break;
                                    }

                                case 1:
                                    {
                                        try
                                        {
                                            // Current conditions arrive as one "|"-separated
                                            // string. Fields 3, 4, 5, 6, 7 and 10 are read below,
                                            // and any missing field throws into the catch, which
                                            // hides the block.
                                            string[] asCurrentConditions = objLocationInfo.Data_Weather_CurrentConditions.Split('|');

                                            sTemp = asCurrentConditions[3];
                                            // The length passed covers the characters after the
                                            // first ", " in field 3. That remainder is split on "
                                            // - ". The first part must parse as a date, shown as
                                            // "MMM d yyyy", and the second part is appended after
                                            // " - ".
                                            iFind = (sTemp.IndexOf(", ") + 2);
                                            sTemp = Program.SubString_Right(sTemp, (sTemp.Length - iFind)).Trim();
                                            string[] asTemp = System.Text.RegularExpressions.Regex.Split(sTemp, " - ");
                                            m_oTaskbarInfoWindow.lblPrimaryLocation_Global_CurrentConditions_DateTime.Text = (DateTime.Parse(asTemp[0])).ToString("MMM d yyyy") + " - " + asTemp[1];

                                            // An empty icon field falls back to Unknown.jpg, and
                                            // the name is prefixed with the embedded-resource path
                                            // used for all images here.
                                            if ((asCurrentConditions[4].Length == 0))
                                                asCurrentConditions[4] = @"Unknown.jpg";

                                            string sImageName = @"EarthAlerts.app_images." + asCurrentConditions[4];
                                            m_oTaskbarInfoWindow.pbPrimaryLocation_Global_CurrentConditions_Icon.Image = Program.Get_Image_FromResource(sImageName);

                                            m_oTaskbarInfoWindow.lblPrimaryLocation_Global_CurrentConditions_Line1.Text = asCurrentConditions[6] + (asCurrentConditions[5].Length > 0 ? " | " + asCurrentConditions[5] : " | Unknown");
                                            // Wind and humidity are each added only when present.
                                            // An empty wind with humidity 40% gives " | Humidity:
                                            // 40%", and both empty give an empty line.
                                            m_oTaskbarInfoWindow.lblPrimaryLocation_Global_CurrentConditions_Line2.Text = (asCurrentConditions[7].Length > 0 ? "Wind: " + asCurrentConditions[7] : "") + (asCurrentConditions[10].Length > 0 ? " | Humidity: " + asCurrentConditions[10] : "");

                                            // The block is shown only if the image loaded and both
                                            // lines have text. Otherwise it is hidden and the same
                                            // 50 pixels as in case 0 are removed.
                                            if ((m_oTaskbarInfoWindow.pbPrimaryLocation_Global_CurrentConditions_Icon.Image != null) & m_oTaskbarInfoWindow.lblPrimaryLocation_Global_CurrentConditions_Line1.Text != "" & m_oTaskbarInfoWindow.lblPrimaryLocation_Global_CurrentConditions_Line2.Text != "")
                                            {
                                                m_oTaskbarInfoWindow.pnlPrimaryLocation_Global_CurrentConditions.Visible = true;
                                            }
                                            else
                                            {
                                                bRetrieve_Weather_CurrentConditions = false;
                                                m_oTaskbarInfoWindow.pnlPrimaryLocation_Global_CurrentConditions.Visible = false;

                                                m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.Height = m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.Height - 50;
                                            }
                                        }
                                        catch
                                        {
                                            // Any exception while parsing, such as too few fields
                                            // or a date DateTime.Parse rejects, hides the block
                                            // and removes its 50 pixels as above.
                                            bRetrieve_Weather_CurrentConditions = false;
                                            m_oTaskbarInfoWindow.pnlPrimaryLocation_Global_CurrentConditions.Visible = false;

                                            m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.Height = m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.Height - 50;
                                        }

                                        break;
                                    }
                            }


                            // The United States panel starts 18 below the bottom of the global
                            // panel as just resized.
                            iPrimaryLocation_UnitedStates_Top = (m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.Bottom + 18);

                            break;
                        }
                }

                // Shows only when at least one United States location exists and the summary
                // setting is 1 or 3.
                bool bPrimaryLocation_UnitedStates_IsVisible = ((USER.Locations_UnitedStates.Count > 0) && (USER.Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary == 1 | USER.Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary == 3));
                m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates.Visible = bPrimaryLocation_UnitedStates_IsVisible;

                switch ((bPrimaryLocation_UnitedStates_IsVisible ? 1 : 0))
                {
                    case 0:
                        {
                            // A hidden panel gets height 0, so its height adds nothing to the
                            // window sum below.
                            m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates.Height = 0;
                            break;
                        }

                    case 1:
                        {
                            // Same reset as for the global panel: full height 122 and the recorded
                            // alerts sub-panel height, before the subtractions below.
                            m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates.Height = 122;
                            m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates_ActiveAlerts.Height = m_oTaskbarInfoWindow.m_iPrimaryLocation_UnitedStates_ActiveAlerts_Height;

                            // Placed at the top chosen by the global branch, either directly after
                            // the global panel or in its slot when that panel is hidden.
                            m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates.Location = new Point(m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates.Location.X, iPrimaryLocation_UnitedStates_Top);
                            m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates.BringToFront();

                            objLocationInfo = USER.Locations_UnitedStates[0];

                            m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_Name.Text = objLocationInfo.LocationName;

                            // " USA" is appended to the location name for every state code except
                            // GU, PR and VI.
                            switch (objLocationInfo.StateCode)
                            {
                                case "GU":
                                case "PR":
                                case "VI":
                                    {
                                        break;
                                    }

                                default:
                                    {
                                        m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_Name.Text += " USA";
                                        break;
                                    }
                            }


                            // The United States total adds the location's weather alert count, the
                            // earthquake count and the fire/other count, reusing the global
                            // variables. For example 2 + 1 + 0 = 3 gives "3 active alerts, most
                            // significant:".
                            iPrimary_Global_AlertsCount = objLocationInfo.Data_Weather_Count;
                            iEarthquake_AlertsCount = UPDATER.Get_Earthquake_ActiveAlertsCount(Program.enumAlertGrouping.Locations_UnitedStates, 0, 4d, false);
                            iFireOther_AlertsCount = UPDATER.Get_Locations_UnitedStates_FireOther_ActiveAlertsCount(0, "", false);
                            iPrimary_Global_AlertsCount = iPrimary_Global_AlertsCount + iEarthquake_AlertsCount + iFireOther_AlertsCount;

                            if (iPrimary_Global_AlertsCount == 0)
                            {
                                m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_ActiveAlertsCount.Text = "No active alerts";

                                m_oTaskbarInfoWindow.pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon.Visible = false;

                                m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates_ActiveAlerts.Height = m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates_ActiveAlerts.Height - 25;

                                m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates.Height = m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates.Height - 25;

                                m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates_CurrentConditions.Location = new Point(m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates_CurrentConditions.Location.X, (m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_Name.Top + 38));
                                m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates_CurrentConditions.BringToFront();
                            }
                            else
                            {
                                m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates_CurrentConditions.Location = new Point(m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates_CurrentConditions.Location.X, (m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_Name.Top + 70));

                                m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_ActiveAlertsCount.Text = (iPrimary_Global_AlertsCount.ToString() + " active alert" + (iPrimary_Global_AlertsCount != 1 ? "s" : "") + (iPrimary_Global_AlertsCount > 1 ? ", most significant:" : ""));

                                var sAlertLocation = "";
                                var sAlertInfo = "";
                                // Passing false selects the United States rules. Values 1, 2 and 3
                                // pick the source of the "info|location" text, split the same way
                                // as for global locations.
                                var enumAlert_OverallMostSignificant = UPDATER.Get_Locations_MostSignificantAlertLevel(false, objLocationInfo);

                                switch (enumAlert_OverallMostSignificant)
                                {
                                    // National Weather Service
                                    case 1:
                                        {
                                            sTemp = UPDATER.Get_AlertInfo_NWS(0);
                                            sAlertInfo = Program.SubString_Left(sTemp, (sTemp.IndexOf("|")));
                                            sAlertLocation = sTemp.Replace((sAlertInfo + "|"), "");
                                            // A location part longer than 50 characters is
                                            // replaced by the first 50 characters of the
                                            // location's WeatherZoneName, trimmed, plus "...".
                                            if (sAlertLocation.Length > 50)
                                                sAlertLocation = Program.SubString_Left(objLocationInfo.WeatherZoneName, 50).Trim() + "...";
                                            break;
                                        }

                                    // Earthquake
                                    case 2:
                                        {
                                            sTemp = UPDATER.Get_AlertInfo_Earthquake(0, Program.enumAlertGrouping.Locations_UnitedStates);
                                            sAlertInfo = Program.SubString_Left(sTemp, (sTemp.IndexOf("|")));
                                            sAlertLocation = sTemp.Replace((sAlertInfo + "|"), "");
                                            break;
                                        }

                                    // Fire and other
                                    case 3:
                                        {
                                            sTemp = UPDATER.Get_AlertInfo_FireOther(0);
                                            sAlertInfo = Program.SubString_Left(sTemp, (sTemp.IndexOf("|")));
                                            sAlertLocation = sTemp.Replace((sAlertInfo + "|"), "");
                                            break;
                                        }
                                }

                                // Doubles each & so the label shows it literally, as in the global
                                // panel.
                                sAlertLocation = sAlertLocation.Replace("&", "&&");

                                m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location.Text = sAlertLocation;
                                m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location.Visible = true;
                                m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name.Text = sAlertInfo;
                                m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name.Visible = true;

                                sTemp = UPDATER.Get_AlertIcon_Filename(sAlertInfo, false);
                                m_oTaskbarInfoWindow.pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon.Image = Program.Get_Image_FromResource(sTemp);
                                m_oTaskbarInfoWindow.pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon.Visible = true;
                            }

                            // The same current-conditions logic as the global panel, gated by the
                            // United States retrieve setting, with the same field positions and
                            // the same 50-pixel shrink when the block cannot be shown.
                            bool bRetrieve_Weather_CurrentConditions = ((objLocationInfo.Data_Weather_CurrentConditions.Length > 0) & (USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions));

                            // Show Current Conditions
                            switch ((bRetrieve_Weather_CurrentConditions ? 1 : 0))
                            {
                                case 0:
                                    {
                                        m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates_CurrentConditions.Visible = false;

                                        m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates.Height = m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates.Height - 50;
                                        break;
                                    }

                                case 1:
                                    {
                                        try
                                        {
                                            string[] asCurrentConditions = objLocationInfo.Data_Weather_CurrentConditions.Split('|');

                                            sTemp = asCurrentConditions[3];
                                            iFind = (sTemp.IndexOf(", ") + 2);
                                            sTemp = Program.SubString_Right(sTemp, (sTemp.Length - iFind)).Trim();
                                            string[] asTemp = System.Text.RegularExpressions.Regex.Split(sTemp, " - ");
                                            m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_CurrentConditions_DateTime.Text = (DateTime.Parse(asTemp[0])).ToString("MMM d yyyy") + " - " + asTemp[1];

                                            if ((asCurrentConditions[4].Length == 0))
                                                asCurrentConditions[4] = @"Unknown.jpg";

                                            string sImageName = @"EarthAlerts.app_images." + asCurrentConditions[4];
                                            m_oTaskbarInfoWindow.pbPrimaryLocation_UnitedStates_CurrentConditions_Icon.Image = Program.Get_Image_FromResource(sImageName);

                                            m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_CurrentConditions_Line1.Text = asCurrentConditions[6] + (asCurrentConditions[5].Length > 0 ? " | " + asCurrentConditions[5] : " | Unknown");
                                            m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_CurrentConditions_Line2.Text = (asCurrentConditions[7].Length > 0 ? "Wind: " + asCurrentConditions[7] : "") + (asCurrentConditions[10].Length > 0 ? " | Humidity: " + asCurrentConditions[10] : "");

                                            if (m_oTaskbarInfoWindow.pbPrimaryLocation_UnitedStates_CurrentConditions_Icon.Image != null & m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_CurrentConditions_Line1.Text != "" & m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_CurrentConditions_Line2.Text != "")
                                            {
                                                m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates_CurrentConditions.Visible = true;
                                            }
                                            else
                                            {
                                                bRetrieve_Weather_CurrentConditions = false;
                                                m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates_CurrentConditions.Visible = false;

                                                m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates.Height = m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates.Height - 50;
                                            }
                                        }
                                        catch
                                        {
                                            // A parse failure hides the block and removes its 50
                                            // pixels, matching the case where the data is
                                            // incomplete.
                                            bRetrieve_Weather_CurrentConditions = false;
                                            m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates_CurrentConditions.Visible = false;

                                            m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates.Height = m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates.Height - 50;
                                        }

                                        break;
                                    }
                            }

                            break;
                        }
                }



                // The height is a fixed base plus extras for the alert summary and separators,
                // plus the heights of the visible location panels. The width 350 is provisional
                // because ShowIt replaces it.
                int iWindow_Width = 350;
                int iWindow_Height = 150;
                int iAlertsCount = USER.Application_ActiveAlerts_Count;

                switch (iAlertsCount)
                {
                    case 0:
                        {
                            // No application alerts: 150 + 35 = 185, plus 20 when any location
                            // panel shows.
                            iWindow_Height = iWindow_Height + 35;

                            if ((bPrimaryLocation_Global_IsVisible | bPrimaryLocation_UnitedStates_IsVisible))
                                iWindow_Height = iWindow_Height + 20;

                            break;
                        }

                    default:
                        {
                            // With alerts: 150 + 50 = 200, plus 25 when any location panel shows,
                            // and 10 more when both show.
                            iWindow_Height = iWindow_Height + 50;

                            if ((bPrimaryLocation_Global_IsVisible | bPrimaryLocation_UnitedStates_IsVisible))
                            {
                                iWindow_Height = iWindow_Height + 25;

                                if ((bPrimaryLocation_Global_IsVisible & bPrimaryLocation_UnitedStates_IsVisible))
                                    iWindow_Height = iWindow_Height + 10;
                            }

                            break;
                        }
                }

                // Adds the final panel heights. With alerts, both panels visible, global at 122
                // and United States at 97: 200 + 25 + 10 + 122 + 97 = 454.
                iWindow_Height = iWindow_Height + (bPrimaryLocation_Global_IsVisible ? m_oTaskbarInfoWindow.pnlPrimaryLocation_Global.Height : 0) + (bPrimaryLocation_UnitedStates_IsVisible ? m_oTaskbarInfoWindow.pnlPrimaryLocation_UnitedStates.Height : 0);

                // The status line sits 27 above the bottom edge, so it is at Y 427 for a 454-pixel
                // window.
                m_oTaskbarInfoWindow.lblCurrentStatus.Location = new Point(1, (iWindow_Height - 27));
                m_oTaskbarInfoWindow.lblCurrentStatus.BringToFront();

                m_oTaskbarInfoWindow.Size = new Size(iWindow_Width, iWindow_Height);

                // Passes the handle and the current bounds to Program.Window_BringToFront. At this
                // point the width and position are not final, since ShowIt still resizes and
                // places the window.
                Program.Window_BringToFront(m_oTaskbarInfoWindow.Handle, m_oTaskbarInfoWindow.Location.X, m_oTaskbarInfoWindow.Location.Y, m_oTaskbarInfoWindow.Width, m_oTaskbarInfoWindow.Height);

                // Reached only when every step above succeeded.
                m_bIsActivated = true;
            }
            catch (Exception ex)
            {
                Program.HandleTheError("frmTaskbarInfo - ActivateIt", ex, false);
            }
        }

        /// <summary>
        /// Refreshes the update and connection status lines and the current-status line. It then
        /// sets the width to the widest right edge among the labels filled by ActivateIt and its
        /// own status lines, places the window beside the taskbar icon and makes it visible.
        /// </summary>
        public static void ShowIt()
        {
            if (m_oTaskbarInfoWindow == null)
                return;

            var sImage_Filename = @"EarthAlerts.app_images.";
            var sStatus = "";
            var sTemp = UPDATER.StatusMessage_LastUpdate;

            // The last-update message is cut before the first "__" and stripped of line feeds, so
            // "Updated OK__more" becomes "Updated OK".
            if ((sTemp.Contains("__")))
                sTemp = Program.SubString_Left(sTemp, sTemp.IndexOf("__"));

            sTemp = sTemp.Replace(Program.g_LF, "").Trim();

            // The checks run in this order: "updating now..." first, then "Waiting". Only other
            // messages are coloured by update quality and shown unchanged.
            if ((sTemp.Contains("updating now...")))
            {
                sImage_Filename = sImage_Filename + "Button_StartUpdate.bmp";
                sStatus = "Updating now...";
            }
            else if (sTemp.Contains("Waiting"))
            {
                sImage_Filename = sImage_Filename + "Orb_Green.png";
                sStatus = "Waiting for first update...";
            }
            else
            {
                // Fair gives yellow and Poor gives red; every other quality value gives green.
                switch (UPDATER.Status_LastUpdate)
                {
                    case Program.enumStatus_LastUpdate.Fair:
                        {
                            sImage_Filename = sImage_Filename + "Orb_Yellow.png";
                            break;
                        }

                    case Program.enumStatus_LastUpdate.Poor:
                        {
                            sImage_Filename = sImage_Filename + "Orb_Red.png";
                            break;
                        }

                    default:
                        {
                            sImage_Filename = sImage_Filename + "Orb_Green.png";
                            break;
                        }
                }

                sStatus = sTemp;
            }

            m_oTaskbarInfoWindow.pbLastUpdateStatus_Icon.Image = Program.Get_Image_FromResource(sImage_Filename);
            m_oTaskbarInfoWindow.lblLastUpdateStatus_Text.Text = (sStatus);

            sImage_Filename = @"EarthAlerts.app_images.";
            // Offline and Online are appended to this prefix, while Checking replaces the whole
            // text.
            var sOnlineStatus = @"Internet connection: ";

            switch ((UPDATER.Status_InternetConnection))
            {
                case Program.enumStatus_InternetConnection.Offline:
                    {
                        sImage_Filename = sImage_Filename + "Orb_Red.png";
                        sOnlineStatus = sOnlineStatus + "Offline";
                        break;
                    }

                case Program.enumStatus_InternetConnection.Online:
                    {
                        sImage_Filename = sImage_Filename + "Orb_Green.png";
                        sOnlineStatus = sOnlineStatus + "Online";
                        break;
                    }

                case Program.enumStatus_InternetConnection.Checking:
                    {
                        sImage_Filename = sImage_Filename + "Button_StartUpdate.bmp";
                        sOnlineStatus = "Checking your Internet connection...";
                        break;
                    }
            }

            m_oTaskbarInfoWindow.pbInternetConnectionStatus_Icon.Image = Program.Get_Image_FromResource(sImage_Filename);
            m_oTaskbarInfoWindow.lblInternetConnectionStatus_Text.Text = (sOnlineStatus);

            var iFind = 0;
            var sCurStatus = UPDATER.StatusMessage_CurrentMode;

            // Keeps only the part from "Next update:" onward, so "Idle. Next update: 5 min" shows
            // "Next update: 5 min" in grey. A message without that phrase is shown whole in
            // firebrick.
            if ((sCurStatus.Contains("Next update:")))
            {
                iFind = sCurStatus.IndexOf("Next update:");
                sCurStatus = Program.SubString_Mid(sCurStatus, iFind, (sCurStatus.Length - iFind));
            }

            if (sCurStatus.Contains("Next update:"))
            {
                m_oTaskbarInfoWindow.lblCurrentStatus.ForeColor = Color.DimGray;
            }
            else
            {
                m_oTaskbarInfoWindow.lblCurrentStatus.ForeColor = Color.Firebrick;
            }

            m_oTaskbarInfoWindow.lblCurrentStatus.Text = sCurStatus;

            // Each candidate is a right edge, X plus width, measured within the control's own
            // container. Each icon group adds the icon width to the wider of its two text lines,
            // each conditions header adds 20 between title and date, and the status line adds a
            // 10-pixel margin.
            var iLongestEdge = 350;
            var iTriggerWidth1 = m_oTaskbarInfoWindow.lblLastUpdateStatus_Text.Location.X + m_oTaskbarInfoWindow.lblLastUpdateStatus_Text.Width;
            var iTriggerWidth2 = m_oTaskbarInfoWindow.lblInternetConnectionStatus_Text.Location.X + m_oTaskbarInfoWindow.lblInternetConnectionStatus_Text.Width;
            var iTriggerWidth3_1 = m_oTaskbarInfoWindow.lblApplication_MostSignificantAlert_Location.Location.X + m_oTaskbarInfoWindow.lblApplication_MostSignificantAlert_Location.Width;
            var iTriggerWidth3_2 = m_oTaskbarInfoWindow.lblApplication_MostSignificantAlert_Name.Location.X + m_oTaskbarInfoWindow.lblApplication_MostSignificantAlert_Name.Width;
            var iTriggerWidth3 = m_oTaskbarInfoWindow.pbApplication_MostSignificantAlert_Icon.Width + (iTriggerWidth3_1 >= iTriggerWidth3_2 ? iTriggerWidth3_1 : iTriggerWidth3_2);
            var iTriggerWidth4_1 = m_oTaskbarInfoWindow.lblPrimaryLocation_Global_Name.Location.X + m_oTaskbarInfoWindow.lblPrimaryLocation_Global_Name.Width;
            var iTriggerWidth4_2 = m_oTaskbarInfoWindow.lblPrimaryLocation_Global_MostSignificantAlert_Location.Location.X + m_oTaskbarInfoWindow.lblPrimaryLocation_Global_MostSignificantAlert_Location.Width;
            var iTriggerWidth4_3 = m_oTaskbarInfoWindow.lblPrimaryLocation_Global_MostSignificantAlert_Name.Location.X + m_oTaskbarInfoWindow.lblPrimaryLocation_Global_MostSignificantAlert_Name.Width;
            var iTriggerWidth4 = m_oTaskbarInfoWindow.pbPrimaryLocation_Global_MostSignificantAlert_Icon.Width + (iTriggerWidth4_2 >= iTriggerWidth4_3 ? iTriggerWidth4_2 : iTriggerWidth4_3);
            var iTriggerWidth5_1 = m_oTaskbarInfoWindow.lblPrimaryLocation_Global_CurrentConditions_Title.Location.X + m_oTaskbarInfoWindow.lblPrimaryLocation_Global_CurrentConditions_Title.Width + 20 + m_oTaskbarInfoWindow.lblPrimaryLocation_Global_CurrentConditions_DateTime.Width;
            var iTriggerWidth5_2 = m_oTaskbarInfoWindow.lblPrimaryLocation_Global_CurrentConditions_Line1.Location.X + m_oTaskbarInfoWindow.lblPrimaryLocation_Global_CurrentConditions_Line1.Width;
            var iTriggerWidth5_3 = m_oTaskbarInfoWindow.lblPrimaryLocation_Global_CurrentConditions_Line2.Location.X + m_oTaskbarInfoWindow.lblPrimaryLocation_Global_CurrentConditions_Line2.Width;
            var iTriggerWidth5 = m_oTaskbarInfoWindow.pbPrimaryLocation_Global_CurrentConditions_Icon.Width + (iTriggerWidth5_2 >= iTriggerWidth5_3 ? iTriggerWidth5_2 : iTriggerWidth5_3);

            var iTriggerWidth6_1 = m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_Name.Location.X + m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_Name.Width;
            var iTriggerWidth6_2 = m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location.Location.X + m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Location.Width;
            var iTriggerWidth6_3 = m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name.Location.X + m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_MostSignificantAlert_Name.Width;
            var iTriggerWidth6 = m_oTaskbarInfoWindow.pbPrimaryLocation_UnitedStates_MostSignificantAlert_Icon.Width + (iTriggerWidth6_2 >= iTriggerWidth6_3 ? iTriggerWidth6_2 : iTriggerWidth6_3);
            var iTriggerWidth7_1 = m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_CurrentConditions_Title.Location.X + m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_CurrentConditions_Title.Width + 20 + m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_CurrentConditions_DateTime.Width;
            var iTriggerWidth7_2 = m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_CurrentConditions_Line1.Location.X + m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_CurrentConditions_Line1.Width;
            var iTriggerWidth7_3 = m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_CurrentConditions_Line2.Location.X + m_oTaskbarInfoWindow.lblPrimaryLocation_UnitedStates_CurrentConditions_Line2.Width;
            var iTriggerWidth7 = m_oTaskbarInfoWindow.pbPrimaryLocation_UnitedStates_CurrentConditions_Icon.Width + (iTriggerWidth7_2 >= iTriggerWidth7_3 ? iTriggerWidth7_2 : iTriggerWidth7_3);

            var iTriggerWidth8 = m_oTaskbarInfoWindow.lblCurrentStatus.Location.X + m_oTaskbarInfoWindow.lblCurrentStatus.Width + 10;

            // Each test checks whether one candidate is at least as large as all the others. The
            // largest value therefore always matches one of them, the 350 default is always
            // replaced, and ties assign the same value. For edges 200, 310 and 280 the width
            // becomes 310.
            if (iTriggerWidth1 >= iTriggerWidth2 & iTriggerWidth1 >= iTriggerWidth3 & iTriggerWidth1 >= iTriggerWidth4_1 & iTriggerWidth1 >= iTriggerWidth4 & iTriggerWidth1 >= iTriggerWidth5_1 & iTriggerWidth1 >= iTriggerWidth5 & iTriggerWidth1 >= iTriggerWidth6_1 & iTriggerWidth1 >= iTriggerWidth6 & iTriggerWidth1 >= iTriggerWidth7_1 & iTriggerWidth1 >= iTriggerWidth7 & iTriggerWidth1 >= iTriggerWidth8)
                iLongestEdge = iTriggerWidth1;

            if (iTriggerWidth2 >= iTriggerWidth1 & iTriggerWidth2 >= iTriggerWidth3 & iTriggerWidth2 >= iTriggerWidth4_1 & iTriggerWidth2 >= iTriggerWidth4 & iTriggerWidth2 >= iTriggerWidth5_1 & iTriggerWidth2 >= iTriggerWidth5 & iTriggerWidth2 >= iTriggerWidth6_1 & iTriggerWidth2 >= iTriggerWidth6 & iTriggerWidth2 >= iTriggerWidth7_1 & iTriggerWidth2 >= iTriggerWidth7 & iTriggerWidth2 >= iTriggerWidth8)
                iLongestEdge = iTriggerWidth2;

            if (iTriggerWidth3 >= iTriggerWidth1 & iTriggerWidth3 >= iTriggerWidth2 & iTriggerWidth3 >= iTriggerWidth4_1 & iTriggerWidth3 >= iTriggerWidth4 & iTriggerWidth3 >= iTriggerWidth5_1 & iTriggerWidth3 >= iTriggerWidth5 & iTriggerWidth3 >= iTriggerWidth6_1 & iTriggerWidth3 >= iTriggerWidth6 & iTriggerWidth3 >= iTriggerWidth7_1 & iTriggerWidth3 >= iTriggerWidth7 & iTriggerWidth3 >= iTriggerWidth8)
                iLongestEdge = iTriggerWidth3;

            if (iTriggerWidth4_1 >= iTriggerWidth1 & iTriggerWidth4_1 >= iTriggerWidth2 & iTriggerWidth4_1 >= iTriggerWidth3 & iTriggerWidth4_1 >= iTriggerWidth4 & iTriggerWidth4_1 >= iTriggerWidth5_1 & iTriggerWidth4_1 >= iTriggerWidth5 & iTriggerWidth4_1 >= iTriggerWidth6_1 & iTriggerWidth4_1 >= iTriggerWidth6 & iTriggerWidth4_1 >= iTriggerWidth7_1 & iTriggerWidth4_1 >= iTriggerWidth7 & iTriggerWidth4_1 >= iTriggerWidth8)
                iLongestEdge = iTriggerWidth4_1;

            if (iTriggerWidth4 >= iTriggerWidth1 & iTriggerWidth4 >= iTriggerWidth2 & iTriggerWidth4 >= iTriggerWidth3 & iTriggerWidth4 >= iTriggerWidth4_1 & iTriggerWidth4 >= iTriggerWidth5_1 & iTriggerWidth4 >= iTriggerWidth5 & iTriggerWidth4 >= iTriggerWidth6_1 & iTriggerWidth4 >= iTriggerWidth6 & iTriggerWidth4 >= iTriggerWidth7_1 & iTriggerWidth4 >= iTriggerWidth7 & iTriggerWidth4 >= iTriggerWidth8)
                iLongestEdge = iTriggerWidth4;

            if (iTriggerWidth5_1 >= iTriggerWidth1 & iTriggerWidth5_1 >= iTriggerWidth2 & iTriggerWidth5_1 >= iTriggerWidth3 & iTriggerWidth5_1 >= iTriggerWidth4_1 & iTriggerWidth5_1 >= iTriggerWidth4 & iTriggerWidth5_1 >= iTriggerWidth5 & iTriggerWidth5_1 >= iTriggerWidth6_1 & iTriggerWidth5_1 >= iTriggerWidth6 & iTriggerWidth5_1 >= iTriggerWidth7_1 & iTriggerWidth5_1 >= iTriggerWidth7 & iTriggerWidth5_1 >= iTriggerWidth8)
                iLongestEdge = iTriggerWidth5_1;

            if (iTriggerWidth5 >= iTriggerWidth1 & iTriggerWidth5 >= iTriggerWidth2 & iTriggerWidth5 >= iTriggerWidth3 & iTriggerWidth5 >= iTriggerWidth4_1 & iTriggerWidth5 >= iTriggerWidth4 & iTriggerWidth5 >= iTriggerWidth5_1 & iTriggerWidth5 >= iTriggerWidth6_1 & iTriggerWidth5 >= iTriggerWidth6 & iTriggerWidth5 >= iTriggerWidth7_1 & iTriggerWidth5 >= iTriggerWidth7 & iTriggerWidth5 >= iTriggerWidth8)
                iLongestEdge = iTriggerWidth5;

            if (iTriggerWidth6_1 >= iTriggerWidth1 & iTriggerWidth6_1 >= iTriggerWidth2 & iTriggerWidth6_1 >= iTriggerWidth3 & iTriggerWidth6_1 >= iTriggerWidth4_1 & iTriggerWidth6_1 >= iTriggerWidth4 & iTriggerWidth6_1 >= iTriggerWidth5_1 & iTriggerWidth6_1 >= iTriggerWidth5 & iTriggerWidth6_1 >= iTriggerWidth6 & iTriggerWidth6_1 >= iTriggerWidth7_1 & iTriggerWidth6_1 >= iTriggerWidth7 & iTriggerWidth6_1 >= iTriggerWidth8)
                iLongestEdge = iTriggerWidth6_1;

            if (iTriggerWidth6 >= iTriggerWidth1 & iTriggerWidth6 >= iTriggerWidth2 & iTriggerWidth6 >= iTriggerWidth3 & iTriggerWidth6 >= iTriggerWidth4_1 & iTriggerWidth6 >= iTriggerWidth4 & iTriggerWidth6 >= iTriggerWidth5_1 & iTriggerWidth6 >= iTriggerWidth5 & iTriggerWidth6 >= iTriggerWidth6_1 & iTriggerWidth6 >= iTriggerWidth7_1 & iTriggerWidth6 >= iTriggerWidth7 & iTriggerWidth6 >= iTriggerWidth8)
                iLongestEdge = iTriggerWidth6;

            if (iTriggerWidth7_1 >= iTriggerWidth1 & iTriggerWidth7_1 >= iTriggerWidth2 & iTriggerWidth7_1 >= iTriggerWidth3 & iTriggerWidth7_1 >= iTriggerWidth4_1 & iTriggerWidth7_1 >= iTriggerWidth4 & iTriggerWidth7_1 >= iTriggerWidth5_1 & iTriggerWidth7_1 >= iTriggerWidth5 & iTriggerWidth7_1 >= iTriggerWidth6_1 & iTriggerWidth7_1 >= iTriggerWidth6 & iTriggerWidth7_1 >= iTriggerWidth7 & iTriggerWidth7_1 >= iTriggerWidth8)
                iLongestEdge = iTriggerWidth7_1;

            if (iTriggerWidth7 >= iTriggerWidth1 & iTriggerWidth7 >= iTriggerWidth2 & iTriggerWidth7 >= iTriggerWidth3 & iTriggerWidth7 >= iTriggerWidth4_1 & iTriggerWidth7 >= iTriggerWidth4 & iTriggerWidth7 >= iTriggerWidth5_1 & iTriggerWidth7 >= iTriggerWidth5 & iTriggerWidth7 >= iTriggerWidth6_1 & iTriggerWidth7 >= iTriggerWidth6 & iTriggerWidth7 >= iTriggerWidth7_1 & iTriggerWidth7 >= iTriggerWidth8)
                iLongestEdge = iTriggerWidth7;

            if (iTriggerWidth8 >= iTriggerWidth1 & iTriggerWidth8 >= iTriggerWidth2 & iTriggerWidth8 >= iTriggerWidth3 & iTriggerWidth8 >= iTriggerWidth4_1 & iTriggerWidth8 >= iTriggerWidth4 & iTriggerWidth8 >= iTriggerWidth5_1 & iTriggerWidth8 >= iTriggerWidth5 & iTriggerWidth8 >= iTriggerWidth6_1 & iTriggerWidth8 >= iTriggerWidth6 & iTriggerWidth8 >= iTriggerWidth7_1 & iTriggerWidth8 >= iTriggerWidth7)
                iLongestEdge = iTriggerWidth8;

            // With an update pending the width is at least 350, and the notice sits 160 from the
            // right edge, so a 310 edge becomes 350 with the label at X 190.
            if ((Program.ApplicationUpdateAvailable))
            {
                if (iLongestEdge < 350)
                    iLongestEdge = 350;

                m_oTaskbarInfoWindow.lblApplication_UpdateAvailable.Location = new Point((iLongestEdge - 160), 0);
                m_oTaskbarInfoWindow.lblApplication_UpdateAvailable.Text = @"Update available " + Program.ApplicationUpdateVersionNumber;
                m_oTaskbarInfoWindow.lblApplication_UpdateAvailable.Visible = true;
            }
            else
            {
                m_oTaskbarInfoWindow.lblApplication_UpdateAvailable.Visible = false;
            }

            // Only the width changes here; the height stays as ActivateIt computed it.
            m_oTaskbarInfoWindow.Size = new Size(iLongestEdge, m_oTaskbarInfoWindow.Height);

            // Positioning runs after the resize because SetFormPosition uses the final width and
            // height to keep the window on screen.
            m_oTaskbarInfoWindow.SetFormPosition();
            m_oTaskbarInfoWindow.Visible = true;
            m_bIsActivated = true;
        }

        /// <summary>
        /// The flag is cleared before the null check, so IsActivated reads false even if no window
        /// exists.
        /// </summary>
        public static void HideIt()
        {
            m_bIsActivated = false;
            if (m_oTaskbarInfoWindow == null)
                return;

            m_oTaskbarInfoWindow.Visible = false;
        }

        /// <summary>
        /// Disposes the form and clears the reference, which lets a later CreateIt build a fresh
        /// window.
        /// </summary>
        public static void KillIt()
        {
            if (m_oTaskbarInfoWindow == null)
                return;

            m_oTaskbarInfoWindow.Dispose();
            m_oTaskbarInfoWindow = null;
        }

        /// <summary>
        /// Reports which screen edge the taskbar occupies, its thickness in pixels and whether it
        /// auto-hides. With an edge value outside the four handled cases, the defaults are Bottom,
        /// 0 and false.
        /// </summary>
        private void GetTaskbarInfo(out TaskbarEdge taskBarEdge, out int height, out bool bTaskbarIsAutoHidden)
        {
            APPBARDATA oAppBarData = new APPBARDATA();
            height = 0;
            taskBarEdge = TaskbarEdge.Bottom;
            bTaskbarIsAutoHidden = false;

            // ABM_GETTASKBARPOS fills uEdge and the rc rectangle of the struct passed by
            // reference.
            SHAppBarMessage((int)ABMsg.ABM_GETTASKBARPOS, ref oAppBarData);

            switch (oAppBarData.uEdge)
            {
                case (int)ABEdge.ABE_BOTTOM:
                    {
                        taskBarEdge = TaskbarEdge.Bottom;
                        // Thickness is bottom minus top for a bottom taskbar and right minus left
                        // for a side taskbar. For a top taskbar the bottom coordinate itself is
                        // used.
                        height = oAppBarData.rc.bottom - oAppBarData.rc.top;
                        break;
                    }

                case (int)ABEdge.ABE_TOP:
                    {
                        taskBarEdge = TaskbarEdge.Top;
                        height = oAppBarData.rc.bottom;
                        break;
                    }

                case (int)ABEdge.ABE_LEFT:
                    {
                        taskBarEdge = TaskbarEdge.Left;
                        height = oAppBarData.rc.right - oAppBarData.rc.left;
                        break;
                    }

                case (int)ABEdge.ABE_RIGHT:
                    {
                        taskBarEdge = TaskbarEdge.Right;
                        height = oAppBarData.rc.right - oAppBarData.rc.left;
                        break;
                    }
            }

            // A fresh struct is used for the state query, whose result comes back as the return
            // value rather than in the struct.
            oAppBarData = new APPBARDATA();

            // Both auto-hide states, with or without always-on-top, count as auto-hidden; the
            // manual and always-on-top states do not, and any other value leaves false.
            switch (SHAppBarMessage((int)ABMsg.ABM_GETSTATE, ref oAppBarData))
            {
                case (uint)ABState.ABS_ALWAYSONTOP:
                    {
                        bTaskbarIsAutoHidden = false;
                        break;
                    }

                case (uint)ABState.ABS_AUTOHIDE:
                    {
                        bTaskbarIsAutoHidden = true;
                        break;
                    }

                case (uint)ABState.ABS_AUTOHIDEANDONTOP:
                    {
                        bTaskbarIsAutoHidden = true;
                        break;
                    }

                case (uint)ABState.ABS_MANUAL:
                    {
                        bTaskbarIsAutoHidden = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Chooses the popup position from the icon position and the window's current size. It is
        /// called by ShowIt after the final resize.
        /// </summary>
        protected void SetFormPosition()
        {
            TaskbarEdge oTaskbarEdge;
            int iTaskbarHeight;
            bool bTaskbarIsAutoHidden;

            GetTaskbarInfo(out oTaskbarEdge, out iTaskbarHeight, out bTaskbarIsAutoHidden);

            int iScreen_Width = Screen.PrimaryScreen.WorkingArea.Width;
            // When the taskbar auto-hides, its thickness is taken off the working-area height, so
            // the window stays clear of the bar when it slides out.
            int iScreen_Height = Screen.PrimaryScreen.WorkingArea.Height - (bTaskbarIsAutoHidden ? iTaskbarHeight : 0);

            // If the window would not fit above the icon, the icon is near the top, so the window
            // goes below it, centred on the icon horizontally.
            if (m_iIconPosition_Y - m_oTaskbarInfoWindow.Height < 0)
            {
                m_oTaskbarInfoWindow.Location = new Point(m_iIconPosition_X - (m_oTaskbarInfoWindow.Width / 2), m_iIconPosition_Y + (m_oTaskbarInfoWindow.Height / 2));
                return;
            }

            // If the window would not fit to the left of the icon, it is moved to the right of the
            // icon.
            if (m_iIconPosition_X - m_oTaskbarInfoWindow.Width < 0)
            {
                m_oTaskbarInfoWindow.Location = new Point(m_iIconPosition_X + (m_oTaskbarInfoWindow.Height / 2), m_iIconPosition_Y - (m_oTaskbarInfoWindow.Height / 2));
                return;
            }

            // Otherwise the window sits in the bottom-right corner, 30 pixels from the right and 2
            // from the bottom. On a 1920 by 1040 working area a 350 by 454 window lands at (1540,
            // 584).
            m_oTaskbarInfoWindow.Location = new Point(iScreen_Width - m_oTaskbarInfoWindow.Width - 30, iScreen_Height - m_oTaskbarInfoWindow.Height - 2);
        }

        /// <summary>
        /// On the form's first load, the application logo is set from the embedded resources
        /// through the static instance.
        /// </summary>
        protected void TaskbarIconInfo_Load(object sender, EventArgs e)
        {
            m_oTaskbarInfoWindow.pbApplication_Icon.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Application_Main.png");
        }

        /// <summary>
        /// Sends an appbar message to the shell; ABM_GETTASKBARPOS fills the struct, and
        /// ABM_GETSTATE returns the state value.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "SHAppBarMessage")]
        private static extern uint SHAppBarMessage(int dwMessage, ref APPBARDATA pData);

        #region SHAppBarMessage

        /// <summary>
        /// Mirrors the shell's APPBARDATA in field order, so it can be marshalled by reference to
        /// SHAppBarMessage.
        /// </summary>
        private struct APPBARDATA
        {
            public int cbSize;
            public System.IntPtr hWnd;
            public int uCallbackMessage;
            public int uEdge;
            public RECT rc;
            public System.IntPtr lParam;
        }

        private struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// The numeric values match the shell's ABM_ message, ABE_ edge and ABS_ state constants
        /// compared against above.
        /// </summary>
        private enum ABMsg : int
        {
            ABM_NEW = 0x0,
            ABM_REMOVE = 0x1,
            ABM_QUERYPOS = 0x2,
            ABM_SETPOS = 0x3,
            ABM_GETSTATE = 0x4,
            ABM_GETTASKBARPOS = 0x5,
            ABM_ACTIVATE = 0x6,
            ABM_GETAUTOHIDEBAR = 0x7,
            ABM_SETAUTOHIDEBAR = 0x8,
            ABM_WINDOWPOSCHANGED = 0x9,
            ABM_SETSTATE = 0xA
        }

        private enum ABEdge : int
        {
            ABE_LEFT = 0,
            ABE_TOP = 1,
            ABE_RIGHT = 2,
            ABE_BOTTOM = 3
        }

        private enum ABState : int
        {
            ABS_MANUAL = 0,
            ABS_AUTOHIDE = 1,
            ABS_ALWAYSONTOP = 2,
            ABS_AUTOHIDEANDONTOP = 3
        }

        #endregion

        /// <summary>
        /// The edge reported by GetTaskbarInfo, independent of the shell's numbering.
        /// </summary>
        private enum TaskbarEdge : int
        {
            Bottom = 0,
            Top = 1,
            Left = 2,
            Right = 3
        }

    }
}
