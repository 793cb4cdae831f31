using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

// ReSharper disable CheckNamespace
// ReSharper disable InconsistentNaming
namespace EarthAlerts
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Handles every link on the U.S. locations settings panel. The branch is chosen by a
		/// substring of the sender's Name, so the order of the tests matters: "Search", then
		/// "RestoreDefault", then "New", then "Add", then "Remove". A link name holding two of
		/// these words runs only the first matching branch.
		/// </summary>
		private void linkSettings_Locations_UnitedStates_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			int x = 0;
			string sPlaceName = "";
			string sLocalityFIPS = "";
			string sStateCode = "";

			// Returns at once unless the main screen is Settings. This blocks the click that fires
			// again when focus moves back to a screen.
			if (m_iCurrentPosition_Main != enumCurrentPosition_Main.Settings)
			{
				// NOTE: This condition can happen when clicking on the link in a Location and it takes focus the screen from one (1) industry and puts it to another.
				//       To get back to that industry screen, It has to lose focus then move focus back to that industry.
				//       This then fires the link event. Simple way to prevent execution of this sub using this condition.
				return;
			}

			// The sender is always cast to LinkLabel. Wiring this handler to any other control
			// type throws an InvalidCastException before the try blocks are reached.
			var linkName = ((LinkLabel)sender).Name;

			if (linkName.Contains("Search"))
			{
				// Search for a location.
				try
				{
					// Despite its name, this value is the trimmed search text the user typed. It
					// is passed through as the search term.
					string sStateName = txtSettings_Locations_UnitedStates_Search.Text.Trim();
					Settings_Locations_Search(false, sStateName);
				}
				catch (Exception ex)
				{
					Program.HandleTheError("frmMain - linkSettings_Locations_UnitedStates_Click: Search", ex, !m_bIsTaskbarMode);
				}

				// Clears the search box even when the search threw, because this line sits outside
				// the try.
				txtSettings_Locations_UnitedStates_Search.Text = "";
			}
			else if (linkName.Contains("RestoreDefault"))
			{
				// Restore the default location name.
				try
				{
					// The default name is rebuilt as "<place>, <state code>". For example, a place
					// label of "Springfield" and state code "IL" give "Springfield, IL".
					m_sLocation_UnitedStates_LocationName = lblSettings_Locations_UnitedStates_PlaceName_Value.Text + ", " + m_sLocation_UnitedStates_StateCode;     // Default location name.
					txtSettings_Locations_UnitedStates_LocationName_Value.Text = m_sLocation_UnitedStates_LocationName;

					// An enabled NewLocation link marks an existing saved entry as the one being
					// edited. While a new search is pending, only the text box changes and nothing
					// is written to USER or the tree.
					if (linkSettings_Locations_UnitedStates_NewLocation.Links[0].Enabled == true)
					{
						// No new search has been done so this is an update of an existing entry.

						// Update the Location Name in the USER class.
						m_bDoSkip_EventHandlerCode = true;
						// The skip flag is set before the entry and tree node are changed, so
						// event handlers watching those controls ignore this update. It is cleared
						// only after the refresh. If anything here throws, the flag stays true,
						// because the catch does not reset it.
						USER.Locations_UnitedStates[m_iCurrentPosition_Location_UnitedStates_Index].LocationName = m_sLocation_UnitedStates_LocationName;

						// Update the node in the Location TreeView.
						TreeNode Node = tvMain_Locations.Nodes["Locations"].Nodes[m_iCurrentPosition_Location_UnitedStates_Index];
						// Index 0 is the primary location. It alone is drawn bold in dark slate
						// blue, and every other entry is drawn regular in black.
						bool bPrimaryLocation = (m_iCurrentPosition_Location_UnitedStates_Index == 0);
						Node.Text = m_sLocation_UnitedStates_LocationName;
						Node.ForeColor = ((bPrimaryLocation == true) ? System.Drawing.Color.DarkSlateBlue : System.Drawing.Color.Black);
						Node.NodeFont = new System.Drawing.Font("Verdana", 9.75f, ((bPrimaryLocation == true) ? FontStyle.Bold : FontStyle.Regular));

						Main_TreeView_Screens_RefreshList();
						m_bDoSkip_EventHandlerCode = false;
					}
				}
				catch (Exception ex)
				{
					Program.HandleTheError("frmMain - linkSettings_Locations_UnitedStates_Click: RestoreDefaultLocationName", ex, !m_bIsTaskbarMode);
				}
			}
			else if (linkName.Contains("New"))
			{
				// New location request.
				try
				{
					// The panel is reset only when saved locations exist. With an empty list, the
					// controls are simply set to search mode below.
					if (USER.Locations_UnitedStates.Count > 0)
					{
						// Unselect the current node.
						tvMain_Locations.SelectedNode = null;
						// Now clear the Location information on the on the Locations tab and add;reset it as a new search.
						Settings_ResetScreen_Locations_UnitedStates();
					}

					// This shouldn't be neccesary since we just unselected all the nodes in the Location TreeView control, but in case not.
					txtSettings_Locations_UnitedStates_Search.Enabled = true;
					// Puts the panel in search mode. Only the search box and the Search link can
					// be used until a place is found.
					txtSettings_Locations_UnitedStates_Search.Focus();
					linkSettings_Locations_UnitedStates_Search.Links[0].Enabled = true;
					txtSettings_Locations_UnitedStates_LocationName_Value.Enabled = false;
					linkSettings_Locations_UnitedStates_RestoreDefaultLocationName.Links[0].Enabled = false;
					linkSettings_Locations_UnitedStates_NewLocation.Links[0].Enabled = false;
					linkSettings_Locations_UnitedStates_RemoveLocation.Links[0].Enabled = false;
				}
				catch (Exception ex)
				{
					Program.HandleTheError("frmMain - linkSettings_Locations_UnitedStates_Click: NewLocation", ex, !m_bIsTaskbarMode);
				}

				// Clears the skip flag on every path out of this branch, including after an error.
				m_bDoSkip_EventHandlerCode = false;
			}
			else if (linkName.Contains("Add"))
			{
				// Add a location.
				try
				{
					// Check for maximum limit.
					if (tvMain_Locations.Nodes["Locations"].Nodes.Count == 15)
					{
						// The cap is counted from tree nodes, not from the USER list. The two must
						// stay the same length for the cap and the duplicate check below to agree.
						MessageBox.Show("You can only have a maximum of 15 UNITED STATES Locations defined.", Program.g_oApplicationInfo.FileDescription + " - Add Location", MessageBoxButtons.OK, MessageBoxIcon.Information);
						// Now clear the Location information on the on the Locations tab and add;reset it as a new search.
						Settings_ResetScreen_Locations_UnitedStates();
						// This return exits the whole handler, so none of the tree or interface
						// updates below run.
						return;
					}

					// Check to see if this location already exists.
					bool bLocationExists = false;

					// A location counts as a duplicate only when place name, locality FIPS and
					// state code all match. The same place in a different locality is allowed. The
					// loop indexes USER.Locations_UnitedStates by the tree node count, so it
					// throws if the list is shorter than the tree.
					for (x = 0; x <= tvMain_Locations.Nodes["Locations"].Nodes.Count - 1; x++)
					{
						sPlaceName = USER.Locations_UnitedStates[x].PlaceName;
						sLocalityFIPS = USER.Locations_UnitedStates[x].LocalityFIPS;
						sStateCode = USER.Locations_UnitedStates[x].StateCode;

						// The non-short-circuit & evaluates all three string comparisons. For bool
						// operands the result is the same as &&.
						if (sPlaceName == m_sLocation_UnitedStates_PlaceName & sLocalityFIPS == m_sLocation_UnitedStates_LocalityFIPS & sStateCode == m_sLocation_UnitedStates_StateCode)
						{
							// Location exists.
							bLocationExists = true;
							// Leaves x at the matching index. The message below reads LocalityName
							// from that index.
							break;
						}
					}

					if (bLocationExists == true)
					{
						// Location already exists.
						if (bLocationExists == true)
						{
							// This location is already in the United States list.
							MessageBox.Show("This Location already exists in your U.S. locations list!" + Program.g_LF + Program.g_LF + sPlaceName + "  -  " + USER.Locations_UnitedStates[x].LocalityName + " (" + sLocalityFIPS + ")  -  " + sStateCode + Program.g_LF + Program.g_LF + "Each U.S. location must be unique: Place + Locality + State", Program.g_oApplicationInfo.FileDescription + " - Add Location", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else
					{
						// Add the location.
						USER.AddLocation_UnitedStates(new Location(tvMain_Locations.Nodes["Locations"].Nodes.Count + 1, m_sLocation_UnitedStates_LocationName, m_sLocation_UnitedStates_PlaceName, m_sLocation_UnitedStates_LocalityFIPS, m_sLocation_UnitedStates_LocalityName, m_sLocation_UnitedStates_StateCode, m_sLocation_UnitedStates_StateName, "United States", m_sLocation_UnitedStates_TimeZone, m_sLocation_UnitedStates_Latitude, m_sLocation_UnitedStates_Longitude, m_sLocation_UnitedStates_Elevation, m_sLocation_UnitedStates_WeatherOfficeCode, m_sLocation_UnitedStates_WeatherOfficeLocation, m_sLocation_UnitedStates_WeatherZoneCode, m_sLocation_UnitedStates_WeatherZoneName, m_sLocation_UnitedStates_RadarStationCode, m_sLocation_UnitedStates_RadarStationLocation, ""));

						// Rebuild the TreeView list.
						UPDATER.DoAllTasks = true;
						// The new location's position is the node count plus one, taken before the
						// tree is rebuilt. For example, with 3 nodes the new entry gets position
						// 4. DoAllTasks is set before the rebuild, so the next update run does all
						// of its tasks.
						Main_TreeView_Locations_RefreshList();

						Main_TreeView_Screens_RefreshList();
					}

					// Update the location tab TreeView
					if (USER.Locations_UnitedStates.Count == 0)
					{
						// The group caption is blanked for an empty list. Otherwise it shows the
						// count, for example "Locations - United States (4)".
						tvMain_Locations.Nodes["Locations"].Text = "";
					}
					else
					{
						tvMain_Locations.Nodes["Locations"].Text = "Locations - United States (" + USER.Locations_UnitedStates.Count + ")";
					}

					// Clear the bottom screen for the next location.
					Settings_ResetScreen_Locations_UnitedStates();

					// Select the location that was checked for existence.
					var newTVItem = tvMain_Locations.Nodes["Locations"].LastNode;
					// Selects the last node. After a successful add this is the new entry; after a
					// duplicate hit it is simply the last one in the list.
					tvMain_Locations.SelectedNode = newTVItem;

					// Now that the user has selected one (1) or more locations, enable the PAUSE so that AutoUpdating can be controlled.
					linkMain_AutoUpdate.Enabled = true;

					// Runs only when the list has just reached exactly one entry, so the first
					// location switches the interface on.
					if (tvMain_Locations.Nodes["Locations"].Nodes.Count == 1)
					{
						// When the first location is added, make sure the interface is updated.
						Settings_Retrieve_UpdateUserInterface();

						// Auto-update is started only if it is currently Off, so an already
						// running update is never toggled.
						if (UPDATER.AutoUpdate == Program.enumApplication_AutoUpdate.Off)
						{
							Main_AutoUpdate();
						}
					}
				}
				catch (Exception ex)
				{
					Program.HandleTheError("frmMain - linkSettings_Locations_UnitedStates_Click: AddLocation", ex, !m_bIsTaskbarMode);
				}
			}
			else if (linkName.Contains("Remove"))
			{
				// Remove a location.
				try
				{
					// An enabled Add link means a search result is still pending. In that case
					// Remove acts as a cancel that returns the panel to search mode and does not
					// delete anything.
					if (linkSettings_Locations_UnitedStates_AddLocation.Links[0].Enabled == true)
					{
						if (USER.Locations_UnitedStates.Count > 0)
						{
							// Unselect the current node.
							tvMain_Locations.SelectedNode = null;
							// Now clear the Location information on the on the Locations tab and reset it as a new search.
							Settings_ResetScreen_Locations_UnitedStates();
						}

						// This shouldn't be neccesary since we just unselected all the nodes in the Location TreeView control, but in case not.
						txtSettings_Locations_UnitedStates_Search.Enabled = true;
						txtSettings_Locations_UnitedStates_Search.Focus();
						linkSettings_Locations_UnitedStates_Search.Links[0].Enabled = true;
						txtSettings_Locations_UnitedStates_LocationName_Value.Enabled = false;
						linkSettings_Locations_UnitedStates_RestoreDefaultLocationName.Links[0].Enabled = false;
						linkSettings_Locations_UnitedStates_NewLocation.Links[0].Enabled = false;
						linkSettings_Locations_UnitedStates_RemoveLocation.Links[0].Enabled = false;
					}
					else
					{
						// A negative index means no saved location is selected, so nothing is
						// removed. The panel is still reset.
						int iUnitedStatesSelectedIndex = m_iCurrentPosition_Location_UnitedStates_Index;
						if (iUnitedStatesSelectedIndex >= 0)
						{
							var oLocation = USER.Locations_UnitedStates[iUnitedStatesSelectedIndex];
							string sMessage = "Are you sure you wish to remove this existing U.S. location?" + Program.g_LF + Program.g_LF + oLocation.LocationName;

							// The removal goes ahead on Yes, which is also the default button.
							// Only an explicit No returns without changes.
							SystemSounds.Question.Play();
							if (MessageBox.Show(sMessage, Program.g_oApplicationInfo.FileDescription + " - Remove Location", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
							{
								return;
							}

							// The tree node and the USER entry are removed at the same index, so
							// the two collections stay aligned.
							tvMain_Locations.Nodes["Locations"].Nodes.RemoveAt(iUnitedStatesSelectedIndex);
							USER.Locations_UnitedStates.RemoveAt(iUnitedStatesSelectedIndex);
							m_iCurrentPosition_Location_UnitedStates_Index = -1;

							// Positions are kept 1-based and gap-free after a removal. For
							// example, removing the 2nd of 4 renumbers the remaining three as 1,
							// 2, 3.
							for (int i = 0; i <= USER.Locations_UnitedStates.Count - 1; i++)
							{
								// Renumber the position for each location.
								USER.Locations_UnitedStates[i].LocationPosition = (i + 1);
							}

							// The rebuilt list no longer holds the removed location. The alert
							// level, the active count, the tray icon and the active alerts list
							// are then recomputed in that order.
							Main_TreeView_Locations_RefreshList();

							UPDATER.Get_MostSignificantAlertLevel();
							UPDATER.Get_ActiveAlertsCount();
							Main_Set_Icon_AlertStatus();
							// The alerts list is built through Invoke on this form's thread.
							this.Invoke(new Delegate_Action(Main_ActiveAlerts_CreateList));
						}

						// Now clear the Location information on the on the Locations tab and add;reset it as a new search.
						Settings_ResetScreen_Locations_UnitedStates();

						// When the last location is removed, the user is asked about the feature.
						// Auto-update starts only on a No answer and only if it is Off.
						if (USER.Locations_UnitedStates.Count == 0)
						{
							if (Main_Ask_IsFeatureEnabled_Locations_UnitedStates() == DialogResult.No)
							{
								if (UPDATER.AutoUpdate == Program.enumApplication_AutoUpdate.Off)
								{
									Main_AutoUpdate();
								}
							}
						}
						else
						{
							// This will trigger the refresh of the User Interface.
							var oNode = tvMain_Locations.Nodes["Locations"].Nodes[0];
							// Selecting the first node fires the selection event, which refreshes
							// the interface for that location.
							tvMain_Locations.SelectedNode = oNode;
						}
					}
				}
				catch (Exception ex)
				{
					Program.HandleTheError("frmMain - linkSettings_Locations_UnitedStates_Click: RemoveLocation", ex, !m_bIsTaskbarMode);
				}
			}
		}

		/// <summary>
		/// Chooses a .wav file for one hazard's alert sound. Each hazard keeps its full path in its
		/// label's Tag and shows the file name in the label's Text.
		/// </summary>
		private void linkSettings_Notify_Sounds_Select_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Starts empty so that an unmatched control name leads to the default sounds
				// folder.
				string sPath = "";
				string sFullFileName = "";

				// The control name selects the hazard. A name not listed in the switch leaves the
				// file empty.
				string sControlName = ((LinkLabel)sender).Name;
				switch (sControlName)
				{
					case "linkSettings_Notify_Sound_Tsunami_Select":
						// Select tsunami alert sound.
						sFullFileName = lblSettings_Notify_Sound_Tsunami_File.Tag.ToString();
						break;
					case "linkSettings_Notify_Sound_Earthquake_Select":
						// Select earthquake alert sound.
						sFullFileName = lblSettings_Notify_Sound_Earthquake_File.Tag.ToString();
						break;
					case "linkSettings_Notify_Sound_Volcano_Select":
						// Select volcano alert sound.
						sFullFileName = lblSettings_Notify_Sound_Volcano_File.Tag.ToString();
						break;
					case "linkSettings_Notify_Sound_Tornado_Select":
						// Select tornado alert sound.
						sFullFileName = lblSettings_Notify_Sound_Tornado_File.Tag.ToString();
						break;
					case "linkSettings_Notify_Sound_Weather_Select":
						// Select weather alert sound.
						sFullFileName = lblSettings_Notify_Sound_Weather_File.Tag.ToString();
						break;
				}

				// When the current file still exists, the dialog opens in its folder. The path is
				// found by removing the shown file name from the full path. For example, Tag
				// "C:\S\quake.wav" with Text "quake.wav" gives "C:\S\".
				if (sFullFileName.Length > 0 & System.IO.File.Exists(sFullFileName))
				{
					// Remove any previous file name so the sound.
					switch (sControlName)
					{
						case "linkSettings_Notify_Sound_Earthquake_Select":
							sPath = lblSettings_Notify_Sound_Earthquake_File.Tag.ToString().Replace(lblSettings_Notify_Sound_Earthquake_File.Text, "");
							break;
						case "linkSettings_Notify_Sound_Tsunami_Select":
							sPath = lblSettings_Notify_Sound_Tsunami_File.Tag.ToString().Replace(lblSettings_Notify_Sound_Tsunami_File.Text, "");
							break;
						case "linkSettings_Notify_Sound_Volcano_Select":
							sPath = lblSettings_Notify_Sound_Volcano_File.Tag.ToString().Replace(lblSettings_Notify_Sound_Volcano_File.Text, "");
							break;
						case "linkSettings_Notify_Sound_Tornado_Select":
							sPath = lblSettings_Notify_Sound_Tornado_File.Tag.ToString().Replace(lblSettings_Notify_Sound_Tornado_File.Text, "");
							break;
						case "linkSettings_Notify_Sound_Weather_Select":
							sPath = lblSettings_Notify_Sound_Weather_File.Tag.ToString().Replace(lblSettings_Notify_Sound_Weather_File.Text, "");
							break;
					}
				}
				else
				{
					// Go to the sounds program files folder to pick a wave file.
					sPath = Program.g_sPath_EA_ProgramFiles_Sounds;
				}

				// Select a sound using the Microsoft File Open dialog.
				m_sNotify_Sound_ButtonControlName = sControlName;
				// The dialog result is not read here. The selected file is applied elsewhere using
				// m_sNotify_Sound_ButtonControlName, which is set just above.
				oFileOpenDialog.Filter = "Sound files (*.wav)|*.wav";
				oFileOpenDialog.InitialDirectory = sPath;
				oFileOpenDialog.ShowDialog();

				// The Test link is enabled only while the hazard's Tag holds a non-empty path.
				switch (sControlName)
				{
					case "linkSettings_Notify_Sound_Tsunami_Select":
						if (lblSettings_Notify_Sound_Tsunami_File.Tag.ToString().Length > 0)
						{
							linkSettings_Notify_Sound_Tsunami_Test.Enabled = true;
						}
						else
						{
							linkSettings_Notify_Sound_Tsunami_Test.Enabled = false;
						}
						break;
					case "linkSettings_Notify_Sound_Earthquake_Select":
						if (lblSettings_Notify_Sound_Earthquake_File.Tag.ToString().Length > 0)
						{
							linkSettings_Notify_Sound_Earthquake_Test.Enabled = true;
						}
						else
						{
							linkSettings_Notify_Sound_Earthquake_Test.Enabled = false;
						}
						break;
					case "linkSettings_Notify_Sound_Volcano_Select":
						if (lblSettings_Notify_Sound_Volcano_File.Tag.ToString().Length > 0)
						{
							linkSettings_Notify_Sound_Volcano_Test.Enabled = true;
						}
						else
						{
							linkSettings_Notify_Sound_Volcano_Test.Enabled = false;
						}
						break;
					case "linkSettings_Notify_Sound_Tornado_Select":
						if (lblSettings_Notify_Sound_Tornado_File.Tag.ToString().Length > 0)
						{
							linkSettings_Notify_Sound_Tornado_Test.Enabled = true;
						}
						else
						{
							linkSettings_Notify_Sound_Tornado_Test.Enabled = false;
						}
						break;
					case "linkSettings_Notify_Sound_Weather_Select":
						if (lblSettings_Notify_Sound_Weather_File.Tag.ToString().Length > 0)
						{
							linkSettings_Notify_Sound_Weather_Test.Enabled = true;
						}
						else
						{
							linkSettings_Notify_Sound_Weather_Test.Enabled = false;
						}
						break;
				}

				// VERY IMPORTANT: On the click event when enabling sounds use the SETTINGS SAVE, and check UI turning on the sound function/controls.
				Main_Settings_Save(bSaveToFile: false);				// This will commit all changes to the settings file.
			}
			catch (Exception ex)
			{
				// Save failures are handled here as well, because the save call is inside the try.
				Program.HandleTheError("frmMain - linkSettings_Notify_Sounds_Select_Click", ex, !m_bIsTaskbarMode);
			}
		}

		/// <summary>
		/// Plays the sound stored in the Tag of the matching hazard label. A name not listed in the
		/// switch passes an empty file name.
		/// </summary>
		private void linkSettings_Notify_Sounds_Test_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				string sFullFileName = "";

				switch (((LinkLabel)sender).Name)
				{
					case "linkSettings_Notify_Sound_Tsunami_Test":
						sFullFileName = lblSettings_Notify_Sound_Tsunami_File.Tag.ToString();
						break;
					case "linkSettings_Notify_Sound_Earthquake_Test":
						sFullFileName = lblSettings_Notify_Sound_Earthquake_File.Tag.ToString();
						break;
					case "linkSettings_Notify_Sound_Volcano_Test":
						sFullFileName = lblSettings_Notify_Sound_Volcano_File.Tag.ToString();
						break;
					case "linkSettings_Notify_Sound_Tornado_Test":
						sFullFileName = lblSettings_Notify_Sound_Tornado_File.Tag.ToString();
						break;
					case "linkSettings_Notify_Sound_Weather_Test":
						sFullFileName = lblSettings_Notify_Sound_Weather_File.Tag.ToString();
						break;
				}

				// The wait cursor shows while the sound plays. The cursor is restored after the
				// try, so it resets even when playback fails.
				this.Cursor = Cursors.WaitCursor;
				Program.PlaySoundFile(sFullFileName);
			}
			catch (Exception ex)
			{
				Program.HandleTheError("frmMain - linkSettings_Notify_Sounds_Test_Click", ex, !m_bIsTaskbarMode);
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Settings are saved first so the test message uses the address or number just entered.
		/// This save is outside any try.
		/// </summary>
		private void linkSettings_Notify_EmailMobile_Test_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// VERY IMPORTANT: On the click event when enabling email or mobile use the SETTINGS SAVE, and check UI turning on the email mobile function/controls.
			// This will commit all changes to the settings file.
			Main_Settings_Save(bSaveToFile: false);

			var sControlName = ((LinkLabel)sender).Name;

			// Any control name containing "Email" sends a simple e-mail, and every other name
			// sends a text message.
			enumMessageType iMessageType = sControlName.Contains("Email") ? enumMessageType.Email : enumMessageType.Mobile;
			Main_Messages_Send(iMessageType, bIsTestMessage: true);
		}

		/// <summary>
		/// The sender's Tag must hold the option enum that matches the current screen. A mismatched
		/// Tag makes the cast throw, which is caught below.
		/// </summary>
		private void linkContent_Earthquake_Option_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Stop any loading of images.
				Content_Image_Download_Cancel();

				// Only the Global and Locations screens store the choice. On any other screen the
				// option is not stored, but the current option content is still loaded.
				switch (m_iCurrentPosition_Main)
				{
					case enumCurrentPosition_Main.Global:
						var lblGlobalEarthquake = (enumCurrentPosition_Global_Earthquake_Options)((LinkLabel)sender).Tag;
						m_iCurrentPosition_Global_Earthquake_Option = lblGlobalEarthquake;
						break;
					case enumCurrentPosition_Main.Locations:
						var lblLocationEarthquake = (enumCurrentPosition_Location_Earthquake_Options)((LinkLabel)sender).Tag;
						// For Locations, the choice is stored separately for the global and the
						// U.S. location groups. Any other group stores nothing.
						switch (m_iCurrentPosition_Location_Group)
						{
							case Program.enumAlertGrouping.Locations_Global:
								m_iCurrentPosition_Location_Global_Earthquake_Option = lblLocationEarthquake;
								break;
							case Program.enumAlertGrouping.Locations_UnitedStates:
								m_iCurrentPosition_Location_UnitedStates_Earthquake_Option = lblLocationEarthquake;
								break;
						}
						break;
				}

				// Hide the ListAll link.
				linkContent_ListAll.Visible = false;

				// Load selected alert option without using a Thread.
				Content_Earthquake_Option(bAction_ListAllReports: false);
			}
			catch (Exception ex)
			{
				Program.HandleTheError("frmMain - linkContent_Earthquake_Option_Click", ex, !m_bIsTaskbarMode);
			}
		}

		/// <summary>
		/// Stores the earthquake detail for the current screen and group in the same way as the
		/// option handler, then loads it. The cursor is reset afterwards because the load may leave
		/// the wait cursor showing.
		/// </summary>
		private void linkContent_Earthquake_Detail_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Stop any loading of images.
				Content_Image_Download_Cancel();

				switch (m_iCurrentPosition_Main)
				{
					case enumCurrentPosition_Main.Global:
						var lblGlobalEarthquake = (enumCurrentPosition_Global_Earthquake_Details)((LinkLabel)sender).Tag;
						m_iCurrentPosition_Global_Earthquake_Detail = lblGlobalEarthquake;
						break;
					case enumCurrentPosition_Main.Locations:
						var lblLocationEarthquake = (enumCurrentPosition_Location_Earthquake_Details)((LinkLabel)sender).Tag;
						switch (m_iCurrentPosition_Location_Group)
						{
							case Program.enumAlertGrouping.Locations_Global:
								m_iCurrentPosition_Location_Global_Earthquake_Detail = lblLocationEarthquake;
								break;
							case Program.enumAlertGrouping.Locations_UnitedStates:
								m_iCurrentPosition_Location_UnitedStates_Earthquake_Detail = lblLocationEarthquake;
								break;
						}
						break;
				}

				// Load selected earthquake option.
				Content_Earthquake_Detail();
			}
			catch (Exception ex)
			{
				Program.HandleTheError("frmMain - linkContent_Earthquake_Detail_Click", ex, !m_bIsTaskbarMode);
			}

			this.Cursor = Cursors.Default;
		}

		private void linkContent_Global_Tsunami_Detail_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Stop any loading of images.
				Content_Image_Download_Cancel();

				// The Tag must hold a global tsunami detail enum value.
				var lbl = (enumCurrentPosition_Global_Tsunami_Details)((LinkLabel)sender).Tag;
				m_iCurrentPosition_Global_Tsunami_Detail = lbl;

				// Load selected tsunami detail.
				Content_Global_Tsunami_Detail(bAction_SelectedNewItem: false);
			}
			catch (Exception ex)
			{
				Program.HandleTheError("frmMain - linkContent_Global_Tsunami_Detail_Click", ex, !m_bIsTaskbarMode);
			}
		}

		private void linkContent_Global_Volcano_Detail_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Stop any loading of images.
				Content_Image_Download_Cancel();

				var lbl = (enumCurrentPosition_Global_Volcano_Details)((LinkLabel)sender).Tag;
				m_iCurrentPosition_Global_Volcano_Detail = lbl;

				// Load selected volcano detail.
				Content_Global_Volcano_Detail(false);
			}
			catch (Exception ex)
			{
				Program.HandleTheError("frmMain - linkContent_Global_Volcano_Detail_Click", ex, !m_bIsTaskbarMode);
			}
		}

		/// <summary>
		/// Changing the outlook option reloads both the option and the currently chosen detail.
		/// </summary>
		private void linkContent_Global_Tropical_WeatherOutlook_Option_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Stop any loading of images.
				Content_Image_Download_Cancel();

				var lbl = (enumCurrentPosition_Global_Tropical_WeatherOutlook_Options)((LinkLabel)sender).Tag;
				m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option = lbl;

				// Load selected tropical weather related link and/or detail.
				Content_Global_Tropical_Outlook_Option();
				Content_Global_Tropical_Outlook_Detail();
			}
			catch (Exception ex)
			{
				Program.HandleTheError("frmMain - linkContent_Global_Tropical_WeatherOutlook_Option_Click", ex, !m_bIsTaskbarMode);
			}
		}

		private void linkContent_Global_Tropical_WeatherOutlook_Detail_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Stop any loading of images.
				Content_Image_Download_Cancel();

				var lbl = (enumCurrentPosition_Global_Tropical_WeatherOutlook_Details)((LinkLabel)sender).Tag;
				m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail = lbl;

				// Load selected tropical weather detail.
				Content_Global_Tropical_Outlook_Detail();
			}
			catch (Exception ex)
			{
				Program.HandleTheError("frmMain - linkContent_Global_Tropical_WeatherOutlook_Detail_Click", ex, !m_bIsTaskbarMode);
			}
		}

		private void linkContent_Global_Tropical_Cyclone_Detail_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Stop any loading of images.
				Content_Image_Download_Cancel();

				// JumpTo_TropicalWeatherOutlooks is a navigation link, not a cyclone report. It
				// loads the outlooks and forces their detail to Report1_Outlook.
				var lbl = (enumCurrentPosition_Global_Tropical_Cyclone_Details)((LinkLabel)sender).Tag;
				m_iCurrentPosition_Global_Tropical_Cyclone_Detail = lbl;

				// Check if doing the JumpTo_TropicalWeatherOutlooks.
				if (m_iCurrentPosition_Global_Tropical_Cyclone_Detail == enumCurrentPosition_Global_Tropical_Cyclone_Details.JumpTo_TropicalWeatherOutlooks)
				{
					// Load selected tropical weather related link and/or detail.
					Content_Global_Tropical_Outlook_Option();
					m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail = enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Report1_Outlook;
					Content_Global_Tropical_Outlook_Detail();
				}
				else
				{
					// Load selected tropical cyclone link.
					Content_Global_Tropical_Cyclone_Detail(false);
				}
			}
			catch (Exception ex)
			{
				Program.HandleTheError("frmMain - linkContent_Global_Tropical_Cyclone_Detail_Click", ex, !m_bIsTaskbarMode);
			}

			this.Cursor = Cursors.Default;
		}

		private void linkContent_UnitedStates_SevereWeather_Option_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Stop any loading of images.
				Content_Image_Download_Cancel();

				var lbl = (enumCurrentPosition_UnitedStates_SevereWeather_Options)((LinkLabel)sender).Tag;
				m_iCurrentPosition_UnitedStates_SevereWeather_Option = lbl;

				// Load selected severe weather option.
				Content_UnitedStates_SevereWeather_Option(bAction_ListAllReports: false);
			}
			catch (Exception ex)
			{
				Program.HandleTheError("frmMain - linkContent_UnitedStates_SevereWeather_Option_Click", ex, !m_bIsTaskbarMode);
			}
		}

		private void linkContent_UnitedStates_SevereWeather_Detail_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Stop any loading of images.
				Content_Image_Download_Cancel();

				var lbl = (enumCurrentPosition_UnitedStates_SevereWeather_Details)((LinkLabel)sender).Tag;
				m_iCurrentPosition_UnitedStates_SevereWeather_Detail = lbl;

				// Load selected severe weather detail.
				Content_UnitedStates_SevereWeather_Detail(false);
			}
			catch (Exception ex)
			{
				Program.HandleTheError("frmMain - linkContent_UnitedStates_SevereWeather_Detail_Click", ex, !m_bIsTaskbarMode);
			}
		}

		private void linkContent_UnitedStates_Fire_Option_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Stop any loading of images.
				Content_Image_Download_Cancel();

				var lbl = (enumCurrentPosition_UnitedStates_Fire_Options)((LinkLabel)sender).Tag;
				m_iCurrentPosition_UnitedStates_Fire_Option = lbl;

				// Load selected fire option.
				Content_UnitedStates_Fire_Option();
			}
			catch (Exception ex)
			{
				Program.HandleTheError("frmMain - linkContent_UnitedStates_Fire_Option_Click", ex, !m_bIsTaskbarMode);
			}
		}

		private void linkContent_UnitedStates_Fire_Detail_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Stop any loading of images.
				Content_Image_Download_Cancel();

				var lbl = (enumCurrentPosition_UnitedStates_Fire_Details)((LinkLabel)sender).Tag;
				m_iCurrentPosition_UnitedStates_Fire_Detail = lbl;

				// Load selected fire detail.
				Content_UnitedStates_Fire_Detail();
			}
			catch (Exception ex)
			{
				Program.HandleTheError("frmMain - linkContent_UnitedStates_Fire_Detail_Click", ex, !m_bIsTaskbarMode);
			}
		}

		private void linkContent_UnitedStates_Landslide_Detail_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Stop any loading of images.
				Content_Image_Download_Cancel();

				var lbl = (enumCurrentPosition_UnitedStates_Landslide_Details)((LinkLabel)sender).Tag;
				m_iCurrentPosition_UnitedStates_Landslide_Detail = lbl;

				// Load selected landslide detail.
				Content_UnitedStates_Landslide_Detail();
			}
			catch (Exception ex)
			{
				Program.HandleTheError("frmMain - linkContent_UnitedStates_Landslide_Detail_Click", ex, !m_bIsTaskbarMode);
			}
		}

		/// <summary>
		/// Stores the weather detail for the current location group. Radar and satellite views
		/// restore their own saved zoom level to the trackbar before loading. Other details leave
		/// the trackbar unchanged.
		/// </summary>
		private void linkContent_Location_Weather_Detail_Click(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Stop any loading of images.
				Content_Image_Download_Cancel();

				var lbl = (enumCurrentPosition_Location_Weather_Details)((LinkLabel)sender).Tag;
				switch (m_iCurrentPosition_Location_Group)
				{
					case Program.enumAlertGrouping.Locations_Global:
						m_iCurrentPosition_Location_Global_Weather_Detail = lbl;

						if (m_iCurrentPosition_Location_Global_Weather_Detail == enumCurrentPosition_Location_Weather_Details.Satellite)
						{
							// The saved zoom level must lie within the trackbar's Minimum and
							// Maximum, or setting Value throws.
							trackbarContent_Weather_ZoomLevel.Value = m_iCurrentLocation_Global_Weather_Satellite_ZoomLevel;
						}
						break;
					case Program.enumAlertGrouping.Locations_UnitedStates:
						m_iCurrentPosition_Location_UnitedStates_Weather_Detail = lbl;

						switch (m_iCurrentPosition_Location_UnitedStates_Weather_Detail)
						{
							case enumCurrentPosition_Location_Weather_Details.RadarLocal:
								trackbarContent_Weather_ZoomLevel.Value = m_iCurrentLocation_UnitedStates_Weather_RadarLocal_ZoomLevel;
								break;
							case enumCurrentPosition_Location_Weather_Details.Satellite:
								trackbarContent_Weather_ZoomLevel.Value = m_iCurrentLocation_UnitedStates_Weather_Satellite_ZoomLevel;
								break;
						}

						break;
				}

				// Load selected weather detail.
				Content_Location_Weather_Detail(false);
			}
			catch (Exception ex)
			{
				Program.HandleTheError("frmMain - linkContent_Location_Weather_Detail_Click", ex, !m_bIsTaskbarMode);
			}
		}
	}
}
