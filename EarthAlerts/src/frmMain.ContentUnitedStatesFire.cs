/*
 * Drives the United States > Fire section of the main form. Content_UnitedStates_Fire_Option lays
 * out the option and detail group boxes for the option stored in
 * m_iCurrentPosition_UnitedStates_Fire_Option and picks a starting detail. It then calls
 * Content_UnitedStates_Fire_Detail, sets which boxes are visible and marks the chosen option link
 * red. The detail method fills a rich text box with report text, downloads an image, or launches
 * external content, then highlights the detail link. Link colors double as memory: a red link
 * records the last shown detail and is read back after external launches.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace EarthAlerts
{
    public partial class frmMain : System.Windows.Forms.Form
    {






        /// <summary>
        /// Changes the layout and the shared position fields, then relies on
        /// Content_UnitedStates_Fire_Detail to load the content. The wait cursor is restored at the
        /// end whether or not an exception was caught.
        /// </summary>
        private void Content_UnitedStates_Fire_Option()
		{
			//Process single United States>Fire option
			Cursor = System.Windows.Forms.Cursors.WaitCursor;

			try
			{
				// Every option link is reset to blue first, so only the one re-marked red further
				// down stays highlighted.
				linkContent_UnitedStates_Fire_Option_FireActivityOverview.LinkColor = Color.Blue;
				linkContent_UnitedStates_Fire_Option_ActiveFireMaps.LinkColor = Color.Blue;
				linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.LinkColor = Color.Blue;

				// Clears the activity button list before any item is added; only the
				// FireWeatherOutlooks case adds items back.
				Content_Activity_Reset();

				// The options box is placed first because each detail box is stacked at its Top +
				// Height, e.g. Top 40 and Height 60 put the detail box at y = 100.
				gbContent_UnitedStates_Fire_Options.Location = m_oLocation_Content_OptionsDetails;
				// There is no default case, so an option value outside these three moves no box
				// and keeps the previous detail position.
				switch (m_iCurrentPosition_UnitedStates_Fire_Option)
				{
					case enumCurrentPosition_UnitedStates_Fire_Options.FireActivityOverview:
						gbContent_UnitedStates_Fire_Details.Location = new Point(5, gbContent_UnitedStates_Fire_Options.Top + gbContent_UnitedStates_Fire_Options.Height);
						// The overview option always starts on the Report detail.
						m_iCurrentPosition_UnitedStates_Fire_Detail = enumCurrentPosition_UnitedStates_Fire_Details.Report;
						break;
					case enumCurrentPosition_UnitedStates_Fire_Options.ActiveFireMaps:
						gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Location = new Point(5, gbContent_UnitedStates_Fire_Options.Top + gbContent_UnitedStates_Fire_Options.Height);
						// The maps option starts on the topography map, shown in its own detail
						// box rather than the shared one.
						m_iCurrentPosition_UnitedStates_Fire_Detail = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_Topography;
						break;
					case enumCurrentPosition_UnitedStates_Fire_Options.FireWeatherOutlooks:
						gbContent_UnitedStates_Fire_Details.Location = new Point(5, gbContent_UnitedStates_Fire_Options.Top + gbContent_UnitedStates_Fire_Options.Height);
						// The activity box sits directly under the shared detail box, which must
						// be placed on the line before.
						gbContent_Activity.Location = new Point(5, gbContent_UnitedStates_Fire_Details.Top + gbContent_UnitedStates_Fire_Details.Height);
						// Tags take the form number|header; the three items are added in order 1,
						// 2, 3, matching the activity index set below.
						Content_Activity_AddItem(m_oColor_GrayLight, "1|SPC_FIRE_WEATHER_OUTLOOK_DAY1", "Fire Weather Outlook" + Program.g_LF + "(Day 1)");
						Content_Activity_AddItem(m_oColor_GrayLight, "2|SPC_FIRE_WEATHER_OUTLOOK_DAY2", "Fire Weather Outlook" + Program.g_LF + "(Day 2)");
						Content_Activity_AddItem(m_oColor_GrayLight, "3|SPC_FIRE_WEATHER_OUTLOOK_EXTENDED", "Fire Weather Outlook" + Program.g_LF + "(Days 3-8)");

                        btnContent_Activity1.Tag.ToString();

                        // Activity index and report header must be set before
                        // Content_UnitedStates_Fire_Detail runs, since it selects the activity
                        // button and picks the outlook section from them.
                        m_iCurrentPosition_UnitedStates_Fire_Activity = 1;
						m_sCurrentPosition_UnitedStates_Fire_ReportHeader = "SPC_FIRE_WEATHER_OUTLOOK_DAY1";
						m_iCurrentPosition_UnitedStates_Fire_Detail = enumCurrentPosition_UnitedStates_Fire_Details.Report;
						break;
				}

				// Runs before the visibility switch below, so content loads while the detail boxes
				// still carry their earlier visibility.
				Content_UnitedStates_Fire_Detail();

				gbContent_UnitedStates_Fire_Options.Visible = true;
				// Exactly one detail box is shown per option; the activity box is shown only for
				// the outlooks.
				switch (m_iCurrentPosition_UnitedStates_Fire_Option)
				{
					case enumCurrentPosition_UnitedStates_Fire_Options.FireActivityOverview:
						gbContent_UnitedStates_Fire_Details.Visible = true;
						gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Visible = false;
						gbContent_Activity.Visible = false;
						linkContent_UnitedStates_Fire_Option_FireActivityOverview.LinkColor = m_oColor_Red;
						break;
					case enumCurrentPosition_UnitedStates_Fire_Options.ActiveFireMaps:
						gbContent_UnitedStates_Fire_Details.Visible = false;
						gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Visible = true;
						gbContent_Activity.Visible = false;
						linkContent_UnitedStates_Fire_Option_ActiveFireMaps.LinkColor = m_oColor_Red;
						break;
					case enumCurrentPosition_UnitedStates_Fire_Options.FireWeatherOutlooks:
						gbContent_UnitedStates_Fire_Details.Visible = true;
						gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Visible = false;
						gbContent_Activity.Visible = true;
						linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.LinkColor = m_oColor_Red;
						break;
				}
			}
			catch (Exception exc)
			{
                // Passes true as the third argument only when the form is not in taskbar mode.
                Program.HandleTheError("frmMain - Content_UnitedStates_Fire_Option", exc, !m_bIsTaskbarMode);
			}

			Cursor = System.Windows.Forms.Cursors.Default;
		}
		
        /// <summary>
        /// Works from the current option and detail fields and from the red link colors left by
        /// earlier calls; exceptions are routed to Program.HandleTheError and the cursor is reset
        /// afterwards.
        /// </summary>
        private void Content_UnitedStates_Fire_Detail()
		{
			//Process single United States>Fire detail option
            Cursor = System.Windows.Forms.Cursors.WaitCursor;

			try
			{
				// Applies the stored activity index; for options that added no activity items this
				// is whatever index was stored last.
				Content_Activity_SetSelected(m_iCurrentPosition_UnitedStates_Fire_Activity);
				
                RichTextBox oRtb = null;
				// Targets whichever rich text box is hidden: with rtbContent1 visible, rtbContent2
				// gets the new layout.
				if (! rtbContent1.Visible)
				{
					oRtb = rtbContent1;
				}
				else
				{
					oRtb = rtbContent2;
				}


				// The three area links and their label are enabled only when
				// Program.GoogleEarth_IsInstalled returns true.
				bool bEnabled = Program.GoogleEarth_IsInstalled();
				
                lblContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth.Enabled = bEnabled;
				linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS.Links[0].Enabled = bEnabled;
				linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska.Links[0].Enabled = bEnabled;
				linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.Links[0].Enabled = bEnabled;

				// External-launch details skip this reset, so the red highlight of the previous
				// detail survives and is used further down to restore the position.
				switch (m_iCurrentPosition_UnitedStates_Fire_Detail)
				{
					case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_GoogleEarth_CONUS:
					case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_GoogleEarth_Alaska:
					case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_GoogleEarth_Hawaii:
					case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_GeoMAC:
						break;
					default:
						linkContent_UnitedStates_Fire_Detail_Report.LinkColor = Color.Blue;
						linkContent_UnitedStates_Fire_Detail_Map.LinkColor = Color.Blue;
						linkContent_UnitedStates_Fire_Detail_News.LinkColor = Color.Blue;
						linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.LinkColor = Color.Blue;
						linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.LinkColor = Color.Blue;
						linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.LinkColor = Color.Blue;
						linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.LinkColor = Color.Blue;
						linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.LinkColor = Color.Blue;
                        // Clears and hides the extra link for every detail that shows content in
                        // the form itself.
                        linkContent_AdditionalInfo.Text = "";
						linkContent_AdditionalInfo.Visible = false;
						break;

				}

				// The overview text is loaded first as the default report; the outlook branch
				// replaces it with an extracted section.
				m_sData_Report = USER.Data_UnitedStates_Fire_NIFC_Overview;

                // The Report link is enabled only when the overview text is non-empty, whichever
                // option is active.
                linkContent_UnitedStates_Fire_Detail_Report.Links[0].Enabled = (m_sData_Report.Length > 0);

				switch (m_iCurrentPosition_UnitedStates_Fire_Option)
				{
					case enumCurrentPosition_UnitedStates_Fire_Options.FireActivityOverview:
						switch (m_iCurrentPosition_UnitedStates_Fire_Detail)
						{
							case enumCurrentPosition_UnitedStates_Fire_Details.Report:
								// Invoke runs Content_Report_Format synchronously on the form's
								// thread with the report text.
								Invoke(new Delegate_Action_OneParam_String(Content_Report_Format), new object[] {m_sData_Report});
								break;
							case enumCurrentPosition_UnitedStates_Fire_Details.Map:
								Content_Image_Download("");
								break;
						}
						// The text box sits 10 pixels below the detail box at a fixed 695 by 560
						// size.
						oRtb.Location = new Point(5, gbContent_UnitedStates_Fire_Details.Top + gbContent_UnitedStates_Fire_Details.Height + 10);
						oRtb.Size = new Size(695, 560);
                            break;
					case enumCurrentPosition_UnitedStates_Fire_Options.ActiveFireMaps:
						// Maps are not shown in a rich text box, so both boxes are hidden for this
						// option.
						rtbContent1.Visible = false;
						rtbContent2.Visible = false;
						switch (m_iCurrentPosition_UnitedStates_Fire_Detail)
						{
							case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_GoogleEarth_CONUS:
							case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_GoogleEarth_Alaska:
							case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_GoogleEarth_Hawaii:
								string sArea = "";
								switch (m_iCurrentPosition_UnitedStates_Fire_Detail)
								{
									case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_GoogleEarth_Alaska:
										sArea = "Alaska";
										break;
									case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_GoogleEarth_Hawaii:
										sArea = "Hawaii";
										break;
									// CONUS is the area for the CONUS detail and for any other
									// value reaching this switch.
									default:
										sArea = "CONUS";
										break;
								}
								// For Alaska the <AREA_NAME> placeholder becomes Alaska and the
								// data is saved as MODIS_DetectedFires_Alaska.kmz.
								string sUrl = UPDATER.URL_Info_USFS_GoogleEarth_ActiveFiresDetected.Replace("<AREA_NAME>", sArea);
								string sTargetFile = "MODIS_DetectedFires_" + sArea + ".kmz";

								Invoke(new Delegate_Action_TwoParams_String(Content_GoogleEarth_DownloadData_LaunchApp), new object[] {sUrl, sTargetFile});
								break;
							case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_GeoMAC:
								try
								{
									// Process.Start hands the viewer URL to the shell; any
									// exception from the launch is discarded so the rest of the
									// method still runs.
									Process.Start(UPDATER.URL_Info_GeoMAC_Viewer);
								}
								catch (Exception)
								{
								}
								break;
							default:
								// Remaining map details, such as topography or land cover, go
								// through the shared image download with an empty argument.
								Content_Image_Download("");
								break;
						}
						break;
					case enumCurrentPosition_UnitedStates_Fire_Options.FireWeatherOutlooks:
						switch (m_iCurrentPosition_UnitedStates_Fire_Detail)
						{
							case enumCurrentPosition_UnitedStates_Fire_Details.Report:

                                // With no outlook text the formatter is given an empty string
                                // instead of extracting a section.
                                if (USER.Data_UnitedStates_Fire_SPC_WeatherOutlook.Length == 0)
								{
									Invoke(new Delegate_Action_OneParam_String(Content_Report_Format), new object[] {""});
								}
								else
								{
									string sPieceStart = "Fire Weather Outlook - ";
									string sPieceEnd = "";
									m_sData_Report = USER.Data_UnitedStates_Fire_SPC_WeatherOutlook;
									// The section start is the prefix plus the day label; day 1
									// and day 2 end at the ~~~ marker, while the extended outlook
									// passes an empty end marker. A header matching no case keeps
									// the bare prefix and empty end.
									switch (m_sCurrentPosition_UnitedStates_Fire_ReportHeader)
									{
										case "SPC_FIRE_WEATHER_OUTLOOK_DAY1":
											sPieceStart += "Day 1 (Today)";
											sPieceEnd = "~~~";
											break;
										case "SPC_FIRE_WEATHER_OUTLOOK_DAY2":
											sPieceStart += "Day 2 (Tomorrow)";
											sPieceEnd = "~~~";
											break;
										case "SPC_FIRE_WEATHER_OUTLOOK_EXTENDED":
											sPieceStart += "Days 3-8 (Extended)";
											sPieceEnd = "";
											break;
									}
									// For day 2 this extracts between "Fire Weather Outlook - Day
									// 2 (Tomorrow)" and "~~~", passing false as the last argument.
									m_sData_Report = Program.SubString_ExtractPiece(m_sData_Report, sPieceStart, sPieceEnd, false);
									Invoke(new Delegate_Action_OneParam_String(Content_Report_Format), new object[] {m_sData_Report});
								}
								// Outlook reports use the shared report and image location and
								// size rather than the fixed layout of the overview option.
								oRtb.Location = m_oLocation_Content_ReportsImages;
								oRtb.Size = m_oSize_Content_ReportsImages;
                                break;
							case enumCurrentPosition_UnitedStates_Fire_Details.Map:
								Content_Image_Download("");
								break;
						}
						break;
				}



				// Marks the link for the detail just shown; external-launch details instead reset
				// the stored position.
				switch (m_iCurrentPosition_UnitedStates_Fire_Detail)
				{
					case enumCurrentPosition_UnitedStates_Fire_Details.Report:
						linkContent_UnitedStates_Fire_Detail_Report.LinkColor = m_oColor_Red;
						break;
					case enumCurrentPosition_UnitedStates_Fire_Details.News:
						// News content is produced by Content_News before its link is highlighted.
						Content_News();
						linkContent_UnitedStates_Fire_Detail_News.LinkColor = m_oColor_Red;
                            break;
					case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_GoogleEarth_CONUS:
					case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_GoogleEarth_Alaska:
					case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_GoogleEarth_Hawaii:
					case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_GeoMAC:
						// Because the link reset above was skipped for these details, the first
						// red link found, checked in this order, becomes the stored detail again,
						// so later calls show the content the user was last viewing; if none is
						// red the position is left unchanged.
						if (linkContent_UnitedStates_Fire_Detail_Report.LinkColor == m_oColor_Red)
						{
							m_iCurrentPosition_UnitedStates_Fire_Detail = enumCurrentPosition_UnitedStates_Fire_Details.Report;
						}
						else if (linkContent_UnitedStates_Fire_Detail_Map.LinkColor == m_oColor_Red)
						{
							m_iCurrentPosition_UnitedStates_Fire_Detail = enumCurrentPosition_UnitedStates_Fire_Details.Map;
						}
						else if (linkContent_UnitedStates_Fire_Detail_News.LinkColor == m_oColor_Red)
						{
							m_iCurrentPosition_UnitedStates_Fire_Detail = enumCurrentPosition_UnitedStates_Fire_Details.News;
						}
						else if (linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.LinkColor == m_oColor_Red)
						{
							m_iCurrentPosition_UnitedStates_Fire_Detail = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_Topography;
						}
						else if (linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.LinkColor == m_oColor_Red)
						{
							m_iCurrentPosition_UnitedStates_Fire_Detail = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_LandCover;
						}
						else if (linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.LinkColor == m_oColor_Red)
						{
							m_iCurrentPosition_UnitedStates_Fire_Detail = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_LandStatus;
						}
						else if (linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.LinkColor == m_oColor_Red)
						{
							m_iCurrentPosition_UnitedStates_Fire_Detail = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_ForecastedFireDanger;
						}
						else if (linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.LinkColor == m_oColor_Red)
						{
							m_iCurrentPosition_UnitedStates_Fire_Detail = enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_FireWeatherWatchesWarnings;
						}
						break;
					case enumCurrentPosition_UnitedStates_Fire_Details.Map:
					case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_Topography:
					case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_LandCover:
					case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_LandStatus:
					case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_ForecastedFireDanger:
					case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_FireWeatherWatchesWarnings:
						// Each map-type detail marks only its own link, all others having been
						// reset to blue earlier in this call.
						switch (m_iCurrentPosition_UnitedStates_Fire_Detail)
						{
							case enumCurrentPosition_UnitedStates_Fire_Details.Map:
								linkContent_UnitedStates_Fire_Detail_Map.LinkColor = m_oColor_Red;
								break;
							case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_Topography:
								linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography.LinkColor = m_oColor_Red;
								break;
							case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_LandCover:
								linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover.LinkColor = m_oColor_Red;
								break;
							case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_LandStatus:
								linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus.LinkColor = m_oColor_Red;
								break;
							case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_ForecastedFireDanger:
								linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger.LinkColor = m_oColor_Red;
								break;
							case enumCurrentPosition_UnitedStates_Fire_Details.ActiveFireMap_FireWeatherWatchesWarnings:
								linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings.LinkColor = m_oColor_Red;
								break;
						}
						break;
				}
			}
			catch (Exception exc)
			{
                // Uses the same error reporting as the option method, with this method's name as
                // context.
                Program.HandleTheError("frmMain - Content_UnitedStates_Fire_Detail", exc, !m_bIsTaskbarMode);
			}

			Cursor = System.Windows.Forms.Cursors.Default;
		}

    }
}
