/*
 * Handles the first-run question about United States locations, resets the global and U.S.
 * location-entry panels on the Settings screen, and toggles auto-update and manual update runs.
 * When the user declines U.S. locations, the prompt method writes a fixed set of options to USER
 * and mirrors each one into its checkbox while m_bDoSkip_EventHandlerCode is set, then opens the
 * global locations screen. The U.S. reset locks most of the window and forces auto-update off when
 * the U.S. feature is on but no U.S. locations exist; otherwise it re-enables the window. Both
 * reset methods clear m_bDoSkip_EventHandlerCode on exit, even after an error, so callers that set
 * the flag depend on them to clear it. The auto-update and start/stop methods change UPDATER state
 * and show it in the link labels, context menu and status line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
namespace EarthAlerts
{
	public partial class frmMain : Form
	{



		#region " - - - METHODS - - - "



		//1. ASK IF IS ENABLED
		private DialogResult Main_Ask_IsFeatureEnabled_Locations_UnitedStates()
		{
			//...If not using U.S. location feature then nothing to ask...
			if (!USER.Application_FeatureEnabled_Locations_UnitedStates) {
				// Returning No here gives the caller the same result as a user who declined, but
				// no settings are changed.
				return DialogResult.No;
			}

			//...Prepare to ask...
			string sPromptMessage = "You do not have any United States locations setup!" + Program.g_LF + Program.g_LF + "You can use Earth Alerts without having any U.S. locations.  However, if you live within the United States we highly recommended that you add at least one U.S. location to take full advantage of all program features!" + Program.g_LF + Program.g_LF + "Choose YES if you wish to add U.S. Locations now." + Program.g_LF + Program.g_LF + "Choose NO if want Earth Alerts to disable all U.S. Locations related features now and not ask you about this in the future.";
			DialogResult oPromptResult = DialogResult.None;
			System.Media.SystemSounds.Exclamation.Play();
			oPromptResult = MessageBox.Show(sPromptMessage, "Welcome to " + Program.g_oApplicationInfo.FileDescription + "!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
			// On Yes the method returns at once with every setting untouched, leaving the caller
			// to lead the user into adding U.S. locations.
			if (oPromptResult == DialogResult.Yes) {
				return oPromptResult;
			}

			//...Disable U.S. Location settings (ie. disable option for program to check U.S. specific data)...
			Cursor = Cursors.WaitCursor;
			// The flag is set before any checkbox is changed.
			// Settings_ResetScreen_Locations_UnitedStates clears it when it finishes, so the flag
			// is already false by the time Main_Settings_Load runs.
			m_bDoSkip_EventHandlerCode = true;
			// The feature flag must be turned off before the reset call further down. That reset
			// locks the window only when the feature is on and there are no U.S. locations, so
			// with the flag off it takes its enabling branch instead.
			USER.Application_FeatureEnabled_Locations_UnitedStates = false;
			chkSettings_Application_FeatureEnabled_Locations_UnitedStates.Checked = false;
			// Each U.S.-location retrieval option is turned off in both USER and its checkbox so
			// the stored settings and the screen agree.
			USER.Retrieve_Locations_UnitedStates_Weather_Alerts = false;
			chkSettings_Retrieve_Locations_UnitedStates_Weather_Alerts.Checked = false;
			USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions = false;
			chkSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions.Checked = false;
			USER.Retrieve_Locations_UnitedStates_Weather_LocalForecast = false;
			chkSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast.Checked = false;
			USER.Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion = false;
			chkSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion.Checked = false;
			USER.Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook = false;
			chkSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook.Checked = false;
			USER.Retrieve_Locations_UnitedStates_Weather_Images = false;
			chkSettings_Retrieve_Locations_UnitedStates_Weather_Images.Checked = false;
			USER.Retrieve_Locations_UnitedStates_Earthquake = false;
			chkSettings_Retrieve_Locations_UnitedStates_Earthquake.Checked = false;
			USER.Retrieve_Locations_UnitedStates_FireOther = false;
			chkSettings_Retrieve_Locations_UnitedStates_FireOther.Checked = false;

			//...Enable all Global Settings (ie. enable option for program to check global-wide alert data other than for states/country locations)...
			USER.Retrieve_Global_Earthquake = true;
			chkSettings_Retrieve_Global_Earthquake.Checked = true;
			USER.Retrieve_Global_Tsunami = true;
			chkSettings_Retrieve_Global_Tsunami.Checked = true;
			USER.Retrieve_Global_Volcano = true;
			chkSettings_Retrieve_Global_Volcano.Checked = true;
			USER.Retrieve_Global_Tropical = true;
			chkSettings_Retrieve_Global_Tropical.Checked = true;
			USER.Retrieve_Global_Tropical_NorthAtlantic = true;
			chkSettings_Retrieve_Global_Tropical_NorthAtlantic.Checked = true;
			USER.Retrieve_Global_Tropical_EasternPacific = true;
			chkSettings_Retrieve_Global_Tropical_EasternPacific.Checked = true;
			USER.Retrieve_Global_Tropical_CentralPacific = true;
			chkSettings_Retrieve_Global_Tropical_CentralPacific.Checked = true;
			USER.Retrieve_Global_Tropical_WesternPacific = true;
			chkSettings_Retrieve_Global_Tropical_WesternPacific.Checked = true;
			USER.Retrieve_Global_Tropical_SouthPacific = true;
			chkSettings_Retrieve_Global_Tropical_SouthPacific.Checked = true;
			USER.Retrieve_Global_Tropical_IndianOcean = true;
			chkSettings_Retrieve_Global_Tropical_IndianOcean.Checked = true;

			//...Enable all U.S. Settings (but not Locations settings since U.S. Locations Feature is disabled but still do not ask about these ever again, since disabled anyway)...
			USER.Retrieve_UnitedStates_SevereWeather = true;
			chkSettings_Retrieve_UnitedStates_SevereWeather.Checked = true;
			USER.Retrieve_UnitedStates_Volcano = true;
			chkSettings_Retrieve_UnitedStates_Volcano.Checked = true;
			USER.Retrieve_UnitedStates_Fire = true;
			chkSettings_Retrieve_UnitedStates_Fire.Checked = true;
			USER.Retrieve_UnitedStates_Landslide = true;
			chkSettings_Retrieve_UnitedStates_Landslide.Checked = true;

			//...Enable all Locations Settings (just so defaulted when user enables U.S. locations)...
			USER.Retrieve_Locations_Global_Weather_CurrentConditions = true;
			chkSettings_Retrieve_Locations_Global_Weather_CurrentConditions.Checked = true;
			USER.Retrieve_Locations_Global_Weather_LocalForecast = true;
			chkSettings_Retrieve_Locations_Global_Weather_LocalForecast.Checked = true;
			USER.Retrieve_Locations_Global_Weather_Images = true;
			chkSettings_Retrieve_Locations_Global_Weather_Images.Checked = true;
			USER.Retrieve_Locations_Global_Earthquake = true;
			chkSettings_Retrieve_Locations_Global_Earthquake.Checked = true;

			//...Now open the Locations screen so user can start managing locations if they like (with U.S. locations disabled!), this makes configurating the user settings much easier!...
			m_iCurrentPosition_Main = enumCurrentPosition_Main.Settings;
			m_iCurrentPosition_Screen_Settings = enumCurrentPosition_Screen_Settings.Locations_Global;
			Settings_ResetScreen_Locations_UnitedStates();
			Main_Settings_Load();
			m_bDoSkip_EventHandlerCode = false;
			Cursor = Cursors.Default;
			// Both decline paths return No; this one also leaves the window on the Settings screen
			// with the new option values.
			return DialogResult.No;
		}

		//2. SETTINGS - LOCATIONS - GLOBAL
		private void Settings_ResetScreen_Locations_Global()
		{
			// Any exception goes to Program.HandleTheError with this method's name and the
			// negation of m_bIsTaskbarMode, and the flag is still cleared afterwards.
			try {
				//...Search Area...
				txtSettings_Locations_Global_Search.Enabled = false;
				// The search box and search link are disabled; among the location actions only New
				// Location stays enabled until a new entry is started.
				linkSettings_Locations_Global_Search.Links[0].Enabled = false;

				//...Manage Locations...
				txtSettings_Locations_Global_LocationName_Value.Text = "";
				linkSettings_Locations_Global_RestoreDefaultLocationName.Links[0].Enabled = false;
				lblSettings_Locations_Global_PlaceName_Value.Text = "";
				lblSettings_Locations_Global_CountryName_Value.Text = "";
				lblSettings_Locations_Global_TimeZone_Value.Text = "";
				lblSettings_Locations_Global_Latitude_Value.Text = "";
				lblSettings_Locations_Global_Longitude_Value.Text = "";
				lblSettings_Locations_Global_Elevation_Value.Text = "";
				lblSettings_Locations_Global_LocationID_Value.Text = "";
				linkSettings_Locations_Global_NewLocation.Links[0].Enabled = true;
				linkSettings_Locations_Global_AddLocation.Links[0].Enabled = false;
				linkSettings_Locations_Global_RemoveLocation.Links[0].Enabled = false;
				m_sLocation_Global_LocationName = "";
				m_sLocation_Global_PlaceName = "";
				m_sLocation_Global_CountryName = "";
				m_sLocation_Global_TimeZone = "";
				m_sLocation_Global_Latitude = "";
				m_sLocation_Global_Longitude = "";
				m_sLocation_Global_Elevation = "";
				m_sLocation_Global_LocationID = "";
				// The tree root text and move buttons are cleared only when the global list is
				// empty; with one or more locations they are left as they are.
				if (USER.Locations_Global.Count == 0) {
					//.....Update the main screen...
					tvMain_Locations.Nodes["Locations"].Text = "";
					btnMain_Location_MoveUp.Enabled = false;
					btnMain_Location_MoveDown.Enabled = false;
				}

				//...Reset the screens display...
				Main_TreeView_Screens_RefreshList();
			} catch (Exception ex) {
				Program.HandleTheError("frmMain - Settings_ResetScreen_Locations_Global", ex, !m_bIsTaskbarMode);
			}

			//...Clean up...
			m_bDoSkip_EventHandlerCode = false;
		}

		//3. SETTINGS - LOCATIONS - UNITED STATES
		private void Settings_ResetScreen_Locations_UnitedStates()
		{
			// Any exception goes to Program.HandleTheError with this method's name, and the flag
			// is still cleared afterwards.
			try {
				//...Search Area...
				txtSettings_Locations_UnitedStates_Search.Enabled = false;
				linkSettings_Locations_UnitedStates_Search.Links[0].Enabled = false;

				//...Manage Locations...
				txtSettings_Locations_UnitedStates_LocationName_Value.Text = "";
				linkSettings_Locations_UnitedStates_RestoreDefaultLocationName.Links[0].Enabled = false;
				lblSettings_Locations_UnitedStates_PlaceName_Value.Text = "";
				lblSettings_Locations_UnitedStates_Locality_Value.Text = "";
				lblSettings_Locations_UnitedStates_State_Value.Text = "";
				lblSettings_Locations_UnitedStates_TimeZone_Value.Text = "";
				lblSettings_Locations_UnitedStates_Latitude_Value.Text = "";
				lblSettings_Locations_UnitedStates_Longitude_Value.Text = "";
				lblSettings_Locations_UnitedStates_Elevation_Value.Text = "";
				lblSettings_Locations_UnitedStates_WeatherOfficeLocation_Value.Text = "";
				lblSettings_Locations_UnitedStates_WeatherZone_Value.Text = "";
				linkSettings_Locations_UnitedStates_NewLocation.Links[0].Enabled = true;
				linkSettings_Locations_UnitedStates_AddLocation.Links[0].Enabled = false;
				linkSettings_Locations_UnitedStates_RemoveLocation.Links[0].Enabled = false;
				m_sLocation_UnitedStates_LocationName = "";
				m_sLocation_UnitedStates_PlaceName = "";
				m_sLocation_UnitedStates_LocalityFIPS = "";
				m_sLocation_UnitedStates_LocalityName = "";
				m_sLocation_UnitedStates_StateCode = "";
				m_sLocation_UnitedStates_StateName = "";
				m_sLocation_UnitedStates_Latitude = "";
				m_sLocation_UnitedStates_Longitude = "";
				m_sLocation_UnitedStates_Elevation = "";
				m_sLocation_UnitedStates_TimeZone = "";
				m_sLocation_UnitedStates_WeatherOfficeCode = "";
				m_sLocation_UnitedStates_WeatherOfficeLocation = "";
				m_sLocation_UnitedStates_RadarStationCode = "";
				m_sLocation_UnitedStates_RadarStationLocation = "";
				m_sLocation_UnitedStates_WeatherZoneCode = "";
				m_sLocation_UnitedStates_WeatherZoneName = "";
				// The non-short-circuit & gives the same result as && for these two bools. The
				// locked branch runs only when the list is empty AND the feature is on; for
				// example, after the user declines in the prompt above, the count is 0 but the
				// feature is off, so the else branch runs.
				if (USER.Locations_UnitedStates.Count == 0 & USER.Application_FeatureEnabled_Locations_UnitedStates) {
					//.....Update the main screen...
					tvMain_Locations.Nodes["Locations"].Text = "";
					tvMain_Locations.Enabled = false;
					tvMain_Screens.Enabled = false;
					btnMain_Location_MoveUp.Enabled = false;
					btnMain_Location_MoveDown.Enabled = false;
					linkSettings_Locations_UnitedStates_RemoveLocation.Links[0].Enabled = false;

					//...Force disable all updating...
					Cursor = Cursors.WaitCursor;
					// Auto-update is switched off directly on UPDATER rather than through
					// Main_AutoUpdate, so the labels and menu items below are set by hand to
					// match.
					UPDATER.AutoUpdate = Program.enumApplication_AutoUpdate.Off;
					// This pauses the UI thread for 100 ms while the wait cursor is showing.
					System.Threading.Thread.Sleep(100);
					Cursor = Cursors.Default;
					tsslMain_StatusLine_Current.BackColor = m_oColor_Red;
					tsslMain_StatusLine_Current.ForeColor = Color.White;
					tsslMain_StatusLine_Current.Text = "Please read instructions above to ADD a United States location...";
					pbMain_Application_MostSignificantAlert_Orb.Visible = false;
					linkMain_AutoUpdate.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Button_AutoUpdate_OFF.bmp");
					linkMain_AutoUpdate.Text = "     Auto Update OFF";
					// The text begins with five spaces, so the link starts at index 5 and covers
					// the 15 characters of "Auto Update OFF".
					linkMain_AutoUpdate.LinkArea = new LinkArea(5, 15);
					linkMain_AutoUpdate.Enabled = false;
					cmenuMain_AutoUpdate.Enabled = false;
					linkMain_StartStopUpdate.Enabled = false;
					cmenuMain_StartStopUpdate.Enabled = false;

					//.....Select the U.S. Locations Settings screen...
					m_iCurrentPosition_Main = enumCurrentPosition_Main.Settings;
					m_iCurrentPosition_Screen_Settings = enumCurrentPosition_Screen_Settings.Locations_UnitedStates;
					// With the position set to the U.S. locations screen, Content_Settings shows
					// that page.
					Content_Settings();

					//...Disable most of the main screen...
					linkMain_Settings.Links[0].Enabled = false;
					linkMain_About.Links[0].Enabled = false;
					pbMain_Donate.Enabled = false;
					linkSettings_Application.Links[0].Enabled = false;
					linkSettings_Retrieve.Links[0].Enabled = false;
					linkSettings_Locations_Global.Links[0].Enabled = false;
					linkSettings_Retrieve_Locations_UnitedStates.Links[0].Enabled = true;
					linkSettings_Locations_UnitedStates.Links[0].Enabled = true;
					linkSettings_RestoreBackupSettingsAndData.Links[0].Enabled = true;
					linkSettings_Notify_VisualSound.Links[0].Enabled = false;
					linkSettings_Notify_EmailMobile.Links[0].Enabled = false;
					linkSettings_RestoreDefaultSettings.Links[0].Enabled = false;
					Main_Set_StatusLine_Icon_LastUpdate_InternetConnection();

					//...If in taskbar mode then set program appropriately...
					this.Invoke(new Delegate_Action(this.Main_HideTaskbarObjects));
					Show();
					Activate();
					if (WindowState == FormWindowState.Minimized) {
						WindowState = FormWindowState.Normal;
					}
					// Focus goes to New Location, the first step in adding a U.S. location.
					linkSettings_Locations_UnitedStates_NewLocation.Select();
				} else {
					//.....Enable the main screen...
					Main_Set_StatusLine_Icon_LastUpdate_InternetConnection();
					// This link is enabled here even though it was disabled above with the other
					// location actions.
					linkSettings_Locations_UnitedStates_RemoveLocation.Links[0].Enabled = true;
					tvMain_Screens.Enabled = true;
					optMain_LocationGroup_UnitedStates.Enabled = true;
					Main_Set_Locations_UpDownButtons();
					pbMain_Application_MostSignificantAlert_Orb.Visible = true;
					lblMain_NoActiveAlerts.Visible = true;
					linkMain_StartStopUpdate.Enabled = true;
					cmenuMain_StartStopUpdate.Enabled = true;
					linkMain_Settings.Links[0].Enabled = true;
					linkMain_About.Links[0].Enabled = true;
					pbMain_Donate.Enabled = true;
					if (m_iCurrentPosition_Main == enumCurrentPosition_Main.Settings) {
						linkSettings_Application.Links[0].Enabled = true;
						linkSettings_Retrieve.Links[0].Enabled = true;
						linkSettings_Locations_Global.Links[0].Enabled = true;
						linkSettings_Locations_UnitedStates.Links[0].Enabled = true;
						linkSettings_Notify_VisualSound.Links[0].Enabled = true;
						linkSettings_Notify_EmailMobile.Links[0].Enabled = true;
						linkSettings_RestoreDefaultSettings.Links[0].Enabled = true;
						linkSettings_RestoreBackupSettingsAndData.Links[0].Enabled = true;
					}
					tsslMain_StatusLine_Current.BackColor = Color.WhiteSmoke;
					tsslMain_StatusLine_Current.ForeColor = m_oColor_GrayDark;
					tsslMain_StatusLine_Current.Text = "";
					tsslMain_StatusLine_Info_LastUpdatedDateTime.BackColor = Color.WhiteSmoke;
					// The status line is cleared of the red prompt and shows the stored
					// last-updated text again.
					tsslMain_StatusLine_Info_LastUpdatedDateTime.Text = USER.Application_LastUpdated_Text;
				}
				Main_TreeView_Screens_RefreshList();
			} catch (Exception ex) {
				Program.HandleTheError("frmMain - Settings_ResetScreen_Locations_UnitedStates", ex, !m_bIsTaskbarMode);
			}

			//...Clean up...
			m_bDoSkip_EventHandlerCode = false;
		}

		//4. MAIN WINDOW - HIDE TASKBAR OBJECTS
		private void Main_HideTaskbarObjects()
		{
			// This hides both the tray icon and the taskbar info window; HideIt is run through
			// this form's Invoke.
			oTaskbarIcon.Visible = false;
			this.Invoke(new TaskbarInfoWindow.Delegate_Action(TaskbarInfoWindow.HideIt));
		}

		//5. SETTINGS - MAIN WINDOW - AUTOUPDATE
		private void Main_AutoUpdate()
		{
			// The context-menu flag is cleared before toggling, whether the call came from the
			// menu or the link.
			m_bIsActivated_ContextMenu = false;
			try {
				// The toggle is driven by UPDATER.AutoUpdate itself. A value other than On or Off
				// matches neither case, and nothing changes.
				switch (UPDATER.AutoUpdate) {
					//...Auto Update ON
					case Program.enumApplication_AutoUpdate.On:
						//...Set status line...
						UPDATER.AutoUpdate = Program.enumApplication_AutoUpdate.Off;
						// When turning the feature off, the window icon shows the disabled state
						// and the link backgrounds become transparent.
						this.Icon = oTaskbarIcon_Status_Disabled;
						linkMain_Settings.BackColor = Color.Transparent;
						linkMain_About.BackColor = Color.Transparent;
						linkMain_AutoUpdate.BackColor = Color.Transparent;
						linkMain_AutoUpdate.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Button_AutoUpdate_OFF.bmp");
						linkMain_AutoUpdate.Text = "     Auto Update OFF";
						linkMain_AutoUpdate.LinkArea = new LinkArea(5, 15);
						//...Set red status...
						tsslMain_StatusLine_Current.ForeColor = this.m_oColor_Red;
						// The red status text comes from UPDATER after its mode has been changed.
						tsslMain_StatusLine_Current.Text = UPDATER.StatusMessage_CurrentMode;
						//...Set text to be displayed...
						cmenuMain_AutoUpdate.Text = "Turn Auto Update ON";
						//...Set Taskbar Mode if needed...
						if (m_bIsTaskbarMode) {
							Main_Set_Taskbar();
						}
						//...Put focus to make wait events fire correctly...
						linkMain_StartStopUpdate.Focus();
						break;
					//...Auto Update OFF
					case Program.enumApplication_AutoUpdate.Off:
						//...Set status line...
						UPDATER.AutoUpdate = Program.enumApplication_AutoUpdate.On;
						this.Icon = oTaskbarIcon_Status_Idle;
						linkMain_AutoUpdate.Image = Program.Get_Image_FromResource("EarthAlerts.app_images.Button_AutoUpdate_ON.bmp");
						linkMain_AutoUpdate.Text = "    Auto Update ON";
						// Four leading spaces put the link at index 4, covering the 14 characters
						// of "Auto Update ON".
						linkMain_AutoUpdate.LinkArea = new LinkArea(4, 14);
						//...Set dark gray status...
						tsslMain_StatusLine_Current.ForeColor = m_oColor_GrayDark;
						// When turning the feature on, Main_Set_LinkLabelColors restores the link
						// colours instead of the transparent backgrounds used in the OFF case.
						Main_Set_LinkLabelColors();
						//...Set Taskbar Mode if needed...
						cmenuMain_AutoUpdate.Text = "Turn Auto Update OFF";
						if (m_bIsTaskbarMode) {
							Main_Set_Taskbar();
						}
						// The status-line icon and last-update details are refreshed only when
						// auto-update is turned on.
						Main_Set_StatusLine_Icon_LastUpdate_InternetConnection();
						break;
				}
			} catch (Exception ex) {
				Program.HandleTheError("frmMain - Main_AutoUpdate", ex, !m_bIsTaskbarMode);
			}
		}

		//6. SETTINGS - MAIN WINDOW - STARTSTOPUPDATE
		private void Main_StartStopUpdate()
		{
			// Any exception goes to Program.HandleTheError with this method's name and the
			// negation of m_bIsTaskbarMode.
			try {
				//...If in taskbar mode then set program appropriately...
				if (m_bIsTaskbarMode) {
					m_bIsActivated_ContextMenu = false;
					this.Invoke(new TaskbarInfoWindow.Delegate_Action(TaskbarInfoWindow.HideIt));
				}

				//...If currently active...
				if (linkMain_StartStopUpdate.Text.Contains("Stop")) {
					//...Disable menuitems during shutdown...
					linkMain_StartStopUpdate.Enabled = false;
					cmenuMain_StartStopUpdate.Enabled = false;
					//...Proceed to shutdown...
					UPDATER.Status_CurrentMode = Program.enumStatus_CurrentMode.Update_Stopped;
				} else {
					//...If not previously active then start it...
					UPDATER.ManualUpdate = true;
					UPDATER.DoAllTasks = true;
					UPDATER.Status_CurrentMode = Program.enumStatus_CurrentMode.Updating;
					Main_Set_UpdateProgressBar(enumProgressBarAction.TurnON);
				}
			} catch (Exception ex) {
				Program.HandleTheError("frmMain - Main_StartStopUpdate", ex, !m_bIsTaskbarMode);
			}
		}

		#endregion

	}

}
