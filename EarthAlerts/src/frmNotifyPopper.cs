/*
 * Shows a borderless, always-on-top notification popup in the bottom-right corner of the screen's
 * working area. It lists up to four clickable reference-name links, each with its alert names
 * below it, plus an optional update link and a close button. Callers reset it with InitializeIt,
 * fill it through AddToList and the UpdateAvailable setter, then call ShowIt, which measures the
 * hit rectangles and starts the slide-up. Two timers run on the UI thread: the main timer moves
 * the popup through Hidden, Appearing, Showing and Disappearing, and the fader timer slowly lowers
 * opacity until the mouse enters. Mouse handlers track the zone under the pointer, repaint the
 * hover look, and on release hide the popup and raise CloseClick, UpdateAvailableClick or
 * ReferenceNameClick.
 */
namespace EarthAlerts
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Timers;
  using System.Drawing.Drawing2D;

  /// <summary>
  /// Slot data comes in parallel sets of four fields: index, link text, alert text, layout
  /// rectangle, hit rectangle, colours and fonts. Slot n is filled by the nth accepted AddToList
  /// call.
  /// </summary>
  public class frmNotifyPopper : Form
  {
    /// <summary>
    /// States in the order the code moves through them. ShowIt moves Hidden to Appearing, the end
    /// of the slide-up moves Appearing to Showing, the end of the keep time moves Showing to
    /// Disappearing, and the next main tick moves Disappearing to Hidden through HideIt. ShowIt
    /// during Disappearing goes back to Showing.
    /// </summary>
    public enum NotifyPopperStates
    {
      Hidden,
      Appearing,
      Showing,
      Disappearing,
    }
    /// <summary>
    /// Raised after HideIt when the close button is released, so handlers find the popup already
    /// Hidden.
    /// </summary>
    public event EventHandler CloseClick;
    /// <summary>
    /// Raised after HideIt when the update link is released; m_bSelectionClicked is set first, so
    /// HideIt skips APP.FlushMemory.
    /// </summary>
    public event EventHandler UpdateAvailableClick;
    /// <summary>
    /// Raised after HideIt when a reference link is released. Read ReferenceNameIndexSelected
    /// inside the handler to get the index stored for the clicked slot.
    /// </summary>
    public event EventHandler ReferenceNameClick;
    /// <summary>
    /// ShowIt branches on this state and OnTimerMain_Elapsed advances it. InitializeIt does not
    /// reset it; only HideIt returns it to Hidden.
    /// </summary>
    protected NotifyPopperStates m_iNotifyPopperState = NotifyPopperStates.Hidden;
    protected bool m_bIsFull = false;
    protected bool m_bIsActive = false;
    /// <summary>
    /// Set when the update link or a reference link is clicked, so HideIt skips APP.FlushMemory;
    /// only InitializeIt clears it.
    /// </summary>
    protected bool m_bSelectionClicked = false;
    protected bool m_bUpdateAvailable = false;
    /// <summary>
    /// True while the pointer is inside the form. Together with m_bKeepVisibleOnMouseOver it holds
    /// the popup in Showing at each main tick.
    /// </summary>
    protected bool m_bIsMouseOverPopup = false;
    /// <summary>
    /// OnMouseMove keeps the hover flags for the close button, the update link and the four links
    /// mutually exclusive. They select the hover fonts and colours and the close-button frame.
    /// </summary>
    protected bool m_bIsMouseOverClose = false;
    protected bool m_bIsMouseDown = false;
    protected bool m_bKeepVisibleOnMouseOver = true;
    protected bool m_bReShowOnMouseOver = true;
    protected bool m_bIsMouseOverUpdateAvailable = false;
    protected bool m_bIsMouseOverReferenceNameLink1 = false;
    protected bool m_bIsMouseOverReferenceNameLink2 = false;
    protected bool m_bIsMouseOverReferenceNameLink3 = false;
    protected bool m_bIsMouseOverReferenceNameLink4 = false;
    /// <summary>
    /// Number of accepted AddToList calls. It picks the slot to fill, the vertical layout and the
    /// numbered background image; values above 4 fill no slot.
    /// </summary>
    protected int m_iReferenceNameCount = 0;
    /// <summary>
    /// Stays -1 until a reference link is clicked, then holds the caller's index stored for that
    /// slot. InitializeIt does not clear it.
    /// </summary>
    protected int m_iReferenceNameIndexSelected = -1;
    /// <summary>
    /// Caller-supplied index for each slot, -1 while the slot is empty; returned unchanged through
    /// AddedReferenceNameIndex1 to 4.
    /// </summary>
    protected int m_iReferenceNameIndex1 = -1;
    protected int m_iReferenceNameIndex2 = -1;
    protected int m_iReferenceNameIndex3 = -1;
    protected int m_iReferenceNameIndex4 = -1;
    /// <summary>
    /// Durations in milliseconds. ShowIt overwrites the show and hide values with per-tick
    /// intervals, so they hold totals only until the first ShowIt after InitializeIt.
    /// m_iTimeToKeepIt is used unchanged as the Showing interval.
    /// </summary>
    protected int m_iTimeToShowIt = 400;
    protected int m_iTimeToKeepIt = 25000;
    protected int m_iTimeToHideItIt = 500;
    /// <summary>
    /// Fader ticks since the fader last started. Fading begins only after 60 ticks, and mouse leave
    /// or ShowIt from Hidden reset the count to 0.
    /// </summary>
    protected int m_iTimer_Fader_ElapsedCount = 0;
    protected string m_sTitle = "";
    protected string m_sVersion = "";
    protected string m_sUpdateAvailableLink = "";
    protected string m_sReferenceNameLink1 = "";
    protected string m_sReferenceNameLink2 = "";
    protected string m_sReferenceNameLink3 = "";
    protected string m_sReferenceNameLink4 = "";
    protected string m_sAlertName1 = "";
    protected string m_sAlertName2 = "";
    protected string m_sAlertName3 = "";
    protected string m_sAlertName4 = "";
    /// <summary>
    /// Layout rectangles in client pixels where text is drawn. The constructor sets the title,
    /// version and update-link ones; AddToList sets the link and alert ones.
    /// </summary>
    protected Rectangle m_rectangle_Title;
    protected Rectangle m_rectangle_Version;
    protected Rectangle m_rectangle_UpdateAvailableLink;
    protected Rectangle m_rectangle_ReferenceNameLink1;
    protected Rectangle m_rectangle_ReferenceNameLink2;
    protected Rectangle m_rectangle_ReferenceNameLink3;
    protected Rectangle m_rectangle_ReferenceNameLink4;
    protected Rectangle m_rectangle_AlertNames1;
    protected Rectangle m_rectangle_AlertNames2;
    protected Rectangle m_rectangle_AlertNames3;
    protected Rectangle m_rectangle_AlertNames4;
    /// <summary>
    /// Hit-test rectangles built from the layout rectangles by CalculateMouseRectangles. They stay
    /// Rectangle.Empty for unfilled slots, so Contains is false there.
    /// </summary>
    protected Rectangle m_rectangleReal_Title;
    protected Rectangle m_rectangleReal_Version;
    protected Rectangle m_rectangleReal_UpdateAvailableLink;
    protected Rectangle m_rectangleReal_ReferenceNameLink1;
    protected Rectangle m_rectangleReal_ReferenceNameLink2;
    protected Rectangle m_rectangleReal_ReferenceNameLink3;
    protected Rectangle m_rectangleReal_ReferenceNameLink4;
    protected Rectangle m_rectangleReal_AlertNames1;
    protected Rectangle m_rectangleReal_AlertNames2;
    protected Rectangle m_rectangleReal_AlertNames3;
    protected Rectangle m_rectangleReal_AlertNames4;
    /// <summary>
    /// Working area of the screen, refreshed by each ShowIt and used to anchor the popup above the
    /// bottom edge.
    /// </summary>
    protected Rectangle m_rectangleWork;
    /// <summary>
    /// The background image sets the form size, the window region and the size of the paint buffer,
    /// so it must be set before ShowIt or any paint.
    /// </summary>
    protected Bitmap BackgroundBitmap = null;
    /// <summary>
    /// The close image holds three frames side by side: normal, hover and pressed. CloseBitmapSize
    /// is one frame, and CloseBitmapLocation is where that frame is drawn in client coordinates.
    /// </summary>
    protected Bitmap CloseBitmap = null;
    protected Point CloseBitmapLocation;
    protected Size CloseBitmapSize;
    protected Color m_oColor_Title = Color.DarkBlue;
    protected Color m_oColor_Version = Color.Green;
    protected Color m_oColor_Normal_UpdateAvailableLink = Color.Yellow;
    protected Color m_oColor_Hover_UpdateAvailableLink = Color.Yellow;
    protected Color m_oColor_Normal_ReferenceNameLink1 = Color.Firebrick;
    protected Color m_oColor_Hover_ReferenceNameLink1 = Color.Firebrick;
    protected Color m_oColor_Normal_AlertNames1 = Color.Black;
    protected Color m_oColor_Normal_ReferenceNameLink2 = Color.Firebrick;
    protected Color m_oColor_Hover_ReferenceNameLink2 = Color.Firebrick;
    protected Color m_oColor_Normal_AlertNames2 = Color.Black;
    protected Color m_oColor_Normal_ReferenceNameLink3 = Color.Firebrick;
    protected Color m_oColor_Hover_ReferenceNameLink3 = Color.Firebrick;
    protected Color m_oColor_Normal_AlertNames3 = Color.Black;
    protected Color m_oColor_Normal_ReferenceNameLink4 = Color.Firebrick;
    protected Color m_oColor_Hover_ReferenceNameLink4 = Color.Firebrick;
    protected Color m_oColor_Normal_AlertNames4 = Color.Black;
    /// <summary>
    /// Sizes are in pixels, to match the fixed pixel layout rectangles. Each hover font is the bold
    /// form of its normal font, and CalculateMouseRectangles measures with the bold ones.
    /// </summary>
    protected Font m_oFont_Title = new Font("Verdana",14,FontStyle.Regular,GraphicsUnit.Pixel);
    protected Font m_oFont_Version = new Font("Verdana",10.5f,FontStyle.Regular,GraphicsUnit.Pixel);
    protected Font m_oFont_Normal_UpdateAvailableLink = new Font("Verdana",11,FontStyle.Regular,GraphicsUnit.Pixel);
    protected Font m_oFont_Hover_UpdateAvailableLink = new Font("Verdana",11,FontStyle.Bold,GraphicsUnit.Pixel);
    protected Font m_oFont_Normal_ReferenceNameLink1 = new Font("Verdana",12,FontStyle.Regular,GraphicsUnit.Pixel);
    protected Font m_oFont_Hover_ReferenceNameLink1 = new Font("Verdana",12,FontStyle.Bold,GraphicsUnit.Pixel);
    protected Font m_oFont_Normal_AlertNames1 = new Font("Verdana",11,FontStyle.Regular,GraphicsUnit.Pixel);
    protected Font m_oFont_Normal_ReferenceNameLink2 = new Font("Verdana",12,FontStyle.Regular,GraphicsUnit.Pixel);
    protected Font m_oFont_Hover_ReferenceNameLink2 = new Font("Verdana",12,FontStyle.Bold,GraphicsUnit.Pixel);
    protected Font m_oFont_Normal_AlertNames2 = new Font("Verdana",11,FontStyle.Regular,GraphicsUnit.Pixel);
    protected Font m_oFont_Normal_ReferenceNameLink3 = new Font("Verdana",12,FontStyle.Regular,GraphicsUnit.Pixel);
    protected Font m_oFont_Hover_ReferenceNameLink3 = new Font("Verdana",12,FontStyle.Bold,GraphicsUnit.Pixel);
    protected Font m_oFont_Normal_AlertNames3 = new Font("Verdana",11,FontStyle.Regular,GraphicsUnit.Pixel);
    protected Font m_oFont_Normal_ReferenceNameLink4 = new Font("Verdana",12,FontStyle.Regular,GraphicsUnit.Pixel);
    protected Font m_oFont_Hover_ReferenceNameLink4 = new Font("Verdana",12,FontStyle.Bold,GraphicsUnit.Pixel);
    protected Font m_oFont_Normal_AlertNames4 = new Font("Verdana",11,FontStyle.Regular,GraphicsUnit.Pixel);
    /// <summary>
    /// The main timer drives the state machine, and its interval changes with the state. The fader
    /// timer ticks every 100 ms to lower opacity.
    /// </summary>
    protected System.Timers.Timer m_oTimer_Main;
    protected System.Timers.Timer m_oTimer_Fader;
    /// <summary>
    /// Pixels added to the height on each Appearing tick. ShowIt computes it from the bitmap height
    /// and the show time.
    /// </summary>
    protected int m_iIncrementShowIt;
    protected int m_iIncrementHideItIt;
    public frmNotifyPopper()
    {
      // Borderless, topmost, without control box and kept out of the taskbar; the visible shape
      // comes from the region that SetBackgroundBitmap sets.
      this.FormBorderStyle = FormBorderStyle.None;
      // Showing and hiding once while minimized creates the window handle before first use. The
      // state then goes back to Normal so that ShowIt's SetBounds places a normal window.
      this.WindowState = FormWindowState.Minimized;
      this.Show();
      this.Hide();
      //
      this.WindowState = FormWindowState.Normal;
      this.ShowInTaskbar = false;
      this.TopMost = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.ControlBox = false;
      //
      this.m_oTimer_Main = new System.Timers.Timer();
      // SynchronizingObject is the form, so System.Timers.Timer raises Elapsed on the UI thread.
      // The handlers therefore touch the form from the same thread as the mouse handlers.
      this.m_oTimer_Main.SynchronizingObject = this;
      this.m_oTimer_Main.Elapsed += new ElapsedEventHandler(this.OnTimerMain_Elapsed);
      // Both timers stay off until ShowIt starts them.
      this.m_oTimer_Main.Enabled = false;
      //
      this.m_oTimer_Fader = new System.Timers.Timer();
      this.m_oTimer_Fader.SynchronizingObject = this;
      this.m_oTimer_Fader.Elapsed += new ElapsedEventHandler(this.OnTimerFader_Elapsed);
      // At 100 ms per tick, fading starts about 6 s after the fader starts (60 ticks). Going from
      // opacity 1 down to 0.05 then takes roughly 95 more ticks.
      this.m_oTimer_Fader.Interval = 100;
      this.m_oTimer_Fader.Enabled = false;
      //
      this.m_sTitle = "Earth Alerts";
      this.m_rectangle_Title = new Rectangle(35,2,200,25);
      // Built from the program file's product major, minor and build parts; for example 3, 1 and 7
      // give "Version 3.1.7".
      this.m_sVersion = "Version "+APP.g_oFVI_ProgramFile.ProductMajorPart.ToString()+"."+APP.g_oFVI_ProgramFile.ProductMinorPart.ToString()+"."+APP.g_oFVI_ProgramFile.ProductBuildPart.ToString();
      this.m_rectangle_Version = new Rectangle(36,14,200,25);
      //
      this.m_rectangle_UpdateAvailableLink = new Rectangle(155,7,200,25);
      //
      System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
      //
    }
    /// <summary>
    /// We have it here if we need it for future.
    /// </summary>
    public int ReferenceNameCount
    {
      get { return this.m_iReferenceNameCount; }
    }

    /// <summary>
    /// This will tell us if we have full set of the ReferenceNames.
    /// </summary>
    public bool IsFull
    {
      // Becomes true when the fourth slot is filled. Callers can check it before AddToList, since
      // later calls fill no slot.
      get { return this.m_bIsFull; }
    }

    /// <summary>
    /// This will tell us if the popup is showing.
    /// </summary>
    public bool IsActive
    {
      // True from ShowIt out of Hidden until HideIt; InitializeIt also clears it.
      get { return this.m_bIsActive; }
    }

    /// <summary>
    /// Returns the index of the ReferenceName the user selected.
    /// </summary>
    public int ReferenceNameIndexSelected
    {
      get { return this.m_iReferenceNameIndexSelected; }
    }

    /// <summary>
    /// Returns the iReferenceNameIndex created for each ReferenceName that was created.
    /// </summary>
    public int AddedReferenceNameIndex1 { get { return this.m_iReferenceNameIndex1; } }
    public int AddedReferenceNameIndex2 { get { return this.m_iReferenceNameIndex2; } }
    public int AddedReferenceNameIndex3 { get { return this.m_iReferenceNameIndex3; } }
    public int AddedReferenceNameIndex4 { get { return this.m_iReferenceNameIndex4; } }

    /// <summary>
    /// Returns the AlertName created for each ReferenceName .
    /// </summary>
    public string AddedAlertName1 { get { return this.m_sAlertName1; } }
    public string AddedAlertName2 { get { return this.m_sAlertName2; } }
    public string AddedAlertName3 { get { return this.m_sAlertName3; } }
    public string AddedAlertName4 { get { return this.m_sAlertName4; } }

    /// <summary>
    /// Setting true builds the link text and switches to the 00 background and the close image.
    /// Setting false only clears the text and keeps the images. A later AddToList replaces the 00
    /// background with the numbered one for the slot count.
    /// </summary>
    public bool UpdateAvailable
    {
      get { return this.m_bUpdateAvailable; }
      set
      {
        this.m_bUpdateAvailable = value;
        if (this.m_bUpdateAvailable)
        {
          m_sUpdateAvailableLink = "Update available" + APP.g_LF + APP.ApplicationUpdateVersionNumber;

          // Both images use the key colour 255,0,255. The close image is set after the background
          // because its position is computed from the new form width.
          this.SetBackgroundBitmap(new Bitmap(APP.GetImage_FromResource("EarthAlerts.app_images.NotifyPopper_Background00.bmp")), Color.FromArgb(255, 0, 255));
          this.SetCloseBitmap(new Bitmap(APP.GetImage_FromResource("EarthAlerts.app_images.NotifyPopper_CloseButton.bmp")), Color.FromArgb(255, 0, 255), new Point(280, 8));
        }
        else
        {
          m_sUpdateAvailableLink = "";
        }
      }
    }

    /// <summary>
    /// Get it ready for more alerts.
    /// </summary>
    public void InitializeIt()
    {
      // Clears every slot, the update text and the hit rectangles, and restores the timings. The
      // next AddToList then fills slot 1, and the next ShowIt recomputes tick intervals from 400
      // and 500 ms. The keep time becomes 20000 ms, not the 25000 set at construction. State,
      // layout rectangles, background image and ReferenceNameIndexSelected are left as they are.
      // The update flag is cleared directly, not through the setter, so the update images remain.
      this.m_bIsActive = false;
      this.m_bIsFull = false;
      this.m_bSelectionClicked = false;
      this.m_iReferenceNameCount = 0;
      this.m_bUpdateAvailable = false;
      this.m_sUpdateAvailableLink = "";
      this.m_iReferenceNameIndex1 = -1;
      this.m_iReferenceNameIndex2 = -1;
      this.m_iReferenceNameIndex3 = -1;
      this.m_iReferenceNameIndex4 = -1;
      this.m_sReferenceNameLink1 = "";
      this.m_sReferenceNameLink2 = "";
      this.m_sReferenceNameLink3 = "";
      this.m_sReferenceNameLink4 = "";
      this.m_sAlertName1 = "";
      this.m_sAlertName2 = "";
      this.m_sAlertName3 = "";
      this.m_sAlertName4 = "";
      this.m_rectangleReal_UpdateAvailableLink = Rectangle.Empty;
      this.m_rectangleReal_ReferenceNameLink1 = Rectangle.Empty;
      this.m_rectangleReal_ReferenceNameLink2 = Rectangle.Empty;
      this.m_rectangleReal_ReferenceNameLink3 = Rectangle.Empty;
      this.m_rectangleReal_ReferenceNameLink4 = Rectangle.Empty;
      this.m_iTimeToShowIt = 400;
      this.m_iTimeToKeepIt = 20000;
      this.m_iTimeToHideItIt = 500;
      this.m_iTimer_Fader_ElapsedCount = 0;
      // Full opacity and stopped timers mean that an earlier fade or pending hide does not carry
      // into the next showing.
      this.Opacity = 1;
      this.m_oTimer_Main.Stop();
      this.m_oTimer_Fader.Stop();
    }

    /// <summary>
    /// This will add a new line to the list.
    /// </summary>
    /// <param name="iReferenceNameIndex">
    /// Index of the reference name.
    /// </param>
    /// <param name="sReferenceNameLink">
    /// Text for the link.
    /// </param>
    /// <param name="sAlertName">
    /// Alert names to show.
    /// </param>
    public void AddToList(int iReferenceNameIndex, string sReferenceNameLink, string sAlertName)
    {
      try
      {
        // If either string is empty, nothing is added and the count stays the same. A null alert
        // name passes this check and fails at Replace; the catch hands that to APP.HandleTheError.
        if (sReferenceNameLink == "" | sAlertName == "") return;
        // Doubled ampersands become single ones before the text is stored and drawn.
        sAlertName = sAlertName.Replace("&&", "&");
        //must add LF to trigger word wrap
        sAlertName = sAlertName + APP.g_LF;
        // The incremented count picks the slot: the first accepted call fills slot 1 and the
        // fourth fills slot 4. A fifth call raises the count to 5 and matches no case.
        this.m_iReferenceNameCount++;
        switch (this.m_iReferenceNameCount)
        {
          case 1:
            this.m_iReferenceNameIndex1 = iReferenceNameIndex;
            this.m_sReferenceNameLink1 = sReferenceNameLink;
            this.m_sAlertName1 = sAlertName;
            break;
          case 2:
            this.m_iReferenceNameIndex2 = iReferenceNameIndex;
            this.m_sReferenceNameLink2 = sReferenceNameLink;
            this.m_sAlertName2 = sAlertName;
            break;
          case 3:
            this.m_iReferenceNameIndex3 = iReferenceNameIndex;
            this.m_sReferenceNameLink3 = sReferenceNameLink;
            this.m_sAlertName3 = sAlertName;
            break;
          case 4:
            this.m_iReferenceNameIndex4 = iReferenceNameIndex;
            this.m_sReferenceNameLink4 = sReferenceNameLink;
            this.m_sAlertName4 = sAlertName;
            break;
        }
        //move reference stuff up
        //start at 52
        //subtract 5 if alert is 2 lines
        int iTargetY = 0;
        int iYRef = 0;
        int iY = 0;
        int iY1 = 0;
        int iY2 = 0;
        int iY3 = 0;
        int iY4 = 0;
        // The vertical layout is recomputed for all filled slots on every call. Slot 1 starts at y
        // 52 when it is alone and at 47 otherwise. It then moves up 5 px for each two-line alert
        // name; for example, two slots with one-line names stay at 47.
        if (this.m_iReferenceNameCount == 1)
        {
          iY = 52;
        }
        else
        {
          iY = 47;
        }
        iYRef = iY; //do not change this
        //AlertNames1
        iY1 = this.m_sAlertName1.Split('\n').Length - 1;
        if (this.m_sAlertName2 != "") iY2 = this.m_sAlertName2.Split('\n').Length - 1;
        if (this.m_sAlertName3 != "") iY3 = this.m_sAlertName3.Split('\n').Length - 1;
        if (this.m_sAlertName4 != "") iY4 = this.m_sAlertName4.Split('\n').Length - 1;
        iY = iY - (iY1 == 2 ? 5 : 0) - (iY2 == 2 ? 5 : 0) - (iY3 == 2 ? 5 : 0) - (iY4 == 2 ? 5 : 0);
        iTargetY = iY;
        //
        this.m_rectangle_ReferenceNameLink1 = new Rectangle(8, iY, 300, 25);
        // Alert names sit 15 px below their link, or 21 px below it for a two-line name. Example:
        // slot 1 alone with a two-line name puts the link at y 47 (52 - 5) and the names at 68.
        this.m_rectangle_AlertNames1 = new Rectangle(this.m_rectangle_ReferenceNameLink1.X, this.m_rectangle_ReferenceNameLink1.Y + (iY1 == 2 ? 21 : 15), 300, 25);
        //
        if (this.m_sAlertName2 != "")
        {
          // Each later link starts below the previous alert rectangle. The gap is 30 px, or 27 px
          // when the total upward shift reached 10 px or more (two or more two-line names), plus 3
          // px when the previous name has two lines. Example: two one-line names give link 1 at
          // 47, names 1 at 62, link 2 at 92 (30 + 62) and names 2 at 107.
          iY = (iTargetY <= iYRef - 10 ? 27 : 30) + this.m_rectangle_AlertNames1.Y + (iY1 == 2 ? 3 : 0);
          this.m_rectangle_ReferenceNameLink2 = new Rectangle(8, iY, 300, 25);
          this.m_rectangle_AlertNames2 = new Rectangle(this.m_rectangle_ReferenceNameLink2.X, this.m_rectangle_ReferenceNameLink2.Y + (iY2 == 2 ? 21 : 15), 300, 25);
        }
        if (this.m_sAlertName3 != "")
        {
          iY = (iTargetY <= iYRef - 10 ? 27 : 30) + this.m_rectangle_AlertNames2.Y + (iY2 == 2 ? 3 : 0);
          this.m_rectangle_ReferenceNameLink3 = new Rectangle(8, iY, 300, 25);
          this.m_rectangle_AlertNames3 = new Rectangle(this.m_rectangle_ReferenceNameLink3.X, this.m_rectangle_ReferenceNameLink3.Y + (iY3 == 2 ? 21 : 15), 300, 25);
        }
        if (this.m_sAlertName4 != "")
        {
          iY = (iTargetY <= iYRef - 10 ? 27 : 30) + this.m_rectangle_AlertNames3.Y + (iY3 == 2 ? 3 : 0);
          this.m_rectangle_ReferenceNameLink4 = new Rectangle(8, iY, 300, 25);
          this.m_rectangle_AlertNames4 = new Rectangle(this.m_rectangle_ReferenceNameLink4.X, this.m_rectangle_ReferenceNameLink4.Y + (iY4 == 2 ? 21 : 15), 300, 25);
        }

        // The background resource is numbered with the slot count in two digits; for example, a
        // count of 3 loads NotifyPopper_Background03.bmp. The close image is reloaded after it so
        // that its position follows the new width.
        this.SetBackgroundBitmap(new Bitmap(APP.GetImage_FromResource("EarthAlerts.app_images.NotifyPopper_Background"+this.m_iReferenceNameCount.ToString("00")+".bmp")), Color.FromArgb(255, 0, 255));
        this.SetCloseBitmap(new Bitmap(APP.GetImage_FromResource("EarthAlerts.app_images.NotifyPopper_CloseButton.bmp")), Color.FromArgb(255, 0, 255), new Point(280, 8));
        // Full only at exactly four slots.
        if (this.m_iReferenceNameCount == 4) this.m_bIsFull = true;
      }
      catch (System.Exception ex)
      {
        APP.HandleTheError("frmNotifyPopper - AddToList", ex, false);
      }
    }

    /// <summary>
    /// Refreshes the working area and hit rectangles, then turns the show and hide totals into a
    /// per-tick interval and a per-tick pixel step. What it does next depends on the state: it
    /// starts the slide-up from Hidden, repaints during Appearing, restarts the keep time during
    /// Showing, or snaps back to full size from Disappearing. AddToList and UpdateAvailable must
    /// run before it, because it reads their bitmap and strings.
    /// </summary>
    public void ShowIt()
    {
      this.m_rectangleWork = Screen.GetWorkingArea(this.m_rectangleWork);
      CalculateMouseRectangles();
      int iTimerTicks;
      if (this.m_iTimeToShowIt > 10)
      {
        // The tick count is the total time divided by 10 ms, capped at the bitmap height. Example:
        // 400 ms and a 120 px image give 40 ticks, a 10 ms interval and a 3 px step. The field
        // then holds 10, so a later ShowIt without InitializeIt takes the else branch: one 10 ms
        // tick with the full height as the step.
        iTimerTicks = Math.Min(this.m_iTimeToShowIt / 10, this.BackgroundBitmap.Height);
        this.m_iTimeToShowIt = this.m_iTimeToShowIt / iTimerTicks;
        this.m_iIncrementShowIt = Convert.ToInt16(this.BackgroundBitmap.Height / iTimerTicks);
      }
      else
      {
        // A short total shows in a single 10 ms tick that jumps straight to full height.
        this.m_iTimeToShowIt = 10;
        this.m_iIncrementShowIt = Convert.ToInt16(this.BackgroundBitmap.Height);
      }
      //
      if (this.m_iTimeToHideItIt > 10)
      {
        // Same calculation for hiding; for example, 500 ms and a 120 px image give 50 ticks, a 10
        // ms interval and a 2 px step.
        iTimerTicks = Math.Min(this.m_iTimeToHideItIt / 10, this.BackgroundBitmap.Height);
        this.m_iTimeToHideItIt = this.m_iTimeToHideItIt / iTimerTicks;
        this.m_iIncrementHideItIt = Convert.ToInt16(this.BackgroundBitmap.Height / iTimerTicks);
      }
      else
      {
        this.m_iTimeToHideItIt = 10;
        this.m_iIncrementHideItIt = Convert.ToInt16(this.BackgroundBitmap.Height);
      }
      switch (this.m_iNotifyPopperState)
      {
        case NotifyPopperStates.Hidden:
          this.m_iNotifyPopperState = NotifyPopperStates.Appearing;
          // The popup starts with zero height at the bottom of the working area, with its right
          // edge 17 px in from the right of the area. Each Appearing tick grows the height and
          // moves the top up by the same step, so the popup slides up from the bottom.
          this.SetBounds(m_rectangleWork.Right - this.BackgroundBitmap.Width - 17, m_rectangleWork.Bottom - 1, this.BackgroundBitmap.Width, 0);
          this.m_oTimer_Main.Interval = this.m_iTimeToShowIt;
          this.m_oTimer_Main.Start();
          // Passes the ShowWindow flag SW_SHOWNOACTIVATE, which shows a window without taking
          // activation from the current one.
          APP.Window_ShowIt(this.Handle, (short)APP.WINDOW_SHOW.SW_SHOWNOACTIVATE);
          this.m_oTimer_Main.Start();
          // The fader's 60-tick delay starts again from zero.
          this.m_iTimer_Fader_ElapsedCount = 0;
          this.m_oTimer_Fader.Start();
          this.m_bIsActive = true;
          break;

        case NotifyPopperStates.Appearing:
          // The popup is already sliding in, so the new content is only repainted and the
          // animation continues.
          this.Refresh();
          break;

        case NotifyPopperStates.Showing:
          // Restarting with the keep interval gives a fresh full keep time, for example 20000 ms
          // after InitializeIt.
          this.m_oTimer_Main.Stop();
          this.m_oTimer_Main.Interval = this.m_iTimeToKeepIt;
          this.m_oTimer_Main.Start();
          this.Refresh();
          break;

        case NotifyPopperStates.Disappearing:
          this.m_oTimer_Main.Stop();
          // Brings the popup back to full height at its resting spot and into Showing with a fresh
          // keep time.
          this.m_iNotifyPopperState = NotifyPopperStates.Showing;
          this.SetBounds(m_rectangleWork.Right - this.BackgroundBitmap.Width - 17, m_rectangleWork.Bottom - this.BackgroundBitmap.Height - 1, this.BackgroundBitmap.Width, this.BackgroundBitmap.Height);
          this.m_oTimer_Main.Interval = this.m_iTimeToKeepIt;
          this.m_oTimer_Main.Start();
          this.Refresh();
          break;
      }
    }

    /// <summary>
    /// Hides the form.
    /// </summary>
    public void HideIt()
    {
      // Nothing happens when the popup is already Hidden, so a second call has no effect.
      if (this.m_iNotifyPopperState != NotifyPopperStates.Hidden)
      {
        //tell the app to clean up
        if (!this.m_bSelectionClicked)
        {
          // APP.FlushMemory runs only when the popup closes without a link click, as on timeout or
          // the close button.
          APP.FlushMemory();
        }
        this.m_oTimer_Main.Stop();
        this.m_oTimer_Fader.Stop();
        this.m_iTimer_Fader_ElapsedCount = 0;
        this.m_iNotifyPopperState = NotifyPopperStates.Hidden;
        this.m_bIsActive = false;
        // Opacity and contents are left as they are; InitializeIt resets them.
        this.Hide();
      }
    }
    /// <summary>
    /// Copies the image, sizes the form to it and sets the window region to the pixels that differ
    /// from the key colour. Call it before SetCloseBitmap, which positions the close button from
    /// the resulting width.
    /// </summary>
    public void SetBackgroundBitmap(Image image, Color transparencyColor)
    {
      this.BackgroundBitmap = new Bitmap(image);
      this.Width = this.BackgroundBitmap.Width;
      this.Height = this.BackgroundBitmap.Height;
      this.Region = BitmapToRegion(this.BackgroundBitmap, transparencyColor);
    }

    /// <summary>
    /// Copies the image and makes the key colour transparent. One frame is a third of the image
    /// width. The frame is drawn 20 px left of the form's right edge and 6 px from the top, since
    /// Height - Height + 6 is 6; a 300 px wide form puts it at (280, 6).
    /// </summary>
    public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
    {
      this.CloseBitmap = new Bitmap(image);
      this.CloseBitmap.MakeTransparent(transparencyColor);
      this.CloseBitmapSize = new Size(this.CloseBitmap.Width / 3, this.CloseBitmap.Height);
      this.CloseBitmapLocation = new Point(this.Width - 20, this.Height - this.Height + 6);
    }

    /// <summary>
    /// Draws one frame of the three-frame close image: frame 0 normally, frame 1 when hovered, and
    /// frame 2 when hovered with the button held. Example: a 48 px wide image gives 16 px frames,
    /// so the pressed frame starts at x 32.
    /// </summary>
    protected void DrawCloseButton(Graphics grfx)
    {
      if (this.CloseBitmap != null)
      {
        Rectangle destRectangle = new Rectangle(this.CloseBitmapLocation, this.CloseBitmapSize);
        Rectangle sourceRectangle;
        if (this.m_bIsMouseOverClose)
        {
          if (this.m_bIsMouseDown)
            sourceRectangle = new Rectangle(new Point(this.CloseBitmapSize.Width * 2, 0), this.CloseBitmapSize); //mouse down
          else
            sourceRectangle = new Rectangle(new Point(this.CloseBitmapSize.Width, 0), this.CloseBitmapSize); //mouse over
        }
        else
          sourceRectangle = new Rectangle(new Point(0, 0), this.CloseBitmapSize);
        grfx.DrawImage(this.CloseBitmap, destRectangle, sourceRectangle, GraphicsUnit.Pixel);
      }
    }

    /// <summary>
    /// Draws the title, version, update link and each slot's link and alert names into the paint
    /// buffer, skipping null or empty strings. NoWrap with ellipsis trimming means only explicit
    /// line breaks split the text. The title, version and update link are left-aligned; slot text
    /// is centred in its 300 by 25 px rectangle.
    /// </summary>
    protected void DrawText(Graphics grfx)
    {
      //Title
      StringFormat drawFormat;
      if (this.m_sTitle != null && this.m_sTitle.Length > 0)
      {
        drawFormat = new StringFormat();
        drawFormat.Alignment = StringAlignment.Near;
        drawFormat.LineAlignment = StringAlignment.Center;
        drawFormat.FormatFlags = StringFormatFlags.NoWrap;
        drawFormat.Trimming = StringTrimming.EllipsisCharacter;
        grfx.DrawString(this.m_sTitle, this.m_oFont_Title, new SolidBrush(this.m_oColor_Title), this.m_rectangle_Title, drawFormat);
      }
      //Version
      if (this.m_sVersion != null && this.m_sVersion.Length > 0)
      {
        drawFormat = new StringFormat();
        drawFormat.Alignment = StringAlignment.Near;
        drawFormat.LineAlignment = StringAlignment.Center;
        drawFormat.FormatFlags = StringFormatFlags.NoWrap;
        drawFormat.Trimming = StringTrimming.EllipsisCharacter;
        grfx.DrawString(this.m_sVersion, this.m_oFont_Version, new SolidBrush(this.m_oColor_Version), this.m_rectangle_Version, drawFormat);
      }
      //UpdateAvailableLink
      if (this.m_sUpdateAvailableLink != null && this.m_sUpdateAvailableLink.Length > 0)
      {
        drawFormat = new StringFormat();
        drawFormat.Alignment = StringAlignment.Near;
        drawFormat.LineAlignment = StringAlignment.Center;
        drawFormat.FormatFlags = StringFormatFlags.NoWrap;
        drawFormat.Trimming = StringTrimming.EllipsisCharacter;
        // The update link and the four reference links switch to the bold hover font and the hover
        // colour while their hover flag is set.
        if (this.m_bIsMouseOverUpdateAvailable)
          grfx.DrawString(this.m_sUpdateAvailableLink, this.m_oFont_Hover_UpdateAvailableLink, new SolidBrush(this.m_oColor_Hover_UpdateAvailableLink), this.m_rectangle_UpdateAvailableLink, drawFormat);
        else
          grfx.DrawString(this.m_sUpdateAvailableLink, this.m_oFont_Normal_UpdateAvailableLink, new SolidBrush(this.m_oColor_Normal_UpdateAvailableLink), this.m_rectangle_UpdateAvailableLink, drawFormat);
      }
      //ReferenceNameLink1
      if (this.m_sReferenceNameLink1 != null && this.m_sReferenceNameLink1.Length > 0)
      {
        drawFormat = new StringFormat();
        drawFormat.Alignment = StringAlignment.Center;
        drawFormat.LineAlignment = StringAlignment.Center;
        drawFormat.FormatFlags = StringFormatFlags.NoWrap;
        drawFormat.Trimming = StringTrimming.EllipsisCharacter;
        if (this.m_bIsMouseOverReferenceNameLink1)
          grfx.DrawString(this.m_sReferenceNameLink1, this.m_oFont_Hover_ReferenceNameLink1, new SolidBrush(this.m_oColor_Hover_ReferenceNameLink1), this.m_rectangle_ReferenceNameLink1, drawFormat);
        else
          grfx.DrawString(this.m_sReferenceNameLink1, this.m_oFont_Normal_ReferenceNameLink1, new SolidBrush(this.m_oColor_Normal_ReferenceNameLink1), this.m_rectangle_ReferenceNameLink1, drawFormat);
      }
      //AlertNames1
      if (this.m_sAlertName1 != null && this.m_sAlertName1.Length > 0)
      {
        drawFormat = new StringFormat();
        drawFormat.Alignment = StringAlignment.Center;
        drawFormat.LineAlignment = StringAlignment.Center;
        drawFormat.FormatFlags = StringFormatFlags.NoWrap;
        drawFormat.Trimming = StringTrimming.EllipsisCharacter;
        grfx.DrawString(this.m_sAlertName1, this.m_oFont_Normal_AlertNames1, new SolidBrush(this.m_oColor_Normal_AlertNames1), this.m_rectangle_AlertNames1, drawFormat);
      }
      //ReferenceNameLink2
      if (this.m_sReferenceNameLink2 != null && this.m_sReferenceNameLink2.Length > 0)
      {
        drawFormat = new StringFormat();
        drawFormat.Alignment = StringAlignment.Center;
        drawFormat.LineAlignment = StringAlignment.Center;
        drawFormat.FormatFlags = StringFormatFlags.NoWrap;
        drawFormat.Trimming = StringTrimming.EllipsisCharacter;
        if (this.m_bIsMouseOverReferenceNameLink2)
          grfx.DrawString(this.m_sReferenceNameLink2, this.m_oFont_Hover_ReferenceNameLink2, new SolidBrush(this.m_oColor_Hover_ReferenceNameLink2), this.m_rectangle_ReferenceNameLink2, drawFormat);
        else
          grfx.DrawString(this.m_sReferenceNameLink2, this.m_oFont_Normal_ReferenceNameLink2, new SolidBrush(this.m_oColor_Normal_ReferenceNameLink2), this.m_rectangle_ReferenceNameLink2, drawFormat);
      }
      //AlertNames2
      if (this.m_sAlertName2 != null && this.m_sAlertName2.Length > 0)
      {
        drawFormat = new StringFormat();
        drawFormat.Alignment = StringAlignment.Center;
        drawFormat.LineAlignment = StringAlignment.Center;
        drawFormat.FormatFlags = StringFormatFlags.NoWrap;
        drawFormat.Trimming = StringTrimming.EllipsisCharacter;
        grfx.DrawString(this.m_sAlertName2, this.m_oFont_Normal_AlertNames2, new SolidBrush(this.m_oColor_Normal_AlertNames2), this.m_rectangle_AlertNames2, drawFormat);
      }
      //ReferenceNameLink3
      if (this.m_sReferenceNameLink3 != null && this.m_sReferenceNameLink3.Length > 0)
      {
        drawFormat = new StringFormat();
        drawFormat.Alignment = StringAlignment.Center;
        drawFormat.LineAlignment = StringAlignment.Center;
        drawFormat.FormatFlags = StringFormatFlags.NoWrap;
        drawFormat.Trimming = StringTrimming.EllipsisCharacter;
        if (this.m_bIsMouseOverReferenceNameLink3)
          grfx.DrawString(this.m_sReferenceNameLink3, this.m_oFont_Hover_ReferenceNameLink3, new SolidBrush(this.m_oColor_Hover_ReferenceNameLink3), this.m_rectangle_ReferenceNameLink3, drawFormat);
        else
          grfx.DrawString(this.m_sReferenceNameLink3, this.m_oFont_Normal_ReferenceNameLink3, new SolidBrush(this.m_oColor_Normal_ReferenceNameLink3), this.m_rectangle_ReferenceNameLink3, drawFormat);
      }
      //AlertNames3
      if (this.m_sAlertName3 != null && this.m_sAlertName3.Length > 0)
      {
        drawFormat = new StringFormat();
        drawFormat.Alignment = StringAlignment.Center;
        drawFormat.LineAlignment = StringAlignment.Center;
        drawFormat.FormatFlags = StringFormatFlags.NoWrap;
        drawFormat.Trimming = StringTrimming.EllipsisCharacter;
        grfx.DrawString(this.m_sAlertName3, this.m_oFont_Normal_AlertNames3, new SolidBrush(this.m_oColor_Normal_AlertNames3), this.m_rectangle_AlertNames3, drawFormat);
      }
      //ReferenceNameLink4
      if (this.m_sReferenceNameLink4 != null && this.m_sReferenceNameLink4.Length > 0)
      {
        drawFormat = new StringFormat();
        drawFormat.Alignment = StringAlignment.Center;
        drawFormat.LineAlignment = StringAlignment.Center;
        drawFormat.FormatFlags = StringFormatFlags.NoWrap;
        drawFormat.Trimming = StringTrimming.EllipsisCharacter;
        if (this.m_bIsMouseOverReferenceNameLink4)
          grfx.DrawString(this.m_sReferenceNameLink4, this.m_oFont_Hover_ReferenceNameLink4, new SolidBrush(this.m_oColor_Hover_ReferenceNameLink4), this.m_rectangle_ReferenceNameLink4, drawFormat);
        else
          grfx.DrawString(this.m_sReferenceNameLink4, this.m_oFont_Normal_ReferenceNameLink4, new SolidBrush(this.m_oColor_Normal_ReferenceNameLink4), this.m_rectangle_ReferenceNameLink4, drawFormat);
      }
      //AlertNames4
      if (this.m_sAlertName4 != null && this.m_sAlertName4.Length > 0)
      {
        drawFormat = new StringFormat();
        drawFormat.Alignment = StringAlignment.Center;
        drawFormat.LineAlignment = StringAlignment.Center;
        drawFormat.FormatFlags = StringFormatFlags.NoWrap;
        drawFormat.Trimming = StringTrimming.EllipsisCharacter;
        grfx.DrawString(this.m_sAlertName4, this.m_oFont_Normal_AlertNames4, new SolidBrush(this.m_oColor_Normal_AlertNames4), this.m_rectangle_AlertNames4, drawFormat);
      }
    }

    /// <summary>
    /// Builds the hit rectangles that OnMouseMove tests. Each link is measured in its bold hover
    /// font. If the measured height exceeds the 25 px layout height, the layout rectangle is used;
    /// otherwise a rectangle of the measured size is placed at the layout's top-left corner. The
    /// result is then inflated.
    /// </summary>
    protected void CalculateMouseRectangles()
    {
      try
      {
        // A temporary Graphics measures with trailing spaces counted and the layout width as the
        // wrap limit. It is disposed before the rectangles are built.
        Graphics grfx = this.CreateGraphics();
        StringFormat drawFormat = new StringFormat();
        drawFormat.Alignment = StringAlignment.Center;
        drawFormat.LineAlignment = StringAlignment.Center;
        drawFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
        SizeF sstring_UpdateAvailableLink = grfx.MeasureString(this.m_sUpdateAvailableLink, this.m_oFont_Hover_UpdateAvailableLink, this.m_rectangle_UpdateAvailableLink.Width, drawFormat);
        SizeF sstring_ReferenceNameLink1 = grfx.MeasureString(this.m_sReferenceNameLink1, this.m_oFont_Hover_ReferenceNameLink1, this.m_rectangle_ReferenceNameLink1.Width, drawFormat);
        SizeF sstring_ReferenceNameLink2 = grfx.MeasureString(this.m_sReferenceNameLink2, this.m_oFont_Hover_ReferenceNameLink2, this.m_rectangle_ReferenceNameLink2.Width, drawFormat);
        SizeF sstring_ReferenceNameLink3 = grfx.MeasureString(this.m_sReferenceNameLink3, this.m_oFont_Hover_ReferenceNameLink3, this.m_rectangle_ReferenceNameLink3.Width, drawFormat);
        SizeF sstring_ReferenceNameLink4 = grfx.MeasureString(this.m_sReferenceNameLink4, this.m_oFont_Hover_ReferenceNameLink4, this.m_rectangle_ReferenceNameLink4.Width, drawFormat);

        grfx.Dispose();
        //Update available
        if (this.m_bUpdateAvailable)
        {
          if (sstring_UpdateAvailableLink.Height > this.m_rectangle_UpdateAvailableLink.Height)
          {
            this.m_rectangleReal_UpdateAvailableLink = new Rectangle(this.m_rectangle_UpdateAvailableLink.Left, this.m_rectangle_UpdateAvailableLink.Top, this.m_rectangle_UpdateAvailableLink.Width, this.m_rectangle_UpdateAvailableLink.Height);
          }
          else
          {
            this.m_rectangleReal_UpdateAvailableLink = new Rectangle(this.m_rectangle_UpdateAvailableLink.Left, this.m_rectangle_UpdateAvailableLink.Top, (int)sstring_UpdateAvailableLink.Width, (int)sstring_UpdateAvailableLink.Height);
          }
          // Inflate(300, 5) adds 300 px on each side and 5 px above and below, so the hot zone
          // spans the whole popup width. Example: layout (8, 52, 300, 25) with a measured 120 by
          // 15 gives (8, 52, 120, 15), then (-292, 47, 720, 25).
          this.m_rectangleReal_UpdateAvailableLink.Inflate(300, 5);
        }
        //Reference name 1
        if (this.m_sReferenceNameLink1 != "")
        {
          if (sstring_ReferenceNameLink1.Height > this.m_rectangle_ReferenceNameLink1.Height)
          {
            this.m_rectangleReal_ReferenceNameLink1 = new Rectangle(this.m_rectangle_ReferenceNameLink1.Left, this.m_rectangle_ReferenceNameLink1.Top, this.m_rectangle_ReferenceNameLink1.Width, this.m_rectangle_ReferenceNameLink1.Height);
          }
          else
          {
            this.m_rectangleReal_ReferenceNameLink1 = new Rectangle(this.m_rectangle_ReferenceNameLink1.Left, this.m_rectangle_ReferenceNameLink1.Top, (int)sstring_ReferenceNameLink1.Width, (int)sstring_ReferenceNameLink1.Height);
          }
          this.m_rectangleReal_ReferenceNameLink1.Inflate(300, 5);
        }
        //Reference name 2
        if (this.m_sReferenceNameLink2 != "")
        {
          if (sstring_ReferenceNameLink2.Height > this.m_rectangle_ReferenceNameLink2.Height)
          {
            this.m_rectangleReal_ReferenceNameLink2 = new Rectangle(this.m_rectangle_ReferenceNameLink2.Left, this.m_rectangle_ReferenceNameLink2.Top, this.m_rectangle_ReferenceNameLink2.Width, this.m_rectangle_ReferenceNameLink2.Height);
          }
          else
          {
            this.m_rectangleReal_ReferenceNameLink2 = new Rectangle(this.m_rectangle_ReferenceNameLink2.Left, this.m_rectangle_ReferenceNameLink2.Top, (int)sstring_ReferenceNameLink2.Width, (int)sstring_ReferenceNameLink2.Height);
          }
          this.m_rectangleReal_ReferenceNameLink2.Inflate(300, 5);
        }
        //Reference name 3
        if (this.m_sReferenceNameLink3 != "")
        {
          if (sstring_ReferenceNameLink3.Height > this.m_rectangle_ReferenceNameLink3.Height)
          {
            this.m_rectangleReal_ReferenceNameLink3 = new Rectangle(this.m_rectangle_ReferenceNameLink3.Left, this.m_rectangle_ReferenceNameLink3.Top, this.m_rectangle_ReferenceNameLink3.Width, this.m_rectangle_ReferenceNameLink3.Height);
          }
          else
          {
            this.m_rectangleReal_ReferenceNameLink3 = new Rectangle(this.m_rectangle_ReferenceNameLink3.Left, this.m_rectangle_ReferenceNameLink3.Top, (int)sstring_ReferenceNameLink3.Width, (int)sstring_ReferenceNameLink3.Height);
          }
          this.m_rectangleReal_ReferenceNameLink3.Inflate(300, 5);
        }
        //Reference name 4
        if (this.m_sReferenceNameLink4 != "")
        {
          if (sstring_ReferenceNameLink4.Height > this.m_rectangle_ReferenceNameLink4.Height)
          {
            this.m_rectangleReal_ReferenceNameLink4 = new Rectangle(this.m_rectangle_ReferenceNameLink4.Left, this.m_rectangle_ReferenceNameLink4.Top, this.m_rectangle_ReferenceNameLink4.Width, this.m_rectangle_ReferenceNameLink4.Height);
          }
          else
          {
            this.m_rectangleReal_ReferenceNameLink4 = new Rectangle(this.m_rectangle_ReferenceNameLink4.Left, this.m_rectangle_ReferenceNameLink4.Top, (int)sstring_ReferenceNameLink4.Width, (int)sstring_ReferenceNameLink4.Height);
          }
          // Slot 4 is widened by 400 px on each side instead of 300; the vertical margin stays 5
          // px.
          this.m_rectangleReal_ReferenceNameLink4.Inflate(400, 5);
        }
      }
      catch (System.Exception ex)
      {
        APP.HandleTheError("frmNotifyPopper - CalculateMouseRectangles", ex, false);
      }
    }
    /// <summary>
    /// Creates a Region from a bitmap
    /// </summary>
    protected Region BitmapToRegion(Bitmap bitmap, Color transparencyColor)
    {
      // Scans each row from left to right and adds a 1 px high rectangle for each run of pixels
      // whose colour differs from the key colour. The union of these rectangles becomes the window
      // shape. Example: on row 4, opaque pixels at x 3 to 7 add (3, 4, 5, 1). Every pixel is read
      // with GetPixel, so the time grows with width times height.
      if (bitmap == null) { throw new ArgumentNullException("Bitmap", "Bitmap cannot be null!"); }

      int iHeight = bitmap.Height;
      int iWidth = bitmap.Width;
      GraphicsPath path = new GraphicsPath();

      for (int y = 0; y < iHeight; y++)
      {
        for (int x = 0; x < iWidth; x++)
        {
          bool bOpaque = bitmap.GetPixel(x, y) != transparencyColor;

          if (bOpaque)
          {
            int left = x;
            // After a run, x rests on a key-colour pixel or at the width. The for-loop's x++ then
            // steps past it, and nothing is lost because that pixel is transparent.
            while (x < iWidth && bitmap.GetPixel(x, y) != transparencyColor) { x++; }
            path.AddRectangle(new Rectangle(left, y, x - left, 1));
          }
        }
      }

      // The Region is built from the path and keeps the shape after the path is disposed.
      Region bitmapRegion = new Region(path);
      path.Dispose();
      return bitmapRegion;
    }

    protected void OnTimerMain_Elapsed(object sender, ElapsedEventArgs e)
    {
      try
      {
        // Runs on the UI thread through SynchronizingObject; the Interval changes with the state.
        switch (this.m_iNotifyPopperState)
        {
          case NotifyPopperStates.Appearing:
            // Each tick grows the height by the step and moves the top up by the same amount, so
            // the bottom edge stays in place. Once the height reaches the bitmap height, it is set
            // to exactly that height and the timer is re-armed with the keep time.
            if (this.Height < this.BackgroundBitmap.Height) //appearing
              this.SetBounds(this.Left, this.Top - this.m_iIncrementShowIt, this.Width, this.Height + this.m_iIncrementShowIt);
            else
            {
              this.m_oTimer_Main.Stop();
              this.Height = this.BackgroundBitmap.Height;
              this.m_oTimer_Main.Interval = this.m_iTimeToKeepIt;
              this.m_iNotifyPopperState = NotifyPopperStates.Showing;
              this.m_oTimer_Main.Start();
            }
            break;

          case NotifyPopperStates.Showing:
            // When the keep time ends, the interval drops to the per-tick hide time (10 ms in the
            // ShowIt example). The state becomes Disappearing unless keep-visible is on and the
            // pointer is over the popup. In that case it stays Showing, and the check repeats at
            // the hide interval until the pointer leaves.
            this.m_oTimer_Main.Stop();
            this.m_oTimer_Main.Interval = this.m_iTimeToHideItIt;
            if (this.m_bKeepVisibleOnMouseOver && this.m_bIsMouseOverPopup == false || !this.m_bKeepVisibleOnMouseOver)
            {
              this.m_iNotifyPopperState = NotifyPopperStates.Disappearing;
            }
            this.m_oTimer_Main.Start();
            break;

          case NotifyPopperStates.Disappearing:   //Time to let the message disappear.
            // The next tick after entering Disappearing hides the window at once through HideIt,
            // without shrinking it.
            this.HideIt();
            break;
        }
      }
      catch (System.Exception ex)
      {
        APP.HandleTheError("frmNotifyPopper - OnTimerMain_Elapsed", ex, false);
      }
    }

    protected void OnTimerFader_Elapsed(object sender, ElapsedEventArgs e)
    {
      try
      {
        this.m_iTimer_Fader_ElapsedCount++;
        // The first 60 ticks (about 6 s at 100 ms) only count. After that, each tick lowers
        // opacity by 0.01 until it is at or below 0.05, when the fader stops; starting from 1 that
        // takes roughly 95 ticks. The popup stays at that faint opacity until the main timer hides
        // it.
        if (this.m_iTimer_Fader_ElapsedCount > 60)
        {
          if (this.Opacity <= 0.05)
          {
            this.m_oTimer_Fader.Stop();
          }
          else
          {
            this.Opacity -= 0.01;
          }
          this.Refresh();
        }
      }
      catch (System.Exception ex)
      {
        APP.HandleTheError("frmNotifyPopper - OnTimerFader_Elapsed", ex, false);
      }
    }

    /// <summary>
    /// Pointer entry cancels any fade: opacity returns to 1, the fader stops, and the popup counts
    /// as hovered for the keep-visible check.
    /// </summary>
    protected override void OnMouseEnter(EventArgs ea)
    {
      base.OnMouseEnter(ea);
      this.Opacity = 1;
      this.m_oTimer_Fader.Stop();
      this.m_bIsMouseOverPopup = true;
      this.Refresh();
    }

    /// <summary>
    /// Clears all hover flags and restarts the fader from zero, so a new fade begins 60 ticks after
    /// the pointer leaves. The main timer is not touched, so a Showing popup held by hover moves to
    /// Disappearing at its next tick.
    /// </summary>
    protected override void OnMouseLeave(EventArgs ea)
    {
      base.OnMouseLeave(ea);
      this.m_bIsMouseOverPopup = false;
      this.m_bIsMouseOverClose = false;
      this.m_bIsMouseOverUpdateAvailable = false;
      this.m_bIsMouseOverReferenceNameLink1 = false;
      this.m_bIsMouseOverReferenceNameLink2 = false;
      this.m_bIsMouseOverReferenceNameLink3 = false;
      this.m_bIsMouseOverReferenceNameLink4 = false;
      this.m_iTimer_Fader_ElapsedCount = 0;
      this.m_oTimer_Fader.Start();
      this.Refresh();
    }

    /// <summary>
    /// Tests the zones in fixed priority: close button, update link, then links 1 to 4; the first
    /// hit wins. The close test uses strict bounds, so its edge pixels count as outside. Entering a
    /// zone sets its flag, clears the others and shows the hand cursor; a repaint happens only when
    /// a flag changes, not on every move.
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs mea)
    {
      base.OnMouseMove(mea);

      bool bRefresh = false;

      if (mea.X > this.CloseBitmapLocation.X && mea.X < (this.CloseBitmapLocation.X + this.CloseBitmapSize.Width) && mea.Y > this.CloseBitmapLocation.Y && mea.Y < (this.CloseBitmapLocation.Y + this.CloseBitmapSize.Height))
      {
        if (this.m_bIsMouseOverClose == false)
        {
          this.m_bIsMouseOverClose = true;
          this.m_bIsMouseOverUpdateAvailable = false;
          this.m_bIsMouseOverReferenceNameLink1 = false;
          this.m_bIsMouseOverReferenceNameLink2 = false;
          this.m_bIsMouseOverReferenceNameLink3 = false;
          this.m_bIsMouseOverReferenceNameLink4 = false;
          this.Cursor = Cursors.Hand;
          bRefresh = true;
        }
      }
      else if (this.m_rectangleReal_UpdateAvailableLink.Contains(new Point(mea.X, mea.Y)))
      {
        if (this.m_bIsMouseOverUpdateAvailable == false)
        {
          this.m_bIsMouseOverClose = false;
          this.m_bIsMouseOverUpdateAvailable = true;
          this.m_bIsMouseOverReferenceNameLink1 = false;
          this.m_bIsMouseOverReferenceNameLink2 = false;
          this.m_bIsMouseOverReferenceNameLink3 = false;
          this.m_bIsMouseOverReferenceNameLink4 = false;
          this.Cursor = Cursors.Hand;
          bRefresh = true;
        }
      }
      else if (this.m_rectangleReal_ReferenceNameLink1.Contains(new Point(mea.X, mea.Y)))
      {
        if (this.m_bIsMouseOverReferenceNameLink1 == false)
        {
          this.m_bIsMouseOverClose = false;
          this.m_bIsMouseOverUpdateAvailable = false;
          this.m_bIsMouseOverReferenceNameLink1 = true;
          this.m_bIsMouseOverReferenceNameLink2 = false;
          this.m_bIsMouseOverReferenceNameLink3 = false;
          this.m_bIsMouseOverReferenceNameLink4 = false;
          this.Cursor = Cursors.Hand;
          bRefresh = true;
        }
      }
      else if (this.m_rectangleReal_ReferenceNameLink2.Contains(new Point(mea.X, mea.Y)))
      {
        if (this.m_bIsMouseOverReferenceNameLink2 == false)
        {
          this.m_bIsMouseOverClose = false;
          this.m_bIsMouseOverUpdateAvailable = false;
          this.m_bIsMouseOverReferenceNameLink1 = false;
          this.m_bIsMouseOverReferenceNameLink2 = true;
          this.m_bIsMouseOverReferenceNameLink3 = false;
          this.m_bIsMouseOverReferenceNameLink4 = false;
          this.Cursor = Cursors.Hand;
          bRefresh = true;
        }
      }
      else if (this.m_rectangleReal_ReferenceNameLink3.Contains(new Point(mea.X, mea.Y)))
      {
        if (this.m_bIsMouseOverReferenceNameLink3 == false)
        {
          this.m_bIsMouseOverClose = false;
          this.m_bIsMouseOverUpdateAvailable = false;
          this.m_bIsMouseOverReferenceNameLink1 = false;
          this.m_bIsMouseOverReferenceNameLink2 = false;
          this.m_bIsMouseOverReferenceNameLink3 = true;
          this.m_bIsMouseOverReferenceNameLink4 = false;
          this.Cursor = Cursors.Hand;
          bRefresh = true;
        }
      }
      else if (this.m_rectangleReal_ReferenceNameLink4.Contains(new Point(mea.X, mea.Y)))
      {
        if (this.m_bIsMouseOverReferenceNameLink4 == false)
        {
          this.m_bIsMouseOverClose = false;
          this.m_bIsMouseOverUpdateAvailable = false;
          this.m_bIsMouseOverReferenceNameLink1 = false;
          this.m_bIsMouseOverReferenceNameLink2 = false;
          this.m_bIsMouseOverReferenceNameLink3 = false;
          this.m_bIsMouseOverReferenceNameLink4 = true;
          this.Cursor = Cursors.Hand;
          bRefresh = true;
        }
      }
      else
      {
        // Outside every zone, the popup repaints only if some hover flag was set, then all flags
        // are cleared and the default cursor is restored.
        if (this.m_bIsMouseOverClose || this.m_bIsMouseOverUpdateAvailable || this.m_bIsMouseOverReferenceNameLink1 || this.m_bIsMouseOverReferenceNameLink2 || this.m_bIsMouseOverReferenceNameLink3 || this.m_bIsMouseOverReferenceNameLink4)
          bRefresh = true;
        this.m_bIsMouseOverClose = false;
        this.m_bIsMouseOverUpdateAvailable = false;
        this.m_bIsMouseOverReferenceNameLink1 = false;
        this.m_bIsMouseOverReferenceNameLink2 = false;
        this.m_bIsMouseOverReferenceNameLink3 = false;
        this.m_bIsMouseOverReferenceNameLink4 = false;
        this.Cursor = Cursors.Default;
      }
      if (bRefresh)
        this.Refresh();
    }

    /// <summary>
    /// Records the press for the pressed close frame. Only the close button needs a repaint here,
    /// because no other zone has a pressed look.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs mea)
    {
      base.OnMouseDown(mea);
      this.m_bIsMouseDown = true;
      if (this.m_bIsMouseOverClose)
        this.Refresh();
    }

    /// <summary>
    /// Acts on whichever hover flag is set at release, not on where the press began. Each branch
    /// hides the popup before raising its event, so handlers find it already Hidden.
    /// </summary>
    protected override void OnMouseUp(MouseEventArgs mea)
    {
      base.OnMouseUp(mea);
      this.m_bIsMouseDown = false;
      if (this.m_bIsMouseOverClose)
      {
        this.HideIt();
        //notify that the user clicked Close
        if (this.CloseClick != null) this.CloseClick(this, new EventArgs());
      }
      else if (this.m_bIsMouseOverUpdateAvailable)
      {
        this.m_bSelectionClicked = true;
        this.HideIt();
        //notify that the user want to see the update
        if (this.UpdateAvailableClick != null) this.UpdateAvailableClick(this, new EventArgs());
      }
      else if (this.m_bIsMouseOverReferenceNameLink1 | this.m_bIsMouseOverReferenceNameLink2 | this.m_bIsMouseOverReferenceNameLink3 | this.m_bIsMouseOverReferenceNameLink4)
      {
        // The selection flag is set before HideIt so that FlushMemory is skipped. The slot's
        // stored index is copied to ReferenceNameIndexSelected before the event is raised.
        this.m_bSelectionClicked = true;
        if (this.m_bIsMouseOverReferenceNameLink1)
        {
          this.m_iReferenceNameIndexSelected = this.m_iReferenceNameIndex1;
        }
        else if (this.m_bIsMouseOverReferenceNameLink2)
        {
          this.m_iReferenceNameIndexSelected = this.m_iReferenceNameIndex2;
        }
        else if (this.m_bIsMouseOverReferenceNameLink3)
        {
          this.m_iReferenceNameIndexSelected = this.m_iReferenceNameIndex3;
        }
        else if (this.m_bIsMouseOverReferenceNameLink4)
        {
          this.m_iReferenceNameIndexSelected = this.m_iReferenceNameIndex4;
        }
        this.HideIt();
        //notify that the user clicked a name
        if (this.ReferenceNameClick != null) this.ReferenceNameClick(this, new EventArgs());
      }
    }

    /// <summary>
    /// All drawing happens here, in an off-screen bitmap the size of the background: first the
    /// background, then the close frame, then the text. The bitmap is then copied to the screen in
    /// one DrawImage. The buffer size is read from BackgroundBitmap before its null check, so a
    /// background must be set before the form is first painted.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs pea)
    {
      Graphics grfx1 = pea.Graphics;
      grfx1.PageUnit = GraphicsUnit.Pixel;

      Graphics grfx;
      Bitmap obitmap_Buffer = new Bitmap(this.BackgroundBitmap.Width, this.BackgroundBitmap.Height);
      grfx = Graphics.FromImage(obitmap_Buffer);
      //
      //Background
      if (this.BackgroundBitmap != null)
      {
        grfx.DrawImage(this.BackgroundBitmap, 0, 0, this.BackgroundBitmap.Width, this.BackgroundBitmap.Height);
      }
      //
      //Close button
      DrawCloseButton(grfx);
      //
      DrawText(grfx);
      grfx1.DrawImage(obitmap_Buffer, 0, 0);
      grfx.Dispose();
      obitmap_Buffer.Dispose();
    }
  }
}
