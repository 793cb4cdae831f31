using System;
using System.IO;
using System.Net;
using System.Xml;

namespace EarthAlerts
{
    /// <summary>
    ///     Downloads and reads an RSS 2.0 feed (RSS 1.0 items are read too).
    /// </summary>
    public static class RssReader
    {
        /// <summary>
        ///     Returns the feed at sURL. Never throws: on any failure the feed returned has
        ///     ErrorMessage set and Items null.
        /// </summary>
        /// <param name="sURL">Complete URL</param>
        /// <param name="iTimeoutInSeconds">Timeout of the request, in seconds</param>
        public static FeedRSS GetFeed(string sURL, int iTimeoutInSeconds)
        {
            FeedRSS oFeed = new FeedRSS();

            try
            {
                // No proxy is set here, so the one from the environment is used.
                HttpWebRequest oRequest = (HttpWebRequest)WebRequest.Create(sURL);
                oRequest.UserAgent = "Earth Alerts Web Client";
                oRequest.Timeout = iTimeoutInSeconds * 1000;
                oRequest.ReadWriteTimeout = iTimeoutInSeconds * 1000;
                oRequest.AllowAutoRedirect = true;
                oRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

                XmlDocument oXmlDoc = new XmlDocument();
                XmlReaderSettings oSettings = new XmlReaderSettings();
                // RSS 0.91 feeds name a DTD; it is neither fetched nor checked.
                oSettings.DtdProcessing = DtdProcessing.Ignore;
                oSettings.XmlResolver = null;

                using (HttpWebResponse oResponse = (HttpWebResponse)oRequest.GetResponse())
                using (Stream oStream = oResponse.GetResponseStream())
                using (XmlReader oReader = XmlReader.Create(oStream, oSettings))
                {
                    oXmlDoc.Load(oReader);
                }

                XmlNode oChannel = oXmlDoc.SelectSingleNode("/*/*[local-name()='channel']");
                if (oChannel == null)
                {
                    oFeed.ErrorMessage = "No RSS channel found at " + sURL;
                    return oFeed;
                }

                oFeed.Title = GetText(oChannel, "title");
                oFeed.Description = GetText(oChannel, "description");
                oFeed.Link = GetText(oChannel, "link");
                oFeed.Language = GetText(oChannel, "language");
                oFeed.Copyright = GetText(oChannel, "copyright");
                oFeed.Webmaster = GetText(oChannel, "webMaster");
                oFeed.ManagingEditor = GetText(oChannel, "managingEditor");
                oFeed.PubDate = GetText(oChannel, "pubDate");
                oFeed.LastBuildDate = GetText(oChannel, "lastBuildDate");
                oFeed.Category = GetText(oChannel, "category");
                oFeed.Generator = GetText(oChannel, "generator");
                oFeed.Ttl = GetText(oChannel, "ttl");
                oFeed.Rating = GetText(oChannel, "rating");
                oFeed.Skiphours = GetText(oChannel, "skipHours");
                oFeed.Skipdays = GetText(oChannel, "skipDays");

                // RSS 2.0 keeps the items inside the channel, RSS 1.0 (RDF) beside it.
                RssItems oItems = new RssItems();
                foreach (XmlNode oNode in oXmlDoc.SelectNodes("/*/*[local-name()='channel']/*[local-name()='item'] | /*/*[local-name()='item']"))
                {
                    oItems.Add(GetItem(oNode));
                }

                // A channel without items is a feed that was read: Items is empty, not null.
                oFeed.Items = oItems;
            }
            catch (Exception ex)
            {
                oFeed = new FeedRSS();
                oFeed.ErrorMessage = ex.Message;
            }

            return oFeed;
        }

        private static RssItem GetItem(XmlNode oNode)
        {
            RssItem oItem = new RssItem();

            oItem.Title = GetText(oNode, "title");
            oItem.Description = GetText(oNode, "description");
            oItem.Link = GetText(oNode, "link");
            oItem.Author = GetText(oNode, "author");
            if (oItem.Author.Length == 0)
                oItem.Author = GetText(oNode, "creator", "*");      // dc:creator
            oItem.Comments = GetText(oNode, "comments");
            oItem.PublishDate = GetText(oNode, "pubDate");
            if (oItem.PublishDate.Length == 0)
                oItem.PublishDate = GetText(oNode, "date", "*");    // dc:date
            oItem.Guid = GetText(oNode, "guid");
            oItem.Origlink = GetText(oNode, "origLink", "*");       // feedburner:origLink

            // geo:lat and geo:long, also when they sit inside a geo:Point.
            XmlNode oLat = oNode.SelectSingleNode(".//*[local-name()='lat']");
            XmlNode oLong = oNode.SelectSingleNode(".//*[local-name()='long' or local-name()='lon']");
            oItem.Latitude = oLat == null ? "" : oLat.InnerText.Trim();
            oItem.Longitude = oLong == null ? "" : oLong.InnerText.Trim();

            // georss:point holds "latitude longitude".
            if (oItem.Latitude.Length == 0 || oItem.Longitude.Length == 0)
            {
                string[] sPoint = GetText(oNode, "point", "*").Split(new char[] { ' ', '\t', '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (sPoint.Length == 2)
                {
                    oItem.Latitude = sPoint[0];
                    oItem.Longitude = sPoint[1];
                }
            }

            return oItem;
        }

        /// <summary>
        ///     Returns the trimmed text of the child elements named sName, joined by ", ", or ""
        ///     when there is none. A child made only of elements (skipHours) gives their texts joined.
        ///     sPrefix "" takes only unprefixed elements (the RSS ones), "*" any prefix.
        /// </summary>
        private static string GetText(XmlNode oParent, string sName, string sPrefix = "")
        {
            string sText = "";

            foreach (XmlNode oChild in oParent.ChildNodes)
            {
                if (oChild.NodeType != XmlNodeType.Element || oChild.LocalName != sName)
                    continue;
                if (sPrefix != "*" && oChild.Prefix != sPrefix)
                    continue;

                string sValue = "";
                bool bOnlyElements = true;
                foreach (XmlNode oPart in oChild.ChildNodes)
                {
                    if (oPart.NodeType == XmlNodeType.Element)
                    {
                        if (oPart.InnerText.Trim().Length > 0)
                            sValue += (sValue.Length > 0 ? ", " : "") + oPart.InnerText.Trim();
                    }
                    else if (oPart.NodeType == XmlNodeType.Text || oPart.NodeType == XmlNodeType.CDATA)
                    {
                        if (oPart.Value.Trim().Length > 0)
                            bOnlyElements = false;
                    }
                }
                if (!bOnlyElements || sValue.Length == 0)
                    sValue = oChild.InnerText.Trim();

                if (sValue.Length > 0)
                    sText += (sText.Length > 0 ? ", " : "") + sValue;
            }

            return sText;
        }
    }
}
