/*
 * Responds to mouse and value events on the main form's content area and settings controls.
 * Hovering over the content icon or primary image builds a tooltip and a hand cursor from the
 * current screen position fields and the alert data held in USER. Clicking then either reloads the
 * content, cycles a tropical image URL and downloads the new image, or opens an enlarged copy of
 * the primary image. The icon's Tag carries the hover result over to the click handler, so a hover
 * has to happen before a click on the icon. Settings handlers store the new value and call
 * Main_Settings_Save, and m_bDoSkip_EventHandlerCode lets two of them skip that work.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using static EarthAlerts.Program;

namespace EarthAlerts
{
    public partial class frmMain : Form
    {

        // +---------------------------------------------------------------------+
        // | Control event procedures                                            |
        // +---------------------------------------------------------------------+

        private void pbContent_MouseEnter(Object sender, EventArgs e)
        {
            // Triggered by the mouse hovering over the Content control.

            try
            {
                // Closes the expanded activity list before any tooltip work, so moving onto the
                // content area always collapses it. Because it goes through Invoke, the call
                // completes on the UI thread before the rest of this handler runs.
                Invoke(new Delegate_Action(Content_Activity_HideExpandedList));

                // On the Settings and About screens the icon carries no alert, so the hint is
                // cleared and the normal cursor is kept.
                switch (m_iCurrentPosition_Main)
                {
                    case enumCurrentPosition_Main.Settings:
                    // Both cases share one block, so Settings and About behave the same. Unlike
                    // the default branch, this branch leaves the icon's Tag unchanged.
                    case enumCurrentPosition_Main.About:
                    {
                        Cursor = Cursors.Default;
                        // An empty string removes any tooltip left on the icon from an alert
                        // screen that was shown earlier.
                        oToolTip.SetToolTip(pbContent_Icon, "");
                        break;
                    }

                    default:
                    {
                        // One handler serves both pbContent_Icon and pbContent_Primary. The name
                        // test uses Contains, not equality, and any other sender only gets a
                        // tooltip when the primary image is loaded.
                        if (((PictureBox)sender).Name.Contains("pbContent_Icon"))
                        {
                            // v_TooltipMessage starts as "No active alerts", which is not empty. A
                            // screen that finds no alert therefore still gets a hand cursor and a
                            // Tag, and a click reloads the content. Only the Fire and Location
                            // Weather branches blank the message and turn clicking off.
                            var v_AlertMessage = "";
                            var v_Heading = gbContent.Text.Trim();
                            var v_TooltipMessage = "No active alerts";
                            // The default title is built from the activity button's caption, with
                            // each line feed changed to a space. A caption split over two lines
                            // therefore reads as one line after "Alert - ".
                            var v_TooltipTitleDefault = "Alert - " + btnContent_Activity1.Text.Replace(g_LF, " ");

                            switch (m_iCurrentPosition_Main)
                            {
                                case enumCurrentPosition_Main.Global:
                                {
                                    switch (m_iCurrentPosition_Screen_Global)
                                    {
                                        case enumCurrentPosition_Screen_Global.Earthquake:
                                        {
                                            // Only levels other than None and Info count as an
                                            // alert. An Info-level earthquake keeps the "No active
                                            // alerts" message.
                                            if (USER.Data_Global_Earthquake_AlertLevel != enumAlertLevel_Earthquake.None && USER.Data_Global_Earthquake_AlertLevel != enumAlertLevel_Earthquake.Info)
                                            {
                                                // Passing -1 with the Overview_Global grouping asks
                                                // for the overall global alert text, not for one
                                                // location's alert.
                                                v_AlertMessage = UPDATER.Get_AlertInfo_Earthquake(-1, enumAlertGrouping.Overview_Global);
                                                // The returned text is treated as a title followed
                                                // by "|" and details, and only the part before the
                                                // first "|" is kept. For example, "Strong
                                                // quake|details" becomes "Alert - Strong quake".
                                                v_TooltipMessage = "Alert - " + SubString_Left(v_AlertMessage, v_AlertMessage.IndexOf("|")).Replace(g_LF, " ");
                                            }

                                            break;
                                        }
                                        case enumCurrentPosition_Screen_Global.Tsunami:
                                        {
                                            // For tsunamis any nonzero level counts as an alert.
                                            // Earthquakes, by contrast, exclude both None and
                                            // Info.
                                            if (USER.Data_Global_Tsunami_AlertLevel != 0)
                                            {
                                                v_TooltipMessage = v_TooltipTitleDefault;
                                            }

                                            break;
                                        }
                                        case enumCurrentPosition_Screen_Global.Volcano:
                                        {
                                            // Only the new-activity level of the global volcano
                                            // alert changes the tooltip. Every other level leaves
                                            // the default message.
                                            if (USER.Data_Global_Volcano_AlertLevel == enumAlertLevel_Volcano_Global.Alert_NewActivity)
                                            {
                                                v_TooltipMessage = v_TooltipTitleDefault;
                                            }

                                            break;
                                        }
                                        case enumCurrentPosition_Screen_Global.TropicalCyclone:
                                        {
                                            // Any positive cyclone count uses the activity
                                            // button's title as the tooltip.
                                            if (USER.Data_Global_Tropical_Cyclone_Count > 0)
                                            {
                                                v_TooltipMessage = v_TooltipTitleDefault;
                                            }

                                            break;
                                        }
                                    }

                                    break;
                                }

                                case enumCurrentPosition_Main.UnitedStates:
                                {
                                    switch (m_iCurrentPosition_Screen_UnitedStates)
                                    {
                                        case enumCurrentPosition_Screen_UnitedStates.SevereWeather:
                                        {
                                            if (USER.Data_UnitedStates_SevereWeather_Count > 0)
                                            {
                                                // Severe weather takes its title from its own alert
                                                // text, split on "|" in the same way as the
                                                // earthquake alert.
                                                v_AlertMessage = UPDATER.Get_AlertInfo_SPC_SevereWeather();
                                                v_TooltipMessage = "Alert - " + SubString_Left(v_AlertMessage, v_AlertMessage.IndexOf("|")).Replace(g_LF, " ");
                                            }

                                            break;
                                        }
                                        case enumCurrentPosition_Screen_UnitedStates.Volcano:
                                        {
                                            // The United States volcano scale is a separate enum
                                            // from the global one. Here both None and Info are
                                            // treated as having no alert.
                                            if (USER.Data_UnitedStates_Volcano_AlertLevel != enumAlertLevel_Volcano_UnitedStates.None && USER.Data_UnitedStates_Volcano_AlertLevel != enumAlertLevel_Volcano_UnitedStates.Info)
                                            {
                                                v_TooltipMessage = v_TooltipTitleDefault;
                                            }

                                            break;
                                        }
                                        case enumCurrentPosition_Screen_UnitedStates.Fire:
                                        {
                                            // An empty overview string makes the message empty.
                                            // That keeps the hand cursor off and leaves the Tag
                                            // empty, so clicking the icon does nothing.
                                            if (USER.Data_UnitedStates_Fire_NIFC_Overview.Length > 0)
                                            {
                                                v_TooltipMessage = "Fire Activity Overview";
                                            }
                                            else
                                            {
                                                v_TooltipMessage = "";
                                            }
                                            break;
                                        }
                                        case enumCurrentPosition_Screen_UnitedStates.Landslide:
                                        {
                                            if (USER.Data_UnitedStates_Landslide_Count > 0)
                                            {
                                                v_TooltipMessage = v_TooltipTitleDefault;
                                            }

                                            break;
                                        }
                                    }

                                    break;
                                }

                                case enumCurrentPosition_Main.Locations:
                                {
                                    // The location group, set by the group radio buttons, decides
                                    // whether the global or the United States location list is
                                    // read.
                                    switch (m_iCurrentPosition_Location_Group)
                                    {
                                        case enumAlertGrouping.Locations_Global:
                                        {
                                            switch (m_iCurrentPosition_Screen_Location_UnitedStates)
                                            {
                                                case enumCurrentPosition_Screen_Location.Weather:
                                                {
                                                    // The Weather screen of a global location never
                                                    // shows a tooltip or accepts an icon click.
                                                    v_TooltipMessage = "";
                                                    break;
                                                }
                                                case enumCurrentPosition_Screen_Location.Earthquake:
                                                {
                                                    // The location's earthquake level is compared as a
                                                    // number, and 0 and 1 both count as no alert. The
                                                    // message then comes from Get_AlertInfo_Earthquake
                                                    // for that location index.
                                                    if (USER.Locations_Global[m_iCurrentPosition_Location_Global_Index].Data_Earthquake_AlertLevel != 1 && USER.Locations_Global[m_iCurrentPosition_Location_Global_Index].Data_Earthquake_AlertLevel != 0)
                                                    {
                                                        v_AlertMessage = UPDATER.Get_AlertInfo_Earthquake(m_iCurrentPosition_Location_Global_Index, enumAlertGrouping.Locations_Global);
                                                        v_TooltipMessage = "Alert - " + SubString_Left(v_AlertMessage, v_AlertMessage.IndexOf("|")).Replace(g_LF, " ");
                                                    }

                                                    break;
                                                }
                                            }

                                            break;
                                        }

                                        case enumAlertGrouping.Locations_UnitedStates:
                                        {
                                            switch (m_iCurrentPosition_Screen_Location_UnitedStates)
                                            {
                                                case enumCurrentPosition_Screen_Location.Weather:
                                                {
                                                    // For a United States location, any positive weather
                                                    // count uses the activity button's title as the
                                                    // tooltip.
                                                    if (USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].Data_Weather_Count > 0)
                                                    {
                                                        v_TooltipMessage = v_TooltipTitleDefault;
                                                    }

                                                    break;
                                                }
                                                case enumCurrentPosition_Screen_Location.Earthquake:
                                                {
                                                    if (USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].Data_Earthquake_AlertLevel != 1 && USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].Data_Earthquake_AlertLevel != 0)
                                                    {
                                                        v_AlertMessage = UPDATER.Get_AlertInfo_Earthquake(m_iCurrentPosition_Location_UnitedStates_Index, enumAlertGrouping.Locations_UnitedStates);
                                                        v_TooltipMessage = "Alert - " + SubString_Left(v_AlertMessage, v_AlertMessage.IndexOf("|")).Replace(g_LF, " ");
                                                    }

                                                    break;
                                                }
                                                case enumCurrentPosition_Screen_Location.FireOther:
                                                {
                                                    // Only FireOther levels 2 and 3 produce an alert
                                                    // title. Any other level keeps the default message.
                                                    if (USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].Data_FireOther_AlertLevel == 3 | USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].Data_FireOther_AlertLevel == 2)
                                                    {
                                                        v_TooltipMessage = v_TooltipTitleDefault;
                                                    }

                                                    break;
                                                }
                                            }

                                            break;
                                        }
                                    }

                                    break;
                                }
                            }


                            // The Tag is cleared on every hover before it can be set again. This
                            // stops a message left from an earlier screen from enabling the click
                            // handler.
                            pbContent_Icon.Tag = "";
                            oToolTip.SetToolTip(pbContent_Icon, v_TooltipMessage);

                            // Only a non-empty message makes the icon clickable. The Tag gets the
                            // same text, and pbContent_Click tests it to decide whether to reload
                            // the content.
                            if (v_TooltipMessage.Length > 0)
                            {
                                Cursor = Cursors.Hand;
                                pbContent_Icon.Tag = v_TooltipMessage;
                            }
                        }
                        else if (pbContent_Primary.Image != null)
                        {
                            // The "Click to " prefix is completed by whichever branch below
                            // describes what a click will do. Branches that offer no action clear
                            // the tooltip and return before the cursor changes.
                            var v_TooltipMessage = "Click to ";

                            if (m_iCurrentPosition_Main == enumCurrentPosition_Main.Global)
                            {
                                if (m_iCurrentPosition_Screen_Global == enumCurrentPosition_Screen_Global.TropicalCyclone)
                                {
                                    switch (m_iCurrentPosition_Global_Tropical_Screen)
                                    {
                                        case enumCurrentPosition_Global_Tropical_Screen.TropicalWeatherOutlook:
                                        {
                                            // A non-empty outlook URL means the outlook map can be
                                            // cycled. Its suffix shows the map on screen, and the
                                            // tooltip names the map the next click will load. For
                                            // example, "_0d0.png" leads to the 2-Day map, which
                                            // matches the cycle in pbContent_Click.
                                            if (m_sURL_Global_Tropical_Outlook_Image_Change_NHC.Length > 0)
                                            {
                                                if (m_sURL_Global_Tropical_Outlook_Image_Change_NHC.Contains("_0d0.png"))
                                                {
                                                    v_TooltipMessage = v_TooltipMessage + "view the 2-Day Graphical Tropical Weather Outlook map";
                                                }
                                                else if (m_sURL_Global_Tropical_Outlook_Image_Change_NHC.Contains("_2d0.png"))
                                                {
                                                    v_TooltipMessage = v_TooltipMessage + "view the 5-Day Graphical Tropical Weather Outlook map";
                                                }
                                                else
                                                {
                                                    v_TooltipMessage = v_TooltipMessage + "view the Tropical Cyclone Activity map";
                                                }
                                            }
                                            else
                                            {
                                                // Without a cycle URL, full size is offered only
                                                // when the image is scaled, meaning not AutoSize,
                                                // and is not marked unavailable. Otherwise the
                                                // tooltip is cleared and the method returns, so the
                                                // cursor stays as it was.
                                                if (pbContent_Primary.SizeMode != PictureBoxSizeMode.AutoSize && !m_bIsUnavailable_PrimaryImage)
                                                {
                                                    v_TooltipMessage = v_TooltipMessage + "view a full size version of this image";
                                                }
                                                else
                                                {
                                                    oToolTip.SetToolTip(pbContent_Primary, "");
                                                    return;
                                                }
                                            }

                                            break;
                                        }
                                        case enumCurrentPosition_Global_Tropical_Screen.TropicalCyclone:
                                        {
                                            // The cyclone URLs are checked in this order:
                                            // tracking, computer models, winds, storm history,
                                            // satellite. The first non-empty one decides the
                                            // tooltip, and pbContent_Click uses the same order so
                                            // the text matches what the click does.
                                            if (m_sURL_Global_Tropical_Cyclone_Image_Change_Tracking_WeatherUnderground.Length > 0)
                                            {
                                                // A URL that has "_5day" is the forecast map, so a
                                                // click goes back to the current map, and the other
                                                // way round.
                                                if (m_sURL_Global_Tropical_Cyclone_Image_Change_Tracking_WeatherUnderground.Contains("_5day"))
                                                {
                                                    v_TooltipMessage = v_TooltipMessage + "view the Current Tracking map";
                                                }
                                                else
                                                {
                                                    v_TooltipMessage = v_TooltipMessage + "view the 5-Day Forecast Tracking map";
                                                }
                                            }
                                            else if (m_sURL_Global_Tropical_Cyclone_Image_Change_ComputerModels_WeatherUnderground.Length > 0)
                                            {
                                                // The computer models images move through a
                                                // sequence: model, zoomed model, ensemble, and, for
                                                // some storms, intensity and then verification. Each
                                                // tooltip names the next step.
                                                if (m_sURL_Global_Tropical_Cyclone_Image_Change_ComputerModels_WeatherUnderground.Contains("_model.gif"))
                                                {
                                                    v_TooltipMessage = v_TooltipMessage + "zoom IN this Computer Models map";
                                                }
                                                else if (m_sURL_Global_Tropical_Cyclone_Image_Change_ComputerModels_WeatherUnderground.Contains("_model_zoom.gif"))
                                                {
                                                    v_TooltipMessage = v_TooltipMessage + "view the Ensemble Models map";
                                                }
                                                else if (m_sURL_Global_Tropical_Cyclone_Image_Change_ComputerModels_WeatherUnderground.Contains("_ensmodel.gif"))
                                                {
                                                    // Only URLs with "/at20" or "/ep20" go from the
                                                    // ensemble map to the intensity graph. Other storms
                                                    // go back to the standard models map.
                                                    if (m_sURL_Global_Tropical_Cyclone_Image_Change_ComputerModels_WeatherUnderground.Contains("/at20") | m_sURL_Global_Tropical_Cyclone_Image_Change_ComputerModels_WeatherUnderground.Contains("/ep20"))
                                                    {
                                                        v_TooltipMessage = v_TooltipMessage + "view the Model Intensity graph";
                                                    }
                                                    else
                                                    {
                                                        v_TooltipMessage = v_TooltipMessage + "view the Computer Models map";
                                                    }
                                                }
                                                else if (m_sURL_Global_Tropical_Cyclone_Image_Change_ComputerModels_WeatherUnderground.Contains("_model_intensity.gif"))
                                                {
                                                    v_TooltipMessage = v_TooltipMessage + "view the Model Verification map";
                                                }
                                                else
                                                {
                                                    v_TooltipMessage = v_TooltipMessage + "view the Computer Models map";
                                                }
                                            }
                                            else if (m_sURL_Global_Tropical_Cyclone_Image_Change_Winds_WeatherUnderground.Length > 0)
                                            {
                                                // The wind URL switches between "wind." and
                                                // "cumwind.", and the tooltip offers whichever one
                                                // is not on screen.
                                                if (!m_sURL_Global_Tropical_Cyclone_Image_Change_Winds_WeatherUnderground.Contains("cumwind."))
                                                {
                                                    v_TooltipMessage = v_TooltipMessage + "view the Cumulative Wind History map";
                                                }
                                                else
                                                {
                                                    v_TooltipMessage = v_TooltipMessage + "view the standard Wind map";
                                                }
                                            }
                                            else if (m_sURL_Global_Tropical_Cyclone_Image_Change_StormHistory_WeatherUnderground.Length > 0)
                                            {
                                                // Storm history switches between "charts" and
                                                // "charts_zoom", so the tooltip offers zooming in or
                                                // out.
                                                if (m_sURL_Global_Tropical_Cyclone_Image_Change_StormHistory_WeatherUnderground.Contains("charts_zoom"))
                                                {
                                                    v_TooltipMessage = v_TooltipMessage + "zoom OUT this Storm History map";
                                                }
                                                else
                                                {
                                                    v_TooltipMessage = v_TooltipMessage + "zoom IN this Storm History map";
                                                }
                                            }
                                            else if (m_sURL_Global_Tropical_Cyclone_Image_Change_Satellite_WeatherUnderground.Length > 0)
                                            {
                                                // The tooltip only checks for "sat_0" here, while
                                                // the click handler steps the satellite URL through
                                                // several sizes.
                                                if (m_sURL_Global_Tropical_Cyclone_Image_Change_Satellite_WeatherUnderground.Contains("sat_0"))
                                                {
                                                    v_TooltipMessage = v_TooltipMessage + "zoom OUT this Satellite image";
                                                }
                                                else
                                                {
                                                    v_TooltipMessage = v_TooltipMessage + "zoom IN this Satellite image";
                                                }
                                            }
                                            else
                                            {
                                                // This is the same fallback as for the outlook
                                                // screen when no cyclone cycle URL is set.
                                                if (pbContent_Primary.SizeMode != PictureBoxSizeMode.AutoSize && !m_bIsUnavailable_PrimaryImage)
                                                {
                                                    v_TooltipMessage = v_TooltipMessage + "view a full size version of this image";
                                                }
                                                else
                                                {
                                                    oToolTip.SetToolTip(pbContent_Primary, "");
                                                    return;
                                                }
                                            }

                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // Global screens other than tropical cyclone offer only the
                                    // full-size view.
                                    if (pbContent_Primary.SizeMode != PictureBoxSizeMode.AutoSize && !m_bIsUnavailable_PrimaryImage)
                                    {
                                        v_TooltipMessage = v_TooltipMessage + "view a full size version of this image";
                                    }
                                    else
                                    {
                                        oToolTip.SetToolTip(pbContent_Primary, "");
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Screens outside Global have no cycle URLs and only offer the
                                // full-size view of a scaled image.
                                if (pbContent_Primary.SizeMode != PictureBoxSizeMode.AutoSize && !m_bIsUnavailable_PrimaryImage)
                                {
                                    v_TooltipMessage = v_TooltipMessage + "view a full size version of this image";
                                }
                                else
                                {
                                    oToolTip.SetToolTip(pbContent_Primary, "");
                                    return;
                                }
                            }


                            // The hand cursor is set only when some action was described. The
                            // early returns above leave the cursor unchanged.
                            Cursor = Cursors.Hand;
                            oToolTip.SetToolTip(pbContent_Primary, v_TooltipMessage);
                        }

                        break;
                    }
                }
            }
            catch (Exception p_Exception) { HandleTheError("frmMain - pbContent_MouseEnter", p_Exception, !m_bIsTaskbarMode); }
        }

        /// <summary>
        /// Only the cursor is reset when the mouse leaves. Tooltips and the icon's Tag stay until
        /// the next hover replaces them.
        /// </summary>
        private void pbContent_MouseLeave(Object sender, EventArgs e)
        {
            // Triggered when the mouse leaves the Content control.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The click outcome depends on state that pbContent_MouseEnter prepared, namely the icon's
        /// Tag, and on the cycle URL fields that this method moves to their next value.
        /// </summary>
        private void pbContent_Click(Object sender, EventArgs e)
        {
            // Triggered when the Content control is clicked.
            try
            {
                // The icon reloads the content only when the last hover left a non-empty Tag. A
                // click on the icon with an empty Tag falls into the image branch below.
                if (((PictureBox)sender).Name.Contains("pbContent_Icon") && pbContent_Icon.Tag.ToString().Length > 0)
                {
                    // Any image download already in progress is stopped before the content
                    // reloads. Passing false to Content_Load leaves the saved screen position
                    // unpreserved.
                    Content_Image_Download_Cancel();
                    Invoke(new Delegate_Action_OneParam_Bool(Content_Load), false);

                    Cursor = Cursors.Hand;
                }
                else
                {
                    // v_URL stays empty unless a tropical cycle branch below fills it. An empty
                    // value selects the enlarge-image path further down.
                    var v_URL = "";
                    if ((m_iCurrentPosition_Main == enumCurrentPosition_Main.Global) && (m_iCurrentPosition_Screen_Global == enumCurrentPosition_Screen_Global.TropicalCyclone))
                    {
                        switch (m_iCurrentPosition_Global_Tropical_Screen)
                        {
                            case enumCurrentPosition_Global_Tropical_Screen.TropicalWeatherOutlook:
                            {
                                if (m_sURL_Global_Tropical_Outlook_Image_Change_NHC.Length > 0)
                                {
                                    // The outlook moves through "_0d0.png", then "_2d0.png", then
                                    // "_5d0.png", and back to "_0d0.png". The result is stored
                                    // back, so the next hover describes the following step. A URL
                                    // with none of these suffixes is downloaded again unchanged.
                                    v_URL = m_sURL_Global_Tropical_Outlook_Image_Change_NHC;
                                    if (v_URL.Contains("_0d0.png"))
                                    {
                                        v_URL = v_URL.Replace("_0d0.png", "_2d0.png");
                                    }
                                    else if (v_URL.Contains("_2d0.png"))
                                    {
                                        v_URL = v_URL.Replace("_2d0.png", "_5d0.png");
                                    }
                                    else if (v_URL.Contains("_5d0.png"))
                                    {
                                        v_URL = v_URL.Replace("_5d0.png", "_0d0.png");
                                    }

                                    m_sURL_Global_Tropical_Outlook_Image_Change_NHC = v_URL;
                                }

                                break;
                            }

                            case enumCurrentPosition_Global_Tropical_Screen.TropicalCyclone:
                            {
                                if (m_sURL_Global_Tropical_Cyclone_Image_Change_Tracking_WeatherUnderground.Length > 0)
                                {
                                    // This toggles between the current and forecast tracking maps.
                                    // For example, "storm.gif" becomes "storm_5day.gif", and the
                                    // next click restores "storm.gif".
                                    v_URL = m_sURL_Global_Tropical_Cyclone_Image_Change_Tracking_WeatherUnderground;
                                    if (v_URL.Contains("_5day"))
                                    {
                                        v_URL = v_URL.Replace("_5day.gif", ".gif");
                                    }
                                    else
                                    {
                                        v_URL = v_URL.Replace(".gif", "_5day.gif");
                                    }

                                    m_sURL_Global_Tropical_Cyclone_Image_Change_Tracking_WeatherUnderground = v_URL;
                                }
                                else if (m_sURL_Global_Tropical_Cyclone_Image_Change_ComputerModels_WeatherUnderground.Length > 0)
                                {
                                    // Each click moves the models URL one step. For example,
                                    // "/data/x_model.gif" becomes "x_model_zoom.gif", then
                                    // "x_ensmodel.gif", then, for "/at20" or "/ep20" paths,
                                    // "x_model_intensity.gif", then "/hurricane/x_verify.gif". The
                                    // final else branch then returns it to "/data/x_model.gif".
                                    v_URL = m_sURL_Global_Tropical_Cyclone_Image_Change_ComputerModels_WeatherUnderground;
                                    if (v_URL.Contains("_model.gif"))
                                    {
                                        v_URL = v_URL.Replace("_model.gif", "_model_zoom.gif");
                                    }
                                    else if (v_URL.Contains("_model_zoom.gif"))
                                    {
                                        v_URL = v_URL.Replace("_model_zoom.gif", "_ensmodel.gif");
                                    }
                                    else if (v_URL.Contains("_ensmodel.gif"))
                                    {
                                        if ((v_URL.Contains("/at20") | v_URL.Contains("/ep20")))
                                        {
                                            v_URL = v_URL.Replace("_ensmodel.gif", "_model_intensity.gif");
                                        }
                                        else
                                        {
                                            // For storms without the intensity graph, the ensemble
                                            // map goes straight back to the standard models map.
                                            // The second Replace also turns any leftover
                                            // "_model_zoom.gif" back to "_model.gif".
                                            v_URL = v_URL.Replace("_ensmodel.gif", "_model.gif");
                                            v_URL = v_URL.Replace("_model_zoom.gif", "_model.gif");
                                        }
                                    }
                                    else if (v_URL.Contains("_model_intensity.gif"))
                                    {
                                        // The verification image is taken from the "/hurricane/"
                                        // path instead of "/data/", so both the folder and the
                                        // suffix change in this step.
                                        v_URL = v_URL.Replace("/data/", "/hurricane/");
                                        v_URL = v_URL.Replace("_model_intensity.gif", "_verify.gif");
                                    }
                                    else
                                    {
                                        // The verification URL reaches this branch because it
                                        // matches none of the suffixes above. The chained Replace
                                        // calls reset every variant to "/data/" and "_model.gif",
                                        // which starts the cycle again.
                                        v_URL = v_URL.Replace("_ensmodel.gif", "_model.gif");
                                        v_URL = v_URL.Replace("_model_intensity.gif", "_model.gif");
                                        v_URL = v_URL.Replace("/hurricane/", "/data/");
                                        v_URL = v_URL.Replace("_verify.gif", "_model.gif");
                                        v_URL = v_URL.Replace("_model_zoom.gif", "_model.gif");
                                    }

                                    m_sURL_Global_Tropical_Cyclone_Image_Change_ComputerModels_WeatherUnderground = v_URL;
                                }
                                else if (m_sURL_Global_Tropical_Cyclone_Image_Change_Winds_WeatherUnderground.Length > 0)
                                {
                                    v_URL = m_sURL_Global_Tropical_Cyclone_Image_Change_Winds_WeatherUnderground;
                                    // "wind." becomes "cumwind.", and the reverse Replace works
                                    // because "cumwind." ends in "wind.". For example,
                                    // "x_cumwind.gif" goes back to "x_wind.gif".
                                    if (!v_URL.Contains("cumwind."))
                                    {
                                        v_URL = v_URL.Replace("wind.", "cumwind.");
                                    }
                                    else
                                    {
                                        v_URL = v_URL.Replace("cumwind.", "wind.");
                                    }

                                    m_sURL_Global_Tropical_Cyclone_Image_Change_Winds_WeatherUnderground = v_URL;
                                }
                                else if (m_sURL_Global_Tropical_Cyclone_Image_Change_StormHistory_WeatherUnderground.Length > 0)
                                {
                                    v_URL = m_sURL_Global_Tropical_Cyclone_Image_Change_StormHistory_WeatherUnderground;
                                    // This switches between the normal and zoomed storm history
                                    // charts, and the result is stored back for the next hover and
                                    // click.
                                    if (v_URL.Contains("charts_zoom"))
                                    {
                                        v_URL = v_URL.Replace("charts_zoom", "charts");
                                    }
                                    else
                                    {
                                        v_URL = v_URL.Replace("charts", "charts_zoom");
                                        // The first Replace also changes any "archive_charts" in
                                        // the path into "archive_charts_zoom", so this second
                                        // Replace sets that part back. Only the chart name gets
                                        // the zoom.
                                        v_URL = v_URL.Replace("archive_charts_zoom", "archive_charts");
                                    }

                                    m_sURL_Global_Tropical_Cyclone_Image_Change_StormHistory_WeatherUnderground = v_URL;
                                }
                                else if (m_sURL_Global_Tropical_Cyclone_Image_Change_Satellite_WeatherUnderground.Length > 0)
                                {
                                    v_URL = m_sURL_Global_Tropical_Cyclone_Image_Change_Satellite_WeatherUnderground;

                                    // The satellite URL goes from "_sat.jpg", or its
                                    // "_sat_anim.gif" form, to "sat_2", then "sat_1", then
                                    // "sat_0", and back to "sat". For example, "x_sat.jpg" becomes
                                    // "x_sat_2.jpg".
                                    if (v_URL.Contains("_sat.jpg") | v_URL.Contains("_sat_anim.gif"))
                                    {
                                        v_URL = v_URL.Replace("sat", "sat_2");
                                    }
                                    else if (v_URL.Contains("sat_2"))
                                    {
                                        v_URL = v_URL.Replace("sat_2", "sat_1");
                                    }
                                    else if (v_URL.Contains("sat_1"))
                                    {
                                        v_URL = v_URL.Replace("sat_1", "sat_0");
                                    }
                                    else
                                    {
                                        v_URL = v_URL.Replace("sat_0", "sat");
                                    }

                                    // The stored URL keeps its still-image form. The animated name
                                    // is only applied to the local copy that gets downloaded.
                                    m_sURL_Global_Tropical_Cyclone_Image_Change_Satellite_WeatherUnderground = v_URL;

                                    // When looping is on, the downloaded file swaps ".jpg" for
                                    // "_anim.gif". For example, "x_sat_1.jpg" is downloaded as
                                    // "x_sat_1_anim.gif", while the stored value stays
                                    // "x_sat_1.jpg".
                                    if (m_bIsLooping_Global_TropicalCyclone_Image_Satellite_WeatherUnderground && !v_URL.Contains("_anim"))
                                    {
                                        v_URL = v_URL.Replace(".jpg", "_anim.gif");
                                    }
                                }

                                break;
                            }
                        }
                    }

                    if (v_URL.Length == 0)
                    {
                        // With no URL to download, a scaled primary image opens in a separate
                        // viewer. An AutoSize or empty image does nothing.
                        if (pbContent_Primary.Image != null && pbContent_Primary.SizeMode != PictureBoxSizeMode.AutoSize)
                        {
                            var v_ImageViewer = new frmImageViewer(false);
                            v_ImageViewer.EnlargeImage(pbContent_Primary.Image);
                        }

                        // Returning here skips the hand cursor at the end of the method.
                        return;
                    }
                    else
                    {
                        // The new URL is downloaded, and the field that was updated above
                        // remembers which step of its cycle is on screen.
                        Content_Image_Download(v_URL);
                    }
                }
            }
            catch (Exception p_Exception) { HandleTheError("frmMain - pbContent_Click", p_Exception, !m_bIsTaskbarMode); }

            // This runs after the icon reload, after a download is started, and after an error has
            // been handled. It does not run when the enlarge path returns early.
            Cursor = Cursors.Hand;
        }

        private void tblpnlActiveAlertsList_MouseEnter(Object sender, EventArgs e)
        {
            // Triggered by the mouse hovering over the Main_ActiveAlertsList control.

            // Must stop the closing timer, otherwise the list which is intentionally now
            // positioned over the list activation button, will fade out of sight if the timeout
            // hits before the item(s) are clicked.
            Timer_ActiveAlertsListWindow.Stop();

            // Configure the width and height of the list for when it is fully expanded.
            tblpnlActiveAlerts.Size = new Size(lblMain_NoActiveAlerts.Width, m_iActiveAlertsList_ExpandedHeight);
            // The panel is placed over the no-alerts label and made 5 pixels taller than the table
            // inside it.
            pnlActiveAlerts.Location = new Point(lblMain_NoActiveAlerts.Left, lblMain_NoActiveAlerts.Top);
            pnlActiveAlerts.Size = new Size(tblpnlActiveAlerts.Width, tblpnlActiveAlerts.Height + 5);
            pnlActiveAlerts.Visible = true;

            // The expanded flag is set while the closing timer is stopped, and the timer is
            // restarted afterwards.
            m_bIsExpanded_Main_ActiveAlertsList = true;
            // Start the timer again.
            Timer_ActiveAlertsListWindow.Start();
        }

        /// <summary>
        /// The handler is shared by both group radio buttons. It fires for the button being cleared
        /// and for the button being checked, and only the checked one does any loading.
        /// </summary>
        private void optMain_LocationGroup_Click(Object sender, EventArgs e)
        {
            // Triggered when a content group radio button is selected.
            try
            {
                // Any image download is cancelled even when the change is then refused below.
                Content_Image_Download_Cancel();

                // The sender's Name is the only thing that tells the groups apart. Any name
                // without "Global" is treated as the United States group.
                var v_Name = ((RadioButton)sender).Name;
                // Only allow these changes IF we are showing the Locations content.
                if (m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations)
                {
                    // On the Locations screen, a group with no saved locations cannot be selected.
                    // The method returns before the group field changes.
                    if (v_Name.IndexOf("Global") >= 0)
                    {
                        // If one doesn't exist...then don't allow this change.
                        if (USER.Locations_Global.Count == 0)
                        {
                            return;
                        }
                    }
                    // If one doesn't exist...then don't allow this change.
                    else if (USER.Locations_UnitedStates.Count == 0)
                    {
                        return;
                    }
                }

                // So this event is triggered twice, when one is deselected and another is selected.
                // But only want to load the appropriate Primary data.
                if (((RadioButton)sender).Checked)
                {
                    if (v_Name.Contains("Global"))
                    {
                        m_iCurrentPosition_Location_Group = enumAlertGrouping.Locations_Global;
                    }
                    else
                    {
                        m_iCurrentPosition_Location_Group = enumAlertGrouping.Locations_UnitedStates;
                    }

                    // Load the content data.
                    Main_TreeView_Locations_RefreshList();
                    Main_TreeView_Screens_RefreshList();
                    Settings_Retrieve_UpdateUserInterface();

                    // During startup the method stops after the lists are refreshed, and no
                    // content is loaded.
                    if (g_bApplicationStarting)
                        return;

                    if (m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations)
                    {
                        // The user's preserve-screen-position setting is the starting value. It is
                        // forced to false when jumping straight to an alert report, or when the
                        // selected group's location-changed flag is set.
                        var v_ScreenPositionUpdatePreserveScreenPosition = USER.Application_PreserveScreenPositions;
                        if (m_bIsSelected_ActiveAlert_JumpDirectlyToReport)
                        {
                            v_ScreenPositionUpdatePreserveScreenPosition = false;
                        }
                        else
                        {
                            switch (m_iCurrentPosition_Location_Group)
                            {
                                case enumAlertGrouping.Locations_Global:
                                {
                                    if (m_bIsChanged_Location_Global)
                                    {
                                        v_ScreenPositionUpdatePreserveScreenPosition = false;
                                    }

                                    break;
                                }

                                case enumAlertGrouping.Locations_UnitedStates:
                                {
                                    if (m_bIsChanged_Location_UnitedStates)
                                    {
                                        v_ScreenPositionUpdatePreserveScreenPosition = false;
                                    }

                                    break;
                                }
                            }
                        }


                        // Saved images are reset before the content for the new group is loaded.
                        Content_Images_ResetSaved();

                        // Content_Load runs on the UI thread with the chosen preserve value. The
                        // same method is called with false from the icon click.
                        Invoke(new Delegate_Action_OneParam_Bool(Content_Load), v_ScreenPositionUpdatePreserveScreenPosition);
                    }
                }
            }
            catch (Exception p_Exception) { HandleTheError("frmMain - optMain_LocationGroup_Click", p_Exception, !m_bIsTaskbarMode); }
        }

        /// <summary>
        /// Any change to an Application radio button is saved at once, with the same false argument
        /// as the other settings handlers.
        /// </summary>
        private void optSettings_Application_Click(Object sender, EventArgs e)
        {
            // Triggered when one of the Application radio button settings are changed.
            Main_Settings_Save(false);
        }

        private void oFileOpenDialog_OK_Click(Object sender, CancelEventArgs e)
        {
            // Triggered when the OK button is clicked from the Select button dialog.
            try
            {
                var v_FullFilename = oFileOpenDialog.FileName;
                // Only a path that has a directory separator (a backslash on Windows) is accepted. The label shows the part after the
                // last one, for example "C:\\s\\a.wav" shows "a.wav". The Tag keeps the full path.
                var v_Position = v_FullFilename.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                if (v_Position >= 0)
                {
                    // m_sNotify_Sound_ButtonControlName holds the Select link that opened the
                    // dialog, and it picks which alert's label is filled. An unrecognised name
                    // changes nothing, and nothing is saved here.
                    switch (m_sNotify_Sound_ButtonControlName)
                    {
                        case "linkSettings_Notify_Sound_Tsunami_Select":
                        {
                            lblSettings_Notify_Sound_Tsunami_File.Tag = v_FullFilename;
                            lblSettings_Notify_Sound_Tsunami_File.Text = SubString_Right(v_FullFilename, v_FullFilename.Length - (v_Position + 1));

                            break;
                        }

                        case "linkSettings_Notify_Sound_Earthquake_Select":
                        {
                            lblSettings_Notify_Sound_Earthquake_File.Tag = v_FullFilename;
                            lblSettings_Notify_Sound_Earthquake_File.Text = SubString_Right(v_FullFilename, v_FullFilename.Length - (v_Position + 1));

                            break;
                        }

                        case "linkSettings_Notify_Sound_Volcano_Select":
                        {
                            lblSettings_Notify_Sound_Volcano_File.Tag = v_FullFilename;
                            lblSettings_Notify_Sound_Volcano_File.Text = SubString_Right(v_FullFilename, v_FullFilename.Length - (v_Position + 1));

                            break;
                        }

                        case "linkSettings_Notify_Sound_Tornado_Select":
                        {
                            lblSettings_Notify_Sound_Tornado_File.Tag = v_FullFilename;
                            lblSettings_Notify_Sound_Tornado_File.Text = SubString_Right(v_FullFilename, v_FullFilename.Length - (v_Position + 1));

                            break;
                        }

                        case "linkSettings_Notify_Sound_Weather_Select":
                        {
                            lblSettings_Notify_Sound_Weather_File.Tag = v_FullFilename;
                            lblSettings_Notify_Sound_Weather_File.Text = SubString_Right(v_FullFilename, v_FullFilename.Length - (v_Position + 1));

                            break;
                        }
                    }
                }
            }
            catch (Exception p_Exception) { HandleTheError("frmMain - oFileOpenDialog_OK_Click", p_Exception, !m_bIsTaskbarMode); }
        }

        private void numSettings_Application_UpdateInterval_ValueChanged(Object sender, EventArgs e)
        {
            // Triggered when the Settings Update Interval value changes.
            // Used to update the Update Interval label.
            try
            {
                // Provided as information to the user, how many updates will occur in an hour.
                var v_UpdateFrequenceyPerHour = (int)Math.Floor(60 / numSettings_Application_UpdateInterval.Value);
                // The label shows the whole number of updates in an hour. For example, 30 minutes
                // gives 60/30 = 2, "2 updates per hour", and 90 minutes floors 0.67 to 0, "0
                // updates per hour".
                var v_UpdatesPerHour = "" + v_UpdateFrequenceyPerHour + " update";
                if (v_UpdateFrequenceyPerHour != 1)
                {
                    // Only a count of exactly 1 uses the singular "update".
                    v_UpdatesPerHour = v_UpdatesPerHour + "s";
                }

                v_UpdatesPerHour = v_UpdatesPerHour + " per hour";
                lblSettings_Application_UpdateFrequency.Text = v_UpdatesPerHour;

                // Due to only 5 minute cron jobs working on GoDaddy, current code does not allow
                // update intervals less than 30 minutes.
                // Adjust the increment of the NumericUpDown control accordingly.
                var v_NewValue = numSettings_Application_UpdateInterval.Value;
                // The step size depends on where the value is. Below 30 it moves by 5. Arriving at
                // 30 from 60, where the increment is still 30, sets it to 5 so the next step down
                // is 25. Arriving at 30 from 25 sets it to 30, so the next step up is 60.
                if (v_NewValue < 30)
                {
                    // Must allow increments of 5 minutes here.
                    // This code is only for older systems that reset the Counter variables...etc
                    numSettings_Application_UpdateInterval.Increment = 5;
                }
                else if ((v_NewValue == 30) && (numSettings_Application_UpdateInterval.Increment == 30))
                {
                    // Determine if we are going downwards.
                    numSettings_Application_UpdateInterval.Increment = 5;
                }
                else
                {
                    numSettings_Application_UpdateInterval.Increment = 30;
                }

                // When the value is set by code, the label and increment are still updated but
                // nothing is saved.
                if (m_bDoSkip_EventHandlerCode)
                {
                    return;
                }

                // Update the user setting.
                Cursor = Cursors.WaitCursor;

                // When the link shows ON, auto-update is switched off before the interval is
                // stored and back on afterwards. The second check still passes because the first
                // set it to Off. If the updater was already off, it is turned on.
                if (linkMain_AutoUpdate.Text.Contains("ON") && UPDATER.AutoUpdate == enumApplication_AutoUpdate.On)
                {
                    UPDATER.AutoUpdate = enumApplication_AutoUpdate.Off;
                }

                // The decimal control value is cast to int for storage, and the settings are then
                // saved.
                USER.Application_UpdateInterval = (int)numSettings_Application_UpdateInterval.Value;

                if (linkMain_AutoUpdate.Text.Contains("ON") && UPDATER.AutoUpdate == enumApplication_AutoUpdate.Off)
                {
                    UPDATER.AutoUpdate = enumApplication_AutoUpdate.On;
                }

                Main_Settings_Save(false);
                Cursor = Cursors.Default;
            }
            catch (Exception p_Exception) { HandleTheError("frmMain - numSettings_Application_UpdateInterval_ValueChanged", p_Exception, !m_bIsTaskbarMode); }
        }

        /// <summary>
        /// Changing any Retrieve value sets DoAllTasks before saving.
        /// </summary>
        private void numSettings_Retrieve_ValueChanged(Object sender, EventArgs e)
        {
            // Triggered when one of the Retrieve NumericUpDown settings are changed.
            UPDATER.DoAllTasks = true;
            Main_Settings_Save(false);
        }

        private void numSettings_Notify_Sound_Frequency_ValueChanged(Object sender, EventArgs e)
        {
            // Triggered when one of the Notify Sound Timer NumericUpDown settings are changed.

            if (m_bDoSkip_EventHandlerCode)
                return;

            try
            {
                // The sender's Name chooses which sound timer to adjust. An unknown name adjusts
                // no timer, but the settings are still saved.
                switch (((NumericUpDown)sender).Name)
                {
                    case "numSettings_Notify_Sound_Tsunami_Frequency":
                    {
                        Settings_AdjustTimers(enumAdjustTimer.Sound_Tsunami);
                        break;
                    }

                    case "numSettings_Notify_Sound_Earthquake_Frequency":
                    {
                        Settings_AdjustTimers(enumAdjustTimer.Sound_Earthquake);
                        break;
                    }

                    case "numSettings_Notify_Sound_Volcano_Frequency":
                    {
                        Settings_AdjustTimers(enumAdjustTimer.Sound_Volcano);
                        break;
                    }

                    case "numSettings_Notify_Sound_Tornado_Frequency":
                    {
                        Settings_AdjustTimers(enumAdjustTimer.Sound_Tornado);
                        break;
                    }

                    case "numSettings_Notify_Sound_Weather_Frequency":
                    {
                        Settings_AdjustTimers(enumAdjustTimer.Sound_Weather);
                        break;
                    }
                }

                Main_Settings_Save(false);
            }
            catch (Exception p_Exception) { HandleTheError("frmMain - numSettings_Notify_Sound_Frequency_ValueChanged", p_Exception, !m_bIsTaskbarMode); }
        }

        /// <summary>
        /// Email and Mobile value changes only save the settings.
        /// </summary>
        private void numSettings_Notify_EmailMobile_ValueChanged(Object sender, EventArgs e)
        {
            // Triggered when one of the Notify Email or Mobile NumericUpDown settings are changed.
            Main_Settings_Save(false);
        }

        /// <summary>
        /// Hovering over any content RichTextBox closes the expanded activity list, as hovering
        /// over the content images does.
        /// </summary>
        private void rtbContent_MouseEnter(Object sender, EventArgs e)
        {
            // Triggered by the mouse hovering over a RichTextBox control.
            Invoke(new Delegate_Action(Content_Activity_HideExpandedList));
        }

        private void rtbContent_Click(Object sender, EventArgs e)
        {
            // Triggered when a RichTextBox control is clicked.
            // This is designed to prevent the word being clicked (which usually activates a link or does something on the page).
            ((RichTextBox)sender).SelectionStart = 0;
            ((RichTextBox)sender).SelectionLength = 0;
        }

        private void rtbContent_LinkClick(System.Object sender, System.Windows.Forms.LinkClickedEventArgs e)
        {
            try        // Triggered when a RichTextBox "Link" is clicked.
            {
                var v_URL = e.LinkText;
                // The connection indicator in the status hover window is hidden before the link is
                // opened.
                bpMain_HoverWindow_Status_LastUpdate_InternetConnection.Visible = false;


                try
                {
                    // The link text is passed straight to Process.Start, which opens it with the
                    // shell. Any failure is swallowed without calling HandleTheError.
                    System.Diagnostics.Process.Start(v_URL);
                }
                catch
                {
                }

                ((RichTextBox)sender).SelectionStart = 0;
                ((RichTextBox)sender).SelectionLength = 0;
            }
            catch
            {
            }
        }

        private void trackbarContent_Weather_ZoomLevel_Scroll(Object sender, EventArgs e)
        {
            try        // Triggered when the Weather zoom trackbar changes value.
            {
                // The zoom value is stored in the field for the current weather detail. Local
                // radar has only a United States field, satellite has one field per location
                // group, and other details store nothing.
                switch (m_iCurrentPosition_Location_UnitedStates_Weather_Detail)
                {
                    case enumCurrentPosition_Location_Weather_Details.RadarLocal:
                    {
                        m_iCurrentLocation_UnitedStates_Weather_RadarLocal_ZoomLevel = trackbarContent_Weather_ZoomLevel.Value;

                        break;
                    }

                    case enumCurrentPosition_Location_Weather_Details.Satellite:
                    {
                        switch (m_iCurrentPosition_Location_Group)
                        {
                            case enumAlertGrouping.Locations_Global:
                            {
                                m_iCurrentLocation_Global_Weather_Satellite_ZoomLevel = trackbarContent_Weather_ZoomLevel.Value;
                                break;
                            }

                            case enumAlertGrouping.Locations_UnitedStates:
                            {
                                m_iCurrentLocation_UnitedStates_Weather_Satellite_ZoomLevel = trackbarContent_Weather_ZoomLevel.Value;
                                break;
                            }
                        }

                        break;
                    }
                }

                // The zoom field is updated before this call, and the call is made with an empty
                // URL whatever the detail is.
                Content_Image_Download("");
            }
            catch (Exception p_Exception) { HandleTheError("frmMain - trackbarContent_Weather_ZoomLevel_Scroll", p_Exception, !m_bIsTaskbarMode); }
        }
    }
}
