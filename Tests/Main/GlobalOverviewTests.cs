/*
 * Checks the global overview screens end to end: each test registers feed bodies with
 * TestProfile.Serve, sets the USER switches, runs an update through UPDATER.PerformUpdate or
 * through frmMain, and asserts on the USER data strings, alert levels, counts and form state. The
 * static helpers build the feed XML with times relative to the current UTC clock, so the age rules
 * (24 hours for M6+, 2 hours for tsunami bulletins) hold whenever the tests run. ServeAll and
 * Update are shared by the first two tests; AlertRules replaces some feeds after ServeAll and runs
 * several updates in a row. Served bodies live as files under the folder named by the
 * WEBSTANDIN_DATA variable, laid out by host and path, which lets tests write or delete them
 * directly.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EarthAlerts;
using Xunit;

/// <summary>
/// The global overview screens filled by UPDATER.PerformUpdate from feeds in the web stand-in.
/// </summary>
public class GlobalOverviewTests
{
    /// <summary>
    /// Formats the UTC time dHours from now with the invariant culture, so month and day names stay
    /// English whatever the machine's culture; a negative dHours gives a past time.
    /// </summary>
    internal static string Utc(double dHours, string sFormat) => DateTime.UtcNow.AddHours(dHours).ToString(sFormat, System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>
    /// Builds one Atom entry in the USGS layout. The epicenter time is the UTC time plus 8 hours:
    /// for dHoursAgo 2 it is 6 hours ahead of now. The georss:point holds "24.0 121.7", latitude
    /// then longitude.
    /// </summary>
    internal static string QuakeEntry(string sId, string sMagnitude, double dHoursAgo) =>
        "<entry><id>urn:earthquake-usgs-gov:us:" + sId + "</id><title>M " + sMagnitude + " - 10km NE of Hualien City, Taiwan</title>" +
        "<updated>" + Utc(-dHoursAgo, "yyyy-MM-ddTHH:mm:ssZ") + "</updated>" +
        "<link rel=\"alternate\" type=\"text/html\" href=\"http://earthquake.usgs.gov/earthquakes/eventpage/" + sId + "\"/>" +
        "<summary type=\"html\"><![CDATA[<dl><dt>Time</dt><dd>" + Utc(-dHoursAgo, "yyyy-MM-dd HH:mm:ss") + " UTC</dd><dd>" + Utc(8 - dHoursAgo, "yyyy-MM-dd HH:mm:ss") + " +08:00 at epicenter</dd>" +
        "<dt>Location</dt><dd>24.000&deg;N 121.700&deg;E</dd><dt>Depth</dt><dd>10.00 km (6.21 mi)</dd></dl>]]></summary>" +
        "<georss:point>24.0 121.7</georss:point></entry>";

    /// <summary>
    /// Wraps the entries in an Atom feed with the georss namespace declared, so the georss:point of
    /// each entry is well formed XML.
    /// </summary>
    internal static string QuakeFeed(params string[] sEntries) =>
        "<?xml version=\"1.0\" encoding=\"utf-8\"?><feed xmlns=\"http://www.w3.org/2005/Atom\" xmlns:georss=\"http://www.georss.org/georss\">" +
        "<title>USGS Magnitude 2.5+ Earthquakes, Past Week</title><updated>" + Utc(0, "yyyy-MM-ddTHH:mm:ssZ") + "</updated><id>urn:usgs</id>" + string.Concat(sEntries) + "</feed>";

    /// <summary>
    /// A minimal RSS 2.0 channel; an empty sPubDate gives an empty pubDate element.
    /// </summary>
    internal static string Rss(string sPubDate, string sItems) =>
        "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>t</title><link>http://x/</link><description>d</description><pubDate>" + sPubDate + "</pubDate>" + sItems + "</channel></rss>";

    /// <summary>
    /// The description is put in CDATA so that HTML in it reaches the program as text and not as
    /// child elements.
    /// </summary>
    internal static string Item(string sTitle, string sLink, string sDescription) =>
        "<item><title>" + sTitle + "</title><link>" + sLink + "</link><description><![CDATA[" + sDescription + "]]></description></item>";

    /// <summary>
    /// The link ends with the bulletin time as year.month.day.hourminute, dHoursAgo before now; the
    /// age rules for tsunami bulletins are checked against these times.
    /// </summary>
    internal static string PtwcItem(string sTitle, double dHoursAgo) =>
        Item(sTitle, "http://ptwc.weather.gov/text.php?id=pacific.TSUPAC." + Utc(-dHoursAgo, "yyyy.MM.dd.HHmm"),
            "<pre>\nTSUNAMI MESSAGE NUMBER 1\nLOCATION NEAR EAST COAST OF HONSHU JAPAN\n</pre>");

    /// <summary>The four feeds: a week of earthquakes with an M6.2 of today, a PTWC warning,
    /// a weekly volcano report with new activity and an active NHC storm.</summary>
    internal static void ServeAll()
    {
        // Entries 2, 30 and 100 hours old: the M6.2 is within 24 hours and so raises the M6+
        // alert, and with a 5.0 minimum the M4.5 is dropped, leaving 2 events.
        TestProfile.Serve("http://earthquake.usgs.gov/earthquakes/feed/v1.0/summary/2.5_week.atom",
            QuakeFeed(QuakeEntry("us6a", "6.2", 2), QuakeEntry("us4b", "4.5", 30), QuakeEntry("us5c", "5.1", 100)));
        // One warning half an hour old, inside the 2 hour window.
        TestProfile.Serve("http://ptwc.weather.gov/feeds/ptwc_rss_pacific.xml", Rss("", PtwcItem("Tsunami Warning Number 1", 0.5)));
        // The pubDate is today at midnight UTC; the " - NEW" title suffix marks new activity and "
        // - Ongoing" continuing activity.
        TestProfile.Serve("http://www.volcano.si.edu/news/WeeklyVolcanoRSS.xml", Rss(Utc(0, "ddd, dd MMM yyyy 00:00:00 +0000"),
            Item("Etna (Italy)  - NEW", "http://www.volcano.si.edu/", "<p>Lava fountains at the summit.</p>") +
            Item("Fuego (Guatemala)  - Ongoing", "http://www.volcano.si.edu/", "<p>Explosions continue.</p>")));
        // Five hours before now in UTC; printed and labelled EDT, four hours behind UTC, the
        // advisory reads as issued one hour ago.
        DateTime dtIssued = DateTime.UtcNow.AddHours(-4 - 1);
        TestProfile.Serve("http://www.nhc.noaa.gov/index-at.xml", Rss("",
            Item("Hurricane Zeta Public Advisory Number 5", "http://www.nhc.noaa.gov/text/MIATCPAT1.shtml",
                "Issued at " + dtIssued.ToString("hhmm tt", System.Globalization.CultureInfo.InvariantCulture) + " EDT " + dtIssued.ToString("ddd MMM dd yyyy", System.Globalization.CultureInfo.InvariantCulture))));
        // The advisory page the item links to; its 100 MPH winds fall in the Category 2 range of
        // 96 to 110 mph, which the first test expects.
        TestProfile.Serve("http://www.nhc.noaa.gov/text/MIATCPAT1.shtml", "<html><pre>\nBULLETIN\nHURRICANE ZETA ADVISORY NUMBER 5\nMAXIMUM SUSTAINED WINDS 100 MPH\n$$\n</pre></html>");
    }

    /// <summary>
    /// Runs one full update for the global feeds only, from whatever was last served.
    /// </summary>
    internal static void Update()
    {
        TestProfile.Ensure();
        // The United States retrievals are turned off so only the global feeds are asked for.
        USER.Retrieve_UnitedStates_SevereWeather = USER.Retrieve_UnitedStates_Volcano = USER.Retrieve_UnitedStates_Fire = USER.Retrieve_UnitedStates_Landslide = false;
        // Of the tropical regions only the North Atlantic is enabled, so the outlook loop builds
        // one section at most.
        USER.Retrieve_Global_Earthquake = USER.Retrieve_Global_Tsunami = USER.Retrieve_Global_Volcano = USER.Retrieve_Global_Tropical = USER.Retrieve_Global_Tropical_NorthAtlantic = true;
        UPDATER.DoAllTasks = true;
        // The outlook loop in UPDATER stops when the mode is Update_Stopped or
        // Update_ConnectionProblem, so the mode is set to Updating before the update starts.
        UPDATER.Status_CurrentMode = Program.enumStatus_CurrentMode.Updating;
        UPDATER.PerformUpdate();
    }

    // Update Now on the four feeds (with the volcano names KMZ and an outlook page): each global
    // screen's USER data, the alert levels and counts the tree and the active-alerts list show, the stamp.
    [Fact]
    public void UpdateNowFillsTheGlobalScreens()
    {
        ServeAll();
        // Builds a KMZ in memory: a zip with one doc.kml entry holding a single Etna placemark;
        // the zip is left open on the stream so its bytes can be read after the archive is
        // disposed.
        var oKmz = new MemoryStream();
        using (var oZip = new System.IO.Compression.ZipArchive(oKmz, System.IO.Compression.ZipArchiveMode.Create, true))
        using (var oWriter = new StreamWriter(oZip.CreateEntry("doc.kml").Open()))
            oWriter.Write("<kml><Placemark><name>Etna</name><description><![CDATA[<img src=\"http://www.volcano.si.edu/Photos/small/etna.jpg\"><b>Summit Elev:</b> 3,357 m]]></description><latitude>37.748</latitude><longitude>14.999</longitude></Placemark></kml>");
        // Written straight to the path the served files use, by host and path, because the KMZ is
        // binary.
        string sKmz = Path.Combine(Environment.GetEnvironmentVariable("WEBSTANDIN_DATA"), "www.volcano.si.edu", "ge", "GVPWorldVolcanoes-List.kmz");
        Directory.CreateDirectory(Path.GetDirectoryName(sKmz));
        File.WriteAllBytes(sKmz, oKmz.ToArray());
        // The holocene list links Etna to vn=211060, which the volcano screen shows as its VNUM.
        TestProfile.Serve("http://www.volcano.si.edu/list_volcano_holocene.cfm", "<a href=\"volcano.cfm?vn=211060\">Etna</a>");
        // A page with a pre block and a line holding " AM ", so Global_Tropical_Outlook_Report
        // takes the pre text and also writes an ISSUED line.
        TestProfile.Serve("http://www.wunderground.com/tropical/ABNT20.html", "<pre>\nTropical Weather Outlook\n800 AM EDT Sun Dec 13 2026\nNo storms expected.\n$$\n</pre>");
        // Emptied so the assertions see only what this update writes.
        USER.Data_Global_Volcano = "";
        Update();

        Assert.Equal(Program.enumAlertLevel_Earthquake.Alert_Mag6Plus, USER.Data_Global_Earthquake_AlertLevel);
        // Count is 2: the M6.2 and M5.1 pass the minimum.
        Assert.Equal(2, USER.Data_Global_Earthquake_Count);    // the M4.5 is under the 5.0 minimum
        Assert.Contains("MAGNITUDE:\t6.2 (Strong)", USER.Data_Global_Earthquake);
        Assert.Contains("*** Earthquake Alert: Event ID ***\nus6a", USER.Data_Global_Earthquake);
        Assert.Equal(Program.enumAlertLevel_Tsunami.Alert_Warning, USER.Data_Global_Tsunami_AlertLevel);
        Assert.Contains("http://ptwc.weather.gov/ptwc/images/npacific_map.jpg", USER.Data_Global_Tsunami);
        Assert.Equal(Program.enumAlertLevel_Volcano_Global.Alert_NewActivity, USER.Data_Global_Volcano_AlertLevel);
        Assert.Equal(2, USER.Data_Global_Volcano_Count);
        Assert.Contains("ETNA (VNUM #211060)", USER.Data_Global_Volcano);
        // The KMZ gives the small photo path; the screen is expected to hold the full-size path
        // made from it.
        Assert.Contains("*** Smithsonian URL - VOLCANO PHOTO ***\nhttp://www.volcano.si.edu/Photos/full/etna.jpg", USER.Data_Global_Volcano);
        Assert.Equal(Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory2, USER.Data_Global_Tropical_Cyclone_AlertLevel);
        Assert.Contains("Hurricane ZETA", USER.Data_Global_Tropical_Cyclone);
        Assert.Contains("Tropical Weather Outlook for the NORTH ATLANTIC", USER.Data_Global_Tropical_WeatherOutlook);
        Assert.StartsWith("Updated: ", USER.Application_LastUpdated_Text);
        // At least one active alert from each of earthquake, tsunami, volcano and tropical; the
        // count is shown in the failure message.
        Assert.True(USER.Application_ActiveAlerts_Count >= 4, USER.Application_ActiveAlerts_Count.ToString());
        // After the update the mode goes back to Idle with Auto Update on, or Disabled with it
        // off.
        Assert.Equal(UPDATER.AutoUpdate == Program.enumApplication_AutoUpdate.On ? Program.enumStatus_CurrentMode.Idle : Program.enumStatus_CurrentMode.Disabled, UPDATER.Status_CurrentMode);
    }

    // The rules the screens rest on: the magnitude minimum, M6+ only within 24 hours, the highest tsunami
    // level first and only bulletins of the last 2 hours, volcano alert only for new activity, the
    // tropical level from the advisory's winds; a missing feed keeps the previous data.
    [Fact]
    public void AlertRules()
    {
        ServeAll();
        // With the 5.0 minimum set below: the M7.1 is 30 hours old, the M5.6 passes, the M4.9 is
        // dropped, so 2 events and no M6+ alert.
        TestProfile.Serve("http://earthquake.usgs.gov/earthquakes/feed/v1.0/summary/2.5_week.atom",
            QuakeFeed(QuakeEntry("us7x", "7.1", 30), QuakeEntry("us5y", "5.6", 1), QuakeEntry("us4z", "4.9", 1)));
        // Advisory 0.2 hours, watch 0.4 hours and warning 3 hours old: the warning falls outside
        // the 2 hour window, leaving 2 bulletins with the watch as the highest level.
        TestProfile.Serve("http://ptwc.weather.gov/feeds/ptwc_rss_pacific.xml", Rss("",
            PtwcItem("Tsunami Advisory Number 2", 0.2) + PtwcItem("Tsunami Watch Number 1", 0.4) + PtwcItem("Tsunami Warning Number 9", 3)));
        TestProfile.Serve("http://www.volcano.si.edu/news/WeeklyVolcanoRSS.xml", Rss(Utc(0, "ddd, dd MMM yyyy 00:00:00 +0000"),
            Item("Fuego (Guatemala)  - Ongoing", "http://www.volcano.si.edu/", "<p>Explosions continue.</p>")));
        // No html wrapper this time; the pre block alone is enough. 45 MPH lies in the tropical
        // storm range of 39 to 73 mph.
        TestProfile.Serve("http://www.nhc.noaa.gov/text/MIATCPAT1.shtml", "<pre>\nTROPICAL STORM ZETA ADVISORY NUMBER 5\nMAXIMUM SUSTAINED WINDS 45 MPH\n$$\n</pre>");
        USER.Data_Global_Volcano = "";
        USER.Retrieve_Global_Earthquake_MagnitudeMinimum = 5.0m;
        Update();
        Assert.Equal(Program.enumAlertLevel_Earthquake.Info, USER.Data_Global_Earthquake_AlertLevel);   // the M7.1 is 30 hours old
        Assert.Equal(2, USER.Data_Global_Earthquake_Count);
        Assert.Equal(Program.enumAlertLevel_Tsunami.Alert_Watch, USER.Data_Global_Tsunami_AlertLevel);   // the warning is 3 hours old
        Assert.Equal(2, USER.Data_Global_Tsunami_Count);
        Assert.Equal(Program.enumAlertLevel_Volcano_Global.Info, USER.Data_Global_Volcano_AlertLevel);
        Assert.Equal(Program.enumAlertLevel_TropicalCyclone.Alert_TropicalStorm, USER.Data_Global_Tropical_Cyclone_AlertLevel);

        // With a 7.0 minimum only the M7.1 is left.
        USER.Retrieve_Global_Earthquake_MagnitudeMinimum = 7.0m;
        // Deleting the served file makes the PTWC feed fail to download, so the tsunami data from
        // the previous update must be kept.
        File.Delete(Path.Combine(Environment.GetEnvironmentVariable("WEBSTANDIN_DATA"), "ptwc.weather.gov", "feeds", "ptwc_rss_pacific.xml"));
        Update();
        Assert.Equal(1, USER.Data_Global_Earthquake_Count);
        Assert.Contains("EVENT ID:\tus7x", USER.Data_Global_Earthquake);
        Assert.Equal(Program.enumAlertLevel_Tsunami.Alert_Watch, USER.Data_Global_Tsunami_AlertLevel);   // previous feed kept
        // Put back so the next update counts as before.
        USER.Retrieve_Global_Earthquake_MagnitudeMinimum = 5.0m;

        // Only the advisory page changes; the NHC feed from ServeAll still links to it.
        TestProfile.Serve("http://www.nhc.noaa.gov/text/MIATCPAT1.shtml", "<pre>\nHURRICANE ZETA ADVISORY NUMBER 5\nMAXIMUM SUSTAINED WINDS 130 MPH\n$$\n</pre>");
        Update();
        Assert.Equal(Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory4, USER.Data_Global_Tropical_Cyclone_AlertLevel);   // 130-156 mph
    }

    // Update Now in the window, run by the main timer: the two settings files backed up, the update, the
    // post-update tasks (Update Now again, connection online, the tree's counts); the active-alerts list's
    // tsunami row opens the tsunami screen; Auto Update off, then on at 20 minutes: the last update is put
    // on the previous multiple of 20 minutes past the hour and the next one is due at the following.
    [Fact]
    public void UpdateNowActiveAlertsListAndAutoUpdateFromTheWindow()
    {
        ServeAll();
        TestProfile.Ensure();
        USER.Retrieve_UnitedStates_SevereWeather = USER.Retrieve_UnitedStates_Volcano = USER.Retrieve_UnitedStates_Fire = USER.Retrieve_UnitedStates_Landslide = false;
        USER.Retrieve_Global_Earthquake = USER.Retrieve_Global_Tsunami = USER.Retrieve_Global_Volcano = USER.Retrieve_Global_Tropical = true;
        bool bUnitedStates = USER.Application_FeatureEnabled_Locations_UnitedStates;
        int iInterval = USER.Application_UpdateInterval;
        // The previous values are saved above and put back in the finally block.
        USER.Application_FeatureEnabled_Locations_UnitedStates = false;    // else the main timer waits for a U.S. location
        // The backups are deleted first so their presence afterwards proves the update made them.
        foreach (string sFile in new[] { "User_Settings.xml", "User_Data.xml" }) File.Delete(Program.g_sPath_EA_ApplicationData_Backup + sFile);
        // Flags for reading the private static fields of UPDATER.
        var oStatic = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
        using (var f = new frmMain())
        try
        {
            // Reading Handle creates the window handle before the form is shown.
            IntPtr h = f.Handle;
            f.Show();   // frmMain_Load starts the main timer
            var oUpdateLink = (LinkLabel)NotificationTests.Get(f, "linkMain_StartStopUpdate");
            // Clicking the start/stop link starts Update Now.
            NotificationTests.Call(f, "linkMain_Click", oUpdateLink, null);
            bool bStarted = false;
            // Waits up to 1200 rounds of 100 ms, 120 seconds, pumping messages so the main timer
            // can run, until the status has been seen as UpdatingNow and then back to NotUpdating.
            for (int i = 0; i < 1200 && !(bStarted && NotificationTests.Get(f, "m_iUpdatingStatusCheck").ToString() == "NotUpdating"); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
                bStarted |= NotificationTests.Get(f, "m_iUpdatingStatusCheck").ToString() == "UpdatingNow";
            }
            Assert.True(bStarted);
            Assert.True(File.Exists(Program.g_sPath_EA_ApplicationData_Backup + "User_Settings.xml"));
            Assert.True(File.Exists(Program.g_sPath_EA_ApplicationData_Backup + "User_Data.xml"));
            // The link text returns to Update Now once the update is over.
            Assert.Equal("       Update Now", oUpdateLink.Text);
            Assert.Equal(Program.enumStatus_InternetConnection.Online, UPDATER.Status_InternetConnection);
            TreeNode oGlobal = ((TreeView)NotificationTests.Get(f, "tvMain_Screens")).Nodes[0];
            Assert.StartsWith("Global overview (", oGlobal.Text);
            // Two events, one of them the M6.2 alert.
            Assert.Equal("Earthquake (2 events, 1 alert)", oGlobal.Nodes[0].Text);

            // Rebuilds the active-alerts list from the new data before its tsunami row is looked
            // for.
            NotificationTests.Call(f, "Main_ActiveAlerts_CreateList");
            LinkLabel oTsunami = null;
            foreach (Control o in ((Control)NotificationTests.Get(f, "tblpnlActiveAlerts")).Controls)
                if (o is LinkLabel && o.Text.Contains("Tsunami")) oTsunami = (LinkLabel)o;
            NotificationTests.Call(f, "linkMain_ActiveAlertsList_Click", oTsunami, null);
            Assert.Equal("Global", NotificationTests.Get(f, "m_iCurrentPosition_Main").ToString());
            Assert.Equal("Tsunami", NotificationTests.Get(f, "m_iCurrentPosition_Screen_Global").ToString());

            var oAutoLink = (LinkLabel)NotificationTests.Get(f, "linkMain_AutoUpdate");
            // A click toggles Auto Update, so it is first made On when Off, and the next click
            // then always turns it off.
            if (UPDATER.AutoUpdate == Program.enumApplication_AutoUpdate.Off) NotificationTests.Call(f, "linkMain_Click", oAutoLink, null);
            NotificationTests.Call(f, "linkMain_Click", oAutoLink, null);
            Assert.Equal(Program.enumStatus_CurrentMode.Disabled, UPDATER.Status_CurrentMode);
            Assert.Equal("     Auto Update OFF", oAutoLink.Text);
            USER.Application_UpdateInterval = 20;
            NotificationTests.Call(f, "linkMain_Click", oAutoLink, null);
            // Taken right after the click so the elapsed time below is measured from the moment
            // the interval was set.
            DateTime dtNow = DateTime.Now;
            var dtLast = (DateTime)typeof(UPDATER).GetField("m_dtLastUpdateStarted", oStatic).GetValue(null);
            var oNext = (System.Timers.Timer)typeof(UPDATER).GetField("Timer_UpdateInitializer", oStatic).GetValue(null);
            Assert.Equal(Program.enumStatus_CurrentMode.Idle, UPDATER.Status_CurrentMode);
            // The last update is put on a whole multiple of 20 minutes, second zero.
            Assert.Equal(0, dtLast.Minute % 20 + dtLast.Second);
            // Time since that mark plus the timer's remaining interval is one interval, 1200
            // seconds, with 2 seconds of slack: at 10:47:30 the mark is 10:40:00, 450 seconds have
            // passed and about 750 remain.
            Assert.InRange((dtNow - dtLast).TotalSeconds + oNext.Interval / 1000, 1198, 1200);
        }
        finally
        {
            NotificationTests.EndLoad(f);
            NotificationTests.Set(f, "m_bIsTaskbarMode", false);   // its handler stays on the popup's static click event
            USER.Application_FeatureEnabled_Locations_UnitedStates = bUnitedStates;
            USER.Application_UpdateInterval = iInterval;
        }
    }

    // A click on a scaled screen image opens it in the image viewer at the size that fits the screen;
    // a legend link opens its embedded Legend_<name>.png at its own size, one legend viewer at a time.
    [Fact]
    public void ImageClickAndLegendLinkOpenTheImageViewer()
    {
        TestProfile.Ensure();
        // Finds the open image viewer with the given title, or null.
        frmImageViewer Viewer(string sTitle)
        {
            foreach (Form o in Application.OpenForms) if (o is frmImageViewer && o.Text == sTitle) return (frmImageViewer)o;
            return null;
        }
        // Reads the viewer's private pbImage picture box.
        PictureBox Box(frmImageViewer o) => (PictureBox)typeof(frmImageViewer).GetField("pbImage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);
        using (var f = new frmMain())
        {
            IntPtr h = f.Handle;
            // The Tag names the legend, here Legend_Earthquake.png.
            var oLegend = new LinkLabel { Text = "Earthquake magnitude scale", Tag = "Earthquake" };
            NotificationTests.Call(f, "linkContent_AdditionalInfo_Click", oLegend, null);
            frmImageViewer oViewer = Viewer("Earthquake magnitude scale");
            // The legend opens at its own size, 16 by 16 pixels.
            Assert.Equal(new System.Drawing.Size(16, 16), Box(oViewer).Size);
            Assert.True(Program.g_bIsShowingLegend_ImageViewer);
            oViewer.Close();
            // The flag is cleared when the legend viewer closes, so another legend can be opened.
            Assert.False(Program.g_bIsShowingLegend_ImageViewer);

            var oPicture = (PictureBox)NotificationTests.Get(f, "pbContent_Primary");
            // A 4000 by 3000 image, larger than the working area, so the viewer has to scale it
            // down.
            oPicture.Image = new System.Drawing.Bitmap(4000, 3000);
            oPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            NotificationTests.Call(f, "pbContent_Click", oPicture, EventArgs.Empty);
            oViewer = Viewer("Earth Alerts - Image Viewer");
            Assert.InRange(Box(oViewer).Width, 500, SystemInformation.WorkingArea.Width - 100);
            // The height stays within one pixel of three quarters of the width, keeping the
            // image's 4:3 shape.
            Assert.InRange(Box(oViewer).Height - Box(oViewer).Width * 3 / 4, -1, 1);
            oViewer.Close();
        }
    }

    // News: the Google News search for the keywords through the embedded XSL, as the news screen shows it.
    [Fact]
    public void NewsSearchIsShownThroughTheEmbeddedXsl()
    {
        TestProfile.Ensure();
        // One item whose description link carries a target attribute.
        TestProfile.Serve("https://news.google.com/_/rss/search?q=volcano&hl=en-US&gl=US&ceid=US:en", Rss("",
            Item("Etna erupts again", "http://news.example/etna", "<a href=\"http://news.example/etna\" target=\"_blank\">Lava at the summit</a>")));
        string sHtml = UPDATER.Utility_Download_NewsRSS(true, "volcano");
        // The XSL renders the item title as a link with class "title".
        Assert.Contains("<a class=\"title\" href=\"http://news.example/etna\">Etna erupts again</a>", sHtml);
        // The description link is kept with its href but without the target attribute.
        Assert.Contains("<a href=\"http://news.example/etna\">Lava at the summit</a>", sHtml);
        // A search for keywords that were never served gives an empty string.
        Assert.Equal("", UPDATER.Utility_Download_NewsRSS(true, "nothing_served"));
    }

    // Google Earth links: the stand-in found through the registry key the README start writes, and each
    // file the program asks it to open recorded in its opened.log.
    [Fact]
    public void GoogleEarthLinkOpensTheDownloadedKml()
    {
        TestProfile.Ensure();
        // The folder of the test assembly, where the Google Earth program found through the
        // registry writes opened.log.
        string sFolder = Path.GetDirectoryName(typeof(GlobalOverviewTests).Assembly.Location);
        string sLog = Path.Combine(sFolder, "opened.log");
        // Deleted so the log found below is written by this test.
        File.Delete(sLog);
        TestProfile.Serve("http://earthquake.usgs.gov/earthquakes/feed/v1.0/detail/us6a.kml", "<kml/>");
        using (var oKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Google\Google Earth\autoupdate"))
        {
            object oPrevious = oKey.GetValue("AppPath");
            // Points the registry value at the test folder, so GoogleEarth_IsInstalled finds the
            // program there.
            oKey.SetValue("AppPath", sFolder);
            bool bStarting = Program.g_bApplicationStarting;
            // The starting flag is raised for the check and restored after it.
            Program.g_bApplicationStarting = true;
            Program.g_sPath_GoogleEarth = "";
            try { Assert.True(Program.GoogleEarth_IsInstalled()); }
            finally { Program.g_bApplicationStarting = bStarting; if (oPrevious != null) oKey.SetValue("AppPath", oPrevious); }
        }
        Program.GoogleEarth_DownloadData_LaunchApp("http://earthquake.usgs.gov/earthquakes/feed/v1.0/detail/us6a.kml", "Earthquake_us6a.kml", true);
        // Polls up to 100 times at 100 ms, 10 seconds, for the log to appear.
        for (int i = 0; i < 100 && !File.Exists(sLog); i++) System.Threading.Thread.Sleep(100);
        Program.g_sPath_GoogleEarth = "";    // the other tests run without it, as on a fresh machine
        // Each log line holds the opened file name, a tab and "exists" when the downloaded file
        // was there.
        Assert.Contains("Earthquake_us6a.kml\texists", File.ReadAllText(sLog));
    }
}
