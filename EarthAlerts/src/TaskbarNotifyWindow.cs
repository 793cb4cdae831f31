using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Timers;
namespace EarthAlerts
{
    /// <summary>
    /// Tray popup with one shared instance. All state is static, so StartIt must run before any
    /// other member does anything. Timers drive its state cycle: Hidden, Appearing, Showing,
    /// Disappearing, then Hidden again.
    /// </summary>
    public class TaskbarNotifyWindow : Form
    {
        #region Class Level Declarations
        //
        // single shared popper instance
        //
        protected static TaskbarNotifyWindow m_oTaskbarNotifyWindow = null;
        //
        // Task list notificator states.
        //
        protected enum NotifyPopperStates
        {
            /// <summary>
            /// Hidden is the starting state and the one HideStuff returns to. Only ShowStuff leaves
            /// it.
            /// </summary>
            Hidden,
            Appearing,
            Showing,
            Disappearing
        }
        //
        // each form gets static m_iNotifyPopperState
        //
        protected static NotifyPopperStates m_iNotifyPopperState = NotifyPopperStates.Hidden;
        //
        protected static bool m_bIsFull = false;
        protected static bool m_bIsActive = false;
        /// <summary>
        /// Set when the update notice or an activity link is clicked. It stops HideStuff from
        /// flushing memory.
        /// </summary>
        protected static bool m_bSelectionClicked = false;
        protected static bool m_bUpdateAvailable = false;
        protected static int m_iTotalCount = 0;
        /// <summary>
        /// -1 means no activity has been chosen since the last InitializeIt.
        /// </summary>
        protected static int m_iActivityIndexSelected = -1;
        protected static int m_iActivityPositionSelected = -1;
        protected static int m_iActivityIndex1 = -1;
        protected static int m_iActivityIndex2 = -1;
        protected static int m_iActivityIndex3 = -1;
        protected static int m_iActivityIndex4 = -1;
        /// <summary>
        /// Total times in milliseconds until ShowStuff turns the show and hide times into per-tick
        /// intervals. InitializeIt sets the keep time to 20000, not this 25000.
        /// </summary>
        protected static int m_iTimeToShowIt = 400;
        protected static int m_iTimeToKeepIt = 25000;
        protected static int m_iTimeToHideItIt = 500;
        /// <summary>
        /// Drives the slide and show cycle. Its interval changes with each state.
        /// </summary>
        protected static System.Timers.Timer m_oTimer_Main;
        protected static bool m_bIsMouseOverPopup = false;
        protected static bool m_bIsMouseOverCloseButton = false;
        protected static bool m_bIsMouseDown = false;
        protected static bool m_bKeepVisibleOnMouseOver = true;
        protected static bool m_bReShowOnMouseOver = true;
        /// <summary>
        /// Counts 100 ms ticks after the mouse leaves or the popup appears. Fading begins after 60
        /// ticks.
        /// </summary>
        protected static System.Timers.Timer m_oTimer_Fader;
        protected static int m_iTimer_Fader_ElapsedCount = 0;
        //
        // each form gets static m_bitmapBackground
        // Height of popper is height of bitmap
        // Height times m_iIncrementShowIt / m_iTimeToShowIt determines popper "scroll" speed.
        // scale amounts for slower machines
        //
        protected static Bitmap m_bitmapBackground = null;
        protected static Bitmap m_bitmapCloseButton = null;
        protected static Point m_locationCloseButton;
        protected static Size m_sizeCloseButton;
        /// <summary>
        /// Pixels added per slide tick. Recomputed on each ShowStuff.
        /// </summary>
        protected static int m_iIncrementShowIt;
        protected static int m_iIncrementHideItIt;
        // form Color declarations
        protected static Color m_oColor_Title = Color.DarkBlue;
        protected static Color m_oColor_Version = Color.Green;
        protected static Color m_oColor_Normal_UpdateAvailableLink = Color.Yellow;
        protected static Color m_oColor_Hover_UpdateAvailableLink = Color.Yellow;
        protected static Color m_oColor_Normal_ReferenceNameLink1 = Color.Firebrick;
        protected static Color m_oColor_Hover_ReferenceNameLink1 = Color.Firebrick;
        protected static Color m_oColor_Normal_AlertNames1 = Color.Black;
        protected static Color m_oColor_Normal_ReferenceNameLink2 = Color.Firebrick;
        protected static Color m_oColor_Hover_ReferenceNameLink2 = Color.Firebrick;
        protected static Color m_oColor_Normal_AlertNames2 = Color.Black;
        protected static Color m_oColor_Normal_ReferenceNameLink3 = Color.Firebrick;
        protected static Color m_oColor_Hover_ReferenceNameLink3 = Color.Firebrick;
        protected static Color m_oColor_Normal_AlertNames3 = Color.Black;
        protected static Color m_oColor_Normal_ReferenceNameLink4 = Color.Firebrick;
        protected static Color m_oColor_Hover_ReferenceNameLink4 = Color.Firebrick;
        protected static Color m_oColor_Normal_AlertNames4 = Color.Black;

        // form string declarations
        protected static string m_sTitle = "";
        protected static string m_sVersion = "";
        protected static string m_sUpdateAvailableLink = "";
        protected static string m_sLocationName1 = "";
        protected static string m_sLocationName2 = "";
        protected static string m_sLocationName3 = "";
        protected static string m_sLocationName4 = "";
        protected static bool m_bIsUnitedStatesLocation1 = false;
        protected static bool m_bIsUnitedStatesLocation2 = false;
        protected static bool m_bIsUnitedStatesLocation3 = false;
        protected static bool m_bIsUnitedStatesLocation4 = false;
        protected static string m_sAlertName1 = "";
        protected static string m_sAlertName2 = "";
        protected static string m_sAlertName3 = "";
        protected static string m_sAlertName4 = "";

        // form font declarations
        protected static Font m_oFont_Title = new Font("Verdana", 14, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// All fonts are sized in pixels, so text keeps the same size as the fixed-pixel layout
        /// rectangles at any display scaling.
        /// </summary>
        protected static Font m_oFont_Version = new Font("Verdana", 10.5f, FontStyle.Regular, GraphicsUnit.Pixel);
        protected static Font m_oFont_Normal_UpdateAvailableLink = new Font("Verdana", 11, FontStyle.Regular, GraphicsUnit.Pixel);
        protected static Font m_oFont_Hover_UpdateAvailableLink = new Font("Verdana", 11, FontStyle.Bold, GraphicsUnit.Pixel);
        protected static Font m_oFont_Normal_ReferenceNameLink1 = new Font("Verdana", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        protected static Font m_oFont_Hover_ReferenceNameLink1 = new Font("Verdana", 12, FontStyle.Bold, GraphicsUnit.Pixel);
        protected static Font m_oFont_Normal_AlertNames1 = new Font("Verdana", 11, FontStyle.Regular, GraphicsUnit.Pixel);
        protected static Font m_oFont_Normal_ReferenceNameLink2 = new Font("Verdana", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        protected static Font m_oFont_Hover_ReferenceNameLink2 = new Font("Verdana", 12, FontStyle.Bold, GraphicsUnit.Pixel);
        protected static Font m_oFont_Normal_AlertNames2 = new Font("Verdana", 11, FontStyle.Regular, GraphicsUnit.Pixel);
        protected static Font m_oFont_Normal_ReferenceNameLink3 = new Font("Verdana", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        protected static Font m_oFont_Hover_ReferenceNameLink3 = new Font("Verdana", 12, FontStyle.Bold, GraphicsUnit.Pixel);
        protected static Font m_oFont_Normal_AlertNames3 = new Font("Verdana", 11, FontStyle.Regular, GraphicsUnit.Pixel);
        protected static Font m_oFont_Normal_ReferenceNameLink4 = new Font("Verdana", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        protected static Font m_oFont_Hover_ReferenceNameLink4 = new Font("Verdana", 12, FontStyle.Bold, GraphicsUnit.Pixel);
        protected static Font m_oFont_Normal_AlertNames4 = new Font("Verdana", 11, FontStyle.Regular, GraphicsUnit.Pixel);

        //
        // boolean vars for mouse-over hilite hyperlink label
        //
        protected static bool m_bIsMouseOverUpdateAvailableLink = false;
        protected static bool m_bIsMouseOverActivityLink1 = false;
        protected static bool m_bIsMouseOverActivityLink2 = false;
        protected static bool m_bIsMouseOverActivityLink3 = false;
        protected static bool m_bIsMouseOverActivityLink4 = false;


        /// <summary>
        /// These "m_rectangle_" values are the drawing boxes set by the constructor and AddToList.
        /// The "m_rectangleReal_" ones below are the wider mouse hit areas made from them.
        /// </summary>
        protected static Rectangle m_rectangle_Title;
        protected static Rectangle m_rectangle_Version;
        protected static Rectangle m_rectangle_UpdateAvailableLink;
        protected static Rectangle m_rectangle_ReferenceNameLink1;
        protected static Rectangle m_rectangle_ReferenceNameLink2;
        protected static Rectangle m_rectangle_ReferenceNameLink3;
        protected static Rectangle m_rectangle_ReferenceNameLink4;
        protected static Rectangle m_rectangle_AlertNames1;
        protected static Rectangle m_rectangle_AlertNames2;
        protected static Rectangle m_rectangle_AlertNames3;
        protected static Rectangle m_rectangle_AlertNames4;
        /// <summary>
        /// Set only by CalculateMouseRectangles. A row whose text is empty keeps its earlier hit
        /// area.
        /// </summary>
        protected static Rectangle m_rectangleReal_Title;
        protected static Rectangle m_rectangleReal_Version;
        protected static Rectangle m_rectangleReal_UpdateAvailableLink;
        protected static Rectangle m_rectangleReal_ReferenceNameLink1;
        protected static Rectangle m_rectangleReal_ReferenceNameLink2;
        protected static Rectangle m_rectangleReal_ReferenceNameLink3;
        protected static Rectangle m_rectangleReal_ReferenceNameLink4;
        protected static Rectangle m_rectangleReal_AlertNames1;
        protected static Rectangle m_rectangleReal_AlertNames2;
        protected static Rectangle m_rectangleReal_AlertNames3;
        protected static Rectangle m_rectangleReal_AlertNames4;
        /// <summary>
        /// The work area used to place the popup. Each ShowStuff passes the previous value in, so
        /// the popup stays on the same display. On the first call it is at the origin, which lies
        /// on the primary screen.
        /// </summary>
        protected static Rectangle m_rectangleWork;

        #endregion
        // ---------------------------------------
        #region Custom External Events
        //
        // Events are processed within the form that instantiates TaskbarNotifyWindow
        // Events are handled and satisfied from within the form that instantiates TaskbarNotifyWindow
        //
        public static event EventHandler CloseClick;
        /// <summary>
        /// Static events: the sender is the single popup instance. They are raised after the popup
        /// has hidden.
        /// </summary>
        public static event EventHandler UpdateAvailableClick;
        public static event EventHandler ActivityClick;
        #endregion
        #region Class Level Delegate Declarations
        /// <summary>
        /// Delegate_AddToList has the same signature as AddToList.
        /// </summary>
        public delegate void Delegate_Action();
        public delegate void Delegate_AddToList(int iActivityIndex, string sLocationName, bool bIsUnitedStatesLocation, string sAlertName);
        #endregion

        // -------------------------------------

        #region Constructor/Destructor

        /// <summary>
        /// Hidden form constructor. 
        /// Build custom form with no border, place off screen, so not visible.
        /// Visibility is initiated and controled from within form that references this class.
        /// </summary>
        public TaskbarNotifyWindow()
            : base()
        {
            //
            // Turn off border and place off-screen.
            //
            this.FormBorderStyle = FormBorderStyle.None;
            // Showing once while minimized makes the native window exist before it is ever seen.
            // Later SetBounds and Show calls then act on a real window and give no full-size
            // flash. WindowState has to be Normal again before the first real Show.
            this.WindowState = FormWindowState.Minimized;
            this.Show();
            this.Hide();
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
            //
            // Instantiate the timer. ElapsedTime handler is called when it
            // expires. This form is responsible for keeping track of how
            // long it will remain visible, so the OnElapsed method changes
            // form state to "Disappearing" after a specified amount of
            // time is passed in from the form that references this class.
            //
            m_oTimer_Main = new System.Timers.Timer();
            m_oTimer_Main.Elapsed += OnTimerMain_Elapsed;
            m_oTimer_Main.SynchronizingObject = this; // the ticks move and hide the window: on its own thread
            m_oTimer_Main.Enabled = false;
            //
            // The fader timer. 
            // When mouse moves off of popper, this timer sets in but does nothing.
            // Then, the Elapsed handler causes popper to fade away 
            // after a ElapsedCount of 60 - when 6 seconds has passed.
            //
            m_oTimer_Fader = new System.Timers.Timer();
            m_oTimer_Fader.Elapsed += OnTimerFader_Elapsed;
            m_oTimer_Fader.SynchronizingObject = this;
            m_oTimer_Fader.Interval = 100; //  10 ticks per second; therefore, 30 ElapsedCounts = 3 seconds elapsed.
            m_oTimer_Fader.Enabled = false;
            //
            // Initialize popper window constant title and version text
            //
            m_sTitle = EarthAlerts.Program.g_oApplicationInfo.FileDescription;
            // Fixed boxes for the title, version and update notice. Their places do not depend on
            // how many items are listed.
            m_rectangle_Title = new Rectangle(35, 2, 200, 25);
            m_sVersion = "Version " + EarthAlerts.Program.g_oApplicationInfo.ProductMajorPart.ToString() + "." + EarthAlerts.Program.g_oApplicationInfo.ProductMinorPart.ToString() + "." + EarthAlerts.Program.g_oApplicationInfo.ProductBuildPart.ToString();
            m_rectangle_Version = new Rectangle(36, 14, 200, 25);
            m_rectangle_UpdateAvailableLink = new Rectangle(155, 7, 200, 25);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Can go above 4 if AddToList is called after the list is full.
        /// </summary>
        public static int TotalCount { get { return m_iTotalCount; } }
        public static bool IsFull { get { return m_bIsFull; } }
        public static bool IsActive { get { return m_bIsActive; } }

        public static bool IsUnitedStatesLocation1 { get { return m_bIsUnitedStatesLocation1; } }
        public static bool IsUnitedStatesLocation2 { get { return m_bIsUnitedStatesLocation2; } }
        public static bool IsUnitedStatesLocation3 { get { return m_bIsUnitedStatesLocation3; } }
        public static bool IsUnitedStatesLocation4 { get { return m_bIsUnitedStatesLocation4; } }


        public static int ActivityIndexSelected { get { return m_iActivityIndexSelected; } }

        public static int ActivityPositionSelected { get { return m_iActivityPositionSelected; } }
        public static int ActivityIndex1 { get { return m_iActivityIndex1; } }
        public static int ActivityIndex2 { get { return m_iActivityIndex2; } }
        public static int ActivityIndex3 { get { return m_iActivityIndex3; } }
        public static int ActivityIndex4 { get { return m_iActivityIndex4; } }

        public static string LocationName1 { get { return m_sLocationName1; } }
        public static string LocationName2 { get { return m_sLocationName2; } }
        public static string LocationName3 { get { return m_sLocationName3; } }
        public static string LocationName4 { get { return m_sLocationName4; } }


        public static string AlertName1 { get { return m_sAlertName1; } }
        public static string AlertName2 { get { return m_sAlertName2; } }
        public static string AlertName3 { get { return m_sAlertName3; } }
        public static string AlertName4 { get { return m_sAlertName4; } }

        public static bool UpdateAvailable
        {
            set 
            { 
                m_bUpdateAvailable = value;
                if (m_bUpdateAvailable)
                {
                    // The text holds a line break, so the notice draws as two lines.
                    m_sUpdateAvailableLink = "Update available" + EarthAlerts.Program.g_LF + EarthAlerts.Program.ApplicationUpdateVersionNumber;
                    // Requires StartIt to have run, since the instance is used without a null
                    // check. This uses the "00" background, which has room for the update notice.
                    // A later AddToList swaps in the count-based background.
                    m_oTaskbarNotifyWindow.SetBackgroundBitmap(new System.Drawing.Bitmap(EarthAlerts.Program.Get_Image_FromResource("EarthAlerts.app_images.NotifyPopper_Background00.bmp")), Color.FromArgb(255, 0, 255));
                    m_oTaskbarNotifyWindow.SetCloseBitmap(new System.Drawing.Bitmap(EarthAlerts.Program.Get_Image_FromResource("EarthAlerts.app_images.NotifyPopper_CloseButton.bmp")), Color.FromArgb(255, 0, 255), new System.Drawing.Point(280,8));
                }
                else
                {
                    // An empty link text is neither drawn nor measured as a hit area. The setter
                    // does not reset the background.
                    m_sUpdateAvailableLink = "";
                }
            }
            get { return m_bUpdateAvailable; }
        }
        #endregion
        #region Normal Public Methods

        //--------------------

        /// <summary>
        /// Calls custom instantiator class.
        /// </summary>
        public static void StartIt()
        {
            // Only one instance is ever created. Later calls leave the existing popup and its
            // state as they are.
            if (m_oTaskbarNotifyWindow != null) return;
            m_oTaskbarNotifyWindow = new TaskbarNotifyWindow();
        }

        
        // --------------------


        /// <summary>
        /// initialize all this instance's vars.
        /// </summary>
        public static void InitializeIt()
        {
            // Must run before each new batch of AddToList calls and ShowStuff. It also clears the
            // update notice, so set UpdateAvailable after this call.
            if (m_oTaskbarNotifyWindow == null) return;
            //
            // initialize SELF
            //
            m_bIsActive = false;
            m_bIsFull = false;
            m_bSelectionClicked = false;
            m_iTotalCount = 0;
            m_iActivityIndexSelected = -1;
            m_iActivityPositionSelected = -1;
            m_bUpdateAvailable = false;
            m_sUpdateAvailableLink = "";
            m_iActivityIndex1 = -1;
            m_iActivityIndex2 = -1;
            m_iActivityIndex3 = -1;
            m_iActivityIndex4 = -1;
            m_sLocationName1 = "";
            m_sLocationName2 = "";
            m_sLocationName3 = "";
            m_sLocationName4 = "";
            m_bIsUnitedStatesLocation1 = false;
            m_bIsUnitedStatesLocation2 = false;
            m_bIsUnitedStatesLocation3 = false;
            m_bIsUnitedStatesLocation4 = false;
            m_sAlertName1 = "";
            m_sAlertName2 = "";
            m_sAlertName3 = "";
            m_sAlertName4 = "";

            //
            // Options for show and keep times
            //
            m_iTimeToShowIt = 400;  //Time popper takes to surface on taskbar.
            // Restores the totals that ShowStuff divided into per-tick intervals.
            m_iTimeToKeepIt = EarthAlerts.USER.Notify_Visual_DisplayNotificationWindow_HowLongToDisplay * 1000; //Time popper remains visible before disappearing: the user's seconds.
            m_iTimeToHideItIt = 500;  //Time popper takes to disappear from taskbar.

            // reinitializations
            m_iTimer_Fader_ElapsedCount = 0;
            // Undoes any fade left over from the last showing.
            m_oTaskbarNotifyWindow.Opacity = 1;
            m_oTimer_Main.Stop();
            m_oTimer_Fader.Stop();
        }
        
        // --------------------

        /// <summary>
        ///  Load activity data.
        /// </summary>
        public static void AddToList(int iActivityIndex, string sLocationName, bool bIsUnitedStatesLocation, string sAlertName)
        {
            if (m_oTaskbarNotifyWindow == null)
            {
                return;
            }
            try
            {
                // An empty location or alert name is dropped before the count changes, so it takes
                // no slot and does not change the layout.
                if (sLocationName == "" | sAlertName == "")
                    return;
                // ampersands may be in the random names here but they can't be passed properly
                // so they were replaced earlier. change them to single ampersand here.
                sAlertName = sAlertName.Replace("&&", "&");
                // Every stored alert name ends with g_LF. The line counts below rely on that, and
                // so does the "!= \"\"" test for whether a slot is used.
                sAlertName = sAlertName + EarthAlerts.Program.g_LF;
                // increment total count
                m_iTotalCount += 1;
                // Slots fill in call order, 1 to 4. A fifth call still raises m_iTotalCount but
                // stores nothing. Callers check IsFull before adding.
                switch (m_iTotalCount)
                {
                    case 1:
                        m_iActivityIndex1 = iActivityIndex;
                        m_sLocationName1 = sLocationName;
                        m_bIsUnitedStatesLocation1 = bIsUnitedStatesLocation;
                        m_sAlertName1 = sAlertName;
                        break;
                    case 2:
                        m_iActivityIndex2 = iActivityIndex;
                        m_sLocationName2 = sLocationName;
                        m_bIsUnitedStatesLocation2 = bIsUnitedStatesLocation;
                        m_sAlertName2 = sAlertName;
                        break;
                    case 3:
                        m_iActivityIndex3 = iActivityIndex;
                        m_sLocationName3 = sLocationName;
                        m_bIsUnitedStatesLocation3 = bIsUnitedStatesLocation;
                        m_sAlertName3 = sAlertName;
                        break;
                    case 4:
                        m_iActivityIndex4 = iActivityIndex;
                        m_sLocationName4 = sLocationName;
                        m_bIsUnitedStatesLocation4 = bIsUnitedStatesLocation;
                        m_sAlertName4 = sAlertName;
                        break;
                }

                //
                // set the task lists and correct label y values on screen
                //
                // three things here - 
                // 1.  move labels back closer to the title when single-line reference name
                // 2.  reposition the names sets. proper layout is known only after this calculation.
                // 3.  create and pass bitmap with current number of activities
                //
                int iY = 0;
                int iY_Scratch = 0;
                int iX_Width = 0;
                int y1 = 0;
                int y2 = 0;
                int y3 = 0;
                int y4 = 0;

                // A lone item sits lower (52) than the first of several (47).
                if (m_iTotalCount == 1)
                {
                    iY = 52;
                }
                else
                {
                    iY = 47;
                }
                // iX_Width keeps the unshifted base so the row-gap test below can tell how far iY
                // was pulled up.
                iX_Width = iY;
                // count lines of names for each item
                y1 = m_sAlertName1.Split('\n').Length - 1;
                if (m_sAlertName2 != "")
                {
                    y2 = m_sAlertName2.Split('\n').Length - 1;
                }
                if (m_sAlertName3 != "")
                {
                    y3 = m_sAlertName3.Split('\n').Length - 1;
                }
                if (m_sAlertName4 != "")
                {
                    y4 = m_sAlertName4.Split('\n').Length - 1;
                }
                // subtract 5 for each multi-line name set.


                iY = iY - ((y1 == 2) ? 5 : 0) - ((y2 == 2) ? 5 : 0) - ((y3 == 2) ? 5 : 0) - ((y4 == 2) ? 5 : 0);
                iY_Scratch = iY;
                // fix location name positions
                m_rectangle_ReferenceNameLink1 = new Rectangle(8, iY, 300, 25);
                // fix name position
                m_rectangle_AlertNames1 = new Rectangle(8, m_rectangle_ReferenceNameLink1.Y + ((y1 == 2) ? 21: 15), 300, 25);

                if (m_sAlertName2 != "")
                {
                    // The gap between rows is 27 px when iY_Scratch was pulled down by 10 or more,
                    // which means at least two two-line names; otherwise it is 30 px. A two-line
                    // name above adds 3 px. Example with two items, only the first two-line: base
                    // 47 - 5 = 42, link 1 at 42, alert 1 at 63, link 2 at 30 + 63 + 3 = 96, alert
                    // 2 at 111.
                    iY = ((iY_Scratch <= iX_Width - 10) ? 27 : 30) + m_rectangle_AlertNames1.Y + ((y1 == 2) ? 3 : 0);
                    // fix location name position
                    m_rectangle_ReferenceNameLink2 = new Rectangle(8, iY, 300, 25);
                    // fix name position
                    m_rectangle_AlertNames2 = new Rectangle(8, m_rectangle_ReferenceNameLink2.Y + ((y2 == 2) ? 21 : 15), 300, 25);
                }
                if (m_sAlertName3 != "")
                {
                    iY = ((iY_Scratch <= iX_Width - 10) ? 27 : 30) + m_rectangle_AlertNames2.Y + ((y2 == 2) ? 3 : 0);
                    // fix location name position
                    m_rectangle_ReferenceNameLink3 = new Rectangle(8, iY, 300, 25);
                    // fix name position
                    m_rectangle_AlertNames3 = new Rectangle(8, m_rectangle_ReferenceNameLink3.Y + ((y3 == 2) ? 21 : 15), 300, 25);

                }
                if (m_sAlertName4 != "")
                {
                    iY = ((iY_Scratch <= iX_Width - 10) ? 27 : 30) + m_rectangle_AlertNames3.Y + ((y3 == 2) ? 3 : 0);
                    //fix location name position
                    m_rectangle_ReferenceNameLink4 = new Rectangle(8, iY, 300, 25);
                    //fix name position
                    m_rectangle_AlertNames4 = new Rectangle(8, m_rectangle_ReferenceNameLink4.Y + ((y4 == 2) ? 21 : 15), 300, 25);
                }


                // The background is chosen by item count, e.g. 3 items loads
                // "NotifyPopper_Background03.bmp". Pure magenta pixels are cut out of the window
                // shape. This replaces any background the UpdateAvailable setter chose, so
                // whichever of the two runs last decides the bitmap.
                m_oTaskbarNotifyWindow.SetBackgroundBitmap(new System.Drawing.Bitmap(EarthAlerts.Program.Get_Image_FromResource("EarthAlerts.app_images.NotifyPopper_Background" + m_iTotalCount.ToString("00") + ".bmp")), Color.FromArgb(255, 0, 255));
                // Must follow SetBackgroundBitmap, because SetCloseBitmap places the button from
                // the form width that call has just set.
                m_oTaskbarNotifyWindow.SetCloseBitmap(new System.Drawing.Bitmap(EarthAlerts.Program.Get_Image_FromResource("EarthAlerts.app_images.NotifyPopper_CloseButton.bmp")), Color.FromArgb(255, 0, 255), new System.Drawing.Point(280,8));

                // Becomes true once the user's maximum (at most the four slots) is filled. InitializeIt is the only
                // place it is cleared.
                if (m_iTotalCount >= Math.Min(4, EarthAlerts.USER.Notify_Visual_DisplayNotificationWindow_MaximumAlertsToDisplay))
                    m_bIsFull = true;

            }
            catch (Exception oException)
            {                
                EarthAlerts.Program.HandleTheError("frmTaskbarNotify - AddToList", oException, false);
            }
        }

        // ---------------------

        /// <summary>
        /// Calls in procedure to make popper appear.
        /// START TIMER when state is ShowNotify. When state changes, method changes timer duration and on
        /// expiration, causes timer elapsed procedure to hide popper.
        /// </summary>
        public static void ShowIt()
        {
            if (m_oTaskbarNotifyWindow == null)
                return;
            
            m_oTaskbarNotifyWindow.ShowStuff();

        }

        // --------------------

        public static void HideIt()
        {
            if (m_oTaskbarNotifyWindow == null)
                return;
            m_oTaskbarNotifyWindow.HideStuff();
        }
        #endregion
        #region Normal Private Methods
        /// <summary>
        /// Animates popper to slide up from barrier (very bottom of screen), pause for
        /// specified time, then slide down back to barrier, then finally hide.
        /// 
        /// It may be "interrupted" by events while it is "showing". Events cause it to
        /// go through one of these steps: abort, disappear, or hide.
        /// </summary>
        protected void ShowStuff()
        {
            //
            // At least one item needs to display - prepare, and handle show/hide process.
            //
            // Get the real size of the work area 
            // GetWorkingArea includes only the desktop or 
            // this screen if there is more than one screen.
            //
            m_rectangleWork = System.Windows.Forms.Screen.GetWorkingArea(m_rectangleWork);

            // The hit areas are recomputed from the current texts and layout on every show, before
            // any state change. AddToList must already have placed the rows.
            m_oTaskbarNotifyWindow.CalculateMouseRectangles();


            //
            // Calculate the increments so that it takes APPROX. 
            // time specified with properties to show and hide
            // Avoid dividing by 0 and allow 10 intervals minimum.
            //
            if (m_iTimeToShowIt > 10)
            {
                // Example: with 400 ms to show and a 120 px background, uBoundNum is min(40, 120)
                // = 40, so each tick lasts 400 / 40 = 10 ms and adds 120 / 40 = 3 px. It takes 40
                // ticks, about 400 ms. Capping uBoundNum at the bitmap height keeps the step at 1
                // px or more.
                int uBoundNum = Math.Min(m_iTimeToShowIt / 10, m_bitmapBackground.Height);
                // The time is divided in place, so after this call m_iTimeToShowIt holds the
                // per-tick interval and no longer the total. InitializeIt puts the total back. If
                // ShowStuff runs again without it, it finds 10, takes the else branch and pops up
                // in a single step.
                m_iTimeToShowIt /= uBoundNum;
                m_iIncrementShowIt = m_bitmapBackground.Height / uBoundNum;
            }
            else
            {
                // At 10 ms or less the popup grows to full height on the first tick. The 10 ms
                // floor keeps the timer interval above zero.
                m_iTimeToShowIt = 10;
                m_iIncrementShowIt = m_bitmapBackground.Height;
            }
            if (m_iTimeToHideItIt > 10)
            {
                // Same split for hiding. With 500 ms and a 120 px background this is min(50, 120)
                // = 50 ticks of 10 ms, 2 px each.
                int uBoundNum = Math.Min(m_iTimeToHideItIt / 10, m_bitmapBackground.Height);
                m_iTimeToHideItIt /= uBoundNum;
                m_iIncrementHideItIt = m_bitmapBackground.Height / uBoundNum;
            }
            else
            {
                m_iTimeToHideItIt = 10;
                m_iIncrementHideItIt = m_bitmapBackground.Height;
            }
            // now state is known so handle it:
            switch (m_iNotifyPopperState)
            {
                // see if form is currently hidden,
                case NotifyPopperStates.Hidden:
                    // change state
                    m_iNotifyPopperState = NotifyPopperStates.Appearing;

                    // start the form off the bottom of the screen offset by the size of the form
                    // with 1 pixel height. it will grow by the increment; to surface.
                    m_oTaskbarNotifyWindow.SetBounds(m_rectangleWork.Right - m_bitmapBackground.Width - 17, m_rectangleWork.Bottom - 1, m_bitmapBackground.Width, 0);

                    // The form now sits 17 px left of the work area's right edge, at its bottom,
                    // with zero height. Each Appearing tick raises Top and adds to Height by
                    // m_iIncrementShowIt. The first interval is the per-tick show time.
                    m_oTimer_Main.Interval = m_iTimeToShowIt;
                    m_oTimer_Main.Start();

                    // Shown only after the bounds are set, so it first appears as a zero-height
                    // strip.
                    m_oTaskbarNotifyWindow.Show();

                    // fire the first timer
                    m_oTimer_Main.Start();
                    // start the fader - no need to reset it
                    m_iTimer_Fader_ElapsedCount = 0;
                    // The fade count starts fresh on each new appearance.
                    m_oTimer_Fader.Start();

                    // set flag
                    m_bIsActive = true;
                    break;
                // allow it to be coded, but just silently refresh it
                case NotifyPopperStates.Appearing:
                    // While it is still sliding up, new content is only repainted. The slide
                    // continues on its own timing.
                    m_oTaskbarNotifyWindow.Refresh();
                    break;
                // already shown fully, leave it up longer
                case NotifyPopperStates.Showing:
                    // Kill the old timer and restart using the new interval.
                    m_oTimer_Main.Stop();
                    // New items seen while fully shown get the full keep time again.
                    m_oTimer_Main.Interval = m_iTimeToKeepIt;
                    m_oTimer_Main.Start();
                    m_oTaskbarNotifyWindow.Refresh();
                    break;
                case NotifyPopperStates.Disappearing:
                    // hide it while it hides - arg
                    m_oTimer_Main.Stop();
                    // change its state
                    m_iNotifyPopperState = NotifyPopperStates.Showing;
                    // force it to show
                    m_oTaskbarNotifyWindow.SetBounds(m_rectangleWork.Right - m_bitmapBackground.Width - 17, m_rectangleWork.Bottom - m_bitmapBackground.Height - 1, m_bitmapBackground.Width, m_bitmapBackground.Height);
                    // Snaps straight to full height and starts the keep time again. There is no
                    // slide back up.
                    m_oTimer_Main.Interval = m_iTimeToKeepIt;
                    m_oTimer_Main.Start();
                    m_oTaskbarNotifyWindow.Refresh();
                    break;
            }
        }

        // ------------------------

        /// <summary>
        /// Stops the timers and hides the popper.
        /// </summary>
        protected void HideStuff()
        {
            // Does nothing when the popup is already hidden. A second hide request, or a click
            // racing the timer, therefore changes nothing.
            if (m_iNotifyPopperState != NotifyPopperStates.Hidden)
            {
                // only clear memory when no selection was made
                if (!m_bSelectionClicked)
                {
                    // frees memory that WindowsOS
                    EarthAlerts.Program.FlushMemory();
                }
                // Both timers stop here. Only ShowStuff in the Hidden state starts them again,
                // which also restarts the fader count.
                m_oTimer_Main.Stop();
                // kill the fader - you can have it back anytime - it pulled itself off the list if it was running.
                m_oTimer_Fader.Stop();
                // reset the fader - no need to restart it
                m_iTimer_Fader_ElapsedCount = 0;
                // change state
                m_iNotifyPopperState = NotifyPopperStates.Hidden;
                // IsActive is true from the start of Appearing until this point.
                m_bIsActive = false;
                this.Hide();
            }
        }

        #endregion
        #region Custom Protected Methods

        //-------------

        /// <summary>
        ///  Set the background image of the custom form. 
        /// </summary>
        /// <param name="image"></param>
        protected void SetBackgroundBitmap(Image image, Color transparencyColor)
        {
            // Works on a copy of the given image, so the form keeps no reference to the caller's
            // bitmap.
            m_bitmapBackground = new Bitmap(image);
            // resize self to match new image size
            m_oTaskbarNotifyWindow.Width = m_bitmapBackground.Width;
            // The form is sized to the bitmap here. ShowStuff later uses the bitmap height as the
            // target height for the slide.
            m_oTaskbarNotifyWindow.Height = m_bitmapBackground.Height;
            // Set form to non-rectangular shape by converting transparent pixels to a rectangle.
            m_oTaskbarNotifyWindow.Region = BitmapToRegion(m_bitmapBackground, transparencyColor);
        }
        // -------------

        /// <summary>
        /// set button, transparent, and flood-fill position of close button.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="transparencyColor"></param>
        /// <param name="position"></param>
        protected void SetCloseBitmap(Image image, Color transparencyColor, Point position)
        {
            // Should only have 3 buttons BMP like this: (normal, hover, mouse down)
            // [//][//][//]
            //        | SIZE |
            m_bitmapCloseButton = new Bitmap(image);
            m_bitmapCloseButton.MakeTransparent(transparencyColor);
            // The strip holds three equal frames side by side: normal, hover, pressed. A 60 px
            // wide strip gives 20 px frames.
            m_sizeCloseButton = new Size(m_bitmapCloseButton.Width / 3, m_bitmapCloseButton.Height);
            // The button sits 20 px in from the right edge and 6 px from the top. For example, a
            // 300 px wide form puts it at (280, 6). The y term always comes to 6.
            m_locationCloseButton = new Point(this.Width - 20, this.Height - this.Height + 6);

        }

        //-------------

        /// <summary>
        /// draw and size the popper close "X" button in right location
        /// based on whether mouse is up, hovering, or down
        /// always draw it
        /// </summary>
        /// <param name="grfx"></param>
        protected void DrawCloseButton(System.Drawing.Graphics grfx)
        {
            if (m_bitmapCloseButton != null)
            {
                Rectangle rectangleTarget = new Rectangle(m_locationCloseButton, m_sizeCloseButton);
                Rectangle rectangleSource;
                // Select proper x offset to draw:
                // hover uses the second image, hover with mouse down the third
                if (m_bIsMouseOverCloseButton)
                {
                    if (m_bIsMouseDown)
                    {
                        // draw X over mouse down
                        rectangleSource = new Rectangle(new System.Drawing.Point(m_sizeCloseButton.Width * 2, 0), m_sizeCloseButton);
                    }
                    else
                    {
                        // draw X over hot
                        rectangleSource = new Rectangle(new System.Drawing.Point(m_sizeCloseButton.Width * 1, 0), m_sizeCloseButton);
                    }
                }
                else
                {
                    // draw X normal
                    rectangleSource = new Rectangle(new System.Drawing.Point(0, 0), m_sizeCloseButton);
                }
                // draw custom "OK" close button 
                grfx.DrawImage(m_bitmapCloseButton, rectangleTarget, rectangleSource, GraphicsUnit.Pixel);
            }
        }

        // ------------------

        /// <summary>
        /// Draws all the text and hyperlinks on the popup.
        /// </summary>
        /// <param name="grfx"></param>
        protected void DrawText(System.Drawing.Graphics grfx)
        {
            System.Drawing.StringFormat stringformat;
            // Only non-empty texts are drawn. Unused slots hold "" and draw nothing.
            if (m_sTitle != null && m_sTitle.Length > 0)
            {
                // Options for m_sTitle
                stringformat = new System.Drawing.StringFormat();
                stringformat.Alignment = System.Drawing.StringAlignment.Near;
                stringformat.LineAlignment = System.Drawing.StringAlignment.Center;
                stringformat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                stringformat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                grfx.DrawString(m_sTitle, m_oFont_Title, new System.Drawing.SolidBrush(m_oColor_Title), m_rectangle_Title, stringformat);
            }

            if (m_sVersion != null && m_sVersion.Length > 0)
            {
                // Options for m_sVersion
                stringformat = new System.Drawing.StringFormat();
                stringformat.Alignment = System.Drawing.StringAlignment.Near;
                stringformat.LineAlignment = System.Drawing.StringAlignment.Center;
                stringformat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                stringformat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                grfx.DrawString(m_sVersion, m_oFont_Version, new System.Drawing.SolidBrush(m_oColor_Version), m_rectangle_Version, stringformat);
            }
            if (m_sUpdateAvailableLink != null && m_sUpdateAvailableLink.Length > 0)
            {
                // Options for m_sUpdateAvailableLink
                stringformat = new System.Drawing.StringFormat();
                stringformat.Alignment = System.Drawing.StringAlignment.Near;
                stringformat.LineAlignment = System.Drawing.StringAlignment.Center;
                stringformat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                stringformat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                if (m_bIsMouseOverUpdateAvailableLink)
                    grfx.DrawString(m_sUpdateAvailableLink, m_oFont_Hover_UpdateAvailableLink, new System.Drawing.SolidBrush(m_oColor_Hover_UpdateAvailableLink), m_rectangle_UpdateAvailableLink, stringformat);
                else
                    grfx.DrawString(m_sUpdateAvailableLink, m_oFont_Normal_UpdateAvailableLink, new System.Drawing.SolidBrush(m_oColor_Normal_UpdateAvailableLink), m_rectangle_UpdateAvailableLink, stringformat);
            }
            if (m_sLocationName1 != null && m_sLocationName1.Length > 0)
            {
                // Options for m_sLocationName1
                stringformat = new System.Drawing.StringFormat();
                // Location names are centered in a 300 px box starting at x 8. Title, version and
                // update text are left-aligned.
                stringformat.Alignment = System.Drawing.StringAlignment.Center;
                stringformat.LineAlignment = System.Drawing.StringAlignment.Center;
                stringformat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                stringformat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                if (m_bIsMouseOverActivityLink1)
                    grfx.DrawString(m_sLocationName1, m_oFont_Hover_ReferenceNameLink1, new System.Drawing.SolidBrush(m_oColor_Hover_ReferenceNameLink1), m_rectangle_ReferenceNameLink1, stringformat);
                else
                    grfx.DrawString(m_sLocationName1, m_oFont_Normal_ReferenceNameLink1, new System.Drawing.SolidBrush(m_oColor_Normal_ReferenceNameLink1), m_rectangle_ReferenceNameLink1, stringformat);
            }
            if (m_sAlertName1 != null && m_sAlertName1.Length > 0)
            {
                // Options for m_sAlertName1
                stringformat = new System.Drawing.StringFormat();
                // NoWrap does not stop the explicit line breaks, so a two-line alert name spills
                // past its 25 px box. AddToList's 21 px offset makes room for this.
                stringformat.Alignment = System.Drawing.StringAlignment.Center;
                stringformat.LineAlignment = System.Drawing.StringAlignment.Center;
                stringformat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                stringformat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                grfx.DrawString(m_sAlertName1, m_oFont_Normal_AlertNames1, new System.Drawing.SolidBrush(m_oColor_Normal_AlertNames1), m_rectangle_AlertNames1, stringformat);
            }
            if (m_sLocationName2 != null && m_sLocationName2.Length > 0)
            {
                // Options for m_sLocationName2
                stringformat = new System.Drawing.StringFormat();
                stringformat.Alignment = System.Drawing.StringAlignment.Center;
                stringformat.LineAlignment = System.Drawing.StringAlignment.Center;
                stringformat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                stringformat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                if (m_bIsMouseOverActivityLink2)
                    grfx.DrawString(m_sLocationName2, m_oFont_Hover_ReferenceNameLink2, new System.Drawing.SolidBrush(m_oColor_Hover_ReferenceNameLink2), m_rectangle_ReferenceNameLink2, stringformat);
                else
                    grfx.DrawString(m_sLocationName2, m_oFont_Normal_ReferenceNameLink2, new System.Drawing.SolidBrush(m_oColor_Normal_ReferenceNameLink2), m_rectangle_ReferenceNameLink2, stringformat);
            }
            if (m_sAlertName2 != null && m_sAlertName2.Length > 0)
            {
                // Options for m_sAlertName2
                stringformat = new System.Drawing.StringFormat();
                stringformat.Alignment = System.Drawing.StringAlignment.Center;
                stringformat.LineAlignment = System.Drawing.StringAlignment.Center;
                stringformat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                stringformat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                grfx.DrawString(m_sAlertName2, m_oFont_Normal_AlertNames2, new System.Drawing.SolidBrush(m_oColor_Normal_AlertNames2), m_rectangle_AlertNames2, stringformat);
            }
            if (m_sLocationName3 != null && m_sLocationName3.Length > 0)
            {
                // Options for m_sLocationName3
                stringformat = new System.Drawing.StringFormat();
                stringformat.Alignment = System.Drawing.StringAlignment.Center;
                stringformat.LineAlignment = System.Drawing.StringAlignment.Center;
                stringformat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                stringformat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                if (m_bIsMouseOverActivityLink3)
                    grfx.DrawString(m_sLocationName3, m_oFont_Hover_ReferenceNameLink3, new System.Drawing.SolidBrush(m_oColor_Hover_ReferenceNameLink3), m_rectangle_ReferenceNameLink3, stringformat);
                else
                    grfx.DrawString(m_sLocationName3, m_oFont_Normal_ReferenceNameLink3, new System.Drawing.SolidBrush(m_oColor_Normal_ReferenceNameLink3), m_rectangle_ReferenceNameLink3, stringformat);
            }
            if (m_sAlertName3 != null && m_sAlertName3.Length > 0)
            {
                // Options for m_sAlertName3
                stringformat = new System.Drawing.StringFormat();
                stringformat.Alignment = System.Drawing.StringAlignment.Center;
                stringformat.LineAlignment = System.Drawing.StringAlignment.Center;
                stringformat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                stringformat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                grfx.DrawString(m_sAlertName3, m_oFont_Normal_AlertNames3, new System.Drawing.SolidBrush(m_oColor_Normal_AlertNames3), m_rectangle_AlertNames3, stringformat);
            }
            if (m_sLocationName4 != null && m_sLocationName4.Length > 0)
            {
                // Options for m_sLocationName4
                stringformat = new System.Drawing.StringFormat();
                stringformat.Alignment = System.Drawing.StringAlignment.Center;
                stringformat.LineAlignment = System.Drawing.StringAlignment.Center;
                stringformat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                stringformat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                if (m_bIsMouseOverActivityLink4)
                    grfx.DrawString(m_sLocationName4, m_oFont_Hover_ReferenceNameLink4, new System.Drawing.SolidBrush(m_oColor_Hover_ReferenceNameLink4), m_rectangle_ReferenceNameLink4, stringformat);
                else
                    grfx.DrawString(m_sLocationName4, m_oFont_Normal_ReferenceNameLink4, new System.Drawing.SolidBrush(m_oColor_Normal_ReferenceNameLink4), m_rectangle_ReferenceNameLink4, stringformat);
            }
            if (m_sAlertName4 != null && m_sAlertName4.Length > 0)
            {
                // Options for m_sAlertName4
                stringformat = new System.Drawing.StringFormat();
                stringformat.Alignment = System.Drawing.StringAlignment.Center;
                stringformat.LineAlignment = System.Drawing.StringAlignment.Center;
                stringformat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
                stringformat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                grfx.DrawString(m_sAlertName4, m_oFont_Normal_AlertNames4, new System.Drawing.SolidBrush(m_oColor_Normal_AlertNames4), m_rectangle_AlertNames4, stringformat);
            }
        }

        // ------------------

        /// <summary>
        /// Determines proper size of clickable AOI around hyperlink labels based on the text in the label
        /// and the font used to draw the text.
        /// </summary>
        protected void CalculateMouseRectangles()
        {
            try
            {
                Graphics grfx = this.CreateGraphics();
                // Measure the text string
                StringFormat stringFormat = new StringFormat();
                // align reference
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;
                stringFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;

                // Each text is measured in its bold hover font, the wider of the two, so the hit
                // area still covers the text when it is drawn bold.
                SizeF size = grfx.MeasureString(m_sUpdateAvailableLink, m_oFont_Hover_UpdateAvailableLink, m_rectangle_UpdateAvailableLink.Width, stringFormat);
                SizeF size2 = grfx.MeasureString(m_sLocationName1, m_oFont_Hover_ReferenceNameLink1, m_rectangle_ReferenceNameLink1.Width, stringFormat);
                SizeF size3 = grfx.MeasureString(m_sLocationName2, m_oFont_Hover_ReferenceNameLink2, m_rectangle_ReferenceNameLink2.Width, stringFormat);
                SizeF size4 = grfx.MeasureString(m_sLocationName3, m_oFont_Hover_ReferenceNameLink3, m_rectangle_ReferenceNameLink3.Width, stringFormat);
                SizeF size5 = grfx.MeasureString(m_sLocationName4, m_oFont_Hover_ReferenceNameLink4, m_rectangle_ReferenceNameLink4.Width, stringFormat);

                grfx.Dispose();

                // Now we have the text size, use that when calculating the Hyperlink size.
                if (m_bUpdateAvailable)
                {
                    // A measured height over the 25 px layout height falls back to the whole
                    // layout rectangle. Otherwise the measured size is used, anchored at the
                    // layout's top-left.
                    if (size.Height > m_rectangle_UpdateAvailableLink.Height)
                    {
                        m_rectangleReal_UpdateAvailableLink = new Rectangle(m_rectangle_UpdateAvailableLink.Left, m_rectangle_UpdateAvailableLink.Top, m_rectangle_UpdateAvailableLink.Width, m_rectangle_UpdateAvailableLink.Height);
                    }
                    else
                    {
                        m_rectangleReal_UpdateAvailableLink = new Rectangle(m_rectangle_UpdateAvailableLink.Left, m_rectangle_UpdateAvailableLink.Top, (int)size.Width, (int)size.Height);
                    }
                    // expand rectangle on all sides
                    m_rectangleReal_UpdateAvailableLink.Inflate(300, 5);
                }
                else
                {
                    m_rectangleReal_UpdateAvailableLink = Rectangle.Empty;
                }
                if (m_sLocationName1 != "")
                {
                    if (size2.Height > m_rectangle_ReferenceNameLink1.Height)
                    {
                        m_rectangleReal_ReferenceNameLink1 = new Rectangle(m_rectangle_ReferenceNameLink1.Left, m_rectangle_ReferenceNameLink1.Top, m_rectangle_ReferenceNameLink1.Width, m_rectangle_ReferenceNameLink1.Height);
                    }
                    else
                    {
                        m_rectangleReal_ReferenceNameLink1 = new Rectangle(m_rectangle_ReferenceNameLink1.Left, m_rectangle_ReferenceNameLink1.Top, (int)size2.Width, (int)size2.Height);
                    }
                    // expand rectangle on all sides
                    m_rectangleReal_ReferenceNameLink1.Inflate(300, 5);
                }
                if (m_sLocationName2 != "")
                {
                    if (size3.Height > m_rectangle_ReferenceNameLink2.Height)
                    {
                        m_rectangleReal_ReferenceNameLink2 = new Rectangle(m_rectangle_ReferenceNameLink2.Left, m_rectangle_ReferenceNameLink2.Top, m_rectangle_ReferenceNameLink2.Width, m_rectangle_ReferenceNameLink2.Height);
                    }
                    else
                    {
                        m_rectangleReal_ReferenceNameLink2 = new Rectangle(m_rectangle_ReferenceNameLink2.Left, m_rectangle_ReferenceNameLink2.Top, (int)size3.Width, (int)size3.Height);
                    }
                    // expand rectangle on all sides
                    m_rectangleReal_ReferenceNameLink2.Inflate(300, 5);
                }
                if (m_sLocationName3 != "")
                {
                    if (size4.Height > m_rectangle_ReferenceNameLink3.Height)
                    {
                        m_rectangleReal_ReferenceNameLink3 = new Rectangle(m_rectangle_ReferenceNameLink3.Left, m_rectangle_ReferenceNameLink3.Top, m_rectangle_ReferenceNameLink3.Width, m_rectangle_ReferenceNameLink3.Height);
                    }
                    else
                    {
                        m_rectangleReal_ReferenceNameLink3 = new Rectangle(m_rectangle_ReferenceNameLink3.Left, m_rectangle_ReferenceNameLink3.Top, (int)size4.Width, (int)size4.Height);
                    }
                    // expand rectangle on all sides
                    m_rectangleReal_ReferenceNameLink3.Inflate(300, 5);
                }
                if (m_sLocationName4 != "")
                {
                    if (size5.Height > m_rectangle_ReferenceNameLink4.Height)
                    {
                        m_rectangleReal_ReferenceNameLink4 = new Rectangle(m_rectangle_ReferenceNameLink4.Left, m_rectangle_ReferenceNameLink4.Top, m_rectangle_ReferenceNameLink4.Width, m_rectangle_ReferenceNameLink4.Height);
                    }
                    else
                    {
                        m_rectangleReal_ReferenceNameLink4 = new Rectangle(m_rectangle_ReferenceNameLink4.Left, m_rectangle_ReferenceNameLink4.Top, (int)size5.Width, (int)size5.Height);
                    }
                    // expand rectangle on all sides
                    m_rectangleReal_ReferenceNameLink4.Inflate(400, 5);
                }
            }
            catch (Exception oExceptionClass)
            {
                EarthAlerts.Program.HandleTheError("frmTaskbarNotify - CalculateMouseRectangles", oExceptionClass, false);
            }
        }
        // -------------

        /// <summary>
        /// Builds a region from all pixels of the bitmap that are not the transparency color.
        /// </summary>
        /// <param name="bitmap"></param>
        /// <param name="transparencyColor"></param>
        /// <returns></returns>
        protected System.Drawing.Region BitmapToRegion(System.Drawing.Bitmap bitmap, System.Drawing.Color transparencyColor)
        {
            if (bitmap == null)
                throw new ArgumentNullException("Bitmap", "Bitmap cannot be null!");

            // GetPixel is called once per pixel. The full scan repeats every time a background is
            // set, which means every AddToList and every true UpdateAvailable.
            int iHeight = bitmap.Height;
            int iWidth = bitmap.Width;

            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            // Scan each pixel
            for (int y = 0; y < iHeight; y++)
            {
                for (int x = 0; x < iWidth; x++)
                {
                    // Transparent pixels are skipped. Comparison is by exact color, so a pixel
                    // that is one step off magenta stays part of the window.
                    if (bitmap.GetPixel(x, y) == transparencyColor)
                        continue;

                    // Collects one run of opaque pixels in this row. Example: in a row "M M o o o
                    // M", x0 = 2 and the loop stops at x = 5, giving a 3x1 rectangle at (2, y).
                    int x0 = x;
                    while (x < iWidth && bitmap.GetPixel(x, y) != transparencyColor)
                        x++;

                    // When the loop stops, x points at a transparent pixel or at the width. The
                    // for-loop's x++ then steps past it, and no opaque pixel is skipped.
                    path.AddRectangle(new Rectangle(x0, y, x - x0, 1));
                }
            }

            // Create the region out of the GraphicsPath
            System.Drawing.Region oRegion = new Region(path);
            path.Dispose(); // Get rid of the System.Drawing.Drawing2D.GraphicsPath object
            return oRegion;
        }
        // -------------

        /// <summary>
        /// Handle internal state change on elapsed.
        /// 
        /// Events handled in this popper by timer:
        /// Show Time Elapsed - Expand popper to full height
        /// Show time Elapsed again - change to "Disappearing" state
        /// Hide Time Elapsed - Hide popper
        /// That is all for events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnTimerMain_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            //
            // change states
            //
            try
            {
                switch (m_iNotifyPopperState)
                {
                    // Each tick grows the form upward by one increment. The final tick may
                    // overshoot the bitmap height, and the else branch corrects it to the exact
                    // height.
                    case NotifyPopperStates.Appearing:
                        // incrementally show more of the popper
                        if (this.Height < m_bitmapBackground.Height)
                            // show more of it
                            this.SetBounds(this.Left, this.Top - m_iIncrementShowIt, this.Width, this.Height + m_iIncrementShowIt);
                        else
                        {
                            m_oTimer_Main.Stop();
                            // show all of it
                            this.Height = m_bitmapBackground.Height;
                            // restart timing on longer interval
                            m_oTimer_Main.Interval = m_iTimeToKeepIt;
                            // Showing is entered only once full height is reached. The next tick
                            // comes after the keep time.
                            m_iNotifyPopperState = NotifyPopperStates.Showing;
                            m_oTimer_Main.Start();
                        }
                        break;
                    case NotifyPopperStates.Showing:
                        m_oTimer_Main.Stop();
                        //
                        // check for mouse hovering over popper before closing it
                        //

                        m_oTimer_Main.Interval = m_iTimeToHideItIt;
                        // Reduces to "!m_bKeepVisibleOnMouseOver || !m_bIsMouseOverPopup". The
                        // popup leaves Showing unless keep-on-hover is on and the mouse is over
                        // it.
                        if (m_bKeepVisibleOnMouseOver && !m_bIsMouseOverPopup || !m_bKeepVisibleOnMouseOver)
                        {
                            // then pause briefly and close out everything
                            m_iNotifyPopperState = NotifyPopperStates.Disappearing;
                        }
                        m_oTimer_Main.Start();
                        break;
                    case NotifyPopperStates.Disappearing:
                        // Disappearing only waits one hide tick before hiding outright; there is
                        // no slide-down step. Unattended with the defaults, the popup hides about
                        // 400 + 20000 + 10 + 10 ms after ShowStuff.
                        m_oTaskbarNotifyWindow.HideStuff();
                        break;

                }
            }
            catch (Exception oException)
            {
                EarthAlerts.Program.HandleTheError("frmTaskbarNotify - OnTimerMain_Elapsed", oException, false);
            }
        }
        // ---------------------

        /// <summary>
        /// Fades out popper after 60 ElapsedCount (6 seconds).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnTimerFader_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                m_iTimer_Fader_ElapsedCount += 1;
                // At 100 ms per tick, fading begins on tick 61 (about 6.1 s). At 0.01 per tick it
                // takes about 95 more ticks to get from 1.0 to 0.05, so it is nearly invisible at
                // about 15.6 s, before the main timer hides it.
                if (m_iTimer_Fader_ElapsedCount > 60)
                {
                    // At this floor the fader stops, but the window stays shown and clickable
                    // until the main timer hides it or the mouse re-enters, which sets opacity
                    // back to 1.
                    if (this.Opacity <= 0.05)
                    {
                        // terminate popper
                        m_oTimer_Fader.Stop();
                    }
                    else
                    {
                        this.Opacity -= 0.01;
                    }
                    this.Refresh();
                }
            }
            catch (Exception oException)
            {
                EarthAlerts.Program.HandleTheError("frmTaskbarNotify - OnTimerFader_Elapsed", oException, false);
            }
        }
        #endregion
        #region Overloaded Protected Methods
        // -------------

        /// <summary>
        /// a mouse has entered the popper area - leave it on without fading
        /// </summary>
        /// <param name="ea"></param>
        protected override void OnMouseEnter(System.EventArgs ea)
        {
            // this is independent of WasClicked
            base.OnMouseEnter(ea);
            // Hovering restores full opacity and freezes the fade. The fade count is not reset
            // here; OnMouseLeave resets it.
            this.Opacity = 1.0;
            m_oTimer_Fader.Stop();
            m_bIsMouseOverPopup = true;
            this.Refresh();
        }
        // -------------

        /// <summary>
        /// a mouse has left the popper area - clear hover flags and restart fading
        /// </summary>
        /// <param name="ea"></param>
        protected override void OnMouseLeave(System.EventArgs ea)
        {
            //
            // turn off "hot" images
            //
            // this is independent of WasClicked
            base.OnMouseLeave(ea);
            m_bIsMouseOverPopup = false;
            m_bIsMouseOverCloseButton = false;
            m_bIsMouseOverUpdateAvailableLink = false;
            m_bIsMouseOverActivityLink1 = false;
            m_bIsMouseOverActivityLink2 = false;
            m_bIsMouseOverActivityLink3 = false;
            m_bIsMouseOverActivityLink4 = false;

            // restart the fader
            m_iTimer_Fader_ElapsedCount = 0;
            // Leaving gives a fresh 6 s wait before fading starts again.
            m_oTimer_Fader.Start();
            this.Refresh();
        }
        // -------------

        /// <summary>
        /// Handles mouse positions passed in from outside the base class.
        /// MouseMove Event handler of the form.
        /// </summary>
        /// <param name="oMEA"></param>
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs oMEA)
        {
            //
            // set FLAG for mouse over anything
            //
            base.OnMouseMove(oMEA);
            bool bChanged = false;

            // check states of close and scan rectangles and set flags appropriately

            // Check if mouse is over the close button.
            if (oMEA.X > m_locationCloseButton.X &&
                oMEA.X < m_locationCloseButton.X + m_sizeCloseButton.Width &&
                oMEA.Y > m_locationCloseButton.Y &&
                oMEA.Y < m_locationCloseButton.Y + m_sizeCloseButton.Height)
            {
                // only page load when it flips on
                if (!m_bIsMouseOverCloseButton)
                {
                    m_bIsMouseOverCloseButton = true;
                    m_bIsMouseOverUpdateAvailableLink = false;
                    m_bIsMouseOverActivityLink1 = false;
                    m_bIsMouseOverActivityLink2 = false;
                    m_bIsMouseOverActivityLink3 = false;
                    m_bIsMouseOverActivityLink4 = false;
                    this.Cursor = System.Windows.Forms.Cursors.Hand;
                    bChanged = true;
                }
            }
            else if (m_rectangleReal_UpdateAvailableLink.Contains(new System.Drawing.Point(oMEA.X, oMEA.Y)))
            {
                if (!m_bIsMouseOverUpdateAvailableLink)
                {
                    m_bIsMouseOverCloseButton = false;
                    m_bIsMouseOverUpdateAvailableLink = true;
                    m_bIsMouseOverActivityLink1 = false;
                    m_bIsMouseOverActivityLink2 = false;
                    m_bIsMouseOverActivityLink3 = false;
                    m_bIsMouseOverActivityLink4 = false;
                    this.Cursor = System.Windows.Forms.Cursors.Hand;
                    bChanged = true;
                }
            }
            else if (m_rectangleReal_ReferenceNameLink1.Contains(new System.Drawing.Point(oMEA.X, oMEA.Y)))
            {
                if (!m_bIsMouseOverActivityLink1)
                {
                    m_bIsMouseOverCloseButton = false;
                    m_bIsMouseOverUpdateAvailableLink = false;
                    m_bIsMouseOverActivityLink1 = true;
                    m_bIsMouseOverActivityLink2 = false;
                    m_bIsMouseOverActivityLink3 = false;
                    m_bIsMouseOverActivityLink4 = false;
                    this.Cursor = System.Windows.Forms.Cursors.Hand;
                    bChanged = true;
                }
            }
            else if (m_rectangleReal_ReferenceNameLink2.Contains(new System.Drawing.Point(oMEA.X, oMEA.Y)))
            {
                if (!m_bIsMouseOverActivityLink2)
                {
                    m_bIsMouseOverCloseButton = false;
                    m_bIsMouseOverUpdateAvailableLink = false;
                    m_bIsMouseOverActivityLink1 = false;
                    m_bIsMouseOverActivityLink2 = true;
                    m_bIsMouseOverActivityLink3 = false;
                    m_bIsMouseOverActivityLink4 = false;
                    this.Cursor = System.Windows.Forms.Cursors.Hand;
                    bChanged = true;
                }
            }
            else if (m_rectangleReal_ReferenceNameLink3.Contains(new System.Drawing.Point(oMEA.X, oMEA.Y)))
            {
                if (!m_bIsMouseOverActivityLink3)
                {
                    m_bIsMouseOverCloseButton = false;
                    m_bIsMouseOverUpdateAvailableLink = false;
                    m_bIsMouseOverActivityLink1 = false;
                    m_bIsMouseOverActivityLink2 = false;
                    m_bIsMouseOverActivityLink3 = true;
                    m_bIsMouseOverActivityLink4 = false;
                    this.Cursor = System.Windows.Forms.Cursors.Hand;
                    bChanged = true;
                }
            }
            else if (m_rectangleReal_ReferenceNameLink4.Contains(new System.Drawing.Point(oMEA.X, oMEA.Y)))
            {
                if (!m_bIsMouseOverActivityLink4)
                {
                    m_bIsMouseOverCloseButton = false;
                    m_bIsMouseOverUpdateAvailableLink = false;
                    m_bIsMouseOverActivityLink1 = false;
                    m_bIsMouseOverActivityLink2 = false;
                    m_bIsMouseOverActivityLink3 = false;
                    m_bIsMouseOverActivityLink4 = true;
                    this.Cursor = System.Windows.Forms.Cursors.Hand;
                    bChanged = true;
                }
            }
            else
            {
                // only refresh if something was hot before - otherwise it's already how it needs to be
                // wouldn't be a problem except that it flickers multiple times, so is more distracting to user.
                if (m_bIsMouseOverCloseButton || m_bIsMouseOverUpdateAvailableLink || m_bIsMouseOverActivityLink1 || m_bIsMouseOverActivityLink2 || m_bIsMouseOverActivityLink3 || m_bIsMouseOverActivityLink4)
                    bChanged = true;

                // Clear everything.
                m_bIsMouseOverCloseButton = false;
                m_bIsMouseOverUpdateAvailableLink = false;
                m_bIsMouseOverActivityLink1 = false;
                m_bIsMouseOverActivityLink2 = false;
                m_bIsMouseOverActivityLink3 = false;
                m_bIsMouseOverActivityLink4 = false;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

            // force redraw only on change - only if true somewhere above
            if (bChanged)
                this.Refresh();
        }
        // -------------

        /// <summary>
        /// Detect if "close" button was pressed (mouse was pressed down) somewhere else on form.
        /// </summary>
        /// <param name="oMEA"></param>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs oMEA)
        {
            base.OnMouseDown(oMEA);
            // Only affects which close-button frame is drawn.
            m_bIsMouseDown = true;

            if (m_bIsMouseOverCloseButton)
            {
                // Repaints only when the pressed frame has to show.
                this.Refresh();
            }
        }
        // -------------

        /// <summary>
        /// override MouseUp Event.
        ///    Hides the popper and raises the event for the close button, the update link or the clicked activity.
        /// </summary>
        /// <param name="oMEA"></param>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs oMEA)
        {
            base.OnMouseUp(oMEA);
            // Cleared before handling the release, so the next repaint shows the normal or hover
            // frame.
            m_bIsMouseDown = false;

            if (m_bIsMouseOverCloseButton)
            {
                // The close button leaves m_bSelectionClicked as it was, so after a close without
                // a prior selection HideStuff also flushes memory.
                m_oTaskbarNotifyWindow.HideStuff();

                //
                // Call the custom virtual method("close").
                //
                if (CloseClick != null)
                {
                    CloseClick(this, new EventArgs());
                }
            }
            else if (m_bIsMouseOverUpdateAvailableLink)
            {
                // Set before HideStuff so that the memory flush is skipped for a real selection.
                // Only InitializeIt clears it again.
                m_bSelectionClicked = true;
                m_oTaskbarNotifyWindow.HideStuff();

                //
                // Call the custom virtual method.
                //
                if (UpdateAvailableClick != null)
                {
                    UpdateAvailableClick(this, new EventArgs());
                }


            }
            else if (m_bIsMouseOverActivityLink1 | m_bIsMouseOverActivityLink2 | m_bIsMouseOverActivityLink3 | m_bIsMouseOverActivityLink4)
            {
                m_bSelectionClicked = true;

                // get activity index which was clicked
                if (m_bIsMouseOverActivityLink1)
                {
                    // ActivityIndexSelected takes the caller's index for that slot;
                    // ActivityPositionSelected takes the slot number 1 to 4. Both stay -1 until a
                    // link is clicked.
                    m_iActivityIndexSelected = m_iActivityIndex1;
                    m_iActivityPositionSelected = 1;
                }
                else if (m_bIsMouseOverActivityLink2)
                {
                    m_iActivityIndexSelected = m_iActivityIndex2;
                    m_iActivityPositionSelected = 2;
                }
                else if (m_bIsMouseOverActivityLink3)
                {
                    m_iActivityIndexSelected = m_iActivityIndex3;
                    m_iActivityPositionSelected = 3;
                }
                else if (m_bIsMouseOverActivityLink4)
                {
                    m_iActivityIndexSelected = m_iActivityIndex4;
                    m_iActivityPositionSelected = 4;
                }


                // The popup is hidden before the event is raised, so handlers see IsActive false
                // and the selection properties already set.
                m_oTaskbarNotifyWindow.HideStuff();

                // Call the custom virtual method
                if (ActivityClick != null)
                {
                    ActivityClick(this, new EventArgs());
                }

            }
        }
        /// <summary>
        /// The whole frame is composed off-screen and copied to the window once, so the background,
        /// button and text never show half-drawn.
        /// </summary>
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pea)
        {
            // Nothing to draw until AddToList or UpdateAvailable sets the background.
            if (m_bitmapBackground == null) return;
            System.Drawing.Graphics grfx = pea.Graphics;
            // Pixel units match the pixel sizes used for fonts and layout.
            grfx.PageUnit = GraphicsUnit.Pixel;

            // Create a local version of the graphics object for the offscreen graphics.
            System.Drawing.Graphics grfxOffscreen;
            // Create a new bitmap object to hold the offscreen bitmap.
            System.Drawing.Bitmap bmpOffscreen = new System.Drawing.Bitmap(m_bitmapBackground.Width, m_bitmapBackground.Height);

            // Get a graphics object from the new image object.
            grfxOffscreen = System.Drawing.Graphics.FromImage(bmpOffscreen);

            if (m_bitmapBackground != null)
            {
                // Drawn first so that the close button and text land on top of it.
                grfxOffscreen.DrawImage(m_bitmapBackground, 0, 0, m_bitmapBackground.Width, m_bitmapBackground.Height);
            }

            // draw other stuff
            DrawCloseButton(grfxOffscreen);
            // Text is drawn last and sits above the close button where they overlap.
            DrawText(grfxOffscreen);
            // Draw the offscreen bitmap to the form.
            grfx.DrawImage(bmpOffscreen, 0, 0);
            grfxOffscreen.Dispose();
            bmpOffscreen.Dispose();
        }
        #endregion

        // --------------------------------------
    }

}
