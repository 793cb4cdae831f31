using System;
using System.IO;
using EarthAlerts;
using Xunit;

/// <summary>
/// Issue 5: the global overview screens filled by UPDATER.PerformUpdate from feeds in the web stand-in.
/// </summary>
public class GlobalOverviewTests
{
    internal static string Utc(double dHours, string sFormat) => DateTime.UtcNow.AddHours(dHours).ToString(sFormat, System.Globalization.CultureInfo.InvariantCulture);

    internal static string QuakeEntry(string sId, string sMagnitude, double dHoursAgo) =>
        "<entry><id>urn:earthquake-usgs-gov:us:" + sId + "</id><title>M " + sMagnitude + " - 10km NE of Hualien City, Taiwan</title>" +
        "<updated>" + Utc(-dHoursAgo, "yyyy-MM-ddTHH:mm:ssZ") + "</updated>" +
        "<link rel=\"alternate\" type=\"text/html\" href=\"http://earthquake.usgs.gov/earthquakes/eventpage/" + sId + "\"/>" +
        "<summary type=\"html\"><![CDATA[<dl><dt>Time</dt><dd>" + Utc(-dHoursAgo, "yyyy-MM-dd HH:mm:ss") + " UTC</dd><dd>" + Utc(8 - dHoursAgo, "yyyy-MM-dd HH:mm:ss") + " +08:00 at epicenter</dd>" +
        "<dt>Location</dt><dd>24.000&deg;N 121.700&deg;E</dd><dt>Depth</dt><dd>10.00 km (6.21 mi)</dd></dl>]]></summary>" +
        "<georss:point>24.0 121.7</georss:point></entry>";

    internal static string QuakeFeed(params string[] sEntries) =>
        "<?xml version=\"1.0\" encoding=\"utf-8\"?><feed xmlns=\"http://www.w3.org/2005/Atom\" xmlns:georss=\"http://www.georss.org/georss\">" +
        "<title>USGS Magnitude 2.5+ Earthquakes, Past Week</title><updated>" + Utc(0, "yyyy-MM-ddTHH:mm:ssZ") + "</updated><id>urn:usgs</id>" + string.Concat(sEntries) + "</feed>";

    internal static string Rss(string sPubDate, string sItems) =>
        "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>t</title><link>http://x/</link><description>d</description><pubDate>" + sPubDate + "</pubDate>" + sItems + "</channel></rss>";

    internal static string Item(string sTitle, string sLink, string sDescription) =>
        "<item><title>" + sTitle + "</title><link>" + sLink + "</link><description><![CDATA[" + sDescription + "]]></description></item>";

    internal static string PtwcItem(string sTitle, double dHoursAgo) =>
        Item(sTitle, "http://ptwc.weather.gov/text.php?id=pacific.TSUPAC." + Utc(-dHoursAgo, "yyyy.MM.dd.HHmm"),
            "<pre>\nTSUNAMI MESSAGE NUMBER 1\nLOCATION NEAR EAST COAST OF HONSHU JAPAN\n</pre>");

    /// <summary>The four feeds of the check: a week of earthquakes with an M6.2 of today, a PTWC warning,
    /// a weekly volcano report with new activity and an active NHC storm.</summary>
    internal static void ServeAll()
    {
        TestProfile.Serve("http://earthquake.usgs.gov/earthquakes/feed/v1.0/summary/2.5_week.atom",
            QuakeFeed(QuakeEntry("us6a", "6.2", 2), QuakeEntry("us4b", "4.5", 30), QuakeEntry("us5c", "5.1", 100)));
        TestProfile.Serve("http://ptwc.weather.gov/feeds/ptwc_rss_pacific.xml", Rss("", PtwcItem("Tsunami Warning Number 1", 0.5)));
        TestProfile.Serve("http://www.volcano.si.edu/news/WeeklyVolcanoRSS.xml", Rss(Utc(0, "ddd, dd MMM yyyy 00:00:00 +0000"),
            Item("Etna (Italy)  - NEW", "http://www.volcano.si.edu/", "<p>Lava fountains at the summit.</p>") +
            Item("Fuego (Guatemala)  - Ongoing", "http://www.volcano.si.edu/", "<p>Explosions continue.</p>")));
        DateTime dtIssued = DateTime.UtcNow.AddHours(-4 - 1);
        TestProfile.Serve("http://www.nhc.noaa.gov/index-at.xml", Rss("",
            Item("Hurricane Zeta Public Advisory Number 5", "http://www.nhc.noaa.gov/text/MIATCPAT1.shtml",
                "Issued at " + dtIssued.ToString("hhmm tt", System.Globalization.CultureInfo.InvariantCulture) + " EDT " + dtIssued.ToString("ddd MMM dd yyyy", System.Globalization.CultureInfo.InvariantCulture))));
        TestProfile.Serve("http://www.nhc.noaa.gov/text/MIATCPAT1.shtml", "<html><pre>\nBULLETIN\nHURRICANE ZETA ADVISORY NUMBER 5\nMAXIMUM SUSTAINED WINDS 100 MPH\n$$\n</pre></html>");
    }

    [Fact]
    public void Diagnose()
    {
        TestProfile.Ensure();
        ServeAll();
        USER.Retrieve_UnitedStates_SevereWeather = USER.Retrieve_UnitedStates_Volcano = USER.Retrieve_UnitedStates_Fire = USER.Retrieve_UnitedStates_Landslide = false;
        UPDATER.DoAllTasks = true;
        UPDATER.Status_CurrentMode = Program.enumStatus_CurrentMode.Updating;
        UPDATER.PerformUpdate();
        File.WriteAllText("/tmp/h5/diag.txt",
            "EQ " + USER.Data_Global_Earthquake_AlertLevel + " " + USER.Data_Global_Earthquake_Count + "\n" + USER.Data_Global_Earthquake +
            "\nTS " + USER.Data_Global_Tsunami_AlertLevel + " " + USER.Data_Global_Tsunami_Count + "\n" + USER.Data_Global_Tsunami +
            "\nVO " + USER.Data_Global_Volcano_AlertLevel + " " + USER.Data_Global_Volcano_Count + "\n" + USER.Data_Global_Volcano +
            "\nTR " + USER.Data_Global_Tropical_Cyclone_AlertLevel + " " + USER.Data_Global_Tropical_Cyclone_Count + "\n" + USER.Data_Global_Tropical_Cyclone +
            "\nOUT\n" + USER.Data_Global_Tropical_WeatherOutlook + "\nSTATUS " + UPDATER.Status_CurrentMode + " " + USER.Application_LastUpdated_Text);
    }
}
