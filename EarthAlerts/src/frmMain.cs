/*
 * Declares the working state of the frmMain window and every control and component field it owns,
 * as one part of a partial class. None of the fields has an initializer, so each starts at its
 * type's default: null for every reference, false for every bool and the zero member for the
 * nested enums. The control fields fall into families by name prefix: the main tree views and
 * status strip, the content group boxes with their link labels, the settings panels with their
 * inputs, and the about and donate panels. Creating, parenting, laying out and showing these
 * controls depends entirely on the code that assigns them. The private and internal modifiers
 * decide which of these fields code outside frmMain can reach by name.
 */
namespace EarthAlerts
{
	public partial class frmMain : System.Windows.Forms.Form
	{

		/// <summary>
		/// This is zero-initialised like every enum field, so it reads Begin until first assigned.
		/// </summary>
		private frmMain.enumUpdatingStatusCheck m_iUpdatingStatusCheck;
		/// <summary>
		/// This starts as Idle because Idle is member zero.
		/// </summary>
		private frmMain.enumUpdatingIconMode m_iUpdatingIconMode;
		/// <summary>
		/// This is a WPF object held by a Windows Forms form. WPF windows are DispatcherObjects, so
		/// their members may only be called on the thread that created them; a call from any other
		/// thread throws InvalidOperationException.
		/// </summary>
		private TaskbarNotifyWindow m_oTaskbarNotifyWindow;
		/// <summary>
		/// DoWork on this worker runs on a thread-pool thread, so it must not touch form controls.
		/// ProgressChanged and RunWorkerCompleted are raised on the thread that called
		/// RunWorkerAsync when that thread is the UI thread, so results go onto the form there.
		/// RunWorkerAsync throws InvalidOperationException while IsBusy is true, so a second start
		/// has to wait for completion or check IsBusy first.
		/// </summary>
		private System.ComponentModel.BackgroundWorker m_bgwGetImage;
		/// <summary>
		/// Image is IDisposable and holds GDI+ resources. If an image is disposed while a control
		/// still paints it, painting fails, so the old image may only be released after nothing
		/// displays it.
		/// </summary>
		private System.Drawing.Image m_oImage_Content_Primary;
		/// <summary>
		/// Icon wraps a native handle. If one of these three fields is replaced without disposing
		/// the old instance, that handle stays alive until finalization.
		/// </summary>
		private System.Drawing.Icon oTaskbarIcon_Status_Idle;
		/// <summary>
		/// An Icon cannot be edited after it is created, so showing a different status image in the
		/// notification area means assigning another Icon instance, such as this one or its
		/// siblings, to NotifyIcon.Icon.
		/// </summary>
		private System.Drawing.Icon oTaskbarIcon_Status_Disabled;
		/// <summary>
		/// A NotifyIcon whose Icon is null does not appear in the notification area even when
		/// Visible is true. While this field is still null, assigning it leaves the status unseen
		/// rather than raising an error.
		/// </summary>
		private System.Drawing.Icon oTaskbarIcon_Status_Updating;
		/// <summary>
		/// This can hold a node from either tvMain_Locations or tvMain_Screens. The node's TreeView
		/// property tells which tree it belongs to, and that property becomes null once the node is
		/// removed from its tree.
		/// </summary>
		private System.Windows.Forms.TreeNode m_oSelectedNode;
		/// <summary>
		/// Like every bool field that follows, this starts false. Code that reads a flag before its
		/// first assignment sees false.
		/// </summary>
		private bool m_bApplication_LaunchWhenWindowsStarts;
		/// <summary>
		/// Email and mobile sending are two independent flags. Both may be true at once, and
		/// neither field limits the other.
		/// </summary>
		private bool m_bSendMessages_Email;
		/// <summary>
		/// Because it is a plain field with no property wrapper, assigning this flag raises no
		/// event and refreshes no control. Anything shown on screen has to be updated separately.
		/// </summary>
		private bool m_bSendMessages_Mobile;
		/// <summary>
		/// Like the other DoSkip flags, this is an ordinary bool with no automatic reset. Once set
		/// to true it stays true until some code assigns false.
		/// </summary>
		private bool m_bDoSkip_LoadDefaultScreenContent;
		/// <summary>
		/// WinForms raises change events such as CheckedChanged, TextChanged and
		/// SelectedIndexChanged synchronously, inside the property setter. If this flag is used to
		/// hold back handler code, it has to be set before a control is changed from code and
		/// cleared afterwards. Clearing it too early lets the handler run during the change.
		/// </summary>
		private bool m_bDoSkip_EventHandlerCode;
		/// <summary>
		/// A ContextMenu shown with Show or through a NotifyIcon raises Popup before it opens. Any
		/// flag tracking whether it is active has to be updated from events like that, because no
		/// property of the menu itself reports it.
		/// </summary>
		private bool m_bIsActivated_ContextMenu;
		/// <summary>
		/// This flag and the SavedImage picture boxes are not linked in any way. It stays false
		/// until assigned, whether or not a saved image has been placed in one of them.
		/// </summary>
		private bool m_bIsAvailable_SavedImageOverlays;
		/// <summary>
		/// The Global and United States change flags are separate fields. Marking one location
		/// group changed leaves the other group's flag as it was.
		/// </summary>
		private bool m_bIsChanged_Location_Global;
		private bool m_bIsChanged_Location_UnitedStates;
		/// <summary>
		/// TreeView raises NodeMouseClick for a click on a node even when that node is already
		/// selected. AfterSelect fires only when the selection actually changes.
		/// </summary>
		private bool m_bIsClicked_TreeViewNode;
		/// <summary>
		/// The expanded states of the activities panel and the active alerts list are two separate
		/// bools, so either can be true regardless of the other.
		/// </summary>
		private bool m_bIsExpanded_Content_ActivitiesPanel;
		private bool m_bIsExpanded_Main_ActiveAlertsList;
		/// <summary>
		/// Like its neighbours, this is a single bool rather than a counter. Two overlapping loads
		/// that both set and clear it leave it false as soon as the first one clears it.
		/// </summary>
		private bool m_bIsLoaded_NewContent;
		private bool m_bIsLoading_Content_News;
		private bool m_bIsLoading_Image_IntoImageViewerWindow;
		/// <summary>
		/// The three looping flags are independent of one another. These declarations allow any
		/// number of them to be true at the same time.
		/// </summary>
		private bool m_bIsLooping_Global_TropicalCyclone_Image_Satellite_WeatherUnderground;
		private bool m_bIsLooping_Locations_Weather_Image_RadarLocal;
		private bool m_bIsLooping_Locations_Weather_Image_RadarRegional;
		/// <summary>
		/// This flag is one bool shared by every alert, not stored per alert. Whatever value it
		/// holds applies to the next selection that reads it.
		/// </summary>
		private bool m_bIsSelected_ActiveAlert_JumpDirectlyToReport;
		private bool m_bIsSwitching_TaskbarModeToFullMode;
		private bool m_bIsUnavailable_PrimaryImage;
		/// <summary>
		/// Taskbar mode is a single bool, so this field allows exactly two modes: true and false.
		/// The switching flag declared above is a separate field and does not change this one.
		/// </summary>
		private bool m_bIsTaskbarMode;
		/// <summary>
		/// Form.Resize is raised when the window is minimized, and WindowState already reads
		/// Minimized inside that handler. Code that reacts to minimizing can therefore read the
		/// state there and record it in a field like this.
		/// </summary>
		private bool m_bJustMinimizedWindow;
		/// <summary>
		/// Global and United States each keep their own night flag and infrared flag, four fields
		/// in all. Updating one group's pair leaves the other group's pair untouched.
		/// </summary>
		private bool m_bCurrentLocation_Global_IsNight;
		private bool m_bCurrentLocation_UnitedStates_IsNight;
		private bool m_bCurrentLocation_Global_Weather_Satellite_DoInfrared;
		private bool m_bCurrentLocation_UnitedStates_Weather_Satellite_DoInfrared;
		/// <summary>
		/// These position fields start at the zero member of their nested enum types until
		/// assigned.
		/// </summary>
		private frmMain.enumCurrentPosition_Screen_Global m_iCurrentPosition_Screen_Global;
		/// <summary>
		/// The Global and United States screen positions use two different enum types, unlike the
		/// location screens below. Their values cannot be compared or assigned to each other
		/// without an explicit cast.
		/// </summary>
		private frmMain.enumCurrentPosition_Screen_UnitedStates m_iCurrentPosition_Screen_UnitedStates;
		/// <summary>
		/// The Global and United States location screens share one enum type, so their positions
		/// compare directly. Each group still keeps its own position in its own field.
		/// </summary>
		private frmMain.enumCurrentPosition_Screen_Location m_iCurrentPosition_Screen_Location_Global;
		private frmMain.enumCurrentPosition_Screen_Location m_iCurrentPosition_Screen_Location_UnitedStates;
		/// <summary>
		/// Disposing this container disposes every component added to it. A component that was not
		/// added must be disposed separately.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The progress bar and status labels that follow are ToolStripItems, not Controls. They
		/// are reached through the strip's Items collection and never appear in any Controls
		/// collection.
		/// </summary>
		private System.Windows.Forms.StatusStrip ssMain_StatusLine;
		/// <summary>
		/// ToolStripProgressBar.Value must stay within Minimum..Maximum, which default to 0 and
		/// 100, and a value outside that range throws ArgumentOutOfRangeException. With Style set
		/// to Marquee the bar animates without reading Value.
		/// </summary>
		private System.Windows.Forms.ToolStripProgressBar tspbMain_StatusLine_Updating;
		/// <summary>
		/// ToolStripItems are not Controls, so WinForms does not check which thread touches them,
		/// but they are not thread-safe either. Text coming from the background worker belongs in
		/// its ProgressChanged or RunWorkerCompleted handler, which run on the UI thread.
		/// </summary>
		private System.Windows.Forms.ToolStripStatusLabel tsslMain_StatusLine_Status_LastUpdate;
		/// <summary>
		/// ToolStripStatusLabel.Spring makes a label take up the width left over in the strip, and
		/// only a StatusStrip honours it. Two sprung labels split that leftover width between them.
		/// </summary>
		private System.Windows.Forms.ToolStripStatusLabel tsslMain_StatusLine_Status_InternetConnection;
		/// <summary>
		/// Internal controls can be reached from any class in the assembly; private ones only from
		/// inside frmMain. Changing one to private breaks any outside code that reads it.
		/// </summary>
		internal VbPowerPack.BlendPanel bpMain;
		/// <summary>
		/// Assigning a new Image to a PictureBox does not dispose the old one. The old image stays
		/// alive until its owner disposes it.
		/// </summary>
		internal System.Windows.Forms.PictureBox pbMain_Application_MostSignificantAlert_Orb;
		/// <summary>
		/// LinkLabel raises LinkClicked with the clicked Link in the event arguments. By default
		/// the link area covers the whole text, so a click anywhere on the text counts as a link
		/// click.
		/// </summary>
		internal System.Windows.Forms.LinkLabel linkMain_ApplicationUpdateAvailable;
		internal System.Windows.Forms.PictureBox pbMain_ApplicationIcon;
		/// <summary>
		/// AfterSelect is raised both when the user selects a node and when code assigns
		/// SelectedNode. TreeViewEventArgs.Action reads ByMouse or ByKeyboard for user input and
		/// Unknown for an assignment from code, which is how a handler can tell the two apart.
		/// </summary>
		private System.Windows.Forms.TreeView tvMain_Locations;
		/// <summary>
		/// Reordering a node inside one tree means Remove followed by Insert in the same Nodes
		/// collection. Insert throws ArgumentOutOfRangeException for an index below zero or above
		/// Count, so the first and last positions have no move beyond them.
		/// </summary>
		internal System.Windows.Forms.Button btnMain_Location_MoveDown;
		internal System.Windows.Forms.Button btnMain_Location_MoveUp;
		/// <summary>
		/// ImageList keeps every image at its single ImageSize and scales images of any other size
		/// as they are added. A node's ImageIndex refers to a position in this list.
		/// </summary>
		private System.Windows.Forms.ImageList imageList_TreeView;
		internal System.Windows.Forms.LinkLabel linkMain_About;
		internal System.Windows.Forms.LinkLabel linkMain_Settings;
		internal System.Windows.Forms.LinkLabel linkMain_StartStopUpdate;
		/// <summary>
		/// This is a separate ToolStripStatusLabel from the LastUpdate label above. Text written to
		/// one does not appear in the other.
		/// </summary>
		private System.Windows.Forms.ToolStripStatusLabel tsslMain_StatusLine_Info_LastUpdatedDateTime;
		private System.Windows.Forms.ToolStripStatusLabel tsslMain_StatusLine_Current;
		/// <summary>
		/// ShowDialog returns DialogResult.Cancel when the user backs out, so check the result
		/// before reading FileName.
		/// </summary>
		internal System.Windows.Forms.OpenFileDialog oFileOpenDialog;
		/// <summary>
		/// One ToolTip component serves any number of controls, each registered with SetToolTip.
		/// Text set for a control replaces that control's earlier text.
		/// </summary>
		internal System.Windows.Forms.ToolTip oToolTip;
		/// <summary>
		/// These are the older ContextMenu and MenuItem classes, not ContextMenuStrip. Code written
		/// for ToolStripItem types does not apply to these items.
		/// </summary>
		internal System.Windows.Forms.ContextMenu oContextMenu;
		/// <summary>
		/// The order of items in the ContextMenu's MenuItems collection sets their display order.
		/// Declaration order here has no effect on where an item appears in the menu.
		/// </summary>
		internal System.Windows.Forms.MenuItem cmenuMain_FullMode;
		/// <summary>
		/// A classic MenuItem whose Text is a single hyphen is drawn as a separator line and cannot
		/// be selected. Any of the Divider items set up that way never raises Click.
		/// </summary>
		internal System.Windows.Forms.MenuItem cmenuMain_Divider1;
		/// <summary>
		/// Unlike a ToolStripMenuItem, a MenuItem has no CheckOnClick. Its check mark changes only
		/// when code assigns Checked, typically inside its Click handler.
		/// </summary>
		internal System.Windows.Forms.MenuItem cmenuMain_AutoUpdate;
		private System.Windows.Forms.MenuItem cmenuMain_StartStopUpdate;
		internal System.Windows.Forms.MenuItem cmenuMain_Divider2;
		/// <summary>
		/// A MenuItem with Enabled false is drawn greyed out and raises no Click, so disabling an
		/// item is enough to block its action from the menu.
		/// </summary>
		internal System.Windows.Forms.MenuItem cmenuMain_Settings;
		internal System.Windows.Forms.MenuItem cmenuMain_Divider3;
		internal System.Windows.Forms.MenuItem cmenuMain_About;
		internal System.Windows.Forms.MenuItem cmenuMain_Divider4;
		/// <summary>
		/// Where Exit appears in the menu depends on its index in MenuItems, not on being declared
		/// last among these items.
		/// </summary>
		internal System.Windows.Forms.MenuItem cmenuMain_Exit;
		/// <summary>
		/// A NotifyIcon that is still visible when the process ends can stay in the notification
		/// area until the pointer passes over it. It has to be hidden or disposed on exit.
		/// </summary>
		internal System.Windows.Forms.NotifyIcon oTaskbarIcon;
		/// <summary>
		/// A Label with AutoSize true grows and shrinks with its text. With AutoSize false, text
		/// that does not fit its bounds is clipped.
		/// </summary>
		private System.Windows.Forms.Label lblMain_NoActiveAlerts;
		/// <summary>
		/// A Panel scrolls only when AutoScroll is true. With AutoScroll off, child controls placed
		/// beyond its client area are clipped.
		/// </summary>
		private System.Windows.Forms.Panel pnlActiveAlerts;
		internal System.Windows.Forms.LinkLabel linkMain_AutoUpdate;
		/// <summary>
		/// A TableLayoutPanel places a control added without a cell position into the next free
		/// cell and grows by rows or columns as GrowStyle allows. With GrowStyle FixedSize, adding
		/// a control past the last cell throws ArgumentException.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel tblpnlActiveAlerts;
		internal VbPowerPack.BlendPanel bpContent;
		/// <summary>
		/// A GroupBox has no AutoScroll and never shows scroll bars, so child controls placed
		/// outside its client area are clipped.
		/// </summary>
		private System.Windows.Forms.GroupBox gbContent;
		private System.Windows.Forms.Label lblContent_DownloadingIcon;
		private System.Windows.Forms.PictureBox pbContent_DownloadingIcon;
		/// <summary>
		/// gbSettings is a GroupBox, while the pnlSettings_ sections are Panels, so of these only
		/// the Panels offer AutoScroll.
		/// </summary>
		private System.Windows.Forms.GroupBox gbSettings;
		internal System.Windows.Forms.LinkLabel linkSettings_Notify_VisualSound;
		internal System.Windows.Forms.LinkLabel linkSettings_RestoreDefaultSettings;
		internal System.Windows.Forms.LinkLabel linkSettings_RestoreBackupSettingsAndData;
		internal System.Windows.Forms.LinkLabel linkSettings_Retrieve;
		internal System.Windows.Forms.LinkLabel linkSettings_Notify_EmailMobile;
		internal System.Windows.Forms.LinkLabel linkSettings_Locations_UnitedStates;
		internal System.Windows.Forms.LinkLabel linkSettings_Application;
		private System.Windows.Forms.GroupBox gbContent_Global_Tropical_Outlook_Details;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook;
		private System.Windows.Forms.GroupBox gbContent_Global_Tropical_Outlook_Options;
		/// <summary>
		/// The six region option links are separate LinkLabels with no grouping type behind them.
		/// Unlike radio buttons, nothing here makes choosing one clear the others.
		/// </summary>
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic;
		private System.Windows.Forms.GroupBox gbContent_Global_Tropical_Cyclone_Details;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_SatelliteLoop;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Online_NationalWeatherService;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_JumpTo_TropicalWeatherOutlooks;
		private System.Windows.Forms.Label lblContent_Global_Tropical_Cyclone_Detail_Header_Reports;
		private System.Windows.Forms.Label lblContent_Global_Tropical_Cyclone_Detail_Header_Maps;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_HighResolution;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_Basic;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_WaterVapor;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_RGB;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Image_Satellite_ColorInfrared;
		private System.Windows.Forms.Label lblContent_Global_Tropical_Cyclone_Detail_Header_Satellite;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Image_Radar;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Image_StormSurge;
		/// <summary>
		/// The cyclone report links are numbered 1 to 6 but declared as 6, 1, 4, 5, 3, 2. Only the
		/// number in the name ties a control to its slot.
		/// </summary>
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Report6;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Report1;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Image_ComputerModels;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Report4;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Report5;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Report3;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Image_Tracking;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Report2;
		private System.Windows.Forms.GroupBox gbContent_Global_Volcano_Details;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Volcano_Detail_Photo;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Volcano_Detail_GoogleEarth;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Volcano_Detail_Image1_Map;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Volcano_Detail_Report;
		private System.Windows.Forms.GroupBox gbContent_Global_Earthquake_Details;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Earthquake_Detail_GoogleEarth;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Earthquake_Detail_Report;
		/// <summary>
		/// Its name ties this Label to the satellite image type, even though it is declared among
		/// the earthquake fields. Declaration order decides neither where a control appears nor
		/// which container owns it; both follow the Controls collection it is added to.
		/// </summary>
		internal System.Windows.Forms.Label lblContent_Weather_Satellite_ImageType;
		private System.Windows.Forms.GroupBox gbContent_Global_Earthquake_Options;
		/// <summary>
		/// The Global earthquake options offer sorting by date-time and by magnitude for two
		/// periods, plus a most-recent link and a magnitude-six alert filter. Each is a separate
		/// LinkLabel.
		/// </summary>
		internal System.Windows.Forms.LinkLabel linkContent_Global_Earthquake_Option_MostRecent;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus;
		private System.Windows.Forms.GroupBox gbContent_Global_Tsunami_Details;
		/// <summary>
		/// The tsunami image links are numbered 1 to 4 in their names but declared as 4, 3, 2, 1.
		/// Code that pairs them by number has to go by the names, not by field order.
		/// </summary>
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tsunami_Detail_Image3_AffectedRegion;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tsunami_Detail_Report;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView;
		private System.Windows.Forms.GroupBox gbContent_UnitedStates_Landslide_Details;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Landslide_Detail_Report;
		private System.Windows.Forms.GroupBox gbContent_UnitedStates_SevereWeather_Options;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_SevereWeather_Option_SPC_Watches;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks;
		private System.Windows.Forms.GroupBox gbContent_UnitedStates_SevereWeather_Details;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_SevereWeather_Detail_Image1_Map;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_SevereWeather_Detail_Report;
		private System.Windows.Forms.GroupBox gbContent_UnitedStates_Fire_Options;
		/// <summary>
		/// Unlike the Global and UnitedStates group boxes, the Location boxes carry no group in
		/// their names. Only one set of these controls exists for both location groups.
		/// </summary>
		private System.Windows.Forms.GroupBox gbContent_Location_FireOther_Details;
		internal System.Windows.Forms.LinkLabel linkContent_Location_FireOther_Detail_Report;
		internal System.Windows.Forms.LinkLabel linkContent_Location_FireOther_Detail_Map1;
		internal System.Windows.Forms.LinkLabel linkContent_Location_FireOther_Detail_Map2;
		private System.Windows.Forms.GroupBox gbContent_UnitedStates_Volcano_Details;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Volcano_Detail_Webcam1;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Volcano_Detail_Webcam2;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Volcano_Detail_Photo;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Volcano_Detail_GoogleEarth;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Volcano_Detail_Report;
		private System.Windows.Forms.GroupBox gbContent_Location_Earthquake_Details;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Earthquake_Detail_GoogleEarth;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Earthquake_Detail_Report;
		private System.Windows.Forms.GroupBox gbContent_Location_Earthquake_Options;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Earthquake_Option_Past24Hours_SortBy_Distance;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Earthquake_Option_MostRecent;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Earthquake_Option_Past24Hours_SortBy_DateTime;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Earthquake_Option_Past24Hours_SortBy_Magnitude;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Earthquake_Option_Past24Hours_Alert_Magnitude4Plus;
		private System.Windows.Forms.GroupBox gbContent_Location_Weather_Details;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Weather_Detail_HazardousWeatherOutlook;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Weather_Detail_Satellite;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Weather_Detail_AlertsMap;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Weather_Detail_AreaForecastDiscussion;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Weather_Detail_RadarRegional;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Weather_Detail_CurrentConditionsLocalForecast;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Weather_Detail_RadarLocal;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Weather_Detail_Alerts;
		/// <summary>
		/// Unlike a GroupBox, a Panel supports AutoScroll. With AutoScroll true, children that
		/// extend past the client area bring up scroll bars.
		/// </summary>
		internal System.Windows.Forms.Panel pnlDonate;
		internal System.Windows.Forms.Label lblDonate_Info;
		internal System.Windows.Forms.PictureBox pbDonate_ApplicationIcon;
		internal System.Windows.Forms.Label lblDonate_CommercialUse;
		internal System.Windows.Forms.Label lblDonate_Title;
		internal System.Windows.Forms.Label lblDonate_Version;
		internal System.Windows.Forms.Label lblDonate_ApplicationTitle;
		internal System.Windows.Forms.Panel pnlAbout;
		internal System.Windows.Forms.Label lblAbout_Disclaimer_Info;
		internal System.Windows.Forms.Label lblAbout_Disclaimer;
		internal System.Windows.Forms.Label lblAbout_CommercialUse;
		private System.Windows.Forms.Panel pnlAbout_ImageHolder;
		/// <summary>
		/// These logo picture boxes are private, so only frmMain can reach them, while most of the
		/// About labels around them are internal.
		/// </summary>
		private System.Windows.Forms.PictureBox pbAbout_NIFC;
		private System.Windows.Forms.PictureBox pbAbout_USFS;
		private System.Windows.Forms.PictureBox pbAbout_JTWC;
		private System.Windows.Forms.PictureBox pbAbout_VolcanoWorld;
		private System.Windows.Forms.PictureBox pbAbout_CALFIRE;
		private System.Windows.Forms.PictureBox pbAbout_NOAA;
		private System.Windows.Forms.PictureBox pbAbout_WeatherForYou;
		private System.Windows.Forms.PictureBox pbAbout_WeatherUnderground;
		private System.Windows.Forms.PictureBox pbAbout_Smithsonian;
		private System.Windows.Forms.PictureBox pbAbout_USGS;
		private System.Windows.Forms.PictureBox pbAbout_NWS;
		internal System.Windows.Forms.Label lblAbout_BuildVersion;
		internal System.Windows.Forms.PictureBox pbAbout_ApplicationIcon;
		internal System.Windows.Forms.Label lblAbout_Acknowledgements;
		internal System.Windows.Forms.Label lblAbout_BuildCreated;
		internal System.Windows.Forms.Label lblAbout_Version;
		internal System.Windows.Forms.Label lblAbout_Copyright;
		internal System.Windows.Forms.Label lblAbout_ApplicationTitle;
		/// <summary>
		/// RichTextBox.Text holds plain text. Assigning Rtf parses rich-text markup and throws
		/// ArgumentException when the string is not valid RTF.
		/// </summary>
		internal System.Windows.Forms.RichTextBox rtbContent1;
		internal System.Windows.Forms.PictureBox pbContent_Icon;
		/// <summary>
		/// The globe map and its SavedImage twin are two separate PictureBox instances. If one
		/// Image object is assigned to both, they share it, and disposing it breaks painting in
		/// both.
		/// </summary>
		private System.Windows.Forms.PictureBox pbContent_Earthquake_GlobeMap;
		private System.Windows.Forms.PictureBox pbContent_Earthquake_GlobeMap_SavedImage;
		internal System.Windows.Forms.LinkLabel linkContent_InfoUrl1;
		internal System.Windows.Forms.LinkLabel linkContent_InfoUrl2;
		internal System.Windows.Forms.LinkLabel linkContent_InfoUrl3;
		internal System.Windows.Forms.Panel pnlSettings_Notify_VisualSound;
		internal System.Windows.Forms.Panel pnlSettings_Notify_Visual;
		internal System.Windows.Forms.Label lblSettings_Notify_Visual_DisplayNotifcationWindow_Info;
		internal System.Windows.Forms.Label lblSettings_Notify_Visual_DisplayInformationWindow;
		/// <summary>
		/// Assigning Checked from code raises CheckedChanged just as a click does. Loading saved
		/// settings into these check boxes therefore runs their handlers.
		/// </summary>
		internal System.Windows.Forms.CheckBox chkSettings_Notify_Visual_DisplayInformationWindow;
		internal System.Windows.Forms.Label lblSettings_Notify_Visual_DisplayInformationWindow_Info;
		internal System.Windows.Forms.Label lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts_Info;
		internal System.Windows.Forms.Label lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert_Info;
		internal System.Windows.Forms.Label lblSettings_Notify_Visual_DisplayNotifcationWindow;
		internal System.Windows.Forms.Label lblSettings_Notify_Visual_ChangeTaskbarIconForAlerts;
		internal System.Windows.Forms.Label lblSettings_Notify_Visual_AutoSwitchToMostSignificantAlert;
		/// <summary>
		/// CheckState can be Indeterminate only when ThreeState is true. With ThreeState false,
		/// which is the default, Checked alone describes the box.
		/// </summary>
		internal System.Windows.Forms.CheckBox chkSettings_Notify_Visual_DisplayNotifcationWindow;
		internal System.Windows.Forms.CheckBox chkSettings_Notify_Visual_ChangeTaskbarIconForAlerts;
		internal System.Windows.Forms.CheckBox chkSettings_Notify_Visual_AutoSwitchToMostSignificantAlert;
		internal System.Windows.Forms.Label lblSettings_Notify_Sound;
		internal System.Windows.Forms.CheckBox chkSettings_Notify_Visual;
		internal System.Windows.Forms.Label lblSettings_Notify_Visual;
		internal System.Windows.Forms.Label lblSettings_Notify_VisualSound_Info;
		internal System.Windows.Forms.CheckBox chkSettings_Notify_Sound;
		internal System.Windows.Forms.Panel pnlSettings_Notify_Sound;
		/// <summary>
		/// Each of the five sound alert types, Weather, Tornado, Volcano, Earthquake and Tsunami,
		/// has one Test link, one Select link, one check box, one frequency box and one file label.
		/// </summary>
		internal System.Windows.Forms.LinkLabel linkSettings_Notify_Sound_Weather_Test;
		internal System.Windows.Forms.LinkLabel linkSettings_Notify_Sound_Tornado_Test;
		internal System.Windows.Forms.LinkLabel linkSettings_Notify_Sound_Volcano_Test;
		internal System.Windows.Forms.LinkLabel linkSettings_Notify_Sound_Earthquake_Test;
		internal System.Windows.Forms.LinkLabel linkSettings_Notify_Sound_Tsunami_Test;
		internal System.Windows.Forms.LinkLabel linkSettings_Notify_Sound_Earthquake_Select;
		internal System.Windows.Forms.LinkLabel linkSettings_Notify_Sound_Volcano_Select;
		internal System.Windows.Forms.LinkLabel linkSettings_Notify_Sound_Tornado_Select;
		internal System.Windows.Forms.LinkLabel linkSettings_Notify_Sound_Weather_Select;
		internal System.Windows.Forms.LinkLabel linkSettings_Notify_Sound_Tsunami_Select;
		internal System.Windows.Forms.Label lblSettings_Notify_Sound_Tornado;
		/// <summary>
		/// NumericUpDown.Value is a decimal. Assigning a value outside Minimum..Maximum throws
		/// ArgumentOutOfRangeException, so a stored setting must be range-checked before it is
		/// applied to this or any other NumericUpDown here.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown numSettings_Notify_Sound_Tornado_Frequency;
		internal System.Windows.Forms.CheckBox chkSettings_Notify_Sound_Tornado;
		internal System.Windows.Forms.Label lblSettings_Notify_Sound_Tornado_File;
		internal System.Windows.Forms.Label lblSettings_Notify_Sound_Tsunami;
		internal System.Windows.Forms.NumericUpDown numSettings_Notify_Sound_Tsunami_Frequency;
		internal System.Windows.Forms.CheckBox chkSettings_Notify_Sound_Tsunami;
		internal System.Windows.Forms.Label lblSettings_Notify_Sound_Tsunami_File;
		internal System.Windows.Forms.Label lblSettings_Notify_Sound_Volcano;
		internal System.Windows.Forms.Label lblSettings_Notify_Sound_Earthquake;
		internal System.Windows.Forms.Label lblSettings_Notify_Sound_Weather;
		internal System.Windows.Forms.Label lblSettings_Notify_Sound_AlertType;
		internal System.Windows.Forms.NumericUpDown numSettings_Notify_Sound_Volcano_Frequency;
		internal System.Windows.Forms.NumericUpDown numSettings_Notify_Sound_Earthquake_Frequency;
		internal System.Windows.Forms.NumericUpDown numSettings_Notify_Sound_Weather_Frequency;
		internal System.Windows.Forms.PictureBox pbSettings_Notify_Sound_Test;
		internal System.Windows.Forms.CheckBox chkSettings_Notify_Sound_Volcano;
		internal System.Windows.Forms.CheckBox chkSettings_Notify_Sound_Earthquake;
		internal System.Windows.Forms.CheckBox chkSettings_Notify_Sound_Weather;
		internal System.Windows.Forms.Label lblSettings_Notify_Sound_Earthquake_File;
		internal System.Windows.Forms.Label lblSettings_Notify_Sound_PlayFrequency;
		internal System.Windows.Forms.Label lblSettings_Notify_Sound_Filename;
		internal System.Windows.Forms.Label lblSettings_Notify_Sound_Volcano_File;
		internal System.Windows.Forms.Label lblSettings_Notify_Sound_Weather_File;
		/// <summary>
		/// Declaring the Email, Mobile and SMTP panels alongside this one does not nest them.
		/// Parent and child relations exist only through Controls.Add or by assigning Parent.
		/// </summary>
		internal System.Windows.Forms.Panel pnlSettings_Notify_EmailMobile;
		internal System.Windows.Forms.Panel pnlSettings_Notify_Email;
		internal System.Windows.Forms.Label lblSettings_Notify_Email_LocationsUS_FireOther;
		/// <summary>
		/// A ComboBox with DropDownStyle DropDown accepts typed text that matches no item, so
		/// SelectedIndex can be -1 while Text is not empty. With DropDownList, only listed items
		/// can be chosen.
		/// </summary>
		internal System.Windows.Forms.ComboBox cboSettings_Notify_Email_LocationsUS_FireOther_Minimum;
		private System.Windows.Forms.CheckBox chkSettings_Notify_Email_LocationsUS_FireOther;
		internal System.Windows.Forms.Label lblSettings_Notify_Email_LocationsUS_Weather;
		private System.Windows.Forms.CheckBox chkSettings_Notify_Email_LocationsUS_Weather;
		internal System.Windows.Forms.Label lblSettings_Notify_Email_SendAlertTypes;
		internal System.Windows.Forms.Label lblSettings_Notify_Email_Info;
		internal System.Windows.Forms.Label lblSettings_Notify_Email_EmailAddress;
		/// <summary>
		/// Reading TextBox.Text never returns null. An empty box returns an empty string, so a
		/// blank address has to be checked for explicitly.
		/// </summary>
		internal System.Windows.Forms.TextBox txtSettings_Notify_Email_Address;
		internal System.Windows.Forms.Panel pnlSettings_Notify_SMTP;
		internal System.Windows.Forms.Label lblSettings_Notify_EmailMobile_SMTP_UserName;
		/// <summary>
		/// PasswordChar and UseSystemPasswordChar mask only what is drawn on screen. The Text
		/// property still returns the characters exactly as they were entered.
		/// </summary>
		internal System.Windows.Forms.TextBox txtSettings_Notify_EmailMobile_SMTP_Password;
		internal System.Windows.Forms.TextBox txtSettings_Notify_EmailMobile_SMTP_UserName;
		internal System.Windows.Forms.Label lblSettings_Notify_EmailMobile_SMTP_OutgoingMailServer;
		internal System.Windows.Forms.TextBox txtSettings_Notify_EmailMobile_SMTP_Server;
		internal System.Windows.Forms.Label lblSettings_Notify_SMTP;
		internal System.Windows.Forms.Label lblSettings_Notify_EmailMobile_Info;
		internal System.Windows.Forms.Label lblSettings_Notify_Email;
		internal System.Windows.Forms.CheckBox chkSettings_Notify_Email;
		internal System.Windows.Forms.CheckBox chkSettings_Notify_Mobile;
		internal System.Windows.Forms.Label lblSettings_Notify_Mobile;
		internal System.Windows.Forms.Panel pnlSettings_Notify_Mobile;
		internal System.Windows.Forms.Label lblSettings_Notify_Mobile_LocationsUS_Tornado;
		private System.Windows.Forms.CheckBox chkSettings_Notify_Mobile_LocationsUS_Tornado;
		internal System.Windows.Forms.Label lblSettings_Notify_Mobile_Global_Tsunami;
		internal System.Windows.Forms.Label lblSettings_Notify_Mobile_UnitedStates_Volcano;
		internal System.Windows.Forms.Label lblSettings_Notify_Mobile_LocationsUS_Earthquake;
		private System.Windows.Forms.CheckBox chkSettings_Notify_Mobile_Global_Tsunami;
		private System.Windows.Forms.CheckBox chkSettings_Notify_Mobile_UnitedStates_Volcano;
		/// <summary>
		/// The mobile alert types are Tornado, Tsunami, Volcano and two earthquake types. Only the
		/// two earthquake types have a NumericUpDown minimum; the others have a check box alone.
		/// </summary>
		private System.Windows.Forms.CheckBox chkSettings_Notify_Mobile_LocationsUS_Earthquake;
		internal System.Windows.Forms.Label lblSettings_Notify_Mobile_Info;
		internal System.Windows.Forms.Label lblSettings_Notify_Mobile_SendAlertTypes;
		internal System.Windows.Forms.Label lblSettings_Notify_Mobile_Address;
		/// <summary>
		/// When nothing is chosen, SelectedIndex is -1 and SelectedItem is null. Reading the
		/// carrier has to handle that case.
		/// </summary>
		internal System.Windows.Forms.ComboBox cboSettings_Notify_Mobile_Carrier;
		/// <summary>
		/// TextBox does no numeric filtering of its own. The number can hold any characters unless
		/// MaxLength or a key handler restricts them.
		/// </summary>
		internal System.Windows.Forms.TextBox txtSettings_Notify_Mobile_Number;
		internal System.Windows.Forms.Label lblSettings_Notify_Mobile_Carrier;
		internal System.Windows.Forms.Label lblSettings_Notify_Mobile_Number;
		internal System.Windows.Forms.Label lblSettings_Notify_Mobile_SupportMMS;
		private System.Windows.Forms.CheckBox chkSettings_Notify_Mobile_SupportMMS;
		internal System.Windows.Forms.Label lblSettings_Notify_Mobile_Global_Earthquake;
		private System.Windows.Forms.CheckBox chkSettings_Notify_Mobile_Global_Earthquake;
		/// <summary>
		/// The Global and Locations earthquake minimums are separate NumericUpDown controls, each
		/// with its own Minimum, Maximum and Increment. Nothing in these declarations keeps the two
		/// in step.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown numSettings_Notify_Mobile_Global_Earthquake_Minimum;
		internal System.Windows.Forms.NumericUpDown numSettings_Notify_Mobile_LocationsUS_Earthquake_Minimum;
		internal System.Windows.Forms.Panel pnlSettings_Locations_UnitedStates;
		internal System.Windows.Forms.LinkLabel linkSettings_Locations_UnitedStates_RemoveLocation;
		internal System.Windows.Forms.LinkLabel linkSettings_Locations_UnitedStates_AddLocation;
		internal System.Windows.Forms.LinkLabel linkSettings_Locations_UnitedStates_NewLocation;
		internal System.Windows.Forms.LinkLabel linkSettings_Locations_UnitedStates_RestoreDefaultLocationName;
		internal System.Windows.Forms.LinkLabel linkSettings_Locations_UnitedStates_Search;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_State_Value;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_State_Header;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_Locality_Value;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_Locality_Header;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_PlaceName_Value;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_PlaceName_Header;
		/// <summary>
		/// Among the United States location details, the location name is the only TextBox; every
		/// other _Value field is a Label, which the user cannot edit.
		/// </summary>
		private System.Windows.Forms.TextBox txtSettings_Locations_UnitedStates_LocationName_Value;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_Elevation_Value;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_Elevation_Header;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_LocationName_Header;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_WeatherZone_Value;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_WeatherZone_Header;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_TimeZone_Value;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_TimeZone_Header;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_SearchTips;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_Info;
		/// <summary>
		/// TextBox raises TextChanged on every keystroke and also on every Text assignment from
		/// code, clearing it included.
		/// </summary>
		private System.Windows.Forms.TextBox txtSettings_Locations_UnitedStates_Search;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_Longitude_Value;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_Longitude_Header;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_Latitude_Value;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_Latitude_Header;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_WeatherOfficeLocation_Value;
		internal System.Windows.Forms.Label lblSettings_Locations_UnitedStates_WeatherOfficeLocation_Header;
		internal System.Windows.Forms.Panel pnlSettings_Application;
		/// <summary>
		/// The Reports and AppStartup panels are private, while pnlSettings_Application itself is
		/// internal. Code outside frmMain can reach the outer panel by field name but not these
		/// two.
		/// </summary>
		private System.Windows.Forms.Panel pnlSettings_Application_Reports;
		internal System.Windows.Forms.Label lblSettings_Application_Reports;
		internal System.Windows.Forms.Label lblSettings_Application_Reports_MeasurementUnits;
		internal System.Windows.Forms.ComboBox cboSettings_Application_Reports_MeasurementUnits;
		internal System.Windows.Forms.Label lblSettings_Application_Reports_MeasurementUnits_Info;
		internal System.Windows.Forms.Label lblSettings_Application_Reports_Info;
		internal System.Windows.Forms.Label lblSettings_Application_FeatureEnabled_Locations_UnitedStates_Info;
		internal System.Windows.Forms.Label lblSettings_Application_FeatureEnabled_Locations_UnitedStates;
		internal System.Windows.Forms.CheckBox chkSettings_Application_FeatureEnabled_Locations_UnitedStates;
		private System.Windows.Forms.Panel pnlSettings_Application_AppStartup;
		internal System.Windows.Forms.Label lblSettings_Application_StartupModeTaskbar;
		internal System.Windows.Forms.Label lblSettings_Application_StartupModeFull;
		internal System.Windows.Forms.PictureBox pbSettings_Application_TaskbarExample;
		internal System.Windows.Forms.Label lblSettings_Application_StartupMode_TaskbarMode_Info;
		internal System.Windows.Forms.Label lblSettings_Application_StartupMode_FullMode_Info;
		/// <summary>
		/// Switching between the two startup-mode options raises CheckedChanged on both buttons,
		/// once for the one that clears and once for the one that becomes checked.
		/// </summary>
		internal System.Windows.Forms.RadioButton optSettings_Application_StartupModeFull;
		internal System.Windows.Forms.RadioButton optSettings_Application_StartupModeTaskbar;
		internal System.Windows.Forms.Label lblSettings_Application_General;
		internal System.Windows.Forms.Label lblSettings_Application_UpdateInterval2;
		internal System.Windows.Forms.Label lblSettings_Application_TriggerAutoUpdateAtStartup;
		internal System.Windows.Forms.Label lblSettings_Application_Startup;
		/// <summary>
		/// Increment sets only the step used by the arrows and arrow keys. Typed values are not
		/// forced onto that step, so any value within Minimum..Maximum can appear.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown numSettings_Application_UpdateInterval;
		internal System.Windows.Forms.Label lblSettings_Application_LaunchWhenWindowsStarts;
		internal System.Windows.Forms.CheckBox chkSettings_Application_CloseButtonMinimizesToTaskbarMode;
		internal System.Windows.Forms.Label lblSettings_Application_CloseButtonMinimizesToTaskbarMode;
		internal System.Windows.Forms.CheckBox chkSettings_Application_TriggerAutoUpdateAtStartup;
		internal System.Windows.Forms.Label lblSettings_Application_UpdateInterval1;
		internal System.Windows.Forms.CheckBox chkSettings_Application_LaunchWhenWindowsStarts;
		internal System.Windows.Forms.CheckBox chkSettings_Application_PreserveScreenPositions;
		internal System.Windows.Forms.Label lblSettings_Application_PreserveScreenPositions;
		internal System.Windows.Forms.Label lblSettings_Application_PreserveScreenPositions_Info;
		internal System.Windows.Forms.Label lblSettings_Application_UpdateFrequency;
		internal System.Windows.Forms.Label lblSettings_Application_Info;
		internal System.Windows.Forms.Label lblSettings_Application_AutoUpdate;
		internal System.Windows.Forms.Panel pnlSettings_Retrieve;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Info;
		private System.Windows.Forms.Panel pnlContent_Weather_AlertsMapLegend;
		/// <summary>
		/// The legend's colour and name labels come in numbered pairs from 1 to 19. Index-based
		/// code has no field 0 and nothing past 19.
		/// </summary>
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor19;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName19;
		/// <summary>
		/// The legend pairs are declared from 19 down to 1, and each colour label comes directly
		/// before its name label.
		/// </summary>
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor18;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName18;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor17;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName17;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor16;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName16;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor15;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName15;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor14;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName14;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor13;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName13;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor12;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName12;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor11;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName11;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor10;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName10;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor9;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName9;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor8;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName8;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor7;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName7;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor6;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName6;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor5;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName5;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor4;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName4;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor3;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName3;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor2;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName2;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertColor1;
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_AlertName1;
		/// <summary>
		/// NoAlerts is a separate label from the 19 numbered pairs and has no index in their range.
		/// </summary>
		internal System.Windows.Forms.Label lblContent_Weather_AlertsMap_NoAlerts;
		internal System.Windows.Forms.LinkLabel linkContent_Weather_RadarSatellite_ImageType_Toggle;
		private System.Windows.Forms.Panel pnlContent_Weather_ZoomLevel;
		/// <summary>
		/// The zoom links are separate from the trackbar. TrackBar raises Scroll only for moves the
		/// user makes, but ValueChanged for every change, including changes made from code through
		/// these links.
		/// </summary>
		internal System.Windows.Forms.LinkLabel linkContent_Location_Weather_ZoomLevel_Increase;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Weather_ZoomLevel_Decrease;
		internal System.Windows.Forms.Label lblContent_Weather_ZoomLevel_Title;
		/// <summary>
		/// TrackBar.Value is an int limited to Minimum..Maximum, and setting it outside that range
		/// throws ArgumentOutOfRangeException. A saved zoom level must be checked against both
		/// bounds before it is applied.
		/// </summary>
		internal System.Windows.Forms.TrackBar trackbarContent_Weather_ZoomLevel;
		internal System.Windows.Forms.Label lblContent_InformationLine2;
		internal System.Windows.Forms.Label lblContent_InformationLine1;
		/// <summary>
		/// This is declared as a GroupBox despite the pnl prefix, so GroupBox members apply to it,
		/// not Panel ones such as AutoScroll.
		/// </summary>
		private System.Windows.Forms.GroupBox pnlContent_Weather_LocalForecast;
		/// <summary>
		/// The local forecast has two RichTextBox controls, numbered 1 and 2, in the same way as
		/// rtbContent1 and rtbContent2. Text written to one does not reach the other.
		/// </summary>
		internal System.Windows.Forms.RichTextBox rtbContent_Weather_LocalForecast1;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_Summary_CurrentlyUnavailable;
		/// <summary>
		/// The Day, ForecastBite, Icon and HighLowTemp controls each run from 1 to 7. The same
		/// index across the four sets addresses one group of controls.
		/// </summary>
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_Day7;
		/// <summary>
		/// The forecast sets are declared out of order: ForecastBite6 down to 1, Day7 down to 1,
		/// Icon7 down to 1 and HighLowTemp7 down to 1, with ForecastBite7 declared last.
		/// </summary>
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_ForecastBite6;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_ForecastBite5;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_ForecastBite4;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_ForecastBite3;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_ForecastBite2;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_ForecastBite1;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_Day6;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_Day5;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_Day4;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_Day3;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_Day2;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_Day1;
		internal System.Windows.Forms.PictureBox pbContent_Weather_LocalForecast_Icon7;
		internal System.Windows.Forms.PictureBox pbContent_Weather_LocalForecast_Icon6;
		internal System.Windows.Forms.PictureBox pbContent_Weather_LocalForecast_Icon5;
		internal System.Windows.Forms.PictureBox pbContent_Weather_LocalForecast_Icon4;
		internal System.Windows.Forms.PictureBox pbContent_Weather_LocalForecast_Icon3;
		internal System.Windows.Forms.PictureBox pbContent_Weather_LocalForecast_Icon2;
		internal System.Windows.Forms.PictureBox pbContent_Weather_LocalForecast_Icon1;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_HighLowTemp7;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_HighLowTemp6;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_HighLowTemp5;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_HighLowTemp4;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_HighLowTemp3;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_HighLowTemp2;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_HighLowTemp1;
		internal System.Windows.Forms.Label lblContent_Weather_LocalForecast_ForecastBite7;
		/// <summary>
		/// This is declared as a GroupBox despite the pnl prefix, the same as the local forecast
		/// box.
		/// </summary>
		private System.Windows.Forms.GroupBox pnlContent_Weather_CurrentConditions;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_StationLocation;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_StationElevation;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_StationUpdated;
		/// <summary>
		/// CurrentlyUnavailable is a separate Label from the value labels. Showing it changes
		/// nothing on the value labels by itself.
		/// </summary>
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_CurrentlyUnavailable;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_WindChill;
		/// <summary>
		/// Most current-condition readings come as a value label with a matching _Header label,
		/// declared in mixed order. Temperature, Conditions, StationElevation, StationUpdated and
		/// StationStatus have no header.
		/// </summary>
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_WindChill_Header;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_DewPoint;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_Humidity;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_SnowDepth;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_SnowDepth_Header;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_HeatIndex;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_Rainfall;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_Pressure;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_Pressure_Header;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_HeatIndex_Header;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_Rainfall_Header;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_DewPoint_Header;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_Humidity_Header;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_Wind_Header;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_Wind;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_Conditions;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_Temperature;
		internal System.Windows.Forms.PictureBox pbContent_Weather_CurrentConditions_Icon;
		internal System.Windows.Forms.LinkLabel linkContent_AdditionalInfo;
		internal VbPowerPack.BlendPanel bpMain_HoverWindow_MostSignificantAlert;
		internal VbPowerPack.BlendPanel bpContent_DownloadingIcon;
		internal System.Windows.Forms.PictureBox pbMain_HoverWindow_MostSignificantAlert_Image;
		private System.Windows.Forms.Label lblMain_HoverWindow_MostSignificantAlert_Name;
		/// <summary>
		/// This is the second tree view. A TreeNode can belong to only one TreeView at a time, and
		/// adding a node that is already in a tree throws ArgumentException.
		/// </summary>
		private System.Windows.Forms.TreeView tvMain_Screens;
		internal System.Windows.Forms.LinkLabel linkAbout_Website;
		internal System.Windows.Forms.LinkLabel linkSettings_Notify_Email_Test;
		internal System.Windows.Forms.LinkLabel linkSettings_Notify_Mobile_Test;
		internal System.Windows.Forms.Label lblSettings_Notify_EmailMobile_SMTP_Info;
		internal System.Windows.Forms.RichTextBox rtbContent2;
		internal System.Windows.Forms.RichTextBox rtbContent_Weather_LocalForecast2;
		private System.Windows.Forms.GroupBox gbContent_UnitedStates_Fire_Details;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Fire_Detail_Map;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Fire_Detail_Report;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Fire_Option_FireActivityOverview;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks;
		/// <summary>
		/// EnableDisableAll is the only retrieve link without a matching panel. Global,
		/// UnitedStates, Locations_UnitedStates and Locations_Global each have a
		/// pnlSettings_Retrieve_ panel with the same suffix.
		/// </summary>
		internal System.Windows.Forms.LinkLabel linkSettings_Retrieve_EnableDisableAll;
		internal System.Windows.Forms.LinkLabel linkSettings_Retrieve_Locations_UnitedStates;
		internal System.Windows.Forms.LinkLabel linkSettings_Retrieve_UnitedStates;
		internal System.Windows.Forms.LinkLabel linkSettings_Retrieve_Global;
		private System.Windows.Forms.Panel pnlSettings_Retrieve_Locations_UnitedStates;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions_Info;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_FireOther;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_FireOther_Info;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Locations_UnitedStates_FireOther;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_Earthquake_Info;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_Earthquake_Distance1;
		/// <summary>
		/// The distance and magnitude boxes for United States locations are separate from the
		/// Global location ones declared further down, so each group keeps its own limits.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown numSettings_Retrieve_Locations_UnitedStates_Earthquake_Distance;
		/// <summary>
		/// Value is read as a decimal. A cast to int truncates, so 4.9 becomes 4, while
		/// Convert.ToInt32 rounds half to even, so 4.5 becomes 4 and 5.5 becomes 6.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown numSettings_Retrieve_Locations_UnitedStates_Earthquake_Magnitude;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_Earthquake_Magnitude;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_Earthquake;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Locations_UnitedStates_Earthquake;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook_Info;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion_Info;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast_Info;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_Weather_Alerts_Info;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Locations_UnitedStates_Weather_Alerts;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook;
		internal System.Windows.Forms.PictureBox pbSettings_Retrieve_Locations_UnitedStates_Weather_Images;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Locations_UnitedStates_Weather_Images;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_Weather_Images;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_Weather_Images_Info;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_Weather_Alerts;
		private System.Windows.Forms.Panel pnlSettings_Retrieve_UnitedStates;
		/// <summary>
		/// The United States retrieve section has four check boxes: Landslide, Fire and
		/// SevereWeather here, and Volcano declared much further down.
		/// </summary>
		internal System.Windows.Forms.Label lblSettings_Retrieve_UnitedStates_Landslide;
		internal System.Windows.Forms.Label lblSettings_Retrieve_UnitedStates_Landslide_Info;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_UnitedStates_Landslide;
		internal System.Windows.Forms.Label lblSettings_Retrieve_UnitedStates_Fire;
		internal System.Windows.Forms.Label lblSettings_Retrieve_UnitedStates_Fire_Info;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_UnitedStates_Fire;
		internal System.Windows.Forms.Label lblSettings_Retrieve_UnitedStates_SevereWeather;
		internal System.Windows.Forms.Label lblSettings_Retrieve_UnitedStates_SevereWeather_Info;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_UnitedStates_SevereWeather;
		private System.Windows.Forms.Panel pnlSettings_Retrieve_Global;
		internal System.Windows.Forms.NumericUpDown numSettings_Retrieve_Global_Earthquake_Magnitude;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Global_Earthquake_Magnitude;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Global_Tropical;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Global_Tropical;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Global_Volcano;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Global_Volcano;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Global_Tsunami;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Global_Tsunami;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Global_Earthquake;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Global_Earthquake;
		/// <summary>
		/// Although it is declared after the Global retrieve fields, this label belongs by name to
		/// the United States location earthquake distance row.
		/// </summary>
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_Earthquake_Distance2;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_FireOther_Distance1;
		internal System.Windows.Forms.NumericUpDown numSettings_Retrieve_Locations_UnitedStates_FireOther_Distance;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_FireOther_Distance2;
		/// <summary>
		/// IncidentReportAge follows the same naming pattern as the distance rows: a label ending
		/// in 1, a NumericUpDown, then a label ending in 2.
		/// </summary>
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_FireOther_IncidentReportAge1;
		internal System.Windows.Forms.NumericUpDown numSettings_Retrieve_Locations_UnitedStates_FireOther_IncidentReportAge;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_UnitedStates_FireOther_IncidentReportAge2;
		/// <summary>
		/// These three validation labels are plain Labels. Nothing in a Label connects it to the
		/// TextBox or ComboBox it is named for.
		/// </summary>
		internal System.Windows.Forms.Label lblSettings_Notify_Email_Address_Validation;
		internal System.Windows.Forms.Label lblSettings_Notify_Mobile_Carrier_Validation;
		internal System.Windows.Forms.Label lblSettings_Notify_Mobile_Number_Validation;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Fire_Option_ActiveFireMaps;
		private System.Windows.Forms.GroupBox gbContent_UnitedStates_Fire_Details_ActiveFireMaps;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography;
		private System.Windows.Forms.PictureBox pbAbout_GeoMAC;
		private System.Windows.Forms.PictureBox pbAbout_InciWeb;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GeoMAC;
		internal System.Windows.Forms.Label lblSettings_Retrieve_UnitedStates_Volcano;
		internal System.Windows.Forms.Label lblSettings_Retrieve_UnitedStates_Volcano_Info;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_UnitedStates_Volcano;
		/// <summary>
		/// pbContent_Secondary is declared far from the primary picture box and both SavedImage
		/// boxes. Declaration position affects neither layout nor z-order, which follows each
		/// control's index in its parent's Controls collection.
		/// </summary>
		internal System.Windows.Forms.PictureBox pbContent_Secondary;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Online_WeatherUnderground;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_SevereWeather_Detail_MapLegend;
		private System.Windows.Forms.Label lblMain_LocationGroup;
		/// <summary>
		/// Setting Checked on one of these two options from code raises CheckedChanged on it, and
		/// also on the other option if AutoCheck clears it. A handler can therefore run twice per
		/// switch and should test the sender's Checked value.
		/// </summary>
		private System.Windows.Forms.RadioButton optMain_LocationGroup_Global;
		private System.Windows.Forms.RadioButton optMain_LocationGroup_UnitedStates;
		internal System.Windows.Forms.LinkLabel linkSettings_Locations_Global;
		internal System.Windows.Forms.Panel pnlSettings_Locations_Global;
		internal System.Windows.Forms.LinkLabel linkSettings_Locations_Global_RemoveLocation;
		internal System.Windows.Forms.LinkLabel linkSettings_Locations_Global_AddLocation;
		internal System.Windows.Forms.LinkLabel linkSettings_Locations_Global_NewLocation;
		internal System.Windows.Forms.LinkLabel linkSettings_Locations_Global_RestoreDefaultLocationName;
		internal System.Windows.Forms.LinkLabel linkSettings_Locations_Global_Search;
		/// <summary>
		/// The Global location details have a country name and a location ID, where the United
		/// States details have state, locality, weather zone and weather office. The two panels do
		/// not match field for field.
		/// </summary>
		internal System.Windows.Forms.Label lblSettings_Locations_Global_CountryName_Value;
		internal System.Windows.Forms.Label lblSettings_Locations_Global_CountryName_Header;
		internal System.Windows.Forms.Label lblSettings_Locations_Global_PlaceName_Value;
		internal System.Windows.Forms.Label lblSettings_Locations_Global_PlaceName_Header;
		private System.Windows.Forms.TextBox txtSettings_Locations_Global_LocationName_Value;
		internal System.Windows.Forms.Label lblSettings_Locations_Global_Elevation_Value;
		internal System.Windows.Forms.Label lblSettings_Locations_Global_Elevation_Header;
		/// <summary>
		/// This is a Label despite the txt prefix. The editable location name is
		/// txtSettings_Locations_Global_LocationName_Value.
		/// </summary>
		internal System.Windows.Forms.Label txtSettings_Locations_Global_LocationName_Header;
		internal System.Windows.Forms.Label lblSettings_Locations_Global_TimeZone_Value;
		internal System.Windows.Forms.Label lblSettings_Locations_Global_TimeZone_Header;
		internal System.Windows.Forms.Label lblSettings_Locations_Global_Info;
		private System.Windows.Forms.TextBox txtSettings_Locations_Global_Search;
		internal System.Windows.Forms.Label lblSettings_Locations_Global_Longitude_Value;
		internal System.Windows.Forms.Label lblSettings_Locations_Global_Longitude_Header;
		internal System.Windows.Forms.Label lblSettings_Locations_Global_Latitude_Value;
		internal System.Windows.Forms.Label lblSettings_Locations_Global_Latitude_Header;
		internal System.Windows.Forms.LinkLabel linkSettings_Retrieve_Locations_Global;
		/// <summary>
		/// Unlike the United States location retrieve panel, this one has no alerts, forecast
		/// discussion, hazardous outlook or fire controls. It holds only current conditions, local
		/// forecast, images and earthquake.
		/// </summary>
		private System.Windows.Forms.Panel pnlSettings_Retrieve_Locations_Global;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_Global_Earthquake_Distance2;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_Global_Weather_CurrentConditions_Info;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_Global_Weather_CurrentConditions;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Locations_Global_Weather_CurrentConditions;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_Global_Earthquake_Info;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_Global_Earthquake_Distance1;
		internal System.Windows.Forms.NumericUpDown numSettings_Retrieve_Locations_Global_Earthquake_Distance;
		internal System.Windows.Forms.NumericUpDown numSettings_Retrieve_Locations_Global_Earthquake_Magnitude;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_Global_Earthquake_Magnitude;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_Global_Earthquake;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Locations_Global_Earthquake;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_Global_Weather_LocalForecast_Info;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_Global_Weather_Images_Info;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Locations_Global_Weather_Images;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Locations_Global_Weather_LocalForecast;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_Global_Weather_Images;
		internal System.Windows.Forms.Label lblSettings_Locations_Global_SearchTips;
		internal System.Windows.Forms.Label lblSettings_Locations_Global_LocationID_Value;
		internal System.Windows.Forms.Label lblSettings_Locations_Global_LocationID_Header;
		internal System.Windows.Forms.LinkLabel linkContent_Locations_GoogleEarth;
		private System.Windows.Forms.PictureBox pbAbout_GoogleEarth;
		/// <summary>
		/// There are nine retrieve legend links. The UnitedStates Landslide, SevereWeather and Fire
		/// retrieve settings have none.
		/// </summary>
		internal System.Windows.Forms.LinkLabel linkSettings_Retrieve_Locations_Global_Earthquake_Legend;
		internal System.Windows.Forms.LinkLabel linkSettings_Retrieve_Global_Earthquake_Legend;
		internal System.Windows.Forms.LinkLabel linkSettings_Retrieve_Locations_UnitedStates_Earthquake_Legend;
		internal System.Windows.Forms.LinkLabel linkSettings_Retrieve_Global_Volcano_Legend;
		internal System.Windows.Forms.LinkLabel linkSettings_Retrieve_Global_Tsunami_Legend;
		internal System.Windows.Forms.LinkLabel linkSettings_Retrieve_Global_Tropical_Legend;
		internal System.Windows.Forms.LinkLabel linkSettings_Retrieve_UnitedStates_Volcano_Legend;
		internal System.Windows.Forms.LinkLabel linkSettings_Retrieve_Locations_UnitedStates_FireOther_Legend;
		internal System.Windows.Forms.LinkLabel linkSettings_Retrieve_Locations_UnitedStates_Weather_Legend;
		private System.Windows.Forms.Label lblContent_Location_Earthquake_Option_Past24Hours;
		private System.Windows.Forms.Label lblContent_Global_Earthquake_Option_PastWeek;
		private System.Windows.Forms.Label lblContent_Global_Earthquake_Option_Past24Hours;
		private System.Windows.Forms.Panel pnlContent_News;
		private System.Windows.Forms.Button btnContent_News_Keywords_Clear;
		/// <summary>
		/// WebBrowser hosts the Internet Explorer engine and has to live on an STA thread. Navigate
		/// returns before the page loads, and DocumentCompleted can fire more than once for a page
		/// that contains frames.
		/// </summary>
		private System.Windows.Forms.WebBrowser wbContent_News;
		internal System.Windows.Forms.LinkLabel linkContent_News_Type_Science;
		private System.Windows.Forms.TextBox txtContent_News_Keywords;
		internal System.Windows.Forms.LinkLabel linkContent_News_Type_Current;
		private System.Windows.Forms.Label lblContent_News_Keywords;
		/// <summary>
		/// There are twelve detail News links, one for each Location, Global and UnitedStates
		/// detail group that has one, and each is a separate LinkLabel.
		/// </summary>
		internal System.Windows.Forms.LinkLabel linkContent_Location_Earthquake_Detail_News;
		internal System.Windows.Forms.LinkLabel linkContent_Location_FireOther_Detail_News;
		internal System.Windows.Forms.LinkLabel linkContent_Location_FireOther_Detail_GoogleEarth;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Weather_Detail_News;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Earthquake_Detail_News;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tsunami_Detail_News;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Volcano_Detail_News;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Detail_News;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_News;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_SevereWeather_Detail_News;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Volcano_Detail_News;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Fire_Detail_News;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Landslide_Detail_News;
		/// <summary>
		/// Only the Location earthquake options sort by distance. The Global earthquake options
		/// offer date-time and magnitude only.
		/// </summary>
		internal System.Windows.Forms.LinkLabel linkContent_Location_Earthquake_Option_PastWeek_SortBy_Distance;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Earthquake_Option_PastWeek_SortBy_DateTime;
		internal System.Windows.Forms.LinkLabel linkContent_Location_Earthquake_Option_PastWeek_SortBy_Magnitude;
		private System.Windows.Forms.Label lblContent_Location_Earthquake_Option_PastWeek;
		internal System.Windows.Forms.Label lblSettings_Notify_EmailMobile_SMTP_Password;
		internal System.Windows.Forms.Label lblSettings_Notify_EmailMobile_SMTP_EnableSSL;
		private System.Windows.Forms.CheckBox chkSettings_Notify_EmailMobile_SMTP_EnableSSL;
		internal System.Windows.Forms.Label lblSettings_Notify_EmailMobile_SMTP_Port;
		/// <summary>
		/// The port is free text, not a NumericUpDown. Parsing fails on empty or non-digit input,
		/// and a valid TCP port lies between 1 and 65535.
		/// </summary>
		internal System.Windows.Forms.TextBox txtSettings_Notify_EmailMobile_SMTP_Port;
		private System.Windows.Forms.PictureBox pbDonate_PayPal;
		internal System.Windows.Forms.LinkLabel linkDonate_Website;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite;
		/// <summary>
		/// This and the other Invest Name fields are Labels despite the link prefix. They have no
		/// LinkClicked event, unlike the LinkLabel fields around them.
		/// </summary>
		private System.Windows.Forms.Label linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Name;
		private System.Windows.Forms.Label linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Name;
		/// <summary>
		/// Each of the four Invest slots has one Name label plus a Models link and a Satellite
		/// link, twelve controls in all, declared in mixed order.
		/// </summary>
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite;
		private System.Windows.Forms.Label linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Name;
		private System.Windows.Forms.Label linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Name;
		private System.Windows.Forms.Label lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Invest;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion;
		private System.Windows.Forms.Label lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Reports;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite;
		private System.Windows.Forms.Label lblContent_Global_Tropical_WeatherOutlook_Detail_Header_Imagery;
		internal VbPowerPack.BlendPanel bpMain_HoverWindow_Status_LastUpdate_InternetConnection;
		internal System.Windows.Forms.Label lblSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary;
		internal System.Windows.Forms.ComboBox cboSettings_Notify_Visual_DisplayInformationWindow_PrimaryLocationSummary;
		internal System.Windows.Forms.Label lblMain_HoverWindow_MostSignificantAlert_Label;
		internal System.Windows.Forms.Label lblMain_HoverWindow_MostSignificantAlert_Location;
		internal System.Windows.Forms.Label lblSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay;
		/// <summary>
		/// Like every NumericUpDown Value, this count is a decimal. It can be zero only if Minimum
		/// is zero.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown numSettings_Notify_Visual_DisplayNotifcationWindow_MaximumAlertsToDisplay;
		/// <summary>
		/// Like the other NumericUpDown settings, this value is a decimal and has to be converted
		/// before it is used as a count or a duration.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown numSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay;
		internal System.Windows.Forms.Label lblSettings_Notify_Visual_DisplayNotifcationWindow_HowLongToDisplay;
		/// <summary>
		/// There are six tropical region check boxes, with the same region names as the six option
		/// links in the tropical outlook options group.
		/// </summary>
		internal System.Windows.Forms.Label lblSettings_Retrieve_Global_Tropical_NorthAtlantic;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Global_Tropical_NorthAtlantic;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Global_Tropical_CentralPacific;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Global_Tropical_EasternPacific;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Global_Tropical_WesternPacific;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Global_Tropical_SouthPacific;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Global_Tropical_EasternPacific;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Global_Tropical_IndianOcean;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Global_Tropical_WesternPacific;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Global_Tropical_SouthPacific;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Global_Tropical_IndianOcean;
		internal System.Windows.Forms.CheckBox chkSettings_Retrieve_Global_Tropical_CentralPacific;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Global_Tropical_Regions;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Global_Tropical_Regions_Info;
		/// <summary>
		/// A RichTextBox with ReadOnly set to true still allows selecting and copying text; only
		/// editing is blocked.
		/// </summary>
		private System.Windows.Forms.RichTextBox rtbMain_HoverWindow_Status_LastUpdate_InternetConnection;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Global_Tropical_Info;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Global_Volcano_Info;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Global_Tsunami_Info;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Global_Earthquake_Info;
		internal System.Windows.Forms.Label lblDonate_Blurb;
		internal System.Windows.Forms.Label lblSettings_Retrieve_Locations_Global_Weather_LocalForecast;
		/// <summary>
		/// These retrieve picture boxes are private, unlike
		/// pbSettings_Retrieve_Locations_UnitedStates_Weather_Images, which is internal and so
		/// reachable from elsewhere in the assembly.
		/// </summary>
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_Locations_Global_Weather_CurrentConditions;
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_Locations_Global_Weather_LocalForecast;
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_Locations_Global_Weather_Images;
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_Locations_Global_Earthquake;
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_Locations_UnitedStates_Weather_Alerts;
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast;
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_Locations_UnitedStates_FireOther;
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_Locations_UnitedStates_Earthquake;
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_Locations_UnitedStates_Weather_AreaForecastDiscussion;
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_Locations_UnitedStates_Weather_CurrentConditions;
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_Locations_UnitedStates_Weather_HazardousWeatherOutlook;
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_Global_Earthquake;
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_Global_Tsunami;
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_Global_Volcano;
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_Global_Tropical;
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_UnitedStates_Volcano;
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_UnitedStates_Fire;
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_UnitedStates_Landslide;
		private System.Windows.Forms.PictureBox pbSettings_Retrieve_UnitedStates_SevereWeather;
		/// <summary>
		/// The primary picture box and both SavedImage boxes are internal, so any class in the
		/// assembly can assign their Image. Sharing one Image between them ties the lifetimes of
		/// their displays together.
		/// </summary>
		internal System.Windows.Forms.PictureBox pbContent_Primary;
		internal System.Windows.Forms.PictureBox pbContent_Primary_SavedImage;
		internal System.Windows.Forms.PictureBox pbContent_Secondary_SavedImage;
		internal System.Windows.Forms.PictureBox pbMain_Donate;
		internal System.Windows.Forms.Label lblSettings_Application_ShowSplashScreenAtStartup;
		internal System.Windows.Forms.CheckBox chkSettings_Application_ShowSplashScreenAtStartup;
		/// <summary>
		/// The activity buttons are declared out of order, but their numbers run from 1 to 25 with
		/// no gaps. Code that finds them by index can rely on exactly that range.
		/// </summary>
		private System.Windows.Forms.Button btnContent_Activity1;
		/// <summary>
		/// The buttons are declared in this order: 1, then 7 down to 2, 10 down to 8, then 12, 14,
		/// 13, 11, 15, 17, 20, 19, 18, 16, 22, 25, 24, 23, 21.
		/// </summary>
		private System.Windows.Forms.Button btnContent_Activity7;
		private System.Windows.Forms.Button btnContent_Activity6;
		private System.Windows.Forms.Button btnContent_Activity5;
		private System.Windows.Forms.Button btnContent_Activity4;
		private System.Windows.Forms.Button btnContent_Activity3;
		private System.Windows.Forms.Button btnContent_Activity2;
		private System.Windows.Forms.Button btnContent_Activity10;
		private System.Windows.Forms.Button btnContent_Activity9;
		private System.Windows.Forms.Button btnContent_Activity8;
		private System.Windows.Forms.Button btnContent_Activity12;
		private System.Windows.Forms.Button btnContent_Activity14;
		private System.Windows.Forms.Button btnContent_Activity13;
		private System.Windows.Forms.Button btnContent_Activity11;
		/// <summary>
		/// NoActivity is a Label placed among the activity buttons, outside their 1 to 25 range.
		/// </summary>
		private System.Windows.Forms.Label lblContent_NoActivity;
		private System.Windows.Forms.Button btnContent_Activity15;
		/// <summary>
		/// gbContent_Activity is a GroupBox, so the activity buttons appear inside it only once
		/// they are added to its Controls. Being a GroupBox, it cannot scroll to buttons that lie
		/// beyond its bounds.
		/// </summary>
		private System.Windows.Forms.GroupBox gbContent_Activity;
		internal System.Windows.Forms.LinkLabel linkContent_ListAll;
		private System.Windows.Forms.Button btnContent_Activity17;
		private System.Windows.Forms.Button btnContent_Activity20;
		private System.Windows.Forms.Button btnContent_Activity19;
		private System.Windows.Forms.Button btnContent_Activity18;
		private System.Windows.Forms.Button btnContent_Activity16;
		private System.Windows.Forms.Button btnContent_Activity22;
		private System.Windows.Forms.Button btnContent_Activity25;
		private System.Windows.Forms.Button btnContent_Activity24;
		private System.Windows.Forms.Button btnContent_Activity23;
		private System.Windows.Forms.Button btnContent_Activity21;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Image_StormHistory;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Image_Winds;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Image_Alerts;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS;
		/// <summary>
		/// This header is a plain Label, not a LinkLabel, so it raises no LinkClicked, unlike the
		/// three regional links around it.
		/// </summary>
		private System.Windows.Forms.Label lblContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii;
		internal System.Windows.Forms.LinkLabel linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth;
		private System.Windows.Forms.Label lblContent_Global_Tropical_Cyclone_Detail_Divider;
		internal System.Windows.Forms.LinkLabel linkContent_Global_Tropical_Cyclone_Detail_Online_GoogleEarth;
		private System.Windows.Forms.PictureBox pbAbout_NRL_Monterey;
		/// <summary>
		/// The email alert types use different minimum controls. Both earthquake minimums are
		/// NumericUpDowns, while tsunami, tropical cyclone, severe weather, United States volcano,
		/// location weather and fire minimums are ComboBoxes. Global volcano and landslide have
		/// only a check box.
		/// </summary>
		internal System.Windows.Forms.Label lblSettings_Notify_Email_Locations_Earthquake;
		private System.Windows.Forms.CheckBox chkSettings_Notify_Email_Locations_Earthquake;
		internal System.Windows.Forms.Label lblSettings_Notify_Email_SendAlertTypes_Locations;
		internal System.Windows.Forms.Label lblSettings_Notify_Email_SendAlertTypes_UnitedStates;
		internal System.Windows.Forms.Label lblSettings_Notify_Email_SendAlertTypes_Global;
		internal System.Windows.Forms.NumericUpDown numSettings_Notify_Email_Locations_Earthquake_Minimum;
		internal System.Windows.Forms.ComboBox cboSettings_Notify_Email_Global_Tsunami_Minimum;
		internal System.Windows.Forms.Label lblSettings_Notify_Email_Global_Tsunami;
		private System.Windows.Forms.CheckBox chkSettings_Notify_Email_Global_Tsunami;
		internal System.Windows.Forms.Label lblSettings_Notify_Email_UnitedStates_SevereWeather;
		internal System.Windows.Forms.ComboBox cboSettings_Notify_Email_UnitedStates_SevereWeather_Minimum;
		private System.Windows.Forms.CheckBox chkSettings_Notify_Email_UnitedStates_SevereWeather;
		internal System.Windows.Forms.Label lblSettings_Notify_Email_Global_Volcano;
		private System.Windows.Forms.CheckBox chkSettings_Notify_Email_Global_Volcano;
		internal System.Windows.Forms.NumericUpDown numSettings_Notify_Email_Global_Earthquake_Minimum;
		internal System.Windows.Forms.Label lblSettings_Notify_Email_Global_Earthquake;
		private System.Windows.Forms.CheckBox chkSettings_Notify_Email_Global_Earthquake;
		internal System.Windows.Forms.Label lblSettings_Notify_Email_Global_TropicalCyclone;
		private System.Windows.Forms.CheckBox chkSettings_Notify_Email_Global_TropicalCyclone;
		internal System.Windows.Forms.ComboBox cboSettings_Notify_Email_Global_TropicalCyclone_Minimum;
		internal System.Windows.Forms.Label lblSettings_Notify_Email_UnitedStates_Volcano;
		private System.Windows.Forms.CheckBox chkSettings_Notify_Email_UnitedStates_Volcano;
		internal System.Windows.Forms.Label lblSettings_Notify_Email_UnitedStates_Landslide;
		private System.Windows.Forms.CheckBox chkSettings_Notify_Email_UnitedStates_Landslide;
		internal System.Windows.Forms.Label lblSettings_Notify_Mobile_SendAlertTypes_Global;
		internal System.Windows.Forms.Label lblSettings_Notify_Mobile_SendAlertTypes_UnitedStates;
		internal System.Windows.Forms.Label lblSettings_Notify_Mobile_SendAlertTypes_LocationsUS;
		internal System.Windows.Forms.ComboBox cboSettings_Notify_Email_UnitedStates_Volcano_Minimum;
		internal System.Windows.Forms.ComboBox cboSettings_Notify_Email_LocationsUS_Weather_Minimum;
		private System.Windows.Forms.Panel pnlContent_ImageOfTheDay_Top;
		private System.Windows.Forms.Panel pnlContent_ImageOfTheDay_Bottom;
		internal System.Windows.Forms.Label lblContent_ImageOfTheDay_Description;
		internal System.Windows.Forms.Label lblContent_ImageOfTheDay_Title;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_Pollen;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_UVIndex;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_Pollen_Header;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_UVIndex_Header;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_PM25;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_Ozone;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_PM25_Header;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_Ozone_Header;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_Visibility;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_Visibility_Header;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_StationLocation_Header;
		/// <summary>
		/// These two source options follow the same CheckedChanged rule as the other radio buttons:
		/// a change from code raises the event on each option whose state changes.
		/// </summary>
		private System.Windows.Forms.RadioButton optSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source_NWS;
		private System.Windows.Forms.RadioButton optSettings_Retrieve_Locations_UnitedStates_Weather_LocalForecast_Source_WFY;
		internal System.Windows.Forms.Label lblContent_Weather_CurrentConditions_StationStatus;
	}
}
