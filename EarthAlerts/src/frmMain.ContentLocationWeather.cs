/*
 * Fills the main form's content area with one weather detail view for the selected Global or
 * United States location, driven by stored group and detail-position fields rather than
 * parameters. The single method resolves the location object, picks a hidden rich-text box from
 * one of two pairs, and hides shared panels for non-image views. It then resets every detail link
 * to blue and branches to alert text, current conditions with a seven-slot forecast strip, an
 * alerts map with colour legend, two text reports, radar or satellite images, or news. Text views
 * pass their string to Content_Report_Format through Invoke. Any exception goes to
 * Program.HandleTheError, and the wait cursor is restored afterward.
 */
using System;
using System.Drawing;
using System.Linq;
using System.IO.Compression;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.ServiceModel.Syndication;

namespace EarthAlerts
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Renders the detail view named by the current group's detail position.
        /// bAction_ListAllReports matters only for the Alerts view. True gathers every alert piece,
        /// ordered by severity tier and deduplicated by name. False shows only the piece that
        /// starts at the stored report header. Inputs come from the m_iCurrentPosition_* fields and
        /// the USER location lists, so callers set those first. The method touches controls
        /// directly, so under WinForms rules it belongs on the form's UI thread.
        /// </summary>
        private void Content_Location_Weather_Detail(bool bAction_ListAllReports)
        {
            // Set to true for the whole call. Its only use is the comparison in the Alerts Map
            // branch with Data_Weather_AlertsMap_ImageAvailable.
            bool _Report_Suppressed = true;
            // When the skip flag is set the method returns before the wait cursor is shown.
            // Nothing on screen changes, cursor included.
            if (m_bDoSkip_LoadDefaultScreenContent == true)
            { return; }

            // The wait cursor set here is undone by the Default assignment after the try/catch.
            // The catch handles the exception rather than rethrowing, so that reset is reached
            // after a failure as well as after success.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // These three locals are filled from the group-specific fields below. If the group
                // is neither Global nor United States they keep index 0, Unassigned and a null
                // location. Unassigned matches no case of the final view switch, so only the
                // shared reset steps run: panel hiding, the blank title and blue links.
                int _LocationIndex = 0;
                enumCurrentPosition_Location_Weather_Details _CurrentPosition = enumCurrentPosition_Location_Weather_Details.Unassigned;
                Location _GlobalOrUS = null;
                // Each group has its own selected-index field and its own detail-position field.
                // The index is applied directly to the matching USER list, so an index outside
                // that list throws and ends in the outer catch.
                switch (m_iCurrentPosition_Location_Group)
                {
                    // Global locations read the Global index, the Global detail position and an
                    // entry from USER.Locations_Global.
                    case Program.enumAlertGrouping.Locations_Global:
                        _LocationIndex = m_iCurrentPosition_Location_Global_Index;
                        _CurrentPosition = m_iCurrentPosition_Location_Global_Weather_Detail;
                        _GlobalOrUS = USER.Locations_Global[_LocationIndex];
                        break;
                    // United States locations read the matching United States fields and an entry
                    // from USER.Locations_UnitedStates. Later parts of the method also read the
                    // United States index and activity fields directly.
                    case Program.enumAlertGrouping.Locations_UnitedStates:
                        _LocationIndex = m_iCurrentPosition_Location_UnitedStates_Index;
                        _CurrentPosition = m_iCurrentPosition_Location_UnitedStates_Weather_Detail;
                        _GlobalOrUS = USER.Locations_UnitedStates[_LocationIndex];
                        break;
                }

                // Text views use one of two rich-text box pairs. Whichever member of the pair is
                // currently hidden is chosen, so the box given new geometry below is never the one
                // on screen. Views not listed here leave _ContentBox null and never read it.
                RichTextBox _ContentBox = null;
                switch (_CurrentPosition)
                {
                    // Alerts and the two text reports share rtbContent1 and rtbContent2. The
                    // choice flips each call while the visible member changes.
                    case enumCurrentPosition_Location_Weather_Details.Alerts:
                    case enumCurrentPosition_Location_Weather_Details.AreaForecastDiscussion:
                    case enumCurrentPosition_Location_Weather_Details.HazardousWeatherOutlook:
                        if (rtbContent1.Visible == false)
                        { _ContentBox = rtbContent1; }
                        else
                        { _ContentBox = rtbContent2; }
                        break;
                    // The forecast view uses its own pair, rtbContent_Weather_LocalForecast1 and
                    // 2, chosen by the same hidden-member rule.
                    case enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast:
                        if (rtbContent_Weather_LocalForecast1.Visible == false)
                        { _ContentBox = rtbContent_Weather_LocalForecast1; }
                        else
                        { _ContentBox = rtbContent_Weather_LocalForecast2; }
                        // The forecast view does not use the report pair. Both report boxes are
                        // hidden here so alert or report text from an earlier view does not stay
                        // on screen behind the conditions panels.
                        rtbContent1.Visible = false;
                        rtbContent2.Visible = false;
                        break;
                }

                // Radar, regional radar and satellite skip this reset and keep the current images,
                // panels and labels until Content_Image_Download runs. Every other view, including
                // Unassigned, hides the weather panels, the map legend, the information lines, the
                // image-type controls and the additional-info link. It also calls both image reset
                // routines, so the chosen view starts from a cleared area.
                switch (_CurrentPosition)
                {
                    case enumCurrentPosition_Location_Weather_Details.RadarLocal:
                    case enumCurrentPosition_Location_Weather_Details.RadarRegional:
                    case enumCurrentPosition_Location_Weather_Details.Satellite:
                        break;
                    default:
                        pnlContent_Weather_CurrentConditions.Visible = false;
                        pnlContent_Weather_LocalForecast.Visible = false;
                        pnlContent_Weather_ZoomLevel.Visible = false;
                        pnlContent_Weather_AlertsMapLegend.Visible = false;
                        lblContent_InformationLine1.Visible = false;
                        lblContent_InformationLine2.Visible = false;
                        lblContent_Weather_Satellite_ImageType.Visible = false;
                        linkContent_Weather_RadarSatellite_ImageType_Toggle.Visible = false;
                        linkContent_AdditionalInfo.Visible = false;
                        Content_Images_Reset();
                        Content_Images_ResetSaved();
                        break;
                }

                // The detail group box title is cleared for every view. Within this method only
                // the list-all Alerts path assigns it again.
                gbContent_Location_Weather_Details.Text = "";
                if (m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_UnitedStates)
                {
                    // For United States locations outside the Alerts view, the header icon follows
                    // the alert type on the first activity button. An empty button text leaves the
                    // icon unchanged.
                    if (_CurrentPosition != enumCurrentPosition_Location_Weather_Details.Alerts && btnContent_Activity1.Text.Length > 0)
                    {
                        // Program.g_LF characters in the button caption are replaced with spaces.
                        // This rebuilds the one-line alert type passed to
                        // UPDATER.Get_AlertIcon_Filename, whose result is loaded as an embedded
                        // resource.
                        string _LastWeatherAlertType = btnContent_Activity1.Text.Replace(Program.g_LF, " ");
                        pbContent_Icon.Image = Program.Get_Image_FromResource(UPDATER.Get_AlertIcon_Filename(_LastWeatherAlertType, false));
                    }
                }

                // Every detail link starts blue, and each view case below turns its own link
                // m_oColor_Red, so the red link marks the view now shown. The List All link is
                // reset too and turns red only on the list-all Alerts path.
                linkContent_Location_Weather_Detail_Alerts.LinkColor = Color.Blue;
                linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.LinkColor = Color.Blue;
                linkContent_Location_Weather_Detail_AreaForecastDiscussion.LinkColor = Color.Blue;
                linkContent_Location_Weather_Detail_HazardousWeatherOutlook.LinkColor = Color.Blue;
                linkContent_Location_Weather_Detail_AlertsMap.LinkColor = Color.Blue;
                linkContent_Location_Weather_Detail_RadarLocal.LinkColor = Color.Blue;
                linkContent_Location_Weather_Detail_RadarRegional.LinkColor = Color.Blue;
                linkContent_Location_Weather_Detail_Satellite.LinkColor = Color.Blue;
                linkContent_Location_Weather_Detail_News.LinkColor = Color.Blue;
                linkContent_ListAll.LinkColor = Color.Blue;

                switch (_CurrentPosition)
                {
                    // Alerts view. The report box is first placed ten pixels below the activity
                    // group box, which this case shows, and sized 695 by 515. Its location is
                    // later replaced with a stored point, while this size stays.
                    case enumCurrentPosition_Location_Weather_Details.Alerts:
                        _ContentBox.Location = new Point(5, (10 + gbContent_Activity.Top + gbContent_Activity.Height));
                        _ContentBox.Size = new Size(695, 515);
                        // Both strings stay empty when there are no alerts. The empty report is
                        // still sent to Content_Report_Format below, so the box is refreshed with
                        // nothing rather than keeping older text.
                        string _WeatherAlerts = "";
                        string _WeatherReport = "";
                        // Only a positive Data_Weather_Count builds a report. Zero or less skips
                        // to the no-activity label.
                        if (_GlobalOrUS.Data_Weather_Count > 0)
                        {
                            // List-all mode rebuilds the report by severity. It makes 23 passes,
                            // one per level in the order of the switch below. Each pass walks the
                            // whole alert text and appends only pieces whose level matches that
                            // pass. Example: a Weather_Advisory piece followed by a
                            // Tornado_Warning piece gives the tornado on pass 5 and the advisory
                            // on pass 22, so the tornado is listed first even though it came
                            // second.
                            if (bAction_ListAllReports == true)
                            {
                                // List All is marked as the current selection alongside the Alerts
                                // link set at the end of this case.
                                linkContent_ListAll.LinkColor = m_oColor_Red;
                                // Collects every alert name already appended across all 23 passes.
                                // An alert name is then written at most once, even if several
                                // pieces carry it.
                                string _AlertNames = "";
                                for (int iAlertLevel = 1; iAlertLevel <= 23; iAlertLevel++)
                                {
                                    // Each pass starts again from the full alert text, because the
                                    // inner loop below consumes its working copy.
                                    _WeatherAlerts = _GlobalOrUS.Data_Weather_Alert;
                                    for (; ; )
                                    {
                                        // _Include starts false for every piece. Only a level
                                        // match on this pass, and a name not seen before, make it
                                        // true.
                                        bool _Include = false;
                                        string _WeatherAlert = "";
                                        // Pieces are asked for from a Program.g_LF up to a '___'
                                        // separator, and '___' is appended back so the piece
                                        // matches the exact text in the working copy for the
                                        // Replace below. Text without any separator is extracted
                                        // with an empty end marker instead.
                                        if (_WeatherAlerts.Contains("___") == true)
                                        {
                                            _WeatherAlert = Program.SubString_ExtractPiece(_WeatherAlerts, Program.g_LF, "___", false) + "___";
                                        }
                                        else
                                        {
                                            _WeatherAlert = Program.SubString_ExtractPiece(_WeatherAlerts, Program.g_LF, "", false);
                                        }
                                        // The loop ends when the extract is empty or only the bare
                                        // separator. Otherwise every occurrence of the piece is
                                        // removed from the working copy, which is what moves the
                                        // loop forward. Identical repeated pieces disappear
                                        // together and are considered once per pass.
                                        if (_WeatherAlert.Length == 0 | _WeatherAlert == "___")
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            _WeatherAlerts = _WeatherAlerts.Replace(_WeatherAlert, "");
                                        }
                                        // The alert name is the text the extract returns between a
                                        // single and a double Program.g_LF. UPDATER converts that
                                        // name to an NWS alert level, which is the only thing the
                                        // pass test below compares.
                                        string _AlertName = Program.SubString_ExtractPiece(_WeatherAlert, Program.g_LF, Program.g_LF + Program.g_LF, true);
                                        Program.enumAlertLevel_NationalWeatherService _AlertLevel = UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(_AlertName);
                                        // Pass number iAlertLevel selects the one level accepted
                                        // on this pass. The case order sets the display order,
                                        // from Alert_Emergency on pass 1 to
                                        // Alert_Weather_Statement on pass 23. A level that matches
                                        // none of these 23 cases is never included in list-all
                                        // mode.
                                        switch (iAlertLevel)
                                        {
                                            case 1:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Emergency)
                                                { _Include = true; }
                                                break;
                                            case 2:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Tsunami_WarningWatch)
                                                { _Include = true; }
                                                break;
                                            case 3:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Earthquake_Warning)
                                                { _Include = true; }
                                                break;
                                            case 4:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Volcano_Warning)
                                                { _Include = true; }
                                                break;
                                            case 5:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Tornado_Warning)
                                                { _Include = true; }
                                                break;
                                            case 6:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Hurricane_Warning)
                                                { _Include = true; }
                                                break;
                                            case 7:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Tsunami_Other)
                                                { _Include = true; }
                                                break;
                                            case 8:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Earthquake_Other)
                                                { _Include = true; }
                                                break;
                                            case 9:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_TropicalStorm_Warning)
                                                { _Include = true; }
                                                break;
                                            case 10:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Flood_Warning)
                                                { _Include = true; }
                                                break;
                                            case 11:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Warning)
                                                { _Include = true; }
                                                break;
                                            case 12:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Fire_Warning)
                                                { _Include = true; }
                                                break;
                                            case 13:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Tornado_Other)
                                                { _Include = true; }
                                                break;
                                            case 14:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Hurricane_Other)
                                                { _Include = true; }
                                                break;
                                            case 15:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_TropicalStorm_Other)
                                                { _Include = true; }
                                                break;
                                            case 16:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Weather_ShortTermForecast)
                                                { _Include = true; }
                                                break;
                                            case 17:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Flood_Other)
                                                { _Include = true; }
                                                break;
                                            case 18:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Watch)
                                                { _Include = true; }
                                                break;
                                            case 19:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Severe)
                                                { _Include = true; }
                                                break;
                                            case 20:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Volcano_Other)
                                                { _Include = true; }
                                                break;
                                            case 21:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Fire_Other)
                                                { _Include = true; }
                                                break;
                                            case 22:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Advisory)
                                                { _Include = true; }
                                                break;
                                            case 23:
                                                if (_AlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Statement)
                                                { _Include = true; }
                                                break;
                                        }
                                        // The duplicate check runs after the level test. A name
                                        // already recorded is rejected even when its level
                                        // matches, and a newly accepted name is recorded at once.
                                        // Later pieces with the same name, in this pass or any
                                        // later one, are then skipped.
                                        if (_AlertNames.Contains(_AlertName) == true)
                                        {
                                            _Include = false;
                                        }
                                        else if (_Include == true)
                                        {
                                            _AlertNames = _AlertNames + _AlertName;
                                        }
                                        if (_Include == true)
                                        {
                                            // A piece beginning with two Program.g_LF characters
                                            // has its first character dropped. Each appended piece
                                            // then starts with one Program.g_LF, which follows the
                                            // Program.g_LF added after the previous piece.
                                            if (Program.SubString_Left(_WeatherAlert, 2) == Program.g_LF + Program.g_LF)
                                            {
                                                _WeatherAlert = Program.SubString_Right(_WeatherAlert, _WeatherAlert.Length - 1);
                                            }
                                            // Accepted pieces accumulate in pass order, each
                                            // followed by a Program.g_LF, so the report is grouped
                                            // by level and keeps text order within a level.
                                            _WeatherReport = _WeatherReport + _WeatherAlert + Program.g_LF;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Single-report mode shows one alert: the text from
                                // m_sCurrentPosition_Location_UnitedStates_Weather_ReportHeader up
                                // to the next '___'.
                                _WeatherAlerts = _GlobalOrUS.Data_Weather_Alert;
                                _WeatherReport =
                                    Program.SubString_ExtractPiece(_WeatherAlerts, m_sCurrentPosition_Location_UnitedStates_Weather_ReportHeader, "___", false);
                                // The same leading double Program.g_LF trim as in list-all mode
                                // applies, so both modes start the text the same way.
                                if (Program.SubString_Left(_WeatherReport, 2) == Program.g_LF + Program.g_LF)
                                {
                                    _WeatherReport = Program.SubString_Right(_WeatherReport, _WeatherReport.Length - 1);
                                }
                            }
                            // In list-all mode no activity entry is selected, passed as -1.
                            // Otherwise the stored United States activity index is selected again,
                            // so the highlighted entry matches the single report.
                            Content_Activity_SetSelected(((bAction_ListAllReports == true) ? -1 : m_iCurrentPosition_Location_UnitedStates_Weather_Activity));
                            if (bAction_ListAllReports == true)
                            {
                                // The title is the alert count padded with five leading spaces. A
                                // count of 3 gives "     3 NWS Hazard/Weather events". The count
                                // is read from USER.Locations_UnitedStates at the United States
                                // index.
                                gbContent_Location_Weather_Details.Text = (new string(' ', 5) + USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].Data_Weather_Count.ToString() + " NWS Hazard/Weather events");
                                // The list-all title is kept in
                                // m_sLocation_UnitedStates_Weather_SelectedTitle as well as on the
                                // group box.
                                m_sLocation_UnitedStates_Weather_SelectedTitle = gbContent_Location_Weather_Details.Text;
                            }
                            else
                            {
                                // For a single report, the report text is handed to
                                // Content_Activity_SetTitle together with true.
                                Content_Activity_SetTitle(_WeatherReport, true);
                            }
                            // With alerts present, the no-activity label is hidden so it does not
                            // overlap the report.
                            lblContent_NoActivity.Visible = false;
                        }
                        else
                        {
                            // With no alerts, this label text is shown instead of a report.
                            lblContent_NoActivity.Text = "No active National Weather Service statements, advisories, watches or warnings";
                            lblContent_NoActivity.Visible = true;
                        }
                        // The activity group box is shown whether or not alerts exist. The alert
                        // box was placed relative to it earlier in this case.
                        gbContent_Activity.Visible = true;
                        // Invoke runs Content_Report_Format on the form's thread with the report
                        // text, waiting for it to finish. The text is empty when no alert existed
                        // or none matched.
                        this.Invoke(new Delegate_Action_OneParam_String(this.Content_Report_Format), _WeatherReport);
                        // The final position of the alert box comes from this stored point. The
                        // 695 by 515 size set at the start of the case remains.
                        _ContentBox.Location = m_oLocation_Content_ReportsImages_Weather_Alerts;
                        linkContent_AdditionalInfo.Text = "NWS Hazard/Weather events";
                        // A link area of 200 characters spans the whole caption. The Tag holds
                        // UPDATER.URL_Info_NWS_Alerts_NamesAndColors for the link to use.
                        linkContent_AdditionalInfo.LinkArea = new LinkArea(0, 200);
                        linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_NWS_Alerts_NamesAndColors;
                        linkContent_AdditionalInfo.Visible = true;
                        linkContent_AdditionalInfo.Visible = true;
                        // News content is hidden so only the alert report and activity list remain
                        // in the content area.
                        pnlContent_News.Visible = false;
                        linkContent_Location_Weather_Detail_Alerts.LinkColor = m_oColor_Red;
                        break;

                    case enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast:
                        // Current conditions and local forecast view. The conditions data is a
                        // single '|'-separated string, unpacked below by field position.
                        string _WeatherCurrentConditions = _GlobalOrUS.Data_Weather_CurrentConditions;
                        pnlContent_Weather_CurrentConditions.Text = "Current Conditions";
                        pnlContent_Weather_CurrentConditions.ForeColor = Color.MidnightBlue;

                        lblContent_Weather_CurrentConditions_CurrentlyUnavailable.Visible = false;
                        // Every value label is blanked first, so values from a previous location
                        // never linger.
                        lblContent_Weather_CurrentConditions_StationLocation.Text = "";
                        lblContent_Weather_CurrentConditions_StationElevation.Text = "";
                        lblContent_Weather_CurrentConditions_StationUpdated.Text = "";
                        lblContent_Weather_CurrentConditions_Conditions.Text = "";
                        // The conditions font is reset to 11 point on each call, because a long
                        // conditions string below switches it to 9.75. Without this reset the
                        // smaller font would carry over to the next location.
                        lblContent_Weather_CurrentConditions_Conditions.Font = new Font("Verdana", 11, FontStyle.Bold);
                        lblContent_Weather_CurrentConditions_Temperature.Text = "";
                        lblContent_Weather_CurrentConditions_Wind.Text = "";
                        lblContent_Weather_CurrentConditions_Pressure.Text = "";
                        lblContent_Weather_CurrentConditions_Visibility.Text = "";
                        lblContent_Weather_CurrentConditions_Humidity.Text = "";
                        lblContent_Weather_CurrentConditions_DewPoint.Text = "";
                        lblContent_Weather_CurrentConditions_HeatIndex.Text = "";
                        lblContent_Weather_CurrentConditions_WindChill.Text = "";
                        lblContent_Weather_CurrentConditions_Rainfall.Text = "";
                        lblContent_Weather_CurrentConditions_SnowDepth.Text = "";
                        lblContent_Weather_CurrentConditions_UVIndex.Text = "";
                        lblContent_Weather_CurrentConditions_Pollen.Text = "";
                        lblContent_Weather_CurrentConditions_Ozone.Text = "";
                        lblContent_Weather_CurrentConditions_PM25.Text = "";

                        // Empty conditions data hides the icon and every field header. The
                        // unavailable notice appears only when
                        // USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions is true;
                        // this check reads that United States setting whichever group is active.
                        // With the setting false, the panel stays blank with no notice.
                        if (_WeatherCurrentConditions.Length == 0)
                        {
                            pbContent_Weather_CurrentConditions_Icon.Visible = false;
                            lblContent_Weather_CurrentConditions_StationLocation_Header.Visible = false;
                            lblContent_Weather_CurrentConditions_Wind_Header.Visible = false;
                            lblContent_Weather_CurrentConditions_Pressure_Header.Visible = false;
                            lblContent_Weather_CurrentConditions_Visibility_Header.Visible = false;
                            lblContent_Weather_CurrentConditions_Humidity_Header.Visible = false;
                            lblContent_Weather_CurrentConditions_DewPoint_Header.Visible = false;
                            lblContent_Weather_CurrentConditions_HeatIndex_Header.Visible = false;
                            lblContent_Weather_CurrentConditions_WindChill_Header.Visible = false;
                            lblContent_Weather_CurrentConditions_Rainfall_Header.Visible = false;
                            lblContent_Weather_CurrentConditions_SnowDepth_Header.Visible = false;
                            lblContent_Weather_CurrentConditions_UVIndex_Header.Visible = false;
                            lblContent_Weather_CurrentConditions_Pollen_Header.Visible = false;
                            lblContent_Weather_CurrentConditions_Ozone_Header.Visible = false;
                            lblContent_Weather_CurrentConditions_PM25_Header.Visible = false;
                            if (USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions == true)
                            {
                                lblContent_Weather_CurrentConditions_CurrentlyUnavailable.Visible = true;
                            }
                        }
                        else
                        {
                            //Station Status|Station Location|Station Elevation|Last Updated|Icon|Weather|Temperature|Wind|Pressure|Visibility|Humidity|Dew Point|Heat Index|Wind Chill|Rainfall|Snow Depth|UV Index|Pollen|Ozone|PM25|
                            try
                            {
                                // Splitting on '|' gives one entry per field in the layout listed
                                // above, plus an empty trailing entry when the string ends with
                                // '|'. Fields are read by fixed position up to index 19. A string
                                // with fewer than 20 fields throws IndexOutOfRangeException, and
                                // the catch below hides the whole block.
                                string[] _WeatherCurrentConditionDetails = _WeatherCurrentConditions.Split('|');

                                //Station Status
                                lblContent_Weather_CurrentConditions_StationStatus.Text = "";
                                // This inner try keeps a failure on the status field from
                                // abandoning the remaining fields.
                                try
                                {
                                    // ESTIMATED is tested before OFFLINE, so a value containing
                                    // both shows the estimated message. Any other status leaves
                                    // the status line empty.
                                    if (_WeatherCurrentConditionDetails[0].Contains("ESTIMATED"))                                                                //ESTIMATED
                                    {
                                        lblContent_Weather_CurrentConditions_StationStatus.Text = "These are estimated conditions. There are no weather stations nearby.";
                                    }
                                    else if (_WeatherCurrentConditionDetails[0].Contains("OFFLINE"))                                                            //OFFLINE
                                    {
                                        lblContent_Weather_CurrentConditions_StationStatus.Text = "This weather station is currently offline.";
                                    }
                                }
                                catch { lblContent_Weather_CurrentConditions_StationStatus.Text = ""; }

                                //Station Location
                                if (_WeatherCurrentConditionDetails[1].Length > 0)                                                                   //Station Location
                                {
                                    // Each field below follows one pattern. A non-empty value is
                                    // shown in RoyalBlue, an empty one becomes a "Not Available"
                                    // or "Not available" text in LightGray, and the label is then
                                    // made visible.
                                    lblContent_Weather_CurrentConditions_StationLocation.Text = _WeatherCurrentConditionDetails[1];
                                    lblContent_Weather_CurrentConditions_StationLocation.ForeColor = Color.RoyalBlue;
                                }
                                else
                                {
                                    lblContent_Weather_CurrentConditions_StationLocation.Text = "Station Location: Not Available";
                                    lblContent_Weather_CurrentConditions_StationLocation.ForeColor = Color.LightGray;
                                }
                                // Only some fields have their own header label. Elevation, update
                                // time, conditions and temperature have none, so only their value
                                // label's visibility is set.
                                lblContent_Weather_CurrentConditions_StationLocation_Header.Visible = true;
                                lblContent_Weather_CurrentConditions_StationLocation.Visible = true;
                                //Station Elevation
                                if (_WeatherCurrentConditionDetails[2].Length > 0)                                                                   //Station Elevation
                                {
                                    // Elevation and update time get a caption prefix on both the
                                    // value and the fallback, so the line reads the same whether
                                    // or not data exists.
                                    lblContent_Weather_CurrentConditions_StationElevation.Text = "Elevation: " + _WeatherCurrentConditionDetails[2];
                                    lblContent_Weather_CurrentConditions_StationElevation.ForeColor = Color.RoyalBlue;
                                }
                                else
                                {
                                    lblContent_Weather_CurrentConditions_StationElevation.Text = "Elevation: Not Available";
                                    lblContent_Weather_CurrentConditions_StationElevation.ForeColor = Color.LightGray;
                                }
                                lblContent_Weather_CurrentConditions_StationElevation.Visible = true;
                                //Station Updated
                                if (_WeatherCurrentConditionDetails[3].Length > 0)                                                                   //Station Updated
                                {
                                    lblContent_Weather_CurrentConditions_StationUpdated.Text = "Updated: " + _WeatherCurrentConditionDetails[3];
                                    lblContent_Weather_CurrentConditions_StationUpdated.ForeColor = Color.RoyalBlue;
                                }
                                else
                                {
                                    lblContent_Weather_CurrentConditions_StationUpdated.Text = "Updated: Not Available";
                                    lblContent_Weather_CurrentConditions_StationUpdated.ForeColor = Color.LightGray;
                                }
                                lblContent_Weather_CurrentConditions_StationUpdated.Visible = true;
                                //Icon
                                if (_WeatherCurrentConditionDetails[4].Length == 0)                                                                   //Default icon
                                {
                                    // An empty icon field falls back to Unknown.jpg, so a resource
                                    // lookup is still attempted.
                                    _WeatherCurrentConditionDetails[4] = "Unknown.jpg";
                                }
                                // The field holds a bare file name that becomes an embedded
                                // resource name. For example, "Cloudy.jpg" becomes
                                // "EarthAlerts.app_images.Cloudy.jpg".
                                string _WeatherCurrentConditionDetailsIconImage = "EarthAlerts.app_images." + _WeatherCurrentConditionDetails[4];       //Icon
                                pbContent_Weather_CurrentConditions_Icon.Image = Program.Get_Image_FromResource(_WeatherCurrentConditionDetailsIconImage);
                                // The picture box is shown only when
                                // Program.Get_Image_FromResource returns an image. A name with no
                                // matching resource hides the icon instead of showing an empty
                                // frame.
                                pbContent_Weather_CurrentConditions_Icon.Visible = (pbContent_Weather_CurrentConditions_Icon.Image != null);
                                //Weather Conditions
                                if (_WeatherCurrentConditionDetails[5].Length > 0)                                                                   //Weather Conditions
                                {
                                    lblContent_Weather_CurrentConditions_Conditions.Text = _WeatherCurrentConditionDetails[5];
                                    lblContent_Weather_CurrentConditions_Conditions.ForeColor = Color.RoyalBlue;
                                }
                                else
                                {
                                    lblContent_Weather_CurrentConditions_Conditions.Text = "Conditions Not Available";
                                    lblContent_Weather_CurrentConditions_Conditions.ForeColor = Color.LightGray;
                                }
                                // Text longer than 17 characters switches from 11 to 9.75 point
                                // Verdana. The 24-character "Conditions Not Available" fallback is
                                // one such case. Shorter text keeps the 11-point font set at the
                                // start of this case.
                                if (lblContent_Weather_CurrentConditions_Conditions.Text.Length > 17)
                                {
                                    lblContent_Weather_CurrentConditions_Conditions.Font = new Font("Verdana", (float)9.75, FontStyle.Bold);
                                }
                                lblContent_Weather_CurrentConditions_Conditions.Visible = true;
                                //Temperature
                                if (_WeatherCurrentConditionDetails[6].Length > 0)                                                                   //Temperature
                                {
                                    lblContent_Weather_CurrentConditions_Temperature.Text = _WeatherCurrentConditionDetails[6];
                                    lblContent_Weather_CurrentConditions_Temperature.ForeColor = Color.RoyalBlue;
                                }
                                else
                                {
                                    // Numeric fields from temperature onward use the lowercase
                                    // "Not available" fallback. Temperature has no header label,
                                    // while the fields after it show theirs.
                                    lblContent_Weather_CurrentConditions_Temperature.Text = "Not available";
                                    lblContent_Weather_CurrentConditions_Temperature.ForeColor = Color.LightGray;
                                }
                                lblContent_Weather_CurrentConditions_Temperature.Visible = true;
                                //Wind
                                if (_WeatherCurrentConditionDetails[7].Length > 0)                                                                   //Wind
                                {
                                    lblContent_Weather_CurrentConditions_Wind.Text = _WeatherCurrentConditionDetails[7];
                                    lblContent_Weather_CurrentConditions_Wind.ForeColor = Color.RoyalBlue;
                                }
                                else
                                {
                                    lblContent_Weather_CurrentConditions_Wind.Text = "Not available";
                                    lblContent_Weather_CurrentConditions_Wind.ForeColor = Color.LightGray;
                                }
                                lblContent_Weather_CurrentConditions_Wind_Header.Visible = true;
                                lblContent_Weather_CurrentConditions_Wind.Visible = true;
                                //Pressure
                                if (_WeatherCurrentConditionDetails[8].Length > 0)                                                                   //Pressure
                                {
                                    lblContent_Weather_CurrentConditions_Pressure.Text = _WeatherCurrentConditionDetails[8];
                                    lblContent_Weather_CurrentConditions_Pressure.ForeColor = Color.RoyalBlue;
                                }
                                else
                                {
                                    lblContent_Weather_CurrentConditions_Pressure.Text = "Not available";
                                    lblContent_Weather_CurrentConditions_Pressure.ForeColor = Color.LightGray;
                                }
                                lblContent_Weather_CurrentConditions_Pressure_Header.Visible = true;
                                lblContent_Weather_CurrentConditions_Pressure.Visible = true;
                                //Visibility
                                if (_WeatherCurrentConditionDetails[9].Length > 0)                                                                   //Visibility
                                {
                                    lblContent_Weather_CurrentConditions_Visibility.Text = _WeatherCurrentConditionDetails[9];
                                    lblContent_Weather_CurrentConditions_Visibility.ForeColor = Color.RoyalBlue;
                                }
                                else
                                {
                                    lblContent_Weather_CurrentConditions_Visibility.Text = "Not available";
                                    lblContent_Weather_CurrentConditions_Visibility.ForeColor = Color.LightGray;
                                }
                                lblContent_Weather_CurrentConditions_Visibility_Header.Visible = true;
                                lblContent_Weather_CurrentConditions_Visibility.Visible = true;
                                //Humidity
                                if (_WeatherCurrentConditionDetails[10].Length > 0)                                                                  //Humidity
                                {
                                    lblContent_Weather_CurrentConditions_Humidity.Text = _WeatherCurrentConditionDetails[10];
                                    lblContent_Weather_CurrentConditions_Humidity.ForeColor = Color.RoyalBlue;
                                }
                                else
                                {
                                    lblContent_Weather_CurrentConditions_Humidity.Text = "Not available";
                                    lblContent_Weather_CurrentConditions_Humidity.ForeColor = Color.LightGray;
                                }
                                lblContent_Weather_CurrentConditions_Humidity_Header.Visible = true;
                                lblContent_Weather_CurrentConditions_Humidity.Visible = true;
                                //Dew Point
                                if (_WeatherCurrentConditionDetails[11].Length > 0)                                                                  //Dew Point
                                {
                                    lblContent_Weather_CurrentConditions_DewPoint.Text = _WeatherCurrentConditionDetails[11];
                                    lblContent_Weather_CurrentConditions_DewPoint.ForeColor = Color.RoyalBlue;
                                }
                                else
                                {
                                    lblContent_Weather_CurrentConditions_DewPoint.Text = "Not available";
                                    lblContent_Weather_CurrentConditions_DewPoint.ForeColor = Color.LightGray;
                                }
                                lblContent_Weather_CurrentConditions_DewPoint_Header.Visible = true;
                                lblContent_Weather_CurrentConditions_DewPoint.Visible = true;
                                //Heat Index
                                if (_WeatherCurrentConditionDetails[12].Length > 0)                                                                  //Heat Index
                                {
                                    lblContent_Weather_CurrentConditions_HeatIndex.Text = _WeatherCurrentConditionDetails[12];
                                    lblContent_Weather_CurrentConditions_HeatIndex.ForeColor = Color.RoyalBlue;
                                }
                                else
                                {
                                    lblContent_Weather_CurrentConditions_HeatIndex.Text = "Not available";
                                    lblContent_Weather_CurrentConditions_HeatIndex.ForeColor = Color.LightGray;
                                }
                                lblContent_Weather_CurrentConditions_HeatIndex_Header.Visible = true;
                                lblContent_Weather_CurrentConditions_HeatIndex.Visible = true;
                                //Wind Chill
                                if (_WeatherCurrentConditionDetails[13].Length > 0)                                                                  //Wind Chill
                                {
                                    lblContent_Weather_CurrentConditions_WindChill.Text = _WeatherCurrentConditionDetails[13];
                                    lblContent_Weather_CurrentConditions_WindChill.ForeColor = Color.RoyalBlue;
                                }
                                else
                                {
                                    lblContent_Weather_CurrentConditions_WindChill.Text = "Not available";
                                    lblContent_Weather_CurrentConditions_WindChill.ForeColor = Color.LightGray;
                                }
                                lblContent_Weather_CurrentConditions_WindChill_Header.Visible = true;
                                lblContent_Weather_CurrentConditions_WindChill.Visible = true;
                                //Rainfall
                                if (_WeatherCurrentConditionDetails[14].Length > 0)                                                                  //Rainfall
                                {
                                    lblContent_Weather_CurrentConditions_Rainfall.Text = _WeatherCurrentConditionDetails[14];
                                    lblContent_Weather_CurrentConditions_Rainfall.ForeColor = Color.RoyalBlue;
                                }
                                else
                                {
                                    lblContent_Weather_CurrentConditions_Rainfall.Text = "Not available";
                                    lblContent_Weather_CurrentConditions_Rainfall.ForeColor = Color.LightGray;
                                }
                                lblContent_Weather_CurrentConditions_Rainfall_Header.Visible = true;
                                lblContent_Weather_CurrentConditions_Rainfall.Visible = true;
                                //Snow Depth
                                if (_WeatherCurrentConditionDetails[15].Length > 0)                                                                  //Snow Depth
                                {
                                    lblContent_Weather_CurrentConditions_SnowDepth.Text = _WeatherCurrentConditionDetails[15];
                                    lblContent_Weather_CurrentConditions_SnowDepth.ForeColor = Color.RoyalBlue;
                                }
                                else
                                {
                                    lblContent_Weather_CurrentConditions_SnowDepth.Text = "Not available";
                                    lblContent_Weather_CurrentConditions_SnowDepth.ForeColor = Color.LightGray;
                                }
                                lblContent_Weather_CurrentConditions_SnowDepth_Header.Visible = true;
                                lblContent_Weather_CurrentConditions_SnowDepth.Visible = true;
                                //UV Index
                                if (_WeatherCurrentConditionDetails[16].Length > 0)                                                                  //UV Index
                                {
                                    lblContent_Weather_CurrentConditions_UVIndex.Text = _WeatherCurrentConditionDetails[16];
                                    lblContent_Weather_CurrentConditions_UVIndex.ForeColor = Color.RoyalBlue;
                                }
                                else
                                {
                                    lblContent_Weather_CurrentConditions_UVIndex.Text = "Not available";
                                    lblContent_Weather_CurrentConditions_UVIndex.ForeColor = Color.LightGray;
                                }
                                lblContent_Weather_CurrentConditions_UVIndex_Header.Visible = true;
                                lblContent_Weather_CurrentConditions_UVIndex.Visible = true;
                                //Pollen
                                if (_WeatherCurrentConditionDetails[17].Length > 0)                                                                  //Pollen
                                {
                                    lblContent_Weather_CurrentConditions_Pollen.Text = _WeatherCurrentConditionDetails[17];
                                    lblContent_Weather_CurrentConditions_Pollen.ForeColor = Color.RoyalBlue;
                                }
                                else
                                {
                                    lblContent_Weather_CurrentConditions_Pollen.Text = "Not available";
                                    lblContent_Weather_CurrentConditions_Pollen.ForeColor = Color.LightGray;
                                }
                                lblContent_Weather_CurrentConditions_Pollen_Header.Visible = true;
                                lblContent_Weather_CurrentConditions_Pollen.Visible = true;
                                //Air Quality Index
                                if (_WeatherCurrentConditionDetails[18].Length == 0 & _WeatherCurrentConditionDetails[19].Length == 0)                //Air Quality Index
                                {
                                    //Show Air Quality
                                    lblContent_Weather_CurrentConditions_Ozone_Header.Text = "Air Quality";
                                    // When both the ozone field (18) and the PM25 field (19) are
                                    // empty, the ozone label pair becomes a single "Air Quality"
                                    // row reading "Not available", and the PM25 pair is hidden.
                                    lblContent_Weather_CurrentConditions_Ozone.Text = "Not available";
                                    lblContent_Weather_CurrentConditions_Ozone.ForeColor = Color.LightGray;
                                    lblContent_Weather_CurrentConditions_Ozone_Header.Visible = true;
                                    lblContent_Weather_CurrentConditions_Ozone.Visible = true;
                                    lblContent_Weather_CurrentConditions_PM25_Header.Visible = false;
                                    lblContent_Weather_CurrentConditions_PM25.Visible = false;
                                }
                                else
                                {
                                    //Show Ozone and PM25
                                    lblContent_Weather_CurrentConditions_Ozone_Header.Text = "Ozone";
                                    // With either value present, the header goes back to "Ozone"
                                    // and both pairs are shown. Each gets its own fallback, so a
                                    // missing ozone value next to a present PM25 value still shows
                                    // "Not available" in LightGray.
                                    if (_WeatherCurrentConditionDetails[18].Length > 0)                                                                      //Ozone
                                    {
                                        lblContent_Weather_CurrentConditions_Ozone.Text = _WeatherCurrentConditionDetails[18];
                                        lblContent_Weather_CurrentConditions_Ozone.ForeColor = Color.RoyalBlue;
                                    }
                                    else
                                    {
                                        lblContent_Weather_CurrentConditions_Ozone.Text = "Not available";
                                        lblContent_Weather_CurrentConditions_Ozone.ForeColor = Color.LightGray;
                                    }
                                    lblContent_Weather_CurrentConditions_Ozone_Header.Visible = true;
                                    lblContent_Weather_CurrentConditions_Ozone.Visible = true;
                                    //PM25
                                    if (_WeatherCurrentConditionDetails[19].Length > 0)                                                                      //PM25
                                    {
                                        lblContent_Weather_CurrentConditions_PM25.Text = _WeatherCurrentConditionDetails[19];
                                        lblContent_Weather_CurrentConditions_PM25.ForeColor = Color.RoyalBlue;
                                    }
                                    else
                                    {
                                        lblContent_Weather_CurrentConditions_PM25.Text = "Not available";
                                        lblContent_Weather_CurrentConditions_PM25.ForeColor = Color.LightGray;
                                    }
                                    lblContent_Weather_CurrentConditions_PM25_Header.Visible = true;
                                    lblContent_Weather_CurrentConditions_PM25.Visible = true;
                                }
                            }
                            catch
                            {
                                // Any exception while reading fields lands here, such as an index
                                // past the end of a short split. Headers and the icon are hidden,
                                // every value label is blanked and the unavailable notice is
                                // shown, so text from a partly processed string does not remain.
                                pbContent_Weather_CurrentConditions_Icon.Visible = false;
                                lblContent_Weather_CurrentConditions_StationLocation_Header.Visible = false;
                                lblContent_Weather_CurrentConditions_Wind_Header.Visible = false;
                                lblContent_Weather_CurrentConditions_Pressure_Header.Visible = false;
                                lblContent_Weather_CurrentConditions_Visibility_Header.Visible = false;
                                lblContent_Weather_CurrentConditions_Humidity_Header.Visible = false;
                                lblContent_Weather_CurrentConditions_DewPoint_Header.Visible = false;
                                lblContent_Weather_CurrentConditions_HeatIndex_Header.Visible = false;
                                lblContent_Weather_CurrentConditions_WindChill_Header.Visible = false;
                                lblContent_Weather_CurrentConditions_Rainfall_Header.Visible = false;
                                lblContent_Weather_CurrentConditions_SnowDepth_Header.Visible = false;
                                lblContent_Weather_CurrentConditions_UVIndex_Header.Visible = false;
                                lblContent_Weather_CurrentConditions_Pollen_Header.Visible = false;
                                lblContent_Weather_CurrentConditions_Ozone_Header.Visible = false;
                                lblContent_Weather_CurrentConditions_PM25_Header.Visible = false;
                                lblContent_Weather_CurrentConditions_StationLocation.Text = "";
                                lblContent_Weather_CurrentConditions_StationElevation.Text = "";
                                lblContent_Weather_CurrentConditions_StationUpdated.Text = "";
                                lblContent_Weather_CurrentConditions_Conditions.Text = "";
                                lblContent_Weather_CurrentConditions_Temperature.Text = "";
                                lblContent_Weather_CurrentConditions_Wind.Text = "";
                                lblContent_Weather_CurrentConditions_Pressure.Text = "";
                                lblContent_Weather_CurrentConditions_Visibility.Text = "";
                                lblContent_Weather_CurrentConditions_Humidity.Text = "";
                                lblContent_Weather_CurrentConditions_DewPoint.Text = "";
                                lblContent_Weather_CurrentConditions_HeatIndex.Text = "";
                                lblContent_Weather_CurrentConditions_WindChill.Text = "";
                                lblContent_Weather_CurrentConditions_Rainfall.Text = "";
                                lblContent_Weather_CurrentConditions_SnowDepth.Text = "";
                                lblContent_Weather_CurrentConditions_UVIndex.Text = "";
                                lblContent_Weather_CurrentConditions_Pollen.Text = "";
                                lblContent_Weather_CurrentConditions_Ozone.Text = "";
                                lblContent_Weather_CurrentConditions_PM25.Text = "";
                                lblContent_Weather_CurrentConditions_CurrentlyUnavailable.Visible = true;
                            }
                        }

                        // Forecast strip. All seven day slots (day name, icon, short forecast and
                        // high/low) are hidden first, so slots beyond the number of days parsed
                        // below stay hidden.
                        string _WeatherForecast = _GlobalOrUS.Data_Weather_Forecast;
                        lblContent_Weather_LocalForecast_Summary_CurrentlyUnavailable.Visible = false;
                        lblContent_Weather_LocalForecast_Day1.Visible = false;
                        pbContent_Weather_LocalForecast_Icon1.Visible = false;
                        lblContent_Weather_LocalForecast_ForecastBite1.Visible = false;
                        lblContent_Weather_LocalForecast_HighLowTemp1.Visible = false;
                        lblContent_Weather_LocalForecast_Day2.Visible = false;
                        pbContent_Weather_LocalForecast_Icon2.Visible = false;
                        lblContent_Weather_LocalForecast_ForecastBite2.Visible = false;
                        lblContent_Weather_LocalForecast_HighLowTemp2.Visible = false;
                        lblContent_Weather_LocalForecast_Day3.Visible = false;
                        pbContent_Weather_LocalForecast_Icon3.Visible = false;
                        lblContent_Weather_LocalForecast_ForecastBite3.Visible = false;
                        lblContent_Weather_LocalForecast_HighLowTemp3.Visible = false;
                        lblContent_Weather_LocalForecast_Day4.Visible = false;
                        pbContent_Weather_LocalForecast_Icon4.Visible = false;
                        lblContent_Weather_LocalForecast_ForecastBite4.Visible = false;
                        lblContent_Weather_LocalForecast_HighLowTemp4.Visible = false;
                        lblContent_Weather_LocalForecast_Day5.Visible = false;
                        pbContent_Weather_LocalForecast_Icon5.Visible = false;
                        lblContent_Weather_LocalForecast_ForecastBite5.Visible = false;
                        lblContent_Weather_LocalForecast_HighLowTemp5.Visible = false;
                        lblContent_Weather_LocalForecast_Day6.Visible = false;
                        pbContent_Weather_LocalForecast_Icon6.Visible = false;
                        lblContent_Weather_LocalForecast_ForecastBite6.Visible = false;
                        lblContent_Weather_LocalForecast_HighLowTemp6.Visible = false;
                        lblContent_Weather_LocalForecast_Day7.Visible = false;
                        pbContent_Weather_LocalForecast_Icon7.Visible = false;
                        lblContent_Weather_LocalForecast_ForecastBite7.Visible = false;
                        lblContent_Weather_LocalForecast_HighLowTemp7.Visible = false;

                        // The unavailable notice is used when the forecast panel is enabled and
                        // the text is empty or contains CURRENTLY UNAVAILABLE in any letter case.
                        // At this point Enabled still holds the value from an earlier call,
                        // because this case assigns it further down. Any other combination,
                        // including a disabled panel with empty text, goes on to parse the summary
                        // strings.
                        if (pnlContent_Weather_LocalForecast.Enabled && (_WeatherForecast.ToUpper().Contains("CURRENTLY UNAVAILABLE") | _WeatherForecast.Length == 0))
                        {
                            lblContent_Weather_LocalForecast_Summary_CurrentlyUnavailable.Visible = true;
                        }
                        else
                        {
                            int iIndex_Read = 0;
                            int iIndex_Search = 0;
                            int iNumberOfDays = 0;
                            string sAppImagePath = "EarthAlerts.app_images.";
                            // The four summary strings are parallel lists with '|' after each
                            // entry, one entry per day. They are consumed in step below, so each
                            // list needs at least as many entries as the day list for the slots to
                            // line up.
                            string _WeatherForecast_Summary_Days = _GlobalOrUS.Data_Weather_Forecast_Summary_Days;
                            string _WeatherForecast_Summary_IconFilenames = _GlobalOrUS.Data_Weather_Forecast_Summary_IconFilenames;
                            string _WeatherForecast_Summary_ForecastBites = _GlobalOrUS.Data_Weather_Forecast_Summary_ForecastBites;
                            string _WeatherForecast_Summary_HighLowTemps = _GlobalOrUS.Data_Weather_Forecast_Summary_HighLowTemps;
                            string _Day = "";
                            string _IconFilename = "";
                            string _ForecastBite = "";
                            string _HighLowTemp = "";

                            iIndex_Search = 0;
                            // The first pass counts days by counting '|' in the day list, up to 7,
                            // with each search starting just past the previous pipe. Example:
                            // "Tonight|Saturday|Sat Night|" has pipes at 7, 16 and 26. Three
                            // searches succeed, the fourth returns -1, and iNumberOfDays is 3.
                            for (iIndex_Read = 1; iIndex_Read <= 7; iIndex_Read++)
                            {
                                iIndex_Search = _WeatherForecast_Summary_Days.IndexOf("|", iIndex_Search);
                                if (iIndex_Search == -1) { break; }
                                iIndex_Search = iIndex_Search + 1;
                                iNumberOfDays = iNumberOfDays + 1;
                            }

                            // The second pass fills slots 1 to 7 but only takes entries for the
                            // days counted. Slots past that count were hidden above and are left
                            // untouched.
                            iIndex_Read = 1;
                            iIndex_Search = 0;
                            for (iIndex_Read = 1; iIndex_Read <= 7; iIndex_Read++)
                            {
                                if (iIndex_Read <= iNumberOfDays)
                                {
                                    // Each list has its front entry taken off. The text before the
                                    // first '|' is the value, and the list is cut to what follows
                                    // that pipe. Example: "Tonight|Saturday|" gives "Tonight" with
                                    // the pipe at 7, then Mid from 8 for 17 - 8 = 9 characters
                                    // leaves "Saturday|".
                                    iIndex_Search = _WeatherForecast_Summary_Days.IndexOf("|");
                                    _Day = Program.SubString_Left(_WeatherForecast_Summary_Days, iIndex_Search);
                                    iIndex_Search = iIndex_Search + 1;
                                    _WeatherForecast_Summary_Days = Program.SubString_Mid(_WeatherForecast_Summary_Days, iIndex_Search, _WeatherForecast_Summary_Days.Length - iIndex_Search);

                                    iIndex_Search = _WeatherForecast_Summary_IconFilenames.IndexOf("|");
                                    // Only icon entries get the resource prefix, so they resolve
                                    // to embedded images the same way as the conditions icon.
                                    _IconFilename = sAppImagePath + Program.SubString_Left(_WeatherForecast_Summary_IconFilenames, iIndex_Search);
                                    iIndex_Search = iIndex_Search + 1;
                                    _WeatherForecast_Summary_IconFilenames = Program.SubString_Mid(_WeatherForecast_Summary_IconFilenames, iIndex_Search, _WeatherForecast_Summary_IconFilenames.Length - iIndex_Search);

                                    iIndex_Search = _WeatherForecast_Summary_ForecastBites.IndexOf("|");
                                    _ForecastBite = Program.SubString_Left(_WeatherForecast_Summary_ForecastBites, iIndex_Search);
                                    iIndex_Search = iIndex_Search + 1;
                                    _WeatherForecast_Summary_ForecastBites = Program.SubString_Mid(_WeatherForecast_Summary_ForecastBites, iIndex_Search, _WeatherForecast_Summary_ForecastBites.Length - iIndex_Search);

                                    iIndex_Search = _WeatherForecast_Summary_HighLowTemps.IndexOf("|");
                                    _HighLowTemp = Program.SubString_Left(_WeatherForecast_Summary_HighLowTemps, iIndex_Search);
                                    iIndex_Search = iIndex_Search + 1;
                                    _WeatherForecast_Summary_HighLowTemps = Program.SubString_Mid(_WeatherForecast_Summary_HighLowTemps, iIndex_Search, _WeatherForecast_Summary_HighLowTemps.Length - iIndex_Search);

                                    // Slot n receives the n-th entry. All seven cases apply the
                                    // same rules, described here for slot 1.
                                    switch (iIndex_Read)
                                    {
                                        case 1:
                                            //day
                                            lblContent_Weather_LocalForecast_Day1.Text = _Day;
                                            // A day entry equal to "Holiday" is shown green, and
                                            // anything else black. Colour is set on every call, so
                                            // a green day never carries over to a later forecast.
                                            if (_Day == "Holiday") { lblContent_Weather_LocalForecast_Day1.ForeColor = Color.Green; }
                                            else { lblContent_Weather_LocalForecast_Day1.ForeColor = Color.Black; }
                                            // Day names of 10 or more characters drop to 8 point,
                                            // and shorter ones use 9. "Sat Night" (9 characters)
                                            // stays at 9 point, while "Wednesday Night" (15) drops
                                            // to 8.
                                            if (lblContent_Weather_LocalForecast_Day1.Text.Length >= 10)
                                            {
                                                lblContent_Weather_LocalForecast_Day1.Font = new Font("Verdana", 8, FontStyle.Bold);
                                            }
                                            else
                                            {
                                                lblContent_Weather_LocalForecast_Day1.Font = new Font("Verdana", 9, FontStyle.Bold);
                                            }
                                            lblContent_Weather_LocalForecast_Day1.Visible = true;
                                            //icon
                                            pbContent_Weather_LocalForecast_Icon1.Image = Program.Get_Image_FromResource(_IconFilename);
                                            // As with the conditions icon, the slot's picture
                                            // shows only when the resource lookup returned an
                                            // image.
                                            pbContent_Weather_LocalForecast_Icon1.Visible = (pbContent_Weather_LocalForecast_Icon1.Image != null);
                                            //forecast
                                            lblContent_Weather_LocalForecast_ForecastBite1.Text = _ForecastBite;
                                            lblContent_Weather_LocalForecast_ForecastBite1.Visible = true;
                                            //high/low temp  
                                            if (_HighLowTemp.IndexOf("High") >= 0) { lblContent_Weather_LocalForecast_HighLowTemp1.ForeColor = Color.Red; }
                                            else { lblContent_Weather_LocalForecast_HighLowTemp1.ForeColor = Color.Blue; }
                                            // An entry containing "High" is shown red, matched by
                                            // a case-sensitive IndexOf, and anything else is blue.
                                            // The colour is assigned before the text.
                                            lblContent_Weather_LocalForecast_HighLowTemp1.Text = _HighLowTemp;
                                            lblContent_Weather_LocalForecast_HighLowTemp1.Visible = true;
                                            break;
                                        case 2:
                                            //day
                                            lblContent_Weather_LocalForecast_Day2.Text = _Day;
                                            if (_Day == "Holiday") { lblContent_Weather_LocalForecast_Day2.ForeColor = Color.Green; }
                                            else { lblContent_Weather_LocalForecast_Day2.ForeColor = Color.Black; }
                                            if (lblContent_Weather_LocalForecast_Day2.Text.Length >= 10)
                                            {
                                                lblContent_Weather_LocalForecast_Day2.Font = new Font("Verdana", 8, FontStyle.Bold);
                                            }
                                            else
                                            {
                                                lblContent_Weather_LocalForecast_Day2.Font = new Font("Verdana", 9, FontStyle.Bold);
                                            }
                                            lblContent_Weather_LocalForecast_Day2.Visible = true;
                                            //icon
                                            pbContent_Weather_LocalForecast_Icon2.Image = Program.Get_Image_FromResource(_IconFilename);
                                            pbContent_Weather_LocalForecast_Icon2.Visible = (pbContent_Weather_LocalForecast_Icon2.Image != null);
                                            //forecast
                                            lblContent_Weather_LocalForecast_ForecastBite2.Text = _ForecastBite;
                                            lblContent_Weather_LocalForecast_ForecastBite2.Visible = true;
                                            //high/low temp  
                                            if (_HighLowTemp.IndexOf("High") >= 0) { lblContent_Weather_LocalForecast_HighLowTemp2.ForeColor = Color.Red; }
                                            else { lblContent_Weather_LocalForecast_HighLowTemp2.ForeColor = Color.Blue; }
                                            lblContent_Weather_LocalForecast_HighLowTemp2.Text = _HighLowTemp;
                                            lblContent_Weather_LocalForecast_HighLowTemp2.Visible = true;
                                            break;
                                        case 3:
                                            //day
                                            lblContent_Weather_LocalForecast_Day3.Text = _Day;
                                            if (_Day == "Holiday") { lblContent_Weather_LocalForecast_Day3.ForeColor = Color.Green; }
                                            else { lblContent_Weather_LocalForecast_Day3.ForeColor = Color.Black; }
                                            if (lblContent_Weather_LocalForecast_Day3.Text.Length >= 10)
                                            {
                                                lblContent_Weather_LocalForecast_Day3.Font = new Font("Verdana", 8, FontStyle.Bold);
                                            }
                                            else
                                            {
                                                lblContent_Weather_LocalForecast_Day3.Font = new Font("Verdana", 9, FontStyle.Bold);
                                            }
                                            lblContent_Weather_LocalForecast_Day3.Visible = true;
                                            //icon
                                            pbContent_Weather_LocalForecast_Icon3.Image = Program.Get_Image_FromResource(_IconFilename);
                                            pbContent_Weather_LocalForecast_Icon3.Visible = (pbContent_Weather_LocalForecast_Icon3.Image != null);
                                            //forecast
                                            lblContent_Weather_LocalForecast_ForecastBite3.Text = _ForecastBite;
                                            lblContent_Weather_LocalForecast_ForecastBite3.Visible = true;
                                            //high/low temp  
                                            if (_HighLowTemp.IndexOf("High") >= 0) { lblContent_Weather_LocalForecast_HighLowTemp3.ForeColor = Color.Red; }
                                            else { lblContent_Weather_LocalForecast_HighLowTemp3.ForeColor = Color.Blue; }
                                            lblContent_Weather_LocalForecast_HighLowTemp3.Text = _HighLowTemp;
                                            lblContent_Weather_LocalForecast_HighLowTemp3.Visible = true;
                                            break;
                                        case 4:
                                            //day
                                            lblContent_Weather_LocalForecast_Day4.Text = _Day;
                                            if (_Day == "Holiday") { lblContent_Weather_LocalForecast_Day4.ForeColor = Color.Green; }
                                            else { lblContent_Weather_LocalForecast_Day4.ForeColor = Color.Black; }
                                            if (lblContent_Weather_LocalForecast_Day4.Text.Length >= 10)
                                            {
                                                lblContent_Weather_LocalForecast_Day4.Font = new Font("Verdana", 8, FontStyle.Bold);
                                            }
                                            else
                                            {
                                                lblContent_Weather_LocalForecast_Day4.Font = new Font("Verdana", 9, FontStyle.Bold);
                                            }
                                            lblContent_Weather_LocalForecast_Day4.Visible = true;
                                            //icon
                                            pbContent_Weather_LocalForecast_Icon4.Image = Program.Get_Image_FromResource(_IconFilename);
                                            pbContent_Weather_LocalForecast_Icon4.Visible = (pbContent_Weather_LocalForecast_Icon4.Image != null);
                                            //forecast
                                            lblContent_Weather_LocalForecast_ForecastBite4.Text = _ForecastBite;
                                            lblContent_Weather_LocalForecast_ForecastBite4.Visible = true;
                                            //high/low temp  
                                            if (_HighLowTemp.IndexOf("High") >= 0) { lblContent_Weather_LocalForecast_HighLowTemp4.ForeColor = Color.Red; }
                                            else { lblContent_Weather_LocalForecast_HighLowTemp4.ForeColor = Color.Blue; }
                                            lblContent_Weather_LocalForecast_HighLowTemp4.Text = _HighLowTemp;
                                            lblContent_Weather_LocalForecast_HighLowTemp4.Visible = true;
                                            break;
                                        case 5:
                                            //day
                                            lblContent_Weather_LocalForecast_Day5.Text = _Day;
                                            if (_Day == "Holiday") { lblContent_Weather_LocalForecast_Day5.ForeColor = Color.Green; }
                                            else { lblContent_Weather_LocalForecast_Day5.ForeColor = Color.Black; }
                                            if (lblContent_Weather_LocalForecast_Day5.Text.Length >= 10)
                                            {
                                                lblContent_Weather_LocalForecast_Day5.Font = new Font("Verdana", 8, FontStyle.Bold);
                                            }
                                            else
                                            {
                                                lblContent_Weather_LocalForecast_Day5.Font = new Font("Verdana", 9, FontStyle.Bold);
                                            }
                                            lblContent_Weather_LocalForecast_Day5.Visible = true;
                                            //icon
                                            pbContent_Weather_LocalForecast_Icon5.Image = Program.Get_Image_FromResource(_IconFilename);
                                            pbContent_Weather_LocalForecast_Icon5.Visible = (pbContent_Weather_LocalForecast_Icon5.Image != null);
                                            //forecast
                                            lblContent_Weather_LocalForecast_ForecastBite5.Text = _ForecastBite;
                                            lblContent_Weather_LocalForecast_ForecastBite5.Visible = true;
                                            //high/low temp  
                                            if (_HighLowTemp.IndexOf("High") >= 0) { lblContent_Weather_LocalForecast_HighLowTemp5.ForeColor = Color.Red; }
                                            else { lblContent_Weather_LocalForecast_HighLowTemp5.ForeColor = Color.Blue; }
                                            lblContent_Weather_LocalForecast_HighLowTemp5.Text = _HighLowTemp;
                                            lblContent_Weather_LocalForecast_HighLowTemp5.Visible = true;
                                            break;
                                        case 6:
                                            //day
                                            lblContent_Weather_LocalForecast_Day6.Text = _Day;
                                            if (_Day == "Holiday") { lblContent_Weather_LocalForecast_Day6.ForeColor = Color.Green; }
                                            else { lblContent_Weather_LocalForecast_Day6.ForeColor = Color.Black; }
                                            if (lblContent_Weather_LocalForecast_Day6.Text.Length >= 10)
                                            {
                                                lblContent_Weather_LocalForecast_Day6.Font = new Font("Verdana", 8, FontStyle.Bold);
                                            }
                                            else
                                            {
                                                lblContent_Weather_LocalForecast_Day6.Font = new Font("Verdana", 9, FontStyle.Bold);
                                            }
                                            lblContent_Weather_LocalForecast_Day6.Visible = true;
                                            //icon
                                            pbContent_Weather_LocalForecast_Icon6.Image = Program.Get_Image_FromResource(_IconFilename);
                                            pbContent_Weather_LocalForecast_Icon6.Visible = (pbContent_Weather_LocalForecast_Icon6.Image != null);
                                            //forecast
                                            lblContent_Weather_LocalForecast_ForecastBite6.Text = _ForecastBite;
                                            lblContent_Weather_LocalForecast_ForecastBite6.Visible = true;
                                            //high/low temp  
                                            if (_HighLowTemp.IndexOf("High") >= 0) { lblContent_Weather_LocalForecast_HighLowTemp6.ForeColor = Color.Red; }
                                            else { lblContent_Weather_LocalForecast_HighLowTemp6.ForeColor = Color.Blue; }
                                            lblContent_Weather_LocalForecast_HighLowTemp6.Text = _HighLowTemp;
                                            lblContent_Weather_LocalForecast_HighLowTemp6.Visible = true;
                                            break;
                                        case 7:
                                            //day
                                            lblContent_Weather_LocalForecast_Day7.Text = _Day;
                                            if (_Day == "Holiday") { lblContent_Weather_LocalForecast_Day7.ForeColor = Color.Green; }
                                            else { lblContent_Weather_LocalForecast_Day7.ForeColor = Color.Black; }
                                            if (lblContent_Weather_LocalForecast_Day7.Text.Length >= 10)
                                            {
                                                lblContent_Weather_LocalForecast_Day7.Font = new Font("Verdana", 8, FontStyle.Bold);
                                            }
                                            else
                                            {
                                                lblContent_Weather_LocalForecast_Day7.Font = new Font("Verdana", 9, FontStyle.Bold);
                                            }
                                            lblContent_Weather_LocalForecast_Day7.Visible = true;
                                            //icon
                                            pbContent_Weather_LocalForecast_Icon7.Image = Program.Get_Image_FromResource(_IconFilename);
                                            pbContent_Weather_LocalForecast_Icon7.Visible = (pbContent_Weather_LocalForecast_Icon7.Image != null);
                                            //forecast
                                            lblContent_Weather_LocalForecast_ForecastBite7.Text = _ForecastBite;
                                            lblContent_Weather_LocalForecast_ForecastBite7.Visible = true;
                                            //high/low temp  
                                            if (_HighLowTemp.IndexOf("High") >= 0) { lblContent_Weather_LocalForecast_HighLowTemp7.ForeColor = Color.Red; }
                                            else { lblContent_Weather_LocalForecast_HighLowTemp7.ForeColor = Color.Blue; }
                                            lblContent_Weather_LocalForecast_HighLowTemp7.Text = _HighLowTemp;
                                            lblContent_Weather_LocalForecast_HighLowTemp7.Visible = true;
                                            break;
                                    }
                                }
                            }
                        }

                        // The full forecast text, separate from the four summary lists, goes to
                        // Content_Report_Format through Invoke, as with the alert text.
                        this.Invoke(new Delegate_Action_OneParam_String(this.Content_Report_Format), _WeatherForecast);

                        // The conditions panel's Enabled flag follows the USER retrieval setting
                        // for the active group.
                        switch (m_iCurrentPosition_Location_Group)
                        {
                            case Program.enumAlertGrouping.Locations_Global:
                                pnlContent_Weather_CurrentConditions.Enabled = USER.Retrieve_Locations_Global_Weather_CurrentConditions;
                                break;
                            case Program.enumAlertGrouping.Locations_UnitedStates:
                                pnlContent_Weather_CurrentConditions.Enabled = USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions;
                                break;
                        }

                        gbContent_Activity.Visible = false;
                        // The conditions panel sits 5 pixels below the detail group box. The
                        // forecast panel, placed further down, is measured from this position, so
                        // this must come first.
                        pnlContent_Weather_CurrentConditions.Location = new Point(5, 5 + gbContent_Location_Weather_Details.Top + gbContent_Location_Weather_Details.Height);
                        pnlContent_Weather_CurrentConditions.Visible = true;

                        // Both forecast text boxes get one fixed position and size, so whichever
                        // member of the pair is chosen appears in the same place.
                        rtbContent_Weather_LocalForecast1.Location = new Point(8, 175);
                        rtbContent_Weather_LocalForecast1.Size = new Size(680, 200);
                        rtbContent_Weather_LocalForecast2.Location = rtbContent_Weather_LocalForecast1.Location;
                        rtbContent_Weather_LocalForecast2.Size = rtbContent_Weather_LocalForecast1.Size;
                        // The forecast panel's Enabled flag for the active group is assigned here,
                        // after the unavailable check above has already read it. The next call
                        // sees this value.
                        switch (m_iCurrentPosition_Location_Group)
                        {
                            case Program.enumAlertGrouping.Locations_Global:
                                pnlContent_Weather_LocalForecast.Enabled = USER.Retrieve_Locations_Global_Weather_LocalForecast;
                                break;
                            case Program.enumAlertGrouping.Locations_UnitedStates:
                                pnlContent_Weather_LocalForecast.Enabled = USER.Retrieve_Locations_UnitedStates_Weather_LocalForecast;
                                break;
                        }
                        // The forecast panel sits 3 pixels below the conditions panel's bottom
                        // edge.
                        pnlContent_Weather_LocalForecast.Location = new Point(5, 3 + pnlContent_Weather_CurrentConditions.Top + pnlContent_Weather_CurrentConditions.Height);
                        pnlContent_Weather_LocalForecast.Visible = true;

                        gbContent_Activity.Visible = false;
                        pnlContent_News.Visible = false;
                        // The combined conditions and forecast link is marked as the current view.
                        linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast.LinkColor = m_oColor_Red;
                        break;

                    case enumCurrentPosition_Location_Weather_Details.AlertsMap:
                        // Locals for the Alerts Map view. In the legend loop, iLength holds the
                        // position of the first '#' and iPoundSign that of the first '|'.
                        // iPipeSign is first a search position and then the slot counter from 1 to
                        // 19.
                        int iLength = 0;
                        int iPoundSign = 0;
                        int iPipeSign = 0;
                        int iLegendItem = 0;
                        string sLegend = null;
                        string sLegendItem = null;
                        string sAlertName = null;
                        string sAlertColor = null;
                        Label lblContent_Weather_AlertsMap_AlertName = null;
                        Label lblContent_Weather_AlertsMap_AlertColor = null;

                        // The first information line shows the location's weather office. All 19
                        // legend slot pairs and the no-alerts label are hidden, so only the
                        // entries parsed below reappear.
                        lblContent_InformationLine1.Text = _GlobalOrUS.WeatherOfficeLocation;
                        lblContent_Weather_AlertsMap_AlertName1.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor1.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName2.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor2.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName3.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor3.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName4.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor4.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName5.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor5.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName6.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor6.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName7.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor7.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName8.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor8.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName9.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor9.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName10.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor10.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName11.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor11.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName12.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor12.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName13.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor13.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName14.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor14.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName15.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor15.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName16.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor16.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName17.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor17.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName17.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor17.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName18.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor18.Visible = false;
                        lblContent_Weather_AlertsMap_AlertName19.Visible = false;
                        lblContent_Weather_AlertsMap_AlertColor19.Visible = false;
                        lblContent_Weather_AlertsMap_NoAlerts.Visible = false;
                        // The office line sits on the left above the map. The legend header sits
                        // on the right at x 387, the same x used for the legend panel below.
                        lblContent_InformationLine1.Location = new Point(5, 80);
                        lblContent_InformationLine2.Location = new Point(387, 80);

                        // Without an available map, the else branch shows the placeholder
                        // stretched to 354 by 354 and a red unavailable message on the second
                        // line.
                        if (_GlobalOrUS.Data_Weather_AlertsMap_ImageAvailable == true)
                        {
                            if (_GlobalOrUS.Data_Weather_AlertsMap_ImageAvailable == _Report_Suppressed)
                            {
                                Image _AlertsMapImage = _GlobalOrUS.Data_Weather_AlertsMap_Image;
                                // Even with the flag set, a null image falls back to the same
                                // stretched placeholder. A real map uses AutoSize, so the picture
                                // box takes the image's own dimensions and the width read later
                                // follows it.
                                if (_AlertsMapImage == null || _GlobalOrUS.Data_Weather_AlertsMap_ImageAvailable == false)
                                {
                                    _AlertsMapImage = Program.Get_Image_FromResource("EarthAlerts.app_images.Application_Content_ImageUnavailable.png");
                                    pbContent_Primary.Size = new Size(354, 354);
                                    pbContent_Primary.SizeMode = PictureBoxSizeMode.StretchImage;
                                }
                                else
                                {
                                    pbContent_Primary.SizeMode = PictureBoxSizeMode.AutoSize;
                                }
                                pbContent_Primary.Image = _AlertsMapImage;
                                // The legend string holds a header entry ending in '|', then a
                                // count, a ':' and that many name#colour entries separated by '|'.
                                // Example: "Header|2:Tornado Warning##FF0000|Flood
                                // Watch##00FF00|". An empty legend shows a red unavailable message
                                // instead.
                                sLegend = _GlobalOrUS.Data_Weather_AlertsMap_ImageLegend;
                                if (sLegend.Length == 0)
                                {
                                    lblContent_InformationLine2.ForeColor = m_oColor_Red;
                                    lblContent_InformationLine2.Text = "Alerts Map legend currently unavailable";
                                }
                                else
                                {
                                    // The header entry is shown on the second information line, in
                                    // Firebrick when it contains "Unknown" and MediumBlue
                                    // otherwise.
                                    iPipeSign = sLegend.IndexOf("|");
                                    sLegendItem = Program.SubString_Left(sLegend, iPipeSign);
                                    if (sLegendItem.Contains("Unknown") == true)
                                    {
                                        lblContent_InformationLine2.ForeColor = Color.Firebrick;
                                    }
                                    else
                                    {
                                        lblContent_InformationLine2.ForeColor = Color.MediumBlue;
                                    }
                                    lblContent_InformationLine2.Text = sLegendItem;
                                    lblContent_InformationLine2.Visible = true;
                                    // The header is removed with its pipe through Replace, which
                                    // also removes any later identical occurrence. Whatever
                                    // remains is the count and the entries.
                                    sLegend = sLegend.Replace(sLegendItem + "|", "");
                                    // Nothing after the header means no active alerts, so the
                                    // no-alerts label is shown and no slots are filled.
                                    if (sLegend.Length == 0)
                                    {
                                        lblContent_Weather_AlertsMap_NoAlerts.Visible = true;
                                    }
                                    else
                                    {
                                        // The text before the first ':' is parsed with int.Parse
                                        // as the entry count. A non-numeric prefix throws
                                        // FormatException, which ends the whole method in the
                                        // outer catch.
                                        iPipeSign = sLegend.IndexOf(":");
                                        iLegendItem = int.Parse(Program.SubString_Left(sLegend, iPipeSign));
                                        iPipeSign = iPipeSign + 1;
                                        // Counts above 19 are capped because only 19 slot pairs
                                        // exist. A legend with 25 entries shows the first 19.
                                        if (iLegendItem > 19)
                                        {
                                            iLegendItem = 19;
                                        }
                                        // The count and its ':' are cut from the front. In
                                        // "2:Tornado..." the ':' is at 1, so iPipeSign becomes 2
                                        // and two characters are dropped.
                                        sLegend = Program.SubString_Right(sLegend, sLegend.Length - iPipeSign);

                                        iPipeSign = 1;
                                        // Each round peels one entry off the front. Example:
                                        // "Flood Watch##00FF00|..." has '#' at 11 and '|' at 19.
                                        // The name is "Flood Watch", and the colour slice from 11
                                        // of length 8 is "##00FF00".
                                        for (iPipeSign = 1; iPipeSign <= iLegendItem; iPipeSign++)
                                        {
                                            iLength = sLegend.IndexOf("#");
                                            iPoundSign = sLegend.IndexOf("|");
                                            // The last entry may lack a trailing '|', so the
                                            // string's end serves as its boundary.
                                            if (iPoundSign == -1) { iPoundSign = sLegend.Length; }
                                            sAlertName = Program.SubString_Left(sLegend, iLength);
                                            sAlertColor = Program.SubString_Mid(sLegend, iLength, (iPoundSign - iLength));
                                            // A "##" colour loses one '#' and keeps a leading '#'.
                                            // A single-'#' colour has every '#' removed.
                                            if (sAlertColor.StartsWith("##") == true)
                                            {
                                                sAlertColor = Program.SubString_Right(sAlertColor, sAlertColor.Length - 1);
                                            }
                                            else
                                            {
                                                sAlertColor = sAlertColor.Replace("#", "");
                                            }
                                            // In both colour forms, name + '#' + colour + '|' has
                                            // the entry's original length, 20 in the Flood Watch
                                            // example, and exactly that much is cut from the
                                            // front.
                                            sLegend = Program.SubString_Right(sLegend, sLegend.Length - (sAlertName + "#" + sAlertColor + "|").Length);

                                            // The slot counter picks the matching name and colour
                                            // label pair. The cap of 19 keeps the counter within
                                            // these cases, so the two labels are always assigned
                                            // before use.
                                            switch (iPipeSign)
                                            {
                                                case 1:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName1;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor1;
                                                    break;
                                                case 2:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName2;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor2;
                                                    break;
                                                case 3:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName3;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor3;
                                                    break;
                                                case 4:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName4;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor4;
                                                    break;
                                                case 5:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName5;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor5;
                                                    break;
                                                case 6:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName6;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor6;
                                                    break;
                                                case 7:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName7;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor7;
                                                    break;
                                                case 8:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName8;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor8;
                                                    break;
                                                case 9:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName9;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor9;
                                                    break;
                                                case 10:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName10;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor10;
                                                    break;
                                                case 11:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName11;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor11;
                                                    break;
                                                case 12:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName12;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor12;
                                                    break;
                                                case 13:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName13;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor13;
                                                    break;
                                                case 14:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName14;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor14;
                                                    break;
                                                case 15:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName15;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor15;
                                                    break;
                                                case 16:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName16;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor16;
                                                    break;
                                                case 17:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName17;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor17;
                                                    break;
                                                case 18:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName18;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor18;
                                                    break;
                                                case 19:
                                                    lblContent_Weather_AlertsMap_AlertName = lblContent_Weather_AlertsMap_AlertName19;
                                                    lblContent_Weather_AlertsMap_AlertColor = lblContent_Weather_AlertsMap_AlertColor19;
                                                    break;
                                            }
                                            lblContent_Weather_AlertsMap_AlertName.Text = sAlertName;
                                            lblContent_Weather_AlertsMap_AlertName.Visible = true;
                                            try
                                            {
                                                // ColorTranslator.FromHtml converts the colour text.
                                                // Text it cannot parse throws, and the swatch falls
                                                // back to white while the name stays visible.
                                                lblContent_Weather_AlertsMap_AlertColor.BackColor = System.Drawing.ColorTranslator.FromHtml(sAlertColor);
                                            }
                                            catch { lblContent_Weather_AlertsMap_AlertColor.BackColor = Color.White; }
                                            lblContent_Weather_AlertsMap_AlertColor.Visible = true;
                                        }
                                    }
                                }
                                // The legend panel sits 20 pixels below the header line at the
                                // same x. The header text and position are already set at this
                                // point.
                                pnlContent_Weather_AlertsMapLegend.Location = new Point(387, 20 + lblContent_InformationLine2.Top + lblContent_InformationLine2.Height);
                                pnlContent_Weather_AlertsMapLegend.Visible = true;
                            }
                        }
                        else
                        {
                            pbContent_Primary.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Application_Content_ImageUnavailable.png");
                            pbContent_Primary.Size = new Size(354, 354);
                            pbContent_Primary.SizeMode = PictureBoxSizeMode.StretchImage;
                            lblContent_InformationLine2.ForeColor = m_oColor_Red;
                            lblContent_InformationLine2.Text = "Alerts Map legend currently unavailable";
                        }

                        // Shared layout for both map outcomes. The report boxes and activity group
                        // box are hidden so only the map, its two information lines and the legend
                        // are shown.
                        gbContent_Activity.Visible = false;
                        rtbContent1.Visible = false;
                        rtbContent2.Visible = false;
                        lblContent_InformationLine1.Size = new Size(pbContent_Primary.Width, 23);
                        lblContent_InformationLine1.Visible = true;
                        lblContent_InformationLine2.Size = new Size(pnlContent_Weather_AlertsMapLegend.Width, 23);
                        lblContent_InformationLine2.Visible = true;
                        // The map sits 20 pixels below the office line, matching the gap between
                        // the legend header and the legend panel.
                        pbContent_Primary.Location = new Point(5, 20 + lblContent_InformationLine1.Top + lblContent_InformationLine1.Height);
                        pbContent_Primary.Visible = true;

                        // The same NWS link shown in the Alerts view is offered beneath the map.
                        linkContent_AdditionalInfo.Text = "NWS Hazard/Weather events";
                        linkContent_AdditionalInfo.LinkArea = new LinkArea(0, 200);
                        linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_NWS_Alerts_NamesAndColors;
                        linkContent_AdditionalInfo.Visible = true;
                        linkContent_AdditionalInfo.Visible = true;

                        gbContent_Activity.Visible = false;
                        pnlContent_News.Visible = false;
                        linkContent_Location_Weather_Detail_AlertsMap.LinkColor = m_oColor_Red;
                        break;

                    case enumCurrentPosition_Location_Weather_Details.AreaForecastDiscussion:
                        // The area forecast discussion shows a single report text in the chosen
                        // box, ten pixels below the detail group box. At 695 by 598 it is taller
                        // than the Alerts box, because the activity group box is hidden here.
                        _ContentBox.Location = new Point(5, (10 + gbContent_Location_Weather_Details.Top + gbContent_Location_Weather_Details.Height));
                        _ContentBox.Size = new Size(695, 598);
                        _WeatherReport = _GlobalOrUS.Data_Weather_Forecast_AreaForecastDiscussion;
                        this.Invoke(new Delegate_Action_OneParam_String(this.Content_Report_Format), _WeatherReport);

                        gbContent_Activity.Visible = false;
                        pnlContent_News.Visible = false;
                        linkContent_Location_Weather_Detail_AreaForecastDiscussion.LinkColor = m_oColor_Red;
                        break;

                    // The hazardous weather outlook uses the same layout as the area forecast
                    // discussion, with the outlook text instead.
                    case enumCurrentPosition_Location_Weather_Details.HazardousWeatherOutlook:
                        _ContentBox.Location = new Point(5, (10 + gbContent_Location_Weather_Details.Top + gbContent_Location_Weather_Details.Height));
                        _ContentBox.Size = new Size(695, 598);
                        _WeatherReport = _GlobalOrUS.Data_Weather_Forecast_HazardousWeatherOutlook;
                        this.Invoke(new Delegate_Action_OneParam_String(this.Content_Report_Format), _WeatherReport);

                        gbContent_Activity.Visible = false;
                        pnlContent_News.Visible = false;
                        linkContent_Location_Weather_Detail_HazardousWeatherOutlook.LinkColor = m_oColor_Red;
                        break;

                    case enumCurrentPosition_Location_Weather_Details.RadarLocal:
                    case enumCurrentPosition_Location_Weather_Details.RadarRegional:
                    case enumCurrentPosition_Location_Weather_Details.Satellite:
                        // Image views pass an empty string to Content_Image_Download for all three
                        // kinds. Only the highlighted link differs by view, and the earlier reset
                        // left their panels untouched for that call.
                        Content_Image_Download("");
                        switch (_CurrentPosition)
                        {
                            case enumCurrentPosition_Location_Weather_Details.RadarLocal:
                                linkContent_Location_Weather_Detail_RadarLocal.LinkColor = m_oColor_Red;
                                break;
                            case enumCurrentPosition_Location_Weather_Details.RadarRegional:
                                linkContent_Location_Weather_Detail_RadarRegional.LinkColor = m_oColor_Red;
                                break;
                            case enumCurrentPosition_Location_Weather_Details.Satellite:
                                linkContent_Location_Weather_Detail_Satellite.LinkColor = m_oColor_Red;
                                break;
                        }
                        break;

                    case enumCurrentPosition_Location_Weather_Details.News:
                        // News hides the activity group box and hands the content area to
                        // Content_News.
                        gbContent_Activity.Visible = false;
                        Content_News();
                        linkContent_Location_Weather_Detail_News.LinkColor = m_oColor_Red;
                        break;
                }

            }
            catch (Exception ex)
            {
                // Any exception in the view code is passed to Program.HandleTheError with this
                // method's name. Examples are a bad list index, a short conditions string or a
                // non-numeric legend count. The third argument is true only when m_bIsTaskbarMode
                // is false. Controls changed before the failure keep their new state.
                Program.HandleTheError("frmMain - Content_Location_Weather_Details", ex, (m_bIsTaskbarMode == false));
            }

            // Reached after success and after a handled error alike, this restores the cursor
            // changed at the start. It is skipped only by the early return, which never changed
            // the cursor.
            this.Cursor = Cursors.Default;
        }
    }// public partial class frmMain : Form
}// namespace EarthAlerts
