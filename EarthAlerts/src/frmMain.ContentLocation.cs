/*
 * Builds the content pane for the location selected in the Locations tree, for either the global
 * or the United States group. It picks the location from the saved index, sets up the Google Earth
 * link, and then fills one of three screens: weather, earthquake, or fire and other incidents.
 * Weather alerts and fire incidents are parsed from the location's stored text blocks, ordered by
 * severity and added to the activity list through Content_Activity_AddItem. That list, the header
 * fields and the chosen detail or option states are then passed to the detail methods that draw
 * the report. Two small helpers hand Google Earth data downloads to Program and report any
 * failure.
 */
using System;
using System.IO.Compression;
using System.Web;
using System.Windows.Forms;

namespace EarthAlerts;

public partial class frmMain : Form
{
	/// <summary>
	/// Redraws the whole location pane from the current group, location index and screen state. It
	/// must run after the location or screen changes, because it first resets every control and
	/// clears the selected titles and report headers that the detail methods read. Any exception is
	/// reported through Program.HandleTheError, and the tree view gets focus back in every case.
	/// </summary>
	private void Content_Location()
	{
		try
		{
			// The reset comes first so that links, labels and list items from the previous
			// location don't stay on screen. The selected titles are cleared as well, so the
			// detail methods start with no item chosen.
			Content_ResetEverything();
			m_sLocation_Global_Earthquake_SelectedTitle = "";
			m_sLocation_UnitedStates_Weather_SelectedTitle = "";
			m_sLocation_UnitedStates_Earthquake_SelectedTitle = "";
			m_sLocation_UnitedStates_FireOther_SelectedTitle = "";
			switch (m_iCurrentPosition_Location_Group)
			{
				case Program.enumAlertGrouping.Locations_Global:
					m_sCurrentPosition_Location_Global_Earthquake_ReportHeader = "";
					break;
				case Program.enumAlertGrouping.Locations_UnitedStates:
					m_sCurrentPosition_Location_UnitedStates_Earthquake_ReportHeader = "";
					break;
			}
			// These locals are filled by the group switch below. location stays null only if the
			// group is neither Global nor UnitedStates, and the later code reads it without a
			// check.
			int iLocationIndex = 0;
			enumCurrentPosition_Screen_Location eScreenLocation = enumCurrentPosition_Screen_Location.Unassigned;
			Location location = null;
			string sData = "";
			switch (m_iCurrentPosition_Location_Group)
			{
				case Program.enumAlertGrouping.Locations_Global:
					// An index of -1 means no location has been chosen yet, so the first saved
					// location is used and stored. Index 0 must then exist in
					// USER.Locations_Global.
					if (m_iCurrentPosition_Location_Global_Index == -1)
					{
						m_iCurrentPosition_Location_Global_Index = 0;
					}
					iLocationIndex = m_iCurrentPosition_Location_Global_Index;
					eScreenLocation = m_iCurrentPosition_Screen_Location_Global;
					location = USER.Locations_Global[iLocationIndex];
					_ = location.LocationName;
					break;
				case Program.enumAlertGrouping.Locations_UnitedStates:
					// Same default as the global group: -1 becomes 0, the first United States
					// location.
					if (m_iCurrentPosition_Location_UnitedStates_Index == -1)
					{
						m_iCurrentPosition_Location_UnitedStates_Index = 0;
					}
					iLocationIndex = m_iCurrentPosition_Location_UnitedStates_Index;
					eScreenLocation = m_iCurrentPosition_Screen_Location_UnitedStates;
					location = USER.Locations_UnitedStates[iLocationIndex];
					_ = location.LocationName;
					m_sCurrentPosition_Location_UnitedStates_Weather_ReportHeader = "";
					m_sCurrentPosition_Location_UnitedStates_FireOther_ReportHeader = "";
					// The local radar link follows the "retrieve weather images" setting. A radar
					// station code ending in "XXX" turns it off whatever the setting is.
					linkContent_Location_Weather_Detail_RadarLocal.Links[0].Enabled = chkSettings_Retrieve_Locations_UnitedStates_Weather_Images.Checked;
					if (location.RadarStationCode.EndsWith("XXX"))
					{
						linkContent_Location_Weather_Detail_RadarLocal.Links[0].Enabled = false;
					}
					// Regional radar is always off for state codes "AS" and "MP". For every other
					// state it follows the images setting and the same "XXX" station rule as local
					// radar.
					switch (location.StateCode)
					{
						case "AS":
						case "MP":
							linkContent_Location_Weather_Detail_RadarRegional.Links[0].Enabled = false;
							break;
						default:
							linkContent_Location_Weather_Detail_RadarRegional.Links[0].Enabled = chkSettings_Retrieve_Locations_UnitedStates_Weather_Images.Checked;
							if (location.RadarStationCode.EndsWith("XXX"))
							{
								linkContent_Location_Weather_Detail_RadarRegional.Links[0].Enabled = false;
							}
							break;
					}
					break;
			}
			// Worked example: for a 40-character name the text "Go to " plus the name is 46
			// characters, which is over 42, so it shows the first 42 characters followed by "...".
			// Shorter text is shown as it is.
			string sGoToText = "Go to " + location.LocationName.Trim();
			linkContent_Locations_GoogleEarth.Text = ((sGoToText.Length > 42) ? (Program.SubString_Left(sGoToText, 42) + "...") : sGoToText);
			// The Tag packs name, latitude, longitude and elevation into one "|"-separated string,
			// in that order, for the link's click handler.
			linkContent_Locations_GoogleEarth.Tag = location.LocationName + "|" + location.Latitude + "|" + location.Longitude + "|" + location.Elevation;
			linkContent_Locations_GoogleEarth.Visible = true;
			// The link stays visible but can only be clicked when Program.GoogleEarth_IsInstalled
			// reports Google Earth as present.
			linkContent_Locations_GoogleEarth.Links[0].Enabled = Program.GoogleEarth_IsInstalled();
			switch (eScreenLocation)
			{
				case enumCurrentPosition_Screen_Location.Weather:
					// The weather details box goes to the shared options/details position, the
					// same point the earthquake options and fire details boxes use on their
					// screens.
					gbContent_Location_Weather_Details.Location = m_oLocation_Content_OptionsDetails;
					gbContent_Location_Weather_Details.Visible = true;
					switch (m_iCurrentPosition_Location_Group)
					{
						case Program.enumAlertGrouping.Locations_Global:
							// The third term of the test below is always false right after this
							// assignment. So the global detail becomes Satellite only when neither
							// current conditions nor the local forecast is retrieved.
							m_iCurrentPosition_Location_Global_Weather_Detail = enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast;
							if (!(USER.Retrieve_Locations_Global_Weather_CurrentConditions || USER.Retrieve_Locations_Global_Weather_LocalForecast || m_iCurrentPosition_Location_Global_Weather_Detail != enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast))
							{
								m_iCurrentPosition_Location_Global_Weather_Detail = enumCurrentPosition_Location_Weather_Details.Satellite;
							}
							break;
						case Program.enumAlertGrouping.Locations_UnitedStates:
						{
							// The activity list is placed directly under the weather details box.
							gbContent_Activity.Location = new System.Drawing.Point(5, gbContent_Location_Weather_Details.Top + gbContent_Location_Weather_Details.Height);
							gbContent_Location_Weather_Details.Visible = true;
							int iAlertCount = 0;
							// Alerts are parsed only when the location has a nonzero count and
							// nonempty alert text. Otherwise iAlertCount stays 0 and the fallback
							// chain below picks another detail.
							if (location.Data_Weather_Count > 0 && location.Data_Weather_Alert.Length > 0)
							{
								bool bInclude = false;
								string sAlertBlock = "";
								string sAlertLocation = "";
								string sAlertName = "";
								string sAlertNamesSeen = "";
								System.Drawing.Color oColor = default(System.Drawing.Color);
								// Each of the 23 passes rescans all the alert text and keeps just
								// one alert level. This lists alerts in the fixed order of the
								// pass numbers, from Alert_Emergency first to
								// Alert_Weather_Statement last. A level that matches none of the
								// 23 cases is never listed.
								for (int iPass = 1; iPass <= 23; iPass++)
								{
									// sData is reloaded from the location on every pass, because
									// the inner loop below removes blocks from it as it reads
									// them.
									sData = location.Data_Weather_Alert;
									while (true)
									{
										bInclude = false;
										// A block is the text up to the next "___" marker, with
										// the marker added back so the exact block text can be
										// removed from sData. When no marker is left, the
										// remaining piece is taken as the last block.
										sAlertBlock = (sData.Contains("___") ? (Program.SubString_ExtractPiece(sData, Program.g_LF, "___", false) + "___") : Program.SubString_ExtractPiece(sData, Program.g_LF, "", false));
										// An empty block, or one that is only the marker, means
										// the text for this pass is used up.
										if (sAlertBlock.Length == 0 || sAlertBlock == "___")
										{
											break;
										}
										// Replace removes every copy of this block text, so the
										// next time round the loop reads the following block.
										sData = sData.Replace(sAlertBlock, "");
										// Each block carries its area after "Location: ". The
										// alert name is read from the block's first piece, which
										// ends at the first blank line. UPDATER then maps that
										// name to a severity level.
										sAlertLocation = Program.SubString_ExtractPiece(sAlertBlock, Program.g_LF, "Location: ", false);
										sAlertName = Program.SubString_ExtractPiece(sAlertBlock, Program.g_LF, Program.g_LF + Program.g_LF, true);
										Program.enumAlertLevel_NationalWeatherService eAlertLevel = UPDATER.Get_Locations_UnitedStates_Weather_AlertLevelFromName(sAlertName);
										switch (iPass)
										{
											case 1:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Emergency)
												{
													bInclude = true;
												}
												break;
											case 2:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Tsunami_WarningWatch)
												{
													bInclude = true;
												}
												break;
											case 3:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Earthquake_Warning)
												{
													bInclude = true;
												}
												break;
											case 4:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Volcano_Warning)
												{
													bInclude = true;
												}
												break;
											case 5:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Tornado_Warning)
												{
													bInclude = true;
												}
												break;
											case 6:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Hurricane_Warning)
												{
													bInclude = true;
												}
												break;
											case 7:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Tsunami_Other)
												{
													bInclude = true;
												}
												break;
											case 8:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Earthquake_Other)
												{
													bInclude = true;
												}
												break;
											case 9:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_TropicalStorm_Warning)
												{
													bInclude = true;
												}
												break;
											case 10:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Flood_Warning)
												{
													bInclude = true;
												}
												break;
											case 11:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Warning)
												{
													bInclude = true;
												}
												break;
											case 12:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Fire_Warning)
												{
													bInclude = true;
												}
												break;
											case 13:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Tornado_Other)
												{
													bInclude = true;
												}
												break;
											case 14:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Hurricane_Other)
												{
													bInclude = true;
												}
												break;
											case 15:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_TropicalStorm_Other)
												{
													bInclude = true;
												}
												break;
											case 16:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Weather_ShortTermForecast)
												{
													bInclude = true;
												}
												break;
											case 17:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Flood_Other)
												{
													bInclude = true;
												}
												break;
											case 18:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Watch)
												{
													bInclude = true;
												}
												break;
											case 19:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Severe)
												{
													bInclude = true;
												}
												break;
											case 20:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Volcano_Other)
												{
													bInclude = true;
												}
												break;
											case 21:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Fire_Other)
												{
													bInclude = true;
												}
												break;
											case 22:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Advisory)
												{
													bInclude = true;
												}
												break;
											case 23:
												if (eAlertLevel == Program.enumAlertLevel_NationalWeatherService.Alert_Weather_Statement)
												{
													bInclude = true;
												}
												break;
										}
										// An alert name already listed is skipped, so the same
										// name issued for several areas appears once. Each seen
										// name is stored between "|" marks, so only a whole name
										// matches.
										if (sAlertNamesSeen.IndexOf("|" + sAlertName + "|", StringComparison.Ordinal) >= 0)
										{
											bInclude = false;
										}
										else if (bInclude)
										{
											sAlertNamesSeen += "|" + sAlertName + "|";
										}
										if (!bInclude)
										{
											continue;
										}
										// The alert's color is the text that follows "|name#" in
										// the user's name/color table, up to the next "|". If
										// nothing is found, or ColorTranslator.FromHtml cannot
										// parse the text, the item is drawn in white.
										string sColorHtml = Program.SubString_ExtractPiece(USER.Data_UnitedStates_NWS_AlertNamesAlertColors, "|" + sAlertName + "#", "|", true);
										try
										{
											oColor = ((sColorHtml.Length > 0) ? System.Drawing.ColorTranslator.FromHtml(sColorHtml) : System.Drawing.Color.White);
										}
										catch
										{
											oColor = System.Drawing.Color.White;
										}
										// The running count numbers the items across all passes,
										// so the first item listed is the most severe one. Its
										// area becomes the weather report header. Each activity
										// key has the form "count|area", for example "1|" followed
										// by the area text.
										iAlertCount++;
										if (iAlertCount == 1)
										{
											m_sCurrentPosition_Location_UnitedStates_Weather_ReportHeader = sAlertLocation;
										}
										Content_Activity_AddItem(oColor, iAlertCount + "|" + sAlertLocation, sAlertName);
									}
								}
							}
							// When any alert was listed, the first activity item is selected and
							// the detail opens on Alerts. If there are more than 25 items, a "List
							// all" link is shown with the total count.
							if (iAlertCount > 0)
							{
								m_iCurrentPosition_Location_UnitedStates_Weather_Activity = 1;
								m_iCurrentPosition_Location_UnitedStates_Weather_Detail = enumCurrentPosition_Location_Weather_Details.Alerts;
								if (iAlertCount > 25)
								{
									linkContent_ListAll.LinkColor = System.Drawing.Color.Blue;
									linkContent_ListAll.Text = "List all " + iAlertCount + " NWS Hazard/Weather events";
									linkContent_ListAll.Visible = true;
								}
							}
							else
							{
								// When there are no alerts, the steps below form a fallback chain
								// that skips every detail whose data is not retrieved. Worked
								// example: no alerts, current conditions, forecast and alerts all
								// off, images on. The detail goes CurrentConditions_LocalForecast,
								// then Alerts, then back to CurrentConditions_LocalForecast, then
								// RadarLocal, and stays on RadarLocal.
								m_iCurrentPosition_Location_UnitedStates_Weather_Detail = enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast;
								if (!(USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions || USER.Retrieve_Locations_UnitedStates_Weather_LocalForecast))
								{
									m_iCurrentPosition_Location_UnitedStates_Weather_Detail = enumCurrentPosition_Location_Weather_Details.Alerts;
								}
							}
							if (!USER.Retrieve_Locations_UnitedStates_Weather_Alerts && m_iCurrentPosition_Location_UnitedStates_Weather_Detail == enumCurrentPosition_Location_Weather_Details.Alerts)
							{
								m_iCurrentPosition_Location_UnitedStates_Weather_Detail = enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast;
							}
							// This step applies only while the detail is
							// CurrentConditions_LocalForecast and neither of its two sources is
							// retrieved.
							if (!(USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions || USER.Retrieve_Locations_UnitedStates_Weather_LocalForecast || m_iCurrentPosition_Location_UnitedStates_Weather_Detail != enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast))
							{
								m_iCurrentPosition_Location_UnitedStates_Weather_Detail = enumCurrentPosition_Location_Weather_Details.RadarLocal;
							}
							if (!USER.Retrieve_Locations_UnitedStates_Weather_Images && m_iCurrentPosition_Location_UnitedStates_Weather_Detail == enumCurrentPosition_Location_Weather_Details.RadarLocal)
							{
								m_iCurrentPosition_Location_UnitedStates_Weather_Detail = enumCurrentPosition_Location_Weather_Details.AreaForecastDiscussion;
							}
							// This is the end of the chain: if the area forecast discussion is off
							// too, the detail becomes HazardousWeatherOutlook with no further
							// check.
							if (!USER.Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion && m_iCurrentPosition_Location_UnitedStates_Weather_Detail == enumCurrentPosition_Location_Weather_Details.AreaForecastDiscussion)
							{
								m_iCurrentPosition_Location_UnitedStates_Weather_Detail = enumCurrentPosition_Location_Weather_Details.HazardousWeatherOutlook;
							}
							break;
						}
					}
					// This draws the detail chosen above. It is called after the activity list is
					// filled, so the detail can use the list's contents and the report header.
					Content_Location_Weather_Detail(false);
					switch (m_iCurrentPosition_Location_Group)
					{
						case Program.enumAlertGrouping.Locations_Global:
							if (USER.Retrieve_Locations_Global_Weather_CurrentConditions && location.Data_Weather_WeatherUnderground_URL.Length > 0)
							{
								linkContent_InfoUrl2.Text = "Weather Underground™";
								linkContent_InfoUrl2.Tag = location.Data_Weather_WeatherUnderground_URL;
								linkContent_InfoUrl2.Visible = true;
							}
							break;
						case Program.enumAlertGrouping.Locations_UnitedStates:
							// United States locations always get a link to their NWS office page.
							// The Weather Underground link is added only when current conditions
							// are retrieved and a URL is stored, and it is placed at a fixed
							// point.
							linkContent_InfoUrl2.Text = "NWS office: " + location.WeatherOfficeLocation;
							linkContent_InfoUrl2.Tag = UPDATER.Get_Locations_UnitedStates_Weather_URL_NWS_OfficeLocation(location.WeatherOfficeCode);
							linkContent_InfoUrl2.Visible = true;
							if (USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions && location.Data_Weather_WeatherUnderground_URL.Length > 0)
							{
								linkContent_InfoUrl3.Text = "Weather Underground™";
								linkContent_InfoUrl3.Tag = location.Data_Weather_WeatherUnderground_URL;
								linkContent_InfoUrl3.Location = new System.Drawing.Point(300, 686);
								linkContent_InfoUrl3.Visible = true;
							}
							break;
					}
					break;
				case enumCurrentPosition_Screen_Location.Earthquake:
				{
					// The boxes are stacked from the top: options, then details, then activity.
					// Each one starts one pixel above the bottom edge of the box above it, so
					// their borders overlap.
					gbContent_Location_Earthquake_Options.Location = m_oLocation_Content_OptionsDetails;
					gbContent_Location_Earthquake_Details.Location = new System.Drawing.Point(5, gbContent_Location_Earthquake_Options.Top + gbContent_Location_Earthquake_Options.Height - 1);
					gbContent_Activity.Location = new System.Drawing.Point(5, gbContent_Location_Earthquake_Details.Top + gbContent_Location_Earthquake_Details.Height - 1);
					switch (m_iCurrentPosition_Location_Group)
					{
						case Program.enumAlertGrouping.Locations_Global:
							m_sCurrentPosition_Location_Global_Earthquake_ReportHeader = "";
							break;
						case Program.enumAlertGrouping.Locations_UnitedStates:
							m_sCurrentPosition_Location_UnitedStates_Earthquake_ReportHeader = "";
							break;
					}
					// The default option depends on the stored alert level. Levels 2 through 6
					// open the past-24-hours magnitude 4+ list and enable its link. Any other
					// level opens the most recent earthquakes and disables that link.
					if (location.Data_Earthquake_Count > 0)
					{
						switch (location.Data_Earthquake_AlertLevel)
						{
							case 2:
							case 3:
							case 4:
							case 5:
							case 6:
								switch (m_iCurrentPosition_Location_Group)
								{
									case Program.enumAlertGrouping.Locations_Global:
										m_iCurrentPosition_Location_Global_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.Past24Hours_Alert_Magnitude4Plus;
										break;
									case Program.enumAlertGrouping.Locations_UnitedStates:
										m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.Past24Hours_Alert_Magnitude4Plus;
										break;
								}
								linkContent_Location_Earthquake_Option_Past24Hours_Alert_Magnitude4Plus.Links[0].Enabled = true;
								break;
							default:
								switch (m_iCurrentPosition_Location_Group)
								{
									case Program.enumAlertGrouping.Locations_Global:
										m_iCurrentPosition_Location_Global_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.MostRecent;
										break;
									case Program.enumAlertGrouping.Locations_UnitedStates:
										m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = enumCurrentPosition_Location_Earthquake_Options.MostRecent;
										break;
								}
								linkContent_Location_Earthquake_Option_Past24Hours_Alert_Magnitude4Plus.Links[0].Enabled = false;
								break;
						}
						linkContent_Location_Earthquake_Option_MostRecent.Links[0].Enabled = true;
						linkContent_Location_Earthquake_Option_PastWeek_SortBy_Magnitude.Links[0].Enabled = true;
						linkContent_Location_Earthquake_Option_PastWeek_SortBy_DateTime.Links[0].Enabled = true;
						linkContent_Location_Earthquake_Option_PastWeek_SortBy_Distance.Links[0].Enabled = true;
						switch (m_iCurrentPosition_Location_Group)
						{
							case Program.enumAlertGrouping.Locations_Global:
								m_iCurrentPosition_Location_Global_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.Report;
								break;
							case Program.enumAlertGrouping.Locations_UnitedStates:
								m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.Report;
								break;
						}
						// With earthquake data present, the detail opens on Report and
						// Content_Earthquake_Option builds the activity list for the chosen
						// option.
						Content_Earthquake_Option(bAction_ListAllReports: false);
					}
					else
					{
						// With no earthquakes, every option and detail link is disabled and a
						// message names the search radius instead.
						linkContent_Location_Earthquake_Option_MostRecent.Links[0].Enabled = false;
						linkContent_Location_Earthquake_Option_Past24Hours_Alert_Magnitude4Plus.Links[0].Enabled = false;
						linkContent_Location_Earthquake_Option_Past24Hours_SortBy_Magnitude.Links[0].Enabled = false;
						linkContent_Location_Earthquake_Option_Past24Hours_SortBy_DateTime.Links[0].Enabled = false;
						linkContent_Location_Earthquake_Option_Past24Hours_SortBy_Distance.Links[0].Enabled = false;
						linkContent_Location_Earthquake_Option_PastWeek_SortBy_Magnitude.Links[0].Enabled = false;
						linkContent_Location_Earthquake_Option_PastWeek_SortBy_DateTime.Links[0].Enabled = false;
						linkContent_Location_Earthquake_Option_PastWeek_SortBy_Distance.Links[0].Enabled = false;
						linkContent_Location_Earthquake_Detail_Report.Links[0].Enabled = false;
						linkContent_Location_Earthquake_Detail_GoogleEarth.Links[0].Enabled = false;
						int iDistanceMaximum = 0;
						string sUnits = "";
						switch (m_iCurrentPosition_Location_Group)
						{
							case Program.enumAlertGrouping.Locations_Global:
								m_iCurrentPosition_Location_Global_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.Unassigned;
								iDistanceMaximum = USER.Retrieve_Locations_Global_Earthquake_DistanceMaximum;
								// Units default differently by group. The global group uses
								// kilometers unless the setting is 2, and the United States group
								// uses miles unless the setting is 1. For example, setting 0 gives
								// "500 kilometers" for a global location and "500 miles" for a
								// United States location, where 500 is the saved maximum distance.
								switch (USER.Application_Reports_MeasurementUnits)
								{
									case 2:
										sUnits = "miles";
										break;
									default:
										sUnits = "kilometers";
										break;
								}
								break;
							case Program.enumAlertGrouping.Locations_UnitedStates:
								m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.Unassigned;
								iDistanceMaximum = USER.Retrieve_Locations_UnitedStates_Earthquake_DistanceMaximum;
								switch (USER.Application_Reports_MeasurementUnits)
								{
									case 1:
										sUnits = "kilometers";
										break;
									default:
										sUnits = "miles";
										break;
								}
								break;
						}
						lblContent_NoActivity.Text = "No recent Earthquake activity within " + iDistanceMaximum + " " + sUnits + " of " + location.LocationName;
						lblContent_NoActivity.Visible = true;
						// With no data the detail ends on News, and Content_Earthquake_Detail
						// draws it in place of a report.
						switch (m_iCurrentPosition_Location_Group)
						{
							case Program.enumAlertGrouping.Locations_Global:
								m_iCurrentPosition_Location_Global_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.News;
								break;
							case Program.enumAlertGrouping.Locations_UnitedStates:
								m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = enumCurrentPosition_Location_Earthquake_Details.News;
								break;
						}
						Content_Earthquake_Detail();
					}
					gbContent_Location_Earthquake_Options.Visible = true;
					gbContent_Location_Earthquake_Details.Visible = true;
					gbContent_Activity.Visible = true;
					switch (m_iCurrentPosition_Location_Group)
					{
						case Program.enumAlertGrouping.Locations_Global:
							if (location.CountryName.Length > 0)
							{
								linkContent_InfoUrl1.Text = location.CountryName + " earthquake information";
								// Spaces in the country name are replaced with %20 before it goes
								// into the query string.
								linkContent_InfoUrl1.Tag = UPDATER.URL_Info_USGS_EarthquakeHazardsProgram + "earthquakes/world/?region=" + location.CountryName.Replace(" ", "%20");
								linkContent_InfoUrl1.Visible = true;
							}
							break;
						case Program.enumAlertGrouping.Locations_UnitedStates:
							linkContent_InfoUrl1.Text = location.StateName + " earthquake information";
							{
								string sRegionUrl = UPDATER.URL_Info_USGS_EarthquakeHazardsProgram + "earthquakes/states/?region=";
								// Guam and the Virgin Islands/Puerto Rico map to combined USGS
								// region names. Every other state uses its state name as it is.
								switch (location.StateCode)
								{
									case "GU":
										linkContent_InfoUrl1.Tag = sRegionUrl + "Guam/Northern%20Marianas";
										break;
									case "VI":
									case "PR":
										linkContent_InfoUrl1.Tag = sRegionUrl + "Puerto%20Rico%20and%20the%20Virgin%20Islands";
										break;
									default:
										linkContent_InfoUrl1.Tag = sRegionUrl + location.StateName;
										break;
								}
							}
							linkContent_InfoUrl1.Visible = true;
							break;
					}
					linkContent_InfoUrl2.Text = "USGS Earthquake Hazards Program";
					linkContent_InfoUrl2.Tag = UPDATER.URL_Info_USGS_EarthquakeHazardsProgram;
					linkContent_InfoUrl2.Visible = true;
					break;
				}
				case enumCurrentPosition_Screen_Location.FireOther:
				{
					// The fire screen uses the shared details position, with the activity list
					// placed right below it. Both report text boxes and the picture box take the
					// report position and size used by the other incident screens.
					gbContent_Location_FireOther_Details.Location = m_oLocation_Content_OptionsDetails;
					gbContent_Activity.Location = new System.Drawing.Point(5, gbContent_Location_FireOther_Details.Top + gbContent_Location_FireOther_Details.Height);
					rtbContent1.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
					rtbContent1.Size = m_oSize_Content_Reports_TsunamiVolcanoLandslideFire;
					rtbContent2.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
					rtbContent2.Size = m_oSize_Content_Reports_TsunamiVolcanoLandslideFire;
					pbContent_Primary.Location = m_oLocation_Content_ReportsImages_TsunamiVolcanoLandslideFire;
					int iFireCount = 0;
					if (location.Data_FireOther_Count > 0 && location.Data_FireOther.Length > 0)
					{
						bool bIncludeFire = false;
						string sRemaining = "";
						string sFireBlock = "";
						string sFireName = "";
						string sIncidentType = "";
						string sStatus = "";
						string sFireHeader = "";
						System.Drawing.Color oFireColor = default(System.Drawing.Color);
						// The four passes group incidents by status. Pass 1 takes NEW (red), pass
						// 2 takes ONGOING whose UPDATED text lacks " AGO)" (orange), pass 3 takes
						// ONGOING with it (dark yellow), and pass 4 takes CONTAINED (green).
						// Status and UPDATED are upper-cased, so these matches ignore case.
						sData = location.Data_FireOther;
						for (int iPass = 1; iPass <= 4; iPass++)
						{
							// sRemaining is restored from the full text on each pass. The inner
							// loop reads at most Data_FireOther_Count blocks and stops early when
							// no block is left.
							sRemaining = sData;
							for (int iItem = 1; iItem <= location.Data_FireOther_Count; iItem++)
							{
								bIncludeFire = false;
								sFireBlock = (sRemaining.Contains("___") ? (Program.SubString_ExtractPiece(sRemaining, Program.g_LF, "___", false) + "___") : Program.SubString_ExtractPiece(sRemaining, Program.g_LF, "", false));
								if (sFireBlock.Length == 0)
								{
									break;
								}
								sFireName = Program.SubString_ExtractPiece(sFireBlock, Program.g_LF, Program.g_LF + Program.g_LF, true);
								sIncidentType = Program.SubString_ExtractPiece(sFireBlock, "Incident Type:" + Program.g_TAB, Program.g_LF, true);
								sStatus = Program.SubString_ExtractPiece(sFireBlock, "STATUS:" + Program.g_TAB, Program.g_LF, true).ToUpper();
								string sUpdated = Program.SubString_ExtractPiece(sFireBlock, "UPDATED:" + Program.g_TAB, Program.g_LF, true).ToUpper();
								// The header is built as: block text up to "DETAILS:", then "~~~",
								// then type, ": " and name, then "+++" and the summary if there is
								// one. The summary keeps the part after " / " when present,
								// otherwise the part after " | ".
								sFireHeader = Program.SubString_ExtractPiece(sFireBlock, Program.g_LF, "DETAILS:", false);
								string sSummary = Program.SubString_ExtractPiece(sFireBlock, "SUMMARY:" + Program.g_TAB, Program.g_LF, true).Trim();
								sSummary = (sSummary.Contains(" / ") ? Program.SubString_ExtractPiece(sSummary, " / ", "", true) : Program.SubString_ExtractPiece(sSummary, " | ", "", true));
								sFireHeader = sFireHeader + "~~~" + sIncidentType + ": " + sFireName + ((sSummary.Length > 0) ? ("+++" + sSummary) : "");
								switch (iPass)
								{
									case 1:
										if (sStatus.Contains("NEW"))
										{
											oFireColor = m_oColor_Red;
											bIncludeFire = true;
										}
										break;
									case 2:
										if (sStatus.Contains("ONGOING") && !sUpdated.Contains(" AGO)"))
										{
											oFireColor = m_oColor_Orange;
											bIncludeFire = true;
										}
										break;
									case 3:
										if (sStatus.Contains("ONGOING") && sUpdated.Contains(" AGO)"))
										{
											oFireColor = m_oColor_YellowDark;
											bIncludeFire = true;
										}
										break;
									case 4:
										if (sStatus.Contains("CONTAINED"))
										{
											oFireColor = m_oColor_Green;
											bIncludeFire = true;
										}
										break;
								}
								if (bIncludeFire)
								{
									// As with weather alerts, the count numbers items across all
									// passes, and the first item's header becomes the fire report
									// header.
									iFireCount++;
									if (iFireCount == 1)
									{
										m_sCurrentPosition_Location_UnitedStates_FireOther_ReportHeader = sFireHeader;
									}
									Content_Activity_AddItem(oFireColor, iFireCount + "|" + sFireHeader, sFireName);
								}
								// The block is removed whether or not it was listed, so the next
								// iteration reads the next incident.
								sRemaining = sRemaining.Replace(sFireBlock, "");
							}
						}
					}
					// The detail always opens on Report. Activity item 1 is selected only when at
					// least one incident was listed.
					m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = enumCurrentPosition_Location_FireOther_Details.Report;
					if (iFireCount > 0)
					{
						m_iCurrentPosition_Location_UnitedStates_FireOther_Activity = 1;
					}
					if (iFireCount > 25)
					{
						linkContent_ListAll.LinkColor = System.Drawing.Color.Blue;
						linkContent_ListAll.Text = "List all " + iFireCount + " Fire events";
						linkContent_ListAll.Visible = true;
					}
					Content_Location_FireOther_Detail(bAction_ListAllReports: false);
					gbContent_Location_FireOther_Details.Visible = true;
					gbContent_Activity.Visible = true;
					// California locations, or data that mentions "CAL FIRE |", get a CAL FIRE
					// link first. This moves InciWeb and GeoMAC down to the second and third link
					// slots.
					if (location.StateCode == "CA" || location.Data_FireOther.Contains("CAL FIRE |"))
					{
						linkContent_InfoUrl1.Text = "CAL FIRE";
						linkContent_InfoUrl1.Tag = UPDATER.URL_Info_CalFire;
						linkContent_InfoUrl1.Visible = true;
						linkContent_InfoUrl2.Text = "InciWeb";
						linkContent_InfoUrl2.Tag = UPDATER.URL_Info_InciWeb;
						linkContent_InfoUrl2.Visible = true;
						linkContent_InfoUrl3.Text = "GeoMAC";
						linkContent_InfoUrl3.Tag = UPDATER.URL_Info_GeoMAC;
						linkContent_InfoUrl3.Visible = true;
					}
					else
					{
						linkContent_InfoUrl1.Text = "InciWeb";
						linkContent_InfoUrl1.Tag = UPDATER.URL_Info_InciWeb;
						linkContent_InfoUrl1.Visible = true;
						linkContent_InfoUrl2.Text = "GeoMAC";
						linkContent_InfoUrl2.Tag = UPDATER.URL_Info_GeoMAC;
						linkContent_InfoUrl2.Visible = true;
					}
					break;
				}
			}
		}
		catch (Exception ex)
		{
			// The error is reported with a flag that is false in taskbar mode.
			Program.HandleTheError("frmMain - Content_Location", ex, !m_bIsTaskbarMode);
		}
		finally
		{
			// The finally block runs on both success and failure, so keyboard focus always goes
			// back to the Locations tree.
			tvMain_Locations.Focus();
		}
	}

	/// <summary>
	/// Passes the KML address and local file name to Program.GoogleEarth_DownloadData_LaunchApp
	/// with its third argument set to true. Any exception is reported through HandleTheError
	/// instead of being thrown to the caller.
	/// </summary>
	private void Content_GoogleEarth_DownloadData_LaunchApp(string sKML_URL, string sKML_LocalFile)
	{
		try
		{
			Program.GoogleEarth_DownloadData_LaunchApp(sKML_URL, sKML_LocalFile, true);
		}
		catch (Exception ex)
		{
			Program.HandleTheError("frmMain - Content_GoogleEarth_DownloadData_LaunchApp", ex, !m_bIsTaskbarMode);
		}
	}

	/// <summary>
	/// Builds the placemark URL by appending "volcano_placemark.cfm?vn=" and the volcano number to
	/// the Global Volcanism Program base address. It then takes the same download-and-launch path
	/// as the general helper, with the same error handling.
	/// </summary>
	private void Content_GoogleEarth_DownloadData_LaunchApp_Volcano(string sVolcanoNumber, string sLocalFile)
	{
		try
		{
			Program.GoogleEarth_DownloadData_LaunchApp(UPDATER.URL_Info_SmithsonianGlobalVolcanismProgram + "volcano_placemark.cfm?vn=" + sVolcanoNumber, sLocalFile, true);
		}
		catch (Exception ex)
		{
			Program.HandleTheError("frmMain - Content_GoogleEarth_DownloadData_LaunchApp_Volcano", ex, !m_bIsTaskbarMode);
		}
	}
}
