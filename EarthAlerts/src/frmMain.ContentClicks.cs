/*
 * Event handlers for the main form's content area, covering weather image zoom and mode links,
 * detail and "list all" links, location export to Google Earth, legend and web links, the
 * active-alerts list and the most-significant-alert orb. Most handlers first call
 * Content_Image_Download_Cancel so no pending image fetch outlives the view change, then update
 * the m_iCurrentPosition_* and per-mode fields, and last call a Content_* method that redraws from
 * those fields. The fields therefore work as shared state, and they must be set before the redraw
 * call. Most failures go to Program.HandleTheError, which gets !m_bIsTaskbarMode as its last
 * argument; a few handlers swallow errors without reporting them.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using VbPowerPack;

namespace EarthAlerts
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Finds the weather detail shown for the current location group, then acts by mode.
		/// RadarLocal and Satellite move the zoom trackbar one step, up when the sender's name
		/// contains "Increase" and down otherwise, and store the new value. RadarLocal and
		/// RadarRegional also set their looping flag from the toggle link's text. Setting
		/// TrackBar.Value outside Minimum..Maximum throws ArgumentOutOfRangeException, so a step
		/// past either end is caught below and the image is not fetched again.
		/// </summary>
		private void linkContent_Location_Weather_Image_ZoomLevel_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				this.Content_Image_Download_Cancel();
				string name = ((LinkLabel)sender).Name;
				// Starts as Unassigned, so a group other than the two listed matches no case below
				// and only the image fetch runs.
				frmMain.enumCurrentPosition_Location_Weather_Details enumCurrentPosition_Location_Weather_Details = frmMain.enumCurrentPosition_Location_Weather_Details.Unassigned;
				switch (this.m_iCurrentPosition_Location_Group)
				{
				case Program.enumAlertGrouping.Locations_Global:
					enumCurrentPosition_Location_Weather_Details = this.m_iCurrentPosition_Location_Global_Weather_Detail;
					break;
				case Program.enumAlertGrouping.Locations_UnitedStates:
					enumCurrentPosition_Location_Weather_Details = this.m_iCurrentPosition_Location_UnitedStates_Weather_Detail;
					break;
				}
				switch (enumCurrentPosition_Location_Weather_Details)
				{
				case frmMain.enumCurrentPosition_Location_Weather_Details.RadarLocal:
					if (name.Contains("Increase"))
					{
						this.trackbarContent_Weather_ZoomLevel.Value++;
					}
					else
					{
						this.trackbarContent_Weather_ZoomLevel.Value--;
					}
					frmMain.m_iCurrentLocation_UnitedStates_Weather_RadarLocal_ZoomLevel = this.trackbarContent_Weather_ZoomLevel.Value;
					// Here the looping flag is true when the toggle text contains "OFF";
					// RadarRegional below uses the same rule.
					this.m_bIsLooping_Locations_Weather_Image_RadarLocal = this.linkContent_Weather_RadarSatellite_ImageType_Toggle.Text.Contains("OFF");
					break;
				case frmMain.enumCurrentPosition_Location_Weather_Details.RadarRegional:
					this.m_bIsLooping_Locations_Weather_Image_RadarRegional = this.linkContent_Weather_RadarSatellite_ImageType_Toggle.Text.Contains("OFF");
					break;
				case frmMain.enumCurrentPosition_Location_Weather_Details.Satellite:
					if (name.Contains("Increase"))
					{
						this.trackbarContent_Weather_ZoomLevel.Value++;
					}
					else
					{
						this.trackbarContent_Weather_ZoomLevel.Value--;
					}
					// The satellite zoom is kept per group, while the RadarLocal zoom above is
					// always written to the UnitedStates field.
					switch (this.m_iCurrentPosition_Location_Group)
					{
					case Program.enumAlertGrouping.Locations_Global:
						frmMain.m_iCurrentLocation_Global_Weather_Satellite_ZoomLevel = this.trackbarContent_Weather_ZoomLevel.Value;
						break;
					case Program.enumAlertGrouping.Locations_UnitedStates:
						frmMain.m_iCurrentLocation_UnitedStates_Weather_Satellite_ZoomLevel = this.trackbarContent_Weather_ZoomLevel.Value;
						break;
					}
					break;
				}
				// Fetches the image again with the zoom and looping values set above, after the
				// cancel at the top.
				this.Content_Image_Download("");
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				Program.HandleTheError("frmMain - linkContent_Location_Weather_Image_ZoomLevel_Click", ex2, !this.m_bIsTaskbarMode);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Handles the radar/satellite mode link. In the Global group, only Satellite reacts: it
		/// saves the zoom and flips the infrared flag. In the UnitedStates group, RadarLocal and
		/// RadarRegional set their looping flag when the link text contains "ON", and Satellite
		/// flips its infrared flag. Each path ends with the image being fetched again.
		/// </summary>
		private void linkContent_Weather_RadarSatellite_ImageType_Toggle_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				this.Content_Image_Download_Cancel();
				switch (this.m_iCurrentPosition_Location_Group)
				{
				case Program.enumAlertGrouping.Locations_Global:
				{
					frmMain.enumCurrentPosition_Location_Weather_Details enumCurrentPosition_Location_Weather_Details = this.m_iCurrentPosition_Location_Global_Weather_Detail;
					if (enumCurrentPosition_Location_Weather_Details == frmMain.enumCurrentPosition_Location_Weather_Details.Satellite)
					{
						// Saves the trackbar position before the flag flips, so the stored zoom
						// matches what the trackbar shows when the image is fetched again.
						frmMain.m_iCurrentLocation_Global_Weather_Satellite_ZoomLevel = this.trackbarContent_Weather_ZoomLevel.Value;
						this.m_bCurrentLocation_Global_Weather_Satellite_DoInfrared = !this.m_bCurrentLocation_Global_Weather_Satellite_DoInfrared;
					}
					break;
				}
				case Program.enumAlertGrouping.Locations_UnitedStates:
				{
					switch (this.m_iCurrentPosition_Location_UnitedStates_Weather_Detail)
					{
					case frmMain.enumCurrentPosition_Location_Weather_Details.RadarLocal:
						frmMain.m_iCurrentLocation_UnitedStates_Weather_RadarLocal_ZoomLevel = this.trackbarContent_Weather_ZoomLevel.Value;
						this.m_bIsLooping_Locations_Weather_Image_RadarLocal = this.linkContent_Weather_RadarSatellite_ImageType_Toggle.Text.Contains("ON");
						break;
					case frmMain.enumCurrentPosition_Location_Weather_Details.RadarRegional:
						this.m_bIsLooping_Locations_Weather_Image_RadarRegional = this.linkContent_Weather_RadarSatellite_ImageType_Toggle.Text.Contains("ON");
						break;
					case frmMain.enumCurrentPosition_Location_Weather_Details.Satellite:
						frmMain.m_iCurrentLocation_UnitedStates_Weather_Satellite_ZoomLevel = this.trackbarContent_Weather_ZoomLevel.Value;
						this.m_bCurrentLocation_UnitedStates_Weather_Satellite_DoInfrared = !this.m_bCurrentLocation_UnitedStates_Weather_Satellite_DoInfrared;
						break;
					}
					break;
				}
				}
				this.Content_Image_Download("");
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				Program.HandleTheError("frmMain - linkContent_Location_Weather_Image_Loop_Click", ex2, !this.m_bIsTaskbarMode);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// The link's Tag carries the volcano detail to show. A null Tag or one holding another
		/// type fails the unboxing cast and is reported through HandleTheError.
		/// </summary>
		private void linkContent_UnitedStates_Volcano_Detail_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				this.Content_Image_Download_Cancel();
				frmMain.enumCurrentPosition_UnitedStates_Volcano_Details enumCurrentPosition_UnitedStates_Volcano_Details = (frmMain.enumCurrentPosition_UnitedStates_Volcano_Details)RuntimeHelpers.GetObjectValue(((LinkLabel)sender).Tag);
				this.m_iCurrentPosition_UnitedStates_Volcano_Detail = enumCurrentPosition_UnitedStates_Volcano_Details;
				this.Content_UnitedStates_Volcano_Detail();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				Program.HandleTheError("frmMain - linkContent_UnitedStates_Volcano_Detail_Click", ex2, !this.m_bIsTaskbarMode);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Works like the volcano link, but always writes the UnitedStates fire detail and passes
		/// false to the redraw; the list-all handler passes true.
		/// </summary>
		private void linkContent_Location_FireOther_Detail_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				this.Content_Image_Download_Cancel();
				frmMain.enumCurrentPosition_Location_FireOther_Details enumCurrentPosition_Location_FireOther_Details = (frmMain.enumCurrentPosition_Location_FireOther_Details)RuntimeHelpers.GetObjectValue(((LinkLabel)sender).Tag);
				this.m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = enumCurrentPosition_Location_FireOther_Details;
				this.Content_Location_FireOther_Detail(false);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				Program.HandleTheError("frmMain - linkContent_Location_FireOther_Detail_Click", ex2, !this.m_bIsTaskbarMode);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Selects the full list view for whichever screen is current: Report for earthquakes,
		/// volcanoes, severe weather and fire, and Alerts for U.S. location weather. Each redraw
		/// gets true. A screen with no case, such as U.S. Volcano, changes nothing except hiding
		/// the expanded activity list.
		/// </summary>
		private void linkContent_ListAll_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				this.Content_Image_Download_Cancel();
				switch (this.m_iCurrentPosition_Main)
				{
				case frmMain.enumCurrentPosition_Main.Global:
					switch (this.m_iCurrentPosition_Screen_Global)
					{
					case frmMain.enumCurrentPosition_Screen_Global.Earthquake:
						this.m_iCurrentPosition_Global_Earthquake_Detail = frmMain.enumCurrentPosition_Global_Earthquake_Details.Report;
						this.Content_Earthquake_Option(true);
						break;
					case frmMain.enumCurrentPosition_Screen_Global.Volcano:
						this.m_iCurrentPosition_Global_Volcano_Detail = frmMain.enumCurrentPosition_Global_Volcano_Details.Report;
						// Only the global volcano report resets the activity selection before it
						// is drawn.
						this.Content_Activity_SetSelected(-1);
						this.Content_Global_Volcano_Detail(true);
						break;
					}
					break;
				case frmMain.enumCurrentPosition_Main.UnitedStates:
				{
					frmMain.enumCurrentPosition_Screen_UnitedStates enumCurrentPosition_Screen_UnitedStates = this.m_iCurrentPosition_Screen_UnitedStates;
					if (enumCurrentPosition_Screen_UnitedStates == frmMain.enumCurrentPosition_Screen_UnitedStates.SevereWeather)
					{
						this.m_iCurrentPosition_UnitedStates_SevereWeather_Detail = frmMain.enumCurrentPosition_UnitedStates_SevereWeather_Details.Report;
						this.Content_UnitedStates_SevereWeather_Option(true);
					}
					break;
				}
				case frmMain.enumCurrentPosition_Main.Locations:
					switch (this.m_iCurrentPosition_Location_Group)
					{
					case Program.enumAlertGrouping.Locations_Global:
					{
						frmMain.enumCurrentPosition_Screen_Location enumCurrentPosition_Screen_Location = this.m_iCurrentPosition_Screen_Location_Global;
						if (enumCurrentPosition_Screen_Location == frmMain.enumCurrentPosition_Screen_Location.Earthquake)
						{
							this.m_iCurrentPosition_Location_Global_Earthquake_Detail = frmMain.enumCurrentPosition_Location_Earthquake_Details.Report;
							this.Content_Earthquake_Option(true);
						}
						break;
					}
					case Program.enumAlertGrouping.Locations_UnitedStates:
						switch (this.m_iCurrentPosition_Screen_Location_UnitedStates)
						{
						case frmMain.enumCurrentPosition_Screen_Location.Weather:
							this.m_iCurrentPosition_Location_UnitedStates_Weather_Detail = frmMain.enumCurrentPosition_Location_Weather_Details.Alerts;
							this.Content_Location_Weather_Detail(true);
							break;
						case frmMain.enumCurrentPosition_Screen_Location.Earthquake:
							this.m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = frmMain.enumCurrentPosition_Location_Earthquake_Details.Report;
							this.Content_Earthquake_Option(true);
							break;
						case frmMain.enumCurrentPosition_Screen_Location.FireOther:
							this.m_iCurrentPosition_Location_UnitedStates_FireOther_Detail = frmMain.enumCurrentPosition_Location_FireOther_Details.Report;
							this.Content_Location_FireOther_Detail(true);
							break;
						}
						break;
					}
					break;
				}
				// Runs on every branch, including screens that matched no case.
				this.Content_Activity_HideExpandedList();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				Program.HandleTheError("frmMain - linkContent_ListAll_Click", ex2, !this.m_bIsTaskbarMode);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Builds a Google Earth placemark from the link's Tag, which is split on '|' into name,
		/// latitude, longitude and elevation in feet. A Tag with fewer than four fields throws
		/// IndexOutOfRangeException, which is caught and reported.
		/// </summary>
		private void linkContent_Locations_GoogleEarth_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				this.Content_Image_Download_Cancel();
				string[] aFields = this.linkContent_Locations_GoogleEarth.Tag.ToString().Split(new char[]
				{
					'|'
				});
				string sName = aFields[0];
				// The display text gets a degree sign and a hemisphere letter: S or W when the
				// value starts with "-", N or E otherwise.
				string sLatitude = aFields[1] + " °";
				if (sLatitude.StartsWith("-"))
				{
					sLatitude = Program.SubString_Mid(sLatitude, 1, sLatitude.Length - 1) + "S";
				}
				else
				{
					sLatitude += "N";
				}
				string sLongitude = aFields[2] + " °";
				if (sLongitude.StartsWith("-"))
				{
					sLongitude = Program.SubString_Mid(sLongitude, 1, sLongitude.Length - 1) + "W";
				}
				else
				{
					sLongitude += "E";
				}
				// Commas are removed so the value parses; for example "1,250" becomes 1250 and is
				// shown as "1,250 feet". The format "{0:#,###;;zero}" writes the literal word
				// "zero" for a zero value. The converter's result must be an integer string for
				// int.Parse, otherwise a FormatException is reported. An empty value leaves out
				// the elevation line.
				string sElevation = aFields[3].Replace(",", "").Trim();
				if (sElevation.Length > 0)
				{
					sElevation = string.Format("{0:#,###;;zero}", int.Parse(UPDATER.Utility_Convert_FeetToMeters(sElevation))) + " meters (" + string.Format("{0:#,###;;zero}", int.Parse(sElevation)) + " feet)";
				}
				string string_LocationName = Program.g_oApplicationInfo.FileDescription + " - " + ((this.m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_Global) ? "Global" : "U.S.") + " Location";
				string string_Title = sName;
				string string_HTML = string.Concat(new string[]
				{
					"<strong><span style=\"color:MidnightBlue\">Welcome to ",
					sName,
					"!</span></strong><br /><br />Latitude: <strong>",
					sLatitude,
					"</strong><br />Longitude: <strong>",
					sLongitude,
					"</strong><br />",
					(sElevation.Length > 0) ? ("<br />Elevation: <strong>" + sElevation + "</strong><br />") : ""
				});
				string string_FileName = "EA_Location_" + ((this.m_iCurrentPosition_Location_Group == Program.enumAlertGrouping.Locations_Global) ? "Global" : "USA") + "_" + sName.Replace(", ", " ") + ".kml";
				// Passes the raw Tag coordinates, not the formatted display strings, as the
				// placemark position.
				Program.GoogleEarth_CreateData(string_LocationName, string_Title, string_HTML, aFields[1], aFields[2]);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				Program.HandleTheError("frmMain - linkContent_Locations_GoogleEarth_Click", ex2, !this.m_bIsTaskbarMode);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Opens an http or https Tag in the default handler. Any other Tag is taken as a legend
		/// name and looked up as the embedded image
		/// "EarthAlerts.app_images.Legend_&lt;tag&gt;.png". All errors are swallowed without a
		/// report.
		/// </summary>
		private void linkContent_AdditionalInfo_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				string sTag = ((LinkLabel)sender).Tag.ToString();
				if (sTag.Length > 0)
				{
					if (sTag.StartsWith("http:") | sTag.StartsWith("https:"))
					{
						Process.Start(sTag);
					}
					else if (!Program.g_bIsShowingLegend_ImageViewer)
					{
						Image image = Program.Get_Image_FromResource("EarthAlerts.app_images.Legend_" + sTag + ".png");
						if (image != null)
						{
							new frmImageViewer(true)
							{
								// The viewer title is the link text with the "About" prefix and
								// its line feed removed.
								Text = ((LinkLabel)sender).Text.ToString().Replace("About" + Program.g_LF, "")
							}.EnlargeImage(image);
							Program.g_bIsShowingLegend_ImageViewer = true;
						}
					}
				}
			}
			catch
			{
				ProjectData.ClearProjectError();
			}
		}

		private void linkMain_ActiveAlertsList_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				this.Content_Image_Download_Cancel();
				// Invoke runs the hide synchronously on the form's thread before the selection is
				// made.
				base.Invoke(new frmMain.Delegate_Action(this.Main_ActiveAlerts_HideList));
				// The alert index comes from the last two characters of the link's name; for
				// example a name ending in "07" selects index 7. A name without two trailing
				// digits throws here. Its error is reported with false as the last argument,
				// whatever the taskbar mode.
				int item = Convert.ToInt32(Program.SubString_Right(((LinkLabel)sender).Name.ToString(), 2));
				this.Main_ActiveAlerts_Selection(item);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				Program.HandleTheError("frmMain - tblpnlActiveAlertsList_LinkClicked", ex2, false);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Acts only when the alert level, the alert counter and the local list all show active
		/// alerts. It also checks that the hover window did not fall back to "Unknown Alert". Index
		/// 0 is the alert the hover window displays.
		/// </summary>
		private void pbMain_Application_MostSignificantAlert_Orb_Click(object sender, EventArgs e)
		{
			if (USER.Application_MostSignificant_AlertLevel != Program.enumAlertLevel_MostSignificant.None && USER.Application_ActiveAlerts_Count > 0 && this.m_oActiveAlerts.Count > 0)
			{
				string sAlertName = this.lblMain_HoverWindow_MostSignificantAlert_Name.Text;
				if (sAlertName != "Unknown Alert")
				{
					this.Content_Image_Download_Cancel();
					this.bpMain_HoverWindow_MostSignificantAlert.Visible = false;
					this.Main_ActiveAlerts_Selection(0);
				}
			}
		}

		/// <summary>
		/// Returns early while the window is already visible, so repeated hover events do not
		/// rebuild it; MouseLeave hides it again.
		/// </summary>
		private void pbMain_Application_MostSignificantAlert_Orb_MouseHover(object sender, EventArgs e)
		{
			if (this.bpMain_HoverWindow_MostSignificantAlert.Visible)
			{
				return;
			}
			try
			{
				int height = 35;
				int iWidth;
				// With no alerts, the window shows only a bold label on a green blend, and its
				// width starts at 10 before the label width is added.
				if (USER.Application_ActiveAlerts_Count == 0 || USER.Application_MostSignificant_AlertLevel == Program.enumAlertLevel_MostSignificant.None)
				{
					this.lblMain_HoverWindow_MostSignificantAlert_Label.ForeColor = Color.Black;
					this.lblMain_HoverWindow_MostSignificantAlert_Label.Font = new Font("Verdana", 9f, FontStyle.Bold);
					this.lblMain_HoverWindow_MostSignificantAlert_Label.Text = "No active alerts";
					this.pbMain_HoverWindow_MostSignificantAlert_Image.Visible = false;
					this.lblMain_HoverWindow_MostSignificantAlert_Location.Visible = false;
					this.lblMain_HoverWindow_MostSignificantAlert_Name.Visible = false;
					this.bpMain_HoverWindow_MostSignificantAlert.Blend = new BlendFill(BlendStyle.FillHorizontal, Color.LightGreen, Color.White);
					iWidth = 10;
				}
				else
				{
					this.lblMain_HoverWindow_MostSignificantAlert_Label.ForeColor = Color.DarkSlateBlue;
					this.lblMain_HoverWindow_MostSignificantAlert_Label.Font = new Font("Verdana", 8.25f, FontStyle.Regular);
					this.lblMain_HoverWindow_MostSignificantAlert_Label.Text = "Most Significant Alert –";
					// If the counters report alerts but the local list is empty, placeholder image
					// and text are shown. The click handler then refuses to act because of the
					// "Unknown Alert" text.
					if (this.m_oActiveAlerts.Count > 0)
					{
						this.pbMain_HoverWindow_MostSignificantAlert_Image.Image = Program.Get_Image_FromResource(UPDATER.Get_AlertIcon_Filename(this.m_oActiveAlerts[0].AlertName, false));
						this.lblMain_HoverWindow_MostSignificantAlert_Location.Text = this.m_oActiveAlerts[0].AlertLocation;
						this.lblMain_HoverWindow_MostSignificantAlert_Name.Text = this.m_oActiveAlerts[0].AlertName;
					}
					else
					{
						this.pbMain_HoverWindow_MostSignificantAlert_Image.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Unknown.jpg");
						this.lblMain_HoverWindow_MostSignificantAlert_Location.Text = "Unknown Location";
						this.lblMain_HoverWindow_MostSignificantAlert_Name.Text = "Unknown Alert";
					}
					this.pbMain_HoverWindow_MostSignificantAlert_Image.Visible = true;
					this.lblMain_HoverWindow_MostSignificantAlert_Location.Visible = true;
					this.lblMain_HoverWindow_MostSignificantAlert_Name.Visible = true;
					this.bpMain_HoverWindow_MostSignificantAlert.Blend = new BlendFill(BlendStyle.FillHorizontal, Color.LightGray, Color.White);
					int iLocationWidth = this.lblMain_HoverWindow_MostSignificantAlert_Location.Width;
					int iNameWidth = this.lblMain_HoverWindow_MostSignificantAlert_Name.Width;
					// Width is 15 plus the image width plus the wider of the location and name
					// labels, and the label width is added below. For example, image 32, location
					// 120, name 90 and label 140 give 15+32+120+140 = 307.
					iWidth = 15 + this.pbMain_HoverWindow_MostSignificantAlert_Image.Width + ((iLocationWidth >= iNameWidth) ? iLocationWidth : iNameWidth);
				}
				iWidth += this.lblMain_HoverWindow_MostSignificantAlert_Label.Width;
				this.bpMain_HoverWindow_MostSignificantAlert.Size = new Size(iWidth, height);
				// Places the window 25 pixels right of the orb, level with its top.
				this.bpMain_HoverWindow_MostSignificantAlert.Location = new Point(this.pbMain_Application_MostSignificantAlert_Orb.Left + 25, this.pbMain_Application_MostSignificantAlert_Orb.Top);
				this.bpMain_HoverWindow_MostSignificantAlert.Visible = true;
				// Shows the hand cursor only in the cases where the click handler will act.
				if (this.lblMain_HoverWindow_MostSignificantAlert_Label.Text != "No active alerts" && this.lblMain_HoverWindow_MostSignificantAlert_Name.Text != "Unknown Alert")
				{
					this.Cursor = Cursors.Hand;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				Program.HandleTheError("frmMain - pbMain_Application_MostSignificantAlert_Orb_MouseHover", ex2, !this.m_bIsTaskbarMode);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Hiding the window here lets the next hover build it again from current alert data.
		/// </summary>
		private void pbMain_Application_MostSignificantAlert_Orb_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
			this.bpMain_HoverWindow_MostSignificantAlert.Visible = false;
		}

		/// <summary>
		/// Sets the main position to Donate before Content_Donate draws that screen.
		/// </summary>
		private void pbMain_Donate_Click(object sender, EventArgs e)
		{
			this.m_iCurrentPosition_Main = frmMain.enumCurrentPosition_Main.Donate;
			this.Content_Donate();
		}

		/// <summary>
		/// Opens the picture box's Tag as a URL; any error is swallowed without a report.
		/// </summary>
		private void pbAboutDonate_Click(object sender, EventArgs e)
		{
			try
			{
				string sUrl = ((PictureBox)sender).Tag.ToString();
				if (sUrl != null)
				{
					Process.Start(sUrl);
				}
			}
			catch
			{
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Hand cursor over clickable picture boxes; the handler below restores the default when
		/// the mouse leaves.
		/// </summary>
		private void pbMain_MouseHover(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Hand;
		}

		private void pbMain_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}
	}
}
