/*
 * Shows the US wildfire detail pane for the current location, either one incident's report or the
 * whole list of reports. The stored fire data is narrowed to one report when needed, the link
 * buttons are enabled to match the tags in that text, and the chosen detail view is rendered as a
 * text report, a map image, a Google Earth launch or news. A second pass then colours the active
 * link red. It reads and can rewrite the form's current-detail field, so a view that is not
 * available falls back to another before anything is drawn.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EarthAlerts
{
	public partial class frmMain : Form
	{
			// Methods
			private void Content_Location_FireOther_Detail(bool bAction_ListAllReports)
		{
			// Used only in the CAL FIRE Google Earth branch, where it is compared with
			// FLAG_CALFIRE.
			bool FLAG_TOSTRING = true;
			// The wait cursor is reset after the catch block, so an exception still restores the
			// default cursor.
			Cursor = Cursors.WaitCursor;
			try
			{
				// Stays false in list-all mode, so the InciWeb label and the GeoMAC KML fallback
				// are used there.
				bool FLAG_CALFIRE = false;
				string URL_Image = "";
				string TAG_MAP_IMAGE_CALFIRE = "";
				string TAG_MAP_IMAGE_GEOMAC = "*** Map Image URL - GeoMAC ***";
				// Starts with the location's full fire text; the single-report branch below
				// narrows it in place.
				m_sData_Report = USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].Data_FireOther;
				linkContent_Location_FireOther_Detail_Report.Links[0].Enabled = m_sData_Report.Length > 0;
				if (! bAction_ListAllReports)
				{
					// The header holds a key before "~~~" and a title after it. The key is the
					// start marker for this incident's piece, and "___" is its end marker.
					string sTEMP = Program.SubString_Left(m_sCurrentPosition_Location_UnitedStates_FireOther_ReportHeader, m_sCurrentPosition_Location_UnitedStates_FireOther_ReportHeader.IndexOf("~~~"));
					m_sData_Report = Program.SubString_ExtractPiece(m_sData_Report, sTEMP, "___", false);
					FLAG_CALFIRE = m_sData_Report.Contains("CAL FIRE |");
				}
				// -1 means no activity row is selected while every report is listed.
				Content_Activity_SetSelected(bAction_ListAllReports ? -1 : m_iCurrentPosition_Location_UnitedStates_FireOther_Activity);
				if (FLAG_CALFIRE)
				{
					TAG_MAP_IMAGE_CALFIRE = "*** Map Image URL - CAL FIRE ***";
					linkContent_Location_FireOther_Detail_Map1.Text = "Map - CAL FIRE";
				}
				else
				{
					TAG_MAP_IMAGE_CALFIRE = "*** Map Image URL - InciWeb ***";
					linkContent_Location_FireOther_Detail_Map1.Text = "Map - InciWeb";
				}
				// Map links are enabled only for a single report that contains the matching image
				// tag. Map1's tag depends on the CAL FIRE choice made just above.
				linkContent_Location_FireOther_Detail_Map1.Links[0].Enabled = !bAction_ListAllReports && m_sData_Report.Contains(TAG_MAP_IMAGE_CALFIRE);
				linkContent_Location_FireOther_Detail_Map2.Links[0].Enabled = !bAction_ListAllReports && m_sData_Report.Contains(TAG_MAP_IMAGE_GEOMAC);
				linkContent_Location_FireOther_Detail_GoogleEarth.Links[0].Enabled = !bAction_ListAllReports & Program.GoogleEarth_IsInstalled() & m_sData_Report.Length > 0;
				// Order matters: Map1 falls back to Map2 first, then the Map2 check can drop it to
				// Report when both maps are missing.
				if (!linkContent_Location_FireOther_Detail_Map1.Links[0].Enabled && m_iCurrentPosition_Location_UnitedStates_FireOther_Detail == enumCurrentPosition_Location_FireOther_Details.Map1)
				{
					m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = enumCurrentPosition_Location_FireOther_Details.Map2;
				}
				if (!linkContent_Location_FireOther_Detail_Map2.Links[0].Enabled && m_iCurrentPosition_Location_UnitedStates_FireOther_Detail == enumCurrentPosition_Location_FireOther_Details.Map2)
				{
					m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = enumCurrentPosition_Location_FireOther_Details.Report;
				}
				// In list-all mode the group box title shows the incident count and is kept as the
				// selected title. Otherwise the header text after "~~~" becomes the activity
				// title.
				if (bAction_ListAllReports)
				{
					gbContent_Location_FireOther_Details.Text = new string(' ', 5) + USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].Data_FireOther_Count.ToString() + " incidents";
					m_sLocation_UnitedStates_FireOther_SelectedTitle = gbContent_Location_FireOther_Details.Text;
				}
				else
				{
					Content_Activity_SetTitle(Program.SubString_ExtractPiece(m_sCurrentPosition_Location_UnitedStates_FireOther_ReportHeader, "~~~", "", false), true);
				}
				// An empty report shows the no-incidents message and clears the report area. The
				// detail switch below still runs on the empty text.
				if (m_sData_Report.Length == 0)
				{
					lblContent_NoActivity.Text = "No active incidents reported within " + USER.Retrieve_Locations_UnitedStates_FireOther_DistanceMaximum.ToString() + (USER.Application_Reports_MeasurementUnits == USER.enumMeasurementUnits.Metric_Only ? " kilometers" : " miles") + " of " + USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].LocationName;
					lblContent_NoActivity.Visible = true;
					Invoke(new Delegate_Action_OneParam_String(Content_Report_Format), "");
				}
				switch (m_iCurrentPosition_Location_UnitedStates_FireOther_Detail)
				{
					case enumCurrentPosition_Location_FireOther_Details.Report:
					{
						if (bAction_ListAllReports)
						{
							Invoke(new Delegate_Action_OneParam_String(Content_Report_Format), m_sData_Report);
						}
						else
						{
							string sTEMP = m_sData_Report;
							// The report view hides the trailing tagged URL blocks. It cuts at the
							// first map-image tag, or, if there is none, at the Google Earth KML
							// tag.
							string TAG_TRUNCATION = Program.g_LF + "*** Map Image URL";
							if (sTEMP.Contains(TAG_TRUNCATION))
							{
								// The cut length is the tag's index plus one, which keeps the line
								// feed that starts the tag. For "Fire A\n*** Map..." the index is
								// 6, so 7 characters are kept.
								sTEMP = Program.SubString_Left(sTEMP, sTEMP.IndexOf(TAG_TRUNCATION) + 1);
							}
							else
							{
								TAG_TRUNCATION = Program.g_LF + "*** Google Earth KML";
								if (sTEMP.Contains(TAG_TRUNCATION))
								{
									sTEMP = Program.SubString_Left(sTEMP, sTEMP.IndexOf(TAG_TRUNCATION) + 1);
								}
							}
							Invoke(new Delegate_Action_OneParam_String(Content_Report_Format), sTEMP);
						}
						break;
					}
					case enumCurrentPosition_Location_FireOther_Details.Map1:
					{
						// Takes the URL on the line after the tag. An empty result becomes ".png"
						// before it is passed to the image download.
						URL_Image = Program.SubString_ExtractPiece(m_sData_Report, TAG_MAP_IMAGE_CALFIRE + Program.g_LF, Program.g_LF, true);
						switch (URL_Image.Length)
						{
							case 0:
							{
								URL_Image = ".png";
								break;
							}
						}
						// A PDF map can't be shown as an image. The view switches back to Report,
						// the text before the first "\n*** " line is shown, and the URL is handed
						// to the shell.
						if (URL_Image.ToUpper().Contains(".PDF"))
						{
							m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = enumCurrentPosition_Location_FireOther_Details.Report;
							string sTEMP = m_sData_Report;
							if (sTEMP.Contains(Program.g_LF + "*** "))
							{
								sTEMP = Program.SubString_Left(sTEMP, sTEMP.IndexOf(Program.g_LF + "*** ") + 1);
							}
							Invoke(new Delegate_Action_OneParam_String(Content_Report_Format), sTEMP);
							Uri oUri_Map;
							// The URL is opened only when it parses as an absolute http or https
							// address.
							if (Uri.TryCreate(URL_Image, UriKind.Absolute, out oUri_Map) && (oUri_Map.Scheme == Uri.UriSchemeHttp || oUri_Map.Scheme == Uri.UriSchemeHttps))
							{
								Process.Start(oUri_Map.AbsoluteUri);
							}
						}
						else
						{
							Content_Image_Download(URL_Image);
						}
						break;
					}
					case enumCurrentPosition_Location_FireOther_Details.Map2:
					{
						// The GeoMAC map follows the same extraction and empty-URL handling as
						// Map1, without the PDF check.
						URL_Image = Program.SubString_ExtractPiece(m_sData_Report, TAG_MAP_IMAGE_GEOMAC + Program.g_LF, Program.g_LF, true);
						switch (URL_Image.Length)
						{
							case 0:
							{
								URL_Image = ".png";
								break;
							}
						}
						Content_Image_Download(URL_Image);
						break;
					}
					case enumCurrentPosition_Location_FireOther_Details.GoogleEarth:
					{
						// An incident-specific GeoMAC KML gets its own file name. Otherwise a
						// shared CAL FIRE or GeoMAC file is used, chosen by FLAG_CALFIRE.
						string sFile_ID = "";
						string TAG_KML = "*** Google Earth KML - GeoMAC ***";
						if (m_sData_Report.Contains(TAG_KML))
						{
							URL_Image = Program.SubString_ExtractPiece(m_sData_Report, TAG_KML + Program.g_LF, Program.g_LF, true);
							// The name is the URL part between "/KMLS/" and the next ".", with
							// "%20" turned into spaces. For ".../KMLS/Big%20Creek.kml" this gives
							// "Fire_Big Creek_GeoMAC.kml".
							sFile_ID = "Fire_" + Program.SubString_ExtractPiece(URL_Image, "/KMLS/", ".", true).Replace("%20", " ") + "_GeoMAC.kml";
						}
						switch (sFile_ID.Length)
						{
							case 0:
							{
								if (FLAG_CALFIRE)
								{
									if (FLAG_CALFIRE == FLAG_TOSTRING)
									{
										URL_Image = UPDATER.URL_Fire_CalFire_GoogleEarth_KML;
										sFile_ID = "Fires_CAL-FIRE.kml";
									}
								}
								else
								{
									URL_Image = UPDATER.URL_Fire_GeoMAC_GoogleEarth_KML;
									sFile_ID = "Fires_GeoMAC.kml";
								}
								break;
							}
						}
						// A KML file already in the application-data folder is opened at once.
						// Otherwise it is downloaded first and the application is launched after
						// that.
						if (File.Exists(Program.g_sPath_EA_ApplicationData_GoogleEarth + sFile_ID))
						{
							Program.GoogleEarth_Launch(sFile_ID);
						}
						else
						{
							Invoke(new Delegate_Action_TwoParams_String(Content_GoogleEarth_DownloadData_LaunchApp), URL_Image, sFile_ID);
						}
						break;
					}
					case enumCurrentPosition_Location_FireOther_Details.News:
					{
						Content_News();
						break;
					}
				}
				// Second pass: highlights the link for the view that was actually shown, using the
				// detail value after any fallbacks above.
				switch (m_iCurrentPosition_Location_UnitedStates_FireOther_Detail)
				{
					case enumCurrentPosition_Location_FireOther_Details.Report:
					{
						linkContent_Location_FireOther_Detail_Report.LinkColor = m_oColor_Red;
						linkContent_Location_FireOther_Detail_Map1.LinkColor = Color.Blue;
						linkContent_Location_FireOther_Detail_Map2.LinkColor = Color.Blue;
						linkContent_Location_FireOther_Detail_News.LinkColor = Color.Blue;
						if (bAction_ListAllReports)
						{
							linkContent_ListAll.LinkColor = m_oColor_Red;
						}
						// The report and news views both show a link with the tag "Fire" for
						// status-level help.
						linkContent_AdditionalInfo.Text = "Incident status levels";
						linkContent_AdditionalInfo.LinkArea = new LinkArea(0, 27);
						linkContent_AdditionalInfo.Tag = "Fire";
						linkContent_AdditionalInfo.Visible = true;
						break;
					}
					case enumCurrentPosition_Location_FireOther_Details.Map1:
					{
						linkContent_Location_FireOther_Detail_Report.LinkColor = Color.Blue;
						linkContent_Location_FireOther_Detail_Map1.LinkColor = m_oColor_Red;
						linkContent_Location_FireOther_Detail_Map2.LinkColor = Color.Blue;
						linkContent_Location_FireOther_Detail_News.LinkColor = Color.Blue;
						break;
					}
					case enumCurrentPosition_Location_FireOther_Details.Map2:
					{
						linkContent_Location_FireOther_Detail_Report.LinkColor = Color.Blue;
						linkContent_Location_FireOther_Detail_Map1.LinkColor = Color.Blue;
						linkContent_Location_FireOther_Detail_Map2.LinkColor = m_oColor_Red;
						linkContent_Location_FireOther_Detail_News.LinkColor = Color.Blue;
						break;
					}
					// Google Earth is a one-shot launch, not a pane. The current detail goes back
					// to whichever link is still red, so the previous view stays highlighted and
					// becomes current again.
					case enumCurrentPosition_Location_FireOther_Details.GoogleEarth:
					{
						if (linkContent_Location_FireOther_Detail_Report.LinkColor == m_oColor_Red)
						{
							m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = enumCurrentPosition_Location_FireOther_Details.Report;
						}
						else if (linkContent_Location_FireOther_Detail_Map1.LinkColor == m_oColor_Red)
						{
							m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = enumCurrentPosition_Location_FireOther_Details.Map1;
						}
						else if (linkContent_Location_FireOther_Detail_Map2.LinkColor == m_oColor_Red)
						{
							m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = enumCurrentPosition_Location_FireOther_Details.Map2;
						}
						else
						{
							m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = enumCurrentPosition_Location_FireOther_Details.News;
						}
						break;
					}
					case enumCurrentPosition_Location_FireOther_Details.News:
					{
						linkContent_Location_FireOther_Detail_Report.LinkColor = Color.Blue;
						linkContent_Location_FireOther_Detail_Map1.LinkColor = Color.Blue;
						linkContent_Location_FireOther_Detail_Map2.LinkColor = Color.Blue;
						linkContent_Location_FireOther_Detail_News.LinkColor = m_oColor_Red;
						linkContent_AdditionalInfo.Text = "Fire status levels";
						linkContent_AdditionalInfo.LinkArea = new LinkArea(0, 27);
						linkContent_AdditionalInfo.Tag = "Fire";
						linkContent_AdditionalInfo.Visible = true;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				// The last argument is true only when the form is not in taskbar mode.
				Program.HandleTheError("frmMain - Content_Location_FireOther_Detail", ex, !m_bIsTaskbarMode);
			}
			Cursor = Cursors.Default;
		}
	}
}
