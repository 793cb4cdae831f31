/*
 * Applies a finished image download to the main window. Once the background worker reports
 * success, the downloaded image goes into the primary picture box and is then placed, sized and
 * credited according to the nested position enums for the main area, screen, sub-screen, option
 * and detail. The credit text, link span and Tag in linkContent_AdditionalInfo come from markers
 * in m_sData_Report or substrings of m_sURL_Image, and they change only when
 * m_bIsUnavailable_PrimaryImage is false, while most sizing still runs. For location weather
 * screens it also lays out the station or coordinate lines, the zoom controls and the loop or
 * image-type toggle, and for the United States active fire maps it may redirect the detail or open
 * a legend viewer. After the switch it can copy the final state of the primary, secondary and
 * globe-map boxes to their saved counterparts, then shows the primary box unless a no-radar path
 * hid it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EarthAlerts
{
    public partial class frmMain
    {
        /// <summary>
        /// Runs when the image download worker finishes. It places and sizes the downloaded image
        /// for the current screen and sets the credit link's text, link span and Tag.
        /// </summary>
        private void Content_Image_Download_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // One try covers the whole method. An exception part way through therefore skips every
            // later step, including the saved-overlay snapshot and the final visibility changes.
            // The controls are left in whatever mix of old and new state they had reached when the
            // exception was thrown.
            try
            {
                // Error is tested before Result is read because reading Result on a cancelled or
                // failed worker throws. The (bool) cast throws if the worker left something other
                // than a bool, and the catch below handles that.
                if (e.Cancelled || (e.Error != null) || !(bool)e.Result)
                {
                    // On this early exit nothing on the form changes. The picture box keeps its
                    // old image, the credit link keeps its old text, span and visibility, and the
                    // saved overlays are not touched.
                    return;
                }

                // This is set only on the no-radar-station paths. When true, the primary picture
                // box is left hidden at the end.
                var _blnContentAvailable = false;

                // The image must be in the picture box before the switch, because later steps read
                // pbContent_Primary.Image for the 510 px check and for the saved overlays. While
                // the image is being loaded into the viewer window, the box keeps its previous
                // image.
                if (!m_bIsLoading_Image_IntoImageViewerWindow)
                {
                    // The same m_oImage_Content_Primary field is passed to the legend viewer
                    // further down. Both the picture box and that viewer therefore show whatever
                    // this field holds when the handler runs.
                    pbContent_Primary.Image = m_oImage_Content_Primary;
                }

                // Main positions and screens not listed here leave the image assigned but not
                // placed, and go straight to the common steps after the switch.
                switch (m_iCurrentPosition_Main)
                {
                    // Only the Tsunami, Volcano and TropicalCyclone global screens are handled in
                    // the switch below. Each one chooses its own sizing and credit.
                    case enumCurrentPosition_Main.Global:
                        switch (m_iCurrentPosition_Screen_Global)
                        {
                            case enumCurrentPosition_Screen_Global.Tsunami:
                                // Tsunami images are fitted to 690x510 and then placed at the
                                // stored tsunami location. Setting Location only moves the box's
                                // top-left corner, so it leaves the size chosen by the fit call as
                                // it is.
                                Content_Image_ResizeToFit(690, 510);
                                pbContent_Primary.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
                                // When the primary image is flagged unavailable, no credit is set.
                                // The credit link then keeps whatever text, link span, Tag and
                                // visibility it already had.
                                if (!m_bIsUnavailable_PrimaryImage)
                                {
                                    // The marker "*** WCATWC URL" in the report text selects the
                                    // WCATWC credit; any other report is credited to PTWC.
                                    if (m_sData_Report.Contains("*** WCATWC URL"))
                                    {
                                        // Contains(string) is an ordinal, case-sensitive search.
                                        // The marker therefore matches anywhere in the report
                                        // text, but only with exactly this capitalisation, spacing
                                        // and asterisks.
                                        linkContent_AdditionalInfo.Text = "Source: WCATWC";
                                        linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 12);
                                        linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_NWS_WestCoastAlaskaTsunamiWarningCenter;
                                        // Visible is set in both branches, so a tsunami screen
                                        // with an available image shows a credit whichever agency
                                        // is chosen.
                                        linkContent_AdditionalInfo.Visible = true;
                                    }
                                    else
                                    {
                                        linkContent_AdditionalInfo.Text = "Source: PTWC";
                                        // LinkArea starts at 8, the length of "Source: ", so only
                                        // the agency name is the link. The length must match the
                                        // name: "PTWC" is 4, and "NWS / NHC" is 9.
                                        linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 4);
                                        linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_NWS_PacificTsunamiWarningCenter;
                                        linkContent_AdditionalInfo.Visible = true;
                                    }
                                }
                                break;
                            case enumCurrentPosition_Screen_Global.Volcano:
                                // Global volcano images are fitted to the same 690x510 as tsunami
                                // images, but no Location is assigned on this path. The box stays
                                // wherever an earlier screen last placed it.
                                Content_Image_ResizeToFit(690, 510);
                                if (!m_bIsUnavailable_PrimaryImage)
                                {
                                    // "Smithsonian / USGS" is 18 characters long, so LinkArea(8,
                                    // 18) runs from the first letter of the name to the end of the
                                    // text.
                                    linkContent_AdditionalInfo.Text = "Source: Smithsonian / USGS";
                                    linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 18);
                                    linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_SmithsonianGlobalVolcanismProgram;
                                    linkContent_AdditionalInfo.Visible = true;
                                }
                                break;
                            case enumCurrentPosition_Screen_Global.TropicalCyclone:
                                // The tropical cyclone screen splits again on the tropical
                                // sub-screen. Only TropicalWeatherOutlook and TropicalCyclone set
                                // size or credit; any other sub-screen goes straight to the
                                // credit-visibility line after this switch.
                                switch (m_iCurrentPosition_Global_Tropical_Screen)
                                {
                                    case enumCurrentPosition_Global_Tropical_Screen.TropicalWeatherOutlook:
                                        if (!m_bIsUnavailable_PrimaryImage)
                                        {
                                            // Checks run in order and the first match wins. A URL
                                            // with both "wunderground" and ".nhc." is credited to
                                            // Weather Underground, and anything unmatched falls to
                                            // CIMSS.
                                            if ((m_sURL_Image.Contains("wunderground") | m_sURL_Image.Contains(UPDATER.URL_Reference_WeatherUnderground_Tropical_Image)))
                                            {
                                                // The test above uses the non-short-circuit |, so
                                                // both Contains calls always run. A URL holding
                                                // either "wunderground" or the UPDATER tropical
                                                // reference string selects this credit.
                                                linkContent_AdditionalInfo.Text = "Source: Weather Underground™";
                                                linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 21);
                                                linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_WeatherUnderground;
                                            }
                                            else if (m_sURL_Image.Contains(".nhc."))
                                            {
                                                // The ".nhc." test needs both dots, so the letters
                                                // "nhc" elsewhere in the URL without the surrounding
                                                // dots do not select the National Hurricane Center
                                                // credit.
                                                linkContent_AdditionalInfo.Text = "Source: NWS / NHC";
                                                linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 9);
                                                linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_NWS_NationalHurricaneCenter;
                                            }
                                            else if (m_sURL_Image.Contains("/hnl/"))
                                            {
                                                // "/hnl/" must appear with both slashes to select
                                                // the Central Pacific credit. "NWS / CPHC" is 10
                                                // characters, which LinkArea(8, 10) covers exactly.
                                                linkContent_AdditionalInfo.Text = "Source: NWS / CPHC";
                                                linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 10);
                                                linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_NWS_CentralPacificHurricaneCenter;
                                            }
                                            else
                                            {
                                                // CIMSS is the fallback for every URL that the three
                                                // tests above miss, including an empty URL, since
                                                // Contains on an empty string finds none of those
                                                // substrings.
                                                linkContent_AdditionalInfo.Text = "Source: CIMSS";
                                                linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 26);
                                                linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_CIMSS;
                                            }
                                            // Visible is set once after the chain, so whichever of
                                            // the four credits was chosen is the one that appears.
                                            linkContent_AdditionalInfo.Visible = true;
                                        }
                                        // Outlook sizing depends on the outlook detail and runs
                                        // whether or not the image is available, unlike the credit
                                        // above.
                                        switch (m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail)
                                        {
                                            case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image1_Map:
                                                // For the map detail, the size is chosen by the
                                                // outlook option rather than by the detail alone.
                                                switch (m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option)
                                                {
                                                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.NorthAtlantic:
                                                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.CentralPacific:
                                                    case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.EasternPacific:
                                                        // Remembers which URL produced the map for these
                                                        // three options. The other options keep the image's
                                                        // natural size.
                                                        m_sURL_Global_Tropical_Outlook_Image_Change_NHC = m_sURL_Image;
                                                        Content_Image_ResizeToFit(640, 480);
                                                        break;
                                                    default:
                                                        // The picture box takes the image's natural size for
                                                        // options not listed.
                                                        pbContent_Primary.SizeMode = PictureBoxSizeMode.AutoSize;
                                                        break;
                                                }
                                                break;
                                            case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image3_Satellite:
                                            case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image4_Satellite:
                                                // Imagery and Botw share the stretched tropical
                                                // size.
                                                pbContent_Primary.Size = m_oSize_Content_Reports_Tropical;
                                                pbContent_Primary.SizeMode = PictureBoxSizeMode.StretchImage;
                                                break;
                                            default:
                                                // Outlook details other than the map and the two
                                                // satellite images also keep the image's natural
                                                // size through AutoSize.
                                                pbContent_Primary.SizeMode = PictureBoxSizeMode.AutoSize;
                                                break;
                                        }
                                        break;

                                    // For a cyclone, sizing and credit both follow the cyclone
                                    // detail. A detail that is not listed in this switch changes
                                    // nothing here and only reaches the credit-visibility line
                                    // after the sub-screen switch.
                                    case enumCurrentPosition_Global_Tropical_Screen.TropicalCyclone:
                                        switch (m_iCurrentPosition_Global_Tropical_Cyclone_Detail)
                                        {
                                            case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Tracking:
                                            case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_ComputerModels:
                                            case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Alerts:
                                            case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Radar:
                                            case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_StormSurge:
                                            case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Winds:
                                            case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_StormHistory:
                                                // Only Tracking, ComputerModels, Winds and
                                                // StormHistory record their URL. All seven details
                                                // share the Weather Underground credit and hide the
                                                // three info links.
                                                if (!m_bIsUnavailable_PrimaryImage)
                                                {
                                                    // The saved URL fields keep the last URL that loaded
                                                    // for each detail. They are overwritten only while
                                                    // the image is available, so an unavailable download
                                                    // leaves the previous URL in place.
                                                    switch (m_iCurrentPosition_Global_Tropical_Cyclone_Detail)
                                                    {
                                                        case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Tracking:
                                                            m_sURL_Global_Tropical_Cyclone_Image_Change_Tracking_WeatherUnderground = m_sURL_Image;
                                                            break;
                                                        case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_ComputerModels:
                                                            m_sURL_Global_Tropical_Cyclone_Image_Change_ComputerModels_WeatherUnderground = m_sURL_Image;
                                                            break;
                                                        case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Winds:
                                                            m_sURL_Global_Tropical_Cyclone_Image_Change_Winds_WeatherUnderground = m_sURL_Image;
                                                            break;
                                                        case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_StormHistory:
                                                            m_sURL_Global_Tropical_Cyclone_Image_Change_StormHistory_WeatherUnderground = m_sURL_Image;
                                                            break;
                                                    }
                                                    // This branch does not set the credit's Visible
                                                    // property. The credit is shown by the line that
                                                    // follows the tropical sub-screen switch.
                                                    linkContent_AdditionalInfo.Text = "Source: Weather Underground™";
                                                    linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 21);
                                                    linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_WeatherUnderground;
                                                    linkContent_InfoUrl1.Visible = false;
                                                    linkContent_InfoUrl2.Visible = false;
                                                    linkContent_InfoUrl3.Visible = false;
                                                }
                                                // Radar is always forced to 480x480 and stretched,
                                                // whether or not the image is available. The other
                                                // details keep the image's natural size.
                                                if (m_iCurrentPosition_Global_Tropical_Cyclone_Detail == enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Radar)
                                                {
                                                    pbContent_Primary.Size = new Size(480, 480);
                                                    pbContent_Primary.SizeMode = PictureBoxSizeMode.StretchImage;
                                                }
                                                else
                                                {
                                                    pbContent_Primary.SizeMode = PictureBoxSizeMode.AutoSize;
                                                }
                                                break;

                                            // The basic satellite credit is chosen by URL in three
                                            // steps: JTWC first, then the Weather Underground
                                            // tropical reference, then NOAA / NESDIS for
                                            // everything else, including an empty URL.
                                            case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_Basic:
                                                if (!m_bIsUnavailable_PrimaryImage)
                                                {
                                                    // ToUpper makes the "JTWC" match case-insensitive.
                                                    // JTWC is tested before the Weather Underground
                                                    // reference, so it wins if both appear.
                                                    if (m_sURL_Image.ToUpper().Contains("JTWC"))
                                                    {
                                                        // "JTWC" is 4 characters, so LinkArea(8, 4) covers
                                                        // exactly the agency name. JTWC and NESDIS images
                                                        // show the three info links, while Weather
                                                        // Underground images hide them.
                                                        linkContent_AdditionalInfo.Text = "Source: JTWC";
                                                        linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 4);
                                                        linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_JointTyphoonWarningCenter;
                                                        linkContent_InfoUrl1.Visible = true;
                                                        linkContent_InfoUrl2.Visible = true;
                                                        linkContent_InfoUrl3.Visible = true;
                                                    }
                                                    else if (m_sURL_Image.Contains(UPDATER.URL_Reference_WeatherUnderground_Tropical_Image))
                                                    {
                                                        // This match is case-sensitive and uses only the
                                                        // UPDATER tropical reference, not the plain
                                                        // "wunderground" substring used for sizing below. A
                                                        // URL that contains "wunderground" without the
                                                        // reference gets the NESDIS credit here, but the
                                                        // sizing step still gives it AutoSize.
                                                        m_sURL_Global_Tropical_Cyclone_Image_Change_Satellite_WeatherUnderground = m_sURL_Image;
                                                        // The link names the action a click will take: "Loop
                                                        // OFF" while looping, "Loop ON" otherwise.
                                                        switch (m_bIsLooping_Global_TropicalCyclone_Image_Satellite_WeatherUnderground)
                                                        {
                                                            case true:
                                                                linkContent_Global_Tropical_Cyclone_Detail_SatelliteLoop.Text = "Loop OFF";
                                                                break;
                                                            case false:
                                                                linkContent_Global_Tropical_Cyclone_Detail_SatelliteLoop.Text = "Loop ON";
                                                                m_bIsLooping_Global_TropicalCyclone_Image_Satellite_WeatherUnderground = false;
                                                                break;
                                                        }
                                                        linkContent_AdditionalInfo.Text = "Source: Weather Underground™";
                                                        linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 21);
                                                        linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_WeatherUnderground;
                                                        linkContent_InfoUrl1.Visible = false;
                                                        linkContent_InfoUrl2.Visible = false;
                                                        linkContent_InfoUrl3.Visible = false;
                                                    }
                                                    else
                                                    {
                                                        // "NOAA / NESDIS" is 13 characters, so LinkArea(8,
                                                        // 13) ends exactly at the end of the text.
                                                        linkContent_AdditionalInfo.Text = "Source: NOAA / NESDIS";
                                                        linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 13);
                                                        linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_NOAA_NESDIS;
                                                        linkContent_InfoUrl1.Visible = true;
                                                        linkContent_InfoUrl2.Visible = true;
                                                        linkContent_InfoUrl3.Visible = true;
                                                    }
                                                }
                                                // Sizing follows the URL even when the image is
                                                // unavailable. Weather Underground images keep their
                                                // natural size; all others are stretched to the
                                                // tropical size.
                                                if ((m_sURL_Image.Contains("wunderground") | m_sURL_Image.Contains(UPDATER.URL_Reference_WeatherUnderground_Tropical_Image)))
                                                {
                                                    // Size is not assigned on this branch, so AutoSize
                                                    // lets the box take the image's natural size.
                                                    pbContent_Primary.SizeMode = PictureBoxSizeMode.AutoSize;
                                                }
                                                else
                                                {
                                                    // m_oSize_Content_Reports_Tropical is shared with
                                                    // the outlook satellite details and the four cyclone
                                                    // satellite views. Changing that field resizes all
                                                    // of them together.
                                                    pbContent_Primary.Size = m_oSize_Content_Reports_Tropical;
                                                    pbContent_Primary.SizeMode = PictureBoxSizeMode.StretchImage;
                                                }
                                                // The loop link is hidden only for JTWC images. It
                                                // is shown for Weather Underground and NESDIS images
                                                // alike.
                                                linkContent_Global_Tropical_Cyclone_Detail_SatelliteLoop.Visible = !m_sURL_Image.ToUpper().Contains("JTWC");
                                                break;

                                            // These four views record no URL. When the image is
                                            // available, their credit is NOAA / NESDIS with the
                                            // three info links shown.
                                            case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_ColorInfrared:
                                            case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_RGB:
                                            case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_WaterVapor:
                                            case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_HighResolution:
                                                if (!m_bIsUnavailable_PrimaryImage)
                                                {
                                                    switch (m_iCurrentPosition_Global_Tropical_Cyclone_Detail)
                                                    {
                                                        case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_ColorInfrared:
                                                            // The loop link appears only when the report text
                                                            // contains the matching marker. The match is
                                                            // case-sensitive, so the marker must be exact.
                                                            linkContent_Global_Tropical_Cyclone_Detail_SatelliteLoop.Visible = m_sData_Report.Contains("*** Satellite Image Loop URL - COLOR INFRARED ***");
                                                            break;
                                                        case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_RGB:
                                                            linkContent_Global_Tropical_Cyclone_Detail_SatelliteLoop.Visible = m_sData_Report.Contains("*** Satellite Image Loop URL - RGB ***");
                                                            break;
                                                        case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_WaterVapor:
                                                            linkContent_Global_Tropical_Cyclone_Detail_SatelliteLoop.Visible = m_sData_Report.Contains("*** Satellite Image Loop URL - WATER VAPOR ***");
                                                            break;
                                                        case enumCurrentPosition_Global_Tropical_Cyclone_Details.Image_Satellite_HighResolution:
                                                            linkContent_Global_Tropical_Cyclone_Detail_SatelliteLoop.Visible = m_sData_Report.Contains("*** Satellite Image Loop URL - HIGH RESOLUTION ***");
                                                            break;
                                                    }
                                                    // The text is updated only when the link is shown. A
                                                    // hidden link keeps its old text.
                                                    if (linkContent_Global_Tropical_Cyclone_Detail_SatelliteLoop.Visible)
                                                    {
                                                        // These views label the link "Loop" with no ON or
                                                        // OFF part, unlike the basic satellite view, which
                                                        // names the action from its looping flag.
                                                        linkContent_Global_Tropical_Cyclone_Detail_SatelliteLoop.Text = "Loop";
                                                    }
                                                    // This is the same NESDIS credit, span and info-link
                                                    // visibility as the fallback branch of the basic
                                                    // satellite view.
                                                    linkContent_AdditionalInfo.Text = "Source: NOAA / NESDIS";
                                                    linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 13);
                                                    linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_NOAA_NESDIS;
                                                    linkContent_InfoUrl1.Visible = true;
                                                    linkContent_InfoUrl2.Visible = true;
                                                    linkContent_InfoUrl3.Visible = true;
                                                }
                                                // These four satellite views are always stretched to
                                                // the tropical size, even when the image is
                                                // unavailable.
                                                pbContent_Primary.Size = m_oSize_Content_Reports_Tropical;
                                                pbContent_Primary.SizeMode = PictureBoxSizeMode.StretchImage;
                                                break;

                                            // The SatelliteLoop detail changes only the size mode.
                                            // It sets no credit text and records no URL.
                                            case enumCurrentPosition_Global_Tropical_Cyclone_Details.SatelliteLoop:
                                                pbContent_Primary.SizeMode = PictureBoxSizeMode.AutoSize;
                                                break;
                                        }
                                        break;
                                }
                                // This is reached for every tropical-cyclone screen, including
                                // when the primary image is unavailable. The credit is shown with
                                // whatever text it last held.
                                linkContent_AdditionalInfo.Visible = true;
                                break;
                        }
                        break;
                    // The United States screens handled here are SevereWeather, Volcano and Fire.
                    // Any other screen keeps its current placement and credit.
                    case enumCurrentPosition_Main.UnitedStates:
                        switch (m_iCurrentPosition_Screen_UnitedStates)
                        {
                            case enumCurrentPosition_Screen_UnitedStates.SevereWeather:
                                // Severe weather is fitted to its own stored size rather than a
                                // literal size.
                                Content_Image_ResizeToFit(m_oSize_Content_ReportsImages_SevereWeather.Width, m_oSize_Content_ReportsImages_SevereWeather.Height);
                                // Only the Active option with Alerts activity credits Weather
                                // Underground. Otherwise the SPC credit is shown only for the
                                // Image1_Map or Image2_Radar detail.
                                if ((m_iCurrentPosition_UnitedStates_SevereWeather_Option == enumCurrentPosition_UnitedStates_SevereWeather_Options.Active) & (m_iCurrentPosition_UnitedStates_SevereWeather_Activity == 0))
                                {
                                    // Example: the Active option with activity 0 and an available
                                    // image gives "Source: Weather Underground™". The Active
                                    // option with any other activity goes to the else branch and
                                    // its detail test instead. The & evaluates both comparisons.
                                    if (!m_bIsUnavailable_PrimaryImage)
                                    {
                                        linkContent_AdditionalInfo.Text = "Source: Weather Underground™";
                                        linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 21);
                                        linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_WeatherUnderground;
                                        linkContent_AdditionalInfo.Visible = true;
                                    }
                                }
                                else
                                {
                                    // Either the map detail or the radar detail qualifies. Because
                                    // && short-circuits, the availability flag is read only when
                                    // the detail is one of those two.
                                    if (((m_iCurrentPosition_UnitedStates_SevereWeather_Detail == enumCurrentPosition_UnitedStates_SevereWeather_Details.Image1_Map) | m_iCurrentPosition_UnitedStates_SevereWeather_Detail == enumCurrentPosition_UnitedStates_SevereWeather_Details.Image2_Radar) && (!m_bIsUnavailable_PrimaryImage))
                                    {
                                        // "NWS - SPC" is 9 characters, so LinkArea(8, 9) covers it
                                        // from the first letter to the end.
                                        linkContent_AdditionalInfo.Text = "Source: NWS - SPC";
                                        linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 9);
                                        linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_NWS_StormPredictionCenter;
                                        linkContent_AdditionalInfo.Visible = true;
                                    }
                                }
                                // The severe-weather location is set after sizing and after the
                                // credit, so it applies on every severe-weather path, including
                                // one with an unavailable image.
                                pbContent_Primary.Location = m_oLocation_Content_ReportsImages;
                                break;

                            case enumCurrentPosition_Screen_UnitedStates.Volcano:
                                // United States volcano images are also fitted to 690x510 and,
                                // like the global volcano screen, set no Location.
                                Content_Image_ResizeToFit(690, 510);
                                if (!m_bIsUnavailable_PrimaryImage)
                                {
                                    // The credit depends on the volcano detail, and each branch
                                    // assigns Text. The length test after this switch therefore
                                    // always sees a value written on this pass.
                                    switch (m_iCurrentPosition_UnitedStates_Volcano_Detail)
                                    {
                                        case enumCurrentPosition_UnitedStates_Volcano_Details.Webcam1:
                                        case enumCurrentPosition_UnitedStates_Volcano_Details.Webcam2:
                                            // The URL is upper-cased once so host tests ignore
                                            // case. Checks run in order: NPS, then AVO or USGS,
                                            // then Forest Service.
                                            var _sImage_URL = m_sURL_Image.ToUpper();
                                            if (_sImage_URL.Contains("NPS.GOV"))
                                            {
                                                // "National Park Service" is 21 characters, so
                                                // LinkArea(8, 21) spans exactly the agency name to
                                                // the end of the text.
                                                linkContent_AdditionalInfo.Text = "Source: National Park Service";
                                                linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 21);
                                                linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_UnitedStates_NationalParkService;
                                            }
                                            else if ((_sImage_URL.Contains("AVO.ALASKA.EDU") | _sImage_URL.Contains("USGS.GOV")))
                                            {
                                                // The | evaluates both host tests, and either host
                                                // gives the same USGS credit with the volcano
                                                // hazards Tag.
                                                linkContent_AdditionalInfo.Text = "Source: USGS";
                                                linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 4);
                                                linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_USGS_VolcanoHazardsProgram;
                                            }
                                            else if (_sImage_URL.Contains("FS.FED.US"))
                                            {
                                                // "U.S. Forest Service" is 19 characters, so
                                                // LinkArea(8, 19) covers the whole name.
                                                linkContent_AdditionalInfo.Text = "Source: U.S. Forest Service";
                                                linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 19);
                                                linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_UnitedStates_ForestService;
                                            }
                                            else
                                            {
                                                // Empty text for an unknown host keeps the credit
                                                // hidden through the length test below. LinkArea and
                                                // Tag keep their previous values.
                                                linkContent_AdditionalInfo.Text = "";
                                            }
                                            break;
                                        // Volcano details other than Image1 and Image2 are
                                        // credited to Smithsonian / USGS.
                                        default:
                                            linkContent_AdditionalInfo.Text = "Source: Smithsonian / USGS";
                                            linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 18);
                                            linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_SmithsonianGlobalVolcanismProgram;
                                            break;
                                    }
                                    // Visible is only ever set to true here. An empty Text leaves
                                    // the credit's visibility as it was, rather than hiding it.
                                    if (linkContent_AdditionalInfo.Text.Length > 0)
                                    {
                                        linkContent_AdditionalInfo.Visible = true;
                                    }
                                }
                                break;

                            case enumCurrentPosition_Screen_UnitedStates.Fire:
                                // The Fire options handled here are FireActivityOverview,
                                // ActiveFireMaps and FireWeatherOutlooks. Any other option leaves
                                // size, location and credit unchanged.
                                switch (m_iCurrentPosition_UnitedStates_Fire_Option)
                                {
                                    case enumCurrentPosition_UnitedStates_Fire_Options.FireActivityOverview:
                                        // The fire activity overview is fitted to 690x565, which
                                        // is taller than the 510 used for tsunami and volcano
                                        // images.
                                        Content_Image_ResizeToFit(690, 565);
                                        // The image sits 10 px below the Fire details group box.
                                        // For example, Top 40 and Height 100 give y=150.
                                        pbContent_Primary.Location = new Point(5, gbContent_UnitedStates_Fire_Details.Top + gbContent_UnitedStates_Fire_Details.Height + 10);
                                        if (!m_bIsUnavailable_PrimaryImage)
                                        {
                                            linkContent_AdditionalInfo.Text = "Source: U.S. Forest Service";
                                            linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 19);
                                            // The overview and the active fire maps share this
                                            // Forest Service credit, with
                                            // UPDATER.URL_Info_USFS_ActiveFireMappingProgram as
                                            // Tag. The volcano webcam Forest Service credit uses a
                                            // different Tag.
                                            linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_USFS_ActiveFireMappingProgram;
                                            linkContent_AdditionalInfo.Visible = true;
                                        }
                                        break;

                                    case enumCurrentPosition_UnitedStates_Fire_Options.ActiveFireMaps:
                                        // This switches on a bool. When the legend was requested,
                                        // the detail falls back to whichever map link is coloured
                                        // m_oColor_Red, checked in this order. If none is red, it
                                        // stays on MapLegend.
                                        switch (m_iCurrentPosition_UnitedStates_Fire_Detail == enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_MapLegend)
                                        {
                                            case false:
                                                // The legend link is disabled only while the
                                                // Topography map is the detail.
                                                linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend.Enabled = !(m_iCurrentPosition_UnitedStates_Fire_Detail == enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_Topography);
                                                break;
                                            case true:
                                                // Example: with LandStatus red and LandCover not
                                                // red, the detail becomes ActiveFireMap_LandStatus.
                                                // The second test below then places the map image
                                                // instead of opening the legend viewer.
                                                switch ((linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.LinkColor == m_oColor_Red))
                                                {
                                                    case true:
                                                        m_iCurrentPosition_UnitedStates_Fire_Detail = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_LandCover;
                                                        break;
                                                    case false:
                                                        switch (linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.LinkColor == m_oColor_Red)
                                                        {
                                                            case true:
                                                                m_iCurrentPosition_UnitedStates_Fire_Detail = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_LandStatus;
                                                                break;
                                                            case false:
                                                                switch (linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.LinkColor == m_oColor_Red)
                                                                {
                                                                    case true:
                                                                        m_iCurrentPosition_UnitedStates_Fire_Detail = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_ForecastedFireDanger;
                                                                        break;
                                                                    case false:
                                                                        switch (linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.LinkColor == m_oColor_Red)
                                                                        {
                                                                            case true:
                                                                                m_iCurrentPosition_UnitedStates_Fire_Detail = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_FireWeatherWatchesWarnings;
                                                                                break;
                                                                        }
                                                                        break;
                                                                }
                                                                break;
                                                        }
                                                        break;
                                                }
                                                break;
                                        }
                                        // This second test sees the detail after the fallback
                                        // above, so the legend viewer opens only while the detail
                                        // is still MapLegend.
                                        switch (m_iCurrentPosition_UnitedStates_Fire_Detail == enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_MapLegend)
                                        {
                                            case false:
                                                // Map views use the shared reports location at their
                                                // natural size. The legend path changes neither the
                                                // location nor the size mode.
                                                pbContent_Primary.Location = m_oLocation_Content_ReportsImages;
                                                pbContent_Primary.SizeMode = PictureBoxSizeMode.AutoSize;
                                                break;
                                            case true:
                                                // At most one legend viewer is opened while the flag
                                                // is set. This method sets the flag but never clears
                                                // it.
                                                if (!Program.g_bIsShowingLegend_ImageViewer)
                                                {
                                                    // The viewer is built with the argument true and
                                                    // given the current primary image. Its title suffix
                                                    // follows the same red-link order as the fallback
                                                    // above.
                                                    Form _oFormImageViewer = new frmImageViewer(true);
                                                    // If no link is red, the title stays "Map Legend - "
                                                    // with nothing after the dash.
                                                    var _sTitle = "Map Legend - ";
                                                    if (linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.LinkColor == m_oColor_Red)
                                                    {
                                                        // Example: a LandCover link reading "Land Cover"
                                                        // gives the title "Map Legend - Land Cover".
                                                        _sTitle += linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.Text;
                                                    }
                                                    else if (linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.LinkColor == m_oColor_Red)
                                                    {
                                                        _sTitle += linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.Text;
                                                    }
                                                    else if (linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.LinkColor == m_oColor_Red)
                                                    {
                                                        _sTitle += linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.Text;
                                                    }
                                                    else if (linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.LinkColor == m_oColor_Red)
                                                    {
                                                        _sTitle += linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.Text;
                                                    }
                                                    // Link label text escapes an ampersand as "&&" so it
                                                    // is not taken as a mnemonic. A form title shows
                                                    // text literally, so the pair is collapsed back to
                                                    // one "&".
                                                    _oFormImageViewer.Text = _sTitle.Replace("&&", "&");
                                                    ((frmImageViewer)_oFormImageViewer).EnlargeImage(m_oImage_Content_Primary);
                                                    Program.g_bIsShowingLegend_ImageViewer = true;
                                                }
                                                break;
                                        }
                                        // The credit is set after the legend handling, so the
                                        // legend path also gets the Forest Service credit when the
                                        // image is available.
                                        if (!m_bIsUnavailable_PrimaryImage)
                                        {
                                            linkContent_AdditionalInfo.Text = "Source: U.S. Forest Service";
                                            linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 19);
                                            linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_USFS_ActiveFireMappingProgram;
                                            linkContent_AdditionalInfo.Visible = true;
                                        }
                                        break;
                                    case enumCurrentPosition_UnitedStates_Fire_Options.FireWeatherOutlooks:
                                        // Fire weather outlooks are placed before they are fitted,
                                        // which is the reverse of the tsunami order. They are
                                        // fitted to the stored reports size rather than to literal
                                        // numbers.
                                        pbContent_Primary.Location = m_oLocation_Content_ReportsImages;
                                        Content_Image_ResizeToFit(m_oSize_Content_ReportsImages.Width, m_oSize_Content_ReportsImages.Height);
                                        if (!m_bIsUnavailable_PrimaryImage)
                                        {
                                            linkContent_AdditionalInfo.Text = "Source: NWS - SPC";
                                            linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 9);
                                            linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_NWS_StormPredictionCenter;
                                            linkContent_AdditionalInfo.Visible = true;
                                        }
                                        break;
                                }
                                break;
                        }
                        break;

                    case enumCurrentPosition_Main.Locations:
                        // Both groups are accepted only on their WeatherCurrentConditions screen.
                        // The non-short-circuit | and & evaluate all four comparisons.
                        if (((m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_UnitedStates) & (m_iCurrentPosition_Screen_Location_UnitedStates == enumCurrentPosition_Screen_Location.Weather)) | ((m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_Global) & (m_iCurrentPosition_Screen_Location_Global == enumCurrentPosition_Screen_Location.Weather)))
                        {
                            // The outer condition allows only these two groups, so _oLocation is
                            // assigned before the detail switch uses it.
                            Location _oLocation = null;
                            // _iSearchDetail starts as Unassigned. The outer test admits only the
                            // two groups, and each of them replaces the value in the switch below.
                            enumCurrentPosition_Location_Weather_Details _iSearchDetail = enumCurrentPosition_Location_Weather_Details.Unassigned;
                            switch (m_iCurrentPosition_Location_Group)
                            {
                                case Program.enumAlertGrouping.Locations_Global:
                                    // The global case reads the global index and weather detail,
                                    // and the United States case reads its own fields, so the two
                                    // groups keep separate positions.
                                    var _iLocationIndex_Global = m_iCurrentPosition_Location_Global_Index;
                                    _oLocation = USER.Locations_Global[_iLocationIndex_Global];
                                    _iSearchDetail = m_iCurrentPosition_Location_Global_Weather_Detail;
                                    break;
                                case Program.enumAlertGrouping.Locations_UnitedStates:
                                    var _iLocationIndex_UnitedStates = m_iCurrentPosition_Location_UnitedStates_Index;
                                    _oLocation = USER.Locations_UnitedStates[_iLocationIndex_UnitedStates];
                                    _iSearchDetail = m_iCurrentPosition_Location_UnitedStates_Weather_Detail;
                                    break;
                            }
                            // Detail values other than RadarLocal, RadarRegional and Satellite
                            // change nothing in this block.
                            switch (_iSearchDetail)
                            {
                                case enumCurrentPosition_Location_Weather_Details.RadarLocal:
                                    // The information line's Y is the group box's Height plus 25,
                                    // without adding the group box's Top. The group box's Width
                                    // also sets the line's width.
                                    lblContent_InformationLine1.Location = new Point(5, gbContent_Location_Weather_Details.Height + 25);
                                    lblContent_InformationLine1.Size = new Size(gbContent_Location_Weather_Details.Width, 20);
                                    lblContent_InformationLine1.Visible = true;
                                    // The radar caption is set before the station check, so it
                                    // reads "NEXRAD Local Radar" even when the location has no
                                    // station.
                                    lblContent_Weather_Satellite_ImageType.Text = "NEXRAD Local Radar";
                                    lblContent_Weather_Satellite_ImageType.Location = new Point(5, lblContent_InformationLine1.Location.Y + 40);
                                    lblContent_Weather_Satellite_ImageType.Size = new Size(gbContent_Location_Weather_Details.Width, 20);
                                    lblContent_Weather_Satellite_ImageType.Visible = true;
                                    // A station code ending in "XXX" means the location has no
                                    // radar. The picture box is hidden, and _blnContentAvailable
                                    // is set so the final step does not show it again.
                                    if (_oLocation.RadarStationCode.EndsWith("XXX"))
                                    {
                                        // Example: a station code such as "ABCXXX" ends with
                                        // "XXX", so this branch shows the no-station message in
                                        // Firebrick and hides the toggle. A null RadarStationCode
                                        // throws at the test above and ends in the catch.
                                        lblContent_InformationLine1.Text = "No Radar Station Available For This Location";
                                        lblContent_InformationLine1.ForeColor = Color.Firebrick;
                                        linkContent_Weather_RadarSatellite_ImageType_Toggle.Visible = false;
                                        pbContent_Primary.Visible = false;
                                        _blnContentAvailable = true;
                                    }
                                    else
                                    {
                                        // Local radar keeps the image's natural size and is not
                                        // passed to the fit method, unlike regional radar.
                                        pbContent_Primary.SizeMode = PictureBoxSizeMode.AutoSize;
                                        pbContent_Primary.Location = m_oLocation_Content_ReportsImages_Weather_Images;
                                        // Minimum and Maximum are set before Value because a
                                        // TrackBar throws ArgumentOutOfRangeException for a Value
                                        // outside its range. The zoom range is 1 to 5.
                                        trackbarContent_Weather_ZoomLevel.Minimum = 1;
                                        trackbarContent_Weather_ZoomLevel.Maximum = 5;
                                        switch (m_bIsUnavailable_PrimaryImage)
                                        {
                                            case true:
                                                // Every zoom control and the toggle are disabled,
                                                // but the trackbar's Value is left as it was.
                                                trackbarContent_Weather_ZoomLevel.Enabled = false;
                                                linkContent_Location_Weather_ZoomLevel_Increase.Enabled = false;
                                                linkContent_Location_Weather_ZoomLevel_Decrease.Enabled = false;
                                                linkContent_Weather_RadarSatellite_ImageType_Toggle.Enabled = false;
                                                // With no image, the toggle is disabled and reset to
                                                // "Loop ON" so it does not show a stale "Loop OFF".
                                                linkContent_Weather_RadarSatellite_ImageType_Toggle.Text = "Loop ON";
                                                break;
                                            case false:
                                                trackbarContent_Weather_ZoomLevel.Value = m_iCurrentLocation_UnitedStates_Weather_RadarLocal_ZoomLevel;
                                                // Increase stays enabled up to level 4 and Decrease
                                                // from level 2. For example, at 5 only Decrease
                                                // works and at 1 only Increase works.
                                                linkContent_Location_Weather_ZoomLevel_Increase.Enabled = (m_iCurrentLocation_UnitedStates_Weather_RadarLocal_ZoomLevel <= 4);
                                                linkContent_Location_Weather_ZoomLevel_Decrease.Enabled = (m_iCurrentLocation_UnitedStates_Weather_RadarLocal_ZoomLevel >= 2);
                                                trackbarContent_Weather_ZoomLevel.Enabled = true;
                                                linkContent_Weather_RadarSatellite_ImageType_Toggle.Enabled = true;
                                                // The text names the action a click will take, based
                                                // on the local-radar looping flag.
                                                linkContent_Weather_RadarSatellite_ImageType_Toggle.Text = "Loop " + (m_bIsLooping_Locations_Weather_Image_RadarLocal ? "OFF" : "ON");
                                                break;
                                        }
                                        // The station line joins the code and the place with an en
                                        // dash. For example, code "ABC" and place "Harbor" give
                                        // "ABC – Harbor".
                                        lblContent_InformationLine1.Text = _oLocation.RadarStationCode + " – " + _oLocation.RadarStationLocation;
                                        lblContent_InformationLine1.ForeColor = Color.MediumBlue;
                                        // The rows stack from the group box height: info line at
                                        // +25, image type at +40 below it, toggle at +65 below it.
                                        // A height of 100 gives 125, 165 and 190.
                                        linkContent_Weather_RadarSatellite_ImageType_Toggle.Location = new Point(5, lblContent_InformationLine1.Location.Y + 65);
                                        linkContent_Weather_RadarSatellite_ImageType_Toggle.Size = new Size(gbContent_Location_Weather_Details.Width, 20);
                                        linkContent_Weather_RadarSatellite_ImageType_Toggle.Visible = true;
                                        // The zoom panel is placed at a fixed point for local
                                        // radar and satellite. Regional radar hides it.
                                        pnlContent_Weather_ZoomLevel.Location = new Point(648, 295);
                                        pnlContent_Weather_ZoomLevel.Visible = true;
                                        // The credit is set only in this station branch, so the
                                        // no-station branch leaves the credit's text and
                                        // visibility as they were.
                                        if (!m_bIsUnavailable_PrimaryImage)
                                        {
                                            linkContent_AdditionalInfo.Text = "Source: Weather Underground™";
                                            linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 21);
                                            linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_WeatherUnderground;
                                            linkContent_AdditionalInfo.Visible = true;
                                        }
                                    }
                                    // Only the radar view stays visible; the other weather and
                                    // news panels are hidden.
                                    lblContent_InformationLine2.Visible = false;
                                    pnlContent_Weather_CurrentConditions.Visible = false;
                                    pnlContent_Weather_LocalForecast.Visible = false;
                                    pnlContent_Weather_AlertsMapLegend.Visible = false;
                                    gbContent_Activity.Visible = false;
                                    pnlContent_News.Visible = false;
                                    break;

                                case enumCurrentPosition_Location_Weather_Details.RadarRegional:
                                    lblContent_InformationLine1.Location = new Point(5, gbContent_Location_Weather_Details.Height + 25);
                                    lblContent_InformationLine1.Size = new Size(gbContent_Location_Weather_Details.Width, 20);
                                    lblContent_InformationLine1.Visible = true;
                                    // Regional radar repeats the local radar label layout; only
                                    // the caption differs.
                                    lblContent_Weather_Satellite_ImageType.Text = "NEXRAD Regional Radar";
                                    lblContent_Weather_Satellite_ImageType.Location = new Point(5, lblContent_InformationLine1.Location.Y + 40);
                                    lblContent_Weather_Satellite_ImageType.Size = new Size(gbContent_Location_Weather_Details.Width, 20);
                                    lblContent_Weather_Satellite_ImageType.Visible = true;
                                    // The same "XXX" suffix test as local radar hides the box and
                                    // sets the flag that keeps it hidden at the end.
                                    if (_oLocation.RadarStationCode.EndsWith("XXX"))
                                    {
                                        lblContent_InformationLine1.Text = "No Radar Station Available For This Location";
                                        lblContent_InformationLine1.ForeColor = Color.Firebrick;
                                        linkContent_Weather_RadarSatellite_ImageType_Toggle.Visible = false;
                                        pbContent_Primary.Visible = false;
                                        _blnContentAvailable = true;
                                    }
                                    else
                                    {
                                        // Regional radar is fitted to 678x495. It has no zoom
                                        // controls, unlike local radar.
                                        Content_Image_ResizeToFit(678, 495);
                                        lblContent_InformationLine1.Text = _oLocation.RadarStationCode + " – " + _oLocation.RadarStationLocation;
                                        lblContent_InformationLine1.ForeColor = Color.MediumBlue;
                                        pbContent_Primary.Location = m_oLocation_Content_ReportsImages_Weather_Images;
                                        switch (m_bIsUnavailable_PrimaryImage)
                                        {
                                            case true:
                                                // With no image, only the toggle is disabled here.
                                                // Regional radar has no zoom controls to reset,
                                                // because its zoom panel is hidden below.
                                                linkContent_Weather_RadarSatellite_ImageType_Toggle.Enabled = false;
                                                linkContent_Weather_RadarSatellite_ImageType_Toggle.Text = "Loop ON";
                                                break;
                                            case false:
                                                linkContent_Weather_RadarSatellite_ImageType_Toggle.Enabled = true;
                                                // The text uses the regional looping flag, kept
                                                // separate from the local one.
                                                linkContent_Weather_RadarSatellite_ImageType_Toggle.Text = "Loop " + (m_bIsLooping_Locations_Weather_Image_RadarRegional ? "OFF" : "ON");
                                                break;
                                        }
                                        linkContent_Weather_RadarSatellite_ImageType_Toggle.Location = new Point(5, lblContent_InformationLine1.Location.Y + 65);
                                        linkContent_Weather_RadarSatellite_ImageType_Toggle.Size = new Size(gbContent_Location_Weather_Details.Width, 20);
                                        linkContent_Weather_RadarSatellite_ImageType_Toggle.Visible = true;
                                        if (!m_bIsUnavailable_PrimaryImage)
                                        {
                                            linkContent_AdditionalInfo.Text = "Source: Weather Underground™";
                                            linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 21);
                                            linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_WeatherUnderground;
                                            linkContent_AdditionalInfo.Visible = true;
                                        }
                                    }
                                    lblContent_InformationLine2.Visible = false;
                                    pnlContent_Weather_CurrentConditions.Visible = false;
                                    pnlContent_Weather_LocalForecast.Visible = false;
                                    pnlContent_Weather_AlertsMapLegend.Visible = false;
                                    pnlContent_Weather_ZoomLevel.Visible = false;
                                    gbContent_Activity.Visible = false;
                                    pnlContent_News.Visible = false;
                                    break;

                                case enumCurrentPosition_Location_Weather_Details.Satellite:
                                    // Satellite has no station check, so on every satellite path
                                    // the picture box is placed and then made visible at the end.
                                    pbContent_Primary.Location = m_oLocation_Content_ReportsImages_Weather_Images;
                                    // Latitude and Longitude are trimmed strings. A null value
                                    // throws here and ends in the catch.
                                    var _sLatitude = _oLocation.Latitude.Trim();
                                    var _sLongitude = _oLocation.Longitude.Trim();
                                    _sLatitude = _sLatitude + "°";
                                    // A leading "-" is dropped and " S" (or " W" below) is
                                    // appended; otherwise " N" (or " E"). The degree sign is added
                                    // first, so "12.5" becomes "12.5° N".
                                    _sLatitude = _sLatitude.StartsWith("-") ? Program.SubString_Mid(_sLatitude, 1, _sLatitude.Length - 1) + " S" : _sLatitude + " N";
                                    _sLongitude = _sLongitude + "°";
                                    // Example: longitude "151.2" becomes "151.2°" and then "151.2°
                                    // E", so the line ends with "Longitude: 151.2° E".
                                    _sLongitude = _sLongitude.StartsWith("-") ? Program.SubString_Mid(_sLongitude, 1, _sLongitude.Length - 1) + " W" : _sLongitude + " E";
                                    lblContent_InformationLine1.Text = "Latitude: " + _sLatitude + ", Longitude: " + _sLongitude;
                                    lblContent_InformationLine1.ForeColor = Color.MediumBlue;
                                    lblContent_InformationLine1.Location = new Point(5, gbContent_Location_Weather_Details.Height + 25);
                                    lblContent_InformationLine1.Size = new Size(gbContent_Location_Weather_Details.Width, 20);
                                    lblContent_InformationLine1.Visible = true;
                                    // Each location group keeps its own infrared choice and zoom
                                    // level.
                                    var _blnIsInfrared = false;
                                    switch (m_iCurrentPosition_Location_Group)
                                    {
                                        case Program.enumAlertGrouping.Locations_Global:
                                            _blnIsInfrared = m_bCurrentLocation_Global_Weather_Satellite_DoInfrared;
                                            break;
                                        case Program.enumAlertGrouping.Locations_UnitedStates:
                                            _blnIsInfrared = m_bCurrentLocation_UnitedStates_Weather_Satellite_DoInfrared;
                                            break;
                                    }
                                    // The caption set here is read again further down: the toggle
                                    // text checks this label for "VISIBLE".
                                    switch (_blnIsInfrared)
                                    {
                                        case true:
                                            lblContent_Weather_Satellite_ImageType.Text = "INFRARED Satellite";
                                            break;
                                        case false:
                                            lblContent_Weather_Satellite_ImageType.Text = "VISIBLE Satellite";
                                            break;
                                    }
                                    // Minimum and Maximum are set again for satellite, in the same
                                    // order as for local radar, before any Value is assigned.
                                    trackbarContent_Weather_ZoomLevel.Minimum = 1;
                                    trackbarContent_Weather_ZoomLevel.Maximum = 5;
                                    switch (m_bIsUnavailable_PrimaryImage)
                                    {
                                        case true:
                                            // With no image, the type label is blanked and the
                                            // zoom controls and toggle are turned off.
                                            lblContent_Weather_Satellite_ImageType.Text = "";
                                            trackbarContent_Weather_ZoomLevel.Enabled = false;
                                            linkContent_Location_Weather_ZoomLevel_Increase.Enabled = false;
                                            linkContent_Location_Weather_ZoomLevel_Decrease.Enabled = false;
                                            // When the satellite image is unavailable, the toggle
                                            // is hidden rather than only disabled. Local radar
                                            // only disables it.
                                            linkContent_Weather_RadarSatellite_ImageType_Toggle.Visible = false;
                                            break;
                                        case false:
                                            switch (m_iCurrentPosition_Location_Group)
                                            {
                                                case Program.enumAlertGrouping.Locations_Global:
                                                    // The trackbar Value comes from the current group's
                                                    // satellite zoom level. A stored level outside 1 to
                                                    // 5 makes this assignment throw, which skips the
                                                    // rest and lands in the catch.
                                                    trackbarContent_Weather_ZoomLevel.Value = m_iCurrentLocation_Global_Weather_Satellite_ZoomLevel;
                                                    // Example: a global satellite level of 3 enables
                                                    // both Increase and Decrease, since 3 is at most 4
                                                    // and at least 2.
                                                    linkContent_Location_Weather_ZoomLevel_Increase.Enabled = (m_iCurrentLocation_Global_Weather_Satellite_ZoomLevel <= 4);
                                                    linkContent_Location_Weather_ZoomLevel_Decrease.Enabled = (m_iCurrentLocation_Global_Weather_Satellite_ZoomLevel >= 2);
                                                    break;
                                                case Program.enumAlertGrouping.Locations_UnitedStates:
                                                    trackbarContent_Weather_ZoomLevel.Value = m_iCurrentLocation_UnitedStates_Weather_Satellite_ZoomLevel;
                                                    linkContent_Location_Weather_ZoomLevel_Increase.Enabled = (m_iCurrentLocation_UnitedStates_Weather_Satellite_ZoomLevel <= 4);
                                                    linkContent_Location_Weather_ZoomLevel_Decrease.Enabled = (m_iCurrentLocation_UnitedStates_Weather_Satellite_ZoomLevel >= 2);
                                                    break;
                                            }
                                            trackbarContent_Weather_ZoomLevel.Enabled = true;
                                            linkContent_Weather_RadarSatellite_ImageType_Toggle.Enabled = true;
                                            // The toggle offers the other image type, so it relies
                                            // on the label text set just above. "VISIBLE" in the
                                            // label yields "Switch to INFRARED".
                                            linkContent_Weather_RadarSatellite_ImageType_Toggle.Text = "Switch to " + (lblContent_Weather_Satellite_ImageType.Text.Contains("VISIBLE") ? "INFRARED" : "VISIBLE");
                                            // The toggle is positioned only when the image is
                                            // available. In the unavailable case it is hidden and
                                            // keeps its previous position.
                                            linkContent_Weather_RadarSatellite_ImageType_Toggle.Location = new Point(5, lblContent_InformationLine1.Location.Y + 65);
                                            linkContent_Weather_RadarSatellite_ImageType_Toggle.Size = new Size(gbContent_Location_Weather_Details.Width, 20);
                                            linkContent_Weather_RadarSatellite_ImageType_Toggle.Visible = true;
                                            break;
                                    }
                                    // The label is placed after the switch, so it is positioned
                                    // even when it was blanked above.
                                    lblContent_Weather_Satellite_ImageType.Location = new Point(5, lblContent_InformationLine1.Location.Y + 40);
                                    lblContent_Weather_Satellite_ImageType.Size = new Size(gbContent_Location_Weather_Details.Width, 20);
                                    lblContent_Weather_Satellite_ImageType.Visible = true;
                                    // The zoom panel is shown even when the satellite image is
                                    // unavailable, with the controls inside it disabled above.
                                    pnlContent_Weather_ZoomLevel.Location = new Point(648, 295);
                                    pnlContent_Weather_ZoomLevel.Visible = true;
                                    // Satellite always uses the image's natural size, and nothing
                                    // on this path calls the fit method.
                                    pbContent_Primary.SizeMode = PictureBoxSizeMode.AutoSize;
                                    if (!m_bIsUnavailable_PrimaryImage)
                                    {
                                        linkContent_AdditionalInfo.Text = "Source: Weather Underground™";
                                        linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 21);
                                        linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_WeatherUnderground;
                                        linkContent_AdditionalInfo.Visible = true;
                                    }
                                    lblContent_InformationLine2.Visible = false;
                                    pnlContent_Weather_CurrentConditions.Visible = false;
                                    pnlContent_Weather_LocalForecast.Visible = false;
                                    pnlContent_Weather_AlertsMapLegend.Visible = false;
                                    gbContent_Activity.Visible = false;
                                    pnlContent_News.Visible = false;
                                    break;
                            }
                        }
                        // This test runs after the weather block whether or not that block ran. It
                        // needs the FireOther screen, so it never matches together with the United
                        // States weather test.
                        if ((m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_UnitedStates) && (m_iCurrentPosition_Screen_Location_UnitedStates == enumCurrentPosition_Screen_Location.FireOther))
                        {
                            // FireOther details other than Map1 and Map2 change nothing here.
                            switch (m_iCurrentPosition_Location_UnitedStates_FireOther_Detail)
                            {
                                case enumCurrentPosition_Location_FireOther_Details.Map1:
                                    // The fire-perimeter legend left over from Map2 is removed
                                    // before Map1 is sized.
                                    pbContent_Secondary.Visible = false;
                                    // Clearing the secondary image also means the snapshot below
                                    // clears its saved copy, since that copy is kept only for a
                                    // non-null image.
                                    pbContent_Secondary.Image = null;
                                    // Map1 is fitted to the stored tsunami/volcano/landslide/fire
                                    // size but sets no Location, so the box stays where it was.
                                    Content_Image_ResizeToFit(m_oSize_Content_Reports_TsunamiVolcanoLandslideFire.Width, m_oSize_Content_Reports_TsunamiVolcanoLandslideFire.Height);
                                    if (!m_bIsUnavailable_PrimaryImage)
                                    {
                                        // The marker "CAL FIRE |" in the report selects the CAL
                                        // FIRE credit; any other report is credited to InciWeb.
                                        if (m_sData_Report.Contains("CAL FIRE |"))
                                        {
                                            // "CAL FIRE" is 8 characters, so LinkArea(8, 8) covers
                                            // it. The marker needs the space and the bar exactly
                                            // as written.
                                            linkContent_AdditionalInfo.Text = "Source: CAL FIRE";
                                            linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 8);
                                            linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_CalFire;
                                        }
                                        else
                                        {
                                            // Neither fire-map credit sets Visible, so the
                                            // credit's visibility on this path is whatever it was
                                            // before this handler ran.
                                            linkContent_AdditionalInfo.Text = "Source: InciWeb";
                                            linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 7);
                                            linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_InciWeb;
                                        }
                                    }
                                    break;

                                case enumCurrentPosition_Location_FireOther_Details.Map2:
                                    // AutoSize is set first so the size check below sees the
                                    // natural size.
                                    pbContent_Primary.SizeMode = PictureBoxSizeMode.AutoSize;
                                    // With no image, the box stays on AutoSize, no legend is
                                    // loaded and the secondary box is left as it was.
                                    if (!m_bIsUnavailable_PrimaryImage)
                                    {
                                        // The box starts at the image's natural size. If either
                                        // side exceeds 510 it becomes a fixed 510x510 and the
                                        // image is stretched without keeping its shape. For
                                        // example, 800x400 is drawn at 510x510.
                                        if ((pbContent_Primary.Image.Width > 510) | (pbContent_Primary.Image.Height > 510))
                                        {
                                            pbContent_Primary.Size = new Size(510, 510);
                                            pbContent_Primary.SizeMode = PictureBoxSizeMode.StretchImage;
                                        }
                                        // The legend is loaded from an embedded resource, so its
                                        // name must match the resource path exactly.
                                        pbContent_Secondary.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Legend_Fire_Perimeters.jpg");
                                        // This must run after the primary size is final. The
                                        // legend sits 14 px right of the primary's right edge at
                                        // the same top; a primary at x=5 and 510 wide puts the
                                        // legend at x=529.
                                        pbContent_Secondary.Location = new Point((pbContent_Primary.Location.X + pbContent_Primary.Size.Width + 14), pbContent_Primary.Location.Y);
                                        pbContent_Secondary.SizeMode = PictureBoxSizeMode.AutoSize;
                                        pbContent_Secondary.Visible = true;
                                        // "GeoMAC" is 6 characters, so LinkArea(8, 6) covers it.
                                        // As with Map1, Visible is not set here.
                                        linkContent_AdditionalInfo.Text = "Source: GeoMAC";
                                        linkContent_AdditionalInfo.LinkArea = new LinkArea(8, 6);
                                        linkContent_AdditionalInfo.Tag = UPDATER.URL_Info_GeoMAC;
                                    }
                                    break;
                            }
                        }
                        break;
                }
                // This is cleared before the copies, so it ends true only if at least one of the
                // three boxes holds an image.
                m_bIsAvailable_SavedImageOverlays = false;
                // The snapshot runs after all sizing so it records the final image, location, size
                // and mode. Boxes without an image have their saved copy cleared.
                if (USER.Application_PreserveScreenPositions)
                {
                    // Each of the three boxes is handled the same way. A non-null image copies
                    // image, location, size and mode to the saved box and sets the flag, and a
                    // null image clears only the saved image. When
                    // Application_PreserveScreenPositions is false, the saved boxes are left
                    // untouched and the flag stays false.
                    switch (pbContent_Primary.Image != null) 
                    {
                        case true:
                            pbContent_Primary_SavedImage.Image = pbContent_Primary.Image;
                            pbContent_Primary_SavedImage.Location = pbContent_Primary.Location;
                            pbContent_Primary_SavedImage.Size = pbContent_Primary.Size;
                            pbContent_Primary_SavedImage.SizeMode = pbContent_Primary.SizeMode;
                            m_bIsAvailable_SavedImageOverlays = true;
                            break;

                        case false:
                            // Only Image is cleared here; the saved box keeps its last Location,
                            // Size and SizeMode.
                            pbContent_Primary_SavedImage.Image = null;
                            break;
                    }

                    switch (pbContent_Secondary.Image != null) 
                    {
                        case true:
                            // The secondary box holds the fire-perimeter legend when Map2 loaded
                            // it. Map1 clears it before this point, so its saved copy is cleared
                            // too.
                            pbContent_Secondary_SavedImage.Image = pbContent_Secondary.Image;
                            pbContent_Secondary_SavedImage.Location = pbContent_Secondary.Location;
                            pbContent_Secondary_SavedImage.Size = pbContent_Secondary.Size;
                            pbContent_Secondary_SavedImage.SizeMode = pbContent_Secondary.SizeMode;
                            m_bIsAvailable_SavedImageOverlays = true;
                            break;
                            
                        case false:
                            pbContent_Secondary_SavedImage.Image = null;
                            break;
                    }

                    // The globe map is copied as it stands, even though this method never sets it.
                    switch (pbContent_Earthquake_GlobeMap.Image != null) 
                    {
                        case true:
                            pbContent_Earthquake_GlobeMap_SavedImage.Image = pbContent_Earthquake_GlobeMap.Image;
                            pbContent_Earthquake_GlobeMap_SavedImage.Location = pbContent_Earthquake_GlobeMap.Location;
                            pbContent_Earthquake_GlobeMap_SavedImage.Size = pbContent_Earthquake_GlobeMap.Size;
                            pbContent_Earthquake_GlobeMap_SavedImage.SizeMode = pbContent_Earthquake_GlobeMap.SizeMode;
                            m_bIsAvailable_SavedImageOverlays = true;
                            break;

                        case false:
                            pbContent_Earthquake_GlobeMap_SavedImage.Image = null;
                            break;
                    }
                }
                // The primary box is shown on every path except the no-radar ones, which hid it on
                // purpose.
                if (!_blnContentAvailable)
                {
                    pbContent_Primary.Visible = true;
                }
                // The text and news views are hidden so the image is the only content shown.
                rtbContent1.Visible = false;
                rtbContent2.Visible = false;
                pnlContent_News.Visible = false;
            }
            catch (Exception _oException)
            {
                // Every failure above, including a bad Result cast, a missing location or a null
                // image, ends here.
                Program.HandleTheError("frmMain - Content_Image_Download_RunWorkerCompleted", _oException, !m_bIsTaskbarMode);
            }
        }
    }
}
