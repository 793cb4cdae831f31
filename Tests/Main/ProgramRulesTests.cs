/*
 * Checks three program helpers: RssReader.GetFeed on feeds served through TestProfile, the
 * Levenshtein edit count, and pulling the KML out of a KMZ zip. Each test builds its own input and
 * checks the result, and the zip test works in a fresh temporary folder that it deletes
 * afterwards.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using EarthAlerts;
using Xunit;

public class ProgramRulesTests
{
    /// <summary>
    /// Registers the content at a feeds.example URL with TestProfile and returns that URL, so
    /// GetFeed reads it as if it had been fetched.
    /// </summary>
    static string Serve(string sName, string sContent)
    {
        TestProfile.Serve("http://feeds.example/" + sName, sContent);
        return "http://feeds.example/" + sName;
    }

    [Fact]
    public void RssReaderReadsItemsAndReportsEmptyAndBrokenFeeds()
    {
        FeedRSS oGood = RssReader.GetFeed(Serve("good.xml",
            "<rss version=\"2.0\" xmlns:geo=\"http://www.w3.org/2003/01/geo/wgs84_pos#\"><channel><title>Quakes</title>" +
            "<item><title>M 6.1 - Chile</title><link>http://example.org/q1</link><pubDate>Sun, 13 Dec 2026 10:00:00 GMT</pubDate>" +
            "<geo:lat>-33.5</geo:lat><geo:long>-70.6</geo:long></item><item><title>M 4.2 - Alaska</title></item></channel></rss>"), 10);
        Assert.Null(oGood.ErrorMessage);
        Assert.Equal("Quakes", oGood.Title);
        Assert.Equal(2, oGood.Items.Count);
        Assert.Equal("M 6.1 - Chile", oGood.Items[0].Title);
        Assert.Equal("Sun, 13 Dec 2026 10:00:00 GMT", oGood.Items[0].PublishDate);
        Assert.Equal("-33.5", oGood.Items[0].Latitude);
        Assert.Equal("-70.6", oGood.Items[0].Longitude);

        FeedRSS oEmpty = RssReader.GetFeed(Serve("empty.xml", "<rss version=\"2.0\"><channel><title>None</title></channel></rss>"), 10);
        Assert.Null(oEmpty.ErrorMessage);
        Assert.Equal(0, oEmpty.Items.Count);

        // Truncated XML gives an error message and leaves Items null, not an empty list.
        FeedRSS oBroken = RssReader.GetFeed(Serve("broken.xml", "<rss><channel><item><title>cut off"), 10);
        Assert.NotNull(oBroken.ErrorMessage);
        Assert.Null(oBroken.Items);

        // A URL that was never served is reported the same way.
        FeedRSS oMissing = RssReader.GetFeed("http://feeds.example/missing.xml", 10);
        Assert.NotNull(oMissing.ErrorMessage);
        Assert.Null(oMissing.Items);
    }

    [Fact]
    public void LevenshteinDistanceCountsEdits()
    {
        // kitten to sitting takes three edits: k to s, e to i, and an inserted g.
        Assert.Equal(3, Program.LevenshteinDistance_Compute("kitten", "sitting"));
        Assert.Equal(0, Program.LevenshteinDistance_Compute("Fire Map", "Fire Map"));
        // Against an empty string the distance is the other string's length, here 4.
        Assert.Equal(4, Program.LevenshteinDistance_Compute("", "Fire"));
        Assert.Equal(1, Program.LevenshteinDistance_Compute("CA-LNU", "CA-LMU"));
    }

    [Fact]
    public void ExtractFromCompressedWritesTheKmlUnderTheKmzName()
    {
        // The trailing separator is needed because paths below are joined by plain string
        // concatenation.
        string sFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(sFolder);
        using (var oZip = new ZipArchive(File.Create(sFolder + "Volcanoes.kmz"), ZipArchiveMode.Create))
        {
            // A non-KML entry comes before doc.kml, so the extractor has to pick out the .kml
            // entry rather than take the first one.
            using (var oWriter = new StreamWriter(oZip.CreateEntry("files/icon.png").Open())) oWriter.Write("png");
            using (var oWriter = new StreamWriter(oZip.CreateEntry("doc.kml").Open(), Encoding.UTF8)) oWriter.Write("<kml>Etna</kml>");
        }
        Program.FileIO_ExtractFromCompressed(sFolder, "Volcanoes.kmz");
        Assert.Equal("<kml>Etna</kml>", File.ReadAllText(sFolder + "Volcanoes.kml"));
        // The KML is written under the KMZ's base name only, and not under the entry's own name.
        Assert.False(File.Exists(sFolder + "doc.kml"));
        Directory.Delete(sFolder, true);
    }
}
