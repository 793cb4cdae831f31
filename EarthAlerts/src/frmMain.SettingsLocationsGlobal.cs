/*
 * Handles link clicks on two settings screens: the one that picks which data to retrieve, and the
 * one that manages global locations. The retrieve handler passes an ordinary link to
 * Content_Settings_Retrieve. The enable/disable-all link instead drives every retrieve checkbox
 * and its labels, number boxes and legend links to one state, then saves settings and refreshes
 * the retrieve screen. The locations handler picks an action from a substring of the clicked
 * link's name: search, restore the default name, start a new entry, add, or remove. Add and remove
 * keep USER.Locations_Global, the nodes under the "Locations" tree node and each LocationPosition
 * in the same order, with m_iCurrentPosition_Location_Global_Index naming the selected entry.
 */
using System;
using System.Linq;
using Microsoft.VisualBasic;
using System.Media;
using System.Net.NetworkInformation;
using System.Web;
using System.Web.Services;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;
using System.Windows.Forms;


namespace EarthAlerts
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Shared click handler for the retrieve-settings links; the clicked link is told apart
		/// only by its control name.
		/// </summary>
		private void linkSettings_Retrieve_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				string sControlName = ((LinkLabel)sender).Name;
				// Stripping the shared prefix leaves the suffix as the key, e.g.
				// "linkSettings_Retrieve_EnableDisableAll" becomes "EnableDisableAll", which takes
				// the else branch; any other suffix is handed to Content_Settings_Retrieve
				// unchanged.
				sControlName = sControlName.Replace("linkSettings_Retrieve_", "");
				if (sControlName != "EnableDisableAll")
				{
					Content_Settings_Retrieve(sControlName);
				}
				else
				{
					// The direction comes from the link's current caption. "Enable ALL Retrieve
					// Settings" gives true, while "Disable ALL Retrieve Settings" gives false,
					// because the ordinal, case-sensitive Contains does not find "Enable" inside
					// "Disable".
					bool bDoEnable = linkSettings_Retrieve_EnableDisableAll.Text
						.Contains("Enable");
					//Global - Earthquake
					chkSettings_Retrieve_Global_Earthquake.Checked = bDoEnable;
					// The magnitude label and number box follow the earthquake checkbox, so the
					// threshold can only be edited while earthquakes are retrieved.
					lblSettings_Retrieve_Global_Earthquake_Magnitude.Enabled = bDoEnable;
					numSettings_Retrieve_Global_Earthquake_Magnitude.Enabled = bDoEnable;

					//Global - Tsunami
					chkSettings_Retrieve_Global_Tsunami.Checked = bDoEnable;
					//Global - Volcano
					chkSettings_Retrieve_Global_Volcano.Checked = bDoEnable;

					//Global - Tropical
					chkSettings_Retrieve_Global_Tropical.Checked = bDoEnable;
					// Each tropical basin checkbox is set together with the parent tropical
					// checkbox, so enable-all turns on every basin and disable-all clears every
					// basin.
					chkSettings_Retrieve_Global_Tropical_NorthAtlantic.Checked = bDoEnable;
					chkSettings_Retrieve_Global_Tropical_EasternPacific.Checked = bDoEnable;
					chkSettings_Retrieve_Global_Tropical_CentralPacific.Checked = bDoEnable;
					chkSettings_Retrieve_Global_Tropical_WesternPacific.Checked = bDoEnable;
					chkSettings_Retrieve_Global_Tropical_SouthPacific.Checked = bDoEnable;
					chkSettings_Retrieve_Global_Tropical_IndianOcean.Checked = bDoEnable;

					//US - Weather
					chkSettings_Retrieve_UnitedStates_SevereWeather.Checked = bDoEnable;
					//US - Landslides
					chkSettings_Retrieve_UnitedStates_Landslide.Checked = bDoEnable;
					//US - Fires
					chkSettings_Retrieve_UnitedStates_Fire.Checked = bDoEnable;

					//Location - Global - Check Current Conditions
					chkSettings_Retrieve_Locations_Global_Weather_CurrentConditions.Checked = bDoEnable;
					//Location - Global - Check Local Forecast
					chkSettings_Retrieve_Locations_Global_Weather_LocalForecast.Checked = bDoEnable;
					//Location - Global - Check Weather Images
					chkSettings_Retrieve_Locations_Global_Weather_Images.Checked = bDoEnable;
					//Location - Global - Check Earthquakes
					chkSettings_Retrieve_Locations_Global_Earthquake.Checked = bDoEnable;

					// The United States location options follow bDoEnable only while that feature
					// is switched on in the application settings. Otherwise they are forced off,
					// so enable-all never turns them on while the feature is off.
					if (chkSettings_Application_FeatureEnabled_Locations_UnitedStates.Checked)
					{
						//Location - United States - Check Weather Alerts
						chkSettings_Retrieve_Locations_UnitedStates_Weather_Alerts.Checked = bDoEnable;
						//Location - United States - Check Current Conditions
						chkSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions.Checked = bDoEnable;
						//Location - United States - Check Local Forecast
						chkSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast.Checked = bDoEnable;
						//Location - United States - Check Area Forecast Discussion
						chkSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion.Checked = bDoEnable;
						//Location - United States - Check Hazardous Weather Outlook
						chkSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook.Checked = bDoEnable;
						//Location - United States - Check Weather Images
						chkSettings_Retrieve_Locations_UnitedStates_Weather_Images.Checked = bDoEnable;
						//Location - United States - Check Earthquakes
						chkSettings_Retrieve_Locations_UnitedStates_Earthquake.Checked = bDoEnable;
						//Location - United States - Check Volcano Alert
						chkSettings_Retrieve_UnitedStates_Volcano.Checked = bDoEnable;
						//Location - United States - Check Fire Other
						chkSettings_Retrieve_Locations_UnitedStates_FireOther.Checked = bDoEnable;
					}
					else
					{
						//Location - United States - Check Weather Alerts
						chkSettings_Retrieve_Locations_UnitedStates_Weather_Alerts.Checked = false;
						//Location - United States - Check Current Conditions
						chkSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions.Checked = false;
						//Location - United States - Check Local Forecast
						chkSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast.Checked = false;
						//Location - United States - Check Area Forecast Discussion
						chkSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion.Checked = false;
						//Location - United States - Check Hazardous Weather Outlook
						chkSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook.Checked = false;
						//Location - United States - Check Weather Images
						chkSettings_Retrieve_Locations_UnitedStates_Weather_Images.Checked = false;
						//Location - United States - Check Earthquakes
						chkSettings_Retrieve_Locations_UnitedStates_Earthquake.Checked = false;
						//Location - United States - Check Volcano Alert
						chkSettings_Retrieve_UnitedStates_Volcano.Checked = false;
						//Location - United States - Check Fire Other
						chkSettings_Retrieve_Locations_UnitedStates_FireOther.Checked = false;
					}

					linkSettings_Retrieve_EnableDisableAll.Text = (bDoEnable ? "Disable ALL Retrieve Settings" : "Enable ALL Retrieve Settings");
					// Set before the settings are saved and the screen is refreshed below, so the
					// updater sees the changed selection as a whole.
					UPDATER.DoAllTasks = true;

					//Global
					lblSettings_Retrieve_Global_Earthquake.Enabled = bDoEnable;
					lblSettings_Retrieve_Global_Earthquake_Magnitude.Enabled = bDoEnable;
					numSettings_Retrieve_Global_Earthquake_Magnitude.Enabled = bDoEnable;
					// Only the first link area of the legend LinkLabel is disabled; the control
					// itself stays enabled.
					linkSettings_Retrieve_Global_Earthquake_Legend.Links[0].Enabled = bDoEnable;
					lblSettings_Retrieve_Global_Tsunami.Enabled = bDoEnable;
					linkSettings_Retrieve_Global_Tsunami_Legend.Links[0].Enabled = bDoEnable;
					lblSettings_Retrieve_Global_Volcano.Enabled = bDoEnable;
					linkSettings_Retrieve_Global_Volcano_Legend.Links[0].Enabled = bDoEnable;

					lblSettings_Retrieve_Global_Tropical.Enabled = bDoEnable;
					linkSettings_Retrieve_Global_Tropical_Legend.Links[0].Enabled = bDoEnable;
					lblSettings_Retrieve_Global_Tropical_Regions.Enabled = bDoEnable;
					lblSettings_Retrieve_Global_Tropical_Regions_Info.Enabled = bDoEnable;
					chkSettings_Retrieve_Global_Tropical_NorthAtlantic.Enabled = bDoEnable;
					lblSettings_Retrieve_Global_Tropical_NorthAtlantic.Enabled = bDoEnable;
					chkSettings_Retrieve_Global_Tropical_EasternPacific.Enabled = bDoEnable;
					lblSettings_Retrieve_Global_Tropical_EasternPacific.Enabled = bDoEnable;
					chkSettings_Retrieve_Global_Tropical_CentralPacific.Enabled = bDoEnable;
					lblSettings_Retrieve_Global_Tropical_CentralPacific.Enabled = bDoEnable;
					chkSettings_Retrieve_Global_Tropical_WesternPacific.Enabled = bDoEnable;
					lblSettings_Retrieve_Global_Tropical_WesternPacific.Enabled = bDoEnable;
					chkSettings_Retrieve_Global_Tropical_SouthPacific.Enabled = bDoEnable;
					lblSettings_Retrieve_Global_Tropical_SouthPacific.Enabled = bDoEnable;
					chkSettings_Retrieve_Global_Tropical_IndianOcean.Enabled = bDoEnable;
					lblSettings_Retrieve_Global_Tropical_IndianOcean.Enabled = bDoEnable;

					// These United States labels follow bDoEnable whatever the feature setting is.
					// The volcano label is set here, but it is set again inside the United States
					// branch below, so it ends up false when that feature is off.
					lblSettings_Retrieve_UnitedStates_SevereWeather.Enabled = bDoEnable;
					lblSettings_Retrieve_UnitedStates_Volcano.Enabled = bDoEnable;
					linkSettings_Retrieve_UnitedStates_Volcano_Legend.Links[0].Enabled = bDoEnable;
					lblSettings_Retrieve_UnitedStates_Fire.Enabled = bDoEnable;
					lblSettings_Retrieve_UnitedStates_Landslide.Enabled = bDoEnable;

					//Locations - Global
					lblSettings_Retrieve_Locations_Global_Weather_CurrentConditions.Enabled = bDoEnable;
					lblSettings_Retrieve_Locations_Global_Weather_LocalForecast.Enabled = bDoEnable;
					lblSettings_Retrieve_Locations_Global_Weather_Images.Enabled = bDoEnable;
					lblSettings_Retrieve_Locations_Global_Earthquake.Enabled = bDoEnable;
					lblSettings_Retrieve_Locations_Global_Earthquake_Magnitude.Enabled = bDoEnable;
					numSettings_Retrieve_Locations_Global_Earthquake_Magnitude.Enabled = bDoEnable;
					lblSettings_Retrieve_Locations_Global_Earthquake_Distance1.Enabled = bDoEnable;
					lblSettings_Retrieve_Locations_Global_Earthquake_Distance2.Enabled = bDoEnable;
					numSettings_Retrieve_Locations_Global_Earthquake_Distance.Enabled = bDoEnable;
					linkSettings_Retrieve_Locations_Global_Earthquake_Legend.Links[0].Enabled = bDoEnable;

					//Locations - United States
					if (chkSettings_Application_FeatureEnabled_Locations_UnitedStates.Checked)
					{
						// Labels, number boxes, forecast source options and legend links are
						// enabled to match the checkboxes set above, so each input is usable only
						// while its item is retrieved.
						lblSettings_Retrieve_Locations_UnitedStates_Weather_Alerts.Enabled = bDoEnable;
						linkSettings_Retrieve_Locations_UnitedStates_Weather_Legend.Links[0].Enabled = bDoEnable;
						lblSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions.Enabled = bDoEnable;
						lblSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast.Enabled = bDoEnable;
						optSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source_NWS.Enabled = bDoEnable;
						optSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source_WFY.Enabled = bDoEnable;
						lblSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion.Enabled = bDoEnable;
						lblSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook.Enabled = bDoEnable;
						lblSettings_Retrieve_Locations_UnitedStates_Weather_Images.Enabled = bDoEnable;
						lblSettings_Retrieve_Locations_UnitedStates_Earthquake.Enabled = bDoEnable;
						lblSettings_Retrieve_Locations_UnitedStates_Earthquake_Magnitude.Enabled = bDoEnable;
						numSettings_Retrieve_Locations_UnitedStates_Earthquake_Magnitude.Enabled = bDoEnable;
						lblSettings_Retrieve_Locations_UnitedStates_Earthquake_Distance1.Enabled = bDoEnable;
						lblSettings_Retrieve_Locations_UnitedStates_Earthquake_Distance2.Enabled = bDoEnable;
						numSettings_Retrieve_Locations_UnitedStates_Earthquake_Distance.Enabled = bDoEnable;
						linkSettings_Retrieve_Locations_UnitedStates_Earthquake_Legend.Links[0].Enabled = bDoEnable;
						lblSettings_Retrieve_UnitedStates_Volcano.Enabled = bDoEnable;
						lblSettings_Retrieve_Locations_UnitedStates_FireOther.Enabled = bDoEnable;
						lblSettings_Retrieve_Locations_UnitedStates_FireOther_Distance1.Enabled = bDoEnable;
						numSettings_Retrieve_Locations_UnitedStates_FireOther_Distance.Enabled = bDoEnable;
						lblSettings_Retrieve_Locations_UnitedStates_FireOther_Distance2.Enabled = bDoEnable;
						lblSettings_Retrieve_Locations_UnitedStates_FireOther_IncidentReportAge1.Enabled = bDoEnable;
						numSettings_Retrieve_Locations_UnitedStates_FireOther_IncidentReportAge.Enabled = bDoEnable;
						lblSettings_Retrieve_Locations_UnitedStates_FireOther_IncidentReportAge2.Enabled = bDoEnable;
						linkSettings_Retrieve_Locations_UnitedStates_FireOther_Legend.Links[0].Enabled = bDoEnable;
					}
					else
					{
						// With the United States feature off, every related control is disabled
						// whatever bDoEnable is, matching the checkboxes that were forced off
						// earlier.
						lblSettings_Retrieve_Locations_UnitedStates_Weather_Alerts.Enabled = false;
						linkSettings_Retrieve_Locations_UnitedStates_Weather_Legend.Links[0].Enabled = false;
						lblSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions.Enabled = false;
						lblSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast.Enabled = false;
						optSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source_NWS.Enabled = false;
						optSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source_WFY.Enabled = false;
						lblSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion.Enabled = false;
						lblSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook.Enabled = false;
						lblSettings_Retrieve_Locations_UnitedStates_Weather_Images.Enabled = false;
						lblSettings_Retrieve_Locations_UnitedStates_Earthquake.Enabled = false;
						lblSettings_Retrieve_Locations_UnitedStates_Earthquake_Magnitude.Enabled = false;
						numSettings_Retrieve_Locations_UnitedStates_Earthquake_Magnitude.Enabled = false;
						lblSettings_Retrieve_Locations_UnitedStates_Earthquake_Distance1.Enabled = false;
						lblSettings_Retrieve_Locations_UnitedStates_Earthquake_Distance2.Enabled = false;
						numSettings_Retrieve_Locations_UnitedStates_Earthquake_Distance.Enabled = false;
						linkSettings_Retrieve_Locations_UnitedStates_Earthquake_Legend.Links[0].Enabled = false;
						lblSettings_Retrieve_UnitedStates_Volcano.Enabled = false;
						lblSettings_Retrieve_Locations_UnitedStates_FireOther.Enabled = false;
						lblSettings_Retrieve_Locations_UnitedStates_FireOther_Distance1.Enabled = false;
						numSettings_Retrieve_Locations_UnitedStates_FireOther_Distance.Enabled = false;
						lblSettings_Retrieve_Locations_UnitedStates_FireOther_Distance2.Enabled = false;
						lblSettings_Retrieve_Locations_UnitedStates_FireOther_IncidentReportAge1.Enabled = false;
						numSettings_Retrieve_Locations_UnitedStates_FireOther_IncidentReportAge.Enabled = false;
						lblSettings_Retrieve_Locations_UnitedStates_FireOther_IncidentReportAge2.Enabled = false;
						linkSettings_Retrieve_Locations_UnitedStates_FireOther_Legend.Links[0].Enabled = false;
					}

					//Save user settings to user settings file
					Main_Settings_Save(false);
					//Update Retrieve screen to reflect settings
					Settings_Retrieve_UpdateUserInterface();
				}
			}
			catch (Exception ex)
			{
				// Any failure is reported through the shared error routine, tagged with the
				// handler name, and passes along whether the form is not in taskbar mode.
				Program.HandleTheError("frmMain - linkSettings_Retrieve_Click", ex, !m_bIsTaskbarMode);
			}
		}

		/// <summary>
		/// Shared click handler for the global location links. The first name substring that
		/// matches wins, in this order: Search, RestoreDefault, New, Add, Remove.
		/// </summary>
		private void linkSettings_Locations_Global_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string sControlName = ((LinkLabel)sender).Name;
			if (sControlName.Contains("Search"))
			{
				try
				{
					// The trimmed search text is handed to Settings_Locations_Search, which does
					// the lookup.
					string sLocation1 = txtSettings_Locations_Global_Search.Text.Trim();
					Settings_Locations_Search(true, sLocation1);
				}
				catch (Exception ex)
				{
					Program.HandleTheError("frmMain - linkSettings_Locations_Global_Click: Search", ex, !m_bIsTaskbarMode);
				}

				// The search box is cleared after the try block, so it is emptied even when the
				// search fails.
				txtSettings_Locations_Global_Search.Text = "";
			}
			else if (sControlName.Contains("RestoreDefault"))
			{
				try
				{
					string sLocationName = "";
					// Place and country are joined unless they are equal: place "Paris" with
					// country "France" gives "Paris, France", while place "Monaco" with country
					// "Monaco" gives just "Monaco".
					if (lblSettings_Locations_Global_PlaceName_Value.Text == lblSettings_Locations_Global_CountryName_Value.Text)
					{
						sLocationName = lblSettings_Locations_Global_PlaceName_Value.Text;
					}
					else
					{
						sLocationName = lblSettings_Locations_Global_PlaceName_Value.Text + ", " + lblSettings_Locations_Global_CountryName_Value.Text;
					}

					txtSettings_Locations_Global_LocationName_Value.Text = sLocationName;
					m_sLocation_Global_LocationName = sLocationName;
					// The stored location and its tree node are changed only while the NewLocation
					// link is enabled; otherwise only the text box and
					// m_sLocation_Global_LocationName take the default name.
					if (linkSettings_Locations_Global_NewLocation.Links[0].Enabled)
					{
						// Update the Location model
						m_bDoSkip_EventHandlerCode = true;
						// The skip flag is raised first so that handlers reacting to the model and
						// tree changes can skip their work; the current index must be a valid
						// entry of Locations_Global.
						USER.Locations_Global[m_iCurrentPosition_Location_Global_Index].LocationName = m_sLocation_Global_LocationName;
						{
							// Update the Treeview node
							var oNode = tvMain_Locations.Nodes["Locations"].Nodes[m_iCurrentPosition_Location_Global_Index];
							// Index 0 is treated as home: its node is drawn dark slate blue in
							// bold Verdana 9.75, and any other node is black and regular.
							bool bIsHomeSet = m_iCurrentPosition_Location_Global_Index == 0;
							oNode.Text = m_sLocation_Global_LocationName;
							oNode.ForeColor = (bIsHomeSet ? System.Drawing.Color.DarkSlateBlue : System.Drawing.Color.Black);
							oNode.NodeFont = new System.Drawing.Font("Verdana", (float)9.75, (bIsHomeSet ? FontStyle.Bold : FontStyle.Regular));
						}

						Main_TreeView_Screens_RefreshList();
						// The flag is lowered only after the screens list has been refreshed.
						m_bDoSkip_EventHandlerCode = false;
					}
				}
				catch (Exception ex)
				{
					Program.HandleTheError("frmMain - linkSettings_Locations_Global_Click: RestoreDefaultLocationName", ex, !m_bIsTaskbarMode);
				}
			}
			else if (sControlName.Contains("New"))
			{
				try
				{
					// The selection is cleared and the screen reset only when at least one
					// location exists.
					if (USER.Locations_Global.Count > 0)
					{
						tvMain_Locations.SelectedNode = null;
						Settings_ResetScreen_Locations_Global();
					}

					// For a new entry the search box and link are turned on, while the name field
					// and the restore, new and remove links stay off; that leaves search as the
					// next step.
					txtSettings_Locations_Global_Search.Enabled = true;
					txtSettings_Locations_Global_Search.Focus();
					linkSettings_Locations_Global_Search.Links[0].Enabled = true;

					txtSettings_Locations_Global_LocationName_Value.Enabled = false;
					linkSettings_Locations_Global_RestoreDefaultLocationName.Links[0].Enabled = false;
					linkSettings_Locations_Global_NewLocation.Links[0].Enabled = false;
					linkSettings_Locations_Global_RemoveLocation.Links[0].Enabled = false;
				}
				catch (Exception ex)
				{
					Program.HandleTheError("frmMain - linkSettings_Locations_Global_Click: NewLocation", ex, !m_bIsTaskbarMode);
				}

				// The skip flag is cleared here even though this branch never sets it, so a
				// new-location click always leaves it false.
				m_bDoSkip_EventHandlerCode = false;
			}
			else if (sControlName.Contains("Add"))
			{
				try
				{
					// The limit of 15 is counted from the tree nodes under "Locations", not from
					// the model list.
					if (tvMain_Locations.Nodes["Locations"].Nodes.Count == 15)
					{
						MessageBox.Show("You can only have a maximum of 15 Global locations defined.", Program.g_oApplicationInfo.FileDescription + " - Add Location", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}

					bool bIsDuplicate = false;
					int iPosition = 0;
					string sTempPlaceName = "";
					string sTempCountryName = "";
					// The loop runs over the tree node count but reads USER.Locations_Global by
					// the same index, so the tree and the list must hold the same entries in the
					// same order. A match needs both place and country to be equal, and the
					// non-short-circuit & evaluates both comparisons.
					for (iPosition = 0; iPosition <= tvMain_Locations.Nodes["Locations"].Nodes.Count - 1; iPosition++)
					{
						sTempPlaceName = USER.Locations_Global[iPosition].PlaceName;
						sTempCountryName = USER.Locations_Global[iPosition].CountryName;
						if (sTempPlaceName == m_sLocation_Global_PlaceName & sTempCountryName == m_sLocation_Global_CountryName)
						{
							bIsDuplicate = true;
							break;
						}
					}

					if (bIsDuplicate)
					{
						if (bIsDuplicate == true)
						{
							// The message shows the matched entry's place and country, which the
							// loop left in the temporary variables when it broke out.
							MessageBox.Show("This Location already exists in your Global locations list!" + Program.g_LF + Program.g_LF + sTempPlaceName + "  -  " + sTempCountryName + Program.g_LF + Program.g_LF + "Each Global location must be unique: Place + Country", Program.g_oApplicationInfo.FileDescription + " - Add Location", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
					else
					{
						// The new position is 1-based and follows the existing nodes, e.g. 3 nodes
						// give position 4. Empty strings fill the fields a global location does
						// not use, and UPDATER.DoAllTasks is raised after the add.
						USER.AddLocation_Global(new Location(tvMain_Locations.Nodes["Locations"].Nodes.Count + 1, m_sLocation_Global_LocationName, m_sLocation_Global_PlaceName, "", "", "", "", m_sLocation_Global_CountryName, m_sLocation_Global_TimeZone, m_sLocation_Global_Latitude, m_sLocation_Global_Longitude, m_sLocation_Global_Elevation, "", "", "", "", "", "", m_sLocation_Global_LocationID));
						UPDATER.DoAllTasks = true;
						// The locations tree is rebuilt before the screens list, so the new node
						// exists before anything depends on it.
						Main_TreeView_Locations_RefreshList();
						Main_TreeView_Screens_RefreshList();
					}

					// The header reads e.g. "Locations - Global (4)" and becomes empty when the
					// list has no entries; this runs after a duplicate warning too.
					if (USER.Locations_Global.Count == 0)
					{
						tvMain_Locations.Nodes["Locations"].Text = "";
					}
					else
					{
						tvMain_Locations.Nodes["Locations"].Text = "Locations - Global (" + USER.Locations_Global.Count + ")";
					}

					// After the reset, the last node is selected, which is the newly appended
					// location after a successful add; after a duplicate it is simply the last
					// existing node.
					Settings_ResetScreen_Locations_Global();
					// select the new node
					TreeNode selectedNode = tvMain_Locations.Nodes["Locations"].LastNode;
					tvMain_Locations.SelectedNode = selectedNode;

					// Set AutoUpdate ResetItem to enabled
					linkMain_AutoUpdate.Enabled = true;
					// Only start the AutoUpdate for the first location
					if (tvMain_Locations.Nodes["Locations"].Nodes.Count == 1)
					{
						// Update Settings Application screen
						Settings_Retrieve_UpdateUserInterface();
						// Run the first autoupdate
						if (UPDATER.AutoUpdate == Program.enumApplication_AutoUpdate.Off)
						{
							// Only when the first location has just been added, and only while
							// auto-update is Off, does this run one update at once.
							Main_AutoUpdate();
						}
					}
				}
				catch (Exception ex)
				{
					Program.HandleTheError("frmMain - linkSettings_Locations_Global_Click: AddLocation", ex, !m_bIsTaskbarMode);
				}
			}
			else if (sControlName.Contains("Remove"))
			{
				try
				{
					// While the Add link is enabled, a new entry is still pending, so Remove only
					// cancels it: the screen is reset and search is reopened, and nothing is
					// deleted.
					if (linkSettings_Locations_Global_AddLocation.Links[0].Enabled)
					{
						if (USER.Locations_Global.Count > 0)
						{
							tvMain_Locations.SelectedNode = null;
						}

						Settings_ResetScreen_Locations_Global();
						txtSettings_Locations_Global_Search.Enabled = true;
						txtSettings_Locations_Global_Search.Focus();
						linkSettings_Locations_Global_Search.Links[0].Enabled = true;
					}
					else
					{
						// An index of -1 means no location is selected, so the removal is skipped
						// and only the screen is reset.
						int iCurrentPosition = m_iCurrentPosition_Location_Global_Index;
						if (iCurrentPosition >= 0)
						{
							var typeOfLocationToRemove = USER.Locations_Global[iCurrentPosition];
							string sMessage = "Are you sure you wish to remove this existing Location?" + Program.g_LF + Program.g_LF + typeOfLocationToRemove.LocationName;
							// The question sound plays before the confirmation, and answering No
							// returns with nothing changed.
							System.Media.SystemSounds.Question.Play();
							if (MessageBox.Show(sMessage, Program.g_oApplicationInfo.FileDescription + " - Remove Location", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
							{
								return;
							}

							// Remove model instance
							tvMain_Locations.Nodes["Locations"].Nodes.RemoveAt(iCurrentPosition);
							// The tree node and the model entry are removed at the same index to
							// keep the two aligned. Positions are then renumbered from 1, e.g.
							// removing index 1 of 4 leaves positions 1, 2 and 3.
							USER.Locations_Global.RemoveAt(iCurrentPosition);
							// The selection index is cleared because the removed entry no longer
							// exists.
							m_iCurrentPosition_Location_Global_Index = -1;
							// Update all the position properties
							for (int iPosition = 0; iPosition <= USER.Locations_Global.Count - 1; iPosition++)
							{
								USER.Locations_Global[iPosition].LocationPosition = iPosition + 1;
							}

							Main_TreeView_Locations_RefreshList();
							// Alert level and active alert count are recomputed before the tray
							// icon is updated, since the icon reflects those values once the
							// location's alerts are gone.
							UPDATER.Get_MostSignificantAlertLevel();
							UPDATER.Get_ActiveAlertsCount();
							Main_Set_Icon_AlertStatus();
							// Rebuild the active alerts list
							Invoke(new Delegate_Action(Main_ActiveAlerts_CreateList));
						}

						// After a removal or a skipped one, the screen is reset and the first
						// remaining location is selected, if any.
						this.Settings_ResetScreen_Locations_Global();
						if (USER.Locations_Global.Count > 0)
						{
							TreeNode selectedNode = tvMain_Locations.Nodes["Locations"].Nodes[0];
							tvMain_Locations.SelectedNode = selectedNode;
						}
					}
				}
				catch (Exception ex)
				{
					// A failure in the remove path is reported through the shared error routine,
					// tagged with the remove action.
					Program.HandleTheError("frmMain - linkSettings_Locations_Global_Click: RemoveLocation", ex, !m_bIsTaskbarMode);
				}
			}
		}

	}
}
