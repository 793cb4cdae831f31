/*
 * Exercises the four United States overview sources by writing feed files with TestProfile.Serve,
 * running the updater against them and reading what it stored. The end-to-end tests go through
 * Update, which turns on only the named USER.Retrieve_ properties, calls the private
 * UPDATER.PerformUpdate by reflection and then asserts on USER properties. The rule tests go
 * through Run, which calls a single private procedure, and read the updater's m_ fields back with
 * Field. All of this state is static and shared between tests, so each rule test first resets the
 * fields it checks with SetField. The screen test reuses the four update tests to fill the data,
 * then drives a frmMain that is never displayed through its private tree and content methods.
 */
using System;
using System.Reflection;
using EarthAlerts;
using Xunit;

/// <summary>
/// The United States overview screens (severe weather, volcano, fire, landslide): each download
/// procedure against feeds served by the web stand-in, as UPDATER.PerformUpdate runs it with only
/// that source turned on, the USER data it fills, and the rules those screens rest on.
/// </summary>
public class UnitedStatesOverviewTests
{
    /// <summary>
    /// UPDATER is looked up by name because the tests reach it only through reflection.
    /// </summary>
    private static readonly Type m_tUpdater = typeof(FeedRSS).Assembly.GetType("EarthAlerts.UPDATER");
    /// <summary>
    /// Covers both private and public static members, so Field, SetField and the GetMethod calls
    /// below find either kind.
    /// </summary>
    private const BindingFlags m_iStatic = BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
    /// <summary>
    /// Reports break lines with a bare "\n", so wrapping a text in LF on both sides checks that it
    /// stands on a line of its own.
    /// </summary>
    private const string LF = "\n";

    /// <summary>
    /// GetField returns null for a misspelt name, so a wrong field name fails here with a
    /// NullReferenceException rather than with a false assert.
    /// </summary>
    private static object Field(string sName) => m_tUpdater.GetField(sName, m_iStatic).GetValue(null);

    private static void SetField(string sName, object oValue) => m_tUpdater.GetField(sName, m_iStatic).SetValue(null, oValue);

    /// <summary>One update pass with only the named USER.Retrieve_ sources turned on.</summary>
    private static void Update(params string[] saRetrieve)
    {
        // Ensure builds the temporary profile only on the first call, so every test after that
        // reuses the same paths and loaded settings.
        TestProfile.Ensure();
        // Every public static bool named Retrieve_ is set: true when it is listed, otherwise
        // false. For example, Update("Retrieve_UnitedStates_Fire") leaves only the fire source on.
        foreach (PropertyInfo oProperty in typeof(USER).GetProperties(BindingFlags.Static | BindingFlags.Public))
            if (oProperty.Name.StartsWith("Retrieve_") && oProperty.PropertyType == typeof(bool))
                oProperty.SetValue(null, Array.IndexOf(saRetrieve, oProperty.Name) >= 0);
        // Both location lists are emptied so the pass has no saved locations, including any left
        // by earlier tests.
        USER.Locations_Global.Clear();
        USER.Locations_UnitedStates.Clear();
        // Update and Run both put m_iStatus_CurrentMode in the Updating state, the mode whose name
        // matches a running pass. A procedure that throws reaches the test as a
        // TargetInvocationException from Invoke.
        m_tUpdater.GetProperty("DoAllTasks", m_iStatic).SetValue(null, true);
        SetField("m_iStatus_CurrentMode", Program.enumStatus_CurrentMode.Updating);
        m_tUpdater.GetMethod("PerformUpdate", m_iStatic).Invoke(null, null);
    }

    /// <summary>
    /// Serve writes the content into the folder that TestProfile.Serve derives from the URL's host
    /// and path, so a request for that URL gets it back.
    /// </summary>
    private static void Serve(string sUrl, string sContent) => TestProfile.Serve(sUrl, sContent);

    /// <summary>
    /// Wraps the items in an RSS 2.0 channel that has the title, link and description the standard
    /// requires, so the feed parses even when sItems is empty.
    /// </summary>
    private static string Rss(string sItems) => "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>t</title><link>http://x/</link><description>d</description>" + sItems + "</channel></rss>";

    // ===== Severe weather: an SPC tornado watch (RSS, watch page, probabilities) =====
    [Fact]
    public void SevereWeatherUpdateCollectsTheTornadoWatchAndRaisesTheTornadoLevel()
    {
        DateTime dtNow = DateTime.UtcNow;
        DateTime dtExpires = dtNow.AddHours(6);
        // The description gives the issue and expiry times as ddHHmm followed by Z, with the
        // expiry six hours ahead, so the watch is still current when it is read.
        Serve("http://www.spc.noaa.gov/products/spcwwrss.xml", Rss(
            "<item><title>SPC Tornado Watch 142</title><link>http://www.spc.noaa.gov/products/watch/ww0142.html</link>"
            + "<description>WW 142 TORNADO OK TX " + dtNow.ToString("ddHHmm") + "Z - " + dtExpires.ToString("ddHHmm") + "Z</description>"
            + "<pubDate>" + dtNow.ToString("ddd, dd MMM yyyy HH:mm:ss") + " +0000</pubDate></item>"));
        // The second watch feed is served empty, so the only watch comes from the first feed.
        Serve("http://www.spc.noaa.gov/products/spcpdswwrss.xml", Rss(""));
        // The watch page's pre text, the probability file and the outlook page are each expected
        // to reappear in the matching report asserted below.
        Serve("http://www.spc.noaa.gov/products/watch/ww0142.html", "<html><body><pre>\nURGENT - IMMEDIATE BROADCAST REQUESTED\nTORNADO WATCH NUMBER 142\nNWS STORM PREDICTION CENTER NORMAN OK\n1255 PM CDT THU JUN 5 2025\n\nTHE NWS STORM PREDICTION CENTER HAS ISSUED A\n\n* TORNADO WATCH FOR PORTIONS OF\nCENTRAL OKLAHOMA\n\nDISCUSSION...SUPERCELLS.\n</pre></body></html>");
        Serve("http://www.spc.noaa.gov/products/watch/wwp0142.txt", "PROB OF 2 OR MORE TORNADOES : 60%");
        // The CSV repeats a header line for each of its sections: the tornado section has one
        // report, the wind section none and the hail section one.
        Serve("http://www.spc.noaa.gov/climo/reports/today_filtered.csv", "Time,F_Scale,Location,County,State,Lat,Lon,Comments\n1830,UNK,3 N Norman,Cleveland,OK,35.26,-97.44,Brief touchdown. (OUN)\nTime,Speed,Location,County,State,Lat,Lon,Comments\nTime,Size,Location,County,State,Lat,Lon,Comments\n1915,175,Edmond,Oklahoma,OK,35.65,-97.48,Golf ball hail. (OUN)\n");
        // The show_tab argument carries the outlook time that the last assert expects as the Day 1
        // map timestamp.
        Serve("http://www.spc.noaa.gov/products/outlook/day1otlk.html", "<html><script>show_tab('otlk_1300')</script><pre>\nSPC AC 051300\n\nDAY 1 CONVECTIVE OUTLOOK\nNWS STORM PREDICTION CENTER NORMAN OK\n0800 AM CDT THU JUN 5 2025\n\n...THERE IS A MODERATE RISK OF SEVERE THUNDERSTORMS...\n</pre></html>");

        Update("Retrieve_UnitedStates_SevereWeather");

        Assert.Equal(1, USER.Data_UnitedStates_SevereWeather_Count);
        Assert.Equal(Program.enumAlertLevel_SevereWeatherWatch.Alert_Tornado, USER.Data_UnitedStates_SevereWeather_AlertLevel);
        // The watch title has to sit on a line of its own in the watch report.
        Assert.Contains(LF + "SPC Tornado Watch 142" + LF, USER.Data_UnitedStates_SevereWeather_Watch);
        Assert.Contains("CENTRAL OKLAHOMA", USER.Data_UnitedStates_SevereWeather_Watch);
        Assert.Contains("PROB OF 2 OR MORE TORNADOES", USER.Data_UnitedStates_SevereWeather_Watch);
        Assert.Contains("Brief touchdown.", USER.Data_UnitedStates_SevereWeather_StormReport);
        Assert.Contains("MODERATE RISK", USER.Data_UnitedStates_SevereWeather_Outlook);
        Assert.Equal("1300", USER.Data_UnitedStates_SevereWeather_SPC_Outlook_Day1_Maps_TimeStamp);
    }

    // ===== Volcano: the USGS CAP RSS, the updates page and the HANS JSON =====
    [Fact]
    public void VolcanoUpdateReportsTheOrangeWatchNoticeWithItsHansLinkAndWebcams()
    {
        // The same identifier appears in the feed's guid and in the JSON notice_url, which ties
        // the feed item to its notice.
        string sNotice = "DOI-USGS-CVO-2026-12-13T10:00:00-08:00";
        Serve("https://volcanoes.usgs.gov/rss/vhpcaprss.xml", Rss(
            "<item><title>CVO MOUNT RAINIER ORANGE/WATCH</title><link>https://volcanoes.usgs.gov/volcanoes/mount_rainier/</link>"
            + "<guid isPermaLink=\"false\">" + sNotice + "</guid>"
            + "<description>December 13, 2026 10:00 - Seismic unrest continues at Mount Rainier.</description>"
            + "<v:colorcode xmlns:v=\"urn:v\">ORANGE</v:colorcode><v:alertlevel xmlns:v=\"urn:v\">WATCH</v:alertlevel></item>"));
        // The updates page names the JSON file only through a script src, and that file is then
        // served at the path it gives.
        Serve("https://volcanoes.usgs.gov/vhp/updates.html", "<script src=\"/vsc/js/json/hans/hansElevated-1765620000.json\"></script>");
        Serve("https://volcanoes.usgs.gov/vsc/js/json/hans/hansElevated-1765620000.json", "[{\"volcano_name\":\"Rainier\",\"notice_url\":\"https://volcanoes.usgs.gov/hans2/view/notice?notice_identifier=" + sNotice + "\",\"color_code\":\"ORANGE\"}]");

        Update("Retrieve_UnitedStates_Volcano");

        Assert.Equal(1, USER.Data_UnitedStates_Volcano_Count);
        Assert.Equal(Program.enumAlertLevel_Volcano_UnitedStates.Alert_WatchOrange, USER.Data_UnitedStates_Volcano_AlertLevel);
        Assert.Contains("Volcano Alert Level = WATCH", USER.Data_UnitedStates_Volcano);
        Assert.Contains("Seismic unrest continues", USER.Data_UnitedStates_Volcano);
        // The report does not keep the JSON notice_url as served: it holds a hans_notice.html link
        // built from the same notice identifier.
        Assert.Contains("hans_notice.html?notice_identifier=" + sNotice, USER.Data_UnitedStates_Volcano);
        // Nothing served names a webcam, so these two lines come from the program's own data for
        // this volcano.
        Assert.Contains("*** USGS URL - VOLCANO WEBCAM 1 ***" + LF + "https://www.nps.gov/webcams-mora/mountain.jpg", USER.Data_UnitedStates_Volcano);
        Assert.Contains("*** USGS URL - VOLCANO WEBCAM 2 ***" + LF + "https://www.nps.gov/webcams-mora/SunriseMtn.jpg", USER.Data_UnitedStates_Volcano);
    }

    // ===== Fire: the NIFC overview, the USFS map stamps, the SPC fire weather outlooks =====
    [Fact]
    public void FireUpdateBuildsTheNifcOverviewTheMapStampsAndTheFireOutlooks()
    {
        // The page holds a tableHeading paragraph with the date, a summary paragraph, a daily
        // statistics table, a year-to-date table and a closing Current Wildfires paragraph, and
        // the asserts read the first three.
        Serve("http://www.nifc.gov/fireInfo/nfn.htm", "<html><body><p class=\"tableHeading\">Sunday, December 13, 2026</p><p>Nationally, 12 new large fires were reported.</p></tr>"
            + "<p>Daily statistics</p><table><tr><td>Number of new large fires or emergency response</td><td class=\"n\">12</td></tr>"
            + "<tr><td>Number of active large fires</td><td>30</td></tr></table><p>Year-to-date statistics</p><table><tr><td>Alaska</td></tr></table><p>&gt;Current Wildfires</p></body></html>");
        // The overview map's image name carries a date stamp, and the active fire map's carries a
        // ten-digit date and hour stamp; the asserts expect each stamp cut out of its file name.
        Serve("https://fsapps.nwcg.gov/afm/", "<img src=\"data/lg_fire/lg_fire_nifc_2026-12-13.png\">");
        Serve("https://fsapps.nwcg.gov/afm/current.php", "<img src=\"data/last12/last12_2026121312_tp_pts.png\">");
        Serve("http://www.spc.noaa.gov/products/fire_wx/fwdy1.html", "<pre>\nDAY 1 FIRE WEATHER OUTLOOK\nNWS STORM PREDICTION CENTER NORMAN OK\n0345 AM CST SUN DEC 13 2026\n\n...CRITICAL FIRE WEATHER IN WEST TEXAS...\n</pre>");
        Serve("http://www.spc.noaa.gov/products/exper/fire_wx/", "<pre>\nDAY 3-8 FIRE WEATHER OUTLOOK\n\n...DRY AND WINDY...\n</pre>");

        Update("Retrieve_UnitedStates_Fire");

        Assert.Contains("Fire Activity Overview", USER.Data_UnitedStates_Fire_NIFC_Overview);
        // The issue line repeats the heading's weekday and date after ISSUED and a tab, without
        // the comma before the year.
        Assert.Contains("ISSUED:\tSunday, December 13 2026", USER.Data_UnitedStates_Fire_NIFC_Overview);
        Assert.Contains("Nationally, 12 new large fires were reported.", USER.Data_UnitedStates_Fire_NIFC_Overview);
        // Each statistics row becomes its label, a colon, two spaces and its value.
        Assert.Contains("Number of active large fires:  30", USER.Data_UnitedStates_Fire_NIFC_Overview);
        Assert.Equal("2026-12-13", USER.Data_UnitedStates_Fire_USFS_OverviewMap_DateStamp);
        Assert.Equal("2026121312", USER.Data_UnitedStates_Fire_USFS_ActiveFireMaps_DateTimeStamp);
        Assert.Contains("Fire Weather Outlook - Day 1 (Today)", USER.Data_UnitedStates_Fire_SPC_WeatherOutlook);
        Assert.Contains("CRITICAL FIRE WEATHER IN WEST TEXAS..." + LF, USER.Data_UnitedStates_Fire_SPC_WeatherOutlook);
        Assert.Contains("Fire Weather Outlook - Days 3-8 (Extended)", USER.Data_UnitedStates_Fire_SPC_WeatherOutlook);
    }

    // ===== Landslide: the USGS landslide RSS =====
    [Fact]
    public void LandslideUpdateReportsTheRecentHazardAndRaisesTheAlert()
    {
        // The guid ends in the item's UTC time in yyyyMMdd'T'HHmmss form; two hours old is within
        // the 48-hour window that the rule test below checks.
        string sGuid = DateTime.UtcNow.AddHours(-2).ToString("yyyyMMdd'T'HHmmss");
        Serve("http://www.usgs.gov/hazard_alert/alerts/landslides.rss", Rss(
            "<item><title>Landslide Hazard Alert for Burned Areas in Southern California</title><link>http://www.usgs.gov/hazard_alert/alerts/ls1.xml</link><guid>USGS-landslides." + sGuid + "</guid></item>"));
        Serve("http://www.usgs.gov/hazard_alert/alerts/ls1.xml", "<alert><description>Heavy rain may cause debris flows below the burned slopes.</description></alert>");

        Update("Retrieve_UnitedStates_Landslide");

        Assert.Equal(1, USER.Data_UnitedStates_Landslide_Count);
        Assert.Equal(Program.enumAlertLevel_Landslide.Alert, USER.Data_UnitedStates_Landslide_AlertLevel);
        // The report title loses "Burned Areas in " from the feed title, and the description comes
        // from the linked alert XML.
        Assert.Contains("Landslide Hazard Alert for Southern California", USER.Data_UnitedStates_Landslide);
        Assert.Contains("Heavy rain may cause debris flows", USER.Data_UnitedStates_Landslide);
    }

    // ===== The screens: tree node texts and colours, and each screen's builder with its detail =====
    private static object FormField(frmMain oForm, string sName) => typeof(frmMain).GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oForm);

    /// <summary>Shows one United States screen the way a tree click does; returns the report shown.</summary>
    private static string ShowScreen(frmMain oForm, string sScreen)
    {
        // Sets the two private position fields the way a tree click would, then calls
        // Content_UnitedStates to build the report.
        Type tForm = typeof(frmMain);
        const BindingFlags iInstance = BindingFlags.Instance | BindingFlags.NonPublic;
        FieldInfo oMain = tForm.GetField("m_iCurrentPosition_Main", iInstance);
        // Enum.Parse on the field's own type lets the test name a private enum member as text; a
        // name that is not a member throws.
        oMain.SetValue(oForm, Enum.Parse(oMain.FieldType, "UnitedStates"));
        FieldInfo oScreen = tForm.GetField("m_iCurrentPosition_Screen_UnitedStates", iInstance);
        oScreen.SetValue(oForm, Enum.Parse(oScreen.FieldType, sScreen));
        tForm.GetMethod("Content_UnitedStates", iInstance).Invoke(oForm, null);
        // The form is not shown, so its boxes never count as visible: the report goes to rtbContent1.
        return ((System.Windows.Forms.RichTextBox)FormField(oForm, "rtbContent1")).Text;
    }

    [Fact]
    public void TheScreensAndTreeNodesShowTheWatchTheVolcanoTheFireOverviewAndTheLandslide()
    {
        // Running the four update tests first serves every feed and runs their asserts, so a later
        // failure here points to the screens.
        SevereWeatherUpdateCollectsTheTornadoWatchAndRaisesTheTornadoLevel();
        VolcanoUpdateReportsTheOrangeWatchNoticeWithItsHansLinkAndWebcams();
        FireUpdateBuildsTheNifcOverviewTheMapStampsAndTheFireOutlooks();
        LandslideUpdateReportsTheRecentHazardAndRaisesTheAlert();
        // One pass with all four sources on fills the USER data that the form reads.
        Update("Retrieve_UnitedStates_SevereWeather", "Retrieve_UnitedStates_Volcano", "Retrieve_UnitedStates_Fire", "Retrieve_UnitedStates_Landslide");

        using (var oForm = new frmMain())
        {
            // Reading Handle creates the form's window and controls without showing the form.
            IntPtr hHandle = oForm.Handle;
            // Refreshing the list builds the tree node texts and colours from the USER counts and
            // levels filled above.
            typeof(frmMain).GetMethod("Main_TreeView_Screens_RefreshList", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oForm, null);
            var oNodes = ((System.Windows.Forms.TreeView)FormField(oForm, "tvMain_Screens")).Nodes["UnitedStates"];
            Assert.Equal("United States overview (4)", oNodes.Text);
            Assert.Equal("Severe Weather (1 alert)", oNodes.Nodes["SevereWeather"].Text);
            Assert.Equal("Volcano (1 site, 1 alert)", oNodes.Nodes["Volcano"].Text);
            Assert.Equal("Fire (1 report)", oNodes.Nodes["Fire"].Text);
            Assert.Equal("Landslide (1 alert)", oNodes.Nodes["Landslide"].Text);
            // The expected colour is read from the form's own m_oColor_Red field, so the test does
            // not depend on its exact value.
            Assert.Equal(FormField(oForm, "m_oColor_Red"), oNodes.Nodes["SevereWeather"].ForeColor);
            Assert.Equal(FormField(oForm, "m_oColor_Red"), oNodes.Nodes["Landslide"].ForeColor);

            Assert.Contains("CENTRAL OKLAHOMA", ShowScreen(oForm, "SevereWeather"));
            // Showing the severe weather screen also puts the watch title on the second activity
            // button.
            Assert.Equal("SPC Tornado Watch 142", ((System.Windows.Forms.Button)FormField(oForm, "btnContent_Activity2")).Text);
            Assert.Contains("Seismic unrest continues", ShowScreen(oForm, "Volcano"));
            Assert.Contains("Number of active large fires:  30", ShowScreen(oForm, "Fire"));
            Assert.Contains("Heavy rain may cause debris flows", ShowScreen(oForm, "Landslide"));
        }
    }

    // ===== Rules =====
    private static void Run(string sProcedure)
    {
        TestProfile.Ensure();
        // Run calls one procedure on its own, bypassing PerformUpdate and the Retrieve_ switches,
        // so it sets the update start time here itself.
        SetField("m_dtUpdateStart", DateTime.UtcNow);
        SetField("m_iStatus_CurrentMode", Program.enumStatus_CurrentMode.Updating);
        m_tUpdater.GetMethod(sProcedure, m_iStatic).Invoke(null, null);
    }

    /// <summary>
    /// Builds one watch item whose link follows the number. For example, 143 gives title "SPC
    /// Severe Thunderstorm Watch 143" and page ww0143.html. The description's type word is a fixed
    /// X, so anything the type decides has to come from the title.
    /// </summary>
    private static string WatchItem(int iNumber, string sType, DateTime dtIssued, DateTime dtExpires) =>
        "<item><title>SPC " + sType + " Watch " + iNumber + "</title><link>http://www.spc.noaa.gov/products/watch/ww0" + iNumber + ".html</link>"
        + "<description>WW " + iNumber + " X " + dtIssued.ToString("ddHHmm") + "Z - " + dtExpires.ToString("ddHHmm") + "Z</description>"
        + "<pubDate>" + dtIssued.ToString("ddd, dd MMM yyyy HH:mm:ss") + " +0000</pubDate></item>";

    // Watch type -> alert level: tornado over severe thunderstorm over any other watch; expired watches
    // and status reports are left out.
    [Fact]
    public void WatchTypesSetTheAlertLevelAndExpiredWatchesAreLeftOut()
    {
        DateTime dtNow = DateTime.UtcNow;
        // Every watch number used below has a page served, so a watch is never dropped for lack of
        // its page.
        foreach (int i in new[] { 143, 144, 145, 146 })
            Serve("http://www.spc.noaa.gov/products/watch/ww0" + i + ".html", "<pre>\nWATCH " + i + "\n</pre>");
        Serve("http://www.spc.noaa.gov/products/spcpdswwrss.xml", Rss(""));
        // Case 1: a current severe thunderstorm watch and a tornado watch that expired an hour ago
        // give one watch at the severe thunderstorm level. Case 2: a fire watch and a status
        // report give one watch at the Other level. Case 3: two current watches give two, and the
        // tornado level wins.
        foreach (var oCase in new[] {
            Tuple.Create(WatchItem(143, "Severe Thunderstorm", dtNow, dtNow.AddHours(5)) + WatchItem(144, "Tornado", dtNow.AddHours(-8), dtNow.AddHours(-1)), 1, Program.enumAlertLevel_SevereWeatherWatch.Alert_SevereThunderstorm),
            Tuple.Create(WatchItem(145, "Fire", dtNow, dtNow.AddHours(5)) + WatchItem(146, "Status Report on", dtNow, dtNow.AddHours(5)), 1, Program.enumAlertLevel_SevereWeatherWatch.Alert_Other),
            Tuple.Create(WatchItem(143, "Severe Thunderstorm", dtNow, dtNow.AddHours(5)) + WatchItem(145, "Tornado", dtNow, dtNow.AddHours(5)), 2, Program.enumAlertLevel_SevereWeatherWatch.Alert_Tornado) })
        {
            Serve("http://www.spc.noaa.gov/products/spcwwrss.xml", Rss(oCase.Item1));
            // The watch text, count and level are reset before each case, so the asserts see only
            // that case's feed.
            SetField("m_sData_UnitedStates_SevereWeather_Watch", "");
            SetField("m_iData_UnitedStates_SevereWeather_Count", 0);
            SetField("m_iData_UnitedStates_SevereWeather_AlertLevel", Program.enumAlertLevel_SevereWeatherWatch.None);
            Run("UnitedStates_SevereWeather_SPC_Watches_Download");
            Assert.Equal(oCase.Item2, Field("m_iData_UnitedStates_SevereWeather_Count"));
            Assert.Equal(oCase.Item3, Field("m_iData_UnitedStates_SevereWeather_AlertLevel"));
        }
    }

    // The storm-report CSV holds three sections (tornado, wind, hail) each under its own header: an
    // empty section says so, magnitudes are read per section, and reports are listed latest first.
    [Fact]
    public void StormReportSectionsAreReadSeparatelyAndListedLatestFirst()
    {
        // The tornado section has a header and no rows. The wind section lists 1500 and then 1700,
        // with a speed of UNK on the second row. The hail section has one size of 100.
        Serve("http://www.spc.noaa.gov/climo/reports/today_filtered.csv", "Time,F_Scale,Location,County,State,Lat,Lon,Comments\n"
            + "Time,Speed,Location,County,State,Lat,Lon,Comments\n1500,70,Ames,Story,IA,42.03,-93.62,Barn damaged.\n1700,UNK,Boone,Boone,IA,42.06,-93.88,Trees down.\n"
            + "Time,Size,Location,County,State,Lat,Lon,Comments\n1600,100,Hays,Ellis,KS,38.88,-99.33,Quarter hail.");
        // With a zero offset from UTC, report times match the CSV. For example, 1700 is shown as
        // 5:00 PM.
        SetField("m_dLocal_TimeZoneOffsetFromUTC", 0d);
        Run("UnitedStates_SevereWeather_SPC_StormReports_Download");
        // Sections in the report are separated by ___, so the split gives one part per section.
        string[] saSections = ((string)Field("m_sData_UnitedStates_SevereWeather_StormReport")).Split(new[] { "___" }, StringSplitOptions.None);
        Assert.Equal(3, saSections.Length);
        Assert.Contains("TORNADO Reports" + LF, saSections[0]);
        Assert.Contains("*** No reports received ***", saSections[0]);
        Assert.Contains("WIND Reports - 2", saSections[1]);
        // An UNK speed is shown as "?".
        Assert.Contains("5:00 PM\t? mph", saSections[1]);
        // Trees down (1700) has to come before Barn damaged (1500), even though the CSV lists them
        // the other way round.
        Assert.True(saSections[1].IndexOf("Trees down.") < saSections[1].IndexOf("Barn damaged."), "latest first");
        Assert.Contains("HAIL Reports - 1", saSections[2]);
        // A size of 100 is shown as 1.00 in., that is, hundredths of an inch, followed by a tab
        // and the latitude and longitude.
        Assert.Contains("4:00 PM\t1.00 in.\t38.88, -99.33", saSections[2]);
    }

    // Volcano alert levels and aviation colour codes: the worst one found sets the U.S. level.
    [Fact]
    public void VolcanoLevelsAndColourCodesSetTheWorstAlertLevel()
    {
        TestProfile.Ensure();
        // Each case gives the alert level and colour code for a first and a second volcano. An
        // empty level leaves the second one out, so case 1 has one item. Case 3 pairs a NORMAL
        // level with an ORANGE code and still expects the watch level, so a colour code counts
        // even when its level is low.
        foreach (var oCase in new[] {
            Tuple.Create("NORMAL", "GREEN", "", "", Program.enumAlertLevel_Volcano_UnitedStates.Info),
            Tuple.Create("ADVISORY", "YELLOW", "NORMAL", "GREEN", Program.enumAlertLevel_Volcano_UnitedStates.Alert_AdvisoryYellow),
            Tuple.Create("NORMAL", "ORANGE", "ADVISORY", "YELLOW", Program.enumAlertLevel_Volcano_UnitedStates.Alert_WatchOrange),
            Tuple.Create("WARNING", "RED", "WATCH", "ORANGE", Program.enumAlertLevel_Volcano_UnitedStates.Alert_WarningRed) })
        {
            var oItems = new System.Collections.Generic.List<System.ServiceModel.Syndication.SyndicationItem>();
            foreach (var oVolcano in new[] { Tuple.Create("HVO", "KILAUEA", oCase.Item1, oCase.Item2), Tuple.Create("AVO", "OKMOK", oCase.Item3, oCase.Item4) })
            {
                if (oVolcano.Item3.Length == 0) continue;
                // The titles follow the feed's "observatory volcano colour/level" form, and the
                // colour code and alert level are added as urn:v extensions, as in the served
                // feed.
                var oItem = new System.ServiceModel.Syndication.SyndicationItem(oVolcano.Item1 + " " + oVolcano.Item2 + " " + oVolcano.Item4 + "/" + oVolcano.Item3,
                    "", new Uri("https://volcanoes.usgs.gov/v/" + oVolcano.Item2), "DOI-USGS-" + oVolcano.Item1 + "-2026-12-13", DateTimeOffset.UtcNow);
                oItem.Summary = new System.ServiceModel.Syndication.TextSyndicationContent("December 13, 2026 08:00 - Status of " + oVolcano.Item2 + ".");
                oItem.ElementExtensions.Add("colorcode", "urn:v", oVolcano.Item4);
                oItem.ElementExtensions.Add("alertlevel", "urn:v", oVolcano.Item3);
                oItems.Add(oItem);
            }
            // The feed is placed straight into the updater's feed field, so CreateReports runs
            // without any download.
            SetField("m_oFeed_UnitedStates_Volcano_USGS", new System.ServiceModel.Syndication.SyndicationFeed(oItems));
            SetField("m_sData_UnitedStates_Volcano", "");
            SetField("m_iData_UnitedStates_Volcano_Count", 0);
            SetField("m_iData_UnitedStates_Volcano_AlertLevel", Program.enumAlertLevel_Volcano_UnitedStates.None);
            Run("UnitedStates_Volcano_USGS_CreateReports");
            // Every item is expected to be counted, whatever its level.
            Assert.Equal(oItems.Count, Field("m_iData_UnitedStates_Volcano_Count"));
            Assert.Equal(oCase.Item5, Field("m_iData_UnitedStates_Volcano_AlertLevel"));
        }
    }

    // A landslide alert needs an item under 48 hours old that is not canceled or discontinued.
    [Fact]
    public void LandslideAlertOnlyForRecentNoticesThatAreNotCanceled()
    {
        string sItems = "";
        // One notice is 60 hours old, and two are an hour old but canceled or discontinued. One of
        // those words is in capitals and the other is not, so both spellings are covered.
        foreach (var oItem in new[] { Tuple.Create("Landslide Hazard Alert for Oregon", -60), Tuple.Create("Landslide Hazard Alert CANCELED for Utah", -1), Tuple.Create("Landslide Hazard Alert Discontinued for Idaho", -1) })
            sItems += "<item><title>" + oItem.Item1 + "</title><link>http://www.usgs.gov/hazard_alert/alerts/ls2.xml</link><guid>USGS-landslides." + DateTime.UtcNow.AddHours(oItem.Item2).ToString("yyyyMMdd'T'HHmmss") + "</guid></item>";
        Serve("http://www.usgs.gov/hazard_alert/alerts/landslides.rss", Rss(sItems));
        SetField("m_sData_UnitedStates_Landslide", "");
        SetField("m_iData_UnitedStates_Landslide_Count", 0);
        SetField("m_iData_UnitedStates_Landslide_AlertLevel", Program.enumAlertLevel_Landslide.None);
        Run("UnitedStates_Landslide_USGS_Download");
        // None of the three notices qualifies, so the count stays 0 and the level stays None.
        Assert.Equal(0, Field("m_iData_UnitedStates_Landslide_Count"));
        Assert.Equal(Program.enumAlertLevel_Landslide.None, Field("m_iData_UnitedStates_Landslide_AlertLevel"));
    }
}
